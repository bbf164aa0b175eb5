/*
 * Lets a user pick devices and a time range, fetches the matching alarms on a background task, and
 * lists them newest first in a grid, then replaces each row's coordinates with a looked-up
 * address. Load sets colours and a default range, then calls btnOK_Click for a first search.
 * btnOK_Click builds the query into paramUrl and calls DoSearch, which posts grid updates back to
 * the UI thread through UISync. The device picker stores its selection in txtDevName.Tag for
 * btnOK_Click to read. searchVersion lets a newer search discard the results of an older one, and
 * the context menu either deletes the selected alarms or re-runs the last query.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Client.CommUI;
using static Client.CommUI.TreeEx;
using Client.DataPool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CxFlatUI;

namespace Client.AlarmManage
{
    public partial class UC_AlarmMain : UserControl
    {
        /// <summary>
        /// Last built query string. Refresh sends it again unchanged, so it keeps the filters from
        /// the last search, not what the pickers show now.
        /// </summary>
        private string paramUrl = "";

        /// <summary>
        /// Raised by one on each DoSearch. A result batch is shown only if its captured number
        /// still equals this value.
        /// </summary>
        private int searchVersion = 0;

        UC_DeviceTree ucDeviceTree = new UC_DeviceTree();

        /// <summary>
        /// Posts work from background tasks onto the UI thread of the control given to Init. The
        /// target is static, so every instance of this control shares it, and it holds the one
        /// constructed most recently.
        /// </summary>
        static class UISync
        {
            private static ISynchronizeInvoke Sync;
            public static void Init(ISynchronizeInvoke sync) { Sync = sync; }
            public static void Execute(Action action)
            {
                // BeginInvoke queues the action and returns without waiting. Actions posted from
                // one thread therefore run on the UI thread in the order they were posted.
                Sync.BeginInvoke(action, null);
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because the lines after it change controls it
        /// creates. UISync.Init must run before Load starts the first search.
        /// </summary>
        public UC_AlarmMain()
        {
            InitializeComponent();
            btnOK.ButtonType = (ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            btnSelectDeviceName.ButtonType = (ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            InitLanguage();
            UISync.Init(this);
        }

        /// <summary>
        /// Replaces the designer texts with strings looked up by key. The start-time label and the
        /// alarm-time column share a key.
        /// </summary>
        public void InitLanguage()
        {
            this.colAlarmDevName.HeaderText = LanguageParse.GetContentByKey("39907");
            this.colAlarmType.HeaderText = LanguageParse.GetContentByKey("16111");
            this.colAlarmStartGpsTime.HeaderText = LanguageParse.GetContentByKey("39613");
            this.colAlarmAddress.HeaderText = LanguageParse.GetContentByKey("27020");
            this.colAlarmStatus.HeaderText = LanguageParse.GetContentByKey("20013");
            this.colAlarmContent.HeaderText = LanguageParse.GetContentByKey("20042");
            this.lblDevId.Text = LanguageParse.GetContentByKey("39612");


            this.btnSelectDeviceName.Text = LanguageParse.GetContentByKey("10015");
            this.lblStartTime.Text = LanguageParse.GetContentByKey("39613");
            this.lblEndTime.Text = LanguageParse.GetContentByKey("39614");
            this.btnOK.Text = LanguageParse.GetContentByKey("10019");
            this.tsmiDelete.Text = LanguageParse.GetContentByKey("10036");
            this.tsmiRefresh.Text = LanguageParse.GetContentByKey("39818");
        }

        #region 事件
        private void UC_AlarmMain_Load(object sender, EventArgs e)
        {
            var nBarColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor); ;
            int delta = 2;
            // Each colour channel is lowered by delta and floored at zero. For example, R=200
            // becomes 198, and R=2 or R=1 becomes 0.
            var nBarColor2 = Color.FromArgb((nBarColor.R > delta) ? (nBarColor.R - delta) : 0, (nBarColor.G > delta) ? (nBarColor.G - delta) : 0, (nBarColor.B > delta) ? (nBarColor.B - delta) : 0);

            this.pnlLeft.Style.BackColor1.Color = nBarColor;
            this.pnlLeft.Style.BackColor2.Color = nBarColor2;
            this.spLeft.BackColor = nBarColor;
            this.spLeft.BackColor = nBarColor2;
            // Formatting to a date only and parsing it back gives midnight. The default range is
            // therefore today 00:00:00 to tomorrow 00:00:00.
            this.dtpStartTime.Value = DateTime.Parse(DateTime.Now.ToString(("yyyy-MM-dd")));
            this.dtpEndTime.Value = DateTime.Parse(DateTime.Now.AddDays(1).ToString(("yyyy-MM-dd")));

            this.ucDeviceTree.Dock = DockStyle.Fill;

            this.Resize += UC_AlarmMain_Resize;
            // Called once directly so the detail column is sized before any resize event occurs.
            UC_AlarmMain_Resize(null, null);
            btnOK_Click(null, null);

            // The delete item stays visible only for users with the ALARMDEL role.
            if(!Utils.GetUserRole("ALARMDEL"))
            {
                this.tsmiDelete.Visible = false;
            }
        }
        #endregion

        #region 大小变化
        private void UC_AlarmMain_Resize(object sender, EventArgs e)
        {
            // The detail column takes the width left after the type, time, address and hidden
            // status columns plus a 40-pixel margin. For example, a 1200-wide grid with 150, 250,
            // 300 and 100 leaves 360; a grid narrower than the fixed columns keeps the minimum width.
            colAlarmContent.Width = Math.Max(colAlarmContent.MinimumWidth, dgvAlarmList.Width - colAlarmType.Width - colAlarmStartGpsTime.Width - colAlarmAddress.Width - colAlarmStatus.Width - 40);
        }
        #endregion

        #region 查询
        /// <summary>
        /// Builds the request, for example
        /// "GetAlarmList?st=…&amp;et=…&amp;did=A,B&amp;page=1&amp;pagesize=1000" for two selected
        /// devices with IDNOs A and B. A search returns at most 1000 alarms.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.paramUrl = "GetAlarmList" +
                "?st=" + this.dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss") +
                "&et=" + this.dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");

            // The device filter is added only when the text box is non-empty and its Tag holds a
            // non-empty list. If the user clears the text, all devices are searched even though
            // the Tag keeps the old list.
            if (this.txtDevName.Text != null && this.txtDevName.Text != "")
            {
                List<NodeModeEx> NodeModeExList = this.txtDevName.Tag as List<NodeModeEx>;
                if (NodeModeExList != null && NodeModeExList.Count > 0)
                {
                    string devCodes = "";
                    foreach (var temp in NodeModeExList)
                    {
                        if (devCodes == "")
                        {
                            devCodes = temp.oDvsModel.szIDNO;
                        }
                        else
                        {
                            devCodes = devCodes + "," + temp.oDvsModel.szIDNO;
                        }
                    }

                    this.paramUrl += "&did=" + devCodes;
                }
            }

            this.paramUrl += "&page=1&pagesize=1000";
            DoSearch();
        }

        /// <summary>
        /// Clears the grid on the UI thread, then fetches and parses the alarms off it. The rows
        /// are filled back on the UI thread.
        /// </summary>
        private void DoSearch()
        {
            this.loadingView.Visible = true;
            this.loadingView.Start();
            //清空数据
            this.dgvAlarmList.Rows.Clear();
            // The captured number is compared on the UI thread before any rows are added.
            int version = ++searchVersion;

            Task t = new Task(() =>
            {
                string result = Utils.GetList(paramUrl);
                // An empty response, or one with no data, adds no rows, but the loading view is
                // still stopped below.
                if (result != "")
                {
                    var commonApiResult = JsonHelper.JsonToObject<ResultDto<NewAlarmModel>>(result);
                    if (commonApiResult != null && commonApiResult.data != null && commonApiResult.data.Count > 0)
                    {

                        // Sorting happens on the background task, so the UI thread only adds the
                        // rows.
                        var alarmList = commonApiResult.data.OrderByDescending(m => m.alarmTime).ToList();

                        UISync.Execute(() =>
                        {
                            // A later DoSearch has already cleared the grid. Adding these rows
                            // would mix two result sets, so this batch is dropped.
                            if (version != searchVersion)
                            {
                                return;
                            }
                            foreach (var model in alarmList)
                            {
                                // The row's position is captured before Add to fill its cells;
                                // the address write-back below uses the row object itself.
                                int index = this.dgvAlarmList.Rows.Count;
                                this.dgvAlarmList.Rows.Add();
                                DataGridViewRow row = this.dgvAlarmList.Rows[index];

                                string plateNo = "";
                                // The device name comes from the local tree pool by devId. The
                                // cell is left empty when no node matches.
                                var node = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.DvsNode, model.devId);
                                if (node != null)
                                {
                                    plateNo = node.oDvsModel.szName;
                                }

                                this.dgvAlarmList.Rows[index].Cells["colAlarmDevName"].Value = plateNo;
                                this.dgvAlarmList.Rows[index].Cells["colAlarmType"].Value = AlarmEnum.GetAlarmTypeName((AlarmEnum.AlarmType)model.alarmType);
                                this.dgvAlarmList.Rows[index].Cells["colAlarmStartGpsTime"].Value = model.alarmTime.ToString();

                                string lngLat = "";
                                if (model.GPSModel != null)
                                {
                                    // Shows "lng,lat" until the address lookup below replaces it.
                                    lngLat = model.GPSModel.lng.ToString() + "," + model.GPSModel.lat.ToString();
                                }
                                this.dgvAlarmList.Rows[index].Cells["colAlarmAddress"].Value = lngLat;

                                var status = model.status.ToString();

                                this.dgvAlarmList.Rows[index].Cells["colAlarmStatus"].Value = status;
                                this.dgvAlarmList.Rows[index].Cells["colAlarmContent"].Value = model.alarmDesc;
                                // The model is kept on the row so delete can read its Id.
                                this.dgvAlarmList.Rows[index].Tag = model;

                                // Address lookup is skipped when isFendaVio is set or there is no
                                // GPS data. Otherwise each row starts its own task.
                                if (!LocalConfig.RunConfig.isFendaVio && model.GPSModel != null)
                                {
                                    Task addrTask = new Task(() =>
                                    {
                                        string GpsAddr = Utils.GetAddress(0, model.GPSModel.lat.ToString(), model.GPSModel.lng.ToString());
                                        UISync.Execute(() =>
                                        {
                                            // If a new search cleared the grid, or delete removed
                                            // this row, before the address came back, the row no
                                            // longer belongs to this grid and the write is
                                            // skipped.
                                            if (row.DataGridView == this.dgvAlarmList)
                                            {
                                                row.Cells["colAlarmAddress"].Value = GpsAddr;
                                            }
                                        });
                                    });
                                    addrTask.Start();
                                }
                            }
                        });
                    }
                }

                // Queued after the row-filling action, so the spinner stops only after the rows
                // are in. This step runs whether or not any data came back.
                UISync.Execute(() =>
                {
                    this.loadingView.Stop();
                });
            });

            t.Start();
        }

        #endregion

        #region 设备树
        /// <summary>
        /// Opens a modal picker limited to car nodes. Only a confirmed, non-empty choice replaces
        /// the Tag list and the comma-joined names. Cancelling keeps the previous selection.
        /// </summary>
        private void btnSelectDeviceName_Click(object sender, EventArgs e)
        {
            frmSelectDevice ft = new frmSelectDevice(TreeType.OnlyCarNode);
            ft.ShowDialog();
            if (ft.isOk)
            {
                if (ft.NodeModeExList != null && ft.NodeModeExList.Count > 0)
                {
                    string platerNo = "";
                    List<NodeModeEx> nodeExs = new List<NodeModeEx>();
                    foreach (var temp in ft.NodeModeExList)
                    {
                        nodeExs.Add(temp);
                        if (platerNo == "")
                        {
                            platerNo += temp.oDvsModel.szName;
                        }
                        else
                        {
                            platerNo = platerNo + "," + temp.oDvsModel.szName;
                        }
                    }

                    this.txtDevName.Tag = nodeExs;
                    this.txtDevName.Text = platerNo;
                }
            }
        }
        #endregion

        #region 弹出菜单
        /// <summary>
        /// Sends one DelAlarm request per selected row in turn, on the UI thread, and removes each
        /// row after its call. Rows without a model are left in place.
        /// </summary>
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            loadingView.Start();
            if (this.dgvAlarmList.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow dr in this.dgvAlarmList.SelectedRows)
                {
                    NewAlarmModel model = dr.Tag as NewAlarmModel;
                    if (model != null)
                    {
                        Utils.GetList("DelAlarm?id=" + model.Id);
                        this.dgvAlarmList.Rows.Remove(dr);
                    }
                }
            }
            loadingView.Stop();
        }

        /// <summary>
        /// Repeats the last query from paramUrl without reading the pickers.
        /// </summary>
        private void tsmiRefresh_Click(object sender, EventArgs e)
        {
            DoSearch();
        }
        #endregion
    }
}
