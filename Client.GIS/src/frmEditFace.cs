/*
 * Edits one fence's name, time window, enter/leave trigger and device list, then posts it to the
 * platform as "EditFace". Load fills the controls from oFaceModel, and the device picker keeps its
 * chosen IDs in txtDevList.Tag. OK builds a new FaceModel from the controls plus the FaceId and
 * pointList it takes unchanged from oFaceModel. Only a reply with result 200 replaces oFaceModel
 * and sets isOK; any other outcome leaves both unchanged and keeps the form open.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Client.CommUI;
using CxFlatUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WinForm.UI.Forms;

namespace Client.GIS
{
    /// <summary>
    /// 电子围栏编辑：名称、时间段、进入/离开、设备；围成区域的点来自地图上画的多边形。
    /// 调用方先设 oFaceModel（编辑时再设 isEdit），关闭后读 isOK 与 oFaceModel。
    /// </summary>
    public partial class frmEditFace : BaseForm
    {
        /// <summary>
        /// Can be null before the form loads; Load then puts an empty FaceModel here so that
        /// btnOK_Click can read FaceId and pointList.
        /// </summary>
        public FaceModel oFaceModel;
        /// <summary>
        /// 平台保存成功(result 200)后才为 true
        /// </summary>
        public bool isOK = false;
        /// <summary>
        /// When true, Load copies oFaceModel into the controls, and the FaceId returned by the
        /// platform is ignored.
        /// </summary>
        public bool isEdit = false;

        /// <summary>
        /// Back colours and button styles come from the run config before the texts are localised.
        /// </summary>
        public frmEditFace()
        {
            InitializeComponent();
            BackColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
            TitleBackColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
            btnOK.ButtonType = (ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            btnCancel.ButtonType = (ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            btnSelectDevice.ButtonType = (ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            InitLanguage();
        }

        public void InitLanguage()
        {
            this.Text = LanguageParse.GetContentByKey("96081");
            lblName.Text = LanguageParse.GetContentByKey("69101");
            lblTime.Text = LanguageParse.GetContentByKey("1007");
            rbtnEnter.Text = LanguageParse.GetContentByKey("96083");
            rbtnLeave.Text = LanguageParse.GetContentByKey("96084");
            lblDev.Text = LanguageParse.GetContentByKey("84502");
            btnSelectDevice.Text = LanguageParse.GetContentByKey("10015");
            btnOK.Text = LanguageParse.GetContentByKey("10001");
            btnCancel.Text = LanguageParse.GetContentByKey("10003");
        }

        /// <summary>
        /// Defaults are set first and then overwritten in edit mode, so a new fence always opens as
        /// today 00:00 to 23:59 with the Enter trigger.
        /// </summary>
        private void frmEditFace_Load(object sender, EventArgs e)
        {
            if (oFaceModel == null)
            {
                oFaceModel = new FaceModel();
            }
            dtpStartTime.Value = DateTime.Today;
            // 23 * 60 + 59 = 1439 minutes after midnight, which is 23:59 today.
            dtpEndTime.Value = DateTime.Today.AddMinutes(23 * 60 + 59);
            rbtnEnter.Checked = true;
            if (isEdit)
            {
                txtName.Text = oFaceModel.name;
                // DateTime.MinValue counts as unset, so the default time stays.
                if (oFaceModel.startTime != DateTime.MinValue)
                {
                    dtpStartTime.Value = oFaceModel.startTime;
                }
                if (oFaceModel.endTime != DateTime.MinValue)
                {
                    dtpEndTime.Value = oFaceModel.endTime;
                }
                // Any value other than leave leaves rbtnEnter checked from the line above.
                rbtnLeave.Checked = oFaceModel.inOrOut == inOrOut.离开_OnLeave;
                ShowDevList(oFaceModel.devList);
            }
        }

        /// <summary>
        /// Tag holds the list that btnOK_Click sends, and the text is only for display: ["A","B"]
        /// shows as "A,B", and null shows empty.
        /// </summary>
        private void ShowDevList(List<string> devList)
        {
            txtDevList.Tag = devList;
            txtDevList.Text = devList == null ? "" : string.Join(",", devList);
        }

        /// <summary>
        /// The picker shows only car nodes. A cancelled dialog or a null result keeps the previous
        /// selection.
        /// </summary>
        private void btnSelectDevice_Click(object sender, EventArgs e)
        {
            frmSelectDevice ft = new frmSelectDevice(TreeEx.TreeType.OnlyCarNode);
            ft.ShowDialog();
            if (ft.isOk && ft.NodeModeExList != null)
            {
                List<string> devList = new List<string>();
                foreach (var node in ft.NodeModeExList)
                {
                    devList.Add(node.oDvsModel.szIDNO);
                }
                ShowDevList(devList);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A name made only of spaces is rejected, and the warning uses the name label's text
            // as its message.
            if (txtName.Text.Trim() == "")
            {
                DialogForm.Show(lblName.Text, "", MessageFormIcon.Warning, MessageFormButtons.OK);
                return;
            }
            // 保存到平台的是一个副本，失败时调用方手里的围栏不变
            FaceModel model = new FaceModel();
            model.FaceId = oFaceModel.FaceId;
            model.name = txtName.Text.Trim();
            model.startTime = dtpStartTime.Value;
            model.endTime = dtpEndTime.Value;
            model.inOrOut = rbtnLeave.Checked ? inOrOut.离开_OnLeave : inOrOut.进入_OnEnter;
            // A null Tag, such as a new fence with no devices picked, is sent as an empty list.
            model.devList = txtDevList.Tag as List<string> ?? new List<string>();
            // The form never edits the points. It passes on the same list that oFaceModel holds.
            model.pointList = oFaceModel.pointList;

            string text = Utils.Post2Server("EditFace", JsonHelper.ObjectToJson(model, false));
            // A null or empty reply falls through to the failure message below.
            if (text != null && text != "")
            {
                WebResultModel webResultModel = JsonHelper.JsonToObject<WebResultModel>(text);
                if (webResultModel != null && webResultModel.result == 200)
                {
                    // 新建时平台在 Content 里返回围栏ID
                    if (webResultModel.Content != null && !isEdit)
                    {
                        // When editing, the FaceId copied from oFaceModel is kept.
                        model.FaceId = webResultModel.Content.ToString();
                    }
                    oFaceModel = model;
                    isOK = true;
                    Close();
                    return;
                }
            }
            DialogForm.Show(LanguageParse.GetContentByKey("96089"), "", MessageFormIcon.Exit, MessageFormButtons.OK);
        }

        /// <summary>
        /// Closing here leaves isOK false and oFaceModel as it was.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
