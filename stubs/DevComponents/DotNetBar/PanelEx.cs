// Stand-in for DevComponents.DotNetBar.PanelEx (DotNetBar, commercial, not on NuGet): a panel whose
// background comes from Style.BackColor1/BackColor2. Its BackColor is the colour it shows (BackColor1 when
// set), so children without a colour of their own take that colour.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class PanelEx : Panel
    {
        public PanelEx() { DoubleBuffered = true; }

        public ItemStyle Style { get; } = new ItemStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public override Color BackColor
        {
            get { return Style.BackColor1.Color.IsEmpty ? base.BackColor : Style.BackColor1.Color; }
            set { base.BackColor = value; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!Style.PaintBackground(e.Graphics, ClientRectangle)) base.OnPaintBackground(e);
        }
    }
}
