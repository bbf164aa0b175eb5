namespace Client.AlarmManage
{
    partial class UC_AlarmMain
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.spLeft = new DevComponents.DotNetBar.ExpandableSplitter();
            this.pnlLeft = new DevComponents.DotNetBar.PanelEx();
            this.lblDevId = new System.Windows.Forms.Label();
            this.txtDevName = new System.Windows.Forms.TextBox();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new CxFlatUI.Controls.CxFlatButton();
            this.loadingView = new WinForm.UI.Controls.LoadingView();
            this.dgvAlarmList = new System.Windows.Forms.DataGridView();
            this.colAlarmDevName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlarmType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlarmStartGpsTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlarmAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlarmStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlarmContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextmenuSet = new CxFlatUI.CxFlatContextMenuStrip();
            this.tsmiRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSelectDeviceName = new CxFlatUI.Controls.CxFlatButton();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlarmList)).BeginInit();
            this.contextmenuSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // spLeft
            // 
            this.spLeft.BackColor = System.Drawing.SystemColors.ControlLight;
            this.spLeft.BackColor2 = System.Drawing.Color.Empty;
            this.spLeft.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.spLeft.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.spLeft.ExpandableControl = this.pnlLeft;
            this.spLeft.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(142)))), ((int)(((byte)(75)))));
            this.spLeft.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarRepeaterItemGroupBackground;
            this.spLeft.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.spLeft.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.spLeft.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.spLeft.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.spLeft.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.spLeft.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotPressedForeColor;
            this.spLeft.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(140)))));
            this.spLeft.HotBackColor2 = System.Drawing.Color.Empty;
            this.spLeft.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.spLeft.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BackstageItemHotForeColor;
            this.spLeft.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(142)))), ((int)(((byte)(75)))));
            this.spLeft.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarRepeaterItemGroupBackground;
            this.spLeft.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.spLeft.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.spLeft.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.spLeft.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.spLeft.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.spLeft.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotPressedForeColor;
            this.spLeft.Location = new System.Drawing.Point(265, 0);
            this.spLeft.Name = "spLeft";
            this.spLeft.Size = new System.Drawing.Size(6, 617);
            this.spLeft.TabIndex = 6;
            this.spLeft.TabStop = false;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            // 
            // 
            // 
            this.pnlLeft.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlLeft.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnlLeft.Controls.Add(this.btnSelectDeviceName);
            this.pnlLeft.Controls.Add(this.lblDevId);
            this.pnlLeft.Controls.Add(this.txtDevName);
            this.pnlLeft.Controls.Add(this.lblStartTime);
            this.pnlLeft.Controls.Add(this.dtpStartTime);
            this.pnlLeft.Controls.Add(this.lblEndTime);
            this.pnlLeft.Controls.Add(this.dtpEndTime);
            this.pnlLeft.Controls.Add(this.btnOK);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(265, 617);
            // 
            // 
            // 
            this.pnlLeft.Style.Alignment = System.Drawing.StringAlignment.Far;
            this.pnlLeft.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.pnlLeft.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(45)))), ((int)(((byte)(73)))));
            this.pnlLeft.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlLeft.Style.BorderColor.Color = System.Drawing.Color.White;
            this.pnlLeft.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.pnlLeft.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarLargeItemText;
            this.pnlLeft.Style.GradientAngle = 90;
            this.pnlLeft.TabIndex = 42;
            // 
            // lblDevId
            // 
            this.lblDevId.ForeColor = System.Drawing.Color.White;
            this.lblDevId.Location = new System.Drawing.Point(13, 13);
            this.lblDevId.Name = "lblDevId";
            this.lblDevId.Size = new System.Drawing.Size(200, 14);
            this.lblDevId.TabIndex = 38;
            this.lblDevId.Text = "终端设备";
            // 
            // txtDevName
            // 
            this.txtDevName.Location = new System.Drawing.Point(11, 28);
            this.txtDevName.Name = "txtDevName";
            this.txtDevName.Size = new System.Drawing.Size(155, 21);
            this.txtDevName.TabIndex = 27;
            // 
            // lblStartTime
            // 
            this.lblStartTime.ForeColor = System.Drawing.Color.White;
            this.lblStartTime.Location = new System.Drawing.Point(13, 54);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(224, 14);
            this.lblStartTime.TabIndex = 24;
            this.lblStartTime.Text = "开始时间";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(15, 69);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(224, 21);
            this.dtpStartTime.TabIndex = 29;
            // 
            // lblEndTime
            // 
            this.lblEndTime.ForeColor = System.Drawing.Color.White;
            this.lblEndTime.Location = new System.Drawing.Point(13, 95);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(224, 14);
            this.lblEndTime.TabIndex = 23;
            this.lblEndTime.Text = "结束时间";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(15, 110);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(224, 21);
            this.dtpEndTime.TabIndex = 28;
            // 
            // btnOK
            // 
            this.btnOK.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(162, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 37;
            this.btnOK.Text = "搜索";
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // loadingView
            // 
            this.loadingView.Enabled = false;
            this.loadingView.Location = new System.Drawing.Point(277, 26);
            this.loadingView.Name = "loadingView";
            this.loadingView.Size = new System.Drawing.Size(57, 57);
            this.loadingView.TabIndex = 7;
            this.loadingView.Text = "loadingView1";
            this.loadingView.Visible = false;
            // 
            // dgvAlarmList
            // 
            this.dgvAlarmList.AllowUserToAddRows = false;
            this.dgvAlarmList.AllowUserToDeleteRows = false;
            this.dgvAlarmList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAlarmList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAlarmDevName,
            this.colAlarmType,
            this.colAlarmStartGpsTime,
            this.colAlarmAddress,
            this.colAlarmStatus,
            this.colAlarmContent});
            this.dgvAlarmList.ContextMenuStrip = this.contextmenuSet;
            this.dgvAlarmList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAlarmList.Location = new System.Drawing.Point(271, 0);
            this.dgvAlarmList.Name = "dgvAlarmList";
            this.dgvAlarmList.ReadOnly = true;
            this.dgvAlarmList.RowTemplate.Height = 23;
            this.dgvAlarmList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAlarmList.Size = new System.Drawing.Size(886, 617);
            this.dgvAlarmList.TabIndex = 7;
            // 
            // colAlarmDevName
            // 
            this.colAlarmDevName.HeaderText = "设备名称";
            this.colAlarmDevName.Name = "colAlarmDevName";
            this.colAlarmDevName.ReadOnly = true;
            this.colAlarmDevName.Width = 200;
            // 
            // colAlarmType
            // 
            this.colAlarmType.HeaderText = "报警类型";
            this.colAlarmType.Name = "colAlarmType";
            this.colAlarmType.ReadOnly = true;
            this.colAlarmType.Width = 150;
            // 
            // colAlarmStartGpsTime
            // 
            this.colAlarmStartGpsTime.HeaderText = "报警时间";
            this.colAlarmStartGpsTime.Name = "colAlarmStartGpsTime";
            this.colAlarmStartGpsTime.ReadOnly = true;
            this.colAlarmStartGpsTime.Width = 250;
            // 
            // colAlarmAddress
            // 
            this.colAlarmAddress.HeaderText = "报警地址";
            this.colAlarmAddress.Name = "colAlarmAddress";
            this.colAlarmAddress.ReadOnly = true;
            this.colAlarmAddress.Width = 300;
            // 
            // colAlarmStatus
            // 
            this.colAlarmStatus.HeaderText = "状态";
            this.colAlarmStatus.Name = "colAlarmStatus";
            this.colAlarmStatus.ReadOnly = true;
            this.colAlarmStatus.Visible = false;
            // 
            // colAlarmContent
            // 
            this.colAlarmContent.HeaderText = "详细";
            this.colAlarmContent.Name = "colAlarmContent";
            this.colAlarmContent.ReadOnly = true;
            this.colAlarmContent.Width = 300;
            // 
            // contextmenuSet
            // 
            this.contextmenuSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.contextmenuSet.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextmenuSet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(49)))), ((int)(((byte)(51)))));
            this.contextmenuSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRefresh,
            this.tsmiDelete});
            this.contextmenuSet.Name = "cxFlatContextMenuStrip1";
            this.contextmenuSet.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextmenuSet.Size = new System.Drawing.Size(113, 58);
            // 
            // tsmiRefresh
            // 
            this.tsmiRefresh.ForeColor = System.Drawing.Color.White;
            this.tsmiRefresh.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tsmiRefresh.Name = "tsmiRefresh";
            this.tsmiRefresh.Size = new System.Drawing.Size(112, 26);
            this.tsmiRefresh.Text = "刷新";
            this.tsmiRefresh.Click += new System.EventHandler(this.tsmiRefresh_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.ForeColor = System.Drawing.Color.White;
            this.tsmiDelete.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(112, 26);
            this.tsmiDelete.Text = "删除";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // btnSelectDeviceName
            // 
            this.btnSelectDeviceName.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnSelectDeviceName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectDeviceName.Location = new System.Drawing.Point(172, 30);
            this.btnSelectDeviceName.Name = "btnSelectDeviceName";
            this.btnSelectDeviceName.Size = new System.Drawing.Size(75, 16);
            this.btnSelectDeviceName.TabIndex = 39;
            this.btnSelectDeviceName.Text = "选择终端";
            this.btnSelectDeviceName.TextColor = System.Drawing.Color.White;
            this.btnSelectDeviceName.Click += new System.EventHandler(this.btnSelectDeviceName_Click);
            // 
            // UC_AlarmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.loadingView);
            this.Controls.Add(this.dgvAlarmList);
            this.Controls.Add(this.spLeft);
            this.Controls.Add(this.pnlLeft);
            this.Name = "UC_AlarmMain";
            this.Size = new System.Drawing.Size(1157, 617);
            this.Load += new System.EventHandler(this.UC_AlarmMain_Load);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlarmList)).EndInit();
            this.contextmenuSet.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.ExpandableSplitter spLeft;
        private System.Windows.Forms.Label lblDevId;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label lblEndTime;
        private CxFlatUI.Controls.CxFlatButton btnOK;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.TextBox txtDevName;
        private WinForm.UI.Controls.LoadingView loadingView;
        private System.Windows.Forms.DataGridView dgvAlarmList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlarmDevName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlarmType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlarmStartGpsTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlarmAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlarmStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlarmContent;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private CxFlatUI.CxFlatContextMenuStrip contextmenuSet;
        private System.Windows.Forms.ToolStripMenuItem tsmiRefresh;
        private DevComponents.DotNetBar.PanelEx pnlLeft;
        private CxFlatUI.Controls.CxFlatButton btnSelectDeviceName;
    }
}
