using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;

namespace GarlaTra_reminder
{
    internal static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, including the message box below;
            // otherwise it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            if (RI() != null)
            {
                MessageBox.Show("Приложение уже запущено!", "Ошибка!");
                return;
            }

            Application.Run(new Form1());
        }

        /// <summary>
        /// Returns another process with this process's name, or null if there is none. Main treats
        /// non-null as a second copy.
        /// </summary>
        public static Process RI()
        {

            Process RI = Process.GetCurrentProcess();
            foreach (Process currentProcess in Process.GetProcessesByName(RI.ProcessName))
            {
                if (currentProcess.Id != RI.Id)
                {
                    // Slashes become backslashes so the path format does not decide the
                    // comparison.
                    if (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == RI.MainModule.FileName)
                    {
                        return currentProcess;
                    }
                }
            }
            return null;
        }
    }
}
