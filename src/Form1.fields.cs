/*
 * Holds the form state shared by the other partial files, plus the constructor that picks the
 * screen type. The first command-line argument selects the type. The constructor maps it to a
 * row-prefix marker in headd and to the matching show_ flags, and only then calls
 * InitializeComponent. Types 1, 2 and 4 each turn on one view, type 5 turns on the notice, service
 * and event views together, and any other or missing value is forced to type 3 with mymode on.
 * Other partial files read these fields, so their meanings must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace dravalio.schoolmaster.month_gongmun
{
    public partial class Form1 : Form
    {
        // 화면 종류와 모드
        string joungryu = "3";     // 1 공문, 2 복무, 3 일정, 4 행사, 5 조회
        /// <summary>
        /// mymode is set true only for type 3, in the constructor's final branch.
        /// </summary>
        bool mymode = false;
        string headd = "";
        bool stok = false;
        bool isgonggiform = false;
        bool lastyear = false;
        bool use_udp_message = false;

        // 다른 검색창에서 쓰는 any 모드
        public bool anyok = false;
        public string any_tag = "";
        public string any_yuil = "";
        public string any_nae = "";
        public string any_mdno = "0";
        public string any_edit = "";

        // 사용자, 서버
        string username = "";
        string username_hakban = "";
        string userhak = "";
        string userhakban = "";
        string userhakyun = "";
        string jyuk_hakgo = "";
        string g = ".txt";
        string g_server = "";
        string g_server_my = "";
        string yundo = "";
        string yundo2 = "";

        /// <summary>
        /// These Jet connection strings give bare file names, so each database is looked up
        /// relative to the process's working directory; get_tweekt opens ConStr.
        /// </summary>
        string ConStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=sm_md.mdb";
        string ConStrs = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=suhang.mdb";
        string ConStr_old = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=sm_md_old.mdb";

        // 보기 설정
        bool show_gongmun = false;
        bool show_gongmunschedule = false;
        bool show_gongjimemo = false;
        bool show_replygongmun = false;
        bool show_replygongmun_my = false;
        bool show_myschedule = false;
        bool show_bokmu = false;
        bool show_hangsa = false;
        bool show_hangsa_g = false;
        bool show_suhang = false;
        bool show_jji = false;
        bool show_41 = true;
        bool show_done_gongmun = true;
        bool show_going_gongmun = true;
        bool show_hide_gongmun = false;
        bool show_toyohuupil = false;
        bool print_month = false;

        // 달의 날짜, 내용
        string thismonth = "3";
        string monthnow = "3월";
        string mdno1231 = "";
        int yuilidx_3m = -1;
        string firstyuil = "";
        int firstidx = -1;
        int add2mon = 0;
        string today_mm = "";
        int today_dd = 0;
        string today_mmdd = "";
        string today_yymmdd = "";
        string yymmdd = "";
        List<string> weektarr = new List<string>();
        List<string> week_yuil = new List<string>();
        List<string> week_nae = new List<string>();
        List<string> month_nae = new List<string>();
        List<string> month_naep = new List<string>();
        List<string> month_dd = new List<string>();
        List<string> month_mmdd = new List<string>();
        List<string> month_ilsu = new List<string>();
        List<string> month_yuil = new List<string>();
        List<string> month_hangsa_nae = new List<string>();
        List<string> month_ghangsa = new List<string>();
        List<string> month_naep_m = new List<string>();
        List<string> month_dd_m = new List<string>();
        List<string> month_ilsu_m = new List<string>();
        List<string> month_yuil_m = new List<string>();
        List<string> suhang_month = new List<string>();
        List<string> suhang_subj = new List<string>();

        // 웹에서 받은 내용
        Thread webthread;
        bool reload_fromweb_gongi = true;
        List<string> ttext = new List<string>();
        string gong = "";
        List<string> myschedule = new List<string>();
        bool myschedule_loaded = false;
        bool myschedule_changed = false;
        bool memo_changed = false;
        List<string> my_donegongmun = new List<string>();
        List<string> my_donegongmun_ok = new List<string>();
        /// <summary>
        /// smjjlist and smjjlist_sno are parallel: the menu handler finds a serial number's index
        /// in smjjlist_sno and reads the record at that same index in smjjlist, so both must be
        /// filled in the same order.
        /// </summary>
        List<string> smjjlist = new List<string>();
        List<string> smjjlist_sno = new List<string>();
        List<string> gonggi_today_unvisual = new List<string>();

        // 클릭, 드래그
        DataGridView click_label;
        int click_label_idx = -1;
        int clicl_row_idx = -1;
        string click_weekt = "";
        int click_yuilidx = 0;
        string click_mmdd = "";
        string click_month = "";
        string click_datagridview_v2 = "";
        string[] click_datagridview_smjj;
        string gigan = "";
        Point previousSelect;
        Color gridview_backgroundcolor = Color.White;
        /// <summary>
        /// enter_row is the row whose column 1 isnot_edituser reads when checking edit rights.
        /// </summary>
        int enter_row = -1;
        /// <summary>
        /// drag_start clears mdown before DoDragDrop begins.
        /// </summary>
        bool mdown = false;
        /// <summary>
        /// dn starts true and is false only while drag_start's DoDragDrop is running; DragEnter
        /// gives no effect when it is true, so drops are offered only for drags started in this
        /// window.
        /// </summary>
        bool dn = true;
        int xfp = 0;
        int yfp = 0;
        string drag_nae = "";
        string drag_nae_view = "";
        string drag_start_tag = "";
        int drag_start_gridview_click_rowidx = -1;

        public Form1(string[] args)
        {
            // With no argument the default "3" is kept.
            if (args.Length > 0)
            {
                joungryu = args[0];
            }

            if (joungryu == "1")
            {
                headd = "◆";
                show_gongmun = true;
            }
            else if (joungryu == "2")
            {
                headd = "▶";
                show_bokmu = true;
            }
            else if (joungryu == "4")
            {
                headd = "●";
                show_hangsa = true;
            }
            else if (joungryu == "5")
            {
                headd = "◆";
                // Type 5 is view-only: isnot_edituser returns true for it, so it can show every
                // view without allowing edits.
                show_gongmun = show_gongmunschedule = show_gongjimemo = show_replygongmun = show_replygongmun_my = true;
                show_bokmu = true;
                show_hangsa = true;
            }
            else
            {
                joungryu = "3";
                mymode = true;
                headd = "♠";
            }

            InitializeComponent();
        }
    }
}
