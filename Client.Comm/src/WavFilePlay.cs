/*
 * Plays a wav file once, without blocking the caller, building a new SoundPlayer from the path
 * given at construction on every StartPlay call.
 */
using System;
using System.Media;

namespace Client.Comm
{
    /// <summary>
    /// 播放 wav 提示音（报警声）
    /// </summary>
    public class WavFilePlay
    {
        private string wavFile;

        public WavFilePlay(string wavFile)
        {
            this.wavFile = wavFile;
        }

        /// <summary>
        /// 异步播放一次；文件不存在或无法播放时写日志。
        /// </summary>
        public void StartPlay()
        {
            try
            {
                SoundPlayer player = new SoundPlayer(wavFile);
                player.Play();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a missing or unplayable file never stops
                // the caller.
                LogManager.WriteErrorLog("WavFilePlay " + wavFile + ":" + ex.Message);
            }
        }
    }
}
