// Stand-in for the platform server (the gateway/media server that commands the cameras), which is not to be had here.
// It speaks the stand-in SDK's loopback transport (stubs/native/PROTOCOL.md: 4-byte big-endian length + compact JSON)
// and the method names of the client's connector (Client.Devices.MCS8 SDKClientHost). Every reply and push is built from the data
// file (platform-data.json) and the request; what a client sets (set*/startRecord/gpsUpload/alarmDevCtrl) is kept in
// memory and returned by later requests. Pushes come from the data file's events, timed from each login, or from a line
// of JSON typed at its console (Program.Main). Its HTTP side (web API, file server) is in PlatformWebApi.cs, the record
// download server in PlatformDownload.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PlatformStub
{
    public partial class PlatformServer
    {
        const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        static readonly JsonSerializerSettings ReadSettings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        readonly int port;
        readonly JObject oData;
        readonly object m_lock = new object();
        readonly Dictionary<string, int> devStatus = new Dictionary<string, int>();
        readonly Dictionary<string, JObject> devGps = new Dictionary<string, JObject>();
        readonly Dictionary<string, JObject> devConfig = new Dictionary<string, JObject>();
        readonly Dictionary<string, int> alarmCtrlState = new Dictionary<string, int>();
        readonly Dictionary<string, Conn> subTalks = new Dictionary<string, Conn>();
        readonly Dictionary<string, Conn> talkers = new Dictionary<string, Conn>();
        // Devices the platform put into a meeting room (invited with JoinRoomAndProduct, or the inviting device of an invitation).
        readonly Dictionary<string, HashSet<string>> roomDevices = new Dictionary<string, HashSet<string>>();
        // The talk type of a meeting room (TalkGroupType of its JoinRoomAndProduct or invitation): the media its devices send.
        readonly Dictionary<string, int> roomTalkTypes = new Dictionary<string, int>();
        readonly List<Conn> conns = new List<Conn>();
        TcpListener listener;
        volatile bool running;

        /// <summary>One TCP connection of the SDK: the gateway (logs in) or a media instance (joins rooms).</summary>
        class Conn
        {
            public TcpClient Client;
            public Stream Stream;
            public readonly object SendLock = new object();
            public JObject User;
            // The gateway connection logs in; a media instance's connection joins rooms without a login.
            public bool Gateway;
            public readonly HashSet<string> Rooms = new HashSet<string>();
            public volatile bool Closed;
        }

        /// <summary>port 0 takes a free port (see Port after Start).</summary>
        public PlatformServer(int port, string dataFile)
        {
            this.port = port;
            oData = JsonConvert.DeserializeObject<JObject>(File.ReadAllText(dataFile), ReadSettings);
            foreach (JObject dev in Devices)
            {
                string devId = (string)dev["szIDNO"];
                devStatus[devId] = (int?)dev["status"] ?? 0;
                alarmCtrlState[devId] = (int?)dev["alarmState"] ?? 0x10;
            }
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        IEnumerable<JObject> Devices => oData["devices"].Children<JObject>();
        IEnumerable<JObject> Groups => oData["groups"].Children<JObject>();

        public PlatformServer Start()
        {
            running = true;
            // Port 0 takes a free port whose companions (web API, files, downloads) are free as well.
            for (int tries = 0; ; tries++)
            {
                listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                try { StartWeb(); StartDownloads(); break; }
                catch (SocketException) when (port == 0 && tries < 20) { StopWeb(); StopDownloads(); listener.Stop(); }
            }
            new Thread(AcceptLoop) { IsBackground = true, Name = "PlatformStub.Accept" }.Start();
            return this;
        }

        public void Stop()
        {
            running = false;
            listener.Stop();
            StopWeb();
            StopDownloads();
            lock (m_lock)
            {
                foreach (Conn c in conns) { c.Closed = true; c.Client.Close(); }
                conns.Clear();
            }
        }

        void AcceptLoop()
        {
            while (running)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch { break; }
                Conn c = new Conn { Client = client, Stream = client.GetStream() };
                lock (m_lock) conns.Add(c);
                new Thread(() => ReadLoop(c)) { IsBackground = true, Name = "PlatformStub.Conn" }.Start();
            }
        }

        void ReadLoop(Conn c)
        {
            try
            {
                byte[] head = new byte[4];
                while (running && ReadFull(c.Stream, head, 4))
                {
                    // An HTTP request on this port (the client's /api/postData) is answered as HTTP.
                    if (IsHttp(head)) { ServeHttp(c.Client, c.Stream, Encoding.ASCII.GetString(head), GatewayHttp); break; }
                    int len = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
                    if (len < 0 || len > 16 * 1024 * 1024) break;
                    byte[] body = new byte[len];
                    if (!ReadFull(c.Stream, body, len)) break;
                    string text = Encoding.UTF8.GetString(body);
                    Log("<- " + text);
                    JObject msg = JsonConvert.DeserializeObject<JObject>(text, ReadSettings);
                    // Answers of the client to the server's own requests (onlinePeerList) need nothing further.
                    if (msg != null && (bool?)msg["request"] == true)
                        Handle(c, msg);
                }
            }
            catch (Exception ex) { Log("connection error: " + ex.Message); }
            Close(c);
        }

        static bool ReadFull(Stream s, byte[] buf, int len)
        {
            int off = 0;
            while (off < len)
            {
                int n = s.Read(buf, off, len - off);
                if (n <= 0) return false;
                off += n;
            }
            return true;
        }

        void Close(Conn c)
        {
            c.Closed = true;
            SetOwnDevice(c, 0);
            lock (m_lock)
            {
                conns.Remove(c);
                foreach (var key in subTalks.Where(kv => kv.Value == c).Select(kv => kv.Key).ToList()) subTalks.Remove(key);
                foreach (var key in talkers.Where(kv => kv.Value == c).Select(kv => kv.Key).ToList()) talkers.Remove(key);
            }
            try { c.Client.Close(); } catch { }
        }

        void Send(Conn c, JObject msg)
        {
            string text = msg.ToString(Formatting.None);
            byte[] body = Encoding.UTF8.GetBytes(text);
            byte[] frame = new byte[4 + body.Length];
            frame[0] = (byte)(body.Length >> 24); frame[1] = (byte)(body.Length >> 16);
            frame[2] = (byte)(body.Length >> 8); frame[3] = (byte)body.Length;
            Buffer.BlockCopy(body, 0, frame, 4, body.Length);
            try
            {
                lock (c.SendLock) c.Stream.Write(frame, 0, frame.Length);
                Log("-> " + text);
            }
            catch (Exception ex) { Log("send failed: " + ex.Message); }
        }

        static JObject Reply(JObject req, bool ok, int errorCode, JToken data) => new JObject
        {
            ["response"] = true, ["id"] = req["id"], ["ok"] = ok, ["errorCode"] = errorCode,
            ["method"] = req["method"], ["data"] = data
        };

        void PushToRoom(string roomId, JObject msg)
        {
            List<Conn> members;
            lock (m_lock) members = conns.Where(x => x.Rooms.Contains(roomId)).ToList();
            foreach (Conn m in members) Send(m, msg);
        }

        /// <summary>Sends msg to the sessions logged in as one of the devices (a user's devid is its own device).</summary>
        void PushToDevices(IEnumerable<string> devIds, JObject msg)
        {
            List<Conn> sessions;
            lock (m_lock) sessions = conns.Where(x => x.User != null && devIds.Contains((string)x.User["devid"])).ToList();
            foreach (Conn x in sessions) Send(x, msg);
        }

        static JObject Push(string method, JToken data) => new JObject { ["notification"] = true, ["method"] = method, ["data"] = data };

        void Handle(Conn c, JObject req)
        {
            string method = (string)req["method"] ?? "";
            JToken data = req["data"];
            // A JSON text sent as a string (getPeerList) is read as the object it holds.
            if (data != null && data.Type == JTokenType.String && ((string)data).TrimStart().StartsWith("{"))
                data = JsonConvert.DeserializeObject<JObject>((string)data, ReadSettings);
            JObject d = data as JObject ?? new JObject();
            // The device a request is for (shareVideo names its source, devControl its szDevIDNO).
            string devId = (string)(d["devId"] ?? d["srcdevId"] ?? d["szDevIDNO"]);
            JObject dev = devId == null ? null : FindDevice(devId);

            // A gateway connection without a user (its login refused, or logged out) is refused all but a login, as the platform does.
            if (method == "login") c.Gateway = true;
            else if (c.Gateway && c.User == null) { Send(c, Reply(req, false, 401, null)); return; }
            switch (method)
            {
                case "login": Login(c, req, d); return;
                case "logout":
                    SetOwnDevice(c, 0);
                    c.User = null;
                    Send(c, Reply(req, true, 200, new JObject()));
                    return;
                // The user's groups and the chain of their parents, so that the tree reaches them from the root.
                case "getGroupList": Send(c, Reply(req, true, 200, new JArray(GroupChain(c.User).Select(GroupModel)))); return;
                case "getDeviceList": Send(c, Reply(req, true, 200, new JArray(VisibleDevices(c.User).Select(DevModel)))); return;
                case "getDevOnlineList": Send(c, Reply(req, true, 200, new JObject { ["RetCode"] = 200, ["Content"] = OnlineList(VisibleDevices(c.User)) })); return;
                case "queryGbDevStatus":
                    // The GB28181 server's own status (a CMS) and that of each of its devices, online or not.
                    JObject gb = Groups.FirstOrDefault(g => (string)g["ServerCode"] == (string)d["serverId"] && (int?)g["GroupType"] == 101);
                    JArray gbStatus = new JArray(VisibleDevices(c.User).Where(x => (string)x["ServerCode"] == (string)d["serverId"]).Select(DevStatus));
                    if (gb != null) gbStatus.AddFirst(new JObject { ["DevId"] = d["serverId"], ["Status"] = gb["status"] ?? 1, ["userType"] = 33 });
                    Send(c, Reply(req, true, 200, new JObject { ["RetCode"] = 200, ["Content"] = gbStatus }));
                    return;
                case "joinRoom":
                case "queryRoom":
                    if (method == "joinRoom") c.Rooms.Add((string)d["roomId"]);
                    Send(c, Reply(req, true, 200, RoomPeers((string)d["roomId"])));
                    if (method == "joinRoom") JoinedRoom(c, (string)d["roomId"]);
                    return;
                case "leaveRoom":
                    c.Rooms.Clear();
                    Send(c, Reply(req, true, 200, new JObject()));
                    return;
                case "getPeerList": Send(c, Reply(req, true, 200, RoomPeers((string)d["roomId"] ?? c.Rooms.FirstOrDefault()))); return;
                case "applyTalk": ApplyTalk(c, req); return;
                case "freeTalker":
                    lock (m_lock) foreach (string room in c.Rooms) if (talkers.TryGetValue(room, out Conn t) && t == c) talkers.Remove(room);
                    Send(c, Reply(req, true, 200, new JObject()));
                    return;
                case "recordSearch": RecordSearch(c, req, d, dev); return;
                case "gpsTrackSearch":
                    // The platform's stored track (as the web API's GetGpsModelList), one DevAlarmModel per point.
                    JArray track;
                    lock (m_lock) track = new JArray(GpsTrack(c.User, devId, ParseTime((string)d["startTime"]), ParseTime((string)d["endTime"])).Select(TrackPoint));
                    Send(c, Reply(req, true, 200, track));
                    return;
                case "fileInfoUpload": Send(c, Reply(req, true, 200, AddUploadedFile(d))); return;
                case "gpsUpload":
                    lock (m_lock) devGps[devId ?? ""] = d;
                    Send(c, Reply(req, true, 200, new JObject()));
                    return;
                case "JoinRoomAndProduct":
                    // The invited devices that are online answer after a moment and enter the room: its members are told of each
                    // (newPeer), and of the media it then sends (newConsumer).
                    lock (m_lock) roomTalkTypes[(string)d["roomId"] ?? ""] = (int?)d["TalkGroupType"] ?? 0;
                    Send(c, Reply(req, true, 200, new JObject()));
                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        Thread.Sleep(InviteAnswerMs);
                        foreach (string id in (d["DevList"] as JArray ?? new JArray()).Select(x => (string)x))
                            if (FindDevice(id) is JObject peer && Status(id) > 0)
                            {
                                lock (m_lock) RoomDevices((string)d["roomId"]).Add(id);
                                PushToRoom((string)d["roomId"], NewPeer(peer, (string)d["roomId"]));
                                foreach (JObject consumer in NewConsumers(peer, (string)d["roomId"])) PushToRoom((string)d["roomId"], consumer);
                            }
                    });
                    return;
                case "meetingOut":
                case "noAgreeIntoGroup":
                    // The meeting is over (its creator ended it, or the invited user declined): its devices leave the room.
                    lock (m_lock) { roomDevices.Remove((string)d["roomId"] ?? ""); roomTalkTypes.Remove((string)d["roomId"] ?? ""); }
                    Send(c, Reply(req, true, 200, new JObject()));
                    return;
                case "getClientVersion": Send(c, Reply(req, true, 200, ClientVersion(c))); return;
                case "imMsg":
                case "sendWorkNo":
                    // Carried to each listed device: an unknown one gives 404, an offline one 504.
                    List<string> to = ((d["to"] ?? d["devList"]) as JArray ?? new JArray()).Select(x => (string)x).ToList();
                    int sendCode = to.Any(x => FindDevice(x) == null) ? 404 : to.Any(x => Status(x) == 0) ? 504 : 200;
                    Send(c, Reply(req, sendCode == 200, sendCode, sendCode == 200 ? new JObject() : null));
                    return;
                case "stopDownload": StopDownload((string)d["sessionId"]); Send(c, Reply(req, true, 200, new JObject())); return;
                case "devUpgrade":
                    // The device fetches the file httpUrl names (the FTP folder over HTTP) and checks it is fileSize long; its outcome
                    // follows the reply as MCS8_DEV_UPGRADE_RESPONSE: 200, or 404 (unknown device, no such file) / 504 (offline) / 400 (other size).
                    FileInfo upgradeFile = Uri.TryCreate((string)d["httpUrl"], UriKind.Absolute, out Uri upgradeUrl) ? new FileInfo(Path.Combine(FtpRoot, upgradeUrl.LocalPath.TrimStart('/'))) : null;
                    int upgradeCode = dev == null ? 404 : Status(devId) == 0 ? 504 : upgradeFile?.Exists != true ? 404 : upgradeFile.Length != (long?)d["fileSize"] ? 400 : 200;
                    Send(c, Reply(req, upgradeCode == 200, upgradeCode, upgradeCode == 200 ? new JObject() : null));
                    Send(c, Push("MCS8_DEV_UPGRADE_RESPONSE", new JObject { ["devId"] = devId, ["errorCode"] = upgradeCode }));
                    return;
                case "kickOutDev":
                    // The device leaves the room (named, or the one the sender is in): its members are told (closePeer).
                    string kickRoom = (string)d["roomId"] ?? c.Rooms.FirstOrDefault() ?? "";
                    lock (m_lock) RoomDevices(kickRoom).Remove((string)d["devId"] ?? "");
                    Send(c, Reply(req, true, 200, new JObject()));
                    PushToRoom(kickRoom, Push("closePeer", new JObject { ["peerId"] = d["peerId"], ["devId"] = d["devId"], ["roomId"] = kickRoom }));
                    return;
            }

            // Everything below is carried to a device: an offline one gives 504 (no answer); a device command or
            // config request naming an unknown device gets 404 (other ids, e.g. the client's own devid, pass).
            string getter = method.StartsWith("set") ? "get" + method.Substring(3) : method;
            if (devId != null && dev == null && (DeviceCommands.Contains(method) || RoomCommands.Contains(method) || oData["config"]?[getter] != null)) { Send(c, Reply(req, false, 404, null)); return; }
            if (dev != null && Status(devId) == 0) { Send(c, Reply(req, false, 504, null)); return; }

            switch (method)
            {
                case "alarmDevCtrl": Send(c, Reply(req, true, 200, AlarmDevCtrl(devId, (int?)d["reqestCmd"] ?? 0))); return;
                case "startRecord":
                case "stopRecord":
                    lock (m_lock) Config(devId, "getDeviceInfo")["recording"] = method == "startRecord" ? 1 : 0;
                    Send(c, Reply(req, true, 200, new JObject { ["devId"] = devId, ["channelId"] = d["channelId"] }));
                    return;
                case "getGps": Send(c, Reply(req, true, 200, Gps(dev))); return;
                case "canSubTalk":
                case "setSubTalk":
                    Send(c, Reply(req, true, 200, SubTalk(c, dev, method == "setSubTalk")));
                    return;
                case "freeSubTalk":
                    lock (m_lock) if (subTalks.TryGetValue(devId, out Conn holder) && holder == c) subTalks.Remove(devId);
                    Send(c, Reply(req, true, 200, new JObject()));
                    // The talk is released: status 200 as for every other successful call, told to the session of the
                    // releasing client (srcDevId, its own device), as the client closes the sub-talk room's connection at once.
                    PushToDevices(new[] { (string)d["srcDevId"] }, Push("SubTalkStatus", new JObject { ["roomId"] = "subtalk_" + devId, ["devId"] = devId, ["channelId"] = d["channelId"], ["status"] = 200 }));
                    return;
                case "uploadFile": UploadFile(c, req, d); return;
                case "shareVideo":
                    // The shared video opens at the clients logged in as one of the destination devices.
                    Send(c, Reply(req, true, 200, new JObject()));
                    PushToDevices((d["destDevList"] as JArray ?? new JArray()).Select(t => (string)t), Push("OpenShareVideo", new JObject { ["srcdevId"] = d["srcdevId"], ["channelId"] = d["channelId"] ?? "1", ["destDevList"] = d["destDevList"] }));
                    return;
                case "downloadRecord":
                    bool started = StartDownload(d);
                    Send(c, Reply(req, started, started ? 200 : 404, new JObject()));
                    return;
            }

            // Config pairs: getX returns the device's stored X (defaults from the data file); setX merges what was sent.
            if (dev != null && oData["config"]?[getter] != null)
            {
                JObject conf;
                lock (m_lock)
                {
                    conf = Config(devId, getter);
                    if (method != getter)
                        conf.Merge(d, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace });
                    conf = (JObject)conf.DeepClone();
                }
                Send(c, Reply(req, true, 200, conf));
                return;
            }

            // The other commands a device or a room carries out (PTZ, streams, talk, playback, reboot, media of a room) are acknowledged.
            if (DeviceCommands.Contains(method) || RoomCommands.Contains(method)) { Send(c, Reply(req, true, 200, new JObject())); return; }
            // A method the platform does not have.
            Send(c, Reply(req, false, 501, new JObject { ["message"] = "unknown method " + method }));
        }

        static readonly HashSet<string> DeviceCommands = new HashSet<string>
        {
            "alarmDevCtrl", "startRecord", "stopRecord", "getGps", "canSubTalk", "setSubTalk", "freeSubTalk", "uploadFile", "teleReboot", "downloadRecord",
            "shareVideo", "ptzCtrl", "devControl", "mediaMonitor", "closeMediaMonitor", "playback", "stopPlayback", "playCtrl", "playMove", "startTalk", "stopTalk", "stopuploadFile"
        };

        static readonly HashSet<string> RoomCommands = new HashSet<string>
        {
            "createProducer", "closeProducer", "pauseProducer", "resumeProducer", "createConsumer", "closeConsumer", "pauseConsumer", "resumeConsumer",
            "pauseMediaConsumer", "resumeMediaConsumer", "resumeAllConsumer", "requestConsumerKeyFrame"
        };

        void Login(Conn c, JObject req, JObject d)
        {
            string userName = (string)d["userName"] ?? "";
            string password = (string)d["password"] ?? "";
            JObject user = oData["users"].Children<JObject>().FirstOrDefault(u => (string)u["userName"] == userName);
            int errorCode = 200;
            if (userName == "") errorCode = 400;
            else if (user == null) errorCode = 404;
            // The client sends the plain password, or MD5(userName + password) when "safe login" is set.
            else if (password != (string)user["password"] && password != Md5(userName + (string)user["password"])) errorCode = 401;
            // The platform refuses this client's licence (for every user) with 403.
            else if ((bool?)oData["servers"]["clientLicenceRefused"] == true) errorCode = 403;
            if (errorCode != 200)
            {
                Send(c, Reply(req, false, errorCode, new JObject { ["error"] = errorCode, ["message"] = errorCode == 401 ? "wrong password" : "login refused" }));
                return;
            }

            c.User = user;
            SetOwnDevice(c, 1);
            string ip = ((IPEndPoint)c.Client.Client.LocalEndPoint).Address.ToString();
            JObject srv = (JObject)oData["servers"];
            JObject ftp = (JObject)srv["ftp"].DeepClone(); ftp["ip"] = ip; ftp["private_Ip"] = ip;
            JObject web = (JObject)srv["webaip"].DeepClone(); web["ip"] = ip; web["private_Ip"] = ip;
            JObject down = (JObject)srv["downloadServer"].DeepClone(); down["ip"] = ip;
            // The HTTP ports follow this server's own port (7713 web API, 7715 files, 7716 record downloads for 7711).
            web["port"] = Port + WebApiPortOffset;
            down["port"] = Port + DownloadPortOffset;
            ftp["httpPort"] = down["httpPort"] = Port + FileHttpPortOffset;
            string token = Guid.NewGuid().ToString("N");
            AddSession(token, user);
            JObject info = new JObject
            {
                // ConnecteInfo (Client.Comm Model)
                ["defaultGroup"] = user["defaultGroup"], ["GroupType"] = "0", ["userName"] = userName, ["devid"] = user["devid"],
                ["groupId"] = user["groupId"], ["name"] = user["name"], ["clientName"] = srv["clientName"],
                ["mediaIp"] = ip, ["MediaPrivateIp"] = ip, ["mediaPort"] = Port, ["iceUdpPort"] = "", ["token"] = token,
                ["mediaHttpProxy"] = "", ["mediaSslPort"] = "", ["userType"] = user["userType"], ["MultLogin"] = false, ["EnableTcp"] = false,
                ["ftp"] = ftp, ["webaip"] = web, ["downloadServer"] = down,
                // UserInfo (Client.Comm Model/UploadFileInfo.cs) read from the same object: the rights the main window checks.
                ["UserId"] = user["userId"], ["UserRole"] = user["role"], ["UserPermission"] = user["permissions"], ["EnterId"] = user["groupId"]
            };
            Send(c, Reply(req, true, 200, info));
            SendOnlinePeerList(c);
            new Thread(() => RunEvents(c, user)) { IsBackground = true, Name = "PlatformStub.Events" }.Start();
        }

        /// <summary>Plays the data file's events (status changes, alarms, positions, ...) to a session, timed from its login.</summary>
        void RunEvents(Conn c, JObject user)
        {
            DateTime loginTime = DateTime.Now;
            foreach (JObject ev in oData["events"].Children<JObject>().OrderBy(e => (double?)e["after"] ?? 0))
            {
                int wait = (int)(loginTime.AddSeconds((double?)ev["after"] ?? 0) - DateTime.Now).TotalMilliseconds;
                if (wait > 0) Thread.Sleep(wait);
                if (c.Closed || c.User != user) return;
                ApplyEvent(c, user, ev);
            }
        }

        /// <summary>An event typed at the console (one line, a data-file event without "after"), sent at once to every logged-in session.</summary>
        public void Inject(JObject ev)
        {
            List<Conn> sessions;
            lock (m_lock) sessions = conns.Where(x => x.User != null).ToList();
            foreach (Conn c in sessions) ApplyEvent(c, c.User, ev);
        }

        void ApplyEvent(Conn c, JObject user, JObject ev)
        {
            if (ev["logout"] != null)
            {
                // The platform ends the session (an administrator logged the user out).
                Send(c, Push("logout", new JObject()));
                SetOwnDevice(c, 0);
                c.User = null;
                return;
            }
            JObject dev = VisibleDevices(user).FirstOrDefault(x => (string)x["szIDNO"] == (string)ev["devId"]);
            if (dev == null) return;
            string devId = (string)dev["szIDNO"];
            if (ev["status"] != null)
            {
                lock (m_lock) devStatus[devId] = (int)ev["status"];
                Send(c, Push("devStatus", new JArray(DevStatus(dev))));
                SendOnlinePeerList(c);
            }
            if (ev["gps"] != null)
            {
                JObject gps = (JObject)ev["gps"];
                lock (m_lock) devGps[devId] = new JObject { ["lng"] = gps["lng"], ["lat"] = gps["lat"], ["speed"] = gps["speed"], ["direct"] = gps["direct"] };
                Send(c, Push("gps", Gps(dev)));
            }
            if (ev["alarm"] != null)
            {
                JObject alarm = (JObject)ev["alarm"];
                Send(c, Push("alarm", new JObject
                {
                    ["devId"] = devId, ["alarmTime"] = DateTime.Now.ToString(TimeFormat), ["alarmType"] = alarm["alarmType"],
                    ["alarmDesc"] = alarm["alarmDesc"], ["status"] = alarm["status"] ?? 1, ["GPSModel"] = Gps(dev), ["ex"] = null
                }));
            }
            if (ev["invite"] != null) Invite(c, user, dev, (string)ev["invite"] == "audio");
            if (ev["ai"] != null)
            {
                // An AI recognition of the device; its picture is a platform file (made in the FTP folder when missing).
                string picture = (string)ev["ai"]["picture"] ?? devId + "/" + devId + "_ai.jpg";
                MakeFile(picture, null);
                Send(c, Push("GetAiCallBack", new JObject
                {
                    ["datetime"] = DateTime.Now.ToString(TimeFormat), ["AiType"] = ev["ai"]["aiType"] ?? 1, ["devId"] = devId, ["imgData"] = "",
                    ["resUrl"] = "http://" + ((IPEndPoint)c.Client.Client.LocalEndPoint).Address + ":" + (Port + FileHttpPortOffset) + "/" + picture.TrimStart('/')
                }));
            }
            if (ev["share"] != null)
                // Another user shares the device's video (channel "share") with this user's own device.
                Send(c, Push("OpenShareVideo", new JObject { ["srcdevId"] = devId, ["channelId"] = (string)ev["share"], ["destDevList"] = new JArray(user["devid"]) }));
        }

        /// <summary>
        /// The device calls the user: a meeting room is made with the device in it, and the user's client is asked to
        /// join it (NewGroupConnectCallBack: the room as TalkMediaGroup, the invitation as JoinRoomProduct).
        /// </summary>
        void Invite(Conn c, JObject user, JObject dev, bool audio)
        {
            string roomId = "invite_" + dev["szIDNO"] + "_" + Interlocked.Increment(ref serverMsgId);
            lock (m_lock) { RoomDevices(roomId).Add((string)dev["szIDNO"]); roomTalkTypes[roomId] = audio ? 13 : 24; }
            JArray devList = new JArray(new[] { dev, FindDevice((string)user["devid"]) }.Where(x => x != null).Select(x => new JObject
                { ["szIDNO"] = x["szIDNO"], ["szName"] = x["DeviceName"], ["nOnline"] = Status((string)x["szIDNO"]) > 0 ? 1 : 0 }));
            Send(c, Push("NewGroupConnectCallBack", new JObject
            {
                // TalkGroupType 13 is the voice call, 24 the video meeting; both sides produce sound, the video call also video.
                ["GroupName"] = roomId, ["TalkGroupType"] = audio ? 13 : 24, ["TemGroupType"] = 7, ["isCreator"] = 0, ["isAuto2Product"] = true,
                ["isAudioProduct"] = true, ["isAudioProductPause"] = false, ["isVideoProduct"] = !audio, ["isVideoProductPause"] = audio,
                ["roomId"] = roomId, ["creatorId"] = dev["szIDNO"], ["creatorName"] = Convert.ToBase64String(Encoding.UTF8.GetBytes((string)dev["DeviceName"])), ["devList"] = devList
            }));
        }

        /// <summary>Server request telling the client which devices are in which media room (online devices sit in their group's room).</summary>
        void SendOnlinePeerList(Conn c)
        {
            JArray list = new JArray();
            foreach (JObject dev in VisibleDevices(c.User).Where(x => Status((string)x["szIDNO"]) > 0))
            {
                JObject group = Groups.FirstOrDefault(g => (int)g["Id"] == (int)dev["GroupId"]);
                if (group != null) list.Add(new JObject { ["roomId"] = group["roomId"], ["devId"] = dev["szIDNO"] });
            }
            Send(c, new JObject { ["request"] = true, ["id"] = Interlocked.Increment(ref serverMsgId), ["method"] = "onlinePeerList", ["data"] = list });
        }
        int serverMsgId = 100000;

        void ApplyTalk(Conn c, JObject req)
        {
            string room = c.Rooms.FirstOrDefault() ?? "";
            int status;
            lock (m_lock)
            {
                // The floor of a room goes to one connection at a time; freeTalker or a closed connection gives it back.
                status = !talkers.TryGetValue(room, out Conn t) || t == c || t.Closed ? 1 : 0;
                if (status == 1) talkers[room] = c;
            }
            Send(c, Reply(req, true, 200, new JObject { ["status"] = status, ["devId"] = c.User?["devid"], ["producerId"] = status == 1 ? "talk_" + room : null }));
        }

        JObject SubTalk(Conn c, JObject dev, bool take)
        {
            string devId = (string)dev["szIDNO"];
            lock (m_lock)
            {
                if (subTalks.TryGetValue(devId, out Conn holder) && holder != c && !holder.Closed)
                    return new JObject { ["errorCode"] = 403, ["roomId"] = null };
                if (take) subTalks[devId] = c;
            }
            return new JObject { ["errorCode"] = 200, ["roomId"] = "subtalk_" + devId };
        }

        JObject AlarmDevCtrl(string devId, int cmd)
        {
            lock (m_lock)
            {
                // reponseCmd bits: 4 alarm not sounding, 5 amplifier power off, 6 speaker off.
                int state = alarmCtrlState[devId];
                switch (cmd)
                {
                    case 0xd12e: case 0xd22d: case 0xd32c: case 0xd42b: case 0xd52a: case 0xd629: state &= ~0x10; break;
                    case 0xe11f: state |= 0x10; break;
                    case 0xe15a: state &= ~0x60; break;
                    case 0xe1a5: state |= 0x60; break;
                }
                alarmCtrlState[devId] = state;
                return new JObject { ["devId"] = devId, ["reponseCmd"] = state };
            }
        }

        void RecordSearch(Conn c, JObject req, JObject d, JObject dev)
        {
            if (dev == null || Status((string)dev["szIDNO"]) == 0) { Send(c, Reply(req, false, dev == null ? 404 : 504, null)); return; }
            string channelId = (string)d["channelId"];
            DateTime.TryParse((string)d["startTime"], out DateTime st);
            if (!DateTime.TryParse((string)d["endTime"], out DateTime et)) et = DateTime.MaxValue;
            JArray found = new JArray(oData["records"].Children<JObject>().Where(r =>
                (string)r["devId"] == (string)dev["szIDNO"]
                && (string.IsNullOrEmpty(channelId) || (string)r["channelId"] == channelId)
                && DateTime.Parse((string)r["startTime"]) <= et && DateTime.Parse((string)r["endTime"]) >= st)
                .Select(r => r.DeepClone()));
            Send(c, Reply(req, true, 200, new JObject { ["devId"] = dev["szIDNO"], ["count"] = found.Count }));
            Send(c, Push("PLAY_SEARCH_LIST", found));
        }

        void UploadFile(Conn c, JObject req, JObject d)
        {
            string path = (string)d["path"];
            JObject rec = oData["records"].Children<JObject>().FirstOrDefault(r => (string)r["devId"] == (string)d["devId"] && (string)r["filePath"] == path);
            if (rec == null) { Send(c, Reply(req, false, 404, null)); return; }
            Send(c, Reply(req, true, 200, new JObject { ["devId"] = d["devId"], ["path"] = path }));
            // The device uploads once told: it copies the recording (in a storage folder of its own, made at the size the
            // data file gives) into the FTP folder a tenth at a time, telling the progress of each part, then the end.
            string ip = ((IPEndPoint)c.Client.Client.LocalEndPoint).Address.ToString();
            new Thread(() =>
            {
                string src = Path.Combine(Path.GetTempPath(), "mcs8_devices", (string)d["devId"], path.TrimStart('/'));
                string dst = Path.Combine(FtpRoot, (string)d["devId"], (string)rec["fileName"]);
                Directory.CreateDirectory(Path.GetDirectoryName(src));
                Directory.CreateDirectory(Path.GetDirectoryName(dst));
                if (!File.Exists(src)) using (FileStream f = File.Create(src)) f.SetLength((long)rec["size"]);
                using (FileStream from = File.OpenRead(src), into = File.Create(dst))
                {
                    byte[] buf = new byte[from.Length / 10 + 1];
                    for (int n; (n = from.Read(buf, 0, buf.Length)) > 0;)
                    {
                        into.Write(buf, 0, n);
                        Thread.Sleep(100);
                        int pos = (int)(into.Length * 100 / from.Length);
                        Send(c, Push("UploadFilePos", new JObject { ["devId"] = d["devId"], ["path"] = path, ["pos"] = pos, ["status"] = pos == 100 ? 2 : 1 }));
                    }
                }
                JObject dev = FindDevice((string)d["devId"]);
                Send(c, Push("UploadFileEnd", new JObject
                {
                    ["fileTime"] = rec["startTime"], ["ip"] = ip,
                    ["fileLen"] = new FileInfo(dst).Length, ["path"] = (string)d["devId"] + "/" + (string)rec["fileName"],
                    ["lng"] = dev["nJingDu"], ["lat"] = dev["nWeiDu"], ["devId"] = d["devId"], ["fType"] = 2, ["lType"] = rec["type"], ["signType"] = 1
                }));
            }) { IsBackground = true, Name = "PlatformStub.Upload" }.Start();
        }

        // ---- data helpers ----

        JObject FindDevice(string devId) => Devices.FirstOrDefault(x => (string)x["szIDNO"] == devId);

        int Status(string devId) { lock (m_lock) return devStatus.TryGetValue(devId, out int s) ? s : 0; }

        /// <summary>The device's stored config of one get method, created from the data file's default on first use.</summary>
        JObject Config(string devId, string getter)
        {
            string key = devId + "|" + getter;
            if (!devConfig.TryGetValue(key, out JObject conf))
            {
                conf = (JObject)(FindDevice(devId)["config"]?[getter] ?? oData["config"][getter]).DeepClone();
                conf["devId"] = devId;
                devConfig[key] = conf;
            }
            return conf;
        }

        /// <summary>The user's group and every group under it; a user without a group sees all.</summary>
        IEnumerable<JObject> VisibleGroups(JObject user)
        {
            int root = (int?)user?["groupId"] ?? 0;
            if (root == 0) return Groups.ToList();
            var ids = new HashSet<int> { root };
            for (bool added = true; added;)
            {
                added = false;
                foreach (JObject g in Groups)
                    if (!ids.Contains((int)g["Id"]) && ids.Contains((int)g["PGroupId"])) added = ids.Add((int)g["Id"]);
            }
            return Groups.Where(g => ids.Contains((int)g["Id"])).ToList();
        }

        IEnumerable<JObject> VisibleDevices(JObject user)
        {
            var ids = new HashSet<int>(VisibleGroups(user).Select(g => (int)g["Id"]));
            return Devices.Where(x => ids.Contains((int)x["GroupId"])).ToList();
        }

        static JObject GroupModel(JObject g) => new JObject
        {
            ["Id"] = g["Id"], ["GroupId"] = g["Id"], ["GroupName"] = g["GroupName"], ["GroupType"] = g["GroupType"] ?? 0, ["PGroupId"] = g["PGroupId"] ?? 0,
            ["roomId"] = g["roomId"], ["EnterId"] = g["Id"], ["ServerCode"] = g["ServerCode"] ?? "", ["sort"] = g["sort"] ?? 0
        };

        JObject DevModel(JObject dev)
        {
            string devId = (string)dev["szIDNO"];
            JObject m = (JObject)dev.DeepClone();
            m.Remove("status"); m.Remove("config"); m.Remove("alarmState");
            m["nID"] = Devices.ToList().IndexOf(dev) + 1;
            m["nOnline"] = Status(devId) > 0 ? 1 : 0;
            m["EnterId"] = dev["GroupId"];
            m["mediaIpAddress"] = "127.0.0.1";
            m["mediaPort"] = Port;
            foreach (JObject ch in m["deviceInfoModelList"].Children<JObject>()) ch["deviceId"] = devId;
            return m;
        }

        JObject DevStatus(JObject dev) => new JObject
        {
            ["DevId"] = dev["szIDNO"], ["Status"] = Status((string)dev["szIDNO"]), ["userType"] = int.Parse((string)dev["nDevType"])
        };

        JArray OnlineList(IEnumerable<JObject> devices) =>
            new JArray(devices.Where(x => Status((string)x["szIDNO"]) > 0).Select(DevStatus));

        /// <summary>GPSModel of a device: its last reported position (event or gpsUpload), else its place in the data file.</summary>
        JObject Gps(JObject dev)
        {
            string devId = (string)dev["szIDNO"];
            JObject last;
            lock (m_lock) devGps.TryGetValue(devId, out last);
            JObject info;
            lock (m_lock) info = (JObject)Config(devId, "getDeviceInfo").DeepClone();
            return new JObject
            {
                ["devId"] = devId, ["lng"] = last?["lng"] ?? dev["nJingDu"], ["lat"] = last?["lat"] ?? dev["nWeiDu"],
                ["speed"] = (double?)last?["speed"] ?? 0, ["direct"] = (int?)last?["direct"] ?? 0, ["gpsTime"] = DateTime.Now.ToString(TimeFormat),
                ["netWorkType"] = info["network"], ["battery"] = info["battery"], ["totalSize"] = info["totalSize"], ["useSize"] = info["useSize"],
                ["gpsType"] = 0, ["accuracy"] = 0
            };
        }

        /// <summary>DevAlarmModel of a gpsTrack point: the point is its GPSVehicleModel.</summary>
        static JObject TrackPoint(JObject x) => new JObject
        {
            ["DeviceId"] = x["devId"], ["AlarmTime"] = x["gpsTime"],
            ["GPSVehicleModel"] = new JObject
            {
                ["DeviceId"] = x["devId"], ["GpsTime"] = x["gpsTime"], ["nJingDu"] = x["lng"], ["nWeiDu"] = x["lat"],
                ["uiSpeed"] = x["speed"] ?? 0, ["uiHangXiang"] = x["direct"] ?? 0, ["accuracy"] = x["accuracy"] ?? 0
            }
        };

        /// <summary>Members of a media room: the online devices of the group (or dispatch group) owning the room, and those the platform put into it.</summary>
        JObject RoomPeers(string roomId)
        {
            JObject group = Groups.FirstOrDefault(g => (string)g["roomId"] == roomId);
            JArray peers = new JArray();
            foreach (JObject dev in RoomMembers(roomId, group))
                peers.Add(new JObject { ["id"] = dev["szIDNO"], ["devId"] = dev["szIDNO"], ["Creator"] = "0" });
            return new JObject { ["roomId"] = roomId, ["TemGroupType"] = 0, ["GroupType"] = group?["GroupType"] ?? 0, ["peerList"] = peers };
        }

        List<JObject> RoomMembers(string roomId, JObject group)
        {
            HashSet<string> added;
            lock (m_lock) added = new HashSet<string>(RoomDevices(roomId));
            // A dispatch group's room (web API yardmanGroups) holds the group's devices.
            foreach (JObject y in webLists["yardmanGroups"].ToList().Where(y => (string)y["oGroupInfo"]?["roomId"] == roomId))
                added.UnionWith((y["DeviceInfoGroupInfoList"] as JArray ?? new JArray()).Where(m => (bool?)m["IsDeleted"] != true).Select(m => (string)m["DeviceId"]));
            return Devices.Where(x => (group != null && (int)x["GroupId"] == (int)group["Id"] || added.Contains((string)x["szIDNO"])) && Status((string)x["szIDNO"]) > 0).ToList();
        }

        HashSet<string> RoomDevices(string roomId)
        {
            if (!roomDevices.TryGetValue(roomId, out HashSet<string> set)) roomDevices[roomId] = set = new HashSet<string>();
            return set;
        }

        /// <summary>How long an invited device takes to answer the invitation.</summary>
        const int InviteAnswerMs = 500;

        static JObject NewPeer(JObject dev, string roomId) =>
            Push("newPeer", new JObject { ["id"] = dev["szIDNO"], ["DeviceId"] = dev["szIDNO"], ["displayName"] = dev["DeviceName"], ["roomId"] = roomId });

        /// <summary>
        /// The media a device in a meeting room sends from its first channel, one consumer (a fresh ssrc) per kind: sound in every
        /// call and meeting, video as well in the video call (TalkGroupType 12) and the video meeting (24); none in a group's own room.
        /// </summary>
        List<JObject> NewConsumers(JObject dev, string roomId)
        {
            int talkType;
            lock (m_lock) if (!roomTalkTypes.TryGetValue(roomId, out talkType)) return new List<JObject>();
            string devId = (string)dev["szIDNO"];
            return (talkType == 12 || talkType == 24 ? new[] { "audio", "video" } : new[] { "audio" }).Select(kind => Push("newConsumer", new JObject
            {
                ["id"] = "consumer_" + roomId + "_" + devId + "_" + kind, ["producerId"] = "producer_" + devId + "_" + kind, ["kind"] = kind,
                ["peerId"] = devId, ["DeviceId"] = devId, ["deviceId"] = devId, ["roomId"] = roomId,
                ["appData"] = new JObject { ["devId"] = devId, ["channelId"] = dev["deviceInfoModelList"]?.First?["code"] },
                ["RtpParameters"] = new JObject
                {
                    ["codecs"] = new JArray(kind == "audio"
                        ? new JObject { ["mimeType"] = "audio/opus", ["clockRate"] = 48000, ["channels"] = 2 }
                        : new JObject { ["mimeType"] = "video/H264", ["clockRate"] = 90000 }),
                    ["encodings"] = new JArray(new JObject { ["ssrc"] = Interlocked.Increment(ref serverMsgId) })
                }
            })).ToList();
        }

        /// <summary>
        /// A client joined a media room: the joiner is told of the devices already in it (newPeer, newConsumer), and the room's members
        /// that a member came in, under the three names the meeting windows wait for (the call MeetingUserAdd, the audio
        /// meeting DevOnLine, the video meeting middleJoin); the room's creator then invites its devices (JoinRoomAndProduct).
        /// </summary>
        void JoinedRoom(Conn c, string roomId)
        {
            foreach (JObject dev in RoomMembers(roomId, Groups.FirstOrDefault(g => (string)g["roomId"] == roomId)))
            {
                Send(c, NewPeer(dev, roomId));
                foreach (JObject consumer in NewConsumers(dev, roomId)) Send(c, consumer);
            }
            PushToRoom(roomId, Push("MeetingUserAdd", new JObject { ["GroupName"] = roomId, ["roomId"] = roomId }));
            PushToRoom(roomId, Push("DevOnLine", new JObject { ["roomId"] = roomId }));
            PushToRoom(roomId, Push("middleJoin", new JObject { ["roomId"] = roomId }));
        }

        /// <summary>The user's own device (the client itself, devid of the login) is online while the user is logged in.</summary>
        void SetOwnDevice(Conn c, int status)
        {
            string devId = (string)c.User?["devid"];
            if (devId != null && FindDevice(devId) != null) lock (m_lock) devStatus[devId] = status;
        }

        /// <summary>The client package the data file offers (getClientVersion): its version, and its file served over HTTP from the FTP folder.</summary>
        JObject ClientVersion(Conn c)
        {
            JObject offer = oData["clientVersion"] as JObject;
            if (offer == null) return new JObject();
            MakeFile((string)offer["file"], (string)offer["desc"]);
            return new JObject
            {
                ["version"] = offer["version"], ["desc"] = offer["desc"],
                ["url"] = "http://" + ((IPEndPoint)c.Client.Client.LocalEndPoint).Address + ":" + (Port + FileHttpPortOffset) + "/" + ((string)offer["file"]).TrimStart('/')
            };
        }

        /// <summary>The groups the user sees and their parents up to the root.</summary>
        IEnumerable<JObject> GroupChain(JObject user)
        {
            List<JObject> chain = VisibleGroups(user).ToList();
            JObject g = Groups.FirstOrDefault(x => (int)x["Id"] == ((int?)user?["groupId"] ?? 0));
            while (g != null && (g = Groups.FirstOrDefault(p => (int)p["Id"] == ((int?)g["PGroupId"] ?? 0))) != null)
                chain.Insert(0, g);
            return chain;
        }

        static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        public static bool Verbose = false;
        static void Log(string text) { if (Verbose) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + text); }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 7711;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "platform-data.json");
            PlatformServer.Verbose = true;
            PlatformServer server = new PlatformServer(port, dataFile).Start();
            Console.WriteLine("platform stand-in listening on 127.0.0.1:" + server.Port + " (data " + dataFile + "), web API on port "
                + (server.Port + PlatformServer.WebApiPortOffset) + ", files of " + PlatformServer.FtpRoot + " on port " + (server.Port + PlatformServer.FileHttpPortOffset)
                + ", record downloads on port " + (server.Port + PlatformServer.DownloadPortOffset) + "; a line of JSON typed here is an event for every session");
            // Each line typed at the console is an event as in the data file (without "after"), sent at once.
            for (string line; (line = Console.ReadLine()) != null;)
            {
                try { if (line.Trim() != "") server.Inject(JObject.Parse(line)); }
                catch (Exception ex) { Console.WriteLine("not an event: " + ex.Message); }
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
