/*
 * Lets the user pick one vehicle and a time range, asks the network client for that vehicle's GPS
 * history, and hands the returned points to the embedded map player. The callback is subscribed on
 * Load, and a device must be chosen before Search can send a request. Results come back through an
 * event, are converted to map points, and reach the player through UISync. The Play button and the
 * speed list only forward to the player.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Client.CommUI;
using Client.Devices.Interface;
using CxFlatUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WinForm.UI.Forms;

namespace Client.GIS
{
    /// <summary>
    /// 轨迹回放：选一个设备和时间段，经 INetClient.StartGetGpsDataList 向平台查询GPS轨迹，
    /// 结果(OnEventGpsCBCellBack)交给 UC_GisPlayer 画出轨迹并回放。
    /// </summary>
    public partial class UC_GpsBackPlay : UserControl
    {
        /// <summary>
        /// 当前查询的设备
        /// </summary>
        private NodeModeEx oCureNodeModeEx;

        public UC_GpsBackPlay()
        {
            InitializeComponent();
            // All three buttons take their style from the run configuration, cast from the stored
            // value to the CxFlatUI enum.
            btnOK.ButtonType = (ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            btnPlay.ButtonType = (ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            btnSelectDeviceName.ButtonType = (ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            InitLanguage();
        }

        public void InitLanguage()
        {
            this.lblDevId.Text = LanguageParse.GetContentByKey("39612");
            this.btnSelectDeviceName.Text = LanguageParse.GetContentByKey("10015");
            this.lblStartTime.Text = LanguageParse.GetContentByKey("39613");
            this.lblEndTime.Text = LanguageParse.GetContentByKey("39614");
            this.lblSpeed.Text = LanguageParse.GetContentByKey("20007");
            this.btnOK.Text = LanguageParse.GetContentByKey("10019");
            this.btnPlay.Text = LanguageParse.GetContentByKey("27041");
        }

        private void UC_GpsBackPlay_Load(object sender, EventArgs e)
        {
            this.pnlLeft.BackColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
            // 默认查询今天 00:00 到明天 00:00
            this.dtpStartTime.Value = DateTime.Today;
            this.dtpEndTime.Value = DateTime.Today.AddDays(1);
            this.cbkSpeed.SelectedIndex = 0;
            // The handler is attached only if the client exists at Load, so a client that appears
            // later never delivers results to this control.
            if (DataAccess.INetClient != null)
            {
                DataAccess.INetClient.OnEventGpsCBCellBack += INetClient_OnEventGpsCBCellBack;
            }
        }

        private void btnSelectDeviceName_Click(object sender, EventArgs e)
        {
            // The picker offers only vehicle nodes and is modal, so its result can be read as soon
            // as it closes.
            frmSelectDevice ft = new frmSelectDevice(TreeEx.TreeType.OnlyCarNode);
            ft.ShowDialog();
            // 只回放一个设备，取选中的第一个
            if (ft.isOk && ft.NodeModeExList != null && ft.NodeModeExList.Count > 0)
            {
                oCureNodeModeEx = ft.NodeModeExList[0];
                this.txtDevName.Text = oCureNodeModeEx.oDvsModel.szName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (oCureNodeModeEx == null)
            {
                DialogForm.Show(LanguageParse.GetContentByKey("25034"), "", MessageFormIcon.Question, MessageFormButtons.OK);
                return;
            }
            SearchGpsTrackModel oSearchGpsTrackModel = new SearchGpsTrackModel();
            oSearchGpsTrackModel.devId = oCureNodeModeEx.oDvsModel.szIDNO;
            // Both bounds are sent as text in the same yyyy-MM-dd HH:mm:ss format the pickers
            // show.
            oSearchGpsTrackModel.startTime = this.dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            oSearchGpsTrackModel.endTime = this.dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            ucGisPlayer.oCureNodeModeEx = oCureNodeModeEx;
            // A missing client and a non-Success return both show the same warning; on success
            // nothing more happens here, because the points arrive later through the event.
            if (DataAccess.INetClient == null || DataAccess.INetClient.StartGetGpsDataList(oSearchGpsTrackModel) != VideoEnum.ErrorInfo.Success)
            {
                DialogForm.Show(LanguageParse.GetContentByKey("31091"), "", MessageFormIcon.Warning, MessageFormButtons.OK);
            }
        }

        /// <summary>
        /// 平台返回的轨迹点(每个 DevAlarmModel 带一个 GPSVehicleModel)转成 GPSModel 交给地图
        /// </summary>
        private void INetClient_OnEventGpsCBCellBack(int Totlal, int PageIndex, int pageSize, int PageCount, List<DevAlarmModel> AlarmModelList)
        {
            List<GPSModel> GpsModelList = new List<GPSModel>();
            // A null list still produces an empty point list, which is handed to the player and
            // replaces any earlier track.
            if (AlarmModelList != null)
            {
                foreach (DevAlarmModel m in AlarmModelList)
                {
                    // Entries without a GPS record are skipped, so the track can hold fewer points
                    // than the page delivered.
                    if (m.GPSVehicleModel == null)
                        continue;
                    GPSModel gps = new GPSModel();
                    gps.devId = m.DeviceId;
                    gps.lat = m.GPSVehicleModel.nWeiDu;
                    gps.lng = m.GPSVehicleModel.nJingDu;
                    gps.gpsTime = m.GPSVehicleModel.GpsTime;
                    gps.speed = m.GPSVehicleModel.uiSpeed;
                    gps.direct = m.GPSVehicleModel.uiHangXiang;
                    gps.accuracy = (float)m.GPSVehicleModel.accuracy;
                    GpsModelList.Add(gps);
                }
            }
            // The list is built on the calling thread; only the assignment and PlayBack run
            // through UISync.
            UISync.Execute(() =>
            {
                ucGisPlayer.GpsModelList = GpsModelList;
                ucGisPlayer.PlayBack(100);
            });
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            ucGisPlayer.Play();
        }

        /// <summary>
        /// With index 3 the shift gives 62 ms rather than 62.5, because integer shifting truncates.
        /// </summary>
        private void cbkSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 1X 每500毫秒走一个点，2X、4X、8X 依次减半
            ucGisPlayer.SetPlayTime(500 >> this.cbkSpeed.SelectedIndex);
        }
    }
}
