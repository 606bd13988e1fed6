/*
 * A modal dialog that shows one document to any user. The user can reply, add or remove their own
 * attachments, and mark the document done. The caller sets Mmdd, Headd, G_server, Come_nae and
 * Come_naemore before showing it. Load splits the detail into the body, the owner's attachments,
 * other attachments and replies. File changes go through queue_upload and unqueue_file of the
 * editing dialog. OK copies Come_nae to Done_nae, rebuilds Done_naemore from the stored parts, and
 * sets Db_changed when anything changed.
 */
namespace dravalio.schoolmaster.month_gongmun
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Shows one document record and its detail (본문ヲ첨부ヲ다른 사람 첨부ヲ댓글). The user may
	/// write their reply ("user key コ text"), add or remove their own attachments (kept in the
	/// third field) and mark the document done for themself (Done_gongmun_morefile "1key" or
	/// "0key"). Done_naemore is "keyム" + the detail carrying only this user's reply, as the
	/// server merge expects.
	/// </summary>
	public class pop_input_gongmun_view : Form
	{
		private string mmdd = "";
		private string headd = "◆";
		private string g_server = "";
		private string come_nae = "";
		private string come_naemore = "";
		private string done_nae = "";
		private string done_naemore = "";
		private string done_gongmun_morefile = "";
		private bool db_changed;
		private List<string> upload_files = new List<string>();
		private List<string> dell_files = new List<string>();
		private List<string> dell_files_list = new List<string>();
		private string userkey = "";
		private string key = "";
		/// <summary>
		/// Kept from Load so that OK writes the body back exactly as read; the box that shows it is
		/// read-only.
		/// </summary>
		private string body = "";
		/// <summary>
		/// The second detail field, written back unchanged. Its entries are not in others, so
		/// button4 refuses to remove them.
		/// </summary>
		private string owner_files = "";
		/// <summary>
		/// Owner and other attachments together, in listBox1 order.
		/// </summary>
		private List<string> files = new List<string>();
		/// <summary>
		/// The third detail field as a list. Only these entries may be removed, and OK joins them
		/// back with 'レ'.
		/// </summary>
		private List<string> others = new List<string>();
		/// <summary>
		/// Only the text of this user's reply, which OK compares with the box to detect a change.
		/// </summary>
		private string myreply = "";
		private bool files_changed;
		private int num;

		public pop_input_gongmun_view()
		{
			this.InitializeComponent();
		}

		public string Mmdd
		{
			get
			{
				return this.mmdd;
			}
			set
			{
				this.mmdd = value;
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

		public string G_server
		{
			get
			{
				return this.g_server;
			}
			set
			{
				this.g_server = value;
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

		public string Come_naemore
		{
			get
			{
				return this.come_naemore;
			}
			set
			{
				this.come_naemore = value;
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

		public string Done_naemore
		{
			get
			{
				return this.done_naemore;
			}
			set
			{
				this.done_naemore = value;
			}
		}

		public string Done_gongmun_morefile
		{
			get
			{
				return this.done_gongmun_morefile;
			}
			set
			{
				this.done_gongmun_morefile = value;
			}
		}

		public bool Db_changed
		{
			get
			{
				return this.db_changed;
			}
			set
			{
				this.db_changed = value;
			}
		}

		public List<string> Upload_files
		{
			get
			{
				return this.upload_files;
			}
			set
			{
				this.upload_files = value;
			}
		}

		public List<string> Dell_files
		{
			get
			{
				return this.dell_files;
			}
			set
			{
				this.dell_files = value;
			}
		}

		public List<string> Dell_files_list
		{
			get
			{
				return this.dell_files_list;
			}
			set
			{
				this.dell_files_list = value;
			}
		}

		private void pop_input_gongmun_view_Load(object sender, EventArgs e)
		{
			this.Text = this.headd + " " + this.mmdd + " 공문 보기";
			this.userkey = inicls.IniControl.getIni(@".\usd.ini", "login", "id");
			string[] fields = this.come_nae.Split('コ');
			// Shown as "제목 (담당자)".
			this.label1.Text = fields[0].Substring(1) + " (" + fields[1] + ")";
			this.key = fields[2];
			// "#0" (no detail yet) and "ロ" have no 'ヲ' and leave the detail empty.
			string[] detail = this.come_naemore.Split('ヲ');
			if (detail.Length < 2)
			{
				return;
			}
			this.body = detail[0];
			this.textBox1.Text = detail[0];
			this.owner_files = detail[1];
			// Walks the second and third fields only; i == 2 marks the entries that also go into
			// others.
			for (int i = 1; i < detail.Length && i <= 2; i++)
			{
				foreach (string file in detail[i].Split('レ'))
				{
					if (file.Contains("コ"))
					{
						if (i == 2)
						{
							this.others.Add(file);
						}
						this.files.Add(file);
						this.listBox1.Items.Add(file.Split('コ')[0]);
					}
				}
			}
			if (detail.Length >= 4)
			{
				foreach (string reply in detail[3].Split('レ'))
				{
					string[] key_text = reply.Split('コ');
					// Entries without text are skipped. Text that holds another 'コ' keeps only the
					// part before it.
					if (key_text.Length >= 2)
					{
						if (key_text[0] == this.userkey)
						{
							this.myreply = key_text[1];
							this.textBox2.Text = key_text[1];
						}
						else
						{
							// Other users' replies are shown as "key: text" and are not written
							// back by OK.
							this.listBox2.Items.Add(key_text[0] + ": " + key_text[1]);
						}
					}
				}
			}
		}

		private void listBox1_DoubleClick(object sender, EventArgs e)
		{
			int selectedIndex = this.listBox1.SelectedIndex;
			if (selectedIndex == -1)
			{
				return;
			}
			string web = this.files[selectedIndex].Split('コ')[1];
			// A file is stored in the server folder named by the first two characters of its web
			// name; one not uploaded yet opens from its local path.
			string path = this.g_server + web.Substring(0, 2) + "/" + web;
			// Only uploads queued in this dialog are found here. Process.Start opens the path with
			// its associated program.
			int idx = this.upload_files.FindIndex(x => x.EndsWith("コ" + web));
			if (idx != -1)
			{
				path = this.upload_files[idx].Split('コ')[0];
			}
			System.Diagnostics.Process.Start(path);
		}

		private void button3_Click(object sender, EventArgs e)
		{
			if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.add_file(this.openFileDialog1.FileName);
			}
		}

		private void add_file(string path)
		{
			this.num++;
			string web = pop_input_gongmun.queue_upload(path, this.userkey, this.num, this.upload_files);
			string item = System.IO.Path.GetFileName(path) + "コ" + web;
			this.others.Add(item);
			this.files.Add(item);
			this.listBox1.Items.Add(System.IO.Path.GetFileName(path));
			this.files_changed = true;
		}

		private void button4_Click(object sender, EventArgs e)
		{
			int selectedIndex = this.listBox1.SelectedIndex;
			if (selectedIndex == -1)
			{
				return;
			}
			string file = this.files[selectedIndex];
			// The leading 'コ' counts in the offsets below: Substring(13) skips it and the 12 time
			// digits.
			string web = "コ" + file.Split('コ')[1];
			// Only attachments this user added (web name = time + user key + "_n") can be removed.
			if (!this.others.Contains(file) || !web.Substring(13).StartsWith(this.userkey + "_"))
			{
				kjuclass.Form1 form = new kjuclass.Form1(1, true, "내가 첨부한 파일만 삭제할 수 있습니다.", "확 인", "아니오", "취소", kjuclass.Form1.poptext_aligion.Center) { kju_Parent_location = this.Location, kju_Parent_size = this.Size };
				form.ShowDialog();
				form.Dispose();
				return;
			}
			// Once the checks pass, the same queued-or-server rule as in the editing dialog
			// decides how the file goes.
			pop_input_gongmun.unqueue_file(web, this.upload_files, this.dell_files, this.dell_files_list);
			// Removed by value from others, and by index from files and listBox1.
			this.others.Remove(file);
			this.files.RemoveAt(selectedIndex);
			this.listBox1.Items.RemoveAt(selectedIndex);
			this.files_changed = true;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			string reply = this.textBox2.Text.Trim();
			// The record line itself is never changed here.
			this.done_nae = this.come_nae;
			// The body and owner files are written back as read. An empty others list still leaves
			// a trailing 'ヲ'.
			this.done_naemore = this.key + "ム" + this.body + "ヲ" + this.owner_files + "ヲ" + string.Join("レ", this.others);
			// An empty reply adds no fourth field.
			if (reply != "")
			{
				this.done_naemore += "ヲ" + this.userkey + "コ" + reply;
			}
			// While the box is left Indeterminate, Done_gongmun_morefile stays as it was, ""
			// unless the caller set it.
			if (this.checkBox1.CheckState != CheckState.Indeterminate)
			{
				this.done_gongmun_morefile = (this.checkBox1.Checked ? "1" : "0") + this.key;
			}
			// With no file change, the same reply as on opening and the box left Indeterminate,
			// the result is false. Ticking the box alone gives true.
			this.db_changed = this.files_changed || reply != this.myreply || this.done_gongmun_morefile != "";
			this.DialogResult = DialogResult.OK;
		}

		private void button2_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private Label label1;
		private Label label2;
		private Label label3;
		private TextBox textBox1;
		private ListBox listBox1;
		private ListBox listBox2;
		private TextBox textBox2;
		private CheckBox checkBox1;
		private Button button1;
		private Button button2;
		private Button button3;
		private Button button4;
		private OpenFileDialog openFileDialog1;

		/// <summary>
		/// checkBox1 is made three-state and starts Indeterminate here, which is how OK tells an
		/// untouched box.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.textBox1 = new TextBox();
			this.listBox1 = new ListBox();
			this.listBox2 = new ListBox();
			this.textBox2 = new TextBox();
			this.checkBox1 = new CheckBox();
			this.button1 = new Button();
			this.button2 = new Button();
			this.button3 = new Button();
			this.button4 = new Button();
			this.openFileDialog1 = new OpenFileDialog();
			base.SuspendLayout();
			this.label1.Font = new Font("굴림", 10f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.label1.Location = new Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new Size(390, 20);
			this.textBox1.Location = new Point(12, 38);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = ScrollBars.Vertical;
			this.textBox1.Size = new Size(390, 120);
			this.textBox1.TabIndex = 0;
			this.label2.Location = new Point(12, 166);
			this.label2.Size = new Size(300, 18);
			this.label2.Text = "첨부 파일 (두 번 누르면 열립니다)";
			this.listBox1.ItemHeight = 12;
			this.listBox1.Location = new Point(12, 186);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new Size(300, 64);
			this.listBox1.TabIndex = 1;
			this.listBox1.DoubleClick += new EventHandler(this.listBox1_DoubleClick);
			this.button3.Location = new Point(318, 186);
			this.button3.Name = "button3";
			this.button3.Size = new Size(84, 24);
			this.button3.TabIndex = 2;
			this.button3.Text = "파일 추가";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new EventHandler(this.button3_Click);
			this.button4.Location = new Point(318, 216);
			this.button4.Name = "button4";
			this.button4.Size = new Size(84, 24);
			this.button4.TabIndex = 3;
			this.button4.Text = "파일 삭제";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new EventHandler(this.button4_Click);
			this.label3.Location = new Point(12, 258);
			this.label3.Size = new Size(300, 18);
			this.label3.Text = "댓글";
			this.listBox2.ItemHeight = 12;
			this.listBox2.Location = new Point(12, 278);
			this.listBox2.Name = "listBox2";
			this.listBox2.Size = new Size(390, 64);
			this.listBox2.TabIndex = 4;
			this.textBox2.Location = new Point(12, 350);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new Size(390, 21);
			this.textBox2.TabIndex = 5;
			this.checkBox1.CheckState = CheckState.Indeterminate;
			this.checkBox1.Location = new Point(12, 382);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new Size(200, 21);
			this.checkBox1.TabIndex = 6;
			this.checkBox1.Text = "나의 처리 완료";
			this.checkBox1.ThreeState = true;
			this.button1.Location = new Point(232, 380);
			this.button1.Name = "button1";
			this.button1.Size = new Size(80, 24);
			this.button1.TabIndex = 7;
			this.button1.Text = "확 인";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			this.button2.Location = new Point(322, 380);
			this.button2.Name = "button2";
			this.button2.Size = new Size(80, 24);
			this.button2.TabIndex = 8;
			this.button2.Text = "취 소";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(this.button2_Click);
			this.openFileDialog1.Title = "첨부할 파일";
			this.AutoScaleDimensions = new SizeF(7f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(414, 416);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.textBox1);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.listBox1);
			base.Controls.Add(this.button3);
			base.Controls.Add(this.button4);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.listBox2);
			base.Controls.Add(this.textBox2);
			base.Controls.Add(this.checkBox1);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.button2);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = "pop_input_gongmun_view";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "공문 보기";
			base.Load += new EventHandler(this.pop_input_gongmun_view_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
