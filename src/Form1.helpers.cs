/*
 * Small lookups used by the calendar code: weekday and row positions, the year for a month, a
 * user's status on a request record, and a search that highlights matching schedule rows,
 * including by Hangul initial consonants.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace dravalio.schoolmaster.month_gongmun
{
    public partial class Form1 : Form
    {
        // 일→0 … 토→6
        private int get_firstidx_fromyuil(string yuil)
        {
            // Returns -1 for text not in the weekday list, while an empty string returns 0, as
            // string.IndexOf does for an empty search.
            return "일월화수목금토".IndexOf(yuil);
        }

        // 칸 번호(0~41)가 있는 주의 줄 번호(0~5)
        private int get_label_rowidx(string idx)
        {
            // Cells run 0 to 41 across six rows of seven, so "13" gives 1 and "41" gives 5.
            return int.Parse(idx) / 7;
        }

        // 이번 학년도에서 그 달의 해 : 1, 2월은 다음 해
        private string get_yundo(string mm)
        {
            string y = (mm == "1" || mm == "2") ? yundo2 : yundo;
            return y.Substring(0, y.Length - 1);
        }

        // 요청(◑) 기록의 상태 { 진행(0 나와 상관없음, 1 진행중, 2 내가 마침), 내가 요청자면 "1" }
        private string[] get_smjj_jj(string[] jj)
        {
            if (jj[1] == username_hakban)
            {
                return new string[] { "1", "1" };
            }
            if (Array.IndexOf(jj[4].Split('レ'), username_hakban) == -1)
            {
                return new string[] { "0", "0" };
            }
            // The requester check comes first, so a requester who is also listed in field 4 still
            // gets { "1", "1" }.
            return new string[] { Array.IndexOf(jj[5].Split('レ'), username_hakban) == -1 ? "1" : "2", "0" };
        }

        private bool isokreceive(string receive)
        {
            return new dravalio.g_siilsu_get.Form1(1).isokreceive(receive);
        }

        // 글자의 초성만 (한글 음절이 아니면 그대로)
        private string get_chosung(string st)
        {
            string re = "";
            foreach (char c in st)
            {
                if (c >= m_UniCodeHangulBase && c <= m_UniCodeHangulLast)
                {
                    // Each initial consonant spans 21 vowels times 28 finals, 588 code points, so
                    // dividing the offset by 588 picks its slot in the table.
                    re += m_ChoSungTbl[(c - m_UniCodeHangulBase) / (21 * 28)];
                }
                else
                {
                    re += c;
                }
            }
            return re;
        }

        private bool search_match(string nae, string find)
        {
            return find == "" || find == "전체" || nae.Contains(find) || get_chosung(nae).Contains(find);
        }

        // 일정 모드 : comboBox_s2(사람), comboBox_s3(내용)에 맞는 줄을 노랗게 표시 (초성으로도 찾는다)
        private void search_myschedule()
        {
            string s2 = comboBox_s2.Text.Trim();
            string s3 = comboBox_s3.Text.Trim();
            bool all = (s2 == "" || s2 == "전체") && (s3 == "" || s3 == "전체");
            foreach (DataGridView dg in labelarr_nae)
            {
                for (int r = 0; r < dg.RowCount; r++)
                {
                    string nae = dg[0, r].FormattedValue.ToString() + " " + dg[1, r].FormattedValue.ToString();
                    // When both boxes are empty or "전체", ok stays false and every row is cleared
                    // rather than all turning yellow.
                    bool ok = !all && search_match(nae, s2) && search_match(nae, s3);
                    dg[0, r].Style.BackColor = ok ? Color.Yellow : Color.Empty;
                }
                dg.Invalidate();
            }
        }
    }
}
