namespace Client.IXTATEC.DeviceConf
{
    partial class frmSelectSearchDevList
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMsg = new System.Windows.Forms.Label();
            this.picSearchLoad = new System.Windows.Forms.PictureBox();
            this.cbkSelecAll = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.dvDevList = new System.Windows.Forms.DataGridView();
            this.colDevId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDevIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColMacAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVarsion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvDevList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblMsg);
            this.panel1.Controls.Add(this.picSearchLoad);
            this.panel1.Controls.Add(this.cbkSelecAll);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.dvDevList);
            this.panel1.Location = new System.Drawing.Point(1, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(799, 488);
            this.panel1.TabIndex = 0;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(174, 456);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 12);
            this.lblMsg.TabIndex = 24;
            // 
            // picSearchLoad
            // 
            this.picSearchLoad.Location = new System.Drawing.Point(487, 448);
            this.picSearchLoad.Name = "picSearchLoad";
            this.picSearchLoad.Size = new System.Drawing.Size(51, 37);
            this.picSearchLoad.TabIndex = 23;
            this.picSearchLoad.TabStop = false;
            // 
            // cbkSelecAll
            // 
            this.cbkSelecAll.AutoSize = true;
            this.cbkSelecAll.Location = new System.Drawing.Point(3, 453);
            this.cbkSelecAll.Name = "cbkSelecAll";
            this.cbkSelecAll.Size = new System.Drawing.Size(48, 16);
            this.cbkSelecAll.TabIndex = 6;
            this.cbkSelecAll.Text = "全选";
            this.cbkSelecAll.UseVisualStyleBackColor = true;
            this.cbkSelecAll.CheckedChanged += new System.EventHandler(this.cbkSelecAll_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(566, 455);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnOK
            // 
            this.btnOK.AutoSize = true;
            this.btnOK.Location = new System.Drawing.Point(680, 456);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(78, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dvDevList
            // 
            this.dvDevList.AllowUserToAddRows = false;
            this.dvDevList.AllowUserToDeleteRows = false;
            this.dvDevList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvDevList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDevId,
            this.ColDevIP,
            this.ColMacAddr,
            this.colVarsion});
            this.dvDevList.Location = new System.Drawing.Point(3, 3);
            this.dvDevList.Name = "dvDevList";
            this.dvDevList.ReadOnly = true;
            this.dvDevList.RowTemplate.Height = 23;
            this.dvDevList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvDevList.Size = new System.Drawing.Size(793, 444);
            this.dvDevList.TabIndex = 2;
            // 
            // colDevId
            // 
            this.colDevId.HeaderText = "Device ID";
            this.colDevId.Name = "colDevId";
            this.colDevId.ReadOnly = true;
            this.colDevId.Width = 200;
            // 
            // ColDevIP
            // 
            this.ColDevIP.HeaderText = "IP address";
            this.ColDevIP.Name = "ColDevIP";
            this.ColDevIP.ReadOnly = true;
            this.ColDevIP.Width = 150;
            // 
            // ColMacAddr
            // 
            this.ColMacAddr.HeaderText = "Mac address";
            this.ColMacAddr.Name = "ColMacAddr";
            this.ColMacAddr.ReadOnly = true;
            this.ColMacAddr.Width = 200;
            // 
            // colVarsion
            // 
            this.colVarsion.HeaderText = "version";
            this.colVarsion.Name = "colVarsion";
            this.colVarsion.ReadOnly = true;
            this.colVarsion.Width = 200;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmSelectSearchDevList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 517);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "frmSelectSearchDevList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择的设备列表";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelectSearchDevList_FormClosing);
            this.Load += new System.EventHandler(this.frmSelectDevList_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvDevList)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dvDevList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDevIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColMacAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVarsion;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox cbkSelecAll;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.PictureBox picSearchLoad;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblMsg;
    }
}
