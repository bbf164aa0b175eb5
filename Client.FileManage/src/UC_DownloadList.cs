/*
 * Shows HTTP downloads in a details ListView and pairs each row with an HttpDownloadManager held
 * in HttpDownloadManagerList, matched by the model's FilePath. On load, saved models from
 * DownLoadList.RunConfig are reset and re-added without starting. AddDownLoad runs on a background
 * task: it builds the row through AddDownloadModel2Show, wires the status callback, stores the
 * manager and persists the list. Status callbacks rewrite the row's cells on the UI thread through
 * UISync. The context menu reveals the saved file, restarts a download, or stops and removes
 * entries, and SaveDowloadList writes back every model that has not succeeded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Client.Comm.Language;
using System.IO;
using Client.Comm.Model;
using Client.DataPool;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DownloadStatus = Client.Comm.VideoEnum.DownloadStatus;
using IconsIndexes = Client.Comm.VideoEnum.IconsIndexes;
using Client.Comm;
using System.Threading;
using System.Threading.Tasks;

namespace Client.FileManage
{
    public partial class UC_DownloadList : UserControl
    {
        /// <summary>
        /// Entries are keyed by oCureHttpDownModel.FilePath, and AddDownLoad locks on this list
        /// while it searches and adds.
        /// </summary>
        private List<HttpDownloadManager> HttpDownloadManagerList = new List<HttpDownloadManager>();

        public UC_DownloadList()
        {
            InitializeComponent();
            // Double buffering with user painting reduces flicker while progress callbacks keep
            // updating rows.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Replaces the designer's column and menu texts with localized ones, so it must run
            // after InitializeComponent.
            InitLanguage();
        }

        public void InitLanguage()
        {
            tsmiDelete.Text = LanguageParse.GetContentByKey("10036");
            colHttpUrl.Text = LanguageParse.GetContentByKey("96111");
            colDownloadTime.Text = LanguageParse.GetContentByKey("39551");
            colPos.Text = LanguageParse.GetContentByKey("27018");
            colSize.Text = LanguageParse.GetContentByKey("96072");
            tsmiDown.Text = LanguageParse.GetContentByKey("27043");
            tsmiPlay.Text = LanguageParse.GetContentByKey("27041");
            colDownStatus.Text = LanguageParse.GetContentByKey("20013");
        }

        private void UC_DownloadList_Load(object sender, EventArgs e)
        {
            // Restored entries are set to none so they show the default status text, and isStart
            // false keeps them from resuming on their own.
            if(DownLoadList.RunConfig.DownloadModelList!=null)
            {
                foreach(var m in DownLoadList.RunConfig.DownloadModelList)
                {
                    m.DownloadStatus = DownloadStatus.none;
                    AddDownLoad(m, false);
                }
            }
        }

        /// <summary>
        /// Subitem order is status [1], time [2], size [3], progress [4]. The status callback and
        /// CloseDownloadByGbDev write to these indexes, so the order must stay the same. Tag holds
        /// the model so the menu handlers can get it back.
        /// </summary>
        public ListViewItem AddDownloadModel2Show(HttpDownModel oHttpDownModel)
        {
            ListViewItem item = new ListViewItem(oHttpDownModel.fileName);
            item.Tag = oHttpDownModel;
            // This default covers none and any status other than success, wait or fail.
            string status = LanguageParse.GetContentByKey("27071");
            switch (oHttpDownModel.DownloadStatus)
            {
                case DownloadStatus.success: status = LanguageParse.GetContentByKey("27038"); break;
                case DownloadStatus.wait: status = LanguageParse.GetContentByKey("27036"); break;
                case DownloadStatus.fail: status = LanguageParse.GetContentByKey("27037"); break;
            }
            item.SubItems.Add(status);
            item.SubItems.Add(oHttpDownModel.DownLoadTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // Whole megabytes, truncated: 5,000,000 bytes / 1024 = 4882, / 1024 = 4, and anything
            // under 1 MiB shows 0.
            long sizeLong = oHttpDownModel.FileSize / 1024 / 1024;
            // Rows with downType 1 show "-" for size and always get the video icon, and
            // lvwFiles_MouseUp disables their Download menu item.
            if (oHttpDownModel.downType == 1)
            {
                item.SubItems.Add("-");
            }
            else
                item.SubItems.Add(sizeLong.ToString());
            item.SubItems.Add("-");
            item.ToolTipText = oHttpDownModel.FilePath;
            if (oHttpDownModel.downType == 1)
            {
                item.ImageIndex = (int)IconsIndexes.video;
            }
            else
            {
                string ext = "";
                // The extension is the text after the last dot, compared case-insensitively:
                // "clip.MP4" gives the video icon. A name with no dot keeps ext empty and gets
                // unknow.
                string[] fn = oHttpDownModel.fileName.Split('.');
                if (fn.Length > 1)
                {
                    ext = fn[fn.Length - 1];
                }
                IconsIndexes imgIndx = IconsIndexes.unknow;
                if (ext.ToLower() == "mp4" || ext.ToLower() == "avi")
                {
                    imgIndx = IconsIndexes.video;
                }
                if (ext.ToLower() == "mp3" || ext.ToLower() == "wav")
                {
                    imgIndx = IconsIndexes.media;
                }
                if (ext.ToLower() == "jpg" || ext.ToLower() == "bmp" || ext.ToLower() == "png")
                {
                    imgIndx = IconsIndexes.image;
                }
                item.ImageIndex = (int)imgIndx;
            }
            // This is reached from AddDownLoad's background task, so the Items.Add is moved onto
            // the UI thread. The item is returned so it can be bound to its manager.
            UISync.Execute(() =>
            {
                lvwFiles.Items.Add(item);
            });
            return item;
        }
        /// <summary>
        /// 添加到下载列表
        /// </summary>
        /// <param name="oHttpDownModel"></param>
        /// <param name="isStart"></param>
        public void AddDownLoad(HttpDownModel oHttpDownModel, bool isStart)
        {
            // The work runs off the UI thread, and the lock serializes concurrent calls so one
            // FilePath cannot get two managers or rows.
            Task t = new Task(() =>
            {
                lock (HttpDownloadManagerList)
                {
                    HttpDownloadManager oHttpDownloadManager1 = HttpDownloadManagerList.Find(m => m.oCureHttpDownModel.FilePath == oHttpDownModel.FilePath);
                    // For a duplicate FilePath no row is added. The existing manager is started
                    // only when asked and when it is not already in wait, which the callback
                    // treats as in progress.
                    if (oHttpDownloadManager1 != null)
                    {
                        if (isStart&& oHttpDownloadManager1.oCureHttpDownModel.DownloadStatus!=DownloadStatus.wait)
                        {
                            oHttpDownloadManager1.Start();
                        }
                        return;
                    }
                    ListViewItem item= AddDownloadModel2Show(oHttpDownModel);
                    HttpDownloadManager bHttpDownloadManager = new HttpDownloadManager();
                    bHttpDownloadManager.OnDownloadStatusBack += bHttpDownloadManager_OnDownloadStatusBack;
                    bHttpDownloadManager.oCureHttpDownModel = oHttpDownModel;
                    // Start runs before ObjEx is set, and the handler drops any callback that
                    // arrives while ObjEx is still null.
                    if (isStart)
                    {
                        bHttpDownloadManager.Start();
                    }
                    bHttpDownloadManager.ObjEx = item;
                    //添加到列表中
                    HttpDownloadManagerList.Add(bHttpDownloadManager);
                    // The list is saved inside the lock, so the saved list includes the new entry.
                    SaveDowloadList();
                }
            });
            t.Start();
        }

        /// <summary>
        /// pos is a percentage and totalSize is in bytes. All cell writes go through UISync. On
        /// success the list is saved again, and the finished model drops out of the persisted set.
        /// </summary>
        private void bHttpDownloadManager_OnDownloadStatusBack(HttpDownloadManager bHttpDownloadManager, DownloadStatus DownloadStatus, double pos, long cureSize, long totalSize)
        {
            if(bHttpDownloadManager.ObjEx==null)
                return;
            var item = bHttpDownloadManager.ObjEx as ListViewItem;
            if(item!=null)
            {
                UISync.Execute(() =>
                {
                    switch (DownloadStatus)
                    {
                        case Client.Comm.VideoEnum.DownloadStatus.success:
                            item.SubItems[4].Text = "100%";
                            item.SubItems[1].Text = LanguageParse.GetContentByKey("27038");
                            SaveDowloadList();
                            break;
                        case Client.Comm.VideoEnum.DownloadStatus.wait:
                            // With format "0.0", a pos of 42.37 gives "42.4%". Each cell is
                            // compared before it is assigned, so unchanged text is not rewritten.
                            string posStr = pos.ToString("0.0") + "%";
                            if (item.SubItems[4].Text != posStr)
                            {
                                item.SubItems[4].Text = posStr;
                            }
                            string statusStr = LanguageParse.GetContentByKey("27036");
                            if (item.SubItems[1].Text != statusStr)
                            {
                                item.SubItems[1].Text = LanguageParse.GetContentByKey("27036");
                            }
                            if (totalSize > 0)
                            {
                                // For example, 1,572,864 bytes gives "1.50Mb", and 512,000 bytes
                                // is under 1,048,576 so it gives "500.00Kb".
                                string sizeStr = (totalSize / 1024.0 / 1024).ToString("0.00") + "Mb";
                                if(totalSize<1024*1024)
                                {
                                    sizeStr = (totalSize / 1024.0 ).ToString("0.00") + "Kb";
                                }
                                if (item.SubItems[3].Text !=statusStr)
                                {
                                    item.SubItems[3].Text = sizeStr;
                                }
                            }
                            break;
                        case Client.Comm.VideoEnum.DownloadStatus.fail:
                            item.SubItems[1].Text = LanguageParse.GetContentByKey("27037");
                            break;
                    }
                });
            }
            
        }

        /// <summary>
        /// Finds the first row whose model has this sessionId and sets both its progress and status
        /// cells to the text for key 27039, then stops looking.
        /// </summary>
        public void CloseDownloadByGbDev(string sessionId)
        {
            UISync.Execute(() => {
                foreach (ListViewItem item in lvwFiles.Items)
                {
                    HttpDownModel m = item.Tag as HttpDownModel;
                    if (m != null)
                    {
                        if(m.sessionId==sessionId)
                        {
                            item.SubItems[4].Text = LanguageParse.GetContentByKey("27039");
                            item.SubItems[1].Text = LanguageParse.GetContentByKey("27039");
                            break;
                        }
                    }
                }
            });
        }

        private void tsmiPlay_Click(object sender, EventArgs e)
        {
            if (lvwFiles.SelectedItems.Count > 0)
            {
                HttpDownModel m = lvwFiles.SelectedItems[0].Tag as HttpDownModel;
                if (m != null)
                {
                    // Opens Explorer with the saved file selected, and the quotes keep paths with
                    // spaces intact.
                    System.Diagnostics.Process.Start("Explorer.exe", "/select,\"" + m.SavePath + "\"");
                }
            }
        }

        private void tsmiDown_Click(object sender, EventArgs e)
        {
            if (lvwFiles.SelectedItems.Count > 0)
            {
                HttpDownModel oHttpDownModel = lvwFiles.SelectedItems[0].Tag as HttpDownModel;
                if (oHttpDownModel != null)
                {
                    // Restarts by stopping and then starting the matching manager. Nothing happens
                    // if no manager has that FilePath.
                    var x = HttpDownloadManagerList.Find(m => m.oCureHttpDownModel.FilePath == oHttpDownModel.FilePath);
                    if(x!=null)
                    {
                        x.Stop();
                        x.Start();
                    }
                }
            }
        }
        /// <summary>
        /// 删除下载项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            string msg = LanguageParse.GetContentByKey("10012");
            if (MessageBox.Show(this, msg, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                foreach (ListViewItem item in lvwFiles.SelectedItems)
                {
                    HttpDownModel oHttpDownModel = lvwFiles.SelectedItems[0].Tag as HttpDownModel;
                    if (oHttpDownModel != null)
                    {

                        // The manager is stopped and removed from the list at once, while the file
                        // deletion runs later on a background task.
                        var bHttpDownloadManager = HttpDownloadManagerList.Find(m => m.oCureHttpDownModel.FilePath == oHttpDownModel.FilePath);
                        if (bHttpDownloadManager != null)
                        {
                            bHttpDownloadManager.Stop();
                            Task task1 = new Task(() =>
                            {
                                try
                                {
                                    // The two-second wait comes after Stop and before the saved
                                    // file is deleted. Failures such as a file still in use are
                                    // logged, not thrown.
                                    Thread.Sleep(2000);
                                    File.Delete(bHttpDownloadManager.oCureHttpDownModel.SavePath);
                                }
                                catch (Exception ex)
                                {
                                    LogManager.WriteErrorLog(ex.Message);
                                }
                            });
                            task1.Start();
                            HttpDownloadManagerList.Remove(bHttpDownloadManager);
                        }
                    }
                    item.Remove();
                }
                // The list is saved once, after every selected entry has been handled.
                SaveDowloadList();
            }
        }

        /// <summary>
        /// Iterates a copy of the manager list and keeps only models not in success, so finished
        /// downloads leave the persisted configuration.
        /// </summary>
        private void SaveDowloadList()
        {
            List<HttpDownModel> cureDownloadModel = new List<HttpDownModel>();
            if(HttpDownloadManagerList!=null)
            {
                List<HttpDownloadManager> cureHttpDownloadManagerList = new List<HttpDownloadManager>();
                cureHttpDownloadManagerList.AddRange(HttpDownloadManagerList);
                foreach (var m in cureHttpDownloadManagerList)
                {
                    if(m.oCureHttpDownModel.DownloadStatus!=DownloadStatus.success)
                    {
                        cureDownloadModel.Add(m.oCureHttpDownModel);
                    }
                }
            }
            DownLoadList.RunConfig.DownloadModelList = cureDownloadModel;
            DownLoadList.UpdateLocalParaObject(DownLoadList.RunConfig);
        }

        /// <summary>
        /// The menu is enabled only when the first selected row carries a model, and Download is
        /// disabled for downType 1 rows. With nothing selected, the menu keeps its last state.
        /// </summary>
        private void lvwFiles_MouseUp(object sender, MouseEventArgs e)
        {
            if (lvwFiles.SelectedItems.Count > 0)
            {
                HttpDownModel m = lvwFiles.SelectedItems[0].Tag as HttpDownModel;
                if (m != null)
                {
                    contextMenuStrip1.Enabled = true;
                    if (m.downType == 1)
                    {
                        tsmiDown.Enabled = false;
                    }
                    else
                        tsmiDown.Enabled = true;
                }
                else
                    contextMenuStrip1.Enabled = false;
            }
        }
    }
}
