namespace Client.Config.Devices
{
    partial class UC_UploadConfig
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
            this.lblNetModel = new System.Windows.Forms.Label();
            this.cbkNetModel = new System.Windows.Forms.ComboBox();
            this.lblUploadType = new System.Windows.Forms.Label();
            this.cbkUploadType = new System.Windows.Forms.ComboBox();
            this.lblUploadedDel = new System.Windows.Forms.Label();
            this.switchUploadedDel = new CxFlatUI.CxFlatSwitch();
            this.lblTop = new System.Windows.Forms.Label();
            this.txtTop = new System.Windows.Forms.NumericUpDown();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtTop)).BeginInit();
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
            this.lblEnable.Text = "Enable upload:";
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
            // lblNetModel
            // 
            this.lblNetModel.AutoSize = true;
            this.lblNetModel.Location = new System.Drawing.Point(24, 106);
            this.lblNetModel.Name = "lblNetModel";
            this.lblNetModel.Size = new System.Drawing.Size(100, 12);
            this.lblNetModel.TabIndex = 6;
            this.lblNetModel.Text = "Upload network:";
            // 
            // cbkNetModel
            // 
            this.cbkNetModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkNetModel.FormattingEnabled = true;
            this.cbkNetModel.Items.AddRange(new object[] {
            "All",
            "Wired",
            "Wireless",
            "Unknown"});
            this.cbkNetModel.Location = new System.Drawing.Point(181, 102);
            this.cbkNetModel.Name = "cbkNetModel";
            this.cbkNetModel.Size = new System.Drawing.Size(304, 20);
            this.cbkNetModel.TabIndex = 7;
            // 
            // lblUploadType
            // 
            this.lblUploadType.AutoSize = true;
            this.lblUploadType.Location = new System.Drawing.Point(24, 136);
            this.lblUploadType.Name = "lblUploadType";
            this.lblUploadType.Size = new System.Drawing.Size(100, 12);
            this.lblUploadType.TabIndex = 8;
            this.lblUploadType.Text = "Upload mode:";
            // 
            // cbkUploadType
            // 
            this.cbkUploadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkUploadType.FormattingEnabled = true;
            this.cbkUploadType.Items.AddRange(new object[] {
            "Not uploaded only",
            "All",
            "15 days of video within 10s"});
            this.cbkUploadType.Location = new System.Drawing.Point(181, 132);
            this.cbkUploadType.Name = "cbkUploadType";
            this.cbkUploadType.Size = new System.Drawing.Size(304, 20);
            this.cbkUploadType.TabIndex = 9;
            // 
            // lblUploadedDel
            // 
            this.lblUploadedDel.AutoSize = true;
            this.lblUploadedDel.Location = new System.Drawing.Point(24, 166);
            this.lblUploadedDel.Name = "lblUploadedDel";
            this.lblUploadedDel.Size = new System.Drawing.Size(100, 12);
            this.lblUploadedDel.TabIndex = 10;
            this.lblUploadedDel.Text = "Delete after upload:";
            // 
            // switchUploadedDel
            // 
            this.switchUploadedDel.AutoSize = true;
            this.switchUploadedDel.BackColor = System.Drawing.Color.Transparent;
            this.switchUploadedDel.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.switchUploadedDel.Location = new System.Drawing.Point(181, 162);
            this.switchUploadedDel.Name = "switchUploadedDel";
            this.switchUploadedDel.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.switchUploadedDel.Size = new System.Drawing.Size(40, 20);
            this.switchUploadedDel.TabIndex = 11;
            this.switchUploadedDel.UseVisualStyleBackColor = false;
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Location = new System.Drawing.Point(24, 196);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(100, 12);
            this.lblTop.TabIndex = 12;
            this.lblTop.Text = "Max space used:";
            // 
            // txtTop
            // 
            this.txtTop.Location = new System.Drawing.Point(181, 192);
            this.txtTop.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.txtTop.Name = "txtTop";
            this.txtTop.Size = new System.Drawing.Size(120, 21);
            this.txtTop.TabIndex = 13;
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
            this.grpTime.Location = new System.Drawing.Point(24, 222);
            this.grpTime.Name = "grpTime";
            this.grpTime.Size = new System.Drawing.Size(475, 215);
            this.grpTime.TabIndex = 14;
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
            this.picLoading.Location = new System.Drawing.Point(242, 442);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(49, 40);
            this.picLoading.TabIndex = 15;
            this.picLoading.TabStop = false;
            // 
            // btnGetDeviceInfo
            // 
            this.btnGetDeviceInfo.Location = new System.Drawing.Point(311, 447);
            this.btnGetDeviceInfo.Name = "btnGetDeviceInfo";
            this.btnGetDeviceInfo.Size = new System.Drawing.Size(75, 23);
            this.btnGetDeviceInfo.TabIndex = 16;
            this.btnGetDeviceInfo.Text = "Get";
            this.btnGetDeviceInfo.UseVisualStyleBackColor = true;
            this.btnGetDeviceInfo.Click += new System.EventHandler(this.btnGetDeviceInfo_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(410, 447);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 17;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // UC_UploadConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnGetDeviceInfo);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.grpTime);
            this.Controls.Add(this.txtTop);
            this.Controls.Add(this.lblTop);
            this.Controls.Add(this.switchUploadedDel);
            this.Controls.Add(this.lblUploadedDel);
            this.Controls.Add(this.cbkUploadType);
            this.Controls.Add(this.lblUploadType);
            this.Controls.Add(this.cbkNetModel);
            this.Controls.Add(this.lblNetModel);
            this.Controls.Add(this.switchEnable);
            this.Controls.Add(this.lblEnable);
            this.Controls.Add(this.txtDevname);
            this.Controls.Add(this.lblDevName);
            this.Controls.Add(this.txtDevId);
            this.Controls.Add(this.lblDevId);
            this.Name = "UC_UploadConfig";
            this.Size = new System.Drawing.Size(520, 487);
            this.Load += new System.EventHandler(this.UC_UploadConfig_Load);
            this.grpTime.ResumeLayout(false);
            this.grpTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTop)).EndInit();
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
        private System.Windows.Forms.Label lblNetModel;
        private System.Windows.Forms.ComboBox cbkNetModel;
        private System.Windows.Forms.Label lblUploadType;
        private System.Windows.Forms.ComboBox cbkUploadType;
        private System.Windows.Forms.Label lblUploadedDel;
        private CxFlatUI.CxFlatSwitch switchUploadedDel;
        private System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.NumericUpDown txtTop;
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
