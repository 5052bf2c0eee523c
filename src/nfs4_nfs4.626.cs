/*
 * Builds one four-cornered shadow primitive and links it into a depth-sorted list. Each public
 * entry first checks its `__HookSlots` entry and runs that delegate instead of its `_Orig` body
 * when one is set. The `_Orig` body works only through the shared `CpuContext` registers and
 * `PSMemory`. In order, it calls `ChangeTPage__FPUsi` on a record chosen through S2, loads GTE
 * control registers 0–7 from a table, and projects four vertices read through A0. It then averages
 * their depth, and if the packet area at A1 has room and the biased depth is in range, fills a
 * 40-byte block and links it into the list. Every register move is mirrored to `PgxpCpu` when
 * `Pgxp.CpuTracking` is on.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(1372)]
    public static void DrawC_ShadowPrim__FP12Draw_tVertexP13Draw_CarCache(CpuContext c, IMemory m)
    {
        var __h = __HookSlots[1372];
        // When `__HookSlots[1372]` holds a delegate, that delegate gets the same context and
        // memory and the method returns straight after, so the `_Orig` body is skipped. With a
        // null slot, the `_Orig` body runs.
        if (__h != null) { __h(c, m); return; }
        DrawC_ShadowPrim__FP12Draw_tVertexP13Draw_CarCache_Orig(c, m);
    }

    /// <summary>
    /// On entry A0 points at four 8-byte vertices (XY word, then Z word) at +0, +8, +16 and +24. A1
    /// points at a structure holding a list base at +0, a packet write pointer at +4, a packet
    /// limit at +8, a depth word at +0x3C and a word at +0x8C that is copied into the packet.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawC_ShadowPrim__FP12Draw_tVertexP13Draw_CarCache_Orig(CpuContext c, IMemory m)
    {
        // The cast throws `InvalidCastException` if `m` is any other `IMemory` implementation.
        var ram = (PSMemory)m;
        // DrawC_ShadowPrim
        c.V0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ram.ReadU32(c.V0 - 0x19F8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x19F8, c.V0);
        // Opens a 0x20-byte frame. S0, S1, S2 and RA are saved at +0x10, +0x14, +0x18 and +0x1C,
        // and the epilogue reads them back from the same slots.
        uint oldSp = c.SP; c.SP = c.SP - 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0xFFE0)), c.SP, oldSp);
        ram.WriteU32(c.SP + 0x00000018, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x00000018, c.S2);
        c.S2 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        // S2 defaults to the record pointer read here. The branch below replaces it when the flag
        // read into V0 is nonzero.
        c.S2 = ram.ReadU32(c.S2 - 0x1B44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S2 - 0x1B44, c.S2);
        ram.WriteU32(c.SP + 0x00000014, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x00000014, c.S1);
        // The arguments are moved into S0 and S1 because those registers survive the
        // `ChangeTPage__FPUsi` call, while A0 and A1 are overwritten as its arguments.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        ram.WriteU32(c.SP + 0x00000010, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x00000010, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        // Both branches save RA. The only difference is that a nonzero flag switches S2 to the
        // record pointer stored at 0x80120000 + 0x22C4.
        if (c.V0 == 0)
        {
            ram.WriteU32(c.SP + 0x0000001C, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0000001C, c.RA);
        }
        else
        {
            ram.WriteU32(c.SP + 0x0000001C, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0000001C, c.RA);
            c.V0 = 0x80120000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.S2 = ram.ReadU32(c.V0 + 0x22C4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.V0 + 0x22C4, c.S2);
        }
        uint s2Base = c.S2;
        // `ChangeTPage__FPUsi` receives the address of the halfword at offset 6 of the chosen
        // record, with 2 as its second argument. The same record later supplies the four words
        // copied into the primitive.
        c.A0 = c.S2 + 6;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, unchecked((short)(6)), c.A0, s2Base);
        c.A1 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2148289712;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ChangeTPage__FPUsi(c, m);
        // Copies eight consecutive words from the table at 0x801207B8 into GTE control registers
        // 0–7. In the GTE layout, those are the rotation matrix (0–4) and the translation vector
        // (5–7) used by the RTPS and RTPT below.
        c.T0 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        uint oldT0A = c.T0; c.T0 = c.T0 + 0x7B8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)(0x7B8)), c.T0, oldT0A);
        c.T4 = ram.ReadU32(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T0, c.T4);
        c.T5 = ram.ReadU32(c.T0 + 0x00000004);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T0 + 0x00000004, c.T5);
        RecompOne.Runtime.Gte.WriteControl(0, c.T4);
        RecompOne.Runtime.Gte.WriteControl(1, c.T5);
        c.T4 = ram.ReadU32(c.T0 + 0x00000008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T0 + 0x00000008, c.T4);
        c.T5 = ram.ReadU32(c.T0 + 0x0000000C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T0 + 0x0000000C, c.T5);
        c.T6 = ram.ReadU32(c.T0 + 0x00000010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T0 + 0x00000010, c.T6);
        RecompOne.Runtime.Gte.WriteControl(2, c.T4);
        RecompOne.Runtime.Gte.WriteControl(3, c.T5);
        RecompOne.Runtime.Gte.WriteControl(4, c.T6);
        // T0 is rebuilt to the same table address before reading the last three words at
        // +0x14..+0x1C.
        c.T0 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        uint oldT0B = c.T0; c.T0 = c.T0 + 0x7B8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)(0x7B8)), c.T0, oldT0B);
        c.T4 = ram.ReadU32(c.T0 + 0x00000014);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T0 + 0x00000014, c.T4);
        c.T5 = ram.ReadU32(c.T0 + 0x00000018);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T0 + 0x00000018, c.T5);
        RecompOne.Runtime.Gte.WriteControl(5, c.T4);
        c.T6 = ram.ReadU32(c.T0 + 0x0000001C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T0 + 0x0000001C, c.T6);
        RecompOne.Runtime.Gte.WriteControl(6, c.T5);
        RecompOne.Runtime.Gte.WriteControl(7, c.T6);
        c.V0 = ram.ReadU32(c.S0 + 0x00000004);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x00000004, c.V0);
        c.V1 = ram.ReadU32(c.S0 + 0x00000008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x00000008, c.V1);
        // Unsigned check that the packet write pointer at +4 is still below the limit at +8. For
        // example, equal values give 0, so nothing is projected, linked or written to +0x3C, and
        // the method goes straight to the epilogue.
        uint sltuA = c.V0;
        uint sltuB = c.V1;
        c.V0 = sltuA < sltuB ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, sltuA, sltuB);
        if (c.V0 != 0)
        {
            // The first vertex is projected alone with RTPS, and its screen XY ends up in SXY2,
            // which is why GTE register 14 is read afterwards. The `Lwc2` and `Swc2` mirror calls
            // run whether or not tracking is on.
            uint vertexXy = ram.ReadU32(c.S1 + 0x0);
            RecompOne.Runtime.Gte.Write(0, vertexXy);
            PgxpCpu.Lwc2(0, c.S1 + 0x00000000, vertexXy);
            uint vertexZ = ram.ReadU32(c.S1 + 0x00000004);
            RecompOne.Runtime.Gte.Write(1, vertexZ);
            PgxpCpu.Lwc2(1, c.S1 + 0x00000004, vertexZ);
            // cop2
            RecompOne.Runtime.Gte.Rtps(12, false);
            c.A3 = 0x1F800000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            c.A3 = ram.ReadU32(c.A3 + 0x00000004);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 0x00000004, c.A3);
            // The coordinate buffer address is the word at 0x1F800004. Coordinates go to +8, +16,
            // +24 and +32 of that buffer, which leaves the words between them for the primitive
            // fields written later.
            uint packetBase = c.A3;
            c.V0 = c.A3 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, unchecked((short)(8)), c.V0, packetBase);
            uint firstSxy = RecompOne.Runtime.Gte.Read(14);
            ram.WriteU32(c.V0 + 0x0, firstSxy);
            PgxpCpu.Swc2(14, c.V0 + 0x00000000, firstSxy);
            // The vertex at +8 feeds V0, +24 feeds V1 and +16 feeds V2, and the results are stored
            // SXY0→A3+16, SXY1→A3+32, SXY2→A3+24. The two swaps cancel, so the vertex at A0+8k
            // always lands at A3+8+8k.
            uint s1ForA0 = c.S1;
            c.A0 = c.S1 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, unchecked((short)(8)), c.A0, s1ForA0);
            uint s1ForV1 = c.S1;
            c.V1 = c.S1 + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, unchecked((short)(24)), c.V1, s1ForV1);
            uint s1ForV0 = c.S1;
            c.V0 = c.S1 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, unchecked((short)(16)), c.V0, s1ForV0);
            uint vxy0 = ram.ReadU32(c.A0 + 0x0);
            RecompOne.Runtime.Gte.Write(0, vxy0);
            PgxpCpu.Lwc2(0, c.A0 + 0x00000000, vxy0);
            uint vz0 = ram.ReadU32(c.A0 + 0x00000004);
            RecompOne.Runtime.Gte.Write(1, vz0);
            PgxpCpu.Lwc2(1, c.A0 + 0x00000004, vz0);
            uint vxy1 = ram.ReadU32(c.V1 + 0x0);
            RecompOne.Runtime.Gte.Write(2, vxy1);
            PgxpCpu.Lwc2(2, c.V1 + 0x00000000, vxy1);
            uint vz1 = ram.ReadU32(c.V1 + 0x00000004);
            RecompOne.Runtime.Gte.Write(3, vz1);
            PgxpCpu.Lwc2(3, c.V1 + 0x00000004, vz1);
            uint vxy2 = ram.ReadU32(c.V0 + 0x0);
            RecompOne.Runtime.Gte.Write(4, vxy2);
            PgxpCpu.Lwc2(4, c.V0 + 0x00000000, vxy2);
            uint vz2 = ram.ReadU32(c.V0 + 0x00000004);
            RecompOne.Runtime.Gte.Write(5, vz2);
            PgxpCpu.Lwc2(5, c.V0 + 0x00000004, vz2);
            // cop2
            RecompOne.Runtime.Gte.Rtpt(12, false);
            uint a3ForA0 = c.A3;
            c.A0 = c.A3 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 7, unchecked((short)(16)), c.A0, a3ForA0);
            uint a3ForV1 = c.A3;
            c.V1 = c.A3 + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 7, unchecked((short)(32)), c.V1, a3ForV1);
            uint a3ForV0 = c.A3;
            c.V0 = c.A3 + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, unchecked((short)(24)), c.V0, a3ForV0);
            uint sxy0 = RecompOne.Runtime.Gte.Read(12);
            ram.WriteU32(c.A0 + 0x0, sxy0);
            PgxpCpu.Swc2(12, c.A0 + 0x00000000, sxy0);
            uint sxy1 = RecompOne.Runtime.Gte.Read(13);
            ram.WriteU32(c.V1 + 0x0, sxy1);
            PgxpCpu.Swc2(13, c.V1 + 0x00000000, sxy1);
            uint sxy2 = RecompOne.Runtime.Gte.Read(14);
            ram.WriteU32(c.V0 + 0x0, sxy2);
            PgxpCpu.Swc2(14, c.V0 + 0x00000000, sxy2);
            // cop2
            RecompOne.Runtime.Gte.Avsz4();
            uint otz = RecompOne.Runtime.Gte.Read(7);
            ram.WriteU32(c.S0 + 0x3C, otz);
            PgxpCpu.Swc2(7, c.S0 + 0x0000003C, otz);
            // OTZ is stored at +0x3C and read back, then turned into the list index by an
            // arithmetic halving plus 40. For example, OTZ 300 gives 150, then 190.
            c.V0 = ram.ReadU32(c.S0 + 0x0000003C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x0000003C, c.V0);
            uint depthRaw = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 1));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, depthRaw);
            uint depthHalf = c.V0;
            c.V1 = c.V0 + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(40)), c.V1, depthHalf);
            // Both branches store the biased depth at +0x3C. A negative index stops here without
            // writing any packet.
            if ((int)c.V1 < 0)
            {
                ram.WriteU32(c.S0 + 0x3C, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x0000003C, c.V1);
            }
            else
            {
                ram.WriteU32(c.S0 + 0x3C, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x0000003C, c.V1);
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ram.ReadU32(c.V0 - 0x1568);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1568, c.V0);
                // The upper bound is the word at 0x80140000 − 0x1568, minus 3, compared signed.
                // For example, a bound of 512 gives 509: an index of 190 is queued, while 600 is
                // dropped, so accepted indices run from 0 to bound − 3.
                uint limitRaw = c.V0;
                c.V0 = c.V0 - 3;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFFFD)), c.V0, limitRaw);
                uint sltA = c.V0;
                uint sltB = c.V1;
                c.V0 = (int)sltA < (int)sltB ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, sltA, sltB);
                if (c.V0 != 0)
                {
                    // Rejected depth: only A1 is loaded, and nothing is written before the
                    // epilogue.
                    c.A1 = 0x00FF0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                }
                else
                {
                    c.A1 = 0x00FF0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    uint maskHigh = c.A1;
                    c.A1 = c.A1 | 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, unchecked((ushort)(0xFFFF)), c.A1, maskHigh);
                    c.A2 = 0xFF000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    c.A3 = ram.ReadU32(c.S0 + 0x00000004);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 0x00000004, c.A3);
                    c.A0 = ram.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    // Claims 0x28 bytes at the current write pointer and advances it before
                    // filling them. For example, 0x80100000 becomes 0x80100028, so the next caller
                    // gets the following block.
                    uint primStart = c.A3;
                    c.V0 = c.A3 + 0x28;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, unchecked((short)(0x28)), c.V0, primStart);
                    ram.WriteU32(c.S0 + 0x00000004, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x00000004, c.V0);
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    // The list slot address is the base plus index × 4. For example, index 190
                    // gives base + 760.
                    uint depthIndex = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, depthIndex);
                    uint otBase = c.A0;
                    uint otOffset = c.V0;
                    c.A0 = otBase + otOffset;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, otBase, otOffset);
                    c.V1 = ram.ReadU32(c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
                    c.V0 = ram.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    // Linked-list insert. The new block keeps its own top byte and takes the
                    // slot's low 24 bits as its next link. The slot then keeps its top byte and
                    // takes the block's low 24 bits. The block must be written first, because it
                    // needs the slot's old link, which is why the slot is re-read before being
                    // overwritten.
                    uint primTag = c.V1;
                    uint highMask = c.A2;
                    c.V1 = primTag & highMask;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, primTag, highMask);
                    uint otEntry = c.V0;
                    uint lowMask = c.A1;
                    c.V0 = otEntry & lowMask;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, otEntry, lowMask);
                    uint tagHigh = c.V1;
                    uint entryLow = c.V0;
                    c.V1 = tagHigh | entryLow;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, tagHigh, entryLow);
                    ram.WriteU32(c.A3, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3, c.V1);
                    c.V0 = ram.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    uint primAddress = c.A3;
                    uint addressMask = c.A1;
                    c.A1 = primAddress & addressMask;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 7, 5, c.A1, primAddress, addressMask);
                    uint entryValue = c.V0;
                    uint entryMask = c.A2;
                    c.V0 = entryValue & entryMask;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, entryValue, entryMask);
                    uint entryHigh = c.V0;
                    uint primLow = c.A1;
                    c.V0 = entryHigh | primLow;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, entryHigh, primLow);
                    ram.WriteU32(c.A0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                    // Word +4 is copied from +0x8C, and then byte 7 is set to 46. Because the byte
                    // store comes after the word store, it replaces the top byte of the copied
                    // word. Byte 3 is set to 9.
                    c.V1 = ram.ReadU32(c.S0 + 0x0000008C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x0000008C, c.V1);
                    c.V0 = 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ram.WriteU8(c.A3 + 0x00000003, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A3 + 0x00000003), c.V0);
                    c.V0 = 46;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ram.WriteU32(c.A3 + 0x00000004, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3 + 0x00000004, c.V1);
                    ram.WriteU8(c.A3 + 0x00000007, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A3 + 0x00000007), c.V0);
                    // Four words from the S2 record go to +0xC, +0x14, +0x1C and +0x24,
                    // interleaved with the screen-coordinate slots at +8..+0x20.
                    c.V0 = ram.ReadU32(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                    c.V1 = ram.ReadU32(c.S2 + 0x00000004);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x00000004, c.V1);
                    c.A0 = ram.ReadU32(c.S2 + 0x00000008);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x00000008, c.A0);
                    c.A1 = ram.ReadU32(c.S2 + 0x0000000C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0x0000000C, c.A1);
                    ram.WriteU32(c.A3 + 0x0000000C, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 0x0000000C, c.V0);
                    ram.WriteU32(c.A3 + 0x00000014, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3 + 0x00000014, c.V1);
                    ram.WriteU32(c.A3 + 0x0000001C, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A3 + 0x0000001C, c.A0);
                    ram.WriteU32(c.A3 + 0x00000024, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A3 + 0x00000024, c.A1);
                }
            }
        }
        // Every path, including the room and depth rejections, reaches this restore, so the caller
        // always gets S0–S2, RA and SP back unchanged.
        c.RA = ram.ReadU32(c.SP + 0x0000001C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0000001C, c.RA);
        c.S2 = ram.ReadU32(c.SP + 0x00000018);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x00000018, c.S2);
        c.S1 = ram.ReadU32(c.SP + 0x00000014);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x00000014, c.S1);
        c.S0 = ram.ReadU32(c.SP + 0x00000010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000010, c.S0);
        uint spBeforeRestore = c.SP; c.SP = c.SP + 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x20)), c.SP, spBeforeRestore);
        // ret
        return;
    }

    /// <summary>
    /// Same dispatch pattern for slot 1373. A set delegate replaces the call completely; otherwise
    /// the matching `_Orig` method runs with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(1373)]
    public static void DrawC_DivideShadowPrim__FP7COORD16N30PUsN34P12Draw_tPixMapP13Draw_CarCache(CpuContext c, IMemory m)
    {
        var __h = __HookSlots[1373];
        if (__h != null) { __h(c, m); return; }
        DrawC_DivideShadowPrim__FP7COORD16N30PUsN34P12Draw_tPixMapP13Draw_CarCache_Orig(c, m);
    }
}
