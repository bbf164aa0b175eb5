/*
 * Describes a group by id, name, integer type, parent group id and room id, plus the EnterId
 * documented below.
 */
namespace Client.Devices.MCS8.Model
{
    public class GroupModel
    {
        public int Id { get; set; }
        public string GroupName { get; set; }
        public int GroupType { get; set; }
        public int PGroupId { get; set; }
        public string roomId { get; set; }
        /// <summary>
        /// 上线就会设置进入组Id
        /// </summary>
        public int EnterId { get; set; }
    }
}
