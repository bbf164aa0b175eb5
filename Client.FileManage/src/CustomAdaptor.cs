/*
 * Supplies ImageListView with what it shows for each platform file: its name, a thumbnail and its
 * column values, all read from the DbFileInfo used as the item key. A key that is not a DbFileInfo
 * gets null.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Manina.Windows.Forms;
using System;
using System.Drawing;
using System.IO;

namespace Client.FileManage
{
    /// <summary>
    /// UC_RemoteFileList 的 ImageListView 项目适配器：项目的 key 是平台文件 DbFileInfo，
    /// 给出文件名、缩略图(ViewPath，UpdateMp4View 生成)和各列内容；FilePath 是文件的URL，FolderName 是它在平台上的 path。
    /// </summary>
    public class CustomAdaptor : ImageListView.ImageListViewItemAdaptor
    {
        /// <summary>
        /// 路径或URL最后一段，例如 "/a/b/c.mp4" 得 "c.mp4"
        /// </summary>
        public static string GetFileName(string path)
        {
            // null gives "", a path with no slash or backslash comes back whole, and a path ending
            // in a separator gives "".
            if (path == null)
                return "";
            int i = path.LastIndexOfAny(new char[] { '/', '\\' });
            return i < 0 ? path : path.Substring(i + 1);
        }

        public override Image GetThumbnail(object key, Size size)
        {
            DbFileInfo model = key as DbFileInfo;
            // Returns no thumbnail when the key is not a DbFileInfo, ViewPath is unset or the file
            // does not exist yet.
            if (model == null || string.IsNullOrEmpty(model.ViewPath) || !File.Exists(model.ViewPath))
                return null;
            try
            {
                // 复制一份再缩放，不占住临时文件
                using (Image img = Image.FromFile(model.ViewPath))
                {
                    // Fits the picture inside size and keeps its aspect ratio. For example,
                    // 320x240 into 100x100 takes scale 0.3125 and gives 100x75. Smaller pictures
                    // are enlarged the same way.
                    double scale = Math.Min((double)size.Width / img.Width, (double)size.Height / img.Height);
                    // Max(1) keeps a very thin picture at least one pixel wide and high.
                    return new Bitmap(img, Math.Max(1, (int)(img.Width * scale)), Math.Max(1, (int)(img.Height * scale)));
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex.Message);
                return null;
            }
        }

        public override Tuple<ColumnType, string, object>[] GetDetails(object key)
        {
            DbFileInfo model = key as DbFileInfo;
            if (model == null)
                return null;
            // Text for the Custom column: key 96041 for files labelled Important, 96040 for all
            // others.
            string lable = model.lType == (int)VideoEnum.FileLableType.Important ? LanguageParse.GetContentByKey("96041") : LanguageParse.GetContentByKey("96040");
            return new Tuple<ColumnType, string, object>[]
            {
                Tuple.Create(ColumnType.FileName, "", (object)GetFileName(model.path)),
                Tuple.Create(ColumnType.FilePath, "", (object)Utils.GetUrl(model)),
                Tuple.Create(ColumnType.FolderName, "", (object)model.path),
                Tuple.Create(ColumnType.FileSize, "", (object)((model.fileLen / 1024.0 / 1024).ToString("0.00") + " MB")),
                Tuple.Create(ColumnType.CreationDate, "", (object)model.upLoadTime),
                Tuple.Create(ColumnType.DateAccessed, "", (object)model.fileTime),
                Tuple.Create(ColumnType.Custom, "Custom", (object)lable),
                Tuple.Create(ColumnType.Description, "", (object)model.des),
                Tuple.Create(ColumnType.AlbumName, "", (object)model.workNo),
            };
        }
    }
}
