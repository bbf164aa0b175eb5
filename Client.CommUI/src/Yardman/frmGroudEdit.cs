/*
 * A dialog for creating or editing one group and its member devices. On load it fills the type box
 * with the types the user's roles allow, then copies the name, type and members of an existing
 * group into the controls. Add and Delete change only the grid rows, and each row's Tag carries
 * its DeviceInfoGroupInfo. OK copies the name, the type and the row Tags back into
 * oCureYardmanGroup and posts it to the server. On a 200 answer it stores the returned Id, sets
 * isOk and closes.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using Client.DataPool;
using CxFlatUI;
using CxFlatUI.Controls;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinForm.UI.Forms;

namespace Client.CommUI.Yardman
{
	/// <summary>
	/// Dialog that creates or edits one group. Callers set isEdit and oCureYardmanGroup before
	/// showing it, then read isOk and oCureYardmanGroup after it closes.
	/// </summary>
	public class frmGroudEdit : BaseForm
	{
		/// <summary>
		/// Set only after the server answers with result 200.
		/// </summary>
		public bool isOk;

		/// <summary>
		/// When false, OK replaces oCureYardmanGroup with a new group. When true, OK needs a
		/// non-null group and updates it in place.
		/// </summary>
		public bool isEdit;

		/// <summary>
		/// Read on load to fill the controls and written on save. After a successful save,
		/// oGroupInfo.Id holds the number the server returned.
		/// </summary>
		public YardmanGroup oCureYardmanGroup;

		private IContainer components;

		private CxFlatButton btnDel;

		private CxFlatButton btnAdd;

		private CxFlatButton btnCanncel;

		private CxFlatButton btnOK;

		private DataGridViewX dgvDevList;

		private DataGridViewTextBoxColumn colDevId;

		private DataGridViewTextBoxColumn colDevName;

		private Label lblName;

		private CxFlatTextBox txtName;

		private Label lblGroupType;

		private CxFlatComboBox cbkGroupType;

		/// <summary>
		/// The controls exist only after InitializeComponent, so the colours and button styles from
		/// the run configuration are applied after it and override the designer defaults.
		/// </summary>
		public frmGroudEdit()
		{
			InitializeComponent();
			BackColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
			base.TitleBackColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
			btnOK.ButtonType = (ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
			btnAdd.ButtonType = (ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
			btnDel.ButtonType = (ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
			btnCanncel.ButtonType = (ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
			btnAdd.ButtonType = (ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
			InitLanguage();
		}

		/// <summary>
		/// Replaces the designer's default captions and column headers with strings looked up by
		/// key.
		/// </summary>
		public void InitLanguage()
		{
			lblName.Text = LanguageParse.GetContentByKey("69101");
			lblGroupType.Text = LanguageParse.GetContentByKey("16111");
			colDevId.HeaderText = LanguageParse.GetContentByKey("61004");
			colDevName.HeaderText = LanguageParse.GetContentByKey("39907");
			btnAdd.Text = LanguageParse.GetContentByKey("40224");
			btnDel.Text = LanguageParse.GetContentByKey("66013");
			btnOK.Text = LanguageParse.GetContentByKey("10001");
			btnCanncel.Text = LanguageParse.GetContentByKey("10003");
		}

		private void frmGroudEdit_Load(object sender, EventArgs e)
		{
			// The indexes chosen below are positions in the list this call builds, so it has to
			// run first.
			InitGroupType();
			// In create mode, or when the group or its info is null, the form opens with an empty
			// name, the first allowed type and an empty grid.
			if (isEdit && oCureYardmanGroup != null && oCureYardmanGroup.oGroupInfo != null)
			{
				txtName.Text = oCureYardmanGroup.oGroupInfo.GroupName;
				// If the stored type is not offered, IndexOfGroupType gives -1 and the selection
				// is cleared, so saving keeps the old GroupType. Other enum values leave the first
				// offered entry selected, and saving writes that entry's value.
				switch ((TalkGroupType)oCureYardmanGroup.oGroupInfo.GroupType)
				{
				case TalkGroupType.Tgt_MT_Group_by_IP:
					cbkGroupType.SelectedIndex = IndexOfGroupType(TalkGroupType.Tgt_MT_Group_by_IP);
					break;
				case TalkGroupType.Tgt_MultiAudioVideo:
					cbkGroupType.SelectedIndex = IndexOfGroupType(TalkGroupType.Tgt_MultiAudioVideo);
					break;
				case TalkGroupType.Tgt_MultiVideo:
					cbkGroupType.SelectedIndex = IndexOfGroupType(TalkGroupType.Tgt_MultiVideo);
					break;
				}
				if (oCureYardmanGroup.DeviceInfoGroupInfoList != null)
				{
					// Clears the grid so members are not listed twice if this block runs again.
					dgvDevList.Rows.Clear();
					foreach (DeviceInfoGroupInfo item in oCureYardmanGroup.DeviceInfoGroupInfoList)
					{
						AddDev(item);
					}
				}
				// A NoManage user viewing a group outside their own display groups keeps only
				// Cancel, so nothing can be changed or saved.
				if (!TreeNodeDataPool.isMyDisplayGroup(oCureYardmanGroup.oGroupInfo.pGroupId) && Utils.oConnecteInfo.userType == UserType.NoManage)
				{
					btnAdd.Visible = false;
					btnDel.Visible = false;
					btnOK.Visible = false;
				}
			}
		}

		/// <summary>
		/// Offers only the group types the user's roles allow, and Tgt_MultiVideo also needs
		/// meeting mode. If no type is allowed the box stays empty and saving leaves GroupType
		/// unchanged.
		/// </summary>
		private void InitGroupType()
		{
			// Each EnumItem is added to the box with its Description replaced by localized text.
			// Enum values outside the three cases are never offered.
			List<EnumHelper.EnumItem> enumContextItems = EnumHelper.GetEnumContextItems(typeof(TalkGroupType));
			foreach (EnumHelper.EnumItem item in enumContextItems)
			{
				switch ((TalkGroupType)item.EnumNumberValue)
				{
				case TalkGroupType.Tgt_MT_Group_by_IP:
					if (Utils.GetUserRole("CLUSTERCALL"))
					{
						item.Description = LanguageParse.GetContentByKey("96049");
						cbkGroupType.Items.Add(item);
					}
					break;
				case TalkGroupType.Tgt_MultiAudioVideo:
					if (Utils.GetUserRole("MULTIAUDIO"))
					{
						item.Description = LanguageParse.GetContentByKey("96047");
						cbkGroupType.Items.Add(item);
					}
					break;
				case TalkGroupType.Tgt_MultiVideo:
					if (LocalConfig.RunConfig.isMeeting && Utils.GetUserRole("MULTIVIDEO"))
					{
						item.Description = LanguageParse.GetContentByKey("96046");
						cbkGroupType.Items.Add(item);
					}
					break;
				}
			}
			if (cbkGroupType.Items.Count > 0)
			{
				// Preselects the first allowed type so a new group gets a type without the user
				// choosing one.
				cbkGroupType.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Scans the box for the entry whose EnumNumberValue matches. For example, with isMeeting
		/// false Tgt_MultiVideo is never added, so the result is -1.
		/// </summary>
		private int IndexOfGroupType(TalkGroupType type)
		{
			for (int i = 0; i < cbkGroupType.Items.Count; i++)
			{
				if (cbkGroupType.Items[i] is EnumHelper.EnumItem enumItem && (TalkGroupType)enumItem.EnumNumberValue == type)
				{
					return i;
				}
			}
			return -1;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string contentByKey = LanguageParse.GetContentByKey("40048");
			// Only an exactly empty name is rejected; a name of spaces passes.
			if (txtName.Text == "")
			{
				MessageBox.Show(LanguageParse.GetContentByKey("84804"));
			}
			else
			{
				// Editing with no group object shows a fixed message and returns before anything
				// is changed or posted.
				if (isEdit && oCureYardmanGroup == null)
				{
					string contentByKey2 = LanguageParse.GetContentByKey("84804");
					MessageBox.Show("system error");
					return;
				}
				if (!isEdit)
				{
					oCureYardmanGroup = new YardmanGroup();
					oCureYardmanGroup.oGroupInfo = new GroupModel();
					oCureYardmanGroup.DeviceInfoGroupInfoList = new List<DeviceInfoGroupInfo>();
					// A new group takes its parent id from the current node's nGroup, or 0 when no
					// device node is current.
					int nID = 0;
					if (Utils.oCureNodeModeEx != null && Utils.oCureNodeModeEx.oDvsModel != null)
					{
						nID = Utils.oCureNodeModeEx.oDvsModel.nGroup;
					}
					oCureYardmanGroup.oGroupInfo.pGroupId = nID;
					oCureYardmanGroup.oGroupInfo.roomId = "";
				}
				// An edited group may arrive without a device list.
				if (oCureYardmanGroup.DeviceInfoGroupInfoList == null)
				{
					oCureYardmanGroup.DeviceInfoGroupInfoList = new List<DeviceInfoGroupInfo>();
				}
				// These fields change on the caller's object even if the post below fails.
				oCureYardmanGroup.oGroupInfo.GroupName = txtName.Text;
				EnumHelper.EnumItem enumItem = cbkGroupType.SelectedItem as EnumHelper.EnumItem;
				if (enumItem != null)
				{
					oCureYardmanGroup.oGroupInfo.GroupType = enumItem.EnumNumberValue;
				}
				// The device list is rebuilt from the grid rows, so rows deleted in the grid drop
				// out of the group. Every kept entry gets a fresh CreateDateTime.
				oCureYardmanGroup.DeviceInfoGroupInfoList.Clear();
				foreach (DataGridViewRow row in dgvDevList.Rows)
				{
					if (row.Tag is DeviceInfoGroupInfo deviceInfoGroupInfo)
					{
						deviceInfoGroupInfo.CreateDateTime = DateTime.Now;
						oCureYardmanGroup.DeviceInfoGroupInfoList.Add(deviceInfoGroupInfo);
					}
				}
				// Creates and edits use the same action name. isFilterNull false keeps null fields
				// in the JSON.
				string text = Utils.Post2Server("EditYardmanGroup", JsonHelper.ObjectToJson(oCureYardmanGroup, isFilterNull: false));
				// An empty reply, an unparsable reply or a result other than 200 leaves isOk
				// false. The dialog then shows a failure message and stays open so the user can
				// try again.
				if (text != null && text != "")
				{
					WebResultModel webResultModel = JsonHelper.JsonToObject<WebResultModel>(text);
					if (webResultModel != null && webResultModel.result == 200)
					{
						// If Content is not a number, TryParse leaves 0, and that becomes the
						// group Id.
						int result = 0;
						if (webResultModel.Content != null)
						{
							int.TryParse(webResultModel.Content.ToString(), out result);
							// In edit mode this also overwrites the existing Id with the returned
							// value.
							oCureYardmanGroup.oGroupInfo.Id = result;
						}
						isOk = true;
					}
				}
				if (isOk)
				{
					// DialogResult is not set, so callers must check isOk rather than the
					// ShowDialog return value.
					Close();
				}
				else
				{
					DialogForm.Show(LanguageParse.GetContentByKey("96089"), "", MessageFormIcon.Exit, MessageFormButtons.OK);
				}
			}
		}

		private void btnCanncel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// The picker is modal. Cancelling it or choosing nothing adds no rows.
			frmSelectDevice frmSelectDevice = new frmSelectDevice(TreeEx.TreeType.Broadcast);
			frmSelectDevice.ShowDialog();
			if (!frmSelectDevice.isOk || frmSelectDevice.NodeModeExList == null || frmSelectDevice.NodeModeExList.Count <= 0)
			{
				return;
			}
			foreach (NodeModeEx nodeModeEx in frmSelectDevice.NodeModeExList)
			{
				// Selected nodes without a device model are skipped.
				if (nodeModeEx.oDvsModel != null)
				{
					DeviceInfoGroupInfo deviceInfoGroupInfo = new DeviceInfoGroupInfo();
					deviceInfoGroupInfo.DeviceId = nodeModeEx.oDvsModel.szIDNO;
					// New members start with ChannelId 0 and GroupId 0.
					deviceInfoGroupInfo.ChannelId = 0;
					deviceInfoGroupInfo.Devid = nodeModeEx.oDvsModel.nID;
					deviceInfoGroupInfo.GroupId = 0;
					bool flag = false;
					foreach (DataGridViewRow row in dgvDevList.Rows)
					{
						// Duplicates are matched by DeviceId (szIDNO). A device already in the
						// grid is skipped.
						if ((row.Tag as DeviceInfoGroupInfo).DeviceId == nodeModeEx.oDvsModel.szIDNO)
						{
							flag = true;
							break;
						}
					}
					if (!flag)
					{
						AddDev(deviceInfoGroupInfo);
					}
				}
			}
		}

		/// <summary>
		/// The row Tag holds the member model, and save and delete read it back from there.
		/// </summary>
		private void AddDev(DeviceInfoGroupInfo oDeviceInfoGroupInfo)
		{
			// Rows.Add appends at the end, so Count - 1 is the new row. The cells are found by the
			// column Names set in InitializeComponent, so renaming a column breaks this lookup.
			dgvDevList.Rows.Add();
			int index = dgvDevList.Rows.Count - 1;
			dgvDevList.Rows[index].Tag = oDeviceInfoGroupInfo;
			dgvDevList.Rows[index].Cells["colDevId"].Value = oDeviceInfoGroupInfo.DeviceId;
			// The display name is looked up in the data pool each time and is not stored in the
			// model.
			string devName = TreeNodeDataPool.GetDevName(oDeviceInfoGroupInfo.DeviceId);
			dgvDevList.Rows[index].Cells["colDevName"].Value = devName;
		}

		private void btnDel_Click(object sender, EventArgs e)
		{
			// Only grid rows are removed. The group's own list changes when OK rebuilds it from
			// the remaining rows.
			foreach (DataGridViewRow selectedRow in dgvDevList.SelectedRows)
			{
				if (selectedRow.Tag is DeviceInfoGroupInfo)
				{
					dgvDevList.Rows.Remove(selectedRow);
				}
			}
		}

		/// <summary>
		/// Disposes the designer container before the base form releases its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Its texts and colours are defaults that the constructor and
		/// InitLanguage override. The grid is read-only, does not let users add or delete rows and
		/// selects whole rows, which gives Delete complete rows in SelectedRows.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			btnDel = new CxFlatButton();
			btnAdd = new CxFlatButton();
			btnCanncel = new CxFlatButton();
			btnOK = new CxFlatButton();
			dgvDevList = new DataGridViewX();
			colDevId = new DataGridViewTextBoxColumn();
			colDevName = new DataGridViewTextBoxColumn();
			lblName = new Label();
			txtName = new CxFlatTextBox();
			lblGroupType = new Label();
			cbkGroupType = new CxFlatComboBox();
			((ISupportInitialize)dgvDevList).BeginInit();
			SuspendLayout();
			btnDel.ButtonType = CxFlatUI.ButtonType.Lighting;
			btnDel.Font = new Font("Segoe UI", 9f);
			btnDel.Location = new Point(114, 422);
			btnDel.Name = "btnDel";
			btnDel.Size = new Size(95, 23);
			btnDel.TabIndex = 18;
			btnDel.Text = "删除设备";
			btnDel.TextColor = Color.White;
			btnDel.Click += btnDel_Click;
			btnAdd.ButtonType = CxFlatUI.ButtonType.Lighting;
			btnAdd.Font = new Font("Segoe UI", 9f);
			btnAdd.Location = new Point(13, 422);
			btnAdd.Name = "btnAdd";
			btnAdd.Size = new Size(95, 23);
			btnAdd.TabIndex = 19;
			btnAdd.Text = "添加设备";
			btnAdd.TextColor = Color.White;
			btnAdd.Click += btnAdd_Click;
			btnCanncel.ButtonType = CxFlatUI.ButtonType.Lighting;
			btnCanncel.Font = new Font("Segoe UI", 9f);
			btnCanncel.Location = new Point(380, 422);
			btnCanncel.Name = "btnCanncel";
			btnCanncel.Size = new Size(95, 23);
			btnCanncel.TabIndex = 20;
			btnCanncel.Text = "取消";
			btnCanncel.TextColor = Color.White;
			btnCanncel.Click += btnCanncel_Click;
			btnOK.ButtonType = CxFlatUI.ButtonType.Lighting;
			btnOK.Font = new Font("Segoe UI", 9f);
			btnOK.Location = new Point(273, 422);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(95, 23);
			btnOK.TabIndex = 21;
			btnOK.Text = "确定";
			btnOK.TextColor = Color.White;
			btnOK.Click += btnOK_Click;
			dgvDevList.AllowUserToAddRows = false;
			dgvDevList.AllowUserToDeleteRows = false;
			dgvDevList.BackgroundColor = SystemColors.ButtonHighlight;
			dgvDevList.BorderStyle = BorderStyle.None;
			dgvDevList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dgvDevList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvDevList.Columns.AddRange(colDevId, colDevName);
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = SystemColors.Window;
			dataGridViewCellStyle.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 124);
			dataGridViewCellStyle.ForeColor = Color.FromArgb(51, 51, 51);
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = Color.FromArgb(51, 51, 51);
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.False;
			dgvDevList.DefaultCellStyle = dataGridViewCellStyle;
			dgvDevList.EnableHeadersVisualStyles = false;
			dgvDevList.GridColor = Color.FromArgb(208, 215, 229);
			dgvDevList.Location = new Point(12, 166);
			dgvDevList.Name = "dgvDevList";
			dgvDevList.ReadOnly = true;
			dgvDevList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Sunken;
			dgvDevList.RowTemplate.Height = 23;
			dgvDevList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvDevList.Size = new Size(463, 240);
			dgvDevList.TabIndex = 17;
			colDevId.HeaderText = "设备ID";
			colDevId.Name = "colDevId";
			colDevId.ReadOnly = true;
			colDevId.Width = 180;
			colDevName.HeaderText = "设备名称";
			colDevName.Name = "colDevName";
			colDevName.ReadOnly = true;
			colDevName.Width = 200;
			lblName.AutoSize = true;
			lblName.ForeColor = Color.White;
			lblName.Location = new Point(13, 30);
			lblName.Name = "lblName";
			lblName.Size = new Size(32, 17);
			lblName.TabIndex = 13;
			lblName.Text = "名称";
			txtName.Font = new Font("Segoe UI", 9f);
			txtName.Hint = "";
			txtName.Location = new Point(12, 48);
			txtName.MaxLength = 32767;
			txtName.Multiline = false;
			txtName.Name = "txtName";
			txtName.PasswordChar = '\0';
			txtName.ScrollBars = ScrollBars.None;
			txtName.SelectedText = "";
			txtName.SelectionLength = 0;
			txtName.SelectionStart = 0;
			txtName.Size = new Size(463, 32);
			txtName.TabIndex = 10;
			txtName.TabStop = false;
			txtName.UseSystemPasswordChar = false;
			lblGroupType.AutoSize = true;
			lblGroupType.ForeColor = Color.White;
			lblGroupType.Location = new Point(14, 88);
			lblGroupType.Name = "lblGroupType";
			lblGroupType.Size = new Size(32, 17);
			lblGroupType.TabIndex = 13;
			lblGroupType.Text = "类型";
			cbkGroupType.DrawMode = DrawMode.OwnerDrawFixed;
			cbkGroupType.FlatStyle = FlatStyle.Flat;
			cbkGroupType.Font = new Font("微软雅黑", 12f);
			cbkGroupType.FormattingEnabled = true;
			cbkGroupType.ItemHeight = 30;
			cbkGroupType.Location = new Point(17, 108);
			cbkGroupType.Name = "cbkGroupType";
			cbkGroupType.Size = new Size(458, 36);
			cbkGroupType.TabIndex = 22;
			base.AutoScaleDimensions = new SizeF(7f, 17f);
			base.AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.FromArgb(18, 28, 57);
			base.ClientSize = new Size(487, 463);
			base.Controls.Add(cbkGroupType);
			base.Controls.Add(btnDel);
			base.Controls.Add(btnAdd);
			base.Controls.Add(btnCanncel);
			base.Controls.Add(btnOK);
			base.Controls.Add(dgvDevList);
			base.Controls.Add(lblGroupType);
			base.Controls.Add(lblName);
			base.Controls.Add(txtName);
			base.DragSize = false;
			base.LogoVisible = false;
			base.MaximizeBox = false;
			base.Name = "frmGroudEdit";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			base.TitleBackColor = Color.FromArgb(18, 28, 57);
			Load += frmGroudEdit_Load;
			((ISupportInitialize)dgvDevList).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
