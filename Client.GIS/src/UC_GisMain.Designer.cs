namespace Client.GIS
{
    partial class UC_GisMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_GisMain));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.spRight = new DevComponents.DotNetBar.ExpandableSplitter();
            this.UCFace = new UC_FaceManage();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(928, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Visible = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(922, 467);
            this.webBrowser1.TabIndex = 2;
            this.webBrowser1.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // tabItem1
            // 
            this.tabItem1.BackColor = System.Drawing.Color.FromArgb(64, 158, 255);
            this.tabItem1.BackColor2 = System.Drawing.Color.FromArgb(158, 201, 245);
            this.tabItem1.BorderColor = System.Drawing.Color.Gray;
            this.tabItem1.DarkBorderColor = System.Drawing.Color.Gray;
            this.tabItem1.LightBorderColor = System.Drawing.Color.Gray;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "tabItem1";
            // 
            // spRight
            // 
            this.spRight.BackColor = System.Drawing.SystemColors.ControlLight;
            this.spRight.BackColor2 = System.Drawing.Color.Empty;
            this.spRight.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.spRight.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.spRight.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.spRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.spRight.ExpandableControl = this.UCFace;
            this.spRight.Expanded = false;
            this.spRight.ExpandFillColor = System.Drawing.Color.FromArgb(254, 142, 75);
            this.spRight.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.spRight.ExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 128);
            this.spRight.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spRight.GripDarkColor = System.Drawing.Color.FromArgb(0, 0, 128);
            this.spRight.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spRight.GripLightColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.spRight.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.spRight.HotBackColor = System.Drawing.Color.FromArgb(255, 213, 140);
            this.spRight.HotBackColor2 = System.Drawing.Color.Empty;
            this.spRight.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.spRight.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.spRight.HotExpandFillColor = System.Drawing.Color.FromArgb(254, 142, 75);
            this.spRight.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.spRight.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 128);
            this.spRight.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spRight.HotGripDarkColor = System.Drawing.Color.FromArgb(0, 0, 128);
            this.spRight.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spRight.HotGripLightColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.spRight.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.spRight.Location = new System.Drawing.Point(922, 0);
            this.spRight.Name = "spRight";
            this.spRight.Size = new System.Drawing.Size(6, 467);
            this.spRight.TabIndex = 44;
            this.spRight.TabStop = false;
            // 
            // UCFace
            // 
            this.UCFace.Dock = System.Windows.Forms.DockStyle.Right;
            this.UCFace.Location = new System.Drawing.Point(661, 0);
            this.UCFace.Name = "UCFace";
            this.UCFace.Size = new System.Drawing.Size(267, 467);
            this.UCFace.TabIndex = 43;
            this.UCFace.Visible = false;
            // 
            // UC_GisMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.spRight);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.UCFace);
            this.Name = "UC_GisMain";
            this.Size = new System.Drawing.Size(928, 467);
            this.Load += new System.EventHandler(this.UC_GisMain_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private UC_FaceManage UCFace;
        private DevComponents.DotNetBar.ExpandableSplitter spRight;
    }
}
