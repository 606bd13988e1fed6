/*
 * Loads and closes the month view form and fills its calendar grid. On load the form picks a month
 * in comboBox1 and rebuilds the sm_mdm day table from sm_md with Sunday week numbers. It then
 * calls set_label_tag, which reads that month's full weeks from the local OLE DB databases into
 * the label arrays and the parallel month_* lists. Notice and week texts come either from a
 * background thread that reads them from the web and returns them through Invoke, or from fields
 * already held. The stok flag holds off resize handling until loading ends; closing saves
 * settings, uploads the schedule and launches either schoolmaster_todayinfo.exe or an ssmain file,
 * depending on isgonggiform.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Security.Cryptography;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace dravalio.schoolmaster.month_gongmun
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// When anyok is set, the method returns right after load_regi, so copy_sm_mdm_db, the
        /// month choice, set_label_tag and the UDP setup run only when anyok is false. stok is set
        /// true on both paths.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // For joungryu "4" or "5", show_hangsa_g follows checkBox_gongji. set_label_tag reads
            // it to decide whether to list events whose huha is not 0, 3, 31 or 50.
            if(joungryu=="4" || joungryu == "5")
            {
                if (checkBox_gongji.Checked)
                {
                    show_hangsa_g = true;
                }
                else
                {
                    show_hangsa_g = false;
                }
            }

            // For joungryu "3", only the first running schoolmaster_todayinfo process is killed.
            // isgonggiform records this, so Form1_FormClosing restarts that program and
            // Form1_FormClosed skips its own launch.
            if (joungryu == "3")
            {
                Process[] processes = Process.GetProcessesByName("schoolmaster_todayinfo");
                if (processes.Length != 0)
                {
                    processes[0].Kill();
                    isgonggiform = true;
                }
            }

            toolTip1.SetToolTip(pictureBox_refresh, "새로고침");
            toolTip1.SetToolTip(button_help, "사용설명서");

            set_buttonimage();

            set_toolstriplabels_arr();

            load_regi();
            if (anyok)
            {
                // 검색창 호출 : 일정 모드는 내 일정만 읽어 둔다 (닫을 때 바뀐 것만 올린다)
                if (mymode)
                {
                    dravalio.web_hamsu.Form1 f = new dravalio.web_hamsu.Form1(1);
                    set_myschedule_from_web(f.read_web_textfile_nae(g_server_my));
                    f.Dispose();
                }
                stok = true;
                return;
            }

            // sm_mdm has to be rebuilt before set_label_tag runs, because that method reads days
            // and atweek values only from sm_mdm.
            copy_sm_mdm_db();

            load_gonggi_today_unvisual_list();




            DateTime dt = DateTime.Today;
            today_mm = dt.Month.ToString();
            string thisyear = dt.Year.ToString() + "년";
            // comboBox1 lists months in school-year order, with index 0 for March and 11 for
            // February. The year text is built as the year plus "년" so it can be compared with
            // yundo and yundo2. When it matches neither, March is chosen.
            if (thisyear != yundo && thisyear != yundo2)
            {
                comboBox1.SelectedIndex = 0;
            }
            else
            {
                // January or February of the yundo year comes before the shown school year, so
                // March is chosen. Other months map by position: April gives 1, December 9 and
                // January 10. These later checks do not test which of the two years matched.
                if (thisyear == yundo && (today_mm == "1" || today_mm == "2"))
                {
                    comboBox1.SelectedIndex = 0;
                }
                else if (today_mm == "3")
                {
                    comboBox1.SelectedIndex = 0;
                }
                else if (today_mm == "4")
                {
                    comboBox1.SelectedIndex = 1;
                }
                else if (today_mm == "5")
                {
                    comboBox1.SelectedIndex = 2;
                }
                else if (today_mm == "6")
                {
                    comboBox1.SelectedIndex = 3;
                }
                else if (today_mm == "7")
                {
                    comboBox1.SelectedIndex = 4;
                }
                else if (today_mm == "8")
                {
                    comboBox1.SelectedIndex = 5;
                }
                else if (today_mm == "9")
                {
                    comboBox1.SelectedIndex = 6;
                }
                else if (today_mm == "10")
                {
                    comboBox1.SelectedIndex = 7;
                }
                else if (today_mm == "11")
                {
                    comboBox1.SelectedIndex = 8;
                }
                else if (today_mm == "12")
                {
                    comboBox1.SelectedIndex = 9;
                }
                else if (today_mm == "1")
                {
                    comboBox1.SelectedIndex = 10;
                }
                else if (today_mm == "2")
                {
                    comboBox1.SelectedIndex = 11;
                }
            }
            // monthnow keeps the full combo text and goes into the month file address in
            // loadweb_setlabel. set_label_tag gets the text with "월" removed, and it compares that
            // with "1" and "2" and matches it against the month part of amd.
            monthnow = comboBox1.Text;

            load_my_view_option(true);

            set_mousewheel_event();
            label1.Focus();

            set_label_tag(comboBox1.Text.Replace("월", ""));

            use_udp_message = set_use_udpmessanger(true);

            // The inner test repeats the outer one. Port setup, the port upload thread and the UDP
            // service start only for joungryu "3" with UDP messaging on.
            if (use_udp_message && joungryu == "3")
            {
                if (use_udp_message)
                {
                    set_myport();
                    start_thread_uploadportnum();

                    start_udp_searve();
                }

                // A gongi/sound value of "0" in smm.ini unchecks checkBox_gongji. Any other value
                // checks it.
                if (inicls.IniControl.getIni(@".\smm.ini", "gongi", "sound") == "0")
                {
                    checkBox_gongji.Checked = false;
                }
                else
                {
                    checkBox_gongji.Checked = true;
                }
            }

            // stok is set last, so Form1_Resize does nothing while the grid is still being built.
            stok = true;
        }

        /// <summary>
        /// Refreshes data through a cloud_sisuhak_form helper, then recreates sm_mdm as a full copy
        /// of sm_md and gives the '일' (Sunday) rows running week numbers in atweek.
        /// </summary>
        private void copy_sm_mdm_db()
        {
            cloud_sisuhak_form.Form2 f2 = new cloud_sisuhak_form.Form2(1);
            f2.download_gg();
            f2.Dispose();

            OleDbConnection Conn = new OleDbConnection(ConStr);
            Conn.Open();
            bool found = false;
            // Column 2 of an OLE DB Tables schema row is TABLE_NAME. The loop checks every user
            // table for the name sm_mdm.
            DataTable dt = Conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i].ItemArray[2].ToString() == "sm_mdm")
                {
                    found = true;
                }
            }
            // If the drop fails, the error is ignored and the copy below still runs.
            try
            {
                if (found)
                {
                    OleDbCommand od_drop = new OleDbCommand("drop table sm_mdm", Conn);
                    od_drop.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
            }
            // SELECT INTO creates sm_mdm with the rows and columns of sm_md. Every update below
            // changes only the copy.
            OleDbCommand di = new OleDbCommand("select * into sm_mdm from sm_md", Conn);
            di.ExecuteNonQuery();
            OleDbCommand od_first_sunday = new OleDbCommand("Select mdno From sm_md Where ay = '일' order by mdno", Conn);
            OleDbDataReader odr_sunday = od_first_sunday.ExecuteReader();
            odr_sunday.Read();
            string mdno_first_sunday = odr_sunday[0].ToString();
            odr_sunday.Close();
            // Week numbering starts at 1 only when the first Sunday is mdno 1; otherwise the first
            // Sunday gets 2. Example: Sundays at mdno 4, 11 and 18 get 2, 3 and 4.
            int weeknum = 2;
            if (mdno_first_sunday == "1")
            {
                weeknum = 1;
            }

            OleDbCommand od_sundays = new OleDbCommand("Select mdno From sm_md Where ay = '일' order by mdno", Conn);
               odr_sunday = od_sundays.ExecuteReader();
            while (odr_sunday.Read())
            {
                // Only Sunday rows get a new atweek; other rows keep the value copied from sm_md.
                // OLE DB parameters are positional here, so weeknum must be added before the mdno
                // value.
                OleDbCommand doo = new OleDbCommand("update sm_mdm set atweek = ? where mdno = ?", Conn);
                doo.Parameters.AddWithValue("?", weeknum);
                doo.Parameters.AddWithValue("?", odr_sunday[0]);
                doo.ExecuteNonQuery();
                weeknum++;
            }
            odr_sunday.Close();

            Conn.Close();
        }

        /// <summary>
        /// Settings and lists are saved only when anyok is false, but upload_myschedule_all runs on
        /// every close.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 검색창 호출(anyok)은 읽지 않은 설정을 쓰지 않는다 : 바뀐 내 일정만 올린다
            if (!anyok)
            {
                save_regi();
                save_ini();
                save_myschedule_option_ini();
                save_gonggi_today_unvisual_list();
                set_myview_by_statelabel(true);
            }
            upload_myschedule_all();

            // The stop runs on every joungryu "3" close. That includes closes where Form1_Load did
            // not start the service because UDP messaging was off or anyok returned early.
            if (joungryu =="3")
            {
                stop_udp_searve();
            }


            // When the todayinfo program was killed on load, usd2.ini is deleted, with any error
            // ignored. schoolmaster_todayinfo.exe is then started by relative path from the
            // working directory.
            if (isgonggiform)
            {
                try
                {
                    File.Delete("usd2.ini");
                }
                catch (Exception ex)
                {
                }

                Process p = new Process();
                p.StartInfo.FileName = "schoolmaster_todayinfo.exe";
                p.StartInfo.UseShellExecute = false;
                p.Start();
            }

        }

        /// <summary>
        /// Launches a program only when isgonggiform is false, so exactly one of the two close
        /// handlers starts one. In usd.ini, aban "교육과정담당자" picks ssmain_adm.dll; otherwise ayear
        /// "7" picks ssmain_jw.dll; otherwise ssmain.dll is used. Any launch failure is swallowed.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!isgonggiform)
            {
                try
                {
                    string dllname = "ssmain.dll";
                    if (inicls.IniControl.getIni(@".\usd.ini", "login", "aban") == "교육과정담당자")
                    {
                        dllname = "ssmain_adm.dll";
                    }
                    else if(inicls.IniControl.getIni(@".\usd.ini", "login", "ayear")=="7")
                    {
                        dllname = "ssmain_jw.dll";
                    }
                    Process p = new Process();
                    p.StartInfo.FileName = dllname;
                    p.StartInfo.UseShellExecute = false;
                    p.Start();
                }
                catch (Exception ex)
                {
                }
            }
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            if (!stok)
                return;
            set_gridview_size_only();
        }
        /// <summary>
        /// Rebuilds the grid for month mm, passed as number text such as "4" or "12". It stops any
        /// web thread and clears the label arrays and month_* lists. It then reads every day of the
        /// weeks that touch mm, with each day's events and subject records. Finally it hands off to
        /// the web thread or to do_working_threadwork for the notice and week texts.
        /// </summary>
        private void set_label_tag(string mm)
        {
            try
            {
                // Abort and Join stop a running loadweb_setlabel before the lists it writes are
                // cleared below. Any exception here is ignored so the reload goes on.
                if (webthread.IsAlive)
                {
                    webthread.Abort();
                    webthread.Join();
                    // 멈춘 스레드가 이미 보낸 do_working_threadwork 는 옛 목록을 받아 건너뛴다
                    ttext = new List<string>(ttext);
                }
            }
            catch (Exception ex)
            {
            }

            if (mymode)
            {
                this.Text = "일정 관리 <데이터 로딩중......>";
            }
            else if (headd == "◆")
            {
                this.Text = "공문 보고 일정 <데이터 로딩중......>";
            }
            else if (headd == "▶")
            {
                this.Text = "복무 현황 <데이터 로딩중......>";
            }
            else if (headd == "●")
            {
                this.Text = "월중 행사 <데이터 로딩중......>";
            }

            tableLayoutPanel1.SuspendLayout();

            dravalio.g_siilsu_get.Form1 gs = new dravalio.g_siilsu_get.Form1(1);

            // All per-month lists start empty. Each pass of the day loop below adds one entry to
            // every list here except weektarr, which the first query refills.
            weektarr.Clear();
            week_yuil.Clear();
            month_nae.Clear();
            month_naep.Clear();
            month_dd.Clear();
            month_mmdd.Clear();
            month_ilsu.Clear();
            month_yuil.Clear();
            week_nae.Clear();
            month_hangsa_nae.Clear();
            label_gongji.Text = "";
            suhang_month.Clear();


            label_gongji.BorderStyle = BorderStyle.None;
            firstyuil = "";
            firstidx = -1;
            // Every day slot is hidden and reset, and its Tag holds only the index. Only slots
            // reached by the day loop become visible again and get the full Tag.
            for (int i = 0; i < labelarr_mmdd.Length; i++)
            {
                labelarr_mmdd[i].Visible = false;
                labelarr_nae[i].Visible = false;
                labelarr_nae[i].BackColor = Color.White;
                labelarr_nae[i].BackgroundColor = Color.White;
                labelarr_nae[i].DefaultCellStyle.BackColor = Color.White;


                labelarr_mmdd[i].Text = "";
                labelarr_nae[i].Rows.Clear();


                labelarr_nae[i].Tag = i.ToString();

                labelarr_mmdd[i].Tag = i.ToString();

                labelarr_mmdd[i].Image = null;
            }

            DateTime dt = DateTime.Today;
            today_mm = dt.Month.ToString();
            today_dd = dt.Day;
            today_mmdd = conv_two_mmdd(today_mm, today_dd.ToString());


            firstyuil = ""; int idx = 0;
            string constring = ConStr;
            // When lastyear is set, days and events come from ConStr_old. ConnS, used for subject
            // records, is opened only when show_suhang is set.
            if (lastyear)
            {
                constring = ConStr_old;
            }

            OleDbConnection Conn = new OleDbConnection(constring);
            Conn.Open();

            OleDbConnection ConnS = null;
            if (show_suhang)
            {
                ConnS = new OleDbConnection(ConStrs);
                ConnS.Open();
            }

            // mdno1231 is cached across calls, with an empty string meaning not yet read. If
            // several rows have amd '12.31', the last one read is kept.
            if (mdno1231 == "")
            {
                OleDbCommand od1231 = new OleDbCommand("Select mdno From sm_mdm Where amd = '12.31'", Conn);
                OleDbDataReader odr1231 = od1231.ExecuteReader();
                while (odr1231.Read())
                {
                    mdno1231 = odr1231[0].ToString();
                }
                odr1231.Close();
            }

            label_year.Text = yundo;

            // yuilidx_3m, the weekday index of mdno 1, is read only while it is still -1.
            if (yuilidx_3m == -1)
            {
                OleDbCommand od2 = new OleDbCommand("Select ay From sm_mdm Where mdno = 1", Conn);
                OleDbDataReader odr2 = od2.ExecuteReader();
                while (odr2.Read())
                {
                    yuilidx_3m = get_firstidx_fromyuil(odr2[0].ToString());
                }
                odr2.Close();
            }

            // month_ghangsa is filled once, from huhangsa rows with huha 4 or 6 in huno order.
            // Each is stored as huno + "ヲ☞" + nayoung, and duplicates are skipped.
            if (month_ghangsa.Count == 0)
            {
              OleDbCommand oh = new OleDbCommand("Select huno, nayoung From huhangsa Where huha in ('4', '6') order by huno", Conn);
              OleDbDataReader orh = oh.ExecuteReader();
               while (orh.Read())
               {
                   string ghangsa = orh[0].ToString() + "ヲ☞" + orh[1].ToString();
                   if (!month_ghangsa.Contains(ghangsa))
                   {
                       month_ghangsa.Add(ghangsa);
                   }
               }
               orh.Close();
            }



            string myy = "Select amd, ay, atweek, bcolor From sm_mdm Where amd like ? order by mdno";
            // amd is month.day, for example "4.15", so "%4.%" finds April. For mm "1", "%1.%"
            // would also match "11.20", and for mm "2", "%2.%" would match "12.5". Requiring mdno
            // above the 12.31 row keeps only dates after December. The year label then shows
            // yundo2.
            if (mm == "1" || mm == "2")
            {
                myy = "Select amd, ay, atweek, bcolor From sm_mdm Where mdno > " + mdno1231 + " and amd like ? order by mdno";
                label_year.Text = yundo2;
            }

            // On the first call, yymmdd is set to the year label minus its last character, plus
            // today_mmdd. today_yymmdd keeps that first value.
            if (yymmdd == "")
            {
                today_yymmdd = yymmdd = label_year.Text.Substring(0, label_year.Text.Length - 1) + today_mmdd;
            }
            // The "today" captions are set only while yymmdd still equals that first value.
            if (yymmdd == today_yymmdd)
            {
                label9.Text = "[ 오늘 공지사항 ]";
                label10.Text = "[ 오늘 등록된 글 ]";
            }
            OleDbCommand od = new OleDbCommand(myy, Conn);
            od.Parameters.AddWithValue("?", "%" + mm + ".%");
            OleDbDataReader odr = od.ExecuteReader();
            // weektarr collects the distinct atweek values of the month's days, in mdno order. Its
            // count is the number of week rows, and loadweb_setlabel uses it to choose how many
            // files to read.
            while (odr.Read())
            {
                string v = odr[2].ToString();
                if (!weektarr.Contains(v))
                {
                    weektarr.Add(v);
                }
               
            }
            odr.Close();



            string s = "";
            // One placeholder is added per week. Three weeks give "?, ?, ?, "; the trims remove
            // the trailing space and then the comma, leaving "?, ?, ?".
            for (int k = 0; k < weektarr.Count; k++)
            {
                s = s + "?, ";
            }
            s = s.TrimEnd().TrimEnd(',');

            // This second read returns every day of those weeks. Days of neighboring months that
            // share a week with mm are shown too, and grayed below.
            myy = "Select amd, ay, atweek, bcolor, mdno From sm_mdm Where atweek in (" + s + ") order by mdno";
            OleDbCommand od2m = new OleDbCommand(myy, Conn);
            for (int k = 0; k < weektarr.Count; k++)
            {
                od2m.Parameters.AddWithValue("?", weektarr[k]);
            }
            odr = od2m.ExecuteReader();
            while (odr.Read())
            {
                string hap = "";
                string hapS = "";
                string amd = odr[0].ToString();

                // firstidx is the weekday index of the first row whose month part equals
                // thismonth. idx jumps to it so that day lands in its weekday column. For March,
                // firstidx "ロ" placeholders are added to each month list first, so list positions
                // follow the label index.
                if (firstyuil == "" && amd.Split('.')[0] == thismonth)
                {
                    firstyuil = odr[1].ToString();
                    idx = firstidx = get_firstidx_fromyuil(firstyuil);
                    if (thismonth == "3")
                    {
                        for (int ik = 0; ik< firstidx; ik++)
                        {
                            month_nae.Add("ロ");
                            month_naep.Add("ロ");
                            month_dd.Add("ロ");
                            month_mmdd.Add("ロ");
                            month_ilsu.Add("ロ");
                            month_yuil.Add("ロ");
                            month_hangsa_nae.Add("ロ");
                            suhang_month.Add("ロ");
                        }
                    }

                }
                // idx_f is this row's own weekday index. It is stored in the Tag and in week_yuil.
                int idx_f = get_firstidx_fromyuil(odr[1].ToString());

                labelarr_mmdd[idx].Visible = true;
                labelarr_mmdd[idx].Text = " " + amd.Split('.')[1];
                labelarr_nae[idx].Visible = true;

                // Both the date label and the day panel get the same Tag. Example: slot 9, atweek
                // 2, weekday index 3, amd "4.15" and mdno 47 give "9_2_3_4.15_47".
                labelarr_nae[idx].Tag = labelarr_mmdd[idx].Tag = idx.ToString() + "_" + odr[2].ToString() + "_" + idx_f.ToString() + "_" + amd + "_" + odr[4].ToString();

                month_nae.Add("");
                month_naep.Add("");
                month_dd.Add(amd.Split('.')[1]);
                month_mmdd.Add(amd);
                // month_ilsu stores the raw bcolor code, which also sets the date label color
                // below.
                month_ilsu.Add(odr[3].ToString());
                month_yuil.Add(odr[1].ToString());


                string strweek = odr[2].ToString();
                week_yuil.Add(conv_twonum(strweek) + idx_f.ToString());
                string cc = odr[3].ToString();
                // bcolor codes 31, 0, 2, 3 and 7 give orange. Codes 12, 13, 30 and 8 to 11 give
                // dark gray. Codes 4 and 6, and any other code, give gainsboro.
                if (cc == "31" || cc == "0" || cc == "2")
                {
                    labelarr_mmdd[idx].BackColor = Color.Orange;
                }
                else if (cc == "3" || cc == "7")
                {
                    labelarr_mmdd[idx].BackColor = Color.Orange;
                }
                else if (cc == "4")
                {
                    labelarr_mmdd[idx].BackColor = Color.Gainsboro;
                }
                else if (cc == "6")
                {
                    labelarr_mmdd[idx].BackColor = Color.Gainsboro;
                }
                else if (cc == "12" || cc == "13" || cc == "30" || cc == "8" || cc == "9" || cc == "10" || cc == "11")
                {
                    labelarr_mmdd[idx].BackColor = Color.DarkGray;
                }
                else
                {
                    labelarr_mmdd[idx].BackColor = Color.Gainsboro;
                }

                // Days outside mm keep their date label, but the day panel, its background and its
                // default cells turn light gray.
                if (amd.Split('.')[0] != mm)
                {
                    labelarr_nae[idx].BackColor = Color.LightGray;
                    labelarr_nae[idx].BackgroundColor = Color.LightGray;
                    labelarr_nae[idx].DefaultCellStyle.BackColor = Color.LightGray;
                }




                string gval = "";
                string gval1 = "";
                List<string> day_hangsa_nae_samedayhap = new List<string>();
                // Rows with huha '7' are left out unless show_toyohuupil is set. Each event is
                // built from head, nayoung, "3.2", huyear and huha, joined by 'ロ'. huha 0, 3, 31
                // and 50 always get the "♥" head; other codes appear with "☞" only when
                // show_hangsa_g is true.
                string myy3 = "Select nayoung, huyear, huha From huhangsa Where shmd = ? and huha <> '7' order by huno, huchasi, huyear";
                if (show_toyohuupil)
                {
                    myy3 = "Select nayoung, huyear, huha From huhangsa Where shmd = ? order by huno, huchasi, huyear";
                }
                OleDbCommand od3 = new OleDbCommand(myy3, Conn);
                od3.Parameters.AddWithValue("?", amd);
                OleDbDataReader odr3 = od3.ExecuteReader();
                while (odr3.Read())
                {
                    string huha = odr3[2].ToString();
                    if (huha == "0" || huha == "3" || huha == "50" || huha == "31")
                    {
                        day_hangsa_nae_samedayhap.Add("♥" + "ロ" + odr3[0].ToString() + "ロ" + "3.2" + "ロ" + odr3[1].ToString() + "ロ" + huha);
                    }
                    else
                    {
                        if (show_hangsa_g)
                        {
                            day_hangsa_nae_samedayhap.Add("☞" + "ロ" + odr3[0].ToString() + "ロ" + "3.2" + "ロ" + odr3[1].ToString() + "ロ" + huha);
                        }
                    }
                }
                odr3.Close();
                gs.day_hangsa_nae_samedayhap = day_hangsa_nae_samedayhap;


                // Example: head "♥", text "X" and grades "5,6" give "♥X(5,6학년)". Grades
                // "1,2,3,4,5,6" add no suffix, and an empty text adds nothing. Entries are joined
                // with 'レ', and the trailing one is trimmed when stored.
                foreach (string ee in day_hangsa_nae_samedayhap)
                {
                    string[] et = ee.Split('ロ');
                    string grades = et[3];
                    string head = et[0];
                    if (et[1] != "")
                    {
                        if (grades != "1,2,3,4,5,6")
                        {
                            gval1 = head + et[1] + "(" + et[3] + "학년)";
                        }
                        else
                        {
                            gval1 = head + et[1];
                        }
                        gval = gval + gval1 + "レ";
                        hap = hap + gval1 + "レ";
                    }
                }


                // Subject records are read only when show_suhang is set and userhak is not "7".
                // suhang_subj is filled once from the user tables of ConnS, skipping names that
                // contain "TMPCLP" or "ex" and the table "print".
                if (show_suhang && userhak != "7")
                {
                    if (suhang_subj.Count == 0)
                    {


                        DataTable dbmytable = ConnS.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                        for (int k = 0; k < dbmytable.Rows.Count; k++)
                        {
                            string tablename = dbmytable.Rows[k].ItemArray[2].ToString();
                            if (!tablename.Contains("TMPCLP") && !tablename.Contains("ex") && tablename != "print")
                            {
                                suhang_subj.Add(tablename);
                            }
                        }

                    }


                    foreach (string subj in suhang_subj)
                    {
                        // Each listed table is queried by amd. The table name is written into the
                        // SQL text because OLE DB parameters cannot stand for table names. Each
                        // row becomes "♣[table] sdan(summa)".
                        string myy5 = "Select sdan,summa From " + subj + " Where amd = ? order by sgno";
                        OleDbCommand od5 = new OleDbCommand(myy5, ConnS);
                        od5.Parameters.AddWithValue("?", amd);
                        OleDbDataReader odr5 = od5.ExecuteReader();
                        while (odr5.Read())
                        {
                            hapS = hapS + "♣[" + subj + "] " + odr5[0].ToString() + "(" + odr5[1].ToString() + ")レ";
                        }
                        odr5.Close();
                    }


                }

                // Both lists get one entry for every day, empty when nothing was found, so they
                // stay index-aligned with month_dd.
                month_hangsa_nae.Add(hap.TrimEnd('レ'));
                suhang_month.Add(hapS.TrimEnd('レ'));

                idx++;
            }
            odr.Close();
            Conn.Close();
            if (show_suhang)
            {
                ConnS.Close();
            }


            label_gongji.BorderStyle = BorderStyle.FixedSingle;
            // The today marker is placed only when lastyear is false and thismonth is the current
            // month. Example: firstidx 3 and the 10th of the month give slot 12, counted from the
            // first-day slot.
            if (!lastyear)
            {
                if (thismonth == today_mm)
                {
                    int today_idx = today_dd + firstidx - 1;
                    labelarr_mmdd[today_idx].Image = Properties.Resources.today5;
                }
            }

            // With a logged-in user, the notice and week texts are either reloaded from the web on
            // a background thread or taken from the ttext, gong, myschedule and smjjlist already
            // held. Without a login, the title reports a load failure.
            if (new dravalio.schoolmaster.smhamsu.Class1().loginuserok())
            {

                if (reload_fromweb_gongi)
                {
                    start_web_load_thread();
                }
                else
                {
                    do_working_threadwork(ttext, gong, myschedule, smjjlist);
                }
            }
            else
            {
                if (mymode)
                {
                    this.Text = "일정 관리 <데이터 로딩 실패>";
                }
                else if (headd == "◆")
                {
                    this.Text = "공문 보고 일정 <데이터 로딩 실패>";
                }
                else if (headd == "▶")
                {
                    this.Text = "복무 현황 <데이터 로딩 실패>";
                }
                else if (headd == "●")
                {
                    this.Text = "월중 행사 <데이터 로딩 실패>";
                }

            }
        }
        /// <summary>
        /// Unlike set_label_tag, this aborts an old thread without Join. The new thread is a
        /// background thread, so it does not keep the process alive once the form closes.
        /// </summary>
        private void start_web_load_thread()
        {
            try
            {
                if (webthread.IsAlive)
                {
                    webthread.Abort();
                }
            }
            catch (Exception ex)
            {
            }
            webthread = new Thread(new ThreadStart(loadweb_setlabel));
            webthread.IsBackground = true;
            webthread.Start();
        }

        /// <summary>
        /// Runs on webthread. One call reads the month file, one file per week in weektarr and, in
        /// mymode before the personal schedule is loaded, the personal file; the code splits the
        /// result on '$'. It fills gong and ttext, reloads smjjlist for joungryu "3", then passes
        /// the results to do_working_threadwork on the UI thread.
        /// </summary>
        private void loadweb_setlabel()
        {
            dravalio.web_hamsu.Form1 f = new dravalio.web_hamsu.Form1(1);
            if (lastyear)
            {
                f.Ee_lastyear = true;
            }

            ttext.Clear();
            gong = "ロ";
            // mustout counts the files to read: the month file, one per week, plus the personal
            // file while it is still needed. Example: five weeks give 6. With the personal file
            // they give 7, and that call reads weeks 0 to 4 and then g_server_my.
            int mustout = weektarr.Count + 1;
            if (mymode && !myschedule_loaded)
            {
                mustout++;
            }


            // Reads happen only for counts 5 to 8. For any other count readstring stays empty, and
            // the parsing below sees one empty segment.
            string readstring = "";
            if (mustout == 5)
            {
                if (mymode && !myschedule_loaded)
                {
                    readstring = f.read_web_textfile5_nae_noform(g_server + monthnow + g,
                         g_server + weektarr[0] + g,
                         g_server + weektarr[1] + g,
                         g_server + weektarr[2] + g,
                         g_server_my);
                }
                else
                {
                    readstring = f.read_web_textfile5_nae_noform(g_server + monthnow + g,
                        g_server + weektarr[0] + g,
                        g_server + weektarr[1] + g,
                        g_server + weektarr[2] + g,
                        g_server + weektarr[3] + g);
                }
                // A result of "ロ", or one without '$', counts as a failed read. set_loading_fail
                // runs, and ttext stays cleared.
                if (readstring == "ロ" || readstring.Contains("$") == false)
                {
                    set_loading_fail();
                    return;
                }
            }
            else if (mustout == 6)
            {
                if (mymode && !myschedule_loaded)
                {
                    readstring = f.read_web_textfile6_nae_noform(g_server + monthnow + g,
                         g_server + weektarr[0] + g,
                         g_server + weektarr[1] + g,
                         g_server + weektarr[2] + g,
                         g_server + weektarr[3] + g,
                         g_server_my);
                }
                else
                {
                    readstring = f.read_web_textfile6_nae_noform(g_server + monthnow + g,
                         g_server + weektarr[0] + g,
                         g_server + weektarr[1] + g,
                         g_server + weektarr[2] + g,
                         g_server + weektarr[3] + g,
                         g_server + weektarr[4] + g);
                }
                if (readstring == "ロ" || readstring.Contains("$") == false)
                {
                    set_loading_fail();
                    return;
                }
            }
            else if (mustout == 7)
            {
                if (mymode && !myschedule_loaded)
                {
                    readstring = f.read_web_textfile7_nae_noform(g_server + monthnow + g,
                      g_server + weektarr[0] + g,
                      g_server + weektarr[1] + g,
                      g_server + weektarr[2] + g,
                      g_server + weektarr[3] + g,
                      g_server + weektarr[4] + g,
                      g_server_my);
                }
                else
                {
                    readstring = f.read_web_textfile7_nae_noform(g_server + monthnow + g,
                      g_server + weektarr[0] + g,
                      g_server + weektarr[1] + g,
                      g_server + weektarr[2] + g,
                      g_server + weektarr[3] + g,
                      g_server + weektarr[4] + g,
                      g_server + weektarr[5] + g);
                }
                if (readstring == "ロ" || readstring.Contains("$") == false)
                {
                    set_loading_fail();
                    return;
                }
            }
            else if (mustout == 8)
            {
                if (mymode && !myschedule_loaded)
                {
                    readstring = f.read_web_textfile8_nae_noform(g_server + monthnow + g,
                         g_server + weektarr[0] + g,
                         g_server + weektarr[1] + g,
                         g_server + weektarr[2] + g,
                         g_server + weektarr[3] + g,
                         g_server + weektarr[4] + g,
                         g_server + weektarr[5] + g,
                         g_server_my);
                }
                else
                {
                    readstring = f.read_web_textfile8_nae_noform(g_server + monthnow + g,
                    g_server + weektarr[0] + g,
                    g_server + weektarr[1] + g,
                    g_server + weektarr[2] + g,
                    g_server + weektarr[3] + g,
                    g_server + weektarr[4] + g,
                    g_server + weektarr[5] + g,
                    g_server + weektarr[6] + g);
                }
                if (readstring == "ロ" || readstring.Contains("$") == false)
                {
                    set_loading_fail();
                    return;
                }
            }
            // arr[0] is the month notice text, with "&" meaning empty. Parts from arr[1] on are
            // week texts, passed through check_fix_weeknae into ttext. When the personal file was
            // read, its part is last and stays out of ttext. Example: four weeks plus that file
            // give six parts, weeks in arr[1] to arr[4].
            string[] arr = readstring.Split('$');

            gong = arr[0]; if(gong == "&") { gong = ""; }
            if (arr.Length > 1)
            {
                int subtract = arr.Length;
                if (mymode && !myschedule_loaded)
                {
                    subtract--;
                }
                for (int i = 1; i < subtract; i++)
                {
                    ttext.Add(check_fix_weeknae(arr[i]));
                }
            }


            // For joungryu "3", smjjlist is rebuilt from jj_select_all_withoutform for jyuk_hakgo
            // and the week list. The result is split on 'ム' and empty pieces are skipped. Each
            // entry's first 'ヲ' field goes into smjjlist_sno at the same index. A result without
            // 'ヲ' leaves both lists empty.
            if (joungryu == "3")
            {
                smjjlist.Clear();
                smjjlist_sno.Clear();
                string st_smjj = f.jj_select_all_withoutform(jyuk_hakgo, get_weekt_hap()).Trim();
                if (st_smjj.Contains("ヲ"))
                {
                    string[] sarrsm_jj = st_smjj.Split('ム');
                    foreach (string jk in sarrsm_jj)
                    {
                        if (jk != "")
                        {
                            smjjlist.Add(jk);
                            string[] narr = jk.Split('ヲ');
                            smjjlist_sno.Add(narr[0]);
                        }
                    }
                }
            }

            f.Dispose();

            // The personal schedule is the last segment and is applied only in this case.
            if (mymode && !myschedule_loaded)
            {
                set_myschedule_from_web(arr[arr.Length - 1]);
            }


            // Invoke runs do_working_threadwork on the UI thread, which owns the labels, and waits
            // for it to finish.
            event_webthred ew = new event_webthred(do_working_threadwork);
            this.Invoke(ew, ttext, gong, myschedule, smjjlist);
        }
    }
}
