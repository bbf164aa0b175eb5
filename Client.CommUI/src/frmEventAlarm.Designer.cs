namespace Client.CommUI
{
    partial class frmEventAlarm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uC_EventAlarm1 = new Client.CommUI.UC_EventAlarm();
            this.SuspendLayout();
            // 
            // uC_EventAlarm1
            // 
            this.uC_EventAlarm1.Location = new System.Drawing.Point(1, 27);
            this.uC_EventAlarm1.Name = "uC_EventAlarm1";
            this.uC_EventAlarm1.Size = new System.Drawing.Size(1039, 632);
            this.uC_EventAlarm1.TabIndex = 0;
            // 
            // frmEventAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1041, 666);
            this.Controls.Add(this.uC_EventAlarm1);
            this.MaximizeBox = false;
            this.Name = "frmEventAlarm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报警联动配置";
            this.Load += new System.EventHandler(this.frmEventAlarm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private UC_EventAlarm uC_EventAlarm1;
    }
}
