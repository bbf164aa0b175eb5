/*
 * Shows a folder tree for the configured storage path and lists either the selected folder's files
 * or search results in the embedded file list. Folder loading runs on one BackgroundWorker:
 * BeforeExpand or LoadFolder hands it a node, bw_DoWork builds detached child nodes through
 * GetNodes and GetDirectories, and bw_RunWorkerCompleted attaches them on the UI thread and sets
 * the node's loaded flag. Selecting a node or pressing the search button sets fields on the file
 * list and then calls its InitFileData, so those fields must be set first. The context menu
 * reloads the tree or deletes the selected folder from disk.
 */
namespace Client.TaltaNia
{
    using Client.Comm;
    using Client.Comm.Language;
    using Client.Comm.Model;
    using Client.Devices.Interface;
    using CxFlatUI.Controls;
    using DevComponents.DotNetBar;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Panel that shows local storage folders as a tree and lists the selected folder's files. Each
    /// folder node's Tag is a KeyValuePair of its DirectoryInfo and a flag that is true once its
    /// child nodes are loaded. A null Tag marks a placeholder node, or asks the worker for the
    /// fixed drives.
    /// </summary>
    public class UC_filesManage : UserControl
    {
        /// <summary>
        /// The single worker serves both LoadFolder and BeforeExpand, so only one folder load can
        /// run at a time. Callers wait for it to go idle before starting another.
        /// </summary>
        private BackgroundWorker bw = new BackgroundWorker();
        private IContainer components;
        private ComboBox cblLableFileType;
        private ComboBox cbkFileType;
        private ContextMenuStrip contextMenuStrip1;
        private DateTimePicker dtpEndTime;
        private DateTimePicker dtpStartTime;
        private CxFlatButton btnOk;
        private ImageList imageList1;
        private Label lblAkey;
        private Label lblDevId;
        private Label lblEndTime;
        private Label lblfileType;
        private Label lblKeywork;
        private Label lblStartTime;
        private Panel pnlLeft;
        private Panel pnlSearch;
        private ExpandableSplitter spLeft;
        private TreeView treeView1;
        private TextBox txtDevName;
        private TextBox txtKey;
        private ToolStripMenuItem tmisRefresh;
        private ToolStripMenuItem tsmiDelete;
        /// <summary>
        /// This control sets isSearch, floderPath and oCureRearchModel on this list before each
        /// InitFileData call.
        /// </summary>
        private UC_FilesViewList uC_FilesViewList1;

        public UC_filesManage()
        {
            // Must come first, because the handlers below and InitLanguage use the controls it
            // creates.
            this.InitializeComponent();
            // The handler is static because it only builds detached TreeNodes on the worker
            // thread. The completed handler attaches them on the UI thread.
            this.bw.DoWork+=new DoWorkEventHandler(UC_filesManage.bw_DoWork);
            this.bw.RunWorkerCompleted+=new RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // Replaces the designer's default label and menu texts with language-table strings.
            this.InitLanguage();
            // Applies the configured button style over the one set by the designer.
            this.btnOk.ButtonType = (CxFlatUI.ButtonType)Client.Comm.LocalConfig.RunConfig.oUiStyleModel.ButtonType;
        }

