/*
 * Walks a table of variable-length entries in guest memory, counting the entries whose name ends
 * in a fixed four-byte suffix and that CheckMultiBank accepts, and adding up their second words.
 * Guest state lives in the MIPS registers of a CpuContext and in PSMemory. The public entry point
 * runs the delegate in hook slot 797 when one is registered; otherwise it runs the _Orig body. The
 * body first calls locatebigentry, which fills two stack words; if that call returns 0, the body
 * returns 0. Otherwise it parses each entry's two big-endian words and NUL-terminated name,
 * returns the running total in V0, and stores the accepted count at A0+880.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(797)]
    public static void CalculateBankSize__6SpeechPcPQ26Speech11CarBankNamePlT3(CpuContext c, IMemory m)
    {
        // A non-null delegate here replaces the whole routine, so it must leave V0, the saved
        // registers and memory as the _Orig body would.
        var hook = __HookSlots[797];
        if (hook != null) { hook(c, m); return; }
        CalculateBankSize__6SpeechPcPQ26Speech11CarBankNamePlT3_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CalculateBankSize__6SpeechPcPQ26Speech11CarBankNamePlT3_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        uint at, t4;
        // The frame is 72 bytes. SP+80 and SP+88 therefore lie in the caller's frame: they are its
        // argument slots at incoming SP+8 and SP+16.
        uint sp = c.SP;
        c.SP = c.SP - 72u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-72), c.SP, sp);
        ram.WriteU32((uint)((int)c.SP + 60), c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, (uint)((int)c.SP + 60), c.S7);
        // The incoming arguments move into callee-saved registers so that they survive the calls.
        // S7 is the object whose +880 word receives the count, S2 is the table base, and S6 points
        // at a word that may receive the first match's first word.
        c.S7 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
        ram.WriteU32((uint)((int)c.SP + 40), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)((int)c.SP + 40), c.S2);
        c.S2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        ram.WriteU32((uint)((int)c.SP + 56), c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (uint)((int)c.SP + 56), c.S6);
        c.S6 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 7, c.S6);
        ram.WriteU32((uint)((int)c.SP + 44), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)((int)c.SP + 44), c.S3);
        // S3 (accepted count) and S5 (total) start at zero, so the not-found path returns 0 and
        // stores 0 at S7+880.
        c.S3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        ram.WriteU32((uint)((int)c.SP + 52), c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)((int)c.SP + 52), c.S5);
        c.S5 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 19, c.S5);
        c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // The upper and lower halves build a fixed guest address, which is passed as
        // locatebigentry's second argument.
        c.A1 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        at = c.A1; c.A1 = c.A1 + 25408u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)25408, c.A1, at);
        // The incoming A2 is spilled to the caller's argument slot and reloaded at the
        // CheckMultiBank call as that call's fourth argument.
        ram.WriteU32((uint)((int)c.SP + 80), c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (uint)((int)c.SP + 80), c.A2);
        c.A2 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
        // A3 = SP+24 and the stack argument at SP+16 = SP+28 give locatebigentry two output words.
        // SP+28 becomes the starting total in the found path.
        at = c.SP; c.A3 = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)24, c.A3, at);
        at = c.SP; c.V0 = c.SP + 28u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)28, c.V0, at);
        ram.WriteU32((uint)((int)c.SP + 68), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)((int)c.SP + 68), c.RA);
        ram.WriteU32((uint)((int)c.SP + 64), c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, (uint)((int)c.SP + 64), c.FP);
        ram.WriteU32((uint)((int)c.SP + 48), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)((int)c.SP + 48), c.S4);
        ram.WriteU32((uint)((int)c.SP + 36), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)((int)c.SP + 36), c.S1);
        ram.WriteU32((uint)((int)c.SP + 32), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)((int)c.SP + 32), c.S0);
        ram.WriteU32((uint)((int)c.SP + 16), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.SP + 16), c.V0);
        // RA is loaded with the guest return address before the call, matching what a jal would
        // leave.
        c.RA = 2148096764u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        locatebigentry(c, m);
        // A zero V0 from locatebigentry skips the whole table walk.
        if (c.V0 == 0u)
        {
            at = c.S2; c.S1 = c.S2 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, (short)16, c.S1, at);
        }
        else
        {
            at = c.S2; c.S1 = c.S2 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, (short)16, c.S1, at);
            c.S4 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 19, c.S4);
            // FP holds the first suffix byte for the entire loop.
            c.FP = 46u; if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
            // S0 trails S1 by one byte: S1 is the entry start, base+16 for the first entry. So
            // S0+1..S0+4 hold the first word and S0+5..S0+8 hold the second word.
            at = c.S2; c.S0 = c.S2 + 15u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, (short)15, c.S0, at);
            at = c.S2; c.V1 = c.S2 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 18, (short)8, c.V1, at);
            c.S5 = ram.ReadU32((uint)((int)c.SP + 28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)((int)c.SP + 28), c.S5);
            // The entry count is big-endian at base+8..base+11. For example, the bytes 00 00 01 02
            // give 258 and end up in S2.
            c.V0 = ram.ReadU8((uint)((int)c.S2 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = ram.ReadU8((uint)((int)c.V1 + 1)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            at = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, at);
            at = c.V0; t4 = c.A0; c.V0 = at | t4; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, at, t4);
            at = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, at);
            c.A0 = ram.ReadU8((uint)((int)c.V1 + 2)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V1 = ram.ReadU8((uint)((int)c.V1 + 3)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            at = c.V0; t4 = c.A0; c.V0 = at | t4; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, at, t4);
            at = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, at);
            at = c.V0; t4 = c.V1; c.S2 = at | t4; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 2, 3, c.S2, at, t4);
            // There is one iteration per entry, and S4 is the index. The comparison is signed, so
            // a count with its top bit set runs no iterations.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = ((int)c.S4 < (int)c.S2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 18, c.V0, c.S4, c.S2);
                if (c.V0 == 0u) break;
                c.V0 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 21, c.V0);
                // The first word is assembled big-endian from entry bytes 0..3, the first byte via
                // S1 and the rest via S0+2..S0+4, and is saved to SP+24.
                c.V0 = ram.ReadU8((uint)((int)c.S1)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // S1 is moved to the name at entry+8 here; S0 catches up at the later += 8, which
                // restores the one-byte lag.
                at = c.S1; c.S1 = c.S1 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)8, c.S1, at);
                c.V1 = ram.ReadU8((uint)((int)c.S0 + 2)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                at = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, at);
                at = c.V0; t4 = c.V1; c.V0 = at | t4; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, at, t4);
                c.V1 = ram.ReadU8((uint)((int)c.S0 + 3)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                at = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, at);
                at = c.V0; t4 = c.V1; c.V0 = at | t4; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, at, t4);
                c.V1 = ram.ReadU8((uint)((int)c.S0 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                at = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, at);
                at = c.V0; t4 = c.V1; c.V0 = at | t4; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, at, t4);
                ram.WriteU32((uint)((int)c.SP + 24), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.SP + 24), c.V0);
                // Entry bytes 4..7 form the second word, which is saved to SP+28 and later added
                // to the total.
                c.V0 = ram.ReadU8((uint)((int)c.S0 + 5)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = ram.ReadU8((uint)((int)c.S0 + 6)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.A0 = ram.ReadU8((uint)((int)c.S0 + 7)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A1 = ram.ReadU8((uint)((int)c.S0 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                at = c.S0; c.S0 = c.S0 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)8, c.S0, at);
                at = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, at);
                at = c.V0; t4 = c.V1; c.V0 = at | t4; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, at, t4);
                at = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, at);
                at = c.V0; t4 = c.A0; c.V0 = at | t4; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, at, t4);
                at = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, at);
                at = c.V0; t4 = c.A1; c.V0 = at | t4; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, at, t4);
                ram.WriteU32((uint)((int)c.SP + 28), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.SP + 28), c.V0);
                c.V0 = ram.ReadU8((uint)((int)c.S1)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A1 keeps the name's start for CheckMultiBank. The scan leaves S1 on the NUL and
                // S0 on the byte before it. For a six-byte name, S1 = name+6 and S0 = name+5. For
                // an empty name, S0 = name-1, which is the last byte of the second word.
                if (c.V0 == 0u)
                {
                    c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                }
                else
                {
                    c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // S0 advances only after a non-NUL byte is seen, plus once after the loop,
                        // so it ends exactly one byte behind S1.
                        at = c.S1; c.S1 = c.S1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, at);
                        c.V0 = ram.ReadU8((uint)((int)c.S1)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0u) break;
                        at = c.S0; c.S0 = c.S0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, at);
                    }
                    at = c.S0; c.S0 = c.S0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, at);
                }
                // A3 is the match flag. It becomes 1 only when the four bytes ending just before
                // the NUL equal 46, 104, 100 and 114 in that order. For names shorter than four
                // bytes, some of the compared bytes come from the second word.
                c.A3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.T0 = 104u; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                c.V0 = ram.ReadU8((uint)((int)c.S0 - 3)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = ram.ReadU8((uint)((int)c.S0 - 2)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.A0 = ram.ReadU8((uint)((int)c.S0 - 1)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A2 = ram.ReadU8((uint)((int)c.S0)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                if (c.V0 != c.FP)
                {
                    c.T1 = 100u; if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                }
                else
                {
                    c.T1 = 100u; if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                    if (c.V1 == c.T0)
                    {
                        if (c.A0 != c.T1)
                        {
                            at = c.A2; c.V0 = c.A2 ^ 114u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 6, (ushort)114, c.V0, at);
                        }
                        else
                        {
                            at = c.A2; c.V0 = c.A2 ^ 114u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 6, (ushort)114, c.V0, at);
                            // This sets A3 to 1 only when the last name byte XOR 114 is zero;
                            // every earlier mismatch leaves A3 at 0.
                            at = c.V0; c.A3 = (c.V0 < 1u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(7, 2, (ushort)1, c.A3, at);
                        }
                    }
                }
                if (c.A3 != 0u)
                {
                    // The word at S6 is written only while it is zero. The first matching entry
                    // therefore fixes it, and later matches see it unchanged.
                    c.V0 = ram.ReadU32((uint)((int)c.S6)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.S6), c.V0);
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                        c.V0 = ram.ReadU32((uint)((int)c.SP + 24)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.SP + 24), c.V0);
                        ram.WriteU32((uint)((int)c.S6 + 0), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.S6), c.V0);
                    }
                    // The CheckMultiBank arguments are A0 = object, A1 = name start, A2 = count
                    // accepted so far, and A3 = the spilled incoming A2.
                    c.A2 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    c.A3 = ram.ReadU32((uint)((int)c.SP + 80)); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)((int)c.SP + 80), c.A3);
                    c.V0 = ram.ReadU32((uint)((int)c.SP + 24)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.SP + 24), c.V0);
                    c.V1 = ram.ReadU32((uint)((int)c.SP + 28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((int)c.SP + 28), c.V1);
                    c.T0 = ram.ReadU32((uint)((int)c.S6)); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (uint)((int)c.S6), c.T0);
                    // SP+88 is the caller's fifth-argument slot, holding a pointer. It receives
                    // first + second − *S6. For example, 0x1000 + 0x200 − 0x800 gives 0xA00. The
                    // write is repeated for every match, so the last match's value stands.
                    c.T2 = ram.ReadU32((uint)((int)c.SP + 88)); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (uint)((int)c.SP + 88), c.T2);
                    at = c.V0; t4 = c.V1; c.V0 = at + t4; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, at, t4);
                    at = c.V0; t4 = c.T0; c.V0 = at - t4; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, at, t4);
                    ram.WriteU32((uint)((int)c.T2 + 0), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.T2), c.V0);
                    c.RA = 2148097104u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CheckMultiBank__6SpeechPciPQ26Speech11CarBankName(c, m);
                    // When CheckMultiBank accepts, the count rises by one and the second word,
                    // reloaded from SP+28 after the call, is added to the total.
                    if (c.V0 != 0u)
                    {
                        c.V0 = ram.ReadU32((uint)((int)c.SP + 28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.SP + 28), c.V0);
                        at = c.S3; c.S3 = c.S3 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, at);
                        at = c.S5; t4 = c.V0; c.S5 = at + t4; if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 2, c.S5, at, t4);
                    }
                }
                // S1 steps past the NUL to the next entry's first byte; S0 stays one behind it, as
                // the field reads require.
                at = c.S0; c.S0 = c.S0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, at);
                at = c.S1; c.S1 = c.S1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, at);
                at = c.S4; c.S4 = c.S4 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)1, c.S4, at);
            }
        }
        // The total goes back in V0, and the accepted count is stored at S7+880 on both paths.
        c.V0 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 21, c.V0);
        ram.WriteU32((uint)((int)c.S7 + 880), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)((int)c.S7 + 880), c.S3);
        // The saved registers are restored from the frame before SP is moved back up by 72.
        c.RA = ram.ReadU32((uint)((int)c.SP + 68)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)((int)c.SP + 68), c.RA);
        c.FP = ram.ReadU32((uint)((int)c.SP + 64)); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, (uint)((int)c.SP + 64), c.FP);
        c.S7 = ram.ReadU32((uint)((int)c.SP + 60)); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (uint)((int)c.SP + 60), c.S7);
        c.S6 = ram.ReadU32((uint)((int)c.SP + 56)); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)((int)c.SP + 56), c.S6);
        c.S5 = ram.ReadU32((uint)((int)c.SP + 52)); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)((int)c.SP + 52), c.S5);
        c.S4 = ram.ReadU32((uint)((int)c.SP + 48)); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)((int)c.SP + 48), c.S4);
        c.S3 = ram.ReadU32((uint)((int)c.SP + 44)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)((int)c.SP + 44), c.S3);
        c.S2 = ram.ReadU32((uint)((int)c.SP + 40)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)((int)c.SP + 40), c.S2);
        c.S1 = ram.ReadU32((uint)((int)c.SP + 36)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)((int)c.SP + 36), c.S1);
        c.S0 = ram.ReadU32((uint)((int)c.SP + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)((int)c.SP + 32), c.S0);
        at = c.SP; c.SP = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, at);
    }
}
