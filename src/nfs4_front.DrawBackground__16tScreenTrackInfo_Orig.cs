/*
 * Renders one front-end screen for the object whose address arrives in A0, working from register
 * state in CpuContext. It first looks up a record through GetTrackByID__13tTrackManagers and draws
 * a column of entries returned by GetTrackList__18tTournamentManagerss. It then draws four
 * halfword ids copied from a constant block, four values picked through byte-indexed tables, and
 * one value derived from the looked-up record. Last it calls
 * DrawBackgroundImage__7tScreeniiP18tTexture_ShapeInfoi, PSXDrawTransSquare__Fiiiiis,
 * FeDraw_SetABRMode__Fi and the tVideoWall update and draw pair. Arguments go in A0–A3 and the
 * stack words at SP+0x10 and SP+0x14, following the MIPS calling convention. Values that must
 * outlive a call are kept in S0–S5.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Expects A0 to hold the screen object's address and keeps it in S3 throughout. On return SP,
    /// RA and S0–S5 hold their entry values, because all of them are saved in a 0x40-byte frame and
    /// reloaded from the same offsets.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawBackground__16tScreenTrackInfo_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint fp, t, lhs, rhs;
        // fp keeps the pre-decrement SP only so the PGXP tracker can be told the source value of
        // the stack adjustment.
        fp = c.SP;
        c.SP = c.SP - 0x40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-64), c.SP, fp);
        // S0–S5 are saved because the routine reuses them as loop counters, cursors and table
        // bases that must survive the callee invocations below.
        mem.WriteU32(c.SP + 0x2C, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x2C, c.S3);
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        c.V0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        mem.WriteU32(c.SP + 0x38, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x38, c.RA);
        mem.WriteU32(c.SP + 0x34, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x34, c.S5);
        mem.WriteU32(c.SP + 0x30, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x30, c.S4);
        mem.WriteU32(c.SP + 0x28, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x28, c.S2);
        mem.WriteU32(c.SP + 0x24, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x24, c.S1);
        mem.WriteU32(c.SP + 0x20, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x20, c.S0);
        // T3 = 0x80011F1C, the source of an 8-byte block that the second text loop walks as four
        // signed halfwords.
        t = c.V0;
        c.T3 = c.V0 + 0x1F1C;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, unchecked((short)7964), c.T3, t);
        // Each left/right read pair rebuilds one 32-bit word from an address that need not be
        // 4-aligned. The left half merges into the old T0 or T1 value, so both halves are needed
        // for a full word. The matching write pairs store the words at SP+0x18..0x1F in the same
        // unaligned-safe way.
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
        // Partial-word loads carry no precise value, so the tracker marks the destination register
        // as unknown instead of recording a value.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = mem.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        mem.WriteWordLeft(c.SP + 0x1B, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1B, c.T0);
        mem.WriteWordRight(c.SP + 0x18, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x18, c.T0);
        mem.WriteWordLeft(c.SP + 0x1F, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.T1);
        mem.WriteWordRight(c.SP + 0x1C, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1C, c.T1);
        // The byte at S3+0x64 is sign-extended, so a stored 0xFF reaches
        // GetTrackByID__13tTrackManagers as -1 in A1. A0 is set to 0x80115D08 just before the
        // call.
        c.A1 = (uint)(sbyte)mem.ReadU8(c.S3 + 0x64);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        t = c.A0;
        c.A0 = c.A0 + 0x5D08;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)23816), c.A0, t);
        c.RA = 0x800426D4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        GetTrackByID__13tTrackManagers(c, m);
        // The returned pointer goes into S5 because it is read again much later, after several
        // calls that may clobber V0 and the A registers.
        c.S5 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
        c.V1 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t = c.V0;
        // A2 = 0x801158B8. The byte at +0x122 chooses which of the bytes at +0x120 or +0x121
        // becomes the third argument. In both branches that chooser byte is passed as the second
        // argument, so for 0 the call gets (0, byte at +0x120) and otherwise (that byte, byte at
        // +0x121).
        c.A2 = c.V0 + 0x58B8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)22712), c.A2, t);
        c.V0 = mem.ReadU8(c.A2 + 0x122);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        t = c.V1;
        c.A0 = c.V1 + 0x5D50;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)23952), c.A0, t);
        if (c.V0 == 0)
        {
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            c.A2 = mem.ReadU8(c.A2 + 0x120);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        }
        else
        {
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            c.A2 = mem.ReadU8(c.A2 + 0x121);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        }
        // S0 starts the row index at 0 before the call, because S0 is callee-saved and so still
        // holds 0 when the loop below begins.
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        c.RA = 0x8004270C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        GetTrackList__18tTournamentManagerss(c, m);
        c.V1 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        t = c.V1;
        // S4 = 0x80115D50, the same address passed in A0 above. Its word at +0xC is compared
        // against the row index to pick the highlighted row.
        c.S4 = c.V1 + 0x5D50;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 3, unchecked((short)23952), c.S4, t);
        // S2 keeps the row's y coordinate in its upper 16 bits, starting at 0x8F (143). An
        // arithmetic shift right by 16 recovers it for A2.
        c.S2 = 0x8F0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        // Walks the halfword list returned in V0 until it reaches a zero entry. Each nonzero entry
        // is drawn at x 0xAA (170) with stack argument 4. An empty list, whose first halfword is
        // 0, draws nothing.
        while (true)
        {
            // Polling once per iteration lets pending interrupts be serviced while the loop runs
            // for a data-dependent number of rows.
            Interrupts.Poll(c, m);
            c.A0 = unchecked((uint)(short)mem.ReadU16(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
            // The exit path still leaves A1 = 0x154. The first pass of the second loop relies on
            // this, since that loop does not set A1 before its first call.
            if (c.A0 == 0)
            {
                c.A1 = 0x154;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                break;
            }
            c.A1 = 0x154;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V0 = mem.ReadU32(c.S4 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 0xC, c.V0);
            // A3 is the text state passed to the renderer: 2 for the row whose index equals the
            // word at S4+0xC, and 1 for all other rows.
            if (c.S0 != c.V0)
            {
                c.A3 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            }
            else
            {
                c.A3 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.A3 = 0x02;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            }
            c.V0 = 0x04;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 0x10, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            c.A1 = 0xAA;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            t = c.S2;
            c.A2 = (uint)((int)c.S2 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 18, 16, c.A2, t);
            c.RA = 0x80042754;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_MenuTextPositioned__Fsss14tMenuTextState13tMenuTextType(c, m);
            // Adding 0x90000 moves the y in S2's upper half down 9 lines, so rows land at 143,
            // 152, 161 and so on.
            c.V0 = 0x90000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t = c.S2;
            rhs = c.V0;
            c.S2 = t + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, t, rhs);
            t = c.S1;
            c.S1 = c.S1 + 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)2), c.S1, t);
            t = c.S0;
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, t);
        }
        // Second column: the four halfwords copied to SP+0x18 are drawn at x 0x154 (340), y
        // starting at 143, state 1, with stack argument 4.
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        c.S4 = 0x04;
        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        c.S2 = 0x8F0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        t = c.SP;
        c.S1 = c.SP + 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)24), c.S1, t);
        while (true)
        {
            Interrupts.Poll(c, m);
            t = c.S2;
            c.A2 = (uint)((int)c.S2 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 18, 16, c.A2, t);
            c.A3 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A0 = unchecked((uint)(short)mem.ReadU16(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
            t = c.S1;
            c.S1 = c.S1 + 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)2), c.S1, t);
            lhs = c.S0;
            rhs = c.A3;
            // S0 grows by A3, which is 1, before the call. The test after the call sees 1, 2, 3, 4
            // and stops once S0 reaches 4, so exactly four entries are drawn.
            c.S0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 7, c.S0, lhs, rhs);
            mem.WriteU32(c.SP + 0x10, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x10, c.S4);
            c.RA = 0x80042794;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_MenuTextPositioned__Fsss14tMenuTextState13tMenuTextType(c, m);
            // The step here is 0x12 (18) lines, so y runs 143, 161, 179, 197.
            c.V0 = 0x120000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            lhs = c.S2;
            rhs = c.V0;
            c.S2 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, lhs, rhs);
            t = c.S0;
            c.V0 = (t < 0x04) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, unchecked((ushort)4), c.V0, t);
            if (c.V0 == 0)
            {
                break;
            }
            // A1 is reloaded with 0x154 for the next pass because the render call is free to
            // change argument registers.
            c.A1 = 0x154;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }
        c.A1 = 0x154;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A1 = 0x1E0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0x98;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        // V1 = 0x80051E14, a table of signed halfwords indexed by the byte at S3+0x65. The index
        // is shifted left by A3 (1) to get a byte offset, so a byte of 3 reads the halfword at
        // 0x80051E1A.
        c.V1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        t = c.V1;
        c.V1 = c.V1 + 0x1E14;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)7700), c.V1, t);
        c.V0 = mem.ReadU8(c.S3 + 0x65);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // S2 = 2 and S1 = 4 become the fifth and sixth arguments at SP+0x10 and SP+0x14. Being
        // callee-saved, they still hold these values for the next three justified calls.
        c.S2 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        rhs = c.A3;
        lhs = c.V0;
        c.V0 = lhs << ((int)rhs & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)rhs & 31, c.V0, lhs);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        c.A0 = unchecked((uint)(short)mem.ReadU16(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
        c.S1 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        mem.WriteU32(c.SP + 0x10, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x10, c.S2);
        mem.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        c.RA = 0x800427E0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Draws the looked-up value at x 0x1E0 (480), y 0x98 (152), state 1.
        FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);
        c.A1 = 0x1E0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0xAA;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // S0 = 0x80051DFC, a second halfword table shared by the next three lookups. These use the
        // bytes at S3+0x66, +0x67 and +0x68 as indices and draw at y 170, 188 and 206, 18 lines
        // apart.
        c.S0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.V0 = mem.ReadU8(c.S3 + 0x66);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        t = c.S0;
        c.S0 = c.S0 + 0x1DFC;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)7676), c.S0, t);
        t = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t);
        lhs = c.V0;
        rhs = c.S0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
        c.A0 = unchecked((uint)(short)mem.ReadU16(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
        c.A3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        mem.WriteU32(c.SP + 0x10, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x10, c.S2);
        mem.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        c.RA = 0x80042810;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);
        c.A1 = 0x1E0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.V0 = mem.ReadU8(c.S3 + 0x67);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A2 = 0xBC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        t = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t);
        lhs = c.V0;
        rhs = c.S0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
        c.A0 = unchecked((uint)(short)mem.ReadU16(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
        c.A3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        mem.WriteU32(c.SP + 0x10, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x10, c.S2);
        mem.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        c.RA = 0x80042838;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);
        c.A1 = 0x1E0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.V0 = mem.ReadU8(c.S3 + 0x68);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A2 = 0xCE;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        t = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t);
        lhs = c.V0;
        rhs = c.S0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
        c.A0 = unchecked((uint)(short)mem.ReadU16(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
        c.A3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        mem.WriteU32(c.SP + 0x10, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x10, c.S2);
        mem.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        c.RA = 0x80042860;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);
        c.A1 = 0x1DE;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0x21;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        // A0 = byte at S5+0x2A plus 0x43, so a byte of 5 passes 72. The call draws it at x 0x1DE
        // (478), y 0x21 (33) with stack arguments 0 and 0x0B.
        c.A0 = mem.ReadU8(c.S5 + 0x2A);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V0 = 0x0B;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 0x10, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0);
        mem.WriteU32(c.SP + 0x14, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
        t = c.A0;
        c.A0 = c.A0 + 0x43;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)67), c.A0, t);
        c.RA = 0x80042884;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);
        // Passes the screen object itself, 0, 0x21 and the word stored at its first field as
        // A0–A3, with 0 as the fifth argument at SP+0x10.
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        mem.WriteU32(c.SP + 0x10, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0);
        c.A3 = mem.ReadU32(c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S3, c.A3);
        c.A2 = 0x21;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x8004289C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawBackgroundImage__7tScreeniiP18tTexture_ShapeInfoi(c, m);
        // Fixed arguments: A0 0, A1 320, A2 30, A3 160, and 10 and 1 in the two stack slots.
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = 0x140;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0x1E;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0xA0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.V0 = 0x0A;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 0x10, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
        c.V0 = 0x01;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 0x14, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
        c.RA = 0x800428C0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PSXDrawTransSquare__Fiiiiis(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x800428C8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FeDraw_SetABRMode__Fi(c, m);
        // S0 = S3+0x26C is held in a callee-saved register so that UpdateTransition__10tVideoWall
        // and Draw__10tVideoWall both receive the same member address, with the update always done
        // before the draw.
        t = c.S3;
        c.S0 = c.S3 + 0x26C;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 19, unchecked((short)620), c.S0, t);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800428D4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        UpdateTransition__10tVideoWall(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800428DC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Draw__10tVideoWall(c, m);
        // Restores saved registers from the offsets they were stored at, then releases the
        // 0x40-byte frame so the caller sees its own SP again.
        c.RA = mem.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x38, c.RA);
        c.S5 = mem.ReadU32(c.SP + 0x34);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x34, c.S5);
        c.S4 = mem.ReadU32(c.SP + 0x30);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x30, c.S4);
        c.S3 = mem.ReadU32(c.SP + 0x2C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x2C, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x28, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x24, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x20, c.S0);
        t = c.SP;
        c.SP = c.SP + 0x40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)64), c.SP, t);
        return;
    }
}
