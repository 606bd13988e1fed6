// Stand-in for cloud_sisuhak_form.Form2 (the maker's cloud service that hands out the school calendar):
// the "cloud" is the folder named by smm.ini [cloud] path; download_gg() puts the sm_md.sql found there
// into sm_md.mdb in the working folder, in place of its tables sm_md and huhangsa.
using System.ComponentModel;
using System.IO;
using Mono.Data.Sqlite;

namespace cloud_sisuhak_form
{
    public class Form2 : Component
    {
        readonly string cloud;

        public Form2(int kind) => cloud = inicls.IniControl.getIni(@".\smm.ini", "cloud", "path");

        public void download_gg()
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=sm_md.mdb"))
            {
                conn.Open();
                using (SqliteTransaction tr = conn.BeginTransaction())
                {
                    new SqliteCommand("drop table if exists sm_md; drop table if exists huhangsa; " + File.ReadAllText(Path.Combine(cloud, "sm_md.sql")), conn, tr).ExecuteNonQuery();
                    tr.Commit();
                }
            }
        }
    }
}
