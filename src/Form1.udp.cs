/*
 * In 일정 관리, each running copy binds a UDP port and records its user key and port in a shared ports
 * file on the web server. It sends entries to every other listed port. A background thread
 * receives messages of three ム-separated fields and passes them to the UI thread with Invoke,
 * where the today list is toggled and the month is refreshed if the message's week is found in
 * weektarr. set_myport has to run before start_udp_searve and start_thread_uploadportnum, because
 * they use udp_client and myport. The helpers at the end find rows in the today grid by entry text
 * and keep the day cell tag in the row Tag.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace dravalio.schoolmaster.month_gongmun
{
    public partial class Form1 : Form
    {
        // 일정 모드(3)에서 오늘 등록된 글을 서로 알려주는 UDP 메신저 (받는 쪽 소켓, 내 포트)
        UdpClient udp_client;
        /// <summary>
        /// myport stays 0 until set_myport runs. send_to_brodecast_udp_asc skips this port so a
        /// copy does not send to itself.
        /// </summary>
        int myport = 0;

        // 켜려고 할 때(true) smm.ini [udp] use 가 "1" 이면 메신저를 쓴다
        private bool set_use_udpmessanger(bool on)
        {
            // When on is false the ini is not read.
            return on && inicls.IniControl.getIni(@".\smm.ini", "udp", "use") == "1";
        }

        private IPAddress get_udp_address()
        {
            // IPAddress.Parse throws a FormatException if the address value is empty or malformed.
            return IPAddress.Parse(inicls.IniControl.getIni(@".\smm.ini", "udp", "address"));
        }

        // 웹서버의 포트 목록 : 사용자키コ포트 를 レ 로 연결
        private string get_udp_portsfile()
        {
            return g_server + "udp/ports" + g;
        }

        // [udp] port 부터 비어 있는 첫 포트를 잡는다 (다른 프로그램과 같이 쓰지 않게 ExclusiveAddressUse)
        private void set_myport()
        {
            // If the start port is already bound, Bind throws a SocketException and the next port
            // up is tried, until one bind succeeds.
            myport = Int32.Parse(inicls.IniControl.getIni(@".\smm.ini", "udp", "port"));
            udp_client = new UdpClient();
            // ExclusiveAddressUse only takes effect when it is set before Bind.
            udp_client.ExclusiveAddressUse = true;
            while (true)
            {
                try
                {
                    udp_client.Client.Bind(new IPEndPoint(get_udp_address(), myport));
                    return;
                }
                catch (SocketException)
                {
                    myport++;
                }
            }
        }

        private List<string> get_udp_portlist(dravalio.web_hamsu.Form1 f)
        {
            List<string> list = new List<string>();
            string nae = f.read_web_textfile_nae(get_udp_portsfile());
            // Text with no コ, such as an empty file, gives an empty list rather than one blank
            // entry.
            if (nae.Contains("コ"))
            {
                list.AddRange(nae.Split('レ'));
            }
            return list;
        }

        // 포트 목록에서 내 항목을 빼고, add 이면 새 포트로 다시 넣는다
        private void edit_udp_portlist(bool add)
        {
            dravalio.web_hamsu.Form1 f = new dravalio.web_hamsu.Form1(1);
            List<string> list = get_udp_portlist(f);
            // Removing before adding keeps one entry per user key. Adding again stores the current
            // pair, such as the user key, then コ, then the port.
            list.RemoveAll(s => s.Split('コ')[0] == username_hakban);
            if (add)
            {
                list.Add(username_hakban + "コ" + myport);
            }
            f.edit_web_textfile(get_udp_portsfile(), string.Join("レ", list));
            f.Dispose();
        }

        private void start_thread_uploadportnum()
        {
            // The web round trip runs off the UI thread. IsBackground lets the process exit
            // without waiting for this thread.
            Thread t = new Thread(() => edit_udp_portlist(true));
            t.IsBackground = true;
            t.Start();
        }

        private void start_udp_searve()
        {
            Thread t = new Thread(receive_udp);
            t.IsBackground = true;
            t.Start();
        }

        private void stop_udp_searve()
        {
            // Closing the socket makes the blocked Receive in receive_udp throw, which ends that
            // thread. The port entry is then removed on the calling thread.
            if (udp_client == null) return;
            udp_client.Close();
            udp_client = null;
            edit_udp_portlist(false);
        }

        // 받은 글 : 글ム보낸사람(userhakban)ム주차
        private void receive_udp()
        {
            // A local copy keeps the socket reference after stop_udp_searve sets udp_client to
            // null.
            UdpClient client = udp_client;
            IPEndPoint from = null;
            try
            {
                while (true)
                {
                    string[] m = Encoding.UTF8.GetString(client.Receive(ref from)).Split('ム');
                    // Messages that do not have exactly three fields, and those whose sender field
                    // equals this user's userhakban, are ignored.
                    if (m.Length == 3 && m[1] != userhakban)
                    {
                        // Invoke blocks this thread until udp_received finishes on the UI thread,
                        // where grid rows may be changed.
                        this.Invoke(new Action<string, string>(udp_received), m[0], m[2]);
                        // 다시 읽기(do_working_threadwork)가 label_new 를 숨기므로 끝난 뒤에 켠다
                        webthread.Join();
                        this.Invoke(new Action(() => label_new.Visible = true));
                    }
                }
            }
            catch (Exception)
            {
                // stop_udp_searve 가 닫으면 끝난다
            }
        }

        // 다른 사람이 보낸 글 : 오늘 목록에 있으면 빼고 없으면 넣는다
        private void udp_received(string nae, string week)
        {
            if (checkBox_gongji.Checked) System.Media.SystemSounds.Asterisk.Play(); // 알림
            // A null tag matches on text alone, so the same message toggles the row: the first
            // arrival adds it and a second with the same text removes it.
            int idx = find_todaygul(nae, null);
            if (idx != -1)
            {
                dataGridView_today.Rows.RemoveAt(idx);
            }
            else
            {
                add_todaygul(nae, null);
            }
            if (weektarr.Contains(week))
            {
                // The month is redrawn only when the message's week is found in weektarr.
                refresh();
            }
        }

        // 오늘 등록된 글의 행 : 0열 보이는 글, 1열 원래 항목, 행 Tag 는 그 날 칸의 태그 (모르면 null)
        private int find_todaygul(string nae, string tag)
        {
            for (int i = 0; i < dataGridView_today.RowCount; i++)
            {
                object rowtag = dataGridView_today.Rows[i].Tag;
                // A null on either side counts as a match, so untagged rows, such as those added
                // from UDP, match any tag. The entry string is compared with the cell Value
                // object, so the cell must hold a string with the same text.
                if (nae.Equals(dataGridView_today[1, i].Value) && (tag == null || rowtag == null || tag.Equals(rowtag)))
                {
                    return i;
                }
            }
            return -1;
        }

        private void add_todaygul(string nae, string tag)
        {
            // add_today_row may skip an entry, so the row count before the call shows whether a
            // row was added. Only then is the new last row tagged.
            int n = dataGridView_today.RowCount;
            string shown = show_gongmun_type(nae, false);
            if (shown != "") add_today_row(dataGridView_today, shown, nae);
            if (dataGridView_today.RowCount > n)
            {
                dataGridView_today.Rows[n].Tag = tag;
            }
        }

        // yymmdd 에 등록된 글 : 오늘이면 목록에 넣는다
        private void insert_today_gul(string nae, string yymmdd, string tag)
        {
            // Entries registered on any other day are not put in the today list.
            if (yymmdd == today_yymmdd)
            {
                add_todaygul(nae, tag);
            }
        }

        private void edit_todaygul_nae_tag(string nownae, string tag, string newnae)
        {
            int idx = find_todaygul(nownae, tag);
            if (idx != -1)
            {
                // An edit is done as a remove and then an add, so the edited row moves to the end
                // of the grid and keeps the same tag.
                dataGridView_today.Rows.RemoveAt(idx);
                add_todaygul(newnae, tag);
            }
        }

        // 글을 다른 날로 옮겼을 때 그 행의 날 태그를 바꾼다
        private void edit_todaygul_mmdd_h_tag(string nae, string from_tag, string to_tag)
        {
            int idx = find_todaygul(nae, from_tag);
            if (idx != -1)
            {
                // Only the day tag changes. The row's text and position stay as they are.
                dataGridView_today.Rows[idx].Tag = to_tag;
            }
        }

        private void dell_todaygul_tag(string nae, string tag)
        {
            int idx = find_todaygul(nae, tag);
            if (idx != -1)
            {
                dataGridView_today.Rows.RemoveAt(idx);
            }
        }

        // 목록의 다른 모든 포트로 보낸다
        private void send_to_brodecast_udp_asc(string nae)
        {
            // Nothing is sent unless udp_client holds a socket, which set_myport creates and
            // stop_udp_searve clears.
            if (udp_client == null) return;
            byte[] b = Encoding.UTF8.GetBytes(nae);
            dravalio.web_hamsu.Form1 f = new dravalio.web_hamsu.Form1(1);
            // A separate unbound client does the sending, leaving udp_client for receiving.
            UdpClient sender = new UdpClient();
            foreach (string s in get_udp_portlist(f))
            {
                // Each entry is user key コ port, and field 1 is parsed as the port.
                int port = Int32.Parse(s.Split('コ')[1]);
                if (port != myport)
                {
                    sender.Send(b, b.Length, new IPEndPoint(get_udp_address(), port));
                }
            }
            sender.Close();
            f.Dispose();
        }
    }
}
