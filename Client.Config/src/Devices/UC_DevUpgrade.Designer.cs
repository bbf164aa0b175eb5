namespace Client.Config.Devices
{
    partial class UC_DevUpgrade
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
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnUpdateFile = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.lvGpsList = new System.Windows.Forms.ListView();
            this.colGpsDevName = new System.Windows.Forms.ColumnHeader();
            this.colDeviceType = new System.Windows.Forms.ColumnHeader();
            this.colDeviceStatus = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // picLoading
            // 
            this.picLoading.Location = new System.Drawing.Point(498, 206);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(49, 40);
            this.picLoading.TabIndex = 34;
            this.picLoading.TabStop = false;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(588, 212);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 32;
            this.btnSet.Text = "确定";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnUpdateFile
            // 
            this.btnUpdateFile.Location = new System.Drawing.Point(580, 175);
            this.btnUpdateFile.Name = "btnUpdateFile";
            this.btnUpdateFile.Size = new System.Drawing.Size(83, 23);
            this.btnUpdateFile.TabIndex = 37;
            this.btnUpdateFile.Text = "预览";
            this.btnUpdateFile.UseVisualStyleBackColor = true;
            this.btnUpdateFile.Click += new System.EventHandler(this.btnUpdateFile_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(16, 179);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(565, 21);
            this.txtFilePath.TabIndex = 36;
            // 
            // lvGpsList
            // 
            this.lvGpsList.BackColor = System.Drawing.Color.White;
            this.lvGpsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colGpsDevName,
            this.colDeviceType,
            this.colDeviceStatus});
            this.lvGpsList.FullRowSelect = true;
            this.lvGpsList.GridLines = true;
            this.lvGpsList.HideSelection = false;
            this.lvGpsList.Location = new System.Drawing.Point(16, 16);
            this.lvGpsList.Name = "lvGpsList";
            this.lvGpsList.Size = new System.Drawing.Size(648, 157);
            this.lvGpsList.TabIndex = 35;
            this.lvGpsList.UseCompatibleStateImageBehavior = false;
            this.lvGpsList.View = System.Windows.Forms.View.Details;
            // 
            // colGpsDevName
            // 
            this.colGpsDevName.Text = "终端";
            this.colGpsDevName.Width = 186;
            // 
            // colDeviceType
            // 
            this.colDeviceType.Text = "设备类型";
            this.colDeviceType.Width = 101;
            // 
            // colDeviceStatus
            // 
            this.colDeviceStatus.Text = "状态";
            this.colDeviceStatus.Width = 285;
            // 
            // UC_DevUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.btnUpdateFile);
            this.Controls.Add(this.lvGpsList);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.btnSet);
            this.Name = "UC_DevUpgrade";
            this.Size = new System.Drawing.Size(695, 369);
            this.Load += new System.EventHandler(this.UC_DevUpgrade_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnUpdateFile;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.ListView lvGpsList;
        private System.Windows.Forms.ColumnHeader colGpsDevName;
        private System.Windows.Forms.ColumnHeader colDeviceType;
        private System.Windows.Forms.ColumnHeader colDeviceStatus;
    }
}
