/*
 * Checks the LRC, where 0xF2 is the two's complement of the byte sum 0x0E, for a frame at index 0
 * and one at an offset.
 */
using Xunit;

namespace Ralderel.Utils.Tests
{
    public class GCalculatorTests
    {
        [Fact]
        public void CalculateLRCOfFrame()
        {
            byte[] frame = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x0A };
            Assert.Equal(0xF2, GCalculator.CalculateLRC(frame, frame.Length));
        }

        [Fact]
        public void CalculateLRCOfFrameInsideLargerBuffer()
        {
            byte[] buffer = { 0xFF, 0x01, 0x03, 0x00, 0x00, 0x00, 0x0A, 0xFF };
            Assert.Equal(0xF2, GCalculator.CalculateLRC(buffer, 1, 6));
        }
    }
}
