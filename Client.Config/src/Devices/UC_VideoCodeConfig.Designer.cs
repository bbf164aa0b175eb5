namespace Client.Config.Devices
{
    partial class UC_VideoCodeConfig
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cbkEnCodeType = new System.Windows.Forms.ComboBox();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnGetDeviceInfo = new System.Windows.Forms.Button();
            this.lblRecordLen = new System.Windows.Forms.Label();
            this.lblvideoRate = new System.Windows.Forms.Label();
            this.lblDecodeType = new System.Windows.Forms.Label();
            this.txtDevname = new System.Windows.Forms.TextBox();
            this.txtDevId = new System.Windows.Forms.TextBox();
            this.lblDevName = new System.Windows.Forms.Label();
            this.lblDevId = new System.Windows.Forms.Label();
            this.lblresolving = new System.Windows.Forms.Label();
            this.cbkvideoSize = new System.Windows.Forms.ComboBox();
            this.tabRecordDecode = new System.Windows.Forms.TabControl();
            this.tpageRecord = new System.Windows.Forms.TabPage();
            this.cbkChannelId = new System.Windows.Forms.ComboBox();
            this.lblChannelId = new System.Windows.Forms.Label();
            this.switchAutoCover = new CxFlatUI.CxFlatSwitch();
            this.lblLoopRecord = new System.Windows.Forms.Label();
            this.txtbpsRate = new DevComponents.Editors.IntegerInput();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtfps = new DevComponents.Editors.IntegerInput();
            this.cbkRecordLen = new System.Windows.Forms.ComboBox();
            this.tpageNet = new System.Windows.Forms.TabPage();
            this.cbkNetChannelId = new System.Windows.Forms.ComboBox();
            this.lblNetChannelId = new System.Windows.Forms.Label();
            this.txtNetBpsRate = new DevComponents.Editors.IntegerInput();
            this.label4 = new System.Windows.Forms.Label();
            this.lblNetBps = new System.Windows.Forms.Label();
            this.txtNetfps = new DevComponents.Editors.IntegerInput();
            this.txtNetDevId = new System.Windows.Forms.TextBox();
            this.cbkNetVideoSize = new System.Windows.Forms.ComboBox();
            this.lblNetDevId = new System.Windows.Forms.Label();
            this.lblNetDevName = new System.Windows.Forms.Label();
            this.picNetLoading = new System.Windows.Forms.PictureBox();
            this.txtNetDevName = new System.Windows.Forms.TextBox();
            this.btnNetSet = new System.Windows.Forms.Button();
            this.btnNetGet = new System.Windows.Forms.Button();
            this.lblNetVideoRate = new System.Windows.Forms.Label();
            this.lblNetResolving = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.tabRecordDecode.SuspendLayout();
            this.tpageRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtbpsRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfps)).BeginInit();
            this.tpageNet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetBpsRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetfps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNetLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // cbkEnCodeType
            // 
            this.cbkEnCodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkEnCodeType.FormattingEnabled = true;
            this.cbkEnCodeType.Items.AddRange(new object[] {
            "H264",
            "H265",});
            this.cbkEnCodeType.Location = new System.Drawing.Point(109, 123);
            this.cbkEnCodeType.Name = "cbkEnCodeType";
            this.cbkEnCodeType.Size = new System.Drawing.Size(268, 20);
            this.cbkEnCodeType.TabIndex = 45;
            // 
            // picLoading
            // 
            this.picLoading.Location = new System.Drawing.Point(126, 255);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(49, 40);
            this.picLoading.TabIndex = 44;
            this.picLoading.TabStop = false;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(303, 255);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 43;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnGetDeviceInfo
            // 
            this.btnGetDeviceInfo.Location = new System.Drawing.Point(204, 255);
            this.btnGetDeviceInfo.Name = "btnGetDeviceInfo";
            this.btnGetDeviceInfo.Size = new System.Drawing.Size(75, 23);
            this.btnGetDeviceInfo.TabIndex = 42;
            this.btnGetDeviceInfo.Text = "获取";
            this.btnGetDeviceInfo.UseVisualStyleBackColor = true;
            this.btnGetDeviceInfo.Click += new System.EventHandler(this.btnGetDeviceInfo_Click);
            // 
            // lblRecordLen
            // 
            this.lblRecordLen.AutoSize = true;
            this.lblRecordLen.Location = new System.Drawing.Point(11, 209);
            this.lblRecordLen.Name = "lblRecordLen";
            this.lblRecordLen.Size = new System.Drawing.Size(53, 12);
            this.lblRecordLen.TabIndex = 27;
            this.lblRecordLen.Text = "录像长度";
            // 
            // lblvideoRate
            // 
            this.lblvideoRate.AutoSize = true;
            this.lblvideoRate.Location = new System.Drawing.Point(11, 182);
            this.lblvideoRate.Name = "lblvideoRate";
            this.lblvideoRate.Size = new System.Drawing.Size(29, 12);
            this.lblvideoRate.TabIndex = 28;
            this.lblvideoRate.Text = "帧率";
            // 
            // lblDecodeType
            // 
            this.lblDecodeType.AutoSize = true;
            this.lblDecodeType.Location = new System.Drawing.Point(11, 124);
            this.lblDecodeType.Name = "lblDecodeType";
            this.lblDecodeType.Size = new System.Drawing.Size(53, 12);
            this.lblDecodeType.TabIndex = 23;
            this.lblDecodeType.Text = "编码类型";
            // 
            // txtDevname
            // 
            this.txtDevname.Location = new System.Drawing.Point(110, 65);
            this.txtDevname.Name = "txtDevname";
            this.txtDevname.ReadOnly = true;
            this.txtDevname.Size = new System.Drawing.Size(268, 21);
            this.txtDevname.TabIndex = 41;
            // 
            // txtDevId
            // 
            this.txtDevId.Location = new System.Drawing.Point(110, 38);
            this.txtDevId.Name = "txtDevId";
            this.txtDevId.ReadOnly = true;
            this.txtDevId.Size = new System.Drawing.Size(268, 21);
            this.txtDevId.TabIndex = 31;
            // 
            // lblDevName
            // 
            this.lblDevName.AutoSize = true;
            this.lblDevName.Location = new System.Drawing.Point(12, 68);
            this.lblDevName.Name = "lblDevName";
            this.lblDevName.Size = new System.Drawing.Size(53, 12);
            this.lblDevName.TabIndex = 30;
            this.lblDevName.Text = "设备名称";
            // 
            // lblDevId
            // 
            this.lblDevId.AutoSize = true;
            this.lblDevId.Location = new System.Drawing.Point(12, 41);
            this.lblDevId.Name = "lblDevId";
            this.lblDevId.Size = new System.Drawing.Size(41, 12);
            this.lblDevId.TabIndex = 29;
            this.lblDevId.Text = "设备ID";
            // 
            // lblresolving
            // 
            this.lblresolving.AutoSize = true;
            this.lblresolving.Location = new System.Drawing.Point(11, 152);
            this.lblresolving.Name = "lblresolving";
            this.lblresolving.Size = new System.Drawing.Size(41, 12);
            this.lblresolving.TabIndex = 23;
            this.lblresolving.Text = "分辨率";
            // 
            // cbkvideoSize
            // 
            this.cbkvideoSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkvideoSize.FormattingEnabled = true;
            this.cbkvideoSize.Location = new System.Drawing.Point(109, 151);
            this.cbkvideoSize.Name = "cbkvideoSize";
            this.cbkvideoSize.Size = new System.Drawing.Size(268, 20);
            this.cbkvideoSize.TabIndex = 45;
            // 
            // tabRecordDecode
            // 
            this.tabRecordDecode.Controls.Add(this.tpageRecord);
            this.tabRecordDecode.Controls.Add(this.tpageNet);
            this.tabRecordDecode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabRecordDecode.Location = new System.Drawing.Point(0, 0);
            this.tabRecordDecode.Name = "tabRecordDecode";
            this.tabRecordDecode.SelectedIndex = 0;
            this.tabRecordDecode.Size = new System.Drawing.Size(753, 635);
            this.tabRecordDecode.TabIndex = 46;
            // 
            // tpageRecord
            // 
            this.tpageRecord.BackColor = System.Drawing.SystemColors.Control;
            this.tpageRecord.Controls.Add(this.cbkChannelId);
            this.tpageRecord.Controls.Add(this.lblChannelId);
            this.tpageRecord.Controls.Add(this.switchAutoCover);
            this.tpageRecord.Controls.Add(this.lblLoopRecord);
            this.tpageRecord.Controls.Add(this.txtbpsRate);
            this.tpageRecord.Controls.Add(this.label11);
            this.tpageRecord.Controls.Add(this.label10);
            this.tpageRecord.Controls.Add(this.txtfps);
            this.tpageRecord.Controls.Add(this.cbkRecordLen);
            this.tpageRecord.Controls.Add(this.txtDevId);
            this.tpageRecord.Controls.Add(this.cbkvideoSize);
            this.tpageRecord.Controls.Add(this.lblDevId);
            this.tpageRecord.Controls.Add(this.cbkEnCodeType);
            this.tpageRecord.Controls.Add(this.lblDevName);
            this.tpageRecord.Controls.Add(this.picLoading);
            this.tpageRecord.Controls.Add(this.txtDevname);
            this.tpageRecord.Controls.Add(this.btnSet);
            this.tpageRecord.Controls.Add(this.lblDecodeType);
            this.tpageRecord.Controls.Add(this.btnGetDeviceInfo);
            this.tpageRecord.Controls.Add(this.lblvideoRate);
            this.tpageRecord.Controls.Add(this.lblresolving);
            this.tpageRecord.Controls.Add(this.lblRecordLen);
            this.tpageRecord.Location = new System.Drawing.Point(4, 22);
            this.tpageRecord.Name = "tpageRecord";
            this.tpageRecord.Padding = new System.Windows.Forms.Padding(3);
            this.tpageRecord.Size = new System.Drawing.Size(745, 609);
            this.tpageRecord.TabIndex = 0;
            this.tpageRecord.Text = "录像编码";
            // 
            // cbkChannelId
            // 
            this.cbkChannelId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkChannelId.FormattingEnabled = true;
            this.cbkChannelId.Location = new System.Drawing.Point(108, 12);
            this.cbkChannelId.Name = "cbkChannelId";
            this.cbkChannelId.Size = new System.Drawing.Size(269, 20);
            this.cbkChannelId.TabIndex = 55;
            this.cbkChannelId.SelectedIndexChanged += new System.EventHandler(this.cbkChannelId_SelectedIndexChanged);
            // 
            // lblChannelId
            // 
            this.lblChannelId.AutoSize = true;
            this.lblChannelId.Location = new System.Drawing.Point(9, 12);
            this.lblChannelId.Name = "lblChannelId";
            this.lblChannelId.Size = new System.Drawing.Size(41, 12);
            this.lblChannelId.TabIndex = 54;
            this.lblChannelId.Text = "通道ID";
            // 
            // switchAutoCover
            // 
            this.switchAutoCover.AutoSize = true;
            this.switchAutoCover.BackColor = System.Drawing.Color.Transparent;
            this.switchAutoCover.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.switchAutoCover.Location = new System.Drawing.Point(109, 97);
            this.switchAutoCover.Name = "switchAutoCover";
            this.switchAutoCover.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.switchAutoCover.Size = new System.Drawing.Size(40, 20);
            this.switchAutoCover.TabIndex = 53;
            this.switchAutoCover.Text = "cxFlatSwitch1";
            this.switchAutoCover.UseVisualStyleBackColor = false;
            // 
            // lblLoopRecord
            // 
            this.lblLoopRecord.AutoSize = true;
            this.lblLoopRecord.Location = new System.Drawing.Point(11, 99);
            this.lblLoopRecord.Name = "lblLoopRecord";
            this.lblLoopRecord.Size = new System.Drawing.Size(53, 12);
            this.lblLoopRecord.TabIndex = 52;
            this.lblLoopRecord.Text = "循环录像";
            // 
            // txtbpsRate
            // 
            // 
            // 
            // 
            this.txtbpsRate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtbpsRate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txtbpsRate.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtbpsRate.Location = new System.Drawing.Point(108, 326);
            this.txtbpsRate.MaxValue = 4096;
            this.txtbpsRate.MinValue = 300;
            this.txtbpsRate.Name = "txtbpsRate";
            this.txtbpsRate.ShowUpDown = true;
            this.txtbpsRate.Size = new System.Drawing.Size(269, 21);
            this.txtbpsRate.TabIndex = 51;
            this.txtbpsRate.Value = 300;
            this.txtbpsRate.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(383, 329);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 50;
            this.label11.Text = "Kbps";
            this.label11.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 327);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 48;
            this.label10.Text = "码率";
            this.label10.Visible = false;
            // 
            // txtfps
            // 
            // 
            // 
            // 
            this.txtfps.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtfps.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txtfps.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtfps.Location = new System.Drawing.Point(109, 177);
            this.txtfps.MaxValue = 120;
            this.txtfps.MinValue = 5;
            this.txtfps.Name = "txtfps";
            this.txtfps.ShowUpDown = true;
            this.txtfps.Size = new System.Drawing.Size(269, 21);
            this.txtfps.TabIndex = 47;
            this.txtfps.Value = 30;
            // 
            // cbkRecordLen
            // 
            this.cbkRecordLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkRecordLen.FormattingEnabled = true;
            this.cbkRecordLen.Location = new System.Drawing.Point(109, 209);
            this.cbkRecordLen.Name = "cbkRecordLen";
            this.cbkRecordLen.Size = new System.Drawing.Size(268, 20);
            this.cbkRecordLen.TabIndex = 46;
            // 
            // tpageNet
            // 
            this.tpageNet.BackColor = System.Drawing.SystemColors.Control;
            this.tpageNet.Controls.Add(this.cbkNetChannelId);
            this.tpageNet.Controls.Add(this.lblNetChannelId);
            this.tpageNet.Controls.Add(this.txtNetBpsRate);
            this.tpageNet.Controls.Add(this.label4);
            this.tpageNet.Controls.Add(this.lblNetBps);
            this.tpageNet.Controls.Add(this.txtNetfps);
            this.tpageNet.Controls.Add(this.txtNetDevId);
            this.tpageNet.Controls.Add(this.cbkNetVideoSize);
            this.tpageNet.Controls.Add(this.lblNetDevId);
            this.tpageNet.Controls.Add(this.lblNetDevName);
            this.tpageNet.Controls.Add(this.picNetLoading);
            this.tpageNet.Controls.Add(this.txtNetDevName);
            this.tpageNet.Controls.Add(this.btnNetSet);
            this.tpageNet.Controls.Add(this.btnNetGet);
            this.tpageNet.Controls.Add(this.lblNetVideoRate);
            this.tpageNet.Controls.Add(this.lblNetResolving);
            this.tpageNet.Location = new System.Drawing.Point(4, 22);
            this.tpageNet.Name = "tpageNet";
            this.tpageNet.Padding = new System.Windows.Forms.Padding(3);
            this.tpageNet.Size = new System.Drawing.Size(745, 609);
            this.tpageNet.TabIndex = 1;
            this.tpageNet.Text = "网传编码";
            // 
            // cbkNetChannelId
            // 
            this.cbkNetChannelId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkNetChannelId.FormattingEnabled = true;
            this.cbkNetChannelId.Location = new System.Drawing.Point(115, 12);
            this.cbkNetChannelId.Name = "cbkNetChannelId";
            this.cbkNetChannelId.Size = new System.Drawing.Size(269, 20);
            this.cbkNetChannelId.TabIndex = 73;
            this.cbkNetChannelId.SelectedIndexChanged += new System.EventHandler(this.cbkNetChannelId_SelectedIndexChanged);
            // 
            // lblNetChannelId
            // 
            this.lblNetChannelId.AutoSize = true;
            this.lblNetChannelId.Location = new System.Drawing.Point(16, 12);
            this.lblNetChannelId.Name = "lblNetChannelId";
            this.lblNetChannelId.Size = new System.Drawing.Size(41, 12);
            this.lblNetChannelId.TabIndex = 72;
            this.lblNetChannelId.Text = "通道ID";
            // 
            // txtNetBpsRate
            // 
            // 
            // 
            // 
            this.txtNetBpsRate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtNetBpsRate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txtNetBpsRate.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtNetBpsRate.Location = new System.Drawing.Point(117, 155);
            this.txtNetBpsRate.MaxValue = 4096;
            this.txtNetBpsRate.MinValue = 300;
            this.txtNetBpsRate.Name = "txtNetBpsRate";
            this.txtNetBpsRate.ShowUpDown = true;
            this.txtNetBpsRate.Size = new System.Drawing.Size(269, 21);
            this.txtNetBpsRate.TabIndex = 71;
            this.txtNetBpsRate.Value = 300;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(392, 158);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 70;
            this.label4.Text = "Kbps";
            // 
            // lblNetBps
            // 
            this.lblNetBps.AutoSize = true;
            this.lblNetBps.Location = new System.Drawing.Point(21, 160);
            this.lblNetBps.Name = "lblNetBps";
            this.lblNetBps.Size = new System.Drawing.Size(29, 12);
            this.lblNetBps.TabIndex = 69;
            this.lblNetBps.Text = "码率";
            // 
            // txtNetfps
            // 
            // 
            // 
            // 
            this.txtNetfps.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtNetfps.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txtNetfps.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtNetfps.Location = new System.Drawing.Point(117, 123);
            this.txtNetfps.MaxValue = 120;
            this.txtNetfps.MinValue = 5;
            this.txtNetfps.Name = "txtNetfps";
            this.txtNetfps.ShowUpDown = true;
            this.txtNetfps.Size = new System.Drawing.Size(269, 21);
            this.txtNetfps.TabIndex = 68;
            this.txtNetfps.Value = 30;
            // 
            // txtNetDevId
            // 
            this.txtNetDevId.Location = new System.Drawing.Point(117, 38);
            this.txtNetDevId.Name = "txtNetDevId";
            this.txtNetDevId.ReadOnly = true;
            this.txtNetDevId.Size = new System.Drawing.Size(268, 21);
            this.txtNetDevId.TabIndex = 60;
            // 
            // cbkNetVideoSize
            // 
            this.cbkNetVideoSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkNetVideoSize.FormattingEnabled = true;
            this.cbkNetVideoSize.Location = new System.Drawing.Point(117, 97);
            this.cbkNetVideoSize.Name = "cbkNetVideoSize";
            this.cbkNetVideoSize.Size = new System.Drawing.Size(268, 20);
            this.cbkNetVideoSize.TabIndex = 65;
            // 
            // lblNetDevId
            // 
            this.lblNetDevId.AutoSize = true;
            this.lblNetDevId.Location = new System.Drawing.Point(20, 45);
            this.lblNetDevId.Name = "lblNetDevId";
            this.lblNetDevId.Size = new System.Drawing.Size(41, 12);
            this.lblNetDevId.TabIndex = 58;
            this.lblNetDevId.Text = "设备ID";
            // 
            // lblNetDevName
            // 
            this.lblNetDevName.AutoSize = true;
            this.lblNetDevName.Location = new System.Drawing.Point(20, 72);
            this.lblNetDevName.Name = "lblNetDevName";
            this.lblNetDevName.Size = new System.Drawing.Size(53, 12);
            this.lblNetDevName.TabIndex = 59;
            this.lblNetDevName.Text = "设备名称";
            // 
            // picNetLoading
            // 
            this.picNetLoading.Location = new System.Drawing.Point(132, 194);
            this.picNetLoading.Name = "picNetLoading";
            this.picNetLoading.Size = new System.Drawing.Size(49, 40);
            this.picNetLoading.TabIndex = 64;
            this.picNetLoading.TabStop = false;
            this.picNetLoading.Visible = false;
            // 
            // txtNetDevName
            // 
            this.txtNetDevName.Location = new System.Drawing.Point(117, 65);
            this.txtNetDevName.Name = "txtNetDevName";
            this.txtNetDevName.ReadOnly = true;
            this.txtNetDevName.Size = new System.Drawing.Size(268, 21);
            this.txtNetDevName.TabIndex = 61;
            // 
            // btnNetSet
            // 
            this.btnNetSet.Location = new System.Drawing.Point(309, 200);
            this.btnNetSet.Name = "btnNetSet";
            this.btnNetSet.Size = new System.Drawing.Size(75, 23);
            this.btnNetSet.TabIndex = 63;
            this.btnNetSet.Text = "设置";
            this.btnNetSet.UseVisualStyleBackColor = true;
            this.btnNetSet.Click += new System.EventHandler(this.btnNetSet_Click);
            // 
            // btnNetGet
            // 
            this.btnNetGet.Location = new System.Drawing.Point(210, 200);
            this.btnNetGet.Name = "btnNetGet";
            this.btnNetGet.Size = new System.Drawing.Size(75, 23);
            this.btnNetGet.TabIndex = 62;
            this.btnNetGet.Text = "获取";
            this.btnNetGet.UseVisualStyleBackColor = true;
            this.btnNetGet.Click += new System.EventHandler(this.btnNetGet_Click);
            // 
            // lblNetVideoRate
            // 
            this.lblNetVideoRate.AutoSize = true;
            this.lblNetVideoRate.Location = new System.Drawing.Point(21, 127);
            this.lblNetVideoRate.Name = "lblNetVideoRate";
            this.lblNetVideoRate.Size = new System.Drawing.Size(29, 12);
            this.lblNetVideoRate.TabIndex = 57;
            this.lblNetVideoRate.Text = "帧率";
            // 
            // lblNetResolving
            // 
            this.lblNetResolving.AutoSize = true;
            this.lblNetResolving.Location = new System.Drawing.Point(20, 102);
            this.lblNetResolving.Name = "lblNetResolving";
            this.lblNetResolving.Size = new System.Drawing.Size(41, 12);
            this.lblNetResolving.TabIndex = 55;
            this.lblNetResolving.Text = "分辨率";
            // 
            // UC_VideoCodeConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabRecordDecode);
            this.Name = "UC_VideoCodeConfig";
            this.Size = new System.Drawing.Size(753, 635);
            this.Load += new System.EventHandler(this.UC_VideoCodeConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.tabRecordDecode.ResumeLayout(false);
            this.tpageRecord.ResumeLayout(false);
            this.tpageRecord.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtbpsRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfps)).EndInit();
            this.tpageNet.ResumeLayout(false);
            this.tpageNet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetBpsRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetfps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNetLoading)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ComboBox cbkEnCodeType;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnGetDeviceInfo;
        private System.Windows.Forms.Label lblRecordLen;
        private System.Windows.Forms.Label lblvideoRate;
        private System.Windows.Forms.Label lblDecodeType;
        private System.Windows.Forms.TextBox txtDevname;
        private System.Windows.Forms.TextBox txtDevId;
        private System.Windows.Forms.Label lblDevName;
        private System.Windows.Forms.Label lblDevId;
        private System.Windows.Forms.Label lblresolving;
        private System.Windows.Forms.ComboBox cbkvideoSize;
        private System.Windows.Forms.TabControl tabRecordDecode;
        private System.Windows.Forms.TabPage tpageRecord;
        private System.Windows.Forms.TabPage tpageNet;
        private System.Windows.Forms.Label label10;
        private DevComponents.Editors.IntegerInput txtfps;
        private System.Windows.Forms.ComboBox cbkRecordLen;
        private System.Windows.Forms.Label label11;
        private DevComponents.Editors.IntegerInput txtbpsRate;
        private System.Windows.Forms.Label lblLoopRecord;
        private CxFlatUI.CxFlatSwitch switchAutoCover;
        private DevComponents.Editors.IntegerInput txtNetBpsRate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblNetBps;
        private DevComponents.Editors.IntegerInput txtNetfps;
        private System.Windows.Forms.TextBox txtNetDevId;
        private System.Windows.Forms.ComboBox cbkNetVideoSize;
        private System.Windows.Forms.Label lblNetDevId;
        private System.Windows.Forms.Label lblNetDevName;
        private System.Windows.Forms.PictureBox picNetLoading;
        private System.Windows.Forms.TextBox txtNetDevName;
        private System.Windows.Forms.Button btnNetSet;
        private System.Windows.Forms.Button btnNetGet;
        private System.Windows.Forms.Label lblNetVideoRate;
        private System.Windows.Forms.Label lblNetResolving;

        private System.Windows.Forms.ComboBox cbkChannelId;
        private System.Windows.Forms.Label lblChannelId;

        private System.Windows.Forms.ComboBox cbkNetChannelId;
        private System.Windows.Forms.Label lblNetChannelId;
    }
}
