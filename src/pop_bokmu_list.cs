/*
 * A dialog that lists one day's records, or one notice list, in a grid and lets the user add,
 * view, edit and delete them. nownae arrives as 'レ'-separated records, each made of 'コ'-separated
 * fields and starting with a marker character, and headd picks the mode. "▶" shows four plain
 * columns, while "◆", "☎", "★" and "♠" rebuild the grid as title, person, status and a hidden
 * detail-file column. Child input dialogs return edited records, and the form tracks them in
 * data_changed and in lists of files to upload, files to delete and detail texts. On confirm the
 * grid is diffed against nownae into innae and outnae, and callers set the properties before the
 * form loads because Load reads them.
 */
namespace dravalio.schoolmaster.month_gongmun
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	public class pop_bokmu_list : Form
	{
		/// <summary>
		/// Set when a child dialog reports a change. It decides whether confirming yields OK and
		/// whether closing asks first, and every confirm path clears it before setting DialogResult
		/// so FormClosing does not prompt again.
		/// </summary>
		private bool data_changed;
		private bool editmode;
		/// <summary>
		/// Action run right after Load: 0 none, 1 add, 2 view, 3 edit, 4 delete. The last three act
		/// on the first row.
		/// </summary>
		private int joungryuu;
		private bool mymode;

		/// <summary>
		/// Marker that selects the mode. "▶" is one mode and "◆☎★♠" the other; any other value
		/// leaves the grid empty, and add, edit and view do nothing.
		/// </summary>
		private string headd = "▶";
		/// <summary>
		/// Prefix for detail-file URLs. It is joined directly to the path parts with no separator
		/// added.
		/// </summary>
		private string g_server = "";
		/// <summary>
		/// Date key. "M.D" gives a dated title, a value without '.' gives a notice title, and its
		/// first '.'-field is used as the month folder on the server.
		/// </summary>
		private string mmdd = "";
		/// <summary>
		/// Records added or changed, filled by set_datagridview_nae_in_out. They are appended to
		/// and never cleared here.
		/// </summary>
		private List<string> innae = new List<string>();
		/// <summary>
		/// Original records that no grid row reproduces any more, appended to by
		/// set_datagridview_nae_in_out.
		/// </summary>
		private List<string> outnae = new List<string>();
		private string yuil = "";
		private string nownae = "";
		/// <summary>
		/// Rebuilt from nownae in Load, so a list assigned through Come_nae before Load is
		/// replaced.
		/// </summary>
		private List<string> come_nae = new List<string>();
		private string gigan = "";
		/// <summary>
		/// Web file names queued for deletion. Every add in this class checks Contains first, so it
		/// holds no duplicates from here.
		/// </summary>
		private List<string> dell_web_filelist = new List<string>();
		private List<string> upload_web_filelist = new List<string>();
		/// <summary>
		/// Detail entries of the form name + "ム" + text, as returned by the input dialogs.
		/// </summary>
		private List<string> more_naelist = new List<string>();
		private List<string> done_gongmun_morefilename = new List<string>();
		/// <summary>
		/// Cache of detail texts kept in parallel with read_morefile_fromweb_nae, so the same index
		/// holds a file name and its text. Entries come only from dialogs that returned OK, never
		/// from web reads.
		/// </summary>
		private List<string> read_morefile_fromweb_name = new List<string>();
		private List<string> read_morefile_fromweb_nae = new List<string>();
		/// <summary>
		/// X holds the row and Y the column of the cell last selected by hovering. The pair (-1,-1)
		/// means nothing to clear.
		/// </summary>
		private System.Drawing.Point previousSelect;

		public pop_bokmu_list()
		{
			this.InitializeComponent();
		}

		public pop_bokmu_list(string mmddd)
		{
			this.InitializeComponent();
			this.mmdd = mmddd;
		}

		/// <summary>
		/// joungryu picks the action Load runs at once (see joungryuu).
		/// </summary>
		public pop_bokmu_list(string mmddd, int joungryu)
		{
			this.InitializeComponent();
			this.mmdd = mmddd;
			this.joungryuu = joungryu;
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

		public List<string> Come_nae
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

		public List<string> Dell_web_filelist
		{
			get
			{
				return this.dell_web_filelist;
			}
			set
			{
				this.dell_web_filelist = value;
			}
		}

		public List<string> Upload_web_filelist
		{
			get
			{
				return this.upload_web_filelist;
			}
			set
			{
				this.upload_web_filelist = value;
			}
		}

		public List<string> More_naelist
		{
			get
			{
				return this.more_naelist;
			}
			set
			{
				this.more_naelist = value;
			}
		}

		public List<string> Done_gongmun_morefilename
		{
			get
			{
				return this.done_gongmun_morefilename;
			}
			set
			{
				this.done_gongmun_morefilename = value;
			}
		}

		private void set_contextmenu_image()
		{
			// Paths are relative, so they resolve against the process's current directory, and an
			// image that is missing throws out of Load.
			this.수정ToolStripMenuItem.Image = Image.FromFile("./imag/EditInformationHS");
			this.삭제ToolStripMenuItem.Image = Image.FromFile("./imag/Remove");
			this.상세보기ToolStripMenuItem.Image = Image.FromFile("./imag/ActualSizeHS");
			this.button1.Image = Image.FromFile("./imag/c_fadd");
		}

		/// <summary>
		/// Fills the grid for the current mode from come_nae, so set_come_nae_arr must run first.
		/// </summary>
		private void load_data()
		{
			if (this.headd == "▶")
			{
				this.load_data_bokmu();
				return;
			}
			if (this.headd == "◆" || this.headd == "☎" || this.headd == "★" || this.headd == "♠")
			{
				this.load_data_gongmun();
			}
		}

		/// <summary>
		/// The stored field order is title, person, file, status, but the grid order is title,
		/// person, status, file. For example, "◆AコBコf.txtコ1" becomes the row A, B, 완료, f.txt. Any
		/// status other than "1" shows 진행, and records with fewer than four fields or another
		/// marker are skipped.
		/// </summary>
		private void load_data_gongmun()
		{
			this.dataGridView1.Rows.Clear();
			if (this.come_nae.Count <= 0)
			{
				return;
			}
			foreach (string current in this.come_nae)
			{
				if (current != "")
				{
					string[] array = current.Split(new char[]
					{
						'コ'
					});
					string value = "진행";
					// Safe to index because empty strings were skipped above. A "▶" record fails
					// this test and is not shown in this mode.
					string head = current[0].ToString();
					if (head == "◆" || head == "☎" || head == "★" || head == "♠")
					{
						if (array.Length >= 4)
						{
							if (array[3] == "1")
							{
								value = "완료";
							}
							this.dataGridView1.Rows.Add(new object[]
							{
								array[0].Substring(1),
								array[1],
								value,
								array[2]
							});
						}
					}
				}
			}
			// Completed rows are shaded in the three visible columns; the fourth column is hidden.
			for (int i = 0; i < this.dataGridView1.RowCount; i++)
			{
				if (this.dataGridView1[2, i].FormattedValue.ToString() == "완료")
				{
					this.dataGridView1[0, i].Style.BackColor = this.dataGridView1[1, i].Style.BackColor = this.dataGridView1[2, i].Style.BackColor = Color.PaleGoldenrod;
				}
			}
		}

		/// <summary>
		/// Copies the four fields in order and strips the marker from the first. For example,
		/// "▶AコBコCコD" gives A, B, C, D. Fields after the fourth are ignored.
		/// </summary>
		private void load_data_bokmu()
		{
			this.dataGridView1.Rows.Clear();
			foreach (string current in this.come_nae)
			{
				if (current != "")
				{
					string[] array = current.Split(new char[]
					{
						'コ'
					});
					if (current[0].ToString() == "▶" && array.Length >= 4)
					{
						this.dataGridView1.Rows.Add(new object[]
						{
							array[0].Substring(1),
							array[1],
							array[2],
							array[3]
						});
					}
				}
			}
		}

		/// <summary>
		/// For example, "3.5" with yuil "화" gives "3월 5일 화요일". Three or more '.'-fields leave the
		/// designer title unchanged.
		/// </summary>
		private void set_headtext()
		{
			string[] array = this.mmdd.Split(new char[]
			{
				'.'
			});
			if (array.Length == 1)
			{
				this.Text = this.mmdd + " 공지사항";
				return;
			}
			if (array.Length == 2)
			{
				this.Text = string.Concat(new string[]
				{
					array[0],
					"월 ",
					array[1],
					"일 ",
					this.yuil,
					"요일"
				});
			}
		}

		private void set_come_nae_arr()
		{
			// An empty nownae splits into one empty string, which the loaders skip.
			string[] collection = this.nownae.Split(new char[]
			{
				'レ'
			});
			this.come_nae = new List<string>(collection);
		}

		/// <summary>
		/// set_joungryu must come before load_data because in the notice modes it replaces the
		/// columns that the rows are then added to.
		/// </summary>
		private void pop_bokmu_list_Load(object sender, EventArgs e)
		{
			this.set_joungryu();
			this.set_contextmenu_image();
			this.set_headtext();
			this.set_come_nae_arr();
			this.load_data();
			try
			{
				// Clears the first cell's default selection. Any exception from doing so is
				// swallowed.
				if (this.dataGridView1.RowCount > 0)
				{
					this.dataGridView1[0, 0].Selected = false;
				}
			}
			catch
			{
			}
			if (this.joungryuu != 0)
			{
				this.direct_do();
			}
		}

		/// <summary>
		/// Sets up the mode rather than the action. "▶" hides the view menu item, and the notice
		/// markers change the hint text and rebuild the columns.
		/// </summary>
		private void set_joungryu()
		{
			if (this.headd == "▶")
			{
				this.상세보기ToolStripMenuItem.Visible = false;
				return;
			}
			if (this.headd == "◆" || this.headd == "☎" || this.headd == "★" || this.headd == "♠")
			{
				this.label9.Text = "▶해당 항목을 클릭하면 상세보기나 수정 및 삭제를 할 수 있습니다.";
				this.set_data_gridview_gongmun();
			}
		}

		/// <summary>
		/// New column objects are stored back in the same fields, so later code keeps addressing
		/// cells by index 0 to 3. The hidden fourth column holds the detail file name that view,
		/// edit and delete rely on.
		/// </summary>
		private void set_data_gridview_gongmun()
		{
			this.dataGridView1.Columns.Clear();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.Column2 = new DataGridViewTextBoxColumn();
			this.Column3 = new DataGridViewTextBoxColumn();
			this.Column4 = new DataGridViewTextBoxColumn();
			this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Column1.FillWeight = 50f;
			this.Column1.HeaderText = "제목";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column2.HeaderText = "담당자";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column3.FillWeight = 60f;
			this.Column3.HeaderText = "처리현황";
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			this.Column3.Width = 80;
			this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column4.FillWeight = 60f;
			this.Column4.HeaderText = "세부파일명";
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			this.Column4.Width = 10;
			this.Column4.Visible = false;
			this.dataGridView1.Columns.AddRange(new DataGridViewColumn[]
			{
				this.Column1,
				this.Column2,
				this.Column3,
				this.Column4
			});
		}

		/// <summary>
		/// Values outside 0 to 4 do nothing.
		/// </summary>
		private void direct_do()
		{
			if (this.joungryuu == 0)
			{
				return;
			}
			if (this.joungryuu == 1)
			{
				this.direct_add_gongmun();
				return;
			}
			if (this.joungryuu == 2)
			{
				this.direct_show_gongmun();
				return;
			}
			if (this.joungryuu == 3)
			{
				this.direct_edit_gongmun();
				return;
			}
			if (this.joungryuu == 4)
			{
				this.direct_dell_gongmun();
			}
		}

		/// <summary>
		/// Follows the same close-out pattern as button2_Click: OK only if something changed, with
		/// data_changed cleared before the diff.
		/// </summary>
		private void direct_add_gongmun()
		{
			this.add_do_item();
			if (!this.data_changed)
			{
				this.DialogResult = DialogResult.Cancel;
				return;
			}
			this.data_changed = false;
			this.set_datagridview_nae_in_out();
			this.DialogResult = DialogResult.OK;
		}

		private void direct_show_gongmun()
		{
			// Rows[0] needs at least one loaded row. Selecting it makes SelectedCells[0] point at
			// row 0 for view_select_item.
			this.dataGridView1.Rows[0].Selected = true;
			this.view_select_item();
			if (!this.data_changed)
			{
				this.DialogResult = DialogResult.Cancel;
				return;
			}
			this.data_changed = false;
			this.set_datagridview_nae_in_out();
			this.DialogResult = DialogResult.OK;
		}

		private void direct_edit_gongmun()
		{
			this.dataGridView1.Rows[0].Selected = true;
			this.show_edit_form();
			if (!this.data_changed)
			{
				this.DialogResult = DialogResult.Cancel;
				return;
			}
			this.data_changed = false;
			this.set_datagridview_nae_in_out();
			this.DialogResult = DialogResult.OK;
		}

		private void direct_dell_gongmun()
		{
			this.dataGridView1.Rows[0].Selected = true;
			this.delete_select_item();
			if (!this.data_changed)
			{
				this.DialogResult = DialogResult.Cancel;
				return;
			}
			this.data_changed = false;
			this.set_datagridview_nae_in_out();
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Prompts only when there are unconfirmed changes. A No result cancels the close; any
		/// other result lets the form close without innae or outnae being filled.
		/// </summary>
		private void pop_bokmu_list_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.data_changed)
			{
				kjuclass.Form1 form = new kjuclass.Form1(2, true, "변경된 내용을 취소할까요?  ", "예", "아니오", "취소", kjuclass.Form1.poptext_aligion.Center)
				{
					kju_margin_x = 20,
					kju_image_view = true,
					kju_image_size = new Size(40, 40),
					kju_image = kjuclass.Form1.image_selection.Question,
					kju_Parent_location = this.Location,
					kju_Parent_size = this.Size,
					kju_X_move = -10
				};
				DialogResult dialogResult = form.ShowDialog();
				if (dialogResult == DialogResult.No)
				{
					e.Cancel = true;
				}
				form.Dispose();
			}
		}

		/// <summary>
		/// Confirm: with no changes the result is Cancel; otherwise the diff fills innae and outnae
		/// and the result is OK.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			if (!this.data_changed)
			{
				this.DialogResult = DialogResult.Cancel;
				return;
			}
			this.data_changed = false;
			this.set_datagridview_nae_in_out();
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Rebuilds every grid row as a record string and diffs it against the records in nownae.
		/// New or changed records go to innae; original records of the kinds the grid shows that no
		/// row reproduces any more go to outnae (the day's other kinds stay); unchanged records go
		/// to neither. For example, if nownae holds "▶AコBコCコD" and
		/// that row is edited to "▶AコBコEコD", the new string goes to innae and the old one to
		/// outnae. Both lists are appended to, never cleared.
		/// </summary>
		private void set_datagridview_nae_in_out()
		{
			// The original records, split the same way as in set_come_nae_arr, form the basis of
			// the comparison.
			List<string> list = new List<string>(this.nownae.Split(new char[]
			{
				'レ'
			}));
			List<string> unchanged = new List<string>();
			for (int i = 0; i < this.dataGridView1.RowCount; i++)
			{
				// A row that throws while being rebuilt is skipped and counts as neither new nor
				// unchanged.
				try
				{
					string text = "";
					if (this.headd == "▶")
					{
						text = string.Concat(new string[]
						{
							this.headd,
							this.dataGridView1[0, i].FormattedValue.ToString(),
							"コ",
							this.dataGridView1[1, i].FormattedValue.ToString(),
							"コ",
							this.dataGridView1[2, i].FormattedValue.ToString(),
							"コ",
							this.dataGridView1[3, i].FormattedValue.ToString()
						});
					}
					else if (this.headd == "◆" || this.headd == "☎" || this.headd == "★" || this.headd == "♠")
					{
						// The reverse of the loaders' mapping: only 진행 becomes "0", and every
						// other status becomes "1".
						string status = "1";
						if (this.dataGridView1[2, i].FormattedValue.ToString() == "진행")
						{
							status = "0";
						}
						// Rebuilt in storage order (title, person, file, status), not grid order,
						// so that it can equal the original string.
						text = string.Concat(new string[]
						{
							this.headd,
							this.dataGridView1[0, i].FormattedValue.ToString(),
							"コ",
							this.dataGridView1[1, i].FormattedValue.ToString(),
							"コ",
							this.dataGridView1[3, i].FormattedValue.ToString(),
							"コ",
							status
						});
					}
					// Comparison is done on the stripped text. An original record that contains
					// any of these characters therefore never matches: its stripped form goes to
					// innae and the original to outnae.
					text = text.Replace("$", "").Replace("&", "").Replace("\"", "").Replace("'", "").Replace(@"\", "").Replace("+", "");
					if (text != "")
					{
						if (!list.Contains(text))
						{
							this.innae.Add(text);
						}
						else
						{
							unchanged.Add(text);
						}
					}
				}
				catch
				{
				}
			}
			// Only originals whose marker belongs to this form's mode may be reported as removed.
			// For example, in "▶" mode a "◆" record in the same nownae is left alone.
			string kinds = this.headd == "▶" ? "▶" : ("◆☎★♠".Contains(this.headd) ? "◆☎★♠" : "");
			foreach (string current in list)
			{
				// An empty entry, such as the one an empty nownae produces, is added to outnae.
				// Testing for "" first also keeps current[0] from being read on it.
				if (!unchanged.Contains(current) && (current == "" || kinds.IndexOf(current[0]) != -1))
				{
					this.outnae.Add(current);
				}
			}
		}

		/// <summary>
		/// Handler for the hidden cancel button. With changes pending it asks first and sets Cancel
		/// only on Yes; without changes it cancels at once.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			if (this.data_changed)
			{
				kjuclass.Form1 form = new kjuclass.Form1(2, true, "변경된 내용을 취소할까요?  ", "예", "아니오", "취소", kjuclass.Form1.poptext_aligion.Center)
				{
					kju_margin_x = 20,
					kju_image_view = true,
					kju_image_size = new Size(40, 40),
					kju_image = kjuclass.Form1.image_selection.Question,
					kju_Parent_location = this.Location,
					kju_Parent_size = this.Size,
					kju_X_move = -10
				};
				DialogResult dialogResult = form.ShowDialog();
				if (dialogResult == DialogResult.Yes)
				{
					this.DialogResult = DialogResult.Cancel;
				}
				form.Dispose();
				return;
			}
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Shows the row menu only when a real data row is selected; clicks on the header row have
		/// RowIndex -1.
		/// </summary>
		private void dataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (this.dataGridView1.RowCount == 0)
			{
				return;
			}
			if (this.dataGridView1.SelectedRows.Count == 0)
			{
				return;
			}
			if (e.RowIndex == -1)
			{
				return;
			}
			if (this.dataGridView1.SelectedCells[0].RowIndex == -1)
			{
				return;
			}
			// The screen mouse position minus the form's location, shifted by fixed offsets, is
			// passed as a point in the grid's client coordinates.
			Point location = new Point(System.Windows.Forms.Control.MousePosition.X - this.Location.X + 3, System.Windows.Forms.Control.MousePosition.Y - this.Location.Y - 50);
			this.contextMenuStrip1.Show(this.dataGridView1, location);
		}

		private void 수정ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.show_edit_form();
		}

		/// <summary>
		/// Both modes rebuild the selected row as a record string for the input dialog and write
		/// the returned record back into the same row.
		/// </summary>
		private void show_edit_form()
		{
			int row = this.dataGridView1.SelectedCells[0].RowIndex;
			if (row == -1)
			{
				return;
			}
			if (this.headd == "▶")
			{
				pop_input_bokmu pop_input_bokmu = new pop_input_bokmu(this.headd + this.dataGridView1[0, row].FormattedValue.ToString() + "コ" + this.dataGridView1[1, row].FormattedValue.ToString() + "コ" + this.dataGridView1[2, row].FormattedValue.ToString() + "コ" + this.dataGridView1[3, row].FormattedValue.ToString());
				pop_input_bokmu.Mmdd = this.mmdd;
				if (pop_input_bokmu.ShowDialog() == DialogResult.OK)
				{
					string newnae = pop_input_bokmu.Newnae;
					this.edit_datagridview_bokmu(row, newnae);
					this.data_changed = true;
					pop_input_bokmu.Dispose();
					return;
				}
				pop_input_bokmu.Dispose();
			}
			else if (this.headd == "◆" || this.headd == "☎" || this.headd == "★" || this.headd == "♠")
			{
				// Status is mapped back to "0" or "1" and the fields are put in storage order, as
				// in set_datagridview_nae_in_out.
				string status = "1";
				bool cached = false;
				if (this.dataGridView1[2, row].FormattedValue.ToString() == "진행")
				{
					status = "0";
				}
				string filename = this.dataGridView1[3, row].FormattedValue.ToString();
				string record = string.Concat(new string[]
				{
					this.headd,
					this.dataGridView1[0, row].FormattedValue.ToString(),
					"コ",
					this.dataGridView1[1, row].FormattedValue.ToString(),
					"コ",
					filename,
					"コ",
					status
				});
				string detail = "";
				// The detail text comes from the session cache when the file was added or edited
				// earlier in this form; otherwise it is read from the web, where "ロ" marks failure
				// and stops the edit.
				int cache_idx = this.read_morefile_fromweb_name.IndexOf(filename);
				if (cache_idx == -1)
				{
					detail = this.read_morefile_nae_from_web(this.dataGridView1[3, row].FormattedValue.ToString());
					if (detail == "ロ")
					{
						this.show_popup_message("웹으로 부터 정보를 읽어오는 데 실패했습니다. 인터넷 연결을 확인 후 다시 시도해 보세요.", kjuclass.Form1.image_selection.Error);
						return;
					}
				}
				else
				{
					detail = this.read_morefile_fromweb_nae[cache_idx];
					cached = true;
				}
				pop_input_gongmun pop_input_gongmun = new pop_input_gongmun();
				pop_input_gongmun.Mmdd = this.mmdd;
				pop_input_gongmun.Come_nae = record;
				pop_input_gongmun.Come_naemore = detail;
				pop_input_gongmun.Edit_mode = true;
				pop_input_gongmun.Headd = this.headd;
				if (pop_input_gongmun.ShowDialog() == DialogResult.OK)
				{
					// A cached entry has not been saved yet. Files the dialog deleted are dropped
					// from the pending uploads, and the old detail entry and cache slot are
					// removed. cache_idx is still valid because nothing else has touched the cache
					// since it was found.
					if (cached)
					{
						foreach (string item in pop_input_gongmun.Dell_files_list)
						{
							int upload_idx = this.upload_web_filelist.IndexOf(item);
							if (upload_idx != -1)
							{
								this.upload_web_filelist.RemoveAt(upload_idx);
							}
						}
						this.more_naelist.Remove(this.read_morefile_fromweb_name[cache_idx] + "ム" + this.read_morefile_fromweb_nae[cache_idx]);
						this.read_morefile_fromweb_nae.RemoveAt(cache_idx);
						this.read_morefile_fromweb_name.RemoveAt(cache_idx);
					}
					string newnae = pop_input_gongmun.Done_nae;
					// If the file name changed, edit_datagridview_gongmun queues the old name for
					// deletion.
					this.edit_datagridview_gongmun(row, newnae);
					this.inptu_more_files(pop_input_gongmun.Done_naemore);
					this.input_up_filelist(pop_input_gongmun.Upload_files);
					this.input_dell_files(pop_input_gongmun.Dell_files);
					// Done_naemore must contain 'ム'; without it, array[1] throws. The new name and
					// text are cached again so that later edits skip the web.
					string[] array = pop_input_gongmun.Done_naemore.Split(new char[]
					{
						'ム'
					});
					this.read_morefile_fromweb_name.Add(array[0]);
					this.read_morefile_fromweb_nae.Add(array[1]);
					this.data_changed = true;
				}
				pop_input_gongmun.Dispose();
			}
		}

		/// <summary>
		/// Creates the web helper for a single read and disposes it afterwards.
		/// </summary>
		private string read_morefile_nae_from_web(string morefilename)
		{
			dravalio.web_hamsu.Form1 form = new dravalio.web_hamsu.Form1(1);
			string result = this.read_morefile_nae_from_web(morefilename, form);
			form.Dispose();
			return result;
		}

		/// <summary>
		/// Looks first under g_server + the file name's first two characters, then under the first
		/// '.'-field of mmdd plus its first two characters (all of it when shorter, as "3" of "3.5").
		/// morefilename needs at least two characters. "ロ" is the failure value: it is returned
		/// when neither path exists or when isokreceive rejects the text.
		/// </summary>
		private string read_morefile_nae_from_web(string morefilename, dravalio.web_hamsu.Form1 webham)
		{
			string[] array = this.mmdd.Split(new char[]
			{
				'.'
			});
			string month = array[0];
			// For example, with mmdd "12.25" and the file "ab123.txt" this tries g_server +
			// "ab/ab123.txt" first and then g_server + "12/12/ab123.txt".
			string url = this.g_server + morefilename.Substring(0, 2) + "/" + morefilename;
			if (webham.file_exist(url))
			{
				string nae = webham.get_web_textfile_loadingform(url, System.Text.Encoding.UTF8);
				dravalio.g_siilsu_get.Form1 form = new dravalio.g_siilsu_get.Form1(1);
				if (form.isokreceive(nae))
				{
					return nae;
				}
				return "ロ";
			}
			else
			{
				url = string.Concat(new string[]
				{
					this.g_server,
					month,
					"/",
					month.Substring(0, Math.Min(2, month.Length)),
					"/",
					morefilename
				});
				if (!webham.file_exist(url))
				{
					return "ロ";
				}
				string nae = webham.get_web_textfile_loadingform(url, System.Text.Encoding.UTF8);
				dravalio.g_siilsu_get.Form1 form = new dravalio.g_siilsu_get.Form1(1);
				if (form.isokreceive(nae))
				{
					return nae;
				}
				return "ロ";
			}
		}

		/// <summary>
		/// An empty or malformed result, with fewer than four fields or a marker other than "▶",
		/// leaves the row unchanged.
		/// </summary>
		private void edit_datagridview_bokmu(int idx, string newnae)
		{
			if (newnae == "")
			{
				return;
			}
			string[] array = newnae.Split(new char[]
			{
				'コ'
			});
			if (array.Length >= 4 && newnae[0].ToString() == "▶")
			{
				this.dataGridView1[0, idx].Value = array[0].Substring(1);
				this.dataGridView1[1, idx].Value = array[1];
				this.dataGridView1[2, idx].Value = array[2];
				this.dataGridView1[3, idx].Value = array[3];
			}
		}

		/// <summary>
		/// When the file field changes, the old name is queued for deletion. For example, a row
		/// holding "a.txt" edited to "b.txt" adds "a.txt" to dell_web_filelist. A new status of "1"
		/// shows 완료, and anything else shows 진행.
		/// </summary>
		private void edit_datagridview_gongmun(int idx, string newnae)
		{
			if (newnae == "")
			{
				return;
			}
			string[] array = newnae.Split(new char[]
			{
				'コ'
			});
			string head = newnae[0].ToString();
			if (array.Length >= 4 && (head == "◆" || head == "☎" || head == "★" || head == "♠"))
			{
				string value = this.dataGridView1[3, idx].FormattedValue.ToString();
				if (value != array[2] && !this.dell_web_filelist.Contains(value))
				{
					this.dell_web_filelist.Add(value);
				}
				string status = "진행";
				if (array[3] == "1")
				{
					status = "완료";
				}
				this.dataGridView1[0, idx].Value = array[0].Substring(1);
				this.dataGridView1[1, idx].Value = array[1];
				this.dataGridView1[2, idx].Value = status;
				this.dataGridView1[3, idx].Value = array[2];
			}
		}

		private void 삭제ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.delete_select_item();
		}

		/// <summary>
		/// Builds a label for the confirm prompt, and on Yes removes the row and, in the notice
		/// modes, queues the files that belong to it.
		/// </summary>
		private void delete_select_item()
		{
			int row = this.dataGridView1.SelectedCells[0].RowIndex;
			if (row == -1)
			{
				return;
			}
			string label = "";
			if (this.headd == "◆" || this.headd == "☎" || this.headd == "★")
			{
				label = this.dataGridView1[0, row].FormattedValue.ToString() + "(" + this.dataGridView1[1, row].FormattedValue.ToString() + ")";
			}
			else if (this.headd == "♠")
			{
				label = this.dataGridView1[0, row].FormattedValue.ToString();
			}
			else if (this.headd == "▶")
			{
				// For the leave kinds listed here the label uses only the first two columns; any
				// other kind also shows the third and fourth columns.
				string kind = this.dataGridView1[1, row].FormattedValue.ToString();
				if (kind == "연가" || kind == "병가" || kind == "공가" || kind == "특별휴가" || kind.Contains("41조"))
				{
					label = this.dataGridView1[0, row].FormattedValue.ToString() + "(" + this.dataGridView1[1, row].FormattedValue.ToString() + ")";
				}
				else
				{
					label = string.Concat(new string[]
					{
						this.dataGridView1[0, row].FormattedValue.ToString(),
						"(",
						this.dataGridView1[1, row].FormattedValue.ToString(),
						":",
						this.dataGridView1[2, row].FormattedValue.ToString(),
						",",
						this.dataGridView1[3, row].FormattedValue.ToString(),
						")"
					});
				}
			}
			kjuclass.Form1 form = new kjuclass.Form1(2, true, "《 " + label + " 》" + "을 삭제하시겠습니까?  ", "예", "아니오", "취소", kjuclass.Form1.poptext_aligion.Center)
			{
				kju_margin_x = 20,
				kju_image_view = true,
				kju_image_size = new Size(40, 40),
				kju_image = kjuclass.Form1.image_selection.Question,
				kju_Parent_location = this.Location,
				kju_Parent_size = this.Size,
				kju_X_move = -10
			};
			DialogResult dialogResult = form.ShowDialog();
			if (dialogResult == DialogResult.Yes)
			{
				// Queues the row's detail file first, then reads its text from the cache or the
				// web without showing any error. A failed read returns "ロ", which has no 'ヲ', so
				// no further files are queued.
				if (this.headd == "◆" || this.headd == "☎" || this.headd == "★" || this.headd == "♠")
				{
					string filename = this.dataGridView1[3, row].FormattedValue.ToString();
					if (!this.dell_web_filelist.Contains(filename))
					{
						this.dell_web_filelist.Add(filename);
					}
					string input = "";
					int cache_idx = this.read_morefile_fromweb_name.IndexOf(filename);
					if (cache_idx == -1)
					{
						input = this.read_morefile_nae_from_web(filename);
					}
					else
					{
						input = this.read_morefile_fromweb_nae[cache_idx];
					}
					string[] array = input.Split(new char[]
					{
						'ヲ'
					});
					// The second and third 'ヲ'-sections hold 'レ'-separated "pathコname" pairs. Only
					// pairs whose first part is a bare file name, with no directory, queue their
					// second part for deletion.
					if (array.Length >= 2)
					{
						string[] entries = array[1].Split(new char[]
						{
							'レ'
						});
						foreach (string entry in entries)
						{
							string[] pair = entry.Split(new char[]
							{
								'コ'
							});
							if (pair.Length >= 2)
							{
								string path = pair[0];
								if (System.IO.Path.GetFileName(path) == path)
								{
									string item = pair[1];
									if (!this.dell_web_filelist.Contains(item))
									{
										this.dell_web_filelist.Add(item);
									}
								}
							}
						}
					}
					if (array.Length >= 3)
					{
						string[] entries = array[2].Split(new char[]
						{
							'レ'
						});
						foreach (string entry in entries)
						{
							string[] pair = entry.Split(new char[]
							{
								'コ'
							});
							if (pair.Length >= 2)
							{
								string path = pair[0];
								if (System.IO.Path.GetFileName(path) == path)
								{
									string item = pair[1];
									if (!this.dell_web_filelist.Contains(item))
									{
										this.dell_web_filelist.Add(item);
									}
								}
							}
						}
					}
				}
				// previousSelect is reset because removing the row shifts the indices it holds.
				this.dataGridView1.Rows.RemoveAt(row);
				this.data_changed = true;
				this.previousSelect = new Point(-1, -1);
			}
			form.Dispose();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			this.add_do_item();
		}

		/// <summary>
		/// Opens an empty input dialog for the current mode and appends its result as a new row. In
		/// the notice modes it also records the detail entry and uploads and caches the detail
		/// text.
		/// </summary>
		private void add_do_item()
		{
			if (this.headd == "▶")
			{
				pop_input_bokmu pop_input_bokmu = new pop_input_bokmu();
				pop_input_bokmu.Mmdd = this.mmdd;
				pop_input_bokmu.Mymode = this.mymode;
				if (pop_input_bokmu.ShowDialog() == DialogResult.OK)
				{
					string inn = pop_input_bokmu.Newnae;
					this.input_datagridview_list(inn);
					this.gigan = pop_input_bokmu.Gigan;
					this.data_changed = true;
					pop_input_bokmu.Dispose();
					return;
				}
				pop_input_bokmu.Dispose();
			}
			else if (this.headd == "◆" || this.headd == "☎" || this.headd == "★" || this.headd == "♠")
			{
				pop_input_gongmun pop_input_gongmun = new pop_input_gongmun();
				pop_input_gongmun.Mmdd = this.mmdd;
				pop_input_gongmun.Headd = this.headd;
				if (pop_input_gongmun.ShowDialog() == DialogResult.OK)
				{
					string inn = pop_input_gongmun.Done_nae;
					this.input_datagridview_list(inn);
					this.inptu_more_files(pop_input_gongmun.Done_naemore);
					this.input_up_filelist(pop_input_gongmun.Upload_files);
					// As in the edit path, Done_naemore must contain 'ム', or array[1] throws.
					string[] array = pop_input_gongmun.Done_naemore.Split(new char[]
					{
						'ム'
					});
					this.read_morefile_fromweb_name.Add(array[0]);
					this.read_morefile_fromweb_nae.Add(array[1]);
					this.data_changed = true;
				}
				pop_input_gongmun.Dispose();
			}
		}

		/// <summary>
		/// Appends one record string as a row. It is ignored when empty, when it has fewer than
		/// four fields, or when headd is not a known marker. In the notice modes it then re-shades
		/// every completed row.
		/// </summary>
		private void input_datagridview_list(string inn)
		{
			if (inn != "")
			{
				string[] array = inn.Split(new char[]
				{
					'コ'
				});
				if (this.headd == "▶" && array.Length >= 4)
				{
					this.dataGridView1.Rows.Add(new object[]
					{
						array[0].Substring(1),
						array[1],
						array[2],
						array[3]
					});
					return;
				}
				if (array.Length >= 4 && (this.headd == "◆" || this.headd == "☎" || this.headd == "★" || this.headd == "♠"))
				{
					string value = "진행";
					if (array[3] == "1")
					{
						value = "완료";
					}
					this.dataGridView1.Rows.Add(new object[]
					{
						array[0].Substring(1),
						array[1],
						value,
						array[2]
					});
					for (int i = 0; i < this.dataGridView1.RowCount; i++)
					{
						if (this.dataGridView1[2, i].FormattedValue.ToString() == "완료")
						{
							this.dataGridView1[0, i].Style.BackColor = this.dataGridView1[1, i].Style.BackColor = this.dataGridView1[2, i].Style.BackColor = Color.PaleGoldenrod;
						}
					}
				}
			}
		}

		/// <summary>
		/// Merges names into the pending uploads without duplicates. A null or empty list is
		/// ignored.
		/// </summary>
		private void input_up_filelist(List<string> upfiles)
		{
			if (upfiles != null && upfiles.Count != 0)
			{
				foreach (string current in upfiles)
				{
					if (!this.upload_web_filelist.Contains(current))
					{
						this.upload_web_filelist.Add(current);
					}
				}
			}
		}

		/// <summary>
		/// Adds one detail entry unless it is empty or already present as an exact duplicate.
		/// </summary>
		private void inptu_more_files(string a)
		{
			if (a != "")
			{
				if (!this.more_naelist.Contains(a))
				{
					this.more_naelist.Add(a);
				}
			}
		}

		/// <summary>
		/// Merges names into the deletion queue without duplicates. A null or empty list is
		/// ignored.
		/// </summary>
		private void input_dell_files(List<string> dellfiles)
		{
			if (dellfiles != null && dellfiles.Count != 0)
			{
				foreach (string current in dellfiles)
				{
					if (!this.dell_web_filelist.Contains(current))
					{
						this.dell_web_filelist.Add(current);
					}
				}
			}
		}

		private void 상세보기ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.view_select_item();
		}

		/// <summary>
		/// Only the notice modes have a view. A web read that fails is not checked here, so "ロ" is
		/// passed to the view dialog as the detail text.
		/// </summary>
		private void view_select_item()
		{
			int row = this.dataGridView1.SelectedCells[0].RowIndex;
			if (row == -1)
			{
				return;
			}
			if (this.headd != "◆" && this.headd != "☎" && this.headd != "★" && this.headd != "♠")
			{
				return;
			}
			string status = "1";
			bool cached = false;
			if (this.dataGridView1[2, row].FormattedValue.ToString() == "진행")
			{
				status = "0";
			}
			string filename = this.dataGridView1[3, row].FormattedValue.ToString();
			string record = string.Concat(new string[]
			{
				this.headd,
				this.dataGridView1[0, row].FormattedValue.ToString(),
				"コ",
				this.dataGridView1[1, row].FormattedValue.ToString(),
				"コ",
				filename,
				"コ",
				status
			});
			string detail = "";
			int cache_idx = this.read_morefile_fromweb_name.IndexOf(filename);
			if (cache_idx == -1)
			{
				detail = this.read_morefile_nae_from_web(this.dataGridView1[3, row].FormattedValue.ToString());
			}
			else
			{
				detail = this.read_morefile_fromweb_nae[cache_idx];
				cached = true;
			}
			pop_input_gongmun_view pop_input_gongmun_view = new pop_input_gongmun_view();
			pop_input_gongmun_view.Mmdd = this.mmdd;
			pop_input_gongmun_view.Come_nae = record;
			pop_input_gongmun_view.Come_naemore = detail;
			pop_input_gongmun_view.G_server = this.g_server;
			pop_input_gongmun_view.Headd = this.headd;
			if (pop_input_gongmun_view.ShowDialog() == DialogResult.OK)
			{
				// Same cache clean-up as in show_edit_form, run before the dialog's results are
				// merged in.
				if (cached)
				{
					foreach (string item in pop_input_gongmun_view.Dell_files_list)
					{
						int upload_idx = this.upload_web_filelist.IndexOf(item);
						if (upload_idx != -1)
						{
							this.upload_web_filelist.RemoveAt(upload_idx);
						}
					}
					this.more_naelist.Remove(this.read_morefile_fromweb_name[cache_idx] + "ム" + this.read_morefile_fromweb_nae[cache_idx]);
					this.read_morefile_fromweb_nae.RemoveAt(cache_idx);
					this.read_morefile_fromweb_name.RemoveAt(cache_idx);
				}
				string newnae = pop_input_gongmun_view.Done_nae;
				this.edit_datagridview_gongmun(row, newnae);
				this.input_up_filelist(pop_input_gongmun_view.Upload_files);
				this.input_dell_files(pop_input_gongmun_view.Dell_files);
				this.inptu_more_files(pop_input_gongmun_view.Done_naemore);
				string[] array = pop_input_gongmun_view.Done_naemore.Split(new char[]
				{
					'ム'
				});
				this.read_morefile_fromweb_name.Add(array[0]);
				this.read_morefile_fromweb_nae.Add(array[1]);
				string done_gongmun_morefile = pop_input_gongmun_view.Done_gongmun_morefile;
				// Entries are compared without their first character, so an existing entry for the
				// same name is replaced. For example, "1f.txt" replaces "0f.txt", and the list
				// keeps one entry per name.
				if (done_gongmun_morefile != "")
				{
					string bare_name = done_gongmun_morefile.Substring(1);
					for (int i = 0; i < this.done_gongmun_morefilename.Count; i++)
					{
						if (this.done_gongmun_morefilename[i].Substring(1) == bare_name)
						{
							this.done_gongmun_morefilename.RemoveAt(i);
							break;
						}
					}
					this.done_gongmun_morefilename.Add(done_gongmun_morefile);
				}
				// The cache and file lists are updated above in any case, but data_changed is set
				// only when the view dialog reports Db_changed.
				if (pop_input_gongmun_view.Db_changed)
				{
					this.data_changed = true;
				}
			}
			pop_input_gongmun_view.Dispose();
		}

		/// <summary>
		/// Shows a single-button message box centred on this form.
		/// </summary>
		private void show_popup_message(string message, kjuclass.Form1.image_selection icon)
		{
			kjuclass.Form1 form = new kjuclass.Form1(1, true, message, "확 인", "아니오", "취소", kjuclass.Form1.poptext_aligion.Center)
			{
				kju_margin_x = 20,
				kju_image_view = true,
				kju_image_size = new Size(40, 40),
				kju_image = icon,
				kju_Parent_location = this.Location,
				kju_Parent_size = this.Size,
				kju_X_move = -10
			};
			form.ShowDialog();
			form.Dispose();
		}

		/// <summary>
		/// Hovering selects the cell under the mouse and clears the previous hover selection using
		/// the stored row and column.
		/// </summary>
		private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dataGridView = (DataGridView)sender;
			int columnIndex = e.ColumnIndex;
			int rowIndex = e.RowIndex;
			if (columnIndex >= 0 && rowIndex >= 0 && rowIndex < dataGridView.Rows.Count)
			{
				try
				{
					if (this.previousSelect.X != -1 && this.previousSelect.Y != -1)
					{
						dataGridView.Rows[this.previousSelect.X].Cells[this.previousSelect.Y].Selected = false;
					}
				}
				catch
				{
					// A stored position that is no longer valid, for example after rows were
					// removed, throws. In that case every selected row is cleared instead.
					try
					{
						for (int i = 0; i < this.dataGridView1.RowCount; i++)
						{
							if (this.dataGridView1.Rows[i].Selected)
							{
								this.dataGridView1.Rows[i].Selected = false;
							}
						}
					}
					catch
					{
					}
				}
				dataGridView.Rows[rowIndex].Cells[columnIndex].Selected = true;
				this.previousSelect = new Point(rowIndex, columnIndex);
			}
		}

		private System.ComponentModel.IContainer components;
		private Button button1;
		private Button button2;
		private Button button3;
		private Label label9;
		private DataGridView dataGridView1;
		private SplitContainer splitContainer1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem 수정ToolStripMenuItem;
		private ToolStripMenuItem 삭제ToolStripMenuItem;
		private ToolStripMenuItem 상세보기ToolStripMenuItem;
		private DataGridViewTextBoxColumn Column1;
		private DataGridViewTextBoxColumn Column2;
		private DataGridViewTextBoxColumn Column3;
		private DataGridViewTextBoxColumn Column4;
		/// <summary>
		/// Disposes the designer container, which owns the context menu.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The default columns are the four "▶" mode columns; the grid is
		/// read-only with single full-row selection, and the cancel button starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			this.button1 = new Button();
			this.button2 = new Button();
			this.button3 = new Button();
			this.label9 = new Label();
			this.dataGridView1 = new DataGridView();
			this.splitContainer1 = new SplitContainer();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.상세보기ToolStripMenuItem = new ToolStripMenuItem();
			this.수정ToolStripMenuItem = new ToolStripMenuItem();
			this.삭제ToolStripMenuItem = new ToolStripMenuItem();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.Column2 = new DataGridViewTextBoxColumn();
			this.Column3 = new DataGridViewTextBoxColumn();
			this.Column4 = new DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			base.SuspendLayout();
			this.button1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button1.Location = new Point(12, 17);
			this.button1.Name = "button1";
			this.button1.Size = new Size(111, 24);
			this.button1.TabIndex = 1;
			this.button1.Text = "추가 하기";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			this.button2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.button2.Location = new Point(394, 17);
			this.button2.Name = "button2";
			this.button2.Size = new Size(105, 24);
			this.button2.TabIndex = 2;
			this.button2.Text = "확 인";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(this.button2_Click);
			this.button3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.button3.Location = new Point(325, 17);
			this.button3.Name = "button3";
			this.button3.Size = new Size(59, 24);
			this.button3.TabIndex = 3;
			this.button3.Text = "취 소";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Visible = false;
			this.button3.Click += new EventHandler(this.button3_Click);
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("굴림", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
			this.label9.ForeColor = Color.DimGray;
			this.label9.Location = new Point(3, 0);
			this.label9.Name = "label9";
			this.label9.Size = new Size(296, 11);
			this.label9.TabIndex = 16;
			this.label9.Text = "▶수정이나 삭제를 하시려면 해당 항목을 클릭하면 됩니다.";
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = Color.Gainsboro;
			dataGridViewCellStyle.Font = new System.Drawing.Font("굴림", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new DataGridViewColumn[]
			{
				this.Column1,
				this.Column2,
				this.Column3,
				this.Column4
			});
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.EnableHeadersVisualStyles = false;
			this.dataGridView1.Location = new Point(0, 0);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowTemplate.Height = 23;
			this.dataGridView1.RowTemplate.Resizable = DataGridViewTriState.False;
			this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new Size(510, 280);
			this.dataGridView1.TabIndex = 17;
			this.dataGridView1.CellMouseUp += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseUp);
			this.dataGridView1.CellMouseEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.FixedPanel = FixedPanel.Panel2;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.dataGridView1);
			this.splitContainer1.Panel2.Controls.Add(this.label9);
			this.splitContainer1.Panel2.Controls.Add(this.button3);
			this.splitContainer1.Panel2.Controls.Add(this.button2);
			this.splitContainer1.Panel2.Controls.Add(this.button1);
			this.splitContainer1.Size = new Size(510, 331);
			this.splitContainer1.SplitterDistance = 280;
			this.splitContainer1.TabIndex = 18;
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.상세보기ToolStripMenuItem,
				this.수정ToolStripMenuItem,
				this.삭제ToolStripMenuItem
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new Size(101, 70);
			this.상세보기ToolStripMenuItem.Name = "상세보기ToolStripMenuItem";
			this.상세보기ToolStripMenuItem.Size = new Size(100, 22);
			this.상세보기ToolStripMenuItem.Text = "보기";
			this.상세보기ToolStripMenuItem.Click += new EventHandler(this.상세보기ToolStripMenuItem_Click);
			this.수정ToolStripMenuItem.Name = "수정ToolStripMenuItem";
			this.수정ToolStripMenuItem.Size = new Size(100, 22);
			this.수정ToolStripMenuItem.Text = "수정";
			this.수정ToolStripMenuItem.Click += new EventHandler(this.수정ToolStripMenuItem_Click);
			this.삭제ToolStripMenuItem.Name = "삭제ToolStripMenuItem";
			this.삭제ToolStripMenuItem.Size = new Size(100, 22);
			this.삭제ToolStripMenuItem.Text = "삭제";
			this.삭제ToolStripMenuItem.Click += new EventHandler(this.삭제ToolStripMenuItem_Click);
			this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Column1.FillWeight = 50f;
			this.Column1.HeaderText = "이름";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column2.HeaderText = "종류";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Column3.FillWeight = 60f;
			this.Column3.HeaderText = "행선지";
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column4.HeaderText = "시각";
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			this.Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column4.Width = 120;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(510, 331);
			base.Controls.Add(this.splitContainer1);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			base.Name = "pop_bokmu_list";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "복무 현황";
			base.Load += new EventHandler(this.pop_bokmu_list_Load);
			base.FormClosing += new FormClosingEventHandler(this.pop_bokmu_list_FormClosing);
			((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
