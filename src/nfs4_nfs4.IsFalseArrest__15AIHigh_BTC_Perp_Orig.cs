/*
 * Decides, for the object reached through the pointer passed in A0, whether to call
 * AudioClc_HonkHorn__FP8Car_tObjiii against another object, and returns 1 in V0 if it did and 0
 * otherwise. It first steps a multiply sequence kept in words just below 0x80200000 and turns bits
 * 8..23 of the product into a roll from 0 to 999. A scan runs only when the object's flag bit 0x4
 * is clear and the roll is at least 980. The scan walks a pointer table at 0x80110CA0, projects
 * each flagged entry's position difference onto two vectors stored in the object using fixedmult,
 * and stops at the first entry that passes the tests. Callee-saved S0–S5 and RA live in a
 * 0x40-byte frame on the emulated stack, and each register operation is mirrored to the PGXP
 * tracker when CpuTracking is on.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void IsFalseArrest__15AIHigh_BTC_Perp_Orig(CpuContext c, IMemory m)
        {
            // The memory argument is cast to PSMemory for its typed ReadU32/WriteU32 accessors;
            // every load and store below goes through it.
            var mem = (PSMemory)m;
            c.V1 = 0x8020_0000U;
            // In every PgxpCpu call the first numbers are MIPS register numbers (1 at, 2 v0, 3 v1,
            // 4 a0, 5 a1, 16–21 s0–s5, 29 sp, 31 ra), so the tracker follows the same data flow as
            // the CpuContext fields.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // 0x80200000 - 7212 is 0x801FE3D4, the sequence word that gets replaced further down.
            c.V1 = (mem.ReadU32(c.V1 - 7212));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7212, c.V1);
            c.V0 = 0x8020_0000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80200000 - 7204 is 0x801FE3DC, the multiplier; this function only reads it and
            // never writes it back.
            c.V0 = (mem.ReadU32(c.V0 - 7204));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7204, c.V0);
            {
                var rs_ = c.V1; var rt_ = c.V0;
                // Signed 32x32 multiply into a 64-bit product, split into LO and HI as the MIPS
                // mult instruction does. Only LO is read later, at the mflo step after the frame
                // is built.
                var product = (long)(int)rs_ * (long)(int)rt_;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
            // Frame size: 0x40
            var sp = c.SP;
            // Opens a 0x40-byte frame. Offsets 32–52 hold S0–S5, 56 holds RA, and 16–24 are
            // scratch slots for the three position deltas.
            c.SP = c.SP - 0x40U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x40, c.SP, sp);
            mem.WriteU32(c.SP + 44, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
            // S3 keeps the incoming object pointer for the whole call because A0 is reused as an
            // argument to fixedmult and to the horn call.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            mem.WriteU32(c.SP + 56, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56, c.RA);
            mem.WriteU32(c.SP + 52, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
            mem.WriteU32(c.SP + 48, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
            mem.WriteU32(c.SP + 40, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
            mem.WriteU32(c.SP + 36, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
            mem.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            // The callee-saved registers are stored before the product is read; their contents are
            // reloaded unchanged in the epilogue.
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            var loValue = c.V1;
            // Only the low 16 bits of the product become the next sequence word (stored at
            // 0x801FE3D4 below). The full 32-bit product goes to 0x801FE3D8 first.
            c.V0 = c.V1 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0xFFFF, c.V0, loValue);
            c.At = 0x8020_0000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 7208, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7208, c.V1);
            // The locals captured before each overwrite exist so the PGXP call can be given both
            // the new value and the source value the register held before.
            var seedBeforeShift = c.V1;
            // Takes bits 8..23 of the product as a 16-bit value v. For example, a product of
            // 0x00123456 gives v = 0x1234 = 4660.
            c.V1 = c.V1 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 8 & 0x1F, c.V1, seedBeforeShift);
            var seedBeforeMask = c.V1;
            c.V1 = c.V1 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, seedBeforeMask);
            c.At = 0x8020_0000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 7212, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7212, c.V0);
            var seedBeforeScale = c.V1;
            c.V0 = c.V1 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5 & 0x1F, c.V0, seedBeforeScale);
            var scaled32 = c.V0;
            var seedTerm = c.V1;
            // V0 = 32v - v = 31v, then ×4 = 124v, then +v = 125v, then ×8 = 1000v. This scales v
            // from 0..65535 into a fixed-point value whose top 16 bits run 0..999.
            c.V0 = scaled32 - seedTerm;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, scaled32, seedTerm);
            var scaled31 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2 & 0x1F, c.V0, scaled31);
            var scaled124 = c.V0;
            var seedAddend = c.V1;
            c.V0 = scaled124 + seedAddend;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, scaled124, seedAddend);
            // The object pointer in S3 is dereferenced once more here; the flag word sits at
            // +0x260 of the pointed-to record.
            c.V1 = (mem.ReadU32(c.S3));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
            var scaled125 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3 & 0x1F, c.V0, scaled125);
            // Loads the flag word of the object's record. The next step keeps only bit 0x4.
            c.V1 = (mem.ReadU32(c.V1 + 0x260));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x260, c.V1);
            var playerFlags = c.V1;
            c.V1 = c.V1 & 4;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0x4, c.V1, playerFlags);
            // When bit 0x4 is set the shift is still done but V0 is then cleared, so the function
            // returns 0 without looking at the roll.
            if ((int)(c.V1) != 0)
            {
                var chanceBeforeShiftA = c.V0;
                c.V0 = c.V0 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 16 & 0x1F, c.V0, chanceBeforeShiftA);
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                var chanceBeforeShiftB = c.V0;
                // The roll is 1000v >> 16. For v = 4660 that is 4,660,000 / 65536 = 71; for v =
                // 65535 it is 999.
                c.V0 = c.V0 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 16 & 0x1F, c.V0, chanceBeforeShiftB);
                var chanceValue = c.V0;
                // A roll below 980 returns 0. Only v ≥ 64226 (0xFAE2) gives 980 or more, which is
                // 1310 of the 65536 values of v, about 2%.
                c.V0 = ((int)(c.V0) < (int)(980)) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 0x3D4, c.V0, chanceValue);
                if ((int)(c.V0) != 0)
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
                else
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    // S5 is the table index and S4 the address of the current table entry; both
                    // are kept in callee-saved registers so they survive the fixedmult calls.
                    c.S5 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                    // Sign-extending 0x8011 into the upper half gives 0x80110000; adding 3232
                    // gives an S4 of 0x80110CA0, the first 4-byte entry.
                    c.V0 = (unchecked((uint)(((short)(0x8011)) << 16)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    var tableBase = c.V0;
                    c.S4 = (unchecked((uint)(((int)c.V0) + 3232)));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, 0xCA0, c.S4, tableBase);
                    while (true)
                    {
                        // Polls the runtime for pending interrupts once per pass, since the loop
                        // length depends on a count held in memory.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = 0x8020_0000U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // The entry count is reread on every pass from 0x801FDAE8 (0x80200000 -
                        // 9496). A count of zero or less ends the scan at once with 0.
                        c.V0 = (mem.ReadU32(c.V0 - 9496));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9496, c.V0);
                        var index = c.S5;
                        var allotted = c.V0;
                        // The comparison is signed, and reaching the count returns 0, which means
                        // no entry matched.
                        c.V0 = ((int)(index) < (int)(allotted)) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 2, c.V0, index, allotted);
                        if ((int)(c.V0) == 0)
                        {
                            c.V0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                            break;
                        }
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        c.A1 = (mem.ReadU32(c.S4));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4, c.A1);
                        c.V0 = (mem.ReadU32(c.A1 + 0x260));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x260, c.V0);
                        var targetFlags = c.V0;
                        // Entries whose flag bit 0x200 is clear are skipped through the shared
                        // advance step at the bottom of the loop.
                        c.V0 = c.V0 & 0x200;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x200, c.V0, targetFlags);
                        if ((int)(c.V0) != 0)
                        {
                            c.V0 = (mem.ReadU32(c.S3));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
                            // Words +0xA0, +0xA4 and +0xA8 of each record are read as three
                            // components. Each delta is the target's component minus this
                            // object's, computed with 32-bit wraparound.
                            c.A0 = (mem.ReadU32(c.A1 + 0xA0));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 0xA0, c.A0);
                            c.V0 = (mem.ReadU32(c.V0 + 0xA0));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xA0, c.V0);
                            var targetX = c.A0;
                            var playerX = c.V0;
                            c.A0 = targetX - playerX;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, targetX, playerX);
                            // The deltas are kept in the frame because A0 is overwritten by each
                            // fixedmult call's argument setup. dx stays in A0 for the first call
                            // and is reloaded from SP+16 for the fourth.
                            mem.WriteU32(c.SP + 16, c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16, c.A0);
                            c.V1 = (mem.ReadU32(c.S3));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
                            c.V0 = (mem.ReadU32(c.A1 + 0xA4));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0xA4, c.V0);
                            c.V1 = (mem.ReadU32(c.V1 + 0xA4));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xA4, c.V1);
                            var targetY = c.V0;
                            var playerY = c.V1;
                            c.V0 = targetY - playerY;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, targetY, playerY);
                            mem.WriteU32(c.SP + 20, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                            c.V1 = (mem.ReadU32(c.S3));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
                            c.V0 = (mem.ReadU32(c.A1 + 0xA8));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0xA8, c.V0);
                            c.V1 = (mem.ReadU32(c.V1 + 0xA8));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xA8, c.V1);
                            var targetZ = c.V0;
                            var playerZ = c.V1;
                            c.V0 = targetZ - playerZ;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, targetZ, playerZ);
                            mem.WriteU32(c.SP + 24, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                            c.V0 = (mem.ReadU32(c.S3));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
                            // First projection: fixedmult(dx, word 0xF0), then (dy, 0xF4) and (dz,
                            // 0xF8). Each result is read from V0 and summed into S2.
                            c.A1 = (mem.ReadU32(c.V0 + 0xF0));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 0xF0, c.A1);
                            // RA is set to the call site's return address before each fixedmult
                            // call, the same value a MIPS jal would leave.
                            c.RA = 0x8006_00B8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            fixedmult(c, m);
                            c.V1 = (mem.ReadU32(c.S3));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
                            c.A0 = (mem.ReadU32(c.SP + 20));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 20, c.A0);
                            c.A1 = (mem.ReadU32(c.V1 + 0xF4));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 0xF4, c.A1);
                            // The previous product is moved to a callee-saved register before the
                            // next call, because that call returns its result in V0.
                            c.S2 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                            c.RA = 0x8006_00CC;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            fixedmult(c, m);
                            c.V1 = (mem.ReadU32(c.S3));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
                            c.A0 = (mem.ReadU32(c.SP + 24));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
                            c.A1 = (mem.ReadU32(c.V1 + 0xF8));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 0xF8, c.A1);
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            c.RA = 0x8006_00E0;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            fixedmult(c, m);
                            var dotXY = c.S2;
                            var dotZ = c.S0;
                            c.S2 = dotXY + dotZ;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 16, c.S2, dotXY, dotZ);
                            c.V1 = (mem.ReadU32(c.S3));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
                            c.A0 = (mem.ReadU32(c.SP + 16));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
                            // Second projection: the same deltas against words 0x108, 0x10C and
                            // 0x110, summed into S1 (named velDot here). The term from the third
                            // call is added after the call returns.
                            c.A1 = (mem.ReadU32(c.V1 + 0x108));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 0x108, c.A1);
                            var dotSum = c.S2;
                            var dotTerm = c.V0;
                            c.S2 = dotSum + dotTerm;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, dotSum, dotTerm);
                            c.RA = 0x8006_00F8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            fixedmult(c, m);
                            c.V1 = (mem.ReadU32(c.S3));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
                            c.A0 = (mem.ReadU32(c.SP + 20));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 20, c.A0);
                            c.A1 = (mem.ReadU32(c.V1 + 0x10C));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 0x10C, c.A1);
                            c.S1 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                            c.RA = 0x8006_010C;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            fixedmult(c, m);
                            c.V1 = (mem.ReadU32(c.S3));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
                            c.A0 = (mem.ReadU32(c.SP + 24));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
                            c.A1 = (mem.ReadU32(c.V1 + 0x110));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 0x110, c.A1);
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            c.RA = 0x8006_0120;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            fixedmult(c, m);
                            var velDotXY = c.S1;
                            var velDotZ = c.S0;
                            c.S1 = velDotXY + velDotZ;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 16, c.S1, velDotXY, velDotZ);
                            var velDotSum = c.S1;
                            var velDotTerm = c.V0;
                            c.S1 = velDotSum + velDotTerm;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, velDotSum, velDotTerm);
                            // S2 becomes its absolute value, so only the size of the first
                            // projection is tested.
                            if ((int)(c.S2) < 0)
                            {
                                var zero = 0u;
                                var negDot = c.S2;
                                c.S2 = zero - negDot;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 0, 18, c.S2, zero, negDot);
                            }
                            c.V0 = 0x30000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            var sideLimit = c.V0;
                            var sideDot = c.S2;
                            // If |S2| > 0x30000 (signed compare), control goes straight to the
                            // horn call below without testing S1.
                            c.V0 = (((int)((uint)sideLimit)) < ((int)((uint)sideDot))) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 18, c.V0, sideLimit, sideDot);
                            if ((int)(c.V0) != 0)
                            {
                                c.V0 = 0x80000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 0x80000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                var aheadLimit = c.V0;
                                var aheadDot = c.S1;
                                // Otherwise, S1 > 0x80000 also goes straight to the horn call.
                                c.V0 = (((int)((uint)aheadLimit)) < ((int)((uint)aheadDot))) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 17, c.V0, aheadLimit, aheadDot);
                                if ((int)(c.V0) == 0)
                                {
                                    // With |S2| ≤ 0x30000, an S1 from 0 to 0x80000 skips this
                                    // entry: both the index and the entry pointer advance and the
                                    // loop continues.
                                    if ((int)(c.S1) >= 0)
                                    {
                                        var slotBeforeSkip = c.S4;
                                        c.S4 = (uint)(((int)c.S4 + 4));
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 0x4, c.S4, slotBeforeSkip);
                                        var indexBeforeSkip = c.S5;
                                        c.S5 = (uint)(((int)c.S5 + 1));
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 0x1, c.S5, indexBeforeSkip);
                                        continue;
                                    }
                                    else
                                    {
                                        // A negative S1 advances only the entry pointer and then
                                        // falls through to the horn call, which ends the scan.
                                        var slotBeforeStep = c.S4;
                                        c.S4 = (uint)(((int)c.S4 + 4));
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 0x4, c.S4, slotBeforeStep);
                                    }
                                }
                            }
                            // The horn call gets this object's record pointer in A0 and the
                            // constants 2, 128 and 32 in A1–A3.
                            c.A0 = (mem.ReadU32(c.S3));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
                            c.A1 = 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A2 = 128;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.A3 = 32;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                            c.RA = 0x8006_016C;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            AudioClc_HonkHorn__FP8Car_tObjiii(c, m);
                            // Returns 1 to report that the horn call was made; the break skips the
                            // advance step and goes to the epilogue.
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            break;
                        }
                        // Shared advance for entries without flag bit 0x200: the next 4-byte slot
                        // and the next index.
                        var slotBeforeNext = c.S4;
                        c.S4 = (uint)(((int)c.S4 + 4));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 0x4, c.S4, slotBeforeNext);
                        var indexBeforeNext = c.S5;
                        c.S5 = (uint)(((int)c.S5 + 1));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 0x1, c.S5, indexBeforeNext);
                    }
                }
            }
            // The epilogue reloads RA and S0–S5 from the same offsets they were saved to. It
            // leaves V0, the 0 or 1 result, untouched.
            c.RA = (mem.ReadU32(c.SP + 56));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56, c.RA);
            c.S5 = (mem.ReadU32(c.SP + 52));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
            c.S4 = (mem.ReadU32(c.SP + 48));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
            c.S3 = (mem.ReadU32(c.SP + 44));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
            c.S2 = (mem.ReadU32(c.SP + 40));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
            c.S1 = (mem.ReadU32(c.SP + 36));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
            c.S0 = (mem.ReadU32(c.SP + 32));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            var sp2 = c.SP;
            // Releases the 0x40-byte frame and restores SP to its value on entry.
            c.SP = c.SP + 0x40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x40, c.SP, sp2);
        }
    }
}
