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
            if (RunningInstance() != null)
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
        public static Process RunningInstance()
        {

            Process current = Process.GetCurrentProcess();
            // Under Mono every other copy runs the runtime's executable and goes by its name; its
            // memory map (/proc) holds the full path of the program it runs.
            foreach (Process process in Process.GetProcessesByName(current.ProcessName).Concat(Process.GetProcessesByName(Path.GetFileNameWithoutExtension(current.MainModule.FileName))))
            {
                if (process.Id != current.Id)
                {
                    string maps = "/proc/" + process.Id + "/maps";
                    if ((File.Exists(maps) ? File.ReadAllText(maps) : process.MainModule.FileName).Contains(Assembly.GetExecutingAssembly().Location))
                    {
                        return process;
                    }
                }
            }
            return null;
        }
    }
}
