/*
 * Names a device, a file path and a start time.
 */
using System;

namespace Client.Comm.Model
{
    public class UploadFileModel
    {
        public string devId { get; set; }
        public string path { get; set; }
        public DateTime startTime { get; set; }
    }
}
