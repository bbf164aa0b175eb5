namespace Client.Config.Devices
{
    partial class UC_RecordConfig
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblDevId = new System.Windows.Forms.Label();
            this.txtDevId = new System.Windows.Forms.TextBox();
            this.lblDevName = new System.Windows.Forms.Label();
            this.txtDevname = new System.Windows.Forms.TextBox();
            this.lblEnable = new System.Windows.Forms.Label();
            this.switchEnable = new CxFlatUI.CxFlatSwitch();
            this.grpTime = new System.Windows.Forms.GroupBox();
            this.lblMon = new System.Windows.Forms.Label();
            this.txtMon = new System.Windows.Forms.TextBox();
            this.lblTues = new System.Windows.Forms.Label();
            this.txtTues = new System.Windows.Forms.TextBox();
            this.lblWed = new System.Windows.Forms.Label();
            this.txtWed = new System.Windows.Forms.TextBox();
            this.lblThur = new System.Windows.Forms.Label();
            this.txtThur = new System.Windows.Forms.TextBox();
            this.lblFri = new System.Windows.Forms.Label();
            this.txtFri = new System.Windows.Forms.TextBox();
            this.lblSat = new System.Windows.Forms.Label();
            this.txtSat = new System.Windows.Forms.TextBox();
            this.lblSun = new System.Windows.Forms.Label();
            this.txtSun = new System.Windows.Forms.TextBox();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.btnGetDeviceInfo = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.grpTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDevId
            // 
            this.lblDevId.AutoSize = true;
            this.lblDevId.Location = new System.Drawing.Point(24, 16);
            this.lblDevId.Name = "lblDevId";
            this.lblDevId.Size = new System.Drawing.Size(100, 12);
            this.lblDevId.TabIndex = 0;
            this.lblDevId.Text = "Device ID:";
            // 
            // txtDevId
            // 
            this.txtDevId.Location = new System.Drawing.Point(181, 12);
            this.txtDevId.ReadOnly = true;
            this.txtDevId.Name = "txtDevId";
            this.txtDevId.Size = new System.Drawing.Size(304, 21);
            this.txtDevId.TabIndex = 1;
            // 
            // lblDevName
            // 
            this.lblDevName.AutoSize = true;
            this.lblDevName.Location = new System.Drawing.Point(24, 46);
            this.lblDevName.Name = "lblDevName";
            this.lblDevName.Size = new System.Drawing.Size(100, 12);
            this.lblDevName.TabIndex = 2;
            this.lblDevName.Text = "Device name:";
            // 
            // txtDevname
            // 
            this.txtDevname.Location = new System.Drawing.Point(181, 42);
            this.txtDevname.ReadOnly = true;
            this.txtDevname.Name = "txtDevname";
            this.txtDevname.Size = new System.Drawing.Size(304, 21);
            this.txtDevname.TabIndex = 3;
            // 
            // lblEnable
            // 
            this.lblEnable.AutoSize = true;
            this.lblEnable.Location = new System.Drawing.Point(24, 76);
            this.lblEnable.Name = "lblEnable";
            this.lblEnable.Size = new System.Drawing.Size(100, 12);
            this.lblEnable.TabIndex = 4;
            this.lblEnable.Text = "Enable recording:";
            // 
            // switchEnable
            // 
            this.switchEnable.AutoSize = true;
            this.switchEnable.BackColor = System.Drawing.Color.Transparent;
            this.switchEnable.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.switchEnable.Location = new System.Drawing.Point(181, 72);
            this.switchEnable.Name = "switchEnable";
            this.switchEnable.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.switchEnable.Size = new System.Drawing.Size(40, 20);
            this.switchEnable.TabIndex = 5;
            this.switchEnable.UseVisualStyleBackColor = false;
            // 
            // grpTime
            // 
            this.grpTime.Controls.Add(this.lblMon);
            this.grpTime.Controls.Add(this.txtMon);
            this.grpTime.Controls.Add(this.lblTues);
            this.grpTime.Controls.Add(this.txtTues);
            this.grpTime.Controls.Add(this.lblWed);
            this.grpTime.Controls.Add(this.txtWed);
            this.grpTime.Controls.Add(this.lblThur);
            this.grpTime.Controls.Add(this.txtThur);
            this.grpTime.Controls.Add(this.lblFri);
            this.grpTime.Controls.Add(this.txtFri);
            this.grpTime.Controls.Add(this.lblSat);
            this.grpTime.Controls.Add(this.txtSat);
            this.grpTime.Controls.Add(this.lblSun);
            this.grpTime.Controls.Add(this.txtSun);
            this.grpTime.Location = new System.Drawing.Point(24, 102);
            this.grpTime.Name = "grpTime";
            this.grpTime.Size = new System.Drawing.Size(475, 215);
            this.grpTime.TabIndex = 6;
            this.grpTime.TabStop = false;
            this.grpTime.Text = "Time periods";
            // 
            // lblMon
            // 
            this.lblMon.AutoSize = true;
            this.lblMon.Location = new System.Drawing.Point(14, 24);
            this.lblMon.Name = "lblMon";
            this.lblMon.Size = new System.Drawing.Size(29, 12);
            this.lblMon.TabIndex = 0;
            this.lblMon.Text = "Monday";
            // 
            // txtMon
            // 
            this.txtMon.Location = new System.Drawing.Point(157, 20);
            this.txtMon.Name = "txtMon";
            this.txtMon.Size = new System.Drawing.Size(304, 21);
            this.txtMon.TabIndex = 1;
            // 
            // lblTues
            // 
            this.lblTues.AutoSize = true;
            this.lblTues.Location = new System.Drawing.Point(14, 51);
            this.lblTues.Name = "lblTues";
            this.lblTues.Size = new System.Drawing.Size(29, 12);
            this.lblTues.TabIndex = 2;
            this.lblTues.Text = "Tuesday";
            // 
            // txtTues
            // 
            this.txtTues.Location = new System.Drawing.Point(157, 47);
            this.txtTues.Name = "txtTues";
            this.txtTues.Size = new System.Drawing.Size(304, 21);
            this.txtTues.TabIndex = 3;
            // 
            // lblWed
            // 
            this.lblWed.AutoSize = true;
            this.lblWed.Location = new System.Drawing.Point(14, 78);
            this.lblWed.Name = "lblWed";
            this.lblWed.Size = new System.Drawing.Size(29, 12);
            this.lblWed.TabIndex = 4;
            this.lblWed.Text = "Wednesday";
            // 
            // txtWed
            // 
            this.txtWed.Location = new System.Drawing.Point(157, 74);
            this.txtWed.Name = "txtWed";
            this.txtWed.Size = new System.Drawing.Size(304, 21);
            this.txtWed.TabIndex = 5;
            // 
            // lblThur
            // 
            this.lblThur.AutoSize = true;
            this.lblThur.Location = new System.Drawing.Point(14, 105);
            this.lblThur.Name = "lblThur";
            this.lblThur.Size = new System.Drawing.Size(29, 12);
            this.lblThur.TabIndex = 6;
            this.lblThur.Text = "Thursday";
            // 
            // txtThur
            // 
            this.txtThur.Location = new System.Drawing.Point(157, 101);
            this.txtThur.Name = "txtThur";
            this.txtThur.Size = new System.Drawing.Size(304, 21);
            this.txtThur.TabIndex = 7;
            // 
            // lblFri
            // 
            this.lblFri.AutoSize = true;
            this.lblFri.Location = new System.Drawing.Point(14, 132);
            this.lblFri.Name = "lblFri";
            this.lblFri.Size = new System.Drawing.Size(29, 12);
            this.lblFri.TabIndex = 8;
            this.lblFri.Text = "Friday";
            // 
            // txtFri
            // 
            this.txtFri.Location = new System.Drawing.Point(157, 128);
            this.txtFri.Name = "txtFri";
            this.txtFri.Size = new System.Drawing.Size(304, 21);
            this.txtFri.TabIndex = 9;
            // 
            // lblSat
            // 
            this.lblSat.AutoSize = true;
            this.lblSat.Location = new System.Drawing.Point(14, 159);
            this.lblSat.Name = "lblSat";
            this.lblSat.Size = new System.Drawing.Size(29, 12);
            this.lblSat.TabIndex = 10;
            this.lblSat.Text = "Saturday";
            // 
            // txtSat
            // 
            this.txtSat.Location = new System.Drawing.Point(157, 155);
            this.txtSat.Name = "txtSat";
            this.txtSat.Size = new System.Drawing.Size(304, 21);
            this.txtSat.TabIndex = 11;
            // 
            // lblSun
            // 
            this.lblSun.AutoSize = true;
            this.lblSun.Location = new System.Drawing.Point(14, 186);
            this.lblSun.Name = "lblSun";
            this.lblSun.Size = new System.Drawing.Size(29, 12);
            this.lblSun.TabIndex = 12;
            this.lblSun.Text = "Sunday";
            // 
            // txtSun
            // 
            this.txtSun.Location = new System.Drawing.Point(157, 182);
            this.txtSun.Name = "txtSun";
            this.txtSun.Size = new System.Drawing.Size(304, 21);
            this.txtSun.TabIndex = 13;
            // 
            // picLoading
            // 
            this.picLoading.Location = new System.Drawing.Point(242, 322);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(49, 40);
            this.picLoading.TabIndex = 7;
            this.picLoading.TabStop = false;
            // 
            // btnGetDeviceInfo
            // 
            this.btnGetDeviceInfo.Location = new System.Drawing.Point(311, 327);
            this.btnGetDeviceInfo.Name = "btnGetDeviceInfo";
            this.btnGetDeviceInfo.Size = new System.Drawing.Size(75, 23);
            this.btnGetDeviceInfo.TabIndex = 8;
            this.btnGetDeviceInfo.Text = "Get";
            this.btnGetDeviceInfo.UseVisualStyleBackColor = true;
            this.btnGetDeviceInfo.Click += new System.EventHandler(this.btnGetDeviceInfo_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(410, 327);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 9;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // UC_RecordConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnGetDeviceInfo);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.grpTime);
            this.Controls.Add(this.switchEnable);
            this.Controls.Add(this.lblEnable);
            this.Controls.Add(this.txtDevname);
            this.Controls.Add(this.lblDevName);
            this.Controls.Add(this.txtDevId);
            this.Controls.Add(this.lblDevId);
            this.Name = "UC_RecordConfig";
            this.Size = new System.Drawing.Size(520, 367);
            this.Load += new System.EventHandler(this.UC_RecordConfig_Load);
            this.grpTime.ResumeLayout(false);
            this.grpTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDevId;
        private System.Windows.Forms.TextBox txtDevId;
        private System.Windows.Forms.Label lblDevName;
        private System.Windows.Forms.TextBox txtDevname;
        private System.Windows.Forms.Label lblEnable;
        private CxFlatUI.CxFlatSwitch switchEnable;
        private System.Windows.Forms.GroupBox grpTime;
        private System.Windows.Forms.Label lblMon;
        private System.Windows.Forms.TextBox txtMon;
        private System.Windows.Forms.Label lblTues;
        private System.Windows.Forms.TextBox txtTues;
        private System.Windows.Forms.Label lblWed;
        private System.Windows.Forms.TextBox txtWed;
        private System.Windows.Forms.Label lblThur;
        private System.Windows.Forms.TextBox txtThur;
        private System.Windows.Forms.Label lblFri;
        private System.Windows.Forms.TextBox txtFri;
        private System.Windows.Forms.Label lblSat;
        private System.Windows.Forms.TextBox txtSat;
        private System.Windows.Forms.Label lblSun;
        private System.Windows.Forms.TextBox txtSun;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Button btnGetDeviceInfo;
        private System.Windows.Forms.Button btnSet;
    }
}
