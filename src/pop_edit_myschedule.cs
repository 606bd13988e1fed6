/*
 * A modal dialog that edits the text part of one entry. The caller passes mmdd to the constructor
 * and sets Yuil and Come_nae before showing it. Load builds the title and fills the box; OK
 * rebuilds the entry into Done_nae. Cancel closes the dialog without touching Done_nae, so it
 * stays "".
 */
namespace dravalio.schoolmaster.month_gongmun
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Edits the text of one personal entry. The entry's first character (its head or shown/hidden
	/// flag) and its fields after the first 'コ' are kept; the edited entry is handed back in
	/// Done_nae.
	/// </summary>
	public class pop_edit_myschedule : Form
	{
		/// <summary>
		/// Must be "month.day", since Load reads md[1] after splitting on '.'.
		/// </summary>
		private string mmdd = "";
		private string yuil = "";
		private string come_nae = "";
		private string done_nae = "";

		public pop_edit_myschedule(string mmddd)
		{
			this.InitializeComponent();
			this.mmdd = mmddd;
		}

		public string Yuil
		{
			get
			{
				return this.yuil;
			}
			set
			{
				this.yuil = value;
			}
		}

		public string Come_nae
		{
			get
			{
				return this.come_nae;
			}
			set
			{
				this.come_nae = value;
			}
		}

		public string Done_nae
		{
			get
			{
				return this.done_nae;
			}
			set
			{
				this.done_nae = value;
			}
		}

		private void pop_edit_myschedule_Load(object sender, EventArgs e)
		{
			// "12.5" with yuil "토" gives "12월 5일 토요일 일정 수정".
			string[] md = this.mmdd.Split('.');
			this.Text = md[0] + "월 " + md[1] + "일 " + this.yuil + "요일 일정 수정";
			// Shows the text before the first 'コ' without its first character.
			this.textBox1.Text = this.come_nae.Split('コ')[0].Substring(1);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Empty text is refused and the dialog stays open.
			string text = this.textBox1.Text.Trim();
			if (text == "")
			{
				return;
			}
			int k = this.come_nae.IndexOf('コ');
			// For "◇회의コaコb" edited to "점검", k is 3 and the result is "◇점검コaコb". With no 'コ', only
			// the head and the new text remain.
			this.done_nae = this.come_nae.Substring(0, 1) + text + (k == -1 ? "" : this.come_nae.Substring(k));
			this.DialogResult = DialogResult.OK;
		}

		private System.ComponentModel.IContainer components;
		private TextBox textBox1;
		private Button button1;
		private Button button2;
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AcceptButton and CancelButton are set here, so Enter runs the OK check and Esc closes
		/// with Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.textBox1 = new TextBox();
			this.button1 = new Button();
			this.button2 = new Button();
			base.SuspendLayout();
			this.textBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.textBox1.Location = new Point(12, 12);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(360, 21);
			this.textBox1.TabIndex = 0;
			this.button1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.button1.Location = new Point(290, 45);
			this.button1.Name = "button1";
			this.button1.Size = new Size(82, 24);
			this.button1.TabIndex = 1;
			this.button1.Text = "확 인";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			this.button2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.button2.Location = new Point(202, 45);
			this.button2.Name = "button2";
			this.button2.Size = new Size(82, 24);
			this.button2.TabIndex = 2;
			this.button2.Text = "취 소";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.DialogResult = DialogResult.Cancel;
			this.AcceptButton = this.button1;
			this.CancelButton = this.button2;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(384, 81);
			base.Controls.Add(this.textBox1);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.button2);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = "pop_edit_myschedule";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "일정 수정";
			base.Load += new EventHandler(this.pop_edit_myschedule_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
