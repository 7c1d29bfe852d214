using System;
using System.Windows.Forms;

namespace Lanucher_GMP
{
    static class Program
    {
        static public Settings settings;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Settings.Load();

            Application.Run(new frmMain());
        }
    }
}
