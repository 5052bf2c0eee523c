/*
 * Handles menu input for a track-select screen, written as MIPS-style steps on a CpuContext
 * register file and PSMemory; when Pgxp.CpuTracking is on, each register or memory step is also
 * reported to PgxpCpu. The input routine reads a key code through the pointer in A2. Code 16 makes
 * an indirect call through a table reached from a global and may call TurnOffInstant__10tVideoWall
 * on the object at offset 608 of the screen. Code 8 fetches the selected track's record into a
 * stack buffer and rewrites bit 0 of two flag words in a global object, and any other code only
 * sets up and tears down the frame. Two hook-slot wrappers run a replacement installed in
 * __HookSlots or fall back to the _Orig body, and ___18tScreenTrackSelect_Orig only forwards to
 * ___7tScreen inside its own small stack frame.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Callee-saved S0 and RA live at SP+64 and SP+68 of a 72-byte frame and are restored on
        /// every path before SP is popped. The record that
        /// GetTrack__13tTrackManagersR17tTrackInformation fills sits at SP+16, so the bytes read
        /// later at SP+18 and SP+20 are offsets 2 and 4 of that record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ProcessInput__18tScreenTrackSelect7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var b = (PSMemory)m;
            uint oldSp;
            uint src;
            uint lhs;
            uint rhs;
            oldSp = c.SP;
            c.SP = c.SP - 72u;
            // Each PgxpCpu call replays the step just done, using the MIPS register numbers (29 is
            // SP, 16 is S0, 31 is RA, 2 is V0, 4 is A0), so the tracker's view stays in step with
            // c.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(-72)), c.SP, oldSp);
            }

            b.WriteU32(c.SP + 64u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 64u, c.S0);
            }

            b.WriteU32(c.SP + 68u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 68u, c.RA);
            }

            // A2 arrives as a pointer to the key code and is replaced by the code itself, so the
            // branches below compare values. A code of 8 takes the track-record branch, 16 takes
            // the indirect-call branch, and any other value, for example 3, goes straight to the
            // epilogue.
            c.A2 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(6, c.A2, c.A2);
            }

            c.V0 = 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            if (c.A2 != c.V0)
            {
                // S0 keeps the screen pointer from A0 across the indirect call, because the call
                // can overwrite A0 while S0 is preserved under the MIPS convention this function
                // also follows.
                c.S0 = c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 4, c.S0);
                }

                c.V0 = 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                if (c.A2 != c.V0)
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

                    // Follows a chain from the global word at base+6568. Its field at +4 gives an
                    // object held in V1, whose word at +104 points to an entry with a signed
                    // 16-bit offset at +64 and a function address at +68.
                    c.V0 = b.ReadU32(c.V0 + 6568u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 + 6568u, c.V0);
                    }

                    c.V1 = b.ReadU32(c.V0 + 4u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.V0 + 4u, c.V1);
                    }

                    c.V0 = b.ReadU32(c.V1 + 104u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1 + 104u, c.V0);
                    }

                    // The offset is read as a signed halfword, so A0 = V1 + offset can point
                    // before V1. For example, a stored 0xFFFC gives A0 = V1 - 4.
                    c.A0 = unchecked((uint)((short)b.ReadU16(c.V0 + 64u)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(4, c.V0 + 64u, c.A0);
                    }

                    c.V0 = b.ReadU32(c.V0 + 68u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 + 68u, c.V0);
                    }

                    lhs = c.V1;
                    rhs = c.A0;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                    }

                    // RA gets the return address the MIPS call would record. Dispatcher.Call then
                    // runs the function at the address in V0 with A0 as its first argument, and
                    // the result comes back in V0.
                    c.RA = 2147755408u;
                    Dispatcher.Call(c, m, c.V0);

                    src = c.V0;
                    // XOR with 1 turns a result of exactly 1 into 0, so TurnOffInstant runs for
                    // any other result. For example, 0 becomes 1 and 2 becomes 3, both non-zero.
                    c.V0 = c.V0 ^ 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2, 2, 1, c.V0, src);
                    }

                    if (c.V0 != 0u)
                    {
                        src = c.S0;
                        // The argument is screen + 608, which depends on S0 still holding the
                        // screen pointer saved before the indirect call.
                        c.A0 = c.S0 + 608u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 16, 608, c.A0, src);
                        }

                        c.RA = 2147755428u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }

                        TurnOffInstant__10tVideoWall(c, m);
                    }
                }
            }
            else
            {
                // S0 briefly takes the screen pointer but is then reused as a pointer into a
                // global block at base+22712, so this path never reads the screen object.
                c.S0 = c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 4, c.S0);
                }

                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }

                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                src = c.V0;
                c.S0 = c.V0 + 22712u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 2, 22712, c.S0, src);
                }

                // The byte at block+70 is an index into a byte table starting at block+35. For
                // example, index 4 reads block+39, and that byte becomes the track argument in A1.
                c.V0 = b.ReadU8(c.S0 + 70u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }

                src = c.A0;
                // A0 = base+23816 is the first argument to GetTrack, and A2 = SP+16 is the stack
                // buffer it fills.
                c.A0 = c.A0 + 23816u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 23816, c.A0, src);
                }

                lhs = c.V0;
                rhs = c.S0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
                }

                c.A1 = b.ReadU8(c.V0 + 35u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(5);
                }

                src = c.SP;
                c.A2 = c.SP + 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, 16, c.A2, src);
                }

                c.RA = 2147755052u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                GetTrack__13tTrackManagersR17tTrackInformation(c, m);
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                // The global word at base+7904 points to an object with flag words at +3916 and
                // +3952. Bit 0 of +3916 is cleared first and then set again if any later check
                // passes, so it ends as the OR of those checks.
                c.A0 = b.ReadU32(c.V0 + 7904u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.V0 + 7904u, c.A0);
                }

                c.V1 = b.ReadU32(c.A0 + 3916u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A0 + 3916u, c.V1);
                }

                // 4294967294 is 0xFFFFFFFE, the mask that clears only bit 0.
                c.V0 = 4294967294u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                lhs = c.V1;
                rhs = c.V0;
                c.A1 = lhs & rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(5, 3, 2, c.A1, lhs, rhs);
                }

                b.WriteU32(c.A0 + 3916u, c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(5, c.A0 + 3916u, c.A1);
                }

                c.V1 = b.ReadU8(c.S0 + 3u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }

                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                // When block+3 equals 1 this check writes nothing. Otherwise bit 0 is set only if
                // the byte at block+798 equals 2: a value of 2 sets it, while 0 or 1 leave it
                // clear.
                if (c.V1 == c.V0)
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    c.V1 = b.ReadU8(c.S0 + 798u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }

                    if (c.V1 != c.V0)
                    {
                        src = c.A1;
                        c.V0 = c.A1 | 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Ori(2, 5, 1, c.V0, src);
                        }
                    }
                    else
                    {
                        src = c.A1;
                        c.V0 = c.A1 | 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Ori(2, 5, 1, c.V0, src);
                        }

                        // A1 still holds the word with bit 0 cleared, so this store writes that
                        // word with bit 0 set without reading memory again.
                        b.WriteU32(c.A0 + 3916u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.A0 + 3916u, c.V0);
                        }
                    }
                }

                // Byte 2 of the track record is tested: values of 3 and above set bit 0 of +3916,
                // for example 5 sets it while 0 to 2 leave it as it is.
                c.V0 = b.ReadU8(c.SP + 18u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }

                src = c.V0;
                c.V0 = (uint)(c.V0 < 3u ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, 3, c.V0, src);
                }

                if (c.V0 != 0u)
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

                    // The flag object's address is read again from base+7904 rather than kept in a
                    // register.
                    c.V1 = b.ReadU32(c.V0 + 7904u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.V0 + 7904u, c.V1);
                    }

                    c.V0 = b.ReadU32(c.V1 + 3916u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1 + 3916u, c.V0);
                    }

                    src = c.V0;
                    c.V0 = c.V0 | 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2, 2, 1, c.V0, src);
                    }

                    b.WriteU32(c.V1 + 3916u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.V1 + 3916u, c.V0);
                    }
                }

                // Byte 4 of the track record is tested: any non-zero value sets bit 0 of +3916.
                c.V0 = b.ReadU8(c.SP + 20u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }

                if (c.V0 == 0u)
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

                    c.V1 = b.ReadU32(c.V0 + 7904u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.V0 + 7904u, c.V1);
                    }

                    c.V0 = b.ReadU32(c.V1 + 3916u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1 + 3916u, c.V0);
                    }

                    src = c.V0;
                    c.V0 = c.V0 | 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2, 2, 1, c.V0, src);
                    }

                    b.WriteU32(c.V1 + 3916u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.V1 + 3916u, c.V0);
                    }
                }

                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                src = c.V0;
                // A1 again points at the block at base+22712, and A0 = 1 is the compare value.
                // Both stay live through the two speech checks below.
                c.A1 = c.V0 + 22712u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 2, 22712, c.A1, src);
                }

                c.V0 = b.ReadU8(c.A1 + 3u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }

                c.A0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }

                // skipSpeechCheck becomes true only when block+3 is 1 and block+4 is not. That
                // case goes straight to setting bit 0 of +3952 without calling
                // Front_EnableLocalSpeech__Fv.
                bool skipSpeechCheck = false;
                if (c.V0 == c.A0)
                {
                    c.V0 = b.ReadU8(c.A1 + 4u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    if (c.V0 != c.A0)
                    {
                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }

                        skipSpeechCheck = true;
                    }
                    else
                    {
                        // When block+3 and block+4 are both 1, bit 0 of +3916 is set here. Control
                        // still falls through to the speech check, which reads block+4 again and
                        // finds 1.
                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }

                        c.V1 = b.ReadU32(c.V0 + 7904u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.V0 + 7904u, c.V1);
                        }

                        c.V0 = b.ReadU32(c.V1 + 3916u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.V1 + 3916u, c.V0);
                        }

                        lhs = c.V0;
                        rhs = c.A0;
                        c.V0 = lhs | rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                        }

                        b.WriteU32(c.V1 + 3916u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.V1 + 3916u, c.V0);
                        }
                    }
                }

                // Bit 0 of the word at +3952 ends set, except when block+4 is 1 and
                // Front_EnableLocalSpeech__Fv returns non-zero, in which case it is cleared.
                bool setSpeechBit = true;
                if (!skipSpeechCheck)
                {
                    c.V0 = b.ReadU8(c.A1 + 4u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    if (c.V0 != c.A0)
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

                        c.RA = 2147755288u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }

                        // The call's result in V0 decides the outcome: 0 sets bit 0 of +3952, and
                        // any other value clears it.
                        Front_EnableLocalSpeech__Fv(c, m);
                        if (c.V0 == 0u)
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

                            c.A0 = b.ReadU32(c.V0 + 7904u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(4, c.V0 + 7904u, c.A0);
                            }

                            c.V0 = b.ReadU32(c.A0 + 3952u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.A0 + 3952u, c.V0);
                            }

                            c.V1 = 4294967294u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(3, c.V1);
                            }

                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs & rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                            }

                            b.WriteU32(c.A0 + 3952u, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.A0 + 3952u, c.V0);
                            }

                            setSpeechBit = false;
                        }
                    }
                }

                // This block uses V0 as the base for the +7904 load, so every path reaching it
                // must leave the upper-half base in V0; each branch above reloads it for that
                // reason.
                if (setSpeechBit)
                {
                    c.V1 = b.ReadU32(c.V0 + 7904u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.V0 + 7904u, c.V1);
                    }

                    c.V0 = b.ReadU32(c.V1 + 3952u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1 + 3952u, c.V0);
                    }

                    src = c.V0;
                    c.V0 = c.V0 | 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2, 2, 1, c.V0, src);
                    }

                    b.WriteU32(c.V1 + 3952u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.V1 + 3952u, c.V0);
                    }
                }
            }

            // RA and S0 are restored from the prologue slots, so callers see S0 unchanged even
            // though both branches reused it.
            c.RA = b.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 68u, c.RA);
            }

            c.S0 = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            }

            oldSp = c.SP;
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 72, c.SP, oldSp);
            }
        }

        /// <summary>
        /// Hook slot 724: a replacement registered in __HookSlots[724] runs instead of the original
        /// body and gets the same context and memory. When the slot is null, the _Orig body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(724)]
        public static void ___18tScreenTrackSelect(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var fn = __HookSlots[724];
            if (fn != null) { fn(c, m); return; }
            ___18tScreenTrackSelect_Orig(c, m);
        }

        /// <summary>
        /// Saves RA in a 24-byte frame and calls ___7tScreen with the incoming registers untouched,
        /// so A0 passes straight through. It then restores RA and pops the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static void ___18tScreenTrackSelect_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var b = (PSMemory)m;
            uint oldSp;
            oldSp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, oldSp);
            }

            b.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }

            // The constant RA is the return address the MIPS call would record; it is replaced
            // from the saved slot as soon as the call returns.
            c.RA = 2147755460u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            ___7tScreen(c, m);
            c.RA = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }

            oldSp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, oldSp);
            }

            return;
        }

        // --- hook slot Dispatcher ---
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(725)]
        public static void GetShapeInfo__16tScreenTrackInfoRsT1PPcT3(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Uses the same hook pattern with slot 725, falling back to
            // GetShapeInfo__16tScreenTrackInfoRsT1PPcT3_Orig when no replacement is installed.
            var fn = __HookSlots[725];
            if (fn != null) { fn(c, m); return; }
            GetShapeInfo__16tScreenTrackInfoRsT1PPcT3_Orig(c, m);
        }
    }
}
