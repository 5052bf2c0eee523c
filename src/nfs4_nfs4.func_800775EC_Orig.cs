/*
 * Resets the sound system and then waits, with time limits, until certain sounds are ready. The
 * routine stops every live voice in a 71-entry table and marks each slot free with -1. It then
 * reinitialises the common audio layer and, if a flag word allows, requests async effects again
 * until none fails or 640 ticks pass. Next it preloads tracks and sets a stream priority. If a
 * music word is set, it waits up to 256 ticks for the music buffer to reach its threshold. Every
 * loop calls Interrupts.Poll, and every register and memory step is mirrored to PgxpCpu while
 * CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Register-level routine: arguments go in A0–A2, results come back in V0, and the
        /// callee-saved registers S0–S6 and RA are kept in a 56-byte stack frame that is restored
        /// before returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800775EC_Orig(CpuContext c, IMemory m) {
            // All loads and stores use the concrete PSMemory, so the cast requires that the
            // IMemory passed in is a PSMemory.
            PSMemory b = (PSMemory)m;
            {
                uint __old = c.SP;
                // Opens a 56-byte frame: offsets 24–52 hold the saved registers and offset 16 is a
                // scratch word passed to SNDmemlargestunused.
                c.SP = c.SP - 56u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -56, c.SP, __old); };
            }
            // A0 and A1 both become zero, the two arguments for CopSpeak_SilenceCop__FP8Car_tObji.
            c.A0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); };
            c.A1 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); };
            // RA and S0–S6 are saved because the body overwrites them; RA gets a fixed return
            // value before every call.
            b.WriteU32(c.SP + 52u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 52u, c.RA); };
            b.WriteU32(c.SP + 48u, c.S6); if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 48u, c.S6); };
            b.WriteU32(c.SP + 44u, c.S5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 44u, c.S5); };
            b.WriteU32(c.SP + 40u, c.S4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 40u, c.S4); };
            b.WriteU32(c.SP + 36u, c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 36u, c.S3); };
            b.WriteU32(c.SP + 32u, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32u, c.S2); };
            b.WriteU32(c.SP + 28u, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28u, c.S1); };
            b.WriteU32(c.SP + 24u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); };
            c.RA = 0x8007761Cu; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            CopSpeak_SilenceCop__FP8Car_tObji(c, m);
            // S1 counts table slots in the first loop and starts at zero.
            c.S1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); };
            c.RA = 0x80077624u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            func_8009A5AC(c, m);
            // S2 holds 0xFFFFFFFF (-1), the marker for an empty slot, and is compared against each
            // slot's first word.
            c.S2 = 4294967295u; if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); };
            c.RA = 0x8007762Cu; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            SPCH_ClearEventQueue(c, m);
            c.RA = 0x80077634u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            AudioCmn_DeInitAsyncSfx__Fv(c, m);
            // S0 is set to a fixed table address, an upper constant minus 1088, where 8-byte slots
            // begin.
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
            c.S0 = c.V0 - 1088u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, -1088, c.S0, c.V0); };
            // Visits slots 0 to 70: S1 is incremented and then tested against 71, so the loop ends
            // after the 71st slot, 568 bytes in all.
            do {
                Interrupts.Poll(c, m);
                c.A0 = b.ReadU32(c.S0 + 0u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 0u, c.A0); };
                // Only a slot whose first word is not -1 is live; that word goes to SNDstop in A0.
                if (c.A0 != c.S2) {
                    c.RA = 0x80077654u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                    SNDstop(c, m);
                    {
                        // Both words of a stopped slot are set to -1, so a second pass finds
                        // nothing to stop.
                        uint __value = c.S2; uint __addr = c.S0 + 0u; b.WriteU32(__addr, __value); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.S0 + 0u, c.S2); };
                    }
                    {
                        uint __value = c.S2; uint __addr = c.S0 + 4u; b.WriteU32(__addr, __value); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.S0 + 4u, c.S2); };
                    }
                }
                {
                    uint __old = c.S1;
                    c.S1 = c.S1 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, __old); };
                }
                c.V0 = ((int)c.S1 < (int)71) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 71, c.V0, c.S1); };
                if (c.V0 == 0u) {
                    break;
                }
                {
                    uint __old = c.S0;
                    c.S0 = c.S0 + 8u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 8, c.S0, __old); };
                }
            } while (true);
            {
                uint __old = c.S0;
                c.S0 = c.S0 + 8u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 8, c.S0, __old); };
            }

            // A byte flag at GP+304 decides whether reverb is switched off; a byte load has no
            // tracked value, so register 2 is invalidated.
            c.V0 = b.ReadU8(c.GP + 304u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); };
            if (c.V0 != 0u) {
                c.RA = 0x80077684u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                AudioCmn_ReverbOff__Fv(c, m);
            }
            c.RA = 0x8007768Cu; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            // The async wait below runs only when the signed word at GP+280 is above zero.
            AudioCmn_Init__Fv(c, m);
            c.V0 = b.ReadU32(c.GP + 280u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 280u, c.V0); };
            if ((int)c.V0 > 0) {
                c.S1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); };
                c.RA = 0x800776A4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                gettick(c, m);
                // S6 is the deadline, 640 ticks after now; a start tick of 1000 gives 1640,
                // compared as signed ints.
                c.S6 = c.V0 + 640u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 2, 640, c.S6, c.V0); };
                c.S3 = 4294967295u; if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); };
                c.S5 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(21, c.S5); };
                // S4 is a fixed structure base (upper constant plus 17572) and S3 holds -1, the
                // failure value returned by AudioCmn_GetAsyncSfx__Fiib.
                c.S4 = c.S5 + 17572u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 21, 17572, c.S4, c.S5); };
                // S1 means "all requests succeeded": it is set to 1 before a round and reset to 0
                // by any request that returns -1. When S1 is still 1 at the top, or the deadline
                // has passed, the loop ends.
                do {
                    Interrupts.Poll(c, m);
                    if (c.S1 == 0u) {
                        c.RA = 0x800776C4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                        gettick(c, m);
                        {
                            uint __lhs = c.V0, __rhs = c.S6;
                            c.V0 = ((int)__lhs < (int)__rhs) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 22, c.V0, __lhs, __rhs); };
                        }
                        // A new round starts only while the tick is before S6; once the time is
                        // up, control falls to the break below.
                        if (c.V0 != 0u) {
                            c.S1 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); };
                            c.RA = 0x800776D8u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                            func_8009B57C(c, m);
                            c.A0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); };
                            c.RA = 0x800776E0u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                            systemtask(c, m);
                            // SNDmemlargestunused gets the address of the frame's scratch word at
                            // SP+16 and returns a size in V0.
                            c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); };
                            c.RA = 0x800776E8u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                            SNDmemlargestunused(c, m);
                            c.V1 = 32768u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 0, 32768, c.V1, 0u); };
                            {
                                uint __lhs = c.V1, __rhs = c.V0;
                                c.V1 = ((int)__lhs < (int)__rhs) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, __lhs, __rhs); };
                            }
                            // If the largest unused block is not above 32768, the round stops here
                            // with S1 still 1, so the next pass exits the loop.
                            if (c.V1 == 0u) {
                                continue;
                            }
                            // If the word at the structure base equals 1, four effects are
                            // requested with ids 47 to 50 in group 2.
                            c.V0 = b.ReadU32(c.S5 + 17572u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S5 + 17572u, c.V0); };
                            if (c.V0 != c.S1) {
                                c.A0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); };
                            }
                            else {
                                c.A0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); };
                                c.S0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); };
                                do {
                                    Interrupts.Poll(c, m);
                                    // The id passed is S0+47 and the third argument is zero; for
                                    // S0 = 3 the id is 50.
                                    c.A1 = c.S0 + 47u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, 47, c.A1, c.S0); };
                                    c.A2 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); };
                                    c.RA = 0x80077718u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                                    AudioCmn_GetAsyncSfx__Fiib(c, m);
                                    // A -1 result clears S1, so the outer loop runs another round
                                    // if the deadline allows.
                                    if (c.V0 == c.S3) {
                                        c.S1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); };
                                    }
                                    {
                                        uint __old = c.S0;
                                        c.S0 = c.S0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, __old); };
                                    }
                                    c.V0 = ((int)c.S0 < 4) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 4, c.V0, c.S0); };
                                    if (c.V0 == 0u) {
                                        break;
                                    }
                                    c.A0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); };
                                } while (true);
                                c.A0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); };
                            }
                            // The word at base+72 equal to 1 triggers one more request, group 1 id
                            // 0.
                            c.V1 = b.ReadU32(c.S4 + 72u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S4 + 72u, c.V1); };
                            c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                            if (c.V1 != c.V0) {
                                c.S2 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); };
                            }
                            else {
                                c.S2 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); };
                                c.A0 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); };
                                c.A1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); };
                                c.A2 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); };
                                c.RA = 0x80077754u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                                AudioCmn_GetAsyncSfx__Fiib(c, m);
                                if (c.V0 != c.S3) {
                                    c.S2 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); };
                                }
                                else {
                                    c.S2 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); };
                                    c.S1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); };
                                }
                            }
                            // S0 walks records of 180 bytes from the base, and S2 counts them
                            // against the signed count at base+964.
                            c.S0 = c.S4; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 20, c.S0); };
                            do {
                                Interrupts.Poll(c, m);
                                // The count is re-read on every pass, and a count of zero or less
                                // skips the walk.
                                c.V0 = b.ReadU32(c.S4 + 964u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S4 + 964u, c.V0); };
                                {
                                    uint __lhs = c.S2, __rhs = c.V0;
                                    c.V0 = ((int)__lhs < (int)__rhs) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 18, 2, c.V0, __lhs, __rhs); };
                                }
                                if (c.V0 == 0u) {
                                    c.V0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                                    break;
                                }
                                c.V0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                                // Only records whose word at +984 equals 2 are used; others are
                                // just stepped over.
                                c.V1 = b.ReadU32(c.S0 + 984u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 984u, c.V1); };
                                if (c.V1 == c.V0) {
                                    // The record's word at +980 and a selector of 0 (then 1 below)
                                    // go to CopSpeak_GetEnginePatch__Fii.
                                    c.A0 = b.ReadU32(c.S0 + 980u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 980u, c.A0); };
                                    c.A1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); };
                                    c.RA = 0x80077794u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                                    CopSpeak_GetEnginePatch__Fii(c, m);
                                    // A negative patch result is skipped without a request; a
                                    // non-negative result becomes the id for a group-1 request.
                                    if ((int)c.V0 < 0) {
                                        c.A0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); };
                                    }
                                    else {
                                        c.A0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); };
                                        c.A1 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); };
                                        c.A2 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); };
                                        c.RA = 0x800777A8u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                                        AudioCmn_GetAsyncSfx__Fiib(c, m);
                                        if (c.V0 == c.S3) {
                                            c.S1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); };
                                        }
                                    }
                                    // Same as above with selector 1, so each matching record
                                    // yields up to two requests.
                                    c.A0 = b.ReadU32(c.S0 + 980u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 980u, c.A0); };
                                    c.A1 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); };
                                    c.RA = 0x800777C0u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                                    CopSpeak_GetEnginePatch__Fii(c, m);
                                    if ((int)c.V0 < 0) {
                                        c.A0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); };
                                    }
                                    else {
                                        c.A0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); };
                                        c.A1 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); };
                                        c.A2 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); };
                                        c.RA = 0x800777D4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                                        AudioCmn_GetAsyncSfx__Fiib(c, m);
                                        if (c.V0 == c.S3) {
                                            c.S1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); };
                                        }
                                    }
                                }
                                {
                                    uint __old = c.S0;
                                    // Moves to the next record: for record 2 the fields read are
                                    // base+360+980 and base+360+984.
                                    c.S0 = c.S0 + 180u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 180, c.S0, __old); };
                                }
                                {
                                    uint __old = c.S2;
                                    c.S2 = c.S2 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, __old); };
                                }
                            } while (true);
                            // Goes back to the top of the outer loop, which exits if S1 is still 1
                            // or tries again if a request failed.
                            continue;
                        }
                    }
                    // Reached when S1 was already 1 or the 640-tick deadline had passed.
                    break;
                } while (true);
            }
            c.RA = 0x800777F4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            // Runs whether or not the async wait was done.
            AudioTrk_PreLoad__Fv(c, m);
            // SNDSTRM_setpriority gets a word loaded from a fixed address in A0, and 255 in both
            // A1 and A2.
            c.A1 = 255u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); };
            c.A0 = 2148794368u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); };
            c.A0 = b.ReadU32(c.A0 - 6140u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 6140u, c.A0); };
            c.A2 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); };
            c.RA = 0x80077808u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            SNDSTRM_setpriority(c, m);
            // The music wait runs only when the word at GP+264 is nonzero.
            c.A0 = b.ReadU32(c.GP + 264u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 264u, c.A0); };
            if (c.A0 != 0u) {
                c.RA = 0x80077820u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                // The value returned by func_80076E60 is passed straight to AudioMus_Volume__Fi.
                func_80076E60(c, m);
                c.A0 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); };
                c.RA = 0x80077828u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                AudioMus_Volume__Fi(c, m);
                c.RA = 0x80077830u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                gettick(c, m);
                c.S0 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); };
                // S3 is the hard limit, 256 ticks after the first tick.
                c.S3 = c.S0 + 256u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 16, 256, c.S3, c.S0); };
                c.RA = 0x8007783Cu; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                gettick(c, m);
                // S2 is the earliest exit, 64 ticks after the first tick; the second gettick
                // result is not used.
                c.S2 = c.S0 + 64u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 16, 64, c.S2, c.S0); };
                c.RA = 0x80077844u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                // These results are discarded; only the calls are made.
                AudioMus_Buffered__Fv(c, m);
                c.RA = 0x8007784Cu; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                AudioMus_Threshold__Fv(c, m);
                // Each pass clears S1 and sets it to 1 only to keep waiting; with a start tick of
                // 5000, exit is possible from 5064 if the buffer is full, and no later than 5256.
                do {
                    Interrupts.Poll(c, m);
                    c.S1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); };
                    c.RA = 0x80077854u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                    gettick(c, m);
                    {
                        uint __lhs = c.V0, __rhs = c.S2;
                        c.V0 = ((int)__lhs < (int)__rhs) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 18, c.V0, __lhs, __rhs); };
                    }
                    // bufferFilled records that the amount buffered has reached the threshold,
                    // which skips the timeout check and ends the loop.
                    bool bufferFilled = false;
                    if (c.V0 == 0u) {
                        c.RA = 0x80077868u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                        AudioMus_Threshold__Fv(c, m);
                        // A threshold of zero or less never counts as filled, so the wait then
                        // lasts the full 256 ticks.
                        if ((int)c.V0 > 0) {
                            c.RA = 0x80077878u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                            AudioMus_Buffered__Fv(c, m);
                            c.S0 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); };
                            c.RA = 0x80077880u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                            AudioMus_Threshold__Fv(c, m);
                            {
                                uint __lhs = c.S0, __rhs = c.V0;
                                c.S0 = ((int)__lhs < (int)__rhs) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(16, 16, 2, c.S0, __lhs, __rhs); };
                            }
                            // Buffered not below the threshold, signed compare, means the buffer
                            // is filled.
                            if (c.S0 == 0u) {
                                bufferFilled = true;
                            }
                        }
                    }
                    if (!bufferFilled) {
                        c.RA = 0x80077894u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                        gettick(c, m);
                        {
                            uint __lhs = c.V0, __rhs = c.S3;
                            c.V0 = ((int)__lhs < (int)__rhs) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 19, c.V0, __lhs, __rhs); };
                        }
                        // Before the 256-tick limit the loop keeps waiting.
                        if (c.V0 != 0u) {
                            c.S1 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); };
                        }
                    }
                    if (c.S1 == 0u) {
                        break;
                    }
                    // systemtask(0) runs between checks while waiting.
                    c.A0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); };
                    c.RA = 0x800778B4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                    systemtask(c, m);
                } while (true);
                // These three calls run after the wait and their results are not used.
                c.RA = 0x800778C4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                gettick(c, m);
                c.RA = 0x800778CCu; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                AudioMus_Buffered__Fv(c, m);
                c.RA = 0x800778D4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                AudioMus_Threshold__Fv(c, m);
            }
            // Restores RA and S6–S0 from the same offsets where they were saved, so the caller
            // sees them unchanged.
            c.RA = b.ReadU32(c.SP + 52u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 52u, c.RA); };
            c.S6 = b.ReadU32(c.SP + 48u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 48u, c.S6); };
            c.S5 = b.ReadU32(c.SP + 44u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 44u, c.S5); };
            c.S4 = b.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 40u, c.S4); };
            c.S3 = b.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36u, c.S3); };
            c.S2 = b.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32u, c.S2); };
            c.S1 = b.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28u, c.S1); };
            c.S0 = b.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0); };
            {
                uint __old = c.SP;
                // Frees the 56-byte frame and leaves SP as it was on entry.
                c.SP = c.SP + 56u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 56, c.SP, __old); };
            }
        }

    }
}
