/*
 * Hosts a panel of buttons that each send a fixed integer command for one alarm device to the
 * server and show the reply. Callers assign oNodeModeEx first. Every click handler, and GetData
 * through the check handler, funnels into GetDataByAlarmCom. That method reads the device ID and
 * name from oNodeModeEx.oDvsModel, fills the two read-only boxes and builds an AlarmDevCtrl
 * request. The request runs on a background task, and the reply text and the hiding of the loading
 * picture are posted back to the UI thread through UISync.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static Client.Devices.Interface.DataAccess;
using Client.Comm.Model;
using System.Threading.Tasks;
using Client.Comm;
using Client.DataPool;
using System.IO;

namespace Client.Config.Devices
{
    public partial class UC_AlarmDevCtrl : UserControl
    {
        /// <summary>
        /// Image paths are built under the startup folder with backslashes, and the constructor
        /// swaps in the platform separator before loading one.
        /// </summary>
        private string strfrocePath = System.Windows.Forms.Application.StartupPath + "\\images\\alarmctrl\\froce.png";
        private string strcheckPath = System.Windows.Forms.Application.StartupPath + "\\images\\alarmctrl\\check.png";
        private string strRecordingPath = System.Windows.Forms.Application.StartupPath + "\\images\\alarmctrl\\recording.png";
        private string strOpenSoudPath = System.Windows.Forms.Application.StartupPath + "\\images\\alarmctrl\\opensoud.png";
        private string strCloseSoudPath = System.Windows.Forms.Application.StartupPath + "\\images\\alarmctrl\\closesoud.png";
        private string strImgSizePath = System.Windows.Forms.Application.StartupPath + "\\images\\alarmctrl\\videoSize.png";
        private string strVideoSharePath = System.Windows.Forms.Application.StartupPath + "\\images\\alarmctrl\\videoShare.png";
        /// <summary>
        /// Must be set before GetData or any button click. While it or its oDvsModel is null, the
        /// command method returns without touching the UI.
        /// </summary>
        public NodeModeEx oNodeModeEx;
        public UC_AlarmDevCtrl()
        {
            InitializeComponent();
            
            // If the file is missing, btnCheck keeps the image set in InitializeComponent.
            if (File.Exists(strcheckPath) )
            {
                btnCheck.Image= Image.FromFile(strcheckPath.Replace('\\', Path.DirectorySeparatorChar));
            }

           
        }

        private void UC_AlarmDevCtrl_Load(object sender, EventArgs e)
        {
        
        }
        public void GetData()
        {
            // Passing a null sender and null args works because the handler ignores both, so this
            // just sends the check command.
            btnCheck_Click(null, null);
        }
        /// <summary>
        /// 向服务器发送报警设备控制命令
        /// </summary>
        private void GetDataByAlarmCom(int requestCom)
        {
            if (oNodeModeEx == null)
            {
                return;
            }
            
            
            if (oNodeModeEx.oDvsModel == null)
            {
                return;
            }

            
            txtDevId.Text = this.oNodeModeEx.oDvsModel.szIDNO;
            txtDevname.Text = this.oNodeModeEx.oDvsModel.szName;
            AlarmDevCtrl oAlarmDevCtrl = new AlarmDevCtrl();
            oAlarmDevCtrl.devId = this.oNodeModeEx.oDvsModel.szIDNO;
            oAlarmDevCtrl.reqestCmd = requestCom;
            // Shown on the UI thread before the task starts, so the indicator stays visible for
            // the whole round trip.
            picLoading.Visible = true;
            Task task = new Task(() =>
            {
                // This runs off the UI thread, so controls are touched only inside UISync.Execute
                // callbacks.
                var resultObj = INetClient.GetMsgFromServer("", "alarmDevCtrl", (object)oAlarmDevCtrl);
                // A null reply leaves the previous message text in place.
                if (resultObj != null)
                {
                    UISync.Execute(() =>{
                        this.txtMsg.Text=resultObj;
                    });
                   
                }
                // Runs whether or not a reply arrived, so the loading picture is hidden after each
                // completed request.
                UISync.Execute(() =>
                {
                    this.picLoading.Visible = false;

                });

            });
            task.Start();
        }
        /// <summary>
        /// 检测
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Each handler differs only in the command code it passes on as reqestCmd.
            this.GetDataByAlarmCom(49215);
        }
        /// <summary>
        /// 停止
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            this.GetDataByAlarmCom(57631);
            
        }
        /// <summary>
        /// 预先
        /// </summary>
        private void btnFore_Click(object sender, EventArgs e)
        {
            this.GetDataByAlarmCom(53550);
        }
        /// <summary>
        /// 空袭
        /// </summary>
        private void btnAirRaid_Click(object sender, EventArgs e)
        {
            this.GetDataByAlarmCom(53805);
        }
        /// <summary>
        /// 解除
        /// </summary>
        private void btnRelieve_Click(object sender, EventArgs e)
        {
            this.GetDataByAlarmCom(54060);
        }
        /// <summary>
        /// 灾警
        /// </summary>
        private void btnDisasterWarning_Click(object sender, EventArgs e)
        {
            this.GetDataByAlarmCom(54315);
        }
        /// <summary>
        /// 灾警解除
        /// </summary>
        private void btnRelieveDisasterAlarm_Click(object sender, EventArgs e)
        {
            this.GetDataByAlarmCom(54570);
        }
        /// <summary>
        /// 备用
        /// </summary>
        private void btnSpare_Click(object sender, EventArgs e)
        {
            this.GetDataByAlarmCom(54825);
        }
        /// <summary>
        /// 功放开
        /// </summary>
        private void btnOpenEnlarge_Click(object sender, EventArgs e)
        {
            this.GetDataByAlarmCom(57690);
        }
        /// <summary>
        /// 功放关
        /// </summary>
        private void btnCloseEnlarge_Click(object sender, EventArgs e)
        {
            this.GetDataByAlarmCom(57765);
        }

    }
}