        /// <summary>
        /// Called on node selection. It switches the file list out of search mode, points it at the
        /// folder, and fills the read-only directory box that btnOk_Click later sends as the
        /// directory filter.
        /// </summary>
        private void PopulateListView(DirectoryInfo path)
        {
            this.uC_FilesViewList1.isSearch = false;
            this.uC_FilesViewList1.floderPath = path.FullName;
            // Shows the path relative to the storage root, e.g. root "D:\Media" and folder
            // "D:\Media\Cam1" give "\Cam1". Selecting the root itself gives an empty string, so
            // the root node's name is shown instead. The root is taken as a full name too, as the
            // folder's is (under Mono a configured "/DevSource\AllDevices" is "/DevSource/AllDevices").
            this.txtDevName.Text = path.FullName.Replace(new DirectoryInfo(Client.Comm.LocalConfig.RunConfig.DevSourcePath).FullName, "");
            if((this.txtDevName.Text == "") && (this.treeView1.Nodes.Count > 0))
            {
                this.txtDevName.Text = this.treeView1.Nodes[0].Text;
            }
            // Called last, after floderPath and isSearch are set.
            this.uC_FilesViewList1.InitFileData();
        }

        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode node = e.Node;
            // Child nodes are already loaded, so the existing children are kept.
            if(((KeyValuePair<DirectoryInfo, bool>)node.Tag).Value)
            {
                return;
            }
            // Drops the "Dummy1" child that GetDirectories added to show an expand arrow.
            node.Nodes.Clear();
            // Image 3 of imageList1 marks this temporary child until the worker's result replaces
            // it.
            node.Nodes.Add("", "Loading...", 3, 3);
            // RunWorkerAsync throws if the worker is still busy, so it waits until the worker is
            // idle.
            do
            {
                // The worker's completion is delivered through the UI message queue and IsBusy
                // clears only then, so pumping messages here lets a running load finish. A tight
                // loop without DoEvents would never see IsBusy turn false.
                Application.DoEvents();
            } while(this.bw.IsBusy);
            // The node itself is the argument, and bw_DoWork hands the same instance back so the
            // completed handler knows where to attach the children.
            this.bw.RunWorkerAsync(node);
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Placeholder children ("Dummy1", "Loading...") have no Tag and are ignored.
            if(e.Node.Tag != null)
            {
                KeyValuePair<DirectoryInfo, bool> tag = (KeyValuePair<DirectoryInfo, bool>)e.Node.Tag;
                this.PopulateListView(tag.Key);
            }
        }
        #region 加载节点
        /// <summary>
        /// Runs on the UI thread, so it is the only place the worker's detached nodes join the live
        /// tree.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The pair built in bw_DoWork: the requested node and the child nodes made for it.
            KeyValuePair<TreeNode, List<TreeNode>> result = (KeyValuePair<TreeNode, List<TreeNode>>)e.Result;
            TreeNode key = result.Key;
            List<TreeNode> value = result.Value;
            // A null-Tag request lists the drives, and its result replaces the whole tree.
            if(key.Tag == null)
            {
                // Discards the whole tree, including any root that LoadFolder added.
                this.treeView1.Nodes.Clear();
                foreach(TreeNode oDriveNode in value)
                {
                    this.treeView1.Nodes.Add(oDriveNode);
                }
            }
            else
            {
                KeyValuePair<DirectoryInfo, bool> pair = (KeyValuePair<DirectoryInfo, bool>)key.Tag;
                // Marks the node as loaded so BeforeExpand will not reload it.
                key.Tag = new KeyValuePair<DirectoryInfo, bool>(pair.Key, true);
                // Removes the "Loading..." placeholder before the real children are added. If the
                // folder could not be read, the list is empty, so the node ends with no children
                // but is still marked loaded.
                key.Nodes.Clear();
                foreach(TreeNode oChildNode in value)
                {
                    key.Nodes.Add(oChildNode);
                }
            }
        }
        private static void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Either a folder node with a Tag or a Tag-less node asking for drives.
            TreeNode argument = e.Argument as TreeNode;
            List<TreeNode> nodes = GetNodes(argument);
            e.Result = new KeyValuePair<TreeNode, List<TreeNode>>(argument, nodes);
        }
        /// <summary>
        /// Rebuilds the tree with one root for the given path and starts loading its children on
        /// the worker. The children arrive later, through bw_RunWorkerCompleted.
        /// </summary>
        public void LoadFolder(string foldPath)
        {
            DirectoryInfo rootPath = new DirectoryInfo(foldPath);
            // Images 1 and 2 are the closed and open folder icons keyed in InitializeComponent,
            // used for unselected and selected states.
            TreeNode node = new TreeNode(rootPath.Name, 1, 2);
            // Flag false means the root's children are not loaded yet, so GetNodes reads its
            // folder.
            node.Tag = new KeyValuePair<DirectoryInfo, bool>(rootPath, false);
            this.treeView1.Nodes.Clear();
            this.treeView1.Nodes.Add(node);
            node.Expand();
            // Waits out any load still running from an earlier expand or refresh before reusing
            // the worker.
            do
            {
                Application.DoEvents();
            } while(this.bw.IsBusy);
            this.bw.RunWorkerAsync(node);
            node.ExpandAll();
        }
        /// <summary>
        /// Runs on the worker thread and only builds nodes that are not yet in a tree. For a folder
        /// node it returns the subfolders, each already holding its own subfolders. For example,
        /// folder A with B inside, and C inside B, yields node A with child B, and B gets a dummy
        /// child because C exists.
        /// </summary>
        private static List<TreeNode> GetNodes(TreeNode rootNode)
        {
            // With no Tag, each ready fixed drive becomes a root. Its first two folder levels are
            // loaded at once.
            if(rootNode.Tag == null)
            {
                List<TreeNode> list = new List<TreeNode>();
                foreach(DriveInfo info in DriveInfo.GetDrives())
                {
                    if(info.IsReady && (info.DriveType == DriveType.Fixed))
                    {
                        DirectoryInfo key = info.RootDirectory;
                        // The text joins label and drive name, e.g. "Data (D:\)". An empty label
                        // gives " (D:\)".
                        TreeNode node = new TreeNode(info.VolumeLabel + " (" + info.Name + ")", 0, 0)
                        {
                            Tag = new KeyValuePair<DirectoryInfo, bool>(key, false)
                        };
                        // Recursing with flag false loads the drive's first two folder levels
                        // before the drive node is returned.
                        List<TreeNode> nodes = GetNodes(node);
                        // Marked loaded after its children are filled in, so expanding the drive
                        // does not ask the worker again.
                        node.Tag = new KeyValuePair<DirectoryInfo, bool>(key, true);
                        node.Nodes.Clear();
                        foreach(TreeNode oChildNode in nodes)
                        {
                            node.Nodes.Add(oChildNode);
                        }
                        node.Expand();
                        list.Add(node);
                    }
                }
                return list;
            }
            KeyValuePair<DirectoryInfo, bool> tag = (KeyValuePair<DirectoryInfo, bool>)rootNode.Tag;
            // An already loaded node yields no new children.
            if(tag.Value)
            {
                // Guards against a second load of the same node, which would duplicate its
                // children.
                return new List<TreeNode>();
            }
            DirectoryInfo rootPath = tag.Key;
            List<TreeNode> dirNodeList = new List<TreeNode>();
            DirectoryInfo[] directories = new DirectoryInfo[0];
            try
            {
                directories = rootPath.GetDirectories();
            }
            catch
            {
                // An unreadable folder, such as one denied by access rights, gives no children
                // instead of failing the worker.
                return new List<TreeNode>();
            }
            foreach(DirectoryInfo info in directories)
            {
                // System folders and folders named "_mp4fileImgView_" are kept out of the tree.
                if(((info.Attributes & FileAttributes.System) != FileAttributes.System) && (info.Name != "_mp4fileImgView_"))
                {
                    TreeNode oDirNode = new TreeNode(info.Name, 1, 2);
                    oDirNode.Tag = new KeyValuePair<DirectoryInfo, bool>(info, false);
                    oDirNode.Expand();
                    // Loads one more level, so the child shows its own expand arrow.
                    GetDirectories(oDirNode);
                    dirNodeList.Add(oDirNode);
                }
            }
            return dirNodeList;
        }
        /// <summary>
        /// Fills a new node with its direct subfolders and marks it loaded. It is used only by
        /// GetNodes, on the worker thread.
        /// </summary>
        private static void GetDirectories(TreeNode node)
        {
            KeyValuePair<DirectoryInfo, bool> tag = (KeyValuePair<DirectoryInfo, bool>)node.Tag;
            DirectoryInfo key = tag.Key;
            DirectoryInfo[] directories = new DirectoryInfo[0];
            try
            {
                directories = key.GetDirectories();
            }
            catch
            {
                // On a read failure the node keeps flag false, so a later expand tries the folder
                // again.
                return;
            }
            foreach(DirectoryInfo info in directories)
            {
                // Same filter as GetNodes, so both levels hide the same folders.
                if(((info.Attributes & FileAttributes.System) != FileAttributes.System) && (info.Name != "_mp4fileImgView_"))
                {
                    TreeNode oDirNode = new TreeNode(info.Name, 1, 2)
                    {
                        Tag = new KeyValuePair<DirectoryInfo, bool>(info, false)
                    };
                    // A folder with subfolders gets a Tag-less dummy child so it shows an expand
                    // arrow. Its own flag stays false, so expanding it loads the real children.
                    if(GetDirCount(info) != 0)
                    {
                        oDirNode.Nodes.Add("Dummy1");
                    }
                    node.Nodes.Add(oDirNode);
                }
            }
            // Only this node is marked loaded. The children it added still load on expand.
            node.Tag = new KeyValuePair<DirectoryInfo, bool>(tag.Key, true);
        }
        /// <summary>
        /// Only tells GetDirectories whether a folder has any subfolders. Only zero versus non-zero
        /// matters.
        /// </summary>
        private static int GetDirCount(DirectoryInfo rootPath)
        {
            DirectoryInfo[] directories = new DirectoryInfo[0];
            try
            {
                directories = rootPath.GetDirectories();
            }
            catch
            {
                // An unreadable folder counts as empty, so it gets no expand arrow.
                return 0;
            }
            return directories.Length;
        }
        #endregion
        /// <summary>
        /// Also callable after construction to apply a changed language to the labels and menu
        /// items.
        /// </summary>
        public void InitLanguage()
        {
            this.lblDevId.Text = LanguageParse.GetContentByKey("80005");
            this.lblStartTime.Text = LanguageParse.GetContentByKey("39613");
            this.lblEndTime.Text = LanguageParse.GetContentByKey("39614");
            this.lblfileType.Text = LanguageParse.GetContentByKey("27064");
            this.lblAkey.Text = LanguageParse.GetContentByKey("96041");
            this.lblKeywork.Text = LanguageParse.GetContentByKey("96067");
            this.btnOk.Text = LanguageParse.GetContentByKey("10019");
            this.tmisRefresh.Text = LanguageParse.GetContentByKey("39818");
            this.tsmiDelete.Text = LanguageParse.GetContentByKey("10036");
        }
        /// <summary>
        /// Runs when the control first loads. It fills the filter combos, loads the folder tree and
        /// subscribes to device events.
        /// </summary>
        private void UC_filesManage_Load(object sender, EventArgs e)
        {
            // The default range runs from midnight seven days ago to one day after now. Loaded at
            // 14:30, it covers midnight a week earlier through 14:30 tomorrow.
            this.dtpStartTime.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd")).AddDays(-7.0);
            this.dtpEndTime.Value = DateTime.Now.AddDays(1.0);
            // Each enum value becomes one combo item. Values not in the switch keep the
            // description the helper gave them.
            foreach(EnumHelper.EnumItem item in EnumHelper.GetEnumContextItems(typeof(Client.Comm.VideoEnum.FileType)))
            {
                switch (((Client.Comm.VideoEnum.FileType)item.EnumNumberValue))
                {
                    case Client.Comm.VideoEnum.FileType.DevClientFileType_AllFile:
                        item.Description = LanguageParse.GetContentByKey("82507");
                        break;

                    case Client.Comm.VideoEnum.FileType.DevClientFileType_Main_Av:
                        item.Description = LanguageParse.GetContentByKey("82513");
                        break;
                    case Client.Comm.VideoEnum.FileType.DevClientFileType_Sub_Av:
                    // Sub-stream and unknown types share one label.
                    case Client.Comm.VideoEnum.FileType.DevClientFileType_UnKnow:
                        item.Description = LanguageParse.GetContentByKey("84258");
                        break;
                    case Client.Comm.VideoEnum.FileType.DevClientFileType_Main_Pic:
                        item.Description = LanguageParse.GetContentByKey("84257");
                        break;
                }
                this.cbkFileType.Items.Add(item);
            }
            // Selects the first enum item, which needs the list to be non-empty.
            this.cbkFileType.SelectedIndex = 0;
            // The label combo is hidden by the designer, yet btnOk_Click still reads its
            // selection, so the item selected here is what the search sends.
            foreach (EnumHelper.EnumItem item in EnumHelper.GetEnumContextItems(typeof(Client.Comm.VideoEnum.FileLableType)))
            {
                switch (((Client.Comm.VideoEnum.FileLableType)item.EnumNumberValue))
                {
                    case Client.Comm.VideoEnum.FileLableType.File_Lable_Unknown:
                        item.Description = LanguageParse.GetContentByKey("27005");
                        break;

                    case Client.Comm.VideoEnum.FileLableType.File_Lable:
                        item.Description = LanguageParse.GetContentByKey("96040");
                        break;

                    case Client.Comm.VideoEnum.FileLableType.File_Un_Lable:
                        item.Description = LanguageParse.GetContentByKey("96041");
                        break;
                }
                this.cblLableFileType.Items.Add(item);
            }
            this.cblLableFileType.SelectedIndex = 0;
            // Overrides the designer height of 42.
            this.pnlSearch.Height = 40;
            // Loads the tree only after the combos are filled, starting the worker for the root.
            this.LoadFolder(Client.Comm.LocalConfig.RunConfig.DevSourcePath);
            // The event callback is hooked only when a network client exists.
            if(Client.Devices.Interface.DataAccess.INetClient != null)
            {
                Client.Devices.Interface.DataAccess.INetClient.OnEventCBCallBack += new Client.Devices.Interface.EventCBCallBackDelegate(this.INetClient_OnEventCBCallBack);
            }
        }

        private void btnSelectDeviceName_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Rebuilds the tree from the storage root, dropping every loaded and expanded node.
        /// </summary>
        private void tmisRefresh_Click(object sender, EventArgs e)
        {
            this.LoadFolder(Client.Comm.LocalConfig.RunConfig.DevSourcePath);
        }
        /// <summary>
        /// Deletes the selected folder and everything under it, after a Yes/No confirmation.
        /// </summary>
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            if(this.treeView1.SelectedNode != null)
            {
                string message = LanguageParse.GetContentByKey("10012");
                KeyValuePair<DirectoryInfo, bool> tag = (KeyValuePair<DirectoryInfo, bool>)this.treeView1.SelectedNode.Tag;
                // The folder's full path as read from disk, not the node text.
                string fileDir = tag.Key.FullName;
                // Empty paths and the storage root itself are never deleted. Paths are normalized
                // before the compare, so trailing separators or case do not let the root through.
                if((((fileDir != null) && (fileDir != "")) && (Client.Comm.Utils.NormalizePath(fileDir) != Client.Comm.Utils.NormalizePath(Client.Comm.LocalConfig.RunConfig.DevSourcePath))) && (MessageBox.Show(this, message, "", MessageBoxButtons.YesNo) == DialogResult.Yes))
                {
                    try
                    {
                        // Each file goes through UC_FilesViewList.DeleteFile before the recursive
                        // directory delete.
                        this.DeleteSubDirFile(fileDir);
                        // Recursive delete of the folder after its files have been handled.
                        Directory.Delete(fileDir, true);
                        // The node is removed only after the delete succeeds. Any failure is shown
                        // in a message box and the tree is left as it was.
                        this.treeView1.SelectedNode.Remove();
                        // Reloads the file list when the folder it shows is the deleted one or
                        // lies under it.
                        if(this.uC_FilesViewList1.floderPath.Contains(tag.Key.FullName))
                        {
                            this.uC_FilesViewList1.InitFileData();
                        }
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the folder depth first, handling each folder's files before its subfolders.
        /// </summary>
        private void DeleteSubDirFile(string dirPath)
        {
            // Top-level files only. Subfolders are reached by the recursion below.
            foreach(string str in Directory.GetFiles(dirPath))
            {
                UC_FilesViewList.DeleteFile(str);
            }
            foreach(string strDir in Directory.GetDirectories(dirPath))
            {
                this.DeleteSubDirFile(strDir);
            }
        }

        private void INetClient_OnEventCBCallBack(int llUserData, EventCallBackModel oEventCallBackModel)
        {
        }

        /// <summary>
        /// Builds a search model from the filter controls and puts the file list into search mode.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            UC_FilesViewList.SearchModel model = new UC_FilesViewList.SearchModel();
            // The date pickers default to the range set in UC_filesManage_Load.
            model.StartTime = this.dtpStartTime.Value;
            model.EndTime = this.dtpEndTime.Value;
            model.keywork = this.txtKey.Text;
            // The directory filter is the relative path shown in the read-only box.
            model.devId = this.txtDevName.Text;
            // The casts rely on both combos having a selected item, which UC_filesManage_Load
            // sets.
            EnumHelper.EnumItem selectedItem = (EnumHelper.EnumItem)this.cbkFileType.SelectedItem;
            model.bFileType = (Client.Comm.VideoEnum.FileType) selectedItem.EnumNumberValue;
            EnumHelper.EnumItem selectedLableItem = (EnumHelper.EnumItem)this.cblLableFileType.SelectedItem;
            model.lableFileType = (Client.Comm.VideoEnum.FileLableType)selectedLableItem.EnumNumberValue;
            // The model is set before isSearch and InitFileData, so the reload uses the new
            // filters.
            this.uC_FilesViewList1.oCureRearchModel = model;
            // Search mode uses the model above. PopulateListView clears this flag to list a folder
            // plainly.
            this.uC_FilesViewList1.isSearch = true;
            this.uC_FilesViewList1.InitFileData();
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu and image list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The file list is added first and the left panel last, because docking
        /// lays out the last added control first: the left panel and the top search bar take their
        /// space, and the list fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(UC_filesManage));
            this.spLeft = new ExpandableSplitter();
            this.pnlLeft = new Panel();
            this.treeView1 = new TreeView();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.tmisRefresh = new ToolStripMenuItem();
            this.tsmiDelete = new ToolStripMenuItem();
            this.imageList1 = new ImageList(this.components);
            this.cblLableFileType = new ComboBox();
            this.cbkFileType = new ComboBox();
            this.lblKeywork = new Label();
            this.lblDevId = new Label();
            this.lblAkey = new Label();
            this.lblStartTime = new Label();
            this.lblfileType = new Label();
            this.lblEndTime = new Label();
            this.btnOk = new CxFlatButton();
            this.dtpEndTime = new DateTimePicker();
            this.dtpStartTime = new DateTimePicker();
            this.txtKey = new TextBox();
            this.txtDevName = new TextBox();
            this.pnlSearch = new Panel();
            this.uC_FilesViewList1 = new UC_FilesViewList();
            this.pnlLeft.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.SuspendLayout();
            this.spLeft.BackColor = SystemColors.ControlLight;
            this.spLeft.BackColor2 = Color.Empty;
            this.spLeft.BackColor2SchemePart = eColorSchemePart.None;
            this.spLeft.BackColorSchemePart = eColorSchemePart.None;
            this.spLeft.ExpandableControl = this.pnlLeft;
            this.spLeft.ExpandFillColor = Color.FromArgb(0xfe, 0x8e, 0x4b);
            this.spLeft.ExpandFillColorSchemePart = eColorSchemePart.BarDockedBorder;
            this.spLeft.ExpandLineColor = Color.FromArgb(0, 0, 0x80);
            this.spLeft.ExpandLineColorSchemePart = eColorSchemePart.ItemText;
            this.spLeft.GripDarkColor = Color.FromArgb(0, 0, 0x80);
            this.spLeft.GripDarkColorSchemePart = eColorSchemePart.ItemText;
            this.spLeft.GripLightColor = Color.FromArgb(0xf6, 0xf6, 0xf6);
            this.spLeft.GripLightColorSchemePart = eColorSchemePart.BarBackground;
            this.spLeft.HotBackColor = Color.FromArgb(0xff, 0xd5, 140);
            this.spLeft.HotBackColor2 = Color.Empty;
            this.spLeft.HotBackColor2SchemePart = eColorSchemePart.None;
            this.spLeft.HotBackColorSchemePart = eColorSchemePart.ItemPressedBackground;
            this.spLeft.HotExpandFillColor = Color.FromArgb(0xfe, 0x8e, 0x4b);
            this.spLeft.HotExpandFillColorSchemePart = eColorSchemePart.BarDockedBorder;
            this.spLeft.HotExpandLineColor = Color.FromArgb(0, 0, 0x80);
            this.spLeft.HotExpandLineColorSchemePart = eColorSchemePart.ItemText;
            this.spLeft.HotGripDarkColor = Color.FromArgb(0, 0, 0x80);
            this.spLeft.HotGripDarkColorSchemePart = eColorSchemePart.ItemText;
            this.spLeft.HotGripLightColor = Color.FromArgb(0xf6, 0xf6, 0xf6);
            this.spLeft.HotGripLightColorSchemePart = eColorSchemePart.BarBackground;
            this.spLeft.Location = new Point(260, 0);
            this.spLeft.Name = "spLeft";
            this.spLeft.Size = new Size(6, 0x2cf);
            this.spLeft.TabIndex = 5;
            this.spLeft.TabStop = false;
            this.pnlLeft.BackColor = Color.FromArgb(240, 240, 240);
            this.pnlLeft.Controls.Add(this.treeView1);
            this.pnlLeft.Dock = DockStyle.Left;
            this.pnlLeft.Location = new Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new Size(260, 0x2cf);
            this.pnlLeft.TabIndex = 4;
            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new Size(260, 0x2cf);
            this.treeView1.TabIndex = 3;
            this.treeView1.BeforeExpand += new TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.tmisRefresh, this.tsmiDelete });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(0x65, 0x30);
            this.tmisRefresh.Name = "tmisRefresh";
            this.tmisRefresh.Size = new Size(100, 0x16);
            this.tmisRefresh.Text = "刷新";
            this.tmisRefresh.Click += new EventHandler(this.tmisRefresh_Click);
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new Size(100, 0x16);
            this.tsmiDelete.Text = "删除";
            this.tsmiDelete.Click += new EventHandler(this.tsmiDelete_Click);
            this.imageList1.ImageStream = (ImageListStreamer) manager.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "drive.png");
            this.imageList1.Images.SetKeyName(1, "folder_closed_16.png");
            this.imageList1.Images.SetKeyName(2, "folder_open_16.png");
            this.imageList1.Images.SetKeyName(3, "cog.png");
            this.cblLableFileType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cblLableFileType.FormattingEnabled = true;
            this.cblLableFileType.Location = new Point(0x35e, 12);
            this.cblLableFileType.Name = "cblLableFileType";
            this.cblLableFileType.Size = new Size(0x69, 20);
            this.cblLableFileType.TabIndex = 0x27;
            this.cblLableFileType.Visible = false;
            this.cbkFileType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbkFileType.FormattingEnabled = true;
            this.cbkFileType.Location = new Point(0x1f7, 0x12);
            this.cbkFileType.Name = "cbkFileType";
            this.cbkFileType.Size = new Size(0x7e, 20);
            this.cbkFileType.TabIndex = 0x27;
            this.lblKeywork.ForeColor = Color.White;
            this.lblKeywork.Location = new Point(0x27b, -1);
            this.lblKeywork.Name = "lblKeywork";
            this.lblKeywork.Size = new Size(0x75, 14);
            this.lblKeywork.TabIndex = 0x26;
            this.lblKeywork.Text = "关键字";
            this.lblDevId.ForeColor = Color.White;
            this.lblDevId.Location = new Point(8, -1);
            this.lblDevId.Name = "lblDevId";
            this.lblDevId.Size = new Size(150, 14);
            this.lblDevId.TabIndex = 0x26;
            this.lblDevId.Text = "目录";
            this.lblAkey.ForeColor = Color.White;
            this.lblAkey.Location = new Point(860, -4);
            this.lblAkey.Name = "lblAkey";
            this.lblAkey.Size = new Size(0x69, 14);
            this.lblAkey.TabIndex = 0x17;
            this.lblAkey.Text = "重要标识";
            this.lblAkey.Visible = false;
            this.lblStartTime.ForeColor = Color.White;
            this.lblStartTime.Location = new Point(0xae, -2);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new Size(0x9b, 14);
            this.lblStartTime.TabIndex = 0x18;
            this.lblStartTime.Text = "开始时间";
            this.lblfileType.ForeColor = Color.White;
            this.lblfileType.Location = new Point(0x1f5, -2);
            this.lblfileType.Name = "lblfileType";
            this.lblfileType.Size = new Size(0x80, 14);
            this.lblfileType.TabIndex = 0x17;
            this.lblfileType.Text = "文件类型";
            this.lblEndTime.ForeColor = Color.White;
            this.lblEndTime.Location = new Point(0x14f, -2);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new Size(0x99, 14);
            this.lblEndTime.TabIndex = 0x17;
            this.lblEndTime.Text = "结束时间";
            this.btnOk.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnOk.Font = new Font("Segoe UI", 9f);
            this.btnOk.Location = new Point(0x2f6, 0x10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(100, 0x17);
            this.btnOk.TabIndex = 0x25;
            this.btnOk.Text = "搜索";
            this.btnOk.TextColor = Color.White;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndTime.Format = DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new Point(0x14f, 0x12);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new Size(0x99, 0x15);
            this.dtpEndTime.TabIndex = 0x1c;
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStartTime.Format = DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new Point(0xb0, 0x12);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new Size(0x99, 0x15);
            this.dtpStartTime.TabIndex = 0x1d;
            this.txtKey.Location = new Point(0x27b, 0x12);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new Size(0x73, 0x15);
            this.txtKey.TabIndex = 0x1b;
            this.txtDevName.Location = new Point(6, 0x12);
            this.txtDevName.Name = "txtDevName";
            this.txtDevName.ReadOnly = true;
            this.txtDevName.Size = new Size(0xa2, 0x15);
            this.txtDevName.TabIndex = 0x1b;
            this.pnlSearch.Controls.Add(this.txtDevName);
            this.pnlSearch.Controls.Add(this.txtKey);
            this.pnlSearch.Controls.Add(this.lblAkey);
            this.pnlSearch.Controls.Add(this.cblLableFileType);
            this.pnlSearch.Controls.Add(this.btnOk);
            this.pnlSearch.Controls.Add(this.lblKeywork);
            this.pnlSearch.Controls.Add(this.lblDevId);
            this.pnlSearch.Controls.Add(this.cbkFileType);
            this.pnlSearch.Controls.Add(this.dtpStartTime);
            this.pnlSearch.Controls.Add(this.lblStartTime);
            this.pnlSearch.Controls.Add(this.lblfileType);
            this.pnlSearch.Controls.Add(this.dtpEndTime);
            this.pnlSearch.Controls.Add(this.lblEndTime);
            this.pnlSearch.Dock = DockStyle.Top;
            this.pnlSearch.Location = new Point(0x10a, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new Size(0x3c8, 0x2a);
            this.pnlSearch.TabIndex = 7;
            this.uC_FilesViewList1.Dock = DockStyle.Fill;
            this.uC_FilesViewList1.Location = new Point(0x10a, 0x2a);
            this.uC_FilesViewList1.Name = "uC_FilesViewList1";
            this.uC_FilesViewList1.Size = new Size(0x3c8, 0x2a5);
            this.uC_FilesViewList1.TabIndex = 6;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.uC_FilesViewList1);
            base.Controls.Add(this.pnlSearch);
            base.Controls.Add(this.spLeft);
            base.Controls.Add(this.pnlLeft);
            base.Name = "UC_filesManage";
            base.Size = new Size(0x4d2, 0x2cf);
            base.Load += new EventHandler(this.UC_filesManage_Load);
            this.pnlLeft.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
