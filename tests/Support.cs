using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GarlaTra_reminder.Tests
{
    /// <summary>
    /// What the tests share: the stand-ins of stubs/ on PATH, a log that they report to, and the
    /// account service stand-in on a free port of 127.0.0.1, which the settings point at.
    /// </summary>
    [CollectionDefinition("Stubs")]
    public class StubsCollection : ICollectionFixture<Stubs>
    {
    }

    public sealed class Stubs : IDisposable
    {
        public static readonly string Folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));
        public readonly string Log = Path.GetTempFileName();
        public readonly string Registrations = Path.GetTempFileName();
        private readonly Process server;

        public Stubs()
        {
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Folder, "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("STUB_LOG", this.Log);
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            this.server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Folder, "server.py") + "\" " + port + " \"" + this.Registrations + "\"") { UseShellExecute = false });
            foreach (string name in new[] { "apiUrl", "notifiUrl", "regUrl", "payUrl", "creditUrl" })
            {
                Properties.Settings.Default[name] = Properties.Settings.Default[name].ToString().Replace(":8765", ":" + port);
            }
            Until(() =>
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            });
        }

        public void Dispose()
        {
            this.server.Kill();
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs the window's messages until the condition holds, for 20 seconds at most.
        /// </summary>
        public static bool Until(Func<bool> condition)
        {
            for (int i = 0; i < 400 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return condition();
        }

        /// <summary>
        /// Runs the action on this (the UI) thread and returns the text of the message box that
        /// it shows, closing the box; null when it shows none.
        /// </summary>
        public static string MessageOf(Action action)
        {
            string text = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    text = box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)).First(s => s != null && s != box.Text);
                    box.Close();
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return text;
        }
    }
}
