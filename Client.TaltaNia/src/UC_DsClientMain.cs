using System;
using System.Windows.Forms;

namespace Client.TaltaNia
{
    /// <summary>
    /// Capture-station tab: the docking slots (UC_DsClient) above the upload queue
    /// (UC_UploadFileList). Once shown it watches the dock for cameras and sends the queue to
    /// the platform.
    /// </summary>
    public partial class UC_DsClientMain : UserControl
    {
        public UC_DsClientMain()
        {
            InitializeComponent();
        }

        private void UC_DsClientMain_Load(object sender, EventArgs e)
        {
            ucDsClient.Start();
            UploadFile.Start();
        }
    }
}
