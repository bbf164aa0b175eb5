/*
 * A Panel that paints only a bottom border line in BorderColor at BorderSize thickness, and
 * repaints whenever either property changes.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Client.Video.UI
{
    public class PanelEx : Panel
    {
        private System.ComponentModel.IContainer components = null;
        private Color _BorderColor = Color.Black;
        private int _BorderSize = 1;

        /// <summary>
        /// The Browsable, Description and Category attributes make the property show in the
        /// designer's property grid.
        /// </summary>
        [Browsable(true),
            System.ComponentModel.Description("边框颜色"),
            System.ComponentModel.Category("自定义分组")]
        public Color BorderColor
        {
            get { return _BorderColor; }
            set
            {
                _BorderColor = value;
                // Invalidate queues a repaint, so the new colour appears without waiting for some
                // other redraw.
                Invalidate();
            }
        }

        [Browsable(true),
        System.ComponentModel.Description("边框粗细"),
        System.ComponentModel.Category("自定义分组")]
        public int BorderSize
        {
            get { return _BorderSize; }
            set
            {
                _BorderSize = value;
                Invalidate();
            }
        }

        public PanelEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding the panel to the container lets the designer's container dispose it along with
        /// its other components.
        /// </summary>
        public PanelEx(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The left, top and right sides use ButtonBorderStyle.None, so only the bottom edge of
            // ClientRectangle is drawn solid.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
            this._BorderColor, this._BorderSize, ButtonBorderStyle.None,
            this._BorderColor, this._BorderSize, ButtonBorderStyle.None,
            this._BorderColor, this._BorderSize, ButtonBorderStyle.None,
            this._BorderColor, this._BorderSize, ButtonBorderStyle.Solid);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here; base.Dispose handles the control
            // itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
