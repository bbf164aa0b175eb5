/*
 * Composites small images onto a copy of a source picture and writes the result as a JPEG file,
 * returning its path. Every failure ends in an error log entry and an empty string.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Client.Comm
{
    /// <summary>
    /// 在图片上叠加小图（如视频预览图上的播放图标）
    /// </summary>
    public class ImgWatermark
    {
        public class favoriteImage
        {
            public string imagePath;
            public int x;
            public int y;
        }

        /// <summary>
        /// 把 fi 中的图片依次画到 tmpPath 图片的 (x, y) 处，存为 JPEG。
        /// savePicPath 是文件路径时存到该文件；是目录（以路径分隔符结尾或已存在的目录）时在其中新建文件。
        /// 返回保存的文件路径，失败时返回空串。
        /// </summary>
        public static string generateWinterMark(string savePicPath, string tmpPath, favoriteImage[] fi)
        {
            try
            {
                string target = savePicPath;
                if (savePicPath.EndsWith("\\") || savePicPath.EndsWith("/") || Directory.Exists(savePicPath))
                {
                    // Example: savePicPath D:\out\ and tmpPath shot.png give D:\out\shot_wm.jpg,
                    // because the name is appended by plain concatenation.
                    target = savePicPath + Path.GetFileNameWithoutExtension(tmpPath) + "_wm.jpg";
                }
                using (Image src = Image.FromFile(tmpPath))
                using (Bitmap bmp = new Bitmap(src.Width, src.Height))
                {
                    // Drawing onto a new bitmap of the source's size, rather than onto the loaded
                    // image, leaves the source file untouched and gives a canvas that
                    // Graphics.FromImage accepts even for indexed-colour sources.
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.DrawImage(src, 0, 0, src.Width, src.Height);
                        if (fi != null)
                        {
                            foreach (favoriteImage item in fi)
                            {
                                // Null entries and marks whose file is missing are skipped, so one
                                // bad entry does not stop the rest.
                                if (item == null || !File.Exists(item.imagePath)) continue;
                                using (Image mark = Image.FromFile(item.imagePath.Replace('\\', Path.DirectorySeparatorChar)))
                                {
                                    g.DrawImage(mark, item.x, item.y, mark.Width, mark.Height);
                                }
                            }
                        }
                    }
                    bmp.Save(target, ImageFormat.Jpeg);
                }
                return target;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("generateWinterMark:" + ex.Message);
                return "";
            }
        }
    }
}
