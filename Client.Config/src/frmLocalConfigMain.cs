/*
 * Loads the shared LocalConfig.RunConfig settings into a local settings dialog and writes the
 * user's changes back to it. The constructor builds the controls and then replaces their captions
 * with localized text. The Load handler fills the combo boxes and then selects the entries that
 * match the stored values. The OK button copies every control back into RunConfig, hands it to
 * LocalConfig.UpdateLocalParaObject, switches the language and offers a restart. The two color
 * combos are different: a change in either one is written to the config at once, without waiting
 * for OK.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using MaterialSkin;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WinForm.UI.Forms;
using EnumItem = Client.Comm.EnumHelper.EnumItem;

namespace Client.Config
{
    public partial class frmLocalConfigMain : BaseForm
    {

        /// <summary>
        /// Starts false and is set to true only on the restart path of btnOK_Click; closing the
        /// form any other way leaves it false.
        /// </summary>
        public bool isRestart = false;
        /// <summary>
        /// InitializeComponent must run before InitLanguage, because InitLanguage writes into
        /// controls that are null until InitializeComponent creates them.
        /// </summary>
        public frmLocalConfigMain()
        {
            InitializeComponent();
            InitLanguage();
        }

        /// <summary>
        /// Overwrites the designer's built-in captions with text looked up by key, so the labels
        /// follow the current language. Several controls share a key, such as every browse button
        /// using the same one, so they always show the same caption.
        /// </summary>
        public void InitLanguage()
        {
            lblLanguage.Text = LanguageParse.GetContentByKey("39003");

            lblDSPath.Text = LanguageParse.GetContentByKey("96029");
            btnDsPath.Text = LanguageParse.GetContentByKey("39010");

            lblPicPath.Text = LanguageParse.GetContentByKey("39009");
            lblVideo.Text = LanguageParse.GetContentByKey("82512");
            
            btnViewPath.Text = LanguageParse.GetContentByKey("39010");
            btnVideoPathSelect.Text = LanguageParse.GetContentByKey("39010");
            lblStreamType.Text = LanguageParse.GetContentByKey("39053");
            lblMapType.Text = LanguageParse.GetContentByKey("39016");
            grpSkin.Text = LanguageParse.GetContentByKey("39051");
            btnOK.Text = LanguageParse.GetContentByKey("10001");
            cbkAltAlarmVideo.Text = LanguageParse.GetContentByKey("96079");
            #region Ftp

            lblServer.Text = LanguageParse.GetContentByKey("39796");
            // The FTP text boxes get their hint from the same key as their label, so the
            // placeholder repeats the label text.
            txtFtpIp.Hint = LanguageParse.GetContentByKey("39796");
            lblFtpPort.Text = LanguageParse.GetContentByKey("61026");
            lblFtpUser.Text = LanguageParse.GetContentByKey("10101");
            txtFtpUser.Hint = LanguageParse.GetContentByKey("10101");
            txtFtpPwd.Text = LanguageParse.GetContentByKey("10102");
            txtFtpPwd.Hint = LanguageParse.GetContentByKey("10102");
            cbkAutoUpload.Text = LanguageParse.GetContentByKey("96090");
            cbkUploadedDeleteFile.Text = LanguageParse.GetContentByKey("96091");
            #endregion

            dsName.Text= LanguageParse.GetContentByKey("96000");
            lblRows.Text = LanguageParse.GetContentByKey("96102");
            lblColums.Text = LanguageParse.GetContentByKey("96103");
            lblDown.Text = LanguageParse.GetContentByKey("27060");
            cbxEnableDsUsb.Text = LanguageParse.GetContentByKey("96131");
            cbkFullWindow.Text = LanguageParse.GetContentByKey("96132");
            cbkVideoRecord.Text = LanguageParse.GetContentByKey("96133");
            btnDownload.Text = LanguageParse.GetContentByKey("39010");
            lblRecordSize.Text = LanguageParse.GetContentByKey("96143");
            lblUit.Text = LanguageParse.GetContentByKey("82408");
            lblRealTime.Text = LanguageParse.GetContentByKey("30012");
            checkOfflineMap.Text = LanguageParse.GetContentByKey("96175");
            lblClientTitle.Text = LanguageParse.GetContentByKey("96176");
            groupBoxOfflineMap.Text= LanguageParse.GetContentByKey("96177");
            lblDefaultZoom.Text = LanguageParse.GetContentByKey("96178");
            lblZoomLeavel.Text= LanguageParse.GetContentByKey("96179");
            lblCenterLng.Text = LanguageParse.GetContentByKey("96180");
            lblCenterLat.Text = LanguageParse.GetContentByKey("96181");
            lblOfflineMapUrl.Text= LanguageParse.GetContentByKey("96182");

            cbkEnableACE.Text = LanguageParse.GetContentByKey("96186");

            lblDefaultVideoCount.Text= LanguageParse.GetContentByKey("96199");
            lblVideoBuffer.Text= LanguageParse.GetContentByKey("96200");
        }

        /// <summary>
        /// Each combo is filled before anything is selected in it, because SelectedIndex can only
        /// point at items that already exist. The stream and real-time item orders set up here are
        /// the index mapping that btnOK_Click reads back.
        /// </summary>
        private void frmConfigMain_Load(object sender, EventArgs e)
        {

            List<string> languageList = LanguageParse.GetLanguageList();
            cbkLanguage.DataSource = languageList;
            // Guards the assignment against an out-of-range index. For example, with 2 languages
            // and a stored index of 2, the test 2 > 2 fails and the combo keeps the binding's
            // default selection instead of throwing.
            if (cbkLanguage.Items.Count > LanguageParse.GetCureLangInde)
            {
                cbkLanguage.SelectedIndex = LanguageParse.GetCureLangInde;
            }


            string sMainStream = LanguageParse.GetContentByKey("16054");
            string sSubStream = LanguageParse.GetContentByKey("16055");
            // Index 0 is the main stream and index 1 is the sub stream; btnOK_Click converts back
            // by index, so this order must not change.
            cbkStreamType.Items.Add(sMainStream);
            cbkStreamType.Items.Add(sSubStream);

            // Index 0 stands for isRealtime 0 and index 1 for any nonzero value, matching the
            // branches in this method and in btnOK_Click.
            cbkRealTimeType.Items.Add(LanguageParse.GetContentByKey("39501"));
            cbkRealTimeType.Items.Add(LanguageParse.GetContentByKey("39502"));

            InitMapType();

            // Any stored stream type other than MainStream selects index 1, which saves back as
            // SubStream.
            if (LocalConfig.RunConfig.StreamType == VideoEnum.StreamType.MainStream)
            {
                cbkStreamType.SelectedIndex = 0;
            }
            else
            {
                cbkStreamType.SelectedIndex = 1;
            }

            txtPicPath.Text = LocalConfig.RunConfig.PicSavePath;
            txtDsPath.Text= LocalConfig.RunConfig.DevSourcePath;
            cbkAltAlarmVideo.Checked = LocalConfig.RunConfig.isAltAlarmVideo;

            //dev
            txtDsPath.Text= LocalConfig.RunConfig.DevSourcePath;

            //ftp
            txtFtpIp.Text = LocalConfig.RunConfig.bFtpServer.Address;
            txtFtpPort.Value = LocalConfig.RunConfig.bFtpServer.Port;
            txtFtpUser.Text = LocalConfig.RunConfig.bFtpServer.UserName;
            txtFtpPwd.Text = LocalConfig.RunConfig.bFtpServer.Password;
            SwitchSSL.Checked = LocalConfig.RunConfig.bFtpServer.ssl;
            cbkAutoUpload.Checked= LocalConfig.RunConfig.AutoUpload;

            // The designer limits these inputs to 1–5 rows and columns, so the stored grid size is
            // shown within that range.
            txtDsRows.Value = LocalConfig.RunConfig.dsRows;
            txtDsColuns.Value = LocalConfig.RunConfig.dsColums;

            txtVideoPath.Text= LocalConfig.RunConfig.RecordFileSavePath;
            txtDownloadPath.Text = LocalConfig.RunConfig.DownloadPath;

            cbxEnableDsUsb.Checked= LocalConfig.RunConfig.enableDsUsb;

            cbkVideoRecord.Checked = LocalConfig.RunConfig.AutoRecord;
            cbkFullWindow.Checked = LocalConfig.RunConfig.isRealVideoSize;
            cbkUploadedDeleteFile.Checked = LocalConfig.RunConfig.UploadedDeleteFile;

            cbkEnableACE.Checked = LocalConfig.RunConfig.isAudioProcACE;

            // Shown through Text here and read back through Value in btnOK_Click; the box keeps the two in step.
            txtRecordSize.Text= LocalConfig.RunConfig.RecordSize.ToString();

            // The designer bounds these inputs to 1–25 for the video count and 1–30 for the
            // buffer.
            txtDefaultVideoCount.Value = LocalConfig.RunConfig.DefaultVideoCount;
            txtVideoBuffer.Value= LocalConfig.RunConfig.VideoBuffer;

            // Setting SelectedItem inside InitSkinColor raises SelectedIndexChanged. As a result,
            // SetColor, and with it UpdateLocalParaObject, already runs during Load.
            InitSkinColor();

            // BannerBackColor is parsed by ColorTranslator.FromHtml, so it must be an HTML color
            // string such as "#RRGGBB" or a named color.
            BackColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
            TitleBackColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);

            // The stored integer is cast directly to the CxFlatUI enum, so it must be one of that
            // enum's values.
            btnOK.ButtonType = (CxFlatUI.ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            if(LocalConfig.RunConfig.isRealtime!=0)
            {
                cbkRealTimeType.SelectedIndex = 1;
            }
            else
            {
                cbkRealTimeType.SelectedIndex = 0;
            }
            txtCenterTitle.Text=LocalConfig.RunConfig.ClientTitle;

            // Without a stored map section, the map controls keep their designer defaults;
            // btnOK_Click then creates a new MapModel to hold them.
            if (LocalConfig.RunConfig.Map != null)
            {
                checkOfflineMap.Checked= LocalConfig.RunConfig.Map.offlineMapEnable;
                txtDefaultZoom.Value = LocalConfig.RunConfig.Map.zoom;
                txtMinZoom.Value = LocalConfig.RunConfig.Map.minZoom;
                txtMaxZoom.Value = LocalConfig.RunConfig.Map.maxZoom;
                // ToString uses the current culture, as does the double.TryParse in btnOK_Click.
                // The coordinate text therefore round-trips on the same machine.
                txtCenterLng.Text = LocalConfig.RunConfig.Map.centerLng.ToString();
                txtCenterLat.Text = LocalConfig.RunConfig.Map.centerLat.ToString();
                txtOfflineMapUrl.Text= LocalConfig.RunConfig.Map.offlineMapUrl;
            }
            // The station group stays enabled only when the config flag is set and the STATION
            // role check passes. Because of the if, the role is looked up only when the flag is
            // true.
            bool ds = LocalConfig.RunConfig.ds;
            if (ds)
                ds = Utils.GetUserRole("STATION");
            // Disabling the group box disables all its child inputs. btnOK_Click still reads their
            // unchanged values back.
            if (!ds)
                dsName.Enabled= false;
        }

        /// <summary>
        /// Lists every VideoEnum.MapType item and gives two of them display text. It then selects
        /// the item equal to the stored MapType, or index 0 when none matches.
        /// </summary>
        private void InitMapType()
        {
            EnumItem isEnumItem = null;
            foreach (EnumItem item in EnumHelper.GetEnumContextItems(typeof(VideoEnum.MapType)))
            {
                VideoEnum.MapType enumValue = (VideoEnum.MapType)item.EnumNumberValue;
                switch (enumValue)
                {
                    case VideoEnum.MapType.Auto:
                        item.Description = LanguageParse.GetContentByKey("39521");
                        break;
                    case VideoEnum.MapType.Google:
                        item.Description = "google";
                        break;
                    default:
                        break;
                }

                cbkMapType.Items.Add(item);
                // If more than one item has the stored value, the last one wins, because later
                // matches overwrite isEnumItem.
                if (enumValue == LocalConfig.RunConfig.MapType)
                {
                    isEnumItem = item;
                }
            }

            if (isEnumItem != null)
            {
                cbkMapType.SelectedItem = isEnumItem;
            }
            else
            {
                cbkMapType.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Fills the title and banner combos with the Primary enum items, sorted by EnumValue. Each
        /// combo receives the list from its own GetEnumContextItems call.
        /// </summary>
        private void InitSkinColor()
        {
            var list = EnumHelper.GetEnumContextItems(typeof(Primary));
            if (list != null)
            {
                list = list.OrderBy(m => m.EnumValue).ToList();
                foreach (EnumItem item in list)
                {
                    cbkTitleColor.Items.Add(item);
                    // While the title combo is being filled, the banner combo is still empty. The
                    // SetColor triggered here therefore falls back to the stored banner color.
                    if (item.EnumNumberValue == LocalConfig.RunConfig.oUiStyleModel.bTitleColor)
                    {
                        cbkTitleColor.SelectedItem = item;
                    }
                }
            }

            list = EnumHelper.GetEnumContextItems(typeof(Primary));
            if (list != null)
            {
                list = list.OrderBy(m => m.EnumValue).ToList();
                foreach (EnumItem item in list)
                {
                    cbkBannerColor.Items.Add(item);
                    if (item.EnumNumberValue == LocalConfig.RunConfig.oUiStyleModel.bBannerColor)
                    {
                        cbkBannerColor.SelectedItem = item;
                    }
                }
            }
        }

        /// <summary>
        /// Changes the text box only when the user confirms the dialog; cancelling leaves the
        /// previous path in place.
        /// </summary>
        private void btnViewPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string savePath = dialog.SelectedPath;
                txtPicPath.Text = savePath;
            }
        }

        private void btnDsPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string savePath = dialog.SelectedPath;
                txtDsPath.Text = savePath;
            }
        }

        /// <summary>
        /// Applies every control to RunConfig in memory and then calls UpdateLocalParaObject once.
        /// Language and restart are handled only after that call.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            if (cbkStreamType.SelectedIndex == 0)
            {
                LocalConfig.RunConfig.StreamType = VideoEnum.StreamType.MainStream;
            }
            else
            {
                LocalConfig.RunConfig.StreamType = VideoEnum.StreamType.SubStream;
            }

            // A path is replaced only when the directory exists. An empty, mistyped or deleted
            // folder silently keeps the previous value, because Directory.Exists returns false for
            // those.
            if (Directory.Exists(txtPicPath.Text))
            {
                LocalConfig.RunConfig.PicSavePath = txtPicPath.Text;
            }
            if (Directory.Exists(txtVideoPath.Text))
            {
                LocalConfig.RunConfig.RecordFileSavePath = txtVideoPath.Text;
            }
            if (Directory.Exists(txtDownloadPath.Text))
            {
                LocalConfig.RunConfig.DownloadPath = txtDownloadPath.Text;
            }
            if (Directory.Exists(txtDsPath.Text))
            {
                LocalConfig.RunConfig.DevSourcePath = txtDsPath.Text;
            }

            LocalConfig.RunConfig.isAltAlarmVideo = cbkAltAlarmVideo.Checked;

            // The as-cast yields null when nothing is selected, and MapType is then left
            // unchanged.
            EnumItem selectedItem = cbkMapType.SelectedItem as EnumItem;
            if (selectedItem != null)
            {
                VideoEnum.MapType enumValue= (VideoEnum.MapType)selectedItem.EnumNumberValue;
                LocalConfig.RunConfig.MapType = enumValue;
            }
            LocalConfig.RunConfig.AutoUpload = cbkAutoUpload.Checked;
            LocalConfig.RunConfig.UploadedDeleteFile = cbkUploadedDeleteFile.Checked;

            LocalConfig.RunConfig.dsRows = txtDsRows.Value;
            LocalConfig.RunConfig.dsColums = txtDsColuns.Value;
            LocalConfig.RunConfig.enableDsUsb = cbxEnableDsUsb.Checked;
            LocalConfig.RunConfig.AutoRecord = cbkVideoRecord.Checked;
            LocalConfig.RunConfig.isRealVideoSize = cbkFullWindow.Checked;
            LocalConfig.RunConfig.RecordSize = txtRecordSize.Value;

            if (cbkRealTimeType.SelectedIndex==1)
            {
                LocalConfig.RunConfig.isRealtime = 1;
            }
            else
            {
                LocalConfig.RunConfig.isRealtime = 0;
            }

            LocalConfig.RunConfig.ClientTitle = txtCenterTitle.Text;
            // Creates a MapModel when none was loaded, so the assignments below never act on a
            // null map.
            if (LocalConfig.RunConfig.Map == null)
            {
                LocalConfig.RunConfig.Map = new MapModel();
            }
            LocalConfig.RunConfig.Map.offlineMapEnable = checkOfflineMap.Checked;
            LocalConfig.RunConfig.Map.zoom = txtDefaultZoom.Value;
            LocalConfig.RunConfig.Map.minZoom = txtMinZoom.Value;
            LocalConfig.RunConfig.Map.maxZoom = txtMaxZoom.Value;
            // TryParse sets the value to 0 on failure. For example, "abc" stores 0.0, while
            // "116.4" stores 116.4 under a culture that uses '.' as its decimal separator.
            double lat = 0.0;
            // The longitude box feeds centerLng and the latitude box feeds centerLat, whatever the
            // local variable names suggest.
            double.TryParse(txtCenterLng.Text,out lat);
            LocalConfig.RunConfig.Map.centerLng = lat;
            double lng = 0.0;
            double.TryParse(txtCenterLat.Text, out lng);
            LocalConfig.RunConfig.Map.centerLat = lng;
            LocalConfig.RunConfig.Map.offlineMapUrl= txtOfflineMapUrl.Text;

            LocalConfig.RunConfig.isAudioProcACE = cbkEnableACE.Checked;

            LocalConfig.RunConfig.DefaultVideoCount = txtDefaultVideoCount.Value;
            LocalConfig.RunConfig.VideoBuffer = txtVideoBuffer.Value;

            //最后保存
            LocalConfig.UpdateLocalParaObject(LocalConfig.RunConfig);



            // Uses the combo's index, which lines up with the order of GetLanguageList used as its
            // DataSource in the Load handler.
            LanguageParse.SetLanguage(cbkLanguage.SelectedIndex);

            // If the user answers No, the form stays open, but RunConfig has already been updated
            // and passed to UpdateLocalParaObject.
            if (DialogForm.Show(string.Concat(LanguageParse.GetContentByKey("39013"), ",", LanguageParse.GetContentByKey("39073")), "", MessageFormIcon.Question, MessageFormButtons.YesNo) == DialogResult.Yes)
            {
                // isRestart is set before Close so it can be read after the dialog returns.
                Process.Start(Application.ExecutablePath);
                this.isRestart = true;
                this.Close();
            }
        }

        /// <summary>
        /// Both color handlers call SetColor, so a change in either combo recomputes and writes
        /// both values.
        /// </summary>
        private void cbkTitleColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetColor();
        }

        private void cbkBannerColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetColor();
        }

        /// <summary>
        /// Each color starts from the stored value and is replaced by the combo's selection when
        /// that selection is an EnumItem. Both values are then written and passed to
        /// UpdateLocalParaObject at once, so they take effect even if OK is never pressed.
        /// </summary>
        private void SetColor()
        {
            Primary titlePri = (Primary)LocalConfig.RunConfig.oUiStyleModel.bTitleColor;
            if (cbkTitleColor.SelectedItem != null)
            {
                EnumItem selectedItem = cbkTitleColor.SelectedItem as EnumItem;
                if (selectedItem != null)
                {
                    titlePri = (Primary)selectedItem.EnumNumberValue;
                }
            }
            Primary bannerPri = (Primary)LocalConfig.RunConfig.oUiStyleModel.bBannerColor;
            if (cbkBannerColor.SelectedItem != null)
            {
                EnumItem selectedItem = cbkBannerColor.SelectedItem as EnumItem;
                if (selectedItem != null)
                {
                    bannerPri = (Primary)selectedItem.EnumNumberValue;
                }
            }
            LocalConfig.RunConfig.oUiStyleModel.bTitleColor = (int)titlePri;
            LocalConfig.RunConfig.oUiStyleModel.bBannerColor = (int)bannerPri;
            LocalConfig.UpdateLocalParaObject(LocalConfig.RunConfig);
        }

        /// <summary>
        /// Works like the other browse handlers: only a confirmed dialog replaces the video path
        /// text, which btnOK_Click accepts only if the folder exists.
        /// </summary>
        private void btnVideoPathSelect_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string savePath = dialog.SelectedPath;
                txtVideoPath.Text = savePath;
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {

        }
    }
}
