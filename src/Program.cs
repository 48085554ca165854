/*
 * Starts the WinForms app. It carries settings over from the previous version when UpgradeRequired
 * is set, then clears and saves the flag so this happens once. The main form then runs with those
 * settings.
 */
using System;
using System.Windows.Forms;

namespace TiltManager
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var settings = new MainSettings();
            if (settings.UpgradeRequired)
            {
                settings.Upgrade();
                settings.UpgradeRequired = false;
                settings.Save();
            }
            Application.Run(new Main(settings));
        }
    }
}
