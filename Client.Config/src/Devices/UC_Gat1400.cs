/*
 * A WinForms panel that shows and edits one device's connection settings: address, port, enable
 * and SSL switches, credentials, heartbeat and reconnect periods. On load, or on request, it
 * copies the device's ID and name from oNodeModeEx.oDvsModel. It then asks the server for the
 * stored settings on a worker task and writes the reply back through UISync. Saving reads and
 * checks the fields on the UI thread, then posts the built config on another task and reports the
 * result in a dialog. The loading picture is shown before each request and hidden from the worker
 * when it finishes.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Client.Config.Devices.model;
using static Client.Devices.Interface.DataAccess;
using CxFlatUI;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinForm.UI.Forms;

namespace Client.Config.Devices
{
    /// <summary>
    /// Settings panel for one device's link: shows its identity, loads the stored link settings in
    /// the background and saves edited ones.
    /// </summary>
    public class UC_Gat1400 : UserControl
    {
        /// <summary>
        /// Must be set before the control loads or before GetData is called; while it or its
        /// oDvsModel is null, loading and saving do nothing.
        /// </summary>
        public NodeModeEx oNodeModeEx;

        private System.ComponentModel.IContainer components;
        private CxFlatSwitch switchEnable;
        private Label lblEnalbe;
        private TextBox txtIp;
        private Label lblIp;
        private TextBox txtDevname;
        private TextBox txtDevId;
        private Label lblDevName;
        private Label lblDevId;
        private Label lblPort;
        private TextBox txtPort;
        private Label lblSSL;
        private CxFlatSwitch switchSSL;
        private Label lblHeartTime;
        private TextBox txtHeartTime;
        private Label lblReConnect;
        private TextBox txtReconnect;
        private Button btnSet;
        private Button btnGetDeviceInfo;
        private PictureBox picLoading;
        private Label lblUserName;
        private TextBox txtUserName;
        private Label lblPassword;
        private TextBox txtPassword;

        /// <summary>
        /// InitializeComponent must run before InitLanguage, because InitLanguage writes to control
        /// fields that stay null until the designer code creates them.
        /// </summary>
        public UC_Gat1400()
        {
            InitializeComponent();
            InitLanguage();
        }

        /// <summary>
        /// Overwrites the designer texts of ten controls with localized strings looked up by key.
        /// lblIp and lblSSL are not set here, so they keep their designer texts "IP" and "SSL".
        /// Being public, it can be called again to refresh the texts.
        /// </summary>
        public void InitLanguage()
        {
            btnGetDeviceInfo.Text = LanguageParse.GetContentByKey("96022");
            btnSet.Text = LanguageParse.GetContentByKey("33008");
            lblDevId.Text = LanguageParse.GetContentByKey("61004");
            lblDevName.Text = LanguageParse.GetContentByKey("39907");
            lblEnalbe.Text = LanguageParse.GetContentByKey("30005");
            lblPort.Text = LanguageParse.GetContentByKey("61026");
            lblHeartTime.Text = LanguageParse.GetContentByKey("96203");
            lblReConnect.Text = LanguageParse.GetContentByKey("96204");
            lblUserName.Text = LanguageParse.GetContentByKey("10101");
            lblPassword.Text = LanguageParse.GetContentByKey("10102");
        }

        private void UC_Gat1400_Load(object sender, EventArgs e)
        {
            // With a startup folder of C:\App, for example, the loading image resolves to
            // C:\App\images\loading.gif.
            string sPicPath = Application.StartupPath + "\\images\\";
            picLoading.ImageLocation = sPicPath + "loading.gif";
            // If the host has not yet assigned oNodeModeEx, this call returns at the first guard
            // and the host must call GetData later.
            GetDeviceGat1400();
        }

        /// <summary>
        /// Lets the host reload the settings after assigning oNodeModeEx, since Load only fires
        /// once.
        /// </summary>
        public void GetData()
        {
            GetDeviceGat1400();
        }
        /// <summary>
        /// Fills the read-only identity fields at once, then fetches the rest off the UI thread so
        /// the panel stays responsive.
        /// </summary>
        private void GetDeviceGat1400()
        {
            // Both guards return before picLoading is shown, so an early exit leaves the indicator
            // hidden.
            if (null == oNodeModeEx)
            {
                return;
            }

            if (null == oNodeModeEx.oDvsModel)
            {
                return;
            }
            // The identity is filled before the request starts, so the ID and name appear even
            // when the server gives no usable reply.
            txtDevId.Text = oNodeModeEx.oDvsModel.szIDNO;
            txtDevname.Text = oNodeModeEx.oDvsModel.szName;


            // The request carries only the device ID, taken on the UI thread before the task
            // captures it.
            MediaKind oMediaKind = new MediaKind();
            oMediaKind.devId = oNodeModeEx.oDvsModel.szIDNO;
            picLoading.Visible = true;
            //异步获取设备信息
            Task oTask = new Task(() =>
            {
                // Runs on a worker thread, so every control update below goes through
                // UISync.Execute. A null reply, unparsable reply or missing data leaves the fields
                // unchanged.
                string strReturn = INetClient.GetMsgFromServer("", "getGb1400Conf", oMediaKind);
                //返回结果处理
                if(null != strReturn)
                {
                    // A null result here is handled the same way as a null reply: the fields are
                    // left as they were.
                    ResponseModel<Gat1400Config> oResponse = JsonHelper.JsonToObject<ResponseModel<Gat1400Config>>(strReturn);
                    if (null != oResponse)
                    {
                        Gat1400Config oGat1400Config = oResponse.data;
                        if (null != oGat1400Config)
                        {
                            UISync.Execute(() =>
                            {
                                txtIp.Text = oGat1400Config.ip;
                                // Values from the server replace whatever the user had typed; the
                                // numeric fields are turned back into text for the text boxes.
                                txtPort.Text = oGat1400Config.port.ToString();
                                txtReconnect.Text = oGat1400Config.reconnectTime.ToString();
                                txtHeartTime.Text = oGat1400Config.heartbeatTime.ToString();
                                // Any positive enable value switches on; zero or negative switches
                                // off.
                                switchEnable.Checked = oGat1400Config.enable > 0;
                                switchSSL.Checked = oGat1400Config.isSsl;
                                txtUserName.Text = oGat1400Config.username;
                                txtPassword.Text = oGat1400Config.password;
                            });
                        }
                    }
                }

                // Hidden on every path that returns normally, whether or not settings arrived.
                UISync.Execute(() =>
                {
                    picLoading.Visible = false;
                });
            });

            // The task is created cold and started here on the default scheduler. Each call starts
            // a separate task, so two quick requests can finish in either order, and the later
            // writer decides the field values.
            oTask.Start();
        }

        /// <summary>
        /// Re-reads the stored settings and discards unsaved edits in the editable fields.
        /// </summary>
        private void btnGetDeviceInfo_Click(object sender, EventArgs e)
        {
            GetDeviceGat1400();
        }

        /// <summary>
        /// Validates the port, builds the config from the fields and sends it in the background.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            if (null == oNodeModeEx)
            {
                return;
            }
            if (null == oNodeModeEx.oDvsModel)
            {
                return;
            }

            // Only the value 0 is rejected below; any other integer that parses is sent as is.
            int iPort = 0;
            // A non-numeric entry leaves iPort at 0, so it is rejected by the same check as a
            // literal 0.
            Int32.TryParse(txtPort.Text, out iPort);

            if (0 == iPort)
            {
                // Shows a localized message and puts focus back on the port box. Nothing is sent
                // and the loading picture is not shown.
                DialogForm.Show(LanguageParse.GetContentByKey("61000"), "",
                 MessageFormIcon.Information, MessageFormButtons.Ok);
                txtPort.Focus();
                return;
            }

            // Shown here and hidden in both branches of the worker's reply handling.
            picLoading.Visible = true;
            // The whole config is built here on the UI thread, so the worker task never reads a
            // control.
            Gat1400Config oGat1400Config = new Gat1400Config();
            // The same device ID goes into both deviceId and devId.
            oGat1400Config.deviceId = oNodeModeEx.oDvsModel.szIDNO;
            oGat1400Config.devId = oNodeModeEx.oDvsModel.szIDNO;
            oGat1400Config.ip = txtIp.Text;
            oGat1400Config.port = iPort;
            // Stored as 1 or 0, which the load path reads back with enable > 0.
            oGat1400Config.enable = switchEnable.Checked ? 1 : 0;
            oGat1400Config.isSsl = switchSSL.Checked;
            oGat1400Config.username = txtUserName.Text;
            oGat1400Config.password = txtPassword.Text;
            int iHeartTime = 30;
            // TryParse sets the out value to 0 on failure, so the default has to be assigned
            // again; "abc" becomes 30, not 0.
            if (!Int32.TryParse(txtHeartTime.Text, out iHeartTime))
            {
                iHeartTime = 30;
            }
            oGat1400Config.heartbeatTime = iHeartTime;

            int iReconnect = 10;
            // Same fallback as above: unparsable text becomes 10.
            if (!Int32.TryParse(txtReconnect.Text, out iReconnect))
            {
                iReconnect = 10;
            }
            oGat1400Config.reconnectTime = iReconnect;

            //异步设置设备信息
            Task oTask = new Task(() =>
            {
                // The reply is parsed as a ResponseModel of RecordInfo; only its ok flag is used.
                string strReturn = INetClient.GetMsgFromServer("", "setGb1400Conf", oGat1400Config);
                //返回结果处理
                if (null != strReturn)
                {
                    ResponseModel<RecordInfo> oResponse = JsonHelper.JsonToObject<ResponseModel<RecordInfo>>(strReturn);
                    UISync.Execute(() =>
                    {
                        picLoading.Visible = false;
                        // The first key is the default message, used for an unparsable reply as
                        // well as a reply that is not ok.
                        String strTip = LanguageParse.GetContentByKey("24006");
                        // The message stays the first key unless the reply parses and reports ok.
                        if (null != oResponse && oResponse.ok)
                        {
                            strTip = LanguageParse.GetContentByKey("24007");
                        }
                        DialogForm.Show(strTip, "",
                           MessageFormIcon.Information, MessageFormButtons.Ok);
                    });
                }
                else
                {
                    // With no reply, no dialog is shown; only the indicator is hidden.
                    UISync.Execute(() =>
                    {
                        picLoading.Visible = false;
                    });
                }
            });

            // As with loading, each click of btnSet starts its own independent request.
            oTask.Start();
        }

        /// <summary>
        /// Disposes the designer container when called from Dispose() and then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every child control, hooks both button Click handlers and the Load
        /// event, and adds all controls to this panel. The heartbeat and reconnect boxes start with
        /// the texts "30" and "10", which match the fallbacks used by btnSet_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.switchEnable = new CxFlatSwitch();
            this.lblEnalbe = new Label();
            this.txtIp = new TextBox();
            this.lblIp = new Label();
            this.txtDevname = new TextBox();
            this.txtDevId = new TextBox();
            this.lblDevName = new Label();
            this.lblDevId = new Label();
            this.lblPort = new Label();
            this.txtPort = new TextBox();
            this.lblSSL = new Label();
            this.switchSSL = new CxFlatSwitch();
            this.lblHeartTime = new Label();
            this.txtHeartTime = new TextBox();
            this.lblReConnect = new Label();
            this.txtReconnect = new TextBox();
            this.btnSet = new Button();
            this.btnGetDeviceInfo = new Button();
            this.lblUserName = new Label();
            this.txtUserName = new TextBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.picLoading = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // switchEnable
            // 
            this.switchEnable.AutoSize = true;
            this.switchEnable.LeftColor = Color.FromArgb(64, 158, 255);
            this.switchEnable.Location = new Point(152, 83);
            this.switchEnable.Name = "switchEnable";
            this.switchEnable.RightColor = Color.FromArgb(64, 158, 255);
            this.switchEnable.Size = new Size(40, 20);
            this.switchEnable.TabIndex = 44;
            this.switchEnable.Text = "cxFlatSwitch1";
            this.switchEnable.UseVisualStyleBackColor = true;
            // 
            // lblEnalbe
            // 
            this.lblEnalbe.AutoSize = true;
            this.lblEnalbe.Location = new Point(37, 87);
            this.lblEnalbe.Name = "lblEnalbe";
            this.lblEnalbe.Size = new Size(53, 12);
            this.lblEnalbe.TabIndex = 43;
            this.lblEnalbe.Text = "是否启用";
            // 
            // txtIp
            // 
            this.txtIp.Location = new Point(152, 135);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new Size(304, 21);
            this.txtIp.TabIndex = 46;
            // 
            // lblIp
            // 
            this.lblIp.AutoSize = true;
            this.lblIp.Location = new Point(37, 138);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new Size(17, 12);
            this.lblIp.TabIndex = 45;
            this.lblIp.Text = "IP";
            // 
            // txtDevname
            // 
            this.txtDevname.Location = new Point(152, 49);
            this.txtDevname.Name = "txtDevname";
            this.txtDevname.ReadOnly = true;
            this.txtDevname.Size = new Size(304, 21);
            this.txtDevname.TabIndex = 50;
            // 
            // txtDevId
            // 
            this.txtDevId.Location = new Point(152, 19);
            this.txtDevId.Name = "txtDevId";
            this.txtDevId.ReadOnly = true;
            this.txtDevId.Size = new Size(304, 21);
            this.txtDevId.TabIndex = 49;
            // 
            // lblDevName
            // 
            this.lblDevName.AutoSize = true;
            this.lblDevName.Location = new Point(37, 52);
            this.lblDevName.Name = "lblDevName";
            this.lblDevName.Size = new Size(53, 12);
            this.lblDevName.TabIndex = 48;
            this.lblDevName.Text = "设备名称";
            // 
            // lblDevId
            // 
            this.lblDevId.AutoSize = true;
            this.lblDevId.Location = new Point(37, 22);
            this.lblDevId.Name = "lblDevId";
            this.lblDevId.Size = new Size(41, 12);
            this.lblDevId.TabIndex = 47;
            this.lblDevId.Text = "设备ID";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new Point(37, 170);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new Size(29, 12);
            this.lblPort.TabIndex = 45;
            this.lblPort.Text = "端口";
            // 
            // txtPort
            // 
            this.txtPort.Location = new Point(152, 167);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new Size(304, 21);
            this.txtPort.TabIndex = 46;
            // 
            // lblSSL
            // 
            this.lblSSL.AutoSize = true;
            this.lblSSL.Location = new Point(37, 111);
            this.lblSSL.Name = "lblSSL";
            this.lblSSL.Size = new Size(23, 12);
            this.lblSSL.TabIndex = 45;
            this.lblSSL.Text = "SSL";
            // 
            // switchSSL
            // 
            this.switchSSL.AutoSize = true;
            this.switchSSL.LeftColor = Color.FromArgb(64, 158, 255);
            this.switchSSL.Location = new Point(152, 109);
            this.switchSSL.Name = "switchSSL";
            this.switchSSL.RightColor = Color.FromArgb(64, 158, 255);
            this.switchSSL.Size = new Size(40, 20);
            this.switchSSL.TabIndex = 44;
            this.switchSSL.Text = "cxFlatSwitch1";
            this.switchSSL.UseVisualStyleBackColor = true;
            // 
            // lblHeartTime
            // 
            this.lblHeartTime.AutoSize = true;
            this.lblHeartTime.Location = new Point(37, 274);
            this.lblHeartTime.Name = "lblHeartTime";
            this.lblHeartTime.Size = new Size(53, 12);
            this.lblHeartTime.TabIndex = 45;
            this.lblHeartTime.Text = "心跳周期";
            // 
            // txtHeartTime
            // 
            this.txtHeartTime.Location = new Point(152, 271);
            this.txtHeartTime.Name = "txtHeartTime";
            this.txtHeartTime.Size = new Size(304, 21);
            this.txtHeartTime.TabIndex = 46;
            this.txtHeartTime.Text = "30";
            // 
            // lblReConnect
            // 
            this.lblReConnect.AutoSize = true;
            this.lblReConnect.Location = new Point(37, 310);
            this.lblReConnect.Name = "lblReConnect";
            this.lblReConnect.Size = new Size(53, 12);
            this.lblReConnect.TabIndex = 45;
            this.lblReConnect.Text = "重连周期";
            // 
            // txtReconnect
            // 
            this.txtReconnect.Location = new Point(152, 307);
            this.txtReconnect.Name = "txtReconnect";
            this.txtReconnect.Size = new Size(304, 21);
            this.txtReconnect.TabIndex = 46;
            this.txtReconnect.Text = "10";
            // 
            // btnSet
            // 
            this.btnSet.Location = new Point(381, 350);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new Size(75, 23);
            this.btnSet.TabIndex = 52;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // 
            // btnGetDeviceInfo
            // 
            this.btnGetDeviceInfo.Location = new Point(282, 350);
            this.btnGetDeviceInfo.Name = "btnGetDeviceInfo";
            this.btnGetDeviceInfo.Size = new Size(75, 23);
            this.btnGetDeviceInfo.TabIndex = 51;
            this.btnGetDeviceInfo.Text = "获取";
            this.btnGetDeviceInfo.UseVisualStyleBackColor = true;
            this.btnGetDeviceInfo.Click += new EventHandler(this.btnGetDeviceInfo_Click);
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new Point(37, 204);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new Size(41, 12);
            this.lblUserName.TabIndex = 45;
            this.lblUserName.Text = "用户名";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new Point(152, 201);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(304, 21);
            this.txtUserName.TabIndex = 46;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(37, 236);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(29, 12);
            this.lblPassword.TabIndex = 45;
            this.lblPassword.Text = "密码";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(152, 233);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(304, 21);
            this.txtPassword.TabIndex = 46;
            // 
            // picLoading
            // 
            this.picLoading.Location = new Point(213, 337);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(49, 40);
            this.picLoading.TabIndex = 53;
            this.picLoading.TabStop = false;
            // 
            // UC_Gat1400
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnGetDeviceInfo);
            this.Controls.Add(this.txtDevname);
            this.Controls.Add(this.txtDevId);
            this.Controls.Add(this.lblDevName);
            this.Controls.Add(this.lblDevId);
            this.Controls.Add(this.lblSSL);
            this.Controls.Add(this.txtReconnect);
            this.Controls.Add(this.lblReConnect);
            this.Controls.Add(this.txtHeartTime);
            this.Controls.Add(this.lblHeartTime);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtIp);
            this.Controls.Add(this.lblIp);
            this.Controls.Add(this.switchSSL);
            this.Controls.Add(this.switchEnable);
            this.Controls.Add(this.lblEnalbe);
            this.Name = "UC_Gat1400";
            this.Size = new Size(791, 593);
            this.Load += new EventHandler(this.UC_Gat1400_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
