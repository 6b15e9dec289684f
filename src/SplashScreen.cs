/*
 * Shows a small loading form on its own background STA thread with its own message loop, so it
 * keeps animating while the caller works. Static fields carry the form reference and status text
 * between threads. ShowSplashScreen starts the thread, and SetStatus and SetReferencePoint may be
 * called at any time after that. A 150 ms timer copies the status into the label and counts down
 * iTimeout, then closes the form, which ends Application.Run on that thread. CloseForm zeroes the
 * timeout so the next tick closes it, and reference points record elapsed times that drive the
 * progress fraction.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Collections;

using WelroVel.Properties;
using Microsoft.Win32;

namespace WelroVel
{
	/// <summary>
	/// Summary description for SplashForm.
	/// </summary>
	public class SplashScreen : Form//自定义的窗体
	{
        public SplashScreen()
        {
            // The form stays invisible until SplashScreen_Load sets Opacity to 1.
            this.Opacity = 0;                        //不透明度为0
            InitializeComponent();
        }

		//static fields	used as parameters between thread
		static SplashScreen ms_frmSplash = null;
		/// <summary>
		/// Set by ShowSplashScreen and cleared by CloseForm; Load checks it to see whether closing
		/// was already requested.
		/// </summary>
		static Thread ms_oThread = null;				//实例化线程
		static string ms_sStatus;						//显示的状态

        private const int TIMER_INTERVAL = 150;
        /// <summary>
        /// Load always overwrites this: 60000 ms normally, or 0 if CloseForm already ran.
        /// </summary>
        private int iTimeout = 1000;               //通过更改这个值控制显示的时间
        private const string REG_KEY_INITIALIZATION = "Initialization";
        private const string REGVALUE_PB_MILISECOND_INCREMENT = "Increment";
        private const string REGVALUE_PB_PERCENTS = "Percents";

        private double m_dblCompletionFraction = 0.0;
        private Rectangle m_rProgress;
        private double m_dblPBIncrementPerTimerInterval = 0.015;
        private double m_dblLastCompletionFraction = 0.0;
        private bool m_bFirstLaunch = false;    // if true - no stored percents exist and first-time percents are to be acquired

        private int m_iIndex = 1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label labelStatus;
        private System.ComponentModel.IContainer components;

        DateTime m_dtStart;
        bool m_bDTSet = false;
        int m_iActualTicks;
        ArrayList m_alActualTimes = new ArrayList();
        ArrayList m_alPreviousCompletionFraction = null;

        /// <summary>
        /// Show the form in its own thread.
        /// </summary>
        /// <remarks>
        /// public and static.
        /// </remarks>
        public static void ShowSplashScreen()
        {
            // make sure only one form at a time
            if (ms_frmSplash != null)
                return;

            //start the thread that will run the form.
            ms_oThread = new Thread(new ThreadStart(SplashScreen.ShowForm));
            // As a background thread it does not keep the process alive, and STA is required to
            // run a Forms message loop.
            ms_oThread.IsBackground = true;
            ms_oThread.SetApartmentState(ApartmentState.STA);
            ms_oThread.Start();
        }
        public static SplashScreen SplashForm
        {
            get { return ms_frmSplash; }
        }

        /// <summary>
        /// Create a form and display it.
        /// </summary>
        /// <remarks>
        /// private and static.
        /// </remarks>
        private static void ShowForm()
        {
            //create the form
            ms_frmSplash = new SplashScreen();
            //display it
            Application.Run(ms_frmSplash);
        }
        /// <summary>
        /// Close the form.
        /// </summary>
        /// <remarks>
        /// public and static.
        /// </remarks>
        public static void CloseForm()
        {
            // Only requests closing: a zero timeout makes the form's next timer tick call Close on
            // its own thread.
            if ((ms_frmSplash != null)&& (!ms_frmSplash.IsDisposed))
            {
                ms_frmSplash.iTimeout = 0;
            }
            // Clearing both references lets a later SetStatus or SetReferencePoint return early,
            // and lets Load see that closing came first.
            ms_oThread = null;
            ms_frmSplash = null;
        }
        /// <summary>
        /// Change the status message displayed by the splash screen.
        /// </summary>
        /// <remarks>
        /// public and static.
        /// </remarks>
        public static void SetStatus(string newStatus)
        {
            SetStatus(newStatus, true);
        }
        /// <summary>
        /// Change the status message displayed by the splash screen.
        /// </summary>
        /// <param name="newStatus">The status message to display.</param>
        /// <param name="setReference"></param>
        public static void SetStatus(string newStatus, bool setReference)
        {
            ms_sStatus = newStatus;
            // ms_frmSplash is assigned on the splash thread, so just after ShowSplashScreen it may
            // still be null; the text is still stored and shown once the form's timer runs.
            if (ms_frmSplash == null) 
                return;
            if (setReference)
                ms_frmSplash.SetReferenceInternal();
        }

        /// <summary>
        /// Specifies that a certain point in rendition of splash form is reached, so there should be a change in 
        /// the way the indicator is rendered from a certain moment (now) on.
        /// </summary>
        public static void SetReferencePoint()
        {
            if (ms_frmSplash == null) 
                return;
            ms_frmSplash.SetReferenceInternal();
        }
        private void SetReferenceInternal()
        {
            // The first reference point fixes the start time and loads the increment settings.
            if (!m_bDTSet)
            {
                m_bDTSet = true;
                m_dtStart = DateTime.Now;

                ReadIncrements();
            }

            m_alActualTimes.Add(ElapsedMilliSeconds());
            m_dblLastCompletionFraction = m_dblCompletionFraction;
            
            // m_iIndex starts at 1. With no stored list, the else branch gives 1 because m_iIndex
            // > 0, so the fraction jumps straight to complete.
            if (m_alPreviousCompletionFraction != null && m_iIndex < m_alPreviousCompletionFraction.Count)
                m_dblCompletionFraction = (double) m_alPreviousCompletionFraction[m_iIndex++];
            else
                m_dblCompletionFraction = m_iIndex > 0 ? 1 : 0;
        }
        private double ElapsedMilliSeconds()
        {
            TimeSpan ts = DateTime.Now - m_dtStart;
            return ts.TotalMilliseconds;
        }
		/// <summary>
		/// Parses with the invariant culture so "0.0015" reads the same under any locale. Because
		/// sPercents is empty, the stored list stays null and m_bFirstLaunch is set.
		/// </summary>
		private void ReadIncrements()
		{
            string sIncrement = "0.0015";
			double dblValue;
            if (double.TryParse(sIncrement, NumberStyles.Float, 
				NumberFormatInfo.InvariantInfo, out dblValue))
			{
				m_dblPBIncrementPerTimerInterval = dblValue;
			} 
			else 
			{
				m_dblPBIncrementPerTimerInterval = 0.0015;
			} 
            string sPercents = "";
			if (sPercents != "")
			{
				// Split(null) splits on whitespace; any entry that fails to parse counts as 1.0,
				// meaning complete.
				string[] singlePercents = sPercents.Split(null);
				m_alPreviousCompletionFraction = new ArrayList();
				for (int i = 0; i < singlePercents.Length; i++)
				{
					if (double.TryParse(singlePercents[i], NumberStyles.Float, 
						NumberFormatInfo.InvariantInfo, out dblValue))
					{
						m_alPreviousCompletionFraction.Add(dblValue);//逐个添加到m_alPreviousCompletionFraction中
					} 
					else 
					{
						m_alPreviousCompletionFraction.Add(1.0);
					} 
				}
			} 
			else 
			{
				m_bFirstLaunch = true;
			} 
		}
		/// <summary>
		/// Converts each recorded time into a fraction of the total; for example, times 300 and 900
		/// with 1200 ms elapsed give "0.25 0.75 ".
		/// </summary>
		private void StoreIncrements()
		{
            string sTimes = "";
            double dElapsed = ElapsedMilliSeconds();
            for (int i=0; i<m_alActualTimes.Count; i++)
            {
                sTimes = sTimes + 
                    ((double) m_alActualTimes[i] / dElapsed).ToString("0.####", NumberFormatInfo.InvariantInfo) + " ";
            }

            // The increment becomes one step per counted tick; for example, 40 ticks give 0.025.
            m_dblPBIncrementPerTimerInterval = 1.0 / m_iActualTicks;            
		}

		private void timer1_Tick(object sender, EventArgs e)
		{	
            //显示当前状态
            this.labelStatus.Text = SplashScreen.ms_sStatus;

            if (this.iTimeout > 0 )
			{
                // Starting from 60000, this takes 400 ticks of 150 ms, about a minute, before
                // Close.
                this.iTimeout = this.iTimeout - TIMER_INTERVAL;
 			}
            else
			{
				Close();
			}
		}
        private void pnlStatus_Paint(object sender, PaintEventArgs e)
        {
            // Draws the gradient over m_rProgress only after the first launch and once more than
            // one tick has been counted.
            if (!m_bFirstLaunch)			
            {
                if (e.ClipRectangle.Width > 0 && m_iActualTicks > 1)
                {
                    LinearGradientBrush brush = 
                        new LinearGradientBrush(m_rProgress, 
                        Color.FromArgb(58, 96, 151), 
                        Color.FromArgb(181, 237, 254), 
                        LinearGradientMode.Horizontal);
                    e.Graphics.FillRectangle(brush, m_rProgress);
                }
            }             
        }
        private void SplashScreen_Load(object sender, EventArgs e)
        {
            // A null thread means CloseForm ran before the form loaded, so the first tick closes
            // it.
            iTimeout = ms_oThread == null ? 0 : 60000;   //CloseForm已先调用则立即关闭
            this.Opacity = 1;                   //设置不透明度
            // The timer is created here, not in InitializeComponent, so components stays null
            // until Load, which is why Dispose checks it.
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.timer1.Interval= TIMER_INTERVAL;
            this.timer1.Enabled = true;
            this.Top = this.Top - 40;
            // With the 32-pixel image placed at X=20, the width becomes 20+32+20 = 72.
            this.Width = this.picLoading.Right+20;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.labelStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // picLoading
            // 
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = global::WelroVel.Properties.Resources.loading_animated;
            this.picLoading.Location = new System.Drawing.Point(20, 3);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLoading.TabIndex = 0;
            this.picLoading.TabStop = false;
            this.picLoading.Click += new System.EventHandler(this.timer1_Tick);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(1, 35);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(83, 12);
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "连接服务器...";
            // 
            // SplashScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(73, 52);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.picLoading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "智胜股票决策平台";
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.Load += new System.EventHandler(this.SplashScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
