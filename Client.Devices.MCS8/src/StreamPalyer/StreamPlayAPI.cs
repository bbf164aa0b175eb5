/*
 * Declares the P/Invoke surface of a native stream-playback library, with its error codes, decoder
 * and frame-type identifiers, and the structures exchanged with it.
 * StreamPlayF_API_CreateInterfaceEx returns an IntPtr player handle. Display, buffer, decoder,
 * play, push, OSD, rotate and release calls take such a handle as their first argument. Frames go
 * in either as a raw buffer with a length or as a packed S_StreamPlayF_FrameHeader plus a byte
 * array. Decoded output can be delivered back through a DecodedDataCallBackFunc that reports its
 * format as an E_DecoderF_DecodedType.
 */
using System;
using System.Runtime.InteropServices;

namespace Client.Devices.MCS8.StreamPalyer
{
    public class StreamPlayAPI
    {
        /// <summary>
        /// Every import in this class binds to this one module, which sits in the same subdirectory
        /// as the audio-processing DLL.
        /// </summary>
        public const string _NetMediaPath = "Streamplay\\StreamPlayF.dll";

        //--------------------------------------------------------------------------
        public enum E_StreamPlayF_ErrorCode       //媒体核心插件接口错误码
        {
            E_StreamPlayF_ErrorCode_Succeed = 0,						//成功

            /// <summary>
            /// Error codes count up from 0x6001, so InvalidParameter is 0x6002 and Business_UnStart
            /// is 0x6006. Only zero means success.
            /// </summary>
            E_StreamPlayF_ErrorCode_UnInitialize = (int)0x6001,			//没有初始化
            E_StreamPlayF_ErrorCode_InvalidParameter,					//非法参数
            E_StreamPlayF_ErrorCode_NoDisplayer,						//没有设置显示窗口
            E_StreamPlayF_ErrorCode_NoSpeaker,							//没有设置声音播放
            E_StreamPlayF_ErrorCode_Same,								//设置参数是相同的
            E_StreamPlayF_ErrorCode_Business_UnStart,					// 未在播放状态

            /// <summary>
            /// Numbering restarts here, which makes Unknow 0x6FFF.
            /// </summary>
            E_StreamPlayF_ErrorCode_Unsupport = (int)0x6FFE,			//不受支持的操作
            E_StreamPlayF_ErrorCode_Unknow,								//未知的错误
        };


        public enum E_DecoderF_Object_Type
        {
            E_DecoderF_Object_Type_Null = 0,
            E_DecoderF_Object_Type_FFmpeg = 1,
            E_DecoderF_Object_Type_OuJieTe_TPLink_264 = 2,
            E_DecoderF_Object_Type_OuJieTe_TPLink_mjpeg = 3,
            E_DecoderF_Object_Type_HiSi_264 = 4,

            /// <summary>
            /// Values from 0x1001 form a second range apart from 0–4. Each member has an explicit
            /// value, so reordering them does not change any code.
            /// </summary>
            E_DecoderF_Object_Type_OuJieTe_TPLink_Audio = 0x1001,
            E_DecoderF_Object_Type_HiSi_Audio = 0x1002,
            E_DecoderF_Object_Type_FFmpeg_265 = 0x1003,
        };
        //--------------------------------------------------------------------------

        public enum E_DecoderF_FrameType
        {
            E_DecoderF_FrameType_Invalid = 0,
            /// <summary>
            /// Each member has an explicit 32-bit value. ulFrameType in the frame header is a plain
            /// int, so a member must be cast to int to fill it.
            /// </summary>
            E_DecoderF_FrameType_Video_I = 0x62643030,
            E_DecoderF_FrameType_Video_P = 0x63643030,

            E_DecoderF_FrameType_Audio = 0x62773030,

            E_DecoderF_FrameType_Text = 0x78743030,			//文本信息,暂未支持

            E_DecoderF_FrameType_Picture = 0x63703030,			//图片,暂未支持
            E_DecoderF_FrameType_Header = 0x63683030,
        };

