/*
 * Lets the user pick an upgrade file for one device, upload it to the FTP server through the
 * native library, and then ask the server to upgrade the device from it. Load fills a single list
 * row from oNodeModeEx and subscribes to server events. btnSet_Click checks the path and FTP
 * settings and starts the upload. The native library reports back to the static DoUploadMsgBack,
 * which reaches the panel only through thisUcDevUpgrade; on upload success a background task sends
 * a "devUpgrade" request. The server's UpgradeStatus event then sets the final status, and every
 * stage's text goes through UpdateStatus.
 */
using Client.Comm.Language;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

using WinForm.UI.Forms;
using Client.Comm;
using Client.Comm.Model;
using static Client.Devices.Interface.DataAccess;
using Client.Devices.MCS8.SDK;
using Client.Config.Devices.model;
using FtpServer = Client.Config.Devices.model.FtpServer;
using Client.Comm.Devices.model;

namespace Client.Config.Devices
{
    public partial class UC_DevUpgrade : UserControl
    {
        /// <summary>
        /// Must be assigned before Load runs; without it (or its oDvsModel) Load returns early, so
        /// the list stays empty, no server events are heard and uploads have no device id.
        /// </summary>
        public NodeModeEx oNodeModeEx;
        /// <summary>
        /// These three values are stored by btnSet_Click and read again by the background task
        /// after the upload succeeds, to build the server path and the file size.
        /// </summary>
        public String filePath = "";
        public String fileName = "";
        public String uploadFolderPath = "";
        /// <summary>
        /// Keeping the delegate in a static field keeps it reachable for as long as the native
        /// library may call it; a delegate passed inline could be garbage-collected while native
        /// code still holds its pointer.
        /// </summary>
        static SDKDef.message_cb_fun UploadMsgBack = DoUploadMsgBack;
        /// <summary>
        /// The static callback reaches the panel only through this field. It is set at the end of
        /// Load, so it stays null, or points at an earlier panel, when Load returns early.
        /// Starting an upload points it at the panel that started it.
        /// </summary>
        static UC_DevUpgrade thisUcDevUpgrade = null;
        public UC_DevUpgrade()
        {
            // InitLanguage runs after InitializeComponent so the translated texts replace the
            // designer's fixed captions.
            InitializeComponent();
            InitLanguage();
        }
        public void InitLanguage()
        {
            colGpsDevName.Text = LanguageParse.GetContentByKey("20006"); 
            colDeviceType.Text = LanguageParse.GetContentByKey("39780"); 
            colDeviceStatus.Text = LanguageParse.GetContentByKey("39909"); 
            btnUpdateFile.Text = LanguageParse.GetContentByKey("39774");
            btnSet.Text = LanguageParse.GetContentByKey("10001");
        }
        private void UC_DevUpgrade_Load(object sender, EventArgs e)
        {
            // The loading image is resolved from the program's startup folder, so the "images"
            // folder must sit beside the executable.
            String imgFolder = Application.StartupPath + "\\" + "images" + "\\";
            picLoading.ImageLocation = imgFolder + "loading.gif";
            if (null == this.oNodeModeEx) return;
            if (null == this.oNodeModeEx.oDvsModel) return;

            // The event is static and may be raised off the UI thread; the handler reaches the
            // list only through UpdateStatus, which marshals back.
            INetClient.OnEventCBCallBack += INetClient_OnEventCBCallBack;
            // The panel stops listening when its window goes, so a closed dialog's panel takes no later push.
            this.HandleDestroyed += (s, a) => INetClient.OnEventCBCallBack -= INetClient_OnEventCBCallBack;

            this.picLoading.Visible = false;
            if (this.oNodeModeEx != null)
            {
                // The first column shows name and id, e.g. name "Car1" and IDNO "1001" give
                // "Car1(1001)".
                ListViewItem lvItem = new ListViewItem(this.oNodeModeEx.oDvsModel.szName + "(" + this.oNodeModeEx.oDvsModel.szIDNO + ")");
                String strDeviceType = "BODY CAMERA";
                // The model enum is cast through int to the device-type enum; any type other than
                // these two is shown as "BODY CAMERA".
                if (this.oNodeModeEx.oDvsModel.nDevType == (Client.Comm.VideoEnum.DeviceType)(int)(DEVICE_MODEL.DEV_MODEL_MOBILEMAN))
                {
                    strDeviceType = "MDVR";
                }
                else if (this.oNodeModeEx.oDvsModel.nDevType == (Client.Comm.VideoEnum.DeviceType)(int)((DEVICE_MODEL.DEV_MODEL_GBT28181)))
                {
                    strDeviceType = "GB28181";
                }
                lvItem.SubItems.Add(strDeviceType);
                // An empty third cell is added so SubItems[2] exists for UpdateStatus to
                // overwrite.
                lvItem.SubItems.Add("");
                this.lvGpsList.Items.Add(lvItem);
                UpdateStatus(1);
            }
            // Set only after a successful Load, so the static callback can find this panel even
            // before an upload starts.
            thisUcDevUpgrade = this;
        }
        /// <summary>
        /// Acts only on UpgradeStatus events whose devId matches this panel's device IDNO;
        /// errorCode 200 shows status 3 (success), any other code shows status 4, and events for
        /// other devices are ignored.
        /// </summary>
        private void INetClient_OnEventCBCallBack(int llUserData, EventCallBackModel oEventCallBackModel)
        {
            if ((int)oEventCallBackModel.bEventCallBackModelType == (Byte)DataCenterEventType.UpgradeStatus)
            {
                if (oEventCallBackModel.ModelEx != null)
                {
                    Client.Comm.Model.ResponseStatus oResponseStatus = oEventCallBackModel.ModelEx as Client.Comm.Model.ResponseStatus;
                    if(this.oNodeModeEx!=null && this.oNodeModeEx.oDvsModel != null
                        && null != oResponseStatus)
                    {
                        if (oResponseStatus.devId == this.oNodeModeEx.oDvsModel.szIDNO)
                        {
                            if (oResponseStatus.errorCode == 200)
                            {
                                UpdateStatus(3);
                            }
                            else
                            {
                                UpdateStatus(4);
                            }
                        }
                    }
                }
            }
        }
        public void GetData()
        {

        }

