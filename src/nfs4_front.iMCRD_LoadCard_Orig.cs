/*
 * Memory-card load and format routines, written as translated MIPS code that runs against an
 * emulated CPU context and memory, plus hook dispatchers that let a registered delegate run in
 * place of a translated body. Loading gets a card record pointer from MCRD_getcard and runs
 * iMCRD_InitCard. It then calls MemCardGetDirentry with the area at record+0x10 and passes the
 * result to iMCRD_HandleError. Last, it subtracts each listed entry's size, in 8192-byte units,
 * from the count at record+0xC. Formatting calls MemCardFormat, maps its result onto a status word
 * at offset 0 of the same record and sets offset 0xC to 15. Both routines pass the word at
 * 0x80053234 as the library call's first argument, and each register or memory step is mirrored
 * into PGXP tracking when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Takes one argument in A0 and keeps it in S2 for the whole call, since A0 is reused for
        /// every callee. V0 returns 0xB when iMCRD_InitCard reports nonzero, the nonzero value from
        /// iMCRD_HandleError when that check fails, and otherwise 9 after updating the card record.
        /// S0, S1, S2 and RA are saved in a 0x28-byte frame and restored on every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iMCRD_LoadCard_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint originalSP;
            originalSP = c.SP;
            // Offsets 0x10 and 0x14 of this frame carry the fifth and sixth arguments of
            // MemCardGetDirentry. Offsets 0x18 to 0x24 hold the saved S0, S1, S2 and RA.
            c.SP = c.SP - 0x28;
            // Each PgxpCpu call mirrors the operation just above it, using MIPS register numbers:
            // 29 is SP, 31 is RA, 16 to 18 are S0 to S2, 2 and 3 are V0 and V1, and 4 to 7 are A0
            // to A3. It passes the new value and, for arithmetic, the old one. Nothing is recorded
            // when tracking is off.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(0xFFD8)), c.SP, originalSP);
            }
            memory.WriteU32(c.SP + 0x20, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 0x20, c.S2);
            }
            c.S2 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 4, c.S2);
            }
            memory.WriteU32(c.SP + 0x24, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 0x24, c.RA);
            }
            memory.WriteU32(c.SP + 0x1C, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 0x1C, c.S1);
            }
            memory.WriteU32(c.SP + 0x18, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
            }
            // Before each direct C# call, RA is set to the address a jal would leave. The call
            // returns normally, so this value matters only to callees that save or read RA.
            c.RA = 0x80050848;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_front.MCRD_getcard(c, m);
            // From here on S1 holds the record pointer from MCRD_getcard. Fields at +0x8, +0xC and
            // +0x10 are all reached through it.
            c.S1 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 2, c.S1);
            }
            uint originalS1;
            originalS1 = c.S1;
            // S0 points at the record's entry area, 0x10 bytes in. The loop below steps through it
            // in 0x28-byte strides.
            c.S0 = (uint)(c.S1 + 0x10);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 17, (short)(0x10), c.S0, originalS1);
            }
            c.A0 = c.S2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 18, c.A0);
            }
            c.RA = 0x80050858;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_front.iMCRD_InitCard(c, m);
            // A nonzero result from iMCRD_InitCard skips all card access and returns 0xB. The else
            // branch also loads 0xB, but V0 is reloaded before anything reads it.
            if (c.V0 != 0)
            {
                c.V0 = 0xB;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 0xB;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                c.A1 = 0x80010000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5, c.A1);
                }
                uint originalA1;
                originalA1 = c.A1;
                c.A1 = c.A1 + 0x2834;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, unchecked((short)(0x2834)), c.A1, originalA1);
                }
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.A2 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 16, c.A2);
                }
                // This is the same global word that iMCRD_FormatCard_Orig passes as
                // MemCardFormat's first argument.
                c.A0 = memory.ReadU32(c.V0 + 0x3234);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.V0 + 0x3234, c.A0);
                }
                c.V0 = 0xF;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                uint originalS1_2;
                originalS1_2 = c.S1;
                c.A3 = (uint)(c.S1 + 0x8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 17, (short)(0x8), c.A3, originalS1_2);
                }
                // Under the MIPS o32 convention, stack slots 0x10 and 0x14 are the fifth and sixth
                // arguments, here 0 and 15. The 15 matches the number of entries the loop below
                // walks.
                memory.WriteU32(c.SP + 0x10, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 0x10, (uint)0);
                }
                memory.WriteU32(c.SP + 0x14, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
                }
                c.RA = 0x80050888;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // The directory call's result goes straight into iMCRD_HandleError as its second
                // argument. The first argument is 1 and the third is the caller's original
                // argument from S2.
                nfs4_nfs4.MemCardGetDirentry(c, m);
                c.A0 = 0x1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.A1 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 2, c.A1);
                }
                c.A2 = c.S2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 18, c.A2);
                }
                c.RA = 0x80050898;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_front.iMCRD_HandleError(c, m);
                // A nonzero result from iMCRD_HandleError is returned unchanged in V0. Only A0 is
                // cleared, and the record's count and status are left untouched.
                if (c.V0 != 0)
                {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 0, c.A0);
                    }
                }
                else
                {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 0, c.A0);
                    }
                    // Walks 15 entries of 0x28 bytes from record+0x10, with A0 counting from 0 to
                    // 14. The test runs after the increment, so the pointer advance at the bottom
                    // is skipped on the last pass and done once after the loop instead. S0 is
                    // reloaded from the frame in the epilogue, so its final value does not reach
                    // the caller.
                    while (true)
                    {
                        // Polling on every pass lets pending interrupts be serviced while the loop
                        // runs.
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)memory.ReadU8(c.S0);
                        if (Pgxp.CpuTracking)
                        {
                            // The byte load is not mirrored; register 2's tracked value is dropped
                            // instead.
                            PgxpCpu.Invalidate(2);
                        }
                        // Only entries whose first byte is nonzero have their size, the word at
                        // entry+0x18, subtracted.
                        if (c.V0 != 0)
                        {
                            c.V1 = memory.ReadU32(c.S0 + 0x18);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.S0 + 0x18, c.V1);
                            }
                            // Adding 0x1FFF before the arithmetic shift by 13 makes the division
                            // by 8192 round toward zero for negative sizes. Examples: 16384 gives
                            // 2, 8191 gives 0, -1 gives (-1 + 8191) >> 13 = 0, and -8193 gives -1
                            // rather than -2.
                            if ((int)c.V1 < 0)
                            {
                                uint originalV1;
                                originalV1 = c.V1;
                                c.V1 = (uint)(c.V1 + 0x1FFF);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 3, unchecked((short)(0x1FFF)), c.V1, originalV1);
                                }
                            }
                            // The quotient is subtracted from the word at record+0xC, the same
                            // field iMCRD_FormatCard_Orig sets to 15. It is not reset here, so the
                            // subtraction starts from whatever value it holds. For example, a
                            // single entry of size 24576 takes 15 down to 12.
                            c.V0 = memory.ReadU32(c.S1 + 0xC);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S1 + 0xC, c.V0);
                            }
                            uint originalV1_1;
                            originalV1_1 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 13);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(3, 3, 13, c.V1, originalV1_1);
                            }
                            uint originalV0;
                            uint originalV1_2;
                            originalV0 = c.V0;
                            originalV1_2 = c.V1;
                            c.V0 = (uint)(c.V0 - c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(2, 2, 3, c.V0, originalV0, originalV1_2);
                            }
                            memory.WriteU32(c.S1 + 0xC, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.S1 + 0xC, c.V0);
                            }
                        }
                        uint originalA0;
                        originalA0 = c.A0;
                        c.A0 = (uint)(c.A0 + 0x1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, unchecked((short)(0x1)), c.A0, originalA0);
                        }
                        uint originalA0_2;
                        originalA0_2 = c.A0;
                        // slti compares A0 as a signed value. After the 15th pass A0 is 15, the
                        // test yields 0 and the loop ends.
                        c.V0 = (int)c.A0 < 0xF ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 4, unchecked((short)(0xF)), c.V0, originalA0_2);
                        }
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        uint originalS0;
                        originalS0 = c.S0;
                        c.S0 = (uint)(c.S0 + 0x28);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(16, 16, unchecked((short)(0x28)), c.S0, originalS0);
                        }
                    }
                    uint originalS0_2;
                    originalS0_2 = c.S0;
                    c.S0 = (uint)(c.S0 + 0x28);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 16, unchecked((short)(0x28)), c.S0, originalS0_2);
                    }
                    c.V0 = memory.ReadU32(c.S1 + 0xC);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S1 + 0xC, c.V0);
                    }
                    // The status word at record offset 0 becomes 0 if the count at 0xC is still
                    // nonzero, and 0xFFFFFFFD (-3) if the count is zero. V0 is loaded with -3 in
                    // both branches but stored only in the second.
                    if (c.V0 != 0)
                    {
                        c.V0 = 0xFFFFFFFD;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        memory.WriteU32(c.S1, 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.S1, (uint)0);
                        }
                    }
                    else
                    {
                        c.V0 = 0xFFFFFFFD;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        memory.WriteU32(c.S1, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S1, c.V0);
                        }
                    }
                    // On this path the word at 0x8005322C is set to 1 and the function returns 9.
                    c.V1 = 0x80050000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    c.V0 = 0x1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    memory.WriteU32(c.V1 + 0x322C, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.V1 + 0x322C, c.V0);
                    }
                    c.V0 = 0x9;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
            }
            // Restores RA, S2, S1 and S0 and pops the frame. The early 0xB and iMCRD_HandleError
            // paths also end here.
            c.RA = memory.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 0x24, c.RA);
            }
            c.S2 = memory.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 0x20, c.S2);
            }
            c.S1 = memory.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 0x1C, c.S1);
            }
            c.S0 = memory.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 0x18, c.S0);
            }
            uint originalSP_2;
            originalSP_2 = c.SP;
            c.SP = (uint)(c.SP + 0x28);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(0x28)), c.SP, originalSP_2);
            }
        }

        /// <summary>
        /// When a delegate is registered in hook slot 908, it runs instead of the translated body.
        /// It then owns the whole call, including V0 and the callee-saved registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(908)]
        public static void iMCRD_FormatCard(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[908];
            if (hook != null) { hook(c, m); return; }
            iMCRD_FormatCard_Orig(c, m);
        }
        /// <summary>
        /// Formats the card through MemCardFormat and records the outcome in the record from
        /// MCRD_getcard: offset 0 gets a status and offset 0xC gets 15. V0 returns 0 on success and
        /// 0xFFFFFFFF when MemCardFormat returns 1 or 2. S1 starts at 0 and becomes -1 on failure,
        /// and V0 copies it either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iMCRD_FormatCard_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint originalSP;
            originalSP = c.SP;
            c.SP = c.SP - 0x20;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(0xFFE0)), c.SP, originalSP);
            }
            memory.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            }
            c.S1 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 0, c.S1);
            }
            memory.WriteU32(c.SP + 0x18, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 0x18, c.RA);
            }
            memory.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            }
            c.RA = 0x80050940;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_front.MCRD_getcard(c, m);
            c.V1 = 0x80050000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.A0 = memory.ReadU32(c.V1 + 0x3234);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.V1 + 0x3234, c.A0);
            }
            // The record pointer is moved into S0 so that it survives the MemCardFormat call.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 2, c.S0);
            }
            c.RA = 0x80050950;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.MemCardFormat(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 2, c.V1);
            }
            c.V0 = 0x1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // The result is mapped as follows. A result of 1 gives status 0xFFFFFFFF and a result
            // of 2 gives 0xFFFFFFFC (-4), and both are failures. Any other value counts as
            // success: for example, 3 makes slti yield 0, is not 2, and leaves V0 = S1 = 0. In the
            // first branch the slti result is computed and then replaced by -1.
            uint originalV1_1;
            uint originalV1_2;
            bool formatFailed = false;
            if (c.V1 == c.V0)
            {
                originalV1_1 = c.V1;
                c.V0 = (int)c.V1 < 0x2 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 3, unchecked((short)(0x2)), c.V0, originalV1_1);
                }
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                formatFailed = true;
            }
            else
            {
                originalV1_2 = c.V1;
                c.V0 = (int)c.V1 < 0x2 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 3, unchecked((short)(0x2)), c.V0, originalV1_2);
                }
                if (c.V0 != 0)
                {
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(2, 17, c.V0);
                    }
                }
                else
                {
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(2, 17, c.V0);
                    }
                    c.V0 = 0x2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    if (c.V1 == c.V0)
                    {
                        c.V0 = c.S1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(2, 17, c.V0);
                        }
                        c.V0 = 0xFFFFFFFC;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        formatFailed = true;
                    }
                    else
                    {
                        c.V0 = c.S1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(2, 17, c.V0);
                        }
                    }
                }
            }
            // On failure the chosen status goes to record offset 0, and both S1 and the return
            // value become -1.
            if (formatFailed)
            {
                memory.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0, c.V0);
                }
                c.S1 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(17, c.S1);
                }
                c.V0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 17, c.V0);
                }
            }
            c.V1 = 0xF;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            // On success offset 0 is cleared and V0 keeps the 0 copied from S1.
            if (!formatFailed)
            {
                memory.WriteU32(c.S0, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S0, (uint)0);
                }
            }
            // Offset 0xC is set to 15 on both paths, so a later load starts its subtraction from
            // 15.
            memory.WriteU32(c.S0 + 0xC, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S0 + 0xC, c.V1);
            }
            // Restores RA, S1 and S0 from the 0x20-byte frame before returning. V1, which now
            // holds 15, is not restored.
            c.RA = memory.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 0x18, c.RA);
            }
            c.S1 = memory.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            }
            c.S0 = memory.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            }
            uint originalSP_2;
            originalSP_2 = c.SP;
            c.SP = (uint)(c.SP + 0x20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(0x20)), c.SP, originalSP_2);
            }
        }

        /// <summary>
        /// Dispatches through hook slot 909 in the same way. A registered hook there also replaces
        /// the iMCRD_HandleError call made during loading, so it decides which value that check
        /// returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(909)]
        public static void iMCRD_HandleError(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[909];
            if (hook != null) { hook(c, m); return; }
            iMCRD_HandleError_Orig(c, m);
        }
    }
}
