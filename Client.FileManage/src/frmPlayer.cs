/*
 * Hosts one of two players in a panel below a 30-pixel top strip: a URL player for Remote or a
 * local-file player for Local, chosen once on Load from bPlayerType. The panel follows the form's
 * size through Resize, and FormClosing stops whichever player was created.
 */
using Client.Comm.Model;
using Client.VlcPlayer;
using System;
using System.Drawing;
using System.Windows.Forms;
using WinForm.UI.Forms;

namespace Client.FileManage
{
    /// <summary>
    /// 播放一个文件：Remote 是平台文件(VideoFilePath 为URL，oDbFileInfo 为它的记录)，Local 是本地文件路径。
    /// 在 Show 之前设好 VideoFilePath 和 bPlayerType。
    /// </summary>
    public partial class frmPlayer : BaseForm
    {
        public enum PlayerType
        {
            Remote,
            Local
        }

        /// <summary>
        /// Only read for Remote; when it is null the title stays VideoFilePath.
        /// </summary>
        public DbFileInfo oDbFileInfo;
        public string VideoFilePath = "";
        public PlayerType bPlayerType = PlayerType.Remote;

        private UC_UrlPlayer ucUrlPlayer;
        private UC_LocalPlayer ucLocalPlayer;
        private int topHeight = 30;

        public frmPlayer()
        {
            InitializeComponent();
        }

        private void frmPlayer_Load(object sender, EventArgs e)
        {
            // Sizing runs before Resize is hooked up, so the panel fits the form's current size at
            // once rather than after the first resize.
            ReContentSize();
            this.Resize += new EventHandler(this.frmPlayer_Resize);
            this.Text = VideoFilePath;
            if (bPlayerType == PlayerType.Remote)
            {
                if (oDbFileInfo != null)
                {
                    this.Text = CustomAdaptor.GetFileName(oDbFileInfo.path);
                }
                ucUrlPlayer = new UC_UrlPlayer();
                pnlContent.Controls.Add(ucUrlPlayer);
                ucUrlPlayer.Dock = DockStyle.Fill;
                ucUrlPlayer.play(VideoFilePath);
            }
            else
            {
                // UC_LocalPlayer 在自己的 Load 里开始播放 VideoFilePath
                ucLocalPlayer = new UC_LocalPlayer();
                ucLocalPlayer.VideoFilePath = VideoFilePath;
                pnlContent.Controls.Add(ucLocalPlayer);
                ucLocalPlayer.Dock = DockStyle.Fill;
            }
        }

        private void frmPlayer_Resize(object sender, EventArgs e)
        {
            ReContentSize();
        }

        public void ReContentSize()
        {
            this.pnlContent.Location = new Point(2, topHeight);
            // Width and Height are the form's outer size, so a 1003x600 form gives a panel at
            // (2,30) of 999x568: 2 pixels off each side and the bottom, 30 off the top.
            this.pnlContent.Size = new Size(this.Width - 4, this.Height - topHeight - 2);
        }

        private void frmPlayer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both are checked because only the one matching bPlayerType was created.
            if (ucUrlPlayer != null)
            {
                ucUrlPlayer.Stop();
            }
            if (ucLocalPlayer != null)
            {
                ucLocalPlayer.Close();
            }
        }
    }
}
