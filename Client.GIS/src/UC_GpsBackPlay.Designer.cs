namespace Client.GIS
{
    partial class UC_GpsBackPlay
    {
        private System.ComponentModel.IContainer components = null;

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
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.lblDevId = new System.Windows.Forms.Label();
            this.txtDevName = new System.Windows.Forms.TextBox();
            this.btnSelectDeviceName = new CxFlatUI.Controls.CxFlatButton();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new CxFlatUI.Controls.CxFlatButton();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.cbkSpeed = new System.Windows.Forms.ComboBox();
            this.btnPlay = new CxFlatUI.Controls.CxFlatButton();
            this.ucGisPlayer = new Client.GIS.UC_GisPlayer();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.lblDevId);
            this.pnlLeft.Controls.Add(this.txtDevName);
            this.pnlLeft.Controls.Add(this.btnSelectDeviceName);
            this.pnlLeft.Controls.Add(this.lblStartTime);
            this.pnlLeft.Controls.Add(this.dtpStartTime);
            this.pnlLeft.Controls.Add(this.lblEndTime);
            this.pnlLeft.Controls.Add(this.dtpEndTime);
            this.pnlLeft.Controls.Add(this.btnOK);
            this.pnlLeft.Controls.Add(this.lblSpeed);
            this.pnlLeft.Controls.Add(this.cbkSpeed);
            this.pnlLeft.Controls.Add(this.btnPlay);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(220, 560);
            this.pnlLeft.TabIndex = 0;
            // 
            // lblDevId
            // 
            this.lblDevId.AutoSize = true;
            this.lblDevId.ForeColor = System.Drawing.Color.White;
            this.lblDevId.Location = new System.Drawing.Point(12, 16);
            this.lblDevId.Name = "lblDevId";
            this.lblDevId.Size = new System.Drawing.Size(29, 12);
            this.lblDevId.TabIndex = 0;
            this.lblDevId.Text = "Device";
            // 
            // txtDevName
            // 
            this.txtDevName.Location = new System.Drawing.Point(12, 36);
            this.txtDevName.Name = "txtDevName";
            this.txtDevName.ReadOnly = true;
            this.txtDevName.Size = new System.Drawing.Size(196, 21);
            this.txtDevName.TabIndex = 1;
            // 
            // btnSelectDeviceName
            // 
            this.btnSelectDeviceName.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnSelectDeviceName.Location = new System.Drawing.Point(12, 64);
            this.btnSelectDeviceName.Name = "btnSelectDeviceName";
            this.btnSelectDeviceName.Size = new System.Drawing.Size(196, 28);
            this.btnSelectDeviceName.TabIndex = 2;
            this.btnSelectDeviceName.Text = "Select device";
            this.btnSelectDeviceName.Click += new System.EventHandler(this.btnSelectDeviceName_Click);
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.ForeColor = System.Drawing.Color.White;
            this.lblStartTime.Location = new System.Drawing.Point(12, 104);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(53, 12);
            this.lblStartTime.TabIndex = 3;
            this.lblStartTime.Text = "Start time";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(12, 124);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(196, 21);
            this.dtpStartTime.TabIndex = 4;
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.ForeColor = System.Drawing.Color.White;
            this.lblEndTime.Location = new System.Drawing.Point(12, 156);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(53, 12);
            this.lblEndTime.TabIndex = 5;
            this.lblEndTime.Text = "End time";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(12, 176);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(196, 21);
            this.dtpEndTime.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnOK.Location = new System.Drawing.Point(12, 212);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(196, 28);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "Search";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.ForeColor = System.Drawing.Color.White;
            this.lblSpeed.Location = new System.Drawing.Point(12, 256);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(29, 12);
            this.lblSpeed.TabIndex = 8;
            this.lblSpeed.Text = "Speed";
            // 
            // cbkSpeed
            // 
            this.cbkSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkSpeed.Items.AddRange(new object[] {
            "1X",
            "2X",
            "4X",
            "8X"});
            this.cbkSpeed.Location = new System.Drawing.Point(12, 276);
            this.cbkSpeed.Name = "cbkSpeed";
            this.cbkSpeed.Size = new System.Drawing.Size(196, 20);
            this.cbkSpeed.TabIndex = 9;
            this.cbkSpeed.SelectedIndexChanged += new System.EventHandler(this.cbkSpeed_SelectedIndexChanged);
            // 
            // btnPlay
            // 
            this.btnPlay.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnPlay.Location = new System.Drawing.Point(12, 308);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(196, 28);
            this.btnPlay.TabIndex = 10;
            this.btnPlay.Text = "Play";
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // ucGisPlayer
            // 
            this.ucGisPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGisPlayer.Location = new System.Drawing.Point(220, 0);
            this.ucGisPlayer.Name = "ucGisPlayer";
            this.ucGisPlayer.Size = new System.Drawing.Size(780, 560);
            this.ucGisPlayer.TabIndex = 1;
            // 
            // UC_GpsBackPlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucGisPlayer);
            this.Controls.Add(this.pnlLeft);
            this.Name = "UC_GpsBackPlay";
            this.Size = new System.Drawing.Size(1000, 560);
            this.Load += new System.EventHandler(this.UC_GpsBackPlay_Load);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Label lblDevId;
        private System.Windows.Forms.TextBox txtDevName;
        private CxFlatUI.Controls.CxFlatButton btnSelectDeviceName;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private CxFlatUI.Controls.CxFlatButton btnOK;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.ComboBox cbkSpeed;
        private CxFlatUI.Controls.CxFlatButton btnPlay;
        private Client.GIS.UC_GisPlayer ucGisPlayer;
    }
}
