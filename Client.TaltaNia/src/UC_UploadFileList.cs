/*
 * Shows upload records in a paged list with views for all files, files uploading now, finished
 * files, files waiting to upload, and keyword search. The view is chosen by the left-panel
 * buttons, by search, or by refresh. Each of these sets cureDataType and the enabled state of the
 * buttons, then reloads through InitListViewData. InitListViewData clears the list, reads one page
 * from UploadDataPool or DataDb, and rebuilds rows with AddModel2Ui. itemList holds the rows built
 * on that page, so upload progress events can find their row by file path. Paging goes through
 * UcPager_OnGotoPage, which picks the same loader for the current view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static Client.Comm.VideoEnum;
using Client.Comm.Model;
using Client.Comm;
using Client.Data;
using WinForm.UI.Forms;
using System.IO;
using WinForm.UI;
using Client.Comm.Language;

namespace Client.TaltaNia
{
    public partial class UC_UploadFileList : UserControl
    {

        /// <summary>
        /// Each value is a position in ilstIcons and follows the key order set in the designer (0
        /// unknown, 1 folder, 2 image, 3 audio, 4 video).
        /// </summary>
        private class IconsIndexes
        {
            public const int Unkown = 0;
            public const int Folder = 1;
            public const int Image = 2;
            public const int Audio = 3;
            public const int Video = 4;
        }

        /// <summary>
        /// Decides both where rows are read from and which loader the pager calls. Search reads the
        /// keyword box again on every page load.
        /// </summary>
        public enum DataType
        {
            Uploading = 0,
            UploadComplete = 1,
            Waiting = 2,
            ALL = 3,
            Search = 4,
        }

        /// <summary>
        /// Rows per page; every loader and every button handler uses this value.
        /// </summary>
        private int _pageSize = 40;
        /// <summary>
        /// Total rows for the current view, set by InitListViewData and passed to the pager so it
        /// can work out the page count.
        /// </summary>
        private int _recordCount;

        /// <summary>
        /// Starts as ALL, which matches the load handler disabling btnAllFile and loading every
        /// record.
        /// </summary>
        private DataType cureDataType = DataType.ALL;
        /// <summary>
        /// Rows of the current page only. It is cleared with the list view on each reload, so
        /// progress lookups never search earlier pages.
        /// </summary>
        private List<ListViewItem> itemList = new List<ListViewItem>();
        public UC_UploadFileList()
        {
            InitializeComponent();
            // Replaces the designer's fixed captions with localized text, so it must run after
            // InitializeComponent has created the controls.
            InitLanguage();

            // The panel colour comes from an HTML-style colour string in the run config and
            // overrides the colour set in the designer.
            System.Drawing.Color color =
                System.Drawing.ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
            this.pnlLeft.BackColor = color;
        }

        public void InitLanguage()
        {
            btnUploading.Text=LanguageParse.GetContentByKey("96093");
            btnWaiting.Text=LanguageParse.GetContentByKey("96094");
            btnUploadComplete.Text=LanguageParse.GetContentByKey("96095");
            tsbtnRefresh.Text=LanguageParse.GetContentByKey("39818");
            tsmiDelete.Text=LanguageParse.GetContentByKey("10036");
            colName.Text = LanguageParse.GetContentByKey("69101");
            colTime.Text = LanguageParse.GetContentByKey("1007");
            colType.Text = LanguageParse.GetContentByKey("16111");
            colUploadPos.Text = LanguageParse.GetContentByKey("96096");
            colSize.Text = LanguageParse.GetContentByKey("27022");
            btnAllFile.Text = LanguageParse.GetContentByKey("27005");
            btnOpen.Text=LanguageParse.GetContentByKey("96002");
            btnSelectAll.Text=LanguageParse.GetContentByKey("1003");
            btnDelete.Text=LanguageParse.GetContentByKey("10036");
            btnSearch.Text=LanguageParse.GetContentByKey("10019");
            btnClearData.Text=LanguageParse.GetContentByKey("33108");
            colPath.Text=LanguageParse.GetContentByKey("39773");
        }

        private void UC_UploadFileList_Load(object sender, EventArgs e)
        {
            // The first view is ALL, so its button starts disabled, as the other view buttons do
            // when their view is active.
            btnAllFile.Enabled = false;
            ucPager.OnGotoPage += new CommUI.UC_Pager.GotoPageDelegate(UcPager_OnGotoPage);
            // Progress, completion and failure messages for uploads arrive through this static
            // event.
            UploadFile.OnFileModelFileBack += UploadFile_OnFileModelFileBack;
            InitListViewData(null, 1, _pageSize);
        }

        /// <summary>
        /// Finds the row whose FileModel has the same Mp4FilePath as the event's model and rewrites
        /// its upload column. It does this only while the Uploading view is shown; in other views,
        /// and for files not on the current page, the message is dropped.
        /// </summary>
        void UploadFile_OnFileModelFileBack(UploadFile.FileModelEx oFileModelEx)
        {
            // The whole lookup and update is handed to UISync.Execute, because the list view and
            // itemList are UI state.
            UISync.Execute(() =>
            {
                ListViewItem cureItem = null;
                if (oFileModelEx.oFileModel != null)
                {
                    foreach (ListViewItem item in itemList)
                    {
                        FileModel fileModel = item.Tag as FileModel;
                        if (fileModel != null)
                        {
                            if (fileModel.Mp4FilePath == oFileModelEx.oFileModel.Mp4FilePath)
                            {
                                cureItem = item;
                                break;
                            }
                        }
                    }
                }

                // SubItems[4] is the upload column: name 0, date 1, type 2, size 3, upload 4, path
                // 5.
                if (cureItem != null && cureDataType == DataType.Uploading)
                {
                    switch (oFileModelEx.msgType)
                    {
                        case libdevsdk.eDEV_SDK_MSG.DEV_SDK_MSG_UPLOAD_FILE_COMPLETED:
                            {
                                cureItem.SubItems[4].Text = GetPos(UploadStatus.UploadSucess, 100);
                            }
                            break;
                        case libdevsdk.eDEV_SDK_MSG.DEV_SDK_MSG_UPLOAD_FILE_FAILED:
                            {
                                cureItem.SubItems[4].Text = GetPos(UploadStatus.Faile, 0);
                            }
                            break;
                        case libdevsdk.eDEV_SDK_MSG.DEV_SDK_MSG_UPLOAD_FILE_PROGRESS:
                            {
                                // The percentage comes from the event's model. A value of 37, for
                                // example, shows as "37%".
                                cureItem.SubItems[4].Text = GetPos(UploadStatus.Uploading, oFileModelEx.oFileModel.UpdatePos);
                            }
                            break;
                    }
                }
            });
        }

        /// <summary>
        /// The pager raises this with the requested page. Each view reloads through its own loader,
        /// so the page keeps its status filter or search keyword.
        /// </summary>
        private void UcPager_OnGotoPage(int PageIndex, int PageSize)
        {
            switch (cureDataType)
            {
                case DataType.UploadComplete:
                    UpdateUploadCompleteUiData(PageIndex);
                    break;
                case DataType.Uploading:
                    UpdateUploadingUiData(PageIndex);
                    break;
                case DataType.Waiting:

                    UpdateWaitingUiData(PageIndex);
                    break;
                case DataType.ALL:
                    InitListViewData(null, PageIndex, PageSize);
                    break;
                case DataType.Search:
                    InitListViewData(null, PageIndex, PageSize);
                    break;
                
            }

            // InitListViewData has already set _recordCount for this page, so the pager is rebuilt
            // with the new count.
            ucPager.InitPage(PageSize, PageIndex, _recordCount);
        }

        /// <summary>
        /// UploadStatusList is used only by the UploadComplete and Waiting views; the other
        /// branches ignore it. index is 1-based.
        /// </summary>
        private void InitListViewData(List<UploadStatus> UploadStatusList,
            int index, int pageSize)
        {
            this.lvwFiles.Items.Clear();
            itemList.Clear();

            List<FileModel> modelList = null;


            switch (cureDataType)
            {
                    
                    //正在上传
                case DataType.Uploading:
                    // Uploading rows come from the in-memory pool and are paged here. Page 3 with
                    // size 40 skips 80 models and takes the next 40.
                    List<FileModel> modelListAll = UploadDataPool.GetAllModelList();
                    if (modelListAll != null)
                    {
                        _recordCount = modelListAll.Count;
                        modelList = modelListAll.Skip((index - 1) * pageSize).Take(pageSize).ToList();
                    }
                    break;
                    //已经完成和等待上传， 所以需要从数据库中读取状态
                case DataType.UploadComplete:
                case DataType.Waiting:
                    _recordCount = DataDb.Count(UploadStatusList);
                    modelList = DataDb.GetAllUploadFileList(UploadStatusList, index, pageSize);
                    break;
                case DataType.ALL:
                    _recordCount = DataDb.Count(null);
                    modelList = DataDb.GetAllUploadFileList(null, index, pageSize);
                    break;
                case DataType.Search:
                    string keywrod=this.txtKeywork.Text;
                    _recordCount = DataDb.CountSeach(keywrod);
                    modelList = DataDb.GetAllUploadFileListByKeywork(keywrod, index, pageSize);
                    break;
            }
            // The pager is updated before rows are added. If no models come back, the list is left
            // empty.
            ucPager.InitPage(pageSize, index, _recordCount);
            if (modelList != null && modelList.Count > 0)
            {
                foreach (FileModel oFileModel in modelList)
                {
                    AddModel2Ui(oFileModel);
                }
            }
        }

        /// <summary>
        /// Builds one row from a model and adds it to both the list view and itemList. The model is
        /// stored in Tag for delete, open and progress matching.
        /// </summary>
        private void AddModel2Ui(FileModel oFileModel)
        {
            string FileExt = "";
            // The extension is the text after the last dot. "clip.final.MP4" gives "MP4"; a name
            // with no dot gives "", which keeps the unknown icon.
            string[] FileObj = oFileModel.FileName.Split('.');
            if (FileObj.Length > 1)
            {
                FileExt = FileObj[FileObj.Length - 1];
            }

            ListViewItem item = new ListViewItem(oFileModel.FileName)
            {
                ImageIndex = IconsIndexes.Unkown,
                Tag = oFileModel
            };
            item.SubItems.Add(oFileModel.FileDateTime.ToString());
            // The type column is the extension followed by a localized word, so a name with no dot
            // shows only that word.
            item.SubItems.Add(FileExt + LanguageParse.GetContentByKey("27015"));//文件
            long FileSize = 0;
            // The size is read from disk at the stored path. If no file is there, the size is 0
            // and shows as "0kb".
            if (File.Exists(oFileModel.Mp4FilePath))
            {
                FileInfo objFI = new FileInfo(oFileModel.Mp4FilePath);
                FileSize = objFI.Length;
            }
            decimal SizeTemp = 0;

            // Sizes over exactly 1 MiB show in megabytes, rounded to two places. 1,572,864 bytes
            // shows as "1.5mb", while 1,048,576 bytes falls through to "1024kb".
            if (FileSize > (1024*1024))
            {
                SizeTemp = decimal.Round((decimal)FileSize / 1024 / 1024, 2);
                item.SubItems.Add(SizeTemp.ToString()+"mb");
            }
            else
            {
                SizeTemp = decimal.Round((decimal)FileSize / 1024, 2);
                item.SubItems.Add(SizeTemp.ToString()+"kb");
            }

            // Extensions are compared in lower case. Checks that match none of the lists leave the
            // unknown icon in place.
            if (FileExt.ToLower() == "mp4" || FileExt.ToLower() == "avi")
            {
                item.ImageIndex = IconsIndexes.Video;
            }
            if (FileExt.ToLower() == "mp3" || FileExt.ToLower() == "wav")
            {
                item.ImageIndex = IconsIndexes.Audio;
            }
            if (FileExt.ToLower() == "jpg" || FileExt.ToLower() == "bmp"
                || FileExt.ToLower() == "png")
            {
                item.ImageIndex = IconsIndexes.Image;
            }

            // The progress passed is 0, so a model stored as Uploading shows "0%" until a progress
            // event rewrites the cell.
            item.SubItems.Add(GetPos(oFileModel.UploadStatus,0));
            item.SubItems.Add(oFileModel.Mp4FilePath);
            lvwFiles.Items.Add(item);
            itemList.Add(item);
        }

        /// <summary>
        /// Turns a status into the upload column text. UploadSucess is always "100%" and ignores
        /// UpdatePos; a status not listed here gives an empty string.
        /// </summary>
        private string GetPos(UploadStatus UploadStatus,int UpdatePos)
        {
            string return_data = "";
            switch (UploadStatus)
            {
                case UploadStatus.UploadSucess:
                    return_data = "100%";
                    break;
                case UploadStatus.Stop:
                    return_data = LanguageParse.GetContentByKey("96097");
                    break;
                case UploadStatus.Uploading:
                    return_data = UpdatePos.ToString() + "%";
                    break;
                case UploadStatus.Wait:
                    return_data = LanguageParse.GetContentByKey("96094");
                    break;
                case UploadStatus.Faile:
                    return_data = LanguageParse.GetContentByKey("96098");
                    break;
            }
            return return_data;
        }

        /// <summary>
        /// cureDataType is set to Uploading before loading. In that view InitListViewData reads the
        /// memory pool and ignores the status list passed by the helper.
        /// </summary>
        private void btnUploading_Click(object sender, EventArgs e)
        {
            btnUploading.Enabled = false;
            btnUploadComplete.Enabled = true;
            btnWaiting.Enabled = true;
            btnAllFile.Enabled = true;
            cureDataType = DataType.Uploading;
            UpdateUploadCompleteUiData(1); 
        }

        /// <summary>
        /// 使用内存数据，用于显示
        /// </summary>
        private void UpdateUploadingUiData(int index)
        {
            // The status list here is ignored, because InitListViewData reads the memory pool for
            // the Uploading view.
            List<UploadStatus> UploadStatusList = new List<UploadStatus>();
            UploadStatusList.Add(UploadStatus.Uploading);
            InitListViewData(UploadStatusList, index, _pageSize);
        }



        /// <summary>
        /// Disables only the active view's button, so each enabled button switches to another view.
        /// </summary>
        private void btnUploadComplete_Click(object sender, EventArgs e)
        {
            btnUploading.Enabled = true;
            btnUploadComplete.Enabled = false;
            btnWaiting.Enabled = true;
            btnAllFile.Enabled = true;
            cureDataType = DataType.UploadComplete;
            UpdateUploadCompleteUiData(1);
        }


        /// <summary>
        /// 使用数据库
        /// </summary>
        private void UpdateUploadCompleteUiData(int index)
        {
            // Filters database rows to the UploadSucess status only.
            List<UploadStatus> UploadStatusList = new List<UploadStatus>();
            UploadStatusList.Add(UploadStatus.UploadSucess);
            InitListViewData(UploadStatusList, index, _pageSize);
        }

        /// <summary>
        /// Sets the Waiting view, then loads its first page from the database.
        /// </summary>
        private void btnWaiting_Click(object sender, EventArgs e)
        {
            btnUploading.Enabled = true;
            btnUploadComplete.Enabled = true;
            btnWaiting.Enabled = false;
            btnAllFile.Enabled = true;
            cureDataType = DataType.Waiting;
            UpdateWaitingUiData(1);
        }

        /// <summary>
        /// The ALL view counts and pages database rows with no status filter.
        /// </summary>
        private void btnAllFile_Click(object sender, EventArgs e)
        {
            btnUploading.Enabled = true;
            btnUploadComplete.Enabled = true;
            btnWaiting.Enabled = true;
            btnAllFile.Enabled = false;
            cureDataType = DataType.ALL;
            InitListViewData(null, 1, _pageSize);
        }

        /// <summary>
        /// The keyword comes from txtKeywork inside InitListViewData. No view button is disabled,
        /// since search is not a left-panel view.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            btnUploading.Enabled = true;
            btnUploadComplete.Enabled = true;
            btnWaiting.Enabled = true;
            btnAllFile.Enabled = true;
            cureDataType = DataType.Search;
            InitListViewData(null, 1, _pageSize);
        }


        /// <summary>
        /// The Waiting view covers every status that is not finished: wait, failed, stopped and
        /// uploading.
        /// </summary>
        private void UpdateWaitingUiData(int index)
        {
            List<UploadStatus> UploadStatusList = new List<UploadStatus>();
            UploadStatusList.Add(UploadStatus.Wait);
            UploadStatusList.Add(UploadStatus.Faile);
            UploadStatusList.Add(UploadStatus.Stop);
            UploadStatusList.Add(UploadStatus.Uploading);
            InitListViewData(UploadStatusList, index, _pageSize);
        }

        /// <summary>
        /// 删除视频
        /// </summary>
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            DeleteItems();
        }

        /// <summary>
        /// Used by the context-menu delete and the toolbar delete. It warns and stops when nothing
        /// is selected, then asks for confirmation before any change.
        /// </summary>
        private void DeleteItems()
        {
            if (lvwFiles.SelectedItems.Count == 0)
            {
                DialogForm.Show(LanguageParse.GetContentByKey("82516"), "", MessageFormIcon.Warning, MessageFormButtons.OK);
                return;
            }

            DialogResult dialogResult = DialogForm.Show(LanguageParse.GetContentByKey("10012"), "",MessageFormIcon.Warning, MessageFormButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                foreach (ListViewItem item in lvwFiles.SelectedItems)
                {
                    if (item != null)
                    {
                        FileModel fileModel = item.Tag as FileModel;
                        if (fileModel != null)
                        {
                            // Each record is deleted by its file path, then its row is removed
                            // from the view. The page is not reloaded, and the count on the pager
                            // stays as it was.
                            DataDb.Delete(fileModel.Mp4FilePath);                        
                            lvwFiles.Items.Remove(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshing re-runs the current view's click handler. That resets the button states and
        /// goes back to page 1 instead of staying on the current page.
        /// </summary>
        private void tsbtnRefresh_Click(object sender, EventArgs e)
        {
            switch (cureDataType)
            {
                case DataType.Uploading:
                    btnUploading_Click(null, null);
                    break;
                case DataType.Waiting:
                    btnWaiting_Click(null, null);
                    break;
                case DataType.UploadComplete:
                    btnUploadComplete_Click(null, null);
                    break;
                case DataType.ALL:
                    btnAllFile_Click(null, null);
                    break;
                case DataType.Search:
                    btnSearch_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// Selection only matters while the list view has focus or HideSelection is false, and the
        /// designer sets it false, so the selected rows stay highlighted.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (object obj in lvwFiles.Items)
            {
                ((ListViewItem)obj).Selected = true;
            }
        }
        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void lvwFiles_DoubleClick(object sender, EventArgs e)
        {
            OpenFile();
        }

        /// <summary>
        /// Only the first selected row with a FileModel is opened. The player is modal, so this
        /// control waits until it closes.
        /// </summary>
        private void OpenFile()
        {
            FileModel oFileModel = null;
            if (lvwFiles.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lvwFiles.SelectedItems)
                {
                    if (item != null)
                    {
                        oFileModel = item.Tag as FileModel;
                        if (oFileModel != null)
                        {
                            break;
                        }
                    }
                }
            }

            if (oFileModel != null)
            {
                frmLocalPlayer frm = new frmLocalPlayer { VideoFilePath = oFileModel.Mp4FilePath };
                frm.ShowDialog();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteItems();
        }

        /// <summary>
        /// After a confirmed clear, the handler switches to the Search view with the current
        /// keyword text, which reloads page 1 from the cleared data.
        /// </summary>
        private void btnClearData_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = DialogForm.Show(LanguageParse.GetContentByKey("10012"), "", MessageFormIcon.Warning, MessageFormButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                DataDb.ClearData();
                this.btnSearch_Click(null,null);
            }
        }
    }
}
