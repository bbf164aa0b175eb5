/*
 * Hosts three content views (live video, file search and playback, alarm list) in one panel and
 * switches between them by toggling their visibility from the settings menu. On load it creates
 * the shared device tree once and forwards its events to the live-video view, lays out the form,
 * starts upgrade checks and subscribes to INetClient event callbacks. Those callbacks add alarm
 * records to AlarmDataPool, show or hide the alarm picture and play a sound, while a SheXiangExit
 * event leads to CloseApp. The exit paths here end in CloseWindow, which removes the tray icon and
 * then kills the current process.
 */
using Client.AlarmManage;
using Client.Comm;
using Client.Comm.Language;
using static Client.Comm.LocalConfig;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using Client.CommUI;
using Client.Config;
using Client.DataPool;
using static Client.Devices.Interface.DataAccess;
using Client.TaltaNia;
using Client.FileManage;
using Client.GIS;
using Client.Upgrade;
using Client.Video;
using CxFlatUI;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinForm.UI.Controls;
using WinForm.UI.Forms;

namespace Client.Main
{
    public partial class frmCommand : BaseForm
    {
        /// <summary>
        /// The three views are created with the form and added to pnlAllContent in frmCommand_Load,
        /// where only the live-video view is left visible.
        /// </summary>
        UC_TalkRealVideo bUcTalkRealVideo = new UC_TalkRealVideo();
        UC_SearchFileList ucVideoPlaybackMain = new UC_SearchFileList();
        UC_AlarmMain ucAlarmMain = new UC_AlarmMain();
        
