using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace dravalio.schoolmaster.month_gongmun
{
    public partial class Form1 : Form
    {
        string get_tweekt(string deadymd)
        {
            // Drops anything after the first space, then expects at least three dash-separated
            // parts, or indexing throws; for example, 03 and 05 become key 3.5.
            string[] smd = deadymd.Split(' ')[0].Split('-');
            string sm = smd[1].TrimStart('0') + "." + smd[2].TrimStart('0');

            string tweekt = "";

            OleDbConnection conn = new OleDbConnection();
            conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + "sm_md.mdb";
            conn.Open();

            OleDbCommand cmd = new OleDbCommand("Select atweek From sm_mdm Where amd = ?", conn);
            cmd.Parameters.AddWithValue("?", sm);
            OleDbDataReader rd = cmd.ExecuteReader();
            // Only the first matching row is used; no match returns an empty string.
            while (rd.Read())
            {
                tweekt = rd[0].ToString();
                break;
            }
            rd.Close();
            conn.Close();

            return tweekt;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
