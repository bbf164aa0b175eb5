namespace Client.AlarmManage
{
    partial class frmRealAlarmList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvAlarmList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlarmDevName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlarmType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlarmStartGpsTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlarmAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlarmStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlarmContent;
        private CxFlatUI.Controls.CxFlatButton btnClearAlarm;
        private CxFlatUI.CxFlatContextMenuStrip contextmenuSet;
        private System.Windows.Forms.ToolStripMenuItem tsmiRefresh;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvAlarmList = new System.Windows.Forms.DataGridView();
            this.colAlarmDevName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlarmType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlarmStartGpsTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlarmAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlarmStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlarmContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClearAlarm = new CxFlatUI.Controls.CxFlatButton();
            this.contextmenuSet = new CxFlatUI.CxFlatContextMenuStrip();
            this.tsmiRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlarmList)).BeginInit();
            this.contextmenuSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvAlarmList
            // 
            this.dgvAlarmList.AllowUserToAddRows = false;
            this.dgvAlarmList.AllowUserToDeleteRows = false;
            this.dgvAlarmList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAlarmList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAlarmDevName,
            this.colAlarmType,
            this.colAlarmStartGpsTime,
            this.colAlarmAddress,
            this.colAlarmStatus,
            this.colAlarmContent});
            this.dgvAlarmList.ContextMenuStrip = this.contextmenuSet;
            this.dgvAlarmList.Location = new System.Drawing.Point(1, 32);
            this.dgvAlarmList.Name = "dgvAlarmList";
            this.dgvAlarmList.ReadOnly = true;
            this.dgvAlarmList.RowTemplate.Height = 23;
            this.dgvAlarmList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAlarmList.Size = new System.Drawing.Size(911, 514);
            this.dgvAlarmList.TabIndex = 8;
            // 
            // colAlarmDevName
            // 
            this.colAlarmDevName.HeaderText = "设备名称";
            this.colAlarmDevName.Name = "colAlarmDevName";
            this.colAlarmDevName.ReadOnly = true;
            this.colAlarmDevName.Width = 150;
            // 
            // colAlarmType
            // 
            this.colAlarmType.HeaderText = "报警类型";
            this.colAlarmType.Name = "colAlarmType";
            this.colAlarmType.ReadOnly = true;
            this.colAlarmType.Width = 130;
            // 
            // colAlarmStartGpsTime
            // 
            this.colAlarmStartGpsTime.HeaderText = "报警时间";
            this.colAlarmStartGpsTime.Name = "colAlarmStartGpsTime";
            this.colAlarmStartGpsTime.ReadOnly = true;
            this.colAlarmStartGpsTime.Width = 130;
            // 
            // colAlarmAddress
            // 
            this.colAlarmAddress.HeaderText = "报警地址";
            this.colAlarmAddress.Name = "colAlarmAddress";
            this.colAlarmAddress.ReadOnly = true;
            this.colAlarmAddress.Width = 250;
            // 
            // colAlarmStatus
            // 
            this.colAlarmStatus.HeaderText = "状态";
            this.colAlarmStatus.Name = "colAlarmStatus";
            this.colAlarmStatus.ReadOnly = true;
            this.colAlarmStatus.Visible = false;
            // 
            // colAlarmContent
            // 
            this.colAlarmContent.HeaderText = "详细";
            this.colAlarmContent.Name = "colAlarmContent";
            this.colAlarmContent.ReadOnly = true;
            this.colAlarmContent.Width = 200;
            // 
            // btnClearAlarm
            // 
            this.btnClearAlarm.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnClearAlarm.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearAlarm.Location = new System.Drawing.Point(776, 552);
            this.btnClearAlarm.Name = "btnClearAlarm";
            this.btnClearAlarm.Size = new System.Drawing.Size(110, 28);
            this.btnClearAlarm.TabIndex = 10;
            this.btnClearAlarm.Text = "清除报警";
            this.btnClearAlarm.TextColor = System.Drawing.Color.White;
            this.btnClearAlarm.Click += new System.EventHandler(this.btnClearAlarm_Click);
            // 
            // contextmenuSet
            // 
            this.contextmenuSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.contextmenuSet.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextmenuSet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(49)))), ((int)(((byte)(51)))));
            this.contextmenuSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRefresh,
            this.tsmiDelete});
            this.contextmenuSet.Name = "cxFlatContextMenuStrip1";
            this.contextmenuSet.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextmenuSet.Size = new System.Drawing.Size(113, 58);
            // 
            // tsmiRefresh
            // 
            this.tsmiRefresh.ForeColor = System.Drawing.Color.White;
            this.tsmiRefresh.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tsmiRefresh.Name = "tsmiRefresh";
            this.tsmiRefresh.Size = new System.Drawing.Size(180, 26);
            this.tsmiRefresh.Text = "刷新";
            this.tsmiRefresh.Click += new System.EventHandler(this.tsmiRefresh_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.ForeColor = System.Drawing.Color.White;
            this.tsmiDelete.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(180, 26);
            this.tsmiDelete.Text = "删除";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // frmRealAlarmList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(40)))), ((int)(((byte)(75)))));
            this.ClientSize = new System.Drawing.Size(913, 592);
            this.Controls.Add(this.btnClearAlarm);
            this.Controls.Add(this.dgvAlarmList);
            this.MaximizeBox = false;
            this.Name = "frmRealAlarmList";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmRealAlarmList";
            this.Load += new System.EventHandler(this.frmRealAlarmList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlarmList)).EndInit();
            this.contextmenuSet.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