         /// <summary>
         /// Used only by Upgrade, which gives it the running assembly version and then calls
         /// VersionClick.
         /// </summary>
         Client.Upgrade.frmMain bfrmMain = new Client.Upgrade.frmMain();
        public frmCommand()
        {
            // Must run first, because the colour and language settings below write to controls it
            // creates.
            InitializeComponent();

            // Alarm callbacks later change picAlarm through UISync.Execute, which relies on this
            // initialisation with the form.
            UISync.Init(this);

            // The banner colour from RunConfig replaces the fixed dark colour the designer sets on
            // the title bar, the form and the status strip; FromHtml takes an HTML colour string
            // such as "#001428".
            TitleBackColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
             this.BackColor= ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
            statusStrip1.BackColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
            InitLanguage();
        }
        /// <summary>
        /// Replaces the designer's fixed texts with strings looked up by key through LanguageParse;
        /// the title comes from RunConfig.ClientTitle instead.
        /// </summary>
        public void InitLanguage()
        {
            // Show displays the tip over picSet at once, as opposed to SetToolTip, which would
            // attach it for hover.
            toolTip1.Show(LanguageParse.GetContentByKey("27065"), picSet);
            contextmenuSet.Text = LanguageParse.GetContentByKey("33032");

            tsbtnSysConfig.Text = LanguageParse.GetContentByKey("33032");
            tsmiRealVideo.Text = LanguageParse.GetContentByKey("11003");
            tsbtnRecordList.Text = LanguageParse.GetContentByKey("69311");
            tsbtnAlarmList.Text = LanguageParse.GetContentByKey("17003");
            tsmiAbout.Text = LanguageParse.GetContentByKey("33020");

            lblTitle.Text = LocalConfig.RunConfig.ClientTitle;
            tsmiMainShow.Text = LanguageParse.GetContentByKey("96074");
            tsmiOutSys.Text = LanguageParse.GetContentByKey("32003");
        }
        private void frmCommand_Load(object sender, EventArgs e)
        {
            // The logo is optional; the title is moved only when the image exists, e.g. a 73 px
            // wide logo at left 13 puts the title at 13 + 73 + 2 = 88, and ReContentSize later
            // moves it to 94.
            string pictureLogoPath = Application.StartupPath + @"\images\banner_logo.png";
            if (File.Exists(pictureLogoPath))
            {
                picLogo.Image = Image.FromFile(pictureLogoPath.Replace('\\', Path.DirectorySeparatorChar));
                lblTitle.Left = picLogo.Left + picLogo.Width + 2;
            }
            

            // The icon is optional too; the tray icon reuses the form's icon so both match.
            string iconLogoPath = Application.StartupPath + @"\logo.ico";
            if (File.Exists(iconLogoPath))
            {
                this.Icon = new Icon(iconLogoPath);
                notifyIcon1.Icon = this.Icon;
            }

            bUcTalkRealVideo.bUiType = UC_TalkRealVideo.UiType.UiRealVideo;
            this.pnlAllContent.Controls.Add(bUcTalkRealVideo);
            bUcTalkRealVideo.Dock = DockStyle.Fill;

            // ucDevTreeView is static on UC_TalkRealVideo, so the tree is built and its three
            // handlers attached only the first time; a later load reuses the existing tree and
            // handlers.
            if (UC_TalkRealVideo.ucDevTreeView == null)
            {
                UC_TalkRealVideo.ucDevTreeView = new UC_DeviceTree();
                UC_TalkRealVideo.ucDevTreeView.OnSelectDevCallClick += new UC_DeviceTree.SelectDevCallClickDelegate(UcDevTreeView_OnSelectDevCallClick);
                UC_TalkRealVideo.ucDevTreeView.OnMenuNodeClick += new UC_DeviceTree.MenuNodeClickDelegate(UcDevTreeView_OnMenuNodeClick);
                UC_TalkRealVideo.ucDevTreeView.OnNodeMouseDoubleClick += new UC_DeviceTree.NodeMouseClickDelegate(UcDevTreeView_OnNodeMouseDoubleClick);
            }

            this.pnlAllContent.Controls.Add(ucVideoPlaybackMain);
            ucVideoPlaybackMain.Dock = DockStyle.Fill;
            this.ucVideoPlaybackMain.Visible = false;

            this.pnlAllContent.Controls.Add(ucAlarmMain);
            ucAlarmMain.Dock = DockStyle.Fill;
            this.ucAlarmMain.Visible = false;
            // Maximize before the explicit ReContentSize so the first layout uses the maximized
            // size; the Resize handler is attached after, so it keeps the layout in step from then
            // on.
            this.MaximizeWindow();
            ReContentSize();
            this.Resize += new System.EventHandler(FrmMain_Resize);

            // The handler is called back from INetClient; it reaches controls only through
            // UISync.Execute or, in CloseApp, Invoke.
            INetClient.OnEventCBCallBack += INetClient_OnEventCBCallBack;

            //右下角主框架的信息用户名、版本   
            tstlblUser.Text = LanguageParse.GetContentByKey("10101") + ":" + Utils.UserName;
            tslblVersion.Text = LanguageParse.GetContentByKey("39819") + ":" + Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // Upgrade is checked before DownloadUpgradeFile.Start.
            this.Upgrade();

            DownloadUpgradeFile.Start();
            this.Text = LocalConfig.RunConfig.ClientTitle;

            // The alarm animation is loaded from the images folder but stays hidden until an alarm
            // event shows it.
            picAlarm.ImageLocation = Application.StartupPath + @"\images\alarm.gif";
            picAlarm.Visible = false;

            // The USB service starts only when enableDsUsb is set.
            if (LocalConfig.RunConfig.enableDsUsb)
            {
                OpenDevUsbService.Start();
            }



            bUcTalkRealVideo.DisGisMap(UC_TalkRealVideo.UiType.UiRealVideo);

        }

        private void UcDevTreeView_OnMenuNodeClick(UC_DeviceTree.EventType bRightClickNemuType, NodeModeEx oNodeModeEx)
        {
            bUcTalkRealVideo.UcDevTreeView_OnMenuNodeClick(bRightClickNemuType, oNodeModeEx);
        }

        /// <summary>
        /// The tree menu's preview items: the node plays with the stream they stored on ObjEx.
        /// </summary>
        private void UcDevTreeView_OnNodeMouseDoubleClick(DevComponents.AdvTree.Node node, NodeModeEx oNodeModeEx)
        {
            bUcTalkRealVideo.OpenVideo(oNodeModeEx, (StreamType)oNodeModeEx.ObjEx, false, null);
        }

        private void UcDevTreeView_OnSelectDevCallClick(RightClickNemuType bRightClickNemuType, TemGroupType TemGroupType, List<NodeModeEx> oNodeModeExList, string GroupName)
        {
            bUcTalkRealVideo.UcDevTreeView_OnSelectDevCallClick(bRightClickNemuType, TemGroupType, oNodeModeExList, GroupName);
        }

