namespace Client.Main
{
    partial class frmDevAlarmCtrl
    {
       

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.pnlAllContent = new System.Windows.Forms.Panel();
            this.pnlMap = new System.Windows.Forms.Panel();
            this.pnlcontent = new DevComponents.DotNetBar.PanelEx();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.tabControlExtra1 = new System.Windows.Forms.TabControlExtra();
            this.tpageGpsBack = new System.Windows.Forms.TabPage();
            this.lvGpsList = new System.Windows.Forms.ListView();
            this.colIndex = new System.Windows.Forms.ColumnHeader();
            this.colSendTime = new System.Windows.Forms.ColumnHeader();
            this.colDevId = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colRqeuestCmd = new System.Windows.Forms.ColumnHeader();
            this.colReponseStatus = new System.Windows.Forms.ColumnHeader();
            this.spLeft = new DevComponents.DotNetBar.ExpandableSplitter();
            this.pnlLeft = new DevComponents.DotNetBar.PanelEx();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tsMenu = new System.Windows.Forms.ToolStrip();
            this.btnFore = new System.Windows.Forms.ToolStripButton();
            this.btnAirRaid = new System.Windows.Forms.ToolStripButton();
            this.btnRelieve = new System.Windows.Forms.ToolStripButton();
            this.btnDisasterWarning = new System.Windows.Forms.ToolStripButton();
            this.btnRelieveDisasterAlarm = new System.Windows.Forms.ToolStripButton();
            this.btnSpare = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOpenEnlarge = new System.Windows.Forms.ToolStripButton();
            this.btnCloseEnlarge = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCheck = new System.Windows.Forms.ToolStripButton();
            this.btnStop = new System.Windows.Forms.ToolStripButton();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.picRestart = new System.Windows.Forms.PictureBox();
            this.statusStrip1.SuspendLayout();
            this.pnlAllContent.SuspendLayout();
            this.pnlMap.SuspendLayout();
            this.tabControlExtra1.SuspendLayout();
            this.tpageGpsBack.SuspendLayout();
            this.tsMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRestart)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsVersion,
            this.tsUser});
            this.statusStrip1.Location = new System.Drawing.Point(9, 650);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(800, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsVersion
            // 
            this.tsVersion.BackColor = System.Drawing.Color.Transparent;
            this.tsVersion.ForeColor = System.Drawing.Color.Black;
            this.tsVersion.Name = "tsVersion";
            this.tsVersion.Size = new System.Drawing.Size(45, 17);
            this.tsVersion.Text = "1.0.0.0";
            // 
            // tsUser
            // 
            this.tsUser.BackColor = System.Drawing.Color.Transparent;
            this.tsUser.ForeColor = System.Drawing.Color.Black;
            this.tsUser.Name = "tsUser";
            this.tsUser.Size = new System.Drawing.Size(44, 17);
            this.tsUser.Text = "admin";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // pnlAllContent
            // 
            this.pnlAllContent.BackColor = System.Drawing.Color.White;
            this.pnlAllContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAllContent.Controls.Add(this.pnlMap);
            this.pnlAllContent.Controls.Add(this.expandableSplitter1);
            this.pnlAllContent.Controls.Add(this.tabControlExtra1);
            this.pnlAllContent.Controls.Add(this.spLeft);
            this.pnlAllContent.Controls.Add(this.pnlLeft);
            this.pnlAllContent.Location = new System.Drawing.Point(33, 183);
            this.pnlAllContent.Name = "pnlAllContent";
            this.pnlAllContent.Size = new System.Drawing.Size(1255, 445);
            this.pnlAllContent.TabIndex = 2;
            // 
            // pnlMap
            // 
            this.pnlMap.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlMap.Controls.Add(this.pnlcontent);
            this.pnlMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMap.Location = new System.Drawing.Point(383, 0);
            this.pnlMap.Name = "pnlMap";
            this.pnlMap.Size = new System.Drawing.Size(870, 203);
            this.pnlMap.TabIndex = 46;
            // 
            // pnlcontent
            // 
            this.pnlcontent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlcontent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlcontent.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlcontent.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlcontent.Location = new System.Drawing.Point(6, 118);
            this.pnlcontent.Margin = new System.Windows.Forms.Padding(5);
            this.pnlcontent.Name = "pnlcontent";
            this.pnlcontent.Size = new System.Drawing.Size(238, 10);
            this.pnlcontent.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(90)))));
            this.pnlcontent.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.pnlcontent.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.pnlcontent.Style.BorderColor.Color = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlcontent.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            this.pnlcontent.Style.CornerType = DevComponents.DotNetBar.eCornerType.Diagonal;
            this.pnlcontent.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlcontent.Style.GradientAngle = 90;
            this.pnlcontent.TabIndex = 44;
            this.pnlcontent.Visible = false;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.Empty;
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.expandableSplitter1.ExpandableControl = this.tabControlExtra1;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(142)))), ((int)(((byte)(75)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(140)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.Empty;
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(142)))), ((int)(((byte)(75)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(383, 203);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(870, 6);
            this.expandableSplitter1.TabIndex = 48;
            this.expandableSplitter1.TabStop = false;
            // 
            // tabControlExtra1
            // 
            this.tabControlExtra1.Controls.Add(this.tpageGpsBack);
            this.tabControlExtra1.DisplayStyle = System.Windows.Forms.TabStyle.VisualStudio;
            this.tabControlExtra1.DisplayStyleProvider.BlendStyle = System.Windows.Forms.BlendStyle.Default;
            this.tabControlExtra1.DisplayStyleProvider.BorderColorDisabled = System.Drawing.SystemColors.ControlLight;
            this.tabControlExtra1.DisplayStyleProvider.BorderColorFocused = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tabControlExtra1.DisplayStyleProvider.BorderColorHighlighted = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra1.DisplayStyleProvider.BorderColorSelected = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra1.DisplayStyleProvider.BorderColorUnselected = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonFillColorFocused = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonFillColorFocusedActive = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonFillColorHighlighted = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonFillColorHighlightedActive = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonFillColorSelected = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonFillColorSelectedActive = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonFillColorUnselected = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonOutlineColorFocused = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonOutlineColorFocusedActive = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonOutlineColorHighlighted = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonOutlineColorHighlightedActive = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonOutlineColorSelected = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonOutlineColorSelectedActive = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonOutlineColorUnselected = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserColorFocused = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra1.DisplayStyleProvider.CloserColorFocusedActive = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra1.DisplayStyleProvider.CloserColorHighlighted = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra1.DisplayStyleProvider.CloserColorHighlightedActive = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra1.DisplayStyleProvider.CloserColorSelected = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra1.DisplayStyleProvider.CloserColorSelectedActive = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra1.DisplayStyleProvider.CloserColorUnselected = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.FocusTrack = false;
            this.tabControlExtra1.DisplayStyleProvider.HotTrack = true;
            this.tabControlExtra1.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabControlExtra1.DisplayStyleProvider.Opacity = 1F;
            this.tabControlExtra1.DisplayStyleProvider.Overlap = 7;
            this.tabControlExtra1.DisplayStyleProvider.Padding = new System.Drawing.Point(16, 1);
            this.tabControlExtra1.DisplayStyleProvider.PageBackgroundColorDisabled = System.Drawing.SystemColors.Control;
            this.tabControlExtra1.DisplayStyleProvider.PageBackgroundColorFocused = System.Drawing.SystemColors.ControlLight;
            this.tabControlExtra1.DisplayStyleProvider.PageBackgroundColorHighlighted = System.Drawing.SystemColors.Control;
            this.tabControlExtra1.DisplayStyleProvider.PageBackgroundColorSelected = System.Drawing.SystemColors.ControlLightLight;
            this.tabControlExtra1.DisplayStyleProvider.PageBackgroundColorUnselected = System.Drawing.SystemColors.Control;
            this.tabControlExtra1.DisplayStyleProvider.SelectedTabIsLarger = false;
            this.tabControlExtra1.DisplayStyleProvider.ShowTabCloser = false;
            this.tabControlExtra1.DisplayStyleProvider.TabColorDisabled1 = System.Drawing.SystemColors.Control;
            this.tabControlExtra1.DisplayStyleProvider.TabColorDisabled2 = System.Drawing.SystemColors.Control;
            this.tabControlExtra1.DisplayStyleProvider.TabColorFocused1 = System.Drawing.SystemColors.ControlLight;
            this.tabControlExtra1.DisplayStyleProvider.TabColorFocused2 = System.Drawing.SystemColors.ControlLight;
            this.tabControlExtra1.DisplayStyleProvider.TabColorHighLighted1 = System.Drawing.SystemColors.Control;
            this.tabControlExtra1.DisplayStyleProvider.TabColorHighLighted2 = System.Drawing.SystemColors.Control;
            this.tabControlExtra1.DisplayStyleProvider.TabColorSelected1 = System.Drawing.SystemColors.ControlLightLight;
            this.tabControlExtra1.DisplayStyleProvider.TabColorSelected2 = System.Drawing.SystemColors.ControlLightLight;
            this.tabControlExtra1.DisplayStyleProvider.TabColorUnSelected1 = System.Drawing.SystemColors.Control;
            this.tabControlExtra1.DisplayStyleProvider.TabColorUnSelected2 = System.Drawing.SystemColors.Control;
            this.tabControlExtra1.DisplayStyleProvider.TabPageMargin = new System.Windows.Forms.Padding(1);
            this.tabControlExtra1.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra1.DisplayStyleProvider.TextColorFocused = System.Drawing.SystemColors.ControlText;
            this.tabControlExtra1.DisplayStyleProvider.TextColorHighlighted = System.Drawing.SystemColors.ControlText;
            this.tabControlExtra1.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.tabControlExtra1.DisplayStyleProvider.TextColorUnselected = System.Drawing.SystemColors.ControlText;
            this.tabControlExtra1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControlExtra1.HotTrack = true;
            this.tabControlExtra1.Location = new System.Drawing.Point(383, 209);
            this.tabControlExtra1.Name = "tabControlExtra1";
            this.tabControlExtra1.SelectedIndex = 0;
            this.tabControlExtra1.Size = new System.Drawing.Size(870, 234);
            this.tabControlExtra1.TabIndex = 47;
            // 
            // tpageGpsBack
            // 
            this.tpageGpsBack.Controls.Add(this.lvGpsList);
            this.tpageGpsBack.Location = new System.Drawing.Point(4, 25);
            this.tpageGpsBack.Name = "tpageGpsBack";
            this.tpageGpsBack.Padding = new System.Windows.Forms.Padding(3);
            this.tpageGpsBack.Size = new System.Drawing.Size(862, 205);
            this.tpageGpsBack.TabIndex = 0;
            this.tpageGpsBack.Text = "报警发放记录";
            this.tpageGpsBack.UseVisualStyleBackColor = true;
            // 
            // lvGpsList
            // 
            this.lvGpsList.BackColor = System.Drawing.Color.White;
            this.lvGpsList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvGpsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colIndex,
            this.colSendTime,
            this.colDevId,
            this.colName,
            this.colRqeuestCmd,
            this.colReponseStatus});
            this.lvGpsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvGpsList.FullRowSelect = true;
            this.lvGpsList.GridLines = true;
            this.lvGpsList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvGpsList.HideSelection = false;
            this.lvGpsList.Location = new System.Drawing.Point(3, 3);
            this.lvGpsList.MultiSelect = false;
            this.lvGpsList.Name = "lvGpsList";
            this.lvGpsList.Size = new System.Drawing.Size(856, 199);
            this.lvGpsList.TabIndex = 2;
            this.lvGpsList.UseCompatibleStateImageBehavior = false;
            this.lvGpsList.View = System.Windows.Forms.View.Details;
            // 
            // colIndex
            // 
            this.colIndex.Text = "序号";
            this.colIndex.Width = 74;
            // 
            // colSendTime
            // 
            this.colSendTime.Text = "发送时间";
            this.colSendTime.Width = 200;
            // 
            // colDevId
            // 
            this.colDevId.Text = "设备ID";
            // 
            // colName
            // 
            this.colName.Text = " 站点名称";
            this.colName.Width = 226;
            // 
            // colRqeuestCmd
            // 
            this.colRqeuestCmd.Text = "指令类型";
            this.colRqeuestCmd.Width = 200;
            // 
            // colReponseStatus
            // 
            this.colReponseStatus.Text = "执行状态";
            this.colReponseStatus.Width = 600;
            // 
            // spLeft
            // 
            this.spLeft.BackColor = System.Drawing.SystemColors.ControlLight;
            this.spLeft.BackColor2 = System.Drawing.Color.Empty;
            this.spLeft.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.spLeft.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.spLeft.ExpandableControl = this.pnlLeft;
            this.spLeft.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(142)))), ((int)(((byte)(75)))));
            this.spLeft.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.spLeft.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.spLeft.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spLeft.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.spLeft.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spLeft.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.spLeft.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.spLeft.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(140)))));
            this.spLeft.HotBackColor2 = System.Drawing.Color.Empty;
            this.spLeft.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.spLeft.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.spLeft.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(142)))), ((int)(((byte)(75)))));
            this.spLeft.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.spLeft.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.spLeft.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spLeft.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.spLeft.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spLeft.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.spLeft.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.spLeft.Location = new System.Drawing.Point(377, 0);
            this.spLeft.Name = "spLeft";
            this.spLeft.Size = new System.Drawing.Size(6, 443);
            this.spLeft.TabIndex = 44;
            this.spLeft.TabStop = false;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlLeft.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlLeft.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(377, 443);
            this.pnlLeft.Style.Alignment = System.Drawing.StringAlignment.Far;
            this.pnlLeft.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.pnlLeft.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(45)))), ((int)(((byte)(73)))));
            this.pnlLeft.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlLeft.Style.BorderColor.Color = System.Drawing.Color.White;
            this.pnlLeft.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.pnlLeft.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlLeft.Style.GradientAngle = 90;
            this.pnlLeft.TabIndex = 43;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(116, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(306, 42);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.Text = "云镜多媒体融合平台";
            // 
            // tsMenu
            // 
            this.tsMenu.AutoSize = false;
            this.tsMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.tsMenu.BackgroundImage = global::Client.Main.Properties.Resources.menu;
            this.tsMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.tsMenu.GripMargin = new System.Windows.Forms.Padding(0);
            this.tsMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMenu.ImageScalingSize = new System.Drawing.Size(0, 0);
            this.tsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFore,
            this.btnAirRaid,
            this.btnRelieve,
            this.btnDisasterWarning,
            this.btnRelieveDisasterAlarm,
            this.btnSpare,
            this.toolStripSeparator2,
            this.btnOpenEnlarge,
            this.btnCloseEnlarge,
            this.toolStripSeparator3,
            this.btnCheck,
            this.btnStop});
            this.tsMenu.Location = new System.Drawing.Point(91, 119);
            this.tsMenu.Name = "tsMenu";
            this.tsMenu.Padding = new System.Windows.Forms.Padding(0);
            this.tsMenu.Size = new System.Drawing.Size(1089, 61);
            this.tsMenu.TabIndex = 45;
            this.tsMenu.Text = "toolStrip1";
            // 
            // btnFore
            // 
            this.btnFore.AutoSize = false;
            this.btnFore.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.btnFore.ForeColor = System.Drawing.Color.White;
            this.btnFore.Image = global::Client.Main.Properties.Resources.alarm;
            this.btnFore.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFore.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnFore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFore.Name = "btnFore";
            this.btnFore.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnFore.Size = new System.Drawing.Size(75, 57);
            this.btnFore.Text = "预先";
            this.btnFore.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnFore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFore.Click += new System.EventHandler(this.btnFore_Click);
            // 
            // btnAirRaid
            // 
            this.btnAirRaid.AutoSize = false;
            this.btnAirRaid.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.btnAirRaid.ForeColor = System.Drawing.Color.White;
            this.btnAirRaid.Image = global::Client.Main.Properties.Resources.alarm;
            this.btnAirRaid.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAirRaid.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAirRaid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAirRaid.Name = "btnAirRaid";
            this.btnAirRaid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnAirRaid.Size = new System.Drawing.Size(60, 57);
            this.btnAirRaid.Text = "空袭";
            this.btnAirRaid.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnAirRaid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAirRaid.Click += new System.EventHandler(this.btnAirRaid_Click);
            // 
            // btnRelieve
            // 
            this.btnRelieve.AutoSize = false;
            this.btnRelieve.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.btnRelieve.ForeColor = System.Drawing.Color.White;
            this.btnRelieve.Image = global::Client.Main.Properties.Resources.alarm;
            this.btnRelieve.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRelieve.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRelieve.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRelieve.Name = "btnRelieve";
            this.btnRelieve.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnRelieve.Size = new System.Drawing.Size(60, 57);
            this.btnRelieve.Text = "解除";
            this.btnRelieve.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnRelieve.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRelieve.Click += new System.EventHandler(this.btnRelieve_Click);
            // 
            // btnDisasterWarning
            // 
            this.btnDisasterWarning.AutoSize = false;
            this.btnDisasterWarning.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.btnDisasterWarning.ForeColor = System.Drawing.Color.White;
            this.btnDisasterWarning.Image = global::Client.Main.Properties.Resources.alarm;
            this.btnDisasterWarning.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDisasterWarning.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDisasterWarning.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDisasterWarning.Name = "btnDisasterWarning";
            this.btnDisasterWarning.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnDisasterWarning.Size = new System.Drawing.Size(60, 57);
            this.btnDisasterWarning.Text = "灾警";
            this.btnDisasterWarning.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnDisasterWarning.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDisasterWarning.Click += new System.EventHandler(this.btnDisasterWarning_Click);
            // 
            // btnRelieveDisasterAlarm
            // 
            this.btnRelieveDisasterAlarm.AutoSize = false;
            this.btnRelieveDisasterAlarm.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.btnRelieveDisasterAlarm.ForeColor = System.Drawing.Color.White;
            this.btnRelieveDisasterAlarm.Image = global::Client.Main.Properties.Resources.alarm;
            this.btnRelieveDisasterAlarm.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRelieveDisasterAlarm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRelieveDisasterAlarm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRelieveDisasterAlarm.Name = "btnRelieveDisasterAlarm";
            this.btnRelieveDisasterAlarm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnRelieveDisasterAlarm.Size = new System.Drawing.Size(75, 57);
            this.btnRelieveDisasterAlarm.Text = "解除灾警";
            this.btnRelieveDisasterAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRelieveDisasterAlarm.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnRelieveDisasterAlarm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRelieveDisasterAlarm.Click += new System.EventHandler(this.btnRelieveDisasterAlarm_Click);
            // 
            // btnSpare
            // 
            this.btnSpare.AutoSize = false;
            this.btnSpare.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.btnSpare.ForeColor = System.Drawing.Color.White;
            this.btnSpare.Image = global::Client.Main.Properties.Resources.alarm;
            this.btnSpare.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSpare.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSpare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSpare.Name = "btnSpare";
            this.btnSpare.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSpare.Size = new System.Drawing.Size(60, 57);
            this.btnSpare.Text = "备用";
            this.btnSpare.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnSpare.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSpare.Click += new System.EventHandler(this.btnSpare_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 61);
            // 
            // btnOpenEnlarge
            // 
            this.btnOpenEnlarge.AutoSize = false;
            this.btnOpenEnlarge.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.btnOpenEnlarge.ForeColor = System.Drawing.Color.White;
            this.btnOpenEnlarge.Image = global::Client.Main.Properties.Resources.alarm;
            this.btnOpenEnlarge.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOpenEnlarge.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOpenEnlarge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenEnlarge.Name = "btnOpenEnlarge";
            this.btnOpenEnlarge.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOpenEnlarge.Size = new System.Drawing.Size(75, 57);
            this.btnOpenEnlarge.Text = "功放开";
            this.btnOpenEnlarge.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnOpenEnlarge.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOpenEnlarge.Click += new System.EventHandler(this.btnOpenEnlarge_Click);
            // 
            // btnCloseEnlarge
            // 
            this.btnCloseEnlarge.AutoSize = false;
            this.btnCloseEnlarge.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.btnCloseEnlarge.ForeColor = System.Drawing.Color.White;
            this.btnCloseEnlarge.Image = global::Client.Main.Properties.Resources.alarm;
            this.btnCloseEnlarge.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCloseEnlarge.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCloseEnlarge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCloseEnlarge.Name = "btnCloseEnlarge";
            this.btnCloseEnlarge.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCloseEnlarge.Size = new System.Drawing.Size(75, 57);
            this.btnCloseEnlarge.Text = "功放关";
            this.btnCloseEnlarge.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnCloseEnlarge.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCloseEnlarge.Click += new System.EventHandler(this.btnCloseEnlarge_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 61);
            // 
            // btnCheck
            // 
            this.btnCheck.AutoSize = false;
            this.btnCheck.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.btnCheck.ForeColor = System.Drawing.Color.White;
            this.btnCheck.Image = global::Client.Main.Properties.Resources.alarm;
            this.btnCheck.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCheck.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCheck.Size = new System.Drawing.Size(75, 57);
            this.btnCheck.Text = "检测";
            this.btnCheck.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnCheck.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnStop
            // 
            this.btnStop.AutoSize = false;
            this.btnStop.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.btnStop.ForeColor = System.Drawing.Color.White;
            this.btnStop.Image = global::Client.Main.Properties.Resources.alarm;
            this.btnStop.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnStop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStop.Name = "btnStop";
            this.btnStop.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnStop.Size = new System.Drawing.Size(75, 57);
            this.btnStop.Text = "停止";
            this.btnStop.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.Location = new System.Drawing.Point(21, 11);
            this.picLogo.Margin = new System.Windows.Forms.Padding(0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(73, 60);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 8;
            this.picLogo.TabStop = false;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Image = global::Client.Main.Properties.Resources.alarm;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSearch.Location = new System.Drawing.Point(1086, 34);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(94, 58);
            this.btnSearch.TabIndex = 46;
            this.btnSearch.Text = "信息查询";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSearch.UseVisualStyleBackColor = false;
            // 
            // btnSet
            // 
            this.btnSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSet.BackColor = System.Drawing.Color.Transparent;
            this.btnSet.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSet.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSet.ForeColor = System.Drawing.Color.White;
            this.btnSet.Image = global::Client.Main.Properties.Resources.alarm;
            this.btnSet.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSet.Location = new System.Drawing.Point(1194, 34);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(94, 58);
            this.btnSet.TabIndex = 46;
            this.btnSet.Text = "系统信息";
            this.btnSet.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSet.UseVisualStyleBackColor = false;
            // 
            // picRestart
            // 
            this.picRestart.Location = new System.Drawing.Point(1185, 6);
            this.picRestart.Name = "picRestart";
            this.picRestart.Size = new System.Drawing.Size(25, 22);
            this.picRestart.TabIndex = 47;
            this.picRestart.TabStop = false;
            // 
            // frmDevAlarmCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.ClientSize = new System.Drawing.Size(1314, 745);
            this.Controls.Add(this.picRestart);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.tsMenu);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.pnlAllContent);
            this.Controls.Add(this.statusStrip1);
            this.LogoVisible = false;
            this.Name = "frmDevAlarmCtrl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人防报警器控制平台";
            this.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmDevAlarmCtrl_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlAllContent.ResumeLayout(false);
            this.pnlMap.ResumeLayout(false);
            this.tabControlExtra1.ResumeLayout(false);
            this.tpageGpsBack.ResumeLayout(false);
            this.tsMenu.ResumeLayout(false);
            this.tsMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRestart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Panel pnlAllContent;
        private DevComponents.DotNetBar.PanelEx pnlLeft;
        private DevComponents.DotNetBar.ExpandableSplitter spLeft;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picLogo;
        private DevComponents.DotNetBar.PanelEx pnlcontent;
        private System.Windows.Forms.ToolStrip tsMenu;
        private System.Windows.Forms.ToolStripButton btnFore;
        private System.Windows.Forms.ToolStripButton btnAirRaid;
        private System.Windows.Forms.ToolStripButton btnRelieve;
        private System.Windows.Forms.ToolStripButton btnDisasterWarning;
        private System.Windows.Forms.ToolStripButton btnRelieveDisasterAlarm;
        private System.Windows.Forms.ToolStripButton btnSpare;
        private System.Windows.Forms.ToolStripButton btnOpenEnlarge;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnCloseEnlarge;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnCheck;
        private System.Windows.Forms.ToolStripButton btnStop;
        private System.Windows.Forms.Panel pnlMap;
        private System.Windows.Forms.TabControlExtra tabControlExtra1;
        private System.Windows.Forms.TabPage tpageGpsBack;
        private System.Windows.Forms.ListView lvGpsList;
        private System.Windows.Forms.ColumnHeader colIndex;
        private System.Windows.Forms.ColumnHeader colSendTime;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colRqeuestCmd;
        private System.Windows.Forms.ColumnHeader colReponseStatus;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.ToolStripStatusLabel tsVersion;
        private System.Windows.Forms.ToolStripStatusLabel tsUser;
        private System.Windows.Forms.ColumnHeader colDevId;
        private System.Windows.Forms.PictureBox picRestart;
    }
}
