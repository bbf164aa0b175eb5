// Stand-in for the DevComponents.DotNetBar style objects (DotNetBar, commercial, not on NuGet):
// ColorEx, ItemStyle (PanelEx.Style, TabControlPanel.Style), ElementStyle (BackgroundStyle, NodeStyle)
// and TabColorScheme (TabControl.ColorScheme). They hold what the designer code sets; the
// controls read the background colours from them.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevComponents.DotNetBar
{
    public class ColorEx
    {
        public Color Color { get; set; } = Color.Empty;
        /// <summary>
        /// ColorSchemePart is never read here: a ColorEx that has only a scheme part counts as no
        /// colour, while the library takes its colour from the colour scheme.
        /// </summary>
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public StringAlignment LineAlignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public Image BackgroundImage { get; set; }
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }
        public eBorderType Border { get; set; }
        public DashStyle BorderDashStyle { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int BorderWidth { get; set; } = 1;
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public int GradientAngle { get; set; }

        /// <summary>Fills rect with BackColor1 (to BackColor2 when set); false when no colour is set.</summary>
        internal bool PaintBackground(Graphics g, Rectangle rect)
        {
            // Only the colours, GradientAngle, Border, BorderColor and BorderWidth are used;
            // BackgroundImage, BorderSide, BorderDashStyle and the corner settings are ignored,
            // and Etched draws as one solid line, unlike the library.
            if (BackColor1.Color.IsEmpty || rect.Width <= 0 || rect.Height <= 0) return false;
            if (BackColor2.Color.IsEmpty)
                using (Brush b = new SolidBrush(BackColor1.Color)) g.FillRectangle(b, rect);
            else
                using (Brush b = new LinearGradientBrush(rect, BackColor1.Color, BackColor2.Color, GradientAngle)) g.FillRectangle(b, rect);
            if (Border != eBorderType.None && !BorderColor.Color.IsEmpty)
                using (Pen p = new Pen(BorderColor.Color, BorderWidth)) g.DrawRectangle(p, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            return true;
        }
    }

    public class ElementStyle : Component
    {
        public string Name { get; set; }
        public string Class { get; set; }
        public string Description { get; set; }
        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public Point TextShadowOffset { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public Color BorderBottomColor { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor2 { get; set; }
        public Color BorderColorLight { get; set; }
        public Color BorderColorLight2 { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
    }

    public class TabColorScheme
    {
        public Color TabBackground { get; set; }
        public Color TabBackground2 { get; set; }
        public Color TabItemSelectedText { get; set; }
        public Color TabPanelBackground { get; set; }
    }
}
