/*
 * Lets a user read and change two sets of encoding settings for one device: recording encoding on
 * the first tab and network-transmission encoding on the second. The host must set oNodeModeEx
 * first, because Load builds the channel lists from it and every fetch takes the device ID from
 * it. GetRecordInfo and GetNetInfo each send a server request on a background task, keep the
 * returned object in oRecordConf or oVideo2NetInfo, and pass the control updates to
 * UISync.Execute. The two Set handlers write the form values into that kept object and send it
 * back, so a fetch must succeed before a Set can be made.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Client.Devices.Interface.DataAccess;
using Client.Config.Devices.model;
using  Client.Comm;
using Client.Comm.Language;
using WinForm.UI.Forms;
using Client.Comm.Model;
using Client.Devices.MCS8;
namespace Client.Config.Devices
{
    public partial class UC_VideoCodeConfig : UserControl
    {

        /// <summary>
        /// 节点对象，由主界面传入该参数
        /// </summary>
        public NodeModeEx oNodeModeEx;

        /// <summary>
        /// 设备录像配置信息
        /// </summary>
        RecordInfo oRecordConf;

        /// <summary>
        /// Network-transmission settings from the last GetNetInfo response. btnNetSet changes this
        /// same object and sends it back. It stays null until a response with data arrives, and
        /// while it is null btnNetSet only shows a message.
        /// </summary>
        Video2NetInfo oVideo2NetInfo;

        /// <summary>
        /// InitLanguage has to run after InitializeComponent, since the controls it relabels do not
        /// exist before then. The localized texts replace the fixed Chinese texts set in the
        /// designer.
        /// </summary>
        public UC_VideoCodeConfig()
        {
            InitializeComponent();
            this.InitLanguage();
        }

        /// <summary>
        /// 初始化界面语言
        /// </summary>
        public void InitLanguage()
        {
            // Both tabs use the same language keys for the fields they share, so matching fields
            // always read the same.
            this.tpageRecord.Text = LanguageParse.GetContentByKey("96156");//录像编码
            this.tpageNet.Text = LanguageParse.GetContentByKey("96157");//网传编码

            this.lblDevId.Text = LanguageParse.GetContentByKey("61004");//"设备ID:"
            this.lblDevName.Text = LanguageParse.GetContentByKey("39907");// "设备名称:"

            this.lblLoopRecord.Text = LanguageParse.GetContentByKey("96142"); //循环录像
            this.lblDecodeType.Text = LanguageParse.GetContentByKey("96141"); // 码流类型
            this.lblresolving.Text = LanguageParse.GetContentByKey("96030"); // 分辨率
            this.lblvideoRate.Text = LanguageParse.GetContentByKey("96031"); // 帧率
            this.lblRecordLen.Text = LanguageParse.GetContentByKey("96143"); // 录像长度
            // Both "get" buttons use the same key, as do both "set" buttons.
            this.btnGetDeviceInfo.Text = LanguageParse.GetContentByKey("96022");
            this.btnSet.Text = LanguageParse.GetContentByKey("33008"); // 设置

            this.lblChannelId.Text = LanguageParse.GetContentByKey("84254"); // 通道ID

            this.lblNetChannelId.Text = LanguageParse.GetContentByKey("84254"); // 通道ID

            this.lblNetDevId.Text = LanguageParse.GetContentByKey("61004");//"设备ID:"
            this.lblNetDevName.Text = LanguageParse.GetContentByKey("39907");// "设备名称:"
            this.lblNetResolving.Text = LanguageParse.GetContentByKey("96030"); // 分辨率
            this.lblNetVideoRate.Text = LanguageParse.GetContentByKey("96031"); // 帧率
            this.lblNetBps.Text = LanguageParse.GetContentByKey("96160"); // 码率
            this.btnNetGet.Text = LanguageParse.GetContentByKey("96022");
            this.btnNetSet.Text = LanguageParse.GetContentByKey("33008"); // 设置
        }

        private void UC_VideoCodeConfig_Load(object sender, EventArgs e)
        {
            // Both loading pictures point to the same gif under the images folder of the startup
            // path. They are hidden here and shown only while a request is running.
            string sStartPath = System.Windows.Forms.Application.StartupPath + "\\images\\";
            this.picLoading.ImageLocation = sStartPath + "loading.gif";
            this.picLoading.Visible = false;

            this.picNetLoading.ImageLocation = sStartPath + "loading.gif";
            this.picNetLoading.Visible = false;
            // The same EnumItem objects go into both video-size combos. Later code looks them up
            // by EnumNumberValue rather than by position.
            this.cbkvideoSize.Items.Clear();
            foreach (var item in EnumHelper.GetEnumContextItems(typeof(VideoSize)))
            {

                this.cbkvideoSize.Items.Add(item);
                this.cbkNetVideoSize.Items.Add(item);

            }

            // If no node was given, both channel combos stay empty and every request carries an
            // empty channel ID.
            if (this.oNodeModeEx != null)
            {
                if (this.oNodeModeEx.oDvsModel.nDevType == Client.Comm.VideoEnum.DeviceType.NVR)
                {
                    List<Client.Comm.Model.DeviceInfoModel> lstDevinfo = Client.DataPool.TreeNodeDataPool.GetChannelLisByDeviceId(this.oNodeModeEx.oDvsModel.szIDNO);
                    if (lstDevinfo != null && lstDevinfo.Count > 0)
                    {
                        foreach (DeviceInfoModel oDevInfo in lstDevinfo)
                        {
                            this.cbkChannelId.Items.Add(oDevInfo);
                            this.cbkNetChannelId.Items.Add(oDevInfo);
                        }
                        if (this.cbkChannelId.Items.Count > 0)
                        {
                            // Changing SelectedIndex from -1 to 0 raises SelectedIndexChanged. For
                            // an NVR, loading the control therefore already starts GetRecordInfo
                            // and GetNetInfo for the first channel.
                            this.cbkChannelId.SelectedIndex = 0;
                        }

                        if (this.cbkNetChannelId.Items.Count > 0)
                        {
                            this.cbkNetChannelId.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    // Only the recording channel combo is disabled for devices other than NVRs.
                    // The network one stays enabled but has no items.
                    this.cbkChannelId.Enabled = false;
                }
            }

            // 录像长度
            this.cbkRecordLen.Items.Clear();
            foreach (var item in EnumHelper.GetEnumContextItems(typeof(FileSize)))
            {
                // The localized suffix is added to each item's Description before display.
                // GetRecordInfo and btnSet treat a combo index and a FileSize value as the same
                // number, so this list order has to match the enum's numbers.
                item.Description = item.Description + " " + LanguageParse.GetContentByKey("39662");
                this.cbkRecordLen.Items.Add(item);
            }
        }


        /// <summary>
        /// 获取数据
        /// </summary>
        public void GetData()
        {
            // GetRecordInfo returns as soon as its task starts. The sleep therefore only delays
            // when the second request is sent; it does not wait for the first one to finish.
            this.GetRecordInfo();
            System.Threading.Thread.Sleep(100);
            this.GetNetInfo();
        }

        /// <summary>
        /// Returns without doing anything if there is no node or device model. Otherwise it fills
        /// the ID and name fields at once and sends devId plus the selected channel number, which
        /// is empty when no channel is selected.
        /// </summary>
        private void GetRecordInfo()
        {
            if (this.oNodeModeEx == null)
            {
                return;
            }
            if (this.oNodeModeEx.oDvsModel == null)
            {
                return;
            }
            this.txtDevId.Text = this.oNodeModeEx.oDvsModel.szIDNO;
            this.txtDevname.Text = this.oNodeModeEx.oDvsModel.szName;
            MediaKind oMediaKind = new MediaKind();
            oMediaKind.devId = this.oNodeModeEx.oDvsModel.szIDNO;
            string sChannelId = "";
            var oChannelInfo = this.cbkChannelId.SelectedItem as Client.Comm.Model.DeviceInfoModel;
            if (oChannelInfo != null)
            {
                sChannelId = oChannelInfo.ChannelNum;
            }
            oMediaKind.channelId = sChannelId;
            this.picLoading.Visible = true;
            var tabk=new System.Threading.Tasks.Task(()=>
            {
                var sResult=INetClient.GetMsgFromServer("","getRecordInfo",oMediaKind);
                if(sResult!=null)
                {
                    var oResponse=JsonHelper.JsonToObject<ResponseModel<RecordInfo>>(sResult);
                    if(oResponse!=null)
                    {
                        // If the reply is null or does not parse, the old oRecordConf is kept. If
                        // it parses but carries no data, oRecordConf becomes null and btnSet will
                        // refuse to send.
                        this.oRecordConf=oResponse.data;
                        if(this.oRecordConf!=null)
                        {
                            // The current device ID is written into the object because btnSet
                            // sends this same object back.
                            this.oRecordConf.devId=this.oNodeModeEx.oDvsModel.szIDNO;
                            UISync.Execute(()=>
                            {
                               // 0 selects the first item (H264). Any other value selects the
                               // second item: for example, enCodeType 2 shows H265.
                               if(this.oRecordConf.enCodeType==0)
                               {
                                   this.cbkEnCodeType.SelectedIndex=0;
                               }
                               else
                               {
                                   this.cbkEnCodeType.SelectedIndex=1;
                               }
                               // Items are matched by enum value, not position. If no item
                               // matches, the previous selection stays.
                               foreach(var oItem in this.cbkvideoSize.Items)
                               {
                                   var item=oItem as EnumHelper.EnumItem;
                                   if(item!=null)
                                   {
                                    if(item.EnumNumberValue==(int)this.oRecordConf.videoSize)
                                    {
                                        this.cbkvideoSize.SelectedItem=oItem;
                                        break;
                                    }
                                   }
                               }
                               // The value is used directly as an index, so fileSize 2 selects the
                               // third item. A value of 0 or below selects the first item.
                               if((int)this.oRecordConf.fileSize>0)
                               {
                                this.cbkRecordLen.SelectedIndex=(int)this.oRecordConf.fileSize;
                               }
                               else
                               {
                                this.cbkRecordLen.SelectedIndex=0;
                               }
                               // No range check is done here, unlike fps. This field is hidden in
                               // the designer but still goes back to the server on Set.
                               this.txtbpsRate.Value=this.oRecordConf.bpsRate;
                               
                               // 5..120 matches txtfps's MinValue and MaxValue. A value outside
                               // that range, such as fps 0, leaves the field at its previous value
                               // (30 at first), and btnSet will then send that value back.
                               if(this.oRecordConf.fps>=5 && this.oRecordConf.fps<=120)
                               {
                                this.txtfps.Value=this.oRecordConf.fps;
                               }
                               
                               this.switchAutoCover.Checked=this.oRecordConf.isAutoCover;
                            });
                          
                        }

                    }
                }
                // This runs whether or not the request or parsing succeeded, so the loading
                // picture is always hidden again.
                UISync.Execute(()=>
                {
                   this.picLoading.Visible=false; 
                });
            });
            tabk.Start();
        }

        /// <summary>
        /// Works like GetRecordInfo but for the network tab. The request carries only devId, so the
        /// selected network channel is not part of the query. The reply has no encode type, file
        /// size or cover flag to show.
        /// </summary>
        private void GetNetInfo()
        {
            if (this.oNodeModeEx == null)
            {
                return;
            }
            if (this.oNodeModeEx.oDvsModel == null)
            {
                return;
            }
            this.txtNetDevId.Text = this.oNodeModeEx.oDvsModel.szIDNO;
            this.txtNetDevName.Text = this.oNodeModeEx.oDvsModel.szName;

            MediaKind oMediaKind = new MediaKind();
            oMediaKind.devId = this.oNodeModeEx.oDvsModel.szIDNO;
            this.picNetLoading.Visible = true;
            var tabk = new System.Threading.Tasks.Task(() =>
            {
                var sResult = INetClient.GetMsgFromServer("", "getVideo2NetInfo", oMediaKind);
                if (sResult != null)
                {
                    var oResponse = JsonHelper.JsonToObject<ResponseModel<Video2NetInfo>>(sResult);
                    if (oResponse != null)
                    {
                        this.oVideo2NetInfo = oResponse.data;
                        if (this.oVideo2NetInfo != null)
                        {
                            this.oVideo2NetInfo.devId = this.oNodeModeEx.oDvsModel.szIDNO;
                            UISync.Execute(() =>
                            {

                                foreach (var oItem in this.cbkNetVideoSize.Items)
                                {
                                    var item = oItem as EnumHelper.EnumItem;
                                    if (item != null)
                                    {
                                        if (item.EnumNumberValue == (int)this.oVideo2NetInfo.videoSize)
                                        {
                                            this.cbkNetVideoSize.SelectedItem = oItem;
                                            break;
                                        }
                                    }
                                }

                                // The bit rate is set without a range check, while fps goes
                                // through the same 5..120 guard as on the recording tab.
                                this.txtNetBpsRate.Value = this.oVideo2NetInfo.bpsRate;

                                if (this.oVideo2NetInfo.fps >= 5 && this.oVideo2NetInfo.fps <= 120)
                                {
                                    this.txtNetfps.Value = this.oVideo2NetInfo.fps;
                                }
                               
                            });

                        }

                    }
                }
                UISync.Execute(() =>
                {
                    this.picNetLoading.Visible = false;
                });
            });
            tabk.Start();
        }

        private void btnGetDeviceInfo_Click(object sender, EventArgs e)
        {
            this.GetRecordInfo();
        }

        /// <summary>
        /// Refuses to send until a fetch has given oRecordConf a value. Only the fields on this
        /// form are overwritten; anything else in the object keeps what the server returned.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            if (this.oRecordConf == null)
            {
                DialogForm.Show(LanguageParse.GetContentByKey("10124"));//没获取到操作对象
                return;
            }
            this.picLoading.Visible = true;

            this.oRecordConf.bpsRate = this.txtbpsRate.Value;
            // The index is the code sent to the server: index 0 sends 0 and index 1 sends 1, which
            // is the inverse of how GetRecordInfo maps the value.
            this.oRecordConf.enCodeType = this.cbkEnCodeType.SelectedIndex;
            this.oRecordConf.fileSize = (FileSize)this.cbkRecordLen.SelectedIndex;
            this.oRecordConf.isAutoCover = this.switchAutoCover.Checked;
            this.oRecordConf.fps = this.txtfps.Value;
            // A first guess taken from the position: index 2 gives VideoSize 3. It is replaced by
            // the selected item's own enum value when there is one. With nothing selected, index
            // -1 gives VideoSize 0.
            this.oRecordConf.videoSize = (VideoSize)(this.cbkvideoSize.SelectedIndex + 1);

            if (this.cbkvideoSize.SelectedItem != null)
            {
                var oItem = this.cbkvideoSize.SelectedItem as EnumHelper.EnumItem;
                if (oItem != null)
                {
                    this.oRecordConf.videoSize = (VideoSize)oItem.EnumNumberValue;
                }
            }
            // Selects the item that matches the value about to be sent, so the combo shows what is
            // actually submitted.
            foreach (var oItem in this.cbkvideoSize.Items)
            {
                var item = oItem as EnumHelper.EnumItem;
                if (item != null)
                {
                    if (item.EnumNumberValue == (int)this.oRecordConf.videoSize)
                    {
                        this.cbkvideoSize.SelectedItem = oItem;
                        break;
                    }
                }
            }

            string sChannelId = "";
            var oChannelInfo = this.cbkChannelId.SelectedItem as Client.Comm.Model.DeviceInfoModel;
            if (oChannelInfo != null)
            {
                sChannelId = oChannelInfo.ChannelNum;
            }
            this.oRecordConf.channelId = sChannelId;
            // The task sends the kept oRecordConf object itself. The result is shown only after
            // the reply arrives.
            var tbk = new System.Threading.Tasks.Task(() =>
            {
                var sresult = INetClient.GetMsgFromServer("", "setRecordInfo", this.oRecordConf);
                ResponseModel<RecordInfo> oResponse = null;
                if (sresult != null)
                {
                    oResponse = JsonHelper.JsonToObject<ResponseModel<RecordInfo>>(sresult);
                }

                UISync.Execute(() =>
                {
                    this.picLoading.Visible = false;
                    // The message from key 24006 is shown unless the reply parses and its ok flag
                    // is true; in that case key 24007 is shown.
                    string sMsg = LanguageParse.GetContentByKey("24006");
                    if (oResponse != null && oResponse.ok)
                    {
                        sMsg = LanguageParse.GetContentByKey("24007");
                    }
                    DialogForm.Show(sMsg);
                });
            });
            tbk.Start();
        }

        private void btnNetGet_Click(object sender, EventArgs e)
        {
            this.GetNetInfo();
        }

        /// <summary>
        /// Sends only bit rate, fps, channel and video size from the form. Like btnSet, it needs a
        /// prior successful fetch.
        /// </summary>
        private void btnNetSet_Click(object sender, EventArgs e)
        {
            if (this.oVideo2NetInfo == null)
            {
                DialogForm.Show(LanguageParse.GetContentByKey("10124"));//没获取到操作对象
                return;
            }

            this.picNetLoading.Visible = true;
            

            this.oVideo2NetInfo.bpsRate = this.txtNetBpsRate.Value;
            this.oVideo2NetInfo.fps = this.txtNetfps.Value;

            string sChannelId = "";
            var oChannelInfo = this.cbkNetChannelId.SelectedItem as Client.Comm.Model.DeviceInfoModel;
            if (oChannelInfo != null)
            {
                sChannelId = oChannelInfo.ChannelNum;
            }
            this.oVideo2NetInfo.channelId = sChannelId;
            // Uses the same position-based first guess and enum-value override as btnSet: index 0
            // gives VideoSize 1 until the selected item's value replaces it.
            this.oVideo2NetInfo.videoSize = (VideoSize)(this.cbkNetVideoSize.SelectedIndex + 1);


            if (this.cbkNetVideoSize.SelectedItem != null)
            {
                var oItem = this.cbkNetVideoSize.SelectedItem as EnumHelper.EnumItem;
                if (oItem != null)
                {
                    this.oVideo2NetInfo.videoSize = (VideoSize)oItem.EnumNumberValue;
                }
            }

            var tbk = new System.Threading.Tasks.Task(() =>
            {
                var sresult = INetClient.GetMsgFromServer("", "setVideo2NetInfo", this.oVideo2NetInfo);
                // Only the ok flag of the parsed reply is read, as in btnSet.
                ResponseModel<RecordInfo> oResponse = null;
                if (sresult != null)
                {
                    oResponse = JsonHelper.JsonToObject<ResponseModel<RecordInfo>>(sresult);
                }
                UISync.Execute(() =>
                {
                    this.picNetLoading.Visible = false;
                    string sMsg = LanguageParse.GetContentByKey("24006");
                    if (oResponse != null && oResponse.ok)
                    {
                        sMsg = LanguageParse.GetContentByKey("24007");
                    }
                    DialogForm.Show(sMsg);
                });
            });
            tbk.Start();
        }

        /// <summary>
        /// Fetches the recording settings again for the newly chosen channel. This also fires when
        /// Load selects the first channel.
        /// </summary>
        private void cbkChannelId_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.GetRecordInfo();
        }

        /// <summary>
        /// Fetches again, but GetNetInfo leaves the channel out of the request, so every choice
        /// sends the same device-level query.
        /// </summary>
        private void cbkNetChannelId_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.GetNetInfo();
        }
    }
}
