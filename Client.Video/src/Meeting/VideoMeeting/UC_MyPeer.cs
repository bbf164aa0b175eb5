/*
 * Shows a tile of video frames raised by the network client's producer events, titled with the
 * current user name, and lets the user stop or resume sending audio and video. On load it takes
 * the shared client, subscribes to its video-frame, audio-frame and event callbacks, and records
 * the video box's window handle. Each video frame is re-encoded to BMP bytes and drawn to that
 * handle. Sampled PCM audio frames become a level on the meter. The click handlers pass the static
 * GroupName to PauseProducer, with 0 for audio and 1 for video, and start or stop the matching
 * stream.
 */
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using Client.Devices.Interface;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace Client.Video.Meeting.VideoMeeting
{
    public class UC_MyPeer : UserControl
    {
        #region 参数
        /// <summary>
        /// It is never assigned in this class. Every producer and stream call passes whatever value
        /// it holds at that moment.
        /// </summary>
        public static string GroupName { get; set; }
        /// <summary>
        /// This is public and is read by the video callback on every frame.
        /// </summary>
        public IntPtr videoHandle = IntPtr.Zero;
        /// <summary>
        /// This field and GroupName are static, so every tile uses the same client and group.
        /// </summary>
        private static INetClient INetClient;
        private string strOpenTalkPath = Application.StartupPath + "\\images\\ico\\opentalk.png";
        private string strCloseTalkPath = Application.StartupPath + "\\images\\ico\\closetalk.png";
        private string strOpenVideoPath = Application.StartupPath + "\\images\\ico\\CameraNomal.png";
        private string strCloseVideoPath = Application.StartupPath + "\\images\\ico\\closeAll.png";
        /// <summary>
        /// Counts every audio frame received, whether or not it was sampled. The sampling rule in
        /// the audio handler works from this count.
        /// </summary>
        private int AudioIndex = 0;
        /// <summary>
        /// Holds the value the meter last showed. Because it starts at 0, a first sample of silence
        /// (0) makes no update.
        /// </summary>
        private int progressDbValue = 0;
        #endregion

        #region 语言
        public void InitLanguage()
        {
        }
        #endregion

        public UC_MyPeer()
        {
            InitializeComponent();
            InitLanguage();
        }

        #region 加载
        private void UC_MyPeer_Load(object sender, EventArgs e)
        {
            picSetVideo.ImageLocation= Application.StartupPath + "\\images\\ico\\set.png";
            // If no client is available at load, no frame or event handlers are attached, and this
            // tile never shows video or measures audio.
            INetClient = Client.Devices.Interface.DataAccess.INetClient;
            if (INetClient != null)
            {
                Client.Devices.Interface.DataAccess.INetClient.OnEventCBCallBack += new EventCBCallBackDelegate(INetClient_OnEventCBCallBack);
                INetClient.OnProductVideoDataBack += new NewFrameDelegate(INetClient_OnProductVideoDataBack);
                INetClient.OnProductAudioDataBack += new FUNRealVideoFrameCBDelegate(INetClient_OnProductAudioDataBack);
            }
            // The handler is attached before the first ResizeUi call, so every later size change
            // recomputes the layout the same way.
            this.Resize += new EventHandler(UC_MyPeer_Resize);
            ResizeUi();
            lblTitle.Text = Client.Comm.Utils.UserName;
            // Frames are drawn directly to this window handle. Before Load runs, it is still
            // IntPtr.Zero.
            this.videoHandle = this.picVideo.Handle;
            // The icons are set only when their files exist, so a missing file leaves the box
            // empty.
            if (File.Exists(strOpenTalkPath))
            {
                picTalking.ImageLocation = strOpenTalkPath;
            }
            if (File.Exists(strOpenVideoPath))
            {
                picCloseVideo.ImageLocation = strOpenVideoPath;
            }
        }

        void INetClient_OnEventCBCallBack(int llUserData, EventCallBackModel oEventCallBackModel)
        {
            EventCallBackModelType eventtype = oEventCallBackModel.bEventCallBackModelType;
            switch (eventtype)
            {
                case EventCallBackModelType.IOT_EVENT_LOST: break;
            }

        }
        #endregion

        #region 方法
        /// <summary>
        /// 界面初始化
        /// </summary>
        void UC_MyPeer_Resize(object sender, EventArgs e)
        {
            ResizeUi();
        }

        void ResizeUi()
        {
            // The meter's size is set again on every resize. Its designer position is not changed.
            progressDb.Size = new System.Drawing.Size(80, 10);
            int leftMove = 4;
            // leftMove is a 4-pixel margin. It is used on both sides of the picture and once more
            // below it.
            picVideo.Left = leftMove;
            picVideo.Top = 30;
            picVideo.Width = this.Width - leftMove * 2;
            // With the default 305x252 tile and a 16-pixel title, the picture is 297 wide and
            // 252-30-4-16 = 202 high, and the title sits at top 232.
            picVideo.Height = this.Height - picVideo.Top - leftMove - lblTitle.Height;
            lblTitle.Top = picVideo.Height + picVideo.Top;

            picSetVideo.Size = new Size(20, 20);
            picSetVideo.Top = picVideo.Height + picVideo.Top;
            // Keeps the settings icon 20 pixels in from the picture's right edge, on the same row
            // as the title.
            picSetVideo.Left = picVideo.Width - 20;
            // Only the top and size of the two icons are set. Their left positions stay at the
            // designer values 7 and 38.
            picTalking.Top = 2;
            picTalking.Size = new Size(25, 25);
            picCloseVideo.Top = 2;
            picCloseVideo.Size = new Size(25, 25);
        }

        void INetClient_OnProductVideoDataBack(Bitmap bmp)
        {
            // The frame is re-encoded as a complete BMP file, including its header, before it is
            // passed to the displayer.
            var data = ToByte(bmp);
            // The displayer gets the target window handle, the full BMP bytes, and the frame's
            // pixel width and height.
            Client.Comm.BitmapDisplayer.Display(videoHandle, data, bmp.Width, bmp.Height);
        }

        /// <summary>
        /// Saves the whole image as a BMP into memory and copies out every byte. The result is a
        /// header followed by pixel data, not raw pixels.
        /// </summary>
        public byte[] ToByte(Image  imageData)
        {
            MemoryStream ms = new MemoryStream();
            imageData.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            byte[] result = new byte[ms.Length];
            // Save leaves the stream position at the end. Without rewinding to 0, Read would copy
            // nothing.
            ms.Position = 0;
            ms.Read(result, 0, Convert.ToInt32(ms.Length));
            ms.Close();
            return result;
        }

        private delegate void ShowBitmapDelegate(Bitmap bmp);

        private void DoShowBitmap(Bitmap bmp)
        {
            // Frame callbacks can arrive off the UI thread. Invoke blocks the caller until the UI
            // thread has assigned the image.
            if (this.InvokeRequired)
            {
                ShowBitmapDelegate showBitmapDelegate = new ShowBitmapDelegate(DoShowBitmap);
                this.Invoke(showBitmapDelegate, new object[] { bmp });
                return;
            }
            picVideo.Image = bmp;
        }

        void INetClient_OnProductAudioDataBack(IntPtr pFrameBuf, int nFrameLen, DataFrameType VideoFrameType, DataEndcodeType bDataEndcodeType, long llFrameStamp, IntPtr pUsr)
        {
            // Samples only the first six audio frames (0 to 5) and then every 30th frame (30, 60,
            // 90 and so on). The counter still advances on frames that are skipped or are not PCM.
            if (AudioIndex < 6 || AudioIndex % 30 == 0)
            {
                // Only non-empty PCM frames are measured. Other encodings and zero-length frames
                // count toward the sampling but are not read.
                if (bDataEndcodeType == DataEndcodeType.DATAENDCODETYPE_PCM && nFrameLen > 0)
                {
                    byte[] buf = new byte[nFrameLen];
                    // GetPcmDB takes a managed array, so the unmanaged frame buffer is first
                    // copied in full.
                    Marshal.Copy(pFrameBuf, buf, 0, nFrameLen);
                    int db = Client.Comm.Utils.GetPcmDB(buf);
                    int temp = db;
                    // Clamps the level to the 0 to 100 range of the meter, with anything under 40
                    // treated as silence. For example, 35 gives 0, 72 stays 72 and 120 gives 100.
                    if (db < 40)
                    {
                        temp = 0;
                    }
                    if (db >= 100)
                    {
                        temp = 100;
                    }
                    // The meter is only updated when the clamped level differs from the last shown
                    // value. For example, a last value of 72 and a new 72 give a difference of 0,
                    // so nothing happens. A new 40 gives 32 and triggers an update.
                    int index = Math.Abs(this.progressDbValue - temp);
                    if (index > 0)
                    {
                        DoUpdateUIDb(temp);
                    }
                }

            }
            // The counter is incremented after the check, so the first frame is checked as index
            // 0.
            AudioIndex++;
        }

        private delegate void UpdateUIDbDelegate(int db);
        /// <summary>
        /// The meter may only be set on the UI thread. The last shown value is kept so later
        /// samples can be compared with it.
        /// </summary>
        private void DoUpdateUIDb(int db)
        {
            if (this.InvokeRequired)
            {
                UpdateUIDbDelegate theDelegate = new UpdateUIDbDelegate(DoUpdateUIDb);
                this.Invoke(theDelegate, new object[] { db });
                return;
            }
            progressDb.Value = db;
            this.progressDbValue = db;
        }
        #endregion

        /// <summary>
        /// The designer makes this button invisible. When clicked, it pauses the producer with 1,
        /// the value used for video, but does not stop the video stream or change isSendVideo.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            if (INetClient != null)
            {
                INetClient.PauseProducer(GroupName, true, 1);
            }
        }

        /// <summary>
        /// Resumes the producer with 1. The stream, flag and icon are left as they are.
        /// </summary>
        private void btnRePause_Click(object sender, EventArgs e)
        {
            if (INetClient != null)
            {
                INetClient.PauseProducer(GroupName, false, 1);
            }
        }

        /// <summary>
        /// 关闭，停止视频
        /// </summary>
        public void UcCLose()
        {
            // Stops both outgoing streams for the shared group. The send flags and icons are left
            // as they are.
            if (INetClient != null)
            {
                INetClient.StopProductVideo(GroupName);
                INetClient.StopProductAudio(GroupName);
            }
        }

        /// <summary>
        /// 关闭语音
        /// </summary>
        public bool isOpenSound = true;
        /// <summary>
        /// Both flags start true, matching the open icons set in Load. They flip together with the
        /// icons on each click.
        /// </summary>
        public bool isSendAudio = true;
        public bool isSendVideo = true;
        /// <summary>
        /// The flag and icon flip first, then the producer is paused or resumed with 0, the value
        /// used here for audio, and the audio stream is stopped or started.
        /// </summary>
        private void picTalking_Click(object sender, EventArgs e)
        {
            if (INetClient == null)
            {
                return;
            }
            if (isSendAudio)
            {
                picTalking.ImageLocation = strCloseTalkPath;
                isSendAudio = false;
                // Pausing comes before stopping when turning audio off. Resuming comes before
                // starting when turning it back on.
                INetClient.PauseProducer(GroupName, true, 0);
                INetClient.StopProductAudio(GroupName);
            }
            else
            {
                picTalking.ImageLocation = strOpenTalkPath;
                isSendAudio = true;
                INetClient.PauseProducer(GroupName, false, 0);
                INetClient.StartProductAudio(GroupName);
            }

        }
        /// <summary>
        /// 摄像头关闭
        /// </summary>
        private void picCloseVideo_Click(object sender, EventArgs e)
        {
            if (INetClient == null)
            {
                return;
            }
            // Mirrors the audio toggle, using 1 for video. For example, a first click shows the
            // close icon, sets isSendVideo to false, pauses with true and stops video. A second
            // click restores the open icon and resumes and restarts video.
            if (isSendVideo)
            {
                picCloseVideo.ImageLocation = strCloseVideoPath;
                isSendVideo = false;
                INetClient.PauseProducer(GroupName, true, 1);
                INetClient.StopProductVideo(GroupName);
            }
            else
            {
                picCloseVideo.ImageLocation = strOpenVideoPath;
                isSendVideo = true;
                INetClient.PauseProducer(GroupName, false, 1);
                INetClient.StartProductVideo(GroupName);
            }
        }

        private void picSetVideo_Click(object sender, EventArgs e)
        {
            // Every click opens a separate, non-modal settings window.
            frmVideoSet frm = new frmVideoSet();
            // TopMost keeps the settings window above the meeting window, even though Show does
            // not block.
            frm.TopMost = true;
            frm.Show();
        }

        #region 设计器
        /// <summary>
        /// InitializeComponent never assigns this container. Dispose therefore only disposes it if
        /// something else has set it, and otherwise just calls the base method.
        /// </summary>
        private IContainer components = null;
        private DevComponents.DotNetBar.PanelEx pnlContent;
        private CxFlatUI.Controls.CxFlatButton btnRePause;
        private CxFlatUI.Controls.CxFlatButton btnPause;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressDb;
        private DevComponents.DotNetBar.LabelX lblTitle;
        private PictureBox picVideo;
        private PictureBox picCloseVideo;
        private PictureBox picTalking;
        private PictureBox picSetVideo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The positions and sizes set here are defaults. ResizeUi replaces them when the control
        /// loads and on each resize. For example, picVideo's 281x167 at (7,31) becomes (4,30) with
        /// a computed size.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlContent = new DevComponents.DotNetBar.PanelEx();
            this.picTalking = new System.Windows.Forms.PictureBox();
            this.picCloseVideo = new System.Windows.Forms.PictureBox();
            this.picVideo = new System.Windows.Forms.PictureBox();
            this.btnRePause = new CxFlatUI.Controls.CxFlatButton();
            this.btnPause = new CxFlatUI.Controls.CxFlatButton();
            this.progressDb = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.lblTitle = new DevComponents.DotNetBar.LabelX();
            this.picSetVideo = new System.Windows.Forms.PictureBox();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTalking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseVideo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVideo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSetVideo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlContent.Controls.Add(this.picSetVideo);
            this.pnlContent.Controls.Add(this.picTalking);
            this.pnlContent.Controls.Add(this.picCloseVideo);
            this.pnlContent.Controls.Add(this.picVideo);
            this.pnlContent.Controls.Add(this.btnRePause);
            this.pnlContent.Controls.Add(this.btnPause);
            this.pnlContent.Controls.Add(this.progressDb);
            this.pnlContent.Controls.Add(this.lblTitle);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(305, 252);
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
            this.pnlContent.TabIndex = 1;
            // 
            // picTalking
            // 
            this.picTalking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picTalking.Location = new System.Drawing.Point(7, 0);
            this.picTalking.Name = "picTalking";
            this.picTalking.Size = new System.Drawing.Size(25, 25);
            this.picTalking.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTalking.TabIndex = 11;
            this.picTalking.TabStop = false;
            this.picTalking.Click += new System.EventHandler(this.picTalking_Click);
            // 
            // picCloseVideo
            // 
            this.picCloseVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCloseVideo.Location = new System.Drawing.Point(38, 3);
            this.picCloseVideo.Name = "picCloseVideo";
            this.picCloseVideo.Size = new System.Drawing.Size(25, 25);
            this.picCloseVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCloseVideo.TabIndex = 12;
            this.picCloseVideo.TabStop = false;
            this.picCloseVideo.Click += new System.EventHandler(this.picCloseVideo_Click);
            // 
            // picVideo
            // 
            this.picVideo.Location = new System.Drawing.Point(7, 31);
            this.picVideo.Name = "picVideo";
            this.picVideo.Size = new System.Drawing.Size(281, 167);
            this.picVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picVideo.TabIndex = 0;
            this.picVideo.TabStop = false;
            // 
            // btnRePause
            // 
            this.btnRePause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRePause.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnRePause.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRePause.Location = new System.Drawing.Point(240, 3);
            this.btnRePause.Name = "btnRePause";
            this.btnRePause.Size = new System.Drawing.Size(48, 10);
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
            this.btnPause.Location = new System.Drawing.Point(186, 3);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(48, 10);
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
            this.progressDb.Location = new System.Drawing.Point(7, 3);
            this.progressDb.Name = "progressDb";
            this.progressDb.Size = new System.Drawing.Size(82, 10);
            this.progressDb.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.progressDb.TabIndex = 0;
            this.progressDb.Text = "progressBarX1";
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(7, 231);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(50, 16);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "labelX1";
            // 
            // picSetVideo
            // 
            this.picSetVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSetVideo.Location = new System.Drawing.Point(240, 215);
            this.picSetVideo.Name = "picSetVideo";
            this.picSetVideo.Size = new System.Drawing.Size(22, 22);
            this.picSetVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSetVideo.TabIndex = 13;
            this.picSetVideo.TabStop = false;
            this.picSetVideo.Click += new System.EventHandler(this.picSetVideo_Click);
            // 
            // UC_MyPeer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Name = "UC_MyPeer";
            this.Size = new System.Drawing.Size(305, 252);
            this.Load += new System.EventHandler(this.UC_MyPeer_Load);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTalking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseVideo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVideo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSetVideo)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
