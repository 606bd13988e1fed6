using System.Windows.Forms;
using Xunit;
using dravalio.schoolmaster.month_gongmun;

public class NoticeScheduleDialogTests
{
    static void Type(Form f, string text) { ((TextBox)Ui.Get(f, "textBox1")).Text = text; }
    static void Click(Form f, string button) { ((Button)Ui.Get(f, button)).PerformClick(); }

    [Fact]
    public void AddnaeHandsBackAddedAndRemovedLines()
    {
        Ui.Run(() =>
        {
            pop_addnae p = new pop_addnae("3월") { Gongji = true, Editmode = true, Headd = "◆", Nownae = "◆회의レ▶출장" };
            p.Show();
            Type(p, "  ");
            Click(p, "button1");
            Type(p, "연수");
            Click(p, "button1");
            ((ListBox)Ui.Get(p, "listBox1")).SelectedIndex = 0;
            Click(p, "button2");
            Click(p, "button3");
            Assert.Equal(DialogResult.OK, p.DialogResult);
            Assert.Equal(new[] { "◆연수" }, p.Innae);
            Assert.Equal(new[] { "◆회의" }, p.Outnae);
            p.Dispose();
        });
    }

    [Fact]
    public void AddnaeWithNothingChangedIsCancel()
    {
        Ui.Run(() =>
        {
            pop_addnae p = new pop_addnae("3.2") { Headd = "1", Yuil = "월" };
            p.Show();
            Click(p, "button3");
            Assert.Equal(DialogResult.Cancel, p.DialogResult);
            p.Dispose();
        });
    }

    [Fact]
    public void EditMyscheduleKeepsHeadAndFieldsAndRefusesEmptyText()
    {
        Ui.Run(() =>
        {
            pop_edit_myschedule p = new pop_edit_myschedule("12.5") { Yuil = "토", Come_nae = "♠회의コ홍길동コ260301120000t01コ0" };
            p.Show();
            Assert.Equal("회의", ((TextBox)Ui.Get(p, "textBox1")).Text);
            Type(p, " ");
            Click(p, "button1");
            Assert.Equal("", p.Done_nae);
            Type(p, "학년 회의");
            Click(p, "button1");
            Assert.Equal("♠학년 회의コ홍길동コ260301120000t01コ0", p.Done_nae);
            p.Dispose();
        });
    }
}
