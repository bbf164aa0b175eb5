namespace Client.CommUI
{
    partial class frmMenus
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
            this.components = new System.ComponentModel.Container();
            this.ttmsg = new System.Windows.Forms.ToolTip(this.components);
            this.picGroupTalk = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.picTalkback = new System.Windows.Forms.PictureBox();
            this.picSendMsg = new System.Windows.Forms.PictureBox();
            this.picOpenVideo = new System.Windows.Forms.PictureBox();
            this.picGroupTelCall = new System.Windows.Forms.PictureBox();
            this.picMeeting = new System.Windows.Forms.PictureBox();
            this.picGpsLocation = new System.Windows.Forms.PictureBox();
            this.picMore = new System.Windows.Forms.PictureBox();
            this.picAudioMonitor = new System.Windows.Forms.PictureBox();
            this.picVideoChat = new System.Windows.Forms.PictureBox();
            this.picMsg = new System.Windows.Forms.PictureBox();
            this.cxFlatContextMenuStrip1 = new CxFlatUI.CxFlatContextMenuStrip();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.实时跟踪ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.picGroupTalk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTalkback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSendMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOpenVideo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGroupTelCall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMeeting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGpsLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAudioMonitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVideoChat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMsg)).BeginInit();
            this.cxFlatContextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ttmsg
            // 
            this.ttmsg.IsBalloon = true;
            // 
            // picGroupTalk
            // 
            this.picGroupTalk.BackColor = System.Drawing.Color.Transparent;
            this.picGroupTalk.Image = global::Client.CommUI.Properties.Resources.group_talking;
            this.picGroupTalk.Location = new System.Drawing.Point(2, 35);
            this.picGroupTalk.Name = "picGroupTalk";
            this.picGroupTalk.Size = new System.Drawing.Size(25, 25);
            this.picGroupTalk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picGroupTalk.TabIndex = 1;
            this.picGroupTalk.TabStop = false;
            this.ttmsg.SetToolTip(this.picGroupTalk, "进入对讲组");
            this.picGroupTalk.Click += new System.EventHandler(this.picGroupTalk_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // picTalkback
            // 
            this.picTalkback.BackColor = System.Drawing.Color.Transparent;
            this.picTalkback.Image = global::Client.CommUI.Properties.Resources.Talkback;
            this.picTalkback.Location = new System.Drawing.Point(61, 4);
            this.picTalkback.Name = "picTalkback";
            this.picTalkback.Size = new System.Drawing.Size(25, 25);
            this.picTalkback.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTalkback.TabIndex = 3;
            this.picTalkback.TabStop = false;
            this.picTalkback.Click += new System.EventHandler(this.picTalkback_Click);
            // 
            // picSendMsg
            // 
            this.picSendMsg.BackColor = System.Drawing.Color.Transparent;
            this.picSendMsg.Image = global::Client.CommUI.Properties.Resources.group_msg;
            this.picSendMsg.Location = new System.Drawing.Point(33, 35);
            this.picSendMsg.Name = "picSendMsg";
            this.picSendMsg.Size = new System.Drawing.Size(25, 25);
            this.picSendMsg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSendMsg.TabIndex = 1;
            this.picSendMsg.TabStop = false;
            this.picSendMsg.Click += new System.EventHandler(this.picSendMsg_Click);
            // 
            // picOpenVideo
            // 
            this.picOpenVideo.BackColor = System.Drawing.Color.Transparent;
            this.picOpenVideo.Image = global::Client.CommUI.Properties.Resources.openVideo;
            this.picOpenVideo.Location = new System.Drawing.Point(2, 4);
            this.picOpenVideo.Name = "picOpenVideo";
            this.picOpenVideo.Size = new System.Drawing.Size(25, 25);
            this.picOpenVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picOpenVideo.TabIndex = 4;
            this.picOpenVideo.TabStop = false;
            this.picOpenVideo.Click += new System.EventHandler(this.picOpenVideo_Click);
            // 
            // picGroupTelCall
            // 
            this.picGroupTelCall.BackColor = System.Drawing.Color.Transparent;
            this.picGroupTelCall.Image = global::Client.CommUI.Properties.Resources.audio_meeting;
            this.picGroupTelCall.Location = new System.Drawing.Point(64, 35);
            this.picGroupTelCall.Name = "picGroupTelCall";
            this.picGroupTelCall.Size = new System.Drawing.Size(25, 25);
            this.picGroupTelCall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picGroupTelCall.TabIndex = 1;
            this.picGroupTelCall.TabStop = false;
            this.picGroupTelCall.Click += new System.EventHandler(this.picGroupTelCall_Click);
            // 
            // picMeeting
            // 
            this.picMeeting.BackColor = System.Drawing.Color.Transparent;
            this.picMeeting.Image = global::Client.CommUI.Properties.Resources.video_meeting;
            this.picMeeting.Location = new System.Drawing.Point(95, 35);
            this.picMeeting.Name = "picMeeting";
            this.picMeeting.Size = new System.Drawing.Size(25, 25);
            this.picMeeting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMeeting.TabIndex = 1;
            this.picMeeting.TabStop = false;
            this.picMeeting.Click += new System.EventHandler(this.picMeeting_Click);
            // 
            // picGpsLocation
            // 
            this.picGpsLocation.BackColor = System.Drawing.Color.Transparent;
            this.picGpsLocation.Image = global::Client.CommUI.Properties.Resources.GpsLocation;
            this.picGpsLocation.Location = new System.Drawing.Point(122, 4);
            this.picGpsLocation.Name = "picGpsLocation";
            this.picGpsLocation.Size = new System.Drawing.Size(25, 25);
            this.picGpsLocation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picGpsLocation.TabIndex = 5;
            this.picGpsLocation.TabStop = false;
            this.picGpsLocation.Click += new System.EventHandler(this.picGpsLocation_Click);
            // 
            // picMore
            // 
            this.picMore.BackColor = System.Drawing.Color.Transparent;
            this.picMore.Image = global::Client.CommUI.Properties.Resources.more;
            this.picMore.Location = new System.Drawing.Point(184, 4);
            this.picMore.Name = "picMore";
            this.picMore.Size = new System.Drawing.Size(25, 25);
            this.picMore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMore.TabIndex = 6;
            this.picMore.TabStop = false;
            this.picMore.Click += new System.EventHandler(this.picMore_Click);
            // 
            // picAudioMonitor
            // 
            this.picAudioMonitor.BackColor = System.Drawing.Color.Transparent;
            this.picAudioMonitor.Image = global::Client.CommUI.Properties.Resources.audioMonitor;
            this.picAudioMonitor.Location = new System.Drawing.Point(91, 4);
            this.picAudioMonitor.Name = "picAudioMonitor";
            this.picAudioMonitor.Size = new System.Drawing.Size(25, 25);
            this.picAudioMonitor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAudioMonitor.TabIndex = 7;
            this.picAudioMonitor.TabStop = false;
            this.picAudioMonitor.Click += new System.EventHandler(this.picAudioMonitor_Click);
            // 
            // picVideoChat
            // 
            this.picVideoChat.BackColor = System.Drawing.Color.Transparent;
            this.picVideoChat.Image = global::Client.CommUI.Properties.Resources.videoChat;
            this.picVideoChat.Location = new System.Drawing.Point(31, 4);
            this.picVideoChat.Name = "picVideoChat";
            this.picVideoChat.Size = new System.Drawing.Size(25, 25);
            this.picVideoChat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picVideoChat.TabIndex = 8;
            this.picVideoChat.TabStop = false;
            this.picVideoChat.Click += new System.EventHandler(this.picVideoChat_Click);
            // 
            // picMsg
            // 
            this.picMsg.BackColor = System.Drawing.Color.Transparent;
            this.picMsg.Image = global::Client.CommUI.Properties.Resources.manage;
            this.picMsg.Location = new System.Drawing.Point(153, 4);
            this.picMsg.Name = "picMsg";
            this.picMsg.Size = new System.Drawing.Size(25, 25);
            this.picMsg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMsg.TabIndex = 9;
            this.picMsg.TabStop = false;
            this.picMsg.Click += new System.EventHandler(this.picMsg_Click);
            // 
            // cxFlatContextMenuStrip1
            // 
            this.cxFlatContextMenuStrip1.BackColor = System.Drawing.Color.White;
            this.cxFlatContextMenuStrip1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(49)))), ((int)(((byte)(51)))));
            this.cxFlatContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.实时跟踪ToolStripMenuItem,
            this.toolStripMenuItem4});
            this.cxFlatContextMenuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.cxFlatContextMenuStrip1.Name = "cxFlatContextMenuStrip1";
            this.cxFlatContextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cxFlatContextMenuStrip1.ShowCheckMargin = true;
            this.cxFlatContextMenuStrip1.Size = new System.Drawing.Size(171, 92);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItem2.Text = "设备参数配置";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItem3.Text = "设备升级";
            // 
            // 实时跟踪ToolStripMenuItem
            // 
            this.实时跟踪ToolStripMenuItem.Name = "实时跟踪ToolStripMenuItem";
            this.实时跟踪ToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.实时跟踪ToolStripMenuItem.Text = "实时跟踪";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItem4.Text = "轨迹回放";
            // 
            // frmMenus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(51)))), ((int)(((byte)(75)))));
            this.ClientSize = new System.Drawing.Size(446, 94);
            this.Controls.Add(this.picGroupTalk);
            this.Controls.Add(this.picTalkback);
            this.Controls.Add(this.picSendMsg);
            this.Controls.Add(this.picOpenVideo);
            this.Controls.Add(this.picGroupTelCall);
            this.Controls.Add(this.picMeeting);
            this.Controls.Add(this.picGpsLocation);
            this.Controls.Add(this.picMore);
            this.Controls.Add(this.picAudioMonitor);
            this.Controls.Add(this.picVideoChat);
            this.Controls.Add(this.picMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMenus";
            this.Opacity = 0.9D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmMenus";
            this.Load += new System.EventHandler(this.frmMenus_Load);
            this.MouseLeave += new System.EventHandler(this.frmMenus_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.picGroupTalk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTalkback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSendMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOpenVideo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGroupTelCall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMeeting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGpsLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAudioMonitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVideoChat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMsg)).EndInit();
            this.cxFlatContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolTip ttmsg;
        private CxFlatUI.CxFlatContextMenuStrip cxFlatContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem 实时跟踪ToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox picGroupTalk;
        private System.Windows.Forms.PictureBox picSendMsg;
        private System.Windows.Forms.PictureBox picGroupTelCall;
        private System.Windows.Forms.PictureBox picMeeting;
        private System.Windows.Forms.PictureBox picTalkback;
        private System.Windows.Forms.PictureBox picOpenVideo;
        private System.Windows.Forms.PictureBox picGpsLocation;
        private System.Windows.Forms.PictureBox picMore;
        private System.Windows.Forms.PictureBox picAudioMonitor;
        private System.Windows.Forms.PictureBox picVideoChat;
        private System.Windows.Forms.PictureBox picMsg;
    }
}
