using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;
using dravalio.schoolmaster.month_gongmun;

public class UdpTests
{
    static string[] Rows(DataGridView d) => d.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray();

    static string[] Today(Form1 f) => Rows((DataGridView)Ui.Get(f, "dataGridView_today"));

    // Picks today's day cell (and the row of an entry, if given) as the right click on it does,
    // then runs a menu item, answering its dialog from a timer as DayEntryTests does.
    static void Menu(Form1 f, string item, string entry, Action<Form> answer)
    {
        DataGridView d = ((DataGridView[])Ui.Get(f, "labelarr_nae")).First(x => x.Visible && x.Tag.ToString().Split('_')[3] == DateTime.Today.Month + "." + DateTime.Today.Day);
        TestRunFolder.RightClick(f, d, Array.IndexOf(Rows(d), entry));
        bool done = false;
        Timer t = new Timer { Interval = 200 };
        t.Tick += (s, e) =>
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
            if (!done && top != null && !(top is Form1)) { done = true; top.BeginInvoke(answer, top); }
        };
        t.Start();
        Ui.Call(f, item + "_Click", f, EventArgs.Empty);
        t.Dispose();
        Assert.True(done);
    }

    // Two users in mode 3 share smm.ini and server/: a document the first adds for today is in
    // its own today list at once and within seconds in the second's (label_new shown); deleting
    // it takes it off the second's list; closing the first takes its port off the server's list.
    [Fact]
    public void a_document_added_and_deleted_by_one_client_reaches_the_others_today_list()
    {
        TestRunFolder run = TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 a = TestRunFolder.Start("3");
            File.WriteAllText("usd.ini", "[login]\nname=김철수\nid=t02\nayear=2\naban=4\nschool=테스트초\n");
            Form1 b = TestRunFolder.Start("3");
            File.Copy(Path.Combine(TestRunFolder.Repo, "data", "usd.ini"), "usd.ini", true);
            Menu(a, "공문추가ToolStripMenuItem", null, d =>
            {
                ((Control)Ui.Get(d, "textBox1")).Text = "학교 계획";
                ((Control)Ui.Get(d, "textBox2")).Text = "전직원";
                ((Button)Ui.Get(d, "button1")).PerformClick();
            });
            string doc = Today(a).Single(x => x.StartsWith("◆학교 계획コ"));
            Assert.True(Ui.Pump(() => Today(b).Contains(doc) && !b.Text.Contains("로딩") && ((Label)Ui.Get(b, "label_new")).Visible, 5000));

            Menu(a, "삭제ToolStripMenuItem", doc, d => d.DialogResult = DialogResult.Yes);
            Assert.True(Ui.Pump(() => !Today(b).Contains(doc), 5000));
            Assert.Contains("t01コ", File.ReadAllText(run.Server("udp/ports")));
            a.Close();
            Assert.DoesNotContain("t01コ", File.ReadAllText(run.Server("udp/ports")));
            b.Close();
        });
    }

    // A message naming the receiver's class as sender is its own and ignored; a text already in
    // the list is taken off (the sender deleted it). Week 0 is never shown, so no reload redoes the list.
    [Fact]
    public void own_messages_are_ignored_and_a_listed_text_is_removed()
    {
        TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 a = TestRunFolder.Start("3");
            UdpClient u = new UdpClient();
            Action<string> send = m => u.Send(Encoding.UTF8.GetBytes(m), Encoding.UTF8.GetByteCount(m), "127.0.0.1", (int)Ui.Get(a, "myport"));
            int n = Today(a).Length;
            string doc = "◆운동회コ전직원コ" + DateTime.Today.ToString("yyMMdd") + "090000t02コ0";
            send(doc + "ム3ム0");
            send(doc + "ム4ム0");
            Assert.True(Ui.Pump(() => Today(a).Contains(doc)));
            Assert.Equal(n + 1, Today(a).Length);
            send(doc + "ム4ム0");
            Assert.True(Ui.Pump(() => Today(a).Length == n));
            u.Close();
            a.Close();
        });
    }

    // A today item double-clicked is hidden, still after a restart; 숨김 보기 shows it as <숨김>,
    // and another double-click shows it again.
    [Fact]
    public void a_today_item_is_hidden_and_shown_again_by_a_double_click()
    {
        TestRunFolder run = TestRunFolder.Create();
        DateTime t = DateTime.Today;
        string doc = "◆회의コ전직원コ" + t.ToString("yyMMdd") + "090000t01コ0";
        string[] week = new string[7];
        week[(int)t.DayOfWeek] = doc;
        File.WriteAllText(run.Server(((t - new DateTime(2026, 3, 1)).Days / 7 + 1).ToString()), string.Join("ヲ", week));
        Ui.Run(() =>
        {
            Form1 f = TestRunFolder.Start("3");
            Action dbl = () =>
            {
                Ui.Call(f, "dataGridView_today_CellDoubleClick", Ui.Get(f, "dataGridView_today"), new DataGridViewCellEventArgs(0, Array.IndexOf(Today(f), doc)));
                Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")));
            };
            dbl();
            Assert.DoesNotContain(doc, Today(f));
            f.Close();
            f = TestRunFolder.Start("3");
            Assert.DoesNotContain(doc, Today(f));
            ((CheckBox)Ui.Get(f, "checkBox_hideview")).Checked = true;
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")));
            DataGridView d = (DataGridView)Ui.Get(f, "dataGridView_today");
            Assert.StartsWith("<숨김>", d[0, Array.IndexOf(Today(f), doc)].Value.ToString());
            dbl();
            Assert.False(d[0, Array.IndexOf(Today(f), doc)].Value.ToString().StartsWith("<숨김>"));
            f.Close();
        });
    }
}
