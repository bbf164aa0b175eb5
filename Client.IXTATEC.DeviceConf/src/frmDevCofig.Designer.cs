namespace Client.IXTATEC.DeviceConf
{
    partial class frmDevCofig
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

        private void InitializeComponent()
        {
            this.tabConfig = new System.Windows.Forms.TabControl();
            this.tpageWifi = new System.Windows.Forms.TabPage();
            this.chkWifiEnable = new System.Windows.Forms.CheckBox();
            this.lblWifiSsid = new System.Windows.Forms.Label();
            this.txtWifiSsid = new System.Windows.Forms.TextBox();
            this.lblWifiPassword = new System.Windows.Forms.Label();
            this.txtWifiPassword = new System.Windows.Forms.TextBox();
            this.lblWifiIp = new System.Windows.Forms.Label();
            this.txtWifiIp = new System.Windows.Forms.TextBox();
            this.lblWifiMac = new System.Windows.Forms.Label();
            this.txtWifiMac = new System.Windows.Forms.TextBox();
            this.tpageCompany = new System.Windows.Forms.TabPage();
            this.lblUnitId = new System.Windows.Forms.Label();
            this.txtUnitId = new System.Windows.Forms.TextBox();
            this.lblUnitName = new System.Windows.Forms.Label();
            this.txtUnitName = new System.Windows.Forms.TextBox();
            this.lblUserId = new System.Windows.Forms.Label();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblScreenPsk = new System.Windows.Forms.Label();
            this.txtScreenPsk = new System.Windows.Forms.TextBox();
            this.tpageCenter = new System.Windows.Forms.TabPage();
            this.chkBabelstar = new System.Windows.Forms.CheckBox();
            this.lblCenterAddress = new System.Windows.Forms.Label();
            this.txtCenterAddress = new System.Windows.Forms.TextBox();
            this.lblCenterPort = new System.Windows.Forms.Label();
            this.numCenterPort = new System.Windows.Forms.NumericUpDown();
            this.tpageTime = new System.Windows.Forms.TabPage();
            this.lblDevTime = new System.Windows.Forms.Label();
            this.txtDevTime = new System.Windows.Forms.TextBox();
            this.lblTimeZone = new System.Windows.Forms.Label();
            this.cbkTimeZone = new System.Windows.Forms.ComboBox();
            this.lblTimeZoneId = new System.Windows.Forms.Label();
            this.numTimeZoneId = new System.Windows.Forms.NumericUpDown();
            this.chkNtpEnable = new System.Windows.Forms.CheckBox();
            this.lblNtpAddress = new System.Windows.Forms.Label();
            this.txtNtpAddress = new System.Windows.Forms.TextBox();
            this.tpageDecode = new System.Windows.Forms.TabPage();
            this.lblStreamId = new System.Windows.Forms.Label();
            this.cbkStreamId = new System.Windows.Forms.ComboBox();
            this.lblVideoSize = new System.Windows.Forms.Label();
            this.cbkVideoSize = new System.Windows.Forms.ComboBox();
            this.lblFramerate = new System.Windows.Forms.Label();
            this.numFramerate = new System.Windows.Forms.NumericUpDown();
            this.lblBitrate = new System.Windows.Forms.Label();
            this.numBitrate = new System.Windows.Forms.NumericUpDown();
            this.lblGop = new System.Windows.Forms.Label();
            this.numGop = new System.Windows.Forms.NumericUpDown();
            this.lblMsg = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnGet = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.tabConfig.SuspendLayout();
            this.tpageWifi.SuspendLayout();
            this.tpageCompany.SuspendLayout();
            this.tpageCenter.SuspendLayout();
            this.tpageTime.SuspendLayout();
            this.tpageDecode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCenterPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeZoneId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFramerate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBitrate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // tabConfig
            // 
            this.tabConfig.Controls.Add(this.tpageWifi);
            this.tabConfig.Controls.Add(this.tpageCompany);
            this.tabConfig.Controls.Add(this.tpageCenter);
            this.tabConfig.Controls.Add(this.tpageTime);
            this.tabConfig.Controls.Add(this.tpageDecode);
            this.tabConfig.Location = new System.Drawing.Point(3, 30);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.SelectedIndex = 0;
            this.tabConfig.Size = new System.Drawing.Size(594, 220);
            this.tabConfig.TabIndex = 0;
            this.tabConfig.SelectedIndexChanged += new System.EventHandler(this.tabConfig_SelectedIndexChanged);
            // 
            // tpageWifi
            // 
            this.tpageWifi.Controls.Add(this.chkWifiEnable);
            this.tpageWifi.Controls.Add(this.lblWifiSsid);
            this.tpageWifi.Controls.Add(this.txtWifiSsid);
            this.tpageWifi.Controls.Add(this.lblWifiPassword);
            this.tpageWifi.Controls.Add(this.txtWifiPassword);
            this.tpageWifi.Controls.Add(this.lblWifiIp);
            this.tpageWifi.Controls.Add(this.txtWifiIp);
            this.tpageWifi.Controls.Add(this.lblWifiMac);
            this.tpageWifi.Controls.Add(this.txtWifiMac);
            this.tpageWifi.Location = new System.Drawing.Point(4, 22);
            this.tpageWifi.Name = "tpageWifi";
            this.tpageWifi.Padding = new System.Windows.Forms.Padding(3);
            this.tpageWifi.Size = new System.Drawing.Size(586, 194);
            this.tpageWifi.TabIndex = 0;
            this.tpageWifi.Text = "Wi-Fi";
            this.tpageWifi.UseVisualStyleBackColor = true;
            // 
            // chkWifiEnable
            // 
            this.chkWifiEnable.AutoSize = true;
            this.chkWifiEnable.Location = new System.Drawing.Point(130, 20);
            this.chkWifiEnable.Name = "chkWifiEnable";
            this.chkWifiEnable.Size = new System.Drawing.Size(150, 16);
            this.chkWifiEnable.TabIndex = 0;
            this.chkWifiEnable.Text = "Wi-Fi";
            this.chkWifiEnable.UseVisualStyleBackColor = true;
            // 
            // lblWifiSsid
            // 
            this.lblWifiSsid.AutoSize = true;
            this.lblWifiSsid.Location = new System.Drawing.Point(20, 58);
            this.lblWifiSsid.Name = "lblWifiSsid";
            this.lblWifiSsid.Size = new System.Drawing.Size(100, 12);
            this.lblWifiSsid.TabIndex = 1;
            this.lblWifiSsid.Text = "SSID";
            // 
            // txtWifiSsid
            // 
            this.txtWifiSsid.Location = new System.Drawing.Point(130, 54);
            this.txtWifiSsid.Name = "txtWifiSsid";
            this.txtWifiSsid.Size = new System.Drawing.Size(300, 21);
            this.txtWifiSsid.TabIndex = 2;
            // 
            // lblWifiPassword
            // 
            this.lblWifiPassword.AutoSize = true;
            this.lblWifiPassword.Location = new System.Drawing.Point(20, 92);
            this.lblWifiPassword.Name = "lblWifiPassword";
            this.lblWifiPassword.Size = new System.Drawing.Size(100, 12);
            this.lblWifiPassword.TabIndex = 3;
            this.lblWifiPassword.Text = "Password";
            // 
            // txtWifiPassword
            // 
            this.txtWifiPassword.Location = new System.Drawing.Point(130, 88);
            this.txtWifiPassword.Name = "txtWifiPassword";
            this.txtWifiPassword.Size = new System.Drawing.Size(300, 21);
            this.txtWifiPassword.TabIndex = 4;
            // 
            // lblWifiIp
            // 
            this.lblWifiIp.AutoSize = true;
            this.lblWifiIp.Location = new System.Drawing.Point(20, 126);
            this.lblWifiIp.Name = "lblWifiIp";
            this.lblWifiIp.Size = new System.Drawing.Size(100, 12);
            this.lblWifiIp.TabIndex = 5;
            this.lblWifiIp.Text = "IP address";
            // 
            // txtWifiIp
            // 
            this.txtWifiIp.ReadOnly = true;
            this.txtWifiIp.Location = new System.Drawing.Point(130, 122);
            this.txtWifiIp.Name = "txtWifiIp";
            this.txtWifiIp.Size = new System.Drawing.Size(300, 21);
            this.txtWifiIp.TabIndex = 6;
            // 
            // lblWifiMac
            // 
            this.lblWifiMac.AutoSize = true;
            this.lblWifiMac.Location = new System.Drawing.Point(20, 160);
            this.lblWifiMac.Name = "lblWifiMac";
            this.lblWifiMac.Size = new System.Drawing.Size(100, 12);
            this.lblWifiMac.TabIndex = 7;
            this.lblWifiMac.Text = "Mac address";
            // 
            // txtWifiMac
            // 
            this.txtWifiMac.ReadOnly = true;
            this.txtWifiMac.Location = new System.Drawing.Point(130, 156);
            this.txtWifiMac.Name = "txtWifiMac";
            this.txtWifiMac.Size = new System.Drawing.Size(300, 21);
            this.txtWifiMac.TabIndex = 8;
            // 
            // tpageCompany
            // 
            this.tpageCompany.Controls.Add(this.lblUnitId);
            this.tpageCompany.Controls.Add(this.txtUnitId);
            this.tpageCompany.Controls.Add(this.lblUnitName);
            this.tpageCompany.Controls.Add(this.txtUnitName);
            this.tpageCompany.Controls.Add(this.lblUserId);
            this.tpageCompany.Controls.Add(this.txtUserId);
            this.tpageCompany.Controls.Add(this.lblUserName);
            this.tpageCompany.Controls.Add(this.txtUserName);
            this.tpageCompany.Controls.Add(this.lblScreenPsk);
            this.tpageCompany.Controls.Add(this.txtScreenPsk);
            this.tpageCompany.Location = new System.Drawing.Point(4, 22);
            this.tpageCompany.Name = "tpageCompany";
            this.tpageCompany.Padding = new System.Windows.Forms.Padding(3);
            this.tpageCompany.Size = new System.Drawing.Size(586, 194);
            this.tpageCompany.TabIndex = 1;
            this.tpageCompany.Text = "Unit";
            this.tpageCompany.UseVisualStyleBackColor = true;
            // 
            // lblUnitId
            // 
            this.lblUnitId.AutoSize = true;
            this.lblUnitId.Location = new System.Drawing.Point(20, 24);
            this.lblUnitId.Name = "lblUnitId";
            this.lblUnitId.Size = new System.Drawing.Size(100, 12);
            this.lblUnitId.TabIndex = 0;
            this.lblUnitId.Text = "Unit ID";
            // 
            // txtUnitId
            // 
            this.txtUnitId.Location = new System.Drawing.Point(130, 20);
            this.txtUnitId.Name = "txtUnitId";
            this.txtUnitId.Size = new System.Drawing.Size(300, 21);
            this.txtUnitId.TabIndex = 1;
            // 
            // lblUnitName
            // 
            this.lblUnitName.AutoSize = true;
            this.lblUnitName.Location = new System.Drawing.Point(20, 58);
            this.lblUnitName.Name = "lblUnitName";
            this.lblUnitName.Size = new System.Drawing.Size(100, 12);
            this.lblUnitName.TabIndex = 2;
            this.lblUnitName.Text = "Unit name";
            // 
            // txtUnitName
            // 
            this.txtUnitName.Location = new System.Drawing.Point(130, 54);
            this.txtUnitName.Name = "txtUnitName";
            this.txtUnitName.Size = new System.Drawing.Size(300, 21);
            this.txtUnitName.TabIndex = 3;
            // 
            // lblUserId
            // 
            this.lblUserId.AutoSize = true;
            this.lblUserId.Location = new System.Drawing.Point(20, 92);
            this.lblUserId.Name = "lblUserId";
            this.lblUserId.Size = new System.Drawing.Size(100, 12);
            this.lblUserId.TabIndex = 4;
            this.lblUserId.Text = "User ID";
            // 
            // txtUserId
            // 
            this.txtUserId.Location = new System.Drawing.Point(130, 88);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(300, 21);
            this.txtUserId.TabIndex = 5;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(20, 126);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(100, 12);
            this.lblUserName.TabIndex = 6;
            this.lblUserName.Text = "User name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(130, 122);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(300, 21);
            this.txtUserName.TabIndex = 7;
            // 
            // lblScreenPsk
            // 
            this.lblScreenPsk.AutoSize = true;
            this.lblScreenPsk.Location = new System.Drawing.Point(20, 160);
            this.lblScreenPsk.Name = "lblScreenPsk";
            this.lblScreenPsk.Size = new System.Drawing.Size(100, 12);
            this.lblScreenPsk.TabIndex = 8;
            this.lblScreenPsk.Text = "Screen password";
            // 
            // txtScreenPsk
            // 
            this.txtScreenPsk.Location = new System.Drawing.Point(130, 156);
            this.txtScreenPsk.Name = "txtScreenPsk";
            this.txtScreenPsk.Size = new System.Drawing.Size(300, 21);
            this.txtScreenPsk.TabIndex = 9;
            // 
            // tpageCenter
            // 
            this.tpageCenter.Controls.Add(this.chkBabelstar);
            this.tpageCenter.Controls.Add(this.lblCenterAddress);
            this.tpageCenter.Controls.Add(this.txtCenterAddress);
            this.tpageCenter.Controls.Add(this.lblCenterPort);
            this.tpageCenter.Controls.Add(this.numCenterPort);
            this.tpageCenter.Location = new System.Drawing.Point(4, 22);
            this.tpageCenter.Name = "tpageCenter";
            this.tpageCenter.Padding = new System.Windows.Forms.Padding(3);
            this.tpageCenter.Size = new System.Drawing.Size(586, 194);
            this.tpageCenter.TabIndex = 2;
            this.tpageCenter.Text = "Platform";
            this.tpageCenter.UseVisualStyleBackColor = true;
            // 
            // chkBabelstar
            // 
            this.chkBabelstar.AutoSize = true;
            this.chkBabelstar.Location = new System.Drawing.Point(130, 20);
            this.chkBabelstar.Name = "chkBabelstar";
            this.chkBabelstar.Size = new System.Drawing.Size(150, 16);
            this.chkBabelstar.TabIndex = 0;
            this.chkBabelstar.Text = "Connect to platform";
            this.chkBabelstar.UseVisualStyleBackColor = true;
            // 
            // lblCenterAddress
            // 
            this.lblCenterAddress.AutoSize = true;
            this.lblCenterAddress.Location = new System.Drawing.Point(20, 58);
            this.lblCenterAddress.Name = "lblCenterAddress";
            this.lblCenterAddress.Size = new System.Drawing.Size(100, 12);
            this.lblCenterAddress.TabIndex = 1;
            this.lblCenterAddress.Text = "Address";
            // 
            // txtCenterAddress
            // 
            this.txtCenterAddress.Location = new System.Drawing.Point(130, 54);
            this.txtCenterAddress.Name = "txtCenterAddress";
            this.txtCenterAddress.Size = new System.Drawing.Size(300, 21);
            this.txtCenterAddress.TabIndex = 2;
            // 
            // lblCenterPort
            // 
            this.lblCenterPort.AutoSize = true;
            this.lblCenterPort.Location = new System.Drawing.Point(20, 92);
            this.lblCenterPort.Name = "lblCenterPort";
            this.lblCenterPort.Size = new System.Drawing.Size(100, 12);
            this.lblCenterPort.TabIndex = 3;
            this.lblCenterPort.Text = "Port";
            // 
            // numCenterPort
            // 
            this.numCenterPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numCenterPort.Location = new System.Drawing.Point(130, 88);
            this.numCenterPort.Name = "numCenterPort";
            this.numCenterPort.Size = new System.Drawing.Size(120, 21);
            this.numCenterPort.TabIndex = 4;
            // 
            // tpageTime
            // 
            this.tpageTime.Controls.Add(this.lblDevTime);
            this.tpageTime.Controls.Add(this.txtDevTime);
            this.tpageTime.Controls.Add(this.lblTimeZone);
            this.tpageTime.Controls.Add(this.cbkTimeZone);
            this.tpageTime.Controls.Add(this.lblTimeZoneId);
            this.tpageTime.Controls.Add(this.numTimeZoneId);
            this.tpageTime.Controls.Add(this.chkNtpEnable);
            this.tpageTime.Controls.Add(this.lblNtpAddress);
            this.tpageTime.Controls.Add(this.txtNtpAddress);
            this.tpageTime.Location = new System.Drawing.Point(4, 22);
            this.tpageTime.Name = "tpageTime";
            this.tpageTime.Padding = new System.Windows.Forms.Padding(3);
            this.tpageTime.Size = new System.Drawing.Size(586, 194);
            this.tpageTime.TabIndex = 3;
            this.tpageTime.Text = "Time";
            this.tpageTime.UseVisualStyleBackColor = true;
            // 
            // lblDevTime
            // 
            this.lblDevTime.AutoSize = true;
            this.lblDevTime.Location = new System.Drawing.Point(20, 24);
            this.lblDevTime.Name = "lblDevTime";
            this.lblDevTime.Size = new System.Drawing.Size(100, 12);
            this.lblDevTime.TabIndex = 0;
            this.lblDevTime.Text = "Device time";
            // 
            // txtDevTime
            // 
            this.txtDevTime.ReadOnly = true;
            this.txtDevTime.Location = new System.Drawing.Point(130, 20);
            this.txtDevTime.Name = "txtDevTime";
            this.txtDevTime.Size = new System.Drawing.Size(300, 21);
            this.txtDevTime.TabIndex = 1;
            // 
            // lblTimeZone
            // 
            this.lblTimeZone.AutoSize = true;
            this.lblTimeZone.Location = new System.Drawing.Point(20, 58);
            this.lblTimeZone.Name = "lblTimeZone";
            this.lblTimeZone.Size = new System.Drawing.Size(100, 12);
            this.lblTimeZone.TabIndex = 2;
            this.lblTimeZone.Text = "Time zone";
            // 
            // cbkTimeZone
            // 
            this.cbkTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkTimeZone.Location = new System.Drawing.Point(130, 54);
            this.cbkTimeZone.Name = "cbkTimeZone";
            this.cbkTimeZone.Size = new System.Drawing.Size(300, 21);
            this.cbkTimeZone.TabIndex = 3;
            // 
            // lblTimeZoneId
            // 
            this.lblTimeZoneId.AutoSize = true;
            this.lblTimeZoneId.Location = new System.Drawing.Point(20, 92);
            this.lblTimeZoneId.Name = "lblTimeZoneId";
            this.lblTimeZoneId.Size = new System.Drawing.Size(100, 12);
            this.lblTimeZoneId.TabIndex = 4;
            this.lblTimeZoneId.Text = "Time zone ID";
            // 
            // numTimeZoneId
            // 
            this.numTimeZoneId.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numTimeZoneId.Location = new System.Drawing.Point(130, 88);
            this.numTimeZoneId.Name = "numTimeZoneId";
            this.numTimeZoneId.Size = new System.Drawing.Size(120, 21);
            this.numTimeZoneId.TabIndex = 5;
            // 
            // chkNtpEnable
            // 
            this.chkNtpEnable.AutoSize = true;
            this.chkNtpEnable.Location = new System.Drawing.Point(130, 122);
            this.chkNtpEnable.Name = "chkNtpEnable";
            this.chkNtpEnable.Size = new System.Drawing.Size(150, 16);
            this.chkNtpEnable.TabIndex = 6;
            this.chkNtpEnable.Text = "NTP";
            this.chkNtpEnable.UseVisualStyleBackColor = true;
            // 
            // lblNtpAddress
            // 
            this.lblNtpAddress.AutoSize = true;
            this.lblNtpAddress.Location = new System.Drawing.Point(20, 160);
            this.lblNtpAddress.Name = "lblNtpAddress";
            this.lblNtpAddress.Size = new System.Drawing.Size(100, 12);
            this.lblNtpAddress.TabIndex = 7;
            this.lblNtpAddress.Text = "NTP address";
            // 
            // txtNtpAddress
            // 
            this.txtNtpAddress.Location = new System.Drawing.Point(130, 156);
            this.txtNtpAddress.Name = "txtNtpAddress";
            this.txtNtpAddress.Size = new System.Drawing.Size(300, 21);
            this.txtNtpAddress.TabIndex = 8;
            // 
            // tpageDecode
            // 
            this.tpageDecode.Controls.Add(this.lblStreamId);
            this.tpageDecode.Controls.Add(this.cbkStreamId);
            this.tpageDecode.Controls.Add(this.lblVideoSize);
            this.tpageDecode.Controls.Add(this.cbkVideoSize);
            this.tpageDecode.Controls.Add(this.lblFramerate);
            this.tpageDecode.Controls.Add(this.numFramerate);
            this.tpageDecode.Controls.Add(this.lblBitrate);
            this.tpageDecode.Controls.Add(this.numBitrate);
            this.tpageDecode.Controls.Add(this.lblGop);
            this.tpageDecode.Controls.Add(this.numGop);
            this.tpageDecode.Location = new System.Drawing.Point(4, 22);
            this.tpageDecode.Name = "tpageDecode";
            this.tpageDecode.Padding = new System.Windows.Forms.Padding(3);
            this.tpageDecode.Size = new System.Drawing.Size(586, 194);
            this.tpageDecode.TabIndex = 4;
            this.tpageDecode.Text = "Encoding";
            this.tpageDecode.UseVisualStyleBackColor = true;
            // 
            // lblStreamId
            // 
            this.lblStreamId.AutoSize = true;
            this.lblStreamId.Location = new System.Drawing.Point(20, 24);
            this.lblStreamId.Name = "lblStreamId";
            this.lblStreamId.Size = new System.Drawing.Size(100, 12);
            this.lblStreamId.TabIndex = 0;
            this.lblStreamId.Text = "Stream";
            // 
            // cbkStreamId
            // 
            this.cbkStreamId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkStreamId.Location = new System.Drawing.Point(130, 20);
            this.cbkStreamId.Name = "cbkStreamId";
            this.cbkStreamId.Size = new System.Drawing.Size(300, 21);
            this.cbkStreamId.TabIndex = 1;
            this.cbkStreamId.Items.AddRange(new object[] {
            "Main stream",
            "Sub stream"});
            this.cbkStreamId.SelectedIndexChanged += new System.EventHandler(this.cbkStreamId_SelectedIndexChanged);
            // 
            // lblVideoSize
            // 
            this.lblVideoSize.AutoSize = true;
            this.lblVideoSize.Location = new System.Drawing.Point(20, 58);
            this.lblVideoSize.Name = "lblVideoSize";
            this.lblVideoSize.Size = new System.Drawing.Size(100, 12);
            this.lblVideoSize.TabIndex = 2;
            this.lblVideoSize.Text = "Resolution";
            // 
            // cbkVideoSize
            // 
            this.cbkVideoSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkVideoSize.Location = new System.Drawing.Point(130, 54);
            this.cbkVideoSize.Name = "cbkVideoSize";
            this.cbkVideoSize.Size = new System.Drawing.Size(300, 21);
            this.cbkVideoSize.TabIndex = 3;
            // 
            // lblFramerate
            // 
            this.lblFramerate.AutoSize = true;
            this.lblFramerate.Location = new System.Drawing.Point(20, 92);
            this.lblFramerate.Name = "lblFramerate";
            this.lblFramerate.Size = new System.Drawing.Size(100, 12);
            this.lblFramerate.TabIndex = 4;
            this.lblFramerate.Text = "Frame rate";
            // 
            // numFramerate
            // 
            this.numFramerate.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numFramerate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFramerate.Location = new System.Drawing.Point(130, 88);
            this.numFramerate.Name = "numFramerate";
            this.numFramerate.Size = new System.Drawing.Size(120, 21);
            this.numFramerate.TabIndex = 5;
            // 
            // lblBitrate
            // 
            this.lblBitrate.AutoSize = true;
            this.lblBitrate.Location = new System.Drawing.Point(20, 126);
            this.lblBitrate.Name = "lblBitrate";
            this.lblBitrate.Size = new System.Drawing.Size(100, 12);
            this.lblBitrate.TabIndex = 6;
            this.lblBitrate.Text = "Bitrate (Kbps)";
            // 
            // numBitrate
            // 
            this.numBitrate.Maximum = new decimal(new int[] {
            20480,
            0,
            0,
            0});
            this.numBitrate.Location = new System.Drawing.Point(130, 122);
            this.numBitrate.Name = "numBitrate";
            this.numBitrate.Size = new System.Drawing.Size(120, 21);
            this.numBitrate.TabIndex = 7;
            // 
            // lblGop
            // 
            this.lblGop.AutoSize = true;
            this.lblGop.Location = new System.Drawing.Point(20, 160);
            this.lblGop.Name = "lblGop";
            this.lblGop.Size = new System.Drawing.Size(100, 12);
            this.lblGop.TabIndex = 8;
            this.lblGop.Text = "GOP";
            // 
            // numGop
            // 
            this.numGop.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numGop.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGop.Location = new System.Drawing.Point(130, 156);
            this.numGop.Name = "numGop";
            this.numGop.Size = new System.Drawing.Size(120, 21);
            this.numGop.TabIndex = 9;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(8, 263);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 12);
            this.lblMsg.TabIndex = 1;
            // 
            // picLoading
            // 
            this.picLoading.Location = new System.Drawing.Point(280, 253);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(51, 37);
            this.picLoading.TabIndex = 2;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(340, 258);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(100, 23);
            this.btnCopy.TabIndex = 3;
            this.btnCopy.Text = "Copy to devices";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnGet
            // 
            this.btnGet.Location = new System.Drawing.Point(446, 258);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(70, 23);
            this.btnGet.TabIndex = 4;
            this.btnGet.Text = "Get";
            this.btnGet.UseVisualStyleBackColor = true;
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(522, 258);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(70, 23);
            this.btnSet.TabIndex = 5;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // frmDevCofig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 290);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnGet);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.tabConfig);
            this.MaximizeBox = false;
            this.Name = "frmDevCofig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Device configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDevCofig_FormClosing);
            this.Load += new System.EventHandler(this.frmDevCofig_Load);
            this.tabConfig.ResumeLayout(false);
            this.tpageWifi.ResumeLayout(false);
            this.tpageWifi.PerformLayout();
            this.tpageCompany.ResumeLayout(false);
            this.tpageCompany.PerformLayout();
            this.tpageCenter.ResumeLayout(false);
            this.tpageCenter.PerformLayout();
            this.tpageTime.ResumeLayout(false);
            this.tpageTime.PerformLayout();
            this.tpageDecode.ResumeLayout(false);
            this.tpageDecode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCenterPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeZoneId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFramerate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBitrate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TabControl tabConfig;
        private System.Windows.Forms.TabPage tpageWifi;
        private System.Windows.Forms.CheckBox chkWifiEnable;
        private System.Windows.Forms.Label lblWifiSsid;
        private System.Windows.Forms.TextBox txtWifiSsid;
        private System.Windows.Forms.Label lblWifiPassword;
        private System.Windows.Forms.TextBox txtWifiPassword;
        private System.Windows.Forms.Label lblWifiIp;
        private System.Windows.Forms.TextBox txtWifiIp;
        private System.Windows.Forms.Label lblWifiMac;
        private System.Windows.Forms.TextBox txtWifiMac;
        private System.Windows.Forms.TabPage tpageCompany;
        private System.Windows.Forms.Label lblUnitId;
        private System.Windows.Forms.TextBox txtUnitId;
        private System.Windows.Forms.Label lblUnitName;
        private System.Windows.Forms.TextBox txtUnitName;
        private System.Windows.Forms.Label lblUserId;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblScreenPsk;
        private System.Windows.Forms.TextBox txtScreenPsk;
        private System.Windows.Forms.TabPage tpageCenter;
        private System.Windows.Forms.CheckBox chkBabelstar;
        private System.Windows.Forms.Label lblCenterAddress;
        private System.Windows.Forms.TextBox txtCenterAddress;
        private System.Windows.Forms.Label lblCenterPort;
        private System.Windows.Forms.NumericUpDown numCenterPort;
        private System.Windows.Forms.TabPage tpageTime;
        private System.Windows.Forms.Label lblDevTime;
        private System.Windows.Forms.TextBox txtDevTime;
        private System.Windows.Forms.Label lblTimeZone;
        private System.Windows.Forms.ComboBox cbkTimeZone;
        private System.Windows.Forms.Label lblTimeZoneId;
        private System.Windows.Forms.NumericUpDown numTimeZoneId;
        private System.Windows.Forms.CheckBox chkNtpEnable;
        private System.Windows.Forms.Label lblNtpAddress;
        private System.Windows.Forms.TextBox txtNtpAddress;
        private System.Windows.Forms.TabPage tpageDecode;
        private System.Windows.Forms.Label lblStreamId;
        private System.Windows.Forms.ComboBox cbkStreamId;
        private System.Windows.Forms.Label lblVideoSize;
        private System.Windows.Forms.ComboBox cbkVideoSize;
        private System.Windows.Forms.Label lblFramerate;
        private System.Windows.Forms.NumericUpDown numFramerate;
        private System.Windows.Forms.Label lblBitrate;
        private System.Windows.Forms.NumericUpDown numBitrate;
        private System.Windows.Forms.Label lblGop;
        private System.Windows.Forms.NumericUpDown numGop;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.Button btnSet;
    }
}
