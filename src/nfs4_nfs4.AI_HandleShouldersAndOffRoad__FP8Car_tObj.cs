/*
 * Dispatches one routine through a mod hook slot and implements a routine that works on a guest
 * CPU context and memory. The routine derives an offset from two fields of the object whose
 * address arrives in A0. It adds that offset to the object's current index and wraps the result
 * into a table of 32-byte entries. It then tests a field of the object against a band read from
 * byte 29 of table entries. When the value is outside the band of the wrapped entry but inside the
 * band of the current entry, 2621440 is added to one of two global words.
 */
namespace Recompiled
{
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;
    using System;
    using static RecompOne.Runtime.Pgxp.Pgxp;

    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Calls the original `AI_HandleShouldersAndOffRoad__FP8Car_tObj` unless a mod has hooked it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(52)]
        public static void AI_HandleShouldersAndOffRoad__FP8Car_tObj(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            // The slot is read on every call. A delegate stored in __HookSlots[52] therefore takes
            // effect on the next call, and a null slot falls back to the built-in routine.
            if (__HookSlots[52] is not null)
            {
                // The hook gets the same context and memory and runs in place of the built-in
                // routine, which runs only if the hook calls it.
                __HookSlots[52](c, m);
            }
            else
            {
                AI_HandleShouldersAndOffRoad__FP8Car_tObj_Orig(c, m);
            }
        }

        /// <summary>
        /// Reads words at offsets 1380, 1364 and 1732 and the halfword at offset 8 of the object
        /// addressed by A0, and reads table data from fixed global addresses. It never writes to
        /// the object; its only lasting memory effect is the possible addition to one of two global
        /// words near the end.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AI_HandleChangeInNumLanes__FP8Car_tObj_Orig(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast has no check, so an IMemory that is not a PSMemory makes this line throw
            // InvalidCastException before anything else runs.
            PSMemory mem = (PSMemory)m;
            uint tmp = c.SP;

            // Reserves 24 bytes of stack, then saves S0 at SP+16 and RA at SP+20. The epilogue
            // restores both from the same slots and adds 24 back, so these offsets and the frame
            // size must change together.
            c.SP = (c.SP - 24);

            // Each PgxpCpu call repeats the step just done, using MIPS register numbers (29 SP, 31
            // RA, 16 S0, 4 A0, 5 A1, 6 A2, 2 V0, 3 V1) and the values involved. It receives
            // values, not c, and runs only while Pgxp.CpuTracking is on.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-24), c.SP, tmp);
            }

            mem.WriteU32((c.SP + 16u), c.S0);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, (c.SP + 16u), c.S0);
            }

            // S0 holds the object address for the rest of the routine, because A0 is reused for
            // loaded values and for the fixedmult argument.
            c.S0 = c.A0;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }

            // RA must be saved here because it is overwritten before the fixedmult call below.
            mem.WriteU32((c.SP + 20u), c.RA);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, (c.SP + 20u), c.RA);
            }

            c.A0 = mem.ReadU32((c.S0 + 1380u));

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, (c.S0 + 1380u), c.A0);
            }

            // Takes the absolute value of the word at offset 1380. The one exception is
            // 0x80000000, which stays negative because 0 minus it wraps back to the same bits.
            if ((((int)c.A0)) < 0)
            {
                tmp = 0u;
                uint neg_rt_1428 = c.A0;

                c.A0 = (tmp - neg_rt_1428);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(4, 0, 4, c.A0, tmp, neg_rt_1428);
                }
            }

            // fixedmult is called with the absolute value in A0 and 27306 in A1, and only its V0
            // result is used afterwards.
            c.A1 = 27306u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }

            // RA is set to a fixed return address as the guest call convention expects; in this
            // code, execution just continues after fixedmult returns.
            c.RA = 2147848200u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }


            fixedmult(c, m);
            c.V1 = c.V0;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 2, c.V1);
            }

            // A negative result gets 65535 added before the arithmetic shift by 16, so the shift
            // rounds toward zero. For example, -1 becomes 65534, which shifts to 0 rather than -1.
            if ((((int)c.V1)) < 0)
            {
                tmp = 0u;
                c.V0 = 65535u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2, 0, 65535, c.V0, tmp);
                }

                uint in0 = c.V1;
                uint in1 = c.V0;
                c.V0 = (in0 + in1);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 2, c.V0, in0, in1);
                }
            }

            uint tmp_1478 = c.V0;
            c.V1 = ((uint)((int)(c.V0) >> 16));

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 2, 16, c.V1, tmp_1478);
            }

            uint tmp_l1492 = c.V1;
            // Raises the shifted value to at least 5. A result of 0x30000 shifts to 3, which is
            // then replaced by 5; values of 5 or more are kept.
            c.V0 = (((int)(c.V1) < (int)(5u)) ? 1u : 0u);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 3, (short)5, c.V0, tmp_l1492);
            }

            if ((c.V0) != 0)
            {
                c.V1 = 5u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
            }

            c.V0 = mem.ReadU32((c.S0 + 1364u));

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, (c.S0 + 1364u), c.V0);
            }

            // Signed 32×32 multiply of the clamped value and the word at offset 1364. Only LO, the
            // low 32 bits, is used, so a product beyond the int range wraps.
            uint multu_rs = c.V1;
            uint multu_rt = c.V0;
            long multu_res = ((long)((int)multu_rs) * (long)((int)multu_rt));
            c.LO = (uint)multu_res;
            c.HI = (uint)((ulong)multu_res >> 32);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, multu_rs, multu_rt, true);
            }

            c.V1 = c.LO;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(3, c.V1, c.LO);
            }

            // The sign of the product decides the wrap direction. A non-negative offset may step
            // past the end of the table, and a negative one may step before its start.
            if ((((int)c.V1)) >= 0)
            {
                // The signed halfword at offset 8 serves as the current table index. It is read
                // again in the second stage without any wrapping.
                c.V0 = (uint)(short)mem.ReadU16((c.S0 + 8u));

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, (c.S0 + 8u), c.V0);
                }

                c.A0 = 2148794368u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }

                // The word loaded here is the entry count used to wrap the index.
                c.A0 = mem.ReadU32((c.A0 - 9540u));

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, (c.A0 - 9540u), c.A0);
                }

                uint in0_15A4 = c.V0;
                uint in1_15A4 = c.V1;
                c.V1 = (in0_15A4 + in1_15A4);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 2, 3, c.V1, in0_15A4, in1_15A4);
                }

                uint cmp_la_rs_15B8 = c.V1;
                uint cmp_la_rt_15B8 = c.A0;
                c.V0 = (((int)(cmp_la_rs_15B8) < (int)(cmp_la_rt_15B8)) ? 1u : 0u);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 3, 4, c.V0, cmp_la_rs_15B8, cmp_la_rt_15B8);
                }

                // Forward wrap uses one subtraction. With index 10, product 95 and count 100, the
                // sum 105 is not below 100, so it becomes 5 and the byte offset is 5<<5 = 160. The
                // result lands in [0, count) only if the sum is below twice the count.
                if ((c.V0) != 0)
                {
                    uint sll_t_15CC = c.V1;
                    c.V0 = (c.V1 << 5);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 5, c.V0, sll_t_15CC);
                    }
                }
                else
                {
                    uint sll_t_15D4 = c.V1;
                    c.V0 = (c.V1 << 5);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 5, c.V0, sll_t_15D4);
                    }

                    uint sub_rs_15E8 = c.V1;
                    uint sub_rt_15E8 = c.A0;
                    c.V1 = (sub_rs_15E8 - sub_rt_15E8);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(3, 3, 4, c.V1, sub_rs_15E8, sub_rt_15E8);
                    }

                    uint tmp_161C = c.V1;
                    c.V0 = c.V1 << 5;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 5, c.V0, tmp_161C);
                    }
                }
            }
            else
            {
                c.V0 = (uint)(short)mem.ReadU16((c.S0 + 8u));

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, (c.S0 + 8u), c.V0);
                }

                // Backward case: index plus a negative product. With index 10, product -15 and
                // count 100, the sum is -5; it is negative, so the count is added once, giving 95
                // and byte offset 3040.
                uint in0_14F8 = c.V0;
                uint in1_14F8 = c.V1;
                c.V1 = (in0_14F8 + in1_14F8);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 2, 3, c.V1, in0_14F8, in1_14F8);
                }

                if ((((int)c.V1)) >= 0)
                {
                    uint sll_t_150C = c.V1;
                    c.V0 = (c.V1 << 5);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 5, c.V0, sll_t_150C);
                    }
                }
                else
                {
                    uint sll_t_1514 = c.V1;
                    c.V0 = (c.V1 << 5);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 5, c.V0, sll_t_1514);
                    }

                    c.V0 = 2148794368u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    c.V0 = mem.ReadU32((c.V0 - 9540u));

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, (c.V0 - 9540u), c.V0);
                    }

                    uint add_rs_1540 = c.V1;
                    uint add_rt_1540 = c.V0;
                    c.V1 = (add_rs_1540 + add_rt_1540);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(3, 3, 2, c.V1, add_rs_1540, add_rt_1540);
                    }

                    uint tmp_161C = c.V1;
                    c.V0 = c.V1 << 5;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 5, c.V0, tmp_161C);
                    }
                }
            }

            // A1 keeps the table base for the whole second stage, so the current entry can be
            // looked up without reloading it.
            c.A1 = 2148794368u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }

            c.A1 = mem.ReadU32((c.A1 - 9548u));

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, (c.A1 - 9548u), c.A1);
            }

            // A2 keeps the constant 7 for both band computations below.
            c.A2 = 7u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }

            uint in0_1640 = c.V0;
            uint in1_1640 = c.A1;
            c.V0 = (in0_1640 + in1_1640);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 5, c.V0, in0_1640, in1_1640);
            }

            // Byte 29 of the selected 32-byte entry holds the band. Its upper limit is taken from
            // the low nibble plus 6, and its lower limit is 7 minus the high nibble.
            c.A0 = mem.ReadU8((c.V0 + 29u));

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(4);
            }

            // The word at offset 1732 is compared signed against the band limits of both entries.
            c.V1 = mem.ReadU32((c.S0 + 1732u));

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, (c.S0 + 1732u), c.V1);
            }

            uint srl_t_166C = c.A0;
            c.V0 = (c.A0 >> 4);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(2, 4, 4, c.V0, srl_t_166C);
            }

            uint sub_rs_1674 = c.A2;
            uint sub_rt_1674 = c.V0;
            c.V0 = (sub_rs_1674 - sub_rt_1674);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 6, 2, c.V0, sub_rs_1674, sub_rt_1674);
            }

            uint cmp_a_rs_1678 = c.V1;
            uint cmp_a_rt_1678 = c.V0;
            // With byte 0x35, the band is [7-3, 5+6] = [4, 11]. A value of 3 falls below it at
            // once; otherwise the low-nibble test decides.
            c.V0 = (((int)(cmp_a_rs_1678) < (int)(cmp_a_rt_1678)) ? 1u : 0u);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 3, 2, c.V0, cmp_a_rs_1678, cmp_a_rt_1678);
            }

            // Set true exactly when the value at offset 1732 is outside the inclusive band of the
            // wrapped entry, whether below or above it.
            bool checkNextSection;

            if ((c.V0) != 0)
            {
                uint andi_rs_1680 = c.A0;
                c.V0 = (c.A0 & 15u);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 4, 15, c.V0, andi_rs_1680);
                }

                checkNextSection = true;
            }
            else
            {
                uint andi_rs_16A8 = c.A0;
                c.V0 = (c.A0 & 15u);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 4, 15, c.V0, andi_rs_16A8);
                }

                uint addiu_rs_16B4 = c.V0;
                c.V0 = (c.V0 + 6u);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 6, c.V0, addiu_rs_16B4);
                }

                uint cmp_la_rs_16B8 = c.V0;
                uint cmp_la_rt_16B8 = c.V1;
                c.V0 = (((int)(cmp_la_rs_16B8) < (int)(cmp_la_rt_16B8)) ? 1u : 0u);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 2, 3, c.V0, cmp_la_rs_16B8, cmp_la_rt_16B8);
                }

                // Reached only when the value is at least the lower limit, so checkNextSection
                // becomes true only if the value exceeds low nibble + 6.
                checkNextSection = (c.V0) != 0;
            }

            // The second stage reads the entry at the unwrapped current index from offset 8, not
            // the wrapped one, and applies the same band test.
            if (checkNextSection)
            {
                c.V0 = (uint)(short)mem.ReadU16((c.S0 + 8u));

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, (c.S0 + 8u), c.V0);
                }

                uint sll_t_16C8 = c.V0;
                c.V0 = (c.V0 << 5);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 5, c.V0, sll_t_16C8);
                }

                uint in0_16D8 = c.V0;
                uint in1_16D8 = c.A1;
                c.V0 = (in0_16D8 + in1_16D8);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 5, c.V0, in0_16D8, in1_16D8);
                }

                c.A0 = mem.ReadU8((c.V0 + 29u));

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }

                uint srl_t_16FC = c.A0;
                c.V0 = (c.A0 >> 4);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(2, 4, 4, c.V0, srl_t_16FC);
                }

                uint sub_rs_1704 = c.A2;
                uint sub_rt_1704 = c.V0;
                c.V0 = (sub_rs_1704 - sub_rt_1704);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 6, 2, c.V0, sub_rs_1704, sub_rt_1704);
                }

                uint cmp_a_rs_1708 = c.V1;
                uint cmp_a_rt_1708 = c.V0;
                c.V0 = (((int)(cmp_a_rs_1708) < (int)(cmp_a_rt_1708)) ? 1u : 0u);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 3, 2, c.V0, cmp_a_rs_1708, cmp_a_rt_1708);
                }

                // Below the current entry's band, nothing more happens; V0 just receives the low
                // nibble.
                if ((c.V0) != 0)
                {
                    uint andi_rs_1710 = c.A0;
                    c.V0 = (c.A0 & 15u);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 4, 15, c.V0, andi_rs_1710);
                    }
                }
                else
                {
                    uint andi_rs_1728 = c.A0;
                    c.V0 = (c.A0 & 15u);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 4, 15, c.V0, andi_rs_1728);
                    }

                    uint addiu_rs_1734 = c.V0;
                    c.V0 = (c.V0 + 6u);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 6, c.V0, addiu_rs_1734);
                    }

                    uint cmp_la_rs_1738 = c.V0;
                    uint cmp_la_rt_1738 = c.V1;
                    c.V0 = (((int)(cmp_la_rs_1738) < (int)(cmp_la_rt_1738)) ? 1u : 0u);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 2, 3, c.V0, cmp_la_rs_1738, cmp_la_rt_1738);
                    }

                    // Above the current entry's band, only the comparison with 7 is computed, and
                    // nothing is written.
                    if ((c.V0) != 0)
                    {
                        uint slti_rs_1740 = c.V1;
                        c.V0 = (((int)(c.V1) < (int)(7u)) ? 1u : 0u);

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 3, (short)7, c.V0, slti_rs_1740);
                        }
                    }
                    else
                    {
                        uint slti_rs_1748 = c.V1;
                        c.V0 = (((int)(c.V1) < (int)(7u)) ? 1u : 0u);

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 3, (short)7, c.V0, slti_rs_1748);
                        }

                        // Inside the band, the value at offset 1732 picks the target word. Values
                        // of 7 or more update the word at the computed global address, and smaller
                        // values update the word 8 bytes after it. For example, with current byte
                        // 0x26 the band is [5, 12], and a value of 12 updates the first word.
                        if ((c.V0) == 0)
                        {
                            c.V0 = 2148597760u;

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }

                            c.V1 = mem.ReadU32((c.V0 - 9920u));

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, (c.V0 - 9920u), c.V1);
                            }

                            // The addition of 2621440 is a plain 32-bit add, so the stored word
                            // wraps modulo 2^32 if it overflows.
                            c.A0 = (2621440u);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(4, c.A0);
                            }

                            uint in0_1778 = c.V1;
                            uint in1_1778 = c.A0;
                            c.V1 = (in0_1778 + in1_1778);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 3, 4, c.V1, in0_1778, in1_1778);
                            }

                            mem.WriteU32((c.V0 - 9920u), c.V1);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(3, (c.V0 - 9920u), c.V1);
                            }
                        }
                        else
                        {
                            c.V0 = 2148597760u;

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }

                            // V0 is turned into the first word's address so that the +8 load and
                            // store below reach the second word.
                            uint addiu_rs_1790 = c.V0;
                            c.V0 = (c.V0 - 9920u);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, (short)(-9920), c.V0, addiu_rs_1790);
                            }

                            c.V1 = mem.ReadU32((c.V0 + 8u));

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, (c.V0 + 8u), c.V1);
                            }

                            c.A0 = (2621440u);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(4, c.A0);
                            }

                            uint in0_17A0 = c.V1;
                            uint in1_17A0 = c.A0;
                            c.V1 = (in0_17A0 + in1_17A0);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 3, 4, c.V1, in0_17A0, in1_17A0);
                            }

                            mem.WriteU32((c.V0 + 8u), c.V1);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(3, (c.V0 + 8u), c.V1);
                            }
                        }
                    }
                }
            }

            // Restores RA and S0 from the prologue's slots and releases the 24-byte frame, leaving
            // the callee-saved registers as the caller left them.
            c.RA = mem.ReadU32((c.SP + 20u));

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, (c.SP + 20u), c.RA);
            }

            c.S0 = mem.ReadU32((c.SP + 16u));

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, (c.SP + 16u), c.S0);
            }

            uint addiu_rs_1750 = c.SP;
            c.SP = (c.SP + 24);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, addiu_rs_1750);
            }

            return;
        }
    }
}
