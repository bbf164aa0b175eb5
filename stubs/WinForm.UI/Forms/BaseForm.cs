// Stand-in for WinForm.UI.Forms.BaseForm (WinForm.UI, not on NuGet): the base of the program's forms.
// A borderless form that draws its own title bar: a band TitleHeight high across the top (Padding.Top
// keeps docked content below it) filled with TitleBackColor (none when transparent), the form's Icon
// when LogoVisible, the Text in TitleForeColor (centred when TitleCenter), and minimise / maximise-restore
// / close boxes (glyphs in MinBoxFontColor, the close box filled with CloseBoxBackColor). Dragging the
// band moves the form, a double click on it toggles maximise, dragging an edge resizes when DragSize.
// MaximizeWindow fills the screen's working area. A derived form that sets its own FormBorderStyle
// keeps the system frame and gets none of this. IsShadow is kept as a plain property.
using System.Drawing;
using System.Windows.Forms;

namespace WinForm.UI.Forms
{
    public class BaseForm : Form
    {
        private const int TitleHeight = 30;
        private const int BoxWidth = 30;
        private const int Grip = 5;

        private bool isMaximized;
        private Rectangle restoreBounds;
        private int hoverBox = -1;
        private int pressedBox = -1;
        private bool moving;
        private AnchorStyles sizing;
        private Point dragStart;
        private Rectangle dragBounds;

        public bool LogoVisible { get; set; } = true;
        public Color TitleBackColor { get; set; } = Color.FromArgb(40, 40, 40);
        public Color TitleForeColor { get; set; } = Color.White;
        public bool TitleCenter { get; set; }
        public Color MinBoxFontColor { get; set; } = Color.White;
        public Color CloseBoxBackColor { get; set; } = Color.Transparent;
        public bool DragSize { get; set; } = true;
        public bool IsShadow { get; set; }

        public BaseForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            Padding = new Padding(2, TitleHeight, 2, 2);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public void MaximizeWindow()
        {
            if (!isMaximized) restoreBounds = Bounds;
            isMaximized = true;
            Bounds = Screen.FromControl(this).WorkingArea;
            Invalidate();
        }

        private bool OwnTitle => FormBorderStyle == FormBorderStyle.None;

        private bool Maximized => isMaximized || WindowState == FormWindowState.Maximized;

        private void ToggleMaximize()
        {
            if (WindowState == FormWindowState.Maximized) WindowState = FormWindowState.Normal;
            else if (isMaximized) { isMaximized = false; Bounds = restoreBounds; }
            else MaximizeWindow();
            moving = false;
            Invalidate();
        }

        // The boxes from the right: 0 close, then maximise when MaximizeBox, then minimise when MinimizeBox.
        private int[] Boxes()
        {
            if (!ControlBox) return new int[0];
            if (MaximizeBox && MinimizeBox) return new[] { 0, 1, 2 };
            if (MaximizeBox) return new[] { 0, 1 };
            if (MinimizeBox) return new[] { 0, 2 };
            return new[] { 0 };
        }

        private Rectangle BoxRect(int index)
        {
            return new Rectangle(ClientSize.Width - (index + 1) * BoxWidth, 0, BoxWidth, TitleHeight);
        }

        private int BoxAt(Point p)
        {
            int[] boxes = Boxes();
            for (int i = 0; i < boxes.Length; i++)
                if (BoxRect(i).Contains(p)) return boxes[i];
            return -1;
        }

        private AnchorStyles EdgeAt(Point p)
        {
            if (!DragSize || Maximized) return AnchorStyles.None;
            AnchorStyles edge = AnchorStyles.None;
            if (p.X < Grip) edge |= AnchorStyles.Left;
            if (p.X >= ClientSize.Width - Grip) edge |= AnchorStyles.Right;
            if (p.Y < Grip) edge |= AnchorStyles.Top;
            if (p.Y >= ClientSize.Height - Grip) edge |= AnchorStyles.Bottom;
            return edge;
        }

