/*
 * Groups local alarm choices into two levels: LocalAlarmList has one AlarmFolder per alarm
 * category, and each folder holds LocalAlarmModel entries with a key, name, order index and
 * checked flag.
 */
using System.Collections.Generic;

namespace Client.Comm.Model
{
    public class LocalAlarmList
    {
        /// <summary>
        /// 速度报警
        /// </summary>
        public AlarmFolder SpeedAlarm { get; set; }

        /// <summary>
        /// 视频报警
        /// </summary>
        public AlarmFolder VideoAlarm { get; set; }

        /// <summary>
        /// 存储设备报警
        /// </summary>
        public AlarmFolder HDDAlarm { get; set; }

        /// <summary>
        /// 设备故障报警
        /// </summary>
        public AlarmFolder FaultAlarm { get; set; }

        /// <summary>
        /// 运营报警
        /// </summary>
        public AlarmFolder OptAlarm { get; set; }

        /// <summary>
        /// 油量报警
        /// </summary>
        public AlarmFolder OilAlarm { get; set; }

        /// <summary>
        /// 设备上下线
        /// </summary>
        public AlarmFolder DeviceOlineOfflieAlarm { get; set; }

        /// <summary>
        /// GB808报警
        /// </summary>
        public AlarmFolder GB808Alarm { get; set; }

        /// <summary>
        /// 其他报警
        /// </summary>
        public AlarmFolder OtherAlarm { get; set; }
    }

    /// <summary>
    /// FolderKey identifies the folder and OrderIndex gives its position among folders; nothing
    /// here sorts by it.
    /// </summary>
    public class AlarmFolder {

        public string FolderKey { get; set; }

        public string Name { get; set; }

        public int OrderIndex { get; set; }

        /// <summary>
        /// Null until assigned, so an empty folder may have no list at all rather than an empty
        /// one.
        /// </summary>
        public List<LocalAlarmModel> AlarmModelList { get; set; }
    }

    /// <summary>
    /// OrderIndex orders entries inside a folder, and isCheck records whether the entry is
    /// selected.
    /// </summary>
    public class LocalAlarmModel {

        public string AlarmKey { get; set; }

        public string Name { get; set; }

        public int OrderIndex { get; set; }

        public bool isCheck { get; set; }

        /// <summary>
        /// Makes any code that formats an entry as text show its Name, so the result is null when
        /// Name is unset.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
