/*
 * Writes two port addresses and reads each back, then expects the system directory to hold a
 * byte-for-byte copy of the DLL embedded as a manifest resource.
 */
using System.IO;
using Xunit;

namespace Ralderel.Utils.Tests
{
    public class ParallelPortTests
    {
        [Fact]
        public void WriteThenReadGivesBackEachRegister()
        {
            ParallelPort.Write(0x378, 0x5A);
            ParallelPort.Write(0x37A, 0x0C);
            // Each address keeps its own value.
            Assert.Equal(0x5A, ParallelPort.Read(0x378));
            Assert.Equal(0x0C, ParallelPort.Read(0x37A));

            MemoryStream resource = new MemoryStream();
            typeof(ParallelPort).Assembly.GetManifestResourceStream("Ralderel.Utils.Resources.inpout32.dll").CopyTo(resource);
            Assert.Equal(resource.ToArray(), File.ReadAllBytes(System.Environment.SystemDirectory + "\\inpout32.dll"));
        }
    }
}
