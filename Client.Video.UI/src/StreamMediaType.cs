using Client.Devices.MCS8.StreamPalyer;

namespace Client.Video.UI
{
    /// <summary>
    /// Stream kinds as the int streamType of a media request (RequestMedia), numbered like
    /// Player.StreamType.
    /// </summary>
    public class StreamMediaType
    {
        public const int LiveView = (int)Player.StreamType.LiveView;
    }
}
