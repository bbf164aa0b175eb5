/*
 * Captures frames from a local camera with AForge, encodes them to H.264 with OpenH264 and hands
 * each encoded buffer to the SDK client for every media group that is sending video. StartVideo
 * creates the encoder and lists devices in two ComboBox instances used as selection state.
 * Selecting a device fills in its resolutions, and selecting a resolution restarts the camera.
 * Each captured frame is cloned and encoded, and the encoder callback splits the first
 * parameter-set buffer into separate units before sending. The clones are also queued for a
 * background loop that raises OnNewFrame; all state is static, so there is one camera and one
 * encoder per process.
 */
using AForge.Video;
using AForge.Video.DirectShow;
using Client.Comm;
using Client.Devices.MCS8.Model;
using OpenH264Lib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Client.Devices.MCS8.LocalMedia
{
    public class VideoProducer
    {
        public static int MediaHandle = 0;
        /// <summary>
        /// Set only when StartVideo gets a non-null argument. SendVideo uses it as soon as any
        /// media group is sending.
        /// </summary>
        private static SDKClientHost bSDKClientHost = null;
        //捕获摄像头
        public static VideoCaptureDevice Camera = null;
        /// <summary>
        /// Default size, overwritten whenever a resolution is chosen. Encoder setup reads these
        /// values.
        /// </summary>
        public static int width = 640;
        public static int height = 480;

        /// <summary>
        /// Also sets the timestamp step: 1000 / 30 = 33 by integer division, and 33 * 90 gives 2970
        /// per frame.
        /// </summary>
        static int fps = 30;
        static bool isInit = false;//是否已经初始化摄像头
        /// <summary>
        /// While this is false, Camera_NewFrame sets up the encoder on the next frame. StopVideo
        /// clears it.
        /// </summary>
        static bool isIniEncoder = false;//是否已经初始化编码组件
        /// <summary>
        /// Frame counter for the timestamps passed to Encode, incremented once per encoded frame.
        /// </summary>
        static int imgCount = 1;
        static Encoder encoder = null;

        public delegate void NewFrameDelegate(Bitmap bmp);
        public static event NewFrameDelegate OnNewFrame = null;

        static object m_lock = new object();
        /// <summary>
        /// Filled by the camera callback and drained by DoAudioDataModelBack. Both sides lock
        /// m_lock around their queue operations.
        /// </summary>
        static Queue<Bitmap> BitmapDatapool = new Queue<Bitmap>();

        /// <summary>
        /// Created by InitCameraList without being placed on a form. Selecting items in them is
        /// what drives device and resolution changes.
        /// </summary>
        public static ComboBox _cbkVideoInput = null;
        public static ComboBox _cbkVideoCapabilitie = null;

        /// <summary>
        /// Encoder creation and device listing happen only while isInit is false, so a failed
        /// listing leaves it false and the next call tries again. The frame-delivery thread is
        /// started once and kept until StopVideo aborts it.
        /// </summary>
        public static void StartVideo(SDKClientHost _bSDKClientHost)
        {
            if (_bSDKClientHost != null)
            {
                bSDKClientHost = _bSDKClientHost;
            }
            try
            {
                if (isInit == false)
                {
                    // Loads the OpenH264 native library from the Streamplay folder under the
                    // application directory. If that fails, the exception is swallowed and isInit
                    // stays false.
                    encoder = new Encoder(Application.StartupPath + "\\Streamplay\\openh264-2.3.1-win64.dll");
                    isInit=InitCameraList();
                }
                if (isInit == true && DataBackTrhread == null)
                {
                    DataBackTrhread = new Thread(DoAudioDataModelBack);
                    DataBackTrhread.Start();
                }
            }
            catch (Exception e)
            {
            }
        }

        private static Thread DataBackTrhread = null;

        /// <summary>
        /// Returns true only when at least one video input device was found and selected. Setting
        /// SelectedIndex raises SelectedIndexChanged, so choosing device 0 here goes on to list
        /// resolutions and start the camera before this method returns.
        /// </summary>
        public static bool InitCameraList()
        {
            bool isResult=false;
            _cbkVideoInput = new ComboBox();
            _cbkVideoCapabilitie = new ComboBox();
            _cbkVideoInput.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbkVideoCapabilitie.DropDownStyle = ComboBoxStyle.DropDownList;
            //枚举视频输入设备
            FilterInfoCollection fiVideoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            if (fiVideoDevices == null || fiVideoDevices.Count == 0)
            {
                // With no camera, an MCS8CameraInit NoFind event is queued and false is returned
                // before the handlers are attached.
                EventCallBackModelDataPool.Enqueue(new Client.Comm.Model.EventCallBackModel() { ErrorInfo = VideoEnum.ErrorInfo.NoFind, bEventCallBackModelType = VideoEnum.EventCallBackModelType.MCS8CameraInit });
                return isResult;
            }
            // Handlers are attached after the empty check and before items are added, so the first
            // selection below fires them.
            _cbkVideoInput.SelectedIndexChanged += _cbkVideoInput_SelectedIndexChanged;
            _cbkVideoCapabilitie.SelectedIndexChanged += _cbkVideoCapabilitie_SelectedIndexChanged;

            foreach (FilterInfo oVideoInput in fiVideoDevices)
            {
                _cbkVideoInput.Items.Add(oVideoInput);
            }
            if (_cbkVideoInput.Items.Count > 0)
            {
                _cbkVideoInput.DisplayMember = "Name";
                _cbkVideoInput.SelectedIndex = 0;
                isResult = true;
            }
            return isResult;
        }

        /// <summary>
        /// 视频输入设备选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void _cbkVideoInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            //视频输入设备索引
            FilterInfo oFilterInfo = _cbkVideoInput.SelectedItem as FilterInfo;

            // Builds the resolution list for the chosen device. Selecting an entry then raises the
            // resolution handler, which restarts the camera. The VideoCaptureDevice here is used
            // only to read capabilities.
            if (oFilterInfo != null)
            {
                //视频输入设备
                VideoCaptureDevice oVideoCaptureDevice = new VideoCaptureDevice(oFilterInfo.MonikerString);
                //枚举所选视频设备的分辨率
                _cbkVideoCapabilitie.Items.Clear();
                if (oVideoCaptureDevice.VideoCapabilities.Length > 0)
                {
                    int DefaultInt = 0;
                    for (int i = 0; i < oVideoCaptureDevice.VideoCapabilities.Count(); i++)
                    {
                        VideoCapabilities oVideoCapabilities = oVideoCaptureDevice.VideoCapabilities[i];
                        //分辨率
                        string resolution = string.Format("{0} x {1}", oVideoCapabilities.FrameSize.Width, oVideoCapabilities.FrameSize.Height);
                        VideoCapabilitieEx oVideoCapabilitieEx = new VideoCapabilitieEx();
                        oVideoCapabilitieEx.oVideoCapabilitie = oVideoCapabilities;
                        oVideoCapabilitieEx.Name = resolution;
                        // Because 0 also means "not chosen yet", the first entry of width 640 or
                        // less after index 0 wins, or index 0 if there is none. Widths 1920, 640,
                        // 320 pick index 1, while 640, 1280, 320 pick index 2.
                        if (DefaultInt == 0)
                        {
                            if (oVideoCapabilities.FrameSize.Width <= 640)
                            {
                                DefaultInt = i;
                            }
                        }

                        _cbkVideoCapabilitie.Items.Add(oVideoCapabilitieEx);
                    }
                    if (_cbkVideoCapabilitie.Items.Count > 0)
                    {
                        _cbkVideoCapabilitie.SelectedIndex = DefaultInt;
                    }
                }
            }
        }
        private static VideoCapabilities cureVideoCapabilitie = null;
        /// <summary>
        /// Wraps a capability so the ComboBox shows its "W x H" text through ToString.
        /// </summary>
        public class VideoCapabilitieEx
        {
            public VideoCapabilities oVideoCapabilitie { get; set; }
            public string Name { get; set; }
            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// 视频分辨率选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void _cbkVideoCapabilitie_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection without capability data keeps the previous resolution, and the camera is
            // restarted either way.
            VideoCapabilitieEx oVideoCapabilitieEx = _cbkVideoCapabilitie.SelectedItem as VideoCapabilitieEx;
            if (oVideoCapabilitieEx != null)
            {
                if (oVideoCapabilitieEx.oVideoCapabilitie != null)
                {
                    cureVideoCapabilitie = oVideoCapabilitieEx.oVideoCapabilitie;
                    width = cureVideoCapabilitie.FrameSize.Width;
                    height = cureVideoCapabilitie.FrameSize.Height;
                }
            }
            StartCamera();
        }

        /// <summary>
        /// Stops any running camera and waits for it before opening the selected device, so only
        /// one capture runs at a time. If a resolution was chosen, it is applied and the encoder is
        /// set up again at that size before capture starts.
        /// </summary>
        public static void StartCamera()
        {
            try
            {
                if (Camera != null)
                {
                    Camera.Stop();
                    Camera.WaitForStop();
                }
                FilterInfo oFilterInfo = _cbkVideoInput.SelectedItem as FilterInfo;
                if (oFilterInfo != null)
                {
                    //视频输入设备
                    Camera = new VideoCaptureDevice(oFilterInfo.MonikerString);
                    //定义回调
                    Camera.NewFrame += new NewFrameEventHandler(Camera_NewFrame);
                    Camera.VideoSourceError += new VideoSourceErrorEventHandler(Camera_VideoSourceError);
                    //指定一个视频输入设备的分辨率
                    if (cureVideoCapabilitie != null)
                    {
                        Camera.VideoResolution = cureVideoCapabilitie;
                        width = cureVideoCapabilitie.FrameSize.Width;
                        height = cureVideoCapabilitie.FrameSize.Height;
                        // Reconfigures the encoder for the new width and height. It relies on
                        // StartVideo having created the encoder before listing devices.
                        setEncoder();

                    }
                    //启动摄像头捕获
                    Camera.Start();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 关闭摄像头
        /// </summary>
        public static bool StopCamera()
        {

            // Unlike StartCamera, this does not wait for the capture to finish, and it returns
            // true in every case.
            try
            {
                if (Camera != null)
                {
                    Camera.Stop();
                    Camera = null;
                }
            }
            catch (Exception ex)
            {
            }

            return true;
        }


        private static void Camera_VideoSourceError(object sender, VideoSourceErrorEventArgs eventArgs)
        {
            LogManager.WriteTraceLog("Camera_VideoSourceError:" + eventArgs.Description);
        }

        /// <summary>
        /// Runs for every captured frame: it sets up the encoder on first use, clones the frame,
        /// encodes the clone, then either queues it for OnNewFrame or disposes it.
        /// </summary>
        private static void Camera_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            try
            {
                System.Console.WriteLine("..............................void Camera_NewFrame(object sender, AForge.Video.NewFrameEventArgs eventArgs)");
                Bitmap bmp;
                if (isIniEncoder == false)
                {
                    if (encoder != null)
                    {
                        float quality = 1;
                        // The third argument is width * height * 3, which is 640 * 480 * 3 =
                        // 921600 at the default size.
                        encoder.Setup(width, height, width * height * 3, fps, quality, onEncode);
                        isIniEncoder = true;
                    }
                }

                // The clone is what gets encoded and queued, so it stays usable after this handler
                // returns.
                bmp = (Bitmap)eventArgs.Frame.Clone();

                if (encoder != null)
                {
                    // The timestamp grows by 1000 / fps * 90 per frame, so at 30 fps the third
                    // frame gets 33 * 90 * 3 = 8910.
                    encoder.Encode(bmp, 1000 / fps * 90 * imgCount);
                    imgCount++;
                }

                // The clone is kept only when OnNewFrame has a subscriber; otherwise it is
                // disposed at once, since nothing else holds it.
                if (OnNewFrame != null)
                {
                    lock (m_lock)
                    {
                        BitmapDatapool.Enqueue(bmp);
                    }
                }
                else
                {
                    bmp.Dispose();
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Reads the H.264 NAL type from the low five bits of the byte after a 4-byte start code.
        /// Types 7 and 8 are returned as they are; any other type, or a unit of four bytes or
        /// fewer, gives 1. For example, 0x68 &amp; 0x1F = 8.
        /// </summary>
        private static int GetUnitFlag(byte[] unit)
        {
            int type = unit.Length > 4 ? (unit[4] & 0x1F) : 0;
            return type == 7 ? 7 : (type == 8 ? 8 : 1);
        }

        private static void setEncoder()
        {
            float quality = 1;
            encoder.Setup(width, height, width * height * 3, fps, quality, onEncode);
        }

        /// <summary>
        /// Sends one buffer to every media group returned by
        /// MediaGroupDatapool.GetSendVideoModelList, each with the same timestamp and flag. An
        /// empty list sends nothing.
        /// </summary>
        private static void SendVideo(byte[] data, long temTime, int isIframe)
        {
            List<MediaGroupEx> MediaGroupExList = MediaGroupDatapool.GetSendVideoModelList();
            if (MediaGroupExList != null && MediaGroupExList.Count > 0)
            {
                foreach (var oMediaGroupEx in MediaGroupExList)
                {
                    bSDKClientHost.InputVideo(oMediaGroupEx.MediaHandle, IntPtr.Zero, data, data.Length, temTime, isIframe);
                }
            }
        }
        private static byte[] sps = null;
        private static byte[] pps = null;
        private static byte[] ArrIDR = null;
        private static bool isFirst = false;

        /// <summary>
        /// Tears down only when no media group is still sending video; otherwise it returns having
        /// changed nothing. After teardown, isInit is false, so the next StartVideo creates a new
        /// encoder and lists the devices again.
        /// </summary>
        public static void StopVideo()
        {
            bool isclose = true;
            try
            {
                List<MediaGroupEx> MediaGroupExList = MediaGroupDatapool.GetSendVideoModelList();
                if (MediaGroupExList != null && MediaGroupExList.Count > 0)
                {
                    isclose = false;
                }
                if (isclose)
                {
                    if (DataBackTrhread != null)
                    {
                        DataBackTrhread.Abort();
                        DataBackTrhread = null;
                    }
                    if (Camera != null)
                    {
                        //停止摄像头
                        Camera.Stop();
                        Camera = null;
                    }
                    if (DataBackTrhread != null)
                    {
                        DataBackTrhread = null;
                    }
                    // Resetting these makes encoder creation and setup happen again on the next
                    // start.
                    isInit = false;
                    isIniEncoder = false;
                    encoder = null;
                }
            }
            catch (Exception ex)
            {
            }

        }


        /// <summary>
        /// Timestamp for the output being sent, recomputed from VideoCount on each onEncode call.
        /// </summary>
        private static long _temTime = 0;

        /// <summary>
        /// Loops forever on DataBackTrhread and raises OnNewFrame on this thread for each queued
        /// clone. The handler receives the bitmap, and this loop does not dispose it.
        /// </summary>
        public static void DoAudioDataModelBack()
        {
            while (true)
            {
                try
                {
                    // Count is read outside the lock; only Dequeue is locked, and this loop is the
                    // one place that dequeues.
                    if (BitmapDatapool.Count() > 0)
                    {
                        Bitmap frame;
                        lock (m_lock)
                        {
                            frame = BitmapDatapool.Dequeue();
                        }
                        if (frame != null)
                        {
                            if (OnNewFrame != null)
                            {
                                OnNewFrame(frame);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                // Sleeps 24 ms when the queue is empty and 1 ms while frames remain, so a backlog
                // drains quickly.
                if (BitmapDatapool.Count() <= 0)
                {
                    Thread.Sleep(24);
                }
                else
                {
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// Counts onEncode calls for the send timestamps, separately from imgCount.
        /// </summary>
        static long VideoCount = 1;

        static bool isSps = false;

        /// <summary>
        /// Called with each encoded output. Non-key frames are sent with flag 0. Key frames whose
        /// fifth byte is an SPS or PPS header are split into units the first time and sent whole
        /// with flag 1 after that; other key frames are sent whole with flag 1.
        /// </summary>
        private static Encoder.OnEncodeCallback onEncode = (data, length, frameType) =>
        {

            int isIframe = 0;
            bool isIBP = ((frameType == Encoder.FrameType.IDR) || (frameType == Encoder.FrameType.I));
            // With fps at 30, the second call gets 33 * 90 * 2 = 5940. VideoCount rises once per
            // call, whichever branch runs.
            _temTime = 1000 / fps * 90 * VideoCount;

            if (!isIBP)
            {
                SendVideo(data, _temTime, isIframe);
            }
            else
            {
                // data[4] is the NAL header after the 4-byte start code: 0x67 has type 7 (SPS) and
                // 0x68 has type 8 (PPS).
                if (data[4] == 0x67 || data[4] == 0x68)
                {
                    if (isSps == false)
                    {
                        ArrIDR = data;
                        int BeginIndex = 0;
                        // isFirst is set during the first split, so every later buffer that begins
                        // with a parameter set goes out whole with flag 1.
                        if (isFirst == true)
                        {
                            SendVideo(data, _temTime, 1);

                        }
                        else
                        {
                            // Scans from index 5 for the next 00 00 00 01. The bytes before it are
                            // sent with flag 7 for SPS, 8 for PPS, else 1, by their NAL type, and i
                            // then skips past that start code.
                            for (int i = 5; i < data.Length - 4; i++)
                            {
                                // For example, with an SPS, a PPS and an IDR slice each after 00
                                // 00 00 01, the first hit sends the SPS with flag 7 and the second
                                // sends the PPS with flag 8. The tail holding the slice is then
                                // sent with flag 1.
                                if (data[i] == 0 && data[i + 1] == 0 && data[i + 2] == 0 && data[i + 3] == 1)
                                {
                                    // The unit runs from BeginIndex up to, but not including, the
                                    // start code just found, so it keeps its own leading start
                                    // code.
                                    byte[] sps1 = new byte[i - BeginIndex];
                                    Array.Copy(data, BeginIndex, sps1, 0, sps1.Length);
                                    sps = sps1;
                                    BeginIndex = i;
                                    isIframe = GetUnitFlag(sps1);

                                    SendVideo(sps1, _temTime, isIframe);

                                    //pps
                                    i += 4;
                                }
                                // Sends from the last start code found to the end of the buffer,
                                // flagged by its NAL type.
                                if (i >= data.Length - 5)
                                {
                                    // Reached once: on the last iteration, where i equals
                                    // data.Length - 5, or earlier if skipping past a start code
                                    // lands there. The tail still begins with its start code.
                                    byte[] pps1 = new byte[data.Length - BeginIndex];
                                    Array.Copy(data, BeginIndex, pps1, 0, pps1.Length);
                                    pps = pps1;

                                    isIframe = GetUnitFlag(pps1);

                                    SendVideo(pps1, _temTime, isIframe);
                                }

                                // Set on every pass of the loop, but read only by later callbacks.
                                isFirst = true;
                            }
                        }
                    }
                    else
                    {
                        isIframe = 1;
                        SendVideo(data, _temTime, isIframe);
                    }

                }
                else
                {
                    {
                        // Key frames that do not begin with an SPS or PPS, such as a bare IDR
                        // slice, are sent whole with flag 1.
                        isIframe = 1;
                        SendVideo(data, _temTime, isIframe);
                    }
                }
            }
            VideoCount++;
        };

    }
}
