/*
 * Packs two bit fields and their LRC into a three-byte frame, prints it, parses the hex back to
 * compare bits, and round-trips byte 0 through a port.
 */
using System;

namespace Ralderel.Utils.Example
{
    public static class Program
    {
        public static void Main()
        {
            // Pack a 4-bit address and a 12-bit value into a frame, then append its LRC.
            byte[] frame = new byte[3];
            BSBits.BSSetBits(frame, 0, 0x5u, 4);
            // Offsets count up from the low bit of byte 0, so the two fields give bytes 0x75 and
            // 0x2A.
            BSBits.BSSetBits(frame, 4, 0x2A7u, 12);
            frame[2] = GCalculator.CalculateLRC(frame, 2);

            string hex = GConvert.ToHexString(frame, 0, frame.Length, true);
            Console.WriteLine("frame: " + hex);
            Console.WriteLine("first byte: " + GConvert.ToBinString(frame[0]));

            // Spaces are stripped because the spaced form writes one after every byte.
            byte[] parsed = GConvert.ToByteArray(hex.Replace(" ", ""));
            Console.WriteLine("parsed back equal: " + (BSBits.BSCmpBits(parsed, 0, frame, 0, frame.Length * 8) == 0));

            ParallelPort.Write(0x378, frame[0]);
            Console.WriteLine("port 0x378 reads back: " + GConvert.ToHexString((byte)ParallelPort.Read(0x378)));
        }
    }
}
