/*
 * Payload of the "download" request, filled in by DownLoadFile.MTcpSocketClient_OnOpened from the
 * stored download model plus the session token and fixed clientType, downloadType and transtType
 * values.
 */
namespace Client.FileManage.Gb28181Down.Model
{
    public class downloadModel
    {
        public string devId
        {
            get;
            set;
        }

        public string channelId
        {
            get;
            set;
        }

        public string fileName
        {
            get;
            set;
        }

        public string startTime
        {
            get;
            set;
        }

        public string endTime
        {
            get;
            set;
        }

        public string fileId
        {
            get;
            set;
        }

        public string sessionId
        {
            get;
            set;
        }

        public string token
        {
            get;
            set;
        }

        public string transtType
        {
            get;
            set;
        }

        public int clientType
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike the other members this is a field with a default of 1; the request builder also
        /// sets it to 1 explicitly.
        /// </summary>
        public int downloadType = 1;
    }
}
