/*
 * Runs the login window. It is a borderless form cut to the shape of its background bitmap, and it
 * can be dragged from any point on it. On load it reads the version from an ini file, restores
 * saved settings and the remembered credentials, creates the main form and asks a native updater
 * whether an upgrade exists. Login posts the credentials, splits the '|' reply, saves settings and
 * passes the results to MainFormNew through its static fields. It then hides itself, shows the
 * main form, and lets a timer poll the static isshowwindow flag to bring the login form back.
 * Picture choices live in the VersionType setting as "name,flag" pairs joined by '|'.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using WelroVel.Common;
using System.Security.Cryptography;
using System.Net;

namespace WelroVel
{
    public partial class LoginFormNew : Form
    {
        /// <summary>
        /// Created in LoginFormNew_Load before any login happens, so ImgbtnLogin_Click only has to
        /// show it.
        /// </summary>
        private MainFormNew mf;

        public LoginFormNew()
        {
            InitializeComponent();
            // Reads the current window class style, ORs in the drop-shadow bit and writes the
            // result back. Because this is a class style, it applies to the window class rather
            // than to this one window. Reading this.Handle forces the window handle to be created
            // here.
            const int CS_DropSHADOW = 0x20000;   //VOID SHADOW
            const int GCL_STYLE = (-26);
            SetClassLong(this.Handle, GCL_STYLE, GetClassLong(this.Handle, GCL_STYLE) | CS_DropSHADOW);

            // Clips the form to the pixels of the background that do not match the key colour, so
            // the keyed areas are neither drawn nor clickable. The bitmap is needed only while the
            // region is being built.
            using (Bitmap bg = Properties.Resources.bg_01) this.Region = BmpRgn(bg, Color.FromArgb(0, 150, 0));
        }
        /// <summary>
        /// 创建图片Region
        /// </summary>
        /// <param name="Picture"></param>
        /// <param name="TransparentColor"></param>
        /// <returns></returns>
        private Region BmpRgn(Bitmap Picture, Color TransparentColor)
        {
            // Scans the bitmap row by row. Each run of pixels that differ from the key colour
            // becomes a rectangle one pixel high, and the rectangles are unioned into the result.
            // Example on a 5-pixel row T O O T T (T is the key colour): the run opens at x=1 and
            // closes at x=3 with width 3-1+0=2.
            int Width = Picture.Width;
            int Height = Picture.Height;
            Region resultRegion = new Region();
            resultRegion.MakeEmpty();
            bool InTransGUI;
            Color PixelColor;
            Rectangle TempRectangle = new Rectangle();
            int x, y;

            // Every rectangle covers exactly one row, so only X, Y and Width change from run to
            // run.
            TempRectangle.Height = 1;

            for (y = 0; y < Height; y++)
            {
                // Each row starts in the transparent state, so an opaque pixel at x=0 opens a new
                // run.
                InTransGUI = true;
                for (x = 0; x < Width; x++)
                {
                    // GetPixel is called once per pixel, so the cost grows with Width*Height.
                    // Color.FromArgb with three arguments has alpha 255, so only fully opaque
                    // pixels of that RGB value match the key.
                    PixelColor = Picture.GetPixel(x, y);
                    //透明色或结尾
                    if ((PixelColor == TransparentColor) || x == Width - 1)
                    {
                        if (!InTransGUI)
                        {
                            // A run that ends on a key pixel excludes that pixel (+0). A run that
                            // ends at the last column includes it (+1). Example: row T O O O O
                            // with width 5 opens at x=1, and at x=4 the width is 4-1+1=4, covering
                            // x 1 to 4.
                            TempRectangle.Width = x - TempRectangle.X + (PixelColor == TransparentColor ? 0 : 1);
                            resultRegion.Union(TempRectangle);
                        }
                    }
                    //跟透明色不同
                    else

                        if (InTransGUI)
                        {
                            // Records where the new opaque run starts. Width is set when the run
                            // closes.
                            TempRectangle.X = x;
                            TempRectangle.Y = y;
                        }

                    // Carries this pixel's state to the next column, so the next pixel knows
                    // whether a run is currently open.
                    InTransGUI = (PixelColor == TransparentColor);
                }
            }
            // If every pixel matches the key colour, the region stays empty.
            return resultRegion;
        }

        #region 窗体数组移动
        /// <summary>
        /// Turns a left-button press on the form's own surface into a press on the caption, so
        /// Windows drags the borderless window. Child controls have their own windows, so their
        /// clicks never arrive here and their Click handlers still fire.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x201:     //鼠标左键按下的消息  
                    m.Msg = 0xA1;   //转换消息为“非客户区按下鼠标”消息其它的括号内不要动  
                    m.LParam = IntPtr.Zero;    //鼠标位置为鼠标处在标题栏，处在非客户区  
                    m.WParam = new IntPtr(2);   //鼠标放在标题栏内，在非客户区双击会发生最大化事件  
                    break;
            }
            base.WndProc(ref m);
        }
        #endregion 

        #region 窗体加载
        /// <summary>
        /// Any exception in these steps is logged, and the remaining steps are skipped.
        /// </summary>
        private void LoginFormNew_Load(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder(1024);
                // The buffer size passed matches the builder's capacity. A missing file or key
                // yields the default "1.0".
                GetPrivateProfileString("Main", "MinVer", "1.0", sb, 1024, Application.StartupPath + "\\upgrade.ini");
                string tempstr = sb.ToString();
                string[] tempstrlist = tempstr.Split('.');
                // Keeps only the major part of the version. For example, MinVer "3.2.1" becomes
                // "V3.0", and the default becomes "V1.0".
                lbVersionNo.Text = "V" + tempstrlist[0] + ".0";
                MainFormNew.lbVersionNostr = this.lbVersionNo.Text;
                string typestr = GetVersionType();
                // The picture name comes from the flagged entry in VersionType. When no entry is
                // flagged, the name is "" and the path is the folder itself, so File.Exists is
                // false and the picture box stays empty.
                string picturepath = Path.Combine(Application.StartupPath, "VersionType", "Login", typestr);
                if (File.Exists(picturepath))
                {
                    pictureVersion.Image = Image.FromFile(picturepath);
                }
                MainFormNew.pictureVersionstr = typestr;
                // Pwd holds a Base64 string protected with DPAPI for the current Windows user. If
                // decoding or unprotecting throws, the stored text is used as is.
                if (Properties.Settings.Default.Pwd != "")
                {
                    TxtUserName.Text = Properties.Settings.Default.UserName;
                    try
                    {
                        TxtPwd.Text = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(Properties.Settings.Default.Pwd), null, DataProtectionScope.CurrentUser));
                    }
                    catch (Exception)
                    {
                        TxtPwd.Text = Properties.Settings.Default.Pwd;   //早先以明文保存的密码
                    }
                    ChkRememberPwd.Checked = true;
                }
                else
                {
                    ChkRememberPwd.Checked = false;
                }

                // IsStart is stored as the string "true" or "false" by ChkStart_CheckedChanged.
                // Setting Checked to a new value here raises CheckedChanged, which calls
                // MyCommon.RegEditStart again and saves the settings.
                if (Convert.ToBoolean(Properties.Settings.Default.IsStart))
                {
                    ChkStart.Checked = true;
                }
                else
                {
                    ChkStart.Checked = false;
                }

                isloaded = true;

                // Built before login, so the main form's construction cost is paid while the user
                // is still typing.
                mf = new MainFormNew();

                // Passes the executable path and the update URL to the native updater. Only
                // results from 1 to 65534 lead to the upgrade prompt; zero, negative values and
                // 65535 or more are ignored.
                int vs = CheckUpgradeVersion(Application.ExecutablePath, Properties.Settings.Default.UpdateURL);

                if (vs > 0)
                {
                    if (vs < 65535)
                    {
                        if (MessageBox.Show(this, "发现最新版本天天财富通，现在是否升级？", "天天财富通", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Starts the updater executable from the startup folder and then exits
                            // this application.
                            System.Diagnostics.Process.Start(Application.StartupPath + "\\JAUpdater.exe");
                            Application.Exit();
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                LogManager.LogFilePrefix = "Error";
                LogManager.WriteLog(LogFile.Error, ee.Message);
            }
        }

        /// <summary>
        /// Returns the name of the first pair whose flag parses as true, or "" when no flag is
        /// true. Example: "a.png,false|b.png,true" returns "b.png".
        /// </summary>
        private string GetVersionType()
        {
            string pictureVersionstr = Properties.Settings.Default.VersionType;
            string[] pvstr = pictureVersionstr.Split('|');
            if (pvstr.Length > 0)
            {
                foreach (string p in pvstr)
                {
                    string[] pvstr0 = p.Split(',');
                    if (Convert.ToBoolean(pvstr0[1]))
                    {
                        return pvstr0[0];
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Rewrites the VersionType setting so that the entries whose names contain VersionTypeName
        /// (case-insensitive) are flagged true and all others false. Example:
        /// "a.png,true|b.png,false" with "b" becomes "a.png,false|b.png,true". Because the match is
        /// by containment, "b" also matches "ab.png".
        /// </summary>
        private bool SetVersionType(string VersionTypeName)
        {
            try
            {
                string newsetstr = "";
                string pictureVersionstr = Properties.Settings.Default.VersionType;
                string[] pvstr = pictureVersionstr.Split('|');
                bool have = false;
                if (pvstr.Length > 0)
                {
                    foreach (string p in pvstr)
                    {
                        string[] pvstr0 = p.Split(',');
                        if (pvstr0[0].ToLower().IndexOf(VersionTypeName.ToLower()) >= 0)
                        {
                            pvstr0[1] = "true";
                            have = true;
                        }
                        else
                        {
                            pvstr0[1] = "false";
                        }
                        // Every entry is written with a trailing '|'. The separator is then either
                        // followed by a new entry or trimmed in the else branch.
                        newsetstr += pvstr0[0] + "," + pvstr0[1] + "|";
                    }
                }
                if (!have)
                {
                    // No entry matched. For example, "c" appends "c.png,true", making
                    // "a.png,false|b.png,false|c.png,true", and the Login and Main pictures are
                    // downloaded under that file name.
                    newsetstr += VersionTypeName + ".png" + "," + "true";
                    WebClient myWebClient = new WebClient();
                    string myStringWebResource = Properties.Settings.Default.UpdateVersionImgURL + "/Login/" + VersionTypeName;
                    // The remote resource name has no extension, but the local file gets ".png". A
                    // WebException here skips the save below, so the setting stays unchanged and
                    // the method returns false.
                    myWebClient.DownloadFile(myStringWebResource, Path.Combine(Application.StartupPath, "VersionType", "Login", VersionTypeName + ".png"));

                    WebClient myWebClient2 = new WebClient();
                    string myStringWebResource2 = Properties.Settings.Default.UpdateVersionImgURL + "/Main/" + VersionTypeName;
                    myWebClient2.DownloadFile(myStringWebResource2, Path.Combine(Application.StartupPath, "VersionType", "Main", VersionTypeName + ".png"));
                }
                else
                {
                    newsetstr = newsetstr.Substring(0, newsetstr.Length - 1);
                }
                // Settings are saved only after both downloads succeed or when no download was
                // needed.
                Properties.Settings.Default.VersionType = newsetstr;
                Properties.Settings.Default.Save();
                return true;

            }
            catch (WebException ee)
            {
                LogManager.LogFilePrefix = "Error";
                LogManager.WriteLog(LogFile.Error, ee.Message);
                return false;
            }
        }
        #endregion

        #region 系统窗体按钮处理
        /// <summary>
        /// 最小化窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImgBtnMin_Click(object sender, EventArgs e)
        {
            try
            {
                // Minimises the form instead of hiding it, so it stays on the taskbar.
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception)
            {
                LogManager.LogFilePrefix = "Error";
            }

        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImgBtnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The form's CancelButton also routes Esc here. What happens after this dialog
                // closes depends on MessageFrom.
                MessageFrom mess = new MessageFrom();
                mess.ShowDialog();
            }
            catch (Exception)
            {
                LogManager.LogFilePrefix = "Error";
            }
        }
        #endregion

        /// <summary>
        /// 注册链接点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureReg_Click(object sender, EventArgs e)
        {
            // Opens the registration page. The id comes from the Regid key in SysReg.ini and
            // defaults to 101 when the file is missing or the value has no ".tmp". Example:
            // "MySetup205.tmp" loses the ".tmp" part to give "MySetup205", then the text after
            // "setup" gives "205", and the page for 205 is opened.
            try
            {
                StringBuilder sb = new StringBuilder(1024);
                if (File.Exists(Application.StartupPath + "\\SysReg.ini"))
                {
                    GetPrivateProfileString("Main", "Regid", "101", sb, 1024, Application.StartupPath + "\\SysReg.ini");
                }
                if (sb.ToString() == "" || sb.ToString().IndexOf(".tmp") < 0)
                {
                    Process.Start("http://portal.example/regist/101");
                }
                else
                {
                    string regsetupid = "101";
                    string currsetup = sb.ToString().Substring(0, sb.ToString().IndexOf(".tmp"));
                    currsetup = currsetup.Substring(currsetup.ToLower().IndexOf("setup") + 5);
                    // An empty id or 101 keeps the default id.
                    if (currsetup != "" && currsetup != "101")
                    {
                        regsetupid = currsetup;
                    }
                    Process.Start("http://portal.example/regist/" + regsetupid);
                }
            }
            catch (Exception ee)
            {
                LogManager.LogFilePrefix = "Error";
                LogManager.WriteLog(LogFile.Error, ee.Message);
            }

        }

        /// <summary>
        /// 找回密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImgbtnFindPwd_Click(object sender, EventArgs e)
        {
            try
            {
                // Password recovery needs a user name, which is handed to the recovery dialog
                // before it opens modally.
                if (TxtUserName.Text.Length > 0)
                {
                    LostPwdFromNew lpn = new LostPwdFromNew();
                    lpn.setUserName(TxtUserName.Text);
                    lpn.ShowDialog();

                }
                else
                {
                    MessageBox.Show("请先输入要查找的用户名！");
                }
            }
            catch (Exception)
            {
                LogManager.LogFilePrefix = "Error";
            }
        }

        /// <summary>
        /// 设置开机启动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkStart_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Passes the new state to MyCommon.RegEditStart and saves the same state as text,
                // which LoginFormNew_Load reads back on the next start.
                if (ChkStart.Checked)
                {
                    MyCommon.RegEditStart(true);
                    Properties.Settings.Default.IsStart = "true";
                    Properties.Settings.Default.Save();
                }
                else
                {
                    MyCommon.RegEditStart(false);
                    Properties.Settings.Default.IsStart = "false";
                    Properties.Settings.Default.Save();
                }
            }
            catch (Exception)
            {
                LogManager.LogFilePrefix = "Error";
            }
        }

        #region 用户登陆操作

        /// <summary>
        /// 登陆系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImgbtnLogin_Click(object sender, EventArgs e)
        {
            // The reply is split on '|'. On success, field 0 is a boolean, field 1 is the menu XML
            // name, field 2 is the version type, field 3 is the contact phone and field 4 is a
            // unique value. A failure reply with exactly two fields carries its message in field
            // 1.
            try
            {
                if (TxtUserName.Text == "" || TxtPwd.Text == "")
                {
                    MessageBox.Show("用户名或密码不能为空！请重新输入", "友情提示");
                    TxtUserName.Focus();
                }
                else
                {
                    string url = "http://portal.example/login.php";
                    StringBuilder parameter = new StringBuilder();
                    // Both values are escaped with Uri.EscapeDataString, so a '&' or '=' inside a
                    // password cannot split the form body.
                    parameter.AppendFormat("UserName={0}&Pwd={1}", Uri.EscapeDataString(TxtUserName.Text), Uri.EscapeDataString(TxtPwd.Text));
                    string resultstr = AppUtil.PostContentToWeb(url, parameter.ToString());
                    string[] retMsg = resultstr.Split('|');
                    // An empty reply is read as server maintenance rather than as a failed login.
                    if (resultstr.Length == 0)
                    {
                        MessageBox.Show("服务器正在升级维护中，请稍后再进行登录！", "友情提示"); return;
                    }
                    else
                    {
                        // A first field that is not "true" or "false" makes Convert.ToBoolean
                        // throw. That goes to the catch below, which exits the application.
                        if (Convert.ToBoolean(retMsg[0]))
                        {
                            if (ChkRememberPwd.Checked)
                            {
                                // The password is protected with DPAPI for the current Windows
                                // user, so only that user can read it back in LoginFormNew_Load.
                                Properties.Settings.Default.Pwd = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(TxtPwd.Text), null, DataProtectionScope.CurrentUser));
                                Properties.Settings.Default.UserName = TxtUserName.Text;
                            }
                            else
                            {
                                // Clearing Pwd makes the next LoginFormNew_Load leave both fields
                                // empty and the checkbox unchecked.
                                Properties.Settings.Default.Pwd = "";
                                Properties.Settings.Default.UserName = "";
                            }
                            Properties.Settings.Default.tel = retMsg[3];
                            LbeReach.Text = retMsg[3];
                            MainFormNew.tel = retMsg[3];
                            // One Save persists the credentials and the phone together.
                            // SetVersionType saves again afterwards.
                            Properties.Settings.Default.Save();
                            MainFormNew.MenuXmlName = retMsg[1];
                            // If SetVersionType returns false, the picture falls back to whichever
                            // entry is still flagged in settings.
                            if (SetVersionType(retMsg[2]))
                            {
                                MainFormNew.pictureVersionstr = retMsg[2] + ".png";
                            }
                            else
                            {
                                MainFormNew.pictureVersionstr = GetVersionType();
                            }
                            // The main form reads these static fields; nothing is passed to it
                            // directly.
                            MainFormNew.UserName = TxtUserName.Text;
                            MainFormNew.Pwd = TxtPwd.Text;
                            MainFormNew.unique = retMsg[4];
                            // The login form is hidden, not closed, because the timer may show it
                            // again.
                            this.Hide();
                            mf.Show();
                            mf.TaskIcon.Visible = true;

                            // Clears the shared flag before starting the timer, so a value left
                            // over from an earlier session cannot show the form straight away.
                            LoginFormNew.isshowwindow = false;
                            this.TmShowWindows.Start();

                        }
                        else
                        {
                            if (retMsg.Length == 2)
                            {
                                MessageBox.Show(retMsg[1], "友情提示");
                                this.TxtPwd.Text = "";
                                this.TxtUserName.Text = "";
                                this.TxtUserName.Focus();
                            }
                            return;
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                // Any failure in the login path, including a malformed reply, ends the application
                // after two message boxes. The second box includes the phone number saved by the
                // last successful login.
                MessageBox.Show(this, ee.Message);
                MessageBox.Show("与服务器建立连接失败，请检查本地网络是否正常！\r\n如果本地网络正常则应用程序的服务器可能处在维护中，\r\n有问题请与软件提供商及时联系。电话：" + WelroVel.Properties.Settings.Default.tel, "友情提示");
                LogManager.LogFilePrefix = "Error";
                Application.Exit();
            }

        }

        /// <summary>
        /// With no Interval set in the designer, the timer ticks every 100 ms by default. It stops
        /// once the flag is set, then shows the login form again.
        /// </summary>
        private void TmShowWindows_Tick(object sender, EventArgs e)
        {
            if (isshowwindow)
            {
                TmShowWindows.Stop();
                TmShowWindows.Enabled = false;
                this.Show();
            }
        }
        #endregion 

        #region 检测版本

        /// <summary>
        /// 检查版本信息
        /// </summary>
        /// <param name="strMain">主程序路径</param>
        /// <param name="strUrl">更新地址</param>
        /// <returns></returns>
        [DllImport("JyUpdater.dll", EntryPoint = "Jy_CheckVersion", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern int CheckUpgradeVersion(string strMain, string strUrl);

        #endregion

        #region 区段读取写入
        /*会话、键、值、文件存储路径*/
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);

        [DllImport("kernel32")]                             //返回取得字符串缓冲区的长度
        private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

        [DllImport("kernel32")]                             //返回0表示失败，非0为成功
        private static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);
        #endregion

        #region 窗体透明阴影设置
      /// <summary>
      /// Used by the constructor, together with GetClassLong, to add the shadow class style.
      /// </summary>
      [DllImport("user32.dll", EntryPoint = "SetClassLong", CharSet = CharSet.Auto)]
      public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);
      #endregion 

       #region 显示隐藏窗体
      [DllImport("user32.dll", EntryPoint = "GetClassLong", CharSet = CharSet.Auto)]
      public static extern int GetClassLong(IntPtr hwnd, int nIndex);
      /// <summary>
      /// Static, so it is shared across instances. This class only clears it; the timer acts once
      /// it becomes true.
      /// </summary>
      public static bool isshowwindow = false;
      public bool isloaded = false;
      [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
      public static extern bool ShowWindow(IntPtr wnd, IntPtr nCmd);
      #endregion 

      /// <summary>
      /// Uses the same id derivation as pictureReg_Click, so a change to the Regid parsing must be
      /// made in both handlers.
      /// </summary>
      private void ImgBtnUserReg_Click(object sender, EventArgs e)
      {
          try
          {
              StringBuilder sb = new StringBuilder(1024);
              if (File.Exists(Application.StartupPath + "\\SysReg.ini"))
              {
                  GetPrivateProfileString("Main", "Regid", "101", sb, 1024, Application.StartupPath + "\\SysReg.ini");
              }
              if (sb.ToString() == "" || sb.ToString().IndexOf(".tmp") < 0)
              {
                  Process.Start("http://portal.example/regist/101");
              }
              else
              {
                  string regsetupid = "101";
                  string currsetup = sb.ToString().Substring(0, sb.ToString().IndexOf(".tmp"));
                  currsetup = currsetup.Substring(currsetup.ToLower().IndexOf("setup") + 5);
                  if (currsetup != "" && currsetup != "101")
                  {
                      regsetupid = currsetup;
                  }
                  Process.Start("http://portal.example/regist/" + regsetupid);
              }
          }
          catch (Exception ee)
          {
              LogManager.LogFilePrefix = "Error";
              LogManager.WriteLog(LogFile.Error, ee.Message);
          }
      }
  }
}
