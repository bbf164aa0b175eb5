/*
 * Runs one background thread that, every five seconds, asks CommInfo for the device list and calls
 * SetMSDC on each entry longer than two characters, pausing one second after each. Start creates
 * the thread only when none is held, and Stop aborts it and clears the field so a later Start can
 * create a new one. Exceptions are logged and the loop goes on.
 */
using Client.Comm;
using Client.TaltaNia.dsSdk.CommSdk;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Client.TaltaNia
{
    /// <summary>
    /// 用于自动打开执法仪自动上传模式
    /// </summary>
    public class OpenDevUsbService
    {
        static CommInfo bCommInfo = new CommInfo();
        static Thread DoOpenUsbThread = null;

        public static void Start()
        {
            if (DoOpenUsbThread == null)
            {
                DoOpenUsbThread = new Thread(DoOpenUsb);
                DoOpenUsbThread.IsBackground = true;
                DoOpenUsbThread.Start();
            }
        }

        public static void Stop()
        {
            if (DoOpenUsbThread != null)
            {
                DoOpenUsbThread.Abort();
                DoOpenUsbThread = null;
            }
        }

        static void DoOpenUsb()
        {
            while (true)
            {
                try
                {
                    List<string> deviceList = bCommInfo.GetDeviceList();
                    if (deviceList != null && deviceList.Count > 0)
                    {
                        foreach (var item in deviceList)
                        {
                            // With three qualifying entries, one pass takes about three seconds of
                            // pauses plus the five-second wait, roughly eight seconds.
                            if (item.Length > 2)
                            {
                                bCommInfo.SetMSDC(item);
                                Thread.Sleep(1000);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex.Message);
                }
                Thread.Sleep(5 * 1000);
            }
        }
    }
}
