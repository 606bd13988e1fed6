// Stand-in for dravalio.schoolmaster.monthp.Form1, the maker's print library. The real one fills a
// template of the Hangul word processor, which is not here; this one writes the month as a plain
// HTML table into the working folder (month_print.html, month_print_se.html) and shows the file's
// path. "ロ" in a list is a blank cell (a day without a date is left out), "レ" a line break inside a cell.
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace dravalio.schoolmaster.monthp
{
    public class Form1
    {
        /// <summary>Calendar form: one row a week (weektarr), 7 days a row starting on Sunday.</summary>
        public void save_monthp_hml(string month, List<string> dd, List<string> naep, List<string> ilsu, List<string> weektarr, string bokmuname, string headday)
        {
            StringBuilder rows = new StringBuilder("<tr><th>주</th><th>일</th><th>월</th><th>화</th><th>수</th><th>목</th><th>금</th><th>토</th></tr>");
            for (int w = 0; w < weektarr.Count; w++)
            {
                rows.Append("<tr><td>" + weektarr[w] + "</td>");
                for (int i = w * 7; i < w * 7 + 7; i++)
                {
                    rows.Append(cell(dd, i) == "" ? "<td></td>" : "<td>" + day(dd, ilsu, i) + "<br>" + cell(naep, i) + "</td>");
                }
                rows.Append("</tr>");
            }
            write("month_print.html", month, rows, bokmuname, headday);
        }

        /// <summary>List form: one row a day with its weekday.</summary>
        public void save_monthp_se_hml(string month, List<string> dd, List<string> yuil, List<string> naep, List<string> ilsu, string bokmuname, string headday)
        {
            StringBuilder rows = new StringBuilder("<tr><th>날짜</th><th>요일</th><th>내용</th></tr>");
            for (int i = 0; i < dd.Count; i++)
            {
                if (dd[i] == "ロ") continue;
                rows.Append("<tr><td>" + day(dd, ilsu, i) + "</td><td>" + cell(yuil, i) + "</td><td>" + cell(naep, i) + "</td></tr>");
            }
            write("month_print_se.html", month, rows, bokmuname, headday);
        }

        static string cell(List<string> list, int i)
        {
            if (i >= list.Count || list[i] == "ロ")
            {
                return "";
            }
            return SecurityElement.Escape(list[i]).Replace("レ", "<br>");
        }

        // Sundays, holidays and Saturday-off days (the kinds the calendar marks orange) print red.
        static string day(List<string> dd, List<string> ilsu, int i)
        {
            string kind = i < ilsu.Count ? ilsu[i] : "";
            if (kind == "0" || kind == "2" || kind == "3" || kind == "7" || kind == "31")
            {
                return "<b style='color:red'>" + cell(dd, i) + "</b>";
            }
            return "<b>" + cell(dd, i) + "</b>";
        }

        static void write(string name, string month, StringBuilder rows, string bokmuname, string headday)
        {
            string title = "월중 행사";
            if (headday == "titleg")
            {
                title = "공문 보고 일정";
            }
            else if (headday == "titleb")
            {
                title = "복무 현황";
            }
            else if (headday == "titlei")
            {
                title = "일정 관리";
            }
            else if (headday == "titlej")
            {
                title = "월간 일정";
            }
            string path = Path.GetFullPath(name);
            File.WriteAllText(path, "<html><head><meta charset='utf-8'><title>" + month + " " + title + "</title></head><body><h2>"
                + month + " " + title + "</h2><table border='1' cellspacing='0'>" + rows + "</table><p>"
                + SecurityElement.Escape(bokmuname).Replace("\n", "<br>") + "</p></body></html>", Encoding.UTF8);
            MessageBox.Show(path + " 에 인쇄용 파일을 저장했습니다.", "인쇄");
        }
    }
}
