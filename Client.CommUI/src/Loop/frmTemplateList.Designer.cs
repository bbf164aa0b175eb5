namespace Client.CommUI.Loop
{
    partial class frmTemplateList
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lvwTemplate = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colWindowCount = new System.Windows.Forms.ColumnHeader();
            this.colCameraCount = new System.Windows.Forms.ColumnHeader();
            this.colCreateTime = new System.Windows.Forms.ColumnHeader();
            this.colRemark = new System.Windows.Forms.ColumnHeader();
            this.tsToolBar = new System.Windows.Forms.ToolStrip();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.pnlContent.SuspendLayout();
            this.tsToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.lvwTemplate);
            this.pnlContent.Controls.Add(this.tsToolBar);
            this.pnlContent.Location = new System.Drawing.Point(1, 23);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(679, 456);
            this.pnlContent.TabIndex = 0;
            // 
            // lvwTemplate
            // 
            this.lvwTemplate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colWindowCount,
            this.colCameraCount,
            this.colCreateTime,
            this.colRemark});
            this.lvwTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwTemplate.FullRowSelect = true;
            this.lvwTemplate.HideSelection = false;
            this.lvwTemplate.Location = new System.Drawing.Point(0, 25);
            this.lvwTemplate.MultiSelect = false;
            this.lvwTemplate.Name = "lvwTemplate";
            this.lvwTemplate.Size = new System.Drawing.Size(679, 431);
            this.lvwTemplate.TabIndex = 1;
            this.lvwTemplate.UseCompatibleStateImageBehavior = false;
            this.lvwTemplate.View = System.Windows.Forms.View.Details;
            this.lvwTemplate.DoubleClick += new System.EventHandler(this.tsbEdit_Click);
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 160;
            // 
            // colWindowCount
            // 
            this.colWindowCount.Text = "Windows";
            this.colWindowCount.Width = 70;
            // 
            // colCameraCount
            // 
            this.colCameraCount.Text = "Cameras";
            this.colCameraCount.Width = 80;
            // 
            // colCreateTime
            // 
            this.colCreateTime.Text = "Creation time";
            this.colCreateTime.Width = 150;
            // 
            // colRemark
            // 
            this.colRemark.Text = "Description";
            this.colRemark.Width = 200;
            // 
            // tsToolBar
            // 
            this.tsToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAdd,
            this.tsbEdit,
            this.tsbDelete});
            this.tsToolBar.Location = new System.Drawing.Point(0, 0);
            this.tsToolBar.Name = "tsToolBar";
            this.tsToolBar.Size = new System.Drawing.Size(679, 25);
            this.tsToolBar.TabIndex = 0;
            // 
            // tsbAdd
            // 
            this.tsbAdd.Image = global::Client.CommUI.Properties.Resources.addloop;
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(76, 22);
            this.tsbAdd.Text = "Add loop";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsbEdit
            // 
            this.tsbEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Size = new System.Drawing.Size(36, 22);
            this.tsbEdit.Text = "Edit";
            this.tsbEdit.Click += new System.EventHandler(this.tsbEdit_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(36, 22);
            this.tsbDelete.Text = "Delete";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // frmTemplateList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 480);
            this.Controls.Add(this.pnlContent);
            this.MaximizeBox = false;
            this.Name = "frmTemplateList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loop settings";
            this.Load += new System.EventHandler(this.frmTemplateList_Load);
            this.tsToolBar.ResumeLayout(false);
            this.tsToolBar.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.ListView lvwTemplate;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colWindowCount;
        private System.Windows.Forms.ColumnHeader colCameraCount;
        private System.Windows.Forms.ColumnHeader colCreateTime;
        private System.Windows.Forms.ColumnHeader colRemark;
        private System.Windows.Forms.ToolStrip tsToolBar;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbEdit;
        private System.Windows.Forms.ToolStripButton tsbDelete;
    }
}
