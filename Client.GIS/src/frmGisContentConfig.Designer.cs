namespace Client.GIS
{
    partial class frmGisContentConfig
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
            this.chkLastGpsTime = new System.Windows.Forms.CheckBox();
            this.chkMileage = new System.Windows.Forms.CheckBox();
            this.chkSpeed = new System.Windows.Forms.CheckBox();
            this.chkNetWork = new System.Windows.Forms.CheckBox();
            this.chkDeviceId = new System.Windows.Forms.CheckBox();
            this.chkDeviceName = new System.Windows.Forms.CheckBox();
            this.chkPlate = new System.Windows.Forms.CheckBox();
            this.chkVechileType = new System.Windows.Forms.CheckBox();
            this.chkDriver = new System.Windows.Forms.CheckBox();
            this.chkJobNo = new System.Windows.Forms.CheckBox();
            this.chkSex = new System.Windows.Forms.CheckBox();
            this.chkTel = new System.Windows.Forms.CheckBox();
            this.chkCompany = new System.Windows.Forms.CheckBox();
            this.chkLngLat = new System.Windows.Forms.CheckBox();
            this.chkStatus = new System.Windows.Forms.CheckBox();
            this.chkLocation = new System.Windows.Forms.CheckBox();
            this.btnOK = new CxFlatUI.Controls.CxFlatButton();
            this.btnCancel = new CxFlatUI.Controls.CxFlatButton();
            this.SuspendLayout();
            // 
            // chkLastGpsTime
            // 
            this.chkLastGpsTime.ForeColor = System.Drawing.Color.White;
            this.chkLastGpsTime.Location = new System.Drawing.Point(24, 48);
            this.chkLastGpsTime.Name = "chkLastGpsTime";
            this.chkLastGpsTime.Size = new System.Drawing.Size(170, 22);
            this.chkLastGpsTime.TabIndex = 0;
            this.chkLastGpsTime.Text = "Last GPS time";
            // 
            // chkMileage
            // 
            this.chkMileage.ForeColor = System.Drawing.Color.White;
            this.chkMileage.Location = new System.Drawing.Point(204, 48);
            this.chkMileage.Name = "chkMileage";
            this.chkMileage.Size = new System.Drawing.Size(170, 22);
            this.chkMileage.TabIndex = 1;
            this.chkMileage.Text = "Mileage";
            // 
            // chkSpeed
            // 
            this.chkSpeed.ForeColor = System.Drawing.Color.White;
            this.chkSpeed.Location = new System.Drawing.Point(24, 78);
            this.chkSpeed.Name = "chkSpeed";
            this.chkSpeed.Size = new System.Drawing.Size(170, 22);
            this.chkSpeed.TabIndex = 2;
            this.chkSpeed.Text = "Speed";
            // 
            // chkNetWork
            // 
            this.chkNetWork.ForeColor = System.Drawing.Color.White;
            this.chkNetWork.Location = new System.Drawing.Point(204, 78);
            this.chkNetWork.Name = "chkNetWork";
            this.chkNetWork.Size = new System.Drawing.Size(170, 22);
            this.chkNetWork.TabIndex = 3;
            this.chkNetWork.Text = "Network";
            // 
            // chkDeviceId
            // 
            this.chkDeviceId.ForeColor = System.Drawing.Color.White;
            this.chkDeviceId.Location = new System.Drawing.Point(24, 108);
            this.chkDeviceId.Name = "chkDeviceId";
            this.chkDeviceId.Size = new System.Drawing.Size(170, 22);
            this.chkDeviceId.TabIndex = 4;
            this.chkDeviceId.Text = "Device ID";
            // 
            // chkDeviceName
            // 
            this.chkDeviceName.ForeColor = System.Drawing.Color.White;
            this.chkDeviceName.Location = new System.Drawing.Point(204, 108);
            this.chkDeviceName.Name = "chkDeviceName";
            this.chkDeviceName.Size = new System.Drawing.Size(170, 22);
            this.chkDeviceName.TabIndex = 5;
            this.chkDeviceName.Text = "Device name";
            // 
            // chkPlate
            // 
            this.chkPlate.ForeColor = System.Drawing.Color.White;
            this.chkPlate.Location = new System.Drawing.Point(24, 138);
            this.chkPlate.Name = "chkPlate";
            this.chkPlate.Size = new System.Drawing.Size(170, 22);
            this.chkPlate.TabIndex = 6;
            this.chkPlate.Text = "Plate number";
            // 
            // chkVechileType
            // 
            this.chkVechileType.ForeColor = System.Drawing.Color.White;
            this.chkVechileType.Location = new System.Drawing.Point(204, 138);
            this.chkVechileType.Name = "chkVechileType";
            this.chkVechileType.Size = new System.Drawing.Size(170, 22);
            this.chkVechileType.TabIndex = 7;
            this.chkVechileType.Text = "Vehicle type";
            // 
            // chkDriver
            // 
            this.chkDriver.ForeColor = System.Drawing.Color.White;
            this.chkDriver.Location = new System.Drawing.Point(24, 168);
            this.chkDriver.Name = "chkDriver";
            this.chkDriver.Size = new System.Drawing.Size(170, 22);
            this.chkDriver.TabIndex = 8;
            this.chkDriver.Text = "Driver";
            // 
            // chkJobNo
            // 
            this.chkJobNo.ForeColor = System.Drawing.Color.White;
            this.chkJobNo.Location = new System.Drawing.Point(204, 168);
            this.chkJobNo.Name = "chkJobNo";
            this.chkJobNo.Size = new System.Drawing.Size(170, 22);
            this.chkJobNo.TabIndex = 9;
            this.chkJobNo.Text = "Job number";
            // 
            // chkSex
            // 
            this.chkSex.ForeColor = System.Drawing.Color.White;
            this.chkSex.Location = new System.Drawing.Point(24, 198);
            this.chkSex.Name = "chkSex";
            this.chkSex.Size = new System.Drawing.Size(170, 22);
            this.chkSex.TabIndex = 10;
            this.chkSex.Text = "Gender";
            // 
            // chkTel
            // 
            this.chkTel.ForeColor = System.Drawing.Color.White;
            this.chkTel.Location = new System.Drawing.Point(204, 198);
            this.chkTel.Name = "chkTel";
            this.chkTel.Size = new System.Drawing.Size(170, 22);
            this.chkTel.TabIndex = 11;
            this.chkTel.Text = "Phone";
            // 
            // chkCompany
            // 
            this.chkCompany.ForeColor = System.Drawing.Color.White;
            this.chkCompany.Location = new System.Drawing.Point(24, 228);
            this.chkCompany.Name = "chkCompany";
            this.chkCompany.Size = new System.Drawing.Size(170, 22);
            this.chkCompany.TabIndex = 12;
            this.chkCompany.Text = "Company";
            // 
            // chkLngLat
            // 
            this.chkLngLat.ForeColor = System.Drawing.Color.White;
            this.chkLngLat.Location = new System.Drawing.Point(204, 228);
            this.chkLngLat.Name = "chkLngLat";
            this.chkLngLat.Size = new System.Drawing.Size(170, 22);
            this.chkLngLat.TabIndex = 13;
            this.chkLngLat.Text = "Lng, lat";
            // 
            // chkStatus
            // 
            this.chkStatus.ForeColor = System.Drawing.Color.White;
            this.chkStatus.Location = new System.Drawing.Point(24, 258);
            this.chkStatus.Name = "chkStatus";
            this.chkStatus.Size = new System.Drawing.Size(170, 22);
            this.chkStatus.TabIndex = 14;
            this.chkStatus.Text = "Device status";
            // 
            // chkLocation
            // 
            this.chkLocation.ForeColor = System.Drawing.Color.White;
            this.chkLocation.Location = new System.Drawing.Point(204, 258);
            this.chkLocation.Name = "chkLocation";
            this.chkLocation.Size = new System.Drawing.Size(170, 22);
            this.chkLocation.TabIndex = 15;
            this.chkLocation.Text = "Location";
            // 
            // btnOK
            // 
            this.btnOK.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnOK.Location = new System.Drawing.Point(184, 300);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 28);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnCancel.Location = new System.Drawing.Point(280, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmGisContentConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 344);
            this.Controls.Add(this.chkLastGpsTime);
            this.Controls.Add(this.chkMileage);
            this.Controls.Add(this.chkSpeed);
            this.Controls.Add(this.chkNetWork);
            this.Controls.Add(this.chkDeviceId);
            this.Controls.Add(this.chkDeviceName);
            this.Controls.Add(this.chkPlate);
            this.Controls.Add(this.chkVechileType);
            this.Controls.Add(this.chkDriver);
            this.Controls.Add(this.chkJobNo);
            this.Controls.Add(this.chkSex);
            this.Controls.Add(this.chkTel);
            this.Controls.Add(this.chkCompany);
            this.Controls.Add(this.chkLngLat);
            this.Controls.Add(this.chkStatus);
            this.Controls.Add(this.chkLocation);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGisContentConfig";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Map display settings";
            this.Load += new System.EventHandler(this.frmGisContentConfig_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox chkLastGpsTime;
        private System.Windows.Forms.CheckBox chkMileage;
        private System.Windows.Forms.CheckBox chkSpeed;
        private System.Windows.Forms.CheckBox chkNetWork;
        private System.Windows.Forms.CheckBox chkDeviceId;
        private System.Windows.Forms.CheckBox chkDeviceName;
        private System.Windows.Forms.CheckBox chkPlate;
        private System.Windows.Forms.CheckBox chkVechileType;
        private System.Windows.Forms.CheckBox chkDriver;
        private System.Windows.Forms.CheckBox chkJobNo;
        private System.Windows.Forms.CheckBox chkSex;
        private System.Windows.Forms.CheckBox chkTel;
        private System.Windows.Forms.CheckBox chkCompany;
        private System.Windows.Forms.CheckBox chkLngLat;
        private System.Windows.Forms.CheckBox chkStatus;
        private System.Windows.Forms.CheckBox chkLocation;
        private CxFlatUI.Controls.CxFlatButton btnOK;
        private CxFlatUI.Controls.CxFlatButton btnCancel;
    }
}
