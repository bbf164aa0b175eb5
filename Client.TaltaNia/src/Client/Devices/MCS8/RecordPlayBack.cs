/*
 * Builds a record-room media group and passes it to the network client's CreateMediaRoomData, with
 * audio settings read from the local run configuration and video settings built from the caller's
 * encoding string.
 */
using Client.Comm;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;


namespace Client.Devices.MCS8
{
    //mp4录像回放
    public class RecordPlayBack
    {
        /// <summary>
        /// Fixed name given to the group that AddRecordRoom builds.
        /// </summary>
        private string groupName = "ds_record_play_back";

       //录屏房间加入
        private int AddRecordRoom(string encoding)
        {
            TalkMediaGroup talkmedianGroup = new TalkMediaGroup();

            talkmedianGroup.GroupName = groupName;
            talkmedianGroup.isAudioProduct = true;
            talkmedianGroup.isAudioProductPause = false;
            talkmedianGroup.isAuto2Product = false;
            talkmedianGroup.isCreator = 0;
            talkmedianGroup.isVideoProduct = true;
            talkmedianGroup.isVideoProductPause = false;
            // The group type is set here and passed again as a separate argument to
            // CreateMediaRoomData, so changing one means changing the other.
            talkmedianGroup.TalkGroupType = TalkGroupType.TGT_RECORDROOM;
            talkmedianGroup.isCreatrConsumer = false;
            talkmedianGroup.TemGroupType = TemGroupType.RT_NOMAL;

            MediaAudioInfo localmediaAudioInfo = Utils.GetMediaAudioInfo(true, LocalConfig.RunConfig.AudioChannel, LocalConfig.RunConfig.AudioRate, LocalConfig.RunConfig.AudioEncode);
            MediaVideoInfo localmediaVideoInfo = Utils.GetMediaVideoInfo(false, encoding);

            Client.Devices.Interface.DataAccess.INetClient.CreateMediaRoomData(talkmedianGroup, TalkGroupType.TGT_RECORDROOM, localmediaAudioInfo, localmediaVideoInfo);

            return 500;
        }

       
    }
}
