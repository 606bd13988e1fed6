/*
 * A modal dialog that creates or edits one document record and builds its detail string. It also
 * holds the upload and delete bookkeeping that the view dialog calls. The caller sets Mmdd, Headd,
 * Edit_mode and, when editing, Come_nae and Come_naemore before showing it. Load reads the user
 * key and either makes a fresh key or unpacks the record and detail into the controls. The file
 * buttons go through queue_upload and unqueue_file, which change Upload_files, Dell_files and
 * Dell_files_list as well as the static sent_files. OK rebuilds both strings.
 */
namespace dravalio.schoolmaster.month_gongmun
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Adds or edits one document record "head+제목コ담당자コkeyコdone(0/1)" (Done_nae) and its
	/// detail "keyム본문ヲ첨부ヲ다른 사람 첨부ヲ댓글" (Done_naemore). The key is the 12-character
	/// time yyMMddHHmmss followed by the user key; it names the detail file on the server.
	/// Attachments are "file name コ web name"; the files to upload are "local path コ web name"
	/// (Upload_files), web names to delete go to Dell_files.
	/// </summary>
	public class pop_input_gongmun : Form
	{
		/// <summary>
		/// Every "local path コ web name" handed out by this dialog or the view, so a pending
		/// upload removed in a later dialog can be named in Dell_files_list.
		/// </summary>
		internal static List<string> sent_files = new List<string>();

		private string mmdd = "";
		/// <summary>
		/// Load drops the stored head with Substring(1), and OK puts this head in front instead, so
		/// an edit can change the head.
		/// </summary>
		private string headd = "◆";
		private bool edit_mode;
		private string come_nae = "";
		private string come_naemore = "";
		private string done_nae = "";
		private string done_naemore = "";
		private List<string> upload_files = new List<string>();
		private List<string> dell_files = new List<string>();
		private List<string> dell_files_list = new List<string>();
		private string userkey = "";
		/// <summary>
		/// The characters after the first 12 are the owner's user key, which Load compares with the
		/// current user.
		/// </summary>
		private string key = "";
		/// <summary>
		/// Kept in the same order as listBox1's items, so a selected index names the same
		/// attachment in both lists.
		/// </summary>
		private List<string> files = new List<string>();
		/// <summary>
		/// The third detail field, read in Load and written back unchanged by OK.
		/// </summary>
		private string others = "";
		/// <summary>
		/// Holds the whole "user key コ text" entry, not just the text.
		/// </summary>
		private string myreply = "";
		/// <summary>
		/// Counts the files added in this dialog, so two files picked within the same second still
		/// get different "_n" web names.
		/// </summary>
		private int num;

		public pop_input_gongmun()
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

		public bool Edit_mode
		{
			get
			{
				return this.edit_mode;
			}
			set
			{
				this.edit_mode = value;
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

		private void pop_input_gongmun_Load(object sender, EventArgs e)
		{
			this.Text = this.mmdd + " 공문 입력";
			this.userkey = inicls.IniControl.getIni(@".\usd.ini", "login", "id");
			if (!this.edit_mode)
			{
				// A new record's key takes the time the dialog opened, not the time it is saved.
				this.key = DateTime.Now.ToString("yyMMddHHmmss") + this.userkey;
				return;
			}
			string[] fields = this.come_nae.Split('コ');
			this.textBox1.Text = fields[0].Substring(1);
			this.textBox2.Text = fields[1];
			this.key = fields[2];
			// Another user's document: only its done field is theirs to change, and not its files.
			this.textBox1.ReadOnly = this.textBox2.ReadOnly = this.textBox3.ReadOnly = this.key.Substring(12) != this.userkey;
			this.button3.Enabled = this.button4.Enabled = !this.textBox1.ReadOnly;
			// Any value other than "1" leaves the box unchecked.
			this.checkBox1.Checked = fields[3] == "1";
			// "#0" (no detail yet) and "ロ" have no 'ヲ' and leave the detail empty.
			string[] detail = this.come_naemore.Split('ヲ');
			if (detail.Length < 2)
			{
				return;
			}
			this.textBox3.Text = detail[0];
			// Entries without 'コ' are skipped, which also drops the empty string that Split
			// returns for an empty field.
			foreach (string file in detail[1].Split('レ'))
			{
				if (file.Contains("コ"))
				{
					this.files.Add(file);
					// The list shows only the file name; the web name stays in files at the same
					// index.
					this.listBox1.Items.Add(file.Split('コ')[0]);
				}
			}
			if (detail.Length >= 3)
			{
				this.others = detail[2];
			}
			if (detail.Length >= 4)
			{
				// The owner's own reply is handed back so saving keeps it.
				foreach (string reply in detail[3].Split('レ'))
				{
					// If the user key appears more than once, the last matching entry wins.
					if (reply.Split('コ')[0] == this.userkey)
					{
						this.myreply = reply;
					}
				}
			}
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
			this.files.Add(System.IO.Path.GetFileName(path) + "コ" + web);
			this.listBox1.Items.Add(System.IO.Path.GetFileName(path));
		}

		/// <summary>
		/// Queues a local file for upload as "local コ web" under a new web name (time + user key +
		/// "_n" + extension) and returns the web name. Both document dialogs use it.
		/// </summary>
		internal static string queue_upload(string path, string userkey, int no, List<string> upload_files)
		{
			// For "a.pdf", user key "u" and no 2, the web name is the 12 time digits followed by
			// "u_2.pdf".
			string web = DateTime.Now.ToString("yyMMddHHmmss") + userkey + "_" + no + System.IO.Path.GetExtension(path);
			upload_files.Add(path + "コ" + web);
			// Also recorded in the static list, which outlives this dialog, so a later dialog can
			// still find it.
			pop_input_gongmun.sent_files.Add(path + "コ" + web);
			return web;
		}

		/// <summary>
		/// Takes an attachment off (web = "コ" + web name): a file added in this dialog is only
		/// dropped from the upload; an earlier one is deleted on the server and, if still waiting
		/// for upload, named in dell_files_list.
		/// </summary>
		internal static void unqueue_file(string web, List<string> upload_files, List<string> dell_files, List<string> dell_files_list)
		{
			// Matching on the "コweb" suffix finds the queued entry whatever its local path;
			// FindIndex returns only the first match.
			int idx = upload_files.FindIndex(x => x.EndsWith(web));
			if (idx != -1)
			{
				// A file still in this queue never reached the server, so removing it from the
				// queue is enough.
				upload_files.RemoveAt(idx);
			}
			else
			{
				// The leading 'コ' is cut off, so Dell_files holds bare web names.
				dell_files.Add(web.Substring(1));
				idx = pop_input_gongmun.sent_files.FindIndex(x => x.EndsWith(web));
				if (idx != -1)
				{
					// The full "local コ web" entry is passed on, not just the web name.
					dell_files_list.Add(pop_input_gongmun.sent_files[idx]);
				}
			}
		}

		private void button4_Click(object sender, EventArgs e)
		{
			int selectedIndex = this.listBox1.SelectedIndex;
			if (selectedIndex == -1)
			{
				return;
			}
			// The 'コ' prefix makes the suffix match cover the whole web name, so "コu_1.pdf" cannot
			// match an entry ending in "uu_1.pdf".
			string web = "コ" + this.files[selectedIndex].Split('コ')[1];
			pop_input_gongmun.unqueue_file(web, this.upload_files, this.dell_files, this.dell_files_list);
			// files and listBox1 are removed at the same index so they stay aligned.
			this.files.RemoveAt(selectedIndex);
			this.listBox1.Items.RemoveAt(selectedIndex);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			if (this.textBox1.Text.Trim() == "")
			{
				kjuclass.Form1 form = new kjuclass.Form1(1, true, "제목을 입력하세요.", "확 인", "아니오", "취소", kjuclass.Form1.poptext_aligion.Center) { kju_Parent_location = this.Location, kju_Parent_size = this.Size };
				form.ShowDialog();
				form.Dispose();
				return;
			}
			// The title and 담당자 are trimmed, but the body below is written as typed.
			this.done_nae = this.headd + this.textBox1.Text.Trim() + "コ" + this.textBox2.Text.Trim() + "コ" + this.key + "コ" + (this.checkBox1.Checked ? "1" : "0");
			// Attachments are joined with 'レ'. An empty list still leaves its 'ヲ', so the later
			// fields keep their positions.
			this.done_naemore = this.key + "ム" + this.textBox3.Text + "ヲ" + string.Join("レ", this.files) + "ヲ" + this.others;
			// Without an earlier reply, the fourth field is left off entirely.
			if (this.myreply != "")
			{
				this.done_naemore += "ヲ" + this.myreply;
			}
			this.DialogResult = DialogResult.OK;
		}

		private void button2_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private TextBox textBox1;
		private TextBox textBox2;
		private TextBox textBox3;
		private CheckBox checkBox1;
		private ListBox listBox1;
		private Button button1;
		private Button button2;
		private Button button3;
		private Button button4;
		private OpenFileDialog openFileDialog1;

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.textBox1 = new TextBox();
			this.textBox2 = new TextBox();
			this.textBox3 = new TextBox();
			this.checkBox1 = new CheckBox();
			this.listBox1 = new ListBox();
			this.button1 = new Button();
			this.button2 = new Button();
			this.button3 = new Button();
			this.button4 = new Button();
			this.openFileDialog1 = new OpenFileDialog();
			base.SuspendLayout();
			this.label1.Location = new Point(12, 15);
			this.label1.Size = new Size(60, 20);
			this.label1.Text = "제목";
			this.label2.Location = new Point(12, 45);
			this.label2.Size = new Size(60, 20);
			this.label2.Text = "담당자";
			this.label3.Location = new Point(12, 75);
			this.label3.Size = new Size(60, 20);
			this.label3.Text = "내용";
			this.label4.Location = new Point(12, 215);
			this.label4.Size = new Size(60, 20);
			this.label4.Text = "첨부 파일";
			this.textBox1.Location = new Point(80, 12);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(320, 21);
			this.textBox1.TabIndex = 0;
			this.textBox2.Location = new Point(80, 42);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new Size(200, 21);
			this.textBox2.TabIndex = 1;
			this.checkBox1.Location = new Point(300, 42);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new Size(100, 21);
			this.checkBox1.TabIndex = 2;
			this.checkBox1.Text = "처리 완료";
			this.textBox3.Location = new Point(80, 72);
			this.textBox3.Multiline = true;
			this.textBox3.Name = "textBox3";
			this.textBox3.ScrollBars = ScrollBars.Vertical;
			this.textBox3.Size = new Size(320, 130);
			this.textBox3.TabIndex = 3;
			this.listBox1.ItemHeight = 12;
			this.listBox1.Location = new Point(80, 212);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new Size(230, 64);
			this.listBox1.TabIndex = 4;
			this.button3.Location = new Point(316, 212);
			this.button3.Name = "button3";
			this.button3.Size = new Size(84, 24);
			this.button3.TabIndex = 5;
			this.button3.Text = "파일 추가";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new EventHandler(this.button3_Click);
			this.button4.Location = new Point(316, 242);
			this.button4.Name = "button4";
			this.button4.Size = new Size(84, 24);
			this.button4.TabIndex = 6;
			this.button4.Text = "파일 삭제";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new EventHandler(this.button4_Click);
			this.button1.Location = new Point(230, 290);
			this.button1.Name = "button1";
			this.button1.Size = new Size(80, 24);
			this.button1.TabIndex = 7;
			this.button1.Text = "확 인";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			this.button2.Location = new Point(320, 290);
			this.button2.Name = "button2";
			this.button2.Size = new Size(80, 24);
			this.button2.TabIndex = 8;
			this.button2.Text = "취 소";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(this.button2_Click);
			this.openFileDialog1.Title = "첨부할 파일";
			this.AutoScaleDimensions = new SizeF(7f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(414, 326);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.textBox1);
			base.Controls.Add(this.textBox2);
			base.Controls.Add(this.checkBox1);
			base.Controls.Add(this.textBox3);
			base.Controls.Add(this.listBox1);
			base.Controls.Add(this.button3);
			base.Controls.Add(this.button4);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.button2);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = "pop_input_gongmun";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "공문 입력";
			base.Load += new EventHandler(this.pop_input_gongmun_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
