/*
 * Checks the platform for a newer client and offers it in a small topmost window. VersionClick
 * captures the UI synchronization context and asks getClientVersion on a pool task. Only when the
 * reply is ok, carries a url and parses as a higher Version does it store the reply and post
 * ShowUpgrade back to the UI thread. The download button hands that stored model to the shared
 * downloader. Progress events are matched to this model by reference and posted back through the
 * same context.
 */
using Client.Comm;
using Client.Comm.Model;
using Client.Devices.Interface;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Client.Upgrade
{
    /// <summary>
    /// 客户端升级：VersionClick 向平台查询最新的客户端版本（getClientVersion），
    /// 比 strCureVersion 新时弹出本窗口，用户点下载后由 DownloadUpgradeFile 下载升级包。
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Version of the running client, set by the main window before VersionClick.
        /// </summary>
        public string strCureVersion = "";
        /// <summary>
        /// Written on the pool task before ShowUpgrade is posted, then read on the UI thread. A
        /// newer offer replaces it, after which progress of an earlier package no longer matches.
        /// </summary>
        private UpgradeVersionModel oUpgradeVersionModel;
        private SynchronizationContext uiContext;

        public frmMain()
        {
            InitializeComponent();
            // Subscribed once per instance; the class has no matching unsubscribe.
            DownloadUpgradeFile.OnDownloadProgress += DownloadUpgradeFile_OnDownloadProgress;
        }

        /// <summary>
        /// Asks the platform off the UI thread; the window shows only when a newer version is
        /// offered. Must be called on the UI thread.
        /// </summary>
        public void VersionClick()
        {
            uiContext = SynchronizationContext.Current;
            // Copied into a local so the pool task compares against the value as it was when
            // VersionClick ran.
            string cureVersion = strCureVersion;
            Task task = new Task(() =>
            {
                try
                {
                    INetClient oINetClient = DataAccess.INetClient;
                    if (oINetClient == null)
                    {
                        return;
                    }
                    string res = oINetClient.GetMsgFromServer("", "getClientVersion", new UpgradeVersionModel() { version = cureVersion });
                    // An empty reply gives null and ends the check quietly, like a reply whose ok
                    // flag is false.
                    ResponseModel<UpgradeVersionModel> oResponse = string.IsNullOrEmpty(res) ? null : JsonHelper.JsonToObject<ResponseModel<UpgradeVersionModel>>(res);
                    if (oResponse == null || !oResponse.ok || oResponse.data == null || !IsNewer(oResponse.data.version, cureVersion) || string.IsNullOrEmpty(oResponse.data.url))
                    {
                        return;
                    }
                    oUpgradeVersionModel = oResponse.data;
                    // If VersionClick ran on a thread without a context, the offer is stored but
                    // never shown.
                    uiContext?.Post(_ => ShowUpgrade(), null);
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog("client version check: " + ex.Message);
                }
            });
            task.Start();
        }

        private static bool IsNewer(string version, string cureVersion)
        {
            Version v, cur;
            return Version.TryParse(version, out v) && Version.TryParse(cureVersion, out cur) && v > cur;
        }

        private void ShowUpgrade()
        {
            lblInfo.Text = string.Format("A new client version {0} is available (this is {1}).", oUpgradeVersionModel.version, strCureVersion)
                + (string.IsNullOrEmpty(oUpgradeVersionModel.desc) ? "" : "\n" + oUpgradeVersionModel.desc);
            btnDownload.Enabled = true;
            // Reset so a repeated offer does not start from the bar left by an earlier download.
            progressBar1.Value = 0;
            this.Show();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Disabled so one offer is not queued twice. Only a failure report enables it again.
            // Start does nothing when the download task already exists.
            btnDownload.Enabled = false;
            DownloadUpgradeFile.Start();
            DownloadUpgradeFile.Add(oUpgradeVersionModel);
        }

        private void btnLater_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void DownloadUpgradeFile_OnDownloadProgress(UpgradeVersionModel oModel, int pos, string filePath)
        {
            // Events for any other model are dropped, and so is everything before VersionClick
            // captured a context.
            if (oModel != oUpgradeVersionModel || uiContext == null)
            {
                return;
            }
            uiContext.Post(_ =>
            {
                if (pos < 0)
                {
                    lblInfo.Text = "The download of version " + oModel.version + " failed.";
                    btnDownload.Enabled = true;
                    return;
                }
                // Values from 0 to 100 fit the progress bar's default range.
                progressBar1.Value = pos;
                if (pos == 100)
                {
                    lblInfo.Text = "Version " + oModel.version + " was downloaded to " + filePath + ". Install it after closing the client.";
                }
            }, null);
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window is kept for later offers; closing it only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
