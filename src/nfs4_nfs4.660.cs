/*
 * Builds a buffer of center-line points from a list of line entries and passes it to
 * DrawW_OnyxLinePrim. The code works on a MIPS-style register file in CpuContext and on emulated
 * memory. Each public entry point first checks a numbered hook slot, so an installed delegate can
 * take its place. The build routine reads the entry count and the entries from its second
 * argument. For each entry it writes two 8-byte points to a fixed buffer, then hands over the
 * buffer, the entries, the count and its third argument. While Pgxp.CpuTracking is set, every
 * register operation is also reported to PgxpCpu under its MIPS register number.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Hook wrapper for slot 1408. A delegate in that slot replaces the whole body. With no
    /// delegate, the _Orig routine runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1408)]
    public static void DrawW_BuildChunkCenterLineFacets__FP5ChunkP5GroupP25Draw_tGiveDorrivoMoreCacheP7COORD16(CpuContext c, IMemory m)
    {
        if (__HookSlots[1408] is { } _h) { _h(c, m); return; }
        DrawW_BuildChunkCenterLineFacets__FP5ChunkP5GroupP25Draw_tGiveDorrivoMoreCacheP7COORD16_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawW_BuildChunkCenterLineFacets__FP5ChunkP5GroupP25Draw_tGiveDorrivoMoreCacheP7COORD16_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
        var mem = (PSMemory)m;
        var _sp = c.SP;
        // Sets up a 40-byte frame. S0 to S3 and RA are stored at SP+16 to SP+32 and reloaded
        // before the frame is popped, so the caller gets them back unchanged.
        c.SP = c.SP - 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, _sp);
        // T9 keeps the A1 record. Its first word is the entry count, and 4-byte entries start at
        // offset 4.
        c.T9 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(25, 5, c.T9);
        mem.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        // A2 is needed later as the vertex pointer, so its incoming value is kept in S3. That
        // value becomes the fourth argument of DrawW_OnyxLinePrim.
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        uint _s;
        c.V0 = 0x8012u << 16; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        _s = c.V0;
        // T3 is the write cursor into the fixed buffer at 0x8012<<16 + 2640. T2 stays 6 bytes
        // ahead of T3, so it addresses the fourth halfword of the current point.
        c.T3 = c.V0 + 2640; if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 2640, c.T3, _s);
        _s = c.T9;
        c.T4 = c.T9 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 25, 4, c.T4, _s);
        // T5 counts the points written, two per entry.
        c.T5 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(13, 0, c.T5);
        _s = c.T3;
        c.T2 = c.T3 + 6; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 11, 6, c.T2, _s);
        mem.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // The signed halfword at A0+104 is added to every entry's second byte to pick a 32-byte
        // record.
        c.S2 = (uint)((int)(short)mem.ReadU16(c.A0 + 104));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.A0 + 104, c.S2);
        // These three halfwords of the coordinate at A3 are the base X, Y and Z. ReadU16
        // zero-extends them, but only the low 16 bits of each sum are stored, so signedness does
        // not change the output.
        c.T8 = mem.ReadU16(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(24, c.A3, c.T8);
        c.T7 = mem.ReadU16(c.A3 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(15, c.A3 + 2, c.T7);
        c.T6 = mem.ReadU16(c.A3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.A3 + 4, c.T6);
        // The word at A0+108 points to the vertex array. S0 skips its first 4 bytes, and each
        // vertex after that takes 8 bytes.
        c.V0 = mem.ReadU32(c.A0 + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 108, c.V0);
        // S1 becomes the base of the 32-byte record table. It is read from the global word at
        // 0x8014<<16 − 9548.
        c.S1 = 0x8014u << 16; if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        c.S1 = mem.ReadU32(c.S1 - 9548); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S1 - 9548, c.S1);
        _s = c.V0;
        c.S0 = c.V0 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 4, c.S0, _s);
        while (true)
        {
            // Polling on every pass lets pending interrupts be serviced during a long entry list.
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.T9);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T9, c.V0);
            _s = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _s);
            var _a = c.T5; var _b = c.V0;
            // This is a signed test of T5 < 2·count. With a count of 3 the loop runs while T5 is
            // 0, 2 and 4, which makes 3 entries and 6 points. With a count of zero or less, no
            // points are written, but the draw call below still runs.
            c.V0 = (uint)(((int)_a < (int)_b) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 13, 2, c.V0, _a, _b);
            if (c.V0 == 0)
            {
                // The increment made on exit is not read after the loop.
                _s = c.T5;
                c.T5 = c.T5 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, 2, c.T5, _s);
                break;
            }
            _s = c.T5;
            c.T5 = c.T5 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, 2, c.T5, _s);
            // Byte 0 of the entry is the vertex index and byte 1 is the record index. Bytes 2 and
            // 3 are not read.
            c.A2 = mem.ReadU8(c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.V0 = mem.ReadU8(c.T4 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            _s = c.T4;
            c.T4 = c.T4 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, 4, c.T4, _s);
            _a = c.S2; _b = c.V0;
            c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, _a, _b);
            _s = c.V0;
            // The record address is (S2 + byte1)·32 + S1. For example, S2 = 10 and byte1 = 3 gives
            // 416 bytes into the table. Bytes 18, 19 and 20 of that record become the X, Y and Z
            // offsets.
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, _s);
            _a = c.V0; _b = c.S1;
            c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, _a, _b);
            c.T0 = mem.ReadU8(c.V0 + 18);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            _s = c.V0;
            c.V0 = c.V0 + 18; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 18, c.V0, _s);
            _s = c.A2;
            // The vertex address is S0 + index·8. For example, index 5 reads at S0+40.
            c.A2 = c.A2 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 3, c.A2, _s);
            _a = c.S0; _b = c.A2;
            c.A2 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 16, 6, c.A2, _a, _b);
            c.T1 = mem.ReadU8(c.V0 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.A3 = mem.ReadU8(c.V0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.V1 = mem.ReadU16(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2, c.V1);
            c.A0 = mem.ReadU16(c.A2 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A2 + 2, c.A0);
            c.A1 = mem.ReadU16(c.A2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A2 + 4, c.A1);
            _s = c.T0;
            // Shifting left by 24 and then arithmetic right by 27 keeps the byte's top five bits
            // as a signed value, which is the byte divided by 8 rounded down. So 0x10 gives 2,
            // 0xF8 gives −1 and 0x80 gives −16.
            c.T0 = c.T0 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 24, c.T0, _s);
            _s = c.T0;
            c.T0 = (uint)(((int)c.T0) >> 27);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 27, c.T0, _s);
            _s = c.T1;
            c.T1 = c.T1 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 24, c.T1, _s);
            _s = c.T1;
            c.T1 = (uint)(((int)c.T1) >> 27);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 9, 27, c.T1, _s);
            _s = c.A3;
            c.A3 = c.A3 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 24, c.A3, _s);
            _s = c.A3;
            c.A3 = (uint)(((int)c.A3) >> 27);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 27, c.A3, _s);
            _a = c.V1; _b = c.T0;
            // The first point is base + (vertex − offset) on each axis. For example, base X 100,
            // vertex X 50 and offset 2 give 148.
            c.V0 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 8, c.V0, _a, _b);
            _a = c.T8; _b = c.V0;
            c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 24, 2, c.V0, _a, _b);
            mem.WriteU16(c.T3, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T3, c.V0);
            _a = c.A0; _b = c.T1;
            c.V0 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 9, c.V0, _a, _b);
            _a = c.T7; _b = c.V0;
            c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 15, 2, c.V0, _a, _b);
            mem.WriteU16(c.T2 - 4, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T2 - 4, c.V0);
            _a = c.A1; _b = c.A3;
            c.V0 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 7, c.V0, _a, _b);
            _a = c.T6; _b = c.V0;
            c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 14, 2, c.V0, _a, _b);
            _s = c.T3;
            // T3 moves to the second point before its X is stored. The second point is base +
            // vertex + offset, which gives 152 in the same example.
            c.T3 = c.T3 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 8, c.T3, _s);
            _a = c.V1; _b = c.T0;
            c.V1 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, _a, _b);
            _a = c.T8; _b = c.V1;
            c.V1 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 24, 3, c.V1, _a, _b);
            _a = c.A0; _b = c.T1;
            c.A0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 9, c.A0, _a, _b);
            _a = c.T7; _b = c.A0;
            c.A0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 15, 4, c.A0, _a, _b);
            _a = c.A1; _b = c.A3;
            c.A1 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 7, c.A1, _a, _b);
            mem.WriteU16(c.T2 - 2, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T2 - 2, c.V0);
            // The vertex's fourth halfword is copied unchanged into both points. It is read once
            // for each point.
            c.V0 = mem.ReadU16(c.A2 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 6, c.V0);
            _a = c.T6; _b = c.A1;
            c.A1 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 14, 5, c.A1, _a, _b);
            mem.WriteU16(c.T2, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T2, c.V0);
            _s = c.T2;
            c.T2 = c.T2 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 8, c.T2, _s);
            mem.WriteU16(c.T3, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.T3, c.V1);
            mem.WriteU16(c.T2 - 4, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.T2 - 4, c.A0);
            mem.WriteU16(c.T2 - 2, (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.T2 - 2, c.A1);
            c.V0 = mem.ReadU16(c.A2 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 6, c.V0);
            _s = c.T3;
            c.T3 = c.T3 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 8, c.T3, _s);
            mem.WriteU16(c.T2, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T2, c.V0);
            _s = c.T2;
            c.T2 = c.T2 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 8, c.T2, _s);
        }
        // The arguments are the buffer start, the first entry at T9+4, the entry count and the
        // saved S3. The buffer holds 2·count points.
        c.A0 = 0x8012u << 16; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        _s = c.A0;
        c.A0 = c.A0 + 2640; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2640, c.A0, _s);
        _s = c.T9;
        c.A1 = c.T9 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 25, 4, c.A1, _s);
        c.A2 = mem.ReadU32(c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T9, c.A2);
        c.A3 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
        // RA holds the return address that a MIPS caller would have set. This keeps it visible to
        // the callee and to Pgxp tracking.
        c.RA = 0x800CAF48u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawW_OnyxLinePrim__FP8CCOORD16P8Trk_LineiP25Draw_tGiveShelbyMoreCache(c, m);
        // The saved registers are reloaded in the order they were stored, and the 40-byte frame is
        // then released.
        c.RA = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        _s = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, _s);
    }

    /// <summary>
    /// Hook wrapper for slot 1409. A delegate in that slot replaces the call, and without one
    /// DrawW_DoLines…_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1409)]
    public static void DrawW_DoLines__FP13DRender_tViewP11tBuildEntryP11Draw_DCache(CpuContext c, IMemory m)
    {
        if (__HookSlots[1409] is { } _h) { _h(c, m); return; }
        DrawW_DoLines__FP13DRender_tViewP11tBuildEntryP11Draw_DCache_Orig(c, m);
    }
}

}
