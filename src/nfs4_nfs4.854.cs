/*
 * Emulated MIPS routines that run against a shared CpuContext (registers) and PSMemory (guest
 * memory). Each public entry checks its numbered hook slot and, if a hook is installed, runs it
 * instead of the _Orig body. iSNDremovepatches_Orig fills a 256-entry table on its own stack frame
 * with -1 markers. It then calls iSNDbankremovepat once for each index from 0 up to its second
 * argument, passing the same first argument and the same table each time. SNDbankremove_Orig
 * forwards its first argument to cSNDbankremove with a zero second argument, and when
 * Pgxp.CpuTracking is on, every register or memory step is mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1754)]
        //iSNDremovepatches
        public static void iSNDremovepatches(CpuContext c, IMemory m)
        {
            // A non-null entry in slot 1754 replaces the body entirely; otherwise the _Orig
            // version runs with the same context and memory.
            var __hook = __HookSlots[1754];
            if (__hook != null) { __hook(c, m); return; }
            iSNDremovepatches_Orig(c, m);
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void iSNDremovepatches_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            var __sp0 = c.SP;
            // The 0x820-byte frame holds the table from SP+0x10 through SP+0x80F (256 entries of 8
            // bytes) and the saved S0, S1, S2 and RA at 0x810 to 0x81C.
            c.SP -= 0x820;
            // PGXP calls use MIPS register numbers: 29 is SP, 16 to 18 are S0 to S2, 31 is RA; the
            // short 0xF7E0 is -0x820.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xF7E0), unchecked(c.SP), __sp0);
            p.WriteU32(c.SP + 0x818, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x818, c.S2);
            // The first two arguments move into callee-saved S2 and S1 so they survive the
            // repeated calls below, which reuse A0 to A2.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, unchecked(c.S2));
            p.WriteU32(c.SP + 0x814, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x814, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, unchecked(c.S1));
            c.V1 = unchecked((uint)0xFFFFFFFF);
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, unchecked(c.V1));
            p.WriteU32(c.SP + 0x810, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x810, c.S0);
            c.S0 = unchecked((uint)0xFF);
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, unchecked(c.S0));
            var __sp1 = c.SP;
            c.V0 = c.SP + 0x808;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)0x808), unchecked(c.V0), __sp1);
            p.WriteU32(c.SP + 0x81C, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x81C, c.RA);
            // Writes -1 to the first word of each entry, walking down from SP+0x808; S0 counts
            // 255, 254 and so on, so the 256th write lands at SP+0x808 - 255*8 = SP+0x10, and the
            // decrement to -1 then exits.
            while (true)
            {
                Interrupts.Poll(c, m);
                p.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                var __c129 = c.S0;
                c.S0 -= 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xFFFF), unchecked(c.S0), __c129);
                if (unchecked((int)c.S0) < 0) break;
                var __c130 = c.V0;
                c.V0 -= 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFF8), unchecked(c.V0), __c130);
            }
            var __c131 = c.V0;
            c.V0 -= 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFF8), unchecked(c.V0), __c131);
            // The count in S1 is compared as signed, so zero or any value with the top bit set
            // skips every call.
            if (unchecked((int)c.S1) <= 0)
            {
                c.S0 = unchecked(0u);
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, unchecked(c.S0));
            }
            else
            {
                c.S0 = unchecked(0u);
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, unchecked(c.S0));
                c.A0 = unchecked(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, unchecked(c.A0));
                // Each pass calls iSNDbankremovepat with A0 = saved first argument, A1 = index S0
                // and A2 = the table at SP+0x10. A0 is reloaded after each call because the callee
                // may change it; with S1 = 3 the indices are 0, 1, 2.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A1 = unchecked(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, unchecked(c.A1));
                    var __sp2 = c.SP;
                    c.A2 = c.SP + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)0x10), unchecked(c.A2), __sp2);
                    // RA gets the guest return address a jump-and-link would leave, before the
                    // direct C# call.
                    c.RA = unchecked(0x800E7234);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, unchecked(c.RA));
                    iSNDbankremovepat(c, m);
                    var __c132 = c.S0;
                    c.S0 += 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x1), unchecked(c.S0), __c132);
                    var __c133 = unchecked(c.S0);
                    var __c134 = unchecked(c.S1);
                    // Signed set-less-than; the loop continues while S0 < S1.
                    c.V0 = (unchecked((int)__c133) < unchecked((int)__c134) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 17, unchecked(c.V0), __c133, __c134);
                    if (c.V0 == 0) break;
                    c.A0 = unchecked(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, unchecked(c.A0));
                }
                c.A0 = unchecked(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, unchecked(c.A0));
            }
            // Restores the saved registers from the frame and returns with V0 = 0 whatever the
            // calls produced.
            c.RA = p.ReadU32(c.SP + 0x81C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x81C, unchecked(c.RA));
            c.S2 = p.ReadU32(c.SP + 0x818);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x818, unchecked(c.S2));
            c.S1 = p.ReadU32(c.SP + 0x814);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x814, unchecked(c.S1));
            c.S0 = p.ReadU32(c.SP + 0x810);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x810, unchecked(c.S0));
            c.V0 = unchecked(0u);
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, unchecked(c.V0));
            var __sp3 = c.SP;
            c.SP += 0x820;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x820), unchecked(c.SP), __sp3);
            return;
        }
        /// <summary>
        /// Slot 1755 dispatch, same pattern as above.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1755)]
        //SNDbankremove
        public static void SNDbankremove(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[1755];
            if (__hook != null) { __hook(c, m); return; }
            SNDbankremove_Orig(c, m);
        }

        /// <summary>
        /// Only RA is saved across the call; A0 passes through unchanged, A1 is forced to 0, and V0
        /// is left as cSNDbankremove sets it.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SNDbankremove_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            var __sp0 = c.SP;
            c.SP -= 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), unchecked(c.SP), __sp0);
            p.WriteU32(c.SP + 0x10, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
            c.A1 = unchecked(0u);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, unchecked(c.A1));
            c.RA = unchecked(0x800E7270);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, unchecked(c.RA));
            cSNDbankremove(c, m);
            c.RA = p.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, unchecked(c.RA));
            var __sp1 = c.SP;
            c.SP += 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x18), unchecked(c.SP), __sp1);
            return;
        }
        /// <summary>
        /// Slot 1756 dispatch, falling back to cSNDbankremove_Orig.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1756)]
        //cSNDbankremove
        public static void cSNDbankremove(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[1756];
            if (__hook != null) { __hook(c, m); return; }
            cSNDbankremove_Orig(c, m);
        }
    }
}
