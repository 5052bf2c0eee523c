/*
 * Picks a value for the object whose pointer arrives in A0 and returns it in V0: the result of
 * AIScript_DoReAction, the word at offset 596 of a record found by a scan, or -1 when nothing
 * qualifies. It first calls AIScript_DoReAction with 256 and the address 1268 bytes into the
 * record that the argument's first word points to (the own record below). Any result other than -1
 * indexes a pointer table, and that candidate is accepted if a scaled AIWorld_SplineDistance value
 * falls in a fixed window, the gap between the two records' words at 1396 is under twice that
 * value, and the candidate's word at 1380 is large in magnitude. Otherwise, if the own record's
 * byte at 144 is zero and its word at 1380 is large enough, it scans a counted pointer array for
 * the first entry that passes a range test, the same distance checks and a bit-mask test. RA and
 * S0–S4 live in a 40-byte stack frame and are restored on every exit.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// NoInlining keeps this routine a separate method. All inputs and outputs pass through the
        /// CpuContext registers and memory, not through C# parameters or return values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DoRearEnder__15AIHigh_Opponent_Orig(CpuContext c, IMemory m)
        {
            // Reads and writes below use the PSMemory word, halfword and byte accessors, so m must
            // be a PSMemory. Any other IMemory makes this cast throw.
            PSMemory cm = (PSMemory)m;
            // oldSp first holds the stack pointer for the Pgxp record. Later it is reused as a
            // scratch copy of whichever register is about to be overwritten.
            uint oldSp = c.SP;
            // Reserves 40 bytes. The six saved registers fill offsets 16 to 39, and the bytes
            // below offset 16 are left unused.
            c.SP -= 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, oldSp);
            // Every register write is mirrored to PgxpCpu only while Pgxp.CpuTracking is set. The
            // numeric arguments are the MIPS register numbers, for example 19 for S3 and 29 for
            // SP.
            cm.WriteU32((c.SP + 28), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            // S3 keeps the argument for the whole routine. Both called routines overwrite the
            // argument registers, so the own record is always reloaded through S3 after a call.
            c.S3 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            cm.WriteU32((c.SP + 36), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
            cm.WriteU32((c.SP + 32), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            cm.WriteU32((c.SP + 24), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            cm.WriteU32((c.SP + 20), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            cm.WriteU32((c.SP + 16), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // A0 becomes the own record pointer. The next steps turn it into that record plus 1268
            // before the call.
            c.A0 = cm.ReadU32((c.S3)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
            c.A1 = 256; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            oldSp = c.A0;
            c.A0 += 1268; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1268, c.A0, oldSp);
            // RA is given a fixed address before each call because the callee may save and reuse
            // it. The caller's own RA is safe at SP+36 and is restored on exit.
            c.RA = 0x80063d08; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AIScript_DoReAction__FP10AIScript_t20AIScript_tAIReaction(c, m);
            // The reaction result is kept in S1 because V0 is reused. S1 is also the value
            // returned if the candidate it selects passes every check.
            c.S1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.V0 = 0xffffffff; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool checkOthers;
            // A result of -1 means no reaction was chosen. That skips straight to the fallback
            // scan, and V1 is loaded here only to mirror the other branch.
            if (c.S1 == c.V0)
            {
                c.V1 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                checkOthers = true;
            }
            else
            {
                c.V1 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                oldSp = c.V1;
                // V1 = 0x80110000 + 3232 is the base of a table of 4-byte pointers.
                c.V1 += 3232; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)3232, c.V1, oldSp);
                oldSp = c.S1;
                // The reaction result is scaled by 4 to index that table. For example, a result of
                // 3 reads the pointer at base + 12.
                c.V0 = c.S1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, oldSp);
                {
                    uint lhs = c.V0;
                    uint rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                // S0 is the candidate record picked by the reaction. AIWorld_SplineDistance
                // receives it in A0 and the own record in A1.
                c.S0 = cm.ReadU32((c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0, c.S0);
                c.A1 = cm.ReadU32((c.S3)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3, c.A1);
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x80063d34; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AIWorld_SplineDistance__FP8Car_tObjT0(c, m);
                c.A1 = cm.ReadU32((c.S3)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3, c.A1);
                // The own record's word at 1364 scales the distance returned in V0.
                c.V1 = cm.ReadU32((c.A1 + 1364)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + (uint)1364, c.V1);
                {
                    uint lhs = c.V0;
                    uint rhs = c.V1;
                    // Forms the full signed 64-bit product, but only LO (the low 32 bits) is used
                    // later.
                    long product = ((long)(int)lhs) * ((long)(int)rhs);
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
                }
                c.A0 = 0xfffe0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                oldSp = c.A0;
                // A0 = 0xfffeffff, which is -65537 as a signed value, so adding it subtracts
                // 65537.
                c.A0 |= 0x0000ffff; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 65535, c.A0, oldSp);
                c.A1 = cm.ReadU32((c.A1 + 1396)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + (uint)1396, c.A1);
                c.V0 = 0x260000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = cm.ReadU32((c.S0 + 1396)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + (uint)1396, c.V1);
                oldSp = c.V0;
                // V0 = 0x0026fffe is the upper bound of an unsigned range check.
                c.V0 |= 0x0000fffe; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65534, c.V0, oldSp);
                {
                    uint lhs = c.A1;
                    uint rhs = c.V1;
                    // A1 becomes the difference between the own record's and the candidate's words
                    // at 1396. The next step makes it an absolute value.
                    c.A1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, lhs, rhs);
                }
                // Negates negative differences, so A1 = |own[1396] - candidate[1396]|. For
                // 0x80000000, negation leaves the value unchanged and it stays negative as a
                // signed number.
                if ((int)c.A1 < 0)
                {
                    uint lhs = 0x00000000;
                    uint rhs = c.A1;
                    c.A1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, lhs, rhs);
                }
                // A2 is the scaled distance (the low 32 bits of distance × own[1364]).
                c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                {
                    uint lhs = c.A2;
                    uint rhs = c.A0;
                    // A0 = A2 - 65537, with wraparound.
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 4, c.A0, lhs, rhs);
                }
                {
                    uint lhs = c.V0;
                    uint rhs = c.A0;
                    // With one unsigned compare, the scaled distance fails unless it lies in
                    // 65537..0x27ffff (65537 + 0x26fffe). For example, A2 = 65536 wraps to
                    // 0xffffffff and fails, and any negative A2 also fails.
                    c.V0 = lhs < rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 4, c.V0, lhs, rhs);
                }
                // If the scaled distance is outside the window, the reaction is dropped and the
                // fallback scan runs.
                if (c.V0 != 0)
                {
                    oldSp = c.A2;
                    c.V0 = c.A2 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, oldSp);
                    checkOthers = true;
                }
                else
                {
                    oldSp = c.A2;
                    // V0 = 2 × scaled distance, as the signed limit for the 1396 gap.
                    c.V0 = c.A2 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, oldSp);
                    {
                        uint lhs = c.A1;
                        uint rhs = c.V0;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, lhs, rhs);
                    }
                    // A gap of at least twice the scaled distance rejects the candidate. For
                    // example, with A2 = 100000, a gap of 200000 fails and 199999 passes.
                    if (c.V0 == 0)
                    {
                        c.V1 = 0xb0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        checkOthers = true;
                    }
                    else
                    {
                        c.V1 = 0xb0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // Loads the candidate's word at 1380. Its magnitude is compared against
                        // 0xb1c71 (728177), which is built into V1 over the next steps.
                        c.V0 = cm.ReadU32((c.S0 + 1380)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + (uint)1380, c.V0);
                        oldSp = c.V1;
                        c.V1 |= 0x00001c71; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 7281, c.V1, oldSp);
                        if ((int)c.V0 < 0)
                        {
                            uint lhs = 0x00000000;
                            uint rhs = c.V0;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                        }
                        {
                            uint lhs = c.V1;
                            uint rhs = c.V0;
                            // V1 = 1 only when |candidate[1380]| exceeds 728177. Equal or smaller
                            // values fall through to the scan.
                            c.V1 = (int)lhs < (int)rhs ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
                        }
                        // V0 is set to the reaction result before the decision. If this check
                        // passes, nothing else writes V0, so the reaction index is what the
                        // routine returns.
                        c.V0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                        // The reaction stands only when every check above passed. Otherwise the
                        // fallback below runs with V0 still holding the reaction index.
                        checkOthers = c.V1 == 0;
                    }
                }
            }
            // Fallback path. Each exit from it sets V0, either to -1 or to a found record's word
            // at 596.
            if (checkOthers)
            {
                c.V1 = cm.ReadU32((c.S3)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
                // Reads the own record's byte at 144. Byte loads report Invalidate to PgxpCpu
                // instead of a load record.
                c.V0 = cm.ReadU8((c.V1 + 144)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A nonzero byte at 144 ends the routine with -1 and skips the scan.
                if (c.V0 != 0)
                {
                    c.V0 = 0xffffffff; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 0xffffffff; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The own record's word at 1380 is taken as an absolute value and must exceed
                    // 0x140000 (1310720). If it does not, the routine returns -1.
                    c.V1 = cm.ReadU32((c.V1 + 1380)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + (uint)1380, c.V1);
                    c.V0 = 0x140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    if ((int)c.V1 < 0)
                    {
                        uint lhs = 0x00000000;
                        uint rhs = c.V1;
                        c.V1 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);
                    }
                    {
                        uint lhs = c.V0;
                        uint rhs = c.V1;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                    }
                    // A magnitude of 1310720 or less returns -1 without scanning. S2 is cleared on
                    // both sides only to mirror the other branch.
                    if (c.V0 == 0)
                    {
                        c.S2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                        c.V0 = 0xffffffff; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.S2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                        c.V0 = 0x80120000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        oldSp = c.V0;
                        // S4 = 0x80120000 - 3228. The word at S4+4 is used as a base in both mask
                        // tests.
                        c.S4 = c.V0 - 3228; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, unchecked((short)-3228), c.S4, oldSp);
                        c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        oldSp = c.V0;
                        // S1 walks a pointer array starting at 0x80110000 + 3340, advancing 4
                        // bytes per entry. S2 counts entries in step with it.
                        c.S1 = c.V0 + 3340; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)3340, c.S1, oldSp);
                        // Set only when an entry passes a mask test. It separates a found entry
                        // from an exhausted list after the loop.
                        bool targetFound = false;
                        while (true)
                        {
                            // Interrupts are polled once per iteration, so a long scan still lets
                            // pending interrupts run.
                            Interrupts.Poll(c, m);
                            c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // The entry count is reread from 0x80140000 - 9484 on every pass
                            // instead of being cached. A count of 0 or less ends the loop at once.
                            c.V0 = cm.ReadU32((c.V0 - 9484)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - (uint)9484, c.V0);
                            {
                                uint lhs = c.S2;
                                uint rhs = c.V0;
                                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, lhs, rhs);
                            }
                            // Reaching the count without a match returns -1.
                            if (c.V0 == 0)
                            {
                                c.V0 = 0xffffffff; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                break;
                            }
                            c.V0 = 0xffffffff; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // S0 is the current entry. From here on, S0 names the scanned entry,
                            // not the reaction candidate.
                            c.S0 = cm.ReadU32((c.S1)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1, c.S0);
                            // The entry's signed halfword at offset 8 selects a 32-byte record. It
                            // is shifted left by 5 and added to the table base read from
                            // 0x80140000 - 9548.
                            c.V0 = (uint)(short)cm.ReadU16((c.S0 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + (uint)8, c.V0);
                            c.V1 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = cm.ReadU32((c.V1 - 9548)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - (uint)9548, c.V1);
                            oldSp = c.V0;
                            c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, oldSp);
                            {
                                uint lhs = c.V0;
                                uint rhs = c.V1;
                                c.A0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 3, c.A0, lhs, rhs);
                            }
                            // Bytes 29, 30 and 31 of that 32-byte record give the bounds of a
                            // signed range. Byte 29 supplies two 4-bit factors.
                            c.V1 = cm.ReadU8((c.A0 + 30)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.A2 = cm.ReadU8((c.A0 + 29)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                            oldSp = c.V1;
                            c.V1 = c.V1 << 15; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 15, c.V1, oldSp);
                            oldSp = c.A2;
                            // The high nibble of byte 29 is used here; the low nibble is taken
                            // below.
                            c.V0 = c.A2 >> 4; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 6, 4, c.V0, oldSp);
                            {
                                uint lhs = c.V1;
                                uint rhs = c.V0;
                                // Lower bound = -((byte30 << 15) × (byte29 >> 4)). For example,
                                // byte30 = 2 and byte29 = 0x31 give -(65536 × 3) = -196608.
                                long product = ((long)(int)lhs) * ((long)(int)rhs);
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                            }
                            c.A1 = cm.ReadU32((c.S0 + 1396)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + (uint)1396, c.A1);
                            c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                            {
                                uint lhs = 0x00000000;
                                uint rhs = c.T0;
                                // V0 is the negated product from the previous step, giving the
                                // lower bound.
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 8, c.V0, lhs, rhs);
                            }
                            {
                                uint lhs = c.A1;
                                uint rhs = c.V0;
                                // An entry whose word at 1396 is below the lower bound is skipped.
                                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, lhs, rhs);
                            }
                            // Both branches compute the low nibble so V1 matches on either path.
                            // Only the else branch goes on to use it.
                            if (c.V0 != 0)
                            {
                                oldSp = c.A2;
                                c.V1 = c.A2 & 15; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, 15, c.V1, oldSp);
                            }
                            else
                            {
                                oldSp = c.A2;
                                c.V1 = c.A2 & 15; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, 15, c.V1, oldSp);
                                c.V0 = cm.ReadU8((c.A0 + 31)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                oldSp = c.V0;
                                c.V0 = c.V0 << 15; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 15, c.V0, oldSp);
                                {
                                    uint lhs = c.V0;
                                    uint rhs = c.V1;
                                    // Upper bound = (byte31 << 15) × (byte29 & 15). Continuing the
                                    // example, byte31 = 1 gives 32768 × 1 = 32768.
                                    long product = ((long)(int)lhs) * ((long)(int)rhs);
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
                                }
                                c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                                {
                                    uint lhs = c.T0;
                                    uint rhs = c.A1;
                                    c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 5, c.V0, lhs, rhs);
                                }
                                // An entry passes the range test only when lower ≤ entry[1396] ≤
                                // upper.
                                if (c.V0 == 0)
                                {
                                    c.A1 = cm.ReadU32((c.S3)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3, c.A1);
                                    c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    c.RA = 0x80063e98; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // Repeats the distance scaling used for the reaction
                                    // candidate, this time between the entry and the own record.
                                    AIWorld_SplineDistance__FP8Car_tObjT0(c, m);
                                    c.A2 = cm.ReadU32((c.S3)); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S3, c.A2);
                                    // A2 holds the own record pointer for the rest of this
                                    // iteration.
                                    c.V1 = cm.ReadU32((c.A2 + 1364)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + (uint)1364, c.V1);
                                    {
                                        uint lhs = c.V0;
                                        uint rhs = c.V1;
                                        long product = ((long)(int)lhs) * ((long)(int)rhs);
                                        c.LO = (uint)product;
                                        c.HI = (uint)(product >> 32);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    c.A0 = 0xfffe0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                    oldSp = c.A0;
                                    c.A0 |= 0x0000ffff; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 65535, c.A0, oldSp);
                                    // A1 becomes the |own[1396] - entry[1396]| gap, as in the
                                    // earlier check.
                                    c.A1 = cm.ReadU32((c.A2 + 1396)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + (uint)1396, c.A1);
                                    c.V1 = 0x260000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    c.V0 = cm.ReadU32((c.S0 + 1396)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + (uint)1396, c.V0);
                                    oldSp = c.V1;
                                    c.V1 |= 0x0000fffe; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65534, c.V1, oldSp);
                                    {
                                        uint lhs = c.A1;
                                        uint rhs = c.V0;
                                        c.A1 = lhs - rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, lhs, rhs);
                                    }
                                    if ((int)c.A1 < 0)
                                    {
                                        uint lhs = 0x00000000;
                                        uint rhs = c.A1;
                                        c.A1 = lhs - rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, lhs, rhs);
                                    }
                                    // A3 keeps the scaled distance. It is needed again below for
                                    // the second window test.
                                    c.A3 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                                    {
                                        uint lhs = c.A3;
                                        uint rhs = c.A0;
                                        c.A0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 7, 4, c.A0, lhs, rhs);
                                    }
                                    {
                                        uint lhs = c.V1;
                                        uint rhs = c.A0;
                                        // Same 65537..0x27ffff unsigned window as before. Failing
                                        // it skips the first mask test.
                                        c.V1 = lhs < rhs ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 3, 4, c.V1, lhs, rhs);
                                    }
                                    if (c.V1 != 0)
                                    {
                                        // V1 is built as 0x3ffff on every path that reaches the
                                        // second window test. It serves as the offset for that
                                        // test.
                                        c.V1 = 0x30000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                        oldSp = c.V1;
                                        c.V1 |= 0x0000ffff; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, oldSp);
                                    }
                                    else
                                    {
                                        c.V1 = 0x30000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                        oldSp = c.A3;
                                        c.V0 = c.A3 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 1, c.V0, oldSp);
                                        {
                                            uint lhs = c.A1;
                                            uint rhs = c.V0;
                                            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, lhs, rhs);
                                        }
                                        // A gap of at least twice the scaled distance also skips
                                        // the first mask test.
                                        if (c.V0 == 0)
                                        {
                                            oldSp = c.V1;
                                            c.V1 |= 0x0000ffff; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, oldSp);
                                        }
                                        else
                                        {
                                            oldSp = c.V1;
                                            c.V1 |= 0x0000ffff; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, oldSp);
                                            // Loads the own record's words at 596 and 1264. The
                                            // word at 1264 points to where the mask words are
                                            // read.
                                            c.V1 = cm.ReadU32((c.A2 + 596)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + (uint)596, c.V1);
                                            c.A0 = cm.ReadU32((c.A2 + 1264)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + (uint)1264, c.A0);
                                            oldSp = c.V1;
                                            c.V0 = c.V1 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, oldSp);
                                            {
                                                uint lhs = c.V0;
                                                uint rhs = c.V1;
                                                c.V0 = lhs - rhs;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                            }
                                            oldSp = c.V0;
                                            // The shifts and subtractions give 123 × own[596]. For
                                            // example, own[596] = 2 gives 62 - 2 = 60, then 240 -
                                            // 2 = 238, wait no: 64 - 2 = 62, then 248 - 2 = 246 =
                                            // 123 × 2.
                                            c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, oldSp);
                                            {
                                                uint lhs = c.V0;
                                                uint rhs = c.V1;
                                                c.V0 = lhs - rhs;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                            }
                                            c.V1 = cm.ReadU32((c.S4 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + (uint)4, c.V1);
                                            c.A0 = cm.ReadU32((c.A0 + 72)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + (uint)72, c.A0);
                                            {
                                                uint lhs = c.V1;
                                                uint rhs = c.V0;
                                                c.V1 = lhs + rhs;
                                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                            }
                                            {
                                                uint lhs = c.V1;
                                                uint rhs = c.A0;
                                                // The test passes when every bit set in the word at
                                                // own[1264] + 72 is also set in (word at S4+4) + 123
                                                // × own[596]. A zero mask word always passes.
                                                c.V1 = lhs & rhs;
                                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, lhs, rhs);
                                            }
                                            // A match ends the scan with the current entry as the
                                            // result.
                                            if (c.V1 == c.A0)
                                            {
                                                c.V1 = 0x30000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                                targetFound = true;
                                                break;
                                            }
                                            // When the mask test fails, V1 is rebuilt as 0x3ffff
                                            // for the second window test.
                                            c.V1 = 0x30000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                            oldSp = c.V1;
                                            c.V1 |= 0x0000ffff; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, oldSp);
                                        }
                                    }
                                    c.V0 = 0x70000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    oldSp = c.V0;
                                    c.V0 |= 0x0000fffe; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65534, c.V0, oldSp);
                                    {
                                        uint lhs = c.A3;
                                        uint rhs = c.V1;
                                        c.V1 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 3, c.V1, lhs, rhs);
                                    }
                                    {
                                        uint lhs = c.V0;
                                        uint rhs = c.V1;
                                        // This passes when A3 + 0x3ffff ≤ 0x7fffe (unsigned),
                                        // which means -262143 ≤ scaled distance ≤ 262143. The
                                        // first window (65537..0x27ffff) does not limit this path,
                                        // which is also reached after that window failed.
                                        c.V0 = lhs < rhs ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
                                    }
                                    if (c.V0 == 0)
                                    {
                                        // The second mask test rereads the own record through S3.
                                        // It uses the word at own[1264] + 76 and the same 123 ×
                                        // own[596] offset.
                                        c.A0 = cm.ReadU32((c.S3)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
                                        c.V1 = cm.ReadU32((c.A0 + 596)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + (uint)596, c.V1);
                                        c.A0 = cm.ReadU32((c.A0 + 1264)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + (uint)1264, c.A0);
                                        oldSp = c.V1;
                                        c.V0 = c.V1 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, oldSp);
                                        {
                                            uint lhs = c.V0;
                                            uint rhs = c.V1;
                                            c.V0 = lhs - rhs;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                        }
                                        oldSp = c.V0;
                                        c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, oldSp);
                                        {
                                            uint lhs = c.V0;
                                            uint rhs = c.V1;
                                            c.V0 = lhs - rhs;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                        }
                                        c.V1 = cm.ReadU32((c.S4 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + (uint)4, c.V1);
                                        c.A0 = cm.ReadU32((c.A0 + 76)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + (uint)76, c.A0);
                                        {
                                            uint lhs = c.V1;
                                            uint rhs = c.V0;
                                            c.V1 = lhs + rhs;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                        }
                                        {
                                            uint lhs = c.V1;
                                            uint rhs = c.A0;
                                            c.V1 = lhs & rhs;
                                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, lhs, rhs);
                                        }
                                        // A match here also ends the scan with the current entry.
                                        if (c.V1 == c.A0)
                                        {
                                            targetFound = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            // Moves to the next pointer and count. Every rejected entry, at any
                            // stage, reaches this step.
                            oldSp = c.S1;
                            c.S1 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, oldSp);
                            oldSp = c.S2;
                            c.S2 += 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, oldSp);
                        }
                        if (targetFound)
                        {
                            // Polls once more after a match, just as at the top of each pass.
                            Interrupts.Poll(c, m);
                            // The found entry's word at 596 becomes the return value.
                            c.V0 = cm.ReadU32((c.S0 + 596)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + (uint)596, c.V0);
                        }
                    }
                }
            }
            // The epilogue runs on every path and restores RA and S0–S4 from the frame in the
            // order they were saved. V0 is untouched, so it keeps the value chosen above.
            c.RA = cm.ReadU32((c.SP + 36)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)36, c.RA);
            c.S4 = cm.ReadU32((c.SP + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + (uint)32, c.S4);
            c.S3 = cm.ReadU32((c.SP + 28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + (uint)28, c.S3);
            c.S2 = cm.ReadU32((c.SP + 24)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + (uint)24, c.S2);
            c.S1 = cm.ReadU32((c.SP + 20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + (uint)20, c.S1);
            c.S0 = cm.ReadU32((c.SP + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)16, c.S0);
            oldSp = c.SP;
            // Releases the 40 bytes reserved at entry, putting SP back to its value on entry.
            c.SP += 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, oldSp);
        }
    }
}
