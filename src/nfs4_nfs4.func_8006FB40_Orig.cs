/*
 * Holds three routines that run on an emulated CPU context and memory, with each register change
 * mirrored into Pgxp tracking whenever that tracking is on. func_8006FB40_Orig uses A0 to pick an
 * object pointer from a table, then, for each of three flags in that object's sub-record that
 * equals 1, multiplies a running value by a global factor through fixedmult, and returns the
 * result in V0. The top-speed routine only passes its registers to the curve-speed entry, and both
 * public entries can be replaced by a hook.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006FB40_Orig(CpuContext c, IMemory m)
        {
            // Reserves a 32-byte frame; RA, S1 and S0 are saved at SP+24, +20 and +16 and restored
            // before returning.
            var mem = (PSMemory)m;
            var lr = c.SP;
            c.SP -= 32U;
            if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)(-32)), c.SP, lr);
            c.V0 = 0x80110000U;
            if (Pgxp.CpuTracking) Lui(2, c.V0);
            var prevV0 = c.V0;
            // V0 becomes 0x80110CA0, the base of a table of 4-byte entries. For A0 = 3 the entry
            // read is at 0x80110CA0 + 12 = 0x80110CAC.
            c.V0 = c.V0 + 3232U;
            if (Pgxp.CpuTracking) Addi(2, 2, unchecked((short)(3232)), c.V0, prevV0);
            var prevA0 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) Sll(4, 4, 2, c.A0, prevA0);
            var lhs = c.A0;
            var rhs = c.V0;
            c.A0 = c.A0 + c.V0;
            if (Pgxp.CpuTracking) Add(4, 4, 2, c.A0, lhs, rhs);
            mem.WriteU32(unchecked(c.SP + 24U), c.RA);
            if (Pgxp.CpuTracking) Sw(31, unchecked(c.SP + 24U), c.RA);
            mem.WriteU32(unchecked(c.SP + 20U), c.S1);
            if (Pgxp.CpuTracking) Sw(17, unchecked(c.SP + 20U), c.S1);
            mem.WriteU32(unchecked(c.SP + 16U), c.S0);
            if (Pgxp.CpuTracking) Sw(16, unchecked(c.SP + 16U), c.S0);
            // S0 holds the chosen object pointer for the rest of the routine, which is why it is
            // saved on the stack first.
            c.S0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) Lw(16, c.A0, c.S0);
            c.V0 = mem.ReadU32(unchecked(c.S0 + 648U));
            if (Pgxp.CpuTracking) Lw(2, unchecked(c.S0 + 648U), c.V0);
            c.V0 = mem.ReadU32(unchecked(c.V0 + 60U));
            if (Pgxp.CpuTracking) Lw(2, unchecked(c.V0 + 60U), c.V0);
            // S1 holds the constant 1 that all three flag checks compare against.
            c.S1 = 1;
            if (Pgxp.CpuTracking) Const(17, c.S1);
            // If the flag at +60 is not 1, A0 stays at 0x10000 and no multiply is done.
            if (c.V0 != c.S1)
            {
                c.A0 = 0x10000;
                if (Pgxp.CpuTracking) Lui(4, c.A0);
            }
            else
            {
                c.A0 = 0x10000;
                if (Pgxp.CpuTracking) Lui(4, c.A0);
                c.V0 = 0x80110000U;
                if (Pgxp.CpuTracking) Lui(2, c.V0);
                // Reads the first factor from 0x8010E948. The other two factors are 16 bytes
                // apart, at 0x8010E958 and 0x8010E968.
                c.A1 = mem.ReadU32(unchecked(c.V0 - 5816U));
                if (Pgxp.CpuTracking) Lw(5, unchecked(c.V0 - 5816U), c.A1);
                // RA is set to the address the console call would return to, so the callee sees
                // the same link value.
                c.RA = 0x8006FB90U;
                if (Pgxp.CpuTracking) Const(31, c.RA);
                fixedmult(c, m);
                // fixedmult leaves its result in V0, and moving it to A0 makes it the running
                // value for the next check.
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) Move(4, 2, c.A0);
            }
            // This check does not reset A0, so a second multiply applies to the first result. With
            // all three flags equal to 1, the result is 0x10000 multiplied by all three factors in
            // turn. With none equal to 1, the result is 0x10000.
            c.V0 = mem.ReadU32(unchecked(c.S0 + 648U));
            if (Pgxp.CpuTracking) Lw(2, unchecked(c.S0 + 648U), c.V0);
            c.V0 = mem.ReadU32(unchecked(c.V0 + 64U));
            if (Pgxp.CpuTracking) Lw(2, unchecked(c.V0 + 64U), c.V0);
            if (c.V0 != c.S1)
            {
                c.V0 = 0x80110000U;
                if (Pgxp.CpuTracking) Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80110000U;
                if (Pgxp.CpuTracking) Lui(2, c.V0);
                c.A1 = mem.ReadU32(unchecked(c.V0 - 5800U));
                if (Pgxp.CpuTracking) Lw(5, unchecked(c.V0 - 5800U), c.A1);
                c.RA = 0x8006FBB8U;
                if (Pgxp.CpuTracking) Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) Move(4, 2, c.A0);
            }
            c.V0 = mem.ReadU32(unchecked(c.S0 + 648U));
            if (Pgxp.CpuTracking) Lw(2, unchecked(c.S0 + 648U), c.V0);
            c.V0 = mem.ReadU32(unchecked(c.V0 + 68U));
            if (Pgxp.CpuTracking) Lw(2, unchecked(c.V0 + 68U), c.V0);
            if (c.V0 != c.S1)
            {
                c.V0 = 0x80110000U;
                if (Pgxp.CpuTracking) Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80110000U;
                if (Pgxp.CpuTracking) Lui(2, c.V0);
                c.A1 = mem.ReadU32(unchecked(c.V0 - 5784U));
                if (Pgxp.CpuTracking) Lw(5, unchecked(c.V0 - 5784U), c.A1);
                c.RA = 0x8006FBE0U;
                if (Pgxp.CpuTracking) Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) Move(4, 2, c.A0);
            }
            // S0 and S1 must be restored here because callers expect them unchanged.
            c.RA = mem.ReadU32(unchecked(c.SP + 24U));
            if (Pgxp.CpuTracking) Lw(31, unchecked(c.SP + 24U), c.RA);
            c.S1 = mem.ReadU32(unchecked(c.SP + 20U));
            if (Pgxp.CpuTracking) Lw(17, unchecked(c.SP + 20U), c.S1);
            c.S0 = mem.ReadU32(unchecked(c.SP + 16U));
            if (Pgxp.CpuTracking) Lw(16, unchecked(c.SP + 16U), c.S0);
            // The accumulated value is returned in V0.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) Move(2, 4, c.V0);
            var prevSP = c.SP;
            c.SP = c.SP + 32U;
            if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)(32)), c.SP, prevSP);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(354)]
        public static void AISpeeds_CalcHumanTopSpeed__FP8Car_tObj(CpuContext c, IMemory m)
        {
            // A hook registered in slot 354 fully replaces the routine, and the _Orig body then
            // never runs.
            var hook = __HookSlots[354];
            if (hook != null) { hook(c, m); return; }
            AISpeeds_CalcHumanTopSpeed__FP8Car_tObj_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AISpeeds_CalcHumanTopSpeed__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            var lr = c.SP;
            c.SP -= 24U;
            if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)(-24)), c.SP, lr);
            mem.WriteU32(unchecked(c.SP + 16U), c.RA);
            if (Pgxp.CpuTracking) Sw(31, unchecked(c.SP + 16U), c.RA);
            c.RA = 0x8006FC0CU;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            // A0 and the other argument registers are passed on unchanged. Only RA is saved around
            // the call, so whatever the curve-speed routine leaves in V0 is still there on return.
            AISpeeds_CalcHumanCurveSpeed__FP8Car_tObj(c, m);
            c.RA = mem.ReadU32(unchecked(c.SP + 16U));
            if (Pgxp.CpuTracking) Lw(31, unchecked(c.SP + 16U), c.RA);
            var prevSP = c.SP;
            c.SP = c.SP + 24U;
            if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)(24)), c.SP, prevSP);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(355)]
        public static void AISpeeds_CalcHumanCurveSpeed__FP8Car_tObj(CpuContext c, IMemory m)
        {
            // Slot 355 works like slot 354. A non-null hook runs in place of the _Orig routine.
            var hook = __HookSlots[355];
            if (hook != null) { hook(c, m); return; }
            AISpeeds_CalcHumanCurveSpeed__FP8Car_tObj_Orig(c, m);
        }
    }
}
