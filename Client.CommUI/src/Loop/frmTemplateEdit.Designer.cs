namespace Client.CommUI.Loop
{
    partial class frmTemplateEdit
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
            this.components = new System.ComponentModel.Container();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.btnDown = new MaterialSkin.Controls.MaterialRaisedButton();
            this.materialRaisedButton5 = new MaterialSkin.Controls.MaterialRaisedButton();
            this.btnCanncel = new MaterialSkin.Controls.MaterialRaisedButton();
            this.btnOK = new MaterialSkin.Controls.MaterialRaisedButton();
            this.btnUp = new MaterialSkin.Controls.MaterialRaisedButton();
            this.advTreeDevList = new System.Windows.Forms.TreeView();
            this.cmsAdvtree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDelCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.picWin16 = new System.Windows.Forms.PictureBox();
            this.gbxWindowPreview = new System.Windows.Forms.GroupBox();
            this.picboxPreview = new System.Windows.Forms.PictureBox();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.picWin1 = new System.Windows.Forms.PictureBox();
            this.picWin4 = new System.Windows.Forms.PictureBox();
            this.lblDevice = new System.Windows.Forms.Label();
            this.picWin8 = new System.Windows.Forms.PictureBox();
            this.lblWindow = new System.Windows.Forms.Label();
            this.picWin6 = new System.Windows.Forms.PictureBox();
            this.picWin9 = new System.Windows.Forms.PictureBox();
            this.picWin13 = new System.Windows.Forms.PictureBox();
            this.picWin7 = new System.Windows.Forms.PictureBox();
            this.picWin10 = new System.Windows.Forms.PictureBox();
            this.tsToolBar = new System.Windows.Forms.ToolStrip();
            this.tsbReflesh = new System.Windows.Forms.ToolStripButton();
            this.tsbAddVideoTemplate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrev = new System.Windows.Forms.ToolStripButton();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.tsbAddCamera = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDelCamera = new System.Windows.Forms.ToolStripButton();
            this.pnlContent.SuspendLayout();
            this.cmsAdvtree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWin16)).BeginInit();
            this.gbxWindowPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWin1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWin4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWin8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWin6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWin9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWin13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWin7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWin10)).BeginInit();
            this.tsToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.btnDown);
            this.pnlContent.Controls.Add(this.materialRaisedButton5);
            this.pnlContent.Controls.Add(this.btnCanncel);
            this.pnlContent.Controls.Add(this.btnOK);
            this.pnlContent.Controls.Add(this.btnUp);
            this.pnlContent.Controls.Add(this.advTreeDevList);
            this.pnlContent.Controls.Add(this.picWin16);
            this.pnlContent.Controls.Add(this.gbxWindowPreview);
            this.pnlContent.Controls.Add(this.chkSelectAll);
            this.pnlContent.Controls.Add(this.txtDesc);
            this.pnlContent.Controls.Add(this.lblDesc);
            this.pnlContent.Controls.Add(this.txtName);
            this.pnlContent.Controls.Add(this.lblName);
            this.pnlContent.Controls.Add(this.picWin1);
            this.pnlContent.Controls.Add(this.picWin4);
            this.pnlContent.Controls.Add(this.lblDevice);
            this.pnlContent.Controls.Add(this.picWin8);
            this.pnlContent.Controls.Add(this.lblWindow);
            this.pnlContent.Controls.Add(this.picWin6);
            this.pnlContent.Controls.Add(this.picWin9);
            this.pnlContent.Controls.Add(this.picWin13);
            this.pnlContent.Controls.Add(this.picWin7);
            this.pnlContent.Controls.Add(this.picWin10);
            this.pnlContent.Controls.Add(this.tsToolBar);
            this.pnlContent.Location = new System.Drawing.Point(1, 23);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(679, 616);
            this.pnlContent.TabIndex = 0;
            // 
            // btnDown
            // 
            this.btnDown.AutoSize = true;
            this.btnDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDown.Depth = 0;
            this.btnDown.Icon = null;
            this.btnDown.Location = new System.Drawing.Point(532, 363);
            this.btnDown.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnDown.Name = "btnDown";
            this.btnDown.Primary = true;
            this.btnDown.Size = new System.Drawing.Size(51, 36);
            this.btnDown.TabIndex = 81;
            this.btnDown.Text = "下移";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Visible = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // materialRaisedButton5
            // 
            this.materialRaisedButton5.AutoSize = true;
            this.materialRaisedButton5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialRaisedButton5.Depth = 0;
            this.materialRaisedButton5.Icon = null;
            this.materialRaisedButton5.Location = new System.Drawing.Point(150, 866);
            this.materialRaisedButton5.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialRaisedButton5.Name = "materialRaisedButton5";
            this.materialRaisedButton5.Primary = true;
            this.materialRaisedButton5.Size = new System.Drawing.Size(51, 36);
            this.materialRaisedButton5.TabIndex = 81;
            this.materialRaisedButton5.Text = "上移";
            this.materialRaisedButton5.UseVisualStyleBackColor = true;
            // 
            // btnCanncel
            // 
            this.btnCanncel.AutoSize = true;
            this.btnCanncel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCanncel.Depth = 0;
            this.btnCanncel.Icon = null;
            this.btnCanncel.Location = new System.Drawing.Point(431, 576);
            this.btnCanncel.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnCanncel.Name = "btnCanncel";
            this.btnCanncel.Primary = true;
            this.btnCanncel.Size = new System.Drawing.Size(51, 36);
            this.btnCanncel.TabIndex = 81;
            this.btnCanncel.Text = "取消";
            this.btnCanncel.UseVisualStyleBackColor = true;
            this.btnCanncel.Click += new System.EventHandler(this.btnCanncel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AutoSize = true;
            this.btnOK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnOK.Depth = 0;
            this.btnOK.Icon = null;
            this.btnOK.Location = new System.Drawing.Point(335, 576);
            this.btnOK.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnOK.Name = "btnOK";
            this.btnOK.Primary = true;
            this.btnOK.Size = new System.Drawing.Size(51, 36);
            this.btnOK.TabIndex = 81;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnUp
            // 
            this.btnUp.AutoSize = true;
            this.btnUp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnUp.Depth = 0;
            this.btnUp.Icon = null;
            this.btnUp.Location = new System.Drawing.Point(529, 310);
            this.btnUp.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnUp.Name = "btnUp";
            this.btnUp.Primary = true;
            this.btnUp.Size = new System.Drawing.Size(51, 36);
            this.btnUp.TabIndex = 81;
            this.btnUp.Text = "上移";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Visible = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // advTreeDevList
            // 
            this.advTreeDevList.ContextMenuStrip = this.cmsAdvtree;
            this.advTreeDevList.Location = new System.Drawing.Point(93, 153);
            this.advTreeDevList.Name = "advTreeDevList";
            this.advTreeDevList.Size = new System.Drawing.Size(417, 418);
            this.advTreeDevList.TabIndex = 80;
            this.advTreeDevList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.advTreeDevList_NodeMouseClick);
            this.advTreeDevList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.advTreeDevList_MouseUp);
            // 
            // cmsAdvtree
            // 
            this.cmsAdvtree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDelCamera,
            this.tsmiAddCamera,
            this.tsmiClearCamera});
            this.cmsAdvtree.Name = "cmsAdvtree";
            this.cmsAdvtree.Size = new System.Drawing.Size(137, 70);
            // 
            // tsmiDelCamera
            // 
            this.tsmiDelCamera.Name = "tsmiDelCamera";
            this.tsmiDelCamera.Size = new System.Drawing.Size(136, 22);
            this.tsmiDelCamera.Text = "删除";
            this.tsmiDelCamera.Click += new System.EventHandler(this.tsmiDelCamera_Click);
            // 
            // tsmiAddCamera
            // 
            this.tsmiAddCamera.Name = "tsmiAddCamera";
            this.tsmiAddCamera.Size = new System.Drawing.Size(136, 22);
            this.tsmiAddCamera.Text = "添加摄像机";
            this.tsmiAddCamera.Click += new System.EventHandler(this.tsmiAddCamera_Click);
            // 
            // tsmiClearCamera
            // 
            this.tsmiClearCamera.Name = "tsmiClearCamera";
            this.tsmiClearCamera.Size = new System.Drawing.Size(136, 22);
            this.tsmiClearCamera.Text = "清除摄像机";
            this.tsmiClearCamera.Click += new System.EventHandler(this.tsmiClearCamera_Click);
            // 
            // picWin16
            // 
            this.picWin16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWin16.Location = new System.Drawing.Point(464, 41);
            this.picWin16.Name = "picWin16";
            this.picWin16.Size = new System.Drawing.Size(40, 40);
            this.picWin16.TabIndex = 70;
            this.picWin16.TabStop = false;
            this.picWin16.Click += new System.EventHandler(this.picWin16_Click);
            // 
            // gbxWindowPreview
            // 
            this.gbxWindowPreview.Controls.Add(this.picboxPreview);
            this.gbxWindowPreview.Location = new System.Drawing.Point(526, 95);
            this.gbxWindowPreview.Name = "gbxWindowPreview";
            this.gbxWindowPreview.Size = new System.Drawing.Size(140, 142);
            this.gbxWindowPreview.TabIndex = 67;
            this.gbxWindowPreview.TabStop = false;
            this.gbxWindowPreview.Text = "窗口预览";
            // 
            // picboxPreview
            // 
            this.picboxPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picboxPreview.Image = global::Client.CommUI.Properties.Resources.Window16Default1;
            this.picboxPreview.Location = new System.Drawing.Point(3, 17);
            this.picboxPreview.Name = "picboxPreview";
            this.picboxPreview.Size = new System.Drawing.Size(134, 122);
            this.picboxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picboxPreview.TabIndex = 0;
            this.picboxPreview.TabStop = false;
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Location = new System.Drawing.Point(95, 577);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(48, 16);
            this.chkSelectAll.TabIndex = 79;
            this.chkSelectAll.Text = "全选";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(93, 123);
            this.txtDesc.MaxLength = 255;
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(417, 21);
            this.txtDesc.TabIndex = 64;
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(23, 123);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(29, 12);
            this.lblDesc.TabIndex = 65;
            this.lblDesc.Text = "备注";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(93, 95);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(417, 21);
            this.txtName.TabIndex = 63;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(23, 95);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 66;
            this.lblName.Text = "名称";
            // 
            // picWin1
            // 
            this.picWin1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWin1.Location = new System.Drawing.Point(95, 42);
            this.picWin1.Name = "picWin1";
            this.picWin1.Size = new System.Drawing.Size(40, 40);
            this.picWin1.TabIndex = 74;
            this.picWin1.TabStop = false;
            this.picWin1.Click += new System.EventHandler(this.picWin1_Click);
            // 
            // picWin4
            // 
            this.picWin4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWin4.Location = new System.Drawing.Point(141, 42);
            this.picWin4.Name = "picWin4";
            this.picWin4.Size = new System.Drawing.Size(40, 40);
            this.picWin4.TabIndex = 73;
            this.picWin4.TabStop = false;
            this.picWin4.Click += new System.EventHandler(this.picWin4_Click);
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new System.Drawing.Point(23, 153);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(29, 12);
            this.lblDevice.TabIndex = 78;
            this.lblDevice.Text = "设备";
            // 
            // picWin8
            // 
            this.picWin8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWin8.Location = new System.Drawing.Point(280, 42);
            this.picWin8.Name = "picWin8";
            this.picWin8.Size = new System.Drawing.Size(40, 40);
            this.picWin8.TabIndex = 76;
            this.picWin8.TabStop = false;
            this.picWin8.Click += new System.EventHandler(this.picWin8_Click);
            // 
            // lblWindow
            // 
            this.lblWindow.AutoSize = true;
            this.lblWindow.Location = new System.Drawing.Point(23, 56);
            this.lblWindow.Name = "lblWindow";
            this.lblWindow.Size = new System.Drawing.Size(29, 12);
            this.lblWindow.TabIndex = 77;
            this.lblWindow.Text = "窗口";
            // 
            // picWin6
            // 
            this.picWin6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWin6.Location = new System.Drawing.Point(187, 42);
            this.picWin6.Name = "picWin6";
            this.picWin6.Size = new System.Drawing.Size(40, 40);
            this.picWin6.TabIndex = 75;
            this.picWin6.TabStop = false;
            this.picWin6.Click += new System.EventHandler(this.picWin6_Click);
            // 
            // picWin9
            // 
            this.picWin9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWin9.Location = new System.Drawing.Point(326, 42);
            this.picWin9.Name = "picWin9";
            this.picWin9.Size = new System.Drawing.Size(40, 40);
            this.picWin9.TabIndex = 69;
            this.picWin9.TabStop = false;
            this.picWin9.Click += new System.EventHandler(this.picWin9_Click);
            // 
            // picWin13
            // 
            this.picWin13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWin13.Location = new System.Drawing.Point(418, 42);
            this.picWin13.Name = "picWin13";
            this.picWin13.Size = new System.Drawing.Size(40, 40);
            this.picWin13.TabIndex = 71;
            this.picWin13.TabStop = false;
            this.picWin13.Click += new System.EventHandler(this.picWin13_Click);
            // 
            // picWin7
            // 
            this.picWin7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWin7.Location = new System.Drawing.Point(233, 42);
            this.picWin7.Name = "picWin7";
            this.picWin7.Size = new System.Drawing.Size(40, 40);
            this.picWin7.TabIndex = 68;
            this.picWin7.TabStop = false;
            this.picWin7.Click += new System.EventHandler(this.picWin7_Click);
            // 
            // picWin10
            // 
            this.picWin10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWin10.Location = new System.Drawing.Point(372, 42);
            this.picWin10.Name = "picWin10";
            this.picWin10.Size = new System.Drawing.Size(40, 40);
            this.picWin10.TabIndex = 72;
            this.picWin10.TabStop = false;
            this.picWin10.Click += new System.EventHandler(this.picWin10_Click);
            // 
            // tsToolBar
            // 
            this.tsToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbReflesh,
            this.tsbAddVideoTemplate,
            this.toolStripSeparator1,
            this.tsbPrev,
            this.tsbNext,
            this.tsbAddCamera,
            this.toolStripSeparator2,
            this.tsbDelCamera});
            this.tsToolBar.Location = new System.Drawing.Point(0, 0);
            this.tsToolBar.Name = "tsToolBar";
            this.tsToolBar.Size = new System.Drawing.Size(679, 25);
            this.tsToolBar.TabIndex = 59;
            this.tsToolBar.Text = "tsp";
            // 
            // tsbReflesh
            // 
            this.tsbReflesh.Image = global::Client.CommUI.Properties.Resources.redraw_nor;
            this.tsbReflesh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReflesh.Name = "tsbReflesh";
            this.tsbReflesh.Size = new System.Drawing.Size(52, 22);
            this.tsbReflesh.Text = "刷新";
            this.tsbReflesh.Visible = false;
            // 
            // tsbAddVideoTemplate
            // 
            this.tsbAddVideoTemplate.Image = global::Client.CommUI.Properties.Resources.addloop;
            this.tsbAddVideoTemplate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddVideoTemplate.Name = "tsbAddVideoTemplate";
            this.tsbAddVideoTemplate.Size = new System.Drawing.Size(76, 22);
            this.tsbAddVideoTemplate.Text = "添加轮巡";
            this.tsbAddVideoTemplate.Click += new System.EventHandler(this.tsbAddVideoTemplate_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPrev
            // 
            this.tsbPrev.Image = global::Client.CommUI.Properties.Resources.prevLoop;
            this.tsbPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrev.Name = "tsbPrev";
            this.tsbPrev.Size = new System.Drawing.Size(64, 22);
            this.tsbPrev.Text = "上一个";
            this.tsbPrev.Click += new System.EventHandler(this.tsbPrev_Click);
            // 
            // tsbNext
            // 
            this.tsbNext.Image = global::Client.CommUI.Properties.Resources.nextLoop;
            this.tsbNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Size = new System.Drawing.Size(64, 22);
            this.tsbNext.Text = "下一个";
            this.tsbNext.Click += new System.EventHandler(this.tsbNext_Click);
            // 
            // tsbAddCamera
            // 
            this.tsbAddCamera.Image = global::Client.CommUI.Properties.Resources.addCamera;
            this.tsbAddCamera.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddCamera.Name = "tsbAddCamera";
            this.tsbAddCamera.Size = new System.Drawing.Size(88, 22);
            this.tsbAddCamera.Text = "添加摄像机";
            this.tsbAddCamera.Click += new System.EventHandler(this.tsbAddCamera_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDelCamera
            // 
            this.tsbDelCamera.Image = global::Client.CommUI.Properties.Resources.delCamera;
            this.tsbDelCamera.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelCamera.Name = "tsbDelCamera";
            this.tsbDelCamera.Size = new System.Drawing.Size(88, 22);
            this.tsbDelCamera.Text = "删除摄像机";
            this.tsbDelCamera.Click += new System.EventHandler(this.tsbDelCamera_Click);
            // 
            // frmTemplateEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 640);
            this.Controls.Add(this.pnlContent);
            this.MaximizeBox = false;
            this.Name = "frmTemplateEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmTemplateEdit_Load);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.cmsAdvtree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWin16)).EndInit();
            this.gbxWindowPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picboxPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWin1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWin4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWin8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWin6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWin9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWin13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWin7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWin10)).EndInit();
            this.tsToolBar.ResumeLayout(false);
            this.tsToolBar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.PictureBox picWin16;
        private System.Windows.Forms.GroupBox gbxWindowPreview;
        private System.Windows.Forms.PictureBox picboxPreview;
        private System.Windows.Forms.CheckBox chkSelectAll;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.PictureBox picWin1;
        private System.Windows.Forms.PictureBox picWin4;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.PictureBox picWin8;
        private System.Windows.Forms.Label lblWindow;
        private System.Windows.Forms.PictureBox picWin6;
        private System.Windows.Forms.PictureBox picWin9;
        private System.Windows.Forms.PictureBox picWin13;
        private System.Windows.Forms.PictureBox picWin7;
        private System.Windows.Forms.PictureBox picWin10;
        private System.Windows.Forms.ToolStrip tsToolBar;
        private System.Windows.Forms.ToolStripButton tsbReflesh;
        private System.Windows.Forms.ToolStripButton tsbAddVideoTemplate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbPrev;
        private System.Windows.Forms.ToolStripButton tsbNext;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbAddCamera;
        private System.Windows.Forms.ToolStripButton tsbDelCamera;
        private MaterialSkin.Controls.MaterialRaisedButton btnDown;
        private MaterialSkin.Controls.MaterialRaisedButton materialRaisedButton5;
        private MaterialSkin.Controls.MaterialRaisedButton btnCanncel;
        private MaterialSkin.Controls.MaterialRaisedButton btnOK;
        private MaterialSkin.Controls.MaterialRaisedButton btnUp;
        private System.Windows.Forms.TreeView advTreeDevList;
        private System.Windows.Forms.ContextMenuStrip cmsAdvtree;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelCamera;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddCamera;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearCamera;
    }
}
