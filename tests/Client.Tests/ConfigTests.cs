using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Language;
using Client.Config;
using Client.Comm.Model;
using Client.Config.Devices;
using Client.IXTATEC.DeviceConf;
using Client.IXTATEC.DeviceConf.Model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Client.Tests
{
    [Collection("TreeNodeDataPool")]
    public class ConfigTests
    {
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        static bool Pump(Func<bool> until)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return until();
        }

        static UC_RecordConfig OpenRecordPage(NodeModeEx oNodeModeEx)
        {
            UC_RecordConfig uc = new UC_RecordConfig();
            IntPtr h = uc.Handle;
            UISync.Init(uc);
            uc.oNodeModeEx = oNodeModeEx;
            uc.GetData();
            Assert.True(Pump(() => Get<object>(uc, "oRecordConf") != null && Get<TextBox>(uc, "txtSun").Text != ""));
            return uc;
        }

        [Fact]
        public void RecordStrategyPageSavesTheDeviceSettingsOnThePlatform()
        {
            PlatformFixture oPlatform = new PlatformFixture();
            Assert.Equal(VideoEnum.ErrorInfo.Success, oPlatform.LoginResult);
            NodeModeEx oNodeModeEx = new NodeModeEx { oDvsModel = new DvsModel { szIDNO = "BWC0001", szName = "Officer 1" } };
            int closed = 0;
            // Closes the result dialog the page shows after saving.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.OfType<WinForm.UI.Forms.DialogForm>().ToList()) { f.Close(); closed++; } };
            closer.Start();
            try
            {
                UC_RecordConfig uc = OpenRecordPage(oNodeModeEx);
                Assert.False(Get<CheckBox>(uc, "switchEnable").Checked);
                Assert.Equal("00000000000000000000000", Get<TextBox>(uc, "txtMon").Text);

                Get<CheckBox>(uc, "switchEnable").Checked = true;
                Get<TextBox>(uc, "txtMon").Text = "08:00-12:00,14:00-18:00";
                uc.GetType().GetMethod("btnSet_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(uc, new object[] { null, EventArgs.Empty });
                Assert.True(Pump(() => closed > 0));

                // A page opened afterwards reads back what was saved.
                UC_RecordConfig ucAgain = OpenRecordPage(oNodeModeEx);
                Assert.True(Get<CheckBox>(ucAgain, "switchEnable").Checked);
                Assert.Equal("08:00-12:00,14:00-18:00", Get<TextBox>(ucAgain, "txtMon").Text);
                Assert.Equal("00000000000000000000000", Get<TextBox>(ucAgain, "txtTues").Text);
            }
            finally
            {
                closer.Stop();
                oPlatform.Dispose();
            }
        }

        /// <summary>
        /// System settings shows the saved record length, and OK keeps it untouched or takes the
        /// digits typed over it or one click of its up arrow.
        /// </summary>
        [Fact]
        public void SystemSettingsKeepTheRecordLength()
        {
            // OK also saves the language choice into Language.ini; here into a file of the test's own.
            FieldInfo langPath = typeof(LanguageParse).GetField("CureLangPath", BindingFlags.Static | BindingFlags.NonPublic);
            object oldLangPath = langPath.GetValue(null);
            string ini = Path.GetTempFileName();
            langPath.SetValue(null, ini);
            // The settings the program's start-up makes before any screen opens (FTP server, map, colours);
            // without FTP settings yet, they take the account the program holds.
            string oldUser = Utils.UserName, oldPassword = Utils.Password;
            Utils.UserName = "ftpuser";
            Utils.Password = "ftppass";
            LocalConfig.RunConfig.bFtpServer = null;
            typeof(Client.Main.frmMain).Assembly.GetType("Client.Main.Program").GetMethod("initConfig", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Utils.UserName = oldUser;
            Utils.Password = oldPassword;
            Assert.Equal("ftpuser|ftppass", LocalConfig.RunConfig.bFtpServer.UserName + "|" + LocalConfig.RunConfig.bFtpServer.Password);
            int oldSize = LocalConfig.RunConfig.RecordSize;
            // Answers the "Restart now?" question after OK with No.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.OfType<WinForm.UI.Forms.DialogForm>().ToList()) f.Close(); };
            closer.Start();
            try
            {
                // Opened again after the first OK, the box shows the length that OK kept.
                LocalConfig.RunConfig.RecordSize = 2;
                // Untouched, typed over, then the 7 kept and one click of the up arrow.
                foreach (string typed in new[] { null, "7", "8" })
                {
                    frmLocalConfigMain frm = new frmLocalConfigMain();
                    frm.Show();
                    DevComponents.Editors.IntegerInput txtRecordSize = Get<DevComponents.Editors.IntegerInput>(frm, "txtRecordSize");
                    Assert.Equal(LocalConfig.RunConfig.RecordSize.ToString(), txtRecordSize.Text);
                    if (typed == "8")
                    {
                        txtRecordSize.UpButton();
                    }
                    else if (typed != null)
                    {
                        txtRecordSize.Text = typed;
                    }
                    frm.GetType().GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });
                    Assert.Equal(typed ?? "2", LocalConfig.RunConfig.RecordSize.ToString());
                    Assert.Equal(typed ?? "2", LocalConfig.GetLocalParaByXmlFile().RecordSize.ToString());
                    frm.Close();
                }
            }
            finally
            {
                closer.Stop();
                LocalConfig.RunConfig.RecordSize = oldSize;
                langPath.SetValue(null, oldLangPath);
                File.Delete(ini);
            }
        }

        /// <summary>
        /// The device configuration window (as the tree's ConfigDevice opens it): each page's tab reads
        /// the device from the platform, Set saves what was typed and tells the outcome, and the tab
        /// opened again reads the saved values back. The server page refuses a port that is no number; the
        /// version page sends the network in the values it reads (Wi-Fi 1, mobile network 2).
        /// </summary>
        [Fact]
        public void DeviceConfigPagesReadTheDeviceAndSaveWhatIsSet()
        {
            VideoTests.WithPlatformLog((oPlatform, log) =>
            {
                List<string> shown = new List<string>();
                frmDeviceConfigMain frm = new frmDeviceConfigMain { oNodeModeEx = new NodeModeEx { oDvsModel = new DvsModel { szIDNO = "BWC0001", szName = "Officer 1" } } };
                UISync.Init(frm);
                UserControl net = Get<UserControl>(frm, "ucNetConfig"), server = Get<UserControl>(frm, "ucServer"), code = Get<UserControl>(frm, "ucVideoCodeConfig");
                UserControl gat = Get<UserControl>(frm, "ucGat1400"), gb = Get<UserControl>(frm, "ucGb28181Config");
                // Opens a page's tab, waits for the device's value in field, types, presses Set, then reads the tab again.
                Action<string, UserControl, string, Action, string> setAndRead = (tab, uc, field, type, said) =>
                {
                    TextBox box = Get<TextBox>(uc, field);
                    box.Text = "";
                    Get<Button>(frm, tab).PerformClick();
                    Assert.True(Pump(() => box.Text != ""));
                    string read = box.Text;
                    type();
                    string typed = box.Text;
                    int count = shown.Count;
                    Get<Button>(uc, "btnSet").PerformClick();
                    Assert.True(Pump(() => shown.Count > count));
                    Assert.Equal(said, shown.Last());
                    box.Text = "";
                    Get<Button>(frm, tab).PerformClick();
                    Assert.True(Pump(() => box.Text != ""));
                    Assert.NotEqual(read, typed);
                    Assert.Equal(typed, box.Text);
                };
                using (VideoTests.ShippedStrings())
                using (VideoTests.AnswerDialogs(shown))
                {
                    frm.Show();
                    setAndRead("btnNetWork", net, "txtSsid", () => { Get<TextBox>(net, "txtSsid").Text = "patrol-ap"; Get<TextBox>(net, "txtPwd").Text = "pass-2"; }, "Operation: succeeded");
                    setAndRead("btnServer", server, "txtPort", () => Get<TextBox>(server, "txtPort").Text = "7799", "Operation: succeeded");
                    setAndRead("btnGat1400", gat, "txtIp", () => { Get<TextBox>(gat, "txtIp").Text = "10.1.1.4"; Get<TextBox>(gat, "txtPort").Text = "8081"; Get<CheckBox>(gat, "switchSSL").Checked = true; }, "Setting saved");
                    setAndRead("btnGb28181Config", gb, "txtName", () => Get<TextBox>(gb, "txtName").Text = "Gate camera", "Setting saved");

                    // Encoding: the record tab's frame rate and the network stream tab's bit rate.
                    DevComponents.Editors.IntegerInput fps = Get<DevComponents.Editors.IntegerInput>(code, "txtfps"), bps = Get<DevComponents.Editors.IntegerInput>(code, "txtNetBpsRate");
                    Get<Button>(frm, "btnVideoCode").PerformClick();
                    Assert.True(Pump(() => fps.Value == 25 && bps.Value == 512));
                    fps.Value = 30;
                    Get<Button>(code, "btnSet").PerformClick();
                    Assert.True(Pump(() => shown.Count == 5));
                    Get<TabControl>(code, "tabRecordDecode").SelectedTab = Get<TabPage>(code, "tpageNet");
                    bps.Value = 1024;
                    Get<Button>(code, "btnNetSet").PerformClick();
                    Assert.True(Pump(() => shown.Count == 6));
                    Assert.Equal(new[] { "Setting saved", "Setting saved" }, shown.Skip(4));
                    // Typed over, the boxes show the device's values again after Get.
                    foreach (DevComponents.Editors.IntegerInput box in new[] { fps, bps })
                    {
                        box.Controls.OfType<TextBox>().Single().Text = "5";
                    }
                    Get<Button>(frm, "btnVideoCode").PerformClick();
                    Assert.True(Pump(() => fps.Value == 30 && bps.Value == 1024));

                    // The server page refuses a port that is no number and sends nothing.
                    Get<Button>(frm, "btnServer").PerformClick();
                    Assert.True(Pump(() => Get<TextBox>(server, "txtPort").Text == "7799"));
                    Get<TextBox>(server, "txtPort").Text = "port";
                    Get<Button>(server, "btnSet").PerformClick();
                    Assert.True(Pump(() => shown.Count == 7));
                    Assert.Equal("Please enter a valid port", shown.Last());

                    // Version: the device on Wi-Fi (1) is switched to the mobile network, which the device reads as 2.
                    UserControl version = Get<UserControl>(frm, "ucDeviceVersion");
                    Get<Button>(frm, "btnTabVersion").PerformClick();
                    Assert.True(Pump(() => Get<ComboBox>(version, "cbkNetwork").SelectedIndex == 1));
                    Get<ComboBox>(version, "cbkNetwork").SelectedIndex = 0;
                    Get<Button>(version, "btnSet").PerformClick();
                    Assert.True(Pump(() => shown.Count == 8));
                    frm.Close();
                }

                JObject wifi = VideoTests.Requests(log, "setDeviceWifi").Single(), gat1400 = VideoTests.Requests(log, "setGb1400Conf").Single(), gbConf = VideoTests.Requests(log, "setGb28181Conf").Single();
                Assert.Equal(new object[] { "BWC0001", "patrol-ap", "pass-2", 1 }, new object[] { (string)wifi["devId"], (string)wifi["ssid"], (string)wifi["pwd"], (int)wifi["wifiMode"] });
                Assert.Equal(7799, (int)VideoTests.Requests(log, "setServerInfo").Single()["port"]);
                Assert.Equal("10.1.1.4:8081", (string)gat1400["ip"] + ":" + (int)gat1400["port"]);
                Assert.True((bool)gat1400["isSsl"]);
                Assert.Equal(2, (int)VideoTests.Requests(log, "setDeviceInfo").Single()["network"]);
                // The name travels as Base64; the other fields as the page read them.
                Assert.Equal(Utils.ToBase64String("Gate camera"), (string)gbConf["name"]);
                Assert.Equal("34020000002000000001", (string)gbConf["serverId"]);
                Assert.Equal(30, (int)VideoTests.Requests(log, "setRecordInfo").Single()["fps"]);
                Assert.Equal(1024, (int)VideoTests.Requests(log, "setVideo2NetInfo").Single()["bpsRate"]);
            });
        }

        /// <summary>The Positioning page's Get reads the device again, as every page's Get does.</summary>
        [Fact]
        public void PositioningPageGetReadsTheDeviceAgain()
        {
            VideoTests.WithPlatformLog((oPlatform, log) =>
            {
                frmDeviceConfigMain frm = new frmDeviceConfigMain { oNodeModeEx = new NodeModeEx { oDvsModel = new DvsModel { szIDNO = "BWC0001", szName = "Officer 1" } } };
                UISync.Init(frm);
                UC_GpsSet uc = Get<UC_GpsSet>(frm, "ucGpsSet");
                TextBox rate = Get<TextBox>(uc, "txtGpsRate");
                frm.Show();
                Get<Button>(frm, "btnGps").PerformClick();
                Assert.True(Pump(() => rate.Text == "5"));
                rate.Text = "";
                Get<Button>(uc, "btnGetDeviceInfo").PerformClick();
                Assert.True(Pump(() => rate.Text == "5"));
                frm.Close();
            });
        }

        /// <summary>
        /// The upgrade tab refuses an empty or missing file; a file is put on the platform's file
        /// server, the device is told its address (devUpgrade), and the device's outcome is shown, also
        /// in the device's second dialog of the session, opened after the first was closed, and with
        /// another device's upgrade tab opened after it.
        /// </summary>
        [Fact]
        public void UpgradeTabSendsTheFileAndShowsTheOutcome()
        {
            string file = Path.Combine(Path.GetTempPath(), "upgrade-" + Guid.NewGuid().ToString("N") + ".bin");
            byte[] content = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(file, content);
            string ftpRoot = Environment.GetEnvironmentVariable("MCS8_FTP_ROOT");
            try
            {
                VideoTests.WithPlatformLog((oPlatform, log) =>
                {
                    List<string> shown = new List<string>();
                    frmDeviceConfigMain first = new frmDeviceConfigMain { oNodeModeEx = new NodeModeEx { oDvsModel = new DvsModel { szIDNO = "BWC0001", szName = "Officer 1" } } };
                    first.Show();
                    first.Close();
                    frmDeviceConfigMain frm = new frmDeviceConfigMain { oNodeModeEx = new NodeModeEx { oDvsModel = new DvsModel { szIDNO = "BWC0001", szName = "Officer 1" } } };
                    UISync.Init(frm);
                    UC_DevUpgrade uc = Get<UC_DevUpgrade>(frm, "ucDevUpgrade");
                    using (VideoTests.ShippedStrings())
                    using (VideoTests.AnswerDialogs(shown))
                    {
                        frm.Show();
                        Get<Button>(frm, "btnDevUpgrade").PerformClick();
                        // Another device's upgrade tab is opened after this one, and stays open.
                        frmDeviceConfigMain other = new frmDeviceConfigMain { oNodeModeEx = new NodeModeEx { oDvsModel = new DvsModel { szIDNO = "CAR0001", szName = "Patrol car" } } };
                        other.Show();
                        Get<Button>(other, "btnDevUpgrade").PerformClick();
                        ListViewItem row = Get<ListView>(uc, "lvGpsList").Items.Cast<ListViewItem>().Single();
                        Assert.Equal("Officer 1(BWC0001)", row.Text);
                        foreach (string path in new[] { "", file + ".missing", file })
                        {
                            // Typed into the box, without the browse button.
                            Get<TextBox>(uc, "txtFilePath").Text = path;
                            Get<Button>(uc, "btnSet").PerformClick();
                        }
                        Assert.True(Pump(() => row.SubItems[2].Text == "Upgrade succeeded"));
                        Assert.Equal(new[] { "Please select the upgrade file", "The upgrade file does not exist" }, shown);
                        other.Close();
                        frm.Close();
                    }

                    // The device is sent the file's address on the platform's file server, which serves the file.
                    JObject sent = VideoTests.Requests(log, "devUpgrade").Single();
                    string url = "http://127.0.0.1:" + (oPlatform.Server.Port + 4) + "/upgradefile/" + Path.GetFileName(file);
                    Assert.Equal(new object[] { "BWC0001", url, (long)content.Length }, new object[] { (string)sent["devId"], (string)sent["httpUrl"], (long)sent["fileSize"] });
                    using (System.Net.WebClient web = new System.Net.WebClient())
                        Assert.Equal(content, web.DownloadData(url));
                });
            }
            finally
            {
                File.Delete(file);
                File.Delete(Path.Combine(string.IsNullOrEmpty(ftpRoot) ? "/tmp/mcs8_ftp" : ftpRoot, "upgradefile", Path.GetFileName(file)));
            }
        }

        [Fact]
        public void DeviceReplyWithPlatformKeysIsReadAsCentreParameters()
        {
            SdkWaperRespone oRespone = null;
            DevApiWaper.SdkWaperResponeDelegate onRespone = r => oRespone = r;
            DevApiWaper.OnSdkWaperRespone += onRespone;
            try
            {
                // Whatever cmd the reply carries, the Babelstar keys make it a centre-parameter reply.
                string reply = "{\"method\":\"response\",\"code\":200,\"data\":{\"cmd\":961,\"Babelstar\":1,\"BabelstarAddress\":\"platform.example\",\"BabelstarPort\":6608}}";
                typeof(DevApiWaper).GetMethod("DoDevConfigRecCb", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { reply, 7 });

                Assert.Equal(DevConfigEnum.CmdType.CW_GET_PLATFORMPARAM, oRespone.cmd);
                Assert.Equal(7, oRespone.Handle);
                GetCenterParam oParam = Assert.IsType<GetCenterParam>(oRespone.data);
                Assert.Equal(1, oParam.Babelstar);
                Assert.Equal("platform.example", oParam.BabelstarAddress);
                Assert.Equal(6608, oParam.BabelstarPort);
            }
            finally
            {
                DevApiWaper.OnSdkWaperRespone -= onRespone;
            }
        }
    }
}
