/*
 * Starts the program. It first checks the command line for a /u=path argument, then creates one
 * DataController and opens the main form with it.
 */
using System;
using System.Windows.Forms;
using PhotoTrack.UI;
using PhotoTrack.Logic;
using System.Diagnostics;

namespace PhotoTrack
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Uninstaller();

            DataController dataController = new DataController();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new PhotoTrackMainForm(dataController));
        }



        private static void Uninstaller() {
            string[] args = Environment.GetCommandLineArgs();
            string[] s;
            string path, sysfolder;
            // Every argument is checked, the executable path included. For each "/u=path", one
            // msiexec process is started with /i and the path, with quotes removed and added
            // again, and the program does not wait for it.
            foreach (string cmd in args) {
                s = cmd.Split('=');
                if (s[0].ToLower() == "/u") {
                    path = s[1];
                    sysfolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
                    Process p = new Process();
                    p.StartInfo.FileName = sysfolder + "\\msiexec.exe";
                    p.StartInfo.Arguments = " /i \"" + path.Replace("\"", "") + "\"";
                    p.Start();
                }
            }
        }
    }
}
