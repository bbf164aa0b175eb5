 using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinForm.UI.Forms;

namespace Client.Config.Devices
{
    public partial class UC_NetConfig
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
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.txtSsid = new System.Windows.Forms.TextBox();
            this.lblPwd = new System.Windows.Forms.Label();
            this.txtsignal = new System.Windows.Forms.TextBox();
            this.txtmac = new System.Windows.Forms.TextBox();
            this.lblsignal = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblssid = new System.Windows.Forms.Label();
            this.txtwifiMode = new System.Windows.Forms.TextBox();
            this.txtDevname = new System.Windows.Forms.TextBox();
            this.lblMac = new System.Windows.Forms.Label();
            this.txtDevId = new System.Windows.Forms.TextBox();
            this.lblip = new System.Windows.Forms.Label();
            this.lblwifiMode = new System.Windows.Forms.Label();
            this.lblDevName = new System.Windows.Forms.Label();
            this.lblDevId = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // picLoading
            // 
            this.picLoading.Location = new System.Drawing.Point(190, 240);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(49, 40);
            this.picLoading.TabIndex = 44;
            this.picLoading.TabStop = false;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(364, 242);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 43;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnGetDeviceInfo
            // 
            this.btnGetDeviceInfo.Location = new System.Drawing.Point(265, 242);
            this.btnGetDeviceInfo.Name = "btnGetDeviceInfo";
            this.btnGetDeviceInfo.Size = new System.Drawing.Size(75, 23);
            this.btnGetDeviceInfo.TabIndex = 42;
            this.btnGetDeviceInfo.Text = "获取";
            this.btnGetDeviceInfo.UseVisualStyleBackColor = true;
            this.btnGetDeviceInfo.Click += new System.EventHandler(this.btnGetDeviceInfo_Click);
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(135, 213);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(304, 21);
            this.txtPwd.TabIndex = 39;
            // 
            // txtSsid
            // 
            this.txtSsid.Location = new System.Drawing.Point(135, 186);
            this.txtSsid.Name = "txtSsid";
            this.txtSsid.Size = new System.Drawing.Size(304, 21);
            this.txtSsid.TabIndex = 38;
            // 
            // lblPwd
            // 
            this.lblPwd.AutoSize = true;
            this.lblPwd.Location = new System.Drawing.Point(27, 216);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(29, 12);
            this.lblPwd.TabIndex = 27;
            this.lblPwd.Text = "密码";
            // 
            // txtsignal
            // 
            this.txtsignal.Location = new System.Drawing.Point(135, 159);
            this.txtsignal.Name = "txtsignal";
            this.txtsignal.ReadOnly = true;
            this.txtsignal.Size = new System.Drawing.Size(304, 21);
            this.txtsignal.TabIndex = 33;
            // 
            // txtmac
            // 
            this.txtmac.Location = new System.Drawing.Point(135, 132);
            this.txtmac.Name = "txtmac";
            this.txtmac.ReadOnly = true;
            this.txtmac.Size = new System.Drawing.Size(304, 21);
            this.txtmac.TabIndex = 35;
            // 
            // lblsignal
            // 
            this.lblsignal.AutoSize = true;
            this.lblsignal.Location = new System.Drawing.Point(27, 162);
            this.lblsignal.Name = "lblsignal";
            this.lblsignal.Size = new System.Drawing.Size(29, 12);
            this.lblsignal.TabIndex = 25;
            this.lblsignal.Text = "信号";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(135, 101);
            this.txtIP.Name = "txtIP";
            this.txtIP.ReadOnly = true;
            this.txtIP.Size = new System.Drawing.Size(304, 21);
            this.txtIP.TabIndex = 37;
            // 
            // lblssid
            // 
            this.lblssid.AutoSize = true;
            this.lblssid.Location = new System.Drawing.Point(27, 189);
            this.lblssid.Name = "lblssid";
            this.lblssid.Size = new System.Drawing.Size(29, 12);
            this.lblssid.TabIndex = 24;
            this.lblssid.Text = "SSID";
            // 
            // txtwifiMode
            // 
            this.txtwifiMode.Location = new System.Drawing.Point(135, 74);
            this.txtwifiMode.Name = "txtwifiMode";
            this.txtwifiMode.ReadOnly = true;
            this.txtwifiMode.Size = new System.Drawing.Size(304, 21);
            this.txtwifiMode.TabIndex = 32;
            // 
            // txtDevname
            // 
            this.txtDevname.Location = new System.Drawing.Point(135, 43);
            this.txtDevname.Name = "txtDevname";
            this.txtDevname.ReadOnly = true;
            this.txtDevname.Size = new System.Drawing.Size(304, 21);
            this.txtDevname.TabIndex = 41;
            // 
            // lblMac
            // 
            this.lblMac.AutoSize = true;
            this.lblMac.Location = new System.Drawing.Point(27, 135);
            this.lblMac.Name = "lblMac";
            this.lblMac.Size = new System.Drawing.Size(23, 12);
            this.lblMac.TabIndex = 22;
            this.lblMac.Text = "MAC";
            // 
            // txtDevId
            // 
            this.txtDevId.Location = new System.Drawing.Point(135, 16);
            this.txtDevId.Name = "txtDevId";
            this.txtDevId.ReadOnly = true;
            this.txtDevId.Size = new System.Drawing.Size(304, 21);
            this.txtDevId.TabIndex = 31;
            // 
            // lblip
            // 
            this.lblip.AutoSize = true;
            this.lblip.Location = new System.Drawing.Point(27, 104);
            this.lblip.Name = "lblip";
            this.lblip.Size = new System.Drawing.Size(17, 12);
            this.lblip.TabIndex = 21;
            this.lblip.Text = "IP";
            // 
            // lblwifiMode
            // 
            this.lblwifiMode.AutoSize = true;
            this.lblwifiMode.Location = new System.Drawing.Point(27, 77);
            this.lblwifiMode.Name = "lblwifiMode";
            this.lblwifiMode.Size = new System.Drawing.Size(53, 12);
            this.lblwifiMode.TabIndex = 19;
            this.lblwifiMode.Text = "网络模式";
            // 
            // lblDevName
            // 
            this.lblDevName.AutoSize = true;
            this.lblDevName.Location = new System.Drawing.Point(27, 46);
            this.lblDevName.Name = "lblDevName";
            this.lblDevName.Size = new System.Drawing.Size(53, 12);
            this.lblDevName.TabIndex = 30;
            this.lblDevName.Text = "设备名称";
            // 
            // lblDevId
            // 
            this.lblDevId.AutoSize = true;
            this.lblDevId.Location = new System.Drawing.Point(27, 19);
            this.lblDevId.Name = "lblDevId";
            this.lblDevId.Size = new System.Drawing.Size(41, 12);
            this.lblDevId.TabIndex = 29;
            this.lblDevId.Text = "设备ID";
            // 
            // UC_NetConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnGetDeviceInfo);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.txtSsid);
            this.Controls.Add(this.lblPwd);
            this.Controls.Add(this.txtsignal);
            this.Controls.Add(this.txtmac);
            this.Controls.Add(this.lblsignal);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.lblssid);
            this.Controls.Add(this.txtwifiMode);
            this.Controls.Add(this.txtDevname);
            this.Controls.Add(this.lblMac);
            this.Controls.Add(this.txtDevId);
            this.Controls.Add(this.lblip);
            this.Controls.Add(this.lblwifiMode);
            this.Controls.Add(this.lblDevName);
            this.Controls.Add(this.lblDevId);
            this.Name = "UC_NetConfig";
            this.Size = new System.Drawing.Size(627, 468);
            this.Load += new System.EventHandler(this.UC_NetConfig_Load);
          
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnGetDeviceInfo;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.TextBox txtSsid;
        private System.Windows.Forms.Label lblPwd;
        private System.Windows.Forms.TextBox txtsignal;
        private System.Windows.Forms.TextBox txtmac;
        private System.Windows.Forms.Label lblsignal;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label lblssid;
        private System.Windows.Forms.TextBox txtwifiMode;
        private System.Windows.Forms.TextBox txtDevname;
        private System.Windows.Forms.Label lblMac;
        private System.Windows.Forms.TextBox txtDevId;
        private System.Windows.Forms.Label lblip;
        private System.Windows.Forms.Label lblwifiMode;
        private System.Windows.Forms.Label lblDevName;
        private System.Windows.Forms.Label lblDevId;
    }
}
