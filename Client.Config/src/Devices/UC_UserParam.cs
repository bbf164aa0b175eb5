/*
 * A WinForms user control that lets an operator type a JSON request into the send box, send it to
 * the server and read the reply in the receive box. The click handler parses the text into a
 * RequestModel and rejects it if no method name is present. A valid request's method and data go
 * to INetClient.GetMsgFromServer on a background task. The result's string form is written to the
 * receive box. A loading picture is shown while the request is pending and hidden on every
 * outcome. Captions come from the language table by numeric key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Client.Comm.Model;
using Client.Comm;
using Client.Devices.MCS8.Model;
using RequestModel = Client.Comm.Model.RequestModel;
using System.Threading.Tasks;
using static Client.Devices.Interface.DataAccess;
using WinForm.UI.Forms;

namespace Client.Config.Devices
{
    /// <summary>
    /// 用户自定义命令
    /// </summary>
    public class UC_UserParam : UserControl
    {
        public NodeModeEx oNodeModeEx;

        private IContainer components;
        private PictureBox picLoading;
        private Button btnSet;
        private Label lblRevice;
        private Label lblSend;
        private TextBox txtRevice;
        private TextBox txtSend;

        public UC_UserParam()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the labels and button it relabels.
            InitLanguage();
        }

        public void InitLanguage()
        {
            lblSend.Text = Comm.Language.LanguageParse.GetContentByKey("39712");// "发送";
            lblRevice.Text = Comm.Language.LanguageParse.GetContentByKey("82413");// "接收";
            btnSet.Text = Comm.Language.LanguageParse.GetContentByKey("10001");// "确定";
        }

        private void UC_UserParam_Load(object sender, EventArgs e)
        {
            // The loading image is resolved relative to the executable's folder.
            string path = Application.StartupPath + "\\images\\";
            this.picLoading.ImageLocation = path + "loading.gif";
        }

        public void GetData()
        {
        }

        /// <summary>
        /// The loading picture is shown before validation, so each exit below hides it again: the
        /// reject branch and both outcomes of the task.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            picLoading.Visible = true;
            string jsonString = txtSend.Text;
            RequestModel rblock = JsonHelper.JsonToObject<RequestModel>(jsonString);
            // Text that doesn't parse, or parses without a method name, is rejected before any
            // request; the indicator is hidden first so it doesn't stay up behind the error
            // dialog.
            if (rblock == null || rblock.method == null || rblock.method == "")
            {
                picLoading.Visible = false;
                DialogForm.Show(Comm.Language.LanguageParse.GetContentByKey("10528"), "", WinForm.UI.Forms.MessageFormIcon.错误, WinForm.UI.Forms.MessageFormButtons.确定);
                txtSend.Focus();
                return;
            }
            // The request runs on a thread-pool task so the click handler returns at once.
            Task oTask = new Task(() =>
            {
                object resultObj = INetClient.GetMsgFromServer("", rblock.method, rblock.data);
                // A null result leaves the receive box untouched, so the previous reply stays
                // visible and only the indicator is hidden.
                if (resultObj != null)
                {
                    // The task body is off the UI thread, so control updates go through UISync.
                    UISync.Execute(() =>
                    {
                        picLoading.Visible = false;
                        txtRevice.Text = resultObj.ToString();
                    });
                }
                else
                {
                    UISync.Execute(() =>
                    {
                        picLoading.Visible = false;
                    });
                }
            });
            oTask.Start();
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal, not when called from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The hard-coded captions here are replaced by InitLanguage right after
        /// this runs; the send box sits above the receive box, and both are multiline.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSet = new Button();
            this.picLoading = new PictureBox();
            this.lblRevice = new Label();
            this.lblSend = new Label();
            this.txtRevice = new TextBox();
            this.txtSend = new TextBox();
            ((ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.Location = new Point(710, 412);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new Size(75, 23);
            this.btnSet.TabIndex = 22;
            this.btnSet.Text = "确定";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // 
            // picLoading
            // 
            this.picLoading.Location = new Point(633, 397);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(49, 40);
            this.picLoading.TabIndex = 24;
            this.picLoading.TabStop = false;
            // 
            // lblRevice
            // 
            this.lblRevice.AutoSize = true;
            this.lblRevice.Location = new Point(17, 198);
            this.lblRevice.Name = "lblRevice";
            this.lblRevice.Size = new Size(29, 12);
            this.lblRevice.TabIndex = 27;
            this.lblRevice.Text = "接收";
            // 
            // lblSend
            // 
            this.lblSend.AutoSize = true;
            this.lblSend.Location = new Point(17, 11);
            this.lblSend.Name = "lblSend";
            this.lblSend.Size = new Size(29, 12);
            this.lblSend.TabIndex = 28;
            this.lblSend.Text = "发送";
            // 
            // txtRevice
            // 
            this.txtRevice.Location = new Point(19, 213);
            this.txtRevice.Multiline = true;
            this.txtRevice.Name = "txtRevice";
            this.txtRevice.Size = new Size(766, 180);
            this.txtRevice.TabIndex = 25;
            // 
            // txtSend
            // 
            this.txtSend.Location = new Point(19, 26);
            this.txtSend.Multiline = true;
            this.txtSend.Name = "txtSend";
            this.txtSend.Size = new Size(766, 157);
            this.txtSend.TabIndex = 26;
            // 
            // UC_UserParam
            // 
            this.Controls.Add(this.lblRevice);
            this.Controls.Add(this.lblSend);
            this.Controls.Add(this.txtRevice);
            this.Controls.Add(this.txtSend);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.btnSet);
            this.Name = "UC_UserParam";
            this.Size = new Size(799, 489);
            ((ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
