namespace Client.TaltaNia
{
    partial class UC_DsClientMain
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.spcContent = new System.Windows.Forms.SplitContainer();
            this.ucDsClient = new Client.TaltaNia.UC_DsClient();
            this.ucUploadFileList = new Client.TaltaNia.UC_UploadFileList();
            ((System.ComponentModel.ISupportInitialize)(this.spcContent)).BeginInit();
            this.spcContent.Panel1.SuspendLayout();
            this.spcContent.Panel2.SuspendLayout();
            this.spcContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcContent
            // 
            this.spcContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcContent.Location = new System.Drawing.Point(0, 0);
            this.spcContent.Name = "spcContent";
            this.spcContent.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcContent.Panel1
            // 
            this.spcContent.Panel1.Controls.Add(this.ucDsClient);
            // 
            // spcContent.Panel2
            // 
            this.spcContent.Panel2.Controls.Add(this.ucUploadFileList);
            this.spcContent.Size = new System.Drawing.Size(1168, 1000);
            this.spcContent.SplitterDistance = 560;
            this.spcContent.TabIndex = 0;
            // 
            // ucDsClient
            // 
            this.ucDsClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDsClient.Location = new System.Drawing.Point(0, 0);
            this.ucDsClient.Name = "ucDsClient";
            this.ucDsClient.Size = new System.Drawing.Size(1168, 560);
            this.ucDsClient.TabIndex = 0;
            // 
            // ucUploadFileList
            // 
            this.ucUploadFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucUploadFileList.Location = new System.Drawing.Point(0, 0);
            this.ucUploadFileList.Name = "ucUploadFileList";
            this.ucUploadFileList.Size = new System.Drawing.Size(1168, 436);
            this.ucUploadFileList.TabIndex = 0;
            // 
            // UC_DsClientMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spcContent);
            this.Name = "UC_DsClientMain";
            this.Size = new System.Drawing.Size(1168, 1000);
            this.Load += new System.EventHandler(this.UC_DsClientMain_Load);
            this.spcContent.Panel1.ResumeLayout(false);
            this.spcContent.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcContent)).EndInit();
            this.spcContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer spcContent;
        private Client.TaltaNia.UC_DsClient ucDsClient;
        private Client.TaltaNia.UC_UploadFileList ucUploadFileList;
    }
}
