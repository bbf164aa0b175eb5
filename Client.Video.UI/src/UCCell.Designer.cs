namespace Client.Video.UI
{
    partial class UCCell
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblNotActivation = new System.Windows.Forms.Label();
            this.pnlback = new System.Windows.Forms.Panel();
            this.picBack = new System.Windows.Forms.PictureBox();
            this.pnlTitle = new PanelEx(this.components);
            this.picFluent = new System.Windows.Forms.PictureBox();
            this.picRecord = new System.Windows.Forms.PictureBox();
            this.picCapture = new System.Windows.Forms.PictureBox();
            this.picSound = new System.Windows.Forms.PictureBox();
            this.lblDownloadSpeed = new System.Windows.Forms.Label();
            this.lblWinNum = new System.Windows.Forms.Label();
            this.btnRecording = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.contextMenuStripRealTime = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmitemRealTime = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemFluent = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlback.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFluent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCapture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSound)).BeginInit();
            this.contextMenuStripRealTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNotActivation
            // 
            this.lblNotActivation.AutoSize = true;
            this.lblNotActivation.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblNotActivation.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNotActivation.ForeColor = System.Drawing.Color.White;
            this.lblNotActivation.Location = new System.Drawing.Point(91, 383);
            this.lblNotActivation.Name = "lblNotActivation";
            this.lblNotActivation.Size = new System.Drawing.Size(195, 21);
            this.lblNotActivation.TabIndex = 5;
            this.lblNotActivation.Text = "未激活设备只能观看5分钟";
            this.lblNotActivation.Visible = false;
            // 
            // pnlback
            // 
            this.pnlback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(46)))), ((int)(((byte)(89)))));
            this.pnlback.Controls.Add(this.picBack);
            this.pnlback.Controls.Add(this.pnlTitle);
            this.pnlback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlback.Location = new System.Drawing.Point(1, 1);
            this.pnlback.Margin = new System.Windows.Forms.Padding(0);
            this.pnlback.Name = "pnlback";
            this.pnlback.Padding = new System.Windows.Forms.Padding(1);
            this.pnlback.Size = new System.Drawing.Size(696, 501);
            this.pnlback.TabIndex = 9;
            this.pnlback.Click += new System.EventHandler(this.panelVideo_Click);
            this.pnlback.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelVideo_DragDrop);
            this.pnlback.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelVideo_DragEnter);
            this.pnlback.DoubleClick += new System.EventHandler(this.panelVideo_DoubleClick);
            this.pnlback.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelVideo_MouseDown);
            this.pnlback.MouseHover += new System.EventHandler(this.panelVideo_MouseHover);
            this.pnlback.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelVideo_MouseMove);
            this.pnlback.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblSnapPic_MouseUp);
            // 
            // picBack
            // 
            this.picBack.BackColor = System.Drawing.Color.Black;
            this.picBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBack.Location = new System.Drawing.Point(1, 25);
            this.picBack.Margin = new System.Windows.Forms.Padding(0);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(694, 475);
            this.picBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBack.TabIndex = 3;
            this.picBack.TabStop = false;
            this.picBack.Click += new System.EventHandler(this.panelVideo_Click);
            this.picBack.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelVideo_DragDrop);
            this.picBack.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelVideo_DragEnter);
            this.picBack.DoubleClick += new System.EventHandler(this.panelVideo_DoubleClick);
            this.picBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelVideo_MouseDown);
            this.picBack.MouseHover += new System.EventHandler(this.panelVideo_MouseHover);
            this.picBack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelVideo_MouseMove);
            this.picBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblSnapPic_MouseUp);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BorderColor = System.Drawing.Color.White;
            this.pnlTitle.BorderSize = 0;
            this.pnlTitle.Controls.Add(this.picFluent);
            this.pnlTitle.Controls.Add(this.picRecord);
            this.pnlTitle.Controls.Add(this.picCapture);
            this.pnlTitle.Controls.Add(this.picSound);
            this.pnlTitle.Controls.Add(this.lblDownloadSpeed);
            this.pnlTitle.Controls.Add(this.lblWinNum);
            this.pnlTitle.Controls.Add(this.btnRecording);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(694, 24);
            this.pnlTitle.TabIndex = 4;
            // 
            // picFluent
            // 
            this.picFluent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picFluent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFluent.Location = new System.Drawing.Point(549, 3);
            this.picFluent.Name = "picFluent";
            this.picFluent.Size = new System.Drawing.Size(16, 16);
            this.picFluent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFluent.TabIndex = 9;
            this.picFluent.TabStop = false;
            this.picFluent.Visible = false;
            this.picFluent.Click += new System.EventHandler(this.picFluent_Click);
            // 
            // picRecord
            // 
            this.picRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRecord.Location = new System.Drawing.Point(611, 3);
            this.picRecord.Name = "picRecord";
            this.picRecord.Size = new System.Drawing.Size(16, 16);
            this.picRecord.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picRecord.TabIndex = 5;
            this.picRecord.TabStop = false;
            this.picRecord.Visible = false;
            this.picRecord.Click += new System.EventHandler(this.picRecord_Click);
            this.picRecord.MouseEnter += new System.EventHandler(this.picRecord_MouseEnter);
            this.picRecord.MouseLeave += new System.EventHandler(this.picRecord_MouseLeave);
            // 
            // picCapture
            // 
            this.picCapture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picCapture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCapture.Location = new System.Drawing.Point(591, 3);
            this.picCapture.Name = "picCapture";
            this.picCapture.Size = new System.Drawing.Size(16, 16);
            this.picCapture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCapture.TabIndex = 4;
            this.picCapture.TabStop = false;
            this.picCapture.Visible = false;
            this.picCapture.Click += new System.EventHandler(this.picCapture_Click);
            this.picCapture.MouseEnter += new System.EventHandler(this.picCapture_MouseEnter);
            this.picCapture.MouseLeave += new System.EventHandler(this.picCapture_MouseLeave);
            // 
            // picSound
            // 
            this.picSound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picSound.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSound.Location = new System.Drawing.Point(570, 3);
            this.picSound.Name = "picSound";
            this.picSound.Size = new System.Drawing.Size(16, 16);
            this.picSound.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSound.TabIndex = 3;
            this.picSound.TabStop = false;
            this.picSound.Visible = false;
            this.picSound.Click += new System.EventHandler(this.picSound_Click);
            this.picSound.MouseEnter += new System.EventHandler(this.picSound_MouseEnter);
            this.picSound.MouseLeave += new System.EventHandler(this.picSound_MouseLeave);
            // 
            // lblDownloadSpeed
            // 
            this.lblDownloadSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDownloadSpeed.AutoSize = true;
            this.lblDownloadSpeed.ForeColor = System.Drawing.Color.White;
            this.lblDownloadSpeed.Location = new System.Drawing.Point(632, 1);
            this.lblDownloadSpeed.Name = "lblDownloadSpeed";
            this.lblDownloadSpeed.Size = new System.Drawing.Size(0, 17);
            this.lblDownloadSpeed.TabIndex = 2;
            // 
            // lblWinNum
            // 
            this.lblWinNum.AutoSize = true;
            this.lblWinNum.ForeColor = System.Drawing.Color.White;
            this.lblWinNum.Location = new System.Drawing.Point(2, 2);
            this.lblWinNum.Name = "lblWinNum";
            this.lblWinNum.Size = new System.Drawing.Size(15, 17);
            this.lblWinNum.TabIndex = 1;
            this.lblWinNum.Text = "1";
            // 
            // btnRecording
            // 
            this.btnRecording.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRecording.AutoSize = true;
            this.btnRecording.BackColor = System.Drawing.Color.Transparent;
            this.btnRecording.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecording.Font = new System.Drawing.Font("微软雅黑", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRecording.ForeColor = System.Drawing.Color.Red;
            this.btnRecording.Location = new System.Drawing.Point(500, 5);
            this.btnRecording.Name = "btnRecording";
            this.btnRecording.Size = new System.Drawing.Size(13, 14);
            this.btnRecording.TabIndex = 8;
            this.btnRecording.Text = "0";
            this.btnRecording.Visible = false;
            this.btnRecording.Click += new System.EventHandler(this.btnRecording_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(35, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 17);
            this.lblTitle.TabIndex = 0;
            // 
            // contextMenuStripRealTime
            // 
            this.contextMenuStripRealTime.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmitemRealTime,
            this.tsmitemFluent});
            this.contextMenuStripRealTime.Name = "contextMenuStripRealTime";
            this.contextMenuStripRealTime.Size = new System.Drawing.Size(125, 48);
            // 
            // tsmitemRealTime
            // 
            this.tsmitemRealTime.Name = "tsmitemRealTime";
            this.tsmitemRealTime.Size = new System.Drawing.Size(124, 22);
            this.tsmitemRealTime.Text = "实时性好";
            this.tsmitemRealTime.Click += new System.EventHandler(this.tsmitemRealTime_Click);
            // 
            // tsmitemFluent
            // 
            this.tsmitemFluent.Name = "tsmitemFluent";
            this.tsmitemFluent.Size = new System.Drawing.Size(124, 22);
            this.tsmitemFluent.Text = "流畅性好";
            this.tsmitemFluent.Click += new System.EventHandler(this.tsmitemFluent_Click);
            // 
            // UCCell
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlback);
            this.Controls.Add(this.lblNotActivation);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCCell";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(698, 503);
            this.Load += new System.EventHandler(this.UCVideoCell_Load);
            this.pnlback.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFluent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCapture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSound)).EndInit();
            this.contextMenuStripRealTime.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.PictureBox picBack;
        public System.Windows.Forms.Label lblNotActivation;
        private System.Windows.Forms.Panel pnlback;
        private PanelEx pnlTitle;
        public System.Windows.Forms.Label lblWinNum;
        private System.Windows.Forms.Label btnRecording;
        private System.Windows.Forms.PictureBox picRecord;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picCapture;
        private System.Windows.Forms.PictureBox picSound;
        public System.Windows.Forms.Label lblDownloadSpeed;
        private System.Windows.Forms.PictureBox picFluent;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRealTime;
        private System.Windows.Forms.ToolStripMenuItem tsmitemRealTime;
        private System.Windows.Forms.ToolStripMenuItem tsmitemFluent;
    }
}
