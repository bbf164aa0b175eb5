/*
 * Holds one AI result for a device: the time, a numeric AiType, image data as a string and a
 * resource URL.
 */
using System;

namespace Client.Comm.Model
{
    public class AiCallBackModel
    {
        public DateTime datetime { get; set; }
        public int AiType { get; set; }
        public string devId { get; set; }
        public string imgData { get; set; }
        public string resUrl { get; set; }
    }
}
