using WinForm.UI.Controls;
using Client.Comm.Language;
using System.Windows.Forms;

namespace Client.TaltaNia
{
    partial class UC_UploadFileList
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "11",
            "112",
            "113",
            "114"}, 1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("", 2);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("", 3);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("", 4);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_UploadFileList));
            this.lvwFiles = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colSize = new System.Windows.Forms.ColumnHeader();
            this.colUploadPos = new System.Windows.Forms.ColumnHeader();
            this.colPath = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.ilstIcons = new System.Windows.Forms.ImageList(this.components);
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.btnWaiting = new System.Windows.Forms.Button();
            this.btnAllFile = new System.Windows.Forms.Button();
            this.btnUploadComplete = new System.Windows.Forms.Button();
            this.btnUploading = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.txtKeywork = new System.Windows.Forms.ToolStripTextBox();
            this.ucPager = new Client.CommUI.UC_Pager();
            this.tsbtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.btnSelectAll = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.btnClearData = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip_menu.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwFiles
            // 
            this.lvwFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colTime,
            this.colType,
            this.colSize,
            this.colUploadPos,
            this.colPath});
            this.lvwFiles.ContextMenuStrip = this.contextMenuStrip_menu;
            this.lvwFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwFiles.FullRowSelect = true;
            this.lvwFiles.GridLines = true;
            this.lvwFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwFiles.HideSelection = false;
            this.lvwFiles.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4});
            this.lvwFiles.Location = new System.Drawing.Point(180, 25);
            this.lvwFiles.Name = "lvwFiles";
            this.lvwFiles.Size = new System.Drawing.Size(1142, 648);
            this.lvwFiles.SmallImageList = this.ilstIcons;
            this.lvwFiles.TabIndex = 2;
            this.lvwFiles.UseCompatibleStateImageBehavior = false;
            this.lvwFiles.View = System.Windows.Forms.View.Details;
            this.lvwFiles.DoubleClick += new System.EventHandler(this.lvwFiles_DoubleClick);
            // 
            // colName
            // 
            this.colName.Text = "名称";
            this.colName.Width = 400;
            // 
            // colTime
            // 
            this.colTime.Text = "日期";
            this.colTime.Width = 150;
            // 
            // colType
            // 
            this.colType.Text = "类型";
            this.colType.Width = 90;
            // 
            // colSize
            // 
            this.colSize.Text = "大小";
            this.colSize.Width = 100;
            // 
            // colUploadPos
            // 
            this.colUploadPos.Text = "上传";
            // 
            // colPath
            // 
            this.colPath.Text = "路径";
            this.colPath.Width = 500;
            // 
            // contextMenuStrip_menu
            // 
            this.contextMenuStrip_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDelete,
            this.btnOpen});
            this.contextMenuStrip_menu.Name = "contextMenuStrip_menu";
            this.contextMenuStrip_menu.Size = new System.Drawing.Size(101, 48);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(100, 22);
            this.tsmiDelete.Text = "删除";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(100, 22);
            this.btnOpen.Text = "预览";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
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
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (26)))), ((int) (((byte) (40)))), ((int) (((byte) (75)))));
            this.pnlLeft.Controls.Add(this.btnWaiting);
            this.pnlLeft.Controls.Add(this.btnAllFile);
            this.pnlLeft.Controls.Add(this.btnUploadComplete);
            this.pnlLeft.Controls.Add(this.btnUploading);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(180, 697);
            this.pnlLeft.TabIndex = 4;
            // 
            // btnWaiting
            // 
            this.btnWaiting.BackColor = System.Drawing.Color.Gray;
            this.btnWaiting.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnWaiting.FlatAppearance.BorderSize = 0;
            this.btnWaiting.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnWaiting.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            this.btnWaiting.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (208)))), ((int) (((byte) (212)))), ((int) (((byte) (214)))));
            this.btnWaiting.Location = new System.Drawing.Point(4, 72);
            this.btnWaiting.Name = "btnWaiting";
            this.btnWaiting.Size = new System.Drawing.Size(172, 33);
            this.btnWaiting.TabIndex = 2;
            this.btnWaiting.Text = "等待上传";
            this.btnWaiting.UseVisualStyleBackColor = false;
            this.btnWaiting.Click += new System.EventHandler(this.btnWaiting_Click);
            // 
            // btnAllFile
            // 
            this.btnAllFile.BackColor = System.Drawing.Color.Gray;
            this.btnAllFile.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnAllFile.FlatAppearance.BorderSize = 0;
            this.btnAllFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAllFile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            this.btnAllFile.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (208)))), ((int) (((byte) (212)))), ((int) (((byte) (214)))));
            this.btnAllFile.Location = new System.Drawing.Point(3, 6);
            this.btnAllFile.Name = "btnAllFile";
            this.btnAllFile.Size = new System.Drawing.Size(172, 33);
            this.btnAllFile.TabIndex = 2;
            this.btnAllFile.Text = "所有文件";
            this.btnAllFile.UseVisualStyleBackColor = false;
            this.btnAllFile.Click += new System.EventHandler(this.btnAllFile_Click);
            // 
            // btnUploadComplete
            // 
            this.btnUploadComplete.BackColor = System.Drawing.Color.Gray;
            this.btnUploadComplete.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnUploadComplete.FlatAppearance.BorderSize = 0;
            this.btnUploadComplete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUploadComplete.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            this.btnUploadComplete.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (208)))), ((int) (((byte) (212)))), ((int) (((byte) (214)))));
            this.btnUploadComplete.Location = new System.Drawing.Point(5, 105);
            this.btnUploadComplete.Name = "btnUploadComplete";
            this.btnUploadComplete.Size = new System.Drawing.Size(172, 33);
            this.btnUploadComplete.TabIndex = 2;
            this.btnUploadComplete.Text = "传输完成";
            this.btnUploadComplete.UseVisualStyleBackColor = false;
            this.btnUploadComplete.Click += new System.EventHandler(this.btnUploadComplete_Click);
            // 
            // btnUploading
            // 
            this.btnUploading.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (55)))), ((int) (((byte) (71)))), ((int) (((byte) (79)))));
            this.btnUploading.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnUploading.FlatAppearance.BorderSize = 0;
            this.btnUploading.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUploading.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            this.btnUploading.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (208)))), ((int) (((byte) (212)))), ((int) (((byte) (214)))));
            this.btnUploading.Location = new System.Drawing.Point(3, 39);
            this.btnUploading.Name = "btnUploading";
            this.btnUploading.Size = new System.Drawing.Size(172, 33);
            this.btnUploading.TabIndex = 3;
            this.btnUploading.Text = "正在上传";
            this.btnUploading.UseVisualStyleBackColor = false;
            this.btnUploading.Click += new System.EventHandler(this.btnUploading_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnRefresh,
            this.btnSelectAll,
            this.btnDelete,
            this.txtKeywork,
            this.btnSearch,
            this.btnClearData});
            this.toolStrip1.Location = new System.Drawing.Point(180, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1142, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // txtKeywork
            // 
            this.txtKeywork.Name = "txtKeywork";
            this.txtKeywork.Size = new System.Drawing.Size(300, 25);
            // 
            // ucPager
            // 
            this.ucPager.BackColor = System.Drawing.Color.White;
            this.ucPager.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucPager.Location = new System.Drawing.Point(180, 673);
            this.ucPager.Name = "ucPager";
            this.ucPager.Size = new System.Drawing.Size(1142, 24);
            this.ucPager.TabIndex = 6;
            // 
            // tsbtnRefresh
            // 
            this.tsbtnRefresh.Image = global::Client.TaltaNia.Properties.Resources.auto_on;
            this.tsbtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRefresh.Name = "tsbtnRefresh";
            this.tsbtnRefresh.Size = new System.Drawing.Size(52, 22);
            this.tsbtnRefresh.Text = "刷新";
            this.tsbtnRefresh.Click += new System.EventHandler(this.tsbtnRefresh_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Image = global::Client.TaltaNia.Properties.Resources.check;
            this.btnSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(52, 22);
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::Client.TaltaNia.Properties.Resources.delete_nor;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(52, 22);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Image = global::Client.TaltaNia.Properties.Resources.search;
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(52, 22);
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnClearData
            // 
            this.btnClearData.Image = global::Client.TaltaNia.Properties.Resources.clear;
            this.btnClearData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearData.Name = "btnClearData";
            this.btnClearData.Size = new System.Drawing.Size(52, 22);
            this.btnClearData.Text = "清除";
            this.btnClearData.Click += new System.EventHandler(this.btnClearData_Click);
            // 
            // UC_UploadFileList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvwFiles);
            this.Controls.Add(this.ucPager);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.pnlLeft);
            this.Name = "UC_UploadFileList";
            this.Size = new System.Drawing.Size(1322, 697);
            this.Load += new System.EventHandler(this.UC_UploadFileList_Load);
            this.contextMenuStrip_menu.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView lvwFiles;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ColumnHeader colSize;
        private System.Windows.Forms.ColumnHeader colUploadPos;
        private System.Windows.Forms.ImageList ilstIcons;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_menu;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Button btnUploadComplete;
        private System.Windows.Forms.Button btnUploading;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnRefresh;
        private CommUI.UC_Pager ucPager;
        private System.Windows.Forms.Button btnWaiting;
        private System.Windows.Forms.ToolStripMenuItem btnOpen;
        private Button btnAllFile;
        private ToolStripButton btnDelete;
        private ToolStripButton btnSelectAll;
        private ColumnHeader colPath;
        private ToolStripTextBox txtKeywork;
        private ToolStripButton btnSearch;
        private ToolStripButton btnClearData;
    }
}
