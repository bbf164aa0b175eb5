namespace Client.Config.Devices.model
{
    /// <summary>
    /// Weekly schedule with one string per day; every day starts as a string of 23 zero characters,
    /// so an unedited TimeModel carries no active time.
    /// </summary>
    public class TimeModel
    {
        /// <summary>
        /// 周一
        /// </summary>
        public string mon = "00000000000000000000000";
        /// <summary>
        /// 周二
        /// </summary>
        public string tues = "00000000000000000000000";
        /// <summary>
        /// 周三
        /// </summary>
        public string wed = "00000000000000000000000";
        /// <summary>
        /// 周四
        /// </summary>
        public string thur = "00000000000000000000000";
        /// <summary>
        /// 周五
        /// </summary>
        public string fri = "00000000000000000000000";
        /// <summary>
        /// 周六
        /// </summary>
        public string sat = "00000000000000000000000";
        /// <summary>
        /// 周日
        /// </summary>
        public string sun = "00000000000000000000000";
    }
}
