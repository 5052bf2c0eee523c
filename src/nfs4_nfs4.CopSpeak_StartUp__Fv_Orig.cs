/*
 * Builds three tables of eight-byte entries and a few global words at start-up, working on an
 * emulated MIPS register context c and memory m: arguments go in A0–A3 plus the word at SP+16,
 * results come back in V0, and values that must survive calls stay in S0–S7 and FP. After two
 * setup calls, each of three steps formats a name into the stack buffer at SP+24 with sprintf and
 * passes it to func_800E6668, whose non-zero result is kept in S5 and handed to the lookups and
 * finally to purgememadr. The first two steps size an entry array, reserve it with reservememadr
 * and fill it with locatebigentryz or locatebigentry. The third reads a byte buffer with
 * FILE_readsync and takes its item names from between pairs of bytes equal to 34. Each record then
 * gets func_800EB204's result in its word 4, and the method ends by storing
 * Platform_GetDCTBuffer__FiPc's result at GP+2944.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes no real parameters besides the context and memory. Its outputs are memory writes: the
    /// three records at base+12664, base+12648 and base+12680, plus GP+2924 and GP+2944. It
    /// restores RA, FP and S0–S7 before it returns, so the caller sees them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CopSpeak_StartUp__Fv_Orig(CpuContext c, IMemory m)
    {
        // Casting the IMemory to PSMemory gives the word and byte reads and writes used below. An
        // IMemory of any other type throws InvalidCastException here, before anything is written.
        PSMemory b = (PSMemory)m;
        // temp_SP holds the old stack pointer only so that the tracker can be given both the old
        // and new values. The same temp_ pattern appears before every tracked arithmetic step in
        // the method.
        uint temp_SP = c.SP;
        // Reserves a 208-byte frame. SP+16 is the fifth-argument slot, SP+24 and SP+128 are text
        // buffers, SP+144/148 is a two-pointer table, SP+152 a one-pointer list, SP+156/160 two
        // words filled by a callee, and SP+168 to SP+204 hold the saved registers.
        c.SP = c.SP - 208;
        // When Pgxp.CpuTracking is on, each guarded call reports the operation just done to
        // PgxpCpu, with MIPS register numbers (29 SP, 31 RA, 2 V0, 4–7 A0–A3, 16–23 S0–S7, 30 FP)
        // and the values involved. The emulated registers and memory were already updated by the
        // line before.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -208, c.SP, temp_SP); }
        // RA, FP and S7 down to S0 are stored top-down because the body overwrites every one of
        // them. They are reloaded from these same slots just before the frame is released.
        b.WriteU32((c.SP + 204), c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (c.SP + 204), c.RA); }
        b.WriteU32((c.SP + 200), c.FP);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(30, (c.SP + 200), c.FP); }
        b.WriteU32((c.SP + 196), c.S7);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, (c.SP + 196), c.S7); }
        b.WriteU32((c.SP + 192), c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, (c.SP + 192), c.S6); }
        b.WriteU32((c.SP + 188), c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, (c.SP + 188), c.S5); }
        b.WriteU32((c.SP + 184), c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, (c.SP + 184), c.S4); }
        b.WriteU32((c.SP + 180), c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, (c.SP + 180), c.S3); }
        b.WriteU32((c.SP + 176), c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, (c.SP + 176), c.S2); }
        b.WriteU32((c.SP + 172), c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (c.SP + 172), c.S1); }
        b.WriteU32((c.SP + 168), c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (c.SP + 168), c.S0); }
        // Before each call, RA is set to a fixed constant, the address the callee would return to.
        // The method's own return address is already parked at SP+204, so overwriting RA here does
        // not affect the final return.
        c.RA = 2148116800;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        // These two calls take no arguments and run before any name is formatted or any table is
        // built.
        func_8009A710(c, m);
        c.RA = 2148116808;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        CopSpeak_RadioStaticInit__Fv(c, m);
        uint temp_SP_2 = c.SP;
        // SP+24 is the shared text buffer. Every name handed to func_800E6668 and func_800EB204 is
        // formatted here, and each new sprintf into it replaces the previous name.
        c.A0 = (c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, temp_SP_2); }
        // 2148597760 is a base address used throughout the method; in these comments 'base' means
        // this value, and the records and tables below are base plus an offset.
        c.V0 = 2148597760;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        // Every string address in the method is 2147811328 plus an offset, from 26232 here up to
        // 26392 for the last call. The method passes these addresses on and never reads the
        // strings itself.
        c.A1 = 2147811328;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1); }
        // The word at base+30608 is the value formatted into the first name. It is read again
        // later as S0+112 with S0 = base+30496, since 30496 + 112 = 30608.
        c.A2 = b.ReadU32((c.V0 + 30608));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, (c.V0 + 30608), c.A2); }
        uint temp_A1 = c.A1;
        c.A1 = c.A1 + 26232;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 26232, c.A1, temp_A1); }
        c.RA = 2148116832;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        // sprintf(SP+24, format, word). The resulting text stays in SP+24 for func_800E6668 right
        // below and for func_800EB204 at the end of the first record, because neither loop in
        // between writes SP+24.
        sprintf(c, m);
        uint temp_SP_3 = c.SP;
        c.A0 = (c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, temp_SP_3); }
        // func_800E6668(SP+24, 16). The returned value is kept in S5 for the rest of this block
        // and passed as the first argument of every lookup that follows.
        c.A1 = 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
        c.RA = 2148116844;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        func_800E6668(c, m);
        c.S5 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 2, c.S5); }
        // Only a non-zero S5 builds the first record. With zero, control goes straight to the
        // second naming step, and nothing at base+12664 is written.
        if (c.S5 == 0u) {
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        }
        else {
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            uint temp_V0 = c.V0;
            // S2 points to the first record at base+12664. Word 12 holds the entry count, word 8
            // the entry array address, and word 4 later receives func_800EB204's result.
            c.S2 = c.V0 + 12664;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 2, 12664, c.S2, temp_V0); }
            // The count starts at 0 and serves directly as the item index in the counting loop.
            // Because it lives in memory, every read below goes back to word 12.
            b.WriteU32((c.S2 + 12), 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.S2 + 12), 0u); }
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            uint temp_V0_2 = c.V0;
            // S1 is the start of a table of five-byte items at base+17148. Each item's address is
            // passed as a name in the counting loop and formatted into names in the fill loop.
            c.S1 = c.V0 + 17148;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 2, 17148, c.S1, temp_V0_2); }
            // 2148794368 is a second base address, called base2 below. The counting loop compares
            // against base2-7304, and the fill loop alternates between the addresses base2-7296
            // and base2-7288.
            c.S0 = 2148794368;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0); }
            // Counting loop: with n in word 12, it calls func_800E6968(S1 + 5n, base2 - 7304) and
            // increments word 12 until that call returns 0. If the first call returns 0, the count
            // stays 0. Nothing else bounds the loop, so the table needs an item for which the call
            // returns 0.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = b.ReadU32((c.S2 + 12));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S2 + 12), c.V0); }
                uint temp_S0 = c.S0;
                c.A1 = c.S0 - 7304;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 16, -7304, c.A1, temp_S0); }
                uint temp_V0_3 = c.V0;
                // n*5 is built as (n << 2) + n. For example, n = 3 gives 12 + 3 = 15, the byte
                // offset of the fourth item.
                c.A0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 2, 2, c.A0, temp_V0_3); }
                uint temp_A0 = c.A0;
                uint temp_V0_4 = c.V0;
                c.A0 = temp_A0 + temp_V0_4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, temp_A0, temp_V0_4); }
                uint temp_A0_2 = c.A0;
                uint temp_S1 = c.S1;
                c.A0 = temp_A0_2 + temp_S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 17, c.A0, temp_A0_2, temp_S1); }
                c.RA = 2148116900;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                func_800E6968(c, m);
                // A2 is cleared on both paths. After the break, 128 copies it into S1, so the next
                // loop starts at index 0.
                if (c.V0 == 0u) {
                    c.A2 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2); }
                    break;
                }
                c.A2 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2); }
                c.V0 = b.ReadU32((c.S2 + 12));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S2 + 12), c.V0); }
                uint temp_V0_5 = c.V0;
                // The increment is written straight back to word 12, so the next pass reads the
                // advanced count from memory.
                c.V0 = c.V0 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, temp_V0_5); }
                b.WriteU32((c.S2 + 12), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S2 + 12), c.V0); }
            }
            // A0 is the string address passed to reservememadr below.
            c.A0 = 2147811328;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
            uint temp_A0_3 = c.A0;
            c.A0 = c.A0 + 26248;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 26248, c.A0, temp_A0_3); }
            c.S1 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 6, c.S1); }
            c.V0 = b.ReadU32((c.S2 + 12));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S2 + 12), c.V0); }
            uint temp_SP_4 = c.SP;
            c.S3 = c.SP + 152;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 29, 152, c.S3, temp_SP_4); }
            uint temp_V0_6 = c.V0;
            // Word 12 becomes 2n+1, and the array holds that many eight-byte entries. For n = 3
            // that is 7 entries, and A1 = 7 << 3 = 56 bytes. Entry 0 gets one fixed name, and
            // entries 1 to 2n get two per item.
            c.V0 = c.V0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 1, c.V0, temp_V0_6); }
            uint temp_V0_7 = c.V0;
            c.V0 = c.V0 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, temp_V0_7); }
            uint temp_V0_8 = c.V0;
            c.A1 = c.V0 << 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 2, 3, c.A1, temp_V0_8); }
            b.WriteU32((c.S2 + 12), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S2 + 12), c.V0); }
            c.RA = 2148116968;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            // reservememadr(string, byte size, 0). Its result is stored in word 8 and is reread
            // from memory every time an entry address is formed.
            reservememadr(c, m);
            b.WriteU32((c.S2 + 8), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S2 + 8), c.V0); }
            c.V0 = 2147811328;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            uint temp_V0_9 = c.V0;
            c.V0 = c.V0 + 26260;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 26260, c.V0, temp_V0_9); }
            // SP+152 is a one-element list holding a fixed string address. S3 points at it, and
            // each pass of the next loop takes its name from [S3].
            b.WriteU32((c.SP + 152), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.SP + 152), c.V0); }
            // The body runs exactly once. S1 starts at 0, the increment makes it 1, and the signed
            // test S1 <= 0 then fails. Only entry 0 is filled, from the name at SP+152.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.S5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0); }
                // The entry address is array + S1*8. It goes in A3, and its second word's address
                // goes in the stack slot SP+16, so locatebigentryz(S5, name, 0, &word0, &word1)
                // can fill both words.
                c.A3 = b.ReadU32((c.S2 + 8));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, (c.S2 + 8), c.A3); }
                uint temp_S1 = c.S1;
                c.S0 = c.S1 << 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 17, 3, c.S0, temp_S1); }
                uint temp_A3 = c.A3;
                uint temp_S0_2 = c.S0;
                c.A3 = temp_A3 + temp_S0_2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 7, 16, c.A3, temp_A3, temp_S0_2); }
                uint temp_A3_2 = c.A3;
                c.V0 = c.A3 + 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 7, 4, c.V0, temp_A3_2); }
                b.WriteU32((c.SP + 16), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.SP + 16), c.V0); }
                c.A1 = b.ReadU32(c.S3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S3, c.A1); }
                c.A2 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2); }
                c.RA = 2148117020;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                locatebigentryz(c, m);
                // A zero return clears both words of the entry, using S0 = S1*8, which is still
                // valid. Every entry therefore ends up either filled by the lookup or zeroed.
                if (c.V0 == 0u) {
                    c.V0 = b.ReadU32((c.S2 + 8));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S2 + 8), c.V0); }
                    uint temp_S0_3 = c.S0;
                    uint temp_V0_10 = c.V0;
                    c.V0 = temp_S0_3 + temp_V0_10;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, c.V0, temp_S0_3, temp_V0_10); }
                    b.WriteU32(c.V0, 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0, 0u); }
                    c.V0 = b.ReadU32((c.S2 + 8));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S2 + 8), c.V0); }
                    uint temp_S0_4 = c.S0;
                    uint temp_V0_11 = c.V0;
                    c.V0 = temp_S0_4 + temp_V0_11;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, c.V0, temp_S0_4, temp_V0_11); }
                    b.WriteU32((c.V0 + 4), 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.V0 + 4), 0u); }
                }
                uint temp_S1_2 = c.S1;
                c.S1 = c.S1 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 1, c.S1, temp_S1_2); }
                // Signed test. Any S1 of 1 or more ends the loop, and S3 would step to the next
                // list element only if S1 were still 0 or negative.
                if ((int)c.S1 <= 0) {
                    uint temp_S3 = c.S3;
                    c.S3 = c.S3 + 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, 4, c.S3, temp_S3); }
                    continue;
                }
                break;
            }
            uint temp_S3_2 = c.S3;
            c.S3 = c.S3 + 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, 4, c.S3, temp_S3_2); }
            // Setup for the fill loop. S1 is the pass index from 0, FP and S7 are two fixed string
            // addresses used alternately, and S4 is the text buffer at SP+128.
            c.S1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1); }
            c.V0 = 2148794368;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            uint temp_V0_12 = c.V0;
            c.FP = c.V0 - 7296;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(30, 2, -7296, c.FP, temp_V0_12); }
            c.V0 = 2148794368;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            uint temp_V0_13 = c.V0;
            c.S7 = c.V0 - 7288;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(23, 2, -7288, c.S7, temp_V0_13); }
            uint temp_SP_5 = c.SP;
            c.S4 = c.SP + 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 29, 128, c.S4, temp_SP_5); }
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            uint temp_V0_14 = c.V0;
            // S6 is the same five-byte item table the counting loop walked.
            c.S6 = c.V0 + 17148;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(22, 2, 17148, c.S6, temp_V0_14); }
            // S3 = 8 is the byte offset of entry 1, so the fill loop starts just after the entry
            // already filled.
            c.S3 = 8u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(19, c.S3); }
            // Runs 2n times, because the limit is word 12 minus 1 = 2n, compared signed against S1
            // starting at 0. Each pass formats item S1/2 together with FP for even S1 or S7 for
            // odd S1 into SP+128, then looks that name up into entry S1+1. With n = 0 the limit is
            // 0, and no pass runs.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = b.ReadU32((c.S2 + 12));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S2 + 12), c.V0); }
                uint temp_V0_15 = c.V0;
                c.V0 = c.V0 - 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -1, c.V0, temp_V0_15); }
                uint temp_S1_3 = c.S1;
                uint temp_V0_16 = c.V0;
                // Signed compare of the pass index against the limit, which is recomputed from
                // word 12 on every pass.
                c.V0 = (uint)((int)temp_S1_3 < (int)temp_V0_16 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 17, 2, c.V0, temp_S1_3, temp_V0_16); }
                if (c.V0 == 0u) {
                    c.A0 = c.S4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 20, c.A0); }
                    break;
                }
                c.A0 = c.S4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 20, c.A0); }
                c.A1 = 2147811328;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1); }
                uint temp_A1_8 = c.A1;
                c.A1 = c.A1 + 26272;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 26272, c.A1, temp_A1_8); }
                uint temp_S1_4 = c.S1;
                // Computes S1/2 rounded toward zero: the sign bit (S1 >> 31) is added before the
                // arithmetic shift, which changes the result only for negative S1. Here S1 is
                // never negative, so V1 = S1 >> 1.
                c.V1 = c.S1 >> 31;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 17, 31, c.V1, temp_S1_4); }
                uint temp_S1_5 = c.S1;
                uint temp_V1 = c.V1;
                c.V1 = temp_S1_5 + temp_V1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 17, 3, c.V1, temp_S1_5, temp_V1); }
                uint temp_V1_2 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 1, c.V1, temp_V1_2); }
                uint temp_V1_3 = c.V1;
                // V0 = S1 - 2*(S1/2) = S1 % 2, scaled by 4 to index the pointer pair at SP+144.
                // For example, S1 = 5 gives V1 = 2 and remainder 1, so the load reads SP+148 (S7)
                // and the item is item 2.
                c.V0 = c.V1 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, temp_V1_3); }
                uint temp_S1_6 = c.S1;
                uint temp_V0_17 = c.V0;
                c.V0 = temp_S1_6 - temp_V0_17;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 17, 2, c.V0, temp_S1_6, temp_V0_17); }
                uint temp_V0_18 = c.V0;
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, temp_V0_18); }
                uint temp_SP_6 = c.SP;
                uint temp_V0_19 = c.V0;
                c.V0 = temp_SP_6 + temp_V0_19;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 2, c.V0, temp_SP_6, temp_V0_19); }
                uint temp_V1_4 = c.V1;
                // A2 = V1*5 + S6, the address of item S1/2. V1*5 is again built as (V1 << 2) + V1.
                c.A2 = c.V1 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 3, 2, c.A2, temp_V1_4); }
                uint temp_A2 = c.A2;
                uint temp_V1_5 = c.V1;
                c.A2 = temp_A2 + temp_V1_5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 3, c.A2, temp_A2, temp_V1_5); }
                // FP and S7 are stored at SP+144 and SP+148 on every pass, before the
                // parity-indexed load reads one of them.
                b.WriteU32((c.SP + 144), c.FP);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(30, (c.SP + 144), c.FP); }
                b.WriteU32((c.SP + 148), c.S7);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, (c.SP + 148), c.S7); }
                c.A3 = b.ReadU32((c.V0 + 144));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, (c.V0 + 144), c.A3); }
                uint temp_A2_2 = c.A2;
                uint temp_S6 = c.S6;
                c.A2 = temp_A2_2 + temp_S6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 22, c.A2, temp_A2_2, temp_S6); }
                c.RA = 2148117196;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                // sprintf(SP+128, format, item address, FP or S7). This leaves the name in S4's
                // buffer for the lookup that follows.
                sprintf(c, m);
                // locatebigentryz(S5, SP+128, 0, &entry word 0, &entry word 1), with the same
                // argument order as the single pass above.
                c.A0 = c.S5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0); }
                c.A1 = c.S4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 20, c.A1); }
                c.A2 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2); }
                // The entry address uses S3, which starts at 8 and grows by 8 each pass, so pass
                // S1 fills entry S1+1 and leaves entry 0 untouched. S0 = S1*8 is that same entry
                // address minus 8, which is why the clearing below uses offsets 8 and 12.
                c.A3 = b.ReadU32((c.S2 + 8));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, (c.S2 + 8), c.A3); }
                uint temp_S1_7 = c.S1;
                c.S0 = c.S1 << 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 17, 3, c.S0, temp_S1_7); }
                uint temp_A3_3 = c.A3;
                uint temp_S3 = c.S3;
                c.A3 = temp_A3_3 + temp_S3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 7, 19, c.A3, temp_A3_3, temp_S3); }
                uint temp_A3_4 = c.A3;
                c.V0 = c.A3 + 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 7, 4, c.V0, temp_A3_4); }
                b.WriteU32((c.SP + 16), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.SP + 16), c.V0); }
                c.RA = 2148117232;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                locatebigentryz(c, m);
                // A zero return clears both words of entry S1+1, at array + S1*8 + 8 and + 12.
                if (c.V0 == 0u) {
                    c.V0 = b.ReadU32((c.S2 + 8));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S2 + 8), c.V0); }
                    uint temp_S0_5 = c.S0;
                    uint temp_V0_20 = c.V0;
                    c.V0 = temp_S0_5 + temp_V0_20;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, c.V0, temp_S0_5, temp_V0_20); }
                    b.WriteU32((c.V0 + 8), 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.V0 + 8), 0u); }
                    c.V0 = b.ReadU32((c.S2 + 8));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S2 + 8), c.V0); }
                    uint temp_S0_6 = c.S0;
                    uint temp_V0_21 = c.V0;
                    c.V0 = temp_S0_6 + temp_V0_21;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, c.V0, temp_S0_6, temp_V0_21); }
                    b.WriteU32((c.V0 + 12), 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.V0 + 12), 0u); }
                }
                uint temp_S3_3 = c.S3;
                // S3 and S1 advance together, keeping S3 = 8 + 8*S1 as the loop test requires.
                c.S3 = c.S3 + 8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, 8, c.S3, temp_S3_3); }
                uint temp_S1_8 = c.S1;
                c.S1 = c.S1 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 1, c.S1, temp_S1_8); }
            }
            // S5 is passed to purgememadr once all 2n+1 entries are filled or cleared, before
            // func_800EB204 runs.
            c.A0 = c.S5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0); }
            c.RA = 2148117292;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            purgememadr(c, m);
            uint temp_SP_7 = c.SP;
            // func_800EB204(SP+24, 1, 100, record). SP+24 still holds the first name, since the
            // method itself has not written it since that sprintf. The result goes to the record's
            // word 4.
            c.A0 = (c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, temp_SP_7); }
            c.A1 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
            c.A2 = 100u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
            c.A3 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 18, c.A3); }
            c.RA = 2148117312;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            func_800EB204(c, m);
            b.WriteU32((c.S2 + 4), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S2 + 4), c.V0); }
        }
        uint temp_SP_8 = c.SP;
        // Second naming step, run whether or not the first record was built: sprintf(SP+24,
        // format, word at base+30608, element address).
        c.A0 = (c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, temp_SP_8); }
        c.V0 = 2148597760;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        uint temp_V0_22 = c.V0;
        // S0 = base+30496. Its offset 112 is the word formatted in the first name, and it is
        // reused if the retry below is needed.
        c.S0 = c.V0 + 30496;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 2, 30496, c.S0, temp_V0_22); }
        c.A1 = 2147811328;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1); }
        c.V0 = 2148597760;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        uint temp_A1_2 = c.A1;
        c.A1 = c.A1 + 26288;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 26288, c.A1, temp_A1_2); }
        c.A3 = 2148597760;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3); }
        c.A2 = b.ReadU32((c.S0 + 112));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, (c.S0 + 112), c.A2); }
        // The element address is base+17404 + 4*(word at base+17632), one element of a table four
        // bytes wide. For example, an index word of 3 gives base+17416.
        c.V0 = b.ReadU32((c.V0 + 17632));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.V0 + 17632), c.V0); }
        uint temp_A3_5 = c.A3;
        c.A3 = c.A3 + 17404;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, 17404, c.A3, temp_A3_5); }
        // GP+2924 is cleared before the second record is attempted, so it reads 0 whenever no
        // count gets stored there below.
        b.WriteU32((c.GP + 2924), 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.GP + 2924), 0u); }
        uint temp_V0_23 = c.V0;
        c.V0 = c.V0 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, temp_V0_23); }
        uint temp_V0_24 = c.V0;
        uint temp_A3_6 = c.A3;
        c.A3 = temp_V0_24 + temp_A3_6;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 2, 7, c.A3, temp_V0_24, temp_A3_6); }
        c.RA = 2148117372;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        sprintf(c, m);
        uint temp_SP_9 = c.SP;
        c.A0 = (c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, temp_SP_9); }
        c.A1 = 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
        c.RA = 2148117384;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        // func_800E6668(SP+24, 16) for the second name. Its result replaces S5, and the value from
        // the first step is no longer used.
        func_800E6668(c, m);
        c.S5 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 2, c.S5); }
        // A zero result triggers a single retry with a second format string (offset 26304) and the
        // same word at S0+112. The second record is skipped only if the retry also returns zero.
        if (c.S5 != 0u) {
            c.A0 = c.S5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0); }
        }
        else {
            c.A0 = c.S5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0); }
            uint temp_SP_10 = c.SP;
            c.A0 = (c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, temp_SP_10); }
            c.A2 = b.ReadU32((c.S0 + 112));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, (c.S0 + 112), c.A2); }
            c.A1 = 2147811328;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1); }
            uint temp_A1_3 = c.A1;
            c.A1 = c.A1 + 26304;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 26304, c.A1, temp_A1_3); }
            c.RA = 2148117416;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            // The retry overwrites SP+24 with the new name. func_800EB204 later receives whichever
            // of the two names produced the non-zero S5.
            sprintf(c, m);
            uint temp_SP_11 = c.SP;
            c.A0 = (c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, temp_SP_11); }
            c.A1 = 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
            c.RA = 2148117428;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            func_800E6668(c, m);
            c.S5 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 2, c.S5); }
            c.A0 = c.S5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0); }
        }
        // The second record at base+12648 (S1) uses the same layout as the first: word 12 count,
        // word 8 entry array, word 4 func_800EB204 result.
        if (c.S5 != 0u) {
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            uint temp_V0_25 = c.V0;
            c.S1 = c.V0 + 12648;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 2, 12648, c.S1, temp_V0_25); }
            c.RA = 2148117452;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            // bigcount(S5) returns the entry count in V0. The count is stored in word 12, and the
            // array size is count*8 bytes; for example, 10 entries gives 80.
            bigcount(c, m);
            c.A0 = 2147811328;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
            uint temp_A0_4 = c.A0;
            c.A0 = c.A0 + 26320;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 26320, c.A0, temp_A0_4); }
            uint temp_V0_26 = c.V0;
            c.A1 = c.V0 << 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 2, 3, c.A1, temp_V0_26); }
            c.A2 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2); }
            b.WriteU32((c.S1 + 12), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S1 + 12), c.V0); }
            c.RA = 2148117476;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            reservememadr(c, m);
            // The count is reread from word 12 after reservememadr and also copied to GP+2924.
            c.V1 = b.ReadU32((c.S1 + 12));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (c.S1 + 12), c.V1); }
            b.WriteU32((c.S1 + 8), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S1 + 8), c.V0); }
            b.WriteU32((c.GP + 2924), c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (c.GP + 2924), c.V1); }
            // A count of 0 or below (signed) skips the fill loop. reservememadr has already been
            // called with size count*8 in that case.
            if ((int)c.V1 <= 0) {
                c.S0 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0); }
            }
            else {
                c.S0 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0); }
                c.A0 = c.S5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0); }
                // Fills entries 0 to count-1 in order with locatebigentry(S5, 0, index, &word0,
                // &word1), passing the index S0 in A2 and 0 in A1 instead of a name. The loop
                // bound is reread from word 12 on each pass and compared signed.
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A1 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1); }
                    c.A2 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 16, c.A2); }
                    c.A3 = b.ReadU32((c.S1 + 8));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, (c.S1 + 8), c.A3); }
                    uint temp_S0_7 = c.S0;
                    // Entry address = array + index*8, with word 1's address placed in the SP+16
                    // argument slot.
                    c.V0 = c.S0 << 3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 3, c.V0, temp_S0_7); }
                    uint temp_A3_7 = c.A3;
                    uint temp_V0_27 = c.V0;
                    c.A3 = temp_A3_7 + temp_V0_27;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 7, 2, c.A3, temp_A3_7, temp_V0_27); }
                    uint temp_A3_8 = c.A3;
                    c.V0 = c.A3 + 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 7, 4, c.V0, temp_A3_8); }
                    b.WriteU32((c.SP + 16), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.SP + 16), c.V0); }
                    c.RA = 2148117532;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                    locatebigentry(c, m);
                    c.V0 = b.ReadU32((c.S1 + 12));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S1 + 12), c.V0); }
                    uint temp_S0_8 = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 1, c.S0, temp_S0_8); }
                    uint temp_S0_9 = c.S0;
                    uint temp_V0_28 = c.V0;
                    c.V0 = (uint)((int)temp_S0_9 < (int)temp_V0_28 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 2, c.V0, temp_S0_9, temp_V0_28); }
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A0 = c.S5;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0); }
                }
                c.A0 = c.S5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0); }
            }
            // S5 is passed to purgememadr whether or not any entry was filled.
            c.A0 = c.S5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0); }
            c.RA = 2148117560;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            purgememadr(c, m);
            uint temp_SP_12 = c.SP;
            // func_800EB204(SP+24, 1, 100, record). The result goes to word 4 of the second
            // record.
            c.A0 = (c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, temp_SP_12); }
            c.A1 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
            c.A2 = 100u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
            c.A3 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 17, c.A3); }
            c.RA = 2148117580;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            func_800EB204(c, m);
            b.WriteU32((c.S1 + 4), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S1 + 4), c.V0); }
        }
        // Picks the address formatted into the third name from the word at base+17796. A value of
        // 1 gives base2-7276, 2 gives base2-7280, and any other value gives base2-7272.
        c.V0 = 2148597760;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        c.V1 = b.ReadU32((c.V0 + 17796));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (c.V0 + 17796), c.V1); }
        c.V0 = 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        // The value 1 is loaded into V0 so that the comparison is made register to register.
        if (c.V1 == c.V0) {
            c.V0 = 2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            c.V0 = 2148794368;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            uint temp_V0_30 = c.V0;
            c.A3 = c.V0 - 7276;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 2, -7276, c.A3, temp_V0_30); }
        }
        else {
            c.V0 = 2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            // Value 2 is checked only after value 1 has been ruled out, so the three cases never
            // overlap.
            if (c.V1 != c.V0) {
                c.V0 = 2148794368;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                uint temp_V0_31 = c.V0;
                c.A3 = c.V0 - 7272;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 2, -7272, c.A3, temp_V0_31); }
            }
            else {
                c.V0 = 2148794368;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                c.V0 = 2148794368;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                uint temp_V0_29 = c.V0;
                c.A3 = c.V0 - 7280;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 2, -7280, c.A3, temp_V0_29); }
            }
        }
        // Third naming step: sprintf(SP+24, format, word at base+30612, chosen address).
        // base+30612 is the word directly after the one used for the first two names.
        uint temp_SP_13 = c.SP;
        c.A0 = (c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, temp_SP_13); }
        c.A1 = 2147811328;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1); }
        c.V0 = 2148597760;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        c.A2 = b.ReadU32((c.V0 + 30612));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, (c.V0 + 30612), c.A2); }
        uint temp_A1_4 = c.A1;
        c.A1 = c.A1 + 26332;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 26332, c.A1, temp_A1_4); }
        c.RA = 2148117664;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        sprintf(c, m);
        uint temp_SP_14 = c.SP;
        c.A0 = (c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, temp_SP_14); }
        c.A1 = 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
        c.RA = 2148117676;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        // func_800E6668(SP+24, 16) for the third name. There is no retry here, so a zero result
        // skips the third record and its purgememadr call.
        func_800E6668(c, m);
        c.S5 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 2, c.S5); }
        if (c.S5 == 0u) {
            uint temp_SP_15 = c.SP;
            c.V0 = c.SP + 160;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, 160, c.V0, temp_SP_15); }
        }
        else {
            // SP+160 and SP+156 are out-words for locatebigentryz(S5, name, 0, SP+156, SP+160).
            // SP+160 is then used as a byte size, and SP+156 as FILE_readsync's second argument.
            uint temp_SP_16 = c.SP;
            c.V0 = c.SP + 160;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, 160, c.V0, temp_SP_16); }
            b.WriteU32((c.SP + 16), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.SP + 16), c.V0); }
            c.A0 = c.S5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0); }
            c.A1 = 2147811328;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1); }
            uint temp_A1_5 = c.A1;
            c.A1 = c.A1 + 26348;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 26348, c.A1, temp_A1_5); }
            c.A2 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2); }
            uint temp_SP_17 = c.SP;
            c.A3 = c.SP + 156;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, 156, c.A3, temp_SP_17); }
            c.S0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0); }
            uint temp_S0_10 = c.S0;
            // S7 points to the third record at base+12680. S0 keeps base, so S0+12680 later reads
            // the record's first word.
            c.S7 = c.S0 + 12680;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(23, 16, 12680, c.S7, temp_S0_10); }
            c.RA = 2148117724;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            locatebigentryz(c, m);
            // Both a non-zero lookup result and a non-zero size at SP+160 are needed before
            // anything is read. Otherwise only purgememadr(S5) runs.
            if (c.V0 != 0u) {
                c.A1 = b.ReadU32((c.SP + 160));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (c.SP + 160), c.A1); }
                if (c.A1 == 0u) {
                    c.A0 = 2147811328;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
                }
                else {
                    c.A0 = 2147811328;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
                    uint temp_A0_5 = c.A0;
                    c.A0 = c.A0 + 26364;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 26364, c.A0, temp_A0_5); }
                    // reservememadr(string, size, 16) returns the byte buffer. It is kept in S3,
                    // because V0 is overwritten by the next call.
                    c.A2 = 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
                    c.RA = 2148117760;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                    reservememadr(c, m);
                    uint temp_SP_18 = c.SP;
                    c.A0 = (c.SP + 24);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, temp_SP_18); }
                    c.A1 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
                    c.A2 = 100u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
                    // func_800EB204(SP+24, 1, 100, record) runs before the read. Its result goes
                    // to word 4, and the record's first word, loaded from memory after this call,
                    // becomes FILE_readsync's first argument.
                    c.A3 = c.S7;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 23, c.A3); }
                    c.S3 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 2, c.S3); }
                    c.RA = 2148117784;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                    func_800EB204(c, m);
                    c.A2 = c.S3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 19, c.A2); }
                    c.A0 = b.ReadU32((c.S0 + 12680));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (c.S0 + 12680), c.A0); }
                    // S0 becomes the scan pointer, starting at the buffer.
                    c.S0 = c.S3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 19, c.S0); }
                    b.WriteU32((c.S7 + 4), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S7 + 4), c.V0); }
                    c.A1 = b.ReadU32((c.SP + 156));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (c.SP + 156), c.A1); }
                    c.A3 = b.ReadU32((c.SP + 160));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, (c.SP + 160), c.A3); }
                    // FILE_readsync(record word 0, SP+156 value, buffer, size, 100), with the
                    // fifth argument written to the stack slot SP+16.
                    c.V0 = 100u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    b.WriteU32((c.SP + 16), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.SP + 16), c.V0); }
                    c.RA = 2148117820;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                    FILE_readsync(c, m);
                    // The first scan counts items. S2 is a toggle flipped on each byte equal to
                    // 34, and word 12 grows on every second such byte. For example, four such
                    // bytes give a count of 2, and a fifth, unmatched one adds nothing.
                    c.V0 = b.ReadU32((c.SP + 160));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.SP + 160), c.V0); }
                    c.S2 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2); }
                    uint temp_S3 = c.S3;
                    uint temp_V0_32 = c.V0;
                    // The end pointer V1 = buffer + size is computed once, before the first scan.
                    c.V1 = temp_S3 + temp_V0_32;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 19, 2, c.V1, temp_S3, temp_V0_32); }
                    uint temp_S3_4 = c.S3;
                    uint temp_V1 = c.V1;
                    // Unsigned check that the buffer is not empty. Word 12 is cleared on both
                    // branches, so the count is 0 when no bytes are scanned.
                    c.V0 = (uint)(temp_S3_4 < temp_V1 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(2, 19, 3, c.V0, temp_S3_4, temp_V1); }
                    if (c.V0 == 0u) {
                        b.WriteU32((c.S7 + 12), 0u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.S7 + 12), 0u); }
                    }
                    else {
                        b.WriteU32((c.S7 + 12), 0u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.S7 + 12), 0u); }
                        c.A0 = 34u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
                        while (true) {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V0 = b.ReadU8(c.S0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                            if (c.V0 == c.A0) {
                                if (c.S2 != 0u) {
                                    c.V0 = b.ReadU32((c.S7 + 12));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S7 + 12), c.V0); }
                                    uint temp_V0_33 = c.V0;
                                    c.V0 = c.V0 + 1u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, temp_V0_33); }
                                    b.WriteU32((c.S7 + 12), c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S7 + 12), c.V0); }
                                }
                                uint temp_S2 = c.S2;
                                // S2 = (S2 < 1) flips the toggle between 0 and 1.
                                c.S2 = (uint)(c.S2 < 1u ? 1 : 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(18, 18, 1, c.S2, temp_S2); }
                            }
                            uint temp_S0_11 = c.S0;
                            c.S0 = c.S0 + 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 1, c.S0, temp_S0_11); }
                            uint temp_S0_12 = c.S0;
                            uint temp_V1_2 = c.V1;
                            // Unsigned compare of the advanced pointer against the fixed end.
                            c.V0 = (uint)(temp_S0_12 < temp_V1_2 ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(2, 16, 3, c.V0, temp_S0_12, temp_V1_2); }
                            if (c.V0 == 0u) {
                                break;
                            }
                        }
                    }
                    // Setup for the second scan. reservememadr(string, count*8, 0) provides the
                    // entry array, stored in word 8. S4 is the entry index, S6 the start of the
                    // current item, S0 the scan pointer, and S2 a toggle reset to 0.
                    c.A0 = 2147811328;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
                    uint temp_A0_6 = c.A0;
                    c.A0 = c.A0 + 26380;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 26380, c.A0, temp_A0_6); }
                    c.A2 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2); }
                    c.S4 = c.A2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 6, c.S4); }
                    c.S6 = c.S3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 19, c.S6); }
                    c.A1 = b.ReadU32((c.S7 + 12));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (c.S7 + 12), c.A1); }
                    c.S0 = c.S3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 19, c.S0); }
                    uint temp_A1_6 = c.A1;
                    c.A1 = c.A1 << 3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 3, c.A1, temp_A1_6); }
                    c.RA = 2148117944;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                    reservememadr(c, m);
                    c.V1 = b.ReadU32((c.SP + 160));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (c.SP + 160), c.V1); }
                    c.S2 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2); }
                    uint temp_S3_5 = c.S3;
                    uint temp_V1_3 = c.V1;
                    // The same non-empty test as the first scan. Word 8 is stored on both
                    // branches, so the array pointer is recorded even when nothing is scanned.
                    c.V1 = temp_S3_5 + temp_V1_3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 19, 3, c.V1, temp_S3_5, temp_V1_3); }
                    uint temp_S3_6 = c.S3;
                    uint temp_V1_4 = c.V1;
                    c.V1 = (uint)(temp_S3_6 < temp_V1_4 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(3, 19, 3, c.V1, temp_S3_6, temp_V1_4); }
                    if (c.V1 == 0u) {
                        b.WriteU32((c.S7 + 8), c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S7 + 8), c.V0); }
                    }
                    else {
                        b.WriteU32((c.S7 + 8), c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S7 + 8), c.V0); }
                        // The second scan walks the same bytes. An odd-numbered byte 34 sets S6 to
                        // the byte after it as the item start. An even-numbered one is replaced by
                        // 0 to end that item, and the text from S6 is looked up into entry S4.
                        // Each 34 is rewritten only after being read and behind the pointer, so
                        // this scan sees the first scan's pairs and S4 stays within word 12.
                        while (true) {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V1 = b.ReadU8(c.S0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
                            c.V0 = 34u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                            if (c.V1 == c.V0) {
                                if (c.S2 != 0u) {
                                    c.A0 = c.S5;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0); }
                                    c.A1 = c.S6;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1); }
                                    c.A2 = 0u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2); }
                                    // The 0 byte ends the item text for locatebigentryz(S5, S6, 0,
                                    // &word0, &word1). For example, byte 34 at offsets 0 and 3
                                    // gives S6 = offset 1 and a 0 written at offset 3, so the name
                                    // is the bytes at offsets 1 and 2.
                                    b.WriteU8(c.S0, 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0, 0); }
                                    c.A3 = b.ReadU32((c.S7 + 8));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, (c.S7 + 8), c.A3); }
                                    uint temp_S4 = c.S4;
                                    // The entry address is array + S4*8, with word 1's address in
                                    // the SP+16 slot.
                                    c.S1 = c.S4 << 3;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(17, 20, 3, c.S1, temp_S4); }
                                    uint temp_A3_9 = c.A3;
                                    uint temp_S1_9 = c.S1;
                                    c.A3 = temp_A3_9 + temp_S1_9;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 7, 17, c.A3, temp_A3_9, temp_S1_9); }
                                    uint temp_A3_10 = c.A3;
                                    c.V0 = c.A3 + 4;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 7, 4, c.V0, temp_A3_10); }
                                    b.WriteU32((c.SP + 16), c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.SP + 16), c.V0); }
                                    c.RA = 2148118036;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                                    locatebigentryz(c, m);
                                    // On a zero return, only the entry's second word is cleared;
                                    // this code does not write its first word.
                                    if (c.V0 == 0u) {
                                        c.V0 = b.ReadU32((c.S7 + 8));
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S7 + 8), c.V0); }
                                        uint temp_S1_10 = c.S1;
                                        uint temp_V0_34 = c.V0;
                                        c.V0 = temp_S1_10 + temp_V0_34;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 17, 2, c.V0, temp_S1_10, temp_V0_34); }
                                        b.WriteU32((c.V0 + 4), 0u);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.V0 + 4), 0u); }
                                    }
                                    uint temp_S4_3 = c.S4;
                                    // S4 advances only when an item closes, so entries are filled
                                    // in the order the items appear in the buffer.
                                    c.S4 = c.S4 + 1u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 20, 1, c.S4, temp_S4_3); }
                                }
                                else {
                                    c.A0 = c.S5;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0); }
                                    uint temp_S0_13 = c.S0;
                                    // Opening byte: the item starts at the next byte, and no
                                    // lookup is made yet.
                                    c.S6 = c.S0 + 1u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(22, 16, 1, c.S6, temp_S0_13); }
                                }
                                uint temp_S2_3 = c.S2;
                                // XOR with 1 flips the toggle, with the same effect as the S2 < 1
                                // test in the first scan.
                                c.S2 = c.S2 ^ 1u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(18, 18, 1, c.S2, temp_S2_3); }
                            }
                            // Unlike the first scan, this one recomputes the end, buffer + size,
                            // from SP+160 for every byte.
                            c.V0 = b.ReadU32((c.SP + 160));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.SP + 160), c.V0); }
                            uint temp_S0_14 = c.S0;
                            c.S0 = c.S0 + 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 1, c.S0, temp_S0_14); }
                            uint temp_S3_7 = c.S3;
                            uint temp_V0_35 = c.V0;
                            c.V0 = temp_S3_7 + temp_V0_35;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 19, 2, c.V0, temp_S3_7, temp_V0_35); }
                            uint temp_S0_15 = c.S0;
                            uint temp_V0_36 = c.V0;
                            c.V0 = (uint)(temp_S0_15 < temp_V0_36 ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(2, 16, 2, c.V0, temp_S0_15, temp_V0_36); }
                            if (c.V0 == 0u) {
                                break;
                            }
                        }
                    }
                    // The read buffer S3 is passed to purgememadr once both scans finish. The
                    // entry array in word 8 is not passed.
                    c.A0 = c.S3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0); }
                    c.RA = 2148118100;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                    purgememadr(c, m);
                }
            }
            // S5 from the third name goes to purgememadr whether or not the read and scans ran.
            c.A0 = c.S5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0); }
            c.RA = 2148118108;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            purgememadr(c, m);
        }
        uint temp_V0_37 = 0u;
        // A0 = 0 OR 32768, a constant argument to Platform_GetDCTBuffer__FiPc together with a
        // string address.
        c.A0 = 32768;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 0, 32768, c.A0, temp_V0_37); }
        c.A1 = 2147811328;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1); }
        uint temp_A1_7 = c.A1;
        c.A1 = c.A1 + 26392;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 26392, c.A1, temp_A1_7); }
        c.RA = 2148118124;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        // The V0 returned here is not touched by the register reloads that follow, and it is
        // stored at GP+2944 just before the frame is released.
        Platform_GetDCTBuffer__FiPc(c, m);
        // Reloads RA, FP and S7 to S0 from the slots written on entry, undoing every use of those
        // registers in the body.
        c.RA = b.ReadU32((c.SP + 204));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (c.SP + 204), c.RA); }
        c.FP = b.ReadU32((c.SP + 200));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, (c.SP + 200), c.FP); }
        c.S7 = b.ReadU32((c.SP + 196));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, (c.SP + 196), c.S7); }
        c.S6 = b.ReadU32((c.SP + 192));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, (c.SP + 192), c.S6); }
        c.S5 = b.ReadU32((c.SP + 188));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, (c.SP + 188), c.S5); }
        c.S4 = b.ReadU32((c.SP + 184));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, (c.SP + 184), c.S4); }
        c.S3 = b.ReadU32((c.SP + 180));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, (c.SP + 180), c.S3); }
        c.S2 = b.ReadU32((c.SP + 176));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, (c.SP + 176), c.S2); }
        c.S1 = b.ReadU32((c.SP + 172));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (c.SP + 172), c.S1); }
        c.S0 = b.ReadU32((c.SP + 168));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (c.SP + 168), c.S0); }
        b.WriteU32((c.GP + 2944), c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.GP + 2944), c.V0); }
        uint temp_SP_19 = c.SP;
        // Releases the 208-byte frame, so SP returns to the value the caller passed.
        c.SP = c.SP + 208;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 208, c.SP, temp_SP_19); }
    }
}
