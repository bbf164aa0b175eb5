namespace Client.FileManage
{
    partial class UC_LocalPlayer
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
            this.SuspendLayout();
            // 
            // UC_LocalPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UC_LocalPlayer";
            this.Size = new System.Drawing.Size(898, 580);
            this.Load += new System.EventHandler(this.UC_LocalPlayer_Load);
            this.ResumeLayout(false);
        }
    }
}
