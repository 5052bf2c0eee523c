/*
 * Runs three routines of the nfs4_nfs4 class against an emulated MIPS register context and memory:
 * two pad callback bodies and the public entry of _padStartCom. Each public entry first checks its
 * numbered slot in __HookSlots and, when a delegate is installed there, runs that delegate instead
 * of the _Orig body. The bodies work only through CpuContext registers and PSMemory words at fixed
 * offsets from one shared base constant, so they exchange state with other routines through those
 * memory cells. Every register step is also mirrored to PgxpCpu when Pgxp.CpuTracking is on, using
 * the MIPS register numbers of the fields it touches (1 At, 2 V0, 3 V1, 4 A0, 29 SP, 31 RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2394)]
        public static void _padVbCallback1(CpuContext c, IMemory m)
        {
            // The index 2394 matches the HookSlot attribute above, and the slot is read on every
            // call.
            var hook = __HookSlots[2394];
            // A non-null delegate fully replaces _padVbCallback1_Orig, and the early return keeps
            // the body from also running for that call.
            if (hook != null) { hook(c, m); return; }
            _padVbCallback1_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padVbCallback1_Orig(CpuContext c, IMemory m)
        {
            // The explicit cast throws InvalidCastException when m is not a PSMemory.
            var mem = (PSMemory)m;
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // V1 becomes a pointer read from base-28728, and the two status words tested below sit
            // at that pointer's offsets +4 and +0.
            c.V1 = mem.ReadU32(c.V1 - 28728);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 28728, c.V1);
            // Opens a 24-byte frame and saves RA at SP+16 because the Dispatcher.Call below
            // overwrites c.RA. The epilogue restores RA and pops the frame on every path.
            uint startSP = c.SP;
            c.SP -= 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, startSP);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.V0 = mem.ReadU32(c.V1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
            uint prev = c.V0;
            // Only bit 0 of the word at +4 matters. If it is clear, the routine returns 0 without
            // reading the word at +0.
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, prev);
            if (c.V0 == 0)
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                // This is the second gate, bit 0 of the word at the pointer itself. Both bits must
                // be set before the function pointer is looked at.
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                prev = c.V0;
                c.V0 = c.V0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, prev);
                if (c.V0 == 0)
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
                else
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    c.V0 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Loads a function pointer from base-28784. A zero value skips the call, but
                    // the result is still set to 1, so V0 = 1 means both bits were set, not that a
                    // call took place.
                    c.V0 = mem.ReadU32(c.V0 - 28784);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28784, c.V0);
                    if (c.V0 != 0)
                    {
                        // RA is given the fixed return address the callee sees before the indirect
                        // call through Dispatcher.
                        c.RA = 2148553800;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            // The epilogue restores RA from the frame and pops 24 bytes, leaving V0 as the 0 or 1
            // chosen above.
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint endSP = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, endSP);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2395)]
        public static void _padVbCallback0(CpuContext c, IMemory m)
        {
            // The index 2395 matches the HookSlot attribute. A non-null delegate replaces
            // _padVbCallback0_Orig entirely.
            var hook = __HookSlots[2395];
            if (hook != null) { hook(c, m); return; }
            _padVbCallback0_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padVbCallback0_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Uses a 24-byte frame with RA saved at SP+16, since _padInitSioMode, _padSioMain and
            // Dispatcher.Call below all reassign c.RA.
            uint startSP = c.SP;
            c.SP -= 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, startSP);
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 28744);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 28744, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.At = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Unconditionally stores 1 into the word at base-28720, before any of the checks
            // below.
            mem.WriteU32(c.At - 28720, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 28720, c.V0);
            uint prev;
            // When the word at base-28744 is non-zero, the counter at 2148859904-26424 is
            // incremented only while it is below 150 as a signed int, so it saturates: 149 becomes
            // 150 and is written back, and 150 stays 150. Both branches compute V1+1, but only the
            // below-limit branch stores it.
            if (c.V1 != 0)
            {
                c.A0 = 2148859904;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                prev = c.A0;
                c.A0 = c.A0 - 26424;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-26424), c.A0, prev);
                c.V1 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                prev = c.V1;
                c.V0 = ((int)(c.V1) < 150) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)150, c.V0, prev);
                if (c.V0 == 0)
                {
                    prev = c.V1;
                    c.V0 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, prev);
                }
                else
                {
                    prev = c.V1;
                    c.V0 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, prev);
                    mem.WriteU32(c.A0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                }
            }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 28740);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28740, c.V0);
            // This is the same saturating counter logic, but at offset -26420 and gated the other
            // way: it advances only when the word at base-28740 is zero.
            if (c.V0 == 0)
            {
                c.A0 = 2148859904;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                prev = c.A0;
                c.A0 = c.A0 - 26420;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-26420), c.A0, prev);
                c.V1 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                prev = c.V1;
                c.V0 = ((int)(c.V1) < 150) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)150, c.V0, prev);
                if (c.V0 == 0)
                {
                    prev = c.V1;
                    c.V0 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, prev);
                }
                else
                {
                    prev = c.V1;
                    c.V0 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, prev);
                    mem.WriteU32(c.A0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                }
            }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 28768);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28768, c.V0);
            uint lhs, rhs;
            // The remaining work runs only when the word at base-28768 is non-zero. It compares
            // the value at -28740 with the one at -28744 as signed ints and does the SIO setup
            // only when -28740 is not less than -28744.
            if (c.V0 != 0)
            {
                c.V1 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 28744);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 28744, c.V1);
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 28740);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28740, c.V0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                if (c.V0 != 0)
                {
                    prev = c.V1;
                    c.A0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 4, c.A0, prev);
                }
                else
                {
                    prev = c.V1;
                    c.A0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 4, c.A0, prev);
                    // Builds a record address from the index in V1. (V1<<4)-V1 is 15*V1, and
                    // shifting that by 4 gives 240*V1, which is then added to the base read from
                    // -28772. For example, V1 = 2 gives 32-2 = 30, then 480, so A0 = base+480.
                    lhs = c.A0;
                    rhs = c.V1;
                    c.A0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, lhs, rhs);
                    c.V0 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 28772);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28772, c.V0);
                    prev = c.A0;
                    c.A0 = c.A0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, prev);
                    c.At = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // Clears -28756 and records the index V1 at -28760 before calling
                    // _padInitSioMode with the record address in A0. The loop below reads the
                    // index back from -28760, so this store must come first.
                    mem.WriteU32(c.At - 28756, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 28756, 0U);
                    c.At = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU32(c.At - 28760, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 28760, c.V1);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, lhs, rhs);
                    c.RA = 2148554028;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    _padInitSioMode(c, m);
                    // A zero V0 from _padInitSioMode leads to an indirect call through the pointer
                    // at base-28824, with A0 = 65535 built by the Ori from register 0.
                    if (c.V0 == 0)
                    {
                        c.V0 = 2148794368;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = mem.ReadU32(c.V0 - 28824);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28824, c.V0);
                        c.A0 = 0U | 65535U;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, (ushort)65535, c.A0, 0U);
                        c.RA = 2148554056;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.V1 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 - 28760);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 28760, c.V1);
                    c.V0 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 28740);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28740, c.V0);
                    c.At = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // Clears -28752, then enters the loop only when -28740 is not less than the
                    // index stored at -28760, using signed comparison.
                    mem.WriteU32(c.At - 28752, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 28752, 0U);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                    if (c.V0 == 0)
                    {
                        // Each pass polls interrupts, recomputes base+240*index from the current
                        // -28760 value, calls _padSioMain with that address and rereads both
                        // words. The loop ends only once -28740 is below -28760, so it depends on
                        // _padSioMain or interrupt handling changing one of those words.
                        do
                        {
                            Interrupts.Poll(c, m);
                            prev = c.V1;
                            c.A0 = c.V1 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 4, c.A0, prev);
                            lhs = c.A0;
                            rhs = c.V1;
                            c.A0 = lhs - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, lhs, rhs);
                            c.V0 = 2148794368;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = mem.ReadU32(c.V0 - 28772);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28772, c.V0);
                            prev = c.A0;
                            c.A0 = c.A0 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, prev);
                            lhs = c.V0;
                            rhs = c.A0;
                            c.A0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, lhs, rhs);
                            c.RA = 2148554120;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            _padSioMain(c, m);
                            c.V1 = 2148794368;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = mem.ReadU32(c.V1 - 28760);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 28760, c.V1);
                            c.V0 = 2148794368;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = mem.ReadU32(c.V0 - 28740);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28740, c.V0);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                        } while (c.V0 == 0);
                    }
                    // After the SIO work, writes the halfword 136 at offset 14 of the structure
                    // whose address is held in the word at base-28724.
                    c.V1 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 - 28724);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 28724, c.V1);
                    c.V0 = 136;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.V1 + 14, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 14, c.V0);
                }
            }
            // Restores RA, returns V0 = 0 on every path, and pops the 24-byte frame last.
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            uint endSP = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, endSP);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2396)]
        public static void _padStartCom(CpuContext c, IMemory m)
        {
            // The index 2396 matches the HookSlot attribute. An installed delegate replaces
            // _padStartCom_Orig for that call, and otherwise the body runs with the same c and m.
            var hook = __HookSlots[2396];
            if (hook != null) { hook(c, m); return; }
            _padStartCom_Orig(c, m);
        }
    }

}
