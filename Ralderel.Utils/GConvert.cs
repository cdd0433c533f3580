/*
 * Formats bytes as binary or uppercase hex text and parses hex text back into bytes. The array hex
 * formatters walk data[offset..offset+len-1] and build each byte's two digits through the
 * single-byte ToHexString, while ToByteArray reads such text without separators back into bytes.
 */
using System;
using System.Text;

namespace Ralderel.Utils
{
    public static class GConvert
    {
        /// <summary>
        /// 将一个8位bit值转化为高位在左边的二进制字符串
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string ToBinString(byte number)
        {
            return GConvert.ToBinString(number, 8);
        }

        /// <summary>
        /// 将指定bit长度的bit值转化为高位在左边的二进制字符串
        /// </summary>
        /// <param name="number"></param>
        /// <param name="bitCount"></param>
        /// <returns></returns>
        public static string ToBinString(byte number, int bitCount)
        {
            // A byte has at most 8 bits; a bitCount of 0 or less skips the loop and yields an
            // empty string.
            if (bitCount > 8)
            {
                throw new ArgumentOutOfRangeException(" bit count must be less than 8.");
            }

            StringBuilder strb = new StringBuilder();

            byte mask = 0x01;
            for (int i = 0; i < bitCount; i++)
            {
                byte nowbit = (byte)(number & mask);
                // Each lower bit is inserted before those already written, so the highest taken
                // bit ends up leftmost; e.g. 5 with bitCount 4 gives "0101".
                strb.Insert(0, nowbit.ToString());
                number = (byte)(number >> 1);
            }
            return strb.ToString();
        }

        /// <summary>
        /// 返回一个byte两位16进制大写字符串.
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static string ToHexString(byte b)
        {
            // Lowercase two-digit form then uppercased, e.g. 10 gives "0A".
            return b.ToString("x2").ToUpper();
        }

        /// <summary>
        /// 返回一个byte数组的16进制大写字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string ToHexString(byte[] data)
        {
            return GConvert.ToHexString(data, 0, data.Length, false);
        }

        public static string ToHexString(byte[] data, int offset, int len)
        {
            return GConvert.ToHexString(data, offset, len, false);
        }

        public static string ToHexString(byte[] data, int offset, int len, bool space)
        {
            StringBuilder strb = new StringBuilder();

            for (int i = offset; i < (offset + len); i++)
            {
                strb.Append(ToHexString(data[i]));
                if (space)
                {
                    // The space follows every byte including the last, e.g. "0A 1F ".
                    strb.Append(' ');
                }
            }
            return strb.ToString();
        }

        /// <summary>
        /// 将一个十六进制字符串变为字节数组
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public static byte[] ToByteArray(string hexString)
        {
            if (hexString.Length == 0)
            {
                // Empty input gives null rather than an empty array.
                return null;
            }

            int count = hexString.Length;
            StringBuilder stb;
            if (hexString.Length % 2 != 0)
            {
                count++;
                stb = new StringBuilder(hexString);
                // An odd-length string gets '0' inserted before its last digit: the last char is
                // copied to the end, then its old slot becomes '0', so "ABC" becomes "AB0C" and
                // parses to {0xAB, 0x0C}.
                stb.Append(stb[hexString.Length - 1]);
                stb[hexString.Length - 1] = '0';

                hexString = stb.ToString();
            }

            byte[] data = new byte[count / 2];
            string hexByte = "";

            for (int i = 0; i < count; i += 2)
            {
                hexByte = hexString.Substring(i, 2);
                // Each two-character slice is parsed as base 16; a non-hex character makes
                // Convert.ToByte throw.
                data[i / 2] = System.Convert.ToByte(hexByte, 16);
            }

            return data;
        }
    }
}
