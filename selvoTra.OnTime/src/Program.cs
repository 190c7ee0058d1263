/*
 * Starts the Windows Forms app with MainForm, unless another process with the same name is already
 * running in this session, in which case it shows a warning and exits.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace selvoTra.OnTime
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
                MessageBox.Show(selvoTra.OnTime.Properties.Resources.MSG_ERROR_APPALREADYRUNNING,
                                selvoTra.OnTime.Properties.Resources.APPNAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Application.EnableVisualStyles();
            // Both rendering settings must be applied before the first form is created.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        private static bool InstanceAlreadyRunning()
        {
            string ProcName = Process.GetCurrentProcess().ProcessName;
            int sessionId = Process.GetCurrentProcess().SessionId;
            // The count includes this process itself, hence > 1; filtering by session lets other
            // logged-on sessions run their own instance.
            return Process.GetProcessesByName(ProcName)
                          .Where(p => p.SessionId == sessionId)
                          .Count() > 1;
        }
    }
}
