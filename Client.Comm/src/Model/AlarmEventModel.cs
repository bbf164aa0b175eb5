/*
 * Holds one alarm-response setup: the alarm type and device it covers, whether defaults apply, a
 * start and end time, and three reactions (open videos, play a sound, record locally), each
 * switched by its own Enable flag. Values are stored as given, and the class does no checking.
 */
using Client.Comm;
using System;
using System.Collections.Generic;

namespace Client.Comm.Model
{
    public class AlarmEventModel
    {
        public bool IsDefault { get; set; }  // 是否使用默认配置

        public string DeviceId { get; set; } // 只有不使用默认配置时有效

        public string AlarmTypeKey { get; set; }

        public VideoEvent oVideoEvent { get; set; }

        public SoundEvent oSoundEvent { get; set; }

        public LocalRecordEvent oLocalRecordEvent { get; set; } //录像自动录像事件

        public bool LockMap { get; set; }  // 报警弹出是否锁定地图

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }
    }

    public class VideoEvent
    {
        public bool Enable { get; set; }

        /// <summary>
        /// OpenVideoList has no initializer, so it stays null until assigned.
        /// </summary>
        public List<string> OpenVideoList { get; set; }
    }

    public class SoundEvent
    {
        public bool Enable { get; set; }

        public string AlarmSoundFilePath { get; set; }

        public int PlaySoundCount { get; set; }
    }

    public class LocalRecordEvent
    {
        public bool Enable { get; set; }

        public int RecordTimeSec { get; set; }
    }
}
