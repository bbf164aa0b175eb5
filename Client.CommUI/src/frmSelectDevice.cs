/*
 * A device picker dialog that hosts a UC_DeviceTree and reports the user's choice through the
 * public fields isOk and NodeModeExList. The constructors build the tree for a given tree type and
 * subscribe to its click events, so the last clicked node is kept in oSelectNodeModeEx. On load
 * the tree is docked into its panel and the content panel is sized to the form. Pressing OK, or
 * double-clicking a node, checks the selection against rules chosen by the tree type. A valid
 * selection fills the list, sets isOk and closes the form; an empty selection shows a localized
 * failure message and leaves the form open.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using CxFlatUI;
using CxFlatUI.Controls;
using Client.DataPool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinForm.UI.Forms;

namespace Client.CommUI
{
    public class frmSelectDevice : BaseForm
    {
        /// <summary>
        /// Set to true only just before a successful close; it stays false if the form is closed
        /// any other way.
        /// </summary>
        public bool isOk;
        /// <summary>
        /// Null until btnOK_Click first assigns it. The Broadcast and SelectMultiChannel branches
        /// create a new list before checking it, so after a failed attempt this holds an empty list
        /// rather than null.
        /// </summary>
        public List<NodeModeEx> NodeModeExList;
        public List<string> HasDsDevList = new List<string>();

        private UC_DeviceTree bUcDeviceTree;
        /// <summary>
        /// Height kept clear above the content panel; ReContentSize uses it both as the panel's y
        /// position and as the amount taken off its height.
        /// </summary>
        private int topHeight = 30;
        /// <summary>
        /// Both single and double clicks overwrite this; the single-selection tree types validate
        /// only this last clicked node.
        /// </summary>
        private NodeModeEx oSelectNodeModeEx;//选中的节点

        private IContainer components;
        private Panel pnlButtom;
        private Panel pnltree;
        private CxFlatButton btnOK;
        private Panel pnlContent;


        public delegate void NodeMouseClickDelegate(TreeNode node, NodeModeEx oNodeModeEx);
        /// <summary>
        /// Besides wiring the tree events, this overload applies the configured banner color,
        /// button type and localized button text.
        /// </summary>
        public frmSelectDevice(TreeEx.TreeType bTreeType)
        {
            InitializeComponent();
            bUcDeviceTree = new UC_DeviceTree();
            bUcDeviceTree.bTreeType = bTreeType;

            Color bColor = System.Drawing.ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
            this.BackColor = bColor;
            this.TitleBackColor = bColor;
            this.btnOK.ButtonType = (ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            InitLanguage();
            bUcDeviceTree.OnNodeMouseClick += this.uC_DeviceTree1_OnNodeMouseClick;
            bUcDeviceTree.OnNodeMouseDoubleClick += this.uC_DeviceTree1_OnNodeMouseDoubleClick;

        }
        /// <summary>
        /// Passes the list to the tree control rather than to HasDsDevList, and skips the color,
        /// button-type and language setup, so the designer defaults stay in effect.
        /// </summary>
        public frmSelectDevice(TreeEx.TreeType bTreeType, List<string> _HasDsDevList)
        {
            InitializeComponent();
            bUcDeviceTree = new UC_DeviceTree(_HasDsDevList);
            bUcDeviceTree.bTreeType = bTreeType;
            bUcDeviceTree.OnNodeMouseClick += this.uC_DeviceTree1_OnNodeMouseClick;
            bUcDeviceTree.OnNodeMouseDoubleClick += this.uC_DeviceTree1_OnNodeMouseDoubleClick;
        }

        /// <summary>
        /// Stores the node and then runs the OK logic, so a double-click on a valid node confirms
        /// at once and a double-click on an invalid one shows the failure message.
        /// </summary>
        private void uC_DeviceTree1_OnNodeMouseDoubleClick(DevComponents.AdvTree.Node node, NodeModeEx oNodeModeEx)
        {
            this.oSelectNodeModeEx = oNodeModeEx;
            btnOK_Click(null, null);
        }

        private void uC_DeviceTree1_OnNodeMouseClick(DevComponents.AdvTree.Node node, NodeModeEx oNodeModeEx)
        {
            this.oSelectNodeModeEx = oNodeModeEx;
        }


        /// <summary>
        /// 初始化文本
        /// </summary>
        public void InitLanguage()
        {
            this.btnOK.Text = LanguageParse.GetContentByKey("10001");//确定
        }


        /// <summary>
        /// The Resize handler is attached here and ReContentSize runs once, so the content panel
        /// matches the form's size from the first display on.
        /// </summary>
        private void frmSelectDevice_Load(object sender, EventArgs e)
        {
            this.pnltree.Controls.Add(this.bUcDeviceTree);
            this.bUcDeviceTree.Dock = DockStyle.Fill;
            this.Resize += new System.EventHandler(this.FrmSelectDevice_Resize);
            this.ReContentSize();
        }

        private void FrmSelectDevice_Resize(object sender, EventArgs e)
        {
            this.ReContentSize();
        }

        /// <summary>
        /// 重新调整内容区域的大小
        /// </summary>
        public void ReContentSize()
        {
            // Leaves a 2-pixel margin on each side and below. For example, a form with Width 425
            // and Height 720 puts the panel at (2, 30) with size 421 x 688.
            int _Width = this.Width-4;
            int _Height = this.Height - this.topHeight-2;
            this.pnlContent.Location = new Point(2, this.topHeight);
            this.pnlContent.Size = new Size(_Width, _Height);
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Fetched once because every branch that rejects a selection shows this same message.
            string strSelectFailMsg = LanguageParse.GetContentByKey("40048");
            
            TreeEx.TreeType type = bUcDeviceTree.bTreeType;

            

            switch (type)
            {
                case TreeEx.TreeType.Broadcast://广播
                    this.NodeModeExList = new List<NodeModeEx>();
                    // Walks the tree control's own node list and keeps checked nodes whose tag is
                    // a device node; checked nodes of any other type, or without a NodeModeEx tag,
                    // are ignored.
                    foreach (DevComponents.AdvTree.Node node_1 in bUcDeviceTree.GetTreeNodeList)
                    {
                        if (node_1.Checked)
                        {
                            NodeModeEx oNodeModeEx = node_1.Tag as NodeModeEx;
                            if (oNodeModeEx != null && oNodeModeEx.oNodeType == NodeType.eDeviceNode)
                            {
                                this.NodeModeExList.Add(oNodeModeEx);
                            }
                        }
                    }
                    if (this.NodeModeExList.Count <= 0)
                    {
                        MessageBox.Show(strSelectFailMsg);
                    }
                    else
                    {
                        this.isOk = true;
                        // Closes through the cancel handler, which only calls Close; isOk has
                        // already been set, so the caller can tell this close is a confirmation.
                        this.btnCanncel_Click(null, null);
                    }
                    break;
                // Only a clicked channel node is accepted; a device node or no selection gives the
                // failure message.
                case TreeEx.TreeType.SelectChannel://预览,回放单选通道
                    if (this.oSelectNodeModeEx != null && this.oSelectNodeModeEx.oNodeType == NodeType.eChannelNode)
                    {
                        this.NodeModeExList = new List<NodeModeEx>();
                        this.NodeModeExList.Add(this.oSelectNodeModeEx);
                        this.isOk = true;
                        this.btnCanncel_Click(null, null);
                    }
                    else
                    {
                        MessageBox.Show(strSelectFailMsg);
                    }
                    break;
                case TreeEx.TreeType.Realtalk:
                case TreeEx.TreeType.SelectDevByDs://互动对讲，设备单节点
                    if (this.oSelectNodeModeEx != null && this.oSelectNodeModeEx.oNodeType == NodeType.eDeviceNode)
                    {
                        this.NodeModeExList = new List<NodeModeEx>();
                        this.NodeModeExList.Add(this.oSelectNodeModeEx);
                        this.isOk = true;
                        this.btnCanncel_Click(null, null);
                    }
                    else
                    {
                        MessageBox.Show(strSelectFailMsg);
                    }
                    break;
                case TreeEx.TreeType.ListenIn:  //监听-通道单节点
                    if (this.oSelectNodeModeEx != null && this.oSelectNodeModeEx.oNodeType == NodeType.eChannelNode)
                    {
                        this.NodeModeExList = new List<NodeModeEx>();
                        this.NodeModeExList.Add(this.oSelectNodeModeEx);
                        this.isOk = true;
                        this.btnCanncel_Click(null, null);
                    }
                    else
                    {
                        MessageBox.Show(strSelectFailMsg);
                    }
                    break;
                case TreeEx.TreeType.SelectMultiChannel://多选通道
                    this.NodeModeExList = new List<NodeModeEx>();
                    // Reads the checked state from the channel entries in TreeNodeDataPool instead
                    // of from the tree control, so each entry's TreeNode must be set for the
                    // Checked check.
                    List<NodeModeEx> aList = TreeNodeDataPool.GetNodeModeExList(NodeType.eChannelNode);
                    foreach (NodeModeEx item in aList)
                    {
                        if (item.TreeNode.Checked)
                        {
                            this.NodeModeExList.Add(item);
                        }
                    }
                    if (this.NodeModeExList.Count <= 0)
                    {
                        MessageBox.Show(strSelectFailMsg);
                    }
                    else
                    {
                        this.isOk = true;
                        this.btnCanncel_Click(null, null);
                    }
                    break;
                case TreeEx.TreeType.SelectDeviceAndChannel:
                    // Accepts a single clicked node that is either a device or a channel.
                    if (this.oSelectNodeModeEx != null)
                    {
                        if (this.oSelectNodeModeEx.oNodeType == NodeType.eDeviceNode ||this.oSelectNodeModeEx.oNodeType == NodeType.eChannelNode)
                        {
                            this.NodeModeExList = new List<NodeModeEx>();
                            this.NodeModeExList.Add(this.oSelectNodeModeEx);
                            this.isOk = true;
                            this.btnCanncel_Click(null, null);
                        }
                    }
                    else
                    {
                        MessageBox.Show(strSelectFailMsg);
                    }
                    break;
                // Any other tree type leaves the form open and does nothing.
                default:
                    break;
            }
        }
        /// <summary>
        /// Also used as the closing step after each successful confirmation in btnOK_Click.
        /// </summary>
        private void btnCanncel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a content panel holding the tree panel, which fills the space, and a
        /// bottom bar whose OK button is anchored to the top right; it also hooks the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtom = new System.Windows.Forms.Panel();
            this.btnOK = new CxFlatUI.Controls.CxFlatButton();
            this.pnltree = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlButtom.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnOK);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Location = new System.Drawing.Point(0, 551);
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(387, 42);
            this.pnlButtom.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(300, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(71, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnltree
            // 
            this.pnltree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnltree.Location = new System.Drawing.Point(0, 0);
            this.pnltree.Name = "pnltree";
            this.pnltree.Size = new System.Drawing.Size(387, 551);
            this.pnltree.TabIndex = 2;
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.pnltree);
            this.pnlContent.Controls.Add(this.pnlButtom);
            this.pnlContent.Location = new System.Drawing.Point(12, 36);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(387, 593);
            this.pnlContent.TabIndex = 3;
            // 
            // frmSelectDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(28)))), ((int)(((byte)(57)))));
            this.ClientSize = new System.Drawing.Size(421, 687);
            this.Controls.Add(this.pnlContent);
            this.LogoVisible = false;
            this.MaximizeBox = false;
            this.Name = "frmSelectDevice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(28)))), ((int)(((byte)(57)))));
            this.Load += new System.EventHandler(this.frmSelectDevice_Load);
            this.pnlButtom.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
