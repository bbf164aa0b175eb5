namespace Client.CommUI.SelectDevView {
    partial class UC_SelectItem {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent() {
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picIco = new System.Windows.Forms.PictureBox();
            this.btnDelete = new CxFlatUI.Controls.CxFlatButton();
            ((System.ComponentModel.ISupportInitialize)(this.picIco)).BeginInit();
            this.SuspendLayout();
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.Transparent;
            this.line1.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            this.line1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.line1.ForeColor = System.Drawing.Color.DimGray;
            this.line1.Location = new System.Drawing.Point(0, 22);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(401, 3);
            this.line1.TabIndex = 7;
            this.line1.Text = "line1";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(29, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(173, 12);
            this.lblTitle.TabIndex = 15;
            this.lblTitle.Text = "label1大大大大大厦大森林彬彬";
            // 
            // picIco
            // 
            this.picIco.Image = global::Client.CommUI.Properties.Resources.addCamera;
            this.picIco.Location = new System.Drawing.Point(3, 3);
            this.picIco.Name = "picIco";
            this.picIco.Size = new System.Drawing.Size(20, 20);
            this.picIco.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picIco.TabIndex = 16;
            this.picIco.TabStop = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.ButtonType = CxFlatUI.ButtonType.Warning;
            this.btnDelete.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(348, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(50, 13);
            this.btnDelete.TabIndex = 17;
            this.btnDelete.Text = "删除";
            this.btnDelete.TextColor = System.Drawing.Color.White;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // UC_SelectItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.picIco);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.line1);
            this.Name = "UC_SelectItem";
            this.Size = new System.Drawing.Size(401, 25);
            this.Load += new System.EventHandler(this.UC_SelectItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picIco)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.Controls.Line line1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picIco;
        private CxFlatUI.Controls.CxFlatButton btnDelete;
    }
}
