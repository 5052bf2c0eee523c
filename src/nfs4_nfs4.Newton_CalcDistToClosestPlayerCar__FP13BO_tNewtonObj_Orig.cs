/*
 * Computes, for the object whose pointer arrives in A0, an approximate horizontal distance to an
 * entry of a global pointer table and stores it at offset 140. It then uses that distance to set
 * the state byte at offset 144 to 0, 1 or 2. The distance is the larger of the absolute
 * differences of fields 160 and 168, plus a quarter of the smaller. It is measured against the
 * table entry chosen by the word at 0x80110000+17600 and, when the word at 0x80140000-9484 equals
 * 2, also against a second entry, keeping the smaller. Objects beyond 0x600000, or those for which
 * BWorld_CheckChunkVisible returns 0, go to state 2 and return early unless an override on field
 * 1884 applies; the rest pick state 0 or 1 and, when leaving state 2, run the car-setup, quad,
 * road, limit and ground-elevation routines in that order. Each register or memory step is
 * mirrored to the Pgxp tracker when CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;
namespace Recompiled {
    
    public static unsafe partial class nfs4_nfs4 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Newton_CalcDistToClosestPlayerCar__FP13BO_tNewtonObj_Orig(CpuContext c, IMemory m) {
            // Typed reads and writes go through the PSMemory cast, while the plain IMemory m is
            // what gets passed on to every callee.
            PSMemory b = (PSMemory)m;
            uint t0;
            uint t1;
            uint t2;
            uint t3;
            {
                // Opens a 32-byte frame; S0, S1, S2 and RA are saved at SP+16 to SP+28 and
                // restored at L4, which every path ends at.
                uint temp_SP = c.SP;
                c.SP = c.SP - 32u;
                if (CpuTracking) Addi(29, 29, unchecked((short)(-32)), c.SP, temp_SP);
            }
            b.WriteU32(c.SP + 16u, c.S0);
            if (CpuTracking) Sw(16, c.SP + 16u, c.S0);
            // S0 holds the object pointer for the whole body because the S registers are saved
            // here and survive the calls; every object field below is addressed from it.
            c.S0 = c.A0;
            if (CpuTracking) Move(16, 4, c.S0);
            // A2 is the table index later handed to the visibility check; it stays 0 unless the
            // second comparison finds a nearer entry.
            c.A2 = 0x00000000u;
            if (CpuTracking) Move(6, 0, c.A2);
            c.V1 = 0x80110000u;
            if (CpuTracking) Lui(3, c.V1);
            c.V0 = 0x80110000u;
            if (CpuTracking) Lui(2, c.V0);
            // The word at 0x80110000+17600 is used as an index: shifted left by 2 for 4-byte
            // pointers and added to the table base 0x80110000+3340, so index 1 reads base+4.
            c.V0 = b.ReadU32(c.V0 + 17600u);
            if (CpuTracking) Lw(2, c.V0 + 17600u, c.V0);
            t2 = c.V1;
            c.V1 = c.V1 + 3340u;
            if (CpuTracking) Addi(3, 3, unchecked((short)3340), c.V1, t2);
            b.WriteU32(c.SP + 28u, c.RA);
            if (CpuTracking) Sw(31, c.SP + 28u, c.RA);
            b.WriteU32(c.SP + 24u, c.S2);
            if (CpuTracking) Sw(18, c.SP + 24u, c.S2);
            b.WriteU32(c.SP + 20u, c.S1);
            if (CpuTracking) Sw(17, c.SP + 20u, c.S1);
            t2 = c.V0;
            c.V0 = c.V0 << 2;
            if (CpuTracking) Sll(2, 2, 2, c.V0, t2);
            t0 = c.V0;
            t1 = c.V1;
            c.V0 = t0 + t1;
            if (CpuTracking) Add(2, 2, 3, c.V0, t0, t1);
            c.V0 = b.ReadU32(c.V0 + 0u);
            if (CpuTracking) Lw(2, c.V0 + 0u, c.V0);
            // Fields 160 and 168 of this object are compared with the same fields of the table
            // entry, giving two signed differences.
            c.A1 = b.ReadU32(c.S0 + 160u);
            if (CpuTracking) Lw(5, c.S0 + 160u, c.A1);
            c.V1 = b.ReadU32(c.V0 + 160u);
            if (CpuTracking) Lw(3, c.V0 + 160u, c.V1);
            t0 = c.A1;
            t1 = c.V1;
            c.A0 = t0 - t1;
            if (CpuTracking) Sub(4, 5, 3, c.A0, t0, t1);
            // Absolute value by choice of subtraction order: a positive difference is kept,
            // otherwise the reversed subtraction is taken; a zero difference gives 0 either way.
            // S2 is cleared to 0 on both branches.
            if ((int)c.A0 > 0) {
                c.S2 = c.A2;
                if (CpuTracking) Move(18, 6, c.S2);
            } else {
                c.S2 = c.A2;
                if (CpuTracking) Move(18, 6, c.S2);
                t2 = c.V1;
                t3 = c.A1;
                c.A0 = t2 - t3;
                if (CpuTracking) Sub(4, 3, 5, c.A0, t2, t3);
            }
            c.A1 = b.ReadU32(c.S0 + 168u);
            if (CpuTracking) Lw(5, c.S0 + 168u, c.A1);
            c.V0 = b.ReadU32(c.V0 + 168u);
            if (CpuTracking) Lw(2, c.V0 + 168u, c.V0);
            t0 = c.A1;
            t1 = c.V0;
            c.V1 = t0 - t1;
            if (CpuTracking) Sub(3, 5, 2, c.V1, t0, t1);
            if ((int)c.V1 <= 0) {
                t2 = c.V0;
                t3 = c.A1;
                c.V1 = t2 - t3;
                if (CpuTracking) Sub(3, 2, 5, c.V1, t2, t3);
            }
            // With V1 = |d168| and A0 = |d160|, the result is the larger plus the smaller shifted
            // right by 2. Example: |d160| = 100, |d168| = 40 gives 100 + 10 = 110; swapping the
            // values gives the same 110.
            t0 = c.V1;
            t1 = c.A0;
            c.V0 = (uint)((int)t0 < (int)t1 ? 1 : 0);
            if (CpuTracking) Slt(2, 3, 4, c.V0, t0, t1);
            if (c.V0 == 0u) {
                t0 = c.V1;
                c.V0 = (uint)((int)c.V1 >> 2);
                if (CpuTracking) Sra(2, 3, 2, c.V0, t0);
                t0 = c.A0;
                c.V0 = (uint)((int)c.A0 >> 2);
                if (CpuTracking) Sra(2, 4, 2, c.V0, t0);
                t2 = c.V1;
                t3 = c.V0;
                c.V0 = t2 + t3;
                if (CpuTracking) Add(2, 3, 2, c.V0, t2, t3);
            } else {
                t0 = c.V1;
                c.V0 = (uint)((int)c.V1 >> 2);
                if (CpuTracking) Sra(2, 3, 2, c.V0, t0);
                t2 = c.A0;
                t3 = c.V0;
                c.V0 = t2 + t3;
                if (CpuTracking) Add(2, 4, 2, c.V0, t2, t3);
            }
            // The distance is stored at offset 140; every later test rereads it from there rather
            // than from a register.
            b.WriteU32(c.S0 + 140u, c.V0);
            if (CpuTracking) Sw(2, c.S0 + 140u, c.V0);
            c.V1 = 0x80140000u;
            if (CpuTracking) Lui(3, c.V1);
            // Only when the word at 0x80140000-9484 equals 2 is the second table entry measured.
            c.V1 = b.ReadU32(c.V1 + unchecked((uint)(short)-9484));
            if (CpuTracking) Lw(3, c.V1 + unchecked((uint)(short)-9484), c.V1);
            c.V0 = 0x00000002u;
            if (CpuTracking) Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.V1 = 0x80110000u;
                if (CpuTracking) Lui(3, c.V1);
            } else {
                c.V1 = 0x80110000u;
                if (CpuTracking) Lui(3, c.V1);
                t1 = c.V1;
                c.V1 = c.V1 + 3340u;
                if (CpuTracking) Addi(3, 3, unchecked((short)3340), c.V1, t1);
                c.V0 = 0x80110000u;
                if (CpuTracking) Lui(2, c.V0);
                // The second entry's index is 1 minus the first index, so index 0 gives entry 1
                // and index 1 gives entry 0.
                c.A0 = b.ReadU32(c.V0 + 17600u);
                if (CpuTracking) Lw(4, c.V0 + 17600u, c.A0);
                c.V0 = 0x00000001u;
                if (CpuTracking) Const(2, c.V0);
                t0 = c.V0;
                t1 = c.A0;
                c.V0 = t0 - t1;
                if (CpuTracking) Sub(2, 2, 4, c.V0, t0, t1);
                t0 = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) Sll(2, 2, 2, c.V0, t0);
                t0 = c.V0;
                t1 = c.V1;
                c.V0 = t0 + t1;
                if (CpuTracking) Add(2, 2, 3, c.V0, t0, t1);
                c.V0 = b.ReadU32(c.V0 + 0u);
                if (CpuTracking) Lw(2, c.V0 + 0u, c.V0);
                c.A1 = b.ReadU32(c.S0 + 160u);
                if (CpuTracking) Lw(5, c.S0 + 160u, c.A1);
                c.V1 = b.ReadU32(c.V0 + 160u);
                if (CpuTracking) Lw(3, c.V0 + 160u, c.V1);
                t0 = c.A1;
                t1 = c.V1;
                c.A0 = t0 - t1;
                if (CpuTracking) Sub(4, 5, 3, c.A0, t0, t1);
                if ((int)c.A0 <= 0) {
                    t2 = c.V1;
                    t3 = c.A1;
                    c.A0 = t2 - t3;
                    if (CpuTracking) Sub(4, 3, 5, c.A0, t2, t3);
                }
                c.A1 = b.ReadU32(c.S0 + 168u);
                if (CpuTracking) Lw(5, c.S0 + 168u, c.A1);
                c.V0 = b.ReadU32(c.V0 + 168u);
                if (CpuTracking) Lw(2, c.V0 + 168u, c.V0);
                t0 = c.A1;
                t1 = c.V0;
                c.V1 = t0 - t1;
                if (CpuTracking) Sub(3, 5, 2, c.V1, t0, t1);
                if ((int)c.V1 <= 0) {
                    t2 = c.V0;
                    t3 = c.A1;
                    c.V1 = t2 - t3;
                    if (CpuTracking) Sub(3, 2, 5, c.V1, t2, t3);
                }
                // Same larger-plus-quarter-of-smaller formula as above, this time with the result
                // left in V1.
                t0 = c.V1;
                t1 = c.A0;
                c.V0 = (uint)((int)t0 < (int)t1 ? 1 : 0);
                if (CpuTracking) Slt(2, 3, 4, c.V0, t0, t1);
                if (c.V0 == 0u) {
                    t0 = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 2);
                    if (CpuTracking) Sra(2, 3, 2, c.V0, t0);
                    t0 = c.A0;
                    c.V0 = (uint)((int)c.A0 >> 2);
                    if (CpuTracking) Sra(2, 4, 2, c.V0, t0);
                    t2 = c.V1;
                    t3 = c.V0;
                    c.V1 = t2 + t3;
                    if (CpuTracking) Add(3, 3, 2, c.V1, t2, t3);
                } else {
                    t0 = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 2);
                    if (CpuTracking) Sra(2, 3, 2, c.V0, t0);
                    t2 = c.A0;
                    t3 = c.V0;
                    c.V1 = t2 + t3;
                    if (CpuTracking) Add(3, 4, 2, c.V1, t2, t3);
                }
                // Only a strictly smaller second distance overwrites offset 140 and sets A2 to 1;
                // a tie keeps the first distance and A2 at 0.
                c.V0 = b.ReadU32(c.S0 + 140u);
                if (CpuTracking) Lw(2, c.S0 + 140u, c.V0);
                t2 = c.V1;
                t3 = c.V0;
                c.V0 = (uint)((int)t2 < (int)t3 ? 1 : 0);
                if (CpuTracking) Slt(2, 3, 2, c.V0, t2, t3);
                if (c.V0 != 0u) {
                    c.A2 = 0x00000001u;
                    if (CpuTracking) Const(6, c.A2);
                    b.WriteU32(c.S0 + 140u, c.V1);
                    if (CpuTracking) Sw(3, c.S0 + 140u, c.V1);
                }
            }
            c.V0 = b.ReadU32(c.S0 + 140u);
            if (CpuTracking) Lw(2, c.S0 + 140u, c.V0);
            // The 0x600000 threshold is held in S1 so that it survives the visibility call and can
            // be used again afterward.
            c.S1 = 0x00600000u;
            if (CpuTracking) Lui(17, c.S1);
            t0 = c.S1;
            t1 = c.V0;
            c.V0 = (uint)((int)t0 < (int)t1 ? 1 : 0);
            if (CpuTracking) Slt(2, 17, 2, c.V0, t0, t1);
            // A distance above 0x600000 skips the visibility check and goes straight to the
            // override test on field 1884.
            if (c.V0 != 0u) {
                c.V0 = 0x80110000u;
                if (CpuTracking) Lui(2, c.V0);
            } else {
                c.V0 = 0x80110000u;
                if (CpuTracking) Lui(2, c.V0);
                t0 = c.V0;
                c.V0 = c.V0 + 3340u;
                if (CpuTracking) Addi(2, 2, unchecked((short)3340), c.V0, t0);
                // A0 is the table entry at index A2 plus 8, and A1 is this object plus 8. RA is
                // loaded with the address the callee would return to, as for every call here.
                t0 = c.A2;
                c.V1 = c.A2 << 2;
                if (CpuTracking) Sll(3, 6, 2, c.V1, t0);
                t0 = c.V1;
                t1 = c.V0;
                c.V1 = t0 + t1;
                if (CpuTracking) Add(3, 3, 2, c.V1, t0, t1);
                c.A0 = b.ReadU32(c.V1 + 0u);
                if (CpuTracking) Lw(4, c.V1 + 0u, c.A0);
                t1 = c.S0;
                c.A1 = c.S0 + 8u;
                if (CpuTracking) Addi(5, 16, unchecked((short)8), c.A1, t1);
                t2 = c.A0;
                c.A0 = c.A0 + 8u;
                if (CpuTracking) Addi(4, 4, unchecked((short)8), c.A0, t2);
                c.RA = 0x800A1EB8u;
                if (CpuTracking) Const(31, c.RA);
                BWorld_CheckChunkVisible__FP12BWorldSm_PosT0(c, m);
                // A zero result from the visibility check marks S2 = 1, which blocks the jump to
                // L0 below.
                if (c.V0 == 0u) {
                    c.S2 = 0x00000001u;
                    if (CpuTracking) Const(18, c.S2);
                }
                // The distance is reread after the call. Control goes to L0 only when it is still
                // at most 0x600000 and S2 is 0; otherwise it falls through to the override test.
                c.V0 = b.ReadU32(c.S0 + 140u);
                if (CpuTracking) Lw(2, c.S0 + 140u, c.V0);
                t1 = c.S1;
                t2 = c.V0;
                c.V0 = (uint)((int)t1 < (int)t2 ? 1 : 0);
                if (CpuTracking) Slt(2, 17, 2, c.V0, t1, t2);
                if (c.V0 == 0u && c.S2 == 0u) {
                    goto L0;
                }
            }
            // Override: when field 1884 is nonzero and the word at 0x80120000-3224 is 3 or more,
            // control goes to L0 even for a far or unseen object. Field 1884 being zero, or that
            // word being below 3, continues toward state 2.
            c.V0 = b.ReadU32(c.S0 + 1884u);
            if (CpuTracking) Lw(2, c.S0 + 1884u, c.V0);
            if (c.V0 == 0u) {
                c.V0 = 0x80120000u;
                if (CpuTracking) Lui(2, c.V0);
            } else {
                c.V0 = 0x80120000u;
                if (CpuTracking) Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 + unchecked((uint)(short)-3224));
                if (CpuTracking) Lw(2, c.V0 + unchecked((uint)(short)-3224), c.V0);
                t1 = c.V0;
                c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
                if (CpuTracking) Slti(2, 2, unchecked((short)3), c.V0, t1);
                if (c.V0 == 0u) {
                    goto L0;
                }
            }
            // Fields 444 and 448 are set to 1 only when byte 144 is not already 2, so they change
            // only on the transition into state 2.
            c.V0 = b.ReadU8(c.S0 + 144u);
            if (CpuTracking) Invalidate(2);
            c.V1 = 0x00000002u;
            if (CpuTracking) Const(3, c.V1);
            if (c.V0 == c.V1) {
                c.V0 = 0x00000001u;
                if (CpuTracking) Const(2, c.V0);
            } else {
                c.V0 = 0x00000001u;
                if (CpuTracking) Const(2, c.V0);
                b.WriteU32(c.S0 + 444u, c.V0);
                if (CpuTracking) Sw(2, c.S0 + 444u, c.V0);
                b.WriteU32(c.S0 + 448u, c.V0);
                if (CpuTracking) Sw(2, c.S0 + 448u, c.V0);
            }
            // V1 still holds 2 here; storing it sets state 2, after which fields 276 and 284 are
            // cleared and the method returns through L4.
            b.WriteU8(c.S0 + 144u, (byte)(c.V1));
            if (CpuTracking) InvalidateMem(c.S0 + 144u, c.V1);
            b.WriteU32(c.S0 + 276u, 0);
            if (CpuTracking) Sw(0, c.S0 + 276u, 0);
            b.WriteU32(c.S0 + 284u, 0);
            if (CpuTracking) Sw(0, c.S0 + 284u, 0);
            goto L4;
        // L0 keeps the previous state byte in A0 so that L2 can tell whether the object is leaving
        // state 2.
        L0: 
            c.V0 = b.ReadU32(c.S0 + 608u);
            if (CpuTracking) Lw(2, c.S0 + 608u, c.V0);
            c.A0 = b.ReadU8(c.S0 + 144u);
            if (CpuTracking) Invalidate(4);
            t1 = c.V0;
            // Any of the bits in mask 48 set in field 608 forces state 0 by falling through to L1.
            c.V0 = c.V0 & 48u;
            if (CpuTracking) Andi(2, 2, unchecked((ushort)48), c.V0, t1);
            if (c.V0 == 0u) {
                // This is the same override test as before; when the override is active, state 0
                // is chosen here.
                c.V0 = b.ReadU32(c.S0 + 1884u);
                if (CpuTracking) Lw(2, c.S0 + 1884u, c.V0);
                if (c.V0 == 0u) {
                    c.V0 = 0x80120000u;
                    if (CpuTracking) Lui(2, c.V0);
                } else {
                    c.V0 = 0x80120000u;
                    if (CpuTracking) Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 + unchecked((uint)(short)-3224));
                    if (CpuTracking) Lw(2, c.V0 + unchecked((uint)(short)-3224), c.V0);
                    t2 = c.V0;
                    c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
                    if (CpuTracking) Slti(2, 2, unchecked((short)3), c.V0, t2);
                    if (c.V0 == 0u) {
                        goto L1;
                    }
                }
                // A distance above 0x480000 gives state 1, otherwise state 0. For example,
                // 0x500000 gives 1 and 0x300000 gives 0.
                c.V1 = b.ReadU32(c.S0 + 140u);
                if (CpuTracking) Lw(3, c.S0 + 140u, c.V1);
                c.V0 = 0x00480000u;
                if (CpuTracking) Lui(2, c.V0);
                t2 = c.V0;
                t3 = c.V1;
                c.V0 = (uint)((int)t2 < (int)t3 ? 1 : 0);
                if (CpuTracking) Slt(2, 2, 3, c.V0, t2, t3);
                if (c.V0 == 0u) {
                    c.V0 = 0x00000001u;
                    if (CpuTracking) Const(2, c.V0);
                } else {
                    c.V0 = 0x00000001u;
                    if (CpuTracking) Const(2, c.V0);
                    b.WriteU8(c.S0 + 144u, (byte)(c.V0));
                    if (CpuTracking) InvalidateMem(c.S0 + 144u, c.V0);
                    goto L2;
                }
            }
        L1: 
            b.WriteU8(c.S0 + 144u, (byte)(0));
            if (CpuTracking) InvalidateMem(c.S0 + 144u, 0u);
        L2: 
            t1 = c.A0;
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (CpuTracking) Slti(2, 4, unchecked((short)2), c.V0, t1);
            if (c.V0 == 0u) {
                c.A0 = c.S0;
                if (CpuTracking) Move(4, 16, c.A0);
                c.RA = 0x800A1F98u;
                if (CpuTracking) Const(31, c.RA);
                Cars_SetCarUpForHiRezSim__FP8Car_tObj(c, m);
                c.A0 = c.S0;
                if (CpuTracking) Move(4, 16, c.A0);
                c.RA = 0x800A1FA0u;
                if (CpuTracking) Const(31, c.RA);
                Newton_FindClosestQuad__FP13BO_tNewtonObj(c, m);
                c.A0 = c.S0;
                if (CpuTracking) Move(4, 16, c.A0);
                c.RA = 0x800A1FA8u;
                if (CpuTracking) Const(31, c.RA);
                Newton_UpdateRoadGeometry__FP13BO_tNewtonObj(c, m);
                c.A0 = c.S0;
                if (CpuTracking) Move(4, 16, c.A0);
                c.RA = 0x800A1FB0u;
                if (CpuTracking) Const(31, c.RA);
                Newton_LimitCarsToDrivableDist__FP13BO_tNewtonObj(c, m);
                c.V0 = 0x80140000u;
                if (CpuTracking) Lui(2, c.V0);
                // A nonzero flag at 0x80140000-5372 selects the path that brackets the ground
                // lookup with SetSp calls.
                c.V0 = b.ReadU32(c.V0 + unchecked((uint)(short)-5372));
                if (CpuTracking) Lw(2, c.V0 + unchecked((uint)(short)-5372), c.V0);
                if (c.V0 == 0u) {
                    c.A0 = c.S0;
                    if (CpuTracking) Move(4, 16, c.A0);
                } else {
                    c.A0 = c.S0;
                    if (CpuTracking) Move(4, 16, c.A0);
                    c.A0 = 0x80140000u;
                    if (CpuTracking) Lui(4, c.A0);
                    c.A0 = b.ReadU32(c.A0 + unchecked((uint)(short)-5352));
                    if (CpuTracking) Lw(4, c.A0 + unchecked((uint)(short)-5352), c.A0);
                    c.RA = 0x800A1FD4u;
                    if (CpuTracking) Const(31, c.RA);
                    // SetSp is passed the word at -5352, and its return value is written back to
                    // -5352 with the flag cleared. After the ground lookup, SetSp is passed that
                    // saved value and its return is stored again, with the flag set back to 1, so
                    // the flag is 1 on leaving this path as it was on entering.
                    SetSp(c, m);
                    c.A0 = c.S0;
                    if (CpuTracking) Move(4, 16, c.A0);
                    c.A1 = 0x80140000u;
                    if (CpuTracking) Lui(5, c.A1);
                    c.At = 0x80140000u;
                    if (CpuTracking) Lui(1, c.At);
                    b.WriteU32(c.At - 5352u, c.V0);
                    if (CpuTracking) Sw(2, c.At - 5352u, c.V0);
                    c.At = 0x80140000u;
                    if (CpuTracking) Lui(1, c.At);
                    b.WriteU32(c.At - 5372u, 0);
                    if (CpuTracking) Sw(0, c.At - 5372u, 0);
                    t0 = c.A1;
                    c.A1 = c.A1 - 3104u;
                    if (CpuTracking) Addi(5, 5, unchecked((short)-3104), c.A1, t0);
                    c.RA = 0x800A1FF4u;
                    if (CpuTracking) Const(31, c.RA);
                    // The second argument is the address 0x80140000-3104. The returned V0 is
                    // stored at offset 384 before A0 is reloaded for the second SetSp call.
                    Newton_FindGroundElevationAndNormal__FP13BO_tNewtonObjP8coorddef(c, m);
                    c.A0 = 0x80140000u;
                    if (CpuTracking) Lui(4, c.A0);
                    c.A0 = b.ReadU32(c.A0 + unchecked((uint)(short)-5352));
                    if (CpuTracking) Lw(4, c.A0 + unchecked((uint)(short)-5352), c.A0);
                    b.WriteU32(c.S0 + 384u, c.V0);
                    if (CpuTracking) Sw(2, c.S0 + 384u, c.V0);
                    c.RA = 0x800A2004u;
                    if (CpuTracking) Const(31, c.RA);
                    SetSp(c, m);
                    c.At = 0x80140000u;
                    if (CpuTracking) Lui(1, c.At);
                    b.WriteU32(c.At - 5352u, c.V0);
                    if (CpuTracking) Sw(2, c.At - 5352u, c.V0);
                    c.V0 = 0x00000001u;
                    if (CpuTracking) Const(2, c.V0);
                    c.At = 0x80140000u;
                    if (CpuTracking) Lui(1, c.At);
                    b.WriteU32(c.At - 5372u, c.V0);
                    if (CpuTracking) Sw(2, c.At - 5372u, c.V0);
                    goto L3;
                }
                // With the flag at zero, the same ground lookup runs without SetSp, and its result
                // is also stored at offset 384.
                c.A1 = 0x80140000u;
                if (CpuTracking) Lui(5, c.A1);
                t0 = c.A1;
                c.A1 = c.A1 - 3104u;
                if (CpuTracking) Addi(5, 5, unchecked((short)-3104), c.A1, t0);
                c.RA = 0x800A202Cu;
                if (CpuTracking) Const(31, c.RA);
                Newton_FindGroundElevationAndNormal__FP13BO_tNewtonObjP8coorddef(c, m);
                b.WriteU32(c.S0 + 384u, c.V0);
                if (CpuTracking) Sw(2, c.S0 + 384u, c.V0);
            L3: 
                c.V0 = b.ReadU32(c.S0 + 384u);
                if (CpuTracking) Lw(2, c.S0 + 384u, c.V0);
                c.A0 = b.ReadU32(c.S0 + 312u);
                if (CpuTracking) Lw(4, c.S0 + 312u, c.A0);
                c.V1 = 0x00000001u;
                if (CpuTracking) Const(3, c.V1);
                b.WriteU32(c.S0 + 444u, c.V1);
                if (CpuTracking) Sw(3, c.S0 + 444u, c.V1);
                b.WriteU32(c.S0 + 448u, c.V1);
                if (CpuTracking) Sw(3, c.S0 + 448u, c.V1);
                b.WriteU32(c.S0 + 388u, 0);
                if (CpuTracking) Sw(0, c.S0 + 388u, 0);
                b.WriteU32(c.S0 + 400u, 0);
                if (CpuTracking) Sw(0, c.S0 + 400u, 0);
                b.WriteU32(c.S0 + 404u, 0);
                if (CpuTracking) Sw(0, c.S0 + 404u, 0);
                b.WriteU32(c.S0 + 392u, 0);
                if (CpuTracking) Sw(0, c.S0 + 392u, 0);
                t0 = c.V0;
                t1 = c.A0;
                c.V0 = t0 + t1;
                if (CpuTracking) Add(2, 2, 4, c.V0, t0, t1);
                b.WriteU32(c.S0 + 164u, c.V0);
                if (CpuTracking) Sw(2, c.S0 + 164u, c.V0);
            }
        L4: 
            c.RA = b.ReadU32(c.SP + 28u);
            if (CpuTracking) Lw(31, c.SP + 28u, c.RA);
            c.S2 = b.ReadU32(c.SP + 24u);
            if (CpuTracking) Lw(18, c.SP + 24u, c.S2);
            c.S1 = b.ReadU32(c.SP + 20u);
            if (CpuTracking) Lw(17, c.SP + 20u, c.S1);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (CpuTracking) Lw(16, c.SP + 16u, c.S0);
            {
                uint temp_SP = c.SP;
                c.SP = c.SP + 32u;
                if (CpuTracking) Addi(29, 29, unchecked((short)32), c.SP, temp_SP);
            }
            return;
        }
    }
}
