/*
 * Runs the configurator window in the Windows Forms message loop on a single-threaded apartment
 * thread.
 */
using System;
using System.Windows.Forms;

namespace selvoTra.OnCall.Client.Configurator
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ConfiguratorForm());
        }
    }
}
