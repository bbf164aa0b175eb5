namespace Client.Config.Devices
{
    partial class UC_Gb28181Config
    {
        private System.ComponentModel.IContainer components = null;
        private CxFlatUI.CxFlatSwitch switchTcpSip;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TextBox txtRegisterTime;
        private System.Windows.Forms.TextBox txtAudioVec;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblRegisterTime;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label lblAudioVec;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtLocalPort;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.TextBox txtLocalIp;
        private System.Windows.Forms.TextBox txtDomain;
        private System.Windows.Forms.Label lblChannelId;
        private System.Windows.Forms.TextBox txtDevId;
        private System.Windows.Forms.Label lblLocalPort;
        private System.Windows.Forms.TextBox txtServerId;
        private System.Windows.Forms.Label lblLocalIp;
        private System.Windows.Forms.Label lbldomain;
        private System.Windows.Forms.Label lblDevId;
        private System.Windows.Forms.Label lblserverId;
        private System.Windows.Forms.TextBox txtChannelId;
        private System.Windows.Forms.Label lblRegisterSpan;
        private System.Windows.Forms.Label lblHeartbeatSpan;
        private System.Windows.Forms.TextBox txtRegisterSpan;
        private System.Windows.Forms.TextBox txtHeartbeatSpan;
        private System.Windows.Forms.Label lblMaxHeartbeatTimes;
        private System.Windows.Forms.TextBox txtMaxHeartbeatTimes;
        private System.Windows.Forms.Label lblTcpSip;
        private System.Windows.Forms.Label lblTcpRtp;
        private CxFlatUI.CxFlatSwitch switchTcpRtp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label5;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.txtRegisterTime = new System.Windows.Forms.TextBox();
            this.txtAudioVec = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblRegisterTime = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.lblAudioVec = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtLocalPort = new System.Windows.Forms.TextBox();
            this.lblUrl = new System.Windows.Forms.Label();
            this.txtLocalIp = new System.Windows.Forms.TextBox();
            this.txtDomain = new System.Windows.Forms.TextBox();
            this.lblChannelId = new System.Windows.Forms.Label();
            this.txtDevId = new System.Windows.Forms.TextBox();
            this.lblLocalPort = new System.Windows.Forms.Label();
            this.txtServerId = new System.Windows.Forms.TextBox();
            this.lblLocalIp = new System.Windows.Forms.Label();
            this.lbldomain = new System.Windows.Forms.Label();
            this.lblDevId = new System.Windows.Forms.Label();
            this.lblserverId = new System.Windows.Forms.Label();
            this.txtChannelId = new System.Windows.Forms.TextBox();
            this.lblRegisterSpan = new System.Windows.Forms.Label();
            this.lblHeartbeatSpan = new System.Windows.Forms.Label();
            this.txtRegisterSpan = new System.Windows.Forms.TextBox();
            this.txtHeartbeatSpan = new System.Windows.Forms.TextBox();
            this.lblMaxHeartbeatTimes = new System.Windows.Forms.Label();
            this.txtMaxHeartbeatTimes = new System.Windows.Forms.TextBox();
            this.lblTcpSip = new System.Windows.Forms.Label();
            this.lblTcpRtp = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnGet = new System.Windows.Forms.Button();
            this.switchTcpRtp = new CxFlatUI.CxFlatSwitch();
            this.switchTcpSip = new CxFlatUI.CxFlatSwitch();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // picLoading
            // 
            this.picLoading.Location = new System.Drawing.Point(305, 367);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(49, 40);
            this.picLoading.TabIndex = 69;
            this.picLoading.TabStop = false;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(474, 370);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 67;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            // 
            // txtRegisterTime
            // 
            this.txtRegisterTime.Location = new System.Drawing.Point(150, 240);
            this.txtRegisterTime.Name = "txtRegisterTime";
            this.txtRegisterTime.Size = new System.Drawing.Size(399, 21);
            this.txtRegisterTime.TabIndex = 62;
            this.txtRegisterTime.Text = "3600";
            // 
            // txtAudioVec
            // 
            this.txtAudioVec.Location = new System.Drawing.Point(150, 218);
            this.txtAudioVec.Name = "txtAudioVec";
            this.txtAudioVec.Size = new System.Drawing.Size(399, 21);
            this.txtAudioVec.TabIndex = 61;
            this.txtAudioVec.Text = "34020000001360000001";
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.Location = new System.Drawing.Point(150, 130);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(399, 21);
            this.txtPassword.TabIndex = 59;
            this.txtPassword.Text = "000000";
            // 
            // txtPort
            // 
            this.txtPort.BackColor = System.Drawing.Color.White;
            this.txtPort.Location = new System.Drawing.Point(150, 67);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(399, 21);
            this.txtPort.TabIndex = 65;
            this.txtPort.Text = "5060";
            // 
            // lblRegisterTime
            // 
            this.lblRegisterTime.AutoSize = true;
            this.lblRegisterTime.Location = new System.Drawing.Point(28, 243);
            this.lblRegisterTime.Name = "lblRegisterTime";
            this.lblRegisterTime.Size = new System.Drawing.Size(77, 12);
            this.lblRegisterTime.TabIndex = 54;
            this.lblRegisterTime.Text = "注册时间(秒)";
            // 
            // txtUrl
            // 
            this.txtUrl.BackColor = System.Drawing.Color.White;
            this.txtUrl.Location = new System.Drawing.Point(150, 46);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(399, 21);
            this.txtUrl.TabIndex = 60;
            this.txtUrl.Text = "203.0.113.10";
            // 
            // lblAudioVec
            // 
            this.lblAudioVec.AutoSize = true;
            this.lblAudioVec.Location = new System.Drawing.Point(28, 221);
            this.lblAudioVec.Name = "lblAudioVec";
            this.lblAudioVec.Size = new System.Drawing.Size(41, 12);
            this.lblAudioVec.TabIndex = 53;
            this.lblAudioVec.Text = "音频ID";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(28, 133);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 12);
            this.lblPassword.TabIndex = 46;
            this.lblPassword.Text = "登录密码";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(28, 70);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(65, 12);
            this.lblPort.TabIndex = 52;
            this.lblPort.Text = "服务器端口";
            // 
            // txtLocalPort
            // 
            this.txtLocalPort.BackColor = System.Drawing.Color.White;
            this.txtLocalPort.Location = new System.Drawing.Point(150, 195);
            this.txtLocalPort.Name = "txtLocalPort";
            this.txtLocalPort.Size = new System.Drawing.Size(399, 21);
            this.txtLocalPort.TabIndex = 63;
            this.txtLocalPort.Text = "5060";
            // 
            // lblUrl
            // 
            this.lblUrl.AutoSize = true;
            this.lblUrl.Location = new System.Drawing.Point(28, 49);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(65, 12);
            this.lblUrl.TabIndex = 51;
            this.lblUrl.Text = "服务器地址";
            // 
            // txtLocalIp
            // 
            this.txtLocalIp.BackColor = System.Drawing.Color.White;
            this.txtLocalIp.Location = new System.Drawing.Point(150, 173);
            this.txtLocalIp.Name = "txtLocalIp";
            this.txtLocalIp.Size = new System.Drawing.Size(399, 21);
            this.txtLocalIp.TabIndex = 64;
            this.txtLocalIp.Text = "0.0.0.0";
            // 
            // txtDomain
            // 
            this.txtDomain.BackColor = System.Drawing.Color.White;
            this.txtDomain.Location = new System.Drawing.Point(150, 25);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(399, 21);
            this.txtDomain.TabIndex = 58;
            this.txtDomain.Text = "3402000000";
            // 
            // lblChannelId
            // 
            this.lblChannelId.AutoSize = true;
            this.lblChannelId.Location = new System.Drawing.Point(28, 152);
            this.lblChannelId.Name = "lblChannelId";
            this.lblChannelId.Size = new System.Drawing.Size(41, 12);
            this.lblChannelId.TabIndex = 49;
            this.lblChannelId.Text = "通道ID";
            // 
            // txtDevId
            // 
            this.txtDevId.BackColor = System.Drawing.Color.White;
            this.txtDevId.Location = new System.Drawing.Point(150, 109);
            this.txtDevId.Name = "txtDevId";
            this.txtDevId.Size = new System.Drawing.Size(399, 21);
            this.txtDevId.TabIndex = 66;
            this.txtDevId.Text = "34020000001320000005";
            // 
            // lblLocalPort
            // 
            this.lblLocalPort.AutoSize = true;
            this.lblLocalPort.Location = new System.Drawing.Point(28, 199);
            this.lblLocalPort.Name = "lblLocalPort";
            this.lblLocalPort.Size = new System.Drawing.Size(101, 12);
            this.lblLocalPort.TabIndex = 48;
            this.lblLocalPort.Text = "本地端口(设备端)";
            // 
            // txtServerId
            // 
            this.txtServerId.BackColor = System.Drawing.Color.White;
            this.txtServerId.Location = new System.Drawing.Point(150, 4);
            this.txtServerId.Name = "txtServerId";
            this.txtServerId.Size = new System.Drawing.Size(399, 21);
            this.txtServerId.TabIndex = 57;
            this.txtServerId.Text = "34020000002000000001";
            // 
            // lblLocalIp
            // 
            this.lblLocalIp.AutoSize = true;
            this.lblLocalIp.Location = new System.Drawing.Point(28, 176);
            this.lblLocalIp.Name = "lblLocalIp";
            this.lblLocalIp.Size = new System.Drawing.Size(101, 12);
            this.lblLocalIp.TabIndex = 47;
            this.lblLocalIp.Text = "本地IP（设备端）";
            // 
            // lbldomain
            // 
            this.lbldomain.AutoSize = true;
            this.lbldomain.Location = new System.Drawing.Point(28, 28);
            this.lbldomain.Name = "lbldomain";
            this.lbldomain.Size = new System.Drawing.Size(53, 12);
            this.lbldomain.TabIndex = 45;
            this.lbldomain.Text = "服务器域";
            // 
            // lblDevId
            // 
            this.lblDevId.AutoSize = true;
            this.lblDevId.Location = new System.Drawing.Point(28, 112);
            this.lblDevId.Name = "lblDevId";
            this.lblDevId.Size = new System.Drawing.Size(89, 12);
            this.lblDevId.TabIndex = 56;
            this.lblDevId.Text = "设备ID(用户名)";
            // 
            // lblserverId
            // 
            this.lblserverId.AutoSize = true;
            this.lblserverId.Location = new System.Drawing.Point(28, 7);
            this.lblserverId.Name = "lblserverId";
            this.lblserverId.Size = new System.Drawing.Size(53, 12);
            this.lblserverId.TabIndex = 55;
            this.lblserverId.Text = "服务器ID";
            // 
            // txtChannelId
            // 
            this.txtChannelId.Location = new System.Drawing.Point(150, 151);
            this.txtChannelId.Name = "txtChannelId";
            this.txtChannelId.Size = new System.Drawing.Size(399, 21);
            this.txtChannelId.TabIndex = 61;
            this.txtChannelId.Text = "34020000001320000001";
            // 
            // lblRegisterSpan
            // 
            this.lblRegisterSpan.AutoSize = true;
            this.lblRegisterSpan.Location = new System.Drawing.Point(28, 265);
            this.lblRegisterSpan.Name = "lblRegisterSpan";
            this.lblRegisterSpan.Size = new System.Drawing.Size(77, 12);
            this.lblRegisterSpan.TabIndex = 53;
            this.lblRegisterSpan.Text = "注册间隔(秒)";
            // 
            // lblHeartbeatSpan
            // 
            this.lblHeartbeatSpan.AutoSize = true;
            this.lblHeartbeatSpan.Location = new System.Drawing.Point(28, 287);
            this.lblHeartbeatSpan.Name = "lblHeartbeatSpan";
            this.lblHeartbeatSpan.Size = new System.Drawing.Size(77, 12);
            this.lblHeartbeatSpan.TabIndex = 54;
            this.lblHeartbeatSpan.Text = "心跳时间(秒)";
            // 
            // txtRegisterSpan
            // 
            this.txtRegisterSpan.Location = new System.Drawing.Point(150, 262);
            this.txtRegisterSpan.Name = "txtRegisterSpan";
            this.txtRegisterSpan.Size = new System.Drawing.Size(399, 21);
            this.txtRegisterSpan.TabIndex = 61;
            this.txtRegisterSpan.Text = "60";
            // 
            // txtHeartbeatSpan
            // 
            this.txtHeartbeatSpan.Location = new System.Drawing.Point(150, 284);
            this.txtHeartbeatSpan.Name = "txtHeartbeatSpan";
            this.txtHeartbeatSpan.Size = new System.Drawing.Size(399, 21);
            this.txtHeartbeatSpan.TabIndex = 62;
            this.txtHeartbeatSpan.Text = "60";
            // 
            // lblMaxHeartbeatTimes
            // 
            this.lblMaxHeartbeatTimes.AutoSize = true;
            this.lblMaxHeartbeatTimes.Location = new System.Drawing.Point(28, 310);
            this.lblMaxHeartbeatTimes.Name = "lblMaxHeartbeatTimes";
            this.lblMaxHeartbeatTimes.Size = new System.Drawing.Size(77, 12);
            this.lblMaxHeartbeatTimes.TabIndex = 54;
            this.lblMaxHeartbeatTimes.Text = "心跳超时次数";
            // 
            // txtMaxHeartbeatTimes
            // 
            this.txtMaxHeartbeatTimes.Location = new System.Drawing.Point(150, 307);
            this.txtMaxHeartbeatTimes.Name = "txtMaxHeartbeatTimes";
            this.txtMaxHeartbeatTimes.Size = new System.Drawing.Size(399, 21);
            this.txtMaxHeartbeatTimes.TabIndex = 62;
            this.txtMaxHeartbeatTimes.Text = "2";
            // 
            // lblTcpSip
            // 
            this.lblTcpSip.AutoSize = true;
            this.lblTcpSip.Location = new System.Drawing.Point(28, 330);
            this.lblTcpSip.Name = "lblTcpSip";
            this.lblTcpSip.Size = new System.Drawing.Size(71, 12);
            this.lblTcpSip.TabIndex = 54;
            this.lblTcpSip.Text = "信令使用TCP";
            // 
            // lblTcpRtp
            // 
            this.lblTcpRtp.AutoSize = true;
            this.lblTcpRtp.Location = new System.Drawing.Point(28, 352);
            this.lblTcpRtp.Name = "lblTcpRtp";
            this.lblTcpRtp.Size = new System.Drawing.Size(83, 12);
            this.lblTcpRtp.TabIndex = 54;
            this.lblTcpRtp.Text = "音频流使用TCP";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label1.Location = new System.Drawing.Point(197, 333);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 12);
            this.label1.TabIndex = 72;
            this.label1.Text = "(默认使用UDP传输信令)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label2.Location = new System.Drawing.Point(197, 352);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(191, 12);
            this.label2.TabIndex = 72;
            this.label2.Text = "(默认双向音频使用UDP传输音频流)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label3.Location = new System.Drawing.Point(394, 352);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(269, 12);
            this.label3.TabIndex = 72;
            this.label3.Text = "注:视频监控由服务器指定UDP或TCP,跟此开关无关";
            // 
            // btnGet
            // 
            this.btnGet.Location = new System.Drawing.Point(396, 370);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(75, 23);
            this.btnGet.TabIndex = 67;
            this.btnGet.Text = "获取";
            this.btnGet.UseVisualStyleBackColor = true;
            // 
            // switchTcpRtp
            // 
            this.switchTcpRtp.AutoSize = true;
            this.switchTcpRtp.Checked = true;
            this.switchTcpRtp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.switchTcpRtp.LeftColor = System.Drawing.Color.FromArgb(64, 158, 255);
            this.switchTcpRtp.Location = new System.Drawing.Point(150, 350);
            this.switchTcpRtp.Name = "switchTcpRtp";
            this.switchTcpRtp.RightColor = System.Drawing.Color.FromArgb(64, 158, 255);
            this.switchTcpRtp.Size = new System.Drawing.Size(40, 20);
            this.switchTcpRtp.TabIndex = 71;
            this.switchTcpRtp.Text = "cxFlatSwitch1";
            this.switchTcpRtp.UseVisualStyleBackColor = true;
            // 
            // switchTcpSip
            // 
            this.switchTcpSip.AutoSize = true;
            this.switchTcpSip.LeftColor = System.Drawing.Color.FromArgb(64, 158, 255);
            this.switchTcpSip.Location = new System.Drawing.Point(150, 328);
            this.switchTcpSip.Name = "switchTcpSip";
            this.switchTcpSip.RightColor = System.Drawing.Color.FromArgb(64, 158, 255);
            this.switchTcpSip.Size = new System.Drawing.Size(40, 20);
            this.switchTcpSip.TabIndex = 71;
            this.switchTcpSip.Text = "cxFlatSwitch1";
            this.switchTcpSip.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label6.Location = new System.Drawing.Point(552, 113);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 12);
            this.label6.TabIndex = 76;
            this.label6.Text = "国标ID，用于鉴权";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 73;
            this.label4.Text = "设备名称";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.Location = new System.Drawing.Point(150, 88);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(399, 21);
            this.txtName.TabIndex = 74;
            this.txtName.Text = "34020000001320000005";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label5.Location = new System.Drawing.Point(552, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 12);
            this.label5.TabIndex = 75;
            this.label5.Text = "用于显示设备名称";
            // 
            // UC_Gb28181Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.switchTcpRtp);
            this.Controls.Add(this.switchTcpSip);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.btnGet);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.txtMaxHeartbeatTimes);
            this.Controls.Add(this.txtHeartbeatSpan);
            this.Controls.Add(this.txtRegisterTime);
            this.Controls.Add(this.txtRegisterSpan);
            this.Controls.Add(this.txtChannelId);
            this.Controls.Add(this.lblTcpRtp);
            this.Controls.Add(this.lblTcpSip);
            this.Controls.Add(this.txtAudioVec);
            this.Controls.Add(this.lblMaxHeartbeatTimes);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblHeartbeatSpan);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblRegisterTime);
            this.Controls.Add(this.lblRegisterSpan);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.lblAudioVec);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtLocalPort);
            this.Controls.Add(this.lblUrl);
            this.Controls.Add(this.txtLocalIp);
            this.Controls.Add(this.txtDomain);
            this.Controls.Add(this.lblChannelId);
            this.Controls.Add(this.txtDevId);
            this.Controls.Add(this.lblLocalPort);
            this.Controls.Add(this.txtServerId);
            this.Controls.Add(this.lblLocalIp);
            this.Controls.Add(this.lbldomain);
            this.Controls.Add(this.lblDevId);
            this.Controls.Add(this.lblserverId);
            this.Name = "UC_Gb28181Config";
            this.Size = new System.Drawing.Size(1417, 560);
            this.Load += new System.EventHandler(this.UC_Gb28181Config_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