        delegate void UpdateStatusDelegate(int status);
        /// <summary>
        /// Codes: 1 after Load, 2 upload started, 3 upgrade succeeded, 4 upgrade failed, 5 upload
        /// failed, 6 upload finished and request being sent. Any other code writes an empty text.
        /// Invoke is synchronous, so a calling worker thread waits until the UI thread has updated
        /// the row.
        /// </summary>
        private void UpdateStatus(int status)
        {
            if (this.InvokeRequired)
            {
                UpdateStatusDelegate delegateFunc = new UpdateStatusDelegate(UpdateStatus);
                this.Invoke(delegateFunc, new Object[] { status });
                return;
            }
            String statusStr = "";
            switch (status)
            {
                case 1: statusStr = LanguageParse.GetContentByKey("39906"); break;
                case 2: statusStr = LanguageParse.GetContentByKey("40001");  break;
                case 3: statusStr = LanguageParse.GetContentByKey("39901"); this.picLoading.Visible = false; break; 
                case 4: statusStr = LanguageParse.GetContentByKey("39930"); this.picLoading.Visible = false; break; 
                case 5: statusStr = LanguageParse.GetContentByKey("27015") + LanguageParse.GetContentByKey("96098"); this.picLoading.Visible = false; break; 
                case 6: statusStr = LanguageParse.GetContentByKey("96008") + "," + LanguageParse.GetContentByKey("39925") + "..."; break;
                default:
                    break;
            }
            // The row exists only if Load got past its early returns, so the status cell is
            // written only when the list has an item.
            if (this.lvGpsList.Items.Count > 0)
                this.lvGpsList.Items[0].SubItems[2].Text = statusStr;
        }
        private void btnUpdateFile_Click(object sender, EventArgs e)
        {
            // No filter is set, so any file can be chosen; the path is shown in the text box,
            // which btnSet_Click reads.
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                this.filePath = ofd.FileName;
                this.txtFilePath.Text = this.filePath;
            }
        }
        private void btnSet_Click(object sender, EventArgs e)
        {
            // This reads the text box, so a typed path is uploaded. The file size sent later comes
            // from the same path, kept in filePath below.
            String filePath = this.txtFilePath.Text;
            // An empty box shows an error and returns focus to the box without starting anything.
            if (filePath == "")
            {
                DialogForm.Show(LanguageParse.GetContentByKey("39916"), "", MessageFormIcon.Error, MessageFormButtons.OK);
                this.txtFilePath.Focus();
                return;
            }
            FileInfo fileInfo = new FileInfo(filePath);
            if (null == fileInfo || !fileInfo.Exists)
            {
                DialogForm.Show(LanguageParse.GetContentByKey("40002"), "", MessageFormIcon.Error, MessageFormButtons.OK);
                this.txtFilePath.Focus();
                return;
            }
            // FTP address, port, credentials and SSL flag all come from the global connection
            // info, so an upload needs a connection that supplied them.
            if (null == Utils.oConnecteInfo || null == Utils.oConnecteInfo.ftp )
            {
                DialogForm.Show(LanguageParse.GetContentByKey("96098"), "", MessageFormIcon.Error, MessageFormButtons.OK);
                return;
            }
            this.fileName = fileInfo.Name;
            this.filePath = filePath;
            // The folder name is also written into the HTTP URL in DoUploadMsgBack, so both must
            // change together.
            this.uploadFolderPath = "upgradefile";
            // Repointed before the call so upload callbacks reach the panel that started this
            // upload.
            thisUcDevUpgrade = this;
            // The SSL flag is passed to native code as 1 or 0. The call's return value is not
            // checked, so status 2 is shown regardless.
            libdevsdk.MCS8_LIBDEVSDK_API_UploadFileContinueTransmit(Utils.oConnecteInfo.ftp.ssl?1:0, 
                filePath,
                this.uploadFolderPath,
                this.fileName,
                Utils.oConnecteInfo.ftp.ip,
                Utils.oConnecteInfo.ftp.port,
                Utils.oConnecteInfo.ftp.usr,
                Utils.oConnecteInfo.ftp.pwd,
                UploadMsgBack, 100, 100);
            UpdateStatus(2);
        }
        /// <summary>
        /// Called by the native library on its own thread. Every exception is caught so none
        /// travels back into native code. It returns 1 for type 65577 and 0 for every other
        /// message.
        /// </summary>
        private static int DoUploadMsgBack(int type, IntPtr msg, int msglen, IntPtr FileModelId, IntPtr lparam2)
        {
            try
            {
                SDKDef.eDEV_SDK_MSG mType = (SDKDef.eDEV_SDK_MSG)type;
                switch (mType)
                {
                    case SDKDef.eDEV_SDK_MSG.MCS8_DSK_MSG_UPLOAD_FILE_SUCCESS:
                        {
                            // The message payload is copied out of native memory as msglen bytes
                            // and read as UTF-8.
                            byte[] moduleInfoBuffer = new byte[msglen];
                            Marshal.Copy(msg, moduleInfoBuffer, 0, msglen);
                            String fileName = System.Text.Encoding.UTF8.GetString(moduleInfoBuffer);
                            Task task = new Task(() => {
                                String fileServerPath = thisUcDevUpgrade.uploadFolderPath + "/" + thisUcDevUpgrade.fileName;
                                DevUpgrade oDevUpgrade = new DevUpgrade();
                                oDevUpgrade.devId = thisUcDevUpgrade.oNodeModeEx.oDvsModel.szIDNO;
                                String httpUrl = "http://" + Utils.oConnecteInfo.webaip.ip + ":" + Utils.oConnecteInfo.ftp.httpPort + "/upgradefile/" + thisUcDevUpgrade.fileName;
                                oDevUpgrade.httpUrl = httpUrl;
                                oDevUpgrade.ftpServer = new FtpServer();
                                oDevUpgrade.ftpServer.ip = Utils.oConnecteInfo.ftp.ip;
                                oDevUpgrade.ftpServer.path = fileServerPath;
                                oDevUpgrade.ftpServer.port = Utils.oConnecteInfo.ftp.port;
                                oDevUpgrade.ftpServer.pwd = Utils.oConnecteInfo.ftp.pwd;
                                oDevUpgrade.ftpServer.ssl = Utils.oConnecteInfo.ftp.ssl;
                                oDevUpgrade.ftpServer.usr = Utils.oConnecteInfo.ftp.usr;
                                {
                                    // If the local file is gone by now, fileSize keeps its default
                                    // value.
                                    if (File.Exists(thisUcDevUpgrade.filePath))
                                    {
                                        FileInfo oFileInfo = new FileInfo(thisUcDevUpgrade.filePath);
                                        if (null != oFileInfo)
                                            oDevUpgrade.fileSize = oFileInfo.Length;
                                    }
                                }
                                INetClient.SendMsg2Server("", "devUpgrade", oDevUpgrade, 0);
                            });
                            task.Start();
                            // Status 6 is set right after the task starts, before the request has
                            // been sent.
                            thisUcDevUpgrade.UpdateStatus(6);
                            break;
                        }
                    case SDKDef.eDEV_SDK_MSG.MCS8_DSK_MSG_UPLOAD_FILE_FAIL:
                        {
                            byte[] moduleInfoBuffer = new byte[msglen];
                            Marshal.Copy(msg, moduleInfoBuffer, 0, msglen);
                            String fileName = System.Text.Encoding.UTF8.GetString(moduleInfoBuffer);
                            // An upload failure shows status 5 and hides the loading image.
                            thisUcDevUpgrade.UpdateStatus(5);
                            break;
                        }
                    case SDKDef.eDEV_SDK_MSG.MCS8_DSK_MSG_UPLOAD_FILE_INFO:
                        {
                            SDKDef.TransportFileInfo oFileInfo = (SDKDef.TransportFileInfo)Marshal.PtrToStructure(msg, typeof(SDKDef.TransportFileInfo));
                            break;
                        }
                    case SDKDef.eDEV_SDK_MSG.MCS8_DSK_MSG_UPLOAD_MODULE_SUCCESS:
                        {
                            byte[] moduleInfoBuffer = new byte[msglen];
                            Marshal.Copy(msg, moduleInfoBuffer, 0, msglen);
                            String moduleInfo = System.Text.Encoding.UTF8.GetString(moduleInfoBuffer);
                            break;
                        }

                    case SDKDef.eDEV_SDK_MSG.MCS8_DSK_MSG_UPLOAD_MODULE_FAIL:
                        {
                            byte[] moduleInfoBuffer = new byte[msglen];
                            Marshal.Copy(msg, moduleInfoBuffer, 0, msglen);
                            String moduleInfo = System.Text.Encoding.UTF8.GetString(moduleInfoBuffer);
                            break;
                        }
                    default:
                        if (type == 65577)
                        {
                            return 1;
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }
    }
}
