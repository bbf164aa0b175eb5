/*
 * Provides a recording search panel. A left filter panel holds store type, devices, time range,
 * file type, label type and keyword, and a tab control beside it holds a server file list, a
 * device playback view, a download list and a local file manager. On load the combo boxes are
 * filled from enums with localized captions, a default time range is set and a server search runs
 * at once. The search button reads the store type: index 0 builds a GetRecordFileList query string
 * for the server list, and index 1 builds a SearchDeviceModel for the playback view. The picker
 * and both searches share the device selection through txtDevName, and downloads from the two
 * views are forwarded to the download list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Client.CommUI;
using Client.Comm;
using Client.Comm.Model;
using System.ComponentModel;
using WinForm.UI.Forms;
using Language = Client.Comm.Language;

namespace Client.FileManage
{
    /// <summary>
    /// Hosts both search modes in one control. The child views are created in the constructor, not
    /// by InitializeComponent, so they already exist when Load wires their events.
    /// </summary>
    public class UC_SearchFileList : UserControl
    {
        /// <summary>
        /// Posts actions to the control's UI thread without waiting. Init must run before Execute.
        /// </summary>
        private class UISync
        {
            /// <summary>
            /// Static, so one value is shared by every UC_SearchFileList. Each constructor call to
            /// Init replaces it, and Execute posts to the most recently constructed control.
            /// </summary>
            private static ISynchronizeInvoke Sync;
            public static void Init(ISynchronizeInvoke sync) { Sync = sync; }
            public static void Execute(Action action)
            {
                try
                {
                    // BeginInvoke queues the action and returns at once. Any exception is caught
                    // and the action then never runs, including the NullReferenceException thrown
                    // when Init has not run and Sync is null.
                    Sync.BeginInvoke(action, null);
                }
                catch (Exception)
                {

                }

            }
        }

        /// <summary>
        /// The four child views below are built and docked in the constructor, and the designer
        /// code never sets these fields.
        /// </summary>
        private UC_RemoteFileList uC_RemoteFileList1;
        private Client.TaltaNia.UC_filesManage ucLocalFileList;
        private UC_DownloadList ucDownloadList;
        private UC_DevPlayBack ucDevPlayBack;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cbkFileType;
        private System.Windows.Forms.Label lblDevId;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label lblfileType;
        private System.Windows.Forms.Label lblEndTime;
        private CxFlatUI.Controls.CxFlatButton btnOK;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        /// <summary>
        /// Text shows the chosen device names and Tag holds the matching List&lt;NodeModeEx&gt;.
        /// btnSelectDeviceName_Click sets both together, while typing in the box changes only Text.
        /// </summary>
        private TextBox txtDevName;
        private ComboBox cblLableFileType;
        private System.Windows.Forms.Label lblKeywork;
        private System.Windows.Forms.Label lblAkey;
        private System.Windows.Forms.TextBox txtKeyword;
        private System.Windows.Forms.TabControlExtra tabControlExtra1;
        private System.Windows.Forms.TabPage tpageServerFiles;
        private System.Windows.Forms.TabPage tpageLocalDiskFiles;
        private DevComponents.DotNetBar.PanelEx pnlLeft;
        private DevComponents.DotNetBar.ExpandableSplitter spLeft;
        private TabPage tpageDowloadList;
        private TabPage tpageDevRecord;
        private RadioButton radioButton1;
        /// <summary>
        /// Index 0 is the platform entry. Index 1 exists only when device recording is configured
        /// and the role is granted, and several methods treat index 1 as device mode.
        /// </summary>
        private ComboBox cbkStoreType;
        private System.Windows.Forms.Label lblStoreType;
        private CxFlatUI.Controls.CxFlatButton btnSelectDeviceName;
        /// <summary>
        /// InitLanguage runs after InitializeComponent because it writes to the designer's
        /// controls. The four child views are created here and docked to fill their tab pages.
        /// </summary>
        public UC_SearchFileList()
        {
            InitializeComponent();
            this.InitLanguage(); 
            uC_RemoteFileList1 = new UC_RemoteFileList();
            this.tpageServerFiles.Controls.Add(uC_RemoteFileList1);
            uC_RemoteFileList1.Dock = DockStyle.Fill; 

            ucLocalFileList = new TaltaNia.UC_filesManage();
            this.tpageLocalDiskFiles.Controls.Add(ucLocalFileList);
            ucLocalFileList.Dock = DockStyle.Fill; 
            ucDownloadList = new UC_DownloadList();

            this.tpageDowloadList.Controls.Add(ucDownloadList);
            ucDownloadList.Dock = DockStyle.Fill;

            ucDevPlayBack = new UC_DevPlayBack();

            this.tpageDevRecord.Controls.Add(ucDevPlayBack);
            ucDevPlayBack.Dock = DockStyle.Fill;
            // Makes this control the target of UISync.Execute. Because the field is static, a
            // later instance takes over from this one.
            UISync.Init(this);

            // The button style comes from the run configuration and overrides the designer's
            // Primary.
            btnOK.ButtonType =(CxFlatUI.ButtonType) LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            btnSelectDeviceName.ButtonType = (CxFlatUI.ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
        }

        /// <summary>
        /// Sets only label, button and tab captions. The combo box captions are set once in Load,
        /// and calling this method again does not refresh them.
        /// </summary>
        public void InitLanguage()
        {
           this.lblDevId.Text = Language.LanguageParse.GetContentByKey("39612");
          
            this.btnSelectDeviceName.Text = Language.LanguageParse.GetContentByKey("10015");
            this.lblStartTime.Text = Language.LanguageParse.GetContentByKey("39613");
            this.lblEndTime.Text = Language.LanguageParse.GetContentByKey("39614");
            this.lblfileType.Text= Language.LanguageParse.GetContentByKey("27064");
            this.lblAkey.Text = Language.LanguageParse.GetContentByKey("96041");
            this.lblKeywork.Text=Language.LanguageParse.GetContentByKey("96067");
            this.btnOK.Text = Language.LanguageParse.GetContentByKey("10019");

            this.tpageServerFiles.Text = Language.LanguageParse.GetContentByKey("96068");
            this.tpageLocalDiskFiles.Text = Language.LanguageParse.GetContentByKey("96069");
            this.tpageDowloadList.Text = Language.LanguageParse.GetContentByKey("27007");

            this.lblStoreType.Text = Language.LanguageParse.GetContentByKey("27098");
            this.tpageDevRecord.Text = Language.LanguageParse.GetContentByKey("96171");
        }

      
        private void UC_SearchFileList_Load(object sender, EventArgs e)
        {
            
            {
                // BannerBackColor is an HTML color string from the run configuration. It replaces
                // the gradient colors the designer gave the panel and the splitter.
                System.Drawing.Color oColor1 = System.Drawing.ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
                int v = 2;
                // Each channel is darkened by 2 and clamped at 0 to make the gradient's second
                // color, so (26,40,75) becomes (24,38,73) and a channel of 1 becomes 0.
                System.Drawing.Color oColor2 = System.Drawing.Color.FromArgb(oColor1.R > v ? oColor1.R - v : 0, oColor1.G > v ? oColor1.G - v : 0, oColor1.B > v ? oColor1.B - v : 0);
                this.pnlLeft.Style.BackColor1.Color = oColor1;
                this.pnlLeft.Style.BackColor2.Color = oColor2;
                this.spLeft.BackColor = oColor1;
                this.spLeft.BackColor = oColor1;
            }

            // The date is cut to midnight by formatting and parsing it back, so the default range
            // runs from the start of yesterday to the start of tomorrow.
            this.dtpStartTime.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd")).AddDays(-1);
            this.dtpEndTime.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd")).AddDays(1);

            {
                // Each EnumItem's Description is overwritten in place before the item is added, so
                // the combo box holds the EnumItem objects themselves. Both searches read
                // EnumNumberValue back from SelectedItem.
                var list = EnumHelper.GetEnumContextItems(typeof(VideoEnum.FileType));
                foreach (var item in list)
                {
                    VideoEnum.FileType m = (VideoEnum.FileType)item.EnumNumberValue;
                    switch (m)
                    {
                        case VideoEnum.FileType.All:
                            item.Description = Language.LanguageParse.GetContentByKey("82507");
                            break;
                        case VideoEnum.FileType.Video:
                            item.Description = Language.LanguageParse.GetContentByKey("82513");
                            break;
                        case VideoEnum.FileType.Video_alarm:
                        // Both alarm kinds share one caption. Values not listed in the switch keep
                        // the description EnumHelper gave them.
                        case VideoEnum.FileType.Warning:
                            item.Description = Language.LanguageParse.GetContentByKey("84258");
                            break;
                        case VideoEnum.FileType.Picture:
                            item.Description = Language.LanguageParse.GetContentByKey("84257");
                            break;
                    }
                    this.cbkFileType.Items.Add(item);
                }

                // Selects whichever item EnumHelper returned first, because this list, unlike the
                // label list, is not sorted.
                this.cbkFileType.SelectedIndex = 0;
            }

            {

                // Ordered by numeric value so that the entry with value 0 comes first. The search
                // omits the lt filter for that value.
                var list = from x in EnumHelper.GetEnumContextItems(typeof(VideoEnum.FileLableType))
                           orderby x.EnumNumberValue
                           select x;
                foreach (var item in list)
                {
                    VideoEnum.FileLableType m = (VideoEnum.FileLableType)item.EnumNumberValue;
                    switch (m)
                    {
                        case VideoEnum.FileLableType.all:
                            item.Description = Language.LanguageParse.GetContentByKey("27005");
                            break;
                        case VideoEnum.FileLableType.normal:
                            item.Description = Language.LanguageParse.GetContentByKey("96040");
                            break;
                        case VideoEnum.FileLableType.Important:
                            item.Description = Language.LanguageParse.GetContentByKey("96041");
                            break;
                    }
                 
                  
                    this.cblLableFileType.Items.Add(item);
                }

                // After the sort this is the entry with the lowest value, which is the default
                // label filter.
                this.cblLableFileType.SelectedIndex = 0;
            }
            {
                var list = EnumHelper.GetEnumContextItems(typeof(VideoEnum.StroeType));
                foreach (var item in list)
                {
                    VideoEnum.StroeType m = (VideoEnum.StroeType)item.EnumNumberValue;
                    switch (m)
                    {
                        case VideoEnum.StroeType.Platform:
                            item.Description = Language.LanguageParse.GetContentByKey("27004");
                            break;
                        case VideoEnum.StroeType.device:
                            item.Description = Language.LanguageParse.GetContentByKey("27003");
                            break;
                    }
                    // The device entry is added only when device recording is configured and the
                    // user has the DEVICEFILE role, the same two conditions that keep the device
                    // record tab. Elsewhere SelectedIndex 1 is read as the device entry, which
                    // holds only while the platform entry is listed before it.
                    if (m == VideoEnum.StroeType.device)
                    {
                        //权限配置
                        if (LocalConfig.RunConfig.isDevRecord && Utils.GetUserRole( "DEVICEFILE"))
                        {
                            this.cbkStoreType.Items.Add(item);
                        }
                    }
                    else
                    {
                        this.cbkStoreType.Items.Add(item);
                    }
                }
                // Setting SelectedIndex raises SelectedIndexChanged, so
                // cbkStoreType_SelectedIndexChanged already runs during Load. For index 0 it
                // enables the file type and keyword inputs.
                this.cbkStoreType.SelectedIndex = 0;
            }

          
              ucDevPlayBack.OnDownLoadStatus += UcDevPlayBack_OnDownLoadStatus;
           
            // The first search runs after all three combo boxes are filled and selected, so the
            // query is built from the default filters.
            DoSearchServer();
            // Hooked after the first search. The handler passes the requested files on to the
            // download list.
            this.uC_RemoteFileList1.OnDownloadFile += UC_RemoteFileList1_OnDownloadFile;


            //权限配置
            if (!LocalConfig.RunConfig.isDevRecord)
            {
                
                // The device record tab is dropped if either the configuration flag or the role is
                // missing.
                this.tabControlExtra1.TabPages.Remove(this.tpageDevRecord);
            }
            // Removing this page shifts the tab indices, so index 1 would become the download
            // list. DoSearchDevice selects index 1 only in device mode, and the device store type
            // entry exists only under the same two conditions that keep this page, so index 1
            // still points at the device record tab.
            if (!Utils.GetUserRole("DEVICEFILE"))
            {
                this.tabControlExtra1.TabPages.Remove(this.tpageDevRecord);
            }
        }

        /// <summary>
        /// Shows device downloads in the download list. Rows are keyed by sessionId, and this path
        /// always sets downType to 1.
        /// </summary>
        private void UcDevPlayBack_OnDownLoadStatus(Gb28181Down.DownLoadFile oDownLoadFile, Gb28181Down.DownLoadFile.DownloadStatus mDownloadStatus)
        {
            // Only the Downloading and NoDataReceive statuses are handled, and any other status
            // passed in is ignored.
            if (mDownloadStatus == Gb28181Down.DownLoadFile.DownloadStatus.Downloading)
            {
                HttpDownModel oHttpDownModel = new HttpDownModel();
                oHttpDownModel.DownloadStatus = VideoEnum.DownloadStatus.Downloading;
                // Display name is devId:channelId[start~end].
                oHttpDownModel.fileName = oDownLoadFile.GbDevDownloadModel.devId + ":" + oDownLoadFile.GbDevDownloadModel.channelId + "[" + oDownLoadFile.GbDevDownloadModel.startTime + "~" + oDownLoadFile.GbDevDownloadModel.endTime + "]";
                oHttpDownModel.DownLoadTime = DateTime.Now;
                // FilePath takes the model's fileName, while the display name above is built from
                // device, channel and time range.
                oHttpDownModel.FilePath = oDownLoadFile.GbDevDownloadModel.fileName;
                oHttpDownModel.downType = 1;
                oHttpDownModel.sessionId = oDownLoadFile.GbDevDownloadModel.sessionId;
                // Without an MP4 writer, SavePath stays unset.
                if (oDownLoadFile.mMp4Writer != null)
                {
                    oHttpDownModel.SavePath = oDownLoadFile.mMp4Writer.recordFilePath;
                }
                this.ucDownloadList.AddDownloadModel2Show(oHttpDownModel);
            }
            // When no data arrives, the list row is closed and the session is removed from the
            // pool, both by the same sessionId.
            if (mDownloadStatus == Gb28181Down.DownLoadFile.DownloadStatus.NoDataReceive)
            {
                this.ucDownloadList.CloseDownloadByGbDev(oDownLoadFile.GbDevDownloadModel.sessionId);
                Gb28181Down.DownloadDataPool.Remove(oDownLoadFile.GbDevDownloadModel.sessionId);
            }
        }
         
        /// <summary>
        /// The confirmation appears only if at least one file was queued. A null or empty list
        /// shows nothing.
        /// </summary>
        private void UC_RemoteFileList1_OnDownloadFile(List<HttpDownModel> HttpDownModelList)
        {
            // isOk becomes true as soon as one item has been passed to the download list.
            bool isOk = false;
            if (HttpDownModelList != null && HttpDownModelList.Count > 0)
            {
                foreach (var item in HttpDownModelList)
                {
                    this.ucDownloadList.AddDownLoad(item, true);
                    isOk = true;
                }
                
            }
            string strMessage = Language.LanguageParse.GetContentByKey("96112");
            if (isOk)
            {
                 MessageBox.Show(strMessage);
            }
        }
      

     
        /// <summary>
        /// Opens the device picker. On a confirmed, non-empty selection it stores the chosen nodes
        /// and names in txtDevName for the next search.
        /// </summary>
        private void btnSelectDeviceName_Click(object sender, EventArgs e)
        {
            // The device tree type follows the store type, with index 1 meaning device storage.
            TreeEx.TreeType m = TreeEx.TreeType.Server;
            if (this.cbkStoreType.SelectedIndex == 1)
            {
                m = TreeEx.TreeType.YlSpTree;
            }
             
            frmSelectDevice oFrmSelectDevice = new frmSelectDevice(m);
            // ShowDialog blocks until the picker closes, so isOk and NodeModeExList are read only
            // after the user has finished.
            oFrmSelectDevice.ShowDialog();
            if (oFrmSelectDevice.isOk && oFrmSelectDevice.NodeModeExList != null && oFrmSelectDevice.NodeModeExList.Count > 0)
            {
                string szDevNames = "";
                // The nodes are copied into a new list, so adding to or removing from the dialog's
                // list later does not change the stored selection.
                List<NodeModeEx> szDevNodeModeExList = new List<NodeModeEx>();
                foreach (var item in oFrmSelectDevice.NodeModeExList)
                {
                    szDevNodeModeExList.Add(item);
                    if (szDevNames == "")
                    {
                        // Names are comma-joined in selection order, for example "A,B".
                        szDevNames += item.oDvsModel.szName;
                    }
                    else
                    {
                        szDevNames += "," + item.oDvsModel.szName;
                    }

                }
                // Tag and Text must stay in step: both searches test Text for emptiness and read
                // device IDs from Tag. If the dialog is cancelled, the earlier selection is kept.
                this.txtDevName.Tag = szDevNodeModeExList;
                this.txtDevName.Text = szDevNames;
            }
        }

        /// <summary>
        /// Routes the search by store type. Index 1 is device mode, and every other index goes to
        /// the server search, including -1 when nothing is selected.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.cbkStoreType.SelectedIndex == 1)
            {
                this.DoSearchDevice();
            }
            else
            {
                this.DoSearchServer();
            }
        }

        /// <summary>
        /// Builds a relative request path and hands it to the server file list, appending only the
        /// filters that have a value. For example, two picked devices with the default file and
        /// label types and the keyword abc give
        /// GetRecordFileList?st=...&amp;et=...&amp;did=ID1,ID2&amp;key=abc. Values are appended as
        /// they are, without URL escaping.
        /// </summary>
        private void DoSearchServer()
        {
            DateTime dtStartTime = this.dtpStartTime.Value;
            DateTime dtEndTime = this.dtpEndTime.Value;
            // Times go in the same format as the pickers' display, with a space between date and
            // time.
            string strPath = "GetRecordFileList?st="+dtStartTime.ToString("yyyy-MM-dd HH:mm:ss") + "&et=" + dtEndTime.ToString("yyyy-MM-dd HH:mm:ss"); 
            // Text is checked before Tag, so a selection whose names were cleared by hand is
            // ignored even though Tag still holds the nodes.
            if (this.txtDevName.Text != null && this.txtDevName.Text != "")
            {
                // Typed text with no node list in Tag gives a query without a did filter.
                var oNodeList = (this.txtDevName.Tag as List<NodeModeEx>);
                if (oNodeList != null && oNodeList.Count > 0)
                {
                    string szIDNos = "";
                    foreach (var itemDev in oNodeList)
                    {
                        if (szIDNos == "")
                        {
                            szIDNos = itemDev.oDvsModel.szIDNO;
                        }
                        else
                        {
                            // Several devices become one comma-separated did value, for example
                            // did=ID1,ID2.
                            szIDNos = szIDNos + "," + itemDev.oDvsModel.szIDNO;
                        }
                    }

                    strPath = strPath + "&did=" + szIDNos;
                }
            }
            // SelectedItem is cast with as, so a missing selection gives null and leaves ft out.
            Client.Comm.EnumHelper.EnumItem oEnumItemFileType = this.cbkFileType.SelectedItem as Client.Comm.EnumHelper.EnumItem;
            // A value of 0 leaves out the ft parameter.
            if (oEnumItemFileType != null && oEnumItemFileType.EnumNumberValue != 0)
            {
                // The numeric enum value is sent, not the localized caption.
                strPath = strPath + "&ft=" + oEnumItemFileType.EnumNumberValue;
            }
            Client.Comm.EnumHelper.EnumItem oEnumItemFileLableType = this.cblLableFileType.SelectedItem as Client.Comm.EnumHelper.EnumItem;
            if (oEnumItemFileLableType != null && oEnumItemFileLableType.EnumNumberValue != 0)
            {
                strPath = strPath + "&lt=" + oEnumItemFileLableType.EnumNumberValue;
            }
            // The keyword is trimmed, so a box holding only spaces adds no key parameter.
            string strKey = this.txtKeyword.Text.Trim();
            if (strKey != "")
            {
                strPath = strPath + "&key=" + strKey;
            }
            // Switches to the server files tab so the new results are visible.
            this.tabControlExtra1.SelectedIndex = 0;
            // InitFileData receives the finished query string, and UC_RemoteFileList builds the
            // request from it.
            uC_RemoteFileList1.InitFileData(strPath,1,25);
        }

        
        /// <summary>
        /// Starts a device-side search for one device. It needs a selection made through the
        /// picker. Empty Text, a Tag that is not a non-empty List&lt;NodeModeEx&gt;, or a null
        /// first node each show the same message and return before the tab or the search changes.
        /// </summary>
        private void DoSearchDevice()
        {
            if (this.txtDevName.Text == null || this.txtDevName.Text == "")
            {
                DialogForm.Show(Client.Comm.Language.LanguageParse.GetContentByKey("25034"), "", MessageFormIcon.Question, MessageFormButtons.OK);
                return;
            }
            var oNodeModeExList = (this.txtDevName.Tag as List<NodeModeEx>);
            if (oNodeModeExList == null || oNodeModeExList.Count == 0)
            {

                DialogForm.Show(Client.Comm.Language.LanguageParse.GetContentByKey("25034"), "", MessageFormIcon.Question, MessageFormButtons.OK);
                return;
            }
            // Only the first selected node is searched, even when several devices were picked.
            NodeModeEx oNodeModeEx = oNodeModeExList.FirstOrDefault();
            if (oNodeModeEx == null)
            {
                DialogForm.Show(Client.Comm.Language.LanguageParse.GetContentByKey("25034"), "", MessageFormIcon.Question, MessageFormButtons.OK);
                return;
            }
            // Index 1 is the device record tab, as the designer adds the pages in the order
            // server, device record, download list, local disk.
            this.tabControlExtra1.SelectedIndex = 1;
            //开始搜索
            SearchDeviceModel oSearchDeviceModel = new SearchDeviceModel();
            // The node comes from whichever tree the picker showed when it was chosen. Switching
            // the store type afterwards keeps that earlier selection.
            oSearchDeviceModel.serverId = oNodeModeEx.oDvsModel.ServerCode;
            oSearchDeviceModel.devId = oNodeModeEx.oDvsModel.szIDNO;
            // Start and end use the same text format as the server query string.
            oSearchDeviceModel.startTime = this.dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            oSearchDeviceModel.endTime = this.dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // Empty defaults. The channel is overwritten below when device info is present.
            oSearchDeviceModel.channelId = "";
            oSearchDeviceModel.keyword = "";
            oSearchDeviceModel.devType = oNodeModeEx.oDvsModel.nDevType;

            if (oNodeModeEx.oDeviceInfoModel!=null)
            {
                // When the node carries device info, its ChannelNum replaces the empty channel set
                // above.
                oSearchDeviceModel.channelId = oNodeModeEx.oDeviceInfoModel.ChannelNum;
            }

            Client.Comm.EnumHelper.EnumItem oEnumItemFileType = this.cbkFileType.SelectedItem as Client.Comm.EnumHelper.EnumItem;
            // The file type is always sent, All included, whereas the server search drops the
            // value 0. The label type is left at the model's default when it is 0.
            if (oEnumItemFileType != null)
            {
                // cbkFileType is disabled in device mode, so this is the file type selected before
                // the switch, which by default is the first entry.
                oSearchDeviceModel.fileType = (VideoEnum.FileType)oEnumItemFileType.EnumNumberValue;
            }
            Client.Comm.EnumHelper.EnumItem oEnumItemFileLableType = this.cblLableFileType.SelectedItem as Client.Comm.EnumHelper.EnumItem;
            if (oEnumItemFileLableType != null && oEnumItemFileLableType.EnumNumberValue!=0)
            {
                oSearchDeviceModel.fileLableType = (VideoEnum.FileLableType)oEnumItemFileLableType.EnumNumberValue;
            }
            // The keyword box is disabled in device mode but still holds any earlier text, which
            // is sent as is.
            oSearchDeviceModel.keyword = this.txtKeyword.Text.Trim();
            // Hands the filled model to the playback view, whose tab page was selected above.
            ucDevPlayBack.DoSearchDevice(oSearchDeviceModel);
        }

        /// <summary>
        /// Runs on every store type change, including the one Load triggers. Index 1 disables the
        /// file type and keyword inputs, but the device search still reads both of them.
        /// </summary>
        private void cbkStoreType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            if (this.cbkStoreType.SelectedIndex == 1)
            {
                this.cbkFileType.Enabled = false;
                this.txtKeyword.Enabled = false;
                // Entering device mode moves the start time to two hours before now and leaves the
                // end time alone. Going back to platform mode does not restore it.
                this.dtpStartTime.Value = DateTime.Now.AddHours(-2);
            }
            else
            {
                // Any other index enables both inputs again.
                this.cbkFileType.Enabled = true;
                this.txtKeyword.Enabled = true;

            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only designer-created components that need disposal. Child controls
            // still attached to the control tree, such as the views on the tab pages, are disposed
            // by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cblLableFileType = new System.Windows.Forms.ComboBox();
            this.cbkFileType = new System.Windows.Forms.ComboBox();
            this.lblKeywork = new System.Windows.Forms.Label();
            this.lblDevId = new System.Windows.Forms.Label();
            this.lblAkey = new System.Windows.Forms.Label();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.lblfileType = new System.Windows.Forms.Label();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.btnOK = new CxFlatUI.Controls.CxFlatButton();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.txtDevName = new System.Windows.Forms.TextBox();
            this.tabControlExtra1 = new System.Windows.Forms.TabControlExtra();
            this.tpageServerFiles = new System.Windows.Forms.TabPage();
            this.tpageDevRecord = new System.Windows.Forms.TabPage();
            this.tpageDowloadList = new System.Windows.Forms.TabPage();
            this.tpageLocalDiskFiles = new System.Windows.Forms.TabPage();
            this.pnlLeft = new DevComponents.DotNetBar.PanelEx();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.cbkStoreType = new System.Windows.Forms.ComboBox();
            this.btnSelectDeviceName = new CxFlatUI.Controls.CxFlatButton();
            this.lblStoreType = new System.Windows.Forms.Label();
            this.spLeft = new DevComponents.DotNetBar.ExpandableSplitter();
            this.tabControlExtra1.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // cblLableFileType
            // 
            this.cblLableFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cblLableFileType.FormattingEnabled = true;
            this.cblLableFileType.Location = new System.Drawing.Point(15, 217);
            this.cblLableFileType.Name = "cblLableFileType";
            this.cblLableFileType.Size = new System.Drawing.Size(218, 20);
            this.cblLableFileType.TabIndex = 39;
            // 
            // cbkFileType
            // 
            this.cbkFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkFileType.FormattingEnabled = true;
            this.cbkFileType.Location = new System.Drawing.Point(15, 178);
            this.cbkFileType.Name = "cbkFileType";
            this.cbkFileType.Size = new System.Drawing.Size(218, 20);
            this.cbkFileType.TabIndex = 39;
            // 
            // lblKeywork
            // 
            this.lblKeywork.ForeColor = System.Drawing.Color.White;
            this.lblKeywork.Location = new System.Drawing.Point(17, 242);
            this.lblKeywork.Name = "lblKeywork";
            this.lblKeywork.Size = new System.Drawing.Size(220, 14);
            this.lblKeywork.TabIndex = 38;
            this.lblKeywork.Text = "关键字";
            // 
            // lblDevId
            // 
            this.lblDevId.ForeColor = System.Drawing.Color.White;
            this.lblDevId.Location = new System.Drawing.Point(15, 51);
            this.lblDevId.Name = "lblDevId";
            this.lblDevId.Size = new System.Drawing.Size(200, 14);
            this.lblDevId.TabIndex = 38;
            this.lblDevId.Text = "终端设备";
            // 
            // lblAkey
            // 
            this.lblAkey.ForeColor = System.Drawing.Color.White;
            this.lblAkey.Location = new System.Drawing.Point(13, 203);
            this.lblAkey.Name = "lblAkey";
            this.lblAkey.Size = new System.Drawing.Size(220, 14);
            this.lblAkey.TabIndex = 23;
            this.lblAkey.Text = "重要标识";
            // 
            // lblStartTime
            // 
            this.lblStartTime.ForeColor = System.Drawing.Color.White;
            this.lblStartTime.Location = new System.Drawing.Point(11, 89);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(220, 14);
            this.lblStartTime.TabIndex = 24;
            this.lblStartTime.Text = "开始时间";
            // 
            // lblfileType
            // 
            this.lblfileType.ForeColor = System.Drawing.Color.White;
            this.lblfileType.Location = new System.Drawing.Point(13, 164);
            this.lblfileType.Name = "lblfileType";
            this.lblfileType.Size = new System.Drawing.Size(220, 14);
            this.lblfileType.TabIndex = 23;
            this.lblfileType.Text = "文件类型";
            // 
            // lblEndTime
            // 
            this.lblEndTime.ForeColor = System.Drawing.Color.White;
            this.lblEndTime.Location = new System.Drawing.Point(11, 127);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(220, 14);
            this.lblEndTime.TabIndex = 23;
            this.lblEndTime.Text = "结束时间";
            // 
            // btnOK
            // 
            this.btnOK.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(156, 282);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 37;
            this.btnOK.Text = "搜索";
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(13, 140);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(220, 21);
            this.dtpEndTime.TabIndex = 28;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(13, 102);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(220, 21);
            this.dtpStartTime.TabIndex = 29;
            // 
            // txtKeyword
            // 
            this.txtKeyword.Location = new System.Drawing.Point(15, 255);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(218, 21);
            this.txtKeyword.TabIndex = 27;
            // 
            // txtDevName
            // 
            this.txtDevName.Location = new System.Drawing.Point(13, 65);
            this.txtDevName.Name = "txtDevName";
            this.txtDevName.Size = new System.Drawing.Size(155, 21);
            this.txtDevName.TabIndex = 27;
            // 
            // tabControlExtra1
            // 
            this.tabControlExtra1.Controls.Add(this.tpageServerFiles);
            this.tabControlExtra1.Controls.Add(this.tpageDevRecord);
            this.tabControlExtra1.Controls.Add(this.tpageDowloadList);
            this.tabControlExtra1.Controls.Add(this.tpageLocalDiskFiles);
            this.tabControlExtra1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tabControlExtra1.DisplayStyle = System.Windows.Forms.TabStyle.VS2010;
            this.tabControlExtra1.DisplayStyleProvider.BlendStyle = System.Windows.Forms.BlendStyle.Grayscale;
            this.tabControlExtra1.DisplayStyleProvider.BorderColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            this.tabControlExtra1.DisplayStyleProvider.BorderColorFocused = System.Drawing.Color.White;
            this.tabControlExtra1.DisplayStyleProvider.BorderColorHighlighted = System.Drawing.Color.White;
            this.tabControlExtra1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.White;
            this.tabControlExtra1.DisplayStyleProvider.BorderColorUnselected = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonFillColorFocused = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonFillColorFocusedActive = System.Drawing.Color.White;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonFillColorHighlighted = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonFillColorHighlightedActive = System.Drawing.Color.White;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonFillColorSelected = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonFillColorSelectedActive = System.Drawing.Color.White;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonFillColorUnselected = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonOutlineColorFocused = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonOutlineColorFocusedActive = System.Drawing.Color.White;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonOutlineColorHighlighted = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonOutlineColorHighlightedActive = System.Drawing.Color.White;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonOutlineColorSelected = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonOutlineColorSelectedActive = System.Drawing.Color.White;
            this.tabControlExtra1.DisplayStyleProvider.CloserButtonOutlineColorUnselected = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.CloserColorFocused = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(99)))), ((int)(((byte)(61)))));
            this.tabControlExtra1.DisplayStyleProvider.CloserColorFocusedActive = System.Drawing.Color.Black;
            this.tabControlExtra1.DisplayStyleProvider.CloserColorHighlighted = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(212)))), ((int)(((byte)(221)))));
            this.tabControlExtra1.DisplayStyleProvider.CloserColorHighlightedActive = System.Drawing.Color.Black;
            this.tabControlExtra1.DisplayStyleProvider.CloserColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(102)))), ((int)(((byte)(115)))));
            this.tabControlExtra1.DisplayStyleProvider.CloserColorSelectedActive = System.Drawing.Color.Black;
            this.tabControlExtra1.DisplayStyleProvider.CloserColorUnselected = System.Drawing.Color.Empty;
            this.tabControlExtra1.DisplayStyleProvider.FocusTrack = false;
            this.tabControlExtra1.DisplayStyleProvider.HotTrack = true;
            this.tabControlExtra1.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabControlExtra1.DisplayStyleProvider.Opacity = 1F;
            this.tabControlExtra1.DisplayStyleProvider.Overlap = 0;
            this.tabControlExtra1.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 5);
            this.tabControlExtra1.DisplayStyleProvider.PageBackgroundColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            this.tabControlExtra1.DisplayStyleProvider.PageBackgroundColorFocused = System.Drawing.Color.White;
            this.tabControlExtra1.DisplayStyleProvider.PageBackgroundColorHighlighted = System.Drawing.Color.WhiteSmoke;
            this.tabControlExtra1.DisplayStyleProvider.PageBackgroundColorSelected = System.Drawing.Color.White;
            this.tabControlExtra1.DisplayStyleProvider.PageBackgroundColorUnselected = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            this.tabControlExtra1.DisplayStyleProvider.Radius = 10;
            this.tabControlExtra1.DisplayStyleProvider.SelectedTabIsLarger = false;
            this.tabControlExtra1.DisplayStyleProvider.ShowTabCloser = false;
            this.tabControlExtra1.DisplayStyleProvider.TabColorDisabled1 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            this.tabControlExtra1.DisplayStyleProvider.TabColorDisabled2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            this.tabControlExtra1.DisplayStyleProvider.TabColorFocused1 = System.Drawing.Color.White;
            this.tabControlExtra1.DisplayStyleProvider.TabColorFocused2 = System.Drawing.Color.White;
            this.tabControlExtra1.DisplayStyleProvider.TabColorHighLighted1 = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(92)))), ((int)(((byte)(116)))));
            this.tabControlExtra1.DisplayStyleProvider.TabColorHighLighted2 = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(92)))), ((int)(((byte)(116)))));
            this.tabControlExtra1.DisplayStyleProvider.TabColorSelected1 = System.Drawing.Color.White;
            this.tabControlExtra1.DisplayStyleProvider.TabColorSelected2 = System.Drawing.Color.WhiteSmoke;
            this.tabControlExtra1.DisplayStyleProvider.TabColorUnSelected1 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            this.tabControlExtra1.DisplayStyleProvider.TabColorUnSelected2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            this.tabControlExtra1.DisplayStyleProvider.TabPageMargin = new System.Windows.Forms.Padding(0, 4, 4, 0);
            this.tabControlExtra1.DisplayStyleProvider.TabPageRadius = 2;
            this.tabControlExtra1.DisplayStyleProvider.TextColorDisabled = System.Drawing.Color.WhiteSmoke;
            this.tabControlExtra1.DisplayStyleProvider.TextColorFocused = System.Drawing.SystemColors.ControlText;
            this.tabControlExtra1.DisplayStyleProvider.TextColorHighlighted = System.Drawing.Color.GhostWhite;
            this.tabControlExtra1.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.tabControlExtra1.DisplayStyleProvider.TextColorUnselected = System.Drawing.Color.White;
            this.tabControlExtra1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlExtra1.HotTrack = true;
            this.tabControlExtra1.Location = new System.Drawing.Point(271, 0);
            this.tabControlExtra1.Name = "tabControlExtra1";
            this.tabControlExtra1.SelectedIndex = 0;
            this.tabControlExtra1.Size = new System.Drawing.Size(871, 740);
            this.tabControlExtra1.TabIndex = 7;
            // 
            // tpageServerFiles
            // 
            this.tpageServerFiles.Location = new System.Drawing.Point(4, 27);
            this.tpageServerFiles.Margin = new System.Windows.Forms.Padding(0);
            this.tpageServerFiles.Name = "tpageServerFiles";
            this.tpageServerFiles.Size = new System.Drawing.Size(863, 709);
            this.tpageServerFiles.TabIndex = 0;
            this.tpageServerFiles.Text = "服务器录像文件";
            // 
            // tpageDevRecord
            // 
            this.tpageDevRecord.BackColor = System.Drawing.Color.DimGray;
            this.tpageDevRecord.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tpageDevRecord.Location = new System.Drawing.Point(4, 27);
            this.tpageDevRecord.Margin = new System.Windows.Forms.Padding(0);
            this.tpageDevRecord.Name = "tpageDevRecord";
            this.tpageDevRecord.Size = new System.Drawing.Size(863, 709);
            this.tpageDevRecord.TabIndex = 3;
            this.tpageDevRecord.Text = "远程回放";
            // 
            // tpageDowloadList
            // 
            this.tpageDowloadList.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tpageDowloadList.Location = new System.Drawing.Point(4, 27);
            this.tpageDowloadList.Margin = new System.Windows.Forms.Padding(2);
            this.tpageDowloadList.Name = "tpageDowloadList";
            this.tpageDowloadList.Size = new System.Drawing.Size(863, 709);
            this.tpageDowloadList.TabIndex = 2;
            this.tpageDowloadList.Text = "下载列表";
            this.tpageDowloadList.UseVisualStyleBackColor = true;
            // 
            // tpageLocalDiskFiles
            // 
            this.tpageLocalDiskFiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.tpageLocalDiskFiles.Location = new System.Drawing.Point(4, 27);
            this.tpageLocalDiskFiles.Margin = new System.Windows.Forms.Padding(0);
            this.tpageLocalDiskFiles.Name = "tpageLocalDiskFiles";
            this.tpageLocalDiskFiles.Size = new System.Drawing.Size(863, 709);
            this.tpageLocalDiskFiles.TabIndex = 1;
            this.tpageLocalDiskFiles.Text = "本地磁盘文件";
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlLeft.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlLeft.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.pnlLeft.Controls.Add(this.radioButton1);
            this.pnlLeft.Controls.Add(this.lblDevId);
            this.pnlLeft.Controls.Add(this.cblLableFileType);
            this.pnlLeft.Controls.Add(this.cbkStoreType);
            this.pnlLeft.Controls.Add(this.cbkFileType);
            this.pnlLeft.Controls.Add(this.txtDevName);
            this.pnlLeft.Controls.Add(this.lblKeywork);
            this.pnlLeft.Controls.Add(this.txtKeyword);
            this.pnlLeft.Controls.Add(this.dtpStartTime);
            this.pnlLeft.Controls.Add(this.lblAkey);
            this.pnlLeft.Controls.Add(this.dtpEndTime);
            this.pnlLeft.Controls.Add(this.lblStartTime);
            this.pnlLeft.Controls.Add(this.btnSelectDeviceName);
            this.pnlLeft.Controls.Add(this.btnOK);
            this.pnlLeft.Controls.Add(this.lblStoreType);
            this.pnlLeft.Controls.Add(this.lblfileType);
            this.pnlLeft.Controls.Add(this.lblEndTime);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(265, 740);
            this.pnlLeft.Style.Alignment = System.Drawing.StringAlignment.Far;
            this.pnlLeft.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.pnlLeft.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(45)))), ((int)(((byte)(73)))));
            this.pnlLeft.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlLeft.Style.BorderColor.Color = System.Drawing.Color.White;
            this.pnlLeft.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.pnlLeft.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlLeft.Style.GradientAngle = 90;
            this.pnlLeft.TabIndex = 41;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(-15, -15);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(95, 16);
            this.radioButton1.TabIndex = 40;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // cbkStoreType
            // 
            this.cbkStoreType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkStoreType.FormattingEnabled = true;
            this.cbkStoreType.Location = new System.Drawing.Point(15, 27);
            this.cbkStoreType.Name = "cbkStoreType";
            this.cbkStoreType.Size = new System.Drawing.Size(218, 20);
            this.cbkStoreType.TabIndex = 39;
            this.cbkStoreType.SelectedIndexChanged += new System.EventHandler(this.cbkStoreType_SelectedIndexChanged);
            // 
            // btnSelectDeviceName
            // 
            this.btnSelectDeviceName.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnSelectDeviceName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectDeviceName.Location = new System.Drawing.Point(168, 65);
            this.btnSelectDeviceName.Name = "btnSelectDeviceName";
            this.btnSelectDeviceName.Size = new System.Drawing.Size(75, 16);
            this.btnSelectDeviceName.TabIndex = 37;
            this.btnSelectDeviceName.Text = "搜索";
            this.btnSelectDeviceName.TextColor = System.Drawing.Color.White;
            this.btnSelectDeviceName.Click += new System.EventHandler(this.btnSelectDeviceName_Click);
            // 
            // lblStoreType
            // 
            this.lblStoreType.ForeColor = System.Drawing.Color.White;
            this.lblStoreType.Location = new System.Drawing.Point(13, 13);
            this.lblStoreType.Name = "lblStoreType";
            this.lblStoreType.Size = new System.Drawing.Size(220, 14);
            this.lblStoreType.TabIndex = 23;
            this.lblStoreType.Text = "存储类型";
            // 
            // spLeft
            // 
            this.spLeft.BackColor = System.Drawing.SystemColors.ControlLight;
            this.spLeft.BackColor2 = System.Drawing.Color.Empty;
            this.spLeft.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.spLeft.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.spLeft.ExpandableControl = this.pnlLeft;
            this.spLeft.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(142)))), ((int)(((byte)(75)))));
            this.spLeft.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotText;
            this.spLeft.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.spLeft.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spLeft.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.spLeft.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spLeft.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.spLeft.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.spLeft.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(140)))));
            this.spLeft.HotBackColor2 = System.Drawing.Color.Empty;
            this.spLeft.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.spLeft.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.spLeft.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(142)))), ((int)(((byte)(75)))));
            this.spLeft.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotText;
            this.spLeft.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.spLeft.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spLeft.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.spLeft.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spLeft.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.spLeft.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.spLeft.Location = new System.Drawing.Point(265, 0);
            this.spLeft.Name = "spLeft";
            this.spLeft.Size = new System.Drawing.Size(6, 740);
            this.spLeft.TabIndex = 42;
            this.spLeft.TabStop = false;
            // 
            // UC_SearchFileList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlExtra1);
            this.Controls.Add(this.spLeft);
            this.Controls.Add(this.pnlLeft);
            this.Name = "UC_SearchFileList";
            this.Size = new System.Drawing.Size(1142, 740);
            this.Load += new System.EventHandler(this.UC_SearchFileList_Load);
            this.tabControlExtra1.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
