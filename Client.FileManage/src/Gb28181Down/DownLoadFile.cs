/*
 * Downloads one recording over TCP into an MP4 file. The constructor wires a TcpSocketClient and
 * an Mp4Writer together, Start connects and starts the writer, and once the socket opens a JSON
 * "download" request is sent. Each received packet is sorted by message type into either an auth
 * result or a video or audio frame; frames have their header stripped and are queued on the
 * writer. The socket, the writer and this class report to each other through events, all funnelled
 * to OnDownLoadStatus, and the handlers unhook one another before stopping so a close on one side
 * does not bounce back to the other.
 */
using Client.Comm;
using Client.Comm.Model;
using Client.Comm.Net;
using Client.FileManage.Gb28181Down.Model;
using RequestModel = Client.FileManage.Gb28181Down.Model.RequestModel;
using System;
using System.Text;

namespace Client.FileManage.Gb28181Down
{
    public class DownLoadFile
    {
        /// <summary>
        /// Mp4Writer raises NoDataReceive from its Stop whenever its video queue is empty, so this
        /// value also marks a finished or stopped download, not only an empty one.
        /// </summary>
        public enum DownloadStatus
        {
            none,  //无
            AuthOK,//授权成功
            AuthError,  //授权失败
            DownloadSocketClose,//客户端socket断开
            DownloadSocketOpened,//客户端socket连接成功
            Downloading,//下载中
            NoDataReceive,//下载未收到数据
        };

        public delegate void DownLoadStatusDelegate(DownLoadFile oDownLoadFile, DownloadStatus mDownloadStatus);
        public event DownLoadStatusDelegate OnDownLoadStatus;

        private TcpSocketClient mTcpSocketClient;
        private GbDevDownloadModel _oGbDevDownloadModel;
        /// <summary>
        /// Set by the first audio or video frame so Downloading is raised once per instance;
        /// nothing here resets it.
        /// </summary>
        private bool isCallBackDownloading = false;
        public Mp4Writer mMp4Writer;
        public GbDevDownloadModel GbDevDownloadModel
        {
            get { return _oGbDevDownloadModel; }
            set { _oGbDevDownloadModel = value; }
        }

        public DownLoadFile(GbDevDownloadModel oGbDevDownloadModel, string downPath)
        {
            _oGbDevDownloadModel = oGbDevDownloadModel;
            mTcpSocketClient = new TcpSocketClient();
            mTcpSocketClient.IpAddress = oGbDevDownloadModel.serverIp;
            mTcpSocketClient.Port = oGbDevDownloadModel.serverPort;
            mTcpSocketClient.OnClosed += MTcpSocketClient_OnClosed;
            mTcpSocketClient.OnDataPacketAccept += MTcpSocketClient_OnDataPacketAccept;
            mTcpSocketClient.OnOpened += MTcpSocketClient_OnOpened;

            mMp4Writer = new Mp4Writer(downPath);
            mMp4Writer.OnDownLoadStatus += MMp4Writer_OnDownLoadStatus;
        }

        /// <summary>
        /// When the writer reports NoDataReceive, the socket is disconnected. OnClosed is unhooked
        /// first so the disconnect does not run MTcpSocketClient_OnClosed, which would stop the
        /// writer again and raise DownloadSocketClose.
        /// </summary>
        private void MMp4Writer_OnDownLoadStatus(DownloadStatus mDownloadStatus)
        {
            FireOnDownLoadStatus(mDownloadStatus);
            if (mDownloadStatus == DownloadStatus.NoDataReceive && mTcpSocketClient != null)
            {
                mTcpSocketClient.OnClosed -= MTcpSocketClient_OnClosed;
                this.mTcpSocketClient.Disconnect();
            }
        }

        /// <summary>
        /// Connect returns at once because the connection is made on a task; the writer's consumers
        /// start polling their empty queues straight away.
        /// </summary>
        public void Start()
        {
            this.mTcpSocketClient.Connect();
            this.mMp4Writer.Start();
        }

