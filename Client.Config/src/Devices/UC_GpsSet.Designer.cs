 using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinForm.UI.Forms;

namespace Client.Config.Devices
{
    public partial class UC_GpsSet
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

        #region Component Designer generated code
 
        private void InitializeComponent()
        {
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnGetDeviceInfo = new System.Windows.Forms.Button();
            this.txtDevname = new System.Windows.Forms.TextBox();
            this.txtDevId = new System.Windows.Forms.TextBox();
            this.lblDevName = new System.Windows.Forms.Label();
            this.lblDevId = new System.Windows.Forms.Label();
            this.txtGpsRate = new System.Windows.Forms.TextBox();
            this.txtUploadRate = new System.Windows.Forms.TextBox();
            this.lblGpsRate = new System.Windows.Forms.Label();
            this.lblUploadRate = new System.Windows.Forms.Label();
            this.lblLocateType = new System.Windows.Forms.Label();
            this.cbkLocateType = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // picLoading
            // 
            this.picLoading.Location = new System.Drawing.Point(242, 173);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(49, 40);
            this.picLoading.TabIndex = 76;
            this.picLoading.TabStop = false;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(410, 178);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 75;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnGetDeviceInfo
            // 
            this.btnGetDeviceInfo.Location = new System.Drawing.Point(311, 178);
            this.btnGetDeviceInfo.Name = "btnGetDeviceInfo";
            this.btnGetDeviceInfo.Size = new System.Drawing.Size(75, 23);
            this.btnGetDeviceInfo.TabIndex = 74;
            this.btnGetDeviceInfo.Text = "获取";
            this.btnGetDeviceInfo.UseVisualStyleBackColor = true;
            this.btnGetDeviceInfo.Click += new System.EventHandler(this.btnGetDeviceInfo_Click);
            // 
            // txtDevname
            // 
            this.txtDevname.Location = new System.Drawing.Point(181, 42);
            this.txtDevname.Name = "txtDevname";
            this.txtDevname.ReadOnly = true;
            this.txtDevname.Size = new System.Drawing.Size(304, 21);
            this.txtDevname.TabIndex = 73;
            // 
            // txtDevId
            // 
            this.txtDevId.Location = new System.Drawing.Point(181, 12);
            this.txtDevId.Name = "txtDevId";
            this.txtDevId.ReadOnly = true;
            this.txtDevId.Size = new System.Drawing.Size(304, 21);
            this.txtDevId.TabIndex = 72;
            // 
            // lblDevName
            // 
            this.lblDevName.AutoSize = true;
            this.lblDevName.Location = new System.Drawing.Point(36, 45);
            this.lblDevName.Name = "lblDevName";
            this.lblDevName.Size = new System.Drawing.Size(53, 12);
            this.lblDevName.TabIndex = 71;
            this.lblDevName.Text = "设备名称";
            // 
            // lblDevId
            // 
            this.lblDevId.AutoSize = true;
            this.lblDevId.Location = new System.Drawing.Point(36, 15);
            this.lblDevId.Name = "lblDevId";
            this.lblDevId.Size = new System.Drawing.Size(41, 12);
            this.lblDevId.TabIndex = 70;
            this.lblDevId.Text = "设备ID";
            // 
            // txtGpsRate
            // 
            this.txtGpsRate.Location = new System.Drawing.Point(181, 104);
            this.txtGpsRate.Name = "txtGpsRate";
            this.txtGpsRate.Size = new System.Drawing.Size(304, 21);
            this.txtGpsRate.TabIndex = 66;
            // 
            // txtUploadRate
            // 
            this.txtUploadRate.Location = new System.Drawing.Point(181, 138);
            this.txtUploadRate.Name = "txtUploadRate";
            this.txtUploadRate.Size = new System.Drawing.Size(304, 21);
            this.txtUploadRate.TabIndex = 67;
            // 
            // lblGpsRate
            // 
            this.lblGpsRate.AutoSize = true;
            this.lblGpsRate.Location = new System.Drawing.Point(36, 107);
            this.lblGpsRate.Name = "lblGpsRate";
            this.lblGpsRate.Size = new System.Drawing.Size(53, 12);
            this.lblGpsRate.TabIndex = 59;
            this.lblGpsRate.Text = "定位间隔";
            // 
            // lblUploadRate
            // 
            this.lblUploadRate.AutoSize = true;
            this.lblUploadRate.Location = new System.Drawing.Point(36, 141);
            this.lblUploadRate.Name = "lblUploadRate";
            this.lblUploadRate.Size = new System.Drawing.Size(53, 12);
            this.lblUploadRate.TabIndex = 58;
            this.lblUploadRate.Text = "上报间隔";
            // 
            // lblLocateType
            // 
            this.lblLocateType.AutoSize = true;
            this.lblLocateType.Location = new System.Drawing.Point(36, 75);
            this.lblLocateType.Name = "lblLocateType";
            this.lblLocateType.Size = new System.Drawing.Size(53, 12);
            this.lblLocateType.TabIndex = 57;
            this.lblLocateType.Text = "定位模式";
            // 
            // cbkLocateType
            // 
            this.cbkLocateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkLocateType.FormattingEnabled = true;
            this.cbkLocateType.Location = new System.Drawing.Point(181, 74);
            this.cbkLocateType.Name = "cbkLocateType";
            this.cbkLocateType.Size = new System.Drawing.Size(304, 20);
            this.cbkLocateType.TabIndex = 77;
            // 
            // UC_GpsSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbkLocateType);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnGetDeviceInfo);
            this.Controls.Add(this.txtDevname);
            this.Controls.Add(this.txtDevId);
            this.Controls.Add(this.lblDevName);
            this.Controls.Add(this.lblDevId);
            this.Controls.Add(this.txtGpsRate);
            this.Controls.Add(this.txtUploadRate);
            this.Controls.Add(this.lblGpsRate);
            this.Controls.Add(this.lblUploadRate);
            this.Controls.Add(this.lblLocateType);
            this.Name = "UC_GpsSet";
            this.Size = new System.Drawing.Size(601, 504);
            this.Load += new System.EventHandler(this.UC_GpsSet_Load);
          
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnGetDeviceInfo;
        private System.Windows.Forms.TextBox txtDevname;
        private System.Windows.Forms.TextBox txtDevId;
        private System.Windows.Forms.Label lblDevName;
        private System.Windows.Forms.Label lblDevId;
        private System.Windows.Forms.TextBox txtGpsRate;
        private System.Windows.Forms.TextBox txtUploadRate;
        private System.Windows.Forms.Label lblGpsRate;
        private System.Windows.Forms.Label lblUploadRate;
        private System.Windows.Forms.Label lblLocateType;
        private System.Windows.Forms.ComboBox cbkLocateType;
    }
}
