/*
 * A dialog whose caller sets the properties before showing it and reads Innae and Outnae after an
 * OK result. Load builds the title from Gongji, mmdd and Yuil, and lists the lines of Nownae in
 * edit mode. 추가 and 삭제 change only the list box. 확인 compares the box with Nownae's lines to fill
 * the two result lists.
 */
namespace dravalio.schoolmaster.month_gongmun
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Edits a list of lines: the month's notice when Gongji is set, otherwise new personal
	/// entries for one day. New lines get Headd in front (personal ones also the entry fields). On
	/// 확인 the lines added go to Innae and the lines of Nownae no longer listed go to Outnae.
	/// </summary>
	public class pop_addnae : Form
	{
		private bool editmode;
		private bool gongji;
		private string headd = "";
		private string mmdd = "";
		private string yuil = "";
		private string nownae = "";
		private List<string> innae = new List<string>();
		private List<string> outnae = new List<string>();

		public pop_addnae(string mmddd)
		{
			this.InitializeComponent();
			// mmddd is expected as month.day, such as "3.5". Load splits it on '.' for the title
			// and shows any other shape as given.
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

		public bool Editmode
		{
			get
			{
				return this.editmode;
			}
			set
			{
				this.editmode = value;
			}
		}

		public string Nownae
		{
			get
			{
				return this.nownae;
			}
			set
			{
				this.nownae = value;
			}
		}

		public string Headd
		{
			get
			{
				return this.headd;
			}
			set
			{
				this.headd = value;
			}
		}

		public bool Gongji
		{
			get
			{
				return this.gongji;
			}
			set
			{
				this.gongji = value;
			}
		}

		public List<string> Innae
		{
			get
			{
				return this.innae;
			}
			set
			{
				this.innae = value;
			}
		}

		public List<string> Outnae
		{
			get
			{
				return this.outnae;
			}
			set
			{
				this.outnae = value;
			}
		}

		/// <summary>
		/// The current lines of Nownae, listed only in edit mode; an add starts empty.
		/// </summary>
		private List<string> get_now_lines()
		{
			List<string> list = new List<string>();
			if (this.editmode)
			{
				// Empty pieces are dropped, so a leading, trailing or doubled レ adds no blank row.
				foreach (string s in this.nownae.Split('レ'))
				{
					if (s != "")
					{
						list.Add(s);
					}
				}
			}
			return list;
		}

		private void pop_addnae_Load(object sender, EventArgs e)
		{
			string[] md = this.mmdd.Split('.');
			if (this.gongji)
			{
				this.Text = this.mmdd + " 공지사항";
			}
			else if (md.Length == 2)
			{
				// An mmdd of "3.5" with Yuil "화" gives the title "3월 5일 화요일 일정 추가".
				this.Text = md[0] + "월 " + md[1] + "일 " + this.yuil + "요일 일정 추가";
			}
			else
			{
				this.Text = this.mmdd + " 일정 추가";
			}
			foreach (string s in this.get_now_lines())
			{
				this.listBox1.Items.Add(s);
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// An empty line is not added.
			string text = this.textBox1.Text.Trim();
			if (text == "")
			{
				return;
			}
			// A ● notice line takes a two-character head ("● "), as the notice display cuts two from ● lines.
			this.listBox1.Items.Add(this.headd + (this.gongji && this.headd == "●" ? " " : "") + text);
			this.textBox1.Text = "";
		}

		private void button2_Click(object sender, EventArgs e)
		{
			if (this.listBox1.SelectedIndex != -1)
			{
				this.listBox1.Items.RemoveAt(this.listBox1.SelectedIndex);
			}
		}

		private void button3_Click(object sender, EventArgs e)
		{
			List<string> now = this.get_now_lines();
			List<string> items = new List<string>();
			// A personal line goes out as an entry "flag+text コ コ key コ 0": the day cell shows only
			// entries of 4 fields, field 2 is the entry key (yyMMddHHmmss + user key), field 3 "1" is done.
			string tail = this.gongji ? "" : "ココ" + DateTime.Now.ToString("yyMMddHHmmss") + inicls.IniControl.getIni(@".\usd.ini", "login", "id") + "コ0";
			foreach (object o in this.listBox1.Items)
			{
				items.Add(o.ToString());
				// Matching is by exact text, so a typed line equal to an existing Nownae line
				// counts as already there and is not added again.
				if (!now.Contains(o.ToString()))
				{
					this.innae.Add(o + tail);
				}
			}
			foreach (string s in now)
			{
				if (!items.Contains(s))
				{
					// Removed lines go out exactly as they appeared in Nownae, with no tail added.
					this.outnae.Add(s);
				}
			}
			// Nothing added or removed is the same as 취소.
			if (this.innae.Count == 0 && this.outnae.Count == 0)
			{
				this.DialogResult = DialogResult.Cancel;
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		private System.ComponentModel.IContainer components;
		private ListBox listBox1;
		private TextBox textBox1;
		private Button button1;
		private Button button2;
		private Button button3;
		/// <summary>
		/// button4 has no click handler; its DialogResult of Cancel closes the dialog.
		/// </summary>
		private Button button4;
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Enter triggers 추가, because AcceptButton is button1, so 확인 needs a click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listBox1 = new ListBox();
			this.textBox1 = new TextBox();
			this.button1 = new Button();
			this.button2 = new Button();
			this.button3 = new Button();
			this.button4 = new Button();
			base.SuspendLayout();
			this.listBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.listBox1.Location = new Point(12, 12);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new Size(420, 220);
			this.listBox1.TabIndex = 0;
			this.textBox1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.textBox1.Location = new Point(12, 240);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(330, 21);
			this.textBox1.TabIndex = 1;
			this.button1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.button1.Location = new Point(350, 239);
			this.button1.Name = "button1";
			this.button1.Size = new Size(82, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "추 가";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			this.button2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button2.Location = new Point(12, 275);
			this.button2.Name = "button2";
			this.button2.Size = new Size(82, 24);
			this.button2.TabIndex = 3;
			this.button2.Text = "삭 제";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(this.button2_Click);
			this.button3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.button3.Location = new Point(350, 275);
			this.button3.Name = "button3";
			this.button3.Size = new Size(82, 24);
			this.button3.TabIndex = 4;
			this.button3.Text = "확 인";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new EventHandler(this.button3_Click);
			this.button4.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.button4.Location = new Point(262, 275);
			this.button4.Name = "button4";
			this.button4.Size = new Size(82, 24);
			this.button4.TabIndex = 5;
			this.button4.Text = "취 소";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.DialogResult = DialogResult.Cancel;
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(444, 311);
			base.Controls.Add(this.listBox1);
			base.Controls.Add(this.textBox1);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.button2);
			base.Controls.Add(this.button3);
			base.Controls.Add(this.button4);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			base.Name = "pop_addnae";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "일정 추가";
			base.Load += new EventHandler(this.pop_addnae_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
