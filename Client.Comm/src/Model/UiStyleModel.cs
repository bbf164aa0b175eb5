/*
 * Serializable colour scheme in which only three colours have defaults; every other string starts
 * as null and every int as zero.
 */
namespace Client.Comm.Model
{
    /// <summary>
    /// 界面配色；颜色以 #RRGGBB 文本保存（横幅、登录与设备树底色默认取 Program.initConfig 的深色配色）。
    /// </summary>
    public class UiStyleModel
    {
        public CxFlatUI.ButtonType ButtonType { get; set; }
        /// <summary>
        /// #1F2B4A is R 31, G 43, B 74, the same text Utils.ColorRGBtoHx16 returns for those
        /// values.
        /// </summary>
        public string BannerBackColor { get; set; } = "#1F2B4A";
        public string BannerNemuLine { get; set; }
        public string LoginBackColor { get; set; } = "#1F2E59";
        public int bTitleColor { get; set; }
        public int bBannerColor { get; set; }
        public string DevTreeExpandBackColor { get; set; } = "#1F2E59";
        public string BoderColor { get; set; }
        public string DefaultBackColor { get; set; }
        public int BackImageSizeMode { get; set; }
        public string VideoBackColor { get; set; }
        public string VideoFontBackColor { get; set; }
        public string VideoFontColor { get; set; }
        public int VideoFontBoderSize { get; set; }
    }
}
