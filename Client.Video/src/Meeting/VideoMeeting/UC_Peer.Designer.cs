namespace Client.Video.Meeting.VideoMeeting
{
    partial class UC_Peer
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
            this.pnlContent = new DevComponents.DotNetBar.PanelEx();
            this.picViewVideo = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.picTalking = new System.Windows.Forms.PictureBox();
            this.picCloseVideo = new System.Windows.Forms.PictureBox();
            this.picSoud = new System.Windows.Forms.PictureBox();
            this.btnKeyFrame = new CxFlatUI.Controls.CxFlatButton();
            this.btnRePause = new CxFlatUI.Controls.CxFlatButton();
            this.btnPause = new CxFlatUI.Controls.CxFlatButton();
            this.progressDb = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.lblTitle = new DevComponents.DotNetBar.LabelX();
            this.pnlVideo = new DevComponents.DotNetBar.PanelEx();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picViewVideo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTalking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseVideo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoud)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlContent.Controls.Add(this.picViewVideo);
            this.pnlContent.Controls.Add(this.picClose);
            this.pnlContent.Controls.Add(this.picTalking);
            this.pnlContent.Controls.Add(this.picCloseVideo);
            this.pnlContent.Controls.Add(this.picSoud);
            this.pnlContent.Controls.Add(this.btnKeyFrame);
            this.pnlContent.Controls.Add(this.btnRePause);
            this.pnlContent.Controls.Add(this.btnPause);
            this.pnlContent.Controls.Add(this.progressDb);
            this.pnlContent.Controls.Add(this.lblTitle);
            this.pnlContent.Controls.Add(this.pnlVideo);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(352, 280);
            this.pnlContent.Style.BackColor1.Color = System.Drawing.Color.FromArgb(33, 53, 78);
            this.pnlContent.Style.BackColor2.Color = System.Drawing.Color.FromArgb(34, 50, 80);
            this.pnlContent.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.pnlContent.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlContent.Style.BorderColor.Color = System.Drawing.Color.DimGray;
            this.pnlContent.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.pnlContent.Style.CornerDiameter = 5;
            this.pnlContent.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlContent.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlContent.Style.GradientAngle = 90;
            this.pnlContent.TabIndex = 0;
            // 
            // picViewVideo
            // 
            this.picViewVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picViewVideo.Location = new System.Drawing.Point(41, 4);
            this.picViewVideo.Name = "picViewVideo";
            this.picViewVideo.Size = new System.Drawing.Size(25, 25);
            this.picViewVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picViewVideo.TabIndex = 14;
            this.picViewVideo.TabStop = false;
            this.picViewVideo.Click += new System.EventHandler(this.picViewVideo_Click);
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.Location = new System.Drawing.Point(329, 4);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(20, 20);
            this.picClose.TabIndex = 16;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // picTalking
            // 
            this.picTalking.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picTalking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picTalking.Location = new System.Drawing.Point(278, 256);
            this.picTalking.Margin = new System.Windows.Forms.Padding(0);
            this.picTalking.Name = "picTalking";
            this.picTalking.Size = new System.Drawing.Size(20, 20);
            this.picTalking.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTalking.TabIndex = 13;
            this.picTalking.TabStop = false;
            this.picTalking.WaitOnLoad = true;
            this.picTalking.Visible = false;
            this.picTalking.Click += new System.EventHandler(this.picTalking_Click);
            // 
            // picCloseVideo
            // 
            this.picCloseVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCloseVideo.Location = new System.Drawing.Point(309, 256);
            this.picCloseVideo.Margin = new System.Windows.Forms.Padding(0);
            this.picCloseVideo.Name = "picCloseVideo";
            this.picCloseVideo.Size = new System.Drawing.Size(20, 20);
            this.picCloseVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCloseVideo.TabIndex = 14;
            this.picCloseVideo.TabStop = false;
            this.picCloseVideo.Click += new System.EventHandler(this.picCloseVideo_Click);
            // 
            // picSoud
            // 
            this.picSoud.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSoud.Location = new System.Drawing.Point(10, 4);
            this.picSoud.Name = "picSoud";
            this.picSoud.Size = new System.Drawing.Size(25, 25);
            this.picSoud.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSoud.TabIndex = 15;
            this.picSoud.TabStop = false;
            this.picSoud.WaitOnLoad = true;
            this.picSoud.Click += new System.EventHandler(this.picSoud_Click);
            // 
            // btnKeyFrame
            // 
            this.btnKeyFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKeyFrame.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnKeyFrame.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyFrame.Location = new System.Drawing.Point(120, 260);
            this.btnKeyFrame.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyFrame.Name = "btnKeyFrame";
            this.btnKeyFrame.Size = new System.Drawing.Size(69, 14);
            this.btnKeyFrame.TabIndex = 3;
            this.btnKeyFrame.Text = "刷新视频";
            this.btnKeyFrame.TextColor = System.Drawing.Color.White;
            this.btnKeyFrame.Visible = false;
            this.btnKeyFrame.Click += new System.EventHandler(this.btnKeyFrame_Click);
            // 
            // btnRePause
            // 
            this.btnRePause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRePause.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnRePause.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRePause.Location = new System.Drawing.Point(253, 4);
            this.btnRePause.Name = "btnRePause";
            this.btnRePause.Size = new System.Drawing.Size(48, 18);
            this.btnRePause.TabIndex = 3;
            this.btnRePause.Text = "播放";
            this.btnRePause.TextColor = System.Drawing.Color.White;
            this.btnRePause.Visible = false;
            this.btnRePause.Click += new System.EventHandler(this.btnRePause_Click);
            // 
            // btnPause
            // 
            this.btnPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPause.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnPause.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPause.Location = new System.Drawing.Point(199, 4);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(48, 18);
            this.btnPause.TabIndex = 3;
            this.btnPause.Text = "暂停";
            this.btnPause.TextColor = System.Drawing.Color.White;
            this.btnPause.Visible = false;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // progressDb
            // 
            this.progressDb.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.progressDb.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(33, 53, 78);
            this.progressDb.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(33, 53, 78);
            this.progressDb.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(33, 53, 78);
            this.progressDb.BackgroundStyle.BorderColor2 = System.Drawing.Color.FromArgb(33, 53, 78);
            this.progressDb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressDb.ForeColor = System.Drawing.Color.DarkBlue;
            this.progressDb.Location = new System.Drawing.Point(24, 4);
            this.progressDb.Name = "progressDb";
            this.progressDb.Size = new System.Drawing.Size(82, 10);
            this.progressDb.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.progressDb.TabIndex = 0;
            this.progressDb.Text = "progressBarX1";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(15, 258);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(50, 16);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "labelX1";
            // 
            // pnlVideo
            // 
            this.pnlVideo.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlVideo.Location = new System.Drawing.Point(3, 26);
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Padding = new System.Windows.Forms.Padding(3);
            this.pnlVideo.Size = new System.Drawing.Size(346, 226);
            this.pnlVideo.Style.BackColor1.Color = System.Drawing.Color.FromArgb(33, 53, 78);
            this.pnlVideo.Style.BackColor2.Color = System.Drawing.Color.FromArgb(34, 50, 80);
            this.pnlVideo.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.pnlVideo.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlVideo.Style.BorderColor.Color = System.Drawing.Color.DimGray;
            this.pnlVideo.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.pnlVideo.Style.CornerDiameter = 5;
            this.pnlVideo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlVideo.Style.GradientAngle = 90;
            this.pnlVideo.TabIndex = 1;
            // 
            // UC_Peer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(25, 36, 51);
            this.Controls.Add(this.pnlContent);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_Peer";
            this.Size = new System.Drawing.Size(352, 280);
            this.Load += new System.EventHandler(this.UC_Peer_Load);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picViewVideo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTalking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseVideo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoud)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.PanelEx pnlContent;
        private DevComponents.DotNetBar.PanelEx pnlVideo;
        private DevComponents.DotNetBar.LabelX lblTitle;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressDb;
        private CxFlatUI.Controls.CxFlatButton btnPause;
        private CxFlatUI.Controls.CxFlatButton btnKeyFrame;
        private CxFlatUI.Controls.CxFlatButton btnRePause;
        private System.Windows.Forms.PictureBox picTalking;
        private System.Windows.Forms.PictureBox picCloseVideo;
        private System.Windows.Forms.PictureBox picSoud;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox picViewVideo;
    }
}
