/*
 * Lists the loop templates held in CameraLoop.RunConfig.VideoLoopModelList and lets the user add,
 * edit or delete them. Each row's Tag holds its VideoLoopModel, so the edit and delete handlers
 * act on the same object that sits in the shared list. After the edit dialog closes or a delete is
 * confirmed, InitList rebuilds every row from that list. This form saves the config itself only
 * after a delete, through CameraLoop.UpdateLocalParaObject.
 */
using System;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Model;
using MaterialSkin;
using MaterialSkin.Controls;

namespace Client.CommUI.Loop
{
    /// <summary>
    /// The video-tour templates kept in CameraLoop (res\CameraLoop.xml): add or edit one with
    /// frmTemplateEdit, or delete one.
    /// </summary>
    public partial class frmTemplateList : MaterialForm
    {
        private readonly MaterialSkinManager materialSkinManager;

        public frmTemplateList()
        {
            InitializeComponent();
            materialSkinManager = MaterialSkinManager.Instance;
            // Registers the form so the shared skin manager applies its theme to it.
            materialSkinManager.AddFormToManage(this);
        }

        private void frmTemplateList_Load(object sender, EventArgs e)
        {
            InitList();
        }

        private void InitList()
        {
            // Clearing first keeps each rebuild after a dialog from duplicating rows.
            lvwTemplate.Items.Clear();
            foreach (VideoLoopModel oVideoLoopModel in CameraLoop.RunConfig.VideoLoopModelList)
            {
                ListViewItem item = new ListViewItem(oVideoLoopModel.LoopName) { Tag = oVideoLoopModel };
                item.SubItems.Add(oVideoLoopModel.WindowCount.ToString());
                // A template with no camera list shows 0 cameras instead of throwing.
                item.SubItems.Add(oVideoLoopModel.RealPlayModelList == null ? "0" : oVideoLoopModel.RealPlayModelList.Count.ToString());
                item.SubItems.Add(oVideoLoopModel.CreateTime.ToString());
                item.SubItems.Add(oVideoLoopModel.Remark);
                lvwTemplate.Items.Add(item);
            }
        }

        private VideoLoopModel GetSelectModel()
        {
            // Returns null when nothing is selected; MultiSelect is off, so at most one item can
            // be selected.
            return lvwTemplate.SelectedItems.Count > 0 ? lvwTemplate.SelectedItems[0].Tag as VideoLoopModel : null;
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            frmTemplateEdit ofrmTemplateEdit = new frmTemplateEdit();
            ofrmTemplateEdit.ShowDialog(this);
            InitList();
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            VideoLoopModel oVideoLoopModel = GetSelectModel();
            if (oVideoLoopModel != null)
            {
                // Hands the dialog the object taken from the shared list itself, with isEdit set.
                frmTemplateEdit ofrmTemplateEdit = new frmTemplateEdit { isEdit = true, oVideoTemplate = oVideoLoopModel };
                ofrmTemplateEdit.ShowDialog(this);
                InitList();
            }
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            VideoLoopModel oVideoLoopModel = GetSelectModel();
            if (oVideoLoopModel != null && MessageBox.Show(this, "Delete loop \"" + oVideoLoopModel.LoopName + "\"?", "Prompt", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Removes the first list entry equal to the selected model, then saves the whole
                // config.
                CameraLoop.RunConfig.VideoLoopModelList.Remove(oVideoLoopModel);
                CameraLoop.UpdateLocalParaObject(CameraLoop.RunConfig);
                InitList();
            }
        }
    }
}
