/*
 * Shows the alarms currently held in AlarmDataPool, sorted by alarm time, and lets the user remove
 * them. AddAlarmList rebuilds the grid from the pool on Load and on Refresh. Each row's Tag holds
 * its DevAlarmModel, and the delete paths read that Tag back. Removing an alarm takes it out of
 * the pool and the grid, then raises OnDeleteAlarm so other code can react. OnClearALarm signals
 * that the list has been cleared.
 */
using Client.Comm;
using Client.Comm.Language;
using static Client.Comm.LocalConfig;
using Client.Comm.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using Client.DataPool;
using static Client.Comm.VideoEnum;

namespace Client.AlarmManage
{
    public partial class frmRealAlarmList : WinForm.UI.Forms.BaseForm
    {
        /// <summary>
        /// Raised by the clear button on every click, even when nothing was removed; the delete
        /// path raises it only once the pool is empty.
        /// </summary>
        public delegate void ClearAlarmDeletate();
        public event ClearAlarmDeletate OnClearALarm;

        /// <summary>
        /// Raised once for each removed alarm, after it has left both the pool and the grid.
        /// </summary>
        public delegate void DeleteAlarmDelegate(DevAlarmModel oDevAlarmModel);
        public event DeleteAlarmDelegate OnDeleteAlarm;

        public frmRealAlarmList()
        {
            InitializeComponent();
            InitLanguage();
        }

        /// <summary>
        /// Replaces the designer's fixed texts with localized ones, so it must run after
        /// InitializeComponent has created the controls. The title and the content column header
        /// use the same key.
        /// </summary>
        public void InitLanguage()
        {
            this.Text = LanguageParse.GetContentByKey("20042");
            this.btnClearAlarm.Text = LanguageParse.GetContentByKey("34012");
            //dgvAlarmList
            this.colAlarmDevName.HeaderText = LanguageParse.GetContentByKey("39907");
            this.colAlarmType.HeaderText = LanguageParse.GetContentByKey("16111");
            this.colAlarmStartGpsTime.HeaderText = LanguageParse.GetContentByKey("39613");
            this.colAlarmAddress.HeaderText = LanguageParse.GetContentByKey("27020");
            this.colAlarmStatus.HeaderText = LanguageParse.GetContentByKey("20013");
            this.colAlarmContent.HeaderText = LanguageParse.GetContentByKey("20042");
        }

        /// <summary>
        /// Colours come from the running UI style. The icon is set only when logo.ico exists in the
        /// startup folder.
        /// </summary>
        private void frmRealAlarmList_Load(object sender, EventArgs e)
        {
            this.BackColor = ColorTranslator.FromHtml(RunConfig.oUiStyleModel.BannerBackColor);
            this.TitleBackColor = ColorTranslator.FromHtml(RunConfig.oUiStyleModel.BannerBackColor);
            AddAlarmList();

            string strIconPath = System.Windows.Forms.Application.StartupPath + "\\logo.ico";
            if (File.Exists(strIconPath))
            {
                this.Icon = new Icon(strIconPath);
            }
        }

