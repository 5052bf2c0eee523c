/*
 * Walks a table of 44-byte entries reached from the object passed in A0 and hands qualifying
 * entries to car manager calls, through two entry points: a hook dispatcher and the original body.
 * The body resets two 16-bit counters at +594 and +596. For each index below the byte at offset 10
 * of the structure pointed to by +600, it looks for a slot number in a 16-byte array whose base
 * func_80016374 returns, then asks IsCarAnAddedModel about the entry. Entries not reported as
 * added go to AddCarToIngameList and are recorded in 8-byte records starting at +608. S0–S5 and RA
 * are spilled to a stack frame and restored before return, and each register or memory step is
 * mirrored to PGXP tracking when it is enabled.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    /// <summary>
    /// Hook-slot companion for <c>nfs4_front</c>.
    /// </summary>
    public static partial class nfs4_front
    {
        /// <summary>
        /// Front_InitPerps__FR9tFEStream.
        /// Replaceable via the __HookSlots entry with Id 438; when a
        /// plugin assigns a hook slot the generated body first consults
        /// that slot and only falls back to the _Orig body below when
        /// the slot is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(438)]
        public static void Front_InitPerps__FR9tFEStream(CpuContext c, IMemory m)
        {
            // The slot is read once into a local. When a hook is set it replaces the whole body,
            // and the original logic runs only if the hook itself calls the _Orig method.
            var __hs = __HookSlots[438];
            if (__hs != null) { __hs(c, m); return; }
            Front_InitPerps__FR9tFEStream_Orig(c, m);
        }

        /// <summary>
        /// Original (unhooked) body of Front_InitPerps__FR9tFEStream,
        /// kept so a plugin hook can delegate to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Front_InitPerps__FR9tFEStream_Orig(CpuContext c, IMemory m)
        {
            // The cast gives access to the typed reads and writes; any other IMemory
            // implementation makes it throw InvalidCastException.
            var g = (PSMemory)m;
            uint fp;
            // These temporaries capture an operand before its register is overwritten, so each
            // tracking call receives the pre-operation input; for example tH4 keeps V1 before V1
            // is arithmetic-shifted in place.
            uint tH0;
            uint tH1;
            uint tH2;
            uint tH3;
            uint tH4;
            uint tH5;
            uint tH6;
            uint tH7;
            uint tH8;
            uint tH9;
            uint tHa;
            uint tHb;
            uint tHc;
            uint tHd;
            uint tHe;
            uint tHf;
            uint tHg;
            uint tHh;
            uint tHi;
            uint tHj;
            uint tHk;
            uint tHl;
            uint tHm;
            uint tHn;
            uint tHo;
            uint tHp;
            uint tHq;
            uint tHr;
            uint tHs;
            uint tHt;
            uint tHu;
            uint tHv;
            uint tHw;
            uint tHx;
            uint tHy;
            uint tHz;
            uint tIa;
            uint tIb;
            uint tIc;
            uint tId;
            uint tIe;
            uint tIf;
            uint tIg;
            uint tIh;
            uint tIi;
            uint tIj;
            uint tIk;
            uint tIl;
            uint tIm;
            uint tIn;
            uint tIo;
            uint tIp;
            uint tIq;
            uint tIr;
            uint tIs;
            uint tIt;
            uint tJf;
            // Tells the code after the inner search whether it ended on a match or by running past
            // slot 15.
            bool matched;
            // Builds a 56-byte frame. Offsets 16 and 20 are scratch slots whose addresses are
            // passed to the car manager calls, and offsets 24 through 48 hold S0–S5 and RA. fp
            // keeps the caller's SP only for the tracking call.
            fp = c.SP;
            c.SP = c.SP - 56u;
            // Tracking calls use MIPS register numbers (29 is SP, 16–21 are S0–S5, 31 is RA) and
            // run only when CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, fp);
            g.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // S0 keeps the object pointer from A0 for the whole call, because the S registers are
            // the ones preserved across the calls made below.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            g.WriteU32(c.SP + 48u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48u, c.RA);
            g.WriteU32(c.SP + 44u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44u, c.S5);
            g.WriteU32(c.SP + 40u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
            g.WriteU32(c.SP + 36u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
            g.WriteU32(c.SP + 32u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            g.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            // The pointer at +600 leads to the header whose byte at offset 10 bounds the loop.
            // When it is zero, neither table is touched and both counters end at zero.
            c.V0 = g.ReadU32(c.S0 + 600u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 600u, c.V0);
            // The counter at +594 holds the number of entries added so far and also serves as the
            // index of the next 8-byte record.
            g.WriteU16(c.S0 + 594u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 594u, 0);
            if (c.V0 == 0u)
            {
                g.WriteU16(c.S0 + 596u, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 596u, 0);
            }
            else
            {
                g.WriteU16(c.S0 + 596u, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 596u, 0);
                // S1 is the entry index, S4 the fixed address passed first to both car manager
                // calls, and S3/S2 the addresses of the two stack scratch slots. All of them sit
                // in preserved registers so they survive the calls inside the loop.
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.S5 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
                tH0 = c.S5;
                c.S4 = c.S5 + 21804u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 21, 21804, c.S4, tH0);
                tH1 = c.SP;
                c.S3 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, 16, c.S3, tH1);
                tH2 = c.SP;
                c.S2 = c.SP + 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 20, c.S2, tH2);
                while (true)
                {
                    // Polls interrupts on each pass so pending ones are serviced during the walk.
                    Interrupts.Poll(c, m);
                    // The header pointer and its count are reloaded on every pass rather than
                    // cached, so a change a callee makes there is seen at the next comparison.
                    c.V0 = g.ReadU32(c.S0 + 600u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 600u, c.V0);
                    tH3 = c.S1;
                    // Shifting left and then arithmetic-right by 16 sign-extends the low half of
                    // S1, so the index is compared as a signed 16-bit value against the
                    // zero-extended count byte. The loop stops once index >= count; a count of 0
                    // ends it at once.
                    c.V1 = c.S1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 16, c.V1, tH3);
                    c.V0 = g.ReadU8(c.V0 + 10u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    tH4 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, tH4);
                    tH5 = c.V1;
                    tH6 = c.V0;
                    c.V0 = (int)tH5 < (int)tH6 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, tH5, tH6);
                    if (c.V0 == 0u)
                    {
                        tH7 = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tH7);
                        break;
                    }
                    // Scales the index by 44 without a multiply: i*2, +i, <<2, -i, <<2. For i = 2
                    // this gives 4, 6, 24, 22, 88, so entry 2 starts 88 bytes into the table
                    // pointed to by +604.
                    tH8 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tH8);
                    tH9 = c.V0;
                    tHa = c.V1;
                    c.V0 = tH9 + tHa;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tH9, tHa);
                    tHb = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tHb);
                    tHc = c.V0;
                    tHd = c.V1;
                    c.V0 = tHc - tHd;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tHc, tHd);
                    c.V1 = g.ReadU32(c.S0 + 604u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 604u, c.V1);
                    tHe = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tHe);
                    tHf = c.V0;
                    tHg = c.V1;
                    c.V1 = tHf + tHg;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, tHf, tHg);
                    // Byte 0 of the entry is stored as a full word in slot SP+16, and byte 1 in
                    // slot SP+20. These slots are the second and third arguments of the later
                    // manager calls.
                    c.A1 = g.ReadU8(c.V1 + 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    c.V1 = g.ReadU32(c.S0 + 604u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 604u, c.V1);
                    tHh = c.V0;
                    tHi = c.V1;
                    c.V0 = tHh + tHi;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tHh, tHi);
                    g.WriteU32(c.SP + 16u, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 16u, c.A1);
                    c.V0 = g.ReadU8(c.V0 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    tHj = c.S5;
                    // A0 gets the same address as S4 for func_80016374, whose return value the
                    // search below uses as a base address.
                    c.A0 = c.S5 + 21804u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, 21804, c.A0, tHj);
                    g.WriteU8(c.SP + 20u, (byte)(c.V0 & 0xffu));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20u, c.V0);
                    // Before each call, RA is set to the return address the original call
                    // instruction would have produced.
                    c.RA = 0x8002915Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016374(c, m);
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    c.V1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                    // Entry byte 1 is reloaded from the stack because A0 is not preserved across
                    // the call.
                    c.A0 = g.ReadU8(c.SP + 20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    tHk = c.V1;
                    c.V0 = c.V1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, tHk);
                    matched = false;
                    // Scans 16 signed bytes at offset 175 from the returned base for one equal to
                    // entry byte 1. V1 is the slot index j: on a match it stays at j; otherwise it
                    // counts up to 16, and the loop ends once the sign-extended value is no longer
                    // below 16.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        tHl = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, tHl);
                        tHm = c.A1;
                        tHn = c.V0;
                        c.V0 = tHm + tHn;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, tHm, tHn);
                        c.V0 = (uint)(sbyte)g.ReadU8(c.V0 + 175u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == c.A0)
                        {
                            tHo = c.V1;
                            // On a match the incremented value stays in V0 and is not copied to
                            // V1, so V1 still holds the matching slot.
                            c.V0 = c.V1 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, tHo);
                            matched = true;
                            break;
                        }
                        tHp = c.V1;
                        c.V0 = c.V1 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, tHp);
                        c.V1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                        tHq = c.V0;
                        c.V0 = c.V0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tHq);
                        tHr = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, tHr);
                        tHs = c.V0;
                        c.V0 = (int)tHs < 16 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16, c.V0, tHs);
                        if (c.V0 == 0u) break;
                        tHt = c.V1;
                        c.V0 = c.V1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, tHt);
                    }
                    if (!matched)
                    {
                        tHu = c.V1;
                        c.V0 = c.V1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, tHu);
                    }
                    // Slot SP+20 now holds the found slot index, or 16 when nothing matched, in
                    // place of entry byte 1.
                    g.WriteU8(c.SP + 20u, (byte)(c.V1 & 0xffu));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20u, c.V1);
                    // The query receives the fixed address, the word slot and the slot-index byte
                    // slot as A0, A1 and A2.
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.A2 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                    c.RA = 0x800291B0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    IsCarAnAddedModel__11tCarManagerR10tCarModelsRc(c, m);
                    tHv = c.V0;
                    // XOR with 1 makes V0 nonzero for any return value other than 1. Only a result
                    // of exactly 1 skips the add branch; 0 or any other value leads to adding.
                    c.V0 = c.V0 ^ 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, tHv);
                    if (c.V0 != 0u)
                    {
                        // The halfword at +2 grows by 6 only while its signed value is below 16.
                        // For example, 10 becomes 16, while a value of 16 or more is left as it
                        // was.
                        c.V0 = (uint)(short)g.ReadU16(c.S0 + 2u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 2u, c.V0);
                        c.V1 = g.ReadU16(c.S0 + 2u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 2u, c.V1);
                        tHw = c.V0;
                        c.V0 = (int)tHw < 16 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16, c.V0, tHw);
                        if (c.V0 == 0u)
                        {
                            tHx = c.V1;
                            c.V0 = c.V1 + 6u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 6, c.V0, tHx);
                        }
                        else
                        {
                            tHy = c.V1;
                            c.V0 = c.V1 + 6u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 6, c.V0, tHy);
                            g.WriteU16(c.S0 + 2u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 2u, c.V0);
                        }
                        // Arguments are reloaded from S4, S3 and S2 because the A registers do not
                        // survive the previous call.
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                        c.A1 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                        c.A2 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                        c.RA = 0x800291E4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        AddCarToIngameList__11tCarManagerR10tCarModelsRc(c, m);
                        // The halfword at +0 grows by 2 for each entry added; no upper bound is
                        // checked here.
                        c.V0 = g.ReadU16(c.S0 + 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0u, c.V0);
                        c.V1 = (uint)(short)g.ReadU16(c.S0 + 594u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 594u, c.V1);
                        tHz = c.V0;
                        c.V0 = c.V0 + 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2, c.V0, tHz);
                        tIa = c.V1;
                        // Records are 8 bytes long. Record n starts at S0 + 608 + n*8 and receives
                        // the word from SP+16; with n = 3 the word goes to S0 + 632.
                        c.V1 = c.V1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, tIa);
                        g.WriteU16(c.S0 + 0u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0u, c.V0);
                        c.V0 = g.ReadU32(c.SP + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                        tIb = c.S0;
                        tIc = c.V1;
                        c.V1 = tIb + tIc;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, tIb, tIc);
                        g.WriteU32(c.V1 + 608u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 608u, c.V0);
                        // The entry address is rebuilt from S1 because the call overwrote V0, V1
                        // and A0. Entry byte 1, not the slot index now in SP+20, goes to offset
                        // 612 of the same record, e.g. S0 + 636 for n = 3.
                        tId = c.S1;
                        c.V1 = c.S1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 16, c.V1, tId);
                        tIe = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, tIe);
                        tIf = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tIf);
                        tIg = c.V0;
                        tIh = c.V1;
                        c.V0 = tIg + tIh;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tIg, tIh);
                        tIi = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tIi);
                        tIj = c.V0;
                        tIk = c.V1;
                        c.V0 = tIj - tIk;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tIj, tIk);
                        tIl = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tIl);
                        c.A0 = (uint)(short)g.ReadU16(c.S0 + 594u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 594u, c.A0);
                        c.V1 = g.ReadU32(c.S0 + 604u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 604u, c.V1);
                        tIm = c.A0;
                        c.A0 = c.A0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, tIm);
                        tIn = c.V0;
                        tIo = c.V1;
                        c.V0 = tIn + tIo;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tIn, tIo);
                        c.V0 = g.ReadU8(c.V0 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        tIp = c.S0;
                        tIq = c.A0;
                        c.A0 = tIp + tIq;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, tIp, tIq);
                        g.WriteU8(c.A0 + 612u, (byte)(c.V0 & 0xffu));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 612u, c.V0);
                        // The counter is incremented only after both record fields are written, so
                        // the record index used above equals the count before this entry.
                        c.V0 = g.ReadU16(c.S0 + 594u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 594u, c.V0);
                        tIr = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tIr);
                        g.WriteU16(c.S0 + 594u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 594u, c.V0);
                    }
                    // The counter at +596 advances with S1 on every pass, whether or not the entry
                    // was added, so at loop exit it equals the number of entries visited.
                    c.V0 = g.ReadU16(c.S0 + 596u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 596u, c.V0);
                    tIs = c.S1;
                    c.S1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, tIs);
                    tIt = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tIt);
                    g.WriteU16(c.S0 + 596u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 596u, c.V0);
                }
            }
            // Restores the saved registers and releases the frame on both the empty path and the
            // loop-exit path.
            c.RA = g.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);
            c.S5 = g.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44u, c.S5);
            c.S4 = g.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
            c.S3 = g.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
            c.S2 = g.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            c.S1 = g.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = g.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            tJf = c.SP;
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, tJf);
            return;
        }
    }
}
