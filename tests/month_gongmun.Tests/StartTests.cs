/*
 * Starts Form1 in a fresh run folder and checks what the month grid shows: a duty seeded into
 * today's week file, another month picked in the combo box, and mode 1's document filters. Each
 * test writes server week files as seven ヲ-joined day slots indexed by DayOfWeek. It starts the
 * form through TestRunFolder.Start and reads day cells by the fourth underscore-separated field of
 * their Tag, the month.day key.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;
using dravalio.schoolmaster.month_gongmun;

public class StartTests
{
    /// <summary>
    /// Picks the visible day grid whose Tag key equals amd, e.g. "12.15", and returns its first
    /// column. First throws if no visible cell has that key, so the date must lie in the shown
    /// month.
    /// </summary>
    static string[] Shown(DataGridView[] days, string amd)
    {
        DataGridView day = days.First(d => d.Visible && d.Tag.ToString().Split('_')[3] == amd);
        return day.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
    }

    // A duty written into today's week file on the server shows in today's cell when the
    // program starts in mode 2, and so do the day's holiday rows of the calendar.
    [Fact]
    public void start_shows_a_seeded_week_file_entry_in_its_cell()
    {
        TestRunFolder run = TestRunFolder.Create();
        DateTime today = DateTime.Today;
        string amd = today.Month + "." + today.Day;
        string week;
        // Today's week number comes from an in-memory copy of the sm_md table built from
        // data/sm_md.sql, so the seeded file carries the atweek that the table gives for today's
        // amd.
        using (SqliteConnection c = new SqliteConnection("Data Source=:memory:"))
        {
            c.Open();
            new SqliteCommand(File.ReadAllText(Path.Combine(TestRunFolder.Repo, "data", "sm_md.sql")), c).ExecuteNonQuery();
            SqliteCommand q = new SqliteCommand("select atweek from sm_md where amd = ?", c);
            q.Parameters.AddWithValue("?", amd);
            week = q.ExecuteScalar().ToString();
        }
        // One slot per weekday, with Sunday at index 0. Unset slots are null and join as empty
        // text, so a Monday duty gives "ヲ▶…ヲヲヲヲヲ".
        string[] days7 = new string[7];
        days7[(int)today.DayOfWeek] = "▶홍길동コ출장コ교육청コ14:00";
        File.WriteAllText(run.Server(week), string.Join("ヲ", days7));

        // Rows are read before the checkbox changes, so the assertion below sees the first load.
        string[] rows = null;
        Ui.Run(() =>
        {
            Form1 f = TestRunFolder.Start("2");
            rows = Shown((DataGridView[])Ui.Get(f, "labelarr_nae"), amd);
            ((CheckBox)Ui.Get(f, "checkBox_hideview")).Checked = true;
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")), f.Text);
            f.Close();
        });
        Assert.Contains("▶홍길동(출장:교육청,14:00)", rows);
        // Closing writes the view settings back.
        Assert.Contains("show_hide_gongmun=1", File.ReadAllText(Path.Combine(run.Path, "smm.ini")));
    }

    // Choosing another month in the combo loads that month's days and its holidays, once even
    // when the month before is still being loaded.
    [Fact]
    public void month_change_loads_the_other_month()
    {
        TestRunFolder.Create();
        string[] rows = null;
        string year = null, month = null;
        Ui.Run(() =>
        {
            Form1 f = TestRunFolder.Start("2");
            ComboBox months = (ComboBox)Ui.Get(f, "comboBox1");
            months.SelectedIndex = 0;
            // The pause lets the first month's load begin before a second choice is made.
            // Assert.Single below fails if that month's holiday row appears twice. The second
            // index depends on whether index 0 is already 5월, and the test then reads 5.5 or 1.1
            // to match.
            System.Threading.Thread.Sleep(1000);
            months.SelectedIndex = months.Text == "5월" ? 10 : 2;
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")), f.Text);
            DataGridView[] days = (DataGridView[])Ui.Get(f, "labelarr_nae");
            rows = Shown(days, months.Text == "5월" ? "5.5" : "1.1");
            year = ((Label)Ui.Get(f, "label_year")).Text;
            month = months.Text;
            f.Close();
        });
        Assert.Single(rows, r => r == "♥어린이날" || r == "♥신정");
        // 1월 and 2월 show 2027년 and every other month shows 2026년, so the combo box spans one
        // school year.
        Assert.Equal(month == "1월" || month == "2월" ? "2027년" : "2026년", year);
    }

    // In mode 1 the first 보기 box offers 완료공문 (only done documents) and 진행공문 (only the
    // rest); the second and third list the documents' people and titles.
    [Fact]
    public void mode_1_shows_done_or_going_documents()
    {
        TestRunFolder run = TestRunFolder.Create();
        DateTime today = DateTime.Today;
        string amd = today.Month + "." + today.Day;
        Ui.Run(() =>
        {
            Form1 f = TestRunFolder.Start("1");
            DataGridView[] days = (DataGridView[])Ui.Get(f, "labelarr_nae");
            string[] days7 = new string[7];
            // Both documents are for today. The first ends in 1 and is expected under 완료공문 with a
            // <완료> prefix. The second ends in 0 and is expected under 진행공문. Each is shown as
            // ◆title(person).
            days7[(int)today.DayOfWeek] = "◆교육청 보고コ홍길동コ261214090000t01コ1レ◆실태조사コ김철수コ261214090100t02コ0";
            // The file name is the second Tag field of today's cell. It is written after Start, so
            // only the filter change below loads it.
            File.WriteAllText(run.Server(days.First(d => d.Visible && d.Tag.ToString().Split('_')[3] == amd).Tag.ToString().Split('_')[1]), string.Join("ヲ", days7));
            ComboBox s1 = (ComboBox)Ui.Get(f, "comboBox_s1");
            Assert.Equal(new object[] { "전체", "완료공문", "진행공문" }, s1.Items.Cast<object>());
            s1.SelectedItem = "진행공문";
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")), f.Text);
            Assert.Equal(new[] { "◆실태조사(김철수)" }, Shown(days, amd));
            s1.SelectedItem = "완료공문";
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")), f.Text);
            Assert.Equal(new[] { "<완료>◆교육청 보고(홍길동)" }, Shown(days, amd));
            Assert.Equal(new object[] { "전체", "김철수", "홍길동" }, ((ComboBox)Ui.Get(f, "comboBox_s2")).Items.Cast<object>());
            Assert.Equal(new object[] { "전체", "실태조사", "교육청 보고" }, ((ComboBox)Ui.Get(f, "comboBox_s3")).Items.Cast<object>());
            f.Close();
        });
    }
}