        /// <summary>
        /// Disconnect runs while mMp4Writer is still set, so if the socket held a connection and
        /// the close handler is attached, that handler stops the writer and raises
        /// DownloadSocketClose; the writer is then stopped again directly and the references are
        /// cleared. Exceptions are swallowed and 200 is returned in every case.
        /// </summary>
        public int Stop()
        {
            try 
            { 
                this.mTcpSocketClient.Disconnect(); 
                this.mTcpSocketClient = null;
                this.mMp4Writer.Stop();
                this.mMp4Writer = null;
                this.GbDevDownloadModel = null;
            }
            catch(Exception)
            { }
            return 200;
        }

        /// <summary>
        /// Acts only while the writer exists, so after Stop has cleared it a late close raises
        /// nothing. The writer's status handler is unhooked before its Stop, because Stop raises
        /// NoDataReceive and MMp4Writer_OnDownLoadStatus would otherwise disconnect the socket
        /// again.
        /// </summary>
        private void MTcpSocketClient_OnClosed(TcpSocketClient mTcpSocketClient)
        {
            if (mMp4Writer != null)
            {
                mMp4Writer.OnDownLoadStatus -= MMp4Writer_OnDownLoadStatus;
                mMp4Writer.Stop();
                FireOnDownLoadStatus(DownloadStatus.DownloadSocketClose);
            }
        }

        /// <summary>
        /// Runs on the socket's connect task right after the connection is made. Builds the
        /// download request from the stored model, adds the session token and the fixed client,
        /// download and transport values, and sends it.
        /// </summary>
        private void MTcpSocketClient_OnOpened(TcpSocketClient mTcpSocketClient)
        {
            FireOnDownLoadStatus(DownloadStatus.DownloadSocketOpened);
            downloadModel oDownloadModel = new downloadModel();
            oDownloadModel.sessionId = _oGbDevDownloadModel.sessionId;
            oDownloadModel.channelId = _oGbDevDownloadModel.channelId;
            oDownloadModel.clientType = 1;
            oDownloadModel.devId = _oGbDevDownloadModel.devId;
            oDownloadModel.downloadType = 1;
            oDownloadModel.endTime = _oGbDevDownloadModel.endTime;
            oDownloadModel.fileId = _oGbDevDownloadModel.fileId;
            oDownloadModel.fileName = _oGbDevDownloadModel.fileName;
            oDownloadModel.startTime = _oGbDevDownloadModel.startTime;
            oDownloadModel.token = Utils.oConnecteInfo.token;            
            oDownloadModel.transtType = "tcp";

            RequestModel oRequestModel = new RequestModel();
            oRequestModel.id = Utils.GetUserData();
            oRequestModel.request = true;
            oRequestModel.method = "download";
            oRequestModel.data = oDownloadModel;

            DataPacket _ReqDataPackget = new DataPacket();
            _ReqDataPackget.Header = new PacketHeader();
            _ReqDataPackget.Header.MsgType = DataPacketType.DT_REQUEST;
            _ReqDataPackget.Header.TransactionNo = 1;
            // The JSON body is wrapped in a DT_REQUEST packet with transaction number 1.
            _ReqDataPackget.Data = Encoding.UTF8.GetBytes(JsonHelper.ObjectToJson(oRequestModel, false));
            byte[] sendsrc = _ReqDataPackget.BuildDataPacket();
            // On the wire the packet is preceded by its length as a two-byte value in network
            // order; for example, a 300-byte packet is sent as 302 bytes beginning 0x01 0x2C.
            byte[] rLen = BitConverter.GetBytes(NetworkOrderDataParse.HostToNetworkOrder((ushort)sendsrc.Length));
            byte[] sendNewsrc = new byte[sendsrc.Length + 2];
            Array.Copy(rLen, 0, sendNewsrc, 0, 2);
            Array.Copy(sendsrc, 0, sendNewsrc, 2, sendsrc.Length);
            this.mTcpSocketClient.Send(sendNewsrc);
        }

