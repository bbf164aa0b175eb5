namespace Client.GIS
{
    partial class frmEditFace
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.rbtnEnter = new System.Windows.Forms.RadioButton();
            this.rbtnLeave = new System.Windows.Forms.RadioButton();
            this.lblDev = new System.Windows.Forms.Label();
            this.txtDevList = new System.Windows.Forms.TextBox();
            this.btnSelectDevice = new CxFlatUI.Controls.CxFlatButton();
            this.btnOK = new CxFlatUI.Controls.CxFlatButton();
            this.btnCancel = new CxFlatUI.Controls.CxFlatButton();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(12, 48);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(80, 21);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(98, 48);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(280, 21);
            this.txtName.TabIndex = 1;
            // 
            // lblTime
            // 
            this.lblTime.ForeColor = System.Drawing.Color.White;
            this.lblTime.Location = new System.Drawing.Point(12, 84);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(80, 21);
            this.lblTime.TabIndex = 2;
            this.lblTime.Text = "Time";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "HH:mm";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(98, 84);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.ShowUpDown = true;
            this.dtpStartTime.Size = new System.Drawing.Size(120, 21);
            this.dtpStartTime.TabIndex = 3;
            // 
            // lblTo
            // 
            this.lblTo.ForeColor = System.Drawing.Color.White;
            this.lblTo.Location = new System.Drawing.Point(218, 84);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(40, 21);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "~";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "HH:mm";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(258, 84);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.ShowUpDown = true;
            this.dtpEndTime.Size = new System.Drawing.Size(120, 21);
            this.dtpEndTime.TabIndex = 5;
            // 
            // rbtnEnter
            // 
            this.rbtnEnter.Checked = true;
            this.rbtnEnter.ForeColor = System.Drawing.Color.White;
            this.rbtnEnter.Location = new System.Drawing.Point(98, 118);
            this.rbtnEnter.Name = "rbtnEnter";
            this.rbtnEnter.Size = new System.Drawing.Size(120, 21);
            this.rbtnEnter.TabIndex = 6;
            this.rbtnEnter.TabStop = true;
            this.rbtnEnter.Text = "Enter";
            // 
            // rbtnLeave
            // 
            this.rbtnLeave.ForeColor = System.Drawing.Color.White;
            this.rbtnLeave.Location = new System.Drawing.Point(258, 118);
            this.rbtnLeave.Name = "rbtnLeave";
            this.rbtnLeave.Size = new System.Drawing.Size(120, 21);
            this.rbtnLeave.TabIndex = 7;
            this.rbtnLeave.Text = "Leave";
            // 
            // lblDev
            // 
            this.lblDev.ForeColor = System.Drawing.Color.White;
            this.lblDev.Location = new System.Drawing.Point(12, 152);
            this.lblDev.Name = "lblDev";
            this.lblDev.Size = new System.Drawing.Size(80, 21);
            this.lblDev.TabIndex = 8;
            this.lblDev.Text = "Device";
            this.lblDev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDevList
            // 
            this.txtDevList.Location = new System.Drawing.Point(98, 152);
            this.txtDevList.Name = "txtDevList";
            this.txtDevList.ReadOnly = true;
            this.txtDevList.Size = new System.Drawing.Size(190, 21);
            this.txtDevList.TabIndex = 9;
            // 
            // btnSelectDevice
            // 
            this.btnSelectDevice.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnSelectDevice.Location = new System.Drawing.Point(294, 150);
            this.btnSelectDevice.Name = "btnSelectDevice";
            this.btnSelectDevice.Size = new System.Drawing.Size(84, 25);
            this.btnSelectDevice.TabIndex = 10;
            this.btnSelectDevice.Text = "Select...";
            this.btnSelectDevice.Click += new System.EventHandler(this.btnSelectDevice_Click);
            // 
            // btnOK
            // 
            this.btnOK.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnOK.Location = new System.Drawing.Point(196, 196);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 28);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnCancel.Location = new System.Drawing.Point(294, 196);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmEditFace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 240);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.dtpStartTime);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtpEndTime);
            this.Controls.Add(this.rbtnEnter);
            this.Controls.Add(this.rbtnLeave);
            this.Controls.Add(this.lblDev);
            this.Controls.Add(this.txtDevList);
            this.Controls.Add(this.btnSelectDevice);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditFace";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Electronic fence";
            this.Load += new System.EventHandler(this.frmEditFace_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.RadioButton rbtnEnter;
        private System.Windows.Forms.RadioButton rbtnLeave;
        private System.Windows.Forms.Label lblDev;
        private System.Windows.Forms.TextBox txtDevList;
        private CxFlatUI.Controls.CxFlatButton btnSelectDevice;
        private CxFlatUI.Controls.CxFlatButton btnOK;
        private CxFlatUI.Controls.CxFlatButton btnCancel;
    }
}
