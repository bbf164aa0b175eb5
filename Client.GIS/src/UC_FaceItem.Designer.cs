namespace Client.GIS
{
    partial class UC_FaceItem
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
            this.lblTimes = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.picEdit = new System.Windows.Forms.PictureBox();
            this.picDel = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDel)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTimes
            // 
            this.lblTimes.AutoSize = true;
            this.lblTimes.ForeColor = System.Drawing.Color.White;
            this.lblTimes.Location = new System.Drawing.Point(9, 17);
            this.lblTimes.Name = "lblTimes";
            this.lblTimes.Size = new System.Drawing.Size(35, 12);
            this.lblTimes.TabIndex = 0;
            this.lblTimes.Text = "时间:";
            this.lblTimes.Click += new System.EventHandler(this.lblTimes_Click);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(9, 2);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "名称:";
            this.lblName.Click += new System.EventHandler(this.lblName_Click);
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.ForeColor = System.Drawing.Color.White;
            this.lblCount.Location = new System.Drawing.Point(7, 32);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(35, 12);
            this.lblCount.TabIndex = 0;
            this.lblCount.Text = "人数:";
            this.lblCount.Click += new System.EventHandler(this.lblCount_Click);
            // 
            // picEdit
            // 
            this.picEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picEdit.Location = new System.Drawing.Point(232, 4);
            this.picEdit.Name = "picEdit";
            this.picEdit.Size = new System.Drawing.Size(20, 20);
            this.picEdit.TabIndex = 1;
            this.picEdit.TabStop = false;
            this.picEdit.Click += new System.EventHandler(this.picEdit_Click);
            // 
            // picDel
            // 
            this.picDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDel.Location = new System.Drawing.Point(258, 4);
            this.picDel.Name = "picDel";
            this.picDel.Size = new System.Drawing.Size(20, 20);
            this.picDel.TabIndex = 1;
            this.picDel.TabStop = false;
            this.picDel.Click += new System.EventHandler(this.picDel_Click);
            // 
            // UC_FaceItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(39)))), ((int)(((byte)(74)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.picDel);
            this.Controls.Add(this.picEdit);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblTimes);
            this.Margin = new System.Windows.Forms.Padding(10);
            this.Name = "UC_FaceItem";
            this.Size = new System.Drawing.Size(286, 51);
            this.Load += new System.EventHandler(this.UC_FaceItem_Load);
            this.Click += new System.EventHandler(this.UC_FaceItem_Click);
            ((System.ComponentModel.ISupportInitialize)(this.picEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTimes;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.PictureBox picEdit;
        private System.Windows.Forms.PictureBox picDel;
    }
}
