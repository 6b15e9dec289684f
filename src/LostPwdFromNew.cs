/*
 * Runs a two-step password recovery in a borderless, bitmap-shaped dialog. Step one posts the
 * typed phone number to the recovery service. A reply starting with "true" yields an id, and the
 * same text box is then reused for the received code. Step two posts that id, the typed code, the
 * name passed to setUserName and the saved phone number. A 60-second timer gates the resend link,
 * and WndProc lets the user drag the window from anywhere in its client area.
 */
namespace WelroVel
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;
    using System.Text;

    using System.Runtime.InteropServices;

    using WelroVel.Common;
    using WelroVel.Properties;
    public class LostPwdFromNew : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label LbTitle;
        private System.Windows.Forms.Label LbMessage;
        private System.Windows.Forms.TextBox TxtPhoneNo;
        /// <summary>
        /// Last text that matched the digit pattern; TxtPhoneNo_TextChanged restores it when an
        /// edit introduces anything else.
        /// </summary>
        private string lastDigits;
        private System.Windows.Forms.ImageButton ImgOk;
        private System.Windows.Forms.ImageButton ImgboxClose;
        private System.Windows.Forms.ImageButton ImgbtnSubmit;
        private System.Windows.Forms.LinkLabel LinkBtnGetId;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;

        [DllImport("user32.dll", EntryPoint = "SetClassLong", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong); //窗体设置阴影方法
        [DllImport("user32.dll", EntryPoint = "GetClassLong", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);                 //窗体设置阴影方法

        private const int CS_DropSHADOW = 0x00020000; //阴影常量声明
        private const int GCL_STYLE = (-26);          //阴影常量声明

        /// <summary>
        /// tempid holds the id returned by the last successful step-one or resend post, and
        /// tempphoneno the number it was issued for; both are sent back in step two.
        /// </summary>
        private string tempid = "";
        private string tempphoneno = "";
        private string username = "";
        /// <summary>
        /// Accepts only digits, but also matches the empty string, so clearing the box is never
        /// reverted.
        /// </summary>
        private string pattern = "^[0-9]*$";   //数字正则判断

        public LostPwdFromNew()
        {
            InitializeComponent();
            // Adds the drop-shadow bit to the existing class style rather than replacing it; as a
            // class style it belongs to the window class, not just this form instance.
            SetClassLong(this.Handle, GCL_STYLE, GetClassLong(this.Handle, GCL_STYLE) | CS_DropSHADOW);//窗体设置为带阴影
            // The Region keeps its own rectangles, so the bitmap can be disposed as soon as BmpRgn
            // returns.
            using (Bitmap bg = Properties.Resources.bg_02) this.Region = BmpRgn(bg, Color.FromArgb(0, 150, 0)); //设置不规则窗体的关键 
        }
        /// <summary>
        /// Must be called before the step-two post, which sends this name; if it is never called an
        /// empty name is sent.
        /// </summary>
        public void setUserName(string uName)
        {
            username = uName;
        }
        //设置窗体不规则
        private Region BmpRgn(Bitmap Picture, Color TransparentColor)
        {   //获取源图片宽度
            // Scans the bitmap row by row and unions one-pixel-high rectangles, one for each run
            // of pixels that differ from TransparentColor, so only non-key pixels stay part of the
            // window.
            int Width = Picture.Width;
            //获取源图片高度
            int Height = Picture.Height;
            //创建背景区域
            Region TempRegion = new Region();
            //设置背景区域从空开始
            TempRegion.MakeEmpty();
            //声明一个判断连续颜色一致的变量,开始判断时设置为TRUE以保证第一颜色都添加入内
            bool PrevColor = true;
            //声明一个正方形
            Rectangle TempRect;
            // Height stays 1 throughout; only X, Y and Width change per run.
            TempRect = new Rectangle(0, 0, 1, 1);
            //声明横列坐标计数器
            int Width_I;
            Width_I = 0;
            //声明纵行坐标计数器
            int Height_I;
            //开始对第一行进行循环遍历源图片
            Height_I = 0;
            while (Height_I < Height)
            {
                //对第一行第一个右边的第一个小块设置判断值
                PrevColor = true;
                //重置横列坐标计数器
                Width_I = 0;
                while (Width_I < Width)
                {
                    //如果当前颜色与透明颜色相同
                    if (Picture.GetPixel(Width_I, Height_I) == TransparentColor || Width_I == Width - 1)
                    {
                        //判断前一颜色是否不是透明颜色
                        if (!PrevColor)
                        {
                            //填充小正方形的宽度
                            TempRect.Width = Width_I - TempRect.X + (Picture.GetPixel(Width_I, Height_I) == TransparentColor ? 0 : 1);
                            //将此小正方形区域添加到矩形区域内
                            TempRegion.Union(TempRect);
                        }
                    }
                    else
                    {/*如果当前颜色与透明颜色不同*/
                        if (PrevColor)
                        {
                            //填充正方区域的列坐标
                            TempRect.X = Width_I;
                            //填充正方区域的行坐标
                            TempRect.Y = Height_I;
                        }
                    }
                    //记录当前颜色与透明颜色是否相同,供下一轮循环时判断
                    PrevColor = Picture.GetPixel(Width_I, Height_I) == TransparentColor;
                    //加大横列坐标计数器
                    ++Width_I;
                }
                //加大纵行坐标计数器
                ++Height_I;
            }
            return TempRegion;

        }

        /// <summary>
        /// Turns a left click on the client area into a non-client click on the caption, so the
        /// system drags this borderless window.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 0x0201/*WindowsMessage.WM_LBUTTONDOWN*/)
            {
                m.Msg = 0x00A1/*WindowsMessage.WM_NCLBUTTONDOWN*/;
                m.LParam = IntPtr.Zero;
                m.WParam = (IntPtr)2/*WindowsMessage.HTCAPTION*/;
            }
            base.WndProc(ref m);
        }

        private void TxtPhoneNo_Click(object sender, System.EventArgs e)
        {
            // Clears the box only when it holds one of the two prompt strings, leaving typed input
            // alone.
            if (TxtPhoneNo.Text == "手机号码" || TxtPhoneNo.Text == "手机验证码") { TxtPhoneNo.Text = ""; }
        }

        private void ImgOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (TxtPhoneNo.Text == "" || TxtPhoneNo.Text == "手机验证码")
                { MessageBox.Show("请输入手机验证码", "友情提示"); return; }

                string url = "http://service.example/lostpassword.php";
                string result;
                StringBuilder sb = new StringBuilder();
                // SmsId is the id from step one, MHash the typed code and PhoneNo the number
                // accepted in step one; only the user name is percent-escaped.
                sb.AppendFormat("SmsId={0}&MHash={1}&username={2}&PhoneNo={3}", tempid, TxtPhoneNo.Text, Uri.EscapeDataString(username), tempphoneno);

                result = AppUtil.PostContentToWeb(url, sb.ToString());
                // The reply is pipe-separated: the first field is "true" on success, otherwise the
                // second field holds the message shown to the user.
                string[] Res = result.Split('|');

                if (Res[0].ToLower() == "true")
                {
                    MessageBox.Show("操作已成功，稍后系统会将密码发到你的手机上，请注意查收！", "友情提示");
                    this.Close();
                }
                else
                {
                    MessageBox.Show(Res[1]);
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show("对不起，您的操作失败，请查看是否可以正常访问网络", "友情提示");
                #region 错误日志操作
                LogManager.LogFilePrefix = "Error";
                LogManager.WriteLog(LogFile.Error, ee.Message);
                #endregion
            }
        }

        private void ImgboxClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void TxtPhoneNo_TextChanged(object sender, System.EventArgs e)
        {
            // Keeps the box digits-only. For example, with lastDigits "138", typing "138a" fails
            // the match, the box is reset to "138" and the caret is placed at the end.
            Match m = Regex.Match(TxtPhoneNo.Text, pattern);
            if (!m.Success)
            {
                // Assigning Text raises TextChanged again, but the restored value already matches,
                // so the nested call only re-saves it.
                TxtPhoneNo.Text = lastDigits;
                TxtPhoneNo.SelectionStart = TxtPhoneNo.Text.Length; //光标位置
            }
            else
            {
                lastDigits = TxtPhoneNo.Text;
            }
        }
        private void ImgbtnSubmit_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (TxtPhoneNo.Text == "" || TxtPhoneNo.Text == "手机号码")
                { MessageBox.Show("请输入手机号码", "友情提示"); return; }

                string url = "http://service.example/lostpassword.php";
                string result;
                StringBuilder sb = new StringBuilder();
                // Step one sends only the phone number; the reply's second field becomes tempid.
                sb.AppendFormat("PhoneNo={0}", TxtPhoneNo.Text);

                result = AppUtil.PostContentToWeb(url, sb.ToString());
                string[] Res = result.Split('|');

                if (Res[0].ToLower() == "true")
                {
                    // Saved before the box is cleared, because the same box now takes the code and
                    // step two still needs the number.
                    tempphoneno = TxtPhoneNo.Text;
                    this.LbTitle.Text = "找回密码（step2）";
                    this.LbMessage.Text = "    请输入您手机收到的验证码，并\r\n\r\n点击确定按钮！";
                    this.tempid = Res[1];
                    ImgbtnSubmit.Visible = false;
                    ImgOk.Visible = true;
                    TxtPhoneNo.Text = "";
                    LinkBtnGetId.Visible = true;
                    LinkBtnGetId.Enabled = false;
                    // Stopping first makes Start begin a full 60-second wait from this send, even
                    // if the timer started in Load is still running.
                    timer1.Stop();
                    timer1.Start(); //从发送验证码时重新计时
                }
                else
                {
                    MessageBox.Show("对不起，您的手机号码提交失败，请查看是否可以正常访问网络", "友情提示");
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show("对不起，您的手机号码提交失败，请查看是否可以正常访问网络", "友情提示");
                #region 错误日志操作
                LogManager.LogFilePrefix = "Error";
                LogManager.WriteLog(LogFile.Error, ee.Message);
                #endregion
            }
        }

        /// <summary>
        /// Puts the form in its step-one state and starts the resend timer; the link stays hidden
        /// until step one succeeds.
        /// </summary>
        private void LostPwdFromNew_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.LbTitle.Text = "找回密码（step1）";
                this.LbMessage.Text = "    请输入您的手机号，并点击获取\r\n\r\n验证码按钮。";
                ImgbtnSubmit.Visible = true;
                ImgOk.Visible = false;
                TxtPhoneNo.Text = "手机号码";
                LinkBtnGetId.Visible = false;
                LinkBtnGetId.Enabled = false;
                timer1.Enabled = true; //打开计时器
            }
            catch (Exception ee)
            {
                #region 错误日志操作
                LogManager.LogFilePrefix = "Error";
                LogManager.WriteLog(LogFile.Error, ee.Message);
                #endregion
            }
        }
        //重新取得验证码
        private void LinkBtnGetId_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string url = "http://service.example/lostpassword.php";
                string result;
                StringBuilder sb = new StringBuilder();
                // Resends to tempphoneno, not the box, which by now holds the code; a success
                // replaces tempid, so step two always sends the newest id.
                sb.AppendFormat("PhoneNo={0}", tempphoneno);

                result = AppUtil.PostContentToWeb(url, sb.ToString());
                string[] Res = result.Split('|');

                if (Res[0].ToLower() == "true")
                {
                    this.tempid = Res[1];
                    LinkBtnGetId.Enabled = false;
                    // Disables the link again and restarts the 60-second wait before another
                    // resend is allowed.
                    timer1.Enabled = true; //打开计时器
                    MessageBox.Show("新的验证码已成功发到您的手机上，请注意查收！");
                }
                else
                {
                    MessageBox.Show("对不起，您的手机号码提交失败，请查看是否可以正常访问网络", "友情提示");
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show("对不起，您的手机号码提交失败，请查看是否可以正常访问网络", "友情提示");
                #region 错误日志操作
                LogManager.LogFilePrefix = "Error";
                LogManager.WriteLog(LogFile.Error, ee.Message);
                #endregion
            }
        }
        //计时控制是否可重新提交
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Fires once per wait: it enables the resend link and stops the timer until a send
            // restarts it.
            LinkBtnGetId.Enabled = true;
            timer1.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// MaxLength 11 bounds both the number and the code, and the timer's 60000 ms interval sets
        /// the resend wait.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LbTitle = new System.Windows.Forms.Label();
            this.LbMessage = new System.Windows.Forms.Label();
            this.TxtPhoneNo = new System.Windows.Forms.TextBox();
            this.LinkBtnGetId = new System.Windows.Forms.LinkLabel();
            this.ImgbtnSubmit = new System.Windows.Forms.ImageButton();
            this.ImgboxClose = new System.Windows.Forms.ImageButton();
            this.ImgOk = new System.Windows.Forms.ImageButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ImgbtnSubmit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgboxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgOk)).BeginInit();
            this.SuspendLayout();
            // 
            // LbTitle
            // 
            this.LbTitle.AutoSize = true;
            this.LbTitle.BackColor = System.Drawing.Color.Transparent;
            this.LbTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbTitle.Location = new System.Drawing.Point(54, 31);
            this.LbTitle.Name = "LbTitle";
            this.LbTitle.Size = new System.Drawing.Size(118, 12);
            this.LbTitle.TabIndex = 1;
            this.LbTitle.Text = "找回密码（step1）";
            // 
            // LbMessage
            // 
            this.LbMessage.AutoSize = true;
            this.LbMessage.BackColor = System.Drawing.Color.Transparent;
            this.LbMessage.Location = new System.Drawing.Point(24, 62);
            this.LbMessage.Name = "LbMessage";
            this.LbMessage.Size = new System.Drawing.Size(197, 36);
            this.LbMessage.TabIndex = 2;
            this.LbMessage.Text = "    请输入您的手机号，并点击获取\r\n\r\n验证码按钮。";
            // 
            // TxtPhoneNo
            // 
            this.TxtPhoneNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtPhoneNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtPhoneNo.ForeColor = System.Drawing.Color.Red;
            this.TxtPhoneNo.Location = new System.Drawing.Point(42, 110);
            this.TxtPhoneNo.MaxLength = 11;
            this.TxtPhoneNo.Name = "TxtPhoneNo";
            this.TxtPhoneNo.Size = new System.Drawing.Size(171, 26);
            this.TxtPhoneNo.TabIndex = 3;
            this.TxtPhoneNo.Text = "手机号码";
            this.TxtPhoneNo.TextChanged += new System.EventHandler(this.TxtPhoneNo_TextChanged);
            this.TxtPhoneNo.Click += new System.EventHandler(this.TxtPhoneNo_Click);
            // 
            // LinkBtnGetId
            // 
            this.LinkBtnGetId.AutoSize = true;
            this.LinkBtnGetId.BackColor = System.Drawing.Color.Transparent;
            this.LinkBtnGetId.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LinkBtnGetId.Location = new System.Drawing.Point(72, 156);
            this.LinkBtnGetId.Name = "LinkBtnGetId";
            this.LinkBtnGetId.Size = new System.Drawing.Size(89, 12);
            this.LinkBtnGetId.TabIndex = 7;
            this.LinkBtnGetId.TabStop = true;
            this.LinkBtnGetId.Text = "重新获取验证码";
            this.LinkBtnGetId.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkBtnGetId_LinkClicked);
            // 
            // ImgbtnSubmit
            // 
            this.ImgbtnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.ImgbtnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgbtnSubmit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ImgbtnSubmit.DownImage = global::WelroVel.Properties.Resources.icon10_1;
            this.ImgbtnSubmit.FocusedImage = global::WelroVel.Properties.Resources.icon10_1;
            this.ImgbtnSubmit.HoverImage = global::WelroVel.Properties.Resources.icon10_1;
            this.ImgbtnSubmit.Location = new System.Drawing.Point(143, 148);
            this.ImgbtnSubmit.Name = "ImgbtnSubmit";
            this.ImgbtnSubmit.NormalImage = global::WelroVel.Properties.Resources.icon10_2;
            this.ImgbtnSubmit.Size = new System.Drawing.Size(102, 24);
            this.ImgbtnSubmit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ImgbtnSubmit.TabIndex = 6;
            this.ImgbtnSubmit.TabStop = false;
            this.ImgbtnSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ImgbtnSubmit.UnableImage = null;
            this.ImgbtnSubmit.Click += new System.EventHandler(this.ImgbtnSubmit_Click);
            // 
            // ImgboxClose
            // 
            this.ImgboxClose.BackColor = System.Drawing.Color.Transparent;
            this.ImgboxClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgboxClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ImgboxClose.DownImage = global::WelroVel.Properties.Resources.icon9_2;
            this.ImgboxClose.FocusedImage = global::WelroVel.Properties.Resources.icon9_2;
            this.ImgboxClose.HoverImage = global::WelroVel.Properties.Resources.icon9_2;
            this.ImgboxClose.Location = new System.Drawing.Point(238, 20);
            this.ImgboxClose.Name = "ImgboxClose";
            this.ImgboxClose.NormalImage = global::WelroVel.Properties.Resources.icon9_1;
            this.ImgboxClose.Size = new System.Drawing.Size(12, 12);
            this.ImgboxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ImgboxClose.TabIndex = 5;
            this.ImgboxClose.TabStop = false;
            this.ImgboxClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ImgboxClose.UnableImage = null;
            this.ImgboxClose.Click += new System.EventHandler(this.ImgboxClose_Click);
            // 
            // ImgOk
            // 
            this.ImgOk.BackColor = System.Drawing.Color.Transparent;
            this.ImgOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ImgOk.DownImage = global::WelroVel.Properties.Resources.icon8_1;
            this.ImgOk.FocusedImage = global::WelroVel.Properties.Resources.icon8_1;
            this.ImgOk.HoverImage = global::WelroVel.Properties.Resources.icon8_1;
            this.ImgOk.Location = new System.Drawing.Point(180, 148);
            this.ImgOk.Name = "ImgOk";
            this.ImgOk.NormalImage = global::WelroVel.Properties.Resources.icon8_2;
            this.ImgOk.Size = new System.Drawing.Size(65, 24);
            this.ImgOk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ImgOk.TabIndex = 4;
            this.ImgOk.TabStop = false;
            this.ImgOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ImgOk.UnableImage = null;
            this.ImgOk.Click += new System.EventHandler(this.ImgOk_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // LostPwdFromNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackgroundImage = global::WelroVel.Properties.Resources.bg_02;
            this.ClientSize = new System.Drawing.Size(265, 184);
            this.Controls.Add(this.LinkBtnGetId);
            this.Controls.Add(this.ImgbtnSubmit);
            this.Controls.Add(this.ImgboxClose);
            this.Controls.Add(this.ImgOk);
            this.Controls.Add(this.TxtPhoneNo);
            this.Controls.Add(this.LbMessage);
            this.Controls.Add(this.LbTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LostPwdFromNew";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RegFromNew";
            this.Load += new System.EventHandler(this.LostPwdFromNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ImgbtnSubmit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgboxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgOk)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
