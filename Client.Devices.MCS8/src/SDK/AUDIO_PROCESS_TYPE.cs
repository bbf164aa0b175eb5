namespace Client.Devices.MCS8.SDK
{
    /// <summary>
    /// Processing kinds for MCS8_AUDIO_PROCESS_API_CreateInstance(Aec); the values are those of
    /// mcs8_audio_process.e_AUDIO_DATA_TYPE (PcmPlayer passes 4099 for noise suppression and 4097
    /// for AGC).
    /// </summary>
    public enum AUDIO_PROCESS_TYPE
    {
        AUDIO_PROCESS_TYPE_AGC = mcs8_audio_process.e_AUDIO_DATA_TYPE.e_AUDIO_DATA_TYPE_AGC,
        AUDIO_PROCESS_TYPE_RN = mcs8_audio_process.e_AUDIO_DATA_TYPE.e_AUDIO_DATA_TYPE_NSX,
        AUDIO_PROCESS_TYPE_AEC = mcs8_audio_process.e_AUDIO_DATA_TYPE.e_AUDIO_DATA_TYPE_AEC,
        AUDIO_PROCESS_TYPE_VAD = mcs8_audio_process.e_AUDIO_DATA_TYPE.e_AUDIO_DATA_TYPE_VAD,
    }
}
