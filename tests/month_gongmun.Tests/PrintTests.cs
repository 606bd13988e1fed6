using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using dravalio.schoolmaster.month_gongmun;

public class PrintTests
{
    [Fact]
    public void MonthOnlyPrintBlanksTheDatesOfOtherMonths()
    {
        TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 f = new Form1(new[] { "2" });
            // Two weeks: two days of the month before, ten of the month, two of the month after.
            DataGridView[] cells = Enumerable.Range(0, 14).Select(i => new DataGridView { BackColor = i < 2 || i > 11 ? Color.LightGray : Color.White }).ToArray();
            Ui.Set(f, "labelarr_nae", cells);
            foreach (string name in new[] { "month_dd", "month_yuil", "month_naep", "month_ilsu" })
            {
                List<string> list = (List<string>)Ui.Get(f, name);
                list.Clear();
                list.AddRange(Enumerable.Range(0, 14).Select(i => "" + i));
            }
            Ui.Call(f, "fix_month_only_print_arry");
            Assert.Equal("ロ,ロ,2,3,4,5,6,7,8,9,10,11,ロ,ロ", string.Join(",", (List<string>)Ui.Get(f, "month_dd_m")));
            Assert.Equal("ロ,ロ,2,3,4,5,6,7,8,9,10,11,12,13", string.Join(",", (List<string>)Ui.Get(f, "month_naep_m")));
            Assert.Equal("0,1,2,3,4,5,6,7,8,9,10,11,ロ,ロ", string.Join(",", (List<string>)Ui.Get(f, "month_yuil_m")));
            f.Dispose();
        });
    }

    [Fact]
    public void PrintTextKeepsShownDutyAndDocumentEntriesOnly()
    {
        TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 f = new Form1(new[] { "2" });
            foreach (string name in new[] { "mymode", "show_bokmu", "show_gongmun", "show_done_gongmun" })
            {
                Ui.Set(f, name, true);
            }
            Ui.Set(f, "show_going_gongmun", false);
            List<string> days = new List<string> { "▶홍길동コ출장コ교육청コ14:00レ◆보고コ김철수コk1コ1レ◆회의コ이영희コk2コ0レ☞행사" };
            Ui.Call(f, "conv_print_yangsic", days);
            Assert.Equal("▶홍길동(출장:교육청,14:00)レ<완료>◆보고(김철수)", days[0]);
            f.Dispose();
        });
    }
}
