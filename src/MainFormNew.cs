/*
 * Main window shown after login. It takes the user name, version text, phone, picture name and
 * login token from its public static fields, which the login window fills in. Each time the window
 * becomes visible, it refreshes its labels, loads the version picture from VersionType/Main and
 * opens a message pop-up aimed at the portal message page for that token. Its tray menu either
 * hides the window and raises a flag for the login window to come back, or ends the program.
 * Closing the window also ends the program.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WelroVel.Common;

namespace WelroVel
{
    public partial class MainFormNew : Form
    {
        /// <summary>
        /// These are static, so they are shared by every instance and outlive any window. They must
        /// be assigned before the window is shown, because VisibleChanged reads them at that
        /// moment.
        /// </summary>
        public static string lbVersionNostr = "";
        public static string pictureVersionstr = "";
        public static string tel = "";
        public static string MenuXmlName = "";
        public static string UserName = "";
        public static string Pwd = "";
        public static string unique = "";

        public MainFormNew()
        {
            InitializeComponent();
            // Mono's NotifyIcon(IContainer) does not add itself: without this the form's Dispose leaves the icon to
            // the finalizer, which hangs at exit waiting for a message to hide it
            components.Add(TaskIcon);
            TaskIcon.Icon = Icon;
        }

        /// <summary>
        /// 每次显示时刷新登录传来的信息，并弹出消息框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainFormNew_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on Hide, for example from Switch User. Returning here
            // keeps a hidden window from reloading its picture and opening another pop-up.
            if (!Visible)
            {
                return;
            }
            lbUserName.Text = "用户名：" + UserName;
            lbVersionNo.Text = lbVersionNostr;
            lbTel.Text = "客服电话：" + tel;
            try
            {
                // pictureVersionstr is only a file name. A missing file makes FromFile throw; that
                // is logged rather than shown, and the control keeps whatever image it had before.
                pictureVersion.Image = Image.FromFile(Path.Combine(Application.StartupPath, "VersionType", "Main", pictureVersionstr));
            }
            catch (Exception ee)
            {
                // Setting the prefix here sends the message to Error_Error.log. It also changes
                // the prefix for every later LogManager write in the program.
                LogManager.LogFilePrefix = "Error";
                LogManager.WriteLog(LogFile.Error, ee.Message);
            }
            // The pop-up reads its address from static fields, so they must be assigned before it
            // is constructed. A new pop-up opens on every show of this window.
            MessagePopNew.Urlstr = "http://portal.example/message.php?unique=" + unique;
            MessagePopNew.Linkstr = MessagePopNew.Urlstr;
            new MessagePopNew().Show();
        }

        /// <summary>
        /// 切换用户：隐藏主窗体，回到登录窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TsmiSwitchUser_Click(object sender, EventArgs e)
        {
            this.Hide();
            // The tray icon is hidden along with the window, so a switched-out session leaves no
            // icon carrying the exit menu.
            TaskIcon.Visible = false;
            // Only a flag is set here; MainWindowTests expects the login window's TmShowWindows
            // timer to notice it and show the login window again.
            LoginFormNew.isshowwindow = true;
        }

        private void TsmiExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void MainFormNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main window ends the whole program rather than returning to the login
            // window.
            Application.Exit();
        }
    }
}
