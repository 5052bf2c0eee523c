/*
 * Runs one front-end session, either the menus or the post-race screens depending on the mode
 * passed in A0, by acting out a MIPS-style register machine on a CpuContext and PSMemory. Each
 * register or memory step is followed by a matching PgxpCpu call, made only while Pgxp.CpuTracking
 * is on, so the tracker's view of registers follows the real values. The shared state is global
 * memory at fixed addresses plus the callee-saved S registers, which carry bases and flags across
 * the calls. The order is fixed: set up audio, cars and screens, apply the price update, run the
 * chosen session, then tear everything down. The session's result comes back in V0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Front_Menu__F21tFront_ProcessingType_Orig(CpuContext c, IMemory m)
        {
            // A direct cast, so any IMemory that is not a PSMemory throws InvalidCastException
            // before any register changes.
            PSMemory b = (PSMemory)m;

            uint oldSp = c.SP;

            c.SP = c.SP - 56u;
            // Every Pgxp block that follows works the same way: it gives the MIPS register numbers
            // (29 SP, 31 RA, 16 to 21 S0 to S5, 2 to 5 V0 to A1) and the new value, so the tracker
            // copies the step just taken.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -56, c.SP, oldSp);
            }

            b.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 28, c.S1);
            }

            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 4, c.S1);
            }

            b.WriteU32(c.SP + 36, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 36, c.S3);
            }

            c.S3 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(19, 0, c.S3);
            }

            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            b.WriteU32(c.SP + 40, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.SP + 40, c.S4);
            }

            c.S4 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(20, c.S4);
            }

            b.WriteU32(c.SP + 48, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 48, c.RA);
            }

            b.WriteU32(c.SP + 44, c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(21, c.SP + 44, c.S5);
            }

            b.WriteU32(c.SP + 32, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 32, c.S2);
            }

            b.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 24, c.S0);
            }

            // Sets the word at offset 7248 from the V0 base to 1 before any callee runs.
            b.WriteU32(c.V0 + 7248, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.V0 + 7248, c.S4);
            }

            // RA gets a fixed value before every call, as a jump-and-link would, so callees that
            // read RA see what they expect.
            c.RA = 2147646320u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.largestunused(c, m);

            c.A1 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 19, c.A1);
            }

            c.S0 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 19, c.S0);
            }

            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }

            uint baseS5 = c.V1;
            c.S5 = c.V1 + 22712;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(21, 3, 22712, c.S5, baseS5);
            }

            c.A0 = b.ReadU8(c.S5 + 832);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(4);
            }

            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }

            b.WriteU32(c.V1 + 6560, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 + 6560, c.V0);
            }

            c.RA = 2147646352u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            FeAudio_InitCommentary__Fii(c, m);

            c.RA = 2147646360u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            InitializeSpinningCars__Fv(c, m);

            c.RA = 2147646368u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Front_ConstructAll__Fv(c, m);

            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            uint baseS2 = c.V0;
            // S2 is callee-saved, so the same base reaches both func_8001747C and
            // CheapestCarStockPrice.
            c.S2 = c.V0 + 21804;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(18, 2, 21804, c.S2, baseS2);
            }

            c.A0 = c.S2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 18, c.A0);
            }

            c.A1 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 19, c.A1);
            }

            c.RA = 2147646388u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_8001747C(c, m);

            uint unshifted = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 16, c.V0, unshifted);
            }

            // A positive low half leaves S0 at 0. A zero or negative low half goes on to check the
            // word at offset 23972.
            if ((int)c.V0 > 0)
            {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                c.V0 = b.ReadU32(c.V0 + 23972);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 + 23972, c.V0);
                }

                uint sltLhs = c.V0;
                uint sltRhs = c.S4;
                // S0 becomes 1 only when that word, taken as signed, is less than 1. A value of 0
                // or -3 gives 1, and 7 gives 0.
                c.S0 = (uint)((int)sltLhs < (int)sltRhs ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(16, 2, 20, c.S0, sltLhs, sltRhs);
                }

            }
            // Runs only when the count from func_8001747C was not positive and the word at 23972
            // was at most 0.
            if (c.S0 != 0)
            {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 18, c.A0);
                }

                c.RA = 2147646428u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CheapestCarStockPrice__11tCarManager(c, m);

                c.V1 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }

                uint priceBase = c.V1;
                c.V1 = c.V1 + 23952;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, 23952, c.V1, priceBase);
                }

                c.A0 = b.ReadU32(c.V1 + 20);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.V1 + 20, c.A0);
                }

                uint price = c.V0;
                // The stored total grows by the returned price plus one. A price of 1000 added to
                // a stored 0 leaves 1001. The addition wraps on overflow.
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 1, c.V0, price);
                }

                uint totalA0 = c.A0;
                uint totalV0 = c.V0;
                c.A0 = totalA0 + totalV0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 2, c.A0, totalA0, totalV0);
                }

                b.WriteU32(c.V1 + 20, c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(4, c.V1 + 20, c.A0);
                }

            }

            bool checkFrontEnd = false;
            bool postGame = false;
            // The dispatch uses signed comparisons. Mode 1 and mode 0 lead to the front-end path,
            // and mode 0 first calls func_80027960. Mode 2 leads to the post-game path. Negative
            // modes and modes above 2 run neither, which leaves S3 at 0.
            if (c.S1 == c.S4)
            {
                uint modeEqual = c.S1;
                c.V0 = (uint)((int)modeEqual < 2 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 17, 2, c.V0, modeEqual);
                }

                checkFrontEnd = true;
            }
            else
            {
                uint modeOther = c.S1;
                c.V0 = (uint)((int)modeOther < 2 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 17, 2, c.V0, modeOther);
                }

                // A zero result means the mode is 2 or more.
                if (c.V0 == 0)
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    if (c.S1 == c.V0)
                    {
                        c.V0 = 2148794368u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }

                        postGame = true;
                    }
                    else
                    {
                        c.V0 = 2148794368u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                }
                else
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    // The mode here is below 2 and not 1, so it is 0 or negative. Only 0 goes on.
                    if (c.S1 == 0)
                    {
                        c.RA = 2147646508u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80027960(c, m);

                        checkFrontEnd = true;
                    }
                }
            }

            if (checkFrontEnd)
            {
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                c.V0 = b.ReadU32(c.V0 - 6836);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6836, c.V0);
                }

                // A zero word skips the menu session entirely. S3 stays 0, and cleanup still runs.
                if (c.V0 != 0)
                {
                    uint stackBase = c.SP;
                    // Passes the free stack slot at SP+16 as the command buffer that
                    // MenuExtended_TransitionFromPostGameToMainMenu fills in.
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, stackBase);
                    }

                    c.RA = 2147646536u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    MenuExtended_TransitionFromPostGameToMainMenu__FR12tMenuCommand(c, m);

                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    c.A0 = b.ReadU32(c.V0 + 6568);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.V0 + 6568, c.A0);
                    }

                    c.RA = 2147646552u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    RunFrontEnd__14tFEApplication(c, m);

                    // The front-end result becomes the return value.
                    c.S3 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(19, 2, c.S3);
                    }
                }
            }
            else if (postGame)
            {
                // Checks the byte at offset 4 of the S5 record against the mode, which is 2 here.
                c.V1 = b.ReadU8(c.S5 + 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }

                bool advanced = false;
                if (c.V1 != c.S1)
                {
                    // Both branches write the same byte, 1 from S4, at the V0 base minus 6807.
                    // Only the branch where the byte equals 2 goes on to look at the tournament.
                    b.WriteU8(c.V0 - 6807, (byte)c.S4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V0 - 6807, c.S4);
                    }

                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    b.WriteU8(c.V0 - 6807, (byte)c.S4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V0 - 6807, c.S4);
                    }

                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    c.V0 = b.ReadU32(c.V0 + 17608);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 + 17608, c.V0);
                    }

                    // A nonzero word at offset 17608 skips the advance and falls through to the
                    // race-record update.
                    if (c.V0 != 0)
                    {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }

                        c.S0 = 2148597760u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(16, c.S0);
                        }

                        uint tournamentBase = c.S0;
                        // S0 holds the tournament base so it survives the first call and reaches
                        // both calls in turn.
                        c.S0 = c.S0 + 23952;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(16, 16, 23952, c.S0, tournamentBase);
                        }

                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 16, c.A0);
                        }

                        c.RA = 2147646612u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // The next track is advanced before the awards are updated.
                        AdvanceToNextTrack__18tTournamentManager(c, m);

                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 16, c.A0);
                        }

                        c.RA = 2147646620u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        UpdateAwardInformation__18tTournamentManager(c, m);

                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }

                        // After an advance, the race-record update is skipped and control goes
                        // straight to RunPostGame.
                        advanced = true;
                    }
                }

                if (!advanced)
                {
                    uint raceBase = c.V0;
                    // A0 is set to the same record base as S5.
                    c.A0 = c.V0 + 22712;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 2, 22712, c.A0, raceBase);
                    }

                    c.V1 = b.ReadU8(c.A0 + 4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }

                    c.V0 = 6u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    // Only a byte value of 6 at offset 4 goes on to update an entry. Any other
                    // value skips to RunPostGame.
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }

                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }

                        // The same word at offset 17608 is read again. A nonzero value skips the
                        // entry update.
                        c.V0 = b.ReadU32(c.V0 + 17608);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.V0 + 17608, c.V0);
                        }

                        if (c.V0 != 0)
                        {
                            c.V0 = 2147811328u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 2147811328u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }

                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }

                            c.V0 = b.ReadU32(c.V0 + 3724);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.V0 + 3724, c.V0);
                            }

                            uint countValue = c.V0;
                            // V0 is 1 when the signed count at offset 3724 is below 2.
                            c.V0 = (uint)((int)countValue < 2 ? 1 : 0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 2, 2, c.V0, countValue);
                            }

                            bool clearEntry = false;
                            if (c.V0 != 0)
                            {
                                // The signed halfword at offset 90 is read. A nonzero value with a
                                // count below 2 chooses clearEntry.
                                c.V0 = (uint)(short)b.ReadU16(c.A0 + 90);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(2, c.A0 + 90, c.V0);
                                }

                                if (c.V0 != 0)
                                {
                                    c.V0 = 2148597760u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }

                                    clearEntry = true;
                                }
                                else
                                {
                                    c.V0 = 2148597760u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                }
                            }

                            // When clearEntry is still false, it becomes true only if the halfword
                            // at offset 90 equals 1. So clearEntry holds when the count is below 2
                            // and the halfword is nonzero, or when the halfword is 1.
                            if (!clearEntry)
                            {
                                c.V0 = (uint)(short)b.ReadU16(c.A0 + 90);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(2, c.A0 + 90, c.V0);
                                }

                                c.V1 = 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(3, c.V1);
                                }

                                if (c.V0 != c.V1)
                                {
                                    c.V0 = 2148597760u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = 2148597760u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }

                                    clearEntry = true;
                                }
                            }

                            // Both branches use the same layout. The byte at offset 70 picks a
                            // halfword slot at record + 12 + 2 × index. For example, index 3 gives
                            // offset 18.
                            if (clearEntry)
                            {
                                uint entryBase = c.V0;
                                c.V0 = c.V0 + 22712;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, 22712, c.V0, entryBase);
                                }

                                c.V1 = b.ReadU8(c.V0 + 70);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(3);
                                }

                                uint entryIndex = c.V1;
                                c.V1 = c.V1 << 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(3, 3, 1, c.V1, entryIndex);
                                }

                                uint entryOffset = c.V1;
                                uint entryTable = c.V0;
                                // The index is doubled because each slot is two bytes wide.
                                c.V1 = entryOffset + entryTable;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(3, 3, 2, c.V1, entryOffset, entryTable);
                                }

                                // The chosen slot is cleared to 0.
                                b.WriteU16(c.V1 + 12, 0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(0, c.V1 + 12, 0u);
                                }

                                c.V1 = b.ReadU8(c.V0 + 72);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(3);
                                }

                                uint entryCount = c.V1;
                                c.V1 = c.V1 + 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 3, 1, c.V1, entryCount);
                                }

                                // The counter at offset 72 is a byte, so 255 plus 1 wraps to 0.
                                b.WriteU8(c.V0 + 72, (byte)c.V1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.V0 + 72, c.V1);
                                }
                            }
                            else
                            {
                                c.V0 = b.ReadU8(c.A0 + 70);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }

                                uint otherIndex = c.V0;
                                c.V0 = c.V0 << 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 1, c.V0, otherIndex);
                                }

                                uint otherOffset = c.V0;
                                uint otherTable = c.A0;
                                c.V0 = otherOffset + otherTable;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 2, 4, c.V0, otherOffset, otherTable);
                                }

                                // The chosen slot is set to 1 from V1.
                                b.WriteU16(c.V0 + 12, (ushort)c.V1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(3, c.V0 + 12, c.V1);
                                }

                                c.V0 = b.ReadU8(c.A0 + 73);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }

                                uint otherCount = c.V0;
                                c.V0 = c.V0 + 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, 1, c.V0, otherCount);
                                }

                                // The counter at offset 73 goes up by one. It is a separate
                                // counter from the one at offset 72 and wraps the same way.
                                b.WriteU8(c.A0 + 73, (byte)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.A0 + 73, c.V0);
                                }
                            }

                            c.V0 = 2147811328u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                        }
                    }
                }

                c.A0 = b.ReadU32(c.V0 + 6568);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.V0 + 6568, c.A0);
                }

                c.RA = 2147646824u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                RunPostGame__14tFEApplication(c, m);

                // The post-game result becomes the return value.
                c.S3 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(19, 2, c.S3);
                }
            }

            c.S0 = 2148794368u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(16, c.S0);
            }

            c.RA = 2147646836u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // Cleanup runs on every path, including when no session ran.
            Front_DeleteAll__Fv(c, m);

            c.S1 = 2148597760u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(17, c.S1);
            }

            c.RA = 2147646844u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            FeAudio_DeInitCommentary__Fv(c, m);

            uint stateBase = c.S1;
            c.S1 = c.S1 + 22712;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 17, 22712, c.S1, stateBase);
            }

            c.RA = 2147646852u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.Audio_FECleanUp__Fv(c, m);

            c.RA = 2147646860u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.TextSys_UnloadWords__Fv(c, m);

            c.RA = 2147646868u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            FeTools_deinit__Fv(c, m);

            c.RA = 2147646876u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            PSXExitFrontend__Fv(c, m);

            c.A0 = b.ReadU32(c.S0 - 6824);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 - 6824, c.A0);
            }

            // func_800EB3CC receives the word at offset -6824 and the constant 100.
            c.A1 = 100;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }

            c.RA = 2147646888u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.func_800EB3CC(c, m);

            // The byte at offset 35 of the record becomes the argument to
            // Stattool_ReturnRecordLapTime.
            c.A0 = b.ReadU8(c.S1 + 35);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(4);
            }

            // The word is cleared to 0 only after func_800EB3CC has been given its value.
            b.WriteU32(c.S0 - 6824, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S0 - 6824, 0u);
            }

            c.RA = 2147646900u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Stattool_ReturnRecordLapTime__Fs(c, m);

            // The lap time returned is stored at offset 40 of the same record.
            b.WriteU32(c.S1 + 40, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 40, c.V0);
            }

            c.RA = 2147646908u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.largestunused(c, m);

            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }

            b.WriteU32(c.V1 + 6560, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 + 6560, c.V0);
            }

            // The result is moved into V0 before the restores, which do not touch V0.
            c.V0 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 19, c.V0);
            }

            // The saved registers are reloaded from the offsets used in the prologue.
            c.RA = b.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 48, c.RA);
            }

            c.S5 = b.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.SP + 44, c.S5);
            }

            c.S4 = b.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 40, c.S4);
            }

            c.S3 = b.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 36, c.S3);
            }

            c.S2 = b.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 32, c.S2);
            }

            c.S1 = b.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 28, c.S1);
            }

            c.S0 = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 24, c.S0);
            }

            uint restoreSp = c.SP;
            // Releases the 56-byte frame, so SP matches its value on entry.
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 56, c.SP, restoreSp);
            }
        }
    }
}
