namespace Client.TaltaNia
{
    partial class UC_DsClient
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
            this.pnlContent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(1168, 666);
            this.pnlContent.TabIndex = 0;
            // 
            // UC_DsClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Name = "UC_DsClient";
            this.Size = new System.Drawing.Size(1168, 666);
            this.Load += new System.EventHandler(this.UC_DsClient_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlContent;
    }
}
