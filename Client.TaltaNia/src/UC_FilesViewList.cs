/*
 * Fills a list view with file rows, either from one folder or from a recursive search of the
 * storage tree filtered by search criteria, and opens a row's file in a player dialog. Callers set
 * isSearch together with floderPath or oCureRearchModel, then call InitFileData, which clears the
 * list and picks the mode. In search mode SearchFiles walks folders depth-first, and each file's
 * model from Utils.GetFileModel must pass IsMatch before AddFile2Ui adds a row whose Tag holds the
 * full path. The static DeleteFile removes a file, its thumbnail and its DataDb record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Client.Data;
using static Client.Comm.VideoEnum;

namespace Client.TaltaNia
{
    /// <summary>
    /// Local file view of UC_filesManage: lists the files of floderPath, or with isSearch the files
    /// under the storage folder that match oCureRearchModel. A double-click plays the file.
    /// </summary>
    public partial class UC_FilesViewList : UserControl
    {
        /// <summary>
        /// Filter criteria that IsMatch checks against each file's model.
        /// </summary>
        public class SearchModel
        {
            public DateTime StartTime { get; set; }
            public DateTime EndTime { get; set; }
            public string keywork { get; set; }
            /// <summary>
            /// Folder relative to RunConfig.DevSourcePath, e.g. "\Cam1".
            /// </summary>
            public string devId { get; set; }
            public FileType bFileType { get; set; }
            public FileLableType lableFileType { get; set; }
        }

        /// <summary>
        /// Chooses which field InitFileData reads: floderPath when false, oCureRearchModel when
        /// true.
        /// </summary>
        public bool isSearch = false;
        public string floderPath = "";
        public SearchModel oCureRearchModel = null;

        public UC_FilesViewList()
        {
            InitializeComponent();
            InitLanguage();
        }

        /// <summary>
        /// The header order here matches the order of the sub-items added in AddFile2Ui.
        /// </summary>
        public void InitLanguage()
        {
            colName.Text = LanguageParse.GetContentByKey("69101");
            colTime.Text = LanguageParse.GetContentByKey("1007");
            colType.Text = LanguageParse.GetContentByKey("16111");
            colSize.Text = LanguageParse.GetContentByKey("27022");
            colPath.Text = LanguageParse.GetContentByKey("39773");
        }

        public void InitFileData()
        {
            // Cleared on every call, so a repeated call replaces the rows instead of appending to
            // them.
            lvwFiles.Items.Clear();
            if (!isSearch)
            {
                if (Directory.Exists(floderPath))
                {
                    foreach (string file in Directory.GetFiles(floderPath))
                    {
                        // Folder mode applies no filter and lists no subfolders.
                        AddFile2Ui(file, Utils.GetFileModel(file));
                    }
                }
                return;
            }
            if (oCureRearchModel == null)
            {
                return;
            }
            string rootPath = LocalConfig.RunConfig.DevSourcePath;
            // Plain concatenation, so devId must carry its own leading separator: "D:\Data" +
            // "\Cam1" gives "D:\Data\Cam1".
            string devPath = rootPath + oCureRearchModel.devId;
            // With an empty devId or a missing device folder, the search falls back to the whole
            // storage root.
            if (!string.IsNullOrEmpty(oCureRearchModel.devId) && Directory.Exists(devPath))
            {
                rootPath = devPath;
            }
            if (Directory.Exists(rootPath))
            {
                SearchFiles(rootPath);
            }
        }

        private void SearchFiles(string path)
        {
            foreach (string file in Directory.GetFiles(path))
            {
                FileModel oFileModel = Utils.GetFileModel(file);
                if (IsMatch(oFileModel, oCureRearchModel))
                {
                    AddFile2Ui(file, oFileModel);
                }
            }
            foreach (string dir in Directory.GetDirectories(path))
            {
                // The thumbnail folder holds no recorded files.
                if (new DirectoryInfo(dir).Name != "_mp4fileImgView_")
                {
                    // Recurses into every other subfolder, however deep.
                    SearchFiles(dir);
                }
            }
        }

        /// <summary>
        /// Time range, keyword in the file name (ignoring case), file type and key-file label.
        /// </summary>
        private static bool IsMatch(FileModel oFileModel, SearchModel model)
        {
            // Both bounds are inclusive, so a file stamped exactly at StartTime or EndTime still
            // matches.
            if (oFileModel.FileDateTime < model.StartTime || oFileModel.FileDateTime > model.EndTime)
            {
                return false;
            }
            // A null or empty keyword matches every name.
            if (!string.IsNullOrEmpty(model.keywork) && oFileModel.FileName.IndexOf(model.keywork, StringComparison.OrdinalIgnoreCase) < 0)
            {
                return false;
            }
            bool isVideo = oFileModel.FileType == FileType.video || oFileModel.FileType == FileType.video_asf;
            bool isPic = oFileModel.FileType == FileType.img;
            // Any bFileType not named in this chain accepts every file type;
            // DevClientFileType_UnKnow keeps only files that are neither video nor image.
            if (model.bFileType == FileType.DevClientFileType_Main_Av || model.bFileType == FileType.DevClientFileType_Sub_Av)
            {
                if (!isVideo) return false;
            }
            else if (model.bFileType == FileType.DevClientFileType_Main_Pic)
            {
                if (!isPic) return false;
            }
            else if (model.bFileType == FileType.DevClientFileType_UnKnow)
            {
                if (isVideo || isPic) return false;
            }
            // Any other label value accepts labelled and unlabelled files alike.
            if (model.lableFileType == FileLableType.File_Lable)
            {
                return oFileModel.isKeyFile == FileLableType.Akey;
            }
            if (model.lableFileType == FileLableType.File_Un_Lable)
            {
                return oFileModel.isKeyFile != FileLableType.Akey;
            }
            return true;
        }

        private void AddFile2Ui(string filePath, FileModel oFileModel)
        {
            ListViewItem item = new ListViewItem(oFileModel.FileName) { Tag = filePath };
            item.SubItems.Add(oFileModel.FileDateTime.ToString());
            // The extension without its dot, followed by a localized suffix, e.g. "mp4" plus the
            // text for key 27015.
            item.SubItems.Add(Path.GetExtension(oFileModel.FileName).TrimStart('.') + LanguageParse.GetContentByKey("27015"));
            long FileSize = new FileInfo(filePath).Length;
            // Kilobytes rounded to at most two places: 1536 bytes gives "1.5kb", and 1000 bytes
            // gives 0.9765625, shown as "0.98kb".
            item.SubItems.Add(decimal.Round((decimal)FileSize / 1024, 2).ToString() + "kb");
            item.SubItems.Add(filePath);
            lvwFiles.Items.Add(item);
        }

        /// <summary>
        /// Deletes a local file together with its thumbnail and its entry in the upload queue.
        /// </summary>
        public static void DeleteFile(string str)
        {
            // Read before the delete, so the thumbnail path is still known afterwards.
            FileModel oFileModel = Utils.GetFileModel(str);
            if (File.Exists(str))
            {
                File.Delete(str);
            }
            // The comparison with str avoids deleting the same file a second time when the
            // thumbnail path is the file itself.
            if (oFileModel != null && oFileModel.ImgViewPath != null && oFileModel.ImgViewPath != str && File.Exists(oFileModel.ImgViewPath))
            {
                File.Delete(oFileModel.ImgViewPath);
            }
            // Runs whether or not the file existed on disk, so a stale record is removed too.
            DataDb.Delete(str);
        }

        private void lvwFiles_DoubleClick(object sender, EventArgs e)
        {
            if (lvwFiles.SelectedItems.Count > 0)
            {
                // Only the first selected row is played; its Tag is the full path stored by
                // AddFile2Ui.
                frmLocalPlayer frm = new frmLocalPlayer { VideoFilePath = (string)lvwFiles.SelectedItems[0].Tag };
                // Modal: the list is blocked until the player closes.
                frm.ShowDialog();
            }
        }
    }
}
