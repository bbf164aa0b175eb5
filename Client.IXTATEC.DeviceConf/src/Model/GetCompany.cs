/*
 * Holds a device settings record along with a code and a message, as plain auto-properties with no
 * logic. SetCompany has the same settings properties plus cmd and token, but it lacks code and
 * message. Copying values between the two means matching each same-named property and leaving
 * those two out.
 */
namespace Client.IXTATEC.DeviceConf.Model
{
    public class GetCompany
    {
        public int code { get; set; }

        public int cmd { get; set; }

        public long token { get; set; }

        public string message { get; set; }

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
