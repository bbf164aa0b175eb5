namespace Client.Config.Devices
{
    partial class UC_AlarmDevCtrl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.txtDevname = new System.Windows.Forms.TextBox();
            this.txtDevId = new System.Windows.Forms.TextBox();
            this.lblDevName = new System.Windows.Forms.Label();
            this.lblDevId = new System.Windows.Forms.Label();
            this.txtMsg = new System.Windows.Forms.TextBox();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.btnRelieveDisasterAlarm = new System.Windows.Forms.Button();
            this.btnCloseEnlarge = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnOpenEnlarge = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnSpare = new System.Windows.Forms.Button();
            this.btnDisasterWarning = new System.Windows.Forms.Button();
            this.btnRelieve = new System.Windows.Forms.Button();
            this.btnAirRaid = new System.Windows.Forms.Button();
            this.btnFore = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDevname
            // 
            this.txtDevname.Location = new System.Drawing.Point(137, 34);
            this.txtDevname.Name = "txtDevname";
            this.txtDevname.ReadOnly = true;
            this.txtDevname.Size = new System.Drawing.Size(304, 21);
            this.txtDevname.TabIndex = 18;
            // 
            // txtDevId
            // 
            this.txtDevId.Location = new System.Drawing.Point(137, 7);
            this.txtDevId.Name = "txtDevId";
            this.txtDevId.ReadOnly = true;
            this.txtDevId.Size = new System.Drawing.Size(304, 21);
            this.txtDevId.TabIndex = 17;
            // 
            // lblDevName
            // 
            this.lblDevName.AutoSize = true;
            this.lblDevName.Location = new System.Drawing.Point(22, 37);
            this.lblDevName.Name = "lblDevName";
            this.lblDevName.Size = new System.Drawing.Size(53, 12);
            this.lblDevName.TabIndex = 16;
            this.lblDevName.Text = "设备名称";
            // 
            // lblDevId
            // 
            this.lblDevId.AutoSize = true;
            this.lblDevId.Location = new System.Drawing.Point(22, 10);
            this.lblDevId.Name = "lblDevId";
            this.lblDevId.Size = new System.Drawing.Size(41, 12);
            this.lblDevId.TabIndex = 15;
            this.lblDevId.Text = "设备ID";
            // 
            // txtMsg
            // 
            this.txtMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtMsg.Location = new System.Drawing.Point(0, 325);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.Size = new System.Drawing.Size(626, 137);
            this.txtMsg.TabIndex = 20;
            // 
            // picLoading
            // 
            this.picLoading.Location = new System.Drawing.Point(211, 86);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(49, 40);
            this.picLoading.TabIndex = 19;
            this.picLoading.TabStop = false;
            // 
            // btnRelieveDisasterAlarm
            // 
            this.btnRelieveDisasterAlarm.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRelieveDisasterAlarm.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRelieveDisasterAlarm.Image = global::Client.Config.Properties.Resources.froce;
            this.btnRelieveDisasterAlarm.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRelieveDisasterAlarm.Location = new System.Drawing.Point(363, 147);
            this.btnRelieveDisasterAlarm.Name = "btnRelieveDisasterAlarm";
            this.btnRelieveDisasterAlarm.Size = new System.Drawing.Size(65, 49);
            this.btnRelieveDisasterAlarm.TabIndex = 0;
            this.btnRelieveDisasterAlarm.Text = "灾警解除";
            this.btnRelieveDisasterAlarm.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRelieveDisasterAlarm.UseVisualStyleBackColor = false;
            this.btnRelieveDisasterAlarm.Click += new System.EventHandler(this.btnRelieveDisasterAlarm_Click);
            // 
            // btnCloseEnlarge
            // 
            this.btnCloseEnlarge.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCloseEnlarge.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCloseEnlarge.Image = global::Client.Config.Properties.Resources.froce;
            this.btnCloseEnlarge.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCloseEnlarge.Location = new System.Drawing.Point(106, 215);
            this.btnCloseEnlarge.Name = "btnCloseEnlarge";
            this.btnCloseEnlarge.Size = new System.Drawing.Size(63, 49);
            this.btnCloseEnlarge.TabIndex = 0;
            this.btnCloseEnlarge.Text = "功放关";
            this.btnCloseEnlarge.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCloseEnlarge.UseVisualStyleBackColor = false;
            this.btnCloseEnlarge.Click += new System.EventHandler(this.btnCloseEnlarge_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnStop.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStop.Image = global::Client.Config.Properties.Resources.froce;
            this.btnStop.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnStop.Location = new System.Drawing.Point(106, 77);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(63, 49);
            this.btnStop.TabIndex = 0;
            this.btnStop.Text = "停止";
            this.btnStop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnOpenEnlarge
            // 
            this.btnOpenEnlarge.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnOpenEnlarge.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenEnlarge.Image = global::Client.Config.Properties.Resources.froce;
            this.btnOpenEnlarge.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOpenEnlarge.Location = new System.Drawing.Point(20, 215);
            this.btnOpenEnlarge.Name = "btnOpenEnlarge";
            this.btnOpenEnlarge.Size = new System.Drawing.Size(63, 49);
            this.btnOpenEnlarge.TabIndex = 0;
            this.btnOpenEnlarge.Text = "功放开";
            this.btnOpenEnlarge.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOpenEnlarge.UseVisualStyleBackColor = false;
            this.btnOpenEnlarge.Click += new System.EventHandler(this.btnOpenEnlarge_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCheck.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCheck.Image = global::Client.Config.Properties.Resources.froce;
            this.btnCheck.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCheck.Location = new System.Drawing.Point(20, 77);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(63, 49);
            this.btnCheck.TabIndex = 0;
            this.btnCheck.Text = "检测";
            this.btnCheck.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnSpare
            // 
            this.btnSpare.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSpare.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSpare.Image = global::Client.Config.Properties.Resources.froce;
            this.btnSpare.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSpare.Location = new System.Drawing.Point(445, 147);
            this.btnSpare.Name = "btnSpare";
            this.btnSpare.Size = new System.Drawing.Size(63, 49);
            this.btnSpare.TabIndex = 0;
            this.btnSpare.Text = "备用";
            this.btnSpare.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSpare.UseVisualStyleBackColor = false;
            this.btnSpare.Click += new System.EventHandler(this.btnSpare_Click);
            // 
            // btnDisasterWarning
            // 
            this.btnDisasterWarning.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDisasterWarning.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDisasterWarning.Image = global::Client.Config.Properties.Resources.froce;
            this.btnDisasterWarning.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDisasterWarning.Location = new System.Drawing.Point(283, 147);
            this.btnDisasterWarning.Name = "btnDisasterWarning";
            this.btnDisasterWarning.Size = new System.Drawing.Size(63, 49);
            this.btnDisasterWarning.TabIndex = 0;
            this.btnDisasterWarning.Text = "灾警";
            this.btnDisasterWarning.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDisasterWarning.UseVisualStyleBackColor = false;
            this.btnDisasterWarning.Click += new System.EventHandler(this.btnDisasterWarning_Click);
            // 
            // btnRelieve
            // 
            this.btnRelieve.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRelieve.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRelieve.Image = global::Client.Config.Properties.Resources.froce;
            this.btnRelieve.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRelieve.Location = new System.Drawing.Point(197, 147);
            this.btnRelieve.Name = "btnRelieve";
            this.btnRelieve.Size = new System.Drawing.Size(63, 49);
            this.btnRelieve.TabIndex = 0;
            this.btnRelieve.Text = "解除";
            this.btnRelieve.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRelieve.UseVisualStyleBackColor = false;
            this.btnRelieve.Click += new System.EventHandler(this.btnRelieve_Click);
            // 
            // btnAirRaid
            // 
            this.btnAirRaid.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnAirRaid.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAirRaid.Image = global::Client.Config.Properties.Resources.froce;
            this.btnAirRaid.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAirRaid.Location = new System.Drawing.Point(106, 147);
            this.btnAirRaid.Name = "btnAirRaid";
            this.btnAirRaid.Size = new System.Drawing.Size(63, 49);
            this.btnAirRaid.TabIndex = 0;
            this.btnAirRaid.Text = "空袭";
            this.btnAirRaid.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAirRaid.UseVisualStyleBackColor = false;
            this.btnAirRaid.Click += new System.EventHandler(this.btnAirRaid_Click);
            // 
            // btnFore
            // 
            this.btnFore.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnFore.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFore.Image = global::Client.Config.Properties.Resources.froce;
            this.btnFore.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFore.Location = new System.Drawing.Point(21, 147);
            this.btnFore.Name = "btnFore";
            this.btnFore.Size = new System.Drawing.Size(63, 49);
            this.btnFore.TabIndex = 0;
            this.btnFore.Text = "预先";
            this.btnFore.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnFore.UseVisualStyleBackColor = false;
            this.btnFore.Click += new System.EventHandler(this.btnFore_Click);
            // 
            // UC_AlarmDevCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.txtDevname);
            this.Controls.Add(this.txtDevId);
            this.Controls.Add(this.lblDevName);
            this.Controls.Add(this.lblDevId);
            this.Controls.Add(this.btnRelieveDisasterAlarm);
            this.Controls.Add(this.btnCloseEnlarge);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnOpenEnlarge);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.btnSpare);
            this.Controls.Add(this.btnDisasterWarning);
            this.Controls.Add(this.btnRelieve);
            this.Controls.Add(this.btnAirRaid);
            this.Controls.Add(this.btnFore);
            this.Name = "UC_AlarmDevCtrl";
            this.Size = new System.Drawing.Size(626, 462);
            this.Load += new System.EventHandler(this.UC_AlarmDevCtrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnFore;
        private System.Windows.Forms.Button btnAirRaid;
        private System.Windows.Forms.Button btnRelieve;
        private System.Windows.Forms.Button btnDisasterWarning;
        private System.Windows.Forms.Button btnRelieveDisasterAlarm;
        private System.Windows.Forms.Button btnSpare;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnOpenEnlarge;
        private System.Windows.Forms.Button btnCloseEnlarge;
        private System.Windows.Forms.TextBox txtDevname;
        private System.Windows.Forms.TextBox txtDevId;
        private System.Windows.Forms.Label lblDevName;
        private System.Windows.Forms.Label lblDevId;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.TextBox txtMsg;
    }
}
