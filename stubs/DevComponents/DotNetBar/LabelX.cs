// Stand-in for DevComponents.DotNetBar.LabelX and ButtonX (DotNetBar, commercial, not on NuGet):
// a label and a button with DotNetBar's style properties.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }
}
