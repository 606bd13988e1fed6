using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using dravalio.schoolmaster.month_gongmun;

public class DayEntryTests
{
    const string Duty = "▶홍길동コ출장コ교육청コ14:00";

    // Answers, in order, the dialogs a call brings up: a step runs when the newest open form is
    // of its kind (a little after the step before, so a closing dialog is gone first). A message
    // no step is left for is answered too, and fails the call.
    static void Answer(Action call, params (Type, Action<Form>)[] steps)
    {
        Queue<(Type, Action<Form>)> q = new Queue<(Type, Action<Form>)>(steps);
        DateTime next = DateTime.MinValue;
        int extra = 0;
        Timer t = new Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
            if (q.Count == 0 && top is kjuclass.Form1 && DateTime.Now >= next) q.Enqueue((typeof(kjuclass.Form1), d => { extra++; d.DialogResult = DialogResult.OK; }));
            if (q.Count == 0 || DateTime.Now < next || top == null || top.GetType() != q.Peek().Item1) return;
            Action<Form> a = q.Dequeue().Item2;
            next = DateTime.Now.AddMilliseconds(300);
            top.BeginInvoke(a, top);
        };
        t.Start();
        call();
        t.Dispose();
        Assert.Empty(q);
        Assert.Equal(0, extra);
    }

    static (Type, Action<Form>) On<T>(Action<Form> a) => (typeof(T), a);

    static (Type, Action<Form>) Reply(DialogResult r) => On<kjuclass.Form1>(d => d.DialogResult = r);

    static void Fill(Form f, params string[] nameText)
    {
        for (int i = 0; i < nameText.Length; i += 2) ((Control)Ui.Get(f, nameText[i])).Text = nameText[i + 1];
    }

    static void Click(Form f, string button) => ((Button)Ui.Get(f, button)).PerformClick();

    static (Type, Action<Form>) TypeDuty(string kind, int until = 0, int untilMonth = 5) => On<pop_input_bokmu>(d =>
    {
        Fill(d, "textBox1", "홍길동", "comboBox1", kind, "textBox2", "교육청", "textBox3", "14:00");
        DateTimePicker p = (DateTimePicker)Ui.Get(d, "dateTimePicker1");
        p.Checked = until > 0;
        if (until > 0) p.Value = new DateTime(DateTime.Today.Year, untilMonth, until);
        Click(d, "button1");
    });

    static void Menu(Form1 f, string item) => Ui.Call(f, item + "_Click", f, EventArgs.Empty);

    // Starts the program in a mode and shows May (5.12 is a Tuesday of week 11).
    static Form1 Start(string mode)
    {
        Form1 f = TestRunFolder.Start(mode);
        ((ComboBox)Ui.Get(f, "comboBox1")).SelectedIndex = 2;
        Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")));
        return f;
    }

    // Picks a day cell (and one of its rows, or -1) as the right click on it does.
    static DataGridView Day(Form1 f, string amd, int row = -1)
    {
        DataGridView d = ((DataGridView[])Ui.Get(f, "labelarr_nae")).First(x => x.Visible && x.Tag.ToString().Split('_')[3] == amd);
        TestRunFolder.RightClick(f, d, row);
        return d;
    }

    // A mode-2 Form1 as the search window makes it, the README's example day (5.12) named.
    static Form1 SearchWindowCall()
    {
        Form1 f = new Form1(new[] { "2" });
        f.anyok = true;
        f.Show();
        f.any_tag = "16_11_2_5.12_73";
        f.any_yuil = "화";
        f.any_mdno = "73";
        return f;
    }

    static List<string> Rows(DataGridView d) => d.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToList();

    // Mode 2: 복무사항추가및수정 refuses an entry without a name, then adds the typed duty to the
    // day's slot of the week file and to the cell.
    [Fact]
    public void duty_added_through_the_list_lands_in_the_week_file_and_the_cell()
    {
        TestRunFolder run = TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 f = Start("2");
            DataGridView day = Day(f, "5.12");
            Answer(() => Menu(f, "복무사항추가및수정ToolStripMenuItem"),
                On<pop_bokmu_list>(d => Click(d, "button1")),
                On<pop_input_bokmu>(d => Click(d, "button1")),
                Reply(DialogResult.OK),
                TypeDuty("출장"),
                On<pop_bokmu_list>(d => Click(d, "button2")));
            Assert.True(Ui.Pump(() => Rows(day).Contains(Duty)));
            f.Close();
        });
        Assert.Equal("ヲヲ" + Duty + "ヲヲヲヲ", File.ReadAllText(run.Server("11")));
    }

    // Mode 2: a duty added through 복무사항추가및수정 leaves the day's document (not listed) in place.
    [Fact]
    public void the_duty_list_keeps_the_days_document()
    {
        TestRunFolder run = TestRunFolder.Create();
        string doc = "◆회의 자료コ김철수コ260512090000k02コ0";
        File.WriteAllText(run.Server("11"), "ヲヲ" + doc + "ヲヲヲヲ");
        Ui.Run(() =>
        {
            Form1 f = Start("2");
            Day(f, "5.12");
            Answer(() => Menu(f, "복무사항추가및수정ToolStripMenuItem"),
                On<pop_bokmu_list>(d => Click(d, "button1")),
                TypeDuty("출장"),
                On<pop_bokmu_list>(d => Click(d, "button2")));
            f.Close();
        });
        Assert.Equal("ヲヲ" + doc + "レ" + Duty + "ヲヲヲヲ", File.ReadAllText(run.Server("11")));
    }

    // Mode 2 menu items: a second 41조 duty joins the names of the first; 수정 and 삭제 change
    // only the chosen entry.
    [Fact]
    public void a_second_41jo_duty_merges_and_edit_and_delete_change_one_entry()
    {
        TestRunFolder run = TestRunFolder.Create();
        string j41 = "コ41조 연수コ교육청コ14:00";
        File.WriteAllText(run.Server("11"), "ヲヲ▶김철수" + j41 + "レ" + Duty + "ヲヲヲヲ");
        Ui.Run(() =>
        {
            Form1 f = Start("2");
            Day(f, "5.12");
            Answer(() => Menu(f, "추가ToolStripMenuItem"), TypeDuty("41조 연수"));
            Assert.Equal("ヲヲ▶김철수,홍길동" + j41 + "レ" + Duty + "ヲヲヲヲ", File.ReadAllText(run.Server("11")));
            Assert.True(Ui.Pump(() => Rows(Day(f, "5.12")).Count == 2));
            Day(f, "5.12", 1);
            Answer(() => Menu(f, "수정ToolStripMenuItem1"), On<pop_input_bokmu>(d => { Fill(d, "textBox3", "15:00"); Click(d, "button1"); }));
            Assert.Equal("ヲヲ▶김철수,홍길동" + j41 + "レ▶홍길동コ출장コ교육청コ15:00ヲヲヲヲ", File.ReadAllText(run.Server("11")));
            Assert.True(Ui.Pump(() => Rows(Day(f, "5.12")).Contains("▶홍길동コ출장コ교육청コ15:00")));
            Day(f, "5.12", 1);
            Answer(() => Menu(f, "삭제ToolStripMenuItem"), Reply(DialogResult.Yes));
            f.Close();
        });
        Assert.Equal("ヲヲ▶김철수,홍길동" + j41 + "ヲヲヲヲ", File.ReadAllText(run.Server("11")));
    }

    // Mode 3: 삭제 on a merged 41조 duty takes out only the user's own name.
    [Fact]
    public void deleting_my_name_from_a_merged_41jo_duty_leaves_the_others()
    {
        TestRunFolder run = TestRunFolder.Create();
        File.WriteAllText(run.Server("11"), "ヲヲ▶김철수,홍길동コ41조 연수コ학교コ종일ヲヲヲヲ");
        Ui.Run(() =>
        {
            Form1 f = Start("3");
            Assert.True(Ui.Pump(() => Rows(Day(f, "5.12")).Count == 1));
            Day(f, "5.12", 0);
            Answer(() => Menu(f, "삭제ToolStripMenuItem"), Reply(DialogResult.Yes));
            f.Close();
        });
        Assert.Equal("ヲヲ▶김철수コ41조 연수コ학교コ종일ヲヲヲヲ", File.ReadAllText(run.Server("11")));
    }

    // A period 5.22 (Fri) - 5.26 (Tue) skips the weekend and the holiday 5.25. A period of more
    // than 8 weeks (5.6 - 7.10) whose week 15 fails to load is refused and writes no week.
    [Fact]
    public void a_period_duty_lands_on_each_school_day_of_the_range()
    {
        TestRunFolder run = TestRunFolder.Create();
        File.WriteAllText(run.Server("15"), "<html>error</html>");
        Ui.Run(() =>
        {
            Form1 f = Start("2");
            Day(f, "5.22");
            Answer(() => Menu(f, "추가ToolStripMenuItem"), TypeDuty("출장", 26));
            Day(f, "5.6");
            Answer(() => Menu(f, "추가ToolStripMenuItem"), TypeDuty("출장", 10, 7), Reply(DialogResult.OK));
            f.Close();
        });
        Assert.Equal("ヲヲヲヲヲ" + Duty + "ヲ", File.ReadAllText(run.Server("12")));
        Assert.Equal("ヲヲ" + Duty + "ヲヲヲヲ", File.ReadAllText(run.Server("13")));
        Assert.Equal("<html>error</html>", File.ReadAllText(run.Server("15")));
        Assert.False(File.Exists(run.Server("10")));
    }

    // Mode 1: a document with one attachment writes the entry, its detail file and the file;
    // 보기 adds a reply to the detail; 삭제 removes the entry and both files.
    [Fact]
    public void document_with_attachment_is_written_replied_to_and_deleted_with_its_files()
    {
        TestRunFolder run = TestRunFolder.Create();
        string local = Path.Combine(run.Path, "계획.hwp");
        File.WriteAllText(local, "hwp");
        Ui.Run(() =>
        {
            Form1 f = Start("1");
            Day(f, "5.12");
            Answer(() => Menu(f, "추가ToolStripMenuItem"), On<pop_input_gongmun>(d =>
            {
                Fill(d, "textBox1", "학교 계획", "textBox2", "홍길동", "textBox3", "본문");
                Ui.Call(d, "add_file", local);
                Click(d, "button1");
            }));
            string doc = File.ReadAllText(run.Server("11")).Split('ヲ')[2];
            string key = doc.Split('コ')[2];
            string dir = Path.Combine(run.Path, "server", key.Substring(0, 2));
            string web = Path.GetFileName(Directory.GetFiles(dir, "*.hwp").Single());
            Assert.Equal("◆학교 계획コ홍길동コ" + key + "コ0", doc);
            Assert.Equal("hwp", File.ReadAllText(Path.Combine(dir, web)));
            Assert.Equal("본문ヲ계획.hwpコ" + web + "ヲ", File.ReadAllText(Path.Combine(dir, key)));
            Assert.True(Ui.Pump(() => Rows(Day(f, "5.12")).Contains(doc)));

            Day(f, "5.12", 0);
            Answer(() => Menu(f, "보기ToolStripMenuItem"), On<pop_input_gongmun_view>(d => { Fill(d, "textBox2", "잘 받았습니다"); Click(d, "button1"); }));
            Assert.Equal("본문ヲ계획.hwpコ" + web + "ヲヲt01コ잘 받았습니다", File.ReadAllText(Path.Combine(dir, key)));

            Assert.True(Ui.Pump(() => Rows(Day(f, "5.12")).Contains(doc)));
            Day(f, "5.12", 0);
            Answer(() => Menu(f, "삭제ToolStripMenuItem"), Reply(DialogResult.Yes));
            Assert.Empty(Directory.GetFiles(dir));

            // A March document whose detail file is on neither server path opens with no detail.
            File.WriteAllText(run.Server("1"), "ヲヲ◆회의コ김철수コ260303090000k02コ0ヲヲヲヲ");
            ((ComboBox)Ui.Get(f, "comboBox1")).SelectedIndex = 0;
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩") && Rows(Day(f, "3.3")).Count == 1));
            Day(f, "3.3", 0);
            Answer(() => Menu(f, "보기ToolStripMenuItem"), On<pop_input_gongmun_view>(d => d.DialogResult = DialogResult.Cancel));
            f.Close();
        });
        Assert.Equal("ヲヲヲヲヲヲ", File.ReadAllText(run.Server("11")));
    }

    // Mode 3: the done mark set in 보기 and a 숨기기 are kept over a restart, and so is 보이기.
    [Fact]
    public void done_mark_and_hiding_persist_after_a_restart()
    {
        TestRunFolder run = TestRunFolder.Create();
        string key = "260512090000k02";
        string doc = "◆회의 자료コ홍길동コ" + key + "コ0";
        File.WriteAllText(run.Server("11"), "ヲヲ" + doc + "ヲヲヲヲ");
        Directory.CreateDirectory(Path.Combine(run.Path, "server", "26"));
        File.WriteAllText(Path.Combine(run.Path, "server", "26", key), "본문ヲヲ");
        Func<Form1, int> row = f =>
        {
            Ui.Pump(() => Rows(Day(f, "5.12")).Contains(doc), 3000);
            return Rows(Day(f, "5.12")).IndexOf(doc);
        };
        Ui.Run(() =>
        {
            Form1 f = Start("3");
            Day(f, "5.12", row(f));
            Answer(() => Menu(f, "보기ToolStripMenuItem"), On<pop_input_gongmun_view>(d =>
            {
                ((CheckBox)Ui.Get(d, "checkBox1")).CheckState = CheckState.Checked;
                Click(d, "button1");
            }));
            Day(f, "5.12", row(f));
            Menu(f, "숨기기ToolStripMenuItem");
            f.Close();

            f = Start("3");
            Assert.Contains(key, (List<string>)Ui.Get(f, "my_donegongmun_ok"));
            Assert.Contains(key, (List<string>)Ui.Get(f, "my_donegongmun"));
            Assert.Equal(-1, row(f));
            Assert.DoesNotContain((List<string>)Ui.Get(f, "myschedule"), s => s.Contains(key));
            Ui.Set(f, "show_hide_gongmun", true);
            Ui.Call(f, "refresh_all");
            Day(f, "5.12", row(f));
            Menu(f, "보이기ToolStripMenuItem");
            f.Close();

            f = Start("3");
            Assert.DoesNotContain(key, (List<string>)Ui.Get(f, "my_donegongmun"));
            Assert.Contains(key, (List<string>)Ui.Get(f, "my_donegongmun_ok"));
            f.Close();
        });
    }

    // A document edit by its owner replaces the entry, by another user changes only its done field
    // and leaves the owner's files alone.
    [Fact]
    public void document_edit_by_owner_replaces_it_and_by_another_changes_only_done()
    {
        TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 f = new Form1(new[] { "2" });
            Ui.Set(f, "username_hakban", "t01");
            List<string> docs = new List<string> { "◆계획コ홍길동コ260512090000t01コ0", "◆안내コ김철수コ260512090000k02コ0" };
            Assert.Equal("◆새 계획コ전직원コ260512090000t01コ1", Ui.Call(f, "set_gongmun_edit", "◆새 계획コ전직원コ260512090000t01コ1", docs));
            Assert.Equal("◆안내コ김철수コ260512090000k02コ1", Ui.Call(f, "set_gongmun_edit", "◆바꾼 안내コ나コ260512090000k02コ1", docs));
            Assert.Empty(docs);
            pop_input_gongmun d = new pop_input_gongmun { Edit_mode = true, Come_nae = "◆안내コ김철수コ260512090000k02コ0", Come_naemore = "본문ヲa.hwpコ260512090000k02_1.hwpヲ" };
            Ui.Call(d, "pop_input_gongmun_Load", d, EventArgs.Empty);
            Assert.False(((Button)Ui.Get(d, "button3")).Enabled || ((Button)Ui.Get(d, "button4")).Enabled);
            d.Dispose();
            f.Dispose();
        });
    }

    // A non-owner's save keeps the server's body, owner files and another user's attachment,
    // adds its own uploaded one and puts its reply beside the others'.
    [Fact]
    public void attachment_merge_keeps_another_users_file()
    {
        Ui.Run(() =>
        {
            Form1 f = new Form1(new[] { "1" });
            Ui.Set(f, "username_hakban", "t01");
            string a = "a.hwpコ260512090000k02_1.hwp", b = "b.hwpコ260512100000t02_1.hwp", c = "c.hwpコ260512110000t01_1.hwp";
            string web = "본문ヲ" + a + "ヲ" + b + "ヲt02コ확인";
            string mine = "바꾼 본문ヲ" + a + "ヲ" + c + "ヲt01コ제출";
            Assert.Equal("본문ヲ" + a + "ヲ" + c + "レ" + b + "ヲt02コ확인レt01コ제출",
                Ui.Call(f, "set_replyfile_morefile_web_now", "260512090000k02", web, mine, new List<string>(), new List<string> { "/tmp/c.hwpコ260512110000t01_1.hwp" }));
            f.Dispose();
        });
    }

    // The search window's call, as README shows it: a Form1 made with anyok adds a duty to the
    // day named by any_tag and hands back the day's entries in any_edit.
    [Fact]
    public void search_window_caller_adds_through_direct_add_gongmun_any()
    {
        TestRunFolder run = TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 f = SearchWindowCall();
            bool ok = false;
            Answer(() => ok = f.direct_add_gongmun_any(null, 1), TypeDuty("출장"));
            Assert.True(ok);
            Assert.Equal(Duty, f.any_edit);
            f.Close();
        });
        Assert.Equal("ヲヲ" + Duty + "ヲヲヲヲ", File.ReadAllText(run.Server("11")));
    }

    // The search window's delete (kind 4) takes the named entry out of the day and returns true.
    [Fact]
    public void search_window_caller_deletes_through_direct_add_gongmun_any()
    {
        TestRunFolder run = TestRunFolder.Create();
        File.WriteAllText(run.Server("11"), "ヲヲ" + Duty + "ヲヲヲヲ");
        Ui.Run(() =>
        {
            Form1 f = SearchWindowCall();
            f.any_nae = Duty;
            bool ok = false;
            Answer(() => ok = f.direct_add_gongmun_any(null, 4), Reply(DialogResult.Yes));
            Assert.True(ok);
            f.Close();
        });
        Assert.Equal("ヲヲヲヲヲヲ", File.ReadAllText(run.Server("11")));
    }

    // Mode 3 (head ♠): 공문추가 writes a ◆ document to the week file, not the personal schedule,
    // shows it in the cell and gives the head back.
    [Fact]
    public void document_add_from_my_schedule_mode_goes_to_the_week_file()
    {
        TestRunFolder run = TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 f = Start("3");
            Day(f, "5.12");
            Answer(() => Menu(f, "공문추가ToolStripMenuItem"), On<pop_input_gongmun>(d =>
            {
                Fill(d, "textBox1", "학교 계획", "textBox2", "홍길동", "textBox3", "본문");
                Click(d, "button1");
            }));
            string doc = File.ReadAllText(run.Server("11")).Split('ヲ')[2];
            Assert.StartsWith("◆학교 계획コ홍길동コ", doc);
            Assert.Equal("♠", Ui.Get(f, "headd"));
            Assert.DoesNotContain((List<string>)Ui.Get(f, "myschedule"), s => s.Contains(doc));
            Assert.True(Ui.Pump(() => Rows(Day(f, "5.12")).Contains(doc)));
            f.Close();
        });
    }

    // 다른달로보내기 moves the chosen duty from 5.12 (week 11) to the picked 6.2 (week 14).
    [Fact]
    public void send_to_another_month_moves_the_entry_to_the_picked_day()
    {
        TestRunFolder run = TestRunFolder.Create();
        File.WriteAllText(run.Server("11"), "ヲヲ" + Duty + "ヲヲヲヲ");
        Ui.Run(() =>
        {
            Form1 f = Start("2");
            Assert.True(Ui.Pump(() => Rows(Day(f, "5.12")).Count == 1));
            Day(f, "5.12", 0);
            Answer(() => Menu(f, "다른달로보내기ToolStripMenuItem"), On<Form>(d =>
            {
                d.Controls.OfType<DateTimePicker>().Single().Value = new DateTime(2026, 6, 2);
                ((Button)d.AcceptButton).PerformClick();
            }));
            Assert.True(Ui.Pump(() => Rows(Day(f, "5.12")).Count == 0));
            ((ComboBox)Ui.Get(f, "comboBox1")).SelectedIndex = 3;
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩") && Rows(Day(f, "6.2")).Contains(Duty)));
            f.Close();
        });
        Assert.Equal("ヲヲヲヲヲヲ", File.ReadAllText(run.Server("11")));
        Assert.Equal("ヲヲ" + Duty + "ヲヲヲヲ", File.ReadAllText(run.Server("14")));
    }

    // Double-clicking a date: mode 5 only views and refuses; mode 3 adds a personal (♠) entry
    // whatever head was active, kept in the personal schedule file, not the week file.
    [Fact]
    public void double_click_on_a_date_refuses_in_mode_5_and_adds_my_entry_in_mode_3()
    {
        TestRunFolder run = TestRunFolder.Create();
        Func<Form1, Label> date = f => ((Label[])Ui.Get(f, "labelarr_mmdd")).First(x => x.Visible && x.Tag.ToString().Split('_')[3] == "5.12");
        Ui.Run(() =>
        {
            Form1 f = Start("5");
            Answer(() => Ui.Call(f, "label_11_DoubleClick", date(f), EventArgs.Empty), Reply(DialogResult.OK));
            f.Close();

            f = Start("3");
            Ui.Set(f, "headd", "◆");
            Answer(() => Ui.Call(f, "label_11_DoubleClick", date(f), EventArgs.Empty), On<pop_input_gongmun>(d =>
            {
                Fill(d, "textBox1", "치과 예약", "textBox2", "홍길동", "textBox3", "");
                Click(d, "button1");
            }));
            Assert.True(Ui.Pump(() => Rows(Day(f, "5.12")).Any(r => r.StartsWith("♠치과 예약コ"))));
            f.Close();
        });
        Assert.False(File.Exists(run.Server("11")));
        Assert.Contains("♠치과 예약コ", File.ReadAllText(Path.Combine(run.Path, "server", "my", "t01.txt")));
    }
}
