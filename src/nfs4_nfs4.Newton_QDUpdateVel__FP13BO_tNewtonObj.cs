/*
 * Adds three 32-bit values of a structure, whose address arrives in A0, into three other fields of
 * the same structure, but only when the byte at offset 145 is nonzero. The sources at offsets 172,
 * 176 and 180 are each arithmetically shifted right by 6 and added to offsets 160, 164 and 168.
 * Bit value 4 of a global word chooses whether the first and third shifted values first go through
 * fixedmult with 52428. Each public entry point checks its hook slot first, and a registered hook
 * replaces the original routine entirely. All work runs on emulated registers in CpuContext and on
 * PSMemory, and each register operation is mirrored to PgxpCpu while tracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(972)]
        public static void Newton_QDUpdateVel__FP13BO_tNewtonObj(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 972 runs instead of the original. Control returns at
            // once, so a hook that still wants the default update must call the _Orig method
            // itself.
            var hook = __HookSlots[972];
            if (hook != null) { hook(c, m); return; }
            Newton_QDUpdateVel__FP13BO_tNewtonObj_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Newton_QDUpdateVel__FP13BO_tNewtonObj_Orig(CpuContext c, IMemory m)
        {
            // The cast assumes the IMemory passed in is a PSMemory. Any other implementation
            // throws InvalidCastException here.
            var mem = (PSMemory)m;
            uint oldSp;
            oldSp = c.SP;
            // This opens a 32-byte frame. RA, S2, S1 and S0 are saved at offsets 28 down to 16
            // because the fixedmult calls overwrite RA and this routine reuses S0 to S2. The
            // epilogue must restore all four before releasing the frame.
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // The structure pointer moves to S2 because A0 is reused as the fixedmult argument.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            mem.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // If the byte at offset 145 is zero, no field of the structure is written.
            c.V0 = mem.ReadU8(c.S2 + 145);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0)
            {
                // In the gated-off case only V0 is loaded with this constant. The routine then
                // goes straight to the epilogue, leaving V0 holding it.
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                uint oldV0;
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The global word lies 17628 bytes past the constant base. Only its bit with value
                // 4 matters; when that bit is clear, the unscaled path below runs.
                c.V0 = mem.ReadU32(c.V0 + 17628);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17628, c.V0);
                oldV0 = c.V0;
                c.V0 = c.V0 & 4;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, oldV0);
                if (c.V0 == 0)
                {
                    c.A1 = 52428;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 52428, c.A1, 0);
                    // The unscaled path pairs 172 with 160, 176 with 164 and 180 with 168. Each
                    // next source is loaded before the previous sum is stored, which is harmless
                    // because the offsets never overlap.
                    c.V0 = mem.ReadU32(c.S2 + 172);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 172, c.V0);
                    c.V1 = mem.ReadU32(c.S2 + 160);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 160, c.V1);
                    uint oldV0_2;
                    oldV0_2 = c.V0;
                    // The arithmetic shift floors toward negative infinity. For example, 640
                    // becomes 10 and -65 becomes -2, and that result is added to offset 160.
                    c.V0 = (uint)((int)c.V0 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, oldV0_2);
                    uint rhsV1;
                    rhsV1 = c.V1;
                    uint lhsV0;
                    lhsV0 = c.V0;
                    c.V1 = rhsV1 + lhsV0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, rhsV1, lhsV0);
                    c.V0 = mem.ReadU32(c.S2 + 176);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 176, c.V0);
                    mem.WriteU32(c.S2 + 160, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 160, c.V1);
                    c.V1 = mem.ReadU32(c.S2 + 164);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 164, c.V1);
                    uint oldV0_3;
                    oldV0_3 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, oldV0_3);
                    uint rhsV1_2;
                    rhsV1_2 = c.V1;
                    uint lhsV0_2;
                    lhsV0_2 = c.V0;
                    c.V1 = rhsV1_2 + lhsV0_2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, rhsV1_2, lhsV0_2);
                    c.V0 = mem.ReadU32(c.S2 + 180);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 180, c.V0);
                    mem.WriteU32(c.S2 + 164, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 164, c.V1);
                    c.V1 = mem.ReadU32(c.S2 + 168);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 168, c.V1);
                    uint oldV0_4;
                    oldV0_4 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, oldV0_4);
                    uint rhsV1_3;
                    rhsV1_3 = c.V1;
                    uint lhsV0_3;
                    lhsV0_3 = c.V0;
                    c.V1 = rhsV1_3 + lhsV0_3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, rhsV1_3, lhsV0_3);
                    mem.WriteU32(c.S2 + 168, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 168, c.V1);
                }
                else
                {
                    // The scaled path shifts all three sources up front and keeps them in A0, S1
                    // and S0, the latter two preserved across calls.
                    c.A1 = 52428;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 52428, c.A1, 0);
                    c.A0 = mem.ReadU32(c.S2 + 172);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 172, c.A0);
                    c.S1 = mem.ReadU32(c.S2 + 176);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S2 + 176, c.S1);
                    c.S0 = mem.ReadU32(c.S2 + 180);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S2 + 180, c.S0);
                    uint oldA0;
                    oldA0 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 6, c.A0, oldA0);
                    uint oldS1;
                    oldS1 = c.S1;
                    c.S1 = (uint)((int)c.S1 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 6, c.S1, oldS1);
                    uint oldS0;
                    oldS0 = c.S0;
                    c.S0 = (uint)((int)c.S0 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 6, c.S0, oldS0);
                    // RA is given the return address the callee would see on hardware. Its value
                    // is not used after the call, because the epilogue restores RA from the stack.
                    c.RA = 2148149708;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // fixedmult multiplies A0 by A1 and leaves the product in V0. Here that is
                    // offset 172's value shifted right by 6, times 52428.
                    fixedmult(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 52428;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 52428, c.A1, 0);
                    // The first product is parked in S0 because the second call overwrites V0.
                    // S0's own shifted offset-180 value has already been moved into A0.
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 2148149724;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    // Offsets 160 and 168 receive the two products. Offset 164 receives offset
                    // 176's shifted value with no multiplication, so only the first and third
                    // components are scaled.
                    c.V1 = mem.ReadU32(c.S2 + 160);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 160, c.V1);
                    c.A0 = mem.ReadU32(c.S2 + 168);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 168, c.A0);
                    uint rhsV1;
                    rhsV1 = c.V1;
                    uint lhsS0;
                    lhsS0 = c.S0;
                    c.V1 = lhsS0 + rhsV1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, rhsV1, lhsS0);
                    mem.WriteU32(c.S2 + 160, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 160, c.V1);
                    c.V1 = mem.ReadU32(c.S2 + 164);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 164, c.V1);
                    uint rhsA0;
                    rhsA0 = c.A0;
                    uint lhsV0;
                    lhsV0 = c.V0;
                    // V0 still holds the second fixedmult product, the scaled offset-180 value.
                    c.A0 = lhsV0 + rhsA0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, rhsA0, lhsV0);
                    mem.WriteU32(c.S2 + 168, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S2 + 168, c.A0);
                    uint rhsV1_2;
                    rhsV1_2 = c.V1;
                    uint lhsS1;
                    lhsS1 = c.S1;
                    c.V1 = lhsS1 + rhsV1_2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, rhsV1_2, lhsS1);
                    mem.WriteU32(c.S2 + 164, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 164, c.V1);
                }
            }
            // The epilogue restores the four saved registers from the frame, then releases its 32
            // bytes, returning SP to its value on entry.
            c.RA = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint __oldSp_end;
            __oldSp_end = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __oldSp_end);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(973)]
        public static void Newton_OptzRotxform__FP10matrixtdefiiiPiiT4(CpuContext c, IMemory m)
        {
            // This dispatcher follows the same pattern using slot 973. A hook in that slot
            // replaces Newton_OptzRotxform__FP10matrixtdefiiiPiiT4_Orig completely.
            var hook = __HookSlots[973];
            if (hook != null) { hook(c, m); return; }
            Newton_OptzRotxform__FP10matrixtdefiiiPiiT4_Orig(c, m);
        }
    }
}
