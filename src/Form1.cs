/*
 * Edits a schedule of duty entries and notices that is kept as text files on a web server. The
 * usual path starts from the notice label or a clicked day: check the internet connection,
 * download the current text, open an edit dialog, then merge the dialog's added (Innae) and
 * removed (Outnae) entries in in_dell_nae, upload the result and refresh. Week text is seven day
 * fields joined by 'ヲ'; each day is a 'レ' list of entries whose fields are joined by 'コ';
 * downloads return "ロ" on failure. When the form field gigan holds a range and headd is "▶", one
 * entry is added to every qualifying day of the range instead, using day rows looked up in an
 * OleDb table. Attached-file records are merged and files deleted or uploaded before the day's
 * entries are saved. The form fields click_weekt, click_yuilidx and gigan carry the clicked week,
 * the clicked day and the range between these methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using dravalio.web_hamsu;
using dravalio.schoolmaster.smhamsu;

namespace dravalio.schoolmaster.month_gongmun
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Edits the notice list. It needs an internet connection, reads the current notice text
        /// with load_gongji and opens pop_addnae in edit mode with that text. On OK it merges the
        /// result through in_dell_nae and calls refresh_all if that returns true. yuilmonth is
        /// never assigned here, so the dialog always gets "" as Yuil.
        /// </summary>
        private void edit_gongji()
        {
            if (!Class1.IsConnectedToInternet())
            {
                this.show_popup_message("컴퓨터가 인터넷에 연결되지 않았습니다. 인터넷 연결을 확인하신 후에 다시 시도해 보세요.", kjuclass.Form1.image_selection.wifi);
                return;
            }
            dravalio.web_hamsu.Form1 clsWeb = new dravalio.web_hamsu.Form1(1);

            // The label tag is read before any web call and is later passed to in_dell_nae as
            // tagg; that method takes its notice branch only when the tag equals "공지사항".
            string gongji_week = this.label_gongji.Tag.ToString();
            string yuilmonth = "";
            string dayok = "";
            dayok = load_gongji(clsWeb);
            // "ロ" is the download-failure marker. The web client is disposed on both the failure
            // path and the success path before the dialog opens, so no connection stays open while
            // the user edits.
            if (dayok == "ロ")
            {
                this.show_popup_message("웹서버 접속에 실패했습니다.\r\n인터넷 연결을 확인하신 후에 다시 시도해 보세요", kjuclass.Form1.image_selection.socket);
                clsWeb.Dispose();
                return;
            }
            clsWeb.Dispose();
            pop_addnae mm = new pop_addnae(this.comboBox1.Text);
            mm.Yuil = yuilmonth;
            mm.Editmode = true;
            mm.Nownae = dayok;
            mm.Headd = this.headd;
            mm.Gongji = true;

            // Only an OK result writes anything back; a cancelled dialog leaves the server text
            // untouched.
            if (mm.ShowDialog() == DialogResult.OK)
            {
                List<string> innae_edit = mm.Innae;
                List<string> outnae_edit = mm.Outnae;

                if (this.in_dell_nae(innae_edit, outnae_edit, gongji_week))
                {
                    this.refresh_all();
                }
            }
        } 
        /// <summary>
        /// Maps "0" through "5" to the day names from Sunday to Friday. Every other value,
        /// including "6", "7", "" or null, falls through to "토" (Saturday). Example: "3" returns
        /// "수".
        /// </summary>
        private string get_yuil_from_idx(string idx)
        {
            if (idx == "0")
            {
                return "일";
            }
            else if (idx == "1")
            {
                return "월";
            }
            else if (idx == "2")
            {
                return "화";
            }
            else if (idx == "3")
            {
                return "수";
            }
            else if (idx == "4")
            {
                return "목";
            }
            else if (idx == "5")
            {
                return "금";
            }
            else
            {
                return "토";
            }
        }
        /// <summary>
        /// myschedule[0] is split on 'コ'. If there are at least 12 pieces, month "1" to "12" picks
        /// piece mm-1, so "3" returns piece 2. Fewer than 12 pieces returns "". mm must parse as an
        /// integer within the piece count.
        /// </summary>
        private string get_month_memo(string mm)
        {
            string[] memos = this.myschedule[0].Split(new char[] { 'コ' });
            if (memos.Length >= 12)
            {
                return memos[Int32.Parse(mm) - 1];
            }
            else
            {
                return "";
            }
        }
        private void 복무사항추가및수정ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // joungryu "5" is a view-only mode: a popup is shown and the editor never opens.
            if (joungryu == "5")
            {
                this.show_popup_message("본 화면에서는 조회만 가능합니다. 내용을 추가 또는 수정하시려면 해당 메뉴로 들어가시기 바랍니다.", kjuclass.Form1.image_selection.eye);
                return;
            }

            this.show_edit_click_date();
        }
        /// <summary>
        /// Opens the duty editor for whichever label was clicked last. A tag of "공지사항" edits the
        /// notice text under the combo box key. Any other tag is split on '_': part 2 is the
        /// weekday index and part 3 is a date. For example, tag "x_x_3_4.15" gives Yuil "수", gg_ye
        /// "4.15" and click_month "4". The clicked week is downloaded, and only the day at
        /// click_yuilidx is handed to the dialog.
        /// </summary>
        private void show_edit_click_date()
        {
            if (!Class1.IsConnectedToInternet())
            {
                this.show_popup_message("컴퓨터가 인터넷에 연결되지 않았습니다. 인터넷 연결을 확인하신 후에 다시 시도해 보세요.", kjuclass.Form1.image_selection.wifi);
                return;
            }
            dravalio.web_hamsu.Form1 clsWeb = new dravalio.web_hamsu.Form1(1);
            string gg_ye = "";
            string tt = this.click_label.Tag.ToString();
            string yuilmonth = "";
            string dayok = "";

            // click_yuilidx picks the day inside the week. It must be 0 to 6, because the week
            // text is required to have exactly seven fields below.
            int yuilidx = this.click_yuilidx;

            if (tt == "공지사항")
            {
                dayok = load_gongji(clsWeb);
                if (dayok == "ロ")
                {
                    this.show_popup_message("웹서버 접속에 실패했습니다.\r\n인터넷 연결을 확인하신 후에 다시 시도해 보세요", kjuclass.Form1.image_selection.socket);
                    clsWeb.Dispose();
                    return;
                }
                gg_ye = this.comboBox1.Text;
            }
            else
            {
                dayok = this.load_weekt_nae(this.click_weekt, clsWeb);
                if (dayok == "ロ")
                {
                    this.show_popup_message("웹서버 접속에 실패했습니다.\r\n인터넷 연결을 확인하신 후에 다시 시도해 보세요", kjuclass.Form1.image_selection.socket);
                    clsWeb.Dispose();
                    return;
                }
                string[] week_days = dayok.Split(new char[] { 'ヲ' });
                // Week text with any field count other than seven is reported the same way as a
                // failed download, so week_days[yuilidx] below always indexes a seven-slot array.
                if (week_days.Length != 7)
                {
                    this.show_popup_message("웹서버 접속에 실패했습니다.\r\n인터넷 연결을 확인하신 후에 다시 시도해 보세요", kjuclass.Form1.image_selection.socket);
                    clsWeb.Dispose();
                    return;
                }
                dayok = week_days[yuilidx];

                string[] tag_parts = tt.Split(new char[] { '_' });
                gg_ye = tag_parts[3];
                // click_month is set from the date before the dialog opens, so it changes even if
                // the user cancels.
                this.click_month = gg_ye.Split('.')[0];

                yuilmonth = this.get_yuil_from_idx(tag_parts[2]);
            }
            clsWeb.Dispose();
            // The dialog receives the date string (or the combo box text for notices), the chosen
            // day's entry text and the server root g_server.
            pop_bokmu_list mm = new pop_bokmu_list(gg_ye);
            mm.Yuil = yuilmonth;
            mm.Editmode = true;
            mm.Nownae = dayok;
            mm.Headd = this.headd;
            mm.G_server = this.g_server;
            if (mm.ShowDialog() == DialogResult.OK)
            {
                // The range chosen in the dialog is stored on the form before in_dell_nae runs,
                // because that method reads gigan to decide whether to take the range path. It is
                // cleared afterwards so the next edit goes back to the single-day path.
                this.gigan = mm.Gigan;
                if (tt != "공지사항")
                {
                    List<string> morelist = mm.More_naelist;
                    List<string> dell_web_filelist = mm.Dell_web_filelist;
                    List<string> upload_web_filelist = mm.Upload_web_filelist;

                    // Attached-file changes are pushed before the day's entries are merged, and
                    // only for day edits, never for notices.
                    this.webup_file_morefile(gg_ye, morelist, dell_web_filelist, upload_web_filelist);
                }
                List<string> innae_edit = mm.Innae;
                List<string> outnae_edit = mm.Outnae;

                if (this.in_dell_nae(innae_edit, outnae_edit, tt))
                {
                    this.refresh_all();
                }
                this.gigan = "";
            }
        }
        /// <summary>
        /// Picks one day's text out of a week's text. "ロ" as input, or any split that does not give
        /// exactly seven fields, returns "ロ". yuilidxx must be 0 to 6.
        /// </summary>
        private string get_dd_nae(string nownae, int yuilidxx)
        {
            if (nownae == "ロ")
            {
                return "ロ";
            }
            string[] week_days = nownae.Split(new char[] { 'ヲ' });
            if (week_days.Length != 7)
            {
                return "ロ";
            }
            return week_days[yuilidxx];
        }

        /// <summary>
        /// Merges added and removed entries into the server text for the tag's target. For a day,
        /// only the click_yuilidx field of click_weekt is rebuilt, and the whole week is uploaded.
        /// The method returns true only when that week upload succeeds. The notice branch calls
        /// refresh itself and leaves success false, so callers do not also call refresh_all for
        /// notices.
        /// </summary>
        private bool in_dell_nae(List<string> in_nae, List<string> out_nae, string tagg)
        {
            bool success = false;

            // 기간용
            if (this.gigan != "" && this.headd == "▶")
            {
                // The range path uses only the first added entry, in_nae[0]. It runs before the
                // null and empty checks below, so in_nae must hold at least one item whenever
                // gigan is set and headd is "▶".
                return this.in_dell_nae_gigan(in_nae[0], this.gigan);
            }
            
            // If there is nothing to add or remove (both lists null, or every list that is present
            // is empty), the method returns false before any web client is created.
            if (in_nae == null && out_nae == null)
            {
                return false;
            }
            else if (in_nae == null && out_nae != null)
            {
                if (out_nae.Count == 0)
                {
                    return false;
                }
            }
            else if (in_nae != null && out_nae == null)
            {
                if (in_nae.Count == 0)
                {
                    return false;
                }
            }
            else if (in_nae != null && out_nae != null)
            {
                if (in_nae.Count == 0 && out_nae.Count == 0)
                {
                    return false;
                }
            }
            dravalio.web_hamsu.Form1 clsWeb = new dravalio.web_hamsu.Form1(1);
            if (tagg == "공지사항")
            {
                string sebuk = "";
                string given = this.load_gongji(clsWeb);
                if (given != "ロ")
                {
                    // The notice text is a 'レ' list. Additions skip exact duplicates, and each
                    // removal drops only the first equal item. Empty items are dropped when the
                    // text is rebuilt. Example: "AレB" with in ["C","A"] and out ["B"] becomes
                    // "AレC".
                    List<string> sebukList = new List<string>(given.Split(new char[] { 'レ' }));
                    if (in_nae != null)
                    {
                        foreach (string ii in in_nae)
                        {
                            if (!sebukList.Contains(ii))
                            {
                                sebukList.Add(ii);
                            }
                        }
                    }
                    if (out_nae != null)
                    {
                        foreach (string ii in out_nae)
                        {
                            int idxx = sebukList.IndexOf(ii);
                            if (idxx != -1)
                            {
                                sebukList.RemoveAt(idxx);
                            }
                        }
                    }
                    foreach (string uu in sebukList)
                    {
                        if (uu != "")
                        {
                            sebuk = sebuk + uu + "レ";
                        }
                    }
                    sebuk = sebuk.TrimEnd(new char[] { 'レ' });

                    // The notice file address is g_server plus the combo box text plus g, the same
                    // key used when it was read.
                    if (clsWeb.edit_web_textfile(this.g_server + this.comboBox1.Text + this.g, sebuk))
                    {
                        this.refresh();
                    }
                    else
                    {
                        this.show_popup_message("웹서버 접속에 실패했습니다.\r\n인터넷 연결을 확인하신 후에 다시 시도해 보세요", kjuclass.Form1.image_selection.socket);
                    }
                }
                else
                {
                    this.show_popup_message("웹서버 접속에 실패했습니다.\r\n인터넷 연결을 확인하신 후에 다시 시도해 보세요", kjuclass.Form1.image_selection.socket);
                }
            }
            else
            {
                string nowweek = this.load_weekt_nae(this.click_weekt, clsWeb);
                // The split happens before the "ロ" check. week_days is kept to rebuild the full
                // week afterwards, with only the clicked day replaced.
                string[] week_days = nowweek.Split(new char[] { 'ヲ' });
                if (nowweek != "ロ")
                {
                    string nownae = this.get_dd_nae(nowweek, this.click_yuilidx);
                    if (nownae == "ロ")
                    {
                        this.show_popup_message("웹서버 접속에 실패했습니다1.\r\n인터넷 연결을 확인하신 후에 다시 시도해 보세요", kjuclass.Form1.image_selection.socket);
                        clsWeb.Dispose();
                        return false;
                    }
                    List<string> nnn = new List<string>(nownae.Split(new char[] { 'レ' }));

                    // Removals run before additions. An entry that is not found verbatim is passed
                    // to set_bokmu_41_dell, which can remove its listed names from a merged "▶"
                    // 41조 entry in nnn. Only the change to nnn matters; the return value is
                    // ignored.
                    if (out_nae!=null)
                    {
                        foreach (string ii in out_nae)
                        {
                            int idxx = nnn.IndexOf(ii);
                            if (idxx != -1)
                            {
                                nnn.RemoveAt(idxx);
                            }
                            else
                            {
                                this.set_bokmu_41_dell(ii, nnn);
                            }
                        }
                    }

                    if (in_nae != null)
                    {
                        // Each new entry first goes through set_gongmun_edit, which may take the
                        // place of an existing "◆" entry with the same file field. It then goes
                        // through set_bokmu_41, which may merge it into an existing 41조 entry and
                        // return "". Only a non-empty result is appended.
                        foreach (string ii in in_nae)
                        {
                            if (!nnn.Contains(ii))
                            {
                                string kk = this.set_gongmun_edit(ii, nnn);    // 행정용무 수정이면 앞단계용무 삭제하고 당단계용무만
                                kk = this.set_bokmu_41(kk, nnn);
                                if (kk != "")
                                {
                                    nnn.Add(kk);                                // 일반 복무 추가
                                }
                            }
                        }
                    }

                    string kkss = "";
                    foreach (string yy in nnn)
                    {
                        if (yy != "")
                        {
                            kkss = kkss + yy + "レ";
                        }
                    }
                    kkss = kkss.TrimEnd(new char[] { 'レ' });

                    // When anyok is set, the rebuilt day text is also kept in any_edit for use
                    // outside this method.
                    if (this.anyok)
                    {
                        this.any_edit = kkss;
                    }

                    // Only the clicked slot is replaced; the other six day fields are re-joined
                    // unchanged with 'ヲ', and the Substring call drops the trailing separator.
                    // Example: ["a","b","","","","",""] with slot 1 set to "x" gives "aヲxヲヲヲヲヲ".
                    int indexx = this.click_yuilidx;
                    List<string> all_nnn = new List<string>(week_days);
                    all_nnn[indexx] = kkss;

                    string allww = "";
                    foreach (string ii in all_nnn)
                    {
                        allww = allww + ii + "ヲ";
                    }
                    allww = allww.Substring(0, allww.Length - 1);

                    if (this.upload_weekt_nae(this.click_weekt, allww, clsWeb))
                    {
                        success = true;
                    }
                    else
                    {
                        this.show_popup_message("수정한 내용을 웹서버에 올리는 데 실패했습니다.\r\n인터넷 연결을 확인하신 후에 다시 시도해 보세요", kjuclass.Form1.image_selection.socket);
                    }
                }
                else
                {
                    this.show_popup_message("웹서버 접속에 실패했습니다3.\r\n인터넷 연결을 확인하신 후에 다시 시도해 보세요", kjuclass.Form1.image_selection.socket);
                }
            }
            clsWeb.Dispose();

            return success;
        }

        /// <summary>
        /// Adds one entry to every working day in a range written as "start_end". Each end's amd is
        /// looked up to get its mdno. The rows between the two mdno values are then read in order,
        /// keeping days that are not 일 or 토 and whose bcolor is not 50, 0 or 31. For each kept day
        /// it records the week key atweek (once per week, in order) and a "week_day" pair. The
        /// weeks are downloaded together, each day is edited in memory, and every week is uploaded
        /// back.
        /// </summary>
        private bool in_dell_nae_gigan(string in_nae, string gigan2)
        {
            if (in_nae == "")
            {
                // An empty entry or an empty range returns false before the database is opened.
                return false;
            }
            if (gigan2 == "")
            {
                return false;
            }

            List<string> listss;
            List<string> mondaylist = new List<string>();
            List<string> yuillist = new List<string>();

            string[] gigan_dates = gigan2.Split(new char[] { '_' });
            // A range with no '_' gives a single piece and is refused; pieces after the second are
            // ignored.
            if (gigan_dates.Length < 2)
            {
                return false;
            }

            OleDbConnection conn0 = new OleDbConnection(ConStr);
            conn0.Open();

            string gb1 = "";
            string gb2 = "";

            string select = "Select mdno From sm_mdm Where amd = ?";
            OleDbCommand cmd = new OleDbCommand(select, conn0);
            cmd.Parameters.AddWithValue("@amd", gigan_dates[0]);
            OleDbDataReader dr = cmd.ExecuteReader();
            // If amd matches several rows, the last row read wins. If nothing matches, gb1 or gb2
            // stays "" and the range is refused below.
            while (dr.Read())
            {
                gb1 = dr[0].ToString();
            }
            dr.Close();

            select = "Select mdno From sm_mdm Where amd = ?";
            OleDbCommand cmd3 = new OleDbCommand(select, conn0);
            cmd3.Parameters.AddWithValue("@amd", gigan_dates[1]);
            dr = cmd3.ExecuteReader();
            while (dr.Read())
            {
                gb2 = dr[0].ToString();
            }
            dr.Close();
            if (gb1 == "" || gb2 == "")
            {
                conn0.Close();
                return false;
            }

            // The two mdno values read above are put straight into the query text. The range
            // includes both ends, and ordering by mdno keeps mondaylist in calendar order.
            select = "Select atweek, ay, bcolor From sm_mdm Where mdno >= " + gb1 + " and mdno <= " + gb2 + " order by mdno";
            OleDbCommand cmd2 = new OleDbCommand(select, conn0);
            dr = cmd2.ExecuteReader();
            while (dr.Read())
            {
                string ssweek = dr[1].ToString();
                string cccolor = dr[2].ToString();
                if (ssweek != "일" && ssweek != "토" && cccolor != "50" && cccolor != "0" && cccolor != "31")
                {
                    string monday = dr[0].ToString();
                    if (!mondaylist.Contains(monday))
                    {
                        mondaylist.Add(monday);
                    }
                    yuillist.Add(monday + "_" + ssweek);
                }
            }
            dr.Close();
            // Fallback: if every day in the range is a weekend or has one of the excluded colors,
            // the same query runs again and every day is taken. A range covering only a Saturday
            // still receives the entry.
            if (mondaylist.Count == 0)
            {
                OleDbCommand cmd4 = new OleDbCommand(select, conn0);
                dr = cmd4.ExecuteReader();
                while (dr.Read())
                {
                    string ssweek = dr[1].ToString();
                    string monday = dr[0].ToString();
                    if (!mondaylist.Contains(monday))
                    {
                        mondaylist.Add(monday);
                    }
                    yuillist.Add(monday + "_" + ssweek);
                }
                dr.Close();
            }
            conn0.Close();

            // listss matches mondaylist index for index. Both the edit loop and the upload loop
            // below rely on this.
            listss = this.download_fromweb_allweeknae_atonce(mondaylist);
            // A failed batch download comes back as a single "ロ" element; more than 8 weeks are
            // read one by one, and a week that failed holds "ロ" in its place.
            if (listss.Count == 0 || listss.Contains("ロ"))
            {
                this.show_popup_message("웹 서버에서 데이터를 불러오는 데 실패했습니다.\r\n인터넷 연결을 확인한 후에 다시 시도해 보세요.", kjuclass.Form1.image_selection.socket);
                return false;
            }

            // Each pair is split back into a week key and a day name; add_bokmu_from_week_yuil
            // edits the matching week text inside listss in place.
            foreach (string uu in yuillist)
            {
                string[] day_parts = uu.Split(new char[] { '_' });
                this.add_bokmu_from_week_yuil(listss, mondaylist, day_parts[0], day_parts[1], in_nae);
            }

            bool check_allok = true;
            dravalio.web_hamsu.Form1 clsWebb = new dravalio.web_hamsu.Form1(1);
            // Weeks are uploaded in mondaylist order. At the first failure the loop stops, so
            // earlier weeks stay changed on the server and later ones do not.
            for (int ii = 0; ii < mondaylist.Count; ii++)
            {
                if (!this.upload_weekt_nae(mondaylist[ii], listss[ii], clsWebb))
                {
                    this.show_popup_message("수정한 내용을 웹서버에 올리는 데 실패했습니다.\r\n인터넷 연결을 확인하신 후에 다시 시도해 보세요", kjuclass.Form1.image_selection.socket);
                    check_allok = false;
                    break;
                }
            }
            clsWebb.Dispose();
            return check_allok;
        }

        /// <summary>
        /// Applies one added entry to one day of one downloaded week, in memory. It locates the
        /// week's text by the week key's index, converts the day name with get_firstidx_fromyuil,
        /// and runs the same set_gongmun_edit then set_bokmu_41 steps used by in_dell_nae. It then
        /// writes the rebuilt week back into s_allweek_nae at the same index. An unknown week does
        /// nothing. A week that does not split into seven fields shows a popup and is left
        /// unchanged.
        /// </summary>
        private void add_bokmu_from_week_yuil(List<string> s_allweek_nae, List<string> s_allweek, string week, string yuil, string nae)
        {
            int idxx = s_allweek.IndexOf(week);
            if (idxx == -1)
            {
                return;
            }
            int yuilidx = get_firstidx_fromyuil(yuil);
            string nownae = s_allweek_nae[idxx];
            string[] allyuil = nownae.Split(new char[] { 'ヲ' });
            string nn = this.get_dd_nae(nownae, yuilidx);
            if (nn == "ロ")
            {
                this.show_popup_message("웹서버 접속에 실패했습니다1.\r\n인터넷 연결을 확인하신 후에 다시 시도해 보세요", kjuclass.Form1.image_selection.socket);
                return;
            }
            List<string> mlist = new List<string>(nn.Split(new char[] { 'レ' }));

            string kk = nae;
            // An exact duplicate of an existing entry is not added again, so applying the same
            // range twice does not double plain entries.
            if (!mlist.Contains(kk))
            {
                string kkk = this.set_gongmun_edit(kk, mlist);      // 행정용무 수정이면 앞단계용무 삭제하고 당단계용무만
                kkk = this.set_bokmu_41(kkk, mlist);
                if (kkk != "")
                {
                    mlist.Add(kkk);                                // 일반 복무 추가
                }
            }

            string kkss = "";
            foreach (string yy in mlist)
            {
                if (yy != "")
                {
                    kkss = kkss + yy + "レ";
                }
            }
            kkss = kkss.TrimEnd(new char[] { 'レ' });

            List<string> all_nnn = new List<string>(allyuil);
            // Only the chosen day's slot changes; the other six fields are re-joined as they were.
            all_nnn[yuilidx] = kkss;

            string allww = "";
            foreach (string aa in all_nnn)
            {
                allww = allww + aa + "ヲ";
            }
            allww = allww.Substring(0, allww.Length - 1);
            s_allweek_nae[idxx] = allww;
        }

        /// <summary>
        /// Downloads the text for a list of weeks with as few requests as possible. One week uses
        /// load_weekt_nae, two use load_weekt_nae2 split on '$', and three to eight use the
        /// matching read_web_textfileN_nae call, whose reply joins the weeks with '$'. More than
        /// eight weeks are read one by one. A failed batch returns the single-element list ["ロ"].
        /// An empty input matches no branch, so the loop runs zero times and an empty list comes
        /// back.
        /// </summary>
        private List<string> download_fromweb_allweeknae_atonce(List<string> allweeks)
        {
            if (allweeks.Count > 8)
            {
                return this.download_fromweb_allweeknae(allweeks);
            }
            List<string> allweeknaes = new List<string>();

            dravalio.web_hamsu.Form1 clsWeb = new dravalio.web_hamsu.Form1(1);
            int sz = allweeks.Count;
            string robo = "";

            if (sz == 1)
            {
                allweeknaes.Add(this.load_weekt_nae(allweeks[0], clsWeb));
                return allweeknaes;
            }
            else if (sz == 2)
            {
                string[] two_weeks = this.load_weekt_nae2(allweeks[0], allweeks[1], clsWeb).Split(new char[] { '$' });
                if (two_weeks.Length < 2)
                {
                    allweeknaes.Add("ロ");
                    return allweeknaes;
                }
                allweeknaes.Add(two_weeks[0]);
                allweeknaes.Add(two_weeks[1]);
                return allweeknaes;
            }
            else if (sz == 3)
            {
                robo = clsWeb.read_web_textfile3_nae(g_server + allweeks[0] + this.g, g_server + allweeks[1] + this.g, g_server + allweeks[2] + this.g);
                // A reply without '$' cannot hold several weeks, so it is treated as a failed
                // download.
                if (robo == "ロ" || !robo.Contains("$"))
                {
                    allweeknaes.Add("ロ");
                    return allweeknaes;
                }
               }
            else if (sz == 4)
            {
                robo = clsWeb.read_web_textfile4_nae(g_server + allweeks[0] + this.g, g_server + allweeks[1] + this.g, g_server + allweeks[2] + this.g, g_server + allweeks[3] + this.g);
                if (robo == "ロ" || !robo.Contains("$"))
                {
                    allweeknaes.Add("ロ");
                    return allweeknaes;
                }
            }
            else if (sz == 5)
            {
                robo = clsWeb.read_web_textfile5_nae(g_server + allweeks[0] + this.g, g_server + allweeks[1] + this.g, g_server + allweeks[2] + this.g, g_server + allweeks[3] + this.g, g_server + allweeks[4] + this.g);
                if (robo == "ロ" || !robo.Contains("$"))
                {
                    allweeknaes.Add("ロ");
                    return allweeknaes;
                }
            }
            else if (sz == 6)
            {
                robo = clsWeb.read_web_textfile6_nae(g_server + allweeks[0] + this.g, g_server + allweeks[1] + this.g, g_server + allweeks[2] + this.g, g_server + allweeks[3] + this.g, g_server + allweeks[4] + this.g, g_server + allweeks[5] + this.g);
                if (robo == "ロ" || !robo.Contains("$"))
                {
                    allweeknaes.Add("ロ");
                    return allweeknaes;
                }
            }
            else if (sz == 7)
            {
                robo = clsWeb.read_web_textfile7_nae(g_server + allweeks[0] + this.g, g_server + allweeks[1] + this.g, g_server + allweeks[2] + this.g, g_server + allweeks[3] + this.g, g_server + allweeks[4] + this.g, g_server + allweeks[5] + this.g, g_server + allweeks[6] + this.g);
                if (robo == "ロ" || !robo.Contains("$"))
                {
                    allweeknaes.Add("ロ");
                    return allweeknaes;
                }
            }

            else if (sz == 8)
            {
                robo = clsWeb.read_web_textfile8_nae(g_server + allweeks[0] + this.g, g_server + allweeks[1] + this.g, g_server + allweeks[2] + this.g, g_server + allweeks[3] + this.g, g_server + allweeks[4] + this.g, g_server + allweeks[5] + this.g, g_server + allweeks[6] + this.g, g_server + allweeks[7] + this.g);
                if (robo == "ロ" || !robo.Contains("$"))
                {
                    allweeknaes.Add("ロ");
                    return allweeknaes;
                }
            }

            // Only the first sz pieces are used, and each passes through check_fix_weeknae before
            // it is stored, in the same order as allweeks.
            string[] alldds = robo.Split(new char[] { '$' });
            for (int ii = 0; ii < sz; ii++)
            {
                allweeknaes.Add(this.check_fix_weeknae(alldds[ii]));
            }

            clsWeb.Dispose();
            return allweeknaes;
        }

        /// <summary>
        /// Same batching as download_fromweb_allweeknae_atonce, but the client is set to
        /// Ee_lastyear for the batched reads. Lists longer than 8 go through
        /// download_fromweb_allweeknae with the same flag.
        /// </summary>
        private List<string> download_fromweb_allweeknae_atonce_lastyear(List<string> allweeks)
        {
            if (allweeks.Count > 8)
            {
                return this.download_fromweb_allweeknae(allweeks, true);
            }
            List<string> allweeknaes = new List<string>();

            dravalio.web_hamsu.Form1 clsWeb = new dravalio.web_hamsu.Form1(1);
            // The flag is set before any read, so the one-week and two-week paths through
            // load_weekt_nae and load_weekt_nae2 also use this client's setting.
            clsWeb.Ee_lastyear = true;
            int sz = allweeks.Count;
            string robo = "";

            if (sz == 1)
            {
                allweeknaes.Add(this.load_weekt_nae(allweeks[0], clsWeb));
                return allweeknaes;
            }
            else if (sz == 2)
            {
                string[] two_weeks = this.load_weekt_nae2(allweeks[0], allweeks[1], clsWeb).Split(new char[] { '$' });
                if (two_weeks.Length < 2)
                {
                    allweeknaes.Add("ロ");
                    return allweeknaes;
                }
                allweeknaes.Add(two_weeks[0]);
                allweeknaes.Add(two_weeks[1]);
                return allweeknaes;
            }
            else if (sz == 3)
            {
                robo = clsWeb.read_web_textfile3_nae(g_server + allweeks[0] + this.g, g_server + allweeks[1] + this.g, g_server + allweeks[2] + this.g);
                if (robo == "ロ" || !robo.Contains("$"))
                {
                    allweeknaes.Add("ロ");
                    return allweeknaes;
                }
            }
            else if (sz == 4)
            {
                robo = clsWeb.read_web_textfile4_nae(g_server + allweeks[0] + this.g, g_server + allweeks[1] + this.g, g_server + allweeks[2] + this.g, g_server + allweeks[3] + this.g);
                if (robo == "ロ" || !robo.Contains("$"))
                {
                    allweeknaes.Add("ロ");
                    return allweeknaes;
                }
            }
            else if (sz == 5)
            {
                robo = clsWeb.read_web_textfile5_nae(g_server + allweeks[0] + this.g, g_server + allweeks[1] + this.g, g_server + allweeks[2] + this.g, g_server + allweeks[3] + this.g, g_server + allweeks[4] + this.g);
                if (robo == "ロ" || !robo.Contains("$"))
                {
                    allweeknaes.Add("ロ");
                    return allweeknaes;
                }
            }
            else if (sz == 6)
            {
                robo = clsWeb.read_web_textfile6_nae(g_server + allweeks[0] + this.g, g_server + allweeks[1] + this.g, g_server + allweeks[2] + this.g, g_server + allweeks[3] + this.g, g_server + allweeks[4] + this.g, g_server + allweeks[5] + this.g);
                if (robo == "ロ" || !robo.Contains("$"))
                {
                    allweeknaes.Add("ロ");
                    return allweeknaes;
                }
            }
            else if (sz == 7)
            {
                robo = clsWeb.read_web_textfile7_nae(g_server + allweeks[0] + this.g, g_server + allweeks[1] + this.g, g_server + allweeks[2] + this.g, g_server + allweeks[3] + this.g, g_server + allweeks[4] + this.g, g_server + allweeks[5] + this.g, g_server + allweeks[6] + this.g);
                if (robo == "ロ" || !robo.Contains("$"))
                {
                    allweeknaes.Add("ロ");
                    return allweeknaes;
                }
            }
            else if (sz == 8)
            {
                robo = clsWeb.read_web_textfile8_nae(g_server + allweeks[0] + this.g, g_server + allweeks[1] + this.g, g_server + allweeks[2] + this.g, g_server + allweeks[3] + this.g, g_server + allweeks[4] + this.g, g_server + allweeks[5] + this.g, g_server + allweeks[6] + this.g, g_server + allweeks[7] + this.g);
                if (robo == "ロ" || !robo.Contains("$"))
                {
                    allweeknaes.Add("ロ");
                    return allweeknaes;
                }
            }

            // Pieces are taken in request order, so the result index matches the allweeks index as
            // in the current-year version.
            string[] alldds = robo.Split(new char[] { '$' });
            for (int ii = 0; ii < sz; ii++)
            {
                allweeknaes.Add(this.check_fix_weeknae(alldds[ii]));
            }

            clsWeb.Dispose();
            return allweeknaes;
        }
        /// <summary>
        /// Reads each week separately on one shared client, with Ee_lastyear set from the argument.
        /// The result has the same length and order as allweeks.
        /// </summary>
        private List<string> download_fromweb_allweeknae(List<string> allweeks, bool ee_lastyear = false)
        {
            List<string> allweeknaes = new List<string>();
            dravalio.web_hamsu.Form1 clsWeb = new dravalio.web_hamsu.Form1(1);
            clsWeb.Ee_lastyear = ee_lastyear;

            foreach (string ss in allweeks)
            {
                allweeknaes.Add(this.load_weekt_nae(ss, clsWeb));
            }

            clsWeb.Dispose();

            return allweeknaes;
        }

        /// <summary>
        /// Applies attachment changes for a document in three steps, in this order: rewrite each
        /// attachment record file on the server, delete the listed files, then upload new files. A
        /// failure to read or write a record shows a popup and returns before any deletion or
        /// upload.
        /// </summary>
        private void webup_file_morefile(string mmdd, List<string> more_naelist, List<string> dell_web_filelist, List<string> upload_web_filelist)
        {
            // 대상일에 첨부자료 화일이 있으면
            dravalio.web_hamsu.Form1 clsWeb = new dravalio.web_hamsu.Form1(1);
            foreach (string ii in more_naelist)
            {
                // Each item holds an old record name and new record text separated by 'ム'. Items
                // without 'ム' are skipped silently.
                string[] nae_parts = ii.Split(new char[] { 'ム' });
                if (nae_parts.Length >= 2)
                {
                    string oldfilename = nae_parts[0];
                    // Removes the characters $ & " ' \ and + from the new text before it is
                    // merged.
                    string newfilename = nae_parts[1].Replace("$", "").Replace("&", "").Replace("\"", "").Replace("'", "").Replace("\\", "").Replace("+", "");
                    string webrobostr = this.read_morefilenae(oldfilename, clsWeb);
                    if (webrobostr != "ロ")
                    {
                        string edited_robo_nae = this.set_replyfile_morefile_web_now(oldfilename, webrobostr, newfilename, dell_web_filelist, upload_web_filelist);
                        // Record files are stored under a directory named by the first two
                        // characters of the file name. For example, a name starting "ab" is
                        // written to g_server + "ab/" + the name.
                        string tg = this.g_server + oldfilename.Substring(0, 2) + "/" + oldfilename;
                        if (clsWeb.edit_web_textfile(tg, edited_robo_nae))
                        {
                            continue;
                        }
                        else
                        {
                            this.show_popup_message("해당공문 관련 내용을 올리는 데 실패했습니다.", kjuclass.Form1.image_selection.socket);
                            clsWeb.Dispose();
                            return;
                        }
                    }
                    else
                    {
                        this.show_popup_message("해당공문 관련 내용을 올리는 데 실패했습니다.", kjuclass.Form1.image_selection.socket);
                        clsWeb.Dispose();
                        return;
                    }
                }
            }

            // 화일 웹서버에서 지우기
            if (dell_web_filelist != null)
            {
                if (dell_web_filelist.Count > 0)
                {
                    List<string> webdirs = new List<string>();
                    // Each file to delete uses the same two-character directory rule; the
                    // directory list and file list stay index-aligned for del_files.
                    for (int ii = 0; ii < dell_web_filelist.Count; ii++)
                    {
                        webdirs.Add(this.g_server + dell_web_filelist[ii].Substring(0, 2) + "/");
                    }
                    clsWeb.del_files(webdirs, dell_web_filelist);
                }
            }

            // 화일 웹서버에 올리기
            if (upload_web_filelist != null)
            {
                if (upload_web_filelist.Count > 0)
                {
                    List<string> urldir = new List<string>();
                    List<string> localfilenames = new List<string>();
                    List<string> webfilenames = new List<string>();
                    foreach (string jj in upload_web_filelist)
                    {
                        // Each upload item is "local コ web". A pair whose local name or web name
                        // has already been queued is skipped, so each local file and each web name
                        // is uploaded at most once.
                        string[] file_pair = jj.Split(new char[] { 'コ' });
                        if (!localfilenames.Contains(file_pair[0]) && !webfilenames.Contains(file_pair[1]))
                        {
                            urldir.Add(g_server + file_pair[1].Substring(0, 2) + "/");
                            localfilenames.Add(file_pair[0]);
                            webfilenames.Add(file_pair[1]);
                        }
                    }

                    string zip_password = "ZIP_PASSWORD_PLACEHOLDER";
                    // urldir, localfilenames and webfilenames are built in step, so index i in
                    // each refers to the same file.
                    clsWeb.up_file_zip(urldir, localfilenames, zip_password, webfilenames, false, "자료를 올리는 중입니다.", "성공적을 자료를 올렸습니다.");
                }
            }
            clsWeb.Dispose();
        }

        /// <summary>
        /// Merges the server copy of an attachment record (webnae) with the dialog's copy (nownae).
        /// Both copies are 'ヲ' fields: fields 0 and 1 are a header, field 2 is a 'レ' list of 'コ'
        /// file pairs, and field 3, if present, holds replies. The header comes from nownae only
        /// when the characters of morefilename from position 12 onward equal username_hakban;
        /// otherwise the server header is kept. A webnae of "#0" or with fewer than three fields
        /// returns nownae. A nownae that is too short returns webnae.
        /// </summary>
        private string set_replyfile_morefile_web_now(string morefilename, string webnae, string nownae, List<string> dell_web_filelist, List<string> upload_web_filelist)
        {
            bool boss = false;

            string filehakban = morefilename.Substring(12);
            if (filehakban == this.username_hakban)
            {
                boss = true;
            }

            if (webnae == "#0")
            {
                return nownae;
            }
            string[] web_parts = webnae.Split(new char[] { 'ヲ' });
            if (web_parts.Length < 3)
            {
                return nownae;
            }
            string[] web_files = web_parts[2].Split(new char[] { 'レ' });
            List<string> go_orig = new List<string>(web_files);

            string[] now_parts = nownae.Split(new char[] { 'ヲ' });
            if (nownae.Length < 3 || now_parts.Length < 3)
            {
                return webnae;
            }
            string[] now_files = now_parts[2].Split(new char[] { 'レ' });
            List<string> go_now = new List<string>(now_files);

            // Server files missing from the new list are added back, unless their web name (the
            // part after 'コ') is in dell_web_filelist.
            foreach (string ii in web_files)
            {
                if (ii.Contains("コ") && !go_now.Contains(ii))
                {
                    if (dell_web_filelist.Contains(ii.Split(new char[] { 'コ' })[1]))
                    {
                        // 화일변경된 것이면 go_now에 더하지 않았음
                    }
                    else
                    {
                        go_now.Add(ii);
                    }
                }
            }

            // Files in the new list that are not on the server are kept only if an upload with the
            // same web name is queued. For example, a pair whose web name is f2, with no queued
            // upload for f2, is removed from go_now.
            foreach (string ii in now_files)
            {
                if (ii.Contains("コ") && !go_orig.Contains(ii))
                {
                    string[] file_pair = ii.Split(new char[] { 'コ' });
                    bool iscon = false;
                    foreach (string oo in upload_web_filelist)
                    {
                        string[] upload_pair = oo.Split(new char[] { 'コ' });
                        if (file_pair[1] == upload_pair[1])
                        {
                            iscon = true;
                            break;
                        }
                    }
                    if (!iscon)
                    {
                        go_now.Remove(ii);
                    }
                }
            }

            // The header is built with the separators included, so the file list follows straight
            // after it.
            string conn_sang = now_parts[0] + "ヲ"  + now_parts[1] + "ヲ" ;
            if (!boss)
            {
                conn_sang = web_parts[0] + "ヲ" + web_parts[1] + "ヲ" ;
            }

            foreach (string ii in go_now)
            {
                conn_sang = conn_sang + ii + "レ";
            }
            conn_sang = conn_sang.TrimEnd(new char[] { 'レ' });

            string conn_reply = "";
            List<string> go_reli = new List<string>();
            // Replies from other users on the server are kept, a reply's first 'コ' field being its
            // user. The dialog's whole reply field is then appended, so this user's reply is
            // replaced rather than added twice.
            if (web_parts.Length >= 4)
            {
                foreach (string oo in web_parts[3].Split(new char[] { 'レ' }))
                {
                    string[] reply_parts = oo.Split(new char[] { 'コ' });
                    if (this.username_hakban != reply_parts[0])
                    {
                        go_reli.Add(oo);
                    }
                }
            }
            if (now_parts.Length >= 4)
            {
                go_reli.Add(now_parts[3]);
            }
            foreach (string ii in go_reli)
            {
                conn_reply = conn_reply + ii + "レ";
            }
            conn_reply = conn_reply.TrimEnd(new char[] { 'レ' });

            // With no replies at all, the result has three fields and no trailing 'ヲ'.
            if (conn_reply != "")
            {
                return conn_sang + "ヲ" + conn_reply;
            }
            else
            {
                return conn_sang;
            }
        }

        /// <summary>
        /// Handles a "◆" entry with 'コ' fields, where field 2 is a file name whose characters from
        /// position 12 name its owner. If the owner is the current user, the new entry takes the
        /// place of the first existing "◆" entry with the same field 2. Otherwise the existing
        /// entry keeps fields 0 to 2 and takes only field 3 from the new entry, which therefore
        /// needs at least four fields. With no match, the input comes back unchanged and nnn is not
        /// touched.
        /// </summary>
        private string set_gongmun_edit(string comenae, List<string> nnn)
        {
            if (comenae == "")
            {
                return comenae;
            }
            if (comenae[0].ToString() != "◆")
            {
                return comenae;
            }

            string[] new_parts = comenae.Split(new char[] { 'コ' });
            string newfilename = new_parts[2];
            if (newfilename.Length < 10)
            {
                return comenae;
            }
            string userss = new_parts[2].Substring(12);
            string wewe = "";
            int idxx = -1;
            if (userss == this.username_hakban)
            {
                wewe = comenae;
                for (int ii = 0; ii < nnn.Count; ii++)
                {
                    string jj = nnn[ii];
                    if (jj != "")
                    {
                        if (jj[0].ToString() == "◆")
                        {
                            string[] old_parts = jj.Split(new char[] { 'コ' });
                            if (old_parts.Length >= 4)
                            {
                                if (old_parts[2] == newfilename)
                                {
                                    idxx = ii;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                for (int ii = 0; ii < nnn.Count; ii++)
                {
                    string jj = nnn[ii];
                    if (jj != "")
                    {
                        if (jj[0].ToString() == "◆")
                        {
                            string[] old_parts = jj.Split(new char[] { 'コ' });
                            if (old_parts.Length >= 4)
                            {
                                if (old_parts[2] == newfilename)
                                {
                                    wewe = old_parts[0] + "コ" + old_parts[1] + "コ" + old_parts[2] + "コ" + new_parts[3];
                                    idxx = ii;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // The matched old entry is removed from nnn, so appending the returned string leaves
            // one copy instead of two.
            if (wewe != "" && idxx != -1)
            {
                nnn.RemoveAt(idxx);
                return wewe;
            }
            else
            {
                return comenae;
            }
        }

        /// <summary>
        /// Merges a "▶" entry whose field 1 contains "41조" and which has at least four 'コ' fields
        /// into the first such entry already in nnn. The comma lists after "▶" in field 0 are
        /// joined without duplicates. Example: existing "▶a,bコ…" and new "▶b,cコ…" become "▶a,b,c",
        /// keeping the existing entry's fields 1 to 3. The updated entry is written into nnn, and
        /// "" is returned so the caller appends nothing. With no existing entry, nn is returned.
        /// </summary>
        private string set_bokmu_41(string nn, List<string> nnn)
        {
            if (nn == "")
            {
                return nn;
            }
            if (nn[0].ToString() != "▶")
            {
                return nn;
            }

            string[] new_parts = nn.Split(new char[] { 'コ' });
            if (new_parts[0] == "")
            {
                return nn;
            }
            if (new_parts.Length < 4)
            {
                return nn;
            }
            if (!new_parts[1].Contains("41조"))
            {
                return nn;
            }
            string zz = "";
            int idxx = -1;
            for (int ii = 0; ii < nnn.Count; ii++)
            {
                string jj = nnn[ii];
                if (jj != "")
                {
                    if (jj[0].ToString() == "▶")
                    {
                        string[] old_parts = jj.Split(new char[] { 'コ' });
                        if (old_parts.Length >= 4)
                        {
                            if (old_parts[0] != "")
                            {
                                if (old_parts[1].Contains("41조"))
                                {
                                    List<string> wewe = new List<string>(old_parts[0].Substring(1).Split(new char[] { ',' }));
                                    foreach (string nn3 in new_parts[0].Substring(1).Split(new char[] { ',' }))
                                    {
                                        if (!wewe.Contains(nn3))
                                        {
                                            wewe.Add(nn3);
                                        }
                                    }
                                    string pp = "▶";
                                    foreach (string nn3 in wewe)
                                    {
                                        pp = pp + nn3 + ",";
                                    }
                                    pp = pp.TrimEnd(new char[] { ',' });

                                    zz = pp + "コ" + old_parts[1] + "コ" + old_parts[2] + "コ" + old_parts[3];
                                    idxx = ii;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            if (idxx != -1)
            {
                nnn[idxx] = zz;
                return "";
            }
            else
            {
                return nn;
            }
        }
        /// <summary>
        /// Reverses set_bokmu_41. If the exact entry is in nnn, it is removed. Otherwise the new
        /// entry's names are removed from the comma list of the first "▶" 41조 entry in nnn.
        /// Example: "▶a,b,c" minus "▶b" gives "▶a,c". Removing every name leaves an entry that
        /// starts "▶コ". The return value is "ノ" when nnn was changed and nn otherwise.
        /// </summary>
        private string set_bokmu_41_dell(string nn, List<string> nnn)
        {
            if (nn == "")
            {
                return nn;
            }
            if (nn[0].ToString() != "▶")
            {
                return nn;
            }

            string[] new_parts = nn.Split(new char[] { 'コ' });
            if (new_parts[0] == "")
            {
                return nn;
            }
            if (new_parts.Length < 4)
            {
                return nn;
            }
            if (!new_parts[1].Contains("41조"))
            {
                return nn;
            }

            int ppp = nnn.IndexOf(nn);
            if (ppp != -1)
            {
                nnn.RemoveAt(ppp);
                return "ノ";
            }

            string zz = "";
            int idxx = -1;
            for (int ii = 0; ii < nnn.Count; ii++)
            {
                string jj = nnn[ii];
                if (jj != "")
                {
                    if (jj[0].ToString() == "▶")
                    {
                        string[] old_parts = jj.Split(new char[] { 'コ' });
                        if (old_parts.Length >= 4)
                        {
                            if (old_parts[0] != "")
                            {
                                if (old_parts[1].Contains("41조"))
                                {
                                    List<string> wewe = new List<string>(old_parts[0].Substring(1).Split(new char[] { ',' }));
                                    foreach (string nn3 in new_parts[0].Substring(1).Split(new char[] { ',' }))
                                    {
                                        // Only the first equal name is removed for each name in
                                        // the new list.
                                        int ss = wewe.IndexOf(nn3);
                                        if (ss != -1)
                                        {
                                            wewe.RemoveAt(ss);
                                        }
                                    }
                                    string pp = "▶";
                                    foreach (string nn3 in wewe)
                                    {
                                        pp = pp + nn3 + ",";
                                    }
                                    pp = pp.TrimEnd(new char[] { ',' });

                                    zz = pp + "コ" + old_parts[1] + "コ" + old_parts[2] + "コ" + old_parts[3];

                                    idxx = ii;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            if (idxx != -1)
            {
                nnn[idxx] = zz;
                return "ノ";
            }
            else
            {
                return nn;
            }
        }
    }
}
