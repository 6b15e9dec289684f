using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelroVel.Tests
{
    /// <summary>Reaches the forms' private controls and pumps their messages, as a user's clicks would.</summary>
    static class Ui
    {
        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void PumpUntil(Func<bool> done, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "timed out waiting");
        }

        /// <summary>A fresh start, then the login window shown and loaded.</summary>
        public static LoginFormNew LoadedLogin()
        {
            Reset();
            LoginFormNew login = new LoginFormNew();
            login.Show();
            PumpUntil(() => login.isloaded);
            return login;
        }

        public static void Reset()
        {
            // A fresh start: Mono keeps the user.config in <company>/<exe name>_*/ under the local data folder.
            string data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            foreach (string company in Directory.GetDirectories(data))
                foreach (string settings in Directory.GetDirectories(company, Path.GetFileName(Application.ExecutablePath) + "_*"))
                    Directory.Delete(settings, true);
            Properties.Settings.Default.Reload();
            LoginFormNew.isshowwindow = false;
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }
    }

    /// <summary>
    /// Cancels the modal dialogs (message boxes and the program's own) that open while it is alive, so that
    /// they don't hang the tests; records each message box's text and each dialog's type.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Dialogs()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Seen.Add(text != null ? (string)text.GetValue(f) : f.GetType().Name);
                    f.DialogResult = DialogResult.Cancel;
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