        /// <summary>
        /// Sends the running assembly version to the upgrade form so VersionClick can compare
        /// against it.
        /// </summary>
        private void Upgrade()
        {

            bfrmMain.strCureVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            bfrmMain.VersionClick();
        }

        /// <summary>
        /// The event types are checked with separate ifs, so each event goes through every test.
        /// Every AlarmPush carrying a DevAlarmModel is added to the pool, but only AlarmType 2
        /// changes the alarm picture.
        /// </summary>
        private void INetClient_OnEventCBCallBack(int llUserData, EventCallBackModel oEventCallBackModel)
        {
            if(oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.SheXiangExit)
            {
                CloseApp();
            }
            if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.AlarmPush
                &&( oEventCallBackModel.ModelEx!=null))
            {
                DevAlarmModel model = oEventCallBackModel.ModelEx as DevAlarmModel;
                if (model != null)
                {
                     
                    AlarmDataPool.Add(model); 
                    // Start shows the picture and plays alarm.wav; end removes that device's
                    // alarms of this type and hides the picture only when the pool count drops to
                    // 0.
                    if (model.AlarmType == 2)
                    {
                        if (model.AlarmStartType == AlarmStartEnd.AlarmStart)
                        {
                            UISync.Execute(() =>
                            {
                                picAlarm.Visible = true;
                            });
                            WavFilePlay wavPlay = new WavFilePlay(Application.StartupPath + @"\AlarmWav\alarm.wav");
                            wavPlay.StartPlay();
                        }
                        if (model.AlarmStartType == AlarmStartEnd.AlarmEnd)
                        {
                            AlarmDataPool.DeleteAlarmByAlarmType(model.DeviceId,model.AlarmType);
                            int iCount  = AlarmDataPool.AlarmCount;
                            if(iCount == 0)
                            {
                                UISync.Execute(() =>
                                {
                                    picAlarm.Visible = false;
                                });
                            }
                        }
                    }
                }
            }
            // AlarmPush1 is not added to the pool: it shows the picture and sound, then a
            // background task hides the picture after 5000 ms.
            if(oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.AlarmPush1)
            {
                 
                UISync.Execute(() =>
                {
                    picAlarm.Visible = true;
                });
                WavFilePlay wavPlay = new WavFilePlay(Application.StartupPath + @"\AlarmWav\alarm.wav");
                wavPlay.StartPlay();

                Task task = new Task(new Action(() => { Thread.Sleep(5000);
                    UISync.Execute(() =>
                {
                    picAlarm.Visible = false;
                });
                 }));
                task.Start();

            }

        }

        private void FrmMain_Resize(object sender, EventArgs e)
        {

            ReContentSize();
        }

        /// <summary>
        /// Lays out from the outer form size under a 73 px header band. For a 1395 x 775 form with
        /// a 22 px status strip, the panel is 1391 x 678 (775 - 73 - 2 - 22) at top 73, and the
        /// strip sits at 678 + 73 - 1 = 750 with width 1394.
        /// </summary>
        private void ReContentSize()
        {
             

            int iTopSpace = 73;

            this.pnlAllContent.Width = this.Width - 4;
            this.pnlAllContent.Height = this.Height - iTopSpace - 2 - this.statusStrip1.Height;

            this.pnlAllContent.Top = iTopSpace;
            this.pnlAllContent.Left = 2;

            picLogo.Top = 1;
            picLogo.Left = 13;

            lblTitle.Left = picLogo.Left + picLogo.Width + 8;
            lblTitle.Top = (iTopSpace - lblTitle.Height)/2;

            // The line sits 2 px above the panel and is 10 px wider than the form, so it runs past
            // the right edge.
            line1.Top = iTopSpace - 2; 
            line1.Left = -1;
            line1.Width = this.Width + 10;

            this.statusStrip1.Top = this.pnlAllContent.Height + this.pnlAllContent.Top-1;
            this.statusStrip1.Width = this.pnlAllContent.Width + 3;
            this.statusStrip1.Left = 2;


        }