        private static Cursor CursorOf(AnchorStyles edge)
        {
            switch (edge)
            {
                case AnchorStyles.Left:
                case AnchorStyles.Right: return Cursors.SizeWE;
                case AnchorStyles.Top:
                case AnchorStyles.Bottom: return Cursors.SizeNS;
                case AnchorStyles.Top | AnchorStyles.Left:
                case AnchorStyles.Bottom | AnchorStyles.Right: return Cursors.SizeNWSE;
                case AnchorStyles.Top | AnchorStyles.Right:
                case AnchorStyles.Bottom | AnchorStyles.Left: return Cursors.SizeNESW;
                default: return Cursors.Default;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!OwnTitle) return;
            Graphics g = e.Graphics;
            int width = ClientSize.Width;
            if (TitleBackColor.A > 0)
                using (SolidBrush b = new SolidBrush(TitleBackColor)) g.FillRectangle(b, 0, 0, width, TitleHeight);

            int left = 10;
            if (LogoVisible && ShowIcon && Icon != null)
            {
                g.DrawIcon(Icon, new Rectangle(8, (TitleHeight - 16) / 2, 16, 16));
                left = 30;
            }
            int[] boxes = Boxes();
            Rectangle textRect = TitleCenter
                ? new Rectangle(0, 0, width, TitleHeight)
                : new Rectangle(left, 0, width - left - boxes.Length * BoxWidth, TitleHeight);
            TextRenderer.DrawText(g, Text, Font, textRect, TitleForeColor,
                (TitleCenter ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left)
                | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

            for (int i = 0; i < boxes.Length; i++)
            {
                Rectangle r = BoxRect(i);
                if (boxes[i] == 0 && CloseBoxBackColor.A > 0)
                    using (SolidBrush b = new SolidBrush(CloseBoxBackColor)) g.FillRectangle(b, r);
                if (boxes[i] == hoverBox)
                    using (SolidBrush b = new SolidBrush(boxes[i] == 0 ? Color.FromArgb(232, 17, 35) : Color.FromArgb(60, Color.White))) g.FillRectangle(b, r);
                int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
                using (Pen p = new Pen(MinBoxFontColor))
                {
                    if (boxes[i] == 0) { g.DrawLine(p, cx - 5, cy - 5, cx + 5, cy + 5); g.DrawLine(p, cx + 5, cy - 5, cx - 5, cy + 5); }
                    else if (boxes[i] == 2) g.DrawLine(p, cx - 5, cy, cx + 5, cy);
                    else if (Maximized) { g.DrawRectangle(p, cx - 5, cy - 3, 8, 8); g.DrawLines(p, new[] { new Point(cx - 3, cy - 3), new Point(cx - 3, cy - 5), new Point(cx + 5, cy - 5), new Point(cx + 5, cy + 3), new Point(cx + 3, cy + 3) }); }
                    else g.DrawRectangle(p, cx - 5, cy - 5, 10, 10);
                }
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate(new Rectangle(0, 0, ClientSize.Width, TitleHeight));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!OwnTitle || e.Button != MouseButtons.Left) return;
            pressedBox = BoxAt(e.Location);
            if (pressedBox >= 0) return;
            dragStart = MousePosition;
            dragBounds = Bounds;
            sizing = EdgeAt(e.Location);
            moving = sizing == AnchorStyles.None && e.Y < TitleHeight && !Maximized;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!OwnTitle) return;
            int dx = MousePosition.X - dragStart.X, dy = MousePosition.Y - dragStart.Y;
            if (moving)
            {
                Location = new Point(dragBounds.X + dx, dragBounds.Y + dy);
            }
            else if (sizing != AnchorStyles.None)
            {
                Rectangle r = dragBounds;
                int minW = System.Math.Max(MinimumSize.Width, 4 * BoxWidth), minH = System.Math.Max(MinimumSize.Height, TitleHeight + 2 * Grip);
                if ((sizing & AnchorStyles.Left) != 0) { int w = System.Math.Max(minW, r.Width - dx); r.X = r.Right - w; r.Width = w; }
                if ((sizing & AnchorStyles.Right) != 0) r.Width = System.Math.Max(minW, r.Width + dx);
                if ((sizing & AnchorStyles.Top) != 0) { int h = System.Math.Max(minH, r.Height - dy); r.Y = r.Bottom - h; r.Height = h; }
                if ((sizing & AnchorStyles.Bottom) != 0) r.Height = System.Math.Max(minH, r.Height + dy);
                Bounds = r;
            }
            else if (e.Button == MouseButtons.None)
            {
                Cursor c = CursorOf(EdgeAt(e.Location));
                if (Cursor != c) Cursor = c;
                int box = BoxAt(e.Location);
                if (box != hoverBox) { hoverBox = box; Invalidate(new Rectangle(0, 0, ClientSize.Width, TitleHeight)); }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int box = pressedBox;
            pressedBox = -1;
            moving = false;
            sizing = AnchorStyles.None;
            if (box < 0 || BoxAt(e.Location) != box) return;
            hoverBox = -1;
            if (box == 0) Close();
            else if (box == 1) ToggleMaximize();
            else WindowState = FormWindowState.Minimized;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (OwnTitle && MaximizeBox && e.Button == MouseButtons.Left && e.Y < TitleHeight && BoxAt(e.Location) < 0)
                ToggleMaximize();
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hoverBox >= 0) { hoverBox = -1; Invalidate(new Rectangle(0, 0, ClientSize.Width, TitleHeight)); }
            if (!moving && sizing == AnchorStyles.None && Cursor != Cursors.Default) Cursor = Cursors.Default;
        }
    }
}
