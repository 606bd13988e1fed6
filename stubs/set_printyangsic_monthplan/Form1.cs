// Stand-in for set_printyangsic_monthplan.Form1, the maker's print-settings dialog for the month
// plan. It offers "이번 달만 인쇄" (saved as smm.ini [print] month = 1/0, which Form1.load_ini reads
// into print_month) and, for 행사/일정/조회, "토요휴업일 표시" (starts from smm.ini [view]
// show_toyohuupil, which Form1.save_ini has just written; the choice is handed back through
// Changed_toyohuupil/Checkd_toyohuupil and applied by the caller).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace set_printyangsic_monthplan
{
    public class Form1 : Form
    {
        public string Come_month { get; set; } = "";
        public string Joungryu { get; set; } = "";
        public bool Changed_toyohuupil { get; set; }
        public bool Checkd_toyohuupil { get; set; }

        readonly CheckBox checkBox1 = new CheckBox { Text = "이번 달만 인쇄", Location = new Point(16, 14), AutoSize = true };
        readonly CheckBox checkBox2 = new CheckBox { Text = "토요휴업일 표시", Location = new Point(16, 40), AutoSize = true };

        public Form1()
        {
            Button ok = new Button { Text = "확 인", Location = new Point(150, 72), Size = new Size(70, 24) };
            Button cancel = new Button { Text = "취 소", Location = new Point(74, 72), Size = new Size(70, 24), DialogResult = DialogResult.Cancel };
            ok.Click += ok_Click;
            Controls.AddRange(new Control[] { checkBox1, checkBox2, ok, cancel });
            ClientSize = new Size(234, 108);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Load += (s, e) =>
            {
                Text = Come_month + " 인쇄 설정 (" + Joungryu + ")";
                checkBox1.Checked = inicls.IniControl.getIni(@".\smm.ini", "print", "month") == "1";
                Checkd_toyohuupil = checkBox2.Checked = inicls.IniControl.getIni(@".\smm.ini", "view", "show_toyohuupil") == "1";
                // The caller applies the Saturday-off display only in these views.
                checkBox2.Visible = Joungryu == "행사" || Joungryu == "일정" || Joungryu == "조회";
            };
        }

        void ok_Click(object sender, EventArgs e)
        {
            inicls.IniControl.setIni(@".\smm.ini", "print", "month", checkBox1.Checked ? "1" : "0");
            Changed_toyohuupil = checkBox2.Checked != Checkd_toyohuupil;
            Checkd_toyohuupil = checkBox2.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
