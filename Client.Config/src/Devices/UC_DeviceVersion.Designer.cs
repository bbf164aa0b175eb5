namespace Client.Config.Devices
{
    partial class UC_DeviceVersion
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnGetDeviceInfo = new System.Windows.Forms.Button();
            this.txtSoftWareVerison = new System.Windows.Forms.TextBox();
            this.txtLinuxVerison = new System.Windows.Forms.TextBox();
            this.txtDevname = new System.Windows.Forms.TextBox();
            this.txtDevId = new System.Windows.Forms.TextBox();
            this.lblSoftWareVerison = new System.Windows.Forms.Label();
            this.lblLinuxVerison = new System.Windows.Forms.Label();
            this.lblDevName = new System.Windows.Forms.Label();
            this.lblDevId = new System.Windows.Forms.Label();
            this.time_Get = new System.Windows.Forms.Timer(this.components);
            this.lblbattery = new System.Windows.Forms.Label();
            this.txtBattery = new System.Windows.Forms.TextBox();
            this.lblnetwork = new System.Windows.Forms.Label();
            this.lblRecording = new System.Windows.Forms.Label();
            this.lbltotalSize = new System.Windows.Forms.Label();
            this.txtTotalSize = new System.Windows.Forms.TextBox();
            this.lblFreeSize = new System.Windows.Forms.Label();
            this.txtUseSize = new System.Windows.Forms.TextBox();
            this.lblGPS = new System.Windows.Forms.Label();
            this.txtLngLat = new System.Windows.Forms.TextBox();
            this.lblpeopleNo = new System.Windows.Forms.Label();
            this.txtPeopleNo = new System.Windows.Forms.TextBox();
            this.lblpeopleName = new System.Windows.Forms.Label();
            this.txtPeopleName = new System.Windows.Forms.TextBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.cbkNetwork = new System.Windows.Forms.ComboBox();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.switchRecordOpen = new CxFlatUI.CxFlatSwitch();
            this.cbkCameraId = new System.Windows.Forms.ComboBox();
            this.lblCameraId = new System.Windows.Forms.Label();
            this.btnRestart = new System.Windows.Forms.Button();
            this.lblPeopleUnit = new System.Windows.Forms.Label();
            this.txtPeopleUnit = new System.Windows.Forms.TextBox();
            this.lblSignal = new System.Windows.Forms.Label();
            this.txtSignal = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // btnGetDeviceInfo
            // 
            this.btnGetDeviceInfo.Location = new System.Drawing.Point(211, 372);
            this.btnGetDeviceInfo.Name = "btnGetDeviceInfo";
            this.btnGetDeviceInfo.Size = new System.Drawing.Size(75, 23);
            this.btnGetDeviceInfo.TabIndex = 16;
            this.btnGetDeviceInfo.Text = "获取";
            this.btnGetDeviceInfo.UseVisualStyleBackColor = true;
            this.btnGetDeviceInfo.Click += new System.EventHandler(this.btnGetDeviceInfo_Click);
            // 
            // txtSoftWareVerison
            // 
            this.txtSoftWareVerison.Location = new System.Drawing.Point(144, 81);
            this.txtSoftWareVerison.Name = "txtSoftWareVerison";
            this.txtSoftWareVerison.ReadOnly = true;
            this.txtSoftWareVerison.Size = new System.Drawing.Size(304, 21);
            this.txtSoftWareVerison.TabIndex = 12;
            // 
            // txtLinuxVerison
            // 
            this.txtLinuxVerison.Location = new System.Drawing.Point(144, 57);
            this.txtLinuxVerison.Name = "txtLinuxVerison";
            this.txtLinuxVerison.ReadOnly = true;
            this.txtLinuxVerison.Size = new System.Drawing.Size(304, 21);
            this.txtLinuxVerison.TabIndex = 11;
            // 
            // txtDevname
            // 
            this.txtDevname.Location = new System.Drawing.Point(144, 33);
            this.txtDevname.Name = "txtDevname";
            this.txtDevname.ReadOnly = true;
            this.txtDevname.Size = new System.Drawing.Size(304, 21);
            this.txtDevname.TabIndex = 14;
            // 
            // txtDevId
            // 
            this.txtDevId.Location = new System.Drawing.Point(144, 9);
            this.txtDevId.Name = "txtDevId";
            this.txtDevId.ReadOnly = true;
            this.txtDevId.Size = new System.Drawing.Size(304, 21);
            this.txtDevId.TabIndex = 10;
            // 
            // lblSoftWareVerison
            // 
            this.lblSoftWareVerison.AutoSize = true;
            this.lblSoftWareVerison.Location = new System.Drawing.Point(29, 84);
            this.lblSoftWareVerison.Name = "lblSoftWareVerison";
            this.lblSoftWareVerison.Size = new System.Drawing.Size(53, 12);
            this.lblSoftWareVerison.TabIndex = 6;
            this.lblSoftWareVerison.Text = "软件版本";
            // 
            // lblLinuxVerison
            // 
            this.lblLinuxVerison.AutoSize = true;
            this.lblLinuxVerison.Location = new System.Drawing.Point(29, 60);
            this.lblLinuxVerison.Name = "lblLinuxVerison";
            this.lblLinuxVerison.Size = new System.Drawing.Size(53, 12);
            this.lblLinuxVerison.TabIndex = 5;
            this.lblLinuxVerison.Text = "系统版本";
            // 
            // lblDevName
            // 
            this.lblDevName.AutoSize = true;
            this.lblDevName.Location = new System.Drawing.Point(29, 36);
            this.lblDevName.Name = "lblDevName";
            this.lblDevName.Size = new System.Drawing.Size(53, 12);
            this.lblDevName.TabIndex = 8;
            this.lblDevName.Text = "设备名称";
            // 
            // lblDevId
            // 
            this.lblDevId.AutoSize = true;
            this.lblDevId.Location = new System.Drawing.Point(29, 12);
            this.lblDevId.Name = "lblDevId";
            this.lblDevId.Size = new System.Drawing.Size(41, 12);
            this.lblDevId.TabIndex = 7;
            this.lblDevId.Text = "设备ID";
            // 
            // time_Get
            // 
            this.time_Get.Interval = 500;
            // 
            // lblbattery
            // 
            this.lblbattery.AutoSize = true;
            this.lblbattery.Location = new System.Drawing.Point(29, 109);
            this.lblbattery.Name = "lblbattery";
            this.lblbattery.Size = new System.Drawing.Size(53, 12);
            this.lblbattery.TabIndex = 6;
            this.lblbattery.Text = "当前电量";
            // 
            // txtBattery
            // 
            this.txtBattery.Location = new System.Drawing.Point(144, 106);
            this.txtBattery.Name = "txtBattery";
            this.txtBattery.ReadOnly = true;
            this.txtBattery.Size = new System.Drawing.Size(304, 21);
            this.txtBattery.TabIndex = 12;
            // 
            // lblnetwork
            // 
            this.lblnetwork.AutoSize = true;
            this.lblnetwork.Location = new System.Drawing.Point(29, 204);
            this.lblnetwork.Name = "lblnetwork";
            this.lblnetwork.Size = new System.Drawing.Size(53, 12);
            this.lblnetwork.TabIndex = 6;
            this.lblnetwork.Text = "当前网络";
            // 
            // lblRecording
            // 
            this.lblRecording.AutoSize = true;
            this.lblRecording.Location = new System.Drawing.Point(29, 349);
            this.lblRecording.Name = "lblRecording";
            this.lblRecording.Size = new System.Drawing.Size(53, 12);
            this.lblRecording.TabIndex = 6;
            this.lblRecording.Text = "录像状态";
            // 
            // lbltotalSize
            // 
            this.lbltotalSize.AutoSize = true;
            this.lbltotalSize.Location = new System.Drawing.Point(29, 133);
            this.lbltotalSize.Name = "lbltotalSize";
            this.lbltotalSize.Size = new System.Drawing.Size(41, 12);
            this.lbltotalSize.TabIndex = 6;
            this.lbltotalSize.Text = "总容量";
            // 
            // txtTotalSize
            // 
            this.txtTotalSize.Location = new System.Drawing.Point(144, 130);
            this.txtTotalSize.Name = "txtTotalSize";
            this.txtTotalSize.ReadOnly = true;
            this.txtTotalSize.Size = new System.Drawing.Size(304, 21);
            this.txtTotalSize.TabIndex = 12;
            // 
            // lblFreeSize
            // 
            this.lblFreeSize.AutoSize = true;
            this.lblFreeSize.Location = new System.Drawing.Point(29, 157);
            this.lblFreeSize.Name = "lblFreeSize";
            this.lblFreeSize.Size = new System.Drawing.Size(53, 12);
            this.lblFreeSize.TabIndex = 6;
            this.lblFreeSize.Text = "剩余容量";
            // 
            // txtUseSize
            // 
            this.txtUseSize.Location = new System.Drawing.Point(144, 154);
            this.txtUseSize.Name = "txtUseSize";
            this.txtUseSize.ReadOnly = true;
            this.txtUseSize.Size = new System.Drawing.Size(304, 21);
            this.txtUseSize.TabIndex = 12;
            // 
            // lblGPS
            // 
            this.lblGPS.AutoSize = true;
            this.lblGPS.Location = new System.Drawing.Point(29, 181);
            this.lblGPS.Name = "lblGPS";
            this.lblGPS.Size = new System.Drawing.Size(53, 12);
            this.lblGPS.TabIndex = 6;
            this.lblGPS.Text = "当前坐标";
            // 
            // txtLngLat
            // 
            this.txtLngLat.Location = new System.Drawing.Point(144, 178);
            this.txtLngLat.Name = "txtLngLat";
            this.txtLngLat.ReadOnly = true;
            this.txtLngLat.Size = new System.Drawing.Size(304, 21);
            this.txtLngLat.TabIndex = 12;
            // 
            // lblpeopleNo
            // 
            this.lblpeopleNo.AutoSize = true;
            this.lblpeopleNo.Location = new System.Drawing.Point(29, 253);
            this.lblpeopleNo.Name = "lblpeopleNo";
            this.lblpeopleNo.Size = new System.Drawing.Size(41, 12);
            this.lblpeopleNo.TabIndex = 6;
            this.lblpeopleNo.Text = "员工号";
            // 
            // txtPeopleNo
            // 
            this.txtPeopleNo.Location = new System.Drawing.Point(144, 250);
            this.txtPeopleNo.Name = "txtPeopleNo";
            this.txtPeopleNo.Size = new System.Drawing.Size(304, 21);
            this.txtPeopleNo.TabIndex = 12;
            // 
            // lblpeopleName
            // 
            this.lblpeopleName.AutoSize = true;
            this.lblpeopleName.Location = new System.Drawing.Point(29, 283);
            this.lblpeopleName.Name = "lblpeopleName";
            this.lblpeopleName.Size = new System.Drawing.Size(29, 12);
            this.lblpeopleName.TabIndex = 6;
            this.lblpeopleName.Text = "姓名";
            // 
            // txtPeopleName
            // 
            this.txtPeopleName.Location = new System.Drawing.Point(144, 274);
            this.txtPeopleName.Name = "txtPeopleName";
            this.txtPeopleName.Size = new System.Drawing.Size(304, 21);
            this.txtPeopleName.TabIndex = 12;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(292, 372);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 16;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // cbkNetwork
            // 
            this.cbkNetwork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkNetwork.FormattingEnabled = true;
            this.cbkNetwork.Location = new System.Drawing.Point(144, 203);
            this.cbkNetwork.Name = "cbkNetwork";
            this.cbkNetwork.Size = new System.Drawing.Size(304, 20);
            this.cbkNetwork.TabIndex = 18;
            // 
            // picLoading
            // 
            this.picLoading.Location = new System.Drawing.Point(144, 371);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(49, 40);
            this.picLoading.TabIndex = 17;
            this.picLoading.TabStop = false;
            // 
            // switchRecordOpen
            // 
            this.switchRecordOpen.AutoSize = true;
            this.switchRecordOpen.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.switchRecordOpen.Location = new System.Drawing.Point(144, 345);
            this.switchRecordOpen.Name = "switchRecordOpen";
            this.switchRecordOpen.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.switchRecordOpen.Size = new System.Drawing.Size(40, 20);
            this.switchRecordOpen.TabIndex = 42;
            this.switchRecordOpen.Text = "cxFlatSwitch1";
            this.switchRecordOpen.UseVisualStyleBackColor = true;
            this.switchRecordOpen.CheckedChanged += new System.EventHandler(this.switchRecordOpen_CheckedChanged);
            // 
            // cbkCameraId
            // 
            this.cbkCameraId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkCameraId.FormattingEnabled = true;
            this.cbkCameraId.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.cbkCameraId.Location = new System.Drawing.Point(144, 322);
            this.cbkCameraId.Name = "cbkCameraId";
            this.cbkCameraId.Size = new System.Drawing.Size(304, 20);
            this.cbkCameraId.TabIndex = 44;
            // 
            // lblCameraId
            // 
            this.lblCameraId.AutoSize = true;
            this.lblCameraId.Location = new System.Drawing.Point(29, 325);
            this.lblCameraId.Name = "lblCameraId";
            this.lblCameraId.Size = new System.Drawing.Size(53, 12);
            this.lblCameraId.TabIndex = 43;
            this.lblCameraId.Text = "摄像头Id";
            // 
            // btnRestart
            // 
            this.btnRestart.Location = new System.Drawing.Point(373, 371);
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.Size = new System.Drawing.Size(75, 23);
            this.btnRestart.TabIndex = 16;
            this.btnRestart.Text = "重启";
            this.btnRestart.UseVisualStyleBackColor = true;
            this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
            // 
            // lblPeopleUnit
            // 
            this.lblPeopleUnit.AutoSize = true;
            this.lblPeopleUnit.Location = new System.Drawing.Point(29, 307);
            this.lblPeopleUnit.Name = "lblPeopleUnit";
            this.lblPeopleUnit.Size = new System.Drawing.Size(29, 12);
            this.lblPeopleUnit.TabIndex = 6;
            this.lblPeopleUnit.Text = "单位";
            // 
            // txtPeopleUnit
            // 
            this.txtPeopleUnit.Location = new System.Drawing.Point(144, 298);
            this.txtPeopleUnit.Name = "txtPeopleUnit";
            this.txtPeopleUnit.Size = new System.Drawing.Size(304, 21);
            this.txtPeopleUnit.TabIndex = 12;
            // 
            // lblSignal
            // 
            this.lblSignal.AutoSize = true;
            this.lblSignal.Location = new System.Drawing.Point(29, 231);
            this.lblSignal.Name = "lblSignal";
            this.lblSignal.Size = new System.Drawing.Size(29, 12);
            this.lblSignal.TabIndex = 6;
            this.lblSignal.Text = "信号";
            // 
            // txtSignal
            // 
            this.txtSignal.Location = new System.Drawing.Point(144, 226);
            this.txtSignal.Name = "txtSignal";
            this.txtSignal.ReadOnly = true;
            this.txtSignal.Size = new System.Drawing.Size(304, 21);
            this.txtSignal.TabIndex = 12;
            // 
            // UC_DeviceVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbkCameraId);
            this.Controls.Add(this.lblCameraId);
            this.Controls.Add(this.switchRecordOpen);
            this.Controls.Add(this.cbkNetwork);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.btnRestart);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnGetDeviceInfo);
            this.Controls.Add(this.txtPeopleUnit);
            this.Controls.Add(this.txtPeopleName);
            this.Controls.Add(this.txtPeopleNo);
            this.Controls.Add(this.txtSignal);
            this.Controls.Add(this.txtLngLat);
            this.Controls.Add(this.lblPeopleUnit);
            this.Controls.Add(this.txtUseSize);
            this.Controls.Add(this.lblpeopleName);
            this.Controls.Add(this.txtTotalSize);
            this.Controls.Add(this.lblSignal);
            this.Controls.Add(this.lblpeopleNo);
            this.Controls.Add(this.lblGPS);
            this.Controls.Add(this.lblFreeSize);
            this.Controls.Add(this.txtBattery);
            this.Controls.Add(this.lbltotalSize);
            this.Controls.Add(this.txtSoftWareVerison);
            this.Controls.Add(this.lblRecording);
            this.Controls.Add(this.txtLinuxVerison);
            this.Controls.Add(this.lblnetwork);
            this.Controls.Add(this.txtDevname);
            this.Controls.Add(this.lblbattery);
            this.Controls.Add(this.txtDevId);
            this.Controls.Add(this.lblSoftWareVerison);
            this.Controls.Add(this.lblLinuxVerison);
            this.Controls.Add(this.lblDevName);
            this.Controls.Add(this.lblDevId);
            this.Name = "UC_DeviceVersion";
            this.Size = new System.Drawing.Size(723, 516);
            this.Load += new System.EventHandler(this.UC_DeviceVersion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Button btnGetDeviceInfo;
        private System.Windows.Forms.TextBox txtSoftWareVerison;
        private System.Windows.Forms.TextBox txtLinuxVerison;
        private System.Windows.Forms.TextBox txtDevname;
        private System.Windows.Forms.TextBox txtDevId;
        private System.Windows.Forms.Label lblSoftWareVerison;
        private System.Windows.Forms.Label lblLinuxVerison;
        private System.Windows.Forms.Label lblDevName;
        private System.Windows.Forms.Label lblDevId;
        private System.Windows.Forms.Timer time_Get;
        private System.Windows.Forms.Label lblbattery;
        private System.Windows.Forms.TextBox txtBattery;
        private System.Windows.Forms.Label lblnetwork;
        private System.Windows.Forms.Label lblRecording;
        private System.Windows.Forms.Label lbltotalSize;
        private System.Windows.Forms.TextBox txtTotalSize;
        private System.Windows.Forms.Label lblFreeSize;
        private System.Windows.Forms.TextBox txtUseSize;
        private System.Windows.Forms.Label lblGPS;
        private System.Windows.Forms.TextBox txtLngLat;
        private System.Windows.Forms.Label lblpeopleNo;
        private System.Windows.Forms.TextBox txtPeopleNo;
        private System.Windows.Forms.Label lblpeopleName;
        private System.Windows.Forms.TextBox txtPeopleName;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.ComboBox cbkNetwork;
        private CxFlatUI.CxFlatSwitch switchRecordOpen;
        private System.Windows.Forms.ComboBox cbkCameraId;
        private System.Windows.Forms.Label lblCameraId;
        private System.Windows.Forms.Button btnRestart;
        private System.Windows.Forms.Label lblPeopleUnit;
        private System.Windows.Forms.TextBox txtPeopleUnit;
        private System.Windows.Forms.Label lblSignal;
        private System.Windows.Forms.TextBox txtSignal;
    }
}
