namespace Client.Video.Meeting
{
    partial class UC_SendWorkNo
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDevice = new System.Windows.Forms.Label();
            this.lstDevice = new System.Windows.Forms.ListBox();
            this.lblWorkNo = new System.Windows.Forms.Label();
            this.txtWorkNo = new System.Windows.Forms.TextBox();
            this.lblCaseNo = new System.Windows.Forms.Label();
            this.txtCaseNo = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblDes = new System.Windows.Forms.Label();
            this.txtDes = new System.Windows.Forms.TextBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnSend = new CxFlatUI.Controls.CxFlatButton();
            this.btnCancel = new CxFlatUI.Controls.CxFlatButton();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.ForeColor = System.Drawing.Color.White;
            this.lblDevice.Location = new System.Drawing.Point(12, 12);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(53, 12);
            this.lblDevice.TabIndex = 0;
            this.lblDevice.Text = "Receiving devices";
            // 
            // lstDevice
            // 
            this.lstDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDevice.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.lstDevice.ForeColor = System.Drawing.Color.White;
            this.lstDevice.FormattingEnabled = true;
            this.lstDevice.ItemHeight = 12;
            this.lstDevice.Location = new System.Drawing.Point(14, 32);
            this.lstDevice.Name = "lstDevice";
            this.lstDevice.Size = new System.Drawing.Size(760, 160);
            this.lstDevice.TabIndex = 1;
            // 
            // lblWorkNo
            // 
            this.lblWorkNo.AutoSize = true;
            this.lblWorkNo.ForeColor = System.Drawing.Color.White;
            this.lblWorkNo.Location = new System.Drawing.Point(12, 214);
            this.lblWorkNo.Name = "lblWorkNo";
            this.lblWorkNo.Size = new System.Drawing.Size(53, 12);
            this.lblWorkNo.TabIndex = 2;
            this.lblWorkNo.Text = "Task No.";
            // 
            // txtWorkNo
            // 
            this.txtWorkNo.Location = new System.Drawing.Point(90, 210);
            this.txtWorkNo.MaxLength = 50;
            this.txtWorkNo.Name = "txtWorkNo";
            this.txtWorkNo.Size = new System.Drawing.Size(684, 21);
            this.txtWorkNo.TabIndex = 3;
            // 
            // lblCaseNo
            // 
            this.lblCaseNo.AutoSize = true;
            this.lblCaseNo.ForeColor = System.Drawing.Color.White;
            this.lblCaseNo.Location = new System.Drawing.Point(12, 247);
            this.lblCaseNo.Name = "lblCaseNo";
            this.lblCaseNo.Size = new System.Drawing.Size(53, 12);
            this.lblCaseNo.TabIndex = 4;
            this.lblCaseNo.Text = "Case No.";
            // 
            // txtCaseNo
            // 
            this.txtCaseNo.Location = new System.Drawing.Point(90, 243);
            this.txtCaseNo.MaxLength = 50;
            this.txtCaseNo.Name = "txtCaseNo";
            this.txtCaseNo.Size = new System.Drawing.Size(684, 21);
            this.txtCaseNo.TabIndex = 5;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(12, 280);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(53, 12);
            this.lblName.TabIndex = 6;
            this.lblName.Text = "Task name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(90, 276);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(684, 21);
            this.txtName.TabIndex = 7;
            // 
            // lblDes
            // 
            this.lblDes.AutoSize = true;
            this.lblDes.ForeColor = System.Drawing.Color.White;
            this.lblDes.Location = new System.Drawing.Point(12, 313);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(53, 12);
            this.lblDes.TabIndex = 8;
            this.lblDes.Text = "Description";
            // 
            // txtDes
            // 
            this.txtDes.Location = new System.Drawing.Point(90, 309);
            this.txtDes.MaxLength = 500;
            this.txtDes.Multiline = true;
            this.txtDes.Name = "txtDes";
            this.txtDes.Size = new System.Drawing.Size(684, 150);
            this.txtDes.TabIndex = 9;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(18, 28, 57);
            this.pnlBottom.Controls.Add(this.btnSend);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 515);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(788, 39);
            this.pnlBottom.TabIndex = 10;
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnSend.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSend.Location = new System.Drawing.Point(620, 8);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(72, 23);
            this.btnSend.TabIndex = 0;
            this.btnSend.Text = "Send";
            this.btnSend.TextColor = System.Drawing.Color.White;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ButtonType = CxFlatUI.ButtonType.Platinum;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCancel.Location = new System.Drawing.Point(702, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // UC_SendWorkNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtDes);
            this.Controls.Add(this.lblDes);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtCaseNo);
            this.Controls.Add(this.lblCaseNo);
            this.Controls.Add(this.txtWorkNo);
            this.Controls.Add(this.lblWorkNo);
            this.Controls.Add(this.lstDevice);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.pnlBottom);
            this.Name = "UC_SendWorkNo";
            this.Size = new System.Drawing.Size(788, 554);
            this.Load += new System.EventHandler(this.UC_SendWorkNo_Load);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.ListBox lstDevice;
        private System.Windows.Forms.Label lblWorkNo;
        private System.Windows.Forms.TextBox txtWorkNo;
        private System.Windows.Forms.Label lblCaseNo;
        private System.Windows.Forms.TextBox txtCaseNo;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDes;
        private System.Windows.Forms.TextBox txtDes;
        private System.Windows.Forms.Panel pnlBottom;
        private CxFlatUI.Controls.CxFlatButton btnSend;
        private CxFlatUI.Controls.CxFlatButton btnCancel;
    }
}
