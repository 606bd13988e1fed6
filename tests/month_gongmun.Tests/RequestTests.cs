/*
 * Tests requests kept in server/jj/테스트초.txt, where records are split by ム and fields by ヲ. Seed
 * writes a single record: number 7, applicant t01, recipient t02, asked date, deadline in field 8
 * and week file name in field 9. Tests move or copy it through Form1's drag handlers or
 * do_dragdrop_work, then read the store again after Ui.Run has returned. Each test also checks
 * which ◑ rows the day grids show for the current user.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using dravalio.schoolmaster.month_gongmun;

public class RequestTests
{
    // My request (◑, applicant t01) in week 'week' of the school's store.
    static string[] Seed(TestRunFolder run, string week, string dead)
    {
        // Field 3 joins title and content with ロ. Field 5 is empty, so nobody is done yet.
        string[] jj = { "7", "t01", "홍길동", "자료 제출ロ내용", "t02", "", "2025-12-01", "테스트초", dead, week };
        Directory.CreateDirectory(Path.Combine(run.Path, "server", "jj"));
        File.WriteAllText(Path.Combine(run.Path, "server", "jj", "테스트초.txt"), string.Join("ヲ", jj));
        return jj;
    }

    static string[][] Store(TestRunFolder run)
    {
        return File.ReadAllText(Path.Combine(run.Path, "server", "jj", "테스트초.txt")).Split('ム').Select(r => r.Split('ヲ')).ToArray();
    }

    static string Dead(string tag)
    {
        // Turns a tag's month.day into the deadline's month-day text. For example, "3.9" gives
        // "-03-09 (", which matches "yyyy-03-09 (요일)" with neither year nor weekday.
        string[] md = tag.Split('_')[3].Split('.');
        return "-" + md[0].PadLeft(2, '0') + "-" + md[1].PadLeft(2, '0') + " (";
    }

    // Dragging my request's row to another day moves its deadline and week in the store, and the
    // row to that day.
    [Fact]
    public void a_drop_moves_the_deadline_of_my_request()
    {
        TestRunFolder run = TestRunFolder.Create();
        string to = null;
        Ui.Run(() =>
        {
            Form1 f = TestRunFolder.Start("3");
            DataGridView[] days = (DataGridView[])Ui.Get(f, "labelarr_nae");
            to = days[10].Tag.ToString();
            // Seeded in days[8]'s week with a fixed deadline, so the later assertions only pass if
            // the drop rewrites both.
            Seed(run, days[8].Tag.ToString().Split('_')[1], "2025-12-01 (월)");
            // Sets the drag state as if a drag of the ◑ row "◑7コ1コ1" had started from days[8].
            Ui.Set(f, "headd", "◑");
            Ui.Set(f, "drag_start_tag", days[8].Tag.ToString());
            Ui.Set(f, "drag_nae", "◑7コ1コ1");
            // The data object is empty, so the handler works from the fields set above.
            Ui.Call(f, "dataGridView_11_DragDrop", days[10], new DragEventArgs(new DataObject(""), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")));
            Assert.Contains(days[10].Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[1].Value == "◑7コ1コ1");
            f.Dispose();
        });
        // Single: a move rewrites the one record rather than adding another.
        string[] rec = Store(run).Single();
        Assert.Contains(Dead(to), rec[8]);
        Assert.Equal(to.Split('_')[1], rec[9]);
    }

    // With Ctrl the shown request, done by its recipient, is copied under a new number with the
    // new deadline as a fresh request: nobody done, asked today.
    [Fact]
    public void a_ctrl_drop_copies_my_request_with_the_new_deadline_as_a_fresh_request()
    {
        TestRunFolder run = TestRunFolder.Create();
        string to = null;
        Ui.Run(() =>
        {
            Form1 f = TestRunFolder.Start("3");
            DataGridView[] days = (DataGridView[])Ui.Get(f, "labelarr_nae");
            to = days[16].Tag.ToString();
            string[] jj = Seed(run, days[8].Tag.ToString().Split('_')[1], "2025-12-01 (월)");
            // Marks the recipient t02 as done. The refresh then loads that into the form.
            jj[5] = "t02";
            File.WriteAllText(Path.Combine(run.Path, "server", "jj", "테스트초.txt"), string.Join("ヲ", jj));
            Ui.Call(f, "refresh_all");
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")));
            Ui.Set(f, "headd", "◑");
            Ui.Set(f, "drag_nae", "◑7コ1コ1");
            // Picked by parameter types. The final true takes the copy path described above.
            MethodInfo work = typeof(Form1).GetMethod("do_dragdrop_work", BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { typeof(string), typeof(string), typeof(string), typeof(bool) }, null);
            Assert.True((bool)work.Invoke(f, new object[] { days[8].Tag.ToString(), to, "◑7コ1コ1", true }));
            f.Dispose();
        });
        string[][] recs = Store(run);
        // The original keeps its deadline, and the copy is appended with the next number, 8.
        Assert.Equal("2025-12-01 (월)", recs[0][8]);
        Assert.Equal(new[] { "8", "t01" }, recs[1].Take(2));
        // Fields 4 to 6 of the copy: recipient kept, done list emptied, asked date set to today.
        Assert.Equal(new[] { "t02", "", System.DateTime.Today.ToString("yyyy-MM-dd") }, recs[1].Skip(4).Take(3));
        Assert.Contains(Dead(to), recs[1][8]);
        Assert.Equal(to.Split('_')[1], recs[1][9]);
    }

    // My request shows as a ◑ row on its deadline day, and a right click on it opens menu 7.
    [Fact]
    public void my_request_shows_at_its_deadline_and_opens_menu_7()
    {
        TestRunFolder run = TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 f = TestRunFolder.Start("3");
            DataGridView gv = ((DataGridView[])Ui.Get(f, "labelarr_nae"))[10];
            // Seeds the deadline that get_jj_dead_yymmdd gives for days[10], so the request shows
            // on that day.
            Seed(run, gv.Tag.ToString().Split('_')[1], (string)Ui.Call(f, "get_jj_dead_yymmdd", gv.Tag.ToString()));
            Ui.Call(f, "refresh_all");
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")));
            // Single: the request appears as exactly one row there.
            int row = gv.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "◑7コ1コ1").Index;
            // The pointer enters the row first, as a real one would, before the right button comes
            // up.
            Ui.Call(f, "dataGridView_11_CellMouseEnter", gv, new DataGridViewCellEventArgs(0, row));
            Ui.Call(f, "dataGridView_11_MouseUp", gv, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            Assert.True(((ContextMenuStrip)Ui.Get(f, "contextMenuStrip7")).Visible);
            f.Dispose();
        });
    }

    // Another user's request that I have done shows only with 완료 보기, and a drop leaves it.
    [Fact]
    public void anothers_done_request_shows_only_with_done_view_and_does_not_move()
    {
        TestRunFolder run = TestRunFolder.Create();
        string before = null;
        Ui.Run(() =>
        {
            Form1 f = TestRunFolder.Start("3");
            DataGridView[] days = (DataGridView[])Ui.Get(f, "labelarr_nae");
            string[] jj = Seed(run, days[8].Tag.ToString().Split('_')[1], (string)Ui.Call(f, "get_jj_dead_yymmdd", days[8].Tag.ToString()));
            // Applicant t02, with t01 as both recipient and done, so the request is another user's
            // that t01 has finished. Its row then reads ◑7コ2コ0.
            jj[1] = "t02"; jj[4] = "t01"; jj[5] = "t01";
            File.WriteAllText(Path.Combine(run.Path, "server", "jj", "테스트초.txt"), before = string.Join("ヲ", jj));
            CheckBox done = (CheckBox)Ui.Get(f, "checkBox_done");
            // The done view is turned on before the refresh so the finished request is listed.
            done.Checked = true;
            Ui.Call(f, "refresh_all");
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")));
            Assert.Contains(days[8].Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[1].Value == "◑7コ2コ0");
            Ui.Set(f, "headd", "◑");
            Ui.Set(f, "drag_start_tag", days[8].Tag.ToString());
            Ui.Set(f, "drag_nae", "◑7コ2コ0");
            Ui.Call(f, "dataGridView_11_DragDrop", days[10], new DragEventArgs(new DataObject(""), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
            // Clearing the done view reloads the grids, which then hold no ◑ row on days[8].
            done.Checked = false;
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")));
            Assert.DoesNotContain(days[8].Rows.Cast<DataGridViewRow>(), r => ((string)r.Cells[1].Value).StartsWith("◑"));
            f.Dispose();
        });
        // The store is unchanged byte for byte, so the drop did not touch another user's request.
        Assert.Equal(before, File.ReadAllText(Path.Combine(run.Path, "server", "jj", "테스트초.txt")));
    }
}
