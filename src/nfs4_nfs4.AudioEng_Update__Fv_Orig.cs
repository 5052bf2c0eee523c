/*
 * Updates sound for up to two objects reached through a pointer table, working on the register
 * context c and the memory m through b. For each non-null object, a first pass computes a level
 * from 0 to 127 for each of 16 slots, using the 12-byte record selected by the byte at +283, and
 * then moves +283 on modulo 16. That pass runs only when +283 differs from +282 and the tick
 * stored at +8 has passed. A second pass then starts, stops or adjusts up to two voice handles per
 * active slot through the SND calls, using those levels and the values the first pass leaves at
 * +76, +80 and +84. S7 holds -1 throughout as the empty-handle marker, FP holds the base of a byte
 * table the first pass reads, and each register step is mirrored to PgxpCpu when Pgxp.CpuTracking
 * is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioEng_Update__Fv_Orig(CpuContext c, IMemory m) {
        // b is m itself, cast to PSMemory to reach its typed reads and writes; gettick and the SND
        // calls are still handed m.
        PSMemory b = (PSMemory)m;
        uint savedSP5 = c.SP;
        // The 88-byte frame holds the saved registers at offsets 48 to 84, the object index at 40,
        // and a play-parameter block starting at 16 that is filled before each SNDplay.
        c.SP -= 88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -88, c.SP, savedSP5);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU32(c.SP + 80, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 80, c.FP);
        uint tlui17 = c.V0;
        // FP becomes the base of a byte table. The first pass reads single bytes at FP plus an
        // offset built from a byte field: either the field itself (0 to 255) or 128 minus it (-127
        // to 128).
        c.FP = c.V0 - 1712;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, -1712, c.FP, tlui17);
        b.WriteU32(c.SP + 76, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 76, c.S7);
        // 0xFFFFFFFF reads as -1 when signed. It marks an empty handle at +484 and +676, and it is
        // the value the start-delay byte must sign-extend to before a second voice is started.
        c.S7 = 4294967295;
        if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
        b.WriteU32(c.SP + 84, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84, c.RA);
        b.WriteU32(c.SP + 72, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 72, c.S6);
        b.WriteU32(c.SP + 68, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 68, c.S5);
        b.WriteU32(c.SP + 64, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 64, c.S4);
        b.WriteU32(c.SP + 60, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 60, c.S3);
        b.WriteU32(c.SP + 56, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56, c.S2);
        b.WriteU32(c.SP + 52, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52, c.S1);
        b.WriteU32(c.SP + 48, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48, c.S0);
        // The object index lives in the frame rather than in a register; it is reloaded at the top
        // of each iteration and incremented through memory at the end.
        b.WriteU32(c.SP + 40, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 40, 0);
        while (true) {
            // Interrupts.Poll is called once per iteration at the top of this loop and of both
            // slot loops, before any state is read.
            Interrupts.Poll(c, m);
            c.A3 = b.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 40, c.A3);
            uint tlw5_2 = c.A3;
            // A signed test against 2, so the loop visits index 0 and then 1. V0 is also turned
            // into a byte offset (index × 4) before the break is decided, ready for the table
            // lookup.
            c.V0 = ((int)c.A3 < 2) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 2, c.V0, tlw5_2);
            bool allCarsDone = c.V0 == 0;
            uint tsll8_0 = c.A3;
            c.V0 = c.A3 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 2, c.V0, tsll8_0);
            if (allCarsDone) break;
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint tlui29_0 = c.V1;
            // V1 forms the base of a table of 4-byte object pointers; adding index × 4 selects
            // entry 0 or entry 1.
            c.V1 = c.V1 - 9688;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -9688, c.V1, tlui29_0);
            uint tbaseu19_8 = c.V0;
            uint tbaseu20_0 = c.V1;
            c.V0 = tbaseu19_8 + tbaseu20_0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tbaseu19_8, tbaseu20_0);
            c.S1 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V0, c.S1);
            // A null entry leaves the outer loop entirely, not just this index, so a null at index
            // 0 means index 1 is never processed.
            if (c.S1 == 0) break;
            c.V1 = b.ReadU8(c.S1 + 283);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint tlbu8_1369 = c.V1;
            // The record index at +283 picks one of the 12-byte records that start at offset 90:
            // S0 = S1 + (idx×2 + idx)×4 + 90 = S1 + 12×idx + 90. For idx 5, S0 = S1 + 150. With
            // idx from 0 to 15, as the & 15 below keeps it, the records occupy offsets 90 to 281.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tlbu8_1369);
            uint tbaseu15_3 = c.V0;
            uint tbaseu23_2 = c.V1;
            c.V0 = tbaseu15_3 + tbaseu23_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tbaseu15_3, tbaseu23_2);
            uint tsll11_10 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tsll11_10);
            uint taddi30_0 = c.V0;
            c.V0 = c.V0 + 90;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 90, c.V0, taddi30_0);
            uint tbaseu1_0 = c.S1;
            uint taddi24_1369 = c.V0;
            c.S0 = tbaseu1_0 + taddi24_1369;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 17, 2, c.S0, tbaseu1_0, taddi24_1369);
            c.RA = 2147992152;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The tick returned in V0 is kept in S2. It is the base for the next deadline written
            // at +8, while the second tick read below is used only for the comparison.
            gettick(c, m);
            c.A0 = b.ReadU8(c.S1 + 283);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V1 = b.ReadU8(c.S1 + 282);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            // The first pass runs only while the record index at +283 differs from +282. Once they
            // match, the level words at +12 onward and the values at +76, +80 and +84 keep their
            // last contents, and only the second pass does work.
            if (c.A0 != c.V1) {
                c.RA = 2147992180;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                gettick(c, m);
                c.V1 = b.ReadU32(c.S1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 8, c.V1);
                uint tlw2_232 = c.V1;
                uint c2_232 = c.V0;
                // The stored deadline is compared with the new tick as signed values, and the pass
                // runs only when the deadline is strictly earlier. Example: deadline 100 and tick
                // 101 run it and store S2 + 2 (102 if the first tick was 100); a tick of 100 skips
                // it.
                c.V1 = ((int)tlw2_232 < (int)c2_232) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, tlw2_232, c2_232);
                uint taddu18_0 = c.S2;
                c.V0 = c.S2 + 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, 2, c.V0, taddu18_0);
                if (c.V1 != 0) {
                    b.WriteU32(c.S1 + 8, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8, c.V0);
                    c.S6 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
                    c.A2 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    // The slot pass uses two cursors besides the counter S6 (0 to 15). A1 steps by
                    // 12 through per-slot fields at +284 to +292, and A2 steps by 4 through the
                    // level words at +12.
                    while (true) {
                        Interrupts.Poll(c, m);
                        uint tlw1_2176 = c.S6;
                        c.V0 = ((int)c.S6 < 16) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 22, 16, c.V0, tlw1_2176);
                        if (c.V0 == 0) break;
                        // Field +292 is read as a signed byte. A negative value marks the slot
                        // inactive, leaving its level word and the shared values untouched.
                        c.V0 = (uint)((sbyte)b.ReadU8(c.A1 + 292));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if ((int)c.V0 >= 0) {
                            // The record's value at +8 is read without sign extension, while the
                            // slot bounds at +284 (low) and +286 (high) are sign-extended. The
                            // lookup below applies only when low <= value < high, compared signed.
                            c.V1 = b.ReadU16(c.S0 + 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 8, c.V1);
                            c.A0 = (uint)((short)b.ReadU16(c.A1 + 284));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1 + 284, c.A0);
                            uint tlh3_2176 = c.V1;
                            uint tlh4_2176 = c.A0;
                            c.V0 = ((int)tlh3_2176 < (int)tlh4_2176) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, tlh3_2176, tlh4_2176);
                            bool fromTable = false;
                            if (c.V0 == 0) {
                                c.V0 = (uint)((short)b.ReadU16(c.A1 + 286));
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 286, c.V0);
                                uint tbaseu3_56 = c.V1;
                                uint tlh2_2176 = c.V0;
                                c.V0 = ((int)tbaseu3_56 < (int)tlh2_2176) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, tbaseu3_56, tlh2_2176);
                                uint tbaseu4_2176 = c.V1;
                                uint tbasei6_2176 = c.A0;
                                c.V1 = tbaseu4_2176 - tbasei6_2176;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, tbaseu4_2176, tbasei6_2176);
                                if (c.V0 != 0) {
                                    // A nonzero base level starts as a signed byte from the slot's
                                    // own table, whose address is the word at +288, indexed by
                                    // value minus low. Example: low 100, high 200 and value 150
                                    // read table byte 50.
                                    c.V0 = b.ReadU32(c.A1 + 288);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 288, c.V0);
                                    uint tlw5_2177 = c.V0;
                                    uint tlw4_2177 = c.V1;
                                    c.V0 = tlw5_2177 + tlw4_2177;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tlw5_2177, tlw4_2177);
                                    c.A0 = (uint)((sbyte)b.ReadU8(c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                    fromTable = true;
                                }
                            }
                            // Outside the range on either side the base is 0. That skips both
                            // scaling steps and yields a level of 0.
                            if (!fromTable) {
                                c.A0 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            }
                            uint tlw0_2176 = c.S6;
                            // i < 8 is computed here, before the multiplications, and decides
                            // below whether record byte +11 indexes the FP table directly or as
                            // 128 minus it.
                            c.V0 = ((int)c.S6 < 8) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 22, 8, c.V0, tlw0_2176);
                            if (c.A0 != 0) {
                                uint lowSlot = c.V0;
                                c.A3 = 128;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(7, 128);
                                c.V0 = b.ReadU8(c.S0 + 11);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                // Slots 0–7 use FP[128 - b11] and slots 8–15 use FP[b11]. Example:
                                // b11 = 32 gives FP[96] for slot 3 and FP[32] for slot 10.
                                if (lowSlot != 0) {
                                    uint tbaseu16_2176 = c.A3;
                                    uint tbaseu15_2176 = c.V0;
                                    c.V0 = tbaseu16_2176 - tbaseu15_2176;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 2, c.V0, tbaseu16_2176, tbaseu15_2176);
                                }
                                uint tbaseu11_2176 = c.V0;
                                uint tbaseu9_2176 = c.FP;
                                c.V0 = tbaseu11_2176 + tbaseu9_2176;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, tbaseu11_2176, tbaseu9_2176);
                                c.V0 = b.ReadU8(c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                uint tmult12_2176 = c.A0;
                                uint tmult13_0 = c.V0;
                                // A signed 32×32 multiply. Only the low 32 bits in LO are carried
                                // forward; HI is written but not read later in this method.
                                var ltypenull12_0 = (long) (int) tmult12_2176 * (long) (int) tmult13_0;
                                c.LO = (uint)ltypenull12_0;
                                c.HI = (uint)(ltypenull12_0 >> 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, tmult12_2176, tmult13_0, true);
                                c.A0 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                                c.V0 = (uint)((sbyte)b.ReadU8(c.A1 + 292));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                uint tlb0_2224 = c.V0;
                                // The second factor depends on slot field +292. Below 64 it is
                                // FP[b10]. At 64 or more it is FP[128 - b10], further reduced to
                                // 47/64 of that byte when the record's value at +6 is nonzero.
                                c.V0 = ((int)c.V0 < 64) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 64, c.V0, tlb0_2224);
                                bool scaled = false;
                                if (c.V0 == 0) {
                                    c.V0 = b.ReadU16(c.S0 + 6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
                                    uint speedEntry = c.V0;
                                    c.A3 = 128;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, 128);
                                    c.V0 = b.ReadU8(c.S0 + 10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    uint tbaseu32_2169 = c.A3;
                                    uint tbaseu30_1 = c.V0;
                                    c.V0 = tbaseu32_2169 - tbaseu30_1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 2, c.V0, tbaseu32_2169, tbaseu30_1);
                                    if (speedEntry != 0) {
                                        uint tbaseu23_2169 = c.V0;
                                        uint tbaseu21_1 = c.FP;
                                        c.V0 = tbaseu23_2169 + tbaseu21_1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, tbaseu23_2169, tbaseu21_1);
                                        c.V1 = b.ReadU8(c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                        uint tlbu7_2169 = c.V1;
                                        c.V0 = c.V1 << 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tlbu7_2169);
                                        uint tbaseu15_2169 = c.V0;
                                        uint tbaseu17_2169 = c.V1;
                                        c.V0 = tbaseu15_2169 + tbaseu17_2169;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tbaseu15_2169, tbaseu17_2169);
                                        uint tbaseu10_1 = c.V0;
                                        c.V0 = c.V0 << 4;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, tbaseu10_1);
                                        uint tbaseu1_1 = c.V0;
                                        uint tbaseu9_2169 = c.V1;
                                        c.V0 = tbaseu1_1 - tbaseu9_2169;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tbaseu1_1, tbaseu9_2169);
                                        uint tdiv22_5 = c.V0;
                                        // 47×t is computed as ((t×3) << 4) - t and then shifted
                                        // arithmetically right by 6. Example: t = 64 gives 3008 >>
                                        // 6 = 47, and t = 100 gives 4700 >> 6 = 73.
                                        c.V0 = (uint)((int) c.V0 >> 6);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, tdiv22_5);
                                        scaled = true;
                                    }
                                } else {
                                    c.V0 = b.ReadU8(c.S0 + 10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                }
                                // Without the 47/64 path, V0 still holds an offset (b10 or 128 -
                                // b10), which is turned into the table byte here.
                                if (!scaled) {
                                    uint tbaseu16_2184 = c.V0;
                                    uint tbaseu14_1 = c.FP;
                                    c.V0 = tbaseu16_2184 + tbaseu14_1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, tbaseu16_2184, tbaseu14_1);
                                    c.V0 = b.ReadU8(c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                }
                                uint tmult15_2184 = c.A0;
                                uint tmult16_2177 = c.V0;
                                var ltypenull15_1 = (long) (int) tmult15_2184 * (long) (int) tmult16_2177;
                                c.LO = (uint)ltypenull15_1;
                                c.HI = (uint)(ltypenull15_1 >> 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, tmult15_2184, tmult16_2177, true);
                                c.A0 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                            }
                            c.V0 = b.ReadU16(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                            uint tlh3_2184 = c.A0;
                            uint tlh2_2184 = c.V0;
                            // Level = base × factor1 × factor2 × record value at +0, keeping the
                            // low 32 bits, then shifted logically right by 21. Example: 10 × 64 ×
                            // 64 × 512 = 20,971,520, and >> 21 gives 10.
                            var ltypenull16_1 = (long) (int) tlh3_2184 * (long) (int) tlh2_2184;
                            c.LO = (uint)ltypenull16_1;
                            c.HI = (uint)(ltypenull16_1 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, tlh3_2184, tlh2_2184, true);
                            c.A0 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                            uint tsrl43_2184 = c.A0;
                            c.A0 = c.A0 >> 21;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 21, c.A0, tsrl43_2184);
                            uint tsltiu44_5 = c.A0;
                            // The compare is unsigned, so anything from 128 up to 2047 (the most a
                            // 32-bit value can reach after >> 21) is clamped to 127. An active
                            // slot's level therefore always ends between 0 and 127.
                            c.V0 = (c.A0 < 128) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, 128, c.V0, tsltiu44_5);
                            if (c.V0 == 0) {
                                c.A0 = 127;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, 127);
                            }
                            // A2 + 12 is S1 + 12 + 4×i, the per-slot level word that the second
                            // pass tests for zero and ramps toward.
                            b.WriteU32(c.A2 + 12, c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A2 + 12, c.A0);
                            // Record values +4, +6 and +2 are copied, zero-extended, into the
                            // words at +76, +80 and +84. S0 stays fixed for the whole pass, so
                            // each active slot writes the same three values; the copy is skipped
                            // only when no slot is active.
                            c.V0 = b.ReadU16(c.S0 + 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
                            b.WriteU32(c.S1 + 76, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 76, c.V0);
                            c.V0 = b.ReadU16(c.S0 + 6);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
                            b.WriteU32(c.S1 + 80, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 80, c.V0);
                            c.V0 = b.ReadU16(c.S0 + 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 2, c.V0);
                            b.WriteU32(c.S1 + 84, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 84, c.V0);
                        }
                        uint taddi6_2184 = c.A2;
                        c.A2 = c.A2 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, taddi6_2184);
                        uint taddi5_2184 = c.A1;
                        c.A1 = c.A1 + 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 12, c.A1, taddi5_2184);
                        uint taddi22_2184 = c.S6;
                        c.S6 = c.S6 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, 1, c.S6, taddi22_2184);
                    }
                    // After the 16 slots, the record index advances by one modulo 16, so 15
                    // becomes 0. Only the byte at +283 is written; +282 is not changed here.
                    c.V0 = b.ReadU8(c.S1 + 283);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint tbaseu1_2184 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tbaseu1_2184);
                    uint tbaseu20_2184 = c.V0;
                    c.V0 = c.V0 & 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, tbaseu20_2184);
                    b.WriteU8(c.S1 + 283, (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 283, c.V0);
                }
            }
            // Second pass. Three cursors over the same object advance together per slot: S0 by 12
            // (slot field +292 and the handle state at +476 to +484 and +668 to +676), S5 by 4
            // (level words at +12) and S4 by 1 (start-delay bytes at +860).
            c.S6 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
            c.S0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
            c.S4 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, c.S4);
            c.S5 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 16, c.S5);
            while (true) {
                Interrupts.Poll(c, m);
                uint tlw2_2184 = c.S6;
                c.V0 = ((int)c.S6 < 16) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 22, 16, c.V0, tlw2_2184);
                if (c.V0 == 0) break;
                c.V1 = (uint)((sbyte)b.ReadU8(c.S0 + 292));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                if ((int)c.V1 >= 0) {
                    c.V0 = b.ReadU32(c.S5 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 12, c.V0);
                    uint slotVolume = c.V0;
                    uint tblti376_2184 = c.V1;
                    c.V0 = ((int)c.V1 < 64) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 64, c.V0, tblti376_2184);
                    // A zero level stops the slot. If the first handle at +484 is set, it is
                    // stopped, then the second at +676 if that is set, and both are cleared to -1.
                    // When +484 is already -1, +676 is left as it is.
                    if (slotVolume == 0) {
                        c.A0 = b.ReadU32(c.S0 + 484);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 484, c.A0);
                        if (c.A0 != c.S7) {
                            c.RA = 2147993356;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            SNDstop(c, m);
                            c.A0 = b.ReadU32(c.S0 + 676);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 676, c.A0);
                            if (c.A0 != c.S7) {
                                c.RA = 2147993380;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                SNDstop(c, m);
                            }
                            b.WriteU32(c.S0 + 484, c.S7);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.S0 + 484, c.S7);
                            b.WriteU32(c.S0 + 676, c.S7);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.S0 + 676, c.S7);
                        }
                    } else {
                        // S2 and S3 are the position values passed to SND3dpos and the play block.
                        // With +292 at 64 or more they are +76 minus and plus +80 (for example
                        // 1000 and 200 give 800 and 1200); below 64 both equal +76.
                        if (c.V0 == 0) {
                            c.V1 = b.ReadU16(c.S1 + 76);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 76, c.V1);
                            c.V0 = b.ReadU16(c.S1 + 80);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 80, c.V0);
                            uint tlh3_2177 = c.V1;
                            uint tlh2_2177 = c.V0;
                            c.S2 = tlh3_2177 - tlh2_2177;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 3, 2, c.S2, tlh3_2177, tlh2_2177);
                            uint tbaseu3_1367 = c.V1;
                            uint tbaseu2_1367 = c.V0;
                            c.S3 = tbaseu3_1367 + tbaseu2_1367;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(19, 3, 2, c.S3, tbaseu3_1367, tbaseu2_1367);
                        } else {
                            c.S3 = b.ReadU16(c.S1 + 76);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(19, c.S1 + 76, c.S3);
                            c.S2 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 19, c.S2);
                        }
                        uint taddiu4_2184 = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, taddiu4_2184);
                        c.RA = 2147992720;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // A0 points at the block at SP+16. SNDplaysetdef is called first and the
                        // fields are written after it: the slot field, byte +88, zero and one at
                        // offsets 24 and 27, the +84 value at 28 and zero at 34. These writes
                        // therefore take precedence over whatever that call leaves there.
                        SNDplaysetdef(c, m);
                        c.V0 = b.ReadU8(c.S1 + 88);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        b.WriteU8(c.SP + 20, (byte)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20, c.V0);
                        c.V0 = (uint)((sbyte)b.ReadU8(c.S0 + 292));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        b.WriteU8(c.SP + 24, (byte)(0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, 0);
                        b.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        c.V1 = b.ReadU16(c.S1 + 84);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 84, c.V1);
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU8(c.SP + 27, (byte)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27, c.V0);
                        b.WriteU16(c.SP + 34, (ushort)(0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 34, 0);
                        b.WriteU16(c.SP + 28, (ushort)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 28, c.V1);
                        c.V0 = b.ReadU32(c.S0 + 484);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 484, c.V0);
                        uint taddiu4_2185 = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, taddiu4_2185);
                        // The first handle is empty, so a voice is started with the block, with
                        // position S2 at SP+32. Its level state at +476 starts at 0, and the ramp
                        // raises it toward the slot level on later updates.
                        if (c.V0 == c.S7) {
                            b.WriteU16(c.SP + 32, (ushort)(c.S2));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 32, c.S2);
                            c.RA = 2147992788;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            SNDplay(c, m);
                            // The handle SNDplay returns in V0 is stored as it is. A returned -1
                            // leaves the slot looking unstarted, so this branch is taken again on
                            // the next update while the slot stays active. The delay byte is armed
                            // at 2 and the position and pitch are recorded.
                            b.WriteU32(c.S0 + 484, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 484, c.V0);
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            b.WriteU8(c.S4 + 860, (byte)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 860, c.V0);
                            b.WriteU8(c.S0 + 476, (byte)(0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 476, 0);
                            b.WriteU16(c.S0 + 480, (ushort)(c.S2));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S0 + 480, c.S2);
                            c.V0 = b.ReadU16(c.S1 + 84);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84, c.V0);
                            b.WriteU16(c.S0 + 478, (ushort)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 478, c.V0);
                        } else {
                            c.V0 = b.ReadU32(c.S1 + 80);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 80, c.V0);
                            // The volume ramp is skipped for a slot running two voices (+292 at 64
                            // or more and +80 nonzero) whose second voice has not started yet.
                            // Until then the first voice keeps its current volume.
                            bool skipVolume = false;
                            if (c.V0 != 0) {
                                c.V0 = (uint)((sbyte)b.ReadU8(c.S0 + 292));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                uint tbaseu2_1369 = c.V0;
                                c.V0 = ((int)c.V0 < 64) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 64, c.V0, tbaseu2_1369);
                                if (c.V0 == 0) {
                                    c.V0 = b.ReadU32(c.S0 + 676);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 676, c.V0);
                                    skipVolume = c.V0 == c.S7;
                                }
                            }
                            if (!skipVolume) {
                                c.V1 = (uint)((sbyte)b.ReadU8(c.S0 + 476));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.A0 = b.ReadU32(c.S5 + 12);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 12, c.A0);
                                uint tbaseu3_2181 = c.A0;
                                uint tbaseu1_1367 = c.V1;
                                c.V0 = ((int)tbaseu3_2181 < (int)tbaseu1_1367) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, tbaseu3_2181, tbaseu1_1367);
                                // The stored level at +476 moves toward the target at S5+12 by 2
                                // per update without passing it. Example: current 10 and target 5
                                // give 8, then 6, then 5, because 4 would overshoot. SNDvol is
                                // called only when the two differ.
                                if (c.V1 != c.A0) {
                                    if (c.V0 != 0) {
                                        uint taddi3_1362 = c.V1;
                                        c.V1 = c.V1 - 2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -2, c.V1, taddi3_1362);
                                        uint tbaseu5_1362 = c.V1;
                                        uint tbaseu4_1367 = c.A0;
                                        c.V0 = ((int)tbaseu5_1362 < (int)tbaseu4_1367) ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, tbaseu5_1362, tbaseu4_1367);
                                    } else {
                                        uint taddi3_1363 = c.V1;
                                        c.V1 = c.V1 + 2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 2, c.V1, taddi3_1363);
                                        uint tbaseu1_1362 = c.A0;
                                        uint tbaseu6_0 = c.V1;
                                        c.V0 = ((int)tbaseu1_1362 < (int)tbaseu6_0) ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, tbaseu1_1362, tbaseu6_0);
                                    }
                                    if (c.V0 != 0) {
                                        c.V1 = c.A0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                                    }
                                    b.WriteU8(c.S0 + 476, (byte)(c.V1));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 476, c.V1);
                                    c.A0 = b.ReadU32(c.S0 + 484);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 484, c.A0);
                                    c.A1 = (uint)((sbyte)b.ReadU8(c.S0 + 476));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                    c.RA = 2147992952;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    SNDvol(c, m);
                                }
                            }
                            c.V0 = b.ReadU16(c.S0 + 480);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 480, c.V0);
                            uint tandi18_2063 = c.S2;
                            c.A1 = c.S2 & 65535;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 18, 65535, c.A1, tandi18_2063);
                            // SND3dpos is called with the low 16 bits of S2 and a zero third
                            // argument only when they differ from the halfword at +480, which is
                            // then updated. An unchanged position makes no call.
                            if (c.V0 != c.A1) {
                                c.A0 = b.ReadU32(c.S0 + 484);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 484, c.A0);
                                c.A2 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                c.RA = 2147992980;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                SND3dpos(c, m);
                                b.WriteU16(c.S0 + 480, (ushort)(c.S2));
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S0 + 480, c.S2);
                            }
                            c.V0 = b.ReadU16(c.S0 + 478);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 478, c.V0);
                            c.A1 = b.ReadU32(c.S1 + 84);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 84, c.A1);
                            // The halfword stored at +478 is compared with the full word at +84.
                            // The first pass writes that word as a zero-extended 16-bit value, so
                            // the two match again once SNDpitchmult has run and the halfword has
                            // been saved.
                            if (c.V0 != c.A1) {
                                c.A0 = b.ReadU32(c.S0 + 484);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 484, c.A0);
                                c.RA = 2147993016;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                SNDpitchmult(c, m);
                                c.V0 = b.ReadU16(c.S1 + 84);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84, c.V0);
                                b.WriteU16(c.S0 + 478, (ushort)(c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 478, c.V0);
                            }
                            c.V0 = (uint)((sbyte)b.ReadU8(c.S0 + 292));
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            uint tbaseu11_2175 = c.V0;
                            c.V0 = ((int)c.V0 < 64) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 64, c.V0, tbaseu11_2175);
                            bool secondHandled = false;
                            // A second voice is kept only while +292 is 64 or more and +80 is
                            // nonzero. In every other case secondHandled stays false, and any
                            // running second voice is stopped below.
                            if (c.V0 == 0) {
                                c.V0 = b.ReadU32(c.S1 + 80);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 80, c.V0);
                                if (c.V0 != 0) {
                                    secondHandled = true;
                                    c.V0 = b.ReadU32(c.S0 + 676);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 676, c.V0);
                                    bool updatePitch;
                                    if (c.V0 == c.S7) {
                                        c.V0 = b.ReadU8(c.S4 + 860);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        uint tbaseu12_1362 = c.V0;
                                        c.V0 = c.V0 - 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, tbaseu12_1362);
                                        b.WriteU8(c.S4 + 860, (byte)(c.V0));
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 860, c.V0);
                                        uint tsll21_1362 = c.V0;
                                        c.V0 = c.V0 << 24;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, tsll21_1362);
                                        uint tsra22_1362 = c.V0;
                                        c.V0 = (uint)((int) c.V0 >> 24);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, tsra22_1362);
                                        uint taddiu4_2186 = c.SP;
                                        c.A0 = c.SP + 16;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, taddiu4_2186);
                                        // The second voice waits for a countdown: the byte is
                                        // decremented and sign-extended, and the voice starts when
                                        // it reaches -1. From the 2 set when the first voice
                                        // started, successive updates read 1, 0 and then -1, so it
                                        // starts on the third update that reaches here.
                                        updatePitch = c.V0 == c.S7;
                                        if (updatePitch) {
                                            // The play block filled earlier in this iteration is
                                            // reused, with only the position at SP+32 switched to
                                            // S3. The level state at +668 starts at 0, +672
                                            // records the position, and the pitch is saved below
                                            // through updatePitch.
                                            b.WriteU16(c.SP + 32, (ushort)(c.S3));
                                            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 32, c.S3);
                                            c.RA = 2147993120;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            SNDplay(c, m);
                                            b.WriteU32(c.S0 + 676, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 676, c.V0);
                                            b.WriteU8(c.S0 + 668, (byte)(0));
                                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 668, 0);
                                            b.WriteU16(c.S0 + 672, (ushort)(c.S3));
                                            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.S0 + 672, c.S3);
                                        }
                                    } else {
                                        c.V1 = (uint)((sbyte)b.ReadU8(c.S0 + 668));
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                        c.A0 = b.ReadU32(c.S5 + 12);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 12, c.A0);
                                        uint tbaseu9_2173 = c.A0;
                                        uint tbaseu7_1362 = c.V1;
                                        c.V0 = ((int)tbaseu9_2173 < (int)tbaseu7_1362) ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, tbaseu9_2173, tbaseu7_1362);
                                        // This applies the same ramp of 2 per update, this time to
                                        // +668 and toward the same target level, and sends it
                                        // through the +676 handle.
                                        if (c.V1 != c.A0) {
                                            if (c.V0 != 0) {
                                                uint taddi3_2172 = c.V1;
                                                c.V1 = c.V1 - 2;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -2, c.V1, taddi3_2172);
                                                uint tbaseu5_2172 = c.V1;
                                                uint tbaseu4_2173 = c.A0;
                                                c.V0 = ((int)tbaseu5_2172 < (int)tbaseu4_2173) ? 1u : 0u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, tbaseu5_2172, tbaseu4_2173);
                                            } else {
                                                uint taddi3_2173 = c.V1;
                                                c.V1 = c.V1 + 2;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 2, c.V1, taddi3_2173);
                                                uint tbaseu1_2175 = c.A0;
                                                uint tbaseu2_2166 = c.V1;
                                                c.V0 = ((int)tbaseu1_2175 < (int)tbaseu2_2166) ? 1u : 0u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, tbaseu1_2175, tbaseu2_2166);
                                            }
                                            if (c.V0 != 0) {
                                                c.V1 = c.A0;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                                            }
                                            b.WriteU8(c.S0 + 668, (byte)(c.V1));
                                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 668, c.V1);
                                            c.A0 = b.ReadU32(c.S0 + 676);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 676, c.A0);
                                            c.A1 = (uint)((sbyte)b.ReadU8(c.S0 + 668));
                                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                            c.RA = 2147993216;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            SNDvol(c, m);
                                        }
                                        c.V0 = b.ReadU16(c.S0 + 672);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 672, c.V0);
                                        uint tandi19_2046 = c.S3;
                                        c.A1 = c.S3 & 65535;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 19, 65535, c.A1, tandi19_2046);
                                        // Position S3 and the pitch from +84 are sent to the
                                        // second voice only when they differ from the values kept
                                        // at +672 and +670.
                                        if (c.V0 != c.A1) {
                                            c.A0 = b.ReadU32(c.S0 + 676);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 676, c.A0);
                                            c.A2 = 0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                            c.RA = 2147993244;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            SND3dpos(c, m);
                                            b.WriteU16(c.S0 + 672, (ushort)(c.S3));
                                            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.S0 + 672, c.S3);
                                        }
                                        c.V0 = b.ReadU16(c.S0 + 670);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 670, c.V0);
                                        c.A1 = b.ReadU32(c.S1 + 84);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 84, c.A1);
                                        updatePitch = c.V0 != c.A1;
                                        if (updatePitch) {
                                            c.A0 = b.ReadU32(c.S0 + 676);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 676, c.A0);
                                            c.RA = 2147993280;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            SNDpitchmult(c, m);
                                        }
                                    }
                                    // This is reached both after a fresh start and after a pitch
                                    // change on a running second voice. In either case +670
                                    // records the pitch value now in effect.
                                    if (updatePitch) {
                                        c.V0 = b.ReadU16(c.S1 + 84);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84, c.V0);
                                        b.WriteU16(c.S0 + 670, (ushort)(c.V0));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 670, c.V0);
                                    }
                                }
                            }
                            if (!secondHandled) {
                                c.A0 = b.ReadU32(c.S0 + 676);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 676, c.A0);
                                // When two voices are no longer wanted, a running second voice is
                                // stopped, its handle cleared and the delay reset to 2. A later
                                // return to two voices therefore waits three updates again.
                                if (c.A0 != c.S7) {
                                    c.RA = 2147993316;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    SNDstop(c, m);
                                    c.V0 = 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    b.WriteU32(c.S0 + 676, c.S7);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.S0 + 676, c.S7);
                                    b.WriteU8(c.S4 + 860, (byte)(c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 860, c.V0);
                                }
                            }
                        }
                    }
                }
                // All cursors advance by their strides even for inactive slots, keeping slot i
                // aligned across the three arrays.
                uint taddi20_2184 = c.S4;
                c.S4 = c.S4 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, taddi20_2184);
                uint taddi16_2184 = c.S0;
                c.S0 = c.S0 + 12;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 12, c.S0, taddi16_2184);
                uint taddi21_2184 = c.S5;
                c.S5 = c.S5 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 4, c.S5, taddi21_2184);
                uint taddi22_2185 = c.S6;
                c.S6 = c.S6 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, 1, c.S6, taddi22_2185);
            }
            // The object index in the frame is incremented; the loop top reloads it and stops at
            // 2.
            c.A3 = b.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 40, c.A3);
            uint taddiu7_1362 = c.A3;
            c.A3 = c.A3 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, taddiu7_1362);
            b.WriteU32(c.SP + 40, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 40, c.A3);
        }
        // The registers saved in the prologue are restored and the 88-byte frame is released, so
        // S7 and FP go back to the caller's values.
        c.RA = b.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84, c.RA);
        c.FP = b.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 80, c.FP);
        c.S7 = b.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 76, c.S7);
        c.S6 = b.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 72, c.S6);
        c.S5 = b.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 68, c.S5);
        c.S4 = b.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 64, c.S4);
        c.S3 = b.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60, c.S3);
        c.S2 = b.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56, c.S2);
        c.S1 = b.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52, c.S1);
        c.S0 = b.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48, c.S0);
        uint tmove2_1362 = c.SP;
        c.SP = c.SP + 88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, tmove2_1362);
    }
    
}
