/*
 * Reads a flag word from the global slot at GP+3696 and, only when bit 0 is set, optionally calls
 * StampImage__Fii for bits 3 and 4, then appends three primitive packets to one linked table
 * entry. The packets are a 24-byte packet describing a 320 by 240 rectangle, a 12-byte packet
 * passed to SetDrawStp_nfs4, and a 12-byte packet passed to SetDrawMode_nfs4 with a value from
 * GetTPage_nfs4. Packet memory comes from a bump pointer stored at 0x1F800004, and the table base
 * is read from 0x1F800000. The table index comes from GP+3688. Each packet is linked in at the
 * head of the entry, so walking the chain from the entry visits the draw-mode packet, then the
 * SetDrawStp_nfs4 packet, then the rectangle. The method follows MIPS conventions: registers live
 * in CpuContext, memory goes through PSMemory, saved registers sit in a stack frame, and each
 * operation is optionally mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>
/// Native recompilation of PSX MIPS functions into C#.
/// </summary>
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Original MIPS symbol: Render_InsertDepthOfField__Fv
    /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Render_InsertDepthOfField__Fv_Orig(CpuContext c, IMemory m)
    {
        // The cast requires the IMemory argument to be a PSMemory; any other implementation throws
        // InvalidCastException here.
        var memory = (PSMemory)m;
        c.V1 = memory.ReadU32(c.GP + 3696u);
        // Each Pgxp line mirrors the operation just before it using MIPS register numbers (2 is
        // V0, 3 is V1, 29 SP, 31 RA, 16 to 19 S0 to S3), and only runs when CpuTracking is on.
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 3696u, c.V1); }
        uint oldSp = c.SP;
        // Builds a 48-byte frame: RA and S3 to S0 are saved at SP+40 down to SP+24, and SP+16 is
        // the fifth-argument slot used for SetDrawMode_nfs4.
        c.SP = c.SP - 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-48, c.SP, oldSp); }
        memory.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40u, c.RA); }
        memory.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 36u, c.S3); }
        memory.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32u, c.S2); }
        memory.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28u, c.S1); }
        uint depthFlags = c.V1;
        c.V0 = c.V1 & 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)1, c.V0, depthFlags); }
        // With bit 0 clear, nothing is stamped or inserted and control goes straight to the
        // epilogue; S0 is stored in both arms so the shared epilogue can restore it either way.
        if (c.V0 == 0u)
        {
            memory.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
        }
        else
        {
            memory.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
            uint stampFlags = c.V1;
            // Bit 3 (value 8) requests StampImage__Fii(1, word at GP+3688); that same word is the
            // table index used by all three insertions below.
            c.V0 = c.V1 & 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)8, c.V0, stampFlags); }
            if (c.V0 != 0u)
            {
                c.A1 = memory.ReadU32(c.GP + 3688u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.GP + 3688u, c.A1); }
                c.A0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                // RA is given a fixed code address before every call, the value a MIPS call would
                // leave there, so the callee sees a consistent return address.
                c.RA = 2148222844u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                StampImage__Fii(c, m);
            }
            // Flags are read from memory again rather than taken from V1, because V1 is a
            // caller-saved register and the call above may have changed it.
            c.V0 = memory.ReadU32(c.GP + 3696u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 3696u, c.V0); }
            uint reloadedFlags = c.V0;
            c.V0 = c.V0 & 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)16, c.V0, reloadedFlags); }
            // Bit 4 (value 16) requests StampImage__Fii(2, word at GP+3692); on either path S3
            // ends up as 0x1F800000.
            if (c.V0 == 0u)
            {
                c.S3 = 528482304u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }
            }
            else
            {
                c.S3 = 528482304u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }
                c.A1 = memory.ReadU32(c.GP + 3692u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.GP + 3692u, c.A1); }
                c.A0 = 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 2148222876u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                StampImage__Fii(c, m);
                c.S3 = 528482304u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }
            }
            uint scratchBase = c.S3;
            // S3 becomes 0x1F800004, the word holding the next free packet address; every
            // insertion reads it, fills memory there and stores it back advanced.
            c.S3 = c.S3 | 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(19, 19, (ushort)4, c.S3, scratchBase); }
            c.S1 = 16711680u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
            uint maskHigh = c.S1;
            // S1 becomes 0x00FFFFFF (0xFF0000 | 0xFFFF), the mask for a 24-bit link address, while
            // S2 = 0xFF000000 keeps the top byte of a tag.
            c.S1 = c.S1 | 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)65535, c.S1, maskHigh); }
            c.A1 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            // S0 = 0x1F800000 holds the word with the table base, which is re-read before each
            // insertion.
            c.S0 = 528482304u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            c.S2 = 4278190080u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(18, c.S2); }
            c.A0 = memory.ReadU32(c.GP + 3688u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 3688u, c.A0); }
            c.V0 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
            c.A2 = memory.ReadU32(c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S3, c.A2); }
            uint layerIndex = c.A0;
            // Entry address is base plus index times 4; for example index 3 with base 0x80100000
            // gives entry 0x8010000C.
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, layerIndex); }
            uint layerOffset = c.A0;
            uint orderTable = c.V0;
            c.A0 = layerOffset + orderTable;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, layerOffset, orderTable); }
            c.V1 = memory.ReadU32(c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2, c.V1); }
            c.V0 = memory.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
            uint primTag = c.V1;
            uint tagKeepMask = c.S2;
            // The packet's tag keeps its own top byte and takes the entry's low 24 bits, so the
            // new packet links to whatever the entry pointed to before.
            c.V1 = primTag & tagKeepMask;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 18, c.V1, primTag, tagKeepMask); }
            uint layerLink = c.V0;
            uint addrMask = c.S1;
            c.V0 = layerLink & addrMask;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 17, c.V0, layerLink, addrMask); }
            uint primTagHigh = c.V1;
            uint layerLinkAddr = c.V0;
            c.V1 = primTagHigh | layerLinkAddr;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, primTagHigh, layerLinkAddr); }
            memory.WriteU32(c.A2, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A2, c.V1); }
            // The entry is read again after the store, then keeps its top byte and takes the
            // packet's low 24 bits, making this packet the new head of the chain.
            c.V0 = memory.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
            uint primAddr = c.A2;
            // The bump pointer advances by 24, the size of the packet filled in below; for example
            // 0x80120000 becomes 0x80120018.
            c.V1 = c.A2 + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 6, (short)24, c.V1, primAddr); }
            memory.WriteU32(c.S3, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S3, c.V1); }
            uint primAddrForLink = c.A2;
            uint primAddrMask = c.S1;
            c.V1 = primAddrForLink & primAddrMask;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 6, 17, c.V1, primAddrForLink, primAddrMask); }
            uint layerLinkValue = c.V0;
            uint layerKeepMask = c.S2;
            c.V0 = layerLinkValue & layerKeepMask;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 18, c.V0, layerLinkValue, layerKeepMask); }
            uint layerLinkHigh = c.V0;
            uint primAddrLow = c.V1;
            c.V0 = layerLinkHigh | primAddrLow;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, layerLinkHigh, primAddrLow); }
            memory.WriteU32(c.A0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0, c.V0); }
            // Byte 3 gets 5, matching the five words that follow the tag in this 24-byte packet;
            // byte 7 gets 42 and bytes 4 to 6 get 0.
            c.V0 = 5u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU8(c.A2 + 3u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 3u, c.V0); }
            c.V0 = 42u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // V1 = 320 and later V0 = 240 are each written to two slots, giving halfword pairs
            // (0,0), (320,0), (0,240), (320,240) at offsets 8 to 22.
            c.V1 = 320u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            memory.WriteU8(c.A2 + 7u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 7u, c.V0); }
            memory.WriteU16(c.A2 + 8u, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A2 + 8u, 0u); }
            memory.WriteU16(c.A2 + 10u, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A2 + 10u, 0u); }
            memory.WriteU16(c.A2 + 12u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A2 + 12u, c.V1); }
            memory.WriteU16(c.A2 + 14u, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A2 + 14u, 0u); }
            memory.WriteU16(c.A2 + 16u, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A2 + 16u, 0u); }
            memory.WriteU8(c.A2 + 4u, (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 4u, 0u); }
            memory.WriteU8(c.A2 + 5u, (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 5u, 0u); }
            memory.WriteU8(c.A2 + 6u, (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 6u, 0u); }
            // A0 takes the advanced pointer, so the second packet starts directly after the
            // 24-byte one.
            c.A0 = memory.ReadU32(c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S3, c.A0); }
            c.V0 = 240u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU16(c.A2 + 18u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 18u, c.V0); }
            memory.WriteU16(c.A2 + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A2 + 20u, c.V1); }
            memory.WriteU16(c.A2 + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 22u, c.V0); }
            // Same head insertion into the same entry, with the index and table base read again,
            // this time for the second packet.
            c.A2 = memory.ReadU32(c.GP + 3688u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.GP + 3688u, c.A2); }
            c.V0 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
            uint secondLayerIndex = c.A2;
            c.A2 = c.A2 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 2, c.A2, secondLayerIndex); }
            uint secondLayerOffset = c.A2;
            uint secondOrderTable = c.V0;
            c.A2 = secondLayerOffset + secondOrderTable;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, secondLayerOffset, secondOrderTable); }
            c.V1 = memory.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
            c.V0 = memory.ReadU32(c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
            uint modeTag = c.V1;
            uint modeTagKeepMask = c.S2;
            c.V1 = modeTag & modeTagKeepMask;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 18, c.V1, modeTag, modeTagKeepMask); }
            uint secondLayerLink = c.V0;
            uint secondAddrMask = c.S1;
            c.V0 = secondLayerLink & secondAddrMask;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 17, c.V0, secondLayerLink, secondAddrMask); }
            uint modeTagHigh = c.V1;
            uint secondLayerLinkAddr = c.V0;
            c.V1 = modeTagHigh | secondLayerLinkAddr;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, modeTagHigh, secondLayerLinkAddr); }
            memory.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0, c.V1); }
            c.V0 = memory.ReadU32(c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
            uint modePrimAddr = c.A0;
            // The pointer advances by 12, the size of this packet.
            c.V1 = c.A0 + 12u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 4, (short)12, c.V1, modePrimAddr); }
            memory.WriteU32(c.S3, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S3, c.V1); }
            uint modePrimForLink = c.A0;
            uint modePrimMask = c.S1;
            c.V1 = modePrimForLink & modePrimMask;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 4, 17, c.V1, modePrimForLink, modePrimMask); }
            uint secondLayerLinkValue = c.V0;
            uint secondLayerKeepMask = c.S2;
            c.V0 = secondLayerLinkValue & secondLayerKeepMask;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 18, c.V0, secondLayerLinkValue, secondLayerKeepMask); }
            uint secondLayerLinkHigh = c.V0;
            uint modePrimLow = c.V1;
            c.V0 = secondLayerLinkHigh | modePrimLow;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, secondLayerLinkHigh, modePrimLow); }
            memory.WriteU32(c.A2, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0); }
            // SetDrawStp_nfs4 receives the second packet in A0 and 1 in A1, which still holds the
            // value loaded before the first insertion.
            c.RA = 2148223120u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SetDrawStp_nfs4(c, m);
            // GetTPage_nfs4's arguments (2, 1, 0, 256) are loaded before the third insertion,
            // which touches only T0, V0, V1 and S0 to S3, so A0 to A3 reach the call intact; A0 =
            // 2 also serves as the shift count for index times 4.
            c.A0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.A1 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.A3 = 256u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            c.T0 = memory.ReadU32(c.GP + 3688u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.GP + 3688u, c.T0); }
            c.V0 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
            // S0 now holds the third packet's address; as a callee-saved register it still holds
            // it after GetTPage_nfs4, so it can be passed on to SetDrawMode_nfs4.
            c.S0 = memory.ReadU32(c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S3, c.S0); }
            uint shiftAmount = c.A0;
            uint thirdLayerIndex = c.T0;
            c.T0 = thirdLayerIndex << ((int)shiftAmount & 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(8, 8, (int)shiftAmount & 31, c.T0, thirdLayerIndex); }
            uint thirdLayerOffset = c.T0;
            uint thirdOrderTable = c.V0;
            c.T0 = thirdLayerOffset + thirdOrderTable;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 8, 2, c.T0, thirdLayerOffset, thirdOrderTable); }
            c.V1 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0, c.V1); }
            c.V0 = memory.ReadU32(c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0, c.V0); }
            uint drawTag = c.V1;
            uint drawTagKeepMask = c.S2;
            c.V1 = drawTag & drawTagKeepMask;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 18, c.V1, drawTag, drawTagKeepMask); }
            uint thirdLayerLink = c.V0;
            uint thirdAddrMask = c.S1;
            c.V0 = thirdLayerLink & thirdAddrMask;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 17, c.V0, thirdLayerLink, thirdAddrMask); }
            uint drawTagHigh = c.V1;
            uint thirdLayerLinkAddr = c.V0;
            c.V1 = drawTagHigh | thirdLayerLinkAddr;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, drawTagHigh, thirdLayerLinkAddr); }
            memory.WriteU32(c.S0, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0, c.V1); }
            uint drawPrimAddr = c.S0;
            // The pointer is advanced by 12 past the third packet and stored back below.
            c.V1 = c.S0 + 12u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 16, (short)12, c.V1, drawPrimAddr); }
            c.V0 = memory.ReadU32(c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0, c.V0); }
            uint drawPrimForLink = c.S0;
            uint drawPrimMask = c.S1;
            // S1 is reused for the packet's low 24 bits; the 0x00FFFFFF mask is not needed after
            // this point.
            c.S1 = drawPrimForLink & drawPrimMask;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(17, 16, 17, c.S1, drawPrimForLink, drawPrimMask); }
            memory.WriteU32(c.S3, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S3, c.V1); }
            uint thirdLayerLinkValue = c.V0;
            uint thirdLayerKeepMask = c.S2;
            c.V0 = thirdLayerLinkValue & thirdLayerKeepMask;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 18, c.V0, thirdLayerLinkValue, thirdLayerKeepMask); }
            uint thirdLayerLinkHigh = c.V0;
            uint drawPrimLow = c.S1;
            c.V0 = thirdLayerLinkHigh | drawPrimLow;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 17, c.V0, thirdLayerLinkHigh, drawPrimLow); }
            memory.WriteU32(c.T0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T0, c.V0); }
            c.RA = 2148223212u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            GetTPage_nfs4(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
            uint tpage = c.V0;
            // Only the low 16 bits of GetTPage_nfs4's result are passed on, in A3.
            c.A3 = c.V0 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(7, 2, (ushort)65535, c.A3, tpage); }
            // The fifth argument at SP+16 is 0, so the call is SetDrawMode_nfs4(third packet, 0,
            // 0, tpage, 0).
            memory.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
            c.RA = 2148223236u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SetDrawMode_nfs4(c, m);
        }
        // Both paths end here: RA and S3 to S0 are restored from the frame and 48 bytes are
        // popped, while V0, V1, A and T registers keep whatever the last operation or call left in
        // them.
        c.RA = memory.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40u, c.RA); }
        c.S3 = memory.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36u, c.S3); }
        c.S2 = memory.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32u, c.S2); }
        c.S1 = memory.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28u, c.S1); }
        c.S0 = memory.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0); }
        uint frameSp = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)48, c.SP, frameSp); }
        return;
    }
}
