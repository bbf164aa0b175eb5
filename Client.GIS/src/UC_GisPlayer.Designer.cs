namespace Client.GIS {

    partial class UC_GisPlayer {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.uC_GisMain1 = new Client.GIS.UC_GisMain();
            this.btnMenu = new System.Windows.Forms.Panel();
            this.sliderbarPosition = new CxFlatUI.CxFlatSliderBar();
            this.timer_GpsRun = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // uC_GisMain1
            // 
            this.uC_GisMain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_GisMain1.Location = new System.Drawing.Point(0, 42);
            this.uC_GisMain1.Name = "uC_GisMain1";
            this.uC_GisMain1.Size = new System.Drawing.Size(852, 483);
            this.uC_GisMain1.TabIndex = 0;
            // 
            // btnMenu
            // 
            this.btnMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenu.Location = new System.Drawing.Point(0, 0);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(852, 26);
            this.btnMenu.TabIndex = 7;
            this.btnMenu.Visible = false;
            // 
            // sliderbarPosition
            // 
            this.sliderbarPosition.BackColor = System.Drawing.SystemColors.Control;
            this.sliderbarPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.sliderbarPosition.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.sliderbarPosition.Location = new System.Drawing.Point(0, 26);
            this.sliderbarPosition.Margin = new System.Windows.Forms.Padding(0);
            this.sliderbarPosition.MaxValue = 100;
            this.sliderbarPosition.MinValue = 0;
            this.sliderbarPosition.Name = "sliderbarPosition";
            this.sliderbarPosition.ShowValue = false;
            this.sliderbarPosition.Size = new System.Drawing.Size(852, 16);
            this.sliderbarPosition.TabIndex = 8;
            this.sliderbarPosition.Text = "cxFlatSliderBar1";
            this.sliderbarPosition.ThemeColor = System.Drawing.Color.FromArgb(64, 158, 255);
            this.sliderbarPosition.Value = 0;
            this.sliderbarPosition.Visible = false;
            // 
            // timer_GpsRun
            // 
            this.timer_GpsRun.Interval = 500;
            this.timer_GpsRun.Tick += new System.EventHandler(this.timer_GpsRun_Tick);
            // 
            // UC_GisPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uC_GisMain1);
            this.Controls.Add(this.sliderbarPosition);
            this.Controls.Add(this.btnMenu);
            this.Name = "UC_GisPlayer";
            this.Size = new System.Drawing.Size(852, 525);
            this.Load += new System.EventHandler(this.UC_GisPlayer_Load);
            this.ResumeLayout(false);
        }

        private Client.GIS.UC_GisMain uC_GisMain1;
        private System.Windows.Forms.Panel btnMenu;
        private CxFlatUI.CxFlatSliderBar sliderbarPosition;
        private System.Windows.Forms.Timer timer_GpsRun;
    }
}
