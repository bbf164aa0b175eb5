namespace Client.VlcPlayer
{
    partial class UC_UrlPlayer
    {
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UC_UrlPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UC_UrlPlayer";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
