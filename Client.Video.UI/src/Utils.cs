using System.Windows.Forms;
using Client.Devices.MCS8;
using System.ComponentModel;
using Client.Comm;


namespace Client.Video.UI
{
    public class Utils
    {
        /// <summary>
        /// Each value is the code sent to the device, so members must not be renumbered, and their
        /// order here does not follow their numeric order.
        /// </summary>
        public enum PtzCtrlCmd
        {
            /// <summary>
            /// -1 lies outside every device code, so it can mark "no command" without colliding
            /// with a real one.
            /// </summary>
            none = -1,
            [Description("云台以SS的速度右转")]
            Right = 1,
            [Description("云台以SS的速度上仰和右转")]
            RightUp = 5,
            [Description("云台以SS的速度上仰")]
            Up = 2,
            [Description("云台以SS的速度上仰和左转")]
            LeftUp = 4,
            [Description("云台以SS的速度左转")]
            Left = 0,
            [Description("云台以SS的速度下俯和左转")]
            LeftDown = 6,
            [Description("云台以SS的速度下俯")]
            Down = 3,
            [Description("云台以SS的速度下俯和右转")]
            RightDown = 7,
            [Description("云台以SS的速度左右自动扫描")]
            Auto = 4106,
            [Description("停止")]
            Halt = 10,
            [Description("光圈放大")]
            Aperture_Larger = 11,
            [Description("光圈缩小")]
            Aperture_Smaller = 10,
            [Description("范围放大")]
            ZoomIn_Larger = 13,
            [Description("范围缩小")]
            ZoomIn_Smaller = 12,
            [Description("焦点放大")]
            Focus_Larger = 9,
            [Description("焦点缩小")]
            Focus_Smaller = 8,
            [Description("转到预置点")]
            PrepointGoto = 21,
            [Description("设置预置点")]
            PrepointSet = 22,
            [Description("清除预置点")]
            PrepointClear = 23,
            /// <summary>
            /// Aux and Wash use a separate hexadecimal block of codes.
            /// </summary>
            [Description("接通辅助设备开关")]
            Aux = 0x5001,
            [Description("清洗")]
            Wash = 0x5002,
            [Description("接通雨刷开关")]
            WiperOn = 16,
            [Description("停止雨刷")]
            WiperOff = 17,
            [Description("接通灯光电源")]
            LightOn = 14,
            [Description("停止灯光")]
            LightOff = 15,
            [Description("电源")]
            Power = 25,
            [Description("停止操作")]
            PtzStop = 19,
            [Description("设置颜色")]
            SetColor = 20
        }

        /// <summary>
        /// none is 0, so an unset WindowStyle field defaults to it.
        /// </summary>
        public enum WindowStyle
        {
            none = 0,
            normal = 1,
            vertical = 2,
            /// <summary>
            /// The video grid laid out as usual (the real-video layouts).
            /// </summary>
            FourPeople = normal,
            /// <summary>
            /// The cells stacked one per row, for the narrow side panel of the map layout.
            /// </summary>
            OnePeople = vertical
        }


        public enum CellStatus
        {
            [Description("未知")]
            UnKnown = 0,
            [Description("直播中")]
            LiveViewing = 1,
            [Description("回放中")]
            Playbacking = 2,
            [Description("播放失败")]
            PlayFail = 3,
            /// <summary>
            /// This member has no Description, unlike the other statuses.
            /// </summary>
            NotActivation = 4,
            /// <summary>
            /// The names UC_Video uses for the same states: a free cell is None (so a new cell counts
            /// as free), an opened cell shows live video, a failed open is PlayFail.
            /// </summary>
            None = UnKnown,
            CellStatus_CanNotConnected = None,
            CellStatus_Connecting = LiveViewing,
            CellStatus_Error = PlayFail,
            CellStatus_NotActivation = NotActivation
        }

    }
}
