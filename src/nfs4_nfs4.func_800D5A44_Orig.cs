/*
 * Builds one index's set of list nodes and digit primitives on each call, with the index taken
 * from A0 and kept in FP and S2. It picks a per-index node block in S5 and two record bases in S1
 * and S0. It then tests flags in a per-index record at a 180-byte stride. For each flag that is
 * set, it fills node fields and splices fixed 20-byte nodes into the list whose head is reached
 * through the pointer stored at address 528482304. Calls to Hud_BuildTimeString, Hud_GoTpage and
 * Hud_BuildGT4 are interleaved with the splices, the last drawing up to three decimal digits of a
 * fixedmult result. Ten callee-saved registers are spilled to an 80-byte frame and restored at the
 * end.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Inputs arrive only through CpuContext registers (chiefly the index in A0) and through
    /// emulated memory. NoInlining keeps this routine a separate method rather than folding it into
    /// its callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800D5A44_Orig(CpuContext c, IMemory m)
    {
        // Every load and store below goes through this PSMemory view. The cast throws
        // InvalidCastException if the IMemory passed in is another implementation, and it does so
        // before any register or memory is touched.
        PSMemory b = (PSMemory)m;
        // prev, lhs and rhs capture operand values before a register is overwritten, so each
        // PgxpCpu call gets both the inputs and the result of the step it mirrors. They carry
        // nothing from one step to the next.
        uint prev, lhs, rhs;
        // Holds the full 64-bit signed product of the two multiplies in the digit code. Its low
        // and high halves become LO and HI, as a 32-bit signed multiply leaves them.
        long product;
        // Set only on the path that may call Hud_BuildTimeString, so the two conditions that allow
        // the call meet in one test at the call site.
        bool buildTime;

        // Opens an 80-byte frame. Offsets 40 to 76 hold the callee-saved registers stored below;
        // offsets 16 to 36 hold the stack argument and locals of the digit code. When
        // Pgxp.CpuTracking is on, every register or memory step is followed by the matching
        // PgxpCpu call with the same register numbers, so precision tracking stays in step with
        // the values.
        prev = c.SP;
        c.SP = c.SP - 80U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-80, c.SP, prev);
        // The old FP is saved first because FP is overwritten with the index right after. The
        // restore at the end reads this same slot at SP+72.
        b.WriteU32(c.SP + 72U, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 72U, c.FP);
        // FP holds the index for the whole routine. It is callee-saved and reloaded from SP+72 on
        // exit, so the calls below cannot disturb it and the caller still gets its own FP back.
        c.FP = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 4, c.FP);
        b.WriteU32(c.SP + 48U, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48U, c.S2);
        // S2 starts as a second copy of the index and is read as the index at the +1104 check and
        // the second +1100 check. The digit code then reuses S2 as the running x position, so both
        // of those index reads must stay before that point.
        c.S2 = c.FP;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 30, c.S2);
        // RA is stored so it can be reloaded at the end, since every call below overwrites it with
        // its own return address.
        b.WriteU32(c.SP + 76U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76U, c.RA);
        b.WriteU32(c.SP + 68U, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 68U, c.S7);
        b.WriteU32(c.SP + 64U, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 64U, c.S6);
        b.WriteU32(c.SP + 60U, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 60U, c.S5);
        b.WriteU32(c.SP + 56U, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 56U, c.S4);
        b.WriteU32(c.SP + 52U, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52U, c.S3);
        b.WriteU32(c.SP + 44U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44U, c.S1);
        // Both arms save S0 and differ only in which slot supplies S5, the base of this index's
        // block of 20-byte nodes. Index 0 reads the word at GP+6356, and any nonzero index reads
        // GP+6360, so only two blocks can be chosen.
        if (c.FP == 0U)
        {
            b.WriteU32(c.SP + 40U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40U, c.S0);
            c.S5 = b.ReadU32(c.GP + 6356U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.GP + 6356U, c.S5);
        }
        else
        {
            b.WriteU32(c.SP + 40U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40U, c.S0);
            c.S5 = b.ReadU32(c.GP + 6360U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.GP + 6360U, c.S5);
        }
        // S1 becomes 2216 below 2148794368, moved up 168 bytes for any nonzero index. Index 0
        // gives 2148792152 and any other index gives 2148792320. The nodes at S1+24 and S1+48 are
        // spliced later.
        c.V0 = 2148794368U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        if (c.S2 == 0U)
        {
            prev = c.V0;
            c.S1 = c.V0 - 2216U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)-2216, c.S1, prev);
        }
        else
        {
            prev = c.V0;
            c.S1 = c.V0 - 2216U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)-2216, c.S1, prev);
            prev = c.S1;
            c.S1 = c.S1 + 168U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)168, c.S1, prev);
        }
        // S0 is chosen the same way: 1480 below 2148794368, plus 144 for a nonzero index, giving
        // 2148792888 or 2148793032. The nodes at S0+36 and S0+108 are spliced later, and the digit
        // code reuses S0 only after those uses.
        c.V0 = 2148794368U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        if (c.S2 == 0U)
        {
            prev = c.V0;
            c.S0 = c.V0 - 1480U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)-1480, c.S0, prev);
        }
        else
        {
            prev = c.V0;
            c.S0 = c.V0 - 1480U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)-1480, c.S0, prev);
            prev = c.S0;
            c.S0 = c.S0 + 144U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)144, c.S0, prev);
        }
        // S6 is 0 for index 0 and 4294967281 otherwise, which is -15 as a signed 32-bit value. It
        // is added into the vertical coordinate built for the digit primitives, shifting it by -15
        // for any nonzero index.
        if (c.S2 == 0U)
        {
            c.S6 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
        }
        else
        {
            c.S6 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
            c.S6 = 4294967281U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        }
        // Per-index records start at 2148597760+17572 and lie 180 bytes apart. The offset is built
        // from shifts and adds: V1 = 3*FP, V0 = 16*V1 - V1 = 45*FP, then a left shift by 2 gives
        // 180*FP. For FP = 2: V1 = 6, V0 = 90, offset 360. The same sequence comes back before
        // every later flag read, with only the field offset changing (1116, 1112, 1120, 1104,
        // 1100, 1092, 1096).
        c.A0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 = c.A0 + 17572U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)17572, c.A0, prev);
        prev = c.FP;
        c.V1 = c.FP << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 30, 1, c.V1, prev);
        lhs = c.V1;
        rhs = c.FP;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 30, c.V1, lhs, rhs);
        prev = c.V1;
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        prev = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
        // The +1116 flag gates the first node block. When the flag is zero, all of that work is
        // skipped and only A0 is reset.
        c.V0 = b.ReadU32(c.V0 + 1116U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1116U, c.V0);
        // Every way out of this block leaves A0 at 2148597760+17572, because the offset arithmetic
        // after it adds A0 as the record base. The node loops inside reuse A0, so the deepest path
        // resets it at its end.
        if (c.V0 == 0U)
        {
            c.A0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;
            c.A0 = c.A0 + 17572U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)17572, c.A0, prev);
        }
        else
        {
            c.A0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // A nonzero word at GP+5088 skips this block's node work. The same word is tested in
            // the same way in the next two blocks.
            c.V0 = b.ReadU32(c.GP + 5088U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5088U, c.V0);
            if (c.V0 != 0U)
            {
                prev = c.A0;
                c.A0 = c.A0 + 17572U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)17572, c.A0, prev);
            }
            else
            {
                prev = c.A0;
                c.A0 = c.A0 + 17572U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)17572, c.A0, prev);
                c.V0 = 2148597760U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                // A0 now points at a shared record at 2148597760+14824, which several blocks below
                // read. If its word at +60 equals 1, the stores and splices that follow are
                // skipped.
                c.A0 = c.V0 + 14824U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)14824, c.A0, prev);
                c.V1 = b.ReadU32(c.A0 + 60U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 60U, c.V1);
                c.V0 = 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.A2 = 20U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                }
                else
                {
                    c.A2 = 20U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // A3 becomes 16711680|65535 = 16777215, the low 24 bits, and T0 below is
                    // 4278190080, the top byte. Together they split each link word into a kept
                    // high byte and a 24-bit link.
                    c.A3 = 16711680U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    c.V1 = 2148597760U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // The +56 word indexes a table of 32-bit words at 2148597760+7988; the left
                    // shift by 2 turns the index into a byte offset. The entry read is stored at
                    // S5+412. For a +56 word of 3, the entry sits at 2148597760+7988+12.
                    c.V0 = b.ReadU32(c.A0 + 56U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 56U, c.V0);
                    prev = c.V1;
                    c.V1 = c.V1 + 7988U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)7988, c.V1, prev);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    c.V0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    prev = c.A3;
                    c.A3 = c.A3 | 65535U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, (ushort)65535, c.A3, prev);
                    b.WriteU32(c.S5 + 412U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5 + 412U, c.V0);
                    // The same table is indexed by the +60 word, which is already known not to be
                    // 1, and that entry goes to S5+452.
                    c.V0 = b.ReadU32(c.A0 + 60U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 60U, c.V0);
                    c.T0 = 4278190080U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    c.V0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    prev = c.S5;
                    c.A0 = c.S5 + 400U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, (short)400, c.A0, prev);
                    b.WriteU32(c.S5 + 452U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5 + 452U, c.V0);
                    // A1 receives the pointer stored at 528482304. The word it points at is the
                    // list head that each splice below updates.
                    c.A1 = 528482304U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A1 = b.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                    // Splices the nodes at S5+400, S5+420 and S5+440 in turn. A2 starts at 20 and
                    // is incremented before the signed test against 23, so the passes see 21, 22
                    // and 23, and the third ends the loop. Each pass keeps the node's own top byte
                    // and copies the head word's low 24 bits into the node. It then replaces the
                    // head word's low 24 bits with the node's address, so the node spliced last is
                    // reached first from the head.
                    while (true)
                    {
                        // Gives the runtime a chance to service pending interrupts on every pass,
                        // as in each loop of this routine.
                        Interrupts.Poll(c, m);
                        prev = c.A2;
                        c.A2 = c.A2 + 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, prev);
                        // Worked splice: a node word of 0x0C000000 and a head word of 0x00123456
                        // give a node word of 0x0C123456. With the node at 0x801F2000, the head
                        // word becomes 0x001F2000, keeping the head's own zero top byte.
                        c.V1 = b.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                        c.V0 = b.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        lhs = c.V1;
                        rhs = c.T0;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 8, c.V1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.A3;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                        b.WriteU32(c.A0, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                        // The head update masks the node's address in A0, not its contents. The
                        // head word is re-read from memory here before its top byte is kept.
                        lhs = c.A0;
                        rhs = c.A3;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 7, c.V1, lhs, rhs);
                        c.V0 = b.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        lhs = c.V0;
                        rhs = c.T0;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                        b.WriteU32(c.A1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                        prev = c.A2;
                        c.V0 = ((int)c.A2 < 23) ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short)23, c.V0, prev);
                        // Leaving the loop at this test skips the pointer advance, so A0 still
                        // addresses the last node spliced when the loop ends.
                        if (c.V0 == 0U) break;
                        prev = c.A0;
                        c.A0 = c.A0 + 20U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)20, c.A0, prev);
                    }
                    prev = c.A0;
                    c.A0 = c.A0 + 20U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)20, c.A0, prev);
                    // Second batch: A2 takes 7 and then 8 against a limit of 8, so only the nodes
                    // at S5+120 and S5+140 are spliced. The head pointer and masks are loaded into
                    // A3 and A1 for this loop.
                    c.A2 = 6U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 528482304U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    c.A3 = b.ReadU32(c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3, c.A3);
                    c.A1 = 16711680U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    prev = c.A1;
                    c.A1 = c.A1 | 65535U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)65535, c.A1, prev);
                    c.T0 = 4278190080U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                    prev = c.S5;
                    c.A0 = c.S5 + 120U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, (short)120, c.A0, prev);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        prev = c.A2;
                        c.A2 = c.A2 + 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, prev);
                        c.V1 = b.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                        c.V0 = b.ReadU32(c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                        lhs = c.V1;
                        rhs = c.T0;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 8, c.V1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.A1;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                        b.WriteU32(c.A0, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                        lhs = c.A0;
                        rhs = c.A1;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 5, c.V1, lhs, rhs);
                        c.V0 = b.ReadU32(c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                        lhs = c.V0;
                        rhs = c.T0;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                        b.WriteU32(c.A3, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                        prev = c.A2;
                        c.V0 = ((int)c.A2 < 8) ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short)8, c.V0, prev);
                        if (c.V0 == 0U) break;
                        prev = c.A0;
                        c.A0 = c.A0 + 20U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)20, c.A0, prev);
                    }
                    prev = c.A0;
                    c.A0 = c.A0 + 20U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)20, c.A0, prev);
                    // Splices the single node at S0+36 with the same two-step merge, written out
                    // once. The node word takes the head's low 24 bits; then the head word takes
                    // the low 24 bits of the node's address, which is put in V0 before the store
                    // so it is ready for the head update.
                    c.A0 = 16711680U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    prev = c.A0;
                    c.A0 = c.A0 | 65535U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)65535, c.A0, prev);
                    c.A2 = 4278190080U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    c.A1 = 528482304U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A1 = b.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                    c.V1 = b.ReadU32(c.S0 + 36U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 36U, c.V1);
                    c.V0 = b.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                    lhs = c.V1;
                    rhs = c.A2;
                    c.V1 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                    prev = c.S0;
                    c.V0 = c.S0 + 36U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)36, c.V0, prev);
                    b.WriteU32(c.S0 + 36U, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 36U, c.V1);
                    c.V1 = b.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.A2;
                    c.V1 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                    b.WriteU32(c.A1, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                    // The node at S1+24 is spliced the same way. This leaves the order from the
                    // head as S1+24, then S0+36, then the loop nodes in reverse order of splicing.
                    c.V0 = b.ReadU32(c.S1 + 24U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 24U, c.V0);
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V1 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.A2;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                    b.WriteU32(c.S1 + 24U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 24U, c.V0);
                    prev = c.S1;
                    c.V0 = c.S1 + 24U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)24, c.V0, prev);
                    c.V1 = b.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.A2;
                    c.V1 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                    b.WriteU32(c.A1, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                }
                // Restores A0 to the per-index record base, because the offset arithmetic after
                // this block adds A0 and the loops above left a node address in it.
                c.A0 = 2148597760U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                prev = c.A0;
                c.A0 = c.A0 + 17572U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)17572, c.A0, prev);
            }
        }
        // The same 180*FP offset, now reading the +1112 flag. A zero flag skips everything up to
        // the +1120 check.
        prev = c.FP;
        c.V1 = c.FP << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 30, 1, c.V1, prev);
        lhs = c.V1;
        rhs = c.FP;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 30, c.V1, lhs, rhs);
        prev = c.V1;
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        prev = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
        c.V0 = b.ReadU32(c.V0 + 1112U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1112U, c.V0);
        if (c.V0 == 0U)
        {
            c.V0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.A0 = c.V0 + 14824U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)14824, c.A0, prev);
            // A1 is the shared record's +92 word. Zero skips, and so does any value for which the
            // signed test 38399 < A1 holds, such as 38400. Values from 1 to 38399, and negative
            // values, go on, and A1 reaches the Hud_BuildTimeString call unchanged.
            c.A1 = b.ReadU32(c.A0 + 92U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 92U, c.A1);
            if (c.A1 == 0U)
            {
                prev = 0U;
                c.V0 = 38399U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)38399, c.V0, prev);
            }
            else
            {
                prev = 0U;
                c.V0 = 38399U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)38399, c.V0, prev);
                lhs = c.V0;
                rhs = c.A1;
                c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, lhs, rhs);
                if (c.V0 == 0U)
                {
                    // GP+5088 and GP+6420 must both be zero, and the shared +60 word must differ
                    // from 1, before the time string or any of this block's nodes are touched.
                    c.V0 = b.ReadU32(c.GP + 5088U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5088U, c.V0);
                    if (c.V0 == 0U)
                    {
                        c.V0 = b.ReadU32(c.GP + 6420U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6420U, c.V0);
                        if (c.V0 != 0U)
                        {
                            c.V0 = 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V1 = b.ReadU32(c.A0 + 60U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 60U, c.V1);
                            if (c.V1 != c.V0)
                            {
                                // buildTime is true when the shared +20 word is zero. Otherwise it
                                // follows the bit of value 16 in the word at 2148663296-3224 and
                                // allows the call only when that bit is clear. A word of 48 ANDs
                                // to 16, so there is no call; a word of 32 ANDs to 0, so the call
                                // runs.
                                c.V0 = b.ReadU32(c.A0 + 20U);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20U, c.V0);
                                buildTime = true;
                                if (c.V0 == 0U)
                                {
                                    c.V0 = 2148663296U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 2148663296U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V0 = b.ReadU32(c.V0 - 3224U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224U, c.V0);
                                    prev = c.V0;
                                    c.V0 = c.V0 & 16U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)16, c.V0, prev);
                                    buildTime = c.V0 == 0U;
                                }
                                if (buildTime)
                                {
                                    // Hud_BuildTimeString gets A0 = S5+460, the first of the seven
                                    // nodes spliced next, and A1 = the +92 value checked above. RA
                                    // is loaded with this call site's return address before the
                                    // call, as a jump-and-link would set it, and every later call
                                    // does the same.
                                    prev = c.S5;
                                    c.A0 = c.S5 + 460U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, (short)460, c.A0, prev);
                                    c.RA = 2148359440U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    Hud_BuildTimeString__FP4SPRTi(c, m);
                                }
                                // These splices run whether or not the call above ran. A1 counts
                                // 24 through 30 against 30, giving seven passes over S5+460 to
                                // S5+580 in steps of 20. The head pointer and masks are reloaded
                                // here, after the possible call, since they sit in argument
                                // registers.
                                c.A1 = 23U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.A3 = 528482304U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                                c.A3 = b.ReadU32(c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3, c.A3);
                                c.A2 = 16711680U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                                prev = c.A2;
                                c.A2 = c.A2 | 65535U;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)65535, c.A2, prev);
                                c.T0 = 4278190080U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                                prev = c.S5;
                                c.A0 = c.S5 + 460U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, (short)460, c.A0, prev);
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    prev = c.A1;
                                    c.A1 = c.A1 + 1U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, prev);
                                    c.V1 = b.ReadU32(c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                                    c.V0 = b.ReadU32(c.A3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                                    lhs = c.V1;
                                    rhs = c.T0;
                                    c.V1 = lhs & rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 8, c.V1, lhs, rhs);
                                    lhs = c.V0;
                                    rhs = c.A2;
                                    c.V0 = lhs & rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
                                    lhs = c.V1;
                                    rhs = c.V0;
                                    c.V1 = lhs | rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                                    b.WriteU32(c.A0, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                                    lhs = c.A0;
                                    rhs = c.A2;
                                    c.V1 = lhs & rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 6, c.V1, lhs, rhs);
                                    c.V0 = b.ReadU32(c.A3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                                    lhs = c.V0;
                                    rhs = c.T0;
                                    c.V0 = lhs & rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, lhs, rhs);
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = lhs | rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                                    b.WriteU32(c.A3, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                                    prev = c.A1;
                                    c.V0 = ((int)c.A1 < 30) ? 1U : 0U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)30, c.V0, prev);
                                    if (c.V0 == 0U) break;
                                    prev = c.A0;
                                    c.A0 = c.A0 + 20U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)20, c.A0, prev);
                                }
                                prev = c.A0;
                                c.A0 = c.A0 + 20U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)20, c.A0, prev);
                                // Two more nodes follow, S5+160 and S5+180, with A1 taking 9 and
                                // 10 against 10.
                                c.A1 = 8U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.A3 = 528482304U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                                c.A3 = b.ReadU32(c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3, c.A3);
                                c.A2 = 16711680U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                                prev = c.A2;
                                c.A2 = c.A2 | 65535U;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)65535, c.A2, prev);
                                c.T0 = 4278190080U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                                prev = c.S5;
                                c.A0 = c.S5 + 160U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, (short)160, c.A0, prev);
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    prev = c.A1;
                                    c.A1 = c.A1 + 1U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, prev);
                                    c.V1 = b.ReadU32(c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                                    c.V0 = b.ReadU32(c.A3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                                    lhs = c.V1;
                                    rhs = c.T0;
                                    c.V1 = lhs & rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 8, c.V1, lhs, rhs);
                                    lhs = c.V0;
                                    rhs = c.A2;
                                    c.V0 = lhs & rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
                                    lhs = c.V1;
                                    rhs = c.V0;
                                    c.V1 = lhs | rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                                    b.WriteU32(c.A0, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                                    lhs = c.A0;
                                    rhs = c.A2;
                                    c.V1 = lhs & rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 6, c.V1, lhs, rhs);
                                    c.V0 = b.ReadU32(c.A3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                                    lhs = c.V0;
                                    rhs = c.T0;
                                    c.V0 = lhs & rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, lhs, rhs);
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = lhs | rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                                    b.WriteU32(c.A3, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                                    prev = c.A1;
                                    c.V0 = ((int)c.A1 < 10) ? 1U : 0U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)10, c.V0, prev);
                                    if (c.V0 == 0U) break;
                                    prev = c.A0;
                                    c.A0 = c.A0 + 20U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)20, c.A0, prev);
                                }
                                prev = c.A0;
                                c.A0 = c.A0 + 20U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)20, c.A0, prev);
                                // Finally the nodes at S0+108 and S1+48 are spliced in that order,
                                // matching the S0+36 and S1+24 pair of the first block. This
                                // leaves S1+48 nearest the head.
                                c.A0 = 16711680U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                prev = c.A0;
                                c.A0 = c.A0 | 65535U;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)65535, c.A0, prev);
                                c.A2 = 4278190080U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                                c.A1 = 528482304U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                c.A1 = b.ReadU32(c.A1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                                c.V1 = b.ReadU32(c.S0 + 108U);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 108U, c.V1);
                                c.V0 = b.ReadU32(c.A1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                                lhs = c.V1;
                                rhs = c.A2;
                                c.V1 = lhs & rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
                                lhs = c.V0;
                                rhs = c.A0;
                                c.V0 = lhs & rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V1 = lhs | rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                                prev = c.S0;
                                c.V0 = c.S0 + 108U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)108, c.V0, prev);
                                b.WriteU32(c.S0 + 108U, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 108U, c.V1);
                                c.V1 = b.ReadU32(c.A1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                                lhs = c.V0;
                                rhs = c.A0;
                                c.V0 = lhs & rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                                lhs = c.V1;
                                rhs = c.A2;
                                c.V1 = lhs & rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V1 = lhs | rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                                b.WriteU32(c.A1, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                                c.V0 = b.ReadU32(c.S1 + 48U);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 48U, c.V0);
                                lhs = c.V1;
                                rhs = c.A0;
                                c.V1 = lhs & rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, lhs, rhs);
                                lhs = c.V0;
                                rhs = c.A2;
                                c.V0 = lhs & rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs | rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                                b.WriteU32(c.S1 + 48U, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 48U, c.V0);
                                prev = c.S1;
                                c.V0 = c.S1 + 48U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)48, c.V0, prev);
                                c.V1 = b.ReadU32(c.A1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                                lhs = c.V0;
                                rhs = c.A0;
                                c.V0 = lhs & rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                                lhs = c.V1;
                                rhs = c.A2;
                                c.V1 = lhs & rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V1 = lhs | rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                                b.WriteU32(c.A1, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                            }
                        }
                    }
                }
            }
        }
        // A0 is rebuilt because the deeper paths above leave other values in it. The same 180*FP
        // offset then reads the +1120 flag, which gates the next block.
        c.A0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 = c.A0 + 17572U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)17572, c.A0, prev);
        prev = c.FP;
        c.V1 = c.FP << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 30, 1, c.V1, prev);
        lhs = c.V1;
        rhs = c.FP;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 30, c.V1, lhs, rhs);
        prev = c.V1;
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        prev = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
        c.V0 = b.ReadU32(c.V0 + 1120U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1120U, c.V0);
        if (c.V0 != 0U)
        {
            // A nonzero word at GP+5088 skips this block, as in the two blocks before it.
            c.V0 = b.ReadU32(c.GP + 5088U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5088U, c.V0);
            if (c.V0 != 0U)
            {
                c.V0 = 2148597760U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2148597760U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                // T2 holds the shared record's address for this whole block, since A0, A1 and A2
                // take other values along the way.
                c.T2 = c.V0 + 14824U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, (short)14824, c.T2, prev);
                // The shared +88 word must be at least 2 under a signed compare; 0, 1 and negative
                // values skip the block. The same word later selects a table entry 53 places past
                // its own value.
                c.V0 = b.ReadU32(c.T2 + 88U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 88U, c.V0);
                prev = c.V0;
                c.V0 = ((int)c.V0 < 2) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, prev);
                if (c.V0 != 0U)
                {
                    c.A2 = 2148597760U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                }
                else
                {
                    // A2 is the base of a table of 20-byte entries at 2148597760+8028, read here
                    // as a word at entry offset 0 and a halfword at offset 16. Offsets such as 896
                    // or 1060 are an entry index times 20 plus a field offset; for example 896 =
                    // 44*20+16.
                    c.A2 = 2148597760U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    prev = c.A2;
                    c.A2 = c.A2 + 8028U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)8028, c.A2, prev);
                    c.V0 = b.ReadU32(c.GP + 6352U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6352U, c.V0);
                    // A1 is entry 44's halfword less 2, one of three terms in the value stored at
                    // S5+748.
                    c.A1 = b.ReadU16(c.A2 + 896U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A2 + 896U, c.A1);
                    // V1 = k, the shared +84 word, plus 44. Multiplying by 5 and then by 4 gives
                    // 20*(k+44), the byte offset of entry 44+k. For k = 2 that is 46*20 = 920, and
                    // adding 16 reads the halfword at 936.
                    c.V1 = b.ReadU32(c.T2 + 84U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 84U, c.V1);
                    prev = c.A1;
                    c.A1 = c.A1 - 2U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-2, c.A1, prev);
                    // V0 is the pointer stored at GP+6352. Its halfwords at +56 and +40 are summed
                    // into A0.
                    c.A0 = b.ReadU16(c.V0 + 56U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 56U, c.A0);
                    c.V0 = b.ReadU16(c.V0 + 40U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 40U, c.V0);
                    prev = c.V1;
                    c.V1 = c.V1 + 44U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)44, c.V1, prev);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                    prev = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.A2;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
                    c.V0 = b.ReadU16(c.V0 + 16U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 16U, c.V0);
                    // S5+748 gets P[56] + P[40] + (entry 44's halfword - 2) - entry (44+k)'s
                    // halfword, cut to 16 bits. Example: halfwords of 60 and 40, entry 44 at 12
                    // and entry 46 at 8 give 100 + 10 - 8 = 102.
                    lhs = c.A0;
                    rhs = c.A1;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, lhs, rhs);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                    b.WriteU16(c.S5 + 748U, (ushort)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S5 + 748U, c.A0);
                    // The word of the same entry 44+k is reached as A2 + 880 + 20k (880 = 44*20)
                    // and stored at S5+752.
                    c.V1 = b.ReadU32(c.T2 + 84U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 84U, c.V1);
                    prev = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    lhs = c.A2;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, lhs, rhs);
                    c.V0 = b.ReadU32(c.V0 + 880U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 880U, c.V0);
                    b.WriteU32(c.S5 + 752U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5 + 752U, c.V0);
                    c.V1 = b.ReadU32(c.T2 + 84U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 84U, c.V1);
                    // T0 is the counter for the three splices below. It is set early because
                    // nothing in between uses T0.
                    c.T0 = 37U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                    prev = c.V1;
                    c.V1 = c.V1 + 44U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)44, c.V1, prev);
                    prev = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.A2;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
                    // The halfword of entry 44+k goes to S5+756. With S5+748 and S5+752 this fills
                    // offsets 8, 12 and 16 of the node at S5+740.
                    c.V0 = b.ReadU16(c.V0 + 16U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 16U, c.V0);
                    c.A3 = 16711680U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    b.WriteU16(c.S5 + 756U, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S5 + 756U, c.V0);
                    // j, the +88 word, selects entry 53+j: 20*(53+j) = 1060 + 20j, so adding 1060
                    // reaches its word. For j = 2 the word is at 1100. It is stored at S5+792,
                    // offset 12 of the node at S5+780.
                    c.V1 = b.ReadU32(c.T2 + 88U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 88U, c.V1);
                    prev = c.A3;
                    c.A3 = c.A3 | 65535U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, (ushort)65535, c.A3, prev);
                    prev = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    lhs = c.A2;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, lhs, rhs);
                    c.V0 = b.ReadU32(c.V0 + 1060U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1060U, c.V0);
                    c.T1 = 4278190080U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                    b.WriteU32(c.S5 + 792U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5 + 792U, c.V0);
                    // The halfword of entry 53+j, reached as 20*(j+53)+16, goes to S5+796, offset
                    // 16 of the node at S5+780. A0 is set to S5+740 for the loop.
                    c.V1 = b.ReadU32(c.T2 + 88U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 88U, c.V1);
                    c.A1 = 528482304U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A1 = b.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                    prev = c.V1;
                    c.V1 = c.V1 + 53U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)53, c.V1, prev);
                    prev = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.A2;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
                    c.V0 = b.ReadU16(c.V0 + 16U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 16U, c.V0);
                    prev = c.S5;
                    c.A0 = c.S5 + 740U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, (short)740, c.A0, prev);
                    b.WriteU16(c.S5 + 796U, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S5 + 796U, c.V0);
                    // Splices the nodes at S5+740, S5+760 and S5+780, with T0 counting 38, 39 and
                    // 40 against 40. Here T1 holds the top-byte mask and A3 the 24-bit mask.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        prev = c.T0;
                        c.T0 = c.T0 + 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, prev);
                        c.V1 = b.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                        c.V0 = b.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        lhs = c.V1;
                        rhs = c.T1;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 9, c.V1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.A3;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                        b.WriteU32(c.A0, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                        lhs = c.A0;
                        rhs = c.A3;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 7, c.V1, lhs, rhs);
                        c.V0 = b.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        lhs = c.V0;
                        rhs = c.T1;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                        b.WriteU32(c.A1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                        prev = c.T0;
                        c.V0 = ((int)c.T0 < 40) ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, (short)40, c.V0, prev);
                        if (c.V0 == 0U) break;
                        prev = c.A0;
                        c.A0 = c.A0 + 20U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)20, c.A0, prev);
                    }
                    prev = c.A0;
                    c.A0 = c.A0 + 20U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)20, c.A0, prev);
                    // The +1104 flag is read with S2 as the index; S2 still equals FP at this
                    // point.
                    c.A0 = 2148597760U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    prev = c.A0;
                    c.A0 = c.A0 + 17572U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)17572, c.A0, prev);
                    prev = c.S2;
                    c.V1 = c.S2 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 1, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.S2;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                    c.V0 = b.ReadU32(c.V0 + 1104U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1104U, c.V0);
                    if (c.V0 != 0U)
                    {
                        // Calls Hud_GoTpage with 0, splices the node at S5+800, then calls
                        // Hud_GoTpage with 1. A0 = 1 stays untouched through the splice. The three
                        // steps run, in that order, only when the +1104 flag is set.
                        c.A0 = 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.RA = 2148360168U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Hud_GoTpage__Fi(c, m);
                        // The masks and the head pointer are loaded after the call because they
                        // live in argument registers that the call may change.
                        c.A2 = 16711680U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                        prev = c.A2;
                        c.A2 = c.A2 | 65535U;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)65535, c.A2, prev);
                        c.A3 = 4278190080U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                        c.A0 = 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A1 = 528482304U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        c.A1 = b.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                        // Same splice as the loops, for the single node at S5+800; V0 gets the
                        // node's address for the head update.
                        c.V1 = b.ReadU32(c.S5 + 800U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 800U, c.V1);
                        c.V0 = b.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        lhs = c.V1;
                        rhs = c.A3;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 7, c.V1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.A2;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                        prev = c.S5;
                        c.V0 = c.S5 + 800U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, (short)800, c.V0, prev);
                        b.WriteU32(c.S5 + 800U, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S5 + 800U, c.V1);
                        c.V1 = b.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                        lhs = c.V0;
                        rhs = c.A2;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
                        lhs = c.V1;
                        rhs = c.A3;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 7, c.V1, lhs, rhs);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                        b.WriteU32(c.A1, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                        c.RA = 2148360244U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Hud_GoTpage__Fi(c, m);
                    }
                }
            }
        }
        // Runs on every call, even when every flag above was zero: Hud_GoTpage with 0.
        c.A0 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2148360252U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hud_GoTpage__Fi(c, m);
        // The record base and offset are rebuilt once more to read the +1100 flag. This flag gates
        // the node choice below and, read again through S2, the digit drawing.
        c.A0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 = c.A0 + 17572U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)17572, c.A0, prev);
        prev = c.FP;
        c.V1 = c.FP << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 30, 1, c.V1, prev);
        lhs = c.V1;
        rhs = c.FP;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 30, c.V1, lhs, rhs);
        prev = c.V1;
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        prev = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
        c.V0 = b.ReadU32(c.V0 + 1100U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1100U, c.V0);
        if (c.V0 == 0U)
        {
            c.V0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // w is the shared record's +72 word (14896 = 14824+72). w = 0 splices the node at
            // S5+960, w = 1 the node at S5+940, and any other w the node at S5+780+20w; for w = 2
            // that is S5+820.
            c.V1 = b.ReadU32(c.V0 + 14896U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 14896U, c.V1);
            c.V0 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == 0U || c.V1 == c.V0)
            {
                // Each arm rewrites its node's link word and leaves V0 = the node's address, A0 =
                // the head word's address, and the masks in A1 and A2. The shared head update
                // after the branch relies on all four.
                if (c.V1 == 0U)
                {
                    c.A1 = 16711680U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    prev = c.A1;
                    c.A1 = c.A1 | 65535U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)65535, c.A1, prev);
                    c.A2 = 4278190080U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    c.A0 = 528482304U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = b.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                    c.V1 = b.ReadU32(c.S5 + 960U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 960U, c.V1);
                    c.V0 = b.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    lhs = c.V1;
                    rhs = c.A2;
                    c.V1 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.A1;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                    prev = c.S5;
                    c.V0 = c.S5 + 960U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, (short)960, c.V0, prev);
                    b.WriteU32(c.S5 + 960U, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S5 + 960U, c.V1);
                }
                else
                {
                    c.A3 = 16711680U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    c.A1 = 16711680U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    prev = c.A1;
                    c.A1 = c.A1 | 65535U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)65535, c.A1, prev);
                    c.A2 = 4278190080U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    c.A0 = 528482304U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = b.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                    c.V1 = b.ReadU32(c.S5 + 940U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 940U, c.V1);
                    c.V0 = b.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    lhs = c.V1;
                    rhs = c.A2;
                    c.V1 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.A1;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                    prev = c.S5;
                    c.V0 = c.S5 + 940U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, (short)940, c.V0, prev);
                    b.WriteU32(c.S5 + 940U, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S5 + 940U, c.V1);
                }
                // Second half of the splice for whichever of S5+960 or S5+940 was chosen: the head
                // word keeps its top byte and takes the low 24 bits of the node's address.
                c.V1 = b.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                lhs = c.V0;
                rhs = c.A1;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
                lhs = c.V1;
                rhs = c.A2;
                c.V1 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                b.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
            }
            else
            {
                // General case: V1 = 20w, built as (4w+w)*4, plus S5, and then +780 addresses the
                // node. For the head update the code re-reads w from +72 and rebuilds the same
                // address.
                c.A3 = 16711680U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                c.A1 = 2148597760U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                prev = c.A1;
                c.A1 = c.A1 + 14824U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)14824, c.A1, prev);
                prev = c.A3;
                c.A3 = c.A3 | 65535U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, (ushort)65535, c.A3, prev);
                c.T0 = 4278190080U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                c.V0 = b.ReadU32(c.A1 + 72U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 72U, c.V0);
                c.A2 = 528482304U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.A2 = b.ReadU32(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2, c.A2);
                prev = c.V0;
                c.V1 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                prev = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                lhs = c.V1;
                rhs = c.S5;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 21, c.V1, lhs, rhs);
                c.A0 = b.ReadU32(c.V1 + 780U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 780U, c.A0);
                c.V0 = b.ReadU32(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                lhs = c.A0;
                rhs = c.T0;
                c.A0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 8, c.A0, lhs, rhs);
                lhs = c.V0;
                rhs = c.A3;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs);
                lhs = c.A0;
                rhs = c.V0;
                c.A0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, lhs, rhs);
                b.WriteU32(c.V1 + 780U, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 780U, c.A0);
                c.V1 = b.ReadU32(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
                c.A0 = b.ReadU32(c.A1 + 72U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 72U, c.A0);
                lhs = c.V1;
                rhs = c.T0;
                c.V1 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 8, c.V1, lhs, rhs);
                prev = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, prev);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                lhs = c.V0;
                rhs = c.S5;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 + 780U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)780, c.V0, prev);
                lhs = c.V0;
                rhs = c.A3;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                b.WriteU32(c.A2, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2, c.V1);
            }
            // The +1092 flag chooses the node, S5+980 when set and S5+1000 when clear. Both arms
            // fill the node word and leave V0, A0, A1 and A2 for the shared head update. A1's high
            // half is loaded before the branch and completed inside each arm.
            c.A0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;
            c.A0 = c.A0 + 17572U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)17572, c.A0, prev);
            prev = c.FP;
            c.V1 = c.FP << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 30, 1, c.V1, prev);
            lhs = c.V1;
            rhs = c.FP;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 30, c.V1, lhs, rhs);
            prev = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            c.V0 = b.ReadU32(c.V0 + 1092U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1092U, c.V0);
            c.A1 = 16711680U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            if (c.V0 != 0U)
            {
                prev = c.A1;
                c.A1 = c.A1 | 65535U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)65535, c.A1, prev);
                c.A2 = 4278190080U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.A0 = 528482304U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = b.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                c.V1 = b.ReadU32(c.S5 + 980U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 980U, c.V1);
                c.V0 = b.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                lhs = c.V1;
                rhs = c.A2;
                c.V1 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
                lhs = c.V0;
                rhs = c.A1;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                prev = c.S5;
                c.V0 = c.S5 + 980U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, (short)980, c.V0, prev);
                b.WriteU32(c.S5 + 980U, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S5 + 980U, c.V1);
            }
            else
            {
                prev = c.A1;
                c.A1 = c.A1 | 65535U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)65535, c.A1, prev);
                c.A2 = 4278190080U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.A0 = 528482304U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = b.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                c.V1 = b.ReadU32(c.S5 + 1000U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 1000U, c.V1);
                c.V0 = b.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                lhs = c.V1;
                rhs = c.A2;
                c.V1 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
                lhs = c.V0;
                rhs = c.A1;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                prev = c.S5;
                c.V0 = c.S5 + 1000U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, (short)1000, c.V0, prev);
                b.WriteU32(c.S5 + 1000U, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S5 + 1000U, c.V1);
            }
            // Shared head update for the node chosen by the +1092 flag, the same merge as in every
            // other splice.
            c.V1 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            lhs = c.V0;
            rhs = c.A1;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
            lhs = c.V1;
            rhs = c.A2;
            c.V1 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
            b.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
        }
        // Runs on every call, after all the node splices: Hud_GoTpage with 1.
        c.A0 = 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2148360732U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hud_GoTpage__Fi(c, m);
        // Reads the +1100 flag again, now indexed by S2, which still equals FP. When it is clear,
        // no digits are drawn and only the final check remains.
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.A0 = c.V0 + 17572U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)17572, c.A0, prev);
        prev = c.S2;
        c.V1 = c.S2 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 1, c.V1, prev);
        lhs = c.V1;
        rhs = c.S2;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, lhs, rhs);
        prev = c.V1;
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        prev = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
        c.V0 = b.ReadU32(c.V0 + 1100U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1100U, c.V0);
        if (c.V0 == 0U)
        {
            prev = c.FP;
            c.V0 = c.FP << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 1, c.V0, prev);
        }
        else
        {
            // fixedmult gets A0 = this index's +1096 word and A1 = the word at 2148597760+14900,
            // the shared record's +76 word. Its result comes back in V0 and is kept in S4.
            prev = c.FP;
            c.V0 = c.FP << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 1, c.V0, prev);
            lhs = c.V0;
            rhs = c.FP;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
            prev = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
            prev = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
            c.V0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = b.ReadU32(c.V1 + 1096U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 1096U, c.A0);
            c.A1 = b.ReadU32(c.V0 + 14900U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 14900U, c.A1);
            c.RA = 2148360820U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.S4 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
            // Before the arithmetic shift by 16, a negative S4 gets 65535 added so the integer
            // part rounds toward zero. Without it, -65537 would shift to -2; with it, -65537 +
            // 65535 = -2, which shifts to -1. Nonnegative values are shifted unchanged.
            if ((int)c.S4 >= 0)
            {
                c.S0 = 1374355456U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            }
            else
            {
                c.S0 = 1374355456U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                prev = 0U;
                c.V0 = 65535U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, prev);
                lhs = c.S4;
                rhs = c.V0;
                c.S4 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 2, c.S4, lhs, rhs);
            }
            // S0 = 1374389535 and T7 = 1717986919 are used as multipliers. The code takes the high
            // word of each 64-bit product, shifts it right by 5 or 2, and subtracts the sign word
            // (0 or -1). The multiples subtracted after each quotient show that the first gives
            // the quotient by 100 and the second the quotient by 10, both rounded toward zero.
            prev = c.S0;
            c.S0 = c.S0 | 34079U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, (ushort)34079, c.S0, prev);
            c.T7 = 1717960704U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(15, c.T7);
            prev = c.T7;
            c.T7 = c.T7 | 26215U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(15, 15, (ushort)26215, c.T7, prev);
            // Two constants are parked in the frame. The SP+36 value is copied into the stack
            // argument slot SP+16 before each Hud_BuildGT4 call, and the SP+32 value is written to
            // offsets 28 and 40 of each primitive after the call. On the stack they survive the
            // calls, which may change T8.
            c.T8 = 13107200U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            prev = c.T8;
            c.T8 = c.T8 | 51400U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(24, 24, (ushort)51400, c.T8, prev);
            b.WriteU32(c.SP + 36U, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.SP + 36U, c.T8);
            c.T8 = 5242880U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
            prev = c.T8;
            c.T8 = c.T8 | 20560U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(24, 24, (ushort)20560, c.T8, prev);
            // V1 = 528482308 is the address of a running pointer. S1 takes that pointer and the
            // pointer is advanced by 52, so each digit primitive claims the next 52-byte block.
            // The tens and hundreds paths repeat this.
            c.V1 = 528482304U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            prev = c.V1;
            c.V1 = c.V1 | 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)4, c.V1, prev);
            c.T3 = 16711680U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            prev = c.T3;
            c.T3 = c.T3 | 65535U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, (ushort)65535, c.T3, prev);
            c.T0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            prev = c.T0;
            c.T0 = c.T0 + 8028U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)8028, c.T0, prev);
            c.T6 = 4278190080U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(14, c.T6);
            prev = c.S4;
            // T1 is the integer part of the fixedmult result. For S4 = 8978432 (137*65536), T1 =
            // 137, the value used in the digit examples below.
            c.T1 = (uint)((int)c.S4 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 20, 16, c.T1, prev);
            b.WriteU32(c.SP + 32U, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.SP + 32U, c.T8);
            c.S1 = b.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V1, c.S1);
            lhs = c.T1;
            rhs = c.T7;
            // First multiply: T1 * 1717986919. HI is only read later, at the T7 = HI step, after
            // setup that does not depend on it.
            product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(9, 15, c.HI, c.LO, lhs, rhs, true);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            prev = c.S1;
            c.V0 = c.S1 + 52U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)52, c.V0, prev);
            b.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            // Three halfwords come from the entry table: offset 896 is entry 44, 916 is entry 45
            // and 1036 is entry 51 (each 20n+16). S3 is entry 44's value plus 1, and T4 and T5 add
            // S3 to entries 45 and 51. Because digit d selects entry 44+d, entries 45 and 51 are
            // the entries for digits 1 and 7.
            c.V1 = (uint)(short)b.ReadU16(c.T0 + 896U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + 896U, c.V1);
            c.T4 = (uint)(short)b.ReadU16(c.T0 + 916U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.T0 + 916U, c.T4);
            c.T5 = (uint)(short)b.ReadU16(c.T0 + 1036U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.T0 + 1036U, c.T5);
            prev = c.T0;
            // T0 now addresses entry 44 itself (8028+880), the base onto which 20 times the ones
            // digit is added.
            c.T0 = c.T0 + 880U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)880, c.T0, prev);
            c.A3 = b.ReadU32(c.GP + 6352U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.GP + 6352U, c.A3);
            c.T2 = 528482304U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            c.T2 = b.ReadU32(c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T2, c.T2);
            prev = c.V1;
            c.S3 = c.V1 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 3, (short)1, c.S3, prev);
            lhs = c.S3;
            rhs = c.T4;
            c.T4 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(12, 19, 12, c.T4, lhs, rhs);
            lhs = c.S3;
            rhs = c.T5;
            c.T5 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(13, 19, 13, c.T5, lhs, rhs);
            // Starting x: S2 = P[4] + P[48] + 4 + 2*S3, with P the pointer at GP+6352. For P[4] =
            // 20, P[48] = 100 and S3 = 10, S2 = 144.
            c.A1 = (uint)(short)b.ReadU16(c.A3 + 4U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A3 + 4U, c.A1);
            c.V0 = (uint)(short)b.ReadU16(c.A3 + 48U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3 + 48U, c.V0);
            prev = c.T5;
            // S7 is half of T5, the digit-7 width sum, used only when the tens digit is 7.
            c.S7 = (uint)((int)c.T5 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(23, 13, 1, c.S7, prev);
            lhs = c.A1;
            rhs = c.V0;
            c.S2 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 5, 2, c.S2, lhs, rhs);
            prev = c.S2;
            c.V1 = c.S2 + 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 18, (short)4, c.V1, prev);
            prev = c.S3;
            c.V0 = c.S3 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 1, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.S2 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 2, 3, c.S2, lhs, rhs);
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            // The new primitive is spliced at the head before it is filled, with T2 as the head
            // word's address. T3 takes the primitive's low 24 bits before the head update uses
            // them.
            c.V1 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
            c.V0 = b.ReadU32(c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2, c.V0);
            c.A1 = (uint)(short)b.ReadU16(c.A3 + 50U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A3 + 50U, c.A1);
            lhs = c.V1;
            rhs = c.T6;
            c.V1 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 14, c.V1, lhs, rhs);
            lhs = c.V0;
            rhs = c.T3;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 11, c.V0, lhs, rhs);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
            // The y coordinate is P[6] + P[50] + S6, kept at SP+24 so every digit reuses it. After
            // this S6 is free for the tens digit. For P[6] = 30, P[50] = 10 and a nonzero index, y
            // = 40 - 15 = 25.
            c.V0 = (uint)(short)b.ReadU16(c.A3 + 6U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3 + 6U, c.V0);
            lhs = c.S1;
            rhs = c.T3;
            c.T3 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(11, 17, 11, c.T3, lhs, rhs);
            b.WriteU32(c.S1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
            lhs = c.V0;
            rhs = c.A1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.S6;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, lhs, rhs);
            b.WriteU32(c.SP + 24U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24U, c.V0);
            c.V0 = b.ReadU32(c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2, c.V0);
            c.A3 = b.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 24U, c.A3);
            lhs = c.V0;
            rhs = c.T6;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 14, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.T3;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 11, c.V0, lhs, rhs);
            b.WriteU32(c.T2, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T2, c.V0);
            prev = c.S4;
            // T2 becomes the sign word of S4 (0, or -1 for a negative value), used to correct both
            // quotients toward zero.
            c.T2 = (uint)((int)c.S4 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(10, 20, 31, c.T2, prev);
            c.T7 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(15, c.T7, c.HI);
            prev = c.T4;
            // S4 is reused for half of T4, the digit-1 entry's value plus S3.
            c.S4 = (uint)((int)c.T4 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 12, 1, c.S4, prev);
            c.T8 = b.ReadU32(c.SP + 36U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 36U, c.T8);
            // The second multiply, T1 * 1374389535, uses T1 before it is reduced to the ones digit
            // below.
            lhs = c.T1;
            rhs = c.S0;
            product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(9, 16, c.HI, c.LO, lhs, rhs, true);
            b.WriteU32(c.SP + 16U, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.SP + 16U, c.T8);
            prev = c.T7;
            // Quotient by 10 and ones digit for T1 = 137: HI is 54, which shifts right 2 to 13,
            // minus a sign of 0 gives 13. Then 13*5*2 = 130, so T1 = 7, and A1 = 7*20 + T0
            // addresses entry 51.
            c.V1 = (uint)((int)c.T7 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 15, 2, c.V1, prev);
            lhs = c.V1;
            rhs = c.T2;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 10, c.V1, lhs, rhs);
            prev = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
            lhs = c.T1;
            rhs = c.V0;
            c.T1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 9, 2, c.T1, lhs, rhs);
            prev = c.T1;
            c.A1 = c.T1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 9, 2, c.A1, prev);
            lhs = c.A1;
            rhs = c.T1;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 9, c.A1, lhs, rhs);
            prev = c.A1;
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, prev);
            lhs = c.A1;
            rhs = c.T0;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 8, c.A1, lhs, rhs);
            // Hundreds: the HI of 137*1374389535 is 43, which shifts right 5 to give S0 = 1. Then
            // S6 = 13 - 10*1 = 3, the tens digit. For integer parts of 1000 or more S0 exceeds 9:
            // 1234 gives S0 = 12, reaching entry 56. A negative part gives negative digits: -7
            // gives ones -7, tens 0, hundreds 0.
            c.T3 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(11, c.T3, c.HI);
            prev = c.T3;
            c.V0 = (uint)((int)c.T3 >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 11, 5, c.V0, prev);
            lhs = c.V0;
            rhs = c.T2;
            c.S0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 10, c.S0, lhs, rhs);
            prev = c.S0;
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.S0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.S6 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(22, 3, 2, c.S6, lhs, rhs);
            c.RA = 2148361164U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The ones digit is always drawn, even for a value of 0 (entry 44). Arguments: A0 =
            // primitive, A1 = digit entry, A2 = x, A3 = y, and the SP+36 constant in the stack
            // slot at SP+16.
            Hud_BuildGT4__FP8POLY_GT4P13HudPmx_tShapeiiUl(c, m);
            // After the call S1 still holds the primitive, since S1 is callee-saved, and the SP+32
            // constant goes to its offsets 40 and 28.
            c.T8 = b.ReadU32(c.SP + 32U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 32U, c.T8);
            c.V0 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.S1 + 40U, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S1 + 40U, c.T8);
            b.WriteU32(c.S1 + 28U, c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S1 + 28U, c.T8);
            // Moves x down before the tens digit. With S3 = 10 and entry 45 at 4, T4 = 14 and S4 =
            // 7. A tens digit of 1 moves x by 7, a tens digit of 7 moves it by S7, and any other
            // tens digit moves it by S3 = 10. S3 - S4 = 3 is saved at SP+28 for the second half of
            // the digit-1 step.
            lhs = c.S3;
            rhs = c.S4;
            c.T8 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 19, 20, c.T8, lhs, rhs);
            if (c.S6 != c.V0)
            {
                b.WriteU32(c.SP + 28U, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.SP + 28U, c.T8);
                c.V0 = 7U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.S6 == c.V0)
                {
                    lhs = c.S2;
                    rhs = c.S7;
                    c.S2 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 18, 23, c.S2, lhs, rhs);
                }
                else
                {
                    lhs = c.S2;
                    rhs = c.S3;
                    c.S2 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 18, 19, c.S2, lhs, rhs);
                }
            }
            else
            {
                b.WriteU32(c.SP + 28U, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.SP + 28U, c.T8);
                lhs = c.S2;
                rhs = c.S4;
                c.S2 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 18, 20, c.S2, lhs, rhs);
            }
            c.T3 = 528482304U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            // The tens digit is drawn when either the hundreds or the tens digit is nonzero. So
            // 105 draws a 0 in the tens place, while 5 draws only its ones digit. Every path
            // leaves V0 = 1 for the tens-is-1 test that follows.
            if (c.S0 != 0U || c.S6 != 0U)
            {
                if (c.S0 == 0U)
                {
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                prev = c.T3;
                c.T3 = c.T3 | 4U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, (ushort)4, c.T3, prev);
                c.T1 = 16711680U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                prev = c.T1;
                c.T1 = c.T1 | 65535U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, (ushort)65535, c.T1, prev);
                prev = c.S6;
                c.V0 = c.S6 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 2, c.V0, prev);
                lhs = c.V0;
                rhs = c.S6;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                // A1 = 2148597760+8908 + 20*tens, which is entry 44+tens because 8908 = 8028+880.
                c.A1 = 2148597760U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                prev = c.A1;
                c.A1 = c.A1 + 8908U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)8908, c.A1, prev);
                lhs = c.V0;
                rhs = c.A1;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, lhs, rhs);
                c.A2 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                c.T2 = 4278190080U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                // A second primitive comes from the running pointer at 528482308, bumped by 52 and
                // spliced at the head before Hud_BuildGT4 fills it. The x in A2 and the saved y at
                // SP+24 are reused.
                c.S1 = b.ReadU32(c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.T3, c.S1);
                c.A3 = b.ReadU32(c.SP + 24U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 24U, c.A3);
                c.T0 = 528482304U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                c.T0 = b.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0, c.T0);
                c.V1 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                c.V0 = b.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                lhs = c.V1;
                rhs = c.T2;
                c.V1 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 10, c.V1, lhs, rhs);
                lhs = c.V0;
                rhs = c.T1;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, lhs, rhs);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                b.WriteU32(c.S1, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
                prev = c.S1;
                c.V1 = c.S1 + 52U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, (short)52, c.V1, prev);
                c.V0 = b.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                lhs = c.S1;
                rhs = c.T1;
                c.T1 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 17, 9, c.T1, lhs, rhs);
                b.WriteU32(c.T3, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
                lhs = c.V0;
                rhs = c.T2;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, lhs, rhs);
                lhs = c.V0;
                rhs = c.T1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, lhs, rhs);
                b.WriteU32(c.T0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
                c.T8 = b.ReadU32(c.SP + 36U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 36U, c.T8);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                b.WriteU32(c.SP + 16U, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.SP + 16U, c.T8);
                c.RA = 2148361368U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Hud_BuildGT4__FP8POLY_GT4P13HudPmx_tShapeiiUl(c, m);
                c.T8 = b.ReadU32(c.SP + 32U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 32U, c.T8);
                b.WriteU32(c.S1 + 40U, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S1 + 40U, c.T8);
                b.WriteU32(c.S1 + 28U, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S1 + 28U, c.T8);
                c.V0 = 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // When the tens digit is 1, x also moves by the saved S3 - S4. The two half-steps
            // around a 1 then total S3: 7 + 3 = 10 in the example.
            if (c.S6 != c.V0)
            {
                c.V0 = 2148597760U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2148597760U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.T8 = b.ReadU32(c.SP + 28U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 28U, c.T8);
                lhs = c.S2;
                rhs = c.T8;
                c.S2 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 18, 24, c.S2, lhs, rhs);
            }
            // Step before the hundreds digit: x = S2 - 1 - the halfword of entry 44+S0, the
            // hundreds digit's own entry. With S0 = 1 and that halfword at 4, x moves by 5. This
            // step runs even when S0 is 0, but then nothing more is drawn.
            prev = c.V0;
            c.A0 = c.V0 + 8028U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)8028, c.A0, prev);
            prev = c.S0;
            c.V1 = c.S0 + 44U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)44, c.V1, prev);
            prev = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            c.V1 = (uint)(short)b.ReadU16(c.V0 + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 16U, c.V1);
            prev = c.S2;
            c.V0 = c.S2 - 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, (short)-1, c.V0, prev);
            // Only a nonzero hundreds digit is drawn, at entry 44+S0 (A0 + 880 + 20*S0), using a
            // third primitive from the running pointer.
            if (c.S0 == 0U)
            {
                lhs = c.V0;
                rhs = c.V1;
                c.S2 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 2, 3, c.S2, lhs, rhs);
            }
            else
            {
                lhs = c.V0;
                rhs = c.V1;
                c.S2 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 2, 3, c.S2, lhs, rhs);
                c.T3 = 528482304U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                prev = c.T3;
                c.T3 = c.T3 | 4U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, (ushort)4, c.T3, prev);
                c.T1 = 16711680U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                prev = c.T1;
                c.T1 = c.T1 | 65535U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, (ushort)65535, c.T1, prev);
                prev = c.S0;
                c.A1 = c.S0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 16, 2, c.A1, prev);
                lhs = c.A1;
                rhs = c.S0;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 16, c.A1, lhs, rhs);
                prev = c.A1;
                c.A1 = c.A1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, prev);
                prev = c.A0;
                c.V0 = c.A0 + 880U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)880, c.V0, prev);
                lhs = c.A1;
                rhs = c.V0;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                c.A2 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                c.T2 = 4278190080U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                c.S1 = b.ReadU32(c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.T3, c.S1);
                c.A3 = b.ReadU32(c.SP + 24U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 24U, c.A3);
                c.T0 = 528482304U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                c.T0 = b.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0, c.T0);
                c.V1 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                c.V0 = b.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                lhs = c.V1;
                rhs = c.T2;
                c.V1 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 10, c.V1, lhs, rhs);
                lhs = c.V0;
                rhs = c.T1;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, lhs, rhs);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                b.WriteU32(c.S1, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
                prev = c.S1;
                c.V1 = c.S1 + 52U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, (short)52, c.V1, prev);
                c.V0 = b.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                lhs = c.S1;
                rhs = c.T1;
                c.T1 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 17, 9, c.T1, lhs, rhs);
                b.WriteU32(c.T3, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
                lhs = c.V0;
                rhs = c.T2;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, lhs, rhs);
                lhs = c.V0;
                rhs = c.T1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, lhs, rhs);
                b.WriteU32(c.T0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
                c.T8 = b.ReadU32(c.SP + 36U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 36U, c.T8);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                b.WriteU32(c.SP + 16U, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.SP + 16U, c.T8);
                c.RA = 2148361576U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Like the other digits, this primitive gets the SP+36 constant as its stack
                // argument, then the SP+32 constant at offsets 40 and 28.
                Hud_BuildGT4__FP8POLY_GT4P13HudPmx_tShapeiiUl(c, m);
                c.T8 = b.ReadU32(c.SP + 32U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 32U, c.T8);
                b.WriteU32(c.S1 + 40U, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S1 + 40U, c.T8);
                b.WriteU32(c.S1 + 28U, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.S1 + 28U, c.T8);
            }
        }
        // Final check: the word at 2148597760+14824+44+4*FP, which is +48 for FP = 1. When that
        // word is nonzero and the bit of value 32 in the word at 2148663296-3224 is set (shift
        // right 5, AND 1), the node at S5 itself is spliced. A word of 48 has that bit set.
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.V0 = c.V0 + 14824U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)14824, c.V0, prev);
        prev = c.FP;
        c.V1 = c.FP << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 30, 2, c.V1, prev);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        c.V0 = b.ReadU32(c.V1 + 44U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 44U, c.V0);
        if (c.V0 == 0U)
        {
            c.V0 = 2148663296U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2148663296U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 3224U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224U, c.V0);
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 & 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, prev);
            if (c.V0 == 0U)
            {
                c.A0 = 16711680U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                c.A0 = 16711680U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                prev = c.A0;
                c.A0 = c.A0 | 65535U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)65535, c.A0, prev);
                c.A2 = 4278190080U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.A1 = 528482304U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = b.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                c.V1 = b.ReadU32(c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5, c.V1);
                c.V0 = b.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                lhs = c.V1;
                rhs = c.A2;
                c.V1 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                b.WriteU32(c.S5, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S5, c.V1);
                c.V0 = b.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                lhs = c.S5;
                rhs = c.A0;
                c.A0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 21, 4, c.A0, lhs, rhs);
                lhs = c.V0;
                rhs = c.A2;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                b.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
            }
        }
        // Reloads the callee-saved registers and RA from the slots they were stored in and
        // releases the 80-byte frame. The splices and field writes above stay in memory after the
        // routine returns.
        c.RA = b.ReadU32(c.SP + 76U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76U, c.RA);
        c.FP = b.ReadU32(c.SP + 72U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 72U, c.FP);
        c.S7 = b.ReadU32(c.SP + 68U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 68U, c.S7);
        c.S6 = b.ReadU32(c.SP + 64U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 64U, c.S6);
        c.S5 = b.ReadU32(c.SP + 60U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 60U, c.S5);
        c.S4 = b.ReadU32(c.SP + 56U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56U, c.S4);
        c.S3 = b.ReadU32(c.SP + 52U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52U, c.S3);
        c.S2 = b.ReadU32(c.SP + 48U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48U, c.S2);
        c.S1 = b.ReadU32(c.SP + 44U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44U, c.S1);
        c.S0 = b.ReadU32(c.SP + 40U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40U, c.S0);
        prev = c.SP;
        c.SP = c.SP + 80U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)80, c.SP, prev);
    }
}
