using System.Collections.Generic;

namespace Client.Comm.Model
{
    /// <summary>
    /// Error reply carried over the WebSocket channel; error holds the code and message the text.
    /// </summary>
    public class WebSocketResponseErrorModel
    {
        public int error { get; set; }

        public string message { get; set; }
    }


    /// <summary>
    /// 开始工作、结束工作
    /// </summary>
    public class WorkNoModel
    {
        /// <summary>
        /// Devices the start-work or end-work command applies to; an empty list targets no device.
        /// </summary>
        public List<string> devList { get; set; }

        /// <summary>
        /// 任务编号
        /// </summary>
        public string workNo { get; set; }

        /// <summary>
        /// 案编号
        /// </summary>
        public string caseNo { get; set; }

        /// <summary>
        /// 任务名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 任务描述
        /// </summary>
        public string des { get; set; }

    }
}
