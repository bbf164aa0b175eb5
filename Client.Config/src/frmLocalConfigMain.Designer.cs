namespace Client.Config
{
    partial class frmLocalConfigMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtVideoBuffer = new DevComponents.Editors.IntegerInput();
            this.txtDefaultVideoCount = new DevComponents.Editors.IntegerInput();
            this.groupBoxOfflineMap = new System.Windows.Forms.GroupBox();
            this.txtDefaultZoom = new DevComponents.Editors.IntegerInput();
            this.txtMaxZoom = new DevComponents.Editors.IntegerInput();
            this.txtMinZoom = new DevComponents.Editors.IntegerInput();
            this.lblDefaultZoom = new System.Windows.Forms.Label();
            this.txtOfflineMapUrl = new System.Windows.Forms.TextBox();
            this.txtCenterLat = new System.Windows.Forms.TextBox();
            this.txtCenterLng = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblZoomLeavel = new System.Windows.Forms.Label();
            this.lblCenterLat = new System.Windows.Forms.Label();
            this.lblOfflineMapUrl = new System.Windows.Forms.Label();
            this.lblCenterLng = new System.Windows.Forms.Label();
            this.checkOfflineMap = new CxFlatUI.CxFlatCheckBox();
            this.lblVideoBuffer = new System.Windows.Forms.Label();
            this.lblRealTime = new System.Windows.Forms.Label();
            this.lblDefaultVideoCount = new System.Windows.Forms.Label();
            this.cbkRealTimeType = new System.Windows.Forms.ComboBox();
            this.lblUit = new System.Windows.Forms.Label();
            this.txtCenterTitle = new System.Windows.Forms.TextBox();
            this.lblRecordSize = new System.Windows.Forms.Label();
            this.txtRecordSize = new DevComponents.Editors.IntegerInput();
            this.btnOK = new CxFlatUI.CxFlatRoundButton();
            this.dsName = new System.Windows.Forms.GroupBox();
            this.lblColums = new System.Windows.Forms.Label();
            this.cbxEnableDsUsb = new CxFlatUI.CxFlatCheckBox();
            this.cbkUploadedDeleteFile = new CxFlatUI.CxFlatCheckBox();
            this.lblRows = new System.Windows.Forms.Label();
            this.cbkAutoUpload = new CxFlatUI.CxFlatCheckBox();
            this.txtDsRows = new DevComponents.Editors.IntegerInput();
            this.txtDsColuns = new DevComponents.Editors.IntegerInput();
            this.cbkStreamType = new System.Windows.Forms.ComboBox();
            this.lblClientTitle = new System.Windows.Forms.Label();
            this.lblStreamType = new System.Windows.Forms.Label();
            this.cbkVideoRecord = new CxFlatUI.CxFlatCheckBox();
            this.btnDsPath = new System.Windows.Forms.Button();
            this.cbkEnableACE = new CxFlatUI.CxFlatCheckBox();
            this.cbkAltAlarmVideo = new CxFlatUI.CxFlatCheckBox();
            this.cbkFullWindow = new CxFlatUI.CxFlatCheckBox();
            this.txtDsPath = new System.Windows.Forms.TextBox();
            this.lblDSPath = new System.Windows.Forms.Label();
            this.cbkLanguage = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnVideoPathSelect = new System.Windows.Forms.Button();
            this.btnViewPath = new System.Windows.Forms.Button();
            this.txtDownloadPath = new System.Windows.Forms.TextBox();
            this.lblDown = new System.Windows.Forms.Label();
            this.txtVideoPath = new System.Windows.Forms.TextBox();
            this.lblVideo = new System.Windows.Forms.Label();
            this.txtPicPath = new System.Windows.Forms.TextBox();
            this.lblPicPath = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtFtpPort = new DevComponents.Editors.IntegerInput();
            this.cbkTitleColor = new System.Windows.Forms.ComboBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.grpSkin = new System.Windows.Forms.GroupBox();
            this.cbkBannerColor = new System.Windows.Forms.ComboBox();
            this.lblFtpUserPwd = new System.Windows.Forms.Label();
            this.cbkMapType = new System.Windows.Forms.ComboBox();
            this.lblMapType = new System.Windows.Forms.Label();
            this.lblFtpUser = new System.Windows.Forms.Label();
            this.txtFtpPwd = new CxFlatUI.CxFlatTextBox();
            this.txtFtpUser = new CxFlatUI.CxFlatTextBox();
            this.txtFtpIp = new CxFlatUI.CxFlatTextBox();
            this.lblFtpSSl = new System.Windows.Forms.Label();
            this.SwitchSSL = new CxFlatUI.CxFlatSwitch();
            this.lblFtpPort = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVideoBuffer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultVideoCount)).BeginInit();
            this.groupBoxOfflineMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecordSize)).BeginInit();
            this.dsName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDsRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDsColuns)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPort)).BeginInit();
            this.grpSkin.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.Controls.Add(this.txtVideoBuffer);
            this.panel1.Controls.Add(this.txtDefaultVideoCount);
            this.panel1.Controls.Add(this.groupBoxOfflineMap);
            this.panel1.Controls.Add(this.lblVideoBuffer);
            this.panel1.Controls.Add(this.lblRealTime);
            this.panel1.Controls.Add(this.lblDefaultVideoCount);
            this.panel1.Controls.Add(this.cbkRealTimeType);
            this.panel1.Controls.Add(this.lblUit);
            this.panel1.Controls.Add(this.txtCenterTitle);
            this.panel1.Controls.Add(this.lblRecordSize);
            this.panel1.Controls.Add(this.txtRecordSize);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.dsName);
            this.panel1.Controls.Add(this.cbkStreamType);
            this.panel1.Controls.Add(this.lblClientTitle);
            this.panel1.Controls.Add(this.lblStreamType);
            this.panel1.Controls.Add(this.cbkVideoRecord);
            this.panel1.Controls.Add(this.btnDsPath);
            this.panel1.Controls.Add(this.cbkEnableACE);
            this.panel1.Controls.Add(this.cbkAltAlarmVideo);
            this.panel1.Controls.Add(this.cbkFullWindow);
            this.panel1.Controls.Add(this.txtDsPath);
            this.panel1.Controls.Add(this.lblDSPath);
            this.panel1.Controls.Add(this.cbkLanguage);
            this.panel1.Controls.Add(this.lblLanguage);
            this.panel1.Location = new System.Drawing.Point(3, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(580, 722);
            this.panel1.TabIndex = 0;
            // 
            // txtVideoBuffer
            // 
            this.txtVideoBuffer.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtVideoBuffer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtVideoBuffer.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtVideoBuffer.Location = new System.Drawing.Point(389, 534);
            this.txtVideoBuffer.MaxValue = 30;
            this.txtVideoBuffer.MinValue = 1;
            this.txtVideoBuffer.Name = "txtVideoBuffer";
            this.txtVideoBuffer.ShowUpDown = true;
            this.txtVideoBuffer.Size = new System.Drawing.Size(66, 23);
            this.txtVideoBuffer.TabIndex = 21;
            this.txtVideoBuffer.Value = 5;
            // 
            // txtDefaultVideoCount
            // 
            this.txtDefaultVideoCount.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtDefaultVideoCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDefaultVideoCount.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtDefaultVideoCount.Location = new System.Drawing.Point(108, 532);
            this.txtDefaultVideoCount.MaxValue = 25;
            this.txtDefaultVideoCount.MinValue = 1;
            this.txtDefaultVideoCount.Name = "txtDefaultVideoCount";
            this.txtDefaultVideoCount.ShowUpDown = true;
            this.txtDefaultVideoCount.Size = new System.Drawing.Size(66, 23);
            this.txtDefaultVideoCount.TabIndex = 21;
            this.txtDefaultVideoCount.Value = 5;
            // 
            // groupBoxOfflineMap
            // 
            this.groupBoxOfflineMap.Controls.Add(this.txtDefaultZoom);
            this.groupBoxOfflineMap.Controls.Add(this.txtMaxZoom);
            this.groupBoxOfflineMap.Controls.Add(this.txtMinZoom);
            this.groupBoxOfflineMap.Controls.Add(this.lblDefaultZoom);
            this.groupBoxOfflineMap.Controls.Add(this.txtOfflineMapUrl);
            this.groupBoxOfflineMap.Controls.Add(this.txtCenterLat);
            this.groupBoxOfflineMap.Controls.Add(this.txtCenterLng);
            this.groupBoxOfflineMap.Controls.Add(this.label4);
            this.groupBoxOfflineMap.Controls.Add(this.lblZoomLeavel);
            this.groupBoxOfflineMap.Controls.Add(this.lblCenterLat);
            this.groupBoxOfflineMap.Controls.Add(this.lblOfflineMapUrl);
            this.groupBoxOfflineMap.Controls.Add(this.lblCenterLng);
            this.groupBoxOfflineMap.Controls.Add(this.checkOfflineMap);
            this.groupBoxOfflineMap.Location = new System.Drawing.Point(10, 298);
            this.groupBoxOfflineMap.Name = "groupBoxOfflineMap";
            this.groupBoxOfflineMap.Size = new System.Drawing.Size(560, 189);
            this.groupBoxOfflineMap.TabIndex = 23;
            this.groupBoxOfflineMap.TabStop = false;
            this.groupBoxOfflineMap.Text = "地图配置";
            // 
            // txtDefaultZoom
            // 
            this.txtDefaultZoom.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtDefaultZoom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDefaultZoom.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtDefaultZoom.Location = new System.Drawing.Point(142, 23);
            this.txtDefaultZoom.Name = "txtDefaultZoom";
            this.txtDefaultZoom.ShowUpDown = true;
            this.txtDefaultZoom.Size = new System.Drawing.Size(79, 23);
            this.txtDefaultZoom.TabIndex = 21;
            // 
            // txtMaxZoom
            // 
            this.txtMaxZoom.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtMaxZoom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMaxZoom.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtMaxZoom.Location = new System.Drawing.Point(238, 53);
            this.txtMaxZoom.Name = "txtMaxZoom";
            this.txtMaxZoom.ShowUpDown = true;
            this.txtMaxZoom.Size = new System.Drawing.Size(79, 23);
            this.txtMaxZoom.TabIndex = 21;
            // 
            // txtMinZoom
            // 
            this.txtMinZoom.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtMinZoom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMinZoom.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtMinZoom.Location = new System.Drawing.Point(142, 52);
            this.txtMinZoom.Name = "txtMinZoom";
            this.txtMinZoom.ShowUpDown = true;
            this.txtMinZoom.Size = new System.Drawing.Size(79, 23);
            this.txtMinZoom.TabIndex = 21;
            // 
            // lblDefaultZoom
            // 
            this.lblDefaultZoom.AutoSize = true;
            this.lblDefaultZoom.BackColor = System.Drawing.Color.Transparent;
            this.lblDefaultZoom.ForeColor = System.Drawing.Color.Black;
            this.lblDefaultZoom.Location = new System.Drawing.Point(6, 29);
            this.lblDefaultZoom.Name = "lblDefaultZoom";
            this.lblDefaultZoom.Size = new System.Drawing.Size(56, 17);
            this.lblDefaultZoom.TabIndex = 19;
            this.lblDefaultZoom.Text = "默认级别";
            // 
            // txtOfflineMapUrl
            // 
            this.txtOfflineMapUrl.Location = new System.Drawing.Point(142, 159);
            this.txtOfflineMapUrl.Name = "txtOfflineMapUrl";
            this.txtOfflineMapUrl.Size = new System.Drawing.Size(402, 23);
            this.txtOfflineMapUrl.TabIndex = 20;
            // 
            // txtCenterLat
            // 
            this.txtCenterLat.Location = new System.Drawing.Point(414, 92);
            this.txtCenterLat.Name = "txtCenterLat";
            this.txtCenterLat.Size = new System.Drawing.Size(130, 23);
            this.txtCenterLat.TabIndex = 20;
            // 
            // txtCenterLng
            // 
            this.txtCenterLng.Location = new System.Drawing.Point(142, 89);
            this.txtCenterLng.Name = "txtCenterLng";
            this.txtCenterLng.Size = new System.Drawing.Size(125, 23);
            this.txtCenterLng.TabIndex = 20;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(223, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 17);
            this.label4.TabIndex = 19;
            this.label4.Text = "-";
            // 
            // lblZoomLeavel
            // 
            this.lblZoomLeavel.AutoSize = true;
            this.lblZoomLeavel.BackColor = System.Drawing.Color.Transparent;
            this.lblZoomLeavel.ForeColor = System.Drawing.Color.Black;
            this.lblZoomLeavel.Location = new System.Drawing.Point(6, 58);
            this.lblZoomLeavel.Name = "lblZoomLeavel";
            this.lblZoomLeavel.Size = new System.Drawing.Size(56, 17);
            this.lblZoomLeavel.TabIndex = 19;
            this.lblZoomLeavel.Text = "地图级别";
            // 
            // lblCenterLat
            // 
            this.lblCenterLat.AutoSize = true;
            this.lblCenterLat.BackColor = System.Drawing.Color.Transparent;
            this.lblCenterLat.ForeColor = System.Drawing.Color.Black;
            this.lblCenterLat.Location = new System.Drawing.Point(288, 95);
            this.lblCenterLat.Name = "lblCenterLat";
            this.lblCenterLat.Size = new System.Drawing.Size(76, 17);
            this.lblCenterLat.TabIndex = 19;
            this.lblCenterLat.Text = "中心点(纬度)";
            // 
            // lblOfflineMapUrl
            // 
            this.lblOfflineMapUrl.AutoSize = true;
            this.lblOfflineMapUrl.BackColor = System.Drawing.Color.Transparent;
            this.lblOfflineMapUrl.ForeColor = System.Drawing.Color.Black;
            this.lblOfflineMapUrl.Location = new System.Drawing.Point(5, 165);
            this.lblOfflineMapUrl.Name = "lblOfflineMapUrl";
            this.lblOfflineMapUrl.Size = new System.Drawing.Size(80, 17);
            this.lblOfflineMapUrl.TabIndex = 19;
            this.lblOfflineMapUrl.Text = "离线地图地址";
            // 
            // lblCenterLng
            // 
            this.lblCenterLng.AutoSize = true;
            this.lblCenterLng.BackColor = System.Drawing.Color.Transparent;
            this.lblCenterLng.ForeColor = System.Drawing.Color.Black;
            this.lblCenterLng.Location = new System.Drawing.Point(5, 95);
            this.lblCenterLng.Name = "lblCenterLng";
            this.lblCenterLng.Size = new System.Drawing.Size(76, 17);
            this.lblCenterLng.TabIndex = 19;
            this.lblCenterLng.Text = "中心点(经度)";
            // 
            // checkOfflineMap
            // 
            this.checkOfflineMap.AutoSize = true;
            this.checkOfflineMap.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkOfflineMap.Location = new System.Drawing.Point(6, 131);
            this.checkOfflineMap.Name = "checkOfflineMap";
            this.checkOfflineMap.Size = new System.Drawing.Size(132, 20);
            this.checkOfflineMap.TabIndex = 8;
            this.checkOfflineMap.Text = "是否启用离线地图";
            this.checkOfflineMap.UseVisualStyleBackColor = true;
            // 
            // lblVideoBuffer
            // 
            this.lblVideoBuffer.AutoSize = true;
            this.lblVideoBuffer.BackColor = System.Drawing.Color.Transparent;
            this.lblVideoBuffer.ForeColor = System.Drawing.Color.Black;
            this.lblVideoBuffer.Location = new System.Drawing.Point(318, 538);
            this.lblVideoBuffer.Name = "lblVideoBuffer";
            this.lblVideoBuffer.Size = new System.Drawing.Size(56, 17);
            this.lblVideoBuffer.TabIndex = 19;
            this.lblVideoBuffer.Text = "视频缓冲";
            // 
            // lblRealTime
            // 
            this.lblRealTime.AutoSize = true;
            this.lblRealTime.Location = new System.Drawing.Point(12, 168);
            this.lblRealTime.Name = "lblRealTime";
            this.lblRealTime.Size = new System.Drawing.Size(56, 17);
            this.lblRealTime.TabIndex = 20;
            this.lblRealTime.Text = "实时视频";
            // 
            // lblDefaultVideoCount
            // 
            this.lblDefaultVideoCount.AutoSize = true;
            this.lblDefaultVideoCount.BackColor = System.Drawing.Color.Transparent;
            this.lblDefaultVideoCount.ForeColor = System.Drawing.Color.Black;
            this.lblDefaultVideoCount.Location = new System.Drawing.Point(16, 534);
            this.lblDefaultVideoCount.Name = "lblDefaultVideoCount";
            this.lblDefaultVideoCount.Size = new System.Drawing.Size(80, 17);
            this.lblDefaultVideoCount.TabIndex = 19;
            this.lblDefaultVideoCount.Text = "视频默认分格";
            // 
            // cbkRealTimeType
            // 
            this.cbkRealTimeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkRealTimeType.FormattingEnabled = true;
            this.cbkRealTimeType.Location = new System.Drawing.Point(100, 164);
            this.cbkRealTimeType.Name = "cbkRealTimeType";
            this.cbkRealTimeType.Size = new System.Drawing.Size(161, 25);
            this.cbkRealTimeType.TabIndex = 17;
            // 
            // lblUit
            // 
            this.lblUit.AutoSize = true;
            this.lblUit.BackColor = System.Drawing.Color.Transparent;
            this.lblUit.ForeColor = System.Drawing.Color.Black;
            this.lblUit.Location = new System.Drawing.Point(221, 139);
            this.lblUit.Name = "lblUit";
            this.lblUit.Size = new System.Drawing.Size(56, 17);
            this.lblUit.TabIndex = 19;
            this.lblUit.Text = "录像时长";
            // 
            // txtCenterTitle
            // 
            this.txtCenterTitle.Location = new System.Drawing.Point(130, 14);
            this.txtCenterTitle.Name = "txtCenterTitle";
            this.txtCenterTitle.Size = new System.Drawing.Size(436, 23);
            this.txtCenterTitle.TabIndex = 20;
            // 
            // lblRecordSize
            // 
            this.lblRecordSize.AutoSize = true;
            this.lblRecordSize.BackColor = System.Drawing.Color.Transparent;
            this.lblRecordSize.ForeColor = System.Drawing.Color.Black;
            this.lblRecordSize.Location = new System.Drawing.Point(14, 139);
            this.lblRecordSize.Name = "lblRecordSize";
            this.lblRecordSize.Size = new System.Drawing.Size(56, 17);
            this.lblRecordSize.TabIndex = 18;
            this.lblRecordSize.Text = "录像时长";
            // 
            // txtRecordSize
            // 
            this.txtRecordSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtRecordSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRecordSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtRecordSize.Location = new System.Drawing.Point(109, 135);
            this.txtRecordSize.Name = "txtRecordSize";
            this.txtRecordSize.ShowUpDown = true;
            this.txtRecordSize.Size = new System.Drawing.Size(106, 23);
            this.txtRecordSize.TabIndex = 17;
            // 
            // btnOK
            // 
            this.btnOK.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnOK.Location = new System.Drawing.Point(445, 677);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(121, 25);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "确定";
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dsName
            // 
            this.dsName.Controls.Add(this.lblColums);
            this.dsName.Controls.Add(this.cbxEnableDsUsb);
            this.dsName.Controls.Add(this.cbkUploadedDeleteFile);
            this.dsName.Controls.Add(this.lblRows);
            this.dsName.Controls.Add(this.cbkAutoUpload);
            this.dsName.Controls.Add(this.txtDsRows);
            this.dsName.Controls.Add(this.txtDsColuns);
            this.dsName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.dsName.Location = new System.Drawing.Point(12, 199);
            this.dsName.Name = "dsName";
            this.dsName.Size = new System.Drawing.Size(554, 93);
            this.dsName.TabIndex = 16;
            this.dsName.TabStop = false;
            this.dsName.Text = "采集站";
            // 
            // lblColums
            // 
            this.lblColums.AutoSize = true;
            this.lblColums.Location = new System.Drawing.Point(94, 16);
            this.lblColums.Name = "lblColums";
            this.lblColums.Size = new System.Drawing.Size(20, 17);
            this.lblColums.TabIndex = 16;
            this.lblColums.Text = "列";
            // 
            // cbxEnableDsUsb
            // 
            this.cbxEnableDsUsb.AutoSize = true;
            this.cbxEnableDsUsb.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbxEnableDsUsb.Location = new System.Drawing.Point(14, 66);
            this.cbxEnableDsUsb.Name = "cbxEnableDsUsb";
            this.cbxEnableDsUsb.Size = new System.Drawing.Size(93, 20);
            this.cbxEnableDsUsb.TabIndex = 8;
            this.cbxEnableDsUsb.Text = "USB 盘模式";
            this.cbxEnableDsUsb.UseVisualStyleBackColor = true;
            // 
            // cbkUploadedDeleteFile
            // 
            this.cbkUploadedDeleteFile.AutoSize = true;
            this.cbkUploadedDeleteFile.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbkUploadedDeleteFile.Location = new System.Drawing.Point(309, 37);
            this.cbkUploadedDeleteFile.Name = "cbkUploadedDeleteFile";
            this.cbkUploadedDeleteFile.Size = new System.Drawing.Size(119, 20);
            this.cbkUploadedDeleteFile.TabIndex = 8;
            this.cbkUploadedDeleteFile.Text = "上传后删除文件";
            this.cbkUploadedDeleteFile.UseVisualStyleBackColor = true;
            // 
            // lblRows
            // 
            this.lblRows.AutoSize = true;
            this.lblRows.Location = new System.Drawing.Point(14, 19);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(20, 17);
            this.lblRows.TabIndex = 16;
            this.lblRows.Text = "行";
            // 
            // cbkAutoUpload
            // 
            this.cbkAutoUpload.AutoSize = true;
            this.cbkAutoUpload.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbkAutoUpload.Location = new System.Drawing.Point(161, 37);
            this.cbkAutoUpload.Name = "cbkAutoUpload";
            this.cbkAutoUpload.Size = new System.Drawing.Size(80, 20);
            this.cbkAutoUpload.TabIndex = 8;
            this.cbkAutoUpload.Text = "自动上传";
            this.cbkAutoUpload.UseVisualStyleBackColor = true;
            // 
            // txtDsRows
            // 
            this.txtDsRows.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtDsRows.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDsRows.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtDsRows.Location = new System.Drawing.Point(13, 37);
            this.txtDsRows.MaxValue = 5;
            this.txtDsRows.MinValue = 1;
            this.txtDsRows.Name = "txtDsRows";
            this.txtDsRows.ShowUpDown = true;
            this.txtDsRows.Size = new System.Drawing.Size(55, 23);
            this.txtDsRows.TabIndex = 15;
            this.txtDsRows.Value = 1;
            // 
            // txtDsColuns
            // 
            this.txtDsColuns.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtDsColuns.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDsColuns.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtDsColuns.Location = new System.Drawing.Point(93, 37);
            this.txtDsColuns.MaxValue = 5;
            this.txtDsColuns.MinValue = 1;
            this.txtDsColuns.Name = "txtDsColuns";
            this.txtDsColuns.ShowUpDown = true;
            this.txtDsColuns.Size = new System.Drawing.Size(55, 23);
            this.txtDsColuns.TabIndex = 15;
            this.txtDsColuns.Value = 1;
            // 
            // cbkStreamType
            // 
            this.cbkStreamType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkStreamType.FormattingEnabled = true;
            this.cbkStreamType.Location = new System.Drawing.Point(187, 497);
            this.cbkStreamType.Name = "cbkStreamType";
            this.cbkStreamType.Size = new System.Drawing.Size(187, 25);
            this.cbkStreamType.TabIndex = 7;
            // 
            // lblClientTitle
            // 
            this.lblClientTitle.AutoSize = true;
            this.lblClientTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblClientTitle.ForeColor = System.Drawing.Color.Black;
            this.lblClientTitle.Location = new System.Drawing.Point(9, 20);
            this.lblClientTitle.Name = "lblClientTitle";
            this.lblClientTitle.Size = new System.Drawing.Size(68, 17);
            this.lblClientTitle.TabIndex = 19;
            this.lblClientTitle.Text = "客户端名称";
            // 
            // lblStreamType
            // 
            this.lblStreamType.AutoSize = true;
            this.lblStreamType.Location = new System.Drawing.Point(22, 501);
            this.lblStreamType.Name = "lblStreamType";
            this.lblStreamType.Size = new System.Drawing.Size(92, 17);
            this.lblStreamType.TabIndex = 6;
            this.lblStreamType.Text = "默认打开的码流";
            // 
            // cbkVideoRecord
            // 
            this.cbkVideoRecord.AutoSize = true;
            this.cbkVideoRecord.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbkVideoRecord.Location = new System.Drawing.Point(16, 619);
            this.cbkVideoRecord.Name = "cbkVideoRecord";
            this.cbkVideoRecord.Size = new System.Drawing.Size(145, 20);
            this.cbkVideoRecord.TabIndex = 8;
            this.cbkVideoRecord.Text = "打开实时视频时录像";
            this.cbkVideoRecord.UseVisualStyleBackColor = true;
            // 
            // btnDsPath
            // 
            this.btnDsPath.AutoSize = true;
            this.btnDsPath.Location = new System.Drawing.Point(505, 102);
            this.btnDsPath.Name = "btnDsPath";
            this.btnDsPath.Size = new System.Drawing.Size(63, 27);
            this.btnDsPath.TabIndex = 4;
            this.btnDsPath.Text = "预览";
            this.btnDsPath.UseVisualStyleBackColor = true;
            this.btnDsPath.Click += new System.EventHandler(this.btnDsPath_Click);
            // 
            // cbkEnableACE
            // 
            this.cbkEnableACE.AutoSize = true;
            this.cbkEnableACE.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbkEnableACE.Location = new System.Drawing.Point(16, 645);
            this.cbkEnableACE.Name = "cbkEnableACE";
            this.cbkEnableACE.Size = new System.Drawing.Size(150, 20);
            this.cbkEnableACE.TabIndex = 12;
            this.cbkEnableACE.Text = "是否使用回音消除";
            this.cbkEnableACE.UseVisualStyleBackColor = true;
            // 
            // cbkAltAlarmVideo
            // 
            this.cbkAltAlarmVideo.AutoSize = true;
            this.cbkAltAlarmVideo.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbkAltAlarmVideo.Location = new System.Drawing.Point(17, 567);
            this.cbkAltAlarmVideo.Name = "cbkAltAlarmVideo";
            this.cbkAltAlarmVideo.Size = new System.Drawing.Size(180, 20);
            this.cbkAltAlarmVideo.TabIndex = 12;
            this.cbkAltAlarmVideo.Text = "报警是否弹出实时视频";
            this.cbkAltAlarmVideo.UseVisualStyleBackColor = true;
            // 
            // cbkFullWindow
            // 
            this.cbkFullWindow.AutoSize = true;
            this.cbkFullWindow.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbkFullWindow.Location = new System.Drawing.Point(16, 593);
            this.cbkFullWindow.Name = "cbkFullWindow";
            this.cbkFullWindow.Size = new System.Drawing.Size(158, 20);
            this.cbkFullWindow.TabIndex = 8;
            this.cbkFullWindow.Text = "实时视频默认满屏显示";
            this.cbkFullWindow.UseVisualStyleBackColor = true;
            // 
            // txtDsPath
            // 
            this.txtDsPath.Location = new System.Drawing.Point(12, 98);
            this.txtDsPath.Multiline = true;
            this.txtDsPath.Name = "txtDsPath";
            this.txtDsPath.Size = new System.Drawing.Size(488, 31);
            this.txtDsPath.TabIndex = 3;
            // 
            // lblDSPath
            // 
            this.lblDSPath.AutoSize = true;
            this.lblDSPath.BackColor = System.Drawing.Color.Transparent;
            this.lblDSPath.ForeColor = System.Drawing.Color.Black;
            this.lblDSPath.Location = new System.Drawing.Point(9, 79);
            this.lblDSPath.Name = "lblDSPath";
            this.lblDSPath.Size = new System.Drawing.Size(56, 17);
            this.lblDSPath.TabIndex = 2;
            this.lblDSPath.Text = "采集路径";
            // 
            // cbkLanguage
            // 
            this.cbkLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkLanguage.FormattingEnabled = true;
            this.cbkLanguage.Location = new System.Drawing.Point(130, 50);
            this.cbkLanguage.Name = "cbkLanguage";
            this.cbkLanguage.Size = new System.Drawing.Size(370, 25);
            this.cbkLanguage.TabIndex = 1;
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.BackColor = System.Drawing.Color.Transparent;
            this.lblLanguage.ForeColor = System.Drawing.Color.Black;
            this.lblLanguage.Location = new System.Drawing.Point(6, 50);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(32, 17);
            this.lblLanguage.TabIndex = 0;
            this.lblLanguage.Text = "语言";
            // 
            // btnDownload
            // 
            this.btnDownload.AutoSize = true;
            this.btnDownload.Location = new System.Drawing.Point(1096, 230);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(48, 27);
            this.btnDownload.TabIndex = 4;
            this.btnDownload.Text = "预览";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Visible = false;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnVideoPathSelect
            // 
            this.btnVideoPathSelect.AutoSize = true;
            this.btnVideoPathSelect.Location = new System.Drawing.Point(1097, 140);
            this.btnVideoPathSelect.Name = "btnVideoPathSelect";
            this.btnVideoPathSelect.Size = new System.Drawing.Size(48, 27);
            this.btnVideoPathSelect.TabIndex = 4;
            this.btnVideoPathSelect.Text = "预览";
            this.btnVideoPathSelect.UseVisualStyleBackColor = true;
            this.btnVideoPathSelect.Visible = false;
            this.btnVideoPathSelect.Click += new System.EventHandler(this.btnVideoPathSelect_Click);
            // 
            // btnViewPath
            // 
            this.btnViewPath.AutoSize = true;
            this.btnViewPath.Location = new System.Drawing.Point(1096, 81);
            this.btnViewPath.Name = "btnViewPath";
            this.btnViewPath.Size = new System.Drawing.Size(48, 27);
            this.btnViewPath.TabIndex = 4;
            this.btnViewPath.Text = "预览";
            this.btnViewPath.UseVisualStyleBackColor = true;
            this.btnViewPath.Visible = false;
            this.btnViewPath.Click += new System.EventHandler(this.btnViewPath_Click);
            // 
            // txtDownloadPath
            // 
            this.txtDownloadPath.Location = new System.Drawing.Point(602, 227);
            this.txtDownloadPath.Multiline = true;
            this.txtDownloadPath.Name = "txtDownloadPath";
            this.txtDownloadPath.Size = new System.Drawing.Size(488, 31);
            this.txtDownloadPath.TabIndex = 3;
            this.txtDownloadPath.Visible = false;
            // 
            // lblDown
            // 
            this.lblDown.AutoSize = true;
            this.lblDown.BackColor = System.Drawing.Color.Transparent;
            this.lblDown.ForeColor = System.Drawing.Color.Black;
            this.lblDown.Location = new System.Drawing.Point(601, 207);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(56, 17);
            this.lblDown.TabIndex = 2;
            this.lblDown.Text = "下载路径";
            this.lblDown.Visible = false;
            // 
            // txtVideoPath
            // 
            this.txtVideoPath.Location = new System.Drawing.Point(603, 137);
            this.txtVideoPath.Multiline = true;
            this.txtVideoPath.Name = "txtVideoPath";
            this.txtVideoPath.Size = new System.Drawing.Size(488, 31);
            this.txtVideoPath.TabIndex = 3;
            this.txtVideoPath.Visible = false;
            // 
            // lblVideo
            // 
            this.lblVideo.AutoSize = true;
            this.lblVideo.BackColor = System.Drawing.Color.Transparent;
            this.lblVideo.ForeColor = System.Drawing.Color.Black;
            this.lblVideo.Location = new System.Drawing.Point(602, 117);
            this.lblVideo.Name = "lblVideo";
            this.lblVideo.Size = new System.Drawing.Size(56, 17);
            this.lblVideo.TabIndex = 2;
            this.lblVideo.Text = "视频路径";
            this.lblVideo.Visible = false;
            // 
            // txtPicPath
            // 
            this.txtPicPath.Location = new System.Drawing.Point(603, 77);
            this.txtPicPath.Multiline = true;
            this.txtPicPath.Name = "txtPicPath";
            this.txtPicPath.Size = new System.Drawing.Size(488, 31);
            this.txtPicPath.TabIndex = 3;
            this.txtPicPath.Visible = false;
            // 
            // lblPicPath
            // 
            this.lblPicPath.AutoSize = true;
            this.lblPicPath.BackColor = System.Drawing.Color.Transparent;
            this.lblPicPath.ForeColor = System.Drawing.Color.Black;
            this.lblPicPath.Location = new System.Drawing.Point(602, 59);
            this.lblPicPath.Name = "lblPicPath";
            this.lblPicPath.Size = new System.Drawing.Size(56, 17);
            this.lblPicPath.TabIndex = 2;
            this.lblPicPath.Text = "图片路径";
            this.lblPicPath.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtFtpPort);
            this.groupBox1.Controls.Add(this.cbkTitleColor);
            this.groupBox1.Controls.Add(this.lblServer);
            this.groupBox1.Controls.Add(this.grpSkin);
            this.groupBox1.Controls.Add(this.lblFtpUserPwd);
            this.groupBox1.Controls.Add(this.cbkMapType);
            this.groupBox1.Controls.Add(this.lblMapType);
            this.groupBox1.Controls.Add(this.lblFtpUser);
            this.groupBox1.Controls.Add(this.txtFtpPwd);
            this.groupBox1.Controls.Add(this.txtFtpUser);
            this.groupBox1.Controls.Add(this.txtFtpIp);
            this.groupBox1.Controls.Add(this.lblFtpSSl);
            this.groupBox1.Controls.Add(this.SwitchSSL);
            this.groupBox1.Controls.Add(this.lblFtpPort);
            this.groupBox1.Location = new System.Drawing.Point(689, 264);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(705, 479);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "FTP";
            this.groupBox1.Visible = false;
            // 
            // txtFtpPort
            // 
            this.txtFtpPort.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtFtpPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFtpPort.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtFtpPort.Location = new System.Drawing.Point(48, 100);
            this.txtFtpPort.Name = "txtFtpPort";
            this.txtFtpPort.ShowUpDown = true;
            this.txtFtpPort.Size = new System.Drawing.Size(100, 23);
            this.txtFtpPort.TabIndex = 11;
            this.txtFtpPort.Visible = false;
            // 
            // cbkTitleColor
            // 
            this.cbkTitleColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkTitleColor.FormattingEnabled = true;
            this.cbkTitleColor.Location = new System.Drawing.Point(422, 328);
            this.cbkTitleColor.Name = "cbkTitleColor";
            this.cbkTitleColor.Size = new System.Drawing.Size(342, 25);
            this.cbkTitleColor.TabIndex = 0;
            this.cbkTitleColor.SelectedIndexChanged += new System.EventHandler(this.cbkTitleColor_SelectedIndexChanged);
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(10, 28);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(68, 17);
            this.lblServer.TabIndex = 1;
            this.lblServer.Text = "服务器地址";
            this.lblServer.Visible = false;
            // 
            // grpSkin
            // 
            this.grpSkin.Controls.Add(this.cbkBannerColor);
            this.grpSkin.Location = new System.Drawing.Point(390, 148);
            this.grpSkin.Name = "grpSkin";
            this.grpSkin.Size = new System.Drawing.Size(193, 43);
            this.grpSkin.TabIndex = 10;
            this.grpSkin.TabStop = false;
            this.grpSkin.Text = "界面风格";
            this.grpSkin.Visible = false;
            // 
            // cbkBannerColor
            // 
            this.cbkBannerColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkBannerColor.FormattingEnabled = true;
            this.cbkBannerColor.Location = new System.Drawing.Point(6, 46);
            this.cbkBannerColor.Name = "cbkBannerColor";
            this.cbkBannerColor.Size = new System.Drawing.Size(342, 25);
            this.cbkBannerColor.TabIndex = 0;
            this.cbkBannerColor.SelectedIndexChanged += new System.EventHandler(this.cbkBannerColor_SelectedIndexChanged);
            // 
            // lblFtpUserPwd
            // 
            this.lblFtpUserPwd.AutoSize = true;
            this.lblFtpUserPwd.Location = new System.Drawing.Point(6, 206);
            this.lblFtpUserPwd.Name = "lblFtpUserPwd";
            this.lblFtpUserPwd.Size = new System.Drawing.Size(32, 17);
            this.lblFtpUserPwd.TabIndex = 1;
            this.lblFtpUserPwd.Text = "密码";
            this.lblFtpUserPwd.Visible = false;
            // 
            // cbkMapType
            // 
            this.cbkMapType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkMapType.FormattingEnabled = true;
            this.cbkMapType.Location = new System.Drawing.Point(362, 115);
            this.cbkMapType.Name = "cbkMapType";
            this.cbkMapType.Size = new System.Drawing.Size(212, 25);
            this.cbkMapType.TabIndex = 9;
            this.cbkMapType.Visible = false;
            // 
            // lblMapType
            // 
            this.lblMapType.AutoSize = true;
            this.lblMapType.BackColor = System.Drawing.Color.Transparent;
            this.lblMapType.ForeColor = System.Drawing.Color.Black;
            this.lblMapType.Location = new System.Drawing.Point(362, 95);
            this.lblMapType.Name = "lblMapType";
            this.lblMapType.Size = new System.Drawing.Size(56, 17);
            this.lblMapType.TabIndex = 8;
            this.lblMapType.Text = "地图类型";
            this.lblMapType.Visible = false;
            // 
            // lblFtpUser
            // 
            this.lblFtpUser.AutoSize = true;
            this.lblFtpUser.Location = new System.Drawing.Point(9, 143);
            this.lblFtpUser.Name = "lblFtpUser";
            this.lblFtpUser.Size = new System.Drawing.Size(44, 17);
            this.lblFtpUser.TabIndex = 1;
            this.lblFtpUser.Text = "用户名";
            this.lblFtpUser.Visible = false;
            // 
            // txtFtpPwd
            // 
            this.txtFtpPwd.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtFtpPwd.Hint = "FTP密码";
            this.txtFtpPwd.Location = new System.Drawing.Point(5, 225);
            this.txtFtpPwd.MaxLength = 32767;
            this.txtFtpPwd.Multiline = false;
            this.txtFtpPwd.Name = "txtFtpPwd";
            this.txtFtpPwd.PasswordChar = '\0';
            this.txtFtpPwd.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtFtpPwd.SelectedText = "";
            this.txtFtpPwd.SelectionLength = 0;
            this.txtFtpPwd.SelectionStart = 0;
            this.txtFtpPwd.Size = new System.Drawing.Size(502, 38);
            this.txtFtpPwd.TabIndex = 4;
            this.txtFtpPwd.TabStop = false;
            this.txtFtpPwd.UseSystemPasswordChar = true;
            this.txtFtpPwd.Visible = false;
            // 
            // txtFtpUser
            // 
            this.txtFtpUser.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtFtpUser.Hint = "FTP账号";
            this.txtFtpUser.Location = new System.Drawing.Point(5, 161);
            this.txtFtpUser.MaxLength = 32767;
            this.txtFtpUser.Multiline = false;
            this.txtFtpUser.Name = "txtFtpUser";
            this.txtFtpUser.PasswordChar = '\0';
            this.txtFtpUser.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtFtpUser.SelectedText = "";
            this.txtFtpUser.SelectionLength = 0;
            this.txtFtpUser.SelectionStart = 0;
            this.txtFtpUser.Size = new System.Drawing.Size(502, 38);
            this.txtFtpUser.TabIndex = 4;
            this.txtFtpUser.TabStop = false;
            this.txtFtpUser.UseSystemPasswordChar = false;
            this.txtFtpUser.Visible = false;
            // 
            // txtFtpIp
            // 
            this.txtFtpIp.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtFtpIp.Hint = "FTP服务器地址";
            this.txtFtpIp.Location = new System.Drawing.Point(6, 45);
            this.txtFtpIp.MaxLength = 32767;
            this.txtFtpIp.Multiline = false;
            this.txtFtpIp.Name = "txtFtpIp";
            this.txtFtpIp.PasswordChar = '\0';
            this.txtFtpIp.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtFtpIp.SelectedText = "";
            this.txtFtpIp.SelectionLength = 0;
            this.txtFtpIp.SelectionStart = 0;
            this.txtFtpIp.Size = new System.Drawing.Size(375, 38);
            this.txtFtpIp.TabIndex = 4;
            this.txtFtpIp.TabStop = false;
            this.txtFtpIp.UseSystemPasswordChar = false;
            this.txtFtpIp.Visible = false;
            // 
            // lblFtpSSl
            // 
            this.lblFtpSSl.AutoSize = true;
            this.lblFtpSSl.Location = new System.Drawing.Point(234, 100);
            this.lblFtpSSl.Name = "lblFtpSSl";
            this.lblFtpSSl.Size = new System.Drawing.Size(78, 17);
            this.lblFtpSSl.TabIndex = 6;
            this.lblFtpSSl.Text = "FTPS(TLSV1)";
            this.lblFtpSSl.Visible = false;
            // 
            // SwitchSSL
            // 
            this.SwitchSSL.AutoSize = true;
            this.SwitchSSL.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.SwitchSSL.Location = new System.Drawing.Point(237, 120);
            this.SwitchSSL.Name = "SwitchSSL";
            this.SwitchSSL.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.SwitchSSL.Size = new System.Drawing.Size(40, 20);
            this.SwitchSSL.TabIndex = 5;
            this.SwitchSSL.Text = "cxFlatSwitch1";
            this.SwitchSSL.UseVisualStyleBackColor = true;
            this.SwitchSSL.Visible = false;
            // 
            // lblFtpPort
            // 
            this.lblFtpPort.AutoSize = true;
            this.lblFtpPort.Location = new System.Drawing.Point(10, 102);
            this.lblFtpPort.Name = "lblFtpPort";
            this.lblFtpPort.Size = new System.Drawing.Size(32, 17);
            this.lblFtpPort.TabIndex = 1;
            this.lblFtpPort.Text = "端口";
            this.lblFtpPort.Visible = false;
            // 
            // frmLocalConfigMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.ClientSize = new System.Drawing.Size(587, 759);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblPicPath);
            this.Controls.Add(this.txtPicPath);
            this.Controls.Add(this.lblVideo);
            this.Controls.Add(this.txtVideoPath);
            this.Controls.Add(this.lblDown);
            this.Controls.Add(this.txtDownloadPath);
            this.Controls.Add(this.btnViewPath);
            this.Controls.Add(this.btnVideoPathSelect);
            this.Controls.Add(this.btnDownload);
            this.LogoVisible = false;
            this.MaximizeBox = false;
            this.Name = "frmLocalConfigMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.Load += new System.EventHandler(this.frmConfigMain_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVideoBuffer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultVideoCount)).EndInit();
            this.groupBoxOfflineMap.ResumeLayout(false);
            this.groupBoxOfflineMap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecordSize)).EndInit();
            this.dsName.ResumeLayout(false);
            this.dsName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDsRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDsColuns)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPort)).EndInit();
            this.grpSkin.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnViewPath;
        private System.Windows.Forms.TextBox txtPicPath;
        private System.Windows.Forms.Label lblPicPath;
        private System.Windows.Forms.ComboBox cbkLanguage;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.Label lblStreamType;
        private System.Windows.Forms.ComboBox cbkStreamType;
        private System.Windows.Forms.ComboBox cbkMapType;
        private System.Windows.Forms.Label lblMapType;
        private System.Windows.Forms.GroupBox grpSkin;
        private System.Windows.Forms.ComboBox cbkBannerColor;
        private System.Windows.Forms.ComboBox cbkTitleColor;
        private System.Windows.Forms.Button btnDsPath;
        private System.Windows.Forms.TextBox txtDsPath;
        private System.Windows.Forms.Label lblDSPath;
        private CxFlatUI.CxFlatRoundButton btnOK;
        private CxFlatUI.CxFlatCheckBox cbkAltAlarmVideo;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.Editors.IntegerInput txtFtpPort;
        private CxFlatUI.CxFlatCheckBox cbkUploadedDeleteFile;
        private CxFlatUI.CxFlatCheckBox cbkAutoUpload;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Label lblFtpUserPwd;
        private System.Windows.Forms.Label lblFtpUser;
        private CxFlatUI.CxFlatTextBox txtFtpPwd;
        private CxFlatUI.CxFlatTextBox txtFtpUser;
        private CxFlatUI.CxFlatTextBox txtFtpIp;
        private System.Windows.Forms.Label lblFtpSSl;
        private CxFlatUI.CxFlatSwitch SwitchSSL;
        private System.Windows.Forms.Label lblFtpPort;
        private System.Windows.Forms.GroupBox dsName;
        private System.Windows.Forms.Label lblColums;
        private System.Windows.Forms.Label lblRows;
        private DevComponents.Editors.IntegerInput txtDsColuns;
        private DevComponents.Editors.IntegerInput txtDsRows;
        private System.Windows.Forms.Button btnVideoPathSelect;
        private System.Windows.Forms.TextBox txtVideoPath;
        private System.Windows.Forms.Label lblVideo;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.TextBox txtDownloadPath;
        private System.Windows.Forms.Label lblDown;
        private CxFlatUI.CxFlatCheckBox cbxEnableDsUsb;
        private CxFlatUI.CxFlatCheckBox cbkVideoRecord;
        private CxFlatUI.CxFlatCheckBox cbkFullWindow;
        private System.Windows.Forms.Label lblRecordSize;
        private DevComponents.Editors.IntegerInput txtRecordSize;
        private System.Windows.Forms.Label lblUit;
        private System.Windows.Forms.Label lblRealTime;
        private System.Windows.Forms.ComboBox cbkRealTimeType;
        private System.Windows.Forms.GroupBox groupBoxOfflineMap;
        private DevComponents.Editors.IntegerInput txtDefaultZoom;
        private DevComponents.Editors.IntegerInput txtMaxZoom;
        private DevComponents.Editors.IntegerInput txtMinZoom;
        private System.Windows.Forms.Label lblDefaultZoom;
        private System.Windows.Forms.TextBox txtOfflineMapUrl;
        private System.Windows.Forms.TextBox txtCenterLat;
        private System.Windows.Forms.TextBox txtCenterLng;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblZoomLeavel;
        private System.Windows.Forms.Label lblCenterLat;
        private System.Windows.Forms.Label lblOfflineMapUrl;
        private System.Windows.Forms.Label lblCenterLng;
        private CxFlatUI.CxFlatCheckBox checkOfflineMap;
        private System.Windows.Forms.TextBox txtCenterTitle;
        private System.Windows.Forms.Label lblClientTitle;
        private CxFlatUI.CxFlatCheckBox cbkEnableACE;
        private DevComponents.Editors.IntegerInput txtDefaultVideoCount;
        private System.Windows.Forms.Label lblDefaultVideoCount;
        private DevComponents.Editors.IntegerInput txtVideoBuffer;
        private System.Windows.Forms.Label lblVideoBuffer;
    }
}
