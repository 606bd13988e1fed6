/*
 * Handles the month combo box, the day-cell context menu, moving an entry to a picked date, the
 * help text, the notice double-click and the memo change flags, all on the shared Form1 state. The
 * add, view, edit and delete menu items all go through direct_add_gongmun with a mode number from
 * 1 to 4. headd sets the leading mark of a new entry. Moving an entry asks for a date and builds
 * that day cell's tag from the sm_mdm table. It then passes the old and new tags to
 * do_dragdrop_work and refreshes only when that call returns true. A month change stores the
 * departing month's memo before thismonth changes, then recolours and relabels the cells.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace dravalio.schoolmaster.month_gongmun
{
    public partial class Form1 : Form
    {
        // 달 바꾸기 : 처음 열 때는 Form1_Load 가 달을 고른 뒤 set_label_tag 를 직접 부른다
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 떠나는 달에 적은 메모를 먼저 myschedule[0] 에 담는다
            if (mymode && myschedule_loaded)
            {
                // thismonth still holds the departing month at this point. If this call ran after
                // the assignment below, the memo would be stored under the new month.
                input_memo_myschedule_memo(thismonth);
            }
            // Removing 월 leaves only the number, so "4월" becomes "4" in thismonth, while monthnow
            // keeps the full "4월".
            thismonth = comboBox1.Text.Replace("월", "");
            monthnow = comboBox1.Text;
            set_picturebox_color();
            // While stok is false, only the colours change here and the cell tags stay as they
            // were.
            if (stok)
            {
                set_label_tag(thismonth);
            }
        }

        // 내 일정 항목은 myschedule 을 불러오는 일정 관리에서만 보인다
        private void contextMenuStrip3_Opening(object sender, CancelEventArgs e)
        {
            // One assignment chain gives all five personal-entry items the value of mymode, so
            // they show or hide together each time the menu opens.
            내일정추가ToolStripMenuItem.Visible = 내일정수정ToolStripMenuItem.Visible = 내일정삭제ToolStripMenuItem.Visible = 내일정숨기기ToolStripMenuItem.Visible = 내일정보이기ToolStripMenuItem.Visible = mymode;
        }

        private void 추가ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 일정 관리에서 추가하면 두 번 누를 때처럼 내 일정(♠)이다
            if (mymode)
            {
                // headd is not put back after this call, so the ♠ mark stays in headd for later
                // actions.
                headd = "♠";
            }
            // Mode 1 adds to the clicked cell. The 보기, 수정 and 삭제 items below call the same method
            // with modes 2, 3 and 4.
            direct_add_gongmun(click_label, 1);
        }

        private void 보기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            direct_add_gongmun(click_label, 2);
        }

        private void 수정ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            direct_add_gongmun(click_label, 3);
        }

        private void 삭제ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            direct_add_gongmun(click_label, 4);
        }

        // 어느 화면에서든 그날에 공문(◆)을 더한다
        private void 공문추가ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The current mark is saved and restored around the call, so only this one add uses ◆
            // and the screen's own headd comes back afterwards.
            string headd_now = headd;
            headd = "◆";
            direct_add_gongmun(click_label, 1);
            headd = headd_now;
        }

        // 고른 항목을 고른 날로 옮긴다 (끌어다 놓기와 같은 길)
        private void 다른달로보내기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Column 1 of the clicked row holds the raw entry text, whose fields are separated by
            // コ.
            string nae = click_label[1, clicl_row_idx].FormattedValue.ToString();
            // In 일정 관리 with headd ▶, an entry whose field 1 contains 41조 is rebuilt. Field 0
            // becomes ▶ plus the current username, fields 1 to 3 are kept, and any fields after
            // field 3 are dropped.
            if (mymode && headd == "▶")
            {
                string[] fields = nae.Split('コ');
                if (fields.Length >= 4 && fields[1].Contains("41조"))
                {
                    nae = "▶" + username + "コ" + fields[1] + "コ" + fields[2] + "コ" + fields[3];
                }
            }
            string to_tag = pick_date_tag();
            // An empty tag means the dialog was cancelled or the date is not in sm_mdm, so nothing
            // moves.
            if (to_tag == "")
            {
                return;
            }
            // refresh runs only when do_dragdrop_work returns true.
            if (do_dragdrop_work(click_label.Tag.ToString(), to_tag, nae, false))
            {
                refresh();
            }
        }

        // 날짜를 고르면 그날 칸의 태그(idx_atweek_yuilidx_amd_mdno)를 sm_mdm 에서 만든다. 취소하거나 학년도에 없는 날이면 ""
        private string pick_date_tag()
        {
            // A small dialog is built in code on every call and disposed as soon as ShowDialog
            // returns.
            Form f = new Form();
            f.Text = "보낼 날짜";
            f.Font = Font;
            f.FormBorderStyle = FormBorderStyle.FixedDialog;
            f.MaximizeBox = f.MinimizeBox = false;
            f.ShowInTaskbar = false;
            f.StartPosition = FormStartPosition.CenterParent;
            f.ClientSize = new Size(220, 80);
            DateTimePicker dtp = new DateTimePicker();
            dtp.Format = DateTimePickerFormat.Custom;
            dtp.CustomFormat = "M월 d일";
            dtp.SetBounds(10, 10, 200, 24);
            Button ok = new Button();
            ok.Text = "확인";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(50, 44, 75, 26);
            Button cancel = new Button();
            cancel.Text = "취소";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(135, 44, 75, 26);
            f.Controls.AddRange(new Control[] { dtp, ok, cancel });
            f.AcceptButton = ok;
            f.CancelButton = cancel;
            string amd = "";
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                // amd has no zero padding, so 3월 5일 gives "3.5". This is the form the query below
                // compares with the amd column.
                amd = dtp.Value.Month + "." + dtp.Value.Day;
            }
            f.Dispose();
            if (amd == "")
            {
                return "";
            }

            string tag = "";
            OleDbConnection conn = new OleDbConnection(ConStr);
            conn.Open();
            // 칸 번호 = (그 주 - 그 달 첫 주) * 7 + 요일 (set_label_tag 와 같다)
            OleDbCommand cmd = new OleDbCommand("Select atweek, ay, mdno, (Select min(atweek) From sm_mdm Where amd like ?) From sm_mdm Where amd = ?", conn);
            // The first parameter is the month prefix with a wildcard, such as "3.%", which the
            // subquery uses. OleDb binds ? by position, so these two calls must stay in the order
            // of the SQL.
            cmd.Parameters.AddWithValue("?", amd.Split('.')[0] + ".%");
            cmd.Parameters.AddWithValue("?", amd);
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                int yuilidx = get_firstidx_fromyuil(dr[1].ToString());
                // For a day in week 12 of a month that starts in week 10, with yuilidx 3, idx is
                // (12 - 10) * 7 + 3 = 17.
                int idx = (Convert.ToInt32(dr[0]) - Convert.ToInt32(dr[3])) * 7 + yuilidx;
                tag = idx + "_" + dr[0].ToString() + "_" + yuilidx + "_" + amd + "_" + dr[2].ToString();
            }
            dr.Close();
            conn.Close();
            return tag;
        }

        // ? : 사용설명서
        private void button_help_Click(object sender, EventArgs e)
        {
            // The second argument selects the question icon from kjuclass.Form1.image_selection.
            show_popup_message("화면 : 1 공문, 2 복무, 3 일정 관리, 4 행사, 5 조회(보기만)\r\n"
                + "날짜 칸 오른쪽 단추 : 추가, 보기, 수정, 삭제, 다른 달로 보내기\r\n"
                + "날짜를 두 번 누르면 그날에 추가, 공지 사항은 두 번 눌러 고침\r\n"
                + "항목을 끌어다 놓으면 그날로 옮김, Ctrl 을 누른 채 끌면 복사\r\n"
                + "보기 : 종류(공문은 완료공문/진행공문), 사람, 내용으로 골라 봄", kjuclass.Form1.image_selection.Question);
        }

        private void label_gongji_DoubleClick(object sender, EventArgs e)
        {
            // This is the 공지 사항 edit path that the help text describes as double-clicking.
            edit_gongji();
        }

        // 메모를 고치면(일정 관리) 닫을 때 upload_myschedule_all 이 올린다. 불러온 메모를 넣을 때는 do_working_threadwork 가 memo_changed 를 끈다
        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            // memo_changed is set on every change, including text put in by code.
            // myschedule_changed is set only when the box has focus, that is, when the user typed,
            // so loading a memo does not mark the schedule as changed.
            memo_changed = true;
            if (mymode && richTextBox1.Focused)
            {
                myschedule_changed = true;
            }
        }
    }
}
