/*
 * Reads a run of 32-bit words from a memory-mapped data port into a caller buffer, using a
 * descriptor pointed to by A0 and a destination pointed to by A1. The descriptor's halfwords at
 * offsets 4 and 6 are set to 0 when negative and replaced by the globals at 0x801D6994 and
 * 0x801D6996 when above them, then written back. Their product sets the word count, at two
 * halfwords per word. After a status wait, four words go out through the pointer at 0x801D6A94,
 * and a second wait follows. The count modulo 16 is then read one word at a time, and any whole
 * 16-word blocks are set up through the pointers at 0x801D6A98 to 0x801D6AA4. V0 returns 0 on
 * success, or -1 when the count is not positive or when func_801D3EF0 returns nonzero during a
 * wait.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
namespace Recompiled
{
    public static partial class nfs4_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D338C_Orig(CpuContext c, IMemory m)
        {
            // b is the same memory as m, cast to PSMemory for its typed reads and writes; the cast
            // throws InvalidCastException if m is another IMemory type.
            PSMemory b = (PSMemory)m;
            uint s;
            uint by, @do;
            uint @if, @in, @as, @is;
            uint on, @or;
            uint @and, @add;
            uint cue;
            ulong e;
            uint dir, emm, emn, emo, emp, emq, emr, ems, emt, emu, emv, emw, emx, emy, emz, ena, enb, enc, end, ene, enf, eng, enh, eni, enj, enk;
            // Opens a 40-byte frame and saves RA and S0 to S4 at SP+16 to SP+36. Every exit,
            // including each -1 path, goes through L3, which restores them all.
            s = c.SP;
            c.SP = c.SP - 40u;
            // Each Pgxp call mirrors the register operation just before it for the precision
            // tracker and only runs while Pgxp.CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, s);
            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // S1 keeps the descriptor pointer and S2 the destination cursor across the calls
            // below, because A0 and A1 are reused.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            b.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            b.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            b.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            b.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // RA is loaded with the address after the call site before each call, so callees see
            // the register state a jal would leave.
            c.RA = 2149397428u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            /* jal 0x801D3EBC */
            func_801D3EBC(c, m);
            // The same halfword is read twice: sign-extended into A1 for the negative test, and
            // zero-extended into V1 as the value kept. Only its low 16 bits are stored back, so
            // both reads give the same stored result.
            c.A1 = (uint)(short)b.ReadU16(c.S1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1 + 4u, c.A1);
            c.V1 = b.ReadU16(c.S1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 4u, c.V1);
            // A negative value falls through to the A0 = 0 after this block, which overwrites the
            // copy made here.
            if ((int)c.A1 < 0)
            {
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            }
            else
            {
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                c.V0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Upper limit for the offset-4 halfword, read sign-extended here for the compare
                // and zero-extended just below for the copy.
                c.V0 = (uint)(short)b.ReadU16(c.V0 + 27028u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 27028u, c.V0);
                c.V1 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU16(c.V1 + 27028u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 27028u, c.V1);
                by = c.V0;
                @do = c.A1;
                // If the signed limit is less than the value, the value is too large and A0 takes
                // the limit; otherwise A0 keeps the value. Example: a value of 700 with a limit of
                // 640 gives 640, while a value of 300 stays 300.
                c.V0 = (uint)((int)by < (int)@do ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, by, @do);
                if (c.V0 == 0u)
                {
                    goto L0;
                }
                c.A0 = c.V1;
                if (!Pgxp.CpuTracking) goto L0;
                PgxpCpu.Move(4, 3, c.A0);
                goto L0;
            }
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // A0 now holds the clamped offset-4 halfword, which is written back to the descriptor in
        // both branches below.
        L0:
            c.A1 = (uint)(short)b.ReadU16(c.S1 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1 + 6u, c.A1);
            c.V1 = b.ReadU16(c.S1 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 6u, c.V1);
            if ((int)c.A1 < 0)
            {
                b.WriteU16(c.S1 + 4u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S1 + 4u, c.A0);
            }
            else
            {
                b.WriteU16(c.S1 + 4u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S1 + 4u, c.A0);
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                c.V0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Upper limit for the offset-6 halfword, taken from the global two bytes after the
                // first limit.
                c.V0 = (uint)(short)b.ReadU16(c.V0 + 27030u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 27030u, c.V0);
                c.V1 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU16(c.V1 + 27030u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 27030u, c.V1);
                @if = c.V0;
                @in = c.A1;
                c.V0 = (uint)((int)@if < (int)@in ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, @if, @in);
                // Within the limit, V0 gets the value shifted into the top 16 bits, and control
                // skips to L2 with A0 unchanged.
                if (c.V0 == 0u)
                {
                    @as = c.A0;
                    c.V0 = c.A0 << 16;
                    if (!Pgxp.CpuTracking) goto L2;
                    PgxpCpu.Sll(2, 4, 16, c.V0, @as);
                    goto L2;
                }
                // Over the limit, this first V0 is discarded, because A0 becomes the limit and L1
                // recomputes V0 from it.
                @is = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, @is);
                c.A0 = c.V1;
                if (!Pgxp.CpuTracking) goto L1;
                PgxpCpu.Move(4, 3, c.A0);
                goto L1;
            }
            // A negative offset-6 value becomes 0 before L1.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        L1:
            on = c.A0;
            c.V0 = c.A0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, on);
        L2:
            c.V1 = (uint)(short)b.ReadU16(c.S1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 4u, c.V1);
            @or = c.V0;
            // Shifting arithmetically back by 16 sign-extends the clamped offset-6 halfword for
            // the signed multiply.
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, @or);
            @and = c.V1;
            @add = c.V0;
            e = (ulong)((long)(int)@and * (long)(int)@add);
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, (uint)(e >> 32), (uint)e, @and, @add, true);
            // The clamped offset-6 halfword is written back. The caller's descriptor therefore
            // ends with both clamped values, and the word later sent from offset 4 carries them.
            b.WriteU16(c.S1 + 6u, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S1 + 6u, c.A0);
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            cue = c.A2;
            // Word count = (product + 1) / 2, which rounds up at two halfwords per word; adding
            // the sign bit makes the shift round toward zero for a negative sum. Example: 5 * 3 =
            // 15 gives 16 >> 1 = 8 words.
            c.V1 = c.A2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, (short)1, c.V1, cue);
            dir = c.V1;
            c.V0 = c.V1 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, dir);
            emm = c.V1;
            emn = c.V0;
            c.V1 = emm + emn;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, emm, emn);
            emo = c.V1;
            c.A0 = (uint)((int)c.V1 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 1, c.A0, emo);
            // A count of zero or less returns -1 through L3 without touching the port. This
            // happens, for example, when either halfword clamps to 0 (0 * n + 1 = 1, and 1 >> 1 =
            // 0).
            if ((int)c.A0 > 0)
            {
                emp = c.V1;
                // S0 = (product + 1) >> 5, which equals count >> 4, the number of whole 16-word
                // blocks.
                c.S0 = (uint)((int)c.V1 >> 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 5, c.S0, emp);
            }
            else
            {
                emq = c.V1;
                c.S0 = (uint)((int)c.V1 >> 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 5, c.S0, emq);
                c.V0 = uint.MaxValue;
                if (!Pgxp.CpuTracking) goto L3;
                PgxpCpu.Const(2, c.V0);
                goto L3;
            }
            c.V1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
            emr = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, emr);
            ems = c.A0;
            emt = c.V0;
            // S0 becomes the count minus 16 per block, i.e. the 0 to 15 leftover words, while S4
            // keeps the block count. Example: 64 * 2 = 128 gives 64 words, 4 blocks and 0
            // leftover; 5 * 3 gives 8 words, 0 blocks and 8 leftover.
            c.S0 = ems - emt;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 4, 2, c.S0, ems, emt);
            c.V0 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The global at 0x801D6A98 holds a pointer, and the word read through that pointer is
            // the status tested for bit 0x04000000.
            c.V0 = b.ReadU32(c.V0 + 27288u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27288u, c.V0);
            c.S4 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.V1 = 67108864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            emu = c.V0;
            emv = c.V1;
            c.V0 = emu & emv;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, emu, emv);
            // Busy-waits until the bit is set. Each pass polls interrupts and calls func_801D3EF0,
            // and a nonzero return aborts with V0 = -1.
            if (c.V0 == 0u)
            {
                c.S3 = 67108864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
                do
                {
                    Interrupts.Poll(c, m);
                    c.RA = 2149397656u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    /* jal 0x801D3EF0 */
                    func_801D3EF0(c, m);
                    if (c.V0 != 0u)
                    {
                        c.V0 = uint.MaxValue;
                        if (!Pgxp.CpuTracking) goto L3;
                        PgxpCpu.Const(2, c.V0);
                        goto L3;
                    }
                    // This -1 is overwritten at once by the status reload; only the abort branch's
                    // -1 reaches the caller.
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 2149384192u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 27288u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27288u, c.V0);
                    c.V0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    emw = c.V0;
                    emx = c.S3;
                    c.V0 = emw & emx;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, emw, emx);
                }
                while (c.V0 == 0u);
            }
            c.V1 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = b.ReadU32(c.V1 + 27288u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27288u, c.V1);
            c.V0 = 67108864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // After the wait, 0x04000000 is written through the 0x801D6A98 pointer. Four words
            // then go through the 0x801D6A94 pointer in fixed order: 0x01000000, 0xC0000000, the
            // descriptor word at offset 0, and the word at offset 4 holding the clamped halfwords.
            b.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V1 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = b.ReadU32(c.V1 + 27284u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27284u, c.V1);
            c.V0 = 16777216u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V1 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = b.ReadU32(c.V1 + 27284u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27284u, c.V1);
            c.V0 = 3221225472u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V1 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = b.ReadU32(c.V1 + 27284u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27284u, c.V1);
            c.V0 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            b.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V1 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = b.ReadU32(c.V1 + 27284u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27284u, c.V1);
            c.V0 = b.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4u, c.V0);
            b.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V0 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 + 27288u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27288u, c.V0);
            // A second wait with the same abort rule, this time for bit 0x08000000 of the status
            // word.
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.V1 = 134217728u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            emy = c.V0;
            emz = c.V1;
            c.V0 = emy & emz;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, emy, emz);
            if (c.V0 == 0u)
            {
                c.S1 = 134217728u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                do
                {
                    Interrupts.Poll(c, m);
                    c.RA = 2149397828u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    /* jal 0x801D3EF0 */
                    func_801D3EF0(c, m);
                    if (c.V0 != 0u)
                    {
                        c.V0 = uint.MaxValue;
                        if (!Pgxp.CpuTracking) goto L3;
                        PgxpCpu.Const(2, c.V0);
                        goto L3;
                    }
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 2149384192u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 27288u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27288u, c.V0);
                    c.V0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    ena = c.V0;
                    enb = c.S1;
                    c.V0 = ena & enb;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, ena, enb);
                }
                while (c.V0 == 0u);
            }
            // The leftover count is decremented before the test, so a count of 0 becomes -1 and
            // the read loop is skipped.
            enc = c.S0;
            c.S0 = c.S0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-1), c.S0, enc);
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S0 == c.V0)
            {
                c.V1 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            else
            {
                c.V1 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // Reads the leftover words one at a time through the 0x801D6A94 pointer into the
                // buffer at S2. Because S0 counts down to -1, the body runs exactly the leftover
                // count of times.
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = 2149384192u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 27284u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27284u, c.V0);
                    c.V0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    end = c.S0;
                    c.S0 = c.S0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-1), c.S0, end);
                    b.WriteU32(c.S2, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
                    if (c.S0 == c.V1)
                    {
                        break;
                    }
                    ene = c.S2;
                    c.S2 = c.S2 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)4, c.S2, ene);
                }
                while (true);
                // The break skips the in-loop advance, so this step leaves S2 just past the last
                // stored word, which is where the block transfer starts.
                enf = c.S2;
                c.S2 = c.S2 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)4, c.S2, enf);
            }
            // With no whole blocks, no block set-up is done; V0 = 0 is returned either way.
            if (c.S4 == 0u)
            {
                c.V1 = 67108864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 67108864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 + 27288u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27288u, c.V0);
                eng = c.V1;
                c.V1 = c.V1 | 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)3, c.V1, eng);
                // Block set-up writes 0x04000003 through the 0x801D6A98 pointer, the buffer
                // address S2 through 0x801D6A9C, (blocks << 16) | 16 through 0x801D6AA0, and
                // 0x01000200 through 0x801D6AA4. The 16 matches the 16-word block size used for
                // S4; 4 blocks give 0x00040010. Nothing here waits for the blocks to finish.
                b.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                c.V0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 + 27292u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27292u, c.V0);
                c.A0 = 16777216u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                b.WriteU32(c.V0, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V0, c.S2);
                enh = c.S4;
                c.V0 = c.S4 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 16, c.V0, enh);
                c.V1 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 + 27296u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27296u, c.V1);
                eni = c.V0;
                c.V0 = c.V0 | 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)16, c.V0, eni);
                b.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                c.V0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 + 27300u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27300u, c.V0);
                enj = c.A0;
                c.A0 = c.A0 | 512u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)512, c.A0, enj);
                b.WriteU32(c.V0, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
            }
            // Success result; each -1 path jumps past this to L3.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        // Common exit: restores RA and S0 to S4 from the frame and releases the 40 bytes.
        L3:
            c.RA = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S4 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            enk = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, enk);
            return;
        }
    }
}
