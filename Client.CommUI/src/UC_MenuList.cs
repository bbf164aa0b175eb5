using System.Windows.Forms;

namespace Client.CommUI
{
    /// <summary>
    /// Menu list panel that UC_DeviceTree holds beside its hover bar (frmMenus).
    /// </summary>
    public partial class UC_MenuList : UserControl
    {
        public UC_MenuList()
        {
            InitializeComponent();
        }
    }
}
