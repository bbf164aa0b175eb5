/*
 * Loads one image into the zoomed picture box when the form loads, reading it from disk if
 * filePath names an existing file and otherwise downloading it with WebClient. The window title is
 * the file name taken from filePath, and any failure is only logged, which leaves the picture box
 * empty.
 */
using Client.Comm;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using WinForm.UI.Forms;

namespace Client.FileManage
{
    /// <summary>
    /// 查看一张图片：filePath 是平台文件的URL或本地路径，在 Show 之前设好。
    /// </summary>
    public partial class frmImagesView : BaseForm
    {
        public string filePath = "";

        public frmImagesView()
        {
            InitializeComponent();
        }

        private void frmImagesView_Load(object sender, EventArgs e)
        {
            this.Text = CustomAdaptor.GetFileName(filePath);
            try
            {
                if (File.Exists(filePath))
                {
                    // 复制一份，不占住文件
                    using (Image img = Image.FromFile(filePath))
                    {
                        picImage.Image = new Bitmap(img);
                    }
                }
                else
                {
                    // Anything that is not an existing local file comes here, including a local
                    // path that does not exist, and a failed download lands in the catch.
                    using (WebClient client = new WebClient())
                    using (MemoryStream ms = new MemoryStream(client.DownloadData(filePath)))
                    {
                        picImage.Image = new Bitmap(ms);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("[frmImagesView] " + filePath + " : " + ex.Message);
            }
        }
    }
}
