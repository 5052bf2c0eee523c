/*
 * Maps a memory-card error index to a follow-up action and a return code, working on the guest CPU
 * state in c and on memory through PSMemory. iMCRD_HandleError_Orig saves its registers in a
 * 40-byte frame and calls MCRD_getcard, keeping the result in S1 for later writes. It picks a
 * default return code from the mode in A0, then checks the index in A1 against an eight-entry
 * table of words and branches on the word it loads. The branches may call MemCardAccept,
 * iMCRD_FormatCard or MemCardDeleteFile, write status words, and leave through one HandleErrorTail
 * ending before the registers are reloaded. The two small methods after it let a delegate in
 * __HookSlots replace their default body.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;
#pragma warning disable CS1591

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Names the ending a branch takes. Status writes V0 at S1+4 and sets the word at
        /// 2147811328+12844 to 1. Record writes V0 at S1+4 and sets S0+52 to 1, so it is only
        /// correct where S0 holds the block base 2147811328+12792. Result writes nothing. Restore
        /// returns V0 as it is instead of S4. Because base+52 equals 2147811328+12844, Status and
        /// Record set the same word.
        /// </summary>
        private enum HandleErrorTail
        {
            Status,
            Record,
            Result,
            Restore
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iMCRD_HandleError_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the IMemory to be a PSMemory; any other implementation throws
            // InvalidCastException here.
            PSMemory mPSX = (PSMemory)m;

            uint tmp;
            uint addend;
            tmp = c.SP;
            // Reserves a 40-byte frame: S0 to S4 go at offsets 16 to 32 and RA at 36. The epilogue
            // reloads from the same offsets, so both layouts must change together.
            c.SP = c.SP - 40u;
            // Each register change is mirrored to PgxpCpu with MIPS register numbers (29 SP, 16 to
            // 20 S0 to S4, 31 RA, 2 V0, 3 V1, 4 A0, 5 A1). An edited line needs its matching call
            // updated.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, tmp);
            mPSX.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // The arguments move into saved registers so they survive the calls below: S0 holds
            // the mode, S2 the error index and S3 the value from A2. S4 starts at 0 as the default
            // return code.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mPSX.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            mPSX.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            mPSX.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            c.S4 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            mPSX.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            mPSX.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // RA gets a fixed value before each direct call. MCRD_getcard receives A0 = S3, and
            // its V0 is kept in S1 as the address the branches write their results to.
            c.RA = 2147813864u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            MCRD_getcard(c, m);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);

            // Select the return code from the mode, then test the error index against the table size
            bool boundTested = false;
            // With index 0 the mode is ignored and S4 stays 0. Otherwise mode 2 gives 13, mode 1
            // gives 10, mode 3 gives 16, and any other mode leaves 0.
            if (c.S2 != 0u)
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                bool isModeTwo = c.S0 == c.V0;
                tmp = c.S0;
                // A signed compare splits modes below 3 from 3 and above. A negative mode takes
                // the below-3 path and, since it is not 1, keeps S4 at 0.
                c.V0 = (uint)((int)c.S0 < 3 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)3, c.V0, tmp);
                if (isModeTwo)
                {
                    c.S4 = 13u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                }
                else if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    bool isModeOne = c.S0 == c.V0;
                    tmp = c.S2;
                    c.V0 = (uint)(c.S2 < 8u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 18, (ushort)8, c.V0, tmp);
                    if (isModeOne)
                    {
                        c.S4 = 10u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                    }
                    else
                    {
                        // V0 already holds the bound test on S2 here, so the shared test below is
                        // skipped. On the mode 1 and mode 2 paths V0 holds a mode compare and must
                        // be recomputed.
                        boundTested = true;
                    }
                }
                else
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    bool isModeThree = c.S0 == c.V0;
                    tmp = c.S2;
                    c.V0 = (uint)(c.S2 < 8u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 18, (ushort)8, c.V0, tmp);
                    if (isModeThree)
                    {
                        c.S4 = 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                    }
                    else
                    {
                        boundTested = true;
                    }
                }
            }
            // The unsigned compare accepts indices 0 to 7; a negative index read as uint is huge
            // and fails. Example: A0 = 3, A1 = 5 gives S4 = 16 and V0 = 1, so the table is read.
            if (!boundTested)
            {
                tmp = c.S2;
                c.V0 = (uint)(c.S2 < 8u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 18, (ushort)8, c.V0, tmp);
            }

            HandleErrorTail tail = HandleErrorTail.Status;
            if (c.V0 == 0u)
            {
                // For an out-of-range index the value loaded here is overwritten at once, and
                // status 23 goes out through the Status ending.
                c.V0 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = 23u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // Entry address = 2147549184 + 10296 + S2*4, so index 5 reads the word at table
                // base + 20. The loaded word, not the index, picks the case.
                c.V0 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                tmp = c.V0;
                c.V0 = c.V0 + 10296u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)10296, c.V0, tmp);
                tmp = c.S2;
                c.V1 = c.S2 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 2, c.V1, tmp);
                tmp = c.V1;
                addend = c.V0;
                c.V1 = tmp + addend;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp, addend);
                c.V0 = mPSX.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);

                // Jump table indexed by the error code
                switch (c.V0)
                {
                    // Writes -1 into the first word of the S1 record and uses status 2.
                    case 2147813988u:
                        c.V0 = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mPSX.WriteU32(c.S1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        break;
                    // Writes -4 into the first word of the S1 record and uses status 3.
                    case 2147814004u:
                        c.V0 = 0xFFFFFFFCu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mPSX.WriteU32(c.S1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        break;
                    case 2147814020u:
                        {
                            // S0 now points at the block at 2147811328 + 12792, and its word at
                            // +60 is passed as A0. If MemCardAccept returns nonzero, +48 becomes
                            // 1, +52 is cleared and S4 is returned with no status written.
                            // Otherwise status 23 goes through Record.
                            c.V0 = 2147811328u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            tmp = c.V0;
                            c.S0 = c.V0 + 12792u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)12792, c.S0, tmp);
                            c.A0 = mPSX.ReadU32(c.S0 + 60u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 60u, c.A0);
                            c.RA = 2147814040u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.MemCardAccept(c, m);
                            bool accepted = c.V0 != 0u;
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (accepted)
                            {
                                mPSX.WriteU32(c.S0 + 48u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 48u, c.V0);
                                mPSX.WriteU32(c.S0 + 52u, 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 52u, 0u);
                                tail = HandleErrorTail.Result;
                            }
                            else
                            {
                                c.V0 = 23u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                tail = HandleErrorTail.Record;
                            }
                            break;
                        }
                    case 2147814068u:
                        {
                            // Only mode 2 asks the function pointer at 2147811328 + 12824 (block
                            // offset 32) whether to go on. Other modes, and a zero reply, write -2
                            // to the record and use status 5.
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            bool sameMode = c.S0 == c.V0;
                            c.V0 = 0xFFFFFFFEu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            bool cardReady = false;
                            if (sameMode)
                            {
                                c.V0 = 2147811328u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = mPSX.ReadU32(c.V0 + 12824u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12824u, c.V0);
                                c.RA = 2147814100u;
                                Dispatcher.Call(c, m, c.V0);
                                cardReady = c.V0 != 0u;
                                // From here S0 is the attempt counter, so the block base is lost
                                // on this path. Only the Status and Restore endings follow, and
                                // neither reads S0.
                                c.S0 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                if (!cardReady)
                                {
                                    c.V0 = 0xFFFFFFFEu;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                            }
                            if (cardReady)
                            {
                                // -1 is the failure value that each iMCRD_FormatCard result is
                                // compared against.
                                c.S2 = 0xFFFFFFFFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                                // Try formatting the card up to three times
                                bool formatted = false;
                                // Each pass polls interrupts, formats with A0 = S3 and counts the
                                // attempt. A result other than -1 ends the loop at once; after a
                                // third -1 the loop exits unformatted. Example: results -1, -1, 0
                                // succeed on the third pass, while three -1 results fail.
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.A0 = c.S3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                                    c.RA = 2147814120u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    iMCRD_FormatCard(c, m);
                                    c.V1 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                                    bool failed = c.V1 == c.S2;
                                    tmp = c.S0;
                                    c.S0 = c.S0 + 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, tmp);
                                    if (!failed)
                                    {
                                        formatted = true;
                                        break;
                                    }
                                    tmp = c.S0;
                                    c.V0 = (uint)((int)c.S0 < 3 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)3, c.V0, tmp);
                                    bool retry = c.V0 != 0u;
                                    c.V0 = 0xFFFFFFFFu;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (!retry)
                                    {
                                        // V1 is -1 on this path, so formatted always ends up
                                        // false.
                                        formatted = c.V1 != c.V0;
                                        break;
                                    }
                                }
                                if (formatted)
                                {
                                    c.V1 = 2147811328u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    c.V0 = 2u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    // Sets block offset 48 (2147811328 + 12840) to 2 and returns 6
                                    // through Restore, with no status written at S1+4.
                                    mPSX.WriteU32(c.V1 + 12840u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12840u, c.V0);
                                    c.V0 = 6u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    tail = HandleErrorTail.Restore;
                                }
                                else
                                {
                                    // After three failed formats, writes -2 to the record and uses
                                    // status 7.
                                    c.V0 = 0xFFFFFFFEu;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    mPSX.WriteU32(c.S1, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                                    c.V0 = 7u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                            }
                            else
                            {
                                mPSX.WriteU32(c.S1, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                                c.V0 = 5u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            break;
                        }
                    // Status 19 with no other writes.
                    case 2147814204u:
                        c.V0 = 19u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        break;
                    case 2147814212u:
                        {
                            // Calls the function pointer at block offset 36. If it returns
                            // nonzero, MemCardDeleteFile runs with A0 from offset 60 and A1 =
                            // block + 612, offset 48 is set to 2, and 21 is returned. If it
                            // returns zero, status 14 goes through Record and S4 is returned.
                            c.V0 = 2147811328u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            tmp = c.V0;
                            c.S0 = c.V0 + 12792u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)12792, c.S0, tmp);
                            c.V0 = mPSX.ReadU32(c.S0 + 36u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 36u, c.V0);
                            c.RA = 2147814236u;
                            Dispatcher.Call(c, m, c.V0);
                            bool present = c.V0 != 0u;
                            c.V0 = 14u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (present)
                            {
                                c.A0 = mPSX.ReadU32(c.S0 + 60u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 60u, c.A0);
                                tmp = c.S0;
                                c.A1 = c.S0 + 612u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)612, c.A1, tmp);
                                c.RA = 2147814256u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                nfs4_nfs4.MemCardDeleteFile(c, m);
                                c.V0 = 21u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V1 = 2u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                mPSX.WriteU32(c.S0 + 48u, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 48u, c.V1);
                                tail = HandleErrorTail.Restore;
                            }
                            else
                            {
                                tail = HandleErrorTail.Record;
                            }
                            break;
                        }
                    case 2147814288u:
                        // Status 20 with no other writes.
                        c.V0 = 20u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        break;
                    case 2147814316u:
                        // Returns S4 and writes nothing.
                        tail = HandleErrorTail.Result;
                        break;
                    default:
                        // Any other table word is treated as a code address and passed to
                        // Dispatcher.Call. This method then returns at once, so the endings and
                        // the register reload below do not run on this path.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }

            // Status ending: the code in V0 goes to S1+4, and the shared word at 2147811328+12844
            // is set to 1.
            if (tail == HandleErrorTail.Status)
            {
                c.V1 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                mPSX.WriteU32(c.S1 + 4u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4u, c.V0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mPSX.WriteU32(c.V1 + 12844u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12844u, c.V0);
            }
            else if (tail == HandleErrorTail.Record)
            {
                // Record ending: same status write, plus block offset 52 set to 1 through S0.
                mPSX.WriteU32(c.S1 + 4u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4u, c.V0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mPSX.WriteU32(c.S0 + 52u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 52u, c.V0);
            }
            // Every ending except Restore returns the mode-based code held in S4.
            if (tail != HandleErrorTail.Restore)
            {
                c.V0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
            }

            // Reloads the saved registers from the prologue offsets and frees the frame. S0 and
            // S2, which the cases overwrite, are back to their entry values when the method
            // returns.
            c.RA = mPSX.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S4 = mPSX.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = mPSX.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = mPSX.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mPSX.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mPSX.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            tmp = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, tmp);
        }

        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(910)]
        public static void func_80050BD0(CpuContext c, IMemory m)
        {
            // A delegate in slot 910 of __HookSlots replaces the default body completely. When the
            // slot holds anything else, func_80050BD0_Orig runs.
            if (__HookSlots[910] is Action<CpuContext, IMemory> h) { h(c, m); return; }
            func_80050BD0_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80050BD0_Orig(CpuContext c, IMemory m)
        {
            // The default body only sets V0 to 1.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(911)]
        public static void ascii2sjis(CpuContext c, IMemory m)
        {
            // Same hook pattern with slot 911: a delegate there runs instead, otherwise
            // ascii2sjis_Orig runs.
            if (__HookSlots[911] is Action<CpuContext, IMemory> h) { h(c, m); return; }
            ascii2sjis_Orig(c, m);
        }
    }
}
