/*
 * Drives the device tree control and the windows it opens the way a user would, then checks node
 * texts and order, hover bars, menus, panels and the requests the platform log records. Two tests
 * fill the static TreeNodeDataPool by hand and build trees from it. The rest log in through a
 * PlatformFixture, or wrap the work in VideoTests.WithPlatformLog so requests can be read back by
 * method name. Input is simulated by selecting a node, refreshing so its Bounds are laid out, and
 * raising the protected mouse handlers at points derived from those bounds. Results that arrive
 * later are awaited by loops that keep processing window messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Model;
using Client.CommUI;
using Client.DataPool;
using DevComponents.AdvTree;
using Newtonsoft.Json.Linq;
using Xunit;
using DevStatus = Client.Devices.MCS8.Model.DevStatus;

namespace Client.Tests
{
    [Collection("TreeNodeDataPool")]
    public class CommUITests
    {
        // Group "Patrol" (901) under the root holds Alpha (online), Beta and Gamma (offline) and
        // the group "Sirens" (902) with Delta (offline); one channel under Alpha. (A login in
        // another test may add the platform's groups beside them.)
        private static void FillPool()
        {
            // Drops entries left in the static pool by earlier tests before these are added.
            TreeNodeDataPool.Clear();
            // pGroupId 0 puts Patrol directly under the root; Sirens' pGroupId 901 nests it inside
            // Patrol.
            TreeNodeDataPool.Add(new NodeModeEx { oNodeType = VideoEnum.NodeType.Entrance, oGroupModel = new GroupModel { GroupId = 901, pGroupId = 0, GroupName = "Patrol" } });
            TreeNodeDataPool.Add(new NodeModeEx { oNodeType = VideoEnum.NodeType.Entrance, oGroupModel = new GroupModel { GroupId = 902, pGroupId = 901, GroupName = "Sirens" } });
            // Each tuple is (IDNO, name, group, online flag); only Alpha has nOnline 1, which
            // gives the Patrol(1/4) asserted later.
            foreach (var d in new[] { ("D1", "Alpha", 901, 1), ("D2", "Beta", 901, 0), ("D3", "Gamma", 901, 0), ("D4", "Delta", 902, 0) })
            {
                TreeNodeDataPool.Add(new NodeModeEx { oNodeType = VideoEnum.NodeType.Dvs, oDvsModel = new DvsModel { szIDNO = d.Item1, szName = d.Item2, nGroup = d.Item3, nOnline = d.Item4, nDevType = VideoEnum.DeviceType.BwcDev } });
            }
            // The channel entry ties to its device only through szIDNO and DeviceId "D1", and the
            // tree shows it as Alpha's child CH1.
            TreeNodeDataPool.Add(new NodeModeEx { oNodeType = VideoEnum.NodeType.Camera, oDvsModel = new DvsModel { szIDNO = "D1" }, oDeviceInfoModel = new DeviceInfoModel { DeviceId = "D1", ChannelNum = "1", CameraId = "1", AvName = "CH1" } });
        }

        /// <summary>
        /// Flattens one level of nodes into their display texts, so order and count can be compared
        /// as one array.
        /// </summary>
        private static string[] Texts(NodeCollection nodes)
        {
            return nodes.Cast<Node>().Select(n => n.Text).ToArray();
        }

        /// <summary>
        /// Picks the Patrol group among the root's direct children by the GroupId in each node's
        /// Tag. Device nodes have no oGroupModel, so the ?. yields null for them and they never
        /// match. Single throws if Patrol is missing or appears twice.
        /// </summary>
        private static Node Patrol(Node root)
        {
            return root.Nodes.Cast<Node>().Single(n => ((NodeModeEx)n.Tag).oGroupModel?.GroupId == 901);
        }

        [Fact]
        public void TreeIsBuiltFromThePoolWithOnlineCounts()
        {
            FillPool();
            // The Device tree type lists channels under their devices; InitTree builds from the
            // pool filled above.
            TreeEx oTreeEx = new TreeEx(new AdvTree(), TreeEx.TreeType.Device);
            oTreeEx.InitTree();

            // Subgroups come first, then the group's devices: online before offline, by name; a
            // group counts the devices of its subgroups too.
            Node patrol = Patrol(oTreeEx.TreeNodeList[0]);
            // Sirens has 0 of its 1 device online, hence (0/1). Alpha is online and so leads the
            // offline Beta and Gamma, which follow by name.
            Assert.Equal(new[] { "Sirens(0/1)", "Alpha", "Beta", "Gamma" }, Texts(patrol.Nodes));
            // Patrol counts its own three devices plus Delta from Sirens: Alpha is the 1 online
            // device out of 4.
            Assert.Equal("Patrol(1/4)", patrol.Text);
            // Alpha is at index 1 because the subgroup holds index 0.
            Assert.Equal(new[] { "CH1" }, Texts(patrol.Nodes[1].Nodes));
            // Assert.Same checks that the pool entry holds the node the tree built, not an equal
            // copy.
            Assert.Same(patrol.Nodes[2], TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Dvs, "D2").TreeNode);

            // Pickers (Broadcast) list devices without channels.
            TreeEx oPicker = new TreeEx(new AdvTree(), TreeEx.TreeType.Broadcast);
            // A Broadcast picker built from the same pool.
            oPicker.InitTree();
            // Alpha has no children here, unlike the CH1 it shows in the Device tree.
            Assert.Empty(Patrol(oPicker.TreeNodeList[0]).Nodes[1].Nodes);
        }

        [Fact]
        public void StatusChangesMoveNodesAndRecountAndSearchSelects()
        {
            FillPool();
            // Style values are set before UC_DeviceTree is constructed, the same order
            // ShowDeviceTree uses.
            LocalConfig.RunConfig.oUiStyleModel = new UiStyleModel { BannerBackColor = "#1A284B", DevTreeExpandBackColor = "#1A284B" };
            Form form = new Form();
            UC_DeviceTree ucDeviceTree = new UC_DeviceTree { Dock = DockStyle.Fill };
            form.Controls.Add(ucDeviceTree);
            // Showing the form creates the window handles; DoEvents then lets pending messages run
            // before any nodes are looked up.
            form.Show();
            try
            {
                Application.DoEvents();
                // The tree is a child control of the user control, so it is found by name with a
                // search through all descendants.
                AdvTree advTree = (AdvTree)ucDeviceTree.Controls.Find("treeViewDevList", true)[0];
                Node group = Patrol(advTree.Nodes[0]);

                // Gamma comes online: it moves up to follow the subgroup and the online devices,
                // and the counts change up to the root.
                ucDeviceTree.UpdateDeviceStatus(new List<DevStatus> { new DevStatus { DevId = "D3", Status = 1 } });
                // Pump processes messages for up to ten seconds until Patrol reads 2 online of 4
                // (Alpha and Gamma), and fails the test otherwise.
                Pump(() => group.Text == "Patrol(2/4)");
                Assert.Equal(new[] { "Sirens(0/1)", "Alpha", "Gamma", "Beta" }, Texts(group.Nodes));
                // The status is also written to the pool's DvsModel, not only shown on the node.
                Assert.Equal(1, TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Dvs, "D3").oDvsModel.nOnline);

                // Delta comes online inside the subgroup; Alpha goes offline and leaves the online run.
                ucDeviceTree.UpdateDeviceStatus(new List<DevStatus> { new DevStatus { DevId = "D4", Status = 1 }, new DevStatus { DevId = "D1", Status = 0 } });
                // Patrol's total alone was already 2/4 before this update, so the condition also
                // waits for Sirens to reach 1/1. After the update Gamma and Delta are online,
                // which still makes 2 of 4.
                Pump(() => group.Text == "Patrol(2/4)" && group.Nodes[0].Text == "Sirens(1/1)");
                // Gamma is now the only online direct device, so it leads. Alpha drops among the
                // offline devices and sorts before Beta by name.
                Assert.Equal(new[] { "Sirens(1/1)", "Gamma", "Alpha", "Beta" }, Texts(group.Nodes));

                // Picking a device in the search box selects its node.
                ComboBox cbkSearch = (ComboBox)ucDeviceTree.Controls.Find("cbkSearch", true)[0];
                // The combo box items are DvsModel objects. Setting SelectedIndex raises the
                // selection change at once, so the selected node is asserted without pumping.
                cbkSearch.SelectedIndex = cbkSearch.Items.Cast<DvsModel>().ToList().FindIndex(m => m.szIDNO == "D4");
                Assert.Equal("Delta", advTree.SelectedNode.Text);
            }
            finally
            {
                // Closing in finally keeps a failed assertion from leaving the form open for later
                // tests.
                form.Close();
            }
        }

        /// <summary>The main screen's device tree (hover bar, action panel) in a window, filled from the platform.</summary>
        static UC_DeviceTree ShowDeviceTree(PlatformFixture oPlatform, Form form)
        {
            // Empties the static pool first, so the tree holds only what the platform returns.
            TreeNodeDataPool.Clear();
            // The device list is fetched before UC_DeviceTree is constructed below.
            oPlatform.oClient.GetDeviceList();
            LocalConfig.RunConfig.oUiStyleModel = new UiStyleModel { BannerBackColor = "#1A284B", DevTreeExpandBackColor = "#1A284B", DefaultBackColor = "#000000", VideoBackColor = "#000000" };
            UC_DeviceTree ucDeviceTree = new UC_DeviceTree { Dock = DockStyle.Fill };
            form.Size = new System.Drawing.Size(420, 700);
            form.Controls.Add(ucDeviceTree);
            form.Show();
            Application.DoEvents();
            return ucDeviceTree;
        }

        /// <summary>
        /// Hovering a node shows the bar of its node type with the icons the user's rights allow (the
        /// operator has no video call, device parameters or group call); a click passes the action on
        /// with the node.
        /// </summary>
        [Fact]
        public void HoverBarShowsTheActionsOfTheNodeTypeAndRights()
        {
            using (PlatformFixture oPlatform = new PlatformFixture("operator", "operator"))
            using (Form form = new Form())
            {
                UC_DeviceTree ucDeviceTree = ShowDeviceTree(oPlatform, form);
                List<string> clicks = new List<string>();
                // Records each action as type:IDNO, so both the action and its target device can
                // be compared.
                ucDeviceTree.OnMenuNodeClick += (type, node) => clicks.Add(type + ":" + node.oDvsModel.szIDNO);
                AdvTree tree = ucDeviceTree.treeViewDevList;
                // The hover bar is a Form held in a field of the control and is fetched by
                // reflection.
                Form bar = VideoTests.Get<Form>(ucDeviceTree, "bfrmMenus");
                Func<Node, string> hover = node =>
                {
                    // Selecting and refreshing lays the node out so its Bounds hold. The move then
                    // lands 40 pixels in from the row's left edge, at half the row's height.
                    tree.SelectedNode = node;
                    tree.Refresh();
                    VideoTests.Raise(tree, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, node.Bounds.X + 40, node.Bounds.Y + node.Bounds.Height / 2, 0));
                    // Returns the names of the visible icons, left to right, joined by spaces, or
                    // an empty string when no bar shows. A missing bar therefore fails as a
                    // mismatch rather than throwing.
                    return bar.Visible ? string.Join(" ", ExamplesTests.All<PictureBox>(bar).Where(p => p.Visible).OrderBy(p => p.Left).Select(p => p.Name)) : "";
                };

                // The device is found by IDNO; its parent is its group node and its first child is
                // a channel.
                Node officer = ExamplesTests.Find(tree.Nodes, "BWC0001");
                Assert.Equal("picOpenVideo picTalkback picAudioMonitor picGpsLocation picMsg", hover(officer));
                // A channel offers only video and audio monitoring.
                Assert.Equal("picOpenVideo picAudioMonitor", hover(officer.Nodes[0]));
                // For the operator, a group node offers only the group message icon.
                Assert.Equal("picSendMsg", hover(officer.Parent));
                // The last hover was on the group, so the officer is hovered again before its icon
                // is clicked.
                hover(officer);
                VideoTests.Raise(VideoTests.Get<Control>(bar, "picGpsLocation"), "OnClick", EventArgs.Empty);
                // The GPS icon reports the action type Location together with the hovered device.
                Assert.Equal(new[] { "Location:BWC0001" }, clicks);
                // The bar is a separate Form, so it is hidden explicitly before the using block
                // closes the main form.
                bar.Hide();
            }
        }

        /// <summary>
        /// Ticked devices (a group ticks its devices) are listed in the action panel, where a row can
        /// be removed; its Group message button opens the message window for the listed devices
        /// (through the live video tab, as the main window hands it on), which refuses an empty text
        /// and sends a text to all of them.
        /// </summary>
        [Fact]
        public void TickedDevicesGoToTheActionPanelWhoseMessageButtonTextsThemAll()
        {
            VideoTests.WithPlatformLog((oPlatform, log) =>
            {
                using (Form form = new Form())
                {
                    // As the login and the main window set them.
                    Utils.bfrmNewMain = form;
                    Utils.oCureLoginModel = new ServerModel { IpAddress = "127.0.0.1", UserName = "admin" };
                    UC_DeviceTree ucDeviceTree = ShowDeviceTree(oPlatform, form);
                    Client.Video.UC_TalkRealVideo ucTalk = new Client.Video.UC_TalkRealVideo();
                    // Reading Handle creates the control's window handle even though the control
                    // is never placed on a form.
                    IntPtr h = ucTalk.Handle;
                    // Wires the tree's call event to the live video tab, so the action panel's
                    // buttons reach it.
                    ucDeviceTree.OnSelectDevCallClick += ucTalk.UcDevTreeView_OnSelectDevCallClick;
                    AdvTree tree = ucDeviceTree.treeViewDevList;
                    Node car = ExamplesTests.Find(tree.Nodes, "CAR0001");
                    // Ticking the group ticks its devices. Together with the separate tick on the
                    // car, this yields the four rows asserted below.
                    Tick(tree, ExamplesTests.Find(tree.Nodes, "BWC0001").Parent);
                    Tick(tree, car);
                    // The action panel is found among the open forms; Single fails if ticking
                    // opened none or more than one.
                    Form panel = Application.OpenForms.OfType<Client.CommUI.SelectDevView.frmSelectDevCall>().Single();
                    // Rows are identified through each row's Tag and sorted, so the panel's own
                    // order does not matter.
                    Func<string[]> rows = () => ExamplesTests.All<Client.CommUI.SelectDevView.UC_SelectItem>(panel).Select(r => ((NodeModeEx)r.Tag).oDvsModel.szIDNO).OrderBy(id => id).ToArray();
                    Assert.Equal(new[] { "BWC0001", "BWC0002", "CAR0001", "PC0002" }, rows());

                    // Each row is removed through its own btnDelete. The Checked assertion below
                    // shows that this also unticks the device in the tree.
                    foreach (string id in new[] { "CAR0001", "PC0002" })
                        VideoTests.Raise(VideoTests.Get<Control>(ExamplesTests.All<Client.CommUI.SelectDevView.UC_SelectItem>(panel).Single(r => ((NodeModeEx)r.Tag).oDvsModel.szIDNO == id), "btnDelete"), "OnClick", EventArgs.Empty);
                    Assert.Equal(new[] { "BWC0001", "BWC0002" }, rows());
                    Assert.False(car.Checked);

                    // The group message button hides the panel and opens a meeting window.
                    VideoTests.Raise(VideoTests.Get<Control>(panel, "btnMIbroadcast"), "OnClick", EventArgs.Empty);
                    Assert.False(panel.Visible);
                    // Only the visible meeting window is taken.
                    Client.Video.Meeting.frmGroupMeeting frm = Application.OpenForms.OfType<Client.Video.Meeting.frmGroupMeeting>().Single(f => f.Visible);
                    UserControl uc = ExamplesTests.All<Client.Video.Meeting.UC_TextMessage>(frm).Single();
                    // The list holds name[IDNO] for just the two devices still in the panel.
                    Assert.Equal(new[] { "Officer 1[BWC0001]", "Officer 2[BWC0002]" }, VideoTests.Get<ListBox>(uc, "lstDevice").Items.Cast<string>().OrderBy(t => t));
                    // Sending with an empty text is refused: the window stays open, and the Single
                    // below shows no imMsg was sent.
                    VideoTests.Raise(VideoTests.Get<Control>(uc, "btnSend"), "OnClick", EventArgs.Empty);
                    Assert.True(frm.Visible);
                    VideoTests.Get<TextBox>(uc, "txtContent").Text = "Meet at the gate";
                    VideoTests.Raise(VideoTests.Get<Control>(uc, "btnSend"), "OnClick", EventArgs.Empty);
                    // Waits for the message to reach the platform log; by then a successful send
                    // has disposed the window.
                    Assert.True(VideoTests.Pump(() => VideoTests.Requests(log, "imMsg").Count > 0));
                    Assert.True(frm.IsDisposed);
                    // Single also proves that the earlier empty-text click sent nothing.
                    JObject msg = VideoTests.Requests(log, "imMsg").Single();
                    Assert.Equal(new[] { "BWC0001", "BWC0002" }, msg["to"].Select(t => (string)t).OrderBy(t => t));
                    Assert.Equal("Meet at the gate", (string)msg["content"]);
                }
            });
        }

        /// <summary>The meeting window opened last and its panel of type T.</summary>
        static T Opened<T>(out Client.Video.Meeting.frmGroupMeeting frm) where T : Control
        {
            // Application.OpenForms lists forms in the order they opened, so Last is the meeting
            // window opened most recently.
            frm = Application.OpenForms.OfType<Client.Video.Meeting.frmGroupMeeting>().Last();
            // Single fails if the window holds no panel of type T, or more than one.
            return ExamplesTests.All<T>(frm).Single();
        }

        /// <summary>
        /// A group node's hover bar: group talk joins the group's room in the group talk
        /// panel (left when closed); group message and audio meeting open their windows for the
        /// group's devices.
        /// </summary>
        [Fact]
        public void GroupNodeIconsOpenGroupTalkMessageAndAudioMeeting()
        {
            VideoTests.WithPlatformLog((oPlatform, log) =>
            {
                using (Form form = new Form())
                {
                    Utils.oCureLoginModel = new ServerModel { IpAddress = "127.0.0.1", UserName = "admin" };
                    UC_DeviceTree ucDeviceTree = ShowDeviceTree(oPlatform, form);
                    Client.Video.UC_TalkRealVideo ucTalk = new Client.Video.UC_TalkRealVideo();
                    IntPtr h = ucTalk.Handle;
                    ucDeviceTree.OnMenuNodeClick += ucTalk.UcDevTreeView_OnMenuNodeClick;
                    AdvTree tree = ucDeviceTree.treeViewDevList;
                    Form bar = VideoTests.Get<Form>(ucDeviceTree, "bfrmMenus");
                    // The Patrol group node is reached as the parent of BWC0001.
                    Node patrol = ExamplesTests.Find(tree.Nodes, "BWC0001").Parent;
                    // Each icon is clicked after a fresh hover over the group, so the bar shows
                    // the group's icons whichever window was opened before.
                    Action<string> click = icon =>
                    {
                        tree.SelectedNode = patrol;
                        tree.Refresh();
                        VideoTests.Raise(tree, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, patrol.Bounds.X + 40, patrol.Bounds.Y + patrol.Bounds.Height / 2, 0));
                        VideoTests.Raise(VideoTests.Get<Control>(bar, icon), "OnClick", EventArgs.Empty);
                    };
                    Client.Video.Meeting.frmGroupMeeting frm;

                    click("picGroupTalk");
                    Client.Video.Meeting.Audio.UC_AudioMain talk = Opened<Client.Video.Meeting.Audio.UC_AudioMain>(out frm);
                    // The panel's GroupName is the room id that the joinRoom request must carry.
                    Assert.Equal("patrol_room", talk.GroupName);
                    Assert.True(VideoTests.Get<Control>(talk, "btnAppTalk").Visible);
                    // Waits until the platform log holds a joinRoom for that room.
                    Assert.True(VideoTests.Pump(() => VideoTests.Requests(log, "joinRoom").Any(d => (string)d["roomId"] == "patrol_room")));
                    // Closing through frmClose leaves the room; the next line waits for the
                    // leaveRoom request.
                    frm.frmClose();
                    Assert.True(VideoTests.Pump(() => VideoTests.Requests(log, "leaveRoom").Any()));

                    click("picSendMsg");
                    UserControl msg = Opened<Client.Video.Meeting.UC_TextMessage>(out frm);
                    Assert.Contains("Officer 1[BWC0001]", VideoTests.Get<ListBox>(msg, "lstDevice").Items.Cast<string>());
                    frm.frmClose();

                    click("picGroupTelCall");
                    Client.Video.Meeting.Audio.UC_AudioMain meeting = Opened<Client.Video.Meeting.Audio.UC_AudioMain>(out frm);
                    // The audio meeting opens with its own talk group type, distinct from the
                    // group talk above.
                    Assert.Equal(VideoEnum.TalkGroupType.三方急救联动音频, meeting.TalkGroupType);
                    // The meeting's room id is read from the panel rather than fixed, and the
                    // request's device list must include BWC0001.
                    Assert.True(VideoTests.Pump(() => VideoTests.Requests(log, "JoinRoomAndProduct").Any(d => (string)d["roomId"] == meeting.GroupName && d["DevList"].Any(t => (string)t == "BWC0001"))));
                    frm.frmClose();
                }
            });
        }

        /// <summary>"Call" on a dispatch group of the Groups tab joins the group's room, with its devices, in the group talk panel.</summary>
        [Fact]
        public void DispatchGroupCallJoinsTheGroupsRoom()
        {
            VideoTests.WithPlatformLog((oPlatform, log) =>
            {
                using (Form form = new Form())
                {
                    Utils.oCureLoginModel = new ServerModel { IpAddress = "127.0.0.1", UserName = "admin" };
                    UC_DeviceTree ucDeviceTree = ShowDeviceTree(oPlatform, form);
                    Client.Video.UC_TalkRealVideo ucTalk = new Client.Video.UC_TalkRealVideo();
                    IntPtr h = ucTalk.Handle;
                    ucDeviceTree.OnSelectDevCallClick += ucTalk.UcDevTreeView_OnSelectDevCallClick;
                    // Selecting the Groups tab brings up the group list, whose items are then
                    // awaited.
                    ucDeviceTree.tabGroupTree.SelectedTab = VideoTests.Get<TabPage>(ucDeviceTree, "tpageGroup");
                    Control list = VideoTests.Get<Control>(ucDeviceTree, "uC_GroupList1");
                    ListView groups = VideoTests.Get<ListView>(list, "lvwGroup");
                    Assert.True(VideoTests.Pump(() => groups.Items.Count > 0));
                    // Picks the dispatch group by its displayed text and selects it before Call is
                    // pressed.
                    groups.Items.Cast<ListViewItem>().Single(i => i.Text == "Patrol cluster call").Selected = true;
                    VideoTests.Get<ToolStripItem>(list, "tsbCall").PerformClick();
                    Client.Video.Meeting.Audio.UC_AudioMain talk = Opened<Client.Video.Meeting.Audio.UC_AudioMain>(out Client.Video.Meeting.frmGroupMeeting frm);
                    // The room id differs from the group's displayed name.
                    Assert.Equal("yardman_101", talk.GroupName);
                    Assert.True(VideoTests.Pump(() => VideoTests.Requests(log, "joinRoom").Any(d => (string)d["roomId"] == "yardman_101")));
                    // The group's online device is in the room.
                    Assert.Contains(oPlatform.WaitFor(VideoEnum.EventCallBackModelType.NewPeer, e => e.GroupName == "yardman_101"), e => e.bEventCallBackModelType == VideoEnum.EventCallBackModelType.NewPeer && e.GroupName == "yardman_101");
                    frm.frmClose();
                }
            });
        }

        /// <summary>
        /// Flattens the whole tree depth first, each node before its descendants, so First returns
        /// the topmost match in display order.
        /// </summary>
        private static List<Node> All(NodeCollection nodes)
        {
            return nodes.Cast<Node>().SelectMany(n => new[] { n }.Concat(All(n.Nodes))).ToList();
        }

        /// <summary>Presses and releases a mouse button on the node's row (on its text, or at x), as a user does.</summary>
        internal static void ClickNode(AdvTree tree, Node node, MouseButtons button, int x = -1)
        {
            tree.SelectedNode = node;
            tree.Refresh();
            // An x below zero means 40 pixels in from the row's left edge, on the text; otherwise
            // the given x is used, at half the row's height.
            MouseEventArgs e = new MouseEventArgs(button, 1, x < 0 ? node.Bounds.X + 40 : x, node.Bounds.Y + node.Bounds.Height / 2, 0);
            // A move to the same point comes before the press, so the tree's hover state matches
            // where the button goes down.
            VideoTests.Raise(tree, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, e.X, e.Y, 0));
            VideoTests.Raise(tree, "OnMouseDown", e);
            VideoTests.Raise(tree, "OnMouseUp", e);
        }

        /// <summary>
        /// A right-click on an online device in the tree shows its menu (on a group, none);
        /// restart, factory reset and clear alarm each ask for the login password and then reach the
        /// platform as a device control.
        /// </summary>
        [Fact]
        public void TreeMenuSendsRestartResetAndClearAlarmToADevice()
        {
            VideoTests.WithPlatformLog((oPlatform, log) =>
            {
                // The login password is set to the same value the timer types into each password
                // dialog.
                Utils.oCureLoginModel = new ServerModel { UserName = "admin", Password = "admin" };
                Form form = new Form { Height = 600 };
                UC_DeviceTree uc = new UC_DeviceTree { Dock = DockStyle.Fill };
                form.Controls.Add(uc);
                form.Show();
                // Answers each password dialog the items open.
                Timer answer = new Timer { Interval = 50 };
                // A WinForms timer ticks on the UI thread, so it can fill in dialogs while the
                // test waits for their results.
                answer.Tick += (s, e) =>
                {
                    // ToList copies OpenForms first, because pressing OK closes a form during the
                    // loop.
                    foreach (Client.Config.frmPassword f in Application.OpenForms.OfType<Client.Config.frmPassword>().ToList())
                    {
                        VideoTests.Get<Control>(f, "txtPassword").Text = "admin";
                        VideoTests.Raise(VideoTests.Get<Control>(f, "btnOK"), "OnClick", EventArgs.Empty);
                    }
                };
                // Started before any menu click, so each dialog is answered as it appears.
                answer.Start();
                try
                {
                    AdvTree tree = uc.treeViewDevList;
                    ContextMenuStrip menu = VideoTests.Get<ContextMenuStrip>(uc, "contextMenuStrip1");
                    // The group's text carries its counts, so it is matched by prefix; a
                    // right-click on it shows no menu.
                    ClickNode(tree, All(tree.Nodes).First(n => n.Text.StartsWith("Patrol(")), MouseButtons.Right);
                    Assert.False(menu.Visible);
                    // Device nodes carry no counts, so an exact match on the text works.
                    Node officer = All(tree.Nodes).First(n => n.Text == "Officer 1");
                    foreach (string item in new[] { "tsmiRestart", "tsmiReConfig", "tsmiClearAlarm" })
                    {
                        // Each item is reached through a new right-click on the officer.
                        ClickNode(tree, officer, MouseButtons.Right);
                        Assert.True(menu.Visible);
                        // The pointer leaves the tree for the menu.
                        VideoTests.Raise(tree, "OnMouseLeave", EventArgs.Empty);
                        VideoTests.Get<ToolStripMenuItem>(uc, item).PerformClick();
                    }
                    // One devControl request per item, in the order the items were clicked.
                    Assert.True(VideoTests.Pump(() => VideoTests.Requests(log, "devControl").Count == 3));
                    Assert.Equal(new[] { VideoEnum.CtrlType.Reboot_5, VideoEnum.CtrlType.RevertFactoryConfig_6, VideoEnum.CtrlType.ClearAlarm_18 },
                        VideoTests.Requests(log, "devControl").Select(d => (VideoEnum.CtrlType)(int)d["bCtrlType"]).ToArray());
                    Assert.All(VideoTests.Requests(log, "devControl"), d => Assert.Equal("BWC0001", (string)d["szDevIDNO"]));
                }
                finally
                {
                    // Stopped in finally so the timer cannot answer dialogs opened by later tests.
                    answer.Stop();
                    form.Close();
                }
            });
        }

        /// <summary>Clicks node's check box as a user does, once the tree shows the node.</summary>
        internal static void Tick(AdvTree tree, Node node)
        {
            tree.SelectedNode = node;
            tree.Refresh();
            // 8 pixels in from the row's left edge hits the check box, unlike the 40 pixels
            // ClickNode uses for the text.
            int x = node.Bounds.X + 8, y = node.Bounds.Y + node.Bounds.Height / 2;
            VideoTests.Raise(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            VideoTests.Raise(tree, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>
        /// Editing a fence, "Select device" opens the device picker; a ticked device goes back
        /// to the fence and is saved with it on the platform.
        /// </summary>
        [Fact]
        public void FencePickerShowsCheckBoxesAndSavesTheTickedDevice()
        {
            VideoTests.WithPlatformLog((oPlatform, log) =>
            {
                // An existing fence with an empty device list, so the ticked device is the only
                // one saved.
                Client.GIS.frmEditFace frm = new Client.GIS.frmEditFace { isEdit = true, oFaceModel = new FaceModel { FaceId = "1", name = "Station square", devList = new List<string>() } };
                frm.Show();
                // The assertion right after btnSelectDevice already expects the result, so the
                // picker is driven from a timer while that click is still being handled.
                Timer pick = new Timer { Interval = 100 };
                pick.Tick += (s, e) =>
                {
                    frmSelectDevice picker = Application.OpenForms.OfType<frmSelectDevice>().FirstOrDefault();
                    AdvTree tree = picker == null ? null : VideoTests.Get<UC_DeviceTree>(picker, "bUcDeviceTree").treeViewDevList;
                    Node officer = tree == null ? null : All(tree.Nodes).FirstOrDefault(n => n.Text == "Officer 1");
                    // Waits on later ticks until the picker and its Officer 1 node both exist.
                    if (officer == null) return;
                    // Stopped first so the picker is driven only once.
                    pick.Stop();
                    tree.SelectedNode = officer;
                    tree.Refresh();
                    // A left click 8 pixels in lands on the check box and ticks Officer 1.
                    ClickNode(tree, officer, MouseButtons.Left, officer.Bounds.X + 8);
                    VideoTests.Raise(VideoTests.Get<Control>(picker, "btnOK"), "OnClick", EventArgs.Empty);
                };
                pick.Start();
                try
                {
                    VideoTests.Raise(VideoTests.Get<Control>(frm, "btnSelectDevice"), "OnClick", EventArgs.Empty);
                    // The ticked device's IDNO comes back into the fence's device box.
                    Assert.Equal("BWC0001", VideoTests.Get<TextBox>(frm, "txtDevList").Text);
                    VideoTests.Raise(VideoTests.Get<Control>(frm, "btnOK"), "OnClick", EventArgs.Empty);
                    Assert.True(frm.isOK);
                    // OK saves the fence: isOK is set and devList holds only the picked device.
                    Assert.Equal(new[] { "BWC0001" }, frm.oFaceModel.devList);
                }
                finally
                {
                    pick.Stop();
                    frm.Close();
                }
            });
        }

        /// <summary>
        /// A channel pressed and moved in the tree starts a drag of the channel, and a live-video
        /// cell that the channel is dropped on plays it.
        /// </summary>
        [Fact]
        public void ChannelDraggedFromTheTreeOntoACellPlaysThere()
        {
            VideoTests.WithPlatformLog((oPlatform, log) =>
            {
                Form form = new Form { Width = 1000, Height = 600 };
                // The tree takes the left 350 pixels and the video grid starts beside it, so the
                // drop lands on another control.
                UC_DeviceTree uc = new UC_DeviceTree { Bounds = new System.Drawing.Rectangle(0, 0, 350, 560) };
                Client.Video.UC_Video video = new Client.Video.UC_Video { Bounds = new System.Drawing.Rectangle(350, 0, 640, 560) };
                form.Controls.Add(video);
                form.Controls.Add(uc);
                form.Show();
                VideoTests.PicturesLoaded(video);
                // The real cursor position is saved because the test moves the pointer and
                // restores it afterwards.
                System.Drawing.Point pointer = Cursor.Position;
                try
                {
                    AdvTree tree = uc.treeViewDevList;
                    Node channel = All(tree.Nodes).First(n => n.Text == "CH1" && n.Parent.Text == "Officer 1");
                    tree.SelectedNode = channel;
                    tree.Refresh();
                    // The press lands 40 pixels in and 5 pixels down, inside the channel's row.
                    MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, channel.Bounds.X + 40, channel.Bounds.Y + 5, 0);
                    VideoTests.Raise(tree, "OnMouseDown", press);
                    // The pointer on the first cell. The drag loop of Mono's window system (run by Pump below, as
                    // it runs timers only within DoEvents) gets from the timer two moves there, then the button let go.
                    Control cell = video.bUCWindow.UcCellArray[0];
                    Cursor.Position = cell.PointToScreen(new System.Drawing.Point(cell.Width / 2, cell.Height / 2));
                    // XplatUI is not public in the WinForms assembly, so PostMessage is found by
                    // reflection: the static overload with four parameters whose first is a window
                    // handle.
                    MethodInfo post = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                        .First(m => m.Name == "PostMessage" && m.GetParameters().Length == 4 && m.GetParameters()[0].ParameterType == typeof(IntPtr));
                    int moves = 0;
                    Timer user = new Timer { Interval = 200 };
                    // Each tick posts to the tree's window: the first two ticks post the move
                    // message, the third the button release. The number is converted to the
                    // method's enum parameter type.
                    user.Tick += (s, e) => post.Invoke(null, new object[] { tree.Handle, Enum.ToObject(post.GetParameters()[1].ParameterType, ++moves <= 2 ? 0x0200 : 0x0202), IntPtr.Zero, IntPtr.Zero });
                    // The second handler turns the timer off after the third tick, so exactly
                    // three messages are posted.
                    user.Tick += (s, e) => user.Enabled = moves < 3;
                    user.Start();
                    // BeginInvoke queues a 2-pixel move with the button held, which starts the
                    // drag. It runs inside Pump's message processing, after the timer is already
                    // running.
                    tree.BeginInvoke(new Action(() => VideoTests.Raise(tree, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, press.X + 2, press.Y, 0))));
                    // The drop plays channel 1 of BWC0001, which shows as a video mediaMonitor
                    // request.
                    Assert.True(VideoTests.Pump(() => VideoTests.Requests(log, "mediaMonitor").Any(d => (string)d["kind"] == "video" && (string)d["devId"] == "BWC0001" && (string)d["channelId"] == "1")));
                    Assert.Contains("Officer 1", VideoTests.Get<Label>(video.bUCWindow.UcCellArray[0], "lblTitle").Text);
                }
                finally
                {
                    // Puts the real pointer back where it was before the test.
                    Cursor.Position = pointer;
                    VideoTests.PicturesLoaded(video);
                    // Playback is stopped before the form closes.
                    video.StopAllVideo();
                    form.Close();
                }
            });
        }

        /// <summary>
        /// Processes messages every 20 ms until done holds or ten seconds pass, then asserts done
        /// once more, so a timeout fails the test rather than returning quietly.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done());
        }
    }
}
