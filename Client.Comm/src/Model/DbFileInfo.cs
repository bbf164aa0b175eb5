/*
 * Describes one stored media file record: its device, server address and path, work number, file
 * time, size, integer type codes, coordinates, group and description, the path used for playback,
 * and source and storage codes.
 */
using System;

namespace Client.Comm.Model
{
    public class DbFileInfo
    {
        public string id { get; set; }

        public string devId { get; set; }

        public string ip { get; set; }

        public int port { get; set; }

        public string path { get; set; }

        public string workNo { get; set; }

        /// <summary>
        ///  文件时间
        /// </summary>
        public DateTime fileTime { get; set; }

        /// <summary>
        /// fileLen is a long, so sizes above int.MaxValue (about 2 GB) still fit.
        /// </summary>
        public long fileLen { get; set; }

        public int fType { get; set; }

        public int lType { get; set; }

        /// <summary>
        /// 软件触发上传
        /// </summary>
        public DateTime upLoadTime = DateTime.Now;

        public double lng { get; set; }

        public double lat { get; set; }

        public string gId { get; set; }

        public string des { get; set; }

        /// <summary>
        /// 上传地址、用于回放视频
        /// </summary>
        public string ViewPath { get; set; }

        /// <summary>
        /// 0：来自MCS ， 1:来自PDT
        /// </summary>
        public int source { get; set; }


        /// <summary>
        /// 储存类型，FTP，OSS
        /// </summary>
        public int storeType { get; set; }

        public string OpenUrl { get; set; }
    }
}
