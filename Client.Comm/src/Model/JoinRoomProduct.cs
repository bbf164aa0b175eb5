/*
 * Describes joining a room: room id, creator, talk group type and the devices involved.
 */
using Client.Comm;
using System.Collections.Generic;

namespace Client.Comm.Model
{
    public class JoinRoomProduct
    {
        public string roomId { get; set; }

        public List<string> DevList { get; set; }
        
        public string creatorId { get; set; }

        public string creatorName { get; set; }

        public VideoEnum.TalkGroupType TalkGroupType { get; set; }

        /// <summary>
        /// DevList holds device ids as strings and devList holds DvsModel objects; the two names
        /// differ only by case.
        /// </summary>
        public List<DvsModel> devList { get; set; }
    }
}
