using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using dravalio.schoolmaster.month_gongmun;

public class NoticeScheduleTests
{
    // Answers the next dialog of type T once it is open (ShowDialog blocks the caller).
    static Timer When<T>(Action<T> answer) where T : Form
    {
        Timer t = new Timer { Interval = 50 };
        t.Tick += (s, e) => { T d = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible); if (d != null) { t.Stop(); answer(d); } };
        t.Start();
        return t;
    }

    static void Type(Form f, string text) { ((TextBox)Ui.Get(f, "textBox1")).Text = text; }
    static void Click(Form f, string button) { ((Button)Ui.Get(f, button)).PerformClick(); }
    static void Menu(Form1 f, string item) { Ui.Call(f, item + "ToolStripMenuItem_Click", f, EventArgs.Empty); Assert.True(Ui.Pump(() => !f.Text.Contains("로딩"))); }

    static void Press(Form k, string text) { k.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().First(b => b.Text == text).PerformClick(); }

    static string[] Rows(DataGridView d) { return d.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value).ToArray(); }

    // Points the menu at a day cell (and a row of it) as a right click does.
    static DataGridView Pick(Form1 f, string amd, int row)
    {
        DataGridView d = ((DataGridView[])Ui.Get(f, "labelarr_nae")).First(x => x.Visible && x.Tag.ToString().Split('_')[3] == amd);
        TestRunFolder.RightClick(f, d, row);
        return d;
    }

    // A notice line added in mode 2 shows in the notice label and is the month's notice file;
    // removing it empties both.
    [Fact]
    public void notice_line_is_added_and_removed()
    {
        TestRunFolder run = TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 f = TestRunFolder.Start("2");
            Label l = (Label)Ui.Get(f, "label_gongji");
            using (When<pop_addnae>(p => { Type(p, "교직원 회의"); Click(p, "button1"); Click(p, "button3"); }))
                Ui.Call(f, "label_gongji_DoubleClick", l, EventArgs.Empty);
            Assert.True(Ui.Pump(() => l.Text == "♠ 교직원 회의"), l.Text);
            Assert.Equal("▶교직원 회의", File.ReadAllText(run.Server("12월")));
            using (When<pop_addnae>(p => { ((ListBox)Ui.Get(p, "listBox1")).SelectedIndex = 0; Click(p, "button2"); Click(p, "button3"); }))
                Ui.Call(f, "label_gongji_DoubleClick", l, EventArgs.Empty);
            Assert.True(Ui.Pump(() => l.Text == "[ 공지 사항 ]"), l.Text);
            Assert.Equal("", File.ReadAllText(run.Server("12월")));
            f.Dispose();
        });
    }

    // The notice label (bordered, sized to its text) is tall enough to draw every notice line,
    // with text rendering set up as Program sets it.
    [Fact]
    public void notice_label_holds_every_line()
    {
        TestRunFolder run = TestRunFolder.Create();
        File.WriteAllText(run.Server(DateTime.Today.Month + "월"), "◆공문 마감 안내レ◆정보공시 입력");
        Ui.Run(() =>
        {
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Form1 f = TestRunFolder.Start("1");
                Label l = (Label)Ui.Get(f, "label_gongji");
                Assert.True(Ui.Pump(() => l.Text == "♠ 공문 마감 안내\r\n♠ 정보공시 입력"), l.Text);
                Assert.True(Ui.Pump(() => TextRenderer.MeasureText(l.Text, l.Font).Height <= l.ClientSize.Height - l.Padding.Vertical, 5000), l.Size.ToString());
                f.Dispose();
            }
            finally
            {
                Application.SetCompatibleTextRenderingDefault(true);
            }
        });
    }

    // In mode 3 an empty entry is refused; a personal entry added to a day shows in its cell,
    // is edited, hidden (shown with 숨긴 일정 보기), shown again, and deleted only after 예.
    [Fact]
    public void personal_entry_add_edit_hide_delete()
    {
        TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 f = TestRunFolder.Start("3");
            DataGridView d = Pick(f, "12.15", -1);
            using (When<pop_addnae>(p => { Type(p, " "); Click(p, "button1"); Click(p, "button3"); }))
                Menu(f, "내일정추가");
            Assert.Empty(Rows(d));
            using (When<pop_addnae>(p => { Type(p, "회의"); Click(p, "button1"); Click(p, "button3"); }))
                Menu(f, "내일정추가");
            string[] e = Rows(d)[0].Split('|', 'コ');
            Assert.Equal(new[] { "1회의", "1회의", "" }, e.Take(3));
            Assert.Matches("^[0-9]{12}t01$", e[3]);
            Assert.Equal("0", e[4]);
            string fields = ((string)d[1, 0].Value).Substring(3);
            Pick(f, "12.15", 0);
            using (When<pop_edit_myschedule>(p => { Type(p, "학년 회의"); Click(p, "button1"); }))
                Menu(f, "내일정수정");
            Assert.Equal(new[] { "1학년 회의|1학년 회의" + fields }, Rows(d));
            Menu(f, "내일정숨기기");
            Assert.Empty(Rows(d));
            ((CheckBox)Ui.Get(f, "checkBox_hideview")).Checked = true;
            Assert.True(Ui.Pump(() => Rows(d).Length == 1 && (string)d[0, 0].Value == "<숨김>0학년 회의"));
            Menu(f, "내일정보이기");
            Assert.Equal("1학년 회의", d[0, 0].Value);
            using (When<kjuclass.Form1>(k => Press(k, "아니오")))
                Menu(f, "내일정삭제");
            Assert.Single(Rows(d));
            using (When<kjuclass.Form1>(k => Press(k, "예")))
                Menu(f, "내일정삭제");
            Assert.Empty(Rows(d));
            f.Dispose();
        });
    }

    // A memo typed for the month is uploaded on closing and is there after starting again.
    [Fact]
    public void month_memo_is_there_after_a_restart()
    {
        TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 f = TestRunFolder.Start("3");
            RichTextBox memo = (RichTextBox)Ui.Get(f, "richTextBox1");
            f.Activate();
            memo.Focus();
            memo.Text = "학부모 상담 주간";
            f.Close();
            f = TestRunFolder.Start("3");
            Assert.Equal("학부모 상담 주간", ((RichTextBox)Ui.Get(f, "richTextBox1")).Text);
            f.Close();
        });
    }

    // Slot 0 keeps 12 month memos (month m in field m-1; a slot without 12 fields starts over),
    // and a month or day slot takes removals before additions, so a changed line moves to the end.
    [Fact]
    public void memo_slot_has_12_months_and_slots_remove_before_they_add()
    {
        Ui.Run(() =>
        {
            Form1 f = new Form1(new[] { "3" });
            List<string> my = (List<string>)Ui.Get(f, "myschedule");
            my.AddRange(new[] { "old", "aレbレc" });
            Assert.Equal("", Ui.Call(f, "get_month_memo", "3"));
            Ui.Call(f, "input_memo_myschedule", new List<string> { "x", "y" }, null, "3");
            Assert.Equal("ココxレyコココココココココ", my[0]);
            Ui.Call(f, "input_memo_myschedule", new List<string> { "x" }, new List<string> { "x" }, "3");
            Assert.Equal("yレx", Ui.Call(f, "get_month_memo", "3"));
            typeof(Form1).GetMethod("add_myschedule_nae", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(List<string>), typeof(List<string>), typeof(int) }, null)
                .Invoke(f, new object[] { new List<string> { "a", "d" }, new List<string> { "a", "x" }, 1 });
            Assert.Equal("bレcレaレd", my[1]);
            f.Dispose();
        });
    }
}
