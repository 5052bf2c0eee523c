/*
 * Raises one entry of an eight-word damage ring in the object passed in A0 and spreads the rise to
 * that entry's two ring neighbours. Then, when the fourth argument is nonzero, it adjusts a
 * 3-vector stored in the object by amounts built from the second argument. The arguments are
 * parked in saved registers so they survive the helper calls: S2 holds the object pointer, S0 the
 * amount, S7 the zone index and S1 the mode. A call to Force_IsForceOn comes first and may lead to
 * func_800CBF64; the ring stage then runs only while a global word is nonzero. The vector stage
 * forms three sums of fixedmult terms from the vector at offsets 276–284 and a matrix at 240–272,
 * stages them at 1060–1068, adjusts them, and combines them with the nine words transpose leaves
 * in a stack buffer to rewrite 276–284.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Newton_AddDamageZone__FP13BO_tNewtonObjiii_Orig(CpuContext c, IMemory m) {
            // The direct cast requires m to be a PSMemory; any other IMemory makes the cast throw
            // InvalidCastException before any other statement runs. Helper calls are still handed
            // the uncast m.
            PSMemory memory = (PSMemory)m;
            uint sp_old;
            // The entry SP is kept only so the tracker can be given both the old and the new stack
            // pointer for the frame allocation.
            sp_old = c.SP;
            // Allocates a 96-byte frame. The words at SP+56 through SP+88 hold the saved S0–S7 and
            // RA, and the nine words at SP+16 through SP+48 are read back as three rows after
            // transpose late in the vector stage. The epilogue adds the same 96 back, so the two
            // constants must change together.
            c.SP = c.SP - 0x60;
            // The numeric arguments to PgxpCpu are MIPS register numbers, as the pairings here
            // show. 29 is SP, 31 is RA, 1 is At, 2 and 3 are V0 and V1, 4–7 are A0–A3, 8–11 are
            // T0–T3 and 16–23 are S0–S7. Each call gets the result and, where needed, the operand
            // values as they were before the destination was overwritten.
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -0x60, c.SP, sp_old); }
            // Each saved register is stored to its slot before it is reused. These slot offsets
            // must match the reads in the epilogue exactly, or callers get back wrong values in
            // their saved registers.
            memory.WriteU32((c.SP + 64), c.S2);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 64, c.S2); }
            // The object pointer moves into S2 because A0 is reused for helper arguments. Every
            // object field access later in the method is an offset from S2.
            c.S2 = c.A0;
            if(Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
            memory.WriteU32((c.SP + 56), c.S0);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 56, c.S0); }
            // The amount in S0 feeds both stages. On the large-amount path S0 is later overwritten
            // with a quarter of itself, and after that S0 holds fixedmult sums, so the raw amount
            // is gone from that point on.
            c.S0 = c.A1;
            if(Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            memory.WriteU32((c.SP + 84), c.S7);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 84, c.S7); }
            // S7 keeps the zone index for the ring update and for the add-or-subtract choices near
            // the end of the vector stage.
            c.S7 = c.A2;
            if(Pgxp.CpuTracking) { PgxpCpu.Move(23, 6, c.S7); }
            memory.WriteU32((c.SP + 60), c.S1);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 60, c.S1); }
            // S1 holds the mode: zero skips the vector stage, and 2 doubles its three magnitudes
            // on the large-amount path. After that test, S1 is reused to hold fixedmult results.
            c.S1 = c.A3;
            if(Pgxp.CpuTracking) { PgxpCpu.Move(17, 7, c.S1); }
            // RA must be saved because each helper call below loads RA with a link value. It is
            // reloaded from SP+88 just before the frame is popped.
            memory.WriteU32((c.SP + 88), c.RA);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 88, c.RA); }
            memory.WriteU32((c.SP + 80), c.S6);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 80, c.S6); }
            memory.WriteU32((c.SP + 76), c.S5);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 76, c.S5); }
            memory.WriteU32((c.SP + 72), c.S4);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 72, c.S4); }
            memory.WriteU32((c.SP + 68), c.S3);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 68, c.S3); }
            // Before each helper call, RA gets the link value a MIPS jump-and-link would leave, so
            // the callee and the tracker see a consistent return register.
            c.RA = 0x8009fa74;
            if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Called with A0 still holding the object pointer, since nothing has changed A0 yet.
            // Its V0 result only decides whether func_800CBF64 runs, and V0 is overwritten right
            // after the test.
            Force_IsForceOn__FP8Car_tObj(c, m);
            if(c.V0 == 0) {
                c.V0 = 0x80110000;
                if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            } else {
                c.V0 = 0x80110000;
                if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // When Force_IsForceOn returns nonzero, the word at offset 400 of the object
                // becomes the only argument this code sets up for func_800CBF64.
                c.A0 = memory.ReadU32((c.S2 + 400));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 400, c.A0); }
                c.RA = 0x8009fa88;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800CBF64(c, m);
                // V0 is set again after the call because the callee's return value replaced it.
                // Both arms end with the same upper-half value, so the load below reads the same
                // global word either way.
                c.V0 = 0x80110000;
                if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            // This global word gates the whole ring update: zero skips straight to the mode test.
            // It is read fresh on every call, so its value can differ between calls.
            c.V0 = memory.ReadU32((c.V0 + 17652));
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 17652, c.V0); }
            // V1 gets the 0x640000 cap on both arms so that it is in place at the join; on the
            // zero arm it is not read again before being replaced.
            if(c.V0 == 0) {
                c.V1 = 0x640000;
                if(Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            } else {
                c.V1 = 0x640000;
                if(Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                // Each local_N copy keeps an operand as it was before the destination register is
                // written, so the tracker receives the pre-operation input even when source and
                // destination are the same register.
                uint local_25 = c.S0;
                // Halves the amount with truncation toward zero by adding the sign bit (S0 >> 31)
                // before the arithmetic shift. For S0 = -5 this gives (-5 + 1) >> 1 = -2, where a
                // plain shift would give -3; for S0 = 0x200000 it gives 0x100000.
                c.V0 = c.S0 >> 31;
                if(Pgxp.CpuTracking) { PgxpCpu.Srl(2, 16, 31, c.V0, local_25); }
                uint local_26 = c.S0;
                uint local_27 = c.V0;
                c.V0 = local_26 + local_27;
                if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, local_26, local_27); }
                uint local_28 = c.V0;
                c.A0 = (uint)(((int)c.V0) >> 1);
                if(Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 1, c.A0, local_28); }
                // Clamps the half from above: V1 keeps the 0x640000 cap only when the cap is
                // smaller, otherwise the half replaces it. For S0 = 0xE00000 the half is 0x700000,
                // so V1 stays 0x640000. Negative amounts pass through unchanged because no lower
                // bound is applied.
                c.V0 = c.V1;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                uint local_29 = c.V0;
                uint local_30 = c.A0;
                c.V0 = (uint)((int)local_29 < (int)local_30 ? 1 : 0);
                if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, local_29, local_30); }
                if(c.V0 == 0) {
                    c.V1 = c.A0;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                }
                // Bit 0x200 of the word at offset 608 selects a second halving, again rounded
                // toward zero. With the flag set, 0x100000 becomes 0x80000, and the 0x640000 cap
                // effectively becomes 0x320000.
                c.V0 = memory.ReadU32((c.S2 + 608));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 608, c.V0); }
                uint local_31 = c.V0;
                c.V0 = c.V0 & 0x200;
                if(Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0x200, c.V0, local_31); }
                if(c.V0 == 0) {
                    uint local_32 = c.V1;
                    c.V0 = c.V1 >> 31;
                    if(Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 31, c.V0, local_32); }
                } else {
                    uint local_33 = c.V1;
                    c.V0 = c.V1 >> 31;
                    if(Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 31, c.V0, local_33); }
                    uint local_34 = c.V1;
                    uint local_35 = c.V0;
                    c.V0 = local_34 + local_35;
                    if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, local_34, local_35); }
                    uint local_36 = c.V0;
                    c.V1 = (uint)(((int)c.V0) >> 1);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 1, c.V1, local_36); }
                }
                // A2 = object + 4 × index, so A2 + 536 is entry S7 of the ring. The ring's eight
                // words run from offset 536 (index 0) to offset 564 (index 7); for S7 = 3 the
                // entry is at offset 548.
                uint local_37 = c.S7;
                c.V0 = c.S7 << 2;
                if(Pgxp.CpuTracking) { PgxpCpu.Sll(2, 23, 2, c.V0, local_37); }
                uint local_38 = c.S2;
                uint local_39 = c.V0;
                c.A2 = local_38 + local_39;
                if(Pgxp.CpuTracking) { PgxpCpu.Add(6, 18, 2, c.A2, local_38, local_39); }
                c.A0 = memory.ReadU32((c.A2 + 536));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2 + 536, c.A0); }
                // Keeps the larger of the new value and the stored entry, so a call can raise an
                // entry but never lower it. With the entry at 0x90000 and a new value of 0x80000,
                // V1 becomes 0x90000 and the store rewrites the same value.
                uint local_40 = c.V1;
                uint local_41 = c.A0;
                c.V0 = (uint)((int)local_40 < (int)local_41 ? 1 : 0);
                if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, local_40, local_41); }
                // The signed test S7 < 8 is computed on both arms so that V0 holds it at the join.
                // Only the second arm also moves the larger stored entry into V1.
                if(c.V0 == 0) {
                    uint local_42 = c.S7;
                    c.V0 = (uint)((int)c.S7 < 8 ? 1 : 0);
                    if(Pgxp.CpuTracking) { PgxpCpu.Slti(2, 23, 8, c.V0, local_42); }
                } else {
                    uint local_43 = c.S7;
                    c.V0 = (uint)((int)c.S7 < 8 ? 1 : 0);
                    if(Pgxp.CpuTracking) { PgxpCpu.Slti(2, 23, 8, c.V0, local_43); }
                    c.V1 = c.A0;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                }
                // An index of 8 or more only stores its own entry at 536 + 4 × index and touches
                // no neighbours. Every index below 8 in signed terms, negative ones included,
                // takes the neighbour pass.
                if(c.V0 == 0) {
                    memory.WriteU32((c.A2 + 536), c.V1);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A2 + 536, c.V1); }
                } else {
                    // After the entry is stored, each of its two ring neighbours j is raised to at
                    // least the mean of the entries on either side of j, one of which is the entry
                    // just written. The ring wraps, so index 7's neighbours are 6 and 0. Means are
                    // rounded toward zero, and neighbours are never lowered.
                    memory.WriteU32((c.A2 + 536), c.V1);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A2 + 536, c.V1); }
                    // Set by the index-6 and index-0 cases, which both finish by updating entry 7
                    // from its neighbours 6 and 0. Those cases leave entry 0 in V0 and entry 6 in
                    // V1 for the shared block at the end.
                    bool updateLastZone = false;
                    // Indices 0, 1, 6 and 7 need wrap-around neighbour lookups and get their own
                    // branches. Every other index below 8 takes the general path, which reads
                    // entries S7 − 2 through S7 + 2.
                    if(c.S7 != 0) {
                        c.V0 = 1;
                        if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if(c.S7 != c.V0) {
                            c.V0 = 6;
                            if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            if(c.S7 != c.V0) {
                                c.V0 = 7;
                                if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                if(c.S7 != c.V0) {
                                    // General case, upper neighbour: entry[i+2] is loaded and
                                    // averaged with entry[i], which V1 still holds from the store
                                    // above. For i = 3 with entry[3] = 100 and entry[5] = 40, the
                                    // mean is 70.
                                    uint local_84 = c.S7;
                                    c.V0 = c.S7 + 2;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Addi(2, 23, 2, c.V0, local_84); }
                                    uint local_102 = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, local_102); }
                                    uint local_103 = c.S2;
                                    uint local_104 = c.V0;
                                    c.V0 = local_103 + local_104;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, local_103, local_104); }
                                    c.V0 = memory.ReadU32((c.V0 + 536));
                                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 536, c.V0); }
                                    uint local_105 = c.V1;
                                    uint local_106 = c.V0;
                                    c.V0 = local_105 + local_106;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, local_105, local_106); }
                                    uint local_107 = c.V0;
                                    c.V1 = c.V0 >> 31;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, local_107); }
                                    uint local_108 = c.V0;
                                    uint local_109 = c.V1;
                                    c.V0 = local_108 + local_109;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_108, local_109); }
                                    uint local_110 = c.V0;
                                    c.V1 = (uint)(((int)c.V0) >> 1);
                                    if(Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 1, c.V1, local_110); }
                                    // A1 addresses entry[i+1], which is raised to the mean only if
                                    // the mean is larger. Continuing the example with entry[4] =
                                    // 30, entry[4] becomes 70; with entry[4] = 90 it would stay
                                    // 90.
                                    uint local_111 = c.S7;
                                    c.V0 = c.S7 + 1;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Addi(2, 23, 1, c.V0, local_111); }
                                    uint local_112 = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, local_112); }
                                    uint local_113 = c.S2;
                                    uint local_114 = c.V0;
                                    c.A1 = local_113 + local_114;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Add(5, 18, 2, c.A1, local_113, local_114); }
                                    c.A0 = memory.ReadU32((c.A1 + 536));
                                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1 + 536, c.A0); }
                                    uint local_115 = c.V1;
                                    uint local_116 = c.A0;
                                    c.V0 = (uint)((int)local_115 < (int)local_116 ? 1 : 0);
                                    if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, local_115, local_116); }
                                    // V0 = S7 − 2 is computed on both arms so that the entry[i−2]
                                    // address can be formed after the join. Only the taken arm
                                    // replaces the mean with the larger stored entry[i+1].
                                    if(c.V0 == 0) {
                                        uint local_117 = c.S7;
                                        c.V0 = c.S7 - 2;
                                        if(Pgxp.CpuTracking) { PgxpCpu.Addi(2, 23, -2, c.V0, local_117); }
                                    } else {
                                        uint local_118 = c.S7;
                                        c.V0 = c.S7 - 2;
                                        if(Pgxp.CpuTracking) { PgxpCpu.Addi(2, 23, -2, c.V0, local_118); }
                                        c.V1 = c.A0;
                                        if(Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                                    }
                                    uint local_119 = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, local_119); }
                                    uint local_120 = c.S2;
                                    uint local_121 = c.V0;
                                    c.V0 = local_120 + local_121;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, local_120, local_121); }
                                    // Entry[i+1] is written before the lower side is handled. The
                                    // lower side reads only entry[i] and entry[i−2], so this write
                                    // does not change its result.
                                    memory.WriteU32((c.A1 + 536), c.V1);
                                    if(Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1 + 536, c.V1); }
                                    // Entry[i] is reloaded from memory because V1 now holds
                                    // entry[i+1]'s new value. The lower neighbour's mean uses
                                    // entry[i] and entry[i−2].
                                    c.V1 = memory.ReadU32((c.A2 + 536));
                                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 536, c.V1); }
                                    c.V0 = memory.ReadU32((c.V0 + 536));
                                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 536, c.V0); }
                                    uint local_122 = c.V1;
                                    uint local_123 = c.V0;
                                    c.V1 = local_122 + local_123;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, local_122, local_123); }
                                    uint local_124 = c.V1;
                                    c.V0 = c.V1 >> 31;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 31, c.V0, local_124); }
                                    uint local_125 = c.V1;
                                    uint local_126 = c.V0;
                                    c.V1 = local_125 + local_126;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, local_125, local_126); }
                                    // A1 now addresses entry[i−1]. For i = 3 with entry[3] = 100,
                                    // entry[1] = 10 and entry[2] = 20, the mean (100 + 10) / 2 =
                                    // 55 exceeds 20, so entry[2] becomes 55.
                                    uint local_127 = c.S7;
                                    c.V0 = c.S7 - 1;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Addi(2, 23, -1, c.V0, local_127); }
                                    uint local_128 = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, local_128); }
                                    uint local_129 = c.S2;
                                    uint local_130 = c.V0;
                                    c.A1 = local_129 + local_130;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Add(5, 18, 2, c.A1, local_129, local_130); }
                                    c.A0 = memory.ReadU32((c.A1 + 536));
                                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1 + 536, c.A0); }
                                    // The sum is halved toward zero before the comparison, and the
                                    // larger of the mean and the stored entry[i−1] is written
                                    // back.
                                    uint local_131 = c.V1;
                                    c.V1 = (uint)(((int)c.V1) >> 1);
                                    if(Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 1, c.V1, local_131); }
                                    uint local_132 = c.V1;
                                    uint local_133 = c.A0;
                                    c.V0 = (uint)((int)local_132 < (int)local_133 ? 1 : 0);
                                    if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, local_132, local_133); }
                                    if(c.V0 != 0) {
                                        c.V1 = c.A0;
                                        if(Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                                    }
                                    memory.WriteU32((c.A1 + 536), c.V1);
                                    if(Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1 + 536, c.V1); }
                                } else {
                                    // Index 7's ring neighbours are 0 and 6. Entry[0] is raised
                                    // toward the mean of entry[7] and entry[1], and entry[6]
                                    // toward the mean of entry[5] and entry[7].
                                    uint local_85 = c.S7;
                                    c.V0 = c.S7 + 2;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Addi(2, 23, 2, c.V0, local_85); }
                                    // Entry[7] (offset 564) plus entry[1] (offset 540) is halved
                                    // toward zero and compared with entry[0] (offset 536). The
                                    // larger value is written to offset 536.
                                    c.V0 = memory.ReadU32((c.S2 + 564));
                                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 564, c.V0); }
                                    c.V1 = memory.ReadU32((c.S2 + 540));
                                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 540, c.V1); }
                                    uint local_86 = c.V0;
                                    uint local_87 = c.V1;
                                    c.V0 = local_86 + local_87;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_86, local_87); }
                                    uint local_88 = c.V0;
                                    c.V1 = c.V0 >> 31;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, local_88); }
                                    uint local_89 = c.V0;
                                    uint local_90 = c.V1;
                                    c.V0 = local_89 + local_90;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_89, local_90); }
                                    uint local_91 = c.V0;
                                    c.V0 = (uint)(((int)c.V0) >> 1);
                                    if(Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, local_91); }
                                    c.V1 = memory.ReadU32((c.S2 + 536));
                                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 536, c.V1); }
                                    c.A0 = c.V0;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                                    uint local_92 = c.A0;
                                    uint local_93 = c.V1;
                                    c.V0 = (uint)((int)local_92 < (int)local_93 ? 1 : 0);
                                    if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, local_92, local_93); }
                                    if(c.V0 != 0) {
                                        c.A0 = c.V1;
                                        if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
                                    }
                                    // V0 and V1 take entry[5] and entry[7] before the entry[0]
                                    // store, and A0 takes entry[6]. The mean of entry[5] and
                                    // entry[7] replaces entry[6] only if it is larger.
                                    c.V0 = memory.ReadU32((c.S2 + 556));
                                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 556, c.V0); }
                                    c.V1 = memory.ReadU32((c.S2 + 564));
                                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 564, c.V1); }
                                    memory.WriteU32((c.S2 + 536), c.A0);
                                    if(Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S2 + 536, c.A0); }
                                    c.A0 = memory.ReadU32((c.S2 + 560));
                                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 560, c.A0); }
                                    uint local_94 = c.V0;
                                    uint local_95 = c.V1;
                                    c.V0 = local_94 + local_95;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_94, local_95); }
                                    uint local_96 = c.V0;
                                    c.V1 = c.V0 >> 31;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, local_96); }
                                    uint local_97 = c.V0;
                                    uint local_98 = c.V1;
                                    c.V0 = local_97 + local_98;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_97, local_98); }
                                    uint local_99 = c.V0;
                                    c.V1 = (uint)(((int)c.V0) >> 1);
                                    if(Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 1, c.V1, local_99); }
                                    uint local_100 = c.V1;
                                    uint local_101 = c.A0;
                                    c.V0 = (uint)((int)local_100 < (int)local_101 ? 1 : 0);
                                    if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, local_100, local_101); }
                                    if(c.V0 != 0) {
                                        c.V1 = c.A0;
                                        if(Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                                    }
                                    memory.WriteU32((c.S2 + 560), c.V1);
                                    if(Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 560, c.V1); }
                                }
                            } else {
                                // Index 6: entry[5] is raised toward the mean of entry[4] and
                                // entry[6]. Entry[7] is left to the shared block after
                                // updateLastZone is set, using the entry[0] and entry[6] values
                                // loaded into V0 and V1 here.
                                c.V0 = 7;
                                if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                c.V0 = memory.ReadU32((c.S2 + 552));
                                if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 552, c.V0); }
                                c.V1 = memory.ReadU32((c.S2 + 560));
                                if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 560, c.V1); }
                                uint local_68 = c.V0;
                                uint local_69 = c.V1;
                                c.V0 = local_68 + local_69;
                                if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_68, local_69); }
                                uint local_70 = c.V0;
                                c.V1 = c.V0 >> 31;
                                if(Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, local_70); }
                                uint local_71 = c.V0;
                                uint local_72 = c.V1;
                                c.V0 = local_71 + local_72;
                                if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_71, local_72); }
                                uint local_73 = c.V0;
                                c.V0 = (uint)(((int)c.V0) >> 1);
                                if(Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, local_73); }
                                c.V1 = memory.ReadU32((c.S2 + 556));
                                if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 556, c.V1); }
                                c.A0 = c.V0;
                                if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                                uint local_74 = c.A0;
                                uint local_75 = c.V1;
                                c.V0 = (uint)((int)local_74 < (int)local_75 ? 1 : 0);
                                if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, local_74, local_75); }
                                if(c.V0 != 0) {
                                    c.A0 = c.V1;
                                    if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
                                }
                                c.V0 = memory.ReadU32((c.S2 + 536));
                                if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 536, c.V0); }
                                c.V1 = memory.ReadU32((c.S2 + 560));
                                if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 560, c.V1); }
                                memory.WriteU32((c.S2 + 556), c.A0);
                                if(Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S2 + 556, c.A0); }
                                updateLastZone = true;
                            }
                        } else {
                            // Index 1: entry[0] is raised toward the mean of entry[7] and
                            // entry[1], wrapping below index 0. Entry[2] is raised toward the mean
                            // of entry[1] and entry[3].
                            c.V0 = 6;
                            if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            c.V0 = memory.ReadU32((c.S2 + 564));
                            if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 564, c.V0); }
                            c.V1 = memory.ReadU32((c.S2 + 540));
                            if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 540, c.V1); }
                            uint local_52 = c.V0;
                            uint local_53 = c.V1;
                            c.V0 = local_52 + local_53;
                            if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_52, local_53); }
                            uint local_54 = c.V0;
                            c.V1 = c.V0 >> 31;
                            if(Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, local_54); }
                            uint local_55 = c.V0;
                            uint local_56 = c.V1;
                            c.V0 = local_55 + local_56;
                            if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_55, local_56); }
                            uint local_57 = c.V0;
                            c.V0 = (uint)(((int)c.V0) >> 1);
                            if(Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, local_57); }
                            c.V1 = memory.ReadU32((c.S2 + 536));
                            if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 536, c.V1); }
                            c.A0 = c.V0;
                            if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                            uint local_58 = c.A0;
                            uint local_59 = c.V1;
                            c.V0 = (uint)((int)local_58 < (int)local_59 ? 1 : 0);
                            if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, local_58, local_59); }
                            if(c.V0 != 0) {
                                c.A0 = c.V1;
                                if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
                            }
                            // Entry[1] and entry[3] are loaded around the entry[0] store. The new
                            // entry[0] is not used by the entry[2] step.
                            c.V0 = memory.ReadU32((c.S2 + 540));
                            if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 540, c.V0); }
                            c.V1 = memory.ReadU32((c.S2 + 548));
                            if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 548, c.V1); }
                            memory.WriteU32((c.S2 + 536), c.A0);
                            if(Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S2 + 536, c.A0); }
                            c.A0 = memory.ReadU32((c.S2 + 544));
                            if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 544, c.A0); }
                            uint local_60 = c.V0;
                            uint local_61 = c.V1;
                            c.V0 = local_60 + local_61;
                            if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_60, local_61); }
                            uint local_62 = c.V0;
                            c.V1 = c.V0 >> 31;
                            if(Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, local_62); }
                            uint local_63 = c.V0;
                            uint local_64 = c.V1;
                            c.V0 = local_63 + local_64;
                            if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_63, local_64); }
                            uint local_65 = c.V0;
                            c.V1 = (uint)(((int)c.V0) >> 1);
                            if(Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 1, c.V1, local_65); }
                            uint local_66 = c.V1;
                            uint local_67 = c.A0;
                            c.V0 = (uint)((int)local_66 < (int)local_67 ? 1 : 0);
                            if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, local_66, local_67); }
                            if(c.V0 != 0) {
                                c.V1 = c.A0;
                                if(Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                            }
                            memory.WriteU32((c.S2 + 544), c.V1);
                            if(Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 544, c.V1); }
                        }
                    } else {
                        // Index 0: entry[1] is raised toward the mean of entry[0] and entry[2].
                        // Entry[7], the neighbour across the wrap, is left to the shared block,
                        // with entry[0] and entry[6] loaded into V0 and V1.
                        c.V0 = 1;
                        if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.V0 = memory.ReadU32((c.S2 + 536));
                        if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 536, c.V0); }
                        c.V1 = memory.ReadU32((c.S2 + 544));
                        if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 544, c.V1); }
                        uint local_44 = c.V0;
                        uint local_45 = c.V1;
                        c.V0 = local_44 + local_45;
                        if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_44, local_45); }
                        uint local_46 = c.V0;
                        c.V1 = c.V0 >> 31;
                        if(Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, local_46); }
                        uint local_47 = c.V0;
                        uint local_48 = c.V1;
                        c.V0 = local_47 + local_48;
                        if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_47, local_48); }
                        uint local_49 = c.V0;
                        c.V0 = (uint)(((int)c.V0) >> 1);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, local_49); }
                        c.V1 = memory.ReadU32((c.S2 + 540));
                        if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 540, c.V1); }
                        c.A0 = c.V0;
                        if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                        uint local_50 = c.A0;
                        uint local_51 = c.V1;
                        c.V0 = (uint)((int)local_50 < (int)local_51 ? 1 : 0);
                        if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, local_50, local_51); }
                        if(c.V0 != 0) {
                            c.A0 = c.V1;
                            if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
                        }
                        c.V0 = memory.ReadU32((c.S2 + 536));
                        if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 536, c.V0); }
                        c.V1 = memory.ReadU32((c.S2 + 560));
                        if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 560, c.V1); }
                        memory.WriteU32((c.S2 + 540), c.A0);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S2 + 540, c.A0); }
                        updateLastZone = true;
                    }
                    // Shared tail for indices 6 and 0: entry[7] becomes the larger of its stored
                    // value and the mean of V0 and V1, which are entry[0] and entry[6]. With
                    // entry[0] = 80, entry[6] = 40 and entry[7] = 50, entry[7] becomes 60.
                    if(updateLastZone) {
                        c.A0 = memory.ReadU32((c.S2 + 564));
                        if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 564, c.A0); }
                        uint local_76 = c.V0;
                        uint local_77 = c.V1;
                        c.V0 = local_76 + local_77;
                        if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_76, local_77); }
                        uint local_78 = c.V0;
                        c.V1 = c.V0 >> 31;
                        if(Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, local_78); }
                        uint local_79 = c.V0;
                        uint local_80 = c.V1;
                        c.V0 = local_79 + local_80;
                        if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_79, local_80); }
                        uint local_81 = c.V0;
                        c.V1 = (uint)(((int)c.V0) >> 1);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 1, c.V1, local_81); }
                        uint local_82 = c.V1;
                        uint local_83 = c.A0;
                        c.V0 = (uint)((int)local_82 < (int)local_83 ? 1 : 0);
                        if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, local_82, local_83); }
                        if(c.V0 != 0) {
                            c.V1 = c.A0;
                            if(Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                        }
                        memory.WriteU32((c.S2 + 564), c.V1);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 564, c.V1); }
                    }
                }
            }
            // A zero mode ends the call here, skipping the whole vector stage. S6 receives 0x20000
            // on both arms because the nonzero arm uses it as a default magnitude.
            if(c.S1 == 0) {
                c.S6 = 0x20000;
                if(Pgxp.CpuTracking) { PgxpCpu.Lui(22, c.S6); }
            } else {
                c.S6 = 0x20000;
                if(Pgxp.CpuTracking) { PgxpCpu.Lui(22, c.S6); }
                // S5 starts at zero, and S4 and S6 at 0x20000. Paired with S3, these three
                // registers are passed to fixedmult for the 1060, 1064 and 1068 adjustments. The
                // signed comparison of the amount with 0x5a0000 then picks the small or the large
                // path.
                c.S5 = 0;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(21, 0, c.S5); }
                c.V0 = 0x5a0000;
                if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint local_134 = c.V0;
                uint local_135 = c.S0;
                c.V0 = (uint)((int)local_134 < (int)local_135 ? 1 : 0);
                if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 16, c.V0, local_134, local_135); }
                // Small path (amount at most 0x5a0000): only S3 is derived, as the amount divided
                // by 64 toward zero. S4 and S6 stay at 0x20000, S5 stays zero, and mode 2 does not
                // double anything here.
                if(c.V0 == 0) {
                    c.S4 = c.S6;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(20, 22, c.S4); }
                    c.A1 = c.S0;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                    // Negative amounts get 63 added before the shift so that the division rounds
                    // toward zero: -100 becomes -37, then -1. On that arm the first shift's result
                    // is replaced by the second.
                    if((int)c.A1 >= 0) {
                        uint local_229 = c.A1;
                        c.S3 = (uint)(((int)c.A1) >> 6);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sra(19, 5, 6, c.S3, local_229); }
                    } else {
                        uint local_230 = c.A1;
                        c.S3 = (uint)(((int)c.A1) >> 6);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sra(19, 5, 6, c.S3, local_230); }
                        uint local_231 = c.A1;
                        c.A1 = local_231 + 63;
                        if(Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 63, c.A1, local_231); }
                        uint local_232 = c.A1;
                        c.S3 = (uint)(((int)c.A1) >> 6);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sra(19, 5, 6, c.S3, local_232); }
                    }
                    // S3 is capped from above at 0x8000. An amount of 0x300000 gives 0xC000, which
                    // is cut to 0x8000; 0x100000 gives 0x4000, which is kept.
                    uint local_233 = 0;
                    c.V0 = 0x8000;
                    if(Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 0x8000, c.V0, local_233); }
                    uint local_234 = c.V0;
                    uint local_235 = c.S3;
                    c.V0 = (uint)((int)local_234 < (int)local_235 ? 1 : 0);
                    if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 19, c.V0, local_234, local_235); }
                    if(c.V0 != 0) {
                        uint local_236 = 0;
                        c.S3 = 0x8000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Ori(19, 0, 0x8000, c.S3, local_236); }
                    }
                } else {
                    // Large path (amount above 0x5a0000): S0 becomes the amount divided by 4
                    // toward zero. A1 keeps the undivided value, whose sign bit the
                    // divide-by-three step uses.
                    c.S4 = c.S6;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(20, 22, c.S4); }
                    if((int)c.S0 >= 0) {
                        c.A1 = c.S0;
                        if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                    } else {
                        c.A1 = c.S0;
                        if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                        uint local_136 = c.S0;
                        c.A1 = local_136 + 3;
                        if(Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, 3, c.A1, local_136); }
                    }
                    uint local_137 = c.A1;
                    c.S0 = (uint)(((int)c.A1) >> 2);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sra(16, 5, 2, c.S0, local_137); }
                    // V1 = 0x1ffff is the threshold for the word at offset 392, which decides
                    // whether offset 164 is bumped.
                    c.V1 = 0x10000;
                    if(Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    uint local_138 = c.V1;
                    c.V1 = c.V1 | 0xffff;
                    if(Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 0xffff, c.V1, local_138); }
                    // The word at offset 392 is read now and compared only after the unconditional
                    // stores below.
                    c.A0 = memory.ReadU32((c.S2 + 392));
                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 392, c.A0); }
                    c.V0 = 1;
                    if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // On every large-amount call this path writes halfword 1 at offset 380, zero
                    // at offset 428 and 1 at offset 1932, whatever the offset-392 test decides.
                    memory.WriteU16((c.S2 + 380), (ushort)c.V0);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 380, c.V0); }
                    c.V0 = 1;
                    if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    memory.WriteU32((c.S2 + 428), 0);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 428, 0); }
                    uint local_139 = c.V1;
                    uint local_140 = c.A0;
                    c.V1 = (uint)((int)local_139 < (int)local_140 ? 1 : 0);
                    if(Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 4, c.V1, local_139, local_140); }
                    // The word at offset 164 grows by 0x10000 only when the word at offset 392 is
                    // at most 0x1ffff in signed terms. The store to 1932 is duplicated on both
                    // arms.
                    if(c.V1 != 0) {
                        memory.WriteU32((c.S2 + 1932), c.V0);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 1932, c.V0); }
                    } else {
                        memory.WriteU32((c.S2 + 1932), c.V0);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 1932, c.V0); }
                        // Offset 164 grows by exactly 0x10000 per qualifying call, using unchecked
                        // uint addition.
                        c.V0 = memory.ReadU32((c.S2 + 164));
                        if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 164, c.V0); }
                        c.V1 = 0x10000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        uint local_141 = c.V0;
                        uint local_142 = c.V1;
                        c.V0 = local_141 + local_142;
                        if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_141, local_142); }
                        memory.WriteU32((c.S2 + 164), c.V0);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 164, c.V0); }
                    }
                    // Multiplying by 0x55555556, keeping the high word and subtracting the sign
                    // divides S0 by 3 toward zero without a divide. For S0 = 300 the 64-bit
                    // product is 429,496,729,800, whose high word is 100.
                    c.V0 = 0x55550000;
                    if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint local_143 = c.V0;
                    c.V0 = c.V0 | 0x5556;
                    if(Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 0x5556, c.V0, local_143); }
                    uint local_144 = c.S0;
                    uint local_145 = c.V0;
                    long local_146 = (long)(int)local_144 * (long)(int)local_145;
                    c.LO = (uint)local_146;
                    c.HI = (uint)(local_146 >> 32);
                    if(Pgxp.CpuTracking) { PgxpCpu.Mult(16, 2, c.HI, c.LO, local_144, local_145, true); }
                    c.A0 = 0xc0000;
                    if(Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    uint local_147 = c.A1;
                    // The sign is taken from A1, the value before the shift by 2. On this path the
                    // amount exceeds 0x5a0000, so that sign is 0.
                    c.V0 = (uint)(((int)c.A1) >> 31);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sra(2, 5, 31, c.V0, local_147); }
                    c.V1 = memory.ReadU32((c.S2 + 176));
                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 176, c.V1); }
                    // Mfhi takes only the high word of the product; the low word left in LO is not
                    // read before the next multiplication replaces it.
                    c.T3 = c.HI;
                    if(Pgxp.CpuTracking) { PgxpCpu.Mfhi(11, c.T3, c.HI); }
                    uint local_148 = c.T3;
                    uint local_149 = c.V0;
                    c.V0 = local_148 - local_149;
                    if(Pgxp.CpuTracking) { PgxpCpu.Sub(2, 11, 2, c.V0, local_148, local_149); }
                    uint local_150 = c.V1;
                    uint local_151 = c.V0;
                    // Adds a third of the quartered amount to the word at offset 176, then caps
                    // the sum at 0xc0000 from above. An amount of 0x600000 gives a quarter of
                    // 0x180000 and a third of 0x80000; starting from 0x50000, the sum 0xd0000 is
                    // cut to 0xc0000.
                    c.V1 = local_150 + local_151;
                    if(Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, local_150, local_151); }
                    // A0 was preloaded with the 0xc0000 cap and V0 copies it for the compare. A0
                    // is replaced by the sum only when the sum does not exceed the cap.
                    c.V0 = c.A0;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
                    uint local_152 = c.V0;
                    uint local_153 = c.V1;
                    c.V0 = (uint)((int)local_152 < (int)local_153 ? 1 : 0);
                    if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, local_152, local_153); }
                    if(c.V0 == 0) {
                        c.A0 = c.V1;
                        if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
                    }
                    memory.WriteU32((c.S2 + 176), c.A0);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S2 + 176, c.A0); }
                    // S3 becomes the quartered amount divided by 32 toward zero, adding 31 first
                    // when it is negative. A quarter of 0x180000 gives 0xC000.
                    if((int)c.S0 >= 0) {
                        c.A0 = c.S0;
                        if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    } else {
                        c.A0 = c.S0;
                        if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        uint local_154 = c.S0;
                        c.A0 = local_154 + 31;
                        if(Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 31, c.A0, local_154); }
                    }
                    uint local_155 = c.A0;
                    c.S3 = (uint)(((int)c.A0) >> 5);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sra(19, 4, 5, c.S3, local_155); }
                    // Ori with a zero source loads 0x9999 as a plain constant, and S3 is capped at
                    // it, so the 0xC000 from the example becomes 0x9999.
                    uint local_156 = 0;
                    c.V0 = 0x9999;
                    if(Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 0x9999, c.V0, local_156); }
                    uint local_157 = c.V0;
                    uint local_158 = c.S3;
                    c.V0 = (uint)((int)local_157 < (int)local_158 ? 1 : 0);
                    if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 19, c.V0, local_157, local_158); }
                    if(c.V0 != 0) {
                        uint local_159 = 0;
                        c.S3 = 0x9999;
                        if(Pgxp.CpuTracking) { PgxpCpu.Ori(19, 0, 0x9999, c.S3, local_159); }
                    }
                    // The address object + 8 is passed to BWorldSm_TunnelFlagSm in A0, and its V0
                    // result picks whether a tighter cap applies to offset 176.
                    uint local_160 = c.S2;
                    c.A0 = c.S2 + 8;
                    if(Pgxp.CpuTracking) { PgxpCpu.Addi(4, 18, 8, c.A0, local_160); }
                    c.RA = 0x8009fe04;
                    if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    BWorldSm_TunnelFlagSm__FP12BWorldSm_Pos(c, m);
                    // Both arms load V1 = 0x90000 and V0 = 0x140000, so the quarter comparison
                    // after the join finds its constant in V0 whichever way the tunnel test went.
                    if(c.V0 == 0) {
                        c.V1 = 0x90000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        c.V0 = 0x140000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    } else {
                        c.V1 = 0x90000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        // Offset 176 is read again after the 0xc0000 cap was stored, so the
                        // 0x90000 cap applies to the already-capped value: 0xc0000 becomes
                        // 0x90000, while 0x70000 stays. The value is never raised here.
                        c.V0 = memory.ReadU32((c.S2 + 176));
                        if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 176, c.V0); }
                        uint local_161 = c.V1;
                        uint local_162 = c.V0;
                        c.V0 = (uint)((int)local_161 < (int)local_162 ? 1 : 0);
                        if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, local_161, local_162); }
                        if(c.V0 == 0) {
                            c.V0 = 0x140000;
                            if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        } else {
                            c.V0 = 0x140000;
                            if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            memory.WriteU32((c.S2 + 176), c.V1);
                            if(Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 176, c.V1); }
                            c.V0 = 0x140000;
                            if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        }
                    }
                    // When the quarter exceeds 0x140000, four values are drawn from a
                    // multiplicative sequence to set the magnitudes. Otherwise the defaults stay,
                    // and V0 is set to 2 for the mode test.
                    uint local_163 = c.V0;
                    uint local_164 = c.S0;
                    c.V0 = (uint)((int)local_163 < (int)local_164 ? 1 : 0);
                    if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 16, c.V0, local_163, local_164); }
                    if(c.V0 == 0) {
                        c.A2 = 0xff0000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                        c.V0 = 2;
                        if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    } else {
                        c.A2 = 0xff0000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                        c.V1 = 0x80140000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        // Loads the sequence state, which is the global word at base − 7212, and
                        // the multiplier, the global word at base − 7204. Both are reached through
                        // the upper-half constant held in V1 and A0.
                        c.V1 = memory.ReadU32((c.V1 - 7212));
                        if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 7212, c.V1); }
                        c.A0 = 0x80140000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        c.A0 = memory.ReadU32((c.A0 - 7204));
                        if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 7204, c.A0); }
                        uint local_165 = c.V1;
                        uint local_166 = c.A0;
                        // Each step multiplies the current 16-bit state by the multiplier and
                        // keeps the low 32 bits. Those bits are stored at base − 7208, their low
                        // 16 bits become the next state at base − 7212, and bits 8–23 form the
                        // step's output, 0 to 0xffff. LO holds only the latest product, so each
                        // Mflo follows its own Mult.
                        long local_167 = (long)(int)local_165 * (long)(int)local_166;
                        c.LO = (uint)local_167;
                        c.HI = (uint)(local_167 >> 32);
                        if(Pgxp.CpuTracking) { PgxpCpu.Mult(3, 4, c.HI, c.LO, local_165, local_166, true); }
                        c.V1 = c.LO;
                        if(Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
                        uint local_168 = c.V1;
                        // T0 is the state after the first step and is the input to the second
                        // multiplication.
                        c.T0 = c.V1 & 0xffff;
                        if(Pgxp.CpuTracking) { PgxpCpu.Andi(8, 3, 0xffff, c.T0, local_168); }
                        uint local_169 = c.T0;
                        uint local_170 = c.A0;
                        long local_171 = (long)(int)local_169 * (long)(int)local_170;
                        c.LO = (uint)local_171;
                        c.HI = (uint)(local_171 >> 32);
                        if(Pgxp.CpuTracking) { PgxpCpu.Mult(8, 4, c.HI, c.LO, local_169, local_170, true); }
                        c.A1 = c.LO;
                        if(Pgxp.CpuTracking) { PgxpCpu.Mflo(5, c.A1, c.LO); }
                        uint local_172 = c.A1;
                        c.T1 = c.A1 & 0xffff;
                        if(Pgxp.CpuTracking) { PgxpCpu.Andi(9, 5, 0xffff, c.T1, local_172); }
                        uint local_173 = c.T1;
                        uint local_174 = c.A0;
                        long local_175 = (long)(int)local_173 * (long)(int)local_174;
                        c.LO = (uint)local_175;
                        c.HI = (uint)(local_175 >> 32);
                        if(Pgxp.CpuTracking) { PgxpCpu.Mult(9, 4, c.HI, c.LO, local_173, local_174, true); }
                        // The Lui left 0xff0000 and this Or adds 0xff00, so A2 becomes 0xffff00,
                        // the mask for bits 8–23 of each product.
                        uint local_176 = c.A2;
                        c.A2 = c.A2 | 0xff00;
                        if(Pgxp.CpuTracking) { PgxpCpu.Ori(6, 6, 0xff00, c.A2, local_176); }
                        uint local_177 = c.V1;
                        uint local_178 = c.A2;
                        c.V0 = local_177 & local_178;
                        if(Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 6, c.V0, local_177, local_178); }
                        // T2 is the first output, bits 8–23 of the first product, and later
                        // determines S6.
                        uint local_179 = c.V0;
                        c.T2 = c.V0 >> 8;
                        if(Pgxp.CpuTracking) { PgxpCpu.Srl(10, 2, 8, c.T2, local_179); }
                        c.At = 0x80140000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        // The full product and the new 16-bit state are written back after every
                        // step, so the shared state advances four steps per call on this path.
                        memory.WriteU32((c.At - 7208), c.V1);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At - 7208, c.V1); }
                        c.At = 0x80140000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        memory.WriteU32((c.At - 7212), c.T0);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.At - 7212, c.T0); }
                        // A3 takes the third product. Its multiplication was issued before the
                        // second output was extracted, which works because the second product was
                        // already copied into A1.
                        c.A3 = c.LO;
                        if(Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
                        uint local_180 = c.A1;
                        uint local_181 = c.A2;
                        c.V0 = local_180 & local_181;
                        if(Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 5, 6, c.V0, local_180, local_181); }
                        uint local_182 = c.A3;
                        c.T0 = c.A3 & 0xffff;
                        if(Pgxp.CpuTracking) { PgxpCpu.Andi(8, 7, 0xffff, c.T0, local_182); }
                        uint local_183 = c.T0;
                        uint local_184 = c.A0;
                        long local_185 = (long)(int)local_183 * (long)(int)local_184;
                        c.LO = (uint)local_185;
                        c.HI = (uint)(local_185 >> 32);
                        if(Pgxp.CpuTracking) { PgxpCpu.Mult(8, 4, c.HI, c.LO, local_183, local_184, true); }
                        // S5 = 3 × the second output, built as (x << 1) + x. An output of 0x1000
                        // gives 0x3000, and the range is 0 to 0x2fffd.
                        uint local_186 = c.V0;
                        c.V0 = c.V0 >> 8;
                        if(Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 8, c.V0, local_186); }
                        uint local_187 = c.V0;
                        c.V1 = c.V0 << 1;
                        if(Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, local_187); }
                        uint local_188 = c.V1;
                        uint local_189 = c.V0;
                        c.S5 = local_188 + local_189;
                        if(Pgxp.CpuTracking) { PgxpCpu.Add(21, 3, 2, c.S5, local_188, local_189); }
                        c.At = 0x80140000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        // Each step's stores overwrite the previous step's, so only the fourth
                        // step's product and state remain in the globals when the call returns.
                        memory.WriteU32((c.At - 7208), c.A1);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.At - 7208, c.A1); }
                        c.At = 0x80140000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        memory.WriteU32((c.At - 7212), c.T1);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.At - 7212, c.T1); }
                        // S4 = 3 × the third output, built the same way as S5.
                        uint local_190 = c.A3;
                        uint local_191 = c.A2;
                        c.V0 = local_190 & local_191;
                        if(Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 7, 6, c.V0, local_190, local_191); }
                        uint local_192 = c.V0;
                        c.V0 = c.V0 >> 8;
                        if(Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 8, c.V0, local_192); }
                        uint local_193 = c.V0;
                        c.V1 = c.V0 << 1;
                        if(Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, local_193); }
                        uint local_194 = c.V1;
                        uint local_195 = c.V0;
                        c.S4 = local_194 + local_195;
                        if(Pgxp.CpuTracking) { PgxpCpu.Add(20, 3, 2, c.S4, local_194, local_195); }
                        c.At = 0x80140000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        memory.WriteU32((c.At - 7208), c.A3);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.At - 7208, c.A3); }
                        c.At = 0x80140000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        memory.WriteU32((c.At - 7212), c.T0);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.At - 7212, c.T0); }
                        // The fourth product supplies only a flag. A0 becomes 1 when bits 8–23 are
                        // below 0x3333, which covers 13107 of the 65536 possible outputs.
                        c.A0 = c.LO;
                        if(Pgxp.CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
                        uint local_196 = c.A0;
                        c.V0 = c.A0 & 0xffff;
                        if(Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 0xffff, c.V0, local_196); }
                        c.At = 0x80140000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        memory.WriteU32((c.At - 7208), c.A0);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.At - 7208, c.A0); }
                        uint local_197 = c.A0;
                        uint local_198 = c.A2;
                        c.A0 = local_197 & local_198;
                        if(Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 6, c.A0, local_197, local_198); }
                        uint local_199 = c.A0;
                        c.A0 = c.A0 >> 8;
                        if(Pgxp.CpuTracking) { PgxpCpu.Srl(4, 4, 8, c.A0, local_199); }
                        // Sltiu compares unsigned, so the 16-bit output is tested directly against
                        // 0x3333.
                        uint local_200 = c.A0;
                        c.A0 = (uint)(c.A0 < 0x3333 ? 1u : 0u);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sltiu(4, 4, 0x3333, c.A0, local_200); }
                        c.At = 0x80140000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        memory.WriteU32((c.At - 7212), c.V0);
                        if(Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 7212, c.V0); }
                        // S6 = 4 × the first output on both arms. When the flag is set, S3 is also
                        // negated; S3 is the first fixedmult argument of every 1060–1068
                        // adjustment.
                        if(c.A0 == 0) {
                            uint local_201 = c.T2;
                            c.S6 = c.T2 << 2;
                            if(Pgxp.CpuTracking) { PgxpCpu.Sll(22, 10, 2, c.S6, local_201); }
                        } else {
                            uint local_202 = c.T2;
                            c.S6 = c.T2 << 2;
                            if(Pgxp.CpuTracking) { PgxpCpu.Sll(22, 10, 2, c.S6, local_202); }
                            uint local_203 = 0;
                            uint local_204 = c.S3;
                            c.S3 = local_203 - local_204;
                            if(Pgxp.CpuTracking) { PgxpCpu.Sub(19, 0, 19, c.S3, local_203, local_204); }
                        }
                        // If S6 + S5 + S4 exceeds 0x3ffff, the magnitudes are kept as drawn;
                        // otherwise each one that is not above 0xffff is doubled separately.
                        c.V1 = 0x30000;
                        if(Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        uint local_205 = c.V1;
                        c.V1 = c.V1 | 0xffff;
                        if(Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 0xffff, c.V1, local_205); }
                        // The sum uses the magnitudes before any doubling. S6 can reach 0x3fffc
                        // and S5 and S4 0x2fffd each, so this test alone decides whether doubling
                        // is tried at all.
                        uint local_206 = c.S6;
                        uint local_207 = c.S5;
                        c.V0 = local_206 + local_207;
                        if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 22, 21, c.V0, local_206, local_207); }
                        uint local_208 = c.V0;
                        uint local_209 = c.S4;
                        c.V0 = local_208 + local_209;
                        if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 20, c.V0, local_208, local_209); }
                        uint local_210 = c.V1;
                        uint local_211 = c.V0;
                        c.V1 = (uint)((int)local_210 < (int)local_211 ? 1 : 0);
                        if(Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, local_210, local_211); }
                        // When the sum exceeds 0x3ffff, V0 is set to 2 and nothing is doubled.
                        if(c.V1 != 0) {
                            c.V0 = 2;
                            if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        } else {
                            // Doubling is decided per component. First outputs of 0x1000, 0x1000
                            // and 0x2000 give S6 = 0x4000, S5 = 0x3000 and S4 = 0x6000. Their sum,
                            // 0xD000, is within 0x3ffff and each is at most 0xffff, so they become
                            // 0x8000, 0x6000 and 0xC000.
                            c.V0 = 2;
                            if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            uint local_212 = 0;
                            c.V1 = 0xffff;
                            if(Pgxp.CpuTracking) { PgxpCpu.Ori(3, 0, 0xffff, c.V1, local_212); }
                            uint local_213 = c.V1;
                            uint local_214 = c.S6;
                            c.V0 = (uint)((int)local_213 < (int)local_214 ? 1 : 0);
                            if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 22, c.V0, local_213, local_214); }
                            if(c.V0 != 0) {
                                uint local_215 = c.V1;
                                uint local_216 = c.S5;
                                c.V0 = (uint)((int)local_215 < (int)local_216 ? 1 : 0);
                                if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 21, c.V0, local_215, local_216); }
                            } else {
                                uint local_217 = c.V1;
                                uint local_218 = c.S5;
                                c.V0 = (uint)((int)local_217 < (int)local_218 ? 1 : 0);
                                if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 21, c.V0, local_217, local_218); }
                                // S6 is rebuilt as 8 × the first output, which equals doubling the
                                // earlier 4 × value.
                                uint local_219 = c.T2;
                                c.S6 = c.T2 << 3;
                                if(Pgxp.CpuTracking) { PgxpCpu.Sll(22, 10, 3, c.S6, local_219); }
                            }
                            if(c.V0 != 0) {
                                uint local_220 = c.V1;
                                uint local_221 = c.S4;
                                c.V0 = (uint)((int)local_220 < (int)local_221 ? 1 : 0);
                                if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 20, c.V0, local_220, local_221); }
                            } else {
                                uint local_222 = c.V1;
                                uint local_223 = c.S4;
                                c.V0 = (uint)((int)local_222 < (int)local_223 ? 1 : 0);
                                if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 20, c.V0, local_222, local_223); }
                                // S5 doubles only when it is at most 0xffff. The comparison for S4
                                // is computed before the shift, on both arms.
                                uint local_224 = c.S5;
                                c.S5 = c.S5 << 1;
                                if(Pgxp.CpuTracking) { PgxpCpu.Sll(21, 21, 1, c.S5, local_224); }
                            }
                            if(c.V0 != 0) {
                                c.V0 = 2;
                                if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            } else {
                                // V0 ends as 2 on every path into the mode check below.
                                c.V0 = 2;
                                if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                uint local_225 = c.S4;
                                c.S4 = c.S4 << 1;
                                if(Pgxp.CpuTracking) { PgxpCpu.Sll(20, 20, 1, c.S4, local_225); }
                                c.V0 = 2;
                                if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            }
                        }
                    }
                    // Mode 2 doubles all three magnitudes after any per-component doubling; with
                    // the example above they become 0x10000, 0xC000 and 0x18000. Any other nonzero
                    // mode keeps them as they are.
                    if(c.S1 == c.V0) {
                        uint local_226 = c.S6;
                        c.S6 = c.S6 << 1;
                        if(Pgxp.CpuTracking) { PgxpCpu.Sll(22, 22, 1, c.S6, local_226); }
                        uint local_227 = c.S5;
                        c.S5 = c.S5 << 1;
                        if(Pgxp.CpuTracking) { PgxpCpu.Sll(21, 21, 1, c.S5, local_227); }
                        uint local_228 = c.S4;
                        c.S4 = c.S4 << 1;
                        if(Pgxp.CpuTracking) { PgxpCpu.Sll(20, 20, 1, c.S4, local_228); }
                    }
                }
                // Offset 1060 receives the sum of fixedmult(276, 240), fixedmult(280, 244) and
                // fixedmult(284, 248), each term taking object words in A0 and A1 and returning in
                // V0. Partial sums wait in the saved registers S0 and S1 across the calls, and
                // each next call's arguments are loaded before the move.
                c.A0 = memory.ReadU32((c.S2 + 276));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 276, c.A0); }
                c.A1 = memory.ReadU32((c.S2 + 240));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 240, c.A1); }
                c.RA = 0x8009ffa0;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.A0 = memory.ReadU32((c.S2 + 280));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 280, c.A0); }
                c.A1 = memory.ReadU32((c.S2 + 244));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 244, c.A1); }
                // S0 keeps the first term. The move does not touch A0 and A1, which were already
                // loaded for the second term.
                c.S0 = c.V0;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                c.RA = 0x8009ffb0;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.A0 = memory.ReadU32((c.S2 + 284));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 284, c.A0); }
                c.A1 = memory.ReadU32((c.S2 + 248));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 248, c.A1); }
                c.S1 = c.V0;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                c.RA = 0x8009ffc0;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                // The third term is added after the first two. A0 and A1 are already loaded for
                // the next sum's first term, which reuses offset 276.
                uint local_237 = c.S0;
                uint local_238 = c.S1;
                c.S0 = local_237 + local_238;
                if(Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 17, c.S0, local_237, local_238); }
                c.A0 = memory.ReadU32((c.S2 + 276));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 276, c.A0); }
                c.A1 = memory.ReadU32((c.S2 + 252));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 252, c.A1); }
                uint local_239 = c.S0;
                uint local_240 = c.V0;
                c.S0 = local_239 + local_240;
                if(Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, local_239, local_240); }
                // The 1060 value is stored before the next sum starts and is read back after the
                // S7 branch below.
                memory.WriteU32((c.S2 + 1060), c.S0);
                if(Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S2 + 1060, c.S0); }
                // Offset 1064 gets the same three-term sum using the words at 252, 256 and 260.
                c.RA = 0x8009ffd8;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.A0 = memory.ReadU32((c.S2 + 280));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 280, c.A0); }
                c.A1 = memory.ReadU32((c.S2 + 256));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 256, c.A1); }
                c.S0 = c.V0;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                c.RA = 0x8009ffe8;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.A0 = memory.ReadU32((c.S2 + 284));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 284, c.A0); }
                c.A1 = memory.ReadU32((c.S2 + 260));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 260, c.A1); }
                c.S1 = c.V0;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                c.RA = 0x8009fff8;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                uint local_241 = c.S0;
                uint local_242 = c.S1;
                c.S0 = local_241 + local_242;
                if(Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 17, c.S0, local_241, local_242); }
                c.A0 = memory.ReadU32((c.S2 + 276));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 276, c.A0); }
                c.A1 = memory.ReadU32((c.S2 + 264));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 264, c.A1); }
                uint local_243 = c.S0;
                uint local_244 = c.V0;
                c.S0 = local_243 + local_244;
                if(Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, local_243, local_244); }
                memory.WriteU32((c.S2 + 1064), c.S0);
                if(Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S2 + 1064, c.S0); }
                // Offset 1068 gets the three-term sum using 264, 268 and 272. Its store is
                // duplicated in both arms below.
                c.RA = 0x800a0010;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.A0 = memory.ReadU32((c.S2 + 280));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 280, c.A0); }
                c.A1 = memory.ReadU32((c.S2 + 268));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 268, c.A1); }
                c.S0 = c.V0;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                c.RA = 0x800a0020;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.A0 = memory.ReadU32((c.S2 + 284));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 284, c.A0); }
                c.A1 = memory.ReadU32((c.S2 + 272));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 272, c.A1); }
                c.S1 = c.V0;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                c.RA = 0x800a0030;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                uint local_245 = c.S0;
                uint local_246 = c.S1;
                c.S0 = local_245 + local_246;
                if(Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 17, c.S0, local_245, local_246); }
                uint local_247 = c.S0;
                uint local_248 = c.V0;
                c.S0 = local_247 + local_248;
                if(Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, local_247, local_248); }
                // Unsigned S7 < 3 selects indices 0, 1 and 2, which subtract half of fixedmult(S3,
                // S6) from offset 1060. Every other index, negative ones included since they read
                // as large unsigned values, adds it instead.
                uint local_249 = c.S7;
                c.V0 = (uint)(c.S7 < 3 ? 1u : 0u);
                if(Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 23, 3, c.V0, local_249); }
                if(c.V0 == 0) {
                    memory.WriteU32((c.S2 + 1068), c.S0);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S2 + 1068, c.S0); }
                    // Both arms store 1068 and pass S3 and S6 to fixedmult. They differ only in
                    // whether the halved result is added to or subtracted from 1060.
                    c.A0 = c.S3;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                    c.A1 = c.S6;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 22, c.A1); }
                    c.RA = 0x800a0074;
                    if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    fixedmult(c, m);
                    // Halves the fixedmult result toward zero by adding the sign bit before the
                    // arithmetic shift: -7 gives -3 and 7 gives 3.
                    uint local_256 = c.V0;
                    c.V1 = c.V0 >> 31;
                    if(Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, local_256); }
                    uint local_257 = c.V1;
                    uint local_258 = c.V0;
                    c.V1 = local_257 + local_258;
                    if(Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, local_257, local_258); }
                    // The stored 1060 value is read back from memory because S0 now holds the 1068
                    // sum.
                    c.V0 = memory.ReadU32((c.S2 + 1060));
                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 1060, c.V0); }
                    uint local_259 = c.V1;
                    c.V1 = (uint)(((int)c.V1) >> 1);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 1, c.V1, local_259); }
                    uint local_260 = c.V0;
                    uint local_261 = c.V1;
                    c.V0 = local_260 + local_261;
                    if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_260, local_261); }
                } else {
                    memory.WriteU32((c.S2 + 1068), c.S0);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S2 + 1068, c.S0); }
                    c.A0 = c.S3;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                    c.A1 = c.S6;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 22, c.A1); }
                    c.RA = 0x800a0050;
                    if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    fixedmult(c, m);
                    uint local_250 = c.V0;
                    c.V1 = c.V0 >> 31;
                    if(Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, local_250); }
                    uint local_251 = c.V1;
                    uint local_252 = c.V0;
                    c.V1 = local_251 + local_252;
                    if(Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, local_251, local_252); }
                    c.V0 = memory.ReadU32((c.S2 + 1060));
                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 1060, c.V0); }
                    uint local_253 = c.V1;
                    c.V1 = (uint)(((int)c.V1) >> 1);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 1, c.V1, local_253); }
                    uint local_254 = c.V0;
                    uint local_255 = c.V1;
                    c.V0 = local_254 - local_255;
                    if(Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, local_254, local_255); }
                }
                // The adjusted 1060 value is written once, after the join.
                memory.WriteU32((c.S2 + 1060), c.V0);
                if(Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 1060, c.V0); }
                // S7 − 2 < 3 unsigned is true only for indices 2, 3 and 4. Those add half of
                // fixedmult(S3, S5) to offset 1064 and half of fixedmult(S3, S4) to offset 1068,
                // and all other indices subtract both. For S7 = 1 the difference wraps to
                // 0xFFFFFFFF and fails the test.
                uint local_262 = c.S7;
                c.V0 = c.S7 - 2;
                if(Pgxp.CpuTracking) { PgxpCpu.Addi(2, 23, -2, c.V0, local_262); }
                uint local_263 = c.V0;
                c.V0 = (uint)(c.V0 < 3 ? 1u : 0u);
                if(Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 3, c.V0, local_263); }
                if(c.V0 == 0) {
                    c.A0 = c.S3;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                    c.A1 = c.S5;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
                    c.RA = 0x800a00e8;
                    if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    fixedmult(c, m);
                    // The second call's arguments are set before the first result is used; moving
                    // them does not touch V0, which carries the first result until the next call.
                    c.A0 = c.S3;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                    c.A1 = c.S4;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
                    uint local_276 = c.V0;
                    c.V1 = c.V0 >> 31;
                    if(Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, local_276); }
                    uint local_277 = c.V1;
                    uint local_278 = c.V0;
                    c.V1 = local_277 + local_278;
                    if(Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, local_277, local_278); }
                    // Offset 1064 is read back, adjusted and written before the S4 term is
                    // computed.
                    c.V0 = memory.ReadU32((c.S2 + 1064));
                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 1064, c.V0); }
                    uint local_279 = c.V1;
                    c.V1 = (uint)(((int)c.V1) >> 1);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 1, c.V1, local_279); }
                    uint local_280 = c.V0;
                    uint local_281 = c.V1;
                    c.V0 = local_280 - local_281;
                    if(Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, local_280, local_281); }
                    // 1064 is stored before the second call because V0 will be replaced by that
                    // call's result. 1068 is stored after the join.
                    memory.WriteU32((c.S2 + 1064), c.V0);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 1064, c.V0); }
                    c.RA = 0x800a010c;
                    if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    fixedmult(c, m);
                    uint local_282 = c.V0;
                    c.V1 = c.V0 >> 31;
                    if(Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, local_282); }
                    uint local_283 = c.V1;
                    uint local_284 = c.V0;
                    c.V1 = local_283 + local_284;
                    if(Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, local_283, local_284); }
                    c.V0 = memory.ReadU32((c.S2 + 1068));
                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 1068, c.V0); }
                    uint local_285 = c.V1;
                    c.V1 = (uint)(((int)c.V1) >> 1);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 1, c.V1, local_285); }
                    uint local_286 = c.V0;
                    uint local_287 = c.V1;
                    c.V0 = local_286 - local_287;
                    if(Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, local_286, local_287); }
                } else {
                    // Indices 2–4 follow the same call sequence with additions instead of
                    // subtractions.
                    c.A0 = c.S3;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                    c.A1 = c.S5;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
                    c.RA = 0x800a00a4;
                    if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    fixedmult(c, m);
                    c.A0 = c.S3;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                    c.A1 = c.S4;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
                    uint local_264 = c.V0;
                    c.V1 = c.V0 >> 31;
                    if(Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, local_264); }
                    uint local_265 = c.V1;
                    uint local_266 = c.V0;
                    c.V1 = local_265 + local_266;
                    if(Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, local_265, local_266); }
                    c.V0 = memory.ReadU32((c.S2 + 1064));
                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 1064, c.V0); }
                    uint local_267 = c.V1;
                    c.V1 = (uint)(((int)c.V1) >> 1);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 1, c.V1, local_267); }
                    uint local_268 = c.V0;
                    uint local_269 = c.V1;
                    c.V0 = local_268 + local_269;
                    if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_268, local_269); }
                    memory.WriteU32((c.S2 + 1064), c.V0);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 1064, c.V0); }
                    c.RA = 0x800a00c8;
                    if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    fixedmult(c, m);
                    uint local_270 = c.V0;
                    c.V1 = c.V0 >> 31;
                    if(Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, local_270); }
                    uint local_271 = c.V1;
                    uint local_272 = c.V0;
                    c.V1 = local_271 + local_272;
                    if(Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, local_271, local_272); }
                    c.V0 = memory.ReadU32((c.S2 + 1068));
                    if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 1068, c.V0); }
                    uint local_273 = c.V1;
                    c.V1 = (uint)(((int)c.V1) >> 1);
                    if(Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 1, c.V1, local_273); }
                    uint local_274 = c.V0;
                    uint local_275 = c.V1;
                    c.V0 = local_274 + local_275;
                    if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, local_274, local_275); }
                }
                memory.WriteU32((c.S2 + 1068), c.V0);
                if(Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 1068, c.V0); }
                // transpose receives the matrix address object + 240 in A0 and the frame's scratch
                // area at SP+16 in A1. The nine words at SP+16 through SP+48 are read back
                // afterwards as three rows of three.
                uint local_288 = c.S2;
                c.A0 = c.S2 + 240;
                if(Pgxp.CpuTracking) { PgxpCpu.Addi(4, 18, 240, c.A0, local_288); }
                uint local_289 = c.SP;
                c.A1 = c.SP + 16;
                if(Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 16, c.A1, local_289); }
                c.RA = 0x800a0130;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                transpose(c, m);
                // Offset 276 becomes fixedmult(1060, SP+16) + fixedmult(1064, SP+20) +
                // fixedmult(1068, SP+24). The inputs were staged at 1060–1068, so overwriting 276
                // does not change the rows still to come.
                c.A0 = memory.ReadU32((c.S2 + 1060));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 1060, c.A0); }
                c.A1 = memory.ReadU32((c.SP + 16));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 16, c.A1); }
                c.RA = 0x800a0140;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.A0 = memory.ReadU32((c.S2 + 1064));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 1064, c.A0); }
                c.A1 = memory.ReadU32((c.SP + 20));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 20, c.A1); }
                c.S0 = c.V0;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                c.RA = 0x800a0150;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.A0 = memory.ReadU32((c.S2 + 1068));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 1068, c.A0); }
                c.A1 = memory.ReadU32((c.SP + 24));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 24, c.A1); }
                c.S1 = c.V0;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                c.RA = 0x800a0160;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                uint local_290 = c.S0;
                uint local_291 = c.S1;
                c.S0 = local_290 + local_291;
                if(Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 17, c.S0, local_290, local_291); }
                c.A0 = memory.ReadU32((c.S2 + 1060));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 1060, c.A0); }
                uint local_292 = c.S0;
                uint local_293 = c.V0;
                c.S0 = local_292 + local_293;
                if(Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, local_292, local_293); }
                memory.WriteU32((c.S2 + 276), c.S0);
                if(Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S2 + 276, c.S0); }
                // A0 still holds the 1060 word loaded before the store, so only A1 needs loading
                // for the second row's first term.
                c.A1 = memory.ReadU32((c.SP + 28));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 28, c.A1); }
                c.RA = 0x800a017c;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.A0 = memory.ReadU32((c.S2 + 1064));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 1064, c.A0); }
                c.A1 = memory.ReadU32((c.SP + 32));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 32, c.A1); }
                c.S0 = c.V0;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                c.RA = 0x800a018c;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.A0 = memory.ReadU32((c.S2 + 1068));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 1068, c.A0); }
                c.A1 = memory.ReadU32((c.SP + 36));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 36, c.A1); }
                c.S1 = c.V0;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                c.RA = 0x800a019c;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                uint local_294 = c.S0;
                uint local_295 = c.S1;
                c.S0 = local_294 + local_295;
                if(Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 17, c.S0, local_294, local_295); }
                c.A0 = memory.ReadU32((c.S2 + 1060));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 1060, c.A0); }
                uint local_296 = c.S0;
                uint local_297 = c.V0;
                c.S0 = local_296 + local_297;
                if(Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, local_296, local_297); }
                // Offset 280 comes from the second buffer row at SP+28, 32 and 36; offset 284
                // follows from the third row at SP+40, 44 and 48.
                memory.WriteU32((c.S2 + 280), c.S0);
                if(Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S2 + 280, c.S0); }
                c.A1 = memory.ReadU32((c.SP + 40));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 40, c.A1); }
                c.RA = 0x800a01b8;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.A0 = memory.ReadU32((c.S2 + 1064));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 1064, c.A0); }
                c.A1 = memory.ReadU32((c.SP + 44));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 44, c.A1); }
                c.S0 = c.V0;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                c.RA = 0x800a01c8;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.A0 = memory.ReadU32((c.S2 + 1068));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 1068, c.A0); }
                c.A1 = memory.ReadU32((c.SP + 48));
                if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 48, c.A1); }
                c.S1 = c.V0;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                c.RA = 0x800a01d8;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                uint local_298 = c.S0;
                uint local_299 = c.S1;
                c.S0 = local_298 + local_299;
                if(Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 17, c.S0, local_298, local_299); }
                uint local_300 = c.S0;
                uint local_301 = c.V0;
                c.S0 = local_300 + local_301;
                if(Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, local_300, local_301); }
                // Offset 284 is written last, completing the new vector at 276–284. The adjusted
                // values remain at 1060–1068 in the object.
                memory.WriteU32((c.S2 + 284), c.S0);
                if(Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S2 + 284, c.S0); }
            }
            // Every path reaches this epilogue. It restores RA and S0–S7 from the slots they were
            // saved to, then pops the 96-byte frame so that SP matches its value on entry.
            c.RA = memory.ReadU32((c.SP + 88));
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 88, c.RA); }
            c.S7 = memory.ReadU32((c.SP + 84));
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 84, c.S7); }
            c.S6 = memory.ReadU32((c.SP + 80));
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 80, c.S6); }
            c.S5 = memory.ReadU32((c.SP + 76));
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 76, c.S5); }
            c.S4 = memory.ReadU32((c.SP + 72));
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 72, c.S4); }
            c.S3 = memory.ReadU32((c.SP + 68));
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 68, c.S3); }
            c.S2 = memory.ReadU32((c.SP + 64));
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 64, c.S2); }
            c.S1 = memory.ReadU32((c.SP + 60));
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 60, c.S1); }
            c.S0 = memory.ReadU32((c.SP + 56));
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 56, c.S0); }
            uint local_302 = c.SP;
            c.SP = c.SP + 96;
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 96, c.SP, local_302); }
        }
    }
}
