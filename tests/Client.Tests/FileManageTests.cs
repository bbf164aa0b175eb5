/*
 * Tests the client's Playback tab. They cover the GB28181 download's framing against a local TCP
 * listener, the MP4 writer's shutdown, the device record search and its playback and upload
 * controls, the platform file search, download and delete, and the HTTP download list. Most tests
 * drive real controls on a shown form and use Pump to wait for asynchronous results. They talk to
 * a platform fixture and check what it logged. The tests set process-wide state such as
 * Utils.oConnecteInfo, LocalConfig.RunConfig and the static OnEventCBCallBack event, so each one
 * restores or unsubscribes what it changed in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Client.Comm.Net;
using Client.Devices.Interface;
using Client.FileManage;
using Client.FileManage.Gb28181Down;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// Playback tab (Client.FileManage): GB28181 download framing, the device record search, the download list.
    /// In the TreeNodeDataPool collection: they set Utils.oConnecteInfo / LocalConfig / the connector's events.
    /// </summary>
    [Collection("TreeNodeDataPool")]
    public class FileManageTests
    {
        /// <summary>
        /// Polls the condition for up to 15 seconds, pumping the Windows Forms message queue every
        /// 20 ms so that callbacks posted to the form's thread can run. It returns a last
        /// evaluation, so a condition that becomes true right at the deadline still passes.
        /// </summary>
        static bool Pump(Func<bool> until)
        {
            // The deadline is wall-clock time taken once, so a slow condition check still ends the
            // wait about 15 seconds after the call.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return until();
        }

        /// <summary>
        /// Reads exactly n bytes by looping, because one Read on a network stream may return fewer
        /// bytes than asked for.
        /// </summary>
        static byte[] ReadExactly(Stream s, int n)
        {
            byte[] b = new byte[n];
            for (int got = 0; got < n;)
            {
                int r = s.Read(b, got, n - got);
                // A read of zero means the peer closed the stream. Throwing here stops a short
                // frame from being parsed as a whole one.
                if (r <= 0) throw new EndOfStreamException();
                got += r;
            }
            return b;
        }

        /// <summary>A frame as the download server sends it: 2-byte big-endian length, 10-byte header, body.</summary>
        static byte[] Frame(ushort flag, DataPacketType type, byte[] body)
        {
            DataPacket p = new DataPacket { Data = body };
            p.Header.HeaerFlag = flag;
            p.Header.MsgType = type;
            byte[] packet = p.BuildDataPacket();
            // Prefixes the built packet with its length, high byte first. For example, a 300-byte
            // packet gets the bytes 1 and 44 in front of it.
            return new byte[] { (byte)(packet.Length >> 8), (byte)packet.Length }.Concat(packet).ToArray();
        }

        /// <summary>Media body: 4-byte little-endian timestamp, one byte, then the payload.</summary>
        static byte[] Media(int timestamp, params byte[] payload)
        {
            // GetBytes uses the machine's byte order, which is little-endian on the usual
            // platforms. For example, timestamp 3600 becomes 0x10, 0x0E, 0, 0, followed by the
            // zero byte and then the payload.
            return BitConverter.GetBytes(timestamp).Concat(new byte[] { 0 }).Concat(payload).ToArray();
        }

        [Fact]
        public void DownLoadFileSendsTheRequestAndReadsTheServersFrames()
        {
            // The download request takes its token from this global, so the test swaps in its own
            // value and puts the old one back in finally.
            ConnecteInfo oldInfo = Utils.oConnecteInfo;
            // Port 0 lets the OS pick a free loopback port, and the model then reads that port
            // from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // A fresh GUID name keeps parallel or repeated runs from writing into the same MP4.
            string mp4 = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mp4");
            try
            {
                Utils.oConnecteInfo = new ConnecteInfo { token = "tok1" };
                GbDevDownloadModel model = new GbDevDownloadModel
                {
                    devId = "BWC0001", channelId = "1", fileId = "2", fileName = "BWC0001_20240101_101500.mp4", sessionId = "s1",
                    startTime = "2024-01-01 10:15:00", endTime = "2024-01-01 10:21:00",
                    serverIp = "127.0.0.1", serverPort = ((IPEndPoint)listener.LocalEndpoint).Port
                };
                // Status events arrive on the download's own threads, so the list is always read
                // and written under its lock.
                List<DownLoadFile.DownloadStatus> statuses = new List<DownLoadFile.DownloadStatus>();
                DownLoadFile download = new DownLoadFile(model, mp4);
                download.OnDownLoadStatus += (f, s) => { lock (statuses) statuses.Add(s); };
                // Start connects in the background, and AcceptTcpClient below blocks until that
                // connection arrives.
                download.Start();

                using (TcpClient server = listener.AcceptTcpClient())
                {
                    NetworkStream ns = server.GetStream();
                    // The request comes in the same framing the server uses: a two-byte big-endian
                    // length, then the packet.
                    byte[] len = ReadExactly(ns, 2);
                    byte[] packet = ReadExactly(ns, (len[0] << 8) | len[1]);
                    PacketHeader header = new PacketHeader();
                    header.LoadHeaderByReceive(packet);
                    Assert.Equal(PacketHeader.HEAD_FLAG, header.HeaerFlag);
                    Assert.Equal(DataPacketType.DT_REQUEST, header.MsgType);
                    // The download's first request must carry transaction number 1.
                    Assert.Equal(1, header.TransactionNo);
                    // The header's length field counts only the body, that is, the packet minus
                    // the fixed header.
                    Assert.Equal(packet.Length - PacketHeader.LENGTH, header.Length);
                    // The JSON request starts right after the 10-byte header and runs to the end
                    // of the packet.
                    JObject request = JObject.Parse(Encoding.UTF8.GetString(packet, 10, packet.Length - 10));
                    Assert.Equal("download", (string)request["method"]);
                    Assert.Equal("s1", (string)request["data"]["sessionId"]);
                    Assert.Equal("tok1", (string)request["data"]["token"]);
                    Assert.Equal("tcp", (string)request["data"]["transtType"]);

                    // A frame without the 0x4040 flag is ignored; two H.264 access units follow the grant.
                    byte[] frames = Frame(0x1234, DataPacketType.DT_FAILED, null)
                        .Concat(Frame(PacketHeader.HEAD_FLAG, DataPacketType.DT_SUCCESS, null))
                        .Concat(Frame(PacketHeader.HEAD_FLAG, DataPacketType.DT_VIDEO_FRAME, Media(0, 0, 0, 0, 1, 0x65, 0x88, 0x84)))
                        .Concat(Frame(PacketHeader.HEAD_FLAG, DataPacketType.DT_VIDEO_FRAME, Media(3600, 0, 0, 0, 1, 0x41, 0x9a, 0x02))).ToArray();
                    // All four frames go out in one write, so the client has to split them by
                    // their length prefixes itself.
                    ns.Write(frames, 0, frames.Length);

                    // The Sleep that follows gives the client time to handle the second media
                    // frame before Stop.
                    Assert.True(Pump(() => { lock (statuses) return statuses.Contains(DownLoadFile.DownloadStatus.Downloading); }));
                    Thread.Sleep(300);
                    download.Stop();
                }
                lock (statuses)
                {
                    // The first three statuses must come in connect, grant, data order. Later
                    // entries, such as the close, may follow in any order.
                    Assert.Equal(new[] { DownLoadFile.DownloadStatus.DownloadSocketOpened, DownLoadFile.DownloadStatus.AuthOK, DownLoadFile.DownloadStatus.Downloading },
                        statuses.Take(3).ToArray());
                    // The leading frame had a foreign flag and carried DT_FAILED. It must not have
                    // been read as a refused grant.
                    Assert.DoesNotContain(DownLoadFile.DownloadStatus.AuthError, statuses);
                    Assert.Contains(DownLoadFile.DownloadStatus.DownloadSocketClose, statuses);
                }
                // The first access unit was written when the second began.
                Assert.True(new FileInfo(mp4).Length > 32);

                // Stopped with frames still queued, the writer writes them and closes the file at once.
                Mp4Writer writer = new Mp4Writer(mp4);
                // Set from the writer's status event, which the Pump below polls.
                bool closed = false;
                writer.OnDownLoadStatus += s => closed = true;
                // A thousand frames are queued before Start, with timestamps 0, 3600, 7200 and so
                // on, so Stop arrives while most of them are still waiting.
                for (int i = 0; i < 1000; i++)
                    writer.AddVideoData(new Mp4Writer.Mp4Model { data = new byte[] { 0, 0, 0, 1, 0x65, 0x88 }, timestamp = i * 3600 });
                writer.Start();
                writer.Stop();
                Assert.True(Pump(() => closed));
            }
            finally
            {
                // Restores the global and frees the port and the temp file even when an assertion
                // fails.
                Utils.oConnecteInfo = oldInfo;
                listener.Stop();
                File.Delete(mp4);
            }
        }

        [Fact]
        public void DeviceRecordSearchFillsTheGridFromThePlatformsPush()
        {
            // The fixture runs a local platform and logs in; disposing it at the end of the using
            // stops it.
            using (PlatformFixture oPlatform = new PlatformFixture())
            {
                Assert.Equal(VideoEnum.ErrorInfo.Success, oPlatform.LoginResult);
                // As after a login: the playback's map page (loaded again after full screen) is addressed from the server.
                Utils.oCureLoginModel = new ServerModel { IpAddress = "127.0.0.1", UserName = "admin" };
                // Gives the run config a UI style before the playback control is built.
                LocalConfig.RunConfig.oUiStyleModel = new UiStyleModel { BannerBackColor = "#1A284B" };
                Form form = new Form();
                UC_DevPlayBack uc = new UC_DevPlayBack { Dock = DockStyle.Fill };
                form.Controls.Add(uc);
                form.Show();
                // UISync is initialised with the form only after Show, so the form already has a
                // window handle.
                UISync.Init(form);
                try
                {
                    // Find with true searches nested child controls, since the grid sits inside
                    // containers of the user control.
                    DataGridView grid = (DataGridView)uc.Controls.Find("dgvSearchList", true)[0];
                    Control loading = uc.Controls.Find("loadingView1", true)[0];
                    Assert.Equal(200, uc.DoSearchDevice(new SearchDeviceModel
                    {
                        devId = "BWC0001", channelId = "", keyword = "", devType = VideoEnum.DeviceType.BwcDev,
                        startTime = "2024-01-01 00:00:00", endTime = "2024-01-02 00:00:00"
                    }));
                    // A second search is refused while the first runs.
                    Assert.Equal(403, uc.DoSearchDevice(new SearchDeviceModel { devId = "BWC0001" }));

                    // The grid is filled from the platform's pushed reply, and the loading view
                    // hides when that reply has been handled.
                    Assert.True(Pump(() => grid.Rows.Count == 2 && !loading.Visible));
                    Assert.Equal(new[] { "BWC0001_20240101_090000.mp4", "BWC0001_20240101_101500.mp4" },
                        grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colFileName"].Value));
                    // The size column shows a formatted size, not the raw byte count.
                    Assert.Equal("50 MB", grid.Rows[0].Cells["colFileSize"].Value);
                    // After the reply the device's GPS track is fetched and handed to the map player.
                    Client.GIS.UC_GisPlayer gis = (Client.GIS.UC_GisPlayer)typeof(UC_DevPlayBack).GetField("ucGisPlayer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(uc);
                    Assert.True(Pump(() => gis.GpsModelList != null));
                    // Let the map calls and the track request's connection finish before the platform stops:
                    // Mono cannot end the test process while a socket of it is still in use.
                    for (int i = 0; i < 150; i++) { Application.DoEvents(); Thread.Sleep(20); }

                    // A full-screen helper shown over this window, left and disposed, leaves the playback and its window.
                    Client.FileManage.fullScreen.FullScreen full = new Client.FileManage.fullScreen.FullScreen();
                    // EnterFullScreen must accept this control and window, returning true.
                    Assert.True(full.EnterFullScreen(uc, form));
                    full.ExsitFullScreen();
                    // Leaving full screen must put the playback back into the original form.
                    Assert.True(Pump(() => uc.Parent == form));
                    full.Dispose();
                    Assert.False(uc.IsDisposed || form.IsDisposed);
                }
                finally
                {
                    // A delegate made from the same target and method compares equal to the one
                    // the control added. This lets the test remove the control's private handler
                    // from the static event, so the closed control no longer receives events in
                    // later tests.
                    MethodInfo handler = typeof(UC_DevPlayBack).GetMethod("INetClient_OnEventCBCallBack", BindingFlags.Instance | BindingFlags.NonPublic);
                    DataAccess.INetClient.OnEventCBCallBack -= (EventCBCallBackDelegate)Delegate.CreateDelegate(typeof(EventCBCallBackDelegate), uc, handler);
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Opens the playback tab (as the main window does) and waits for its first search of the
        /// platform's files; body runs with the tab, its file list and the platform's log.
        /// </summary>
        static void WithPlaybackTab(Action<UC_SearchFileList, Manina.Windows.Forms.ImageListView, StringBuilder> body)
        {
            // The platform log passed to body records the requests the platform received, which
            // the tests check.
            VideoTests.WithPlatformLog((oPlatform, log) =>
            {
                // The fixed size gives the tab's controls a definite layout.
                Form form = new Form { Width = 1300, Height = 800 };
                UISync.Init(form);
                UC_SearchFileList uc = new UC_SearchFileList { Dock = DockStyle.Fill };
                form.Controls.Add(uc);
                form.Show();
                // The file list is a private ImageListView inside the remote file list control, so
                // it is fetched by field name in two steps.
                Manina.Windows.Forms.ImageListView files = VideoTests.Get<Manina.Windows.Forms.ImageListView>(VideoTests.Get<UC_RemoteFileList>(uc, "uC_RemoteFileList1"), "imageListView");
                try
                {
                    // The tab runs a first search on its own when it opens. Three items mean that
                    // search's reply has been shown before body starts.
                    Assert.True(Pump(() => files.Items.Count == 3));
                    body(uc, files, log);
                }
                finally
                {
                    // The tab's nested playback control subscribes to the static event too, so
                    // that handler is removed the same way.
                    MethodInfo handler = typeof(UC_DevPlayBack).GetMethod("INetClient_OnEventCBCallBack", BindingFlags.Instance | BindingFlags.NonPublic);
                    DataAccess.INetClient.OnEventCBCallBack -= (EventCBCallBackDelegate)Delegate.CreateDelegate(typeof(EventCBCallBackDelegate), VideoTests.Get<UC_DevPlayBack>(uc, "ucDevPlayBack"), handler);
                    form.Close();
                }
            });
        }

        /// <summary>
        /// Maps each item's FolderName through CustomAdaptor.GetFileName. The assertions compare
        /// file names in display order.
        /// </summary>
        static string[] Names(Manina.Windows.Forms.ImageListView files) => files.Items.Select(i => CustomAdaptor.GetFileName(i.FolderName)).ToArray();

        /// <summary>
        /// The platform's files are searched by time, the device picked in the picker, file type,
        /// mark and keyword; the list menu changes the view and refreshes the search.
        /// </summary>
        [Fact]
        public void PlatformFilesAreSearchedWithTheFiltersAndShownInEachView()
        {
            WithPlaybackTab((uc, files, log) =>
            {
                UC_RemoteFileList list = VideoTests.Get<UC_RemoteFileList>(uc, "uC_RemoteFileList1");
                // The first search shows the platform's three files in this order.
                Assert.Equal(new[] { "CAR0001_cabin_01.wav", "BWC0001_scene_01.png", "BWC0001_snapshot_01.jpg" }, Names(files));
                AlarmManageTests.Pick(VideoTests.Get<Button>(uc, "btnSelectDeviceName"), "BWC0001");
                // Picking the device fills its name box from the platform's record of that device.
                Assert.Equal("Officer 1", VideoTests.Get<TextBox>(uc, "txtDevName").Text);
                ComboBox type = VideoTests.Get<ComboBox>(uc, "cbkFileType"), mark = VideoTests.Get<ComboBox>(uc, "cblLableFileType");
                // The type combo holds enum items, so the Picture entry is found by its numeric
                // value.
                type.SelectedItem = type.Items.Cast<EnumHelper.EnumItem>().Single(i => i.EnumNumberValue == (int)VideoEnum.FileType.Picture);
                VideoTests.Get<TextBox>(uc, "txtKeyword").Text = "station";
                // The picker values are read before the click so the expected query can be built
                // from exactly what was sent.
                DateTime from = VideoTests.Get<DateTimePicker>(uc, "dtpStartTime").Value, to = VideoTests.Get<DateTimePicker>(uc, "dtpEndTime").Value;
                VideoTests.Get<Button>(uc, "btnOK").PerformClick();
                // The count of 2 includes the first search made when the tab opened, so this is
                // the first filtered search.
                Assert.True(Pump(() => AlarmManageTests.WebRequests(log, "GetRecordFileList").Count == 2 && files.Items.Count == 1));
                Assert.Equal(new[] { "BWC0001_snapshot_01.jpg" }, Names(files));
                // The query must list the parameters in this order, with page 1 and a page size of
                // 25.
                string query = "st=" + from.ToString("yyyy-MM-dd HH:mm:ss") + "&et=" + to.ToString("yyyy-MM-dd HH:mm:ss") + "&did=BWC0001&ft=1&lt=-1&key=station&page=1&pagesize=25";
                // The trailing "&" in StartsWith lets more parameters follow the page size without
                // failing the match.
                Assert.StartsWith(query + "&", AlarmManageTests.WebRequests(log, "GetRecordFileList")[1]);

                // Any type, important files only: the device's marked picture.
                type.SelectedIndex = 0;
                mark.SelectedItem = mark.Items.Cast<EnumHelper.EnumItem>().Single(i => i.EnumNumberValue == (int)VideoEnum.FileLableType.Important);
                VideoTests.Get<TextBox>(uc, "txtKeyword").Text = "";
                VideoTests.Get<Button>(uc, "btnOK").PerformClick();
                // This is the third search, and it must return only the marked scene picture.
                Assert.True(Pump(() => AlarmManageTests.WebRequests(log, "GetRecordFileList").Count == 3 && files.Items.Count == 1 && Names(files)[0] == "BWC0001_scene_01.png"));

                // The list menu: the details and thumbnail views, and Refresh runs the last search again.
                foreach (var view in new[] { ("tsmiDetails", Manina.Windows.Forms.View.Details), ("tsmiThumbnail", Manina.Windows.Forms.View.Thumbnails) })
                {
                    VideoTests.Get<ToolStripMenuItem>(list, view.Item1).PerformClick();
                    Assert.Equal(view.Item2, files.View);
                }
                VideoTests.Get<ToolStripMenuItem>(list, "tmisRefresh").PerformClick();
                // Refresh must send a fourth search and still show the one file.
                Assert.True(Pump(() => AlarmManageTests.WebRequests(log, "GetRecordFileList").Count == 4 && files.Items.Count == 1));
                List<string> searches = AlarmManageTests.WebRequests(log, "GetRecordFileList");
                // Refresh resends the third search's query unchanged, filters included.
                Assert.Equal(searches[2], searches[3]);
            });
        }

        /// <summary>
        /// The list menu's Download saves the selected platform file into the download folder, as the
        /// platform has it; Delete, once confirmed, marks the file deleted on the platform, so it leaves
        /// the list and a new search no longer finds it.
        /// </summary>
        [Fact]
        public void PlatformFileIsDownloadedAndDeletedFromTheListMenu()
        {
            // The download path is global config, so the old value is kept and a fresh temp folder
            // takes its place.
            string oldPath = LocalConfig.RunConfig.DownloadPath, dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // The platform stores files under this FTP root, or under the default below when the
            // variable is empty.
            string ftpRoot = Environment.GetEnvironmentVariable("MCS8_FTP_ROOT");
            LocalConfig.RunConfig.DownloadPath = dir;
            List<string> asked = new List<string>();
            try
            {
                WithPlaybackTab((uc, files, log) =>
                {
                    UC_RemoteFileList list = VideoTests.Get<UC_RemoteFileList>(uc, "uC_RemoteFileList1");
                    // Selects the items whose text ends with the name and deselects all others, so
                    // each menu action applies to exactly one file.
                    Action<string> select = name =>
                    {
                        foreach (ListViewItem item in ((ListView)files).Items) item.Selected = item.Text.EndsWith(name);
                    };
                    using (VideoTests.ShippedStrings())
                    {
                        select("BWC0001_scene_01.png");
                        // The dialog shown during the download is recorded in asked. The delete
                        // below also answers its dialog with "Yes".
                        using (VideoTests.AnswerDialogs(asked))
                            VideoTests.Get<ToolStripMenuItem>(list, "tsmiDownload").PerformClick();
                        string saved = Path.Combine(dir, "BWC0001_scene_01.png");
                        byte[] platformFile = File.ReadAllBytes(Path.Combine(string.IsNullOrEmpty(ftpRoot) ? "/tmp/mcs8_ftp" : ftpRoot, "BWC0001", "BWC0001_scene_01.png"));
                        // The saved file may be missing or half written while the download runs.
                        // FileNotFoundException and DirectoryNotFoundException are IOExceptions
                        // too, so every such read counts as not yet done.
                        Assert.True(Pump(() => { try { return File.ReadAllBytes(saved).SequenceEqual(platformFile); } catch (IOException) { return false; } }));

                        select("BWC0001_snapshot_01.jpg");
                        using (VideoTests.AnswerDialogs(asked, "Yes"))
                            VideoTests.Get<ToolStripMenuItem>(list, "tsmiDeleteFile").PerformClick();
                    }
                    // Exactly one dialog per action, in this order: the download notice and then
                    // the delete confirmation.
                    Assert.Equal(new[] { "Added to the download list", "Delete the selected items?" }, asked);
                    // The deleted snapshot leaves the list at once, and the remaining order is
                    // kept.
                    Assert.Equal(new[] { "CAR0001_cabin_01.wav", "BWC0001_scene_01.png" }, Names(files));
                    // Exactly one delete request is sent, and its parameters begin with
                    // del=1&id=1.
                    Assert.StartsWith("del=1&id=1&", AlarmManageTests.WebRequests(log, "Update2DelStatusById").Single());
                    VideoTests.Get<Button>(uc, "btnOK").PerformClick();
                    // The count of 2 means this is the first new search after the tab's opening
                    // one. It must find only the two files that were not deleted.
                    Assert.True(Pump(() => AlarmManageTests.WebRequests(log, "GetRecordFileList").Count == 2 && files.Items.Count == 2));
                });
            }
            finally
            {
                // Restores the download path and removes the saved download list and the temp
                // folder, so later tests start clean.
                LocalConfig.RunConfig.DownloadPath = oldPath;
                File.Delete(DownLoadList.GetLocalParaXmlFile());
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// A found device recording plays in the tab with its controls (pause and play, faster and
        /// slower, seek, stop), each sending its request to the platform; the grid's upload items ask
        /// the device to upload the recording to the platform and to stop.
        /// </summary>
        [Fact]
        public void DeviceRecordingPlaysWithItsControlsAndIsUploaded()
        {
            VideoTests.WithPlatformLog((oPlatform, log) =>
            {
                Form form = new Form { Width = 1300, Height = 800 };
                UC_DevPlayBack uc = new UC_DevPlayBack { Dock = DockStyle.Fill };
                form.Controls.Add(uc);
                form.Show();
                // UISync is initialised after Show, as in the other tests.
                UISync.Init(form);
                // Collects the text of every dialog. The test ends by asserting that none was
                // shown.
                List<string> shown = new List<string>();
                try
                {
                    using (VideoTests.ShippedStrings())
                    using (VideoTests.AnswerDialogs(shown))
                    {
                        DataGridView grid = VideoTests.Get<DataGridView>(uc, "dgvSearchList");
                        // The search's reply is pushed by the platform, so the grid is awaited
                        // rather than read at once.
                        uc.DoSearchDevice(new SearchDeviceModel { devId = "BWC0001", channelId = "", keyword = "", devType = VideoEnum.DeviceType.BwcDev, startTime = "2024-01-01 00:00:00", endTime = "2024-01-02 00:00:00" });
                        Assert.True(Pump(() => grid.Rows.Count == 2));
                        // Clicked as a user clicks: the icons a click sets have loaded before the next click.
                        Action<Action> click = press =>
                        {
                            press();
                            Assert.True(VideoTests.PicturesLoaded(uc));
                        };
                        grid.ClearSelection();
                        // The second row is the 10:15 recording whose path the playback request
                        // must carry.
                        grid.Rows[1].Selected = true;
                        click(VideoTests.Get<ToolStripMenuItem>(uc, "tsmiPlay").PerformClick);
                        JObject play = VideoTests.Requests(log, "playback").Single();
                        Assert.Equal("/sd/record/BWC0001_20240101_101500.mp4", (string)play["filePath"]);
                        Assert.Equal("00:06:00", VideoTests.Get<Label>(uc, "lblDuration").Text);

                        // The five clicks produce the playCtrl speeds pause, 1, 2, 3 and 2: play
                        // pauses, play again resumes at 1, each fast raises the speed by one, and
                        // slow lowers it back to 2.
                        foreach (string control in new[] { "picPlay", "picPlay", "picFastPlay", "picFastPlay", "picSlowPlay" })
                            click(() => VideoTests.Raise(VideoTests.Get<Control>(uc, control), "OnClick", EventArgs.Empty));
                        Assert.Equal("2X", VideoTests.Get<Label>(uc, "lblPlaySpeed").Text);
                        // The position slider dragged from the start to its middle.
                        Control slider = VideoTests.Get<Control>(uc, "sliderbarPosition");
                        // The thumb centre starts at Height/2 and travels Width−Height pixels. For
                        // a 200×20 slider this gives 10 + 90 = 100, the middle of the track.
                        int middle = slider.Height / 2 + (slider.Width - slider.Height) / 2;
                        // Mouse down at the start, then move and release at the middle. For the
                        // six-minute recording this sends position 180, half of 360 seconds.
                        foreach (var drag in new[] { ("OnMouseDown", slider.Height / 2), ("OnMouseMove", middle), ("OnMouseUp", middle) })
                            VideoTests.Raise(slider, drag.Item1, new MouseEventArgs(MouseButtons.Left, 1, drag.Item2, slider.Height / 2, 0));
                        click(() => VideoTests.Raise(VideoTests.Get<Control>(uc, "picStop"), "OnClick", EventArgs.Empty));
                        // Stop sends two stopPlayback requests, one for video and one for audio.
                        Assert.True(Pump(() => VideoTests.Requests(log, "stopPlayback").Count == 2));
                        Assert.Equal(new[] { "pause", "1", "2", "3", "2" }, VideoTests.Requests(log, "playCtrl").Select(d => (string)d["speed"]));
                        Assert.Equal("180", (string)VideoTests.Requests(log, "playMove").Single()["position"]);
                        List<JObject> stops = VideoTests.Requests(log, "stopPlayback");
                        Assert.Equal(new[] { "video", "audio" }, stops.Select(d => (string)d["kind"]));
                        // Every control request must carry the session id returned with the
                        // playback request.
                        Assert.All(VideoTests.Requests(log, "playCtrl").Concat(VideoTests.Requests(log, "playMove")).Concat(stops), d => Assert.Equal((string)play["sessionId"], (string)d["sessionId"]));
                        // The time label resets to zero after Stop.
                        Assert.Equal("00:00:00", VideoTests.Get<Label>(uc, "lblTime").Text);

                        VideoTests.Get<ToolStripMenuItem>(uc, "tsmiStartFileUpload").PerformClick();
                        // The row shows the progress; at the end a toast names the recording's address on the platform's file server.
                        string url = "http://127.0.0.1:" + (oPlatform.Server.Port + 4) + "/BWC0001/BWC0001_20240101_101500.mp4";
                        // The file id column shows the upload's progress text, and the test waits
                        // until it reads 100%.
                        Assert.True(Pump(() => (string)grid.Rows[1].Cells["colFileId"].Value == "100%"));
                        // Searches the open toast windows under the list's lock for one whose
                        // title is the recording's URL.
                        Assert.True(Pump(() => { lock (NotifyWindow.NotifyWindowList) return NotifyWindow.NotifyWindowList.Any(n => VideoTests.Get<Label>(n, "lblTitle").Text == url); }));
                        VideoTests.Get<ToolStripMenuItem>(uc, "tsmiStopUpload").PerformClick();
                        Assert.True(Pump(() => VideoTests.Requests(log, "stopuploadFile").Count == 1));
                        // The upload and the stop both name the same device-side path as the
                        // playback.
                        Assert.Equal("/sd/record/BWC0001_20240101_101500.mp4", (string)VideoTests.Requests(log, "uploadFile").Single()["path"]);
                        Assert.Equal("/sd/record/BWC0001_20240101_101500.mp4", (string)VideoTests.Requests(log, "stopuploadFile").Single()["path"]);
                    }
                    // Asserts that no dialog was shown during any of the playback or upload steps.
                    Assert.Empty(shown);
                }
                finally
                {
                    MethodInfo handler = typeof(UC_DevPlayBack).GetMethod("INetClient_OnEventCBCallBack", BindingFlags.Instance | BindingFlags.NonPublic);
                    DataAccess.INetClient.OnEventCBCallBack -= (EventCBCallBackDelegate)Delegate.CreateDelegate(typeof(EventCBCallBackDelegate), uc, handler);
                    form.Close();
                }
            });
        }

        /// <summary>A GB28181 recorder's record found in the Playback tab downloads from the platform into an MP4.</summary>
        [Fact]
        public void Gb28181RecordDownloadsFromThePlatformIntoAnMp4()
        {
            string oldPath = LocalConfig.RunConfig.DownloadPath;
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            using (PlatformFixture oPlatform = new PlatformFixture())
            {
                LocalConfig.RunConfig.DownloadPath = dir;
                LocalConfig.RunConfig.oUiStyleModel = new UiStyleModel { BannerBackColor = "#1A284B" };
                // The login model points at the fixture's port, which the GB download's platform
                // address is taken from.
                Utils.oCureLoginModel = new ServerModel { IpAddress = "127.0.0.1", Port = oPlatform.Server.Port };
                Form form = new Form();
                UC_DevPlayBack uc = new UC_DevPlayBack { Dock = DockStyle.Fill };
                form.Controls.Add(uc);
                form.Show();
                UISync.Init(form);
                try
                {
                    DataGridView grid = (DataGridView)uc.Controls.Find("dgvSearchList", true)[0];
                    // This device type selects the GB28181 record search and its download path.
                    uc.DoSearchDevice(new SearchDeviceModel
                    {
                        devId = "GB0001", channelId = "", keyword = "", devType = VideoEnum.DeviceType.DEV_VIRDEV_INNER_DATABASE,
                        startTime = "2024-01-01 00:00:00", endTime = "2024-01-02 00:00:00"
                    });
                    Assert.True(Pump(() => grid.Rows.Count == 1));
                    // The Download menu item is private, and it must be available for this kind of
                    // record.
                    Assert.True(((ToolStripItem)typeof(UC_DevPlayBack).GetField("tsmiDownload", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(uc)).Available);
                    grid.Rows[0].Selected = true;
                    // The private click handler is invoked directly with a null sender, acting on
                    // the selected row.
                    typeof(UC_DevPlayBack).GetMethod("tsmiDownload_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(uc, new object[] { null, EventArgs.Empty });

                    // Granted and sent (one key frame per second of the five-minute record): the row turns blue, the MP4 grows.
                    Assert.True(Pump(() => grid.Rows[0].DefaultCellStyle.ForeColor == System.Drawing.Color.Blue));
                    // Searches subfolders too, and passes once any MP4 there is larger than 50000
                    // bytes.
                    Assert.True(Pump(() => Directory.GetFiles(dir, "*.mp4", SearchOption.AllDirectories).Any(f => new FileInfo(f).Length > 50000)));
                }
                finally
                {
                    // Stops every download in the pool and empties it before the fixture is
                    // disposed at the end of the using.
                    DownloadDataPool.GetAllDeviceList().ForEach(d => d.Stop());
                    DownloadDataPool.Clear();
                    MethodInfo handler = typeof(UC_DevPlayBack).GetMethod("INetClient_OnEventCBCallBack", BindingFlags.Instance | BindingFlags.NonPublic);
                    DataAccess.INetClient.OnEventCBCallBack -= (EventCBCallBackDelegate)Delegate.CreateDelegate(typeof(EventCBCallBackDelegate), uc, handler);
                    form.Close();
                    LocalConfig.RunConfig.DownloadPath = oldPath;
                    if (Directory.Exists(dir)) Directory.Delete(dir, true);
                }
            }
        }

        [Fact]
        public void DownloadListShowsTheOutcomeAndKeepsOnlyUnfinishedDownloads()
        {
            // 300000 bytes counting 0 to 255 over and over, so a shifted or truncated copy fails
            // the byte comparison.
            byte[] content = Enumerable.Range(0, 300000).Select(i => (byte)i).ToArray();
            HttpListener http = new HttpListener();
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            // HttpListener takes a prefix, not port 0. So a TcpListener finds a free port,
            // releases it, and hands the number on.
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            http.Prefixes.Add("http://127.0.0.1:" + port + "/");
            http.Start();
            // A background thread serves /files/a.mp4 with the content and returns 404 for
            // everything else.
            new Thread(() =>
            {
                while (http.IsListening)
                {
                    try
                    {
                        HttpListenerContext ctx = http.GetContext();
                        if (ctx.Request.Url.AbsolutePath == "/files/a.mp4")
                        {
                            ctx.Response.ContentLength64 = content.Length;
                            ctx.Response.OutputStream.Write(content, 0, content.Length);
                        }
                        else ctx.Response.StatusCode = 404;
                        ctx.Response.Close();
                    }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
            string oldPath = LocalConfig.RunConfig.DownloadPath;
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                LocalConfig.RunConfig.DownloadPath = dir;
                LocalConfig.RunConfig.oUiStyleModel = new UiStyleModel { BannerBackColor = "#1A284B" };
                UC_DownloadList uc = new UC_DownloadList();
                // Reading Handle creates the control's window handle without putting it on a form.
                IntPtr h = uc.Handle;
                UISync.Init(uc);
                ListView list = (ListView)uc.Controls.Find("lvwFiles", true)[0];
                string url = "http://127.0.0.1:" + port + "/files/";
                // One after the other: each save writes the list as its thread saw it, so the last to write wins.
                uc.AddDownLoad(new HttpDownModel { fileName = "a.mp4", FilePath = url + "a.mp4", DownloadStatus = VideoEnum.DownloadStatus.Waiting, DownLoadTime = DateTime.Now }, true);
                Assert.True(Pump(() => list.Items.Cast<ListViewItem>().Any(i => i.Text == "a.mp4" && i.SubItems[4].Text == "100%")));
                uc.AddDownLoad(new HttpDownModel { fileName = "b.mp4", FilePath = url + "b.mp4", DownloadStatus = VideoEnum.DownloadStatus.Waiting, DownLoadTime = DateTime.Now }, true);
                // b's path has no file on the server, so it gets the 404. Its row must show the
                // status text stored under key 27037.
                Assert.True(Pump(() => list.Items.Cast<ListViewItem>().Any(i => i.Text == "b.mp4" && i.SubItems[1].Text == LanguageParse.GetContentByKey("27037"))));
                // The same file again adds no row.
                uc.AddDownLoad(new HttpDownModel { fileName = "a.mp4", FilePath = url + "a.mp4" }, false);
                // Gives a possible duplicate row time to appear before the Single checks below.
                Thread.Sleep(200);
                Application.DoEvents();

                // Single also asserts that the repeated add created no second row for a.
                ListViewItem a = list.Items.Cast<ListViewItem>().Single(i => i.Text == "a.mp4");
                ListViewItem b = list.Items.Cast<ListViewItem>().Single(i => i.Text == "b.mp4");
                // The saved file must match the served bytes exactly.
                Assert.Equal(content, File.ReadAllBytes(Path.Combine(dir, "a.mp4")));
                Assert.Equal(LanguageParse.GetContentByKey("27038"), a.SubItems[1].Text);
                // The failed download's model status is fail, while its row shows the text under
                // key 27037.
                Assert.Equal(VideoEnum.DownloadStatus.fail, ((HttpDownModel)b.Tag).DownloadStatus);
                Assert.Equal(LanguageParse.GetContentByKey("27037"), b.SubItems[1].Text);
                // Finished downloads leave the saved list; the failed one stays for a restart.
                Assert.Equal(new[] { url + "b.mp4" }, DownLoadList.GetLocalParaByXmlFile(DownLoadList.GetLocalParaXmlFile()).DownloadModelList.Select(m => m.FilePath));
            }
            finally
            {
                LocalConfig.RunConfig.DownloadPath = oldPath;
                // Stopping the listener ends the server thread's loop. The saved list and the temp
                // folder are deleted so later tests start clean.
                http.Stop();
                File.Delete(DownLoadList.GetLocalParaXmlFile());
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }
    }
}
