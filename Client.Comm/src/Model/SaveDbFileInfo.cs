/*
 * Describes one file record: the owning device, host ip and port, path, work number, time, length,
 * numeric file and label types, lng and lat, group id, source and description.
 */
using System;

namespace Client.Comm.Model
{
    public class SaveDbFileInfo
    {
        public string devId { get; set; }
        public string ip { get; set; }
        public int port { get; set; }
        public string path { get; set; }
        public string workNo { get; set; }
        public DateTime fileTime { get; set; }
        public long fileLen { get; set; }
        public int fType { get; set; }
        public int lType { get; set; }
        public double lng { get; set; }
        public double lat { get; set; }
        public string gId { get; set; }
        public int source { get; set; }
        public string des { get; set; }
    }
}
