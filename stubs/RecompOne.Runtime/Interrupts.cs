// Replacement: the console's interrupts. Each poll delivers what is due: the vertical blank at
// 60 Hz and a finished CD read (raised by the disc code with RaiseCd). A line that is raised in
// I_STAT and let through by I_MASK, while the code has interrupts enabled, is taken as the BIOS
// takes it: its handlers run (Bios.TakeInterrupt) on a copy of the registers.
using System.Diagnostics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using BiosKernel = RecompOne.Runtime.Bios.Bios;

namespace RecompOne.Runtime
{
    public static class Interrupts
    {
        public const double VBlankHz = 60.0;
        /// <summary>I_STAT lines: 0 the vertical blank, 2 the CD drive.</summary>
        public const int VBlankLine = 0, CdLine = 2;
        // SR: the current interrupt enable (IEc) and the mask bit of the controller's line (IM2).
        const uint EnableBits = 0x401;

        static readonly Stopwatch clock = Stopwatch.StartNew();
        static long delivered;

        /// <summary>Vertical blanks delivered since the start.</summary>
        public static long VBlanks => delivered;

        /// <summary>Raises the CD drive's interrupt: a command or a sector read is complete. The
        /// game's handler sees it at the next poll.</summary>
        public static void RaiseCd(IMemory m) => (m as PSMemory)?.RaiseInterrupt(CdLine);

        public static void Poll(CpuContext c, IMemory m)
        {
            long due = (long)(clock.Elapsed.TotalSeconds * VBlankHz);
            if (due > delivered)
            {
                delivered = due;
                (m as PSMemory)?.RaiseInterrupt(VBlankLine);
            }
            // The disc drive: a pending read completes, the next sector arrives, callbacks run.
            Sdk.LibCd.OnPoll(c, m);
            // A handler's own polls take nothing: it runs with interrupts disabled.
            if ((c.SR & EnableBits) != EnableBits || BiosKernel.InException) return;
            uint pending = m is PSMemory ps ? ps.PendingInterrupts : m.ReadU32(0x1F801070) & m.ReadU32(0x1F801074);
            if (pending != 0) BiosKernel.TakeInterrupt(c, m);
        }
    }
}
