/*
 * A modal dialog that collects one duty record and, when adding, an optional end date. The
 * parameterless constructor is for a new record. The constructor that takes a record is for
 * editing: it fills the four boxes and turns the period off. The caller sets Mmdd and Mymode
 * before showing the dialog. Load sets the title, may fill in the name, and sets the picker to
 * start at the record's day. OK checks the name and type, then writes Newnae and Gigan.
 */
namespace dravalio.schoolmaster.month_gongmun
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Takes one duty record "▶이름コ종류コ행선지コ시각" (Newnae). When adding, an end date may be
	/// picked; Gigan is then "start_end" as "M.d_M.d", else "".
	/// </summary>
	public class pop_input_bokmu : Form
	{
		private string mmdd = "";
		private bool mymode;
		private string newnae = "";
		private string gigan = "";
		private bool gigan_use = true;
		private DateTime start;

		public pop_input_bokmu()
		{
			this.InitializeComponent();
		}

		public pop_input_bokmu(string nownae)
		{
			this.InitializeComponent();
			// Editing keeps the record's own day, so no period is offered.
			this.gigan_use = false;
			this.label5.Visible = false;
			this.dateTimePicker1.Visible = false;
			// Expects at least four 'コ' fields, with a one-character head on the first, which is
			// the shape Newnae produces.
			string[] fields = nownae.Split('コ');
			this.textBox1.Text = fields[0].Substring(1);
			this.comboBox1.Text = fields[1];
			this.textBox2.Text = fields[2];
			this.textBox3.Text = fields[3];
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

		public bool Mymode
		{
			get
			{
				return this.mymode;
			}
			set
			{
				this.mymode = value;
			}
		}

		public string Newnae
		{
			get
			{
				return this.newnae;
			}
			set
			{
				this.newnae = value;
			}
		}

		public string Gigan
		{
			get
			{
				return this.gigan;
			}
			set
			{
				this.gigan = value;
			}
		}

		private void pop_input_bokmu_Load(object sender, EventArgs e)
		{
			this.Text = this.mmdd + " 복무 입력";
			// In my schedule the record is the user's own, so the name starts filled in.
			if (this.mymode && this.textBox1.Text == "")
			{
				// The name is read from the "login" section of usd.ini in the working directory.
				// Only an empty box is filled, so an edited record keeps its own name.
				this.textBox1.Text = inicls.IniControl.getIni(@".\usd.ini", "login", "name");
			}
			string[] md = this.mmdd.Split('.');
			// The notice ("3월") has no day, so it takes no period either.
			if (md.Length != 2)
			{
				this.gigan_use = false;
				this.label5.Visible = false;
				this.dateTimePicker1.Visible = false;
			}
			if (this.gigan_use)
			{
				int year = DateTime.Today.Year;
				int month = int.Parse(md[0]);
				// The year is always the current one, and the day is clamped to the month's
				// length, so "2.30" becomes February 28 in a non-leap year.
				this.start = new DateTime(year, month, Math.Min(int.Parse(md[1]), DateTime.DaysInMonth(year, month)));
				this.dateTimePicker1.MinDate = this.start;
				this.dateTimePicker1.Value = this.start;
				// Unchecked means no period; OK leaves Gigan empty unless the user ticks the
				// picker's box.
				this.dateTimePicker1.Checked = false;
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			if (this.textBox1.Text.Trim() == "" || this.comboBox1.Text.Trim() == "")
			{
				kjuclass.Form1 form = new kjuclass.Form1(1, true, "이름과 종류를 입력하세요.", "확 인", "아니오", "취소", kjuclass.Form1.poptext_aligion.Center) { kju_Parent_location = this.Location, kju_Parent_size = this.Size };
				form.ShowDialog();
				form.Dispose();
				return;
			}
			// Each field is trimmed and joined with 'コ', so an empty 행선지 or 시각 still keeps its
			// separator.
			this.newnae = "▶" + this.textBox1.Text.Trim() + "コ" + this.comboBox1.Text.Trim() + "コ" + this.textBox2.Text.Trim() + "コ" + this.textBox3.Text.Trim();
			this.gigan = "";
			// Only an end date after the start makes a period, so picking the start day itself
			// gives "". With start 3.5 and end 3.7 the result is "3.5_3.7".
			if (this.gigan_use && this.dateTimePicker1.Checked && this.dateTimePicker1.Value.Date > this.start)
			{
				this.gigan = this.start.ToString("M.d") + "_" + this.dateTimePicker1.Value.ToString("M.d");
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
		private Label label5;
		private TextBox textBox1;
		private ComboBox comboBox1;
		private TextBox textBox2;
		private TextBox textBox3;
		private DateTimePicker dateTimePicker1;
		private Button button1;
		private Button button2;

		/// <summary>
		/// ShowCheckBox on the picker provides the Checked flag that Load clears and OK reads.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.textBox1 = new TextBox();
			this.comboBox1 = new ComboBox();
			this.textBox2 = new TextBox();
			this.textBox3 = new TextBox();
			this.dateTimePicker1 = new DateTimePicker();
			this.button1 = new Button();
			this.button2 = new Button();
			base.SuspendLayout();
			this.label1.Location = new Point(12, 15);
			this.label1.Size = new Size(70, 20);
			this.label1.Text = "이름";
			this.label2.Location = new Point(12, 45);
			this.label2.Size = new Size(70, 20);
			this.label2.Text = "종류";
			this.label3.Location = new Point(12, 75);
			this.label3.Size = new Size(70, 20);
			this.label3.Text = "행선지";
			this.label4.Location = new Point(12, 105);
			this.label4.Size = new Size(70, 20);
			this.label4.Text = "시각";
			this.label5.Location = new Point(12, 135);
			this.label5.Size = new Size(70, 20);
			this.label5.Text = "기간(끝날)";
			this.textBox1.Location = new Point(90, 12);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(200, 21);
			this.textBox1.TabIndex = 0;
			this.comboBox1.Items.AddRange(new object[]
			{
				"출장",
				"연가",
				"병가",
				"공가",
				"특별휴가",
				"조퇴",
				"외출",
				"지참",
				"41조 연수"
			});
			this.comboBox1.Location = new Point(90, 42);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new Size(200, 20);
			this.comboBox1.TabIndex = 1;
			this.textBox2.Location = new Point(90, 72);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new Size(200, 21);
			this.textBox2.TabIndex = 2;
			this.textBox3.Location = new Point(90, 102);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new Size(200, 21);
			this.textBox3.TabIndex = 3;
			this.dateTimePicker1.CustomFormat = "M월 d일";
			this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
			this.dateTimePicker1.Location = new Point(90, 132);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.ShowCheckBox = true;
			this.dateTimePicker1.Size = new Size(200, 21);
			this.dateTimePicker1.TabIndex = 4;
			this.button1.Location = new Point(124, 170);
			this.button1.Name = "button1";
			this.button1.Size = new Size(80, 24);
			this.button1.TabIndex = 5;
			this.button1.Text = "확 인";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			this.button2.Location = new Point(210, 170);
			this.button2.Name = "button2";
			this.button2.Size = new Size(80, 24);
			this.button2.TabIndex = 6;
			this.button2.Text = "취 소";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(this.button2_Click);
			this.AutoScaleDimensions = new SizeF(7f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(304, 206);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.textBox1);
			base.Controls.Add(this.comboBox1);
			base.Controls.Add(this.textBox2);
			base.Controls.Add(this.textBox3);
			base.Controls.Add(this.dateTimePicker1);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.button2);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = "pop_input_bokmu";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "복무 입력";
			base.Load += new EventHandler(this.pop_input_bokmu_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
