// Stand-in for dravalio.schoolmaster.smhamsu.Class1, the maker's sign-in library: a user is signed in
// when usd.ini [login] (written by the school's launcher) names one, with a name and an id.
using System.Net.NetworkInformation;

namespace dravalio.schoolmaster.smhamsu
{
    public class Class1
    {
        public bool loginuserok() => inicls.IniControl.getIni(@".\usd.ini", "login", "name") != "" && inicls.IniControl.getIni(@".\usd.ini", "login", "id") != "";

        public static bool IsConnectedToInternet() => NetworkInterface.GetIsNetworkAvailable();
    }
}
