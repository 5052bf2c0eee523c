/*
 * Splits a level in A1 into two parts weighted by the value iSNDsin returns for A0 >> 6 (called
 * s). It writes the first part, (A1 * (0x10000 - s)) >> 16, to the word at A2. It writes the
 * second part, (A1 * (0x10000 + s)) >> 16, to the word at A3. Each part is capped at 127. S0 to S2
 * and RA are saved in a 32-byte frame and restored before return, which lets the inputs survive
 * the iSNDsin call. V0 is 0x7F on every return path.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>Splits level a1 by sin(a0 &gt;&gt; 6) into two values stored at a2 and a3, each capped at 127.</summary>
public static unsafe partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2601)]
    public static void iSNDlibatodlrv(CpuContext c, IMemory m) {
        var _h = __HookSlots[2601];
        if (_h != null) { _h(c, m); return; }
        iSNDlibatodlrv_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDlibatodlrv_Orig(CpuContext c, IMemory m) {
        var M = (PSMemory)m;
        // Stack layout: S0 is at +0x10, S1 at +0x14, S2 at +0x18 and RA at +0x1C.
        uint _of0 = c.SP; c.SP = c.SP + 0xFFFFFFE0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, _of0);
        M.WriteU32(c.SP + 0x14u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14u, c.S1);
        c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        M.WriteU32(c.SP + 0x10u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
        c.S0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
        M.WriteU32(c.SP + 0x18u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18u, c.S2);
        c.S2 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
        M.WriteU32(c.SP + 0x1Cu, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x1Cu, c.RA);
        // An arithmetic shift keeps the sign of a negative A0.
        uint _os1 = c.A0; c.A0 = (uint)((int)c.A0 >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 6, c.A0, _os1);
        // RA is set to the return address before the direct call, so iSNDsin sees the same RA a
        // real jump-and-link would leave.
        c.RA = 0x8010D518u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        iSNDsin(c, m);
        c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        // 0x10000 acts as 1.0 in 16.16 fixed point, so the two weights are 1 - s and 1 + s.
        c.A0 = 0x10000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        { uint _e0 = c.A0, _e1 = c.V1; c.V0 = _e0 - _e1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, _e0, _e1); }
        { uint _e0 = c.S1, _e1 = c.V0; long _r = (long)(int)_e0 * (long)(int)_e1; c.LO = (uint)_r; c.HI = (uint)(_r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, _e0, _e1, true); }
        // Only LO is used, so a product that does not fit in 32 bits wraps before the shift.
        c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        { uint _os2 = c.T0; c.V0 = c.T0 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 8, 16, c.V0, _os2); }
        // The unclamped value is stored first. If it is 128 or more, the else branch overwrites it
        // with 127.
        M.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
        { uint _os3 = c.V0; c.V0 = (uint)((int)c.V0 < (int)(128) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)128, c.V0, _os3); }
        // Example: with A1 = 200 and s = 0x4000, (200 * 0xC000) >> 16 = 150, which is capped to
        // 127 at A2.
        if (c.V0 != 0u) {
            { uint _e0 = c.V1, _e1 = c.A0; c.V0 = _e0 + _e1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 4, c.V0, _e0, _e1); }
        }
        else {
            { uint _e0 = c.V1, _e1 = c.A0; c.V0 = _e0 + _e1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 4, c.V0, _e0, _e1); }
            c.V0 = 0x7Fu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            M.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            { uint _e0 = c.V1, _e1 = c.A0; c.V0 = _e0 + _e1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 4, c.V0, _e0, _e1); }
        }
        { uint _e0 = c.S1, _e1 = c.V0; long _r = (long)(int)_e0 * (long)(int)_e1; c.LO = (uint)_r; c.HI = (uint)(_r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, _e0, _e1, true); }
        // Continuing the example, (200 * 0x14000) >> 16 = 250, which is capped to 127 at A3.
        c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        { uint _os4 = c.T0; c.V0 = c.T0 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 8, 16, c.V0, _os4); }
        M.WriteU32(c.S2, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
        { uint _os5 = c.V0; c.V0 = (uint)((int)c.V0 < (int)(128) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)128, c.V0, _os5); }
        // Both branches set V0 to 0x7F, so the return value does not depend on the levels.
        if (c.V0 != 0u) {
            c.V0 = 0x7Fu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else {
            c.V0 = 0x7Fu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            M.WriteU32(c.S2, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
        }
        // Restoring RA and S0 to S2 from the frame undoes the register use for the caller, and SP
        // is raised back by 32.
        c.RA = M.ReadU32(c.SP + 0x1Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x1Cu, c.RA);
        c.S2 = M.ReadU32(c.SP + 0x18u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18u, c.S2);
        c.S1 = M.ReadU32(c.SP + 0x14u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
        c.S0 = M.ReadU32(c.SP + 0x10u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        uint _os6 = c.SP; c.SP = c.SP + 0x20u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, _os6);
return;
    }
}
