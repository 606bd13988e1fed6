using System.IO;
using System.Windows.Forms;
using Xunit;
using dravalio.schoolmaster.month_gongmun;

public class UdpTests
{
    // A mode-3 client with its own user: takes a free port from [udp] port, puts it on the
    // server's list and listens.
    static Form1 Listener(TestRunFolder run, string user)
    {
        Form1 f = new Form1(new[] { "3" });
        System.IntPtr h = f.Handle;
        Ui.Set(f, "g_server", "server/");
        Ui.Set(f, "username_hakban", user);
        Ui.Set(f, "userhakban", user);
        Ui.Call(f, "set_myport");
        Ui.Call(f, "start_thread_uploadportnum");
        Assert.True(Ui.Pump(() => File.Exists(run.Server("udp/ports")) && File.ReadAllText(run.Server("udp/ports")).Contains(user + "コ")));
        Ui.Call(f, "start_udp_searve");
        return f;
    }

    static DataGridView Today(Form1 f)
    {
        return (DataGridView)Ui.Get(f, "dataGridView_today");
    }

    static void Close(params Form1[] fs)
    {
        foreach (Form1 f in fs)
        {
            Ui.Call(f, "stop_udp_searve");
            f.Dispose();
        }
    }

    [Fact]
    public void an_edit_sent_by_one_client_shows_in_the_other_clients_today_list()
    {
        TestRunFolder run = TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 a = Listener(run, "a1");
            Form1 b = Listener(run, "b1");
            Ui.Call(a, "send_to_brodecast_udp_asc", "◆회의ココ260301090000a1コ0ムa1ム1");
            Assert.True(Ui.Pump(() => Today(b).RowCount == 1));
            Assert.Equal("◆회의ココ260301090000a1コ0", Today(b)[1, 0].Value);
            Close(a, b);
            Assert.DoesNotContain("a1コ", File.ReadAllText(run.Server("udp/ports")));
        });
    }

    // A message naming the receiver as sender is its own and ignored; a text already in the
    // list is taken off (the sender deleted it).
    [Fact]
    public void own_messages_are_ignored_and_a_listed_text_is_removed()
    {
        TestRunFolder run = TestRunFolder.Create();
        Ui.Run(() =>
        {
            Form1 a = Listener(run, "a1");
            Form1 b = Listener(run, "b1");
            Ui.Call(a, "send_to_brodecast_udp_asc", "●자기글ムb1ム1");
            Ui.Call(a, "send_to_brodecast_udp_asc", "●운동회ムa1ム1");
            Assert.True(Ui.Pump(() => Today(b).RowCount > 0 && "●운동회".Equals(Today(b)[1, Today(b).RowCount - 1].Value)));
            Assert.Equal(1, Today(b).RowCount);
            Ui.Call(a, "send_to_brodecast_udp_asc", "●운동회ムa1ム1");
            Assert.True(Ui.Pump(() => Today(b).RowCount == 0));
            Close(a, b);
        });
    }
}
