/*
 * Static helpers used across the client, plus process-wide state set at login (server addresses,
 * connection info, current user and node) that many helpers read. The web calls chain:
 * GetWebApiBaseUrl picks a private or public address, GetWebAipToken logs in once and caches a
 * token, GetList and Post2Server append it as SessionId, and HttpGet and HttpPost lift it back out
 * into a token header. Other helpers convert hex, Base64, JSON, bitmaps and PCM samples, compute
 * distances, bearings and fence hits, build map, FTP and file URLs, and parse record file names.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using static Client.Comm.VideoEnum;
using Client.Comm.Model;
using Client.Comm.Language;
using Newtonsoft.Json.Linq;
using Client.Comm;


namespace Client.Comm
{
    /// <summary>
    /// 公共工具类
    /// </summary>
    public class Utils
    {

        /// <summary>
        /// Kept for the whole process. GetList and Post2Server pass UserName and Password to
        /// GetWebAipToken, whose login query reads Utils.Password directly.
        /// </summary>
        public static string UserName = "";
        public static string Password = "";
        public static string IpAddress = "";//服务器地址
        public static string WebAppIpAddress = "";//https服务器地址
        public static int WebAppPort = 0;
        public static string WebSessionId = "";
        /// <summary>
        /// Selects the title layout in GetIDNO: 2 gives plate number plus remark, and any other
        /// value gives device number plus remark.
        /// </summary>
        public static  int ServerVersion = 2;
        /// <summary>
        /// 调度用户
        /// </summary>
        public static string DsUserName = "";
        public static DsUserType DsUserType = DsUserType.none;
        /// <summary>
        /// Filled after connecting. GetWebApiBaseUrl, GetFtpWebUrl, GetWebAipToken, GetUrl and
        /// GetUserRole read its webaip, ftp, token and userType parts, and some of them dereference
        /// it without a null test.
        /// </summary>
        public static ConnecteInfo oConnecteInfo = null;
       

        #region 对讲参数

        public static IntPtr g_GateWayHandle = IntPtr.Zero;
        public static IntPtr MediaHandle = IntPtr.Zero;

        public static string DefaultRoomId = "";//用户自身的HallId

        #endregion


        /// <summary>
        /// 主界面窗体指针
        /// </summary>
        public static Form bfrmNewMain = null;
      
        /// <summary>
        /// 登录服务器信息
        /// </summary>
        public static ServerModel oCureLoginModel = null;
        /// <summary>
        /// 当前选择的节点实体
        /// </summary>
        public static NodeModeEx oCureNodeModeEx = null;
        public static string cureAudioDevId = "";
        /// <summary>
        /// Computed once, when Utils is first used, from LocalConfig.RunConfig.DevSourcePath at
        /// that moment; later changes to that setting don't move it. GetFileModel puts preview
        /// images under this folder.
        /// </summary>
        public static string tmpPath = LocalConfig.RunConfig.DevSourcePath + "\\" + "_mp4fileImgView_";
        public static UserInfo oCureUserInfo = null;
      
        #region 常量数值
        /// <summary>
        /// In kilometres, used only by GetDistance; Distance declares its own local radius in
        /// metres.
        /// </summary>
        private const double EARTH_RADIUS = 6378.137; //地球半径
        /// <summary>
        /// Counter appended by GetUserData; it runs from 1 up to 99999, then restarts at 0.
        /// </summary>
        public static int userDataCount = 1;//用户自定义数据，事件毫秒加序列号
        #endregion
      

        #region IP及域名互转

        /// <summary>
        /// 域名转IP
        /// </summary>
        /// <param name="Domain"></param>
        /// <returns></returns>
        public static string Domain2IpAddress(string Domain)
        {
            string ip = Domain;
            try
            {
                // On success the first resolved address is returned. On a DNS failure, or when
                // nothing resolves, the input string comes back unchanged, so callers can pass a
                // literal IP or a host name.
                IPAddress[] IPs = Dns.GetHostAddresses(Domain);
                if (IPs.Length > 0)
                {
                    ip = IPs[0].ToString();
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex.Message);
            }
            return ip;
        }

        #endregion

        #region  Int类型转十六进制
        /// <summary>
        /// 返回32bit的二进制代替byte[]
        /// </summary>
        /// <param name="intValue"></param>
        /// <returns></returns>
        public static string IntToHexStr(int intValue)
        {
            // Despite the name this yields base-2 text padded to 32 digits: 5 becomes 29 zeros
            // followed by 101, and a negative number shows its two's-complement bits, so -1 is 32
            // ones.
            return Convert.ToString(intValue, 2).PadLeft(32, '0');//二进制
        }

        #endregion

        #region MD5加密
        /// <summary>
        /// 对字符串MD5加密
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public static string GetMD5(string strText)
        {
            string sTemp = "";
            MD5CryptoServiceProvider oMD5 = new MD5CryptoServiceProvider();
            // The text is hashed as UTF-8, and each hash byte is written as lowercase hex; PadLeft
            // restores the leading zero that format x drops, so 0x0A becomes 0a. The result always
            // has 32 characters.
            Byte[] sHash = oMD5.ComputeHash(Encoding.UTF8.GetBytes(strText));
            oMD5.Clear();
            for (int i = 0; i < sHash.Length; i++)
            {
                sTemp += sHash[i].ToString("x").PadLeft(2, '0');
            }
            return sTemp;
        }
        #endregion


        /// <summary>
        /// 转换Int
        /// </summary>
        /// <param name="HexStr"></param>
        /// <returns></returns>
        public static int HexStr2Int(string HexStr)
        {
            // Reads the first four bytes of the text in the system default code page as a
            // little-endian int, so "ABCD" (0x41 0x42 0x43 0x44) gives 0x44434241. Text shorter
            // than four bytes throws.
            return BitConverter.ToInt32(Encoding.Default.GetBytes(HexStr), 0);
        }

        /// <summary>
        /// 为了将字符串转成16进制字节数组，需要该函数
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        private static byte[] strToToHexByte(string hexString)
        {
            // Spaces are removed first, so "0A 1B" reads as 0A1B; an odd length gets one trailing
            // space so the loop still takes whole pairs, and every pair is parsed as base-16.
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }

        /// <summary>
        /// 将字节数组转为16进制
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string byteToHexStr(byte[] bytes)
        {
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    // Two uppercase hex digits per byte; a null array gives an empty string.
                    returnStr += bytes[i].ToString("X2");
                }
            }
            return returnStr;
        }


        /// <summary>
        /// 经Json串转十六进制
        /// </summary>
        /// <param name="JsonObject"></param>
        /// <returns></returns>
        public static string Json2HexStr(object JsonObject)
        {
            string strAssInfo = "";
            try
            {
                // The object is serialized to JSON, encoded as UTF-8 and written as uppercase hex.
                // Any failure yields an empty string. HexStr2Json reverses this, since base-16
                // parsing accepts either case.
                string strJson = JsonHelper.ObjectToJson(JsonObject, false);
                Byte[] bt = Encoding.UTF8.GetBytes(strJson);
                strAssInfo = byteToHexStr(bt);
            }
            catch (Exception)
            {
                
            }
            return strAssInfo;
        }
          

        /// <summary>
        /// 将从LVD传出来的字符串内容转成相应格式
        /// </summary>
        /// <param name="HexStr"></param>
        /// <returns></returns>
        public static T HexStr2Json<T>(string HexStr)
        {
            T model = default(T);
            try
            {
                // Hex pairs become bytes, the bytes are read as UTF-8 JSON, and the JSON is
                // deserialized to T. Any failure, including bad hex, returns default(T), which is
                // null for reference types.
                byte[] bt = strToToHexByte(HexStr);
                model = JsonHelper.JsonToObject<T>(System.Text.Encoding.UTF8.GetString(bt));
            }
            catch (Exception)
            {
               
            }
            return model;
        }

        /// <summary>
        /// 调度返回Model转换成内部Model
        /// </summary>
        /// <param name="oDvsModel"></param>
        /// <returns></returns>
        public static DeviceInfoModel DvsModel2DeviceInfoModel(DvsModel oDvsModel)
        {
            // Copies name, id, device type, device number, group and server code from the server
            // record. ChannelNum is left empty, Status is set to 1, and connection and PTZ types
            // to 0.
            return new DeviceInfoModel() { AvName = oDvsModel.szName, CameraId = oDvsModel.nID.ToString(), CameraType = oDvsModel.nDevType.ToString(), ChannelNum = "", DeviceId = oDvsModel.szIDNO, GroupId = oDvsModel.nGroup.ToString(), nConnType = 0, PTZType = 0, Status = 1,ServerCode = oDvsModel.ServerCode };
        
        }

        /// <summary>
        /// 根据角度获取方向
        /// </summary>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static string GetDirection(double angle)
        {
            // Eight 45° sectors centred on the compass points, each including its lower bound,
            // with north wrapping over 337.5–360 and 0–22.5. For example 100° falls in 67.5–112.5
            // and returns text key 20079. Angles below 0 or from 360 up keep N/A.
            string direction = "N/A";
            //北，东北，东，东南，南，西南，西，西北
            if ((angle >= 0 && angle < 22.5) || (angle >= 337.5 && angle < 360))
            {
                direction = LanguageParse.GetContentByKey("20077");// "北";
            }
            else if (angle >= 22.5 && angle < 67.5)
            {
                direction = LanguageParse.GetContentByKey("20078"); //"东北";
            }
            else if (angle >= 67.5 && angle < 112.5)
            {
                direction = LanguageParse.GetContentByKey("20079");//"东";
            }
            else if (angle >= 112.5 && angle < 157.5)
            {
                direction = LanguageParse.GetContentByKey("20080");// "东南";
            }
            else if (angle >= 157.5 && angle < 202.5)
            {
                direction = LanguageParse.GetContentByKey("20081");//"南";
            }
            else if (angle >= 202.5 && angle < 247.5)
            {
                direction = LanguageParse.GetContentByKey("20082");//"西南";
            }
            else if (angle >= 247.5 && angle < 292.5)
            {
                direction = LanguageParse.GetContentByKey("20083");//"西";
            }
            else if (angle >= 292.5 && angle < 337.5)
            {
                direction = LanguageParse.GetContentByKey("20084");//"西北";
            }
            return direction;
        }

        /// <summary>
        /// 动态获取地图连接
        /// </summary>
        /// <param name="MapPageType"></param>
        /// <returns></returns>
        public static string GetMapUrl(VideoEnum.MapPageType MapPageType)
        {
            double lag = 22.991662;
            double log = 114.152325;
            bool bOfflineMap = false;
            int MapZoom = 10;
            int minZoom = 3;
            int maxZoom = 18;
            string OfflineMapUrl = "http://$ip:7712/offlineMap/{z}/{x}/{y}.png";

            // Without a Map section the built-in centre, zoom and zoom limits are used and the map
            // stays online. With one, $ip in the offline tile URL becomes the login server
            // address, so oCureLoginModel must be set.
            if(LocalConfig.RunConfig.Map != null)
            {
                lag = LocalConfig.RunConfig.Map.centerLat;
                log = LocalConfig.RunConfig.Map.centerLng;
                bOfflineMap = LocalConfig.RunConfig.Map.offlineMapEnable;
                MapZoom = LocalConfig.RunConfig.Map.zoom;
                minZoom = LocalConfig.RunConfig.Map.minZoom;
                maxZoom = LocalConfig.RunConfig.Map.maxZoom;
                OfflineMapUrl = LocalConfig.RunConfig.Map.offlineMapUrl.Replace("$ip", oCureLoginModel.IpAddress);
            }
           
            // The page is a local file under the map folder beside the executable: offline or
            // online set, each with a playback page for GpsPlayBack and a map page for every other
            // page type.
            string url = Application.StartupPath + "\\map\\";
            if (bOfflineMap)
            {
                if (MapPageType == VideoEnum.MapPageType.GpsPlayBack)
                {
                    url += "offlineplayback.html";
                }
                else
                {
                    url += "offlineMap.html";
                }
            }
            else
            {
                if (MapPageType == VideoEnum.MapPageType.GpsPlayBack)
                {
                    url += "playback.html";
                }
                else
                {
                    url += "map.html";
                }
            }
            // Language index 0 or 2 selects cn, and any other index en.
            if (LanguageParse.GetCureLangInde == 0 || LanguageParse.GetCureLangInde == 2) //0 中文， 1英文，2 繁体(繁体先默认为中文的处理)
            {
                url += "?lg=cn";
            }
            else
            {
                url += "?lg=en";
            }
             
            // For example, an online live map in English gives
            // ...\map\map.html?lg=en&lat=<lat>&lng=<lng>&zoom=10&minZoom=3&maxZoom=18 with the
            // defaults.
            url += "&lat=" + lag.ToString() + "&lng=" + log.ToString();
            url += "&zoom=" + MapZoom.ToString();

            url += "&minZoom=" + minZoom.ToString();
            url += "&maxZoom=" + maxZoom.ToString();
            
            if (bOfflineMap)
            {
                // The tile URL template is appended as is, after the other parameters.
                url += "&url=" + OfflineMapUrl;
            }
            return url;
        }

        #region Http请求


        /// <summary>
        /// Get 方法
        /// </summary>
        /// <param name="Url"></param>
        /// <param name="postDataStr"></param>
        /// <returns></returns>
        public static string HttpGet(string Url, string postDataStr)
        {
            string strResult = "";
            try
            {
                // The query is appended only when postDataStr is non-empty, so HttpGet(url, "")
                // uses url as given.
                string securUrl = Url + (postDataStr == "" ? "" : "?") + postDataStr;
                if (!securUrl.Contains("http"))
                {
                    securUrl = "https://" + securUrl;
                }
                if (Url.Contains("https://"))
                {
                    // The ServicePointManager callback applies to the whole process, not just this
                    // request. RemoteCertificateValidate accepts only certificates with no policy
                    // errors.
                    ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(RemoteCertificateValidate);
                }
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(securUrl);
                // A SessionId query parameter, as GetList adds it, is also sent as a token header,
                // which is looked up case-insensitively by GetUrlParam.
                string SessionId = GetUrlParam(Url, "SessionId");
                if (SessionId != null && SessionId != "")
                {
                    request.Headers.Add("token", SessionId);
                }
               

                // 600000 ms, i.e. ten minutes, before the request gives up.
                request.Timeout = 60000 * 10;
                request.Proxy = null;
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; Trident/4.0; QQWubi 133; SLCC2; .NET CLR 2.0.50727; .NET CLR 3.5.30729; .NET CLR 3.0.30729; Media Center PC 6.0; CIBA; InfoPath.2)";
                request.Method = "GET";
                request.ContentType = "text/json;charset=UTF-8";

                Stream stream = request.GetResponse().GetResponseStream();
                StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);
                strResult = sr.ReadToEnd();

                sr.Close(); stream.Close();
            }
            catch (Exception ex)
            {
                // On any failure the message is logged with the query cut off, and the caller gets
                // an empty string, which it can't tell apart from an empty body.
                LogManager.WriteErrorLog(ex.Message + ",url=" + GetUrlWithoutQuery(Url));
            }

            return strResult;
        }

        /// <summary>
        /// 去掉URL参数部分，避免日志中记录令牌和密码
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private static string GetUrlWithoutQuery(string url)
        {
            if (url == null)
            {
                return "";
            }
            // Everything from the first ? on is dropped, so "a/b?x=1&y=2" logs as a/b; a URL
            // without ? is kept whole.
            int idx = url.IndexOf('?');
            return idx < 0 ? url : url.Substring(0, idx);
        }




        /// <summary>
        /// httppost
        /// </summary>
        /// <param name="Url"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        public static string HttpPost(string Url, string postData)
        {
            string ret = string.Empty;
            try
            {
                if (Url.Contains("https://"))
                {
                    ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(RemoteCertificateValidate);
                }
                Stream newStream = null;
                // Sends postData as a UTF-8 form body. No Timeout is set, so HttpWebRequest's
                // default applies. The result is the response body, or an empty string after a
                // logged failure.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(Url));
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.Proxy = null;

                // The same SessionId-to-token header step as in HttpGet.
                string SessionId = GetUrlParam(Url, "SessionId");
                if (SessionId != null && SessionId != "")
                {
                    request.Headers.Add("token", SessionId);
                }

                byte[] data = Encoding.UTF8.GetBytes(postData);
                request.ContentLength = data.Length;
                newStream = request.GetRequestStream();
                newStream.Write(data, 0, data.Length);
                newStream.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader myreader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                ret = myreader.ReadToEnd();
                myreader.Close();
                response.Close();

                if (newStream != null)
                    newStream.Close();

                // Every successful response body is written to the trace log.
                LogManager.WriteTraceLog("Response Content:" + ret);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// 请求数据 POST STRING
        /// </summary>
        /// <param name="url"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        public static string PostJson(string url, string postData)
        {
            string ret = "";
            try
            {
                if (url.Contains("https://"))
                {
                    ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(RemoteCertificateValidate);
                }
                // Unlike HttpPost, this sends no token header and waits at most 30 seconds;
                // Post2Server carries the session in the query string instead.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

                request.Method = "POST";
                request.Timeout = 30000;
                request.ContentType = "application/json";

                byte[] data = System.Text.Encoding.UTF8.GetBytes(postData);
                request.ContentLength = data.Length;
                // Disposing the stream completes the request body before GetResponse sends it.
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }
                using (StreamReader myreader = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream(), Encoding.UTF8))
                {
                    ret = myreader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex.Message);
            }
            return ret;
        }


        /// <summary>
        /// 证书验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="cert"></param>
        /// <param name="chain"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        private static bool RemoteCertificateValidate(object sender, X509Certificate cert, X509Chain chain, System.Net.Security.SslPolicyErrors error)
        {
            //按系统默认规则校验证书

            return error == System.Net.Security.SslPolicyErrors.None;
        }

        #endregion


        #region 根据GPS点坐标获取地址

        /// <summary>
        /// 根据GPS点坐标获取地址
        /// </summary>
        /// <param name="Pointtype">坐标系</param>
        /// <param name="lat">纬度</param>
        /// <param name="lng">经度</param>
        /// <returns></returns>
        public static string GetAddress(int Pointtype, string lat, string lng)
        {
            // Default result is the raw "lat,lng" text, kept when a lookup fails or returns
            // nothing usable.
            string address = lat + "," + lng;
            try
            {
                // Only the exact text 0 for both values short-circuits; "0.0" still goes on to a
                // lookup.
                if (lat == "0" && lng == "0")
                {
                    return address;
                }

                // Points inside PointConvert's rectangle use the geocoder queried in BD09, and all
                // others the XML reverse geocoder. Text that Double.Parse rejects is caught by the
                // outer handler, which returns the default text.
                if (PointConvert.PolygonIsInCnZone(Double.Parse(lat), Double.Parse(lng)))
                {
                    string url1 = "http://api.map.baidu.com/geocoder/v2/?ak=YOUR_BAIDU_AK&location={0},{1}&output=json&pois=1";

                    //百度坐标

                    double wgsLat;
                    double wgsLng;
                    // The input goes through GCJToBD, so it is treated as GCJ02; the out variables
                    // hold BD09 values despite their names.
                    PointConvert.GCJToBD(Double.Parse(lat), Double.Parse(lng), out wgsLat, out wgsLng);
                   
                    string strRet = HttpGet(string.Format(url1,wgsLat,wgsLng), "");
                    POIModel model = new POIModel();
                    if (strRet != "")
                    {
                        ResultModel bModel = JsonHelper.JsonToObject<ResultModel>(strRet);
                        if (bModel != null && bModel.result != null)
                        {
                            model.addressComponent = bModel.result.addressComponent;
                            model.business = bModel.result.business;
                            model.formatted_address = bModel.result.formatted_address;
                            address = model.formatted_address;

                            // With IsPoiAll set and a points-of-interest list present, up to four
                            // entries are added after "  ;" as "离<Name> <distance>米;". Two entries
                            // A at 120 and B at 300 give "<address>  ;离A 120米;离B 300米;".
                            if (LocalConfig.RunConfig.IsPoiAll)//显示兴趣点
                            {
                                string addressExtend = "  ;";
                                model.pois = new List<Poi>();
                                if (bModel.result.pois != null)
                                {
                                    int cureNum = 0;
                                    foreach (Poi item in bModel.result.pois)
                                    {
                                        if (cureNum >= 4)//最大只显示四个兴趣点
                                        {
                                            break;
                                        }
                                        addressExtend += "离" + item.Name + " " +item.distance.ToString() + "米;";
                                        cureNum++;
                                    }
                                    address += addressExtend;
                                }
                            }
                        }
                    }
                }
                else
                {
                    //openstreetmap,用于国际化地名精确反查
                    try
                    {
                        // Outside the rectangle the raw coordinate text goes into the query
                        // unchanged, with English as the answer language.
                        string openstreetmapurl = "http://nominatim.openstreetmap.org/reverse?format=xml" +
                               "&lat={0}&lon={1}&zoom=18&addressdetails=1&accept-language={2}";
                        string strRet = HttpGet(string.Format(openstreetmapurl, lat, lng, "us-en"), "");
                        //解析XML格式
                        if (strRet != "")
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.LoadXml(strRet);
                            // The whole text of reversegeocode/result becomes the address; if that
                            // node is missing, the "lat,lng" default stays.
                            XmlNode xmlnode = xmlDoc.SelectSingleNode("reversegeocode/result");
                            if (xmlnode != null)
                            {
                                address = xmlnode.InnerText;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // A failure in this branch returns an empty string, while failures
                        // elsewhere return the "lat,lng" default.
                        return "";
                    }
                    
                    return address;
                }
                
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex.Message);
            }
            return address;
        }

        #endregion


        #region 根据GPS纠偏
        /// <summary>
        /// 根据GPS纠偏
        /// </summary>
        /// <param name="lat">纬度</param>
        /// <param name="lng">经度</param>
        /// <param name="MapType">(1)84转百度，(2)84转国测</param>
        /// <returns></returns>
        public static double[] GetCorrect(double lat, double lng, int MapType)
        {
            // Returns {lat, lng}. MapType 1 gives BD09, 2 gives GCJ02, and any other value returns
            // the input unchanged. Outside China's rectangle type 2 also leaves the point
            // unchanged, while type 1 still adds the BD09 shift.
            double[] ret = new double[] { lat, lng };
            try
            {
                double OutLat = 0;
                double OutLng = 0;

                switch (MapType)
                {
                    case (1)://84转百度
                        {
                            PointConvert.WGSToBD(lat, lng, out OutLat, out OutLng);
                            ret[0] = OutLat;
                            ret[1] = OutLng;
                            break;
                        }
                    case (2)://84坐标转国测(高德、腾讯)
                        {
                            PointConvert.WGSToGCJ(lat, lng, out OutLat, out OutLng);
                            ret[0] = OutLat;
                            ret[1] = OutLng;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex.Message);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// 返回规格后的标题
        /// </summary>
        /// <param name="oDvsModel"></param>
        /// <returns></returns>
        public static string GetIDNO(DvsModel oDvsModel)
        {
            // With ServerVersion 2 the plate number is followed by the remark. Otherwise the
            // device number replaces the plate number, still followed by the remark.
            string title = oDvsModel.szVechiNo;
            if (ServerVersion == 2)
            {
                title += oDvsModel.strRemark;
            }
            else
            {
                title = oDvsModel.szIDNO + oDvsModel.strRemark;
            }

            return title;
        }

        /// <summary>
        /// RGB颜色转换为16进制颜色
        /// </summary>
        /// <param name="R"></param>
        /// <param name="G"></param>
        /// <param name="B"></param>
        /// <returns></returns>
        public static string ColorRGBtoHx16(int R, int G, int B)
        {
            // A colour built by FromArgb has no name, so ToHtml gives #RRGGBB: (31, 43, 74)
            // becomes #1F2B4A. A component outside 0–255 throws.
            return ColorTranslator.ToHtml(Color.FromArgb(R, G, B));
        }

        #region Base64

        /// <summary>
        /// Base64编码
        /// </summary>
        /// <param name="Content"></param>
        /// <returns></returns>
        public static string ToBase64String(string Content)
        {
            // Encodes the UTF-8 bytes. On an exception, such as null input, the input itself is
            // returned rather than an encoded string.
            string base64Content = Content;
            try
            {
                Byte[] bt = Encoding.UTF8.GetBytes(Content);
                base64Content = System.Convert.ToBase64String(bt, 0, bt.Length);
            }
            catch (Exception)
            {
            }
            return base64Content;
        }

        /// <summary>
        /// Base64解码
        /// </summary>
        /// <param name="base64Content"></param>
        /// <returns></returns>
        public static string FromBase64String(string base64Content)
        {
            try
            {
                // The Base64 text must decode to UTF-8. Invalid Base64 is logged and yields an
                // empty string.
                byte[] bt = System.Convert.FromBase64String(base64Content);
                return Encoding.UTF8.GetString(bt);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex.Message);
            }
            return "";
        }

        #endregion

        /// <summary>
        /// 格式化时间
        /// </summary>
        /// <param name="strTime"></param>
        /// <returns></returns>
        public static DateTime FormateTime(string strTime) //20170313092737
        {
            // Expects at least twelve digits as yyyyMMddHHmmss. The five inserts step through
            // 2017-0313092737, 2017-03-13092737, "2017-03-13 092737" and "2017-03-13 09:2737" to
            // "2017-03-13 09:27:37", which DateTime.Parse reads with the current culture.
            strTime = strTime.Insert(4, "-");//2017-03-13
            strTime = strTime.Insert(7, "-");
            strTime = strTime.Insert(10, " ");
            strTime = strTime.Insert(13, ":");
            strTime = strTime.Insert(16, ":");
            return DateTime.Parse(strTime);
        }


        /// <summary>
        /// 获取status某一位的值
        /// </summary>
        public static int BIT_GET(int status, int Index)  //假如Status为"0x33333333"，将返回第27个bit位（从左至右）的值（为0）。
        {
            // Index counts from the least significant bit, starting at 0: status 6 (binary 110)
            // with Index 1 gives 1, and with Index 0 gives 0.
            return ((status >> Index) & 1);
        }

        #region 计算两点位置的距离，返回两点的距离，单位 米

        /// <summary>
        /// 角度转弧度
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        private static double rad(double d)
        {
            return d * Math.PI / 180.0;
        }

        /// <summary>
        ///  计算两点位置的距离，返回两点的距离
        /// </summary>
        /// <param name="lat1"></param>
        /// <param name="lng1"></param>
        /// <param name="lat2"></param>
        /// <param name="lng2"></param>
        /// <returns></returns>
        public static double GetDistance(double lat1, double lng1, double lat2, double lng2)
        {
            double radLat1 = rad(lat1);
            double radLat2 = rad(lat2);

            double a = radLat1 - radLat2;
            double b = rad(lng1) - rad(lng2);
            // Haversine formula on a sphere of EARTH_RADIUS kilometres, scaled by 10000 so the
            // rounding below keeps four decimals.
            double result = 2 * Math.Asin(Math.Sqrt(Math.Pow(Math.Sin(a / 2), 2) + Math.Cos(radLat1) * Math.Cos(radLat2) * Math.Pow(Math.Sin(b / 2), 2))) * EARTH_RADIUS * 10000;
            // The result is in kilometres with 0.1 m resolution: two points 0.01° of latitude
            // apart on one meridian give 1.1132.
            return Math.Round(result) / 10000;
        }

        #endregion


        /// <summary>
        /// 度分秒转换为度
        /// </summary>
        /// <param name="Degrees"></param>
        /// <param name="Minutes"></param>
        /// <param name="Seconds"></param>
        /// <returns></returns>
        public static double DegreeMinuteSecond2Degree(double Degrees, double Minutes, double Seconds)
        {
            // Example: 22°, 30′ and 36″ give 22 + 0.5 + 0.01 = 22.51.
            return Degrees + Minutes / 60 + Seconds / 3600;
        }

        /// <summary>
        /// 检测IP及端口是否连通
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="portNum"></param>
        public static bool TelnetServer(string ipAddress, int portNum)
        {
            bool bRet = false;
            // Parse runs before the try, so a malformed address throws to the caller instead of
            // returning false.
            System.Net.IPAddress ServerIp = System.Net.IPAddress.Parse(ipAddress);
            try
            {
                var ipe = new System.Net.IPEndPoint(ServerIp, portNum);
                using (var sct = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork,
                                                               System.Net.Sockets.SocketType.Stream,
                                                               System.Net.Sockets.ProtocolType.Tcp))
                {
                    // A blocking connect on an IPv4 socket with the system's own timeout. Any
                    // failure, including an IPv6 address, is caught and gives false.
                    sct.Connect(ipe);
                    bRet = true;
                    sct.Close();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("连接{0}失败", e);
            }
            return bRet;

        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string UploadRequest(string url, string filePath)
        {
            string strRet = "";
            System.Net.WebClient webClient = new System.Net.WebClient();
            webClient.Proxy = null;
            // Sends the file as a multipart POST and decodes the reply as UTF-8. Errors from
            // WebClient are not caught here.
            byte[] rs = webClient.UploadFile(url, "POST", filePath);
            if (rs != null)
            {
                strRet = Encoding.UTF8.GetString(rs);
            }
            return strRet;
        }

        public static byte[] BitmapToBytes(Bitmap bitmap, int width, int height)
        {
            int bit_channels = 0;
            // Only 24-bit and the three 32-bit RGB formats are handled; any other format returns
            // null before the bitmap is locked.
            switch (bitmap.PixelFormat)
            {
                case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
                    bit_channels = 3;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format32bppRgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppPArgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
                    bit_channels = 4;
                    break;
                default:
                    return null;
            }

            // width and height pick the region from (0, 0), so they must fit inside the bitmap or
            // LockBits throws.
            System.Drawing.Imaging.BitmapData bitmapdata = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, width, height),
                    System.Drawing.Imaging.ImageLockMode.ReadOnly, bitmap.PixelFormat);
            // The output always uses four bytes per pixel, whatever the source depth, with rows
            // packed without padding.
            byte[] data = new byte[width * height * 4];
            unsafe
            {
                byte* scan0 = (byte*)(bitmapdata.Scan0.ToPointer());
                int offset = 0;
                for (int y = 0; y <= (height - 1); ++y)
                {
                    for (int x = 0; x <= (width - 1); ++x)
                    {
                        // Stride includes row padding: a 3-pixel 24-bit row needs 9 bytes, stored
                        // as 12, so row 1 starts at byte 12 and pixel 2 of a row sits 6 bytes in.
                        int pixel_off = (y * bitmapdata.Stride) + (x * bit_channels);

                        // The first three bytes are copied in memory order, which for these GDI+
                        // formats is blue, green, red. Any alpha byte is dropped and the fourth
                        // output byte is set to 0.
                        data[offset + 0] = *(scan0 + pixel_off + 0);
                        data[offset + 1] = *(scan0 + pixel_off + 1);
                        data[offset + 2] = *(scan0 + pixel_off + 2);
                        data[offset + 3] = 0;
                        offset = offset + 4;
                    }
                }
            }

            bitmap.UnlockBits(bitmapdata);
            return data;
        } 


        public static MediaAudioInfo GetMediaAudioInfo(bool bValid, int channel, int rate, string encoding)
        {
            // Audio descriptions always use payload type 111, with bValid stored as 1 or 0 and
            // channel, rate and encoding taken as given.
            return new MediaAudioInfo()
            {
                bValid = bValid ? 1 : 0,
                channel = channel,
                clock_rate = rate,
                encoding_name = encoding,
                payload_type = 111
            };
        }

        public static MediaVideoInfo GetMediaVideoInfo(bool bValid, string encoding)
        {
            // Video descriptions always carry bValid 1, a 90000 clock rate and payload type 96;
            // only the encoding name varies.
            return new MediaVideoInfo()
            {
                bValid = 1,
                clock_rate = 90000,
                payload_type = 96,
                encoding_name = encoding
            };
        }

        /// <summary>
        /// 用户自定义数据，毫秒时间+自定义编号
        /// </summary>
        /// <returns></returns>
        public static int GetUserData()
        {
            Random ran = new Random(4);//基数
            long tk = DateTime.Now.Ticks;
            // The seed ORs the low and high 32 bits of the current tick count, and Next returns a
            // non-negative int. Calls within the same tick draw the same random part, so the
            // counter is what tells them apart.
            int ret = new Random((int)(tk & 0xffffffff) | ((int)(tk >> 32))).Next();//运用tick值作为种子值。
            // The counter used runs from 1 to 99999 on the first pass; once it reaches 100000 it
            // is reset to 0 before use, so later passes run from 0 to 99999.
            if (userDataCount > 99999)
            {
                userDataCount = 0;
            }
            // In the default unchecked context, a sum beyond int.MaxValue wraps to a negative
            // number.
            int retUserData = ret + userDataCount;
            userDataCount++;
            return retUserData;
        }

        /// <summary>
        /// 获取节点状态
        /// </summary>
        /// <param name="nDevType"></param>
        /// <param name="devStatus"></param>
        /// <returns></returns>
        public static NodeStatus GetNodeStatus(DeviceType nDevType, int devStatus)
        {
            // Device types not listed below keep PeopleOffline.
            NodeStatus eNodeStatus = NodeStatus.PeopleOffline;
            switch (nDevType)
            {
                case DeviceType.MultiChannelDev:
                case DeviceType.GB28181:
                    {
                        // Each listed type uses the same codes: 1 is online, 2 is alarm, and
                        // anything else is offline.
                        if (devStatus == 1)
                        {
                            eNodeStatus = NodeStatus.DvsOnline;
                        }
                        else if (devStatus == 2)
                        {
                            eNodeStatus = NodeStatus.DvsAlarm;
                        }
                        else
                        {
                            eNodeStatus = NodeStatus.DvsOffLine;
                        }
                        break;
                    }
                case DeviceType.BwcDev:
                    {
                        if (devStatus == 1)
                        {
                            eNodeStatus = NodeStatus.PeopleOnline;
                        }
                        else if (devStatus == 2)
                        {
                            eNodeStatus = NodeStatus.PeopleAlarm;
                        }
                        else
                        {
                            eNodeStatus = NodeStatus.PeopleOffline;
                        }
                        break;
                    }
                case DeviceType.BwcPcCenter:
                    {
                        if (devStatus == 1)
                        {
                            eNodeStatus = NodeStatus.BwcPcOnline;
                        }
                        else if (devStatus == 2)
                        {
                            eNodeStatus = NodeStatus.BwcPcAlarm;
                        }
                        else
                        {
                            eNodeStatus = NodeStatus.BwcPcOffline;
                        }
                        break;
                    }
                case DeviceType.Gb28181Server:
                    {
                        if (devStatus == 1)
                        {
                            eNodeStatus = NodeStatus.Gb28181ServerOnline;
                        }
                        else if (devStatus == 2)
                        {
                            // For a GB28181 server, alarm status 2 is shown as online, since there
                            // is no alarm state for it.
                            eNodeStatus = NodeStatus.Gb28181ServerOnline;
                        }
                        else
                        {
                            eNodeStatus = NodeStatus.Gb28181ServerOffline;
                        }
                        break;
                    }
                case DeviceType.GPS:
                    {
                        if (devStatus == 1)
                        {
                            eNodeStatus = NodeStatus.GpsJt808DevOnline;
                        }
                        else if (devStatus == 2)
                        {
                            eNodeStatus = NodeStatus.GpsJt808DevAlarm;
                        }
                        else
                        {
                            eNodeStatus = NodeStatus.GpsJt808DevOffline;
                        }
                        break;
                    }
            }
            return eNodeStatus;
        }

        /// <summary>
        /// 获取FTP地址
        /// </summary>
        /// <returns></returns>
        public static string GetFtpWebUrl()
        {
            string url = "http://";
            // Reads oConnecteInfo.ftp before any null test, so both must be set before this is
            // called. ssl picks the scheme and httpPort is used in both cases.
            if (oConnecteInfo.ftp.ssl)
            {
                url = "https://";
            }
            if (oCureLoginModel != null
                && oConnecteInfo != null 
                && oConnecteInfo.ftp != null
                && oCureLoginModel.IpAddress == oConnecteInfo.ftp.private_Ip)
            {
                url += oConnecteInfo.ftp.private_Ip + ":" + oConnecteInfo.ftp.httpPort.ToString();
            }
            else
            {
                //需要考虑外网的情况
                url += oConnecteInfo.ftp.ip + ":" + oConnecteInfo.ftp.httpPort.ToString();
            }
            return url;
        }

        /// <summary>
        /// 返回WEB SERVER连接
        /// </summary>
        /// <returns></returns>
        public static string GetWebApiBaseUrl()
        {
            string url = "";
            // Returns an empty string until the connection info and its webaip entry exist, so a
            // relative "/api/..." path results from the callers below.
            if (Utils.oConnecteInfo != null && Utils.oConnecteInfo.webaip != null)
            {
                string ip = Utils.oConnecteInfo.webaip.ip;
                // Logging in through the web server's private address keeps the private address
                // for API calls, and any other login uses the public ip.
                if (Utils.oCureLoginModel != null && Utils.oCureLoginModel.IpAddress == Utils.oConnecteInfo.webaip.private_Ip)
                {
                    ip = Utils.oConnecteInfo.webaip.private_Ip;
                }
                if (oConnecteInfo.webaip.ssl)
                {
                    url = "https://" + ip + ":" + Utils.oConnecteInfo.webaip.httpsPort.ToString();
                }
                else
                {
                    url = "http://" + ip + ":" + Utils.oConnecteInfo.webaip.port.ToString();
                }
            }

            return url;
        }
        private static string WebAipToken = "";
        /// <summary>
        /// 返回WebApiToken
        /// </summary>
        /// <returns></returns>
        public static string GetWebAipToken(string userName, string password)
        {
            // After the first non-empty token nothing in this class resets it, so every later call
            // reuses it regardless of its arguments.
            if (WebAipToken != null && WebAipToken != "")
            {
                return WebAipToken;
            }
            if (oConnecteInfo != null)
            {
                // Logs in with t=2. A reply whose result is 200 gives the token in Content.
                string url = GetWebApiBaseUrl() + "/api/login?uid=" + userName + "&pwd=" + Utils.Password + "&t=2";
                string strRet = HttpGet(url, "");
                if (strRet != "")
                {
                    WebApiResultModel webFtpModel = JsonHelper.JsonToObject<WebApiResultModel>(strRet);
                    if (webFtpModel!=null && webFtpModel.result == 200)
                    {
                        WebAipToken = webFtpModel.Content.ToString();
                    }
                }
                // If the login fails or returns no token, the token from the connection info is
                // used instead. Without connection info the result stays empty and nothing is
                // cached.
                if (WebAipToken == "")
                {
                    WebAipToken = Utils.oConnecteInfo.token;
                }
            }
            
            return WebAipToken;
        }
        /// <summary>
        /// Get 请求WebAIP
        /// </summary>
        /// <param name="ParmUrl"></param>
        /// <returns></returns>
        public static string GetList(string ParmUrl)
        {
            string strRet = "";
            string url = GetWebApiBaseUrl() + "/api/" + ParmUrl;
            // The session goes after & when ParmUrl already has a query and after ? otherwise, so
            // "dev/list?page=1" becomes <base>/api/dev/list?page=1&SessionId=<token>. HttpGet then
            // also sends that value as the token header.
            if (ParmUrl.Contains("?"))
            {
                url += "&SessionId=" + GetWebAipToken(UserName,Password);
            }
            else
            {
                url += "?SessionId=" + GetWebAipToken(UserName, Password);
            }
            strRet = HttpGet(url, "");
            // Only the relative ParmUrl is logged, not the full URL holding the SessionId.
            LogManager.WriteTraceLog("GetList content:" + strRet + ",url=" + ParmUrl);
            return strRet;
        }

        public static string Post2Server(string ParmUrl, string data)
        {
            // Builds the same SessionId URL as GetList and posts data as JSON through PostJson.
            string url = GetWebApiBaseUrl() + "/api/" + ParmUrl;
            if (ParmUrl.Contains("?"))
            {
                url += "&SessionId=" + GetWebAipToken(UserName, Password);
            }
            else
            {
                url += "?SessionId=" + GetWebAipToken(UserName, Password);
            }
            return PostJson(url, data);
        }

        /// <summary>
        /// 获取URL的同时，获取大小
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static long GetFileContentLength(string url)
        {
            System.Net.HttpWebRequest Myrq = null;
            try
            {
                Myrq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                Myrq.Timeout = 5000;
                Myrq.ReadWriteTimeout = 2000;
                // Only the response headers are fetched, and Abort drops the connection without
                // reading the body, while the length stays readable on the response.
                System.Net.WebResponse webResponse = Myrq.GetResponse();
                Myrq.Abort();
                // ContentLength is -1 when the server sends no length. Any failure, including the
                // 5 s connect or 2 s read limit, returns 0.
                return webResponse.ContentLength;
            }
            catch (Exception)
            {
                if (Myrq != null)
                {
                    Myrq.Abort();
                }
            }
            return 0;
        }

        /// <summary>
        /// 截取视频帧图像
        /// </summary>
        /// <param name="VideoPath"></param>
        /// <param name="SavePicPath"></param>
        public static void SaveViewImg(string VideoPath, string SavePicPath)
        {
            try
            {
                // -itsoffset -1 shifts the input timestamps by one second before reading; one
                // frame is encoded as MJPEG at 320x240 without audio and written raw to
                // SavePicPath.
                string argsValue = " -itsoffset -1  -i \"" + VideoPath + "\" -vcodec mjpeg -vframes 1 -an -f rawvideo -s 320x240 \"" + SavePicPath + "\"";
                Process myprocess = Process.Start(new ProcessStartInfo(Application.StartupPath + "\\" + @"Streamplay\ffmpeg.exe")
                {
                    WindowStyle = ProcessWindowStyle.Hidden,
                    Arguments = argsValue,
                    UseShellExecute = false,
                    RedirectStandardInput = false,
                    CreateNoWindow = true
                });
                // Blocks the calling thread until the external encoder exits. Any exception, such
                // as a missing executable, is swallowed, so callers must check whether the picture
                // file appeared.
                myprocess.WaitForExit();
                myprocess.Close();
                myprocess.Dispose();

            }
            catch (Exception)
            {
            }
        }

        public static short[] toShortArray(byte[] src)
        {

            // Bytes are read in little-endian pairs: {0x34, 0x12} becomes 0x1234. An odd trailing
            // byte is ignored, because count is Length / 2.
            int count = src.Length >> 1;
            short[] dest = new short[count];
            for (int i = 0; i < count; i++)
            {
                dest[i] = (short)(src[i * 2] & 0xff | ((src[2 * i + 1] & 0xff) << 8));
            }

            return dest;
        }
        /// <summary>
        /// 转换音频格式
        /// </summary>
        /// <param name="srcData"></param>
        /// <returns></returns>
        public static Byte[] ShortToByte(Int16[] srcData)
        {
            if (srcData == null)
                return null;

            Byte[] bResult = new Byte[srcData.Length * 2];
            for (int i = 0; i < srcData.Length; i++)
            {
                // The reverse of toShortArray, low byte first. The shift keeps the sign, so -2
                // (0xFFFE) becomes {0xFE, 0xFF}. A null array gives null.
                bResult[i * 2] = (Byte)(srcData[i] & 0xFF);
                bResult[i * 2 + 1] = (Byte)(srcData[i] >> 8);
            }

            return bResult;
        }

        /// <summary>
        /// 获取录像文件命名
        /// </summary>
        /// <param name="DevId"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        public static string GetRecordFileName(string DevId, string extension)
        {
            // The name has the form DevId_000000_yyyyMMdd_HHmmss_N.extension, where N comes from
            // GetUserData, so two recordings of one device started in the same second still get
            // different names.
            return DevId + "_000000_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_" + GetUserData().ToString() + "." + extension;
        }


        #region 两坐标差值

        /// <summary>
        /// Takes longitude before latitude and uses the haversine formula with a radius in metres,
        /// unrounded: points 0.01° of latitude apart give about 1113.19.
        /// </summary>
        public static double Distance(double lng1, double lat1, double lng2, double lat2)
        {
            double a;
            double EARTH_RADIUS = 6378137.0;// 赤道半径
            lat1 = (lat1 * Math.PI) / 180.0;
            lat2 = (lat2 * Math.PI) / 180.0;
            a = lat1 - lat2;
            double b = ((lng1 - lng2) * Math.PI) / 180.0;
            double sa2, sb2;
            sa2 = Math.Sin(a / 2.0);
            sb2 = Math.Sin(b / 2.0);
            return 2 * EARTH_RADIUS * Math.Asin(Math.Sqrt(sa2 * sa2 + Math.Cos(lat1) * Math.Cos(lat2) * sb2 * sb2));
        }

        #endregion

        ///<summary>    
        ///时间转时间戳，毫秒
        ///</summary>
        ///<param name="time">时间</param>
        ///<returns>毫秒时间戳</returns> 
        public static long GetTimeStamp(DateTime time)
        {
            return ConvertDateTimeToInt(time);
        }

        /// <summary>
        /// 时间转时间戳，毫秒
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static Int64 ConvertDateTimeToInt(System.DateTime time)
        { 
            // Subtracts the epoch converted to local time from a local time, giving milliseconds
            // since the Unix epoch: in UTC+8, 08:00:01 local on 1970-01-01 gives 1000.
            return (Int64)(time - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1))).TotalMilliseconds;
        }

        /// <summary>
        /// 时间戳转时间，包含一个毫秒修正量
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        private DateTime ConvertStringToDateTime(string timeStamp)
        {
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Appending four zeros multiplies a millisecond value by 10000, giving 100 ns ticks:
            // "1000" becomes 10000000 ticks, i.e. one second after the local epoch.
            long lTime = long.Parse(timeStamp + "0000");//确保使用毫秒时间
            TimeSpan toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow);
            
        }
        /// <summary>
        /// 测试是否可连接
        /// </summary>
        /// <param name="IpAddr"></param>
        /// <param name="port"></param>
        /// <param name="isIpv6"></param>
        /// <returns></returns>
        public static bool Telnet(string IpAddr, int port, bool isIpv6)
        {
            // Spaces are removed before parsing and the probe waits up to 5 s. Only
            // SocketException is caught, so a FormatException from a malformed address reaches the
            // caller.
            bool retValue = false;
            try
            {
                //检测异常
                retValue = TimeOutSocket.TryConnect(new IPEndPoint(IPAddress.Parse(IpAddr.Replace(" ", "")), port), 5000);// 5 秒超时
            }
            catch (SocketException ex)
            {
                LogManager.WriteErrorLog(ex.ToString());
            }
            return retValue;
        }


        /// <summary>
        /// Jordan算法 判断点是否在电子围栏内部
        /// </summary>
        /// <param name="_listPoints">经纬度坐标列表</param>
        /// <param name="gpsPoint">待检验的点</param>
        /// <returns></returns>
        public static bool IsInFence3(List<locationModel> _listPoints, locationModel gpsPoint)
        {
            // Fewer than three vertices can't enclose anything, so the answer is false.
            int pCount = _listPoints.Count;
            if (pCount < 3)
            {
                return false;
            }
            bool inside = false;
            int i, j;
            // j trails i by one vertex and starts at the last one, so the closing edge from last
            // to first is tested too.
            for (i = 0, j = pCount - 1; i < pCount; j = i++)
            {
                locationModel pPoint = _listPoints[i];
                locationModel jPoint = _listPoints[j];
                // The half-open test (one end below, the other at or above) counts a vertex shared
                // by two edges once and skips horizontal edges, so the division below never
                // divides by zero.
                if ((pPoint.lat < gpsPoint.lat && jPoint.lat >= gpsPoint.lat) ||
                (jPoint.lat < gpsPoint.lat && pPoint.lat >= gpsPoint.lat))
                {
                    // Each edge crossing the point's latitude west of the point flips the result.
                    // In the square (0,0), (0,2), (2,2), (2,0) given as lat,lng, point (1,1)
                    // crosses only the edge at lng 0, so it is inside.
                    if (pPoint.lng + (gpsPoint.lat - pPoint.lat) / (jPoint.lat - pPoint.lat) * (jPoint.lng - pPoint.lng) < gpsPoint.lng)
                    {
                        inside = !inside;
                    }

                }
            }
            return inside;
        }


        /// <summary>
        /// 获取文件实体
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static FileModel GetFileModel(string filePath)
        {
            FileModel fileModel = new FileModel();

            FileInfo file = new FileInfo(filePath);
            if (file != null)
            {
                fileModel.FileName = file.Name;
                // GetFileType reads the extension only when the file exists, so a missing file
                // gets type none, no case below runs, and both paths stay null.
                FileType fileType = GetFileType(filePath);
                fileModel.FileType = fileType;
                switch (fileType)
                {
                    case FileType.video:
                        {
                            fileModel.Mp4FilePath = filePath;
                            // The preview lives under tmpPath with the name lowercased and .mp4
                            // replaced by .jpg. A name containing imp in any case is marked
                            // FileLableType.Akey.
                            fileModel.ImgViewPath = tmpPath + "\\" + file.Name.ToLower().Replace(".mp4", ".jpg");
                            //重要
                            if (fileModel.FileName.ToLower().Contains("imp"))
                            {
                                fileModel.isKeyFile = FileLableType.Akey;
                            }
                            break;
                        }
                    case FileType.video_asf:
                        {
                            fileModel.Mp4FilePath = filePath;
                            fileModel.ImgViewPath = tmpPath + "\\" + file.Name.ToLower().Replace(".asf", ".jpg");
                            //重要
                            if (fileModel.FileName.ToLower().Contains("imp"))
                            {
                                fileModel.isKeyFile = FileLableType.Akey;
                            }

                            break;
                        }
                    case FileType.audio:
                        {
                            fileModel.FileType = FileType.audio;
                            fileModel.ImgViewPath = filePath;
                            fileModel.Mp4FilePath = filePath;
                            break;
                        }
                    case FileType.img:
                        {
                            fileModel.FileType = FileType.img;
                            fileModel.Mp4FilePath = filePath;
                            fileModel.ImgViewPath = filePath;
                            break;
                        }
                }
                // DevId is the text before the first underscore, or the whole name when there is
                // none, because Split always returns at least one element.
                string[] Fields = file.Name.Split('_');
                if (Fields.Length > 0)
                {
                    fileModel.DevId = Fields[0];
                }
                // Creation time is the fallback; a time parsed from the name replaces it only when
                // the name has more than three fields and GetRecordFileTime returns something
                // other than its 1970-01-01 value.
                fileModel.FileDateTime = file.CreationTime;//CreationTime修改最后一次读取后，会覆盖
                if (Fields.Length > 3)
                {
                    DateTime fileTime = GetRecordFileTime(file.Name);
                    if (fileTime != DateTime.Parse("1970-01-01"))
                    {
                        fileModel.FileDateTime = fileTime;
                    }
                }
                return fileModel;

            }
            return null;
        }


        /// <summary>
        /// 根据文件扩展名，返回当前文件类型
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static FileType GetFileType(string filePath)
        {
            FileType fileType = VideoEnum.FileType.none;
            if (File.Exists(filePath))
            {
                FileInfo file = new FileInfo(filePath);
                // The extension is matched after lowercasing: .mp4/.avi give video, .mp3/.wav
                // audio, .jpg/.bmp/.png img, and anything else none.
                switch (file.Extension.ToLower())
                {
                    case ".mp4":
                    case ".avi":
                        fileType = VideoEnum.FileType.video;
                        break;
                    case ".mp3":
                    case ".wav":
                        fileType = VideoEnum.FileType.audio;
                        break;
                    case ".jpg":
                    case ".bmp":
                    case ".png":
                        fileType = VideoEnum.FileType.img;
                        break;
                }
            }
            return fileType;
        }

        /// <summary>
        /// 从远程下载过来的文件，根据命名规则，格式化命名地址 返回时间
        /// 格式：终端ID_008A_20160908_220829_1
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static DateTime GetRecordFileTime(string fileName)
        {
            // 1970-01-01 is the value meaning no time found, and GetFileModel compares against it.
            DateTime recordTime = DateTime.Parse("1970-01-01");
            try
            {
                string[] Fields = fileName.Split('_');//000000_000000_20151204_162948_882.mp4
                // Needs at least five underscore fields, with the fourth exactly eight characters
                // and the fifth six. Fewer fields throw inside the try, and the 1970-01-01 value
                // is returned, as it is when the built date text fails to parse.
                if (Fields[3].Length == 8 && Fields[4].Length == 6)
                {
                    if (!DateTime.TryParse(Fields[3].Substring(0, 4) + "-" + Fields[3].Substring(4, 2) + "-" + Fields[3].Substring(6, 2)
                                                  + " " + Fields[4].Substring(0, 2) + ":" + Fields[4].Substring(2, 2) + ":" + Fields[4].Substring(4, 2), out recordTime))
                    {
                        recordTime = DateTime.Parse("1970-01-01");
                    }
                }
            }
            catch (Exception)
            {
            }
            return recordTime;
        }

        /// <summary>
        /// 规范化路径
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string NormalizePath(string path)
        {
            // The path must be absolute or a file URI for Uri to accept it. The result is the full
            // path without trailing separators, in invariant upper case for comparison: C:\Data\
            // becomes C:\DATA.
            return Path.GetFullPath(new Uri(path).LocalPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).ToUpperInvariant();
        }

        /// <summary>
        /// 返回整型的某一位
        /// 假如Status为"0x33333333"
        /// </summary>
        /// <param name="_Resource"></param>
        /// <param name="_Mask"></param>
        /// <returns></returns>
        public static uint getIntegerSomeBit(uint _Resource, int _Mask)
        {
            // Same as BIT_GET for unsigned values: _Mask is the bit index from the least
            // significant bit.
            return (_Resource >> _Mask) & 1;
        }

        /// <summary>
        /// 设置整型的某一位
        /// flag为true时置1，为false时清0
        /// </summary>
        /// <param name="_Mask"></param>
        /// <param name="a"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static uint setIntegerSomeBit(int _Mask, uint a, bool flag)
        {
            // Sets or clears bit _Mask. With a = 0101 binary, _Mask 1 and true give 0111, and
            // _Mask 2 and false give 0001. C# uses only the low five bits of the shift count, so
            // _Mask 32 acts like 0.
            if (flag)
            {
                int num1 = 1 << _Mask;
                a |= (uint)num1;
            }
            else
            {
                int num1 = ~(1 << _Mask);
                a &= (uint)num1;
            }
            return a;
        }

        /// <summary>
        /// 秒数转化为时分秒
        /// </summary>
        /// <param name="duration"></param>
        /// <returns></returns>
        public static string SecToHhms(int duration)
        {
            // TimeSpan splits the seconds into days, hours, minutes and seconds; days are added
            // back as 24 hours each, so the hour field can pass 23.
            TimeSpan ts = new TimeSpan(0, 0, duration);
            int Day = 0;
            if (ts.Days > 0)
            {
                Day = ts.Days * 24;
            }
            string hms = "";
            if (ts.Hours > 0)
            {
                // 3725 s gives 01:02:05, and 90061 s (one day, 1 h 1 min 1 s) gives 25:01:01.
                hms = string.Format("{0:00}", ts.Hours + Day) + ":" + string.Format("{0:00}", ts.Minutes) + ":" + string.Format("{0:00}", ts.Seconds);
            }
            else if (ts.Hours == 0 && ts.Minutes > 0)
            {
                hms = "00:";
                // With whole days but zero hours, the day hours stand in for the hour field: 86465
                // s gives 24:01:05.
                if (Day > 0)
                {
                    hms = string.Format("{0:00}", ts.Hours + Day) + ":";
                }
                hms += string.Format("{0:00}", ts.Minutes) + ":" + string.Format("{0:00}", ts.Seconds);
            }
            else if (ts.Hours == 0 && ts.Minutes == 0)
            {
                // Under a minute only the seconds vary: 45 gives 00:00:45 and 0 gives 00:00:00.
                hms = "00";
                if (Day > 0)
                {
                    hms = string.Format("{0:00}", ts.Hours + Day);
                }
                hms = hms + ":" + string.Format("{0:00}", "00") + ":" + string.Format("{0:00}", ts.Seconds);
            }
            return hms;
        }

        /// <summary>  
        /// 判断URL文件是否存在  
        /// </summary>  
        /// <param name="url">URL路径</param>  
        /// <returns>bool</returns>  
        public static bool HttpUrlExist(string url)
        {
            // Only a 200 status counts as existing. A WebException, which also covers 404 and
            // other error statuses, gives false, while other exceptions, such as one for a
            // malformed URL, reach the caller.
            bool bRet = false;

            try
            {
                //生成HTTP 请求信息（请求的URL地址、请求协议等）
                HttpWebRequest tWebRequest = (HttpWebRequest)WebRequest.Create(url);
                tWebRequest.UserAgent = null;
                tWebRequest.Method = "GET";

                //阻塞期间内返回HttpWebResponse响应信息
                HttpWebResponse tWebResponse = (HttpWebResponse)tWebRequest.GetResponse();

                if (tWebResponse.StatusCode == HttpStatusCode.OK)//判断HttpWebResponse是否正常响应
                {
                    bRet = true;
                }
                //关闭 tResponse  
                tWebResponse.Close();
            }
            catch (WebException)
            {
                Console.WriteLine("\r\nWebException Raised. The following error occured ");//捕获由系统中发生的网络异常
            }

            return bRet;
        }

        /// <summary>
        /// 计算两个时间的时分秒
        /// </summary>
        /// <param name="dateBegin"></param>
        /// <param name="dateEnd"></param> 
        /// <returns></returns>
        public static string ExecDateDiff(System.DateTime dateBegin, System.DateTime dateEnd)
        {
            TimeSpan tsDateBegin = new System.TimeSpan(dateBegin.Ticks);
            TimeSpan tsDateEnd = new System.TimeSpan(dateEnd.Ticks);

            // Duration makes the difference non-negative, so the order of the two arguments
            // doesn't matter.
            TimeSpan tsDateDiff = tsDateBegin.Subtract(tsDateEnd).Duration();//返回相差ticks值
            // The c format starts with hh:mm:ss for spans under a day, so the first eight
            // characters drop any fraction: 1 h 2 min 3.5 s gives 01:02:03.
            return tsDateDiff.ToString("c").Substring(0, 8);
        }

        /// <summary>
        /// pcm波形数据转为 分贝
        /// </summary>
        /// <returns></returns>
        public static int GetPcmDB(Byte[] pcmdata)
        {
            int db = 0;

            double sumVolume = 0.0;
            double avgVolume = 0.0;
            // Reads signed 16-bit little-endian samples, so the length must be even; an odd length
            // throws on the last missing high byte.
            for (int i = 0; i < pcmdata.Length; i += 2)
            {
                sumVolume += Math.Abs((int)(short)((pcmdata[i + 1] << 8) | pcmdata[i]));
            }
            // Mean absolute amplitude. An empty buffer divides 0 by 0, giving NaN, which fails the
            // test below, so the result is 0.
            avgVolume = sumVolume / (pcmdata.Length / 2);
            if (avgVolume > 0.0)
            {
                // 20·log10 of the mean amplitude, truncated: samples all at ±1000 give 60. Silence
                // stays at 0.
                db = (int)(20.0 * Math.Log10(avgVolume));
            }
            return db;
        }


        /// <summary>
        /// 获取url参数
        /// </summary>
        /// <param name="url"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetUrlParam(string url, string key)
        {
            string sRet = "";
            // Without a ? the index is -1, so the whole URL is scanned.
            int idx = url.IndexOf('?');
            string strUrl = url.Substring(idx + 1);

            // Each match is a word-character name, =, and a value up to the next &; values with no
            // text after = never match.
            Regex re = new Regex(@"(^|&)?(\w+)=([^&]+)(&|$)?", RegexOptions.Compiled);

            foreach (Match m in re.Matches(strUrl))
            {
                // Names compare trimmed and case-insensitively, and the first match wins: key
                // sessionid finds SessionId=T in "x?a=1&SessionId=T" and returns T. A missing key
                // returns an empty string.
                if (m.Result("$2").Trim().ToLower() == key.Trim().ToLower())
                {
                    sRet = m.Result("$3");
                    break;
                }
            }
            return sRet;
        }

        /// <summary>
        /// 拼接出正确的文件URL
        /// </summary>
        /// <param name="oDbFileInfo"></param>
        /// <returns></returns>
        public static string GetUrl(DbFileInfo oDbFileInfo)
        {
            if (oDbFileInfo == null)
            {
                return "";
            }
            // A URL already stored on the record is reused without any new request.
            if (oDbFileInfo.OpenUrl != null && oDbFileInfo.OpenUrl != "")
            {
                return oDbFileInfo.OpenUrl;
            }
            string url = oDbFileInfo.ip + ":" + oDbFileInfo.port.ToString() + "/" + oDbFileInfo.path.Replace("//", "/");
            // For storeType 1 the web API is asked for a signed URL. If that fails at any step,
            // the code falls through to the HTTP address built below.
            if (oDbFileInfo.storeType == 1)//对象存储
            {

                string preUrl = "";

                string StrRet = HttpGet(GetWebApiBaseUrl() + "/api/v1/oss/SignedUrl?token=" + oConnecteInfo.token + "&id=" + oDbFileInfo.id, "");
                if (StrRet != null && StrRet != "")
                {
                    WebResultModel webFtpModel = JsonHelper.JsonToObject<WebResultModel>(StrRet);
                    if (webFtpModel != null && webFtpModel.result == 200)
                    {
                        if (webFtpModel.Content != null)
                        {
                            OssUrlModel ossModel = JsonHelper.JsonToObject<OssUrlModel>(webFtpModel.Content.ToString());
                            if (ossModel != null)
                            {
                                // Preference order: a private HTTP URL containing the login
                                // address, then any public HTTP URL, both returned without
                                // storing.
                                if (!FunctionEx.IsNullOrEmpty(ossModel.httpPrivateUrl)
                                    && ossModel.httpPrivateUrl.Contains(oCureLoginModel.IpAddress))
                                {
                                    preUrl = ossModel.httpPrivateUrl;
                                    return preUrl;
                                }
                                else if (!FunctionEx.IsNullOrEmpty(ossModel.httpPubUrl))
                                {
                                    preUrl = ossModel.httpPubUrl;
                                    return preUrl;
                                }

                                // Only this last choice is stored in OpenUrl, so later calls for
                                // the same record skip the request.
                                if (ossModel.privateUrl.Contains(oCureLoginModel.IpAddress))
                                {
                                    preUrl = ossModel.privateUrl;
                                }
                                else
                                {
                                    preUrl = ossModel.pubUrl;
                                }
                                oDbFileInfo.OpenUrl = preUrl;
                                return preUrl;
                            }
                        }
                    }
                }
            }

            //-------Http服务器------
            if (oCureLoginModel != null 
                && oConnecteInfo != null
                && oConnecteInfo.webaip != null)
            {
                // Logging in through the web server's private address sends file requests there
                // with the web server's port, replacing the record's own ip and port.
                if (oCureLoginModel.IpAddress == oConnecteInfo.webaip.private_Ip)
                {
                    //Webserver使用PrIp
                    url = oConnecteInfo.webaip.private_Ip + ":" + oConnecteInfo.webaip.port.ToString() + "/" + oDbFileInfo.path.Replace("//", "/");
                }
                else
                {
                    // Otherwise the record's own ip and port stay, unless one of them is missing,
                    // in which case the web server's public ip and port are used.
                    if (string.IsNullOrEmpty(oDbFileInfo.ip) || oDbFileInfo.port == 0)
                    {
                        if (oCureLoginModel != null
                            && oConnecteInfo != null
                            && oConnecteInfo.webaip != null)
                        {
                            url = oConnecteInfo.webaip.ip + ":" + oConnecteInfo.webaip.port.ToString() + "/" + oDbFileInfo.path.Replace("//", "/");
                        }
                    }
                }
            }
            url = url.Replace("//", "/");
            url = "http://" + url;
            return url;
        }

        /// <summary>
        /// 获取用户权限
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static bool GetUserRole(string code)
        {
            #region 
            // A super admin is always allowed.
            if (oConnecteInfo != null
                    && oConnecteInfo.userType == UserType.SuperAdmin)
            {
                return true;
            }
            // No user info, a null permission list or an empty permission list all grant every
            // code; only a non-empty list without the code denies it.
            if (oCureUserInfo == null)
            {
                return true;
            }
            if (oCureUserInfo.UserPermission == null)
            {
                return true;
            }
            if (oCureUserInfo.UserPermission.Count == 0)
            {
                return true;
            }
            if (oCureUserInfo.UserPermission.Count(x => x == code) > 0)
            {
                return true;
            }
            #endregion
            return false;
        }

        /// <summary>
        /// 返回unix时间戳
        /// </summary>
        public static long UnixTimeNow()
        {
            // Whole seconds since the Unix epoch, truncated, from UTC, so the local time zone
            // doesn't affect it.
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
        }
    }
}
