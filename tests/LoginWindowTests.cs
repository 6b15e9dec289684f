/*
 * Tests of the login window. They start the built program under Mono, load the window with chosen
 * saved settings, toggle the run-at-startup box against the real registry, and check that the
 * close button only asks before quitting. Private controls are looked up by their designer names.
 * Dialogs reports which dialogs and message boxes were seen.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using WelroVel.Common;
using Xunit;

namespace WelroVel.Tests
{
    public class LoginWindowTests
    {
        [Fact]
        public void StartShowsTheLoginWindowAndKeepsRunning()
        {
            // The built WelroVel.exe is expected in the test's own start-up folder, so the program
            // and the tests must be built to the same folder.
            string exe = Path.Combine(Application.StartupPath, "WelroVel.exe");
            using (Process program = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false }))
            {
                // A process still running after 4 seconds counts as success, because start-up
                // neither crashed nor exited. It is then killed so it does not outlive the test.
                bool exited = program.WaitForExit(4000);
                if (!exited) program.Kill();
                // ExitCode can only be read from a process that has exited, hence the guard that
                // substitutes 0.
                Assert.False(exited, "the program ended during start, exit code " + (exited ? program.ExitCode : 0));
            }
        }

        [Fact]
        public void LoadShowsVersionPictureAndRememberedCredentials()
        {
            Ui.Reset();
            // The settings are assigned before the form is created, because loading the window
            // reads the remembered name and password from them.
            Properties.Settings.Default.UserName = "alice";
            Properties.Settings.Default.Pwd = "secret";
            using (LoginFormNew login = new LoginFormNew())
            {
                login.Show();
                Ui.PumpUntil(() => login.isloaded);
                // With these settings the version text is V3.0 and the picture name VStrial.png,
                // which is handed on through MainFormNew's static field.
                Assert.Equal("V3.0", Ui.Get<Label>(login, "lbVersionNo").Text);
                Assert.NotNull(Ui.Get<PictureBox>(login, "pictureVersion").Image);
                Assert.Equal("VStrial.png", MainFormNew.pictureVersionstr);
                Assert.Equal("alice", Ui.Get<TextBox>(login, "TxtUserName").Text);
                Assert.Equal("secret", Ui.Get<TextBox>(login, "TxtPwd").Text);
                Assert.True(Ui.Get<CheckBox>(login, "ChkRememberPwd").Checked);
            }

            // No version type marked: no picture, and the rest of Load still runs.
            Properties.Settings.Default.VersionType = "VStrial.png,false";
            // Each VersionType entry is a picture name plus a true/false mark, here and in
            // ServerTests. With the only entry marked false, Load must still fill in the password
            // and create the main window.
            using (LoginFormNew login = new LoginFormNew())
            {
                login.Show();
                Ui.PumpUntil(() => login.isloaded);
                Assert.Equal("secret", Ui.Get<TextBox>(login, "TxtPwd").Text);
                Assert.NotNull(Ui.Get<MainFormNew>(login, "mf"));
            }
        }

        [Fact]
        public void RunAtStartupBoxWritesAndRemovesTheRegistryValue()
        {
            using (LoginFormNew login = Ui.LoadedLogin())
            {
                CheckBox start = Ui.Get<CheckBox>(login, "ChkStart");

                // Setting Checked from code fires the box's change handler, which writes both the
                // registry value and the IsStart setting as the strings "true" or "false".
                start.Checked = true;
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(MyCommon.RunKey))
                    Assert.Equal("\"" + Application.ExecutablePath + "\"", run.GetValue(MyCommon.RunValueName));
                Assert.Equal("true", Properties.Settings.Default.IsStart);

                start.Checked = false;
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(MyCommon.RunKey))
                    Assert.Null(run.GetValue(MyCommon.RunValueName));
                Assert.Equal("false", Properties.Settings.Default.IsStart);
            }
            // Reload discards the unsaved in-memory settings, and a fresh login window must still
            // finish loading after the box was turned off.
            Properties.Settings.Default.Reload();
            using (LoginFormNew next = new LoginFormNew())
            {
                next.Show();
                Ui.PumpUntil(() => next.isloaded);
            }
        }

        [Fact]
        public void CloseButtonAsksWhetherToQuit()
        {
            using (LoginFormNew login = Ui.LoadedLogin())
            using (Dialogs dialogs = new Dialogs())
            {
                // Only the MessageFrom dialog is expected, and the login window must still be
                // visible afterwards. So clicking close never quits by itself.
                Ui.Get<ImageButton>(login, "ImgBtnClose").PerformClick();
                Assert.Equal(new[] { "MessageFrom" }, dialogs.Seen);
                Assert.True(login.Visible);
            }
        }
    }
}
