using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.G711.aLaw;
using Client.Comm.Language;
using Client.Comm.Model;
using Xunit;

namespace Client.Tests
{
    [Collection("Language folder")]
    public class CommTests
    {
        [Fact]
        public void LanguageFilesAreReadThroughIniFile()
        {
            string dir = Path.Combine(Application.StartupPath, "Language");
            Directory.CreateDirectory(dir);
            string ini = Path.Combine(dir, "Language.ini");
            string lang = Path.Combine(dir, "English.ini");
            File.WriteAllText(ini, "[LANGUAGE]\r\nCUR_LANG=1\r\nCOUNT=2\r\n[FILE_NAME]\r\nFILE0=Chinese.ini\r\nFILE1=English.ini\r\n[LANG1]\r\nNAME0=Chinese\r\nNAME1=English\r\n");
            File.WriteAllText(lang, "; strings\r\n[STRING]\r\n10110=Please enter the server address\r\n10134 = Please enter the user name\r\n");
            try
            {
                LanguageParse.InitLanguage();

                Assert.Equal(1, LanguageParse.CureLanguageIndex);
                Assert.Equal(new List<string> { "Chinese", "English" }, LanguageParse.GetLanguageList());
                Assert.Equal("Please enter the server address", LanguageParse.GetContentByKey("10110"));
                Assert.Equal("Please enter the user name", LanguageParse.GetContentByKey("10134"));
                Assert.Equal("", LanguageParse.GetContentByKey("99999"));

                // The choice is written back into Language.ini without touching the other entries.
                LanguageParse.SetLanguage(0);
                IniFile iniFile = new IniFile(ini);
                Assert.Equal("0", iniFile.IniReadValue("LANGUAGE", "CUR_LANG"));
                Assert.Equal("English.ini", iniFile.IniReadValue("FILE_NAME", "FILE1"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LocalConfigSavesAndReadsRunConfig()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                // A missing file is created with the default login server.
                RunConfigModel runConfig = LocalConfig.GetLocalParaByXmlFile(file);
                Assert.True(File.Exists(file));
                Assert.Equal("127.0.0.1", runConfig.ServerIpList[0].IpAddress);
                Assert.Equal(7711, runConfig.ServerIpList[0].Port);

                runConfig.AudioRate = 16000;
                runConfig.StreamType = VideoEnum.StreamType.MainStream;
                runConfig.oUiStyleModel = new UiStyleModel() { ButtonType = CxFlatUI.ButtonType.Danger, VideoBackColor = "#010101" };
                runConfig.dsPwdList = new List<string> { "123456" };
                Assert.True(LocalConfig.UpdateLocalParaObject(runConfig, file));

                RunConfigModel read = LocalConfig.GetLocalParaByXmlFile(file);
                Assert.Equal(16000, read.AudioRate);
                Assert.Equal(VideoEnum.StreamType.MainStream, read.StreamType);
                Assert.Equal(CxFlatUI.ButtonType.Danger, read.oUiStyleModel.ButtonType);
                Assert.Equal("#010101", read.oUiStyleModel.VideoBackColor);
                Assert.Equal(new List<string> { "123456" }, read.dsPwdList);
                Assert.Single(read.ServerIpList);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void JsonHelperReadsAndWritesResponseModel()
        {
            string json = "{\"response\":true,\"id\":7,\"ok\":true,\"method\":\"getGroupList\",\"data\":[{\"devId\":\"D1\",\"errorCode\":3}]}";
            ResponseModel<List<ResponseStatus>> model = json.JsonToObject<ResponseModel<List<ResponseStatus>>>();
            Assert.True(model.response);
            Assert.Equal(7, model.id);
            Assert.Equal("getGroupList", model.method);
            Assert.Equal("D1", model.data[0].devId);
            Assert.Equal(3, model.data[0].errorCode);

            // Null fields are left out unless asked for.
            ResponseStatus status = new ResponseStatus() { errorCode = 1 };
            Assert.Equal("{\"errorCode\":1}", JsonHelper.ObjectToJson(status));
            Assert.Equal("{\"devId\":null,\"errorCode\":1}", JsonHelper.ObjectToJson(status, false));
        }

        [Fact]
        public void ALawEncoderGivesG711Values()
        {
            short[] pcm = { 0, -1, 1000, -1000, 32767, -32768 };
            byte[] data = new byte[pcm.Length * 2 + 1];
            Buffer.BlockCopy(pcm, 0, data, 0, pcm.Length * 2);

            byte[] alaw = ALawEncoder.PcmProcess(data);

            Assert.Equal(new byte[] { 0xD5, 0x55, 0xFA, 0x7A, 0xAA, 0x2A }, alaw);
        }

        [Fact]
        public void AlarmListResRoundTrip()
        {
            AlarmListRes res = new AlarmListRes();
            res.AlarmModelList.Add(new DevAlarmModel()
            {
                guid = "g1",
                DeviceId = "D1",
                AlarmType = 2,
                AlarmTime = new DateTime(2024, 5, 6, 7, 8, 9),
                GPSVehicleModel = new GPSVehicleModel() { nWeiDu = 22.5, nJingDu = 114.1 },
            });
            AlarmListRes.UpdateLocalParaObject(res);

            AlarmListRes read = AlarmListRes.GetLocalParaByXmlFile();
            File.Delete(AlarmListRes.GetLocalParaXmlFile());

            DevAlarmModel alarm = Assert.Single(read.AlarmModelList);
            Assert.Equal("D1", alarm.DeviceId);
            Assert.Equal(2, alarm.AlarmType);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), alarm.AlarmTime);
            Assert.Equal(114.1, alarm.GPSVehicleModel.nJingDu);
        }
    }
}
