// Stand-in for DevComponents.DotNetBar.ExpandableSplitter (DotNetBar, commercial, not on NuGet): a
// splitter that also collapses and expands its ExpandableControl; a click without dragging toggles it.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ExpandableSplitter : Splitter
    {
        private Control expandableControl;
        private bool expanded = true;
        private Point downAt;

        public Control ExpandableControl
        {
            get { return expandableControl; }
            set { expandableControl = value; if (value != null && !expanded) value.Visible = false; }
        }

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; if (expandableControl != null) expandableControl.Visible = value; }
        }

        protected override void OnMouseDown(MouseEventArgs e) { downAt = e.Location; base.OnMouseDown(e); }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && System.Math.Abs(e.X - downAt.X) < 3 && System.Math.Abs(e.Y - downAt.Y) < 3)
                Expanded = !Expanded;
        }

        /// <summary>
        /// These style and colour properties are only stored: the splitter draws as a plain
        /// Splitter, with no grip or expand button, where the library paints them in these colours.
        /// </summary>
        public eSplitterStyle Style { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
    }
}
