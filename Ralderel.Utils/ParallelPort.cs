/*
 * Exposes the native Inp32 and Out32 entry points as Read and Write; the static constructor runs
 * before either call and first puts the library in the system directory from an embedded resource.
 */
using System;

namespace Ralderel.Utils
{
    public class ParallelPort
    {
        [System.Runtime.InteropServices.DllImport("inpout32.dll", EntryPoint = "Inp32")]
        public static extern int Read(Int32 adress);

        [System.Runtime.InteropServices.DllImport("inpout32.dll", EntryPoint = "Out32")]
        public static extern void Write(Int32 adress, Int32 value);

        static ParallelPort()
        {
            string path = System.Environment.SystemDirectory + "\\inpout32.dll";
            // An existing file is kept as is, so copying and registering happen only when it is
            // missing.
            if (System.IO.File.Exists(path)) return;

            System.IO.Stream st = typeof(ParallelPort).Assembly.GetManifestResourceStream("Ralderel.Utils.Resources.inpout32.dll");
            using (System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                Int32 b = 0;
                // Rewinds the resource, then copies it byte by byte until ReadByte returns -1.
                st.Position = 0;
                while ((b = st.ReadByte()) != -1)
                {
                    fs.WriteByte((byte)b);
                }
                fs.Flush();
            }
            
            {
                string com = System.Environment.SystemDirectory + "\\regsvr32.exe";
                // Registration runs silently with /s and is not awaited.
                System.Diagnostics.Process.Start(com, "/s " + path);
            }
        }
    }
}
