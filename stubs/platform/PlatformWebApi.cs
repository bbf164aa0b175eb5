// Stand-in for the platform's HTTP side, which is not to be had here either: the web API the client reads with
// Client.Comm Utils.GetList / Post2Server / GetWebAipToken (login reply webaip.port = gateway port + 2), the HTTP file
// server over the FTP folder the stand-in SDK uploads into (ftp.httpPort = downloadServer.httpPort = gateway
// port + 4; folder $MCS8_FTP_ROOT, default /tmp/mcs8_ftp), and /api/postData on the gateway port itself
// (Client.Config UC_DeviceVersion's fallback). A small HTTP/1.1 handler on TcpListener, one request per connection.
// Lists are built from platform-data.json (alarmHistory, files, gpsTrack, fences, yardmanGroups) and the request;
// edits and deletes are kept in memory and show in later lists.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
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
        internal const int WebApiPortOffset = 2, FileHttpPortOffset = 4;
        TcpListener webListener, fileListener;
        readonly Dictionary<string, JObject> sessions = new Dictionary<string, JObject>();
        readonly Dictionary<string, List<JObject>> webLists = new Dictionary<string, List<JObject>>();
        int nextWebId = 1000;

        internal static string FtpRoot
        {
            get { string r = Environment.GetEnvironmentVariable("MCS8_FTP_ROOT"); return string.IsNullOrEmpty(r) ? "/tmp/mcs8_ftp" : r; }
        }

        class HttpReq
        {
            public TcpClient Client;
            public Stream Stream;
            public string Method, Path, Body, Host;
            public readonly Dictionary<string, string> Query = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public readonly Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public string Q(string name) => Query.TryGetValue(name, out string v) ? v : null;
        }

        void StartWeb()
        {
            DateTime now = DateTime.Now;
            foreach (string name in new[] { "alarmHistory", "files", "gpsTrack", "fences", "yardmanGroups" })
            {
                var list = (oData[name] ?? new JArray()).Children<JObject>().Select(x => (JObject)x.DeepClone()).ToList();
                // "minutesAgo" places an alarm or file that long before the server's start, so the default searches (today) find it.
                foreach (JObject x in list.Where(x => x["minutesAgo"] != null))
                {
                    string t = now.AddMinutes(-(double)x["minutesAgo"]).ToString(TimeFormat);
                    x[name == "files" ? "fileTime" : "alarmTime"] = t;
                    if (name == "files") x["upLoadTime"] = t;
                    x.Remove("minutesAgo");
                }
                webLists[name] = list;
            }
            foreach (JObject f in webLists["files"]) MakeFile((string)f["path"], (string)f["des"]);

            webListener = new TcpListener(IPAddress.Loopback, Port + WebApiPortOffset);
            fileListener = new TcpListener(IPAddress.Loopback, Port + FileHttpPortOffset);
            webListener.Start();
            fileListener.Start();
            new Thread(() => HttpAcceptLoop(webListener, WebApi)) { IsBackground = true, Name = "PlatformStub.WebApi" }.Start();
            new Thread(() => HttpAcceptLoop(fileListener, FileServer)) { IsBackground = true, Name = "PlatformStub.Files" }.Start();
        }

        void StopWeb()
        {
            webListener?.Stop();
            fileListener?.Stop();
        }

        /// <summary>Writes a data-file platform file into the FTP folder when it is not there: an image, a tone or a text.</summary>
        static void MakeFile(string path, string text)
        {
            string full = Path.Combine(FtpRoot, path.TrimStart('/'));
            if (File.Exists(full)) return;
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            string ext = Path.GetExtension(full).ToLowerInvariant();
            try
            {
                if (ext == ".jpg" || ext == ".png")
                {
                    using (Bitmap bmp = new Bitmap(320, 240))
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        int seed = Math.Abs(path.GetHashCode());
                        g.Clear(Color.FromArgb(40 + seed % 100, 60 + seed / 100 % 100, 90 + seed / 10000 % 100));
                        g.FillEllipse(Brushes.Orange, 110, 70, 100, 100);
                        g.FillRectangle(Brushes.White, 0, 200, 320, 40);
                        bmp.Save(full, ext == ".png" ? ImageFormat.Png : ImageFormat.Jpeg);
                    }
                }
                else if (ext == ".wav")
                {
                    // 1 s of a 440 Hz tone, 8 kHz 16-bit mono PCM.
                    const int rate = 8000;
                    using (BinaryWriter w = new BinaryWriter(File.Create(full)))
                    {
                        w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + rate * 2); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                        w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
                        w.Write(Encoding.ASCII.GetBytes("data")); w.Write(rate * 2);
                        for (int i = 0; i < rate; i++) w.Write((short)(8000 * Math.Sin(2 * Math.PI * 440 * i / rate)));
                    }
                }
                else File.WriteAllText(full, text ?? path);
            }
            catch (Exception ex) { Console.WriteLine("platform file " + full + " not made: " + ex.Message); }
        }

        // ---- HTTP ----

        void HttpAcceptLoop(TcpListener l, Action<HttpReq> route)
        {
            while (running)
            {
                TcpClient client;
                try { client = l.AcceptTcpClient(); }
                catch { break; }
                new Thread(() => ServeHttp(client, client.GetStream(), "", route)) { IsBackground = true, Name = "PlatformStub.Http" }.Start();
            }
        }

        static bool IsHttp(byte[] head) { string s = Encoding.ASCII.GetString(head); return s == "GET " || s == "POST" || s == "HEAD"; }

        /// <summary>Reads one request (start = bytes already read from it), hands it to route, closes the connection.</summary>
        void ServeHttp(TcpClient client, Stream s, string start, Action<HttpReq> route)
        {
            try
            {
                StringBuilder sb = new StringBuilder(start);
                while (sb.Length < 4 || sb[sb.Length - 1] != '\n' || sb[sb.Length - 2] != '\r' || sb[sb.Length - 3] != '\n')
                {
                    int b = s.ReadByte();
                    if (b < 0 || sb.Length > 65536) return;
                    sb.Append((char)b);
                }
                string[] lines = sb.ToString().Split(new[] { "\r\n" }, StringSplitOptions.None);
                string[] first = lines[0].Split(' ');
                if (first.Length < 2) return;
                HttpReq r = new HttpReq { Client = client, Stream = s, Method = first[0], Host = ((IPEndPoint)client.Client.LocalEndPoint).Address.ToString() };
                foreach (string line in lines.Skip(1))
                {
                    int i = line.IndexOf(':');
                    if (i > 0) r.Headers[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
                string target = first[1];
                int q = target.IndexOf('?');
                r.Path = Uri.UnescapeDataString(q < 0 ? target : target.Substring(0, q));
                if (q >= 0)
                    foreach (string pair in target.Substring(q + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int e = pair.IndexOf('=');
                        string key = Uri.UnescapeDataString((e < 0 ? pair : pair.Substring(0, e)).Replace('+', ' '));
                        r.Query[key] = e < 0 ? "" : Uri.UnescapeDataString(pair.Substring(e + 1).Replace('+', ' '));
                    }
                if (r.Headers.TryGetValue("Expect", out string expect) && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                    WriteRaw(s, "HTTP/1.1 100 Continue\r\n\r\n");
                byte[] body = new byte[r.Headers.TryGetValue("Content-Length", out string len) ? int.Parse(len) : 0];
                if (!ReadFull(s, body, body.Length)) return;
                r.Body = Encoding.UTF8.GetString(body);
                Log("<- HTTP " + r.Method + " " + r.Path + (q < 0 ? "" : " " + string.Join("&", r.Query.Where(kv => kv.Key != "pwd").Select(kv => kv.Key + "=" + kv.Value))));
                route(r);
            }
            catch (Exception ex) { Log("http error: " + ex.Message); }
            finally { try { client.Close(); } catch { } }
        }

        static void WriteRaw(Stream s, string text) { byte[] b = Encoding.ASCII.GetBytes(text); s.Write(b, 0, b.Length); }

        static void Respond(HttpReq r, int status, string contentType, byte[] body, Stream content = null, long length = 0)
        {
            string reason = status == 200 ? "OK" : status == 400 ? "Bad Request" : status == 401 ? "Unauthorized" : "Not Found";
            WriteRaw(r.Stream, "HTTP/1.1 " + status + " " + reason + "\r\nContent-Type: " + contentType + "\r\nContent-Length: "
                + (content != null ? length : body.Length) + "\r\nConnection: close\r\n\r\n");
            if (r.Method == "HEAD") return;
            if (content != null) content.CopyTo(r.Stream);
            else r.Stream.Write(body, 0, body.Length);
            r.Stream.Flush();
        }

        static void Json(HttpReq r, int status, JToken json)
        {
            string text = json.ToString(Formatting.None);
            Log("-> HTTP " + status + " " + (text.Length > 300 ? text.Substring(0, 300) + "..." : text));
            Respond(r, status, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(text));
        }

        /// <summary>WebResultModel / WebApiResultModel: result = status code, Content = the call's value.</summary>
        static JObject Result(int result, JToken content = null, string message = "") =>
            new JObject { ["result"] = result, ["Content"] = content, ["refresh"] = false, ["referer"] = "", ["message"] = message };

        /// <summary>The user of the request's session: the token of /api/login or of the gateway login, as SessionId, token or the token header.</summary>
        JObject SessionUser(HttpReq r)
        {
            string token = r.Q("SessionId") ?? r.Q("token") ?? (r.Headers.TryGetValue("token", out string h) ? h : null);
            lock (m_lock) return token != null && sessions.TryGetValue(token, out JObject user) ? user : null;
        }

        internal void AddSession(string token, JObject user) { lock (m_lock) sessions[token] = user; }

        /// <summary>The FTP folder over HTTP: uploaded files, upgrade files (upgradefile/...) and the data file's platform files.</summary>
        void FileServer(HttpReq r)
        {
            string root = Path.GetFullPath(FtpRoot);
            string full = Path.GetFullPath(Path.Combine(root, r.Path.TrimStart('/')));
            if (!full.StartsWith(root + Path.DirectorySeparatorChar) || !File.Exists(full)) { Respond(r, 404, "text/plain", Encoding.ASCII.GetBytes("not found")); return; }
            string ext = Path.GetExtension(full).ToLowerInvariant();
            string type = ext == ".jpg" ? "image/jpeg" : ext == ".png" ? "image/png" : ext == ".wav" ? "audio/wav" : ext == ".mp4" ? "video/mp4" : "application/octet-stream";
            using (FileStream fs = File.OpenRead(full))
                Respond(r, 200, type, null, fs, fs.Length);
        }

        /// <summary>The gateway port answers the client's HTTP fallback /api/postData: the JSON request is handled as if sent over the session.</summary>
        void GatewayHttp(HttpReq r)
        {
            if (!r.Path.Equals("/api/postData", StringComparison.OrdinalIgnoreCase)) { Json(r, 404, Result(404, null, "not found")); return; }
            JObject user = SessionUser(r);
            if (user == null) { Json(r, 401, Result(401, null, "invalid token")); return; }
            JObject msg = JsonConvert.DeserializeObject<JObject>(r.Body, ReadSettings);
            if (msg == null || msg["method"] == null) { Json(r, 400, Result(400, null, "no request")); return; }
            MemoryStream buf = new MemoryStream();
            Handle(new Conn { Client = r.Client, Stream = buf, User = user, Closed = true }, msg);
            // The first frame written is the reply; pushes that follow it have no one to go to.
            byte[] b = buf.ToArray();
            int n = (b[0] << 24) | (b[1] << 16) | (b[2] << 8) | b[3];
            Json(r, 200, JObject.Parse(Encoding.UTF8.GetString(b, 4, n)));
        }

        // ---- web API ----

        void WebApi(HttpReq r)
        {
            string name = r.Path.StartsWith("/api/", StringComparison.OrdinalIgnoreCase) ? r.Path.Substring(5) : "";
            if (name.Equals("login", StringComparison.OrdinalIgnoreCase)) { WebLogin(r); return; }
            JObject user = SessionUser(r);
            if (user == null) { Json(r, 401, Result(401, null, "invalid session")); return; }
            JObject body = r.Method == "POST" && r.Body.TrimStart().StartsWith("{") ? JsonConvert.DeserializeObject<JObject>(r.Body, ReadSettings) : null;
            var devIds = new HashSet<string>(VisibleDevices(user).Select(x => (string)x["szIDNO"]));
            var did = r.Q("did") == null ? null : new HashSet<string>(r.Q("did").Split(','));
            DateTime? st = ParseTime(r.Q("st")), et = ParseTime(r.Q("et"));
            Func<JObject, string, bool> inTime = (x, field) =>
            {
                DateTime? t = ParseTime((string)x[field]);
                return t != null && (st == null || t >= st) && (et == null || t <= et);
            };

            int status = 200;
            JToken reply;
            lock (m_lock)
                switch (name.ToLowerInvariant())
                {
                    case "getalarmlist":
                        reply = Page(r, webLists["alarmHistory"].Where(x => devIds.Contains((string)x["devId"]) && (did == null || did.Contains((string)x["devId"])) && inTime(x, "alarmTime"))
                            .OrderByDescending(x => ParseTime((string)x["alarmTime"])));
                        break;
                    case "delalarm": reply = Remove("alarmHistory", x => (string)x["Id"], r.Q("id")); break;
                    case "getrecordfilelist":
                        int ft = int.TryParse(r.Q("ft"), out int f) ? f : 0, lt = int.TryParse(r.Q("lt"), out int l) ? l : -1;
                        string key = r.Q("key");
                        reply = Page(r, webLists["files"].Where(x => (int?)x["del"] != 1 && devIds.Contains((string)x["devId"])
                                && (did == null || did.Contains((string)x["devId"])) && inTime(x, "fileTime")
                                // ft 8 (FileType.All) and lt -1 (FileLableType.all) select every type.
                                && (ft == 0 || ft == 8 || (int)x["fType"] == ft) && (lt < 0 || (int)x["lType"] == lt)
                                && (string.IsNullOrEmpty(key) || new[] { "path", "des", "workNo" }.Any(k => ((string)x[k] ?? "").IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0)))
                            .OrderByDescending(x => ParseTime((string)x["upLoadTime"]))
                            .Select(x => FileInfoOf(x, r.Host)));
                        break;
                    case "update2delstatusbyid":
                        JObject file = webLists["files"].FirstOrDefault(x => (string)x["id"] == r.Q("id"));
                        if (file != null) file["del"] = int.TryParse(r.Q("del"), out int del) ? del : 1;
                        reply = Result(file != null ? 200 : 404, r.Q("id"));
                        break;
                    case "getgpsmodellist": reply = Page(r, GpsTrack(user, r.Q("devId"), st, et)); break;
                    case "getfacelist": reply = Page(r, webLists["fences"]); break;
                    case "editface":
                        if (body == null) { reply = Result(status = 400, null, "no data"); break; }
                        // A new fence (no FaceId) gets its id here; the reply's Content carries it.
                        if (string.IsNullOrEmpty((string)body["FaceId"])) body["FaceId"] = (++nextWebId).ToString();
                        reply = Save("fences", x => (string)x["FaceId"], body);
                        break;
                    case "deleteface": reply = Remove("fences", x => (string)x["FaceId"], r.Q("FaceId")); break;
                    case "getyardmangrouplist": reply = Page(r, webLists["yardmanGroups"].Select(YardmanGroupOf)); break;
                    case "edityardmangroup":
                        JObject g = body?["oGroupInfo"] as JObject;
                        if (g == null) { reply = Result(status = 400, null, "no data"); break; }
                        // A new group (Id 0) gets its id and media room; its members are bound to it.
                        int id = (int?)g["Id"] ?? 0;
                        if (id == 0) g["Id"] = id = ++nextWebId;
                        if (string.IsNullOrEmpty((string)g["roomId"])) g["roomId"] = "yardman_" + id;
                        foreach (JObject m in (body["DeviceInfoGroupInfoList"] as JArray ?? new JArray()).Children<JObject>())
                        {
                            if (((int?)m["Id"] ?? 0) == 0) m["Id"] = ++nextWebId;
                            m["GroupId"] = id;
                            m["EnterId"] = id;
                        }
                        reply = Save("yardmanGroups", x => (string)x["oGroupInfo"]["Id"], body);
                        break;
                    default:
                        reply = Result(status = 404, null, "no such api");
                        break;
                }
            Json(r, status, reply);
        }

        /// <summary>The gpsTrack points of the user's devices (of devId only when given) from st to et, oldest first; called under m_lock.</summary>
        IEnumerable<JObject> GpsTrack(JObject user, string devId, DateTime? st, DateTime? et)
        {
            var devIds = new HashSet<string>(VisibleDevices(user).Select(x => (string)x["szIDNO"]));
            return webLists["gpsTrack"].Where(x => devIds.Contains((string)x["devId"]) && (devId == null || (string)x["devId"] == devId)
                    && ParseTime((string)x["gpsTime"]) is DateTime t && (st == null || t >= st) && (et == null || t <= et))
                .OrderBy(x => ParseTime((string)x["gpsTime"])).ToList();
        }

        /// <summary>/api/login?uid&amp;pwd (plain or md5(uid+pwd)): a new session token in Content.</summary>
        void WebLogin(HttpReq r)
        {
            string uid = r.Q("uid") ?? "", pwd = r.Q("pwd") ?? "";
            JObject user = oData["users"].Children<JObject>().FirstOrDefault(u => (string)u["userName"] == uid);
            if (user == null) { Json(r, 200, Result(404, null, "unknown user")); return; }
            if (pwd != (string)user["password"] && pwd != Md5(uid + (string)user["password"])) { Json(r, 200, Result(401, null, "wrong password")); return; }
            string token = Guid.NewGuid().ToString("N");
            AddSession(token, user);
            Json(r, 200, Result(200, token));
        }

        static DateTime? ParseTime(string s)
        {
            if (string.IsNullOrEmpty(s)) return null;
            if (DateTime.TryParse(s, out DateTime t) || DateTime.TryParse(s, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out t)) return t;
            return null;
        }

        /// <summary>ResultDto: the page asked for (page 0 or 1 = first, pagesize), with the paging fields.</summary>
        static JObject Page(HttpReq r, IEnumerable<JObject> items)
        {
            List<JObject> all = items.ToList();
            int size = int.TryParse(r.Q("pagesize"), out int ps) && ps > 0 ? ps : Math.Max(all.Count, 1);
            int page = Math.Max(1, int.TryParse(r.Q("page"), out int p) ? p : 1);
            List<JObject> data = all.Skip((page - 1) * size).Take(size).ToList();
            return new JObject
            {
                ["EnterCode"] = "", ["start"] = (page - 1) * size, ["length"] = data.Count, ["recordsTotal"] = all.Count,
                ["recordsFiltered"] = all.Count, ["PageCount"] = (all.Count + size - 1) / size, ["page"] = page, ["data"] = new JArray(data)
            };
        }

        /// <summary>Puts item in place of the one with its id, or adds it; Content = the id.</summary>
        JObject Save(string list, Func<JObject, string> id, JObject item)
        {
            List<JObject> l = webLists[list];
            int i = l.FindIndex(x => id(x) == id(item));
            if (i >= 0) l[i] = item; else l.Add(item);
            return Result(200, id(item));
        }

        JObject Remove(string list, Func<JObject, string> id, string value)
        {
            int n = webLists[list].RemoveAll(x => id(x) == value);
            return Result(n > 0 ? 200 : 404, value);
        }

        /// <summary>DbFileInfo with the URL of the file on this server's HTTP file port.</summary>
        JObject FileInfoOf(JObject x, string host)
        {
            JObject m = (JObject)x.DeepClone();
            m.Remove("del");
            string path = ((string)x["path"] ?? "").TrimStart('/');
            string full = Path.Combine(FtpRoot, path);
            if (string.IsNullOrEmpty((string)m["ip"])) { m["ip"] = host; m["port"] = Port + FileHttpPortOffset; }
            if (((long?)m["fileLen"] ?? 0) == 0) m["fileLen"] = File.Exists(full) ? new FileInfo(full).Length : 0;
            if (string.IsNullOrEmpty((string)m["OpenUrl"])) m["OpenUrl"] = "http://" + host + ":" + (Port + FileHttpPortOffset) + "/" + path;
            return m;
        }

        static JObject YardmanGroupOf(JObject x)
        {
            JObject m = (JObject)x.DeepClone();
            m["oGroupInfo"]["GroupId"] = m["oGroupInfo"]["Id"];
            return m;
        }

        /// <summary>fileInfoUpload: a file the client put on the FTP server joins the platform's file list.</summary>
        JObject AddUploadedFile(JObject d)
        {
            JObject f = (JObject)d.DeepClone();
            lock (m_lock)
            {
                f["id"] = (++nextWebId).ToString();
                if (string.IsNullOrEmpty((string)f["upLoadTime"])) f["upLoadTime"] = DateTime.Now.ToString(TimeFormat);
                webLists["files"].Add(f);
            }
            return new JObject { ["id"] = f["id"] };
        }
    }
}
