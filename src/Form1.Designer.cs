using System.Drawing;
using System.Windows.Forms;

namespace dravalio.schoolmaster.month_gongmun
{
    partial class Form1
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.dataGridView_gongji = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_today = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_gongji = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label_year = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox_refresh = new System.Windows.Forms.PictureBox();
            this.button_refresh = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button43 = new System.Windows.Forms.Button();
            this.button_help = new System.Windows.Forms.Button();
            this.label_new = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_s1 = new System.Windows.Forms.ComboBox();
            this.comboBox_s2 = new System.Windows.Forms.ComboBox();
            this.comboBox_s3 = new System.Windows.Forms.ComboBox();
            this.checkBox_done = new System.Windows.Forms.CheckBox();
            this.checkBox_donegomunng = new System.Windows.Forms.CheckBox();
            this.checkBox_hideview = new System.Windows.Forms.CheckBox();
            this.checkBox_gongji = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.달력형태ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.세로형태ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.추가ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.공문추가ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.복무사항추가및수정ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.보기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.수정ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.삭제ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.다른달로보내기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.숨기기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.보이기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.내일정추가ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.내일정수정ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.내일정삭제ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.내일정숨기기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.내일정보이기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip7 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_gongji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_today)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_refresh)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1 : 0행 요일, 1~12행 6주 x (날짜, 그날 목록), 13행 메모/공지/오늘 글
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label6, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label7, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label8, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 13);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 92);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 14;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1000, 628);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            this.label2.Text = "일";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            this.label3.Text = "월";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.TabIndex = 3;
            this.label4.Text = "화";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.TabIndex = 4;
            this.label5.Text = "수";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.TabIndex = 5;
            this.label6.Text = "목";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.TabIndex = 6;
            this.label7.Text = "금";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.TabIndex = 7;
            this.label8.Text = "토";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel2 : 메모 | 그날 글 | 오늘 등록된 글
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 7);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.85714F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.57143F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.57143F));
            this.tableLayoutPanel2.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label9, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label10, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.richTextBox1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.dataGridView_gongji, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.dataGridView_today, 2, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.TabIndex = 8;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.SteelBlue;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(428, 22);
            this.label11.TabIndex = 0;
            this.label11.Text = "[ 메모 ]";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.SteelBlue;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(286, 22);
            this.label9.TabIndex = 1;
            this.label9.Text = "[ 공지사항 ]";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.SteelBlue;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(286, 22);
            this.label10.TabIndex = 2;
            this.label10.Text = "[ 등록된 글 ]";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(428, 66);
            this.richTextBox1.TabIndex = 3;
            this.richTextBox1.Text = "";
            this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            // 
            // dataGridView_gongji : 0열 보이는 글, 1열 원래 항목(숨김)
            // 
            this.dataGridView_gongji.AllowUserToAddRows = false;
            this.dataGridView_gongji.AllowUserToDeleteRows = false;
            this.dataGridView_gongji.AllowUserToResizeRows = false;
            this.dataGridView_gongji.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView_gongji.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_gongji.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_gongji.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView_gongji.ColumnHeadersVisible = false;
            this.dataGridView_gongji.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dataGridView_gongji.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_gongji.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_gongji.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView_gongji.MultiSelect = false;
            this.dataGridView_gongji.Name = "dataGridView_gongji";
            this.dataGridView_gongji.ReadOnly = true;
            this.dataGridView_gongji.RowHeadersVisible = false;
            this.dataGridView_gongji.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_gongji.Size = new System.Drawing.Size(286, 30);
            this.dataGridView_gongji.TabIndex = 4;
            this.dataGridView_gongji.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_today_CellDoubleClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridView_today : 0열 보이는 글, 1열 원래 항목(숨김)
            // 
            this.dataGridView_today.AllowUserToAddRows = false;
            this.dataGridView_today.AllowUserToDeleteRows = false;
            this.dataGridView_today.AllowUserToResizeRows = false;
            this.dataGridView_today.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView_today.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_today.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_today.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView_today.ColumnHeadersVisible = false;
            this.dataGridView_today.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dataGridView_today.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_today.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_today.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView_today.MultiSelect = false;
            this.dataGridView_today.Name = "dataGridView_today";
            this.dataGridView_today.ReadOnly = true;
            this.dataGridView_today.RowHeadersVisible = false;
            this.dataGridView_today.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_today.Size = new System.Drawing.Size(286, 30);
            this.dataGridView_today.TabIndex = 5;
            this.dataGridView_today.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_today_CellDoubleClick);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // label_gongji : 위쪽 공지 사항 (Tag "공지사항", 두 번 누르면 고친다)
            // 
            this.label_gongji.AutoSize = true;
            this.label_gongji.BackColor = System.Drawing.Color.LightYellow;
            this.label_gongji.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_gongji.Location = new System.Drawing.Point(0, 64);
            this.label_gongji.Name = "label_gongji";
            this.label_gongji.Padding = new System.Windows.Forms.Padding(4);
            this.label_gongji.Size = new System.Drawing.Size(1000, 28);
            this.label_gongji.TabIndex = 1;
            this.label_gongji.Tag = "공지사항";
            this.label_gongji.Text = "[ 공지 사항 ]";
            this.label_gongji.UseCompatibleTextRendering = true;
            this.label_gongji.DoubleClick += new System.EventHandler(this.label_gongji_DoubleClick);
            // 
            // pictureBox2 : 이전 달
            // 
            this.pictureBox2.Location = new System.Drawing.Point(8, 6);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseDown);
            this.pictureBox2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseUp);
            // 
            // label_year
            // 
            this.label_year.Location = new System.Drawing.Point(36, 6);
            this.label_year.Name = "label_year";
            this.label_year.Size = new System.Drawing.Size(60, 24);
            this.label_year.TabIndex = 3;
            this.label_year.Text = "";
            this.label_year.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox1 : 학년도의 달 (3월~2월)
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {
            "3월",
            "4월",
            "5월",
            "6월",
            "7월",
            "8월",
            "9월",
            "10월",
            "11월",
            "12월",
            "1월",
            "2월"});
            this.comboBox1.Location = new System.Drawing.Point(100, 6);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(70, 24);
            this.comboBox1.TabIndex = 4;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // pictureBox1 : 다음 달
            // 
            this.pictureBox1.Location = new System.Drawing.Point(174, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // pictureBox_refresh
            // 
            this.pictureBox_refresh.Location = new System.Drawing.Point(210, 6);
            this.pictureBox_refresh.Name = "pictureBox_refresh";
            this.pictureBox_refresh.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_refresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_refresh.TabIndex = 6;
            this.pictureBox_refresh.TabStop = false;
            this.pictureBox_refresh.Click += new System.EventHandler(this.button_refresh_Click);
            // 
            // button_refresh
            // 
            this.button_refresh.Location = new System.Drawing.Point(240, 5);
            this.button_refresh.Name = "button_refresh";
            this.button_refresh.Size = new System.Drawing.Size(80, 26);
            this.button_refresh.TabIndex = 7;
            this.button_refresh.Text = "새로고침";
            this.button_refresh.UseVisualStyleBackColor = true;
            this.button_refresh.Click += new System.EventHandler(this.button_refresh_Click);
            // 
            // button3 : 인쇄 (달력 형태 / 세로 형태)
            // 
            this.button3.Location = new System.Drawing.Point(326, 5);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(70, 26);
            this.button3.TabIndex = 8;
            this.button3.Text = "인쇄";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button43 : 인쇄 설정
            // 
            this.button43.Location = new System.Drawing.Point(402, 5);
            this.button43.Name = "button43";
            this.button43.Size = new System.Drawing.Size(80, 26);
            this.button43.TabIndex = 9;
            this.button43.Text = "인쇄 설정";
            this.button43.UseVisualStyleBackColor = true;
            this.button43.Click += new System.EventHandler(this.button43_Click);
            // 
            // button_help
            // 
            this.button_help.Location = new System.Drawing.Point(488, 5);
            this.button_help.Name = "button_help";
            this.button_help.Size = new System.Drawing.Size(30, 26);
            this.button_help.TabIndex = 10;
            this.button_help.Text = "?";
            this.button_help.UseVisualStyleBackColor = true;
            this.button_help.Click += new System.EventHandler(this.button_help_Click);
            // 
            // label_new : 다른 사람이 새 글을 올렸을 때
            // 
            this.label_new.AutoSize = true;
            this.label_new.ForeColor = System.Drawing.Color.Red;
            this.label_new.Location = new System.Drawing.Point(526, 10);
            this.label_new.Name = "label_new";
            this.label_new.TabIndex = 11;
            this.label_new.Text = "새 글";
            this.label_new.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 40);
            this.label1.Name = "label1";
            this.label1.TabIndex = 12;
            this.label1.Text = "보기";
            // 
            // comboBox_s1
            // 
            this.comboBox_s1.Items.AddRange(new object[] {
            "전체"});
            this.comboBox_s1.Location = new System.Drawing.Point(50, 36);
            this.comboBox_s1.Name = "comboBox_s1";
            this.comboBox_s1.Size = new System.Drawing.Size(110, 24);
            this.comboBox_s1.TabIndex = 13;
            this.comboBox_s1.Tag = "s1";
            this.comboBox_s1.SelectedIndexChanged += new System.EventHandler(this.comboBox_s1_SelectedIndexChanged);
            this.comboBox_s1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_s1_KeyDown);
            // 
            // comboBox_s2
            // 
            this.comboBox_s2.Items.AddRange(new object[] {
            "전체"});
            this.comboBox_s2.Location = new System.Drawing.Point(166, 36);
            this.comboBox_s2.Name = "comboBox_s2";
            this.comboBox_s2.Size = new System.Drawing.Size(110, 24);
            this.comboBox_s2.TabIndex = 14;
            this.comboBox_s2.Tag = "s2";
            this.comboBox_s2.SelectedIndexChanged += new System.EventHandler(this.comboBox_s1_SelectedIndexChanged);
            this.comboBox_s2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_s1_KeyDown);
            // 
            // comboBox_s3
            // 
            this.comboBox_s3.Items.AddRange(new object[] {
            "전체"});
            this.comboBox_s3.Location = new System.Drawing.Point(282, 36);
            this.comboBox_s3.Name = "comboBox_s3";
            this.comboBox_s3.Size = new System.Drawing.Size(150, 24);
            this.comboBox_s3.TabIndex = 15;
            this.comboBox_s3.Tag = "s3";
            this.comboBox_s3.SelectedIndexChanged += new System.EventHandler(this.comboBox_s1_SelectedIndexChanged);
            this.comboBox_s3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_s1_KeyDown);
            // 
            // checkBox_done
            // 
            this.checkBox_done.AutoSize = true;
            this.checkBox_done.Location = new System.Drawing.Point(442, 38);
            this.checkBox_done.Name = "checkBox_done";
            this.checkBox_done.TabIndex = 16;
            this.checkBox_done.Text = "완료 보기";
            this.checkBox_done.UseVisualStyleBackColor = true;
            this.checkBox_done.CheckedChanged += new System.EventHandler(this.checkBox_done_CheckedChanged);
            // 
            // checkBox_donegomunng
            // 
            this.checkBox_donegomunng.AutoSize = true;
            this.checkBox_donegomunng.Location = new System.Drawing.Point(532, 38);
            this.checkBox_donegomunng.Name = "checkBox_donegomunng";
            this.checkBox_donegomunng.TabIndex = 17;
            this.checkBox_donegomunng.Text = "완료 공문";
            this.checkBox_donegomunng.UseVisualStyleBackColor = true;
            this.checkBox_donegomunng.CheckedChanged += new System.EventHandler(this.checkBox_donegomunng_CheckedChanged);
            // 
            // checkBox_hideview
            // 
            this.checkBox_hideview.AutoSize = true;
            this.checkBox_hideview.Location = new System.Drawing.Point(622, 38);
            this.checkBox_hideview.Name = "checkBox_hideview";
            this.checkBox_hideview.TabIndex = 18;
            this.checkBox_hideview.Text = "숨김 보기";
            this.checkBox_hideview.UseVisualStyleBackColor = true;
            this.checkBox_hideview.CheckedChanged += new System.EventHandler(this.checkBox_hideview_CheckedChanged);
            // 
            // checkBox_gongji : 일정 관리에서는 알림음, 행사/조회에서는 학교 행사 보기
            // 
            this.checkBox_gongji.AutoSize = true;
            this.checkBox_gongji.Checked = true;
            this.checkBox_gongji.Location = new System.Drawing.Point(712, 38);
            this.checkBox_gongji.Name = "checkBox_gongji";
            this.checkBox_gongji.TabIndex = 19;
            this.checkBox_gongji.Text = "알림";
            this.checkBox_gongji.UseVisualStyleBackColor = true;
            this.checkBox_gongji.CheckedChanged += new System.EventHandler(this.checkBox_gongji_CheckedChanged);
            // 
            // contextMenuStrip2 : 인쇄 형태
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.달력형태ToolStripMenuItem,
            this.세로형태ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            // 
            // 달력형태ToolStripMenuItem
            // 
            this.달력형태ToolStripMenuItem.Name = "달력형태ToolStripMenuItem";
            this.달력형태ToolStripMenuItem.Text = "달력 형태";
            this.달력형태ToolStripMenuItem.Click += new System.EventHandler(this.달력형태ToolStripMenuItem_Click);
            // 
            // 세로형태ToolStripMenuItem
            // 
            this.세로형태ToolStripMenuItem.Name = "세로형태ToolStripMenuItem";
            this.세로형태ToolStripMenuItem.Text = "세로 형태";
            this.세로형태ToolStripMenuItem.Click += new System.EventHandler(this.세로형태ToolStripMenuItem_Click);
            // 
            // contextMenuStrip3 : 날짜 칸과 그날 목록의 메뉴
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.추가ToolStripMenuItem,
            this.공문추가ToolStripMenuItem,
            this.복무사항추가및수정ToolStripMenuItem,
            this.보기ToolStripMenuItem,
            this.수정ToolStripMenuItem1,
            this.삭제ToolStripMenuItem,
            this.toolStripSeparator1,
            this.다른달로보내기ToolStripMenuItem,
            this.숨기기ToolStripMenuItem,
            this.보이기ToolStripMenuItem,
            this.내일정추가ToolStripMenuItem,
            this.내일정수정ToolStripMenuItem,
            this.내일정삭제ToolStripMenuItem,
            this.내일정숨기기ToolStripMenuItem,
            this.내일정보이기ToolStripMenuItem});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip3_Opening);
            // 
            // 추가ToolStripMenuItem
            // 
            this.추가ToolStripMenuItem.Name = "추가ToolStripMenuItem";
            this.추가ToolStripMenuItem.Text = "추가";
            this.추가ToolStripMenuItem.Click += new System.EventHandler(this.추가ToolStripMenuItem_Click);
            // 
            // 공문추가ToolStripMenuItem
            // 
            this.공문추가ToolStripMenuItem.Name = "공문추가ToolStripMenuItem";
            this.공문추가ToolStripMenuItem.Text = "공문 추가";
            this.공문추가ToolStripMenuItem.Click += new System.EventHandler(this.공문추가ToolStripMenuItem_Click);
            // 
            // 복무사항추가및수정ToolStripMenuItem
            // 
            this.복무사항추가및수정ToolStripMenuItem.Name = "복무사항추가및수정ToolStripMenuItem";
            this.복무사항추가및수정ToolStripMenuItem.Text = "복무 사항 추가 및 수정";
            this.복무사항추가및수정ToolStripMenuItem.Click += new System.EventHandler(this.복무사항추가및수정ToolStripMenuItem_Click);
            // 
            // 보기ToolStripMenuItem
            // 
            this.보기ToolStripMenuItem.Name = "보기ToolStripMenuItem";
            this.보기ToolStripMenuItem.Text = "보기";
            this.보기ToolStripMenuItem.Click += new System.EventHandler(this.보기ToolStripMenuItem_Click);
            // 
            // 수정ToolStripMenuItem1
            // 
            this.수정ToolStripMenuItem1.Name = "수정ToolStripMenuItem1";
            this.수정ToolStripMenuItem1.Text = "수정";
            this.수정ToolStripMenuItem1.Click += new System.EventHandler(this.수정ToolStripMenuItem1_Click);
            // 
            // 삭제ToolStripMenuItem
            // 
            this.삭제ToolStripMenuItem.Name = "삭제ToolStripMenuItem";
            this.삭제ToolStripMenuItem.Text = "삭제";
            this.삭제ToolStripMenuItem.Click += new System.EventHandler(this.삭제ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // 다른달로보내기ToolStripMenuItem
            // 
            this.다른달로보내기ToolStripMenuItem.Name = "다른달로보내기ToolStripMenuItem";
            this.다른달로보내기ToolStripMenuItem.Text = "다른 달로 보내기";
            this.다른달로보내기ToolStripMenuItem.Click += new System.EventHandler(this.다른달로보내기ToolStripMenuItem_Click);
            // 
            // 숨기기ToolStripMenuItem
            // 
            this.숨기기ToolStripMenuItem.Name = "숨기기ToolStripMenuItem";
            this.숨기기ToolStripMenuItem.Text = "숨기기";
            this.숨기기ToolStripMenuItem.Click += new System.EventHandler(this.숨기기ToolStripMenuItem_Click);
            // 
            // 보이기ToolStripMenuItem
            // 
            this.보이기ToolStripMenuItem.Name = "보이기ToolStripMenuItem";
            this.보이기ToolStripMenuItem.Text = "보이기";
            this.보이기ToolStripMenuItem.Click += new System.EventHandler(this.보이기ToolStripMenuItem_Click);
            // 
            // 내일정추가ToolStripMenuItem
            // 
            this.내일정추가ToolStripMenuItem.Name = "내일정추가ToolStripMenuItem";
            this.내일정추가ToolStripMenuItem.Text = "내 일정 추가";
            this.내일정추가ToolStripMenuItem.Click += new System.EventHandler(this.내일정추가ToolStripMenuItem_Click);
            // 
            // 내일정수정ToolStripMenuItem
            // 
            this.내일정수정ToolStripMenuItem.Name = "내일정수정ToolStripMenuItem";
            this.내일정수정ToolStripMenuItem.Text = "내 일정 수정";
            this.내일정수정ToolStripMenuItem.Click += new System.EventHandler(this.내일정수정ToolStripMenuItem_Click);
            // 
            // 내일정삭제ToolStripMenuItem
            // 
            this.내일정삭제ToolStripMenuItem.Name = "내일정삭제ToolStripMenuItem";
            this.내일정삭제ToolStripMenuItem.Text = "내 일정 삭제";
            this.내일정삭제ToolStripMenuItem.Click += new System.EventHandler(this.내일정삭제ToolStripMenuItem_Click);
            // 
            // 내일정숨기기ToolStripMenuItem
            // 
            this.내일정숨기기ToolStripMenuItem.Name = "내일정숨기기ToolStripMenuItem";
            this.내일정숨기기ToolStripMenuItem.Text = "내 일정 숨기기";
            this.내일정숨기기ToolStripMenuItem.Click += new System.EventHandler(this.내일정숨기기ToolStripMenuItem_Click);
            // 
            // 내일정보이기ToolStripMenuItem
            // 
            this.내일정보이기ToolStripMenuItem.Name = "내일정보이기ToolStripMenuItem";
            this.내일정보이기ToolStripMenuItem.Text = "내 일정 보이기";
            this.내일정보이기ToolStripMenuItem.Click += new System.EventHandler(this.내일정보이기ToolStripMenuItem_Click);
            // 
            // contextMenuStrip7 : ◑ 요청 행의 메뉴 (항목은 set_contextmenu7_item 이 만든다)
            // 
            this.contextMenuStrip7.Name = "contextMenuStrip7";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.label_gongji);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label_year);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox_refresh);
            this.Controls.Add(this.button_refresh);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button43);
            this.Controls.Add(this.button_help);
            this.Controls.Add(this.label_new);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_s1);
            this.Controls.Add(this.comboBox_s2);
            this.Controls.Add(this.comboBox_s3);
            this.Controls.Add(this.checkBox_done);
            this.Controls.Add(this.checkBox_donegomunng);
            this.Controls.Add(this.checkBox_hideview);
            this.Controls.Add(this.checkBox_gongji);
            this.Font = new System.Drawing.Font("NanumGothic", 9F);
            this.Name = "Form1";
            this.Padding = new System.Windows.Forms.Padding(0, 64, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "월간 일정";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_gongji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_today)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_refresh)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 6주 x 7일의 날짜 칸(labelarr_mmdd)과 그날 목록(labelarr_nae)을 만들어 tableLayoutPanel1 에 놓는다.
        /// i 번째 날은 i % 7 열, 날짜는 1 + 2 * (i / 7) 행, 목록은 2 + 2 * (i / 7) 행이다.
        /// 목록의 0열은 보이는 글, 1열(숨김)은 원래 항목이다.
        /// </summary>
        private void set_toolstriplabels_arr()
        {
            labelarr_mmdd = new Label[42];
            labelarr_nae = new DataGridView[42];
            this.tableLayoutPanel1.SuspendLayout();
            for (int i = 0; i < 42; i++)
            {
                Label lb = new Label();
                lb.Dock = DockStyle.Fill;
                lb.Margin = new Padding(0);
                lb.Size = new Size(140, 20);
                lb.TextAlign = ContentAlignment.MiddleLeft;
                lb.ImageAlign = ContentAlignment.MiddleRight;
                lb.BackColor = Color.Gainsboro;
                lb.Tag = i.ToString();
                lb.MouseHover += new System.EventHandler(this.label_11_MouseHover);
                lb.MouseLeave += new System.EventHandler(this.label_11_MouseLeave);
                lb.MouseUp += new MouseEventHandler(this.label_11_MouseUp);
                lb.DoubleClick += new System.EventHandler(this.label_11_DoubleClick);

                DataGridView dg = new DataGridView();
                DataGridViewTextBoxColumn shown = new DataGridViewTextBoxColumn();
                shown.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                shown.ReadOnly = true;
                DataGridViewTextBoxColumn raw = new DataGridViewTextBoxColumn();
                raw.ReadOnly = true;
                raw.Visible = false;
                dg.Columns.AddRange(new DataGridViewColumn[] { shown, raw });
                dg.AllowDrop = true;
                dg.AllowUserToAddRows = false;
                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;
                dg.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                dg.BackgroundColor = Color.White;
                dg.BorderStyle = BorderStyle.None;
                dg.CellBorderStyle = DataGridViewCellBorderStyle.None;
                dg.ColumnHeadersVisible = false;
                dg.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dg.Dock = DockStyle.Fill;
                dg.Margin = new Padding(0);
                dg.MultiSelect = false;
                dg.ReadOnly = true;
                dg.RowHeadersVisible = false;
                dg.ScrollBars = ScrollBars.None;
                dg.Size = new Size(140, 30);
                dg.Tag = i.ToString();
                dg.CellMouseEnter += new DataGridViewCellEventHandler(this.dataGridView_11_CellMouseEnter);
                dg.MouseEnter += new System.EventHandler(this.dataGridView_11_MouseEnter);
                dg.MouseLeave += new System.EventHandler(this.dataGridView_11_MouseLeave);
                dg.MouseUp += new MouseEventHandler(this.dataGridView_11_MouseUp);
                dg.MouseDown += new MouseEventHandler(this.dataGridView_11_MouseDown);
                dg.MouseMove += new MouseEventHandler(this.dataGridView_11_MouseMove);
                dg.DragEnter += new DragEventHandler(this.dataGridView_11_DragEnter);
                dg.DragDrop += new DragEventHandler(this.dataGridView_11_DragDrop);

                labelarr_mmdd[i] = lb;
                labelarr_nae[i] = dg;
                this.tableLayoutPanel1.Controls.Add(lb, i % 7, 1 + 2 * (i / 7));
                this.tableLayoutPanel1.Controls.Add(dg, i % 7, 2 + 2 * (i / 7));
            }
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
        }

        private Label[] labelarr_mmdd;
        private DataGridView[] labelarr_nae;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.DataGridView dataGridView_gongji;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridView dataGridView_today;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.Label label_gongji;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label_year;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox_refresh;
        private System.Windows.Forms.Button button_refresh;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button43;
        private System.Windows.Forms.Button button_help;
        private System.Windows.Forms.Label label_new;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_s1;
        private System.Windows.Forms.ComboBox comboBox_s2;
        private System.Windows.Forms.ComboBox comboBox_s3;
        private System.Windows.Forms.CheckBox checkBox_done;
        private System.Windows.Forms.CheckBox checkBox_donegomunng;
        private System.Windows.Forms.CheckBox checkBox_hideview;
        private System.Windows.Forms.CheckBox checkBox_gongji;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 달력형태ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 세로형태ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem 추가ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 공문추가ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 복무사항추가및수정ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 보기ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 수정ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 삭제ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 다른달로보내기ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 숨기기ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 보이기ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 내일정추가ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 내일정수정ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 내일정삭제ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 내일정숨기기ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 내일정보이기ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip7;
    }
}
