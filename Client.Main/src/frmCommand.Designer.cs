namespace Client.Main
{
    partial class frmCommand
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            this.pnlAllContent = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslblVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstlblUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslblTotalCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip_notify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiMainShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOutSys = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmenuSet = new CxFlatUI.CxFlatContextMenuStrip();
            this.tsmiRealVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnRecordList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnAlarmList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnSysConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.picSet = new WinForm.UI.Controls.CirclePictureBox();
            this.picAlarm = new System.Windows.Forms.PictureBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip_notify.SuspendLayout();
            this.contextmenuSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(114, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(306, 42);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "云镜多媒体融合平台";
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.Transparent;
            this.line1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.line1.EndLineCap = DevComponents.DotNetBar.Controls.eLineEndType.Arrow;
            this.line1.ForeColor = System.Drawing.Color.White;
            this.line1.Location = new System.Drawing.Point(-1, 72);
            this.line1.Margin = new System.Windows.Forms.Padding(0);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(1448, 2);
            this.line1.TabIndex = 8;
            this.line1.Text = "line1";
            this.line1.UseWaitCursor = true;
            // 
            // pnlAllContent
            // 
            this.pnlAllContent.Location = new System.Drawing.Point(5, 78);
            this.pnlAllContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAllContent.Name = "pnlAllContent";
            this.pnlAllContent.Size = new System.Drawing.Size(1041, 514);
            this.pnlAllContent.TabIndex = 9;
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(20)))), ((int)(((byte)(40)))));
            this.statusStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblVersion,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel1,
            this.tstlblUser,
            this.tsslblTotalCount});
            this.statusStrip1.Location = new System.Drawing.Point(0, 753);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1395, 22);
            this.statusStrip1.TabIndex = 26;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(99, 17);
            this.toolStripStatusLabel1.Text = "版本:1.0.0.15     ";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(63, 17);
            this.toolStripStatusLabel2.Text = "tstlblUser";
            // 
            // tslblVersion
            // 
            this.tslblVersion.ForeColor = System.Drawing.Color.White;
            this.tslblVersion.Name = "tslblVersion";
            this.tslblVersion.Size = new System.Drawing.Size(99, 17);
            this.tslblVersion.Text = "版本:1.0.0.15     ";
            // 
            // tstlblUser
            // 
            this.tstlblUser.ForeColor = System.Drawing.Color.White;
            this.tstlblUser.Name = "tstlblUser";
            this.tstlblUser.Size = new System.Drawing.Size(63, 17);
            this.tstlblUser.Text = "tstlblUser";
            // 
            // tsslblTotalCount
            // 
            this.tsslblTotalCount.ForeColor = System.Drawing.Color.White;
            this.tsslblTotalCount.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.tsslblTotalCount.Name = "tsslblTotalCount";
            this.tsslblTotalCount.Size = new System.Drawing.Size(113, 17);
            this.tsslblTotalCount.Text = "   tsslblTotalCount";
            this.tsslblTotalCount.Visible = false;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStrip_notify
            // 
            this.contextMenuStrip_notify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMainShow,
            this.tsmiOutSys});
            this.contextMenuStrip_notify.Name = "contextMenuStrip1";
            this.contextMenuStrip_notify.Size = new System.Drawing.Size(137, 48);
            // 
            // tsmiMainShow
            // 
            this.tsmiMainShow.Name = "tsmiMainShow";
            this.tsmiMainShow.Size = new System.Drawing.Size(136, 22);
            this.tsmiMainShow.Text = "打开主界面";
            // 
            // tsmiOutSys
            // 
            this.tsmiOutSys.Name = "tsmiOutSys";
            this.tsmiOutSys.Size = new System.Drawing.Size(136, 22);
            this.tsmiOutSys.Text = "退出";
            // 
            // contextmenuSet
            // 
            this.contextmenuSet.AutoSize = false;
            this.contextmenuSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(20)))), ((int)(((byte)(40)))));
            this.contextmenuSet.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextmenuSet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(49)))), ((int)(((byte)(51)))));
            this.contextmenuSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRealVideo,
            this.tsbtnRecordList,
            this.tsbtnAlarmList,
            this.tsbtnSysConfig,
            this.tsmiAbout});
            this.contextmenuSet.Name = "cxFlatContextMenuStrip1";
            this.contextmenuSet.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextmenuSet.Size = new System.Drawing.Size(250, 240);
            // 
            // tsmiRealVideo
            // 
            this.tsmiRealVideo.AutoSize = false;
            this.tsmiRealVideo.ForeColor = System.Drawing.Color.White;
            this.tsmiRealVideo.Name = "tsmiRealVideo";
            this.tsmiRealVideo.Size = new System.Drawing.Size(250, 42);
            this.tsmiRealVideo.Text = "视频监控";
            this.tsmiRealVideo.Click += new System.EventHandler(this.tsmiRealVideo_Click);
            // 
            // tsbtnRecordList
            // 
            this.tsbtnRecordList.AutoSize = false;
            this.tsbtnRecordList.ForeColor = System.Drawing.Color.White;
            this.tsbtnRecordList.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.tsbtnRecordList.Name = "tsbtnRecordList";
            this.tsbtnRecordList.Size = new System.Drawing.Size(250, 42);
            this.tsbtnRecordList.Text = "文件回放";
            this.tsbtnRecordList.Click += new System.EventHandler(this.tsbtnRecordList_Click);
            // 
            // tsbtnAlarmList
            // 
            this.tsbtnAlarmList.AutoSize = false;
            this.tsbtnAlarmList.ForeColor = System.Drawing.Color.White;
            this.tsbtnAlarmList.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.tsbtnAlarmList.Name = "tsbtnAlarmList";
            this.tsbtnAlarmList.Size = new System.Drawing.Size(250, 42);
            this.tsbtnAlarmList.Text = "报警列表";
            this.tsbtnAlarmList.Click += new System.EventHandler(this.tsbtnAlarmList_Click);
            // 
            // tsbtnSysConfig
            // 
            this.tsbtnSysConfig.AutoSize = false;
            this.tsbtnSysConfig.ForeColor = System.Drawing.Color.White;
            this.tsbtnSysConfig.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.tsbtnSysConfig.Name = "tsbtnSysConfig";
            this.tsbtnSysConfig.Padding = new System.Windows.Forms.Padding(0, 5, 0, 1);
            this.tsbtnSysConfig.Size = new System.Drawing.Size(250, 42);
            this.tsbtnSysConfig.Text = "系统设置";
            this.tsbtnSysConfig.Click += new System.EventHandler(this.tsbtnSysConfig_Click);
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.AutoSize = false;
            this.tsmiAbout.ForeColor = System.Drawing.Color.White;
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Size = new System.Drawing.Size(250, 42);
            this.tsmiAbout.Text = "关于";
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // picSet
            // 
            this.picSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picSet.Image = global::Client.Main.Properties.Resources.config;
            this.picSet.IsSelected = false;
            this.picSet.Location = new System.Drawing.Point(1272, 6);
            this.picSet.MouseMoveImage = null;
            this.picSet.Name = "picSet";
            this.picSet.SelectedImage = null;
            this.picSet.Size = new System.Drawing.Size(24, 22);
            this.picSet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSet.TabIndex = 29;
            this.picSet.TabStop = false;
            this.picSet.Click += new System.EventHandler(this.picSet_Click);
            // 
            // picAlarm
            // 
            this.picAlarm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picAlarm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAlarm.Location = new System.Drawing.Point(1201, 6);
            this.picAlarm.Name = "picAlarm";
            this.picAlarm.Size = new System.Drawing.Size(53, 31);
            this.picAlarm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAlarm.TabIndex = 30;
            this.picAlarm.TabStop = false;
            this.picAlarm.Click += new System.EventHandler(this.picAlarm_Click);
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.Location = new System.Drawing.Point(13, 7);
            this.picLogo.Margin = new System.Windows.Forms.Padding(0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(73, 60);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 6;
            this.picLogo.TabStop = false;
            // 
            // frmCommand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor =  System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(20)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(1395, 775);
            this.Controls.Add(this.picAlarm);
            this.Controls.Add(this.picSet);
            this.Controls.Add(this.pnlAllContent);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picLogo);
            this.LogoVisible = false;
            this.Name = "frmCommand";
            this.Text = "frmCommand";
            this.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(20)))), ((int)(((byte)(40)))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCommand_FormClosing);
            this.Load += new System.EventHandler(this.frmCommand_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip_notify.ResumeLayout(false);
            this.contextmenuSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picLogo;

        private DevComponents.DotNetBar.Controls.Line line1;
        private System.Windows.Forms.Panel pnlAllContent;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tslblVersion;
        private System.Windows.Forms.ToolStripStatusLabel tstlblUser;
        private System.Windows.Forms.ToolStripStatusLabel tsslblTotalCount;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_notify;
        private System.Windows.Forms.ToolStripMenuItem tsmiMainShow;
        private System.Windows.Forms.ToolStripMenuItem tsmiOutSys;
        private CxFlatUI.CxFlatContextMenuStrip contextmenuSet;
        private System.Windows.Forms.ToolStripMenuItem tsbtnSysConfig;
        private System.Windows.Forms.ToolStripMenuItem tsmiRealVideo;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.ToolStripMenuItem tsbtnRecordList;
        private System.Windows.Forms.ToolStripMenuItem tsbtnAlarmList;
        private System.Windows.Forms.PictureBox picAlarm;
        private WinForm.UI.Controls.CirclePictureBox picSet;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    }
}
