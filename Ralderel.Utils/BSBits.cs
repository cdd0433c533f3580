/*
 * Reads, writes and compares runs of bits in byte arrays, numbering bits least significant first:
 * bit position n is bit n%8 of byte n/8. Each method tracks a byte index and bit shift per array
 * and moves to the next byte when the shift reaches 8, so a run may start at any bit and cross
 * byte boundaries.
 */
namespace Ralderel.Utils
{
    public static class BSBits
    {
        /// <summary>
        /// 设置一个dst[index]开始len个bit为src的值
        /// </summary>
        /// <param name="dst"></param>
        /// <param name="index"></param>
        /// <param name="src"></param>
        /// <param name="len"></param>
        public static void BSSetBits(byte[] dst, int index, uint src, int len)
        {
            // A uint holds only 32 bits, so a longer run returns with dst unchanged.
            if (len > 32) return;

            int i;
            // Splits the start position, e.g. index 13 starts at bit 5 of dst[1].
            int bsIndex = index / 8;
            int bsSft = index % 8;

            for (i = 0; i < len; i++)
            {
                // Clears the target bit and ORs in bit i of src, leaving other bits intact; e.g.
                // index 6, len 4 puts src bits 0-1 into dst[0] bits 6-7 and bits 2-3 into dst[1]
                // bits 0-1.
                dst[bsIndex] = (byte)((dst[bsIndex] & ~(1 << bsSft)) | (byte)((src >> i & 1) << bsSft));
                bsSft++;
                if (bsSft == 8)
                {
                    bsSft = 0;
                    bsIndex++;
                }
            }
        }

        public static void BSSetBits(byte[] dst, int dstIndex, byte[] src, int srcIndex, int len)
        {
            int i;
            int bsDstIndex = dstIndex / 8;
            int bsSrcIndex = srcIndex / 8;
            int bsDstSft = dstIndex % 8;
            int bsSrcSft = srcIndex % 8;

            for (i = 0; i < len; i++)
            {
                // Same clear-then-OR step, with the source bit read at its own position, so source
                // and destination alignments may differ.
                dst[bsDstIndex] = (byte)(dst[bsDstIndex] & (~(1 << bsDstSft)) | (((src[bsSrcIndex] >> bsSrcSft) & 1) << bsDstSft));
                bsDstSft++;
                bsSrcSft++;
                if (bsDstSft == 8)
                {
                    bsDstSft = 0;
                    bsDstIndex++;
                }

                if (bsSrcSft == 8)
                {
                    bsSrcSft = 0;
                    bsSrcIndex++;
                }
            }
        }

        public static int BSCmpBits(byte[] dst, int dstIndex, byte[] src, int srcIndex, int len)
        {
            int matchIndex = 0;
            return BSCmpBits(dst, dstIndex, src, srcIndex, len, out matchIndex);
        }

        public static int BSCmpBits(byte[] dst, int dstIndex, byte[] src, int srcIndex, int len, out int matchIndex)
        {
            int i;
            int bsDstIndex = dstIndex / 8;
            int bsSrcIndex = srcIndex / 8;
            int bsDstSft = dstIndex % 8;
            int bsSrcSft = srcIndex % 8;

            // Stays len when every bit matches, including len 0.
            matchIndex = len;
            for (i = 0; i < len; i++)
            {
                if ((byte)((dst[bsDstIndex] >> bsDstSft) & 1) != (byte)((src[bsSrcIndex] >> bsSrcSft) & 1))
                {
                    // Offset within the run of the first differing bit, e.g. 3 when bits 0-2
                    // match; 1 means a mismatch, 0 below means all equal.
                    matchIndex = i;
                    return 1;
                }
                bsDstSft++;
                bsSrcSft++;
                if (bsDstSft == 8)
                {
                    bsDstSft = 0;
                    bsDstIndex++;
                }

                if (bsSrcSft == 8)
                {
                    bsSrcSft = 0;
                    bsSrcIndex++;
                }
            }
            return 0;
        }
    }
}
