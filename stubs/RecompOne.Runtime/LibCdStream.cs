// Replacement: the CD stream library (libcd's St* calls) that feeds the movies. StSetRing gives a
// ring of sector slots in guest memory; while it is set, a reading drive moves each movie sector
// into it at the polls (its 32-byte header to the slot's header entry, its other 2016 bytes to the
// slot's data), a frame's sectors in consecutive slots. StGetNext hands out whole frames in order.
using RecompOne.Runtime.Cdrom;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk
{
    public static class LibCdStream
    {
        static CdController Drive(IMemory m) => CdController.For(m);

        /// <summary>void StSetRing(u_long *ring_addr, u_long ring_size): the ring, ring_size sectors long.</summary>
        public static void StSetRing(CpuContext c, IMemory m)
        {
            Log.Cd($"StSetRing 0x{c.A0:X8} {c.A1} sectors");
            Drive(m).SetRing(c.A0, (int)c.A1);
        }

        /// <summary>void StUnSetRing(void): sectors no longer go into a ring.</summary>
        public static void StUnSetRing(CpuContext c, IMemory m)
        {
            Log.Cd("StUnSetRing");
            Drive(m).UnsetRing();
        }

        /// <summary>void StClearRing(void): every slot freed.</summary>
        public static void StClearRing(CpuContext c, IMemory m)
        {
            Log.Cd("StClearRing");
            Drive(m).ClearRing();
        }

        /// <summary>void StSetStream(u_long mode, u_long start_frame, u_long end_frame,
        /// void (*func1)(), void (*func2)()): the frames taken, func1 told when a frame is whole,
        /// func2 (the fifth argument, at SP+16) when the end frame is passed.</summary>
        public static void StSetStream(CpuContext c, IMemory m)
        {
            uint func2 = Guest.Arg(c, m, 4);
            Log.Cd($"StSetStream mode={c.A0} frames {c.A1}..{c.A2} func1=0x{c.A3:X8} func2=0x{func2:X8}");
            Drive(m).SetStream(c.A1, c.A2, c.A3, func2);
        }

        /// <summary>void StSetMask(u_long mask, u_long start, u_long end): a nonzero mask stops the ring filling.</summary>
        public static void StSetMask(CpuContext c, IMemory m)
        {
            Log.Cd($"StSetMask {c.A0} frames {c.A1}..{c.A2}");
            Drive(m).SetMask(c.A0, c.A1, c.A2);
        }

        /// <summary>u_long StGetNext(u_long **addr, u_long **header): 0 with the next whole frame's
        /// data and header addresses stored through addr and header; 1 when no frame is ready.</summary>
        public static void StGetNext(CpuContext c, IMemory m)
        {
            if (Drive(m).GetNext(out uint data, out uint header))
            {
                m.WriteU32(c.A0, data);
                m.WriteU32(c.A1, header);
                c.V0 = 0;
                Log.Cd($"StGetNext -> data 0x{data:X8} header 0x{header:X8}");
            }
            else
            {
                c.V0 = 1;
                Log.Cd("StGetNext -> none");
            }
        }

        /// <summary>u_long StFreeRing(u_long *base): frees the frame whose data starts at base; 0, or 1 when none does.</summary>
        public static void StFreeRing(CpuContext c, IMemory m)
        {
            c.V0 = Drive(m).FreeRing(c.A0) ? 0u : 1u;
            Log.Cd($"StFreeRing 0x{c.A0:X8} -> {c.V0}");
        }
    }
}
