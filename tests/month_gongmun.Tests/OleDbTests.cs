using Mono.Data.Sqlite;
using Xunit;
using dravalio.schoolmaster.month_gongmun;

public class OleDbTests
{
    // The calendar copy runs Jet's "select * into", finds its old copy by the table name at
    // column 2 of the schema table (else the second run fails), and renumbers the Sunday
    // weeks with "?" parameters bound in order.
    [Fact]
    public void copy_sm_mdm_db_makes_the_week_calendar_each_start()
    {
        TestRunFolder.Create();
        object week = null;
        Ui.Run(() =>
        {
            Form1 f = new Form1(new[] { "5" });
            Ui.Call(f, "copy_sm_mdm_db");
            Ui.Call(f, "copy_sm_mdm_db");
            week = Ui.Call(f, "get_tweekt", "2026-03-08 09:00");
            f.Dispose();
        });
        Assert.Equal("2", week);
        using (SqliteConnection c = new SqliteConnection("Data Source=sm_md.mdb"))
        {
            c.Open();
            Assert.Equal(365L, new SqliteCommand("select count(*) from sm_mdm where atweek = (mdno + 6) / 7", c).ExecuteScalar());
        }
    }
}
