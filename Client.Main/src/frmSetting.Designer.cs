namespace Client.Main
{
    partial class frmSetting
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
            this.txtPort = new CxFlatUI.CxFlatTextBox();
            this.txtPwd = new CxFlatUI.CxFlatTextBox();
            this.btnOK = new CxFlatUI.Controls.CxFlatButton();
            this.cbkSSL = new CxFlatUI.CxFlatCheckBox();
            this.cbkIp = new CxFlatUI.CxFlatComboBox();
            this.cbkUserName = new CxFlatUI.CxFlatComboBox();
            this.btnClear = new CxFlatUI.Controls.CxFlatButton();
            this.cbkSafeLogin = new CxFlatUI.CxFlatCheckBox();
            this.SuspendLayout();
            // 
            // txtPort
            // 
            this.txtPort.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtPort.Hint = "";
            this.txtPort.Location = new System.Drawing.Point(35, 210);
            this.txtPort.MaxLength = 65535;
            this.txtPort.Multiline = false;
            this.txtPort.Name = "txtPort";
            this.txtPort.PasswordChar = '\0';
            this.txtPort.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPort.SelectedText = "";
            this.txtPort.SelectionLength = 0;
            this.txtPort.SelectionStart = 0;
            this.txtPort.Size = new System.Drawing.Size(341, 38);
            this.txtPort.TabIndex = 26;
            this.txtPort.TabStop = false;
            this.txtPort.Text = "7715";
            this.txtPort.UseSystemPasswordChar = false;
            // 
            // txtPwd
            // 
            this.txtPwd.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtPwd.Hint = "";
            this.txtPwd.Location = new System.Drawing.Point(35, 112);
            this.txtPwd.MaxLength = 32767;
            this.txtPwd.Multiline = false;
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPwd.SelectedText = "";
            this.txtPwd.SelectionLength = 0;
            this.txtPwd.SelectionStart = 0;
            this.txtPwd.Size = new System.Drawing.Size(341, 38);
            this.txtPwd.TabIndex = 19;
            this.txtPwd.TabStop = false;
            this.txtPwd.UseSystemPasswordChar = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnOK.Location = new System.Drawing.Point(246, 289);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(130, 33);
            this.btnOK.TabIndex = 25;
            this.btnOK.Text = "确定";
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cbkSSL
            // 
            this.cbkSSL.AutoSize = true;
            this.cbkSSL.BackColor = System.Drawing.Color.White;
            this.cbkSSL.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cbkSSL.ForeColor = System.Drawing.Color.Maroon;
            this.cbkSSL.Location = new System.Drawing.Point(35, 263);
            this.cbkSSL.Name = "cbkSSL";
            this.cbkSSL.Size = new System.Drawing.Size(55, 20);
            this.cbkSSL.TabIndex = 21;
            this.cbkSSL.Text = "SSL";
            this.cbkSSL.UseVisualStyleBackColor = false;
            // 
            // cbkIp
            // 
            this.cbkIp.BackColor = System.Drawing.Color.White;
            this.cbkIp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbkIp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbkIp.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbkIp.FormattingEnabled = true;
            this.cbkIp.ItemHeight = 30;
            this.cbkIp.Location = new System.Drawing.Point(35, 161);
            this.cbkIp.Name = "cbkIp";
            this.cbkIp.Size = new System.Drawing.Size(341, 36);
            this.cbkIp.TabIndex = 20;
            // 
            // cbkUserName
            // 
            this.cbkUserName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbkUserName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbkUserName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbkUserName.FormattingEnabled = true;
            this.cbkUserName.ItemHeight = 30;
            this.cbkUserName.Location = new System.Drawing.Point(35, 66);
            this.cbkUserName.Name = "cbkUserName";
            this.cbkUserName.Size = new System.Drawing.Size(341, 36);
            this.cbkUserName.TabIndex = 18;
            this.cbkUserName.SelectedIndexChanged += new System.EventHandler(this.cbkUserName_SelectedIndexChanged);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.White;
            this.btnClear.ButtonType = CxFlatUI.ButtonType.Danger;
            this.btnClear.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Location = new System.Drawing.Point(35, 27);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(130, 24);
            this.btnClear.TabIndex = 25;
            this.btnClear.Text = "清除账号";
            this.btnClear.TextColor = System.Drawing.Color.White;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cbkSafeLogin
            // 
            this.cbkSafeLogin.AutoSize = true;
            this.cbkSafeLogin.BackColor = System.Drawing.Color.White;
            this.cbkSafeLogin.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cbkSafeLogin.ForeColor = System.Drawing.Color.Maroon;
            this.cbkSafeLogin.Location = new System.Drawing.Point(141, 263);
            this.cbkSafeLogin.Name = "cbkSafeLogin";
            this.cbkSafeLogin.Size = new System.Drawing.Size(82, 20);
            this.cbkSafeLogin.TabIndex = 21;
            this.cbkSafeLogin.Text = "密码盐";
            this.cbkSafeLogin.UseVisualStyleBackColor = false;
            // 
            // frmSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.ClientSize = new System.Drawing.Size(410, 355);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.cbkIp);
            this.Controls.Add(this.cbkUserName);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbkSafeLogin);
            this.Controls.Add(this.cbkSSL);
            this.LogoVisible = false;
            this.MaximizeBox = false;
            this.Name = "frmSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.Load += new System.EventHandler(this.frmSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CxFlatUI.CxFlatTextBox txtPort;
        private CxFlatUI.CxFlatTextBox txtPwd;
        private CxFlatUI.Controls.CxFlatButton btnOK;
        private CxFlatUI.CxFlatCheckBox cbkSSL;
        private CxFlatUI.CxFlatComboBox cbkIp;
        private CxFlatUI.CxFlatComboBox cbkUserName;
        private CxFlatUI.Controls.CxFlatButton btnClear;
        private CxFlatUI.CxFlatCheckBox cbkSafeLogin;
    }
}
