/*
 * Takes an object pointer in A0 and operates on it through a MIPS register context and PSMemory,
 * doing nothing unless the object's word at offset 96 is nonzero. When that word is nonzero, a
 * flag bit chooses between two paths. One path stops sound and possibly restarts music, then
 * zeroes several of the object's fields. The other path clears offset 96 and unlinks the object
 * from a chain reached through Dispatch__6Speech. Every register and memory step is echoed to
 * PgxpCpu when Pgxp.CpuTracking is set. Other routines are reached through named methods in this
 * class or through Dispatcher.Call with an address read from memory, and they pass results back in
 * V0. The second method routes ReportBlockade through hook slot 856.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Follows the MIPS calling convention: A0 carries the object pointer in, and S0, S1 and RA are
    /// saved in a 32-byte stack frame and restored from it before every return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Purge__Q26Speech13MobileSpeaker_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        // Reserves a 32-byte frame. The saved words sit at SP+16 (S0), SP+20 (S1) and SP+24 (RA),
        // and the epilogue reads them back from those same offsets.
        uint oldSp = c.SP;
        c.SP = c.SP - 32u;
        // Each Pgxp block repeats the step just before it, using MIPS register numbers (29 = SP,
        // 17 = S1, 16 = S0, 4 = A0, 2 = V0, 3 = V1, 31 = RA, 1 = At), so tracking follows the real
        // state in the same order.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);
        }
        b.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }
        // S1 keeps the object pointer for the whole body, because A0 is overwritten for every call
        // argument and the later code reads S1 again after each call.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 4, c.S1);
        }
        b.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        }
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        // A zero word at object+96 skips the whole body, so the routine then only builds and
        // releases its frame.
        c.V0 = b.ReadU32(c.S1 + 96u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S1 + 96u, c.V0);
        }
        // These locals keep the operands of the adds and the sltu so PgxpCpu still receives the
        // input values after the destination register has been overwritten.
        uint basePtr1, adjust1, flags, basePtr2, adjust2, zero, threshold, basePtr3, adjust3, basePtr4, adjust4;
        if (c.V0 != 0u) {
            // Indirect call through the table whose address is stored at object+76. The signed
            // 16-bit value at +200 is added to the object pointer to form A0, and the word at +204
            // is the call target.
            c.V0 = b.ReadU32(c.S1 + 76u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 76u, c.V0);
            }
            // The cast through short sign-extends, so a negative offset subtracts once the uint
            // addition wraps. For example, an offset of -8 with the object at 0x1000 gives 0x1000
            // + 0xFFFFFFF8 = 0xFF8.
            c.A0 = (uint)(short)b.ReadU16(c.V0 + 200u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.V0 + 200u, c.A0);
            }
            c.V0 = b.ReadU32(c.V0 + 204u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 204u, c.V0);
            }
            basePtr1 = c.S1;
            adjust1 = c.A0;
            c.A0 = basePtr1 + adjust1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(4, 17, 4, c.A0, basePtr1, adjust1);
            }
            // RA is set to the return address the callee expects before control moves through
            // Dispatcher.Call.
            c.RA = 2148112952u;
            Dispatcher.Call(c, m, c.V0);
            // The call's V0 result is used as a pointer, and bit 0x200 of its word at +608 picks
            // between the two branches below.
            c.V0 = b.ReadU32(c.V0 + 608u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 608u, c.V0);
            }
            flags = c.V0;
            c.V0 = c.V0 & 512u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 512, c.V0, flags);
            }
            if (c.V0 != 0u) {
                c.RA = 2148112980u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CopSpeak_Flush__Fv(c, m);
                c.A0 = 2148794368u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                // A0 gets the word 7260 bytes below the constant base. It stays in A0 as the
                // argument to SNDstop.
                c.A0 = b.ReadU32(c.A0 - 7260u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.A0 - 7260u, c.A0);
                }
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // When that word is all ones (-1), both SNDstop and its SetSp wrapping are
                // skipped, but the code from the second indirect call onward still runs.
                if (c.A0 != c.V0) {
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // The word at base-5372 works as a flag. When it is nonzero, SNDstop is
                    // bracketed by two SetSp calls, with the flag cleared before the stop and set
                    // to 1 afterwards. When it is zero, SNDstop is called alone.
                    c.V0 = b.ReadU32(c.V0 - 5372u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 - 5372u, c.V0);
                    }
                    if (c.V0 != 0u) {
                        c.A0 = 2148794368u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(4, c.A0);
                        }
                        // The first SetSp gets the word stored at base-5352, and its V0 result is
                        // written back there. The second SetSp, after the stop, receives that
                        // stored result, and its own result is stored in turn.
                        c.A0 = b.ReadU32(c.A0 - 5352u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.A0 - 5352u, c.A0);
                        }
                        c.RA = 2148113036u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        SetSp(c, m);
                        c.A0 = 2148794368u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(4, c.A0);
                        }
                        // A0 is reloaded because it does not survive the SetSp call, and SNDstop
                        // takes the base-7260 word as its argument.
                        c.A0 = b.ReadU32(c.A0 - 7260u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.A0 - 7260u, c.A0);
                        }
                        c.At = 2148794368u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                        b.WriteU32(c.At - 5352u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.At - 5352u, c.V0);
                        }
                        c.At = 2148794368u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                        // The flag reads as zero while SNDstop runs and is set to 1 again at the
                        // end of this path.
                        b.WriteU32(c.At - 5372u, 0u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(0, c.At - 5372u, 0u);
                        }
                        c.RA = 2148113068u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        SNDstop(c, m);
                        c.A0 = 2148794368u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(4, c.A0);
                        }
                        c.A0 = b.ReadU32(c.A0 - 5352u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.A0 - 5352u, c.A0);
                        }
                        c.RA = 2148113084u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        SetSp(c, m);
                        c.At = 2148794368u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                        b.WriteU32(c.At - 5352u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.At - 5352u, c.V0);
                        }
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.At = 2148794368u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                        b.WriteU32(c.At - 5372u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.At - 5372u, c.V0);
                        }
                    } else {
                        // With the flag clear, A0 still holds the base-7260 word loaded above and
                        // is passed to SNDstop unchanged.
                        c.RA = 2148113120u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        SNDstop(c, m);
                    }
                }
                c.V0 = b.ReadU32(c.S1 + 76u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S1 + 76u, c.V0);
                }
                // S0 starts at 0 and becomes 1 only if both the indirect call below and
                // AudioMus_Threshold return nonzero. S0 then decides whether music is stopped and
                // restarted.
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
                // Second indirect call through the same table, this time using the offset at +216
                // and the target at +220, with the object pointer taken from S1.
                c.A0 = (uint)(short)b.ReadU16(c.V0 + 216u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(4, c.V0 + 216u, c.A0);
                }
                c.V0 = b.ReadU32(c.V0 + 220u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 + 220u, c.V0);
                }
                basePtr2 = c.S1;
                adjust2 = c.A0;
                c.A0 = basePtr2 + adjust2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 17, 4, c.A0, basePtr2, adjust2);
                }
                c.RA = 2148113148u;
                Dispatcher.Call(c, m, c.V0);
                if (c.V0 != 0u) {
                    c.RA = 2148113164u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    AudioMus_Threshold__Fv(c, m);
                    zero = 0u;
                    threshold = c.V0;
                    // The sltu against zero sets S0 to 1 for any nonzero threshold and to 0 for
                    // zero. For example, a threshold of 5 gives 0 < 5, so S0 = 1.
                    c.S0 = zero < threshold ? 1u : 0u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltu(16, 0, 2, c.S0, zero, threshold);
                    }
                }
                if (c.S0 != 0u) {
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // This is the same flag test at base-5372 used for SNDstop. When the flag is
                    // set, the music stop and restart are wrapped in the SetSp pair, with the flag
                    // cleared and then restored to 1.
                    c.V0 = b.ReadU32(c.V0 - 5372u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 - 5372u, c.V0);
                    }
                    if (c.V0 != 0u) {
                        c.A0 = 2148794368u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(4, c.A0);
                        }
                        c.A0 = b.ReadU32(c.A0 - 5352u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.A0 - 5352u, c.A0);
                        }
                        c.RA = 2148113212u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        SetSp(c, m);
                        c.At = 2148794368u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                        b.WriteU32(c.At - 5352u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.At - 5352u, c.V0);
                        }
                        c.At = 2148794368u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                        b.WriteU32(c.At - 5372u, 0u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(0, c.At - 5372u, 0u);
                        }
                        // In both arms of the flag test, StopSong receives 500 and then PlaySong
                        // receives 0 in A0, in that order.
                        c.A0 = 500u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(4, c.A0);
                        }
                        c.RA = 2148113236u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        AudioMus_StopSong__Fi(c, m);
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 0, c.A0);
                        }
                        c.RA = 2148113244u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        AudioMus_PlaySong__FPc(c, m);
                        c.A0 = 2148794368u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(4, c.A0);
                        }
                        c.A0 = b.ReadU32(c.A0 - 5352u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.A0 - 5352u, c.A0);
                        }
                        c.RA = 2148113260u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        SetSp(c, m);
                        c.At = 2148794368u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                        b.WriteU32(c.At - 5352u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.At - 5352u, c.V0);
                        }
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.At = 2148794368u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                        b.WriteU32(c.At - 5372u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.At - 5372u, c.V0);
                        }
                    } else {
                        c.A0 = 500u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(4, c.A0);
                        }
                        c.RA = 2148113296u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        AudioMus_StopSong__Fi(c, m);
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 0, c.A0);
                        }
                        c.RA = 2148113304u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        AudioMus_PlaySong__FPc(c, m);
                    }
                }
                // Whether or not music was touched, this path ends by zeroing the words at
                // object+20, +44, +40, +100 and +72, and it leaves object+96 as it was.
                b.WriteU32(c.S1 + 20u, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S1 + 20u, 0u);
                }
                b.WriteU32(c.S1 + 44u, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S1 + 44u, 0u);
                }
                b.WriteU32(c.S1 + 40u, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S1 + 40u, 0u);
                }
                b.WriteU32(c.S1 + 100u, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S1 + 100u, 0u);
                }
                b.WriteU32(c.S1 + 72u, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S1 + 72u, 0u);
                }
            } else {
                // With the bit clear, zeroing object+96 makes the guard at the top skip the body
                // on any later call with this object.
                b.WriteU32(c.S1 + 96u, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S1 + 96u, 0u);
                }
                c.RA = 2148113336u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // Dispatch__6Speech returns a pointer in V0, and its table at +76 is used the same
                // way as the object's own table: the offset is at +176 and the target at +180.
                Dispatch__6Speech(c, m);
                c.V1 = b.ReadU32(c.V0 + 76u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V0 + 76u, c.V1);
                }
                c.A0 = (uint)(short)b.ReadU16(c.V1 + 176u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(4, c.V1 + 176u, c.A0);
                }
                c.V1 = b.ReadU32(c.V1 + 180u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 + 180u, c.V1);
                }
                basePtr3 = c.V0;
                adjust3 = c.A0;
                c.A0 = basePtr3 + adjust3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 2, 4, c.A0, basePtr3, adjust3);
                }
                c.RA = 2148113364u;
                Dispatcher.Call(c, m, c.V1);
                // Only when that call returns this same object is a further call made. It goes
                // through the +184/+188 entry of a freshly returned Dispatch__6Speech pointer.
                if (c.V0 == c.S1) {
                    c.RA = 2148113380u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    Dispatch__6Speech(c, m);
                    c.V1 = b.ReadU32(c.V0 + 76u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.V0 + 76u, c.V1);
                    }
                    c.A0 = (uint)(short)b.ReadU16(c.V1 + 184u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(4, c.V1 + 184u, c.A0);
                    }
                    c.V1 = b.ReadU32(c.V1 + 188u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.V1 + 188u, c.V1);
                    }
                    basePtr4 = c.V0;
                    adjust4 = c.A0;
                    c.A0 = basePtr4 + adjust4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 2, 4, c.A0, basePtr4, adjust4);
                    }
                    c.RA = 2148113408u;
                    Dispatcher.Call(c, m, c.V1);
                }
                c.RA = 2148113416u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // The pointer returned here starts a singly linked chain through the word at +72
                // of each node. The walk begins at this pointer itself, so the object can be
                // unlinked even when it is the first entry.
                Dispatch__6Speech(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(3, 2, c.V1);
                }
                while (true) {
                    // Interrupts.Poll runs once on every step of the walk.
                    Interrupts.Poll(c, m);
                    c.V0 = b.ReadU32(c.V1 + 72u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V1 + 72u, c.V0);
                    }
                    // When the object is found, the predecessor's +72 link is set to the object's
                    // own +72 link and the walk stops. For example, with chain H -> X -> Y and X
                    // as the object, H+72 becomes Y.
                    if (c.V0 == c.S1) {
                        c.V0 = b.ReadU32(c.S1 + 72u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S1 + 72u, c.V0);
                        }
                        b.WriteU32(c.V1 + 72u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.V1 + 72u, c.V0);
                        }
                        break;
                    }
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(3, 2, c.V1);
                    }
                    // A zero link marks the end of the chain. If the object was never found,
                    // nothing is written.
                    if (c.V0 == 0u) {
                        break;
                    }
                }
            }
        }
        // The epilogue restores RA, S1 and S0 from the prologue's frame offsets and releases the
        // 32 bytes, on every path through the method.
        c.RA = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        }
        c.S1 = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        c.S0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        uint frameSp = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 32, c.SP, frameSp);
        }
    }

    /// <summary>
    /// Entry point for ReportBlockade that lets hook slot 856 replace the default routine. A
    /// non-null delegate runs in its place with the same context and memory; otherwise
    /// ReportBlockade__Q26Speech13MobileSpeaker_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(856)]
    public static void ReportBlockade__Q26Speech13MobileSpeaker(CpuContext c, IMemory m) {
        // The slot is read afresh on each call, so installing or clearing a hook takes effect on
        // the next call.
        System.Action<CpuContext, IMemory> hook = __HookSlots[856];
        if (hook != null) {
            hook(c, m);
            return;
        }
        ReportBlockade__Q26Speech13MobileSpeaker_Orig(c, m);
    }
}
