/*
 * Asks for a password and compares it with the password held in Utils.oCureLoginModel. A match
 * sets isOk and closes the form, so the caller reads isOk afterwards; a mismatch keeps the form
 * open and shows a message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Language;
using CxFlatUI;
using CxFlatUI.Controls;
using WinForm.UI.Forms;

namespace Client.Config
{
    public class frmPassword : BaseForm
    {
        /// <summary>
        /// Stays false whenever the form closes without a correct entry.
        /// </summary>
        public bool isOk = false;

        private IContainer components = null;
        private Panel panel1;
        private Label lblPwd;
        private CxFlatButton btnOK;
        private CxFlatTextBox txtPassword;

        public frmPassword()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, because the controls it relabels are created
            // there.
            this.InitLanguage();
        }

        private void frmPassword_Load(object sender, EventArgs e)
        {

        }
        public void InitLanguage()
        {
            this.lblPwd.Text = LanguageParse.GetContentByKey("10102");
            this.txtPassword.Hint = LanguageParse.GetContentByKey("10027");
            this.btnOK.Text = LanguageParse.GetContentByKey("10001");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the typed text is trimmed, so " abc " matches a stored "abc".
            if (Utils.oCureLoginModel.Password == this.txtPassword.Text.Trim())
            {
                isOk = true;
                this.Close();
                return;
            }
            MessageBox.Show(LanguageParse.GetContentByKey("10114"));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.lblPwd = new Label();
            this.btnOK = new CxFlatButton();
            this.txtPassword = new CxFlatTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtPassword);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.lblPwd);
            this.panel1.Location = new Point(1, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(277, 106);
            this.panel1.TabIndex = 0;
            // 
            // lblPwd
            // 
            this.lblPwd.AutoSize = true;
            this.lblPwd.ForeColor = Color.White;
            this.lblPwd.Location = new Point(11, 30);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new Size(32, 17);
            this.lblPwd.TabIndex = 1;
            this.lblPwd.Text = "密码";
            // 
            // btnOK
            // 
            this.btnOK.ButtonType = ButtonType.Primary;
            this.btnOK.Font = new Font("Segoe UI", 12F);
            this.btnOK.Location = new Point(185, 74);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.TextColor = Color.White;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new Font("Segoe UI", 12F);
            this.txtPassword.Hint = "密码";
            this.txtPassword.Location = new Point(75, 20);
            this.txtPassword.MaxLength = 32767;
            this.txtPassword.Multiline = false;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '\0';
            this.txtPassword.ScrollBars = ScrollBars.None;
            this.txtPassword.SelectedText = "";
            this.txtPassword.SelectionLength = 0;
            this.txtPassword.SelectionStart = 0;
            this.txtPassword.Size = new Size(190, 38);
            this.txtPassword.TabIndex = 6;
            this.txtPassword.TabStop = false;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // frmPassword
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(26, 40, 75);
            this.ClientSize = new Size(278, 143);
            this.Controls.Add(this.panel1);
            this.LogoVisible = false;
            this.MaximizeBox = false;
            this.Name = "frmPassword";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TitleBackColor = Color.FromArgb(26, 40, 75);
            this.Load += new EventHandler(this.frmPassword_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
