/*
 * Mirrors MIPS routines for a front-end screen, working on a CpuContext register set and PSMemory.
 * GetShapeInfo returns four values through pointer arguments, two of which are the buffer
 * addresses 0x80053060 and 0x80053040. func_800388C0 fills those same buffers with two sprintf
 * calls and then calls PreLoad__7tScreen on its object argument. Each public entry first checks
 * its __HookSlots entry, so an installed hook can replace the body. Register changes are also
 * reported to PgxpCpu whenever Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using CpuContext = RecompOne.Runtime.Context.CpuContext;
using RecompOne.Runtime.Memory;

namespace Recompiled {

public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(609)]
    public static void GetShapeInfo__11tScreenMainRsT1PPcT3(CpuContext c, IMemory m) {
        // A non-null slot replaces the body entirely and _Orig is not run, so a hook must itself
        // produce any register and memory effects that callers depend on.
        var h = __HookSlots[609];
        if (h != null) { h(c, m); return; }
        GetShapeInfo__11tScreenMainRsT1PPcT3_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)] public static void GetShapeInfo__11tScreenMainRsT1PPcT3_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        // Under the MIPS calling convention the fifth argument lies on the caller's stack at
        // SP+16. Here it is a pointer that receives the second buffer address at the end.
        c.V1 = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 16u, c.V1); }
        c.V0 = 267u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Writes 267 as a 16-bit value through the pointer in A1, then the buffer address
        // 0x80053060 as a 32-bit word through A3.
        ps.WriteU16(c.A1, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1, c.V0); }
        c.V0 = 0x80050000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        {
            uint s = c.V0;
    c.V0 = c.V0 + 0x3060u;
    if(Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x3060u), c.V0, s); }
        };
        ps.WriteU32(c.A3, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3, c.V0); }
        c.V0 = 10u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // A2 receives 10 as a 16-bit value. The stacked pointer then receives 0x80053040, the
        // buffer that func_800388C0 formats its second string into.
        ps.WriteU16(c.A2, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2, c.V0); }
        c.V0 = 0x80050000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        {
            uint s = c.V0;
    c.V0 = c.V0 + 0x3040u;
    if(Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x3040u), c.V0, s); }
        };
        ps.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(610)]
    public static void func_800388C0(CpuContext c, IMemory m) {
        var h = __HookSlots[610];
        if (h != null) { h(c, m); return; }
        func_800388C0_Orig(c, m);
    }
    /// <summary>
    /// Keeps S0 and RA in a 24-byte frame, since S0 must hold the object pointer (the incoming A0)
    /// across three calls and RA is overwritten before each call. Both are restored before the
    /// frame is popped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800388C0_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        {
            uint s = c.SP;
    c.SP = c.SP - 24u;
    if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, s); }
        }
        ps.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        c.A0 = 0x80050000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        {
            uint s = c.A0;
    c.A0 = c.A0 + 0x3060u;
    if(Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)0x3060u), c.A0, s); }
        };
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.A1 = 0x80010000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        // The third sprintf argument is the byte at 0x80115BF8. Tracking for register 6 is
        // invalidated rather than recorded.
        c.A2 = ps.ReadU8(c.V0 + 0x5BF8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        ps.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
        {
            uint s = c.A1;
    c.A1 = c.A1 + 0x1850u;
    if(Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)0x1850u), c.A1, s); }
        };
        // RA is loaded with a fixed return address before each call, so a callee that reads RA
        // sees the caller's location.
        c.RA = 2147715308u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Formats into the buffer at 0x80053060 using the format at 0x80011850 and that byte. The
        // V0 result of the next call is then reduced modulo 25.
        nfs4_nfs4.sprintf(c, m);
        c.RA = 2147715316u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.func_800EB430(c, m);
        // The steps through the subtraction into V0 compute V0 - 25*trunc(V0/25). The
        // multiply-high followed by a shift right by 3 gives the quotient. Subtracting V0>>31,
        // which is -1 for negatives, makes it round toward zero. Then 2q+q, times 8, plus q builds
        // 25q. Example: V0=57 gives HI=18, q=2, 25q=50, remainder 7. A negative V0 gives a
        // remainder of zero or below.
        c.V1 = 0x51EB0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        {
            uint s = c.V1;
    c.V1 = c.V1 | 0x851Fu;
    if(Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, unchecked((ushort)0x851Fu), c.V1, s); }
        };
        {
            uint mulSrc1 = c.V0;
            uint mulSrc2 = c.V1;
            long mulProd = (long)(int)mulSrc1 * (long)(int)mulSrc2;
            c.LO = (uint)mulProd;
            c.HI = (uint)(mulProd >> 32);
    if(Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, mulSrc1, mulSrc2, true); }
        };
        c.A0 = 0x80050000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        {
            uint s = c.A0;
    c.A0 = c.A0 + 0x3040u;
    if(Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)0x3040u), c.A0, s); }
        };
        c.A1 = 0x80010000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        {
            uint s = c.A1;
    c.A1 = c.A1 + 0x1844u;
    if(Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)0x1844u), c.A1, s); }
        };
        {
            uint s = c.V0;
            c.V1 = (uint)((int)(c.V0) >> (31));
    if(Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 31, c.V1, s); }
        };
        c.A3 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(7, c.A3, c.HI); }
        {
            uint s = c.A3;
            c.A2 = (uint)((int)(c.A3) >> (3));
    if(Pgxp.CpuTracking) { PgxpCpu.Sra(6, 7, 3, c.A2, s); }
        };
        {
            uint d = c.A2;
            uint s = c.V1;
            c.A2 = d - s;
    if(Pgxp.CpuTracking) { PgxpCpu.Sub(6, 6, 3, c.A2, d, s); }
        };
        {
            uint s = c.A2;
            c.V1 = c.A2 << 1;
    if(Pgxp.CpuTracking) { PgxpCpu.Sll(3, 6, 1, c.V1, s); }
        };
        {
            uint d = c.V1;
            uint s = c.A2;
            c.V1 = d + s;
    if(Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 6, c.V1, d, s); }
        };
        {
            uint s = c.V1;
            c.V1 = c.V1 << 3;
    if(Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 3, c.V1, s); }
        };
        {
            uint d = c.V1;
            uint s = c.A2;
            c.V1 = d + s;
    if(Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 6, c.V1, d, s); }
        };
        {
            uint d = c.V0;
            uint s = c.V1;
            c.V0 = d - s;
    if(Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, d, s); }
        };
        {
            // A2 becomes the remainder's low 16 bits, sign-extended, and is the value passed to
            // the second sprintf. The same 16 bits are stored at S0+0x548.
            uint s = c.V0;
            c.A2 = c.V0 << 16;
    if(Pgxp.CpuTracking) { PgxpCpu.Sll(6, 2, 16, c.A2, s); }
        };
        {
            uint s = c.A2;
            c.A2 = (uint)((int)(c.A2) >> (16));
    if(Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 16, c.A2, s); }
        };
        ps.WriteU16(c.S0 + 0x548u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 0x548u, c.V0); }
        c.RA = 2147715396u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Formats the remainder into the buffer at 0x80053040 with the format at 0x80011844.
        // PreLoad__7tScreen then receives the saved object pointer in A0.
        nfs4_nfs4.sprintf(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 2147715404u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        PreLoad__7tScreen(c, m);
        c.RA = ps.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
        c.S0 = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        {
            uint s = c.SP;
    c.SP = c.SP + 24u;
    if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, s); }
        }
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(611)]
        public static void func_8003895C(CpuContext c, IMemory m) {
            // Same dispatch as the other entries: a hook installed in slot 611 runs instead of
            // func_8003895C_Orig.
            var h = __HookSlots[611];
            if (h != null) { h(c, m); return; }
            func_8003895C_Orig(c, m);
        }
}
}
