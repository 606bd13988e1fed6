/*
 * Manages a month calendar built from per-day grid controls: collecting its text for printing,
 * filtering entries, hover selection, context menus and dragging entries between days. Printing
 * runs set_print_monthnae to gather the visible day grids into month_naep. When print_month is
 * set, fix_month_only_print_arry then copies the day lists into "_m" lists with days from other
 * months blanked, and the lists go to one of two save methods. A drag starts in MouseDown (which
 * sets mdown), begins in MouseMove after a small movement, and ends in do_dragdrop_work, which
 * picks a path by the shared headd marker. Day text is stored as strings: entries joined by 'レ',
 * days of a week joined by 'ヲ', fields of an entry split by 'コ', with "ロ" as the placeholder for
 * an empty slot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace dravalio.schoolmaster.month_gongmun
{
    /// <summary>
    /// Form1에 대한 요약 설명입니다.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
  
        
        /// <summary>
        /// Greys out the previous arrow when the first month is selected and the next arrow when
        /// the last one is. With 12 items, index 0 gets the "_g" back image and index 11 gets the
        /// "_g" next image. Any index in between gets both active images.
        /// </summary>
        private void set_picturebox_color()
        {
            if (comboBox1.SelectedIndex > 0)
            {
                pictureBox2.Image = dravalio.schoolmaster.month_gongmun.Properties.Resources.blue02_back;
            }
            else
            {
                pictureBox2.Image = dravalio.schoolmaster.month_gongmun.Properties.Resources.blue02_back_g;
            }
            if (comboBox1.SelectedIndex < comboBox1.Items.Count - 1)
            {
                pictureBox1.Image = dravalio.schoolmaster.month_gongmun.Properties.Resources.blue02_next;
            }
            else
            {
                pictureBox1.Image = dravalio.schoolmaster.month_gongmun.Properties.Resources.blue02_next_g;
            }
        }

        /// <summary>
        /// Turns the screen cursor position into form coordinates by subtracting the form's
        /// Location, with fixed offsets of +6 and -40. The menu then opens next to the pointer.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            // 마우스가 실제 여기 있으니
            Point Positio2 = new Point(Control.MousePosition.X - Location.X + 6, Control.MousePosition.Y - Location.Y - 40);
            contextMenuStrip2.Show(this, Positio2);
        }

        /// <summary>
        /// Prints the calendar layout. The week rows in weektarr are passed instead of weekday
        /// names.
        /// </summary>
        private void 달력형태ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Must run first so month_naep holds the current text of the grids before either list
            // set is chosen.
            set_print_monthnae();

            string joungryu_bokmuname = "";
            // Only category "3" sends the rich text box contents as the extra name. Every other
            // category sends an empty string.
            if (joungryu == "3")
            {
                joungryu_bokmuname = richTextBox1.Text.Trim();
            }

            string headday = get_joungryu_title_from_headd();

            dravalio.schoolmaster.monthp.Form1 print = new dravalio.schoolmaster.monthp.Form1();
            // print_month selects the "_m" lists. These are rebuilt from month_dd, month_yuil,
            // month_naep and month_ilsu on each call, so the fix step must come right before the
            // save.
            if (print_month)
            {
                fix_month_only_print_arry();

                print.save_monthp_hml(monthnow, month_dd_m, month_naep_m, month_ilsu_m, weektarr, joungryu_bokmuname, headday);
            }
            else
            {
                print.save_monthp_hml(monthnow, month_dd, month_naep, month_ilsu, weektarr, joungryu_bokmuname, headday);
            }

        }

        /// <summary>
        /// Prints the vertical layout. It follows the same steps as the calendar handler but passes
        /// the weekday list in place of weektarr.
        /// </summary>
        private void 세로형태ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            set_print_monthnae();

            string joungryu_bokmuname = "";
            if (joungryu == "3")
            {
                joungryu_bokmuname = richTextBox1.Text.Trim();
            }

            string headday = get_joungryu_title_from_headd();

            dravalio.schoolmaster.monthp.Form1 print = new dravalio.schoolmaster.monthp.Form1();
            if (print_month)
            {
                fix_month_only_print_arry();
                print.save_monthp_se_hml(monthnow, month_dd_m, month_yuil_m, month_naep_m, month_ilsu_m, joungryu_bokmuname, headday);
            }
            else
            {
                print.save_monthp_se_hml(monthnow, month_dd, month_yuil, month_naep, month_ilsu, joungryu_bokmuname, headday);
            }
        }

        /// <summary>
        /// Walks labelarr_nae in order and builds one month_naep item per cell. Hidden grids before
        /// the first visible one become "ロ". The first hidden grid after a visible one ends the
        /// scan. For example, a hidden grid, then a visible grid with rows "a", "" and "b", then a
        /// visible empty grid, then a hidden one gives "ロ", "aレb" and "".
        /// </summary>
        private void set_print_monthnae()
        {
            bool last_find = false;
            month_naep.Clear();
            for (int i = 0; i < labelarr_nae.Length; i++)
            {
                if (labelarr_nae[i].Visible)
                {
                    String labelnae = "";
                    // Only column 0 is read, and empty rows are skipped so they leave no empty
                    // entries.
                    for (int j = 0; j < labelarr_nae[i].Rows.Count; j++)
                    {
                        if (labelarr_nae[i][0, j].FormattedValue.ToString() != "")
                        {
                            labelnae = labelnae + labelarr_nae[i][0, j].FormattedValue.ToString() + "レ";
                        }
                    }
                    // Removes the separator that follows the last entry. A grid with no text gives
                    // "".
                    labelnae = labelnae.TrimEnd('レ');
                    month_naep.Add(labelnae);
                    last_find = true;
                }
                else
                {
                    if (last_find)
                        break;
                    else
                    {
                        month_naep.Add("ロ");
                        continue;
                    }
                }
            }

            // Adds add2mon extra placeholders after the scan so the list reaches the length the
            // printer expects.
            if (add2mon > 0)
                for (int jj = 0; jj < add2mon; jj++)
                    month_naep.Add("ロ");
        }


        /// <summary>
        /// LightGray cells belong to a neighbouring month. Only the first row (cells 0–6) is
        /// counted for leading days. The trailing range starts at the first cell from index 7 on
        /// that is LightGray or hidden.
        /// </summary>
        private void fix_month_only_print_arry()
        {
            int nextmonth_colidx = 0;
            int lastmonth_colidx = 0;
            for (int j = 0; j < 7; j++)
            {
                if (labelarr_nae[j].BackColor == System.Drawing.Color.LightGray)
                    nextmonth_colidx++;
            }

            for (int j = 7; j < labelarr_nae.Length; j++)
            {
                if (labelarr_nae[j].BackColor == System.Drawing.Color.LightGray || !labelarr_nae[j].Visible)
                {
                    lastmonth_colidx = j;
                    break;
                }
            }

            // Clears all four "_m" lists so repeated prints do not add to earlier results.
            month_dd_m.Clear();
            month_yuil_m.Clear();
            month_naep_m.Clear();
            month_ilsu_m.Clear();

            // For leading days, the date, content and count become placeholders. The weekday name
            // is kept, so the header row still has its labels.
            for (int j = 0; j < nextmonth_colidx; j++)
            {
                month_naep_m.Add("ロ");
                month_dd_m.Add("ロ");
                month_ilsu_m.Add("ロ");
                month_yuil_m.Add(month_yuil[j]);
            }

            // Cells inside the month are copied as they are. For example, 3 grey cells in the
            // first row and a first grey cell at index 33 copy indexes 3 to 32.
            for (int j = nextmonth_colidx; j < lastmonth_colidx; j++)
            {
                month_dd_m.Add(month_dd[j]);
                month_yuil_m.Add(month_yuil[j]);
                month_naep_m.Add(month_naep[j]);
                month_ilsu_m.Add(month_ilsu[j]);
            }

            // Trailing cells keep their month_naep text, but their date, count and weekday become
            // placeholders.
            for (int j = lastmonth_colidx; j < month_dd.Count; j++)
            {
                month_naep_m.Add(month_naep[j]);
                month_dd_m.Add("ロ");
                month_ilsu_m.Add("ロ");
                month_yuil_m.Add("ロ");
            }
        }

        /// <summary>
        /// Maps the category code to a title key for the printer. Code "4" and any unknown code
        /// fall through to "title".
        /// </summary>
        private string get_joungryu_title_from_headd()
        {
            if (joungryu == "1")
            {
                return "titleg";
            }
            else if (joungryu == "2")
            {
                return "titleb";
            }
            else if (joungryu == "3")
            {
                return "titlei";
            }
            else if (joungryu == "5")
            {
                return "titlej";
            }

            return "title";
        }

        /// <summary>
        /// Saves the settings before the print format dialog opens so it sees the current values.
        /// The category code is then turned into the label the dialog expects. The default label
        /// covers code "3" and any unlisted code.
        /// </summary>
        private void button43_Click(object sender, System.EventArgs e)
        {
            save_ini();
            String come_joungryu = "일정";
            if (joungryu == "1")
            {
                come_joungryu = "공문";
            }
            else if (joungryu == "2")
            {
                come_joungryu = "복무";
            }
            else if (joungryu == "4")
            {
                come_joungryu = "행사";
            }
            else if (joungryu == "5")
            {
                come_joungryu = "조회";
            }

            set_printyangsic_monthplan.Form1 frmj = new set_printyangsic_monthplan.Form1();
            frmj.Come_month = comboBox1.Text;// ぉ1월~12월
            frmj.Joungryu = come_joungryu;// 공문, 복무, 행사, 일정

            // On OK, set_printending runs and the settings are reloaded to pick up what the dialog
            // saved. A changed weekday display mode is applied and redrawn only for categories
            // "3", "4" and "5".
            if (frmj.ShowDialog() == DialogResult.OK)
            {
                set_printending();
                load_ini();

                if (frmj.Changed_toyohuupil)//요일 표시방식 바꿨으면
                {
                    if (joungryu == "4" || joungryu == "3" || joungryu == "5")
                    {
                        show_toyohuupil = frmj.Checkd_toyohuupil;
                        refresh_all();
                    }
                }
            }
        }


        /// <summary>
        /// Pads month_dd, month_ilsu and month_yuil with placeholders up to the end of the last
        /// week. It returns early when the count already equals weeks × 7.
        /// </summary>
        private void set_fend_mmdd()
        {
            int full_count = weektarr.Count * 7;
            if (month_dd.Count == full_count)
                return;

            int last_tag_idx = 0;
            // Scans from the end to find the last visible grid. The third '_' field of its Tag is
            // read as a weekday index from 0 to 6.
            for (int i = labelarr_nae.Length - 1; i >= 0; i--)
            {
                if (labelarr_nae[i].Visible)
                {
                    last_tag_idx = int.Parse(labelarr_nae[i].Tag.ToString().Split('_')[2]);
                    break;
                }
            }

            // Adds one placeholder for each missing weekday. If the last visible day has index 3,
            // three placeholders are added, filling indexes 4, 5 and 6.
            int labeladdd = 6 - last_tag_idx;
            for (int i = 0; i < labeladdd; i++)
            {
                month_dd.Add("ロ");
                month_ilsu.Add("ロ");
                month_yuil.Add("ロ");
            }
            // month_naep is padded by the same count only when its length already differs from
            // month_dd.
            if (month_naep.Count != month_dd.Count)
            {
                for (int i = 0; i < labeladdd; i++)
                {
                    month_naep.Add("ロ");
                }
            }
        }



        /// <summary>
        /// Rewrites each day string in place. Only entries starting with "▶" or "◆" that pass the
        /// current toggles and filter combos are kept. Entries with any other leading marker are
        /// dropped.
        /// </summary>
        private void conv_print_yangsic(List<string> come_month_naep)
        {
            for (int basx = 0; basx < come_month_naep.Count; basx++)
            {
                string[] nae_arr = come_month_naep[basx].Split('レ');

                String nae = "";
                for (int i = 0; i < nae_arr.Length; i++)
                {
                    string xx = nae_arr[i];
                    // An empty piece is kept as a separator so blank lines between entries remain.
                    if (xx == "")
                    {
                        nae = nae + "レ";
                    }
                    else
                    {
                        // A "▶" entry needs at least 4 'コ' fields and show_bokmu set. Filter s1
                        // checks field 1, s2 checks field 0 and s3 checks field 2. "Xコ Yコ Zコ W" is
                        // printed as "X(Y:Z,W)".
                        if (xx[0].ToString() == "▶")//복무
                        {
                            string[] todojup = xx.Split('コ');
                            if (show_bokmu && todojup.Length >= 4)
                            {
                                string filter_s1 = conv_filter(comboBox_s1.Text.Trim());
                                string filter_s2 = conv_filter(comboBox_s2.Text.Trim());
                                string filter_s3 = conv_filter(comboBox_s3.Text.Trim());

                                if (todojup[1].Contains(filter_s1) && todojup[0].Contains(filter_s2) && todojup[2].Contains(filter_s3))
                                {
                                    string txt = todojup[0] + "(" + todojup[1] + ":" + todojup[2] + "," + todojup[3] + ")";
                                    nae = nae + txt + "レ";
                                }
                            }
                        }
                        else if (xx[0].ToString() == "◆")//공문
                        {
                            // A "◆" entry with field 3 equal to "1" counts as done and gets the
                            // done prefix. Any other value keeps the "◆" prefix.
                            string[] todojup = xx.Split('コ');
                            if (show_gongmun && todojup.Length >= 4)
                            {
                                string endprexx = "◆";
                                if (todojup[3] == "1")
                                {
                                    endprexx = "<완료>";
                                }


                                // Done entries are shown only when show_done_gongmun is set, and
                                // other entries only when show_going_gongmun is set.
                                bool showyangsic = false;
                                if (todojup[3] == "1")
                                {
                                    if (show_done_gongmun)
                                    {
                                        showyangsic = true;
                                    }
                                }
                                else
                                {
                                    if (show_going_gongmun)
                                    {
                                        showyangsic = true;
                                    }
                                }

                                if (showyangsic)
                                {
                                    string filter_s2 = conv_filter(comboBox_s2.Text.Trim());
                                    string filter_s3 = conv_filter(comboBox_s3.Text.Trim());

                                    // Filter s3 checks field 0 and filter s2 checks field 1. The
                                    // output is the prefix followed by "field0(field1)".
                                    if (todojup[0].Contains(filter_s3) && todojup[1].Contains(filter_s2))
                                    {
                                        string txt = endprexx + todojup[0] + "(" + todojup[1] + ")";
                                        nae = nae + txt + "レ";
                                    }
                                }
                            }
                        }

                    }

                }

                // Removes the single trailing separator that each kept entry or empty piece adds.
                if (nae != "")
                {
                    nae = nae.Substring(0, nae.Length - 1);
                }
                come_month_naep[basx] = nae;
            }

        }



        /// <summary>
        /// Shows a modal message box placed relative to this form's Location and Size, then
        /// disposes it. The dialog result is not used.
        /// </summary>
        private void show_popup_message(string message, kjuclass.Form1.image_selection icon)
        {
            //-------------------------------------------------
            //창 표시방식 설정
            kjuclass.Form1 f1 = new kjuclass.Form1(1, true, message, "확 인", "아니오", "취소", kjuclass.Form1.poptext_aligion.좌측정렬);
            f1.kju_margin_x = 20;
            f1.kju_image_view = true;
            f1.kju_image_size = new Size(40, 40);
            f1.kju_image = icon;
            f1.kju_Parent_location = Location;
            f1.kju_Parent_size = Size;
            f1.kju_X_move = -10;

            System.Windows.Forms.DialogResult dlg_result = f1.ShowDialog();
            if (dlg_result == System.Windows.Forms.DialogResult.Yes)
            { }

            f1.Dispose();
        }

        /// <summary>
        /// Jumps back to today by resetting yymmdd before the full reload.
        /// </summary>
        private void button_refresh_Click(object sender, System.EventArgs e)
        {
            yymmdd = today_yymmdd;
            refresh_all();
        }

        /// <summary>
        /// Does nothing while anyok is set, and stops with an error popup when there is no internet
        /// connection. Otherwise it rebuilds the day grids for the selected month.
        /// </summary>
        private void refresh_all()
        {
            if (anyok) return;

            if (dravalio.schoolmaster.smhamsu.Class1.IsConnectedToInternet() == false)
            {
                show_popup_message("컴퓨터가 인터넷에 연결되지 않았습니다. 인터넷 연결을 확인하신 후에 다시 시도해 보세요.", kjuclass.Form1.image_selection.에러);
                return;
            }

            // The combo text has its month suffix removed, so "3월" becomes "3" before it is passed
            // on.
            set_label_tag(comboBox1.Text.Replace("월", ""));

            // While the vertical scroll bar shows, the layout is reset by switching the dock from
            // Top to Fill and turning AutoScroll off and on again. stok is false during this so
            // handlers that check it do not start another refresh.
            if (tableLayoutPanel1.VerticalScroll.Visible)
            {
                stok = false;
                tableLayoutPanel1.Dock = DockStyle.Top;
                tableLayoutPanel1.AutoScroll = false;
                tableLayoutPanel1.RowStyles[13].Height = 30;
                richTextBox1.ClientSize = new System.Drawing.Size(10, 10);
                tableLayoutPanel1.Dock = DockStyle.Fill;
                tableLayoutPanel1.AutoScroll = true;
                stok = true;
            }
        }

        private void refresh()
        {
            refresh_all();
        }

        /// <summary>
        /// Reloads the grids with reload_fromweb_gongi cleared for the call. Afterwards the flag is
        /// left true, whatever it was before.
        /// </summary>
        private void refresh_local()
        {
            reload_fromweb_gongi = false;
            set_label_tag(comboBox1.Text.Replace("월", ""));
            reload_fromweb_gongi = true;
        }

        /// <summary>
        /// Each read helper creates a web_hamsu form, reads a text file addressed by that many path
        /// parts, disposes the form and returns the text. The helpers differ only in the number of
        /// parts.
        /// </summary>
        private string read_filenae4_php_form(string dirfromschool1, string dirfromschool2, string dirfromschool3, string dirfromschool4)
        {
            dravalio.web_hamsu.Form1 frmweb = new dravalio.web_hamsu.Form1(1);
            string nae = frmweb.read_web_textfile4_nae(dirfromschool1, dirfromschool2, dirfromschool3, dirfromschool4);
            frmweb.Dispose();
            return nae;
        }

        private string read_filenae5_php_form(string dirfromschool1, string dirfromschool2, string dirfromschool3, string dirfromschool4, string dirfromschool5)
        {
            dravalio.web_hamsu.Form1 frmweb = new dravalio.web_hamsu.Form1(1);
            string nae = frmweb.read_web_textfile5_nae(dirfromschool1, dirfromschool2, dirfromschool3, dirfromschool4, dirfromschool5);
            frmweb.Dispose();
            return nae;
        }

        private string read_filenae6_php_form(string dirfromschool1, string dirfromschool2, string dirfromschool3, string dirfromschool4, string dirfromschool5, string dirfromschool6)
        {
            dravalio.web_hamsu.Form1 frmweb = new dravalio.web_hamsu.Form1(1);
            string nae = frmweb.read_web_textfile6_nae(dirfromschool1, dirfromschool2, dirfromschool3, dirfromschool4, dirfromschool5, dirfromschool6);
            frmweb.Dispose();
            return nae;
        }

        private string read_filenae7_php_form(string dirfromschool1, string dirfromschool2, string dirfromschool3, string dirfromschool4, string dirfromschool5, string dirfromschool6, string dirfromschool7)
        {
            dravalio.web_hamsu.Form1 frmweb = new dravalio.web_hamsu.Form1(1);
            string nae = frmweb.read_web_textfile7_nae(dirfromschool1, dirfromschool2, dirfromschool3, dirfromschool4, dirfromschool5, dirfromschool6, dirfromschool7);
            frmweb.Dispose();
            return nae;
        }
        /// <summary>
        /// Copies the checkbox state into show_done_gongmun. It redraws only when stok is set, so
        /// changes during layout or loading do not trigger a reload.
        /// </summary>
        private void checkBox_donegomunng_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox_donegomunng.Checked)
            {
                show_done_gongmun = true;
            }
            else
            {
                show_done_gongmun = false;
            }

            if (stok)
            {
                refresh_all();
            }
        }

        /// <summary>
        /// One handler serves several filter combos, told apart by Tag. In mymode, the "s1" combo
        /// changes the view and saves the option. Any other combo runs a search and returns without
        /// the full refresh.
        /// </summary>
        private void comboBox_s1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (mymode)
            {
                if ((sender as ComboBox).Tag.ToString() == "s1")
                {
                    set_mymode_view();
                    save_myschedule_option_ini();
                }
                else
                {
                    search_myschedule();
                    label1.Focus();
                    return;
                }
            }
            else
            {
                // Outside mymode, only the "s1" combo in the "◆" category changes the
                // done/in-progress toggles. Any text other than the two named values shows both
                // kinds.
                if (headd == "◆")
                {
                    ComboBox xx = (sender as ComboBox);
                    if (xx.Tag.ToString() == "s1")
                    {

                        string gg1 = xx.Text;
                        if (gg1 == "완료공문")
                        {
                            show_done_gongmun = true;
                            show_going_gongmun = false;
                        }
                        else if (gg1 == "진행공문")
                        {
                            show_done_gongmun = false;
                            show_going_gongmun = true;
                        }
                        else
                        {
                            show_done_gongmun = true;
                            show_going_gongmun = true;
                        }
                    }
                }
            }

            if (stok)
            {
                refresh_all();
            }
            // Moves focus to label1 so the combo gives up keyboard focus after the change.
            label1.Focus();
        }

        /// <summary>
        /// Enter searches in mymode, and otherwise reloads when stok allows it.
        /// </summary>
        private void comboBox_s1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (mymode)
                {
                    search_myschedule();
                }
                else
                {
                    if (stok)
                    {
                        refresh_all();
                    }
                }

                label1.Focus();
            }
        }


        #region 그리드뷰의 셀들이 선택될 수 있게 하는 함수들
        /// <summary>
        /// Selects the cell under the pointer and clears the one stored in previousSelect, where X
        /// is the row and Y is the column. enter_row is set even for header positions (-1), which
        /// MouseMove uses to tell whether a row is hovered.
        /// </summary>
        private void dataGridView_11_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView gv = (DataGridView)sender;
            int coll = e.ColumnIndex;
            int rowe = enter_row = e.RowIndex;

            if (coll >= 0 && rowe >= 0)
            {
                if (rowe < gv.Rows.Count)
                {
                    if (previousSelect != null)
                    {
                        // The stored position is applied to whichever grid raised the event.
                        // Exceptions from an index that does not exist in that grid are ignored.
                        try { gv.Rows[previousSelect.X].Cells[previousSelect.Y].Selected = false; }
                        catch { }
                    }
                    gv.Rows[rowe].Cells[coll].Selected = true;
                    previousSelect = new System.Drawing.Point(rowe, coll);
                }
            }
        }

        /// <summary>
        /// Clears the hover selection. enter_row is reset in finally so it becomes -1 even if
        /// clearing fails.
        /// </summary>
        private void dataGridView_11_MouseLeave(object sender, EventArgs e)
        {
            DataGridView dt = (DataGridView)sender;

            try
            {
                // 선택항목 해제
                if (previousSelect != null)
                {
                    dt.Rows[previousSelect.X].Cells[previousSelect.Y].Selected = false;
                }
            }
            catch { }
            finally
            {
                enter_row = -1;
            }
            // When dn is set and the grid is empty, the saved background colour is put back.
            if (dn && dt.RowCount == 0)
            {
                if (gridview_backgroundcolor != null)
                {
                    dt.BackgroundColor = gridview_backgroundcolor;
                }

            }
        }

        /// <summary>
        /// Pads month and day to two digits and joins them. "3" and "7" give "0307", and "12" and
        /// "25" give "1225". Longer inputs pass through unchanged.
        /// </summary>
        public string conv_two_mmdd(string todatm, string todayd)
        {
            string mm = todatm;
            string dd = todayd;
            if (mm.Length == 1) mm = "0" + mm;
            if (dd.Length == 1) dd = "0" + dd;

            return mm + dd;
        }



        /// <summary>
        /// A right click stores the grid and its position, then opens a context menu. A left
        /// release ends or resets the drag state.
        /// </summary>
        private void dataGridView_11_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                click_label = (sender as DataGridView);
           

                // Grids other than the notice grid carry a Tag of '_' fields. Field 0 is the label
                // key, 1 the week, 2 the weekday index and 3 the date.
                if (click_label.Tag.ToString() != "공지사항")
                {
                    string[] tag_fields = click_label.Tag.ToString().Split('_');
                    click_weekt = tag_fields[1];
                    click_label_idx = get_label_rowidx(tag_fields[0]);
                    click_yuilidx = Convert.ToInt32(tag_fields[2]);
                    click_mmdd = tag_fields[3];

                    // clicl_row_idx is the row of the first selected cell, or -1 when the grid is
                    // empty or nothing is selected. The menus use it to know whether an entry was
                    // hit.
                    if (click_label.RowCount >= 1 )
                    {
                        if (click_label.SelectedCells.Count > 0)
                        {
                            clicl_row_idx = click_label.SelectedCells[0].RowIndex;
                            if (mymode)
                            {
                                // In mymode, the column 1 text of the row sets headd from its
                                // first character. Its 'コ' fields are kept, and smjj_click_sno is
                                // field 0 without its first character.
                                click_datagridview_v2 = click_label[1, clicl_row_idx].FormattedValue.ToString();
                                if (click_datagridview_v2 != "")
                                {
                                    headd = click_datagridview_v2[0].ToString();
                                    click_datagridview_smjj = click_datagridview_v2.Split('コ');
                                    if (click_datagridview_smjj[0].Length > 1)
                                        smjj_click_sno = click_datagridview_smjj[0].Substring(1);
                                }
                                   
                            }

                        }
                        else
                        {
                            clicl_row_idx = -1;
                        }
                    }
                    else
                    {
                        clicl_row_idx = -1;
                    }
                }
                
                        
                // The menu opens only if the pointer is still inside the grid when the button is
                // released.
                if (click_label.ClientRectangle.Contains(e.Location))
                {
                    
                    // "◑" entries with a selected row get their own menu after jj_click_today is
                    // cleared. Every other case gets the cell menu built for this grid.
                    if (headd == "◑" && clicl_row_idx != -1)
                    {
                        jj_click_today = false;
                        set_contextmenu7_item();
                        Point Positio22 = new Point(Control.MousePosition.X - Location.X + 6, Control.MousePosition.Y - Location.Y - 40);
                        contextMenuStrip7.Show(this, Positio22);
                    }
                    else
                    {
                        set_contextmenu3_item(click_label);
                        Point Positio2 = new Point(Control.MousePosition.X - Location.X + 6, Control.MousePosition.Y - Location.Y - 40);
                        contextMenuStrip3.Show(this, Positio2);
                    }
                }
            }
            else
            {
                // 마우스 좌측 버튼 떼면
                if (!dn)
                {
                    //대칸 아직 드래그하다가 복원한거라서. 드래그 중이면..
                    dn = true;
                    mdown = false;
                }
                else
                {
                    
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Converts label indexes into their Tags and hands off to the string overload. Dropping on
        /// the source cell returns false without any work.
        /// </summary>
        private bool do_dragdrop_work(int from_label_idx, int to_label_idx, string nae, bool copyy)
        {
            if (from_label_idx == to_label_idx)
                return false;

            string from_labeltag = labelarr_nae[from_label_idx].Tag.ToString();
            string to_labeltag = labelarr_nae[to_label_idx].Tag.ToString();

            return do_dragdrop_work(from_labeltag, to_labeltag, nae, copyy);
        }

        /// <summary>
        /// Sends a drop to the handler for the current headd marker: "♠" goes to the my-schedule
        /// list, "◑" to a deadline change, and anything else to an edit of the week text on the web
        /// server.
        /// </summary>
        private bool do_dragdrop_work(string from_labeltag, string to_labeltag, string nae, bool copyy)
        {
            if (from_labeltag == to_labeltag)
                return false;


            if (headd == "♠")//내 일정
            {
                return do_dragdrop_work_myschedule(from_labeltag, to_labeltag, nae, copyy);
            }
            else if (headd == "◑")//조회
            {
                // In the "◑" branch, the dragged entry's field 2 must be "1". The target deadline
                // comes from the drop cell's Tag, and an empty result cancels the drop.
                string[] drag_fields = drag_nae.Split('コ');
                if (drag_fields.Length >= 3)
                {
                    if (drag_fields[2] == "1")
                    {
                        string dead_yymmdd = get_jj_dead_yymmdd(to_labeltag);
                        if (dead_yymmdd != "")
                        {
                            label1.Focus();
                            // Copy looks up the serial number (field 0 without its marker) in
                            // smjjlist_sno. It then inserts a new record from that list item's 'ヲ'
                            // fields with the new deadline. Move changes only the deadline of the
                            // existing record.
                            if (copyy)
                            {
                                // 쪽지 만드는 방식으로 새로 입력
                                int jj_idx = smjjlist_sno.IndexOf(drag_fields[0].Substring(1));
                                if (jj_idx == -1)
                                    return false;

                                return insert_jj_web(smjjlist[jj_idx].Split('ヲ'), dead_yymmdd);

                            }
                            else
                            {
                                // 기한 변경작업
                                return update_dead_yymmdd_web(drag_fields[0].Substring(1), dead_yymmdd);
                            }
                        }
                        else
                        {
                            label1.Focus();
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return do_dragdrop_work_other(from_labeltag, to_labeltag, nae, copyy);
            }
        }

        //내 일정 드래그-드랍
        private bool do_dragdrop_work_myschedule(string from_labeltag, string to_labeltag, string nae, bool copyy)
        {
            if (from_labeltag == to_labeltag)
                return false;

            string[] fr1 = from_labeltag.Split('_');
            string[] to1 = to_labeltag.Split('_');
            if (fr1[3] == to1[3])
            {
                //같은 날짜로 이동? 에러...
                return false;
            }

            List<string> ar1 = new List<string>();
            ar1.Add(nae);

            int to_top_number = Convert.ToInt32(to1[4]);
            int fr_top_number = Convert.ToInt32(fr1[4]);
            // The entry is added to the target before it is removed from the source. Copy skips
            // the removal, so the entry ends up on both days.
            edit_myschedule_nae(ar1, null, to_top_number);

            if (!copyy)
                edit_myschedule_nae(null, ar1, fr_top_number);


            myschedule_changed = true;
            label1.Focus();
            return true;
        }

        /// <summary>
        /// Refuses a drop onto the same date. Then it downloads the week text, edits it and uploads
        /// it again. Every failure shows a popup, disposes the web form and returns false.
        /// </summary>
        private bool do_dragdrop_work_other(string from_labeltag, string to_labeltag, string nae, bool copyy)
        {
            if (from_labeltag == to_labeltag)
                return false;

            string[] fr1 = from_labeltag.Split('_');
            string[] to1 = to_labeltag.Split('_');
            if (fr1[3] == to1[3])
            {
                //같은 날짜로 이동? 에러...
                return false;
            }



            dravalio.web_hamsu.Form1 web = new dravalio.web_hamsu.Form1(1);
            // Within one week (equal Tag field 1), a single download, a combined edit by
            // fix_sameweek and a single upload keep both days in step.
            if (fr1[1] == to1[1])
            {
                //같은 주차 움직임
                string weeknae = load_weekt_nae(fr1[1], web);
                // A result of "ロ" from the week loaders means the download failed.
                if (weeknae == "ロ")
                {
                    show_popup_message("웹서버 접속에 실패했습니다.\r\n인터넷 연결을 확인하신 후에 다시 시도해 보세요", kjuclass.Form1.image_selection.경고);
                    web.Dispose();
                    return false;
                }
                else
                {
                    string dllweeknae = fix_sameweek(weeknae, nae, Convert.ToInt32(fr1[2]), Convert.ToInt32(to1[2]), copyy);

                    bool uploado = upload_weekt_nae(fr1[1], dllweeknae, web);
                    if (uploado == false)
                    {
                        show_popup_message("웹서버 접속에 실패했습니다.\r\n인터넷 연결을 확인하신 후에 다시 시도해 보세요", kjuclass.Form1.image_selection.경고);
                        web.Dispose();
                        return false;
                    }


                }
            }
            else
            {
                // For two weeks, the loader returns both texts joined by '$'. Part 0 is the source
                // week and part 1 the target week, so the parts are passed to the delete and
                // insert steps in that order.
                string weeknae1 = load_weekt_nae2(fr1[1], to1[1], web);
                if (weeknae1 == "ロ")
                {
                    show_popup_message("웹서버 접속에 실패했습니다.\r\n인터넷 연결을 확인하신 후에 다시 시도해 보세요", kjuclass.Form1.image_selection.경고);
                    web.Dispose();
                    return false;
                }
                else
                {
                    // Copy rewrites and uploads only the target week. Move rewrites both weeks and
                    // uploads them together with upload_weekt_nae2.
                    if (copyy)
                    {
                        string[] wee1 = weeknae1.Split('$');

                        string newwratt = input_week_nae(wee1[1], Convert.ToInt32(to1[2]), nae);
                        bool uploado = upload_weekt_nae(to1[1], newwratt, web);
                        if (uploado == false)
                        {
                            show_popup_message("웹서버 접속에 실패했습니다.\r\n인터넷 연결을 확인하신 후에 다시 시도해 보세요", kjuclass.Form1.image_selection.경고);
                            web.Dispose();
                            return false;
                        }

                    }
                    else
                    {
                        string[] wee1 = weeknae1.Split('$');
                        string dllweeknae = dell_week_nae(wee1[0], Convert.ToInt32(fr1[2]), nae);
                        string newwratt = input_week_nae(wee1[1], Convert.ToInt32(to1[2]), nae);

                        bool uploado = upload_weekt_nae2(fr1[1], dllweeknae, to1[1], newwratt, web);
                        if (uploado == false)
                        {
                            show_popup_message("웹서버 접속에 실패했습니다.\r\n인터넷 연결을 확인하신 후에 다시 시도해 보세요", kjuclass.Form1.image_selection.경고);
                            web.Dispose();
                            return false;
                        }
                    }

                }
            }
            web.Dispose();


            // After the upload succeeds, entries accepted by sand_filter_today also update the
            // today list. A broadcast is then sent: the entry, userhakban and the target week
            // joined by 'ム'.
            if (sand_filter_today(nae))
            {
                if (copyy)
                {
                    insert_today_gul(nae, yymmdd, to_labeltag);
                    send_to_brodecast_udp_asc(nae + "ム" + userhakban + "ム" + to_labeltag.Split('_')[1]);
                }
                else
                {
                    edit_todaygul_mmdd_h_tag(nae, from_labeltag, to_labeltag);
                    send_to_brodecast_udp_asc(nae + "ム" + userhakban + "ム" + to_labeltag.Split('_')[1]);
                }
            }

            label1.Focus();
            return true;
        }

        /// <summary>
        /// Adds innae to one day of a week text. Days are 'ヲ' fields and entries are 'レ' fields. A
        /// week with fewer than 7 days comes back unchanged.
        /// </summary>
        private string input_week_nae(string nae, int yuilindex, string innae)
        {
            string[] week_arr = nae.Split('ヲ');
            if (week_arr.Length < 7)
                return nae;

            string daynae = week_arr[yuilindex];
            List<string> ayui = new List<string>(daynae.Split('レ'));
            // An empty result from set_bokmu_41 means it handled the entry itself in the day list,
            // so the list is joined back together. Otherwise the entry is appended unless it is
            // already there.
            String ress = set_bokmu_41(innae, ayui);
            if (ress == "")
            {
                string mmm = "";
                foreach (string gg in ayui)
                {
                    mmm = mmm + gg + "レ";
                }
                week_arr[yuilindex] = mmm.TrimEnd('レ');

                mmm = "";
                foreach (string gg in week_arr)
                {
                    mmm = mmm + gg + "ヲ";
                }

                return mmm.Substring(0, mmm.Length - 1);
            }
            else
            {
                if (!ayui.Contains(innae))
                {
                    // Trimming covers an empty day. "" plus "レc" becomes "c", while "aレb" becomes
                    // "aレbレc".
                    daynae = daynae + "レ" + innae;
                    daynae = daynae.Trim('レ');
                    week_arr[yuilindex] = daynae;

                    string mmm = "";
                    foreach (string gg in week_arr)
                    {
                        mmm = mmm + gg + "ヲ";
                    }

                    return mmm.Substring(0, mmm.Length - 1);
                }
            }

            return nae;
        }

        /// <summary>
        /// Removes innae from one day of a week text. When set_bokmu_41_dell returns "ノ", it has
        /// already changed the day list, which is then rejoined.
        /// </summary>
        private string dell_week_nae(string nae, int yuilindex, string innae)
        {
            string[] week_arr = nae.Split('ヲ');
            if (week_arr.Length < 7)
                return nae;

            string daynae = week_arr[yuilindex];
            List<string> ayui = new List<string>(daynae.Split('レ'));

            string ress = set_bokmu_41_dell(innae, ayui);
            if (ress == "ノ")
            {
                string mmm = "";
                foreach (string gg in ayui)
                {
                    mmm = mmm + gg + "レ";
                }
                week_arr[yuilindex] = mmm.TrimEnd('レ');

                mmm = "";
                foreach (string gg in week_arr)
                {
                    mmm = mmm + gg + "ヲ";
                }

                return mmm.Substring(0, mmm.Length - 1);
            }
            else
            {
                // Otherwise only the first exact match is removed. For example, "aレcレb" without
                // "c" becomes "aレb".
                ayui.Remove(innae);
                string mmm = "";
                foreach (string gg in ayui)
                {
                    mmm = mmm + gg + "レ";
                }
                mmm = mmm.Trim('レ');
                week_arr[yuilindex] = mmm;

                mmm = "";
                foreach (string gg in week_arr)
                {
                    mmm = mmm + gg + "ヲ";
                }

                return mmm.Substring(0, mmm.Length - 1);
            }
        }

        /// <summary>
        /// Carries out a move or copy inside one week on a single text, so only one upload is
        /// needed. startidx and endidx are weekday positions.
        /// </summary>
        private string fix_sameweek(string weeknae, string nae, int startidx, int endidx, bool copyy)
        {
            string[] week_arr = weeknae.Split('ヲ');
            if (week_arr.Length < 7)
                return weeknae;

            string daynae = week_arr[startidx];
            string daynae1 = week_arr[endidx];

            string ress = "";
            // For a move, set_bokmu_41_dell gets the first try at removing the entry from the
            // source day. A result of "ノ" means the removal is done.
            if (!copyy)
            {
                List<string> ayui = new List<string>(daynae.Split('レ'));
                ress = set_bokmu_41_dell(nae, ayui);
                if (ress == "ノ")
                {
                    string mmm = "";
                    for (int i = 0; i < ayui.Count; i++)
                    {
                        mmm = mmm + ayui[i] + "レ";
                    }
                    mmm = mmm.TrimEnd('レ');
                    week_arr[startidx] = mmm;
                }
            }

            // set_bokmu_41 gets the first try at adding the entry to the target day. An empty
            // result means it changed the list itself.
            List<string> ayui1 = new List<string>(daynae1.Split('レ'));
            string ress1 = set_bokmu_41(nae, ayui1);
            if (ress1 == "")
            {
                string mmm = "";
                for (int i = 0; i < ayui1.Count; i++)
                {
                    mmm = mmm + ayui1[i] + "レ";
                }
                mmm = mmm.TrimEnd('レ');
                week_arr[endidx] = mmm;
            }

            // Fallback removal: every exact copy of the entry is removed from the source day, not
            // only the first.
            if (!copyy)
            {
                if (ress != "ノ")
                {
                    string day_nae = week_arr[startidx];

                    string kept = "";
                    List<string> entries = new List<string>(day_nae.Split('レ'));
                    for (int i = 0; i < entries.Count; i++)
                    {
                        if (entries[i] != nae)
                            kept = kept + entries[i] + "レ";
                    }
                    kept = kept.TrimEnd('レ');

                    week_arr[startidx] = kept;
                }
            }

            // Fallback insertion: the entry is appended to the target day. TrimStart handles a
            // target day that was empty.
            if (ress1 != "")
            {
                string target_nae = week_arr[endidx] + "レ" + nae;
                target_nae = target_nae.TrimStart('レ');
                week_arr[endidx] = target_nae;
            }

            string mmm2 = "";
            foreach (string gg in week_arr)
            {
                mmm2 = mmm2 + gg + "ヲ";
            }

            return mmm2.Substring(0, mmm2.Length - 1);
        }

        /// <summary>
        /// Builds a deadline of the form "yyyy-MM-dd (weekday)" from the drop Tag. Field 3 is split
        /// on '.' into month and day, the year comes from get_yundo for that month, and field 0
        /// indexes month_yuil. Any exception gives "", which callers treat as an invalid drop.
        /// </summary>
        private string get_jj_dead_yymmdd(string to_labeltag)
        {
            try
            {
                string[] tag_fields = to_labeltag.Split('_');

                string[] mmdd_parts = tag_fields[3].Split('.');
                return get_yundo(mmdd_parts[0]) + "-" + conv_twonum(mmdd_parts[0]) + "-" + conv_twonum(mmdd_parts[1]) + " (" + month_yuil[Convert.ToInt32(tag_fields[0])] + ")";
            }
            catch
            {
                return "";
            }
        }
        #endregion

        #region 드래그드롭하는 부분

        /// <summary>
        /// A left press arms a drag. Rows that must not move return early, which leaves mdown unset
        /// so MouseMove never starts a drag for them.
        /// </summary>
        private void dataGridView_11_MouseDown(object sender, MouseEventArgs e)
        {
            //응 드랍 시작은 됨
            if (e.Button == MouseButtons.Left)
            {
                DataGridView gv = click_label = (sender as DataGridView);
                // In mymode, headd is first updated from the selected row so the checks below use
                // the marker of that entry.
                set_headd_value(click_label);
                if (gv.Rows.Count > 0)
                {
                    if (headd == "☞" || click_gyo_hangsa(gv))
                    {
                        return;
                    }

                    if (headd == "♥" || get_headd_value(click_label) == "♥")
                    {
                        return;
                    }

                    if (headd == "♣" || get_headd_value(click_label) == "♣")
                    {
                        return;
                    }

                    // For these kinds of entries, myschedule_gomgmun_own is checked against the
                    // 'コ' fields of the selected row, and a false result blocks the drag.
                    if (headd == "◆" || headd == "☎" || headd == "★" || headd == "♠")
                    {
                        if(gv.SelectedCells.Count > 0)
                        {
                            int gyo1 = gv.SelectedCells[0].RowIndex;
                            if(gyo1 >= 0)
                            {
                                string[] sno_arr = gv[1, gyo1].FormattedValue.ToString().Split('コ');
                                if (!myschedule_gomgmun_own(sno_arr))
                                    return;
                            }
                        }

                    }

                    // The press position is stored so MouseMove can require a small movement
                    // before the drag starts.
                    mdown = true;
                    xfp = e.X;
                    yfp = e.Y;

                    this.Cursor = cudown;
                }
            }
        }

        /// <summary>
        /// Only in mymode, sets headd to the first character of column 1 in the first selected row.
        /// An empty cell leaves headd as it was.
        /// </summary>
        private void set_headd_value(DataGridView gv)
        {
            if (mymode && gv.RowCount > 0 && gv.SelectedCells.Count > 0)
            {
                int row = gv.SelectedCells[0].RowIndex;
                string entry = gv[1, row].FormattedValue.ToString();
                if (entry.Length > 0)
                    headd = entry[0].ToString();
            }
        }

        /// <summary>
        /// Returns the same first character whatever the mode, or "" when there is no row, no
        /// selection or no text.
        /// </summary>
        private string get_headd_value(DataGridView gv)
        {
            string aa = "";
            if (gv.RowCount > 0 && gv.SelectedCells.Count > 0)
            {
                int row = gv.SelectedCells[0].RowIndex;
                string entry = gv[1, row].FormattedValue.ToString();
                if (entry.Length > 0)
                    aa = entry[0].ToString();
            }

            return aa;
        }

        /// <summary>
        /// True only in category "4" when the selected row starts with "☞", which marks a header
        /// row that must not be dragged.
        /// </summary>
        private bool click_gyo_hangsa(DataGridView dv)
        {
            if (joungryu == "4" && dv.RowCount > 0 && dv.SelectedCells.Count > 0)
            {
                int row = dv.SelectedCells[0].RowIndex;
                string entry = dv[1, row].FormattedValue.ToString();
                if (entry.Length > 0)
                {
                    if (entry[0].ToString() == "☞")
                    {
                        //이게 헤드값이면 스킵.
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Any exception in this handler is swallowed, so a failed drag start leaves the state as
        /// it was.
        /// </summary>
        private void dataGridView_11_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                make_unvisible_hscrollbar();

               

                if (e.Button == MouseButtons.Right)
                    return;


                DataGridView gv = (sender as DataGridView);

                if (gv.Rows.Count > 0)
                {
                    // enter_row comes from CellMouseEnter and is -1 when no row is hovered. With
                    // Ctrl held, a hovered row is required. Without Ctrl, a selected cell is
                    // required.
                    if (gv.Rows.Count > enter_row)
                    {
                        if (press_ctrl())
                        {
                            if (enter_row == -1)
                                return;
                        }
                        else
                        {
                            if (gv.SelectedCells.Count <= 0)
                                return;
                        }

                        if (mdown)
                        {
                            // The drag begins only after the pointer moves more than 2 pixels on
                            // either axis from the press point, so plain clicks do not drag.
                            if (Math.Abs(xfp - e.X) > 2 || Math.Abs(yfp - e.Y) > 2)
                            {
                                // For users who may not edit, the armed drag is dropped and the
                                // state reset. dn is set, mdown cleared and the cursor restored.
                                if (isnot_edituser(gv))
                                {

                                    dn = true;
                                    mdown = false;
                                    this.Cursor = Cursors.Default;
                                    return;
                                }

                                // The dragged row is the hovered row, not the selected one.
                                // drag_nae holds column 1, the stored entry text, and
                                // drag_nae_view holds column 0, the shown text.
                                int drag_row = enter_row;
                                drag_start_gridview_click_rowidx = drag_row;
                                drag_start_tag = gv.Tag.ToString();
                                drag_nae = gv[1, drag_row].FormattedValue.ToString();


                                //복무면..날짜를 바꿔줘야해.
                                if (mymode && headd == "▶")
                                {
                                    // In mymode, a "▶" entry whose field 1 contains the literal
                                    // "41조" has field 0 replaced by the current username. The
                                    // other three fields are kept.
                                    string[] drag_fields = drag_nae.Split('コ');
                                    if (drag_fields.Length >= 4)
                                    {
                                        if (drag_fields[1].Contains("41조"))
                                        {
                                            drag_nae = "▶" + username + "コ" + drag_fields[1] + "コ" + drag_fields[2] + "コ" + drag_fields[3];
                                        }
                                    }
                                }

                                drag_nae_view = gv[0, drag_row].FormattedValue.ToString();

                                drag_start(gv);
                            }
                        }
                    }
                }
            }
            catch { }
        }
        #endregion
    }
}
