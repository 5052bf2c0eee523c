/*
 * Walks a table of entries from index zero up to and including a signed count stored in emulated
 * memory, working on a CpuContext register file and a PSMemory view. Each pass checks a per-entry
 * flag word and a per-entry pointer word. An entry with both nonzero and a zero skip byte gets a
 * call to func_800BEDAC, then either Hud_BuildMapMarkers__Fi or Hud_BuildRadar__Fi, then two or
 * three fixed nodes pushed onto a list whose head pointer is read from a fixed address, and
 * finally Draw_StopRenderingView__Fi with the same per-entry word. S0–S7, FP and RA are saved in a
 * 56-byte stack frame and restored before returning. When Pgxp.CpuTracking is set, every register
 * step is mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// No argument registers are read on entry. On return V0 is always 1, because the loop only
    /// exits through the signed comparison that sets it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_RenderMapView__Fv_Orig(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // before the frame is built.
        PSMemory b = (PSMemory) m;
        // t keeps a register's previous value so each PgxpCpu call can receive both the old and
        // the new value.
        uint t = 0;
        uint oldSp = c.SP;
        // Frame layout: S0 at 16, S1 at 20, S2 at 24, S3 at 28, S4 at 32, S5 at 36, S6 at 40, S7
        // at 44, FP at 48 and RA at 52. The lowest 16 bytes are not touched here.
        c.SP = c.SP - 56;
        // The integers passed to PgxpCpu are MIPS register numbers: 29 is SP, 31 is RA, 30 is FP,
        // 16–23 are S0–S7, 2 and 3 are V0 and V1, and 4 and 5 are A0 and A1.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, oldSp);
        b.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        // S3 is the entry index i. It is passed to both builder calls and compared against the
        // count on every pass.
        c.S3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU32(c.SP + 48, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 48, c.FP);
        t = c.V0;
        // FP points at the signed count word. The per-entry pointer words start 28 bytes later, at
        // FP + 28 + 4*i.
        c.FP = c.V0 + 14824;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, 14824, c.FP, t);
        b.WriteU32(c.SP + 44, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 44, c.S7);
        // S7 holds the constant 1. Both the re-read flag and the radar builder's result are
        // compared against it.
        c.S7 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = 16711680;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        t = c.S1;
        // S1 becomes 16777215, the low 24-bit mask that holds a link address inside a list word.
        c.S1 = c.S1 | 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, (ushort) 65535, c.S1, t);
        b.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        // S2 keeps only the top byte of a list word. That byte is preserved on every splice below.
        c.S2 = 4278190080;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        b.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        // S4 tracks 4*i and S6 tracks 48*i, so both start at zero together with S3.
        c.S4 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 19, c.S4);
        b.WriteU32(c.SP + 40, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40, c.S6);
        c.S6 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 19, c.S6);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU32(c.SP + 36, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
        t = c.V0;
        // S5 points at the current 180-byte entry record. Its flag word sits at offset 1104, so
        // for i = 2 the flag is read at base + 17572 + 360 + 1104.
        c.S5 = c.V0 + 17572;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, 17572, c.S5, t);
        // RA must be saved because every call below overwrites it with a fixed return value.
        b.WriteU32(c.SP + 52, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52, c.RA);
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        do
        {
            // Poll runs at the top of every pass, including the last one, which only reads the
            // count and exits.
            Poll(c, m);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The count is re-read on each pass rather than cached, so a change made by a callee
            // during a pass moves the bound.
            c.V0 = b.ReadU32(c.V0 + 14824);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 14824, c.V0);
            {
                uint i0 = c.V0;
                uint i1 = c.S3;
                // The comparison is signed and ends the loop when count < i. With a count of 2,
                // passes run for i = 0, 1 and 2 and exit at i = 3. With a count of -1, the loop
                // exits on the first pass.
                c.V0 = (int) i0 < (int) i1 ? 1 : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 19, c.V0, i0, i1);
            }
            if (c.V0 != 0) break;
            c.V0 = b.ReadU32(c.S5 + 1104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 1104, c.V0);
            // A zero flag word skips the entry entirely. Only the index step at the end of the
            // pass runs.
            if (c.V0 == 0)
            {
                uint i0 = c.S4;
                uint i1 = c.FP;
                c.V0 = i0 + i1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 30, c.V0, i0, i1);
            }
            else
            {
                {
                    uint i0 = c.S4;
                    uint i1 = c.FP;
                    c.V0 = i0 + i1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 30, c.V0, i0, i1);
                    // Loads the per-entry pointer word at FP + 28 + 4*i. A zero here also skips
                    // the entry.
                    c.V0 = b.ReadU32(c.V0 + 28);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 28, c.V0);
                }
                if (c.V0 != 0)
                {
                    c.V0 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    {
                        uint i0 = c.V0;
                        c.V0 = c.V0 - 5224;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -5224, c.V0, i0);
                        uint i1 = c.S3;
                        i0 = c.V0;
                        c.V0 = i1 + i0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, i1, i0);
                        // Reads a per-entry skip byte from a byte table indexed by i,
                        // zero-extended into V0.
                        c.V0 = b.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    }
                    // A nonzero skip byte leaves the entry unprocessed. V0 is just loaded and
                    // control falls through to the index step.
                    if (c.V0 != 0)
                    {
                        c.V0 = 2148794368;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2148794368;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // S0 selects one of two node blocks 200 bytes apart. Entry 0 uses the
                        // block at base - 1880, and every other index shares the block at base -
                        // 1680.
                        if (c.S3 == 0)
                        {
                            uint i0 = c.V0;
                            c.S0 = c.V0 - 1880;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -1880, c.S0, i0);
                        }
                        else
                        {
                            uint i0 = c.V0;
                            c.S0 = c.V0 - 1880;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -1880, c.S0, i0);
                            i0 = c.S0;
                            c.S0 = c.S0 + 200;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 200, c.S0, i0);
                        }
                        c.V0 = 2148794368;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        {
                            uint i0 = c.V0;
                            c.V0 = c.V0 - 5064;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -5064, c.V0, i0);
                            uint i1 = c.S4;
                            i0 = c.V0;
                            c.V0 = i1 + i0;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, i1, i0);
                            // A0 is the per-entry word from a table with a 4-byte stride. The same
                            // word is reloaded and passed to Draw_StopRenderingView__Fi at the end
                            // of this entry.
                            c.A0 = b.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                        }
                        // RA is set to a fixed value before each call so that a callee which saves
                        // or uses RA sees a consistent return address.
                        c.RA = 2148369628;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800BEDAC(c, m);
                        // The flag is read again after func_800BEDAC. A value that call stores
                        // decides which builder runs.
                        c.V0 = b.ReadU32(c.S5 + 1104);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 1104, c.V0);
                        // A flag equal to 1 takes the markers path. Any other nonzero value takes
                        // the radar path.
                        if (c.V0 == c.S7)
                        {
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                            c.RA = 2148369652;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // A0 carries the entry index i as the builder's only argument.
                            Hud_BuildMapMarkers__Fi(c, m);
                            c.A0 = 528482304;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            // A0 ends up holding the list-head word's address, read through a
                            // pointer stored at a fixed location.
                            c.A0 = b.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                            c.V1 = b.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                            c.V0 = b.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                            {
                                // Splices node S0 in front of the list. The node keeps its top
                                // byte and takes the head's old 24-bit link. For example, a node
                                // word of 0x05000000 and a head of 0x00ABCDEF make the node
                                // 0x05ABCDEF.
                                uint i0 = c.V1;
                                uint i1 = c.S2;
                                c.V1 = i0 & i1;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 18, c.V1, i0, i1);
                                i0 = c.V0;
                                i1 = c.S1;
                                c.V0 = i0 & i1;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, i0, i1);
                                i0 = c.V1;
                                i1 = c.V0;
                                c.V1 = i0 | i1;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, i0, i1);
                            }
                            b.WriteU32(c.S0, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                            // The head is re-read before being rewritten, which is required
                            // because the node write above may alias it.
                            c.V0 = b.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                            {
                                // The head keeps its top byte and gets the low 24 bits of S0.
                                // Continuing the example, a node at an address whose low bits are
                                // 0x0F1000 makes the head 0x000F1000.
                                uint i0 = c.S0;
                                uint i1 = c.S1;
                                c.V1 = i0 & i1;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 16, 17, c.V1, i0, i1);
                                i0 = c.V0;
                                i1 = c.S2;
                                c.V0 = i0 & i1;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, i0, i1);
                                i0 = c.V0;
                                i1 = c.V1;
                                c.V0 = i0 | i1;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, i0, i1);
                            }
                            b.WriteU32(c.A0, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                        }
                        else
                        {
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                            c.RA = 2148369716;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Hud_BuildRadar__Fi(c, m);
                            // Hud_BuildRadar__Fi's V0 result picks the node pair. A result of 1
                            // uses the nodes at S0+40 and S0+80; any other value uses S0+120 and
                            // S0+160.
                            if (c.V0 == c.S7)
                            {
                                c.A0 = 528482304;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                c.A0 = b.ReadU32(c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                                c.V1 = b.ReadU32(c.S0 + 40);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 40, c.V1);
                                c.V0 = b.ReadU32(c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                                {
                                    uint i0 = c.V1;
                                    uint i1 = c.S2;
                                    c.V1 = i0 & i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 18, c.V1, i0, i1);
                                    i0 = c.V0;
                                    i1 = c.S1;
                                    c.V0 = i0 & i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, i0, i1);
                                    i0 = c.V1;
                                    i1 = c.V0;
                                    c.V1 = i0 | i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, i0, i1);
                                    i0 = c.S0;
                                    // V0 keeps the first node's address so the following head
                                    // update can point at it.
                                    c.V0 = c.S0 + 40;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 40, c.V0, i0);
                                }
                                b.WriteU32(c.S0 + 40, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 40, c.V1);
                                // The head was just rewritten, so it is read again. Its new link,
                                // the first node, becomes the second node's successor.
                                c.V1 = b.ReadU32(c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                                {
                                    uint i0 = c.V0;
                                    uint i1 = c.S1;
                                    c.V0 = i0 & i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, i0, i1);
                                    i0 = c.V1;
                                    i1 = c.S2;
                                    c.V1 = i0 & i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 18, c.V1, i0, i1);
                                    i0 = c.V1;
                                    i1 = c.V0;
                                    c.V1 = i0 | i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, i0, i1);
                                }
                                b.WriteU32(c.A0, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                                // Links the second node to the first, so the list reads head,
                                // second, first, then the old front.
                                c.V0 = b.ReadU32(c.S0 + 80);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 80, c.V0);
                                {
                                    uint i0 = c.V1;
                                    uint i1 = c.S1;
                                    c.V1 = i0 & i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 17, c.V1, i0, i1);
                                    i0 = c.V0;
                                    i1 = c.S2;
                                    c.V0 = i0 & i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, i0, i1);
                                    i0 = c.V0;
                                    i1 = c.V1;
                                    c.V0 = i0 | i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, i0, i1);
                                }
                                b.WriteU32(c.S0 + 80, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 80, c.V0);
                                {
                                    uint i0 = c.S0;
                                    // V0 carries the second node's address into the shared head
                                    // update after both radar branches.
                                    c.V0 = c.S0 + 80;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 80, c.V0, i0);
                                }
                            }
                            else
                            {
                                c.A0 = 528482304;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                c.A0 = b.ReadU32(c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                                c.V1 = b.ReadU32(c.S0 + 120);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 120, c.V1);
                                c.V0 = b.ReadU32(c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                                {
                                    uint i0 = c.V1;
                                    uint i1 = c.S2;
                                    c.V1 = i0 & i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 18, c.V1, i0, i1);
                                    i0 = c.V0;
                                    i1 = c.S1;
                                    c.V0 = i0 & i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, i0, i1);
                                    i0 = c.V1;
                                    i1 = c.V0;
                                    c.V1 = i0 | i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, i0, i1);
                                    i0 = c.S0;
                                    // Same pattern as the other radar branch, with offsets 120 and
                                    // 160 instead of 40 and 80.
                                    c.V0 = c.S0 + 120;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 120, c.V0, i0);
                                }
                                b.WriteU32(c.S0 + 120, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 120, c.V1);
                                c.V1 = b.ReadU32(c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                                {
                                    uint i0 = c.V0;
                                    uint i1 = c.S1;
                                    c.V0 = i0 & i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, i0, i1);
                                    i0 = c.V1;
                                    i1 = c.S2;
                                    c.V1 = i0 & i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 18, c.V1, i0, i1);
                                    i0 = c.V1;
                                    i1 = c.V0;
                                    c.V1 = i0 | i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, i0, i1);
                                }
                                b.WriteU32(c.A0, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                                c.V0 = b.ReadU32(c.S0 + 160);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 160, c.V0);
                                {
                                    uint i0 = c.V1;
                                    uint i1 = c.S1;
                                    c.V1 = i0 & i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 17, c.V1, i0, i1);
                                    i0 = c.V0;
                                    i1 = c.S2;
                                    c.V0 = i0 & i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, i0, i1);
                                    i0 = c.V0;
                                    i1 = c.V1;
                                    c.V0 = i0 | i1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, i0, i1);
                                }
                                b.WriteU32(c.S0 + 160, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160, c.V0);
                                {
                                    uint i0 = c.S0;
                                    c.V0 = c.S0 + 160;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 160, c.V0, i0);
                                }
                            }
                            // This shared step points the head at whichever second node V0 holds,
                            // finishing the two-node push for both radar results.
                            c.V1 = b.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                            {
                                uint i0 = c.V0;
                                uint i1 = c.S1;
                                c.V0 = i0 & i1;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, i0, i1);
                                i0 = c.V1;
                                i1 = c.S2;
                                c.V1 = i0 & i1;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 18, c.V1, i0, i1);
                                i0 = c.V1;
                                i1 = c.V0;
                                c.V1 = i0 | i1;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, i0, i1);
                            }
                            b.WriteU32(c.A0, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                        }
                        // Every processed entry also pushes its own node from a block with a
                        // 48-byte stride. For i = 2 that node is at base - 2300 + 96.
                        c.A0 = 2148794368;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        {
                            uint i0 = c.A0;
                            c.A0 = c.A0 - 2300;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -2300, c.A0, i0);
                            uint i1 = c.S6;
                            i0 = c.A0;
                            c.A0 = i1 + i0;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 22, 4, c.A0, i1, i0);
                        }
                        c.A1 = 528482304;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        // The head pointer is loaded into A1 because A0 now holds the node address
                        // being pushed.
                        c.A1 = b.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                        c.V1 = b.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                        c.V0 = b.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        {
                            uint i0 = c.V1;
                            uint i1 = c.S2;
                            c.V1 = i0 & i1;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 18, c.V1, i0, i1);
                            i0 = c.V0;
                            i1 = c.S1;
                            c.V0 = i0 & i1;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, i0, i1);
                            i0 = c.V1;
                            i1 = c.V0;
                            c.V1 = i0 | i1;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, i0, i1);
                        }
                        // The entry node takes the head's old link; the head then takes the node's
                        // low 24 bits, the same splice as above.
                        b.WriteU32(c.A0, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                        c.V0 = b.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        {
                            uint i0 = c.A0;
                            uint i1 = c.S1;
                            c.A0 = i0 & i1;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 17, c.A0, i0, i1);
                            i0 = c.V0;
                            i1 = c.S2;
                            c.V0 = i0 & i1;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, i0, i1);
                            i0 = c.V0;
                            i1 = c.A0;
                            c.V0 = i0 | i1;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, i0, i1);
                        }
                        b.WriteU32(c.A1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                        c.V0 = 2148794368;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        {
                            uint i0 = c.V0;
                            c.V0 = c.V0 - 5064;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -5064, c.V0, i0);
                            uint i1 = c.S4;
                            i0 = c.V0;
                            c.V0 = i1 + i0;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, i1, i0);
                            // Reloads the same per-entry word that was passed to func_800BEDAC,
                            // because A0 has been overwritten since.
                            c.A0 = b.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                        }
                        c.RA = 2148369996;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Draw_StopRenderingView__Fi(c, m);
                    }
                }
            }
            {
                // Runs for every entry, skipped or not, so S4, S6 and S5 stay in step with S3 at
                // strides 4, 48 and 180.
                uint i0 = c.S4;
                c.S4 = c.S4 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 4, c.S4, i0);
                i0 = c.S6;
                c.S6 = c.S6 + 48;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, 48, c.S6, i0);
                i0 = c.S5;
                c.S5 = c.S5 + 180;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 180, c.S5, i0);
                i0 = c.S3;
                c.S3 = c.S3 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, i0);
            }
        }
        while (true);
        // Reached only through the loop's break. Registers are restored from the same slots they
        // were saved to.
        c.RA = b.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52, c.RA);
        c.FP = b.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 48, c.FP);
        c.S7 = b.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44, c.S7);
        c.S6 = b.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40, c.S6);
        c.S5 = b.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
        c.S4 = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        t = c.SP;
        // Releasing the 56-byte frame last restores the caller's stack pointer exactly.
        c.SP = c.SP + 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, t);
        return;
    }
}
