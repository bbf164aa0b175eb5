/*
 * Code-behind for a user control that reads and writes a device's server IP, port and mcs8 switch.
 * Loading the control, calling GetData or pressing the fetch button all run GetDeviceInfo. It
 * fills the read-only ID and name boxes from oNodeModeEx.oDvsModel, then requests "getServerInfo"
 * on a background task. The set button checks the port and sends "setServerInfo" on another task.
 * Both tasks update controls through UISync and hide picLoading when they finish. oNodeModeEx must
 * be assigned before loading or GetData, or both operations return silently.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using static Client.Devices.Interface.DataAccess;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinForm.UI.Forms;

namespace Client.Config.Devices
{
    public partial class UC_Server : UserControl
    {
        /// <summary>
        /// Assigned by the caller; both requests are keyed by oDvsModel.szIDNO.
        /// </summary>
        public NodeModeEx oNodeModeEx = null;
        public UC_Server()
        {
            InitializeComponent();
            InitLanguage();
        }
        /// <summary>
        /// lblIP gets no lookup and keeps its designer text "IP".
        /// </summary>
        public void InitLanguage()
        {
            lblDevId.Text = LanguageParse.GetContentByKey("61004");
            lblDevName.Text = LanguageParse.GetContentByKey("39907");
            btnGetDeviceInfo.Text = LanguageParse.GetContentByKey("96022");
            btnSet.Text = LanguageParse.GetContentByKey("33008");
            lblPort.Text = LanguageParse.GetContentByKey("61026");
            lblMcs8Eanable.Text = LanguageParse.GetContentByKey("96134");

        }
        private void UC_Server_Load(object sender, EventArgs e)
        {
            GetDeviceInfo();
          
        }
        public void GetData()
        {
            GetDeviceInfo();
        }
        /// <summary>
        /// The spinner is hidden after every request, whether or not a response parsed. Fields are
        /// only overwritten when resp.data is non-null, so a failed request leaves the previous
        /// values shown.
        /// </summary>
        private void GetDeviceInfo()
        {

            if (oNodeModeEx == null)
            {
                return;
            }
            if (oNodeModeEx.oDvsModel == null)
            {
                return;
            }
            txtDevId.Text = oNodeModeEx.oDvsModel.szIDNO;
            txtDevname.Text = oNodeModeEx.oDvsModel.szName;
            MediaKind oMediaKind = new MediaKind();
            oMediaKind.devId = oNodeModeEx.oDvsModel.szIDNO;
            picLoading.Visible = true;
            // The task is created and then started so the network call runs off the UI thread;
            // controls are touched only inside UISync.Execute.
            Task task = new Task(() =>
            {
                string strResult = INetClient.GetMsgFromServer("", "getServerInfo", oMediaKind);
                if (strResult != null)
                {
                    var resp = strResult.JsonToObject<Client.Comm.Model.ResponseModel<model.Server>>();
                    if (resp != null)
                    {
                        var oServer = resp.data;
                        if (oServer != null)
                        {
                            UISync.Execute(() =>
                            {
                                txtIP.Text = oServer.IP;
                                txtPort.Text = oServer.port.ToString();
                                cbkMcs8Eanable.Checked = oServer.enable;
                            });
                        }

                    }
                }
                UISync.Execute(() =>
                {
                    picLoading.Visible = false;
                });
            });
            task.Start();

        }
        private void btnGetDeviceInfo_Click(object sender, EventArgs e)
        {
            GetDeviceInfo();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            if (oNodeModeEx == null)
            {
                return;
            }
            if (oNodeModeEx.oDvsModel == null)
            {
                return;
            }

            // TryParse leaves 0 when it fails, so empty, non-numeric, "0" or too-large text (e.g.
            // "99999999999") all show the error dialog and refocus the box.
            int port = 0;
            int.TryParse(txtPort.Text, out port);
            if (port == 0)
            {
                DialogForm.Show(LanguageParse.GetContentByKey("61000"), "", MessageFormIcon.Error, MessageFormButtons.OK);
                txtPort.Focus();
                return;
            }
            picLoading.Visible = true;

            model.Server oServer = new model.Server();

            oServer.devId=oNodeModeEx.oDvsModel.szIDNO;
            oServer.IP=txtIP.Text;
            oServer.port=port;
            oServer.enable = cbkMcs8Eanable.Checked;

            Task task = new Task(() =>
            {
                string resultObj = INetClient.GetMsgFromServer("", "setServerInfo", oServer);
                UISync.Execute(() =>
                {
                    picLoading.Visible = false;

                    string szTip = LanguageParse.GetContentByKey("10035");
                    // Success is a substring match on the raw reply, e.g. {"ok":true}; a spaced
                    // "ok": true counts as failure. The dialog shows the Error icon either way.
                    if (resultObj != null && resultObj.Contains("\"ok\":true"))
                    {
                        szTip = szTip + LanguageParse.GetContentByKey("64006");
                    }
                    else
                    {
                        szTip = szTip + LanguageParse.GetContentByKey("64005");
                    }
                    DialogForm.Show(szTip, "", MessageFormIcon.Error, MessageFormButtons.OK);
                });
            });
            task.Start();
        }
    }
}
