using System.Windows.Forms;

namespace Client.Video.Meeting
{
    partial class frmGroupMeeting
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGroupMeeting));
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblTile = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.Transparent;
            this.pnlContent.Location = new System.Drawing.Point(12, 46);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(366, 268);
            this.pnlContent.TabIndex = 0;
            // 
            // lblTile
            // 
            this.lblTile.AutoSize = true;
            this.lblTile.ForeColor = System.Drawing.Color.White;
            this.lblTile.Location = new System.Drawing.Point(12, 9);
            this.lblTile.Name = "lblTile";
            this.lblTile.Size = new System.Drawing.Size(43, 17);
            this.lblTile.TabIndex = 1;
            this.lblTile.Text = "label1";
            // 
            // frmGroupMeeting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(28)))), ((int)(((byte)(57)))));
            this.ClientSize = new System.Drawing.Size(1124, 677);
            this.Controls.Add(this.lblTile);
            this.Controls.Add(this.pnlContent);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LogoVisible = false;
            this.Name = "frmGroupMeeting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(28)))), ((int)(((byte)(57)))));
            this.Activated += new System.EventHandler(this.frmGroupMeeting_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVideoAudioMeeting_FormClosing);
            this.Load += new System.EventHandler(this.frmGroupMeeting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Label lblTile;
    }
}
