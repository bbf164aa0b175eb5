/*
 * Hosts a VLC player control that fills this control and starts playing VideoFilePath when the
 * control loads. Close stops that player, if one has been created.
 */
using System;
using System.Windows.Forms;
using Client.Comm.Model;
using Client.Comm.Language;
using Client.VlcPlayer;
using DevComponents.DotNetBar;

namespace Client.FileManage
{
    public partial class UC_LocalPlayer : UserControl
    {
        /// <summary>
        /// Read once in the Load handler, so it must be set before the control is first shown.
        /// </summary>
        public string VideoFilePath = "";
        /// <summary>
        /// Created only in the Load handler, so calling Close before then does nothing.
        /// </summary>
        Client.VlcPlayer.UC_LocalPlayer ucVideoPlayer=null;
        public UC_LocalPlayer()
        {
            InitializeComponent();
            InitLanguage();
        }
        public void InitLanguage()
        {
        }

        private void UC_LocalPlayer_Load(object sender, EventArgs e)
        {
            ucVideoPlayer = new Client.VlcPlayer.UC_LocalPlayer();
            this.Controls.Add(ucVideoPlayer);
            ucVideoPlayer.Dock = DockStyle.Fill;
            ucVideoPlayer.play(VideoFilePath);
        }

        public void Close()
        {
            if (ucVideoPlayer != null)
            {
                ucVideoPlayer.Stop();
            }
        }
    }
}
