/*
 * Declares P/Invoke bindings to a native audio-processing library, together with the
 * processing-type codes it uses. Each Create call returns an opaque IntPtr handle. That handle is
 * the first argument of the InputData, InputDataAec, VadProcess and Destroy calls. Output is
 * written into a byte array the caller allocates and sizes. The number of bytes actually produced
 * comes back through a ref length argument.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Client.Devices.MCS8.SDK
{
    public class mcs8_audio_process
    {
        /// <summary>
        /// Every DllImport in the class names this constant, so all entry points bind to this one
        /// native module.
        /// </summary>
        public const string _AudioPath = "Streamplay\\mcs8_audio_process.dll";

        public enum e_AUDIO_DATA_TYPE
        {
            /// <summary>
            /// Members after this one count up by one, so AGC is 0x1001, NS 0x1002 and VAD 0x1006.
            /// </summary>
            e_AUDIO_DATA_TYPE_NONE = (0x1000),
            e_AUDIO_DATA_TYPE_AGC,
            e_AUDIO_DATA_TYPE_NS,
            e_AUDIO_DATA_TYPE_NSX,
            e_AUDIO_DATA_TYPE_AEC,
            e_AUDIO_DATA_TYPE_AECM,
            e_AUDIO_DATA_TYPE_VAD,
        };

        [DllImport(_AudioPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MCS8_AUDIO_PROCESS_API_Init();

        [DllImport(_AudioPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MCS8_AUDIO_PROCESS_API_Uninit();

        [DllImport(_AudioPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr MCS8_AUDIO_PROCESS_API_CreateInstance(int type, int sample, int channel, int deepBit, int mode);

        [DllImport(_AudioPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr MCS8_AUDIO_PROCESS_API_CreateInstanceAec(int type, int sample, int refSample, int channel, int deepBit, int mode);

        [DllImport(_AudioPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MCS8_AUDIO_PROCESS_API_Destroy(IntPtr hHandle);

        [DllImport(_AudioPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MCS8_AUDIO_PROCESS_API_InputData(IntPtr hHandle, byte[] pData, int nDataLen, byte[] pOutData,
                            int nOutBuffLen, ref int outDataLen);
        
        [DllImport(_AudioPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MCS8_AUDIO_PROCESS_API_InputDataAec(IntPtr hHandle, byte[] pData, int nDataLen,
                         byte[] pInRefData, int intRefDataLen, byte[] pOutData, int nOutBuffLen, ref int outDataLen);

        [DllImport(_AudioPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MCS8_AUDIO_PROCESS_API_VadProcess(IntPtr hHandle, byte[] pData, int nDataLen);
    }
}
