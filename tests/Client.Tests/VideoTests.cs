using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Model;
using Client.Devices.MCS8;
using Client.Devices.MCS8.Model;
using Client.Video;
using Client.Video.Meeting;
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

        /// <summary>The platform stand-in logs each frame it receives ("&lt;- {json}"); these are its requests of one method.</summary>
        internal static List<JObject> Requests(StringBuilder log, string method)
        {
            string[] lines;
            // The log is written through the synchronized Console.Out, which locks itself.
            lock (Console.Out) lines = log.ToString().Split('\n');
            return lines.Where(l => l.Contains("<- {") && l.Contains("\"method\":\"" + method + "\""))
                .Select(l => (JObject)JObject.Parse(l.Substring(l.IndexOf('{')))["data"]).ToList();
        }

        /// <summary>Runs body with the platform stand-in up, the connector logged in and the frames the platform receives logged.</summary>
        internal static void WithPlatformLog(Action<PlatformFixture, StringBuilder> body)
        {
            StringBuilder log = new StringBuilder();
            TextWriter console = Console.Out;
            Console.SetOut(TextWriter.Synchronized(new StringWriter(log)));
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
        /// Job 24: listen-in opens the call window for the device (RightClickNemuType.tsbtnManyTalk, as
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

        [Fact]
        public void CallRoomPeersFollowThePlatformsPushes()
        {
            WithPlatformLog((oPlatform, log) =>
            {
                // A voice call with BWC0001, as frmGroupMeeting opens it for 音频同话.
                UC_P2PMeeting p2p = new UC_P2PMeeting();
                IntPtr h = p2p.Handle;
                UISync.Init(p2p);
                p2p.NodeModeEx = new NodeModeEx
                {
                    oDvsModel = new DvsModel { szIDNO = "BWC0001", szName = "Officer 1" },
                    oDeviceInfoModel = new DeviceInfoModel { DeviceId = "BWC0001", ChannelNum = "1" }
                };
                p2p.TalkGroupType = VideoEnum.TalkGroupType.三方急救联动音频;
                p2p.CreateGroup();
                Assert.True(Pump(() => MediaGroupDatapool.GetMediaGroupEx(p2p.GroupName)?.CureStatus == MediaGroupEx.Status.Connected));
                MediaGroupEx oRoom = MediaGroupDatapool.GetMediaGroupEx(p2p.GroupName);

                // Invited twice (as the meeting windows invite), the device is one peer of the room; the call shows it.
                JoinRoomProduct oJoin = new JoinRoomProduct { roomId = p2p.GroupName, DevList = new List<string> { "BWC0001" } };
                oPlatform.oClient.SendMsg2Server("", "JoinRoomAndProduct", oJoin, 0);
                oPlatform.oClient.SendMsg2Server("", "JoinRoomAndProduct", oJoin, 0);
                Assert.True(Pump(() => oPlatform.WaitFor(VideoEnum.EventCallBackModelType.NewPeer).Where(e => e.bEventCallBackModelType == VideoEnum.EventCallBackModelType.NewPeer).Select(e => e.ModelEx).Distinct().Count() == 2));
                Assert.Equal(new[] { "BWC0001" }, oRoom.PeerModelList.Select(m => m.id).ToArray());
                Assert.True(Pump(() => (Get<PictureBox>(p2p, "picVideo").ImageLocation ?? "").EndsWith("audio.png")));

                // Kicked out (as a peer tile does), the device leaves the room.
                oPlatform.oClient.SendMsg2Server(p2p.GroupName, "kickOutDev", new Client.Devices.MCS8.Model.ClosePeerModel { peerId = "BWC0001", devId = "BWC0001", roomId = p2p.GroupName }, 0);
                oPlatform.WaitFor(VideoEnum.EventCallBackModelType.ClosePeer);
                Assert.Empty(oRoom.PeerModelList);
                p2p.UcClose();
            });
        }
    }
}
