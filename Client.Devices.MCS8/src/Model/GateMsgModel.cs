/*
 * Generic reply envelope with an integer error code, a message text and an untyped data payload
 * that the caller must interpret.
 */
using Client.Comm;
using Client.Comm.Model;
using Client.Devices.MCS8.LocalMedia;
using System.Drawing.Imaging;
using AForge.Video.DirectShow;
using NAudio;
using NAudio.Wave;
using Client.Devices.MCS8.SDK;
using Client.Comm.G711.aLaw;
using NAudio.CoreAudioApi;
using Client.Devices.MCS8;

namespace Client.Devices.MCS8.Model
{
    public class GateMsgModel
    {
        public int error { get; set; }
        public string message { get; set; }
        public object data { get; set; }
    }
}
