namespace WelroVel
{
    partial class LoginFormNew
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginFormNew));
            this.ChkRememberPwd = new System.Windows.Forms.CheckBox();
            this.TxtUserName = new System.Windows.Forms.TextBox();
            this.TxtPwd = new System.Windows.Forms.TextBox();
            this.ChkStart = new System.Windows.Forms.CheckBox();
            this.pictureReg = new System.Windows.Forms.PictureBox();
            this.LbeReach = new System.Windows.Forms.Label();
            this.pictureVersion = new System.Windows.Forms.PictureBox();
            this.ImgbtnFindPwd = new System.Windows.Forms.ImageButton();
            this.ImgbtnLogin = new System.Windows.Forms.ImageButton();
            this.ImgBtnClose = new System.Windows.Forms.ImageButton();
            this.ImgBtnMin = new System.Windows.Forms.ImageButton();
            this.lbVersionNo = new System.Windows.Forms.Label();
            this.TmShowWindows = new System.Windows.Forms.Timer(this.components);
            this.ImgBtnUserReg = new System.Windows.Forms.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureReg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgbtnFindPwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgbtnLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgBtnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgBtnMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgBtnUserReg)).BeginInit();
            this.SuspendLayout();
            // 
            // ChkRememberPwd
            // 
            this.ChkRememberPwd.AutoSize = true;
            this.ChkRememberPwd.BackColor = System.Drawing.Color.Transparent;
            this.ChkRememberPwd.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.ChkRememberPwd.Location = new System.Drawing.Point(142, 180);
            this.ChkRememberPwd.Name = "ChkRememberPwd";
            this.ChkRememberPwd.Size = new System.Drawing.Size(108, 16);
            this.ChkRememberPwd.TabIndex = 2;
            this.ChkRememberPwd.Text = "记住用户名密码";
            this.ChkRememberPwd.UseVisualStyleBackColor = false;
            // 
            // TxtUserName
            // 
            this.TxtUserName.BackColor = System.Drawing.SystemColors.Window;
            this.TxtUserName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtUserName.Location = new System.Drawing.Point(145, 105);
            this.TxtUserName.MaxLength = 15;
            this.TxtUserName.Name = "TxtUserName";
            this.TxtUserName.Size = new System.Drawing.Size(163, 23);
            this.TxtUserName.TabIndex = 0;
            // 
            // TxtPwd
            // 
            this.TxtPwd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtPwd.Location = new System.Drawing.Point(145, 144);
            this.TxtPwd.MaxLength = 32;
            this.TxtPwd.Name = "TxtPwd";
            this.TxtPwd.PasswordChar = '●';
            this.TxtPwd.Size = new System.Drawing.Size(163, 23);
            this.TxtPwd.TabIndex = 1;
            // 
            // ChkStart
            // 
            this.ChkStart.AutoSize = true;
            this.ChkStart.BackColor = System.Drawing.Color.Transparent;
            this.ChkStart.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.ChkStart.Location = new System.Drawing.Point(255, 180);
            this.ChkStart.Name = "ChkStart";
            this.ChkStart.Size = new System.Drawing.Size(72, 16);
            this.ChkStart.TabIndex = 3;
            this.ChkStart.Text = "开机运行";
            this.ChkStart.UseVisualStyleBackColor = false;
            this.ChkStart.CheckedChanged += new System.EventHandler(this.ChkStart_CheckedChanged);
            // 
            // pictureReg
            // 
            this.pictureReg.BackColor = System.Drawing.Color.Transparent;
            this.pictureReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureReg.Image = global::WelroVel.Properties.Resources.icon_1;
            this.pictureReg.Location = new System.Drawing.Point(10, 203);
            this.pictureReg.Name = "pictureReg";
            this.pictureReg.Size = new System.Drawing.Size(387, 27);
            this.pictureReg.TabIndex = 9;
            this.pictureReg.TabStop = false;
            this.pictureReg.Click += new System.EventHandler(this.pictureReg_Click);
            // 
            // LbeReach
            // 
            this.LbeReach.AutoSize = true;
            this.LbeReach.BackColor = System.Drawing.Color.Transparent;
            this.LbeReach.ForeColor = System.Drawing.Color.Gold;
            this.LbeReach.Location = new System.Drawing.Point(145, 242);
            this.LbeReach.Name = "LbeReach";
            this.LbeReach.Size = new System.Drawing.Size(77, 12);
            this.LbeReach.TabIndex = 10;
            this.LbeReach.Text = "400-555-0100";
            // 
            // pictureVersion
            // 
            this.pictureVersion.BackColor = System.Drawing.Color.Transparent;
            this.pictureVersion.Location = new System.Drawing.Point(206, 56);
            this.pictureVersion.Name = "pictureVersion";
            this.pictureVersion.Size = new System.Drawing.Size(91, 30);
            this.pictureVersion.TabIndex = 11;
            this.pictureVersion.TabStop = false;
            // 
            // ImgbtnFindPwd
            // 
            this.ImgbtnFindPwd.BackColor = System.Drawing.Color.Transparent;
            this.ImgbtnFindPwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgbtnFindPwd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ImgbtnFindPwd.DownImage = ((System.Drawing.Image)(resources.GetObject("ImgbtnFindPwd.DownImage")));
            this.ImgbtnFindPwd.FocusedImage = ((System.Drawing.Image)(resources.GetObject("ImgbtnFindPwd.FocusedImage")));
            this.ImgbtnFindPwd.HoverImage = ((System.Drawing.Image)(resources.GetObject("ImgbtnFindPwd.HoverImage")));
            this.ImgbtnFindPwd.Location = new System.Drawing.Point(314, 146);
            this.ImgbtnFindPwd.Name = "ImgbtnFindPwd";
            this.ImgbtnFindPwd.NormalImage = ((System.Drawing.Image)(resources.GetObject("ImgbtnFindPwd.NormalImage")));
            this.ImgbtnFindPwd.Size = new System.Drawing.Size(53, 16);
            this.ImgbtnFindPwd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ImgbtnFindPwd.TabIndex = 14;
            this.ImgbtnFindPwd.TabStop = false;
            this.ImgbtnFindPwd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ImgbtnFindPwd.UnableImage = null;
            this.ImgbtnFindPwd.Click += new System.EventHandler(this.ImgbtnFindPwd_Click);
            // 
            // ImgbtnLogin
            // 
            this.ImgbtnLogin.BackColor = System.Drawing.Color.Transparent;
            this.ImgbtnLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgbtnLogin.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ImgbtnLogin.DownImage = ((System.Drawing.Image)(resources.GetObject("ImgbtnLogin.DownImage")));
            this.ImgbtnLogin.FocusedImage = ((System.Drawing.Image)(resources.GetObject("ImgbtnLogin.FocusedImage")));
            this.ImgbtnLogin.HoverImage = ((System.Drawing.Image)(resources.GetObject("ImgbtnLogin.HoverImage")));
            this.ImgbtnLogin.Location = new System.Drawing.Point(315, 236);
            this.ImgbtnLogin.Name = "ImgbtnLogin";
            this.ImgbtnLogin.NormalImage = ((System.Drawing.Image)(resources.GetObject("ImgbtnLogin.NormalImage")));
            this.ImgbtnLogin.Size = new System.Drawing.Size(67, 25);
            this.ImgbtnLogin.TabIndex = 13;
            this.ImgbtnLogin.TabStop = false;
            this.ImgbtnLogin.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ImgbtnLogin.UnableImage = null;
            this.ImgbtnLogin.Click += new System.EventHandler(this.ImgbtnLogin_Click);
            // 
            // ImgBtnClose
            // 
            this.ImgBtnClose.BackColor = System.Drawing.Color.Transparent;
            this.ImgBtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ImgBtnClose.DownImage = ((System.Drawing.Image)(resources.GetObject("ImgBtnClose.DownImage")));
            this.ImgBtnClose.FocusedImage = ((System.Drawing.Image)(resources.GetObject("ImgBtnClose.FocusedImage")));
            this.ImgBtnClose.HoverImage = ((System.Drawing.Image)(resources.GetObject("ImgBtnClose.HoverImage")));
            this.ImgBtnClose.Location = new System.Drawing.Point(343, 12);
            this.ImgBtnClose.Name = "ImgBtnClose";
            this.ImgBtnClose.NormalImage = ((System.Drawing.Image)(resources.GetObject("ImgBtnClose.NormalImage")));
            this.ImgBtnClose.Size = new System.Drawing.Size(46, 18);
            this.ImgBtnClose.TabIndex = 7;
            this.ImgBtnClose.TabStop = false;
            this.ImgBtnClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ImgBtnClose.UnableImage = null;
            this.ImgBtnClose.Click += new System.EventHandler(this.ImgBtnClose_Click);
            // 
            // ImgBtnMin
            // 
            this.ImgBtnMin.BackColor = System.Drawing.Color.Transparent;
            this.ImgBtnMin.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ImgBtnMin.DownImage = ((System.Drawing.Image)(resources.GetObject("ImgBtnMin.DownImage")));
            this.ImgBtnMin.FocusedImage = ((System.Drawing.Image)(resources.GetObject("ImgBtnMin.FocusedImage")));
            this.ImgBtnMin.HoverImage = ((System.Drawing.Image)(resources.GetObject("ImgBtnMin.HoverImage")));
            this.ImgBtnMin.Location = new System.Drawing.Point(314, 12);
            this.ImgBtnMin.Name = "ImgBtnMin";
            this.ImgBtnMin.NormalImage = ((System.Drawing.Image)(resources.GetObject("ImgBtnMin.NormalImage")));
            this.ImgBtnMin.Size = new System.Drawing.Size(30, 18);
            this.ImgBtnMin.TabIndex = 6;
            this.ImgBtnMin.TabStop = false;
            this.ImgBtnMin.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ImgBtnMin.UnableImage = null;
            this.ImgBtnMin.Click += new System.EventHandler(this.ImgBtnMin_Click);
            // 
            // lbVersionNo
            // 
            this.lbVersionNo.AutoSize = true;
            this.lbVersionNo.BackColor = System.Drawing.Color.Transparent;
            this.lbVersionNo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbVersionNo.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lbVersionNo.Location = new System.Drawing.Point(260, 63);
            this.lbVersionNo.Name = "lbVersionNo";
            this.lbVersionNo.Size = new System.Drawing.Size(39, 14);
            this.lbVersionNo.TabIndex = 15;
            this.lbVersionNo.Text = "V3.0";
            // 
            // TmShowWindows
            // 
            this.TmShowWindows.Tick += new System.EventHandler(this.TmShowWindows_Tick);
            // 
            // ImgBtnUserReg
            // 
            this.ImgBtnUserReg.BackColor = System.Drawing.Color.Transparent;
            this.ImgBtnUserReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgBtnUserReg.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ImgBtnUserReg.DownImage = global::WelroVel.Properties.Resources.icon7_2;
            this.ImgBtnUserReg.FocusedImage = global::WelroVel.Properties.Resources.icon7_2;
            this.ImgBtnUserReg.HoverImage = global::WelroVel.Properties.Resources.icon7_2;
            this.ImgBtnUserReg.Location = new System.Drawing.Point(314, 106);
            this.ImgBtnUserReg.Name = "ImgBtnUserReg";
            this.ImgBtnUserReg.NormalImage = global::WelroVel.Properties.Resources.icon7_1;
            this.ImgBtnUserReg.Size = new System.Drawing.Size(53, 16);
            this.ImgBtnUserReg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ImgBtnUserReg.TabIndex = 16;
            this.ImgBtnUserReg.TabStop = false;
            this.ImgBtnUserReg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ImgBtnUserReg.UnableImage = null;
            this.ImgBtnUserReg.Click += new System.EventHandler(this.ImgBtnUserReg_Click);
            // 
            // LoginFormNew
            // 
            this.AcceptButton = this.ImgbtnLogin;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackgroundImage = global::WelroVel.Properties.Resources.bg_01;
            this.CancelButton = this.ImgBtnClose;
            this.ClientSize = new System.Drawing.Size(407, 273);
            this.Controls.Add(this.ImgBtnUserReg);
            this.Controls.Add(this.lbVersionNo);
            this.Controls.Add(this.ImgbtnFindPwd);
            this.Controls.Add(this.ImgbtnLogin);
            this.Controls.Add(this.pictureVersion);
            this.Controls.Add(this.LbeReach);
            this.Controls.Add(this.pictureReg);
            this.Controls.Add(this.ChkStart);
            this.Controls.Add(this.ImgBtnClose);
            this.Controls.Add(this.ImgBtnMin);
            this.Controls.Add(this.TxtPwd);
            this.Controls.Add(this.TxtUserName);
            this.Controls.Add(this.ChkRememberPwd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginFormNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "天天财富通";
            this.Load += new System.EventHandler(this.LoginFormNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgbtnFindPwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgbtnLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgBtnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgBtnMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgBtnUserReg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox ChkRememberPwd;
        private System.Windows.Forms.TextBox TxtUserName;
        private System.Windows.Forms.TextBox TxtPwd;
        private System.Windows.Forms.ImageButton ImgBtnClose;
        private System.Windows.Forms.ImageButton ImgBtnMin;
        private System.Windows.Forms.CheckBox ChkStart;
        private System.Windows.Forms.PictureBox pictureReg;
        private System.Windows.Forms.Label LbeReach;
        private System.Windows.Forms.PictureBox pictureVersion;
        private System.Windows.Forms.ImageButton ImgbtnLogin;
        private System.Windows.Forms.ImageButton ImgbtnFindPwd;
        private System.Windows.Forms.Label lbVersionNo;
        private System.Windows.Forms.Timer TmShowWindows;
        private System.Windows.Forms.ImageButton ImgBtnUserReg;
    }
}
