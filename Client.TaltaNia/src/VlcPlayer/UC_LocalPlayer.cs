using System;
using System.Windows.Forms;
using LibVLCSharp.Shared;

namespace Client.VlcPlayer
{
    /// <summary>
    /// Plays a local video file inside this control through libvlc (LibVLCSharp): the video is
    /// drawn into the control's window (Hwnd on Windows, X window under Mono on Linux).
    /// </summary>
    public partial class UC_LocalPlayer : UserControl
    {
        private static LibVLC oLibVLC;
        private MediaPlayer oMediaPlayer;

        public UC_LocalPlayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The program builds its file paths with backslashes; libvlc opens the path as given, so
        /// they become the platform's separator (no change on Windows).
        /// </summary>
        public void play(string videoFilePath)
        {
            Play(videoFilePath.Replace('\\', System.IO.Path.DirectorySeparatorChar), FromType.FromPath);
        }

        /// <summary>
        /// Xlib is kept out of libvlc under X11: its Xlib outputs crash next to Mono's own X client.
        /// </summary>
        protected void Play(string mrl, FromType bFromType)
        {
            if (oLibVLC == null)
            {
                Core.Initialize();
                oLibVLC = Environment.OSVersion.Platform == PlatformID.Unix ? new LibVLC("--no-xlib") : new LibVLC();
            }
            if (oMediaPlayer == null)
            {
                oMediaPlayer = new MediaPlayer(oLibVLC);
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    oMediaPlayer.XWindow = (uint)this.Handle.ToInt64();
                }
                else
                {
                    oMediaPlayer.Hwnd = this.Handle;
                }
            }
            using (Media oMedia = new Media(oLibVLC, mrl, bFromType))
            {
                oMediaPlayer.Play(oMedia);
            }
        }

        public void Stop()
        {
            if (oMediaPlayer != null)
            {
                oMediaPlayer.Stop();
            }
        }
    }
}
