/*
 * One entry of a remote file listing: name, type text, size, time and icon index.
 */
using System;

namespace Client.Comm.Model
{
    public class FtpFileModel
    {
        public string name { get; set; }
        public string type { get; set; }
        public long size { get; set; }
        public DateTime time { get; set; }
        public VideoEnum.IconsIndexes fileType { get; set; }
    }
}
