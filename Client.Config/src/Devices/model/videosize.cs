/*
 * Lists video resolutions, each carrying its width x height text in a Description attribute so the
 * text can be read from the enum value.
 */
using System.ComponentModel;

namespace Client.Config.Devices.model
{
    /// <summary>
    /// Values run 1 to 7, then jump to 16, 17 and 18, so they are not one dense range and cannot
    /// serve as array indexes.
    /// </summary>
    public enum VideoSize
    {
        /// <summary>
        /// 320*240
        /// </summary>
        [Description("320 x 240")]
        CIF = 1,
        /// <summary>
        /// 640*480
        /// </summary>
        [Description("640 x 480")]
        D1 = 2,
        /// <summary>
        /// 1280*720
        /// </summary>
        [Description("1280 x 720")]
        HD = 3,
        /// <summary>
        /// 1920*1080
        /// </summary>
        [Description("1920 x 1080")]
        FULHD = 4,
        /// <summary>
        /// 2560*1440
        /// </summary>
        [Description("2560 x 1440")]
        FULHD2K = 5,
        
        /// <summary>
        /// 3840*2160
        /// </summary>
        [Description("3840 x 2160")]

        FullAperture = 6,

        /// <summary>
        /// 7680*4320
        /// </summary>
        [Description("7680 x 4320")]
         Resolution8K = 7,

        /// <summary>
        /// Value 16 starts a second block after 7; the attribute applies to Resolution_640X360
        /// below even though a comment sits between them.
        /// </summary>
        [Description("640 x 360")]
        /// <summary>
        /// 640 x 360
        /// </summary>
        Resolution_640X360 = 16,

        [Description("2304 x 1296")]
        /// <summary>
        /// 2304 x 1296
        /// </summary>
        Resolution_2304X1296 = 17,

        /// <summary>
        /// Last member has no trailing comma, so adding a value after it needs one.
        /// </summary>
        [Description("2688 x 1512")]
        /// <summary>
        /// 2688 x 1512
        /// </summary>
        Resolution_2688X1512 = 18

    }
}
