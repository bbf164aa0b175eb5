/*
 * Sends control commands to alarm devices that the operator ticks in a device tree. On Load the
 * form builds the tree, the map and the title texts, and subscribes to network callbacks that
 * refresh device online status. Each ticked device becomes a UC_SelectItem held both in
 * UCSelectItemList and in the pnlcontent panel. Each toolbar button passes one numeric command
 * code to GetDataByAlarmCom, which adds one log row per selected device and sends the request on a
 * background task. The task decodes the reply and writes it into that row through UISync. Closing
 * asks for confirmation, stops players, downloads and helper processes, then ends the whole
 * process.
 */
using Client.CommUI;
using Client.CommUI.SelectDevView;
using static Client.CommUI.TreeEx;
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using Client.Config;
using static Client.Devices.Interface.DataAccess;
using Client.Devices.MCS8;
using Client.Devices.MCS8.Model;
using Client.Devices.MCS8.StreamPalyer;
using Client.FileManage.Gb28181Down;
using Client.GIS;
using DevComponents.AdvTree;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevStatus = Client.Devices.MCS8.Model.DevStatus;

namespace Client.Main
{
    public partial class frmDevAlarmCtrl : WinForm.UI.Forms.BaseForm
    {
        /// <summary>
        /// Stays null until frmDevAlarmCtrl_Load runs, which is why the network callback checks it
        /// before updating device status.
        /// </summary>
        public UC_DeviceTree ucDevTreeView;
        /// <summary>
        /// Pixel step for pnlcontent's height: the panel grows by ItemHeight + 1 when an item is
        /// added without scrolling, and shrinks by ItemHeight when one is removed.
        /// </summary>
        public int ItemHeight = 40;
        private int startHeight = 190;
        /// <summary>
        /// Threshold on UCSelectItemList.Count. When adding, a count above 7 switches pnlcontent to
        /// scrolling instead of growing. For example, adding a ninth item with 8 already present
        /// sets AutoScroll and leaves the height unchanged.
        /// </summary>
        int AutoScrollCount = 7;
        /// <summary>
        /// Must be kept in step with pnlcontent.Controls: every add and remove below touches both.
        /// GetDataByAlarmCom sends only to the devices in this list.
        /// </summary>
        List<UC_SelectItem> UCSelectItemList = new List<UC_SelectItem>();

        private UC_GisMain ucGisMain;
        public bool isOpen = false;
        /// <summary>
        /// UISync.Init(this) runs right after InitializeComponent, so that later background tasks
        /// can post list updates back to this form's UI thread.
        /// </summary>
        public frmDevAlarmCtrl()
        {
            InitializeComponent();
            //窗体初始化
            UISync.Init(this);
            Resize += FrmDevAlarmCtrl_Resize;
        }

        private void FrmDevAlarmCtrl_Resize(object sender, EventArgs e)
        {
            ReContentSize();
        }
        /// <summary>
        /// Stacks the layout downward from y = 100: the menu strip, then the content panel, then
        /// the status strip. Example: with form height 745, menu height 61 and status height 22, lg
        /// becomes 161. The content height is then 745 - 161 - 2 - 22 = 560, and the status strip
        /// top is 560 + 161 - 1 = 720.
        /// </summary>
        void ReContentSize()
        {
            int lg = 100;
            tsMenu.Top = lg;
            tsMenu.Left = 2;
            tsMenu.Width = this.Width - 4;
            lg += tsMenu.Height;
            pnlAllContent.Width = this.Width - 4;
            pnlAllContent.Height = this.Height - lg - 2 - statusStrip1.Height;
            pnlAllContent.Top = lg;
            pnlAllContent.Left = 2;
            // With Dock set to None, the Top, Width and Left values set next decide where the
            // status strip sits.
            statusStrip1.Dock = DockStyle.None;
            statusStrip1.Top = pnlAllContent.Height + lg - 1;
            statusStrip1.Width = pnlAllContent.Width;
            statusStrip1.Left = pnlAllContent.Left;

        }

