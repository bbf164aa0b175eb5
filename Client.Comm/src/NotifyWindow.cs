/*
 * Shows a borderless, topmost toast at the bottom right of the screen holding the owner. Notify
 * stacks each new toast above the highest one already open, using the static list under its lock,
 * then starts closeTimer for WaitTime milliseconds. A timer tick or the × label closes the form,
 * and FormClosed removes it from the list so its space is free again. A title click raises
 * OpenFile and a text click raises ViewClicked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Client.Comm
{
    /// <summary>
    /// 右下角弹出的消息小窗口，几秒后自动关闭；同时显示的窗口向上排列。
    /// 两个参数时第一行是标题（点击触发 OpenFile），第二行是内容（点击触发 ViewClicked）。
    /// </summary>
    public partial class NotifyWindow : Form
    {
        /// <summary>
        /// Shared by every toast on any thread. Notify and FormClosed lock this list itself, so
        /// other code should take the same lock before touching it.
        /// </summary>
        public static List<NotifyWindow> NotifyWindowList = new List<NotifyWindow>();

        /// <summary>
        /// 显示时长(毫秒)
        /// </summary>
        public int WaitTime = 5000;

        public event EventHandler ViewClicked;
        public event EventHandler OpenFile;

        public NotifyWindow(string text) : this("", text)
        {
        }

        public NotifyWindow(string title, string text)
        {
            InitializeComponent();
            lblTitle.Text = title;
            // An empty title hides the top label, and the docked text label then fills the whole
            // form.
            lblTitle.Visible = title != "";
            lblText.Text = text;
        }

        public void SetDimensions(int width, int height)
        {
            // Call this before Notify, because Notify places the form from its current Width and
            // Height.
            this.Size = new Size(width, height);
        }

        public void Notify(ContainerControl owner)
        {
            Rectangle area = Screen.GetWorkingArea(owner);
            // Example with a working area ending at y 1040 and x 1920 and a 220×80 toast: the
            // first toast goes to (1698, 958); a second sees min top 958 and goes to (1698, 876).
            int top = area.Bottom;
            lock (NotifyWindowList)
            {
                foreach (NotifyWindow w in NotifyWindowList)
                {
                    top = Math.Min(top, w.Top);
                }
                NotifyWindowList.Add(this);
            }
            this.Location = new Point(area.Right - this.Width - 2, top - this.Height - 2);
            // The interval is read here, so WaitTime must be changed before Notify is called.
            closeTimer.Interval = WaitTime;
            closeTimer.Start();
            this.Show();
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            closeTimer.Stop();
            this.Close();
        }

        private void NotifyWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            lock (NotifyWindowList)
            {
                NotifyWindowList.Remove(this);
            }
        }

        private void lblTitle_Click(object sender, EventArgs e)
        {
            OpenFile?.Invoke(this, e);
        }

        private void lblText_Click(object sender, EventArgs e)
        {
            ViewClicked?.Invoke(this, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
