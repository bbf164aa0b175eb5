/*
 * Shows a borderless, 90%-opaque strip of icon buttons for a device or group node, and turns each
 * click into an OnMenuNodeClick event that carries an EventType and the node held in
 * oCureNodeModeEx. The caller assigns oCureNodeModeEx first. It then calls SetMenuType, which
 * picks the visible icons from the user's roles and the device's Props and packs them left to
 * right. It may also call UpdateMenu to disable the device icons. At construction, image files
 * found in the startup folder's images/devnemu directory replace the built-in icons; once the form
 * is loaded, a one-second timer and the MouseLeave handler both hide it whenever FormMouseLeave
 * reports the pointer outside.
 */
using Client.Comm;
using Client.Comm.Language;
using static Client.Comm.LocalConfig;
using Client.Config;
using Client.DataPool;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static Client.CommUI.UC_DeviceTree;

namespace Client.CommUI
{
    public partial class frmMenus : Form
    {
        /// <summary>
        /// Subscribers get the chosen action and the node that was current when the icon was
        /// clicked, so one handler can serve every icon.
        /// </summary>
        public delegate void MenuNodeClickDelegate(EventType bRightClickNemuType, Comm.Model.NodeModeEx _oNodeModeEx);
        public event MenuNodeClickDelegate OnMenuNodeClick;

        private int GpsLocationLeft;
        private int OpenVideoLeft;
        private int VideoChatLeft;
        private int TalkbackLeft;
        private int AudioMonitorLeft;
        private int MsgLeft;
        private int MoreLeft;
        /// <summary>
        /// The node every click reports and that SetMenuType and UpdateMenu read. Assign it before
        /// showing the menu: SetMenuType dereferences its oDvsModel in most branches, and
        /// FireMenuNodeClick drops clicks while it is null.
        /// </summary>
        public Client.Comm.Model.NodeModeEx oCureNodeModeEx = null;
        /// <summary>
        /// Bare file names that initIco joins to the images/devnemu folder; each file that exists
        /// there overrides the icon the designer loads from the embedded resources.
        /// </summary>
        string audio_broadcast = "audio_broadcast.png";
        string audio_meeting = "audio_meeting.png";
        string audioMonitor = "audioMonitor.png";
        string GpsLocation = "GpsLocation.png";
        string group_msg = "group_msg.png";
        string group_talking = "group_talking.png";
        string manage = "manage.png";
        string more = "more.png";
        string openVideo = "openVideo.png";
        string Talkback = "Talkback.png";
        string video_meeting = "video_meeting.png";
        string videoChat = "videoChat.png";


        /// <summary>
        /// InitializeComponent must run first: initIco writes to the picture boxes it creates.
        /// </summary>
        public frmMenus()
        {
            InitializeComponent();
            initIco();
        }
        /// <summary>
        /// For each icon, a matching file on disk wins and a missing file leaves the resource image
        /// in place, so deployments can reskin single icons without rebuilding.
        /// </summary>
        private void initIco()
        {
            // Replace binds to the literal only, so just the relative part is converted to the
            // platform separator; StartupPath is used as returned.
            string strPath = Application.StartupPath + "\\images\\devnemu\\".Replace('\\', Path.DirectorySeparatorChar);

            string strFile = strPath + openVideo;
            if (File.Exists(strFile))
            {
                this.picOpenVideo.Image = System.Drawing.Image.FromFile(strFile);
            }
            string strFileFocusCenter = strPath + videoChat;
            if (File.Exists(strFileFocusCenter))
            {
                this.picVideoChat.Image = System.Drawing.Image.FromFile(strFileFocusCenter);
            }
            string strFileTalkback = strPath + Talkback;
            if (File.Exists(strFileTalkback))
            {
                this.picTalkback.Image = System.Drawing.Image.FromFile(strFileTalkback);
            }
            string strFileAudioMonitor = strPath + audioMonitor;
            if (File.Exists(strFileAudioMonitor))
            {
                this.picAudioMonitor.Image = System.Drawing.Image.FromFile(strFileAudioMonitor);
            }
            string strFileGpsLocation = strPath + GpsLocation;
            if (File.Exists(strFileGpsLocation))
            {
                this.picGpsLocation.Image = System.Drawing.Image.FromFile(strFileGpsLocation);
            }
            string strFileManage = strPath + manage;
            if (File.Exists(strFileManage))
            {
                this.picMsg.Image = System.Drawing.Image.FromFile(strFileManage);
            }
            string strFileMore = strPath + more;
            if (File.Exists(strFileMore))
            {
                this.picMore.Image = System.Drawing.Image.FromFile(strFileMore);
            }
            string strFileGroupTalk = strPath + group_talking;
            if (File.Exists(strFileGroupTalk))
            {
                this.picGroupTalk.Image = System.Drawing.Image.FromFile(strFileGroupTalk);
            }
            string strFileGroupMsg = strPath + group_msg;
            if (File.Exists(strFileGroupMsg))
            {
                this.picSendMsg.Image = System.Drawing.Image.FromFile(strFileGroupMsg);
            }
            string strFileAudioMeeting = strPath + audio_meeting;
            if (File.Exists(strFileAudioMeeting))
            {
                this.picGroupTelCall.Image = System.Drawing.Image.FromFile(strFileAudioMeeting);
            }
            string strFileVideoMeeting = strPath + video_meeting;
            if (File.Exists(strFileVideoMeeting))
            {
                this.picMeeting.Image = System.Drawing.Image.FromFile(strFileVideoMeeting);
            }


        }
        /// <summary>
        /// The More action is guarded: when RunConfig.isPwdSet is true, a modal frmPassword must
        /// report isOk, otherwise the click is dropped without raising any event.
        /// </summary>
        private void picMore_Click(object sender, EventArgs e)
        {
            if (RunConfig.isPwdSet)
            {
                frmPassword fPwd = new frmPassword();
                fPwd.ShowDialog();
                if (!fPwd.isOk) return;
            }
            FireMenuNodeClick(EventType.MoreMsg);
        }


