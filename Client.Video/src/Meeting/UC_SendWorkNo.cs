using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Model;
using Client.Devices.Interface;

namespace Client.Video.Meeting
{
    /// <summary>
    /// 短信群发(下发工单): sends a work number (WorkNoModel, method "sendWorkNo") to the selected
    /// devices through the platform, then raises OnUcClose so frmGroupMeeting closes.
    /// </summary>
    public partial class UC_SendWorkNo : UserControl
    {
        public event UcCloseDelegate OnUcClose;

        /// <summary>
        /// 接收工单的设备列表
        /// </summary>
        public List<NodeModeEx> NodeModeExList = null;

        public UC_SendWorkNo()
        {
            InitializeComponent();
        }

        private void UC_SendWorkNo_Load(object sender, EventArgs e)
        {
            if (NodeModeExList != null)
            {
                foreach (NodeModeEx oNodeModeEx in NodeModeExList.Where(m => m.oDvsModel != null))
                {
                    lstDevice.Items.Add(oNodeModeEx.oDvsModel.szName + "[" + oNodeModeEx.oDvsModel.szIDNO + "]");
                }
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string workNo = txtWorkNo.Text.Trim();
            if (workNo == "" || NodeModeExList == null || DataAccess.INetClient == null)
            {
                return;
            }
            WorkNoModel oWorkNoModel = new WorkNoModel();
            oWorkNoModel.devList = NodeModeExList.Where(m => m.oDvsModel != null).Select(m => m.oDvsModel.szIDNO).ToList();
            oWorkNoModel.workNo = workNo;
            oWorkNoModel.caseNo = txtCaseNo.Text.Trim();
            oWorkNoModel.name = txtName.Text.Trim();
            oWorkNoModel.des = txtDes.Text.Trim();
            // A work number that could not be sent leaves the window open, so it can be sent again.
            if (DataAccess.INetClient.SendMsg2Server("", "sendWorkNo", oWorkNoModel, 0) != VideoEnum.ErrorInfo.Success)
            {
                return;
            }
            if (OnUcClose != null)
            {
                OnUcClose(this);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (OnUcClose != null)
            {
                OnUcClose(this);
            }
        }
    }
}
