/*
 * Starts and stops opponent horn sounds and computes a level from opponent distances, as
 * translated MIPS routines. Each routine takes its arguments in CpuContext registers and reads and
 * writes emulated memory through PSMemory. Each one opens a MIPS stack frame, saving RA (and S0–S2
 * where the routine uses them) before it calls other translated routines. The horn start and stop
 * routines both work on voice channel idx + 37, so a horn started for an index is freed by passing
 * the same index. func_8007593C scans four 56-byte records from the table the horn routine indexes
 * and returns a value in V0 clamped to 0..128. The entry points tagged with HookSlot run an
 * installed hook from __HookSlots in place of their _Orig body.
 */
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled {
public static partial class nfs4_nfs4 {

        /*
         * Stack: 32
         * RA Offset: -8
         * A0 = int32_t idx
         * A1 = int32_t amboffset
         * A2 = int32_t default_pitch
         * A3 = int32_t total_pitch
         */
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioClc_SoundOpponentHorn__Fiiii_Orig(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            uint _t;

            // Opens a 32-byte frame. SP+16 and SP+20 hold the outgoing fifth and sixth arguments
            // for func_80078D88, and SP+24 keeps RA across that call.
            c.SP = c.SP - 32u;
            // Each CpuTracking call mirrors the operation just before it for the Pgxp tracker,
            // using MIPS register numbers (29 is SP) and the value just computed.
            if (CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32u);
            // idx and amboffset are copied to T0 and T1 because A0 and A1 are overwritten with the
            // outgoing arguments.
            c.T0 = c.A0;
            if (CpuTracking) PgxpCpu.Move(8, 4, c.T0);
            c.T1 = c.A1;
            if (CpuTracking) PgxpCpu.Move(9, 5, c.T1);
            _t = c.T0;
            // idx*8 - idx, then shifted left by 3, gives idx*56, the stride of the records at base
            // 0x80110000 - 2548; for idx 2 the offset is 112.
            c.V0 = c.T0 << 3;
            if (CpuTracking) PgxpCpu.Sll(2, 8, 3, c.V0, _t);
            _t = c.V0;
            uint _t1 = c.T0;
            c.V0 = _t - _t1;
            if (CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, _t, _t1);
            _t = c.V0;
            c.V0 = c.V0 << 3;
            if (CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _t);
            c.V1 = 2148597760u;
            if (CpuTracking) PgxpCpu.Lui(3, c.V1);
            _t = c.V1;
            c.V1 = c.V1 - 2548u;
            if (CpuTracking) PgxpCpu.Addi(3, 3, -2548, c.V1, _t);
            _t = c.V0;
            uint _t2 = c.V1;
            c.V0 = _t + _t2;
            if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t, _t2);
            // RA is saved before the call so it can be reloaded afterwards.
            _m.WriteU32(c.SP + 24u, c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            // Follows a pointer chain: the record's first word, then the word at +648 of what that
            // points to, then the first word there. The final value is compared with 48 and also
            // used as a byte-table index.
            c.V0 = _m.ReadU32(c.V0 + 0u);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.T2 = c.A2;
            if (CpuTracking) PgxpCpu.Move(10, 6, c.T2);
            c.V0 = _m.ReadU32(c.V0 + 648u);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 648u, c.V0);
            c.A2 = _m.ReadU32(c.V0 + 0u);
            if (CpuTracking) PgxpCpu.Lw(6, c.V0, c.A2);
            c.V0 = 48u;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            // The second argument is 11 when the loaded value equals 48, otherwise 10. The else
            // path writes 10 and then 11, so only the comparison decides the result.
            if (c.A2 != c.V0) {
                c.A1 = 10u;
                if (CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            else {
                c.A1 = 10u;
                if (CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A1 = 11u;
                if (CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            // A0 briefly holds the multiplier 0x6AFF5F81 for the fixed-point step below; it is
            // replaced by the channel number before the call.
            c.A0 = 1795096576u;
            if (CpuTracking) PgxpCpu.Lui(4, c.A0);
            _t = c.A0;
            c.A0 = c.A0 | 24449u;
            if (CpuTracking) PgxpCpu.Ori(4, 4, 24449, c.A0, _t);
            c.V0 = 4900u;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            _t = c.V0;
            uint _t3 = c.A3;
            // The fifth argument starts from 4900 - total_pitch, which is negative when
            // total_pitch is above 4900.
            c.V0 = _t - _t3;
            if (CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, _t, _t3);
            _t = c.V0;
            // (x<<7) - x multiplies that difference by 127.
            c.V1 = c.V0 << 7;
            if (CpuTracking) PgxpCpu.Sll(3, 2, 7, c.V1, _t);
            _t = c.V1;
            uint _t4 = c.V0;
            c.V1 = _t - _t4;
            if (CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _t, _t4);
            _t = c.V1;
            uint _t5 = c.A0;
            {
                // Forms the signed 64-bit product and splits it into LO and HI as MULT does; only
                // HI is read afterwards.
                long _prod = (long)(int)_t * (long)(int)_t5;
                c.LO = (uint)_prod;
                c.HI = (uint)(_prod >> 32);
            }
            if (CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, _t, _t5, true);
            c.V0 = 2148597760u;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            _t = c.V0;
            c.V0 = c.V0 - 2760u;
            if (CpuTracking) PgxpCpu.Addi(2, 2, -2760, c.V0, _t);
            // Adds the value from the pointer chain to base 0x80110000 - 2760 and reads one byte
            // there as the third argument.
            _t = c.A2;
            _t1 = c.V0;
            c.V0 = _t + _t1;
            if (CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, _t, _t1);
            _t = c.V1;
            // V1 becomes 0 or -1 from the sign of the multiplied value. Subtracting it from HI>>11
            // moves a negative result one step up, toward zero.
            c.V1 = (uint)((int)c.V1 >> 31);
            if (CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, _t);
            _t = c.T0;
            // The first argument is channel idx + 37, the same channel that
            // AudioClc_SilenceOpponentHorn__Fi frees.
            c.A0 = c.T0 + 37u;
            if (CpuTracking) PgxpCpu.Addi(4, 8, 37, c.A0, _t);
            c.A2 = _m.ReadU8(c.V0 + 0u);
            if (CpuTracking) PgxpCpu.Invalidate(6);
            c.A3 = c.T2;
            if (CpuTracking) PgxpCpu.Move(7, 10, c.A3);
            _m.WriteU32(c.SP + 20u, c.T1);
            if (CpuTracking) PgxpCpu.Sw(9, c.SP + 20u, c.T1);
            c.T3 = c.HI;
            if (CpuTracking) PgxpCpu.Mfhi(11, c.T3, c.HI);
            _t = c.T3;
            // HI>>11 shifts the product right by 43 bits in all. For total_pitch 0 the value
            // 622300 gives 127, and for total_pitch 4900 it gives 0.
            c.V0 = (uint)((int)c.T3 >> 11);
            if (CpuTracking) PgxpCpu.Sra(2, 11, 11, c.V0, _t);
            _t = c.V0;
            uint _t6 = c.V1;
            c.V0 = _t - _t6;
            if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _t, _t6);
            // The scaled value goes in stack slot 16 as the fifth argument; amboffset was placed
            // in slot 20 as the sixth.
            _m.WriteU32(c.SP + 16u, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            // RA is given a fixed return address before the direct call, as a MIPS jal would set
            // it, and the value saved at SP+24 is reloaded afterwards.
            c.RA = 2147965196u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80078D88(c, m);
            c.RA = _m.ReadU32(c.SP + 24u);
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            _t = c.SP;
            c.SP = c.SP + 32u;
            if (CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _t);
            return;
        }

        /*
         * Stack: 24
         * RA Offset: -8
         * A0 = int32_t idx
         */
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(486)]
        public static void AudioClc_SilenceOpponentHorn__Fi(CpuContext c, IMemory m) {
            // When slot 486 holds a hook, it runs instead of the body and nothing else here
            // executes.
            var __hook = __HookSlots[486];
            if (__hook != null) { __hook(c, m); return; }
            AudioClc_SilenceOpponentHorn__Fi_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioClc_SilenceOpponentHorn__Fi_Orig(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            uint _t;

            c.SP = c.SP - 24u;
            if (CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24u);
            _m.WriteU32(c.SP + 16u, c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            _t = c.A0;
            // Turns the opponent index into voice channel idx + 37, the channel the horn routine
            // plays on, and passes it on to freeVoiceChannel__Fi.
            c.A0 = c.A0 + 37u;
            if (CpuTracking) PgxpCpu.Addi(4, 4, 37, c.A0, _t);
            c.RA = 2147965228u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            freeVoiceChannel__Fi(c, m);
            c.RA = _m.ReadU32(c.SP + 16u);
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            _t = c.SP;
            c.SP = c.SP + 24u;
            if (CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _t);
            return;
        }

        /*
         * Stack: 32
         * RA Offset: -4
         * v0 = int32_t
         */
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(487)]
        public static void func_8007593C(CpuContext c, IMemory m) {
            // When slot 487 holds a hook, it runs instead of the body, and V0 is whatever that
            // hook leaves.
            var __hook = __HookSlots[487];
            if (__hook != null) { __hook(c, m); return; }
            func_8007593C_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007593C_Orig(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            uint _t;
            // Set when the result must be forced to 128, either by the flag check or by the clamp;
            // the shared exit then loads 128 into V0.
            bool capped;

            c.SP = c.SP - 32u;
            if (CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32u);
            c.V0 = 2148597760u;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A word at 0x80110000 + 17584 equal to 1 skips the scan entirely, and the routine
            // returns 128.
            c.V1 = _m.ReadU32(c.V0 + 17584u);
            if (CpuTracking) PgxpCpu.Lw(3, c.V0 + 17584u, c.V1);
            c.V0 = 1u;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            // RA and S0–S2 are saved because the loop keeps its state in S0–S2 across calls. S0 is
            // stored on both branches so the exit can always restore it.
            _m.WriteU32(c.SP + 28u, c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            _m.WriteU32(c.SP + 24u, c.S2);
            if (CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            _m.WriteU32(c.SP + 20u, c.S1);
            if (CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            if (c.V1 == c.V0) {
                _m.WriteU32(c.SP + 16u, c.S0);
                if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                capped = true;
            }
            else {
                _m.WriteU32(c.SP + 16u, c.S0);
                if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                // S0 starts at 0xC00000. S1 points at the first 56-byte record of the table the
                // horn routine indexes, and S2 counts up to four records.
                c.S0 = 12582912u;
                if (CpuTracking) PgxpCpu.Lui(16, c.S0);
                c.S2 = 0u;
                if (CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                c.V0 = 2148597760u;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                _t = c.V0;
                c.S1 = c.V0 - 2548u;
                if (CpuTracking) PgxpCpu.Addi(17, 2, -2548, c.S1, _t);
                while (true) {
                    // Poll is called on every pass, including the final one that exits the loop.
                    Poll(c, m);
                    _t = c.S2;
                    c.V0 = (uint)((int)c.S2 < 4 ? 1 : 0);
                    if (CpuTracking) PgxpCpu.Slti(2, 18, 4, c.V0, _t);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A1 = _m.ReadU32(c.S1 + 0u);
                    if (CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                    // A record whose first word is zero adds nothing to S0.
                    if (c.A1 == 0u) {
                        c.A0 = 2148597760u;
                        if (CpuTracking) PgxpCpu.Lui(4, c.A0);
                    }
                    else {
                        c.A0 = 2148597760u;
                        if (CpuTracking) PgxpCpu.Lui(4, c.A0);
                        _t = c.A0;
                        c.A0 = c.A0 - 2324u;
                        if (CpuTracking) PgxpCpu.Addi(4, 4, -2324, c.A0, _t);
                        _t = c.A1;
                        // AudioClc_CalcDistance receives the address 0x80110000 - 2324 and the
                        // record's pointer plus 160, and returns its result in V0.
                        c.A1 = c.A1 + 160u;
                        if (CpuTracking) PgxpCpu.Addi(5, 5, 160, c.A1, _t);
                        c.RA = 2147965344u;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        AudioClc_CalcDistance__FP17DRender_tCalcViewP8coorddef(c, m);
                        c.V1 = 8323072u;
                        if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                        _t = c.V1;
                        c.V1 = c.V1 | 65535u;
                        if (CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, _t);
                        c.A0 = c.V0;
                        if (CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        _t = c.V1;
                        // Results above 0x7FFFFF are skipped. Otherwise S0 gains result - 0x800000
                        // (0xFF800000 added with wraparound), so a smaller result lowers S0 more,
                        // by up to 0x800000 at zero.
                        c.V1 = (uint)((int)_t < (int)c.A0 ? 1 : 0);
                        if (CpuTracking) PgxpCpu.Slt(3, 3, 4, c.V1, _t, c.A0);
                        if (c.V1 != 0u) {
                            c.V0 = 4286578688u;
                            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else {
                            c.V0 = 4286578688u;
                            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                            _t = c.S0;
                            uint _t7 = c.V0;
                            c.V0 = _t + _t7;
                            if (CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, _t, _t7);
                            _t = c.V0;
                            uint _t8 = c.A0;
                            c.S0 = _t + _t8;
                            if (CpuTracking) PgxpCpu.Add(16, 2, 4, c.S0, _t, _t8);
                        }
                    }
                    _t = c.S1;
                    // Moves S1 to the next 56-byte record.
                    c.S1 = c.S1 + 56u;
                    if (CpuTracking) PgxpCpu.Addi(17, 17, 56, c.S1, _t);
                    _t = c.S2;
                    c.S2 = c.S2 + 1u;
                    if (CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, _t);
                }
                // Adds 65535 to a negative S0 so that the arithmetic shift by 16 rounds toward
                // zero instead of down.
                if ((int)c.S0 >= 0) {
                    c.V0 = c.S0;
                    if (CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                }
                else {
                    c.V0 = c.S0;
                    if (CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                    {
                        uint _a = 0, _b = 65535;
                        c.V0 = _a | _b;
                    }
                    if (CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, 0);
                    _t = c.S0;
                    uint _t9 = c.V0;
                    c.V0 = _t + _t9;
                    if (CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, _t, _t9);
                }
                _t = c.V0;
                // With no counted records, S0 stays 0xC00000, which gives 192 and is capped to
                // 128. One record at distance 0 leaves 0x400000, giving 64. Two such records make
                // S0 negative, giving 0.
                c.V1 = (uint)((int)c.V0 >> 16);
                if (CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, _t);
                {
                    int _a = (int)c.V1;
                    short _b = 129;
                    c.V0 = (uint)(_a < (int)_b ? 1 : 0);
                }
                if (CpuTracking) PgxpCpu.Slti(2, 3, 129, c.V0, c.V1);
                // Quotients of 129 or more are clamped to 128, so the sign test below only sees
                // values up to 128.
                if (c.V0 == 0u) {
                    c.V1 = 128u;
                    if (CpuTracking) PgxpCpu.Const(3, c.V1);
                }
                // A negative quotient returns 0. Otherwise the same quotient is recomputed, and
                // capped records whether it was 129 or more.
                if ((int)c.V1 < 0) {
                    c.V0 = 0u;
                    if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    capped = false;
                }
                else {
                    c.V0 = 0u;
                    if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    if ((int)c.S0 >= 0) {
                        c.V0 = c.S0;
                        if (CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                    }
                    else {
                        c.V0 = c.S0;
                        if (CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                        {
                            uint _a = 0, _b = 65535;
                            c.V0 = _a | _b;
                        }
                        if (CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, 0);
                        _t = c.S0;
                        uint _t10 = c.V0;
                        c.V0 = _t + _t10;
                        if (CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, _t, _t10);
                    }
                    _t = c.V0;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    if (CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, _t);
                    {
                        int _a = (int)c.V1;
                        short _b = 129;
                        c.V0 = (uint)(_a < (int)_b ? 1 : 0);
                    }
                    if (CpuTracking) PgxpCpu.Slti(2, 3, 129, c.V0, c.V1);
                    capped = c.V0 == 0u;
                    c.V0 = c.V1;
                    if (CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                }
            }
            // Both the flag path and the clamp exit here with V0 = 128, after one more Poll.
            if (capped) {
                Poll(c, m);
                c.V0 = 128u;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Restores RA and S0–S2 from the offsets where they were saved, then releases the
            // 32-byte frame.
            c.RA = _m.ReadU32(c.SP + 28u);
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = _m.ReadU32(c.SP + 24u);
            if (CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = _m.ReadU32(c.SP + 20u);
            if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = _m.ReadU32(c.SP + 16u);
            if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            _t = c.SP;
            c.SP = c.SP + 32u;
            if (CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _t);
            return;
        }

        /// <summary>
        /// Dispatches to the hook in slot 488 when one is installed, otherwise to
        /// func_80075A30_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(488)]
        public static void func_80075A30(CpuContext c, IMemory m) {
            var __hook = __HookSlots[488];
            if (__hook != null) { __hook(c, m); return; }
            func_80075A30_Orig(c, m);
        }
    }
}
