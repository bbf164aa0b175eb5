/*
 * Tests whether a TCP connection can be made within a time limit. BeginConnect starts the attempt,
 * and the wait handle is given timeoutMSec. On timeout the method returns false, and leaving the
 * using block disposes the client, ending the pending attempt. A refused or unreachable endpoint
 * surfaces from EndConnect as a SocketException and also yields false.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Client.Comm
{
    /// <summary>
    /// 带超时的 TCP 连接测试
    /// </summary>
    public static class TimeOutSocket
    {
        /// <summary>
        /// 在 timeoutMSec 毫秒内能连上 remoteEndPoint 时返回 true，连接随即关闭。
        /// </summary>
        public static bool TryConnect(IPEndPoint remoteEndPoint, int timeoutMSec)
        {
            using (TcpClient client = new TcpClient(remoteEndPoint.AddressFamily))
            {
                try
                {
                    IAsyncResult ar = client.BeginConnect(remoteEndPoint.Address, remoteEndPoint.Port, null, null);
                    // WaitOne(-1) would wait without limit; other negative values throw, and that
                    // exception isn't caught here.
                    if (!ar.AsyncWaitHandle.WaitOne(timeoutMSec))
                    {
                        return false;
                    }
                    // EndConnect rethrows any failure of the attempt, so reaching the next line
                    // means the connect finished without error.
                    client.EndConnect(ar);
                    return client.Connected;
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }
    }
}
