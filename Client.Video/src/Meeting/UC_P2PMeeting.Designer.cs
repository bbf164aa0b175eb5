namespace Client.Video.Meeting
{
    partial class UC_P2PMeeting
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
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.picSetVideo = new System.Windows.Forms.PictureBox();
            this.picTalking = new System.Windows.Forms.PictureBox();
            this.btnRecording = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.picSoud = new System.Windows.Forms.PictureBox();
            this.picFluent = new System.Windows.Forms.PictureBox();
            this.cxFlatContextMenuStripRealTime = new CxFlatUI.CxFlatContextMenuStrip();
            this.tsmitemRealTime = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemFluent = new System.Windows.Forms.ToolStripMenuItem();
            this.picAudioNs = new System.Windows.Forms.PictureBox();
            this.picShare = new System.Windows.Forms.PictureBox();
            this.picImgSize = new System.Windows.Forms.PictureBox();
            this.picRecord = new System.Windows.Forms.PictureBox();
            this.picCaptrue = new System.Windows.Forms.PictureBox();
            this.loadingView = new WinForm.UI.Controls.LoadingView();
            this.picVideo = new System.Windows.Forms.PictureBox();
            this.contextmenuVideoSize = new CxFlatUI.CxFlatContextMenuStrip();
            this.MenuItemFill = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSorceSize = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSetVideo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTalking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFluent)).BeginInit();
            this.cxFlatContextMenuStripRealTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAudioNs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImgSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCaptrue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVideo)).BeginInit();
            this.contextmenuVideoSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.picSetVideo);
            this.pnlBottom.Controls.Add(this.picTalking);
            this.pnlBottom.Controls.Add(this.btnRecording);
            this.pnlBottom.Controls.Add(this.lblRate);
            this.pnlBottom.Controls.Add(this.picSoud);
            this.pnlBottom.Controls.Add(this.picFluent);
            this.pnlBottom.Controls.Add(this.picAudioNs);
            this.pnlBottom.Controls.Add(this.picShare);
            this.pnlBottom.Controls.Add(this.picImgSize);
            this.pnlBottom.Controls.Add(this.picRecord);
            this.pnlBottom.Controls.Add(this.picCaptrue);
            this.pnlBottom.Controls.Add(this.loadingView);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 302);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(503, 37);
            this.pnlBottom.TabIndex = 1;
            // 
            // picSetVideo
            // 
            this.picSetVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSetVideo.Location = new System.Drawing.Point(221, 4);
            this.picSetVideo.Name = "picSetVideo";
            this.picSetVideo.Size = new System.Drawing.Size(22, 22);
            this.picSetVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSetVideo.TabIndex = 10;
            this.picSetVideo.TabStop = false;
            this.picSetVideo.Click += new System.EventHandler(this.picSetVideo_Click);
            // 
            // picTalking
            // 
            this.picTalking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picTalking.Location = new System.Drawing.Point(11, 5);
            this.picTalking.Name = "picTalking";
            this.picTalking.Size = new System.Drawing.Size(25, 25);
            this.picTalking.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTalking.TabIndex = 4;
            this.picTalking.TabStop = false;
            this.picTalking.Visible = false;
            this.picTalking.WaitOnLoad = true;
            this.picTalking.Click += new System.EventHandler(this.picTalking_Click);
            // 
            // btnRecording
            // 
            this.btnRecording.AutoSize = true;
            this.btnRecording.BackColor = System.Drawing.Color.Transparent;
            this.btnRecording.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecording.Font = new System.Drawing.Font("微软雅黑", 6.75F, System.Drawing.FontStyle.Bold);
            this.btnRecording.ForeColor = System.Drawing.Color.Red;
            this.btnRecording.Location = new System.Drawing.Point(308, 10);
            this.btnRecording.Name = "btnRecording";
            this.btnRecording.Size = new System.Drawing.Size(13, 14);
            this.btnRecording.TabIndex = 9;
            this.btnRecording.Text = "0";
            this.btnRecording.Visible = false;
            // 
            // lblRate
            // 
            this.lblRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRate.AutoSize = true;
            this.lblRate.BackColor = System.Drawing.Color.Black;
            this.lblRate.ForeColor = System.Drawing.Color.White;
            this.lblRate.Location = new System.Drawing.Point(438, 17);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(0, 12);
            this.lblRate.TabIndex = 5;
            // 
            // picSoud
            // 
            this.picSoud.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSoud.Location = new System.Drawing.Point(40, 5);
            this.picSoud.Name = "picSoud";
            this.picSoud.Size = new System.Drawing.Size(25, 25);
            this.picSoud.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSoud.TabIndex = 4;
            this.picSoud.TabStop = false;
            this.picSoud.Visible = false;
            this.picSoud.WaitOnLoad = true;
            this.picSoud.Click += new System.EventHandler(this.picSoud_Click);
            // 
            // picFluent
            // 
            this.picFluent.ContextMenuStrip = this.cxFlatContextMenuStripRealTime;
            this.picFluent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFluent.Location = new System.Drawing.Point(162, 5);
            this.picFluent.Name = "picFluent";
            this.picFluent.Size = new System.Drawing.Size(25, 25);
            this.picFluent.TabIndex = 3;
            this.picFluent.TabStop = false;
            this.picFluent.Click += new System.EventHandler(this.picFluent_Click);
            // 
            // cxFlatContextMenuStripRealTime
            // 
            this.cxFlatContextMenuStripRealTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.cxFlatContextMenuStripRealTime.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold);
            this.cxFlatContextMenuStripRealTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(49)))), ((int)(((byte)(51)))));
            this.cxFlatContextMenuStripRealTime.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmitemRealTime,
            this.tsmitemFluent});
            this.cxFlatContextMenuStripRealTime.Name = "cxFlatContextMenuStrip1";
            this.cxFlatContextMenuStripRealTime.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cxFlatContextMenuStripRealTime.Size = new System.Drawing.Size(145, 58);
            // 
            // tsmitemRealTime
            // 
            this.tsmitemRealTime.Checked = true;
            this.tsmitemRealTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmitemRealTime.ForeColor = System.Drawing.Color.White;
            this.tsmitemRealTime.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tsmitemRealTime.Name = "tsmitemRealTime";
            this.tsmitemRealTime.Size = new System.Drawing.Size(144, 26);
            this.tsmitemRealTime.Text = "实时性好";
            // 
            // tsmitemFluent
            // 
            this.tsmitemFluent.ForeColor = System.Drawing.Color.White;
            this.tsmitemFluent.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tsmitemFluent.Name = "tsmitemFluent";
            this.tsmitemFluent.Size = new System.Drawing.Size(144, 26);
            this.tsmitemFluent.Text = "流畅性好";
            // 
            // picAudioNs
            // 
            this.picAudioNs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAudioNs.Location = new System.Drawing.Point(407, 7);
            this.picAudioNs.Name = "picAudioNs";
            this.picAudioNs.Size = new System.Drawing.Size(25, 25);
            this.picAudioNs.TabIndex = 3;
            this.picAudioNs.TabStop = false;
            this.picAudioNs.Visible = false;
            this.picAudioNs.Click += new System.EventHandler(this.picAudioNs_Click);
            // 
            // picShare
            // 
            this.picShare.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picShare.Location = new System.Drawing.Point(192, 5);
            this.picShare.Name = "picShare";
            this.picShare.Size = new System.Drawing.Size(25, 25);
            this.picShare.TabIndex = 3;
            this.picShare.TabStop = false;
            this.picShare.Visible = false;
            this.picShare.Click += new System.EventHandler(this.picFullScreen_Click);
            // 
            // picImgSize
            // 
            this.picImgSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImgSize.Location = new System.Drawing.Point(131, 5);
            this.picImgSize.Name = "picImgSize";
            this.picImgSize.Size = new System.Drawing.Size(25, 25);
            this.picImgSize.TabIndex = 2;
            this.picImgSize.TabStop = false;
            this.picImgSize.Visible = false;
            this.picImgSize.Click += new System.EventHandler(this.picImgSize_Click);
            // 
            // picRecord
            // 
            this.picRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRecord.Location = new System.Drawing.Point(100, 5);
            this.picRecord.Name = "picRecord";
            this.picRecord.Size = new System.Drawing.Size(25, 25);
            this.picRecord.TabIndex = 1;
            this.picRecord.TabStop = false;
            this.picRecord.Visible = false;
            this.picRecord.Click += new System.EventHandler(this.picRecord_Click);
            // 
            // picCaptrue
            // 
            this.picCaptrue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCaptrue.Location = new System.Drawing.Point(70, 5);
            this.picCaptrue.Name = "picCaptrue";
            this.picCaptrue.Size = new System.Drawing.Size(25, 25);
            this.picCaptrue.TabIndex = 0;
            this.picCaptrue.TabStop = false;
            this.picCaptrue.Visible = false;
            this.picCaptrue.Click += new System.EventHandler(this.picCaptrue_Click);
            // 
            // loadingView
            // 
            this.loadingView.BackColor = System.Drawing.Color.Black;
            this.loadingView.Enabled = false;
            this.loadingView.Location = new System.Drawing.Point(10, 3);
            this.loadingView.Name = "loadingView";
            this.loadingView.Size = new System.Drawing.Size(29, 29);
            this.loadingView.TabIndex = 3;
            this.loadingView.Text = "loadingView1";
            this.loadingView.Visible = false;
            // 
            // picVideo
            // 
            this.picVideo.BackColor = System.Drawing.Color.Black;
            this.picVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picVideo.Location = new System.Drawing.Point(0, 0);
            this.picVideo.Margin = new System.Windows.Forms.Padding(0);
            this.picVideo.Name = "picVideo";
            this.picVideo.Size = new System.Drawing.Size(503, 302);
            this.picVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picVideo.TabIndex = 0;
            this.picVideo.TabStop = false;
            // 
            // contextmenuVideoSize
            // 
            this.contextmenuVideoSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.contextmenuVideoSize.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold);
            this.contextmenuVideoSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(49)))), ((int)(((byte)(51)))));
            this.contextmenuVideoSize.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFill,
            this.tsmiSorceSize});
            this.contextmenuVideoSize.Name = "cxFlatContextMenuStrip1";
            this.contextmenuVideoSize.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextmenuVideoSize.Size = new System.Drawing.Size(145, 58);
            // 
            // MenuItemFill
            // 
            this.MenuItemFill.ForeColor = System.Drawing.Color.White;
            this.MenuItemFill.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.MenuItemFill.Name = "MenuItemFill";
            this.MenuItemFill.Size = new System.Drawing.Size(144, 26);
            this.MenuItemFill.Text = "填充";
            // 
            // tsmiSorceSize
            // 
            this.tsmiSorceSize.ForeColor = System.Drawing.Color.White;
            this.tsmiSorceSize.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tsmiSorceSize.Name = "tsmiSorceSize";
            this.tsmiSorceSize.Size = new System.Drawing.Size(144, 26);
            this.tsmiSorceSize.Text = "原始比列";
            // 
            // UC_P2PMeeting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.picVideo);
            this.Controls.Add(this.pnlBottom);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_P2PMeeting";
            this.Size = new System.Drawing.Size(503, 339);
            this.Load += new System.EventHandler(this.UC_P2PMeeting_Load);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSetVideo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTalking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFluent)).EndInit();
            this.cxFlatContextMenuStripRealTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAudioNs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImgSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCaptrue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVideo)).EndInit();
            this.contextmenuVideoSize.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox picVideo;
        private System.Windows.Forms.PictureBox picRecord;
        private System.Windows.Forms.PictureBox picCaptrue;
        private System.Windows.Forms.PictureBox picImgSize;
        private System.Windows.Forms.PictureBox picShare;
        private System.Windows.Forms.Label btnRecording;
        private CxFlatUI.CxFlatContextMenuStrip contextmenuVideoSize;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFill;
        private System.Windows.Forms.ToolStripMenuItem tsmiSorceSize;
        private System.Windows.Forms.PictureBox picSoud;
        public System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.PictureBox picTalking;
        private System.Windows.Forms.PictureBox picFluent;
        private CxFlatUI.CxFlatContextMenuStrip cxFlatContextMenuStripRealTime;
        private System.Windows.Forms.ToolStripMenuItem tsmitemRealTime;
        private System.Windows.Forms.ToolStripMenuItem tsmitemFluent;
        private System.Windows.Forms.PictureBox picSetVideo;
        private WinForm.UI.Controls.LoadingView loadingView;
        private System.Windows.Forms.PictureBox picAudioNs;
    }
}