        /// <summary>
        /// Pack = 1 removes padding, so the header is 4 + 4 + 8 = 16 bytes with llFrameStamp at
        /// offset 8. Adding or reordering fields shifts the later offsets with no alignment gaps.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct S_StreamPlayF_FrameHeader
        {
            public int ulFrameType;
            public int ulFrameLenth;
            /// <summary>
            /// C# long is always 64 bits, so the stamp stays 8 bytes in both 32- and 64-bit
            /// processes.
            /// </summary>
            public long llFrameStamp;
        }


        //--------------------------------------------------------------------------
        public enum E_DecoderF_Video_Rotate_Angle
        {
            /// <summary>
            /// Codes 0–3 are clockwise steps and 4 and 5 are mirror modes.
            /// StreamPlayF_API_SetRotateVideoAngle takes this enum as its parameter type.
            /// </summary>
            E_DEOCDER_VIDEO_ROTATE_ANGLE_0 = 0,			//不翻转
            E_DEOCDER_VIDEO_ROTATE_ANGLE_90,			//顺时针90度或12.xx度
            E_DEOCDER_VIDEO_ROTATE_ANGLE_180,			//顺时针180度
            E_DEOCDER_VIDEO_ROTATE_ANGLE_270,			//顺时针270度
            E_DEOCDER_VIDEO_ROTATE_ANGLE_LR,			//左右镜像
            E_DEOCDER_VIDEO_ROTATE_ANGLE_UD,			//上下镜像
        }


        //--------------------------------------------------------------------------
        public struct S_StreamPlayF_Text_OSD
        {
            /// <summary>
            /// The struct has no CharSet, so szText is a 256-byte ANSI block holding up to 255
            /// characters.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szText;													//文本内容
            public int nPosition;													//位置：0=右上角； 1=右下角；2=左下角；3=左上角
            public int dwColor;													//文本颜色
            /// <summary>
            /// A bool field marshals by default as a 4-byte Win32 BOOL, and any nonzero native
            /// value reads back as true.
            /// </summary>
            public bool bDisplay;													//是否显示
        }


        //-------------------------------------------------------------------------
        public delegate void DecodedDataCallBackFunc(IntPtr pData, E_DecoderF_DecodedType eType, int lWidth, int lHeight,
                         IntPtr lUserData1, IntPtr lUserData2);


        /// <summary>
        /// pReserved is passed by ref, so the caller must supply an assigned IntPtr, and the
        /// library can write a new value back into it.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int StreamPlayF_API_Initialize(ref IntPtr pReserved);

        /// <summary>
        /// Returns the player handle that the IntPtr-taking calls below expect.
        /// StreamPlayF_API_Release also takes an IntPtr handle.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr StreamPlayF_API_CreateInterfaceEx();

        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int StreamPlayF_API_Uninitialize();

        /// <summary>
        /// hWnd is a native window handle; for a Windows Forms control that is its Handle property.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void StreamPlayF_API_SetDisplayWnd(IntPtr obj, IntPtr hWnd);

        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void StreamPlayF_API_SetMediaBuffer(IntPtr obj, int nMediaBufferLength);


        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void StreamPlayF_API_SetDecoderID(IntPtr obj, int nDecoderID);

        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int StreamPlayF_API_Play(IntPtr obj);

        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void StreamPlayF_API_Stop(IntPtr obj);


