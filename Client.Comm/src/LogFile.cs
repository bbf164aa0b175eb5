namespace Client.Comm
{
    /// <summary>
    /// Log日志类型
    /// </summary>
    public enum LogFile
    {
        /// <summary>
        /// 通用LOG
        /// </summary>
        Trace=0,
        /// <summary>
        /// 警告日志
        /// </summary>
        Warning=1,
        /// <summary>
        /// Values are fixed explicitly, so reordering the members does not change their numbers.
        /// </summary>
        Error=2,
        SQL=3
    }
}
