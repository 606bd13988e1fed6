using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;
using dravalio.schoolmaster.month_gongmun;

public class StartTests
{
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
        using (SqliteConnection c = new SqliteConnection("Data Source=:memory:"))
        {
            c.Open();
            new SqliteCommand(File.ReadAllText(Path.Combine(TestRunFolder.Repo, "data", "sm_md.sql")), c).ExecuteNonQuery();
            SqliteCommand q = new SqliteCommand("select atweek from sm_md where amd = ?", c);
            q.Parameters.AddWithValue("?", amd);
            week = q.ExecuteScalar().ToString();
        }
        string[] days7 = new string[7];
        days7[(int)today.DayOfWeek] = "▶홍길동コ출장コ교육청コ14:00";
        File.WriteAllText(run.Server(week), string.Join("ヲ", days7));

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

    // Choosing another month in the combo loads that month's days and its holidays.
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
            months.SelectedIndex = months.Text == "5월" ? 10 : 2;
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")), f.Text);
            DataGridView[] days = (DataGridView[])Ui.Get(f, "labelarr_nae");
            rows = Shown(days, months.Text == "5월" ? "5.5" : "1.1");
            year = ((Label)Ui.Get(f, "label_year")).Text;
            month = months.Text;
            f.Close();
        });
        Assert.Contains(rows, r => r == "♥어린이날" || r == "♥신정");
        Assert.Equal(month == "1월" || month == "2월" ? "2027년" : "2026년", year);
    }
}
