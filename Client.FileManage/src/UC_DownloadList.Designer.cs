namespace Client.FileManage
{
    partial class UC_DownloadList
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_DownloadList));
            this.lvwFiles = new System.Windows.Forms.ListView();
            this.colHttpUrl = new System.Windows.Forms.ColumnHeader();
            this.colDownStatus = new System.Windows.Forms.ColumnHeader();
            this.colDownloadTime = new System.Windows.Forms.ColumnHeader();
            this.colSize = new System.Windows.Forms.ColumnHeader();
            this.colPos = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDown = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ilstIcons = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwFiles
            // 
            this.lvwFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHttpUrl,
            this.colDownStatus,
            this.colDownloadTime,
            this.colSize,
            this.colPos});
            this.lvwFiles.ContextMenuStrip = this.contextMenuStrip1;
            this.lvwFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwFiles.FullRowSelect = true;
            this.lvwFiles.GridLines = true;
            this.lvwFiles.HideSelection = false;
            this.lvwFiles.Location = new System.Drawing.Point(0, 0);
            this.lvwFiles.Name = "lvwFiles";
            this.lvwFiles.Size = new System.Drawing.Size(1038, 471);
            this.lvwFiles.SmallImageList = this.ilstIcons;
            this.lvwFiles.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwFiles.TabIndex = 3;
            this.lvwFiles.UseCompatibleStateImageBehavior = false;
            this.lvwFiles.View = System.Windows.Forms.View.Details;
            this.lvwFiles.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvwFiles_MouseUp);
            // 
            // colHttpUrl
            // 
            this.colHttpUrl.Text = "下载地址";
            this.colHttpUrl.Width = 681;
            // 
            // colDownStatus
            // 
            this.colDownStatus.Text = "下载状态";
            this.colDownStatus.Width = 127;
            // 
            // colDownloadTime
            // 
            this.colDownloadTime.Text = "下载时间";
            this.colDownloadTime.Width = 166;
            // 
            // colSize
            // 
            this.colSize.Text = "大小";
            this.colSize.Width = 151;
            // 
            // colPos
            // 
            this.colPos.Text = "下载进度";
            this.colPos.Width = 112;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPlay,
            this.tsmiDown,
            this.tsmiDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 70);
            // 
            // tsmiPlay
            // 
            this.tsmiPlay.Name = "tsmiPlay";
            this.tsmiPlay.Size = new System.Drawing.Size(100, 22);
            this.tsmiPlay.Text = "预览";
            this.tsmiPlay.Click += new System.EventHandler(this.tsmiPlay_Click);
            // 
            // tsmiDown
            // 
            this.tsmiDown.Name = "tsmiDown";
            this.tsmiDown.Size = new System.Drawing.Size(100, 22);
            this.tsmiDown.Text = "下载";
            this.tsmiDown.Click += new System.EventHandler(this.tsmiDown_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(100, 22);
            this.tsmiDelete.Text = "删除";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // ilstIcons
            // 
            this.ilstIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilstIcons.ImageStream")));
            this.ilstIcons.TransparentColor = System.Drawing.SystemColors.Control;
            this.ilstIcons.Images.SetKeyName(0, "unkonw.png");
            this.ilstIcons.Images.SetKeyName(1, "folder.png");
            this.ilstIcons.Images.SetKeyName(2, "img.png");
            this.ilstIcons.Images.SetKeyName(3, "audio.png");
            this.ilstIcons.Images.SetKeyName(4, "video.png");
            // 
            // UC_DownloadList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvwFiles);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UC_DownloadList";
            this.Size = new System.Drawing.Size(1038, 471);
            this.Load += new System.EventHandler(this.UC_DownloadList_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvwFiles;
        private System.Windows.Forms.ColumnHeader colHttpUrl;
        private System.Windows.Forms.ColumnHeader colDownloadTime;
        private System.Windows.Forms.ColumnHeader colPos;
        private System.Windows.Forms.ColumnHeader colSize;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiPlay;
        private System.Windows.Forms.ToolStripMenuItem tsmiDown;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ColumnHeader colDownStatus;
        private System.Windows.Forms.ImageList ilstIcons;
    }
}
