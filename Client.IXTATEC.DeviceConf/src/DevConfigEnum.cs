/*
 * Holds the numeric codes shared by the configuration layer. CmdType values match the cmd field of
 * device JSON replies and mark each SdkWaperRespone. ResolutionType pairs each resolution code
 * with display text in a Description attribute. TabType numbers configuration tabs, starting from
 * none = 0. The enums are nested in DevConfigEnum, so callers write names such as
 * DevConfigEnum.CmdType.CW_GET_WIFI.
 */
using System;

namespace Client.IXTATEC.DeviceConf
{
    public class DevConfigEnum
    {
        /// <summary>
        /// DoDevConfigRecCb casts the integer cmd of a reply straight to this type, so a code with
        /// no member still becomes a CmdType value and falls to the default case of the switch.
        /// Member order is not numeric order, and a get code is not always one below its set code:
        /// CW_GETOSDONFLY is 523 but CW_SETOSDONFLY is 521, and CW_GETPTZABS is 1089 while
        /// CW_SETPTZABS is 1088.
        /// </summary>
        public enum CmdType
        {
            /// <summary>
            /// An absent data object maps to this value; DoDevConfigRecCb also uses it, together
            /// with the text token, to spot a login reply.
            /// </summary>
            none = 0,
            CW_GETDEVICEINFO = 1,//获取设备信息
            CW_SETDEVICEINFO = 2,//设置设备参数
            CW_SETUSERS = 783,   //设置用户信息
            CW_GETUSERSLIST = 782,  //获取用户列表
            CW_MANAGEDATA = 784,  //用户信息管理
            CW_GETAUDIO = 261,    //获取音频
            CW_SETAUDIO = 262,     //设置音频
            CW_GETVIDEOENCODE = 258,    //获取视频编码参数
            CW_SETVIDEOENCODE_EX = 264,  //设置视频编码参数，该功能需要单独开启。
            CW_GETVIDEO = 515,  //获取视频的显示设置。
            CW_SETVIDEO = 516,//设置视频功能
            CW_GETVIDEOOSD = 517,            //获取视频的OSD参数
            CW_SETVIDEOOSD = 518,  //设置视频的OSP叠加。
            CW_GETOSDONFLY = 523,  //获取视频OSD截加数据。协议参考附件1
            CW_SETOSDONFLY = 521,  //设置截加的OSD。
            CW_GETCAMERALENSSTATUS = 1046,  //获取相机外设相关信息
            CW_SETCAMERAZOOM = 1043,  //设置飞机摄像头的灵敏度参数
            CW_GET_NETWORKINFO = 2089,   // 获取Nand的无线相关配置
            CW_SNAPPIC = 1538,    //抓拍图片
            CW_MANUAL_RECORD = 1554,    //手动录像
            CW_MANUAL_RECORD_EX = 1556,  //手动录像：M6S车载特有。
            CW_GETRECORD_INFO = 1844,   //获取录像信息:执行后拿到单位是分钟
            CW_GETSDFILE = 1541,   //SD卡文件管理
            CW_DELSDFILE = 1544,   //删除SD卡文件
            CW_SET_UDISK = 2073,   //格式SDU
            CW_GETTIME = 780,    //获取系统时间
            CW_SETTIME = 781,   //设置系统时间
            CW_GET_UI = 2068,    //获取企业信息及二维码
            CW_SET_UI = 2069,   //设置企业信息
            CW_GETRECORDPARAM = 1539,   //获取录像参数
            CW_SETRECORDPARAM = 1540,    //设置录像参数
            CW_GET_DEWARP_PARAM = 1792,   //获取矫正参数
            CW_SET_DEWARP_PARAM = 1793,    //设置矫正参数
            CW_GETNETWORKPROTOCOL = 773,  //导播传输协议配置
            CW_SETNETWORKPROTOCOL = 774,    //设置导播传输协议
            CW_GET_GB28181_PROXY_INFO = 912, // 获取GB 28181代理配置
            CW_SET_GB28181_PROXY_INFO = 913, // 设置GB 28181代理配置
            CW_GET_PLATFORMPARAM = 960,  // 获取中心端参数
            CW_SET_PLATFORMPARAM = 961,   // 设置中心端参数
            CW_GETPTZABS = 1089,  // 获取拉流镜头信息
            CW_SETPTZABS = 1088,   // 设置拉流镜头信息
            CW_GET_GPS = 2059,   //获取GPS
            CW_SET_GPS = 2060,   //设置GPS参数
            CW_CREATE_CUSTOMFILE = 1560,   //开创新文件
            CW_SEARCH_DIRECTORY = 1561,    //搜索事件点
            CW_CALLPTZ3D = 1039,    //3D云台控制
            CW_GET_WIFI = 2057,   //获取wifi数据
            CW_SET_WIFI = 2058,   //设置wifi
            CW_GET_LTE = 2061,   //获取4G
            CW_SET_LTE = 2062,   //设置4G

