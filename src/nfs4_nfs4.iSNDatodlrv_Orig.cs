/*
 * Recompiled MIPS routines that run on a shared CpuContext register file and a PSMemory view of
 * RAM. Each hookable routine comes as a pair: a public wrapper checks its __HookSlots entry and
 * otherwise calls the matching _Orig body. Both atod/atol bodies pass the caller's a0..a3 on to
 * iSNDlibatodlrv, then rewrite the signs of the two 32-bit words whose addresses arrived in a2 and
 * a3. When Pgxp.CpuTracking is set, every register or memory operation is also reported to PgxpCpu
 * using MIPS register numbers. Callee-saved registers are spilled to the stack at entry and
 * reloaded before SP is released, as the MIPS calling convention requires.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Keeps a0 in s5, uses a2 and a3 as addresses of two signed words, and reads a fifth and a
    /// sixth argument from the caller's frame. After iSNDlibatodlrv returns, it chooses a class
    /// 1..4 in a1 from the signs and relative order of the two stack arguments. It then derives a
    /// selector 0..2 in a2 from that class, the range of s5 and the order of the two words. Finally
    /// it negates the words in place according to the argument signs and the selector.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSNDatodlrv_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // This is a direct cast, so passing any IMemory that is not a PSMemory throws
        // InvalidCastException before any register changes.
        var ram = (RecompOne.Runtime.Memory.PSMemory)m;

        // __sp0 keeps the entry SP only so the tracker can be given both the old and the new value
        // of register 29.
        uint __sp0 = c.SP;
        // Reserves a 48-byte frame. The seven saved registers use offsets 16..43; the lowest 16
        // bytes are never written by this routine.
        c.SP = c.SP - 48u;
        // The PGXP calls name registers by MIPS number: 2/3 = v0/v1, 4..7 = a0..a3, 16..21 =
        // s0..s5, 29 = sp, 31 = ra. They run only when CpuTracking is on.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -48, c.SP, __sp0);
        // sw        $s5, 0x24($sp)
        ram.WriteU32((c.SP + 36u), unchecked((uint)c.S5));
        // Each s register is stored before it is reused, here s5 for a0, so the caller's value can
        // be reloaded in the epilogue.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, (c.SP + 36u), c.S5);
        // addu      $s5, $zero, $a0
        c.S5 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 4, c.S5);
        // sw        $s1, 0x14($sp)
        ram.WriteU32((c.SP + 20u), unchecked((uint)c.S1));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (c.SP + 20u), c.S1);
        // addu      $s1, $zero, $a2
        c.S1 = c.A2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 6, c.S1);
        // sw        $s2, 0x18($sp)
        ram.WriteU32((c.SP + 24u), unchecked((uint)c.S2));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, (c.SP + 24u), c.S2);
        // addu      $s2, $zero, $a3
        c.S2 = c.A3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 7, c.S2);
        // sw        $s4, 0x20($sp)
        ram.WriteU32((c.SP + 32u), unchecked((uint)c.S4));
        // s4 is then loaded from SP+64, which is 16 bytes above the caller's SP (64 - 48), so it
        // is the fifth argument slot. s3 comes from SP+68, the sixth argument slot.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, (c.SP + 32u), c.S4);
        // lw        $s4, 0x40($sp)
        c.S4 = ram.ReadU32((c.SP + 64u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, (c.SP + 64u), c.S4);
        // sw        $s3, 0x1C($sp)
        ram.WriteU32((c.SP + 28u), unchecked((uint)c.S3));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, (c.SP + 28u), c.S3);
        // lw        $s3, 0x44($sp)
        c.S3 = ram.ReadU32((c.SP + 68u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, (c.SP + 68u), c.S3);
        // sw        $ra, 0x28($sp)
        ram.WriteU32((c.SP + 40u), unchecked((uint)c.RA));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (c.SP + 40u), c.RA);
        // sw        $s0, 0x10($sp)
        ram.WriteU32((c.SP + 16u), unchecked((uint)c.S0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (c.SP + 16u), c.S0);
        // jal       iSNDlibatodlrv
        c.RA = 0x8010BB88;
        // RA is set to the address a jal would leave, so the callee sees the same return address
        // it would on the original CPU.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        // iSNDlibatodlrv receives a0..a3 exactly as the caller passed them, because the copies
        // into s5, s1 and s2 did not change the a registers. Every path below overwrites a1, so
        // whatever the call leaves in a1 is never used.
        iSNDlibatodlrv(c, m);
        // __useAbs ends true exactly when the fifth and sixth arguments have opposite signs. In
        // that case a1 comes from the iSNDabs comparison instead of from a direct compare.
        bool __useAbs;
        // Signs are tested as signed 32-bit values. If both arguments are non-negative, a1 is 1
        // when s4 >= s3, else 2. If both are negative, a1 is 2 when s4 >= s3, else 1. Mixed signs
        // give 3 or 4 further down.
        if ((int)c.S4 < 0)
        {
            if ((int)c.S3 >= 0)
            {
                // slt       $v0, $s4, $s3
                var _lhs0 = c.S4;
                var _rhs0 = c.S3;
                // With s4 negative and s3 non-negative, this compare is always 1, and it does not
                // decide a1.
                c.V0 = (((int)_lhs0 < (int)_rhs0) ? (uint)1 : (uint)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 20, 19, c.V0, _lhs0, _rhs0);
                __useAbs = true;
            }
            else
            {
                // slt       $v0, $s4, $s3
                var _lhs1 = c.S4;
                var _rhs1 = c.S3;
                c.V0 = (((int)_lhs1 < (int)_rhs1) ? (uint)1 : (uint)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 20, 19, c.V0, _lhs1, _rhs1);
                // Both negative: s4 = -2 and s3 = -7 give v0 = 0, so a1 = 2. When s4 < s3, a1 ends
                // as 1, because the li of 2 is overwritten at once.
                if (c.V0 == 0)
                {
                    // li        $a1, 2
                    c.A1 = 2u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                }
                else
                {
                    // li        $a1, 2
                    c.A1 = 2u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                    // li        $a1, 1
                    c.A1 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                }
                __useAbs = false;
            }
        }
        else if ((int)c.S3 < 0)
        {
            // slt       $v0, $s4, $s3
            var _lhs2 = c.S4;
            var _rhs2 = c.S3;
            // With s4 >= 0 and s3 < 0, this compare is always 0. As in the other mixed case, a1 is
            // chosen by the magnitude comparison.
            c.V0 = (((int)_lhs2 < (int)_rhs2) ? (uint)1 : (uint)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 20, 19, c.V0, _lhs2, _rhs2);
            __useAbs = true;
        }
        else
        {
            // slt       $v0, $s4, $s3
            var _lhs3 = c.S4;
            var _rhs3 = c.S3;
            c.V0 = (((int)_lhs3 < (int)_rhs3) ? (uint)1 : (uint)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 20, 19, c.V0, _lhs3, _rhs3);
            // Both non-negative: s4 = 9 and s3 = 5 give v0 = 0, so a1 = 1. When s4 < s3, a1 ends
            // as 2, because the li of 1 before it is replaced.
            if (c.V0 == 0)
            {
                // li        $a1, 1
                c.A1 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            }
            else
            {
                // li        $a1, 1
                c.A1 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                // li        $a1, 2
                c.A1 = 2u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            }
            __useAbs = false;
        }
        // Mixed signs: iSNDabs is called on s4, then on s3. a1 is 3 when the second result is not
        // less than the first, and 4 otherwise.
        if (__useAbs)
        {
            // addu      $a0, $zero, $s4
            c.A0 = c.S4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 20, c.A0);
            // jal       iSNDabs
            c.RA = 0x8010BBC8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            iSNDabs(c, m);
            // addu      $a0, $zero, $s3
            c.A0 = c.S3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
            // addu      $s0, $zero, $v0
            c.S0 = c.V0;
            // The first result must be moved from v0 into s0 before the second call overwrites v0.
            // s0 may be clobbered because its caller value was saved in the prologue.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
            // jal       iSNDabs
            c.RA = 0x8010BBD4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            iSNDabs(c, m);
            // slt       $v0, $v0, $s0
            var _lhs4 = c.V0;
            var _rhs4 = c.S0;
            // This is a signed compare, second result < first result. v0 = 0 leads to a1 = 3. v0 =
            // 1 leads to a1 = 4, the li of 3 being overwritten.
            c.V0 = (((int)_lhs4 < (int)_rhs4) ? (uint)1 : (uint)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 16, c.V0, _lhs4, _rhs4);
            if (c.V0 == 0)
            {
                // li        $a1, 3
                c.A1 = 3u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            }
            else
            {
                // li        $a1, 3
                c.A1 = 3u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                // li        $a1, 4
                c.A1 = 4u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            }
        }
        // addiu     $v1, $s5, -0x4000
        var _lhs5 = c.S5;
        // Subtracting 0x4000 with wraparound lets one unsigned test check a range. 0x7FFF < v1 is
        // true exactly when s5 lies outside 0x4000..0xBFFF. For example, s5 = 0x1000 gives v1 =
        // 0xFFFFD000 (outside); 0x8000 gives 0x4000 (inside); 0xC000 gives 0x8000 (outside).
        c.V1 = unchecked(_lhs5 + (uint)unchecked((int)(-16384)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 21, -16384, c.V1, _lhs5);
        // li        $v0, 0x7FFF
        c.V0 = 0x00007FFF; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // sltu      $v0, $v0, $v1
        uint _lhs6 = c.V0;
        uint _rhs6 = c.V1;
        c.V0 = ((_lhs6 < _rhs6) ? (uint)1 : (uint)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(2, 2, 3, c.V0, _lhs6, _rhs6);
        // Outside the range, a0 = 1 when *s1 >= *s2 (signed) and 2 otherwise. a2 stays 0 for a1 of
        // 1 or 2. For a1 of 3 or 4, a2 becomes 2, except that a0 = 2 together with a1 = 3 gives 1.
        if (c.V0 != 0)
        {
            // addu      $a2, $zero, $zero
            c.A2 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            // lw        $v0, 0x0($s1)
            c.V0 = ram.ReadU32((c.S1 + 0u));
            // The words are read after iSNDlibatodlrv returns, so they reflect anything it stored
            // through those addresses.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S1 + 0u), c.V0);
            // lw        $v1, 0x0($s2)
            c.V1 = ram.ReadU32((c.S2 + 0u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (c.S2 + 0u), c.V1);
            // slt       $v0, $v0, $v1
            var _lhs7 = c.V0;
            var _rhs7 = c.V1;
            c.V0 = (((int)_lhs7 < (int)_rhs7) ? (uint)1 : (uint)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, _lhs7, _rhs7);
            if (c.V0 == 0)
            {
                // li        $a0, 1
                c.A0 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            }
            else
            {
                // li        $a0, 1
                c.A0 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                // li        $a0, 2
                c.A0 = 2u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            }
            // slti      $v0, $a1, 3
            var _lhs8 = c.A1;
            // slti is a signed compare against 3. Classes 3 and 4 give v0 = 0 and take the branch
            // that can set a2.
            c.V0 = (((int)unchecked((int)_lhs8) < (int)unchecked((int)3)) ? (uint)1 : (uint)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 5, 3, c.V0, _lhs8);
            if (c.V0 == 0)
            {
                // li        $a2, 2
                c.A2 = 2u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                // v0 = 3 is loaded in both arms but only matters for the a1 == 3 test. When a0 is
                // not 2, a2 stays 2.
                if (c.A0 != c.A2)
                {
                    // li        $v0, 3
                    c.V0 = 3u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    // li        $v0, 3
                    c.V0 = 3u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    if (c.A1 == c.V0)
                    {
                        // li        $a2, 1
                        c.A2 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    }
                }
            }
        }
        else
        {
            // addu      $a2, $zero, $zero
            c.A2 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            // lw        $v0, 0x0($s1)
            c.V0 = ram.ReadU32((c.S1 + 0u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S1 + 0u), c.V0);
            // lw        $v1, 0x0($s2)
            c.V1 = ram.ReadU32((c.S2 + 0u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (c.S2 + 0u), c.V1);
            // slt       $v0, $v0, $v1
            var _lhs9 = c.V0;
            var _rhs9 = c.V1;
            c.V0 = (((int)_lhs9 < (int)_rhs9) ? (uint)1 : (uint)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, _lhs9, _rhs9);
            // Inside the range, the labels are reversed: a0 = 4 when *s1 >= *s2, otherwise 3. Only
            // classes 1 and 2 set a2 here: 2 by default, or 1 when a0 = 3 and a1 = 2. Classes 3
            // and 4 leave a2 at 0.
            if (c.V0 == 0)
            {
                // li        $a0, 4
                c.A0 = 4u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            }
            else
            {
                // li        $a0, 4
                c.A0 = 4u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                // li        $a0, 3
                c.A0 = 3u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            }
            // slti      $v0, $a1, 3
            var _lhs10 = c.A1;
            // In this branch v0 = 1 (a1 of 1 or 2) is the case that goes on to set a2, the
            // opposite of the outside-range branch.
            c.V0 = (((int)unchecked((int)_lhs10) < (int)unchecked((int)3)) ? (uint)1 : (uint)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 5, 3, c.V0, _lhs10);
            if (c.V0 == 0)
            {
                // li        $v0, 3
                c.V0 = 3u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // li        $v0, 3
                c.V0 = 3u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // Here v0 = 3 is the value compared with a0. For example, a0 = 4 with a1 = 1 gives
                // a2 = 2.
                if (c.A0 != c.V0)
                {
                    // li        $a2, 2
                    c.A2 = 2u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                }
                else
                {
                    // li        $a2, 2
                    c.A2 = 2u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    if (c.A1 == c.A2)
                    {
                        // li        $a2, 1
                        c.A2 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    }
                }
            }
        }
        // Sign fixing starts here. A negative fifth argument negates *s1 in place, computed as 0 -
        // x, so 0x80000000 stays unchanged. A negative sixth argument then negates *s2. Finally a2
        // = 1 negates *s1 again, a2 = 2 negates *s2 again, and a2 = 0 does nothing more. For
        // example, s4 = -1 with a2 = 1 negates *s1 twice, which leaves it unchanged.
        if ((int)c.S4 < 0)
        {
            // lw        $v0, 0x0($s1)
            c.V0 = ram.ReadU32((c.S1 + 0u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S1 + 0u), c.V0);
            // sub       $v0, $zero, $v0
            var _lhs11 = 0u;
            var _rhs11 = c.V0;
            c.V0 = unchecked(_lhs11 - _rhs11); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, _lhs11, _rhs11);
            // sw        $v0, 0x0($s1)
            ram.WriteU32((c.S1 + 0u), unchecked((uint)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S1 + 0u), c.V0);
        }
        // Both arms leave v0 = 1, which the selector test relies on. In the negative arm, the
        // first li is replaced by the load and then set again after the store.
        if ((int)c.S3 >= 0)
        {
            // li        $v0, 1
            c.V0 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        else
        {
            // li        $v0, 1
            c.V0 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // lw        $v0, 0x0($s2)
            c.V0 = ram.ReadU32((c.S2 + 0u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S2 + 0u), c.V0);
            // subu      $v0, $zero, $v0
            var _lhs12 = 0u;
            var _rhs12 = c.V0;
            c.V0 = unchecked(_lhs12 - _rhs12); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, _lhs12, _rhs12);
            // sw        $v0, 0x0($s2)
            ram.WriteU32((c.S2 + 0u), unchecked((uint)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S2 + 0u), c.V0);
            // li        $v0, 1
            c.V0 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        // A selector other than 1 negates *s2 only when it equals 2. With 0, both words keep their
        // current signs.
        if (c.A2 != c.V0)
        {
            // li        $v0, 2
            c.V0 = 2u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // v0 is reused here, first as the constant 2 and then for the loaded word.
            if (c.A2 == c.V0)
            {
                // lw        $v0, 0x0($s2)
                c.V0 = ram.ReadU32((c.S2 + 0u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S2 + 0u), c.V0);
                // subu      $v0, $zero, $v0
                var _lhs13 = 0u;
                var _rhs13 = c.V0;
                c.V0 = unchecked(_lhs13 - _rhs13); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, _lhs13, _rhs13);
                // sw        $v0, 0x0($s2)
                ram.WriteU32((c.S2 + 0u), unchecked((uint)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S2 + 0u), c.V0);
            }
        }
        else
        {
            // li        $v0, 2
            c.V0 = 2u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // lw        $v0, 0x0($s1)
            c.V0 = ram.ReadU32((c.S1 + 0u));
            // Selector 1 negates *s1 a second time. The li of 2 just before it is immediately
            // replaced by this load.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S1 + 0u), c.V0);
            // subu      $v0, $zero, $v0
            var _lhs14 = 0u;
            var _rhs14 = c.V0;
            c.V0 = unchecked(_lhs14 - _rhs14); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, _lhs14, _rhs14);
            // sw        $v0, 0x0($s1)
            ram.WriteU32((c.S1 + 0u), unchecked((uint)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S1 + 0u), c.V0);
        }
        // lw        $ra, 0x28($sp)
        c.RA = ram.ReadU32((c.SP + 40u));
        // All saved registers are reloaded from the same SP-relative offsets used at entry. SP
        // must be released last, because every one of these loads is addressed through it.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (c.SP + 40u), c.RA);
        // lw        $s5, 0x24($sp)
        c.S5 = ram.ReadU32((c.SP + 36u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, (c.SP + 36u), c.S5);
        // lw        $s4, 0x20($sp)
        c.S4 = ram.ReadU32((c.SP + 32u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, (c.SP + 32u), c.S4);
        // lw        $s3, 0x1C($sp)
        c.S3 = ram.ReadU32((c.SP + 28u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, (c.SP + 28u), c.S3);
        // lw        $s2, 0x18($sp)
        c.S2 = ram.ReadU32((c.SP + 24u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, (c.SP + 24u), c.S2);
        // lw        $s1, 0x14($sp)
        c.S1 = ram.ReadU32((c.SP + 20u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (c.SP + 20u), c.S1);
        // lw        $s0, 0x10($sp)
        c.S0 = ram.ReadU32((c.SP + 16u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (c.SP + 16u), c.S0);
        // addiu     $sp, $sp, 0x30
        var _lhs15 = c.SP;
        // Adding back 48 returns SP to the value it had on entry, undoing the frame reserved in
        // the prologue.
        c.SP = unchecked(_lhs15 + (uint)unchecked((int)48));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 48, c.SP, _lhs15);
    }

    /// <summary>
    /// If slot 2560 holds a delegate, that delegate runs instead of iSNDatolrv_Orig with the same
    /// context and memory, and the original body is skipped. The slot index matches the HookSlot
    /// attribute.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(2560)]
    public static void iSNDatolrv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var __hookSlot = __HookSlots[2560];
        if (__hookSlot != null) { __hookSlot(c, m); return; }
        iSNDatolrv_Orig(c, m);
    }

    /// <summary>
    /// Calls iSNDlibatodlrv with the caller's a0..a3, then replaces each of the two words at the
    /// addresses in a2 and a3 with its negation when it is negative. It uses a 32-byte frame
    /// holding s0, s1 and ra at offsets 16, 20 and 24.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSNDatolrv_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var ram = (RecompOne.Runtime.Memory.PSMemory)m;

        uint __sp0 = c.SP;
        c.SP = c.SP - 32u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, c.SP, __sp0);
        // sw        $s0, 0x10($sp)
        ram.WriteU32((c.SP + 16u), unchecked((uint)c.S0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (c.SP + 16u), c.S0);
        // addu      $s0, $zero, $a2
        c.S0 = c.A2;
        // a2 and a3 are copied into s0 and s1 so the two addresses survive the call.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 6, c.S0);
        // sw        $s1, 0x14($sp)
        ram.WriteU32((c.SP + 20u), unchecked((uint)c.S1));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (c.SP + 20u), c.S1);
        // sw        $ra, 0x18($sp)
        ram.WriteU32((c.SP + 24u), unchecked((uint)c.RA));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (c.SP + 24u), c.RA);
        // addu      $s1, $zero, $a3
        c.S1 = c.A3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 7, c.S1);
        // jal       iSNDlibatodlrv
        c.RA = 0x8010BD20;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        iSNDlibatodlrv(c, m);
        // lw        $v0, 0x0($s0)
        c.V0 = ram.ReadU32((c.S0 + 0u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S0 + 0u), c.V0);
        // A non-negative word is negated only in v0 and never stored, so memory keeps it. A
        // negative word is negated and written back: -7 becomes 7, while 5 stays 5 with v0 = -5.
        // 0x80000000 negates to itself and stays negative.
        if ((int)c.V0 >= 0)
        {
            // subu      $v0, $zero, $v0
            var _lhs0 = 0u;
            var _rhs0 = c.V0;
            c.V0 = unchecked(_lhs0 - _rhs0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, _lhs0, _rhs0);
        }
        else
        {
            // subu      $v0, $zero, $v0
            var _lhs1 = 0u;
            var _rhs1 = c.V0;
            c.V0 = unchecked(_lhs1 - _rhs1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, _lhs1, _rhs1);
            // sw        $v0, 0x0($s0)
            ram.WriteU32((c.S0 + 0u), unchecked((uint)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S0 + 0u), c.V0);
        }
        // lw        $v0, 0x0($s1)
        c.V0 = ram.ReadU32((c.S1 + 0u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S1 + 0u), c.V0);
        // The second word gets the same treatment. Either way, v0 leaves the routine holding 0
        // minus the value this word had before the fix.
        if ((int)c.V0 >= 0)
        {
            // subu      $v0, $zero, $v0
            var _lhs2 = 0u;
            var _rhs2 = c.V0;
            c.V0 = unchecked(_lhs2 - _rhs2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, _lhs2, _rhs2);
        }
        else
        {
            // subu      $v0, $zero, $v0
            var _lhs3 = 0u;
            var _rhs3 = c.V0;
            c.V0 = unchecked(_lhs3 - _rhs3); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, _lhs3, _rhs3);
            // sw        $v0, 0x0($s1)
            ram.WriteU32((c.S1 + 0u), unchecked((uint)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S1 + 0u), c.V0);
        }
        // lw        $ra, 0x18($sp)
        c.RA = ram.ReadU32((c.SP + 24u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (c.SP + 24u), c.RA);
        // lw        $s1, 0x14($sp)
        c.S1 = ram.ReadU32((c.SP + 20u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (c.SP + 20u), c.S1);
        // lw        $s0, 0x10($sp)
        c.S0 = ram.ReadU32((c.SP + 16u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (c.SP + 16u), c.S0);
        // addiu     $sp, $sp, 0x20
        var _lhs = c.SP;
        // Releases the 32-byte frame after the saved registers are reloaded, restoring the entry
        // SP.
        c.SP = unchecked(_lhs + (uint)unchecked((int)32));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, _lhs);
    }

    /// <summary>
    /// Dispatch for slot 2561: a registered hook replaces func_8010BD5C_Orig entirely. Otherwise
    /// the original runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(2561)]
    public static void func_8010BD5C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var __hookSlot = __HookSlots[2561];
        if (__hookSlot != null) { __hookSlot(c, m); return; }
        func_8010BD5C_Orig(c, m);
    }

    /// <summary>
    /// A leaf routine with no stack frame. It puts the byte at a0+3 shifted right by two into v0,
    /// giving 0..63. For example, 0xB4 (180) gives 45 and 0xFF gives 63.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010BD5C_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var ram = (RecompOne.Runtime.Memory.PSMemory)m;

        // lbu       $v0, 0x3($a0)
        c.V0 = ram.ReadU8((c.A0 + 3u));
        // ReadU8 yields a uint holding the byte, matching lbu's zero extension. The tracker's
        // entry for v0 is invalidated rather than recorded as a load.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        // srl       $v0, $v0, 2
        var _mul0 = c.V0;
        c.V0 = _mul0 >> 2;
        // The shift is on a uint, so it is logical as srl requires, and the upper bits are always
        // zero.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 2, c.V0, _mul0);
    }

    /// <summary>
    /// Dispatch for slot 2562: a hook in that slot runs instead of iSPCH_GetOffset8_8010B10C_Orig
    /// and returns directly.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(2562)]
    public static void iSPCH_GetOffset8_8010B10C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var __hookSlot = __HookSlots[2562];
        if (__hookSlot != null) { __hookSlot(c, m); return; }
        iSPCH_GetOffset8_8010B10C_Orig(c, m);
    }
}
