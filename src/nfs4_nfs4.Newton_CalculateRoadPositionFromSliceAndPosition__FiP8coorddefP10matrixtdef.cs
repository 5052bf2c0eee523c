/*
 * Computes a signed 32-bit value: the dot product of a three-word point minus a table entry with a
 * second three-word vector, each factor divided by 256 first. The public entry points check a
 * numbered hook slot and run the installed hook in place of the original body when one is present.
 * Otherwise they fall through to the _Orig routine. That routine takes A0 as an index and A1 and
 * A2 as pointers, uses a 32-byte frame in emulated memory as scratch, and leaves its result in V0.
 * Each emulated instruction is paired with a Pgxp call that runs only while Pgxp.CpuTracking is
 * set.
 */
using System.Runtime;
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
        [HookSlot(985)]
        public static void Newton_CalculateRoadPositionFromSliceAndPosition__FiP8coorddefP10matrixtdef(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 985 takes over the whole call and the original body is
            // skipped, so any result in V0 then comes from the hook.
            var hook = __HookSlots[985];
            if (hook != null) { hook(c, m); return; }
            Newton_CalculateRoadPositionFromSliceAndPosition__FiP8coorddefP10matrixtdef_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Newton_CalculateRoadPositionFromSliceAndPosition__FiP8coorddefP10matrixtdef_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the memory to be a PSMemory; any other IMemory implementation
            // throws InvalidCastException here.
            var ps = (PSMemory)m;
            uint tmp;
            // Reserves 32 bytes of emulated stack: offsets 0 to 8 receive the copied table entry
            // and 16 to 24 the three differences. The matching add of 32 at the end returns SP to
            // its entry value.
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, tmp = c.SP + 32);
            // The table's base pointer is read from a word at a fixed address formed from this
            // upper half minus 9548, with uint wraparound like the emulated address arithmetic.
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 - 9548);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9548, c.V0);
            tmp = c.A0;
            // Entries are 32 bytes apart, so index 3 selects base plus 96; a large index wraps
            // silently in uint.
            c.A0 = c.A0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, tmp);
            tmp = c.A0;
            c.A0 = tmp + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, tmp, c.V0);
            // Only the first three words of the entry are read, and they are copied into the frame
            // before use.
            c.T1 = ps.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0, c.T1);
            c.T2 = ps.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A0 + 4, c.T2);
            c.T3 = ps.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A0 + 8, c.T3);
            ps.WriteU32(c.SP, (uint)c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP, c.T1);
            ps.WriteU32(c.SP + 4, (uint)c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 4, c.T2);
            ps.WriteU32(c.SP + 8, (uint)c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 8, c.T3);
            // Each word at A1 minus the matching entry word is kept in a register (A3, T0, then
            // V1) and also stored in the frame.
            c.V1 = ps.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
            c.V0 = ps.ReadU32(c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP, c.V0);
            tmp = c.V1;
            c.A3 = tmp - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 3, 2, c.A3, tmp, c.V0);
            ps.WriteU32(c.SP + 16, (uint)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 16, c.A3);
            c.V1 = ps.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4, c.V1);
            c.V0 = ps.ReadU32(c.SP + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 4, c.V0);
            tmp = c.V1;
            c.T0 = tmp - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 3, 2, c.T0, tmp, c.V0);
            ps.WriteU32(c.SP + 20, (uint)c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 20, c.T0);
            c.V1 = ps.ReadU32(c.A1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8, c.V1);
            c.V0 = ps.ReadU32(c.SP + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 8, c.V0);
            tmp = c.V1;
            c.V1 = tmp - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tmp, c.V0);
            ps.WriteU32(c.SP + 24, (uint)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 24, c.V1);
            // First factor pair: the first word at A2 and the first difference. Each is divided by
            // 256 rounding toward zero, because a negative value gets 255 added before the
            // arithmetic shift by 8. For -300 that gives -45 >> 8 = -1, the truncated quotient,
            // while -300 >> 8 alone would be -2; 300 >> 8 gives 1.
            c.A0 = ps.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2, c.A0);
            if (!((int)c.A0 < 0))
            {
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
            }
            else
            {
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                uint sq4 = c.A0;
                c.A0 = sq4 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)255), c.A0, sq4);
            }
            // The sign test is on the difference copied into V0, independent of the test above on
            // the A2 word.
            if (!((int)c.V0 < 0))
            {
                uint sq5 = c.A0;
                c.A1 = (uint)((int)sq5 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 4, 8, c.A1, sq5);
            }
            else
            {
                uint sq5 = c.A0;
                c.A1 = (uint)((int)sq5 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 4, 8, c.A1, sq5);
                uint sq2 = c.V0;
                c.V0 = sq2 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, sq2);
            }
            tmp = c.V0;
            c.V0 = (uint)((int)tmp >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp);
            {
                uint sq1 = c.A1;
                uint sq3 = c.V0;
                // The signed 64-bit product fills HI and LO, but only LO is used afterwards, so a
                // product outside the int range keeps just its low 32 bits.
                long m0 = (long)(int)sq1 * (long)(int)sq3;
                c.LO = (uint)m0;
                c.HI = (uint)(m0 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, sq1, sq3, true);
            }
            // The second component repeats the same rounding and multiply with the word at A2+4
            // and the second difference, while the first product waits in A1.
            c.A0 = ps.ReadU32(c.A2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 4, c.A0);
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            if (!((int)c.A0 < 0))
            {
                c.V0 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 8, c.V0);
            }
            else
            {
                c.V0 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 8, c.V0);
                uint sq4 = c.A0;
                c.A0 = sq4 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)255), c.A0, sq4);
            }
            if (!((int)c.V0 < 0))
            {
                uint sq5 = c.A0;
                c.A0 = (uint)((int)sq5 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, sq5);
            }
            else
            {
                uint sq5 = c.A0;
                c.A0 = (uint)((int)sq5 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, sq5);
                uint sq2 = c.V0;
                c.V0 = sq2 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, sq2);
            }
            tmp = c.V0;
            c.V0 = (uint)((int)tmp >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp);
            {
                uint sq1 = c.A0;
                uint sq3 = c.V0;
                long m0 = (long)(int)sq1 * (long)(int)sq3;
                c.LO = (uint)m0;
                c.HI = (uint)(m0 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, sq1, sq3, true);
            }
            // This load overwrites A2 with the third word; the pointer is not needed after it.
            c.A2 = ps.ReadU32(c.A2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 8, c.A2);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            // Both branches add the first two products into A0 before the third product is formed;
            // only the rounding of the A2 word differs.
            if (!((int)c.A2 < 0))
            {
                uint sq4 = c.A1, sq5 = c.T1;
                c.A0 = sq4 + sq5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 5, 9, c.A0, sq4, sq5);
            }
            else
            {
                uint sq4 = c.A1, sq5 = c.T1;
                c.A0 = sq4 + sq5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 5, 9, c.A0, sq4, sq5);
                uint sq2 = c.A2;
                c.A2 = sq2 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)255), c.A2, sq2);
            }
            // The third difference, still held in V1 since it was computed, becomes the other
            // factor.
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            if (!((int)c.V0 < 0))
            {
                uint sq5 = c.A2;
                c.A2 = (uint)((int)sq5 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 8, c.A2, sq5);
            }
            else
            {
                uint sq5 = c.A2;
                c.A2 = (uint)((int)sq5 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 8, c.A2, sq5);
                uint sq2 = c.V0;
                c.V0 = sq2 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, sq2);
            }
            tmp = c.V0;
            c.V0 = (uint)((int)tmp >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp);
            {
                uint sq1 = c.A2;
                uint sq3 = c.V0;
                long m0 = (long)(int)sq1 * (long)(int)sq3;
                c.LO = (uint)m0;
                c.HI = (uint)(m0 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, sq1, sq3, true);
            }
            // With differences (512, 0, -300) and factors (256, 256, 512) the terms are 2*1, 0*1
            // and -1*2, so V0 ends as 0.
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            {
                // The sum wraps in 32 bits like the emulated add, and V0 carries it back to the
                // caller.
                uint sq1 = c.A0;
                uint sq2 = c.T1;
                c.V0 = sq1 + sq2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 9, c.V0, sq1, sq2);
            }
            // Frees the scratch frame; the values stored in it are left in memory but are outside
            // the stack from here on.
            c.SP += 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, tmp = c.SP - 32);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(986)]
        public static void Newton_CalculateRoadPosition__FP13BO_tNewtonObj(CpuContext c, IMemory m)
        {
            // Slot 986 is dispatched the same way: an installed hook replaces the routine it would
            // otherwise fall through to.
            var hook = __HookSlots[986];
            if (hook != null) { hook(c, m); return; }
            Newton_CalculateRoadPosition__FP13BO_tNewtonObj_Orig(c, m);
        }
    }
}
