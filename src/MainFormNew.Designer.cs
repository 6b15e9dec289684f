namespace WelroVel
{
    partial class MainFormNew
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
            this.lbUserName = new System.Windows.Forms.Label();
            this.lbVersionNo = new System.Windows.Forms.Label();
            this.lbTel = new System.Windows.Forms.Label();
            this.pictureVersion = new System.Windows.Forms.PictureBox();
            this.TaskIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.CmsTask = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TsmiSwitchUser = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureVersion)).BeginInit();
            this.CmsTask.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbUserName
            // 
            this.lbUserName.AutoSize = true;
            this.lbUserName.Location = new System.Drawing.Point(20, 20);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.TabIndex = 0;
            // 
            // lbVersionNo
            // 
            this.lbVersionNo.AutoSize = true;
            this.lbVersionNo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbVersionNo.Location = new System.Drawing.Point(120, 62);
            this.lbVersionNo.Name = "lbVersionNo";
            this.lbVersionNo.TabIndex = 1;
            // 
            // lbTel
            // 
            this.lbTel.AutoSize = true;
            this.lbTel.Location = new System.Drawing.Point(20, 104);
            this.lbTel.Name = "lbTel";
            this.lbTel.TabIndex = 2;
            // 
            // pictureVersion
            // 
            this.pictureVersion.Location = new System.Drawing.Point(20, 55);
            this.pictureVersion.Name = "pictureVersion";
            this.pictureVersion.Size = new System.Drawing.Size(91, 30);
            this.pictureVersion.TabIndex = 3;
            this.pictureVersion.TabStop = false;
            // 
            // TaskIcon
            // 
            this.TaskIcon.ContextMenuStrip = this.CmsTask;
            this.TaskIcon.Text = "WelroVel";
            // 
            // CmsTask
            // 
            this.CmsTask.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmiSwitchUser,
            this.TsmiExit});
            this.CmsTask.Name = "CmsTask";
            // 
            // TsmiSwitchUser
            // 
            this.TsmiSwitchUser.Name = "TsmiSwitchUser";
            this.TsmiSwitchUser.Text = "切换用户";
            this.TsmiSwitchUser.Click += new System.EventHandler(this.TsmiSwitchUser_Click);
            // 
            // TsmiExit
            // 
            this.TsmiExit.Name = "TsmiExit";
            this.TsmiExit.Text = "退出";
            this.TsmiExit.Click += new System.EventHandler(this.TsmiExit_Click);
            // 
            // MainFormNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(320, 140);
            this.ContextMenuStrip = this.CmsTask;
            this.Controls.Add(this.pictureVersion);
            this.Controls.Add(this.lbTel);
            this.Controls.Add(this.lbVersionNo);
            this.Controls.Add(this.lbUserName);
            this.MaximizeBox = false;
            this.Name = "MainFormNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WelroVel";
            this.VisibleChanged += new System.EventHandler(this.MainFormNew_VisibleChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFormNew_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureVersion)).EndInit();
            this.CmsTask.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbUserName;
        private System.Windows.Forms.Label lbVersionNo;
        private System.Windows.Forms.Label lbTel;
        private System.Windows.Forms.PictureBox pictureVersion;
        private System.Windows.Forms.ContextMenuStrip CmsTask;
        private System.Windows.Forms.ToolStripMenuItem TsmiSwitchUser;
        private System.Windows.Forms.ToolStripMenuItem TsmiExit;
        public System.Windows.Forms.NotifyIcon TaskIcon;
    }
}
