namespace Client.IXTATEC.DeviceConf
{
    partial class UC_SearchDevList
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_SearchDevList));
            this.btnSearch = new System.Windows.Forms.Button();
            this.dvDevList = new System.Windows.Forms.DataGridView();
            this.colDevId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDevIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColMacAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVarsion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsbtnSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnUpgrade = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnRestart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSearchDev = new System.Windows.Forms.ToolStripButton();
            this.tsbtnConfigure = new System.Windows.Forms.ToolStripButton();
            this.tsbtnUpgrades = new System.Windows.Forms.ToolStripButton();
            this.tsbtnRestarts = new System.Windows.Forms.ToolStripButton();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.btnRestart = new System.Windows.Forms.Button();
            this.btnFormatSdCar = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.picSearchLoad = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dvDevList)).BeginInit();
            this.contextMenuStrip_menu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchLoad)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(31, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dvDevList
            // 
            this.dvDevList.AllowUserToAddRows = false;
            this.dvDevList.AllowUserToDeleteRows = false;
            this.dvDevList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvDevList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDevId,
            this.ColDevIP,
            this.ColMacAddr,
            this.colVarsion});
            this.dvDevList.ContextMenuStrip = this.contextMenuStrip_menu;
            this.dvDevList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvDevList.Location = new System.Drawing.Point(0, 25);
            this.dvDevList.Name = "dvDevList";
            this.dvDevList.ReadOnly = true;
            this.dvDevList.RowTemplate.Height = 23;
            this.dvDevList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvDevList.Size = new System.Drawing.Size(794, 486);
            this.dvDevList.TabIndex = 1;
            this.dvDevList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dvDevList_CellMouseDoubleClick);
            // 
            // colDevId
            // 
            this.colDevId.HeaderText = "Device ID";
            this.colDevId.Name = "colDevId";
            this.colDevId.ReadOnly = true;
            this.colDevId.Width = 200;
            // 
            // ColDevIP
            // 
            this.ColDevIP.HeaderText = "IP address";
            this.ColDevIP.Name = "ColDevIP";
            this.ColDevIP.ReadOnly = true;
            this.ColDevIP.Width = 150;
            // 
            // ColMacAddr
            // 
            this.ColMacAddr.HeaderText = "Mac address";
            this.ColMacAddr.Name = "ColMacAddr";
            this.ColMacAddr.ReadOnly = true;
            this.ColMacAddr.Width = 200;
            // 
            // colVarsion
            // 
            this.colVarsion.HeaderText = "version";
            this.colVarsion.Name = "colVarsion";
            this.colVarsion.ReadOnly = true;
            this.colVarsion.Width = 200;
            // 
            // contextMenuStrip_menu
            // 
            this.contextMenuStrip_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSearch,
            this.tsbtnConfig,
            this.tsbtnUpgrade,
            this.tsbtnRestart});
            this.contextMenuStrip_menu.Name = "contextMenuStrip_menu";
            this.contextMenuStrip_menu.Size = new System.Drawing.Size(132, 92);
            // 
            // tsbtnSearch
            // 
            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSearch.Size = new System.Drawing.Size(131, 22);
            this.tsbtnSearch.Text = "search";
            this.tsbtnSearch.Click += new System.EventHandler(this.tsbtnSearch_Click);
            // 
            // tsbtnConfig
            // 
            this.tsbtnConfig.Name = "tsbtnConfig";
            this.tsbtnConfig.Size = new System.Drawing.Size(131, 22);
            this.tsbtnConfig.Text = "configure";
            this.tsbtnConfig.Click += new System.EventHandler(this.tsbtnConfig_Click);
            // 
            // tsbtnUpgrade
            // 
            this.tsbtnUpgrade.Name = "tsbtnUpgrade";
            this.tsbtnUpgrade.Size = new System.Drawing.Size(131, 22);
            this.tsbtnUpgrade.Text = "升级";
            this.tsbtnUpgrade.Visible = false;
            // 
            // tsbtnRestart
            // 
            this.tsbtnRestart.Name = "tsbtnRestart";
            this.tsbtnRestart.Size = new System.Drawing.Size(131, 22);
            this.tsbtnRestart.Text = "restart";
            this.tsbtnRestart.Click += new System.EventHandler(this.tsbtnRestart_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSearchDev,
            this.tsbtnConfigure,
            this.tsbtnUpgrades,
            this.tsbtnRestarts});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(794, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnSearchDev
            // 
            this.tsbtnSearchDev.Image = global::Client.IXTATEC.DeviceConf.Properties.Resources.search;
            this.tsbtnSearchDev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSearchDev.Name = "tsbtnSearchDev";
            this.tsbtnSearchDev.Size = new System.Drawing.Size(107, 22);
            this.tsbtnSearchDev.Text = "search device";
            this.tsbtnSearchDev.Click += new System.EventHandler(this.tsbtnSearchDev_Click);
            // 
            // tsbtnConfigure
            // 
            this.tsbtnConfigure.Image = global::Client.IXTATEC.DeviceConf.Properties.Resources.SetParam;
            this.tsbtnConfigure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnConfigure.Name = "tsbtnConfigure";
            this.tsbtnConfigure.Size = new System.Drawing.Size(83, 22);
            this.tsbtnConfigure.Text = "configure";
            this.tsbtnConfigure.Click += new System.EventHandler(this.tsbtnConfigure_Click);
            // 
            // tsbtnUpgrades
            // 
            this.tsbtnUpgrades.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnUpgrades.Image")));
            this.tsbtnUpgrades.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnUpgrades.Name = "tsbtnUpgrades";
            this.tsbtnUpgrades.Size = new System.Drawing.Size(80, 22);
            this.tsbtnUpgrades.Text = "Upgrade";
            this.tsbtnUpgrades.Visible = false;
            this.tsbtnUpgrades.Click += new System.EventHandler(this.tsbtnUpgrades_Click);
            // 
            // tsbtnRestarts
            // 
            this.tsbtnRestarts.Image = global::Client.IXTATEC.DeviceConf.Properties.Resources._32;
            this.tsbtnRestarts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRestarts.Name = "tsbtnRestarts";
            this.tsbtnRestarts.Size = new System.Drawing.Size(66, 22);
            this.tsbtnRestarts.Text = "restart";
            this.tsbtnRestarts.Click += new System.EventHandler(this.tsbtnRestarts_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.button4);
            this.pnlBottom.Controls.Add(this.btnRestart);
            this.pnlBottom.Controls.Add(this.btnFormatSdCar);
            this.pnlBottom.Controls.Add(this.button1);
            this.pnlBottom.Controls.Add(this.btnSearch);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 511);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(794, 45);
            this.pnlBottom.TabIndex = 3;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(700, 7);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(91, 23);
            this.button4.TabIndex = 0;
            this.button4.Text = "恢复厂商设置";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnRestart
            // 
            this.btnRestart.Location = new System.Drawing.Point(130, 7);
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.Size = new System.Drawing.Size(75, 23);
            this.btnRestart.TabIndex = 0;
            this.btnRestart.Text = "restart ";
            this.btnRestart.UseVisualStyleBackColor = true;
            this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
            // 
            // btnFormatSdCar
            // 
            this.btnFormatSdCar.Location = new System.Drawing.Point(216, 7);
            this.btnFormatSdCar.Name = "btnFormatSdCar";
            this.btnFormatSdCar.Size = new System.Drawing.Size(130, 23);
            this.btnFormatSdCar.TabIndex = 0;
            this.btnFormatSdCar.Text = "formatted SD card";
            this.btnFormatSdCar.UseVisualStyleBackColor = true;
            this.btnFormatSdCar.Click += new System.EventHandler(this.btnFormatSdCar_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(606, 7);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "升级";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // picSearchLoad
            // 
            this.picSearchLoad.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.picSearchLoad.Location = new System.Drawing.Point(12, 52);
            this.picSearchLoad.Name = "picSearchLoad";
            this.picSearchLoad.Size = new System.Drawing.Size(47, 39);
            this.picSearchLoad.TabIndex = 24;
            this.picSearchLoad.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // UC_SearchDevList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picSearchLoad);
            this.Controls.Add(this.dvDevList);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.toolStrip1);
            this.Name = "UC_SearchDevList";
            this.Size = new System.Drawing.Size(794, 556);
            this.Load += new System.EventHandler(this.UC_SearchDevList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dvDevList)).EndInit();
            this.contextMenuStrip_menu.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSearchLoad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridView dvDevList;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.ToolStripButton tsbtnSearchDev;
        private System.Windows.Forms.ToolStripButton tsbtnUpgrades;
        private System.Windows.Forms.ToolStripButton tsbtnRestarts;
        private System.Windows.Forms.ToolStripButton tsbtnConfigure;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDevIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColMacAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVarsion;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_menu;
        private System.Windows.Forms.ToolStripMenuItem tsbtnSearch;
        private System.Windows.Forms.ToolStripMenuItem tsbtnConfig;
        private System.Windows.Forms.ToolStripMenuItem tsbtnUpgrade;
        private System.Windows.Forms.ToolStripMenuItem tsbtnRestart;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button btnRestart;
        private System.Windows.Forms.Button btnFormatSdCar;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.PictureBox picSearchLoad;
        private System.Windows.Forms.Timer timer1;
    }
}
