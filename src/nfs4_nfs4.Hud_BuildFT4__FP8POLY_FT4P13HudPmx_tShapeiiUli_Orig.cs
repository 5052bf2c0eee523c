/*
 * Fills a four-vertex textured polygon record in emulated memory from a HUD shape record and a
 * screen position, in a plain and a horizontally mirrored form. Each body runs as MIPS code over
 * the shared CpuContext: it saves S0–S4 and RA in a 40-byte frame, calls SetPolyFT4 and then
 * SetSemiTrans, writes four packed (y << 16) | x corners, each followed by a word copied from the
 * shape, and restores the frame. Every register or memory step is mirrored into the PGXP tracker
 * when tracking is on. The two public entry points let a registered hook replace the body
 * entirely.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

#pragma warning disable CS9981
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Inputs: A0 is the polygon record, A1 the shape record, A2 x, A3 y. The caller's fifth stack
    /// argument becomes the word at record+4, and the sixth is passed to SetSemiTrans. The shape
    /// holds four 32-bit words at +0..+12, one copied after each corner, and signed halfword width
    /// and height at +16 and +18.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_BuildFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The old SP is kept only so the PGXP tracker gets both the old and new stack pointer for
        // the frame adjustment.
        var sp = c.SP;
        uint lhs, rhs;
        c.SP = c.SP - 40U;
        // PGXP calls use MIPS register numbers: 2/3 are V0/V1, 4–7 are A0–A3, 16–20 are S0–S4, 29
        // is SP and 31 is RA.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, sp);

        // With the frame now 40 bytes deep, SP+56 and SP+60 are the caller's SP+16 and SP+20,
        // where the fifth and sixth arguments sit.
        c.V0 = mem.ReadU32(c.SP + 56U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56U, c.V0);
        mem.WriteU32(c.SP + 16U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 24U, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24U, c.S2);
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        mem.WriteU32(c.SP + 28U, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28U, c.S3);
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        mem.WriteU32(c.SP + 20U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
        mem.WriteU32(c.SP + 32U, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32U, c.S4);
        c.S4 = mem.ReadU32(c.SP + 60U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 60U, c.S4);
        mem.WriteU32(c.SP + 36U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36U, c.RA);
        // The word at record+4 is stored before SetPolyFT4 runs. A0 still holds the record, so
        // SetPolyFT4 receives it as its argument.
        mem.WriteU32(c.S0 + 4U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4U, c.V0);

        // RA is given the guest address just past this call, matching what a jal would leave for
        // the callee.
        c.RA = 0x800D2F44U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetPolyFT4(c, m);

        // A0 and A1 are reloaded from S registers because argument registers are not preserved
        // across calls under the MIPS convention.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        c.RA = 0x800D2F50U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetSemiTrans(c, m);

        // Vertex 0: (x, y)
        lhs = c.S1;
        // V1 keeps y << 16 so vertex 1 can reuse it. With x = 100 and y = 20, vertex 0 packs to
        // 0x00140064. x is OR'd in as is, so the low half equals x only while x's upper 16 bits
        // are zero.
        c.V1 = c.S1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 16, c.V1, lhs);
        lhs = c.V1; rhs = c.S3;
        c.V0 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 19, c.V0, lhs, rhs);
        mem.WriteU32(c.S0 + 8U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8U, c.V0);
        c.V0 = mem.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
        mem.WriteU32(c.S0 + 12U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12U, c.V0);

        // Vertex 1: (x + w, y)
        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 16U, c.V0);
        lhs = c.S3; rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, lhs, rhs);
        lhs = c.V1; rhs = c.V0;
        c.V1 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
        mem.WriteU32(c.S0 + 16U, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 16U, c.V1);
        c.V0 = mem.ReadU32(c.S2 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4U, c.V0);
        mem.WriteU32(c.S0 + 20U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20U, c.V0);

        // Vertex 2: (x, y + h)
        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 18U);
        // With h = 16, vertex 2 packs to ((20 + 16) << 16) | 100 = 0x00240064.
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 18U, c.V0);
        lhs = c.S1; rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, lhs, rhs);
        lhs = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, lhs);
        lhs = c.V0; rhs = c.S3;
        c.V0 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, lhs, rhs);
        mem.WriteU32(c.S0 + 24U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 24U, c.V0);
        c.V0 = mem.ReadU32(c.S2 + 8U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 8U, c.V0);
        mem.WriteU32(c.S0 + 28U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 28U, c.V0);

        // Vertex 3: (x + w, y + h)
        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 18U);
        // S1 and S3 are overwritten in place here. This is allowed because the prologue saved them
        // and the epilogue restores them. Vertex 3 ends as 0x00240084.
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 18U, c.V0);
        lhs = c.S1; rhs = c.V0;
        c.S1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, lhs, rhs);
        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 16U, c.V0);
        lhs = c.S1;
        c.S1 = c.S1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 16, c.S1, lhs);
        lhs = c.S3; rhs = c.V0;
        c.S3 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, lhs, rhs);
        lhs = c.S1; rhs = c.S3;
        c.S1 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(17, 17, 19, c.S1, lhs, rhs);
        mem.WriteU32(c.S0 + 32U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 32U, c.S1);
        c.V0 = mem.ReadU32(c.S2 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 12U, c.V0);
        mem.WriteU32(c.S0 + 36U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36U, c.V0);

        // All saved registers are reloaded from the frame before SP is released, so the caller
        // sees S0–S4 and RA unchanged.
        c.RA = mem.ReadU32(c.SP + 36U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36U, c.RA);
        c.S4 = mem.ReadU32(c.SP + 32U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32U, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28U, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24U, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);

        sp = c.SP;
        c.SP = c.SP + 40U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, sp);
    }

    /// <summary>
    /// Dispatch through hook slot 1496. A non-null hook runs instead of the built-in body, and
    /// nothing else happens afterward, so a hook that wants the default behaviour must call the
    /// _Orig method itself.
    /// </summary>
    [HookSlot(1496)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_BuildMirrorFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1496];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        Hud_BuildMirrorFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli_Orig(c, m);
    }

    /// <summary>
    /// Same inputs as the plain builder, but x lives in S4 and the sixth argument in S3. Corners
    /// are placed left-right swapped while each still takes the shape word of the same index. For
    /// example, vertex 0 sits at x + w but copies shape+0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_BuildMirrorFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        var sp = c.SP;
        uint lhs, rhs;
        c.SP = c.SP - 40U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, sp);

        // Fifth stack argument, stored at record+4 before SetPolyFT4, as in the plain builder.
        c.V0 = mem.ReadU32(c.SP + 56U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56U, c.V0);
        mem.WriteU32(c.SP + 16U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 24U, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24U, c.S2);
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        mem.WriteU32(c.SP + 32U, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32U, c.S4);
        c.S4 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
        mem.WriteU32(c.SP + 20U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
        mem.WriteU32(c.SP + 28U, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28U, c.S3);
        c.S3 = mem.ReadU32(c.SP + 60U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60U, c.S3);
        mem.WriteU32(c.SP + 36U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36U, c.RA);
        mem.WriteU32(c.S0 + 4U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4U, c.V0);

        c.RA = 0x800D3034U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetPolyFT4(c, m);

        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // S3 here carries the sixth stack argument to SetSemiTrans, whereas in the plain builder
        // S3 is x.
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        c.RA = 0x800D3040U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetSemiTrans(c, m);

        // Vertex 0 takes the right edge: (x + w, y)
        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 16U, c.V0);
        // V1 = y << 16 is shared by vertices 0 and 1. With x = 100, y = 20, w = 32, vertex 0 packs
        // to 0x00140084.
        lhs = c.S1;
        c.V1 = c.S1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 16, c.V1, lhs);
        lhs = c.S4; rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, lhs, rhs);
        lhs = c.V1; rhs = c.V0;
        c.V0 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, lhs, rhs);
        mem.WriteU32(c.S0 + 8U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8U, c.V0);
        // V0 holds shape+0 across the vertex 1 position write and is stored to record+12 only
        // afterward. Reordering the V0/V1 steps would lose one of these values.
        c.V0 = mem.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);

        // Vertex 1 takes the left edge: (x, y)
        lhs = c.V1; rhs = c.S4;
        // Vertex 1 packs to 0x00140064 with the example values.
        c.V1 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 20, c.V1, lhs, rhs);
        mem.WriteU32(c.S0 + 16U, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 16U, c.V1);
        mem.WriteU32(c.S0 + 12U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12U, c.V0);
        c.V0 = mem.ReadU32(c.S2 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4U, c.V0);
        mem.WriteU32(c.S0 + 20U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20U, c.V0);
        // The first byte of the word just copied to record+20 is lowered by one. Only that byte is
        // written back, so 0 wraps to 255 and the other three bytes stay as copied.
        c.V0 = mem.ReadU8(c.S0 + 20U);
        // A byte-level change has no tracked geometry, so PGXP drops what it knows about V0 and
        // this memory location.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        lhs = c.V0;
        c.V0 = c.V0 - 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, lhs);
        mem.WriteU8(c.S0 + 20U, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 20U, c.V0);

        // Vertex 2 takes the right edge: (x + w, y + h)
        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 18U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 18U, c.V0);
        // Height and width are both read before either sum, because V0 and V1 are the only scratch
        // registers. Vertex 2 packs to ((20 + 16) << 16) | 132 = 0x00240084.
        c.V1 = (uint)(short)mem.ReadU16(c.S2 + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 16U, c.V1);
        lhs = c.S1; rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, lhs, rhs);
        lhs = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, lhs);
        lhs = c.S4; rhs = c.V1;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 20, 3, c.V1, lhs, rhs);
        lhs = c.V0; rhs = c.V1;
        c.V0 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
        mem.WriteU32(c.S0 + 24U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 24U, c.V0);
        c.V0 = mem.ReadU32(c.S2 + 8U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 8U, c.V0);
        mem.WriteU32(c.S0 + 28U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 28U, c.V0);

        // Vertex 3 takes the left edge: (x, y + h)
        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 18U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 18U, c.V0);
        lhs = c.S1; rhs = c.V0;
        // Vertex 3 is (y + h, x), giving 0x00240064 in the example. S1 is overwritten because it
        // is restored from the frame at the end.
        c.S1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, lhs, rhs);
        lhs = c.S1;
        c.S1 = c.S1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 16, c.S1, lhs);
        lhs = c.S1; rhs = c.S4;
        c.S1 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(17, 17, 20, c.S1, lhs, rhs);
        mem.WriteU32(c.S0 + 32U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 32U, c.S1);
        c.V0 = mem.ReadU32(c.S2 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 12U, c.V0);
        mem.WriteU32(c.S0 + 36U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36U, c.V0);
        // The same one-byte decrement, with wrap from 0 to 255, is applied to the first byte at
        // record+36, the word copied from shape+12.
        c.V0 = mem.ReadU8(c.S0 + 36U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        lhs = c.V0;
        c.V0 = c.V0 - 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, lhs);
        mem.WriteU8(c.S0 + 36U, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 36U, c.V0);

        // Epilogue: it restores S0–S4 and RA and releases the 40-byte frame, like the plain
        // builder.
        c.RA = mem.ReadU32(c.SP + 36U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36U, c.RA);
        c.S4 = mem.ReadU32(c.SP + 32U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32U, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28U, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24U, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);

        sp = c.SP;
        c.SP = c.SP + 40U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, sp);
    }

    /// <summary>
    /// Hook slot 1497 works like slot 1496: a registered hook replaces Hud_BuildMapMirrorFT4's
    /// _Orig body entirely.
    /// </summary>
    [HookSlot(1497)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_BuildMapMirrorFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1497];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        Hud_BuildMapMirrorFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli_Orig(c, m);
    }
}
