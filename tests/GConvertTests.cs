/*
 * Checks the text conversions: binary strings come high bit first, hex output uses upper-case
 * digits, and hex parsing accepts either case.
 */
using System;
using Xunit;

namespace Ralderel.Utils.Tests
{
    public class GConvertTests
    {
        [Fact]
        public void ToBinStringGivesHighBitFirst()
        {
            Assert.Equal("10100101", GConvert.ToBinString(0xA5));
            // With a width of 3 only the low three bits, 101, are printed.
            Assert.Equal("101", GConvert.ToBinString(0x05, 3));
        }

        [Fact]
        public void ToBinStringRejectsMoreThan8Bits()
        {
            // A byte has only 8 bits, so a width of 9 is out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => GConvert.ToBinString(0x05, 9));
        }

        [Fact]
        public void ToHexStringGivesUpperCaseDigits()
        {
            byte[] data = { 0x01, 0xAB, 0x0C };
            Assert.Equal("0A", GConvert.ToHexString((byte)0x0A));
            Assert.Equal("01AB0C", GConvert.ToHexString(data));
            Assert.Equal("AB0C", GConvert.ToHexString(data, 1, 2));
            // The spaced form puts a space after every byte, including the last.
            Assert.Equal("01 AB 0C ", GConvert.ToHexString(data, 0, 3, true));
        }

        [Fact]
        public void ToByteArrayParsesEvenAndOddStrings()
        {
            Assert.Equal(new byte[] { 0x01, 0xAB }, GConvert.ToByteArray("01ab"));
            // An odd digit count leaves the last digit as a byte of its own, 0x0C.
            Assert.Equal(new byte[] { 0xAB, 0x0C }, GConvert.ToByteArray("ABC"));
        }

        [Fact]
        public void ToByteArrayGivesNullForEmptyAndThrowsOnNonHex()
        {
            // An empty string yields null, not an empty array, and non-hex digits throw
            // FormatException.
            Assert.Null(GConvert.ToByteArray(""));
            Assert.Throws<FormatException>(() => GConvert.ToByteArray("ZZ"));
        }
    }
}
