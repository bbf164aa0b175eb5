/*
 * Shows a window that plays one file through a UC_LocalPlayer docked inside pnlContent. The caller
 * sets VideoFilePath before the form is shown, because Load passes it to play and also uses it as
 * the window title. Closing the form stops playback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Client.VlcPlayer;
using WinForm.UI.Forms;

namespace Client.TaltaNia
{
    public class frmLocalPlayer : BaseForm
    {
        private UC_LocalPlayer ucVideoPlayer;
        private IContainer components;
        private Panel pnlContent;
        private int topHeight = 30;
        public string VideoFilePath = "";

        public frmLocalPlayer()
        {
            this.InitializeComponent();

            ucVideoPlayer = new UC_LocalPlayer();
            pnlContent.Controls.Add(ucVideoPlayer);
            ucVideoPlayer.Dock = DockStyle.Fill;
        }

        private void frmPlayer_Load(object sender, EventArgs e)
        {
            // Load lays out the panel once before hooking Resize. This replaces the designer
            // position of (5, 59) with one below a 30-pixel top band.
            ReContentSize();
            this.Resize += new EventHandler(this.FrmPlayer_Resize);

            ucVideoPlayer.play(VideoFilePath);

            this.Text = VideoFilePath;
        }

        private void FrmPlayer_Resize(object sender, EventArgs e)
        {
            ReContentSize();
        }

        public void ReContentSize()
        {
            int contentWidth = this.Width - 4;
            // For a form 1003 wide and 571 high, the panel sits at (2, 30) and measures 999 by
            // 539, leaving 2 pixels at the sides and the bottom.
            int contentHeight = this.Height - topHeight - 2;

            this.pnlContent.Location = new Point(2, topHeight);
            this.pnlContent.Size = new Size(contentWidth, contentHeight);
        }

        private void frmPlayer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ucVideoPlayer != null)
            {
                ucVideoPlayer.Stop();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlContent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Location = new System.Drawing.Point(5, 59);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(910, 478);
            this.pnlContent.TabIndex = 0;
            // 
            // frmPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(28)))), ((int)(((byte)(57)))));
            this.ClientSize = new System.Drawing.Size(1003, 571);
            this.Controls.Add(this.pnlContent);
            this.LogoVisible = false;
            this.Name = "frmPlayer";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmPlayer";
            this.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(28)))), ((int)(((byte)(57)))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPlayer_FormClosing);
            this.Load += new System.EventHandler(this.frmPlayer_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
