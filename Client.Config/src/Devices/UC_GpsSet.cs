/*
 * Reads and writes a device's GPS settings: a locate interval, an upload interval and a locate
 * mode. The caller assigns oNodeModeEx. On Load the control fills the mode list and fetches the
 * current settings, and the get button fetches them again. Each request runs on a background Task
 * that calls INetClient.GetMsgFromServer, with "getGpsParam" to read or "setGpsParam" to write.
 * Results reach the controls only through Comm.UISync.Execute, and picLoading stays visible while
 * a request is pending. A combo index i stands for locateType i + 1 in both directions.
 */
using System;
using System.Windows.Forms;

namespace Client.Config.Devices
{
    public partial class UC_GpsSet : UserControl
    {
        /// <summary>
        /// Must be assigned before Load fires to get the initial fetch; while it or its oDvsModel
        /// is null, fetching and saving return without doing anything.
        /// </summary>
        public Comm.Model.NodeModeEx oNodeModeEx;

        public UC_GpsSet()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized texts replace the designer's default
            // captions.
            InitLanguage();
        }

        public void InitLanguage()
        {
            this.btnGetDeviceInfo.Text = Comm.Language.LanguageParse.GetContentByKey("96022");
            this.btnSet.Text = Comm.Language.LanguageParse.GetContentByKey("33008");
           
            this.lblDevId.Text = Client.Comm.Language.LanguageParse.GetContentByKey("61004");
            this.lblDevName.Text = Client.Comm.Language.LanguageParse.GetContentByKey("39907");
         
           
            this.lblUploadRate.Text  = Client.Comm.Language.LanguageParse.GetContentByKey("64007"); 
            this.lblGpsRate.Text = Client.Comm.Language.LanguageParse.GetContentByKey("26020");
            this.lblLocateType .Text = Client.Comm.Language.LanguageParse.GetContentByKey("70222"); 
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_GpsSet_Load(object sender, EventArgs e)
        {
            // The order of these three items fixes indexes 0..2, which map to locateType 1..3 when
            // reading and saving, so reordering them changes the value sent to the device.
            cbkLocateType.Items.Add(Client.Comm.Language.LanguageParse.GetContentByKey("96206"));
            cbkLocateType.Items.Add(Client.Comm.Language.LanguageParse.GetContentByKey("96207"));
            cbkLocateType.Items.Add(Client.Comm.Language.LanguageParse.GetContentByKey("96208"));
     

            string dir = Application.StartupPath + "\\images\\";
            this.picLoading.ImageLocation = dir + "loading.gif";

            // Unlike UC_NetConfig, the first fetch happens on Load, so the fields are populated as
            // soon as the control is shown.
            GetData();
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        public void GetData()
        {
            GetDeviceGpsConfig();
        }

        /// <summary>
        /// 获取设备GPS相关配置信息
        /// </summary>
        private void GetDeviceGpsConfig()
        {
            // Returns before touching any control or showing the spinner, so the fields keep
            // whatever they held before.
            if (oNodeModeEx == null)
            {
                return;
            }

            if (oNodeModeEx.oDvsModel == null)
            {
                return;
            }

            // ID and name come from the local model and are set synchronously, before the server
            // request starts.
            txtDevId.Text = oNodeModeEx.oDvsModel.szIDNO;
            txtDevname.Text = oNodeModeEx.oDvsModel.szName;

            var oMediaKind =  new Comm.Model.MediaKind();
            oMediaKind.devId = oNodeModeEx.oDvsModel.szIDNO;

            this.picLoading.Visible = true;

            var task = new System.Threading.Tasks.Task(() =>
            {
                // Runs off the UI thread, which is why every control update below is wrapped in
                // UISync.Execute.
                string msg = Client.Devices.Interface.DataAccess.INetClient.GetMsgFromServer("", "getGpsParam", oMediaKind);

                if (msg != null)
                {
                    var response = Comm.JsonHelper.JsonToObject<Client.Comm.Model.ResponseModel<Client.Comm.Model.DevConf.GpsSet>>(msg);
                    if (response != null)
                    {
                        var oGpsSet = response.data;
                        if (oGpsSet != null)
                        {
                          
                            Comm.UISync.Execute(() =>
                            {
                                this.txtGpsRate.Text =   oGpsSet.gpsRate.ToString();
                                this.txtUploadRate.Text =   oGpsSet.uploadRate.ToString();

                                // Only values 1, 2 and 3 select an entry. Any other value, such as
                                // 0 or 4, leaves the previous selection, which is -1 (nothing
                                // selected) on the first load.
                                if (oGpsSet.locateType == 1)
                                {
                                    this.cbkLocateType.SelectedIndex = 0;
                                }
                                else if (oGpsSet.locateType == 2)
                                {
                                    this.cbkLocateType.SelectedIndex = 1;
                                }
                                else if (oGpsSet.locateType == 3)
                                {
                                    this.cbkLocateType.SelectedIndex = 2;
                                }
                            });
                        }
                    }
                }

                // Queued after the data update and reached whether msg, response or data was null,
                // so every completed request hides the spinner.
                Comm.UISync.Execute(() =>
                {
                    this.picLoading.Visible = false;
                });
             });
            task.Start();
        }

        private void btnGetDeviceInfo_Click(object sender, EventArgs e)
        {
            GetDeviceGpsConfig();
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

            int gpsRate = 0;
            // TryParse leaves 0 when the text is empty or not a number, and 0 becomes 10. For
            // example, "abc" or "0" sends 10, while "25" sends 25. Only exactly 0 is replaced.
            int.TryParse(txtGpsRate.Text, out gpsRate);
            if (gpsRate == 0)
            {
                gpsRate = 10;
            }

            int uploadRate = 0;
            // Same rule with a default of 60: an empty or unparsable box, or "0", sends 60.
            int.TryParse(txtUploadRate.Text, out uploadRate);
            if (uploadRate == 0)
            {
                uploadRate = 60;
            }

            this.picLoading.Visible = true;

            Comm.Model.DevConf.GpsSet oGpsSet = new  Comm.Model.DevConf.GpsSet();
            oGpsSet.devId = oNodeModeEx.oDvsModel.szIDNO;
            oGpsSet.gpsRate = gpsRate;
            oGpsSet.uploadRate = uploadRate;
            // With nothing selected, SelectedIndex is -1, so locateType is 0. The third entry
            // (index 2) sends 3.
            oGpsSet.locateType = cbkLocateType.SelectedIndex + 1;

            var task = new System.Threading.Tasks.Task(() =>
            {
                string msg = Client.Devices.Interface.DataAccess.INetClient.GetMsgFromServer("", "setGpsParam", oGpsSet);

                if (msg != null)
                {
                    // Success is shown only when the reply parses and its ok flag is true. A reply
                    // that fails to parse or has ok false shows the key 24006 text, the same as a
                    // null reply.
                    var oResponse = Comm.JsonHelper.JsonToObject<Client.Comm.Model.ResponseModel<Client.Config.Devices.model.RecordInfo>>(msg);
                    Comm.UISync.Execute(() =>
                    {
                        picLoading.Visible = false;

                        string text = Comm.Language.LanguageParse.GetContentByKey("24006");
                        if (oResponse != null && oResponse.ok == true)
                        {
                            text = Comm.Language.LanguageParse.GetContentByKey("24007");
                        }
                        WinForm.UI.Forms.DialogForm.Show(text, "",  WinForm.UI.Forms.MessageFormIcon.Info, WinForm.UI.Forms.MessageFormButtons.OK);
                    });
                }
                else
                {
                    Comm.UISync.Execute(() =>
                    {
                        picLoading.Visible = false;
                        // A null reply is treated as a failure, and this path also hides the
                        // spinner before showing the message.
                        WinForm.UI.Forms.DialogForm.Show(Comm.Language.LanguageParse.GetContentByKey("24006"), "",  WinForm.UI.Forms.MessageFormIcon.Info, WinForm.UI.Forms.MessageFormButtons.OK);
                    });
                }
            });
            task.Start();
        }
    }
}
