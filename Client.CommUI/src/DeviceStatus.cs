namespace Client.CommUI
{
    /// <summary>
    /// Online state of a device as the platform reports it (DevStatus.Status, DvsModel.nOnline).
    /// </summary>
    public enum DeviceStatus
    {
        Offline_0 = 0,
        Online_1 = 1,
        LOGINED_2 = 2,
    }
}
