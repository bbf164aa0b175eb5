/*
 * Moves a UCWindow video grid out of its parent container into a separate frmFullScreen form, and
 * puts it back when that form closes. Entering records the grid's parent and whether one cell was
 * maximised, builds the form around the grid and sets IsWinFullScreen. When the form closes, the
 * FormClosed handler empties the recorded parent, re-adds the grid docked to fill, clears the flag
 * and re-maximises the same cell. An enter call must come before ExsitFullScreen does anything.
 */
using System;
using System.Windows.Forms;

namespace Client.Video.UI
{
    /// <summary>
    /// 全屏
    /// </summary>
    public class FullScreen : IDisposable
    {
        #region 函数/事件/变量
        /// <summary>
        /// Set by each enter call that gets past its checks and cleared only by Dispose.
        /// ExsitFullScreen returns false while it is null.
        /// </summary>
        private frmFullScreen _frmFullScreen = null;
        private Control _parent = null;
        private UCWindow _ucWindow = null;
        private void _frmFullScreen_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Read before CleanFullScreen moves the grid, so the cell that was maximised, say cell
            // 3, is maximised again afterwards.
            bool isFullScreenToParent = _ucWindow.IsFullScreen();
            int currIndex = _ucWindow.GetActiveWindow();
            CleanFullScreen();
            if (isFullScreenToParent)
                _ucWindow.SetVideoCellFull(currIndex);
        }

        private void btn_Click(object sender, EventArgs e)
        {
            ExsitFullScreen();
        }

        /// <summary>
        /// 清除全屏
        /// </summary>
        private void CleanFullScreen()
        {
            // Clear removes every child of the parent, so the parent is expected to hold only this
            // grid.
            _parent.Controls.Clear();
            this._parent.Controls.Add(_ucWindow);
            this._ucWindow.Dock = DockStyle.Fill;
            this._ucWindow.IsWinFullScreen = false;
        }
        /// <summary>
        /// 创建弹出窗口
        /// </summary>
        private void CreatePopupForm()
        {
        }
        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Disposes only the form it created; the parent container and the grid are the
            // caller's, so it only lets go of them.
            this._parent = null;
            this._ucWindow = null;

            if (this._frmFullScreen != null)
            {
                this._frmFullScreen.Dispose();
                this._frmFullScreen = null;
            }
        }

        /// <summary>
        /// 进入全屏
        /// </summary>
        /// <param name="ctrl">视频控件</param>
        public bool EnterFullScreen(Client.Video.UI.UCWindow ctrl)
        {
            try
            {
                if (ctrl == null)
                    return false;
                bool isFullScreenToParent = ctrl.IsFullScreen();
                int currIndex = ctrl.GetActiveWindow();
                this._parent = ctrl.Parent;
                this._ucWindow = ctrl as UCWindow;
                if (this._ucWindow == null)
                    return false;
                // A grid already in its own full-screen form is left alone and counts as success.
                if (_ucWindow.IsWinFullScreen)
                    return true;
                _frmFullScreen = new frmFullScreen(_ucWindow);
                _frmFullScreen.FormClosed += _frmFullScreen_FormClosed;
                // The check above returned when the flag was set, so this toggle always sets it to
                // true.
                _ucWindow.IsWinFullScreen = !_ucWindow.IsWinFullScreen;
                _frmFullScreen.ShowInTaskbar = false;
                // ShowDialog blocks until the form closes, so by the next line the FormClosed
                // handler has already moved the grid back.
                _frmFullScreen.ShowDialog();
                if (isFullScreenToParent)
                    _ucWindow.SetVideoCellFull(currIndex);
            }
            catch (Exception ex)
            {

                return false;
            }
            return true;
        }

        /// <summary>
        /// 进入全屏(指定边框)
        /// </summary>
        /// <param name="ctrl">视频控件</param>
        /// <param name="frm">需要全屏的主窗口</param>
        public bool EnterFullScreen(Client.Video.UI.UCWindow ctrl, Form frm)
        {
            try
            {
                if (ctrl == null)
                    return false;
                bool isFullScreenToParent = ctrl.IsFullScreen();
                int currIndex = ctrl.GetActiveWindow();
                this._parent = ctrl.Parent;
                this._ucWindow = ctrl;
                if (this._ucWindow == null)
                    return false;
                if (_ucWindow.IsWinFullScreen)
                    return true;
                // Unlike the modal overload, the parent is emptied before the form is created.
                this._parent.Controls.Clear();
                _frmFullScreen = new frmFullScreen(_ucWindow);
                // With no form given, the full-screen form keeps its default placement; otherwise
                // it copies that form's bounds, so a window on a second monitor is covered
                // exactly.
                if (frm != null)
                {
                    _frmFullScreen.Location = frm.Location;
                    _frmFullScreen.Bounds = frm.Bounds;
                    _frmFullScreen.StartPosition = FormStartPosition.Manual;
                }
                _frmFullScreen.FormClosed += _frmFullScreen_FormClosed;
                _ucWindow.IsWinFullScreen = !_ucWindow.IsWinFullScreen;
                // Show returns at once, so the cell state is set here and set again by FormClosed
                // when the form closes later.
                _frmFullScreen.Show();
                if (isFullScreenToParent)
                    _ucWindow.SetVideoCellFull(currIndex);
            }
            catch (Exception ex)
            {

                return false;
            }
            return true;
        }

        /// <summary>
        /// 退出全屏
        /// </summary>
        public bool ExsitFullScreen()
        {
            try
            {
                // Returns false if no enter call has run yet, or after Dispose.
                if (this._parent == null)
                    return false;
                if (this._frmFullScreen == null || this._ucWindow == null)
                    return false;
                bool isFullScreenToParent = this._ucWindow.IsFullScreen();
                int currIndex = this._ucWindow.GetActiveWindow();
                Console.WriteLine(string.Format("isFullScreenToParent={0}, currIndex={1}", isFullScreenToParent, currIndex));
                this._frmFullScreen.ExitWinFullScreen();
            }
            catch (Exception ex)
            {

            }
            return true;
        }

    }
}
