/*
 * Pairs a room id with one device id.
 */
namespace Client.Comm.Model
{
    public class RoomPeerModel
    {
        public string roomId { get; set; }
        public string devId { get; set; }
    }
}
