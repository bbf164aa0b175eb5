using System.Windows.Forms;

namespace Client.Video.UI
{
    /// <summary>
    /// 全屏窗口: a borderless window that takes over a video control (the video grid, or the
    /// playback picture of the file manager) until Esc or ExitWinFullScreen closes it. The caller
    /// puts the control back on FormClosed.
    /// </summary>
    public partial class frmFullScreen : Form
    {
        public frmFullScreen(Control ctrl)
        {
            InitializeComponent();
            if (ctrl != null)
            {
                this.panel_Main.Controls.Add(ctrl);
                ctrl.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// 退出全屏
        /// </summary>
        public void ExitWinFullScreen()
        {
            this.Close();
        }

        private void frmFullScreen_Load(object sender, System.EventArgs e)
        {
            // A caller that gives bounds (StartPosition Manual) covers that window only; otherwise
            // the whole screen is used.
            if (this.StartPosition != FormStartPosition.Manual)
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        private void frmFullScreen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                ExitWinFullScreen();
            }
        }
    }
}
