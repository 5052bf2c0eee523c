/*
 * Queues a command record and, when no command is active, starts the next eligible one on an
 * emulated MIPS register context. The record pointer arrives in A0 and is kept in S1. It is linked
 * into a list headed at 0x80140000-540, kept sorted by the signed word at record+16 and chained
 * through record+44. While the list, the pending count at 0x80140000-560 and the current-command
 * word at 0x80140000-552 are changed, SR bits 0 and 10 are cleared, and the entry SR saved in A2
 * is put back before any command work. A head whose +16 key is not above the limit at
 * 0x80140000-564 is removed and stored as current. Bits 20–23 of its first word index a nine-entry
 * table, and the word found there picks one of the switch paths below; a null record skips the
 * insert and only tries to start a command.
 */
namespace Recompiled;

using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// NoInlining keeps the JIT from folding this method into its callers, so each call gets its
    /// own CLR frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iFILE_ExecCommand_Orig(CpuContext c, IMemory m)
    {
        // The cast requires the IMemory passed in to be a PSMemory. lhs and rhs keep operand
        // values from before each step, so the tracking calls see them even when the destination
        // register is also a source.
        PSMemory memory = (PSMemory)m;
        uint lhs;
        uint rhs;
        // Reserves a 184-byte frame. S0–S3 and RA go at SP+160..176, and two 64-byte scratch
        // buffers sit at SP+24 and SP+88. SP+152 and SP+156 receive lookup results, and SP+16
        // holds a fifth call argument.
        uint oldSp = c.SP;
        c.SP = c.SP - 184;
        // Each Pgxp.CpuTracking line reports the step just before it to PgxpCpu, using standard
        // MIPS register numbers (29 is SP, 31 is RA, 16–19 are S0–S3, 4–7 are A0–A3) together with
        // the values involved.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -184, c.SP, oldSp);
        memory.WriteU32(c.SP + 164, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 164, c.S1);
        // S1 holds the incoming record for the rest of the function. Because its old value is
        // saved in the frame and reloaded at exit, it survives the calls made below.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        // RA and S0–S3 are stored because the calls below overwrite RA, and the handlers reuse S0,
        // S2 and S3 as locals.
        memory.WriteU32(c.SP + 176, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 176, c.RA);
        memory.WriteU32(c.SP + 172, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 172, c.S3);
        memory.WriteU32(c.SP + 168, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 168, c.S2);
        memory.WriteU32(c.SP + 160, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 160, c.S0);
        // A2 keeps the entry SR so it can be written back once the shared queue words are updated.
        // Every path restores it before any handler runs.
        c.A2 = c.SR;
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        // 0xFFFFFBFE is the complement of 0x401, so the AND clears exactly bits 0 and 10 of SR and
        // keeps all other bits.
        c.At = 0xFFFFFBFEu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
        lhs = c.A2;
        rhs = c.At;
        c.T0 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 6, 1, c.T0, lhs, rhs);
        c.SR = c.T0;
        // A null record skips insertion and goes straight to trying to start the head of the
        // queue.
        if (c.S1 == 0)
        {
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Loads the list head at 0x80140000-540, which is the queue base at -572 plus 32. A0
            // tracks the node that will precede the new record; zero means the record becomes the
            // new head.
            c.V0 = memory.ReadU32(c.V0 - 540);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 540, c.V0);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // With an empty list the record's +44 link is cleared and, since A0 is still zero, the
            // record becomes the head below.
            if (c.V0 == 0)
            {
                memory.WriteU32(c.S1 + 44, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 44, c.V0);
            }
            else
            {
                // The record's +44 link starts at the current head. The loop uses this link to
                // hold the node under examination and advances it as it walks.
                memory.WriteU32(c.S1 + 44, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 44, c.V0);
                // A1 is the new record's sort key, the signed word at +16.
                c.A1 = memory.ReadU32(c.S1 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 16, c.A1);
                bool foundSlot = false;
                // Interrupts are polled on every pass. The record goes before the first node whose
                // key is strictly greater, so equal keys keep arrival order: keys 1,3,3,5 plus a
                // new 3 give 1,3,3,new,5.
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V1 = memory.ReadU32(c.S1 + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 44, c.V1);
                    c.V0 = memory.ReadU32(c.V1 + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 16, c.V0);
                    lhs = c.A1;
                    rhs = c.V0;
                    // A signed compare: a new key smaller than the candidate's key stops here. The
                    // record's link already points at that candidate, so nothing more needs
                    // writing.
                    c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, lhs, rhs);
                    if (c.V0 != 0)
                    {
                        foundSlot = true;
                        break;
                    }
                    // The candidate's key is not larger, so it becomes the predecessor, and its
                    // own +44 link becomes the next candidate.
                    c.A0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                    c.V0 = memory.ReadU32(c.V1 + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 44, c.V0);
                    // At the tail V0 is zero and the walk stops without a slot.
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    memory.WriteU32(c.S1 + 44, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 44, c.V0);
                }
                if (!foundSlot)
                {
                    // Only reached when the tail was hit, so V0 is zero and the record's link ends
                    // the list.
                    memory.WriteU32(c.S1 + 44, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 44, c.V0);
                }
            }
            // With no predecessor the record becomes the list head. Otherwise it is hung off the
            // predecessor's +44 link, which completes the insert.
            if (c.A0 == 0)
            {
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                memory.WriteU32(c.V0 - 540, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 - 540, c.S1);
            }
            else
            {
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                memory.WriteU32(c.A0 + 44, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.A0 + 44, c.S1);
            }
            // V1 = 0x80140000-572, the base of the shared queue words: +8 is the start limit, +12
            // the pending count, +20 the current command and +32 the list head.
            c.V1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            lhs = c.V1;
            c.V1 = c.V1 - 572;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -572, c.V1, lhs);
            // The pending count rises by one for every inserted record. Nothing bounds it, so it
            // wraps at 32 bits.
            c.V0 = memory.ReadU32(c.V1 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12, c.V0);
            lhs = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, lhs);
            memory.WriteU32(c.V1 + 12, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12, c.V0);
        }
        // A0 = queue base again. Both the insert path and the null-record path join here.
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        lhs = c.V0;
        c.A0 = c.V0 - 572;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -572, c.A0, lhs);
        // A nonzero current-command word means a command is already active. SR is restored,
        // nothing new starts, and the function takes the normal exit.
        c.V0 = memory.ReadU32(c.A0 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20, c.V0);
        bool tailReturn = false;
        if (c.V0 != 0)
        {
            c.SR = c.A2;
        }
        else
        {
            // The candidate to start is the list head at base+32.
            c.S1 = memory.ReadU32(c.A0 + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.A0 + 32, c.S1);
            bool dequeued = false;
            if (c.S1 != 0)
            {
                // The head starts only if its key is not above the limit at base+8, compared
                // signed. With a limit of 4, keys up to 4 start and a key of 5 stays queued.
                c.V1 = memory.ReadU32(c.S1 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 16, c.V1);
                c.V0 = memory.ReadU32(c.A0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8, c.V0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                if (c.V0 == 0)
                {
                    // Pops the head: the list head becomes the head's +44 link and the pending
                    // count drops by one.
                    c.V0 = memory.ReadU32(c.A0 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 12, c.V0);
                    c.V1 = memory.ReadU32(c.S1 + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 44, c.V1);
                    lhs = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, lhs);
                    memory.WriteU32(c.A0 + 32, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 32, c.V1);
                    memory.WriteU32(c.A0 + 12, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 12, c.V0);
                    dequeued = true;
                }
            }
            // With an empty list or a head over the limit, zero is stored as the current command.
            if (!dequeued)
            {
                c.S1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            }
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Publishes the chosen record, or zero, as the current command at base+20. The entry
            // SR is then restored before any handler code runs.
            memory.WriteU32(c.V0 - 552, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 - 552, c.S1);
            c.SR = c.A2;
            if (c.S1 != 0)
            {
                // The kind is bits 20–23 of the record's first word; 0x00500000 gives 5.
                c.V0 = memory.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                lhs = c.V0;
                c.V0 = c.V0 >> 20;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 20, c.V0, lhs);
                lhs = c.V0;
                c.V0 = c.V0 & 15;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, lhs);
                lhs = c.V0;
                c.V1 = c.V0 - 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -2, c.V1, lhs);
                lhs = c.V1;
                // An unsigned compare of kind−2 against 9 accepts kinds 2 through 10. Kinds 0 and
                // 1 wrap to large values and 11–15 give 9 or more, so those start no handler and
                // take the normal exit with the record still stored as current.
                c.V0 = c.V1 < 9 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 9, c.V0, lhs);
                if (c.V0 == 0)
                {
                    c.V0 = 0x80050000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x80050000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    lhs = c.V0;
                    // The table sits at 0x80050000+29720 and holds one word per kind at
                    // (kind−2)*4, so kind 5 reads the word at table+12.
                    c.V0 = c.V0 + 29720;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 29720, c.V0, lhs);
                    lhs = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, lhs);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    c.V0 = memory.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    uint handler = c.V0;
                    bool notify = false;
                    // The loaded word selects the path; case values are compared as plain numbers.
                    // Paths that set notify report afterwards, paths that set tailReturn leave
                    // through the short exit, and anything unmatched goes to the dispatcher.
                    switch (handler)
                    {
                        // Open path. X below is the structure pointed to by record+36, with its
                        // name starting at X+12. S3 gathers flags: bit 0 asks for a direct
                        // openfile, bit 1 or 2 asks for the list search, and bit 2 adds the prefix
                        // check.
                        case 2148456032u:
                        {
                            // Empties the SP+88 buffer so it is a terminated string even on the
                            // path that copies nothing into it.
                            memory.WriteU8(c.SP + 88, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 88, 0);
                            c.A0 = memory.ReadU32(c.S1 + 36);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 36, c.A0);
                            c.A1 = 124;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            lhs = c.A0;
                            c.A0 = c.A0 + 12;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, lhs);
                            // RA is loaded with a fixed value before every call in this method.
                            c.RA = 2148456052u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // func_800F6B70 is called with the name at X+12 and 124. A zero result
                            // takes the first branch; in the other branch the result is used as a
                            // position inside the name.
                            func_800F6B70(c, m);
                            bool copyName;
                            if (c.V0 == 0)
                            {
                                c.V0 = 124;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // On a zero result, bit 0 of record+24 decides. If it is clear, S3
                                // = 1 and nothing is copied. If it is set, S3 = 3 and the whole
                                // name at X+12 is copied into SP+88.
                                c.V0 = memory.ReadU32(c.S1 + 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 24, c.V0);
                                c.S3 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                                lhs = c.V0;
                                rhs = c.S3;
                                c.V0 = lhs & rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, lhs, rhs);
                                if (c.V0 == 0)
                                {
                                    lhs = c.SP;
                                    c.A0 = c.SP + 88;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 88, c.A0, lhs);
                                    copyName = false;
                                }
                                else
                                {
                                    lhs = c.SP;
                                    c.A0 = c.SP + 88;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 88, c.A0, lhs);
                                    c.S3 = 3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                                    c.A1 = memory.ReadU32(c.S1 + 36);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 36, c.A1);
                                    lhs = c.A1;
                                    c.A1 = c.A1 + 12;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 12, c.A1, lhs);
                                    copyName = true;
                                }
                            }
                            else
                            {
                                c.V0 = 124;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.A0 = memory.ReadU32(c.S1 + 36);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 36, c.A0);
                                // On a nonzero result the first byte of the name is compared with
                                // 124. If they are equal, S3 stays 2 and no prefix is taken.
                                c.V1 = memory.ReadU8(c.A0 + 12);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                if (c.V1 == c.V0)
                                {
                                    c.S3 = 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                                }
                                else
                                {
                                    // Otherwise the name is scanned again, and the part before the
                                    // result position is copied into SP+24; S3 becomes 4.
                                    c.S3 = 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                                    lhs = c.A0;
                                    c.A0 = c.A0 + 12;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, lhs);
                                    c.A1 = 124;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    c.RA = 2148456096u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_800F6B70(c, m);
                                    lhs = c.SP;
                                    c.A0 = c.SP + 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, lhs);
                                    c.V1 = memory.ReadU32(c.S1 + 36);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 36, c.V1);
                                    c.S3 = 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                                    memory.WriteU8(c.SP + 24, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, 0);
                                    c.A1 = memory.ReadU32(c.S1 + 36);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 36, c.A1);
                                    lhs = c.V0;
                                    // Prefix length = result − (X+12). With X+12 at 0x1000 and a
                                    // result of 0x1005, the length is 5, and func_800F6A60 gets
                                    // destination SP+24, source X+12 and that length.
                                    c.S0 = c.V0 - 12;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -12, c.S0, lhs);
                                    lhs = c.A1;
                                    c.A1 = c.A1 + 12;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 12, c.A1, lhs);
                                    lhs = c.S0;
                                    rhs = c.V1;
                                    c.S0 = lhs - rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 3, c.S0, lhs, rhs);
                                    c.A2 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                                    c.RA = 2148456136u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_800F6A60(c, m);
                                    lhs = c.SP;
                                    rhs = c.S0;
                                    c.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 16, c.V0, lhs, rhs);
                                    // Terminates the prefix at SP+24+length, e.g. byte SP+29 for
                                    // length 5.
                                    memory.WriteU8(c.V0 + 24, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 24, 0);
                                    // A0 reloads X because the copy call overwrote it; both
                                    // nonzero-result branches meet below with A0 = X.
                                    c.A0 = memory.ReadU32(c.S1 + 36);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 36, c.A0);
                                }
                                c.A1 = 124;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                lhs = c.A0;
                                c.A0 = c.A0 + 12;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, lhs);
                                c.RA = 2148456160u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // Scans the name again with 124. The text starting one byte past
                                // the result (A1 = result + 1) becomes the source copied into
                                // SP+88.
                                func_800F6B70(c, m);
                                lhs = c.SP;
                                c.A0 = c.SP + 88;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 88, c.A0, lhs);
                                lhs = c.V0;
                                c.A1 = c.V0 + 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 1, c.A1, lhs);
                                copyName = true;
                            }
                            if (copyName)
                            {
                                c.RA = 2148456216u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // func_800E6714 is called with destination SP+88 in A0 and the
                                // source in A1, for both the whole-name and the after-result
                                // copies.
                                func_800E6714(c, m);
                            }
                            // S2 is the success flag that later becomes the completion status, and
                            // it starts at zero. Only S3 values with bit 0 set (1 or 3) try a
                            // direct open.
                            lhs = c.S3;
                            c.V0 = c.S3 & 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 1, c.V0, lhs);
                            if (c.V0 == 0)
                            {
                                c.S2 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                            }
                            else
                            {
                                c.S2 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                                c.A2 = memory.ReadU32(c.S1 + 36);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 36, c.A2);
                                c.A1 = memory.ReadU32(c.S1 + 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 24, c.A1);
                                lhs = c.A2;
                                c.A0 = c.A2 + 12;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 6, 12, c.A0, lhs);
                                c.RA = 2148456244u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // openfile receives the name at X+12 and the word at record+24; a
                                // nonzero result sets S2.
                                openfile(c, m);
                                if (c.V0 == 0)
                                {
                                    c.V1 = 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                }
                                else
                                {
                                    c.V1 = 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                    // After a successful open, kind 8 passes the word at X to
                                    // closefile. Any other kind stores getfilesize of that word at
                                    // X+4.
                                    c.V0 = memory.ReadU32(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                                    lhs = c.V0;
                                    c.V0 = c.V0 >> 20;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 20, c.V0, lhs);
                                    lhs = c.V0;
                                    c.V0 = c.V0 & 15;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, lhs);
                                    if (c.V0 != c.V1)
                                    {
                                        c.S2 = 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                                        c.V0 = memory.ReadU32(c.S1 + 36);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 36, c.V0);
                                        c.A0 = memory.ReadU32(c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                                        c.RA = 2148456324u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        getfilesize(c, m);
                                        c.V1 = memory.ReadU32(c.S1 + 36);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 36, c.V1);
                                        memory.WriteU32(c.V1 + 4, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4, c.V0);
                                    }
                                    else
                                    {
                                        c.S2 = 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                                        c.V0 = memory.ReadU32(c.S1 + 36);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 36, c.V0);
                                        c.A0 = memory.ReadU32(c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                                        c.RA = 2148456296u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        closefile(c, m);
                                    }
                                }
                            }
                            // The list search runs only when no direct open succeeded and S3 has
                            // bit 1 or 2 set, which holds for S3 of 2, 3 or 4.
                            if (c.S2 != 0)
                            {
                                lhs = c.S3;
                                c.V0 = c.S3 & 6;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 6, c.V0, lhs);
                            }
                            else
                            {
                                lhs = c.S3;
                                c.V0 = c.S3 & 6;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 6, c.V0, lhs);
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0x80140000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 0x80140000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    // Walks the list at 0x80140000-536, following each node's +12
                                    // link. The walk stops when the list ends or when a lookup
                                    // succeeds.
                                    c.S0 = memory.ReadU32(c.V0 - 536);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0 - 536, c.S0);
                                    if (c.S0 == 0)
                                    {
                                        lhs = c.S3;
                                        c.V0 = c.S3 & 4;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 4, c.V0, lhs);
                                    }
                                    else
                                    {
                                        lhs = c.S3;
                                        c.V0 = c.S3 & 4;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 4, c.V0, lhs);
                                        while (true)
                                        {
                                            RecompOne.Runtime.Interrupts.Poll(c, m);
                                            bool skipLocate = false;
                                            // With bit 2 of S3 set, func_800E6968 is called with
                                            // the name at (node+4)+12 and the prefix at SP+24. A
                                            // nonzero result skips the lookup for that node.
                                            if (c.V0 == 0)
                                            {
                                                lhs = c.SP;
                                                c.A1 = c.SP + 24;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, lhs);
                                            }
                                            else
                                            {
                                                lhs = c.SP;
                                                c.A1 = c.SP + 24;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, lhs);
                                                c.A0 = memory.ReadU32(c.S0 + 4);
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4, c.A0);
                                                lhs = c.A0;
                                                c.A0 = c.A0 + 12;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, lhs);
                                                c.RA = 2148456388u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                func_800E6968(c, m);
                                                skipLocate = c.V0 != 0;
                                            }
                                            if (!skipLocate)
                                            {
                                                lhs = c.SP;
                                                c.A1 = c.SP + 88;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 88, c.A1, lhs);
                                                // locatebigentryz gets the node's first word, the
                                                // SP+88 name, 0, the address SP+152 and, through the
                                                // stack slot at SP+16, the address SP+156.
                                                c.A2 = 0;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                                lhs = c.SP;
                                                c.V0 = c.SP + 156;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 156, c.V0, lhs);
                                                memory.WriteU32(c.SP + 16, c.V0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                                                c.A0 = memory.ReadU32(c.S0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                                                lhs = c.SP;
                                                c.A3 = c.SP + 152;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 152, c.A3, lhs);
                                                c.RA = 2148456424u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                locatebigentryz(c, m);
                                                // On success X gets the node at +0, the word left at
                                                // SP+156 at +4 and the word left at SP+152 at +8. S2
                                                // becomes 1, which ends the walk.
                                                if (c.V0 != 0)
                                                {
                                                    c.V0 = memory.ReadU32(c.S1 + 36);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 36, c.V0);
                                                    memory.WriteU32(c.V0, c.S0);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0, c.S0);
                                                    c.V1 = memory.ReadU32(c.S1 + 36);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 36, c.V1);
                                                    c.V0 = memory.ReadU32(c.SP + 156);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 156, c.V0);
                                                    memory.WriteU32(c.V1 + 4, c.V0);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4, c.V0);
                                                    c.V1 = memory.ReadU32(c.S1 + 36);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 36, c.V1);
                                                    c.V0 = memory.ReadU32(c.SP + 152);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 152, c.V0);
                                                    c.S2 = 1;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                                                    memory.WriteU32(c.V1 + 8, c.V0);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8, c.V0);
                                                }
                                            }
                                            // The next link is read before the success check, so
                                            // reaching the end of the list and succeeding on any
                                            // node both stop the loop.
                                            c.S0 = memory.ReadU32(c.S0 + 12);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0 + 12, c.S0);
                                            if (c.S0 == 0)
                                            {
                                                break;
                                            }
                                            // V0 is recomputed because the calls overwrote it, and
                                            // the next pass tests it at its top.
                                            lhs = c.S3;
                                            c.V0 = c.S3 & 4;
                                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 4, c.V0, lhs);
                                            if (c.S2 != 0)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // For kind 8, X is passed to func_800EDC4C and record+24 receives S2,
                            // which is 0 or 1.
                            c.V0 = memory.ReadU32(c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                            c.V1 = 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            lhs = c.V0;
                            c.V0 = c.V0 >> 20;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 20, c.V0, lhs);
                            lhs = c.V0;
                            c.V0 = c.V0 & 15;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, lhs);
                            if (c.V0 == c.V1)
                            {
                                c.A0 = memory.ReadU32(c.S1 + 36);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 36, c.A0);
                                c.RA = 2148456536u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_800EDC4C(c, m);
                                memory.WriteU32(c.S1 + 24, c.S2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1 + 24, c.S2);
                            }
                            // The completion status for the open path is S2: 1 if a direct open or
                            // a list lookup succeeded, 0 otherwise.
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                            notify = true;
                            break;
                        }
                        // The first word clears record+12. If X is nonzero it closes the file when
                        // X+8 is zero, keeping closefile's result in record+12, then passes X to
                        // func_800EDC4C and clears record+36. The second word only reports.
                        case 2148456548u:
                        case 2148456780u:
                        {
                            if (handler == 2148456548u)
                            {
                                c.A0 = memory.ReadU32(c.S1 + 36);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 36, c.A0);
                                memory.WriteU32(c.S1 + 12, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 12, 0);
                                if (c.A0 != 0)
                                {
                                    c.V0 = memory.ReadU32(c.A0 + 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8, c.V0);
                                    if (c.V0 == 0)
                                    {
                                        c.A0 = memory.ReadU32(c.A0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                                        c.RA = 2148456592u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        closefile(c, m);
                                        memory.WriteU32(c.S1 + 12, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 12, c.V0);
                                    }
                                    c.A0 = memory.ReadU32(c.S1 + 36);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 36, c.A0);
                                    c.RA = 2148456608u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_800EDC4C(c, m);
                                    memory.WriteU32(c.S1 + 36, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 36, 0);
                                }
                            }
                            // Status = 1 when record+12 is zero and 0 otherwise, so a closefile
                            // result of 0 reports 1.
                            c.A0 = memory.ReadU32(c.S1 + 12);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 12, c.A0);
                            lhs = c.A0;
                            c.A0 = c.A0 < 1 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(4, 4, 1, c.A0, lhs);
                            notify = true;
                            break;
                        }
                        // Read path: record+28 is the count, and a zero or negative count
                        // completes at once with status 1.
                        case 2148456616u:
                        {
                            c.A3 = memory.ReadU32(c.S1 + 28);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 28, c.A3);
                            c.A0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            if ((int)c.A3 <= 0)
                            {
                                notify = true;
                                break;
                            }
                            c.V0 = memory.ReadU32(c.S1 + 36);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 36, c.V0);
                            c.V1 = memory.ReadU32(c.V0 + 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 8, c.V1);
                            // When X+8 is nonzero, the file word is reached through X, then +4,
                            // then its first word, and the offset is X+8 plus record+24, so 0x800
                            // and 0x100 give 0x900. Both branches pass record+32 in A1 and the
                            // count in A3.
                            if (c.V1 != 0)
                            {
                                c.V0 = memory.ReadU32(c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                                c.A1 = memory.ReadU32(c.S1 + 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 32, c.A1);
                                c.V0 = memory.ReadU32(c.V0 + 4);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
                                c.A2 = memory.ReadU32(c.S1 + 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 24, c.A2);
                                c.A0 = memory.ReadU32(c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                                lhs = c.V1;
                                rhs = c.A2;
                                c.A2 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 6, c.A2, lhs, rhs);
                                c.RA = 2148456684u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                readfile(c, m);
                            }
                            else
                            {
                                // When X+8 is zero, readfile takes the word at X and uses
                                // record+24 as the offset unchanged.
                                c.A0 = memory.ReadU32(c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                                c.A1 = memory.ReadU32(c.S1 + 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 32, c.A1);
                                c.A2 = memory.ReadU32(c.S1 + 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 24, c.A2);
                                c.RA = 2148456712u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                readfile(c, m);
                            }
                            // The read path makes no completion call here; it leaves through the
                            // normal exit after readfile.
                            break;
                        }
                        // Write path: writefile gets the word at X, record+32, record+24 and the
                        // count at record+28. There is no completion call.
                        case 2148456720u:
                        {
                            c.A1 = memory.ReadU32(c.S1 + 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 32, c.A1);
                            c.A2 = memory.ReadU32(c.S1 + 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 24, c.A2);
                            c.V0 = memory.ReadU32(c.S1 + 36);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 36, c.V0);
                            c.A3 = memory.ReadU32(c.S1 + 28);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 28, c.A3);
                            c.A0 = memory.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                            c.RA = 2148456748u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            writefile(c, m);
                            break;
                        }
                        // Size path: copies the word that the open path stored at X+4 into
                        // record+24 and reports status 1.
                        case 2148456756u:
                        {
                            c.V0 = memory.ReadU32(c.S1 + 36);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 36, c.V0);
                            c.V0 = memory.ReadU32(c.V0 + 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
                            c.A0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            memory.WriteU32(c.S1 + 24, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 24, c.V0);
                            notify = true;
                            break;
                        }
                        case 2148458348u:
                        case 2148458420u:
                        {
                            // Both words return a value built from A2, which still holds the entry
                            // SR. The first gives V0 = 16384 − A2, so A2 = 100 gives 16284; the
                            // second returns A2 as is.
                            if (handler == 2148458348u)
                            {
                                lhs = 0;
                                rhs = c.A2;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 6, c.V0, lhs, rhs);
                                lhs = c.V0;
                                c.A2 = c.V0 + 16384;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 16384, c.A2, lhs);
                            }
                            c.V0 = c.A2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
                            tailReturn = true;
                            break;
                        }
                        case 2148458360u:
                        {
                            // V0 = 32768 − A2, so A2 = 100 gives 32668.
                            lhs = 0;
                            c.V0 = 32768;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 32768, c.V0, lhs);
                            lhs = c.V0;
                            rhs = c.A2;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, lhs, rhs);
                            tailReturn = true;
                            break;
                        }
                        case 2148458372u:
                        {
                            // V0 = A2 + 16384, so A2 = 100 gives 16484.
                            lhs = c.A2;
                            c.V0 = c.A2 + 16384;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 16384, c.V0, lhs);
                            tailReturn = true;
                            break;
                        }
                        case 2148458380u:
                        {
                            // V0 = 0 − A2 in 32-bit arithmetic, so A2 = 100 gives 0xFFFFFF9C.
                            lhs = 0;
                            rhs = c.A2;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 6, c.V0, lhs, rhs);
                            tailReturn = true;
                            break;
                        }
                        case 2148458388u:
                        {
                            // V0 = A2 − 16384, wrapping below zero.
                            lhs = c.A2;
                            c.V0 = c.A2 - 16384;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, -16384, c.V0, lhs);
                            tailReturn = true;
                            break;
                        }
                        case 2148458396u:
                        {
                            // Adding 0xFFFF8000 equals subtracting 32768 modulo 2^32, so A2 = 100
                            // gives 0xFFFF8064.
                            c.V0 = 0xFFFF8000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            lhs = c.A2;
                            rhs = c.V0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, lhs, rhs);
                            tailReturn = true;
                            break;
                        }
                        case 2148458408u:
                        {
                            // V0 = −A2 − 16384, so A2 = 100 gives −16484 as a 32-bit value.
                            lhs = 0;
                            rhs = c.A2;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 6, c.V0, lhs, rhs);
                            lhs = c.V0;
                            c.V0 = c.V0 - 16384;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16384, c.V0, lhs);
                            tailReturn = true;
                            break;
                        }
                        default:
                            // An unmatched word passes control to Dispatcher.Call with that word.
                            // This method then returns at once, without the register reloads at
                            // the end.
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                    // Paths that set notify call iFILE_CommandCompleteCallback with their status
                    // in A0 and the record still in S1.
                    if (notify)
                    {
                        c.RA = 2148456800u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        iFILE_CommandCompleteCallback(c, m);
                    }
                }
            }
        }
        // The short exit reloads RA, S1 and S0 from SP+32, SP+28 and SP+24, then adds 40 to SP.
        if (tailReturn)
        {
            c.RA = memory.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S1 = memory.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = memory.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            oldSp = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, oldSp);
            return;
        }
        // The normal exit restores S0–S3 and RA from the frame and releases all 184 bytes. It
        // serves the busy case, the case where nothing starts, kinds outside 2–10, and every
        // handler that is neither a short-exit nor a dispatch path.
        c.RA = memory.ReadU32(c.SP + 176);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 176, c.RA);
        c.S3 = memory.ReadU32(c.SP + 172);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 172, c.S3);
        c.S2 = memory.ReadU32(c.SP + 168);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 168, c.S2);
        c.S1 = memory.ReadU32(c.SP + 164);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 164, c.S1);
        c.S0 = memory.ReadU32(c.SP + 160);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 160, c.S0);
        oldSp = c.SP;
        c.SP = c.SP + 184;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 184, c.SP, oldSp);
    }
}
