/*
 * A user control that shows one device's recording settings and sends edits back to the server.
 * GetData needs oNodeModeEx set by the host first; it fetches the settings on a background task,
 * keeps them in oRecordConf and fills the switch and the seven day text boxes. btnSet_Click copies
 * those controls back into the same object and posts it. So a fetch must succeed before any save,
 * and the loading picture is shown during each request.
 */
using System;
using System.Windows.Forms;
using static Client.Devices.Interface.DataAccess;
using Client.Config.Devices.model;
using Client.Comm;
using Client.Comm.Language;
using WinForm.UI.Forms;
using Client.Comm.Model;

namespace Client.Config.Devices
{
    /// <summary>
    /// 录像策略: whether the device records, and its weekly recording times (RecordConf), read with
    /// getRecordConf and written with setRecordConf.
    /// </summary>
    public partial class UC_RecordConfig : UserControl
    {
        /// <summary>
        /// 节点对象，由主界面传入该参数
        /// </summary>
        public NodeModeEx oNodeModeEx;

        /// <summary>
        /// Last settings fetched for this device; null until a fetch succeeds, and Set refuses
        /// while null.
        /// </summary>
        RecordConf oRecordConf;

        public UC_RecordConfig()
        {
            InitializeComponent();
            // Replaces the designer's captions with localized text looked up by key, so this must
            // run after InitializeComponent has created the labels and buttons.
            this.InitLanguage();
        }

        public void InitLanguage()
        {
            this.lblDevId.Text = LanguageParse.GetContentByKey("61004");//"设备ID:"
            this.lblDevName.Text = LanguageParse.GetContentByKey("39907");// "设备名称:"
            this.btnGetDeviceInfo.Text = LanguageParse.GetContentByKey("96022");
            this.btnSet.Text = LanguageParse.GetContentByKey("33008"); // 设置
        }

        private void UC_RecordConfig_Load(object sender, EventArgs e)
        {
            // The spinner image is loaded from an images folder under the application's startup
            // directory and stays hidden until a request starts.
            this.picLoading.ImageLocation = Application.StartupPath + "\\images\\loading.gif";
            this.picLoading.Visible = false;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        public void GetData()
        {
            // Without a node or device model there is no ID to ask for, so nothing is fetched and
            // the fields keep their old values.
            if (this.oNodeModeEx == null || this.oNodeModeEx.oDvsModel == null)
            {
                return;
            }
            this.txtDevId.Text = this.oNodeModeEx.oDvsModel.szIDNO;
            this.txtDevname.Text = this.oNodeModeEx.oDvsModel.szName;
            // The request body carries only the device ID.
            MediaKind oMediaKind = new MediaKind();
            oMediaKind.devId = this.oNodeModeEx.oDvsModel.szIDNO;
            this.picLoading.Visible = true;
            var task = new System.Threading.Tasks.Task(() =>
            {
                var sResult = INetClient.GetMsgFromServer("", "getRecordConf", oMediaKind);
                if (sResult != null)
                {
                    var oResponse = JsonHelper.JsonToObject<ResponseModel<RecordConf>>(sResult);
                    if (oResponse != null && oResponse.data != null)
                    {
                        this.oRecordConf = oResponse.data;
                        // Overwrites whatever ID the server returned with this node's ID, so a
                        // later setRecordConf posts to the device shown here.
                        this.oRecordConf.devId = this.oNodeModeEx.oDvsModel.szIDNO;
                        // A response without a time block gets an empty one, so the text box
                        // assignments below and the writes in btnSet_Click never dereference a
                        // null time.
                        if (this.oRecordConf.time == null)
                        {
                            this.oRecordConf.time = new TimeModel();
                        }
                        UISync.Execute(() =>
                        {
                            this.switchEnable.Checked = this.oRecordConf.enable;
                            this.txtMon.Text = this.oRecordConf.time.mon;
                            this.txtTues.Text = this.oRecordConf.time.tues;
                            this.txtWed.Text = this.oRecordConf.time.wed;
                            this.txtThur.Text = this.oRecordConf.time.thur;
                            this.txtFri.Text = this.oRecordConf.time.fri;
                            this.txtSat.Text = this.oRecordConf.time.sat;
                            this.txtSun.Text = this.oRecordConf.time.sun;
                        });
                    }
                }
                // Runs whether or not the fetch parsed; a failed fetch hides the spinner but
                // leaves the previous oRecordConf and field values untouched.
                UISync.Execute(() =>
                {
                    this.picLoading.Visible = false;
                });
            });
            task.Start();
        }

        private void btnGetDeviceInfo_Click(object sender, EventArgs e)
        {
            this.GetData();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            if (this.oRecordConf == null)
            {
                DialogForm.Show(LanguageParse.GetContentByKey("10124"));//没获取到操作对象
                return;
            }
            this.picLoading.Visible = true;
            // The controls are read here on the click handler's thread before the task starts, so
            // the task itself touches no control except through UISync.Execute.
            this.oRecordConf.enable = this.switchEnable.Checked;
            this.oRecordConf.time.mon = this.txtMon.Text;
            this.oRecordConf.time.tues = this.txtTues.Text;
            this.oRecordConf.time.wed = this.txtWed.Text;
            this.oRecordConf.time.thur = this.txtThur.Text;
            this.oRecordConf.time.fri = this.txtFri.Text;
            this.oRecordConf.time.sat = this.txtSat.Text;
            this.oRecordConf.time.sun = this.txtSun.Text;
            var task = new System.Threading.Tasks.Task(() =>
            {
                var sResult = INetClient.GetMsgFromServer("", "setRecordConf", this.oRecordConf);
                var oResponse = sResult != null ? JsonHelper.JsonToObject<ResponseModel<RecordConf>>(sResult) : null;
                UISync.Execute(() =>
                {
                    this.picLoading.Visible = false;
                    // Starts from the failure text and switches to the success text only when the
                    // reply parsed and its ok flag is true, so a null reply reports failure.
                    string sMsg = LanguageParse.GetContentByKey("24006");
                    if (oResponse != null && oResponse.ok)
                    {
                        sMsg = LanguageParse.GetContentByKey("24007");
                    }
                    DialogForm.Show(sMsg);
                });
            });
            task.Start();
        }
    }
}
