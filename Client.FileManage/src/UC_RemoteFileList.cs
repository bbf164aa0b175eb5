/*
 * Shows one page of server-side file records in an ImageListView with a pager, and lets the user
 * open, download, delete, regroup or switch the view of them through a context menu. InitFileData
 * stores the query, clears the list and starts a task that appends page parameters, fetches and
 * parses JSON, sorts by upload time, and fills the list on the UI thread through AddFiles2UI.
 * UpdateMp4View then fetches preview images for JPG and MP4 records, stamps an overlay on each and
 * refreshes the matching items. FileModelList is the shared state: menu actions map a selected
 * item back to its record by comparing the item's FolderName with the record's path. The Load
 * handler must run before items are added, because it creates the temp folder, the shared adaptor
 * and the pager subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Manina.Windows.Forms;
using Client.Comm;
using Client.DataPool;
using Client.Comm.Model;
using WinForm.UI;
using WinForm.UI.Controls;
using Client.VlcPlayer;
using Client.Comm.Language;
using Client.CommUI;
namespace Client.FileManage
{
    /// <summary>
    /// 远程文件
    /// </summary>
    public class UC_RemoteFileList : UserControl
    {
        /// <summary>
        /// Passed as the total to ucPager.InitPage when the pager moves to another page.
        /// </summary>
        private int _recordCount;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteFile;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem tmisRefresh;
        private WinForm.UI.Controls.LoadingView loadingView;
        private System.Windows.Forms.ToolStripMenuItem tsmiView;
        private System.Windows.Forms.ToolStripMenuItem tsmiThumbnail;
        private System.Windows.Forms.ToolStripMenuItem tsmiGallery;
        private System.Windows.Forms.ToolStripMenuItem tsmiPane;
        private System.Windows.Forms.ToolStripMenuItem tsmiDetails;
        private Manina.Windows.Forms.ImageListView imageListView;
        private Client.CommUI.UC_Pager ucPager;
        private System.Windows.Forms.ToolStripMenuItem tsmiDownload;

        /// <summary>
        /// 文件集合
        /// </summary>
        List<DbFileInfo> FileModelList = new List<DbFileInfo>();

        /// <summary>
        /// Folder for downloaded preview images; the Load handler creates it if it does not exist.
        /// </summary>
        string tmpPath = System.Windows.Forms.Application.StartupPath + "\\temp\\";

        string DefaultImgViewPath = System.Windows.Forms.Application.StartupPath + "\\images\\play.png";

        /// <summary>
        /// Numeric suffix for preview file names, appended after the millisecond timestamp.
        /// </summary>
        int count = 1;

        /// <summary>
        /// Receives every selected file as a Waiting download entry; the list is never empty when
        /// raised.
        /// </summary>
        public delegate void DownloadFileDelegate(List<HttpDownModel> HttpDownModelList);

        /// <summary>
        /// Raised by the download menu item only when a handler is attached.
        /// </summary>
        public event DownloadFileDelegate OnDownloadFile;

        public UC_RemoteFileList()
        {
            // Controls must exist before InitLanguage sets their texts.
            InitializeComponent();
            InitLanguage();
        }

        /// <summary>
        /// 初始语言
        /// </summary>
        public void InitLanguage()
        {
            tsmiOpenFile.Text = LanguageParse.GetContentByKey("27042");
            tsmiView.Text = LanguageParse.GetContentByKey("96002");
            tsmiThumbnail.Text = LanguageParse.GetContentByKey("96064");
            tsmiGallery.Text = LanguageParse.GetContentByKey("96065");
            tsmiPane.Text = LanguageParse.GetContentByKey("96066");
            tsmiDetails.Text = LanguageParse.GetContentByKey("1002");
            tmisRefresh.Text = LanguageParse.GetContentByKey("39818");
            tsmiDeleteFile.Text = LanguageParse.GetContentByKey("10036");

            // Columns are looked up by type here; index 4 below is the Custom column that the
            // designer adds fifth.
            imageListView.Columns[ColumnType.FileName].Text = LanguageParse.GetContentByKey("39772");
            imageListView.Columns[ColumnType.FilePath].Text = LanguageParse.GetContentByKey("39773");
            imageListView.Columns[ColumnType.FileSize].Text = LanguageParse.GetContentByKey("96072");
            imageListView.Columns[ColumnType.CreationDate].Text = LanguageParse.GetContentByKey("40101");
            imageListView.Columns[ColumnType.DateAccessed].Text = LanguageParse.GetContentByKey("40113");
            imageListView.Columns[ColumnType.Description].Text = LanguageParse.GetContentByKey("96063");
            imageListView.Columns[ColumnType.AlbumName].Text = LanguageParse.GetContentByKey("96073");
            imageListView.Columns[4].Text = LanguageParse.GetContentByKey("96041");
            tsmiDownload.Text = LanguageParse.GetContentByKey("27085");
        }

        /// <summary>
        /// One adaptor shared by all items; it is null until the Load handler runs, so items added
        /// earlier would get no adaptor.
        /// </summary>
        CustomAdaptor uriAdaptor;
        private void UC_LocalFileList_Load(object sender, EventArgs e)
        {
            uriAdaptor = new CustomAdaptor();
            if (!System.IO.Directory.Exists(tmpPath))
            {
                System.IO.Directory.CreateDirectory(tmpPath);
            }
            // Page changes from the pager reload the list through UcPager_OnGotoPage.
            ucPager.OnGotoPage += new UC_Pager.GotoPageDelegate(UcPager_OnGotoPage);
            // Delete and download stay visible only when the user holds the matching role.
            if (!Utils.GetUserRole("FILEDEL"))
            {
                tsmiDeleteFile.Visible = false;
            }
            if (!Utils.GetUserRole("FILEDOWNLOAD"))
            {
                tsmiDownload.Visible = false;
            }
        }

        /// <summary>
        /// Base query without page parameters, kept so paging and refresh can append new ones.
        /// </summary>
        string searchUrl = "";
        int _pagesize = 25;
        int _pageindex = 1;
        /// <summary>
        /// 初始化文件集合
        /// </summary>
        /// <param name="ParamUrl"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        public void InitFileData(string ParamUrl, int pageIndex, int pageSize)
        {
            // Stored before the task changes its own copy of ParamUrl, so searchUrl never carries
            // page parameters.
            searchUrl = ParamUrl;

            _pageindex = pageIndex;
            _pagesize = pageSize;
            loadingView.Start();
            loadingView.Visible = true;

            // Both collections are cleared on the calling thread before the task starts, so the
            // old page disappears at once.
            imageListView.Items.Clear();

            FileModelList.Clear();
            // Fetch, parse and thumbnail work all run on this task. Only AddFiles2UI, UpdateMp4File
            // and the item lookup in UpdateMp4View switch to the UI thread.
            Task task = new Task(() =>
            {
                // For example "list?x=1" with page 2 and size 25 becomes
                // "list?x=1&page=2&pagesize=25".
                ParamUrl += "&page=" + pageIndex + "&pagesize=" + pageSize;
                string result = Utils.GetList(ParamUrl);
                // An empty reply or a JSON empty string skips parsing and only hides the spinner.
                if (result != "" && result != "\"\"")
                {
                    ResultDto<DbFileInfo> resultend = JsonHelper.JsonToObject<ResultDto<DbFileInfo>>(result);
                    if (resultend != null && resultend.data != null && resultend.data.Count > 0)
                    {
                        ucPager.InitPage(_pagesize, _pageindex, (int)resultend.recordsTotal);
                        // Newest uploads come first; the whole list field is replaced, not
                        // appended to.
                        FileModelList = resultend.data.OrderByDescending(m => m.upLoadTime).ToList();
                        // AddFiles2UI blocks this task until the items exist, so UpdateMp4View can
                        // find them by name.
                        AddFiles2UI();
                        UpdateMp4View();
                    }
                    else
                    {
                        // No records on this page: the spinner is stopped and hidden on the UI
                        // thread.
                        UISync.Execute(() =>
                        {
                            loadingView.Stop();
                            loadingView.Visible = false;
                        });
                    }
                }
                else
                {
                    UISync.Execute(() =>
                    {
                        loadingView.Stop();
                        loadingView.Visible = false;
                    });
                }
            });
            task.Start();
        }

        delegate void AddFilesDelegate();

        /// <summary>
        /// Rebuilds all list items from FileModelList, with each record as the item key and the
        /// shared adaptor supplying its data.
        /// </summary>
        private void AddFiles2UI()
        {
            // Invoke is synchronous, so the background caller waits until the list is filled.
            if (this.InvokeRequired)
            {
                AddFilesDelegate d = AddFiles2UI;
                this.Invoke(d);
                return;
            }

            loadingView.Stop();
            imageListView.Items.Clear();
            // Layout is suspended during the bulk add and resumed once after it.
            imageListView.SuspendLayout();
            foreach (var model in FileModelList)
            {
                string name = CustomAdaptor.GetFileName(model.path);
                // When the record's devId matches a node of this type, its name is put in front of
                // the file name, e.g. "【Cam1】a.mp4".
                var curM = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.穿透式视频机, model.devId);
                if (curM != null && curM.oDvsModel != null)
                {
                    name = "【"+ curM.oDvsModel.szName + "】" + name;
                }
                imageListView.Items.Add(
                    model,
                    name, 
                    uriAdaptor     //adaptor interface object to be used for this item
                    );
            }
            imageListView.ResumeLayout();
        }
        /// <summary>
        /// 修改缩略图
        /// </summary>
        /// <param name="model"></param>
        /// <param name="imgPath"></param>
        /// <param name="index"></param>
        public delegate void AddMp4FileDelegate(DbFileInfo model, string imgPath, int index);
        /// <summary>
        /// Refreshes one item on the UI thread; called after its preview image is ready.
        /// </summary>
        private void UpdateMp4File(DbFileInfo model, string imgPath, int index)
        {
            if (this.InvokeRequired)
            {
                AddMp4FileDelegate d = UpdateMp4File;
                this.Invoke(d, new object[] { model, imgPath, index });
                return;
            }
            int count = imageListView.Items.Count;

            // Only indexes inside the list are updated; with 10 items, index 10 is skipped.
            if (count >= index && index < count)
            {
                imageListView.Items[index].Update();
            }
        }

        /// <summary>
        /// Runs on the load task; for each JPG or MP4 record it saves a preview from the record's
        /// URL, overlays an image and asks the matching list item to redraw.
        /// </summary>
        private void UpdateMp4View()
        {
            var videlList = FileModelList.Where(m => m.fType == (int)VideoEnum.FileType.JPG || m.fType == (int)VideoEnum.FileType.MP4);

            if (videlList == null)
            {
                return;
            }
            List<DbFileInfo> nlist = new List<DbFileInfo>();
            // Materializes the filter once, so the loop works on a fixed snapshot of the records.
            nlist.AddRange(videlList);
            foreach (var item in nlist)
            {
                string url = Utils.GetUrl(item);
                // Resets the suffix to 1 before it gets within 3 of int.MaxValue.
                if (count > (int.MaxValue - 3))
                {
                    count = 1;
                }
                // File name is the timestamp to the millisecond plus the suffix, e.g.
                // "<yyyyMMddHHmmssfff>1.jpg".
                string filename = tmpPath + DateTime.Now.ToString("yyyyMMddHHmmssfff") + count + ".jpg";
                Utils.SaveViewImg(url, filename);
                // Set before the existence check, so ViewPath names the expected file even when
                // the save produced nothing.
                item.ViewPath = filename;
                if (File.Exists(filename))
                {
                        // 增加视频播放图标
                        ImgWatermark.favoriteImage addimg2 = new ImgWatermark.favoriteImage();
                        addimg2.imagePath = Application.StartupPath + "\\images\\playOver.png";
                        // The overlay image is placed at (128, 88) on the preview.
                        addimg2.x = 128;
                        addimg2.y = 88;
                        string newimg = ImgWatermark.generateWinterMark(tmpPath, filename, new[] { addimg2 });
                        // The overlaid copy replaces the plain preview only when a path came back
                        // and that file exists.
                        if (newimg != "" && File.Exists(newimg))
                        {
                            item.ViewPath = newimg;
                        }

                    string FileName = CustomAdaptor.GetFileName(item.path);
                    // The lookup runs on the UI thread; Contains is used because item text may
                    // carry the device-name prefix.
                    this.Invoke(new Action(() =>
                    {
                        var curItemQuery = imageListView.Items.Where(m => m.Text.Contains(FileName));
                        if (curItemQuery != null && curItemQuery.Count() > 0)
                        {
                            var itemModel = curItemQuery.First();
                            // Already on the UI thread here, so UpdateMp4File skips its own
                            // Invoke.
                            UpdateMp4File(item, filename, itemModel.Index);
                        }
                    }));

                }
            }
            // The pause and the process kill run on the background task, not the UI thread; the
            // loop ends every process named ffmpeg.
            Thread.Sleep(5000);
           
            foreach (Process proc in Process.GetProcessesByName("ffmpeg"))
            {
                proc.Kill();
            }
        }

        /// <summary>
        /// Stores the new page and size, then reloads with the stored base query.
        /// </summary>
        private void UcPager_OnGotoPage(int PageIndex, int PageSize)
        {
            _pageindex = PageIndex;
            _pagesize = PageSize;
            InitFileData(searchUrl,_pageindex, _pagesize);
            ucPager.InitPage(PageSize, PageIndex, _recordCount);
        }
        #region 文件鼠标事件

        /// <summary>
        /// 鼠标进入控件时提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageListView_ItemHover(object sender, ItemHoverEventArgs e)
        {
            if (e.Item != null)
            {
                // Tooltip appears 10 pixels below the cursor, in this control's coordinates.
                System.Drawing.Point startPoint = this.PointToClient(Control.MousePosition);
                startPoint.Y = startPoint.Y + 10;
                // Only the text before the first '?' is shown, e.g. "a.mp4?x=1" shows "a.mp4".
                string[] strarr = e.Item.ToString().Split('?');
                toolTip1.Show(strarr[0], this, startPoint);
            }
            else
            {
                toolTip1.Hide(this);
            }
        }

        #endregion

        #region 控件事件

        private void tsmiOpenFile_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void imageListView_DoubleClick(object sender, ItemClickEventArgs e)
        {
            OpenFile();
        }

        /// <summary>
        /// Opens the first selected item by matching its FolderName to a record path; the record's
        /// type picks the viewer.
        /// </summary>
        private void OpenFile()
        {
            try
            {
                if (imageListView.SelectedItems.Count() > 0)
                {
                    string filePath = imageListView.SelectedItems[0].FilePath;
                    string strPath = imageListView.SelectedItems[0].FolderName;
                    
                    // No record with this path means the list and data are out of step, so a
                    // message is shown and nothing opens.
                    var curPathList = FileModelList.Where(m => m.path == strPath);
                    if(curPathList==null || curPathList.Count() ==0)
                    {
                        MessageBox.Show(LanguageParse.GetContentByKey("96070"));
                        return;
                    }
                    VideoEnum.FileType fType = (VideoEnum.FileType)(curPathList.First().fType);
                    
                    // JPG, MP4 and WAV open in the player in remote mode with the record attached;
                    // PNG opens in the image viewer; any other type shows a message.
                    if (fType == VideoEnum.FileType.JPG || fType == VideoEnum.FileType.MP4 || fType == VideoEnum.FileType.WAV)
                    {
                        frmPlayer player = new frmPlayer();
                        player.oDbFileInfo = curPathList.First();
                        player.VideoFilePath = filePath;
                        player.bPlayerType = frmPlayer.PlayerType.Remote;
                        player.Show();
                    }
                    else if (fType == VideoEnum.FileType.PNG)
                    {
                        frmImagesView fImagViwe = new frmImagesView();
                        fImagViwe.filePath = filePath;
                        fImagViwe.Show();
                    }
                    else
                    {
                        MessageBox.Show(LanguageParse.GetContentByKey("96071"));
                    }
                }
            }
            catch (Exception)
            { }
        }

        private void tsmiDeleteFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (imageListView.SelectedItems.Count() > 0)
                {
                    object objOperationName = LanguageParse.GetContentByKey("10012");
                    // Nothing is deleted unless the user answers Yes.
                    if (MessageBox.Show(this, Convert.ToString(objOperationName), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The selection is copied with ToList so removing items does not change
                        // the collection being looped over.
                        foreach (ImageListViewItem item in imageListView.SelectedItems.ToList())
                        {
                            // An item leaves the list only when DelFile found a record for it.
                            if (DelFile(item.FolderName))
                            {                                
                                imageListView.Items.Remove(item);
                            }
                        }


                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Marks every record whose path matches as deleted on the server; needs connection and ftp
        /// info, otherwise returns false.
        /// </summary>
        private bool DelFile(string FolderName)
        {
            if (Utils.oConnecteInfo != null && Utils.oConnecteInfo.ftp != null)
            {
                bool hasSsl = Utils.oConnecteInfo.ftp.ssl;
                string curePath = FolderName;
                // Doubled slashes are collapsed before matching, e.g. "a//b.mp4" becomes
                // "a/b.mp4".
                curePath = curePath.Replace("//", "/");
                var oNodeQuery = FileModelList.Where(m => m.path == curePath);
                if (oNodeQuery != null && oNodeQuery.Count() > 0)
                {
                    foreach (var file in oNodeQuery)
                    {
                        // Duplicate records with the same path are all flagged; true is returned
                        // regardless of the server reply.
                        Utils.GetList("Update2DelStatusById?del=1&id=" + file.id);
                    }
                    return true;
                }
            }
            return false;
        }

        private void tmisRefresh_Click(object sender, EventArgs e)
        {
            // Refresh always returns to page 1 and keeps the current page size.
            InitFileData(searchUrl, 1, _pagesize);
        }

        private void tsmiOrder_Click(object sender, EventArgs e)
        {
            // None or Descending switches to Ascending, Ascending switches to Descending; grouping
            // then uses the Custom column.
            if (imageListView.GroupOrder == Manina.Windows.Forms.SortOrder.None || imageListView.GroupOrder == Manina.Windows.Forms.SortOrder.Descending)
            {
                imageListView.GroupOrder = Manina.Windows.Forms.SortOrder.Ascending;
            }
            else
            {
                imageListView.GroupOrder = Manina.Windows.Forms.SortOrder.Descending;
            }
            imageListView.GroupColumn = ColumnType.Custom;
        }

        /// <summary>
        /// 缩略图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiThumbnail_Click(object sender, EventArgs e)
        {
            imageListView.View = Manina.Windows.Forms.View.Thumbnails;
        }

        /// <summary>
        /// 展览式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiGallery_Click(object sender, EventArgs e)
        {
            imageListView.View = Manina.Windows.Forms.View.Gallery;
        }

        /// <summary>
        /// 窗口式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPane_Click(object sender, EventArgs e)
        {
            imageListView.View = Manina.Windows.Forms.View.Pane;
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiDetails_Click(object sender, EventArgs e)
        {
            imageListView.View = Manina.Windows.Forms.View.Details;
        }

        private void imageListView_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// 下载远程文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiDownload_Click(object sender, EventArgs e)
        {
            List<HttpDownModel> HttpDownModelList = new List<HttpDownModel>();
            if (imageListView.SelectedItems.Count() > 0)
            {
                foreach (ImageListViewItem item in imageListView.SelectedItems)
                {
                    string filePath = item.FilePath;
                    // FilePath must be an absolute URI, otherwise the Uri constructor throws.
                    Uri uri = new Uri(filePath);
                    // The last path segment is the file name, e.g. "/files/b.mp4" gives "b.mp4".
                    string fileName = uri.Segments[uri.Segments.Length - 1];

                    HttpDownModel oHttpDown = new HttpDownModel();
                    oHttpDown.DownloadStatus = VideoEnum.DownloadStatus.Waiting;
                    oHttpDown.DownLoadTime = DateTime.Now;
                    oHttpDown.fileName = fileName;
                    oHttpDown.FilePath = filePath;
                    HttpDownModelList.Add(oHttpDown);
                }
            }

            // Raised only when a handler is attached and at least one file was selected.
            if (OnDownloadFile != null && HttpDownModelList.Count > 0)
            { //委托
                OnDownloadFile(HttpDownModelList);
            }

        }
        #endregion


        #region 窗体生成代码
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components created by the designer are disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader imageListViewColumnHeader1 = new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.FileName, "文件", 350, 0, true);
            Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader imageListViewColumnHeader2 = new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.FileSize, "文件大小", 100, 1, true);
            Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader imageListViewColumnHeader3 = new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.CreationDate, "上传时间", 130, 2, true);
            Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader imageListViewColumnHeader4 = new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.DateAccessed, "创建时间", 130, 3, true);
            Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader imageListViewColumnHeader5 = new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Custom, "Custom", "是否重点标识", 100, 4, true);
            Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader imageListViewColumnHeader6 = new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.Description, "说明", 100, 5, true);
            Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader imageListViewColumnHeader7 = new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.AlbumName, "工单号", 100, 6, true);
            Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader imageListViewColumnHeader8 = new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader(Manina.Windows.Forms.ColumnType.FilePath, "Path", 500, 7, true);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiThumbnail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGallery = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPane = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tmisRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.loadingView = new WinForm.UI.Controls.LoadingView();
            this.imageListView = new Manina.Windows.Forms.ImageListView();
            this.ucPager = new Client.CommUI.UC_Pager();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenFile,
            this.tsmiView,
            this.tsmiDownload,
            this.tmisRefresh,
            this.tsmiDeleteFile});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 114);
            // 
            // tsmiOpenFile
            // 
            this.tsmiOpenFile.Name = "tsmiOpenFile";
            this.tsmiOpenFile.Size = new System.Drawing.Size(100, 22);
            this.tsmiOpenFile.Text = "打开";
            this.tsmiOpenFile.Click += new System.EventHandler(this.tsmiOpenFile_Click);
            // 
            // tsmiView
            // 
            this.tsmiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiThumbnail,
            this.tsmiDetails,
            this.tsmiGallery,
            this.tsmiPane});
            this.tsmiView.Name = "tsmiView";
            this.tsmiView.Size = new System.Drawing.Size(100, 22);
            this.tsmiView.Text = "查看";
            // 
            // tsmiThumbnail
            // 
            this.tsmiThumbnail.Name = "tsmiThumbnail";
            this.tsmiThumbnail.Size = new System.Drawing.Size(124, 22);
            this.tsmiThumbnail.Text = "缩略图";
            this.tsmiThumbnail.Click += new System.EventHandler(this.tsmiThumbnail_Click);
            // 
            // tsmiDetails
            // 
            this.tsmiDetails.Name = "tsmiDetails";
            this.tsmiDetails.Size = new System.Drawing.Size(124, 22);
            this.tsmiDetails.Text = "列表";
            this.tsmiDetails.Click += new System.EventHandler(this.tsmiDetails_Click);
            // 
            // tsmiGallery
            // 
            this.tsmiGallery.Name = "tsmiGallery";
            this.tsmiGallery.Size = new System.Drawing.Size(124, 22);
            this.tsmiGallery.Text = "展馆式";
            this.tsmiGallery.Click += new System.EventHandler(this.tsmiGallery_Click);
            // 
            // tsmiPane
            // 
            this.tsmiPane.Name = "tsmiPane";
            this.tsmiPane.Size = new System.Drawing.Size(124, 22);
            this.tsmiPane.Text = "窗玻璃式";
            this.tsmiPane.Click += new System.EventHandler(this.tsmiPane_Click);
            // 
            // tsmiDownload
            // 
            this.tsmiDownload.Name = "tsmiDownload";
            this.tsmiDownload.Size = new System.Drawing.Size(100, 22);
            this.tsmiDownload.Text = "下载";
            this.tsmiDownload.Click += new System.EventHandler(this.tsmiDownload_Click);
            // 
            // tmisRefresh
            // 
            this.tmisRefresh.Name = "tmisRefresh";
            this.tmisRefresh.Size = new System.Drawing.Size(100, 22);
            this.tmisRefresh.Text = "刷新";
            this.tmisRefresh.Click += new System.EventHandler(this.tmisRefresh_Click);
            // 
            // tsmiDeleteFile
            // 
            this.tsmiDeleteFile.Name = "tsmiDeleteFile";
            this.tsmiDeleteFile.Size = new System.Drawing.Size(100, 22);
            this.tsmiDeleteFile.Text = "删除";
            this.tsmiDeleteFile.Click += new System.EventHandler(this.tsmiDeleteFile_Click);
            // 
            // loadingView
            // 
            this.loadingView.BackColor = System.Drawing.Color.Black;
            this.loadingView.Enabled = false;
            this.loadingView.Location = new System.Drawing.Point(3, 3);
            this.loadingView.Name = "loadingView";
            this.loadingView.Size = new System.Drawing.Size(57, 57);
            this.loadingView.TabIndex = 2;
            this.loadingView.Text = "loadingView1";
            // 
            // imageListView
            // 
            this.imageListView.AllowDuplicateFileNames = true;            
            imageListViewColumnHeader1.Comparer = null;
            imageListViewColumnHeader1.DisplayIndex = 0;
            imageListViewColumnHeader1.Grouper = null;
            imageListViewColumnHeader1.Key = "";
            imageListViewColumnHeader1.Text = "文件";
            imageListViewColumnHeader1.Type = Manina.Windows.Forms.ColumnType.FileName;
            imageListViewColumnHeader1.Width = 350;
            imageListViewColumnHeader2.Comparer = null;
            imageListViewColumnHeader2.DisplayIndex = 1;
            imageListViewColumnHeader2.Grouper = null;
            imageListViewColumnHeader2.Key = "";
            imageListViewColumnHeader2.Text = "文件大小";
            imageListViewColumnHeader2.Type = Manina.Windows.Forms.ColumnType.FileSize;
            imageListViewColumnHeader3.Comparer = null;
            imageListViewColumnHeader3.DisplayIndex = 2;
            imageListViewColumnHeader3.Grouper = null;
            imageListViewColumnHeader3.Key = "";
            imageListViewColumnHeader3.Text = "上传时间";
            imageListViewColumnHeader3.Type = Manina.Windows.Forms.ColumnType.CreationDate;
            imageListViewColumnHeader3.Width = 130;
            imageListViewColumnHeader4.Comparer = null;
            imageListViewColumnHeader4.DisplayIndex = 3;
            imageListViewColumnHeader4.Grouper = null;
            imageListViewColumnHeader4.Key = "";
            imageListViewColumnHeader4.Text = "创建时间";
            imageListViewColumnHeader4.Type = Manina.Windows.Forms.ColumnType.DateAccessed;
            imageListViewColumnHeader4.Width = 130;
            imageListViewColumnHeader5.Comparer = null;
            imageListViewColumnHeader5.DisplayIndex = 4;
            imageListViewColumnHeader5.Grouper = null;
            imageListViewColumnHeader5.Key = "Custom";
            imageListViewColumnHeader5.Text = "是否重点标识";
            imageListViewColumnHeader5.Type = Manina.Windows.Forms.ColumnType.Custom;
            imageListViewColumnHeader6.Comparer = null;
            imageListViewColumnHeader6.DisplayIndex = 5;
            imageListViewColumnHeader6.Grouper = null;
            imageListViewColumnHeader6.Key = "";
            imageListViewColumnHeader6.Text = "说明";
            imageListViewColumnHeader6.Type = Manina.Windows.Forms.ColumnType.Description;
            imageListViewColumnHeader7.Comparer = null;
            imageListViewColumnHeader7.DisplayIndex = 6;
            imageListViewColumnHeader7.Grouper = null;
            imageListViewColumnHeader7.Key = "";
            imageListViewColumnHeader7.Text = "工单号";
            imageListViewColumnHeader7.Type = Manina.Windows.Forms.ColumnType.AlbumName;
            imageListViewColumnHeader8.Comparer = null;
            imageListViewColumnHeader8.DisplayIndex = 7;
            imageListViewColumnHeader8.Grouper = null;
            imageListViewColumnHeader8.Key = "";
            imageListViewColumnHeader8.Type = Manina.Windows.Forms.ColumnType.FilePath;
            imageListViewColumnHeader8.Width = 500;
            this.imageListView.Columns.AddRange(new Manina.Windows.Forms.ImageListView.ImageListViewColumnHeader[] {
            imageListViewColumnHeader1,
            imageListViewColumnHeader2,
            imageListViewColumnHeader3,
            imageListViewColumnHeader4,
            imageListViewColumnHeader5,
            imageListViewColumnHeader6,
            imageListViewColumnHeader7,
            imageListViewColumnHeader8});
            this.imageListView.ContextMenuStrip = this.contextMenuStrip1;
            this.imageListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageListView.Location = new System.Drawing.Point(0, 0);
            this.imageListView.Name = "imageListView";
            this.imageListView.PersistentCacheDirectory = "";
            this.imageListView.PersistentCacheSize = ((long)(100));
            this.imageListView.Size = new System.Drawing.Size(1035, 619);
            this.imageListView.TabIndex = 3;
            this.imageListView.ThumbnailSize = new System.Drawing.Size(200, 200);
            this.imageListView.UseWIC = false;
            this.imageListView.ItemClick += new Manina.Windows.Forms.ItemClickEventHandler(this.imageListView_ItemClick);
            this.imageListView.ItemHover+=new ItemHoverEventHandler(imageListView_ItemHover);
            this.imageListView.ItemDoubleClick += new Manina.Windows.Forms.ItemDoubleClickEventHandler(this.imageListView_DoubleClick);
            // 
            // ucPager
            // 
            this.ucPager.BackColor = System.Drawing.Color.White;
            this.ucPager.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucPager.Location = new System.Drawing.Point(0, 619);
            this.ucPager.Name = "ucPager";
            this.ucPager.Size = new System.Drawing.Size(1035, 36);
            this.ucPager.TabIndex = 8;
            // 
            // UC_RemoteFileList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.loadingView);
            this.Controls.Add(this.imageListView);
            this.Controls.Add(this.ucPager);
            this.Name = "UC_RemoteFileList";
            this.Size = new System.Drawing.Size(1035, 655);
            this.Load += new System.EventHandler(this.UC_LocalFileList_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
