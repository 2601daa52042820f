using System;
using System.Reflection;
using Common;
using App.Updates;
using DalroTor.About;
using PersianDateUtilities;

namespace ValdaLor.Code
{
    /// <summary>
    /// The automatic update check of the program's start.
    /// </summary>
    static partial class Utils
    {
        /// <summary>
        /// Once a day, when automatic checking is on (DisplayData.AutoUpdate 2, the update
        /// window's check box): stores today as the last check (the LastCheckUpdate row) and asks
        /// the update server; a newer version than this program opens the update window, which
        /// shows it and offers the download.
        /// </summary>
        public static void CheckUpdates()
        {
            if (DisplayData.AutoUpdate != 2 || DisplayData.LastCheckUpdate >= DateTime.Today)
            {
                return;
            }

            DisplayData.LastCheckUpdate = DateTime.Today;
            AccessDatabase.SaveSetting("LastCheckUpdate", DateFormatter.FormatDateNumeric(DateTime.Today));
            if (UpdateChecker.IsUpdateAvailable(Assembly.GetExecutingAssembly().GetName().Version))
            {
                using (UpdateForm form = new UpdateForm(true))
                {
                    form.ShowDialog();
                }
            }
        }
    }
}
