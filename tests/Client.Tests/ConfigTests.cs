using System;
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
using Client.Devices.Interface;
using Client.IXTATEC.DeviceConf;
using Client.IXTATEC.DeviceConf.Model;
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
        /// digits typed over it.
        /// </summary>
        [Fact]
        public void SystemSettingsKeepTheRecordLength()
        {
            // OK also saves the language choice into Language.ini; here into a file of the test's own.
            FieldInfo langPath = typeof(LanguageParse).GetField("CureLangPath", BindingFlags.Static | BindingFlags.NonPublic);
            object oldLangPath = langPath.GetValue(null);
            string ini = Path.GetTempFileName();
            langPath.SetValue(null, ini);
            int oldSize = LocalConfig.RunConfig.RecordSize;
            // Answers the "Restart now?" question after OK with No.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.OfType<WinForm.UI.Forms.DialogForm>().ToList()) f.Close(); };
            closer.Start();
            try
            {
                // Opened again after the first OK, the box shows the length that OK kept.
                LocalConfig.RunConfig.RecordSize = 2;
                foreach (string typed in new[] { null, "7" })
                {
                    frmLocalConfigMain frm = new frmLocalConfigMain();
                    frm.Show();
                    DevComponents.Editors.IntegerInput txtRecordSize = Get<DevComponents.Editors.IntegerInput>(frm, "txtRecordSize");
                    Assert.Equal("2", txtRecordSize.Text);
                    if (typed != null)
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
