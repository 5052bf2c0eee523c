/*
 * Configures the two controller ports. SetPads__Fv runs a handler from hook slot 422 when one is
 * installed, and otherwise runs SetPads__Fv_Orig. For ports 0 and 1, the body waits until
 * PadGetState reports 6 or a word at FP-4212 moves on by 128. When the state is 6, it scans the
 * port's PadInfoMode entries for a wanted value and passes the last matching index to
 * PadSetMainMode. Values travel through CpuContext registers and emulated memory, so A0–A2 are
 * loaded before each nfs4_nfs4 call and the result is read from V0. InitFrontEndStructure__Fv uses
 * the same hook dispatch with slot 423.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp; using Recompiled;
namespace Recompiled {
public static partial class nfs4_front {
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(422)]
public static void SetPads__Fv(CpuContext c, IMemory m) {
    // A non-null handler replaces the body entirely: it gets the same context and memory, and
    // SetPads__Fv_Orig runs only when the slot is null.
    var h = __HookSlots[422];
    if (h != null) { h(c, m); return; }
    SetPads__Fv_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void SetPads__Fv_Orig(CpuContext c, IMemory m) { var m_psx = (PSMemory)m;
uint temp_s5;
uint temp_v0;
uint temp_lo;
uint temp_v0_2;
uint temp_s0;
uint temp_v0_3;
uint temp_v0_4;
uint temp_s7;
uint temp_s6;
uint temp_v0_5;
uint temp_v0_6;
uint temp_s2;
uint temp_v0_7;
{ uint __sp_before = c.SP; c.SP = c.SP - 56;
// Reserves a 56-byte frame. The stores below save S0–S7, FP and RA at offsets 16 to 52, and the
// closing loads restore them from the same offsets, so the caller keeps its values. Each
// Pgxp.CpuTracking line mirrors the step before it to PgxpCpu using MIPS register numbers, for
// example 29 for SP and 21 for S5.
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, __sp_before); }
{ uint __ea = (uint)c.SP + 36; uint __v = c.S5;  m_psx.WriteU32(__ea, __v); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, __ea, __v); }
// S5 is the port index and counts 0, then 1.
c.S5 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
{ uint __ea = (uint)c.SP + 48; uint __v = c.FP;  m_psx.WriteU32(__ea, __v); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, __ea, __v); }
// FP and S7 are base addresses. S7 advances by 4 per port, so each port's flag at S7+1096 is the
// next consecutive word.
c.FP = 2148794368u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(30, c.FP);
c.V0 = 2148597760u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
{ uint __ea = (uint)c.SP + 44; uint __v = c.S7;  m_psx.WriteU32(__ea, __v); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, __ea, __v); }
temp_s7 = c.V0;
c.S7 = c.V0 + 22712u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, (short)(22712u), c.S7, temp_s7);
{ uint __ea = (uint)c.SP + 52; uint __v = c.RA;  m_psx.WriteU32(__ea, __v); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, __ea, __v); }
{ uint __ea = (uint)c.SP + 40; uint __v = c.S6;  m_psx.WriteU32(__ea, __v); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, __ea, __v); }
{ uint __ea = (uint)c.SP + 32; uint __v = c.S4;  m_psx.WriteU32(__ea, __v); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, __ea, __v); }
{ uint __ea = (uint)c.SP + 28; uint __v = c.S3;  m_psx.WriteU32(__ea, __v); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, __ea, __v); }
{ uint __ea = (uint)c.SP + 24; uint __v = c.S2;  m_psx.WriteU32(__ea, __v); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, __ea, __v); }
{ uint __ea = (uint)c.SP + 20; uint __v = c.S1;  m_psx.WriteU32(__ea, __v); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, __ea, __v); }
{ uint __ea = (uint)c.SP + 16; uint __v = c.S0;  m_psx.WriteU32(__ea, __v); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, __ea, __v); }
// Every loop in this body calls Interrupts.Poll at the top of each pass.
while (true) {
    RecompOne.Runtime.Interrupts.Poll(c, m);
    temp_s5 = c.S5;
    // Signed test S5 < 2, so the loop exits after port 1.
    c.V0 = (uint)((int)c.S5 < 2 ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, (short)(2), c.V0, temp_s5);
    if (c.V0 == 0u) {
        c.S6 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        break;
    }
    c.S6 = 4u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
    { uint __ea = (uint)c.S7 + 1096; c.V0 = m_psx.ReadU32(__ea); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, __ea, c.V0); }
    // The port's flag picks the wanted mode value in S6: 4 when the flag is zero, 7 otherwise.
    if (c.V0 == 0u) {
        temp_v0_2 = (uint)c.S6;
        temp_v0_3 = (uint)c.S5;
        // S1 = S5 << 4, so port 1 gives 16.
        c.S1 = temp_v0_3 << ((int)temp_v0_2 & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 21, ((int)temp_v0_2) & 31, c.S1, temp_v0_3);
    }
    else {
        temp_v0 = (uint)c.S6;
        temp_lo = (uint)c.S5;
        // The shift uses S6 while it still holds 4, before it becomes 7, so S1 matches the
        // zero-flag branch.
        c.S1 = temp_lo << ((int)temp_v0 & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 21, ((int)temp_v0) & 31, c.S1, temp_lo);
        c.S6 = 7u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
    }
    { uint __ea = (uint)c.FP - 4212; c.S0 = m_psx.ReadU32(__ea); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, __ea, c.S0); }
    // Timed wait. S0 holds the starting value of the word at FP-4212. This loop never writes that
    // word, so the timeout depends on other code advancing it.
    do {
        RecompOne.Runtime.Interrupts.Poll(c, m);
        { uint __ea = (uint)c.FP - 4212; c.V0 = m_psx.ReadU32(__ea); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, __ea, c.V0); }
        temp_v0_4 = (uint)c.V0;
        temp_s0 = (uint)c.S0;
        // The unsigned difference followed by a signed compare against 128 still works if the word
        // wraps. For example, a start of 0xFFFFFFF0 and a current value of 0x10 gives 32, so the
        // wait continues.
        c.V0 = temp_v0_4 - temp_s0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, temp_v0_4, temp_s0);
        temp_v0_5 = (uint)c.V0;
        { uint __c = (uint)((int)c.V0 < 128 ? 1 : 0); c.V0 = __c; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)(128), __c, temp_v0_5); }
        // Once 128 or more has elapsed, V1 = 0 ends the wait.
        if (c.V0 == 0u) {
            c.V1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        }
        else {
            c.V1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147644844u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.PadGetState(c, m);
            temp_v0_6 = (uint)c.V0;
            // V0 ^ 6 is zero only for state 6. The unsigned test 0 < V0 then sets V1 to 1 for any
            // other state, so the wait repeats.
            c.V0 = c.V0 ^ 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)((ushort)(6u)), c.V0, temp_v0_6);
            temp_s6 = 0u;
            temp_v0_7 = (uint)c.V0;
            { uint __c = (uint)(temp_s6 < temp_v0_7 ? 1 : 0); c.V1 = __c; if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 0, 2, __c, temp_s6, temp_v0_7); }
        }
    } while (c.V1 != 0u);
    // The state is read again because the wait may have ended by timeout rather than by state 6.
    c.A0 = c.S1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
    c.RA = 2147644868u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    nfs4_nfs4.PadGetState(c, m);
    c.V1 = 6u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    // For any state other than 6, mode setup for this port is skipped.
    if (c.V0 != c.V1) {
        c.S4 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
    }
    else {
        c.S4 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
        c.S3 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 20, c.S3);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // PadInfoMode is called with index -1, and its result becomes S2, the signed upper bound
        // of the scan. If S2 is zero or negative, no index is tried and S3 stays 0.
        c.A2 = 0xffffffffu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 2147644900u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.PadInfoMode(c, m);
        c.S2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
        c.S0 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            temp_s0 = (uint)c.S0;
            temp_s2 = (uint)c.S2;
            c.V0 = (uint)((int)temp_s0 < (int)temp_s2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 18, c.V0, temp_s0, temp_s2);
            if (c.V0 == 0u) {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                break;
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.RA = 2147644932u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.PadInfoMode(c, m);
            // A later match overwrites S4, so the last matching index wins. With S6 = 7 and
            // results 4, 7, 7 for indexes 0–2, S4 ends as 2.
            if (c.V0 == c.S6) {
                c.S3 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                c.S4 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, c.S4);
            }
            temp_s0 = (uint)c.S0;
            c.S0 = temp_s0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(1), c.S0, temp_s0);
        }
        // If no index matched, PadSetMainMode is not called for this port.
        if (c.S3 == 0u) {
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        }
        else {
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            // PadSetMainMode receives the port in A0, the chosen index in A1 and 0 in A2.
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.RA = 2147644972u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.PadSetMainMode(c, m);
        }
    }
    // Moves to the next port's flag word and index.
    temp_v0_4 = (uint)c.S7;
    c.S7 = temp_v0_4 + 4u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)(4), c.S7, temp_v0_4);
    temp_v0_5 = (uint)c.S5;
    c.S5 = temp_v0_5 + 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)(1), c.S5, temp_v0_5);
}
{ uint __ea = (uint)c.SP + 52; c.RA = m_psx.ReadU32(__ea); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, __ea, c.RA); }
{ uint __ea = (uint)c.SP + 48; c.FP = m_psx.ReadU32(__ea); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, __ea, c.FP); }
{ uint __ea = (uint)c.SP + 44; c.S7 = m_psx.ReadU32(__ea); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, __ea, c.S7); }
{ uint __ea = (uint)c.SP + 40; c.S6 = m_psx.ReadU32(__ea); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, __ea, c.S6); }
{ uint __ea = (uint)c.SP + 36; c.S5 = m_psx.ReadU32(__ea); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, __ea, c.S5); }
{ uint __ea = (uint)c.SP + 32; c.S4 = m_psx.ReadU32(__ea); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, __ea, c.S4); }
{ uint __ea = (uint)c.SP + 28; c.S3 = m_psx.ReadU32(__ea); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, __ea, c.S3); }
{ uint __ea = (uint)c.SP + 24; c.S2 = m_psx.ReadU32(__ea); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, __ea, c.S2); }
{ uint __ea = (uint)c.SP + 20; c.S1 = m_psx.ReadU32(__ea); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, __ea, c.S1); }
{ uint __ea = (uint)c.SP + 16; c.S0 = m_psx.ReadU32(__ea); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, __ea, c.S0); }
{ uint __sp_before = c.SP; c.SP = c.SP + 56;
// The frame is released only after every saved register has been reloaded from it.
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, __sp_before); }
}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(423)]
public static void InitFrontEndStructure__Fv(CpuContext c, IMemory m) {
    // Same dispatch as SetPads__Fv, using slot 423: a non-null handler runs in place of
    // InitFrontEndStructure__Fv_Orig.
    var h = __HookSlots[423];
    if (h != null) { h(c, m); return; }
    InitFrontEndStructure__Fv_Orig(c, m);
}
}
}
