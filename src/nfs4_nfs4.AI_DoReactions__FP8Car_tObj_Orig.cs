/*
 * Runs up to four AI reactions for the car whose address arrives in A0, all on an emulated MIPS
 * register set (CpuContext) and memory. Each reaction is one call to AIScript_DoReAction on the
 * block at car+0x4F4 with a different reaction value in A1. A result of -1 means nothing to do;
 * any other result drives one of four steps: horn on or off, a honk whose arguments depend on a
 * pattern from a global word, a bump to one of two global counters, or a lane change toward
 * another car. The car address stays in S1 across the calls, and S0, S1 and RA are saved in a
 * 32-byte stack frame and restored at the end. When Pgxp.CpuTracking is set, each register step is
 * also reported to PgxpCpu, using MIPS register numbers (0x1D is SP, 0x11 is S1, 0x1F is RA).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {

    public static partial class nfs4_nfs4 {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AI_DoReactions__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
            PSMemory mem = (PSMemory)m;
            // Opens a 32-byte frame. Only offsets 0x10, 0x14 and 0x18 are written here, holding
            // S0, S1 and RA.
            uint _spStart = c.SP; c.SP = c.SP + 0xFFFFFFE0; if (Pgxp.CpuTracking)
                PgxpCpu.Addi(0x1D, 0x1D, -32, c.SP, _spStart);
            mem.WriteU32((uint)(c.SP + 0x14), c.S1); if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0x11, c.SP + 0x14, c.S1);
            // S1 is callee-saved, so the car address survives every call below. The callees
            // receive it again through A0 each time they need it.
            c.S1 = c.A0; if (Pgxp.CpuTracking)
                PgxpCpu.Move(0x11, 0x04, c.S1);
            // 0x4F4 (1268) is the offset of the script block that all four DoReAction calls use.
            // A1 = 8 selects the first reaction.
            uint _scriptBase = c.S1; c.A0 = c.S1 + 0x000004F4; if (Pgxp.CpuTracking)
                PgxpCpu.Addi(0x04, 0x11, (short)1268, c.A0, _scriptBase);
            c.A1 = 0x00000008; if (Pgxp.CpuTracking)
                PgxpCpu.Const(0x05, c.A1);
            mem.WriteU32((uint)(c.SP + 0x18), c.RA); if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0x1F, c.SP + 0x18, c.RA);
            mem.WriteU32((uint)(c.SP + 0x10), c.S0); if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0x10, c.SP + 0x10, c.S0);
            // Loads RA with the value the callee would return to. The C# call itself returns
            // normally, whatever RA holds.
            c.RA = 0x800583A4; if (Pgxp.CpuTracking)
                PgxpCpu.Const(0x1F, c.RA);
            Recompiled.nfs4_nfs4.AIScript_DoReAction__FP10AIScript_t20AIScript_tAIReaction(c, m);
            // -1 in V1 is the "no reaction" value that the result in V0 is compared against.
            c.V1 = 0xFFFFFFFF; if (Pgxp.CpuTracking)
                PgxpCpu.Const(0x03, c.V1);

            // The two flags encode three outcomes. If the reaction fired and the word at
            // 0x80110000+0x44A4 is not 1, SetHorn is called with A1 = 1. If the reaction did not
            // fire, or that word equals 1, the byte at car+1094 decides instead.
            bool checkHornFlag = true;
            if (c.V0 == c.V1) {
                c.V0 = 0x80110000; if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(0x02, c.V0);
            } else {
                c.V0 = 0x80110000; if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(0x02, c.V0);
                c.V1 = mem.ReadU32((uint)(c.V0 + 0x44A4)); if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(0x03, c.V0 + 0x44A4, c.V1);
                c.V0 = 0x00000001; if (Pgxp.CpuTracking)
                    PgxpCpu.Const(0x02, c.V0);
                c.A0 = c.S1; if (Pgxp.CpuTracking)
                    PgxpCpu.Move(0x04, 0x11, c.A0);
                // Here V0 holds 1. A mismatch sends 1 as SetHorn's second argument and skips the
                // byte check.
                if (c.V1 != c.V0) {
                    c.A1 = c.V0; if (Pgxp.CpuTracking)
                        PgxpCpu.Move(0x05, 0x02, c.A1);
                    checkHornFlag = false;
                }
            }

            bool callSetHorn = true;
            if (checkHornFlag) {
                // Byte loads are not tracked as values, so the register's tracking data is
                // invalidated instead.
                c.V0 = mem.ReadU8((uint)(c.S1 + 1094)); if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(0x02);
                c.A0 = c.S1; if (Pgxp.CpuTracking)
                    PgxpCpu.Move(0x04, 0x11, c.A0);
                // A zero byte at car+1094 means SetHorn is not called at all. A nonzero byte calls
                // SetHorn(car, 0).
                if (c.V0 == 0) {
                    callSetHorn = false;
                } else {
                    c.A1 = 0x00000000; if (Pgxp.CpuTracking)
                        PgxpCpu.Move(0x05, 0x00, c.A1);
                }
            }

            if (callSetHorn) {
                c.RA = 0x800583E4; if (Pgxp.CpuTracking)
                    PgxpCpu.Const(0x1F, c.RA);
                // A0 is the car and A1 is 0 or 1, depending on the branch taken above.
                Recompiled.nfs4_nfs4.AudioClc_SetHorn__FP8Car_tObji(c, m);
            }

            // The second reaction uses value 0x1000. It decides whether a honk is played.
            uint _hornScriptBase = c.S1; c.A0 = c.S1 + 0x000004F4; if (Pgxp.CpuTracking)
                PgxpCpu.Addi(0x04, 0x11, (short)1268, c.A0, _hornScriptBase);
            c.A1 = 0x00001000; if (Pgxp.CpuTracking)
                PgxpCpu.Const(0x05, c.A1);
            c.RA = 0x800583F0; if (Pgxp.CpuTracking)
                PgxpCpu.Const(0x1F, c.RA);
            Recompiled.nfs4_nfs4.AIScript_DoReAction__FP10AIScript_t20AIScript_tAIReaction(c, m);
            c.V1 = 0xFFFFFFFF; if (Pgxp.CpuTracking)
                PgxpCpu.Const(0x03, c.V1);

            if (c.V0 == c.V1) {
                c.V0 = 0x80110000; if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(0x02, c.V0);
            } else {
                c.V0 = 0x80110000; if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(0x02, c.V0);
                c.V0 = mem.ReadU32((uint)(c.V0 + 0x44A4)); if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(0x02, c.V0 + 0x44A4, c.V0);
                c.A0 = 0x00000001; if (Pgxp.CpuTracking)
                    PgxpCpu.Const(0x04, c.A0);
                if (c.V0 == c.A0) {
                    c.V0 = 0x80120000; if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(0x02, c.V0);
                } else {
                    c.V0 = 0x80120000; if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(0x02, c.V0);
                    // Reads the word at 0x8011F368. Its bits 3–4 give a pattern from 0 to 3.
                    // Example: 0x1B & 0x18 = 0x18, and 0x18 >> 3 = 3.
                    c.V0 = mem.ReadU32((uint)(c.V0 - 0xC98)); if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(0x02, c.V0 - 0xC98, c.V0);
                    uint _patternRaw = c.V0; c.V0 = c.V0 & 0x00000018; if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(0x02, 0x02, 24, c.V0, _patternRaw);
                    uint _patternMasked = c.V0; c.V1 = unchecked((uint)((int)c.V0 >> 0x00000003)); if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(0x03, 0x02, 3, c.V1, _patternMasked);
                    uint _pattern = c.V1; c.V0 = (((int)c.V1 < 0x00000002) ? 1u : 0u); if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(0x02, 0x03, 2, c.V0, _pattern);

                    bool honk = true;
                    // Pattern 1 gives HonkHorn(car, 2, 0x20, 0x0C).
                    if (c.V1 == c.A0) {
                        c.A0 = c.S1; if (Pgxp.CpuTracking)
                            PgxpCpu.Move(0x04, 0x11, c.A0);
                        c.A1 = 0x00000002; if (Pgxp.CpuTracking)
                            PgxpCpu.Const(0x05, c.A1);
                        c.A2 = 0x00000020; if (Pgxp.CpuTracking)
                            PgxpCpu.Const(0x06, c.A2);
                        c.A3 = 0x0000000C; if (Pgxp.CpuTracking)
                            PgxpCpu.Const(0x07, c.A3);
                    } else if (c.V0 != 0) {
                        c.V0 = 0x00000002; if (Pgxp.CpuTracking)
                            PgxpCpu.Const(0x02, c.V0);
                        // Pattern 0 gives HonkHorn(car, 4, 0x10, 8).
                        if (c.V1 == 0) {
                            uint _lowBase = c.S1; c.S0 = c.S1 + 0x000004F4; if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(0x10, 0x11, (short)1268, c.S0, _lowBase);
                            c.A0 = c.S1; if (Pgxp.CpuTracking)
                                PgxpCpu.Move(0x04, 0x11, c.A0);
                            c.A1 = 0x00000004; if (Pgxp.CpuTracking)
                                PgxpCpu.Const(0x05, c.A1);
                            c.A2 = 0x00000010; if (Pgxp.CpuTracking)
                                PgxpCpu.Const(0x06, c.A2);
                            c.A3 = 0x00000008; if (Pgxp.CpuTracking)
                                PgxpCpu.Const(0x07, c.A3);
                        } else {
                            honk = false;
                        }
                    } else {
                        c.V0 = 0x00000002; if (Pgxp.CpuTracking)
                            PgxpCpu.Const(0x02, c.V0);
                        // Pattern 2 gives HonkHorn(car, 7, 0x28, 0x10).
                        if (c.V1 == c.V0) {
                            c.V0 = 0x00000003; if (Pgxp.CpuTracking)
                                PgxpCpu.Const(0x02, c.V0);
                            c.A0 = c.S1; if (Pgxp.CpuTracking)
                                PgxpCpu.Move(0x04, 0x11, c.A0);
                            c.A1 = 0x00000007; if (Pgxp.CpuTracking)
                                PgxpCpu.Const(0x05, c.A1);
                            c.A2 = 0x00000028; if (Pgxp.CpuTracking)
                                PgxpCpu.Const(0x06, c.A2);
                            c.A3 = 0x00000010; if (Pgxp.CpuTracking)
                                PgxpCpu.Const(0x07, c.A3);
                        } else {
                            c.V0 = 0x00000003; if (Pgxp.CpuTracking)
                                PgxpCpu.Const(0x02, c.V0);
                            // Pattern 3 gives HonkHorn(car, 1, 0x20, 0).
                            if (c.V1 == c.V0) {
                                uint _highBase = c.S1; c.S0 = c.S1 + 0x000004F4; if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(0x10, 0x11, (short)1268, c.S0, _highBase);
                                c.A0 = c.S1; if (Pgxp.CpuTracking)
                                    PgxpCpu.Move(0x04, 0x11, c.A0);
                                c.A1 = 0x00000001; if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(0x05, c.A1);
                                c.A2 = 0x00000020; if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(0x06, c.A2);
                                c.A3 = 0x00000000; if (Pgxp.CpuTracking)
                                    PgxpCpu.Move(0x07, 0x00, c.A3);
                            } else {
                                honk = false;
                            }
                        }
                    }

                    if (honk) {
                        c.RA = 0x800584A8; if (Pgxp.CpuTracking)
                            PgxpCpu.Const(0x1F, c.RA);
                        // The car goes in A0 and the three pattern-chosen values go in A1–A3.
                        Recompiled.nfs4_nfs4.AudioClc_HonkHorn__FP8Car_tObjiii(c, m);
                    }
                }
            }

            // S0 keeps the script block address across the next two calls, so GetReactionTicksLeft
            // can receive it without recomputing it.
            uint _reactionBase = c.S1; c.S0 = c.S1 + 0x000004F4; if (Pgxp.CpuTracking)
                PgxpCpu.Addi(0x10, 0x11, (short)1268, c.S0, _reactionBase);
            c.A0 = c.S0; if (Pgxp.CpuTracking)
                PgxpCpu.Move(0x04, 0x10, c.A0);
            c.A1 = 0x00000200; if (Pgxp.CpuTracking)
                PgxpCpu.Const(0x05, c.A1);
            c.RA = 0x800584B8; if (Pgxp.CpuTracking)
                PgxpCpu.Const(0x1F, c.RA);
            // The third reaction uses value 0x200. A result other than -1 is used as an index into
            // a word table.
            Recompiled.nfs4_nfs4.AIScript_DoReAction__FP10AIScript_t20AIScript_tAIReaction(c, m);
            c.A0 = c.V0; if (Pgxp.CpuTracking)
                PgxpCpu.Move(0x04, 0x02, c.A0);
            c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking)
                PgxpCpu.Const(0x02, c.V0);

            if (c.A0 == c.V0) {
                c.V1 = 0x80110000; if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(0x03, c.V1);
            } else {
                c.V1 = 0x80110000; if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(0x03, c.V1);
                // Finds the table entry at 0x80110CA0 + index*4. Example: index 3 reads
                // 0x80110CAC. The word found there becomes A1 for ApxSplineDistance.
                uint _tableHi = c.V1; c.V1 = c.V1 + 0x00000CA0; if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(0x03, 0x03, 3232, c.V1, _tableHi);
                uint _index = c.A0; c.V0 = c.A0 << 0x00000002; if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(0x02, 0x04, 2, c.V0, _index);
                uint _offset = c.V0; uint _table = c.V1; c.V0 = _offset + _table; if (Pgxp.CpuTracking)
                    PgxpCpu.Add(0x02, 0x02, 0x03, c.V0, _offset, _table);
                c.A1 = mem.ReadU32((uint)(c.V0)); if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(0x05, c.V0, c.A1);
                c.A0 = c.S1; if (Pgxp.CpuTracking)
                    PgxpCpu.Move(0x04, 0x11, c.A0);
                c.RA = 0x800584E0; if (Pgxp.CpuTracking)
                    PgxpCpu.Const(0x1F, c.RA);
                Recompiled.nfs4_nfs4.AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
                // Takes the absolute value of the distance. For int.MinValue, 0 - x wraps back to
                // the same negative value, so the test below is false.
                if ((int)c.V0 < 0) {
                    uint _zero = 0x00000000; uint _distance = c.V0; c.V0 = _zero - _distance; if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(0x02, 0x00, 0x02, c.V0, _zero, _distance);
                }
                // 0xC0000 is 786432. The counter step runs only when |distance| is strictly
                // greater than this.
                c.V1 = 0x000C0000; if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(0x03, c.V1);
                uint _limit = c.V1; uint _absDistance = c.V0; c.V1 = (((int)_limit < (int)_absDistance) ? 1u : 0u); if (Pgxp.CpuTracking)
                    PgxpCpu.Slt(0x03, 0x03, 0x02, c.V1, _limit, _absDistance);
                if (c.V1 != 0) {
                    uint _ticksBase = c.S1; c.A0 = c.S1 + 0x000004F4; if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(0x04, 0x11, (short)1268, c.A0, _ticksBase);
                    c.A0 = c.S0; if (Pgxp.CpuTracking)
                        PgxpCpu.Move(0x04, 0x10, c.A0);
                    c.RA = 0x80058504; if (Pgxp.CpuTracking)
                        PgxpCpu.Const(0x1F, c.RA);
                    Recompiled.nfs4_nfs4.AIScript_GetReactionTicksLeft__FP10AIScript_t(c, m);
                    // Adding 31 to negative values makes the arithmetic shift round toward zero,
                    // like a signed divide by 32. Example: -40 becomes -9, and -9 >> 5 = -1, where
                    // -40 >> 5 alone would give -2.
                    if ((int)c.V0 < 0) {
                        uint _ticks = c.V0; c.V0 = c.V0 + 0x0000001F; if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(0x02, 0x02, 31, c.V0, _ticks);
                    }
                    uint _ticksRounded = c.V0; c.V0 = unchecked((uint)((int)c.V0 >> 0x00000005)); if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(0x02, 0x02, 5, c.V0, _ticksRounded);
                    // Bit 0 of ticks/32 picks the counter. Example: 70 ticks gives 2, which is
                    // even, so the word at 0x8010D940+8 is used. 40 ticks gives 1, which is odd,
                    // so the word at 0x8010D940 is used.
                    uint _ticksShifted = c.V0; c.V0 = c.V0 & 0x00000001; if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(0x02, 0x02, 1, c.V0, _ticksShifted);
                    if (c.V0 == 0) {
                        c.V0 = 0x80110000; if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(0x02, c.V0);
                        uint _evenBase = c.V0; c.V0 = c.V0 - 0x000026C0; if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(0x02, 0x02, -9920, c.V0, _evenBase);
                        c.V1 = mem.ReadU32((uint)(c.V0 + 8)); if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(0x03, c.V0 + 8, c.V1);
                        c.A0 = 0x001E0000; if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(0x04, c.A0);
                        // Both branches add the same step, 0x1E0000 (1966080), differing only in
                        // which word they update.
                        uint _evenValue = c.V1; uint _evenStep = c.A0; c.V1 = _evenValue + _evenStep; if (Pgxp.CpuTracking)
                            PgxpCpu.Add(0x03, 0x03, 0x04, c.V1, _evenValue, _evenStep);
                        mem.WriteU32((uint)(c.V0 + 8), c.V1); if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(0x03, c.V0 + 8, c.V1);
                    } else {
                        c.V0 = 0x80110000; if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(0x02, c.V0);
                        c.V1 = mem.ReadU32((uint)(c.V0 - 0x26C0)); if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(0x03, c.V0 - 0x26C0, c.V1);
                        c.A0 = 0x001E0000; if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(0x04, c.A0);
                        uint _oddValue = c.V1; uint _oddStep = c.A0; c.V1 = _oddValue + _oddStep; if (Pgxp.CpuTracking)
                            PgxpCpu.Add(0x03, 0x03, 0x04, c.V1, _oddValue, _oddStep);
                        mem.WriteU32((uint)(c.V0 - 0x26C0), c.V1); if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(0x03, c.V0 - 0x26C0, c.V1);
                    }
                }
            }

            // The fourth reaction uses value 0x20. Its result indexes the same table at
            // 0x80110CA0.
            uint _laneScriptBase = c.S1; c.A0 = c.S1 + 0x000004F4; if (Pgxp.CpuTracking)
                PgxpCpu.Addi(0x04, 0x11, (short)1268, c.A0, _laneScriptBase);
            c.A1 = 0x00000020; if (Pgxp.CpuTracking)
                PgxpCpu.Const(0x05, c.A1);
            c.RA = 0x80058554; if (Pgxp.CpuTracking)
                PgxpCpu.Const(0x1F, c.RA);
            Recompiled.nfs4_nfs4.AIScript_DoReAction__FP10AIScript_t20AIScript_tAIReaction(c, m);
            c.A0 = c.V0; if (Pgxp.CpuTracking)
                PgxpCpu.Move(0x04, 0x02, c.A0);
            c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking)
                PgxpCpu.Const(0x02, c.V0);

            if (c.A0 == c.V0) {
                c.V1 = 0x80110000; if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(0x03, c.V1);
            } else {
                c.V1 = 0x80110000; if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(0x03, c.V1);
                uint _carTableHi = c.V1; c.V1 = c.V1 + 0x00000CA0; if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(0x03, 0x03, 3232, c.V1, _carTableHi);
                uint _carIndex = c.A0; c.V0 = c.A0 << 0x00000002; if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(0x02, 0x04, 2, c.V0, _carIndex);
                uint _carOffset = c.V0; uint _carTable = c.V1; c.V0 = _carOffset + _carTable; if (Pgxp.CpuTracking)
                    PgxpCpu.Add(0x02, 0x02, 0x03, c.V0, _carOffset, _carTable);
                // S0 keeps the other car's address across SplineDistance, so its field at +1732
                // can still be read afterward.
                c.S0 = mem.ReadU32((uint)(c.V0)); if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(0x10, c.V0, c.S0);
                c.A0 = c.S1; if (Pgxp.CpuTracking)
                    PgxpCpu.Move(0x04, 0x11, c.A0);
                c.A1 = c.S0; if (Pgxp.CpuTracking)
                    PgxpCpu.Move(0x05, 0x10, c.A1);
                c.RA = 0x80058580; if (Pgxp.CpuTracking)
                    PgxpCpu.Const(0x1F, c.RA);
                Recompiled.nfs4_nfs4.AIWorld_SplineDistance__FP8Car_tObjT0(c, m);
                c.V1 = mem.ReadU32((uint)(c.S1 + 1364)); if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(0x03, c.S1 + 1364, c.V1);
                // Signed 64-bit product of the spline distance and the word at car+1364. As with
                // MIPS mult, LO and HI receive the low and high halves.
                long _product = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)_product; c.HI = (uint)(_product >> 32); if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(0x02, 0x03, c.HI, c.LO, c.V0, c.V1, true);
                c.V0 = 0x00030000; if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(0x02, c.V0);
                // The threshold 0x3FFFF is 262143. Only the low 32 bits of the product, taken from
                // LO, are compared with it.
                uint _thresholdHi = c.V0; c.V0 = c.V0 | 0x0000FFFF; if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(0x02, 0x02, 65535, c.V0, _thresholdHi);
                c.T0 = c.LO; if (Pgxp.CpuTracking)
                    PgxpCpu.Mflo(0x08, c.T0, c.LO);
                uint _threshold = c.V0; uint _scaled = c.T0; c.V0 = (((int)_threshold < (int)_scaled) ? 1u : 0u); if (Pgxp.CpuTracking)
                    PgxpCpu.Slt(0x02, 0x02, 0x08, c.V0, _threshold, _scaled);
                // TargetLane is called when the scaled value is at most 262143, negatives
                // included. Example: distance 100 times 2000 gives 200000, which passes, and the
                // lane passed is the other car's word at +1732.
                if (c.V0 == 0) {
                    c.A1 = mem.ReadU32((uint)(c.S0 + 1732)); if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(0x05, c.S0 + 1732, c.A1);
                    c.A0 = c.S1; if (Pgxp.CpuTracking)
                        PgxpCpu.Move(0x04, 0x11, c.A0);
                    c.RA = 0x800585B0; if (Pgxp.CpuTracking)
                        PgxpCpu.Const(0x1F, c.RA);
                    Recompiled.nfs4_nfs4.AI_TargetLane__FP8Car_tObji(c, m);
                }
            }

            // Restores RA, S1 and S0 from the slots written at entry, then releases the 32-byte
            // frame, so the caller gets its callee-saved registers back.
            c.RA = mem.ReadU32((uint)(c.SP + 0x18)); if (Pgxp.CpuTracking)
                PgxpCpu.Lw(0x1F, c.SP + 0x18, c.RA);
            c.S1 = mem.ReadU32((uint)(c.SP + 0x14)); if (Pgxp.CpuTracking)
                PgxpCpu.Lw(0x11, c.SP + 0x14, c.S1);
            c.S0 = mem.ReadU32((uint)(c.SP + 0x10)); if (Pgxp.CpuTracking)
                PgxpCpu.Lw(0x10, c.SP + 0x10, c.S0);
            uint _spEnd = c.SP; c.SP = c.SP + 0x00000020; if (Pgxp.CpuTracking)
                PgxpCpu.Addi(0x1D, 0x1D, 32, c.SP, _spEnd);
        }
    }

}