        /// <summary>
        /// Closing is always cancelled here; the app ends only through CloseWindow after the user
        /// answers Yes, and any other answer leaves the form open.
        /// </summary>
        private void frmCommand_FormClosing(object sender, FormClosingEventArgs e)
        {
            var strContent = LanguageParse.GetContentByKey("69308");
            if (DialogForm.Show(strContent, "", MessageFormIcon.Warning) ==
                DialogResult.Yes)
            {
                CloseWindow();
            }
            e.Cancel = true;
        }
        /// <summary>
        /// Re-enters itself on the UI thread when called from another thread. On Yes it starts a
        /// new copy of the executable before exiting; otherwise it just exits.
        /// </summary>
        private void CloseApp()
        {
            if (InvokeRequired)
            {
                CloseDelegate d = CloseApp;
                Invoke(d);
                return;
            }
            var result = DialogForm.Show(LanguageParse.GetContentByKey("96050"), LanguageParse.GetContentByKey("32003"), MessageFormIcon.Warning);
            if (result == DialogResult.Yes)
            {
                Process.Start(Application.ExecutablePath);
                
                CloseWindow();
            }
            else
            {
                CloseWindow();
            }
        }

        /// <summary>
        /// The tray icon is hidden and disposed first because the process is killed at the end, so
        /// normal disposal does not run.
        /// </summary>
        private void CloseWindow()
        {
            notifyIcon1.Visible = false;
            notifyIcon1.Dispose();

            // Only adb processes whose main module path contains the startup folder are killed;
            // reading MainModule can throw for other processes, and those are skipped.
            Process[] adbs = Process.GetProcessesByName("adb");
            if (adbs != null && adbs.Count() > 0)
            {
                var appPath = Application.StartupPath;
                foreach (Process adb in adbs)
                {
                    try
                    {
                        if (adb.MainModule != null && adb.MainModule.FileName.Contains(appPath))
                        {
                            adb.Kill();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // Kill ends the process at once; no code after this call runs.
            Process.GetCurrentProcess().Kill();
        }

        private void picSet_Click(object sender, EventArgs e)
        {

            // picSet.Location is in form coordinates, so it is converted to screen coordinates for
            // Show.
            contextmenuSet.Show(this.PointToScreen(picSet.Location));
        }

        /// <summary>
        /// The settings dialog is modal; when it reports isRestart, the app exits without starting
        /// a new copy, unlike the Yes path in CloseApp.
        /// </summary>
        private void tsbtnSysConfig_Click(object sender, EventArgs e)
        {
            frmValraDexLocalConfigMain oFrm = new frmValraDexLocalConfigMain();
            oFrm.ShowDialog();
            if(oFrm.isRestart)
            {

                CloseWindow();
            }
        }

        /// <summary>
        /// This and the next two handlers keep exactly one of the three views visible.
        /// </summary>
        private void tsmiRealVideo_Click(object sender, EventArgs e)
        {
            this.bUcTalkRealVideo.Visible = true;
            this.ucVideoPlaybackMain.Visible = false;
            this.ucAlarmMain.Visible = false;

        }

        private void tsbtnRecordList_Click(object sender, EventArgs e)
        {
            this.bUcTalkRealVideo.Visible = false;
            this.ucVideoPlaybackMain.Visible = true;
            this.ucAlarmMain.Visible = false;
        }

        private void tsbtnAlarmList_Click(object sender, EventArgs e)
        {
            this.bUcTalkRealVideo.Visible = false;
            this.ucVideoPlaybackMain.Visible = false;
            this.ucAlarmMain.Visible = true;
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            frmAbout oFrm = new frmAbout();
            oFrm.ShowDialog();
        }

        /// <summary>
        /// A new modal list is created on each click. Deletions are forwarded to the live-video
        /// view, and clearing hides the alarm picture.
        /// </summary>
        private void picAlarm_Click(object sender, EventArgs e)
        {
             
            var bfrmRealAlarmList = new frmRealAlarmList();
            bfrmRealAlarmList.OnClearALarm += BfrmRealAlarmList_OnClearALarm;
            bfrmRealAlarmList.OnDeleteAlarm += BfrmRealAlarmList_OnDeleteAlarm;
            bfrmRealAlarmList.ShowDialog();
        }
        private void BfrmRealAlarmList_OnDeleteAlarm(DevAlarmModel oDevAlarmModel)
        {
            bUcTalkRealVideo.DeleteAlarm(oDevAlarmModel);
        }
        private void BfrmRealAlarmList_OnClearALarm()
        {
            picAlarm.Visible = false;
             
        }
        /// <summary>
        /// Lets CloseApp pass itself to Invoke when called off the UI thread.
        /// </summary>
        delegate void CloseDelegate() ;
    }
}