        /// <summary>
        /// Order matters. Images load first, then the tree and the map are created and docked into
        /// their panels. The callback is subscribed once those controls exist, and the layout is
        /// computed last.
        /// </summary>
        private void frmDevAlarmCtrl_Load(object sender, EventArgs e)
        {
            //初始化图片
            InitImages();
            //设备目录树
            ucDevTreeView = new UC_DeviceTree();
            ucDevTreeView.bTreeType = TreeType.DeviceGroupByCatalog;
            // The checkbox handler is attached before the tree is added to the panel, so every
            // tick the user makes reaches UcDevTreeView_OnCheckBoxNodeClick.
            ucDevTreeView.OnCheckBoxNodeClick += UcDevTreeView_OnCheckBoxNodeClick;
            pnlLeft.Controls.Add(ucDevTreeView);
            ucDevTreeView.Dock = DockStyle.Fill;
            //地图
            ucGisMain = new UC_GisMain();
            ucGisMain.DisplayMapFeance(true);
            pnlMap.Controls.Add(ucGisMain);
            ucGisMain.Dock = DockStyle.Fill;
            //标题
            this.Text = Client.Comm.LocalConfig.RunConfig.ClientTitle;
            lblTitle.Text = LocalConfig.RunConfig.ClientTitle;
            // Both status labels combine a language-table caption with a runtime value: the
            // logged-in user name and the executing assembly version.
            tsUser.Text = LanguageParse.GetContentByKey("10101") + ":" + Utils.UserName;
            tsVersion.Text = LanguageParse.GetContentByKey("39819") + ":" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            //网络接口 在线设备返回
            INetClient.OnEventCBCallBack += INetClient_OnEventCBCallBack;

            // Applies the layout once after all controls are in place, so the page is arranged
            // even if no further Resize event arrives.
            ReContentSize();
        }

        /// <summary>
        /// 初始化图片
        /// </summary>
        void InitImages()
        {
            // Every image below is optional. If its file is missing, the control keeps the image
            // set by the designer. The tray icon reuses the same Icon object as the window.
            string ico = Application.StartupPath + "\\logo.ico";
            if (File.Exists(ico))
            {
                this.Icon =new Icon(ico);
                notifyIcon1.Icon = this.Icon;
            }

            string logo = Application.StartupPath + "\\images\\banner_logo.png";
            if (File.Exists(logo))
            {
                // Backslashes are swapped for the platform directory separator before loading the
                // file.
                picLogo.Image = System.Drawing.Image.FromFile(logo.Replace('\\', Path.DirectorySeparatorChar));
                // The title moves to sit 2 pixels to the right of the loaded logo, whatever the
                // logo's width.
                lblTitle.Left = picLogo.Left + picLogo.Width + 2;
            }

            string foreImg = Application.StartupPath + "\\images\\alarmctrl\\froce.png";
            if (File.Exists(foreImg))
            {
                btnFore.Image = System.Drawing.Image.FromFile(foreImg.Replace('\\', Path.DirectorySeparatorChar));
            }
            string AirRaidImg = Application.StartupPath + "\\images\\alarmctrl\\AirRaid.png";
            if (File.Exists(AirRaidImg))
            {
                btnAirRaid.Image = System.Drawing.Image.FromFile(AirRaidImg.Replace('\\', Path.DirectorySeparatorChar));
            }
            string RelieveImg = Application.StartupPath + "\\images\\alarmctrl\\Relieve.png";
            if (File.Exists(RelieveImg))
            {
                btnRelieve.Image = System.Drawing.Image.FromFile(RelieveImg.Replace('\\', Path.DirectorySeparatorChar));
            }
            string DisasterWarningImg = Application.StartupPath + "\\images\\alarmctrl\\DisasterWarning.png";
            if (File.Exists(DisasterWarningImg))
            {
                btnDisasterWarning.Image = System.Drawing.Image.FromFile(DisasterWarningImg.Replace('\\', Path.DirectorySeparatorChar));
            }
            string RelieveDisasterWarning = Application.StartupPath + "\\images\\alarmctrl\\RelieveDisasterAlarm.png";
            if (File.Exists(RelieveDisasterWarning))
            {
                btnRelieveDisasterAlarm.Image = System.Drawing.Image.FromFile(RelieveDisasterWarning.Replace('\\', Path.DirectorySeparatorChar));
            }
            string SpareImg = Application.StartupPath + "\\images\\alarmctrl\\spare.png";
            if (File.Exists(SpareImg))
            {
                btnSpare.Image = System.Drawing.Image.FromFile(SpareImg.Replace('\\', Path.DirectorySeparatorChar));
            }
            string OpenEnlargeImg = Application.StartupPath + "\\images\\alarmctrl\\OpenEnlarge.png";
            if (File.Exists(OpenEnlargeImg))
            {
                btnOpenEnlarge.Image = System.Drawing.Image.FromFile(OpenEnlargeImg.Replace('\\', Path.DirectorySeparatorChar));
            }
            string CloseEnlargeImg = Application.StartupPath + "\\images\\alarmctrl\\CloseEnlarge.png";
            if (File.Exists(CloseEnlargeImg))
            {
                btnCloseEnlarge.Image = System.Drawing.Image.FromFile(CloseEnlargeImg.Replace('\\', Path.DirectorySeparatorChar));
            }
            string checkImg = Application.StartupPath + "\\images\\alarmctrl\\check.png";
            if (File.Exists(checkImg))
            {
                btnCheck.Image = System.Drawing.Image.FromFile(checkImg.Replace('\\', Path.DirectorySeparatorChar));
            }
            string stopImg = Application.StartupPath + "\\images\\alarmctrl\\stop.png";
            if (File.Exists(stopImg))
            {
                btnStop.Image = System.Drawing.Image.FromFile(stopImg.Replace('\\', Path.DirectorySeparatorChar));
            }
            string searchImg = Application.StartupPath + "\\images\\alarmctrl\\search.png";
            if (File.Exists(searchImg))
            {
                btnSearch.Image = System.Drawing.Image.FromFile(searchImg.Replace('\\', Path.DirectorySeparatorChar));
            }
            string setImg = Application.StartupPath + "\\images\\alarmctrl\\set.png";
            if (File.Exists(setImg))
            {
                btnSet.Image = System.Drawing.Image.FromFile(setImg.Replace('\\', Path.DirectorySeparatorChar));
            }
            string restartImg = Application.StartupPath + "\\images\\ico\\restart.png";
            if (File.Exists(restartImg))
            {
                picRestart.Image = System.Drawing.Image.FromFile(restartImg.Replace('\\', Path.DirectorySeparatorChar));
            }
        }

