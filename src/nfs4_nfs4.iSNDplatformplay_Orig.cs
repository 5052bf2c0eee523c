/*
 * Fills one 44-byte record, chosen by the second argument, from a stream of tagged values that
 * iSNDgettag returns, then calls iSNDplatformpitch. The method runs on an emulated MIPS CPU:
 * CpuContext holds the registers, PSMemory the address space, and every register or memory step is
 * echoed to PgxpCpu when Pgxp.CpuTracking is on. During the tag loop, saved registers S1, S2 and
 * S3 collect tag values, with defaults 22050, 0 and 0, and S0 points at the record. After the loop
 * the record's fields are written. When record byte 31 is 2 or more, an entry of a second table is
 * also reset. Last, iSNDplatformpitch runs, record byte 28 is set to 1, and 0 is returned in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    // Function: iSNDplatformplay_Orig
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDplatformplay_Orig(CpuContext c, IMemory m)
    {
        // IMemory is cast to PSMemory for typed reads and writes; a memory object of any other
        // type makes this cast throw InvalidCastException.
        PSMemory memory = (PSMemory)m;
        // _sp keeps the caller's stack pointer only so the tracker can be given the source value
        // of the frame allocation below.
        uint _sp = c.SP;
        uint origSP1 = 0u;
        uint origSP2 = 0u;
        // Reserves a 64-byte frame: offsets 32 to 60 hold the saved S0–S6 and RA, 16 to 24 are
        // out-slots for iSNDgettag, and SP+64 is in the caller's area, where A0 is parked.
        c.SP = c.SP - 64u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-64), c.SP, _sp); }
        memory.WriteU32(c.SP + 48u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 48u, c.S4); }
        // Arguments A1, A2 and A3 are moved into callee-saved S4, S5 and S6 because the A
        // registers are overwritten before each call below.
        c.S4 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 5, c.S4); }
        memory.WriteU32(c.SP + 52u, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 52u, c.S5); }
        c.S5 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 6, c.S5); }
        memory.WriteU32(c.SP + 56u, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 56u, c.S6); }
        c.S6 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 7, c.S6); }
        memory.WriteU32(c.SP + 44u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 44u, c.S3); }
        // S3 defaults to 0, and a tag 138 replaces it with an address that is dereferenced after
        // the loop, so with no such tag that read comes from address 0.
        c.S3 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
        memory.WriteU32(c.SP + 36u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 36u, c.S1); }
        // S1 defaults to 22050 unless a tag 132 supplies another value; it feeds the scaled
        // halfword at record offset 26.
        c.S1 = 22050u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
        memory.WriteU32(c.SP + 40u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 40u, c.S2); }
        // S2 starts at 0, copied from S3, and is replaced by tag 133.
        c.S2 = c.S3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 19, c.S2); }
        uint origS40 = c.S4;
        // Computes S4 * 44 with shifts and adds: (2x+x)<<2 = 12x, minus x = 11x, <<2 = 44x; for S4
        // = 3 that is 132.
        c.V0 = c.S4 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 20, 1, c.V0, origS40); }
        uint origV02 = c.V0;
        uint origS4 = c.S4;
        c.V0 = origV02 + origS4;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 20, c.V0, origV02, origS4); }
        uint origV03 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, origV03); }
        uint origV04 = c.V0;
        uint origS42 = c.S4;
        c.V0 = origV04 - origS42;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 20, c.V0, origV04, origS42); }
        uint origV05 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, origV05); }
        // The record table base is a fixed address built as a lui constant minus 29396; adding 44
        // * S4 gives S0, the record this call fills.
        c.V1 = 2148859904u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        uint origV1 = c.V1;
        c.V1 = c.V1 - 29396u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)(-29396), c.V1, origV1); }
        memory.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32u, c.S0); }
        uint origV06 = c.V0;
        uint origV12 = c.V1;
        c.S0 = origV06 + origV12;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 3, c.S0, origV06, origV12); }
        // V0 is all ones, so the byte written to offset 32 is 0xFF; it stays there unless the
        // branch after the loop replaces it.
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        memory.WriteU32(c.SP + 60u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 60u, c.RA); }
        // A0 is parked in the caller's argument slot at SP+64; iSNDgettag receives the address of
        // that slot, not A0 itself.
        memory.WriteU32(c.SP + 64u, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 64u, c.A0); }
        // Clears offsets 33 and 30 and sets offset 32 to 0xFF before any tag is read; offset 30
        // may later be overwritten by tag 146.
        memory.WriteU8(c.S0 + 33u, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 33u, 0u); }
        memory.WriteU8(c.S0 + 32u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 32u, c.V0); }
        // 1 is the default for record byte 31, which is written at the top of the outer loop.
        c.V0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        memory.WriteU8(c.S0 + 30u, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 30u, 0u); }
        // The outer loop exists only to write byte 31 again: the first pass stores the default 1,
        // and each tag 130 restarts it with that tag's byte value.
        while (true)
        {
            // Gives the interrupt handler a chance to run on every pass of both loops.
            Interrupts.Poll(c, m);
            memory.WriteU8(c.S0 + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 31u, c.V0); }
            origSP1 = c.SP;
            c.A0 = c.SP + 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)64, c.A0, origSP1); }
            bool restart = false;
            while (true)
            {
                Interrupts.Poll(c, m);
                origSP2 = c.SP;
                // A1, A2 and A3 point at stack slots 16, 20 and 24; after the call the tag id is
                // read from slot 16 and its value from slot 20 (word or first byte) or slot 24.
                c.A1 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)16, c.A1, origSP2); }
                uint origSP3 = c.SP;
                c.A2 = c.SP + 20u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)20, c.A2, origSP3); }
                uint origSP4 = c.SP;
                c.A3 = c.SP + 24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)24, c.A3, origSP4); }
                // A fixed return address is loaded into RA, as a jump-and-link would do; control
                // still comes back here through the C# call.
                c.RA = 2148583216u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                iSNDgettag(c, m);
                // A zero result from iSNDgettag ends tag reading, and so does the end tag 254
                // below; both leave the loops with restart false.
                if (c.V0 == 0u)
                {
                    c.V0 = 254u;
                    if (!Pgxp.CpuTracking) { break; }
                    PgxpCpu.Const(2, c.V0);
                    break;
                }
                // V0 is loaded with each compared constant before its test, so every path,
                // including the exiting one, leaves the same value in V0.
                c.V0 = 254u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V1 = memory.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 16u, c.V1); }
                // The chain below compares the tag in V1 against 138, 133, 130, 132 and 146 in
                // that order; any other id is ignored and the next tag is fetched.
                if (c.V1 == c.V0)
                {
                    c.V0 = 138u;
                    if (!Pgxp.CpuTracking) { break; }
                    PgxpCpu.Const(2, c.V0);
                    break;
                }
                c.V0 = 138u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 != c.V0)
                {
                    c.V0 = 133u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 133u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Tag 138: the word at slot 24 becomes S3, the address from which record word
                    // 0 is later copied.
                    c.S3 = memory.ReadU32(c.SP + 24u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 24u, c.S3); }
                    uint origSP5 = c.SP;
                    // A0 is reset to SP+64 before looping so the next iSNDgettag call gets the
                    // same argument-slot address.
                    c.A0 = c.SP + 64u;
                    if (!Pgxp.CpuTracking) { continue; }
                    PgxpCpu.Addi(4, 29, (short)64, c.A0, origSP5);
                    continue;
                }
                if (c.V1 != c.V0)
                {
                    c.V0 = 130u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 130u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Tag 133: the word at slot 20 becomes S2, which is later stored at record
                    // offset 4 and, shifted left by 12, at offset 20.
                    c.S2 = memory.ReadU32(c.SP + 20u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 20u, c.S2); }
                    uint origSP6 = c.SP;
                    c.A0 = c.SP + 64u;
                    if (!Pgxp.CpuTracking) { continue; }
                    PgxpCpu.Addi(4, 29, (short)64, c.A0, origSP6);
                    continue;
                }
                if (c.V1 != c.V0)
                {
                    c.V0 = 132u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 132u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Tag 130: the byte at slot 20 leaves the inner loop with restart set, so the
                    // outer loop stores it as byte 31; a value of 2, for example, later selects
                    // the table-reset branch.
                    c.V0 = memory.ReadU8(c.SP + 20u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    restart = true;
                    break;
                }
                if (c.V1 != c.V0)
                {
                    c.V0 = 146u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 146u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Tag 132: the word at slot 20 replaces the default 22050 in S1.
                    c.S1 = memory.ReadU32(c.SP + 20u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
                    uint origSP7 = c.SP;
                    c.A0 = c.SP + 64u;
                    if (!Pgxp.CpuTracking) { continue; }
                    PgxpCpu.Addi(4, 29, (short)64, c.A0, origSP7);
                    continue;
                }
                // For ids other than 146 only A0 is reset, so unknown tags change nothing in the
                // record.
                if (c.V1 != c.V0)
                {
                    uint origSP8 = c.SP;
                    c.A0 = c.SP + 64u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)64, c.A0, origSP8); }
                }
                else
                {
                    uint origSP9 = c.SP;
                    c.A0 = c.SP + 64u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)64, c.A0, origSP9); }
                    // Tag 146: the byte at slot 20 goes straight into record offset 30, and tag
                    // reading continues.
                    c.V0 = memory.ReadU8(c.SP + 20u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    memory.WriteU8(c.S0 + 30u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 30u, c.V0); }
                    uint origSP10 = c.SP;
                    c.A0 = c.SP + 64u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)64, c.A0, origSP10); }
                }
            }
            // Only tag 130 sets restart; the end tag or a zero return reaches break and leaves
            // both loops.
            if (restart) { continue; }
            break;
        }

        // The record is filled from the collected values: S2 at offset 4 and the low byte of the
        // original A2 at offset 34.
        memory.WriteU32(c.S0 + 4u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.S0 + 4u, c.S2); }
        memory.WriteU8(c.S0 + 34u, (byte)c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 34u, c.S5); }
        // SP+84 and SP+88 lie in the caller's frame, 20 and 24 bytes past the A0 slot; under the
        // MIPS o32 convention these are the sixth and seventh arguments. The seventh is cut to a
        // halfword at offset 24 and the sixth to a byte at offset 35.
        c.V0 = memory.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 88u, c.V0); }
        memory.WriteU16(c.S0 + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 24u, c.V0); }
        c.V0 = memory.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 84u, c.V0); }
        memory.WriteU8(c.S0 + 35u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 35u, c.V0); }
        // Copies the word at address S3 into record offset 0; S3 is 0 unless a tag 138 was seen.
        c.V0 = memory.ReadU32(c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3, c.V0); }
        memory.WriteU32(c.S0, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
        uint origS22 = c.S2;
        // S2 << 12 multiplies by 4096, so S2 = 3 gives 12288 at offset 20, a value the branch
        // below also copies into the second table; offsets 12 and 16 are cleared.
        c.V0 = c.S2 << 12;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 12, c.V0, origS22); }
        memory.WriteU32(c.S0 + 12u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 12u, 0u); }
        memory.WriteU32(c.S0 + 16u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 16u, 0u); }
        memory.WriteU32(c.S0 + 20u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 20u, c.V0); }
        uint origS12 = c.S1;
        // Multiplies S1 by 6087 through shifts and adds (3x, 96x, 95x, 760x, 761x, 6088x, 6087x),
        // then keeps bits 16 and up; 22050 gives 134218350 >> 16 = 2048, and 44100 gives 4096.
        c.V0 = c.S1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 1, c.V0, origS12); }
        uint origV07 = c.V0;
        uint origS13 = c.S1;
        c.V0 = origV07 + origS13;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 17, c.V0, origV07, origS13); }
        uint origV08 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, origV08); }
        uint origV09 = c.V0;
        uint origS14 = c.S1;
        c.V0 = origV09 - origS14;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 17, c.V0, origV09, origS14); }
        uint origV010 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, origV010); }
        uint origV011 = c.V0;
        uint origS15 = c.S1;
        c.V0 = origV011 + origS15;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 17, c.V0, origV011, origS15); }
        uint origV012 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, origV012); }
        uint origV013 = c.V0;
        uint origS16 = c.S1;
        c.V0 = origV013 - origS16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 17, c.V0, origV013, origS16); }
        uint origV014 = c.V0;
        // The product wraps in 32 bits, so an S1 of 352799 or more gives a value that this signed
        // shift turns negative before the halfword store.
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, origV014); }
        memory.WriteU16(c.S0 + 26u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 26u, c.V0); }
        // Only a byte 31 value of 2 or more, which needs a tag 130, runs the second-table branch;
        // 0 and 1 just prepare A0 for the pitch call.
        c.V0 = memory.ReadU8(c.S0 + 31u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        uint origV015 = c.V0;
        c.V0 = c.V0 < 2u ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, origV015); }
        if (c.V0 != 0u)
        {
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
        }
        else 
        {
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
            // Computes S4 * 100 (3x, 24x, 25x, then <<2) as an offset into an array of 100-byte
            // entries; its base pointer is loaded from a fixed address, and byte 4 of the entry
            // becomes record byte 32.
            c.V1 = 2148859904u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint origS41 = c.S4;
            c.V0 = c.S4 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 20, 1, c.V0, origS41); }
            uint origV016 = c.V0;
            uint origS42_2 = c.S4;
            c.V0 = origV016 + origS42_2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 20, c.V0, origV016, origS42_2); }
            uint origV017 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, origV017); }
            uint origV018 = c.V0;
            uint origS43 = c.S4;
            c.V0 = origV018 + origS43;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 20, c.V0, origV018, origS43); }
            c.V1 = memory.ReadU32(c.V1 - 29648u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 29648u, c.V1); }
            uint origV019 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, origV019); }
            uint origV020 = c.V0;
            uint origV12_2 = c.V1;
            c.V0 = origV020 + origV12_2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, origV020, origV12_2); }
            c.V0 = memory.ReadU8(c.V0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // A0 now holds the base of a second table of 44-byte entries, a lui constant minus
            // 29612.
            c.A0 = 2148859904u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            memory.WriteU8(c.S0 + 32u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 32u, c.V0); }
            // Byte 32 is read back and sign-extended by <<24 then >>24, so 0x00–0x7F index forward
            // and 0x80–0xFF go negative, with 0xFF giving -1 and offset -44; the value is then
            // scaled by 44 with the same steps as the record index.
            c.V1 = memory.ReadU8(c.S0 + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            uint origA0 = c.A0;
            c.A0 = c.A0 - 29612u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(-29612), c.A0, origA0); }
            uint origV122 = c.V1;
            c.V1 = c.V1 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 24, c.V1, origV122); }
            uint origV123 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 24, c.V1, origV123); }
            uint origV124 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, origV124); }
            uint origV021 = c.V0;
            uint origV125 = c.V1;
            c.V0 = origV021 + origV125;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, origV021, origV125); }
            uint origV022 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, origV022); }
            uint origV023 = c.V0;
            uint origV126 = c.V1;
            c.V0 = origV023 - origV126;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, origV023, origV126); }
            uint origV024 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, origV024); }
            uint origV025 = c.V0;
            uint origA02 = c.A0;
            c.V0 = origV025 + origA02;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, origV025, origA02); }
            c.V1 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            // Sets byte 249 of the selected entry to 1; the same index is rebuilt from byte 32
            // before each of the next three stores.
            memory.WriteU8(c.V0 + 249u, (byte)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 249u, c.V1); }
            c.V1 = memory.ReadU8(c.S0 + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            uint origV127 = c.V1;
            c.V1 = c.V1 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 24, c.V1, origV127); }
            uint origV128 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 24, c.V1, origV128); }
            uint origV129 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, origV129); }
            uint origV026 = c.V0;
            uint origV130 = c.V1;
            c.V0 = origV026 + origV130;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, origV026, origV130); }
            uint origV027 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, origV027); }
            uint origV028 = c.V0;
            uint origV131 = c.V1;
            c.V0 = origV028 - origV131;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, origV028, origV131); }
            uint origV029 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, origV029); }
            uint origV030 = c.V0;
            uint origA03 = c.A0;
            c.V0 = origV030 + origA03;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, origV030, origA03); }
            // Clears word 228 of that entry; the next block clears word 232 the same way.
            memory.WriteU32(c.V0 + 228u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 228u, 0u); }
            c.V1 = memory.ReadU8(c.S0 + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            uint origV132 = c.V1;
            c.V1 = c.V1 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 24, c.V1, origV132); }
            uint origV133 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 24, c.V1, origV133); }
            uint origV134 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, origV134); }
            uint origV031 = c.V0;
            uint origV135 = c.V1;
            c.V0 = origV031 + origV135;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, origV031, origV135); }
            uint origV032 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, origV032); }
            uint origV033 = c.V0;
            uint origV136 = c.V1;
            c.V0 = origV033 - origV136;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, origV033, origV136); }
            uint origV034 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, origV034); }
            uint origV035 = c.V0;
            uint origA04 = c.A0;
            c.V0 = origV035 + origA04;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, origV035, origA04); }
            memory.WriteU32(c.V0 + 232u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 232u, 0u); }
            c.V1 = memory.ReadU8(c.S0 + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            uint origV137 = c.V1;
            c.V1 = c.V1 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 24, c.V1, origV137); }
            uint origV138 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 24, c.V1, origV138); }
            uint origV139 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, origV139); }
            uint origV036 = c.V0;
            uint origV140 = c.V1;
            c.V0 = origV036 + origV140;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, origV036, origV140); }
            uint origV037 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, origV037); }
            uint origV038 = c.V0;
            uint origV141 = c.V1;
            c.V0 = origV038 - origV141;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, origV038, origV141); }
            uint origV039 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, origV039); }
            // Word 236 of the entry receives record word 20, the S2 << 12 value, which must
            // therefore be stored before this branch runs.
            c.V1 = memory.ReadU32(c.S0 + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 20u, c.V1); }
            uint origV040 = c.V0;
            uint origA05 = c.A0;
            c.V0 = origV040 + origA05;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, origV040, origA05); }
            memory.WriteU32(c.V0 + 236u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 236u, c.V1); }
            // Both branches end with A0 = S4, the record index, as the first argument to
            // iSNDplatformpitch.
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
        }

        // The original fourth argument, kept in S6, is passed as A1.
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 22, c.A1); }
        c.RA = 2148583708u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        iSNDplatformpitch(c, m);
        // Record byte 28 is set to 1 only after iSNDplatformpitch returns.
        c.V0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        memory.WriteU8(c.S0 + 28u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 28u, c.V0); }
        // Restores RA and S0–S6 from the frame, so the caller gets its callee-saved registers back
        // unchanged.
        c.RA = memory.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 60u, c.RA); }
        c.S6 = memory.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 56u, c.S6); }
        c.S5 = memory.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 52u, c.S5); }
        c.S4 = memory.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 48u, c.S4); }
        c.S3 = memory.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44u, c.S3); }
        c.S2 = memory.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40u, c.S2); }
        c.S1 = memory.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36u, c.S1); }
        c.S0 = memory.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32u, c.S0); }
        // Returns 0 in V0 on every path and releases the 64-byte frame.
        c.V0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        uint origSP = c.SP;
        c.SP = c.SP + 64u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)64, c.SP, origSP); }
    }
}
