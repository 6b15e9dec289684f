/*
 * Tests of the main window. Switch User must hide the window and its tray icon, and the login
 * window's timer must then bring the login window back. Disposing the window must also dispose the
 * tray icon through the components container.
 */
using System.Windows.Forms;
using Xunit;

namespace WelroVel.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void SwitchUserBringsTheLoginWindowBack()
        {
            using (LoginFormNew login = Ui.LoadedLogin())
            {
                // The main window under test is the one the login window created and keeps in its
                // private field mf, not a new instance.
                MainFormNew main = Ui.Get<MainFormNew>(login, "mf");
                login.Hide();
                main.Show();
                // Switch User only sets a flag, and this timer is what is expected to notice it
                // and show the login window.
                Ui.Get<Timer>(login, "TmShowWindows").Start();

                Ui.Get<ToolStripMenuItem>(main, "TsmiSwitchUser").PerformClick();

                Assert.False(main.Visible);
                Assert.False(main.TaskIcon.Visible);
                Ui.PumpUntil(() => login.Visible);
            }
        }

        [Fact]
        public void DisposingTheMainWindowDisposesItsTrayIcon()
        {
            // Left to the finalizer, a shown tray icon hangs the program at exit.
            MainFormNew main = new MainFormNew();
            bool iconDisposed = false;
            main.TaskIcon.Disposed += delegate { iconDisposed = true; };

            // Dispose reaches the icon only through the components container. Without the Add in
            // MainFormNew's constructor, Disposed would not fire here.
            main.Dispose();

            Assert.True(iconDisposed);
        }
    }
}
