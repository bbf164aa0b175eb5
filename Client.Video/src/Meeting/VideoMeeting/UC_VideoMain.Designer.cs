namespace Client.Video.Meeting.VideoMeeting
{
    partial class UC_VideoMain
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
            this.pnlContent = new DevComponents.DotNetBar.PanelEx();
            this.picSoud = new System.Windows.Forms.PictureBox();
            this.btnAdd = new CxFlatUI.Controls.CxFlatButton();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSoud)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlContent.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlContent.Controls.Add(this.picSoud);
            this.pnlContent.Controls.Add(this.btnAdd);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.pnlContent.Size = new System.Drawing.Size(747, 362);
            this.pnlContent.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlContent.Style.BackColor1.Color = System.Drawing.Color.FromArgb(20, 30, 48);
            this.pnlContent.Style.BackColor2.Color = System.Drawing.Color.FromArgb(35, 58, 84);
            this.pnlContent.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlContent.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlContent.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlContent.Style.GradientAngle = 90;
            this.pnlContent.TabIndex = 1;
            // 
            // picSoud
            // 
            this.picSoud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picSoud.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSoud.Location = new System.Drawing.Point(74, 331);
            this.picSoud.Name = "picSoud";
            this.picSoud.Size = new System.Drawing.Size(25, 25);
            this.picSoud.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSoud.TabIndex = 13;
            this.picSoud.TabStop = false;
            this.picSoud.Click += new System.EventHandler(this.picSoud_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnAdd.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnAdd.Location = new System.Drawing.Point(11, 331);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(48, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "添加";
            this.btnAdd.TextColor = System.Drawing.Color.White;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // UC_VideoMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Name = "UC_VideoMain";
            this.Size = new System.Drawing.Size(747, 362);
            this.Load += new System.EventHandler(this.UC_Video_Load);
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSoud)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.PanelEx pnlContent;
        private CxFlatUI.Controls.CxFlatButton btnAdd;
        private System.Windows.Forms.PictureBox picSoud;
    }
}
