/*
 * Shows one electronic fence record as a clickable row with its name, active time window and
 * device count, plus edit and delete icons. The constructor stores the model and the labels are
 * filled when the control loads. A click anywhere on the row raises OnClickFace and then
 * highlights the row. The edit icon replaces the model with the one returned by a modal editor.
 * The delete icon only raises OnDelFace, leaving removal of the row to its owner.
 */
using Client.Comm.Language;
using Client.Comm.Model;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Client.GIS
{
    /// <summary>
    /// 电子围栏编辑框
    /// </summary>
    public partial class UC_FaceItem : UserControl
    {
        /// <summary>
        /// Model currently shown by the row. It is replaced after a confirmed edit, and the owning
        /// list reads it to match rows by FaceId.
        /// </summary>
        public Client.Comm.Model.FaceModel oCureFaceModel;
        public delegate void ClickFaceDelegate(UC_FaceItem oFaceModel);
        public event ClickFaceDelegate OnClickFace;

        public delegate void DelFaceDelegate(UC_FaceItem oFaceModel);
        public event DelFaceDelegate OnDelFace;
        public UC_FaceItem(Client.Comm.Model.FaceModel _oFaceModel)
        {
            oCureFaceModel = _oFaceModel;
            InitializeComponent();
        }

        private void UC_FaceItem_Load(object sender, EventArgs e)
        {
            // Both icons are optional. Each image is loaded only if its file exists under the
            // startup folder; otherwise the picture box stays empty. Backslashes are converted to
            // the platform separator before loading.
            string appBasePath = System.Windows.Forms.Application.StartupPath + @"\images\ico";
            string path = appBasePath + @"\edit.png";
            if (File.Exists(path))
            {
                picEdit.Image = Image.FromFile(path.Replace('\\', Path.DirectorySeparatorChar));
            }

            string path1 = appBasePath + @"\del.png";
            if (File.Exists(path1))
            {
                picDel.Image = Image.FromFile(path1.Replace('\\', Path.DirectorySeparatorChar));
            }

            this.Cursor = Cursors.Default;
            Init(oCureFaceModel);
        }

        /// <summary>
        /// Builds the three label texts from the given model and does nothing when the stored model
        /// is null. Example: a model with three devList entries and inOrOut set to enter gives the
        /// count text ":3", two spaces, and the localized enter text in parentheses. Any other
        /// inOrOut value leaves the suffix off.
        /// </summary>
        private void Init(Client.Comm.Model.FaceModel oFaceModel)
        {
            if (oCureFaceModel != null)
            {
                lblName.Text = LanguageParse.GetContentByKey("39907") + ":" + oFaceModel.name;
                lblTimes.Text = LanguageParse.GetContentByKey("1007") + ":  " + oFaceModel.startTime.ToString("HH:mm") + " ~ " + oFaceModel.endTime.ToString("HH:mm");
                int devcount = 0;
                // A null device list counts as zero devices.
                if (oFaceModel.devList != null)
                {
                    devcount = oFaceModel.devList.Count;
                }

                var inOut = "";
                if (oFaceModel.inOrOut == Comm.Model.inOrOut.进入_OnEnter)
                {
                    inOut = LanguageParse.GetContentByKey("96083");
                }
                if (oFaceModel.inOrOut == Comm.Model.inOrOut.离开_OnLeave)
                {
                    inOut = LanguageParse.GetContentByKey("96084");
                }

                var devCountStr = LanguageParse.GetContentByKey("84502") + ":" + devcount.ToString();
                if (inOut != "")
                {
                    devCountStr = (devCountStr + "  (" + inOut + ")");
                }
                lblCount.Text = devCountStr;
            }
        }

        private void lblName_Click(object sender, EventArgs e)
        {
            CickItem();
        }

        private void lblTimes_Click(object sender, EventArgs e)
        {
            CickItem();
        }

        private void lblCount_Click(object sender, EventArgs e)
        {
            CickItem();
        }

        private void UC_FaceItem_Click(object sender, EventArgs e)
        {
            CickItem();
        }

        /// <summary>
        /// Raises the click event before highlighting itself. This lets the owner reset the other
        /// rows' colours first without undoing this row's highlight.
        /// </summary>
        private void CickItem()
        {
            if (OnClickFace != null)
            {
                OnClickFace(this);
            }
            SetClickmColor();
        }

        public void SetUnClickColor()
        {
            this.BackColor = Color.FromArgb(20, 39, 74);
        }

        public void SetClickmColor()
        {
            this.BackColor = Color.FromArgb(0, 73, 113);
        }

        /// <summary>
        /// Opens the editor modally in edit mode on the current model. The model is replaced and
        /// the labels redrawn only when the editor reports isOK, so a cancelled edit leaves the row
        /// unchanged.
        /// </summary>
        private void picEdit_Click(object sender, EventArgs e)
        {
            frmEditFace frm = new frmEditFace();
            frm.isEdit = true;
            frm.oFaceModel = oCureFaceModel;
            frm.ShowDialog();
            if (frm.isOK)
            {
                oCureFaceModel = frm.oFaceModel;
                Init(frm.oFaceModel);
            }
        }

        /// <summary>
        /// The row does not remove itself; whatever happens next is up to the subscriber.
        /// </summary>
        private void picDel_Click(object sender, EventArgs e)
        {
            if (OnDelFace != null)
            {
                OnDelFace(this);
            }
        }
    }
}
