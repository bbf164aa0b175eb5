// Stand-in for DevComponents.DotNetBar.PanelEx (DotNetBar, commercial, not on NuGet): a panel whose
// background comes from Style.BackColor1/BackColor2.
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

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!Style.PaintBackground(e.Graphics, ClientRectangle)) base.OnPaintBackground(e);
        }
    }
}
