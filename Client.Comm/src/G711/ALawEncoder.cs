/*
 * Converts 16-bit PCM to G.711 A-law bytes through a 65,536-entry table, which is filled once,
 * when the class is first used, by running LinearToALaw on every short value.
 */
namespace Client.Comm.G711.aLaw
{
    /// <summary>
    /// G.711 A-law 编码：16 位小端 PCM -> 8 位 A-law
    /// </summary>
    public class ALawEncoder
    {
        private static readonly byte[] pcmToALawMap = BuildMap();

        private static byte[] BuildMap()
        {
            byte[] map = new byte[65536];
            for (int i = short.MinValue; i <= short.MaxValue; i++)
            {
                // i & 0xFFFF turns a negative sample into its two's-complement bit pattern, e.g.
                // -1 into 0xFFFF, the same index PcmProcess builds from the bytes FF FF.
                map[i & 0xFFFF] = LinearToALaw((short)i);
            }
            return map;
        }

        /// <summary>
        /// 编码一个采样（ITU-T G.711）
        /// </summary>
        public static byte LinearToALaw(short pcm)
        {
            int sign = (~pcm >> 8) & 0x80;
            int value = pcm;
            if (sign == 0)
            {
                value = -value - 1;
            }
            value >>= 3;
            if (value > 0xFFF) value = 0xFFF;
            int exponent = 0;
            for (int v = value >> 5; v > 0; v >>= 1)
            {
                exponent++;
            }
            int mantissa = exponent == 0 ? (value >> 1) & 0x0F : (value >> exponent) & 0x0F;
            // Example: pcm 1000 gives sign 0x80, value 125, exponent 2 and mantissa 15, so
            // (0x80|0x20|0x0F) ^ 0x55 = 0xFA.
            return (byte)((sign | (exponent << 4) | mantissa) ^ 0x55);
        }

        /// <summary>
        /// 编码 PCM 数据，长度减半；末尾不足一个采样的字节忽略。
        /// </summary>
        public static byte[] PcmProcess(byte[] data)
        {
            byte[] result = new byte[data.Length / 2];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = pcmToALawMap[data[2 * i] | (data[2 * i + 1] << 8)];
            }
            return result;
        }
    }
}
