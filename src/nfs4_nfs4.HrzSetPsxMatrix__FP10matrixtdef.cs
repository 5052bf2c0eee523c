/*
 * Sets up the PlayStation GTE from game data and projects vertex arrays with it. The routines work
 * directly on emulated MIPS registers in CpuContext (A0–A3 as arguments, SP as the stack pointer)
 * and on PSMemory. HrzSetPsxMatrix_Orig packs a nine-word matrix into GTE control registers 0–4,
 * and HrzSetPsxTranslation_Orig writes three scaled words into control registers 5–7.
 * Hrz_RotProj16_Orig then runs RTPS once per vertex, so the two setters must run first for it to
 * use the intended transform. Each public entry checks its __HookSlots entry first, and each
 * emulated register operation is echoed to PgxpCpu when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
public static partial class nfs4_nfs4 {

[MethodImpl(MethodImplOptions.NoInlining)][HookSlot(1478)]
public static void HrzSetPsxMatrix__FP10matrixtdef(CpuContext c, IMemory m) {
    // A non-null hook in slot 1478 replaces the whole routine. The _Orig body runs only when no
    // hook is installed.
    var sh = __HookSlots[1478];
    if (sh != null) { sh(c, m); return; }
    HrzSetPsxMatrix__FP10matrixtdef_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void HrzSetPsxMatrix__FP10matrixtdef_Orig(CpuContext c, IMemory m) {
    PSMemory ps = (PSMemory)m;
    // Reserves a 72-byte frame, and the same 72 is added back at the end. Halfwords at SP+0..SP+17
    // become the packed matrix, while words at SP+32..SP+64 hold copies of source entries as
    // registers are reused.
    uint _ta = c.SP; c.SP = c.SP - 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, _ta);
    c.T1 = ps.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0, c.T1);
    c.T0 = ps.ReadU32(c.A0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0 + 4u, c.T0);
    c.T2 = ps.ReadU32(c.A0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A0 + 8u, c.T2);
    { uint _r = 0u; uint _v = c.T0; c.A1 = _r - _v; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 8, c.A1, _r, _v); }
    // A1 holds the negated second source word. The negation happens before the shift, so 24
    // becomes -24 and then -24>>4 = -2 (floor), not -(24>>4) = -1.
    ps.WriteU32(c.SP + 36u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 36u, c.A1);
    { uint _v = c.A1; c.A1 = (uint)(((int)c.A1) >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 4, c.A1, _v); }
    ps.WriteU32(c.SP + 32u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 32u, c.T1);
    ps.WriteU32(c.SP + 40u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 40u, c.T2);
    c.T1 = ps.ReadU32(c.A0 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0 + 12u, c.T1);
    c.T0 = ps.ReadU32(c.A0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0 + 16u, c.T0);
    c.T2 = ps.ReadU32(c.A0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A0 + 20u, c.T2);
    c.V1 = ps.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32u, c.V1);
    c.A2 = ps.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 40u, c.A2);
    { uint _v = c.V1; c.V1 = (uint)(((int)c.V1) >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, _v); }
    { uint _r = 0u; uint _v = c.T0; c.V0 = _r - _v; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 8, c.V0, _r, _v); }
    { uint _v = c.A2; c.A2 = (uint)(((int)c.A2) >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 4, c.A2, _v); }
    ps.WriteU32(c.SP + 44u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 44u, c.T1);
    ps.WriteU32(c.SP + 48u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48u, c.V0);
    ps.WriteU32(c.SP + 52u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 52u, c.T2);
    c.T1 = ps.ReadU32(c.A0 + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0 + 24u, c.T1);
    c.T0 = ps.ReadU32(c.A0 + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0 + 28u, c.T0);
    c.T2 = ps.ReadU32(c.A0 + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A0 + 32u, c.T2);
    c.A0 = ps.ReadU32(c.SP + 44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 44u, c.A0);
    c.A3 = ps.ReadU32(c.SP + 52u); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 52u, c.A3);
    { uint _v = c.V0; c.V0 = (uint)(((int)c.V0) >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, _v); }
    // Halfword layout built from here on: SP+0/+2/+4 take source words 0, 3 and 6 (offsets 0, 12,
    // 24). SP+6/+8/+10 take negated words 1, 4 and 7. SP+12/+14/+16 take words 2, 5 and 8. Each is
    // shifted right by 4, so the matrix is transposed with its middle output row negated.
    ps.WriteU16(c.SP, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP, c.V1);
    ps.WriteU16(c.SP + 6u, (ushort)c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 6u, c.A1);
    ps.WriteU16(c.SP + 8u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 8u, c.V0);
    ps.WriteU16(c.SP + 12u, (ushort)c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.SP + 12u, c.A2);
    { uint _v = c.A0; c.A0 = (uint)(((int)c.A0) >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 4, c.A0, _v); }
    { uint _v = c.A3; c.A3 = (uint)(((int)c.A3) >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 4, c.A3, _v); }
    { uint _r = 0u; uint _v = c.T0; c.V1 = _r - _v; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 8, c.V1, _r, _v); }
    { uint _v = c.T1; c.V0 = (uint)(((int)c.T1) >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 4, c.V0, _v); }
    ps.WriteU32(c.SP + 60u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 60u, c.V1);
    { uint _v = c.V1; c.V1 = (uint)(((int)c.V1) >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, _v); }
    // The (ushort) casts keep only the low 16 bits of each shifted value, e.g. 65536>>4 = 4096 is
    // stored as 0x1000. Results outside -32768..32767 wrap.
    ps.WriteU16(c.SP + 4u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 4u, c.V0);
    { uint _v = c.T2; c.V0 = (uint)(((int)c.T2) >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 10, 4, c.V0, _v); }
    ps.WriteU32(c.SP + 56u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 56u, c.T1);
    ps.WriteU32(c.SP + 64u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 64u, c.T2);
    ps.WriteU16(c.SP + 2u, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 2u, c.A0);
    ps.WriteU16(c.SP + 10u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 10u, c.V1);
    ps.WriteU16(c.SP + 14u, (ushort)c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 14u, c.A3);
    ps.WriteU16(c.SP + 16u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16u, c.V0);
    // The packed halfwords are read back in pairs as words, so each of control registers 0–3
    // receives two adjacent matrix entries.
    c.T4 = ps.ReadU32(c.SP); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP, c.T4);
    c.T5 = ps.ReadU32(c.SP + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 4u, c.T5);
    Gte.WriteControl(0, c.T4);
    Gte.WriteControl(1, c.T5);
    c.T4 = ps.ReadU32(c.SP + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 8u, c.T4);
    c.T5 = ps.ReadU32(c.SP + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 12u, c.T5);
    // The word at SP+16 carries the last entry, and its other half (SP+18) is not written in this
    // routine.
    c.T6 = ps.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 16u, c.T6);
    Gte.WriteControl(2, c.T4);
    Gte.WriteControl(3, c.T5);
    Gte.WriteControl(4, c.T6);
    uint _tb = c.SP; c.SP = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, _tb);
}

[MethodImpl(MethodImplOptions.NoInlining)][HookSlot(1479)]
public static void HrzSetPsxTranslation__FP8coorddef(CpuContext c, IMemory m) {
    // Slot 1479 takes precedence over the _Orig body below, as with the matrix setter.
    var sh = __HookSlots[1479];
    if (sh != null) { sh(c, m); return; }
    HrzSetPsxTranslation__FP8coorddef_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void HrzSetPsxTranslation__FP8coorddef_Orig(CpuContext c, IMemory m) {
    PSMemory ps = (PSMemory)m;
    // Each of the three source words is shifted right arithmetically by 10, which divides by 1024
    // rounding toward negative infinity. For example, 1048576 becomes 1024, and -1 stays -1.
    c.V0 = ps.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
    uint _ta = c.SP; c.SP = c.SP - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _ta);
    { uint _v = c.V0; c.V0 = (uint)(((int)c.V0) >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, _v); }
    ps.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
    c.V0 = ps.ReadU32(c.A0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
    { uint _v = c.V0; c.V0 = (uint)(((int)c.V0) >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, _v); }
    ps.WriteU32(c.SP + 24u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
    c.V0 = ps.ReadU32(c.A0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
    { uint _v = c.V0; c.V0 = (uint)(((int)c.V0) >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, _v); }
    ps.WriteU32(c.SP + 28u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
    // The scaled words pass through the 32-byte frame into T4–T6 and then go to GTE control
    // registers 5, 6 and 7 in order.
    c.T4 = ps.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 20u, c.T4);
    c.T5 = ps.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 24u, c.T5);
    Gte.WriteControl(5, c.T4);
    c.T6 = ps.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 28u, c.T6);
    Gte.WriteControl(6, c.T5);
    Gte.WriteControl(7, c.T6);
    uint _tb = c.SP; c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _tb);
}

[MethodImpl(MethodImplOptions.NoInlining)][HookSlot(1480)]
public static void Hrz_RotProj16__FiP7SVECTORPiP7DVECTOR(CpuContext c, IMemory m) {
    var sh = __HookSlots[1480];
    if (sh != null) { sh(c, m); return; }
    Hrz_RotProj16__FiP7SVECTORPiP7DVECTOR_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void Hrz_RotProj16__FiP7SVECTORPiP7DVECTOR_Orig(CpuContext c, IMemory m) {
    PSMemory ps = (PSMemory)m;
    // A0 is the vertex count and A1 walks 8-byte source vectors. A3 receives one 4-byte value per
    // vertex from GTE register 14, and A2 receives one from register 27. With a count of zero
    // nothing is read or written, and V0 is left at 0xFFFFFFFF, the same value the loop leaves.
    if (c.A0 == 0u) {
        uint _s = c.A0; c.V0 = c.A0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -1, c.V0, _s);
    }
    else
    {
        { uint _s = c.A0; c.V0 = c.A0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -1, c.V0, _s); }
        // V0 counts down from count-1, and the loop stops when it wraps to V1 = 0xFFFFFFFF, so it
        // runs exactly count times. For a count of 3, V0 goes 2→1→0→-1 across three passes.
        c.V1 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        while (true) {
            // Interrupts are polled once per vertex, before any GTE work for it.
            Interrupts.Poll(c, m);
            // The 8-byte vector is loaded into GTE data registers 0 and 1, the vertex that the
            // following Rtps call transforms. These PgxpCpu calls are not gated by
            // Pgxp.CpuTracking.
            uint _tv32 = ps.ReadU32(c.A1); Gte.Write(0, _tv32); PgxpCpu.Lwc2(0, c.A1, _tv32);
            uint _tv33 = ps.ReadU32(c.A1 + 4u); Gte.Write(1, _tv33); PgxpCpu.Lwc2(1, c.A1 + 4u, _tv33);
            Gte.Rtps(12, false);
            { uint _s = c.A1; c.A1 = c.A1 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 8, c.A1, _s); }
            // The value from register 14 is stored through A3, which then advances by 4 on every
            // pass, including the last.
            uint _tv34 = Gte.Read(14); ps.WriteU32(c.A3, _tv34); PgxpCpu.Swc2(14, c.A3, _tv34);
            { uint _s = c.A3; c.A3 = c.A3 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _s); }
            // A2 is advanced only after the exit test and then once more after the loop. On return
            // it points just past the last written entry, at start + 4*count.
            uint _tv35 = Gte.Read(27); ps.WriteU32(c.A2, _tv35); PgxpCpu.Swc2(27, c.A2, _tv35);
            { uint _s = c.V0; c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _s); }
            if (c.V0 == c.V1) { break; }
            { uint _s = c.A2; c.A2 = c.A2 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, _s); }
        }
        { uint _s = c.A2; c.A2 = c.A2 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, _s); }
    }
}

[MethodImpl(MethodImplOptions.NoInlining)][HookSlot(1481)]
public static void Hrz_SetDitheringPrim__Fii(CpuContext c, IMemory m) {
    // Dispatches to slot 1481 when a hook is set, otherwise to the routine's own _Orig body.
    var sh = __HookSlots[1481];
    if (sh != null) { sh(c, m); return; }
    Hrz_SetDitheringPrim__Fii_Orig(c, m);
}
}
}
