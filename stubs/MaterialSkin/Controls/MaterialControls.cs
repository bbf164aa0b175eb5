// Stand-in for MaterialSkin.Controls (MaterialSkin, a modified build, not on NuGet): MaterialForm (a
// form), MaterialCheckBox, MaterialProgressBar and MaterialRaisedButton (the WinForms controls with
// MaterialSkin's Depth/MouseState properties), MaterialTabControl (a tab control whose own tab row is
// hidden) and MaterialTabSelector (draws the pages of its BaseTabControl as a row of tabs, each its
// page's text over MenuConImageList[i], or MenuOverImageList[i] while it is selected or under the
// mouse, and selects the page that is clicked).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    /// <summary>
    /// An empty Form subclass in this stub, so it keeps the normal system frame; MaterialSkin's
    /// MaterialForm is borderless and paints its own status and action bars.
    /// </summary>
    public class MaterialForm : Form
    {
    }

    /// <summary>
    /// Depth, MouseState, MouseLocation and Ripple are only stored here and the standard CheckBox
    /// draws the box; MaterialSkin's MaterialCheckBox paints its own Material-style box and ripple.
    /// </summary>
    public class MaterialCheckBox : CheckBox
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        public Point MouseLocation { get; set; }
        public bool Ripple { get; set; }
    }

    public class MaterialProgressBar : ProgressBar
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }

    public class MaterialRaisedButton : Button
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        public bool Primary { get; set; }
        /// <summary>
        /// Icon is handed straight to the Button's Image, so standard Button drawing places it;
        /// MaterialSkin's MaterialRaisedButton paints the icon itself beside its text.
        /// </summary>
        public Image Icon { get { return Image; } set { Image = value; } }
    }

    public class MaterialTabControl : TabControl
    {
        public MaterialTabControl()
        {
            Appearance = TabAppearance.FlatButtons;
            SizeMode = TabSizeMode.Fixed;
            ItemSize = new Size(0, 1);
        }

        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }

    public class MaterialTabSelector : Control
    {
        private MaterialTabControl baseTabControl;
        private int hover = -1;

        public MaterialTabSelector()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        public List<Image> MenuConImageList { get; set; }
        public List<Image> MenuOverImageList { get; set; }
        public int SelecImage { get; set; }

        public MaterialTabControl BaseTabControl
        {
            get { return baseTabControl; }
            set
            {
                if (baseTabControl != null) { baseTabControl.SelectedIndexChanged -= BaseChanged; baseTabControl.ControlRemoved -= BaseChanged; baseTabControl.ControlAdded -= BaseChanged; }
                baseTabControl = value;
                if (value != null) { value.SelectedIndexChanged += BaseChanged; value.ControlRemoved += BaseChanged; value.ControlAdded += BaseChanged; }
                Invalidate();
            }
        }

        private void BaseChanged(object sender, EventArgs e) { Invalidate(); }

        private int Count { get { return baseTabControl == null ? 0 : baseTabControl.TabPages.Count; } }

        private Rectangle TabRect(int i) { int w = Width / Math.Max(1, Count); return new Rectangle(i * w, 0, w, Height); }

        private int HitTab(Point p)
        {
            for (int i = 0; i < Count; i++) if (TabRect(i).Contains(p)) return i;
            return -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Brush b = new SolidBrush(BackColor)) g.FillRectangle(b, ClientRectangle);
            for (int i = 0; i < Count; i++)
            {
                Rectangle r = TabRect(i);
                bool on = i == baseTabControl.SelectedIndex || i == hover;
                List<Image> images = on && MenuOverImageList != null && MenuOverImageList.Count > i ? MenuOverImageList : MenuConImageList;
                if (images != null && images.Count > i && images[i] != null)
                {
                    Image img = images[i];
                    float scale = Math.Min(1f, Math.Min((float)r.Width / img.Width, (float)r.Height / img.Height));
                    int w = (int)(img.Width * scale), h = (int)(img.Height * scale);
                    g.DrawImage(img, r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h);
                }
                TextRenderer.DrawText(g, baseTabControl.TabPages[i].Text, Font, r, on ? Color.White : Color.FromArgb(180, Color.White),
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                if (i == baseTabControl.SelectedIndex)
                    using (Brush b = new SolidBrush(Color.FromArgb(64, 158, 255))) g.FillRectangle(b, r.X, r.Bottom - 3, r.Width, 3);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int i = HitTab(e.Location);
            if (i != hover) { hover = i; Invalidate(); }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hover = -1;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int i = HitTab(e.Location);
            if (i >= 0 && baseTabControl != null) baseTabControl.SelectedIndex = i;
        }
    }
}
