namespace Client.GIS
{
    partial class UC_FaceManage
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
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabFaceList = new DevComponents.DotNetBar.TabControlPanel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlContentList = new System.Windows.Forms.Panel();
            this.btnBottom = new System.Windows.Forms.Panel();
            this.tabitemFace = new DevComponents.DotNetBar.TabItem(this.components);
            this.btn = new DevComponents.DotNetBar.ButtonX();
            this.btnRefresh1 = new DevComponents.DotNetBar.ButtonX();
            this.btnRefresh = new CxFlatUI.Controls.CxFlatButton();
            this.btnCreateFace = new CxFlatUI.Controls.CxFlatButton();
            this.cxFlatButton1 = new CxFlatUI.Controls.CxFlatButton();
            this.cxFlatButton2 = new CxFlatUI.Controls.CxFlatButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabFaceList.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.btnBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            // 
            // 
            // 
            this.tabControl1.CanReorderTabs = true;
            // 
            // 
            // 
            this.tabControl1.ColorScheme.TabBackground = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(35)))), ((int)(((byte)(76)))));
            this.tabControl1.ColorScheme.TabBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(35)))), ((int)(((byte)(76)))));
            this.tabControl1.ColorScheme.TabItemSelectedText = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabPanelBackground = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(35)))), ((int)(((byte)(76)))));
            this.tabControl1.Controls.Add(this.tabFaceList);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(498, 638);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Classic;
            this.tabControl1.TabIndex = 5;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabitemFace);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabFaceList
            // 
            this.tabFaceList.AutoScroll = true;
            this.tabFaceList.Controls.Add(this.pnlContent);
            this.tabFaceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFaceList.Location = new System.Drawing.Point(0, 27);
            this.tabFaceList.Name = "tabFaceList";
            this.tabFaceList.Padding = new System.Windows.Forms.Padding(1);
            this.tabFaceList.Size = new System.Drawing.Size(498, 611);
            // 
            // 
            // 
            this.tabFaceList.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(35)))), ((int)(((byte)(76)))));
            this.tabFaceList.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(35)))), ((int)(((byte)(76)))));
            this.tabFaceList.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.tabFaceList.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabFaceList.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabFaceList.Style.GradientAngle = 90;
            this.tabFaceList.TabIndex = 1;
            this.tabFaceList.TabItem = this.tabitemFace;
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.BackColor = System.Drawing.Color.Transparent;
            this.pnlContent.Controls.Add(this.pnlContentList);
            this.pnlContent.Controls.Add(this.btnBottom);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(1, 1);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(496, 609);
            this.pnlContent.TabIndex = 0;
            // 
            // pnlContentList
            // 
            this.pnlContentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContentList.Location = new System.Drawing.Point(0, 0);
            this.pnlContentList.Name = "pnlContentList";
            this.pnlContentList.Size = new System.Drawing.Size(496, 568);
            this.pnlContentList.TabIndex = 0;
            // 
            // btnBottom
            // 
            this.btnBottom.Controls.Add(this.btnRefresh);
            this.btnBottom.Controls.Add(this.btnCreateFace);
            this.btnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnBottom.Location = new System.Drawing.Point(0, 568);
            this.btnBottom.Name = "btnBottom";
            this.btnBottom.Size = new System.Drawing.Size(496, 41);
            this.btnBottom.TabIndex = 1;
            // 
            // tabitemFace
            // 
            this.tabitemFace.AttachedControl = this.tabFaceList;
            this.tabitemFace.Name = "tabitemFace";
            this.tabitemFace.Text = "电子围栏";
            // 
            // btn
            // 
            this.btn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn.AutoSize = true;
            this.btn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn.Location = new System.Drawing.Point(206, 293);
            this.btn.Name = "btn";
            this.btn.Size = new System.Drawing.Size(85, 22);
            this.btn.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btn.TabIndex = 3;
            this.btn.Text = "刷新";
            // 
            // btnRefresh1
            // 
            this.btnRefresh1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRefresh1.AutoSize = true;
            this.btnRefresh1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnRefresh1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh1.Location = new System.Drawing.Point(190, 6);
            this.btnRefresh1.Name = "btnRefresh1";
            this.btnRefresh1.Size = new System.Drawing.Size(85, 22);
            this.btnRefresh1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnRefresh1.TabIndex = 2;
            this.btnRefresh1.Text = "刷新";
            this.btnRefresh1.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.ButtonType = CxFlatUI.ButtonType.Secondary;
            this.btnRefresh.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRefresh.Location = new System.Drawing.Point(132, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(87, 18);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.TextColor = System.Drawing.Color.White;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCreateFace
            // 
            this.btnCreateFace.ButtonType = CxFlatUI.ButtonType.Secondary;
            this.btnCreateFace.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCreateFace.Location = new System.Drawing.Point(9, 4);
            this.btnCreateFace.Name = "btnCreateFace";
            this.btnCreateFace.Size = new System.Drawing.Size(108, 19);
            this.btnCreateFace.TabIndex = 3;
            this.btnCreateFace.Text = "创建电子围栏";
            this.btnCreateFace.TextColor = System.Drawing.Color.White;
            this.btnCreateFace.Click += new System.EventHandler(this.btnCreateFace_Click);
            // 
            // cxFlatButton1
            // 
            this.cxFlatButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cxFlatButton1.ButtonType = CxFlatUI.ButtonType.Secondary;
            this.cxFlatButton1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cxFlatButton1.Location = new System.Drawing.Point(206, 583);
            this.cxFlatButton1.Name = "cxFlatButton1";
            this.cxFlatButton1.Size = new System.Drawing.Size(75, 23);
            this.cxFlatButton1.TabIndex = 0;
            this.cxFlatButton1.Text = "cxFlatButton1";
            this.cxFlatButton1.TextColor = System.Drawing.Color.White;
            // 
            // cxFlatButton2
            // 
            this.cxFlatButton2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cxFlatButton2.ButtonType = CxFlatUI.ButtonType.Secondary;
            this.cxFlatButton2.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.cxFlatButton2.Location = new System.Drawing.Point(178, 8);
            this.cxFlatButton2.Name = "cxFlatButton2";
            this.cxFlatButton2.Size = new System.Drawing.Size(126, 23);
            this.cxFlatButton2.TabIndex = 0;
            this.cxFlatButton2.Text = "刷新";
            this.cxFlatButton2.TextColor = System.Drawing.Color.White;
            // 
            // UC_FaceManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "UC_FaceManage";
            this.Size = new System.Drawing.Size(498, 638);
            this.Load += new System.EventHandler(this.UC_FaceManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabFaceList.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.btnBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabFaceList;
        private DevComponents.DotNetBar.TabItem tabitemFace;
        private System.Windows.Forms.Panel pnlContent;
        private DevComponents.DotNetBar.ButtonX btn;
        private CxFlatUI.Controls.CxFlatButton cxFlatButton1;
        private System.Windows.Forms.Panel pnlContentList;
        private System.Windows.Forms.Panel btnBottom;
        private CxFlatUI.Controls.CxFlatButton cxFlatButton2;
        private DevComponents.DotNetBar.ButtonX btnRefresh1;
        private CxFlatUI.Controls.CxFlatButton btnCreateFace;
        private CxFlatUI.Controls.CxFlatButton btnRefresh;
    }
}
