/*
 * Manages the calendar form's own schedule entries. It chooses which context-menu items show for
 * the clicked grid cell and opens popups to add, edit, delete, hide or show entries. Results are
 * written into the in-memory myschedule list or through in_dell_nae, and today-relevant changes
 * are broadcast over UDP. Mouse handlers first record the clicked cell in shared fields
 * (click_label, click_weekt, click_yuilidx, clicl_row_idx), and headd selects the entry kind; the
 * menu and popup methods then read these fields, so a click must be recorded before any action
 * runs. myschedule holds day slots of entries joined by レ, with slot 0 holding twelve month memos
 * joined by コ. my_donegongmun holds hidden keys and my_donegongmun_ok holds completed keys;
 * set_myschedule_from_web parses all three from stored text, and upload_myschedule_all writes them
 * back in the same layout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using dravalio.schoolmaster.smhamsu;

namespace dravalio.schoolmaster.month_gongmun
{
    public partial class Form1 : Form
    {
        #region 공문작성할 때(직접) 가까이에서 보여주기
        #region     공문 컨텍스트 메뉴 보여주기
        /// <summary>
        /// Sets the visibility of every contextMenuStrip3 item for the clicked grid cell. The rules
        /// run in order and each later rule can override an earlier one, so moving a block changes
        /// which items end up visible.
        /// </summary>
        private void set_contextmenu3_item(DataGridView dg)
        {
            // No row selected, or an empty grid, starts with every row-specific item hidden; a
            // selected row starts with all of them shown.
            if (dg.RowCount == 0 || clicl_row_idx == -1)
            {
                //컨텍스트 메뉴목록 전부 숨기기
                보기ToolStripMenuItem.Visible = 수정ToolStripMenuItem1.Visible = 삭제ToolStripMenuItem.Visible=toolStripSeparator1.Visible = 다른달로보내기ToolStripMenuItem.Visible =숨기기ToolStripMenuItem.Visible= 보이기ToolStripMenuItem.Visible = false;
            }
            else
            {
                if (clicl_row_idx >= 0)
                {
                    보기ToolStripMenuItem.Visible = 수정ToolStripMenuItem1.Visible =삭제ToolStripMenuItem.Visible=toolStripSeparator1.Visible = 다른달로보내기ToolStripMenuItem.Visible =숨기기ToolStripMenuItem.Visible= 보이기ToolStripMenuItem.Visible = true;
                }
            }
            // For ♥ entries every row item is hidden and the method returns at once, so the
            // hide/show logic below never runs for them. The check also reads the clicked grid's
            // own head value, not only the current headd.
            if (headd == "♥" || get_headd_value(click_label)== "♥")
            {
                //가정통신문은 열차창, 다른달 메뉴가 필요없음 + 숨기기기능 
                보기ToolStripMenuItem.Visible = 수정ToolStripMenuItem1.Visible = 삭제ToolStripMenuItem.Visible = toolStripSeparator1.Visible = 다른달로보내기ToolStripMenuItem.Visible = 숨기기ToolStripMenuItem.Visible = 보이기ToolStripMenuItem.Visible = false;
                return;
            }
            // ♣ keeps only 숨기기/보이기 from the row items; unlike ♥ it falls through, so the later
            // rules still decide hide versus show.
            if (headd == "♣" || get_headd_value(click_label) == "♣") //창체
            {
                보기ToolStripMenuItem.Visible = 수정ToolStripMenuItem1.Visible = 삭제ToolStripMenuItem.Visible = toolStripSeparator1.Visible =다른달로보내기ToolStripMenuItem.Visible  =false;
                
            }
            // ▶, ☞ and ● lose only 보기. The else branch below applies only to the four head kinds
            // it names.
            if (headd == "▶"||headd== "☞" || headd=="●") //쪽지 주간계획
            {
                보기ToolStripMenuItem.Visible = false; //보기 안보임
            }
            else if (headd == "◆" || headd=="☎" || headd=="★" || headd=="♠") //학급일정 나의일정
            {
                //다른 사람내용 수정, 삭제 못하도록
                if (dg.RowCount > 0 && clicl_row_idx != -1)
                {
                    // Column 1 holds the entry text as コ-separated fields. myschedule_gomgmun_own
                    // decides ownership from these fields, and entries that are not owned lose
                    // edit, delete and move.
                    string[] arr = dg[1, clicl_row_idx].FormattedValue.ToString().Split('コ');
                    if (myschedule_gomgmun_own(arr) == false)
                    {
                        수정ToolStripMenuItem1.Visible = 삭제ToolStripMenuItem.Visible = 다른달로보내기ToolStripMenuItem.Visible = false;
                    }
                }
            }
            // ☞ entries, or any cell for which click_gyo_hangsa returns true, lose edit, delete,
            // move and the separator, whatever the earlier rules set.
            if(headd=="☞" || click_gyo_hangsa(dg))
            {
                수정ToolStripMenuItem1.Visible = 삭제ToolStripMenuItem.Visible = toolStripSeparator1.Visible = 다른달로보내기ToolStripMenuItem.Visible = false;
            }
            // joungryu here is the string field, so "5" is compared as text.
            if (joungryu == "5") //보기모드에서는 추가, 공문추가가 숨기기
            {
                추가ToolStripMenuItem.Visible  =수정ToolStripMenuItem1.Visible  = 공문추가ToolStripMenuItem.Visible  =false;
            }

            //숨기기 기능
            if (mymode == false)
            {
                // Outside my mode neither hide nor show is offered, and the return skips the 추가
                // reset below, so 추가 keeps whatever the earlier rules left.
                숨기기ToolStripMenuItem.Visible=false;
                보이기ToolStripMenuItem.Visible = false;
                return;
            }
            // In my mode 추가 is shown by default and then hidden again whenever a row is selected,
            // so adding is only offered on an empty spot.
            추가ToolStripMenuItem.Visible = true;
            if (clicl_row_idx != -1 && dg.RowCount > 0 && clicl_row_idx != -1)
            {
                추가ToolStripMenuItem.Visible = false;
                if (headd == "◆" || headd == "☎" || headd == "★" || headd == "♠"
                   || headd == "▶"
                     || headd == "●" || headd == "☞" || headd == "♣")
                {
                    // A hidden entry is shown in column 0 with a four-character "<숨김>" prefix,
                    // which is why exactly four characters are compared here.
                    string st = dg[0, clicl_row_idx].FormattedValue.ToString();
                    if (st.Length >= 4 && st.Substring(0, 4) == "<숨김>")
                    {
                        // Hidden rows offer only 보이기, visible rows offer only 숨기기, so the two
                        // items are never shown together.
                        보이기ToolStripMenuItem.Visible = true;
                        숨기기ToolStripMenuItem.Visible = false;
                        return;
                    }

                    보이기ToolStripMenuItem.Visible = false;
                    숨기기ToolStripMenuItem.Visible = true;
                }
            }
        }
        #endregion

        // 팝업창에서 클릭해서 공문 직접 추가하기
        #region    클릭해서 추가하기
        // 온라인 파일명 리스트를 가진 하루 전체 매인 캘린더에서 
        public void direct_add_gongmun(DataGridView dg, int joungryu)
        {
            // Every add path stops early without a connection, because the popup results are
            // uploaded and broadcast afterwards.
            if (Class1.IsConnectedToInternet() == false)
            {
                show_popup_message("컴퓨터가 인터넷에 연결되지 않았습니다. 인터넷 연결을 확인하신 후에 다시 시도해 보세요.", kjuclass.Form1.image_selection.mark_exclaim);
                return;
            }
            web_hamsu.Form1 form = new dravalio.web_hamsu.Form1(1);
            string mmdd = "";
            // The grid's Tag is a '_' string: field 1 is the week, field 2 the weekday index,
            // field 3 a month.day such as 12.05, and field 4 an integer slot index into
            // myschedule.
            string tag =click_label.Tag.ToString(); //유일성있는 값이다
            string yuil = "";
            string nownae = "";
            int mdno = 0;
            // Inside this method joungryu is the int parameter, which hides the string field: 1
            // add, 2 continued add, 3 edit, 4 delete. Only 2 to 4 need the current text of the
            // clicked row.
            if (joungryu == 2 || joungryu == 3 || joungryu == 4)
            {
                //기존 공문 내용 보내주기
                if (clicl_row_idx == -1) return;
                if (dg.RowCount > clicl_row_idx)
                {
                    // In my mode a ▶ row whose second field contains 41조 is rebuilt with username
                    // in the first field, so the popup edits it under the current user's name.
                    if (mymode == true && headd == "▶")
                    {
                        nownae = dg[1, clicl_row_idx].FormattedValue.ToString();
                        //주간계획에서 다른반내용 수정시 갭입새
                        try
                        {
                            // The rebuild needs at least four コ fields. A shorter text throws and
                            // the empty catch leaves nownae as the raw cell text.
                            string[] arr = nownae.Split('コ');
                            if (arr[1].Contains("41조"))
                            {
                                nownae = "▶" + username + "コ" + arr[1] + "コ" + arr[2] + "コ" + arr[3];
                            }
                            else
                            {
                                nownae = dg[1, clicl_row_idx].FormattedValue.ToString();
                            }
                        }
                        catch //41조 공지사항의 경우는 예외처리
                        {
                            
                        } 
                    }
                    else
                    {
                        nownae = dg[1, clicl_row_idx].FormattedValue.ToString();
                    }
                }
            }
            string[] sp;
            // Cells tagged 공지사항 cannot be edited here; input_myschedule is the path that handles
            // that tag.
            if (tag == "공지사항") //공지사항에서는 공문추가를 유발하지 않게???
            {
                return;
            }
            else
            {
                sp = tag.Split('_');
                mmdd = sp[3]; //12.05
                // click_month is a shared field; for 12.05 it becomes "12", the month the later
                // refresh and save code work with.
                click_month = mmdd.Split('.')[0];
                yuil = get_yuil_from_idx(sp[2]);
                // mdno is tag field 4 parsed as int; it selects the myschedule slot that a ♠ entry
                // is written to.
                mdno = int.Parse(sp[4]);
            }
            
            pop_bokmu_list pop = new pop_bokmu_list(mmdd, joungryu);
            pop.Yuil = yuil;
            pop.Editmode = true;
            pop.Nownae = nownae;
            pop.Headd = headd;
            pop.Mymode = mymode;
            pop.G_server = g_server;
            // All the popup's lists are read only after OK; cancel only restores the grid colours.
            if (pop.ShowDialog() == DialogResult.OK)
            {
                // Because 공지사항 tags returned earlier, the upload branch below runs on every OK, so
                // finale_ok becomes true and refresh_all always runs once at the end.
                bool finale_ok=false; //전체 결과가 성공적이면 작동한다.
                gigan = pop.Gigan;
                if (tag != "공지사항") //공지사항에서는 파일 웹업로드 안함
                {
                    List<string> more_nae = pop.More_naelist;
                    List<string> dell_filelist = pop.Dell_web_filelist;
                    List<string> upload_webfilelist = pop.Upload_web_filelist;
                    // Attached files are synced for the clicked day first, using the popup's lists
                    // of texts, removed web files and new web files.
                    webup_file_morefile(mmdd, more_nae, dell_filelist, upload_webfilelist);
                    finale_ok = true;
                }
                // A ♠ entry in my mode goes only into the local myschedule slot and is neither
                // broadcast nor added to today's list; it reaches the server later through
                // upload_myschedule_all.
                if (mymode == true && headd == "♠") //나의 일정이면  특별처리
                {
                    List<string> addnae = pop.Innae;
                    List<string> outnae = pop.Outnae;
                    // Old lines are removed before new ones are appended, so an edit moves the
                    // entry to the end of its slot.
                    add_myschedule_nae(addnae,outnae,mdno);
                    myschedule_changed = true;
                    finale_ok = true;
                }
                else
                {
                    List<string> addnae = pop.Innae;
                    List<string> outnae = pop.Outnae;
                    // Every other kind is saved through in_dell_nae; the live today list and the
                    // broadcast below run only when that call reports success.
                    if (in_dell_nae(addnae, outnae, tag))
                    {
                        //클라이언트의 현재 오늘일정에 실시간 반영해주기
                        finale_ok = true;
                        bool three_plus_four = false;
                        if (joungryu == 1)//추가
                        {
                            // Only the first returned line is checked against today's filter. For
                            // example, a line starting with ★ is inserted into today's list for
                            // today_yymmdd.
                            if (addnae.Count>0 && sand_filter_today(addnae[0])== true)
                            {
                                insert_today_gul(addnae[0], today_yymmdd, tag);
                            }
                        }
                        else if (joungryu == 4) //삭제
                        {
                            // A delete has no new text, so the filter is tested on the old text
                            // nownae.
                            if (outnae.Count > 0 && sand_filter_today(nownae) == true)
                            {
                                dell_todaygul_tag(nownae, tag);
                            }
                        }
                        else if (joungryu == 3) //수정
                        {
                            if (addnae.Count > 0 && sand_filter_today(addnae[0]) == true)
                            {
                                edit_todaygul_nae_tag(nownae, tag, addnae[0]);
                            }
                        }
                        else if (joungryu == 2) //연속추가
                        {
                            // In continued add, the first line is compared with the original text.
                            // Only when it differs, or no line came back, is the change treated as
                            // an edit plus a broadcast.
                            if (addnae.Count == 0 || nownae != addnae[0])
                            {
                                // The flag makes the broadcast below run for this continued add,
                                // since the first line changed or is gone.
                                three_plus_four = true; //삭제도 되니까 방송해서 보낸다.
                                if (addnae.Count > 0 && sand_filter_today(addnae[0]) == true)
                                {
                                    edit_todaygul_nae_tag(nownae, tag, addnae[0]);
                                }
                            }
                        }

                        // A continued add whose first line is unchanged only appended lines, so it
                        // sends nothing.
                        if (joungryu != 2 || three_plus_four==true) //연속 추가가 아니거나, 연속추가이면서 첫번째 값이 다르면 
                        {//브로드캐스팅으로 보내기
                            // For delete, or when no new line came back, the old text is sent so that
                            // receivers can find and remove it. For add and edit, the new first line
                            // is sent instead.
                            string targetnowtodaynae = nownae; //자신(대상)의 기존 오늘일정//add이면 nownae가 ""이다
                            // For add and edit, receivers get the new first line; for delete, or
                            // when no line came back, they get the old text so they can remove it.
                            if (joungryu != 4 && addnae.Count > 0) //삭제일때는 기존 오늘일정을 보낸다 -> 타켓 클라이언트에서 나의 오늘일정을 삭제한다.
                            {
                                targetnowtodaynae = addnae[0];
                            }
                            //나의새오늘일정(addnae[0])ム군대코ム태그
                            send_to_brodecast_udp_asc(targetnowtodaynae + "ム" + userhakban + "ム" + tag.Split('_')[1]);
                        }
                    }
                    
                }

                //내가 완료한 공문처리
                if (mymode==true)
                {
                    // Each item is a one-character flag plus a key: "1abc" adds abc to
                    // my_donegongmun_ok if it is absent, and "0abc" removes its first copy.
                    List<string> done = pop.Done_gongmun_morefilename;
                    if (done.Count > 0)
                    {
                        foreach (string s in done)
                        {
                            string nae2 = s.Substring(1);
                            if (s[0].ToString() == "0") //완료하지 않음->완료취소
                            {
                                for (int ii = 0; ii < my_donegongmun_ok.Count; ii++)
                                {
                                    if (my_donegongmun_ok[ii] == nae2)
                                    {
                                        my_donegongmun_ok.RemoveAt(ii);
                                        myschedule_changed = true;
                                        finale_ok = true;
                                        break;
                                    }
                                }
                                
                            }
                            else if (s[0].ToString() == "1") //완료체크
                            {
                                if (my_donegongmun_ok.Contains(nae2) == false)
                                {
                                    my_donegongmun_ok.Add(nae2);
                                    finale_ok = true;
                                    myschedule_changed = true;
                                }
                            }
                        }
                    }
                }
                
                // gigan holds the popup's period only while this result is processed, and it is
                // cleared before the refresh.
                gigan = "";
                if (finale_ok) refresh_all();

            }
            else //취소버튼
            {
                //버튼 원래모양으로 만들어주기
                set_gridview_color();
            }
        }

        //모든 공문에 대해서 직접 추가하기가 가능하다!!  // 공문검색창에서 팝업, click_label 이 바뀐다. 
        public bool direct_add_gongmun_any(DataGridView dg, int joungryu)
        {
            // Same flow as direct_add_gongmun, but the cell comes from the any_* fields set by the
            // search popup rather than from a clicked grid row.
            if (Class1.IsConnectedToInternet() == false)
            {
                show_popup_message("컴퓨터가 인터넷에 연결되지 않았습니다. 인터넷 연결을 확인하신 후에 다시 시도해 보세요.", kjuclass.Form1.image_selection.mark_exclaim);
                return false;
            }
            web_hamsu.Form1 form = new dravalio.web_hamsu.Form1(1);
            string edit_mmdd = click_mmdd;
            string tag = any_tag;
            string yuil = any_yuil;
            string nownae = any_nae;
            // any_mdno is parsed before the tag check, so it must be numeric even for a 공지사항 tag.
            int mdno = int.Parse(any_mdno);
            string[] sp;
            if (tag == "공지사항") //공지사항에서는 공문추가를 유발하지 않게???
            {
                return false;
            }
            else
            {
                sp = tag.Split('_');
                edit_mmdd = sp[3]; //12.05
                click_month = edit_mmdd.Split('.')[0];
                yuil = any_yuil;
                mdno = int.Parse(sp[4]);
                // in_dell_nae 는 click_weekt 주의 click_yuilidx 요일에 넣는다
                click_weekt = sp[1];
                click_yuilidx = int.Parse(sp[2]);
            }

            //팝업 값 넘기기
            pop_bokmu_list pop = new pop_bokmu_list(edit_mmdd, joungryu);
            pop.Yuil = yuil;
            pop.Editmode = true;
            pop.Nownae = nownae;
            pop.Headd = headd;
            pop.Mymode = mymode;
            pop.G_server = g_server;
            //팝업 띄우기
            if (pop.ShowDialog() == DialogResult.OK)
            {
                gigan = pop.Gigan;
                if (tag != "공지사항") //공지사항에서는 파일 웹업로드 안함
                {
                    List<string> more_nae = pop.More_naelist;
                    List<string> dell_filelist = pop.Dell_web_filelist;
                    List<string> upload_webfilelist = pop.Upload_web_filelist;
                    webup_file_morefile(edit_mmdd, more_nae, dell_filelist, upload_webfilelist);
                }

                // The result handling matches direct_add_gongmun step for step, but the
                // today-filter test is hoisted around all four cases.
                if (mymode == true && headd == "♠") //나의 일정이면  특별처리
                {
                    List<string> addnae = pop.Innae;
                    List<string> outnae = pop.Outnae;
                    add_myschedule_nae(addnae, outnae, mdno);
                    myschedule_changed = true;
                }
                else
                {
                    List<string> addnae = pop.Innae;
                    List<string> outnae = pop.Outnae;
                    // No finale_ok is kept here and refresh_all is not called; a true return tells
                    // the caller to refresh.
                    if (in_dell_nae(addnae, outnae, tag))
                    {

                        //클라이언트의 현재 오늘일정에 실시간 반영해주기
                        bool three_plus_four = false;
                        // The filter is checked on the new line, or on delete (no new line) on the
                        // old text, as direct_add_gongmun does.
                        if (sand_filter_today(joungryu == 4 || addnae.Count == 0 ? nownae : addnae[0]) == true)
                        {
                            if (joungryu == 1)//추가
                            {
                                if (addnae.Count > 0)
                                {
                                    insert_today_gul(addnae[0], today_yymmdd, tag);
                                }
                            }
                            else if (joungryu == 4) //삭제
                            {
                                if (outnae.Count > 0) //보낼 필요없이 모두 제거
                                {
                                    dell_todaygul_tag(nownae, tag);
                                }
                            }
                            else if (joungryu == 3 && addnae.Count > 0) //수정
                            {
                                edit_todaygul_nae_tag(nownae, tag, addnae[0]);
                            }
                            else if (joungryu == 2) //연속추가
                            {
                                // Same rule as the continued add above: broadcast only when the
                                // first line changed or no line came back.
                                if (addnae.Count == 0 || nownae != addnae[0])
                                {//수정으로 보냄
                                    three_plus_four = true;
                                    if (addnae.Count > 0) edit_todaygul_nae_tag(nownae, tag, addnae[0]);
                                }
                            }

                            if (joungryu != 2 || three_plus_four == true) //연속 추가가 아니거나, 연속추가이면서 첫번째 값이 다르면 
                            {
                                //브로드캐스팅으로 보내기
                                string targetnowtodaynae = nownae; //자신(대상)의 기존 오늘일정//add이면 nownae가 ""이다
                                if (joungryu != 4 && addnae.Count > 0) //삭제일때는 기존 오늘일정을 보낸다 -> 타켓 클라이언트에서 나의 오늘일정을 삭제한다.
                                {
                                    targetnowtodaynae = addnae[0];
                                }
                                //나의새오늘일정(addnae[0])ム군대코ム태그
                                send_to_brodecast_udp_asc(targetnowtodaynae + "ム" + userhakban + "ム" + tag.Split('_')[1]);

                            }
                        }
                    }
                }

                //내가 완료한 공문처리
                if (mymode == true)
                {
                    // Same 0/1 completion rule as direct_add_gongmun, but without setting a
                    // refresh flag.
                    List<string> done = pop.Done_gongmun_morefilename;
                    if (done.Count > 0)
                    {
                        foreach (string s in done)
                        {
                            string nae2 = s.Substring(1);
                            if (s[0].ToString() == "0") //완료하지 않음->완료취소
                            {
                                for (int ii = 0; ii < my_donegongmun_ok.Count; ii++)
                                {
                                    if (my_donegongmun_ok[ii] == nae2)
                                    {
                                        my_donegongmun_ok.RemoveAt(ii);
                                        myschedule_changed = true;
                                        break;
                                    }
                                }

                            }
                            else if (s[0].ToString() == "1") //완료체크
                            {
                                if (my_donegongmun_ok.Contains(nae2) == false)
                                {
                                    my_donegongmun_ok.Add(nae2);
                                    myschedule_changed = true;
                                }
                            }
                        }
                    }
                }

                gigan = "";
                //any모드에서는 패스함수 밖에서 처리됨
                return true;
            }

            // Returned when the popup was cancelled; the grid colours are not reset on this path.
            return false;
        }

        /// <summary>
        /// Broadcasts the raw text, with no user or week fields, and only when sand_filter_today
        /// accepts it.
        /// </summary>
        private void sand_filt_udp_todaygul(string nae)
        {
            if (sand_filter_today(nae) == true)
            {
                send_to_brodecast_udp_asc(nae);
            }
        }

        //오늘일정에 방송해줄 조건 구분함수
        //joungryu==> 1은 추가, 2는 연속추가, 3은 수정, 4는 삭제이다
        private bool sand_filter_today(string nae)
        {
            // The first character alone selects the case, so empty text is rejected before it is
            // indexed.
            if (nae == "") return false;
            string head = nae[0].ToString();
            // Only ◆, ☎, ★ and ● count for today's list; ♠, ▶, ☞, ♣ and ♥ return false.
            if (head == "◆" || head == "☎" || head == "★" || head == "●")
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 1.숨기기, 보이기기능
        /// 2.컨트롤 텍스트박스 복사, 붙여넣기, 삽입, 삭제
        /// 3.컨트롤 새로운 아이템넣을 때 만들어주기
        /// </summary>


        #region  숨기기, 보이기 기능
        private void label_11_MouseHover(object sender, EventArgs e)
        {
            // The border is a hover cue only; MouseLeave removes it.
            Label lb = (Label)sender;
            lb.BorderStyle = BorderStyle.FixedSingle;
        }

        private void label_11_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).BorderStyle = BorderStyle.None;
        }

        //마우스 클릭위치 잡기
        private void label_11_MouseUp(object sender, MouseEventArgs e)
        {
            // Right clicks on a cell label record the clicked cell. clicl_row_idx is set to -1
            // because a label is not a row, which the menu code reads as the add case.
            if (e.Button == MouseButtons.Right) //오른쪽 클릭일때
            {
                Label lb = (Label)sender;
                // This label Tag is '_'-separated too; field 0 is parsed as an integer index into
                // labelarr_nae, and field 2 is the weekday index.
                string[] sp=lb.Tag.ToString().Split('_');
                click_weekt = sp[1]; //주의 번호
                click_label_idx = get_label_rowidx(sp[0]);
                click_yuilidx = int.Parse(sp[2]);
                clicl_row_idx = -1;
                click_label = labelarr_nae[int.Parse(sp[0])]; //c 이제 클릭 라벨을 잡아냈음 해당 DataGridview에

                //공문을 추가하지 못함!!!! 해당 버타에서 메시지를 알려줌
                if (joungryu == "5") //꼭 해당 숨김, 보이기
                {
                    // In read-only mode the popup message replaces the menu, so no add path can
                    // start from here.
                    show_popup_message("본 화면에서는 조회만 가능합니다. 추가를 하시려면 해당 메뉴를 클릭해서 들어가시기 바랍니다.", kjuclass.Form1.image_selection.mark_exclaim);
                    return;
                }
                Point pp;
                if (lb.ClientRectangle.Contains(e.Location))
                {
                    //컨텍스트 메뉴 숨기기
                    숨기기ToolStripMenuItem.Visible=toolStripSeparator1.Visible= 보이기ToolStripMenuItem.Visible=보기ToolStripMenuItem.Visible= 수정ToolStripMenuItem1.Visible = 삭제ToolStripMenuItem.Visible = 다른달로보내기ToolStripMenuItem.Visible =  false; //숨기기
                    // All row items are hidden first. 추가 is switched on only when joungryu is "3";
                    // otherwise it keeps its previous visibility.
                    if (joungryu == "3")//수정 화면일때만 
                        추가ToolStripMenuItem.Visible = true; //추가
                    // The menu point is the screen mouse position made relative to the form,
                    // nudged 4 right and 40 up.
                    pp = new System.Drawing.Point(Control.MousePosition.X - this.Location.X + 4, Control.MousePosition.Y - this.Location.Y-40);
                    contextMenuStrip3.Show(this, pp);
                }
            }
        }

        /// <summary>
        /// Double click is the quick add: it records the cell like a right click and opens the add
        /// popup with joungryu 1.
        /// </summary>
        private void label_11_DoubleClick(object sender, EventArgs e)
        {
            if (joungryu == "5") //꼭 해당 숨김, 보이기
            {
                show_popup_message("본 화면에서는 조회만 가능합니다. 내용을 추가하시려면 해당 메뉴로 들어가시기 바랍니다.", default(kjuclass.Form1.image_selection));
                return;
            }
            //더블클릭해서 추가 열차창 넘겨주기
            Label lb = (Label)sender;
            // field 0 indexes labelarr_nae, field 1 is the week and field 2 the weekday index, as
            // in the right-click handler.
            string[] sp = lb.Tag.ToString().Split('_'); //label_3_9_09.14_0
            click_weekt = sp[1]; //주의 번호
            click_label_idx = get_label_rowidx(sp[0]);
            click_yuilidx =int.Parse(sp[2]);
            clicl_row_idx = -1;
            click_label = labelarr_nae[int.Parse(sp[0])]; //c 이제 클릭 라벨을 잡아냈음 해당 DataGridview에
            if (mymode == true)
            {
                // In my mode headd is forced to ♠, so the added entry goes to the local myschedule
                // slot instead of in_dell_nae.
                headd = "♠";
            }
            direct_add_gongmun(click_label,1);
        }

        private void 내일정추가ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            input_myschedule();
        }

        //나의일정 수정삭제 //삭제는 그냥 삭제  //추가코 친구코 태그 기준 삭제 -> dell_myschedule_nae()
        private void 내일정수정ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            edit_myschedule(); //수정
        }

        private void 내일정삭제ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dell_myschedule_nae(); //삭제
        }

        //나의일정 숨기기 보이기
        private void 내일정숨기기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // "0" and "1" replace the leading flag character of the entry text; see
            // hide_myschedule_nae.
            hide_myschedule_nae("0");
        }

        private void 내일정보이기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            hide_myschedule_nae("1");
        }

        #region  숨기기, 보이기공통함수
        //숨기기
        private void 숨기기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds a hide key from the clicked row according to headd and stores it in
            // my_donegongmun. Any exception, such as a row with too few コ fields, is swallowed and
            // nothing is stored.
            try
            {
                string tag = "";
                if (headd == "◆" || headd == "☎" || headd == "★" || headd == "♠")
                {
                    // For these four kinds the key is the third コ field of column 1 alone.
                    tag = click_label[1, clicl_row_idx].FormattedValue.ToString().Split('コ')[2];
                }
                else if (headd == "▶")
                {
                    string[] tags = click_label[1, clicl_row_idx].FormattedValue.ToString().Split('コ');
                    string key = click_label.Tag.ToString().Split('_')[4];
                    // The key joins fields 1 to 3 of the ▶ text and the tag's slot field, so one
                    // text on two days gives two different keys.
                    tag =tags[1] +tags[2]+tags[3]+ key; //a코b코c코
                }
                else if (headd == "●")
                {
                    string tags = click_label[1, clicl_row_idx].FormattedValue.ToString();
                    string key = click_label.Tag.ToString().Split('_')[4];
                    tag = tags + key; //
                }
                else if (headd == "☞") //주간계획 쪽지 컨펌
                {
                    // The row is not hidden yet when 숨기기 is offered, so column 0 has no "<숨김>"
                    // prefix and is used as is.
                    string tags = click_label[0, clicl_row_idx].FormattedValue.ToString(); //<숨김> 없는 태그
                    string key = click_label.Tag.ToString().Split('_')[4];
                    tag = tags + key; //
                }
                else if (headd == "♣") //창체 공문
                {
                    string tags = click_label[0, clicl_row_idx].FormattedValue.ToString(); //<숨김> 없는 태그
                    string key = click_label.Tag.ToString().Split('_')[4];
                    tag = tags + key; //
                }

                // Unknown head kinds leave tag empty, so nothing is stored.
                if (tag == "") return;
                // A key is stored once; clicking hide twice does not add a duplicate.
                if (my_donegongmun.Contains(tag) == false)
                {
                    my_donegongmun.Add(tag); //추가
                    myschedule_changed = true;
                    refresh_all();
                }
            }
            catch { }
            
        }

        //보이기
        private void 보이기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds the same key as 숨기기 and removes its first copy from my_donegongmun. The two
            // builders must stay identical, or a hidden entry could never be shown again.
            try
            {
                string tag = "";
                if (headd == "◆" || headd == "☎" || headd == "★" || headd == "♠")
                {
                    tag = click_label[1, clicl_row_idx].FormattedValue.ToString().Split('コ')[2];
                }
                else if (headd == "▶")
                {
                    string[] tags = click_label[1, clicl_row_idx].FormattedValue.ToString().Split('コ');
                    string key = click_label.Tag.ToString().Split('_')[4];
                    tag = tags[1] + tags[2] + tags[3] + key; //a코b코c코
                }
                else if (headd == "●")
                {
                    string tags = click_label[1, clicl_row_idx].FormattedValue.ToString();
                    string key = click_label.Tag.ToString().Split('_')[4];
                    tag = tags + key; //
                }
                else if (headd == "☞") //주간계획 쪽지 컨펌
                {
                    // A hidden row's column 0 starts with the four-character "<숨김>" prefix;
                    // dropping it rebuilds the key that was stored on hide.
                    string tags = click_label[0, clicl_row_idx].FormattedValue.ToString().Substring(4);
                    string key = click_label.Tag.ToString().Split('_')[4];
                    tag = tags + key; //
                }
                else if (headd == "♣")
                {
                    string tags = click_label[0, clicl_row_idx].FormattedValue.ToString().Substring(4);
                    string key = click_label.Tag.ToString().Split('_')[4];
                    tag = tags + key; //
                }
                if (tag == "") return;
                int idx=my_donegongmun.IndexOf(tag); //나의 완료공문에서 제거
                // Only an existing key marks the schedule changed and triggers a refresh.
                if (idx != -1)
                {
                    my_donegongmun.RemoveAt(idx);
                    myschedule_changed = true;
                    refresh_all();
                }
            }
            catch { }
        }
        #endregion

        #endregion

        #region 일정 추가, 수정, 삭제--- 전체적으로 만들어짐

        #region  일정 추가, 수정, 삭제 함수
        //일정추가
        private void input_myschedule()
        {
            //로컬모드->리턴
            if (Class1.IsConnectedToInternet() == false)
            {
                // Adding a personal entry; like the other editors it stops early without a
                // connection.
                show_popup_message("컴퓨터가 인터넷에 연결되지 않았습니다. 인터넷 연결을 확인하신 후에 다시 시도해 보세요.", kjuclass.Form1.image_selection.mark_exclaim);
                return;
            }
            string mmdd = "";
            //클릭위치에 해당하는 내용 불러들이기
            string tag = click_label.Tag.ToString();
            string yuil = "";
            int mdno = 0;
            // A 공지사항 cell takes its date from comboBox1, leaves yuil empty and keeps mdno 0, so
            // the entry goes into slot 0.
            if (tag == "공지사항") //공지사항은 예외처리, 상단튜브는 레이블이 태그값이 공지사항이다.
            {
                mmdd = comboBox1.Text;
                //yuil이 ""로 들어간다
            }
            else
            {
                string[] sp = tag.Split('_');
                mmdd = sp[3]; //12.05
                mdno = int.Parse(sp[4]);
                click_month = mmdd.Split('.')[0];
                yuil = get_yuil_from_idx(sp[2]);
            }
            
            // pop_addnae is given Headd "1", and its Innae lines are appended to the slot with
            // nothing removed.
            pop_addnae pop = new pop_addnae(mmdd);
            pop.Headd = "1"; //3월 때문에 어쩔수 없이 1월 팝업을 사용함
            pop.Yuil = yuil;
            if (pop.ShowDialog() == DialogResult.OK)
            {
                List<string> addnae = pop.Innae;
                add_myschedule_nae(addnae, null, mdno);
                refresh_all();
                myschedule_changed = true;
            }
        }

        //일정 수정하기
        //나의 강조된일정은 수정하기에서 제거하지 못한다. -----------
        private void edit_myschedule()
        {
            // Edit needs a selected row, because the text to replace is read from column 1 of that
            // row.
            if (clicl_row_idx == -1) return; //로컬모드->리턴
            if (Class1.IsConnectedToInternet()==false)
            {
                show_popup_message("컴퓨터가 인터넷에 연결되지 않았습니다. 인터넷 연결을 확인하신 후에 다시 시도해 보세요.", kjuclass.Form1.image_selection.mark_exclaim);
                return;
            }
            string edit_mmdd = "";
            DataGridView click_label2 = click_label;
            //edit 박스로 갈 대상 내용 & 대상 위치
            string tag = click_label2.Tag.ToString();
            string edit_yuil = "";
            string nae = click_label2[1, clicl_row_idx].FormattedValue.ToString();
            int mdno = 0;
            string[] sp = tag.Split('_');
            mdno = int.Parse(sp[4]);
            //편집모드
            edit_mmdd = sp[3]; //12.05
            click_month = edit_mmdd.Split('.')[0];
            edit_yuil = get_yuil_from_idx(sp[2]);

            //열차창으로 대상 넘겨주기
            pop_edit_myschedule pop = new pop_edit_myschedule(edit_mmdd);
            pop.Yuil = edit_yuil;
            pop.Come_nae = nae;
            if (pop.ShowDialog() == DialogResult.OK)
            {
                // The old text is removed and the popup's result appended, so the edited entry
                // moves to the end of its slot.
                add_myschedule_nae(pop.Done_nae, pop.Come_nae, mdno);
                refresh_all();
                myschedule_changed = true;
            }
        }

        //일정 삭제하기
        private void dell_myschedule_nae()
        {
            // Delete needs a selected row and a non-empty cell; the text in column 1 must match a
            // slot entry exactly to be removed.
            if (clicl_row_idx == -1) return; //로컬모드->리턴
            if (Class1.IsConnectedToInternet() == false)
            {
                show_popup_message("컴퓨터가 인터넷에 연결되지 않았습니다. 인터넷 연결을 확인하신 후에 다시 시도해 보세요.", kjuclass.Form1.image_selection.mark_exclaim);
                return;
            }
            //&양쪽 공통정보
            DataGridView click_label2 = click_label;
            string tag = click_label2.Tag.ToString();
            string nae = click_label2[1, clicl_row_idx].FormattedValue.ToString();
            if (nae == "") return;
            //&

            int mdno = 0;
            mdno = int.Parse(tag.Split('_')[4]);

            // The first field without its leading flag character is the entry's text.
            string asktext = "《 " + nae.Split('コ')[0].Substring(1) + " 》을 삭제하시겠습니까?";
            kjuclass.Form1 kmsg = new kjuclass.Form1(2, true, asktext,
                "예", "아니오", "취소", kjuclass.Form1.poptext_aligion.center);
            kmsg.kju_margin_x = 20;
            kmsg.kju_image_view = true;
            kmsg.kju_image_size = new Size(40, 40);
            kmsg.kju_image = kjuclass.Form1.image_selection.mark_minae;
            kmsg.kju_Parent_location = this.Location;
            kmsg.kju_Parent_size = this.Size;
            kmsg.kju_X_move = -10;
            
            DialogResult dr = kmsg.ShowDialog();
            // Only Yes deletes; No, Cancel or closing the box leave the slot unchanged.
            if (dr == DialogResult.Yes)
            {
                // The string overload wraps null into a one-item list; appending null adds an
                // empty item, and the trailing レ it leaves is trimmed away.
                add_myschedule_nae(null, nae,mdno);

                refresh_all();
                myschedule_changed = true;
            }
            kmsg.Dispose();
        }

        //일정 숨기기 & 보이기
        private void hide_myschedule_nae(string flag)
        {
            // Hide and show rewrite the entry instead of keeping a key list, unlike the shared
            // 숨기기/보이기 handlers.
            if (clicl_row_idx == -1) return; //로컬모드->리턴
            if (Class1.IsConnectedToInternet() == false)
            {
                show_popup_message("컴퓨터가 인터넷에 연결되지 않았습니다. 인터넷 연결을 확인하신 후에 다시 시도해 보세요.", kjuclass.Form1.image_selection.mark_exclaim);
                return;
            }
            //&양쪽 공통정보
            DataGridView click_label2 = click_label;
            string tag = click_label2.Tag.ToString();
            string nae = click_label2[1, clicl_row_idx].FormattedValue.ToString();
            if (nae == "") return;
            //&

            string hard_nae = flag + nae.Substring(1);
            int mdno = 0;
            mdno = int.Parse(tag.Split('_')[4]);
            add_myschedule_nae(hard_nae, nae, mdno);
            refresh_all();
            myschedule_changed = true;
        }
        #endregion

        #region  메모, 일정 추가, 수정, 삭제 라우틴 함수
        //메모 내용 추가, 삭제, 수정 라우틴 함수
        private void input_memo_myschedule(List<string> addnae, List<string> outnae, string mm)
        {
            // Slot 0 holds the twelve month memos separated by コ; fewer than twelve fields resets
            // all twelve to empty before writing.
            string[] farr = myschedule[0].Split('コ'); 
            if (farr.Length < 12)
            {
                farr = new string[] { "", "", "", "", "", "", "", "", "", "", "", "" };
            }
            // mm is a month number as text, "1" to "12"; "3" gives index 2.
            int km = int.Parse(mm) - 1;
            // Each month field is a レ list. Each outnae item removes only its first match, and
            // addnae items are appended at the end.
            List<string> subarr = new List<string>(farr[km].Split('レ'));
            if (outnae != null)
            {
                foreach (string s in outnae)
                {
                    int j = subarr.IndexOf(s);
                    if (j != -1) subarr.RemoveAt(j);
                }
            }
            if (addnae != null)
            {
                foreach (string s in addnae)
                {
                    subarr.Add(s);
                }
            }
            string st = "";
            foreach (string s in subarr)
            {
                st += s + "レ";
            }
            // Trimming removes separators left by empty items at either end, such as the one from
            // splitting an empty field.
            st = st.Trim('レ');
            farr[km] = st;

            string st2 = "";
            foreach (string s in farr)
            {
                st2 += s + "コ";
            }
            // Drops the final コ, so twelve fields produce eleven separators.
            st2 = st2.Substring(0, st2.Length - 1);
            myschedule[0] = st2;
        }

        private void input_memo_myschedule_memo(string mm)
        {
            // Runs only when the memo text was changed, and clears the flag afterwards, so
            // repeated saves write once.
            if (memo_changed == false) return;
            string[] farr = myschedule[0].Split('コ');
            if (farr.Length < 12)
            {
                farr = new string[] { "", "", "", "", "", "", "", "", "", "", "", "" };
            }
            int km = int.Parse(mm) - 1;
            // The whole month field is replaced by the textbox text, not merged with what was
            // stored.
            farr[km] = richTextBox1.Text;
            string st2 = "";
            foreach (string s in farr)
            {
                st2 += s + "コ";
            }
            st2 = st2.Substring(0, st2.Length - 1);
            myschedule[0] = st2;
            memo_changed = false;
        }

        //일정 수정 ㄹ의 함수
        private void edit_myschedule_nae(List<string> addnae, List<string> outnae,int idx)
        {
            // Same remove-then-append rule as add_myschedule_nae, applied to day slot idx.
            List<string> subarr = new List<string>(myschedule[idx].Split('レ'));

            if (outnae != null)
            {
                foreach (string s in outnae)
                {
                    int j = subarr.IndexOf(s);
                    if (j != -1) subarr.RemoveAt(j);
                }
            }
            if (addnae != null)
            {
                foreach (string s in addnae)
                {
                    subarr.Add(s);
                }
            }

            string st = "";
            foreach (string s in subarr)
            {
                st += s + "レ";
            }
            st = st.Trim('レ');
            myschedule[idx] = st;
        }

        //나의 일정 추가, 수정, 삭제 
        //idx는 0~30인 경우에만 작동(myschedule=myschedule_fullarr)
        private void add_myschedule_nae(string addnae, string outnae, int idx)
        {
            // Wraps single strings in one-item lists; a null argument becomes a null item rather
            // than a null list.
            List<string> addnae_arr = new List<string>();
            List<string> outnae_arr = new List<string>();
            addnae_arr.Add(addnae);
            outnae_arr.Add(outnae);
            add_myschedule_nae(addnae_arr, outnae_arr, idx);
        }

        private void add_myschedule_nae(List<string> addnae, List<string> outnae, int idx)
        {
            // Example: slot "aレb" with outnae ["a"] and addnae ["c"] becomes "bレc". An empty slot
            // splits to one empty item, so adding "x" builds "レxレ", which the trim turns into "x".
            List<string> subarr = new List<string>(myschedule[idx].Split('レ'));
            
            // A null list skips its step, so passing null for outnae gives a pure append and null
            // for addnae a pure removal.
            if (outnae != null)
            {
                foreach (string s in outnae)
                {
                    int j = subarr.IndexOf(s);
                    if (j != -1) subarr.RemoveAt(j);
                }
            }
            if (addnae != null)
            {
                foreach (string s in addnae)
                {
                    subarr.Add(s);
                }
            }

            string st = "";
            foreach (string s in subarr)
            {
                st += s + "レ";
            }
            st = st.Trim('レ');
            myschedule[idx] = st;
        }

        // 내 일정 파일(g_server_my)의 내용 : 날 칸들 ヲ, ム 숨긴 키 レ, ム 완료한 키 レ (upload_myschedule_all 의 반대)
        private void set_myschedule_from_web(string nae)
        {
            // Stored text is three ム parts: day slots joined by ヲ, then hidden keys and completed
            // keys, each joined by レ.
            string[] parts = nae.Split('ム');
            string[] day_slots = parts[0].Split('ヲ');
            // A first part without ヲ counts as no saved schedule and gets 367 empty slots instead.
            // Either way the slots are appended to whatever myschedule already holds.
            if (day_slots.Length > 1)
            {
                foreach(string s in day_slots)
                {
                    myschedule.Add(s);
                }
            }
            else
            {
                for (int i = 0; i < 367; i++)
                {
                    myschedule.Add("");
                }
            }

            if (parts.Length >= 2)
            {
                // Splitting an empty part yields one empty key; upload_myschedule_all skips empty
                // keys when it writes them back.
                string[] hidden_keys = parts[1].Split('レ');
                foreach(string s in hidden_keys)
                {
                    my_donegongmun.Add(s);
                }
            }
            if (parts.Length >= 3)
            {
                string[] done_keys = parts[2].Split('レ');
                foreach (string s in done_keys)
                {
                    my_donegongmun_ok.Add(s);
                }
            }
            // myschedule_loaded is set even when the text held no saved slots.
            myschedule_loaded = true;
        }

        //나의 일정 웹서버 올리기
        //전체를 올리기
        private void upload_myschedule_all()
        {
            // Nothing is sent unless some edit set myschedule_changed.
            if (myschedule_changed==false) return;
            // The memo box for thismonth is folded into slot 0 before slot 0 is serialized.
            input_memo_myschedule_memo(thismonth);
            //한번에 보내기 myschedule_배열 한줄로 만들기기
            bool first_ok = true;
            // Builds exactly the layout set_myschedule_from_web reads: slots joined by ヲ, ム,
            // hidden keys joined by レ, ム, completed keys joined by レ.
            StringBuilder sb = new StringBuilder();
            for (int j = 0; j < myschedule.Count; j++)
            {
                if (first_ok == true)
                {
                    sb.Append(myschedule[j]);
                    first_ok = false;
                }
                else
                {
                    sb.Append("ヲ" + myschedule[j]);
                }
            }

            first_ok = true;
            sb.Append("ム");
            for (int j = 0; j < my_donegongmun.Count; j++)
            {
                // Empty keys are dropped, so an empty key list writes an empty part between the ム
                // separators.
                if (my_donegongmun[j] != "")
                {
                    if (first_ok == true)
                    {
                        sb.Append(my_donegongmun[j]);
                        first_ok = false;
                    }
                    else
                    {
                        sb.Append("レ" + my_donegongmun[j]);
                    }
                }
            }
            first_ok = true;
            sb.Append("ム");
            for (int j = 0; j < my_donegongmun_ok.Count; j++)
            {
                if (my_donegongmun_ok[j] != "")
                {
                    if (first_ok == true)
                    {
                        sb.Append(my_donegongmun_ok[j]);
                        first_ok = false;
                    }
                    else
                    {
                        sb.Append("レ" + my_donegongmun_ok[j]);
                    }
                }
            }

            //서버업로드 하기
            web_hamsu.Form1 frm = new dravalio.web_hamsu.Form1(1);
            // The whole text replaces the file named by g_server_my in one call; failure only
            // shows a message.
            if (frm.edit_web_textfile(g_server_my, sb.ToString()) == true)
            {
                //OK
                frm.Dispose();
            }
            else
            {
                //웹서버 업로드 실패했습니다. 다시 시도해 보세요. 계속 실패하는 경우 관리자에게 문의해 보세요.
                show_popup_message("일정을 웹서버에 올리는 데 실패했습니다.", kjuclass.Form1.image_selection.exclamation);
                frm.Dispose();
            }
        }
        #endregion

        


        #region  보기 체크박스
        //숨긴 일정 보기
        private void checkBox_hideview_CheckedChanged(object sender, EventArgs e)
        {
            // The flag only takes effect on the next refresh, which runs here once stok is true.
            if (checkBox_hideview.Checked)
            {
                show_hide_gongmun = true;
            }
            else
            {
                show_hide_gongmun = false;
            }
            // refresh_all is skipped until stok is set, so changing the box before then only
            // stores the flag.
            if (stok == true) refresh_all();
            // Focus moves to label1 after the change, as the existing note explains.
            label1.Focus(); //키보드 전환키 오류 고처주기
        }

        //(완료hwak인용됨)완료 함수 보기
        private void checkBox_done_CheckedChanged(object sender, EventArgs e)
        {

            // The same checkbox drives two flags: in read-only mode "5" it sets show_41, otherwise
            // show_done_gongmun.
            if (joungryu == "5") //home에서는 41조 보기체크박스로 작동함, 40조는 완료보기로
            {
                if (checkBox_done.Checked)
                {
                    show_41 = true;
                }
                else
                {
                    show_41 = false;
                }
            }
            else //설정한 메뉴에서는  나의일정 내가 완료한 항목 보기로 작동
            {
                if (checkBox_done.Checked)
                {
                    show_done_gongmun = true;
                }
                else
                {
                    show_done_gongmun = false;
                }
            }
            // As with the hidden view, the refresh waits for stok.
            if (stok == true) refresh_all();
            label1.Focus(); //키보드 전환키 오류 고처주기
        }
        #endregion


        #endregion

        #endregion
    }
}
