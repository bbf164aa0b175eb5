/*
 * Shows a topmost popup that lists devices picked in the device tree and offers group operations
 * on them. Callers add and remove devices through AddItemList and RemoveItemList. Both keep
 * UCSelectItemList and the panel's child controls in step and resize the form. Removing a row also
 * unchecks its tree node, and removing the last row closes the popup. Load places the window
 * beside the tree, records its base height and enables buttons by user role. An operation button
 * closes the popup and then raises OnOptClick with the listed devices, while FormClosing clears
 * isOpen and forwards onFormCloseEvent.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WinForm.UI.Forms;

namespace Client.CommUI.SelectDevView
{
    /// <summary>
    /// Derives from BaseForm. AddItemList should be called only after Load has run, because row
    /// sizing adds startHeight, which Load sets.
    /// </summary>
    public class frmSelectDevCall : BaseForm
    {
        /// <summary>
        /// Raised only from FireOnOptClick, with the devices currently listed and the button's
        /// operation type.
        /// </summary>
        public delegate void OptClickDelegate(List<NodeModeEx> NodeModeExList, RightClickNemuType bRightClickNemuType, string GroupName);
        /// <summary>
        /// Raised once per button press, and each subscriber call gets a newly built list, so
        /// changing that list does not affect the popup's rows.
        /// </summary>
        public event OptClickDelegate OnOptClick;

        /// <summary>
        /// Height of one row in pixels. Below the scroll threshold AddItem grows the panel by this
        /// plus one, and the scrolled height is ItemHeight × (AutoScrollCount + 1).
        /// </summary>
        public int ItemHeight = 40;
        /// <summary>
        /// Form height with no rows, added to the panel height when sizing the form.
        /// </summary>
        private int startHeight = 190;
        /// <summary>
        /// Number of items shown before the list switches to scrolling.
        /// </summary>
        private int AutoScrollCount = 7;

        /// <summary>
        /// Horizontal offset from the main window's left edge used by Load. Because it is public, a
        /// caller can set it before Load runs.
        /// </summary>
        public int treeViewLength = 320;
        /// <summary>
        /// Raised from FormClosing on every close, whether from a button, removal of the last row,
        /// Leave or the timer.
        /// </summary>
        public event EventHandler<FormClosingEventArgs> onFormCloseEvent;
        /// <summary>
        /// True from Load until FormClosing, so callers can tell whether the popup is showing.
        /// </summary>
        public bool isOpen = false;

        public frmSelectDevCall()
        {
            // InitializeComponent must run first, since InitLanguage and the style lines below
            // write to the controls it creates.
            InitializeComponent();
            InitLanguage();
            // The configured integer is cast straight to CxFlatUI.ButtonType, so its values must
            // follow that enum's numbering.
            btnManyTalk.ButtonType = (CxFlatUI.ButtonType)Client.Comm.LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            btnMIbroadcast.ButtonType = (CxFlatUI.ButtonType)Client.Comm.LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            btnVideoMeeting.ButtonType = (CxFlatUI.ButtonType)Client.Comm.LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            btnAudioMeeting.ButtonType = (CxFlatUI.ButtonType)Client.Comm.LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            btnAudioBroadcast.ButtonType = (CxFlatUI.ButtonType)Client.Comm.LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            btnSendWorkNo.ButtonType = (CxFlatUI.ButtonType)Client.Comm.LocalConfig.RunConfig.oUiStyleModel.ButtonType;
        }

        private void frmSelectDevCall_Load(object sender, EventArgs e)
        {
            // Places the popup just right of the device tree (treeViewLength wide) and 138 px
            // below the main window's top.
            this.Location = new Point(Utils.bfrmNewMain.Left + treeViewLength, Utils.bfrmNewMain.Top + 138);
            // This is the form's height before any items are added. AddItem adds it to the panel
            // height, so Load must run before AddItemList. Until then the default of 190 is used.
            startHeight = this.Height;
            isOpen = true;

            //弹出框禁用无权限按钮
            if (!Utils.GetUserRole("AUDIOBROADCAST"))
            {
                // A button without its role stays visible but disabled. Only the video meeting
                // button is also hidden.
                this.btnAudioBroadcast.Enabled = false;
            }
            if (!Utils.GetUserRole("DISPATCHTEMPAUDIO"))
            {
                this.btnManyTalk.Enabled = false;
            }
            if (!Utils.GetUserRole("MESSAGE"))
            {
                this.btnMIbroadcast.Enabled = false;
            }
            if (!Utils.GetUserRole("MULTIAUDIO"))
            {
                this.btnAudioMeeting.Enabled = false;
            }

            // The video meeting button is shown only when meetings are enabled in the config and
            // the user also has the MULTIVIDEO role. Otherwise it is hidden as well as disabled.
            bool showVideoMeeting = LocalConfig.RunConfig.isMeeting;

            if (showVideoMeeting)
            {
                showVideoMeeting = Utils.GetUserRole("MULTIVIDEO");
            }

            if (showVideoMeeting)
            {
                btnVideoMeeting.Enabled = true;
                btnVideoMeeting.Visible = true;
            }
            else
            {
                btnVideoMeeting.Enabled = false;
                btnVideoMeeting.Visible = false;
            }

            // Always disabled, and the designer also hides it.
            this.btnSendWorkNo.Enabled = false;
        }
        /// <summary>
        /// 国际化
        /// </summary>
        public void InitLanguage()
        {
            // Replaces the designer's default texts with strings looked up by key, so the labels
            // follow the configured language.
            btnManyTalk.Text = LanguageParse.GetContentByKey("96049");
            lblTitle.Text = LanguageParse.GetContentByKey("96045");
            btnMIbroadcast.Text = LanguageParse.GetContentByKey("69601");
            btnVideoMeeting.Text = LanguageParse.GetContentByKey("96046");
            btnAudioMeeting.Text = LanguageParse.GetContentByKey("96047");
            btnAudioBroadcast.Text = LanguageParse.GetContentByKey("96048");
            btnSendWorkNo.Text = LanguageParse.GetContentByKey("96105");
        }

        /// <summary>
        /// Adds each device in order and skips those already listed, growing the form once for each
        /// new row.
        /// </summary>
        public void AddItemList(List<NodeModeEx> nodeExList)
        {

            // Hidden during the batch so the panel is not redrawn after every item.
            pnlcontent.Visible = false;
            foreach (NodeModeEx nodeEx in nodeExList)
            {
                AddItem(nodeEx);
            }
            pnlcontent.Visible = true;
            pnlBtn.Visible = true;
        }

        private void AddItem(NodeModeEx nodeEx)
        {
            // Items are matched by szIDNO, so adding a device that is already listed is ignored.
            // Every item's Tag must hold a NodeModeEx, or the cast fails.
            List<UC_SelectItem> selectList = UCSelectItemList.Where(x => ((NodeModeEx)x.Tag).oDvsModel.szIDNO == nodeEx.oDvsModel.szIDNO).ToList();
            if (selectList != null && selectList.Count > 0)
            {
                return;
            }
            UC_SelectItem ucSelectItem = new UC_SelectItem();
            // The row's Ondelete event and RemoveItem both lead to UcSelectItem_Ondelete, so
            // removal and shrinking happen in one place.
            ucSelectItem.Ondelete += UcSelectItem_Ondelete;
            ucSelectItem.Dock = DockStyle.Top;
            int pnlcontentHeight = this.startHeight;
            // Count is taken before the new item is added. With AutoScrollCount 7, items one to
            // eight each grow the panel by 41 px. From the ninth on, the form height stays at 40 ×
            // 8 = 320 plus startHeight, and the panel scrolls.
            if (UCSelectItemList.Count > AutoScrollCount)
            {
                pnlcontentHeight = ItemHeight * (AutoScrollCount + 1);
                pnlcontent.AutoScroll = true;
            }
            else
            {
                pnlcontent.AutoScroll = false;
                pnlcontent.Height = pnlcontent.Height + ItemHeight + 1;
                pnlcontentHeight = pnlcontent.Height;
            }
            // Example with startHeight 200: the first row takes the panel from 10 to 51 px and the
            // form to 251 px. The eighth row takes the panel to 338 px and the form to 538 px.
            this.Height = pnlcontentHeight + startHeight;
            // The list entry and the panel control are added together. Lookups and OnOptClick read
            // only UCSelectItemList, so the two must stay paired.
            UCSelectItemList.Add(ucSelectItem);
            ucSelectItem.AddItem(nodeEx);
            pnlcontent.Controls.Add(ucSelectItem);
        }


        /// <summary>
        /// Rows in the order they were added. It is the source for duplicate checks, removal
        /// lookups and the device list sent by OnOptClick.
        /// </summary>
        List<UC_SelectItem> UCSelectItemList = new List<UC_SelectItem>();
        /// <summary>
        /// Takes the row out of both the panel and the list first, then shrinks the form, unchecks
        /// the tree node and closes the popup when no rows are left.
        /// </summary>
        private void UcSelectItem_Ondelete(UC_SelectItem ucSelectItem, NodeModeEx nodeEx)
        {
            pnlcontent.Controls.Remove(ucSelectItem);
            UCSelectItemList.Remove(ucSelectItem);
            // Once seven or fewer items remain, scrolling is turned off and the panel and form
            // each shrink by one ItemHeight.
            if (UCSelectItemList.Count <= AutoScrollCount)
            {
                pnlcontent.AutoScroll = false;
                pnlcontent.Height = pnlcontent.Height - ItemHeight;
                this.Height -= ItemHeight;
            }
            // Unchecks the device in the tree so the tree and the list stay in step.
            if (nodeEx.TreeNode != null)
            {
                // Setting Checked raises the TreeView's AfterCheck event. The row is already out
                // of UCSelectItemList, so a handler that calls RemoveItemList again finds no
                // match.
                nodeEx.TreeNode.Checked = false;
            }
            // Removing the last device closes the popup.
            if (UCSelectItemList.Count <= 0)
            {
                // Close raises FormClosing, so isOpen turns false and onFormCloseEvent fires
                // before this handler returns.
                this.Close();
            }
        }

        /// <summary>
        /// 选择的委托对象列表删除指定NodeModeEx
        /// </summary>
        /// <param name="nodeExList"></param>
        public void RemoveItemList(List<NodeModeEx> nodeExList)
        {
            // Hidden during the batch as in AddItemList. Each match goes through the same handler
            // as a delete from the row itself.
            pnlcontent.Visible = false;
            foreach (NodeModeEx nodeEx in nodeExList)
            {
                RemoveItem(nodeEx);
            }
            pnlcontent.Visible = true;
        }

        /// <summary>
        /// 选择的委托对象列表删除指定NodeModeEx
        /// </summary>
        /// <param name="nodeEx"></param>
        private void RemoveItem(NodeModeEx nodeEx)
        {
            // This passes the caller's nodeEx, not the item's Tag, so the caller's TreeNode is the
            // one that gets unchecked.
            List<UC_SelectItem> selectList = UCSelectItemList.Where(x => ((NodeModeEx)x.Tag).oDvsModel.szIDNO == nodeEx.oDvsModel.szIDNO).ToList();
            // selectList is a separate copy made by ToList, so UcSelectItem_Ondelete can remove
            // entries from UCSelectItemList while this loop runs.
            if (selectList != null && selectList.Count > 0)
            {
                foreach (UC_SelectItem ucSelectItem in selectList)
                {
                    UcSelectItem_Ondelete(ucSelectItem, nodeEx);
                }
            }
        }


        private void frmSelectDevCall_FormClosing(object sender, FormClosingEventArgs e)
        {
            // isOpen is cleared before onFormCloseEvent is raised, so handlers already see the
            // popup as closed.
            isOpen = false;
            // Passes on the original sender and args. A handler that sets e.Cancel stops the
            // close, but isOpen is already false by then.
            if (onFormCloseEvent != null)
            {
                onFormCloseEvent(sender, e);
            }
        }

        /// <summary>
        /// Each operation button passes one RightClickNemuType to FireOnOptClick. The enabled state
        /// set in Load is the only role check in this form.
        /// </summary>
        private void btnManyTalk_Click(object sender, EventArgs e)
        {
            FireOnOptClick(RightClickNemuType.DISPATCHTEMPAUDIO);
        }

        private void btnAudioMeeting_Click(object sender, EventArgs e)
        {
            FireOnOptClick(RightClickNemuType.MULTIAUDIO);
        }

        private void btnVideoMeeting_Click(object sender, EventArgs e)
        {
            FireOnOptClick(RightClickNemuType.MULTIVIDEO);
        }

        private void btnAudioBroadcast_Click(object sender, EventArgs e)
        {
            FireOnOptClick(RightClickNemuType.AUDIOBROADCAST);
        }

        private void btnLiveVideo_Click(object sender, EventArgs e)
        {
            FireOnOptClick(RightClickNemuType.LIVEVIDEO);
        }

        private void btnMIbroadcast_Click(object sender, EventArgs e)
        {
            FireOnOptClick(RightClickNemuType.MESSAGE);
        }

        private void btnSendWorkNo_Click(object sender, EventArgs e)
        {
            FireOnOptClick(RightClickNemuType.WORKNO);
        }

        private void FireOnOptClick(RightClickNemuType bRightClickNemuType)
        {
            // Close runs first, so FormClosing has already cleared isOpen and raised
            // onFormCloseEvent before subscribers get the list. The list is still read afterwards
            // from UCSelectItemList, which Close does not clear. GroupName is always "" here.
            this.Close();
            if (OnOptClick != null)
            {
                // Rows are read back through their Tag in UCSelectItemList order, which is the
                // order they were added.
                List<NodeModeEx> nodeExList = UCSelectItemList.Select(x => (NodeModeEx)x.Tag).ToList();
                OnOptClick(nodeExList, bRightClickNemuType, "");
            }
        }

        private void frmSelectDevCall_Leave(object sender, EventArgs e)
        {
            // Closing from Leave goes through FormClosing like every other close path.
            this.Close();
        }

        /// <summary>
        /// Polls at the timer interval of 1000 ms and closes the popup once the cursor is no longer
        /// over it.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // A true result means the cursor is still over the form. The check runs only while
            // timer1 is enabled.
            bool isTrue = FormMouseLeave();
            if (!isTrue)
            {
                this.Close();
            }
        }
        /// <summary>
        /// 获取鼠标位置窗体是否是在本窗体内，是返回true，否返回false
        /// </summary>
        /// <returns>
        /// true-鼠标位置窗体是本窗体，false-鼠标位置窗体不是本窗体
        /// </returns>
        public bool FormMouseLeave()
        {
            bool IsTrue = false;
            // For a top-level form, Bounds and Cursor.Position are both in screen coordinates. ptr
            // is the form's handle when the cursor is inside the visible form, and IntPtr.Zero
            // otherwise.
            IntPtr ptr = Visible && Bounds.Contains(Cursor.Position) ? this.Handle : IntPtr.Zero;
            // Only the form's own handle and the handles in this.Controls are compared.
            if (ptr == this.Handle)//获取鼠标位置窗口句柄
            {
                return true;
            }
            // Reached only when ptr is IntPtr.Zero. Reading Handle on a child control creates its
            // window handle if it does not exist yet.
            foreach (var item in this.Controls)
            {
                if ((item as Control).Handle == ptr)
                {
                    IsTrue = true;
                }
            }
            return IsTrue;
        }


        #region Designer

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the rows. The designer makes it 10 px high, and AddItem and UcSelectItem_Ondelete
        /// change its height.
        /// </summary>
        private System.Windows.Forms.Panel pnlcontent;
        private System.Windows.Forms.Label lblTitle;
        private Panel pnlBtn;
        private DevComponents.DotNetBar.Controls.Line line1;
        /// <summary>
        /// Created with components as its container, so Dispose releases it through components.
        /// </summary>
        private Timer timer1;
        private CxFlatUI.Controls.CxFlatButton btnMIbroadcast;
        private CxFlatUI.Controls.CxFlatButton btnManyTalk;
        private CxFlatUI.Controls.CxFlatButton btnVideoMeeting;
        private CxFlatUI.Controls.CxFlatButton btnAudioBroadcast;
        private CxFlatUI.Controls.CxFlatButton btnAudioMeeting;
        private CxFlatUI.Controls.CxFlatButton btnSendWorkNo;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes the components held in the container, such as timer1. Child controls
                // are disposed by base.Dispose.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlcontent = new Panel();
            this.lblTitle = new Label();
            this.pnlBtn = new Panel();
            this.btnVideoMeeting = new CxFlatUI.Controls.CxFlatButton();
            this.btnMIbroadcast = new CxFlatUI.Controls.CxFlatButton();
            this.btnSendWorkNo = new CxFlatUI.Controls.CxFlatButton();
            this.btnAudioBroadcast = new CxFlatUI.Controls.CxFlatButton();
            this.btnAudioMeeting = new CxFlatUI.Controls.CxFlatButton();
            this.btnManyTalk = new CxFlatUI.Controls.CxFlatButton();
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            this.timer1 = new System.Windows.Forms.Timer(this.components);

            this.pnlBtn.SuspendLayout();
            this.SuspendLayout();

            // 
            // pnlcontent
            // 
            this.pnlcontent.Location = new System.Drawing.Point(7, 56);
            this.pnlcontent.Name = "pnlcontent";
            this.pnlcontent.Size = new System.Drawing.Size(465, 10);
            this.pnlcontent.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)
            ((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(159, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(69, 25);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "临时组";
            // 
            // pnlBtn
            // 
            this.pnlBtn.Controls.Add(this.btnVideoMeeting);
            this.pnlBtn.Controls.Add(this.btnMIbroadcast);
            this.pnlBtn.Controls.Add(this.btnSendWorkNo);
            this.pnlBtn.Controls.Add(this.btnAudioBroadcast);
            this.pnlBtn.Controls.Add(this.btnAudioMeeting);
            this.pnlBtn.Controls.Add(this.btnManyTalk);
            this.pnlBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBtn.Location = new System.Drawing.Point(0, 73);
            this.pnlBtn.Name = "pnlBtn";
            this.pnlBtn.Size = new System.Drawing.Size(477, 82);
            this.pnlBtn.TabIndex = 4;
            // 
            // btnVideoMeeting
            // 
            this.btnVideoMeeting.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnVideoMeeting.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVideoMeeting.Location = new System.Drawing.Point(166, 42);
            this.btnVideoMeeting.Name = "btnVideoMeeting";
            this.btnVideoMeeting.Size = new System.Drawing.Size(144, 28);
            this.btnVideoMeeting.TabIndex = 9;
            this.btnVideoMeeting.Text = "视频会议";
            this.btnVideoMeeting.TextColor = System.Drawing.Color.White;
            this.btnVideoMeeting.Visible = false;
            this.btnVideoMeeting.Click += new System.EventHandler(this.btnVideoMeeting_Click);
            // 
            // btnMIbroadcast
            // 
            this.btnMIbroadcast.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnMIbroadcast.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMIbroadcast.Location = new System.Drawing.Point(12, 42);
            this.btnMIbroadcast.Name = "btnMIbroadcast";
            this.btnMIbroadcast.Size = new System.Drawing.Size(138, 28);
            this.btnMIbroadcast.TabIndex = 9;
            this.btnMIbroadcast.Text = "群发消息";
            this.btnMIbroadcast.TextColor = System.Drawing.Color.White;
            this.btnMIbroadcast.Click += new System.EventHandler(this.btnMIbroadcast_Click);
            // 
            // btnSendWorkNo
            // 
            this.btnSendWorkNo.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnSendWorkNo.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendWorkNo.Location = new System.Drawing.Point(327, 42);
            this.btnSendWorkNo.Name = "btnSendWorkNo";
            this.btnSendWorkNo.Size = new System.Drawing.Size(138, 28);
            this.btnSendWorkNo.TabIndex = 9;
            this.btnSendWorkNo.Text = "下发工单";
            this.btnSendWorkNo.TextColor = System.Drawing.Color.White;
            this.btnSendWorkNo.Visible = false;
            this.btnSendWorkNo.Click += new System.EventHandler(this.btnSendWorkNo_Click);
            // 
            // btnAudioBroadcast
            // 
            this.btnAudioBroadcast.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnAudioBroadcast.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAudioBroadcast.Location = new System.Drawing.Point(166, 4);
            this.btnAudioBroadcast.Name = "btnAudioBroadcast";
            this.btnAudioBroadcast.Size = new System.Drawing.Size(144, 28);
            this.btnAudioBroadcast.TabIndex = 9;
            this.btnAudioBroadcast.Text = "语音广播";
            this.btnAudioBroadcast.TextColor = System.Drawing.Color.White;
            this.btnAudioBroadcast.Click += new System.EventHandler(this.btnAudioBroadcast_Click);
            // 
            // btnAudioMeeting
            // 
            this.btnAudioMeeting.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnAudioMeeting.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAudioMeeting.Location = new System.Drawing.Point(327, 3);
            this.btnAudioMeeting.Name = "btnAudioMeeting";
            this.btnAudioMeeting.Size = new System.Drawing.Size(138, 28);
            this.btnAudioMeeting.TabIndex = 9;
            this.btnAudioMeeting.Text = "电话会议";
            this.btnAudioMeeting.TextColor = System.Drawing.Color.White;
            this.btnAudioMeeting.Click += new System.EventHandler(this.btnAudioMeeting_Click);
            // 
            // btnManyTalk
            // 
            this.btnManyTalk.ButtonType = CxFlatUI.ButtonType.Primary;
            this.btnManyTalk.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManyTalk.Location = new System.Drawing.Point(12, 4);
            this.btnManyTalk.Name = "btnManyTalk";
            this.btnManyTalk.Size = new System.Drawing.Size(138, 28);
            this.btnManyTalk.TabIndex = 9;
            this.btnManyTalk.Text = "集群对讲";
            this.btnManyTalk.TextColor = System.Drawing.Color.White;
            this.btnManyTalk.Click += new System.EventHandler(this.btnManyTalk_Click);
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.Transparent;
            this.line1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.line1.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.line1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.line1.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.line1.ForeColor = System.Drawing.Color.White;
            this.line1.LineAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.line1.Location = new System.Drawing.Point(0, 34);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(477, 10);
            this.line1.TabIndex = 8;
            this.line1.Text = "line1";
            this.line1.Thickness = 2;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmSelectDevCall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(18, 28, 57);
            this.ClientSize = new System.Drawing.Size(477, 155);
            this.CloseBoxBackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.line1);
            this.Controls.Add(this.pnlBtn);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlcontent);
            this.LogoVisible = false;
            this.MaximizeBox = false;
            this.MinBoxFontColor = System.Drawing.Color.Black;
            this.MinimizeBox = false;
            this.Name = "frmSelectDevCall";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmSelectDevCall";
            this.TitleBackColor = System.Drawing.Color.FromArgb(18, 28, 57);
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelectDevCall_FormClosing);
            this.Load += new System.EventHandler(this.frmSelectDevCall_Load);
            this.Leave += new System.EventHandler(this.frmSelectDevCall_Leave);
            this.pnlBtn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }
}
