namespace Client.Video.Meeting.Audio
{
    partial class UC_AudioMain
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
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.picTalking = new System.Windows.Forms.PictureBox();
            this.picSoud = new System.Windows.Forms.PictureBox();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.timer_sendNullAudio = new System.Windows.Forms.Timer(this.components);
            this.btnAdd = new CxFlatUI.Controls.CxFlatButton();
            this.btnAppTalk = new CxFlatUI.CxFlatRoundButton();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTalking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoud)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(18, 28, 57);
            this.pnlBottom.Controls.Add(this.picTalking);
            this.pnlBottom.Controls.Add(this.picSoud);
            this.pnlBottom.Controls.Add(this.btnAdd);
            this.pnlBottom.Controls.Add(this.btnAppTalk);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 395);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1015, 39);
            this.pnlBottom.TabIndex = 0;
            // 
            // picTalking
            // 
            this.picTalking.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picTalking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picTalking.Location = new System.Drawing.Point(100, 8);
            this.picTalking.Name = "picTalking";
            this.picTalking.Size = new System.Drawing.Size(25, 25);
            this.picTalking.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTalking.TabIndex = 8;
            this.picTalking.TabStop = false;
            this.picTalking.Click += new System.EventHandler(this.picTalking_Click);
            // 
            // picSoud
            // 
            this.picSoud.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSoud.Location = new System.Drawing.Point(138, 8);
            this.picSoud.Name = "picSoud";
            this.picSoud.Size = new System.Drawing.Size(25, 25);
            this.picSoud.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSoud.TabIndex = 6;
            this.picSoud.TabStop = false;
            this.picSoud.Click += new System.EventHandler(this.picSoud_Click);
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(1015, 395);
            this.pnlContent.TabIndex = 1;
            // 
            // timer_sendNullAudio
            // 
            this.timer_sendNullAudio.Interval = 5000;
            this.timer_sendNullAudio.Tick += new System.EventHandler(this.timer_sendNullAudio_Tick);
            // 
            // btnAdd
            // 
            this.btnAdd.ButtonType = (CxFlatUI.ButtonType)1;
            this.btnAdd.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnAdd.Location = new System.Drawing.Point(35, 8);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(48, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "添加";
            this.btnAdd.TextColor = System.Drawing.Color.White;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAppTalk
            // 
            this.btnAppTalk.BackColor = System.Drawing.Color.Transparent;
            this.btnAppTalk.ButtonType = CxFlatUI.ButtonType.Platinum;
            this.btnAppTalk.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAppTalk.Location = new System.Drawing.Point(344, 6);
            this.btnAppTalk.Name = "btnAppTalk";
            this.btnAppTalk.Size = new System.Drawing.Size(142, 25);
            this.btnAppTalk.TabIndex = 0;
            this.btnAppTalk.Text = "单击讲话";
            this.btnAppTalk.TextColor = System.Drawing.Color.White;
            this.btnAppTalk.Click += new System.EventHandler(this.btnAppTalk_Click);
            // 
            // UC_AudioMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlBottom);
            this.Name = "UC_AudioMain";
            this.Size = new System.Drawing.Size(1015, 434);
            this.Load += new System.EventHandler(this.UC_AudioMain_Load);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTalking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoud)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlContent;
        private CxFlatUI.CxFlatRoundButton btnAppTalk;
        private CxFlatUI.Controls.CxFlatButton btnAdd;
        private System.Windows.Forms.PictureBox picSoud;
        private System.Windows.Forms.PictureBox picTalking;
        private System.Windows.Forms.Timer timer_sendNullAudio;
    }
}
