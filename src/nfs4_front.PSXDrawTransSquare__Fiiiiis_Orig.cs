/*
 * Builds a run of identical four-corner rectangle packets for an axis-aligned box and links each
 * into an ordering-table style list kept in scratchpad memory at 0x1F800000, with the next free
 * packet address held at 0x1F800004. The _Orig method takes a color word in A0, left and top in A1
 * and A2, width in A3, and height and a repeat count from the stack, writing one 24-byte packet
 * per count. Each emulated instruction is mirrored to the Pgxp tracker, using MIPS register
 * numbers, when CpuTracking is set. The second method sends its call through hook slot 889 and
 * falls back to its own _Orig body.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Saves S0 and S1 in an 8-byte frame and restores them at the end, so callers see them
    /// unchanged; S1 carries the color word through the loop.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PSXDrawTransSquare__Fiiiiis_Orig(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        uint sp = c.SP;
        c.SP = c.SP - 8;
        if (CpuTracking) Addi(29, 29, -8, c.SP, sp);
        p.WriteU32(c.SP + 4, c.S1);
        if (CpuTracking) Sw(17, c.SP + 4, c.S1);
        c.S1 = c.A0;
        if (CpuTracking) Move(17, 4, c.S1);
        c.T5 = c.A1;
        if (CpuTracking) Move(13, 5, c.T5);
        c.T6 = c.A2;
        if (CpuTracking) Move(14, 6, c.T6);
        // After the 8-byte frame, SP+24 and SP+28 are the caller's SP+16 and SP+20, the fifth and
        // sixth arguments under the MIPS o32 convention; the count is read as a signed halfword.
        c.V1 = (uint)(short)p.ReadU16(c.SP + 28);
        if (CpuTracking) Lh(3, c.SP + 28, c.V1);
        c.T3 = 0;
        if (CpuTracking) Move(11, 0, c.T3);
        p.WriteU32(c.SP, c.S0);
        if (CpuTracking) Sw(16, c.SP, c.S0);
        // A count of zero or less writes no packets and goes straight to the register restore.
        if ((int)c.V1 > 0)
        {
            // T2 addresses the word holding the next free packet address and S0 the word holding
            // the list-head pointer; both are re-read on every pass.
            c.T2 = 528482304;
            if (CpuTracking) Lui(10, c.T2);
            uint oldT2 = c.T2; c.T2 |= 4;
            if (CpuTracking) Ori(10, 10, 4, c.T2, oldT2);
            c.S0 = 528482304;
            if (CpuTracking) Lui(16, c.S0);
            // T0 = 0x00FFFFFF keeps a 24-bit link address and T4 = 0xFF000000 keeps the top byte,
            // which holds a packet's word count.
            c.T0 = 16711680;
            if (CpuTracking) Lui(8, c.T0);
            uint oldT0 = c.T0; c.T0 |= 65535;
            if (CpuTracking) Ori(8, 8, 65535, c.T0, oldT0);
            c.T4 = 4278190080;
            if (CpuTracking) Lui(12, c.T4);
            c.T9 = 42;
            if (CpuTracking) Const(25, c.T9);
            c.T8 = 5;
            if (CpuTracking) Const(24, c.T8);
            // Right and bottom edges are computed once, e.g. left 10 and width 100 give right 110;
            // only the low 16 bits of each reach the packet.
            uint left = c.T5; uint width = c.A3;
            c.A3 = left + width;
            if (CpuTracking) Add(7, 13, 7, c.A3, left, width);
            c.V0 = p.ReadU32(c.SP + 24);
            if (CpuTracking) Lw(2, c.SP + 24, c.V0);
            c.T7 = c.V1;
            if (CpuTracking) Move(15, 3, c.T7);
            uint top = c.T6; uint height = c.V0;
            c.T1 = top + height;
            if (CpuTracking) Add(9, 14, 2, c.T1, top, height);
            // Runs count times: with count 3 the counter becomes 1 and 2 (both below 3, continue)
            // and then 3 (break), and each pass writes one packet.
            while (true)
            {
                Interrupts.Poll(c, m);
                uint oldCount = c.T3;
                c.A1 = c.T3 + 1;
                if (CpuTracking) Addi(5, 11, 1, c.A1, oldCount);
                c.T3 = c.A1;
                if (CpuTracking) Move(11, 5, c.T3);
                // The shift left and arithmetic shift right by 16 sign-extend the counter's low
                // half to match the halfword count it is compared with.
                uint preShift = c.A1; c.A1 = c.A1 << 16;
                if (CpuTracking) Sll(5, 5, 16, c.A1, preShift);
                uint preSra = c.A1; c.A1 = (uint)((int)c.A1 >> 16);
                if (CpuTracking) Sra(5, 5, 16, c.A1, preSra);
                uint index = c.A1; uint limit = c.T7;
                c.A1 = (uint)((int)index < (int)limit ? 1 : 0);
                if (CpuTracking) Slt(5, 5, 15, c.A1, index, limit);
                c.A0 = p.ReadU32(c.T2);
                if (CpuTracking) Lw(4, c.T2, c.A0);
                c.A2 = p.ReadU32(c.S0);
                if (CpuTracking) Lw(6, c.S0, c.A2);
                c.V1 = p.ReadU32(c.A0);
                if (CpuTracking) Lw(3, c.A0, c.V1);
                c.V0 = p.ReadU32(c.A2);
                if (CpuTracking) Lw(2, c.A2, c.V0);
                // The new tag keeps the packet's own top byte and takes the head's 24-bit link, so
                // the packet points where the head pointed.
                uint packetTag = c.V1; uint highMask = c.T4;
                c.V1 = packetTag & highMask;
                if (CpuTracking) Bitwise(3, 3, 12, c.V1, packetTag, highMask);
                uint listTag = c.V0; uint lowMask = c.T0;
                c.V0 = listTag & lowMask;
                if (CpuTracking) Bitwise(2, 2, 8, c.V0, listTag, lowMask);
                uint tagHigh = c.V1; uint tagLow = c.V0;
                c.V1 = tagHigh | tagLow;
                if (CpuTracking) Bitwise(3, 3, 2, c.V1, tagHigh, tagLow);
                p.WriteU32(c.A0, c.V1);
                if (CpuTracking) Sw(3, c.A0, c.V1);
                c.V1 = p.ReadU32(c.A2);
                if (CpuTracking) Lw(3, c.A2, c.V1);
                // Advancing the free pointer by 24 reserves this packet before its fields are
                // filled, so the next pass uses the following 24 bytes.
                uint packet = c.A0; c.V0 = c.A0 + 24;
                if (CpuTracking) Addi(2, 4, 24, c.V0, packet);
                p.WriteU32(c.T2, c.V0);
                if (CpuTracking) Sw(2, c.T2, c.V0);
                // The head entry keeps its top byte and now links to this packet, so each new
                // packet is inserted right after the head, ahead of earlier ones.
                uint packetAddr = c.A0; uint addrMask = c.T0;
                c.V0 = packetAddr & addrMask;
                if (CpuTracking) Bitwise(2, 4, 8, c.V0, packetAddr, addrMask);
                uint listEntry = c.V1; uint entryMask = c.T4;
                c.V1 = listEntry & entryMask;
                if (CpuTracking) Bitwise(3, 3, 12, c.V1, listEntry, entryMask);
                uint linkHigh = c.V1; uint linkLow = c.V0;
                c.V1 = linkHigh | linkLow;
                if (CpuTracking) Bitwise(3, 3, 2, c.V1, linkHigh, linkLow);
                p.WriteU32(c.A2, c.V1);
                if (CpuTracking) Sw(3, c.A2, c.V1);
                // The color word goes at +4, then its top byte at +7 is overwritten with 42, and
                // the tag's top byte at +3 becomes 5, the number of words after the tag.
                p.WriteU32(c.A0 + 4, c.S1);
                if (CpuTracking) Sw(17, c.A0 + 4, c.S1);
                p.WriteU8(c.A0 + 7, (byte)c.T9);
                if (CpuTracking) InvalidateMem(c.A0 + 7, c.T9);
                p.WriteU8(c.A0 + 3, (byte)c.T8);
                if (CpuTracking) InvalidateMem(c.A0 + 3, c.T8);
                // The four corners are stored as x,y halfword pairs from +8: (left,top),
                // (right,top), (left,bottom), (right,bottom).
                p.WriteU16(c.A0 + 8, (ushort)c.T5);
                if (CpuTracking) Sh(13, c.A0 + 8, c.T5);
                p.WriteU16(c.A0 + 10, (ushort)c.T6);
                if (CpuTracking) Sh(14, c.A0 + 10, c.T6);
                p.WriteU16(c.A0 + 12, (ushort)c.A3);
                if (CpuTracking) Sh(7, c.A0 + 12, c.A3);
                p.WriteU16(c.A0 + 14, (ushort)c.T6);
                if (CpuTracking) Sh(14, c.A0 + 14, c.T6);
                p.WriteU16(c.A0 + 16, (ushort)c.T5);
                if (CpuTracking) Sh(13, c.A0 + 16, c.T5);
                p.WriteU16(c.A0 + 18, (ushort)c.T1);
                if (CpuTracking) Sh(9, c.A0 + 18, c.T1);
                p.WriteU16(c.A0 + 20, (ushort)c.A3);
                if (CpuTracking) Sh(7, c.A0 + 20, c.A3);
                // The last y at +22 is written on both exits of this branch, so every packet,
                // including the final one, gets its bottom-right y.
                if (c.A1 != 0)
                {
                    p.WriteU16(c.A0 + 22, (ushort)c.T1);
                    if (CpuTracking) Sh(9, c.A0 + 22, c.T1);
                    continue;
                }
                break;
            }
            p.WriteU16(c.A0 + 22, (ushort)c.T1);
            if (CpuTracking) Sh(9, c.A0 + 22, c.T1);
        }
        c.S1 = p.ReadU32(c.SP + 4);
        if (CpuTracking) Lw(17, c.SP + 4, c.S1);
        c.S0 = p.ReadU32(c.SP);
        if (CpuTracking) Lw(16, c.SP, c.S0);
        uint oldSp = c.SP; c.SP = c.SP + 8;
        if (CpuTracking) Addi(29, 29, 8, c.SP, oldSp);
    }

    /// <summary>
    /// A handler registered in slot 889 replaces the original completely; with none, the _Orig body
    /// runs with the same context and memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(889)]
    public static void FontUpsideDownBlit__FiiPviiP12charactertbli(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[889];
        if (slot != null) { slot(c, m); return; }
        FontUpsideDownBlit__FiiPviiP12charactertbli_Orig(c, m);
    }
}
