/*
 * Holds the media session state of one group: the native media handle and a user-data pointer,
 * group name and talk type, video and audio info, peer and consumer lists, flags for producing,
 * pausing and consuming media, and a connection status.
 */
using Client.Comm;
using Client.Comm.Model;
using Client.Devices.MCS8.LocalMedia;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;

namespace Client.Devices.MCS8.Model
{
    public class MediaGroupEx
    {
        public nint MediaHandle { get; set; }
        /// <summary>
        /// Each instance takes its own value from Utils.GetUserData when it is constructed.
        /// </summary>
        public nint UserData = new IntPtr(Utils.GetUserData());


        public string GroupName { get; set; }
        public TalkMediaGroup oTalkMediaGroup { get; set; }


        public bool isDefaultGroup = false;
        public bool isAuto2Product = false;
        public bool isVideoProduct = false;
        public bool isCreateConsumered = false;
        public VideoEnum.TalkGroupType TalkGroupType { get; set; }
        public object Ex { get; set; }


        public FileModel oFileModel { get; set; }

        public MediaVideoInfo oMediaVideoInfo = new MediaVideoInfo();
        public MediaAudioInfo oMediaAudioInfo = new MediaAudioInfo();
        public List<PeerModel> PeerModelList = new List<PeerModel>();
        public List<ConsumerModel> ConsumerModelList = new List<ConsumerModel>();
        public bool isRecordPlay = false;


        /// <summary>
        /// A new group starts with audio production enabled, video and audio paused, and CureStatus
        /// set to Connecting.
        /// </summary>
        public bool isVideoProductPause = true;
        public bool isAudioProduct = true;
        public bool isAudioProductPause = true;
        public Status CureStatus = Status.Connecting;

        public bool isCreateConsumer = true;

        public enum Status
        {
            None = 0,
            Connecting,
            Connected,
            Disconnection,
            ActiveDisconnection
        }
    }
}