        /// <summary>
        /// Each icon handler below maps its picture box to one EventType and leaves all checks to
        /// FireMenuNodeClick.
        /// </summary>
        private void picOpenVideo_Click(object sender, EventArgs e)
        {
            FireMenuNodeClick(EventType.OpenSubStream);
        }

        private void picVideoChat_Click(object sender, EventArgs e)
        {
            FireMenuNodeClick(EventType.VideoChat);
        }


        private void picTalkback_Click(object sender, EventArgs e)
        {
            FireMenuNodeClick(EventType.AudioChat);
        }

        private void picAudioMonitor_Click(object sender, EventArgs e)
        {
            FireMenuNodeClick(EventType.OpenListen);
        }

        private void picMsg_Click(object sender, EventArgs e)
        {
            FireMenuNodeClick(EventType.Msg);
        }

        private void picGpsLocation_Click(object sender, EventArgs e)
        {
            FireMenuNodeClick(EventType.Location); ;
        }

        private void picGroupTalk_Click(object sender, EventArgs e)
        {
            FireMenuNodeClick(EventType.GroupTalking); ;
        }

        private void picSendMsg_Click(object sender, EventArgs e)
        {
            FireMenuNodeClick(EventType.GroupMsg); ;
        }

        private void picGroupTelCall_Click(object sender, EventArgs e)
        {
            FireMenuNodeClick(EventType.AudioMeeting); ;
        }

        private void picMeeting_Click(object sender, EventArgs e)
        {
            FireMenuNodeClick(EventType.VideoMeeting); ;
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            FireMenuNodeClick(UC_DeviceTree.EventType.OpenListen);
        }

