/*
 * Shows one device slot as a rounded, colored panel and moves files from a removable drive or an
 * MTP portable device into local destinations on a background thread. A caller fills CopyFileList
 * and the drive fields, then calls Start, which resets the stop flags, refreshes the header text
 * and launches DoUpLoadFile. That thread copies each pending file, records it through DataDb,
 * deletes the source and reports progress through UpdateFilePos, which moves onto the UI thread
 * and recomputes the percentage from the sizes in CopyFileList. When no pending file is left, the
 * control shows completion, raises OnCopyFileComplete and calls Stop, which clears the list and
 * aborts the worker; DoFree and the timer return the slot to its idle look.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using Client.Data;

namespace Client.TaltaNia
{
    public partial class UC_DeviceArea : UserControl
    {
        /// <summary>
        /// Each cancel click flips this to pick the button caption, and Start sets it back to
        /// false.
        /// </summary>
        private bool isCancelUpload;
        /// <summary>
        /// Backing value for BatteryShow; while it is false, the battery bar, its label and its
        /// panel stay hidden.
        /// </summary>
        private bool _BatteryShow = false;
        public DsDevType bDsDevType;
        /// <summary>
        /// When this is set, the final "100" report checks its filePath for files after the UI has
        /// shown completion.
        /// </summary>
        public device ObjEx;

        /// <summary>
        /// 是否停止
        /// </summary>
        private bool isStop = false;

        /// <summary>
        /// Worker thread that runs DoUpLoadFile; Start creates a new one on each call, and Stop
        /// aborts it and sets it to null.
        /// </summary>
        private Thread UploadFileThread;

        /// <summary>
        /// Raised on the UI thread while the "100" report is handled, with this control as sender
        /// and null event args.
        /// </summary>
        public event HelpEventHandler OnCopyFileComplete;

        /// <summary>
        /// FreeColor is applied in the constructor, in DoFree and when the timer finds the drive
        /// gone; UploadCompleteColor is applied by the "100" report.
        /// </summary>
        public Color FreeColor = Color.FromArgb(60, 122, 209);
        public Color UploadingColor = Color.FromArgb(255, 145, 52);
        public Color NoAuthColor = Color.FromArgb(255, 69, 0);
        public Color UploadCompleteColor = Color.Green;

        /// <summary>
        /// Starts as the same navy as the designer BackColor, but the constructor replaces it with
        /// FreeColor, so the panel is painted in the free color from the start.
        /// </summary>
        private Color _AreaBackColor = Color.FromArgb(26, 40, 75);

        /// <summary>
        /// The labels sit on top of the custom-painted area, so the setter gives them the same
        /// background; Invalidate then makes OnPaint fill the rounded shape again in the new color.
        /// </summary>
        public Color AreaBackColor
        {
            get
            {
                return _AreaBackColor;
            }
            set
            {
                _AreaBackColor = value;
                lblTItle.BackColor = AreaBackColor;
                lblUpLoadMsg.BackColor = AreaBackColor;
                lblBatteryPos.BackColor = AreaBackColor;
                lblNumber.BackColor = AreaBackColor;
                lblUploadPos.BackColor = AreaBackColor;
                this.Invalidate();
            }
        }

        #region 要复制的源文件和目标文件列表

        /// <summary>
        /// 文件类
        /// </summary>
        public class FileModel
        {
            public string SrcFilePath { get; set; }
            public string DestFilePath { get; set; }
            /// <summary>
            /// Total bytes of the source and the denominator of the progress figure; for MTP items,
            /// 0 means unknown and is read from the device before the download starts.
            /// </summary>
            public long FileSize { get; set; }
            /// <summary>
            /// 复制进度
            /// </summary>
            public long CopySize { get; set; }

            /// <summary>
            /// DoUpLoadFile moves it from none to Copying to Complete; items still at none are what
            /// make the worker start another copy pass.
            /// </summary>
            public CopyStatus bCopyStatus { get; set; }

            /// <summary>
            /// Only Video triggers the thumbnail step after a copy.
            /// </summary>
            public FileType bFileType;

            /// <summary>
            /// When true, the bMtpDrive calls are used instead of System.IO to check, copy and
            /// delete the source.
            /// </summary>
            public bool isMtp { get; set; }
            /// <summary>
            /// UpdateFilePos shows this name when it is called with an empty message and this item
            /// is the one at Copying.
            /// </summary>
            public string fileName { get; set; } = "";
        }

        /// <summary>
        /// 复制状态
        /// 0还未开始复制；1正在复制，3复制完成
        /// </summary>
        public enum CopyStatus
        {
            /// <summary>
            /// The values are 0, 1 and 3; nothing in this file uses 2.
            /// </summary>
            none = 0,
            Copying = 1,
            Complete = 3,
        }

        /// <summary>
        /// 设备状态
        /// </summary>
        public enum DeviceStatus
        {
            /// <summary>
            /// none is the default value; Free is the only status this file assigns.
            /// </summary>
            none = 0,
            /// <summary>
            /// 空闲
            /// </summary>
            Free = 1,
            /// <summary>
            /// 正在上传
            /// </summary>
            UpLoading = 2,
            /// <summary>
            /// 上传完成
            /// </summary>
            Complete = 3,
        }

        /// <summary>
        /// 要复制的文件列表
        /// </summary>
        public List<FileModel> CopyFileList = new List<FileModel>();

        /// <summary>
        /// Guards the pending-file query in DoUpLoadFile and the clear in Stop, because both the
        /// worker and the UI thread touch CopyFileList.
        /// </summary>
        private object m_lock = new object();

        #endregion

        /// <summary>
        /// Text of the small number badge, which the Resize handler keeps near the right edge.
        /// </summary>
        public string WinNum
        {
            get
            {
                return lblNumber.Text;
            }
            set
            {
                lblNumber.Text = value;
            }
        }

        public string UploadMsg
        {
            get
            {
                return lblUpLoadMsg.Text;
            }
            set
            {
                lblUpLoadMsg.Text = value;
            }
        }

        /// <summary>
        /// A value at or below mpbar's Minimum or above its Maximum is ignored, and the bar and
        /// label keep their old state; with a range of 0 to 100, 0 is dropped and 50 shows "50%".
        /// </summary>
        public int UpLoadPos
        {
            get
            {
                return mpbar.Value;
            }
            set
            {
                if (value <= mpbar.Maximum && value > mpbar.Minimum)
                {
                    mpbar.Value = value;
                    lblUploadPos.Text = mpbar.Value.ToString() + "%";
                }
            }
        }

        /// <summary>
        /// Same guard as UpLoadPos, applied to pbBatteryPos, which keeps the default 0 to 100
        /// range; setting 0 therefore leaves the previous reading visible.
        /// </summary>
        public int BatteryPos
        {
            get
            {
                return pbBatteryPos.Value;
            }
            set
            {
                if (value <= pbBatteryPos.Maximum && value > pbBatteryPos.Minimum)
                {
                    pbBatteryPos.Value = value;
                    lblBatteryPos.Text = pbBatteryPos.Value.ToString() + "%";
                }
            }
        }

        /// <summary>
        /// 区域Num
        /// </summary>
        public int DeviceAreaNum { get; set; }

        /// <summary>
        /// U盘驱动
        /// </summary>
        public DriveInfo bDriveInfo { get; set; }

        /// <summary>
        /// 便携设备
        /// </summary>
        public MediaDevices.MediaDevice bMtpDrive { get; set; }

        /// <summary>
        /// 取出状态
        /// </summary>
        public DeviceStatus Status { get; set; }

        /// <summary>
        /// 1专用设备，0普通设备
        /// </summary>
        public int UsbType { get; set; }

        /// <summary>
        /// Gets and sets the header label; InitLanguage and DoFree also overwrite it with a
        /// localized text.
        /// </summary>
        public string DevTitle
        {
            get
            {
                return lblTItle.Text;
            }
            set
            {
                lblTItle.Text = value;

            }
        }

        /// <summary>
        /// 设备号
        /// </summary>
        public string DevNo { get; set; }

        /// <summary>
        /// 警员设备
        /// </summary>
        public string PolNo { get; set; }

        /// <summary>
        /// Icons drawn by OnPaint; each stays null when loadImage does not find its file, and
        /// painting then skips it.
        /// </summary>
        private Image PicTitleImg;
        private Image PicDSImg;
        /// <summary>
        /// The null check covers a set made before InitializeComponent has built the controls; the
        /// constructor reapplies the stored value right after building them.
        /// </summary>
        public bool BatteryShow
        {
            get
            {
                return _BatteryShow;
            }
            set
            {
                _BatteryShow = value;
                if (pbBatteryPos != null)
                {
                    pbBatteryPos.Visible = _BatteryShow;
                    lblBatteryPos.Visible = _BatteryShow;
                    pnlBattery.Visible = _BatteryShow;
                }
            }
        }

        /// <summary>
        /// The controls must exist before InitLanguage and the color assignments touch them; the
        /// back color is written straight to the field, and the constructor then copies it to four
        /// labels by hand instead of going through the setter.
        /// </summary>
        public UC_DeviceArea()
        {
            InitializeComponent();
            InitLanguage();
            this._AreaBackColor = FreeColor;
            this.BatteryShow = this._BatteryShow;

            loadImage();
            lblTItle.BackColor = this.AreaBackColor;
            this.lblUpLoadMsg.BackColor = this.AreaBackColor;
            this.lblBatteryPos.BackColor = this.AreaBackColor;
            this.lblNumber.BackColor = this.AreaBackColor;
        }

        /// <summary>
        /// Replaces the designer captions with localized texts looked up by key; DoFree and the
        /// cancel button use the same keys again.
        /// </summary>
        public void InitLanguage()
        {
            btncancelUpload.Text = LanguageParse.GetContentByKey("96007");
            lblTItle.Text = LanguageParse.GetContentByKey("96005");
        }


        /// <summary>
        /// Paints the background as a rounded rectangle with Radius 7, so each corner is a quarter
        /// circle in a 14 by 14 box. The corner pies and edge strips are filled in AreaBackColor, a
        /// gray outline is drawn along the four arcs, and then the two icons are drawn at fixed
        /// spots on the left.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Brush bkBrush = new SolidBrush(AreaBackColor);
            base.OnPaint(e);
            int Radius = 7;
            Pen BackPen = new Pen(Color.FromArgb(156, 156, 156));
            Rectangle MyRectangle = ClientRectangle;
            GraphicsPath GP = new GraphicsPath();
            // Top-left corner: an arc and a matching quarter pie that sweep 90 degrees from 180.
            GP.AddArc(0, 0, Radius * 2, Radius * 2, 180, 90);
            e.Graphics.FillPie(bkBrush, 0, 0, Radius * 2, Radius * 2, 180, 90);
            e.Graphics.FillRectangle(bkBrush, 0, Radius, Radius, MyRectangle.Height - (Radius * 2));
            // The -1 keeps the right and bottom arcs inside the client area, whose last pixel
            // column and row are at Width-1 and Height-1.
            GP.AddArc(MyRectangle.Width - Radius * 2 - 1, 0, Radius * 2, Radius * 2, 270, 90);
            e.Graphics.FillPie(bkBrush, MyRectangle.Width - Radius * 2 - 1, 0, Radius * 2, Radius * 2, 270, 90);
            e.Graphics.FillRectangle(bkBrush, Radius, 0, MyRectangle.Width - (Radius * 2), Radius);
            GP.AddArc(MyRectangle.Width - Radius * 2 - 1, MyRectangle.Height - Radius * 2 - 1, Radius * 2, Radius * 2, 0, 90);
            e.Graphics.FillPie(bkBrush, MyRectangle.Width - Radius * 2 - 1, MyRectangle.Height - Radius * 2 - 1, Radius * 2, Radius * 2, 0, 90);
            e.Graphics.FillRectangle(bkBrush, Radius, MyRectangle.Height - Radius, MyRectangle.Width - (Radius * 2), Radius);
            GP.AddArc(0, MyRectangle.Height - Radius * 2 - 1, Radius * 2, Radius * 2, 90, 90);
            e.Graphics.FillPie(bkBrush, 0, MyRectangle.Height - Radius * 2 - 1, Radius * 2, Radius * 2, 90, 90);
            // Center fill for everything between the strips, so only the parts outside the corner
            // arcs are left unpainted.
            e.Graphics.FillRectangle(bkBrush, Radius, Radius, MyRectangle.Width - Radius, MyRectangle.Height - (Radius * 2));
            // Closing the figure joins the last arc back to the first, so DrawPath outlines the
            // whole border with straight edges between the arcs.
            GP.CloseFigure();
            e.Graphics.DrawPath(BackPen, GP);
            // Title icon at 12,5 beside the header label and status icon at 12,43 beside the
            // message label, both scaled to 25 by 25.
            if (PicTitleImg != null)
            {
                e.Graphics.DrawImage(PicTitleImg, 12, 5, 25, 25);
            }
            if (PicDSImg != null)
            {
                e.Graphics.DrawImage(PicDSImg, 12, 43, 25, 25);
            }
        }

        /// <summary>
        /// Resize is hooked only here, so the layout adjustment runs only after the control has
        /// loaded.
        /// </summary>
        private void UC_DeviceArea_Load(object sender, EventArgs e)
        {
            this.Resize += UC_DeviceArea_Resize;

        }

        /// <summary>
        /// Keeps the number badge 30 pixels from the right edge and the thin bar 10 pixels narrower
        /// than the control; a width of 370 puts the badge at 340 and makes the bar 360 wide.
        /// </summary>
        private void UC_DeviceArea_Resize(object sender, EventArgs e)
        {
            lblNumber.Left = this.Width - 30;
            mpbar.Width = this.Width - 10;
        }

        /// <summary>
        /// Looks for both icons under images\ico next to the executable; the Replace turns each
        /// backslash into the platform's directory separator.
        /// </summary>
        private void loadImage()
        {
            string pathTitle = Application.StartupPath + "\\images\\";
            string TitlePath = pathTitle + "ico\\Account.png";
            if (System.IO.File.Exists(TitlePath))
            {
                PicTitleImg = Image.FromFile(TitlePath.Replace('\\', Path.DirectorySeparatorChar));
            }
            string DSPath = pathTitle + "ico\\ds.png";
            if (System.IO.File.Exists(DSPath))
            {
                PicDSImg = Image.FromFile(DSPath.Replace('\\', Path.DirectorySeparatorChar));
            }
        }

        #region  启动异步线程
        /// <summary>
        /// Call this after CopyFileList and the drive fields are filled, because UpdateDevUploadMsg
        /// sums the list's sizes for the header. isStop is cleared first so that UpdateFilePos
        /// reports again after an earlier Stop.
        /// </summary>
        public void Start()
        {
            isStop = false;
            this.isCancelUpload = false;
            string UploadMsg = "";
            this.UpdateDevUploadMsg(UploadMsg);
            UploadFileThread = new Thread(new ThreadStart(this.DoUpLoadFile));
            UploadFileThread.Start();
        }

        /// <summary>
        /// 上传文件线程
        /// </summary>
        private void DoUpLoadFile()
        {
            // Loops once a second until Stop aborts this thread, either from the branch with no
            // pending item or from the cancel button. A pass copies only when at least one item is
            // still at none, and then it walks the whole list, not just those items.
            while (true)
            {
                try
                {
                    IEnumerable<FileModel> result = null;
                    lock (m_lock)
                    {
                        result = this.CopyFileList.Where<FileModel>(m => m.bCopyStatus == CopyStatus.none);
                    }
                    if (result != null && result.Count() > 0)
                    {
                        foreach (var item in this.CopyFileList)
                        {
                            FileStream fs = null;
                            FileStream fd = null;
                            // The per-file try keeps one failing file from stopping the rest; its
                            // error is logged and the loop moves on.
                            try
                            {
                                bool fileExists = false;
                                if (item.isMtp)
                                {
                                    fileExists = this.bMtpDrive.FileExists(item.SrcFilePath);
                                }
                                else
                                {
                                    fileExists = System.IO.File.Exists(item.SrcFilePath);
                                }
                                if (fileExists)
                                {
                                    string srcDir = "";
                                    string destFilePath = item.DestFilePath;
                                    // Takes everything before the last backslash, so D:\data\a.mp4
                                    // gives D:\data, which is created if absent; a path with no
                                    // backslash makes Substring throw, and the per-file catch logs
                                    // it.
                                    string destDir = destFilePath.Substring(0, destFilePath.LastIndexOf("\\"));
                                    if (!Directory.Exists(destDir))
                                    {
                                        Directory.CreateDirectory(destDir);
                                    }

                                    // Set before the copy so that UpdateFilePos counts this item's
                                    // CopySize as in progress.
                                    item.bCopyStatus = CopyStatus.Copying;
                                    if (item.isMtp)
                                    {
                                        // MTP access needs an open connection; it is opened here
                                        // on demand and left open afterwards.
                                        if (!bMtpDrive.IsConnected)
                                        {
                                            bMtpDrive.Connect(MediaDevices.MediaDeviceAccess.Default, MediaDevices.MediaDeviceShare.Default, false);
                                        }
                                        string fileName = "";
                                        // 查询摄像机文件大小
                                        if (item.FileSize == 0)
                                        {
                                            // 查询摄像机文件大小
                                            var fileinfo = this.bMtpDrive.GetFileInfo(item.SrcFilePath);
                                            // Directory of the source on the device, kept for the
                                            // empty-folder cleanup after the source is deleted.
                                            srcDir = fileinfo.Directory.FullName;
                                            if (fileinfo != null)
                                            {
                                                // The size is read from the device only when
                                                // unknown; a source of 0 bytes is skipped and left
                                                // at Copying.
                                                item.FileSize = (long)fileinfo.Length;

                                                if (item.FileSize == 0)
                                                {
                                                    continue;
                                                }
                                                // An existing destination at least as large as the
                                                // source counts as done and is skipped; a shorter
                                                // one with content is deleted and downloaded again,
                                                // so a 4 MB local copy of a 10 MB source starts
                                                // over.
                                                if (File.Exists(destFilePath))
                                                {
                                                    FileInfo fi = new FileInfo(destFilePath);
                                                    fileName = fi.Name;
                                                    if (fi.Length >= item.FileSize)
                                                    {
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        if (fi.Length > 0)
                                                        {
                                                            File.Delete(destFilePath);
                                                        }
                                                    }
                                                }

                                            }
                                        }

                                        // 创建文件流
                                        var stream = System.IO.File.Create(destFilePath);

                                        // fileName is set only when an older destination existed;
                                        // otherwise it is empty, and UpdateFilePos uses the name
                                        // of the item at Copying instead.
                                        UpdateFilePos(fileName);
                                        // Set by this thread once DownloadFile has returned,
                                        // telling the watcher task to stop.
                                        bool isBreak = false;
                                        // DownloadFile reports no progress, so this task polls the
                                        // growing destination file once a second and turns its
                                        // length into CopySize.
                                        Task.Factory.StartNew(() =>
                                        {
                                            if (File.Exists(destFilePath))
                                            {
                                                long reallyLenth = 0;
                                                double ProPos = 0;
                                                DateTime dtStartTime = DateTime.Now;
                                                while (true)
                                                {
                                                    try
                                                    {
                                                        if (isBreak)
                                                        {
                                                            break;
                                                        }
                                                        var srcFileInfo = new FileInfo(destFilePath);
                                                        reallyLenth = srcFileInfo.Length;
                                                        item.CopySize = reallyLenth;
                                                        // Reports only when progress has risen by more than
                                                        // one percentage point since the last report; 40 MB
                                                        // of a 200 MB file gives 20, which is reported if
                                                        // the last report was below 19.
                                                        double Pos = (double)reallyLenth / (double)item.FileSize * 100;
                                                        if (Pos - ProPos > 1)
                                                        {
                                                            UpdateFilePos(fileName);
                                                            ProPos = Pos;
                                                        }
                                                        if (reallyLenth >= item.FileSize)
                                                        {
                                                            break;
                                                        }
                                                        // The watcher gives up after 30 minutes or once the
                                                        // file reaches FileSize; the download itself
                                                        // continues in either case.
                                                        if ((DateTime.Now - dtStartTime).TotalMinutes > 30)
                                                        {
                                                            break;
                                                        }
                                                        Thread.Sleep(1000);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        LogManager.WriteErrorLog(ex.Message);
                                                        break;
                                                    }
                                                }
                                            }

                                        });
                                        // 下载文件
                                        this.bMtpDrive.DownloadFile(item.SrcFilePath, stream);
                                        // After the stream is closed, the item becomes Complete,
                                        // and a last report counts its full FileSize.
                                        stream.Close();
                                        isBreak = true;
                                        item.bCopyStatus = CopyStatus.Complete;
                                        UpdateFilePos(fileName);
                                    }
                                    else
                                    {
                                        //开始复制文件
                                        fs = new FileStream(item.SrcFilePath, FileMode.Open);
                                        // 1 MiB buffer; a read shorter than the buffer ends the
                                        // loop, so a 2.5 MiB file takes reads of 1, 1 and 0.5 MiB,
                                        // and a file of exactly 2 MiB ends on a third read of 0
                                        // bytes.
                                        byte[] bt = new byte[1048576];
                                        int count = 0;
                                        fd = new FileStream(item.DestFilePath, FileMode.Create);
                                        int i = 0;
                                        do
                                        {
                                            count = fs.Read(bt, 0, bt.Length);
                                            fd.Write(bt, 0, count);
                                            // CopySize grows by each chunk, and progress is
                                            // reported every fifth chunk, about every 5 MiB.
                                            item.CopySize += count;
                                            i++;
                                            if (i % 5 == 0)
                                            {
                                                UpdateFilePos("");
                                            }

                                        } while (count == bt.Length);

                                        item.bCopyStatus = CopyStatus.Complete;
                                        fs.Close();
                                        fs.Dispose();
                                        fs = null;
                                        fd.Close();
                                        fd.Dispose();
                                        fd = null;
                                    }

                                    //保存文件
                                    Client.Comm.Model.FileModel model = Utils.GetFileModel(item.DestFilePath);
                                    //重新获取图片位置
                                    string tmpViewImg = "";
                                    // For videos, the thumbnail name is the lower-cased file name
                                    // with "mp4" replaced by "jpg" inside Utils.tmpPath, so
                                    // CLIP.MP4 becomes clip.jpg; it is drawn from an intermediate
                                    // clip.mp4.jpg under temp next to the executable.
                                    if (item.bFileType == FileType.Video)
                                    {
                                        FileInfo fInfo = new FileInfo(item.DestFilePath);
                                        if (!Directory.Exists(Utils.tmpPath))
                                        {
                                            Directory.CreateDirectory(Utils.tmpPath);
                                        }
                                        tmpViewImg = Utils.tmpPath + "\\" + fInfo.Name.ToLower().Replace("mp4", "jpg");
                                        string tmpPath = Application.StartupPath + "\\temp\\" + fInfo.Name.ToLower() + ".jpg";
                                        SaveViewImg(item.DestFilePath, tmpViewImg, tmpPath);
                                        model.ImgViewPath = tmpViewImg;
                                    }
                                    // The record is saved before the source is deleted, so a
                                    // failed delete still leaves the copy recorded.
                                    DataDb.Add(model);
                                    //删除源文件
                                    try
                                    {
                                        // Deletes the source, then its folder once that folder is
                                        // empty; any failure here is swallowed, so the copied file
                                        // and its record stay in place.
                                        if (item.isMtp)
                                        {
                                            bMtpDrive.DeleteFile(item.SrcFilePath);
                                            //删除文件夹
                                            if (bMtpDrive.GetFiles(srcDir).Length == 0)
                                            {
                                                bMtpDrive.DeleteDirectory(srcDir, false);
                                            }
                                        }
                                        else
                                        {
                                            FileInfo fi = new FileInfo(item.SrcFilePath);
                                            string ParentPath = fi.DirectoryName;
                                            File.Delete(item.SrcFilePath);

                                            int FileCount = Directory.GetFiles(ParentPath).Count();
                                            if (FileCount == 0)
                                            {
                                                Directory.Delete(ParentPath);
                                            }
                                        }

                                    }
                                    catch (Exception)
                                    {

                                    }
                                    // Refreshes the totals now that this item is Complete.
                                    UpdateFilePos("");
                                }
                            }
                            catch (Exception ex)
                            {
                                LogManager.WriteErrorLog(ex.Message);
                            }
                        }
                    }
                    else
                    {
                        // With no item left at none, "100" brings up the completion display; Stop
                        // then clears the list and aborts UploadFileThread, which is this thread,
                        // ending the loop.
                        UpdateFilePos("100");
                        Stop();
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex.Message);
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// 保存预览缩略图
        /// </summary>
        /// <param name="VideoPath">视频路径</param>
        /// <param name="SavePicPath">生成图路径</param>
        /// <param name="tmpPath">生成临时图路径</param>
        public bool SaveViewImg(string VideoPath, string SavePicPath, string tmpPath)
        {
            // Extracts a frame from the video into tmpPath with Utils.SaveViewImg, stamps
            // images\playOver.png onto it at 128,88 and writes the result to SavePicPath; any
            // exception is swallowed, and the method returns true in every case.
            try
            {
                
                if (System.IO.File.Exists(VideoPath))
                {
                    Utils.SaveViewImg(VideoPath, tmpPath);
                }
                // Checked apart from the video check, so an image already at tmpPath is stamped
                // even when the video file is missing.
                if (System.IO.File.Exists(tmpPath))
                {
                    Comm.ImgWatermark.favoriteImage[] fi = new Comm.ImgWatermark.favoriteImage[1];
                    Comm.ImgWatermark.favoriteImage newF = new Comm.ImgWatermark.favoriteImage();
                    newF.imagePath = Application.StartupPath + "\\images\\playOver.png";
                    newF.x = 128;
                    newF.y = 88;
                    fi[0] = newF;
                    ImgWatermark.generateWinterMark(SavePicPath, tmpPath,fi);
                }

            }
            catch (Exception)
            {
            }
            return true;
        }

        /// <summary>
        /// 更新DevUploadMsg
        /// </summary>
        /// <param name="UploadMsg"></param>
        private delegate void UpdateDevUploadMsgDelegate(string UploadMsg);
        /// <summary>
        /// Runs on the UI thread, calling itself through Invoke when reached from another thread.
        /// The message is the drive root without its backslash plus the total size in whole
        /// megabytes, rounded down by integer division; root E:\ with 3,500,000 bytes gives E:3M
        /// followed by a localized suffix. It also shows and enables the cancel button.
        /// </summary>
        private void UpdateDevUploadMsg(string UploadMsg)
        {
            if (this.InvokeRequired)
            {
                UpdateDevUploadMsgDelegate upuploadMsg = new UpdateDevUploadMsgDelegate(this.UpdateDevUploadMsg);
                this.Invoke(upuploadMsg, new object[] { UploadMsg });
                return;
            }
            long FileSizeTmp = 0;
            if (this.CopyFileList != null)
            {
                FileSizeTmp = CopyFileList.Sum(m => m.FileSize);
            }
            if (this.bDriveInfo != null)
            {
                string DevTitleTmp = "";

                DevTitleTmp = bDriveInfo.RootDirectory.Name.Replace("\\", "") + (FileSizeTmp / (1024 * 1024)).ToString() + "M " + LanguageParse.GetContentByKey("40205") + "...";
                this.lblUpLoadMsg.Text = DevTitleTmp;
            }
            this.UpdateFilePos("");
            this.btncancelUpload.Visible = true;
            this.btncancelUpload.Enabled = true;
        }

        /// <summary>
        /// 处理上传进度等程序
        /// </summary>
        /// <param name="UploadMsg"></param>
        private void UpdateFilePos(string UploadMsg)
        {
            // Nothing happens once Stop has set isStop. Off the UI thread the method runs itself
            // through Invoke, which waits for the UI work to finish; "100" shows completion and
            // raises OnCopyFileComplete, and any other text recomputes the percentage.
            try
            {
                if (isStop)
                {
                    return;
                }
                if (this.InvokeRequired)
                {
                    UpdateDevUploadMsgDelegate upuploadMsg = new UpdateDevUploadMsgDelegate(this.UpdateFilePos);
                    this.Invoke(upuploadMsg, new object[] { UploadMsg });
                    // After the UI has handled completion, the calling thread counts the files in
                    // ObjEx.filePath and calls DelSubDir when there are none.
                    if (UploadMsg == "100" && ObjEx != null)//移动端复制完成会invoke一次退出,还会InvokeRequired再次继续执行的问题
                    {
                        device dev = ObjEx;
                        if (dev != null)
                        {
                            int FileCount = Directory.GetFiles(dev.filePath).Count();
                            if (FileCount == 0)
                            {
                                DelSubDir(dev.filePath);
                            }
                        }
                    }
                }
                else
                {
                    // The completion label names the drive root or, when an MTP device is set, its
                    // root directory; then the bar goes to 100, the complete color is applied, the
                    // list is cleared, cancel is disabled and the event is raised.
                    if (UploadMsg == "100")
                    {
                        string DevTitle = "";
                        if (this.bDriveInfo != null)
                        {
                            DevTitle = bDriveInfo.RootDirectory.Name.Replace("\\", "") + LanguageParse.GetContentByKey("96008");
                        }
                        if (this.bMtpDrive != null)
                        {
                            DevTitle = this.bMtpDrive.GetRootDirectory() + LanguageParse.GetContentByKey("96008");
                        }
                        this.lblUpLoadMsg.Text = DevTitle;
                        this.lblUploadPos.Text = "100%";
                        this.mpbar.Value = 100;
                        this.AreaBackColor = UploadCompleteColor;
                        this.CopyFileList.Clear();

                        this.btncancelUpload.Enabled = false;
                        OnCopyFileComplete(this, null);
                    }
                    else
                    {
                        // The percentage is the bytes of Complete items plus the CopySize of
                        // Copying items, over the sum of every FileSize. With files of 100, 200
                        // and 300 MB, the first done and 50 MB of the second copied, that is
                        // 150/600 = 0.25, shown as 25%. Rounding the ratio to four places keeps
                        // two decimals of percent, and a total of 0 updates nothing.
                        long FileSizeTotal = 0;//待复制文件总大小
                        if (this.CopyFileList != null)
                        {
                            FileSizeTotal = CopyFileList.Sum(m => m.FileSize);
                        }

                        //已复制完成文件大小
                        long CopySizeTotal = CopyFileList.Where(m => m.bCopyStatus == CopyStatus.Complete).Sum(m => m.FileSize);

                        if (FileSizeTotal > 0)
                        {
                            //包含正在复制的文件大小
                            CopySizeTotal = CopySizeTotal + CopyFileList.Where(m => m.bCopyStatus == CopyStatus.Copying).Sum(m => m.CopySize);

                            double CopyPos = Math.Round(((double)CopySizeTotal / (double)FileSizeTotal), 4) * 100;//取两位小数
                            if (CopyPos <= 0)
                            {
                                // A floor of 0.1 keeps the label from showing 0 before any bytes
                                // are counted.
                                CopyPos = 0.1;//底部显示空白问题
                            }
                            if (UploadMsg != "100")
                            {
                                // For an empty message, the name of the item being copied is shown
                                // if that item has one.
                                if (UploadMsg == "")
                                {
                                    //当传空时需要获取当前正在复制的文件名
                                    FileModel model = this.CopyFileList.Find(m => m.bCopyStatus == CopyStatus.Copying);
                                    if (model != null && !string.IsNullOrEmpty(model.fileName))
                                    {
                                        UploadMsg = model.fileName;
                                    }
                                }
                                //显示的文件名显示尽可能多的后10个字符
                                if (UploadMsg.Length > 20)
                                {
                                    UploadMsg = "..." + UploadMsg.Substring(UploadMsg.Length - 10);
                                }
                                this.lblUpLoadMsg.Text = UploadMsg;
                            }

                            this.lblUploadPos.Text = CopyPos.ToString() + "%";
                            // The bar gets the percentage truncated to an integer, so 33.33 shows
                            // as 33; a value at or below the minimum leaves the bar as it was.
                            if (CopyPos > mpbar.Minimum && CopyPos <= mpbar.Maximum)
                            {
                                this.mpbar.Value = (int)CopyPos;
                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Lists each direct subfolder of ParentPath and counts the files in it.
        /// </summary>
        private void DelSubDir(string ParentPath)
        {
            if (Directory.Exists(ParentPath))
            {
                string[] DirSub = Directory.GetDirectories(ParentPath);
                foreach (string Dir in DirSub)
                {
                    int FileCount = Directory.GetFiles(Dir).Count();
                }
            }
        }
        #endregion 

        #region 停止线程
        /// <summary>
        /// Sets isStop first so progress reports stop, clears CopyFileList under m_lock, then
        /// aborts the worker if one exists; any exception is logged. The worker itself calls this
        /// on completion, and so does the cancel button.
        /// </summary>
        public void Stop()
        {
            try
            {
                isStop = true;
                lock (m_lock)
                {
                    this.CopyFileList.Clear();
                }
                if (this.UploadFileThread != null)
                {
                    this.UploadFileThread.Abort();
                    UploadFileThread = null;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Each click toggles isCancelUpload and swaps the caption between two localized texts;
        /// both branches call Stop.
        /// </summary>
        private void btncancelUpload_Click(object sender, EventArgs e)
        {
            if (this.isCancelUpload == false)
            {
                this.isCancelUpload = true;
                btncancelUpload.Text = LanguageParse.GetContentByKey("96006");
                this.Stop();
            }
            else
            {
                this.isCancelUpload = false;
                btncancelUpload.Text = LanguageParse.GetContentByKey("96007");
                this.Stop();
            }
        }

        /// <summary>
        /// Returns the slot to idle in one delegate passed to UISync.Execute: free color and
        /// status, cleared texts and bar, hidden cancel button, UsbType 0, and bDriveInfo and
        /// bMtpDrive set to null.
        /// </summary>
        public void DoFree()
        {
            UISync.Execute(() =>
            {
                this.AreaBackColor = FreeColor;
                this.Status = DeviceStatus.Free;
                DevTitle = "";
                this.lblUpLoadMsg.Text = "";
                this.lblUploadPos.Text = "";
                this.lblTItle.Text = LanguageParse.GetContentByKey("96005");
                this.mpbar.Value = 0;
                this.btncancelUpload.Visible = false;
                this.bDriveInfo = null;
                this.bMtpDrive = null;
                this.UsbType = 0;
            });
        }

        /// <summary>
        /// Once the USB drive stops reporting ready, the slot goes back to idle and its file list
        /// is cleared; MTP devices are not checked here.
        /// </summary>
        private void timer_UbseDisCon_Tick(object sender, EventArgs e)
        {
            if (this.bDriveInfo != null && this.bDriveInfo.IsReady == false)
            {
                this.AreaBackColor = FreeColor;
                this.lblUpLoadMsg.Text = LanguageParse.GetContentByKey("96005");
                this.lblUploadPos.Text = "";
                this.mpbar.Value = 0;
                this.CopyFileList.Clear();
                this.btncancelUpload.Visible = false;
                this.bDriveInfo = null;
                this.Status = DeviceStatus.Free;
            }
        }
    }
}
