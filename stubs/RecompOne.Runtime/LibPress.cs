// Stand-in for the MDEC (the movie decoder is not rebuilt): DecDCTin takes the compressed data
// and is done at once; DecDCTout gives back a black image (all zero) of the size asked for and,
// the transfer being over, runs the callback set by DecDCToutCallback. The movie code runs
// through its frames and shows black.
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk
{
    public static class LibPress
    {
        static uint outCallback;

        /// <summary>DecDCTin(u_long *buf, int mode): the data is taken (and not decoded).</summary>
        public static void DecDCTin(CpuContext c, IMemory m)
        {
            if (Log.SdkOn) Log.Sdk($"DecDCTin 0x{c.A0:X8} mode={(int)c.A1}");
        }

        /// <summary>DecDCTinSync(mode): never busy, so 0 in both modes.</summary>
        public static void DecDCTinSync(CpuContext c, IMemory m)
        {
            if (Log.SdkOn) Log.Sdk($"DecDCTinSync {(int)c.A0} = 0");
            c.V0 = 0;
        }

        /// <summary>DecDCTout(u_long *buf, int size): <paramref name="size"/> words of black, then the
        /// out callback (if any) runs, as when the transfer ends.</summary>
        public static void DecDCTout(CpuContext c, IMemory m)
        {
            uint buf = c.A0;
            long bytes = Math.Max(0, (int)c.A1) * 4L;
            if (Log.SdkOn) Log.Sdk($"DecDCTout 0x{buf:X8} {(int)c.A1} words, callback 0x{outCallback:X8}");
            uint start = buf & (PSMemory.RamSize - 1);
            bytes = Math.Min(bytes, PSMemory.RamSize - start);
            for (uint i = 0; i < bytes; i += 4) m.WriteU32(buf + i, 0);
            if (outCallback != 0)
            {
                // The callback runs as an interrupt handler would: on its own copy of the registers.
                Dispatcher.Call(c.Clone(), m, outCallback);
            }
        }

        /// <summary>DecDCToutCallback(func): sets the callback (0 removes it) and returns the one before.</summary>
        public static void DecDCToutCallback(CpuContext c, IMemory m)
        {
            if (Log.SdkOn) Log.Sdk($"DecDCToutCallback 0x{c.A0:X8}");
            uint previous = outCallback;
            outCallback = c.A0;
            c.V0 = previous;
        }
    }
}
