/*
 * Updates flag words inside an object whose address P is held in the global word at GP+3332. It
 * first calls, through the dispatcher, a routine whose address and signed argument adjustment come
 * from a table reached from P+176. It then runs each item at P+28, P+80, P+64 and P+356 through
 * either IsEnabled__10tPMenuItem or func_800A9350. A nonzero result from the first sets bit 0 of
 * the item's first word; a nonzero result from the second clears it. A global mode word compared
 * with 6 and 2 picks which routine handles which item, and every nonzero result also stores 1 into
 * one shared global word. A second global then sets or clears bit 8 in three further words, and a
 * 24-byte frame keeps RA and S0 for the return.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Dispatch.Dispatcher;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class nfs4_nfs4 {
    /// <summary>
    /// NoInlining stops the JIT from inlining this method into its callers, so it runs as its own
    /// call frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void MPause_StartPauseMenu__Fv_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // The memory interface must be a PSMemory; any other implementation makes this cast throw
        // InvalidCastException before a single register changes.
        RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)m;
        // A0 takes the object address P from the global word at GP+3332; each later block reads P
        // again from this same slot rather than keeping it in a register across the helper calls.
        c.A0 = b.ReadU32(c.GP + 3332U);
        // Each CpuTracking guard reports the same operation to the PGXP tracker using MIPS
        // register numbers (4 is A0, 29 SP, 31 RA, 16 S0, 2 V0, 3 V1, 5 A1, 1 At, 0 the zero
        // register), so its shadow values follow the plain values computed just above.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.GP + 3332U, c.A0);
        }

        // Opens a 24-byte stack frame with RA at SP+20 and S0 at SP+16; every path reaches
        // block_33 and the epilogue after it, which reads both back and raises SP by 24 again.
        uint po = c.SP;
        c.SP = c.SP - 24U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, po);
        }

        b.WriteU32(c.SP + 20U, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20U, c.RA);
        }

        b.WriteU32(c.SP + 16U, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        }

        uint pp = c.A0;
        // A0 becomes P+96, the base of the argument for the dispatched call; the word at
        // (P+96)+80, that is P+176, is the address of the table read next.
        c.A0 = c.A0 + 96U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 96, c.A0, pp);
        }

        c.V0 = b.ReadU32(c.A0 + 80U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 80U, c.V0);
        }

        // P+96 is also saved in the global word at GP+6284 before the call.
        b.WriteU32(c.GP + 6284U, c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.GP + 6284U, c.A0);
        }

        // The halfword at table+16 is sign-extended, so a stored 0xFFF8 becomes 0xFFFFFFF8 and the
        // 32-bit add below wraps round to (P+96)-8.
        c.V1 = (uint)(short)b.ReadU16(c.V0 + 16U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V0 + 16U, c.V1);
        }

        // The word at table+20 is the code address handed to the dispatcher.
        c.V0 = b.ReadU32(c.V0 + 20U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 20U, c.V0);
        }

        uint pq = c.A0;
        uint pr = c.V1;
        // A0 = (P+96) plus the signed adjustment; this is the first argument the dispatched
        // routine receives.
        c.A0 = pq + pr;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 3, c.A0, pq, pr);
        }

        // RA holds the return address the dispatched routine sees; Dispatcher.Call runs the code
        // at V0 on this same context and comes back here.
        c.RA = 2148136892U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        // After the call, V1 takes the global mode word at V0+17572; its value picks the routine
        // that handles the item at P+28.
        c.V0 = 2148597760U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }

        c.V1 = b.ReadU32(c.V0 + 17572U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 + 17572U, c.V1);
        }

        c.V0 = 6U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }

        // The word at GP+6280 is zeroed on every path, before the mode is tested.
        b.WriteU32(c.GP + 6280U, 0U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.GP + 6280U, 0U);
        }

        uint ps, pt, pu;
        // Modes 6 and 2 both lead to block_5; V0 is loaded with 2 on both sides, so the second
        // compare always tests against 2.
        if (c.V1 == c.V0) {
            c.V0 = 2U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            goto block_5;
        }

        c.V0 = 2U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }

        if (c.V1 == c.V0) {
            goto block_5;
        }

        // Any other mode, for example 0 or 3, lands here; func_800A9350 gets A0 = P+28, and S0 = P
        // is read again after the call to address the item.
        c.S0 = b.ReadU32(c.GP + 3332U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.GP + 3332U, c.S0);
        }

        ps = c.S0;
        c.A0 = c.S0 + 28U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, 28, c.A0, ps);
        }

        c.RA = 2148136936U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }

        func_800A9350(c, m);
        // A zero result leaves both the word at P+28 and the shared flag word unchanged and jumps
        // straight to the second mode check.
        if (c.V0 == 0U) {
            c.V0 = 1U;
            if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                goto block_11;
            }

            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            goto block_11;
        }

        // On a nonzero result, 1 goes into the global word at At-6704, and bit 0 of the word at
        // P+28 is cleared with the mask 0xFFFFFFFE; for example 0x00000103 becomes 0x00000102.
        c.V0 = 1U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }

        c.At = 2148794368U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }

        b.WriteU32(c.At - 6704U, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At - 6704U, c.V0);
        }

        c.V0 = b.ReadU32(c.S0 + 28U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 28U, c.V0);
        }

        c.V1 = 4294967294U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        }

        pt = c.V0;
        pu = c.V1;
        c.V0 = pt & pu;
        if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            goto block_9;
        }

        RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, pt, pu);
        goto block_9;

        // block_5, reached in modes 6 and 2, asks IsEnabled__10tPMenuItem about the same item at
        // P+28; only a nonzero result changes anything.
        block_5:
        c.S0 = b.ReadU32(c.GP + 3332U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.GP + 3332U, c.S0);
        }

        uint pv = c.S0;
        c.A0 = c.S0 + 28U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, 28, c.A0, pv);
        }

        c.RA = 2148136980U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }

        IsEnabled__10tPMenuItem(c, m);
        if (c.V0 == 0U) {
            c.V1 = 1U;
            if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                goto block_11;
            }

            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            goto block_11;
        }

        // V1 = 1 does two jobs here: it is the value stored into the shared flag word and the bit
        // ORed into the word at P+28, so 0x00000102 becomes 0x00000103.
        c.V1 = 1U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        }

        c.V0 = b.ReadU32(c.S0 + 28U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 28U, c.V0);
        }

        c.At = 2148794368U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }

        b.WriteU32(c.At - 6704U, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.At - 6704U, c.V1);
        }

        uint pw = c.V0;
        uint acc = c.V1;
        c.V0 = pw | acc;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, pw, acc);
        }

        // Common write-back for both branches: the updated first word goes to S0+28.
        block_9:
        b.WriteU32(c.S0 + 28U, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 28U, c.V0);
        }

        // The mode word is read fresh here instead of reusing the earlier value; 6 selects one
        // pairing of routines for the items at P+80 and P+64, and any other value selects the
        // reverse pairing.
        block_11:
        c.V0 = 2148597760U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }

        c.V1 = b.ReadU32(c.V0 + 17572U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 + 17572U, c.V1);
        }

        c.V0 = 6U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }

        uint px, qa, qb, qc, qd, qe, qf, qg, qh, qi, qj, qk;
        if (c.V1 != c.V0) {
            goto block_13;
        }

        // Mode 6: the item at P+80 goes to func_800A9350, where a nonzero result sets the shared
        // flag and clears bit 0; the item at P+64 then goes to IsEnabled__10tPMenuItem, where a
        // nonzero result sets the flag and sets bit 0.
        c.S0 = b.ReadU32(c.GP + 3332U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.GP + 3332U, c.S0);
        }

        px = c.S0;
        c.A0 = c.S0 + 80U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, 80, c.A0, px);
        }

        c.RA = 2148137040U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }

        func_800A9350(c, m);
        if (c.V0 == 0U) {
            c.V0 = 1U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }

            goto block_16;
        }

        c.V0 = 1U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }

        c.At = 2148794368U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }

        b.WriteU32(c.At - 6704U, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At - 6704U, c.V0);
        }

        c.V0 = b.ReadU32(c.S0 + 80U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 80U, c.V0);
        }

        c.V1 = 4294967294U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        }

        qa = c.V0;
        qb = c.V1;
        c.V0 = qa & qb;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, qa, qb);
        }

        b.WriteU32(c.S0 + 80U, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 80U, c.V0);
        }

        // block_16 handles P+64 in mode 6 and is reached whether or not P+80 changed; a zero
        // result skips to block_24 without writing P+64.
        block_16:
        c.S0 = b.ReadU32(c.GP + 3332U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.GP + 3332U, c.S0);
        }

        qc = c.S0;
        c.A0 = c.S0 + 64U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, 64, c.A0, qc);
        }

        c.RA = 2148137084U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }

        IsEnabled__10tPMenuItem(c, m);
        if (c.V0 == 0U) {
            c.V1 = 1U;
            if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                goto block_24;
            }

            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            goto block_24;
        }

        c.V1 = 1U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        }

        c.V0 = b.ReadU32(c.S0 + 64U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 64U, c.V0);
        }

        c.At = 2148794368U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }

        b.WriteU32(c.At - 6704U, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.At - 6704U, c.V1);
        }

        qd = c.V0;
        qe = c.V1;
        c.V0 = qd | qe;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, qd, qe);
        }

        // block_20 stores this word | 1 at S0+64.
        goto block_20;

        // Any mode but 6: P+80 goes to IsEnabled__10tPMenuItem and gets bit 0 set on a nonzero
        // result, then P+64 goes to func_800A9350 and gets bit 0 cleared on a nonzero result, the
        // reverse of the mode-6 pairing.
        block_13:
        c.S0 = b.ReadU32(c.GP + 3332U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.GP + 3332U, c.S0);
        }

        qf = c.S0;
        c.A0 = c.S0 + 80U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, 80, c.A0, qf);
        }

        c.RA = 2148137124U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }

        IsEnabled__10tPMenuItem(c, m);
        if (c.V0 == 0U) {
            c.V1 = 1U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            }

            goto block_22;
        }

        c.V1 = 1U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        }

        c.V0 = b.ReadU32(c.S0 + 80U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 80U, c.V0);
        }

        c.At = 2148794368U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }

        b.WriteU32(c.At - 6704U, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.At - 6704U, c.V1);
        }

        qg = c.V0;
        qh = c.V1;
        c.V0 = qg | qh;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, qg, qh);
        }

        b.WriteU32(c.S0 + 80U, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 80U, c.V0);
        }

        // block_22 runs whether or not P+80 was changed, because the zero result above also jumps
        // here.
        block_22:
        c.S0 = b.ReadU32(c.GP + 3332U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.GP + 3332U, c.S0);
        }

        qi = c.S0;
        c.A0 = c.S0 + 64U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, 64, c.A0, qi);
        }

        c.RA = 2148137164U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }

        func_800A9350(c, m);
        if (c.V0 == 0U) {
            c.V0 = 1U;
            if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                goto block_24;
            }

            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            goto block_24;
        }

        c.V0 = 1U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }

        c.At = 2148794368U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }

        b.WriteU32(c.At - 6704U, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At - 6704U, c.V0);
        }

        c.V0 = b.ReadU32(c.S0 + 64U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 64U, c.V0);
        }

        c.V1 = 4294967294U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        }

        qj = c.V0;
        qk = c.V1;
        c.V0 = qj & qk;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, qj, qk);
        }

        // block_20 is the shared write-back of the word at P+64, used by the mode-6 set path and
        // the other-mode clear path.
        block_20:
        b.WriteU32(c.S0 + 64U, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 64U, c.V0);
        }

        // block_24 runs in every mode: the item at P+356 goes through func_800A9350, and a nonzero
        // result sets the shared flag and clears bit 0 of its first word.
        block_24:
        c.S0 = b.ReadU32(c.GP + 3332U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.GP + 3332U, c.S0);
        }

        uint ql = c.S0;
        c.A0 = c.S0 + 356U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, 356, c.A0, ql);
        }

        c.RA = 2148137208U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }

        func_800A9350(c, m);
        uint qm, qn;
        if (c.V0 == 0U) {
            c.V0 = 1U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }

            goto block_27;
        }

        c.V0 = 1U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }

        c.At = 2148794368U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }

        b.WriteU32(c.At - 6704U, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At - 6704U, c.V0);
        }

        c.V0 = b.ReadU32(c.S0 + 356U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 356U, c.V0);
        }

        c.V1 = 4294967294U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        }

        qm = c.V0;
        qn = c.V1;
        c.V0 = qm & qn;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, qm, qn);
        }

        b.WriteU32(c.S0 + 356U, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 356U, c.V0);
        }

        block_27:
        c.V0 = 2148794368U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }

        // V0 takes a second global word, at V0-6440, which decides the bit-8 handling below.
        c.V0 = b.ReadU32(c.V0 - 6440U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 6440U, c.V0);
        }

        uint qo = c.V0;
        // The compare is signed, so a word of 0xFFFFFFFF counts as -1: values below 2 go to
        // block_31 and set bit 8, while 2 and above go to block_30 and clear it.
        c.V0 = (int)c.V0 < 2 ? 1U : 0U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)2, c.V0, qo);
        }

        uint qp, qq, qr, qs, qt, qu, qv, qw, qx;
        if (c.V0 == 0U) {
            goto block_30;
        }

        // 0xFFFFFEFF is the complement of 256; block_30 ANDs it in, while block_31 ORs in 256
        // instead.
        c.A1 = 4294967039U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
        }

        goto block_31;
        block_30:
        c.A1 = 4294967039U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
        }

        // block_30 clears bit 8 in the word at offset 12 of the items at P+64, P+28 and P+80, that
        // is, in the words at P+76, P+40 and P+92.
        c.V1 = b.ReadU32(c.GP + 3332U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GP + 3332U, c.V1);
        }

        qp = c.V1;
        c.A0 = c.V1 + 64U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 3, 64, c.A0, qp);
        }

        c.V0 = b.ReadU32(c.A0 + 12U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 12U, c.V0);
        }

        qq = c.V0;
        qr = c.A1;
        c.V0 = qq & qr;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 5, c.V0, qq, qr);
        }

        b.WriteU32(c.A0 + 12U, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 12U, c.V0);
        }

        qs = c.V1;
        c.A0 = c.V1 + 28U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 3, 28, c.A0, qs);
        }

        c.V0 = b.ReadU32(c.A0 + 12U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 12U, c.V0);
        }

        qt = c.V1;
        // V1 is moved to P+80 before the third read, so the shared store at block_33 writes V1+12
        // = P+92 on both paths.
        c.V1 = c.V1 + 80U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 80, c.V1, qt);
        }

        qu = c.V0;
        qv = c.A1;
        c.V0 = qu & qv;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 5, c.V0, qu, qv);
        }

        b.WriteU32(c.A0 + 12U, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 12U, c.V0);
        }

        c.V0 = b.ReadU32(c.V1 + 12U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 12U, c.V0);
        }

        qw = c.V0;
        qx = c.A1;
        c.V0 = qw & qx;
        if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            goto block_33;
        }

        RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 5, c.V0, qw, qx);
        goto block_33;

        // block_31 sets bit 8 in the same three words; for example 0x00000003 becomes 0x00000103.
        block_31:
        c.V1 = b.ReadU32(c.GP + 3332U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GP + 3332U, c.V1);
        }

        uint qy = c.V1;
        c.A0 = c.V1 + 64U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 3, 64, c.A0, qy);
        }

        c.V0 = b.ReadU32(c.A0 + 12U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 12U, c.V0);
        }

        uint qz = c.V0;
        c.V0 = c.V0 | 256U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 256, c.V0, qz);
        }

        b.WriteU32(c.A0 + 12U, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 12U, c.V0);
        }

        uint ra = c.V1;
        c.A0 = c.V1 + 28U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 3, 28, c.A0, ra);
        }

        c.V0 = b.ReadU32(c.A0 + 12U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 12U, c.V0);
        }

        uint rb = c.V1;
        c.V1 = c.V1 + 80U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 80, c.V1, rb);
        }

        uint rc = c.V0;
        c.V0 = c.V0 | 256U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 256, c.V0, rc);
        }

        b.WriteU32(c.A0 + 12U, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 12U, c.V0);
        }

        c.V0 = b.ReadU32(c.V1 + 12U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 12U, c.V0);
        }

        uint rd = c.V0;
        c.V0 = c.V0 | 256U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 256, c.V0, rd);
        }

        // Common final store of the third word at P+92, reached from both bit-8 paths just before
        // the epilogue.
        block_33:
        b.WriteU32(c.V1 + 12U, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 12U, c.V0);
        }

        // Restores RA and S0 from the frame and releases the 24 bytes, matching the prologue, so
        // the caller gets its registers and stack pointer back.
        c.RA = b.ReadU32(c.SP + 20U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20U, c.RA);
        }

        c.S0 = b.ReadU32(c.SP + 16U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        }

        uint re = c.SP;
        c.SP = c.SP + 24U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, re);
        }

        return;
    }
}
