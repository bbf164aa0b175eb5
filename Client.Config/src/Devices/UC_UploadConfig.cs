/*
 * Shows and edits one device's upload settings. GetData runs from the Get button or from the host
 * screen. It fetches the settings with getUploadConf on a background task, keeps the parsed object
 * in oUploadConf and fills the controls through UISync. The Set button copies the controls back
 * into that same object, sends it with setUploadConf and shows one of two messages depending on
 * the reply. The caller must assign oNodeModeEx before GetData, otherwise nothing is fetched. The
 * loading picture is visible while either request is running.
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
    /// 上传策略: how and when the device uploads its files (UploadConf), read with getUploadConf and
    /// written with setUploadConf.
    /// </summary>
    public partial class UC_UploadConfig : UserControl
    {
        /// <summary>
        /// 节点对象，由主界面传入该参数
        /// </summary>
        public NodeModeEx oNodeModeEx;

        /// <summary>
        /// Last settings fetched for this device; null until a fetch succeeds, and Set refuses
        /// while null.
        /// </summary>
        UploadConf oUploadConf;

        public UC_UploadConfig()
        {
            InitializeComponent();
            // The captions are set once, right after the designer has created the controls, so
            // they follow the language LanguageParse holds at construction time.
            this.InitLanguage();
        }

        public void InitLanguage()
        {
            this.lblDevId.Text = LanguageParse.GetContentByKey("61004");//"设备ID:"
            this.lblDevName.Text = LanguageParse.GetContentByKey("39907");// "设备名称:"
            this.btnGetDeviceInfo.Text = LanguageParse.GetContentByKey("96022");
            this.btnSet.Text = LanguageParse.GetContentByKey("33008"); // 设置
        }

        private void UC_UploadConfig_Load(object sender, EventArgs e)
        {
            // The loading animation is loaded from the images folder next to the executable and
            // stays hidden until a request starts.
            this.picLoading.ImageLocation = Application.StartupPath + "\\images\\loading.gif";
            this.picLoading.Visible = false;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        public void GetData()
        {
            // Without a node or a device model the method returns before touching any control, so
            // oUploadConf stays as it was and Set keeps refusing if nothing was fetched yet.
            if (this.oNodeModeEx == null || this.oNodeModeEx.oDvsModel == null)
            {
                return;
            }
            this.txtDevId.Text = this.oNodeModeEx.oDvsModel.szIDNO;
            this.txtDevname.Text = this.oNodeModeEx.oDvsModel.szName;
            MediaKind oMediaKind = new MediaKind();
            // The request carries only the device id.
            oMediaKind.devId = this.oNodeModeEx.oDvsModel.szIDNO;
            this.picLoading.Visible = true;
            var task = new System.Threading.Tasks.Task(() =>
            {
                // This blocks the task's thread until the reply arrives or the request times out.
                // null means no reply, and the controls then keep their old values.
                var sResult = INetClient.GetMsgFromServer("", "getUploadConf", oMediaKind);
                if (sResult != null)
                {
                    var oResponse = JsonHelper.JsonToObject<ResponseModel<UploadConf>>(sResult);
                    if (oResponse != null && oResponse.data != null)
                    {
                        this.oUploadConf = oResponse.data;
                        // The device id is forced to the node's id, so the later setUploadConf
                        // targets this device even when the reply leaves the field empty.
                        this.oUploadConf.devId = this.oNodeModeEx.oDvsModel.szIDNO;
                        if (this.oUploadConf.time == null)
                        {
                            // A reply without a time block gets an empty TimeModel, so the seven
                            // day boxes below can be read from and written back to without a null
                            // check.
                            this.oUploadConf.time = new TimeModel();
                        }
                        // Controls may only be touched on the UI thread, so the whole fill is
                        // marshalled there.
                        UISync.Execute(() =>
                        {
                            this.switchEnable.Checked = this.oUploadConf.enable;
                            // netModel counts from 1 (1 all ... 4 unknown), the combo from 0;
                            // anything else leaves the selection as it is.
                            if (this.oUploadConf.netModel >= 1 && this.oUploadConf.netModel <= this.cbkNetModel.Items.Count)
                            {
                                this.cbkNetModel.SelectedIndex = this.oUploadConf.netModel - 1;
                            }
                            // uploadType counts from 0 like the combo, so it is used as the index
                            // directly. A value out of range leaves the current selection.
                            if (this.oUploadConf.uploadType >= 0 && this.oUploadConf.uploadType < this.cbkUploadType.Items.Count)
                            {
                                this.cbkUploadType.SelectedIndex = this.oUploadConf.uploadType;
                            }
                            this.switchUploadedDel.Checked = this.oUploadConf.uploadedDel;
                            // The value is clamped because setting it outside Minimum..Maximum
                            // would throw. For example, with Maximum 100 a fetched top of 250
                            // shows as 100.
                            this.txtTop.Value = Math.Max(this.txtTop.Minimum, Math.Min(this.txtTop.Maximum, this.oUploadConf.top));
                            this.txtMon.Text = this.oUploadConf.time.mon;
                            this.txtTues.Text = this.oUploadConf.time.tues;
                            this.txtWed.Text = this.oUploadConf.time.wed;
                            this.txtThur.Text = this.oUploadConf.time.thur;
                            this.txtFri.Text = this.oUploadConf.time.fri;
                            this.txtSat.Text = this.oUploadConf.time.sat;
                            this.txtSun.Text = this.oUploadConf.time.sun;
                        });
                    }
                }
                // The loading picture is hidden in every outcome, including no reply or a reply
                // without data.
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
            // Set only works on an object that came from the device, so fields the screen does not
            // show keep the values that were fetched.
            if (this.oUploadConf == null)
            {
                DialogForm.Show(LanguageParse.GetContentByKey("10124"));//没获取到操作对象
                return;
            }
            this.picLoading.Visible = true;
            this.oUploadConf.enable = this.switchEnable.Checked;
            if (this.cbkNetModel.SelectedIndex >= 0)
            {
                // The combo index is turned back into the 1-based netModel: index 0 sends 1. With
                // no selection (-1) the fetched value is kept.
                this.oUploadConf.netModel = this.cbkNetModel.SelectedIndex + 1;
            }
            if (this.cbkUploadType.SelectedIndex >= 0)
            {
                this.oUploadConf.uploadType = this.cbkUploadType.SelectedIndex;
            }
            this.oUploadConf.uploadedDel = this.switchUploadedDel.Checked;
            // The cast drops any fraction of the numeric box's decimal value.
            this.oUploadConf.top = (int)this.txtTop.Value;
            this.oUploadConf.time.mon = this.txtMon.Text;
            this.oUploadConf.time.tues = this.txtTues.Text;
            this.oUploadConf.time.wed = this.txtWed.Text;
            this.oUploadConf.time.thur = this.txtThur.Text;
            this.oUploadConf.time.fri = this.txtFri.Text;
            this.oUploadConf.time.sat = this.txtSat.Text;
            this.oUploadConf.time.sun = this.txtSun.Text;
            var task = new System.Threading.Tasks.Task(() =>
            {
                // The whole fetched object is sent back, including the devId that GetData forced.
                var sResult = INetClient.GetMsgFromServer("", "setUploadConf", this.oUploadConf);
                var oResponse = sResult != null ? JsonHelper.JsonToObject<ResponseModel<UploadConf>>(sResult) : null;
                UISync.Execute(() =>
                {
                    this.picLoading.Visible = false;
                    // The message for key 24006 is used unless the reply parses and has ok set. A
                    // timeout or an unreadable reply both keep that first message.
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
