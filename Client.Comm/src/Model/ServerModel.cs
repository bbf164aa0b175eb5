using Client.Comm.Model;

namespace Client.Comm.Model
{
    /// <summary>
    /// 服务数据模型
    /// </summary>
    public class ServerModel
    {
        /// <summary>
        /// IP地址
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 服务类型
        /// </summary>
        public string ServerType { get; set; }
        /// <summary>
        /// 服务名称
        /// </summary>
        public string ServerTypeName { get; set; }

        /// <summary>
        /// 分组
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 0 failed, 1 connected, -1 closed, -2 connecting or dropped.
        /// </summary>
        public int Status = 0; // 用于判断是否连接成功  0  失败  1  成功  -1  关闭  -2 连接中 断开

        /// <summary>
        /// 是否记住密码
        /// </summary>
        public bool isSavePassword { get; set; }
        /// <summary>
        /// 是否默认服务
        /// </summary>
        public bool isDefault { get; set; }
        /// <summary>
        /// 是否自动登录
        /// </summary>
        public bool isAutoLogin { get; set; }

        public string DevId { get; set; }

        public string ShowText { get; set; }

        /// <summary>
        /// Combo boxes show ShowText, so it must be set or the entry shows as blank.
        /// </summary>
        public override string ToString()
        {
            return ShowText;
        }

        /// <summary>
        /// When true the connection uses TLS; it is a field, so it is serialized along with the
        /// rest.
        /// </summary>
        public bool isSSL;


        /// <summary>
        /// Shallow copy: string fields are immutable, so editing the copy leaves the original
        /// intact.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }


    }
}
