/*
 * A user control that lays out a fixed pool of UCCell video panes as a grid or as stacked rows. It
 * tracks the selected pane, switches one pane to fill the control and back, and lets the user drag
 * one pane onto another to swap them. The constructor creates every cell up front and hides it.
 * SetDisplayMonitor turns a requested count into a layout: SplitRect writes rectangles into the
 * shared mapRects table, the first cells are placed from it and the rest stay hidden. Cell events
 * arrive at this control's handlers, which update the selection and a drag model and pass some
 * events on to the host.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Client.Video.UI.Utils;

namespace Client.Video.UI
{
    /// <summary>
    /// 视频播放窗口封装
    /// </summary>
    public class UCWindow : UserControl
    {
        /// <summary>
        /// Upper bound on cells. The constructor replaces this default with its argument, and every
        /// cell array and most loops over cells are sized by it.
        /// </summary>
        private short MAXVIDEO_NUM = 64;
        public int GetMaxVideoNum
        {
            get
            {
                return MAXVIDEO_NUM;
            }

        }
        /// <summary>
        /// Count last requested through SetDisplayMonitor. After rounding, SetDisplayMonitor may
        /// show more cells than this: a request of 3 stores 3 but lays out 4.
        /// </summary>
        public short _currentMaxMonitor = 4;//当前分割的显示窗口数
        /// <summary>
        /// Index of the selected slot. Clicks, presses, focus and DrawCurrentSelectMonitor update
        /// it, and the full-screen code enlarges this slot.
        /// </summary>
        private short _currentMonitorIndex = 0;//当前选中的窗口索引
        /// <summary>
        /// Aspect ratio that AdjustVideoRect applies when rectangles are computed. The default enum
        /// value, Fill, leaves rectangles unchanged.
        /// </summary>
        private UCWindow.ScreenDisplayScale _displayScale;
        #region 私有变量
        ///
        ///定义鼠标事件捕获对象和矩形，处理窗口分割
        ///
        private MouseEventHandler[] monitorMouseEvent;
        /// <summary>
        /// Shared table from integer slot index to Rectangle. SplitRect fills it through
        /// CreateMonitorRect, and the layout code reads it when placing cells. It is cleared before
        /// every rebuild.
        /// </summary>
        private Hashtable mapRects;

        ///
        ///全屏设置
        ///
        private bool bCurFullScreen = false;
        /// <summary>
        /// Changed only by FullScreen. True means its next call fills the control with the selected
        /// cell; false means it restores the layout. It is separate from bCurFullScreen, which
        /// CellFullScreeen sets and SetDisplayMonitor clears.
        /// </summary>
        private bool _isCellFullScreen = true;//cell全屏或者中心全屏结果
        private bool _isWinFullScreen = false;

        #region 控件数据结构
        /// <summary>
        /// One cell per slot, created once in InitMonitor. MoveVideo swaps entries, so a slot index
        /// names a position in the layout rather than a fixed cell object.
        /// </summary>
        private UCCell[] _ucCellArray;

        public bool IsWinFullScreen
        {
            get { return _isWinFullScreen; }
            set { _isWinFullScreen = value; }
        }

        public UCCell[] UcCellArray
        {
            get { return _ucCellArray; }
            set { _ucCellArray = value; }
        }
        #endregion

        private int _OrderIndex = 0;
        public int OrderIndex
        {
            get { return _OrderIndex; }
            set
            {
                _OrderIndex = value;
            }
        }
        #endregion
        /// <summary>
        /// Chooses between the grid of SplitRect and the stacked rows of SplitRect2Row. Setting it
        /// does not re-lay out anything until the next load, resize or SetDisplayMonitor.
        /// </summary>
        public Utils.WindowStyle WindowStyle { set { _WindowStyle = value; } get { return _WindowStyle; } }
        public bool IsShowTitle
        {
            get => _isShowTitle;
            // Setting the value also pushes the toolbar visibility to every existing cell.
            set
            {
                _isShowTitle = value;
                if (UcCellArray != null)
                {
                    foreach (var item in UcCellArray)
                    {
                        item.ShowToolBar(_isShowTitle);
                    }
                }
            }
        }
        /// <summary>
        /// Time of the last left-button release that ended a drag. A hover over the target cell
        /// completes the swap only within 300 ms of it.
        /// </summary>
        private DateTime MouseUpTime = DateTime.Now;
        private Utils.WindowStyle _WindowStyle = Utils.WindowStyle.normal;
        private bool _isShowTitle = true;
        /// <summary>
        /// 开启双击全屏
        /// </summary>
        public bool isDbClieckFull = true;
        #region 构造

        /// <summary>
        /// Raised only for right-button presses on a cell, with that cell as sender.
        /// </summary>
        public event EventHandler<MouseEventArgs> OnMouseDownEvent;
        public event CellChickDelegate OnCellChick;
        public event SetMenuDisplayMonitorDelegate OnSetMenuDisplayMonitor;
        public event FullScreenDelegate OnFullScreen;
        public event EventHandler<PaintEventArgs> OnWindowReSizeEvent;
        /// <summary>
        /// Raised by MoveVideo with the two slot indexes, after the cells have traded places.
        /// </summary>
        public event DrawVideoDelegate OnDrawVideo;
        public event EventHandler<DragEventArgs> OnDragDropEvent;
        /// <summary>
        /// 构造函数, MAXVIDEOS控制界面上显示窗口数量
        /// </summary>
        /// <param name="MAXNUM">控件最大截取窗口数</param>
        public UCWindow(short MAXNUM)
        {
            // The field must be set before the arrays below are sized and before InitMonitor loops
            // over it.
            MAXVIDEO_NUM = MAXNUM;
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Registers this control as the static target of UISync, so the most recently
            // constructed UCWindow receives every UISync.Execute call.
            UISync.Init(this);
            monitorMouseEvent = new MouseEventHandler[MAXNUM];
            mapRects = new Hashtable(MAXNUM);
            _ucCellArray = new UCCell[MAXNUM];
            // InitMonitor fills the array and AddMonitor adds the cells as hidden children.
            // Nothing is visible until a layout pass on load or after a resize.
            InitMonitor();
            AddMonitor();
            DoubleBuffered = true;
        }
        #endregion

        private void UCWindow_Load(object sender, EventArgs e)
        {
            // The mouse move, up and hover handlers read this model, so it must exist before the
            // first cell mouse event.
            oDrawWindowsModel = new DrawWindowsModel();
            if (WindowStyle == Utils.WindowStyle.vertical)
            {
                this.SplitRect2Row(this._currentMaxMonitor);
            }
            else
            {
                SetDisplayMonitor(_currentMaxMonitor);
            }
        }
        /// <summary>
        /// Time stamps of Resize events. The UI thread and the wait task both use the list, hence
        /// the lock around each access.
        /// </summary>
        List<DateTime> cureResizeTimeList = new List<DateTime>();
        private void UCWindow_Resize(object sender, EventArgs e)
        {
            // Before the window exists (building its cells) there is nothing to hide, and the
            // delayed re-layout below could not be posted to it: it would stay hidden for good.
            if (!IsHandleCreated)
            {
                return;
            }
            // The control stays hidden while resizing goes on; the posted layout shows it again.
            Visible = false;
            lock (cureResizeTimeList)
            {
                // Every Resize adds a stamp, and the wait loop reads only the newest. The list is
                // never empty when read: a stamp is added before a task can be created, and the
                // list is cleared only together with resetting _task on the UI thread.
                cureResizeTimeList.Add(DateTime.Now);
            }
            // Only one wait loop runs at a time. Further resizes only add stamps that push its
            // deadline back.
            if (_task == null)
            {
                _task = new Task(() =>
                {
                    while (true)
                    {
                        DateTime lastResizeTime;
                        lock (cureResizeTimeList)
                        {
                            lastResizeTime = cureResizeTimeList.Last();
                        }
                        // The check runs every 100 ms, so the layout runs roughly 200 to 300 ms
                        // after the last resize. A drag that fires Resize every 50 ms keeps the
                        // loop waiting until it stops.
                        if (((DateTime.Now - lastResizeTime).TotalMilliseconds > 200))
                        {
                            // The layout calls touch child controls, so they are posted to the UI
                            // thread through BeginInvoke on this control. The post does not wait,
                            // so the loop exits before the layout has actually run.
                            this.BeginInvoke((Action)(() =>
                            {
                                // Clearing the task lets the next resize start a new wait cycle.
                                // The stamps are cleared on the UI thread together with it.
                                _task = null;
                                lock (cureResizeTimeList)
                                {
                                    cureResizeTimeList.Clear();
                                }
                                // A cell that fills the control keeps doing so across a resize,
                                // sized to the new area.
                                if (bCurFullScreen)
                                {
                                    CellFullScreeen(_currentMonitorIndex);
                                }
                                else
                                {
                                    if (WindowStyle == Utils.WindowStyle.vertical)
                                    {
                                        this.SplitRect2Row(this._currentMaxMonitor);
                                    }
                                    else
                                    {
                                        SetDisplayMonitor(_currentMaxMonitor);
                                    }
                                }
                                Visible = true;
                            }));
                            break;
                        }
                        Thread.Sleep(100);
                    }
                });
                _task.Start();
            }
        }
        private void panel_Enter(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            UCCell _UCCell = (UCCell)c.Tag;
            if (c.Tag == null)
                return;
            // Focus entering a cell selects it.
            _currentMonitorIndex = _UCCell.CellIndex;
            Monitor_Enter(_UCCell, e);
        }

        /// <summary>
        /// 处理右键点击事件，弹出菜单
        /// </summary>
        void UCWindow_MouseDown(object sender, MouseEventArgs e)
        {
            // Every press selects the pressed cell and starts a fresh drag model with it as the
            // source, whatever the button.
            UCCell _UCCell = (UCCell)sender;
            _currentMonitorIndex = _UCCell.CellIndex;
            this.DrawCurrentSelectMonitor(_currentMonitorIndex);
            oDrawWindowsModel = new DrawWindowsModel();
            oDrawWindowsModel.isMouseDown = true;
            oDrawWindowsModel.SourceCellIndex = _currentMonitorIndex;
            if (e.Button == MouseButtons.Left)
            {
                oDrawWindowsModel = new DrawWindowsModel();
                oDrawWindowsModel.isMouseDown = true;
                oDrawWindowsModel.SourceCellIndex = _currentMonitorIndex;
            }
            // Only right-button presses are passed on to the host, for example to open a context
            // menu.
            if (e.Button == MouseButtons.Right)//如果按下右键
            {
                if (OnMouseDownEvent != null)
                {
                    OnMouseDownEvent.Invoke(sender, e);
                }
            }
        }
        /// <summary>
        /// 双击事件
        /// </summary>
        private void panel_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicks with the right button are ignored.
            if (e is MouseEventArgs _MouseEventArgs)
            {
                if (_MouseEventArgs.Button == MouseButtons.Right)//如果按下右键
                {
                    return;
                }
            }
            UCCell _UCCell = (UCCell)sender;
            if (isDbClieckFull)
            {
                FullScreen();
            }
        }

        /// <summary>
        /// 进行全屏切换
        /// </summary>
        public void FullScreen()
        {
            // The branch is chosen by _isCellFullScreen alone, not by whether a cell currently
            // fills the control.
            if (_isCellFullScreen)
            {
                CellFullScreeen(_currentMonitorIndex);
            }
            else
            {
                if (WindowStyle != Utils.WindowStyle.vertical)
                {
                    SetDisplayMonitor(_currentMaxMonitor);
                }
                else
                {
                    SplitRect2Row(_currentMaxMonitor);
                }
            }
            if (_isCellFullScreen)
            {
                this.DrawCurrentSelectMonitor(-1);
            }
            else
            {
                this.DrawCurrentSelectMonitor(_currentMonitorIndex);
            }
            // The flag flips after the layout change. The last call then selects the current cell
            // again in both branches, so the selection survives the switch.
            _isCellFullScreen = !_isCellFullScreen;
            this.DrawCurrentSelectMonitor(_currentMonitorIndex);
        }
        /// <summary>
        /// 窗口位置选中状态切换
        /// </summary>
        void panel_Click(object sender, EventArgs e)
        {
            // A click selects the cell and passes its slot index to OnCellChick subscribers.
            UCCell _UCCell = (UCCell)sender;
            _currentMonitorIndex = _UCCell.CellIndex;
            this.DrawCurrentSelectMonitor(_currentMonitorIndex);
            if (OnCellChick != null)
            {
                OnCellChick.Invoke(_UCCell.CellIndex, this);
            }
        }
        void Monitor_Enter(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(UCCell))
            {
                UCCell _UCCell = (UCCell)sender;
                if (_UCCell != null)
                {
                    // Tag holds the boxed short slot index set in InitMonitor, hence the cast to
                    // short.
                    _currentMonitorIndex = (short)_UCCell.Tag;
                    DrawCurrentSelectMonitor(_currentMonitorIndex);
                }
            }
        }
        void Monitor_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 初始化视频窗口
        /// </summary>
        private void InitMonitor()
        {
            // Each cell gets its index in both CellIndex and Tag, and all of its events are routed
            // to this control's handlers.
            for (short i = 0; i < MAXVIDEO_NUM; i++)
            {
                _ucCellArray[i] = new UCCell();
                _ucCellArray[i].CellIndex = i;
                _ucCellArray[i].AllowDrop = true;
                _ucCellArray[i].OnMouseDownEvent += UCWindow_MouseDown;
                _ucCellArray[i].OnMouseClickEvent += panel_Click;
                _ucCellArray[i].OnMouseDoubleClickEvent += panel_DoubleClick;
                _ucCellArray[i].OnControlEnterEvent += panel_Enter;
                _ucCellArray[i].OnMouseMoveEvent += UCWindow_OnMouseMoveEvent;
                _ucCellArray[i].OnMouseHoverEvent += UCWindow_OnMouseHoverEvent;
                _ucCellArray[i].OnMouseUpEvent += UCWindow_OnMouseUpEvent;
                _ucCellArray[i].OnDragDropEvent += UCWindow_OnDragDropEvent;
                _ucCellArray[i].OnWindowReSizeEvent += UCWindow_OnWindowReSizeEvent;
                // The cell's child controls also accept drops, so a drop is taken anywhere over
                // the cell.
                for (int j = 0; j < _ucCellArray[i].Controls.Count; j++)
                {
                    _ucCellArray[i].Controls[j].AllowDrop = true;
                }
                _ucCellArray[i].Tag = i;
                _ucCellArray[i].CellIndex = i;
            }
        }

        private void UCWindow_OnWindowReSizeEvent(object sender, PaintEventArgs e)
        {
            OnWindowReSizeEvent?.Invoke(sender, e);
        }

        private void UCWindow_OnDragDropEvent(object sender, DragEventArgs e)
        {
            OnDragDropEvent?.Invoke(sender, e);
        }

        private void UCWindow_OnMouseUpEvent(object sender, EventArgs e)
        {
            // The cast assumes cells raise this event with MouseEventArgs.
            MouseEventArgs e1 = (MouseEventArgs)e;
            if (e1.Button == MouseButtons.Left)
            {
                // A left release after both a press and a move marks the drag as released and
                // stamps the time, keeping the model for the hover handler. Any other left release
                // starts over with an empty model.
                if (oDrawWindowsModel.isMouseDown)
                {
                    if (oDrawWindowsModel.isMouseMove)
                    {
                        MouseUpTime = DateTime.Now;
                        oDrawWindowsModel.isMouseUp = true;
                        return;
                    }
                }
                oDrawWindowsModel = new DrawWindowsModel();
            }
        }

        private void AddMonitor()
        {
            for (int i = 0; i < MAXVIDEO_NUM; i++)
            {
                // Cells start hidden; a layout pass makes the needed ones visible.
                if (_ucCellArray[i] != null)
                {
                    _ucCellArray[i].Visible = false;
                    this.Controls.Add(_ucCellArray[i]);
                }
            }
        }

        /// <param name="rcOrigin">初始矩形区域</param>
        /// <param name="rows">行数</param>
        /// <param name="cols">列数</param>
        /// <param name="mapRects">符合要求的矩形</param>
        /// <returns>成功时返回矩形的数目, 失败时返回0</returns>
        private int SplitRect(Rectangle rcOrigin, int rows, int cols, ref Hashtable mapRects)
        {
            // The ref parameter hides the field of the same name. This overload does not clear the
            // table; it only overwrites keys 0 to rows*cols-1.
            if (mapRects == null)
            {
                mapRects = new Hashtable(MAXVIDEO_NUM);
            }
            // Zero rows, zero columns or an empty area returns 0, which the callers treat as
            // failure.
            if (cols < 1 || rows < 1 || rcOrigin.IsEmpty)
            {
                return 0;

            }
            // The grid is laid out inside the ratio-adjusted area, so when a ratio is set the grid
            // is centred with margins.
            Rectangle rcVideo = AdjustVideoRect(_displayScale, rcOrigin);

            for (int rowIndex = 0; rowIndex != rows; rowIndex++)// 行
            {
                for (int colIndex = 0; colIndex != cols; colIndex++)// 列
                {
                    // Edges come from scaled fractions truncated to int. A cell's right edge uses
                    // the same formula as the next cell's left edge, so cells meet without gaps:
                    // width 619 in 4 columns gives lefts 0, 154, 309, 464 and widths 154, 155,
                    // 155, 155.
                    int left = (int)(rcVideo.Width * 1.0d * colIndex / cols + rcVideo.Left);
                    int top = (int)(rcVideo.Height * 1.0d * rowIndex / rows + rcVideo.Top);

                    int right = (int)(rcVideo.Width * 1.0d * (colIndex + 1) / cols + rcVideo.Left);
                    int bottom = (int)(rcVideo.Height * 1.0d * (rowIndex + 1) / rows + rcVideo.Top);

                    // Keys run row by row: in a 4-column grid, row 1 column 2 is key 6.
                    mapRects[cols * rowIndex + colIndex] = new Rectangle(left,
                        top,
                        right - left,
                        bottom - top);
                }
            }

            return cols * rows;
        }

        /// <summary>
        /// 扩展矩形
        /// </summary>
        private Rectangle SetWndRect(Rectangle rcSrc)
        {
            Rectangle rcDest;

            // Returns the rectangle as given. Rectangle is a struct, so the caller gets a copy.
            rcDest = rcSrc;

            return rcDest;
        }
        /// <summary>
        /// 扩展矩形
        /// </summary>
        private Rectangle SetWndRect(int iLeft, int iTop, int iRight, int iBottom)
        {
            Rectangle rcDest;

            // Converts edge coordinates to a location and size. It is used to merge a block of
            // grid cells into one rectangle, from the first cell's top-left to the last cell's
            // bottom-right.
            rcDest = new Rectangle(iLeft, iTop, iRight - iLeft, iBottom - iTop);

            return rcDest;
        }
        ///
        /// 根据比例裁剪图像
        /// 
        public int SplitRect(Rectangle rcOrigin, int count, ref Hashtable mapRects)
        {
            if (mapRects == null)
            {
                mapRects = new Hashtable(MAXVIDEO_NUM);
            }
            // Unlike the row and column overload, this one clears the target table, so keys left
            // from a larger layout do not remain.
            mapRects.Clear();

            if (count < 1 || rcOrigin.IsEmpty)
            {
                return 0;
            }

            // Each named count merges cells of a temporary uniform grid into larger panes. The
            // keys written to mapRects are the slot numbers the cells will take.
            switch (count)
            {
                case 1:
                    {
                        Hashtable _oldTable = new Hashtable(MAXVIDEO_NUM);
                        if (SplitRect(rcOrigin, 1, 1, ref _oldTable) != 1)
                        {
                            return 0;
                        }
                        mapRects[0] = SetWndRect((Rectangle)_oldTable[0]);
                        break;
                    }
                // Two columns: slot 0 spans cells 0 and 2 on the left, slot 1 spans cells 1 and 3
                // on the right. The right pair is first adjusted to the ratio once more.
                case 2:
                    {
                        Hashtable oldTable = new Hashtable(MAXVIDEO_NUM);
                        if (SplitRect(rcOrigin, 2, 2, ref oldTable) != 4)
                        {
                            return 0;
                        }
                        mapRects[0] = SetWndRect(((Rectangle)oldTable[0]).Left,
                            ((Rectangle)oldTable[0]).Top, ((Rectangle)oldTable[2]).Right,
                            ((Rectangle)oldTable[2]).Bottom);

                        Rectangle rcTemp = AdjustVideoRect(_displayScale, (Rectangle)oldTable[1]);
                        Rectangle rcTemp1 = AdjustVideoRect(_displayScale, (Rectangle)oldTable[3]);

                        mapRects[1] = SetWndRect(rcTemp.Left, rcTemp.Top, rcTemp1.Right, rcTemp1.Bottom);
                        break;
                    }
                // Two cells on top, and one pane across the bottom row made from cells 2 and 3.
                case 3:
                    {
                        Hashtable oldTable = new Hashtable(MAXVIDEO_NUM);
                        if (SplitRect(rcOrigin, 2, 2, ref oldTable) != 4)
                        {
                            return 0;
                        }
                        mapRects[0] = SetWndRect((Rectangle)oldTable[0]);
                        mapRects[1] = SetWndRect((Rectangle)oldTable[1]);

                        mapRects[2] = SetWndRect(((Rectangle)oldTable[2]).Left,
                            ((Rectangle)oldTable[2]).Top,
                            ((Rectangle)oldTable[3]).Right,
                            ((Rectangle)oldTable[3]).Bottom);
                        break;
                    }
                // 3 by 3 grid: slot 0 is the top-left 2 by 2 block (cells 0 to 4) and slot 3 the
                // bottom-left pair (cells 6 and 7). Cells 2, 5 and 8 stay single.
                case 5:
                    {
                        Hashtable oldTable = new Hashtable(MAXVIDEO_NUM);
                        if (SplitRect(rcOrigin, 3, 3, ref oldTable) != 9)
                        {
                            return 0;
                        }

                        mapRects[0] = SetWndRect(((Rectangle)oldTable[0]).Left,
                            ((Rectangle)oldTable[0]).Top, ((Rectangle)oldTable[4]).Right,
                            ((Rectangle)oldTable[4]).Bottom);
                        mapRects[1] = SetWndRect((Rectangle)oldTable[2]);
                        mapRects[2] = SetWndRect((Rectangle)oldTable[5]);
                        mapRects[3] = SetWndRect(((Rectangle)oldTable[6]).Left,
                            ((Rectangle)oldTable[6]).Top,
                            ((Rectangle)oldTable[7]).Right,
                            ((Rectangle)oldTable[7]).Bottom);
                        mapRects[4] = SetWndRect((Rectangle)oldTable[8]);
                        break;
                    }
                // Slot 0 is the top-left 2 by 2 block. The remaining cells 2, 5, 6, 7 and 8 become
                // slots 1 to 5.
                case 6:
                    {
                        Hashtable oldTable = new Hashtable(MAXVIDEO_NUM);
                        if (SplitRect(rcOrigin, 3, 3, ref oldTable) != 9)
                        {
                            return 0;
                        }

                        mapRects[0] = SetWndRect(((Rectangle)oldTable[0]).Left,
                            ((Rectangle)oldTable[0]).Top, ((Rectangle)oldTable[4]).Right,
                            ((Rectangle)oldTable[4]).Bottom);
                        mapRects[1] = SetWndRect((Rectangle)oldTable[2]);
                        mapRects[2] = SetWndRect((Rectangle)oldTable[5]);
                        mapRects[3] = SetWndRect((Rectangle)oldTable[6]);
                        mapRects[4] = SetWndRect((Rectangle)oldTable[7]);
                        mapRects[5] = SetWndRect((Rectangle)oldTable[8]);
                        break;
                    }
                // 4 by 4 grid: three 2 by 2 blocks, top-left as slot 0, bottom-left as slot 5 and
                // bottom-right as slot 6. The four cells of the top-right quarter become slots 1
                // to 4.
                case 7:
                    {
                        Hashtable oldTable = new Hashtable(MAXVIDEO_NUM);
                        if (SplitRect(rcOrigin, 4, 4, ref oldTable) != 16)
                        {
                            return 0;
                        }

                        mapRects[0] = SetWndRect(((Rectangle)oldTable[0]).Left,
                            ((Rectangle)oldTable[0]).Top,
                            ((Rectangle)oldTable[5]).Right,
                            ((Rectangle)oldTable[5]).Bottom);
                        mapRects[5] = SetWndRect(((Rectangle)oldTable[8]).Left,
                            ((Rectangle)oldTable[8]).Top, ((Rectangle)oldTable[13]).Right,
                            ((Rectangle)oldTable[13]).Bottom);
                        mapRects[6] = SetWndRect(((Rectangle)oldTable[10]).Left,
                            ((Rectangle)oldTable[10]).Top,
                            ((Rectangle)oldTable[15]).Right,
                            ((Rectangle)oldTable[15]).Bottom);

                        mapRects[1] = SetWndRect((Rectangle)oldTable[2]);
                        mapRects[2] = SetWndRect((Rectangle)oldTable[3]);
                        mapRects[3] = SetWndRect((Rectangle)oldTable[6]);
                        mapRects[4] = SetWndRect((Rectangle)oldTable[7]);
                        break;
                    }
                // Slot 0 is the top-left 3 by 3 block (cells 0 to 10). The right column (3, 7, 11)
                // and the bottom row (12 to 15) give the seven small slots.
                case 8:
                    {
                        Hashtable oldTable = new Hashtable(MAXVIDEO_NUM);
                        if (SplitRect(rcOrigin, 4, 4, ref oldTable) != 16)
                        {
                            return 0;
                        }
                        mapRects[0] = SetWndRect(((Rectangle)oldTable[0]).Left,
                            ((Rectangle)oldTable[0]).Top, ((Rectangle)oldTable[10]).Right,
                            ((Rectangle)oldTable[10]).Bottom);

                        mapRects[1] = SetWndRect((Rectangle)oldTable[3]);
                        mapRects[2] = SetWndRect((Rectangle)oldTable[7]);
                        mapRects[3] = SetWndRect((Rectangle)oldTable[11]);
                        mapRects[4] = SetWndRect((Rectangle)oldTable[12]);
                        mapRects[5] = SetWndRect((Rectangle)oldTable[13]);
                        mapRects[6] = SetWndRect((Rectangle)oldTable[14]);
                        mapRects[7] = SetWndRect((Rectangle)oldTable[15]);
                        break;
                    }
                // Two 2 by 2 blocks fill the top half. The loop maps slots 2 to 9 onto cells 8 to
                // 15, the two bottom rows.
                case 10:
                    {
                        Hashtable oldTable = new Hashtable(MAXVIDEO_NUM);
                        if (SplitRect(rcOrigin, 4, 4, ref oldTable) != 16)
                        {
                            return 0;
                        }
                        mapRects[0] = SetWndRect(((Rectangle)oldTable[0]).Left, ((Rectangle)oldTable[0]).Top,
                            ((Rectangle)oldTable[5]).Right, ((Rectangle)oldTable[5]).Bottom);
                        mapRects[1] = SetWndRect(((Rectangle)oldTable[2]).Left, ((Rectangle)oldTable[2]).Top,
                            ((Rectangle)oldTable[7]).Right, ((Rectangle)oldTable[7]).Bottom);

                        for (int i = 2; i <= 9; i++)
                        {
                            mapRects[i] = SetWndRect((Rectangle)oldTable[i + 6]); ;
                        }
                        break;
                    }
                // 3 rows of 4 columns. All 12 slots are filled even when 11 are asked for.
                case 11:
                case 12:
                    {
                        Hashtable oldTable = new Hashtable(MAXVIDEO_NUM);
                        if (SplitRect(rcOrigin, 3, 4, ref oldTable) != 12)
                        {
                            return 0;
                        }

                        for (int i = 0; i < 12; i++)
                        {
                            mapRects[i] = SetWndRect(((Rectangle)oldTable[i]).Left,
                                ((Rectangle)oldTable[i]).Top,
                                ((Rectangle)oldTable[i]).Right,
                                ((Rectangle)oldTable[i]).Bottom);
                        }
                        break;
                    }
                // Slot 5 is the central 2 by 2 block (cells 5, 6, 9, 10). The loop maps slots 0 to
                // 4 to cells 0 to 4 and slots 8 to 12 to cells 11 to 15; cells 7 and 8 become
                // slots 6 and 7.
                case 13:
                    {
                        Hashtable oldTable = new Hashtable(MAXVIDEO_NUM);
                        if (SplitRect(rcOrigin, 4, 4, ref oldTable) != 16)
                        {
                            return 0;
                        }

                        mapRects[5] = SetWndRect(((Rectangle)oldTable[5]).Left,
                            ((Rectangle)oldTable[5]).Top,
                            ((Rectangle)oldTable[10]).Right,
                            ((Rectangle)oldTable[10]).Bottom);

                        for (int i = 0; i != 5; i++)
                        {
                            mapRects[i] = SetWndRect((Rectangle)oldTable[i]);
                            mapRects[i + 8] = SetWndRect((Rectangle)oldTable[i + 11]);
                        }
                        mapRects[6] = SetWndRect((Rectangle)oldTable[7]);
                        mapRects[7] = SetWndRect((Rectangle)oldTable[8]);
                        break;
                    }
                // Any other count uses a square grid whose side is sqrt(count) rounded up: 4 gives
                // 2 by 2, 9 gives 3 by 3, and 20 gives 5 by 5 with all 25 slots filled.
                default:
                    {
                        double temp = Math.Sqrt(count * 1.0d);
                        int rowColumn = (int)temp;
                        if (temp - rowColumn > 0)
                        {
                            rowColumn += 1;
                        }
                        Hashtable oldTable = new Hashtable(MAXVIDEO_NUM);
                        if (SplitRect(rcOrigin, rowColumn, rowColumn, ref oldTable) != rowColumn * rowColumn)
                        {
                            return 0;
                        }
                        for (int i = 0; i != rowColumn * rowColumn; i++)
                        {
                            mapRects[i] = SetWndRect((Rectangle)oldTable[i]);
                        }
                        break;
                    }
            }
            // Returns the number of rectangles, which for the square grid can be larger than
            // count.
            return mapRects.Count;
        }
        ///
        /// 行分割
        /// 
        public void SplitRect2Row(int count)
        {
            // Integer division: a height of 491 in 4 rows gives 122 per row, and the last row
            // takes the rest, 491 - 366 = 125.
            int colHeight = this.Size.Height / count;
            int colWidth = this.Width;
            int top = 0;
            // A single row resizes only the selected cell to the whole control and does not change
            // other cells' visibility; CellFullScreeen hides them.
            if (count == 1)
            {
                _ucCellArray[this._currentMonitorIndex].Height = colHeight;
                _ucCellArray[this._currentMonitorIndex].Width = colWidth;
                _ucCellArray[this._currentMonitorIndex].Left = 0;
                _ucCellArray[this._currentMonitorIndex].Top = top;
            }
            else
            {
                for (int i = 0; i < count; i++)
                {
                    _ucCellArray[i].Height = colHeight;
                    _ucCellArray[i].Width = colWidth;
                    _ucCellArray[i].Left = 0;
                    _ucCellArray[i].Top = top;
                    if (i == (count - 1) && count > 1)
                    {
                        _ucCellArray[i].Height = this.Size.Height - (colHeight * (count - 1));
                    }
                    _ucCellArray[i].Visible = true;
                    top += colHeight;
                }
                // Cells beyond the row count are hidden.
                for (int i = count; i < MAXVIDEO_NUM; i++)
                {
                    if (_ucCellArray[i] != null)
                    {
                        _ucCellArray[i].Visible = false;
                    }
                }
            }
        }
        public int SetRowCount()
        {
            return 0;
        }
        /// <summary>
        /// 显示全屏
        /// </summary>
        private delegate void DelegateCellFullScreen(int cellIndex);
        private void CellFullScreeen(int cellIndex)
        {
            if (cellIndex < 0 || cellIndex > MAXVIDEO_NUM)
            {
                return;
            }
            // Moves to the UI thread and waits there, since this method moves child controls.
            if (this.InvokeRequired)
            {
                var d = new DelegateCellFullScreen(CellFullScreeen);
                var result = this.Invoke(d, new object[] { cellIndex });
                return;
            }
            mapRects.Clear();
            int tempCount = _currentMaxMonitor;
            // Fills mapRects[0] with the whole ratio-adjusted client area. In vertical style it
            // sizes the selected cell through SplitRect2Row instead and leaves mapRects empty, so
            // the null check below skips placement.
            CreateMonitorRect(1);
            // Records that a cell fills the control; SetVideoCellFull and the resize handler read
            // this.
            bCurFullScreen = true;
            if (mapRects[0] != null)
            {
                Rectangle rc = (Rectangle)mapRects[0];
                _ucCellArray[cellIndex].Size = rc.Size;
                _ucCellArray[cellIndex].Location = rc.Location;
                _ucCellArray[cellIndex].Visible = true;
            }

            for (int i = 0; i < _ucCellArray.Length; i++)
            {
                if (i != cellIndex)
                {
                    _ucCellArray[i].Visible = false;
                }
            }
            // The grid count is kept, so a later SetDisplayMonitor(_currentMaxMonitor) rebuilds
            // the same layout.
            _currentMaxMonitor = (short)tempCount;
        }
        /// <summary>
        /// 清空当前窗口转改，绘制当前选中窗口的边框
        /// </summary>
        public void DrawCurrentSelectMonitor(int iSelectMonitor)
        {
            // Only the first _currentMaxMonitor slots are visited. An index outside that range,
            // such as -1, clears their selection. A matching index also becomes the current index.
            for (short i = 0; i < _currentMaxMonitor; i++)
            {
                if (_ucCellArray[i] != null)
                {

                    if (iSelectMonitor == i)
                    {
                        _ucCellArray[i].IsSelect = true;
                        _currentMonitorIndex = i;
                    }
                    else
                    {
                        _ucCellArray[i].IsSelect = false;
                    }
                }

            }
        }
        /// <summary>
        /// 根据最大窗体的大小，分割出指定数目的小矩形，mapRects中保存分割的矩形
        /// </summary>
        /// <param name="count"></param>
        private void CreateMonitorRect(int count)
        {
            if (count == 0)
            {
                return;
            }
            if (WindowStyle == Utils.WindowStyle.vertical)
            {
                // Vertical style sizes the cells directly and writes nothing to mapRects.
                SplitRect2Row(count);
                return;
            }
            // The area starts at the client origin, since the cells are children of this control.
            Rectangle rc = new Rectangle(Point.Empty, this.Size);
            // Results go into the mapRects field, which the callers then read by slot index.
            SplitRect(rc, count, ref mapRects);
        }
        private void UCWindow_OnCellStatus(int cellIndex, int status)
        {

        }
        DrawWindowsModel oDrawWindowsModel;
        /// <summary>
        /// Tracks one drag between cells. Press, move and release on the source set its flags, and
        /// a hover over the destination completes it.
        /// </summary>
        class DrawWindowsModel
        {
            public bool isMouseDown = false;
            public bool isMouseMove = false;
            public bool isMouseUp = false;
            public int SourceCellIndex = -1;
            public int DestCellIndex = -1;
        }
        bool isPtzCrl = false;
        private void UCWindow_OnMouseMoveEvent(object sender, EventArgs e)
        {
            // Movement counts only after a press recorded by UCWindow_MouseDown.
            if (oDrawWindowsModel.isMouseDown)
            {
                int i = ((UCCell)sender).CellIndex;
                oDrawWindowsModel.isMouseMove = true;
            }
        }
        /// <summary>
        /// 按比例裁剪视频图像
        /// </summary>
        private Rectangle AdjustVideoRect(ScreenDisplayScale scale, Rectangle lpRect)
        {
            try
            {
                int nWidth = 0, nHeight = 0;
                int nYSpace, nXSpace;
                bool bAdjustSuccess = false;

                nWidth = lpRect.Right - lpRect.Left;
                nHeight = lpRect.Bottom - lpRect.Top;

                // Shrinks the rectangle to the largest whole multiple of the ratio that fits, then
                // centres it. For 619 by 491 at 4:3, t = min(154, 163) = 154, giving 616 by 462.
                // The spare 3 and 29 pixels are halved with integer division, giving left 1, right
                // 618, top 14 and bottom 477, so the result is 617 by 463.
                switch (scale)
                {
                    case ScreenDisplayScale.FourToThree:
                        {
                            int t1 = nWidth / 4;
                            int t2 = nHeight / 3;
                            int t = (t1 > t2) ? t2 : t1;
                            nWidth = 4 * t;
                            nHeight = 3 * t;
                            bAdjustSuccess = true;
                            break;
                        }
                    case ScreenDisplayScale.SixteenToTen:
                        {
                            int t1 = nWidth / 16;
                            int t2 = nHeight / 10;
                            int t = (t1 > t2) ? t2 : t1;
                            nWidth = 16 * t;
                            nHeight = 10 * t;
                            bAdjustSuccess = true;
                            break;
                        }
                    case ScreenDisplayScale.SixteenToNine:
                        {
                            int t1 = nWidth / 16;
                            int t2 = nHeight / 9;
                            int t = (t1 > t2) ? t2 : t1;
                            nWidth = 16 * t;
                            nHeight = 9 * t;
                            bAdjustSuccess = true;
                            break;
                        }
                    // Fill, or any other value, leaves the rectangle as passed.
                    default:
                        {
                            bAdjustSuccess = false;
                            break;
                        }
                }

                if (bAdjustSuccess)
                {
                    nYSpace = (lpRect.Bottom - lpRect.Top) - nHeight;
                    int rcTop = lpRect.Top + nYSpace / 2;
                    int rcBottom = lpRect.Bottom - nYSpace / 2;
                    nXSpace = (lpRect.Right - lpRect.Left) - nWidth;
                    int rcLeft = lpRect.Left + nXSpace / 2;
                    int rcRight = lpRect.Right - nXSpace / 2;
                    return new Rectangle(rcLeft, rcTop, rcRight - rcLeft, rcBottom - rcTop);

                }
            }
            catch (Exception)
            {

            }
            // Reached for Fill or after an exception, and returns the input unchanged.
            return lpRect;
        }
        #region 对外提供的方法
        /// <summary>
        /// 显示当前设置的最大窗口数
        /// </summary>
        public void DispalyMonitor()
        {
            // Lays out again at the stored count.
            SetDisplayMonitor(_currentMaxMonitor);
        }
        public short GetActiveWindow()
        {
            return _currentMonitorIndex;
        }
        /// <summary>
        /// 返回一个空闲窗口索引
        /// </summary>
        /// <returns></returns>
        public short GetUnUsedWindowIndex()
        {
            GetDisplayNumber();
            short result = -1;
            // Scans every slot, shown or hidden, and returns the first whose cell is not in use,
            // or -1 if all are in use.
            for (short i = 0; i < MAXVIDEO_NUM; i++)
            {
                if (_ucCellArray[i] != null)
                {
                    if (!_ucCellArray[i].IsUsed)
                    {
                        result = i;
                        break;
                    }
                }

            }
            return result;
        }
        public int IsExistUserControls(UserControl ucControl)
        {
            return -1;
        }
        /// <summary>
        /// 是否是位于全屏状态
        /// </summary>
        /// <returns></returns>
        public bool IsFullScreen()
        {
            return bCurFullScreen;
        }
        ///
        /// 设置显示窗口数量
        /// 
        public void SetDisplayMonitor(short cellCount)
        {
            try
            {
                // Counts above the pool size are rejected before rounding.
                if (cellCount < 0 || cellCount > MAXVIDEO_NUM)
                {
                    return;
                }
                // Called from another thread, the method calls itself again on the UI thread and
                // waits.
                if (this.InvokeRequired)
                {
                    var _d = new DelegateSetDispalyMonitor(SetDisplayMonitor);
                    var result = this.Invoke(_d, new object[] { cellCount });
                }
                else
                {
                    // Stores the requested count before any rounding.
                    _currentMaxMonitor = (short)cellCount;
                    // Vertical style stacks the cells in rows and skips both the rounding and
                    // mapRects.
                    if (WindowStyle == Utils.WindowStyle.vertical)
                    {
                        SplitRect2Row(_currentMaxMonitor);
                    }
                    else
                    {
                        if (mapRects == null)
                        {
                            return;
                        }
                        mapRects.Clear();
                        // Rounds the request up to a layout SplitRect knows: 2 to 4 becomes 4 and
                        // 5 to 6 becomes 6. 11 to 13 becomes 13 and 14 to 16 becomes 16, then 25,
                        // 36 and 49. The values 1, 7 to 10 and 50 to 64 stay as they are.
                        if (cellCount > 1 && cellCount <= 4)
                        {
                            cellCount = 4;
                        }
                        else if (cellCount > 4 && cellCount <= 6)
                        {
                            cellCount = 6;
                        }
                        else if (cellCount > 10 && cellCount <= 13)
                        {
                            cellCount = 13;
                        }
                        else if (cellCount > 13 && cellCount <= 16)
                        {
                            cellCount = 16;
                        }
                        else if (cellCount > 16 && cellCount <= 25)
                        {
                            cellCount = 25;
                        }
                        else if (cellCount > 25 && cellCount <= 36)
                        {
                            cellCount = 36;
                        }
                        else if (cellCount > 36 && cellCount <= 49)
                        {
                            cellCount = 49;
                        }
                        else if (cellCount > 64)
                        {
                            cellCount = 64;
                        }

                        // Fills mapRects for the rounded count and ends the state where one cell
                        // fills the control.
                        CreateMonitorRect(cellCount);
                        bCurFullScreen = false;
                        int iTempCurrentIndex = _currentMonitorIndex;
                        // Only the first cellCount slots are placed. With 50 requested, the 8 by 8
                        // grid yields 64 rectangles but only 50 cells are shown.
                        for (int i = 0; i < cellCount; i++)
                        {
                            if (mapRects[i] != null)
                            {
                                Rectangle rc = (Rectangle)mapRects[i];
                                _ucCellArray[i].Size = rc.Size;
                                _ucCellArray[i].Location = rc.Location;
                                _ucCellArray[i].Visible = true;
                            }
                        }
                        // Cells past the shown count are hidden.
                        for (int i = cellCount; i < MAXVIDEO_NUM; i++)
                        {
                            if (_ucCellArray[i] != null)
                            {
                                _ucCellArray[i].Visible = false;
                            }
                        }
                        _currentMonitorIndex = (short)iTempCurrentIndex;
                        this.Invalidate();
                        DrawCurrentSelectMonitor(cellCount);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 获取显示通道数量
        /// </summary>
        /// <returns></returns>
        public short GetDisplayNumber()
        {
            return _currentMaxMonitor;
        }
        /// <summary>
        /// 窗口索引cellIndex的窗口是否在播放
        /// </summary>
        /// <param name="cellIndex"></param>
        /// <returns></returns>
        public bool WindowIsUsed(int cellIndex)
        {
            if (cellIndex < 0 || cellIndex > _currentMaxMonitor)
            {
                return false;
            }
            return _ucCellArray[cellIndex].IsUsed;
        }

        /// <summary>
        /// 进行cell最大化、还原切换
        /// </summary>
        /// <param name="cellIndex"></param>
        public void SetVideoCellFull(int cellIndex)
        {
            // Switches by bCurFullScreen. If a cell fills the control, the layout is rebuilt at
            // the stored count; otherwise the given cell is made to fill it.
            if (bCurFullScreen)
            {
                SetDisplayMonitor(_currentMaxMonitor);
            }
            else
            {
                CellFullScreeen(cellIndex);
            }
        }

        /// <summary>
        /// Applies to every slot. Unlike the IsShowTitle setter, it does not store the value.
        /// </summary>
        public void ShowToolBar(bool nShow)
        {
            for (int i = 0; i < MAXVIDEO_NUM; i++)
            {
                if (_ucCellArray[i] != null)
                {
                    _ucCellArray[i].ShowToolBar(nShow);

                }
            }
        }
        /// <summary>
        /// Ratio choices for AdjustVideoRect. The Description attributes hold display text for each
        /// value.
        /// </summary>
        public enum ScreenDisplayScale
        {
            [System.ComponentModel.Description("填充")]
            Fill,
            [System.ComponentModel.Description("4:3")]
            FourToThree,
            [System.ComponentModel.Description("16:10")]
            SixteenToTen,
            [System.ComponentModel.Description("16:9")]
            SixteenToNine
        }
        public void SetScreenDisplayScale(ScreenDisplayScale scale)
        {
            // Applying the current count again rebuilds every rectangle with the new ratio.
            _displayScale = scale;
            int tempNum = GetDisplayNumber();
            SetDisplayMonitor((short)tempNum);
        }
        public UCWindow.ScreenDisplayScale GetScreenDisplayScale()
        {
            return _displayScale;
        }
        public void UnSelectCells()
        {
            // Clears the selection flag on every slot, hidden ones included, without changing the
            // current index.
            for (short i = 0; i < MAXVIDEO_NUM; i++)
            {
                _ucCellArray[i].IsSelect = false;
            }
        }
        public void SelectCells(int CellIndex)
        {
            if (CellIndex < 0 || CellIndex >= MAXVIDEO_NUM)
            {
                return;
            }
            // Adds this slot to the selection without clearing the others.
            _ucCellArray[CellIndex].IsSelect = true;
        }
        public void SetTitle(string title)
        {
            for (short i = 0; i < MAXVIDEO_NUM; i++)
            {
                _ucCellArray[i].SetTitle(title);
            }
        }

        public void SetBackUrl(string imgUrl, int cellIndex)
        {
            if (cellIndex < 0 || cellIndex >= MAXVIDEO_NUM)
            {
                return;
            }
            _ucCellArray[cellIndex].SetBackUrl(imgUrl);
        }
        #endregion

        void UCWindow_OnMouseHoverEvent(object sender, EventArgs e)
        {
            // Hover is ignored while isPtzCrl is set.
            if (isPtzCrl)
            {
                return;
            }
            int destIndex = ((UCCell)sender).CellIndex;
            // The hovered cell becomes the drag destination.
            oDrawWindowsModel.DestCellIndex = destIndex;
            if (oDrawWindowsModel.isMouseDown && oDrawWindowsModel.isMouseMove && oDrawWindowsModel.isMouseUp)
            {
                if (oDrawWindowsModel.DestCellIndex != -1 && oDrawWindowsModel.SourceCellIndex != -1 && oDrawWindowsModel.DestCellIndex != oDrawWindowsModel.SourceCellIndex)
                {
                    // The swap happens only if the hover comes within 300 ms of the release that
                    // ended the drag. The model is then reset for the next drag.
                    if ((DateTime.Now - MouseUpTime).TotalMilliseconds < 300)
                    {
                        MoveVideo(oDrawWindowsModel.SourceCellIndex, oDrawWindowsModel.DestCellIndex);
                        oDrawWindowsModel = new DrawWindowsModel();
                    }
                }

            }
        }
        public void MoveVideo(int SourceIndex, int DestIndex)
        {
            // Swaps the two cells' bounds and their array slots and renumbers their CellIndex.
            // Each slot keeps its position while the cell objects, with their content, trade
            // places.
            UCCell sourceCell = _ucCellArray[SourceIndex];
            UCCell destCell = _ucCellArray[DestIndex];
            Point p = sourceCell.Location;
            Size _Size = sourceCell.Size;
            sourceCell.Location = destCell.Location;
            sourceCell.Size = destCell.Size;
            destCell.Location = p;
            destCell.Size = _Size;

            destCell.CellIndex = (short)SourceIndex;
            _ucCellArray[SourceIndex] = destCell;

            sourceCell.CellIndex = (short)DestIndex;
            _ucCellArray[DestIndex] = sourceCell;
            DrawCurrentSelectMonitor(DestIndex);
            // Hosts hear of the swap through OnDrawVideo before the labels are exchanged.
            if (OnDrawVideo != null)
            {
                OnDrawVideo.Invoke(SourceIndex, DestIndex);
            }
            // The speed and window-number label texts are swapped back, so those texts stay with
            // the position instead of moving with the cell.
            string downloadStr = sourceCell.lblDownloadSpeed.Text;
            Label lbl = sourceCell.lblWinNum;
            string winNumStr = lbl.Text;
            sourceCell.lblDownloadSpeed.Text = destCell.lblDownloadSpeed.Text;
            destCell.lblDownloadSpeed.Text = downloadStr;
            sourceCell.lblWinNum.Text = destCell.lblWinNum.Text;
            destCell.lblWinNum.Text = winNumStr;
            return;
        }
        public void SetMenuDisplayMonitor(int WindCount)
        {
            // Applies the count, tells subscribers which count was chosen, then selects the
            // current cell again.
            SetDisplayMonitor((short)WindCount);
            if (OnSetMenuDisplayMonitor != null)
            {
                OnSetMenuDisplayMonitor.Invoke(WindCount, this);
            }
            DrawCurrentSelectMonitor(_currentMonitorIndex);
        }


        #region UI线程同步使用

        /// <summary>
        /// Signature SetDisplayMonitor uses to call itself again on the UI thread.
        /// </summary>
        private delegate void DelegateSetDispalyMonitor(short cellCount);
        /// <summary>
        /// 用于同步提交到UI线程
        /// </summary>
        public class UISync
        {
            /// <summary>
            /// Static, so all instances share it and it points to the most recently constructed
            /// control. Calling Execute before any Init fails on the null reference.
            /// </summary>
            private static ISynchronizeInvoke Sync;
            public static void Init(ISynchronizeInvoke sync)
            {
                Sync = sync;
            }
            public static void Execute(Action action)
            {
                // BeginInvoke posts the action to the target's UI thread and returns without
                // waiting.
                Sync.BeginInvoke(action, null);
            }
        }
        #endregion

        /// <summary>
        /// Non-null while a resize wait loop is pending. The posted layout resets it on the UI
        /// thread.
        /// </summary>
        private Task _task;

        public bool IsShowRightMenu { get; set; } = false;

        public delegate void CellChickDelegate(int CellIndex, UCWindow _UCWindow);
        public delegate void DragdropDelegate(object oRealPlayModel, int CellIndex, UCWindow _UCWindow);
        public delegate void DrawVideoDelegate(int SourceCellIndex, int DestCellIndex);
        public delegate void FullScreenDelegate(UCWindow _UCWindow, int CellIndex, bool isFullSreen);
        public delegate void SetMenuDisplayMonitorDelegate(int DisplayMonitor, UCWindow _UCWindow);

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when there is one, then lets the base class release
            // the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the initial size to 619 by 491 and wires the Load, Enter and Resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "UCWindow";
            this.Size = new Size(619, 491);
            this.Load += new EventHandler(this.UCWindow_Load);
            this.Enter += new EventHandler(this.panel_Enter);
            this.Resize += new EventHandler(this.UCWindow_Resize);
            this.ResumeLayout(false);
        }
    }
}
