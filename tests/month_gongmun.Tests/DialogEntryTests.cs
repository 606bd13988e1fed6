using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using dravalio.schoolmaster.month_gongmun;

public class DialogEntryTests
{
    // Shows the dialog, lets the test fill its controls, presses a button and closes any message
    // the press brings up. Returns whether a message came up.
    static bool Press(Form dlg, Action fill, string button)
    {
        bool asked = false;
        dlg.Show();
        fill();
        Timer t = new Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is kjuclass.Form1).ToArray())
            {
                asked = true;
                f.Close();
            }
        };
        t.Start();
        ((Button)Ui.Get(dlg, button)).PerformClick();
        t.Dispose();
        return asked;
    }

    static void Text(Form dlg, string control, string text)
    {
        ((Control)Ui.Get(dlg, control)).Text = text;
    }

    [Fact]
    public void bokmu_entry_is_people_kind_place_time_with_its_period()
    {
        TestRunFolder.Create();
        Ui.Run(() =>
        {
            pop_input_bokmu p = new pop_input_bokmu { Mmdd = "3.16" };
            Press(p, () =>
            {
                Text(p, "textBox1", "홍길동");
                Text(p, "comboBox1", "출장");
                Text(p, "textBox2", "교육청");
                Text(p, "textBox3", "14:00");
                DateTimePicker d = (DateTimePicker)Ui.Get(p, "dateTimePicker1");
                d.Checked = true;
                d.Value = new DateTime(DateTime.Today.Year, 3, 18);
            }, "button1");
            Assert.Equal(DialogResult.OK, p.DialogResult);
            Assert.Equal("▶홍길동コ출장コ교육청コ14:00", p.Newnae);
            Assert.Equal("3.16_3.18", p.Gigan);
            p.Dispose();
        });
    }

    [Fact]
    public void bokmu_without_people_is_refused_and_stays_open()
    {
        TestRunFolder.Create();
        Ui.Run(() =>
        {
            pop_input_bokmu p = new pop_input_bokmu { Mmdd = "3.16" };
            Assert.True(Press(p, () => Text(p, "comboBox1", "연가"), "button1"));
            Assert.True(p.Visible);
            Assert.NotEqual(DialogResult.OK, p.DialogResult);
            Assert.Equal("", p.Newnae);
            p.Dispose();
        });
    }

    // A new document gets the key time + user key (usd.ini id), its attachment a web name in the
    // key's folder (first two characters), uploaded from the local path.
    [Fact]
    public void gongmun_entry_and_detail_carry_key_and_attachment()
    {
        TestRunFolder run = TestRunFolder.Create();
        string file = Path.Combine(run.Path, "계획.hwp");
        File.WriteAllText(file, "x");
        Ui.Run(() =>
        {
            pop_input_gongmun p = new pop_input_gongmun { Mmdd = "3.16", Headd = "◆" };
            Press(p, () =>
            {
                Text(p, "textBox1", "학교 계획");
                Text(p, "textBox2", "홍길동");
                Text(p, "textBox3", "본문");
                Ui.Call(p, "add_file", file);
            }, "button1");
            Assert.Equal(DialogResult.OK, p.DialogResult);
            string key = Regex.Match(p.Done_nae, @"^◆학교 계획コ홍길동コ(\d{12}t01)コ0$").Groups[1].Value;
            Assert.NotEqual("", key);
            string web = Regex.Match(p.Done_naemore, "^" + key + @"ム본문ヲ계획\.hwpコ(\d{12}t01_1\.hwp)ヲ$").Groups[1].Value;
            Assert.NotEqual("", web);
            Assert.Equal(file + "コ" + web, Assert.Single(p.Upload_files));
            p.Dispose();
        });
    }

    // The view hands back the detail with only this user's reply (the server keeps the others')
    // and the personal done mark "1key".
    [Fact]
    public void gongmun_view_adds_my_reply_and_done_mark()
    {
        TestRunFolder.Create();
        Ui.Run(() =>
        {
            pop_input_gongmun_view p = new pop_input_gongmun_view
            {
                Mmdd = "3.16",
                Come_nae = "◆계획コ김철수コ260316090000k02コ0",
                Come_naemore = "본문ヲa.hwpコ260316090000k02_1.hwpヲヲk02コ확인바람"
            };
            Press(p, () =>
            {
                Text(p, "textBox2", "제출함");
                ((CheckBox)Ui.Get(p, "checkBox1")).CheckState = CheckState.Checked;
            }, "button1");
            Assert.Equal(DialogResult.OK, p.DialogResult);
            Assert.Equal("260316090000k02ム본문ヲa.hwpコ260316090000k02_1.hwpヲヲt01コ제출함", p.Done_naemore);
            Assert.Equal("1260316090000k02", p.Done_gongmun_morefile);
            Assert.True(p.Db_changed);
            p.Dispose();
        });
    }
}
