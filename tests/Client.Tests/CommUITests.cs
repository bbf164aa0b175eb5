using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Model;
using Client.CommUI;
using Client.DataPool;
using DevComponents.AdvTree;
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
            TreeNodeDataPool.Clear();
            TreeNodeDataPool.Add(new NodeModeEx { oNodeType = VideoEnum.NodeType.Entrance, oGroupModel = new GroupModel { GroupId = 901, pGroupId = 0, GroupName = "Patrol" } });
            TreeNodeDataPool.Add(new NodeModeEx { oNodeType = VideoEnum.NodeType.Entrance, oGroupModel = new GroupModel { GroupId = 902, pGroupId = 901, GroupName = "Sirens" } });
            foreach (var d in new[] { ("D1", "Alpha", 901, 1), ("D2", "Beta", 901, 0), ("D3", "Gamma", 901, 0), ("D4", "Delta", 902, 0) })
            {
                TreeNodeDataPool.Add(new NodeModeEx { oNodeType = VideoEnum.NodeType.Dvs, oDvsModel = new DvsModel { szIDNO = d.Item1, szName = d.Item2, nGroup = d.Item3, nOnline = d.Item4, nDevType = VideoEnum.DeviceType.BwcDev } });
            }
            TreeNodeDataPool.Add(new NodeModeEx { oNodeType = VideoEnum.NodeType.Camera, oDvsModel = new DvsModel { szIDNO = "D1" }, oDeviceInfoModel = new DeviceInfoModel { DeviceId = "D1", ChannelNum = "1", CameraId = "1", AvName = "CH1" } });
        }

        private static string[] Texts(NodeCollection nodes)
        {
            return nodes.Cast<Node>().Select(n => n.Text).ToArray();
        }

        private static Node Patrol(Node root)
        {
            return root.Nodes.Cast<Node>().Single(n => ((NodeModeEx)n.Tag).oGroupModel?.GroupId == 901);
        }

        [Fact]
        public void TreeIsBuiltFromThePoolWithOnlineCounts()
        {
            FillPool();
            TreeEx oTreeEx = new TreeEx(new AdvTree(), TreeEx.TreeType.Device);
            oTreeEx.InitTree();

            // Subgroups come first, then the group's devices: online before offline, by name; a
            // group counts the devices of its subgroups too.
            Node patrol = Patrol(oTreeEx.TreeNodeList[0]);
            Assert.Equal(new[] { "Sirens(0/1)", "Alpha", "Beta", "Gamma" }, Texts(patrol.Nodes));
            Assert.Equal("Patrol(1/4)", patrol.Text);
            Assert.Equal(new[] { "CH1" }, Texts(patrol.Nodes[1].Nodes));
            Assert.Same(patrol.Nodes[2], TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Dvs, "D2").TreeNode);

            // Pickers (Broadcast) list devices without channels.
            TreeEx oPicker = new TreeEx(new AdvTree(), TreeEx.TreeType.Broadcast);
            oPicker.InitTree();
            Assert.Empty(Patrol(oPicker.TreeNodeList[0]).Nodes[1].Nodes);
        }

        [Fact]
        public void StatusChangesMoveNodesAndRecountAndSearchSelects()
        {
            FillPool();
            LocalConfig.RunConfig.oUiStyleModel = new UiStyleModel { BannerBackColor = "#1A284B", DevTreeExpandBackColor = "#1A284B" };
            Form form = new Form();
            UC_DeviceTree ucDeviceTree = new UC_DeviceTree { Dock = DockStyle.Fill };
            form.Controls.Add(ucDeviceTree);
            form.Show();
            try
            {
                Application.DoEvents();
                AdvTree advTree = (AdvTree)ucDeviceTree.Controls.Find("treeViewDevList", true)[0];
                Node group = Patrol(advTree.Nodes[0]);

                // Gamma comes online: it moves up to follow the subgroup and the online devices,
                // and the counts change up to the root.
                ucDeviceTree.UpdateDeviceStatus(new List<DevStatus> { new DevStatus { DevId = "D3", Status = 1 } });
                Pump(() => group.Text == "Patrol(2/4)");
                Assert.Equal(new[] { "Sirens(0/1)", "Alpha", "Gamma", "Beta" }, Texts(group.Nodes));
                Assert.Equal(1, TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Dvs, "D3").oDvsModel.nOnline);

                // Delta comes online inside the subgroup; Alpha goes offline and leaves the online run.
                ucDeviceTree.UpdateDeviceStatus(new List<DevStatus> { new DevStatus { DevId = "D4", Status = 1 }, new DevStatus { DevId = "D1", Status = 0 } });
                Pump(() => group.Text == "Patrol(2/4)" && group.Nodes[0].Text == "Sirens(1/1)");
                Assert.Equal(new[] { "Sirens(1/1)", "Gamma", "Alpha", "Beta" }, Texts(group.Nodes));

                // Picking a device in the search box selects its node.
                ComboBox cbkSearch = (ComboBox)ucDeviceTree.Controls.Find("cbkSearch", true)[0];
                cbkSearch.SelectedIndex = cbkSearch.Items.Cast<DvsModel>().ToList().FindIndex(m => m.szIDNO == "D4");
                Assert.Equal("Delta", advTree.SelectedNode.Text);
            }
            finally
            {
                form.Close();
            }
        }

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
