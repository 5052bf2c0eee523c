/*
 * Recompiled camera routines. Each public entry checks its hook slot and, if a hook is installed,
 * runs it in place of the translated body; otherwise it falls through to the _Orig method.
 * Camera_SetAboveGround__FiP8coorddef_Orig takes an index in A0 and a coord pointer in A1, and
 * locates a record by that index at a 272-byte stride. It copies a three-word value found through
 * func_80080F44 onto the stack and gets a height from
 * Newton_FindGroundElevationGeneral__FP8coorddefN20. It then raises the coord's second word to
 * that height plus 0x10000 when the word is lower. Each register step is mirrored to PgxpCpu only
 * while Pgxp.CpuTracking is on.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        [HookSlot(659)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Camera_SetAboveGround__FiP8coorddef(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // A non-null delegate in slot 659 fully replaces the translated body, and _Orig is not
            // called, so a hook that wants the default behaviour must invoke it itself.
            var hook = __HookSlots[659];
            if (hook != null) { hook(c, m); return; }

            Camera_SetAboveGround__FiP8coorddef_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Camera_SetAboveGround__FiP8coorddef_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (PSMemory)m;
            uint stackTop = c.SP;
            // Opens a 48-byte frame: S0, S1 and RA are saved at +32, +36 and +40, and +16..+24
            // holds the three-word copy; every saved register is restored before SP is raised
            // again.
            c.SP -= 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, stackTop);
            mem.WriteU32(c.SP + 36, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
            // S1 keeps the coord pointer across both calls, because A1 is reused for the second
            // call's arguments.
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            mem.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            uint a0Orig = c.A0;
            // A0*16 + A0, then shifted left by 4, gives A0*272; for example index 2 gives 34, then
            // 544, so the record sits at 0x801105FC + 544.
            c.S0 = c.A0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 4, 4, c.S0, a0Orig);
            uint s0Orig = c.S0;
            uint a0Orig2 = c.A0;
            c.S0 = s0Orig + a0Orig2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 4, c.S0, s0Orig, a0Orig2);
            uint s0Orig2 = c.S0;
            c.S0 = c.S0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 4, c.S0, s0Orig2);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint v0Orig = c.V0;
            c.V0 = c.V0 + 1532;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1532, c.V0, v0Orig);
            uint s0Orig3 = c.S0;
            uint v0Orig3 = c.V0;
            c.S0 = s0Orig3 + v0Orig3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, s0Orig3, v0Orig3);
            mem.WriteU32(c.SP + 40, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // RA is loaded with the guest return address that the call instruction would have set.
            c.RA = 0x80085264;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80080F44(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            uint spOrig = c.SP;
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, spOrig);
            // The V0 left by func_80080F44 is used as a pointer, and its three words are copied to
            // SP+16 so the copy's address can go in A1.
            c.A3 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0, c.A3);
            c.T0 = mem.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 + 4, c.T0);
            c.T1 = mem.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 8, c.T1);
            mem.WriteU32(c.SP + 16, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 16, c.A3);
            mem.WriteU32(c.SP + 20, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 20, c.T0);
            mem.WriteU32(c.SP + 24, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 24, c.T1);
            uint s0Orig4 = c.S0;
            // The third argument is the record address plus 8.
            c.A2 = c.S0 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, 8, c.A2, s0Orig4);
            c.RA = 0x8008528C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Newton_FindGroundElevationGeneral__FP8coorddefN20(c, m);
            // The V0 returned by the ground lookup plus 0x10000 forms the floor value compared
            // below.
            c.A0 = 0x10000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V1 = mem.ReadU32(c.S1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4, c.V1);
            uint v0Orig4 = c.V0;
            uint a0Orig3 = c.A0;
            c.V0 = v0Orig4 + a0Orig3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0Orig4, a0Orig3);
            uint v1Orig = c.V1;
            uint v0Orig5 = c.V0;
            // This is a signed comparison, and the coord's second word is overwritten only when it
            // is below the floor; for example, a floor of 0x50000 against a value of 0x30000 gets
            // written, while an equal or higher value stays.
            c.V1 = (int)v1Orig < (int)v0Orig5 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, v1Orig, v0Orig5);
            if (c.V1 != 0)
            {
                mem.WriteU32(c.S1 + 4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4, c.V0);
            }
            // The saved registers are reloaded in the reverse of the prologue before the frame is
            // released.
            c.RA = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
            c.S1 = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
            c.S0 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            uint stackTop2 = c.SP;
            c.SP += 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, stackTop2);
        }

        [HookSlot(660)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Camera_AcquireTarget__FiP8coorddefT1P10matrixtdefi(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // This slot follows the same pattern with slot 660, so an installed hook replaces the
            // target-acquiring body entirely.
            var hook = __HookSlots[660];
            if (hook != null) { hook(c, m); return; }

            Camera_AcquireTarget__FiP8coorddefT1P10matrixtdefi_Orig(c, m);
        }

    }
}
