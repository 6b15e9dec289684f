/*
 * A borderless, topmost popup that shows the web page at the static Urlstr and slides up from the
 * bottom-right of the working area. The constructor adds a drop shadow to the window class and
 * clips the form to its background bitmap through BmpRgn. On load the browser navigates, and a 5
 * ms timer moves the form up until it is shown. Left-button presses on the form itself drag the
 * window. Urlstr and Linkstr must be set before the form loads, because Load reads them.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WelroVel.Common;

namespace WelroVel
{
    /// <summary>
    /// 消息提示弹出框
    /// </summary>
    public class MessagePopNew : Form
    {
        /// <summary>
        /// Static, so each popup instance shares these values; Load and the open button read them
        /// at the time of use.
        /// </summary>
        public static string Urlstr = "";
        public static string Linkstr = "";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer TmDisplay;
        private System.Windows.Forms.ImageButton ImgboxOpen;
        private System.Windows.Forms.ImageButton ImgbtnClose;
        private System.Windows.Forms.WebBrowser WebBrwMessage;

        #region 声明API
        [DllImport("user32.dll", EntryPoint = "SetClassLong", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", EntryPoint = "GetClassLong", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);


        #endregion
        #region 定义属性

        private const int CS_DropSHADOW = 0x20000;
        private const int GCL_STYLE = (-26);

        /// <summary>
        /// The left edge sits 258 px in from the working area's right edge. The top starts at the
        /// working area's height, so the form begins just below view.
        /// </summary>
        private int x = SystemInformation.WorkingArea.Width - 258;
        private int y = SystemInformation.WorkingArea.Height;
        private int currentY = SystemInformation.WorkingArea.Height;


        #endregion

        public MessagePopNew()
        {
            InitializeComponent();
            // ORs the shadow bit into the existing class style rather than replacing it, so the
            // other style bits stay set.
            SetClassLong(Handle, GCL_STYLE, (GetClassLong(Handle, GCL_STYLE) | CS_DropSHADOW));
            // Pixels exactly equal to RGB(0,150,0) are cut out of the window shape; the bitmap is
            // disposed once the region is built.
            using (Bitmap bg = WelroVel.Properties.Resources.pop_bg01) Region = BmpRgn(bg, Color.FromArgb(0, 150, 0));

        }

        /// <summary>
        /// 界面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessagePopNew_Load(object sender, EventArgs e)
        {
            WebBrwMessage.Navigate(Urlstr);
            TmDisplay.Enabled = true;
            Location = new Point(x, currentY);
            if (Linkstr == "")
            {
                ImgboxOpen.Visible = false;
            }
            else
            {
                ImgboxOpen.Visible = true;
            }
        }

        /// <summary>
        /// 位图至区域的转换
        /// </summary>
        /// <param name="Picture"></param>
        /// <param name="TransparentColor"></param>
        /// <returns></returns>
        private Region BmpRgn(Bitmap Picture, Color TransparentColor)
        {
            int w = Picture.Width;                      //位图的宽度 
            int h = Picture.Height;                     //位图的高度 

            Region region = new Region();               //创建一个区域 
            region.MakeEmpty();

            bool none;
            Color clr;
            Rectangle rect = new Rectangle();

            int x = 0;
            int y = 0;

            rect.Height = 1;
            // Each row is scanned for runs of non-transparent pixels, and each run is added to the
            // region as a 1-pixel-high rectangle.
            for (y = 0; y < h; y++)
            {
                none = true;
                for (x = 0; x < w; x++)
                {
                    clr = Picture.GetPixel(x, y);                               //获取(x,y)的像素
                    if ((clr == TransparentColor) || (x == (w - 1)))
                    {
                        if (!none)
                        {
                            // Example: a run starts at x=3 and hits transparency at x=7, giving
                            // width 4. If it instead reaches an opaque last column x=9, the width
                            // is 9-3+1=7.
                            rect.Width = x - rect.X + (clr == TransparentColor ? 0 : 1);
                            region.Union(rect);
                        }
                    }
                    else
                    {
                        if (none)
                        {
                            rect.X = x;
                            rect.Y = y;
                        }
                    }

                    none = (clr == TransparentColor);
                }
            }
            return region;
        }

        /// <summary>
        /// 窗口函数
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Turns a client-area left press (WM_LBUTTONDOWN) into a caption press
            // (WM_NCLBUTTONDOWN, HTCAPTION), so Windows moves the borderless form.
            if (m.Msg == 0x201)
            {
                m.Msg = 0xA1;
                m.LParam = IntPtr.Zero;
                m.WParam = new System.IntPtr(2);
            }
            base.WndProc(ref m);
        }

        private void TmDisplay_Tick(object sender, EventArgs e)
        {
            Location = new Point(x, currentY);
            // The location uses the value from before the decrement. With a working height of 1040
            // and a form height of 182, the last top is 860.
            currentY -= 10;
            // Rises 10 pixels per 5 ms tick and stops once about the form's height is in view.
            if (currentY <= y - Height)
            {
                TmDisplay.Enabled = false;
                TmDisplay.Stop();
            }
        }

        private void ImgbtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ImgboxOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (Linkstr != "")
                {
                    // Hands the link to the shell to open with its default handler; any failure is
                    // caught below.
                    System.Diagnostics.Process.Start(Linkstr);
                }
            }
            catch (Exception ee)
            {
                // The prefix is set before each write so the error goes to the error log file.
                LogManager.LogFilePrefix = "Error";
                LogManager.WriteLog(LogFile.Error, ee.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the display timer, so disposing it stops and releases the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            TmDisplay = new System.Windows.Forms.Timer(components);
            ImgbtnClose = new System.Windows.Forms.ImageButton();
            ImgboxOpen = new System.Windows.Forms.ImageButton();
            WebBrwMessage = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(ImgbtnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ImgboxOpen)).BeginInit();
            SuspendLayout();
            //
            // TmDisplay
            //
            TmDisplay.Interval = 5;
            TmDisplay.Tick += new System.EventHandler(TmDisplay_Tick);
            //
            // ImgbtnClose
            //
            ImgbtnClose.BackColor = System.Drawing.Color.Transparent;
            ImgbtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            ImgbtnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            ImgbtnClose.DownImage = global::WelroVel.Properties.Resources.pop_ico1_2;
            ImgbtnClose.FocusedImage = global::WelroVel.Properties.Resources.pop_ico1_2;
            ImgbtnClose.HoverImage = global::WelroVel.Properties.Resources.pop_ico1_2;
            ImgbtnClose.Location = new System.Drawing.Point(240, 13);
            ImgbtnClose.Name = "ImgbtnClose";
            ImgbtnClose.NormalImage = global::WelroVel.Properties.Resources.pop_ico1_1;
            ImgbtnClose.Size = new System.Drawing.Size(14, 13);
            ImgbtnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            ImgbtnClose.TabIndex = 4;
            ImgbtnClose.TabStop = false;
            ImgbtnClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            ImgbtnClose.UnableImage = null;
            ImgbtnClose.Click += new System.EventHandler(ImgbtnClose_Click);
            //
            // ImgboxOpen
            //
            ImgboxOpen.BackColor = System.Drawing.Color.Transparent;
            ImgboxOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            ImgboxOpen.DialogResult = System.Windows.Forms.DialogResult.None;
            ImgboxOpen.DownImage = global::WelroVel.Properties.Resources.pop_ico2_1;
            ImgboxOpen.FocusedImage = global::WelroVel.Properties.Resources.pop_ico2_1;
            ImgboxOpen.HoverImage = global::WelroVel.Properties.Resources.pop_ico2_1;
            ImgboxOpen.Location = new System.Drawing.Point(196, 157);
            ImgboxOpen.Name = "ImgboxOpen";
            ImgboxOpen.NormalImage = global::WelroVel.Properties.Resources.pop_ico2_2;
            ImgboxOpen.Size = new System.Drawing.Size(45, 16);
            ImgboxOpen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            ImgboxOpen.TabIndex = 3;
            ImgboxOpen.TabStop = false;
            ImgboxOpen.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            ImgboxOpen.UnableImage = null;
            ImgboxOpen.Click += new System.EventHandler(ImgboxOpen_Click);
            //
            // WebBrwMessage
            //
            WebBrwMessage.Location = new System.Drawing.Point(19, 42);
            WebBrwMessage.MinimumSize = new System.Drawing.Size(20, 20);
            WebBrwMessage.Name = "WebBrwMessage";
            WebBrwMessage.Size = new System.Drawing.Size(235, 101);
            WebBrwMessage.TabIndex = 5;
            //
            // MessagePopNew
            //
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            BackgroundImage = global::WelroVel.Properties.Resources.pop_bg01;
            ClientSize = new System.Drawing.Size(265, 182);
            Controls.Add(WebBrwMessage);
            Controls.Add(ImgbtnClose);
            Controls.Add(ImgboxOpen);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MessagePopNew";
            ShowInTaskbar = false;
            Text = "MessagePopNew";
            TopMost = true;
            Load += new System.EventHandler(MessagePopNew_Load);
            ((System.ComponentModel.ISupportInitialize)(ImgbtnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ImgboxOpen)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
