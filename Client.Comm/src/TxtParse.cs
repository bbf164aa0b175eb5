/*
 * Turns raw vehicle, GPS and device status values into localized display text and builds the HTML
 * fragment for a vehicle's info popup. Small static helpers map numeric or enum codes to strings
 * through LanguageParse.GetContentByKey. GetVehileContent reads the GisContentModel switches from
 * LocalConfig.RunConfig on each call to decide which labeled lines to add, and calls the helpers
 * for network, online state, ACC, stop time, disk, signal, channel summary and alarms. The two
 * playback overloads build a shorter fragment holding only GPS time and speed. No state is kept
 * between calls; each method works only from its arguments and the current run configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Data;
using Client.Comm.Language;
using Client.Comm.Model;
using Client.Comm;
using DevComponents.DotNetBar.Controls;

namespace Client.Comm
{
    public class TxtParse
    {
        /// <summary>
        /// Convert.ToString turns a null object into an empty string, and HtmlEncode escapes
        /// characters such as &lt;, &gt; and &amp;. Free-text values such as names, plates and
        /// addresses pass through here so they show as text inside the popup markup instead of
        /// being read as tags.
        /// </summary>
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }

        /// <summary>
        /// Splits a duration given in seconds into hours, minutes and seconds, writing each number
        /// followed by its localized text. Example: 3725 gives 3725 / 3600 = 1 hour, (3725 - 3600)
        /// / 60 = 2 minutes, 3725 - 3600 - 120 = 5 seconds.
        /// </summary>
        public static string GetStopTime(int nParkTime)
        {

            string strTime = "";
            int nHour = 0;
            int nMinute = 0;
            int nSecond = 0;

            // Integer division drops the remainder at each step, so the seconds part is always
            // what is left after whole hours and whole minutes are taken out.
            nHour = nParkTime / 3600;
            nMinute = (nParkTime - nHour * 3600) / 60;
            nSecond = nParkTime - nHour * 3600 - nMinute * 60;

            // The hour part is left out when it is zero; minutes are always written, even as 0.
            // Example: 45 seconds gives "0" minutes followed by "45" seconds.
            if (nHour > 0)
            {
                strTime = nHour.ToString() + LanguageParse.GetContentByKey("67126");
                strTime += nMinute.ToString() + LanguageParse.GetContentByKey("39662");
                strTime += nSecond.ToString() + LanguageParse.GetContentByKey("26103");
            }
            else
            {
                strTime = nMinute.ToString() + LanguageParse.GetContentByKey("39662");
                strTime += nSecond.ToString() + LanguageParse.GetContentByKey("26103");
            }

            return strTime;
        }
        /// <summary>
        /// Builds one line describing the two drive slots for the given status. When the device's
        /// disk type is not HDD, every status collapses to a single SD wording with no slot
        /// numbers.
        /// </summary>
        public static string GetHDDStatus(VideoEnum.HDDStatus HDDStatus, VideoEnum.DiskType bDiskType)
        {
            string HDD = LanguageParse.GetContentByKey("39815");
            string sDesc = LanguageParse.GetContentByKey("39826");
            // This value is returned unchanged for any HDDStatus that no case below handles, so an
            // unlisted status still yields text rather than an empty string.
            string strContart = LanguageParse.GetContentByKey("31001");
            string sDisconnect = LanguageParse.GetContentByKey("63029");
            string sSD = LanguageParse.GetContentByKey("63033");
            string sSDDesc = LanguageParse.GetContentByKey("63033");
            string sNoPower = LanguageParse.GetContentByKey("63031");
            switch (HDDStatus)
            {
                // For HDD devices each case writes slot 1 then slot 2, separated by a comma.
                // Example: HDD1NormalHDD2Disconnect gives HDD label + "1" + normal text + "," +
                // HDD label + "2" + disconnect text.
                case VideoEnum.HDDStatus.HDD1NormalHDD2Normal:
                    if (bDiskType != VideoEnum.DiskType.HDD)
                    {
                        strContart = sSD + "(" + sSDDesc + ")";
                    }
                    else
                    {
                        strContart = HDD + "1" + sDesc + "," + HDD + "2" + sDesc;
                    }
                    break;
                case VideoEnum.HDDStatus.HDD1NormalHDD2Disconnect:
                    if (bDiskType != VideoEnum.DiskType.HDD)
                    {
                        strContart = sSD + "(" + sSDDesc + ")";
                    }
                    else
                    {
                        strContart = HDD + "1" + sDesc + "," + HDD + "2" + sDisconnect;
                    }
                    break;
                case VideoEnum.HDDStatus.HDD1NormalHDD2NoPower:
                    if (bDiskType != VideoEnum.DiskType.HDD)
                    {
                        strContart = sSD + "(" + sSDDesc + ")";
                    }
                    else
                    {
                        strContart = HDD + "1" + sDesc + "," + HDD + "2" + sNoPower;
                    }
                    break;
                case VideoEnum.HDDStatus.HDD1DisconnectHDD2Normal:
                    if (bDiskType != VideoEnum.DiskType.HDD)
                    {
                        strContart = sSD + "(" + sSDDesc + ")";
                    }
                    else
                    {
                        strContart = HDD + "1" + sDisconnect + "," + HDD + "2" + sDesc;
                    }
                    break;
                // With no drive, no slot numbers are written: just the SD or HDD label followed by
                // the disconnect text.
                case VideoEnum.HDDStatus.NoHDD:
                    if (bDiskType != VideoEnum.DiskType.HDD)
                    {
                        strContart = sSD + sDisconnect;
                    }
                    else
                    {
                        strContart = HDD + sDisconnect;
                    }
                    break;
                // For non-HDD types the outcome is decided by slot 1 alone: this case reports
                // disconnect, and the three cases below, where slot 1 has no power, report the
                // no-power text.
                case VideoEnum.HDDStatus.HDD1DisconnectHDD2NoPower:
                    if (bDiskType != VideoEnum.DiskType.HDD)
                    {
                        strContart = sSD + sDisconnect;
                    }
                    else
                    {
                        strContart = HDD + "1" + sDisconnect + "," + HDD + "2" + sNoPower;
                    }
                    break;
                case VideoEnum.HDDStatus.HDD1NoPowerHDD2Normal:
                    if (bDiskType != VideoEnum.DiskType.HDD)
                    {
                        strContart = sSD + sNoPower;
                    }
                    else
                    {
                        strContart = HDD + "1" + sNoPower + "," + HDD + "2" + sDesc;
                    }
                    break;
                case VideoEnum.HDDStatus.HDD1NoPowerHDD2Disconnect:
                    if (bDiskType != VideoEnum.DiskType.HDD)
                    {
                        strContart = sSD + sNoPower;
                    }
                    else
                    {
                        strContart = HDD + "1" + sNoPower + "," + HDD + "2" + sDisconnect;
                    }
                    break;
                case VideoEnum.HDDStatus.HDD1NoPowerHDD2Power:
                    if (bDiskType != VideoEnum.DiskType.HDD)
                    {
                        strContart = sSD + sNoPower;
                    }
                    else
                    {
                        strContart = HDD + "1" + sNoPower + "," + HDD + "2" + sNoPower;
                    }
                    break;
            }
            return strContart;
        }



        /// <summary>
        /// Maps a signal level to localized text. The three lowest levels share one text; any value
        /// not listed returns an empty string.
        /// </summary>
        public static string GetSingal(VideoEnum.Singal bSingal)
        {
            string XOS2 = LanguageParse.GetContentByKey("63017");
            string OS = LanguageParse.GetContentByKey("63018");
            string GE = LanguageParse.GetContentByKey("63020");
            string GE1 = LanguageParse.GetContentByKey("63020");
            string XX = LanguageParse.GetContentByKey("63015");
            string KB = LanguageParse.GetContentByKey("63016");

            string strContart = "";
            switch (bSingal)
            {
                case VideoEnum.Singal.VeryVerylittle:
                    strContart = XOS2;
                    break;
                case VideoEnum.Singal.Verylittle:
                    strContart = XOS2;
                    break;
                case VideoEnum.Singal.Little:
                    strContart = XOS2;
                    break;
                case VideoEnum.Singal.MoreLittle:
                    strContart = OS;
                    break;
                case VideoEnum.Singal.ManySingal:
                    strContart = GE;
                    break;
                case VideoEnum.Singal.MostSingal:
                    strContart = GE1;
                    break;
                case VideoEnum.Singal.No3Gmodule:
                    strContart = XX;
                    break;
                case VideoEnum.Singal.Close3GModel:
                    strContart = KB;
                    break;
                default:
                    break;
            }
            return strContart;
        }

        /// <summary>
        /// Maps a numeric network code to a label. 0 gives "3G", 1 gives "WIFI", 2 gives the
        /// localized text that GetOnline also uses when nOnline is 0, and 4 gives "4G".
        /// </summary>
        public static string GetNetWorkType(int uiNetWorkType)
        {
            // Starting from "4G" means any unlisted code, such as 3 or 5, is also shown as "4G".
            string strContart = "4G";
            switch (uiNetWorkType)
            {
                case 0:
                    strContart = "3G";
                    break;
                case 1:
                    strContart = "WIFI";
                    break;
                case 2:
                    strContart = LanguageParse.GetContentByKey("27113");
                    break;
                case 4:
                    strContart = "4G";
                    break;
                default:
                    break;
            }

            return strContart;
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="nOnline"></param>
        /// <returns></returns>
        public static string GetOnline(int nOnline)
        {
            string strContart = "";
            // Only the exact value 0 selects the first text; every other value, negative numbers
            // included, selects the second.
            if (nOnline == 0)
            {
                strContart = LanguageParse.GetContentByKey("27113");
            }
            else
            {
                strContart = LanguageParse.GetContentByKey("20012");

            }
            return strContart;
        }
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="acc"></param>
        /// <returns></returns>
        public static string GetAcc(int acc)
        {
            // Default text used for every value except 1 and 2, for example 0 or -1.
            string strContart = LanguageParse.GetContentByKey("62007");
            if (acc == 1)
            {
                strContart = LanguageParse.GetContentByKey("62006");
            }
            // The two checks do not overlap, so at most one of them replaces the default.
            if (acc == 2)
            {
                strContart = LanguageParse.GetContentByKey("19992");

            }
            return strContart;
        }


        /// <summary>
        /// 获取报警内容
        /// </summary>
        /// <param name="AlarmTypeList"></param>
        /// <returns></returns>
        public static string GetAlarmContent(List<VideoEnum.AlarmType> AlarmTypeList)
        {
            string strContart = "";
            // A null or empty list returns an empty string, which GetVehileContent treats as no
            // alarm and uses to skip the alarm line.
            if (AlarmTypeList != null && AlarmTypeList.Count > 0)
            {
                foreach (var item in AlarmTypeList)
                {
                    string strDesc = EnumHelper.GetDescription(item);
                    // Each description gets a leading ";", so the result itself starts with one.
                    // Example: two alarms give ";A;B", where A and B are the texts returned by
                    // EnumHelper.GetDescription.
                    strContart += ";" + strDesc + "";
                }
            }
            return strContart;
        }


        /// <summary>
        /// GetstrStatus
        /// </summary>
        /// <param name="oGPSVehicleModel"></param>
        /// <param name="ucChanNum"></param>
        /// <param name="ChannelList"></param>
        /// <returns></returns>
        public static string GetstrStatus(GPSVehicleModel oGPSVehicleModel, int ucChanNum, List<NodeModeEx> ChannelList)
        {
            // Produces plain text listing the channels that are recording and the channels with
            // video lost. It checks only the first ucChanNum entries of each status list, and
            // names each channel from ChannelList when it can. The caller HTML-encodes the result.
            string strContart = "";
            string strChannelName = "";
            List<VideoEnum.VideoRecordStatus> VideoRecordStatusList = oGPSVehicleModel.VideoRecordStatusList;
            if (VideoRecordStatusList != null)
            {
                for (int i = 0; i < VideoRecordStatusList.Count; i++)
                {
                    // Status entries at or beyond the device's channel count are ignored. Example:
                    // a list of 8 entries with ucChanNum 4 checks only indexes 0 to 3.
                    if (i >= ucChanNum)
                    {
                        break;
                    }
                    if (VideoRecordStatusList[i] == VideoEnum.VideoRecordStatus.Recording)
                    {
                        // Fallback name used when ChannelList is null or holds no entry for this
                        // index.
                        string strName = "ch" + i.ToString();
                        if (ChannelList != null)
                        {
                            // Channels are matched by comparing the stored ChannelNum string with
                            // the index written as a string. Example: index 2 matches ChannelNum
                            // "2" and takes its AvName. The query reads the loop variable i while
                            // it is evaluated by Count() and First() inside the same pass, so it
                            // always sees the current index.
                            var enumerable = ChannelList.Where(m => m.oDeviceInfoModel.ChannelNum == i.ToString());
                            if (enumerable != null && enumerable.Count() > 0)
                            {
                                var first = enumerable.First();
                                if (first != null)
                                {
                                    strName = first.oDeviceInfoModel.AvName;
                                }

                            }

                        }

                        // The comma goes only between names. Example: recording on channels 0 and
                        // 2 with no names found gives "ch0,ch2".
                        if (strChannelName == "")
                        {
                            strChannelName += strName;
                        }
                        else
                        {
                            strChannelName += "," + strName;
                        }
                    }
                }
            }

            if (strChannelName != "")
            {
                strContart += LanguageParse.GetContentByKey("84707") + ":" + strChannelName;
            }


            // Second pass, with the same index limit, channel name lookup and comma joining as
            // above, but for entries marked VideoLost.
            string strVideoLost = "";
            List<VideoEnum.VideoLostStatus> VideoLostList = oGPSVehicleModel.VideoLostList;
            if (VideoLostList != null)
            {
                for (int i = 0; i < VideoLostList.Count; i++)
                {
                    if (i >= ucChanNum)
                    {
                        break;
                    }
                    if (VideoLostList[i] == VideoEnum.VideoLostStatus.VideoLost)
                    {
                        string strName = "ch" + i.ToString();
                        if (ChannelList != null)
                        {
                            var enumerable = ChannelList.Where(m => m.oDeviceInfoModel.ChannelNum == i.ToString());
                            if (enumerable != null && enumerable.Count() > 0)
                            {
                                var first = enumerable.First();
                                if (first != null)
                                {
                                    strName = first.oDeviceInfoModel.AvName;
                                }

                            }

                        }

                        if (strVideoLost == "")
                        {
                            strVideoLost += strName;
                        }
                        else
                        {
                            strVideoLost += "," + strName;
                        }
                    }
                }
            }


            if (strVideoLost != "")
            {
                // This section is appended right after the recording section with no separator
                // between them, and its label is followed by a full-width colon rather than ":".
                strContart = strContart + LanguageParse.GetContentByKey("39814") + "：" + strVideoLost;
            }

            return strContart;
        }
        /// <summary>
        /// 用于普通视频
        /// </summary>
        /// <param name="oGPSVehicleModel"></param>
        /// <param name="nOnline"></param>
        /// <param name="oNodeModeEx"></param>
        /// <param name="type"></param>
        /// <param name="ChannelList"></param>
        /// <returns></returns>
        public static string GetVehileContent(GPSVehicleModel oGPSVehicleModel, int nOnline, NodeModeEx oNodeModeEx, int type, List<NodeModeEx> ChannelList)
        {
            // Builds the popup HTML for a live vehicle. Each enabled switch in GisContentModel
            // adds one line in the form of a bold span label, a value, then <br/>, in the fixed
            // order below. Lines that need device or vehicle details are added only when
            // oNodeModeEx is not null.
            string strContent = "";

            GisContentModel oGisContentModel = LocalConfig.RunConfig.GisContentModel;

            if (oGisContentModel.LastGpsTime == true)
            {
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("1007") + ":</span>" + oGPSVehicleModel.GpsTime.ToString() + "<br/>";
            }
            if (oGisContentModel.Mileage == true)
            {
                // Mileage and speed are printed exactly as stored, followed by "km" and "km/h".
                // The playback overload that takes a GPSVehicleModel divides speed by 10 first.
                double Mileage = oGPSVehicleModel.uiLiCheng;
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("39631") + ":</span>" + Mileage.ToString() + "km<br/>";
            }
            if (oGisContentModel.Speed == true)
            {
                // Utils.GetDirection turns the heading value into the direction text shown in
                // brackets after the speed.
                string Direction = Utils.GetDirection(oGPSVehicleModel.uiHangXiang);
                double speed = oGPSVehicleModel.uiSpeed;
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("20007") + ":</span>" + speed.ToString() + "km/h (" + Direction + ")<br/>";
            }
            if (oGisContentModel.NetWork == true)
            {
                string strNetWork = GetNetWorkType(oGPSVehicleModel.uiNetWorkType);
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("27112") + ":</span>" + strNetWork + "<br/>";
            }
            if (oGisContentModel.DeviceId == true)
            {
                // DeviceId comes from the GPS model, not from oNodeModeEx, so this line does not
                // need oNodeModeEx.
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("61004") + ":</span>" + HtmlText(oGPSVehicleModel.DeviceId) + "<br/>";
            }
            // These lines read oDvsModel, and most also read its oVehicleInfo, through
            // oNodeModeEx. Only oNodeModeEx itself is checked for null.
            if (oGisContentModel.DeviceName == true && oNodeModeEx != null)
            {
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("39907") + ":</span>" + HtmlText(oNodeModeEx.oDvsModel.szName) + "<br/>";
            }
            if (oGisContentModel.Plate == true && oNodeModeEx != null)
            {
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("84302") + ":</span>" + HtmlText(oNodeModeEx.oDvsModel.oVehicleInfo.VehiPlate) + "<br/>";
            }
            if (oGisContentModel.VechileType == true && oNodeModeEx != null)
            {
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("1000") + LanguageParse.GetContentByKey("16111") + ":</span>" + HtmlText(oNodeModeEx.oDvsModel.oVehicleInfo.szVehiType) + "<br/>";
            }
            if (oGisContentModel.Driver == true && oNodeModeEx != null)
            {
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("26019") + ":</span>" + HtmlText(oNodeModeEx.oDvsModel.oVehicleInfo.szDriverName) + "<br/>";
            }
            if (oGisContentModel.JobNo == true && oNodeModeEx != null)
            {
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("20052") + ":</span><br/>";
            }
            if (oGisContentModel.Sex == true && oNodeModeEx != null)
            {
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("20054") + ":</span><br/>";
            }

            if (oGisContentModel.Tel == true && oNodeModeEx != null)
            {
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("39791") + ":</span>" + HtmlText(oNodeModeEx.oDvsModel.oVehicleInfo.szDriverTele) + "<br/>";
            }
            if (oGisContentModel.Company == true && oNodeModeEx != null)
            {
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("10129") + ":</span>" + HtmlText(oNodeModeEx.oDvsModel.oVehicleInfo.szVehiCampany) + "<br/>";
            }
            if (oGisContentModel.LngLat == true)
            {
                // Printed as longitude then latitude, separated by " , ".
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("34021") + ":</span>" + oGPSVehicleModel.nJingDu.ToString() + " , " + oGPSVehicleModel.nWeiDu.ToString() + "<br/>";
            }
            if (oGisContentModel.Location == true)
            {
                // Utils.GetAddress receives latitude before longitude, which is the opposite of
                // the order printed on the line above. The returned address is HTML-encoded before
                // it is inserted.
                string strAddress = Utils.GetAddress(1, oGPSVehicleModel.nWeiDu.ToString(), oGPSVehicleModel.nJingDu.ToString());
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("80005") + ":</span>" + HtmlText(strAddress) + "<br/>";
            }
            // The status line joins online state, ACC, stop time in brackets, disk status and
            // signal with ";", then adds a line break and the channel summary. The disk type comes
            // from the device's cDiskType cast to DiskType, and ucChanNum limits how many channels
            // the summary checks.
            if (oGisContentModel.Status == true && oNodeModeEx != null)
            {
                string strStatus = GetOnline(nOnline);
                string strACC = GetAcc(oGPSVehicleModel.Acc);
                strStatus += ";" + strACC;
                int nParkTime = oGPSVehicleModel.nParkTime;
                strStatus += ";" + LanguageParse.GetContentByKey("19985") + "（" + GetStopTime(nParkTime) + ")";
                strStatus += ";" + GetHDDStatus(oGPSVehicleModel.HDDStatus, (VideoEnum.DiskType)oNodeModeEx.oDvsModel.cDiskType);
                strStatus += ";" + GetSingal(oGPSVehicleModel.Singal);
                // Only the channel summary is HTML-encoded here; the other parts are localized
                // texts built by this class.
                strStatus += ";<br />" + HtmlText(GetstrStatus(oGPSVehicleModel, oNodeModeEx.oDvsModel.ucChanNum, ChannelList));
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("20013") + ":</span>" + strStatus + "<br/>";

            }
            // Alarms come from the GPS model held on oNodeModeEx, not from the oGPSVehicleModel
            // argument. No GisContentModel switch controls this line; it appears whenever at least
            // one alarm is present.
            if (oNodeModeEx != null && oNodeModeEx.oGPSVehicleModel != null)
            {
                string AlarmContent = GetAlarmContent(oNodeModeEx.oGPSVehicleModel.AnalyseAlarmStatus);
                if (AlarmContent != "")
                {
                    // AlarmContent already starts with ";", so the text right after the label
                    // begins with a semicolon.
                    strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("26018") + ":</span>" + AlarmContent + "<br/>";
                }
            }
            return strContent;
        }

        /// <summary>
        /// 用于回放视频
        /// </summary>
        /// <param name="oGPSVehicleModel"></param>
        /// <param name="nOnline"></param>
        /// <param name="oNodeModeEx"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetVehilePlayBackContent(GPSVehicleModel oGPSVehicleModel, int nOnline, NodeModeEx oNodeModeEx, int type)
        {
            // Short popup for playback: only the GPS time and speed lines, each still controlled
            // by its GisContentModel switch. It uses different label keys from the live view for
            // these two lines.
            string strContent = "";

            GisContentModel oGisContentModel = LocalConfig.RunConfig.GisContentModel;

            if (oGisContentModel.LastGpsTime == true)
            {
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("27013") + ":</span>" + oGPSVehicleModel.GpsTime.ToString() + "<br/>";
            }

            if (oGisContentModel.Speed == true)
            {
                string Direction = Utils.GetDirection(oGPSVehicleModel.uiHangXiang);
                // The stored speed is divided by 10.0 before display. Example: uiSpeed 625 is
                // shown as 62.5 km/h.
                double speed = oGPSVehicleModel.uiSpeed / 10.0;
                strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("31084") + ":</span>" + speed.ToString() + "km/h (" + Direction + ")<br/>";
            }

            return strContent;
        }

        /// <summary>
        /// 用于回放视频
        /// </summary>
        /// <param name="oGPSModel"></param>
        /// <returns></returns>
        public static string GetVehilePlayBackContent(GPSModel oGPSModel)
        {
            // Overload for a single GPSModel point. A null point returns an empty string, and the
            // run configuration is not read in that case.
            string strContent = "";

            if (oGPSModel != null)
            {
                GisContentModel oGisContentModel = LocalConfig.RunConfig.GisContentModel;

                if (oGisContentModel.LastGpsTime == true)
                {
                 
                    strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("27013") + ":</span>" + oGPSModel.gpsTime.ToString() + "<br/>";
                }

                if (oGisContentModel.Speed == true)
                {
                    string Direction = Utils.GetDirection(oGPSModel.direct);
                    // Unlike the GPSVehicleModel overload, this speed is shown exactly as stored,
                    // with no division by 10.
                    double speed =oGPSModel.speed;
                    strContent += "<span class ='b'>" + LanguageParse.GetContentByKey("31084") + ":</span>" + speed.ToString() + "km/h (" + Direction + ")<br/>";
                }
            }
           

            return strContent;
        }
    }
}
