namespace Client.Comm.Devices.model
{
    /// <summary>
    /// Device models as numbered in VideoEnum.DeviceType (callers cast one to the other through
    /// int).
    /// </summary>
    public enum DEVICE_MODEL
    {
        /// <summary>
        /// Mobile (vehicle) DVR: the multi-channel device.
        /// </summary>
        DEV_MODEL_MOBILEMAN = (int)VideoEnum.DeviceType.MultiChannelDev,
        DEV_MODEL_GBT28181 = (int)VideoEnum.DeviceType.GB28181
    }

    /// <summary>
    /// Events of the data centre, numbered as the EventCallBackModelType the client library
    /// raises for them.
    /// </summary>
    public enum DataCenterEventType
    {
        /// <summary>
        /// Result of a device upgrade (ModelEx is a ResponseStatus).
        /// </summary>
        UpgradeStatus = (int)VideoEnum.EventCallBackModelType.MCS8_DEV_UPGRADE_RESPONSE
    }
}
