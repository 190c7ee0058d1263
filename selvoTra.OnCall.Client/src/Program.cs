/*
 * Starts the Windows Forms client with MainForm as its main window. If another process with the
 * same name is already running in the current Windows session, it shows a warning and exits
 * instead.
 */
using selvoTra.OnCall.Client.Properties;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace selvoTra.OnCall.Client
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (InstanceAlreadyRunning())
            {
                MessageBox.Show(Resources.MSG_ERROR_APPALREADYRUNNING, 
                    Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        private static bool InstanceAlreadyRunning()
        {
            var currentProcess = Process.GetCurrentProcess();
            var runningProcesses = Process.GetProcessesByName(currentProcess.ProcessName);
            // The list includes the current process itself, so more than one match means another
            // copy exists. Matching is by process name only, and the session filter allows one
            // copy per session.
            var sessionProcesses = runningProcesses.Count(p => p.SessionId == currentProcess.SessionId);
            return sessionProcesses > 1;
        }
    }
}
