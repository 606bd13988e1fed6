/*
 * Fills the two grids of the 오늘 window. dataGridView_gongji gets one day's entries, copied from
 * the cells of the visible month. dataGridView_today gets the entries whose key starts with
 * today's yyMMdd. Every row is added through add_today_row, which drops or marks entries in
 * gonggi_today_unvisual depending on show_hide_gongmun. Double-clicking a row toggles the entry in
 * that list and redraws. The list is read from and written to a local text file, one entry per
 * line.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace dravalio.schoolmaster.month_gongmun
{
    public partial class Form1 : Form
    {
        // 오늘 창에서 숨긴 글 (로컬 파일에 한 줄씩)
        const string gonggi_unvisual_file = "gonggi_unvisual.txt";

        // dataGridView_gongji : yyyymmdd 날의 글, dataGridView_today : 오늘 등록된 글 (웹에서 다시 받았을 때만 새로 만든다)
        private void load_gongi_today_to_gridview(string yyyymmdd, bool reload)
        {
            // For a value ending in "0305", int.Parse drops the zeros and gives "3.5", the
            // unpadded form that month_mmdd is searched with.
            string amd = int.Parse(yyyymmdd.Substring(4, 2)) + "." + int.Parse(yyyymmdd.Substring(6, 2));
            int idx = month_mmdd.IndexOf(amd);
            // 보이는 달에 그 날이 없으면 두 목록을 그대로 두고, 줄의 숨김 표시만 숨긴 글 목록에 맞춘다
            // (add_today_row 처럼; 회색은 뒤의 set_gridview_size 가 칠한다)
            if (idx == -1)
            {
                foreach (DataGridView dg in new DataGridView[] { dataGridView_gongji, dataGridView_today })
                {
                    // Rows are walked from the bottom, so RemoveAt does not shift rows that have
                    // not been checked yet.
                    for (int r = dg.RowCount - 1; r >= 0; r--)
                    {
                        bool hide = gonggi_today_unvisual.Contains(dg[1, r].FormattedValue.ToString());
                        if (hide && !show_hide_gongmun)
                        {
                            dg.Rows.RemoveAt(r);
                            continue;
                        }
                        // Any old <숨김> prefix is removed before the new state is applied, so
                        // repeated toggles never stack prefixes.
                        dg[0, r].Value = (hide ? "<숨김>" : "") + dg[0, r].FormattedValue.ToString().Replace("<숨김>", "");
                        dg[0, r].Style.ForeColor = Color.Empty;
                    }
                }
                return;
            }
            dataGridView_gongji.Rows.Clear();
            // Column 0 of the day cell grid gives the shown text and column 1 the raw entry.
            for (int r = 0; r < labelarr_nae[idx].RowCount; r++)
            {
                add_today_row(dataGridView_gongji, labelarr_nae[idx][0, r].FormattedValue.ToString(), labelarr_nae[idx][1, r].FormattedValue.ToString());
            }

            // The today rows carry day tags set by add_todaygul. Skipping the rebuild keeps those
            // tags.
            if (!reload)
            {
                return;
            }
            dataGridView_today.Rows.Clear();
            string today = DateTime.Today.ToString("yyMMdd");
            foreach (string day in month_nae)
            {
                foreach (string n in day.Split('レ'))
                {
                    string[] ns = n.Split('コ');
                    // Field 2 is the entry key. When it is longer than 12 characters, a time stamp
                    // is followed by more text, and its first six characters are the yyMMdd it was
                    // made. The field-count test runs first, so an empty piece never reaches n[0].
                    if (ns.Length >= 4 && ns[2].Length > 12 && ns[2].StartsWith(today) && "◆☎★".Contains(n[0].ToString()))
                    {
                        string shown = show_gongmun_type(n, false);
                        // An entry for which show_gongmun_type returns "" gets no row.
                        if (shown != "") add_today_row(dataGridView_today, shown, n);
                    }
                }
            }
        }

        private void add_today_row(DataGridView dg, string shown, string nae)
        {
            if (gonggi_today_unvisual.Contains(nae))
            {
                if (!show_hide_gongmun) return;
                // Hidden entries stay in the grid only when show_hide_gongmun is on, marked with
                // the prefix.
                shown = "<숨김>" + shown;
            }
            dg.Rows.Add(new object[] { shown, nae });
        }

        // 오늘 창의 글을 두 번 누르면 숨기고, 숨긴 글이면 다시 보인다
        private void dataGridView_today_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string nae = ((DataGridView)sender)[1, e.RowIndex].FormattedValue.ToString();
            // Remove returns false when the entry is absent, so one call both unhides a hidden
            // entry and signals when to add it instead.
            if (!gonggi_today_unvisual.Remove(nae))
            {
                gonggi_today_unvisual.Add(nae);
            }
            refresh_all();
        }

        private void load_gonggi_today_unvisual_list()
        {
            if (File.Exists(gonggi_unvisual_file))
            {
                // AddRange appends to what the list already holds rather than replacing it.
                gonggi_today_unvisual.AddRange(File.ReadAllLines(gonggi_unvisual_file));
            }
        }

        private void save_gonggi_today_unvisual_list()
        {
            // WriteAllLines replaces the whole file with the current list.
            File.WriteAllLines(gonggi_unvisual_file, gonggi_today_unvisual);
        }
    }
}
