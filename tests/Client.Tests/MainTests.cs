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
using Client.CommUI;
using Client.Main;
using Client.Video;
using DevComponents.AdvTree;
using Xunit;

namespace Client.Tests
{
    // Shares the Language folder beside the tests with CommTests, so the two never run at once.
    [Collection("Language folder")]
    public class MainTests : IClassFixture<MainTests.ProgramRun>
    {
        private readonly ProgramRun program;

        public MainTests(ProgramRun program)
        {
            this.program = program;
        }

        /// <summary>
        /// Runs Program.Main once for these tests, in an AppDomain of its own (the program's statics:
        /// language table, run configuration, INetClient, device tree) with a saved account that logs
        /// in by itself.
        /// </summary>
        public class ProgramRun
        {
            public readonly StartRun Run;
            public readonly string[] Result;

            public ProgramRun()
            {
                AppDomain domain = AppDomain.CreateDomain("Client.Main", null, AppDomain.CurrentDomain.SetupInformation);
                Run = (StartRun)domain.CreateInstanceAndUnwrap(typeof(StartRun).Assembly.FullName, typeof(StartRun).FullName);
                Result = Run.Run();
            }
        }

        [Fact]
        public void ProgramLogsInAndOpensMainWindowWithDeviceTree()
        {
            string[] result = program.Result;

            Assert.Equal(new[] {
                "10103=Login", "BoderColor=#1F2B4A", "zoom=13", "RecordFolder=True",
                "saved=admin@127.0.0.1", "main=frmMain", "user=User:admin", "server=Server:127.0.0.1" }, result.Take(8));
            // admin sees every group; the groups and devices come from the platform.
            Assert.Contains("Officer 1", result.Skip(8));
            Assert.Contains("Siren column", result.Skip(8));
        }

        /// <summary>
        /// Job 39: on the live-video tab, the tree menu's "main stream" and "sub stream" items of a
        /// device open its live video with that stream.
        /// </summary>
        [Fact]
        public void TreeMenuPreviewOpensLiveVideoWithTheChosenStream()
        {
            Assert.Equal(new[] { "BWC0001 stream 1", "BWC0002 stream 2" }, program.Run.PreviewFromTheTreeMenu());
        }

        /// <summary>
        /// Job 14: the alarm icon of the main window shows the shipped images\alarm.gif, not Mono's
        /// error picture.
        /// </summary>
        [Fact]
        public void AlarmIconShowsItsPicture()
        {
            Assert.Equal("loaded", program.Run.AlarmIcon());
        }

        public class StartRun : MarshalByRefObject
        {
            private Form mainForm;
            private readonly StringBuilder log = new StringBuilder();

            public string[] Run()
            {
                // The program reads Language and LocalConfig.xml beside the running exe (here the test
                // host); the shipped language files come with Client.Main into the test folder.
                string dir = Application.StartupPath, testDir = AppDomain.CurrentDomain.BaseDirectory;
                Directory.CreateDirectory(Path.Combine(dir, "Language"));
                foreach (string file in Directory.GetFiles(Path.Combine(testDir, "Language")))
                {
                    File.Copy(file, Path.Combine(dir, "Language", Path.GetFileName(file)), true);
                }
                VideoTests.ShipImages("alarm.gif");
                // The platform stand-in logs the frames it receives.
                Console.SetOut(TextWriter.Synchronized(new StringWriter(log)));
                PlatformStub.PlatformServer.Verbose = true;
                // A first start: no LocalConfig.xml yet, then one saved account with auto login.
                File.Delete(LocalConfig.GetLocalParaXmlFile());
                PlatformStub.PlatformServer server = new PlatformStub.PlatformServer(0, Path.Combine(testDir, "platform-data.json")).Start();
                LocalConfig.RunConfig.DevSourcePath = Path.Combine(Path.GetTempPath(), "ClientMainTests");
                Directory.CreateDirectory(LocalConfig.RunConfig.DevSourcePath);
                LocalConfig.RunConfig.ServerIpList = new List<ServerModel> { new ServerModel { IpAddress = "127.0.0.1", Port = server.Port, UserName = "admin", Password = "admin", isSavePassword = true, isAutoLogin = true, isDefault = true } };

                Thread main = new Thread(() => typeof(frmLogin).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] })) { IsBackground = true };
                main.SetApartmentState(ApartmentState.STA);
                main.Start();

