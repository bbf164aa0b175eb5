/*
 * Describes one local media file entry: its type, preview image path, MP4 path, device, time and
 * upload state.
 */
using System;

namespace Client.Comm.Model
{
    public class FileModel
    {
        /// <summary>
        /// A plain public field, not a property, that defaults to no label.
        /// </summary>
        public VideoEnum.FileLableType isKeyFile = VideoEnum.FileLableType.None;
        public int Id { get; set; }
        public VideoEnum.FileType FileType { get; set; }
        public string ImgViewPath { get; set; }
        public string Mp4FilePath { get; set; }
        public DateTime FileDateTime { get; set; }
        public string DevId { get; set; }
        public string FileName { get; set; }
        public int UpdatePos { get; set; }
        public VideoEnum.UploadStatus UploadStatus { get; set; }

        /// <summary>
        /// 当视频上传成功  视频文件不为空   图片文件可为空 由客户端主动生成 也可以视频服务上传-生成
        /// </summary>
        public bool ImgExist = false;


        /// <summary>
        /// Also a plain field. It starts empty, and ImgExist starts false.
        /// </summary>
        public string ftpPath = "";
    }
}
