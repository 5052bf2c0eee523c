// Replacement: VSync, on the vertical blanks that Interrupts counts (60 Hz). While it waits it
// polls the interrupts, so the game's vertical-blank handlers and callbacks run, and refreshes
// the pad buffers each blank.
using System.Threading;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk
{
    public static class LibEtc
    {
        // The blank count when VSync last returned.
        static long lastReturn;

        /// <summary>VSync(mode). mode &lt; 0: returns the blanks since the start, without waiting.
        /// mode 0: waits for the next blank. mode n &gt; 0: waits n blanks. Modes 0 and n return the
        /// blanks since the previous VSync returned.</summary>
        public static void VSync(CpuContext c, IMemory m)
        {
            int mode = (int)c.A0;
            long now = Interrupts.VBlanks;
            if (mode < 0)
            {
                if (Log.SdkOn) Log.Sdk($"VSync {mode} = {now}");
                c.V0 = (uint)now;
                return;
            }
            long target = now + (mode == 0 ? 1 : mode);
            WaitUntil(c, m, target);
            now = Interrupts.VBlanks;
            long elapsed = now - lastReturn;
            lastReturn = now;
            if (Log.SdkOn) Log.Sdk($"VSync {mode}: {elapsed} blanks since the last call");
            c.V0 = (uint)elapsed;
        }

        /// <summary>Polls the interrupts until <see cref="Interrupts.VBlanks"/> reaches
        /// <paramref name="target"/>. Handlers that run meanwhile leave the caller's registers as they were.</summary>
        static void WaitUntil(CpuContext c, IMemory m, long target)
        {
            var saved = c.Clone();
            while (true)
            {
                LibPad.Refresh(m);
                Interrupts.Poll(c, m);
                if (Interrupts.VBlanks >= target) break;
                Thread.Sleep(1);
            }
            c.CopyFrom(saved);
        }
    }
}
