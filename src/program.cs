using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Linq;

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
        /// Returns another process that runs this program, or null if there is none. Main treats
        /// non-null as a second copy.
        /// </summary>
        public static Process RI()
        {

            Process RI = Process.GetCurrentProcess();
            // Under Mono every other copy runs the runtime's executable and goes by its name; its
            // memory map (/proc) holds the full path of the program it runs.
            foreach (Process currentProcess in Process.GetProcessesByName(RI.ProcessName).Concat(Process.GetProcessesByName(Path.GetFileNameWithoutExtension(RI.MainModule.FileName))))
            {
                if (currentProcess.Id != RI.Id)
                {
                    string maps = "/proc/" + currentProcess.Id + "/maps";
                    if ((File.Exists(maps) ? File.ReadAllText(maps) : currentProcess.MainModule.FileName).Contains(Assembly.GetExecutingAssembly().Location))
                    {
                        return currentProcess;
                    }
                }
            }
            return null;
        }
    }
}
