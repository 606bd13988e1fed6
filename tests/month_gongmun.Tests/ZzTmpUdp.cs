using System.IO;
using Xunit;
using dravalio.schoolmaster.month_gongmun;
public class ZzTmpUdp
{
    [Fact]
    public void full_start()
    {
        TestRunFolder run = TestRunFolder.Create();
        File.WriteAllText("smm.ini", File.ReadAllText("smm.ini").Replace("use=0", "use=1"));
        Ui.Run(() =>
        {
            Form1 f = TestRunFolder.Start("3");
            Assert.True(Ui.Pump(() => File.Exists(run.Server("udp/ports")) && File.ReadAllText(run.Server("udp/ports")).Contains("コ")));
            System.Console.WriteLine("PORTS " + File.ReadAllText(run.Server("udp/ports")) + " use=" + Ui.Get(f, "use_udp_message"));
            Ui.Call(f, "send_to_brodecast_udp_asc", "◆xムzム1");
            f.Close();
            System.Console.WriteLine("AFTER [" + File.ReadAllText(run.Server("udp/ports")) + "]");
        });
    }
}
