// Stand-in for dravalio.g_siilsu_get.Form1, the maker's reply checker: a reply from the web server is
// good unless it is the failure value "ロ" or a server error page. It also holds the day's school
// events handed to it (day_hangsa_nae_samedayhap).
using System;
using System.Collections.Generic;

namespace dravalio.g_siilsu_get
{
    public class Form1
    {
        public Form1(int kind) => day_hangsa_nae_samedayhap = new List<string>();

        public List<string> day_hangsa_nae_samedayhap { get; set; }

        public bool isokreceive(string receive) => receive != "ロ" && receive.IndexOf("<html", StringComparison.OrdinalIgnoreCase) == -1;
    }
}
