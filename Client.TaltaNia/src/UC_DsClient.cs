/*
 * Splits a panel into a grid of UC_DeviceArea slots and binds each newly attached removable drive
 * or MTP device to the first free slot. Load lays out the slots and starts a 3-second loop that
 * stops and frees slots whose device has gone. Start launches a 1-second loop that reads an INI
 * file from each new device's root for its DevNo and PolNo. That loop then either queues the
 * device's files for copying under a DevNo folder in the configured source path, keeping the
 * device's folder layout, or marks the slot unauthorised. Resizes are debounced so the grid is
 * rebuilt only once the size has stayed still for half a second.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using Client.Comm.Language;
using System.Runtime.InteropServices;
using Client.Comm.Model;
using Client.Comm;
using static Client.Comm.VideoEnum;
using MediaDevices;
namespace Client.TaltaNia
{
    public partial class UC_DsClient : UserControl
    {
        /// <summary>
        /// Raised with the original slot as sender whenever any slot reports a finished copy.
        /// </summary>
        public event HelpEventHandler OnCopyFileComplete;
        /// <summary>
        /// These are only defaults: the constructor replaces them with the configured rows and
        /// columns. dsTotalCount = rows × columns sets how many slots exist, e.g. 3 × 4 gives 12.
        /// </summary>
        private int dsRows = 3;
        private int dscolums = 4;
        private int dsTotalCount = 12;

        /// <summary>
        /// Keyed 0 to dsTotalCount - 1 in creation order. ReLoadUI indexes it by position and reads
        /// slot i - 1 as the neighbour it places slot i against, so the keys must stay contiguous
        /// from 0.
        /// </summary>
        private Dictionary<int, UC_DeviceArea> DeviceAreaList = new Dictionary<int, UC_DeviceArea>();
        /// <summary>
        /// mtp设备存储器
        /// </summary>
        public List<MediaDevice> MtpMediaDeviceList = new List<MediaDevice>();
        /// <summary>
        /// Runs CheckUsbDiver, which loops forever; it is started once, from the Load handler.
        /// </summary>
        private Task _CheckUserDiverTask;
        public UC_DsClient()
        {
            dsRows = LocalConfig.RunConfig.dsRows;
            dscolums = LocalConfig.RunConfig.dsColums;
            dsTotalCount = dscolums * dsRows;
            // InitializeComponent must come before LoadDeviceArea, which adds the slots to
            // pnlContent.
            InitializeComponent();
            InitLanguage();
            LoadDeviceArea();
            // UISync's target is static, so with several instances the last one constructed
            // receives every UISync.Execute call.
            UISync.Init(this);
        }

        public void InitLanguage()
        {

        }
        /// <summary>
        /// 加载界面，初始化大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_DsClient_Load(object sender, EventArgs e)
        {
            // Layout and the removal watcher start here, once the control is loaded, because
            // UISync.Execute posts through BeginInvoke, which needs the window handle.
            this.Resize += new EventHandler(UC_Main_Resize);
            ReLoadUI();
            _CheckUserDiverTask = new Task(CheckUsbDiver);
            _CheckUserDiverTask.Start();
        }

        /// <summary>
        /// Each resize hides the grid and records the time, and only the first resize since the
        /// last layout starts a waiting task. That task polls every 100 ms; once 500 ms have passed
        /// since the latest resize, it clears the state on the UI thread and calls ReLoadUI, which
        /// shows the grid again. E.g. resizes at 0, 200 and 400 ms give a single layout at about
        /// 1000 ms.
        /// </summary>
        void UC_Main_Resize(object sender, EventArgs e)
        {
            pnlContent.Visible = false;
            cureResizeTimeList.Add(DateTime.Now);
            if (_task == null)
            {
                _task = new Task(() =>
                {
                    while (true)
                    {
                        if ((DateTime.Now - cureResizeTimeList.Last()).TotalMilliseconds > 500)
                        {
                            UISync.Execute(() =>
                            {
                                // Cleared on the UI thread, so a later resize sees no pending task
                                // and starts a new wait.
                                _task = null;
                                cureResizeTimeList.Clear();
                            });
                            // ReLoadUI posts its own work to the UI thread, so it can be called
                            // from this pool task.
                            ReLoadUI();
                            break;
                        }
                        Thread.Sleep(100);
                    }
                });
                _task.Start();
            }
        }

        /// <summary>
        /// Non-null while a debounce wait is pending; it is set back to null through UISync when
        /// the wait ends.
        /// </summary>
        private Task _task;
        /// <summary>
        /// Sizes every slot equally and places it relative to the previous slot, with 60 px between
        /// slots. Example: with 1168 × 666, 4 columns and 3 rows, width = (1168 - 180 - 120) / 4 =
        /// 217 and height = (666 - 120 - 120) / 3 = 142. Slot 0 then sits at (30, 30), slot 1 at
        /// left 30 + 217 + 60 = 307, and slot 4 starts row two at left 30, top 30 + 142 + 60 = 232.
        /// </summary>
        private void ReLoadUI()
        {
            UISync.Execute(() =>
            {
                int DsRow = dsRows;
                int DsColumn = dscolums;
                int SpanSize = 60; //间隔  上下左右
                int tp_width = pnlContent.Width;
                // Width comes from the panel but height from its parent. The panel is docked to
                // fill that parent, so the two normally match. Integer division drops any leftover
                // pixels.
                int tp_height = pnlContent.Parent.Height;
                //每个TP工作区宽度
                int areaDeviveWidth = (tp_width - ((DsColumn - 1) * SpanSize) - (SpanSize * 2)) / DsColumn;
                //每个TP工作区高度
                int areaDeviveHeigt = (tp_height - ((DsRow - 1) * SpanSize) - (SpanSize * 2)) / DsRow;
                if (DeviceAreaList.Count > 0)
                {
                    for (int i = 0; i < DeviceAreaList.Count; i++)
                    {
                        DeviceAreaList[i].Width = areaDeviveWidth;
                        DeviceAreaList[i].Height = areaDeviveHeigt;
                        // The previous slot must already be placed, so slots are positioned in key
                        // order.
                        int index = i - 1;
                        int tempLeft = i * areaDeviveWidth + (SpanSize / 2);
                        int tempTop = SpanSize / 2;
                        // A multiple of DsColumn starts a new row: the slot goes back to the left
                        // margin, one row height plus the gap below the previous slot.
                        if (i % DsColumn == 0)
                        {
                            tempLeft = SpanSize / 2;
                            if (index >= 0)
                            {
                                tempTop = DeviceAreaList[index].Top + areaDeviveHeigt + SpanSize;
                            }
                        }
                        else
                        {
                            // Any other slot goes one width plus the gap to the right of the
                            // previous slot, on the same top.
                            if (index >= 0)
                            {
                                tempLeft = DeviceAreaList[index].Left + areaDeviveWidth + SpanSize;
                                tempTop = DeviceAreaList[index].Top;
                            }
                        }
                        DeviceAreaList[i].Left = tempLeft;
                        DeviceAreaList[i].Top = tempTop;
                    }

                }
                // Shows the grid that UC_Main_Resize hid; the first layout, run from Load, also
                // ends here.
                pnlContent.Visible = true;
            });
        }

        /// <summary>
        /// Holds the times of resizes since the last layout; only the newest entry is read.
        /// </summary>
        private List<DateTime> cureResizeTimeList = new List<DateTime>();
        /// <summary>
        /// 为每个usb设备创建一个工作区域
        /// </summary>
        private void LoadDeviceArea()
        {
            // DeviceAreaNum and the dictionary key are 0-based while the label is 1-based, so key
            // 0 shows "1".
            for (int i = 0; i < dsTotalCount; i++)
            {
                UC_DeviceArea ucDeviceArea = new UC_DeviceArea();
                ucDeviceArea.OnCopyFileComplete += UcDeviceArea_OnCopyFileComplete;
                ucDeviceArea.DeviceAreaNum = i;
                ucDeviceArea.lblNumber.Text = (i + 1).ToString();
                this.pnlContent.Controls.Add(ucDeviceArea);
                DeviceAreaList.Add(i, ucDeviceArea);
            }
        }
        /// <summary>
        /// 监听Usb是否发送变化
        /// </summary>
        void CheckUsbDiver()
        {
            // Every 3 seconds, checks each occupied slot against fresh snapshots of mounted
            // drives, matched by Name, and MTP devices, matched by DeviceId. A slot whose device
            // is absent is stopped and then freed.
            while (true)
            {
                try
                {
                    #region 移除已卸载的设备，这里主要是终止拷贝，清空界面信息
                    DriveInfo[] bDrivers = DriveInfo.GetDrives();//取得当前所有驱动器
                    List<MediaDevice> mDrivers = MediaDevice.GetDevices() as List<MediaDevice>;
                    foreach (var DeviceArea in DeviceAreaList.Values)
                    {
                        // Matching is by drive Name such as "E:\", so another stick that gets the
                        // same letter counts as still present.
                        if (DeviceArea.bDriveInfo != null && bDrivers.Count(m => m.Name == DeviceArea.bDriveInfo.Name) == 0)
                        {
                            DeviceArea.Stop();
                            DeviceArea.DoFree();
                        }
                        if (DeviceArea.bMtpDrive != null && mDrivers.Count(m => m.DeviceId == DeviceArea.bMtpDrive.DeviceId) == 0)
                        {
                            DeviceArea.Stop();
                            DeviceArea.DoFree();
                            // Removing the device from MtpMediaDeviceList lets doUpLoadMtp treat
                            // it as new if it is attached again, since doUpLoadMtp skips any
                            // DeviceId still in that list.
                            MediaDevice medi = MtpMediaDeviceList.Find(m => m.DeviceId == DeviceArea.bMtpDrive.DeviceId);
                            if (medi != null)
                            {
                                lock (m_lock)
                                {
                                    MtpMediaDeviceList.Remove(medi);
                                }
                            }
                            // Disconnect runs on a pool task, so a slow device call does not hold
                            // up the loop.
                            Task.Factory.StartNew(() =>
                            {
                                if (DeviceArea.bMtpDrive.IsConnected)
                                {
                                    DeviceArea.bMtpDrive.Disconnect();
                                }
                            });
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed, so the next pass still runs.
                    LogManager.WriteErrorLog(ex.Message);
                }
                Thread.Sleep(3000);
            }
        }

        /// <summary>
        /// Forwards the slot's event unchanged; nothing happens if no handler is attached.
        /// </summary>
        private void UcDeviceArea_OnCopyFileComplete(object sender, HelpEventArgs hlpevent)
        {
            if (OnCopyFileComplete != null)
            {
                OnCopyFileComplete(sender, hlpevent);
            }
        }

        private Thread LoadUsbMsgThread;
        /// <summary>
        /// 启动监听多锤正枪的存储器具体路径
        /// </summary>
        /// <returns></returns>
        /// 
        public void Start()
        {
            // The null check means repeated Start calls create only one detection thread. It is a
            // background thread, so it does not keep the process alive at exit.
            if (LoadUsbMsgThread == null)
            {
                LoadUsbMsgThread = new Thread(DoLoadUsbMsg);
                LoadUsbMsgThread.IsBackground = true;
                LoadUsbMsgThread.Start();
            }
        }
        /// <summary>
        /// 这里是监听是否有新的设备连上
        /// </summary>
        void DoLoadUsbMsg()
        {
            // Once a second, each ready removable drive not yet held by any slot takes the first
            // free slot. Its root files supply the IDs and ObjEx: with ObjEx the slot gets a copy
            // list and starts, and without it the slot shows the no-authorisation message. MTP
            // devices are then checked. Exceptions are dropped silently.
            while (true)
            {
                try
                {
                    DriveInfo[] bDrivers = DriveInfo.GetDrives();//取得当前所有驱动器 
                    for (int i = 0; i < bDrivers.Length; i++)
                    {
                        DriveInfo driInfo = bDrivers[i];

                        if (driInfo.DriveType == DriveType.Removable && driInfo.IsReady)
                        {
                           
                            // A drive already assigned to a slot is not scanned again.
                            var DeviceAreaFlag = DeviceAreaList.Values.Where(m =>
                            {
                                return m.bDriveInfo != null && m.bDriveInfo.Name == driInfo.Name;
                            });
                            if (DeviceAreaFlag == null || DeviceAreaFlag.Count() <= 0)
                            {
                                // Null means every slot is busy; the drive is skipped and retried
                                // on the next pass.
                                UC_DeviceArea ucDeviceArea = GetUcDeviceArea();
                                if (ucDeviceArea != null)
                                {
                                    // The drive is bound before the scan, so from here on it
                                    // counts as held even if the scan fails.
                                    ucDeviceArea.bDriveInfo = driInfo;
                                    device ex = new device();
                                    string imeino = "";
                                    string deviceno = "";
                                    string[] Inifiles = Directory.GetFiles(ucDeviceArea.bDriveInfo.RootDirectory.Name);
                                    if (Inifiles != null)
                                    {
                                        foreach (string file in Inifiles)
                                        {
                                            FileInfo fileInfo = new System.IO.FileInfo(file);
                                            // The test uses Contains, so any extension with "ini"
                                            // in it qualifies, e.g. ".ini" or ".mini".
                                            if (fileInfo.Extension.ToLower().Contains("ini"))
                                            {
                                                imeino = IniReadValue("ZFY", "DevNo", file);
                                                deviceno = IniReadValue("ZFY", "PolNo", file);
                                                ex.imei = imeino;
                                                ex.model = deviceno;
                                                // DriveInfo.Name already ends with a separator, so
                                                // drive "E:\" and VideoPath "DCIM" give "E:\DCIM".
                                                ex.filePath = driInfo.Name +  IniReadValue("COMM", "VideoPath", file);
                                                // The COMM lookups run only when the ZFY section gave
                                                // neither number. Each key is tried in the order
                                                // DevNo, DevId, devNo, then PolNo, PolId.
                                                if (imeino == "" && deviceno == "")
                                                {
                                                    imeino = IniReadValue("COMM", "DevNo", file);
                                                    if (imeino == "")
                                                    {
                                                        imeino = IniReadValue("COMM", "DevId", file);
                                                        if (imeino == "")
                                                        {
                                                            imeino = IniReadValue("COMM", "devNo", file);
                                                        }
                                                    }
                                                    deviceno = IniReadValue("COMM", "PolNo", file);
                                                    if (deviceno == "")
                                                    {
                                                        deviceno = IniReadValue("COMM", "PolId", file);
                                                        if (imeino == "")
                                                        {
                                                            imeino = IniReadValue("COMM", "polNo", file);
                                                        }
                                                    }
                                                    ex.imei = imeino;
                                                    ex.model = deviceno;
                                                    ex.filePath = driInfo.Name + IniReadValue("COMM", "filePath", file);
                                                    if (ex.filePath == "")
                                                    {
                                                        ex.filePath = driInfo.Name + IniReadValue("COMM", "FilePath", file);
                                                    }
                                                }
                                            }
                                            // The first INI file that gives at least one ID and
                                            // points at an existing video folder supplies ObjEx
                                            // and ends the scan.
                                            if (!string.IsNullOrEmpty(imeino) || !string.IsNullOrEmpty(deviceno))
                                            {
                                                if (Directory.Exists(ex.filePath))
                                                {
                                                    ucDeviceArea.ObjEx = ex;
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    // The IDs are stored even when no file qualified, so the
                                    // no-authorisation message can still show the DevNo.
                                    ucDeviceArea.DevNo = imeino;
                                    ucDeviceArea.PolNo = deviceno;
                                    if (ucDeviceArea.ObjEx == null)
                                    {
                                        UpdateNoAuthDeviceArea(ucDeviceArea);
                                    }
                                    else
                                    {
                                        // UpdateDeviceArea fills CopyFileList on this thread
                                        // before Start is called.
                                        UpdateDeviceArea(ucDeviceArea);
                                        ucDeviceArea.Start();
                                    }
                                }


                            }
                        }
                    }

                    // MTP devices are polled on this same thread, after each drive pass.
                    doUpLoadMtp();

                }
                catch (Exception)
                {
                }
                Thread.Sleep(1000);
            }
        }
        /// <summary>
        /// 检查移动设备
        /// </summary>
        void doUpLoadMtp()
        {
            // Connects to each MTP device not yet in MtpMediaDeviceList and reads INI files from
            // the roots of its storages, using only the COMM section. A device that yields an ID
            // binds the chosen slot, gets a copy list and starts. Otherwise the device is
            // disconnected and, if a slot was free, shown as unauthorised.
            List<MediaDevice> drivers = MediaDevice.GetDevices() as List<MediaDevice>;
            foreach (MediaDevice driver in drivers)
            {
                try
                {
                    // Devices already handled are skipped by DeviceId.
                    if (MtpMediaDeviceList.Count(m => m.DeviceId == driver.DeviceId) > 0)
                    {
                        continue;
                    }
                    driver.Connect(MediaDeviceAccess.Default, MediaDeviceShare.Default, false);
                    MediaDriveInfo[] bDrivers = driver.GetDrives();
                    bool IsHas = false;
                    // One free slot is chosen per device before any storage is read. If none is
                    // free, nothing is scanned, the device is disconnected, and it is left out of
                    // the list so it is retried next pass.
                    UC_DeviceArea ucDeviceArea = GetUcDeviceArea();
                    foreach (MediaDriveInfo drive in bDrivers)
                    {
                        if (drive.RootDirectory != null && ucDeviceArea != null)
                        {
                            string strUsbinfoName = drive.RootDirectory.FullName;
                            string[] Inifiles = driver.GetFiles(strUsbinfoName);
                            driver.GetDirectories(strUsbinfoName);
                            device ex = new device();
                            foreach (string file in Inifiles)
                            {
                                // These are reset for each file, and every file, INI or not,
                                // writes them to the slot's DevNo and PolNo below. The loop stops
                                // at the first file that gives an ID.
                                string imeino = "";
                                string deviceno = "";
                                FileInfo fileInfo = new System.IO.FileInfo(file);
                                if (fileInfo.Extension.ToLower().Contains("ini"))
                                {
                                    // The INI file is downloaded to a local temp file so
                                    // IniReadValue can read it by path. The yyyyMMddHHmmssff
                                    // prefix keeps names apart unless two files with the same name
                                    // arrive in the same hundredth of a second. File.Create does
                                    // not create the temp folder; if it is missing, the outer
                                    // catch logs the error and the device is retried next pass.
                                    string tepPathTepPath = Application.StartupPath + "\\temp\\" + DateTime.Now.ToString("yyyyMMddHHmmssff") + fileInfo.Name;
                                    var TempFilesteream = File.Create(tepPathTepPath);
                                    driver.DownloadFile(file, TempFilesteream);
                                    TempFilesteream.Flush();
                                    TempFilesteream.Close();
                                    imeino = IniReadValue("COMM", "DevNo", tepPathTepPath);
                                    if (imeino == "")
                                    {
                                        imeino = IniReadValue("COMM", "DevId", tepPathTepPath);
                                        if (imeino == "")
                                        {
                                            imeino = IniReadValue("COMM", "devNo", tepPathTepPath);
                                        }
                                    }
                                    deviceno = IniReadValue("COMM", "PolNo", tepPathTepPath);
                                    if (deviceno == "")
                                    {
                                        deviceno = IniReadValue("COMM", "PolId", tepPathTepPath);
                                        if (imeino == "")
                                        {
                                            imeino = IniReadValue("COMM", "polNo", tepPathTepPath);
                                        }
                                    }
                                    ex.imei = imeino;
                                    ex.model = deviceno;
                                    // Unlike the drive case, a separator is inserted between the
                                    // storage root and the configured folder.
                                    ex.filePath = drive.RootDirectory.FullName + "\\" + IniReadValue("COMM", "filePath", tepPathTepPath);
                                    if (ex.filePath == "")
                                    {
                                        ex.filePath = drive.RootDirectory.FullName + "\\" + IniReadValue("COMM", "FilePath", tepPathTepPath);
                                    }
                                    // A failed delete is only logged, because the IDs have already
                                    // been read.
                                    try
                                    {
                                        File.Delete(tepPathTepPath);
                                    }
                                    catch (Exception err)
                                    {
                                        LogManager.WriteErrorLog(err.Message);
                                    }


                                }
                                ucDeviceArea.DevNo = imeino;
                                ucDeviceArea.PolNo = deviceno;
                                if (!string.IsNullOrEmpty(imeino) || !string.IsNullOrEmpty(deviceno))
                                {
                                    ucDeviceArea.ObjEx = ex;
                                    IsHas = true;
                                    break;
                                }
                            }
                            // The first storage that yields an ID binds the device and ends the
                            // storage loop; UsbType is set to 1 only on this MTP path.
                            if (ucDeviceArea.ObjEx != null)//有参数数据设备
                            {
                                ucDeviceArea.bMtpDrive = driver;
                                ucDeviceArea.UsbType = 1;
                                UpdateDeviceArea(ucDeviceArea);
                                ucDeviceArea.Start();//开始拷贝
                                break;
                            }
                        }
                    }
                    // Reached when no storage yielded an ID. The connection is closed, but the
                    // device is still bound to the slot, so the removal watcher can find it by
                    // DeviceId later.
                    if (!IsHas)
                    {
                        driver.Disconnect();
                        if (ucDeviceArea == null)
                        {
                            continue;
                        }
                        ucDeviceArea.bMtpDrive = driver;
                        UpdateNoAuthDeviceArea(ucDeviceArea);

                    }
                    // The device is recorded whether authorised or not, so each attachment is
                    // handled only once.
                    MtpMediaDeviceList.Add(driver);
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex.Message);
                }
            }
        }
        /// <summary>
        /// 修改视图界面(usb插入后修改显示)
        /// </summary>
        /// <param name="ucDeviceArea"></param>
        private void UpdateDeviceArea(UC_DeviceArea ucDeviceArea)
        {
            // Called from a detection thread, it first runs itself on the UI thread through a
            // blocking Invoke, then queues the files on the calling thread. Called on the UI
            // thread, it only restyles the slot and titles it "PolNo DevNo", with no files queued.
            if (this.InvokeRequired)
            {
                UpdateDeviceAreaDelete dele = new UpdateDeviceAreaDelete(UpdateDeviceArea);
                this.Invoke(dele, ucDeviceArea);
                // Example: "D:\Src\" + "123" gives "D:\Src\123". IsUnderFolder rejects a DevNo
                // such as "..\x" that resolves outside the base, and then nothing is queued. An
                // empty DevNo resolves to the base itself and passes.
                string baseFolder = LocalConfig.RunConfig.DevSourcePath + "\\";
                string baseDestPath = baseFolder + ucDeviceArea.DevNo;
                if (!IsUnderFolder(baseFolder, baseDestPath))
                {
                    LogManager.WriteErrorLog("Device number is not a valid folder name: " + ucDeviceArea.DevNo);
                    return;
                }
                // Whichever source the slot holds is walked from ObjEx.filePath into CopyFileList.
                if (ucDeviceArea.bDriveInfo != null)
                {
                    AddFiles2Copy(ucDeviceArea, ucDeviceArea.ObjEx.filePath, baseDestPath);
                }
                if (ucDeviceArea.bMtpDrive != null)
                {
                    AddFiles2CopyByMtp(ucDeviceArea, ucDeviceArea.ObjEx.filePath, baseDestPath);
                }
            }
            else
            {
                ucDeviceArea.AreaBackColor = ucDeviceArea.UploadingColor;
                ucDeviceArea.Status = UC_DeviceArea.DeviceStatus.UpLoading;
                ucDeviceArea.DevTitle = ucDeviceArea.PolNo + " " + ucDeviceArea.DevNo;
            }
        }
        /// <summary>
        /// Marshals to the UI thread like UpdateDeviceArea, then paints a slot bound to a drive or
        /// MTP device with NoAuthColor and shows a message. The UpLoading status keeps
        /// GetUcDeviceArea from giving the slot to another device.
        /// </summary>
        private void UpdateNoAuthDeviceArea(UC_DeviceArea ucDeviceArea)
        {
            if (this.InvokeRequired)
            {
                UpdateDeviceAreaDelete dele = new UpdateDeviceAreaDelete(UpdateNoAuthDeviceArea);
                this.Invoke(dele, ucDeviceArea);
            }
            else
            {
                if (ucDeviceArea.bDriveInfo != null || ucDeviceArea.bMtpDrive != null)
                {
                    ucDeviceArea.AreaBackColor = ucDeviceArea.NoAuthColor;
                    ucDeviceArea.Status = UC_DeviceArea.DeviceStatus.UpLoading;
                    string showMsg = LanguageParse.GetContentByKey("10081") + "\n" + LanguageParse.GetContentByKey("16109") + " ID:" + ucDeviceArea.DevNo;
                    // An empty DevNo switches the first line to a different language key; the ID
                    // line stays and ends in "ID:" with nothing after it.
                    if (ucDeviceArea.DevNo == "")
                    {
                        showMsg = LanguageParse.GetContentByKey("40105") + "\n" + LanguageParse.GetContentByKey("16109") + " ID:" + ucDeviceArea.DevNo;
                    }
                    ucDeviceArea.lblUpLoadMsg.Text = showMsg;
                }                

            }

        }
        /// <summary>
        /// 增加文件到拷贝列表
        /// </summary>
        /// <param name="ucDeviceArea"></param>
        /// <param name="srcPath"></param>
        /// <param name="DestPath"></param>
        void AddFiles2Copy(UC_DeviceArea ucDeviceArea, string srcPath, string DestPath)
        {
            // Walks depth-first: a folder's files are queued before its subfolders, and each
            // subfolder name is added to the destination. E.g. a file at E:\DCIM\100\a.mp4, walked
            // from E:\DCIM, lands at D:\Src\123\100\a.mp4. A missing source folder adds nothing.
            if (Directory.Exists(srcPath))
            {
                var vidoFiles = Directory.GetFiles(srcPath);
                if (vidoFiles != null && vidoFiles.Count() > 0)
                {
                    AddFile2UpLoad(ucDeviceArea, vidoFiles, DestPath);
                }
                var childPath = Directory.GetDirectories(srcPath);

                foreach (string path in childPath)
                {
                    DirectoryInfo dir = new DirectoryInfo(path);
                    AddFiles2Copy(ucDeviceArea, path, DestPath + "\\" + dir.Name);
                }
            }
        }
        /// <summary>
        /// mtp的取数据方法
        /// </summary>
        /// <param name="ucDeviceArea"></param>
        /// <param name="srcPath"></param>
        /// <param name="DestPath"></param>
        void AddFiles2CopyByMtp(UC_DeviceArea ucDeviceArea, string srcPath, string DestPath)
        {
            // Each recursion level has its own try. A failure inside one subfolder is logged and
            // its sibling folders are still walked, while a failure at the top level ends the
            // whole walk.
            try
            {
                if (ucDeviceArea.bMtpDrive != null)
                {
                    var vidoFiles = ucDeviceArea.bMtpDrive.GetFiles(srcPath);
                    if (vidoFiles != null && vidoFiles.Count() > 0)
                    {
                        AddFile2UpLoad(ucDeviceArea, vidoFiles, DestPath);
                    }

                    if (ucDeviceArea.bMtpDrive != null)
                    {
                        var childPath = ucDeviceArea.bMtpDrive.GetDirectories(srcPath);
                        foreach (string path in childPath)
                        {
                            // DirectoryInfo is used only to take the last path segment as the
                            // folder name; it does not need the path to exist on disk.
                            DirectoryInfo dir = new DirectoryInfo(path);
                            AddFiles2CopyByMtp(ucDeviceArea, path, DestPath + "\\" + dir.Name);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                LogManager.WriteErrorLog(err.Message);
            }
        }
        /// <summary>
        /// 具体增加文件
        /// </summary>
        /// <param name="ucDeviceArea"></param>
        /// <param name="filesList"></param>
        /// <param name="baseDestPath"></param>
        void AddFile2UpLoad(UC_DeviceArea ucDeviceArea, string[] filesList, string baseDestPath)
        {
            // Appends one FileModel per path, with copy size 0, status none and destination =
            // folder + file name. Extensions are compared lower-cased, so ".MP4" counts as video;
            // files with other extensions are still queued, with FileType none.
            foreach (string file in filesList)
            {
                FileInfo temp = new System.IO.FileInfo(file);
                UC_DeviceArea.FileModel fileModel = new UC_DeviceArea.FileModel();
                fileModel.SrcFilePath = file;
                fileModel.DestFilePath = baseDestPath + "\\" + temp.Name;
                fileModel.CopySize = 0;
                fileModel.fileName = temp.Name;
                fileModel.bCopyStatus = UC_DeviceArea.CopyStatus.none;
                FileType ft = FileType.none;
                switch (temp.Extension.ToLower())
                {
                    case ".mp4":
                    case ".avi":
                        ft = FileType.video;
                        break;
                    case ".mp3":
                    case ".wav":
                        ft = FileType.audio;
                        break;
                    case ".jpg":
                    case ".bmp":
                    case ".png":
                        ft = FileType.photo;
                        break;
                }
                fileModel.bFileType = ft;
                // Size is read from disk only for drive sources; MTP entries are flagged with
                // isMtp and their size is left unset.
                if (ucDeviceArea.bMtpDrive != null)
                {
                    fileModel.isMtp = true;
                }
                else
                {
                    fileModel.FileSize = temp.Length;
                }
                ucDeviceArea.CopyFileList.Add(fileModel);
            }
        }

        /// <summary>
        /// Held while CheckUsbDiver removes entries from MtpMediaDeviceList.
        /// </summary>
        private object m_lock = new object();

        /// <summary>
        /// Both paths are made absolute and given a trailing separator before the prefix test. This
        /// way "D:\Src2" is not taken as inside "D:\Src", since "D:\Src2\" does not start with
        /// "D:\Src\". The comparison ignores case, and any path GetFullPath cannot handle gives
        /// false.
        /// </summary>
        private static bool IsUnderFolder(string baseFolder, string path)
        {
            try
            {
                string separator = Path.DirectorySeparatorChar.ToString();
                string fullBase = Path.GetFullPath(baseFolder);
                if (!fullBase.EndsWith(separator))
                {
                    fullBase += separator;
                }
                string fullPath = Path.GetFullPath(path);
                if (!fullPath.EndsWith(separator))
                {
                    fullPath += separator;
                }
                return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the first slot the dictionary enumerates whose Status is Free or the enum's zero
        /// value, or null when every slot is taken. Nothing is reserved: the slot stays free until
        /// the caller changes its status.
        /// </summary>
        public UC_DeviceArea GetUcDeviceArea()
        {
            UC_DeviceArea ucDeviceArea = null;
            //先取出空位
            foreach (UC_DeviceArea item in DeviceAreaList.Values)
            {
                if (item.Status == UC_DeviceArea.DeviceStatus.Free || item.Status == 0)
                {
                    ucDeviceArea = item;
                    break;
                }
            }
            return ucDeviceArea;

        }

        /// <summary>
        /// A missing key, section or file gives "".
        /// </summary>
        public string IniReadValue(string Section, string Key, string path)
        {
            // A new IniFile is created for each key read.
            return new IniFile(path).IniReadValue(Section, Key);
        }

        private void pnlContent_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Used with Control.Invoke by both update methods to re-enter themselves on the UI thread.
        /// </summary>
        private delegate void UpdateDeviceAreaDelete(UC_DeviceArea ucDeviceArea);

        /// <summary>
        /// Sync is static, so work goes to whichever control last called Init. Execute uses
        /// BeginInvoke, which returns at once, so code after an Execute call may run before the
        /// action does. Calling Execute before Init throws a NullReferenceException.
        /// </summary>
        private class UISync
        {
            private static ISynchronizeInvoke Sync;

            public static void Init(ISynchronizeInvoke sync)
            {
                Sync = sync;
            }

            public static void Execute(Action action)
            {
                Sync.BeginInvoke(action, null);
            }
        }
    }
}
