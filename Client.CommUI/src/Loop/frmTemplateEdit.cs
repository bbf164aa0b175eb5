/*
 * Edits camera loop templates (VideoLoopModel) kept in CameraLoop.RunConfig.VideoLoopModelList,
 * using a tree with one node per display window and a child node for each camera assigned to it.
 * Load builds the image list and the 16 window nodes. It then either loads oVideoTemplate into the
 * tree (edit) or starts a 4-window layout (add). Prev/Next replace oVideoTemplate with a neighbour
 * found by reference in the list and reload the tree. OK writes the visible tree back into the
 * model's RealPlayModelList, adds or replaces the model in the list, persists RunConfig and raises
 * OnUpdateTemplateModel. The handlers share state through TreeNodeList (all window nodes, shown or
 * hidden), WindowCount (the current layout) and SelectNode (the last clicked node).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Client.Comm.Model;
using System.Linq;
using Client.Config;
using Client.Comm;
using System.Drawing;
using MaterialSkin;
using MaterialSkin.Controls;
using System.IO;
using System.Drawing.Drawing2D;

namespace Client.CommUI.Loop
{
    public partial class frmTemplateEdit : MaterialForm
    {

        /// <summary>
        /// Shared by the tree: index 0 is the window icon, and the camera icons loaded from disk
        /// follow it.
        /// </summary>
        ImageList m_ImgList = new ImageList();
        string m_ImageListPath = Application.StartupPath + @"\images";
        /// <summary>
        /// Current layout size. ShowTreeNodes sets it, and it is saved as the template's
        /// WindowCount.
        /// </summary>
        private int WindowCount =4;
        /// <summary>
        /// Number of window nodes InitTree builds. Layouts larger than this show at most this many
        /// windows.
        /// </summary>
        public int MaxWinCount = 16;
        string m_ICO_CameraNormal = "CameraNomal.png";
        string m_ICO_CameraOffline = "CameraOffline.png";

        /// <summary>
        /// Holds every window node in order, including hidden ones. ShowTreeNodes re-adds these
        /// same objects to the tree, so the cameras under a hidden window survive a layout change.
        /// </summary>
        List<TreeNode> TreeNodeList = new List<TreeNode>();
        /// <summary>
        /// Scratch list for DeleteTreeCamera. Nodes are gathered here first and removed afterwards,
        /// so no TreeNodeCollection changes while it is being enumerated.
        /// </summary>
        List<TreeNode> delList = new List<TreeNode>();

        private readonly MaterialSkinManager materialSkinManager;

        /// <summary>
        /// Chooses between updating oVideoTemplate and creating a new template on OK. Callers set
        /// it together with oVideoTemplate before the form loads.
        /// </summary>
        public bool isEdit = false;

        public VideoLoopModel oVideoTemplate;

        /// <summary>
        /// Last node clicked in the tree: a window node (Tag null) or a camera node (Tag is a
        /// DeviceInfoModel). The context menu and camera add/clear act on it.
        /// </summary>
        TreeNode SelectNode;

        #region 更新轮训模型的通知
        /// <summary>
        /// 轮训相关的模型
        /// </summary>
        /// <param name="oVideoTemplate"></param>
        /// <param name="type">0--新增，1--编辑，2--删除</param>
        public delegate void UpdateTemplateModelDelegate(VideoLoopModel oVideoTemplate,int type);
        /// <summary>
        /// Raised by btnOK_Click with 0 after adding a template and with 1 after updating one.
        /// </summary>
        public event UpdateTemplateModelDelegate OnUpdateTemplateModel;
        #endregion



        public frmTemplateEdit()
        {
            InitializeComponent();
            // Registers the form with the shared MaterialSkin manager so it gets the common theme.
            materialSkinManager = MaterialSkinManager.Instance;
            materialSkinManager.AddFormToManage(this);
        }

        private void frmTemplateEdit_Load(object sender, EventArgs e)
        {
            // The image list and window nodes must exist before the tree gets its ImageList and
            // the first node is selected. Because Load can run again through AddVideoTemplate,
            // each run appends another copy of the images to the end, leaving indexes 0 to 2
            // unchanged.
            initImgList();
            InitTree();
            advTreeDevList.ImageList = m_ImgList;
            // Safe because InitTree has just created MaxWinCount window nodes.
            advTreeDevList.SelectedNode = advTreeDevList.Nodes[0];
            if (isEdit)
            {
                btnUp.Enabled = true;
                btnDown.Enabled = true;
                initEditData();
            }
            else
            {
                btnUp.Enabled = false;
                btnDown.Enabled = false;
                // Add mode starts with the 4-window layout.
                picWin4_Click(null,null);
            }
            InitPrevAndNext();
        }

        /// <summary>
        /// 初始化上一个和下一个按钮
        /// </summary>
        void InitPrevAndNext()
        {
            // With no template given, it falls back to the first template in the list. Later
            // Prev/Next steps then start from that template.
            if (oVideoTemplate == null)
            {
                if (CameraLoop.RunConfig.VideoLoopModelList == null || CameraLoop.RunConfig.VideoLoopModelList.Count <= 0) return;
                oVideoTemplate = CameraLoop.RunConfig.VideoLoopModelList.First();
            }
            if (oVideoTemplate == null)
            {
                tsbNext.Enabled = false;
                tsbPrev.Enabled = false;
                return;
            }
            bool isPrev;
            bool isNext;
            // Enables each toolbar button only when the current template has a neighbour on that
            // side.
            ExistsPrevOrNext(oVideoTemplate, out isPrev, out isNext);
            tsbNext.Enabled = isNext;
            tsbPrev.Enabled = isPrev;
        }

        /// <summary>
        /// 初始化修改时的数据
        /// </summary>
        void initEditData()
        {
            txtDesc.Text = oVideoTemplate.Remark;
            txtName.Text = oVideoTemplate.LoopName;
            // The layout is applied before cameras are added, so the window nodes at each
            // CellIndex are the ones displayed.
            ShowTreeNodes(oVideoTemplate.WindowCount);
            // Stale cameras are cleared first so they are not carried over when stepping between
            // templates. All window nodes, shown or hidden, are cleared.
            foreach (TreeNode oNode in TreeNodeList)
            {
                oNode.Nodes.Clear();
            }
            if (oVideoTemplate.RealPlayModelList != null)
            {
                foreach (DeviceInfoModel oRealPlayModel in oVideoTemplate.RealPlayModelList)
                {
                    // Cameras whose CellIndex is outside 0 to 15 are skipped. Valid ones go under
                    // the displayed window node at that index.
                    if (oRealPlayModel.CellIndex >= 0 && oRealPlayModel.CellIndex < 16)
                    {
                        AddChildNodes(advTreeDevList.Nodes[oRealPlayModel.CellIndex], oRealPlayModel);
                    }

                }
            }
        }

        /// <summary>
        /// Adds a camera node under a window node. The node's Tag holds the DeviceInfoModel, and
        /// its Name, "DeviceId_ChannelNum", is the key AddCamera uses to reject duplicates within
        /// one window.
        /// </summary>
        private void AddChildNodes(TreeNode node, DeviceInfoModel oRealPlayModel)
        {
            TreeNode newNode = new TreeNode();
            // Index 1 is the second ImageList entry. initImgList puts the normal camera icon there
            // when CameraNomal.png exists in the images folder.
            newNode.ImageIndex = 1;
            newNode.SelectedImageIndex = 1;
            newNode.Text = oRealPlayModel.AvName;
            newNode.Tag = oRealPlayModel;
            newNode.Name = oRealPlayModel.DeviceId + "_" + oRealPlayModel.ChannelNum;
            node.Nodes.Add(newNode);
        }

        /// <summary>
        /// Rebuilds the window nodes "窗口1" to "窗口16" from scratch, discarding any cameras in the
        /// tree. Each node's index (0 to 15) is the CellIndex that cameras under it are saved with.
        /// </summary>
        void InitTree()
        {
            advTreeDevList.Nodes.Clear();
            TreeNodeList.Clear();

            for (int i = 1; i <= MaxWinCount; i++)
            {
                TreeNode catNode = new TreeNode();
                catNode.ImageIndex = 0;
                // After the loop, SelectNode and the tree selection both refer to the last window
                // node created.
                SelectNode = catNode;
                catNode.Text = "窗口" + i.ToString();
                advTreeDevList.Nodes.Add(catNode);
                TreeNodeList.Add(catNode);
            }
            advTreeDevList.SelectedNode = SelectNode;
        }


        /// <summary>
        /// Resets every layout picker to its inactive image. ShowTreeNodes then highlights the one
        /// that matches.
        /// </summary>
        void InitWinPicture() 
        {
            picWin1.Image = Properties.Resources.Window1Default;
            picWin4.Image = Properties.Resources.Window4Default;
            picWin6.Image = Properties.Resources.Window6Default;
            picWin7.Image = Properties.Resources.Window7Default;
            picWin8.Image = Properties.Resources.Window8Default;
            picWin9.Image = Properties.Resources.Window9Default;
            picWin10.Image = Properties.Resources.Window10Default;
            picWin13.Image = Properties.Resources.Window13Default;
            picWin16.Image = Properties.Resources.Window16Default;
        }

        /// <summary>
        /// Shows the first count window nodes and highlights the layout picker that covers count.
        /// For example, 2 or 3 highlight the 4-window picture and 11 to 13 the 13-window one.
        /// Detaching and re-adding nodes keeps their cameras, since the nodes stay in TreeNodeList.
        /// </summary>
        private void ShowTreeNodes(int count)
        {
            TreeNode treeWindowNode = null;
            if (advTreeDevList.SelectedNode != null && advTreeDevList.SelectedNode.Parent != null)
            {
                treeWindowNode = advTreeDevList.SelectedNode.Parent;
            }

            // When the layout shrinks below the window that holds the selected camera, selection
            // moves to the first window. For example, with a camera under window 7 (Index 6)
            // selected, going from 9 to 4 windows gives 4 < 9 and 4 < 6, so selection resets.
            if (treeWindowNode != null && count < WindowCount && count < treeWindowNode.Index)
            {
                advTreeDevList.SelectedNode = advTreeDevList.Nodes[0];
            }

            // Clearing only detaches the window nodes from the tree. The node objects and their
            // camera children remain in TreeNodeList.
            advTreeDevList.Nodes.Clear();
            for (int i = 0; i < count; i++)
            {
                if (TreeNodeList.Count > i)
                {
                    advTreeDevList.Nodes.Add(TreeNodeList[i]);
                }
            }
            InitWinPicture();
            switch (count)
            {
                case 1:
                    picWin1.Image = Properties.Resources.Window1Active;
                    picboxPreview.Image = Properties.Resources.Window1Default1;
                    break;
                case 2:
                case 3:
                case 4:
                    picWin4.Image = Properties.Resources.Window4Active;
                    picboxPreview.Image = Properties.Resources.Window4Default1;
                    break;
                case 5:
                case 6:
                    picWin6.Image = Properties.Resources.Window6Active;
                    picboxPreview.Image = Properties.Resources.Window6Default1;
                    break;
                case 7:
                    picWin7.Image = Properties.Resources.Window7Active;
                    picboxPreview.Image = Properties.Resources.Window7Default1;
                    break;
                case 8:
                    picWin8.Image = Properties.Resources.Window8Active;
                    picboxPreview.Image = Properties.Resources.Window8Default1;
                    break;
                case 9:
                    picWin9.Image = Properties.Resources.Window9Active;
                    picboxPreview.Image = Properties.Resources.Window9Default1;
                    break;
                case 10:
                    picWin10.Image = Properties.Resources.Window10Active1;
                    picboxPreview.Image = Properties.Resources.Window10Default1;
                    break;
                case 11:
                case 12:
                case 13:
                    picWin13.Image = Properties.Resources.Window13Active;
                    picboxPreview.Image = Properties.Resources.Window13Default1;
                    break;
                case 14:
                case 15:
                case 16:
                    picWin16.Image = Properties.Resources.Window16Active;
                    picboxPreview.Image = Properties.Resources.Window16Default1;
                    break;
                default:
                    break;
            }
            // Recorded last, so the comparison above used the previous layout size.
            WindowCount = count;
        }

        private void initImgList()
        {
            // Window nodes use ImageIndex 0, so this image must stay first.
            m_ImgList.Images.Add(Properties.Resources.win16);

            Image oImag = null;
            string ico = m_ImageListPath + "\\" + m_ICO_CameraNormal;
            ico = m_ImageListPath + "\\" + m_ICO_CameraNormal;
            if (File.Exists(ico))
            {
                // Backslashes are turned into the platform's separator before loading. A missing
                // file is skipped, which shifts the indexes of any images after it.
                oImag = Image.FromFile(ico.Replace('\\', Path.DirectorySeparatorChar));
                m_ImgList.Images.Add(oImag);
            }

            ico = m_ImageListPath + "\\" + m_ICO_CameraOffline;
            if (File.Exists(ico))
            {
                oImag = Image.FromFile(ico.Replace('\\', Path.DirectorySeparatorChar));
                m_ImgList.Images.Add(oImag);
            }
        }

        #region 窗口选择事件
        private void picWin1_Click(object sender, EventArgs e)
        {
            ShowTreeNodes(1);
        }

        private void picWin4_Click(object sender, EventArgs e)
        {
            ShowTreeNodes(4);
        }

        private void picWin6_Click(object sender, EventArgs e)
        {
            ShowTreeNodes(6);
        }

        private void picWin7_Click(object sender, EventArgs e)
        {
            ShowTreeNodes(7);
        }

        private void picWin8_Click(object sender, EventArgs e)
        {
            ShowTreeNodes(8);
        }

        private void picWin9_Click(object sender, EventArgs e)
        {
            ShowTreeNodes(9);
        }

        private void picWin10_Click(object sender, EventArgs e)
        {
            ShowTreeNodes(10);
        }

        private void picWin13_Click(object sender, EventArgs e)
        {
            ShowTreeNodes(13);
        }

        private void picWin16_Click(object sender, EventArgs e)
        {
            ShowTreeNodes(16);
        }
        #endregion

        /// <summary>
        /// 该轮巡是否存在上一个或下一个
        /// </summary>
        /// <param name="oVideoLoopModel"></param>       
        /// <returns>true 存在，false 不存在</returns>
        public  bool ExistsPrevOrNext(VideoLoopModel oVideoLoopModel,out bool isPrev,out bool isNext)
        {
            // Compares templates by reference, not by Id. For a list of 3 with the model at index
            // 0, isNext is true and isPrev false. At index 2 only isPrev is true, and a
            // single-item list gives both false. A model not in the list returns false with both
            // flags false.
            bool isExists = false;          
            isPrev =false;
            isNext = false;
            int VideoLoopModelCount = CameraLoop.RunConfig.VideoLoopModelList.Count;

            for (int i = 0; i < VideoLoopModelCount; i++)
            {
                if (oVideoLoopModel == CameraLoop.RunConfig.VideoLoopModelList[i])
                {                    
                    if (i < VideoLoopModelCount - 1)
                    {
                        isNext = true;
                    }
                    if (i > 0)
                    {
                        isPrev = true;
                    }
                    isExists = true;
                }
            }
            return isExists;
        }


        /// <summary>
        /// Returns the template just before cureCameraLoop, matched by reference. Index 2 returns
        /// item 1. Index 0, or a model not in the list, returns null.
        /// </summary>
        private VideoLoopModel GetModelByPrev(VideoLoopModel cureCameraLoop)
        {
            VideoLoopModel ret = null;

            int VideoLoopModelCount = CameraLoop.RunConfig.VideoLoopModelList.Count;

            for (int i = 0; i < VideoLoopModelCount; i++)
            {
                if (cureCameraLoop == CameraLoop.RunConfig.VideoLoopModelList[i])
                {
                    int index = i - 1;
                    if (index >= 0)
                    {
                        ret = CameraLoop.RunConfig.VideoLoopModelList[index];
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns the template just after cureCameraLoop, or null when it is last or not in the
        /// list.
        /// </summary>
        private VideoLoopModel GetModelByNext(VideoLoopModel cureCameraLoop)
        {
            VideoLoopModel ret = null;

            int VideoLoopModelCount = CameraLoop.RunConfig.VideoLoopModelList.Count;

            for (int i = 0; i < VideoLoopModelCount; i++)
            {
                if (cureCameraLoop == CameraLoop.RunConfig.VideoLoopModelList[i])
                {
                    int index = i + 1;
                    if (index < VideoLoopModelCount)
                    {
                        ret = CameraLoop.RunConfig.VideoLoopModelList[index];
                    }
                }
            }
            return ret;
        }

        #region 数据更新
        /// <summary>
        /// Replaces the first list entry with the same Id by the given object. Remove plus Add puts
        /// the template at the end of the list, which changes what Prev/Next reach afterwards. If
        /// no entry matches, the list is left unchanged.
        /// </summary>
        void UpdateData(VideoLoopModel cureCameraLoop)
        {
            if (CameraLoop.RunConfig.VideoLoopModelList != null && CameraLoop.RunConfig.VideoLoopModelList.Count > 0)
            {
                var model= CameraLoop.RunConfig.VideoLoopModelList.Where(m => m.Id == cureCameraLoop.Id);
                if (model != null && model.Count() > 0)
                {
                    var oModel = model.First();
                    CameraLoop.RunConfig.VideoLoopModelList.Remove(oModel);
                    CameraLoop.RunConfig.VideoLoopModelList.Add(cureCameraLoop);
                }
            }
        }

        /// <summary>
        /// Gives an Id one past the highest existing one: Ids 1, 3 and 7 give 8, and an empty list
        /// gives 1.
        /// </summary>
        int GetMaxModelId()
        {
            int maxId = 1;
            var list=  CameraLoop.RunConfig.VideoLoopModelList.OrderBy(m => m.Id);
            if (CameraLoop.RunConfig.VideoLoopModelList != null && CameraLoop.RunConfig.VideoLoopModelList.Count > 0)
            {
                maxId = list.Last().Id;
                maxId +=1;
            }
            return maxId;
        }
        #endregion

        #region 右键菜单

        /// <summary>
        /// Shapes the context menu for the node last clicked. Window nodes (Tag null) offer add and
        /// clear, and clear is enabled only when the window has cameras. Camera nodes offer delete
        /// only.
        /// </summary>
        private void advTreeDevList_MouseUp(object sender, MouseEventArgs e)
        {

            if (SelectNode != null)
            {
                if (SelectNode.Tag == null)
                {
                    tsmiAddCamera.Visible = true;
                    tsmiDelCamera.Visible = false;
                    tsmiClearCamera.Visible = true;
                    if (SelectNode.Nodes.Count > 0)
                    {
                        tsmiClearCamera.Enabled = true;
                    }
                    else
                    {
                        tsmiClearCamera.Enabled = false;
                    }
                }
                else
                {
                    tsmiAddCamera.Visible = false;
                    tsmiDelCamera.Visible = true;
                    tsmiClearCamera.Visible = false;
                }
            }
            else
            {
                cmsAdvtree.Visible = false;
            }
            UpdateDrawBtnEnalbled(SelectNode);
        }

        /// <summary>
        /// Up/Down apply only to camera nodes. They are enabled only when a sibling camera exists
        /// on that side within the same window.
        /// </summary>
        void UpdateDrawBtnEnalbled(TreeNode node)
        {
            if (node == null)
            {
                return;
            }
            if (node.Tag == null)
            {
                btnUp.Enabled = false;
                btnDown.Enabled = false;
                return;
            }
            
            if(node.PrevNode!=null)
            {
                btnUp.Enabled = true;
            }
            else
            {
                btnUp.Enabled = false;
            }

            if (node.NextNode != null)
            {
                btnDown.Enabled = true;
            }
            else
            {
                btnDown.Enabled = false;
            }       
        }

        /// <summary>
        /// Opens the multi-channel device picker modally, then adds each chosen channel to the
        /// target window. The target is the selected window, or the parent window when a camera is
        /// selected.
        /// </summary>
        private void AddCamera()
        {
            if (SelectNode == null)
            {
                MessageBox.Show(this, "请选择窗口", "系统提示");
                return;
            }
            frmSelectDevice oSelectDevice = new frmSelectDevice(TreeEx.TreeType.SelectMultiChannel);
            oSelectDevice.ShowDialog(this);
            if (oSelectDevice.NodeModeExList != null && oSelectDevice.NodeModeExList.Count > 0)
            {
                foreach (var oNodeModeEx in oSelectDevice.NodeModeExList)
                {
                    // Stays true when no camera in the target window has the same
                    // DeviceId_ChannelNum name. Only then is the channel added. For example,
                    // picking A and B for a window that already holds A adds only B.
                    bool isExists = true;
                    foreach (TreeNode node in (SelectNode.Parent != null ? SelectNode.Parent : SelectNode).Nodes)
                    {
                        if (node.Name == oNodeModeEx.oDeviceInfoModel.DeviceId + "_" + oNodeModeEx.oDeviceInfoModel.ChannelNum)
                        {
                            isExists = false;
                            break;
                        }
                    }
                    if (isExists)
                    {
                        if (SelectNode.Parent != null)
                        {
                            // SelectNode is moved up to the window, so later iterations and later
                            // adds target that same window.
                            SelectNode = SelectNode.Parent;
                        }
                        AddChildNodes(SelectNode, oNodeModeEx.oDeviceInfoModel);
                        SelectNode.Expand();
                    }
                }
            }
        }
        #endregion

        #region Toolbar

        /// <summary>
        /// 新增事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAddVideoTemplate_Click(object sender, EventArgs e)
        {
            AddVideoTemplate();
        }

        /// <summary>
        /// 添加轮巡
        /// </summary>
        private void AddVideoTemplate()
        {
            // Clears the text fields and reruns Load in add mode. Load rebuilds an empty tree,
            // selects the 4-window layout, and keeps oVideoTemplate for Prev/Next.
            txtName.Text = "";
            txtDesc.Text = "";


            isEdit = false;
            frmTemplateEdit_Load(null, null);
        }


        /// <summary>
        /// DelType 2 removes every camera under SelectNode (used by the window's clear menu).
        /// DelType 0 removes all cameras under displayed windows. DelType 1 removes cameras that
        /// are checked or currently selected. Types 0 and 1 scan only the displayed windows.
        /// </summary>
        private void DeleteTreeCamera(int DelType)
        {
            delList.Clear();
            if (DelType == 2)
            {
                //在此节点下
                foreach (TreeNode node in SelectNode.Nodes)
                {
                    delList.Add(node);
                }
            }
            else
            {
                foreach (TreeNode oNode in advTreeDevList.Nodes)
                {
                    foreach (TreeNode node in oNode.Nodes)
                    {
                        if (DelType == 0)
                        {
                            delList.Add(node);
                            continue;
                        }

                        // A camera counts when its box is checked or when it is the tree's
                        // selected node, so deleting works on a single selected camera without any
                        // boxes checked.
                        if (node.Checked || advTreeDevList.SelectedNode== node)
                        {
                            delList.Add(node);
                        }
                    }
                }
            }
            foreach (TreeNode node in delList)
            {
                node.Remove();
            }
            chkSelectAll.Checked = false;
            delList.Clear();
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region 上一个和下一个


        private void tsbPrev_Click(object sender, EventArgs e)
        {
            // In add mode with no template yet, stepping starts from the first template in the
            // list.
            if (!isEdit && oVideoTemplate == null)
            {
                if (CameraLoop.RunConfig.VideoLoopModelList == null || CameraLoop.RunConfig.VideoLoopModelList.Count <= 0) return;
                oVideoTemplate = CameraLoop.RunConfig.VideoLoopModelList.First();
                if (oVideoTemplate == null)
                {
                    return;
                }
            }

            // After stepping, the form edits the template it shows, so OK updates that template
            // instead of adding a new one.
            isEdit = true;
            VideoLoopModel oVideoLoopModel = GetModelByPrev(oVideoTemplate);

            if (oVideoLoopModel != null)
            {
                oVideoTemplate = oVideoLoopModel;
                // Clears cameras from the displayed windows before initEditData loads the new
                // template. initEditData also clears every window node, hidden or shown.
                DeleteTreeCamera(0);
                initEditData();
                if (oVideoLoopModel == null)
                {
                    tsbPrev.Enabled = false;
                }
                else
                {
                    tsbPrev.Enabled = true;
                }
                // Having stepped back from a template, a later one exists, so Next is enabled.
                tsbNext.Enabled = true;
            }
            else
            {
                MessageBox.Show(this, "已经是第一条数据", "系统提示");
            }
        }

        private void tsbNext_Click(object sender, EventArgs e)
        {
            if (!isEdit && oVideoTemplate == null)
            {
                if (CameraLoop.RunConfig.VideoLoopModelList == null || CameraLoop.RunConfig.VideoLoopModelList.Count <= 0) return;
                oVideoTemplate = CameraLoop.RunConfig.VideoLoopModelList.First();
                if (oVideoTemplate == null)
                {
                    return;
                }
            }
            isEdit = true;
            VideoLoopModel oVideoLoopModel = GetModelByNext(oVideoTemplate);
            if (oVideoLoopModel != null)
            {
                oVideoTemplate = oVideoLoopModel;
                DeleteTreeCamera(0);
                initEditData();
                if (oVideoLoopModel == null)
                {
                    tsbNext.Enabled = false;
                }
                else
                {
                    tsbNext.Enabled = true;
                }
                // Having stepped forward, an earlier template exists, so Prev is enabled.
                tsbPrev.Enabled = true;
            }
            else
            {
                MessageBox.Show(this, "已经是最后一条数据", "系统提示");
            }
        }

        #endregion

        private void tsbAddCamera_Click(object sender, EventArgs e)
        {
            AddCamera();
        }

        private void tsbDelCamera_Click(object sender, EventArgs e)
        {
            DeleteTreeCamera(1);
        }

        private void tsmiDelCamera_Click(object sender, EventArgs e)
        {
            DeleteTreeCamera(1);
        }

        private void tsmiClearCamera_Click(object sender, EventArgs e)
        {
            DeleteTreeCamera(2);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strMsg = "名称不能为空";

            // Only an exactly empty name is rejected. Whitespace passes.
            if (txtName.Text == "")
            {
                MessageBox.Show(this, strMsg, "系统提示");
                txtName.Focus();
                return;
            }
            // Requires at least one camera within the first WindowCount windows. Cameras in hidden
            // windows do not count.
            if (!CheckTemplateContainsCamera())
            {
                MessageBox.Show(this, "未配置摄像机", "系统提示");
                return;
            }
            
            if (isEdit)
            {
                oVideoTemplate.LoopName = txtName.Text;
                oVideoTemplate.Remark = txtDesc.Text;
                oVideoTemplate.WindowCount = WindowCount;
                
                // UpdateData runs before UpdateTemplateData, but both act on the same object, so
                // the camera list written next is what ends up in the list.
                UpdateData(oVideoTemplate);
                strMsg = "更新成功";
                UpdateTemplateData(oVideoTemplate);
                if (this.OnUpdateTemplateModel != null)
                {
                    this.OnUpdateTemplateModel(oVideoTemplate,1);
                }
            }
            else
            {
                // New templates get CreateTime now, an Id one past the current maximum, and are
                // appended to the list before their cameras are filled in.
                oVideoTemplate = new VideoLoopModel();
                oVideoTemplate.CreateTime = System.DateTime.Now;
                oVideoTemplate.Id = GetMaxModelId();
                oVideoTemplate.LoopName = txtName.Text;
                oVideoTemplate.Remark = txtDesc.Text;
                oVideoTemplate.WindowCount = WindowCount;
                CameraLoop.RunConfig.VideoLoopModelList.Add(oVideoTemplate);
                strMsg = "添加成功";
                UpdateTemplateData(oVideoTemplate);
                if (this.OnUpdateTemplateModel != null)
                {
                    this.OnUpdateTemplateModel(oVideoTemplate, 0);
                }
                // Switches to edit mode, so pressing OK again updates this template instead of
                // adding a duplicate.
                isEdit = true;
            }
            // Persists the whole RunConfig. The tree is then rebuilt and reloaded from the saved
            // model, so the display matches what was stored.
            CameraLoop.UpdateLocalParaObject(CameraLoop.RunConfig);
            InitPrevAndNext();
            InitTree();
            initEditData();
            MessageBox.Show(this, strMsg, "系统提示");
        }

        /// <summary>
        /// 更新模型数据
        /// </summary>
        /// <param name="oVideoLoopModel"></param>
        void UpdateTemplateData(VideoLoopModel oVideoLoopModel)
        {
            // Rebuilds the template's camera list from the displayed tree. It is cleared first so
            // repeated saves do not duplicate entries.
            if (oVideoLoopModel.RealPlayModelList == null)
            {
                oVideoLoopModel.RealPlayModelList = new List<DeviceInfoModel>();
            }
            //每次更新前先清楚所有数据
            oVideoLoopModel.RealPlayModelList.Clear();

            // i is the 0-based position of the window among displayed nodes and becomes each
            // camera's CellIndex. For example, two cameras in window 1 and one in window 3 get
            // CellIndex 0, 0 and 2. Cameras under hidden windows are not saved.
            int i = 0;
            foreach (TreeNode onode in advTreeDevList.Nodes)
            {
                foreach (TreeNode chNode in onode.Nodes)
                {
                    DeviceInfoModel oDeviceInfo = chNode.Tag as DeviceInfoModel;
                    if (oDeviceInfo != null)
                    {
                        // Writes straight into the DeviceInfoModel held in the node's Tag. The
                        // object that goes into the list is that same instance.
                        oDeviceInfo.CellIndex = i;
                        oVideoLoopModel.RealPlayModelList.Add(oDeviceInfo);
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// 监测到显示窗口数目和轮巡窗口数目不一致
        /// 询问是否删除多余窗口
        /// </summary>
        /// <returns></returns>
        bool isSave()
        {
            // Looks for cameras under windows past the current layout size. If any exist, the user
            // is asked to confirm; cancelling returns false.
            bool re = true;
            bool flag = false;
            for (int i = WindowCount; i < TreeNodeList.Count; i++)
            {
                TreeNode node = advTreeDevList.Nodes[i];
                if (node != null && node.Nodes.Count > 0)
                {
                    flag = true;
                }
            }
            if (flag)
            {
                string str = "保存之后多余窗口及设备列表将被删除，确认要保存吗？";
                if (MessageBox.Show(this, str, "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    re = false;
                }
            }
            return re;
        }

        /// <summary>
        /// 验证轮巡是否包含摄像机
        /// </summary>
        /// <returns></returns>
        bool CheckTemplateContainsCamera()
        {
            // Checks windows in order and stops at the first one holding a camera, or after
            // WindowCount windows.
            bool ret = false;
            int i = 0;
            foreach (TreeNode node in advTreeDevList.Nodes)
            {
                if (i >= WindowCount)
                {
                    break;
                }
                if (node.Nodes.Count > 0)
                {
                    ret = true;
                    break;
                }
                i++;
            }
            return ret;
        }



        private void btnCanncel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Moves a camera up by swapping Text, Tag, ImageIndex, Checked and Name with the previous
        /// sibling instead of moving node objects. Selection then follows the moved content to the
        /// previous position. For example, with cameras A, B, C and B selected, the result is B, A,
        /// C with B still selected.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            SelectNode = advTreeDevList.SelectedNode;
            TreeNode prevSelectedNode = SelectNode.PrevNode;
            if (prevSelectedNode != null)
            {
                string text = prevSelectedNode.Text;
                
                object tag = prevSelectedNode.Tag;

                int imageIndex = prevSelectedNode.ImageIndex;
                bool bIsChecked = prevSelectedNode.Checked;
                string sName = prevSelectedNode.Name;

                prevSelectedNode.Tag = SelectNode.Tag;
                prevSelectedNode.Text = SelectNode.Text;
                
                prevSelectedNode.ImageIndex = SelectNode.ImageIndex;
                prevSelectedNode.Checked = SelectNode.Checked;
                prevSelectedNode.Name = SelectNode.Name;

                SelectNode.Text = text;
                SelectNode.Tag = tag;
                
                SelectNode.Checked = bIsChecked;
                SelectNode.ImageIndex = imageIndex;
                SelectNode.Name = sName;
                advTreeDevList.SelectedNode = prevSelectedNode;
                UpdateDrawBtnEnalbled(advTreeDevList.SelectedNode);
            }
        }

        /// <summary>
        /// Mirror of btnUp_Click: swaps the selected node's data with the next sibling and moves
        /// the selection down with it.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            SelectNode = advTreeDevList.SelectedNode;
            TreeNode nextSelectedNode = SelectNode.NextNode;
            if (nextSelectedNode != null)
            {
                string text = nextSelectedNode.Text;
                
                object tag = nextSelectedNode.Tag;
                int imageIndex = nextSelectedNode.ImageIndex;

                bool bIsChecked = nextSelectedNode.Checked;
                string sName = nextSelectedNode.Name;

                nextSelectedNode.Tag = SelectNode.Tag;
                nextSelectedNode.Text = SelectNode.Text;
                nextSelectedNode.ImageIndex = SelectNode.ImageIndex;
                nextSelectedNode.Checked = SelectNode.Checked;
                nextSelectedNode.Name = SelectNode.Name;

                SelectNode.Text = text;
                SelectNode.Tag = tag;
                SelectNode.Checked = bIsChecked;
                
                SelectNode.ImageIndex = imageIndex;
                SelectNode.Name = sName;
                advTreeDevList.SelectedNode = nextSelectedNode;
                UpdateDrawBtnEnalbled(advTreeDevList.SelectedNode);
            }
        }

        private void advTreeDevList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Right-clicking also selects the node, so the context menu and DelType 1 act on the
            // node under the cursor. Any click updates SelectNode.
            if (e.Button == MouseButtons.Right)
            {
                advTreeDevList.SelectedNode = e.Node;
            }
            SelectNode = e.Node;
        }

        private void tsmiAddCamera_Click(object sender, EventArgs e)
        {
            AddCamera();
        }


    }
}