                // Program.Main shows frmMain only after frmLogin closed with isOK; its Load builds the tree.
                List<string> devices = new List<string>();
                DateTime end = DateTime.Now.AddSeconds(60);
                while (DateTime.Now < end && devices.Count < 2)
                {
                    Thread.Sleep(500);
                    mainForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is frmMain && f.Visible);
                    if (mainForm != null && UC_TalkRealVideo.ucDevTreeView != null)
                    {
                        devices = (List<string>)mainForm.Invoke(new Func<List<string>>(() => Texts(UC_TalkRealVideo.ucDevTreeView.treeViewDevList.Nodes)));
                    }
                }
                // The controls are read on their own thread.
                Func<string> status = () => ((frmMain)mainForm).Controls.Find("statusStrip1", true).Cast<StatusStrip>().Single().Items.Cast<ToolStripItem>().Select(i => i.Text).Aggregate((a, b) => a + "|" + b);
                string[] items = mainForm == null ? new string[0] : ((string)mainForm.Invoke(status)).Split('|');
                ServerModel saved = LocalConfig.GetLocalParaByXmlFile().ServerIpList.FirstOrDefault(m => m.isDefault);
                List<string> result = new List<string> {
                    "10103=" + LanguageParse.GetContentByKey("10103"),
                    "BoderColor=" + LocalConfig.RunConfig.oUiStyleModel.BoderColor,
                    "zoom=" + LocalConfig.RunConfig.Map.zoom,
                    "RecordFolder=" + Directory.Exists(LocalConfig.RunConfig.RecordFileSavePath),
                    "saved=" + saved?.UserName + "@" + saved?.IpAddress,
                    "main=" + mainForm?.GetType().Name,
                    "user=" + items.FirstOrDefault(t => t.StartsWith("User")),
                    "server=" + items.FirstOrDefault(t => t.StartsWith("Server")),
                };
                result.AddRange(devices);
                return result.ToArray();
            }

            public string[] PreviewFromTheTreeMenu()
            {
                mainForm.Invoke(new Action(() =>
                {
                    MaterialSkin.Controls.MaterialTabControl tabs = (MaterialSkin.Controls.MaterialTabControl)mainForm.Controls.Find("mtabcContent", true)[0];
                    tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(t => t.Name == "tpageRealVideo");
                    UC_DeviceTree ucTree = UC_TalkRealVideo.ucDevTreeView;
                    foreach (var item in new[] { ("Officer 1", "tsmiMainStream"), ("Officer 2", "tsmiSubStream") })
                    {
                        Node node = All(ucTree.treeViewDevList.Nodes).First(n => n.Text == item.Item1);
                        CommUITests.ClickNode(ucTree.treeViewDevList, node, MouseButtons.Right);
                        ((ToolStripMenuItem)typeof(UC_DeviceTree).GetField(item.Item2, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ucTree)).PerformClick();
                    }
                }));
                DateTime end = DateTime.Now.AddSeconds(15);
                List<string> sent = new List<string>();
                while (DateTime.Now < end && sent.Count < 2)
                {
                    Thread.Sleep(100);
                    sent = VideoTests.Requests(log, "mediaMonitor").Select(d => (string)d["devId"] + " stream " + (int)d["streamType"]).ToList();
                }
                return sent.ToArray();
            }

            public string AlarmIcon()
            {
                PictureBox picAlarm = (PictureBox)mainForm.Controls.Find("picAlarm", true)[0];
                DateTime end = DateTime.Now.AddSeconds(15);
                string state = "";
                while (DateTime.Now < end && state != "loaded")
                {
                    Thread.Sleep(100);
                    state = (string)mainForm.Invoke(new Func<string>(() => picAlarm.Image == null || picAlarm.Image == picAlarm.InitialImage ? "none" : picAlarm.Image == picAlarm.ErrorImage ? "error" : "loaded"));
                }
                return state;
            }

            private static List<Node> All(NodeCollection nodes)
            {
                return nodes.Cast<Node>().SelectMany(n => new[] { n }.Concat(All(n.Nodes))).ToList();
            }

            private static List<string> Texts(NodeCollection nodes)
            {
                List<string> texts = new List<string>();
                foreach (Node node in nodes)
                {
                    texts.Add(node.Text);
                    texts.AddRange(Texts(node.Nodes));
                }
                return texts;
            }
        }
    }
}
