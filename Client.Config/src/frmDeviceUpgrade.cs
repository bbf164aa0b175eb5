/*
 * Shows one device in a list and sends a single upgrade request for it through the shared network
 * client, reporting progress in the list's status cell. The caller sets oNodeModeEx before the
 * form loads. Loading adds the device row and marks it waiting, the browse button fills the path
 * box, and OK checks the path, fills an UpgradeModel and sends it. The result comes back later
 * through the client's event callback, which goes through UpdateStatus to show success or failure
 * and hide the loading animation. The callback is subscribed in the constructor and removed in
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Client.Comm.Language;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using Client.Devices.Interface;
using MaterialSkin;
using MaterialSkin.Controls;

namespace Client.Config
{
    public class frmDeviceUpgrade : MaterialForm
    {
        /// <summary>
        /// The caller must set this before the form loads. Load reads it once to build the only
        /// row. If it is null, no row exists and OK returns silently after the file checks.
        /// </summary>
        public NodeModeEx oNodeModeEx;

        private readonly MaterialSkinManager materialSkinManager;

        private UpgradeModel oUpgradeModel = new UpgradeModel();

        /// <summary>
        /// The client is read once when the form is built, and later changes to DataAccess are not
        /// seen.
        /// </summary>
        private readonly INetClient NetClient = DataAccess.INetClient;

        private IContainer components;

        private Panel panel1;

        private ListView lvGpsList;

        private ColumnHeader colGpsDevName;

        private ColumnHeader colDeviceType;

        private ColumnHeader colDeviceStatus;

        private Button btnUpdateFile;

        private TextBox txtFilePath;

        private MaterialRaisedButton btnOK;

        private PictureBox picLoading;

        private delegate void UpdateStatusDelegate(int status);

        /// <summary>
        /// InitLanguage must run after InitializeComponent because it writes to the controls that
        /// method creates. The subscription made here is undone in Dispose.
        /// </summary>
        public frmDeviceUpgrade()
        {
            InitializeComponent();
            materialSkinManager = MaterialSkinManager.Instance;
            materialSkinManager.AddFormToManage(this);
            InitLanguage();
            if (NetClient != null)
            {
                NetClient.OnEventCBCallBack += NetClient_OnEventCBCallBack;
            }
        }

        /// <summary>
        /// llUserData is not read, and no event field is compared with oNodeModeEx. The row
        /// therefore reflects any event of the matching type that the client raises.
        /// </summary>
        private void NetClient_OnEventCBCallBack(int llUserData, EventCallBackModel oEventCallBackModel)
        {
            // Only events of this one type change the status. A successful result maps to 3 and
            // any other error value maps to 4.
            if ((int)oEventCallBackModel.bEventCallBackModelType == 134)
            {
                if (oEventCallBackModel.ErrorInfo == ErrorInfo.SUCCESSFUL)
                {
                    UpdateStatus(3);
                }
                else
                {
                    UpdateStatus(4);
                }
            }
        }

        /// <summary>
        /// Overwrites the designer's fixed captions with text looked up by key. It only assigns
        /// text, so calling it again re-applies the current language.
        /// </summary>
        public void InitLanguage()
        {
            colGpsDevName.Text = LanguageParse.GetContentByKey("20006");
            colDeviceType.Text = LanguageParse.GetContentByKey("39780");
            colDeviceStatus.Text = LanguageParse.GetContentByKey("39909");
            btnUpdateFile.Text = LanguageParse.GetContentByKey("39774");
            btnOK.Text = LanguageParse.GetContentByKey("10001");
        }

        private void frmDeviceUpgrade_Load(object sender, EventArgs e)
        {
            // The animation is loaded from an images folder beside the executable. It stays hidden
            // until a request is sent.
            string parah = Application.StartupPath + "\\images\\";
            picLoading.ImageLocation = parah + "loading.gif";
            picLoading.Visible = false;
            if (oNodeModeEx != null)
            {
                // Columns are name, type text, then status. UpdateStatus always writes to
                // Items[0], so this single row is the only one it updates.
                ListViewItem listViewItem = new ListViewItem(oNodeModeEx.oDvsModel.szName);
                string subitem = "MDVR";
                if (oNodeModeEx.oDvsModel.nDevType == DeviceType.PT)
                {
                    subitem = "MDVR";
                }
                listViewItem.SubItems.Add(subitem);
                // This placeholder creates SubItems[2], which UpdateStatus later overwrites.
                listViewItem.SubItems.Add("");
                lvGpsList.Items.Add(listViewItem);
                // The row reads as waiting before any file is chosen.
                UpdateStatus(1);
            }
        }

        /// <summary>
        /// Status codes: 1 waiting, 2 running, 3 succeeded, 4 failed. Any other value writes an
        /// empty status cell, and only 3 and 4 hide the loading animation.
        /// </summary>
        private void UpdateStatus(int status)
        {
            // Device callbacks can arrive off the UI thread, so the call is re-dispatched with
            // Invoke, which blocks the caller until the UI thread has run it.
            if (base.InvokeRequired)
            {
                UpdateStatusDelegate method = UpdateStatus;
                base.Invoke(method, status);
            }
            else
            {
                string text = "";
                // Worked case: a failed callback gives status 4, which selects the failure text
                // and hides picLoading before the cell is written.
                switch (status)
                {
                    case 1:
                        text = LanguageParse.GetContentByKey("39906");
                        break;
                    case 2:
                        text = LanguageParse.GetContentByKey("40001");
                        break;
                    case 3:
                        text = LanguageParse.GetContentByKey("39901");
                        picLoading.Visible = false;
                        break;
                    case 4:
                        text = LanguageParse.GetContentByKey("39930");
                        picLoading.Visible = false;
                        break;
                }
                // The row exists only if oNodeModeEx was set at load, and SubItems[2] is the
                // status column.
                if (lvGpsList.Items.Count > 0)
                {
                    lvGpsList.Items[0].SubItems[2].Text = text;
                }
            }
        }

        private void btnUpdateFile_Click(object sender, EventArgs e)
        {
            // No filter is set, so any file can be picked. Cancelling leaves the earlier path in
            // the box.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
                txtFilePath.Text = fileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string text = txtFilePath.Text;
            // Only an empty path is caught here. A whitespace-only path fails File.Exists and
            // shows the second message.
            if (text == "")
            {
                MessageBox.Show("请选择升级文件");
                txtFilePath.Focus();
                return;
            }
            if (!File.Exists(text))
            {
                MessageBox.Show("升级文件不存在，请重新选择");
                txtFilePath.Focus();
                return;
            }
            // This check comes after both file checks, so a form without a device still validates
            // the path, then does nothing and shows no message.
            if (oNodeModeEx == null || oNodeModeEx.oDvsModel == null)
            {
                return;
            }
            // Only the device id, device type and file path carry values. The address, port and
            // credentials are sent empty or zero.
            oUpgradeModel.DeviceId = oNodeModeEx.oDvsModel.szIDNO;
            oUpgradeModel.DeviceType = oNodeModeEx.oDvsModel.DeviceType;
            oUpgradeModel.FilePath = text;
            oUpgradeModel.IpAddress = "";
            oUpgradeModel.Port = 0;
            oUpgradeModel.UserName = "";
            oUpgradeModel.Password = "";
            // Without a client nothing is sent, and the button and status stay unchanged.
            if (NetClient != null)
            {
                NetClient.DeviceUpgrade(oUpgradeModel);
                // The animation and disabled button appear only after DeviceUpgrade returns. The
                // outcome arrives later through NetClient_OnEventCBCallBack.
                picLoading.Visible = true;
                // The button is never re-enabled here, so each form instance sends at most one
                // request, even after a result.
                btnOK.Enabled = false;
                UpdateStatus(2);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing before disposal stops the client from calling UpdateStatus on a
            // disposed form. base.Dispose runs last.
            if (disposing && NetClient != null)
            {
                NetClient.OnEventCBCallBack -= NetClient_OnEventCBCallBack;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places all controls on panel1 and sets the list to Details view with three columns,
        /// whose captions InitLanguage later replaces. It also wires both buttons to their click
        /// handlers and Load to frmDeviceUpgrade_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.btnOK = new global::MaterialSkin.Controls.MaterialRaisedButton();
            this.btnUpdateFile = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.lvGpsList = new System.Windows.Forms.ListView();
            this.colGpsDevName = new System.Windows.Forms.ColumnHeader();
            this.colDeviceType = new System.Windows.Forms.ColumnHeader();
            this.colDeviceStatus = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picLoading);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnUpdateFile);
            this.panel1.Controls.Add(this.txtFilePath);
            this.panel1.Controls.Add(this.lvGpsList);
            this.panel1.Location = new System.Drawing.Point(2, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(613, 317);
            this.panel1.TabIndex = 0;
            // 
            // picLoading
            // 
            this.picLoading.Location = new System.Drawing.Point(391, 265);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(41, 37);
            this.picLoading.TabIndex = 7;
            this.picLoading.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.AutoSize = true;
            this.btnOK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnOK.Depth = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Icon = null;
            this.btnOK.Location = new System.Drawing.Point(495, 265);
            this.btnOK.MouseState = global::MaterialSkin.MouseState.HOVER;
            this.btnOK.Name = "btnOK";
            this.btnOK.Primary = true;
            this.btnOK.Size = new System.Drawing.Size(51, 36);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnUpdateFile
            // 
            this.btnUpdateFile.Location = new System.Drawing.Point(544, 228);
            this.btnUpdateFile.Name = "btnUpdateFile";
            this.btnUpdateFile.Size = new System.Drawing.Size(63, 23);
            this.btnUpdateFile.TabIndex = 5;
            this.btnUpdateFile.Text = "预览";
            this.btnUpdateFile.UseVisualStyleBackColor = true;
            this.btnUpdateFile.Click += new System.EventHandler(this.btnUpdateFile_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(6, 230);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(540, 21);
            this.txtFilePath.TabIndex = 4;
            // 
            // lvGpsList
            // 
            this.lvGpsList.BackColor = System.Drawing.Color.White;
            this.lvGpsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colGpsDevName,
            this.colDeviceType,
            this.colDeviceStatus});
            this.lvGpsList.FullRowSelect = true;
            this.lvGpsList.GridLines = true;
            this.lvGpsList.Location = new System.Drawing.Point(6, 3);
            this.lvGpsList.Name = "lvGpsList";
            this.lvGpsList.Size = new System.Drawing.Size(601, 221);
            this.lvGpsList.TabIndex = 2;
            this.lvGpsList.UseCompatibleStateImageBehavior = false;
            this.lvGpsList.View = System.Windows.Forms.View.Details;
            // 
            // colGpsDevName
            // 
            this.colGpsDevName.Text = "终端";
            this.colGpsDevName.Width = 186;
            // 
            // colDeviceType
            // 
            this.colDeviceType.Text = "设备类型";
            this.colDeviceType.Width = 101;
            // 
            // colDeviceStatus
            // 
            this.colDeviceStatus.Text = "状态";
            this.colDeviceStatus.Width = 285;
            // 
            // frmDeviceUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 349);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "frmDeviceUpgrade";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmDeviceUpgrade_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
