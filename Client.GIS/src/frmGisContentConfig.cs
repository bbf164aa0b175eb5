/*
 * Lets the user pick, with sixteen check boxes, which vehicle fields appear on the map, each box
 * matching one bool of GisContentModel. Load copies the saved model from LocalConfig.RunConfig
 * into the boxes and falls back to a new model when none is saved yet. OK reads every box into a
 * fresh model, puts it back on RunConfig and writes the run config to local storage. Cancel closes
 * without touching the stored settings.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using CxFlatUI;
using System;
using System.Drawing;
using WinForm.UI.Forms;

namespace Client.GIS
{
    /// <summary>
    /// 地图显示配置：勾选Marker弹框里显示哪些内容（LocalConfig.RunConfig.GisContentModel，UC_GisMain.GetVehileContent 读取），
    /// 确定后保存到 LocalConfig。
    /// </summary>
    public partial class frmGisContentConfig : BaseForm
    {
        /// <summary>
        /// Colours and button styles come from the run config, and the localised texts then replace
        /// the English ones set by the designer.
        /// </summary>
        public frmGisContentConfig()
        {
            InitializeComponent();
            BackColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
            TitleBackColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
            btnOK.ButtonType = (ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            btnCancel.ButtonType = (ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            InitLanguage();
        }

        public void InitLanguage()
        {
            this.Text = LanguageParse.GetContentByKey("34009");
            chkLastGpsTime.Text = LanguageParse.GetContentByKey("1007");
            chkMileage.Text = LanguageParse.GetContentByKey("39631");
            chkSpeed.Text = LanguageParse.GetContentByKey("20007");
            chkNetWork.Text = LanguageParse.GetContentByKey("27112");
            chkDeviceId.Text = LanguageParse.GetContentByKey("61004");
            chkDeviceName.Text = LanguageParse.GetContentByKey("39907");
            chkPlate.Text = LanguageParse.GetContentByKey("84302");
            // The label joins two localised strings with no separator between them.
            chkVechileType.Text = LanguageParse.GetContentByKey("1000") + LanguageParse.GetContentByKey("16111");
            chkDriver.Text = LanguageParse.GetContentByKey("26019");
            chkJobNo.Text = LanguageParse.GetContentByKey("20052");
            chkSex.Text = LanguageParse.GetContentByKey("20054");
            chkTel.Text = LanguageParse.GetContentByKey("39791");
            chkCompany.Text = LanguageParse.GetContentByKey("10129");
            chkLngLat.Text = LanguageParse.GetContentByKey("34021");
            chkStatus.Text = LanguageParse.GetContentByKey("96125");
            chkLocation.Text = LanguageParse.GetContentByKey("80005");
            btnOK.Text = LanguageParse.GetContentByKey("10001");
            btnCancel.Text = LanguageParse.GetContentByKey("10003");
        }

        private void frmGisContentConfig_Load(object sender, EventArgs e)
        {
            // With nothing saved yet, the boxes show whatever a new GisContentModel holds.
            GisContentModel m = LocalConfig.RunConfig.GisContentModel ?? new GisContentModel();
            chkLastGpsTime.Checked = m.LastGpsTime;
            chkMileage.Checked = m.Mileage;
            chkSpeed.Checked = m.Speed;
            chkNetWork.Checked = m.NetWork;
            chkDeviceId.Checked = m.DeviceId;
            chkDeviceName.Checked = m.DeviceName;
            chkPlate.Checked = m.Plate;
            chkVechileType.Checked = m.VechileType;
            chkDriver.Checked = m.Driver;
            chkJobNo.Checked = m.JobNo;
            chkSex.Checked = m.Sex;
            chkTel.Checked = m.Tel;
            chkCompany.Checked = m.Company;
            chkLngLat.Checked = m.LngLat;
            chkStatus.Checked = m.Status;
            chkLocation.Checked = m.Location;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A new model is built instead of editing the stored one, so every flag comes from its
            // check box and the old instance stays unchanged.
            GisContentModel m = new GisContentModel();
            m.LastGpsTime = chkLastGpsTime.Checked;
            m.Mileage = chkMileage.Checked;
            m.Speed = chkSpeed.Checked;
            m.NetWork = chkNetWork.Checked;
            m.DeviceId = chkDeviceId.Checked;
            m.DeviceName = chkDeviceName.Checked;
            m.Plate = chkPlate.Checked;
            m.VechileType = chkVechileType.Checked;
            m.Driver = chkDriver.Checked;
            m.JobNo = chkJobNo.Checked;
            m.Sex = chkSex.Checked;
            m.Tel = chkTel.Checked;
            m.Company = chkCompany.Checked;
            m.LngLat = chkLngLat.Checked;
            m.Status = chkStatus.Checked;
            m.Location = chkLocation.Checked;
            // This must happen before the next call, because UpdateLocalParaObject persists
            // RunConfig as it stands.
            LocalConfig.RunConfig.GisContentModel = m;
            LocalConfig.UpdateLocalParaObject(LocalConfig.RunConfig);
            Close();
        }

        /// <summary>
        /// Nothing is written, so the next Load shows the settings as last saved.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
