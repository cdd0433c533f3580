/*
 * Checks the bit-field routines on small arrays, where bit offsets count upward from the least
 * significant bit of byte 0 and a value's low bit lands at the lowest offset.
 */
using Xunit;

namespace Ralderel.Utils.Tests
{
    public class BSBitsTests
    {
        [Fact]
        public void SetBitsWritesFieldAcrossByteBoundaryAndKeepsOtherBits()
        {
            byte[] dst = { 0x0F, 0xF0 };
            BSBits.BSSetBits(dst, 6, 0x9u, 4);
            // Bits 6 to 9 receive 1, 0, 0, 1, so 0x0F becomes 0x4F and 0xF0 becomes 0xF2, with
            // every other bit kept.
            Assert.Equal(new byte[] { 0x4F, 0xF2 }, dst);
        }

        [Fact]
        public void SetBitsCopiesFromSourceOffsetToDestinationOffset()
        {
            byte[] dst = new byte[2];
            BSBits.BSSetBits(dst, 6, new byte[] { 0xA5 }, 2, 4);
            // Bits 2 to 5 of 0xA5 are 1, 0, 0, 1, the same pattern as above, placed at bits 6 to
            // 9.
            Assert.Equal(new byte[] { 0x40, 0x02 }, dst);
        }

        [Fact]
        public void SetBitsLongerThan32LeavesDestinationUnchanged()
        {
            byte[] dst = new byte[5];
            // The value form takes at most 32 bits, so a count of 33 writes nothing.
            BSBits.BSSetBits(dst, 0, 0xFFFFFFFFu, 33);
            Assert.Equal(new byte[5], dst);
        }

        [Fact]
        public void CmpBitsGivesZeroAndLengthForEqualFields()
        {
            byte[] dst = { 0x40, 0x02 };
            byte[] src = { 0xA5 };
            int matchIndex;
            Assert.Equal(0, BSBits.BSCmpBits(dst, 6, src, 2, 4, out matchIndex));
            // On a full match matchIndex equals the bit count.
            Assert.Equal(4, matchIndex);
            Assert.Equal(0, BSBits.BSCmpBits(dst, 6, src, 2, 4));
        }

        [Fact]
        public void CmpBitsGivesOneAndIndexOfFirstDifferingBit()
        {
            byte[] dst = { 0xA1 };
            byte[] src = { 0xA5 };
            int matchIndex;
            // 0xA1 and 0xA5 differ only in bit 2, so the result is 1 and matchIndex reports 2.
            Assert.Equal(1, BSBits.BSCmpBits(dst, 0, src, 0, 8, out matchIndex));
            Assert.Equal(2, matchIndex);
            Assert.Equal(1, BSBits.BSCmpBits(dst, 0, src, 0, 8));
        }
    }
}
