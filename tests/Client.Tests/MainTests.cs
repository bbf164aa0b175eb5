using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Client.AlarmManage;
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Client.CommUI;
using Client.CommUI.SelectDevView;
using Client.DataPool;
using Client.Main;
using Client.Video;
using DevComponents.AdvTree;
using Newtonsoft.Json.Linq;
using WinForm.UI.Forms;
using Xunit;
using static Client.Tests.ExamplesTests;
using static Client.Tests.VideoTests;

namespace Client.Tests
{
    // Shares the Language folder beside the tests with CommTests, so the two never run at once.
    [Collection("Language folder")]
    public class MainTests
    {
        /// <summary>
        /// Runs open; each DialogForm or MessageBox it shows meanwhile is answered by clicking the button
        /// named next in buttons. Returns the texts of the boxes shown.
        /// </summary>
        internal static List<string> Answer(Action open, params string[] buttons)
        {
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f.DialogResult == DialogResult.None && (f is DialogForm || f.GetType().Name == "MessageBoxForm"));
                if (dlg == null || texts.Count >= buttons.Length) return;
                // Mono's MessageBox draws its text and keeps its buttons in fields of its own.
                BindingFlags own = BindingFlags.Instance | BindingFlags.NonPublic;
                texts.Add(dlg is DialogForm ? All<Label>(dlg).Single().Text : (string)dlg.GetType().GetField("msgbox_text", own).GetValue(dlg));
                IEnumerable<Button> choices = dlg is DialogForm ? All<Button>(dlg) : (Button[])dlg.GetType().GetField("buttons", own).GetValue(dlg);
                choices.Single(b => b?.Text == buttons[texts.Count - 1]).PerformClick();
            };
            timer.Start();
            open();
            timer.Dispose();
            return texts;
        }

        /// <summary>
        /// Runs Program.Main with args in an AppDomain of its own (the program's statics: language
        /// table, run configuration, INetClient, device tree), logged in by a saved account of user
        /// (password = user name) to a platform stand-in of its own; T.Run then drives the main window
        /// on its thread and returns what it saw.
        /// </summary>
        static string[] RunProgram<T>(string user, params string[] args) where T : ProgramRun
        {
            AppDomain domain = AppDomain.CreateDomain("Client.Main", null, AppDomain.CurrentDomain.SetupInformation);
            string[] result = ((T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName)).Start(user, args);
            Assert.DoesNotContain(result, r => r == "no main window" || r.StartsWith("exception: "));
            return result;
        }

        public abstract class ProgramRun : MarshalByRefObject
        {
            /// <summary>What the platform stand-in logged: VideoTests.Requests reads its requests.</summary>
            protected readonly StringBuilder Log = new StringBuilder();

            /// <summary>Changes the platform's data file before it starts.</summary>
            protected virtual void Data(JObject data) { }

            protected abstract string[] Run(Form main);

            public string[] Start(string user, string[] args)
            {
                // The program reads Language, images (PlatformFixture puts them there) and LocalConfig.xml beside
                // the running exe (here the test host); the shipped language files come with Client.Main into the test folder.
                string dir = Application.StartupPath, testDir = AppDomain.CurrentDomain.BaseDirectory;
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PlatformFixture).TypeHandle);
                Directory.CreateDirectory(Path.Combine(dir, "Language"));
                foreach (string file in Directory.GetFiles(Path.Combine(testDir, "Language")))
                {
                    File.Copy(file, Path.Combine(dir, "Language", Path.GetFileName(file)), true);
                }
                JObject data = JObject.Parse(File.ReadAllText(Path.Combine(testDir, "platform-data.json")));
                Data(data);
                string dataFile = Path.Combine(Path.GetTempPath(), "ClientMainTests-" + GetType().Name + ".json");
                File.WriteAllText(dataFile, data.ToString());
                Console.SetOut(TextWriter.Synchronized(new StringWriter(Log)));
                PlatformStub.PlatformServer.Verbose = true;
                PlatformStub.PlatformServer server = new PlatformStub.PlatformServer(0, dataFile).Start();
                // A first start: no LocalConfig.xml yet, then one saved account with auto login.
                File.Delete(LocalConfig.GetLocalParaXmlFile());
                LocalConfig.RunConfig.DevSourcePath = Path.Combine(Path.GetTempPath(), "ClientMainTests");
                Directory.CreateDirectory(LocalConfig.RunConfig.DevSourcePath);
                LocalConfig.RunConfig.ServerIpList = new List<ServerModel> { new ServerModel { IpAddress = "127.0.0.1", Port = server.Port, UserName = user, Password = user, isSavePassword = true, isAutoLogin = true, isDefault = true } };
                try
                {
                    return RunMain(args);
                }
                finally
                {
                    // Frees its ports (it takes three) for the platforms started after it.
                    server.Stop();
                }
            }

            /// <summary>
            /// Runs Program.Main and then Run on its main window. A method of its own: Utils' statics read
            /// LocalConfig.xml, and Mono sets up the types a method uses before the method runs.
            /// </summary>
            string[] RunMain(string[] args)
            {
                // An exception on the program's thread is returned (unhandled, Mono would end the program's message loop).
                List<string> errors = new List<string>();
                Application.ThreadException += (s, e) => errors.Add("exception: " + e.Exception);
                Thread main = new Thread(() =>
                {
                    try { typeof(frmLogin).Assembly.EntryPoint.Invoke(null, new object[] { args }); }
                    catch (Exception ex) { errors.Add("exception: " + ex); }
                }) { IsBackground = true };
                main.SetApartmentState(ApartmentState.STA);
                main.Start();
                // Program.Main shows its main window only after frmLogin closed with isOK.
                DateTime end = DateTime.Now.AddSeconds(60);
                while (DateTime.Now < end && !(Utils.bfrmNewMain != null && Utils.bfrmNewMain.Visible))
                {
                    Thread.Sleep(200);
                }
                Form mainForm = Utils.bfrmNewMain;
                string[] result = mainForm != null && mainForm.Visible ? ((string[])mainForm.Invoke(new Func<Form, string[]>(Run), mainForm)).Concat(After(mainForm)).ToArray() : new[] { "no main window" };
                return result.Concat(errors).ToArray();
            }

            /// <summary>Runs on the test's thread after Run, while the program's thread goes on (e.g. in a question whose every answer ends the process).</summary>
            protected virtual IEnumerable<string> After(Form main) => new string[0];

            /// <summary>The texts of the device tree's nodes, once it shows devices.</summary>
            protected static List<string> TreeTexts(AdvTree tree)
            {
                Func<NodeCollection, IEnumerable<string>> texts = null;
                texts = nodes => nodes.Cast<Node>().SelectMany(n => new[] { n.Text }.Concat(texts(n.Nodes)));
                Pump(() => texts(tree.Nodes).Count() > 2);
                return texts(tree.Nodes).ToList();
            }
        }

        [Fact]
        public void ProgramLogsInAndOpensMainWindowWithDeviceTree()
        {
            string[] result = RunProgram<StartRun>("admin");

            Assert.Equal(new[] {
                "10103=Login", "BoderColor=#1F2B4A", "zoom=13", "RecordFolder=True",
                "saved=admin@127.0.0.1", "main=frmMain", "user=User:admin", "server=Server:127.0.0.1",
                "tabs=Map|Live video|Playback|Track playback|Alarms" }, result.Take(9));
            // admin sees every group; the groups and devices come from the platform.
            Assert.Contains("Officer 1", result.Skip(9));
            Assert.Contains("Siren column", result.Skip(9));
        }

        public class StartRun : ProgramRun
        {
            protected override string[] Run(Form main)
            {
                List<string> devices = TreeTexts(UC_TalkRealVideo.ucDevTreeView.treeViewDevList);
                string[] items = Get<StatusStrip>(main, "statusStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                ServerModel saved = LocalConfig.GetLocalParaByXmlFile().ServerIpList.FirstOrDefault(m => m.isDefault);
                List<string> result = new List<string> {
                    "10103=" + LanguageParse.GetContentByKey("10103"),
                    "BoderColor=" + LocalConfig.RunConfig.oUiStyleModel.BoderColor,
                    "zoom=" + LocalConfig.RunConfig.Map.zoom,
                    "RecordFolder=" + Directory.Exists(LocalConfig.RunConfig.RecordFileSavePath),
                    "saved=" + saved?.UserName + "@" + saved?.IpAddress,
                    "main=" + main.GetType().Name,
                    "user=" + items.FirstOrDefault(t => t.StartsWith("User")),
                    "server=" + items.FirstOrDefault(t => t.StartsWith("Server")),
                    "tabs=" + Tabs(main),
                };
                result.AddRange(devices);
                return result.ToArray();
            }
        }

        static string Tabs(Form main) => string.Join("|", Get<TabControl>(main, "mtabcContent").TabPages.Cast<TabPage>().Select(p => p.Text));

        /// <summary>The operator's rights (GIS, MONITOR, REPORTALARM) give three tabs and only the Patrol group.</summary>
        [Fact]
        public void OperatorGetsTheTabsAndGroupsOfItsRights()
        {
            string[] result = RunProgram<OperatorRun>("operator");

            Assert.Equal("Map|Live video|Alarms", result[0]);
            Assert.Contains("Officer 1", result);
            Assert.DoesNotContain("Patrol car", result);
            Assert.DoesNotContain("Siren column", result);
        }

        public class OperatorRun : ProgramRun
        {
            protected override string[] Run(Form main) => new[] { Tabs(main) }.Concat(TreeTexts(UC_TalkRealVideo.ucDevTreeView.treeViewDevList)).ToArray();
        }

        /// <summary>
        /// On the live-video tab, the tree menu's "main stream" and "sub stream" items of a
        /// device open its live video with that stream.
        /// </summary>
        [Fact]
        public void TreeMenuPreviewOpensLiveVideoWithTheChosenStream()
        {
            Assert.Equal(new[] { "BWC0001 stream 1", "BWC0002 stream 2" }, RunProgram<PreviewRun>("admin"));
        }

        public class PreviewRun : ProgramRun
        {
            protected override string[] Run(Form main)
            {
                MaterialSkin.Controls.MaterialTabControl tabs = Get<MaterialSkin.Controls.MaterialTabControl>(main, "mtabcContent");
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(t => t.Name == "tpageRealVideo");
                UC_DeviceTree ucTree = UC_TalkRealVideo.ucDevTreeView;
                TreeTexts(ucTree.treeViewDevList);
                foreach (var item in new[] { ("BWC0001", "tsmiMainStream"), ("BWC0002", "tsmiSubStream") })
                {
                    Node node = Find(ucTree.treeViewDevList.Nodes, item.Item1);
                    CommUITests.ClickNode(ucTree.treeViewDevList, node, MouseButtons.Right);
                    Get<ToolStripMenuItem>(ucTree, item.Item2).PerformClick();
                }
                Func<List<string>> sent = () => Requests(Log, "mediaMonitor").Select(d => (string)d["devId"] + " stream " + (int)d["streamType"]).ToList();
                Pump(() => sent().Count >= 2);
                return sent().ToArray();
            }
        }

        /// <summary>
        /// Gear, Alarm linkage: the real-time alarm list shows the alarms the platform pushed; Delete
        /// removes the selected one, Refresh lists what is left, Clear removes all and hides the alarm icon (shown for a video-lost alarm).
        /// </summary>
        [Fact]
        public void RealTimeAlarmListDeletesRefreshesAndClears()
        {
            string[] result = RunProgram<AlarmListRun>("admin");

            Assert.Equal(new[] { "icon picture loaded", "Officer 1|Patrol car", "Patrol car", "pool 1", "Patrol car", "", "pool 0", "icon False" }, result);
        }

        public class AlarmListRun : ProgramRun
        {
            protected override void Data(JObject data)
            {
                data["events"] = JArray.Parse("[{ after: 4, devId: 'BWC0001', alarm: { alarmType: 2, alarmDesc: 'SOS button' } }, { after: 4, devId: 'CAR0001', alarm: { alarmType: 4, alarmDesc: 'Video lost CH2' } }]");
            }

            protected override string[] Run(Form main)
            {
                // The video-lost alarm shows the alarm icon.
                PictureBox picAlarm = Get<PictureBox>(main, "picAlarm");
                Pump(() => AlarmDataPool.AlarmCount == 2 && picAlarm.Visible);
                // The shipped images\alarm.gif, not Mono's error picture.
                string icon = "icon picture " + (picAlarm.Image == null ? "none" : picAlarm.Image == picAlarm.ErrorImage ? "error" : "loaded");
                Get<ToolStripMenuItem>(main, "tsbtnAlarmEvent").PerformClick();
                frmRealAlarmList frm = Application.OpenForms.OfType<frmRealAlarmList>().Single();
                DataGridView grid = Get<DataGridView>(frm, "dgvAlarmList");
                Func<string> names = () => string.Join("|", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colAlarmDevName"].Value));
                List<string> seen = new List<string> { icon, names() };
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Get<ToolStripMenuItem>(frm, "tsmiDelete").PerformClick();
                seen.AddRange(new[] { names(), "pool " + AlarmDataPool.AlarmCount });
                Get<ToolStripMenuItem>(frm, "tsmiRefresh").PerformClick();
                seen.Add(names());
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Get<Button>(frm, "btnClearAlarm").PerformClick();
                seen.AddRange(new[] { names(), "pool " + AlarmDataPool.AlarmCount, "icon " + Get<PictureBox>(main, "picAlarm").Visible });
                frm.Close();
                return seen.ToArray();
            }
        }

        /// <summary>
        /// Gear, About shows the program's name and version; the restart icon and closing the window
        /// each ask first, and No leaves the program running. (Yes ends the process: the test host.)
        /// </summary>
        [Fact]
        public void AboutShowsNameAndVersionAndRestartAndExitAskFirst()
        {
            string[] result = RunProgram<FrameRun>("admin");

            Assert.Equal(new[] { "Video device client", "Version:" + typeof(frmMain).Assembly.GetName().Version, "Restart the client?", "Exit the client?", "True" }, result);
        }

        public class FrameRun : ProgramRun
        {
            protected override string[] Run(Form main)
            {
                List<string> seen = new List<string>();
                WithDialog<frmAbout>(() => Get<ToolStripMenuItem>(main, "tsmiAbout").PerformClick(), dlg =>
                {
                    seen.Add(Get<Label>(dlg, "lblName").Text);
                    seen.Add(Get<Label>(dlg, "lblVersion").Text);
                });
                seen.AddRange(Answer(() => Raise(Get<Control>(main, "picRestart"), "OnClick", EventArgs.Empty), "No"));
                seen.AddRange(Answer(() => main.Close(), "No"));
                seen.Add(main.Visible.ToString());
                return seen.ToArray();
            }
        }

        /// <summary>
        /// -command: the compact window with the device tree and live video; its menu switches to the
        /// record list and the alarm list; a pushed SOS alarm shows the alarm icon, which opens the alarm list.
        /// </summary>
        [Fact]
        public void CommandArgumentOpensTheCompactWindow()
        {
            string[] result = RunProgram<CommandRun>("admin", "-command");

            Assert.Equal(new[] { "frmCommand", "True", "ucVideoPlaybackMain", "ucAlarmMain", "bUcTalkRealVideo", "Officer 1" }, result);
        }

        public class CommandRun : ProgramRun
        {
            protected override void Data(JObject data)
            {
                data["events"] = JArray.Parse("[{ after: 3, devId: 'BWC0001', alarm: { alarmType: 2, alarmDesc: 'SOS button' } }]");
            }

            protected override string[] Run(Form main)
            {
                List<string> seen = new List<string> { main.GetType().Name, TreeTexts(UC_TalkRealVideo.ucDevTreeView.treeViewDevList).Contains("Patrol car").ToString() };
                foreach (string item in new[] { "tsbtnRecordList", "tsbtnAlarmList", "tsmiRealVideo" })
                {
                    Get<ToolStripItem>(main, item).PerformClick();
                    seen.Add(string.Join("|", new[] { "bUcTalkRealVideo", "ucVideoPlaybackMain", "ucAlarmMain" }.Where(f => Get<Control>(main, f).Visible)));
                }
                PictureBox picAlarm = Get<PictureBox>(main, "picAlarm");
                Pump(() => picAlarm.Visible);
                WithDialog<frmRealAlarmList>(() => Raise(picAlarm, "OnClick", EventArgs.Empty),
                    frm => seen.Add((string)Get<DataGridView>(frm, "dgvAlarmList").Rows[0].Cells["colAlarmDevName"].Value));
                return seen.ToArray();
            }
        }

        /// <summary>In the -command window a forced logout asks whether to restart, as the full window does.</summary>
        [Fact]
        public void CommandWindowAsksToRestartAfterAForcedLogout()
        {
            Assert.Equal(new[] { "You have been logged out. Restart the client?" }, RunProgram<LogoutRun>("admin", "-command"));
        }

        public class LogoutRun : ProgramRun
        {
            protected override void Data(JObject data) => data["events"] = JArray.Parse("[{ after: 6, logout: true }]");

            protected override string[] Run(Form main) => new string[0];

            // Both answers end the process (here the test host), so the question is left open.
            protected override IEnumerable<string> After(Form main)
            {
                Func<string> asked = () => (string)main.Invoke(new Func<string>(() => Application.OpenForms.OfType<DialogForm>().Select(f => All<Label>(f).Single().Text).FirstOrDefault()));
                DateTime end = DateTime.Now.AddSeconds(20);
                while (asked() == null && DateTime.Now < end) Thread.Sleep(200);
                return new[] { asked() ?? "no question" };
            }
        }

        /// <summary>
        /// The tree menu's "Device info" opens the device dialog on its Device info page, read from the platform;
        /// as the hover bar's "more", only with the DEVPARMS right, which the operator lacks.
        /// </summary>
        [Fact]
        public void TreeMenuDeviceInfoShowsTheDevicesInformation()
        {
            Assert.Equal(new[] { "BWC0001|Officer 1|2.3.1" }, RunProgram<DeviceInfoRun>("admin"));
            Assert.Equal(new[] { "no dialog" }, RunProgram<DeviceInfoRun>("operator"));
        }

        public class DeviceInfoRun : ProgramRun
        {
            protected override string[] Run(Form main)
            {
                UC_DeviceTree ucTree = UC_TalkRealVideo.ucDevTreeView;
                TreeTexts(ucTree.treeViewDevList);
                CommUITests.ClickNode(ucTree.treeViewDevList, Find(ucTree.treeViewDevList.Nodes, "BWC0001"), MouseButtons.Right);
                string seen = "no dialog";
                WithDialog<Client.Config.Devices.frmDeviceConfigMain>(() => Get<ToolStripMenuItem>(ucTree, "tsmiDeviceInfo").PerformClick(), dlg =>
                {
                    Control page = Get<Control>(dlg, "ucDeviceVersion");
                    Pump(() => Get<TextBox>(page, "txtSoftWareVerison").Text != "");
                    seen = string.Join("|", new[] { "txtDevId", "txtDevname", "txtSoftWareVerison" }.Select(t => Get<TextBox>(page, t).Text));
                });
                return new[] { seen };
            }
        }

        /// <summary>
        /// -alarmctrl: a command needs a site picked; sites ticked in the tree are listed (and can be
        /// removed there); a command goes to the platform for each listed site and is logged with its result.
        /// </summary>
        [Fact]
        public void AlarmCtrlArgumentSendsSirenCommandsToTheTickedSites()
        {
            string[] result = RunProgram<AlarmCtrlRun>("admin", "-alarmctrl");

            Assert.Equal(new[] { "请在终端列表选择终端", "Siren column(SIR0001)|Patrol car(CAR0001)", "Siren column(SIR0001)",
                "1|SIR0001|Siren column|空袭|报警启动,功放电源开报警启动，扬声器开报警启动,", "SIR0001:" + 0xd22d }, result);
        }

        public class AlarmCtrlRun : ProgramRun
        {
            protected override string[] Run(Form main)
            {
                frmDevAlarmCtrl frm = (frmDevAlarmCtrl)main;
                // The window builds its tree on Load, which may come after it shows.
                Pump(() => frm.ucDevTreeView != null);
                AdvTree tree = frm.ucDevTreeView.treeViewDevList;
                TreeTexts(tree);
                ToolStripItem btnAirRaid = Get<ToolStripItem>(frm, "btnAirRaid");
                List<string> seen = Answer(() => btnAirRaid.PerformClick(), "OK");
                Func<IEnumerable<UC_SelectItem>> rows = () => All<UC_SelectItem>(Get<Control>(frm, "pnlcontent"));
                CommUITests.Tick(tree, Find(tree.Nodes, "SIR0001"));
                CommUITests.Tick(tree, Find(tree.Nodes, "CAR0001"));
                seen.Add(string.Join("|", rows().Select(i => Get<Label>(i, "lblTitle").Text).OrderByDescending(t => t)));
                Raise(Get<Control>(rows().Single(i => Get<Label>(i, "lblTitle").Text.Contains("CAR0001")), "btnDelete"), "OnClick", EventArgs.Empty);
                seen.Add(string.Join("|", rows().Select(i => Get<Label>(i, "lblTitle").Text)));
                btnAirRaid.PerformClick();
                ListView history = Get<ListView>(frm, "lvGpsList");
                Pump(() => history.Items.Count > 0 && history.Items[0].SubItems[5].Text != "");
                seen.AddRange(history.Items.Cast<ListViewItem>().Select(i => string.Join("|", new[] { 0, 2, 3, 4, 5 }.Select(n => i.SubItems[n].Text))));
                seen.AddRange(Requests(Log, "alarmDevCtrl").Select(d => d["devId"] + ":" + d["reqestCmd"]));
                return seen.ToArray();
            }
        }

        /// <summary>Shows the login window with these saved accounts and runs act on it; then closes it as a login would.</summary>
        static void WithLoginWindow(ServerModel[] saved, Action<frmLogin> act)
        {
            // The settings the program's start-up makes before the login window opens.
            typeof(frmMain).Assembly.GetType("Client.Main.Program").GetMethod("initConfig", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            LocalConfig.RunConfig.ServerIpList = saved.ToList();
            frmLogin frm = new frmLogin();
            try
            {
                frm.Show();
                act(frm);
            }
            finally
            {
                // Any other close ends the process.
                frm.isOK = true;
                frm.Close();
            }
        }

        static string Fields(frmLogin frm) => string.Join("|", Get<ComboBox>(frm, "cbkUserName").Text, Get<ComboBox>(frm, "cbkIp").Text, Get<TextBox>(frm, "txtPort").Text,
            Get<TextBox>(frm, "txtPwd").Text, Get<CheckBox>(frm, "cbkSSL").Checked, Get<CheckBox>(frm, "cbkIsSavePwd").Checked);

        [Fact]
        public void LoginWindowFillsTheFieldsFromTheSavedAccountPicked()
        {
            WithLoginWindow(new[] {
                new ServerModel { IpAddress = "10.0.0.1", Port = 7711, UserName = "alice", Password = "pa", isSavePassword = true, isDefault = true },
                new ServerModel { IpAddress = "10.0.0.2", Port = 7000, UserName = "bob", Password = "pb", isSavePassword = true, isSSL = true },
                new ServerModel { IpAddress = "10.0.0.2", Port = 7001, UserName = "carol", Password = "pc" } }, frm =>
            {
                ComboBox users = Get<ComboBox>(frm, "cbkUserName"), ips = Get<ComboBox>(frm, "cbkIp");
                Func<string, ServerModel> account = name => users.Items.Cast<ServerModel>().Single(m => m.UserName == name);
                // The default account is picked at start.
                Assert.Equal("alice|10.0.0.1|7711|pa|False|True", Fields(frm));
                users.SelectedItem = account("bob");
                Assert.Equal("bob|10.0.0.2|7000|pb|True|True", Fields(frm));
                // Without a saved password the typed one stays.
                users.SelectedItem = account("carol");
                Assert.Equal("carol|10.0.0.2|7001|pb|False|False", Fields(frm));

                // Picking a server lists its accounts and picks the first.
                Raise(ips, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                ips.SelectedIndex = ips.Items.IndexOf("10.0.0.1");
                Assert.Equal(new[] { "alice" }, users.Items.Cast<ServerModel>().Select(m => m.UserName));
                Assert.Equal("alice|10.0.0.1|7711|pa|False|True", Fields(frm));
            });
        }

        /// <summary>
        /// The gear opens the settings: OK saves the changed port into the saved account and the login
        /// window shows it, or the default port for one that is no number; Clear (confirmed) empties the
        /// saved accounts and offers a restart.
        /// </summary>
        [Fact]
        public void LoginSettingsChangeThePortAndClearTheSavedAccounts()
        {
            WithLoginWindow(new[] { new ServerModel { IpAddress = "10.0.0.1", Port = 7711, UserName = "alice", Password = "pa", isSavePassword = true, isDefault = true } }, frm =>
            {
                Control picSetting = Get<Control>(frm, "picSetting");
                WithDialog<frmSetting>(() => Raise(picSetting, "OnClick", EventArgs.Empty), dlg =>
                {
                    Assert.Equal("10.0.0.1|7711", Get<ComboBox>(dlg, "cbkIp").Text + "|" + Get<TextBox>(dlg, "txtPort").Text);
                    Get<TextBox>(dlg, "txtPort").Text = "7799";
                    Get<Control>(dlg, "btnOK").Select();
                    Raise(Get<Control>(dlg, "btnOK"), "OnClick", EventArgs.Empty);
                });
                Assert.Equal("alice|10.0.0.1|7799|pa|False|True", Fields(frm));
                Assert.Equal(7799, LocalConfig.GetLocalParaByXmlFile().ServerIpList.Single().Port);
                // A port that is no number keeps the default.
                WithDialog<frmSetting>(() => Raise(picSetting, "OnClick", EventArgs.Empty), dlg =>
                {
                    Get<TextBox>(dlg, "txtPort").Text = "";
                    Get<Control>(dlg, "btnOK").Select();
                    Raise(Get<Control>(dlg, "btnOK"), "OnClick", EventArgs.Empty);
                });
                Assert.Equal(7711, LocalConfig.GetLocalParaByXmlFile().ServerIpList.Single().Port);

                List<string> asked = null;
                WithDialog<frmSetting>(() => Raise(picSetting, "OnClick", EventArgs.Empty),
                    dlg => asked = Answer(() => Raise(Get<Control>(dlg, "btnClear"), "OnClick", EventArgs.Empty), "OK", "Cancel"));
                Assert.Equal(new[] { LanguageParse.GetContentByKey("96184"), LanguageParse.GetContentByKey("39013") + "," + LanguageParse.GetContentByKey("39073") }, asked);
                Assert.Empty(LocalConfig.GetLocalParaByXmlFile().ServerIpList);
            });
        }

        /// <summary>
        /// The tree's dispatch-group tab edits a group of the platform: an empty name is refused; a
        /// member removed and one picked from the device picker are saved with the new name, and the
        /// list read back from the platform shows them. A meeting group opens with its type.
        /// </summary>
        [Fact]
        public void DispatchGroupEditRefusesAnEmptyNameAndSavesTheMembers()
        {
            string[] result = RunProgram<GroupEditRun>("admin");

            Assert.Equal(new[] { "Patrol cluster call|Group talk|2", "Please enter a name", "BWC0001|CAR0001", "Patrol east|Group talk|2", "Audio meeting opens as Audio meeting" }, result);
        }

        public class GroupEditRun : ProgramRun
        {
            protected override string[] Run(Form main)
            {
                UC_DeviceTree ucDeviceTree = UC_TalkRealVideo.ucDevTreeView;
                TreeTexts(ucDeviceTree.treeViewDevList);
                ucDeviceTree.tabGroupTree.SelectedTab = Get<TabPage>(ucDeviceTree, "tpageGroup");
                ListView groups = Get<ListView>(Get<Control>(ucDeviceTree, "uC_GroupList1"), "lvwGroup");
                Func<string> first = () => string.Join("|", groups.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));
                Pump(() => groups.Items.Count > 0);
                List<string> seen = new List<string> { first() };
                groups.Items[0].Selected = true;
                WithDialog<Client.CommUI.Yardman.frmGroudEdit>(() => Get<ToolStripItem>(Get<Control>(ucDeviceTree, "uC_GroupList1"), "tsbEdit").PerformClick(), dlg =>
                {
                    Control btnOK = Get<Control>(dlg, "btnOK");
                    Get<TextBox>(dlg, "txtName").Text = "";
                    seen.AddRange(Answer(() => Raise(btnOK, "OnClick", EventArgs.Empty), "OK"));
                    DataGridView members = Get<DataGridView>(dlg, "dgvDevList");
                    members.CurrentCell = members.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colDevId"].Value == "BWC0002").Cells[0];
                    Raise(Get<Control>(dlg, "btnDel"), "OnClick", EventArgs.Empty);
                    WithDialog<Client.CommUI.frmSelectDevice>(() => Raise(Get<Control>(dlg, "btnAdd"), "OnClick", EventArgs.Empty), pick =>
                    {
                        AdvTree tree = All<AdvTree>(pick).Single();
                        CommUITests.Tick(tree, Find(tree.Nodes, "CAR0001"));
                        Raise(Get<Control>(pick, "btnOK"), "OnClick", EventArgs.Empty);
                    });
                    seen.Add(string.Join("|", members.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colDevId"].Value)));
                    Get<TextBox>(dlg, "txtName").Text = "Patrol east";
                    Raise(btnOK, "OnClick", EventArgs.Empty);
                });
                Pump(() => groups.Items.Count > 0 && groups.Items[0].Text == "Patrol east");
                seen.Add(first());
                // A group opens with the type the list names (here an audio meeting).
                ListViewItem meeting = groups.Items.Cast<ListViewItem>().Single(i => i.Text == "Audio and video meeting");
                meeting.Selected = true;
                WithDialog<Client.CommUI.Yardman.frmGroudEdit>(() => Get<ToolStripItem>(Get<Control>(ucDeviceTree, "uC_GroupList1"), "tsbEdit").PerformClick(),
                    dlg => seen.Add(meeting.SubItems[1].Text + " opens as " + Get<ComboBox>(dlg, "cbkGroupType").SelectedItem));
                return seen.ToArray();
            }
        }

        static IEnumerable<Form> Shown<T>() => Application.OpenForms.OfType<T>().Cast<Form>().Where(f => f.Visible);

        /// <summary>Closes the live video and call windows as a user does (Yes to leave), so that no stream or room outlives the run.</summary>
        static void CloseMeetings()
        {
            foreach (Form f in Shown<Client.Video.Meeting.frmGroupMeeting>().ToList())
                Answer(() => f.Close(), "Yes");
            Pump(() => !Shown<Client.Video.Meeting.frmGroupMeeting>().Any());
        }

        /// <summary>
        /// The Map tab, with the alarm video pop-up on (as System settings set it). The map page's calls: a
        /// marker pop-up's buttons (OnClickMenu) open the device's live video, a listen-in window and a call that
        /// invites it, any other number nothing; a circle drawn (OnDrawCircle) lists the devices inside it
        /// in the action panel. The platform's pushes: a device's motion alarm opens its live video and a
        /// toast naming the alarm, and its end closes the video; an AI recognition opens the AI window
        /// (type, device, the platform's picture) and the next one shows in the same window; a video another
        /// user shares opens the device's live video on its sub stream.
        /// </summary>
        [Fact]
        public void MapTabAnswersThePagesCallsAndThePlatformsPushes()
        {
            string[] result = RunProgram<MapTabRun>("admin");

            Assert.Equal(new[] { "1 CAR0001:video | ", "2 CAR0001:video CAR0001:audio | ", "3 CAR0001:video CAR0001:audio | CAR0001",
                "3 CAR0001:video CAR0001:audio | CAR0001", "CAR0001|GB0001",
                "Live video(Patrol car)", "CAR0001:1:video", "移动侦测报警: Alarm list", "3|Patrol car[CAR0001]", "1 5|Officer 1[BWC0001] BWC0001_ai.jpg", "closed",
                "Live video(Officer 1)", "CAR0001:1:video BWC0001:1:video" }, result);
        }

        public class MapTabRun : ProgramRun
        {
            protected override void Data(JObject data)
            {
                LocalConfig.RunConfig.isAltAlarmVideo = true;
                data["events"] = JArray.Parse("[{ after: 14, devId: 'CAR0001', alarm: { alarmType: 15, alarmDesc: 'Motion', status: 1 } }, { after: 16, devId: 'CAR0001', ai: { aiType: 3 } }," +
                    "{ after: 18, devId: 'BWC0001', ai: { aiType: 5 } }, { after: 20, devId: 'CAR0001', alarm: { alarmType: 15, alarmDesc: 'Motion', status: 0 } }, { after: 22, devId: 'BWC0001', share: '1' }]");
            }

            protected override string[] Run(Form main)
            {
                TreeTexts(UC_TalkRealVideo.ucDevTreeView.treeViewDevList);
                Func<string> videos = () => string.Join(" ", Requests(Log, "mediaMonitor").Select(d => d["devId"] + ":" + d["kind"]));
                List<string> seen = new List<string>();
                foreach (int menu in new[] { 0, 2, 1, 3 })
                {
                    int windows = Shown<Client.Video.Meeting.frmGroupMeeting>().Count();
                    UC_TalkRealVideo.UcGisMain.OnClickMenu("CAR0001", menu, 1);
                    Pump(() => menu == 3 || Shown<Client.Video.Meeting.frmGroupMeeting>().Count() > windows && (menu != 1 || Requests(Log, "JoinRoomAndProduct").Any()));
                    seen.Add(Shown<Client.Video.Meeting.frmGroupMeeting>().Count() + " " + videos() + " | " + string.Join(" ", Requests(Log, "JoinRoomAndProduct").SelectMany(d => d["DevList"])));
                }
                CloseMeetings();
                // The page draws in map (GCJ) coordinates: 300 m around the patrol car as the map shows it.
                double[] car = Utils.GetCorrect(22.5402, 114.0501, 2);
                UC_TalkRealVideo.UcGisMain.OnDrawCircle(car[0], car[1], 300);
                Pump(() => Shown<frmSelectDevCall>().Any());
                Form panel = Shown<frmSelectDevCall>().Single();
                seen.Add(string.Join("|", All<UC_SelectItem>(panel).Select(i => ((NodeModeEx)i.Tag).oDvsModel.szIDNO).OrderBy(id => id)));
                panel.Close();

                int asked = Requests(Log, "mediaMonitor").Count;
                Func<string> pushed = () => string.Join(" ", Requests(Log, "mediaMonitor").Skip(asked).Select(d => d["devId"] + ":" + d["channelId"] + ":" + d["kind"]));
                Pump(() => Shown<Client.Video.Meeting.frmGroupMeeting>().Any() && NotifyWindow.NotifyWindowList.Any());
                Form alarmVideo = Shown<Client.Video.Meeting.frmGroupMeeting>().Single();
                NotifyWindow toast = NotifyWindow.NotifyWindowList.Single();
                seen.AddRange(new[] { alarmVideo.Text, pushed(), Get<Label>(toast, "lblTitle").Text + ": " + Get<Label>(toast, "lblText").Text });
                Func<string> ai = () => string.Join(" ", Shown<frmAiShow>().Select(f => Get<Label>(f, "lblType").Text + "|" + Get<Label>(f, "lblDevice").Text));
                Pump(() => ai() != "");
                seen.Add(ai());
                Pump(() => ai().Contains("BWC0001"));
                Form aiWindow = Shown<frmAiShow>().Single();
                seen.Add(Application.OpenForms.OfType<frmAiShow>().Count() + " " + ai() + " " + Path.GetFileName(Get<PictureBox>(aiWindow, "picAi").ImageLocation));
                aiWindow.Close();
                Pump(() => !alarmVideo.Visible);
                seen.Add(alarmVideo.Visible ? "open" : "closed");
                Pump(() => Shown<Client.Video.Meeting.frmGroupMeeting>().Any() && pushed().Contains("BWC0001"));
                seen.AddRange(new[] { string.Join(" ", Shown<Client.Video.Meeting.frmGroupMeeting>().Select(f => f.Text)), pushed() });
                CloseMeetings();
                return seen.ToArray();
            }
        }

        /// <summary>
        /// The main window's check on load (frmMain.Upgrade) offers the platform's newer client version
        /// (the stand-in's 1.0.0.16); Download fetches the package into upgrade/ beside the program and says so;
        /// Later hides the window.
        /// </summary>
        [Fact]
        public void UpdateOfferDownloadsTheNewerClient()
        {
            using (PlatformFixture oPlatform = new PlatformFixture())
            {
                Client.Upgrade.frmMain offer = new Client.Upgrade.frmMain { strCureVersion = typeof(frmMain).Assembly.GetName().Version.ToString() };
                offer.VersionClick();
                Assert.True(Pump(() => offer.Visible));
                Label info = Get<Label>(offer, "lblInfo");
                Assert.Equal("A new client version 1.0.0.16 is available (this is 1.0.0.15).\nClient package 1.0.0.16", info.Text);
                Get<Button>(offer, "btnDownload").PerformClick();
                Assert.True(Pump(() => info.Text.StartsWith("Version")));
                string file = Path.Combine(Application.StartupPath, "upgrade", "Client_1.0.0.16.zip");
                Assert.Equal("Version 1.0.0.16 was downloaded to " + file + ". Install it after closing the client.", info.Text);
                Assert.NotEmpty(File.ReadAllBytes(file));
                Get<Button>(offer, "btnLater").PerformClick();
                Assert.False(offer.Visible);
                offer.Dispose();
            }
        }

        /// <summary>
        /// The tree's Refresh asks the GB28181 server's status; the server (offline in the data) and its
        /// recorder (online) each show a toast.
        /// </summary>
        [Fact]
        public void GbServerStatusShowsOnlineAndOfflineToasts()
        {
            string[] result = RunProgram<GbRun>("admin");

            Assert.Equal(new[] { "[Offline]GB28181 server[34020000002000000001]", "[Online]GB recorder[GB0001]" }, result);
        }

        public class GbRun : ProgramRun
        {
            protected override void Data(JObject data)
            {
                // No other pushes: the toasts shown are the status ones.
                data["events"] = new JArray();
                ((JArray)data["groups"]).Single(g => (int?)g["GroupType"] == 101)["status"] = 0;
            }

            protected override string[] Run(Form main)
            {
                TreeTexts(UC_TalkRealVideo.ucDevTreeView.treeViewDevList);
                Raise(Get<Control>(UC_TalkRealVideo.ucDevTreeView, "btnRefresh"), "OnClick", EventArgs.Empty);
                Pump(() => NotifyWindow.NotifyWindowList.Count == 2);
                return NotifyWindow.NotifyWindowList.Select(w => Get<Label>(w, "lblText").Text).ToArray();
            }
        }
    }
}
