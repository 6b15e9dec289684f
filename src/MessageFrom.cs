/*
 * Borderless dialog that asks whether to quit. OK sets an OK result and ends the program once the
 * dialog has closed, while Cancel only closes it. Enter and Esc map to the two buttons through
 * AcceptButton and CancelButton.
 */
using System;
using System.Windows.Forms;

namespace WelroVel
{
    /// <summary>
    /// 退出确认对话框
    /// </summary>
    public class MessageFrom : Form
    {
        private System.Windows.Forms.Label LbMessage;
        private System.Windows.Forms.ImageButton ImgOk;
        private System.Windows.Forms.ImageButton ImgCancel;

        public MessageFrom()
        {
            InitializeComponent();
        }

        private void ImgOk_Click(object sender, EventArgs e)
        {
            // Mono's Application.Exit inside a modal loop ends only that loop: close the dialog first
            // and exit from the program's own loop.
            this.DialogResult = DialogResult.OK;
            this.BeginInvoke(new MethodInvoker(Application.Exit));
        }

        private void ImgCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal dialog this way gives DialogResult.Cancel, so the caller goes on
            // running.
            this.Close();
        }

        private void InitializeComponent()
        {
            this.LbMessage = new System.Windows.Forms.Label();
            this.ImgOk = new System.Windows.Forms.ImageButton();
            this.ImgCancel = new System.Windows.Forms.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.ImgOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // LbMessage
            // 
            this.LbMessage.AutoSize = true;
            this.LbMessage.BackColor = System.Drawing.Color.Transparent;
            this.LbMessage.Location = new System.Drawing.Point(60, 45);
            this.LbMessage.Name = "LbMessage";
            this.LbMessage.TabIndex = 0;
            this.LbMessage.Text = "您确定要退出程序吗？";
            // 
            // ImgOk
            // 
            this.ImgOk.BackColor = System.Drawing.Color.Transparent;
            this.ImgOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgOk.DownImage = global::WelroVel.Properties.Resources.icon8_1;
            this.ImgOk.HoverImage = global::WelroVel.Properties.Resources.icon8_1;
            this.ImgOk.Location = new System.Drawing.Point(50, 95);
            this.ImgOk.Name = "ImgOk";
            this.ImgOk.NormalImage = global::WelroVel.Properties.Resources.icon8_2;
            this.ImgOk.Size = new System.Drawing.Size(65, 24);
            this.ImgOk.TabIndex = 1;
            this.ImgOk.Text = "确定";
            this.ImgOk.Click += new System.EventHandler(this.ImgOk_Click);
            // 
            // ImgCancel
            // 
            this.ImgCancel.BackColor = System.Drawing.Color.Transparent;
            this.ImgCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgCancel.DownImage = global::WelroVel.Properties.Resources.icon8_1;
            this.ImgCancel.HoverImage = global::WelroVel.Properties.Resources.icon8_1;
            this.ImgCancel.Location = new System.Drawing.Point(150, 95);
            this.ImgCancel.Name = "ImgCancel";
            this.ImgCancel.NormalImage = global::WelroVel.Properties.Resources.icon8_2;
            this.ImgCancel.Size = new System.Drawing.Size(65, 24);
            this.ImgCancel.TabIndex = 2;
            this.ImgCancel.Text = "取消";
            this.ImgCancel.Click += new System.EventHandler(this.ImgCancel_Click);
            // 
            // MessageFrom
            // 
            this.AcceptButton = this.ImgOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::WelroVel.Properties.Resources.warningtip_bg;
            this.CancelButton = this.ImgCancel;
            this.ClientSize = new System.Drawing.Size(265, 140);
            this.Controls.Add(this.ImgCancel);
            this.Controls.Add(this.ImgOk);
            this.Controls.Add(this.LbMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageFrom";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MessageFrom";
            ((System.ComponentModel.ISupportInitialize)(this.ImgOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
