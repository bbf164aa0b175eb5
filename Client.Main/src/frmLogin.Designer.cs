namespace Client.Main
{
    partial class frmLogin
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.loadingView1 = new WinForm.UI.Controls.LoadingView();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.lblUserLogin = new System.Windows.Forms.Label();
            this.contextMenuStrip_notify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiMainShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOutSys = new System.Windows.Forms.ToolStripMenuItem();
            this.cbkIp = new CxFlatUI.CxFlatComboBox();
            this.cbkUserName = new CxFlatUI.CxFlatComboBox();
            this.txtPwd = new CxFlatUI.CxFlatTextBox();
            this.btncancel = new CxFlatUI.Controls.CxFlatButton();
            this.cxFlatButton1 = new CxFlatUI.Controls.CxFlatButton();
            this.cbkIsSavePwd = new CxFlatUI.CxFlatCheckBox();
            this.btnOK = new CxFlatUI.Controls.CxFlatButton();
            this.txtPort = new CxFlatUI.CxFlatTextBox();
            this.cbkSSL = new CxFlatUI.CxFlatCheckBox();
            this.picSetting = new System.Windows.Forms.PictureBox();
            this.cbkAutoLogin = new CxFlatUI.CxFlatCheckBox();
            this.contextMenuStrip_notify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // loadingView1
            // 
            this.loadingView1.BackColor = System.Drawing.Color.FromArgb(5, 27, 60);
            this.loadingView1.Enabled = false;
            this.loadingView1.Location = new System.Drawing.Point(667, 366);
            this.loadingView1.Name = "loadingView1";
            this.loadingView1.Size = new System.Drawing.Size(49, 49);
            this.loadingView1.TabIndex = 4;
            this.loadingView1.Text = "loadingView1";
            this.loadingView1.Visible = false;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDown);
            // 
            // lblUserLogin
            // 
            this.lblUserLogin.AutoSize = true;
            this.lblUserLogin.BackColor = System.Drawing.Color.Transparent;
            this.lblUserLogin.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUserLogin.ForeColor = System.Drawing.Color.White;
            this.lblUserLogin.Location = new System.Drawing.Point(502, 109);
            this.lblUserLogin.Name = "lblUserLogin";
            this.lblUserLogin.Size = new System.Drawing.Size(94, 26);
            this.lblUserLogin.TabIndex = 11;
            this.lblUserLogin.Text = "用户登录 ";
            // 
            // contextMenuStrip_notify
            // 
            this.contextMenuStrip_notify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMainShow,
            this.tsmiOutSys});
            this.contextMenuStrip_notify.Name = "contextMenuStrip1";
            this.contextMenuStrip_notify.Size = new System.Drawing.Size(137, 48);
            // 
            // tsmiMainShow
            // 
            this.tsmiMainShow.Name = "tsmiMainShow";
            this.tsmiMainShow.Size = new System.Drawing.Size(136, 22);
            this.tsmiMainShow.Text = "打开主界面";
            this.tsmiMainShow.Click += new System.EventHandler(this.tsmiMainShow_Click);
            // 
            // tsmiOutSys
            // 
            this.tsmiOutSys.Name = "tsmiOutSys";
            this.tsmiOutSys.Size = new System.Drawing.Size(136, 22);
            this.tsmiOutSys.Text = "退出";
            this.tsmiOutSys.Click += new System.EventHandler(this.tsmiOutSys_Click);
            // 
            // cbkIp
            // 
            this.cbkIp.BackColor = System.Drawing.Color.White;
            this.cbkIp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbkIp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbkIp.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbkIp.FormattingEnabled = true;
            this.cbkIp.ItemHeight = 30;
            this.cbkIp.Location = new System.Drawing.Point(521, 274);
            this.cbkIp.Name = "cbkIp";
            this.cbkIp.Size = new System.Drawing.Size(341, 36);
            this.cbkIp.TabIndex = 3;
            this.cbkIp.SelectedIndexChanged += new System.EventHandler(this.cbkIp_SelectedIndexChanged);
            this.cbkIp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cbkIp_MouseDown);
            // 
            // cbkUserName
            // 
            this.cbkUserName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbkUserName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbkUserName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbkUserName.FormattingEnabled = true;
            this.cbkUserName.ItemHeight = 30;
            this.cbkUserName.Location = new System.Drawing.Point(521, 168);
            this.cbkUserName.Name = "cbkUserName";
            this.cbkUserName.Size = new System.Drawing.Size(341, 36);
            this.cbkUserName.TabIndex = 0;
            this.cbkUserName.SelectedIndexChanged += new System.EventHandler(this.cbkUserName_SelectedIndexChanged);
            // 
            // txtPwd
            // 
            this.txtPwd.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtPwd.Hint = "";
            this.txtPwd.Location = new System.Drawing.Point(521, 220);
            this.txtPwd.MaxLength = 32767;
            this.txtPwd.Multiline = false;
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPwd.SelectedText = "";
            this.txtPwd.SelectionLength = 0;
            this.txtPwd.SelectionStart = 0;
            this.txtPwd.Size = new System.Drawing.Size(341, 38);
            this.txtPwd.TabIndex = 1;
            this.txtPwd.TabStop = false;
            this.txtPwd.UseSystemPasswordChar = false;
            // 
            // btncancel
            // 
            this.btncancel.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btncancel.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btncancel.Location = new System.Drawing.Point(735, 373);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(130, 42);
            this.btncancel.TabIndex = 15;
            this.btncancel.Text = "取消";
            this.btncancel.TextColor = System.Drawing.Color.White;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // cxFlatButton1
            // 
            this.cxFlatButton1.ButtonType = CxFlatUI.ButtonType.Danger;
            this.cxFlatButton1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cxFlatButton1.Location = new System.Drawing.Point(907, 515);
            this.cxFlatButton1.Name = "cxFlatButton1";
            this.cxFlatButton1.Size = new System.Drawing.Size(74, 23);
            this.cxFlatButton1.TabIndex = 9;
            this.cxFlatButton1.Text = "设置";
            this.cxFlatButton1.TextColor = System.Drawing.Color.White;
            this.cxFlatButton1.Visible = false;
            // 
            // cbkIsSavePwd
            // 
            this.cbkIsSavePwd.AutoSize = true;
            this.cbkIsSavePwd.BackColor = System.Drawing.Color.Transparent;
            this.cbkIsSavePwd.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cbkIsSavePwd.ForeColor = System.Drawing.Color.Maroon;
            this.cbkIsSavePwd.Location = new System.Drawing.Point(521, 327);
            this.cbkIsSavePwd.Name = "cbkIsSavePwd";
            this.cbkIsSavePwd.Size = new System.Drawing.Size(99, 20);
            this.cbkIsSavePwd.TabIndex = 3;
            this.cbkIsSavePwd.Text = "保存密码";
            this.cbkIsSavePwd.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnOK.Location = new System.Drawing.Point(521, 373);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(130, 42);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "确定";
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtPort
            // 
            this.txtPort.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtPort.Hint = "";
            this.txtPort.Location = new System.Drawing.Point(192, 252);
            this.txtPort.MaxLength = 65535;
            this.txtPort.Multiline = false;
            this.txtPort.Name = "txtPort";
            this.txtPort.PasswordChar = '\0';
            this.txtPort.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPort.SelectedText = "";
            this.txtPort.SelectionLength = 0;
            this.txtPort.SelectionStart = 0;
            this.txtPort.Size = new System.Drawing.Size(182, 38);
            this.txtPort.TabIndex = 17;
            this.txtPort.TabStop = false;
            this.txtPort.Text = "7711";
            this.txtPort.UseSystemPasswordChar = false;
            this.txtPort.Visible = false;
            // 
            // cbkSSL
            // 
            this.cbkSSL.AutoSize = true;
            this.cbkSSL.BackColor = System.Drawing.Color.White;
            this.cbkSSL.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cbkSSL.ForeColor = System.Drawing.Color.Maroon;
            this.cbkSSL.Location = new System.Drawing.Point(384, 262);
            this.cbkSSL.Name = "cbkSSL";
            this.cbkSSL.Size = new System.Drawing.Size(55, 20);
            this.cbkSSL.TabIndex = 3;
            this.cbkSSL.Text = "SSL";
            this.cbkSSL.UseVisualStyleBackColor = false;
            this.cbkSSL.Visible = false;
            // 
            // picSetting
            // 
            this.picSetting.Location = new System.Drawing.Point(908, 7);
            this.picSetting.Name = "picSetting";
            this.picSetting.Size = new System.Drawing.Size(24, 24);
            this.picSetting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSetting.TabIndex = 18;
            this.picSetting.TabStop = false;
            this.picSetting.Click += new System.EventHandler(this.picSetting_Click);
            // 
            // cbkAutoLogin
            // 
            this.cbkAutoLogin.AutoSize = true;
            this.cbkAutoLogin.BackColor = System.Drawing.Color.Transparent;
            this.cbkAutoLogin.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cbkAutoLogin.ForeColor = System.Drawing.Color.Maroon;
            this.cbkAutoLogin.Location = new System.Drawing.Point(722, 327);
            this.cbkAutoLogin.Name = "cbkAutoLogin";
            this.cbkAutoLogin.Size = new System.Drawing.Size(99, 20);
            this.cbkAutoLogin.TabIndex = 19;
            this.cbkAutoLogin.Text = "自动登录";
            this.cbkAutoLogin.UseVisualStyleBackColor = false;
            // 
            // frmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(5, 27, 60);
            this.ClientSize = new System.Drawing.Size(1000, 550);
            this.Controls.Add(this.cbkAutoLogin);
            this.Controls.Add(this.picSetting);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.cbkIp);
            this.Controls.Add(this.cbkUserName);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.btncancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblUserLogin);
            this.Controls.Add(this.cxFlatButton1);
            this.Controls.Add(this.loadingView1);
            this.Controls.Add(this.cbkSSL);
            this.Controls.Add(this.cbkIsSavePwd);
            this.LogoVisible = false;
            this.MaximizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmLogin";
            this.TitleBackColor = System.Drawing.Color.Transparent;
            this.TitleCenter = true;
            this.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLogin_FormClosing);
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.contextMenuStrip_notify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSetting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CxFlatUI.CxFlatCheckBox cbkIsSavePwd;
        private WinForm.UI.Controls.LoadingView loadingView1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private CxFlatUI.Controls.CxFlatButton cxFlatButton1;
        private System.Windows.Forms.Label lblUserLogin;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_notify;
        private System.Windows.Forms.ToolStripMenuItem tsmiMainShow;
        private System.Windows.Forms.ToolStripMenuItem tsmiOutSys;
        private CxFlatUI.Controls.CxFlatButton btncancel;
        private CxFlatUI.CxFlatTextBox txtPwd;
        private CxFlatUI.CxFlatComboBox cbkUserName;
        private CxFlatUI.CxFlatComboBox cbkIp;
        private CxFlatUI.Controls.CxFlatButton btnOK;
        private CxFlatUI.CxFlatTextBox txtPort;
        private CxFlatUI.CxFlatCheckBox cbkSSL;
        private System.Windows.Forms.PictureBox picSetting;
        private CxFlatUI.CxFlatCheckBox cbkAutoLogin;
    }
}
