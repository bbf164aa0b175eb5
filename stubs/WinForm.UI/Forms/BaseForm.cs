// Stand-in for WinForm.UI.Forms.BaseForm (WinForm.UI, not on NuGet): the base of the program's forms.
// The title-bar styling it offers is kept as plain properties; MaximizeWindow fills the screen's
// working area.
using System.Drawing;
using System.Windows.Forms;

namespace WinForm.UI.Forms
{
    public class BaseForm : Form
    {
        public bool LogoVisible { get; set; } = true;
        public Color TitleBackColor { get; set; }
        public Color TitleForeColor { get; set; }
        public bool TitleCenter { get; set; }
        public Color MinBoxFontColor { get; set; }
        public Color CloseBoxBackColor { get; set; }
        public bool DragSize { get; set; } = true;
        public bool IsShadow { get; set; }

        public void MaximizeWindow()
        {
            Bounds = Screen.FromControl(this).WorkingArea;
        }
    }
}
