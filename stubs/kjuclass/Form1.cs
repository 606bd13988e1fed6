// Stand-in for kjuclass.Form1, the maker's message dialog: the text and one button (type 1,
// DialogResult.OK) or three buttons (type 2: Yes, No, Cancel), placed over the calling window.
// Text only: the icon choice (kju_image) is kept but no icon is drawn.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace kjuclass
{
    /// <summary>
    /// Builds a fixed 380 by 150 dialog with the text above a right-to-left button row, so type 2
    /// reads Yes, No, Cancel from the left; OnLoad centres it on kju_Parent_location and
    /// kju_Parent_size, which must be set before showing.
    /// </summary>
    public class Form1 : Form
    {
        public enum image_selection { Error, Question, exclamation, eye, mark_exclaim, mark_minae, socket, wifi, 경고, 에러 }

        public enum poptext_aligion { Center, center, 좌측정렬 }

        readonly Label label_text;

        public int kju_margin_x { get; set; }
        public bool kju_image_view { get; set; }
        public Size kju_image_size { get; set; }
        public image_selection kju_image { get; set; }
        public Point kju_Parent_location { get; set; }
        public Size kju_Parent_size { get; set; }
        public int kju_X_move { get; set; }

        public Form1(int type, bool topmost, string text, string button1, string button2, string button3, poptext_aligion aligion)
        {
            Text = "알림";
            TopMost = topmost;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(380, 150);

            label_text = new Label();
            label_text.Dock = DockStyle.Fill;
            label_text.Text = text;
            label_text.TextAlign = aligion == poptext_aligion.좌측정렬 ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;

            FlowLayoutPanel panel_buttons = new FlowLayoutPanel();
            panel_buttons.Dock = DockStyle.Bottom;
            panel_buttons.Height = 40;
            panel_buttons.FlowDirection = FlowDirection.RightToLeft;
            if (type == 2)
            {
                add_button(panel_buttons, button3, DialogResult.Cancel);
                add_button(panel_buttons, button2, DialogResult.No);
                add_button(panel_buttons, button1, DialogResult.Yes);
            }
            else
            {
                add_button(panel_buttons, button1, DialogResult.OK);
            }

            Controls.Add(label_text);
            Controls.Add(panel_buttons);
        }

        void add_button(FlowLayoutPanel panel, string text, DialogResult result)
        {
            Button b = new Button();
            b.Text = text;
            b.DialogResult = result;
            panel.Controls.Add(b);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            label_text.Padding = new Padding(kju_margin_x, 0, kju_margin_x, 0);
            Location = new Point(kju_Parent_location.X + (kju_Parent_size.Width - Width) / 2 + kju_X_move,
                kju_Parent_location.Y + (kju_Parent_size.Height - Height) / 2);
        }
    }
}
