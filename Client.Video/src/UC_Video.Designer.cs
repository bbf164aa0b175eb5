namespace Client.Video
{
    partial class UC_Video
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            stop();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Video));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnWin1 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWin4 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWin6 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWin8 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWin9 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWin16 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCappic = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmiCapPic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeviceCapPic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnRatio = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmiFulltoScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi4w3h = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi16w9h = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnFullScreen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnClolseAll = new System.Windows.Forms.ToolStripButton();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CloseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseMenuItemOther = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseMenuItemAll = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseMenuItemAllOhter = new System.Windows.Forms.ToolStripMenuItem();
            this.MasterStreamMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SubStreamMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCapturePicture = new System.Windows.Forms.ToolStripMenuItem();
            this.LocalRecordMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LocalPlayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ZoomInMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ZoomOutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NormalSizeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTalk = new System.Windows.Forms.ToolStripMenuItem();
            this.ListenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi1window = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi4window = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi6window = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi7window = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi8window = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi9window = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi10window = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi13window = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi16window = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi25window = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi36window = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi49window = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi64window = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSetScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFill = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSorceSize1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSixteenToTen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSixteenToNine = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFallScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowHideTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnWin1,
            this.tsbtnWin4,
            this.tsbtnWin6,
            this.tsbtnWin8,
            this.tsbtnWin9,
            this.tsbtnWin16,
            this.tsbtnCappic,
            this.tsbtnRatio,
            this.tsbtnFullScreen,
            this.tsbtnClolseAll});
            this.toolStrip1.Location = new System.Drawing.Point(161, 16);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.Size = new System.Drawing.Size(462, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // tsbtnWin1
            // 
            this.tsbtnWin1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnWin1.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnWin1.Image")));
            this.tsbtnWin1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWin1.Name = "tsbtnWin1";
            this.tsbtnWin1.Size = new System.Drawing.Size(23, 22);
            this.tsbtnWin1.Text = "1窗口";
            this.tsbtnWin1.Click += new System.EventHandler(this.tsbtnWin1_Click);
            // 
            // tsbtnWin4
            // 
            this.tsbtnWin4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnWin4.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnWin4.Image")));
            this.tsbtnWin4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWin4.Name = "tsbtnWin4";
            this.tsbtnWin4.Size = new System.Drawing.Size(23, 22);
            this.tsbtnWin4.Text = "toolStripButton2";
            this.tsbtnWin4.Click += new System.EventHandler(this.tsbtnWin4_Click);
            // 
            // tsbtnWin6
            // 
            this.tsbtnWin6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnWin6.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnWin6.Image")));
            this.tsbtnWin6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWin6.Name = "tsbtnWin6";
            this.tsbtnWin6.Size = new System.Drawing.Size(23, 22);
            this.tsbtnWin6.Text = "toolStripButton3";
            this.tsbtnWin6.Click += new System.EventHandler(this.tsbtnWin6_Click);
            // 
            // tsbtnWin8
            // 
            this.tsbtnWin8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnWin8.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnWin8.Image")));
            this.tsbtnWin8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWin8.Name = "tsbtnWin8";
            this.tsbtnWin8.Size = new System.Drawing.Size(23, 22);
            this.tsbtnWin8.Text = "toolStripButton4";
            this.tsbtnWin8.Click += new System.EventHandler(this.tsbtnWin8_Click);
            // 
            // tsbtnWin9
            // 
            this.tsbtnWin9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnWin9.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnWin9.Image")));
            this.tsbtnWin9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWin9.Name = "tsbtnWin9";
            this.tsbtnWin9.Size = new System.Drawing.Size(23, 22);
            this.tsbtnWin9.Text = "toolStripButton5";
            this.tsbtnWin9.Click += new System.EventHandler(this.tsbtnWin9_Click);
            // 
            // tsbtnWin16
            // 
            this.tsbtnWin16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnWin16.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnWin16.Image")));
            this.tsbtnWin16.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWin16.Name = "tsbtnWin16";
            this.tsbtnWin16.Size = new System.Drawing.Size(23, 22);
            this.tsbtnWin16.Text = "toolStripButton7";
            this.tsbtnWin16.Click += new System.EventHandler(this.tsbtnWin16_Click);
            // 
            // tsbtnCappic
            // 
            this.tsbtnCappic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnCappic.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCapPic,
            this.tsmiDeviceCapPic});
            this.tsbtnCappic.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnCappic.Image")));
            this.tsbtnCappic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCappic.Name = "tsbtnCappic";
            this.tsbtnCappic.Size = new System.Drawing.Size(32, 22);
            this.tsbtnCappic.Text = "toolStripSplitButton1";
            this.tsbtnCappic.Visible = false;
            // 
            // tsmiCapPic
            // 
            this.tsmiCapPic.Name = "tsmiCapPic";
            this.tsmiCapPic.Size = new System.Drawing.Size(124, 22);
            this.tsmiCapPic.Text = "抓拍图片";
            this.tsmiCapPic.Click += new System.EventHandler(this.tsmiCapPic_Click);
            // 
            // tsmiDeviceCapPic
            // 
            this.tsmiDeviceCapPic.Name = "tsmiDeviceCapPic";
            this.tsmiDeviceCapPic.Size = new System.Drawing.Size(124, 22);
            this.tsmiDeviceCapPic.Text = "前端抓拍";
            this.tsmiDeviceCapPic.Click += new System.EventHandler(this.tsmiDeviceCapPic_Click);
            // 
            // tsbtnRatio
            // 
            this.tsbtnRatio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnRatio.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFulltoScreen,
            this.tsmi4w3h,
            this.tsmi16w9h});
            this.tsbtnRatio.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRatio.Image")));
            this.tsbtnRatio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRatio.Name = "tsbtnRatio";
            this.tsbtnRatio.Size = new System.Drawing.Size(32, 22);
            this.tsbtnRatio.Text = "抓拍";
            this.tsbtnRatio.ToolTipText = "显示模式";
            this.tsbtnRatio.Visible = false;
            // 
            // tsmiFulltoScreen
            // 
            this.tsmiFulltoScreen.Name = "tsmiFulltoScreen";
            this.tsmiFulltoScreen.Size = new System.Drawing.Size(124, 22);
            this.tsmiFulltoScreen.Text = "满屏显示";
            // 
            // tsmi4w3h
            // 
            this.tsmi4w3h.Name = "tsmi4w3h";
            this.tsmi4w3h.Size = new System.Drawing.Size(124, 22);
            this.tsmi4w3h.Text = "4:3显示";
            // 
            // tsmi16w9h
            // 
            this.tsmi16w9h.Name = "tsmi16w9h";
            this.tsmi16w9h.Size = new System.Drawing.Size(124, 22);
            this.tsmi16w9h.Text = "16:9显示";
            // 
            // tsbtnFullScreen
            // 
            this.tsbtnFullScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFullScreen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnFullScreen.Image")));
            this.tsbtnFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnFullScreen.Name = "tsbtnFullScreen";
            this.tsbtnFullScreen.Size = new System.Drawing.Size(23, 22);
            this.tsbtnFullScreen.Text = "toolStripButton1";
            this.tsbtnFullScreen.Click += new System.EventHandler(this.tsbtnFullScreen_Click);
            // 
            // tsbtnClolseAll
            // 
            this.tsbtnClolseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnClolseAll.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnClolseAll.Image")));
            this.tsbtnClolseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnClolseAll.Name = "tsbtnClolseAll";
            this.tsbtnClolseAll.Size = new System.Drawing.Size(23, 22);
            this.tsbtnClolseAll.Text = "关闭所有视频";
            this.tsbtnClolseAll.Click += new System.EventHandler(this.tsbtnClolseAll_Click);
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 18);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(849, 469);
            this.pnlContent.TabIndex = 1;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CloseMenuItem,
            this.CloseMenuItemOther,
            this.MasterStreamMenuItem,
            this.SubStreamMenuItem,
            this.tsmiCapturePicture,
            this.LocalRecordMenuItem,
            this.LocalPlayMenuItem,
            this.ZoomInMenuItem,
            this.ZoomOutMenuItem,
            this.NormalSizeMenuItem,
            this.tsmiTalk,
            this.ListenMenuItem,
            this.tsmiWindow,
            this.toolStripSeparator3,
            this.tsmiSetScreen,
            this.tsmiFallScreen,
            this.tsmiShowHideTitle});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 384);
            // 
            // CloseMenuItem
            // 
            this.CloseMenuItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CloseMenuItem.Name = "CloseMenuItem";
            this.CloseMenuItem.Size = new System.Drawing.Size(180, 22);
            this.CloseMenuItem.Text = "关闭";
            this.CloseMenuItem.Click += new System.EventHandler(this.CloseMenuItem_Click);
            // 
            // CloseMenuItemOther
            // 
            this.CloseMenuItemOther.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CloseMenuItemAll,
            this.CloseMenuItemAllOhter});
            this.CloseMenuItemOther.Name = "CloseMenuItemOther";
            this.CloseMenuItemOther.Size = new System.Drawing.Size(180, 22);
            this.CloseMenuItemOther.Text = "关闭所有";
            // 
            // CloseMenuItemAll
            // 
            this.CloseMenuItemAll.Name = "CloseMenuItemAll";
            this.CloseMenuItemAll.Size = new System.Drawing.Size(118, 22);
            this.CloseMenuItemAll.Text = "所有窗口";
            this.CloseMenuItemAll.Click += new System.EventHandler(this.CloseMenuItemAll_Click);
            // 
            // CloseMenuItemAllOhter
            // 
            this.CloseMenuItemAllOhter.Name = "CloseMenuItemAllOhter";
            this.CloseMenuItemAllOhter.Size = new System.Drawing.Size(118, 22);
            this.CloseMenuItemAllOhter.Text = "其他窗口";
            this.CloseMenuItemAllOhter.Click += new System.EventHandler(this.CloseMenuItemAllOhter_Click);
            // 
            // MasterStreamMenuItem
            // 
            this.MasterStreamMenuItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MasterStreamMenuItem.Name = "MasterStreamMenuItem";
            this.MasterStreamMenuItem.Size = new System.Drawing.Size(180, 22);
            this.MasterStreamMenuItem.Text = "切换为主码流";
            this.MasterStreamMenuItem.Click += new System.EventHandler(this.MasterStreamMenuItem_Click);
            // 
            // SubStreamMenuItem
            // 
            this.SubStreamMenuItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SubStreamMenuItem.Name = "SubStreamMenuItem";
            this.SubStreamMenuItem.Size = new System.Drawing.Size(180, 22);
            this.SubStreamMenuItem.Text = "切换为子码流";
            this.SubStreamMenuItem.Click += new System.EventHandler(this.SubStreamMenuItem_Click);
            // 
            // tsmiCapturePicture
            // 
            this.tsmiCapturePicture.Name = "tsmiCapturePicture";
            this.tsmiCapturePicture.Size = new System.Drawing.Size(180, 22);
            this.tsmiCapturePicture.Text = "抓图";
            this.tsmiCapturePicture.Click += new System.EventHandler(this.tsmiCapturePicture_Click);
            // 
            // LocalRecordMenuItem
            // 
            this.LocalRecordMenuItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LocalRecordMenuItem.Name = "LocalRecordMenuItem";
            this.LocalRecordMenuItem.Size = new System.Drawing.Size(180, 22);
            this.LocalRecordMenuItem.Text = "启动本地录像";
            this.LocalRecordMenuItem.Click += new System.EventHandler(this.LocalRecordMenuItem_Click);
            // 
            // LocalPlayMenuItem
            // 
            this.LocalPlayMenuItem.Name = "LocalPlayMenuItem";
            this.LocalPlayMenuItem.Size = new System.Drawing.Size(180, 22);
            this.LocalPlayMenuItem.Text = "本地播放";
            this.LocalPlayMenuItem.Visible = false;
            this.LocalPlayMenuItem.Click += new System.EventHandler(this.LocalPlayMenuItem_Click);
            // 
            // ZoomInMenuItem
            // 
            this.ZoomInMenuItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ZoomInMenuItem.Name = "ZoomInMenuItem";
            this.ZoomInMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ZoomInMenuItem.Text = "数字放大";
            this.ZoomInMenuItem.Visible = false;
            // 
            // ZoomOutMenuItem
            // 
            this.ZoomOutMenuItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ZoomOutMenuItem.Name = "ZoomOutMenuItem";
            this.ZoomOutMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ZoomOutMenuItem.Text = "数字缩小";
            this.ZoomOutMenuItem.Visible = false;
            // 
            // NormalSizeMenuItem
            // 
            this.NormalSizeMenuItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NormalSizeMenuItem.Name = "NormalSizeMenuItem";
            this.NormalSizeMenuItem.Size = new System.Drawing.Size(180, 22);
            this.NormalSizeMenuItem.Text = "原始大小";
            this.NormalSizeMenuItem.Visible = false;
            // 
            // tsmiTalk
            // 
            this.tsmiTalk.Name = "tsmiTalk";
            this.tsmiTalk.Size = new System.Drawing.Size(180, 22);
            this.tsmiTalk.Text = "打开对讲";
            this.tsmiTalk.Visible = false;
            this.tsmiTalk.Click += new System.EventHandler(this.tsmiTalk_Click);
            // 
            // ListenMenuItem
            // 
            this.ListenMenuItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ListenMenuItem.Name = "ListenMenuItem";
            this.ListenMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ListenMenuItem.Text = "打开监听";
            this.ListenMenuItem.Click += new System.EventHandler(this.ListenMenuItem_Click);
            // 
            // tsmiWindow
            // 
            this.tsmiWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi1window,
            this.tsmi4window,
            this.tsmi6window,
            this.tsmi7window,
            this.tsmi8window,
            this.tsmi9window,
            this.tsmi10window,
            this.tsmi13window,
            this.tsmi16window,
            this.tsmi25window,
            this.tsmi36window,
            this.tsmi49window,
            this.tsmi64window});
            this.tsmiWindow.Name = "tsmiWindow";
            this.tsmiWindow.Size = new System.Drawing.Size(180, 22);
            this.tsmiWindow.Text = "窗口";
            // 
            // tsmi1window
            // 
            this.tsmi1window.Name = "tsmi1window";
            this.tsmi1window.Size = new System.Drawing.Size(180, 22);
            this.tsmi1window.Text = "1";
            this.tsmi1window.Click += new System.EventHandler(this.tsmi1window_Click);
            // 
            // tsmi4window
            // 
            this.tsmi4window.Name = "tsmi4window";
            this.tsmi4window.Size = new System.Drawing.Size(180, 22);
            this.tsmi4window.Text = "4";
            this.tsmi4window.Click += new System.EventHandler(this.tsmi4window_Click);
            // 
            // tsmi6window
            // 
            this.tsmi6window.Name = "tsmi6window";
            this.tsmi6window.Size = new System.Drawing.Size(180, 22);
            this.tsmi6window.Text = "6";
            this.tsmi6window.Click += new System.EventHandler(this.tsmi6window_Click);
            // 
            // tsmi7window
            // 
            this.tsmi7window.Name = "tsmi7window";
            this.tsmi7window.Size = new System.Drawing.Size(180, 22);
            this.tsmi7window.Text = "7";
            this.tsmi7window.Click += new System.EventHandler(this.tsmi7window_Click);
            // 
            // tsmi8window
            // 
            this.tsmi8window.Name = "tsmi8window";
            this.tsmi8window.Size = new System.Drawing.Size(180, 22);
            this.tsmi8window.Text = "8";
            this.tsmi8window.Click += new System.EventHandler(this.tsmi8window_Click);
            // 
            // tsmi9window
            // 
            this.tsmi9window.Name = "tsmi9window";
            this.tsmi9window.Size = new System.Drawing.Size(180, 22);
            this.tsmi9window.Text = "9";
            this.tsmi9window.Click += new System.EventHandler(this.tsmi9window_Click);
            // 
            // tsmi10window
            // 
            this.tsmi10window.Name = "tsmi10window";
            this.tsmi10window.Size = new System.Drawing.Size(180, 22);
            this.tsmi10window.Text = "10";
            this.tsmi10window.Click += new System.EventHandler(this.tsmi10window_Click);
            // 
            // tsmi13window
            // 
            this.tsmi13window.Name = "tsmi13window";
            this.tsmi13window.Size = new System.Drawing.Size(180, 22);
            this.tsmi13window.Text = "13";
            this.tsmi13window.Click += new System.EventHandler(this.tsmi13window_Click);
            // 
            // tsmi16window
            // 
            this.tsmi16window.Name = "tsmi16window";
            this.tsmi16window.Size = new System.Drawing.Size(180, 22);
            this.tsmi16window.Text = "16";
            this.tsmi16window.Click += new System.EventHandler(this.tsmi16window_Click);
            // 
            // tsmi25window
            // 
            this.tsmi25window.Name = "tsmi25window";
            this.tsmi25window.Size = new System.Drawing.Size(180, 22);
            this.tsmi25window.Text = "25";
            this.tsmi25window.Click += new System.EventHandler(this.tsmi25window_Click);
            // 
            // tsmi36window
            // 
            this.tsmi36window.Name = "tsmi36window";
            this.tsmi36window.Size = new System.Drawing.Size(180, 22);
            this.tsmi36window.Text = "36";
            this.tsmi36window.Visible = false;
            this.tsmi36window.Click += new System.EventHandler(this.tsmi36window_Click);
            // 
            // tsmi49window
            // 
            this.tsmi49window.Name = "tsmi49window";
            this.tsmi49window.Size = new System.Drawing.Size(180, 22);
            this.tsmi49window.Text = "49";
            this.tsmi49window.Visible = false;
            this.tsmi49window.Click += new System.EventHandler(this.tsmi49window_Click);
            // 
            // tsmi64window
            // 
            this.tsmi64window.Name = "tsmi64window";
            this.tsmi64window.Size = new System.Drawing.Size(180, 22);
            this.tsmi64window.Text = "64";
            this.tsmi64window.Visible = false;
            this.tsmi64window.Click += new System.EventHandler(this.tsmi64window_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
            this.toolStripSeparator3.Visible = false;
            // 
            // tsmiSetScreen
            // 
            this.tsmiSetScreen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFill,
            this.tsmiSorceSize1,
            this.MenuItemSixteenToTen,
            this.MenuItemSixteenToNine});
            this.tsmiSetScreen.Name = "tsmiSetScreen";
            this.tsmiSetScreen.Size = new System.Drawing.Size(180, 22);
            this.tsmiSetScreen.Text = "设置屏幕比例";
            // 
            // MenuItemFill
            // 
            this.MenuItemFill.Name = "MenuItemFill";
            this.MenuItemFill.Size = new System.Drawing.Size(118, 22);
            this.MenuItemFill.Text = "填充";
            this.MenuItemFill.Click += new System.EventHandler(this.MenuItemFill_Click);
            // 
            // tsmiSorceSize1
            // 
            this.tsmiSorceSize1.Name = "tsmiSorceSize1";
            this.tsmiSorceSize1.Size = new System.Drawing.Size(118, 22);
            this.tsmiSorceSize1.Text = "原始比列";
            this.tsmiSorceSize1.Click += new System.EventHandler(this.tsmiSorceSize_Click);
            // 
            // MenuItemSixteenToTen
            // 
            this.MenuItemSixteenToTen.Name = "MenuItemSixteenToTen";
            this.MenuItemSixteenToTen.Size = new System.Drawing.Size(118, 22);
            this.MenuItemSixteenToTen.Text = "16:10";
            this.MenuItemSixteenToTen.Visible = false;
            // 
            // MenuItemSixteenToNine
            // 
            this.MenuItemSixteenToNine.Name = "MenuItemSixteenToNine";
            this.MenuItemSixteenToNine.Size = new System.Drawing.Size(118, 22);
            this.MenuItemSixteenToNine.Text = "16:9";
            this.MenuItemSixteenToNine.Visible = false;
            // 
            // tsmiFallScreen
            // 
            this.tsmiFallScreen.Name = "tsmiFallScreen";
            this.tsmiFallScreen.Size = new System.Drawing.Size(180, 22);
            this.tsmiFallScreen.Text = "全屏";
            this.tsmiFallScreen.Click += new System.EventHandler(this.tsmiFallScreen_Click);
            // 
            // tsmiShowHideTitle
            // 
            this.tsmiShowHideTitle.Name = "tsmiShowHideTitle";
            this.tsmiShowHideTitle.Size = new System.Drawing.Size(180, 22);
            this.tsmiShowHideTitle.Text = "隐藏标题";
            this.tsmiShowHideTitle.Click += new System.EventHandler(this.tsmiShowHideTitle_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(28)))), ((int)(((byte)(57)))));
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(849, 18);
            this.panel1.TabIndex = 2;
            this.panel1.Visible = false;
            // 
            // UC_Video
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_Video";
            this.Size = new System.Drawing.Size(849, 487);
            this.Load += new System.EventHandler(this.UC_Video_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem CloseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CloseMenuItemOther;
        private System.Windows.Forms.ToolStripMenuItem CloseMenuItemAll;
        private System.Windows.Forms.ToolStripMenuItem CloseMenuItemAllOhter;
        private System.Windows.Forms.ToolStripMenuItem MasterStreamMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SubStreamMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiCapturePicture;
        private System.Windows.Forms.ToolStripMenuItem LocalRecordMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LocalPlayMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ZoomInMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ZoomOutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NormalSizeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ListenMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiTalk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetScreen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFill;
        private System.Windows.Forms.ToolStripMenuItem tsmiSorceSize1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSixteenToTen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSixteenToNine;
        private System.Windows.Forms.ToolStripMenuItem tsmiWindow;
        private System.Windows.Forms.ToolStripMenuItem tsmi1window;
        private System.Windows.Forms.ToolStripMenuItem tsmi4window;
        private System.Windows.Forms.ToolStripMenuItem tsmi6window;
        private System.Windows.Forms.ToolStripMenuItem tsmi7window;
        private System.Windows.Forms.ToolStripMenuItem tsmi8window;
        private System.Windows.Forms.ToolStripMenuItem tsmi9window;
        private System.Windows.Forms.ToolStripMenuItem tsmi10window;
        private System.Windows.Forms.ToolStripMenuItem tsmi13window;
        private System.Windows.Forms.ToolStripMenuItem tsmi16window;
        private System.Windows.Forms.ToolStripMenuItem tsmi25window;
        private System.Windows.Forms.ToolStripMenuItem tsmi36window;
        private System.Windows.Forms.ToolStripMenuItem tsmi49window;
        private System.Windows.Forms.ToolStripMenuItem tsmi64window;
        private System.Windows.Forms.ToolStripMenuItem tsmiFallScreen;
        private System.Windows.Forms.ToolStripButton tsbtnWin1;
        private System.Windows.Forms.ToolStripButton tsbtnWin4;
        private System.Windows.Forms.ToolStripButton tsbtnWin6;
        private System.Windows.Forms.ToolStripButton tsbtnWin8;
        private System.Windows.Forms.ToolStripButton tsbtnWin9;
        private System.Windows.Forms.ToolStripButton tsbtnWin16;
        private System.Windows.Forms.ToolStripSplitButton tsbtnRatio;
        private System.Windows.Forms.ToolStripSplitButton tsbtnCappic;
        private System.Windows.Forms.ToolStripButton tsbtnFullScreen;
        private System.Windows.Forms.ToolStripMenuItem tsmiCapPic;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeviceCapPic;
        private System.Windows.Forms.ToolStripMenuItem tsmiFulltoScreen;
        private System.Windows.Forms.ToolStripMenuItem tsmi4w3h;
        private System.Windows.Forms.ToolStripMenuItem tsmi16w9h;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowHideTitle;
        private System.Windows.Forms.ToolStripButton tsbtnClolseAll;
        private System.Windows.Forms.Panel panel1;
    }
}
