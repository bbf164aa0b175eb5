/*
 * Carries the string identifiers used to close one peer's media: peer, device, room and device
 * channel.
 */
namespace Client.Comm.Model
{
    public class ClosePeerModel
    {
        public string peerId { get; set; } // 与其他成员相对应的ID

        public string devId { get; set; } //当下发多次关闭multi时用，后台不需要

        public string roomId { get; set; }//房间ID

        public string channelId { get; set; } // 设备通道号
    }
}
