// Stand-in for DevComponents.DotNetBar.Controls (DotNetBar, commercial, not on NuGet): Line (draws a
// line, optionally ending in an arrow), ProgressBarX (a progress bar with a DotNetBar style) and
// DataGridViewX (a DataGridView).
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.DotNetBar.Controls
{
    public enum eLineEndType { None, Arrow }

    public class Line : Control
    {
        public Line()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public int Thickness { get; set; } = 1;
        public DashStyle DashStyle { get; set; }
        public eLineEndType EndLineCap { get; set; }
        public eItemAlignment LineAlignment { get; set; } = eItemAlignment.Center;

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Pen p = new Pen(ForeColor, Thickness) { DashStyle = DashStyle })
            {
                if (EndLineCap == eLineEndType.Arrow) p.CustomEndCap = new AdjustableArrowCap(4, 4);
                bool horizontal = Width >= Height;
                int span = horizontal ? Height : Width;
                int at = LineAlignment == eItemAlignment.Near ? Thickness / 2 : LineAlignment == eItemAlignment.Far ? span - 1 - Thickness / 2 : span / 2;
                if (horizontal) e.Graphics.DrawLine(p, 0, at, Width - 1, at);
                else e.Graphics.DrawLine(p, at, 0, at, Height - 1);
            }
        }
    }

    public class ProgressBarX : ProgressBar
    {
        /// <summary>
        /// Style and BackgroundStyle are only stored here; the bar draws as a plain WinForms
        /// ProgressBar, not in the library's DotNetBar style.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public new eDotNetBarStyle Style { get; set; }
    }

    public class DataGridViewX : DataGridView
    {
    }
}
