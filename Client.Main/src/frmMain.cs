/*
 * Hosts the main client window. Load builds the tab set from the user's rights, wires the shared
 * device tree and the device event callback, and sizes the banner, tabs and status strip. It then
 * starts the upgrade check and applies the banner color. Device tree actions go to the map view or
 * the live-video view depending on which tab is selected. The event callback drives AlarmDataPool,
 * the alarm icon and sound, status notices and the logout path. Every exit path ends in
 * CloseWindow, which stops players and downloads, kills adb processes started from the program
 * folder and then kills this process.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Client.CommUI;
using Client.Devices.MCS8.Model;
using Client.FileManage;
using Client.FileManage.Gb28181Down;
using Client.GIS;
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using VideoEnum = Client.Comm.VideoEnum;
using Client.AlarmManage;
using Client.DataPool;
using Client.Devices;
using Client.Devices.MCS8;
using Client.Devices.MCS8.StreamPalyer;
using Client.Video;
using Client.Devices.Interface;
using WinForm.UI.Forms;
using CxFlatUI.Flat;
using CxFlatUI;
using MaterialSkin.Controls;
using MaterialSkin;
using Client.Config;
using Client.Upgrade;
using System.Drawing;
using Client.TaltaNia;
namespace Client.Main
{
    /// <summary>
    /// Main client window. Which tabs exist depends on the logged-in user's rights, and device
    /// events drive alarm icons, sounds and notices.
    /// </summary>
    public class frmMain : WinForm.UI.Forms.BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlAllContent;
        private MaterialSkin.Controls.MaterialTabControl mtabcContent;
        private System.Windows.Forms.TabPage tpageVideoback;
        private System.Windows.Forms.TabPage tpageGpsBack;
        private System.Windows.Forms.TabPage tpageFileManage;
        private System.Windows.Forms.TabPage tpageAlarmManage;
        private System.Windows.Forms.TabPage tpageRealVideo;
        private MaterialSkin.Controls.MaterialTabSelector materialTabSelector1;
        private WinForm.UI.Controls.CirclePictureBox picSet;
        private System.Windows.Forms.TabPage tpageMap;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.PictureBox picLogo;
        private DevComponents.DotNetBar.Controls.Line line1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tslblVersion;
        private System.Windows.Forms.ToolStripStatusLabel tstlblUser;
        private System.Windows.Forms.ToolStripStatusLabel tsslblTotalCount;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private CxFlatUI.CxFlatContextMenuStrip contextmenuSet;
        private System.Windows.Forms.ToolStripMenuItem tsbtnSysConfig;
        private System.Windows.Forms.ToolStripMenuItem tsbtnAlarmEvent;
        private System.Windows.Forms.ToolStripMenuItem tsbtnStopAlarm;
        private System.Windows.Forms.ToolStripMenuItem tsmiMapShowConf;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_notify;
        private System.Windows.Forms.ToolStripMenuItem tsmiOutSys;
        private System.Windows.Forms.ToolStripMenuItem tsmiMainShow;
        private System.Windows.Forms.PictureBox picAlarm;
        private WinForm.UI.Controls.CirclePictureBox picRestart;
        private System.Windows.Forms.ToolStripStatusLabel tsServerIp;
        private System.Windows.Forms.ToolStripStatusLabel tsSuperComapny;

        /// <summary>
        /// Plain file names of the normal menu images. InitNemuImages joins them to images\nemu
        /// under the program folder.
        /// </summary>
        private string com_video = "com_video.png";

        private string com_video_back = "com_video_back.png";
        private string com_map = "com_map.png";
        private string com_gps_back = "com_gps_back.png";
        private string com_img = "com_img.png";
        private string com_ds = "com_ds.png";
        private string com_manager = "com_manager.png";
        /// <summary>
        /// Hover counterparts of the com_ names above, loaded into OverImages the same way.
        /// </summary>
        private string over_video = "over_video.png";
        private string over_video_back = "over_video_back.png";
        private string over_map = "over_map.png";
        private string over_gps_back = "over_gps_back.png";
        private string over_img = "over_img.png";
        private string over_ds = "over_ds.png";
        private string over_manager = "over_manager.png";

        /// <summary>
        /// Filled by InitNemuImages in the order map, video, video back, gps back, img, ds,
        /// manager. A missing file is skipped, which moves every later image one position down.
        /// </summary>
        private List<Image> ComImages = new List<Image>();
        private List<Image> OverImages = new List<Image>();

        /// <summary>
        /// Created together with the main form. Upgrade gives it the running version and starts the
        /// check. It stays hidden unless a newer version is offered.
        /// </summary>
        private Client.Upgrade.frmMain bfrmMain = new Client.Upgrade.frmMain();
        /// <summary>
        /// Parsed once when the form is built. Later changes to the configured banner color do not
        /// recolor an open window.
        /// </summary>
        private Color bannerColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);

        /// <summary>
        /// Two instances of the same control: one is placed on the map tab and one on the
        /// live-video tab. bUiType, set in Load, tells them apart.
        /// </summary>
        private UC_TalkRealVideo bUcTalkMap = new UC_TalkRealVideo();
        private UC_TalkRealVideo bUcTalkRealVideo = new UC_TalkRealVideo();
        private UC_SearchFileList ucVideoPlaybackMain = new UC_SearchFileList();
        private UC_GpsBackPlay ucGpsPlayBack = new UC_GpsBackPlay();
        private UC_DsClientMain ucImageView = new UC_DsClientMain();
        private UC_AlarmMain ucAlarmMain = new UC_AlarmMain();
        /// <summary>
        /// UISync is given this form right after the controls exist, before Load subscribes to
        /// device events that call UISync.Execute.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            UISync.Init(this);
            InitLanguage();
        }

        /// <summary>
        /// Replaces the designer's fixed texts with language-table entries. The title comes from
        /// the run configuration.
        /// </summary>
        public void InitLanguage()
        {
            // Every page gets its text, even the ones Load later removes for lack of rights.
            this.tpageRealVideo.Text = LanguageParse.GetContentByKey("69310");
            this.tpageVideoback.Text = LanguageParse.GetContentByKey("69311");
            this.tpageMap.Text = LanguageParse.GetContentByKey("96113");
            this.tpageGpsBack.Text = LanguageParse.GetContentByKey("69301");
            this.tpageFileManage.Text = LanguageParse.GetContentByKey("96000");
            this.tpageAlarmManage.Text = LanguageParse.GetContentByKey("17003");

            // Shows the tooltip at once for picSet rather than registering it with SetToolTip.
            toolTip1.Show(LanguageParse.GetContentByKey("27065"), picSet);

            contextmenuSet.Text = LanguageParse.GetContentByKey("33032");
            tsbtnSysConfig.Text = LanguageParse.GetContentByKey("33032");
            tsbtnAlarmEvent.Text = LanguageParse.GetContentByKey("30003");
            tsbtnStopAlarm.Text = LanguageParse.GetContentByKey("20042");
            tsmiMapShowConf.Text = LanguageParse.GetContentByKey("34009");
            tsmiAbout.Text = LanguageParse.GetContentByKey("33020");
            // The title label takes ClientTitle as it stands, without a language key.
            this.lblTitle.Text = Client.Comm.LocalConfig.RunConfig.ClientTitle;

            this.tsmiMainShow.Text = LanguageParse.GetContentByKey("96074");
            this.tsmiOutSys.Text = LanguageParse.GetContentByKey("32003");
        }
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Menu images are loaded first, and the same list objects are handed to the tab
            // selector.
            InitNemuImages();
            this.materialTabSelector1.MenuConImageList = ComImages;
            this.materialTabSelector1.MenuOverImageList = OverImages;
            // Checked with backslashes and loaded with the platform separator. The title label is
            // moved to start 2 pixels right of the logo. picLogo is AutoSize, so its Width is the
            // image's width. For example, left 21 and a 80-pixel-wide image put the title at 103.
            string strFile = Application.StartupPath + "\\images\\banner_logo.png";
            if (File.Exists(strFile))
            {
                this.picLogo.Image = Image.FromFile(strFile.Replace('\\', Path.DirectorySeparatorChar));
                lblTitle.Left = this.picLogo.Left + this.picLogo.Width+2;
            }

            string restartfile = Application.StartupPath + "\\images\\ico\\restart.png";
            if (File.Exists(restartfile))
            {
                this.picRestart.Image = Image.FromFile(restartfile.Replace('\\', Path.DirectorySeparatorChar));
            }


            // Without logo.ico the form and the tray icon keep their defaults. The tray icon is
            // already visible from the designer.
            string strFileIcon = Application.StartupPath + "\\logo.ico";
            if (File.Exists(strFileIcon))
            {
                this.Icon = new Icon(strFileIcon);
                this.notifyIcon1.Icon = this.Icon;
            }
            // The device tree is static and shared. It is created and wired only when still null,
            // so its events reach the first frmMain that loads and never a later one.
            if (UC_TalkRealVideo.ucDevTreeView == null)
            {
                UC_TalkRealVideo.ucDevTreeView = new UC_DeviceTree();
                UC_TalkRealVideo.ucDevTreeView.OnSelectDevCallClick += new UC_DeviceTree.SelectDevCallClickDelegate(UcDevTreeView_OnSelectDevCallClick);
                UC_TalkRealVideo.ucDevTreeView.OnMenuNodeClick += new UC_DeviceTree.MenuNodeClickDelegate(UcDevTreeView_OnMenuNodeClick);
                UC_TalkRealVideo.ucDevTreeView.OnNodeMouseDoubleClick += new UC_DeviceTree.NodeMouseClickDelegate(UcDevTreeView_OnNodeMouseDoubleClick);
                UC_TalkRealVideo.ucDevTreeView.OnUpdateStatusCallBack += new UC_DeviceTree.UpdateStatusCallBackDelegate(UcDevTreeView_OnUpdateStatusCallBack);
            }
            // Each tab whose right is missing is removed, and the selector shrinks by 150 and
            // moves right by 150, keeping its right edge fixed (it is anchored Top|Right).
            // Example: the designer bounds are left 583 and width 901, right edge 1484. With two
            // tabs removed they become 883 and 601, right edge still 1484.
            if (Utils.GetUserRole("GIS"))
            {
                bUcTalkMap.bUiType = UC_TalkRealVideo.UiType.UI_TYPE_GIS_MAP;
                this.tpageMap.Controls.Add(bUcTalkMap);                
                bUcTalkMap.Dock = DockStyle.Fill;
            }
            else
            {
                this.mtabcContent.TabPages.Remove(this.tpageMap);
                materialTabSelector1.Width -= 150;
                materialTabSelector1.Left += 150;
            }
            if (Utils.GetUserRole("MONITOR"))
            {
                bUcTalkRealVideo.bUiType = UC_TalkRealVideo.UiType.UI_TYPE_MULTI_VIDEO;
                this.tpageRealVideo.Controls.Add(bUcTalkRealVideo);
                bUcTalkRealVideo.Dock = DockStyle.Fill;
            }
            else
            {
                this.mtabcContent.TabPages.Remove(this.tpageRealVideo);
                materialTabSelector1.Width -= 150;
                materialTabSelector1.Left += 150;
            }
            if (Utils.GetUserRole("FILE"))
            {
                this.tpageVideoback.Controls.Add(ucVideoPlaybackMain);
                ucVideoPlaybackMain.Dock = DockStyle.Fill;
            }
            else
            {
                this.mtabcContent.TabPages.Remove(this.tpageVideoback);
                materialTabSelector1.Width -= 150;
                materialTabSelector1.Left += 150;
            }
            if (Utils.GetUserRole("TRACKPLAYBACK"))
            {
                this.tpageGpsBack.Controls.Add(ucGpsPlayBack);
                ucGpsPlayBack.Dock = DockStyle.Fill;
            }
            else
            {
                this.mtabcContent.TabPages.Remove(this.tpageGpsBack);
                materialTabSelector1.Width -= 150;
                materialTabSelector1.Left += 150;
            }
            // The capture-station tab needs both the ds setting and the STATION right.
            if (LocalConfig.RunConfig.ds 
                && Utils.GetUserRole("STATION"))
            {
                this.tpageFileManage.Controls.Add(ucImageView);
                ucImageView.Dock = DockStyle.Fill;
            }
            else
            {
                this.mtabcContent.TabPages.Remove(this.tpageFileManage);
                materialTabSelector1.Width -= 150;
                materialTabSelector1.Left += 150;
            }
            if (Utils.GetUserRole("REPORTALARM"))
            {
                this.tpageAlarmManage.Controls.Add(this.ucAlarmMain);
                this.ucAlarmMain.Dock = DockStyle.Fill;
            }
            else
            {
                this.mtabcContent.TabPages.Remove(this.tpageAlarmManage);
                materialTabSelector1.Width -= 150;
                materialTabSelector1.Left += 150;
            }
            // The layout is sized once before the Resize handler is attached, so the first layout
            // does not depend on a resize event.
            this.MaximizeWindow();
            this.ReContentSize();
            this.Resize += FrmMain_Resize;
            // This handler can run off the UI thread. Every control change inside it goes through
            // UISync.Execute or, in CloseApp, through Invoke.
            DataAccess.INetClient.OnEventCBCallBack += new EventCBCallBackDelegate(INetClient_OnEventCBCallBack);
            // User name from the login, prefixed by language text 10101.
            this.tstlblUser.Text = LanguageParse.GetContentByKey("10101") + ":" + Utils.UserName;
            this.tslblVersion.Text = LanguageParse.GetContentByKey("39819") + ":" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // The version check runs in the background. The downloader task is started here, so a
            // later download click finds it running.
            Upgrade();
            DownloadUpgradeFile.Start();

            this.Text = Client.Comm.LocalConfig.RunConfig.ClientTitle;
            // The animated alarm image is loaded by path into the hidden icon. The event handler,
            // OpenAlarmSound and the alarm list show and hide it.
            picAlarm.ImageLocation = Application.StartupPath + "\\images\\alarm.gif";
            picAlarm.Visible = false;
            if (LocalConfig.RunConfig.enableDsUsb)
            {
                OpenDevUsbService.Start();
            }

            // SelectedIndexChanged does not fire for the tab that is selected at start-up, so that
            // tab's view is shown here.
            ShowMap();
            // The banner color replaces the fixed colors set in InitializeComponent.
            this.BackColor = bannerColor;
            pnlAllContent.BackColor = bannerColor;
            bUcTalkMap.BackColor = bannerColor;
            bUcTalkRealVideo.BackColor = bannerColor;
            ucVideoPlaybackMain.BackColor = bannerColor;
            ucGpsPlayBack.BackColor = bannerColor;
            ucImageView.BackColor = bannerColor;
            ucAlarmMain.BackColor = bannerColor;
            this.tpageRealVideo.BackColor = bannerColor;
            this.tpageVideoback.BackColor = bannerColor;
            this.tpageAlarmManage.BackColor = bannerColor;
            this.tpageFileManage.BackColor = bannerColor;
            this.tpageGpsBack.BackColor = bannerColor;
            this.tpageMap.BackColor = bannerColor;
            contextmenuSet.BackColor = bannerColor;
            line1.ForeColor = Color.FromArgb(160, 160, 160);
            // The server address shown is the one held in the current login model.
            this.tsServerIp.Text = LanguageParse.GetContentByKey("39796") + ":" + Utils.oCureLoginModel.IpAddress;
            // A null or empty name clears the designer placeholder text.
            if (LocalConfig.RunConfig.SuperCompanyName != null && LocalConfig.RunConfig.SuperCompanyName != "")
            {
                this.tsSuperComapny.Text = LocalConfig.RunConfig.SuperCompanyName;
            }
            else
            {
                this.tsSuperComapny.Text = "";
            }
        }

        /// <summary>
        /// A status change from the shared tree updates both the map view and the live-video view,
        /// whichever tab is visible.
        /// </summary>
        private void UcDevTreeView_OnUpdateStatusCallBack(NodeModeEx oNodeModeEx, int status)
        {
            if (bUcTalkMap != null)
            {
                bUcTalkMap.UpdateMapDevInfo(oNodeModeEx, status);
            }
            if (bUcTalkRealVideo != null)
            {
                bUcTalkRealVideo.UpdateMapDevInfo(oNodeModeEx, status);
            }
        }

        /// <summary>
        /// Tree menu actions go to the live-video view only while its tab is selected. On every
        /// other tab they go to the map view.
        /// </summary>
        private void UcDevTreeView_OnMenuNodeClick(UC_DeviceTree.EventType bRightClickNemuType, NodeModeEx oNodeModeEx)
        {
            // Compared by the page Name, which stays tpageRealVideo whatever language the tab text
            // uses.
            if (this.mtabcContent.SelectedTab.Name == "tpageRealVideo")
            {
                bUcTalkRealVideo.UcDevTreeView_OnMenuNodeClick(bRightClickNemuType, oNodeModeEx);
                return;
            }

            bUcTalkMap.UcDevTreeView_OnMenuNodeClick(bRightClickNemuType, oNodeModeEx);
        }

        /// <summary>
        /// The tree menu's preview items: the node plays on the tab shown, with the stream they
        /// stored on ObjEx.
        /// </summary>
        private void UcDevTreeView_OnNodeMouseDoubleClick(DevComponents.AdvTree.Node node, NodeModeEx oNodeModeEx)
        {
            // Same tab test as the menu handler. Every tab other than live video, playback and
            // alarm tabs included, sends the node to the map view.
            UC_TalkRealVideo bUcTalk = this.mtabcContent.SelectedTab.Name == "tpageRealVideo" ? bUcTalkRealVideo : bUcTalkMap;
            bUcTalk.OpenVideo(oNodeModeEx, (VideoEnum.StreamType)oNodeModeEx.ObjEx, false, null);
        }

        private void UcDevTreeView_OnSelectDevCallClick(VideoEnum.RightClickNemuType bRightClickNemuType, VideoEnum.TemGroupType TemGroupType, List<NodeModeEx> oNodeModeExList, string GroupName)
        {
            if (this.mtabcContent.SelectedTab.Name == "tpageRealVideo")
            {
                bUcTalkRealVideo.UcDevTreeView_OnSelectDevCallClick(bRightClickNemuType, TemGroupType, oNodeModeExList, GroupName);
                return;
            }

            bUcTalkMap.UcDevTreeView_OnSelectDevCallClick(bRightClickNemuType, TemGroupType, oNodeModeExList, GroupName);
        }

        /// <summary>
        /// Passes the running assembly version to the upgrade form for comparison.
        /// </summary>
        private void Upgrade()
        {
            // The running assembly version, the same value shown in the status bar and the About
            // box; for this build it is 1.0.0.15.
            bfrmMain.strCureVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            bfrmMain.VersionClick();
        }

        /// <summary>
        /// 设备相关事件回调
        /// </summary>
        private void INetClient_OnEventCBCallBack(Int32 llUserData, EventCallBackModel oEventCallBackModel)
        {
            // Event types not listed here are ignored.
            switch (oEventCallBackModel.bEventCallBackModelType)
            {
                case VideoEnum.EventCallBackModelType.EVENTCALLBACK_LOGOUT:
                    // A logout event ends the client through CloseApp, which blocks this callback
                    // thread until the user answers its dialog.
                    CloseApp();
                    break;
                case VideoEnum.EventCallBackModelType.EVENTCALLBACK_REPORT_ALARM:
                    {
                        // Only a DevAlarmModel payload is handled; anything else is ignored.
                        if (oEventCallBackModel.ModelEx == null)
                        {
                            break;
                        }
                        DevAlarmModel oDevAlarmModel = oEventCallBackModel.ModelEx as Client.Comm.Model.DevAlarmModel;
                        if (oDevAlarmModel == null)
                        {
                            break;
                        }
                        // Every valid device alarm goes into the pool. Only
                        // ALARM_MOTIONDETECT_VIDEO_LOST drives the icon and sound below.
                        AlarmDataPool.Add(oDevAlarmModel);
                        VideoEnum.AlarmType alarmType = (VideoEnum.AlarmType)(oDevAlarmModel.AlarmType);
                        switch (alarmType)
                        {
                            case VideoEnum.AlarmType.ALARM_MOTIONDETECT_VIDEO_LOST:
                                {
                                    // The start case shows the icon and also calls OpenAlarmSound.
                                    // Its 5-second timer hides the icon again even though the
                                    // alarm stays in the pool until its end event.
                                    if (oDevAlarmModel.AlarmStartType == VideoEnum.AlarmStartEnd.AlarmStart)
                                    {      
                                        UISync.Execute(() => { picAlarm.Visible = true; });
                                        
                                        OpenAlarmSound();
                                    }
                                    // An end event removes that device's alarms of this type. The
                                    // icon is hidden only when no alarm of any kind remains in the
                                    // pool.
                                    if (oDevAlarmModel.AlarmStartType == VideoEnum.AlarmStartEnd.AlarmEnd)
                                    {
                                        //关闭报警
                                        AlarmDataPool.DeleteAlarmByAlarmType(oDevAlarmModel.DeviceId, oDevAlarmModel.AlarmType);
                                        if (AlarmDataPool.AlarmCount == 0)
                                        {
                                            UISync.Execute(() => { picAlarm.Visible = false; });
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    break;
                // Local alarms sound and flash the icon but are not added to AlarmDataPool.
                case VideoEnum.EventCallBackModelType.EVENTCALLBACK_LOCAL_ALARM_INFO:
                    OpenAlarmSound();
                    break;

                // Device status notices: Status greater than 0 selects text 31016, otherwise
                // 31017. CMS entries are looked up as GB servers by id and all others as Dvs
                // nodes. An id with no matching node produces no notice.
                case VideoEnum.EventCallBackModelType.EVENTCALLBACK_RECEIVE_GB28181_ALARM_INFO:
                    {
                        // The payload is read as a list of device statuses. Each entry gives at
                        // most one notice.
                        List<DevStatus> oDevStatusList = oEventCallBackModel.ModelEx as List<DevStatus>;
                        if (oDevStatusList.Count > 0)
                        {
                            foreach (DevStatus oDevStatus in oDevStatusList)
                            {
                                // Example: Status 1 selects text 31016, and Status 0 or -1 selects
                                // 31017.
                                string statusDec = LanguageParse.GetContentByKey("31017");
                                if (oDevStatus.Status > 0)
                                {
                                    statusDec = LanguageParse.GetContentByKey("31016");
                                }
                                if (oDevStatus.userType == VideoEnum.DeviceType.CMS)
                                {
                                    NodeModeEx oNodeModeEx = TreeNodeDataPool.GetGbServerByServerId(oDevStatus.DevId);
                                    if (oNodeModeEx != null && oNodeModeEx.oGroupModel != null)
                                    {
                                        // Notice text for a GB server has the form [status
                                        // text]group name[device id].
                                        string msg = "[" + statusDec + "]" + oNodeModeEx.oGroupModel.GroupName + "[" + oDevStatus.DevId + "]";
                                        // ShowMsg drops notices while four or more notify windows
                                        // are open, so a long list may show only some of its
                                        // entries.
                                        ShowMsg("", msg);
                                    }
                                }
                                else
                                {
                                    NodeModeEx oNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Dvs, oDevStatus.DevId);
                                    if (oNodeModeEx != null && oNodeModeEx.oDvsModel != null)
                                    {
                                        // Notice text for a Dvs node has the form [status
                                        // text]device name[szIDNO].
                                        string msg = "[" + statusDec + "]" + oNodeModeEx.oDvsModel.szName + "[" + oNodeModeEx.oDvsModel.szIDNO + "]";
                                        ShowMsg("", msg);
                                    }
                                }

                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows the alarm icon, plays the alarm sound and hides the icon again after 5 seconds,
        /// whatever AlarmDataPool still holds. Each call starts its own timer. With calls at 0 s
        /// and 3 s, the icon is hidden at 5 s, not 8 s.
        /// </summary>
        private void OpenAlarmSound()
        {
            UISync.Execute(() => { picAlarm.Visible = true; });
            // A new player is created for each call, always for the same alarm.wav under the
            // AlarmWav folder.
            WavFilePlay oWavFilePlay = new WavFilePlay(Application.StartupPath + "\\AlarmWav\\alarm.wav");
            oWavFilePlay.StartPlay();

            // The wait runs on a pool thread so the UI thread is not blocked. The hide is
            // marshalled back through UISync.
            Task task = new Task(() =>
            {
                Thread.Sleep(5000);
                Client.Comm.UISync.Execute(() => { picAlarm.Visible = false; });
            });
            task.Start();
        }

        private void FrmMain_Resize(object sender, EventArgs e)
        {
            // Every resize repeats the layout done once in Load.
            this.ReContentSize();
        }

        /// <summary>
        /// 重置UI大小
        /// </summary>
        private void ReContentSize()
        {
            // Content starts 100 pixels below the form top. The tab selector sits 10 pixels above
            // that, and line1 sits 2 pixels above it. For example, a selector 50 high gets Top 100
            // - 50 - 10 = 40.
            int contextTop = 100;
            // Sizes come from the form's outer size, so the panel is 4 pixels narrower than the
            // form. It spans from 100 down to 2 pixels short of the form's bottom.
            this.pnlAllContent.Width = this.Width - 4;
            this.pnlAllContent.Height = this.Height - contextTop - 2;
            this.pnlAllContent.Top = contextTop;
            this.pnlAllContent.Left = 2;

            this.materialTabSelector1.Top = contextTop - materialTabSelector1.Height - 10;
            this.line1.Top = contextTop - 2;
            this.line1.Left = -1;
            // Starting at -1 and 10 pixels wider than the form, the line runs past both edges.
            this.line1.Width = this.Width + 10;
            this.mtabcContent.Width = this.Width - 7;
            // The tab control fills down to the status strip. The strip is then placed one pixel
            // above the tab control's bottom edge.
            this.mtabcContent.Height = this.Height - this.mtabcContent.Top - statusStrip1.Height;

            // Example: a tab control at Top 0 inside the panel, a form 900 high and a strip 22
            // high give a tab height of 878 and a strip Top of 877.
            this.statusStrip1.Top = this.mtabcContent.Height + this.mtabcContent.Top - 1;
            statusStrip1.Width = mtabcContent.Width + 3;
            statusStrip1.Left = 2;
        }

        /// <summary>
        /// 加载菜单图片
        /// </summary>
        private void InitNemuImages()
        {
            // The method call binds before the +, so Replace converts only the literal folder
            // suffix, and StartupPath is used as it is.
            string ConphotoFilePath = Application.StartupPath + "\\images\\nemu\\".Replace('\\', Path.DirectorySeparatorChar);

            // The over list below is filled in the same order. The two lists line up by index only
            // when the same files exist in both.
            string com_map_tmp = ConphotoFilePath + com_map;
            if (File.Exists(com_map_tmp))
            {
                ComImages.Add(Image.FromFile(com_map_tmp));
            }

            string com_video_tmp = ConphotoFilePath + com_video;
            if (File.Exists(com_video_tmp))
            {
                ComImages.Add(Image.FromFile(com_video_tmp));
            }

            string com_video_back_tmp = ConphotoFilePath + com_video_back;
            if (File.Exists(com_video_back_tmp))
            {
                ComImages.Add(Image.FromFile(com_video_back_tmp));
            }

            string com_gps_back_tmp = ConphotoFilePath + com_gps_back;
            if (File.Exists(com_gps_back_tmp))
            {
                ComImages.Add(Image.FromFile(com_gps_back_tmp));
            }

            string com_img_tmp = ConphotoFilePath + com_img;
            if (File.Exists(com_img_tmp))
            {
                ComImages.Add(Image.FromFile(com_img_tmp));
            }

            string com_ds_tmp = ConphotoFilePath + com_ds;
            if (File.Exists(com_ds_tmp))
            {
                ComImages.Add(Image.FromFile(com_ds_tmp));
            }
            string com_manager_tmp = ConphotoFilePath + com_manager;
            if (File.Exists(com_manager_tmp))
            {
                ComImages.Add(Image.FromFile(com_manager_tmp));
            }

            string over_map_tmp = ConphotoFilePath + over_map;
            if (File.Exists(over_map_tmp))
            {
                OverImages.Add(Image.FromFile(over_map_tmp));
            }

            string over_video_tmp = ConphotoFilePath + over_video;
            if (File.Exists(over_video_tmp))
            {
                OverImages.Add(Image.FromFile(over_video_tmp));
            }

            string over_video_back_tmp = ConphotoFilePath + over_video_back;
            if (File.Exists(over_video_back_tmp))
            {
                OverImages.Add(Image.FromFile(over_video_back_tmp));
            }

            string over_gps_back_tmp = ConphotoFilePath + over_gps_back;
            if (File.Exists(over_gps_back_tmp))
            {
                OverImages.Add(Image.FromFile(over_gps_back_tmp));
            }

            string over_img_tmp = ConphotoFilePath + over_img;
            if (File.Exists(over_img_tmp))
            {
                OverImages.Add(Image.FromFile(over_img_tmp));
            }

            string over_ds_tmp = ConphotoFilePath + over_ds;
            if (File.Exists(over_ds_tmp))
            {
                OverImages.Add(Image.FromFile(over_ds_tmp));
            }

            string over_manager_tmp = ConphotoFilePath + over_manager;
            if (File.Exists(over_manager_tmp))
            {
                OverImages.Add(Image.FromFile(over_manager_tmp));
            }
            // Brings the form to the front once the images are loaded.
            this.Activate();
        }


        /// <summary>
        /// Each tab change repeats the start-up ShowMap call for the new page, then returns focus
        /// to the tab control.
        /// </summary>
        private void mtabcContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowMap();
            mtabcContent.Focus();
        }


        /// <summary>
        /// Only the map and live-video tabs need DisGisMap. The live tab uses the GB video layout
        /// when isFendaVio is set, and the multi-video layout otherwise.
        /// </summary>
        private void ShowMap()
        {
            // SelectedTab is null when every page was removed for lack of rights.
            if (mtabcContent.SelectedTab != null)
            {
                switch (mtabcContent.SelectedTab.Name)
                {
                    case "tpageMap":
                        bUcTalkMap.DisGisMap(UC_TalkRealVideo.UiType.UI_TYPE_GIS_MAP);
                        break;
                    case "tpageRealVideo":
                        if (LocalConfig.RunConfig.isFendaVio)
                            bUcTalkRealVideo.DisGisMap(UC_TalkRealVideo.UiType.UI_TYPE_GB_VIDEO);
                        else
                            bUcTalkRealVideo.DisGisMap(UC_TalkRealVideo.UiType.UI_TYPE_MULTI_VIDEO);
                        break;
                    default:
                        break;
                }
            }
        }
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close request, from the title bar or the keyboard, first asks the question in
            // text 69308.
            if (DialogForm.Show(LanguageParse.GetContentByKey("69308"), "", MessageFormIcon.Question, MessageFormButtons.YesNo) == DialogResult.Yes)
            {
                CloseWindow();
            }
            // Closing is always cancelled here. On "No" the window stays open. On "Yes",
            // CloseWindow has already killed the process before this line is reached.
            e.Cancel = true;
        }

        /// <summary>
        /// 关闭程序
        /// </summary>
        private void CloseWindow()
        {
            // The tray icon is hidden and disposed first, so none remains in the notification area
            // after the process is killed.
            this.notifyIcon1.Visible = false;
            this.notifyIcon1.Dispose();

            // Only real-time video players are stopped. Players of other stream types end with the
            // process.
            List<Player> oPlayList = PlayerDataPool.PlayerStreamTypeList(Player.StreamType.RealVideo);
            if (oPlayList != null && oPlayList.Count > 0)
            {
                foreach (Player oPlayer in oPlayList)
                {
                    oPlayer.StopVideo();
                }
            }
            // Every running file download is stopped before exit.
            List<DownLoadFile> oDownList = DownloadDataPool.GetAllDeviceList();
            if (oDownList != null)
            {
                foreach (DownLoadFile oDownLoadFile in oDownList)
                {
                    oDownLoadFile.Stop();
                }
            }

            // Only adb processes whose executable path contains the program folder are killed. For
            // example, with the program in C:\App, C:\App\tools\adb.exe is killed and
            // C:\sdk\adb.exe is not.
            Process[] ProcessList = Process.GetProcessesByName("adb");
            if (ProcessList != null && ProcessList.Count() > 0)
            {
                string strfilePath = Application.StartupPath;
                foreach (Process oProcess in ProcessList)
                {
                    // Reading MainModule can throw for processes that cannot be inspected. Each
                    // process is tried on its own, so one failure does not stop the rest from
                    // being checked.
                    try
                    {
                        if (oProcess.MainModule != null && oProcess.MainModule.FileName.Contains(strfilePath))
                        {
                            oProcess.Kill();
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
            // Ends the process at once. Callers never get control back, so nothing placed after a
            // CloseWindow call will run.
            Process.GetCurrentProcess().Kill();

        }


        /// <summary>
        /// When the settings dialog reports isRestart, this only closes the client. No new instance
        /// is started here.
        /// </summary>
        private void tsbtnSysConfig_Click(object sender, EventArgs e)
        {
            // Shown modally, so isRestart is read only after the dialog has closed.
            frmLocalConfigMain bfrmLocalConfigMain = new frmLocalConfigMain();
            bfrmLocalConfigMain.ShowDialog();
            if (bfrmLocalConfigMain.isRestart)
            {
                this.CloseWindow();
            }
        }

        private void tsbtnAlarmEvent_Click(object sender, EventArgs e)
        {
            ShowRealALarmList();
        }

        private void tsmiMapShowConf_Click(object sender, EventArgs e)
        {
            // Modal GIS display settings; nothing is read back here.
            frmGisContentConfig bfrmGisContentConfig = new frmGisContentConfig();
            bfrmGisContentConfig.ShowDialog();
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            // A new modal About box each time, centered on this form.
            frmAbout bfrmAbout = new frmAbout();
            bfrmAbout.ShowDialog();
        }

        private void picSet_Click(object sender, EventArgs e)
        {
            // picSet is a direct child of the form, so its Location is in form client coordinates.
            // It is converted to screen coordinates for the menu.
            contextmenuSet.Show(this.PointToScreen(picSet.Location));
        }

        /// <summary>
        /// Signature used to call CloseApp again on the UI thread.
        /// </summary>
        private delegate void CloseDelegate();
        /// <summary>
        /// Marshals to the UI thread with Invoke, which blocks the calling thread until the dialog
        /// is answered. "Yes" starts a new instance before closing; "No" only closes.
        /// </summary>
        private void CloseApp()
        {
            if (this.InvokeRequired)
            {
                CloseDelegate showerro = new CloseDelegate(CloseApp);
                // Both dialog answers end in CloseWindow, which kills the process, so the return
                // after Invoke is not reached.
                this.Invoke(showerro);
                return;
            }
            string title = LanguageParse.GetContentByKey("32003");
            if (DialogForm.Show(LanguageParse.GetContentByKey("96050"), title, MessageFormIcon.Question, MessageFormButtons.YesNo) == DialogResult.Yes)
            {
                // The new instance is started before the kill, so it keeps running after this
                // process ends.
                Process.Start(Application.ExecutablePath);
                CloseWindow();
            }
            else
            {
                CloseWindow();
            }
        }

        /// <summary>
        /// These check boxes are hidden. They only copy their state into the run configuration.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            LocalConfig.RunConfig.isAudioProcPlayRN = checkBox1.Checked;
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            LocalConfig.RunConfig.isAudioProcACE = checkBox2.Checked;
        }

        /// <summary>
        /// A left click restores the window to maximized only when it is minimized. A right click
        /// opens the tray menu at the cursor.
        /// </summary>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (this.WindowState == FormWindowState.Minimized)
                    this.WindowState = FormWindowState.Maximized;
            }
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip_notify.Show(Cursor.Position);
            }
        }

        private void tsmiMainShow_Click(object sender, EventArgs e)
        {
            // Same restore rule as a left click on the tray icon.
            if (this.WindowState == FormWindowState.Minimized)
                this.WindowState = FormWindowState.Maximized;
        }

        private void tsmiOutSys_Click(object sender, EventArgs e)
        {
            // Exits at once, without the confirmation that FormClosing asks for.
            CloseWindow();
        }

        private void picAlarm_Click(object sender, EventArgs e)
        {
            ShowRealALarmList();
        }

        /// <summary>
        /// Each call opens a new non-modal, topmost list with its own handlers.
        /// </summary>
        private void ShowRealALarmList()
        {
            frmRealAlarmList bFrmRealAlarmList = new frmRealAlarmList();
            // The handlers are never removed, so each open list holds a reference back to this
            // form.
            bFrmRealAlarmList.OnClearALarm += new frmRealAlarmList.ClearAlarmDeletate(BfrmRealAlarmList_OnClearALarm);
            bFrmRealAlarmList.OnDeleteAlarm += new frmRealAlarmList.DeleteAlarmDelegate(BfrmRealAlarmList_OnDeleteAlarm);
            bFrmRealAlarmList.TopMost = true;
            bFrmRealAlarmList.Show();
        }

        /// <summary>
        /// A deleted alarm is passed only to the live-video view.
        /// </summary>
        private void BfrmRealAlarmList_OnDeleteAlarm(DevAlarmModel oDevAlarmModel)
        {
            bUcTalkRealVideo.DeleteAlarm(oDevAlarmModel);
        }

        private void BfrmRealAlarmList_OnClearALarm()
        {
            // Hides the icon directly, without the AlarmDataPool.AlarmCount check that the
            // end-event path makes.
            picAlarm.Visible = false;
        }

        //重启程序
        private void picRestart_Click(object sender, EventArgs e)
        {
            // Text 10125 is asked as a question with a question mark appended. Yes starts a new
            // instance and then ends this one; No leaves the client running.
            string restart = LanguageParse.GetContentByKey("10125");
            string title = LanguageParse.GetContentByKey("32003");
            if (DialogForm.Show(restart + "?", title, default(MessageFormIcon), MessageFormButtons.YesNo) == DialogResult.Yes)
            {
                Process.Start(Application.ExecutablePath);
                CloseWindow();
            }
        }

        /// <summary>
        /// 显示消息小窗口
        /// </summary>
        public void ShowMsg(string title, string text)
        {
            // The window is created and shown on the UI thread through UISync, and this form is
            // passed as its owner.
            if (NotifyWindow.NotifyWindowList.Count < 4)
            {
                UISync.Execute(() =>
                {
                    NotifyWindow oNotifyWindow = new NotifyWindow(text);
                    oNotifyWindow.SetDimensions(300, 60); //设定窗体大小
                    oNotifyWindow.Notify(this);
                });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Load and InitLanguage later overwrite its fixed colors, texts, selector
        /// bounds and the placeholder version text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlAllContent = new System.Windows.Forms.Panel();
            this.mtabcContent = new MaterialSkin.Controls.MaterialTabControl();
            this.tpageMap = new System.Windows.Forms.TabPage();
            this.tpageRealVideo = new System.Windows.Forms.TabPage();
            this.tpageVideoback = new System.Windows.Forms.TabPage();
            this.tpageGpsBack = new System.Windows.Forms.TabPage();
            this.tpageAlarmManage = new System.Windows.Forms.TabPage();
            this.tpageFileManage = new System.Windows.Forms.TabPage();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tslblVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstlblUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslblTotalCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.materialTabSelector1 = new MaterialSkin.Controls.MaterialTabSelector();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.contextmenuSet = new CxFlatUI.CxFlatContextMenuStrip();
            this.tsmiMapShowConf = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnSysConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnAlarmEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnStopAlarm = new System.Windows.Forms.ToolStripMenuItem();
            this.lblTitle = new System.Windows.Forms.Label();
            this.contextMenuStrip_notify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiMainShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOutSys = new System.Windows.Forms.ToolStripMenuItem();
            this.picAlarm = new System.Windows.Forms.PictureBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.picSet = new WinForm.UI.Controls.CirclePictureBox();
            this.picRestart = new WinForm.UI.Controls.CirclePictureBox();
            this.tsServerIp = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsSuperComapny = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlAllContent.SuspendLayout();
            this.mtabcContent.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextmenuSet.SuspendLayout();
            this.contextMenuStrip_notify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRestart)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlAllContent
            // 
            this.pnlAllContent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlAllContent.Controls.Add(this.mtabcContent);
            this.pnlAllContent.Controls.Add(this.statusStrip1);
            this.pnlAllContent.Location = new System.Drawing.Point(4, 137);
            this.pnlAllContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAllContent.Name = "pnlAllContent";
            this.pnlAllContent.Size = new System.Drawing.Size(1171, 526);
            this.pnlAllContent.TabIndex = 0;
            // 
            // mtabcContent
            // 
            this.mtabcContent.Controls.Add(this.tpageMap);
            this.mtabcContent.Controls.Add(this.tpageRealVideo);
            this.mtabcContent.Controls.Add(this.tpageVideoback);
            this.mtabcContent.Controls.Add(this.tpageGpsBack);
            this.mtabcContent.Controls.Add(this.tpageAlarmManage);
            this.mtabcContent.Controls.Add(this.tpageFileManage);
            this.mtabcContent.Depth = 0;
            this.mtabcContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtabcContent.Location = new System.Drawing.Point(0, 0);
            this.mtabcContent.Margin = new System.Windows.Forms.Padding(0);
            this.mtabcContent.MouseState = MaterialSkin.MouseState.HOVER;
            this.mtabcContent.Name = "mtabcContent";
            this.mtabcContent.SelectedIndex = 0;
            this.mtabcContent.Size = new System.Drawing.Size(1171, 504);
            this.mtabcContent.TabIndex = 0;
            this.mtabcContent.SelectedIndexChanged += new System.EventHandler(this.mtabcContent_SelectedIndexChanged);
            // 
            // tpageMap
            // 
            this.tpageMap.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.tpageMap.Location = new System.Drawing.Point(4, 26);
            this.tpageMap.Margin = new System.Windows.Forms.Padding(0);
            this.tpageMap.Name = "tpageMap";
            this.tpageMap.Size = new System.Drawing.Size(1163, 474);
            this.tpageMap.TabIndex = 0;
            this.tpageMap.Text = "电子地图";
            // 
            // tpageRealVideo
            // 
            this.tpageRealVideo.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.tpageRealVideo.Location = new System.Drawing.Point(4, 26);
            this.tpageRealVideo.Name = "tpageRealVideo";
            this.tpageRealVideo.Padding = new System.Windows.Forms.Padding(3);
            this.tpageRealVideo.Size = new System.Drawing.Size(1163, 474);
            this.tpageRealVideo.TabIndex = 5;
            this.tpageRealVideo.Text = "实时视频";
            // 
            // tpageVideoback
            // 
            this.tpageVideoback.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.tpageVideoback.Location = new System.Drawing.Point(4, 26);
            this.tpageVideoback.Name = "tpageVideoback";
            this.tpageVideoback.Padding = new System.Windows.Forms.Padding(3);
            this.tpageVideoback.Size = new System.Drawing.Size(1163, 474);
            this.tpageVideoback.TabIndex = 1;
            this.tpageVideoback.Text = "录像回放";
            // 
            // tpageGpsBack
            // 
            this.tpageGpsBack.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.tpageGpsBack.Location = new System.Drawing.Point(4, 26);
            this.tpageGpsBack.Name = "tpageGpsBack";
            this.tpageGpsBack.Padding = new System.Windows.Forms.Padding(3);
            this.tpageGpsBack.Size = new System.Drawing.Size(1163, 474);
            this.tpageGpsBack.TabIndex = 2;
            this.tpageGpsBack.Text = "轨迹回放";
            // 
            // tpageAlarmManage
            // 
            this.tpageAlarmManage.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.tpageAlarmManage.Location = new System.Drawing.Point(4, 26);
            this.tpageAlarmManage.Name = "tpageAlarmManage";
            this.tpageAlarmManage.Padding = new System.Windows.Forms.Padding(3);
            this.tpageAlarmManage.Size = new System.Drawing.Size(1163, 474);
            this.tpageAlarmManage.TabIndex = 4;
            this.tpageAlarmManage.Text = "报警信息";
            // 
            // tpageFileManage
            // 
            this.tpageFileManage.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.tpageFileManage.Location = new System.Drawing.Point(4, 26);
            this.tpageFileManage.Name = "tpageFileManage";
            this.tpageFileManage.Padding = new System.Windows.Forms.Padding(3);
            this.tpageFileManage.Size = new System.Drawing.Size(1163, 474);
            this.tpageFileManage.TabIndex = 3;
            this.tpageFileManage.Text = "采集站";
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblVersion,
            this.tstlblUser,
            this.tsslblTotalCount,
            this.tsServerIp,
            this.tsSuperComapny});
            this.statusStrip1.Location = new System.Drawing.Point(0, 504);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1171, 22);
            this.statusStrip1.TabIndex = 25;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tslblVersion
            // 
            this.tslblVersion.Name = "tslblVersion";
            this.tslblVersion.Size = new System.Drawing.Size(99, 17);
            this.tslblVersion.Text = "版本:1.0.0.15     ";
            // 
            // tstlblUser
            // 
            this.tstlblUser.ForeColor = System.Drawing.Color.Black;
            this.tstlblUser.Name = "tstlblUser";
            this.tstlblUser.Size = new System.Drawing.Size(63, 17);
            this.tstlblUser.Text = "tstlblUser";
            // 
            // tsslblTotalCount
            // 
            this.tsslblTotalCount.LinkColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.tsslblTotalCount.Name = "tsslblTotalCount";
            this.tsslblTotalCount.Size = new System.Drawing.Size(113, 17);
            this.tsslblTotalCount.Text = "   tsslblTotalCount";
            this.tsslblTotalCount.Visible = false;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.Transparent;
            this.line1.EndLineCap = DevComponents.DotNetBar.Controls.eLineEndType.Arrow;
            this.line1.ForeColor = System.Drawing.Color.AliceBlue;
            this.line1.Location = new System.Drawing.Point(12, 101);
            this.line1.Margin = new System.Windows.Forms.Padding(0);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(1448, 2);
            this.line1.TabIndex = 3;
            this.line1.Text = "line1";
            this.line1.UseWaitCursor = true;
            // 
            // materialTabSelector1
            // 
            this.materialTabSelector1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.materialTabSelector1.BackColor = System.Drawing.Color.FromArgb(20, 30, 48);
            this.materialTabSelector1.BaseTabControl = this.mtabcContent;
            this.materialTabSelector1.Depth = 0;
            this.materialTabSelector1.Location = new System.Drawing.Point(583, 37);
            this.materialTabSelector1.MenuConImageList = null;
            this.materialTabSelector1.MenuOverImageList = null;
            this.materialTabSelector1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialTabSelector1.Name = "materialTabSelector1";
            this.materialTabSelector1.SelecImage = 0;
            this.materialTabSelector1.Size = new System.Drawing.Size(901, 50);
            this.materialTabSelector1.TabIndex = 0;
            this.materialTabSelector1.Text = "materialTabSelector1";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.White;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(847, 8);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(99, 21);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "开启消音功能";
            this.checkBox1.UseMnemonic = false;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.BackColor = System.Drawing.Color.White;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(974, 8);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(87, 21);
            this.checkBox2.TabIndex = 4;
            this.checkBox2.Text = "开启消回音";
            this.checkBox2.UseMnemonic = false;
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Visible = false;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // contextmenuSet
            // 
            this.contextmenuSet.AutoSize = false;
            this.contextmenuSet.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.contextmenuSet.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextmenuSet.ForeColor = System.Drawing.Color.FromArgb(48, 49, 51);
            this.contextmenuSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMapShowConf,
            this.tsbtnSysConfig,
            this.tsbtnAlarmEvent,
            this.tsmiAbout,
            this.tsbtnStopAlarm});
            this.contextmenuSet.Name = "cxFlatContextMenuStrip1";
            this.contextmenuSet.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextmenuSet.Size = new System.Drawing.Size(250, 200);
            // 
            // tsmiMapShowConf
            // 
            this.tsmiMapShowConf.AutoSize = false;
            this.tsmiMapShowConf.ForeColor = System.Drawing.Color.White;
            this.tsmiMapShowConf.Name = "tsmiMapShowConf";
            this.tsmiMapShowConf.Size = new System.Drawing.Size(250, 42);
            this.tsmiMapShowConf.Text = "地图显示配置";
            this.tsmiMapShowConf.Click += new System.EventHandler(this.tsmiMapShowConf_Click);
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
            // tsbtnAlarmEvent
            // 
            this.tsbtnAlarmEvent.AutoSize = false;
            this.tsbtnAlarmEvent.ForeColor = System.Drawing.Color.White;
            this.tsbtnAlarmEvent.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.tsbtnAlarmEvent.Name = "tsbtnAlarmEvent";
            this.tsbtnAlarmEvent.Size = new System.Drawing.Size(250, 42);
            this.tsbtnAlarmEvent.Text = "报警联动";
            this.tsbtnAlarmEvent.Click += new System.EventHandler(this.tsbtnAlarmEvent_Click);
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
            // tsbtnStopAlarm
            // 
            this.tsbtnStopAlarm.AutoSize = false;
            this.tsbtnStopAlarm.ForeColor = System.Drawing.Color.White;
            this.tsbtnStopAlarm.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.tsbtnStopAlarm.Name = "tsbtnStopAlarm";
            this.tsbtnStopAlarm.Size = new System.Drawing.Size(250, 42);
            this.tsbtnStopAlarm.Text = "报警配置";
            this.tsbtnStopAlarm.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(97, 28);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(306, 42);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "多媒体融合平台";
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
            this.tsmiMainShow.Click += new System.EventHandler(this.tsmiMainShow_Click);
            // 
            // tsmiOutSys
            // 
            this.tsmiOutSys.Name = "tsmiOutSys";
            this.tsmiOutSys.Size = new System.Drawing.Size(136, 22);
            this.tsmiOutSys.Text = "退出";
            this.tsmiOutSys.Click += new System.EventHandler(this.tsmiOutSys_Click);
            // 
            // picAlarm
            // 
            this.picAlarm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picAlarm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAlarm.Location = new System.Drawing.Point(1297, 4);
            this.picAlarm.Name = "picAlarm";
            this.picAlarm.Size = new System.Drawing.Size(53, 31);
            this.picAlarm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAlarm.TabIndex = 6;
            this.picAlarm.TabStop = false;
            this.picAlarm.Click += new System.EventHandler(this.picAlarm_Click);
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.Location = new System.Drawing.Point(21, 19);
            this.picLogo.Margin = new System.Windows.Forms.Padding(0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(73, 68);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 2;
            this.picLogo.TabStop = false;
            // 
            // picSet
            // 
            this.picSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picSet.Image = global::Client.Main.Properties.Resources.config;
            this.picSet.IsSelected = false;
            this.picSet.Location = new System.Drawing.Point(1367, 7);
            this.picSet.MouseMoveImage = null;
            this.picSet.Name = "picSet";
            this.picSet.SelectedImage = null;
            this.picSet.Size = new System.Drawing.Size(24, 22);
            this.picSet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSet.TabIndex = 1;
            this.picSet.TabStop = false;
            this.picSet.Click += new System.EventHandler(this.picSet_Click);
            // 
            // picRestart
            // 
            this.picRestart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picRestart.IsSelected = false;
            this.picRestart.Location = new System.Drawing.Point(1400, 7);
            this.picRestart.MouseMoveImage = null;
            this.picRestart.Name = "picRestart";
            this.picRestart.SelectedImage = null;
            this.picRestart.Size = new System.Drawing.Size(24, 22);
            this.picRestart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picRestart.TabIndex = 1;
            this.picRestart.TabStop = false;
            this.picRestart.Click += new System.EventHandler(this.picRestart_Click);
            // 
            // tsServerIp
            // 
            this.tsServerIp.Name = "tsServerIp";
            this.tsServerIp.Size = new System.Drawing.Size(67, 17);
            this.tsServerIp.Text = "tsServerIp";
            // 
            // tsSuperComapny
            // 
            this.tsSuperComapny.Name = "tsSuperComapny";
            this.tsSuperComapny.Size = new System.Drawing.Size(107, 17);
            this.tsSuperComapny.Text = "tsSuperComapny";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.ClientSize = new System.Drawing.Size(1518, 772);
            this.Controls.Add(this.materialTabSelector1);
            this.Controls.Add(this.picAlarm);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.picRestart);
            this.Controls.Add(this.picSet);
            this.Controls.Add(this.pnlAllContent);
            this.Controls.Add(this.lblTitle);
            this.LogoVisible = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmMain";
            this.TitleBackColor = System.Drawing.Color.Transparent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.pnlAllContent.ResumeLayout(false);
            this.mtabcContent.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextmenuSet.ResumeLayout(false);
            this.contextMenuStrip_notify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRestart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
