namespace Client.Config.Devices {
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    
    
    public partial class UC_Server {
        
        ///// <summary> 
        ///// 必需的设计器变量。
        ///// </summary>
        private System.ComponentModel.IContainer components = null;

        ///// <summary> 
        ///// 清理所有正在使用的资源。
        ///// </summary>
        ///// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region 组件设计器生成的代码

        ///// <summary> 
        ///// 设计器支持所需的方法 - 不要
        ///// 使用代码编辑器修改此方法的内容。
        ///// </summary>
        private void InitializeComponent() {
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnGetDeviceInfo = new System.Windows.Forms.Button();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtDevname = new System.Windows.Forms.TextBox();
            this.txtDevId = new System.Windows.Forms.TextBox();
            this.lblDevName = new System.Windows.Forms.Label();
            this.lblDevId = new System.Windows.Forms.Label();
            this.lblMcs8Eanable = new System.Windows.Forms.Label();
            this.cbkMcs8Eanable = new CxFlatUI.CxFlatSwitch();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // picLoading
            // 
            this.picLoading.Location = new System.Drawing.Point(168, 150);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(49, 40);
            this.picLoading.TabIndex = 31;
            this.picLoading.TabStop = false;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(342, 152);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 29;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnGetDeviceInfo
            // 
            this.btnGetDeviceInfo.Location = new System.Drawing.Point(243, 152);
            this.btnGetDeviceInfo.Name = "btnGetDeviceInfo";
            this.btnGetDeviceInfo.Size = new System.Drawing.Size(75, 23);
            this.btnGetDeviceInfo.TabIndex = 30;
            this.btnGetDeviceInfo.Text = "获取";
            this.btnGetDeviceInfo.UseVisualStyleBackColor = true;
            this.btnGetDeviceInfo.Click += new System.EventHandler(this.btnGetDeviceInfo_Click);
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(114, 87);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(304, 21);
            this.txtPort.TabIndex = 27;
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(114, 60);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(304, 21);
            this.txtIP.TabIndex = 28;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(16, 90);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(29, 12);
            this.lblPort.TabIndex = 25;
            this.lblPort.Text = "端口";
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(16, 63);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(17, 12);
            this.lblIP.TabIndex = 26;
            this.lblIP.Text = "IP";
            // 
            // txtDevname
            // 
            this.txtDevname.Location = new System.Drawing.Point(114, 30);
            this.txtDevname.Name = "txtDevname";
            this.txtDevname.ReadOnly = true;
            this.txtDevname.Size = new System.Drawing.Size(304, 21);
            this.txtDevname.TabIndex = 35;
            // 
            // txtDevId
            // 
            this.txtDevId.Location = new System.Drawing.Point(114, 3);
            this.txtDevId.Name = "txtDevId";
            this.txtDevId.ReadOnly = true;
            this.txtDevId.Size = new System.Drawing.Size(304, 21);
            this.txtDevId.TabIndex = 34;
            // 
            // lblDevName
            // 
            this.lblDevName.AutoSize = true;
            this.lblDevName.Location = new System.Drawing.Point(16, 33);
            this.lblDevName.Name = "lblDevName";
            this.lblDevName.Size = new System.Drawing.Size(53, 12);
            this.lblDevName.TabIndex = 33;
            this.lblDevName.Text = "设备名称";
            // 
            // lblDevId
            // 
            this.lblDevId.AutoSize = true;
            this.lblDevId.Location = new System.Drawing.Point(16, 6);
            this.lblDevId.Name = "lblDevId";
            this.lblDevId.Size = new System.Drawing.Size(41, 12);
            this.lblDevId.TabIndex = 32;
            this.lblDevId.Text = "设备ID";
            // 
            // lblMcs8Eanable
            // 
            this.lblMcs8Eanable.AutoSize = true;
            this.lblMcs8Eanable.Location = new System.Drawing.Point(16, 122);
            this.lblMcs8Eanable.Name = "lblMcs8Eanable";
            this.lblMcs8Eanable.Size = new System.Drawing.Size(53, 12);
            this.lblMcs8Eanable.TabIndex = 25;
            this.lblMcs8Eanable.Text = "mcs8协议";
            // 
            // cbkMcs8Eanable
            // 
            this.cbkMcs8Eanable.AutoSize = true;
            this.cbkMcs8Eanable.Checked = true;
            this.cbkMcs8Eanable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbkMcs8Eanable.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.cbkMcs8Eanable.Location = new System.Drawing.Point(114, 119);
            this.cbkMcs8Eanable.Name = "cbkMcs8Eanable";
            this.cbkMcs8Eanable.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.cbkMcs8Eanable.Size = new System.Drawing.Size(40, 20);
            this.cbkMcs8Eanable.TabIndex = 36;
            this.cbkMcs8Eanable.Text = "Mcs8Eanable";
            this.cbkMcs8Eanable.UseVisualStyleBackColor = true;
            // 
            // UC_Server
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbkMcs8Eanable);
            this.Controls.Add(this.txtDevname);
            this.Controls.Add(this.txtDevId);
            this.Controls.Add(this.lblDevName);
            this.Controls.Add(this.lblDevId);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnGetDeviceInfo);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.lblMcs8Eanable);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.lblIP);
            this.Name = "UC_Server";
            this.Size = new System.Drawing.Size(748, 490);
            this.Load += new System.EventHandler(this.UC_Server_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnGetDeviceInfo;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtDevname;
        private System.Windows.Forms.TextBox txtDevId;
        private System.Windows.Forms.Label lblDevName;
        private System.Windows.Forms.Label lblDevId;
        private System.Windows.Forms.Label lblMcs8Eanable;
        private CxFlatUI.CxFlatSwitch cbkMcs8Eanable;
    }
}
