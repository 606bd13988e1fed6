/*
 * Exercises Form1's printing. One test checks how conv_print_yangsic rewrites a day's raw entries.
 * The others read the HTML files written by the calendar and list print menu items. Answer drives
 * a modal form from a 50 ms WinForms timer, so it can answer a dialog or message box that act
 * opens while act is still running. Print uses Answer to close the message box and read the file.
 * StartWithDuty puts one duty on a known Monday, so both print tests expect it on that day.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using dravalio.schoolmaster.month_gongmun;

public class PrintTests
{
    [Fact]
    public void PrintTextKeepsShownDutyAndDocumentEntriesOnly()
    {
        TestRunFolder.Create();
        Ui.Run(() =>
        {
            // Mode "2", with the personal and shown-entry flags set and the going-document flag
            // cleared before conversion.
            Form1 f = new Form1(new[] { "2" });
            foreach (string name in new[] { "mymode", "show_bokmu", "show_gongmun", "show_done_gongmun" })
            {
                Ui.Set(f, name, true);
            }
            Ui.Set(f, "show_going_gongmun", false);
            // Entries are separated by レ and fields by コ. With going documents hidden, the ◆ entry
            // ending in 1 stays marked <완료>, while the one ending in 0 and the ☞ entry are
            // dropped.
            List<string> days = new List<string> { "▶홍길동コ출장コ교육청コ14:00レ◆보고コ김철수コk1コ1レ◆회의コ이영희コk2コ0レ☞행사" };
            Ui.Call(f, "conv_print_yangsic", days);
            Assert.Equal("▶홍길동(출장:교육청,14:00)レ<완료>◆보고(김철수)", days[0]);
            f.Dispose();
        });
    }

    // Runs act, answers the first form of that type it opens and returns what the answer read.
    static string Answer(string form, System.Action act, System.Func<Form, string> answer)
    {
        // Stays null if no form of that type opens before act returns.
        string got = null;
        Timer t = new Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            // Matching by full type name lets the test find forms whose types it cannot reference,
            // such as the message box's inner form.
            Form m = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().FullName == form);
            if (m != null)
            {
                // Stopping first keeps later ticks from answering again while answer runs.
                t.Stop();
                got = answer(m);
            }
        };
        t.Start();
        act();
        t.Dispose();
        return got;
    }

    // Clicks a print menu item, closes the message showing the file's path and returns the file.
    static string Print(Form1 f, string item, string file)
    {
        string shown = Answer("System.Windows.Forms.MessageBox+MessageBoxForm", ((ToolStripMenuItem)Ui.Get(f, item)).PerformClick,
            m => { m.Close(); return (string)Ui.Get(m, "msgbox_text"); });
        // The file name is relative, so the message is checked against its full path in the
        // current directory.
        Assert.Contains(Path.GetFullPath(file), shown);
        return File.ReadAllText(file);
    }

    // Mode 2 with a duty written into the week file of the second row's Monday, shown again.
    static Form1 StartWithDuty(TestRunFolder run, out string day)
    {
        Form1 f = TestRunFolder.Start("2");
        // Tag parts split on '_': part 1 names the week file and part 3 is month.day. For example,
        // a part 3 of "3.9" gives day "9".
        string[] tag = ((DataGridView[])Ui.Get(f, "labelarr_nae"))[8].Tag.ToString().Split('_');
        // The seven ヲ fields are indexed by weekday, so the duty in slot 1 falls on Monday, the
        // day the list print expects as 월.
        File.WriteAllText(run.Server(tag[1]), "ヲ▶홍길동コ출장コ교육청コ14:00ヲヲヲヲヲ");
        Ui.Call(f, "refresh_all");
        // A reload shows 로딩 in the title, so the form is pumped until it clears.
        Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")));
        day = tag[3].Split('.')[1];
        return f;
    }

    [Fact]
    public void calendar_print_holds_each_date_with_its_shown_entries()
    {
        TestRunFolder run = TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 f = StartWithDuty(run, out string day);
            string html = Print(f, "달력형태ToolStripMenuItem", "month_print.html");
            Assert.Contains("<td><b>" + day + "</b><br>▶홍길동(출장:교육청,14:00)</td>", html);
            f.Dispose();
        });
    }

    [Fact]
    public void list_print_writes_one_row_a_day_with_its_weekday()
    {
        TestRunFolder run = TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 f = StartWithDuty(run, out string day);
            string html = Print(f, "세로형태ToolStripMenuItem", "month_print_se.html");
            Assert.Contains("<tr><td><b>" + day + "</b></td><td>월</td><td>▶홍길동(출장:교육청,14:00)</td></tr>", html);
            // Splitting with options 0 leaves one more part than there are <tr> tags. The expected
            // count is one row per visible day grid plus one extra row.
            Assert.Equal(1 + ((DataGridView[])Ui.Get(f, "labelarr_nae")).Count(d => d.Visible), html.Split(new[] { "<tr>" }, 0).Length - 1);
            f.Dispose();
        });
    }

    // In the print settings, "this month only" blanks April's days in March's last week, and the
    // Saturday-off display shows 3.14's 토요휴업일 row after the refresh.
    [Fact]
    public void print_settings_blank_other_months_and_show_saturday_off_days()
    {
        TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 f = TestRunFolder.Start("3");
            ((ComboBox)Ui.Get(f, "comboBox1")).SelectedIndex = 0;
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")));
            // button43 opens the print settings form. Both boxes are ticked and confirmed. The
            // returned text is not used.
            Answer("set_printyangsic_monthplan.Form1", ((Button)Ui.Get(f, "button43")).PerformClick, m =>
            {
                ((CheckBox)Ui.Get(m, "checkBox1")).Checked = ((CheckBox)Ui.Get(m, "checkBox2")).Checked = true;
                m.Controls.OfType<Button>().First(b => b.Text == "확 인").PerformClick();
                return "";
            });
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")));
            string html = Print(f, "달력형태ToolStripMenuItem", "month_print.html");
            Assert.Contains("14</b><br>☞토요휴업일", html);
            // The last week ends in four empty cells, because April's days are blanked when only
            // this month is printed.
            Assert.EndsWith("<td></td><td></td><td></td><td></td></tr></table><p></p></body></html>", html);
            f.Dispose();
        });
    }
}