        /// <summary>
        /// Runs when a tree checkbox is clicked. Clicks on any node that is not a Device node
        /// return at once. Devices are matched by oDvsModel.szIDNO.
        /// </summary>
        private void UcDevTreeView_OnCheckBoxNodeClick(DevComponents.AdvTree.Node node, NodeModeEx oNodeModeEx)
        {
            if (oNodeModeEx.oNodeType != Client.Comm.VideoEnum.NodeType.Device)
            {
                return;
            }

            // Ticking a device that already has an entry in UCSelectItemList does nothing, so each
            // device appears at most once.
            List<UC_SelectItem> uCSelectItems = UCSelectItemList
                .Where(x => ((NodeModeEx)x.Tag).oDvsModel.szIDNO == oNodeModeEx.oDvsModel.szIDNO)
                .ToList();
            if (node.Checked && uCSelectItems != null && uCSelectItems.Count > 0)
            {
                return;
            }

            // Looks the device up among the panel's controls rather than in UCSelectItemList, so
            // both the add path and the remove path depend on the two staying in step.
            UC_SelectItem ucSelectItem = getUcSelectItem(node, oNodeModeEx);
            if (node.Checked)
            {
                if (ucSelectItem == null)
                {
                    UC_SelectItem item = new UC_SelectItem();
                    item.Ondelete += UcSelectItem_Ondelete;
                    item.Dock = DockStyle.Top;
                    // The scroll decision uses the count before this item is added.
                    if (UCSelectItemList.Count > AutoScrollCount)
                    {
                        pnlcontent.AutoScroll = true;
                    }
                    else
                    {
                        pnlcontent.AutoScroll = false;
                        pnlcontent.Height += ItemHeight + 1;
                    }

                    // The item is recorded in the list before AddItem fills it, and only then
                    // added to the panel and shown.
                    UCSelectItemList.Add(item);
                    item.AddItem(oNodeModeEx);
                    pnlcontent.Controls.Add(item);
                    pnlcontent.Visible = true;
                }
            }
            else
            {
                // Unticking removes the device's item from both the panel and the list. The panel
                // is hidden once it holds no controls.
                if (ucSelectItem != null)
                {
                    pnlcontent.Controls.Remove(ucSelectItem);
                    UCSelectItemList.Remove(ucSelectItem);
                    if (pnlcontent.Controls.Count == 0)
                    {
                        pnlcontent.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Handles an item's own delete action. It removes the item from the panel and the list,
        /// shrinks the panel while the count is at or below the threshold, and unticks the matching
        /// tree node when the item holds a reference to it.
        /// </summary>
        private void UcSelectItem_Ondelete(UC_SelectItem ucSelectItem, NodeModeEx nodeEx)
        {
            pnlcontent.Controls.Remove(ucSelectItem);
            UCSelectItemList.Remove(ucSelectItem);
            if (UCSelectItemList.Count <= AutoScrollCount)
            {
                pnlcontent.AutoScroll = false;
                pnlcontent.Height -= ItemHeight;
            }
            if (nodeEx.TreeNode != null)
            {
                nodeEx.TreeNode.Checked = false;
            }
            if (pnlcontent.Controls.Count == 0)
            {
                pnlcontent.Visible = false;
            }
        }
        /// <summary>
        /// Returns the first panel item whose Tag is a NodeModeEx with the same szIDNO, or null
        /// when there is none. Items with any other Tag are skipped.
        /// </summary>
        private UC_SelectItem getUcSelectItem(Node node, Client.Comm.Model.NodeModeEx oNodeModeEx)
        {
            UC_SelectItem uc = null;
            foreach (UC_SelectItem item in this.pnlcontent.Controls)
            {
                NodeModeEx nodeEx = item.Tag as NodeModeEx;
                if (nodeEx != null && oNodeModeEx.oDvsModel.szIDNO == nodeEx.oDvsModel.szIDNO)
                {
                    uc = item;
                    break;
                }

            }
            return uc;
        }

        /// <summary>
        /// Network event callback. ChannelNum falls back to 0 when its text does not parse as an
        /// integer.
        /// </summary>
        private void INetClient_OnEventCBCallBack(int llUserData, EventCallBackModel oEventCallBackModel)
        {
            int ChannelNum = 0;
            int.TryParse(oEventCallBackModel.ChannelNum, out ChannelNum);
            switch (oEventCallBackModel.bEventCallBackModelType)
            {
                // Online-device events carry a List<DevStatus> in ModelEx. Any other payload type
                // gives null and is ignored.
                case EventCallBackModelType.OnlineDevice:
                    //设备上线返回
                    List<DevStatus> devInfoResponses = oEventCallBackModel.ModelEx as List<DevStatus>;
                    if (devInfoResponses == null) break;
                    if (devInfoResponses != null && ucDevTreeView != null)
                    {
                        ucDevTreeView.UpdateDeviceStatus(devInfoResponses);
                    }
                    break;
                case EventCallBackModelType.GpsInfo:
                    {
                        //GPS数据
                        if (oEventCallBackModel.GPSVehicleModel != null)
                        {
                            GPSVehicleModel model = oEventCallBackModel.GPSVehicleModel;
                        }
                        break;
                    }
                default:
                    break;
            }
        }
       
        /// <summary>
        /// e.Cancel is set in every case, so the form never closes the normal way. Shutdown happens
        /// only through CloseWindow, which ends the process.
        /// </summary>
        void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (WinForm.UI.Forms.DialogForm.Show(Comm.Language.LanguageParse.GetContentByKey("69308"),
                "", WinForm.UI.Forms.MessageFormIcon.Information, WinForm.UI.Forms.MessageFormButtons.OKCancel) == System.Windows.Forms.DialogResult.Yes)
            {
                CloseWindow();
            }
            e.Cancel = true;
        }
        /// <summary>
        /// The tray icon is hidden and disposed first, because the process kill at the end skips
        /// normal cleanup. Real-time players and downloads are then stopped before the process
        /// exits.
        /// </summary>
        void CloseWindow()
        {
            #region 关闭窗体
            notifyIcon1.Visible = false;
            notifyIcon1.Dispose();
            #endregion

            //关闭实时视频
            List<Player> playerlst = Client.Devices.MCS8.StreamPalyer.PlayerDataPool.PlayerStreamTypeList(Player.StreamType.RealVideo);
            if (playerlst != null && playerlst.Count > 0)
            {
                foreach (Player p in playerlst)
                {
                    p.StopVideo();
                }
            }

            //关闭下载
            List<DownLoadFile> downLoadFiles = DownloadDataPool.GetAllDeviceList();
            if (downLoadFiles != null)
            {
                foreach (DownLoadFile downLoadFile in downLoadFiles)
                {
                    downLoadFile.Stop();
                }
            }
            // Only "adb" processes whose main module path contains this application's startup
            // folder are killed. Reading MainModule or killing can throw, and each such failure is
            // swallowed so the loop carries on with the rest.
            Process[] processes = System.Diagnostics.Process.GetProcessesByName("adb");
            if (processes != null && processes.Count() > 0)
            {
                string path = System.Windows.Forms.Application.StartupPath;
                foreach (Process p in processes)
                {
                    try
                    {
                        if (p.MainModule != null && p.MainModule.FileName.Contains(path))
                            p.Kill();
                    }
                    catch (Exception ex)
                    {

                    }
                }

            }
            // Ends the current process at once, so no code after this and no further form events
            // run.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// Each toolbar handler passes one fixed command code. The switch in GetDataByAlarmCom
        /// holds the same codes and turns each one into the label shown in the log row.
        /// </summary>
        private void btnFore_Click(object sender, EventArgs e)
        {
            GetDataByAlarmCom(0xd12e);
        }

        private void btnAirRaid_Click(object sender, EventArgs e)
        {
            GetDataByAlarmCom(0xd22d);
        }

        private void btnRelieve_Click(object sender, EventArgs e)
        {
            GetDataByAlarmCom(0xd32c);
        }

        private void btnDisasterWarning_Click(object sender, EventArgs e)
        {
            GetDataByAlarmCom(0xd42b);
        }

        private void btnRelieveDisasterAlarm_Click(object sender, EventArgs e)
        {
            GetDataByAlarmCom(0xd52a);
        }

        private void btnSpare_Click(object sender, EventArgs e)
        {
            GetDataByAlarmCom(0xd629);
        }

        private void btnOpenEnlarge_Click(object sender, EventArgs e)
        {
            GetDataByAlarmCom(0xe15a);
        }

        private void btnCloseEnlarge_Click(object sender, EventArgs e)
        {
            GetDataByAlarmCom(0xe1a5);
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            GetDataByAlarmCom(0xc03f);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            GetDataByAlarmCom(0xe11f);
        }
        /// <summary>
        /// Shows a prompt and sends nothing when no device is selected. Otherwise it adds one log
        /// row and starts one send task for each selected device.
        /// </summary>
        private void GetDataByAlarmCom(int requestCom)
        {
            if (UCSelectItemList.Count == 0)
            {
                WinForm.UI.Forms.DialogForm.Show("请在终端列表选择终端", "", WinForm.UI.Forms.MessageFormIcon.Information, WinForm.UI.Forms.MessageFormButtons.OK);
                return;
            }
            // Row numbers continue from the existing rows. For example, with 3 rows already listed
            // and 2 devices selected, the new rows are numbered 4 and 5.
            int index = lvGpsList.Items.Count;
            foreach (UC_SelectItem item in UCSelectItemList)
            {
                // A selected item whose Tag is not a NodeModeEx gets no row and no request.
                NodeModeEx nodeModeEx = item.Tag as NodeModeEx;
                if (nodeModeEx != null)
                {

                    AlarmDevCtrl alarmDevCtrl = new AlarmDevCtrl();
                    alarmDevCtrl.devId = nodeModeEx.oDvsModel.szIDNO;
                    alarmDevCtrl.reqestCmd = requestCom;
                    index++;
                    //列表数据
                    ListViewItem uiItem = new ListViewItem(index.ToString());//序号
                    uiItem.SubItems.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));//发送时间
                    uiItem.SubItems.Add(alarmDevCtrl.devId);//设备ID
                    uiItem.SubItems.Add(nodeModeEx.oDvsModel.szName);//名称
                    string reques = "";
                    // Turns the command code into the text for the command column. A code not
                    // listed here leaves that column empty.
                    switch (requestCom)
                    {
                        case 0xd12e:
                            reques = "预先";
                            break;
                        case 0xd22d:
                            reques = "空袭";
                            break;
                        case 0xd32c:
                            reques = "解除";
                            break;
                        case 0xd42b:
                            reques = "灾警";
                            break;
                        case 0xd52a:
                            reques = "灾警解除";
                            break;
                        case 0xd629:
                            reques = "备用";
                            break;
                        case 0xe11f:
                            reques = "停止";
                            break;
                        case 0xc03f:
                            reques = "检测";
                            break;
                        case 0xe15a:
                            reques = "功放开";
                            break;
                        case 0xe1a5:
                            reques = "功放关";
                            break;
                    }
                    uiItem.SubItems.Add(reques);

                    // Empty placeholder so the row has sub-item index 5 (index, time, id, name,
                    // command, status). The background task later fills it.
                    uiItem.SubItems.Add("");

                    lvGpsList.Items.Add(uiItem);
                    // The row keeps the request object it logs.
                    uiItem.Tag = alarmDevCtrl;
                    // Each device gets its own task, so requests run at the same time and the rows
                    // are filled in whatever order the replies arrive. The loop variables are
                    // captured fresh on each pass.
                    Task task = new Task(() =>
                    {
                        string strResponseStatus = "";
                        // Sends the request to the server synchronously on the task's thread under
                        // the "alarmDevCtrl" name. A null reply or an empty Result is treated as a
                        // failed send.
                        var res = INetClient.SendMsg2ServerBysyn("", "alarmDevCtrl", alarmDevCtrl, 0);
                        if (res != null && !string.IsNullOrEmpty(res.Result))
                        {
                            ResponseModel<AlarmDevCtrlResponse> responseModel =
                            JsonHelper.JsonToObject<ResponseModel<AlarmDevCtrlResponse>>(res.Result);
                            // On code 200, Utils.BIT_GET reads reponseCmd bits 4 to 7. Bit 4 picks
                            // between the two alarm-start texts, bit 5 the amplifier power text,
                            // and bit 6 the speaker text. When bit 7 is set, an extra label is put
                            // in front of the string.
                            if (responseModel.errorCode == 200)
                            {
                                if (responseModel != null && responseModel.data != null)
                                {
                                    string strStatus = "报警启动";
                                    if (Utils.BIT_GET(responseModel.data.reponseCmd, 4) == 1)
                                    {
                                        strStatus = "报警未启动";
                                    }
                                    strResponseStatus = strResponseStatus + strStatus;
                                    if (Utils.BIT_GET(responseModel.data.reponseCmd, 5) == 1)
                                    {
                                        strResponseStatus = strResponseStatus + ",功放电源关";
                                    }
                                    else
                                    {
                                        strResponseStatus = strResponseStatus + ",功放电源开";
                                    }
                                    strResponseStatus = strResponseStatus + strStatus;
                                    if (Utils.BIT_GET(responseModel.data.reponseCmd, 6) == 1)
                                    {
                                        strResponseStatus = strResponseStatus + "，扬声器关";
                                    }
                                    else
                                    {
                                        strResponseStatus = strResponseStatus + "，扬声器开";
                                    }
                                    strResponseStatus = strResponseStatus + strStatus + ",";
                                    if (Utils.BIT_GET(responseModel.data.reponseCmd, 7) == 1)
                                    {
                                        strResponseStatus = "，误鸣，" + strResponseStatus;
                                    }
                                }
                            }
                            else if (responseModel.errorCode == 504)
                            {
                                // Code 504 has its own status text. Any other non-200 code gets
                                // the failure text.
                                strResponseStatus = "报警器未响";
                            }
                            else
                            {
                                strResponseStatus = "发送失败";
                            }

                        }
                        else
                        {
                            strResponseStatus = "发送失败";
                        }
                        // The row is updated through UISync.Execute, because this code runs on a
                        // task thread and ListView sub-items must be changed on the UI thread.
                        UISync.Execute(() =>
                        {
                            uiItem.SubItems[5].Text = strResponseStatus;
                        });
                    });
                    // The task starts at once and is not awaited, so the loop and the click
                    // handler return before any reply arrives.
                    task.Start();


                }
            }
        }
    }
}
