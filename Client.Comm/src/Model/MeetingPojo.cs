/*
 * Enumerations for member entry or exit and for why a meeting call-out failed.
 */
namespace Client.Comm.Model
{
    /// <summary>
    /// 进入_OnEnter and 离开_OnLeave are aliases of In (1) and Out (2), and none is 0.
    /// </summary>
    public enum inOrOut {none,In, Out, 进入_OnEnter = In, 离开_OnLeave = Out }

    /// <summary>
    /// 会议呼出失败原因
    /// </summary>
    public enum MeetingOutStatus { DevBusy, DevRefuse, NoAnswer ,ALarming, byMemberExitAction, meetingOutByTimeout, meetingOutByAdminAction }
}
