/*
 * Computes V0 = 100·A0 + 12·A1 + 16·A2 + 172 in wrapping 32-bit arithmetic, built only from shifts
 * and adds, and reports each step to PGXP when CPU tracking is on. Each public entry point first
 * reads its numbered hook slot. A registered hook runs instead of the original body; otherwise the
 * _Orig method is called directly.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2235)]
        public static void STREAM_overhead(CpuContext c, IMemory m)
        {
            // A non-null hook fully replaces the original body, so a hook that wants the default
            // result must call STREAM_overhead_Orig itself.
            var __hook = __HookSlots[2235];
            if (__hook is not null) { __hook(c, m); return; }
            STREAM_overhead_Orig(c, m);
        }

        /// <summary>
        /// Besides V0 this also overwrites A2 with A2&lt;&lt;4, so a caller can't rely on A2
        /// afterwards. For example, A0=1, A1=2 and A2=3 give 100+24+48+172 = 344.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void STREAM_overhead_Orig(CpuContext c, IMemory m)
        {
                                                  // STREAM_overhead+0x0 (80031B6C): sll        v0, a0, 1
            uint __tmp0 = c.A0;
            c.V0 = (c.A0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, __tmp0);
                                                  // STREAM_overhead+0x4 (80031B70): addu       v0, v0, a0
            uint __tmp1 = c.V0;
            uint __tmp2 = c.A0;
            c.V0 = (uint)(__tmp1 + __tmp2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __tmp1, __tmp2);
                                                  // STREAM_overhead+0x8 (80031B74): sll        v0, v0, 3
            uint __tmp3 = c.V0;
            // V0 is 3·A0 from the two steps above; this shift makes it 24·A0, and the add and
            // shift by 2 below bring it to 100·A0.
            c.V0 = (c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, __tmp3);
                                                  // STREAM_overhead+0xC (80031B78): addu       v0, v0, a0
            uint __tmp4 = c.V0;
            uint __tmp5 = c.A0;
            c.V0 = (uint)(__tmp4 + __tmp5);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __tmp4, __tmp5);
                                                  // STREAM_overhead+0x10 (80031B7C): sll        v0, v0, 2
            uint __tmp6 = c.V0;
            c.V0 = (c.V0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __tmp6);
                                                  // STREAM_overhead+0x14 (80031B80): sll        v1, a1, 1
            uint __tmp7 = c.A1;
            c.V1 = (c.A1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, __tmp7);
                                                  // STREAM_overhead+0x18 (80031B84): addu       v1, v1, a1
            uint __tmp8 = c.V1;
            uint __tmp9 = c.A1;
            c.V1 = (uint)(__tmp8 + __tmp9);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, __tmp8, __tmp9);
                                                  // STREAM_overhead+0x1C (80031B88): sll        v1, v1, 2
            uint __tmp10 = c.V1;
            c.V1 = (c.V1 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __tmp10);
                                                  // STREAM_overhead+0x20 (80031B8C): addiu      v1, v1, 172
            uint __tmp11 = c.V1;
            // V1 is 12·A1 at this point. The constant is passed to tracking as a signed 16-bit
            // immediate, as addiu encodes it.
            c.V1 = (uint)(c.V1 + 172);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(172), c.V1, __tmp11);
                                                  // STREAM_overhead+0x24 (80031B90): addu       v0, v0, v1
            uint __tmp12 = c.V0;
            uint __tmp13 = c.V1;
            c.V0 = (uint)(__tmp12 + __tmp13);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __tmp12, __tmp13);
                                                  // STREAM_overhead+0x28 (80031B94): sll        a2, a2, 4
            uint __tmp14 = c.A2;
            // A2 is shifted in place, so the register the caller sees changes to 16·A2.
            c.A2 = (c.A2 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 4, c.A2, __tmp14);
                                                  // STREAM_overhead+0x2C (80031B98): jr         ra
                                                  // STREAM_overhead+0x30 (80031B9C): addu       v0, v0, a2
            uint __tmp15 = c.V0;
            // This add sits in the jump's delay slot, so it runs before the return. Like addu, it
            // wraps modulo 2^32 and never traps on overflow.
            uint __tmp16 = c.A2;
            c.V0 = (uint)(__tmp15 + __tmp16);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, __tmp15, __tmp16);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2236)]
        public static void STREAM_create(CpuContext c, IMemory m)
        {
            // Works like slot 2235: a registered hook replaces STREAM_create_Orig entirely.
            var __hook = __HookSlots[2236];
            if (__hook is not null) { __hook(c, m); return; }
            STREAM_create_Orig(c, m);
        }
    }
}
