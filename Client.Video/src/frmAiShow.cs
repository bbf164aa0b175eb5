using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Model;
using Client.DataPool;
using WinForm.UI.Forms;

namespace Client.Video
{
    /// <summary>
    /// AI智能检测窗口: shows the picture, type, device and time of the last AI recognition
    /// (GetAiCallBack). UC_TalkRealVideo keeps one open and refreshes it through UpdateData.
    /// </summary>
    public partial class frmAiShow : BaseForm
    {
        /// <summary>
        /// Set by the opener when it shows the window; cleared here when the window closes, so the
        /// next callback opens a new one.
        /// </summary>
        public bool isOpen = false;

        /// <summary>
        /// 当前显示的AI识别结果
        /// </summary>
        public AiCallBackModel oAiCallBackModel = null;

        public frmAiShow()
        {
            InitializeComponent();
            Color uiBackColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
            this.BackColor = uiBackColor;
            this.TitleBackColor = uiBackColor;
        }

        /// <summary>
        /// 刷新显示: the picture comes from imgData (base64) when it is set, else from resUrl.
        /// </summary>
        public void UpdateData()
        {
            if (oAiCallBackModel == null)
            {
                return;
            }
            lblType.Text = oAiCallBackModel.AiType.ToString();
            lblDevice.Text = TreeNodeDataPool.GetDevName(oAiCallBackModel.devId) + "[" + oAiCallBackModel.devId + "]";
            lblTime.Text = oAiCallBackModel.datetime.ToString("yyyy-MM-dd HH:mm:ss");

            Image oldImage = picAi.Image;
            picAi.Image = null;
            if (!string.IsNullOrEmpty(oAiCallBackModel.imgData))
            {
                try
                {
                    byte[] bytes = Convert.FromBase64String(oAiCallBackModel.imgData);
                    picAi.Image = new Bitmap(new MemoryStream(bytes));
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex.Message);
                }
            }
            else if (!string.IsNullOrEmpty(oAiCallBackModel.resUrl))
            {
                picAi.ImageLocation = oAiCallBackModel.resUrl;
            }
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
        }

        private void frmAiShow_FormClosing(object sender, FormClosingEventArgs e)
        {
            isOpen = false;
        }
    }
}
