namespace Client.Comm.Model
{
    /// <summary>
    /// Group node. pGroupId refers to the parent group's GroupId; Id is the group's id as the
    /// platform sends it (and answers when a group is saved), read by the tree as GroupId;
    /// EnterId the group a member entered.
    /// </summary>
    public class GroupModel
    {
        public int Id { get; set; }
        public int GroupId { get { return Id; } set { Id = value; } }
        public string GroupName { get; set; }
        public int GroupType { get; set; }
        public int pGroupId { get; set; }
        public string roomId { get; set; }
        /// <summary>
        /// 上线就会设置进入组Id
        /// </summary>
        public int EnterId { get; set; }
        /// <summary>
        /// 国标域的服务编码
        /// </summary>
        public string ServerCode { get; set; }
        /// <summary>
        /// 排序，大的在前
        /// </summary>
        public int sort { get; set; }
    }
}
