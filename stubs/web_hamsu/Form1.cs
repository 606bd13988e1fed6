// Stand-in for dravalio.web_hamsu.Form1, the school web server and its client library.
// A folder is the server: a URL (g_server + name, g_server = smm.ini [web] server) is read and
// written as a file path, folders are made on write. Replies: several files joined by "$", "&" for
// a missing or empty file, "ロ" for a failure. No loading forms are shown.
// The ◑ request store of a school is the file <server>jj/<school>.txt: records joined by "ム",
// fields by "ヲ": 0 serial number, 1 applicant's user key, 2 applicant's name, 3 text,
// 4 recipients' user keys (レ), 5 user keys of recipients who are done (レ), 6 date asked,
// 7 school, 8 deadline "yyyy-mm-dd (요일)", 9 week of the deadline (sm_md.atweek).
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;

namespace dravalio.web_hamsu
{
    public class Form1 : Component
    {
        readonly string server;

        public Form1(int kind) => server = inicls.IniControl.getIni(@".\smm.ini", "web", "server");

        // Reads and writes go to the lastyear/ folder of the server.
        public bool Ee_lastyear { get; set; }

        string local(string url) => Ee_lastyear ? server + "lastyear/" + url.Substring(server.Length) : url;

        string read(string url, string missing)
        {
            try
            {
                string path = local(url);
                string st = File.Exists(path) ? File.ReadAllText(path, Encoding.UTF8) : "";
                return st == "" ? missing : st;
            }
            catch (IOException)
            {
                return "ロ";
            }
        }

        string read_join(params string[] urls)
        {
            string[] st = urls.Select(u => read(u, "&")).ToArray();
            return st.Contains("ロ") ? "ロ" : string.Join("$", st);
        }

        public bool file_exist(string url) => File.Exists(local(url));

        public string get_web_textfile_loadingform(string url, Encoding encoding)
        {
            try
            {
                return File.ReadAllText(local(url), encoding);
            }
            catch (IOException)
            {
                return "ロ";
            }
        }

        public string read_web_textfile_nae(string url) => read(url, "#0");

        public string read_web_textfile1_nae_noform(string url) => read(url, "&");

        public string read_web_textfile22_nae(string u1, string u2) => read_join(u1, u2);

        public string read_web_textfile3_nae(string u1, string u2, string u3) => read_join(u1, u2, u3);

        public string read_web_textfile4_nae(string u1, string u2, string u3, string u4) => read_join(u1, u2, u3, u4);

        public string read_web_textfile5_nae(string u1, string u2, string u3, string u4, string u5) => read_join(u1, u2, u3, u4, u5);

        public string read_web_textfile6_nae(string u1, string u2, string u3, string u4, string u5, string u6) => read_join(u1, u2, u3, u4, u5, u6);

        public string read_web_textfile7_nae(string u1, string u2, string u3, string u4, string u5, string u6, string u7) => read_join(u1, u2, u3, u4, u5, u6, u7);

        public string read_web_textfile8_nae(string u1, string u2, string u3, string u4, string u5, string u6, string u7, string u8) => read_join(u1, u2, u3, u4, u5, u6, u7, u8);

        public string read_web_textfile5_nae_noform(string u1, string u2, string u3, string u4, string u5) => read_join(u1, u2, u3, u4, u5);

        public string read_web_textfile6_nae_noform(string u1, string u2, string u3, string u4, string u5, string u6) => read_join(u1, u2, u3, u4, u5, u6);

        public string read_web_textfile7_nae_noform(string u1, string u2, string u3, string u4, string u5, string u6, string u7) => read_join(u1, u2, u3, u4, u5, u6, u7);

        public string read_web_textfile8_nae_noform(string u1, string u2, string u3, string u4, string u5, string u6, string u7, string u8) => read_join(u1, u2, u3, u4, u5, u6, u7, u8);

        public bool edit_web_textfile(string url, string nae)
        {
            try
            {
                string path = local(url);
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                File.WriteAllText(path, nae);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        public bool edit_web_textfile2(string url1, string nae1, string url2, string nae2) => edit_web_textfile(url1, nae1) && edit_web_textfile(url2, nae2);

        public void del_files(List<string> webdirs, List<string> webfilenames)
        {
            for (int i = 0; i < webfilenames.Count; i++)
            {
                File.Delete(local(webdirs[i] + webfilenames[i]));
            }
        }

        // The files go up as they are: the zip password and the progress texts have no use here.
        public void up_file_zip(List<string> urldirs, List<string> localfilenames, string password, List<string> webfilenames, bool showform, string loadingtext, string donetext)
        {
            for (int i = 0; i < webfilenames.Count; i++)
            {
                string path = local(urldirs[i] + webfilenames[i]);
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                File.Copy(localfilenames[i], path, true);
            }
        }

        string jj_file(string school) => server + "jj/" + school + ".txt";

        // The school's records whose week (field 9) is one of weekt_hap's "_"-joined weeks, joined by "ム".
        public string jj_select_all_withoutform(string school, string weekt_hap)
        {
            string st = read(jj_file(school), "");
            if (st == "ロ") return st;
            string[] weeks = weekt_hap.Split('_');
            return string.Join("ム", st.Split('ム').Where(r => weeks.Contains(r.Split('ヲ').ElementAtOrDefault(9))));
        }

        // Adds a copy of a record under the next serial number with a new deadline and week, as a
        // fresh request: nobody done yet, asked today.
        public bool jj_insert_copy_withoutform(string school, string[] record, string dead_yymmdd, string weekt)
        {
            string st = read(jj_file(school), "");
            if (st == "ロ") return false;
            List<string> records = st.Split('ム').Where(r => r != "").ToList();
            string[] copy = (string[])record.Clone();
            copy[0] = (records.Select(r => int.Parse(r.Split('ヲ')[0])).DefaultIfEmpty(0).Max() + 1).ToString();
            copy[5] = "";
            copy[6] = System.DateTime.Today.ToString("yyyy-MM-dd");
            copy[8] = dead_yymmdd;
            copy[9] = weekt;
            records.Add(string.Join("ヲ", copy));
            return edit_web_textfile(jj_file(school), string.Join("ム", records));
        }

        // Gives the record with serial number sno a new deadline and week; false when there is none.
        public bool jj_update_dead_withoutform(string school, string sno, string dead_yymmdd, string weekt)
        {
            string st = read(jj_file(school), "");
            if (st == "ロ") return false;
            string[] records = st.Split('ム');
            bool found = false;
            for (int i = 0; i < records.Length; i++)
            {
                string[] fields = records[i].Split('ヲ');
                if (fields[0] == sno)
                {
                    fields[8] = dead_yymmdd;
                    fields[9] = weekt;
                    records[i] = string.Join("ヲ", fields);
                    found = true;
                }
            }
            return found && edit_web_textfile(jj_file(school), string.Join("ム", records));
        }
    }
}
