using LibVLCSharp.Shared;

namespace Client.VlcPlayer
{
    /// <summary>
    /// Plays a stream address (http, rtsp, ...) the way UC_LocalPlayer plays a file.
    /// </summary>
    public partial class UC_UrlPlayer : UC_LocalPlayer
    {
        public UC_UrlPlayer()
        {
            InitializeComponent();
        }

        public new void play(string videoFilePath)
        {
            Play(videoFilePath, FromType.FromLocation);
        }
    }
}