        /// <summary>
        /// Receives one complete packet, with the length prefix already removed, on the socket's
        /// receive thread. Packets shorter than 10 bytes are logged and dropped, and those whose
        /// header flag is not 0x4040 are ignored without a log line. Exceptions are printed and the
        /// packet is lost.
        /// </summary>
        private void MTcpSocketClient_OnDataPacketAccept(byte[] reviceData, TcpSocketClient mTcpSocketClient)
        {
            try
            {
                if (reviceData.Length < 10)
                {
                    Console.WriteLine("PacketHeader error----------------------------------------------------");
                    LogManager.WriteTraceLog("[gb28181 download]MTcpSocketClient_OnDataPacketAccept  PacketHeader error");
                    return;
                }
                PacketHeader _RespPacketHeader = new PacketHeader(); //发送数据包头
                _RespPacketHeader.LoadHeaderByReceive(reviceData);
                if (_RespPacketHeader.HeaerFlag == 0x4040)
                {
                    int videoBodyLength = 0;
                    long videotimestamp = 0;
                    int audioLenth = 0;
                    switch (_RespPacketHeader.MsgType)
                    {
                        case DataPacketType.DT_SUCCESS:
                            FireOnDownLoadStatus(DownloadStatus.AuthOK);
                            break;
                        case DataPacketType.DT_FAILED:
                            FireOnDownLoadStatus(DownloadStatus.AuthError);
                            break;
                        case DataPacketType.DT_VIDEO_FRAME:
                            if (!isCallBackDownloading)
                            {
                                isCallBackDownloading = true;
                                FireOnDownLoadStatus(DownloadStatus.Downloading);
                            }
                            // A frame packet carries a 4-byte timestamp at offset 10, one skipped
                            // byte, and the body from offset 15, so a 100-byte packet yields an
                            // 85-byte body. BitConverter reads the timestamp in machine byte
                            // order; it is not converted from network order the way the length
                            // prefix is.
                            videoBodyLength = reviceData.Length - 10 - 5;
                            if (videoBodyLength > 0)
                            {
                                byte[] ltimestamp = new byte[4];
                                Array.Copy(reviceData, 10, ltimestamp, 0, ltimestamp.Length);
                                videotimestamp = BitConverter.ToInt32(ltimestamp, 0);
                                byte[] body = new byte[videoBodyLength];
                                Array.Copy(reviceData, 15, body, 0, videoBodyLength);
                                Mp4Writer.Mp4Model model = new Mp4Writer.Mp4Model();
                                model.timestamp = videotimestamp;
                                model.nFrameType = 1;
                                model.data = body;
                                mMp4Writer.AddVideoData(model);
                            }
                            break;
                        case DataPacketType.DT_AUDIO_FRAME:

                            if (!isCallBackDownloading)
                            {
                                isCallBackDownloading = true;
                                FireOnDownLoadStatus(DownloadStatus.Downloading);
                            }
                            // Audio packets use the same layout as video; the timestamp is stored
                            // here, but Mp4Writer replaces it with a byte-count clock.
                            audioLenth = reviceData.Length - 10 - 5;
                            if (audioLenth > 0)
                            {
                                byte[] ltimestamp = new byte[4];
                                Array.Copy(reviceData, 10, ltimestamp, 0, ltimestamp.Length);
                                long timestamp = BitConverter.ToInt32(ltimestamp, 0);
                                Console.WriteLine(".......audio    audioLenth =" + audioLenth + ",timestamp=" + timestamp);
                                byte[] body = new byte[audioLenth];
                                Array.Copy(reviceData, 15, body, 0, audioLenth);
                                Mp4Writer.Mp4Model model = new Mp4Writer.Mp4Model();
                                model.timestamp = timestamp;
                                model.nFrameType = 2;
                                model.data = body;
                                mMp4Writer.AddAudio(model);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("··················OnRecieve   error : " + ex.Message);
            }
        }


        /// <summary>
        /// Runs on the calling thread, which may be the socket's receive thread, its connect task,
        /// or whichever thread stopped the writer.
        /// </summary>
        private void FireOnDownLoadStatus(DownloadStatus mDownloadStatus)
        {
            if (OnDownLoadStatus != null)
                this.OnDownLoadStatus(this, mDownloadStatus);
        }

    }
}
