using System;
using System.Windows.Forms;

namespace obnoza
{
    static class Program
    {
        /// <summary>
        /// Loads the settings block, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Module1.LoadGlobalSetting();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ObnoZaMainForm());
        }
    }
}
