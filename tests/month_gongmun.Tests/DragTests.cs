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

    // Across weeks the target gets the entry once (a 41조 duty joins the target's names) and the
    // source loses only its first copy.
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
            Assert.Equal("▶A,Bコ41조 연수コ학교コ종일ヲヲヲヲヲヲ", Ui.Call(f, "input_week_nae", "▶Aコ41조 연수コ학교コ종일ヲヲヲヲヲヲ", 0, "▶Bコ41조 연수コ학교コ종일"));
            f.Dispose();
        });
    }

    // Mode 2: a duty dropped on a day of another week leaves its week file for the other one and
    // is shown there; a copy (Ctrl) to a third week keeps it in the second.
    [Fact]
    public void mode2_duty_moves_between_week_files_and_a_copy_keeps_it()
    {
        TestRunFolder run = TestRunFolder.Create();
        string duty = "▶홍길동コ출장コ교육청コ종일";
        string[] w = null;
        bool shown = false;
        Ui.Run(() =>
        {
            Form1 f = TestRunFolder.Start("2");
            DataGridView[] days = (DataGridView[])Ui.Get(f, "labelarr_nae");
            w = new[] { 8, 15, 22 }.Select(i => days[i].Tag.ToString().Split('_')[1]).ToArray();
            File.WriteAllText(run.Server(w[0]), "ヲ" + duty + "ヲヲヲヲヲ");
            Ui.Set(f, "drag_start_tag", days[8].Tag.ToString());
            Ui.Set(f, "drag_nae", duty);
            Ui.Call(f, "dataGridView_11_DragDrop", days[15], new DragEventArgs(new DataObject(duty), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")));
            shown = days[15].Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells[1].Value == duty);
            Assert.True((bool)typeof(Form1).GetMethod("do_dragdrop_work", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
                new[] { typeof(int), typeof(int), typeof(string), typeof(bool) }, null).Invoke(f, new object[] { 15, 22, duty, true }));
            f.Dispose();
        });
        Assert.Equal("ヲヲヲヲヲヲ", File.ReadAllText(run.Server(w[0])));
        Assert.Equal("ヲ" + duty + "ヲヲヲヲヲ", File.ReadAllText(run.Server(w[1])));
        Assert.Equal("ヲ" + duty + "ヲヲヲヲヲ", File.ReadAllText(run.Server(w[2])));
        Assert.True(shown);
    }

    // Mode 3: a personal entry dropped on another day leaves its day slot for the other one.
    [Fact]
    public void mode3_personal_entry_moves_between_day_slots()
    {
        TestRunFolder.Create();
        string mine = "♠치과 예약コ0コ251201090000t01コ0";
        Ui.Run(() =>
        {
            Form1 f = TestRunFolder.Start("3");
            DataGridView[] days = (DataGridView[])Ui.Get(f, "labelarr_nae");
            var slots = (System.Collections.Generic.List<string>)Ui.Get(f, "myschedule");
            int from = int.Parse(days[8].Tag.ToString().Split('_')[4]), to = int.Parse(days[10].Tag.ToString().Split('_')[4]);
            slots[from] = mine;
            Ui.Set(f, "drag_start_tag", days[8].Tag.ToString());
            Ui.Set(f, "drag_nae", mine);
            Ui.Call(f, "dataGridView_11_DragDrop", days[10], new DragEventArgs(new DataObject(mine), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
            Assert.True(Ui.Pump(() => !f.Text.Contains("로딩")));
            Assert.Equal("", slots[from]);
            Assert.Equal(mine, slots[to]);
            Assert.Contains(days[10].Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[1].Value == mine);
            f.Dispose();
        });
    }

    // Pressing and moving the mouse on a row starts no drag in mode 5 (view only) nor on another
    // user's document in mode 3.
    [Theory]
    [InlineData("5", "◆회의 자료コ전직원コ251201090000t01コ0", true)]
    [InlineData("3", "◆회의 자료コ전직원コ251201090000t02コ0", false)]
    public void no_drag_starts_in_view_mode_or_on_anothers_document(string mode, string doc, bool armed)
    {
        TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 f = TestRunFolder.Start(mode);
            DataGridView gv = ((DataGridView[])Ui.Get(f, "labelarr_nae"))[8];
            gv.Rows.Add("회의 자료", doc);
            Ui.Call(f, "dataGridView_11_CellMouseEnter", gv, new DataGridViewCellEventArgs(0, gv.RowCount - 1));
            Ui.Call(f, "dataGridView_11_MouseDown", gv, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(armed, Ui.Get(f, "mdown"));
            Ui.Call(f, "dataGridView_11_MouseMove", gv, new MouseEventArgs(MouseButtons.Left, 0, 20, 20, 0));
            Assert.Equal("", Ui.Get(f, "drag_start_tag"));
            Assert.Equal(false, Ui.Get(f, "mdown"));
            Assert.Equal(true, Ui.Get(f, "dn"));
            f.Dispose();
        });
    }
}
