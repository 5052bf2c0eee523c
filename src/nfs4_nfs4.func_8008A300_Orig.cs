/*
 * Updates the state of the object whose address arrives in A0, working only through word, halfword
 * and byte fields at fixed offsets from that address, which stays in S0 for the whole routine. It
 * first refreshes fields from +400 and +404. It then takes one of two paths: a short one that
 * zeroes +2120 and +2124, sets +2136 and calls Cars_DoExtraCarCollisionProcessing, or a long one
 * that calls three helpers in a fixed order and then smooths, clamps and scales values, calling
 * fixedmult three times. Each register or memory step is followed by a PgxpCpu call, guarded by
 * Pgxp.CpuTracking, that reports the same operation using MIPS register numbers (29 = SP, 31 = RA,
 * 16 = S0, 17 = S1, 2 = V0, 3 = V1, 4 = A0, 5 = A1). S0, S1 and RA are saved in a 32-byte stack
 * frame on entry and restored before return.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Takes the object address in A0 and returns nothing in a register; all results are left in
    /// the object's fields, while V0, V1 and A0 (and A1 on the long path) end up holding leftover
    /// intermediate values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008A300_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is not a PSMemory, so every caller must pass
        // that memory type.
        var b = (PSMemory)(object)m;
        uint src;
        uint lhs;
        uint rhs;
        // sp keeps the old stack pointer only so the tracking call can report the source value of
        // the adjustment.
        uint sp = c.SP;
        // Reserves a 32-byte frame; slots 16, 20 and 24 hold S0, S1 and RA, and the epilogue reads
        // them back from the same offsets.
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, sp);
        }
        // S0 must be saved before the next step overwrites it with the object address.
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        // The object address is moved to S0 because A0 is reused as the argument register for
        // every call below, and S0 is expected to survive those calls under the MIPS convention.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        // RA has to be saved because each call below overwrites it with a call-site constant.
        b.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        }
        b.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }
        // The word at +400 decides whether +436, +440 and +432 are refreshed; a zero leaves all
        // three unchanged.
        c.V0 = b.ReadU32(c.S0 + 400u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 + 400u, c.V0);
        }
        // Both branches clear +1940, so that field is zero after this step whatever +400 holds.
        if (c.V0 == 0u) {
            b.WriteU32(c.S0 + 1940u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 1940u, 0u);
            }
        } else {
            b.WriteU32(c.S0 + 1940u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 1940u, 0u);
            }
            // The non-zero value from +400 is copied to +436.
            b.WriteU32(c.S0 + 436u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 436u, c.V0);
            }
            // V0 is loaded with a fixed upper-half address, and the next read uses a negative
            // offset from it to fetch a global word.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = b.ReadU32(c.V0 - 3224u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 - 3224u, c.V0);
            }
            // Both inner branches store the global word at +440 and end up storing the value of
            // +404 at +432 (zero when +404 is zero), so the split does not change the result.
            c.V1 = b.ReadU32(c.S0 + 404u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S0 + 404u, c.V1);
            }
            if (c.V1 == 0u) {
                b.WriteU32(c.S0 + 440u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S0 + 440u, c.V0);
                }
                b.WriteU32(c.S0 + 432u, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S0 + 432u, 0u);
                }
            } else {
                b.WriteU32(c.S0 + 440u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S0 + 440u, c.V0);
                }
                b.WriteU32(c.S0 + 432u, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.S0 + 432u, c.V1);
                }
            }
        }
        // The byte at +144 and the byte at +145 pick the path: the long path runs only when +144
        // is zero and +145 is non-zero. For example, +144 = 1 gives the short path whatever +145
        // holds, and +144 = 0 with +145 = 0 also gives the short path.
        c.V0 = b.ReadU8(c.S0 + 144u);
        if (Pgxp.CpuTracking) {
            // After byte loads, tracking for V0 is invalidated instead of mirrored.
            PgxpCpu.Invalidate(2);
        }
        bool runCollisionPhysics = false;
        if (c.V0 == 0u) {
            c.V0 = b.ReadU8(c.S0 + 145u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            runCollisionPhysics = c.V0 != 0u;
        }
        if (!runCollisionPhysics) {
            // Short path: +1124 holds a pointer whose word at +340 is read below.
            c.V0 = b.ReadU32(c.S0 + 1124u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 1124u, c.V0);
            }
            // Both outputs at +2120 and +2124 are cleared on this path.
            b.WriteU32(c.S0 + 2120u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 2120u, 0u);
            }
            b.WriteU32(c.S0 + 2124u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 2124u, 0u);
            }
            c.V0 = b.ReadU32(c.V0 + 340u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 340u, c.V0);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            // +2136 receives the negated word from [+1124]+340; for example, 50 there stores -50,
            // which wraps to 0xFFFFFFCE as a uint.
            lhs = 0u;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
            }
            b.WriteU32(c.A0 + 2136u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A0 + 2136u, c.V0);
            }
            // Before every call RA is set to a constant that is different for each call site, so
            // the callee sees a fixed link value.
            c.RA = 2148049804u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Cars_DoExtraCarCollisionProcessing__FP8Car_tObj(c, m);
        } else {
            // Long path: the three helpers run in this order, each with the object address in A0
            // reloaded from S0, since a callee may leave A0 changed.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2148049820u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            AIPhysic_ProcessCollision__FP8Car_tObj(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2148049828u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Cars_DoExtraCarCollisionProcessing__FP8Car_tObj(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2148049836u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Car_DoSkiddingStuff__FP8Car_tObj(c, m);
            // Bit 2 (mask 4) of the flags word at +608, together with a zero halfword at +380,
            // selects the faster blend below; if the bit is clear, the halfword is not read and
            // the slower blend is used.
            c.V0 = b.ReadU32(c.S0 + 608u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 608u, c.V0);
            }
            src = c.V0;
            c.V0 = c.V0 & 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, unchecked((ushort)(4)), c.V0, src);
            }
            bool fastBlend = false;
            if (c.V0 != 0u) {
                c.V0 = b.ReadU16(c.S0 + 380u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S0 + 380u, c.V0);
                }
                fastBlend = c.V0 == 0u;
            }
            if (!fastBlend) {
                // Slow blend: +2128 moves one sixteenth of the way toward +1044, computed as
                // (old*16 - old + target) >> 4, that is (15*old + target) / 16. For example, old 0
                // and target 160 gives 10.
                c.V1 = b.ReadU32(c.S0 + 2128u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S0 + 2128u, c.V1);
                }
                c.A0 = b.ReadU32(c.S0 + 1044u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S0 + 1044u, c.A0);
                }
                src = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 4, c.V0, src);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                }
                // +2132 and +1036 are loaded before the first result is stored, and then blended
                // the same way with +1036 as the target.
                c.A0 = b.ReadU32(c.S0 + 2132u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S0 + 2132u, c.A0);
                }
                c.V1 = b.ReadU32(c.S0 + 1036u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S0 + 1036u, c.V1);
                }
                src = c.V0;
                // The arithmetic shift rounds toward minus infinity, so old 0 and target -1 give
                // -1 rather than 0; the result therefore never settles at zero from below.
                c.V0 = unchecked((uint)((int)c.V0 >> 4));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 4, c.V0, src);
                }
                b.WriteU32(c.S0 + 2128u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S0 + 2128u, c.V0);
                }
                src = c.A0;
                c.V0 = c.A0 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 4, 4, c.V0, src);
                }
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                src = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 4));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 4, c.V0, src);
                }
            } else {
                // Fast blend: the same steps with weight 7 and a shift of 3, so each field moves
                // one eighth of the way. For example, old 0 and target 160 gives 20.
                c.V1 = b.ReadU32(c.S0 + 2128u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S0 + 2128u, c.V1);
                }
                c.A0 = b.ReadU32(c.S0 + 1044u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S0 + 1044u, c.A0);
                }
                src = c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 3, c.V0, src);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                }
                c.A0 = b.ReadU32(c.S0 + 2132u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S0 + 2132u, c.A0);
                }
                c.V1 = b.ReadU32(c.S0 + 1036u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S0 + 1036u, c.V1);
                }
                src = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 3));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 3, c.V0, src);
                }
                b.WriteU32(c.S0 + 2128u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S0 + 2128u, c.V0);
                }
                src = c.A0;
                c.V0 = c.A0 << 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 4, 3, c.V0, src);
                }
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                src = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 3));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 3, c.V0, src);
                }
            }
            // Both blend paths leave the new +2132 value in V0, and it is stored here.
            b.WriteU32(c.S0 + 2132u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 2132u, c.V0);
            }
            // The word at the start of the structure pointed to by +648 is compared with 28; when
            // they are equal, both clamps below are skipped.
            c.V0 = b.ReadU32(c.S0 + 648u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 648u, c.V0);
            }
            c.V1 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V0, c.V1);
            }
            c.V0 = 28u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 == c.V0) {
                c.A0 = 1310720u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
            } else {
                c.A0 = 1310720u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                // +2132 is clamped to the range -1310720..1310720 (0xFFEC0000 is -1310720 as a
                // signed value).
                c.V1 = b.ReadU32(c.S0 + 2132u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S0 + 2132u, c.V1);
                }
                lhs = c.A0;
                rhs = c.V1;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 4, 3, c.V0, lhs, rhs);
                }
                // clamp starts out true for the case where the value is above the upper bound,
                // with A0 still holding 1310720. Otherwise A0 becomes the lower bound and clamp
                // becomes true only below it. For example, 2000000 stores 1310720, -2000000 stores
                // -1310720, and 5000 leaves the field unchanged.
                bool clamp = true;
                if (c.V0 == 0u) {
                    c.A0 = 4293656576u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs);
                    }
                    clamp = c.V0 != 0u;
                }
                if (clamp) {
                    b.WriteU32(c.S0 + 2132u, c.A0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(4, c.S0 + 2132u, c.A0);
                    }
                }
                // The same two-sided clamp is applied to +2128 with bounds -655360..655360.
                c.V1 = b.ReadU32(c.S0 + 2128u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S0 + 2128u, c.V1);
                }
                c.A0 = 655360u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                lhs = c.A0;
                rhs = c.V1;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 4, 3, c.V0, lhs, rhs);
                }
                clamp = true;
                if (c.V0 == 0u) {
                    c.A0 = 4294311936u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs);
                    }
                    clamp = c.V0 != 0u;
                }
                if (clamp) {
                    b.WriteU32(c.S0 + 2128u, c.A0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(4, c.S0 + 2128u, c.A0);
                    }
                }
            }
            // S1 becomes -[+388] divided by 32, truncated toward zero, then limited to
            // -2621..1310.
            c.V0 = b.ReadU32(c.S0 + 388u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 388u, c.V0);
            }
            lhs = 0u;
            rhs = c.V0;
            c.A0 = lhs - rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(4, 0, 2, c.A0, lhs, rhs);
            }
            // Adding 31 to a negative value before the arithmetic shift makes the division by 32
            // truncate toward zero: -1000 gives (-969) >> 5 = -31, not -32.
            if ((int)c.A0 >= 0) {
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 4, c.V0);
                }
            } else {
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 4, c.V0);
                }
                src = c.A0;
                c.V0 = c.A0 + 31u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 4, unchecked((short)(31)), c.V0, src);
                }
            }
            src = c.V0;
            c.V1 = unchecked((uint)((int)c.V0 >> 5));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 2, 5, c.V1, src);
            }
            src = c.V1;
            // When the quotient is 1311 or more, the else branch ends with V0 set to zero (1310 is
            // not below -2620), so the next test takes its else side.
            c.V0 = (uint)((int)c.V1 < 1311 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, unchecked((short)(1311)), c.V0, src);
            }
            if (c.V0 != 0u) {
                src = c.V1;
                c.V0 = (uint)((int)c.V1 < -2620 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 3, unchecked((short)(-2620)), c.V0, src);
                }
            } else {
                src = c.V1;
                c.V0 = (uint)((int)c.V1 < -2620 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 3, unchecked((short)(-2620)), c.V0, src);
                }
                c.V1 = 1310u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
                src = c.V1;
                c.V0 = (uint)((int)c.V1 < -2620 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 3, unchecked((short)(-2620)), c.V0, src);
                }
            }
            // A quotient below -2620 yields S1 = -2621 (0xFFFFF5C3).
            if (c.V0 != 0u) {
                c.S1 = 4294964675u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(17, c.S1);
                }
            } else {
                c.S1 = 4294964675u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(17, c.S1);
                }
                // The quotient is computed again from A0, which still holds -[+388]; 1311 or more
                // gives 1310 and anything else is used as is. For example, [+388] = 1000 gives S1
                // = -31.
                if ((int)c.A0 >= 0) {
                    c.V0 = c.A0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(2, 4, c.V0);
                    }
                } else {
                    c.V0 = c.A0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(2, 4, c.V0);
                    }
                    src = c.A0;
                    c.V0 = c.A0 + 31u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 4, unchecked((short)(31)), c.V0, src);
                    }
                }
                src = c.V0;
                c.V1 = unchecked((uint)((int)c.V0 >> 5));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 2, 5, c.V1, src);
                }
                src = c.V1;
                c.V0 = (uint)((int)c.V1 < 1311 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 3, unchecked((short)(1311)), c.V0, src);
                }
                if (c.V0 == 0u) {
                    c.S1 = 1310u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(17, c.S1);
                    }
                } else {
                    c.S1 = 1310u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(17, c.S1);
                    }
                    c.S1 = c.V1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(17, 3, c.S1);
                    }
                }
            }
            // The first fixedmult argument is 3*[+2132]/2 truncated toward zero, and the second is
            // the word at [+1124]+332. For example, 7 gives 21, and then 10.
            c.V1 = b.ReadU32(c.S0 + 2132u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S0 + 2132u, c.V1);
            }
            c.V0 = b.ReadU32(c.S0 + 1124u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 1124u, c.V0);
            }
            src = c.V1;
            c.A0 = c.V1 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(4, 3, 1, c.A0, src);
            }
            lhs = c.A0;
            rhs = c.V1;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(4, 4, 3, c.A0, lhs, rhs);
            }
            c.A1 = b.ReadU32(c.V0 + 332u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.V0 + 332u, c.A1);
            }
            src = c.A0;
            // The logical shift by 31 extracts the sign bit, which is added before halving so
            // negative odd values round toward zero: -21 becomes (-21+1) >> 1 = -10.
            c.V0 = c.A0 >> 31;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Srl(2, 4, 31, c.V0, src);
            }
            lhs = c.A0;
            rhs = c.V0;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
            }
            src = c.A0;
            c.A0 = unchecked((uint)((int)c.A0 >> 1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(4, 4, 1, c.A0, src);
            }
            c.RA = 2148050212u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // fixedmult reads its operands from A0 and A1 and leaves its result in V0; S0 and S1
            // are relied on to survive the call.
            fixedmult(c, m);
            // Takes the absolute value of the product. Because the arithmetic is unchecked,
            // 0x80000000 stays unchanged when negated.
            if ((int)c.V0 < 0) {
                lhs = 0u;
                rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                }
            }
            // A1 and A0 are loaded here so the second fixedmult receives [+2132] and [+2144].
            c.A1 = b.ReadU32(c.S0 + 2144u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.S0 + 2144u, c.A1);
            }
            c.V1 = b.ReadU32(c.S0 + 1124u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S0 + 1124u, c.V1);
            }
            c.A0 = b.ReadU32(c.S0 + 2132u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 + 2132u, c.A0);
            }
            c.V1 = b.ReadU32(c.V1 + 340u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 + 340u, c.V1);
            }
            // +2136 = S1 - |product| - [[+1124]+340], so the short path's -[[+1124]+340] is the
            // same formula with S1 and the product both taken as zero.
            lhs = c.S1;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 17, 2, c.V0, lhs, rhs);
            }
            // +2124 briefly holds the +2132 value; the second product overwrites it at the next
            // store.
            b.WriteU32(c.S0 + 2124u, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.S0 + 2124u, c.A0);
            }
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            }
            b.WriteU32(c.S0 + 2136u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 2136u, c.V0);
            }
            c.RA = 2148050260u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            c.A1 = b.ReadU32(c.S0 + 2140u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.S0 + 2140u, c.A1);
            }
            c.A0 = b.ReadU32(c.S0 + 2128u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 + 2128u, c.A0);
            }
            // +2124 receives fixedmult([+2132], [+2144]).
            b.WriteU32(c.S0 + 2124u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 2124u, c.V0);
            }
            // The third fixedmult receives -[+2128] and [+2140]; +2120 holds that negated input
            // until the product replaces it.
            lhs = 0u;
            rhs = c.A0;
            c.A0 = lhs - rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(4, 0, 4, c.A0, lhs, rhs);
            }
            b.WriteU32(c.S0 + 2120u, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.S0 + 2120u, c.A0);
            }
            c.RA = 2148050284u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            c.V1 = b.ReadU32(c.S0 + 648u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S0 + 648u, c.V1);
            }
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 2, c.A0);
            }
            // +2120 receives fixedmult(-[+2128], [+2140]), and A0 keeps a copy for the halving
            // step.
            b.WriteU32(c.S0 + 2120u, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.S0 + 2120u, c.A0);
            }
            // The word at +64 of the structure pointed to by +648 is compared with 1.
            c.V1 = b.ReadU32(c.V1 + 64u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 + 64u, c.V1);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Halving is skipped only when that word is not 1 and bit 2 of +608 is set. In every
            // other case both +2120 and +2124 are halved, with V0 already holding the sign bit of
            // A0.
            bool skipHalving = false;
            if (c.V1 == c.V0) {
                src = c.A0;
                c.V0 = c.A0 >> 31;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(2, 4, 31, c.V0, src);
                }
            } else {
                src = c.A0;
                c.V0 = c.A0 >> 31;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(2, 4, 31, c.V0, src);
                }
                c.V0 = b.ReadU32(c.S0 + 608u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S0 + 608u, c.V0);
                }
                src = c.V0;
                c.V0 = c.V0 & 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, unchecked((ushort)(4)), c.V0, src);
                }
                if (c.V0 != 0u) {
                    src = c.A0;
                    c.V0 = c.A0 >> 31;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(2, 4, 31, c.V0, src);
                    }
                    skipHalving = true;
                } else {
                    src = c.A0;
                    c.V0 = c.A0 >> 31;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(2, 4, 31, c.V0, src);
                    }
                }
            }
            // Both products are halved toward zero by adding the sign bit before an arithmetic
            // shift by 1: -5 becomes -2 and 5 becomes 2.
            if (!skipHalving) {
                lhs = c.A0;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
                }
                c.V1 = b.ReadU32(c.S0 + 2124u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S0 + 2124u, c.V1);
                }
                src = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 1, c.V0, src);
                }
                b.WriteU32(c.S0 + 2120u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S0 + 2120u, c.V0);
                }
                src = c.V1;
                c.V0 = c.V1 >> 31;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(2, 3, 31, c.V0, src);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
                src = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 3, 1, c.V1, src);
                }
                b.WriteU32(c.S0 + 2124u, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.S0 + 2124u, c.V1);
                }
            }
        }
        // Restores RA, S1 and S0 from the same slots used on entry, then releases the 32-byte
        // frame. The 32 added back must match the 32 subtracted on entry.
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
        sp = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, sp);
        }
    }
}
