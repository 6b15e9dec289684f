using System;
using System.Windows.Forms;

namespace WelroVel
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：加载时显示启动画面，然后运行登录窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SplashScreen.ShowSplashScreen();
            SplashScreen.SetStatus("正在加载...");
            // libgdiplus's text drawing is not safe on two threads at once (Mono crashed at start): let the splash
            // screen's thread show it before this one builds the login window.
            while (SplashScreen.SplashForm == null || !SplashScreen.SplashForm.Visible) System.Threading.Thread.Sleep(20);
            LoginFormNew login = new LoginFormNew();
            login.Shown += delegate { SplashScreen.CloseForm(); };
            Application.Run(login);
        }
    }
}
