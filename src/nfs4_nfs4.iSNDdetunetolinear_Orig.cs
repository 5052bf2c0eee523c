/*
 * Converts a signed detune into a linear pitch factor and uses it to set a voice's pitch, working
 * on emulated CPU registers and memory. iSNDcalcpitch_Orig finds the 100-byte record for the index
 * in A0 through a pointer held at a fixed address. When the halfword at offset 94 of that record
 * is zero, it sums a base detune with up to two scaled modulation terms and passes the sum in A0
 * to iSNDdetunetolinear. It stores the returned V0 back at offset 94, then scales that value by
 * the halfword at offset 96 and writes the result at offset 98. Each method marked HookSlot runs
 * the delegate in its slot if one is set, and otherwise runs the translated body. Register steps
 * are mirrored to PgxpCpu while Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>Translated from function <c>iSNDdetunetolinear</c>.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDdetunetolinear_Orig(CpuContext c, IMemory m)
        {
            var M = (PSMemory)m;
            uint _old_A0;
            _old_A0 = c.A0;
            // A0 is compared as a signed int, so negative detunes skip the first loop. A1 starts
            // at 4096 and is the base that the loops double or halve once per 1200 removed from
            // A0.
            c.V0 = (((int)c.A0 < 1200) ? 1u : 0u);
            // Each PgxpCpu call repeats the step just done for tracking, using MIPS register
            // numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2), and runs only while
            // Pgxp.CpuTracking is set.
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 1200, c.V0, _old_A0);
            c.A1 = 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            if (c.V0 == 0)
            {
                // Each pass subtracts 1200 and doubles A1 on every pass but the last; the shift
                // after the loop makes up the missing doubling, so each subtraction doubles A1
                // exactly once. Example: 2500 becomes 1300 (A1 = 8192), then 100 (break), and the
                // final shift gives A1 = 16384.
                while (true)
                {
                    // Interrupts are polled once per pass here and in the negative loop, so large
                    // detunes that take many passes still poll.
                    Interrupts.Poll(c, m);
                    uint _old_A8;
                    _old_A8 = c.A0;
                    c.A0 = c.A0 - 1200;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1200, c.A0, _old_A8);
                    uint _old_A12;
                    _old_A12 = c.A0;
                    c.V0 = (((int)c.A0 < 1200) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 1200, c.V0, _old_A12);
                    if (c.V0 != 0) break;
                    uint _old_A010;
                    _old_A010 = c.A1;
                    c.A1 = c.A1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, _old_A010);
                }
                uint _old_A011;
                _old_A011 = c.A1;
                c.A1 = c.A1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, _old_A011);
            }
            // Runs while A0 is -1200 or less: each pass halves A1 with an arithmetic shift and
            // adds 1200. Example: -2500 becomes -1300 (A1 = 2048), then -100 (A1 = 1024). After
            // both loops A0 lies in -1199..1199 whichever way it started.
            while (true)
            {
                uint _old_A13;
                _old_A13 = c.A0;
                c.V0 = (((int)c.A0 < -1199) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, -1199, c.V0, _old_A13);
                if (c.V0 == 0) break;
                uint _old_A2;
                _old_A2 = c.A0;
                c.V0 = c.A0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, _old_A2);
                Interrupts.Poll(c, m);
                uint _old_A15;
                _old_A15 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 1, c.A1, _old_A15);
                uint _old_A16;
                _old_A16 = c.A0;
                c.A0 = c.A0 + 1200;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1200, c.A0, _old_A16);
            }
            uint _old_A14;
            _old_A14 = c.A0;
            // The shifts, adds and subtracts below build 13981 * a in V1 from the leftover a: 8a -
            // a = 7a, 112a + a = 113a, 452a - a = 451a, then 451a * 32 - 451a = 13981a. The
            // arithmetic shift by 16 maps -1199..1199 onto a table index: 1199 gives 255, 0 gives
            // 0, and -1199 gives -256.
            c.V0 = c.A0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, _old_A14);
            uint lhs_v0;
            uint rhs_v0;
            lhs_v0 = c.V0;
            rhs_v0 = c.A0;
            c.V0 = c.V0 - c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, lhs_v0, rhs_v0);
            uint _old_v4;
            _old_v4 = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _old_v4);
            uint lhs_v1;
            uint rhs_v1;
            lhs_v1 = c.V0;
            rhs_v1 = c.A0;
            c.V0 = lhs_v1 + rhs_v1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs_v1, rhs_v1);
            uint _old_v8;
            _old_v8 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _old_v8);
            uint lhs_v2;
            uint rhs_v2;
            lhs_v2 = c.V0;
            rhs_v2 = c.A0;
            c.V0 = c.V0 - c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, lhs_v2, rhs_v2);
            uint _old_v12;
            _old_v12 = c.V0;
            c.V1 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 5, c.V1, _old_v12);
            uint lhs_v3;
            uint rhs_v3;
            lhs_v3 = c.V1;
            rhs_v3 = c.V0;
            c.V1 = lhs_v3 - rhs_v3;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs_v3, rhs_v3);
            uint _old_v16;
            _old_v16 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 0x10, c.V1, _old_v16);
            uint _old_v318;
            _old_v318 = c.V1;
            // -256 is the only result below -255, and it becomes -255, so the negative branch
            // reads offsets 1..255 and never offset 0.
            c.V0 = (((int)c.V1 < -255) ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, -255, c.V0, _old_v318);
            if (c.V0 != 0)
            {
                c.V1 = 4294967041u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            // A non-negative index reads the byte at table base + index (0..255). (256 + byte) *
            // A1 is shifted right by 8, so A1 is scaled by a factor from 1 up to just under 2.
            if ((int)c.V1 >= 0)
            {
                // The table base comes from an upper constant plus a negative offset. It is built
                // the same way in both branches, so the two byte ranges sit in one 256-byte block.
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint _old_v369;
                _old_v369 = c.V0;
                c.V0 = c.V0 - 31820;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -31820, c.V0, _old_v369);
                uint lhs_v7;
                uint rhs_v7;
                lhs_v7 = c.V1;
                rhs_v7 = c.V0;
                c.V0 = lhs_v7 + rhs_v7;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs_v7, rhs_v7);
                uint tmp_v11;
                tmp_v11 = c.V0 + 0;
                c.V0 = M.ReadU8(tmp_v11);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint _old_v375;
                _old_v375 = c.V0;
                c.V0 = c.V0 + 256;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 256, c.V0, _old_v375);
                uint lhs_v8;
                uint rhs_v8;
                long mult_prod_v86;
                lhs_v8 = c.A1;
                rhs_v8 = c.V0;
                // Full signed 64-bit product as MULT gives. Only LO is used; with A1 a
                // power-of-two multiple of 4096 and a factor of at most 511, small shift counts
                // keep it within 32 bits.
                mult_prod_v86 = (long)((int)lhs_v8) * (long)((int)rhs_v8);
                c.LO = unchecked((uint)mult_prod_v86);
                c.HI = unchecked((uint)(mult_prod_v86 >> 32));
                if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, lhs_v8, rhs_v8, true);
                c.A2 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                uint _old_A26;
                _old_A26 = c.A2;
                // Dividing by 256 here (and by 512 in the other branch) turns the 256 + byte
                // factor back into a ratio.
                c.A1 = (uint)((int)c.A2 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 6, 8, c.A1, _old_A26);
            }
            else
            {
                // A negative index reads base + index + 256, so -1 uses offset 255 and -255 uses
                // offset 1. Shifting by 9 instead of 8 halves the result, scaling A1 by one half
                // up to just under 1.
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint _old_v368;
                _old_v368 = c.V0;
                c.V0 = c.V0 - 31820;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -31820, c.V0, _old_v368);
                uint lhs_v4;
                uint rhs_v4;
                lhs_v4 = c.V1;
                rhs_v4 = c.V0;
                c.V0 = lhs_v4 + rhs_v4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs_v4, rhs_v4);
                uint tmp_v05;
                tmp_v05 = c.V0 + 256;
                c.V0 = M.ReadU8(tmp_v05);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint _old_v371;
                _old_v371 = c.V0;
                c.V0 = c.V0 + 256;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 256, c.V0, _old_v371);
                uint lhs_v5;
                uint rhs_v5;
                long mult_prod_v82;
                lhs_v5 = c.A1;
                rhs_v5 = c.V0;
                mult_prod_v82 = (long)((int)lhs_v5) * (long)((int)rhs_v5);
                c.LO = unchecked((uint)mult_prod_v82);
                c.HI = unchecked((uint)(mult_prod_v82 >> 32));
                if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, lhs_v5, rhs_v5, true);
                c.A2 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                uint _old_A21;
                _old_A21 = c.A2;
                c.A1 = (uint)((int)c.A2 >> 9);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 6, 9, c.A1, _old_A21);
            }
            // The linear value is returned in V0, which iSNDcalcpitch_Orig stores at offset 94.
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            return;
        }
        /// <summary>Impl of hook slot 2340.</summary>
        [HookSlot(2340)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDcalcpitch(CpuContext c, IMemory m)
        {
            // Slot 2340 is read on every call, so a delegate set at any time replaces
            // iSNDcalcpitch_Orig from the next call on. It receives the same context and memory.
            Action<CpuContext, IMemory> _h2340 = __HookSlots[2340]; if (_h2340 != null) { _h2340(c, m); } else { iSNDcalcpitch_Orig(c, m); }
        }

        /// <summary>Translated from function <c>iSNDcalcpitch</c>.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDcalcpitch_Orig(CpuContext c, IMemory m)
        {
            var M = (PSMemory)m;
            // Reserves a 24-byte frame. RA and S0 are saved at SP+20 and SP+16 and restored before
            // SP is put back, because S0 is reused as the record pointer and the nested call
            // overwrites RA.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24);
            c.V1 = 2148859904u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint _old_A798;
            _old_A798 = c.A0;
            // Builds A0 * 100 without a multiply: 2a + a = 3a, 3a << 3 = 24a, 24a + a = 25a, then
            // 25a << 2 = 100a. This is the byte offset of record A0, so index 3 lands at offset
            // 300.
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, _old_A798);
            uint lhs_v23;
            uint rhs_v23;
            lhs_v23 = c.V0;
            rhs_v23 = c.A0;
            c.V0 = lhs_v23 + rhs_v23;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs_v23, rhs_v23);
            uint _old_V817;
            _old_V817 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _old_V817);
            uint lhs_v27;
            uint rhs_v27;
            lhs_v27 = c.V0;
            rhs_v27 = c.A0;
            c.V0 = lhs_v27 + rhs_v27;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs_v27, rhs_v27);
            uint tmp_v848;
            // The array base is read from a fixed word on every call. S0 is saved before it is
            // overwritten with base + 100 * index, and it points at that record for the rest of
            // the method.
            tmp_v848 = c.V1 - 29648;
            c.V1 = M.ReadU32(tmp_v848);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, tmp_v848, c.V1);
            uint _old_V827;
            _old_V827 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _old_V827);
            uint tmp_sp5;
            tmp_sp5 = c.SP + 20;
            M.WriteU32(tmp_sp5, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, tmp_sp5, c.RA);
            uint tmp_sp1;
            tmp_sp1 = c.SP + 16;
            M.WriteU32(tmp_sp1, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, tmp_sp1, c.S0);
            uint lhs_v33;
            uint rhs_v33;
            lhs_v33 = c.V1;
            rhs_v33 = c.V0;
            c.S0 = lhs_v33 + rhs_v33;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, lhs_v33, rhs_v33);
            uint tmp_v879;
            tmp_v879 = c.S0 + 94;
            // A zero halfword at +94 sends the method into the rebuild below. Any nonzero value is
            // reused unchanged, so the detune fields are not read again until +94 is cleared.
            c.V0 = M.ReadU16(tmp_v879);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, tmp_v879, c.V0);
            if (c.V0 == 0)
            {
                uint tmp_v387;
                tmp_v387 = c.S0 + 90;
                // Both reads sign-extend. A0 starts as the halfword at +92, and the halfword at
                // +90 both gates and scales the first term.
                c.V0 = (uint)(short)M.ReadU16(tmp_v387);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, tmp_v387, c.V0);
                uint tmp_s091;
                tmp_s091 = c.S0 + 92;
                c.A0 = (uint)(short)M.ReadU16(tmp_s091);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, tmp_s091, c.A0);
                if (c.V0 != 0)
                {
                    uint tmp_v391;
                    tmp_v391 = c.S0 + 76;
                    // If the word at +76 is nonzero, it is used as a byte-table address and the
                    // signed byte at +47 as an index into it. Otherwise the byte at +47 itself is
                    // the value.
                    c.V1 = M.ReadU32(tmp_v391);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, tmp_v391, c.V1);
                    if (c.V1 != 0)
                    {
                        uint tmp_v65;
                        tmp_v65 = c.S0 + 47;
                        c.V0 = (uint)(sbyte)M.ReadU8(tmp_v65);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint lhs_v35;
                        uint rhs_v35;
                        lhs_v35 = c.V1;
                        rhs_v35 = c.V0;
                        c.V0 = lhs_v35 + rhs_v35;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs_v35, rhs_v35);
                        uint tmp_v64;
                        tmp_v64 = c.V0 + 0;
                        c.V0 = (uint)(sbyte)M.ReadU8(tmp_v64);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    }
                    else
                    {
                        uint tmp_v68;
                        tmp_v68 = c.S0 + 47;
                        c.V0 = (uint)(sbyte)M.ReadU8(tmp_v68);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    }
                    uint tmp_v84;
                    tmp_v84 = c.S0 + 90;
                    c.V1 = (uint)(short)M.ReadU16(tmp_v84);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, tmp_v84, c.V1);
                    uint _old_v37;
                    _old_v37 = c.V0;
                    // Centres the byte on 64 before scaling: A0 += ((b - 64) * h90) >> 6. Example:
                    // b = 96 and h90 = 100 give (32 * 100) >> 6 = 50, and b = 64 adds nothing.
                    unchecked { c.V0 = c.V0 - 64; }
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -64, c.V0, _old_v37);
                    uint lhs_v38;
                    uint rhs_v38;
                    long mult_prod_v916;
                    lhs_v38 = c.V0;
                    rhs_v38 = c.V1;
                    mult_prod_v916 = (long)((int)lhs_v38) * (long)((int)rhs_v38);
                    c.LO = unchecked((uint)mult_prod_v916);
                    c.HI = unchecked((uint)(mult_prod_v916 >> 32));
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs_v38, rhs_v38, true);
                    c.A1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                    uint _old_V942;
                    _old_V942 = c.A1;
                    c.V0 = (uint)((int)c.A1 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 6, c.V0, _old_V942);
                    uint lhs_v43;
                    uint rhs_v43;
                    lhs_v43 = c.A0;
                    rhs_v43 = c.V0;
                    c.A0 = lhs_v43 + rhs_v43;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs_v43, rhs_v43);
                }
                uint tmp_v945;
                tmp_v945 = c.S0 + 84;
                // The second term uses the word at +84 as its table address, the byte at +59 read
                // unsigned as the index, and the signed halfword at +88 as the scale. It is
                // skipped entirely when +84 is zero, with no direct-byte fallback.
                c.V1 = M.ReadU32(tmp_v945);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, tmp_v945, c.V1);
                if (c.V1 != 0)
                {
                    uint tmp_v947;
                    tmp_v947 = c.S0 + 59;
                    c.V0 = M.ReadU8(tmp_v947);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint lhs_v49;
                    uint rhs_v49;
                    lhs_v49 = c.V1;
                    rhs_v49 = c.V0;
                    c.V0 = lhs_v49 + rhs_v49;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs_v49, rhs_v49);
                    uint tmp_v951;
                    tmp_v951 = c.V0 + 0;
                    c.V0 = (uint)(sbyte)M.ReadU8(tmp_v951);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint tmp_v953;
                    tmp_v953 = c.S0 + 88;
                    c.V1 = (uint)(short)M.ReadU16(tmp_v953);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, tmp_v953, c.V1);
                    uint _old_v57;
                    _old_v57 = c.V0;
                    unchecked { c.V0 = c.V0 - 64; }
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -64, c.V0, _old_v57);
                    uint lhs_v51;
                    uint rhs_v51;
                    long mult_prod_v1159;
                    lhs_v51 = c.V0;
                    rhs_v51 = c.V1;
                    mult_prod_v1159 = (long)((int)lhs_v51) * (long)((int)rhs_v51);
                    c.LO = unchecked((uint)mult_prod_v1159);
                    c.HI = unchecked((uint)(mult_prod_v1159 >> 32));
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs_v51, rhs_v51, true);
                    c.A1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                    uint _old_V961;
                    _old_V961 = c.A1;
                    c.V0 = (uint)((int)c.A1 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 6, c.V0, _old_V961);
                    uint lhs_v56;
                    uint rhs_v56;
                    lhs_v56 = c.A0;
                    rhs_v56 = c.V0;
                    c.A0 = lhs_v56 + rhs_v56;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs_v56, rhs_v56);
                }
                // RA is loaded with a constant return address before the call, as the
                // jump-and-link it stands for would set it.
                c.RA = 2148541496u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Takes the summed detune in A0 and returns the linear value in V0. Only its low
                // 16 bits are kept at +94.
                iSNDdetunetolinear(c, m);
                uint tmp_s094;
                tmp_s094 = c.S0 + 94;
                M.WriteU16(tmp_s094, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, tmp_s094, c.V0);
            }
            uint tmp_v703;
            tmp_v703 = c.S0 + 94;
            // Runs whether or not +94 was just rebuilt. Both halfwords are read zero-extended,
            // multiplied and shifted right by 12, so 4096 at +94 leaves +96 unchanged. Example:
            // 8192 and 1000 write 2000 at +98.
            c.V1 = M.ReadU16(tmp_v703);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, tmp_v703, c.V1);
            uint tmp_v699;
            tmp_v699 = c.S0 + 96;
            c.V0 = M.ReadU16(tmp_v699);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, tmp_v699, c.V0);
            uint lhs_v709;
            uint rhs_v709;
            long mult_prod_v1437;
            lhs_v709 = c.V1;
            rhs_v709 = c.V0;
            mult_prod_v1437 = (long)((int)lhs_v709) * (long)((int)rhs_v709);
            c.LO = unchecked((uint)mult_prod_v1437);
            c.HI = unchecked((uint)(mult_prod_v1437 >> 32));
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs_v709, rhs_v709, true);
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            uint _old_V1440;
            _old_V1440 = c.A1;
            c.V0 = (uint)((int)c.A1 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 12, c.V0, _old_V1440);
            uint tmp_s11;
            tmp_s11 = c.S0 + 98;
            M.WriteU16(tmp_s11, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, tmp_s11, c.V0);
            uint tmp_v755;
            tmp_v755 = c.SP + 20;
            // Restores RA and S0 from the frame before freeing it, so the caller gets its S0 back
            // unchanged.
            c.RA = M.ReadU32(tmp_v755);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, tmp_v755, c.RA);
            uint tmp_s04;
            tmp_s04 = c.SP + 16;
            c.S0 = M.ReadU32(tmp_s04);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, tmp_s04, c.S0);
            uint _old_SP5216;
            _old_SP5216 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _old_SP5216);
            return;
        }
        /// <summary>Impl of hook slot 2341.</summary>
        [HookSlot(2341)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102468(CpuContext c, IMemory m)
        {
            // Slot 2341 is looked up on each call; with no delegate installed, the translated body
            // runs.
            Action<CpuContext, IMemory> _h2341 = __HookSlots[2341]; if (_h2341 != null) { _h2341(c, m); } else { func_80102468_Orig(c, m); }
        }

        /// <summary>Translated from function <c>func_80102468</c> at 0x80102468.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102468_Orig(CpuContext c, IMemory m)
        {
            var M = (PSMemory)m;
            uint tmp_a096;
            tmp_a096 = c.A0 + 144;
            // Clears the 32-bit word at offset 144 of the structure A0 points to. Nothing else
            // changes, and no result is returned in V0.
            M.WriteU32(tmp_a096, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, tmp_a096, 0);
            return;
        }
        /// <summary>Impl of hook slot 2342.</summary>
        [HookSlot(2342)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDresettimbre(CpuContext c, IMemory m)
        {
            // Slot 2342 is read on each call; iSNDresettimbre_Orig runs only when no delegate is
            // set.
            Action<CpuContext, IMemory> _h2342 = __HookSlots[2342]; if (_h2342 != null) { _h2342(c, m); } else { iSNDresettimbre_Orig(c, m); }
        }
    }
}
