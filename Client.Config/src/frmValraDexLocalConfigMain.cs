/*
 * Shows the client's local settings from the shared Comm.LocalConfig.RunConfig object in this
 * window's controls, lets the user edit them, and writes them back. The constructor builds and
 * localizes the controls, and the Load handler fills them with the language list, stream and map
 * choices, storage paths, FTP and capture-station values, and skin colours. btnOK_Click copies the
 * control values back into RunConfig, persists them, applies the chosen language and offers to
 * restart the program. Changes in the two colour lists are written and persisted at once through
 * SetColor, without waiting for OK; the folder buttons only fill text boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Client.Config
{
    public partial class frmValraDexLocalConfigMain : WinForm.UI.Forms.BaseForm
    {
        /// <summary>
        /// InitializeComponent must run first, because InitLanguage writes to controls that only
        /// exist once it has created them.
        /// </summary>
        public frmValraDexLocalConfigMain()
        {
            InitializeComponent();
            InitLanguage();
        }
        /// <summary>
        /// 当前页面多语言
        /// </summary>
        public void InitLanguage()
        {
            // Replaces each designer caption with the text stored under a key for the current
            // language. The four browse buttons share key 39010. The Text given to txtFtpPwd here
            // is replaced by the stored password when Load runs.
            lblLanguage.Text = Comm.Language.LanguageParse.GetContentByKey("39003");
            lblDSPath.Text = Comm.Language.LanguageParse.GetContentByKey("96029");
            btnDsPath.Text = Comm.Language.LanguageParse.GetContentByKey("39010");
            lblPicPath.Text = Comm.Language.LanguageParse.GetContentByKey("39009");
            lblVideo.Text = Comm.Language.LanguageParse.GetContentByKey("82512"); 
            btnViewPath.Text = Comm.Language.LanguageParse.GetContentByKey("39010");
            btnVideoPathSelect.Text = Comm.Language.LanguageParse.GetContentByKey("39010"); 
            lblStreamType.Text = Comm.Language.LanguageParse.GetContentByKey("39053");
            lblMapType.Text = Comm.Language.LanguageParse.GetContentByKey("39016");
            grpSkin.Text = Comm.Language.LanguageParse.GetContentByKey("39051");
            btnOK.Text = Comm.Language.LanguageParse.GetContentByKey("10001");
            cbkAltAlarmVideo.Text = Comm.Language.LanguageParse.GetContentByKey("96079");

            lblServer.Text = Comm.Language.LanguageParse.GetContentByKey("39796");
            txtFtpIp.Hint = Comm.Language.LanguageParse.GetContentByKey("39796");

            lblFtpPort.Text = Comm.Language.LanguageParse.GetContentByKey("61026");

            lblFtpUser.Text = Comm.Language.LanguageParse.GetContentByKey("10101");
            txtFtpUser.Hint = Comm.Language.LanguageParse.GetContentByKey("10101");

            txtFtpPwd.Text = Comm.Language.LanguageParse.GetContentByKey("10102");
            txtFtpPwd.Hint = Comm.Language.LanguageParse.GetContentByKey("10102");

            cbkAutoUpload.Text = Comm.Language.LanguageParse.GetContentByKey("96090");
            cbkUploadedDeleteFile.Text = Comm.Language.LanguageParse.GetContentByKey("96091");

            dsName.Text = Comm.Language.LanguageParse.GetContentByKey("96000");
            lblRows.Text = Comm.Language.LanguageParse.GetContentByKey("96102");
            lblColums.Text = Comm.Language.LanguageParse.GetContentByKey("96103");

            lblDown.Text = Comm.Language.LanguageParse.GetContentByKey("27060");
            cbxEnableDsUsb.Text = Comm.Language.LanguageParse.GetContentByKey("96131");

            cbkFullWindow.Text = Comm.Language.LanguageParse.GetContentByKey("96132");
            cbkVideoRecord.Text = Comm.Language.LanguageParse.GetContentByKey("96133");

            btnDownload.Text = Comm.Language.LanguageParse.GetContentByKey("39010");
            lblRecordSize.Text = Comm.Language.LanguageParse.GetContentByKey("96143");
            lblUit.Text = Comm.Language.LanguageParse.GetContentByKey("82408");
        }
        /// <summary>
        /// Runs after the constructor, so the captions are already localized. It reads RunConfig
        /// into the controls.
        /// </summary>
        private void frmConfigMain_Load(object sender, EventArgs e)
        {
            var list = Comm.Language.LanguageParse.GetLanguageList();
            this.cbkLanguage.DataSource = list;
            // Sets the selection only when the current language index is inside the bound list.
            // For example, with 2 languages and a stored index of 2 it is skipped, and the
            // selection made by the data binding stays.
            if (this.cbkLanguage.Items.Count > Comm.Language.LanguageParse.GetCureLangInde)
                this.cbkLanguage.SelectedIndex = Comm.Language.LanguageParse.GetCureLangInde;
            //添加选项
            string mainStreamType = Comm.Language.LanguageParse.GetContentByKey("16054");//主码流 
            string subStreamType = Comm.Language.LanguageParse.GetContentByKey("16055");//子码流
            // Item order matters: index 0 means main stream and index 1 means sub stream, and
            // btnOK_Click reads the index back the same way.
            this.cbkStreamType.Items.Add(mainStreamType);
            this.cbkStreamType.Items.Add(subStreamType);
            InitMapType();
            // Any stream type other than MainStream shows as the second item.
            if (Comm.LocalConfig.RunConfig.StreamType == Comm.VideoEnum.StreamType.MainStream)
            {
                this.cbkStreamType.SelectedIndex = 0;
            }
            else
            {
                this.cbkStreamType.SelectedIndex = 1;
            }
            this.txtPicPath.Text = Comm.LocalConfig.RunConfig.PicSavePath;
            this.txtDsPath.Text = Comm.LocalConfig.RunConfig.DevSourcePath;

            this.cbkAltAlarmVideo.Checked = Comm.LocalConfig.RunConfig.isAltAlarmVideo;

            this.txtDsPath.Text = Comm.LocalConfig.RunConfig.DevSourcePath;

            txtFtpIp.Text = Comm.LocalConfig.RunConfig.bFtpServer.Address;
            txtFtpPort.Value = Comm.LocalConfig.RunConfig.bFtpServer.Port;
            txtFtpUser.Text = Comm.LocalConfig.RunConfig.bFtpServer.UserName;
            txtFtpPwd.Text = Comm.LocalConfig.RunConfig.bFtpServer.Password;
            SwitchSSL.Checked = Comm.LocalConfig.RunConfig.bFtpServer.ssl;
            cbkAutoUpload.Checked = Comm.LocalConfig.RunConfig.AutoUpload;

            // The designer limits both inputs to the range 1 through 5.
            txtDsRows.Value = Comm.LocalConfig.RunConfig.dsRows;
            txtDsColuns.Value = Comm.LocalConfig.RunConfig.dsColums;

            txtVideoPath.Text = Comm.LocalConfig.RunConfig.RecordFileSavePath;
            txtDownloadPath.Text = Comm.LocalConfig.RunConfig.DownloadPath;
            cbxEnableDsUsb.Checked = Comm.LocalConfig.RunConfig.enableDsUsb;

            cbkVideoRecord.Checked = Comm.LocalConfig.RunConfig.AutoRecord;
            cbkFullWindow.Checked = Comm.LocalConfig.RunConfig.isRealVideoSize;
            cbkUploadedDeleteFile.Checked = Comm.LocalConfig.RunConfig.UploadedDeleteFile;

            // Filled through Text as a string; btnOK_Click reads it back through Value as an int.
            txtRecordSize.Text = Comm.LocalConfig.RunConfig.RecordSize.ToString();

            // Selecting items in the colour lists raises their SelectedIndexChanged events, so
            // SetColor runs and persists the configuration while the form is still loading.
            InitSkinColor();
            // ColorTranslator.FromHtml reads an HTML colour string such as "#RRGGBB" or a colour
            // name. Title bar and background get the same colour.
            this.BackColor = ColorTranslator.FromHtml(Comm.LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
            this.TitleBackColor = ColorTranslator.FromHtml(Comm.LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);

            // Overrides the Primary button style that the designer sets.
            btnOK.ButtonType = CxFlatUI.ButtonType.Info;
        }
        /// <summary>
        /// Adds every MapType enum item to cbkMapType and gives Gaode a localized caption and
        /// Google a fixed one. It then selects the item that matches the saved map type, or the
        /// first item if none matches. That fallback needs the enum to have at least one member.
        /// </summary>
        private void InitMapType()
        {
            Comm.EnumHelper.EnumItem selectItem = null;
            var items = Comm.EnumHelper.GetEnumContextItems(typeof(Comm.VideoEnum.MapType));
            foreach (var item in items)
            {
                Comm.VideoEnum.MapType mapType = (Comm.VideoEnum.MapType)item.EnumNumberValue;
                switch (mapType)
                {
                    case Comm.VideoEnum.MapType.Gaode:
                        item.Description = Comm.Language.LanguageParse.GetContentByKey("39521");
                        break;
                    case Comm.VideoEnum.MapType.Google:
                        item.Description = "google";
                        break;
                }
                cbkMapType.Items.Add(item);
                // If more than one item matched, the last one would be kept as the selection.
                if (mapType == Comm.LocalConfig.RunConfig.MapType)
                {
                    selectItem = item;
                }
            }
            if (selectItem != null)
            {
                this.cbkMapType.SelectedItem = selectItem;
            }
            else
            {
                this.cbkMapType.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 界面皮肤初始化
        /// </summary>
        private void InitSkinColor()
        {
            // Fills both colour lists from the MaterialSkin.Primary enum, sorted by EnumValue, and
            // selects the entry whose number equals the stored colour. The enum is read twice, so
            // each list holds its own item objects. A null result leaves that list empty, and
            // SetColor then keeps the stored value.
            var itemss = Comm.EnumHelper.GetEnumContextItems(typeof(MaterialSkin.Primary));
            if (itemss != null)
            {
                itemss = itemss.OrderBy(m => m.EnumValue).ToList();
                foreach (var item in itemss)
                {
                    this.cbkTitleColor.Items.Add(item);
                    // The enum number is compared with the stored int. If nothing matches, the
                    // list has no selection.
                    if ((int)item.EnumNumberValue == Comm.LocalConfig.RunConfig.oUiStyleModel.bTitleColor)
                    {
                        this.cbkTitleColor.SelectedItem = item;
                    }
                }
            }
            var items = Comm.EnumHelper.GetEnumContextItems(typeof(MaterialSkin.Primary));
            if (items != null)
            {
                items = items.OrderBy(m => m.EnumValue).ToList();
                foreach (var item in items)
                {
                    this.cbkBannerColor.Items.Add(item);
                    if ((int)item.EnumNumberValue == Comm.LocalConfig.RunConfig.oUiStyleModel.bBannerColor)
                    {
                        this.cbkBannerColor.SelectedItem = item;
                    }
                }
            }
        }
        /// <summary>
        /// Only OK in the dialog changes txtPicPath; Cancel leaves the text as it was.
        /// </summary>
        private void btnViewPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var path = dialog.SelectedPath;

                this.txtPicPath.Text = path;
            }
        }

        /// <summary>
        /// Fills txtDsPath, which the designer hides together with this button.
        /// </summary>
        private void btnDsPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var path = dialog.SelectedPath;
                this.txtDsPath.Text = path;
            }
        }

        /// <summary>
        /// Copies every control into RunConfig, saves it, applies the chosen language, then asks
        /// whether to restart. The picture, video and download paths are kept only if the typed
        /// folder exists; otherwise the old value stays, with no message. DevSourcePath is stored
        /// as typed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //码流类型
            if (this.cbkStreamType.SelectedIndex == 0)
                Comm.LocalConfig.RunConfig.StreamType = Comm.VideoEnum.StreamType.MainStream;
            else
                Comm.LocalConfig.RunConfig.StreamType = Comm.VideoEnum.StreamType.SubStream;
            //图片存储路径
            if (System.IO.Directory.Exists(this.txtPicPath.Text))
                Comm.LocalConfig.RunConfig.PicSavePath = this.txtPicPath.Text;
            //视频保存目录
            if (System.IO.Directory.Exists(this.txtVideoPath.Text))
                Comm.LocalConfig.RunConfig.RecordFileSavePath = this.txtVideoPath.Text;

            if (System.IO.Directory.Exists(this.txtDownloadPath.Text))
                Comm.LocalConfig.RunConfig.DownloadPath = this.txtDownloadPath.Text;

            Comm.LocalConfig.RunConfig.DevSourcePath = this.txtDsPath.Text;

            Comm.LocalConfig.RunConfig.isAltAlarmVideo = this.cbkAltAlarmVideo.Checked;

            // The as-cast gives null when nothing is selected, and then MapType keeps its old
            // value.
            var mapTypeItem = this.cbkMapType.SelectedItem as Comm.EnumHelper.EnumItem;
            if (mapTypeItem != null)
            {
                var mapType = (Comm.VideoEnum.MapType)mapTypeItem.EnumNumberValue;
                Comm.LocalConfig.RunConfig.MapType = mapType;
            }

            Comm.LocalConfig.RunConfig.AutoUpload = cbkAutoUpload.Checked;
            Comm.LocalConfig.RunConfig.UploadedDeleteFile = cbkUploadedDeleteFile.Checked;

            // Each is limited to 1 through 5 by the designer, and each is cast to int for storage.
            Comm.LocalConfig.RunConfig.dsRows = (int)txtDsRows.Value;
            Comm.LocalConfig.RunConfig.dsColums = (int)txtDsColuns.Value;
            Comm.LocalConfig.RunConfig.enableDsUsb = cbxEnableDsUsb.Checked;

            Comm.LocalConfig.RunConfig.AutoRecord = cbkVideoRecord.Checked;
            Comm.LocalConfig.RunConfig.isRealVideoSize = cbkFullWindow.Checked;
            Comm.LocalConfig.RunConfig.RecordSize = (int)txtRecordSize.Value;
            // Saves the settings before the language switch; SetLanguage takes the list index
            // directly, so it relies on the list order from GetLanguageList.
            Comm.LocalConfig.UpdateLocalParaObject(Comm.LocalConfig.RunConfig);
            Comm.Language.LanguageParse.SetLanguage(this.cbkLanguage.SelectedIndex);
           
            // The message joins two localized strings with a comma. Only a Yes answer restarts the
            // program.
            if (WinForm.UI.Forms.DialogForm.Show(Comm.Language.LanguageParse.GetContentByKey("39013") + "," + Comm.Language.LanguageParse.GetContentByKey("39073"), "",
                  WinForm.UI.Forms.MessageFormIcon.Question, WinForm.UI.Forms.MessageFormButtons.YesNo) == DialogResult.Yes)
            {
                // Starts a new copy of the running program.
                // isRestart lets the caller tell a restart close from a normal close. If the user
                // answers No, the window stays open with its settings already saved.
                System.Diagnostics.Process.Start(Application.ExecutablePath);
                // A public field, set before Close, so the caller can still read it after the
                // window has closed.
                this.isRestart = true;
                this.Close();
            }
        }

        /// <summary>
        /// Both colour lists call the same SetColor, so either change saves both values together.
        /// </summary>
        private void cbkTitleColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetColor();
        }

        private void cbkBannerColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetColor();
        }
        /// <summary>
        /// Starts from the stored title and banner colours and replaces each with the number of the
        /// item selected in its list, if there is one. It then writes both back and persists at
        /// once. For example, if the title list selects the item numbered 5 while the banner list
        /// has no selection, bTitleColor becomes 5 and bBannerColor keeps its stored number. The
        /// form's own BackColor is not changed here.
        /// </summary>
        private void SetColor()
        {
            var titleColor = (MaterialSkin.Primary)Comm.LocalConfig.RunConfig.oUiStyleModel.bTitleColor;
            if (this.cbkTitleColor.SelectedItem != null)
            {
                var titleColorItem = this.cbkTitleColor.SelectedItem as Comm.EnumHelper.EnumItem;
                if (titleColorItem != null)
                {
                    titleColor = (MaterialSkin.Primary)titleColorItem.EnumNumberValue;
                }
            }

            var bannerColor = (MaterialSkin.Primary)Comm.LocalConfig.RunConfig.oUiStyleModel.bBannerColor;
            if (this.cbkBannerColor.SelectedItem != null)
            {
                var bannerColorItem = this.cbkBannerColor.SelectedItem as Comm.EnumHelper.EnumItem;
                if (bannerColorItem != null)
                {
                    bannerColor = (MaterialSkin.Primary)bannerColorItem.EnumNumberValue;
                }
            }

            Comm.LocalConfig.RunConfig.oUiStyleModel.bTitleColor = (int)titleColor;
            Comm.LocalConfig.RunConfig.oUiStyleModel.bBannerColor = (int)bannerColor;
            Comm.LocalConfig.UpdateLocalParaObject(Comm.LocalConfig.RunConfig);


        }

        /// <summary>
        /// Same pattern as btnViewPath_Click, for the video recording folder.
        /// </summary>
        private void btnVideoPathSelect_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var path = dialog.SelectedPath;

                this.txtVideoPath.Text = path;
            }
        }

        /// <summary>
        /// Same pattern, for the download folder; btnOK_Click keeps it only if the folder exists.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var path = dialog.SelectedPath;

                this.txtDownloadPath.Text = path;
            }
        }
    }
}
