using System;
using System.Runtime.InteropServices;

namespace CommonTypesParms
{
    /// <summary>
    /// Sequential layout keeps the field order identical to the native structure that
    /// GlobalMemoryStatus fills. Its six figures are SIZE_T, so they are pointer-sized.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MEMORYSTATUS
    {
        public int dwLength; //sizeof(MEMORYSTATUS)
        public int dwMemoryLoad; //load on memory mgr as a percentage 0->100
        public UIntPtr dwTotalPhys;
        public UIntPtr dwAvailPhys;
        public UIntPtr dwTotalPageFile;
        public UIntPtr dwAvailPageFile;
        public UIntPtr dwTotalVirtual;
        public UIntPtr dwAvailVirtual;
    }

    /// <summary>
    /// Summary description for Memory.
    /// </summary>
    public class Memory
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern void GlobalMemoryStatus(ref MEMORYSTATUS lpBuffer);


        public static void ForceGarbageCollection()
        {
            MEMORYSTATUS MemStatus = new MEMORYSTATUS();

            GlobalMemoryStatus(ref MemStatus);

            GC.Collect();

            // Passing true makes the runtime collect and wait before it returns the heap size,
            // which backs up the Collect call above.
            GC.GetTotalMemory(true);


            GlobalMemoryStatus(ref MemStatus);
        }
    }
}
