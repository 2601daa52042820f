using System;
using System.Windows.Forms;
using Common;
using DalroTor;
using Licensing;
using SwaeoA7x5FVaEiLqbf;

namespace Identity
{
    /// <summary>
    /// The program's start, and the licence and main window the rest of the program reads.
    /// </summary>
    internal static class AppBootstrap
    {
        /// <summary>
        /// The licence of this copy, checked at start; the main window and the print footer read it.
        /// </summary>
        internal static LicenseManager License;

        /// <summary>
        /// The main window; the settings and user forms call back into it.
        /// </summary>
        internal static MainForm MainWindow;

        /// <summary>
        /// The start, in the order the code implies: the session's settings, the licence check (its
        /// own messages and activation dialog; false ends the program), the login, the main window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            AppSession.InitializeSettings();
            License = new LicenseManager(AppSession.ActivationSettings.Key);
            if (!License.CheckLicense(AccessDatabase.connection))
            {
                return;
            }
            using (LoginForm login = new LoginForm())
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            MainWindow = new MainForm();
            Application.Run(MainWindow);
        }

        /// <summary>
        /// Closes the start-up splash before the activation dialog shows. The program shows no
        /// splash window, so there is nothing to close.
        /// </summary>
        internal static void CloseSplash()
        {
        }
    }
}