        /// <summary>
        /// WinForms raises MouseLeave on the form also when the pointer moves onto a child picture
        /// box; FormMouseLeave checks the form's screen bounds, so moving between icons keeps the
        /// menu open.
        /// </summary>
        private void frmMenus_MouseLeave(object sender, EventArgs e)
        {
            if (!FormMouseLeave())
            {
                this.Visible = false;
            }
        }
        /// <summary>
        /// Sets visibility and positions for one node kind. Visible icons are packed from x=4 in
        /// steps of 28, and a hidden icon does not advance the cursor. Example for BodyCamera with
        /// video, video call and GPS allowed but talkback and audio monitor not: open video at 4,
        /// video chat at 32, talkback and audio monitor hidden at 60, GPS at 60, next slot 88.
        /// </summary>
        public void SetMenuType(menuType bmenuType, Comm.VideoEnum.DeviceType mDeviceType)
        {
            int nWidth = 28;
            int nLeft = 4;
            switch (bmenuType)
            {
                // Each icon needs its role from Utils.GetUserRole; when the device has Props, the
                // matching Enable flag must also be true. With Props null the role alone decides,
                // and with the role false Props is never read.
                case menuType.BodyCamera:

                    bool isVideo = Utils.GetUserRole("VIDEOMONITOR");
                    if (isVideo)
                    {
                        isVideo = this.oCureNodeModeEx.oDvsModel.Props == null ? isVideo : this.oCureNodeModeEx.oDvsModel.Props.EnableVideo;
                    }
                    bool isVideoCall = Utils.GetUserRole("VIDEOCALL");
                    if (isVideoCall)
                    {
                        isVideoCall = this.oCureNodeModeEx.oDvsModel.Props == null ? isVideoCall : this.oCureNodeModeEx.oDvsModel.Props.EnableVideoCall;
                    }

                    bool isAudioCall = Utils.GetUserRole("AUDIOCALL");
                    if(isAudioCall)
                    {
                        isAudioCall = this.oCureNodeModeEx.oDvsModel.Props == null ? isAudioCall : this.oCureNodeModeEx.oDvsModel.Props.EnableAudioCall;
                    }

                    bool isAudio = Utils.GetUserRole("AUDIOMONITOR");
                    if (isAudio)
                    {
                        isAudio = this.oCureNodeModeEx.oDvsModel.Props == null ? isAudio : this.oCureNodeModeEx.oDvsModel.Props.EnableAudio;
                    }
                    bool isGpsLocation = Utils.GetUserRole("GPSREQ");
                    if (isGpsLocation)
                    {
                        isGpsLocation = this.oCureNodeModeEx.oDvsModel.Props == null ? isGpsLocation : this.oCureNodeModeEx.oDvsModel.Props.EnablePosition;
                    }
                    bool isMsg = Utils.GetUserRole("MESSAGE");
                    if (isMsg)
                    {
                        isMsg = this.oCureNodeModeEx.oDvsModel.Props == null ? isMsg : this.oCureNodeModeEx.oDvsModel.Props.EnableTextMsg;
                    }
                    // The More icon depends only on the DEVPARMS role, not on any device flag.
                    bool isMore = Utils.GetUserRole("DEVPARMS");


                    picOpenVideo.Visible = isVideo;
                    picOpenVideo.Left = nLeft;
                    if (isVideo) nLeft += nWidth;



                    picVideoChat.Visible = isVideoCall;
                    picVideoChat.Left = nLeft;
                    if (isVideoCall) nLeft += nWidth;



                    picTalkback.Visible = isAudioCall;
                    picTalkback.Left = nLeft;
                    if (isAudioCall) nLeft += nWidth;



                    picAudioMonitor.Visible = isAudio;
                    picAudioMonitor.Left = nLeft;
                    if (isAudio) nLeft += nWidth;



                    picGpsLocation.Visible = isGpsLocation;
                    picGpsLocation.Left = nLeft;
                    if (isGpsLocation) nLeft += nWidth;



                    picMsg.Visible = isMsg;
                    picMsg.Left = nLeft;
                    if (isMsg) nLeft += nWidth;

                    // Without the right the icon is hidden, not left as the last node showed it.
                    picMore.Visible = isMore;
                    if (isMore)
                    {
                        picMore.Left = nLeft;
                        if (isMsg) nLeft += nWidth;
                    }
                    // Group-only icons are hidden for device nodes so that no earlier Group call
                    // leaves them showing.
                    picGroupTalk.Visible = false;
                    picSendMsg.Visible = false;
                    picGroupTelCall.Visible = false;
                    picMeeting.Visible = false;
                    break;
                // Only the group talk and group message icons can appear here. Both are moved to
                // Top 1 because the designer puts them at y=35, below the 32-pixel height that
                // frmMenus_Load gives the form.
                case menuType.Group:
                    picOpenVideo.Visible = false;
                    picVideoChat.Visible = false;
                    picTalkback.Visible = false;
                    picAudioMonitor.Visible = false;
                    picGpsLocation.Visible = false;
                    picMsg.Visible = false;
                    picMore.Visible = false;

                    picGroupTelCall.Visible = false;
                    picMeeting.Visible = false;

                    bool is_audcall = Utils.GetUserRole("CLUSTERCALL");
                    picGroupTalk.Left = nLeft;
                    picGroupTalk.Visible = is_audcall;
                    if (is_audcall) nLeft += nWidth; ;
                    bool is_msg = Utils.GetUserRole("MESSAGE");
                    // picSendMsg.Left is never set here, so the message icon keeps its designer
                    // position at x=33 whether or not group talk is shown.
                    picSendMsg.Visible = is_msg;

                    picOpenVideo.Left = nLeft;
                    picGroupTalk.Top = 1;
                    picSendMsg.Top = 1;
                    picGroupTelCall.Top = 1;
                    picMeeting.Top = 1;

                    // A group with a sub-device count of zero or less from TreeNodeDataPool loses
                    // both icons even when the roles allow them; with no current node or group
                    // model, the role result stands.
                    if (this.oCureNodeModeEx != null && this.oCureNodeModeEx.oGroupModel != null)
                    {
                        if (TreeNodeDataPool.CountSubDeviceListByGroupId(this.oCureNodeModeEx.oGroupModel.GroupId) <= 0)
                        {
                            picGroupTalk.Visible = false;
                            picSendMsg.Visible = false;
                        }
                    }


                    break;
                // Open video and audio monitor are never offered for this kind; the remaining
                // icons pack from x=4 as in the BodyCamera case.
                case menuType.MultiChannelDev:
                    picAudioMonitor.Visible = false;
                    picOpenVideo.Visible = false;
                    picVideoChat.Left = nLeft;
                    bool isVideoCall2 = Utils.GetUserRole("AUDIOCALL");
                    if (isVideoCall2)
                    {
                        isVideoCall2 = this.oCureNodeModeEx.oDvsModel.Props == null ? isVideoCall2 : this.oCureNodeModeEx.oDvsModel.Props.EnableVideoCall;
                    }
                    picVideoChat.Visible = isVideoCall2;
                    if (isVideoCall2)
                    {
                        nLeft += nWidth;
                    }


                    picTalkback.Left = nLeft;

                    bool isAudioCall2 = Utils.GetUserRole("AUDIOCALL");
                    if (isAudioCall2)
                    {
                        isAudioCall2 = this.oCureNodeModeEx.oDvsModel.Props == null ? isAudioCall2 : this.oCureNodeModeEx.oDvsModel.Props.EnableAudioCall;
                    }
                    picTalkback.Visible = isAudioCall2;
                    if (isAudioCall2)
                    {
                        nLeft += nWidth;
                    }




                    picGpsLocation.Left = nLeft;

                    bool isGpsLocation2 = Utils.GetUserRole("GPSREQ");
                    if (isGpsLocation2)
                    {
                        isGpsLocation2 = this.oCureNodeModeEx.oDvsModel.Props == null ? isGpsLocation2 : this.oCureNodeModeEx.oDvsModel.Props.EnablePosition;
                    }
                    picGpsLocation.Visible = isGpsLocation2;
                    if (isGpsLocation2)
                    {
                        nLeft += nWidth;
                    }


                    // The message icon has a fallback: if the MESSAGE role plus EnableTextMsg does
                    // not allow it, it is still shown when Props is null or EnableTTSMsg is true.
                    // Traced: role false and Props null gives true at the second check.
                    bool isMsg2 = Utils.GetUserRole("MESSAGE");
                    if (isMsg2)
                    {
                        isMsg2 = this.oCureNodeModeEx.oDvsModel.Props == null ? isMsg2 : this.oCureNodeModeEx.oDvsModel.Props.EnableTextMsg;
                    }
                    if(!isMsg2) 
                    {
                        isMsg2 = this.oCureNodeModeEx.oDvsModel.Props == null || this.oCureNodeModeEx.oDvsModel.Props.EnableTTSMsg;
                    }
                    picMsg.Visible = isMsg2;
                    picMsg.Left = nLeft;
                    if (isMsg2)
                    {
                        nLeft += nWidth;
                    }


                    bool isMore2 = Utils.GetUserRole("DEVPARMS");
                    picMore.Visible = isMore2;
                    if (isMore2)
                    {
                        picMore.Left = nLeft;
                        if (isMsg2)
                        {
                            nLeft += nWidth;
                        }
                    }
                    picGroupTalk.Visible = false;
                    picSendMsg.Visible = false;
                    picGroupTelCall.Visible = false;
                    picMeeting.Visible = false;
                    break;
                // Only GPS and More can show. GPS is placed at 4, and More, when the DEVPARMS role
                // allows it, at 32, whether or not GPS is visible.
                case menuType.gb28181:
                    picOpenVideo.Visible = false;
                    picVideoChat.Visible = false;
                    picTalkback.Visible = false;
                    picAudioMonitor.Visible = false;
                    picMsg.Visible = false;
                    picMore.Visible = false;
                    bool isGpsLocation3 = Utils.GetUserRole("GPSREQ");
                    if (isGpsLocation3)
                    {
                        isGpsLocation3 = this.oCureNodeModeEx.oDvsModel.Props == null ? isGpsLocation3 : this.oCureNodeModeEx.oDvsModel.Props.EnablePosition;
                    }
                    picGpsLocation.Visible = isGpsLocation3;
                    picGpsLocation.Left = nLeft;
                    nLeft += nWidth;
                    
                    bool isMore3 = Utils.GetUserRole("DEVPARMS");
                    if (isMore3)
                    {
                        picMore.Visible = isMore3;

                        picMore.Left = nLeft;
                    }

                    picGroupTalk.Visible = false;
                    picSendMsg.Visible = false;
                    picGroupTelCall.Visible = false;
                    picMeeting.Visible = false;
                    break;
                // A GPS node offers at most the single GPS icon at x=4; every other icon is
                // hidden.
                case menuType.GPS:
                    picOpenVideo.Visible = false;
                    picVideoChat.Visible = false;
                    picTalkback.Visible = false;
                    picAudioMonitor.Visible = false;
                    picMsg.Visible = false;
                    picMore.Visible = false;
                    bool isGpsLocation4 = Utils.GetUserRole("GPSREQ");
                    if (isGpsLocation4)
                    {
                        isGpsLocation4 = this.oCureNodeModeEx.oDvsModel.Props == null ? isGpsLocation4 : this.oCureNodeModeEx.oDvsModel.Props.EnablePosition;
                    }
                    picGpsLocation.Visible = isGpsLocation4;
                    picGpsLocation.Left = nLeft;

                  
                    picGroupTalk.Visible = false;
                    picSendMsg.Visible = false;
                    picGroupTelCall.Visible = false;
                    picMeeting.Visible = false;
                    break;
                // Offers open video and audio monitor only. oDvsModel is read at the device-type
                // check whatever the roles, so oCureNodeModeEx must be set for this kind.
                case menuType.VideoChannel:
                    picVideoChat.Visible = false;
                    picGpsLocation.Visible = false;
                    picMsg.Visible = false;
                    picMore.Visible = false;
                    picTalkback.Visible = false;

                    bool isVideo3 = Utils.GetUserRole("VIDEOMONITOR");
                    if (isVideo3)
                    {
                        isVideo3 = this.oCureNodeModeEx.oDvsModel.Props == null ? isVideo3 : this.oCureNodeModeEx.oDvsModel.Props.EnableVideo;
                    }
                    picOpenVideo.Visible = isVideo3;
                    picOpenVideo.Left = nLeft;
                    if (isVideo3) nLeft += nWidth;
                    // Audio monitor needs three things together: the device type is not DVR, Props
                    // is null or EnableAudio is true, and the AUDIOMONITOR role is granted.
                    bool isAudio3 = true;
                    if(this.oCureNodeModeEx.oDvsModel.nDevType== Comm.VideoEnum.DeviceType.DVR)
                    {
                        isAudio3 = false;
                    }
                    if(isAudio3)
                    {
                        isAudio3 = this.oCureNodeModeEx.oDvsModel.Props == null ? isAudio3 : this.oCureNodeModeEx.oDvsModel.Props.EnableAudio;
                    }                     
                    bool isAudioo3 = Utils.GetUserRole("AUDIOMONITOR");
                    picAudioMonitor.Visible = isAudio3 && isAudioo3;
                    picAudioMonitor.Left = nLeft;




                    picGroupTalk.Visible = false;
                    picSendMsg.Visible = false;
                    picGroupTelCall.Visible = false;
                    picMeeting.Visible = false;
                    break;
                // For none or any other value nothing changes, so icons keep whatever visibility
                // and positions the previous call left.
                default: break;
            }
        }
        /// <summary>
        /// Shrinks the form to one 32-pixel row and sets the localized tooltips by their language
        /// keys. The group message icon reuses the message text and More gets a trailing ellipsis.
        /// The auto-hide timer starts only here, so auto-hide begins once the form is first shown.
        /// </summary>
        private void frmMenus_Load(object sender, EventArgs e)
        {
            this.Height = 32;

            string ToolMsg = LanguageParse.GetContentByKey("16064");
            ttmsg.SetToolTip(picOpenVideo, ToolMsg);

            string msgVideoChat = LanguageParse.GetContentByKey("96042");
            ttmsg.SetToolTip(picVideoChat, msgVideoChat);

            string msgTalkback = LanguageParse.GetContentByKey("96043");
            ttmsg.SetToolTip(picTalkback, msgTalkback);

            string msgAudioMonitor = LanguageParse.GetContentByKey("96044");
            ttmsg.SetToolTip(picAudioMonitor, msgAudioMonitor);

            string msgMessage = LanguageParse.GetContentByKey("33113");
            ttmsg.SetToolTip(picMsg, msgMessage);


            string msgGpsLocation = LanguageParse.GetContentByKey("70219");
            ttmsg.SetToolTip(picGpsLocation, msgGpsLocation);

            string msgMore = LanguageParse.GetContentByKey("34006");
            ttmsg.SetToolTip(picMore, msgMore + "...");

            string msgGroupTalk = LanguageParse.GetContentByKey("96086");
            ttmsg.SetToolTip(this.picGroupTalk, msgGroupTalk);

            ttmsg.SetToolTip(this.picSendMsg, msgMessage);

            // The designer sets a 1000 ms interval, so the menu is checked about once a second.
            this.timer1.Start();

            GpsLocationLeft = this.picGpsLocation.Left;
            OpenVideoLeft = this.picOpenVideo.Left;
            VideoChatLeft = this.picVideoChat.Left;
            AudioMonitorLeft = this.picAudioMonitor.Left;
            MsgLeft = this.picMsg.Left;
            MoreLeft = this.picMore.Left;
            TalkbackLeft = this.picTalkback.Left;


        }

