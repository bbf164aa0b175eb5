/*
 * Opens the example program's pages through Program.Open with a command and its arguments, shows
 * them and works their controls as a user would, reaching private members by name or reflection.
 * WithDialog answers modal dialogs from a WinForms timer while the call that opened them blocks.
 * All walks a control tree by type, and Find looks up a device node in a tree. The tests cover an
 * alarm-linkage page that is saved and then read back, a LAN search that configures one device and
 * copies time to the other, PTZ commands seen in the platform's log, and two players, one for a
 * served clip and one for a local clip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Model;
using Client.CommUI;
using Client.IXTATEC.DeviceConf;
using Client.Video.RealVideo;
using DevComponents.AdvTree;
using LibVLCSharp.Shared;
using Newtonsoft.Json.Linq;
using Xunit;
using static Client.Tests.VideoTests;
using Program = Client.Examples.Program;

namespace Client.Tests
{
    /// <summary>
    /// The library parts the program never opens, each opened by the example (examples/Client.Examples) as its
    /// command line opens them. In the TreeNodeDataPool collection: they use the connector and the program's statics.
    /// </summary>
    [Collection("TreeNodeDataPool")]
    public class ExamplesTests
    {
        /// <summary>Runs act on the modal T that open shows, then closes it; what act throws is thrown here.</summary>
        internal static void WithDialog<T>(Action open, Action<T> act) where T : Form
        {
            // open is expected to block while the dialog is modal. The timer ticks on the same UI
            // thread inside that modal loop, so act runs while the dialog is up.
            ExceptionDispatchInfo error = null;
            // The dialog gets 15 s to appear. After that, the tick reports it missing instead of
            // waiting forever.
            DateTime end = DateTime.Now.AddSeconds(15);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only a visible modal form of type T counts, so when T is Form the host page,
                // which is shown modelessly, is not picked.
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dlg == null && DateTime.Now < end) return;
                // The timer stops before act runs, so an act that pumps messages cannot re-enter
                // this handler on a later tick.
                timer.Stop();
                // Errors are captured rather than thrown from the tick, where they would escape
                // into the message loop. Closing the dialog in finally lets open return.
                try { if (dlg == null) throw new Exception(typeof(T).Name + " not shown"); act(dlg); }
                catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
                finally { dlg?.Close(); }
            };
            timer.Start();
            open();
            // The captured error is rethrown only after open has returned, keeping its original
            // stack trace.
            timer.Dispose();
            error?.Throw();
        }

        /// <summary>
        /// Depth first, with each control before its children. It returns every nested control of
        /// type T, not just the direct children.
        /// </summary>
        internal static IEnumerable<T> All<T>(Control c) => c.Controls.Cast<Control>().SelectMany(x => (x is T t ? new[] { t } : new T[0]).Concat(All<T>(x)));

        /// <summary>
        /// Returns the first node, depth first, whose tag is a Dvs NodeModeEx with that IDNO. A
        /// matching node's children are not searched, and null means no match.
        /// </summary>
        internal static Node Find(NodeCollection nodes, string devId) => nodes.Cast<Node>()
            .Select(n => (n.Tag as NodeModeEx)?.oNodeType == VideoEnum.NodeType.Dvs && ((NodeModeEx)n.Tag).oDvsModel.szIDNO == devId ? n : Find(n.Nodes, devId))
            .FirstOrDefault(n => n != null);

        [Fact]
        public void AlarmLinkageOfTwoChannelsIsSavedAndReadBack()
        {
            using (PlatformFixture oPlatform = new PlatformFixture())
            {
                Assert.Equal(VideoEnum.ErrorInfo.Success, oPlatform.LoginResult);
                LocalConfig.RunConfig.oUiStyleModel = new UiStyleModel();
                // The page lists the sounds beside the running exe (here the test host), as Client.Main ships them.
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, "AlarmWav"));
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlarmWav", "alarm.wav"), Path.Combine(Application.StartupPath, "AlarmWav", "alarm.wav"), true);
                // CAR0001 entries left from earlier runs are removed, so the read-back pass can
                // see only what the first pass saved.
                AlarmEvent.RunConfig.AlarmEventList.RemoveAll(m => m.DeviceId == "CAR0001");
                // The first pass ticks settings and saves them. The second pass opens a new page
                // after the saved file is reloaded and checks the same controls.
                foreach (bool isReadBack in new[] { false, true })
                {
                    Form frm = Program.Open("alarmlinkage", new string[0]);
                    frm.Show();
                    try
                    {
                        // The patrol car (4 channels) picked in the page's device tree.
                        UC_EventAlarm uc = All<UC_EventAlarm>(frm).Single();
                        UC_DeviceTree tree = Get<UC_DeviceTree>(uc, "ucDeviceTree");
                        AdvTree advTree = (AdvTree)tree.Controls.Find("treeViewDevList", true)[0];
                        // Waits until the tree has loaded CAR0001 before clicking it.
                        Assert.True(Pump(() => Find(advTree.Nodes, "CAR0001") != null));
                        // The node click handler is private, so it is invoked by reflection with a
                        // left click on the car's node, as a click in the tree would.
                        tree.GetType().GetMethod("treeViewDevList_NodeClick", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(tree, new object[] { advTree, new TreeNodeMouseEventArgs(Find(advTree.Nodes, "CAR0001"), MouseButtons.Left) });
                        CheckBox[] channels = Enumerable.Range(1, 5).Select(i => Get<CheckBox>(uc, "cbkCh" + i)).ToArray();
                        // The page has five channel boxes, but only the car's four channels are
                        // enabled.
                        Assert.Equal(new[] { true, true, true, true, false }, channels.Select(c => c.Enabled));
                        if (!isReadBack)
                        {
                            // Ticks video view and channels 1 and 3, and sets a play count of 3.
                            Get<CheckBox>(uc, "cbkVideoView").Checked = channels[0].Checked = channels[2].Checked = true;
                            Get<TextBox>(uc, "txtPlayCount").Text = "3";
                            // Saving shows a modal form. WithDialog closes it without checks so
                            // that the click can return.
                            WithDialog<Form>(() => Get<Button>(uc, "btnSave").PerformClick(), box => { });
                        }
                        else
                        {
                            Assert.True(Get<CheckBox>(uc, "cbkVideoView").Checked);
                            // Read back for boxes 1 to 5, only channels 1 and 3 are ticked.
                            Assert.Equal(new[] { true, false, true, false, false }, channels.Select(c => c.Checked));
                            Assert.Equal("3", Get<TextBox>(uc, "txtPlayCount").Text);
                        }
                    }
                    finally
                    {
                        frm.Close();
                    }
                    // The next page reads what is saved in AlarmEvent.xml, as after a restart.
                    AlarmEvent.RunConfig = AlarmEvent.GetLocalParaByXmlFile();
                }
            }
        }

        [Fact]
        public void LanSearchFindsTwoDevicesConfiguresOneAndCopiesItsTimeToTheOther()
        {
            Form host = Program.Open("lansearch", new string[0]);
            host.Show();
            try
            {
                UC_SearchDevList uc = All<UC_SearchDevList>(host).Single();
                DataGridView grid = Get<DataGridView>(uc, "dvDevList");
                // Waits for both rows and for every IP cell to be filled.
                Assert.True(Pump(() => grid.Rows.Count == 2 && grid.Rows.Cast<DataGridViewRow>().All(r => r.Cells["ColDevIP"].Value != null)));
                // The devices answer the search in any order.
                Assert.Equal(new[] { "D1000001 127.0.0.21", "D1000002 127.0.0.22" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colDevId"].Value + " " + r.Cells["ColDevIP"].Value).OrderBy(t => t));
                // configure selects only the row of the given device and opens the configuration
                // dialog from the toolbar, handing the dialog to act while it is modal.
                Action<string, Action<frmDevCofig>> configure = (devId, act) =>
                {
                    grid.ClearSelection();
                    grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colDevId"].Value == devId).Selected = true;
                    WithDialog(() => Get<ToolStripButton>(uc, "tsbtnConfigure").PerformClick(), act);
                };

                configure("D1000001", cfg =>
                {
                    // Wi-Fi is read at login; a new SSID set is what the device gives back.
                    TextBox txtWifiSsid = Get<TextBox>(cfg, "txtWifiSsid");
                    Assert.True(Pump(() => txtWifiSsid.Text == "office-wifi"));
                    txtWifiSsid.Text = "field-wifi";
                    Get<Button>(cfg, "btnSet").PerformClick();
                    // A message in lblMsg marks the set as done. The field is then blanked and
                    // read again, so the final text can only have come back from the device.
                    Assert.True(Pump(() => Get<Label>(cfg, "lblMsg").Text != ""));
                    txtWifiSsid.Text = "";
                    Get<Button>(cfg, "btnGet").PerformClick();
                    Assert.True(Pump(() => txtWifiSsid.Text == "field-wifi"));

                    // Its time, copied to the other device picked from the list.
                    Get<TabControl>(cfg, "tabConfig").SelectedTab = Get<TabPage>(cfg, "tpageTime");
                    Assert.True(Pump(() => Get<TextBox>(cfg, "txtDevTime").Text == "2024-01-01 08:00:00"));
                    // Copy opens a nested modal picker, and this WithDialog runs inside the outer
                    // dialog's act.
                    WithDialog<frmSelectSearchDevList>(() => Get<Button>(cfg, "btnCopy").PerformClick(), sel =>
                    {
                        DataGridView list = Get<DataGridView>(sel, "dvDevList");
                        // The picker lists only the other device, not the one being configured.
                        Assert.Equal(new object[] { "D1000002" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colDevId"].Value));
                        list.Rows[0].Selected = true;
                        Get<Button>(sel, "btnOK").PerformClick();
                        // Waits for the copy's message before the picker is closed.
                        Assert.True(Pump(() => Get<Label>(sel, "lblMsg").Text != ""));
                    });
                });

                configure("D1000002", cfg =>
                {
                    Get<TabControl>(cfg, "tabConfig").SelectedTab = Get<TabPage>(cfg, "tpageTime");
                    TextBox txtDevTime = Get<TextBox>(cfg, "txtDevTime");
                    Assert.True(Pump(() => txtDevTime.Text != ""));
                    // After the copy, D1000002 reports a time within the minute before now on the
                    // test's clock.
                    Assert.InRange(DateTime.Parse(txtDevTime.Text), DateTime.Now.AddMinutes(-1), DateTime.Now);
                });
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void PtzPanelCommandsReachThePlatformForTheHostsCamera()
        {
            // WithPlatformLog supplies a platform and its request log. The PTZ page opens for
            // CAR0001, channel 2.
            WithPlatformLog((oPlatform, log) =>
            {
                Form frm = Program.Open("ptz", new[] { "CAR0001", "2" });
                frm.Show();
                VideoPtz ptz = All<VideoPtz>(frm).Single();
                Control up = Get<Control>(ptz, "label_up");
                // Mouse down starts moving up and mouse up stops. The protected handlers are
                // raised by name because no real mouse is used.
                Raise(up, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Raise(up, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Get<Button>(ptz, "btnRemoteUpDownFlip").PerformClick();
                // The zoom label with the zoom-in picture zooms in.
                Raise(Get<Control>(ptz, "label_bianbei_add"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

                // Waits for at least four ptzCtrl requests, then expects them in order: up, stop,
                // flip, zoom in.
                Assert.True(Pump(() => Requests(log, "ptzCtrl").Count >= 4));
                List<JObject> sent = Requests(log, "ptzCtrl");
                Assert.Equal(new[] { VideoEnum.PtzCtrlCmd.PTZ_Up, VideoEnum.PtzCtrlCmd.PTZ_STOP, VideoEnum.PtzCtrlCmd.PTZ_FLIP_UP_DOWN_ONCE, VideoEnum.PtzCtrlCmd.PTZ_Zoom_In },
                    sent.Select(d => (VideoEnum.PtzCtrlCmd)(int)d["ptzType"]).ToArray());
                // Every command carries the device, channel 2 as a string, and 128 as param1.
                Assert.All(sent, d => { Assert.Equal("CAR0001", (string)d["devId"]); Assert.Equal("2", (string)d["channel"]); Assert.Equal(128, (int)d["param1"]); });
                frm.Close();
            });
        }

        /// <summary>Playing needs libvlc (Debian: libvlc-dev vlc-plugin-base vlc-plugin-video-output; .ci/run installs them).</summary>
        [Fact]
        public void PlayersPlayAUrlOfTheFileServerAndALocalFile()
        {
            // A 4 s clip libvlc plays without a codec (YUV4MPEG2), in the platform stand-in's file folder.
            string root = Path.Combine(Path.GetTempPath(), "examples_ftp"), clip = Path.Combine(root, "clip.y4m");
            Directory.CreateDirectory(root);
            using (FileStream fs = File.Create(clip))
            {
                // The header gives 64x48 frames at 25 per second, so 100 frames make the 4 s clip.
                byte[] header = Encoding.ASCII.GetBytes("YUV4MPEG2 W64 H48 F25:1 Ip A1:1 C420jpeg\n"), frame = Encoding.ASCII.GetBytes("FRAME\n");
                fs.Write(header, 0, header.Length);
                for (int i = 0; i < 100; i++)
                {
                    // Each 4:2:0 frame is 64*48 luma bytes plus two quarter-size chroma planes,
                    // 64*48*3/2 = 4608 bytes. Luma ramps along each row, shifted by the frame
                    // index and wrapping as a byte, and chroma stays 128.
                    byte[] yuv = Enumerable.Range(0, 64 * 48 * 3 / 2).Select(p => (byte)(p < 64 * 48 ? p % 64 * 3 + i : 128)).ToArray();
                    fs.Write(frame, 0, frame.Length);
                    fs.Write(yuv, 0, yuv.Length);
                }
            }
            // The previous MCS8_FTP_ROOT is kept so the finally block can restore it after
            // pointing the server at the clip's folder.
            string ftpRoot = Environment.GetEnvironmentVariable("MCS8_FTP_ROOT");
            Environment.SetEnvironmentVariable("MCS8_FTP_ROOT", root);
            PlatformStub.PlatformServer server = new PlatformStub.PlatformServer(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "platform-data.json")).Start();
            try
            {
                // Two runs: the url command plays the clip over HTTP from the server's port plus
                // 4, and the file command plays the local path.
                foreach (string[] args in new[] { new[] { "url", "http://127.0.0.1:" + (server.Port + 4) + "/clip.y4m" }, new[] { "file", clip } })
                {
                    Form frm = Program.Open(args[0], new[] { args[1] });
                    frm.Show();
                    try
                    {
                        Client.VlcPlayer.UC_LocalPlayer player = All<Client.VlcPlayer.UC_LocalPlayer>(frm).Single();
                        FieldInfo oMediaPlayer = typeof(Client.VlcPlayer.UC_LocalPlayer).GetField("oMediaPlayer", BindingFlags.Instance | BindingFlags.NonPublic);
                        // The player's MediaPlayer is private and can still be null while it
                        // starts. The wait ends when libvlc reports Playing.
                        Assert.True(Pump(() => ((MediaPlayer)oMediaPlayer.GetValue(player))?.State == VLCState.Playing));
                        // The page's title shows the argument it plays.
                        Assert.Equal(args[1], frm.Text);
                    }
                    finally
                    {
                        frm.Close();
                    }
                }
            }
            finally
            {
                server.Stop();
                Environment.SetEnvironmentVariable("MCS8_FTP_ROOT", ftpRoot);
            }
        }
    }
}
