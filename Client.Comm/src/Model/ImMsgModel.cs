/*
 * Carries one instant message: scene, sender, time as text, client type, target, message type and
 * content.
 */
using System.Collections.Generic;
using System.Linq;

namespace Client.Comm.Model
{
    public class ImMsgModel
    {
        public string scene { get; set; }

        /// <summary>
        /// A list, so one message can name several recipients; it is null until assigned.
        /// </summary>
        public List<string> to { get; set; }

        public string from{ get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public string time { get; set; }

        public string fromClientType { get; set; }

        public string target { get; set; }

        public string type { get; set; }

        public string content { get; set; }
    }
}
