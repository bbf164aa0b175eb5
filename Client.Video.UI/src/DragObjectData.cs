/*
 * Carries the settings attached to a dragged video item as a bag of get/set properties. Nothing is
 * validated, so any value a caller assigns is stored and read back unchanged.
 */
namespace Client.Video.UI
{
    public class DragObjectData
    {
        private int _objectId;
        private bool _ptz;
        private int _streamMode;
        private int _DrawType;
        /// <summary>
        /// Defaults to 5 until set, and nothing here checks that a later value is positive.
        /// </summary>
        private int _loopSecond = 5;
        /// <summary>
        /// A new instance counts as live view until a caller sets it to false for playback.
        /// </summary>
        private bool _isLiveView = true;
        /// <summary>
        /// Starts empty rather than null, so readers need no null check unless null is assigned
        /// later.
        /// </summary>
        private string _recordingFileName = string.Empty;
        public DragObjectData()
        {
        }

        public int LoopSecond
        {
            get { return _loopSecond; }
            set { _loopSecond = value; }
        }
        /// <summary>
        /// 数据:通道起始ID[16bits][通道个数8bits] 
        /// </summary>
        public int ObjectId
        {
            get { return _objectId; }
            set { _objectId = value; }
        }
        /// <summary>
        /// 对象类型(实况，回放)
        /// </summary>
        public bool IsLiveView
        {
            get { return _isLiveView; }
            set { _isLiveView = value; }
        }

        public bool PTZ
        {
            get { return _ptz; }
            set { _ptz = value; }
        }
        /// <summary>
        /// 数据:码流类型(0--主码流,1--子码流)
        /// </summary>
        public int StreamMode
        {
            get { return _streamMode; }
            set { _streamMode = value; }
        }
        /// <summary>
        /// 数据:录像文件名
        /// </summary>
        public string RecordingFileName
        {
            get { return _recordingFileName; }
            set { _recordingFileName = value; }
        }
        /// <summary>
        /// Starts at -1 rather than the default 0 until a login ID is assigned.
        /// </summary>
        private int _userId = -1;
        /// <summary>
        /// 数据:用户登录ID
        /// </summary>
        public int UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// Also starts at -1 until an image index is assigned.
        /// </summary>
        private int _imageIndex = -1;
        /// <summary>
        /// 数据:图像索引(用以修正轮询间隔时间过长引起的无线提示问题)
        /// </summary>
        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; }
        }

        /// <summary>
        /// Empty string by default, like the recording file name.
        /// </summary>
        private string _RealPlayModel = "";
        public string RealPlayModel
        {
            get { return _RealPlayModel; }
            set { _RealPlayModel = value; }
        }


        /// <summary>
        /// 数据：绘图类型。
        /// </summary>
        public int DrawType
        {
            get
            {
                return _DrawType;
            }
            set
            {
                _DrawType = value;
            }
        }

    }
}
