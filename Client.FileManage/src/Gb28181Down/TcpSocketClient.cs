/*
 * Maintains one TCP connection whose stream is split into packets, each framed by a two-byte
 * network-order length prefix. Connect works on a background task; once connected it starts a
 * dedicated receive thread and raises OnOpened. The receive thread reassembles each packet and
 * raises OnDataPacketAccept with it. Failures to connect, send or read, as well as Disconnect, are
 * all reported through OnClosed, which can therefore fire more than once for one connection.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Client.Comm;
using Client.Comm.Net;

namespace Client.FileManage.Gb28181Down
{
    /// <summary>
    /// Used for both OnOpened and OnClosed.
    /// </summary>
    public delegate void TcpClientClosedEventHandler(TcpSocketClient mTcpSocketClient);

    public delegate void DataPacketAcceptHandler(byte[] data, TcpSocketClient mTcpSocketClient);

    public class TcpSocketClient
    {
        private string _IpAddress = "";
        /// <summary>
        /// Used when the caller does not set Port.
        /// </summary>
        private int _Port = 7716;

        /// <summary>
        /// Size of the length prefix that precedes every packet.
        /// </summary>
        public const int HeadLength = 2;

        /// <summary>
        /// Number of body bytes of the current packet received so far.
        /// </summary>
        private int DataCount = 0;
        private TcpClient _tcpClient;
        private Thread _ReceiveThread;

        private NetworkStream _ns;
        public event TcpClientClosedEventHandler OnOpened;
        public event DataPacketAcceptHandler OnDataPacketAccept;
        public event TcpClientClosedEventHandler OnClosed;

        public string IpAddress
        {
            get { return _IpAddress; }
            set { _IpAddress = value; }
        }

        public int Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        /// <summary>
        /// TcpClient.Connected reflects the state at the most recent I/O; it is not a live probe of
        /// the connection.
        /// </summary>
        public bool IsConnected()
        {
            return _tcpClient != null && _tcpClient.Connected;
        }

        //连接Host
        public void Connect()
        {            
            // Returns immediately. An unparsable address or a refused connection ends in the catch
            // and raises OnClosed instead of throwing to the caller.
            new Task(() =>
            {
                try
                {
                    IPEndPoint remotePoint = new IPEndPoint(IPAddress.Parse(IpAddress), Port);
                    _tcpClient = new TcpClient();
                    _tcpClient.Connect(remotePoint);
                    _ns = _tcpClient.GetStream();
                    // The receive thread starts before OnOpened is raised, and OnOpened runs on
                    // this task, so a handler that sends a request, as DownLoadFile does, may
                    // already have its reply read on the other thread.
                    _ReceiveThread = new Thread(ReceiveData);
                    _ReceiveThread.Start();
                    if (OnOpened != null)
                        OnOpened(this);

                    LogManager.WriteTraceLog(" connect server success，ip:" + IpAddress + ",port:" + Port);
                }
                catch (Exception ex)
                {
                    if (OnClosed != null)
                        OnClosed(this);
                    LogManager.WriteErrorLog("connect server error，ip:" + IpAddress + ",port:" + Port + "，message：" + ex.Message);                    
                }
            }).Start();
        }

        public void Send(byte[] data)
        {
            Send(data, 0, data.Length);
        }

        /// <summary>
        /// Only logs and returns when no stream exists yet, for example before the connect task has
        /// finished. A failed write raises OnClosed asynchronously through BeginInvoke, so the
        /// caller is not held up by close handling.
        /// </summary>
        public void Send(byte[] data, int offset, int size)
        {
            if (_tcpClient != null && _ns != null)
            {
                try
                {
                    _ns.Write(data, offset, size);
                    LogManager.WriteTraceLog("[TcpSocketClient.Send] send data，ip:" + IpAddress + ",port:" + Port + "，length：" + data.Length);
                }
                catch (Exception ex)
                {
                    LogManager.WriteTraceLog("[TcpSocketClient.Send]" + ex.Message + "  ip: " + IpAddress + ",port:" + Port + "，length：" + data.Length);
                    if (OnClosed != null)
                        OnClosed.BeginInvoke(this, null, null);
                }
            }
            else
            {
                LogManager.WriteTraceLog("[TcpSocketClient.Send] send data，_tcpClient or _ns is null ,ip:" + IpAddress + ",port:" + Port + "，length：" + data.Length);
            }
        }
        /// <summary>
        /// Alternates between two states: reading the two-byte length, then reading that many body
        /// bytes into a fresh array, possibly across several reads. For example, prefix 00 64 means
        /// 100 bytes; reads of 60 and 40 fill the array, and the packet is handed to
        /// OnDataPacketAccept on this thread. Any exception raises OnClosed and ends the thread.
        /// </summary>
        private void ReceiveData()
        {
            bool isPacketHeader = true;
            int DataLength = 0;
            byte[] responseData = null;
            while (true)
            {
                try
                {
                    int iread = 0;
                    if (isPacketHeader)
                    {
                        byte[] buffer = new byte[HeadLength];
                        iread = _ns.Read(buffer, 0, HeadLength);
                        // A zero-byte read usually means the peer closed; this loop reports the
                        // close and leaves.
                        if (iread == 0)
                        {
                            if (OnClosed != null)
                                OnClosed(this);
                            break;
                        }
                        // If only one prefix byte arrived, this waits for the second one, sleeping
                        // 4 ms between empty reads.
                        if (iread == 1)
                        {
                            byte[] cbuf = new byte[1];
                            while (true)
                            {
                                iread = _ns.Read(cbuf, 0, 1);
                                if (iread == 1)
                                {
                                    buffer[1] = cbuf[0];
                                    iread = 2;
                                    break;
                                }
                                Thread.Sleep(4);
                            }
                        }
                        if (iread == 2)
                        {
                            byte[] lengthByte = new byte[2];
                            Array.Copy(buffer, 0, lengthByte, 0, 2);
                            DataLength = NetworkOrderDataParse.NetworkToHostOrder(BitConverter.ToUInt16(buffer, 0));
                            // A zero length creates an empty packet that is delivered on the
                            // next pass without reading.
                            responseData = new byte[DataLength];
                            DataCount = 0;
                            isPacketHeader = false;
                        }
                        else
                        {
                            Console.WriteLine("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!ReceiveData  data:  " + DataLength);
                        }
                    }
                    else
                    {
                        int remainCount = DataLength - DataCount;
                        byte[] buffer = new byte[remainCount];
                        iread = remainCount > 0 ? _ns.Read(buffer, 0, remainCount) : 0;
                        // An empty read while body bytes are still owed is retried after 4 ms; it
                        // is not treated as a close, as it is in the header state.
                        if (iread == 0 && remainCount > 0)
                        {
                            Thread.Sleep(4);
                            continue;
                        }
                        Array.Copy(buffer, 0, responseData, DataCount, iread);
                        DataCount += iread;
                        // Each packet gets its own array, so handlers can keep the buffer after
                        // they return.
                        if (DataCount >= DataLength)
                        {
                            if (OnDataPacketAccept != null)
                                OnDataPacketAccept(responseData, this);
                            isPacketHeader = true;
                        }
                    }

                }
                catch (Exception e)
                {
                    Console.Write("ReceiveData Exception:" + e.Message);
                    //通知业务层连接关闭
                    if (OnClosed != null)
                        OnClosed(this);
                    break;
                }
            }
        }

        /// <summary>
        /// Aborts the receive thread and closes the connection. OnClosed is raised only if a client
        /// existed, and clearing _tcpClient stops a repeated call from raising it again.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                if (_ReceiveThread != null)
                    _ReceiveThread.Abort();
                if (_tcpClient != null)
                {
                    _tcpClient.Close();
                    _tcpClient = null;
                    if (OnClosed != null)
                        OnClosed(this);
                }
            }
            catch (Exception e)
            {
                Console.Write("ReceiveData Exception:" + e.Message);
            }
        }
    }
}
