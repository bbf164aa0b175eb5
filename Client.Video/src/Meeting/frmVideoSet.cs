/*
 * Shows a two-tab settings dialog for local audio and video. The audio tab reads and writes
 * speaker and microphone volume through AudioProducer and toggles three audio-processing flags in
 * LocalConfig.RunConfig. The video tab hosts VideoProducer's shared selector controls and previews
 * its frames. The constructor applies theme colours and localized text after InitializeComponent
 * has built the controls. Loading starts video, docks the selectors and subscribes to OnNewFrame,
 * and closing unsubscribes so the static event stops calling this form.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Devices.MCS8.LocalMedia;
using CxFlatUI;
using System;
using System.Drawing;
using System.Windows.Forms;
using WinForm.UI.Forms;

namespace Client.Video.Meeting
{
    public class frmVideoSet : BaseForm
    {
        private bool isClose;

        private System.ComponentModel.IContainer components = null;

        private CxFlatRoundButton btnOK;

        private System.Windows.Forms.PictureBox picVideo;

        private System.Windows.Forms.Panel pnlVideoInput;

        private System.Windows.Forms.TabControl tabSetMain;

        private System.Windows.Forms.TabPage tpageAudio;

        private System.Windows.Forms.TabPage tpageLocalVideo;

        private System.Windows.Forms.TrackBar tbSound;

        private System.Windows.Forms.TrackBar tbMic;

        private System.Windows.Forms.PictureBox picMic;

        private System.Windows.Forms.PictureBox picSound;

        private CxFlatSwitch switchAEC;

        private System.Windows.Forms.Label lblAec;

        private CxFlatUI.CxFlatSwitch switchPlayNS;

        private System.Windows.Forms.Label lblPlayNs;

        private CxFlatUI.CxFlatSwitch switchMicNS;

        private System.Windows.Forms.Label lblMicNS;

        public frmVideoSet()
        {
            // InitializeComponent must run first, because the lines below set properties on
            // controls it creates.
            this.InitializeComponent();
            Color color = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
            this.BackColor = color;
            base.TitleBackColor = color;
            this.btnOK.Text = LanguageParse.GetContentByKey("10001");
            // The configured integer is cast to the CxFlatUI ButtonType enum and replaces the
            // Primary type set in the designer.
            this.btnOK.ButtonType = (ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            this.InitLanguage();
        }

        /// <summary>
        /// Replaces the designer's fixed text with strings looked up by key, so the labels and tab
        /// titles follow the current language.
        /// </summary>
        public void InitLanguage()
        {
            lblAec.Text = LanguageParse.GetContentByKey("96186");
            tpageAudio.Text = LanguageParse.GetContentByKey("84257");
            tpageLocalVideo.Text = LanguageParse.GetContentByKey("84258");
            lblMicNS.Text = LanguageParse.GetContentByKey("96201");
            lblPlayNs.Text = LanguageParse.GetContentByKey("96202");
        }

        private void frmAbout_Load(object sender, System.EventArgs e)
        {
            picSound.ImageLocation = System.Windows.Forms.Application.StartupPath + "\\images\\expand\\sound.png";
            picMic.ImageLocation = System.Windows.Forms.Application.StartupPath + "\\images\\expand\\mic.png";
            // The returned volumes must lie within the track bars' 0 to 100 range, or setting
            // Value throws.
            tbMic.Value = AudioProducer.GetCurrentMicVolume();
            tbSound.Value = AudioProducer.GetCurrentSpeakerVolume();
            this.switchMicNS.Checked = LocalConfig.RunConfig.isAudioProcMicRN;
            this.switchAEC.Checked = LocalConfig.RunConfig.isAudioProcACE;
            this.switchPlayNS.Checked = LocalConfig.RunConfig.isAudioProcPlayRN;
            VideoProducer.StartVideo(null);
            // Both selectors dock Top, and WinForms docks the last-added control first, so
            // _cbkVideoInput ends up above _cbkVideoCapabilitie.
            pnlVideoInput.Controls.Add(VideoProducer._cbkVideoCapabilitie);
            VideoProducer._cbkVideoCapabilitie.Dock = System.Windows.Forms.DockStyle.Top;
            pnlVideoInput.Controls.Add(VideoProducer._cbkVideoInput);
            VideoProducer._cbkVideoInput.Dock = System.Windows.Forms.DockStyle.Top;
            // This subscription is paired with the removal in WindowsClose.
            VideoProducer.OnNewFrame += new VideoProducer.NewFrameDelegate(this.VideoProducer_OnNewFrame);
        }

        private void VideoProducer_OnNewFrame(Bitmap bmp)
        {
            if (!isClose)
            {
                // picVideo uses Zoom mode, so each frame is scaled to fit while keeping its aspect
                // ratio.
                picVideo.Image = bmp;
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            isClose = false;
            base.Close();
        }

        private void WindowsClose()
        {
            // Removing a newly created delegate works because delegates compare equal by target
            // and method. Without this the static event would keep a reference to the closed form.
            VideoProducer.OnNewFrame -= new VideoProducer.NewFrameDelegate(this.VideoProducer_OnNewFrame);
        }

        private void frmVideoSet_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            isClose = false;
            this.WindowsClose();
        }

        /// <summary>
        /// Each switch writes its flag into RunConfig as soon as it changes, so there is no
        /// separate apply step, and OK only closes the form.
        /// </summary>
        private void switchAEC_CheckedChanged(object sender, System.EventArgs e)
        {
            LocalConfig.RunConfig.isAudioProcACE = switchAEC.Checked;
        }

        private void switchMicNS_CheckedChanged(object sender, System.EventArgs e)
        {
            LocalConfig.RunConfig.isAudioProcMicRN = switchMicNS.Checked;
        }

        private void switchPlayNS_CheckedChanged(object sender, System.EventArgs e)
        {
            LocalConfig.RunConfig.isAudioProcPlayRN = switchPlayNS.Checked;
        }

        private void tbSound_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The volume is sent only when the mouse button is released, so a drag sends one final
            // value rather than every step.
            AudioProducer.SetCurrentSpeakerVolume(tbSound.Value);
        }

        private void tbMic_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            AudioProducer.SetCurrentMicVolume(tbMic.Value);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new CxFlatUI.CxFlatRoundButton();
            this.picVideo = new System.Windows.Forms.PictureBox();
            this.pnlVideoInput = new System.Windows.Forms.Panel();
            this.tabSetMain = new System.Windows.Forms.TabControl();
            this.tpageAudio = new System.Windows.Forms.TabPage();
            this.switchPlayNS = new CxFlatUI.CxFlatSwitch();
            this.lblPlayNs = new System.Windows.Forms.Label();
            this.switchMicNS = new CxFlatUI.CxFlatSwitch();
            this.lblMicNS = new System.Windows.Forms.Label();
            this.switchAEC = new CxFlatUI.CxFlatSwitch();
            this.lblAec = new System.Windows.Forms.Label();
            this.picMic = new System.Windows.Forms.PictureBox();
            this.picSound = new System.Windows.Forms.PictureBox();
            this.tbMic = new System.Windows.Forms.TrackBar();
            this.tbSound = new System.Windows.Forms.TrackBar();
            this.tpageLocalVideo = new System.Windows.Forms.TabPage();

            ((System.ComponentModel.ISupportInitialize)(this.picVideo)).BeginInit();
            this.tabSetMain.SuspendLayout();
            this.tpageAudio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSound)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSound)).BeginInit();
            this.tpageLocalVideo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnOK.Location = new System.Drawing.Point(330, 351);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(101, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // picVideo
            // 
            this.picVideo.BackColor = System.Drawing.Color.Black;
            this.picVideo.Location = new System.Drawing.Point(6, 63);
            this.picVideo.Name = "picVideo";
            this.picVideo.Size = new System.Drawing.Size(425, 280);
            this.picVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picVideo.TabIndex = 3;
            this.picVideo.TabStop = false;
            // 
            // pnlVideoInput
            // 
            this.pnlVideoInput.Location = new System.Drawing.Point(6, 7);
            this.pnlVideoInput.Name = "pnlVideoInput";
            this.pnlVideoInput.Size = new System.Drawing.Size(425, 50);
            this.pnlVideoInput.TabIndex = 8;
            // 
            // tabSetMain
            // 
            this.tabSetMain.Controls.Add(this.tpageAudio);
            this.tabSetMain.Controls.Add(this.tpageLocalVideo);
            this.tabSetMain.Location = new System.Drawing.Point(3, 30);
            this.tabSetMain.Name = "tabSetMain";
            this.tabSetMain.SelectedIndex = 0;
            this.tabSetMain.Size = new System.Drawing.Size(471, 417);
            this.tabSetMain.TabIndex = 9;
            // 
            // tpageAudio
            // 
            this.tpageAudio.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.tpageAudio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpageAudio.Controls.Add(this.switchPlayNS);
            this.tpageAudio.Controls.Add(this.lblPlayNs);
            this.tpageAudio.Controls.Add(this.switchMicNS);
            this.tpageAudio.Controls.Add(this.lblMicNS);
            this.tpageAudio.Controls.Add(this.switchAEC);
            this.tpageAudio.Controls.Add(this.lblAec);
            this.tpageAudio.Controls.Add(this.picMic);
            this.tpageAudio.Controls.Add(this.picSound);
            this.tpageAudio.Controls.Add(this.tbMic);
            this.tpageAudio.Controls.Add(this.tbSound);
            this.tpageAudio.Location = new System.Drawing.Point(4, 26);
            this.tpageAudio.Name = "tpageAudio";
            this.tpageAudio.Padding = new System.Windows.Forms.Padding(3);
            this.tpageAudio.Size = new System.Drawing.Size(463, 387);
            this.tpageAudio.TabIndex = 0;
            this.tpageAudio.Text = "音频";
            // 
            // switchPlayNS
            // 
            this.switchPlayNS.AutoSize = true;
            this.switchPlayNS.BackColor = System.Drawing.Color.Transparent;
            this.switchPlayNS.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.switchPlayNS.Location = new System.Drawing.Point(163, 271);
            this.switchPlayNS.Name = "switchPlayNS";
            this.switchPlayNS.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.switchPlayNS.Size = new System.Drawing.Size(40, 20);
            this.switchPlayNS.TabIndex = 59;
            this.switchPlayNS.Text = "cxFlatSwitch2";
            this.switchPlayNS.UseVisualStyleBackColor = false;
            this.switchPlayNS.CheckedChanged += new System.EventHandler(this.switchPlayNS_CheckedChanged);
            // 
            // lblPlayNs
            // 
            this.lblPlayNs.AutoSize = true;
            this.lblPlayNs.ForeColor = System.Drawing.Color.White;
            this.lblPlayNs.Location = new System.Drawing.Point(16, 272);
            this.lblPlayNs.Name = "lblPlayNs";
            this.lblPlayNs.Size = new System.Drawing.Size(56, 17);
            this.lblPlayNs.TabIndex = 58;
            this.lblPlayNs.Text = "播放降噪";
            // 
            // switchMicNS
            // 
            this.switchMicNS.AutoSize = true;
            this.switchMicNS.BackColor = System.Drawing.Color.Transparent;
            this.switchMicNS.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.switchMicNS.Location = new System.Drawing.Point(161, 227);
            this.switchMicNS.Name = "switchMicNS";
            this.switchMicNS.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.switchMicNS.Size = new System.Drawing.Size(40, 20);
            this.switchMicNS.TabIndex = 57;
            this.switchMicNS.Text = "cxFlatSwitch1";
            this.switchMicNS.UseVisualStyleBackColor = false;
            this.switchMicNS.CheckedChanged += new System.EventHandler(this.switchMicNS_CheckedChanged);
            // 
            // lblMicNS
            // 
            this.lblMicNS.AutoSize = true;
            this.lblMicNS.ForeColor = System.Drawing.Color.White;
            this.lblMicNS.Location = new System.Drawing.Point(14, 228);
            this.lblMicNS.Name = "lblMicNS";
            this.lblMicNS.Size = new System.Drawing.Size(56, 17);
            this.lblMicNS.TabIndex = 56;
            this.lblMicNS.Text = "采集降噪";
            // 
            // switchAEC
            // 
            this.switchAEC.AutoSize = true;
            this.switchAEC.BackColor = System.Drawing.Color.Transparent;
            this.switchAEC.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.switchAEC.Location = new System.Drawing.Point(163, 181);
            this.switchAEC.Name = "switchAEC";
            this.switchAEC.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.switchAEC.Size = new System.Drawing.Size(40, 20);
            this.switchAEC.TabIndex = 55;
            this.switchAEC.Text = "cxFlatSwitch1";
            this.switchAEC.UseVisualStyleBackColor = false;
            this.switchAEC.CheckedChanged += new System.EventHandler(this.switchAEC_CheckedChanged);
            // 
            // lblAec
            // 
            this.lblAec.AutoSize = true;
            this.lblAec.ForeColor = System.Drawing.Color.White;
            this.lblAec.Location = new System.Drawing.Point(16, 182);
            this.lblAec.Name = "lblAec";
            this.lblAec.Size = new System.Drawing.Size(80, 17);
            this.lblAec.TabIndex = 54;
            this.lblAec.Text = "启用回音消除";
            // 
            // picMic
            // 
            this.picMic.Location = new System.Drawing.Point(19, 107);
            this.picMic.Name = "picMic";
            this.picMic.Size = new System.Drawing.Size(32, 32);
            this.picMic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMic.TabIndex = 1;
            this.picMic.TabStop = false;
            // 
            // picSound
            // 
            this.picSound.Location = new System.Drawing.Point(19, 29);
            this.picSound.Name = "picSound";
            this.picSound.Size = new System.Drawing.Size(32, 32);
            this.picSound.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSound.TabIndex = 1;
            this.picSound.TabStop = false;
            // 
            // tbMic
            // 
            this.tbMic.Location = new System.Drawing.Point(57, 107);
            this.tbMic.Maximum = 100;
            this.tbMic.Name = "tbMic";
            this.tbMic.Size = new System.Drawing.Size(348, 45);
            this.tbMic.TabIndex = 0;
            this.tbMic.TickFrequency = 10;
            this.tbMic.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbMic.Value = 50;
            this.tbMic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbMic_MouseUp);
            // 
            // tbSound
            // 
            this.tbSound.Location = new System.Drawing.Point(57, 29);
            this.tbSound.Maximum = 100;
            this.tbSound.Name = "tbSound";
            this.tbSound.Size = new System.Drawing.Size(348, 45);
            this.tbSound.TabIndex = 0;
            this.tbSound.TickFrequency = 10;
            this.tbSound.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbSound.Value = 50;
            this.tbSound.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbSound_MouseUp);
            // 
            // tpageLocalVideo
            // 
            this.tpageLocalVideo.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.tpageLocalVideo.Controls.Add(this.picVideo);
            this.tpageLocalVideo.Controls.Add(this.pnlVideoInput);
            this.tpageLocalVideo.Controls.Add(this.btnOK);
            this.tpageLocalVideo.Location = new System.Drawing.Point(4, 26);
            this.tpageLocalVideo.Name = "tpageLocalVideo";
            this.tpageLocalVideo.Padding = new System.Windows.Forms.Padding(3);
            this.tpageLocalVideo.Size = new System.Drawing.Size(463, 387);
            this.tpageLocalVideo.TabIndex = 1;
            this.tpageLocalVideo.Text = "视频";
            // 
            // frmVideoSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.ClientSize = new System.Drawing.Size(477, 450);
            this.Controls.Add(this.tabSetMain);
            this.LogoVisible = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVideoSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmAbout";
            this.TitleBackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVideoSet_FormClosing);
            this.Load += new System.EventHandler(this.frmAbout_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picVideo)).EndInit();
            this.tabSetMain.ResumeLayout(false);
            this.tpageAudio.ResumeLayout(false);
            this.tpageAudio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSound)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSound)).EndInit();
            this.tpageLocalVideo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
