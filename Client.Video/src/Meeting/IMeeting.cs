/*
 * Contract for a closable meeting view that raises close and status events.
 */
using System.Windows.Forms;

namespace Client.Video.Meeting
{
    public delegate void UcCloseDelegate(object obj);
    public interface IMeeting
    {
        event UcCloseDelegate OnUcClose;
        void UcClose();
        event UcCloseDelegate OnUcStatus;
    }
}
