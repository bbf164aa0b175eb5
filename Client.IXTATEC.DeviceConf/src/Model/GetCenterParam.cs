namespace Client.IXTATEC.DeviceConf.Model
{
    /// <summary>
    /// Centre-platform (Babelstar) connection of a device: read with CW_GET_PLATFORMPARAM and
    /// written back with CW_SET_PLATFORMPARAM. A reply holding the three Babelstar keys is parsed
    /// into this model.
    /// </summary>
    public class GetCenterParam
    {
        public int cmd { get; set; }

        public long token { get; set; }

        /// <summary>
        /// 1 connects the device to the platform, 0 does not.
        /// </summary>
        public int Babelstar { get; set; }

        public string BabelstarAddress { get; set; }

        public int BabelstarPort { get; set; }
    }
}
