/*
 * Tests Form1 through its own controls against the test server that Stubs starts. LogIn builds and
 * shows a window, types the login and password, and clicks the login button. The caller owns and
 * disposes the returned window. Registration reports back later through BeginInvoke, so the tests
 * use Until, which pumps messages until label4 shows the result.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GarlaTra_reminder.Tests
{
    [Collection("Stubs")]
    public class Form1Tests
    {
        private readonly Stubs stubs;

        public Form1Tests(Stubs stubs)
        {
            this.stubs = stubs;
        }

        private static Form1 LogIn(string login, string password)
        {
            // Not disposed here; each caller wraps the form in using.
            var form = new Form1();
            form.Show();
            Stubs.Find<TextBox>(form, "textBox1").Text = login;
            Stubs.Find<TextBox>(form, "textBox2").Text = password;
            Stubs.Find<Button>(form, "button1").PerformClick();
            return form;
        }

        [Fact]
        public void LoginFailuresShowWhy()
        {
            // A wrong password gives the service's error, and the account box stays empty.
            using (Form1 form = LogIn("ivanov", "wrong"))
            {
                Assert.Equal("Неверный логин или пароль.", Stubs.Find<Label>(form, "label4").Text);
                Assert.Equal("", Stubs.Find<TextBox>(form, "textBox3").Text);
            }
            string apiUrl = Properties.Settings.Default.apiUrl;
            try
            {
                // A reply that is not the service's JSON, then no server at all.
                foreach (string url in new[] { Properties.Settings.Default.regUrl, "http://127.0.0.1:1/login" })
                {
                    // This changes the shared Default settings, so finally restores apiUrl for the
                    // later tests.
                    Properties.Settings.Default["apiUrl"] = url;
                    using (Form1 form = LogIn("ivanov", "secret1"))
                    {
                        Assert.Equal("Нет связи с сервером. Проверьте подключение к сети.", Stubs.Find<Label>(form, "label4").Text);
                    }
                }
            }
            finally
            {
                Properties.Settings.Default["apiUrl"] = apiUrl;
            }
        }

        [Fact]
        public void LoginShowsAccountAndNotificationsAndRegistersThisCopyOnce()
        {
            // With the server's data for ivanov, the pay button is shown and the credit button
            // hidden.
            using (Form1 form = LogIn("ivanov", "secret1"))
            {
                Assert.Contains("ФИО: Иванов Иван Иванович\r\nЛогин: ivanov\r\n", Stubs.Find<TextBox>(form, "textBox3").Text);
                Assert.Contains("Тариф: Домашний 100", Stubs.Find<TextBox>(form, "textBox3").Text);
                Assert.True(Stubs.Find<Button>(form, "pay_btn").Visible);
                Assert.False(Stubs.Find<Button>(form, "credit_btn").Visible);
                Assert.Equal(new[] { "1. Плановые работы 20.12 с 02:00 до 04:00.", "2. С 1 января тарифы пересчитываются." },
                    Stubs.Find<ListBox>(form, "listBox1").Items.Cast<string>());
                Assert.True(Stubs.Until(() => Stubs.Find<Label>(form, "label4").Text == "Копия программы зарегистрирована."));
                // The registrations file gets a line with a 32-character hex id, a tab and the
                // login.
                Assert.Matches("(?m)^[0-9A-F]{32}\tivanov$", File.ReadAllText(this.stubs.Registrations));
            }
            // The successful login saved itself to the user settings.
            Assert.Equal("ivanov", Properties.Settings.Default.setiLogin);
            // The next start fills in the saved login and password, and finds its copy registered.
            using (var form = new Form1())
            {
                form.Show();
                Stubs.Find<Button>(form, "button1").PerformClick();
                // The new window has no AppCopy of its own, so it registers again, and the server
                // replies that the copy already exists.
                Assert.True(Stubs.Until(() => Stubs.Find<Label>(form, "label4").Text == "Копия программы уже зарегистрирована."));
            }
        }

        [Fact]
        public void PayAndCreditOpenTheAccountsPages()
        {
            using (Form1 form = LogIn("petrova", "secret2"))
            {
                // The explorer.exe found on PATH writes its command line to the log; 1002 is
                // petrova's uid from the server.
                Stubs.Find<Button>(form, "pay_btn").PerformClick();
                Stubs.Find<Button>(form, "credit_btn").PerformClick();
                // Waits for the credit line, then checks the pay line directly.
                Assert.True(Stubs.Until(() => File.ReadAllText(this.stubs.Log).Contains("/credit?uid=1002")));
                Assert.Contains("explorer.exe " + Properties.Settings.Default.payUrl + "?uid=1002\n", File.ReadAllText(this.stubs.Log));
                // Waits for either registration message, so that the registration has finished
                // before the window is disposed.
                Assert.True(Stubs.Until(() => Stubs.Find<Label>(form, "label4").Text.Contains("зарегистрирована")));
            }
        }

        [Fact]
        public void DiagnosticsButtonOpensTheDiagnosticsWindow()
        {
            using (var form = new Form1())
            {
                form.Show();
                Stubs.Find<Button>(form, "button2").PerformClick();
                // Single requires exactly one open Diagnostics window; closing it keeps that true
                // for the later tests.
                Form diagnostics = Application.OpenForms.OfType<Diagnostics>().Single();
                Assert.True(diagnostics.Visible);
                diagnostics.Close();
            }
        }
    }
}
