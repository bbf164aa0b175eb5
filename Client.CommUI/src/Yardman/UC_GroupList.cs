/*
 * Lists the dispatch groups fetched from the platform and turns the selected group into a call
 * request for the owner. InitGroupList fetches and parses the JSON reply inside a task, drops
 * entries without group info, then hands the list to AddGroups2Ui, which rebuilds the list view
 * and stores each group in its item's Tag. Add, Edit and Refresh all end in InitGroupList; Add and
 * Edit reload only when the edit dialog reports isOk. A call reads the selected Tag, maps the
 * group type to a menu action, resolves the member devices through TreeNodeDataPool and raises
 * OnMenuNodeClick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Client.DataPool;
using static Client.Comm.VideoEnum;

namespace Client.CommUI.Yardman
{
    /// <summary>
    /// The "dispatch groups" tab of UC_DeviceTree: the groups kept on the platform (web API
    /// GetYardmanGroupList), edited with frmGroudEdit. A double-click (or "call") starts the
    /// group's call with its devices, raised as OnMenuNodeClick like the tree's action panel.
    /// </summary>
    public partial class UC_GroupList : UserControl
    {
        /// <summary>
        /// Carries the resolved devices, the action chosen from the group type, and a string that
        /// tsbCall_Click fills with the group's roomId.
        /// </summary>
        public delegate void MenuNodeClickDelegate(List<NodeModeEx> NodeModeExList, RightClickNemuType bRightClickNemuType, string GroupName);
        public event MenuNodeClickDelegate OnMenuNodeClick;

        public UC_GroupList()
        {
            InitializeComponent();
            // Only the name and type columns and the Refresh button get language texts; Add, Edit,
            // Call and the "Devices" column keep their designer texts.
            InitLanguage();
        }

        public void InitLanguage()
        {
            colName.Text = LanguageParse.GetContentByKey("69101");
            colType.Text = LanguageParse.GetContentByKey("16111");
            tsbRefresh.Text = LanguageParse.GetContentByKey("39818");
        }

        private void UC_GroupList_Load(object sender, EventArgs e)
        {
            InitGroupList();
        }

        /// <summary>
        /// Fetched on a task; the rows are filled on the UI thread.
        /// </summary>
        public void InitGroupList()
        {
            Task task = new Task(() =>
            {
                List<YardmanGroup> oGroupList = new List<YardmanGroup>();
                // A single request with pagesize 1000; no further pages are asked for.
                string result = Utils.GetList("GetYardmanGroupList?page=0&pagesize=1000");
                // An empty reply or a bare JSON empty string leaves oGroupList empty, so the UI
                // step still runs and clears the list.
                if (!string.IsNullOrEmpty(result) && result != "\"\"")
                {
                    ResultDto<YardmanGroup> resultend = JsonHelper.JsonToObject<ResultDto<YardmanGroup>>(result);
                    if (resultend != null && resultend.data != null)
                    {
                        // Entries without oGroupInfo are dropped because AddGroups2Ui and
                        // tsbCall_Click read oGroupInfo without a null check.
                        oGroupList = resultend.data.Where(m => m.oGroupInfo != null).ToList();
                    }
                }
                // BeginInvoke needs a window handle; without one the fetched list is discarded and
                // the view is left as it was.
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new Action(() => AddGroups2Ui(oGroupList)));
                }
            });
            task.Start();
        }

        private void AddGroups2Ui(List<YardmanGroup> oGroupList)
        {
            // Clearing first makes each refresh replace the rows instead of appending to them.
            lvwGroup.Items.Clear();
            foreach (YardmanGroup oYardmanGroup in oGroupList)
            {
                // The Tag is how GetSelectGroup later gets the whole group back from the selected
                // row.
                ListViewItem item = new ListViewItem(oYardmanGroup.oGroupInfo.GroupName) { Tag = oYardmanGroup };
                item.SubItems.Add(GetGroupTypeName(oYardmanGroup.oGroupInfo.GroupType));
                // The count is of devices found in the tree, e.g. 5 members with one deleted and
                // one not in the tree show 3.
                item.SubItems.Add(GetDeviceList(oYardmanGroup).Count.ToString());
                lvwGroup.Items.Add(item);
            }
        }

        /// <summary>
        /// The type texts frmGroudEdit offers.
        /// </summary>
        private string GetGroupTypeName(int GroupType)
        {
            switch ((TalkGroupType)GroupType)
            {
                case TalkGroupType.Tgt_MT_Group_by_IP:
                    return LanguageParse.GetContentByKey("96049");
                case TalkGroupType.Tgt_MultiAudioVideo:
                    return LanguageParse.GetContentByKey("96047");
                case TalkGroupType.Tgt_MultiVideo:
                    return LanguageParse.GetContentByKey("96046");
            }
            // Any other type value shows an empty Type cell.
            return "";
        }

        /// <summary>
        /// The group's devices known to the device tree; soft-deleted members and devices with
        /// several channels count once.
        /// </summary>
        private List<NodeModeEx> GetDeviceList(YardmanGroup oYardmanGroup)
        {
            List<NodeModeEx> oNodeModeExList = new List<NodeModeEx>();
            if (oYardmanGroup.DeviceInfoGroupInfoList != null)
            {
                foreach (DeviceInfoGroupInfo oDeviceInfoGroupInfo in oYardmanGroup.DeviceInfoGroupInfoList.Where(m => !m.IsDeleted))
                {
                    // Returns null when the device is not in the tree's data pool; such members
                    // are skipped.
                    NodeModeEx oNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(NodeType.Device_0, oDeviceInfoGroupInfo.DeviceId);
                    if (oNodeModeEx != null && !oNodeModeExList.Contains(oNodeModeEx))
                    {
                        oNodeModeExList.Add(oNodeModeEx);
                    }
                }
            }
            return oNodeModeExList;
        }

        private YardmanGroup GetSelectGroup()
        {
            // MultiSelect is off, so the first selected item is the only one; null when nothing is
            // selected.
            return lvwGroup.SelectedItems.Count > 0 ? lvwGroup.SelectedItems[0].Tag as YardmanGroup : null;
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            frmGroudEdit ofrmGroudEdit = new frmGroudEdit();
            ofrmGroudEdit.ShowDialog();
            // isOk is read after the modal dialog closes; a cancelled dialog leaves the list
            // untouched.
            if (ofrmGroudEdit.isOk)
            {
                InitGroupList();
            }
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            YardmanGroup oYardmanGroup = GetSelectGroup();
            if (oYardmanGroup != null)
            {
                frmGroudEdit ofrmGroudEdit = new frmGroudEdit { isEdit = true, oCureYardmanGroup = oYardmanGroup };
                ofrmGroudEdit.ShowDialog();
                if (ofrmGroudEdit.isOk)
                {
                    InitGroupList();
                }
            }
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            InitGroupList();
        }

        /// <summary>
        /// Group talk in the group's room, or multi-party audio or multi-party video, as the
        /// group's type says.
        /// </summary>
        private void tsbCall_Click(object sender, EventArgs e)
        {
            YardmanGroup oYardmanGroup = GetSelectGroup();
            // Without a selection or a subscriber the call does nothing.
            if (oYardmanGroup == null || OnMenuNodeClick == null)
            {
                return;
            }
            RightClickNemuType bRightClickNemuType;
            switch ((TalkGroupType)oYardmanGroup.oGroupInfo.GroupType)
            {
                case TalkGroupType.Tgt_MultiAudioVideo:
                    bRightClickNemuType = RightClickNemuType.MULTIAUDIO;
                    break;
                case TalkGroupType.Tgt_MultiVideo:
                    bRightClickNemuType = RightClickNemuType.MULTIVIDEO;
                    break;
                // Tgt_MT_Group_by_IP and any unknown type fall to group talk.
                default:
                    bRightClickNemuType = RightClickNemuType.tsbtnManyTalk;
                    break;
            }
            List<NodeModeEx> oNodeModeExList = GetDeviceList(oYardmanGroup);
            // A group none of whose devices resolve raises no event.
            if (oNodeModeExList.Count > 0)
            {
                OnMenuNodeClick(oNodeModeExList, bRightClickNemuType, oYardmanGroup.oGroupInfo.roomId);
            }
        }
    }
}
