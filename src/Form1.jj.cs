/*
 * Handles request (◑) rows. A one-item context menu shows the right-clicked request, looked up by
 * serial number. Two web helpers either copy a request with a new deadline or move its deadline.
 * Both helpers first compute the deadline's week text from the local database through get_tweekt.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace dravalio.schoolmaster.month_gongmun
{
    public partial class Form1 : Form
    {
        // 요청(◑) 행 : 오른쪽 클릭한 행의 일련번호, 오늘 목록에서 누른 것인지
        bool jj_click_today = false;
        string smjj_click_sno = "";

        private void set_contextmenu7_item()
        {
            // Adds the item only when the menu is empty, so repeated calls never duplicate it.
            if (contextMenuStrip7.Items.Count == 0)
                contextMenuStrip7.Items.Add("보기", null, 요청보기ToolStripMenuItem_Click);
        }

        // 요청 내용, 요청한 사람, 기한 보여주기
        private void 요청보기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int idx = smjjlist_sno.IndexOf(smjj_click_sno);
            if (idx == -1)
                return;

            // Fields are 'ヲ'-separated: 3 is the content with 'ロ' standing for line breaks, 2 is
            // the requester and 8 is the deadline.
            string[] jj = smjjlist[idx].Split('ヲ');
            show_popup_message(jj[3].Replace("ロ", "\r\n") + "\r\n\r\n요청: " + jj[2] + "\r\n기한: " + jj[8], kjuclass.Form1.image_selection.eye);
        }

        // Ctrl 드래그 : 같은 요청을 새 기한으로 하나 더 만든다.
        private bool insert_jj_web(string[] jj, string dead_yymmdd)
        {
            dravalio.web_hamsu.Form1 web = new dravalio.web_hamsu.Form1(1);
            bool ok = web.jj_insert_copy_withoutform(jyuk_hakgo, jj, dead_yymmdd, get_tweekt(dead_yymmdd));
            web.Dispose();
            return ok;
        }

        // 드래그 : 요청의 기한을 옮긴다.
        private bool update_dead_yymmdd_web(string sno, string dead_yymmdd)
        {
            dravalio.web_hamsu.Form1 web = new dravalio.web_hamsu.Form1(1);
            bool ok = web.jj_update_dead_withoutform(jyuk_hakgo, sno, dead_yymmdd, get_tweekt(dead_yymmdd));
            web.Dispose();
            return ok;
        }

        string get_tweekt(string deadymd)
        {
            // Takes the text before the first space and splits it on '-', so "YYYY-03-05 ..."
            // becomes the key "3.5" once leading zeros are trimmed.
            string[] smd = deadymd.Split(' ')[0].Split('-');
            string sm = smd[1].TrimStart('0') + "." + smd[2].TrimStart('0');

            string tweekt = "";

            OleDbConnection conn = new OleDbConnection();
            conn.ConnectionString = ConStr;
            conn.Open();

            OleDbCommand cmd = new OleDbCommand("Select atweek From sm_mdm Where amd = ?", conn);
            cmd.Parameters.AddWithValue("?", sm);
            OleDbDataReader rd = cmd.ExecuteReader();
            // With no matching row the method returns an empty string.
            if (rd.Read())
            {
                tweekt = rd[0].ToString();
            }
            rd.Close();
            conn.Close();

            return tweekt;
        }
    }
}
