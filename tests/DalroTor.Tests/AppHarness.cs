using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Identity;
using Licensing;
using SwaeoA7x5FVaEiLqbf;
using ValdaLor.Code;
using Xunit;

// WinForms under Mono runs on one thread: the test classes take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalroTor.Tests
{
    /// <summary>
    /// Begins behind the licence check, exactly as AppBootstrap's start goes on after it: the
    /// session's settings, a database made from the schema in a temporary folder, an unvalidated
    /// LicenseManager as AppBootstrap.License, then the real LoginForm and MainForm.
    /// </summary>
    internal static class AppHarness
    {
        internal static string Folder;

        internal static void BehindLicenceCheck()
        {
            AppSession.InitializeSettings();
            Folder = Path.Combine(Path.GetTempPath(), "dalrotor-app-" + Guid.NewGuid().ToString("N"));
            string file = DatabaseTests.NewDatabase(Folder);
            AppSession.ExecutableDirectory = AppSession.InstallDirectory = Folder;
            AccessDatabase.connection.Close();
            AccessDatabase.localConnection.Close();
            AccessDatabase.connection.ConnectionString = AccessDatabase.localConnection.ConnectionString = DatabaseTests.JetConnection(file);
            Utils.DisplayData.ReadDisplaySetting();
            // CheckLicense is not called: tests begin behind it.
            AppBootstrap.License = new LicenseManager(AppSession.ActivationSettings.Key);
            // Holds the system-hash thread MainForm's load starts, whose hidden SQL would throw on a
            // thread of its own and end the test run.
            SystemHash.RunningTask = true;
        }

        /// <summary>
        /// Logs in through LoginForm's own button handler; true when the form closes with OK.
        /// </summary>
        internal static bool LogIn(string user, string password, List<string> dialogs = null)
        {
            using (var login = new LoginForm())
            using (var watcher = new DialogWatcher())
            {
                login.Show();
                Field<TextBox>(login, "txtUserName").Text = user;
                Field<TextBox>(login, "txtPassword").Text = password;
                Invoke(login, "btnLogin_Click");
                dialogs?.AddRange(watcher.Seen);
                return login.DialogResult == DialogResult.OK;
            }
        }

        internal static MainForm OpenMainWindow(List<string> dialogs = null)
        {
            using (var watcher = new DialogWatcher())
            {
                AppBootstrap.MainWindow = new MainForm();
                AppBootstrap.MainWindow.Show();
                Application.DoEvents();
                dialogs?.AddRange(watcher.Seen);
            }
            return AppBootstrap.MainWindow;
        }

        /// <summary>
        /// Runs a handler that opens a modal T, doing in that dialog what a user would; an
        /// exception raised in the dialog is thrown here.
        /// </summary>
        internal static void InDialog<T>(object owner, string handler, Action<T> act) where T : Form
        {
            Exception error = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    try
                    {
                        act(dialog);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    dialog.Close();
                };
                timer.Start();
                Invoke(owner, handler);
            }
            if (error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Runs one of the main window's menu handlers and returns the MDI child of type T it opened.
        /// </summary>
        internal static T OpenChild<T>(MainForm main, string handler) where T : Form
        {
            Invoke(main, handler);
            return main.MdiChildren.OfType<T>().Single();
        }

        internal static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        internal static void Invoke(object target, string handler)
        {
            try
            {
                target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, new object[] { target, EventArgs.Empty });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    /// <summary>
    /// Closes every modal dialog the code under test opens, keeping the class name of each.
    /// </summary>
    internal sealed class DialogWatcher : IDisposable
    {
        internal readonly List<string> Seen = new List<string>();
        private readonly Timer timer = new Timer { Interval = 50 };

        internal DialogWatcher()
        {
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    Seen.Add(form.GetType().Name);
                    form.Close();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
