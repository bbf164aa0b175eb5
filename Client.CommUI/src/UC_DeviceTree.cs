/*
 * Shows the device tree as a user control, with a search box, a refresh button, a dispatch group
 * tab and a video loop tab, and turns tree actions into events for the hosting window. The tree is
 * built on the UI thread through TreeEx. A status poll then fetches the online list from the
 * server, and each changed device is passed through UpdateStatus and MoveNode, which change its
 * icon, its place and the group captions. Menu items, the hover form and loop control all go
 * through FireRightClick, which raises OnMenuNodeClick with an EventType; the host does the video,
 * talk and config work. The loop tab steps through pages of channels held in VideoLoopDataPool on
 * a background thread that reaches the UI through Invoke. bTreeEx is replaced on every rebuild and
 * is read by the poll, the status update, the channel update and the checkbox reset.
 */
using Client.CommUI.Loop;
using Client.CommUI.SelectDevView;
using Client.CommUI.Yardman;
using Client.Comm;
using static Client.Comm.CameraLoop;
using Client.Comm.Language;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using Client.Config;
using Client.DataPool;
using Client.Devices.Interface;
using Client.Devices.MCS8;
using Client.Devices.MCS8.Model;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinForm.UI.Controls;
using DevStatus = Client.Devices.MCS8.Model.DevStatus;

namespace Client.CommUI
{
    /// <summary>
    /// bTreeType is read in Load and handed to each new TreeEx in initTree, so it has to be set
    /// before the control loads. Device trees get the hover menu form and the call window. Other
    /// tree types lose the group and loop tabs.
    /// </summary>
    public class UC_DeviceTree : UserControl
    {
        // 当前光标悬浮的节点
        private Node CureSelectNode;
        /// <summary>
        /// The list-taking constructor replaces this list with the caller's own list object, so the
        /// caller and every TreeEx built later share that one list.
        /// </summary>
        public List<string> HasDsDevList = new List<string>();

        // 是否已经取得设备，判断是否刷新树
        private bool isGetDevList;

        //来控制窗口刷新.
        private bool isRefreshing;

        // 选择节点对象
        private NodeModeEx oSelectNodeModeEx;


        // 树形设备
        public TreeEx.TreeType bTreeType;
        /// <summary>
        /// Stays null until the first initTree, and a new TreeEx replaces it on every rebuild.
        /// Anything that kept a reference to the old TreeEx, or to its node list, keeps pointing at
        /// the old nodes.
        /// </summary>
        private TreeEx bTreeEx;

        // 显示菜单
        private SelectDevView.frmSelectDevCall bfrmSelectDevCall = new SelectDevView.frmSelectDevCall();
        private UC_MenuList ucMenuList = new UC_MenuList();
        /// <summary>
        /// Created with the control. For Device trees it is shown once in Load and hidden at once.
        /// NodeMouseEnter and NodeMouseLeave then move it and toggle its visibility, and its clicks
        /// come back through FireRightClick.
        /// </summary>
        private frmMenus bfrmMenus = new frmMenus();

        /// <summary>
        /// Taken only inside MoveNode, so two repositions never detach and re-insert nodes under
        /// one parent at the same time.
        /// </summary>
        private object m_LockObj = new object();
        /// <summary>
        /// Stamped by btnRefresh_Click. The 60 s timer tick re-enables the refresh button once more
        /// than 20 s have passed since this time.
        /// </summary>
        private DateTime RefreshTime = DateTime.Now;

        /// <summary>
        /// Drag state for channel nodes. MouseDown sets isMouDown, MouseMove starts one drag and
        /// sets isSetData, and MouseUp clears both flags.
        /// </summary>
        private bool isMouDown;
        private bool isSetData;
        /// <summary>
        /// Holds the single loop thread, or null when none runs. StartVideoLoop creates a thread
        /// only while this is null, and StopVideoLoop aborts it and sets the field back to null.
        /// </summary>
        private Thread VideoLoopThread;
        /// <summary>
        /// Number of seconds that one loop group stays on screen, worked out as the current group's
        /// page count times LoopCountTime.
        /// </summary>
        private int GroupTotalTime;
        /// <summary>
        /// GroupStartTime times the current group and VideoPageStartTime times the current page.
        /// DoVideoLoop compares both with DateTime.Now every 200 ms.
        /// </summary>
        private DateTime GroupStartTime = DateTime.Now;
        private DateTime VideoPageStartTime = DateTime.Now;
        /// <summary>
        /// True while a loop runs. It decides whether the start-loop menu item starts or stops the
        /// loop.
        /// </summary>
        private bool isVideoLoop;
        /// <summary>
        /// The page model most recently opened by OpenPageVideo.
        /// </summary>
        private VideoLoopModel oCureVideoLoopModel;
        /// <summary>
        /// Serialises whole status polls. One poll holds this lock while it sends the request and
        /// waits up to 10 s for the reply.
        /// </summary>
        private object m_status_lock = new object();
        private BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Read once when the control is created, in seconds, since the loop compares it with
        /// TotalSeconds. Later config changes do not reach a running control.
        /// </summary>
        private int LoopCountTime = LocalConfig.RunConfig.LoopTime;

        /// <summary>
        /// This overload keeps the caller's list and does not apply the style colours that the
        /// other constructor sets.
        /// </summary>
        public UC_DeviceTree(List<string> _HasDsDevList)
        {
            InitializeComponent();
            this.HasDsDevList = _HasDsDevList;
            // Only the captions are set here. The tree itself is built later, when Load calls
            // initTree.
            InitLanguage();
        }

        public UC_DeviceTree()
        {
            InitializeComponent();
            InitLanguage();
            // The style colours are HTML colour strings from LocalConfig.RunConfig.oUiStyleModel.
            // They overwrite the colours that InitializeComponent has just set on the tree, the
            // tab page, the search panel and the group list.
            var backcolor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.DevTreeExpandBackColor);
            this.treeViewDevList.ExpandBackColor = backcolor;
            this.treeViewDevList.ExpandBackColor2 = backcolor;
            var bannerBackColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
            this.treeViewDevList.BackgroundStyle.BackColor = bannerBackColor;
            this.treeViewDevList.BackgroundStyle.BackColor2 = bannerBackColor;
            this.tpageDevList.BackColor = bannerBackColor;
            this.pnlSearch.Style.BackColor1.Color = bannerBackColor;
            this.pnlSearch.Style.BackColor2.Color = bannerBackColor;
            this.uC_GroupList1.BackColor = bannerBackColor;
        }
        /// <summary>
        /// Replaces the designer captions with texts looked up by key. tsbtnFresh, tsmiLoopFreshen
        /// and btnRefresh all use the same key, 39818, so they show the same text.
        /// </summary>
        public void InitLanguage()
        {
            this.tsmiMainStream.Text = LanguageParse.GetContentByKey("16050");
            this.tsmiSubStream.Text = LanguageParse.GetContentByKey("16051");
            this.tsmiTalk.Text = LanguageParse.GetContentByKey("69220");
            this.tsmiListenIn.Text = LanguageParse.GetContentByKey("25024");
            this.tsmiDeviceUpgate.Text = LanguageParse.GetContentByKey("40043");
            this.tsmiRestart.Text = LanguageParse.GetContentByKey("16074");
            this.tsmiParamSet.Text = LanguageParse.GetContentByKey("16018");
            this.tsmiReConfig.Text = LanguageParse.GetContentByKey("16075");
            this.tsmiClearAlarm.Text = LanguageParse.GetContentByKey("20036");
            this.tsmiDeviceInfo.Text = LanguageParse.GetContentByKey("39807");

            this.tsbtnFresh.Text = LanguageParse.GetContentByKey("39818");
            this.tpageDevList.Text = LanguageParse.GetContentByKey("66006");
            this.tgpageGroupLoop.Text = LanguageParse.GetContentByKey("16103");
            this.tpageGroup.Text = LanguageParse.GetContentByKey("96039");
            this.tsmiLoopSet.Text = LanguageParse.GetContentByKey("66005");
            this.tsmiStartLoop.Text = LanguageParse.GetContentByKey("16009");
            this.tsmiLoopFreshen.Text = LanguageParse.GetContentByKey("39818");

            this.btnRefresh.Text = LanguageParse.GetContentByKey("39818");
        }

