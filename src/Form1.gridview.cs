/*
 * Builds a month calendar of per-day DataGridViews (labelarr_nae) from week text, monthly event
 * lists, assessment lists, personal memos and an attendance list. It then sets the notice label,
 * the form title, and each grid's height and colors. do_working_threadwork does the main pass: it
 * flattens the weeks into month_nae and pads the parallel month_* lists. It then adds rows for
 * each day according to each item's first character, filtered through check_view_gongmun,
 * show_gongmun_type, the myschedule_* predicates and the comboBox_s1..s3 filters. Each row holds
 * display text in column 0 and a raw tag in column 1; set_gridview_size reads that tag's first
 * character to pick a color and sums row heights to size the grid. The load_*, read_* and upload_*
 * helpers wrap web_hamsu.Form1 calls on g_server paths, map failed reads to "ロ", and normalize
 * week text to seven 'ヲ'-separated fields through check_fix_weeknae.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using dravalio.web_hamsu; // 2021-04-26 추가
using dravalio.g_siilsu_get; // 2021-05-14 추가

namespace dravalio.schoolmaster.month_gongmun
{
    public partial class Form1 : Form
    {
        // 당직정보 넣기
        private void do_working_threadwork(List<string> weeks, string gongji, List<string> mynae, List<string> smj)
        {
            // This compares list references, not contents. Any list other than the exact object
            // currently held in ttext returns before any grid is touched.
            if (weeks != ttext) return; // 멈춘 로딩 스레드의 호출
            // month_nae is rebuilt on every call. cellidx walks every day cell of every week, so each
            // labelarr_nae index matches the flattened day order.
            month_nae.Clear();

            // cellidx does not restart per week, so the second week's first day uses index 7 when
            // each week has seven day fields.
            int cellidx = 0;
            for (int i= 0; i < weeks.Count; i++)
            {
                // week_nae is only appended to here; this method never clears it.
                week_nae.Add(weeks[i]);
                // 월 _dd / 월 _nae 입력하기
                foreach (string n in weeks[i].Split('ヲ'))
                {
                    // For week text shaped by check_fix_weeknae, each week contributes exactly
                    // seven entries, so a six-week month yields 42 entries in month_nae.
                    month_nae.Add(n);

                    String dnae = ""; // 넣고자 하는 공문서 목록
                    // This guard keeps the code from reading cell [0,0] of a grid that has no
                    // rows, which would throw.
                    if (labelarr_nae[cellidx].Rows.Count > 0)
                    {
                        dnae = labelarr_nae[cellidx][0, 0].FormattedValue.ToString(); // 원 데이터
                    }

                    if (dnae != "")
                    {
                        get_gridview_all_nae(labelarr_nae[cellidx], "レ");
                    }

                    cellidx++; // 인덱싱
                }
            }

            // 2020-12-31 수정
            add2mon = month_nae.Count - month_dd.Count;
            // The month_* lists are padded with "ロ" so that every index valid in month_nae is also
            // valid in them. For example, 42 entries in month_nae against 35 in month_dd makes
            // add2mon 7, and seven "ロ" entries go into each of the six lists. A value of zero or
            // less adds nothing.
            if (add2mon > 0)
            {
                for (int i = 0; i < add2mon; i++)
                {
                    month_dd.Add("ロ");
                    month_mmdd.Add("ロ");
                    month_ilsu.Add("ロ");
                    month_yuil.Add("ロ");
                    month_hangsa_nae.Add("ロ");
                    suhang_month.Add("ロ");
                }
            }

            // 2020-12-31 수정
            int fidx = 0;
            // Only the first character of the month text is compared. A match starts the
            // row-filling loop at firstidx, so cells before firstidx get no event, assessment,
            // item or memo rows in this pass.
            if (comboBox1.Text[0].ToString() == "3")
            {
                // 3월이면 지난달 항목 제거한다.
                fidx = firstidx;
            }

            // Grids can outnumber the flattened days, so every source below is guarded by a Count
            // check against i before it is indexed.
            for (int i = fidx; i < labelarr_nae.Length; i++)
            {
                if (month_nae.Count > i)
                {
                    // 행사 : 월중 행사가 있으면 입력
                    if (month_hangsa_nae.Count > i)
                    {
                        string mhangsa2 = month_hangsa_nae[i];
                        if (mhangsa2 != "")
                        {
                            try
                            {
                                // The fifth '_'-separated field of the grid's Tag is used as the
                                // day key. If the Tag has fewer than five fields, the catch below
                                // swallows the exception and that day gets no event rows.
                                string datess = labelarr_nae[i].Tag.ToString().Split('_')[4];

                                // Events for one day are 'レ'-separated. Each event becomes its own
                                // row unless it is filtered out as hidden.
                                foreach (String h1 in mhangsa2.Split('レ'))
                                {
                                    bool oko = true;
                                    string tbasd = h1 + datess;
                                    string stbas = "";
                                    // The hide key is the event text followed by the day key, so
                                    // the same event on a different day has its own hide state.
                                    if (my_donegongmun.Contains(tbasd))
                                    {
                                        stbas = "<숨김>";
                                        // A hidden event keeps the "<숨김>" prefix and is added only
                                        // when show_hide_gongmun is set; otherwise it is dropped.
                                        if (!show_hide_gongmun)
                                        {
                                            oko = false;
                                        }
                                    }
                                    if (oko)
                                    {
                                        // Column 1 stores the event plus the day key, not the raw
                                        // event, so set_gridview_size colors the row by the
                                        // event's own first character.
                                        labelarr_nae[i].Rows.Add(new object[] { stbas + h1, h1 + datess });
                                    }
                                }
                            }
                            catch
                            {
                                // The catch wraps the whole loop, so an exception partway through
                                // keeps the rows already added for that day and skips the rest.
                                ;
                            }
                        }
                    }

                    /*******************/
                    // 수행평가 입력
                    if (show_suhang && suhang_month.Count > i)
                    {
                        // Assessment entries follow the same hide-key and prefix rules as events,
                        // but only while show_suhang is on.
                        string suhang = suhang_month[i];

                        if (suhang != "")
                        {
                            try
                            {
                                // A Tag with fewer than five '_' fields throws here; the catch
                                // below then skips all assessment rows for the day.
                                string datess = labelarr_nae[i].Tag.ToString().Split('_')[4];
                                foreach (String sh in suhang.Split('レ'))
                                {
                                    bool oko = true;
                                    string tbasd = sh + datess;
                                    string stbas = "";
                                    if (my_donegongmun.Contains(tbasd))
                                    {
                                        stbas = "<숨김>";
                                        if (!show_hide_gongmun)
                                        {
                                            oko = false;
                                        }
                                    }
                                    if (oko)
                                    {
                                        labelarr_nae[i].Rows.Add(new object[] { stbas + sh, sh + datess });
                                    }
                                }
                            }
                            catch
                            {
                                ;
                            }
                        }
                    }
                    /*******************/

                    if (month_nae[i] != "")
                    {
                        // Each day's items are 'レ'-separated. The first character of an item picks
                        // the branch, and empty pieces from doubled separators are skipped.
                        foreach (String n in month_nae[i].Split('レ'))
                        {
                            // 공문, 게시판, 댓글, 개인
                            if (n != "")
                            {
                                string tt = n[0].ToString();
                                // These four document kinds all go through show_gongmun_type,
                                // which returns "" for anything filtered out, so no row or combo
                                // entry is added for them.
                                if (tt == "◆" || tt == "☎" || tt == "★" || tt == "♠")
                                {
                                    string aa = show_gongmun_type(n, true);
                                    if (aa != "")
                                    {
                                        // show_gongmun_type returns non-empty text only when the
                                        // item has at least four 'コ' fields, so indexes 0 and 1 in
                                        // the next call always exist.
                                        labelarr_nae[i].Rows.Add(new object[] { aa, n });
                                        // 보기의 사람(s2)과 제목(s3) 목록을 채운다
                                        input_sort_item_gongmun(n.Split('コ')[1], n.Split('コ')[0]);
                                    }
                                }
                                else if (tt == "▶")
                                {
                                    // 복무 현황
                                    string[] ns1 = n.Split('コ');
                                    // At least four fields are required because the display and
                                    // hide key below read ns1[3].
                                    if (show_bokmu && ns1.Length >= 4)
                                    {
                                        if (myschedule_bokmu(ns1))
                                        {
                                            bool oko = true;
                                            // A Tag with fewer than five '_' fields throws here;
                                            // no catch surrounds this block.
                                            string datess = labelarr_nae[i].Tag.ToString().Split('_')[4];
                                            string stbas = "";
                                            // The hide key for this kind leaves out field 0 and
                                            // joins fields 1, 2 and 3 with the day key.
                                            string tbasd = ns1[1] + ns1[2] + ns1[3] + datess;
                                            if (my_donegongmun.Contains(tbasd))
                                            {
                                                stbas = "<숨김>";
                                                if (!show_hide_gongmun)
                                                {
                                                    oko = false;
                                                }
                                            }
                                            // With show_41 off, any entry whose field 1 contains
                                            // "41조" is dropped, whatever its hide state.
                                            if (!show_41 && ns1[1].Contains("41조"))
                                            {
                                                oko = false;
                                            }
                                            if (oko)
                                            {
                                                // The filter combo boxes are filled before the
                                                // filter test below, so their lists include values
                                                // from rows that the current filter excludes.
                                                input_sort_item_bokmu(ns1[1], ns1[0], ns1[2]);

                                                // conv_filter turns "전체" into "", and in mymode it
                                                // turns every value into "". An empty string is
                                                // contained in any string, so in those cases the
                                                // Contains tests below always pass.
                                                string search_employees = conv_filter(this.comboBox_s1.Text.Trim());
                                                string search_kinds = conv_filter(this.comboBox_s2.Text.Trim());
                                                string search_cont = conv_filter(this.comboBox_s3.Text.Trim());
                                                // 2021-03-26, 스트링 포함 조건으로 수정
                                                if (ns1[1].Contains(search_employees)
                                                    && (ns1[0].Contains(search_kinds))
                                                    && (ns1[2].Contains(search_cont)))
                                                {
                                                    // 2021-03-03 색상 구분해서 표기하기
                                                    if (mymode && ns1[1].Contains("41조") && ns1[0].Contains(username))
                                                    {
                                                        // 2021-03-26 추가함
                                                        labelarr_nae[i].Rows.Add(new object[] { stbas + "▶" + username + "(" + ns1[1] + ")", n });
                                                    }
                                                    else
                                                    {
                                                        // For the listed kinds, the row reads field0(kind).
                                                        // For other kinds it adds fields 2 and 3, so fields
                                                        // "▶X","K","A","B" display as "▶X(K:A,B)". Field 0
                                                        // keeps its leading "▶", which set_gridview_size
                                                        // uses for coloring.
                                                        string kind = ns1[1];
                                                        if (kind == "연가" || kind == "병가" || kind == "공가" || kind == "특별휴가" || kind.Contains("41조"))
                                                        {
                                                            labelarr_nae[i].Rows.Add(new object[] { stbas + ns1[0] + "(" + ns1[1] + ")", n });
                                                        }
                                                        else
                                                        {
                                                            labelarr_nae[i].Rows.Add(new object[] { stbas + ns1[0] + "(" + ns1[1] + ":" + ns1[2] + "," + ns1[3] + ")", n });
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (tt == "●")
                                {
                                    // Items of two characters or fewer are skipped, because
                                    // get_mhangsa_nae summarizes by dropping the first two
                                    // characters.
                                    if (n.Length > 2 && show_hangsa)
                                    {
                                        bool oko = true;
                                        // Again the fifth Tag field supplies the day key, and the
                                        // hide key is the whole item text plus that key.
                                        string datess = labelarr_nae[i].Tag.ToString().Split('_')[4];
                                        string stbas = "";
                                        string tbasd = n + datess;
                                        if (my_donegongmun.Contains(tbasd))
                                        {
                                            stbas = "<숨김>";
                                            if (!show_hide_gongmun)
                                            {
                                                oko = false;
                                            }
                                        }
                                        if (oko)
                                        {
                                            // The display puts the kind character back in front of
                                            // the summary, because get_mhangsa_nae removes it.
                                            labelarr_nae[i].Rows.Add(new object[] { stbas + tt + get_mhangsa_nae(n), n });
                                        }
                                    }
                                        
                                }
                            }
                        }
                    }

                    // 개인 메모
                    if (mymode && show_myschedule)
                    {
                        // The fifth Tag field is parsed as an integer and used as an index into
                        // mynae. Non-numeric text makes Int32.Parse throw, and no catch surrounds
                        // this block.
                        string[] ha = labelarr_nae[i].Tag.ToString().Split('_');
                        if (ha.Length >= 5)
                        {
                            string gp = mynae[Int32.Parse(ha[4])];

                            if (gp != "")
                            {
                                if (show_myschedule)
                                {
                                    foreach (string nn in gp.Split('レ'))
                                    {
                                        // 2021-03-17 형식 변경

                                        bool oko = true;
                                        string[] ns1 = nn.Split('コ');
                                        // Memo entries need at least four 'コ' fields: display
                                        // text, a key, something unused here, and a done flag.
                                        if (ns1.Length >= 4)
                                        {
                                            string stbas = "";
                                            // A field 3 value of "1" marks the memo done; without
                                            // show_done_gongmun the memo is dropped.
                                            if (ns1[3] == "1")
                                            {
                                                stbas = "<완료>";
                                                if (!show_done_gongmun)
                                                {
                                                    oko = false;
                                                }
                                            }
                                            // The hidden test runs after the done test and
                                            // overrides it. The prefix becomes "<숨김>", and oko
                                            // depends only on show_hide_gongmun. A done memo
                                            // dropped above therefore comes back when it is also
                                            // hidden and show_hide_gongmun is on.
                                            if (my_donegongmun.Contains(ns1[2]) || nn[0] == '0')
                                            {
                                                stbas = "<숨김>";
                                                if (show_hide_gongmun)
                                                {
                                                    oko = true;
                                                }
                                                else
                                                {
                                                    oko = false;
                                                }
                                            }
                                            if (oko)
                                            {
                                                // Column 1 keeps the whole memo entry, so the
                                                // coloring in set_gridview_size uses that entry's
                                                // first character.
                                                labelarr_nae[i].Rows.Add(new object[] { stbas + ns1[0], nn });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // 2021-05-14 SMHAMSU
            if (joungryu == "3" && show_jji) // 정렬방식이 261차시 인 경우 + 출결정보 표시 체크인 경우): 출결 추가
            {
                // 컬럼명: 성명,30:대표소속,대표소속,수업내용(261),명리스트,명회수,사책,인,인,인,전체명수,전체HOUR,인자(입력일)

                // 2021-05-20 수정 : 출결 상태 전체적으로 변경
                foreach (String h1 in smjjlist)
                {
                    // Attendance records are 'ヲ'-separated and need at least ten fields, because
                    // fields 0, 2, 3 and 8 are read below. Shorter records are skipped.
                    string[] h2 = h1.Split('ヲ');
                    if (h2.Length >= 10)
                    {
                        // The first two entries returned by get_smjj_jj act as status codes. A
                        // pair of "0","0" is skipped entirely.
                        string[] smj_jj = get_smjj_jj(h2);
                        if (!(smj_jj[0] == "0" && smj_jj[1] == "0"))
                        {
                            bool oko = true;
                            // The pair "2","0" is treated as done. It is shown only when
                            // checkBox_done is checked, and then it gets the "<완료>" prefix.
                            if (smj_jj[0] == "2" && smj_jj[1] == "0")
                            {
                                // 완료된 항목은 완료 표시 체크인 경우만 보여준다.
                                if (!this.checkBox_done.Checked)
                                {
                                    // 2021-05-27 완료된 항목의 123차시 차단
                                    oko = false;
                                }
                            }

                            if (oko)
                            {
                                string stbas = "";
                                string stbas2 = "";

                                // Unless the second code is "1", field 2 is appended in
                                // parentheses after the title.
                                if (smj_jj[1] != "1")
                                {
                                    stbas2 = "(" + h2[2] + ")"; // 2021-05-23, 신청자도 함께 표시
                                }
                                if (smj_jj[0] == "2" && smj_jj[1] == "0")
                                {
                                    stbas = "<완료>";
                                }

                                // Field 8 is cut at the first space and split on '-'. The month
                                // and day are then stripped of leading zeros and joined with '.',
                                // so "y-03-09 t" becomes "3.9", the same form used in month_mmdd.
                                string[] jj1 = h2[8].Split(' ')[0].Split('-');
                                string jj = jj1[1].TrimStart('0') + "." + jj1[2].TrimStart('0');

                                // IndexOf finds the first day cell with that month.day. The "ロ"
                                // padding entries never match. A date outside the shown month
                                // gives -1 and adds nothing.
                                int idx2 = month_mmdd.IndexOf(jj);
                                // The tag starts with "◑", followed by field 0 and the two codes
                                // joined by 'コ', which is the character set_gridview_size checks
                                // to apply its PaleGoldenrod background.
                                if (idx2 != -1)
                                {
                                    // 안내, 신청인, 신청_일자
                                    labelarr_nae[idx2].Rows.Add(new object[] { stbas + "◑" + h2[3].Split('ロ')[0] + stbas2, "◑" + h2[0] + "コ" + smj_jj[0] + "コ" + smj_jj[1] });
                                }
                            }
                        }
                    }
                }
            }

            load_gongi_today_to_gridview(yymmdd, reload_fromweb_gongi);

            // 오늘의 공지 3가지 details : 게시판 / 댓글 / 개인설정
            if (mymode)
            {
                // 개인 메모 : 2020-12-28 수정, 2021-01-22 재수정
                string[] mynae2 = mynae[0].Split('コ');

                // The memo record needs twelve 'コ' fields. The month text minus "월", minus one,
                // picks the field, so "3월" gives index 2.
                if (mynae2.Length >= 12)
                {
                    // Int32.Parse throws if the month text has anything left besides digits once
                    // "월" is removed.
                    int month_idx = Int32.Parse(comboBox1.Text.Replace("월", "")) - 1;
                    this.richTextBox1.Text = mynae2[month_idx];

                    memo_changed = false;
                }
            }
            else if (isokreceive(gongji))
            {
                // 공지사항 : 2020-12-31 수정
                string gongjisahang = "";
                // Notice items are 'レ'-separated. "◆" and "▶" items lose their first character,
                // while "●" items lose two. Each kept item becomes one "♠ "-prefixed line, and
                // continue stops an item from being counted twice.
                foreach (string a in gongji.Split('レ'))
                {
                    if (a != "")
                    {
                        if (show_gongmun)
                        {
                            if (a[0].ToString() == "◆")
                            {
                                gongjisahang += "♠ " + a.Substring(1) + "\r\n"; // 불필요 다중문자는 삭제
                                continue;
                            }
                        }
                        if (show_bokmu)
                        {
                            if (a[0].ToString() == "▶")
                            {
                                gongjisahang += "♠ " + a.Substring(1) + "\r\n"; // 불필요 다중문자는 삭제
                                continue;
                            }
                        }
                        if (show_hangsa)
                        {
                            if (a[0].ToString() == "●")
                            {
                                // Substring(2) throws on an item shorter than two characters, such
                                // as a lone "●"; the catch skips just that item.
                                try
                                {
                                    gongjisahang += "♠ " + a.Substring(2) + "\r\n"; // 불필요 다중문자는 삭제
                                }
                                catch
                                {
                                    ;
                                }
                            }
                        }
                    }
                }

                // The last "\r\n" pair is stripped so the label has no empty final line. An empty
                // result falls back to the bracketed heading below.
                gongjisahang = gongjisahang.TrimEnd('\n').TrimEnd('\r');

                if (gongjisahang == "")
                {
                    this.label_gongji.Text = "[ 공지 사항 ]";
                }
                else
                {
                    this.label_gongji.Text = gongjisahang;
                }
            }
            else
            {
                this.label_gongji.Text = "[ 공지 사항 ]";
            }

            // FORM TITLE (2021-03-09 추가)
            if (mymode)
            {
                this.Text = "일정 관리";
            }
            else
            {
                // headd sets the title for a single kind. joungryu "5" replaces whichever title
                // was set, and an unmatched headd leaves the title unchanged.
                if (headd == "◆")
                {
                    this.Text = "공문 보고 일정";
                }
                else if (headd == "▶")
                {
                    this.Text = "복무 현황";
                }
                else if (headd == "●")
                {
                    this.Text = "월중 행사";
                }

                if (joungryu == "5")
                {
                    this.Text = "(월간 행사 + 공문 일정 + 복무 현황) 조회";
                }
            }

            // DataGridView Size Change
            set_gridview_size();

            // 2020-12-27 더블버퍼링 설정을 완료하고 추가
            tableLayoutPanel1.ResumeLayout(false);
            // ResumeLayout(false) above does not lay out the panel, so this call runs one layout
            // pass after every grid has its rows and height.
            tableLayoutPanel1.PerformLayout();

            label_new.Visible = false;
            // The default cursor is restored only at the end of a successful pass;
            // set_loading_fail does the same on failure.
            Cursor.Current = Cursors.Default;
        }

        // 월중 행사 : 시작행 요약해서 보여주기
        public string get_mhangsa_nae(string n)
        {
            // Strings of two characters or fewer are returned unchanged, which keeps Substring(2)
            // below from throwing.
            if (n.Length <= 2)
            {
                return n;
            }
            else
            {
                // Field 0 without its first two characters is the title; fields 1 and 2 add
                // bracket notes. For example, "●-TitleコAコ" returns "Title【담당:A】", while
                // "●-TitleココB" returns "Title【대상:B】".
                string[] sps = n.Split('コ');
                if (sps.Length >= 3)
                {
                    if (sps[1] == "" && sps[2] == "")
                    {
                        return sps[0].Substring(2);
                    }
                    else if (sps[1] != "" && sps[2] != "")
                    {
                        return sps[0].Substring(2) + "【담당:" + sps[1] + ", 대상:" + sps[2] + "】";
                    }
                    else if (sps[1] == "" && sps[2] != "")
                    {
                        return sps[0].Substring(2) + "【대상:" + sps[2] + "】";
                    }
                    else if (sps[1] != "" && sps[2] == "")
                    {
                        return sps[0].Substring(2) + "【담당:" + sps[1] + "】";
                    }
                    else
                    {
                        return sps[0].Substring(2);
                    }
                }
                else
                {
                    // With fewer than three 'コ' fields, the whole string minus its first two
                    // characters is returned without notes.
                    return n.Substring(2);
                }
            }
        }

        // 2021-05-14 추가 및 SMHAMSU 목록 추가 중
        private string show_gongmun_type(string n, bool allload)
        {
            // Empty items and items with fewer than four 'コ' fields return "", which callers read
            // as "add nothing".
            string[] ns1 = n.Split('コ');
            if (n == "" || ns1.Length < 4)
            {
                return "";
            }
            string head = n[0].ToString();
            // 2021-02-05 : 공문 꼬리표는 공문 게시판에만 게시한다.
            if (check_view_gongmun(head, ns1))
            {
                if (show_gongmun && ns1.Length >= 4)
                {
                    string stbas = "";

                    // Field 3 set to "1" marks the document done. In mymode, field 2 found in
                    // my_donegongmun_ok also marks it done.
                    if (ns1[3] == "1")
                    {
                        stbas = "<완료>";
                    }

                    // 2021-03-29 추가 : 처리결과없는 공문 건에 대해, 완료 목록에 동일건이 존재하는지 확인한다.
                    if (stbas == "")
                    {
                        if (mymode)
                        {
                            if (my_donegongmun_ok.Contains(ns1[2]))
                            {
                                stbas = "<완료>";
                            }
                        }
                    }
                    
                    bool addv = false;
                    // Done and unfinished documents are gated by separate flags, show_done_gongmun
                    // and show_going_gongmun.
                    if (stbas == "<완료>")
                    {
                        if (show_done_gongmun) addv = true;
                    }
                    else
                    {
                        if (show_going_gongmun) addv = true;
                    }

                    // In mymode the user must also be addressed by the document, through
                    // myschedule_gomgmun. When allload is set, a field 2 in my_donegongmun
                    // replaces "<완료>" with "<숨김>".
                    if (mymode && addv)
                    {
                        // myschedule
                        addv = myschedule_gomgmun(ns1);
                        if (addv && allload && this.my_donegongmun.Contains(ns1[2]))
                        {
                            stbas = "<숨김>";
                            if (!show_hide_gongmun)
                            {
                                addv = false;
                            }
                        }
                    }
                        
                    if (addv)
                    {
                        // 2021-04-09 추가
                        string search_employees = conv_filter(this.comboBox_s2.Text.Trim());
                        string search_cont = conv_filter(this.comboBox_s3.Text.Trim());
                        if (ns1[0].Contains(search_cont) && ns1[1].Contains(search_employees))
                        {
                            if (mymode)
                            {
                                // "◆" items and the user's own items show just the title. Other
                                // items add the text from index 12 onward of field 2's first '_'
                                // segment, which throws if that segment is shorter than 12
                                // characters.
                                if (head == "◆" || myschedule_gomgmun_own(ns1))
                                {
                                    return stbas + ns1[0];
                                }
                                else
                                {
                                    string[] ns3 = ns1[2].Split('_');
                                    string gname = ns3[0].Substring(12); // gmail 계정에서 참조

                                    return stbas + ns1[0] + "(" + gname + ")";
                                }
                                
                            }
                            else
                            {
                                // Outside mymode the title is followed by field 1 in parentheses.
                                return stbas + ns1[0] + "(" + ns1[1] + ")";
                            }
                        }
                    }
                    
                }
            }
            return "";
        }

        // 6주의 weekt를 _로 연결하기 (없으면 99)
        private string get_weekt_hap()
        {
            // The result always has six slots, padded with "99". Four entries a, b, c, d give
            // "a_b_c_d_99_99".
            string hap = "";
            for (int i = 0; i < 6; i++)
            {
                if (weektarr.Count > i)
                {
                    hap += weektarr[i] + "_";
                }
                else
                {
                    hap += "99_";
                }
            }
            return hap.TrimEnd('_');
        }

        // gridview 크기 및 색상 설정
        private void set_gridview_size()
        {
            set_gridview_size(true, true);
        }

        private void set_gridview_size_only()
        {
            set_gridview_size(true, false);
        }

        private void set_gridview_color()
        {
            set_gridview_size(false, true);
        }

        private void set_gridview_size(bool setsize, bool setcolor)
        {
            // While anyok is true, nothing is resized or recolored, including the memo, notice and
            // today grids.
            if (anyok)
            {
                return;
            }

            for (int i = 0; i < labelarr_nae.Length; i++)
            {
                DataGridView dg = labelarr_nae[i];
                // Grids 0 to 10 are always processed, even when hidden. After that, the first
                // hidden grid ends the loop.
                if (!dg.Visible && i > 10)
                {
                    break;
                }

                if (setsize)
                {
                    // The grid height is the sum of its row heights, with a floor of 30. Three
                    // rows of 22 give 66, and an empty grid gives 30.
                    int hsum = 0;
                    for (int r = 0; r < dg.RowCount; r++)
                    {
                        hsum += dg.Rows[r].Height;
                    }
                    if (hsum < 30)
                    {
                        hsum = 30;
                    }
                    dg.ClientSize = new Size(dg.ClientSize.Width, hsum);

                    if (dg.Rows.Count > 0)
                    {
                        try
                        {
                            // The first cell is deselected so no row appears highlighted. Any
                            // exception from doing so is ignored.
                            dg[0, 0].Selected = false;
                        }
                        catch
                        {
                            ;
                        }
                    }
                }

                if (setcolor)
                {
                    for (int r = 0; r < dg.RowCount; r++)
                    {
                        // Column 1 holds the raw tag. Its first character picks the background,
                        // and tags[2] supplies the date used for the red text.
                        string shown = dg[0, r].FormattedValue.ToString();
                        string[] tags = dg[1, r].FormattedValue.ToString().Split('コ');
                        string head = tags[0][0].ToString();
                        DataGridViewCellStyle rowstyle = dg.Rows[r].DefaultCellStyle;

                        if (tags.Length >= 4 && (head == "◆" || head == "☎" || head == "★" || head == "♠"))
                        {
                            // 오늘 날짜 글씨 붉은색
                            if (today_mmdd == tags[2].Substring(2, 4))
                            {
                                // Characters 2 to 5 of field 2 are compared with today_mmdd, so
                                // field 2 must be at least six characters long.
                                dg[0, r].Style.ForeColor = Color.Red;
                            }

                            if (shown != "")
                            {
                                // Column 0 text that starts with a "<완료>" or "<숨김>" prefix begins
                                // with '<', so none of these backgrounds is applied to it.
                                string shead = shown[0].ToString();
                                if (shead == "◆")
                                {
                                    rowstyle.BackColor = Color.PeachPuff;
                                }
                                else if (shead == "☎")
                                {
                                    rowstyle.BackColor = Color.FromArgb(231, 252, 210);
                                }
                                else if (shead == "★")
                                {
                                    // ★ rows the user owns get MistyRose and other ★ rows
                                    // LightPink. Outside mymode every ★ counts as owned.
                                    if (myschedule_gomgmun_own(tags))
                                    {
                                        rowstyle.BackColor = Color.MistyRose;
                                    }
                                    else
                                    {
                                        rowstyle.BackColor = Color.LightPink;
                                    }
                                }
                                else if (shead == "♠")
                                {
                                    rowstyle.BackColor = Color.White;
                                }
                            }
                        }
                        else if (tags.Length >= 4 && head == "▶")
                        {
                            rowstyle.BackColor = Color.Lavender;
                        }
                        else if (head == "☞")
                        {
                            rowstyle.BackColor = Color.LightBlue;
                        }
                        else if (head == "●")
                        {
                            rowstyle.BackColor = Color.Azure;
                        }
                        else if (head == "♥")
                        {
                            rowstyle.BackColor = Color.LightSalmon;
                        }
                        else if (head == "♣")
                        {
                            rowstyle.BackColor = Color.FromArgb(250, 251, 126);
                        }
                        else if (head == "◑")
                        {
                            rowstyle.BackColor = Color.PaleGoldenrod;
                        }

                        // 완료, 숨김 항목은 회색
                        if (shown.Length > 5)
                        {
                            // "<완료>" and "<숨김>" are each four characters, so this prefix test
                            // needs no other offset. Text of five characters or fewer is never
                            // grayed.
                            string prefix = shown.Substring(0, 4);
                            if (prefix == "<완료>" || prefix == "<숨김>")
                            {
                                dg[0, r].Style.ForeColor = Color.Gray;
                            }
                        }
                    }
                }
            }

            // The memo, notice and today boxes are sized and colored by the same setsize and
            // setcolor flags as the day grids.
            if (setsize)
            {
                set_gongi_today_memo_size();
            }
            if (setcolor)
            {
                set_gongi_today_memo_color();
            }
        }

        // 메모, 공지, 오늘 일정 크기 설정
        private void set_gongi_today_memo_size()
        {
            // The line count comes from the line index of the last character, and the memo height
            // is 16 per line plus 50, so three lines give 98.
            int lines = richTextBox1.GetLineFromCharIndex(richTextBox1.Text.Length - 1) + 1;
            int memoheight = lines * 16 + 50;
            richTextBox1.ClientSize = new Size(richTextBox1.ClientSize.Width, memoheight);
            // The heading label turns yellow when the memo has text and white when it is empty.
            if (richTextBox1.Text == "")
            {
                label11.ForeColor = Color.White;
            }
            else
            {
                label11.ForeColor = Color.Yellow;
            }

            // The notice grid uses the same sum-of-row-heights rule as the day grids, with a floor
            // of 30.
            int hsum = 0;
            for (int i = 0; i < dataGridView_gongji.RowCount; i++)
            {
                hsum += dataGridView_gongji.Rows[i].Height;
            }
            if (hsum < 30)
            {
                hsum = 30;
            }
            dataGridView_gongji.ClientSize = new Size(dataGridView_gongji.ClientSize.Width, hsum);
            if (dataGridView_gongji.Rows.Count > 0)
            {
                try
                {
                    dataGridView_gongji[0, 0].Selected = false;
                }
                catch
                {
                    ;
                }
            }
            // Label colors show whether each grid has rows: white for none, yellow otherwise.
            if (dataGridView_gongji.RowCount == 0)
            {
                label9.ForeColor = Color.White;
            }
            else
            {
                label9.ForeColor = Color.Yellow;
            }

            // hsum is reset before the today grid is measured, so the two totals never mix.
            hsum = 0;
            for (int i = 0; i < dataGridView_today.RowCount; i++)
            {
                hsum += dataGridView_today.Rows[i].Height;
            }
            if (hsum < 30)
            {
                hsum = 30;
            }
            dataGridView_today.ClientSize = new Size(dataGridView_today.ClientSize.Width, hsum);
            if (dataGridView_today.Rows.Count > 0)
            {
                try
                {
                    dataGridView_today[0, 0].Selected = false;
                }
                catch
                {
                    ;
                }
            }
            if (dataGridView_today.RowCount == 0)
            {
                label10.ForeColor = Color.White;
            }
            else
            {
                label10.ForeColor = Color.Yellow;
            }
        }

        // 공지, 오늘 일정의 숨김 항목은 회색
        private void set_gongi_today_memo_color()
        {
            // Only "<숨김>" rows are grayed here; "<완료>" rows in these two grids keep their color.
            for (int i = 0; i < dataGridView_gongji.Rows.Count; i++)
            {
                string shown = dataGridView_gongji[0, i].FormattedValue.ToString();
                if (shown.Length > 5 && shown.Substring(0, 4) == "<숨김>")
                {
                    dataGridView_gongji[0, i].Style.ForeColor = Color.Gray;
                }
            }
            for (int i = 0; i < dataGridView_today.Rows.Count; i++)
            {
                string shown = dataGridView_today[0, i].FormattedValue.ToString();
                if (shown.Length > 5 && shown.Substring(0, 4) == "<숨김>")
                {
                    dataGridView_today[0, i].Style.ForeColor = Color.Gray;
                }
            }
        }

        // 정렬방식 및 표시 설정에 따라 공문 종류를 보여줄지 판별
        private bool check_view_gongmun(string head, string[] naee)
        {
            // Sort mode "1" shows only "◆" documents whatever the display flags say. Modes "2" and
            // "4" show no documents. Every other mode requires show_gongmun plus the flag for each
            // kind.
            if (joungryu == "1")
            {
                return head == "◆";
            }
            if (joungryu == "2" || joungryu == "4")
            {
                return false;
            }
            if (!show_gongmun)
            {
                return false;
            }

            if (head == "◆")
            {
                if (show_gongmunschedule) return true;
            }
            else if (head == "☎")
            {
                if (show_gongjimemo) return true;
            }
            else if (head == "★")
            {
                // ★ documents have two flags: show_replygongmun_my for the user's own documents
                // and show_replygongmun for the rest.
                if (myschedule_gomgmun_own(naee))
                {
                    if (show_replygongmun_my) return true;
                }
                else if (show_replygongmun)
                {
                    return true;
                }
            }
            else if (head == "♠" && show_myschedule)
            {
                return true;
            }
            return false;
        }

        // 유/무효화 함수들 집합 ---------------------------------
        public bool ismymy(string ns)
        {
            // Splits on 'コ' and tests the parts. An empty string gives one empty field, so the
            // array overload returns false.
            return ismymy(ns.Split('コ'));
        }
        public bool ismymy(string[] ns)
        {
            // 보여줄 대상인지 판별하는 함수 (myschedule에 필요하다)

            if (ns[0] == "") return false;

            // The first character of field 0 is the kind. "▶" goes to the attendance rule, the
            // four document kinds go to the document rule, and anything else counts as shown.
            string head = ns[0][0].ToString(); // 종류

            if (head == "▶")
            {
                // 2021-03-09 개인 일정 반영
                return myschedule_bokmu(ns);
            }
            else if (head == "◆" || head == "☎" || head == "★" || head == "♠")
            {
                // 담당자 목록 내에 자신이 존재하는지 판별한다.
                return myschedule_gomgmun(ns);
            }
            else
            {
                return true;
            }

        }

        private bool myschedule_gomgmun(string[] ns)
        {
            // 2021-03-26 : 나의 계정의 학번/학년/담임 으로 수정
            
            if (!mymode)
            {
                // Outside mymode every document is shown, so this check applies only to the
                // personal schedule.
                return true;
            }

            // 2021-02-02 추가함 : 항목이 부족한 경우 무시
            if (ns.Length < 4)
            {
                // Items with fewer than four fields, or with an empty field 0, are rejected before
                // field 2 is read.
                return false;
            }

            if (ns[0] == "")
            {
                return false;
            }

            string head = ns[0][0].ToString(); // 종류

            if (head != "◆")
            {
                // For kinds other than "◆", text from index 12 of field 2 equal to username_hakban
                // marks the user's own item, which is always shown.
                if (ns[2].Substring(12) == this.username_hakban)
                {
                    return true;
                }
            }

            // 대상자에 자신이 있으면 보여주기
            List<string> people = get_trimlist(ns[1].Split(','));
            
            // 담당이 전체면 모두 true
            if (people.Contains("전직원"))
            {
                // "전직원" matches every user. "전학년" matches unless userhak is "7" or "0", and "전교사"
                // matches unless userhak is "7".
                return true;
            }
            else
            {
                // 2021-03-26 *****
                if (userhak != "7" && userhak != "0")
                {
                    // 2021-05-14 : 교장, 교감(0) 제외
                    if (people.Contains("전학년"))
                    {
                        return true;
                    }
                }
                if (userhak != "7")
                {
                    if (people.Contains("전교사"))
                    {
                        return true;
                    }
                }

                // Otherwise the user must be named directly by username, userhakban or userhakyun.
                if (people.Contains(username)
                    || people.Contains(this.userhakban)
                    || people.Contains(this.userhakyun))
                {
                    return true;
                }
            }
            return false;
        }

        private bool myschedule_gomgmun_own(string ns)
        {
            return myschedule_gomgmun_own(ns.Split('コ'));
        }
        private bool myschedule_gomgmun_own(string[] ns)
        {
            // Outside mymode every item counts as owned. check_view_gongmun and the ★ coloring
            // depend on this.
            if (!mymode)
            {
                return true;
            }

            // Only text from index 12 of field 2 is compared. A field 2 shorter than 12 characters
            // throws.
            if (ns[2].Substring(12) == this.username_hakban)
            {
                return true;
            }

            return false;
        }
        private bool myschedule_bokmu(string[] ns)
        {
            // 자신의 복무 일정 보여주기
            if (ns[0] == "") return false;

            string head = ns[0][0].ToString(); // 종류

            // Sort modes "2" and "5" show all attendance entries, and "1" and "4" show none. Only
            // the other modes check the recipient list.
            if (joungryu == "2" || joungryu == "5")
            {
                return true;
            }
            if (joungryu == "1" || joungryu == "4")
            {
                return false;
            }

            string std1 = ns[0];
            // Field 0 starts with the kind character, so the recipients are the comma list after
            // it; a lone "▶" has no list and is rejected.
            if (std1.Length <= 1) return false;

            // 쉼표를 이용하여 분리후, 내부에 나의 hak 또는 hakban이 있는지 점검한다.
            List<string> people = get_trimlist(std1.Substring(1).Split(','));

            // The recipient rules are the same as in myschedule_gomgmun, applied here to field 0
            // instead of field 1.
            if (people.Contains("전직원"))
            {
                return true;
            }
            else
            {
                // 2021-03-26 *****
                if (userhak != "7" && userhak != "0")
                {
                    // 2021-05-14 : 교장, 교감(0) 제외
                    if (people.Contains("전학년"))
                    {
                        return true;
                    }
                }
                if (userhak != "7")
                {
                    if (people.Contains("전교사"))
                    {
                        return true;
                    }
                }

                if (people.Contains(username)
                    || people.Contains(this.userhakban)
                    || people.Contains(this.userhakyun))
                {
                    return true;
                }
            }
            return false;
        }
        // --------------------------------------------------

        // List를 빈 제거하기
        private List<string> get_trimlist(string[] items)
        {
            // Each entry is trimmed but empty entries are kept, so "a, ,b" yields "a", "", "b".
            List<string> trimmed = new List<string>();
            foreach (string a in items)
            {
                trimmed.Add(a.Trim());
            }
            return trimmed;
        }

        // 현재 gridview_all 값을 구하기
        private string get_gridview_all_nae(DataGridView dg, string jj)
        {
            // A separator is added after every row, then 'レ' is trimmed from both ends. Rows
            // "A","B" with "レ" give "AレB", and no rows give "".
            string dd = "";
            for (int i = 0; i < dg.Rows.Count; i++)
            {
                dd += dg[0, i].FormattedValue.ToString() + jj;
            }
            return dd.Trim('レ');
        }

        private string check_validate_webnae(string webnae)
        {
            return "";
        }

        // Thread 중 로딩 오류나면 닫힌다고 표시해줌
        private void set_loading_fail()
        {
            // The title reports the failure and the cursor is reset. webthread is aborted if still
            // running, and any exception from that is ignored.
            this.Text = "데이터를 불러오지 못했습니다.";
            Cursor.Current = Cursors.Default;
            try
            {
                if (webthread.IsAlive)
                {
                    webthread.Abort();
                }
            }
            catch { ; }
        }

        // 두자리로
        private string conv_twonum(string num)
        {
            // Only one-character strings are padded, so "7" becomes "07" while "", "12" and "123"
            // are returned as is.
            if (num.Length == 1)
            {
                return "0" + num;
            }
            return num;
        }

        private string conv_filter(string filter)
        {
            // 필터 적용: 전체는 ""으로 반환
            if (filter == "전체" || mymode) // 2021-03-26 mymode도 scan 필터 해제
            {
                // "" disables a filter, because every string contains "". mymode disables all
                // three filters.
                return "";
            }
            return filter;
        }

        private void input_sort_item_bokmu(string s1, string s2, string s3)
        {
            // 2021-03-26
            if (!mymode)
            {
                // Outside mymode, kind and detail values are added to their combo boxes once each.
                // Empty values are never added.
                if (s1 != "" && !this.comboBox_s1.Items.Contains(s1))
                {
                    this.comboBox_s1.Items.Add(s1);
                }
                if (s3 != "" && !this.comboBox_s3.Items.Contains(s3))
                {
                    this.comboBox_s3.Items.Add(s3);
                }
            }


            // The person list must start with "▶". Its comma-separated names after that character
            // are trimmed and added once each, skipping empty names.
            if (s2 == "") return;
            if (s2[0].ToString() != "▶") return;
            foreach (string i in s2.Substring(1).Split(','))
            {
                string s = i.Trim();
                if (s != "")
                {
                    if (!this.comboBox_s2.Items.Contains(s))
                    {
                        this.comboBox_s2.Items.Add(s);
                    }
                }
            }
        }

        private void input_sort_item_gongmun(string s2, string s3)
        {
            // 2021-03-26
            if (mymode)
            {
                // In mymode only the title, minus its first character, is added to comboBox_s3,
                // and the method returns before any person is added.
                if (s3 != "")
                {
                    string s = s3.Substring(1);
                    if (s != "" && !this.comboBox_s3.Items.Contains(s))
                    {
                        this.comboBox_s3.Items.Add(s);
                    }
                }

                return;
            }


            if (s3 != "")
            {
                // Outside mymode only "◆" titles go into comboBox_s3. The caller passes field 1 as
                // s2 and field 0 as s3.
                if ((s3[0].ToString() == "◆"))
                {
                    // 완료여부
                    string s = s3.Substring(1);
                    if (s != "" && !this.comboBox_s3.Items.Contains(s))
                    {
                        this.comboBox_s3.Items.Add(s);
                    }
                }
            }

            if (s2 == "") return;
            // Comma-separated names in s2 are trimmed and added to comboBox_s2 once each.
            foreach (string i in s2.Split(','))
            {
                string s = i.Trim();
                if (s != "")
                {
                    if (!this.comboBox_s2.Items.Contains(s))
                    {
                        this.comboBox_s2.Items.Add(s);
                    }
                }
            }
        }

        private string load_gongji()
        {
            // A web_hamsu.Form1 is created for this one call and disposed afterwards; the overload
            // below reuses a caller's instance instead.
            web_hamsu.Form1 webham = new web_hamsu.Form1(1);
            string st = load_gongji(webham);
            webham.Dispose();

            return st;
        }

        private string load_gongji(web_hamsu.Form1 webham)
        {
            // 공지사항 이전 주가 없음. 0번 due로 강제 실행
            if (webham.file_exist(g_server + monthnow + g))
            {
                string st = webham.get_web_textfile_loadingform(g_server + monthnow + g, Encoding.UTF8);
                if (isokreceive(st))
                {
                    return st; // 공지사항
                }
                else
                {
                    return "ロ"; // 오류인 경우 : 2020-08-11 수정
                }
            }
            else
            {
                return ""; // 불러올 공지 사항 없음
            }
        }

        public string load_weekt_nae(String weekt)
        {
            web_hamsu.Form1 webham = new web_hamsu.Form1(1);
            string st = load_weekt_nae(weekt, webham);
            webham.Dispose();

            return st;
        }

        public string load_weekt_nae(String weekt, web_hamsu.Form1 webham)
        {
            // 해당 weekt의 webnae 받아오기
            string webnae = webham.read_web_textfile1_nae_noform(g_server + weekt + g);

            // A "ロ" from the reader is passed straight through. Any other text must pass
            // isokreceive before it is normalized to seven fields.
            if (webnae == "ロ") return webnae;

            if (isokreceive(webnae))
            {
                return check_fix_weeknae(webnae);
            }
            else
            {
                return "ロ";
                // 오류인 경우 : 2020-08-11 수정, 2020-08-05 참고
            }
        }

        private string load_weekt_nae2(String weekt, String weekt2)
        {
            web_hamsu.Form1 webham = new web_hamsu.Form1(1);
            string st = load_weekt_nae2(weekt, weekt2, webham);
            webham.Dispose();

            return st;
        }

        private string load_weekt_nae2(String weekt, String weekt2, web_hamsu.Form1 webham)
        {
            // 해당 weekt, weekt2의 webnae 받아오기
            string webnae = webham.read_web_textfile22_nae(g_server + weekt + g, g_server + weekt2 + g);

            // 2021-03-11 수정 : 오류가 날 경우, ロ로 반환하여 처리한다

            if (webnae == "ロ" || !webnae.Contains("$"))
            {
                return "ロ";
                // 오류인 경우 : 2020-08-11 수정, 2020-08-05 참고
            }
            else
            {
                // Only the parts before and after the first '$' are used, and each is normalized
                // to seven week fields.
                string[] re = webnae.Split('$');
                return check_fix_weeknae(re[0]) + "$" + check_fix_weeknae(re[1]);
            }
        }

        private string load_weekt_nae_morefilenae(String weekt, String morefile)
        {
            web_hamsu.Form1 webham = new web_hamsu.Form1(1);
            string st = load_weekt_nae_morefilenae(weekt, webham, morefile);
            webham.Dispose();

            return st;
        }

        private string load_weekt_nae_morefilenae(String weekt, web_hamsu.Form1 webham, String morefile)
        {
            // The first two characters of the file name pick the folder, so the name must have at
            // least two characters.
            string folder = morefile.Substring(0, 2); // 주, 월, 개인 판별

            // 해당 weekt의 webnae와 morefile 내용 받아오기
            string webnae = webham.read_web_textfile22_nae(g_server + weekt + g, g_server + folder + "/" + morefile);

            if (webnae == "ロ" || !webnae.Contains("$"))
            {
                webnae = "ロ";
                // 오류인 경우 : 2020-08-11 수정, 2020-08-05 참고
            }
            else
            {
                // Only the week part is normalized; the part after '$' from the extra file is kept
                // as read.
                string[] re = webnae.Split('$');
                webnae = check_fix_weeknae(re[0]) + "$" + re[1];
            }
            return webnae;
        }

        private string read_morefilenae(String morefile)
        {
            web_hamsu.Form1 webham = new web_hamsu.Form1(1);
            string st = read_morefilenae(morefile, webham);
            webham.Dispose();

            return st;
        }

        private string read_morefilenae(String morefile, web_hamsu.Form1 webham)
        {
            string folder = morefile.Substring(0, 2); // 주, 월, 개인 판별

            // 해당 morefile 내용 받아오기
            string webnae = webham.read_web_textfile_nae(g_server + folder + "/" + morefile);

            // Content is kept only if it contains 'ヲ' or "#0"; anything else is reported as "ロ".
            if (webnae.Contains("ヲ") || webnae.Contains("#0")) // 메모없음(기본특수문자) or gmail 계정
            {
                return webnae;
            }
            else
            {
                return "ロ";
            }
        }

        private bool upload_weekt_nae(string weekt, string nae, web_hamsu.Form1 webham)
        {
            // Returns the result of edit_web_textfile for the week path.
            if (webham.edit_web_textfile(g_server + weekt + g, nae))
            {
                return true;
            }
            return false;
        }

        private bool upload_weekt_nae2(string weekt, string nae, string weekt2, string nae2, web_hamsu.Form1 webham)
        {
            // Both week files go through one edit_web_textfile2 call, and its result is returned
            // as is.
            if (webham.edit_web_textfile2(g_server + weekt + g, nae, g_server + weekt2 + g, nae2))
            {
                return true;
            }
            return false;
        }

        private string check_fix_weeknae(string weeknae)
        {
            // 2020-12-28 조건 추가, 일괄 ヲヲヲヲヲヲ로 구성
            if (weeknae == "&")
            {
                return "ヲヲヲヲヲヲ";
            }

            string v1 = weeknae;
            string[] va = v1.Split('ヲ');
            // Week text is padded or cut to exactly seven fields. "aヲb" becomes "aヲbヲヲヲヲヲ", and
            // nine fields keep only the first seven.
            if (va.Length != 7)
            {
                // 2020-12-31 변경 (7개가 아닐 경우)
                List<string> va2 = new List<string>(va);

                v1 = "";
                for (int i = 0; i < 7; i++)
                {
                    if (va2.Count > i)
                    {
                        v1 += va2[i] + "ヲ";
                    }
                    else
                    {
                        v1 += "ヲ";
                    }
                }
                // Every field was written with a trailing 'ヲ', so the final one is removed to
                // leave six separators.
                v1 = v1.Substring(0, v1.Length - 1);
            }
            return v1;
        }

        // 11. 우 옆 화살표 (적용완료. 버튼처럼 만들어서 마우스 오버시 반응 추가)
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // The pressed image appears only when there is a next month to move to.
            if (comboBox1.SelectedIndex < comboBox1.Items.Count - 1)
            {
                pictureBox1.Image = Properties.Resources.blue02_next_c;
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (comboBox1.SelectedIndex < comboBox1.Items.Count - 1)
            {
                pictureBox1.Image = Properties.Resources.blue02_next;
                // Changing SelectedIndex in code raises the combo box's selection-change event
                // just as a user selection does. On the last item the grey image is shown instead.
                comboBox1.SelectedIndex++;
            }
            else
            {
                pictureBox1.Image = Properties.Resources.blue02_next_g;
            }
        }

        // 12. 좌 옆 화살표 (적용완료. 버튼처럼 만들어서 마우스 오버시 반응 추가)
        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            // The pressed image appears only when there is a previous month to move to.
            if (comboBox1.SelectedIndex > 0) pictureBox2.Image = Properties.Resources.blue02_back_c;
        }

        private void pictureBox2_MouseUp(object sender, MouseEventArgs e)
        {
            if (comboBox1.SelectedIndex > 0)
            {
                pictureBox2.Image = Properties.Resources.blue02_back;
                // Moves comboBox1 back by one item. On the first item the grey image is shown
                // instead.
                comboBox1.SelectedIndex--;
            }
            else
            {
                pictureBox2.Image = Properties.Resources.blue02_back_g;
            }
        }
    }
}
