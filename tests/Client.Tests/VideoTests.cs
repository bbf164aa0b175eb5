using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Client.Devices.MCS8;
using Client.DataPool;
using Client.Devices.MCS8.Model;
using Client.Video;
using Client.Video.Meeting;
using UCCell = Client.Video.UI.UCCell;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Client.Tests
{
    [Collection("TreeNodeDataPool")]
    public class VideoTests
    {
        internal static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        internal static void Raise(Control c, string on, EventArgs e) => typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });

        internal static bool Pump(Func<bool> until)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return until();
        }

        /// <summary>Keeps the UI pumping for the given time, so that what would come late has come.</summary>
        internal static void PumpFor(double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            Pump(() => DateTime.Now > end);
        }

        /// <summary>The platform stand-in logs each frame it receives ("&lt;- {json}"); these are its requests of one method.</summary>
        internal static List<JObject> Requests(StringBuilder log, string method)
        {
            string[] lines;
            // The platform writes the log through Console's synchronized writer, which locks itself.
            lock (Console.Out) lines = log.ToString().Split('\n');
            return lines.Where(l => l.Contains("<- {") && l.Contains("\"method\":\"" + method + "\""))
                .Select(l => (JObject)JObject.Parse(l.Substring(l.IndexOf('{')))["data"]).ToList();
        }

        /// <summary>Runs body with the platform stand-in up, the connector logged in and the frames the platform receives logged.</summary>
        internal static void WithPlatformLog(Action<PlatformFixture, StringBuilder> body)
        {
            StringBuilder log = new StringBuilder();
            TextWriter console = Console.Out;
            Console.SetOut(new LogWriter(log));
            PlatformStub.PlatformServer.Verbose = true;
            try
            {
                using (PlatformFixture oPlatform = new PlatformFixture())
                {
                    Assert.Equal(VideoEnum.ErrorInfo.Success, oPlatform.LoginResult);
                    LocalConfig.RunConfig.oUiStyleModel = new UiStyleModel { BannerBackColor = "#1A284B", DefaultBackColor = "#000000", VideoBackColor = "#000000" };
                    body(oPlatform, log);
                }
            }
            finally
            {
                PlatformStub.PlatformServer.Verbose = false;
                Console.SetOut(console);
            }
        }

        /// <summary>Writes under a lock on the log, the lock Requests reads it under (a line is written in one call).</summary>
        private class LogWriter : StringWriter
        {
            public LogWriter(StringBuilder log) : base(log) { }
            public override void Write(char value) { lock (GetStringBuilder()) base.Write(value); }
            public override void Write(string value) { lock (GetStringBuilder()) base.Write(value); }
            public override void Write(char[] buffer, int index, int count) { lock (GetStringBuilder()) base.Write(buffer, index, count); }
        }

        /// <summary>
        /// Answers the program's message boxes (WinForm.UI DialogForm, MessageBox) as a user does: every
        /// 50 ms it notes the text of each one open and presses its button named answer (else its first).
        /// Runs on the UI thread; dispose it to stop.
        /// </summary>
        internal static System.Windows.Forms.Timer AnswerDialogs(List<string> texts, string answer = "OK")
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (f is WinForm.UI.Forms.DialogForm || f.GetType().Name == "MessageBoxForm")).ToList())
                {
                    List<Control> all = Descendants(f).ToList();
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    lock (texts) texts.Add(text != null ? (string)text.GetValue(f) : string.Join(" ", all.OfType<Label>().Select(l => l.Text)));
                    List<Button> buttons = all.OfType<Button>().ToList();
                    (buttons.FirstOrDefault(b => b.Text == answer) ?? buttons.First()).PerformClick();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// The program's shipped strings (Language/English.ini, which Program.Main loads at start) in the
        /// language table for the scope, so a test reads the messages a user reads; the table is left as found.
        /// </summary>
        internal static IDisposable ShippedStrings()
        {
            Dictionary<string, string> table = (Dictionary<string, string>)typeof(Client.Comm.Language.LanguageParse).GetField("_LanguageContentList", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            List<string> added = new List<string>();
            foreach (KeyValuePair<string, string> kv in new IniFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", "English.ini")).ReadSingleSection("STRING"))
                if (!table.ContainsKey(kv.Key)) { table.Add(kv.Key, kv.Value); added.Add(kv.Key); }
            return new Scope(() => added.ForEach(k => table.Remove(k)));
        }

        private class Scope : IDisposable
        {
            private readonly Action end;
            public Scope(Action end) { this.end = end; }
            public void Dispose() { end(); }
        }

        /// <summary>Pumps until the pictures under c have loaded: Mono's picture box starts no second load while one runs.</summary>
        internal static bool PicturesLoaded(Control c) => Pump(() => ExamplesTests.All<PictureBox>(c).All(p => !(((System.Net.WebClient)typeof(PictureBox).GetField("image_download", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p))?.IsBusy ?? false)));

        internal static IEnumerable<Control> Descendants(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        /// <summary>
        /// The program reads its icon folder beside the running exe (here the test host): the named
        /// shipped images, which come with Client.Main into the test folder, are put there.
        /// </summary>
        internal static void ShipImages(params string[] names)
        {
            foreach (string name in names)
            {
                string to = Path.Combine(Application.StartupPath, "images", name);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                if (!File.Exists(to)) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images", name), to);
            }
        }

        /// <summary>
        /// Listen-in opens the call window for the device (RightClickNemuType.tsbtnManyTalk, as
        /// UC_TalkRealVideo opens it for the listen icon); its sound picture starts as the shipped
        /// "sound off" icon, so the window's own first click on it starts listening.
        /// </summary>
        [Fact]
        public void ListenInStartsOnTheFirstClick()
        {
            ShipImages("ico/closesoud.png", "ico/opensoud.png");
            WithPlatformLog((oPlatform, log) =>
            {
                // A device no other test listens to (a listened one is resumed instead).
                NodeModeEx node = new NodeModeEx
                {
                    oDvsModel = new DvsModel { szIDNO = "BWC0002", szName = "Officer 2" },
                    oDeviceInfoModel = new DeviceInfoModel { DeviceId = "BWC0002", ChannelNum = "1" }
                };
                // As UC_TalkRealVideo does: the window is filled, then shown.
                frmGroupMeeting frm = new frmGroupMeeting();
                frm.AddMeeting(VideoEnum.RightClickNemuType.tsbtnManyTalk, VideoEnum.TemGroupType.Single, new List<NodeModeEx> { node }, true, LocalConfig.RunConfig.AdminGroupName);
                frm.Show();
                UC_P2PMeeting p2p = Get<Panel>(frm, "pnlContent").Controls.OfType<UC_P2PMeeting>().Single();
                try
                {
                    Assert.True(Pump(() => Requests(log, "mediaMonitor").Any(d => (string)d["kind"] == "audio" && (string)d["devId"] == "BWC0002")));
                    // The sound picture now shows the "sound on" icon.
                    PictureBox picSoud = Get<PictureBox>(p2p, "picSoud");
                    Assert.EndsWith("opensoud.png", picSoud.ImageLocation);
                    Assert.NotNull(picSoud.Image);
                }
                finally
                {
                    p2p.UcClose();
                }
            });
        }

        [Fact]
        public void PtzPanelPressesSendPtzCtrlToThePlatform()
        {
            WithPlatformLog((oPlatform, log) =>
            {
                frmPtz frm = new frmPtz();
                IntPtr h = frm.Handle;
                UISync.Init(frm);
                frm.curNodeModeEx = new NodeModeEx
                {
                    oDvsModel = new DvsModel { szIDNO = "BWC0001", szName = "Officer 1", ServerCode = "" },
                    oDeviceInfoModel = new DeviceInfoModel { DeviceId = "BWC0001", ChannelNum = "1", AvName = "CH1" }
                };

                // Up arrow: press moves, release stops, both at the slider speed.
                Control picUp = Get<Control>(frm, "picUp");
                Raise(picUp, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Raise(picUp, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                // Go to preset: param1 is the preset number instead of the speed.
                Get<DevComponents.Editors.IntegerInput>(frm, "txtPreValue").Value = 7;
                Raise(Get<Control>(frm, "picPreGo"), "OnClick", EventArgs.Empty);

                Assert.True(Pump(() => Requests(log, "ptzCtrl").Count >= 3));
                List<JObject> sent = Requests(log, "ptzCtrl");
                Assert.Equal(new[] { VideoEnum.PtzCtrlCmd.PTZ_CTRL_TILT_UP, VideoEnum.PtzCtrlCmd.PTZ_CTRL_STOP, VideoEnum.PtzCtrlCmd.GOTO_PRESET },
                    sent.Select(d => (VideoEnum.PtzCtrlCmd)(int)d["ptzType"]).ToArray());
                Assert.All(sent, d => { Assert.Equal("BWC0001", (string)d["devId"]); Assert.Equal("1", (string)d["channel"]); });
                Assert.Equal(new[] { 128, 128, 7 }, sent.Select(d => (int)d["param1"]).ToArray());
                frm.Close();
            });
        }

        /// <summary>
        /// The action panel's message and work-number buttons (sent as MESSAGE / WORKNO and passed on
        /// unchanged by UC_TalkRealVideo) open their windows, which send to the devices and close.
        /// </summary>
        [Fact]
        public void MessageAndWorkNumberWindowsSendToTheSelectedDevices()
        {
            WithPlatformLog((oPlatform, log) =>
            {
                Utils.oCureLoginModel = new ServerModel { UserName = "admin" };
                List<NodeModeEx> devices = new List<NodeModeEx> { new NodeModeEx { oDvsModel = new DvsModel { szIDNO = "BWC0001", szName = "Officer 1" } } };
                foreach (var send in new[] { (VideoEnum.RightClickNemuType.MESSAGE, "txtContent", "imMsg"), (VideoEnum.RightClickNemuType.WORKNO, "txtWorkNo", "sendWorkNo") })
                {
                    frmGroupMeeting frm = new frmGroupMeeting();
                    frm.Show();
                    frm.AddMeeting(send.Item1, VideoEnum.TemGroupType.common, devices, true, "");
                    UserControl uc = Get<Panel>(frm, "pnlContent").Controls.OfType<UserControl>().Single();
                    Get<TextBox>(uc, send.Item2).Text = "W-42";
                    Raise(Get<Control>(uc, "btnSend"), "OnClick", EventArgs.Empty);
                    Assert.True(frm.IsDisposed);
                    Assert.True(Pump(() => Requests(log, send.Item3).Count == 1));
                }
                JObject msg = Requests(log, "imMsg")[0], work = Requests(log, "sendWorkNo")[0];
                Assert.Equal(new[] { "BWC0001" }, msg["to"].Select(t => (string)t).ToArray());
                Assert.Equal("W-42", (string)msg["content"]);
                Assert.Equal(new[] { "BWC0001" }, work["devList"].Select(t => (string)t).ToArray());
                Assert.Equal("W-42", (string)work["workNo"]);
            });
        }

        /// <summary>
        /// A live video opened in a cell gets its stream rate once a second, and the cell shows it
        /// with its toolbar: sound, capture, record and real-time / smooth, inside its title bar.
        /// </summary>
        [Fact]
        public void LiveCellShowsItsRateAndToolbar()
        {
            WithPlatformLog((oPlatform, log) =>
            {
                Form frm = new Form { Size = new System.Drawing.Size(1200, 800) };
                UC_Video ucVideo = new UC_Video { Dock = DockStyle.Fill };
                frm.Controls.Add(ucVideo);
                frm.Show();
                GridShown(ucVideo);
                ucVideo.OpenVideo(new NodeModeEx
                {
                    oDvsModel = new DvsModel { szIDNO = "BWC0002", szName = "Officer 2" },
                    oDeviceInfoModel = new DeviceInfoModel { DeviceId = "BWC0002", ChannelNum = "1" }
                }, VideoEnum.StreamType.SubStream);
                Client.Video.UI.UCCell cell = ucVideo.bUCWindow.UcCellArray.First(c => c.oNodeModeEx != null);

                Assert.True(Pump(() => cell.lblDownloadSpeed.Text.EndsWith(" kb/s")));
                int titleWidth = Get<Control>(cell, "pnlTitle").ClientSize.Width;
                Assert.All(new[] { "picSound", "picCapture", "picRecord", "picFluent" }, name => Assert.True(Get<PictureBox>(cell, name).Visible && Get<PictureBox>(cell, name).Right <= titleWidth, name));
                ucVideo.StopAllVideo();
                frm.Close();
            });
        }

        /// <summary>
        /// A voice call, an audio meeting and a video meeting opened on a device invite it as soon as their room is
        /// entered (MeetingUserAdd, DevOnLine, middleJoin), with no click on Add; the video meeting shows its tile, which plays the device's video.
        /// Add, with devices picked, invites them all in one message.
        /// </summary>
        [Fact]
        public void MeetingWindowsInviteTheirDevicesOnceInTheRoom()
        {
            WithPlatformLog((oPlatform, log) =>
            {
                Utils.oCureLoginModel = new ServerModel { UserName = "admin", DevId = "PC0001" };
                List<NodeModeEx> devices = new List<NodeModeEx> { Client.DataPool.TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Device, "BWC0001") };
                List<frmGroupMeeting> windows = new List<frmGroupMeeting>();
                // The rooms whose consumers reach a handler added after the audio meeting's own (which would miss them if it threw).
                List<string> consumerRooms = new List<string>();
                foreach (VideoEnum.RightClickNemuType type in new[] { VideoEnum.RightClickNemuType.音频同话, VideoEnum.RightClickNemuType.多音频, VideoEnum.RightClickNemuType.多视频 })
                {
                    frmGroupMeeting frm = new frmGroupMeeting();
                    frm.Show();
                    UISync.Init(frm);
                    frm.AddMeeting(type, VideoEnum.TemGroupType.common, devices, true, "");
                    windows.Add(frm);
                    if (type == VideoEnum.RightClickNemuType.多音频)
                        oPlatform.oClient.OnEventCBCallBack += (u, m) => { if (m.bEventCallBackModelType == VideoEnum.EventCallBackModelType.NewConsumer) lock (consumerRooms) consumerRooms.Add(m.GroupName); };
                }
                Assert.True(Pump(() => Requests(log, "JoinRoomAndProduct").Select(d => (string)d["roomId"]).Distinct().Count() == 3));
                Assert.All(Requests(log, "JoinRoomAndProduct"), d => { Assert.Equal("BWC0001", (string)d["DevList"].Single()); Assert.Equal("PC0001", (string)d["creatorId"]); });
                Client.Video.Meeting.VideoMeeting.UC_VideoMain video = Get<Panel>(windows[2], "pnlContent").Controls.OfType<Client.Video.Meeting.VideoMeeting.UC_VideoMain>().Single();
                Assert.True(Pump(() => Get<Dictionary<string, Client.Video.Meeting.VideoMeeting.UC_Peer>>(video, "ucPeerList").ContainsKey("BWC0001")));
                Assert.True(Pump(() => Get<Dictionary<string, Client.Video.Meeting.VideoMeeting.UC_Peer>>(video, "ucPeerList")["BWC0001"].PlayerId != IntPtr.Zero));

                // Kicked out of the audio meeting from its tile's x (the pointer comes onto it, slips off and back, then clicks), after the question: the platform is told, the tile goes.
                Client.Video.Meeting.Audio.UC_AudioMain audio = Get<Panel>(windows[1], "pnlContent").Controls.OfType<Client.Video.Meeting.Audio.UC_AudioMain>().Single();
                Dictionary<string, Client.Video.Meeting.Audio.UC_AudioPeer> tiles = Get<Dictionary<string, Client.Video.Meeting.Audio.UC_AudioPeer>>(audio, "ucPeerList");
                Assert.True(Pump(() => tiles.ContainsKey("BWC0001") && Get<Client.Video.Meeting.Audio.UC_AudioPeer.PeerStatus>(tiles["BWC0001"], "_bPeerStatus") == Client.Video.Meeting.Audio.UC_AudioPeer.PeerStatus.Online));
                Assert.True(Pump(() => { lock (consumerRooms) return consumerRooms.Contains(audio.GroupName); }));
                Client.Video.Meeting.Audio.UC_AudioPeer tile = tiles["BWC0001"];
                Control close = Get<Control>(tile, "picClose");
                Assert.Equal(new[] { LanguageParse.GetContentByKey("19983") + "?" }, MainTests.Answer(() => { foreach (string on in new[] { "OnMouseEnter", "OnMouseLeave", "OnMouseEnter", "OnClick" }) Raise(close, on, EventArgs.Empty); }, "OK"));
                Assert.True(Pump(() => Requests(log, "kickOutDev").Count == 1));
                Assert.Equal("BWC0001", (string)Requests(log, "kickOutDev")[0]["devId"]);
                Assert.False(tiles.ContainsKey("BWC0001"));
                // The video meeting's one video consumer was handled once: one player, one key frame asked for.
                Assert.Single(Requests(log, "requestConsumerKeyFrame"));
                // Add, with two devices picked in the picker, invites them in one message.
                foreach (Control meeting in new Control[] { audio, video })
                {
                    int sent = Requests(log, "JoinRoomAndProduct").Count;
                    ExamplesTests.WithDialog<Client.CommUI.frmSelectDevice>(() => Raise(Get<Control>(meeting, "btnAdd"), "OnClick", EventArgs.Empty), pick =>
                    {
                        DevComponents.AdvTree.AdvTree tree = ExamplesTests.All<DevComponents.AdvTree.AdvTree>(pick).Single();
                        foreach (string devId in new[] { "CAR0001", "SIR0001" })
                            CommUITests.Tick(tree, ExamplesTests.Find(tree.Nodes, devId));
                        Raise(Get<Control>(pick, "btnOK"), "OnClick", EventArgs.Empty);
                    });
                    Assert.True(Pump(() => Requests(log, "JoinRoomAndProduct").Count > sent));
                    PumpFor(1);
                    Assert.Equal(new[] { "CAR0001", "SIR0001" }, Requests(log, "JoinRoomAndProduct").Skip(sent).Single()["DevList"].Select(t => (string)t).OrderBy(t => t));
                }
                // The meetings' sound outputs, which closing the windows drops, are finalized here as the GC does later
                // (where an exception would end the program, and the test host's legacy policy would hide it).
                List<object> outputs = Client.Devices.MCS8.LocalMedia.PcmPlayerList.GetAllModel().Where(p => p.RoomId == audio.GroupName || p.RoomId == video.GroupName).Select(p => Get<object>(p, "_waveOut")).ToList();
                Assert.NotEmpty(outputs);
                windows.ForEach(w => w.frmClose());
                foreach (object output in outputs)
                    output.GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(output, null);
            });
        }

        /// <summary>Talk on, then off, in a live-video window: the talk is confirmed once joined, and released once.</summary>
        [Fact]
        public void TalkInAVideoWindowIsReleasedOnce()
        {
            WithPlatformLog((oPlatform, log) =>
            {
                UC_P2PMeeting p2p = new UC_P2PMeeting { TalkGroupType = VideoEnum.TalkGroupType.VideoMonitoring };
                p2p.NodeModeEx = Client.DataPool.TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Device, "BWC0001");
                IntPtr h = p2p.Handle;
                UISync.Init(p2p);
                p2p.CreateGroup();
                Control picTalking = Get<Control>(p2p, "picTalking");
                Raise(picTalking, "OnClick", EventArgs.Empty);
                Assert.True(Pump(() => MediaGroupDatapool.GetMediaGroupEx("subtalk_BWC0001")?.CureStatus == MediaGroupEx.Status.Connected));
                Assert.True(Pump(() => Requests(log, "setSubTalk").Count == 1));
                Raise(picTalking, "OnClick", EventArgs.Empty);
                Assert.True(Pump(() => Requests(log, "freeSubTalk").Count == 1));
                PumpFor(1.5);
                Assert.Single(Requests(log, "freeSubTalk"));
                p2p.UcClose();
            });
        }

        /// <summary>The live video tab (not yet shown) over the platform's devices, as the main window builds it.</summary>
        static UC_TalkRealVideo LiveVideoTab(PlatformFixture oPlatform)
        {
            TreeNodeDataPool.Clear();
            oPlatform.oClient.GetDeviceList();
            // As the login and the main window set them.
            Utils.oCureLoginModel = new ServerModel { IpAddress = "127.0.0.1", UserName = "admin" };
            LocalConfig.RunConfig.StreamType = VideoEnum.StreamType.SubStream;
            UC_TalkRealVideo.ucDevTreeView = new Client.CommUI.UC_DeviceTree();
            return new UC_TalkRealVideo { bUiType = UC_TalkRealVideo.UiType.UI_TYPE_MULTI_VIDEO, Dock = DockStyle.Fill };
        }

        /// <summary>Shows the tab in form as the main window's Live video tab; returns its video grid.</summary>
        static UC_Video Show(Form form, UC_TalkRealVideo ucTalk)
        {
            UC_Video ucVideo = Get<UC_Video>(ucTalk, "ucVideo");
            form.Size = new System.Drawing.Size(1400, 900);
            form.Controls.Add(ucTalk);
            UISync.Init(form);
            form.Show();
            ucTalk.DisGisMap(UC_TalkRealVideo.UiType.UI_TYPE_MULTI_VIDEO);
            return GridShown(ucVideo);
        }

        /// <summary>The grid hides itself while it is resized and comes back laid out: the grid shown.</summary>
        static UC_Video GridShown(UC_Video ucVideo)
        {
            Assert.True(Pump(() => ucVideo.bUCWindow.Visible));
            return ucVideo;
        }

        static NodeModeEx Device(string devId) => TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Dvs, devId);

        static UCCell[] Cells(UC_Video ucVideo) => ucVideo.bUCWindow.UcCellArray;

        /// <summary>
        /// The hover bar's video action (on the live video tab): an offline device is refused; an
        /// online one asks the platform for its stream into a free cell titled with the device; the
        /// same stream again is refused with a notice.
        /// </summary>
        [Fact]
        public void OpenLiveVideoAsksThePlatformAndRefusesBusyAndOfflineDevices()
        {
            WithPlatformLog((oPlatform, log) =>
            {
                using (Form form = new Form())
                {
                    UC_TalkRealVideo ucTalk = LiveVideoTab(oPlatform);
                    // BWC0002 starts offline (the platform brings it online 3 s after the login; the tab is not listening yet).
                    List<string> refused = MainTests.Answer(() => ucTalk.UcDevTreeView_OnMenuNodeClick(Client.CommUI.UC_DeviceTree.EventType.OpenSubStream, Device("BWC0002")), "OK");
                    Assert.Equal(new[] { LanguageParse.GetContentByKey("96057") }, refused);

                    UC_Video ucVideo = Show(form, ucTalk);
                    ucTalk.UcDevTreeView_OnMenuNodeClick(Client.CommUI.UC_DeviceTree.EventType.OpenSubStream, Device("BWC0001"));
                    Assert.True(Pump(() => Requests(log, "mediaMonitor").Count == 1));
                    JObject ask = Requests(log, "mediaMonitor")[0];
                    Assert.Equal("BWC0001|1|2|video", ask["devId"] + "|" + ask["channelId"] + "|" + ask["streamType"] + "|" + ask["kind"]);
                    Assert.Equal(new[] { "Officer 1[BWC0001]" }, Cells(ucVideo).Select(c => Get<Label>(c, "lblTitle").Text).Where(t => t != "").ToArray());

                    ucTalk.UcDevTreeView_OnMenuNodeClick(Client.CommUI.UC_DeviceTree.EventType.OpenSubStream, Device("BWC0001"));
                    Assert.True(Pump(() => NotifyWindow.NotifyWindowList.Any(w => Get<Label>(w, "lblText").Text.Contains("Officer 1"))));
                    Assert.Contains(LanguageParse.GetContentByKey("21000"), NotifyWindow.NotifyWindowList.Select(w => Get<Label>(w, "lblText").Text).Single(t => t.Contains("Officer 1")));
                    Assert.Single(Requests(log, "mediaMonitor"));
                    ucVideo.StopAllVideo();
                    NotifyWindow.NotifyWindowList.ToList().ForEach(w => w.Close());
                }
            });
        }

        /// <summary>
        /// The grid's toolbar and the cell menu's Window items set the number of cells shown; resized, the
        /// grid is shown again, also after another grid was made and dropped.
        /// </summary>
        [Fact]
        public void GridLayoutsShowTheChosenNumberOfCells()
        {
            WithPlatformLog((oPlatform, log) =>
            {
                using (Form form = new Form())
                {
                    UC_TalkRealVideo ucTalk = LiveVideoTab(oPlatform);
                    UC_Video ucVideo = Show(form, ucTalk);
                    List<int> shown = new List<int>();
                    foreach (string button in new[] { "tsbtnWin1", "tsbtnWin4", "tsbtnWin6", "tsbtnWin16", "tsbtnWin25", "tsbtnWin9" })
                    {
                        Get<ToolStripItem>(ucTalk, button).PerformClick();
                        shown.Add(Cells(ucVideo).Count(c => c.Visible));
                    }
                    foreach (string item in new[] { "tsmi7window", "tsmi13window" })
                    {
                        Get<ToolStripItem>(ucVideo, item).PerformClick();
                        shown.Add(Cells(ucVideo).Count(c => c.Visible));
                    }
                    Assert.Equal(new[] { 1, 4, 6, 16, 25, 9, 7, 13 }, shown);

                    // Another grid made and dropped meanwhile: this one, resized, still comes back laid out.
                    new Client.Video.UI.UCWindow(4).Dispose();
                    form.Width -= 100;
                    Assert.False(ucVideo.bUCWindow.Visible);
                    Assert.True(Pump(() => ucVideo.bUCWindow.Visible));
                }
            });
        }

        /// <summary>
        /// A cell's menu switches its stream to main (the platform's stream is closed and asked for
        /// again) and closes this cell, the other cells or all of them (each closed at the platform).
        /// </summary>
        [Fact]
        public void CellMenuSwitchesTheStreamAndClosesOneOthersOrAll()
        {
            WithPlatformLog((oPlatform, log) =>
            {
                using (Form form = new Form())
                {
                    UC_TalkRealVideo ucTalk = LiveVideoTab(oPlatform);
                    UC_Video ucVideo = Show(form, ucTalk);
                    Func<string> titles = () => string.Join("|", Cells(ucVideo).Take(4).Select(c => Get<Label>(c, "lblTitle").Text));
                    // The video streams asked for or closed (closing a cell also stops its listening: kind audio).
                    Func<string, string> sent = method => string.Join(" ", Requests(log, method).Where(d => (string)d["kind"] == "video").Select(d => d["devId"] + ":" + d["channelId"] + ":" + d["streamType"]));
                    Action<int, string> menu = (cell, item) =>
                    {
                        Raise(Get<Control>(Cells(ucVideo)[cell], "pnlback"), "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                        Get<ToolStripItem>(ucVideo, item).PerformClick();
                    };
                    foreach (string devId in new[] { "BWC0001", "CAR0001", "SIR0001" })
                    {
                        ucTalk.UcDevTreeView_OnMenuNodeClick(Client.CommUI.UC_DeviceTree.EventType.OpenSubStream, Device(devId));
                    }
                    Assert.Equal("Officer 1[BWC0001]|Patrol car[CAR0001]|Siren column[SIR0001]|", titles());

                    menu(0, "MasterStreamMenuItem");
                    Assert.True(Pump(() => sent("mediaMonitor").Split(' ').Length == 4));
                    Assert.Equal("BWC0001:1:2 CAR0001:1:2 SIR0001:1:2 BWC0001:1:1", sent("mediaMonitor"));
                    Assert.Equal("BWC0001:1:2", sent("closeMediaMonitor"));

                    menu(1, "CloseMenuItem");
                    Assert.Equal("Officer 1[BWC0001]||Siren column[SIR0001]|", titles());
                    menu(2, "CloseMenuItemAllOhter");
                    Assert.Equal("||Siren column[SIR0001]|", titles());
                    menu(2, "CloseMenuItemAll");
                    Assert.Equal("|||", titles());
                    Assert.True(Pump(() => sent("closeMediaMonitor").Split(' ').Length == 4));
                    Assert.Equal("BWC0001:1:2 CAR0001:1:2 BWC0001:1:1 SIR0001:1:2", sent("closeMediaMonitor"));
                }
            });
        }

        /// <summary>
        /// The hover bar's video chat opens the two-way video call: its room calls
        /// the device, and the local camera starts once the device is in.
        /// </summary>
        [Fact]
        public void HoverVideoChatCallsTheDeviceAndStartsTheCamera()
        {
            WithPlatformLog((oPlatform, log) =>
            {
                UC_TalkRealVideo ucTalk = LiveVideoTab(oPlatform);
                ucTalk.UcDevTreeView_OnMenuNodeClick(Client.CommUI.UC_DeviceTree.EventType.VideoChat, Device("BWC0001"));
                frmGroupMeeting frm = Application.OpenForms.OfType<frmGroupMeeting>().Last();
                UC_P2PMeeting call = ExamplesTests.All<UC_P2PMeeting>(frm).Single();
                Assert.Equal(VideoEnum.TalkGroupType.Video, call.TalkGroupType);
                Assert.StartsWith(LanguageParse.GetContentByKey("96042"), frm.Text);
                Assert.True(Pump(() => Requests(log, "resumeProducer").Any(d => (string)d["kind"] == "video")));
                // The device's video comes into the call's player.
                Assert.True(Pump(() => call.VideoPlayerId != IntPtr.Zero));
                Assert.Equal(call.GroupName, (string)Requests(log, "JoinRoomAndProduct").Single(d => (string)d["DevList"][0] == "BWC0001")["roomId"]);
                string room = call.GroupName;
                frm.frmClose();
                // The call is ended once, for its own room.
                Assert.True(Pump(() => Requests(log, "meetingOut").Any()));
                PumpFor(1);
                Assert.Equal(room, (string)Requests(log, "meetingOut").Single()["roomId"]);
            });
        }

        /// <summary>The action panel's group talk creates a room and calls the picked devices into it.</summary>
        [Fact]
        public void PanelGroupTalkCallsThePickedDevices()
        {
            WithPlatformLog((oPlatform, log) =>
            {
                UC_TalkRealVideo ucTalk = LiveVideoTab(oPlatform);
                IntPtr h = ucTalk.Handle;
                ucTalk.UcDevTreeView_OnSelectDevCallClick(VideoEnum.RightClickNemuType.DISPATCHTEMPAUDIO, VideoEnum.TemGroupType.common, new List<NodeModeEx> { Device("BWC0001"), Device("CAR0001") }, "");
                frmGroupMeeting frm = Application.OpenForms.OfType<frmGroupMeeting>().Last();
                Client.Video.Meeting.Audio.UC_AudioMain talk = ExamplesTests.All<Client.Video.Meeting.Audio.UC_AudioMain>(frm).Single();
                Assert.NotEqual("", talk.GroupName);
                Assert.Equal(LanguageParse.GetContentByKey("96049") + "(" + talk.GroupName + ")", frm.Text);
                Assert.True(Get<Control>(talk, "btnAppTalk").Visible);
                Assert.True(Pump(() => Requests(log, "JoinRoomAndProduct").Any()));
                JObject invite = Requests(log, "JoinRoomAndProduct").Single();
                Assert.Equal(talk.GroupName, (string)invite["roomId"]);
                Assert.Equal(new[] { "BWC0001", "CAR0001" }, invite["DevList"].Select(t => (string)t).OrderBy(t => t));
                frm.frmClose();
            });
        }

        /// <summary>Closing a voice call's window asks first: No keeps the call, Yes leaves its room and ends the meeting at the platform.</summary>
        [Fact]
        public void ClosingACallAsksAndThenLeavesTheRoom()
        {
            WithPlatformLog((oPlatform, log) =>
            {
                frmGroupMeeting frm = new frmGroupMeeting();
                frm.Show();
                UISync.Init(frm);
                frm.AddMeeting(VideoEnum.RightClickNemuType.AudioSingle, VideoEnum.TemGroupType.Single, new List<NodeModeEx> { new NodeModeEx { oDvsModel = new DvsModel { szIDNO = "BWC0001", szName = "Officer 1" }, oDeviceInfoModel = new DeviceInfoModel { DeviceId = "BWC0001", ChannelNum = "1" } } }, true, "");
                UC_P2PMeeting call = ExamplesTests.All<UC_P2PMeeting>(frm).Single();
                string room = call.GroupName;
                Assert.True(Pump(() => MediaGroupDatapool.GetMediaGroupEx(room)?.CureStatus == MediaGroupEx.Status.Connected));

                List<string> asked = MainTests.Answer(() => frm.Close(), "No");
                Assert.True(frm.Visible);
                Assert.Empty(Requests(log, "leaveRoom"));
                asked.AddRange(MainTests.Answer(() => frm.Close(), "Yes"));
                Assert.Equal(new[] { LanguageParse.GetContentByKey("69306") + "?", LanguageParse.GetContentByKey("69306") + "?" }, asked);
                Assert.True(frm.IsDisposed);
                Assert.True(Pump(() => Requests(log, "meetingOut").Count == 1 && Requests(log, "leaveRoom").Count > 0));
                JObject meetingOut = Requests(log, "meetingOut")[0];
                Assert.Equal(room, (string)meetingOut["roomId"]);
                Assert.Equal(new[] { "BWC0001" }, meetingOut["devList"].Select(t => (string)t));
            });
        }
    }
}
