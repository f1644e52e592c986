/*
 * Logs the subscriber into the account service, shows the account and its notifications, and
 * registers this copy of the program. A login click POSTs the login and password to apiUrl and
 * reads a Phpapi reply, then POSTs that reply's uid to notifiUrl for the notification list. Only
 * after both requests succeed are the credentials saved and the window filled. The uid kept from
 * that reply is what the pay and credit buttons add to their pages' addresses, so they depend on a
 * prior login. The AppCopy is created on the first successful login and reports back through its
 * completion event.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace GarlaTra_reminder
{
    /// <summary>
    /// The main window: the subscriber's login, account and notifications, the registration of
    /// this copy and the way into the network diagnostics.
    /// </summary>
    public partial class Form1 : Form
    {
        private string uid;
        private AppCopy appCopy;

        public Form1()
        {
            InitializeComponent();
            // Fills in the login and password saved by the last successful login, so one click on
            // the login button can sign in again.
            this.textBox1.Text = Properties.Settings.Default.setiLogin;
            this.textBox2.Text = Properties.Settings.Default.decriptpsw;
        }

        /// <summary>
        /// POSTs a form to the account service, as AppCopy does, and returns the reply's text.
        /// </summary>
        private static string Post(string url, string postText)
        {
            byte[] postData = Encoding.UTF8.GetBytes(postText);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // The length is the count of UTF-8 bytes written below, and it must match what the
            // stream receives.
            request.ContentLength = postData.Length;
            using (Stream reqStream = request.GetRequestStream())
            {
                reqStream.Write(postData, 0, postData.Length);
            }
            // HttpWebRequest throws WebException for an error status as well as for no connection,
            // so the caller's catch handles both.
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Phpapi reply;
            List<Notifistring> notifications;
            try
            {
                // Each value is escaped so that an & or = in it can't split the form; for example,
                // a password of a&b is sent as a%26b.
                reply = JsonConvert.DeserializeObject<Phpapi>(Post(Properties.Settings.Default.apiUrl,
                    "login=" + Uri.EscapeDataString(this.textBox1.Text) + "&password=" + Uri.EscapeDataString(this.textBox2.Text)));
                // An error the service reports is shown as it stands, and nothing is saved or
                // displayed.
                if (reply.Error)
                {
                    this.label4.Text = reply.ErrorMsg;
                    return;
                }
                notifications = JsonConvert.DeserializeObject<List<Notifistring>>(Post(Properties.Settings.Default.notifiUrl,
                    "uid=" + Uri.EscapeDataString(reply.Uid)));
            }
            catch (Exception)
            {
                // Any failure lands here: no connection, an error status, or a reply that doesn't
                // parse as the expected JSON.
                this.label4.Text = "Нет связи с сервером. Проверьте подключение к сети.";
                return;
            }

            // Saved only after both requests succeed, so a failed attempt keeps the previously
            // saved values.
            Properties.Settings.Default.setiLogin = this.textBox1.Text;
            Properties.Settings.Default.decriptpsw = this.textBox2.Text;
            Properties.Settings.Default.Save();

            // Kept for the pay and credit buttons, which the Designer hides until this point.
            this.uid = reply.Uid;
            User user = reply.User;
            this.textBox3.Text = "ФИО: " + user.Name + "\r\nЛогин: " + user.Login + "\r\nБаланс: " + user.Deposit +
                "\r\nКредит: " + user.Credit + "\r\nАдрес: " + user.Location + "\r\nОплачено до: " + user.Date_end +
                "\r\nТелефон: " + user.Numtel + "\r\nТариф: " + user.Tarif;
            this.pay_btn.Visible = user.Show_pay_btn;
            this.credit_btn.Visible = user.Show_credit_btn;
            this.label4.Text = "";

            // The list is replaced, not appended to, so a repeated login doesn't duplicate
            // entries; each item reads like "1. text".
            this.listBox1.Items.Clear();
            foreach (Notifistring notification in notifications)
            {
                this.listBox1.Items.Add(notification.Number + ". " + notification.Msg);
            }

            // The copy is registered once a run, after its first successful login.
            if (this.appCopy == null)
            {
                // Uses Diagnostics.GetHID and the first logged-in user's login; a later login as
                // someone else in the same run does not register again.
                this.appCopy = new AppCopy(Properties.Settings.Default.regUrl, Diagnostics.GetHID(), Application.ProductName,
                    Application.ProductVersion, Environment.OSVersion.ToString(), user.Login);
                this.appCopy.OnRegistrationComplete += this.appCopy_OnRegistrationComplete;
                this.appCopy.Registration();
            }
        }

        private void appCopy_OnRegistrationComplete(AppCopy Sender, AppCopy.RegResult ResultStatus)
        {
            // Raised on the registration thread, so the status line is set on the UI thread, while
            // the window is still open.
            if (this.IsDisposed)
            {
                return;
            }
            // BeginInvoke queues the update without waiting, so the registration thread isn't held
            // up by the UI.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                switch (ResultStatus)
                {
                    case AppCopy.RegResult.Ok:
                        this.label4.Text = "Копия программы зарегистрирована.";
                        break;
                    case AppCopy.RegResult.AlreadyExist:
                        this.label4.Text = "Копия программы уже зарегистрирована.";
                        break;
                    // Any result other than Ok or AlreadyExist is reported as no connection.
                    default:
                        this.label4.Text = "Нет связи с сервером регистрации.";
                        break;
                }
            }));
        }

        private void pay_btn_Click(object sender, EventArgs e)
        {
            // With uid 1002, for example, this opens payUrl?uid=1002 through explorer.exe.
            Process.Start("explorer.exe", Properties.Settings.Default.payUrl + "?uid=" + Uri.EscapeDataString(this.uid));
        }

        private void credit_btn_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", Properties.Settings.Default.creditUrl + "?uid=" + Uri.EscapeDataString(this.uid));
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Each click opens another Diagnostics window, which does not block this one.
            new Diagnostics().Show();
        }
    }
}