        private void picOpenVideo_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Polling covers the case MouseLeave cannot: that event fires only after the pointer has
        /// entered the form, so a menu that was shown but never hovered would stay open without
        /// this check.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!FormMouseLeave())
            {
                this.Visible = false;
            }
        }

        /// <summary>
        /// Does nothing when there is no subscriber or no current node, so a click on a menu opened
        /// before oCureNodeModeEx was set is ignored.
        /// </summary>
        private void FireMenuNodeClick(EventType bRightClickNemuType)
        {
            if (this.OnMenuNodeClick != null && this.oCureNodeModeEx != null)
            {
                this.OnMenuNodeClick(bRightClickNemuType, this.oCureNodeModeEx);
            }
        }
        /// <summary>
        /// Returns true while the pointer is over this form or one of its direct child controls, so
        /// true means "still inside" despite the name.
        /// </summary>
        public bool FormMouseLeave()
        {

            // Stays false unless a check below proves the pointer is inside.
            bool isInside = false;

            // Control.MousePosition and Bounds are both in screen coordinates.
            IntPtr h = Visible && Bounds.Contains(Control.MousePosition) ? this.Handle : IntPtr.Zero;
            //如果只是menu的本身，是不关闭的
            if (h == this.Handle)
            {
                // Inside the form's bounds counts as inside, which also covers every child icon,
                // since they lie within those bounds.
                return true;
            }
            foreach (Control ctrl in this.Controls)
            {
                if (h == ctrl.Handle)
                {
                    isInside = true;
                }

            }
            return isInside;
        }


