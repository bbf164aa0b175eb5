/*
 * Holds cmd, token and the same settings properties as GetCompany, without its code and message,
 * all as plain auto-properties. Unset ints stay 0 and unset strings stay null, so a reader cannot
 * tell them apart from values set to zero or left empty on purpose.
 */
namespace Client.IXTATEC.DeviceConf.Model
{
    public class SetCompany
    {
        public int cmd { get; set; }

        public long token { get; set; }

        public int BRT { get; set; }

        public int BootAudioEnble { get; set; }

        public int ChimeEnable { get; set; }

        public int CloseScreen { get; set; }

        public int ExtraRecTime { get; set; }

        public int PreRecTime { get; set; }

        public int PTT { get; set; }

        public int HeadsetLinkage { get; set; }

        public int KeyVoiceEnable { get; set; }

        public string SerialNumber { get; set; }

        public string UserId { get; set; }

        public string UserName { get; set; }

        public string UnitId { get; set; }

        public string UnitName { get; set; }

        public string ScreenPsk { get; set; }
    }
}
