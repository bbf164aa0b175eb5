// Stand-in for OpenH264Lib.Encoder (the OpenH264Lib.NET wrapper, a mixed-mode assembly that loads the
// Windows openh264 DLL; not on NuGet and not loadable under Mono). It keeps the DLL path and the
// Setup values; there is no H.264 encoder here, so Encode reports that it cannot encode.
using System;
using System.Drawing;

namespace OpenH264Lib
{
    public class Encoder
    {
        public delegate void OnEncodeCallback(byte[] data, int length, FrameType frameType);

        public enum FrameType { Invalid, IDR, I, P, Skip, IPMixed }

        private OnEncodeCallback onEncode;

        public Encoder(string dllName) { DllName = dllName; }

        public string DllName { get; }
        public int Width { get; private set; }
        public int Height { get; private set; }

        public int Setup(int width, int height, int bitrate, float fps, float keyFrameInterval, OnEncodeCallback onEncode)
        {
            Width = width;
            Height = height;
            this.onEncode = onEncode;
            return 0;
        }

        public int Encode(Bitmap bmp, float timestamp)
        {
            throw new NotSupportedException("No H.264 encoder is available (" + DllName + " cannot be loaded here).");
        }
    }
}
