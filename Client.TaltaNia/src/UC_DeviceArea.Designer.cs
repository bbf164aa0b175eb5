namespace Client.TaltaNia
{
    partial class UC_DeviceArea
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblTItle = new System.Windows.Forms.Label();
            this.pnlBattery = new System.Windows.Forms.Panel();
            this.lblBatteryPos = new System.Windows.Forms.Label();
            this.btncancelUpload = new System.Windows.Forms.Button();
            this.btnFirst = new System.Windows.Forms.Button();
            this.lblUpLoadMsg = new System.Windows.Forms.Label();
            this.pbBatteryPos = new System.Windows.Forms.ProgressBar();
            this.lblUploadPos = new System.Windows.Forms.Label();
            this.timer_UbseDisCon = new System.Windows.Forms.Timer(this.components);
            this.mpbar = new MaterialSkin.Controls.MaterialProgressBar();
            this.SuspendLayout();
            // 
            // lblNumber
            // 
            this.lblNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumber.AutoSize = true;
            this.lblNumber.BackColor = System.Drawing.Color.White;
            this.lblNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNumber.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNumber.ForeColor = System.Drawing.Color.White;
            this.lblNumber.Location = new System.Drawing.Point(333, 6);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(18, 18);
            this.lblNumber.TabIndex = 5;
            this.lblNumber.Text = "1";
            // 
            // lblTItle
            // 
            this.lblTItle.AutoSize = true;
            this.lblTItle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTItle.ForeColor = System.Drawing.Color.White;
            this.lblTItle.Location = new System.Drawing.Point(48, 11);
            this.lblTItle.Name = "lblTItle";
            this.lblTItle.Size = new System.Drawing.Size(41, 16);
            this.lblTItle.TabIndex = 6;
            this.lblTItle.Text = "空闲";
            // 
            // pnlBattery
            // 
            this.pnlBattery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlBattery.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlBattery.Location = new System.Drawing.Point(296, 111);
            this.pnlBattery.Name = "pnlBattery";
            this.pnlBattery.Size = new System.Drawing.Size(6, 11);
            this.pnlBattery.TabIndex = 7;
            // 
            // lblBatteryPos
            // 
            this.lblBatteryPos.AutoSize = true;
            this.lblBatteryPos.Location = new System.Drawing.Point(309, 110);
            this.lblBatteryPos.Name = "lblBatteryPos";
            this.lblBatteryPos.Size = new System.Drawing.Size(23, 12);
            this.lblBatteryPos.TabIndex = 8;
            this.lblBatteryPos.Text = "50%";
            // 
            // btncancelUpload
            // 
            this.btncancelUpload.Location = new System.Drawing.Point(17, 100);
            this.btncancelUpload.Name = "btncancelUpload";
            this.btncancelUpload.Size = new System.Drawing.Size(75, 23);
            this.btncancelUpload.TabIndex = 10;
            this.btncancelUpload.Text = "取消上传";
            this.btncancelUpload.UseVisualStyleBackColor = true;
            this.btncancelUpload.Visible = false;
            this.btncancelUpload.Click += new System.EventHandler(this.btncancelUpload_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.Location = new System.Drawing.Point(110, 101);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(75, 23);
            this.btnFirst.TabIndex = 10;
            this.btnFirst.Text = "优先";
            this.btnFirst.UseVisualStyleBackColor = true;
            this.btnFirst.Visible = false;
            // 
            // lblUpLoadMsg
            // 
            this.lblUpLoadMsg.AutoSize = true;
            this.lblUpLoadMsg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUpLoadMsg.ForeColor = System.Drawing.Color.White;
            this.lblUpLoadMsg.Location = new System.Drawing.Point(50, 50);
            this.lblUpLoadMsg.Name = "lblUpLoadMsg";
            this.lblUpLoadMsg.Size = new System.Drawing.Size(0, 16);
            this.lblUpLoadMsg.TabIndex = 6;
            // 
            // pbBatteryPos
            // 
            this.pbBatteryPos.Location = new System.Drawing.Point(261, 107);
            this.pbBatteryPos.Name = "pbBatteryPos";
            this.pbBatteryPos.Size = new System.Drawing.Size(37, 17);
            this.pbBatteryPos.Step = 1;
            this.pbBatteryPos.TabIndex = 11;
            this.pbBatteryPos.Value = 50;
            // 
            // lblUploadPos
            // 
            this.lblUploadPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUploadPos.AutoSize = true;
            this.lblUploadPos.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUploadPos.ForeColor = System.Drawing.Color.White;
            this.lblUploadPos.Location = new System.Drawing.Point(319, 50);
            this.lblUploadPos.Name = "lblUploadPos";
            this.lblUploadPos.Size = new System.Drawing.Size(0, 16);
            this.lblUploadPos.TabIndex = 12;
            // 
            // timer_UbseDisCon
            // 
            this.timer_UbseDisCon.Interval = 1000;
            this.timer_UbseDisCon.Tick += new System.EventHandler(this.timer_UbseDisCon_Tick);
            // 
            // mpbar
            // 
            this.mpbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mpbar.BackColor = System.Drawing.Color.White;
            this.mpbar.Depth = 0;
            this.mpbar.Location = new System.Drawing.Point(3, 78);
            this.mpbar.MouseState = MaterialSkin.MouseState.HOVER;
            this.mpbar.Name = "mpbar";
            this.mpbar.Size = new System.Drawing.Size(351, 5);
            this.mpbar.Step = 1;
            this.mpbar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.mpbar.TabIndex = 9;
            // 
            // UC_DeviceArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.Controls.Add(this.lblUploadPos);
            this.Controls.Add(this.pbBatteryPos);
            this.Controls.Add(this.btnFirst);
            this.Controls.Add(this.btncancelUpload);
            this.Controls.Add(this.mpbar);
            this.Controls.Add(this.lblBatteryPos);
            this.Controls.Add(this.pnlBattery);
            this.Controls.Add(this.lblUpLoadMsg);
            this.Controls.Add(this.lblTItle);
            this.Controls.Add(this.lblNumber);
            this.Margin = new System.Windows.Forms.Padding(10);
            this.Name = "UC_DeviceArea";
            this.Size = new System.Drawing.Size(370, 171);
            this.Load += new System.EventHandler(this.UC_DeviceArea_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlBattery;
        private System.Windows.Forms.Label lblBatteryPos;
        private MaterialSkin.Controls.MaterialProgressBar mpbar;
        public System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.ProgressBar pbBatteryPos;
        public System.Windows.Forms.Button btncancelUpload;
        public System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Timer timer_UbseDisCon;
        public System.Windows.Forms.Label lblUpLoadMsg;
        public System.Windows.Forms.Label lblUploadPos;
        public System.Windows.Forms.Label lblTItle;
    }
}
