/*
 * Shows one selected device as a single row: an icon, a "name(ID)" title and a delete button. The
 * constructor fills a private ImageList from PNG files on disk in a fixed order, so an icon's
 * index is its position among the files that were found. AddItem fills the row only for
 * pickup-device nodes, stores the node in Tag and picks the icon by index from
 * Utils.GetNodeStatus. Clicking delete raises Ondelete with this control and the node from Tag, so
 * the owner can remove the row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Client.Comm.Model;
using Client.Comm;

namespace Client.CommUI.SelectDevView {
    public partial class UC_SelectItem : UserControl {
        /// <summary>
        /// InitLanguage runs after InitializeComponent because it writes to btnDelete, which exists
        /// only after that call. Image size and colour depth are set before InitImageList so every
        /// icon is stored at 20x20 with 32-bit colour, matching the 20x20 picIco.
        /// </summary>
        public UC_SelectItem() {
            InitializeComponent();
            InitLanguage();
            m_ImgList.ImageSize = new Size(20, 20);
            m_ImgList.ColorDepth = ColorDepth.Depth32Bit;
            InitImageList();
        }

        #region 变量
        /// <summary>
        /// Holds the loaded icons. The indexes that AddItem uses depend on the order in which
        /// InitImageList adds them, not on the order of the fields below.
        /// </summary>
        ImageList m_ImgList = new ImageList();
        /// <summary>
        /// Built with backslashes. InitImageList swaps them for the platform separator only when it
        /// opens a file, not when it checks that the file exists.
        /// </summary>
        String m_ImageListPath = Application.StartupPath + "\\images\\tree";
        String m_ICO_Station = "Station.png";
        String m_ICO_Account = "Account.png";
        String m_ICO_DvsNormal = "dvsOnline.png";
        String m_ICO_DvsOffline = "dvsOffine.png";
        String m_ICO_DvsAlarm = "dvsAlarm.png";
        String m_ICO_CameraNormal_Ptz = "CameraNomal_ptz.png";
        String m_ICO_CameraOffline_Ptz = "CameraOffline_ptz.png";
        String m_ICO_CameraViwing = "CameraViwing.png";

        String m_ICO_peopleNormal = "peopleOnline.png";
        String m_ICO_peopleOffline = "peopleOffline.png";
        String m_ICO_peopleAlarm = "peopleAlarm.png";
        String m_ICO_BwcPcNormal = "BwcPcOnline.png";
        String m_ICO_BwcPcOffline = "BwcPcOffline.png";
        String m_ICO_BwcPcAlarm = "BwcPcAlarm.png";

        String m_ICO_gbPlatformOnline = "gbPlatformOnline.png";
        String m_ICO_gbPlatformOffile = "gbPlatformOffile.png";
        #endregion

        #region GPS
        String m_ICO_GPSNormal = "gpsOnline.png";
        String m_ICO_GPSOffline = "gpsOffline.png";
        String m_ICO_GPSAlarm = "gpsAlarm.png";
        #endregion

        #region 语言
        /// <summary>
        /// 初始化当前界面的所有控件的显示文本(语言中文配置)
        /// </summary>
        public void InitLanguage() {
            // Replaces the designer text of the delete button with the string that the language
            // table returns for this key.
            this.btnDelete.Text = Comm.Language.LanguageParse.GetContentByKey("10036");
        }
        #endregion

        #region 事件
        /// <summary>
        /// Passes the row itself along with its node, so a handler can both remove the control and
        /// act on the device.
        /// </summary>
        public delegate void DelegateDelete(UC_SelectItem ucSelectItem, NodeModeEx nodeEx);
        public event DelegateDelete Ondelete;
        #endregion

        #region 控件事件
        /// <summary>
        /// Moves the title from the designer's x=29 to x=24. picIco spans x=3 to 23, so the title
        /// starts right next to the icon.
        /// </summary>
        private void UC_SelectItem_Load(object sender, EventArgs e) {
            this.lblTitle.Left = 24;
        }

        #endregion

        /// <summary>
        /// 初始化加载显示ico
        /// </summary>
        private void InitImageList() {
            // Each icon goes through the same steps: check that the file exists, load it, then
            // append it. A missing file is skipped without a placeholder, so every later icon
            // moves down one index. For example, if Station.png is absent, dvsOnline.png lands at
            // index 1 instead of 2. Any exception ends loading silently, and the list keeps the
            // icons added so far.
            try {
                Image icoImg = null;
                // Account comes first, so it gets index 0 when present. Station follows at index
                // 1.
                String szIcoPath = m_ImageListPath + "\\" + m_ICO_Account;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }
                szIcoPath = m_ImageListPath + "\\" + m_ICO_Station;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }
                szIcoPath = m_ImageListPath + "\\" + m_ICO_DvsNormal;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }
                szIcoPath = m_ImageListPath + "\\" + m_ICO_DvsOffline;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }
                szIcoPath = m_ImageListPath + "\\" + m_ICO_DvsAlarm;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }
                szIcoPath = m_ImageListPath + "\\" + m_ICO_CameraNormal_Ptz;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }
                szIcoPath = m_ImageListPath + "\\" + m_ICO_CameraOffline_Ptz;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }
                szIcoPath = m_ImageListPath + "\\" + m_ICO_CameraViwing;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }

                // The people, BwcPc and gbPlatform icons follow the camera icons. Their indexes
                // continue from however many device and camera icons were loaded.
                szIcoPath = m_ImageListPath + "\\" + m_ICO_peopleNormal;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }
                szIcoPath = m_ImageListPath + "\\" + m_ICO_peopleOffline;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }
                szIcoPath = m_ImageListPath + "\\" + m_ICO_peopleAlarm;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }
                szIcoPath = m_ImageListPath + "\\" + m_ICO_BwcPcNormal;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }
                szIcoPath = m_ImageListPath + "\\" + m_ICO_BwcPcOffline;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }
                szIcoPath = m_ImageListPath + "\\" + m_ICO_BwcPcAlarm;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }
                szIcoPath = m_ImageListPath + "\\" + m_ICO_gbPlatformOnline;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }
                szIcoPath = m_ImageListPath + "\\" + m_ICO_gbPlatformOffile;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }

                // The GPS icons are appended last, so they take the highest indexes.
                szIcoPath = m_ImageListPath + "\\" + m_ICO_GPSNormal;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }
                szIcoPath = m_ImageListPath + "\\" + m_ICO_GPSOffline;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }
                szIcoPath = m_ImageListPath + "\\" + m_ICO_GPSAlarm;
                if (System.IO.File.Exists(szIcoPath)) {
                    icoImg = Image.FromFile(szIcoPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(icoImg);
                }

            } catch (Exception) { }
        }

        /// <summary>
        /// Only Node_PICKUP_DEVICE nodes change the row. Any other node type leaves the title, the
        /// icon and Tag as they were. The title joins name and ID, so a device named Gate with ID
        /// 1001 shows "Gate(1001)".
        /// </summary>
        public void AddItem(NodeModeEx nodeEx) {
            if (nodeEx.oNodeType == VideoEnum.NodeType.Node_PICKUP_DEVICE) {
                this.Tag = nodeEx;
                this.lblTitle.Text = nodeEx.oDvsModel.szName + "(" + nodeEx.oDvsModel.szIDNO + ")";
                // The status that Utils.GetNodeStatus returns is cast to int and used directly as
                // an index into m_ImgList. It must be below the number of icons that actually
                // loaded, or the ImageList indexer throws ArgumentOutOfRangeException.
                int nIconIndex = (int)Utils.GetNodeStatus(nodeEx.oDvsModel.nDevType, nodeEx.oDvsModel.nOnline);
                this.picIco.Image = m_ImgList.Images[nIconIndex];
            }
        }

        /// <summary>
        /// Sends the node that AddItem stored in Tag. The null check skips the call when nothing
        /// has subscribed to Ondelete.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) {
            if (this.Ondelete != null) {
                Ondelete(this, (NodeModeEx)this.Tag);
            }
        }
    }
}
