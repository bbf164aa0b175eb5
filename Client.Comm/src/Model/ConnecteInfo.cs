/*
 * Holds the connection settings for a client session: user and group identity, media server public
 * and private addresses and ports, a token and an HTTP proxy. Nested blocks describe the FTP, web
 * API and download servers. These nested objects stay null until assigned.
 */
using Client.Comm;

namespace Client.Comm.Model
{
    public class ConnecteInfo
    {
        public string defaultGroup { get; set; }

        public string GroupType { get; set; }

        public string userName { get; set; }

        public string devid { get; set; }

        public int groupId { get; set; }

        public string name { get; set; }

        public string clientName { get; set; }

        public string mediaIp { get; set; }

        public string MediaPrivateIp { get; set; }

        public int mediaPort { get; set; }

        /// <summary>
        /// iceUdpPort and mediaSslPort are strings while mediaPort is an int, so callers must parse
        /// these two before using them as ports.
        /// </summary>
        public string iceUdpPort { get; set; }

        public string token { get; set; }

        public string mediaHttpProxy { get; set; }

        public string mediaSslPort { get; set; }

        public FtpModel ftp { get; set; }

        public WebAipModel webaip { get; set; }

        public DownLoadServer downloadServer { get; set; }

        public VideoEnum.UserType userType { get; set; }

        /// <summary>
        /// 登录多用户，准对PDT视频模块登录
        /// </summary>
        public bool MultLogin { get; set; }

        /// <summary>
        /// 是否开启TCP链接，客户端在位置上使用
        /// </summary>
        public bool EnableTcp { get; set; }

        /// <summary>
        /// ip and private_Ip are kept side by side, so a caller can pick the public or the private
        /// FTP address; the credentials and ssl flag apply to both.
        /// </summary>
        public class FtpModel {

            public string ip { get; set; }

            public string private_Ip { get; set; }

            public int port { get; set; }

            public string usr { get; set; }

            public string pwd { get; set; }

            public string path { get; set; }

            public bool ssl { get; set; }

            /// <summary>
            /// 用于ftp局域网Http访问
            /// </summary>
            public int httpPort { get; set; }
        }

        /// <summary>
        /// Keeps a plain port and an httpsPort next to the ssl flag, with public and private
        /// addresses, as FtpModel does.
        /// </summary>
        public class WebAipModel
        {
            public string ip { get; set; }

            public string private_Ip { get; set; }

            public int port { get; set; }

            public int httpsPort { get; set; }

            public bool ssl { get; set; }

            public string httpProxy { get; set; }
        }

        /// <summary>
        /// port and httpPort are public fields with initializers, so each new instance holds 7716
        /// and 7715 until overwritten; ip starts null.
        /// </summary>
        public class DownLoadServer
        {
            public string ip { get; set; }

            public int port = 7716;

            public int httpPort = 7715;
        }
    }
}
