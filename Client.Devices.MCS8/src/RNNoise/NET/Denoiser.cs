/*
 * Wraps a native RNNoise state in a disposable object. The constructor creates that state with
 * IntPtr.Zero as the model argument and allocates two 480-sample float buffers, which is the
 * RNNoise frame size.
 */
using System;

namespace RNNoise.NET
{
    public class Denoiser : IDisposable
    {
        private IntPtr state;

        private float[] processingBuffer;
        private int processingBufferDataStart;

        private float[] processedData;
        private int processedDataRemaining;

        public Denoiser()
        {
            this.state = Native.rnnoise_create(IntPtr.Zero);
            this.processingBuffer = new float[480];
            this.processedData = new float[480];
        }

        public void Dispose()
        {
            // Zeroing the handle makes a second Dispose skip the native destroy.
            if (this.state != IntPtr.Zero)
            {
                Native.rnnoise_destroy(this.state);
                this.state = IntPtr.Zero;
            }

            this.processingBuffer = null;
        }
    }
}
