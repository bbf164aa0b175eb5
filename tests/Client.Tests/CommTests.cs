/*
 * Exercises two pieces of client infrastructure that depend on shared state. The first builds a
 * Language folder under the start-up path, loads it through LanguageParse, checks the language
 * list, the current index and key lookups, then switches language and rereads the ini file. The
 * second swaps the run config's local alarm list for one with a single checked entry and checks
 * which alarm types AlarmEnum.isAlarm reports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// Tests in this collection run one at a time, because the Language folder on disk is shared
    /// between them.
    /// </summary>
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
            // The spaces around '=' in the second entry check that lookups return the text without
            // them.
            File.WriteAllText(lang, "; strings\r\n[STRING]\r\n10110=Please enter the server address\r\n10134 = Please enter the user name\r\n");
            try
            {
                LanguageParse.InitLanguage();

                Assert.Equal(1, LanguageParse.CureLanguageIndex);
                Assert.Equal(new List<string> { "Chinese", "English" }, LanguageParse.GetLanguageList());
                Assert.Equal("Please enter the server address", LanguageParse.GetContentByKey("10110"));
                Assert.Equal("Please enter the user name", LanguageParse.GetContentByKey("10134"));
                // An unknown key gives an empty string, not null or an exception.
                Assert.Equal("", LanguageParse.GetContentByKey("99999"));

                // The choice is written back into Language.ini without touching the other entries.
                LanguageParse.SetLanguage(0);
                IniFile iniFile = new IniFile(ini);
                Assert.Equal("0", iniFile.IniReadValue("LANGUAGE", "CUR_LANG"));
                Assert.Equal("English.ini", iniFile.IniReadValue("FILE_NAME", "FILE1"));
            }
            finally
            {
                // The recursive delete removes both ini files even when an assertion failed.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LocalAlarmSwitchHidesItsOwnAlarmType()
        {
            // The shared config is saved so the finally block can restore it for other tests.
            LocalAlarmList old = AlarmRes.RunConfig.oLocalAlarmList;
            AlarmRes.RunConfig.oLocalAlarmList = new LocalAlarmList
            {
                OtherAlarm = new AlarmFolder { AlarmModelList = new List<LocalAlarmModel> { new LocalAlarmModel { AlarmKey = "GetTogetherAlarm", isCheck = true } } }
            };
            try
            {
                // The checked GetTogetherAlarm entry stops gathering from counting as an alarm,
                // while fatigue, which is not in the list, still does.
                Assert.False(AlarmEnum.isAlarm(AlarmEnum.AlarmType.GPS_ALARM_TYPE_GATHERING));
                Assert.True(AlarmEnum.isAlarm(AlarmEnum.AlarmType.GPS_ALARM_TYPE_FATIGUE));
            }
            finally
            {
                AlarmRes.RunConfig.oLocalAlarmList = old;
            }
        }
    }
}
