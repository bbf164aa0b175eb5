/*
 * Wraps the native FAAC library to AAC-encode audio through one process-wide static encoder. Init
 * opens it once and stores the input sample count and maximum output size that the library
 * reports. AacEncode opens it on first use with the public sampleRate and numChannels, sends one
 * fixed-size block and returns only the bytes the encoder produced. Close releases the handle and
 * clears the state, so a later call opens it again.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Client.Comm.AAC
{
    public class libfaacImp
    {
        #region 基础
        // DLL文件路径
        public const string filePath = @"Streamplay\libfaac_dll.dll"; //dll在项目下的路径 

        #region 编码器初始化语句
        [DllImport(filePath, EntryPoint = "faacEncOpen")]
        public static extern int faacEncOpen(int sampleRate, int numChannels, ref int inputSamples, ref int maxOutputBytes);//初始化
        #endregion

        #region 编码器调出语句
        [DllImport(filePath, EntryPoint = "faacEncEncode", CallingConvention = CallingConvention.Cdecl)]
        public static extern int faacEncEncode(int hEncoder, ref srcDataStruct inputBuffer, int samplesInput, ref OutDataStruct outputBuffer, ref int bufferSize);

        #endregion

        #region 编码器关闭语句
        [DllImport(filePath, EntryPoint = "faacEncClose", CallingConvention = CallingConvention.Cdecl)]
        public static extern int faacEncClose(int hEncoder);
        #endregion

        #endregion
        #region 输入到编码器的数据结构
        //源数据
        public struct srcDataStruct
        {
            /// <summary>
            /// Marshaled inline as a fixed 3840-byte block, the same size as the output buffer
            /// AacEncode allocates.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3840)]
            public byte[] data;            //编码所需数据  缓冲区
        }

        //编码后数据
        public struct OutDataStruct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3840)]
            public byte[] data;            //编码所需数据  缓冲区
        }
        #endregion
        #region AAC编码接口
       static bool isInit = false;
        static int faacHandle = 0;
        /// <summary>
        /// Used only by AacEncode's first-use initialization, because Init's parameters hide these
        /// fields.
        /// </summary>
        public static int sampleRate = 48000; //采样频率
        public static int numChannels = 2;//采样通道
        //编码器需要的输入数据个数  
        static int samplesInput = 0;
        //编码器输出缓冲区最大字节  
        static int maxOutputBytes = 0;
        /// <summary>
        /// 初始化 AAC
        /// </summary>
        public static void Init(int sampleRate,int numChannels)
        {
            // Runs only once until Close, and later calls ignore their arguments. isInit is set
            // even when the returned handle is not positive, so a failed open is not retried until
            // Close.
            if (!isInit)
            {
                faacHandle = libfaacImp.faacEncOpen(sampleRate, numChannels, ref samplesInput, ref maxOutputBytes);                
                isInit = true;
            }
        }

        public static byte[] AacEncode(byte[] sourceData)
        {
            if (!isInit)
                Init(sampleRate,numChannels);                
            libfaacImp.srcDataStruct originData;
            //初始化编码原始数据              
            originData = new libfaacImp.srcDataStruct();

            originData.data = sourceData;

            libfaacImp.OutDataStruct outputData;
            //初始化编码输出数据             
            outputData = new libfaacImp.OutDataStruct();
            outputData.data = new byte[3840];//如果上下会出现问题适当调整该值

            byte[] returnData = new byte[maxOutputBytes];

            int outBufferSize1 = 0;
            // A handle of zero means no encoder is open, so the method returns null.
            if (faacHandle > 0)
            {
                //调用编码接口,AAC编码
                int result = libfaacImp.faacEncEncode(faacHandle, ref originData, samplesInput, ref outputData, ref outBufferSize1);
                // The result is the encoded byte count, and zero or a negative value gives null. A
                // result of 600 copies 600 bytes. A result above 3840 gives an array of that size
                // with only its first 3840 bytes filled.
                if (result > 0)
                {
                    byte[] returnD = new byte[result];
                    //copy有效数据
                    Array.Copy(outputData.data, returnD, Math.Min(result, outputData.data.Length));
                    return returnD;
                }
            }
            return null;
        }

        /// <summary>
        /// 关闭AAC
        /// </summary>
        public static void Close()
        {
            // Resets the handle to zero and clears isInit, so the next encode reopens the encoder
            // through Init.
            if (faacHandle > 0)
            {
                //关闭编码器             
                libfaacImp.faacEncClose(faacHandle);
                faacHandle = 0;
            }
            isInit = false;
        }
        
        #endregion
    }

}
