namespace Ralderel.Utils
{
    public class GCalculator
    {
        /// <summary>
        /// 计算LRC校验和
        /// </summary>
        /// <param name="data"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        static public byte CalculateLRC(byte[] data, int len)
        {
            return GCalculator.CalculateLRC(data, 0, len);
        }

        /// <summary>
        /// 计算LRC校验和
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        static public byte CalculateLRC(byte[] data, int offset, int len)
        {
            byte LRC = 0;
            for (int i = offset; i < (offset + len); i++)
            {
                // Wraps modulo 256 in the default unchecked context.
                LRC += data[i];
            }
            // Two's complement negation, so the data bytes plus the LRC sum to 0 mod 256; e.g.
            // 0x01+0x02=0x03 gives 0xFD.
            LRC = (byte)((LRC ^ 0xFF) + 1);
            return LRC;
        }
    }

}
