// Stand-in for WinForm.UI.Controls (WinForm.UI, not on NuGet): CirclePictureBox (a picture box with
// WinForm.UI's image-state properties) and LoadingView (a busy spinner: Start shows it and turns it,
// Stop hides it).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WinForm.UI.Controls
{
    public class CirclePictureBox : PictureBox
    {
        public bool IsSelected { get; set; }
        public Image MouseMoveImage { get; set; }
        public Image SelectedImage { get; set; }
        public int Radius { get; set; }
    }

    public class LoadingView : Control
    {
        private readonly Timer timer = new Timer { Interval = 80 };
        private int angle;

        public LoadingView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            timer.Tick += (s, e) => { angle = (angle + 30) % 360; Invalidate(); };
        }

        public void Start()
        {
            Visible = true;
            BringToFront();
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
            Visible = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int d = Math.Min(Width, Height) - 8;
            if (d <= 0) return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = new Rectangle((Width - d) / 2, (Height - d) / 2, d, d);
            using (Pen track = new Pen(Color.FromArgb(60, 128, 128, 128), 4))
            using (Pen arc = new Pen(Color.FromArgb(64, 158, 255), 4))
            {
                e.Graphics.DrawEllipse(track, r);
                e.Graphics.DrawArc(arc, r, angle, 90);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace WinForm.UI
{
    // The code only imports WinForm.UI itself (Client.TaltaNia UC_UploadFileList.cs, Client.FileManage UC_RemoteFileList.cs);
    // this type makes the namespace exist.
    internal static class UINamespace { }
}