        /// <summary>
        /// When the menu's node has the same szIDNO as the node held in Utils.oCureNodeModeEx, the
        /// six device icons are disabled, and otherwise enabled again. The four group icons are
        /// never changed here.
        /// </summary>
        public void UpdateMenu()
        {
            if (this.oCureNodeModeEx != null && oCureNodeModeEx.oDvsModel.szIDNO == Utils.oCureNodeModeEx.oDvsModel.szIDNO)
            {
                picOpenVideo.Enabled = false;
                picVideoChat.Enabled = false;
                picTalkback.Enabled = false;
                picAudioMonitor.Enabled = false;
                picMsg.Enabled = false;
                picMore.Enabled = false;
            }
            else 
            {
                picOpenVideo.Enabled = true;
                picVideoChat.Enabled = true;
                picTalkback.Enabled = true;
                picAudioMonitor.Enabled = true;
                picMsg.Enabled = true;
                picMore.Enabled = true;
            }
        }
        /// <summary>
        /// Values are explicit and not contiguous, so a number converted to this type matches a
        /// case only if it is one of those listed; any other value, like none, reaches the default
        /// branch of SetMenuType.
        /// </summary>
        public enum menuType
        {
            none = 0,
            BodyCamera = 1,
            /// <summary> 组 </summary>
            Group = 2,
            MultiChannelDev = 5,
            gb28181 = 11,
            GPS = 21,
            VideoChannel = 31
        }
    }
}