            /// <summary>
            /// DoDevConfigRecCb assigns this itself when it recognizes a login reply, whose
            /// data.cmd is none; 65535 is 0xFFFF, the largest unsigned 16-bit value.
            /// </summary>
            LOGIN = 65535  //设备登录信息
       
    };




        /// <summary>
        /// 分辨率的选择
        /// </summary>
        public enum ResolutionType
        {
            /// <summary>
            /// Each Description holds the display text for its member; it is read through
            /// reflection on the enum field, since ToString returns the member name, such as
            /// AV_VIDEO_QCIF.
            /// </summary>
            [System.ComponentModel.Description("176 x 144")]
            AV_VIDEO_QCIF = 1,		// 176 x 144
            [System.ComponentModel.Description("320 x 240")]
            AV_VIDEO_QVGA = 2,		// 320 x 240
            [System.ComponentModel.Description("352 x 240")]
            AV_VIDEO_SIF = 3,		// 352 x 240
            [System.ComponentModel.Description("352 x 288")]
            AV_VIDEO_CIF = 4,		// 352 x 288
            [System.ComponentModel.Description("640 x 480")]
            AV_VIDEO_VGA = 5,		// 640 x 480
            [System.ComponentModel.Description("720 x 480")]
            AV_VIDEO_480P = 6,		// 720 x 480
            [System.ComponentModel.Description("720 X 480 I")]
            AV_VIDEO_480I = 7,		// 720 X 480 I
            [System.ComponentModel.Description("720 x 576")]
            AV_VIDEO_576P = 8,		// 720 x 576
            [System.ComponentModel.Description("720 X 576 I")]
            AV_VIDEO_576I = 9,		// 720 X 576 I
            [System.ComponentModel.Description("1280 x 720")]
            AV_VIDEO_720P = 10,	// 1280 x 720
            [System.ComponentModel.Description("1280 x 960")]
            AV_VIDEO_SXGA = 11,	// 1280 x 960 
            [System.ComponentModel.Description("1600 x 1200")]
            AV_VIDEO_UXGA = 12,	// 1600 x 1200
            [System.ComponentModel.Description("1920 x 1080")]
            AV_VIDEO_1080P = 13,	// 1920 x 1080
            [System.ComponentModel.Description("2048 X 1536")]
            AV_VIDEO_3MP = 14,	// 2048 X 1536
            [System.ComponentModel.Description("2688 X 1512 4MP")]
            AV_VIDEO_4MP = 15,	// 2688 X 1512 4MP
            /// <summary>
            /// Unlike every other member, the 4K text gives no pixel size.
            /// </summary>
            [System.ComponentModel.Description("4K")]
            AV_VIDEO_4K = 16,		// 4K
            [System.ComponentModel.Description("2592 X 1944 5MP")]
            AV_VIDEO_5MP = 17,		// 2592 X 1944 5MP
        };






        /// <summary>
        /// Members run from none = 0 to decode = 6 without gaps, so a cast from an int lands on a
        /// named member only for 0 to 6.
        /// </summary>
        public enum TabType
        {
            none = 0,  

            Version = 1,  //版本未使用

            wifi = 2, //wifi

            companyName = 3, //公司名称

            center = 4, //平台

            time = 5, //时间

            decode = 6,  //码流配置
        };
    }
}
