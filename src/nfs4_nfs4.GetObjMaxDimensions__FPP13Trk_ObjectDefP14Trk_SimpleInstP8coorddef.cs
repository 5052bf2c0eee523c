/*
 * Computes the size of a track object's vertex bounding box along three axes. Each extent is
 * scaled by 512 and written as a 32-bit word to an output buffer. The hook entry point runs a
 * replacement from __HookSlots if one is registered, and otherwise runs the _Orig body. That body
 * finds the object definition through a halfword index in the instance, then scans the vertex
 * list. While scanning it keeps per-axis minimum and maximum halfwords in two 8-byte stack
 * buffers, then subtracts and shifts them. Registers follow the MIPS convention: A0 is the
 * definition pointer table, A1 the instance and A2 the output, and S0, S1 and RA are restored
 * before returning.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{

    /// <summary>
    /// Dispatches through hook slot 1022. A non-null delegate replaces the body entirely, so a
    /// replacement must keep the register and stack conventions that callers rely on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1022)] public static void GetObjMaxDimensions__FPP13Trk_ObjectDefP14Trk_SimpleInstP8coorddef(CpuContext c, IMemory m) { var slot = __HookSlots[1022]; if (slot != null) { slot(c, m); } else { GetObjMaxDimensions__FPP13Trk_ObjectDefP14Trk_SimpleInstP8coorddef_Orig(c, m); } }
    /// <summary>
    /// Each register and memory step follows the MIPS code one instruction at a time. The PgxpCpu
    /// call beside each step runs only when Pgxp.CpuTracking is on and records that step with its
    /// register numbers, so precision data stays paired with the value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void GetObjMaxDimensions__FPP13Trk_ObjectDefP14Trk_SimpleInstP8coorddef_Orig(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    uint temp_v0; uint temp_v1;
    temp_v1 = c.SP;
    // Reserves a 48-byte frame: the min bounds sit at SP+0x10..0x15, the max bounds at
    // SP+0x18..0x1D, and the saved S0, S1 and RA at 0x20, 0x24 and 0x28.
    c.SP -= 0x30;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, temp_v1);
    mem.WriteU32(c.SP + 0x24, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
    // The output pointer moves to S1 because A2 is reused as the memset length and then as the
    // loop counter.
    c.S1 = c.A2;
    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
    mem.WriteU32(c.SP + 0x28, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
    mem.WriteU32(c.SP + 0x20, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
    // The index is a sign-extended halfword at instance+6; multiplied by 4, it selects a word in
    // the pointer table at A0. For example, index 5 reads A0+20.
    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x6);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 6, c.V0);
    c.A1 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    c.A2 = 0x8;
    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    temp_v1 = c.V0;
    c.V0 = c.V0 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v1);
    temp_v1 = c.V0;
    temp_v0 = c.A0;
    c.V0 = temp_v1 + temp_v0;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, temp_v1, temp_v0);
    c.S0 = mem.ReadU32(c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0, c.S0);
    temp_v1 = c.SP;
    c.A0 = c.SP + 0x10;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp_v1);
    // RA is loaded with the return address a MIPS call at this point would leave, so memset sees
    // the same register state.
    c.RA = 0x800A6904;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // Zeroes the min buffer. Because both min and max start at zero, the box always contains the
    // origin, so an object whose vertices are all positive is still measured from 0.
    memset(c, m);
    temp_v1 = c.SP;
    c.A0 = c.SP + 0x18;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, temp_v1);
    c.A1 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    c.A2 = 0x8;
    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.RA = 0x800A6914;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    memset(c, m);
    c.V0 = 0xFFFFFFFF;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // The vertex count is a byte at definition+2. Subtracting 1 turns a count of 0 into
    // 0xFFFFFFFF, which equals V0 and skips the loop, leaving both buffers zero and all three
    // outputs 0.
    c.A2 = mem.ReadU8(c.S0 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
    temp_v0 = c.A2;
    c.A2 = c.A2 - 1;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, temp_v0);
    if (c.A2 == c.V0) {
        temp_v1 = c.S0;
        c.A3 = c.S0 + 0x4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 16, 4, c.A3, temp_v1);
    } else {
        temp_v1 = c.S0;
        c.A3 = c.S0 + 0x4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 16, 4, c.A3, temp_v1);
        // T0 holds the -1 sentinel that the counter is compared with after each vertex. A count of
        // 3 runs with A2 at 2, 1 and 0, then stops at -1.
        c.T0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
        temp_v0 = c.S0;
        // Vertices are 8-byte records starting at definition+4, with x at A3, y at A1-2 and z at
        // A1; both pointers advance by 8 for each vertex.
        c.A1 = c.S0 + 0x8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 8, c.A1, temp_v0);
        while (true) {
            // Polls interrupts once per vertex so that emulated interrupt handling keeps running
            // during long vertex lists.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = (uint)(short)mem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A3, c.A0);
            c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 24, c.V0);
            // V1 takes the unsigned halfword while A0 holds the sign-extended copy. Only the low
            // 16 bits are stored, so either value gives the same result.
            c.V1 = mem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A3, c.V1);
            temp_v1 = c.V0;
            temp_v0 = c.A0;
            c.V0 = ((int)temp_v1 < (int)temp_v0) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, temp_v1, temp_v0);
            // A value above the current max replaces it. Only if it is not above the max is it
            // tested against the min, which suffices because the max never drops below the min.
            if (c.V0 != 0) {
                mem.WriteU16(c.SP + 0x18, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24, c.V1);
            } else {
                c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 16, c.V0);
                temp_v1 = c.A0;
                temp_v0 = c.V0;
                c.V0 = ((int)temp_v1 < (int)temp_v0) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, temp_v1, temp_v0);
                if (c.V0 != 0) {
                    mem.WriteU16(c.SP + 0x10, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 16, c.V1);
                }
            }
            c.A0 = (uint)(short)mem.ReadU16(c.A1 - 0x2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1 - 2, c.A0);
            c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x1A);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 26, c.V0);
            c.V1 = mem.ReadU16(c.A1 - 0x2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 - 2, c.V1);
            temp_v1 = c.V0;
            temp_v0 = c.A0;
            c.V0 = ((int)temp_v1 < (int)temp_v0) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, temp_v1, temp_v0);
            if (c.V0 != 0) {
                mem.WriteU16(c.SP + 0x1A, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26, c.V1);
            } else {
                c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x12);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 18, c.V0);
                temp_v1 = c.A0;
                temp_v0 = c.V0;
                c.V0 = ((int)temp_v1 < (int)temp_v0) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, temp_v1, temp_v0);
                if (c.V0 != 0) {
                    mem.WriteU16(c.SP + 0x12, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 18, c.V1);
                }
            }
            c.A0 = (uint)(short)mem.ReadU16(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1, c.A0);
            c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 28, c.V0);
            c.V1 = mem.ReadU16(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1, c.V1);
            temp_v1 = c.V0;
            temp_v0 = c.A0;
            c.V0 = ((int)temp_v1 < (int)temp_v0) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, temp_v1, temp_v0);
            if (c.V0 != 0) {
                mem.WriteU16(c.SP + 0x1C, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 28, c.V1);
            } else {
                c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x14);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 20, c.V0);
                temp_v1 = c.A0;
                temp_v0 = c.V0;
                c.V0 = ((int)temp_v1 < (int)temp_v0) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, temp_v1, temp_v0);
                if (c.V0 != 0) {
                    mem.WriteU16(c.SP + 0x14, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
                }
            }
            temp_v1 = c.A1;
            c.A1 = c.A1 + 0x8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 8, c.A1, temp_v1);
            temp_v0 = c.A2;
            c.A2 = c.A2 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, temp_v0);
            // Breaks once the counter reaches the -1 sentinel, before A3 is stepped. The step
            // after the loop then makes the final A3 advance, and A3 is not read afterwards.
            if (c.A2 == c.T0) break;
            temp_v1 = c.A3;
            c.A3 = c.A3 + 0x8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 8, c.A3, temp_v1);
        }
        temp_v1 = c.A3;
        c.A3 = c.A3 + 0x8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 8, c.A3, temp_v1);
    }
    c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x18);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 24, c.V0);
    c.V1 = (uint)(short)mem.ReadU16(c.SP + 0x10);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 16, c.V1);
    temp_v1 = c.V0;
    temp_v0 = c.V1;
    // The extent is max minus min, both sign-extended, then shifted left by 9 (multiplied by 512).
    // For example, max 100 and min -20 give 120 << 9 = 61440, stored at S1+0.
    c.V0 = temp_v1 - temp_v0;
    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v1, temp_v0);
    temp_v1 = c.V0;
    c.V0 = c.V0 << 9;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, temp_v1);
    mem.WriteU32(c.S1, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
    c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x1A);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 26, c.V0);
    c.V1 = (uint)(short)mem.ReadU16(c.SP + 0x12);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 18, c.V1);
    temp_v1 = c.V0;
    temp_v0 = c.V1;
    c.V0 = temp_v1 - temp_v0;
    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v1, temp_v0);
    temp_v1 = c.V0;
    c.V0 = c.V0 << 9;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, temp_v1);
    // The y extent goes to output+4 and the z extent to output+8, scaled the same way.
    mem.WriteU32(c.S1 + 0x4, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4, c.V0);
    c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x1C);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 28, c.V0);
    c.V1 = (uint)(short)mem.ReadU16(c.SP + 0x14);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 20, c.V1);
    temp_v1 = c.V0;
    temp_v0 = c.V1;
    c.V0 = temp_v1 - temp_v0;
    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v1, temp_v0);
    temp_v1 = c.V0;
    c.V0 = c.V0 << 9;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, temp_v1);
    mem.WriteU32(c.S1 + 0x8, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8, c.V0);
    // Restores the callee-saved RA, S1 and S0 from the frame and then pops the 48 bytes.
    c.RA = mem.ReadU32(c.SP + 0x28);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
    c.S1 = mem.ReadU32(c.SP + 0x24);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
    c.S0 = mem.ReadU32(c.SP + 0x20);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
    temp_v1 = c.SP;
    c.SP = c.SP + 0x30;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, temp_v1);
    return;
    }

    /// <summary>
    /// Hook slot 1023 entry for Object_InitIMassObjectInfo, which dispatches the same way: a
    /// registered delegate replaces its _Orig body entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1023)] public static void Object_InitIMassObjectInfo__Fv(CpuContext c, IMemory m) { var slot = __HookSlots[1023]; if (slot != null) { slot(c, m); } else { Object_InitIMassObjectInfo__Fv_Orig(c, m); } }

}
