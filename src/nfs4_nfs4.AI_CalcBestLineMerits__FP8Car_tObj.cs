/*
 * Runs a routine against an emulated register context and memory, entered through a hook
 * dispatcher that runs a registered replacement from __HookSlots if one is set and otherwise runs
 * the built-in body. The body saves S0 and RA in a 24-byte stack frame and keeps the object
 * pointer from A0 in S0. If mask 8 is set in the word at offset 608, it scales a signed table byte
 * through fixedmult, subtracts the product of two object fields, and stores the result at offsets
 * 1820 and 1824. When PGXP tracking is on, each register or memory step is also reported to
 * PgxpCpu.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Numerics;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(56)]
    public static void AI_CalcBestLineMerits__FP8Car_tObj(CpuContext c, IMemory m)
    {
        // A non-null slot 56 handler fully replaces the body, and the body is then skipped.
        var h = __HookSlots[56];
        if (h != null) { h(c, m); return; }
        AI_CalcBestLineMerits__FP8Car_tObj_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AI_CalcBestLineMerits__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        // Throws InvalidCastException if m is not a PSMemory.
        var rw = (PSMemory)m;
        uint frame = c.SP;
        // S0 is saved at +16 and RA at +20 because both are overwritten below. The call sets RA,
        // and S0 holds the object pointer.
        c.SP -= 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, frame);
        rw.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 keeps the object pointer across fixedmult, since A0 is reused as an argument.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        rw.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.V0 = rw.ReadU32(c.S0 + 608);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 608, c.V0);
        c.V1 = rw.ReadU32(c.S0 + 1880);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1880, c.V1);
        {
            { var __t = c.V0; c.V0 &= 8; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)8, c.V0, __t); }
            // With the mask clear, nothing is written and the routine only restores its frame.
            if (c.V0 != 0) {
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A two-step pointer chain yields a table base, which is indexed by the word
                // loaded from offset 1880.
                c.V0 = rw.ReadU32(c.V0 - 10096);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10096, c.V0);
                c.V0 = rw.ReadU32(c.V0 + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 72, c.V0);
                { var __a = c.V0; var __b = c.V1; c.V0 += c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); }
                c.V1 = rw.ReadU32(c.S0 + 1264);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1264, c.V1);
                // The byte is sign-extended and then shifted left 14. For example, 3 becomes
                // 49152, and 0xFF becomes -16384.
                c.A1 = unchecked((uint)(sbyte)rw.ReadU8(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                c.A0 = rw.ReadU32(c.V1 + 68);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 68, c.A0);
                { var __a = c.A1; c.A1 <<= 14; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 14, c.A1, __a); }
                // RA is set to a return address before the call. fixedmult receives A0 from the
                // object at offset 1264 and A1 as the shifted byte, and its result is read back
                // from V0.
                c.RA = 2147852004;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = rw.ReadU32(c.S0 + 1388);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 1388, c.A0);
                c.V1 = rw.ReadU32(c.S0 + 1364);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1364, c.V1);
                { var __a = (long)(int)c.A0 * (long)unchecked((int)c.V1); c.LO = (uint)__a; c.HI = (uint)((ulong)__a >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, c.A0, c.V1, true); }
                rw.WriteU32(c.S0 + 1820, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 1820, c.V0);
                c.V1 = 327680;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                rw.WriteU32(c.S0 + 1824, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 1824, c.V1);
                c.A2 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                { var __a = c.V0; var __b = c.A2; c.V0 -= c.A2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, __a, __b); }
                rw.WriteU32(c.S0 + 1820, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 1820, c.V0);

            }

        }
        c.RA = rw.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = rw.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        { var __f = c.SP; c.SP += 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __f); }
    }
    /// <summary>
    /// Slot 57 dispatches the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(57)]
    public static void AI_AddCollidableObjects__FP8Car_tObjP5Group(CpuContext c, IMemory m)
    {
        var h = __HookSlots[57];
        if (h != null) { h(c, m); return; }
        AI_AddCollidableObjects__FP8Car_tObjP5Group_Orig(c, m);
    }
}
}
