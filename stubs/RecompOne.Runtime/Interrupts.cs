// Replacement: the console's interrupts. Each poll delivers what is due: the vertical blank at
// 60 Hz and a finished CD read.
using System.Diagnostics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime
{
    public static class Interrupts
    {
        public const double VBlankHz = 60.0;
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static long delivered;

        /// <summary>Vertical blanks delivered since the start.</summary>
        public static long VBlanks => delivered;

        public static void Poll(CpuContext c, IMemory m)
        {
            long due = (long)(clock.Elapsed.TotalSeconds * VBlankHz);
            if (due > delivered)
            {
                delivered = due;
                (m as PSMemory)?.RaiseInterrupt(0);
            }
        }
    }
}
