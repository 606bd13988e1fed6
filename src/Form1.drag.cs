using System;
using System.Windows.Forms;

namespace dravalio.schoolmaster.month_gongmun
{
    public partial class Form1 : Form
    {
        // 드래그 중 커서 (user32 커서 대신 표준 커서)
        Cursor cudown = Cursors.Hand;

        // 드래그 시작: 잡은 행의 내용을 끌고, 놓을 때까지 dn = false
        private void drag_start(DataGridView gv)
        {
            dn = false;
            mdown = false;  // 먼저 끈다: Mono는 끄는 중에도 MouseMove를 보내, 켜져 있으면 드래그가 겹쳐 시작되고 첫 놓기가 없어진다
            gv.DoDragDrop(drag_nae, DragDropEffects.Move | DragDropEffects.Copy);
            dn = true;
            this.Cursor = Cursors.Default;
        }

        // 이 창에서 끄는 중일 때만 받는다. Ctrl이면 복사
        private void dataGridView_11_DragEnter(object sender, DragEventArgs e)
        {
            if (dn)
                e.Effect = DragDropEffects.None;
            else
                e.Effect = press_ctrl() ? DragDropEffects.Copy : DragDropEffects.Move;
        }

        private void dataGridView_11_DragDrop(object sender, DragEventArgs e)
        {
            if (do_dragdrop_work(drag_start_tag, (sender as DataGridView).Tag.ToString(), drag_nae, press_ctrl()))
                refresh();
        }

        private bool press_ctrl()
        {
            return (Control.ModifierKeys & Keys.Control) == Keys.Control;
        }

        // 조회 모드이거나 끄는 행이 다른 사람의 공문/일정이면 편집 권한이 없다.
        private bool isnot_edituser(DataGridView gv)
        {
            if (joungryu == "5")
                return true;

            string nae = gv[1, enter_row].FormattedValue.ToString();
            if (nae != "" && "◆☎★♠".Contains(nae[0].ToString()))
                return !myschedule_gomgmun_own(nae);

            return false;
        }

        // 달력 표의 가로 스크롤바 감추기
        private void make_unvisible_hscrollbar()
        {
            if (tableLayoutPanel1.HorizontalScroll.Visible)
            {
                tableLayoutPanel1.AutoScroll = false;
                tableLayoutPanel1.HorizontalScroll.Maximum = 0;
                tableLayoutPanel1.HorizontalScroll.Visible = false;
                tableLayoutPanel1.AutoScroll = true;
            }
        }

        // 빈 칸에서 마우스가 나갈 때(dataGridView_11_MouseLeave) 되돌릴 그 칸의 배경색
        private void dataGridView_11_MouseEnter(object sender, EventArgs e)
        {
            gridview_backgroundcolor = ((DataGridView)sender).BackgroundColor;
        }
    }
}
