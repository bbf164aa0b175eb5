/*
 * Declares the P/Invoke entry points of the native Mcs8CommonInf.dll, all with the cdecl calling
 * convention, and the structures they marshal, then implements two IDsSdk operations on top of
 * them. GetDeviceList reads a native array of fixed-size device records into strings, and SetMSDC
 * connects to a device and tries each configured password until the device reports it switched to
 * USB disk mode.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Client.Comm;
namespace Client.TaltaNia.dsSdk.CommSdk
{
    public class CommInfo : IDsSdk
    {
        /// <summary>
        /// Every DllImport in this class loads from this file name.
        /// </summary>
        public const string _NetMediaPath = "Mcs8CommonInf.dll";

        #region 签到器处理接口
        /******************
         * 获取设备列表
         * *****************/
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Get_Devices(ref int count);

        /// <summary>
        /// Returns the count and the list pointer through ref parameters, whereas Get_Devices
        /// returns the pointer directly.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool ZFY_Devices(ref int count, ref IntPtr devices_list);
        /******************
         * 执法仪连接
         * 参数：设备序号,设备名称
         * 返回：成功（true），失败(false)
         * *****************/
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool ZFY_Connect(int index, string device_name);

        /*******************
         * 初始化
         * 参数：返回码
         * 返回：成功（true），失败(false)
         * *****************/
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Init_Device([MarshalAs(UnmanagedType.LPStr)]string IDCode, ref int iRet);
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetIDCode([MarshalAs(UnmanagedType.LPStr)]string IDCode, ref int iRet);
        /***********
         * 获取执法仪TF卡信息
         * 参数1：执法仪唯一编码
         * 参数2；返回码
         * 返回：成功（true）失败（false）
         * ********/
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetZFYInfo(ref ZFY_INFO info,[MarshalAs(UnmanagedType.LPStr)]string sPwd, ref int iRet);

        /***********
         * 写执法仪TF卡信息
         * 参数1：执法仪TF卡信息
         * 参数2；返回码
         * 返回：成功（true）失败（false）
         * ********/
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool WriteZFYInfo(ref ZFY_INFO info, [MarshalAs(UnmanagedType.LPStr)]string sPwd, ref int iRet);
        /***********
        * 同步执法仪时间
        * 参数1：返回码
        * 返回：成功（true）失败（false）
        * ********/
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SyncDevTime( [MarshalAs(UnmanagedType.LPStr)]string sPwd,ref int iRet);
        /*******************
         * 设备切换到U盘模式
         * 参数2；返回码
         * 返回：成功（true）失败（false）
         * ******************/
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SetMSDC([MarshalAs(UnmanagedType.LPStr)] string sPwd, ref int iRet);

        /******************************
         * 读取设备分辨率
         * *******************************/
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool ReadDeviceResolution(Int32 Width, Int32 Height, [MarshalAs(UnmanagedType.LPStr)] string sPwd, ref int iRet);
        /// <summary>
        /// The battery value is written back through the ref parameter; iRet carries a result code
        /// as in the other device calls.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool ReadDeviceBatteryDumpEnergy(ref Int32 Battery, [MarshalAs(UnmanagedType.LPStr)] string sPwd, ref int iRet);
        /******************
         * 释放设备
         * ***************/
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Release_Device();
        /********
         * 发送自定义字符串函数
         * 返回，> 0 成功
         * ******/
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MCS8_COMMON_INF_API_SendMsg(string msg, int len);

        /********
         * 接收自定义字符串函数
         * 返回，> 0 成功
         * ******/
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MCS8_COMMON_INF_API_RecvMsg(string outmsg);

        /********
         * 自定义字符串发送接收函数
         * 返回，> 0 成功
         * ******/
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MCS8_COMMON_INF_API_CMD(string cmd);
        #endregion

        public struct DevModel
        {
            /// <summary>
            /// Marshalled as a 32-character inline buffer; because ByValTStr keeps room for a
            /// terminating null, at most 31 characters of the device Id come through.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string devId;
        }
        /// <summary>
        /// Inline fixed-length string fields laid out in order, 18 + 7 + 33 + 13 + 33 characters,
        /// so the native side reads and writes one block of 104 characters.
        /// </summary>
        public struct ZFY_INFO
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
            public string cSerial;//序列号
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
            public string userNo;//执法仪编号
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
            public string userName;//执法仪持有人
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
            public string unitNo;//执法仪持有人单位编号
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
            public string unitName;//执法仪持有人单位名称
        }
        /**
* 执法仪连接结果
* ***/
        public enum RESULT_FLAG
        {
            CONNECT_SUCCESS = 1,//连接成功
            CONNECT_FAILED = 2,//连接失败
            CHECK_PWD_SUCCESS = 3,//连接密码正确
            CHECK_PWD_FAILED = 4,//连接密码错误
            SET_SYSTEMTIME_SUCCESS = 5,//设置时间成功
            SET_SYSTEMTIME_FAILED = 6,//设置时间失败
            MSDC_SUCCESS = 7,//切换U盘模式成功
            MSDC_FAILED = 8,//切换U盘模式失败
        }
        /// <summary>
        /// Get_Devices fills device_count and returns a pointer to that many DevModel records; a
        /// count of zero or less, including the -1 start value left unchanged, returns an empty
        /// list.
        /// </summary>
        public List<String> GetDeviceList() 
        {
            List<string> lstRet = new List<string>();
            int device_count = -1;
            IntPtr dev_handle_info = Get_Devices(ref device_count);
            if (device_count <= 0)
            {
                LogManager.WriteTraceLog("[Client.TaltaNia]->GetDeviceList->Get_Devices count:0");
                return lstRet;
            }
            List<DevModel> devs_handle = MarshalPtrToStructArray<DevModel>(dev_handle_info, device_count);
          
            // Each record's devId becomes one list entry, in the order the native array holds
            // them.
            if (devs_handle != null)
            {
                foreach (DevModel devInfo in devs_handle)
                {
                    lstRet.Add(devInfo.devId);
                }
            }
            LogManager.WriteTraceLog("[Client.TaltaNia]->GetDeviceList->Get_Devices count:count");
            return lstRet;
        }

        /// <summary>
        /// Connects with device index 0 and the given devId as the name, returning false at once if
        /// that fails.
        /// </summary>
        public Boolean SetMSDC(String devId)
        {
            Boolean flag = false;
            if (!ZFY_Connect(0, devId))
            {    
                LogManager.WriteTraceLog("[Client.TaltaNia]->SetMSDC->ZFY_Connect error");
                return flag;
            }
            
            int outValue = 0;
            // Each configured password is passed to Init_Device and then to SetMSDC; only the
            // outValue from SetMSDC decides, because it overwrites what Init_Device wrote. On
            // MSDC_SUCCESS (7) the device is released and the loop stops; if every password fails,
            // false is returned without calling Release_Device.
            foreach (var item in LocalConfig.RunConfig.dsPwdList)
            {
                Init_Device(item, ref outValue);
                SetMSDC(item, ref outValue);
                if (outValue == (int)RESULT_FLAG.MSDC_SUCCESS)
                {
                    flag = true;
                    Release_Device();
                    break;
                }
                LogManager.WriteTraceLog("[Client.TaltaNia->SetMSDC]->SetMSDC error");
            }
            return flag;
        }
        /// <summary>
        /// Reads count consecutive structs starting at p, advancing by Marshal.SizeOf(T) each time;
        /// for DevModel that is 32 bytes, so the third record is read at p + 64. If a read throws,
        /// the records read so far are returned.
        /// </summary>
        public static List<T> MarshalPtrToStructArray<T>(IntPtr p, int count)
        {
            List<T> lstRet = new List<T>();
            try
            {
                int i;
                for (i = 0; i < count; ++i)
                {
                    T st = (T)Marshal.PtrToStructure(p, typeof(T));
                    lstRet.Add(st);
                    p = new IntPtr(p.ToInt32() + Marshal.SizeOf(typeof(T)));
                }
            }
            catch (Exception ex)
            {

            }
            return lstRet;
        }
    }
}
