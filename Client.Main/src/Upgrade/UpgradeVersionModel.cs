namespace Client.Upgrade
{
    /// <summary>
    /// Reply data of the platform's getClientVersion: the newest client version it offers and
    /// where its package is downloaded from. An empty object means no client package is offered.
    /// </summary>
    public class UpgradeVersionModel
    {
        public string version { get; set; }
        public string url { get; set; }
        public string desc { get; set; }
    }
}