        /// <summary>
        /// Clears the grid and refills it from the pool. Any exception is only logged, so the list
        /// can end up partly filled.
        /// </summary>
        private void AddAlarmList()
        {
            try
            {
                dgvAlarmList.Rows.Clear();
                List<DevAlarmModel> listDevAlarmModel = Client.DataPool.AlarmDataPool.GetAllDeviceList();
                if (listDevAlarmModel != null && listDevAlarmModel.Count > 0)
                {
                    // Ascending order puts the earliest alarm in the top row.
                    listDevAlarmModel = listDevAlarmModel.OrderBy(m => m.AlarmTime).ToList();
                    foreach (DevAlarmModel oDevAlarmModel in listDevAlarmModel)
                    {
                        // Because AllowUserToAddRows is false there is no placeholder row, so the
                        // count before Add is the new row's index. For example, with 3 rows the
                        // new row gets index 3.
                        int nRowIndex = dgvAlarmList.Rows.Count;
                        dgvAlarmList.Rows.Add();
                        dgvAlarmList.Rows[nRowIndex].Tag = oDevAlarmModel;
                        // The name stays empty when the device is not found in the tree node pool.
                        string DeviceName = "";
                        NodeModeEx oNodeModeEx = Client.DataPool.TreeNodeDataPool.GetDvsNodeModeEx(NodeType.ENUM_TREENODE_TYPE_DVS, oDevAlarmModel.DeviceId);
                        if (oNodeModeEx != null)
                        {
                            DeviceName = oNodeModeEx.oDvsModel.szName;
                        }
                        dgvAlarmList.Rows[nRowIndex].Cells["colAlarmDevName"].Value = DeviceName;
                        dgvAlarmList.Rows[nRowIndex].Cells["colAlarmType"].Value = AlarmEnum.GetAlarmTypeName((AlarmEnum.AlarmType)oDevAlarmModel.AlarmType);
                        dgvAlarmList.Rows[nRowIndex].Cells["colAlarmStartGpsTime"].Value = oDevAlarmModel.AlarmTime.ToString();
                        // Until the address lookup finishes, the cell shows nWeiDu and nJingDu
                        // joined by a comma; alarms without GPS data get an empty cell.
                        string GPSAddr = "";
                        if (oDevAlarmModel.GPSVehicleModel != null)
                        {
                            GPSAddr = oDevAlarmModel.GPSVehicleModel.nWeiDu.ToString() + "," + oDevAlarmModel.GPSVehicleModel.nJingDu.ToString();
                        }
                        dgvAlarmList.Rows[nRowIndex].Cells["colAlarmAddress"].Value = GPSAddr;
                        // Filled even though the status column is hidden.
                        string strStatus = oDevAlarmModel.AlarmStartType.ToString();
                        dgvAlarmList.Rows[nRowIndex].Cells["colAlarmStatus"].Value = strStatus;
                        dgvAlarmList.Rows[nRowIndex].Cells["colAlarmContent"].Value = oDevAlarmModel.szDesc;
                        dgvAlarmList.Rows[nRowIndex].Tag = oDevAlarmModel;

                        if (oDevAlarmModel.GPSVehicleModel != null)
                        {
                            // The lookup runs on a background task and writes its result back
                            // through UISync. The row is captured so the check below can tell
                            // whether a Refresh or delete removed it in the meantime; a removed
                            // row no longer belongs to dgvAlarmList and is skipped.
                            DataGridViewRow oRow = dgvAlarmList.Rows[nRowIndex];
                            Task oTask = new Task(() => 
                            {
                                string GpsAddr = Utils.GetAddress(0, oDevAlarmModel.GPSVehicleModel.nWeiDu.ToString(), oDevAlarmModel.GPSVehicleModel.nJingDu.ToString());
                                UISync.Execute(() =>{
                                    if (oRow.DataGridView == dgvAlarmList)
                                    {
                                        oRow.Cells["colAlarmAddress"].Value = GpsAddr;
                                    }
                                });
                            });
                            oTask.Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex.Message);
            }
        }

        private void btnClearAlarm_Click(object sender, EventArgs e)
        {
            // A selection is only the trigger: every row whose Tag holds an alarm is then removed,
            // not just the selected ones.
            if (dgvAlarmList.SelectedRows.Count > 0)
            {
                // The rows are copied to a list first, so removing rows does not disturb the loop.
                foreach (DataGridViewRow row in dgvAlarmList.Rows.Cast<DataGridViewRow>().ToList())
                {
                    DevAlarmModel oAlarmModel = row.Tag as DevAlarmModel;
                    if (oAlarmModel != null)
                    {
                        DataPool.AlarmDataPool.Remove(oAlarmModel);
                        dgvAlarmList.Rows.Remove(row);
                        if (OnDeleteAlarm != null)
                        {
                            OnDeleteAlarm(oAlarmModel);
                        }
                    }
                }
            }
            // Raised even when no row was selected.
            if (OnClearALarm != null)
            {
                OnClearALarm();
            }
        }

        private void DeleteSelect()
        {
            if (dgvAlarmList.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in dgvAlarmList.SelectedRows)
                {
                    DevAlarmModel oAlarmModel = row.Tag as DevAlarmModel;
                    if (oAlarmModel != null)
                    {
                        DataPool.AlarmDataPool.Remove(oAlarmModel);
                        dgvAlarmList.Rows.Remove(row);
                        if (OnDeleteAlarm != null)
                        {
                            OnDeleteAlarm(oAlarmModel);
                        }
                    }
                }
            }
            // Raised only once the pool holds no more alarms, so a partial delete does not signal
            // a clear.
            if (OnClearALarm != null && DataPool.AlarmDataPool.AlarmCount == 0)
            {
                OnClearALarm();
            }
        }

        /// <summary>
        /// Rebuilds the grid from the pool's current contents.
        /// </summary>
        private void tsmiRefresh_Click(object sender, EventArgs e)
        {
            AddAlarmList();
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            DeleteSelect();
        }
    }
}
