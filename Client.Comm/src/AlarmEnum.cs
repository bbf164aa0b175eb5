/*
 * Maps integer alarm codes, declared in the nested AlarmType enumeration, to display text and to a
 * true-or-false check. GetAlarmTypeName first gets a name from EnumHelper.GetDescription for the
 * code's integer value. For the codes its switch lists, it replaces that name with text fetched
 * from LanguageParse by a fixed key. isAlarm returns true by default and false for the online
 * code. For grouped codes it returns false when a named entry in the static
 * AlarmRes.RunConfig.oLocalAlarmList exists and is checked, using GetAlarmModel to find that entry
 * inside one folder. The class keeps no state of its own and neither method caches, so each call
 * reads the current configuration.
 */
using Client.Comm.Language;
using Client.Comm.Model;
using System.ComponentModel;


namespace Client.Comm
{
    /// <summary>
    /// Holds only static members plus the nested AlarmType enumeration. No instance fields are
    /// declared, so each call works from its argument and from static AlarmRes.RunConfig data read
    /// at call time.
    /// </summary>
    public class AlarmEnum
    {
        /// <summary>
        /// Returns the display name for one alarm code. A code matched by the switch gets its text
        /// from LanguageParse.GetContentByKey with a fixed key. Any other value, including an int
        /// cast to AlarmType that names no member, keeps what EnumHelper.GetDescription returned.
        /// Example: GPS_ALARM_TYPE_FIRE (35) yields the content for key "31037", while
        /// GPS_ALARM_TYPE_IO_1 (19) is not listed, so its result is whatever GetDescription gives
        /// for 19.
        /// </summary>
        public static string GetAlarmTypeName(AlarmEnum.AlarmType bAlarmType)
        {
            // The enum is cast to int because GetDescription takes the type and a numeric value.
            // This call runs for every input, even for codes the switch then overwrites, so if it
            // throws, the switch below is never reached.
            string result = EnumHelper.GetDescription(typeof(AlarmEnum.AlarmType), (int)bAlarmType);
            // There is no default branch: unlisted codes fall through with the name from the line
            // above. Several codes share one key, so distinct codes can yield identical text.
            switch (bAlarmType)
            {
                // Device online (17) and ACC on (16) both map to key "20012". ACC off (66) gets a
                // key of its own in the next case.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_DEV_ONLINE:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_ACC_ON:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("20012");
                    break;
                // ACC off is code 66, the value 50 above ACC on (16), and is resolved through key
                // "62007" rather than the key used for 16.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_ACC_OFF:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("62007");
                    break;
                // Three urgency codes, 2, 48 and the end code 52, all resolve to key "31004", so
                // the start and the end of this alarm display the same name.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_URGENCY_BUTTON:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_URGENCY_BUTTON_5:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_URGENCY_BUTTON:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31004");
                    break;
                // Four codes, 1, 51, 113 and 123, share key "31122". Their Description attributes
                // carry the same text as well, so the key lookup alone decides the shown string.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_USEDEFINE:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_USEDEFINE:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_CUSTOM:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_MOBILE_USEDEFINE:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31122");
                    break;
                // Shake start (3) and end (53) share key "31005", so both display one name.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_SHAKE:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_SHAKE:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31005");
                    break;
                // Video-lost start (4) and end (54) share key "31006". The same pair is checked
                // against the "NoVideo" setting in isAlarm.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_VIDEO_LOST:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_VIDEO_LOST:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31006");
                    break;
                // Signal loss (18) uses key "31025", the same key its end code 68 uses further
                // down, so both names match.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_GPS_SIGNAL_LOSS:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31025");
                    break;
                // Five codes share key "84111": in-fence start 27 and end 77, plus end code 261,
                // CMS code 302 and its end 352. The out-of-fence counterparts use "31166" in the
                // next group.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_IN_FENCE:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_IN_FENCE:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_AREA_INOUT:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_CMS_AREA_INOUT:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_CMS_AREA_INOUT:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("84111");
                    break;
                // Key "31166" covers out-fence 28 and 78, fence-access event 107, and area and
                // line in/out 211 and 212. Of their end codes, 261 sits in the group above and 262
                // has no case.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_OUT_FENCE:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_OUT_FENCE:
                case AlarmEnum.AlarmType.GPS_EVENT_TYPE_FENCE_ACCESS:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_AREA_INOUT:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_LINE_INOUT:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31166");
                    break;
                // Fire (35), panic (36), task finished (37) and image upload (38) each get a key
                // of their own, "31037" through "31040", in the order of the codes.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_FIRE:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31037");
                    break;
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_PANIC:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31038");
                    break;
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_TASK_FINISHED:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31039");
                    break;
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_IMAGE_UPLOAD:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31040");
                    break;
                // Disk 1 missing (39) and disk 2 missing (40) each have a separate key, so the two
                // drives stay distinguishable in the displayed text.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_DISK1_NO_EXIST:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("30042");
                    break;
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_DISK2_NO_EXIST:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("30041");
                    break;
                // Only the end code 60 is listed for disk errors. The start code 10 keeps the
                // GetDescription result.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_DISK_ERROR:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31012");
                    break;
                // Likewise, only end code 62 of the bounds pair is listed; start code 12 is left
                // to GetDescription.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_BEYOND_BOUNDS:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31014");
                    break;
                // Device offline (67) gets key "31017". isAlarm returns true for this code
                // whatever the settings say.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_DEV_DISONLINE:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31017");
                    break;
                // End of signal loss (68) reuses "31025", the key of the start code 18, so start
                // and end read alike.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_GPS_SIGNAL_LOSS:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31025");
                    break;

                // End codes 258 and 259 share key "84108", so they display one name.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_TTS_MOD_ERR:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_CAMERA_MOD_ERR:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("84108");
                    break;
                // End codes 255, 256 and 257, and 251 below, each get a key of their own in the
                // 841xx range. Their start counterparts 205 and 206 use different keys later in
                // this switch, and 207 has no case.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_VOLTAGE_LOW:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("84105");
                    break;
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_POWER_OFF:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("84106");
                    break;
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_LCD_ERR:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("84107");
                    break;
                // End-warning code 251 sits between END_AREA_OVERSPEED 250 and the GNSS end codes
                // 252 to 254. None of those neighbours is listed here, so they keep their
                // GetDescription result.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_WARNING:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("84101");
                    break;
                // The AI range starts at 10001. The safety-hat code is the only AI code with key
                // "96118".
                case AlarmEnum.AlarmType.AI_SAFETY_HAT:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("96118");
                    break;
                // AI codes 10002, 10003, 10004, 10006 and 10007 all resolve to key "31143" through
                // five separate cases. CROSS_BORDER (10005) has no case and keeps the
                // GetDescription result.
                case AlarmEnum.AlarmType.AI_CATCH_FIRE:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31143");
                    break;
                case AlarmEnum.AlarmType.AI_GATHERING_PEOPLE:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31143");
                    break;
                case AlarmEnum.AlarmType.FALL_ALARM:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31143");
                    break;
                case AlarmEnum.AlarmType.INTRUDER_ALARM:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31143");
                    break;
                case AlarmEnum.AlarmType.REFLECTIVE_CLOTHING:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("31143");
                    break;
                // Hat-off (202) and drop (201) use keys "96169" and "96170", separate from the AI
                // keys above.
                case AlarmEnum.AlarmType.HAT_OFF_ALARM:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("96169");
                    break;
                case AlarmEnum.AlarmType.DROP_ALARM:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("96170");
                    break;
                // Codes 203 to 206 use keys "96210" to "96213" in order. Of the matching end
                // codes, 255 and 256 are named above, while 253 and 254 have no case here.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_GNSS_WIRE_MISS:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("96210");
                    break;

                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_GNSS_WIRE_SHORTAGE:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("96211");
                    break;

                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_VOLTAGE_LOW:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("96212");
                    break;

                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_POWER_OFF:
                    result = Client.Comm.Language.LanguageParse.GetContentByKey("96213");
                    break;



            }
            // The language text replaces the description outright, with no check on what
            // GetContentByKey returned.
            return result;
        }
        /// <summary>
        /// Returns true unless the switch sets false. Only the online code is false
        /// unconditionally. The grouped codes become false when their named local setting exists
        /// and its isCheck is true. Example: GPS_ALARM_TYPE_MOTION (15) looks up key "VideoMove" in
        /// the VideoAlarm folder; a checked entry gives false, while an unchecked or absent one
        /// gives true.
        /// </summary>
        public static bool isAlarm(AlarmEnum.AlarmType bAlarmType)
        {
            // Starting at true means every code with no case returns true. This includes ints cast
            // to AlarmType that name no member and all AI codes 10001 to 10007.
            bool result = true;
            // Declared once and reused by each lookup case. It is read only right after its
            // assignment in the same case, so no value carries over from one case to another.
            LocalAlarmModel localAlarmModel;
            // Each lookup case reads AlarmRes.RunConfig.oLocalAlarmList afresh, so a changed
            // setting takes effect on the next call. If RunConfig, the list or the chosen folder
            // is null, the access throws instead of returning.
            switch (bAlarmType)
            {
                // These fourteen codes return true explicitly, the same as the default. Listing
                // them keeps their result independent of any setting.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_ALL:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_ACC_ON:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_TASK_FINISHED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_IMAGE_UPLOAD:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_ACC_OFF:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_DEV_DISONLINE:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_DEVICE_INFO_CHANGE:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_SNAPSHOT_FINISH:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_DOWN_FINISH:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_DEVICE_INFO_CHANGE_EX:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_TRANS_PORT:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_NIGHT_DRIVING:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_TURN_OFF:
                case AlarmEnum.AlarmType.DROP_ALARM:
                    result = true;
                    break;
                // Online (17) is the only code that returns false without consulting the
                // configuration.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_DEV_ONLINE:
                    result = false;
                    break;
                // Twenty-six speed-related codes, from plain overspeed 11 through the CMS line
                // low-speed end 360, depend on one shared "Speed" entry. A single checked setting
                // therefore turns all of them false together.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_OVERSPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_IN_FENCE_OVER_SPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_OUT_FENCE_OVER_SPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_IN_FENCE_LOW_SPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_OUT_FENCE_LOW_SPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_OVERSPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_IN_FENCE_OVER_SPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_OUT_FENCE_OVER_SPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_IN_FENCE_LOW_SPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_OUT_FENCE_LOW_SPEED:
                case AlarmEnum.AlarmType.GPS_EVENT_TYPE_OVERSPEED:
                case AlarmEnum.AlarmType.GPS_EVENT_TYPE_OVERSPEED_WARNING:
                case AlarmEnum.AlarmType.GPS_EVENT_TYPE_LOWSPEED_WARNING:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_AREA_OVERSPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_AREA_OVERSPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_CMS_AREA_OVERSPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_CMS_AREA_LOWSPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_CMS_OVERSPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_CMS_LOWSPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_CMS_LINE_OVERSPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_CMS_LINE_LOWSPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_CMS_AREA_OVERSPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_CMS_AREA_LOWSPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_CMS_LOWSPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_CMS_LINE_OVERSPEED:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_CMS_LINE_LOWSPEED:
                    // Searches the SpeedAlarm folder. GetAlarmModel returns null when no entry has
                    // the key "Speed", which leaves the result true.
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.SpeedAlarm, "Speed");
                    // The null test guards against a missing entry, and && stops evaluation before
                    // isCheck is read on a null model. The same pattern repeats in every lookup
                    // case below.
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Nine parking codes, including the park event 101 and the CMS codes 307 and 357,
                // share the "StopTimeOut" entry.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_PARK_TOO_LONG:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_IN_FENCE_STOP:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_OUT_FENCE_STOP:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_PARK_TOO_LONG:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_IN_FENCE_STOP:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_OUT_FENCE_STOP:
                case AlarmEnum.AlarmType.GPS_EVENT_TYPE_PARK:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_CMS_PARK_TOO_LONG:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_CMS_PARK_TOO_LONG:
                    // This entry is looked up in the VideoAlarm folder, not in SpeedAlarm.
                    // GetAlarmModel searches only the folder it is given, so the key must exist
                    // there for the setting to have any effect.
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.VideoAlarm, "StopTimeOut");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Motion start (15) and end (65) use "VideoMove", also from the VideoAlarm folder.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_MOTION:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_MOTION:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.VideoAlarm, "VideoMove");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Video-lost start 4 and end 54 read "NoVideo" from the HDDAlarm folder.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_VIDEO_LOST:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_VIDEO_LOST:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.HDDAlarm, "NoVideo");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Missing disk 1 (39) and disk 2 (40) have separate keys, so each drive's setting
                // works independently.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_DISK1_NO_EXIST:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.HDDAlarm, "NotHDD1");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Disk 2 reads "NotHDD2" from the same HDDAlarm folder as disk 1.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_DISK2_NO_EXIST:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.HDDAlarm, "NotHDD2");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Disk error start 10 and end 60 share the "HDDError" entry in HDDAlarm.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_DISK_ERROR:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_DISK_ERROR:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.HDDAlarm, "HDDError");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Hat-off (202) returns true explicitly. No setting is consulted for it, nor for
                // drop (201) in the first group.
                case AlarmEnum.AlarmType.HAT_OFF_ALARM:
                    result = true;
                    break;
                // Four GNSS codes, 203, 204, 252 and 253, share "GPSLocationError" in the
                // FaultAlarm folder.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_GNSS_WIRE_MISS:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_GNSS_WIRE_SHORTAGE:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_GNSS_MOD_ERR:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_GNSS_WIRE_MISS:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.FaultAlarm, "GPSLocationError");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Only signal-loss start 18 reads "GPSSignalError". Its end code 68 has no case
                // and returns true.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_GPS_SIGNAL_LOSS:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.FaultAlarm, "GPSSignalError");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // The urgency codes 2, 48 and 52, grouped the same way as in GetAlarmTypeName,
                // read "Urgent" from the OptAlarm folder.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_URGENCY_BUTTON:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_URGENCY_BUTTON_5:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_URGENCY_BUTTON:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.OptAlarm, "Urgent");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Door-open start 6 and end 56 read "OpenDoorAlarm", also from OptAlarm.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_DOOR_OPEN_LAWLESS:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_DOOR_OPEN_LAWLESS:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.OptAlarm, "OpenDoorAlarm");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Refuel codes 46 and 86 read "AddOil" from the OilAlarm folder. The refuel event
                // 104 has no case and returns true.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_REFUEL:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_REFUEL:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.OilAlarm, "AddOil");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // End code 87 and event 105 read "DelOil". The start code 47 has no case and
                // returns true.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_STILL_FUEL:
                case AlarmEnum.AlarmType.GPS_EVENT_TYPE_STILL_FUEL:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.OilAlarm, "DelOil");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Oil-abnormal 216 and its end 266 read "OilError" from OilAlarm.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_OIL_ABNORMAL:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_OIL_ABNORMAL:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.OilAlarm, "OilError");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // From here on, each group reads one entry in the OtherAlarm folder; temperature
                // uses codes 9 and 59.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_TEMPERATOR:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_TEMPERATOR:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.OtherAlarm, "TemperatureAlarm");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Night-driving start 151 reads "DriveByNight". Its end, 152, is in the
                // unconditional true group at the top.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_NIGHT_DRIVING:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.OtherAlarm, "DriveByNight");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Gathering 153 reads "GetTogetherAlarm". Its end 154 and the AI gathering code
                // 10003 have no case.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_GATHERING:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.OtherAlarm, "GetTogetherAlarm");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Fatigue 49 reads "DriveByTired". End code 99 and the CMS fatigue codes 306 and
                // 356 have no case.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_FATIGUE:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.OtherAlarm, "DriveByTired");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Code 155 reads "UPSAlarm"; its end code 156 has no case.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_USP_CUT:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.OtherAlarm, "UPSAlarm");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Code 157 reads "HDDHighTemperature"; its end code 158 has no case.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_HDD_HIGH_TEMPERATURE:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.OtherAlarm, "HDDHighTemperature");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Code 159 reads "DeviceLever"; its end code 160 has no case.
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_BEFORE_BOARD_OPENED:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.OtherAlarm, "DeviceLever");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // Disk-space start 162 and end 163 share "HDDSpaceError".
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_DISK_SPACE_WARNING:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_DISK_SPACE_WARNING:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.OtherAlarm, "HDDSpaceError");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {
                        result = false;
                    }
                    break;
                // SIM-lost start 166 and end 167 share "SIMError".
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_SIM_LOST:
                case AlarmEnum.AlarmType.GPS_ALARM_TYPE_END_SIM_LOST:
                    localAlarmModel = AlarmEnum.GetAlarmModel(AlarmRes.RunConfig.oLocalAlarmList.OtherAlarm, "SIMError");
                    if (localAlarmModel != null && localAlarmModel.isCheck)
                    {

                        result = false;
                    }
                    break;
            }
            // There is a single exit. The result is true unless the online case or a checked
            // setting set it false, and no case sets it back to true after that.
            return result;
        }
        /// <summary>
        /// Linear search of one folder's AlarmModelList for the first entry whose AlarmKey equals
        /// key; returns null when none matches or the list is empty. Example: a list holding
        /// "Speed" then "VideoMove", searched for "VideoMove", returns the second entry after two
        /// comparisons. The folder and its list must be non-null, because both are dereferenced
        /// without checks.
        /// </summary>
        private static LocalAlarmModel GetAlarmModel(AlarmFolder oAlarmFolder, string key)
        {
            // Null is the not-found signal that every caller in isAlarm tests before reading
            // isCheck.
            LocalAlarmModel result = null;
            // foreach walks the list in order, so when two entries share a key, the earlier one
            // decides the setting.
            foreach (LocalAlarmModel current in oAlarmFolder.AlarmModelList)
            {
                // String == compares ordinally and is case-sensitive, so an entry keyed "speed"
                // would not match "Speed".
                if (current.AlarmKey == key)
                {
                    result = current;
                    // Stopping at the first match keeps the cost to one pass at most; later
                    // duplicates are not examined.
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Backed by int. The numeric values, not member order, are what GetAlarmTypeName passes on
        /// and what a cast int resolves to, so renumbering a member changes which code it answers.
        /// Codes below 50 mostly have an end code 50 higher (1 and 51, 15 and 65), while 45, 46 and
        /// 47 pair with 85, 86 and 87. The 200 and 300 blocks follow the same +50 spacing, and most
        /// of 151 to 167 pair start and end as consecutive numbers.
        /// </summary>
        public enum AlarmType : int
        {

            /// <summary>
            /// act on
            /// </summary>
            [Description("ACC开启报警")]
            GPS_ALARM_TYPE_ACC_ON = 16,
            /// <summary>
            /// ACC off is 66, the value 50 above ACC on (16), matching the start/end spacing of the
            /// low block. It is declared right after 16 even though its value falls after
            /// END_MOTION (65).
            /// </summary>
            [Description("ACC关闭报警")]
            GPS_ALARM_TYPE_ACC_OFF= 66,
            /// <summary>
            /// 自定义报警
            /// </summary>
            [Description("自定义报警")]
            GPS_ALARM_TYPE_USEDEFINE = 1,
            /// <summary>
            /// 紧急按钮报警
            /// </summary>
            [Description("紧急按钮报警")]
            GPS_ALARM_TYPE_URGENCY_BUTTON = 2,
            /// <summary>
            /// 振动报警
            /// </summary>
            [Description("振动报警")]
            GPS_ALARM_TYPE_SHAKE = 3,
            /// <summary>
            /// 摄像头无信号报警
            /// </summary>
            [Description("摄像头无信号报警")]
            GPS_ALARM_TYPE_VIDEO_LOST = 4,
            /// <summary>
            /// 摄像头遮挡报警
            /// </summary>
            [Description("摄像头遮挡报警")]
            GPS_ALARM_TYPE_VIDEO_MASK = 5,
            /// <summary>
            /// 非法开门报警
            /// </summary>
            [Description("非法开门报警")]
            GPS_ALARM_TYPE_DOOR_OPEN_LAWLESS = 6,
            /// <summary>
            /// 三次密码错误报警
            /// </summary>
            [Description("三次密码错误报警")]
            GPS_ALARM_TYPE_WRONG_PWD = 7,
            /// <summary>
            /// 非法点火报警
            /// </summary>
            [Description("非法点火报警")]
            GPS_ALARM_TYPE_FIRE_LOWLESS = 8,
            /// <summary>
            /// 温度报警
            /// </summary>
            [Description("温度报警")]
            GPS_ALARM_TYPE_TEMPERATOR = 9,
            /// <summary>
            /// 硬盘错误报警
            /// </summary>
            [Description("硬盘错误报警")]
            GPS_ALARM_TYPE_DISK_ERROR = 10,
            /// <summary>
            /// 超速报警
            /// </summary>
            [Description("超速报警")]
            GPS_ALARM_TYPE_OVERSPEED = 11,
            /// <summary>
            /// 越界报警
            /// </summary>
            [Description("越界报警")]
            GPS_ALARM_TYPE_BEYOND_BOUNDS = 12,
            /// <summary>
            /// 异常开关车门报警
            /// </summary>
            [Description("异常开关车门报警")]
            GPS_ALARM_TYPE_DOOR_ABNORMAL = 13,
            /// <summary>
            /// 停车过长报警
            /// </summary>
            [Description("停车过长报警")]
            GPS_ALARM_TYPE_PARK_TOO_LONG = 14,
            /// <summary>
            /// 移动侦测报警
            /// </summary>
            [Description("移动侦测报警")]
            GPS_ALARM_TYPE_MOTION = 15,
            /// <summary>
            /// 在线
            /// </summary>
            [Description("设备在线")]
            GPS_ALARM_TYPE_DEV_ONLINE = 17,
            /// <summary>
            /// Signal loss (18) and its end (68) are named through the same language key, but only
            /// 18 is tied to the "GPSSignalError" setting in isAlarm.
            /// </summary>
            [Description("GPS讯号丢失")]
            GPS_ALARM_TYPE_GPS_SIGNAL_LOSS = 18,
            /// <summary>
            /// IO1
            /// </summary>
            [Description("IO_1报警")]
            GPS_ALARM_TYPE_IO_1 = 19,
            /// <summary>
            /// IO2
            /// </summary>            
           [Description("IO_2报警")]
            GPS_ALARM_TYPE_IO_2 = 20,
            /// <summary>
            /// IO3
            /// </summary>
            [Description("IO3报警")]
            GPS_ALARM_TYPE_IO_3 = 21,
            /// <summary>
            /// IO4
            /// </summary>
            [Description("IO_4报警")]
            GPS_ALARM_TYPE_IO_4 = 22,
            /// <summary>
            /// IO5
            /// </summary>
            [Description("IO_5报警")]
            GPS_ALARM_TYPE_IO_5 = 23,
            /// <summary>
            /// IO6
            /// </summary>
            [Description("IO_6报警")]
            GPS_ALARM_TYPE_IO_6 = 24,
            /// <summary>
            /// IO7
            /// </summary>
            [Description("IO_7报警")]
            GPS_ALARM_TYPE_IO_7 = 25,
            /// <summary>
            /// IO8
            /// </summary>
            [Description("IO_8报警")]
            GPS_ALARM_TYPE_IO_8 = 26,
            /// <summary>
            /// 进入区域
            /// </summary>
            [Description("进入区域报警")]
            GPS_ALARM_TYPE_IN_FENCE = 27,
            /// <summary>
            /// 离开区域
            /// </summary>
            [Description("出区域报警")]
            GPS_ALARM_TYPE_OUT_FENCE = 28,
            /// <summary>
            /// 区域内超速
            /// </summary>
            [Description("区域内高速报警")]
            GPS_ALARM_TYPE_IN_FENCE_OVER_SPEED = 29,
            /// <summary>
            /// 区域外超速
            /// </summary>
            [Description("区域外高速报警")]
            GPS_ALARM_TYPE_OUT_FENCE_OVER_SPEED = 30,
            /// <summary>
            /// 区域内低速
            /// </summary>
            [Description("区域内低速报警")]
            GPS_ALARM_TYPE_IN_FENCE_LOW_SPEED = 31,
            /// <summary>
            /// 区域外低速
            /// </summary>
            [Description("区域外低速报警")]
            GPS_ALARM_TYPE_OUT_FENCE_LOW_SPEED = 32,
            /// <summary>
            /// 区域内停车过长
            /// </summary>
            [Description("区域内停车报警")]
            GPS_ALARM_TYPE_IN_FENCE_STOP = 33,
            /// <summary>
            /// 区域外停车过长
            /// </summary>
            [Description("区域外停车报警")]
            GPS_ALARM_TYPE_OUT_FENCE_STOP = 34,
            /// <summary>
            /// 火警
            /// </summary>
            [Description("火警")]
            GPS_ALARM_TYPE_FIRE = 35,
            /// <summary>
            /// 劫警
            /// </summary>
            [Description("劫警")]
            GPS_ALARM_TYPE_PANIC = 36,
            /// <summary>
            /// 调度任务完成
            /// </summary>
            [Description("调度任务完成")]
            GPS_ALARM_TYPE_TASK_FINISHED = 37,
            /// <summary>
            /// 图片上传完成
            /// </summary>
            [Description("图片上传完成")]
            GPS_ALARM_TYPE_IMAGE_UPLOAD = 38,
            /// <summary>
            /// 硬盘1不存在
            /// </summary>
            [Description("硬盘1不存在")]
            GPS_ALARM_TYPE_DISK1_NO_EXIST = 39,
            /// <summary>
            /// 硬盘2不存在
            /// </summary>
            [Description("硬盘2不存在")]
            GPS_ALARM_TYPE_DISK2_NO_EXIST = 40,
            /// <summary>
            /// IO9 
            /// </summary>
            [Description("IO_9报警")]
            GPS_ALARM_TYPE_IO_9 = 41,
            /// <summary>
            /// IO10
            /// </summary>
            [Description("IO_10报警")]
            GPS_ALARM_TYPE_IO_10 = 42,
            /// <summary>
            /// IO11
            /// </summary>
            [Description("IO_11报警")]
            GPS_ALARM_TYPE_IO_11 = 43,
            /// <summary>
            /// IO12
            /// </summary>
            [Description("IO_12报警")]
            GPS_ALARM_TYPE_IO_12 = 44,
            /// <summary>
            /// GPS无效
            /// </summary>
            [Description("GPS无效")]
            GPS_ALARM_TYPE_GPS_UNENABLE = 45,
            /// <summary>
            /// 加油
            /// </summary>
            [Description("加油")]
            GPS_ALARM_TYPE_REFUEL = 46,
            /// <summary>
            /// 偷油
            /// </summary>
            [Description("偷油")]
            GPS_ALARM_TYPE_STILL_FUEL = 47,
            /// <summary>
            /// * 紧急按钮报警
            /// </summary>
            [Description("紧急按钮报警")]
            GPS_ALARM_TYPE_URGENCY_BUTTON_5 = 48,
            /// <summary>
            /// 疲劳驾驶
            /// </summary>
            [Description("疲劳驾驶")]
            GPS_ALARM_TYPE_FATIGUE = 49,
            /// <summary>
            /// 自定义报警,报警解除
            /// </summary>
            [Description("自定义报警")]
            GPS_ALARM_TYPE_END_USEDEFINE = 51,
            /// <summary>
            /// 紧急按钮报警,报警解除
            /// </summary>
            [Description("紧急按钮报警")]
            GPS_ALARM_TYPE_END_URGENCY_BUTTON = 52,
            /// <summary>
            /// 振动报警,报警解除
            /// </summary>
            [Description("振动报警")]
            GPS_ALARM_TYPE_END_SHAKE = 53,
            /// <summary>
            /// 摄像头无信号报警,报警解除
            /// </summary>
            [Description("摄像头无信号报警")]
            GPS_ALARM_TYPE_END_VIDEO_LOST = 54,
            /// <summary>
            /// 摄像头遮挡报警,报警解除
            /// </summary>
            [Description("摄像头遮挡报警")]
            GPS_ALARM_TYPE_END_VIDEO_MASK = 55,
            /// <summary>
            /// 非法开门报警,报警解除
            /// </summary>
            [Description("非法开门报警")]
            GPS_ALARM_TYPE_END_DOOR_OPEN_LAWLESS = 56,
            /// <summary>
            /// 三次密码错误报警,报警解除
            /// </summary>
            [Description("三次密码错误报警")]
            GPS_ALARM_TYPE_END_WRONG_PWD = 57,
            /// <summary>
            /// 非法点火报警,报警解除
            /// </summary>
            [Description("非法点火报警")]
            GPS_ALARM_TYPE_END_FIRE_LOWLESS = 58,
            /// <summary>
            /// 温度报警,报警解除
            /// </summary>
            [Description("温度报警")]
            GPS_ALARM_TYPE_END_TEMPERATOR = 59,
            /// <summary>
            /// 硬盘错误报警,报警解除
            /// </summary>
            [Description("硬盘错误报警")]
            GPS_ALARM_TYPE_END_DISK_ERROR = 60,
            /// <summary>
            /// 超速报警,报警解除
            /// </summary>
            [Description("超速报警")]
            GPS_ALARM_TYPE_END_OVERSPEED = 61,
            /// <summary>
            /// 越界报警,报警解除
            /// </summary>
            [Description("越界报警")]
            GPS_ALARM_TYPE_END_BEYOND_BOUNDS = 62,
            /// <summary>
            /// 异常开关车门报警,报警解除
            /// </summary>
            [Description("异常开关车门报警")]
            GPS_ALARM_TYPE_END_DOOR_ABNORMAL = 63,
            /// <summary>
            /// 停车过长报警,报警解除
            /// </summary>
            [Description("停车过长报警")]
            GPS_ALARM_TYPE_END_PARK_TOO_LONG = 64,
            /// <summary>
            /// 移动侦测报警,报警解除
            /// </summary>
            [Description("移动侦测报警")]
            GPS_ALARM_TYPE_END_MOTION = 65,

            /// <summary>
            /// 设备断线
            /// </summary>
            [Description("设备断线")]
            GPS_ALARM_TYPE_DEV_DISONLINE = 67,
            /// <summary>
            /// GPS讯号丢失,报警解除
            /// </summary>
            [Description("GPS讯号丢失结束")]
            GPS_ALARM_TYPE_END_GPS_SIGNAL_LOSS = 68,
            /// <summary>
            /// IO_1报警,报警解除
            /// </summary>
            [Description("IO_1报警")]
            GPS_ALARM_TYPE_END_IO_1 = 69,
            /// <summary>
            /// IO_2报警,报警解除
            /// </summary>
            [Description("IO_2报警")]
            GPS_ALARM_TYPE_END_IO_2 = 70,
            /// <summary>
            /// IO3报警,报警解除
            /// </summary>
            [Description("IO_3报警")]
            GPS_ALARM_TYPE_END_IO_3 = 71,
            /// <summary>
            /// IO_4报警,报警解除
            /// </summary>
            [Description("IO_4报警")]
            GPS_ALARM_TYPE_END_IO_4 = 72,
            /// <summary>
            /// IO_5报警,报警解除
            /// </summary>
            [Description("IO_5报警")]
            GPS_ALARM_TYPE_END_IO_5 = 73,
            /// <summary>
            /// IO_6报警,报警解除
            /// </summary>
            [Description("IO_6报警")]
            GPS_ALARM_TYPE_END_IO_6 = 74,
            /// <summary>
            /// IO_7报警,报警解除
            /// </summary>
            [Description("IO_7报警")]
            GPS_ALARM_TYPE_END_IO_7 = 75,
            /// <summary>
            /// IO_8报警,报警解除
            /// </summary>
            [Description("IO_8报警")]
            GPS_ALARM_TYPE_END_IO_8 = 76,
            /// <summary>
            /// 进入区域报警,报警解除
            /// </summary>
            [Description("进入区域报警")]
            GPS_ALARM_TYPE_END_IN_FENCE = 77,
            /// <summary>
            /// 出区域报警,报警解除
            /// </summary>
            [Description("出区域报警")]
            GPS_ALARM_TYPE_END_OUT_FENCE = 78,
            /// <summary>
            /// 区域内高速报警,报警解除
            /// </summary>
            [Description("区域内高速报警")]
            GPS_ALARM_TYPE_END_IN_FENCE_OVER_SPEED = 79,
            /// <summary>
            /// 区域外高速报警,报警解除
            /// </summary>
            [Description("区域外高速报警")]
            GPS_ALARM_TYPE_END_OUT_FENCE_OVER_SPEED = 80,
            /// <summary>
            /// 区域内低速报警,报警解除
            /// </summary>
            [Description("区域内低速报警")]
            GPS_ALARM_TYPE_END_IN_FENCE_LOW_SPEED = 81,
            /// <summary>
            /// 区域外低速报警,报警解除
            /// </summary>
            [Description("区域外低速报警")]
            GPS_ALARM_TYPE_END_OUT_FENCE_LOW_SPEED = 82,
            /// <summary>
            /// 区域内停车过长报警,报警解除
            /// </summary>
            [Description("区域内停车报警")]
            GPS_ALARM_TYPE_END_IN_FENCE_STOP = 83,
            /// <summary>
            /// 区域外停车过长报警,报警解除
            /// </summary>
            [Description("区域外停车报警")]
            GPS_ALARM_TYPE_END_OUT_FENCE_STOP = 84,
            /// <summary>
            /// GPS无效,报警解除
            /// </summary>
            [Description("GPS无效")]
            GPS_ALARM_TYPE_END_GPS_UNENABLE = 85,
            /// <summary>
            /// 加油,报警解除
            /// </summary>
            [Description("加油")]
            GPS_ALARM_TYPE_END_REFUEL = 86,
            /// <summary>
            /// 偷油,报警解除
            /// </summary>
            [Description("偷油")]
            GPS_ALARM_TYPE_END_STILL_FUEL = 87,

            /// <summary>
            /// IO9,报警解除
            /// </summary>
            [Description("IO_9报警")]
            GPS_ALARM_TYPE_END_IO_9 = 91,
            /// <summary>
            /// IO10,报警解除
            /// </summary>
            [Description("IO_10报警")]
            GPS_ALARM_TYPE_END_IO_10 = 92,
            /// <summary>
            /// IO11,报警解除
            /// </summary>
            [Description("IO_11报警")]
            GPS_ALARM_TYPE_END_IO_11 = 93,
            /// <summary>
            /// IO12,报警解除
            /// </summary>
            [Description("IO_12报警")]
            GPS_ALARM_TYPE_END_IO_12 = 94,
            /// <summary>
            /// 疲劳驾驶,报警解除
            /// </summary>
            [Description("疲劳驾驶")]
            GPS_ALARM_TYPE_END_FATIGUE = 99,


            /// <summary>
            /// 停车事件
            /// </summary>
            [Description("停车事件")]
            GPS_EVENT_TYPE_PARK = 101,
            /// <summary>
            /// 停车未熄火事件
            /// </summary>
            [Description("停车未熄火事件")]
            GPS_EVENT_TYPE_PARK_ACCON = 102,
            /// <summary>
            /// 流量
            /// </summary>
            [Description("流量")]
            GPS_EVENT_TYPE_NET_FLOW = 103,
            /// <summary>
            /// 加油
            /// </summary>
            [Description("加油")]
            GPS_EVENT_TYPE_REFUEL = 104,
            /// <summary>
            /// 偷油
            /// </summary>
            [Description("偷油")]
            GPS_EVENT_TYPE_STILL_FUEL = 105,
            /// <summary>
            /// 超速事件
            /// </summary>
            [Description("超速事件")]
            GPS_EVENT_TYPE_OVERSPEED = 106,
            /// <summary>
            /// 进出区域事件
            /// </summary>
            [Description("进出区域事件")]
            GPS_EVENT_TYPE_FENCE_ACCESS = 107,
            /// <summary>
            /// 区域停车事件
            /// </summary>
            [Description("区域停车事件")]
            GPS_EVENT_TYPE_FENCE_PARK = 108,
            /// <summary>
            /// 图片文件或者录像文件上传
            /// </summary>
            [Description("图片文件或者录像文件上传")]
            GPS_EVENT_TYPE_FILE_UPLOAD = 109,
            /// <summary>
            /// Station info (110), like event codes 108, 109 and 111, appears in neither switch.
            /// Its name is the GetDescription result, and isAlarm returns true for it.
            /// </summary>
            [Description("报站信息")]
            GPS_EVENT_TYPE_STATION_INFO = 110,
            /// <summary>
            /// 海船状态报警
            /// </summary>
            [Description("海船状态报警")]
            GPS_EVENT_TYPE_SEA_STATUS = 111,
            /// <summary>
            /// 自定义报警
            /// </summary>
            [Description("自定义报警")]
            GPS_ALARM_TYPE_CUSTOM = 113,
            /// <summary>
            /// 超速预警
            /// </summary>
            [Description("超速预警")]
            GPS_EVENT_TYPE_OVERSPEED_WARNING = 114,
            /// <summary>
            /// 超速预警
            /// </summary>
            [Description("超速预警")]
            GPS_EVENT_TYPE_LOWSPEED_WARNING = 115,
            /// <summary>
            /// 驾驶员信息采集上报
            /// </summary>
            [Description("驾驶员信息采集上报")]
            GPS_EVENT_TYPE_DRIVER = 116,
            /// <summary>
            /// 人员已经查看了调度任务
            /// </summary>
            [Description("人员已经查看了调度任务")]
            GPS_EVENT_TYPE_TASK_READ = 121,
            /// <summary>
            /// 人员对调度任务进行了回复
            /// </summary>
            [Description("人员对调度任务进行了回复")]
            GPS_EVENT_TYPE_TASK_REPLY = 122,
            /// <summary>
            /// 手机模式报警
            /// </summary>
            [Description("自定义报警")]
            GPS_ALARM_TYPE_MOBILE_USEDEFINE = 123,
            /// <summary>
            /// 车辆主动以报警方式发送对讲请求
            /// </summary>
            [Description("车辆主动以报警方式发送对讲请求")]
            GPS_ALARM_TYPE_TALK_BACK_REQ = 127,
            /// <summary>
            /// 车辆信息发生变化
            /// </summary>
            [Description("车辆信息发生变化")]
            GPS_ALARM_TYPE_DEVICE_INFO_CHANGE = 128,
            /// <summary>
            /// 存储服务器抓拍完成
            /// </summary>
            [Description("存储服务器抓拍完成")]
            GPS_ALARM_TYPE_SNAPSHOT_FINISH = 129,
            /// <summary>
            /// 存储服务器文件任务下载完成
            /// </summary>
            [Description("存储服务器文件任务下载完成")]
            GPS_ALARM_TYPE_DOWN_FINISH = 130,
            /// <summary>
            /// 车辆信息发生变化扩展
            /// </summary>
            [Description("车辆信息发生变化")]
            GPS_ALARM_TYPE_DEVICE_INFO_CHANGE_EX = 131,
            /// <summary>
            /// 透传数据
            /// </summary>
            [Description("透传数据")]
            GPS_ALARM_TYPE_TRANS_PORT = 132,
            /// <summary>
            /// 夜间行驶报警
            /// </summary>
            [Description("夜间行驶报警")]
            GPS_ALARM_TYPE_NIGHT_DRIVING = 151,
            /// <summary>
            /// 夜间行驶报警解除
            /// </summary>
            GPS_ALARM_TYPE_END_NIGHT_DRIVING = 152,
            /// <summary>
            /// 聚众报警
            /// </summary>
            [Description("聚众报警")]
            GPS_ALARM_TYPE_GATHERING = 153,
            /// <summary>
            /// 聚众报警解除
            /// </summary>
            GPS_ALARM_TYPE_END_GATHERING = 154,
            /// <summary>
            /// UPS 剪线报警
            /// </summary>
            [Description("UPS 剪线报警")]
            GPS_ALARM_TYPE_USP_CUT = 155,
            /// <summary>
            /// UPS 剪线恢复
            /// </summary>
            [Description("")]
            GPS_ALARM_TYPE_END_USP_CUT = 156,
            /// <summary>
            /// 硬盘超温报警
            /// </summary>
            [Description("硬盘超温报警")]
            GPS_ALARM_TYPE_HDD_HIGH_TEMPERATURE = 157,
            /// <summary>
            /// 硬盘超温解除
            /// </summary>
            [Description("")]
            GPS_ALARM_TYPE_END_HDD_HIGH_TEMPERATURE = 158,
            /// <summary>
            /// 前面板被撬开
            /// </summary>
            [Description("前面板被撬开")]
            GPS_ALARM_TYPE_BEFORE_BOARD_OPENED = 159,
            /// <summary>
            /// 前面板被撬开解除
            /// </summary>
            [Description("")]
            GPS_ALARM_TYPE_END_BEFORE_BOARD_OPENED = 160,
            /// <summary>
            /// 关机上报
            /// </summary>
            [Description("关机上报")]
            GPS_ALARM_TYPE_TURN_OFF = 161,
            /// <summary>
            /// 硬盘空间报警
            /// </summary>
            [Description("硬盘空间报警")]
            GPS_ALARM_TYPE_DISK_SPACE_WARNING = 162,
            /// <summary>
            /// 硬盘空间报警解除
            /// </summary>
            [Description("硬盘空间报警")]
            GPS_ALARM_TYPE_END_DISK_SPACE_WARNING = 163,
            /// <summary>
            /// GSENSOR报警
            /// </summary>
            [Description("GSENSOR报警")]
            GPS_ALARM_TYPE_GSENSOR = 164,
            /// <summary>
            /// GSENSOR报警解除
            /// </summary>
            [Description("")]
            GPS_ALARM_TYPE_END_GSENSOR = 165,
            /// <summary>
            /// SIM卡丢失报警
            /// </summary>
            [Description("SIM卡丢失报警")]
            GPS_ALARM_TYPE_SIM_LOST = 166,
            /// <summary>
            /// End of SIM lost (167) has no Description attribute. GetAlarmTypeName has no case for
            /// it, so its name is whatever GetDescription yields for 167, while isAlarm groups it
            /// with 166 under "SIMError".
            /// </summary>
            GPS_ALARM_TYPE_END_SIM_LOST = 167,
            /// <summary>
            /// 区域超速报警
            /// </summary>
            [Description("区域超速报警")]
            GPS_ALARM_TYPE_AREA_OVERSPEED = 200,
            /// <summary>
            /// 跌落报警
            /// </summary>
            [Description("跌落报警")]
            DROP_ALARM = 201,
            /// <summary>
            /// 脱帽报警
            /// </summary>
            [Description("脱帽报警")]
            HAT_OFF_ALARM = 202,
            /// <summary>
            /// 巡检紧急点报警
            /// </summary>
            [Description("巡检紧急点报警")]
            GPS_ALARM_TYPE_GNSS_WIRE_MISS = 203,
            /// <summary>
            /// 近电感应
            /// </summary>
            [Description("近电感应")]
            GPS_ALARM_TYPE_GNSS_WIRE_SHORTAGE = 204,
            /// <summary>
            /// 低电量报警
            /// </summary>
            [Description("低电量报警")]
            GPS_ALARM_TYPE_VOLTAGE_LOW = 205,
            /// <summary>
            /// 电源掉电
            /// </summary>
            [Description("电源掉电")]
            GPS_ALARM_TYPE_POWER_OFF = 206,
            /// <summary>
            /// LCD或者显示器故障
            /// </summary>
            [Description("LCD或者显示器故障")]
            GPS_ALARM_TYPE_LCD_ERR = 207,
            /// <summary>
            /// TTS模块故障
            /// </summary>
            [Description("TTS模块故障")]
            GPS_ALARM_TYPE_TTS_MOD_ERR = 208,
            /// <summary>
            /// 摄像头故障
            /// </summary>
            [Description("摄像头故障")]
            GPS_ALARM_TYPE_CAMERA_MOD_ERR = 209,
            /// <summary>
            /// 累计驾驶超时
            /// </summary>
            [Description("累计驾驶超时")]
            GPS_ALARM_TYPE_DIRVE_TIMEOUT = 210,
            /// <summary>
            /// Area in/out (211) is named with the out-of-fence key "31166", whereas its end code
            /// 261 is named with the in-fence key "84111".
            /// </summary>
            [Description("进出区域")]
            GPS_ALARM_TYPE_AREA_INOUT = 211,

            /// <summary>
            /// Line in/out (212) also uses "31166"; its end code 262 is in neither switch.
            /// </summary>
            [Description("进出线路")]
            GPS_ALARM_TYPE_LINE_INOUT = 212,
			/// <summary>
			 /// 路段行驶时间过长/过短
			 /// </summary>
			[Description("路段行驶时间过长/过短")]
            GPS_ALARM_TYPE_LINE_DRIVE_TIME = 213,
            /// <summary>
			 /// 线路偏离
			 /// </summary>
			[Description("线路偏离")]
            GPS_ALARM_TYPE_LINE_DEVIATE = 214,

            /// <summary>
			 /// VSS故障
			 /// </summary>
			[Description("VSS故障")]
            GPS_ALARM_TYPE_VSS_ERR = 215,
            /// <summary>
			 /// 油量异常
			 /// </summary>
			[Description("油量异常")]
            GPS_ALARM_TYPE_OIL_ABNORMAL = 216,
            /// <summary>
			 /// 车辆被盗
			 /// </summary>
			[Description("车辆被盗")]
            GPS_ALARM_TYPE_STOLEN = 217,
            /// <summary>
			 /// 非法位移
			 /// </summary>
			[Description("非法位移")]
            GPS_ALARM_TYPE_MOVE_LAWLESS = 218,
            /// <summary>
			 /// 碰撞侧翻报警
			 /// </summary>
			[Description("碰撞侧翻报警")]
            GPS_ALARM_TYPE_COLLISION = 219,
            /// <summary>
            /// 区域超速报警
            /// </summary>
            [Description("区域超速报警")]
            GPS_ALARM_TYPE_END_AREA_OVERSPEED = 250,
            /// <summary>
			 /// 预警
			 /// </summary>
			[Description("预警")]
            GPS_ALARM_TYPE_END_WARNING = 251,
            /// <summary>
			 /// GNSS模块故障
			 /// </summary>
			[Description("GNSS模块故障")]
            GPS_ALARM_TYPE_END_GNSS_MOD_ERR = 252,
            /// <summary>
			 /// GNSS天线未接或者剪断
			 /// </summary>
			[Description("GNSS天线未接或者剪断")]
            GPS_ALARM_TYPE_END_GNSS_WIRE_MISS = 253,
            /// <summary>
			 /// GNSS天线未接或者剪断
			 /// </summary>
			[Description("GNSS天线未接或者剪断")]
            GPS_ALARM_TYPE_END_GNSS_WIRE_SHORTAGE = 254,
            /// <summary>
			 /// 电源欠压
			 /// </summary>
			[Description("电源欠压")]
            GPS_ALARM_TYPE_END_VOLTAGE_LOW = 255,
            /// <summary>
			 /// 电源掉电
			 /// </summary>
			[Description("电源掉电")]
            GPS_ALARM_TYPE_END_POWER_OFF = 256,
            /// <summary>
			 /// LCD或者显示器故障
			 /// </summary>
			[Description("LCD或者显示器故障")]
            GPS_ALARM_TYPE_END_LCD_ERR = 257,
            /// <summary>
			 /// TTS模块故障
			 /// </summary>
			[Description("TTS模块故障")]
            GPS_ALARM_TYPE_END_TTS_MOD_ERR = 258,
            /// <summary>
			 /// 摄像头故障
			 /// </summary>
			[Description("TTS模块故障")]
            GPS_ALARM_TYPE_END_CAMERA_MOD_ERR = 259,
            /// <summary>
			 /// 累计驾驶超时
			 /// </summary>
			[Description("累计驾驶超时")]
            GPS_ALARM_TYPE_END_DIRVE_TIMEOUT = 260,
            /// <summary>
			 /// 进出区域
			 /// </summary>
			[Description("进出区域")]
            GPS_ALARM_TYPE_END_AREA_INOUT = 261,

            /// <summary>
            /// End of line in/out (262) has no case in either method. Its name comes from
            /// GetDescription, and isAlarm returns true for it.
            /// </summary>
            [Description("进出线路")]
            GPS_ALARM_TYPE_END_LINE_INOUT = 262,
			/// <summary>
			 /// 路段行驶时间过长/过短
			 /// </summary>
			[Description("路段行驶时间过长/过短")]
            GPS_ALARM_TYPE_END_LINE_DRIVE_TIME = 263,
            /// <summary>
			 /// 线路偏离
			 /// </summary>
			[Description("线路偏离")]
            GPS_ALARM_TYPE_END_LINE_DEVIATE = 264,

            /// <summary>
			 /// VSS故障
			 /// </summary>
			[Description("VSS故障")]
            GPS_ALARM_TYPE_END_VSS_ERR = 265,
            /// <summary>
			 /// 油量异常
			 /// </summary>
			[Description("油量异常")]
            GPS_ALARM_TYPE_END_OIL_ABNORMAL = 266,
            /// <summary>
			 /// 车辆被盗
			 /// </summary>
			[Description("车辆被盗")]
            GPS_ALARM_TYPE_END_STOLEN = 267,
            /// <summary>
			 /// 非法位移
			 /// </summary>
			[Description("非法位移")]
            GPS_ALARM_TYPE_END_MOVE_LAWLESS = 268,
            /// <summary>
			 /// 碰撞侧翻报警
			 /// </summary>
			[Description("碰撞侧翻报警")]
            GPS_ALARM_TYPE_END_COLLISION = 269,
            /// <summary>
            /// 区域超速报警
            /// </summary>
            [Description("区域超速报警")]
            GPS_ALARM_TYPE_CMS_AREA_OVERSPEED = 300,



            /// <summary>
            /// 区域低速报警
            /// </summary>
            [Description("区域低速报警")]
            GPS_ALARM_TYPE_CMS_AREA_LOWSPEED = 301,



            /// <summary>
            /// 进出入区域
            /// </summary>
            [Description("进出入区域")]
            GPS_ALARM_TYPE_CMS_AREA_INOUT = 302,

            /// <summary>
            /// 线路偏移
            /// </summary>
            [Description("线路偏移")]
            GPS_ALARM_TYPE_CMS_LINE_INOUT = 303,

            /// <summary>
            /// 时间段超速报警
            /// </summary>
            [Description("时间段超速报警")]
            GPS_ALARM_TYPE_CMS_OVERSPEED = 304,

            /// <summary>
            /// 时间段低速报警
            /// </summary>
            [Description("时间段低速报警")]
            GPS_ALARM_TYPE_CMS_LOWSPEED = 305,

            /// <summary>
            /// 疲劳驾驶
            /// </summary>
            [Description("疲劳驾驶")]
            GPS_ALARM_TYPE_CMS_FATIGUE = 306,

            /// <summary>
            /// 超时停车
            /// </summary>
            [Description("超时停车")]
            GPS_ALARM_TYPE_CMS_PARK_TOO_LONG = 307,

            /// <summary>
            /// 关键点监控报警
            /// </summary>
            [Description("关键点监控报警")]
            GPS_ALARM_TYPE_CMS_AREA_POINT = 308,

			/// <summary>
			/// 线路超速报警
			/// </summary>
			[Description("线路超速报警")]
            GPS_ALARM_TYPE_CMS_LINE_OVERSPEED = 309,
			/// <summary>
			 /// 线路低速报警
			 /// </summary>
			[Description("线路低速报警")]
            GPS_ALARM_TYPE_CMS_LINE_LOWSPEED = 310,

            /// <summary>
            /// 区域超速报警
            /// </summary>
            [Description("区域超速报警")]
            GPS_ALARM_TYPE_END_CMS_AREA_OVERSPEED = 350,



            /// <summary>
            /// 区域低速报警
            /// </summary>
            [Description("区域低速报警")]
            GPS_ALARM_TYPE_END_CMS_AREA_LOWSPEED = 351,



            /// <summary>
            /// 进出入区域
            /// </summary>
            [Description("进出入区域")]
            GPS_ALARM_TYPE_END_CMS_AREA_INOUT = 352,

            /// <summary>
            /// 线路偏移
            /// </summary>
            [Description("线路偏移")]
            GPS_ALARM_TYPE_END_CMS_LINE_INOUT = 353,

            /// <summary>
            /// 时间段超速报警
            /// </summary>
            [Description("时间段超速报警")]
            GPS_ALARM_TYPE_END_CMS_OVERSPEED = 354,

            /// <summary>
            /// 时间段低速报警
            /// </summary>
            [Description("时间段低速报警")]
            GPS_ALARM_TYPE_END_CMS_LOWSPEED = 355,

            /// <summary>
            /// 疲劳驾驶
            /// </summary>
            [Description("疲劳驾驶")]
            GPS_ALARM_TYPE_END_CMS_FATIGUE = 356,

            /// <summary>
            /// 超时停车
            /// </summary>
            [Description("超时停车")]
            GPS_ALARM_TYPE_END_CMS_PARK_TOO_LONG = 357,

            /// <summary>
            /// 关键点监控报警
            /// </summary>
            [Description("关键点监控报警")]
            GPS_ALARM_TYPE_END_CMS_AREA_POINT = 358,

            /// <summary>
            /// 线路超速报警
            /// </summary>
            [Description("线路超速报警")]
            GPS_ALARM_TYPE_END_CMS_LINE_OVERSPEED = 359,
            /// <summary>
			 /// 线路低速报警
			 /// </summary>
			[Description("线路低速报警")]
            GPS_ALARM_TYPE_END_CMS_LINE_LOWSPEED = 360,

            /// <summary>
            /// 安全帽报警
            /// </summary>
            [Description("安全帽报警")]
            AI_SAFETY_HAT = 10001,

            /// <summary>
            /// AI火警
            /// </summary>
            [Description("明火报警")]
            AI_CATCH_FIRE = 10002,


            /// <summary>
            /// AI gathering (10003) is named with "31143", the key shared with four other AI codes,
            /// and not with any key tied to GPS_ALARM_TYPE_GATHERING (153).
            /// </summary>
            [Description("聚众报警")]
            AI_GATHERING_PEOPLE = 10003,

            /// <summary>
            /// Fall alarm (10004) also uses "31143". No AI code is checked against a setting in
            /// isAlarm, so all of them return true there.
            /// </summary>
            [Description("倒地报警")]
            FALL_ALARM = 10004,

            /// <summary>
            /// Cross-border (10005) is the only AI code with no case in GetAlarmTypeName, so its
            /// name is the GetDescription result for 10005.
            /// </summary>
            [Description("越界报警")]
            CROSS_BORDER = 10005,

            /// <summary>
            /// Intruder (10006) follows the same "31143" mapping as the other AI codes except the
            /// safety hat.
            /// </summary>
            [Description("闯入报警")]
            INTRUDER_ALARM = 10006,

            /// <summary>
            /// Reflective clothing (10007) is the highest value in the enumeration and also maps to
            /// "31143".
            /// </summary>
            [Description("反光衣报警")]
            REFLECTIVE_CLOTHING = 10007,

            /// <summary>
            /// Zero is the default value of AlarmType, so an uninitialized field or
            /// default(AlarmType) equals GPS_ALARM_TYPE_ALL even though it is declared last.
            /// isAlarm returns true for it explicitly. GetAlarmTypeName has no case for it, and it
            /// carries no Description attribute.
            /// </summary>
            GPS_ALARM_TYPE_ALL = 0,
        }
    }
}