        /// <summary>
        /// CharSet.Unicode passes pFileName as UTF-16. The other string parameter in this class,
        /// szFaceName, uses the default ANSI conversion.
        /// </summary>
        [DllImport(_NetMediaPath, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int StreamPlayF_API_Capture(IntPtr obj, string pFileName);



        /// <summary>
        /// lDataLen is long, so it is passed as a 64-bit integer in both 32- and 64-bit processes.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool StreamPlayF_API_PushOneFrame(IntPtr obj, IntPtr pBuffer, long lDataLen);

        /// <summary>
        /// The header goes by ref, so a pointer to its 16 packed bytes is passed. The byte array is
        /// pinned for the duration of the call, and lMediaDataLength should not exceed its length.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool StreamPlayF_API_PushOneFrame2(IntPtr obj, ref S_StreamPlayF_FrameHeader pHeader, byte[] pBuffer,
                  int lMediaDataLength);


        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int StreamPlayF_API_OpenSound(int obj);

        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool StreamPlayF_API_IsSoundOpen(int obj);

        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int StreamPlayF_API_CloseSound(int obj);


        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int StreamPlayF_API_SetVolumn(int obj, int nValue);

        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int StreamPlayF_API_GetVolumn(int obj);


        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int StreamPlayF_API_GetWidth(IntPtr obj);

        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int StreamPlayF_API_GetHeight(IntPtr obj);



        /// <summary>
        /// Its values, 0 and 1, are stored in S_StreamPlayF_ControlProject.eControlType.
        /// </summary>
        public enum E_StreamPlayF_Control
        {
            E_StreamPlayF_Control_Null = 0,
            E_StreamPlayF_Control_TimeStamp,
        }

        /// <summary>
        /// Holds two unsigned 4-byte counters. S_StreamPlayF_ControlProject embeds one copy for
        /// slow and one for fast control, which gives it 4 + 8 + 8 = 20 bytes.
        /// </summary>
        public struct S_StreamPlayF_FrameControl
        {
            public uint uiFrameNumber;
            public uint uiAdjustMillisecond;
        }
        public struct S_StreamPlayF_ControlProject
        {
            public E_StreamPlayF_Control eControlType;
            public S_StreamPlayF_FrameControl stSlowFrameControl;
            public S_StreamPlayF_FrameControl stFastFrameControl;
        };


        /// <summary>
        /// Passed by ref, so the native side reads the whole 20-byte struct through a pointer.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void StreamPlayF_API_SetControlProject(IntPtr obj, ref S_StreamPlayF_ControlProject pControl);

        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void StreamPlayF_API_ResetBuffer(int obj);

        /// <summary>
        /// The delegate passed here must stay referenced by managed code for as long as the player
        /// may invoke it.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void StreamPlayF_API_SetPlayedLengthCallback(int obj, DecodedDataCallBackFunc pFunc, long lUserData1, long lUserData2);


        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void StreamPlayF_API_Release(IntPtr obj);


        /// <summary>
        /// ref passes a pointer to one marshaled copy of the struct, with szText converted to its
        /// 256-byte inline form.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int StreamPlayF_API_SetTextOSD(IntPtr obj, ref S_StreamPlayF_Text_OSD pOSDList, int nCount);

        /// <summary>
        /// szFaceName uses the default ANSI string conversion.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int StreamPlayF_API_SetTextOSDFont(int obj, int nWidth, int nHeight, string szFaceName);


        //----------------------------------------------------------------------------
        public enum E_DecoderF_DecodedType
        {
            /// <summary>
            /// Video formats run from 1 to 4 and audio formats start at 0x100, so Audio_PCM_8 is
            /// 0x101 and Audio_PCM_16 is 0x102.
            /// </summary>
            E_DecoderF_DecodedType_Invalid = 0,
            E_DecoderF_DecodedType_YV12 = 1,		//YUV420
            E_DecoderF_DecodedType_YUYV,		//YUV422
            E_DecoderF_DecodedType_RGB24,		//RGB24
            E_DecoderF_DecodedType_RGB16,		//RGB16

            E_DecoderF_DecodedType_Auido_Compress = 0x100,		//声音压缩文件
            E_DecoderF_DecodedType_Audio_PCM_8,			//声音原始数据Pcm8
            E_DecoderF_DecodedType_Audio_PCM_16,			//声音原始数据Pcm16
        }

        /// <summary>
        /// The delegate receives the data pointer, its E_DecoderF_DecodedType, and lWidth and
        /// lHeight. It must stay referenced by managed code while registered.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int StreamPlayF_API_SetDecodedDataCallback(IntPtr obj, DecodedDataCallBackFunc pFunc,
                       IntPtr lUserData1, IntPtr lUserData2);

        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int StreamPlayF_API_SetEnableCallbackRGB(int obj, E_DecoderF_DecodedType eType);

        /// <summary>
        /// The enum parameter marshals as its underlying int, so 0 to 5 reach the native side.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void StreamPlayF_API_SetRotateVideoAngle(IntPtr obj, E_DecoderF_Video_Rotate_Angle angle);

    }
}
