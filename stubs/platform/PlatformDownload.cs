// Stand-in for the platform's record download server (GB28181 device recordings), which is not to be had here: the
// server Client.FileManage Gb28181Down (TcpSocketClient, DownLoadFile) talks to on downloadServer.port (gateway port + 5; 7716 for
// 7711). Framing: 2-byte big-endian length + packet; a packet is Client.Comm Net.PacketHeader (flag 0x4040, type, transaction,
// body length, network order) + body. The client asks with DT_REQUEST {"method":"download","data":{devId, fileId,
// sessionId, token, ...}}; a known token and record get DT_SUCCESS (else DT_FAILED). Once the client sends
// downloadRecord on the gateway, the record is sent as DT_VIDEO_FRAME packets (4-byte little-endian timestamp, a
// frame-type byte, then an H.264 access unit): one grey 320x240 key frame per second of the record, 90 kHz timestamps.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PlatformStub
{
    public partial class PlatformServer
    {
        internal const int DownloadPortOffset = 5;
        const int DtFailed = 1, DtSuccess = 2, DtVideoFrame = 4, DtRequest = 10;
        TcpListener downloadListener;
        readonly Dictionary<string, Download> downloads = new Dictionary<string, Download>();

        class Download
        {
            public TcpClient Client;
            public JObject Record;
            public readonly object SendLock = new object();
        }

        void StartDownloads()
        {
            downloadListener = new TcpListener(IPAddress.Loopback, Port + DownloadPortOffset);
            downloadListener.Start();
            new Thread(() =>
            {
                while (running)
                {
                    TcpClient client;
                    try { client = downloadListener.AcceptTcpClient(); }
                    catch { break; }
                    new Thread(() => ServeDownload(client)) { IsBackground = true, Name = "PlatformStub.Download" }.Start();
                }
            }) { IsBackground = true, Name = "PlatformStub.Downloads" }.Start();
        }

        void StopDownloads()
        {
            downloadListener?.Stop();
            lock (m_lock) foreach (Download x in downloads.Values) x.Client.Close();
        }

        /// <summary>Reads the client's download request and answers it; the connection then waits for downloadRecord.</summary>
        void ServeDownload(TcpClient client)
        {
            try
            {
                Stream s = client.GetStream();
                byte[] len = new byte[2];
                if (!ReadFull(s, len, 2)) { client.Close(); return; }
                byte[] packet = new byte[len[0] << 8 | len[1]];
                if (packet.Length < 10 || !ReadFull(s, packet, packet.Length) || (packet[2] << 8 | packet[3]) != DtRequest) { client.Close(); return; }
                string text = Encoding.UTF8.GetString(packet, 10, packet.Length - 10);
                Log("<- download " + text);
                JObject d = (JObject)JsonConvert.DeserializeObject<JObject>(text, ReadSettings)["data"];
                JObject rec = oData["records"].Children<JObject>().FirstOrDefault(r => (string)r["devId"] == (string)d["devId"] && (string)r["fileId"] == (string)d["fileId"]);
                bool ok;
                lock (m_lock) ok = rec != null && sessions.ContainsKey((string)d["token"] ?? "");
                Download dl = new Download { Client = client, Record = rec };
                if (ok) lock (m_lock) downloads[(string)d["sessionId"] ?? ""] = dl;
                SendPacket(dl, ok ? DtSuccess : DtFailed, null);
                if (!ok) client.Close();
            }
            catch (Exception ex) { Log("download error: " + ex.Message); client.Close(); }
        }

        /// <summary>downloadRecord: the session's record is sent, one key frame per second of it; the connection stays open for the client to end.</summary>
        bool StartDownload(JObject d)
        {
            Download dl;
            lock (m_lock) downloads.TryGetValue((string)d["sessionId"] ?? "", out dl);
            if (dl == null) return false;
            int seconds = Math.Max(1, (int)(DateTime.Parse((string)dl.Record["endTime"]) - DateTime.Parse((string)dl.Record["startTime"])).TotalSeconds);
            new Thread(() =>
            {
                // Consecutive IDR pictures differ in idr_pic_id.
                byte[][] frames = { GreyKeyFrame(20, 15, 0), GreyKeyFrame(20, 15, 1) };
                for (int i = 0; i < seconds && dl.Client.Connected; i++)
                {
                    byte[] frame = frames[i & 1];
                    byte[] body = new byte[5 + frame.Length];
                    BitConverter.GetBytes(i * 90000).CopyTo(body, 0);
                    body[4] = 1;
                    frame.CopyTo(body, 5);
                    if (!SendPacket(dl, DtVideoFrame, body)) break;
                }
                Log("-> download " + d["sessionId"] + ": " + seconds + " frames");
                // The whole record is sent; the client ends the connection once no more data comes.
            }) { IsBackground = true, Name = "PlatformStub.DownloadSend" }.Start();
            return true;
        }

        void StopDownload(string sessionId)
        {
            Download dl;
            lock (m_lock) { downloads.TryGetValue(sessionId ?? "", out dl); downloads.Remove(sessionId ?? ""); }
            dl?.Client.Close();
        }

        static bool SendPacket(Download dl, int type, byte[] body)
        {
            int len = body?.Length ?? 0, n = 10 + len;
            byte[] p = new byte[2 + n];
            p[0] = (byte)(n >> 8); p[1] = (byte)n;
            p[2] = 0x40; p[3] = 0x40; p[5] = (byte)type; p[7] = 1;
            p[8] = (byte)(len >> 24); p[9] = (byte)(len >> 16); p[10] = (byte)(len >> 8); p[11] = (byte)len;
            body?.CopyTo(p, 12);
            try { lock (dl.SendLock) dl.Client.GetStream().Write(p, 0, p.Length); return true; }
            catch { return false; }
        }

        /// <summary>
        /// An H.264 baseline access unit (SPS, PPS, IDR slice) of a mid-grey picture, widthMbs x heightMbs macroblocks:
        /// every macroblock is I_16x16 with DC prediction and no residual.
        /// </summary>
        static byte[] GreyKeyFrame(int widthMbs, int heightMbs, int idrPicId)
        {
            Bits sps = new Bits(0x67);
            sps.U(66, 8); sps.U(0xC0, 8); sps.U(30, 8);
            sps.Ue(0); sps.Ue(0); sps.Ue(2); sps.Ue(1); sps.U(0, 1);
            sps.Ue(widthMbs - 1); sps.Ue(heightMbs - 1);
            sps.U(1, 1); sps.U(1, 1); sps.U(0, 1); sps.U(0, 1);
            Bits pps = new Bits(0x68);
            pps.Ue(0); pps.Ue(0); pps.U(0, 1); pps.U(0, 1); pps.Ue(0); pps.Ue(0); pps.Ue(0); pps.U(0, 1); pps.U(0, 2);
            pps.Ue(0); pps.Ue(0); pps.Ue(0); pps.U(0, 1); pps.U(0, 1); pps.U(0, 1);
            Bits idr = new Bits(0x65);
            // first_mb 0, slice type I, pps 0, frame_num 0, idr_pic_id, no_output_of_prior_pics 0, long_term 0, qp delta 0
            idr.Ue(0); idr.Ue(7); idr.Ue(0); idr.U(0, 4); idr.Ue(idrPicId); idr.U(0, 1); idr.U(0, 1); idr.Ue(0);
            // mb_type I_16x16_2_0_0, chroma DC prediction, qp delta 0, luma DC coeff_token "no coefficients"
            for (int i = 0; i < widthMbs * heightMbs; i++) { idr.Ue(3); idr.Ue(0); idr.Ue(0); idr.U(1, 1); }
            return sps.Nal().Concat(pps.Nal()).Concat(idr.Nal()).ToArray();
        }

        class Bits
        {
            readonly List<byte> bytes = new List<byte>();
            int bit = 0;
            readonly byte header;
            public Bits(byte nalHeader) { header = nalHeader; }

            public void U(int value, int n)
            {
                for (int i = n - 1; i >= 0; i--)
                {
                    if (bit == 0) bytes.Add(0);
                    if ((value >> i & 1) != 0) bytes[bytes.Count - 1] |= (byte)(0x80 >> bit);
                    bit = (bit + 1) & 7;
                }
            }

            /// <summary>Exp-Golomb: ue(0) is "1", ue(3) is "00100".</summary>
            public void Ue(int value)
            {
                int n = 0;
                while ((value + 1) >> (n + 1) != 0) n++;
                U(0, n);
                U(value + 1, n + 1);
            }

            /// <summary>Start code, NAL header, the RBSP with its stop bit and emulation prevention bytes.</summary>
            public IEnumerable<byte> Nal()
            {
                U(1, 1);
                bit = 0;
                List<byte> nal = new List<byte> { 0, 0, 0, 1, header };
                int zeros = 0;
                foreach (byte b in bytes)
                {
                    if (zeros >= 2 && b <= 3) { nal.Add(3); zeros = 0; }
                    nal.Add(b);
                    zeros = b == 0 ? zeros + 1 : 0;
                }
                return nal;
            }
        }
    }
}
