/*
 * Tests the Diagnostics window. Each test shows a fresh window, which is disposed afterwards, and
 * calls the window's private work methods by reflection on the test thread. It reads the output
 * box and any message box through Stubs. Being in the Stubs collection, these tests share that
 * fixture's PATH, log and server, and they don't run alongside the other tests in that collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GarlaTra_reminder.Tests
{
    [Collection("Stubs")]
    public class DiagnosticsTests : IDisposable
    {
        private readonly Stubs stubs;
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own window.
        /// </summary>
        private readonly Diagnostics form = new Diagnostics();

        public DiagnosticsTests(Stubs stubs)
        {
            this.stubs = stubs;
            this.form.Show();
        }

        public void Dispose()
        {
            this.form.Dispose();
        }

        private string Text
        {
            get { return Stubs.Find<TextBox>(this.form, "textBox1").Text; }
        }

        /// <summary>
        /// Runs a button's work on this thread, as its thread would, and returns its message.
        /// </summary>
        private string Run(string work)
        {
            // Looks up a parameterless private instance method by name; a misspelt name makes
            // GetMethod return null and the call fail.
            return Stubs.MessageOf(() => typeof(Diagnostics).GetMethod(work, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this.form, null));
        }

        [Fact]
        public void PingLanShowsTenRepliesThenMinimumAndMaximum()
        {
            string lanHost = Properties.Settings.Default.lanHost;
            // Loopback is pinged so that replies come back; the shared setting is restored in
            // finally for the other tests.
            Properties.Settings.Default["lanHost"] = "127.0.0.1";
            try
            {
                string message = this.Run("PingLan");
                // Exactly ten reply lines of 32 bytes each are expected before the summary
                // message.
                Assert.Equal(10, this.Text.Split('\n').Count(l => l.StartsWith("Ответ от 127.0.0.1: число байт=32")));
                Assert.Matches("^Минимальное время ответа сервера - [0-9]+мсек. Максимальное время ответа сервера - [0-9]+ мсек$", message);
            }
            finally
            {
                Properties.Settings.Default["lanHost"] = lanHost;
            }
        }

        [Fact]
        public void PingInternetAndTracertReportAnUnresolvedName()
        {
            Assert.Null(this.Run("PingInternet"));
            Assert.StartsWith("При проверке связи не удалось обнаружить узел www.mail.ru.", this.Text);
            this.Run("TraceRoute");
            // Equality shows that TraceRoute replaces the text rather than appending to
            // PingInternet's output.
            Assert.Equal("Не удается разрешить системное имя узла www.mail.ru.\r\n", this.Text);
        }

        [Fact]
        public void SystemInfoShowsTheNoticeThenThisMachine()
        {
            this.Run("CollectSystemInfo");
            Assert.StartsWith("Пожалуйста, дождитесь завершения процесса сбора информации!\r\nИмя узла:", this.Text);
            Assert.Contains(Environment.MachineName, this.Text);
            Assert.Contains("Полный объем физической памяти:", this.Text);
        }

        [Fact]
        public void SetEntryCreatesTheConnectionOnceWithTheSavedLogin()
        {
            string phoneBook = Path.GetTempFileName();
            // RASPHONE points the phone book at a temporary file, and setiLogin becomes the
            // entry's UserName.
            Environment.SetEnvironmentVariable("RASPHONE", phoneBook);
            Properties.Settings.Default.setiLogin = "petrova";
            Assert.Equal("Подключение и ярлык на рабочем столе созданы.", Stubs.MessageOf(this.form.SetEntry));
            Assert.Contains("[Интернет GarlaTra]", File.ReadAllText(phoneBook));
            Assert.Contains("UserName=petrova", File.ReadAllText(phoneBook));
            Assert.Contains("cscript create_short.vbs\n", File.ReadAllText(this.stubs.Log));
            // The second call finds the section already in the file and gives a different message.
            Assert.Equal("Ярлык подключения к интернету уже создан!", Stubs.MessageOf(this.form.SetEntry));
            // Two lines are expected, one per call, so both calls open the connections folder;
            // Until waits because the lines arrive later.
            Assert.True(Stubs.Until(() => File.ReadAllText(this.stubs.Log).Split('\n').Count(l => l == "control.exe netconnections") == 2));
        }

        [Fact]
        public void AddressesClearAndCopy()
        {
            // button5 lists addresses, one dotted quad per line; button1 copies the box to the
            // clipboard and button2 clears it.
            Stubs.Find<Button>(this.form, "button5").PerformClick();
            Assert.Matches("(?m)^[0-9]+\\.[0-9]+\\.[0-9]+\\.[0-9]+\r?$", this.Text);
            Stubs.Find<Button>(this.form, "button1").PerformClick();
            Assert.Equal(this.Text, Clipboard.GetText());
            Stubs.Find<Button>(this.form, "button2").PerformClick();
            Assert.Equal("", this.Text);
        }
    }
}
