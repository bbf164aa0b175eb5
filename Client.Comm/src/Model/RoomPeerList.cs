/*
 * Lists the peers of one room along with its group types. Each PeerModel gives an id, a device id
 * and a Creator marker.
 */
using System.Collections.Generic;

namespace Client.Comm.Model
{
    public class RoomPeerList
    {
        public string roomId { get; set; }
        public int TemGroupType { get; set; }
        public int GroupType { get; set; }
        public List<PeerModel> peerList { get; set; }
    }
    public class PeerModel
    {
        public string id { get; set; }
        public string devId { get; set; }//视频设备ID
        public string Creator { get; set; }//创建人 用于表示是否默认成员 1 代表创建人 在呼叫时为默认成员
    }
}