        /// <summary>
        /// Any Api_CMD event while a refresh is pending rebuilds the tree once. The flag is cleared
        /// before the rebuild, so further Api_CMD events do not rebuild again until the next
        /// refresh.
        /// </summary>
        private void INetClient_OnEventCBCallBack(int llUserData, EventCallBackModel oEventCallBackModel)
        {
            if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.LocalNetCBEvent_Api_CMD)
            {
                //如果是获取设备列表，则刷新列表
                if (isGetDevList)
                {
                    isGetDevList = false;
                    initTree();
                }
            }
            switch (oEventCallBackModel.bEventCallBackModelType)
            {
                case EventCallBackModelType.LocalNetCBEvent_Common:
                    switch (oEventCallBackModel.ErrorInfo)
                    {
                        // An InitClientOK event starts a status poll, so the online icons are
                        // refreshed as soon as the client reports that it has started.
                        case ErrorInfo.InitClientOK:
                            UpdateDevStatus();
                            break;
                    }
                    break;
                case EventCallBackModelType.MCS8_RESET_DEV_TREE_OFFLINE:
                    Action oAction1 = new Action(() =>
                    {
                        LogManager.WriteWarningLog("【UC_DeviceTree》INetClient_OnEventCBCallBack-MCS8_RESET_DEV_TREE_OFFLINE】 正在重连网关服务器 ");
                    });

                  
                    // UISync.Execute runs the reconnect log on the UI path. No tree state is
                    // changed here.
                    UISync.Execute(oAction1);
                    break;
            }
        }
       
        /// <summary>
        /// Raised from the worker task in UpdateDeviceStatus, not on the UI thread. By then
        /// TreeNodeDataPool and the node have both been updated.
        /// </summary>
        public event UpdateStatusCallBackDelegate OnUpdateStatusCallBack;

        /// <summary>
        /// Raised on every node click whose node has a NodeModeEx tag, before any checkbox
        /// handling.
        /// </summary>
        public event NodeMouseClickDelegate OnNodeMouseClick;

        /// <summary>
        /// Raised only by OpenVideo, which the main and sub stream menu items call. ObjEx on the
        /// passed model holds the chosen StreamType.
        /// </summary>
        public event NodeMouseClickDelegate OnNodeMouseDoubleClick;

        /// <summary>
        /// Raised by FireRightClick for menu items, hover-form clicks and loop control. The node
        /// can be null, as with CloseAllVideo, StartLoop and StopLoop, or it can be a temporary
        /// NodeModeEx that only carries data.
        /// </summary>
        public event MenuNodeClickDelegate OnMenuNodeClick;

        /// <summary>
        /// Raised from the call window and from the group list, both through
        /// BfrmSelectDevCall_OnOptClick.
        /// </summary>
        public event SelectDevCallClickDelegate OnSelectDevCallClick;

        /// <summary>
        /// Raised after every node click, for any tree type. The passed tag can be null when the
        /// node has no NodeModeEx.
        /// </summary>
        public event CheckBoxNodeClickDelegate OnCheckBoxNodeClick;


        /// <summary>
        /// Runs once when the control first loads. It hooks the client callback, fills the search
        /// box, builds the tree, loads the loop list, then wires the hover and group-list events
        /// and sets up the tabs.
        /// </summary>
        private void UC_DeviceTree_Load(object sender, EventArgs e)
        {
         

            // Callbacks are hooked only when a client exists at load time.
            if (DataAccess.INetClient != null)
            {
                DataAccess.INetClient.OnEventCBCallBack += INetClient_OnEventCBCallBack;
            }

            // InitCbkSearch is called only here, so the search list holds the devices that were in
            // the pool at load time. Later rebuilds do not refill it.
            InitCbkSearch();
            initTree();

            InitLoop();

            // 设备树控件处理
            treeViewDevList.NodeMouseEnter += this.TreeViewDevList_NodeMouseEnter;
            // Hooked for every tree type. The handlers themselves only act when bTreeType is
            // Device.
            treeViewDevList.NodeMouseLeave += this.TreeViewDevList_NodeMouseLeave;

            // Group list operations use the same handler as the call window, so both raise
            // OnSelectDevCallClick with TemGroupType.common.
            uC_GroupList1.OnMenuNodeClick += BfrmSelectDevCall_OnOptClick;
            // This runs after initTree has set SelectedIndex to 0, so the tree starts with nothing
            // selected.
            treeViewDevList.SelectedNode = null;
            if (bTreeType == TreeEx.TreeType.Device)
            {

                // The hover form is shown once and then hidden, so it exists before the first
                // hover sets its place and visibility.
                this.bfrmMenus.Show();
                this.bfrmMenus.Height = 32;
                this.bfrmMenus.Visible = false;

                // A hover-form click passes its own EventType and node straight to FireRightClick.
                this.bfrmMenus.OnMenuNodeClick += FireRightClick;
            }
            else
            {
                tabGroupTree.TabPages.Remove(tpageGroup);
                tabGroupTree.TabPages.Remove(tgpageGroupLoop);
            }
            // The loop tab is always removed. The dispatch group tab is also removed for
            // non-Device trees and for users without the DISPATCHAUDIO role.
            tabGroupTree.TabPages.Remove(tgpageGroupLoop);
            if (!Utils.GetUserRole("DISPATCHAUDIO"))
            {
                tabGroupTree.TabPages.Remove(tpageGroup);
            }
        }

        /// <summary>
        /// Never null. It is empty before the first build, and otherwise it is the tree's own list,
        /// not a copy.
        /// </summary>
        public List<Node> GetTreeNodeList
        {
            get
            {
                List<Node> oList = new List<Node>();
                if (this.bTreeEx != null && this.bTreeEx.TreeNodeList != null)
                {
                    oList = this.bTreeEx.TreeNodeList;
                }
                return oList;
            }
        }
        /// <summary>
        /// 初始化查询框
        /// </summary>
        void InitCbkSearch()
        {
            // Online devices are listed first (nOnline descending). The list shows szIDNO and uses
            // szName as the value. Without devices, the previous data source is left as it is.
            List<NodeModeEx> oLe = TreeNodeDataPool.GetNodeModeExList(NodeType.Device_0);
            if (oLe != null && oLe.Count > 0)
            {
                // Example: devices with nOnline 0, 1 and 2 come out as 2, 1, 0. OrderByDescending
                // is stable, so devices with equal status keep their pool order.
                List<DvsModel> v = oLe.Select(m => m.oDvsModel).OrderByDescending(model => model.nOnline).ToList();
                this.cbkSearch.DataSource = v;
                this.cbkSearch.DisplayMember = "szIDNO";
                this.cbkSearch.ValueMember = "szName";

                this.cbkSearch.AutoCompleteMode = AutoCompleteMode.Suggest;
                this.cbkSearch.AutoCompleteSource = AutoCompleteSource.ListItems;

            }

        }

        /// <summary>
        /// A picked item is found by its id. Otherwise the typed text is matched by
        /// GetDvsNodeModeExByLike. The tree gets focus before selection, so the selection is shown.
        /// </summary>
        private void cbkSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when text was typed without picking an item, as when Enter
            // calls this handler from cbkSearch_KeyDown.
            DvsModel oDvsModel = (DvsModel)cbkSearch.SelectedItem;
            NodeModeEx oNodeModeEx = null;
            if (oDvsModel != null)
            {
                // After a pick, the box shows the device name, although the list items display
                // szIDNO.
                cbkSearch.Text = oDvsModel.szName;
                oNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(NodeType.Device_0, oDvsModel.szIDNO);
            }
            else
            {
                // The like-match uses whatever text is in the box. When nothing matches, the tree
                // selection stays as it was.
                oNodeModeEx = TreeNodeDataPool.GetDvsNodeModeExByLike(NodeType.Device_0, cbkSearch.Text);
            }
            if (oNodeModeEx != null)
            {
                treeViewDevList.Focus();
                treeViewDevList.SelectedNode = oNodeModeEx.TreeNode;
            }
        }

        /// <summary>
        /// 初始化树
        /// </summary>
        public void initTree()
        {

            // Rebuilds on the UI thread. Invoke blocks the calling thread until the rebuild is
            // done. A new TreeEx is made on each call, and HasDsDevList is passed on each time.
            if (this.InvokeRequired)
            {
                //Access the form's controls and invoke on their owning 
                // thread, as required. 
                InitDelegate oInitDelegate = new InitDelegate(initTree);
                // Invoke with a null argument array calls the parameterless initTree on the UI
                // thread. The return that follows keeps the worker thread from building a second
                // time.
                this.Invoke(oInitDelegate, null);
                return;

            }

            // 设备树节点信息
            this.bTreeEx = new TreeEx(treeViewDevList, this.bTreeType);
            this.bTreeEx.HasDsDevList = HasDsDevList;
            this.bTreeEx.InitTree();


            // Start and Stop run back to back on the UI thread, around selecting the first row
            // only.
            loadingView1.Start();
            this.treeViewDevList.SelectedIndex = 0;
            loadingView1.Stop();
            // Re-enables the refresh button that btnRefresh_Click disabled, so a finished rebuild
            // frees it before the 20 s timer rule would.
            this.btnRefresh.Enabled = true;
            // The first status poll waits 2 s after the rebuild.
            Task oTask = new Task(() =>
            {

                Thread.Sleep(2000);
                UpdateDevStatus();
            });
            oTask.Start();
            // The timer is started only if it is not running, so repeated rebuilds do not restart
            // its interval.
            if (!this.GetDevOnlineTime.Enabled)
            {
                this.GetDevOnlineTime.Start();
            }
        }

        /// <summary>
        /// Polls the server for the online list on a worker task. m_status_lock keeps a timer tick,
        /// a client callback and the post-build poll from running two requests at once. The request
        /// id comes from Utils.GetUserData and is also the key used to pick the reply out of
        /// NetMsgDataPool.
        /// </summary>
        private void UpdateDevStatus()
        {
            Task oTask = new Task(() =>
            {
                lock (m_status_lock)
                {
                    int nUseData = Utils.GetUserData();
                    {

                        // The request has an empty first argument and no body. The reply is not
                        // returned here; it is read from NetMsgDataPool under nUseData by the loop
                        // below.
                        int iErrorCode = DataAccess.INetClient.SendData2Server("", "getDevOnlineList", null, nUseData);
                        // Any code other than 200 ends this attempt. The 60 s timer, or the next
                        // InitClientOK event, tries again.
                        if (iErrorCode != 200)
                        {
                            return;
                        }

                    }
                    DateTime startTime = DateTime.Now;
                    double timeSpan = 0;
                    string szStrResponse = "";
                    // Waits up to 10000 ms, checking every 50 ms (about 200 checks). The entry is
                    // removed once read, so a later poll with the same id does not see a stale
                    // reply.
                    while (timeSpan < 10000)
                    {
                        try
                        {
                            // An entry can exist while its strResponse is still null. The loop
                            // keeps waiting until text has arrived.
                            NetMsgDataPool.RequestModelEx Response = NetMsgDataPool.GetRequestModelExbyId(nUseData);
                            if (Response != null && Response.strResponse != null)
                            {
                                NetMsgDataPool.Remove(nUseData);

                                szStrResponse = Response.strResponse;
                                break;
                            }
                            timeSpan = (DateTime.Now - startTime).TotalMilliseconds;
                        }
                        catch (Exception ex)
                        {
                            // An exception is logged and the loop sleeps 50 ms as usual. The next
                            // round still measures the time from startTime, so the 10 s limit
                            // holds.
                            Client.Comm.LogManager.WriteErrorLog(ex.Message);

                        }
                        Thread.Sleep(50);
                    }

                    // When no reply came within 10 s, the poll ends and the tree is left
                    // unchanged.
                    if (!string.IsNullOrEmpty(szStrResponse))
                    {
                        // The reply is nested JSON: a ResponseModel envelope whose data field
                        // holds a second JSON document that is parsed as StatusRespose.
                        ResponseModel oResponseModel = JsonHelper.JsonToObject<ResponseModel>(szStrResponse);
                        if (oResponseModel != null && oResponseModel.data != null && oResponseModel.data != "")
                        {
                            var oStatusRespose = JsonHelper.JsonToObject<StatusRespose>(oResponseModel.data.ToString());

                            // An empty Content list ends the poll here. A reply that lists no
                            // devices therefore marks no local device offline.
                            if (oStatusRespose != null && oStatusRespose.Content != null && oStatusRespose.Content.Count > 0)
                            {
                                List<Node> oNodeList = new List<Node>();
                                // The loop below walks a copy of the node list, so the tree can be
                                // rebuilt or reordered while it runs.
                                oNodeList.AddRange(bTreeEx.TreeNodeList);
                                // Only nodes with a NodeModeEx tag are looked at. Folders and
                                // channels pass through, because only Device_0 nodes shown as
                                // online are reconciled.
                                foreach (var node in oNodeList)
                                {
                                    NodeModeEx oNodeModeEx = node.Tag as NodeModeEx;
                                    if (oNodeModeEx != null)
                                    {
                                        // Only devices shown as online here are reconciled. If the
                                        // server also lists one, its entry is dropped, so its
                                        // status is not re-applied. If the server leaves it out, a
                                        // status-0 entry is added so it goes offline. Example:
                                        // locally online A and B, server reports A and C; the list
                                        // becomes C (server status) and B (0).
                                        if (oNodeModeEx.oNodeType == NodeType.Device_0 && oNodeModeEx.oDvsModel.nOnline > 0)
                                        {
                                            DevStatus oDevStatus = oStatusRespose.Content.Find(x => x.DevId == oNodeModeEx.oDvsModel.szIDNO);
                                            if (oDevStatus != null)
                                            {
                                                oStatusRespose.Content.Remove(oDevStatus);
                                            }
                                            else
                                            {
                                                oDevStatus = new DevStatus();
                                                oDevStatus.DevId = oNodeModeEx.oDvsModel.szIDNO;
                                                oDevStatus.Status = 0;
                                                oStatusRespose.Content.Add(oDevStatus);

                                            }
                                        }
                                    }

                                }
                                // Calls UpdateDeviceStatus only when something differs from what
                                // the tree shows.
                                if (oStatusRespose.Content.Count > 0)
                                {
                                    UpdateDeviceStatus(oStatusRespose.Content);

                                }


                            }

                        }
                    }
                }

            });
            oTask.Start();


        }

        /// <summary>
        /// 树控件单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewDevList_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            // A right click makes the clicked node the selection, so the context menu opened in
            // MouseUp and the menu handlers that read SelectedNode act on that node.
            if (e.Button == MouseButtons.Right)
            {
                this.treeViewDevList.SelectedNode = e.Node;

            }
            // Reset on every click. It becomes null for a node without a NodeModeEx tag, and
            // MouseUp then hides the context menu.
            oSelectNodeModeEx = null;
            if (e.Node != null)
            {
                NodeModeEx oNodeModeEx = e.Node.Tag as NodeModeEx;

                oSelectNodeModeEx = oNodeModeEx;
                if (oNodeModeEx != null && OnNodeMouseClick != null)
                {
                    OnNodeMouseClick(e.Node, oNodeModeEx);
                }

                if (bTreeType == TreeEx.TreeType.Device)
                {
                    // Checking a node collects every device under it into the call window.
                    // Unchecking removes them, but only from a window that is already open.
                    List<NodeModeEx> oNodeModelExList = GetShowMenuList(e.Node, e.Node.Checked);
                    // Null for node types other than devices, groups, folders and domains, such as
                    // channels, so clicking those leaves the call window as it is.
                    if (oNodeModelExList != null)
                    {
                        if (e.Node.Checked)
                        {
                            ShowSelectDevCell(oNodeModelExList);
                        }
                        else
                        {
                            if (bfrmSelectDevCall.isOpen)
                            {
                                bfrmSelectDevCall.RemoveItemList(oNodeModelExList);
                            }


                        }
                    }
                }
                if (bTreeType == TreeEx.TreeType.Broadcast)
                {
                    // The result is not used here; the call only spreads the node's check state to
                    // its children.
                    List<NodeModeEx> oNodeModelExList = GetShowMenuList(e.Node, e.Node.Checked);
                }
                if (OnCheckBoxNodeClick != null)
                {
                    OnCheckBoxNodeClick(e.Node, oNodeModeEx);
                }
            }
        }

        /// <summary>
        /// 选中子节点
        /// </summary>
        /// <param name="cureNode"></param>
        private void CheckSubNodes(Node cureNode, bool isCheck)
        {
            // Depth-first: each child is set before its own children are visited. A node without
            // children returns at once.
            if (cureNode == null)
                return;
            if (cureNode.Nodes.Count > 0)
            {
                foreach (Node node in cureNode.Nodes)
                {
                    node.Checked = isCheck;
                    CheckSubNodes(node, isCheck);
                }
            }
        }

        /// <summary>
        /// A null list is ignored. A new call window is made only when none is open; later lists
        /// are merged into the open one. Its width follows this control's width plus 13.
        /// </summary>
        public void ShowSelectDevCell(List<NodeModeEx> _NodeModelExList)
        {
            if (_NodeModelExList != null)
            {
                if (!bfrmSelectDevCall.isOpen)
                {
                    // A new form is made whenever the stored one reports that it is not open. Its
                    // handlers are attached before Show, so closing it at once still clears the
                    // checkboxes.
                    bfrmSelectDevCall = new Client.CommUI.SelectDevView.frmSelectDevCall();

                    bfrmSelectDevCall.onFormCloseEvent += BfrmSelectDevCall_onFormCloseEvent;
                    bfrmSelectDevCall.OnOptClick += BfrmSelectDevCall_OnOptClick;
                    bfrmSelectDevCall.treeViewLength = this.Width + 13;
                    bfrmSelectDevCall.Show();

                }

                // Runs for a new window and for an open one alike, so the devices from several
                // clicks add up in one window.
                bfrmSelectDevCall.AddItemList(_NodeModelExList);

            }
        }

        /// <summary>
        /// 获取显示的菜单操作
        /// </summary>
        /// <param name="node"></param>
        /// <param name="isClick"></param>
        /// <returns></returns>
        private List<NodeModeEx> GetShowMenuList(Node node, bool isClick)
        {
            // 车辆节点
            NodeModeEx oNodeModeEx = node.Tag as NodeModeEx;
            // Sets the check state on the node and on every node it visits. Group, folder and
            // domain nodes return all devices below them, walking nested containers recursively. A
            // device returns a one-item list, and any other node returns null. Example:
            // Folder{Dev1, Sub{Dev2}} checked gives [Dev1, Dev2], with all four nodes checked.
            // Channel nodes below a device are not visited.
            if (oNodeModeEx != null)
            {
                node.Checked = isClick;
                if (oNodeModeEx.oNodeType == NodeType.GbDomain_3 || oNodeModeEx.oNodeType == NodeType.DeviceGroup_1 || oNodeModeEx.oNodeType == NodeType.DeviceFolder_2)
                {
                    List<NodeModeEx> oList = new List<NodeModeEx>();
                    foreach (Node subNode in node.Nodes)
                    {
                        NodeModeEx subNodeModeEx = subNode.Tag as NodeModeEx;

                        subNode.Checked = isClick;
                        if (subNodeModeEx.oNodeType == NodeType.Device_0)
                        {
                            oList.Add(subNodeModeEx);
                        }
                        else
                        {
                            List<NodeModeEx> oSubList = GetShowMenuList(subNode, isClick);
                            if (oSubList != null)
                            {
                                oList.AddRange(oSubList);
                            }
                        }
                    }
                    return oList;
                }
                else if (oNodeModeEx.oNodeType == NodeType.Device_0)
                {
                    return new List<NodeModeEx>() { oNodeModeEx };
                }
            }

            return null;

        }

        /// <summary>
        /// Closing the call window clears every checkbox in the tree, so the tree matches the
        /// now-empty selection.
        /// </summary>
        private void BfrmSelectDevCall_onFormCloseEvent(object sender, FormClosingEventArgs e)
        {
            UnCheckTreeBox();
        }

        /// <summary>
        /// TemGroupType is always common here. The checkboxes are cleared only when a handler is
        /// attached.
        /// </summary>
        private void BfrmSelectDevCall_OnOptClick(List<NodeModeEx> NodeModeExList, RightClickNemuType bRightClickNemuType, string GroupName)
        {
            if (OnSelectDevCallClick != null)
            {
                OnSelectDevCallClick(bRightClickNemuType, TemGroupType.common, NodeModeExList, GroupName);
                this.UnCheckTreeBox();
            }
        }



        private void treeViewDevList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {

        }

        /// <summary>
        /// Records the selection and the wanted stream on ObjEx, and hands the node to the
        /// double-click handler, which opens the video, only when one is attached.
        /// </summary>
        private void OpenVideo(Node oNode, StreamType bStreamType)
        {
            NodeModeEx oNodeModeEx = oNode.Tag as NodeModeEx;

            if (oNodeModeEx != null && OnNodeMouseDoubleClick != null)
            {
                oSelectNodeModeEx = oNodeModeEx;
                // ObjEx carries the StreamType to the handler. OpenPageVideo uses the same field
                // to carry a window count instead.
                oNodeModeEx.ObjEx = bStreamType;
                OnNodeMouseDoubleClick(oNode, oNodeModeEx);
            }
        }

        /// <summary>
        /// A null list or a tree that is not built yet is ignored. The matching runs on its own
        /// task and goes over every status against every node (statuses × nodes). A device is only
        /// touched when its id matches and its icon would change, so repeated polls with no change
        /// cost no UI work.
        /// </summary>
        public void UpdateDeviceStatus(List<DevStatus> devStatusList)
        {
            try
            {
                if (devStatusList == null)
                {
                    return;
                }
                if (this.bTreeEx == null)
                {
                    return;
                }
                Task oTask = new Task(new Action(() =>
                {
                    try
                    {

                        foreach (DevStatus devStatus in devStatusList)
                        {
                            foreach (Node Node in this.bTreeEx.TreeNodeList)
                            {



                                NodeModeEx oNodeModeEx = Node.Tag as NodeModeEx;
                                if (oNodeModeEx != null)
                                {
                                    if (oNodeModeEx.oNodeType == NodeType.Device_0)
                                    {
                                        // GetNodeStatus maps a device type and a status to an icon
                                        // index. Comparing that index with ImageIndex shows
                                        // whether applying the status would change anything.
                                        int nStatus = (int)Utils.GetNodeStatus(oNodeModeEx.oDvsModel.nDevType, devStatus.Status);
                                        if (Node.ImageIndex != nStatus && devStatus.DevId == oNodeModeEx.oDvsModel.szIDNO)
                                        {
                                            // The pool status is updated before the UI and before
                                            // the listeners, so handlers of OnUpdateStatusCallBack
                                            // see the new value in TreeNodeDataPool.
                                            TreeNodeDataPool.SetDevStatus(oNodeModeEx.oDvsModel.szIDNO, devStatus.Status);
                                            UpdateStatus(devStatus, oNodeModeEx, Node);

                                            if (OnUpdateStatusCallBack != null)
                                            {
                                                OnUpdateStatusCallBack(oNodeModeEx, devStatus.Status);
                                            }

                                        }
                                    }
                                    else if (oNodeModeEx.oNodeType == NodeType.GbServer_30 && devStatus.userType == DeviceType.LocalNet_SERVER_30)
                                    {
                                        int nStatus = (int)Utils.GetNodeStatus(DeviceType.LocalNet_SERVER_30, devStatus.Status);
                                        //节点已改变再通知
                                        if (Node.ImageIndex != nStatus)
                                        {
                                            Node.ImageIndex = nStatus;
                                            oNodeModeEx.GbServerStatus = devStatus.Status;
                                        }
                                    }
                                }

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Client.Comm.LogManager.WriteErrorLog(ex.Message);
                    }
                }));
                oTask.Start();

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 更新界面
        /// </summary>
        private delegate void UpdateDeviceStatusDelegate(DevStatus oDevStatus, NodeModeEx oNodeModeEx, Node subNode);

        /// <summary>
        /// Always runs on the UI thread; worker-task callers are marshalled through Invoke. Offline
        /// and Online also move the node and refresh the group captions up to the root. LOGINED_2
        /// only changes the icons, so the node keeps its place. Any other status is ignored.
        /// </summary>
        private void UpdateStatus(DevStatus oDevStatus, NodeModeEx oNodeModeEx, Node subNode)
        {
            if (this.InvokeRequired)
            {
                //Access the form's controls and invoke on their owning 
                // thread, as required. 
                UpdateDeviceStatusDelegate oUpdateDeviceStatusDelegate = new UpdateDeviceStatusDelegate(UpdateStatus);
                this.Invoke(oUpdateDeviceStatusDelegate, oDevStatus, oNodeModeEx, subNode);
                return;
            }
            switch (oDevStatus.Status)
            {

                // nOnline is set before the icon and before MoveNode, because MoveNode's placement
                // reads nOnline.
                case ((int)DeviceStatus.Offline_0):
                    oNodeModeEx.oDvsModel.nOnline = (int)DeviceStatus.Offline_0;
                    NodeStatus bOnlineNodeStatus;
                    bOnlineNodeStatus = Utils.GetNodeStatus(oNodeModeEx.oDvsModel.nDevType, oNodeModeEx.oDvsModel.nOnline);
                    subNode.ImageIndex = (int)bOnlineNodeStatus;

                    // Every direct child of an offline device gets the closed camera icon. Online
                    // and logged-in devices set their children to the open icon.
                    UpdateChannelStatus(subNode, NodeStatus.Camera_Close_6);

                    MoveNode(subNode, (int)DeviceStatus.Offline_0);
                    // UpdateGroupName starts at the node's parent and runs after MoveNode. Both
                    // use the same parent, because the node is re-inserted under the parent it
                    // came from.
                    UpdateGroupName(subNode.Parent);
                    break;
                case ((int)DeviceStatus.Online_1):
                    oNodeModeEx.oDvsModel.nOnline = (int)DeviceStatus.Online_1;
                    bOnlineNodeStatus = Utils.GetNodeStatus(oNodeModeEx.oDvsModel.nDevType, oNodeModeEx.oDvsModel.nOnline);
                    subNode.ImageIndex = (int)bOnlineNodeStatus;
                    UpdateChannelStatus(subNode, NodeStatus.Camera_Open_5);
                    MoveNode(subNode, (int)DeviceStatus.Online_1);
                    UpdateGroupName(subNode.Parent);
                    break;
                case ((int)DeviceStatus.LOGINED_2):
                    oNodeModeEx.oDvsModel.nOnline = (int)DeviceStatus.LOGINED_2;
                    bOnlineNodeStatus = Utils.GetNodeStatus(oNodeModeEx.oDvsModel.nDevType, (int)DeviceStatus.LOGINED_2);
                    subNode.ImageIndex = (int)bOnlineNodeStatus;
                    UpdateChannelStatus(subNode, NodeStatus.Camera_Open_5);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 更新树控件组的名称
        /// </summary>
        /// <param name="GroupNode"></param>
        private void UpdateGroupName(Node GroupNode)
        {
            // Walks from the given group up to the root and asks TreeEx for each caption; a null
            // or empty caption keeps the old text. GroupNode has to be non-null, because
            // subNode.Parent is passed straight in.
            string szGroupName = this.bTreeEx.GetGroupName(GroupNode);
            if (szGroupName != null && szGroupName != "")
            {
                GroupNode.Text = szGroupName;

            }
            if (GroupNode.Parent != null)
            {
                UpdateGroupName(GroupNode.Parent);
            }
        }

        /// <summary>
        /// 转换 几点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="status">1-在线 0-离线</param>
        private void MoveNode(Node node, int status)
        {
            try
            {

                // Every reposition is done under m_LockObj. The node is detached first and then
                // re-inserted into the same parent, so its subtree moves with it.
                lock (m_LockObj)
                {
                    if (node != null && node.Tag is NodeModeEx)
                    {
                        // The node is removed before the siblings are counted, so it is not
                        // counted as one of its own online siblings.
                        Node OldParentNode = node.Parent;
                        node.Remove();
                        if (status == (int)DeviceStatus.Online_1)
                        {
                            if (OldParentNode != null)
                            {
                                int nNum = 0;
                                int nGroupNum = 0;
                                int nCount = OldParentNode.Nodes.Count;
                                if (nCount > 0)
                                {
                                    for (int i = 0; i < nCount; i++)
                                    {
                                        NodeModeEx oNodeModeEx1 = ((Node)OldParentNode.Nodes[i]).Tag as NodeModeEx;
                                        if (oNodeModeEx1 != null)
                                        {
                                            if (oNodeModeEx1.oNodeType == NodeType.DeviceFolder_2 || oNodeModeEx1.oNodeType == NodeType.GbDomain_3)
                                            {
                                                nGroupNum++;
                                            }
                                        }
                                        NodeModeEx oNodeModeEx = ((Node)OldParentNode.Nodes[i]).Tag as NodeModeEx;
                                        if (oNodeModeEx != null && oNodeModeEx.oNodeType == NodeType.Device_0)
                                        {
                                            // Any positive nOnline counts as online here, not only
                                            // Online_1.
                                            if (oNodeModeEx.oDvsModel.nOnline > 0)
                                            {
                                                nNum++;
                                            }
                                            // The last child ends the scan, because there is no
                                            // next node to compare with.
                                            if (((Node)OldParentNode.Nodes[i]).NextNode == null)
                                            {
                                                break;
                                            }

                                            NodeModeEx oNodeModeEx2 = ((Node)OldParentNode.Nodes[i]).NextNode.Tag as NodeModeEx;
                                            // The count stops at the first following node that is
                                            // offline, has no device model, or has a different
                                            // device type.
                                            if (oNodeModeEx2 == null || oNodeModeEx2.oDvsModel.nOnline <= 0 || oNodeModeEx2.oDvsModel.nDevType != oNodeModeEx.oDvsModel.nDevType)
                                            {
                                                break;
                                            }
                                        }

                                    }
                                }
                                // The insert index is the number of folder/domain children plus
                                // the leading run of online devices of one type. Example:
                                // [FolderA, Dev1 on, Dev2 on, Dev3 off] gives 1 + 2 = 3, so the
                                // node lands between Dev2 and Dev3. nOnline is already set to
                                // online by UpdateStatus before this runs.
                                nNum = nNum + nGroupNum;
                                
                                OldParentNode.Nodes.Insert(nNum, node);
                                if (node.NextNode != null)
                                {
                                    Node NextNode = node.NextNode;
                                    NodeModeEx oNodeModeEx = NextNode.Tag as NodeModeEx;
                                    if (oNodeModeEx != null)
                                    {
                                        if (oNodeModeEx.oDvsModel != null && Utils.oCureNodeModeEx != null)
                                        {
                                            // If the node now after the insert is
                                            // Utils.oCureNodeModeEx, that device is moved up to
                                            // nGroupNum, just after the folders, so it stays first
                                            // among the devices.
                                            if (oNodeModeEx.oDvsModel.szIDNO == Utils.oCureNodeModeEx.oDvsModel.szIDNO)
                                            {
                                                NextNode.Remove();
                                               
                                                OldParentNode.Nodes.Insert(nGroupNum, NextNode);
                                            }
                                        }
                                        
                                    }
                                }
                            }
                            else
                            {
                                // A node without a parent goes to the top of the first root node's
                                // children.
                                treeViewDevList.Nodes[0].Nodes.Insert(0, node);
                            }
                        }
                        else
                        {
                            if (OldParentNode != null)
                            {
                                // Offline devices go before the last child of the old parent.
                                // Example: 4 remaining children gives index 3. An empty parent
                                // gives 0.
                                int nCount = OldParentNode.Nodes.Count > 0 ? OldParentNode.Nodes.Count - 1 : 0;
                                OldParentNode.Nodes.Insert(nCount, node);

                            }
                            else
                            {
                                int nCount = treeViewDevList.Nodes.Count > 0 ? treeViewDevList.Nodes.Count - 1 : 0;
                                treeViewDevList.Nodes[0].Nodes.Insert(nCount, node);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                Client.Comm.LogManager.WriteErrorLog(ex.Message);
            }

        }

        /// <summary>
        /// 更新设备通道状态
        /// </summary>
        /// <param name="DeviceId"></param>
        /// <param name="ChannelId"></param>
        /// <param name="bNodeStatus"></param>

        public void UpdateChannelStatus(string DeviceId, string ChannelId, NodeStatus bNodeStatus)
        {
            // Scans every node TreeEx knows, not only the children of one device. A channel
            // matches when its device id and its ChannelNum string both equal the arguments. Call
            // it only after initTree has run, because bTreeEx is used without a null check.
            foreach (Node Node in this.bTreeEx.TreeNodeList)
            {
                NodeModeEx oNodeModeEx = Node.Tag as NodeModeEx;
                if (oNodeModeEx != null)
                {
                    if (oNodeModeEx.oNodeType == NodeType.Channel_5)
                    {
                        if (DeviceId == oNodeModeEx.oDvsModel.szIDNO)
                        {
                            if (oNodeModeEx.oDeviceInfoModel != null)
                            {
                                if (ChannelId == oNodeModeEx.oDeviceInfoModel.ChannelNum)
                                {
                                    Node.ImageIndex = (int)bNodeStatus;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新某个设备的通道状态
        /// </summary>
        /// <param name="DevNode"></param>
        /// <param name="bNodeStatus"></param>

        private void UpdateChannelStatus(Node DevNode, NodeStatus bNodeStatus)
        {


            // Only the direct children of the device node are changed; deeper levels are left as
            // they are.
            if (DevNode != null)
            {
                foreach (Node Node in DevNode.Nodes)
                {
                    Node.ImageIndex = (int)bNodeStatus;
                }
            }
        }
        /// <summary>
        /// 树控件鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewDevList_MouseUp(object sender, MouseEventArgs e)
        {

            // Each mouse release ends any armed drag, whichever button was used.
            isMouDown = false;
            isSetData = false;

            if (e.Button == MouseButtons.Right)
            {
                if (oSelectNodeModeEx != null)
                {
                    // The menu is shown first and hidden again for group, folder and domain nodes,
                    // so those node types get no context menu.
                    this.contextMenuStrip1.Show(this.treeViewDevList, e.Location);

                    switch (oSelectNodeModeEx.oNodeType)
                    {
                        case NodeType.DeviceGroup_1:
                        case NodeType.DeviceFolder_2:
                        case NodeType.GbDomain_3:
                            this.contextMenuStrip1.Visible = false;
                            break;
                        case NodeType.Device_0:
                            //设置右键是否显示
                            tsmiTalk.Visible = false;
                            tsmiListenIn.Visible = false;
                            tsmiMainStream.Visible = true;
                            tsmiSubStream.Visible = true;
                            tsmiDeviceUpgate.Visible = false;
                            tsmiRestart.Visible = true;
                            tsmiParamSet.Visible = true;
                            // Any status above Offline_0 counts as reachable and enables the
                            // control items. An offline device gets them disabled.
                            if (oSelectNodeModeEx.oDvsModel.nOnline > ((int)DeviceStatus.Offline_0))
                            {

                                tsmiDeviceUpgate.Enabled = false;
                                tsmiRestart.Enabled = true;
                                tsmiParamSet.Enabled = true;
                                tsmiDeviceInfo.Enabled = true;
                                tsmiDeviceUpgate.Enabled = true;
                                tsmiRestart.Enabled = true;
                                tsmiReConfig.Enabled = true;
                                tsmiClearAlarm.Enabled = true;


                            }
                            else
                            {

                                tsmiDeviceUpgate.Enabled = false;
                                tsmiRestart.Enabled = false;
                                tsmiParamSet.Enabled = false;
                                tsmiDeviceInfo.Enabled = false;
                                tsmiDeviceUpgate.Enabled = false;
                                tsmiRestart.Enabled = false;
                                tsmiReConfig.Enabled = false;
                                tsmiClearAlarm.Enabled = false;
                            }

                            break;
                        // Channel nodes keep the stream items and hide restart. The Enabled states
                        // of the other items stay as the last device menu left them.
                        case NodeType.Channel_5:
                            //设置右键是否显示
                            tsmiTalk.Visible = false;
                            tsmiListenIn.Visible = false;
                            tsmiMainStream.Visible = true;
                            tsmiSubStream.Visible = true;
                            tsmiDeviceUpgate.Visible = false;
                            tsmiRestart.Visible = false;
                            break;

                        default:
                            break;
                    }

                }
                else
                {
                    this.contextMenuStrip1.Visible = false;
                }
            }
            // Runs after every mouse up, whatever branch ran above, so the Visible = true set for
            // devices does not last past this handler.
            tsmiParamSet.Visible = false;
        }
        #region 菜单处理

        /// <summary>
        /// Opens the main stream, StreamType_1, for a device or channel node. The sub stream item
        /// does the same with StreamType_2.
        /// </summary>
        private void tsmiMainStream_Click(object sender, EventArgs e)
        {
            if (treeViewDevList.SelectedNode != null)
            {
                NodeModeEx oNodeModeEx = treeViewDevList.SelectedNode.Tag as NodeModeEx;
                if (oNodeModeEx != null)
                {
                    if (oNodeModeEx.oNodeType == NodeType.Device_0 || oNodeModeEx.oNodeType == NodeType.Channel_5)
                    {
                        OpenVideo(this.treeViewDevList.SelectedNode, StreamType.StreamType_1);
                    }
                }

            }

        }

        private void tsmiSubStream_Click(object sender, EventArgs e)
        {
            if (treeViewDevList.SelectedNode != null)
            {
                NodeModeEx oNodeModeEx = treeViewDevList.SelectedNode.Tag as NodeModeEx;
                if (oNodeModeEx != null)
                {
                    if (oNodeModeEx.oNodeType == NodeType.Device_0 || oNodeModeEx.oNodeType == NodeType.Channel_5)
                    {
                        OpenVideo(this.treeViewDevList.SelectedNode, StreamType.StreamType_2);
                    }
                }

            }
        }

        /// <summary>
        /// Talk and listen use the node from the last click, not SelectedNode, and pass it on even
        /// when it is null.
        /// </summary>
        private void tsmiTalk_Click(object sender, EventArgs e)
        {


            FireRightClick(EventType.AudioChat, oSelectNodeModeEx);
        }

        private void tsmiListenIn_Click(object sender, EventArgs e)
        {
            FireRightClick(EventType.OpenListen, oSelectNodeModeEx);
        }

        /// <summary>
        /// Command codes shared with the listeners of OnMenuNodeClick. Several later names are
        /// aliases of earlier values, so a listener that switches on them sees the same number for
        /// both names.
        /// </summary>
        public enum EventType
        {
            none = 0,

            OpenMainStream,

            OpenSubStream,

            CloseVideo,

            AudioChat,

            CloseTalk,

            OpenListen,

            CloseListen,

            SetDisplayCellsNum,

            DisablePlayVideo,

            ShowPlayVideo,
            CloseAllVideo,
            StartLoop,
            StopLoop,
            VideoChat,
            /// <summary>
            /// Values up to VideoChat run 0 to 14. Msg is pinned to 16, so 15 has no name and the
            /// members after Msg continue from 17. Listeners may depend on these numbers.
            /// </summary>
            Msg = 16,
            Location,
            GroupTalking,
            GroupMsg,
            AudioBroadcast,
            AudioMeeting,
            VideoMeeting,
            MoreMsg,
            PlayVideo,
            PlayLocalRecordVideo,
            StartVideoMeeting,
            StartCommonLocation,
            // The names UC_TalkRealVideo and the map menu handle, on the values the hover bar and
            // the tree menu send.
            None = none,
            PlayMain = OpenMainStream,
            PlaySub = OpenSubStream,
            RealVideo = OpenSubStream,
            StartSingleTalk = AudioChat,
            Talk = AudioChat,
            ListenIn = OpenListen,
            StartVideoAudioMeet = VideoChat,
            ConfigDevice = MoreMsg,
            StartCreateGroup = GroupTalking,
            StartGroupVideo = VideoMeeting,
            // The message icon opens the text-message window and the listen icon the listen-in
            // window (RightClickNemuType.MIbroadcast / tsbtnManyTalk in frmGroupMeeting).
            MIbroadcastSingle = Msg,
            /// <summary>
            /// StartDefenceArea has OpenListen's value, as ListenIn does, so all three arrive as
            /// the same number.
            /// </summary>
            StartDefenceArea = OpenListen,
        }

        /// <summary>
        /// Lets initTree call itself on the UI thread through Invoke.
        /// </summary>
        private delegate void InitDelegate();

        /// <summary>
        /// The first parameter is named like a menu type, but it carries an EventType.
        /// </summary>
        public delegate void MenuNodeClickDelegate(EventType bRightClickNemuType, NodeModeEx oNodeModeEx);

        public delegate void NodeMouseClickDelegate(Node node, NodeModeEx oNodeModeEx);

        public delegate void CheckBoxNodeClickDelegate(Node node, NodeModeEx oNodeModeEx);

        public delegate void SelectDevCallClickDelegate(RightClickNemuType bRightClickNemuType, TemGroupType TemGroupType, List<NodeModeEx> oNodeModeExList, string GroupName);

        /// <summary>
        /// status is the raw status taken from DevStatus, not an icon index.
        /// </summary>
        public delegate void UpdateStatusCallBackDelegate(NodeModeEx oNodeModeEx, int status);

        /// <summary>
        /// A single path for menu, hover-form and loop events. Without a listener the event is
        /// dropped.
        /// </summary>
        private void FireRightClick(EventType bRightClickNemuType, NodeModeEx oNodeModeEx)
        {
            if (OnMenuNodeClick != null)
            {
                OnMenuNodeClick(bRightClickNemuType, oNodeModeEx);
            }
        }

        /// <summary>
        /// Only device nodes open the upgrade dialog; any other selection does nothing.
        /// </summary>
        private void tsmiDeviceUpgate_Click(object sender, EventArgs e)
        {
            NodeModeEx oNodeModeEx = GetSelectNode();
            if (oNodeModeEx != null)
            {
                if (oNodeModeEx.oNodeType == NodeType.Device_0)
                {
                    DoDeviceUpgate(oNodeModeEx);
                }

            }
        }

        /// <summary>
        /// The dialog is modal: this blocks until the upgrade form closes, then disposes the form.
        /// </summary>
        public void DoDeviceUpgate(NodeModeEx oNodeModelEx)
        {
            Config.frmDeviceUpgrade oAddTransponderForm = new Config.frmDeviceUpgrade();
            oAddTransponderForm.oNodeModeEx = oNodeModelEx;
            oAddTransponderForm.ShowDialog();
            oAddTransponderForm.Dispose();
        }

        private void tsmiRestart_Click(object sender, EventArgs e)
        {
            // Reboot and factory reset both need the password dialog. With no selected node
            // nothing is sent.
            frmPassword oPassword = new frmPassword();
            oPassword.ShowDialog();
            if (oPassword.isOk)
            {
                NodeModeEx oNodeModeEx = GetSelectNode();
                // oNodeModeEx is null when nothing is selected, and SendCtrlModel then sends
                // nothing.
                SendCtrlModel(CtrlType.Reboot_5, oNodeModeEx);
            }


        }

        private void tsmiReConfig_Click(object sender, EventArgs e)
        {
            frmPassword oPassword = new frmPassword();
            oPassword.ShowDialog();
            if (oPassword.isOk)
            {
                NodeModeEx oNodeModeEx = GetSelectNode();
                SendCtrlModel(CtrlType.RevertFactoryConfig_6, oNodeModeEx);
            }

        }



        /// <summary>
        /// 清除报警事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiClearMileage_Click(object sender, EventArgs e)
        {
            // Clear Alarm needs the password dialog. After sending, the icon is set at once
            // without waiting for the device: encoders get Camera_Open_2 and all other types get
            // mobile_camera_on_8.
            frmPassword oPassword = new frmPassword();
            oPassword.ShowDialog();
            if (oPassword.isOk)
            {
                NodeModeEx oNodeModeEx = GetSelectNode();
                SendCtrlModel(CtrlType.ClearAlarm_18, oNodeModeEx);
                if (this.treeViewDevList.SelectedNode != null)
                {
                    if (oNodeModeEx.oDvsModel.nDevType == DeviceType.LocalNet_ENCODER_11)
                    {
                        this.treeViewDevList.SelectedNode.ImageIndex = (int)NodeStatus.Camera_Open_2;
                    }
                    else
                    {
                        this.treeViewDevList.SelectedNode.ImageIndex = (int)NodeStatus.mobile_camera_on_8;
                    }
                }
            }
        }


        private void tsmiDeviceInfo_Click(object sender, EventArgs e)
        {
            NodeModeEx oNodeModeEx = GetSelectNode();
            this.ShowVehicleInfo(oNodeModeEx);
        }
        /// <summary>
        /// 车辆详细信息
        /// </summary>
        public void ShowVehicleInfo(NodeModeEx oNodeModelEx)
        {
            // As the hover bar's "more": only with the DEVPARMS right, and after the password when one is set.
            if (!Utils.GetUserRole("DEVPARMS"))
            {
                return;
            }
            if (LocalConfig.RunConfig.isPwdSet)
            {
                frmPassword oPassword = new frmPassword();
                oPassword.ShowDialog();
                if (!oPassword.isOk) return;
            }
            // The host receives ConfigDevice, which has the same value as MoreMsg.
            FireRightClick(EventType.ConfigDevice, oNodeModelEx);
        }


        /// <summary>
        /// 发送控制指令
        /// </summary>
        /// <param name="bCtrlType">指令类型</param>
        private void SendCtrlModel(CtrlType bCtrlType, NodeModeEx oNodeModelEx)
        {
            // The command carries the logged-in user's name and password and the node's
            // ServerType. Nothing is sent without a selected node or an INetClient.
            if (oNodeModelEx != null)
            {
                // A new model is built for each command. szDevIDNO is read from the node's
                // DvsModel, so the node has to carry one.
                SendCtrlModel SendCtrlModel = new SendCtrlModel();
                SendCtrlModel.bCtrlType = bCtrlType;
                SendCtrlModel.UserName = Utils.UserName;
                SendCtrlModel.Password = Utils.Password;
                SendCtrlModel.szDevIDNO = oNodeModelEx.oDvsModel.szIDNO;
                SendCtrlModel.ServerType = oNodeModelEx.ServerType;
                if (DataAccess.INetClient != null)
                {
                    DataAccess.INetClient.SendMCUControl(SendCtrlModel);
                }
            }
        }

        /// <summary>
        /// Reads the tree's SelectedNode, which can differ from oSelectNodeModeEx set by the last
        /// click, because leaving a node with the mouse clears the selection.
        /// </summary>
        private NodeModeEx GetSelectNode()
        {
            NodeModeEx oNodeModeEx = null;
            if (treeViewDevList.SelectedNode != null)
            {
                oNodeModeEx = treeViewDevList.SelectedNode.Tag as NodeModeEx;


            }

            return oNodeModeEx;
        }

        private void tsmiParamSet_Click(object sender, EventArgs e)
        {
        }
        #endregion


        /// <summary>
        /// Clears the checkbox of every node known to the tree.
        /// </summary>
        private void UnCheckTreeBox()
        {
            // Needs a built tree, because bTreeEx itself is not null-checked. Only the nodes in
            // the list TreeEx built are cleared.
            if (bTreeEx.TreeNodeList != null)
            {
                foreach (var node in this.bTreeEx.TreeNodeList)
                {

                    node.Checked = false;
                }
            }
        }

        /// <summary>
        /// A press arms a drag only when the selected node is a channel.
        /// </summary>
        private void treeViewDevList_MouseDown(object sender, MouseEventArgs e)
        {
            // Because leaving a node clears SelectedNode, a press only arms a drag when a channel
            // is still selected at that moment.
            NodeModeEx oNodeModeEx = GetSelectNode();
            if (oNodeModeEx == null)
            {
                return;
            }
            if (oNodeModeEx.oNodeType == NodeType.Channel_5)
            {
                isMouDown = true;
                isSetData = false;
            }
        }

        private void treeViewDevList_MouseMove(object sender, MouseEventArgs e)
        {
            // isSetData limits each press to one DoDragDrop; it is set before the drag, as a
            // move that reaches the tree while the drag runs must not start another. The payload
            // is the channel's DeviceInfoModel as JSON, with Copy as the only effect.
            if (isMouDown && !isSetData)
            {
                NodeModeEx oNodeModeEx = GetSelectNode();
                if (oNodeModeEx != null && oNodeModeEx.oNodeType == NodeType.Channel_5)
                {
                    var oJson = JsonHelper.ObjectToJson(oNodeModeEx.oDeviceInfoModel, false);

                    isSetData = true;
                    this.treeViewDevList.DoDragDrop(oJson, DragDropEffects.Copy);

                }
            }
        }

        /// <summary>
        /// The template dialog is modal. After it closes, the loop list is reloaded from RunConfig
        /// so edits show up.
        /// </summary>
        private void tsmiLoopSet_Click(object sender, EventArgs e)
        {
            frmTemplateList frmTemplateList = new frmTemplateList();
            frmTemplateList.ShowDialog();
            InitLoop();
        }

        private void tsmiStartLoop_Click(object sender, EventArgs e)
        {
            if (!isVideoLoop)
            {
                // While the loop runs, the device tree is disabled and all open video is closed
                // first, so the loop owns the display cells.
                isVideoLoop = true;
                // Disabling the tree stops users from opening other video into the cells while the
                // loop owns them.
                this.treeViewDevList.Enabled = false;
                FireRightClick(EventType.CloseAllVideo, null);
                StartVideoLoop();

                // The start item's text changes between keys 16009 and 16010 to reflect the loop
                // state.
                tsmiStartLoop.Text = LanguageParse.GetContentByKey("16010");
                FireRightClick(EventType.StartLoop, null);
            }
            else
            {


                // Stop order matters: the thread is stopped before the loop videos are closed, and
                // the pool is cleared last, because CloseLoop reads the loop channels from
                // VideoLoopDataPool.
                StopVideoLoop();
                CloseLoop();
                isVideoLoop = false;
                this.treeViewDevList.Enabled = true;
                tsmiStartLoop.Text = LanguageParse.GetContentByKey("16009");
                VideoLoopDataPool.Clear();
                FireRightClick(EventType.StopLoop, null);
            }
        }

        private void tsmiLoopFreshen_Click(object sender, EventArgs e)
        {
            InitLoop();
        }

        /// <summary>
        /// group.png is optional; without it the entries have no image. The list is rebuilt from
        /// RunConfig each time.
        /// </summary>
        private void InitLoop()
        {

            ImageList oimageList = new ImageList();
            string groupPath = Application.StartupPath + @"/images/group.png";
            if (File.Exists(groupPath))
            {
                oimageList.Images.Add(Image.FromFile(groupPath));
            }
            avtreeLoop.ImageList = oimageList;
            List<VideoLoopModel> oVideoLoopModelList = RunConfig.VideoLoopModelList;

            // Old entries are cleared before the new ones are added, so a null list leaves the
            // loop tree empty.
            this.avtreeLoop.Nodes.Clear();
            if (oVideoLoopModelList != null)
            {
                foreach (var oVideoLoopModel in oVideoLoopModelList)
                {
                    TreeNode oTreeNode = new TreeNode();
                    oTreeNode.Text = oVideoLoopModel.LoopName;
                    // Every entry uses image index 0, which is group.png when that file was found.
                    oTreeNode.ImageIndex = 0;
                    oTreeNode.Tag = oVideoLoopModel;
                    avtreeLoop.Nodes.Add(oTreeNode);

                }
            }
        }

        /// <summary>
        /// With isLoopCloseVideo off, only the loop's channels are disabled, one at a time, reusing
        /// one NodeModeEx. With it on, all video is closed.
        /// </summary>
        private void CloseLoop()
        {
            // One NodeModeEx is reused for every channel, so listeners have to read
            // oDeviceInfoModel during the call and not keep the object.
            NodeModeEx oNodeModeEx = new NodeModeEx();
            if (!LocalConfig.RunConfig.isLoopCloseVideo)
            {
                var oDeviceInfoModels = VideoLoopDataPool.GetAllRealPlayModelModelList();
                foreach (DeviceInfoModel ochannel in oDeviceInfoModels)
                {
                    oNodeModeEx.oDeviceInfoModel = ochannel;
                    FireRightClick(EventType.DisablePlayVideo, oNodeModeEx);
                }
            }
            else
            {
                FireRightClick(EventType.CloseAllVideo, null);
            }

        }

        /// <summary>
        /// Only one loop thread is kept. The first page opens right away on the calling thread.
        /// GroupTotalTime = PageCount × LoopCountTime, e.g. 3 × 10 = 30 s. With one page and one
        /// group no thread is started and the first page simply stays.
        /// </summary>
        private void StartVideoLoop()
        {
            // The pool is loaded before the first page opens and before PageCount and GroupCount
            // are read.
            VideoLoopDataPool.initVideoLoopList();
            if (VideoLoopThread == null)
            {
                GroupStartTime = DateTime.Now;
                VideoPageStartTime = DateTime.Now;
                OpenPageVideo(0, 0);
                // PageCount is read after group 0 has opened, so GroupTotalTime is based on the
                // first group's page count.
                GroupTotalTime = VideoLoopDataPool.PageCount * LoopCountTime;

                if (VideoLoopDataPool.PageCount > 1 || VideoLoopDataPool.GroupCount > 1)
                {
                    VideoLoopThread = new Thread(DoVideoLoop);
                    VideoLoopThread.Start();
                }
            }
        }
        /// <summary>
        /// Abort ends the thread wherever it is. The field is then cleared, so the next
        /// StartVideoLoop can create a new thread.
        /// </summary>
        private void StopVideoLoop()
        {

            if (VideoLoopThread != null)
            {
                VideoLoopThread.Abort();
                VideoLoopThread = null;
            }

        }
        /// <summary>
        /// Runs on VideoLoopThread and checks the clocks every 200 ms. Page steps happen every
        /// LoopCountTime seconds. Group steps happen after GroupTotalTime seconds, and only when
        /// there is more than one group.
        /// </summary>
        private void DoVideoLoop()
        {
            // The clocks restart when the thread begins, so the first page's time is counted from
            // here, not from StartVideoLoop.
            GroupStartTime = DateTime.Now;
            VideoPageStartTime = DateTime.Now;
            while (true)
            {
                TimeSpan dspan;
                dspan = DateTime.Now - GroupStartTime;

                if (dspan.TotalSeconds > GroupTotalTime && VideoLoopDataPool.GroupCount > 1)
                {
                    VideoLoopDataPool.CureGroupIndex++;
                    int nGroupIndex = VideoLoopDataPool.CureGroupIndex;
                    // The group index wraps to 0 after the last group. Each group switch
                    // recalculates GroupTotalTime for the new group's page count and restarts both
                    // clocks.
                    if (nGroupIndex < VideoLoopDataPool.GroupCount)
                    {
                        OpenPageVideo(nGroupIndex, 0);
                    }
                    else
                    {
                        VideoLoopDataPool.CureGroupIndex = 0;
                        OpenPageVideo(VideoLoopDataPool.CureGroupIndex, 0);
                    }

                    GroupTotalTime = VideoLoopDataPool.PageCount * LoopCountTime;
                    GroupStartTime = DateTime.Now;
                    VideoPageStartTime = DateTime.Now;
                }
                else
                {
                    TimeSpan dspan1;
                    dspan1 = DateTime.Now - VideoPageStartTime;

                    // The comparison is strictly greater than, and the loop sleeps 200 ms between
                    // checks. With LoopCountTime 10, a page step happens somewhere between 10.0 s
                    // and about 10.2 s.
                    if (dspan1.TotalSeconds > LoopCountTime)
                    {
                        VideoLoopDataPool.CurePageIndex++;
                        int nPageIndex = VideoLoopDataPool.CurePageIndex;
                        if (nPageIndex < VideoLoopDataPool.PageCount)
                        {
                            OpenPageVideo(VideoLoopDataPool.CureGroupIndex, nPageIndex);
                        }
                        else
                        {
                            // On the last page with several groups, nothing is opened; the page
                            // stays until the group clock moves on. Example: 3 pages × 10 s shows
                            // pages at 0, 10 and 20 s, then the next group after 30 s. With a
                            // single group, the pages wrap to 0.
                            if (VideoLoopDataPool.GroupCount <= 1)
                            {
                                VideoLoopDataPool.CurePageIndex = 0;
                                OpenPageVideo(VideoLoopDataPool.CureGroupIndex, VideoLoopDataPool.CurePageIndex);
                            }


                        }
                        // The page clock restarts even when the last page opened nothing, so the
                        // check waits another full LoopCountTime.
                        VideoPageStartTime = DateTime.Now;
                    }
                }

                Thread.Sleep(200);
            }
        }


        private delegate void OpenPageVideoDelegate(int GroupIndex, int pageIndex);

        /// <summary>
        /// Always runs on the UI thread. The window count is set before the previous page's videos
        /// are closed and the new channels are opened. Each channel opens on the sub stream with
        /// LoopVideo set to 1.
        /// </summary>
        private void OpenPageVideo(int GroupIndex, int pageIndex)
        {

            if (this.InvokeRequired)
            {
                OpenPageVideoDelegate openPageVideoDelegate = new OpenPageVideoDelegate(OpenPageVideo);
                this.Invoke(openPageVideoDelegate, GroupIndex, pageIndex);
                return;
            }
            // First carries the window count in ObjEx. It is then replaced by a new object for
            // each channel.
            NodeModeEx oNodeModeEx = new NodeModeEx();

            VideoLoopModel oVideoLoopModel = VideoLoopDataPool.GetVideoLoopModel(GroupIndex, pageIndex);
            if (oVideoLoopModel != null)
            {
                oCureVideoLoopModel = oVideoLoopModel;
                oNodeModeEx.ObjEx = oVideoLoopModel.WindowCount;
                FireRightClick(EventType.SetDisplayCellsNum, oNodeModeEx);

                // With isLoopCloseVideo off, this disables every loop channel in the pool, not
                // only the previous page's channels, before the new page opens.
                CloseLoop();
                List<DeviceInfoModel> oDeviceInfoModelList = VideoLoopDataPool.GetRealPlayModelList(GroupIndex, pageIndex);
                if (oDeviceInfoModelList != null && oDeviceInfoModelList.Count() > 0)
                {
                    foreach (DeviceInfoModel oDeviceInfo in oDeviceInfoModelList)
                    {
                        bool bPlay = true;
                        oNodeModeEx = new NodeModeEx();
                        //获取节点数据信息
                        NodeModeEx oDevNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(NodeType.Device_0, oDeviceInfo.DeviceId);
                        oNodeModeEx = new NodeModeEx();
                        oNodeModeEx.oDvsModel = new DvsModel();
                        // A channel whose device is not in the pool still gets an empty DvsModel,
                        // so listeners never receive a null oDvsModel.
                        if (oDevNodeModeEx != null)
                        {
                            oNodeModeEx.oDvsModel = oDevNodeModeEx.oDvsModel;

                        }

                        if (!LocalConfig.RunConfig.isLoopCloseVideo)
                        {
                            IntPtr nWndHandle = IntPtr.Zero;
                            if (oDeviceInfo.VideoPlayHandle == IntPtr.Zero)
                            {
                                nWndHandle = IntPtr.Zero;
                            }
                            if (nWndHandle != IntPtr.Zero)
                            {
                                oNodeModeEx.oDeviceInfoModel = oDeviceInfo;
                                FireRightClick(EventType.ShowPlayVideo, oNodeModeEx);
                                bPlay = false;
                            }

                        }
                        if (bPlay)
                        {

                            oDeviceInfo.LoopVideo = 1;
                            oNodeModeEx.oDeviceInfoModel = oDeviceInfo;
                            FireRightClick(EventType.OpenSubStream, oNodeModeEx);

                        }

                    }
                }
            }
            // Runs even when no page model was found; with a null model no loop entry is selected.
            ClearTreeNum(oVideoLoopModel);
        }

        /// <summary>
        /// Selects the loop-list entry whose Id matches the page being shown.
        /// </summary>
        private void ClearTreeNum(VideoLoopModel oVideoLoopModel)
        {
            // Stops at the first entry whose Id matches. When nothing matches, the loop selection
            // stays as it was.
            foreach (TreeNode oTreeNode in this.avtreeLoop.Nodes)
            {
                VideoLoopModel oVideoLoopModel1 = oTreeNode.Tag as VideoLoopModel;
                if (oVideoLoopModel1 != null && oVideoLoopModel != null)
                {
                    if (oVideoLoopModel.Id == oVideoLoopModel1.Id)
                    {
                        this.avtreeLoop.SelectedNode = oTreeNode;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds from the pool as it is now, without clearing it and without asking the server
        /// for the device list, unlike btnRefresh_Click.
        /// </summary>
        private void tsbtnFresh_Click(object sender, EventArgs e)
        {
            initTree();
        }

        /// <summary>
        /// 树控件鼠标移入的时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeViewDevList_NodeMouseEnter(object sender, TreeNodeMouseEventArgs e)
        {
            CureSelectNode = e.Node;

            if (bTreeType == TreeEx.TreeType.Device)
            {
                frmMenus.menuType bmenuType = frmMenus.menuType.none;

                NodeModeEx oNodeModeEx = e.Node.Tag as NodeModeEx;
                // NVR devices fall through to the hide branch below. Device types not named in the
                // switch keep menuType none and leave the form as it is.
                if (oNodeModeEx != null && oNodeModeEx.oNodeType == NodeType.Device_0 && oNodeModeEx.oDvsModel.nDevType != DeviceType.LocalNet_NVR_2)
                {
                    switch (oNodeModeEx.oDvsModel.nDevType)
                    {
                        case DeviceType.LocalNet_ENCODER_11:
                            bmenuType = frmMenus.menuType.gb28181;
                            break;
                        case DeviceType.LocalNet_BODYCAMERA_1:
                                bmenuType = frmMenus.menuType.BodyCamera;
                            break;
                        case DeviceType.LocalNetDVR_165state5:
                                bmenuType = frmMenus.menuType.MultiChannelDev;
                            break;
                        case DeviceType.LocalNetDVR_165Ax5:
                            bmenuType = frmMenus.menuType.MultiChannelDev;
                            break;


                    }
                }
                else if (oNodeModeEx != null && oNodeModeEx.oNodeType == NodeType.DeviceFolder_2)
                {
                    bmenuType = frmMenus.menuType.Group;
                }
                else if (oNodeModeEx != null && oNodeModeEx.oNodeType == NodeType.Channel_5)
                {
                    bmenuType = frmMenus.menuType.VideoChannel;
                }
                else if (oNodeModeEx != null && oNodeModeEx.oNodeType == NodeType.PersonManage_21)
                {
                    bmenuType = frmMenus.menuType.GPS;
                }
                else
                {
                    // Any node without a menu type hides the hover form and clears its node.
                    this.bfrmMenus.Visible = false;
                    this.bfrmMenus.oCureNodeModeEx = null;
                }
                if (bmenuType != frmMenus.menuType.none)
                {
                    // Example: a node at X 40 puts the form at 60. In a tree 363 wide, the form is
                    // then 363 − 60 − 20 = 283 wide.
                    int x = e.Node.Bounds.X + 20;
                    int y = e.Node.Bounds.Y;
                    Point oPoint = this.treeViewDevList.PointToScreen(new Point(x, y));
                    this.bfrmMenus.Location = oPoint;
                    this.bfrmMenus.Width = this.treeViewDevList.Width - x -20;
                    this.bfrmMenus.Visible = true;
                    this.bfrmMenus.oCureNodeModeEx = oNodeModeEx;
                    // BODYCAMERA is the type passed for nodes whose oDvsModel is null.
                    DeviceType deviceType = DeviceType.LocalNet_BODYCAMERA_1;
                    if (oNodeModeEx.oDvsModel!=null)
                    {
                        deviceType = oNodeModeEx.oDvsModel.nDevType;
                    }
                    this.bfrmMenus.SetMenuType(bmenuType, deviceType);
                }
            }
        }

        /// <summary>
        /// Leaving a node clears the selection. The hover form stays only if it reports that the
        /// cursor has moved onto it.
        /// </summary>
        private void TreeViewDevList_NodeMouseLeave(object sender, TreeNodeMouseEventArgs e)
        {
            if (bTreeType == TreeEx.TreeType.Device)
            {
                this.treeViewDevList.SelectedNode = null;
                if (!bfrmMenus.FormMouseLeave())
                {
                    FormMouseLeave();
                }
            }
        }

        /// <summary>
        /// Hides the hover form unless the cursor is over one of the tree's child controls.
        /// </summary>
        public void FormMouseLeave()
        {
            // GetChildAtPoint works in client coordinates, so the screen cursor position is
            // converted first. When no child is under the cursor, the handle is IntPtr.Zero and no
            // child matches.
            IntPtr handle = treeViewDevList.GetChildAtPoint(treeViewDevList.PointToClient(Cursor.Position))?.Handle ?? IntPtr.Zero;
            bool isCont = false;
            foreach (Control subc in treeViewDevList.Controls)
            {
                if (subc.Handle == handle)
                {
                    isCont = true;
                }
            }
            if (!isCont)
            {
                this.bfrmMenus.Visible = false;
            }
        }

        private void treeViewDevList_Click(object sender, EventArgs e)
        {

        }
        #region 刷新设备列表
        /// <summary>
        /// isRefreshing blocks a second refresh until the task ends. The button stays disabled
        /// until initTree or the timer, 20 s after RefreshTime, enables it again.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (isRefreshing)
                return;
     
            isRefreshing = true;
            loadingView1.Start();
            // Makes the next Api_CMD event rebuild the tree once more, so the list sent by the
            // server is shown after this task's own rebuild.
            this.isGetDevList = true;
            this.btnRefresh.Enabled = false;
            RefreshTime = DateTime.Now;
            Task oTask = new Task(() =>
            {
                // The pool is cleared before the device list is requested and the tree rebuilt, so
                // the rebuild does not mix in old devices. initTree invokes to the UI thread from
                // this task.
                TreeNodeDataPool.Clear();
                // The device list is requested only here. The client handles the reply, and its
                // Api_CMD event starts the second build through isGetDevList.
                DataAccess.INetClient.GetDeviceList();

                // This first build uses whatever the pool holds right after it was cleared.
                initTree();

                //刷新国标服务列表
                System.Collections.Generic.List<NodeModeEx> oNodeModeExList = TreeNodeDataPool.GetGb28181ServerList();
                if (oNodeModeExList != null && oNodeModeExList.Count > 0)
                {
                    foreach (var oNodeModeEx in oNodeModeExList)
                    {
                        // A GB status query is sent only for servers whose group model carries a
                        // ServerCode.
                        if (oNodeModeEx.oGroupModel!=null&&oNodeModeEx.oGroupModel.ServerCode != null)
                        {
                            QueryGbDevStatus oQueryGbDevStatus = new QueryGbDevStatus();
                            oQueryGbDevStatus.serverId = oNodeModeEx.oGroupModel.ServerCode;
                            // One queryGbDevStatus message is sent for each GB server with a
                            // ServerCode, with user data 0. No reply is waited for here.
                            DataAccess.INetClient.SendMsg2Server("", "queryGbDevStatus", oQueryGbDevStatus, 0);
                        }
                    }
                }
                isRefreshing = false;


            });
            oTask.Start();
        }
        #endregion
        /// <summary>
        /// Fires every 60000 ms (the Interval set in InitializeComponent). It is started once by
        /// initTree and never stopped here.
        /// </summary>
        private void GetDevOnlineTime_Tick(object sender, EventArgs e)
        {
            this.UpdateDevStatus();
            if (!this.btnRefresh.Enabled)
            {
                // Example: after a press at t = 0, the 20 s rule is only checked on ticks, so a
                // button still disabled is enabled at the first tick after 20 s. A finished
                // initTree enables it earlier.
                if ((DateTime.Now - RefreshTime).TotalSeconds > 20)
                {
                    this.btnRefresh.Enabled = true;
                }
            }
        }
        #region 树控件查询选择
        /// <summary>
        /// Enter runs the same search on the typed text, even without a list pick.
        /// </summary>
        private void cbkSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Both arguments are null; the handler does not read them.
                cbkSearch_SelectedIndexChanged(null, null);
            }
        }
        #endregion

        /// <summary>
        /// components owns the menus and the timer, so disposing it stops GetDevOnlineTime.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It builds the two context menus, the three tabs, the device tree with
        /// fixed designer nodes, the search panel and the 60 s timer, and wires every handler. The
        /// loop list uses contextMenuStrip1, while its header panel uses contextMenuStrip_loop.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("节点2");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("节点3");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("节点4");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("节点0", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("节点1");
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiMainStream = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSubStream = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTalk = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiListenIn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiParamSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeviceInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeviceUpgate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRestart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearAlarm = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnFresh = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_loop = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiLoopSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStartLoop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLoopFreshen = new System.Windows.Forms.ToolStripMenuItem();
            this.tabGroupTree = new System.Windows.Forms.TabControlExtra();
            this.tpageDevList = new System.Windows.Forms.TabPage();
            this.treeViewDevList = new DevComponents.AdvTree.AdvTree();
            this.loadingView1 = new WinForm.UI.Controls.LoadingView();
            this.node6 = new DevComponents.AdvTree.Node();
            this.node4 = new DevComponents.AdvTree.Node();
            this.node5 = new DevComponents.AdvTree.Node();
            this.node7 = new DevComponents.AdvTree.Node();
            this.node1 = new DevComponents.AdvTree.Node();
            this.node2 = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.pnlSearch = new DevComponents.DotNetBar.PanelEx();
            this.cbkSearch = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new CxFlatUI.Controls.CxFlatButton();
            this.tpageGroup = new System.Windows.Forms.TabPage();
            this.tgpageGroupLoop = new System.Windows.Forms.TabPage();
            this.avtreeLoop = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.GetDevOnlineTime = new System.Windows.Forms.Timer(this.components);
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.uC_GroupList1 = new Client.CommUI.Yardman.UC_GroupList();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip_loop.SuspendLayout();
            this.tabGroupTree.SuspendLayout();
            this.tpageDevList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeViewDevList)).BeginInit();
            this.treeViewDevList.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.tpageGroup.SuspendLayout();
            this.tgpageGroupLoop.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMainStream,
            this.tsmiSubStream,
            this.tsmiTalk,
            this.tsmiListenIn,
            this.toolStripSeparator1,
            this.tsmiParamSet,
            this.tsmiDeviceInfo,
            this.tsmiDeviceUpgate,
            this.tsmiRestart,
            this.tsmiReConfig,
            this.tsmiClearAlarm,
            this.tsbtnFresh});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 252);
            // 
            // tsmiMainStream
            // 
            this.tsmiMainStream.Name = "tsmiMainStream";
            this.tsmiMainStream.Size = new System.Drawing.Size(148, 22);
            this.tsmiMainStream.Text = "预览主码流";
            this.tsmiMainStream.Click += new System.EventHandler(this.tsmiMainStream_Click);
            // 
            // tsmiSubStream
            // 
            this.tsmiSubStream.Name = "tsmiSubStream";
            this.tsmiSubStream.Size = new System.Drawing.Size(148, 22);
            this.tsmiSubStream.Text = "预览子码流";
            this.tsmiSubStream.Click += new System.EventHandler(this.tsmiSubStream_Click);
            // 
            // tsmiTalk
            // 
            this.tsmiTalk.Name = "tsmiTalk";
            this.tsmiTalk.Size = new System.Drawing.Size(148, 22);
            this.tsmiTalk.Text = "开始对讲";
            this.tsmiTalk.Visible = false;
            this.tsmiTalk.Click += new System.EventHandler(this.tsmiTalk_Click);
            // 
            // tsmiListenIn
            // 
            this.tsmiListenIn.Name = "tsmiListenIn";
            this.tsmiListenIn.Size = new System.Drawing.Size(148, 22);
            this.tsmiListenIn.Text = "开始监听";
            this.tsmiListenIn.Click += new System.EventHandler(this.tsmiListenIn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmiParamSet
            // 
            this.tsmiParamSet.Name = "tsmiParamSet";
            this.tsmiParamSet.Size = new System.Drawing.Size(148, 22);
            this.tsmiParamSet.Text = "参数设置";
            this.tsmiParamSet.Visible = false;
            this.tsmiParamSet.Click += new System.EventHandler(this.tsmiParamSet_Click);
            // 
            // tsmiDeviceInfo
            // 
            this.tsmiDeviceInfo.Name = "tsmiDeviceInfo";
            this.tsmiDeviceInfo.Size = new System.Drawing.Size(148, 22);
            this.tsmiDeviceInfo.Text = "终端信息";
            this.tsmiDeviceInfo.Click += new System.EventHandler(this.tsmiDeviceInfo_Click);
            // 
            // tsmiDeviceUpgate
            // 
            this.tsmiDeviceUpgate.Name = "tsmiDeviceUpgate";
            this.tsmiDeviceUpgate.Size = new System.Drawing.Size(148, 22);
            this.tsmiDeviceUpgate.Text = "下发文件";
            this.tsmiDeviceUpgate.Click += new System.EventHandler(this.tsmiDeviceUpgate_Click);
            // 
            // tsmiRestart
            // 
            this.tsmiRestart.Name = "tsmiRestart";
            this.tsmiRestart.Size = new System.Drawing.Size(148, 22);
            this.tsmiRestart.Text = "重启设备";
            this.tsmiRestart.Click += new System.EventHandler(this.tsmiRestart_Click);
            // 
            // tsmiReConfig
            // 
            this.tsmiReConfig.Name = "tsmiReConfig";
            this.tsmiReConfig.Size = new System.Drawing.Size(148, 22);
            this.tsmiReConfig.Text = "恢复厂商设置";
            this.tsmiReConfig.Click += new System.EventHandler(this.tsmiReConfig_Click);
            // 
            // tsmiClearAlarm
            // 
            this.tsmiClearAlarm.Name = "tsmiClearAlarm";
            this.tsmiClearAlarm.Size = new System.Drawing.Size(148, 22);
            this.tsmiClearAlarm.Text = "清除报警";
            this.tsmiClearAlarm.Click += new System.EventHandler(this.tsmiClearMileage_Click);
            // 
            // tsbtnFresh
            // 
            this.tsbtnFresh.Name = "tsbtnFresh";
            this.tsbtnFresh.Size = new System.Drawing.Size(148, 22);
            this.tsbtnFresh.Text = "刷新";
            this.tsbtnFresh.Click += new System.EventHandler(this.tsbtnFresh_Click);
            // 
            // contextMenuStrip_loop
            // 
            this.contextMenuStrip_loop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLoopSet,
            this.tsmiStartLoop,
            this.tsmiLoopFreshen});
            this.contextMenuStrip_loop.Name = "contextMenuStrip_loop";
            this.contextMenuStrip_loop.Size = new System.Drawing.Size(125, 70);
            // 
            // tsmiLoopSet
            // 
            this.tsmiLoopSet.Name = "tsmiLoopSet";
            this.tsmiLoopSet.Size = new System.Drawing.Size(124, 22);
            this.tsmiLoopSet.Text = "轮巡设置";
            this.tsmiLoopSet.Click += new System.EventHandler(this.tsmiLoopSet_Click);
            // 
            // tsmiStartLoop
            // 
            this.tsmiStartLoop.Name = "tsmiStartLoop";
            this.tsmiStartLoop.Size = new System.Drawing.Size(124, 22);
            this.tsmiStartLoop.Text = "开始轮巡";
            this.tsmiStartLoop.Click += new System.EventHandler(this.tsmiStartLoop_Click);
            // 
            // tsmiLoopFreshen
            // 
            this.tsmiLoopFreshen.Name = "tsmiLoopFreshen";
            this.tsmiLoopFreshen.Size = new System.Drawing.Size(124, 22);
            this.tsmiLoopFreshen.Text = "刷新";
            this.tsmiLoopFreshen.Click += new System.EventHandler(this.tsmiLoopFreshen_Click);
            // 
            // tabGroupTree
            // 
            this.tabGroupTree.Controls.Add(this.tpageDevList);
            this.tabGroupTree.Controls.Add(this.tpageGroup);
            this.tabGroupTree.Controls.Add(this.tgpageGroupLoop);
            this.tabGroupTree.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tabGroupTree.DisplayStyle = System.Windows.Forms.TabStyle.Rounded;
            this.tabGroupTree.DisplayStyleProvider.BlendStyle = System.Windows.Forms.BlendStyle.Normal;
            this.tabGroupTree.DisplayStyleProvider.BorderColorDisabled = System.Drawing.SystemColors.ControlLight;
            this.tabGroupTree.DisplayStyleProvider.BorderColorFocused = System.Drawing.Color.FromArgb(127, 157, 185);
            this.tabGroupTree.DisplayStyleProvider.BorderColorHighlighted = System.Drawing.SystemColors.ControlDark;
            this.tabGroupTree.DisplayStyleProvider.BorderColorSelected = System.Drawing.SystemColors.ControlDark;
            this.tabGroupTree.DisplayStyleProvider.BorderColorUnselected = System.Drawing.SystemColors.ControlDark;
            this.tabGroupTree.DisplayStyleProvider.CloserButtonFillColorFocused = System.Drawing.Color.Empty;
            this.tabGroupTree.DisplayStyleProvider.CloserButtonFillColorFocusedActive = System.Drawing.Color.Empty;
            this.tabGroupTree.DisplayStyleProvider.CloserButtonFillColorHighlighted = System.Drawing.Color.Empty;
            this.tabGroupTree.DisplayStyleProvider.CloserButtonFillColorHighlightedActive = System.Drawing.Color.Empty;
            this.tabGroupTree.DisplayStyleProvider.CloserButtonFillColorSelected = System.Drawing.Color.Empty;
            this.tabGroupTree.DisplayStyleProvider.CloserButtonFillColorSelectedActive = System.Drawing.Color.Empty;
            this.tabGroupTree.DisplayStyleProvider.CloserButtonFillColorUnselected = System.Drawing.Color.Empty;
            this.tabGroupTree.DisplayStyleProvider.CloserButtonOutlineColorFocused = System.Drawing.Color.Empty;
            this.tabGroupTree.DisplayStyleProvider.CloserButtonOutlineColorFocusedActive = System.Drawing.Color.Empty;
            this.tabGroupTree.DisplayStyleProvider.CloserButtonOutlineColorHighlighted = System.Drawing.Color.Empty;
            this.tabGroupTree.DisplayStyleProvider.CloserButtonOutlineColorHighlightedActive = System.Drawing.Color.Empty;
            this.tabGroupTree.DisplayStyleProvider.CloserButtonOutlineColorSelected = System.Drawing.Color.Empty;
            this.tabGroupTree.DisplayStyleProvider.CloserButtonOutlineColorSelectedActive = System.Drawing.Color.Empty;
            this.tabGroupTree.DisplayStyleProvider.CloserButtonOutlineColorUnselected = System.Drawing.Color.Empty;
            this.tabGroupTree.DisplayStyleProvider.CloserColorFocused = System.Drawing.SystemColors.ControlDark;
            this.tabGroupTree.DisplayStyleProvider.CloserColorFocusedActive = System.Drawing.SystemColors.ControlDark;
            this.tabGroupTree.DisplayStyleProvider.CloserColorHighlighted = System.Drawing.SystemColors.ControlDark;
            this.tabGroupTree.DisplayStyleProvider.CloserColorHighlightedActive = System.Drawing.SystemColors.ControlDark;
            this.tabGroupTree.DisplayStyleProvider.CloserColorSelected = System.Drawing.SystemColors.ControlDark;
            this.tabGroupTree.DisplayStyleProvider.CloserColorSelectedActive = System.Drawing.SystemColors.ControlDark;
            this.tabGroupTree.DisplayStyleProvider.CloserColorUnselected = System.Drawing.Color.Empty;
            this.tabGroupTree.DisplayStyleProvider.FocusTrack = false;
            this.tabGroupTree.DisplayStyleProvider.HotTrack = true;
            this.tabGroupTree.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabGroupTree.DisplayStyleProvider.Opacity = 1F;
            this.tabGroupTree.DisplayStyleProvider.Overlap = 0;
            this.tabGroupTree.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 5);
            this.tabGroupTree.DisplayStyleProvider.PageBackgroundColorDisabled = System.Drawing.SystemColors.Control;
            this.tabGroupTree.DisplayStyleProvider.PageBackgroundColorFocused = System.Drawing.SystemColors.ControlLight;
            this.tabGroupTree.DisplayStyleProvider.PageBackgroundColorHighlighted = System.Drawing.Color.FromArgb(236, 244, 252);
            this.tabGroupTree.DisplayStyleProvider.PageBackgroundColorSelected = System.Drawing.SystemColors.ControlLightLight;
            this.tabGroupTree.DisplayStyleProvider.PageBackgroundColorUnselected = System.Drawing.SystemColors.Control;
            this.tabGroupTree.DisplayStyleProvider.Radius = 10;
            this.tabGroupTree.DisplayStyleProvider.SelectedTabIsLarger = false;
            this.tabGroupTree.DisplayStyleProvider.ShowTabCloser = false;
            this.tabGroupTree.DisplayStyleProvider.TabColorDisabled1 = System.Drawing.SystemColors.Control;
            this.tabGroupTree.DisplayStyleProvider.TabColorDisabled2 = System.Drawing.SystemColors.Control;
            this.tabGroupTree.DisplayStyleProvider.TabColorFocused1 = System.Drawing.SystemColors.ControlLight;
            this.tabGroupTree.DisplayStyleProvider.TabColorFocused2 = System.Drawing.SystemColors.ControlLight;
            this.tabGroupTree.DisplayStyleProvider.TabColorHighLighted1 = System.Drawing.Color.FromArgb(236, 244, 252);
            this.tabGroupTree.DisplayStyleProvider.TabColorHighLighted2 = System.Drawing.Color.FromArgb(221, 237, 252);
            this.tabGroupTree.DisplayStyleProvider.TabColorSelected1 = System.Drawing.SystemColors.ControlLightLight;
            this.tabGroupTree.DisplayStyleProvider.TabColorSelected2 = System.Drawing.SystemColors.ControlLightLight;
            this.tabGroupTree.DisplayStyleProvider.TabColorUnSelected1 = System.Drawing.SystemColors.Control;
            this.tabGroupTree.DisplayStyleProvider.TabColorUnSelected2 = System.Drawing.SystemColors.Control;
            this.tabGroupTree.DisplayStyleProvider.TabPageMargin = new System.Windows.Forms.Padding(1);
            this.tabGroupTree.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.tabGroupTree.DisplayStyleProvider.TextColorFocused = System.Drawing.SystemColors.ControlText;
            this.tabGroupTree.DisplayStyleProvider.TextColorHighlighted = System.Drawing.SystemColors.ControlText;
            this.tabGroupTree.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.tabGroupTree.DisplayStyleProvider.TextColorUnselected = System.Drawing.SystemColors.ControlText;
            this.tabGroupTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabGroupTree.HotTrack = true;
            this.tabGroupTree.Location = new System.Drawing.Point(0, 0);
            this.tabGroupTree.Margin = new System.Windows.Forms.Padding(0);
            this.tabGroupTree.Name = "tabGroupTree";
            this.tabGroupTree.SelectedIndex = 0;
            this.tabGroupTree.Size = new System.Drawing.Size(373, 552);
            this.tabGroupTree.TabIndex = 7;
            // 
            // tpageDevList
            // 
            this.tpageDevList.AccessibleRole = System.Windows.Forms.AccessibleRole.OutlineButton;
            this.tpageDevList.BackColor = System.Drawing.Color.FromArgb(20, 30, 48);
            this.tpageDevList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tpageDevList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpageDevList.Controls.Add(this.treeViewDevList);
            this.tpageDevList.Controls.Add(this.pnlSearch);
            this.tpageDevList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tpageDevList.Location = new System.Drawing.Point(4, 27);
            this.tpageDevList.Margin = new System.Windows.Forms.Padding(0);
            this.tpageDevList.Name = "tpageDevList";
            this.tpageDevList.Size = new System.Drawing.Size(365, 521);
            this.tpageDevList.TabIndex = 0;
            this.tpageDevList.Text = "  终端列表  ";
            this.tpageDevList.UseVisualStyleBackColor = true;
            // 
            // treeViewDevList
            // 
            this.treeViewDevList.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.treeViewDevList.AllowDrop = true;
            this.treeViewDevList.AlternateRowColor = System.Drawing.Color.Transparent;
            this.treeViewDevList.BackColor = System.Drawing.SystemColors.Control;
            this.treeViewDevList.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.treeViewDevList.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(34, 45, 73);
            this.treeViewDevList.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Tile;
            this.treeViewDevList.BackgroundStyle.BorderBottomColor = System.Drawing.Color.FromArgb(35, 58, 84);
            this.treeViewDevList.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(35, 58, 84);
            this.treeViewDevList.BackgroundStyle.BorderColor2 = System.Drawing.Color.FromArgb(35, 58, 84);
            this.treeViewDevList.BackgroundStyle.BorderColorLight = System.Drawing.Color.FromArgb(35, 58, 84);
            this.treeViewDevList.BackgroundStyle.BorderColorLight2 = System.Drawing.Color.FromArgb(35, 58, 84);
            this.treeViewDevList.BackgroundStyle.Class = "TreeBorderKey";
            this.treeViewDevList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.treeViewDevList.CheckBoxImageChecked = global::Client.CommUI.Properties.Resources.check;
            this.treeViewDevList.CheckBoxImageUnChecked = global::Client.CommUI.Properties.Resources.uncheck;
            this.treeViewDevList.Controls.Add(this.loadingView1);
            this.treeViewDevList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewDevList.DragDropEnabled = false;
            this.treeViewDevList.DragDropNodeCopyEnabled = false;
            this.treeViewDevList.ExpandBorderColor = System.Drawing.Color.FromArgb(31, 43, 74);
            this.treeViewDevList.ExpandButtonSize = new System.Drawing.Size(18, 18);
            this.treeViewDevList.ExpandImage = global::Client.CommUI.Properties.Resources.expand;
            this.treeViewDevList.ExpandImageCollapse = global::Client.CommUI.Properties.Resources.unexpand;
            this.treeViewDevList.ExpandWidth = 30;
            this.treeViewDevList.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeViewDevList.ForeColor = System.Drawing.Color.White;
            this.treeViewDevList.FullRowSelect = false;
            this.treeViewDevList.GridLinesColor = System.Drawing.SystemColors.ControlLight;
            this.treeViewDevList.Location = new System.Drawing.Point(0, 30);
            this.treeViewDevList.Margin = new System.Windows.Forms.Padding(0);
            this.treeViewDevList.MultiNodeDragCountVisible = false;
            this.treeViewDevList.MultiNodeDragDropAllowed = false;
            this.treeViewDevList.Name = "treeViewDevList";
            this.treeViewDevList.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node6});
            this.treeViewDevList.NodesConnector = this.nodeConnector1;
            this.treeViewDevList.NodeStyle = this.elementStyle1;
            this.treeViewDevList.PathSeparator = ";";
            this.treeViewDevList.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.NodeMarker;
            this.treeViewDevList.Size = new System.Drawing.Size(363, 489);
            this.treeViewDevList.TabIndex = 8;
            this.treeViewDevList.Text = "advTree1";
            this.treeViewDevList.TileGroupLineColor = System.Drawing.Color.White;
            this.treeViewDevList.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.treeViewDevList_NodeClick);
            this.treeViewDevList.Click += new System.EventHandler(this.treeViewDevList_Click);
            this.treeViewDevList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewDevList_MouseDown);
            this.treeViewDevList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeViewDevList_MouseMove);
            this.treeViewDevList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeViewDevList_MouseUp);
            // 
            // loadingView1
            // 
            this.loadingView1.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.loadingView1.Enabled = false;
            this.loadingView1.Location = new System.Drawing.Point(29, 3);
            this.loadingView1.Name = "loadingView1";
            this.loadingView1.Size = new System.Drawing.Size(43, 43);
            this.loadingView1.TabIndex = 8;
            this.loadingView1.Text = "loadingView1";
            this.loadingView1.Visible = false;
            // 
            // node6
            // 
            this.node6.Expanded = true;
            this.node6.Name = "node6";
            this.node6.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node4,
            this.node5,
            this.node7});
            this.node6.Text = "1111111111111";
            // 
            // node4
            // 
            this.node4.Expanded = true;
            this.node4.Name = "node4";
            this.node4.Text = "22222";
            // 
            // node5
            // 
            this.node5.Expanded = true;
            this.node5.Name = "node5";
            this.node5.Text = "33333";
            // 
            // node7
            // 
            this.node7.Name = "node7";
            this.node7.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1,
            this.node2});
            this.node7.Text = "4444444";
            // 
            // node1
            // 
            this.node1.Name = "node1";
            this.node1.Text = "qqqqqqqqqqq";
            // 
            // node2
            // 
            this.node2.Name = "node2";
            this.node2.Text = "111111111";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.Color.WhiteSmoke;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.PaddingBottom = 1;
            this.elementStyle1.PaddingLeft = 1;
            this.elementStyle1.PaddingRight = 1;
            this.elementStyle1.PaddingTop = 1;
            this.elementStyle1.TextColor = System.Drawing.Color.White;
            this.elementStyle1.TextShadowOffset = new System.Drawing.Point(0, 1);
            // 
            // pnlSearch
            // 
            this.pnlSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlSearch.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlSearch.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.pnlSearch.Controls.Add(this.cbkSearch);
            this.pnlSearch.Controls.Add(this.btnRefresh);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(363, 30);
            this.pnlSearch.Style.Alignment = System.Drawing.StringAlignment.Far;
            this.pnlSearch.Style.BackColor1.Color = System.Drawing.Color.FromArgb(26, 40, 75);
            this.pnlSearch.Style.BackColor2.Color = System.Drawing.Color.FromArgb(34, 45, 73);
            this.pnlSearch.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.pnlSearch.Style.BorderColor.Color = System.Drawing.Color.White;
            this.pnlSearch.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.pnlSearch.Style.BorderWidth = 0;
            this.pnlSearch.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSearch.Style.GradientAngle = 90;
            this.pnlSearch.Style.LineAlignment = System.Drawing.StringAlignment.Near;
            this.pnlSearch.TabIndex = 9;
            // 
            // cbkSearch
            // 
            this.cbkSearch.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbkSearch.FormattingEnabled = true;
            this.cbkSearch.Location = new System.Drawing.Point(6, 5);
            this.cbkSearch.Name = "cbkSearch";
            this.cbkSearch.Size = new System.Drawing.Size(160, 24);
            this.cbkSearch.TabIndex = 1;
            this.cbkSearch.SelectedIndexChanged += new System.EventHandler(this.cbkSearch_SelectedIndexChanged);
            this.cbkSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbkSearch_KeyDown);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btnRefresh.Location = new System.Drawing.Point(188, 7);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(68, 18);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.TextColor = System.Drawing.Color.White;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tpageGroup
            // 
            this.tpageGroup.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.tpageGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tpageGroup.Controls.Add(this.uC_GroupList1);
            this.tpageGroup.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tpageGroup.Location = new System.Drawing.Point(4, 27);
            this.tpageGroup.Margin = new System.Windows.Forms.Padding(0);
            this.tpageGroup.Name = "tpageGroup";
            this.tpageGroup.Size = new System.Drawing.Size(365, 521);
            this.tpageGroup.TabIndex = 2;
            this.tpageGroup.Text = "   调度组列表   ";
            // 
            // tgpageGroupLoop
            // 
            this.tgpageGroupLoop.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.tgpageGroupLoop.Controls.Add(this.avtreeLoop);
            this.tgpageGroupLoop.Controls.Add(this.panel1);
            this.tgpageGroupLoop.Location = new System.Drawing.Point(4, 27);
            this.tgpageGroupLoop.Name = "tgpageGroupLoop";
            this.tgpageGroupLoop.Padding = new System.Windows.Forms.Padding(3);
            this.tgpageGroupLoop.Size = new System.Drawing.Size(365, 521);
            this.tgpageGroupLoop.TabIndex = 1;
            this.tgpageGroupLoop.Text = "  轮巡组列表   ";
            // 
            // avtreeLoop
            // 
            this.avtreeLoop.ContextMenuStrip = this.contextMenuStrip1;
            this.avtreeLoop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avtreeLoop.LineColor = System.Drawing.Color.White;
            this.avtreeLoop.Location = new System.Drawing.Point(3, 29);
            this.avtreeLoop.Margin = new System.Windows.Forms.Padding(0);
            this.avtreeLoop.Name = "avtreeLoop";
            treeNode1.Name = "节点2";
            treeNode1.Text = "节点2";
            treeNode2.Name = "节点3";
            treeNode2.Text = "节点3";
            treeNode3.Name = "节点4";
            treeNode3.Text = "节点4";
            treeNode4.Name = "节点0";
            treeNode4.Text = "节点0";
            treeNode5.Name = "节点1";
            treeNode5.Text = "节点1";
            this.avtreeLoop.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5});
            this.avtreeLoop.ShowLines = false;
            this.avtreeLoop.Size = new System.Drawing.Size(359, 489);
            this.avtreeLoop.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.panel1.ContextMenuStrip = this.contextMenuStrip_loop;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(359, 26);
            this.panel1.TabIndex = 0;
            // 
            // GetDevOnlineTime
            // 
            this.GetDevOnlineTime.Interval = 60000;
            this.GetDevOnlineTime.Tick += new System.EventHandler(this.GetDevOnlineTime_Tick);
            // 
            // elementStyle3
            // 
            this.elementStyle3.BackColor = System.Drawing.Color.FromArgb(221, 230, 247);
            this.elementStyle3.BackColor2 = System.Drawing.Color.FromArgb(138, 168, 228);
            this.elementStyle3.BackColorGradientAngle = 90;
            this.elementStyle3.BorderBottomWidth = 1;
            this.elementStyle3.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle3.BorderLeftWidth = 1;
            this.elementStyle3.BorderRightWidth = 1;
            this.elementStyle3.BorderTopWidth = 1;
            this.elementStyle3.CornerDiameter = 4;
            this.elementStyle3.CornerType = DevComponents.DotNetBar.eCornerType.Diagonal;
            this.elementStyle3.Description = "Blue";
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.PaddingBottom = 1;
            this.elementStyle3.PaddingLeft = 1;
            this.elementStyle3.PaddingRight = 1;
            this.elementStyle3.PaddingTop = 1;
            this.elementStyle3.TextColor = System.Drawing.Color.White;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(221, 230, 247);
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(138, 168, 228);
            this.elementStyle2.BackColorGradientAngle = 90;
            this.elementStyle2.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderBottomWidth = 1;
            this.elementStyle2.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle2.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderLeftWidth = 1;
            this.elementStyle2.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderRightWidth = 1;
            this.elementStyle2.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderTopWidth = 1;
            this.elementStyle2.CornerDiameter = 4;
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Description = "Blue";
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.PaddingBottom = 1;
            this.elementStyle2.PaddingLeft = 1;
            this.elementStyle2.PaddingRight = 1;
            this.elementStyle2.PaddingTop = 1;
            this.elementStyle2.TextColor = System.Drawing.Color.Black;
            // 
            // uC_GroupList1
            // 
            this.uC_GroupList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_GroupList1.Location = new System.Drawing.Point(0, 0);
            this.uC_GroupList1.Margin = new System.Windows.Forms.Padding(0);
            this.uC_GroupList1.Name = "uC_GroupList1";
            this.uC_GroupList1.Size = new System.Drawing.Size(365, 521);
            this.uC_GroupList1.TabIndex = 0;
            // 
            // UC_DeviceTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabGroupTree);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_DeviceTree";
            this.Size = new System.Drawing.Size(373, 552);
            this.Load += new System.EventHandler(this.UC_DeviceTree_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip_loop.ResumeLayout(false);
            this.tabGroupTree.ResumeLayout(false);
            this.tpageDevList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeViewDevList)).EndInit();
            this.treeViewDevList.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.tpageGroup.ResumeLayout(false);
            this.tgpageGroupLoop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiMainStream;
        private System.Windows.Forms.ToolStripMenuItem tsmiSubStream;
        private System.Windows.Forms.ToolStripMenuItem tsmiTalk;
        private System.Windows.Forms.ToolStripMenuItem tsmiListenIn;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeviceUpgate;
        private System.Windows.Forms.ToolStripMenuItem tsmiRestart;
        private System.Windows.Forms.ToolStripMenuItem tsmiParamSet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiReConfig;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearAlarm;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeviceInfo;
        private System.Windows.Forms.TabPage tpageDevList;
        private System.Windows.Forms.TabPage tgpageGroupLoop;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView avtreeLoop;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_loop;
        private System.Windows.Forms.ToolStripMenuItem tsmiLoopSet;
        private System.Windows.Forms.ToolStripMenuItem tsmiStartLoop;
        private System.Windows.Forms.ToolStripMenuItem tsmiLoopFreshen;
        private System.Windows.Forms.ToolStripMenuItem tsbtnFresh;
        private System.Windows.Forms.TabPage tpageGroup;
        private System.Windows.Forms.ComboBox cbkSearch;
        private CxFlatUI.Controls.CxFlatButton btnRefresh;
        private Client.CommUI.Yardman.UC_GroupList uC_GroupList1;
        private System.Windows.Forms.Timer GetDevOnlineTime;
        private WinForm.UI.Controls.LoadingView loadingView1;
        private DevComponents.AdvTree.Node node6;
        private DevComponents.AdvTree.Node node4;
        private DevComponents.AdvTree.Node node5;
        private DevComponents.AdvTree.Node node7;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.AdvTree.Node node2;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        /// <summary>
        /// Public, so code outside this control can reach the search panel, the tabs and the tree
        /// directly.
        /// </summary>
        public DevComponents.DotNetBar.PanelEx pnlSearch;
        public System.Windows.Forms.TabControlExtra tabGroupTree;
        public DevComponents.AdvTree.AdvTree treeViewDevList;
    }
}
