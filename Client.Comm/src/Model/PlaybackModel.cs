/*
 * PlaybackModel describes playing back one recording: session and operation ids, device and
 * channel, server address and credentials, file name, a DateTime range, record type, location,
 * target window and cell, stream type and a thumbnail server. SearchFileModel describes a
 * recording search on the same kind of server, adding file type, routing and paging.
 */
using System;

namespace Client.Comm.Model
{
    public class PlaybackModel
    {
        public string sSessionID { get; set; }

        public string sOptID { get; set; }

        public string DeviceId { get; set; }

        /// <summary>
        /// ChannelNum is a string here, while SearchFileModel uses the int nChannelNum, so moving a
        /// channel between them needs a conversion.
        /// </summary>
        public string ChannelNum { get; set; }

        public int nConnType { get; set; }

        public string IpAddress { get; set; }

        public int Port { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string FileName { get; set; }
        
        public string DeviceType { get; set; }
        
        public DateTime StartTime { get; set; }
        
        public DateTime EndTime { get; set; }
        
        public int RecordType { get; set; }
        
        public int Location { get; set; }
        
        public int playWnd { get; set; }

        /// <summary>
        /// 现在在另个子控件播
        /// </summary>
        public int CellIndex { get; set; }
        
        public int PlayType { get; set; }

        public string AvName { get; set; }

        /// <summary>
        /// ModelEx is a string while Ex is an object, so only Ex can carry a structured value
        /// without serializing it first.
        /// </summary>
        public string ModelEx { get; set; }

        public int ServerId { get; set; }

        public string ThumbnailServerIp { get; set; }

        public int ThumbnailServerPort { get; set; }

        public int StreamType { get; set; }

        public object Ex { get; set; }
    }

    public class SearchFileModel
    {
        public string sSessionID { get; set; }

        public string sOptID { get; set; }

        public string DeviceId { get; set; }

        /// <summary>
        /// nChannelNum picks a starting channel and ChnnelCount says how many channels the search
        /// spans.
        /// </summary>
        public int nChannelNum { get; set; }

        public int ChnnelCount { get; set; }

        public int nConnType { get; set; }

        public string IpAddress { get; set; }

        public int Port { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string AvName { get; set; }

        public string DeviceType { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public int RecordType { get; set; }

        public int Location { get; set; }

        public int FileType { get; set; }

        public int Routing { get; set; }

        /// <summary>
        /// PageNo and PageSize split search results into pages.
        /// </summary>
        public int PageNo { get; set; }

        public int PageSize { get; set; }

        public int windowIndex { get; set; }

        /// <summary>
        /// Thumbnail server address and port have the same names and types as in PlaybackModel, so
        /// they can be copied across directly.
        /// </summary>
        public string ThumbnailServerIp { get; set; }

        public int ThumbnailServerPort { get; set; }
    }
}
