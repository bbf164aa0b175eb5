/*
 * Moves a playback control's video picture into a separate full-screen form and puts it back when
 * that form closes. EnterFullScreen records the control and its parent, creates frmFullScreen
 * around picVideo, and shows it either modally or positioned over a given form. Closing the form
 * runs the FormClosed handler, which restores the control into its parent and the picture into its
 * panel. ExsitFullScreen asks the open form to leave full screen. The fields hold one control and
 * one form at a time.
 */
using System;
using System.Windows.Forms;
using Client.Video.UI;

namespace Client.FileManage.fullScreen
{
    /// <summary>
    /// 全屏控件
    /// </summary>
    public class FullScreen : IDisposable
    {

        /// <summary>
        /// 视频父控件
        /// </summary>
        private System.Windows.Forms.Control _parent;

        /// <summary>
        /// 视频显示展示控件
        /// </summary>
        private UC_DevPlayBack _ucWindow;


        /// <summary>
        /// 全屏Form
        /// </summary>
        private frmFullScreen _frmFullScreen;
        /// <summary>
        /// 窗口全屏关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _frmFullScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The control and its picture are put back only from this handler, when the form
            // closes.
            _ucWindow.IsFullScreen();

            // 清理全屏连接
            CleanFullScreen();
        }

        private void btn_Click(object sender, EventArgs e)
        {
            ExsitFullScreen();
        }


        // < 清理全屏
        private void CleanFullScreen()
        {
            //窗口退出

            _parent.Controls.Clear();
            // Puts the playback control back into its emptied parent, filling it, and clears the
            // flag that EnterFullScreen set. It then moves picVideo from the full-screen panel
            // back into pnlShowVideo and reapplies the display size from isRealVideoSize.
            _parent.Controls.Add(_ucWindow);
            _ucWindow.Dock = DockStyle.Fill;
            _ucWindow.IsWinFullScreen = false;

            _frmFullScreen.panel_Main.Controls.Clear();
            _ucWindow.pnlShowVideo.Controls.Add(_ucWindow.picVideo);//将PictureBox控件加回到父控件
            _ucWindow.SetDisplaySize(!_ucWindow.isRealVideoSize);

        }


        private void CreatePopupForm()
        {

        }



        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            // The parent and playback controls are the caller's: this class received them rather
            // than created them, so it only lets go of them.
            _parent = null;
            _ucWindow = null;

            if (_frmFullScreen != null)
            {
                _frmFullScreen.Dispose();
                _frmFullScreen = null;
            }
        }

        // < 进入全屏
        public bool EnterFullScreen(UC_DevPlayBack ctrl)
        {
            // Returns true without creating a form if the control is already marked full screen.
            // ShowDialog blocks until the form closes, so by the time this returns true the
            // FormClosed handler has already restored the layout.
            try
            {
                if (ctrl == null)
                    return false;
                ctrl.IsFullScreen();
                _parent = ctrl.Parent;
                _ucWindow = ctrl;

                if (_ucWindow == null)
                    return false;

                if (_ucWindow.IsWinFullScreen == true)
                {
                    return true;
                }


                _frmFullScreen = new frmFullScreen(_ucWindow.picVideo);
                _frmFullScreen.FormClosed += new FormClosedEventHandler(_frmFullScreen_FormClosed);//_frmFullScreen关闭时，picVideo 加回到其父控件当中

                // The flag was false at this point, so this sets it to true; CleanFullScreen sets
                // it back.
                _ucWindow.IsWinFullScreen = !_ucWindow.IsWinFullScreen;
                _frmFullScreen.ShowInTaskbar = false;
                _frmFullScreen.ShowDialog();
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        // <进入全屏 窗口最大化

        public bool EnterFullScreen(UC_DevPlayBack ctrl, Form frm)
        {
            // Modeless variant: the parent's controls are cleared first, the form takes the bounds
            // of frm when one is given, and Show returns at once, so the layout is restored later
            // when the form closes.
            try
            {
                if (ctrl == null)
                    return false;
                ctrl.IsFullScreen();
                _parent = ctrl.Parent;
                _ucWindow = ctrl;

                if (_ucWindow == null)
                    return false;

                if (_ucWindow.IsWinFullScreen == true)
                {
                    return true;
                }
                _parent.Controls.Clear();
                _frmFullScreen = new frmFullScreen(_ucWindow.picVideo);
                if (frm != null)
                {
                    _frmFullScreen.Location = frm.Location;
                    _frmFullScreen.Bounds = frm.Bounds;

                    _frmFullScreen.StartPosition = FormStartPosition.Manual;
                }
                _frmFullScreen.FormClosed += new FormClosedEventHandler(_frmFullScreen_FormClosed);

                _ucWindow.IsWinFullScreen = !_ucWindow.IsWinFullScreen;
                _frmFullScreen.Show();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // < 退出全屏
        public bool ExsitFullScreen()
        {
            // Returns false when no control, parent or form has been recorded; otherwise asks the
            // form to exit and returns true, even if that call throws.
            try
            {
                if (_parent == null)
                    return false;

                if (_frmFullScreen == null || _ucWindow == null)
                    return false;
                _frmFullScreen.ExitWinFullScreen();
            }
            catch (Exception)
            {

            }
            return true;
        }
    }
}
