/*
 * Runs network and system diagnostics for a Windows Forms window by launching console tools (ping,
 * tracert, systeminfo) through cmd.exe on new threads and streaming their output line by line into
 * the shared text box. Each update is marshalled to the UI thread with Invoke. After each ping
 * run, the collected text is searched for the Russian minimum and maximum round-trip figures,
 * which are shown in a message box. Other buttons copy or clear the box, list local IPv4
 * addresses, build a PPPoE phone-book entry and desktop shortcut from stored settings, and show a
 * hash of hardware identifiers. The text box is the only state the worker threads share, and
 * nothing prevents two runs from writing into it at the same time.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using System.Security.Cryptography;
using DotRas;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace GarlaTra_reminder
{
    public partial class Diagnostics : Form
    {
        private DotRas.RasDialer Dialer;
        /// <summary>
        /// All-users RAS phone book that SetEntry opens, checks for the fixed entry name, and adds
        /// the new PPPoE entry to.
        /// </summary>
        private DotRas.RasPhoneBook AllUsersPhoneBook;

        public Diagnostics()
        {
            // Both RAS objects are built before InitializeComponent, so they already exist by the
            // time any button handler can run.
            this.Dialer = new RasDialer();
            this.AllUsersPhoneBook = new RasPhoneBook();
            InitializeComponent();
            
        }

        /// <summary>
        /// Appends each IPv4 address resolved for this host's own name to the text box, each after
        /// a line break, without clearing what is already there; IPv6 addresses are skipped. With
        /// no network available it returns without writing anything, and any resolver exception is
        /// written only to the console.
        /// </summary>
        public void GetLocalAddress()
        {
            try
            {
                if (!NetworkInterface.GetIsNetworkAvailable())
                    return;

                foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                        textBox1.Text += "\r\n" + ip.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        private void ping_inet_btn_Click(object sender, EventArgs e)
        {
            // A separate thread keeps the form responsive while ping sends its ten requests, so
            // the worker must reach textBox1 only through Invoke.
            Thread thread = new Thread(PingInternet);
            thread.Start();
        }

        private void PingInternet()
        {
            // Invoke blocks until the UI thread has cleared the box, so none of the output that
            // follows can land before the clear.
            textBox1.Invoke(new MethodInvoker(() => { textBox1.Clear(); }));

            // cmd.exe /c runs ping with -n 10 and exits when it finishes. Output redirection
            // requires UseShellExecute to be false, and the output is decoded as code page 866 so
            // the Cyrillic summary matches the search strings below.
            Process proc = new Process
            {
                StartInfo = new ProcessStartInfo("cmd.exe", "/c ping www.mail.ru -n 10")
                {
                    StandardOutputEncoding = System.Text.Encoding.GetEncoding(866),
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                }
            };

            proc.Start();

            if (!proc.StartInfo.RedirectStandardOutput)
                return;

            StreamReader reader = proc.StandardOutput;

            try
            {
                // Each line is appended as soon as it is read, so the box fills while ping is
                // still running, and the loop ends when ping closes its output. A fresh local is
                // captured on each pass, so each Invoke appends its own line.
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();

                    textBox1.Invoke(new MethodInvoker(() => { textBox1.Text += line + "\r\n"; }));
                }
            }
            catch
            {
            }
            proc.Close();

            try
            {
                // The text is read back on the UI thread through Invoke with a Func<string>,
                // because the control belongs to that thread.
                var source = (string)textBox1.Invoke(new Func<string>(() => textBox1.Text));
                // 14 and 15 are the lengths of "Минимальное = " and "Максимальное = ", so each
                // Substring starts just after its marker and is then cut at the next comma. For
                // "Минимальное = 12мсек, Максимальное = 40мсек, Среднее = 20мсек", minAns is
                // "12мсек" and maxAns is "40мсек".
                var word1 = source.Substring(source.IndexOf("Минимальное = ") + 14);
                // When ping prints no summary at all, the search for the closing marker returns
                // -1, Substring throws, and the empty catch leaves the output in place with no
                // message box.
                var minAns = word1.Substring(0, word1.IndexOf(", Максимальное")).Replace(" ", " " );

                var word2 = source.Substring(source.IndexOf("Максимальное = ") + 15);
                var maxAns = word2.Substring(0, word2.IndexOf(", Среднее")).Replace(" ", " ");

                MessageBox.Show("Минимальное время ответа сервера - " + minAns + ". Максимальное время ответа сервера - " + maxAns,
                    "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Copies the selected text, or the whole box when nothing is selected.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string input = string.Empty;

            if (textBox1.SelectionLength == 0)
            {
                input = textBox1.Text.Replace("\n", System.Environment.NewLine);
            }
            else
            {
                input = textBox1.SelectedText.Replace("\n", System.Environment.NewLine);
            }

            try
            {
                // Passing true keeps the data on the clipboard after the program exits; the call
                // retries up to 3 times, 400 ms apart, before throwing ExternalException.
                Clipboard.SetDataObject(input, true, 3, 400);
            }
            catch (ExternalException)
            {
                MessageBox.Show(this, "Не удалось очистить буфер обмена. Возможно буфер обмена используется другим процессом.",
                    "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ping_lan_btn_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(PingLan);
            thread.Start();
        }

        /// <summary>
        /// Follows the same flow and summary parsing as PingInternet, but the target comes from the
        /// lanHost setting, inserted unquoted into the cmd.exe command line.
        /// </summary>
        private void PingLan()
        {
            textBox1.Invoke(new MethodInvoker(() => { textBox1.Clear(); }));

            Process proc = new Process
            {
                StartInfo = new ProcessStartInfo("cmd.exe", "/c ping " + Properties.Settings.Default.lanHost + " -n 10")
                {
                    StandardOutputEncoding = System.Text.Encoding.GetEncoding(866),
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                }
            };

            proc.Start();

            if (!proc.StartInfo.RedirectStandardOutput)
                return;

            StreamReader reader = proc.StandardOutput;

            try
            {
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();

                    textBox1.Invoke(new MethodInvoker(() => { textBox1.Text += line + "\r\n"; }));
                }
            }
            catch (Exception)
            {

            }
            proc.Close();

            try
            {
                var source = (string)textBox1.Invoke(new Func<string>(() => textBox1.Text));
                var word1 = source.Substring(source.IndexOf("Минимальное = ") + 14);
                var minAns = word1.Substring(0, word1.IndexOf(", Максимальное")).Replace(" ", " ");

                var word2 = source.Substring(source.IndexOf("Максимальное = ") + 15);
                var maxAns = word2.Substring(0, word2.IndexOf(", Среднее")).Replace(" ", " ");

                MessageBox.Show("Минимальное время ответа сервера - " + minAns + ". Максимальное время ответа сервера - " + maxAns,
                    "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {

            }
        }

        private void tracert_btn_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(TraceRoute);
            thread.Start();
        }

        /// <summary>
        /// Streams tracert output for the same host PingInternet pings; there are no summary
        /// figures to parse, so it ends once the process is closed.
        /// </summary>
        private void TraceRoute()
        {
            textBox1.Invoke(new MethodInvoker(() => { textBox1.Clear(); }));

            Process proc = new Process
            {
                StartInfo = new ProcessStartInfo("cmd.exe", "/c tracert www.mail.ru")
                {
                    StandardOutputEncoding = System.Text.Encoding.GetEncoding(866),
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                }
            };

            proc.Start();

            if (!proc.StartInfo.RedirectStandardOutput)
                return;

            StreamReader reader = proc.StandardOutput;

            try
            {
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();

                    textBox1.Invoke(new MethodInvoker(() => { textBox1.Text += line + "\r\n"; }));
                }
            }
            catch (Exception)
            {

            }
            proc.Close();
        }

        private void osinfo_btn_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(CollectSystemInfo);
            thread.Start();
        }

        /// <summary>
        /// Shows a wait notice first, then appends the systeminfo output after it; the notice stays
        /// in the box once the output arrives.
        /// </summary>
        private void CollectSystemInfo()
        {
            textBox1.Invoke(new MethodInvoker(() => { textBox1.Clear(); }));
            textBox1.Invoke(new MethodInvoker(() => { textBox1.Text += "Пожалуйста, дождитесь завершения процесса сбора информации!"; }));
            Process proc = new Process
            {
                StartInfo = new ProcessStartInfo("cmd.exe", "/c systeminfo")
                {
                    StandardOutputEncoding = System.Text.Encoding.GetEncoding(866),
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                }
            };

            proc.Start();

            if (!proc.StartInfo.RedirectStandardOutput)
                return;

            StreamReader reader = proc.StandardOutput;

            try
            {
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();

                    textBox1.Invoke(new MethodInvoker(() => { textBox1.Text += line + "\r\n"; }));
                }
            }
            catch (Exception)
            {

            }
            proc.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            textBox1.Clear();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            SetEntry();
        }

        /// <summary>
        /// Creates the PPPoE entry only when no entry with the fixed name exists, applying redial
        /// settings and the credentials from the setiLogin and decriptpsw settings. The entry is
        /// added to the phone book before those settings are applied, so a failure in the try block
        /// leaves it added but returns before the shortcut script runs.
        /// </summary>
        public void SetEntry()
        {
            // Passing true selects the all-users phone book rather than the current user's.
            AllUsersPhoneBook.Open(true);
            if (!AllUsersPhoneBook.Entries.Contains("Интернет GarlaTra"))
            {
                RasEntry entry = RasEntry.CreateBroadbandEntry("Интернет GarlaTra", RasDevice.GetDeviceByName("(PPPOE)", RasDeviceType.PPPoE));
                AllUsersPhoneBook.Entries.Add(entry);

                try
                {
                    string username = Properties.Settings.Default.setiLogin;
                    string password = Properties.Settings.Default.decriptpsw;
                    var credentials = new NetworkCredential(username, password);

                    entry.RedialCount = 6;
                    entry.RedialPause = 60;
                    entry.Options.ShowDialingProgress = true;
                    entry.Options.UseLogOnCredentials = false;
                    entry.Options.PreviewUserPassword = false;
                    // The credentials are stored with the entry, and Update writes back the redial
                    // and option changes made after Add.
                    entry.UpdateCredentials(credentials);
                    entry.Update();
                }
                catch (Exception ex)
                {

                    Console.WriteLine("Create VPN Connection fail.\n +" + ex.Message);
                    MessageBox.Show("Не удалось настроить подключение: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //Создание ярлыка 
                string path = AppDomain.CurrentDomain.BaseDirectory;
                // cscript runs create_short.vbs from the program's own folder in batch mode (//B)
                // without its banner (//Nologo). WaitForExit makes the success message appear only
                // after the script has ended, whatever its result.
                Process p1 = new Process();
                p1.StartInfo.FileName = "cscript";
                p1.StartInfo.WorkingDirectory = path ?? "";
                p1.StartInfo.Arguments = "//B //Nologo create_short.vbs";
                p1.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p1.Start();
                p1.WaitForExit();
                p1.Close();

                MessageBox.Show("Подключение и ярлык на рабочем столе созданы.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Ярлык подключения к интернету уже создан!", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This runs in both branches, so the Network Connections folder opens whether or not
            // an entry was created, unless its settings failed above.
            Process.Start("control.exe", "netconnections");
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

        }
        private void button4_Click(object sender, EventArgs e)
        {
            // button4 starts hidden in the designer, so this handler runs only once the button has
            // been made visible.
            MessageBox.Show(GetHID(), "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void button4_MouseMove(object sender, MouseEventArgs e)
        {
            // On every mouse move over the button it jumps to a random spot within the form's
            // size. Next excludes its upper bound, so the left edge stays below form width minus
            // button width.
            Random random = new Random();
            button4.Left = random.Next(0, this.Size.Width - button4.Width);
            button4.Top = random.Next(0, this.Size.Height - button4.Height);
        }

        /// <summary>
        /// Builds a machine identifier from the last readable ProcessorID, the last readable
        /// baseboard SerialNumber and the C: volume serial, concatenated and MD5-hashed into 32
        /// uppercase hex characters. Any value that is missing or throws stays empty, and the
        /// method returns an empty string only when all three are empty.
        /// </summary>
        public static string GetHID()
        {
            string resHDD = string.Empty, resBOARD = string.Empty, resPROC = string.Empty, resHash = string.Empty;

            ManagementObjectSearcher searcher = new ManagementObjectSearcher();
            searcher.Query = new ObjectQuery("Select * From Win32_processor");
            foreach (ManagementObject mo in searcher.Get())
            {
                try
                {
                    resPROC = mo["ProcessorID"].ToString();
                }
                catch { }
            }

            searcher.Query = new ObjectQuery("SELECT * FROM Win32_BaseBoard");
            foreach (ManagementObject mo in searcher.Get())
            {
                try
                {
                    resBOARD = mo["SerialNumber"].ToString();
                }
                catch { }
            }

            ManagementObject wmi_HD0 = new ManagementObject(@"win32_logicaldisk.deviceid=""C:""");
            {
                try
                {
                    resHDD = wmi_HD0["VolumeSerialNumber"].ToString();
                }
                catch { }
            }

            // ASCII encoding turns each non-ASCII character into '?', so the hash input has one
            // byte per character.
            byte[] bHash = System.Text.Encoding.ASCII.GetBytes(resPROC + resBOARD + resHDD);
            if (bHash.Length == 0)
            {
                return "";
            }

            MD5 enc = MD5.Create();
            byte[] hash = enc.ComputeHash(bHash);
            foreach (byte b in hash)
            {
                // X2 gives two uppercase hex digits per byte and keeps the leading zero, so 0x0A
                // becomes "0A".
                resHash += b.ToString("X2");
            }

            return resHash;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // The addresses are appended below the existing contents; the clear button empties the
            // box first for a list on its own.
            GetLocalAddress();
        }
    }
}
