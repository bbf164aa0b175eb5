namespace Client.Video
{
    partial class frmAiShow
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
            this.picAi = new System.Windows.Forms.PictureBox();
            this.lblTypeTitle = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblDeviceTitle = new System.Windows.Forms.Label();
            this.lblDevice = new System.Windows.Forms.Label();
            this.lblTimeTitle = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picAi)).BeginInit();
            this.SuspendLayout();
            // 
            // picAi
            // 
            this.picAi.BackColor = System.Drawing.Color.Black;
            this.picAi.Location = new System.Drawing.Point(12, 40);
            this.picAi.Name = "picAi";
            this.picAi.Size = new System.Drawing.Size(476, 300);
            this.picAi.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAi.TabIndex = 0;
            this.picAi.TabStop = false;
            // 
            // lblTypeTitle
            // 
            this.lblTypeTitle.AutoSize = true;
            this.lblTypeTitle.ForeColor = System.Drawing.Color.White;
            this.lblTypeTitle.Location = new System.Drawing.Point(12, 352);
            this.lblTypeTitle.Name = "lblTypeTitle";
            this.lblTypeTitle.Size = new System.Drawing.Size(44, 17);
            this.lblTypeTitle.TabIndex = 1;
            this.lblTypeTitle.Text = "Type:";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.ForeColor = System.Drawing.Color.White;
            this.lblType.Location = new System.Drawing.Point(62, 352);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(0, 17);
            this.lblType.TabIndex = 2;
            // 
            // lblDeviceTitle
            // 
            this.lblDeviceTitle.AutoSize = true;
            this.lblDeviceTitle.ForeColor = System.Drawing.Color.White;
            this.lblDeviceTitle.Location = new System.Drawing.Point(12, 378);
            this.lblDeviceTitle.Name = "lblDeviceTitle";
            this.lblDeviceTitle.Size = new System.Drawing.Size(44, 17);
            this.lblDeviceTitle.TabIndex = 3;
            this.lblDeviceTitle.Text = "Device:";
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.ForeColor = System.Drawing.Color.White;
            this.lblDevice.Location = new System.Drawing.Point(62, 378);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(0, 17);
            this.lblDevice.TabIndex = 4;
            // 
            // lblTimeTitle
            // 
            this.lblTimeTitle.AutoSize = true;
            this.lblTimeTitle.ForeColor = System.Drawing.Color.White;
            this.lblTimeTitle.Location = new System.Drawing.Point(12, 404);
            this.lblTimeTitle.Name = "lblTimeTitle";
            this.lblTimeTitle.Size = new System.Drawing.Size(44, 17);
            this.lblTimeTitle.TabIndex = 5;
            this.lblTimeTitle.Text = "Time:";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.ForeColor = System.Drawing.Color.White;
            this.lblTime.Location = new System.Drawing.Point(62, 404);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(0, 17);
            this.lblTime.TabIndex = 6;
            // 
            // frmAiShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 436);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblTimeTitle);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.lblDeviceTitle);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblTypeTitle);
            this.Controls.Add(this.picAi);
            this.LogoVisible = false;
            this.Name = "frmAiShow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AI detection";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAiShow_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picAi)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picAi;
        private System.Windows.Forms.Label lblTypeTitle;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblDeviceTitle;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.Label lblTimeTitle;
        private System.Windows.Forms.Label lblTime;
    }
}
