// Stand-in for the AForge.Video.DirectShow namespace (AForge.NET, not on NuGet). DirectShow is
// Windows-only COM and there is no camera here: FilterInfoCollection finds no device, and a
// VideoCaptureDevice reports through VideoSourceError that it cannot be opened.
using System;
using System.Collections.Generic;
using System.Drawing;
using AForge.Video;

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        /// <summary>DirectShow's CLSID_VideoInputDeviceCategory.</summary>
        public static readonly Guid VideoInputDevice = new Guid(0x860BB310, 0x5D01, 0x11D0, 0xBD, 0x3B, 0x00, 0xA0, 0xC9, 0x11, 0xCE, 0x86);
    }

    public class FilterInfo
    {
        public FilterInfo(string monikerString, string name) { MonikerString = monikerString; Name = name; }
        public string MonikerString { get; }
        public string Name { get; }
    }

    public class FilterInfoCollection : List<FilterInfo>
    {
        /// <summary>Lists the devices of a DirectShow category; without DirectShow the list stays empty.</summary>
        public FilterInfoCollection(Guid category) { }
    }

    public class VideoCapabilities
    {
        public VideoCapabilities(Size frameSize) { FrameSize = frameSize; }
        public Size FrameSize { get; }
    }

    public class VideoCaptureDevice
    {
        public VideoCaptureDevice(string deviceMoniker) { Source = deviceMoniker; }

        public event NewFrameEventHandler NewFrame;
        public event VideoSourceErrorEventHandler VideoSourceError;

        public string Source { get; }
        public VideoCapabilities[] VideoCapabilities { get; } = new VideoCapabilities[0];
        public VideoCapabilities VideoResolution { get; set; }

        public void Start()
        {
            VideoSourceError?.Invoke(this, new VideoSourceErrorEventArgs("Cannot open video device " + Source + ": DirectShow is not available"));
        }

        public void Stop() { }
        public void WaitForStop() { }
    }
}
