/*
 * Runs one cell of a video grid. It shows a placeholder image until a stream plays, and a title
 * bar with the window number, title, download speed and sound, capture, record and mode icons.
 * Clicks, drags, hovers and moves on the picture surface are forwarded to subscribers with the
 * cell as sender; in PTZ mode a left press in an edge zone starts a camera move and the release
 * sends PtzStop. Sound, recording, snapshots and the realtime or fluent mode go through
 * DataAccess.INetClient and the player and audio pools, keyed by device and channel. The image
 * path in picSound and picRecord also holds their on or off state, and the network callback
 * subscribed in Load keeps both icons in step on the UI thread.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using Client.Devices.Interface;
using static Client.Devices.Interface.DataAccess;
using Client.Devices.MCS8;
using Client.Devices.MCS8.LocalMedia;
using Client.Devices.MCS8.StreamPalyer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Linq;

namespace Client.Video.UI
{
    public partial class UCCell : UserControl
    {
        #region 字段及属性

        /// <summary>
        /// 边框容器
        /// </summary>
        private Rectangle _lineBottom = new Rectangle();
        /// <summary>
        /// 边框容器
        /// </summary>
        private Rectangle _lineLeft = new Rectangle();
        /// <summary>
        /// 边框容器
        /// </summary>
        private Rectangle _lineRight = new Rectangle();
        /// <summary>
        /// 边框容器
        /// </summary>
        private Rectangle _lineTop = new Rectangle();
        /// <summary>
        /// Direction picked by the latest MouseMove. none means PTZ is off, the pointer is in no
        /// edge zone, or the button is held. MouseDown sends this value as the move command, and
        /// MouseUp reads it to choose the cursor.
        /// </summary>
        public Utils.PtzCtrlCmd _ptzcmd = Utils.PtzCtrlCmd.none;

        /// <summary>
        /// Keeps the last cursor passed to SetCursor exactly as given, even null, while the visible
        /// cursor falls back to the default.
        /// </summary>
        private Cursor _zoomCursor = null;
        #region //cursor图片
        /// <summary>
        /// Pairs a hit area with the cursor and PTZ command code for that area; SetRec builds the
        /// list of these from the eight direction templates below.
        /// </summary>
        private class CursorRectangle
        {
            public Rectangle rec;
            public Cursor cur;
            public int ptzcmd;
        }
        /// <summary>
        /// Direction templates; SetRec copies cur and ptzcmd from each into a freshly sized zone,
        /// except the left-up one, which goes into the list as is.
        /// </summary>
        private CursorRectangle rectLeftUp;
        private CursorRectangle rectUp;
        private CursorRectangle rectRightUp;
        private CursorRectangle rectLeft;
        private CursorRectangle rectRight;
        private CursorRectangle rectLeftDown;
        private CursorRectangle rectDown;
        private CursorRectangle rectRightDown;
        #endregion
        /// <summary>
        /// Rebuilt by SetRec: cleared, then filled in the order left-up, up, right-up, left, right,
        /// left-down, down, right-down.
        /// </summary>
        private List<CursorRectangle> ListRectangle = new List<CursorRectangle>();

        /// <summary>
        /// 该显示控件生成标识
        /// </summary>
        private bool _isGateCreate = false;

        /// <summary>
        /// Set only when MouseDown actually sent a PTZ move, so MouseUp sends PtzStop after a
        /// started move and not after plain clicks.
        /// </summary>
        private bool isSendPtz=false;
        /// <summary>
        /// While false, the next SetDownloadSpeed on a playing cell shows the mode icon and applies
        /// the configured mode once; either menu choice also sets it, which skips that one-time
        /// setup.
        /// </summary>
        private bool isFluent = false;

        /// <summary>
        /// MouseMove reads this field directly, while MouseDown and MouseUp go through IsShowPtz;
        /// both give the same value, but writing the property also rebuilds the zone list.
        /// </summary>
        private bool _isShowPtz=false;

        private bool _isRefreshed = true;

        /// <summary>
        /// Fallback colors; the constructor replaces them from the UI style config when the values
        /// parse.
        /// </summary>
        private Color defaultBackColor = Color.FromArgb(31, 46, 89);
        private Color VideoBackColor = Color.FromArgb(1, 1, 1);
        private Color VideoFontBackColor = Color.FromArgb(31, 46, 89);
        private Color BoderColor = Color.FromArgb(31, 43, 74);

        /// <summary>
        /// Delegate types used to re-run a method through Invoke when it is called off the UI
        /// thread.
        /// </summary>
        private delegate void CloseVideoDelegate();
        private delegate void _updateCameraInfo(string info);

        /// <summary>
        /// Raised at the end of every OnPaint with that paint's arguments, so subscribers run on
        /// each repaint and not only when the size changes.
        /// </summary>
        public event EventHandler<PaintEventArgs> OnWindowReSizeEvent;

        #endregion

        public UCCell()
        {
            // Must run first: the loop below reads pnlTitle.Width and each icon's Left as the
            // designer set them.
            InitializeComponent();
            // The title bar's icons and record badge, hidden until used, show at their distance
            // from the bar's right end, as Top|Right anchoring places them on Windows; Mono does
            // not move hidden controls when the bar resizes and then anchors them where they were.
            foreach (Control c in new Control[] { picSound, picRecord, picCapture, picFluent, btnRecording })
            {
                // Example: picSound at 570 in the 694-wide bar gives gap 124; if the bar later
                // widens to 800, showing it puts it at 676. The gap is measured once, here.
                int gap = pnlTitle.Width - c.Left;
                c.VisibleChanged += (s, e) => c.Left = pnlTitle.Width - gap;
            }
            // All four colors parse inside one try, so a bad value keeps its own fallback and
            // every later one; if VideoBackColor fails, defaultBackColor is already replaced but
            // VideoFontBackColor and BoderColor keep their literals.
            try
            {
                defaultBackColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.DefaultBackColor);
                VideoBackColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.VideoBackColor);
                VideoFontBackColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.VideoFontBackColor);
                BoderColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BoderColor);
            }
            catch (Exception)
            {
            }
            // Localized texts looked up by key replace the designer's menu captions.
            tsmitemRealTime.Text = LanguageParse.GetContentByKey("39501");
            tsmitemFluent.Text = LanguageParse.GetContentByKey("39502");
        }

        #region//UCVideoCell_Load

        /// <summary>
        /// Runs when the control is first shown. It wires the wheel and resize handlers, sets the
        /// icons and the style colors, applies the configured mode, then subscribes to the shared
        /// network callback.
        /// </summary>
        private void UCVideoCell_Load(object sender, EventArgs e)
        {
            picBack.MouseWheel += new MouseEventHandler(panelVideo_MouseWheel);
            // Window numbers shown are one-based: CellIndex 0 shows "1"; if the index was never
            // set, the default -1 shows "0".
            this.lblWinNum.Text = (CellIndex + 1).ToString();
            picSound.ImageLocation = strCloseSoudPath;
            picCapture.ImageLocation=strCapturePath;
            picRecord.ImageLocation = strRecordPath;
            // Has effect only when oNodeModeEx and its live-view player already exist; otherwise
            // neither the player nor the menu ticks change.
            SetControlProject(LocalConfig.RunConfig.isRealtime);
            this.picBack.SizeChanged += new EventHandler(picBack_SizeChanged);
            this.picBack.ImageLocation = Application.StartupPath + "\\images\\video.png";
            this.Resize += new EventHandler(UCCell_Resize);  
            // The style config holds the size mode as a number, which is cast straight to the
            // PictureBoxSizeMode value.
            this.picBack.SizeMode = (PictureBoxSizeMode)LocalConfig.RunConfig.oUiStyleModel.BackImageSizeMode;
            this.picBack.BackColor = this.defaultBackColor;
            this.pnlTitle.BackColor = this.VideoFontBackColor;
            this.pnlTitle.BorderColor = this.BoderColor;
            this.pnlTitle.BorderSize = LocalConfig.RunConfig.oUiStyleModel.VideoFontBoderSize;
            this.pnlback.BackColor = this.defaultBackColor;
            Color color = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.VideoFontColor);
            lblWinNum.ForeColor = color;
            lblTitle.ForeColor = color;
            lblDownloadSpeed.ForeColor = color;
            // The callback is shared by every cell; the handler below keeps only events whose
            // device and channel match this cell's node.
            DataAccess.INetClient.OnEventCBCallBack += new EventCBCallBackDelegate(INetClient_OnEventCBCallBack);
        }

        /// <summary>
        /// Keeps the sound and record icons in line with notifications from the network client. The
        /// UI changes are pushed through UISync.Execute. An icon switches only when it currently
        /// shows the opposite state, so a repeated notification changes nothing.
        /// </summary>
        private void INetClient_OnEventCBCallBack(int llUserData, EventCallBackModel oEventCallBackModel)
        {
            if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.PlayAudioNotify || oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.PauseAudioNotify)
            {
                // Audio notifications carry a RequestMedia in ModelEx; devId and channelId are
                // matched against the cell's DeviceId and ChannelNum.
                RequestMedia oRequestMedia = oEventCallBackModel.ModelEx as RequestMedia;
                if (oRequestMedia != null && oNodeModeEx != null && oNodeModeEx.oDeviceInfoModel != null
                            && oNodeModeEx.oDeviceInfoModel.DeviceId == oRequestMedia.devId && oNodeModeEx.oDeviceInfoModel.ChannelNum == oRequestMedia.channelId)
                {
                    UISync.Execute(() =>
                    {
                        if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.PlayAudioNotify && picSound.ImageLocation == strCloseSoudPath)
                            {
                            picSound.ImageLocation = strOpenSoudPath;
                            }
                        if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.PauseAudioNotify && picSound.ImageLocation == strOpenSoudPath)
                        {
                            picSound.ImageLocation = strCloseSoudPath;
                        }
                    });
                }
            }

            // Record notifications carry a DeviceInfoModel in ModelEx instead and are matched on
            // DeviceId and ChannelNum.
            if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.StartLocalRecordNotify || oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.StopLocalRecordNotify)
            {
                DeviceInfoModel oDeviceInfoModel = oEventCallBackModel.ModelEx as DeviceInfoModel;
                if (oDeviceInfoModel != null && oNodeModeEx != null && oNodeModeEx.oDeviceInfoModel != null
                             && oNodeModeEx.oDeviceInfoModel.DeviceId == oDeviceInfoModel.DeviceId && oNodeModeEx.oDeviceInfoModel.ChannelNum == oDeviceInfoModel.ChannelNum)
                {
                    UISync.Execute(() =>
                    {

                        if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.StartLocalRecordNotify && picRecord.ImageLocation == strRecordPath)
                        {
                            picRecord.ImageLocation = strRecordingPath;
                        }
                        if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.StopLocalRecordNotify && picRecord.ImageLocation == strRecordingPath)
                        {
                         
                            picRecord.ImageLocation = strRecordPath;
                            // On a stop, the elapsed-time badge is hidden and the handle cleared,
                            // so StopRecord no longer tries to stop this recording.
                            btnRecording.Visible = false;
                            LocalRecordHadle = IntPtr.Zero;
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Only a picture placed by SetDisplayModel (Dock None) needs recomputing with the last
        /// video size; under Dock Fill the layout engine sizes it.
        /// </summary>
        private void UCCell_Resize(object sender, EventArgs e) {
            if (this.picBack.Dock==DockStyle.None) {
                this.SetDisplayModel(videoWidth,videoHeight);
            }
        }

        /// <summary>
        /// picSound and picRecord are compared against these exact strings to tell on from off, so
        /// every assignment and comparison must use these fields.
        /// </summary>
        private string strOpenSoudPath = Application.StartupPath + "\\images\\ico\\videoSound.png";
        private string strCloseSoudPath = Application.StartupPath + "\\images\\ico\\closeVideoSound.png";
        private string strRecordPath = Application.StartupPath + "\\images\\ico\\record.png";
        private string strRecordingPath = Application.StartupPath + "\\images\\ico\\recording.png";
        private string strCapturePath = Application.StartupPath + "\\images\\ico\\capture.png";
        private string strFluentPath = Application.StartupPath + "\\images\\ico\\fluent16.png";
        private string strRealtimePath = Application.StartupPath + "\\images\\ico\\realtime16.png";

        private void picBack_SizeChanged(object sender, EventArgs e)
        {
        }

        private void panelVideo_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 设置鼠标事件处理
        /// </summary>
        private event EventHandler<MouseEventArgs> onMouseDownEvent;
        /// <summary>
        /// Internal accessors over private events; the handlers raise them with the cell, not the
        /// inner control, as sender.
        /// </summary>
        internal event EventHandler<MouseEventArgs> OnMouseDownEvent
        {
            add
            {
                this.onMouseDownEvent += value;
            }
            remove
            {
                this.onMouseDownEvent -= value;
            }
        }

        /// <summary>
        /// The third argument is false for the move sent on MouseDown and true for the PtzStop sent
        /// on MouseUp.
        /// </summary>
        public delegate void DelegateInvokeCellPtz(int cellIndex, Utils.PtzCtrlCmd ptzCtrlCmd, bool stop);

        private event DelegateInvokeCellPtz onMouseDownEventPtz;
        internal event DelegateInvokeCellPtz OnMouseDownEventPtz
        {
            add
            {
                this.onMouseDownEventPtz += value;
            }
            remove
            {
                this.onMouseDownEventPtz -= value;
            }
        }
        /// <summary>
        /// Wired to both pnlback and picBack. A left press marks the button held, which freezes
        /// zone detection in MouseMove. A press on a chosen zone while PTZ is shown sends the move.
        /// Presses of any button are then forwarded to OnMouseDownEvent.
        /// </summary>
        private void panelVideo_MouseDown(object sender, MouseEventArgs e)
        {
            
            if (e.Button == MouseButtons.Left)
            {
                this.isMouseDown = true;
                this.isMouseUp = false;

                if (this._ptzcmd == Utils.PtzCtrlCmd.none)
                {
                    // The hand cursor marks a plain press; on an edge zone the pan cursor set by
                    // MouseMove stays.
                    this.Cursor = Cursors.Hand;
                }

                if (this.IsShowPtz)
                {
                    if (this.onMouseDownEventPtz != null && this._ptzcmd != Utils.PtzCtrlCmd.none)
                    {
                        this.isSendPtz = true;
                        this.onMouseDownEventPtz.Invoke(this.CellIndex, _ptzcmd, false);
                    }
                }
            }
            else
            {
                // Any other button clears the held state, so a right press never leaves MouseMove
                // frozen.
                this.isMouseDown = false;
                this.isMouseUp = true;
            }
           
            if (this.onMouseDownEvent != null)
            {
                this.onMouseDownEvent.Invoke(this, e);                
            }



        }



        #region//拖拉视频窗口左区域到其他区域

        /// <summary>
        /// 设置拖放事件处理
        /// </summary>
        private event EventHandler<DragEventArgs> _onDragDropEvent;
        internal event EventHandler<DragEventArgs> OnDragDropEvent
        {
            add
            {
                this._onDragDropEvent += value;
            }
            remove
            {
                this._onDragDropEvent -= value;
            }
        }


        /// <summary>
        /// The drop is forwarded with the cell as sender; what gets dropped is read and handled
        /// only by subscribers.
        /// </summary>
        private void panelVideo_DragDrop(object sender, DragEventArgs e)
        {
            if (this._onDragDropEvent != null)
            {
                this._onDragDropEvent.Invoke(this, e);
            }
        }



        /// <summary>
        /// Every drag is accepted as Copy, whatever data it carries, so a drop over the cell always
        /// reaches panelVideo_DragDrop.
        /// </summary>
        private void panelVideo_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                e.Effect = DragDropEffects.Copy;
            }
            catch (Exception)
            {
            }

        }
        #endregion

        #endregion

        #region//PanelPaint

        /// <summary>
        /// The cell has 1-pixel padding and pnlback fills the rest, so the cell's BackColor shows
        /// as a thin frame; redrawing it here keeps a selected cell framed in red after each
        /// repaint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this._isSelect)
            {
                this.DrawSelectCell();
            }
            if (this.OnWindowReSizeEvent != null)
            {
                this.OnWindowReSizeEvent.Invoke(this, e);
            }
        }
        #endregion

        #region//panelVideo_Click

        /// <summary>
        /// 设置鼠标事件处理
        /// </summary>
        public event EventHandler<EventArgs> OnMouseClickEvent;

        /// <summary>
        /// Clicks on pnlback or picBack reach subscribers with the cell as sender.
        /// </summary>
        private void panelVideo_Click(object sender, EventArgs e)
        {
            if (this.OnMouseClickEvent != null)
            {
                this.OnMouseClickEvent.Invoke(this, e);
            }
        }
        #endregion

        #region//panelVideo_DoubleClick

        /// <summary>
        /// 设置鼠标双击事件处理
        /// </summary>
        private event EventHandler<EventArgs> onMouseDoubleClickEvent;
        internal event EventHandler<EventArgs> OnMouseDoubleClickEvent
        {
            add
            {
                this.onMouseDoubleClickEvent += value;
            }
            remove
            {
                this.onMouseDoubleClickEvent -= value;
            }
        }
        /// <summary>
        /// Double clicks on pnlback or picBack reach subscribers with the cell as sender.
        /// </summary>
        private void panelVideo_DoubleClick(object sender, EventArgs e)
        {
            if (this.onMouseDoubleClickEvent != null)
            {
                this.onMouseDoubleClickEvent.Invoke(this, e);
            }
        }

        #endregion

        private event EventHandler<EventArgs> onControlEnterEvent;
        internal event EventHandler<EventArgs> OnControlEnterEvent
        {
            add
            {
                this.onControlEnterEvent += value;
            }
            remove
            {
                this.onControlEnterEvent -= value;
            }
        }

        #region//panelToolBar_Click

        private void panelToolBar_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region//panelToolBar_DoubleClick

        private void panelToolBar_DoubleClick(object sender, EventArgs e)
        {
        }
        #endregion

        #region//setPtzCMD

        /// <summary>
        /// Runs for moves over pnlback and picBack. The command is reset to none on every move, and
        /// zones are tested only while the button is up, so during a drag it stays none and each
        /// move is forwarded to OnMouseMoveEvent.
        /// </summary>
        private void panelVideo_MouseMove(object sender, MouseEventArgs e)
        {
            _ptzcmd = Utils.PtzCtrlCmd.none;
            if (this._isShowPtz)
            {
                if (!isMouseDown)
                {
                    // Edge depth is a tenth of the cell, at least 10 px: a 698x503 cell gives 69
                    // and 50, so a point at (30,20) picks LeftUp and one at (300,480) picks Down,
                    // because 480 > 503 - 50. Corners are tested before edges, so they win where
                    // two bands overlap.
                    int spcePanel = 10;
                    int nEdgeWidth = this.Size.Width / spcePanel;
                    int nEdgeHeight = this.Size.Height / spcePanel;
                    nEdgeWidth = nEdgeWidth < 10 ? 10 : nEdgeWidth;
                    nEdgeHeight = nEdgeHeight < 10 ? 10 : nEdgeHeight;
                    if (e.Location.X <= nEdgeWidth && e.Y <= nEdgeHeight)
                    {
                        this.Cursor = Cursors.PanNW;
                        _ptzcmd = Utils.PtzCtrlCmd.LeftUp;
                    }
                    else if (e.Location.X <= nEdgeWidth && e.Location.Y > this.Size.Height - nEdgeHeight)
                    {
                        this.Cursor = Cursors.PanSW;
                        _ptzcmd = Utils.PtzCtrlCmd.LeftDown;
                    }
                    else if (e.Y <= nEdgeHeight && e.Location.X > this.Size.Width - nEdgeWidth)
                    {
                        this.Cursor = Cursors.PanNE;
                        _ptzcmd = Utils.PtzCtrlCmd.RightUp;
                    }
                    else if (e.Location.Y > this.Size.Height - nEdgeHeight && e.Location.X > this.Size.Width - nEdgeWidth)
                    {
                        this.Cursor = Cursors.PanSE;
                        _ptzcmd = Utils.PtzCtrlCmd.RightDown;
                    }
                    else if (e.X <= nEdgeWidth)
                    {
                        this.Cursor = Cursors.PanWest;
                        _ptzcmd = Utils.PtzCtrlCmd.Left;
                    }
                    else if (e.Y <= nEdgeHeight)
                    {
                        this.Cursor = Cursors.PanNorth;
                        _ptzcmd = Utils.PtzCtrlCmd.Up;
                    }
                    else if (e.Location.X > this.Size.Width - nEdgeWidth)
                    {
                        this.Cursor = Cursors.PanEast;
                        _ptzcmd = Utils.PtzCtrlCmd.Right;
                    }
                    else if (e.Location.Y > this.Size.Height - nEdgeHeight)
                    {
                        this.Cursor = Cursors.PanSouth;
                        _ptzcmd = Utils.PtzCtrlCmd.Down;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                    }

                }
            }

            // Because zone detection is skipped while held, this fires for every move of a
            // left-button drag when someone has subscribed.
            if (isMouseDown && _ptzcmd == Utils.PtzCtrlCmd.none&&this._onMouseMoveEvent!=null) {
                this._onMouseMoveEvent.Invoke(this,(EventArgs)e);
            }
        }
        #endregion

        #region//DrawSelectCell

        /// <summary>
        /// 画框
        /// </summary>
        private void DrawSelectCell()
        {
            // Red when selected, the configured border color otherwise; the frame is the cell's
            // own padding showing around pnlback.
            if (this._isSelect)
            {
                this.BackColor = Color.Red;
            }
            else
            {
                this.BackColor = this.BoderColor;
            }
        }
        #endregion

        #region//panelVideo_SizeChanged

        private void panelVideo_SizeChanged(object sender, EventArgs e)
        {
        }

        #endregion

        private void _liveViewObj_OnUpdateToolBarCameraInfo(string info)
        {
            if (this.InvokeRequired)
            {
                _updateCameraInfo updateCameraInfo = new _updateCameraInfo(_liveViewObj_OnUpdateToolBarCameraInfo);
                this.Invoke(updateCameraInfo, new object[] { info });
            }
        }

        private void _playbackObj_OnUpdateToolBarCameraInfo(string info)
        {
            if (this.InvokeRequired)
            {
                _updateCameraInfo updateCameraInfo = new _updateCameraInfo(_liveViewObj_OnUpdateToolBarCameraInfo);
                this.Invoke(updateCameraInfo, new object[] { info });
            }
        }

        #region//鼠标事件

        private void panelVideo_MouseLeave(object sender, EventArgs e)
        {
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
        }

        private void panelVideo_MouseUp(object sender, MouseEventArgs e)
        {
        }

        #region//panelVideo_MouseHover

        /// <summary>
        /// 设置鼠标悬浮到Panle上的事件处理
        /// </summary>
        private event EventHandler<EventArgs> _onMouseHoverEvent;
        internal event EventHandler<EventArgs> OnMouseHoverEvent
        {
            add
            {
                this._onMouseHoverEvent += value;
            }
            remove
            {
                this._onMouseHoverEvent -= value;
            }
        }

        /// <summary>
        /// Hovering over pnlback or picBack reaches subscribers with the cell as sender.
        /// </summary>
        private void panelVideo_MouseHover(object sender, EventArgs e)
        {

            if (this._onMouseHoverEvent != null)
            {
                this._onMouseHoverEvent.Invoke(this, e);
            }

        }

        /// <summary>
        /// 单元格鼠标抬起处理
        /// </summary>
        private event EventHandler<EventArgs> _onMouseUpEvent;
        internal event EventHandler<EventArgs> OnMouseUpEvent
        {
            add
            {
                this._onMouseUpEvent += value;
            }
            remove
            {
                this._onMouseUpEvent -= value;
            }
        }

        
        /// <summary>
        /// 单元格鼠标移动处理事件
        /// </summary>
        private event EventHandler<EventArgs> _onMouseMoveEvent;
        internal event EventHandler<EventArgs> OnMouseMoveEvent
        {
            add
            {
                this._onMouseMoveEvent += value;
            }
            remove
            {
                this._onMouseMoveEvent -= value;
            }
        }
        private void lblSnapPic_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void lblSnapPic_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired as MouseUp for both pnlback and picBack; other buttons are ignored because
        /// MouseDown already cleared the held state for them.
        /// </summary>
        private void lblSnapPic_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
                isMouseUp = true;
                // After any drag _ptzcmd is none, so the cursor resets; a press and release with
                // no move between them leaves the pan cursor of that zone.
                if (this._ptzcmd == Utils.PtzCtrlCmd.none)
                {
                    this.Cursor = Cursors.Default;
                }

                if (this.IsShowPtz)
                {
                    // The stop goes out only when the matching press sent a move, and isSendPtz is
                    // cleared so a second release does not repeat it.
                    if (this.onMouseDownEventPtz != null && this.isSendPtz)
                    {
                        this.onMouseDownEventPtz.Invoke(this.CellIndex, Utils.PtzCtrlCmd.PtzStop, true);
                        this.isSendPtz = false;
                    }
                }


                if (this._onMouseUpEvent != null)
                {
                    this._onMouseUpEvent.Invoke(this, e);
                }
            }
        }

        private void lblSnapPic_MouseLeave(object sender, EventArgs e)
        {
        }

        private void lblSnapPic_MouseEnter(object sender, EventArgs e)
        {
        }
        #endregion

        private void lblClose_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void lblClose_MouseHover(object sender, EventArgs e)
        {
        }

        private void lblClose_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void lblClose_MouseLeave(object sender, EventArgs e)
        {
        }

        private void lblClose_MouseEnter(object sender, EventArgs e)
        {
        }
        #endregion


        #region//改变状态（红框，视频播放窗格）

        private void panelVideo_MouseEnter(object sender, EventArgs e)
        {
        }

        private void panelToolBar_MouseEnter(object sender, EventArgs e)
        {
        }
        #endregion

        #region//设置 字段 及 执行相应的操作

        /// <summary>
        /// 设置窗口标题
        /// </summary>
        /// <param name="title"> title </param>
        public void SetTitle(string title)
        {
            this.lblTitle.Text = title;
        }

        /// <summary>
        /// 下载速度
        /// </summary>
        /// <param name="strSpeed">具体速度单位,由外部方法确认</param>
        public void SetDownloadSpeed(string strSpeed) {
            // Any status other than None counts as playing: the speed text is shown and the sound,
            // record and capture icons are made visible. CellStatus None clears the text and hides
            // all four icons.
            if(this.CellStatus!=Utils.CellStatus.None)
            {
                this.lblDownloadSpeed.Text =strSpeed;
                if (!picSound.Visible) {
                    picSound.Visible = true;
                }
                if (!picRecord.Visible) {
                    picRecord.Visible = true;
                }
                if (!picCapture.Visible) {
                    picCapture.Visible = true;
                }
                // One-time setup of the mode icon; isFluent is not cleared in the None branch, so
                // it stays done for later calls.
                if (!isFluent) {
                    picFluent.Visible = true;
                    isFluent = true;
                    SetControlProject(LocalConfig.RunConfig.isRealtime);
                }
            }
            else
            {
                lblDownloadSpeed.Text ="";
                picSound.Visible = false;
                picRecord.Visible = false;
                picCapture.Visible = false;
                picFluent.Visible = false;
            }
        }

        public void SetBackUrl(string imgUrl)
        {
            picBack.ImageLocation = imgUrl;
        }

        /// <summary>
        /// pnlTitle's visibility decides, in SetDisplayModel, whether the picture is placed below
        /// the bar or from the top edge.
        /// </summary>
        public void ShowToolBar(bool nShow)
        {
            isShowTool = nShow;
            pnlTitle.Visible = nShow;
        }

        public void SetBackColor(Color backColor)
        {
        }

        /// <summary>
        /// A null cursor shows the default one.
        /// </summary>
        public void SetCursor(Cursor cursor)
        {
            if (null == cursor)
            {
                this.Cursor = Cursors.Default;
            }
            else
            {
                this.Cursor = cursor;
            }
            _zoomCursor = cursor;
        }

        public void EnableLocalRecord(bool isRecord)
        {
        }

        public bool IsGateCreate
        {
            get
            {
                return _isGateCreate;
            }
            set
            {
                _isGateCreate = value;
            }
        }

        private bool _isUnUsed = true;

        /// <summary>
        /// Held-button state from MouseDown and MouseUp; isMouseDown freezes edge-zone detection
        /// and enables drag forwarding in MouseMove.
        /// </summary>
        bool isMouseUp = true;
        bool isMouseDown=false;


        /// <summary>
        /// 是否显示PTZ光标
        /// </summary>
        public bool IsShowPtz {
            get {
                return _isShowPtz;
            }
            // Writing the flag also rebuilds the zone list from picBack's current size, so set it
            // after the picture has its final size.
            set {
                this._isShowPtz = value;
                SetRec();
            }
        }
        /// <summary>
        /// Each zone side is a fifth of picBack's width or height, capped at 30: a 694x475 picture
        /// gives 30 by 30 zones, and a 100x80 one gives 20 by 16. Middle zones are centred, e.g. x
        /// = (694 - 30) / 2 = 332. All eight are built before any Add, so an exception while
        /// building leaves the list empty.
        /// </summary>
        private void SetRec() {
            try {
                if (!IsShowPtz) {
                    return;
                }
                this.ListRectangle.Clear();
                int size = picBack.Width / 5;
                int nZoneHeight = picBack.Height / 5;
                size = size > 30 ? 30 : size;
                nZoneHeight = nZoneHeight > 30 ? 30 : nZoneHeight;
                //cursor style for up left corner
                var s1 = rectLeftUp;
                //cursor style for up middle corner
                var s2 = new CursorRectangle() { rec = new Rectangle((picBack.Width - size) / 2, 0, size, nZoneHeight), cur = rectUp.cur, ptzcmd = rectUp.ptzcmd };
                //cursor style for up right corner
                var s3 = new CursorRectangle() { rec = new Rectangle(picBack.Width - size, 0, size, nZoneHeight), cur = rectRightUp.cur, ptzcmd = rectRightUp.ptzcmd };
                //cursor style for left middle corner
                var s4 = new CursorRectangle() { rec = new Rectangle(0, (picBack.Height - nZoneHeight) / 2, size, nZoneHeight), cur = rectLeft.cur, ptzcmd = rectLeft.ptzcmd };
                //cursor style for right middle corner
                var s5 = new CursorRectangle() { rec = new Rectangle(picBack.Width - size, (picBack.Height - nZoneHeight) / 2, size, size), cur = rectRight.cur, ptzcmd = rectRight.ptzcmd };
                //cursor style for left down corner
                var s6 = new CursorRectangle() { rec = new Rectangle(0, (picBack.Height - nZoneHeight), size, size), cur = rectLeftDown.cur, ptzcmd = rectLeftDown.ptzcmd };
                //cursor style for middle down corner
                var s7 = new CursorRectangle() { rec = new Rectangle((picBack.Width - size) / 2, (picBack.Height - nZoneHeight), size, size), cur = rectDown.cur, ptzcmd = rectDown.ptzcmd };
                //cursor style for right down corner
                var s8 = new CursorRectangle() { rec = new Rectangle(picBack.Width - size, picBack.Height - size, size, size), cur = rectRightDown.cur, ptzcmd = rectRightDown.ptzcmd };

                // s1 is the rectLeftUp instance itself, not a copy, so later changes to that
                // field's object show in the list.
                this.ListRectangle.Add(s1);
                this.ListRectangle.Add(s2);
                this.ListRectangle.Add(s3);
                this.ListRectangle.Add(s4);
                this.ListRectangle.Add(s5);
                this.ListRectangle.Add(s6);
                this.ListRectangle.Add(s7);
                this.ListRectangle.Add(s8);
            } catch (Exception) {
            }

        }
        private void InitCursorImage() {
        }

        public bool _isUsed
        {
            get ;set;
        }
        /// <summary>
        /// Wraps the auto-property _isUsed; CloseVideo sets it back to false.
        /// </summary>
        public bool IsUsed
        {
            get
            {
                return _isUsed;
            }
            set
            {
                _isUsed = value;
            }
        }
        bool _isSelect = false;
        bool _isUserFullWindows = false;
        bool _isUserSetRecord = false;

        public bool isUserSetRecord {
            get {
                return _isUserSetRecord;
            }
            set {
                _isUserSetRecord = value;
            }
        }
        public bool isUserFullWindows {
            get {
                return _isUserFullWindows;
            }
            set {
                _isUserFullWindows = value;
            }
        }
        /// <summary>
        /// 设置成选中Cell
        /// </summary>
        /// <param name="nSelect"> true 为选中</param>
        public bool IsSelect
        {
            // Recolors the frame at once; OnPaint repeats the red color on later repaints while
            // the cell stays selected.
            set
            {
                this._isSelect = value;
                this.DrawSelectCell();
            }
            get
            {
                return _isSelect;
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        public void CloseVideo() {
            // Called off the UI thread, it re-runs itself through Invoke and returns, so the body
            // below always runs on the UI thread, once.
            if (this.InvokeRequired) {
                CloseVideoDelegate cv = new CloseVideoDelegate(CloseVideo);
                this.Invoke(cv);
                return;
            }
            string appStartPath = Application.StartupPath + "\\video.jpg";
            // The optional video.jpg goes into BackgroundImage, not Image, and the cell is then
            // marked unused; CellStatus is left as it was.
            if (File.Exists(appStartPath)) {
                picBack.BackgroundImage = Image.FromFile(appStartPath);
            }
            StopSound();
            picBack.Refresh();
            this._isUsed= false;
        }

        /// <summary>
        /// 返回当前控件
        /// </summary>
        /// <returns> 返回控件</returns>
        public Control GetControl()
        {
            return this;
        }
        public Rectangle VideoRectangle {
            get {
                return this._videoRectangle;
            }
        }
        public Point Point {
            get {
                return this._point;
            }
        }
        Rectangle _videoRectangle = new Rectangle();
        Point _point = new Point();
        Utils.CellStatus _cellStatus=Utils.CellStatus.None;
        /// <summary>
        /// 单元格状态
        /// </summary>
        public Utils.CellStatus CellStatus
        {
            get {
                return _cellStatus;
            }
            // The not-activated label is hidden first, so only the NotActivation branch leaves it
            // showing.
            set {
                lblNotActivation.Visible =false;
                this._cellStatus = value;
                // Entering live view or playback drops the placeholder, switches to the video
                // colors and applies the configured mode. It then restores the sound icon from the
                // audio pool and the record icon from an existing live-view record, so a cell
                // opened on a channel already playing audio or recording shows that state.
                if (this._cellStatus == Utils.CellStatus.LiveViewing || this._cellStatus == Utils.CellStatus.Playbacking)
                {
                    picBack.ImageLocation = null;
                    picBack.Image = null;
                    picBack.Refresh();
                    this.pnlback.BackColor = this.VideoBackColor;
                    this.picBack.BackColor = this.VideoBackColor;
                    this.pnlTitle.BackColor = this.VideoFontBackColor;
                    SetControlProject(LocalConfig.RunConfig.isRealtime);
                    // With no title border configured, the bar takes the video background so it
                    // merges with the picture.
                    if (LocalConfig.RunConfig.oUiStyleModel.VideoFontBoderSize <= 0)
                    {
                        this.pnlTitle.BackColor = this.VideoBackColor;
                    }
                    if(oNodeModeEx!=null&& oNodeModeEx.oDeviceInfoModel!=null) {
                        DeviceInfoModel oDeviceInfoModel = AudioConsumerDataPool.GetModelbyId(oNodeModeEx.oDeviceInfoModel.DeviceId, oNodeModeEx.oDeviceInfoModel.ChannelNum);
                        if (oDeviceInfoModel != null && oDeviceInfoModel.isPlayAudio)
                        {
                            picSound.ImageLocation = strOpenSoudPath;
                        }
                        Player oPlayer = PlayerDataPool.GetPlayer(Player.StreamType.LiveView, oNodeModeEx.oDeviceInfoModel.DeviceId, oNodeModeEx.oDeviceInfoModel.ChannelNum, oNodeModeEx.oDeviceInfoModel.nStreamType);
                        // Taken only while the icon shows idle and the live player has both a
                        // record object and a non-zero record handle; the path is copied so the
                        // later saved-file notice can show it.
                        if (oPlayer != null &&picRecord.ImageLocation == strRecordPath && oPlayer.bRecordMp4 != null && oPlayer.LocalRecordHadle != IntPtr.Zero)
                        {
                            picRecord.ImageLocation = strRecordingPath;
                            recordFilePath = oPlayer.bRecordMp4.recordFilePath;
                        }
    

                    }
                    

                } 
                else if(this._cellStatus == Utils.CellStatus.PlayFail)
                {
                }
                else if (this._cellStatus == Utils.CellStatus.NotActivation)
                {
                    this.lblNotActivation.Visible =true;
                }

            else
                {
                    // Every other status (None and any not listed) restores the placeholder and
                    // default colors and stops sound. Dock Fill undoes SetDisplayModel's manual
                    // placement, and the record icon returns to idle.
                    picBack.ImageLocation = Application.StartupPath + "\\images\\video.png";
                picBack.Dock = DockStyle.Fill;
                this.pnlback.BackColor = this.defaultBackColor;
                    this.picBack.BackColor = this.defaultBackColor;
                    this.pnlTitle.BackColor = this.VideoFontBackColor;
                    StopSound();
                picRecord.ImageLocation = strRecordPath;
                }


            }
        }

        /// <summary>
        /// 该单元格序号
        /// </summary>
        public short CellIndex
        {
            set
            {
                this._cellIndex = value;
            }
            get
            {
                return this._cellIndex;
            }
        }
        /// <summary>
        /// -1 until the grid sets the index; Load shows CellIndex + 1 as the window number.
        /// </summary>
        private short _cellIndex = -1;
        #endregion

        #region item点击事件

        private void MasterStreamMenuItem_Click(object sender, EventArgs e) {


        }



        /// <summary>
        /// Last path passed to ShowFileMsg, shared by snapshot and recording notices; the notice
        /// buttons read it when clicked, so the newest notice's path wins.
        /// </summary>
        private string _snapPictureFullPath = string.Empty;
        #endregion








        #region 本地录制

        /// <summary>
        /// Non-zero only while a recording this cell started in LocalRecordVideo is running;
        /// cleared by that method's stop branch and by a StopLocalRecordNotify for this channel.
        /// </summary>
        private IntPtr LocalRecordHadle = IntPtr.Zero;
        private string recordFilePath = "";
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and may touch the badge directly.
        /// </summary>
        Timer LocalRecordTimer = new Timer();
        public event EventHandler<EventArgs> OnBtnRecordingClick;
        /// <summary>
        /// Called after a record handle has been obtained. Each call subscribes Tick again and the
        /// stop branch of LocalRecordVideo removes it once, so starts and stops must come in pairs
        /// to keep a single handler.
        /// </summary>
        public void StartRecord() {
            isLocalRecording = true;
            RecordStartTime = DateTime.Now;
            LocalRecordTimer.Interval = 1000;
            btnRecording.Visible = true;
            LocalRecordTimer.Tick += LocalRecordTimer_Tick; ;
            LocalRecordTimer.Start();
            picRecord.ImageLocation = strRecordingPath;
        }
        DateTime RecordStartTime = DateTime.Now;
        /// <summary>
        /// The badge advances only while the speed label shows traffic, but the start time is never
        /// shifted, so after a gap it jumps to the full elapsed time: 75 s after start it passes 75
        /// to SecToHhms.
        /// </summary>
        private void LocalRecordTimer_Tick(object sender, EventArgs e) {
            if (this.lblDownloadSpeed.Text != "0 kb/s" && this.lblDownloadSpeed.Text != "") {
                int x = (int)(DateTime.Now - RecordStartTime).TotalSeconds;
                btnRecording.Text = Client.Comm.Utils.SecToHhms(x);
            }

        }

        /// <summary>
        /// Acts only for a recording this cell started. LocalRecordVideo picks start or stop from
        /// picRecord's image, so this stops only while the icon shows recording.
        /// </summary>
        public void StopRecord() {
            if (LocalRecordHadle != IntPtr.Zero) {
                LocalRecordVideo();
            }

        }
        #endregion




        private void btnRecording_Click(object sender, EventArgs e) {
        }
        public bool isLocalRecording = false;
        private bool isShowTool;

        /// <summary>
        /// The device node bound to this cell. Most methods require it and its oDeviceInfoModel to
        /// be non-null and otherwise do nothing.
        /// </summary>
        public  NodeModeEx oNodeModeEx;
        public bool isRealVideoSize = false;
        int videoWidth = 0;
        int videoHeight = 0;

        /// <summary>
        /// Fits a width x height video into the cell below the title bar, keeping its aspect ratio.
        /// A zero width or height returns to Dock Fill; the last non-zero size is kept for Resize.
        /// Example: cell 698x503 with a 24-pixel bar and 1920x1080 video: xRate 0.364 &lt; yRate
        /// 0.444, so the picture is 698x392 at top (503-24-392)/2+24 = 67, left 0.
        /// </summary>
        public void SetDisplayModel(int width , int height)
        {

            if (width != 0 && height != 0)
            {
                videoWidth = width;
                videoHeight = height;
                this.picBack.Dock = DockStyle.None;
                this.picBack.Size = GetSize(width, height);
                double xRate = Convert.ToDouble(this.Width) / width;
                double yRate = Convert.ToDouble(this.Height- this.pnlTitle.Height) / height;
                // A taller-than-needed area (xRate larger) letterboxes sideways: a 640x480 source
                // gets 638x479 at left (698-638)/2 = 30, top 24.
                if (xRate > yRate)
                {
                    this.picBack.Left = (this.Width - this.picBack.Width) / 2;
                        if (pnlTitle.Visible)
                        {
                            this.picBack.Top = this.pnlTitle.Height;
                        }
                        else
                        {
                            this.picBack.Top = 0;
                        }
                   
                }
                else
                {
                    if (pnlTitle.Visible)
                    {
                        this.picBack.Top = (this.Height - this.pnlTitle.Height - this.picBack.Height) / 2 + this.pnlTitle.Height;
                    }
                    else
                    {
                        this.picBack.Top = (this.Height - this.pnlTitle.Height-this.picBack.Height) / 2;
                    }
                    this.picBack.Left = 0;
                }
                this.isRealVideoSize = true;
            }
            else
            {
                this.isRealVideoSize = false;
                this.picBack.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Starts from the cell size and replaces one side. If width is the tighter fit, height =
        /// Width*h/w; otherwise width = area height*w/h and height = area height. Integer division
        /// truncates, e.g. 698*1080/1920 = 392.
        /// </summary>
        private Size GetSize(int sourceWidth,int sourceHeight)
        {
            Size size = this.Size;
            double xRate = Convert.ToDouble(this.Width) / sourceWidth;
            double yRate = Convert.ToDouble(this.Height - this.pnlTitle.Height) / sourceHeight;
            if (xRate > yRate)
            {
                size.Width = (this.Height-this.pnlTitle.Height) * sourceWidth / sourceHeight;
                size.Height = this.Height-this.pnlTitle.Height;
            }
            else
            {
                size.Height = this.Width * sourceHeight / sourceWidth;
            }
            return size;
        }
        #region 声音处理

        /// <summary>
        /// The icon image holds the state: the closed icon means turn sound on, any other image
        /// means turn it off.
        /// </summary>
        private void picSound_Click(object sender, EventArgs e) {
            if (picSound.ImageLocation == strCloseSoudPath) {
                StartSound(true);
            } else {
                StopSound();
            }
        }
        /// <summary>
        /// Recording start calls this with false: if sound is already on it stays on, otherwise
        /// audio is requested but local PCM playback is set paused. An existing audio entry in the
        /// pool is resumed or paused through PauseCustomerByDevId; without one, StartListenIn opens
        /// it. The server code falls back to szIDNO when the node has none.
        /// </summary>
        private void StartSound(bool isPlay) {
            if (oNodeModeEx != null) {
                if (!isPlay && picSound.ImageLocation == strOpenSoudPath) {
                    isPlay = true;
                }
                oNodeModeEx.oDeviceInfoModel.isPlayAudio = isPlay;
                //播放音频
                DeviceInfoModel oDeviceInfoModel = AudioConsumerDataPool.GetModelbyId(oNodeModeEx.oDvsModel.szIDNO, oNodeModeEx.oDeviceInfoModel.ChannelNum);
                if (oDeviceInfoModel != null) {
                    //关闭或开始声音
                        DataAccess.INetClient.PauseCustomerByDevId(oDeviceInfoModel.DeviceId, oDeviceInfoModel.ChannelNum, "", false, isPlay, oNodeModeEx.oDeviceInfoModel.ServerCode);

                } else {
                    AudioPlayerId = DataAccess.INetClient.StartListenIn(oNodeModeEx.oDeviceInfoModel);
                }
                string serverCode = oNodeModeEx.oDvsModel.szIDNO;
                if (!FunctionEx.IsNullOrEmpty(oNodeModeEx.oDeviceInfoModel.ServerCode)) {
                    serverCode = oNodeModeEx.oDeviceInfoModel.ServerCode;
                }
                PcmPlayerList.SetPcmPlayerPause(serverCode, oNodeModeEx.oDeviceInfoModel.ChannelNum, !isPlay);
                if (isPlay) {
                    picSound.ImageLocation = strOpenSoudPath;
                } else {
                    picSound.ImageLocation = strCloseSoudPath;
                }

            }
        }
        /// <summary>
        /// Turns audio off for the whole channel. It clears isPlayAudio on every player found,
        /// including those in other windows, and pauses every PCM player. Each PCM pause queues a
        /// PauseAudioNotify so the other cells' handlers switch their icons. Players and PCM
        /// players are looked up by szIDNO, then by ServerCode when that gives none and a server
        /// code exists.
        /// </summary>
        private void StopSound() {
            
            if (oNodeModeEx != null && oNodeModeEx.oDeviceInfoModel != null) {
                List<Player> lstPlayer = PlayerDataPool.GetPlayerByChannelId(oNodeModeEx.oDvsModel.szIDNO, oNodeModeEx.oDeviceInfoModel.ChannelNum);
                if (!FunctionEx.IsNullOrEmpty(oNodeModeEx.oDeviceInfoModel.ServerCode)) {
                    if (lstPlayer==null ||  lstPlayer.Count()==0 ) {
                        lstPlayer = PlayerDataPool.GetPlayerByChannelId(oNodeModeEx.oDeviceInfoModel.ServerCode, oNodeModeEx.oDeviceInfoModel.ChannelNum);
                    }
                }
                if (lstPlayer!=null) {
                    foreach (Player player in lstPlayer) {
                        if (player!=null)
                        player.oDeviceInfoModel.isPlayAudio = false;
                    
                        if (player.OtherWinPlayerList != null) {
                            foreach (Player OtherWinPlayer in player.OtherWinPlayerList) {
                                OtherWinPlayer.oDeviceInfoModel.isPlayAudio = false;
                            }
                        }
                    }
                }
                List<PcmPlayer> lstPcmPlayer = PcmPlayerList.GetListbyId(oNodeModeEx.oDvsModel.szIDNO, oNodeModeEx.oDeviceInfoModel.ChannelNum);
                if (!FunctionEx.IsNullOrEmpty(oNodeModeEx.oDeviceInfoModel.ServerCode)) {
                    if (lstPcmPlayer==null ||  lstPcmPlayer.Count()==0) {
                        lstPcmPlayer = PcmPlayerList.GetListbyId(oNodeModeEx.oDeviceInfoModel.ServerCode, oNodeModeEx.oDeviceInfoModel.ChannelNum);
                    }
                }
                foreach (PcmPlayer pcmplayer in lstPcmPlayer) {
                    pcmplayer.isPause = true;
                    RequestMedia oRequestMedia = new RequestMedia() {
                        devId = oNodeModeEx.oDvsModel.szIDNO,
                        channelId = oNodeModeEx.oDeviceInfoModel.ChannelNum,
                        kind = "audio",
                        streamType = StreamMediaType.LiveView
                    };
                    EventCallBackModel oEventCallBackModel = new EventCallBackModel() {
                        bEventCallBackModelType = EventCallBackModelType.PauseAudioNotify,
                        ErrorInfo = ErrorInfo.Succeed,
                        ModelEx =(object)oRequestMedia
                    };
                    EventCallBackModelDataPool.Enqueue(oEventCallBackModel);
                }
                //判断是否录像中或预览中
                //关闭正在播放的声音
                if (!PlayerDataPool.ExistRecording(oNodeModeEx.oDvsModel.szIDNO, oNodeModeEx.oDeviceInfoModel.ChannelNum)) {
                    DataAccess.INetClient.PauseCustomerByDevId(oNodeModeEx.oDvsModel.szIDNO, oNodeModeEx.oDeviceInfoModel.ChannelNum, "", true, false, oNodeModeEx.oDeviceInfoModel.ServerCode);
                }
                picSound.ImageLocation = strCloseSoudPath;
            }

        }

        /// <summary>
        /// Hover enlarges the icon from 16 to 20 px; Location is unchanged, so it grows to the
        /// right and down.
        /// </summary>
        private void picSound_MouseEnter(object sender, EventArgs e) {
            this.picSound.Size = new Size(20, 20);
        }

        private void picSound_MouseLeave(object sender, EventArgs e) {
            this.picSound.Size = new Size(16, 16);
        }
        #endregion



        /// <summary>
        /// Saves a snapshot to DevSourcePath\&lt;day as yyyyMMdd&gt;\images\&lt;szIDNO&gt;,
        /// creating the folder if needed, using the file name from GetRecordFileName. The notice
        /// appears only when CapturePicture reports success.
        /// </summary>
        private void picCapture_Click(object sender, EventArgs e) {
            if(oNodeModeEx!=null) {
                string fileFullPath = LocalConfig.RunConfig.DevSourcePath + "\\" + DateTime.Now.ToString("yyyyMMdd") + "\\images\\" + oNodeModeEx.oDvsModel.szIDNO;
                if (!Directory.Exists(fileFullPath)) {
                    Directory.CreateDirectory(fileFullPath);
                }
                string pictureName = Client.Comm.Utils.GetRecordFileName(oNodeModeEx.oDvsModel.szIDNO, "jpg");
                string picFullPath = fileFullPath + "\\" + pictureName;
                if (DataAccess.INetClient.CapturePicture(picFullPath, oNodeModeEx.oDeviceInfoModel.VideoPlayHandle)) {
                    ShowFileMsg(picFullPath, false);
                }
            }            
        }

        private void picCapture_MouseEnter(object sender, EventArgs e) {
            this.picCapture.Size = new Size(20, 20);
        }

        private void picCapture_MouseLeave(object sender, EventArgs e) {
            this.picCapture.Size = new Size(16, 16);
        }



        /// <summary>
        /// A click while recording also sets the public isStopAutoRecord flag before
        /// LocalRecordVideo takes its stop branch.
        /// </summary>
        private void picRecord_Click(object sender, EventArgs e) {
            if (picRecord.ImageLocation == strRecordingPath) {
                isStopAutoRecord = true;
            }
            LocalRecordVideo();
        }
        public bool isStopAutoRecord = false;
        /// <summary>
        /// Toggles local recording of the live-view stream from picRecord's image. An idle icon
        /// means start; the recording icon means stop. Nothing happens without a node or a
        /// live-view player for its device, channel and stream type.
        /// </summary>
        public void LocalRecordVideo() {
            if (oNodeModeEx != null && oNodeModeEx.oDeviceInfoModel != null) {
                //本地录制
                Player oPlayer = PlayerDataPool.GetPlayer(Player.StreamType.LiveView, oNodeModeEx.oDeviceInfoModel.DeviceId, oNodeModeEx.oDeviceInfoModel.ChannelNum, oNodeModeEx.oDeviceInfoModel.nStreamType);
                if (oPlayer != null) {
                    if (picRecord.ImageLocation == strRecordPath) {
                        //正在录制不允许再次录制
                        if (oPlayer.bRecordMp4 != null && oPlayer.LocalRecordHadle != IntPtr.Zero) {
                            this.picRecord.ImageLocation = strRecordingPath;
                        } else {
                            string path = LocalConfig.RunConfig.DevSourcePath + "\\" + DateTime.Now.ToString("yyyyMMdd") + "\\LocalRecord\\" + oPlayer.oDeviceInfoModel.DeviceId;
                            if (!Directory.Exists(path)) {
                                Directory.CreateDirectory(path);
                            }
                            string recordName = Client.Comm.Utils.GetRecordFileName(oNodeModeEx.oDvsModel.szIDNO, "mp4");
                            recordFilePath = path + "\\" + recordName;
                            DeviceInfoModel oDeviceInfoModel=Client.Comm.Utils.DvsModel2DeviceInfoModel(oNodeModeEx.oDvsModel);
                            LocalRecordHadle =DataAccess.INetClient.StartLocalRecord(oDeviceInfoModel, oNodeModeEx.oDeviceInfoModel.VideoPlayHandle, recordFilePath);
                            // A zero handle means the start failed, so neither audio nor the
                            // timer, badge or icon changes.
                            if (LocalRecordHadle != IntPtr.Zero) {
                                StartSound(false);
                                StartRecord();
                            }



                        }
                    } else {
                        DataAccess.INetClient.StopLocalRecord(oNodeModeEx.oDvsModel.szIDNO, oNodeModeEx.oDeviceInfoModel.ChannelNum, oNodeModeEx.oDeviceInfoModel.nStreamType);
                        // With sound shown as off, the audio consumer is paused again, since it
                        // was only kept running for the recording.
                        if (picSound.ImageLocation == strCloseSoudPath) {
                            DataAccess.INetClient.PauseCustomerByDevId(oNodeModeEx.oDvsModel.szIDNO, oNodeModeEx.oDeviceInfoModel.ChannelNum, "", true, false, oNodeModeEx.oDeviceInfoModel.ServerCode);
                        }
                        LocalRecordHadle = IntPtr.Zero;
                        // The timer handler is removed and the timer stopped, the badge hidden,
                        // the icon reset, and the saved-file notice shown for recordFilePath.
                        UISync.Execute(() => 
                        {
                            if (LocalRecordTimer != null) {
                                LocalRecordTimer.Tick -= LocalRecordTimer_Tick;
                                LocalRecordTimer.Stop();
                            }
                            btnRecording.Visible = false;
                            isLocalRecording = false;                              
                            this.picRecord.ImageLocation = strRecordPath;                             
                            ShowFileMsg(recordFilePath, true);                                
                        });
                    }
                }
            }
        }


        private void picRecord_MouseEnter(object sender, EventArgs e) {
            this.picRecord.Size = new Size(20, 20);
        }

        private void picRecord_MouseLeave(object sender, EventArgs e) {
            this.picRecord.Size = new Size(16, 16);
        }
        /// <summary>
        /// Shows a 220x120 notice naming the file; the heading key differs for recordings and
        /// snapshots. The path is stored first because both notice buttons read it later.
        /// </summary>
        public void ShowFileMsg(string picFullPath,bool isRecord) {
            _snapPictureFullPath = picFullPath;
            string msg = LanguageParse.GetContentByKey("24010");
            if (isRecord) {
                msg = LanguageParse.GetContentByKey("27066");
            }
            NotifyWindow snapNotifyWindow = new NotifyWindow(String.Format(LanguageParse.GetContentByKey("39773") + "：{0}...", picFullPath), msg);
            snapNotifyWindow.SetDimensions(220, 120);
                snapNotifyWindow.ViewClicked += snapNotifyWindow_ViewClicked;
                snapNotifyWindow.OpenFile += snapNotifyWindow_OpenFile;
            snapNotifyWindow.Notify(this);
        }
        /// <summary>
        /// 本地抓图 查看图片所在文件夹点击响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void snapNotifyWindow_ViewClicked(object sender, EventArgs e) {
           
            // Opens Explorer with the file selected; the path is quoted so spaces survive.
            Process.Start("Explorer.exe", "/select,\"" + _snapPictureFullPath + "\"");
        }
        /// <summary>
        /// 本地抓图 查看图片点击响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void snapNotifyWindow_OpenFile(object sender, EventArgs e) {
            // Opens the file with its default shell program; an empty path is skipped and any
            // failure is ignored.
            try {
                if (!(_snapPictureFullPath == string.Empty)) {
                    Process.Start(_snapPictureFullPath);
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Opens the mode menu just below the mode icon.
        /// </summary>
        private void picFluent_Click(object sender, EventArgs e) {
            Point vPoint = this.PointToScreen(picFluent.Location);
            vPoint.Y = vPoint.Y + picFluent.Height;
            contextMenuStripRealTime.Show(vPoint);
        }
        /// <summary>
        /// Mode code 0 is realtime and 1 is fluent, the same coding as
        /// LocalConfig.RunConfig.isRealtime.
        /// </summary>
        private void tsmitemRealTime_Click(object sender, EventArgs e) {//实时性好
            isFluent = true;
            SetControlProject(0);
        }

        private void tsmitemFluent_Click(object sender, EventArgs e) {//流畅性好
            isFluent = true;
            SetControlProject(1);
        }
        /// <summary>
        /// The mode goes to the live-view player for the node's device, channel and stream type;
        /// without that player, neither the player nor the menu ticks change.
        /// </summary>
        private void SetControlProject(int realTime) {
            if (oNodeModeEx != null && oNodeModeEx.oDeviceInfoModel != null) {
                Player oPlayer = PlayerDataPool.GetPlayer(Player.StreamType.LiveView, oNodeModeEx.oDeviceInfoModel.DeviceId, oNodeModeEx.oDeviceInfoModel.ChannelNum, oNodeModeEx.oDeviceInfoModel.nStreamType);
                if (oPlayer != null) {
                    oPlayer.SetControlProject(realTime);
                    setUiRealTime(realTime);
                }
            }
        }
        /// <summary>
        /// Any non-zero code is treated as fluent. The chosen item is checked and blue, the other
        /// unchecked and black; the icon changes only if its file exists.
        /// </summary>
        private void setUiRealTime(int realTime) {
            if (realTime == 0) {
                tsmitemRealTime.Checked = true;
                tsmitemRealTime.ForeColor = Color.Blue;
                tsmitemFluent.Checked = false;
                tsmitemFluent.ForeColor = Color.Black;
                if (File.Exists(strRealtimePath)) {
                    picFluent.ImageLocation = strRealtimePath;
                }
            } else {
                tsmitemFluent.Checked = true;
                tsmitemFluent.ForeColor = Color.Blue;
                tsmitemRealTime.Checked = false;
                tsmitemRealTime.ForeColor = Color.Black;
                if (File.Exists(strFluentPath)) {
                    picFluent.ImageLocation = strFluentPath;
                }
            }

        }
        /// <summary>
        /// Id returned by StartListenIn when StartSound had to open audio itself.
        /// </summary>
        IntPtr AudioPlayerId= IntPtr.Zero;
    }
}
