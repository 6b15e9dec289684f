/*
 * Tests that drive the login, main and lost-password windows against the local StubServer. They
 * cover a login with a version type the client lacks, a wrong and an empty password, the two-step
 * lost-password flow and the upgrade check. StubServer.Lines gives the server's console output,
 * which the tests use to count requests and to read the sent verification code. Settings written
 * by one login are reloaded to check what the next start of the window sees.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WelroVel.Tests
{
    public class ServerTests
    {
        /// <summary>
        /// The server starts before the login window loads, so any request made during load already
        /// finds it.
        /// </summary>
        static LoginFormNew LoadedLogin()
        {
            StubServer.Start();
            return Ui.LoadedLogin();
        }

        /// <summary>
        /// Fills both boxes and clicks the login button, the same path a user takes. What follows
        /// depends on the server's answer.
        /// </summary>
        static void LogIn(LoginFormNew login, string user, string password)
        {
            Ui.Get<TextBox>(login, "TxtUserName").Text = user;
            Ui.Get<TextBox>(login, "TxtPwd").Text = password;
            Ui.Get<ImageButton>(login, "ImgbtnLogin").PerformClick();
        }

        [Fact]
        public void LoginWithANewVersionTypeShowsTheMainWindowWithTheDownloadedPicture()
        {
            string[] pictures = { Path.Combine(Application.StartupPath, "VersionType", "Login", "VPro.png"), Path.Combine(Application.StartupPath, "VersionType", "Main", "VPro.png") };
            // Both picture copies are deleted first, so the test shows that login downloads them
            // into VersionType/Login and VersionType/Main.
            foreach (string picture in pictures) File.Delete(picture);
            using (LoginFormNew login = LoadedLogin())
            {
                // Remember-password must be on for the name and password to be saved, which the
                // window opened after Reload checks.
                Ui.Get<CheckBox>(login, "ChkRememberPwd").Checked = true;
                LogIn(login, "bob", "bob123");

                MainFormNew main = Ui.Get<MainFormNew>(login, "mf");
                Assert.False(login.Visible);
                Assert.True(main.Visible);
                Assert.True(main.TaskIcon.Visible);
                Assert.Equal("bob", Properties.Settings.Default.UserName);
                // The saved password differs from the typed one, yet the next window shows it in
                // clear. So it is stored transformed and turned back when the window loads.
                Assert.NotEqual("bob123", Properties.Settings.Default.Pwd);
                Assert.Equal("用户名：bob", Ui.Get<Label>(main, "lbUserName").Text);
                Assert.Equal("客服电话：400-555-0102", Ui.Get<Label>(main, "lbTel").Text);
                Assert.All(pictures, picture => Assert.True(File.Exists(picture)));
                Assert.Equal("VPro.png", MainFormNew.pictureVersionstr);
                Assert.NotNull(Ui.Get<PictureBox>(main, "pictureVersion").Image);
                // A newly seen version type is appended to VersionType after a bar, as name,true.
                Assert.EndsWith("|VPro.png,true", Properties.Settings.Default.VersionType);
                // Exactly one pop-up is expected, so showing the main window once must open it
                // only once.
                Assert.Single(Application.OpenForms.OfType<MessagePopNew>());
                Assert.Equal("http://portal.example/message.php?unique=" + MainFormNew.unique, MessagePopNew.Urlstr);
                // The login token is 32 lowercase hex digits, which matches the server's Guid
                // format "N".
                Assert.Matches("^[0-9a-f]{32}$", MainFormNew.unique);
            }
            // Reload rereads the saved settings, so the next window shows only what the login
            // actually persisted.
            Properties.Settings.Default.Reload();
            using (LoginFormNew next = new LoginFormNew())
            {
                next.Show();
                Ui.PumpUntil(() => next.isloaded);
                Assert.Equal("bob123", Ui.Get<TextBox>(next, "TxtPwd").Text);
            }
        }

        [Fact]
        public void WrongPasswordShowsTheServersMessageAndClearsTheFields()
        {
            using (LoginFormNew login = LoadedLogin())
            using (Dialogs dialogs = new Dialogs())
            {
                LogIn(login, "alice", "wrong");
                // The text after "false|" in the server's answer is shown as it stands, and both
                // boxes are then cleared.
                Assert.Equal(new[] { "密码错误，请重新输入！" }, dialogs.Seen);
                Assert.Equal("", Ui.Get<TextBox>(login, "TxtUserName").Text);
                Assert.Equal("", Ui.Get<TextBox>(login, "TxtPwd").Text);
                Assert.True(login.Visible);
            }
        }

        [Fact]
        public void EmptyPasswordIsRefusedBeforeAskingTheServer()
        {
            using (LoginFormNew login = LoadedLogin())
            using (Dialogs dialogs = new Dialogs())
            {
                // The stub server prints one console line per request, so an unchanged count shows
                // that no request was sent.
                int requests = StubServer.Lines().Length;
                LogIn(login, "alice", "");
                Assert.Equal(new[] { "用户名或密码不能为空！请重新输入" }, dialogs.Seen);
                Assert.Equal(requests, StubServer.Lines().Length);
            }
        }

        [Fact]
        public void LostPasswordTakesOnlyTheCodeTheServerSent()
        {
            StubServer.Start();
            using (LostPwdFromNew lost = new LostPwdFromNew())
            using (Dialogs dialogs = new Dialogs())
            {
                // The plus sign checks that the name is sent encoded, since an unencoded + would
                // reach the server's form parser as a space.
                lost.setUserName("ann+lee");
                lost.Show();
                TextBox phone = Ui.Get<TextBox>(lost, "TxtPhoneNo");
                // Step one needs only the phone number; the same box is later reused for the code.
                phone.Text = "13800000003";
                Ui.Get<ImageButton>(lost, "ImgbtnSubmit").PerformClick();
                Assert.True(Ui.Get<ImageButton>(lost, "ImgOk").Visible);
                Assert.False(Ui.Get<LinkLabel>(lost, "LinkBtnGetId").Enabled);
                // The code is read from the server's printed SMS line, and the last such line is
                // the newest code for this number.
                string code = StubServer.Lines().Last(line => line.StartsWith("SMS to 13800000003: verification code ")).Split(' ').Last();

                // The wrong code can never equal the real one: if the real code is 999999, 999998
                // is sent instead.
                phone.Text = code == "999999" ? "999998" : "999999";
                Ui.Get<ImageButton>(lost, "ImgOk").PerformClick();
                Assert.Equal(new[] { "验证码错误，请重新输入！" }, dialogs.Seen);
                // A wrong code leaves the window open for another try; only success closes and
                // disposes it.
                Assert.False(lost.IsDisposed);

                phone.Text = code;
                Ui.Get<ImageButton>(lost, "ImgOk").PerformClick();
                Assert.Equal("操作已成功，稍后系统会将密码发到你的手机上，请注意查收！", dialogs.Seen.Last());
                Assert.True(lost.IsDisposed);
            }
        }

        [Fact]
        public void UpgradeCheckAnswersWhetherTheServerHasANewerVersion()
        {
            StubServer.Start();
            // CheckUpgradeVersion is private and static, so it is reached through reflection, with
            // the executable path and the UpdateURL setting as its arguments.
            MethodInfo check = typeof(LoginFormNew).GetMethod("CheckUpgradeVersion", BindingFlags.Static | BindingFlags.NonPublic);
            object[] args = { Path.Combine(Application.StartupPath, "WelroVel.exe"), Properties.Settings.Default.UpdateURL };
            string served = File.ReadAllText(StubServer.DataFile("upgrade.ini"));
            Assert.Equal(0, check.Invoke(null, args));
            // The finally block restores the served upgrade.ini even if the assertion fails, so
            // later tests see the original file.
            try
            {
                File.WriteAllText(StubServer.DataFile("upgrade.ini"), "[Main]\nMinVer=4.0.0.0\n");
                Assert.Equal(1, check.Invoke(null, args));
            }
            finally
            {
                File.WriteAllText(StubServer.DataFile("upgrade.ini"), served);
            }
        }
    }
}
