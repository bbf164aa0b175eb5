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
    /// 短信息: sends one text message (ImMsgModel, method "imMsg") to the selected devices through
    /// the platform, then raises OnUcClose so frmGroupMeeting closes.
    /// </summary>
    public partial class UC_TextMessage : UserControl
    {
        public event UcCloseDelegate OnUcClose;

        /// <summary>
        /// 接收消息的设备列表
        /// </summary>
        public List<NodeModeEx> NodeModeExList = null;

        public UC_TextMessage()
        {
            InitializeComponent();
        }

        private void UC_TextMessage_Load(object sender, EventArgs e)
        {
            if (NodeModeExList != null)
            {
                foreach (NodeModeEx oNodeModeEx in NodeModeExList.Where(m => m.oDvsModel != null))
                {
                    lstDevice.Items.Add(oNodeModeEx.oDvsModel.szName + "[" + oNodeModeEx.oDvsModel.szIDNO + "]");
                }
            }
        }

        /// <summary>
        /// The window may dock this control into its content panel before that panel has its size
        /// (the tree's message icon adds it before the window is shown and scaled), so the text box
        /// is fitted above the button strip at every resize rather than left to its anchors alone.
        /// </summary>
        private void UC_TextMessage_Resize(object sender, EventArgs e)
        {
            txtContent.Height = Math.Max(0, pnlBottom.Top - 12 - txtContent.Top);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string content = txtContent.Text.Trim();
            if (content == "" || NodeModeExList == null || DataAccess.INetClient == null)
            {
                return;
            }
            ImMsgModel oImMsgModel = new ImMsgModel();
            oImMsgModel.scene = "p2p";
            oImMsgModel.to = NodeModeExList.Where(m => m.oDvsModel != null).Select(m => m.oDvsModel.szIDNO).ToList();
            oImMsgModel.from = Utils.oCureNodeModeEx == null ? Utils.UserName : Utils.oCureNodeModeEx.oDvsModel.szIDNO;
            oImMsgModel.fromClientType = "pc";
            oImMsgModel.type = "text";
            oImMsgModel.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            oImMsgModel.content = content;
            // A message that could not be sent leaves the window open, so it can be sent again.
            if (DataAccess.INetClient.SendMsg2Server("", "imMsg", oImMsgModel, 0) != VideoEnum.ErrorInfo.Success)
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
