/*
 * Works out a value from two structures whose bases arrive in A0 and A1 and from two global words,
 * then either stores it in the first structure and leaves V0 as 1, or leaves V0 as 0 and writes
 * nothing. The MIPS routine is emulated on the CpuContext register fields over PSMemory. Each step
 * writes its register result on c. When Pgxp.CpuTracking is on, each step also reports the same
 * operation, with its input and output values, to PgxpCpu so the tracker's per-register state
 * follows the emulated registers. A second method routes another routine through hook slot 67.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    /// <summary>
    /// Inputs are A0 (first structure) and A1 (second structure); on return V0 is 1 when the word
    /// at first base + 1368 was written and 0 when it was not. A0, A1, A2, A3, T0, T1 and V1 are
    /// all overwritten along the way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AI_TryToShareLanes__FP8Car_tObjT0_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // A0 is reused for a computed value, so T1 keeps the first base until the final store.
        c.T1 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move((int)nfs4_rw.PgxpReg.T1, (int)nfs4_rw.PgxpReg.A0, c.T1);
        }

        // Base for reading a global word at this constant minus 9848; that word, called n below,
        // decides which byte and which multipliers are used.
        c.V1 = 2148597760u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui((int)nfs4_rw.PgxpReg.V1, c.V1);
        }

        c.A0 = mem.ReadU32(c.T1 + 308);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw((int)nfs4_rw.PgxpReg.A0, c.T1 + 308, c.A0);
        }

        c.A2 = mem.ReadU32(c.V1 - 9848);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw((int)nfs4_rw.PgxpReg.A2, c.V1 - 9848, c.A2);
        }

        // The next three steps compute s = x + x/2 for x = [T1+308]. Adding the sign bit before
        // the arithmetic shift makes the halving truncate toward zero: x = 10 gives 15, x = -3
        // gives -3 + (-1) = -4.
        uint temp_a0 = c.A0;
        c.V0 = c.A0 >> 31;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.A0, 31, c.V0, temp_a0);
        }

        uint temp_a0_2 = c.A0;
        uint temp_v0 = c.V0;
        c.V0 = temp_a0_2 + temp_v0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.A0, (int)nfs4_rw.PgxpReg.V0, c.V0, temp_a0_2, temp_v0);
        }

        uint temp_v0_2 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.V0, 1, c.V0, temp_v0_2);
        }

        uint temp_a0_3 = c.A0;
        uint temp_v0_3 = c.V0;
        c.A0 = temp_a0_3 + temp_v0_3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add((int)nfs4_rw.PgxpReg.A0, (int)nfs4_rw.PgxpReg.A0, (int)nfs4_rw.PgxpReg.V0, c.A0, temp_a0_3, temp_v0_3);
        }

        uint temp_a2 = c.A2;
        // Signed test n < 7. Both branches end with A2 = (n-7)*w and A3 = (n-6)*w, where w is a
        // table byte shifted left by 15. When n >= 7 the byte comes from entry offset 31, and when
        // n < 7 it comes from offset 30.
        c.V0 = ((int)c.A2 < 7) ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.A2, 7, c.V0, temp_a2);
        }

        if (c.V0 == 0)
        {
            // The signed halfword at A1+8 is an index; shifting it left by 5 and adding the table
            // base read from a global word addresses a 32-byte entry.
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh((int)nfs4_rw.PgxpReg.V0, c.A1 + 8, c.V0);
            }

            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui((int)nfs4_rw.PgxpReg.V1, c.V1);
            }

            c.V1 = mem.ReadU32(c.V1 - 9548);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw((int)nfs4_rw.PgxpReg.V1, c.V1 - 9548, c.V1);
            }

            uint temp_v0_4 = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.V0, 5, c.V0, temp_v0_4);
            }

            uint temp_v0_5 = c.V0;
            uint temp_v1_2 = c.V1;
            c.V0 = temp_v0_5 + temp_v1_2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.V1, c.V0, temp_v0_5, temp_v1_2);
            }

            // The byte load is zero-extended, so w below lies in 0..255<<15. The tracker is told
            // V0 is invalidated instead of being given a load record.
            c.V0 = mem.ReadU8(c.V0 + 31);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate((int)nfs4_rw.PgxpReg.V0);
            }

            uint temp_t2 = c.A2;
            c.V1 = c.A2 - 7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi((int)nfs4_rw.PgxpReg.V1, (int)nfs4_rw.PgxpReg.A2, -7, c.V1, temp_t2);
            }

            uint temp_v0_6 = c.V0;
            c.V0 = c.V0 << 15;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.V0, 15, c.V0, temp_v0_6);
            }

            uint temp_v1_3 = c.V1;
            uint temp_v0_7 = c.V0;
            // Signed 64-bit product split into HI and LO as the MIPS mult does; only LO is used,
            // so a product past 32 bits keeps its low word. Example: n = 8 and byte 2 give w =
            // 65536, A2 = 65536 and A3 = 131072.
            long mult = (long)(int)temp_v1_3 * (long)(int)temp_v0_7;
            c.LO = (uint)mult;
            c.HI = (uint)(mult >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult((int)nfs4_rw.PgxpReg.V1, (int)nfs4_rw.PgxpReg.V0, c.HI, c.LO, temp_v1_3, temp_v0_7, true);
            }

            c.A2 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo((int)nfs4_rw.PgxpReg.A2, c.A2, c.LO);
            }

            // A3 = (n-7)*w + w = (n-6)*w, reusing the product instead of multiplying again.
            uint temp_a2_2 = c.A2;
            uint temp_v0_8 = c.V0;
            c.A3 = temp_a2_2 + temp_v0_8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add((int)nfs4_rw.PgxpReg.A3, (int)nfs4_rw.PgxpReg.A2, (int)nfs4_rw.PgxpReg.V0, c.A3, temp_a2_2, temp_v0_8);
            }
        }
        else
        {
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh((int)nfs4_rw.PgxpReg.V0, c.A1 + 8, c.V0);
            }

            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui((int)nfs4_rw.PgxpReg.V1, c.V1);
            }

            c.V1 = mem.ReadU32(c.V1 - 9548);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw((int)nfs4_rw.PgxpReg.V1, c.V1 - 9548, c.V1);
            }

            uint temp_v0_9 = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.V0, 5, c.V0, temp_v0_9);
            }

            uint temp_v0_10 = c.V0;
            uint temp_v1_5 = c.V1;
            c.V0 = temp_v0_10 + temp_v1_5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.V1, c.V0, temp_v0_10, temp_v1_5);
            }

            // Same entry as the other branch, but the byte at offset 30.
            c.V0 = mem.ReadU8(c.V0 + 30);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate((int)nfs4_rw.PgxpReg.V0);
            }

            uint temp_t2_2 = c.A2;
            // Here the multiplier is n-6 and w is subtracted afterwards, which gives the same pair
            // of results. Example: n = 3 and byte 2 give A3 = -196608 and A2 = -262144.
            c.V1 = c.A2 - 6;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi((int)nfs4_rw.PgxpReg.V1, (int)nfs4_rw.PgxpReg.A2, -6, c.V1, temp_t2_2);
            }

            uint temp_v0_11 = c.V0;
            c.V0 = c.V0 << 15;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.V0, 15, c.V0, temp_v0_11);
            }

            uint temp_v1_6 = c.V1;
            uint temp_v0_12 = c.V0;
            long mult2 = (long)(int)temp_v1_6 * (long)(int)temp_v0_12;
            c.LO = (uint)mult2;
            c.HI = (uint)(mult2 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult((int)nfs4_rw.PgxpReg.V1, (int)nfs4_rw.PgxpReg.V0, c.HI, c.LO, temp_v1_6, temp_v0_12, true);
            }

            c.A3 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo((int)nfs4_rw.PgxpReg.A3, c.A3, c.LO);
            }

            uint temp_a3 = c.A3;
            uint temp_v0_13 = c.V0;
            c.A2 = temp_a3 - temp_v0_13;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub((int)nfs4_rw.PgxpReg.A2, (int)nfs4_rw.PgxpReg.A3, (int)nfs4_rw.PgxpReg.V0, c.A2, temp_a3, temp_v0_13);
            }
        }

        // Both words are read through A1 before A1 is overwritten below. With p = [A1+1396] and q
        // = [A1+620] the next steps give T0 = p-q, lo = A1 = (p-q) - A2, A2 = p+q and hi = V1 = A3
        // - (p+q).
        c.V1 = mem.ReadU32(c.A1 + 1396);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw((int)nfs4_rw.PgxpReg.V1, c.A1 + 1396, c.V1);
        }

        c.V0 = mem.ReadU32(c.A1 + 620);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw((int)nfs4_rw.PgxpReg.V0, c.A1 + 620, c.V0);
        }

        uint temp_v1_16 = c.V1;
        uint temp_v0_14 = c.V0;
        c.T0 = temp_v1_16 - temp_v0_14;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub((int)nfs4_rw.PgxpReg.T0, (int)nfs4_rw.PgxpReg.V1, (int)nfs4_rw.PgxpReg.V0, c.T0, temp_v1_16, temp_v0_14);
        }

        uint temp_t0 = c.T0;
        uint temp_a2_3 = c.A2;
        // lo lower-bounds from the difference of the two words, shifted by (n-7)*w.
        c.A1 = temp_t0 - temp_a2_3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub((int)nfs4_rw.PgxpReg.A1, (int)nfs4_rw.PgxpReg.T0, (int)nfs4_rw.PgxpReg.A2, c.A1, temp_t0, temp_a2_3);
        }

        uint temp_v1_7 = c.V1;
        uint temp_v0_15 = c.V0;
        c.A2 = temp_v1_7 + temp_v0_15;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add((int)nfs4_rw.PgxpReg.A2, (int)nfs4_rw.PgxpReg.V1, (int)nfs4_rw.PgxpReg.V0, c.A2, temp_v1_7, temp_v0_15);
        }

        uint temp_a3_2 = c.A3;
        uint temp_a2_4 = c.A2;
        // hi takes the sum of the two words away from (n-6)*w.
        c.V1 = temp_a3_2 - temp_a2_4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub((int)nfs4_rw.PgxpReg.V1, (int)nfs4_rw.PgxpReg.A3, (int)nfs4_rw.PgxpReg.A2, c.V1, temp_a3_2, temp_a2_4);
        }

        uint temp_a0_4 = c.A0;
        uint temp_v1_8 = c.V1;
        // All comparisons are signed. If s < hi, or if s >= hi but s < lo, the outcome is chosen
        // by lo < hi; if s is at least both, the routine returns 0.
        c.V0 = ((int)temp_a0_4 < (int)temp_v1_8) ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.A0, (int)nfs4_rw.PgxpReg.V1, c.V0, temp_a0_4, temp_v1_8);
        }

        if (c.V0 != 0)
        {
            uint temp_a1_2 = c.A1;
            uint temp_v1_9 = c.V1;
            c.V0 = ((int)temp_a1_2 < (int)temp_v1_9) ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.A1, (int)nfs4_rw.PgxpReg.V1, c.V0, temp_a1_2, temp_v1_9);
            }
        }
        else
        {
            // This flag is overwritten by the next comparison, so only the s < lo test decides the
            // path here.
            uint temp_a1_3 = c.A1;
            uint temp_v1_10 = c.V1;
            c.V0 = ((int)temp_a1_3 < (int)temp_v1_10) ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.A1, (int)nfs4_rw.PgxpReg.V1, c.V0, temp_a1_3, temp_v1_10);
            }

            uint temp_a0_5 = c.A0;
            uint temp_a1_4 = c.A1;
            c.V0 = ((int)temp_a0_5 < (int)temp_a1_4) ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.A0, (int)nfs4_rw.PgxpReg.A1, c.V0, temp_a0_5, temp_a1_4);
            }

            // s >= hi and s >= lo: V0 ends as 0 and the first structure is left unchanged. The
            // comparison just before the clear has no effect on the result.
            if (c.V0 == 0)
            {
                uint temp_a1_5 = c.A1;
                uint temp_v1_11 = c.V1;
                c.V0 = ((int)temp_a1_5 < (int)temp_v1_11) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.A1, (int)nfs4_rw.PgxpReg.V1, c.V0, temp_a1_5, temp_v1_11);
                }

                c.V0 = 0u;
                if (Pgxp.CpuTracking)
                {
                    // Register 0 is the MIPS zero register, so the tracker records V0 as a copy of
                    // constant zero.
                    PgxpCpu.Move((int)nfs4_rw.PgxpReg.V0, 0, c.V0);
                }

                return;
            }
            else
            {
                uint temp_a1_6 = c.A1;
                uint temp_v1_12 = c.V1;
                c.V0 = ((int)temp_a1_6 < (int)temp_v1_12) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.A1, (int)nfs4_rw.PgxpReg.V1, c.V0, temp_a1_6, temp_v1_12);
                }
            }
        }

        // When lo < hi the result is (p+q) + hi/2, otherwise (p-q) - lo/2, both halvings
        // truncating toward zero. Example: p = 100, q = 20, hi = -10 gives 120 + (-5) = 115; with
        // lo = 7 instead the other path gives 80 - 3 = 77.
        if (c.V0 != 0)
        {
            uint temp_v1_13 = c.V1;
            c.V0 = c.V1 >> 31;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.V1, 31, c.V0, temp_v1_13);
            }

            uint temp_v1_14 = c.V1;
            uint temp_v0_16 = c.V0;
            c.V0 = temp_v1_14 + temp_v0_16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.V1, (int)nfs4_rw.PgxpReg.V0, c.V0, temp_v1_14, temp_v0_16);
            }

            uint temp_v0_17 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.V0, 1, c.V0, temp_v0_17);
            }

            uint temp_a2_5 = c.A2;
            uint temp_v0_18 = c.V0;
            c.V0 = temp_a2_5 + temp_v0_18;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.A2, (int)nfs4_rw.PgxpReg.V0, c.V0, temp_a2_5, temp_v0_18);
            }
        }
        else
        {
            uint temp_a1_7 = c.A1;
            c.V0 = c.A1 >> 31;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.A1, 31, c.V0, temp_a1_7);
            }

            uint temp_a1_8 = c.A1;
            uint temp_v0_19 = c.V0;
            c.V0 = temp_a1_8 + temp_v0_19;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.A1, (int)nfs4_rw.PgxpReg.V0, c.V0, temp_a1_8, temp_v0_19);
            }

            uint temp_v0_20 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.V0, 1, c.V0, temp_v0_20);
            }

            uint temp_t0_2 = c.T0;
            uint temp_v0_21 = c.V0;
            // T0 still holds p-q from before A1 was replaced.
            c.V0 = temp_t0_2 - temp_v0_21;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub((int)nfs4_rw.PgxpReg.V0, (int)nfs4_rw.PgxpReg.T0, (int)nfs4_rw.PgxpReg.V0, c.V0, temp_t0_2, temp_v0_21);
            }
        }

        // The chosen value goes to the first structure through T1 as a 32-bit word; the 0 path
        // never reaches this store.
        mem.WriteU32(c.T1 + 1368, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw((int)nfs4_rw.PgxpReg.V0, c.T1 + 1368, c.V0);
        }

        // V0 = 1 marks that the store above took place.
        c.V0 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const((int)nfs4_rw.PgxpReg.V0, c.V0);
        }

        return;
    }

    /// <summary>
    /// Dispatcher for hook slot 67: a non-null delegate in __HookSlots[67] receives the same
    /// context and memory and fully replaces the call, with nothing run afterwards; otherwise the
    /// _Orig routine runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(67)]
    public static void AI_CalculateDesiredLatPosition__FP8Car_tObj(CpuContext c, IMemory m)
    {
        var fp = __HookSlots[67];
        if (fp != null) { fp(c, m); return; }
        AI_CalculateDesiredLatPosition__FP8Car_tObj_Orig(c, m);
    }
}

// MIPS register numbers used by this file.
file static class nfs4_rw
{
    /// <summary>
    /// Values follow standard MIPS register numbering (zero is 0, V0 is 2, T1 is 9), so the int
    /// cast gives the register index that PgxpCpu calls receive.
    /// </summary>
    public enum PgxpReg { V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7, T0 = 8, T1 = 9 }
}
