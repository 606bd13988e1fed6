/*
 * Restores and saves the window bounds in the registry, under one key per joungryu value. Reads
 * the user, server and school-year values, and keeps the view flags in smm.ini [view] as "1" or
 * "0". In 일정 관리, comboBox_s1 selects one view, set_mymode_view turns that index into show_* flags,
 * and load_my_view_option maps the saved flags back to an index. The two checkboxes share ini keys
 * that depend on the screen. The mouse wheel steps comboBox1 from month to month.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace dravalio.schoolmaster.month_gongmun
{
    public partial class Form1 : Form
    {
        // 일정 모드의 보기 선택 (comboBox_s1)
        static string[] myview_items = { "전체 보기", "공문", "복무", "행사", "내 일정", "수행평가", "요청" };

        // 창 위치(레지스트리), 사용자(usd.ini), 서버(smm.ini), 학년도
        private void load_regi()
        {
            // CreateSubKey opens the key or creates it. On a first run there is no w value, so the
            // form keeps its default start position.
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\dravalio\month_gongmun\" + joungryu);
            if (rk.GetValue("w") != null)
            {
                StartPosition = FormStartPosition.Manual;
                // The values are cast straight to int, which works because save_regi writes them
                // from int properties.
                Bounds = new Rectangle((int)rk.GetValue("x"), (int)rk.GetValue("y"), (int)rk.GetValue("w"), (int)rk.GetValue("h"));
            }
            rk.Close();

            username = inicls.IniControl.getIni(@".\usd.ini", "login", "name");
            username_hakban = inicls.IniControl.getIni(@".\usd.ini", "login", "id");
            userhak = inicls.IniControl.getIni(@".\usd.ini", "login", "ayear");
            userhakban = inicls.IniControl.getIni(@".\usd.ini", "login", "aban");
            // An ayear of "3" gives "3학년".
            userhakyun = userhak + "학년";
            jyuk_hakgo = inicls.IniControl.getIni(@".\usd.ini", "login", "school");

            g_server = inicls.IniControl.getIni(@".\smm.ini", "web", "server");
            g_server_my = g_server + "my/" + username_hakban + g;

            // 학년도는 3월에 시작한다
            int year = DateTime.Today.Month < 3 ? DateTime.Today.Year - 1 : DateTime.Today.Year;
            // In January or February the year is the previous calendar year, so yundo names that
            // year and yundo2 the current one.
            yundo = year + "년";
            yundo2 = (year + 1) + "년";

            load_ini();
        }

        private void save_regi()
        {
            // Bounds are saved only while the window is in its normal state, so closing it
            // maximized or minimized keeps the last normal bounds.
            if (WindowState != FormWindowState.Normal) return;
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\dravalio\month_gongmun\" + joungryu);
            rk.SetValue("x", Left);
            rk.SetValue("y", Top);
            rk.SetValue("w", Width);
            rk.SetValue("h", Height);
            rk.Close();
        }

        // 인쇄 설정
        private void load_ini()
        {
            // Any value other than "1", including a missing key, reads as false.
            print_month = inicls.IniControl.getIni(@".\smm.ini", "print", "month") == "1";
        }

        private void save_ini()
        {
            inicls.IniControl.setIni(@".\smm.ini", "print", "month", print_month ? "1" : "0");
            // show_toyohuupil is written here because save_myschedule_option_ini does not include
            // it.
            set_view_ini("show_toyohuupil", show_toyohuupil);
        }

        // 인쇄 설정을 마치면 인쇄 목록의 마지막 주를 채운다
        private void set_printending()
        {
            set_fend_mmdd();
        }

        private bool get_view_ini(string key)
        {
            // Each view flag is false unless its key holds exactly "1", so a fresh ini starts with
            // every flag off.
            return inicls.IniControl.getIni(@".\smm.ini", "view", key) == "1";
        }

        private void set_view_ini(string key, bool on)
        {
            inicls.IniControl.setIni(@".\smm.ini", "view", key, on ? "1" : "0");
        }

        // 보기 설정 ([view]) : 종류는 일정 모드에서만 읽는다. first 이면 일정 모드의 보기 목록을 만든다
        private void load_my_view_option(bool first)
        {
            show_toyohuupil = get_view_ini("show_toyohuupil");
            if (mymode)
            {
                show_gongmun = get_view_ini("show_gongmun");
                show_gongmunschedule = get_view_ini("show_gongmunschedule");
                show_gongjimemo = get_view_ini("show_gongjimemo");
                show_replygongmun = get_view_ini("show_replygongmun");
                show_replygongmun_my = get_view_ini("show_replygongmun_my");
                show_myschedule = get_view_ini("show_myschedule");
                show_bokmu = get_view_ini("show_bokmu");
                show_hangsa = get_view_ini("show_hangsa");
                show_hangsa_g = get_view_ini("show_hangsa_g");
                show_suhang = get_view_ini("show_suhang");
                show_jji = get_view_ini("show_jji");
                if (first)
                {
                    comboBox_s1.Items.Clear();
                    // The index chosen next reverses set_mymode_view. Index 0 is the only view
                    // with both show_bokmu and show_gongmun true. Index 4 has show_gongmun and
                    // show_myschedule true with show_gongmunschedule false, so the chain reaches
                    // 4. Flags that match no view, such as all false, give -1 and no selection.
                    comboBox_s1.Items.AddRange(myview_items);
                    // 저장된 보기(set_mymode_view 의 반대)를 보여 준다
                    comboBox_s1.SelectedIndex = show_bokmu ? (show_gongmun ? 0 : 2) : show_gongmunschedule ? 1 : show_hangsa ? 3 : show_myschedule ? 4 : show_suhang ? 5 : show_jji ? 6 : -1;
                }
            }
            else if (first && joungryu == "1")
            {
                // In 공문 (joungryu "1"), the box gets the two filters only when first is true.
                comboBox_s1.Items.AddRange(new object[] { "완료공문", "진행공문" });
            }
            // The checkboxes are set from the ini on every call. save is false, so nothing is
            // written.
            set_myview_by_statelabel(false);
        }

        private void save_myschedule_option_ini()
        {
            // Outside mymode nothing is written, which matches load_my_view_option reading these
            // keys only in mymode.
            if (mymode)
            {
                set_view_ini("show_gongmun", show_gongmun);
                set_view_ini("show_gongmunschedule", show_gongmunschedule);
                set_view_ini("show_gongjimemo", show_gongjimemo);
                set_view_ini("show_replygongmun", show_replygongmun);
                set_view_ini("show_replygongmun_my", show_replygongmun_my);
                set_view_ini("show_myschedule", show_myschedule);
                set_view_ini("show_bokmu", show_bokmu);
                set_view_ini("show_hangsa", show_hangsa);
                set_view_ini("show_hangsa_g", show_hangsa_g);
                set_view_ini("show_suhang", show_suhang);
                set_view_ini("show_jji", show_jji);
            }
        }

        // 일정 모드 : comboBox_s1 에서 고른 종류만 보여준다
        private void set_mymode_view()
        {
            // v 4 (내 일정) turns on only show_gongmun and show_myschedule. v -1, which means no
            // selection, turns every flag off.
            int v = comboBox_s1.SelectedIndex;
            show_gongmun = v == 0 || v == 1 || v == 4;
            show_gongmunschedule = show_gongjimemo = show_replygongmun = show_replygongmun_my = v == 0 || v == 1;
            show_bokmu = v == 0 || v == 2;
            show_hangsa = show_hangsa_g = v == 0 || v == 3;
            show_myschedule = v == 0 || v == 4;
            show_suhang = v == 0 || v == 5;
            show_jji = v == 0 || v == 6;
        }

        // 체크박스(숨김 보기, 완료 보기 / 조회에서는 41조 보기) : save 이면 상태를 저장, 아니면 저장된 보기로 맞춘다
        private void set_myview_by_statelabel(bool save)
        {
            // 조회 (joungryu "5") uses checkBox_done for 41조 and stores it under show_41. The other
            // screens store it as show_done_gongmun.
            string donekey = joungryu == "5" ? "show_41" : "show_done_gongmun";
            if (save)
            {
                set_view_ini("show_hide_gongmun", checkBox_hideview.Checked);
                set_view_ini(donekey, checkBox_done.Checked);
                return;
            }
            checkBox_hideview.Checked = show_hide_gongmun = get_view_ini("show_hide_gongmun");
            checkBox_done.Checked = get_view_ini(donekey);
            if (joungryu == "5")
            {
                show_41 = checkBox_done.Checked;
                checkBox_done.Text = "41조 보기";
            }
            else
            {
                show_done_gongmun = checkBox_done.Checked;
            }
            // In 조회 only show_41 is set above, so this box takes whatever show_done_gongmun
            // already held.
            checkBox_donegomunng.Checked = show_done_gongmun;
        }

        // 알림 : 행사·조회에서는 학교 행사(☞) 보기, 일정 관리에서는 받은 글의 알림음 ([gongi] sound)
        private void checkBox_gongji_CheckedChanged(object sender, EventArgs e)
        {
            if (joungryu == "4" || joungryu == "5")
            {
                show_hangsa_g = checkBox_gongji.Checked;
                // refresh_all is skipped while stok is false, so setting the box during loading
                // does not redraw.
                if (stok)
                {
                    refresh_all();
                }
            }
            else if (joungryu == "3")
            {
                // On this screen the box only stores the sound setting. udp_received plays the
                // sound when the box is checked.
                inicls.IniControl.setIni(@".\smm.ini", "gongi", "sound", checkBox_gongji.Checked ? "1" : "0");
            }
        }

        private void set_buttonimage()
        {
            pictureBox1.Image = Properties.Resources.blue02_next;
            pictureBox2.Image = Properties.Resources.blue02_back;
        }

        // 마우스 휠 : 아래로 다음 달, 위로 이전 달
        private void set_mousewheel_event()
        {
            // The handler is attached to the form, to both arrow boxes and to every day label.
            this.MouseWheel += month_mousewheel;
            pictureBox1.MouseWheel += month_mousewheel;
            pictureBox2.MouseWheel += month_mousewheel;
            foreach (Label lb in labelarr_mmdd)
            {
                lb.MouseWheel += month_mousewheel;
            }
        }

        private void month_mousewheel(object sender, MouseEventArgs e)
        {
            // Each wheel event moves the month by one step and stops at either end. A Delta of 0
            // does nothing. Changing SelectedIndex raises comboBox1_SelectedIndexChanged, which
            // switches the month.
            if (e.Delta < 0 && comboBox1.SelectedIndex < comboBox1.Items.Count - 1)
            {
                comboBox1.SelectedIndex++;
            }
            else if (e.Delta > 0 && comboBox1.SelectedIndex > 0)
            {
                comboBox1.SelectedIndex--;
            }
        }
    }
}
