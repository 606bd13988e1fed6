using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using dravalio.schoolmaster.month_gongmun;

public class DragTests
{
    // A row dropped on another day of its week leaves the one day of the week file for the
    // other, and the month is shown again with it there.
    [Fact]
    public void a_drop_moves_the_row_to_the_other_day_of_the_week_file()
    {
        TestRunFolder run = TestRunFolder.Create();
        string doc = "◆회의 자료コ전직원コ251201090000t01コ0";
        string week = null;
        bool shown = false;
        Ui.Run(() =>
        {
            Form1 f = TestRunFolder.Start("1");
            DataGridView[] days = (DataGridView[])Ui.Get(f, "labelarr_nae");
            week = days[8].Tag.ToString().Split('_')[1];
            File.WriteAllText(run.Server(week), "ヲ" + doc + "ヲヲヲヲヲ");
            Ui.Set(f, "drag_start_tag", days[8].Tag.ToString());
            Ui.Set(f, "drag_nae", doc);
            Ui.Call(f, "dataGridView_11_DragDrop", days[10], new DragEventArgs(new DataObject(doc), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")));
            shown = days[10].Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells[1].Value == doc);
            f.Dispose();
        });
        Assert.Equal("ヲヲヲ" + doc + "ヲヲヲ", File.ReadAllText(run.Server(week)));
        Assert.True(shown);
    }

    // In one week a move takes every equal entry from the source day, a copy keeps them, and
    // a "41조" duty joins the names of the one already on the target day.
    [Fact]
    public void same_week_move_copy_and_41jo_merge()
    {
        Ui.Run(() =>
        {
            Form1 f = new Form1(new[] { "2" });
            Assert.Equal("bヲcレaヲヲヲヲヲ", Ui.Call(f, "fix_sameweek", "aレbレaヲcヲヲヲヲヲ", "a", 0, 1, false));
            Assert.Equal("aレbヲcレaヲヲヲヲヲ", Ui.Call(f, "fix_sameweek", "aレbヲcヲヲヲヲヲ", "a", 0, 1, true));
            Assert.Equal("ヲ▶A,Bコ41조 연수コ학교コ종일ヲヲヲヲヲ",
                Ui.Call(f, "fix_sameweek", "▶Bコ41조 연수コ학교コ종일ヲ▶Aコ41조 연수コ학교コ종일ヲヲヲヲヲ", "▶Bコ41조 연수コ학교コ종일", 0, 1, false));
            Assert.Equal("aヲb", Ui.Call(f, "fix_sameweek", "aヲb", "a", 0, 1, false));
            f.Dispose();
        });
    }

    // Across weeks the target gets the entry once and the source loses only its first copy.
    [Fact]
    public void other_week_add_is_not_doubled_and_delete_takes_one_copy()
    {
        Ui.Run(() =>
        {
            Form1 f = new Form1(new[] { "2" });
            Assert.Equal("aヲヲヲヲヲヲ", Ui.Call(f, "input_week_nae", "aヲヲヲヲヲヲ", 0, "a"));
            Assert.Equal("aレbヲヲヲヲヲヲ", Ui.Call(f, "input_week_nae", "aヲヲヲヲヲヲ", 0, "b"));
            Assert.Equal("aレbヲヲヲヲヲヲ", Ui.Call(f, "dell_week_nae", "aレaレbヲヲヲヲヲヲ", 0, "a"));
            Assert.Equal("aヲb", Ui.Call(f, "input_week_nae", "aヲb", 0, "c"));
            f.Dispose();
        });
    }
}
