/*
 * Credits prize money to a tournament manager object whose address arrives in A0, working directly
 * on emulated CPU registers held in CpuContext and on PSMemory. Each routine saves the
 * callee-saved registers it uses in a stack frame carved from SP and restores them before
 * returning, so callers get S0–S3, RA and SP back unchanged. Prize amounts come back in V0 from
 * GetTournamentFinishPrize and GetTrackFinishPrize, and are added to running totals at offsets 580
 * and 576 of the object. When Pgxp.CpuTracking is on, each register or memory effect is mirrored
 * to PgxpCpu or invalidated there right after it happens. The public entry points check
 * __HookSlots first, so a registered hook replaces the _Orig body entirely.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Unhooked body: A0 must hold the manager object's address; results are reported only
        /// through memory and the registers restored at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTournFinishMoney__18tTournamentManager_Orig(CpuContext c, IMemory mem)
        {
            // The cast throws InvalidCastException if mem is any other IMemory implementation.
            PSMemory m = (PSMemory)mem;
            // Reserves a 40-byte frame; the saves below use offsets 16 to 35, and the epilogue
            // must pop the same 40 bytes.
            var oldSp = c.SP; c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, oldSp);
            m.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 24), c.S2);
            // S2 keeps the object pointer for the whole method because A0 is reused for a table
            // base and for call arguments.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
            m.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 32), c.RA);
            m.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 28), c.S3);
            m.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 20), c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16), c.S0);
            // V1 is an index taken from offset 4, and A0 is the base of a table found at offset
            // 24.
            c.V1 = m.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S2 + 4), c.V1);
            c.A0 = m.ReadU32(c.S2 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S2 + 24), c.A0);
            // These three steps compute V1*12 as (V1*2+V1)*4, the stride of 12-byte entries; for
            // example, index 3 gives byte offset 36.
            var _lhs_0 = c.V1; c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _lhs_0);
            var _lhs_1 = c.V0; var _rhs_2 = c.V1; c.V0 = _lhs_1 + _rhs_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _lhs_1, _rhs_2);
            var _lhs_3 = c.V0; c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _lhs_3);
            var _lhs_4 = c.A0; var _rhs_5 = c.V0; c.V0 = _lhs_4 + _rhs_5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _lhs_4, _rhs_5);
            // Byte 2 of the selected 12-byte entry, zero-extended; it is added to the word at
            // offset 8 to form a second index.
            c.V1 = (byte)m.ReadU8(c.V0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = m.ReadU32(c.S2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S2 + 8), c.V0);
            var _lhs_6 = c.V1; var _rhs_7 = c.V0; c.V1 = _lhs_6 + _rhs_7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _lhs_6, _rhs_7);
            // The shifts and adds multiply V1 by 84 (5V1, 20V1, 21V1, 84V1); with the +36 and the
            // table base this gives S3 = base + 84*V1 + 36, so V1 = 2 yields base + 204.
            var _lhs_8 = c.V1; c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _lhs_8);
            var _lhs_9 = c.V0; var _rhs_10 = c.V1; c.V0 = _lhs_9 + _rhs_10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _lhs_9, _rhs_10);
            var _lhs_11 = c.V0; c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _lhs_11);
            var _lhs_12 = c.V0; var _rhs_13 = c.V1; c.V0 = _lhs_12 + _rhs_13;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _lhs_12, _rhs_13);
            var _lhs_14 = c.V0; c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _lhs_14);
            var _oldVal_15 = c.V0; c.V0 = c.V0 + 36;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(36)), c.V0, _oldVal_15);
            // S3 points at a record the rest of the method keeps reading: its signed byte 0 and
            // its byte 5.
            var _lhs_16 = c.A0; var _rhs_17 = c.V0; c.S3 = _lhs_16 + _rhs_17;
            if (Pgxp.CpuTracking) PgxpCpu.Add(19, 4, 2, c.S3, _lhs_16, _rhs_17);
            // The signed byte at S3 selects an entry in the byte array at object offset 496; a
            // negative value indexes below that offset.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var _lhs_18 = c.S2; var _rhs_19 = c.V0; c.V0 = _lhs_18 + _rhs_19;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, _lhs_18, _rhs_19);
            c.V0 = (byte)m.ReadU8(c.V0 + 496);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // The array entry is copied to offset 560 before the loop may lower it.
            m.WriteU8(c.S2 + 560, unchecked((byte)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 560, c.V0);
            c.V0 = (byte)m.ReadU8(c.S3 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Byte 5 of the record chooses the path: a nonzero value pays one tournament prize and
            // jumps to the epilogue, while zero runs the six-position loop.
            if (c.V0 == 0)
            {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            }
            else
            {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                // A1 is the byte at offset 294 minus 1, used as the position argument for the
                // prize call; a stored 0 wraps to 0xFFFFFFFF.
                c.A1 = (byte)m.ReadU8(c.S2 + 294);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                var _oldVal_20 = c.A1; c.A1 = c.A1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-1)), c.A1, _oldVal_20);
                // RA is given a fixed return address before the call, as a jump-and-link would set
                // it.
                c.RA = 2147691712;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GetTournamentFinishPrize__18tTournamentManagers(c, m);
                // The prize in V0 is added to the 32-bit total at offset 580, and the sum wraps on
                // overflow.
                c.V1 = m.ReadU32(c.S2 + 580);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S2 + 580), c.V1);
                var _lhs_21 = c.V1; var _rhs_22 = c.V0; c.V1 = _lhs_21 + _rhs_22;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _lhs_21, _rhs_22);
                m.WriteU32(c.S2 + 580, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.S2 + 580), c.V1);
                goto L_00141168;
            }
            // S0 counts positions 0 to 5, and S1 holds its low byte for use as a byte offset and
            // in the signed comparison.
            c.S0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            var _oldVal_23 = c.S0; c.S1 = c.S0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 16, unchecked((ushort)(255)), c.S1, _oldVal_23);
        // Loop head; Interrupts.Poll runs once per pass, so interrupts are serviced during the six
        // iterations.
        L_001410E8:
            Interrupts.Poll(c, m);
            var _lhs_24 = c.S2; var _rhs_25 = c.S1; c.V0 = _lhs_24 + _rhs_25;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 17, c.V0, _lhs_24, _rhs_25);
            // A nonzero flag at offset 567+S1 skips payment for that position; only a zero flag
            // pays and updates.
            c.V0 = (byte)m.ReadU8(c.V0 + 567);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0)
            {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            }
            else
            {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                // The position is passed masked to 0–255 in A1, with the object in A0.
                var _oldVal_26 = c.S0; c.A1 = c.S0 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 16, unchecked((ushort)(255)), c.A1, _oldVal_26);
                c.RA = 2147691768;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GetTournamentFinishPrize__18tTournamentManagers(c, m);
                c.V1 = m.ReadU32(c.S2 + 580);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S2 + 580), c.V1);
                var _lhs_27 = c.V1; var _rhs_28 = c.V0; c.V1 = _lhs_27 + _rhs_28;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _lhs_27, _rhs_28);
                m.WriteU32(c.S2 + 580, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.S2 + 580), c.V1);
                // The signed index at S3 is read again from memory after the call, and then the
                // signed array entry at 496 is loaded.
                c.V0 = (uint)(sbyte)m.ReadU8(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var _lhs_29 = c.S2; var _rhs_30 = c.V0; c.V1 = _lhs_29 + _rhs_30;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 2, c.V1, _lhs_29, _rhs_30);
                c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + 496);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Signed compare: when S1 is below the stored entry, the entry is lowered to S0+1.
                // For example, entry 4 at S1 = 1 becomes 2, and later passes with S1 of 2 or more
                // leave it alone.
                var _lhs_36 = c.S1; var _rhs_37 = c.V0; c.V0 = (((int)_lhs_36 < (int)_rhs_37) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, _lhs_36, _rhs_37);
                if (c.V0 == 0)
                {
                    // V0 is computed on both branches but stored only when the compare succeeded.
                    c.V0 = c.S0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)(1)), c.V0, c.S0);
                }
                else
                {
                    c.V0 = c.S0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)(1)), c.V0, c.S0);
                    m.WriteU8(c.V1 + 496, unchecked((byte)(c.V0)));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 496, c.V0);
                }
            }
            // Advance and test: the loop continues while (S0 & 255) < 6 unsigned, so it runs
            // exactly six passes.
            var _oldVal_31 = c.S0; c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(1)), c.S0, _oldVal_31);
            var _oldVal_32 = c.S0; c.V0 = c.S0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(255)), c.V0, _oldVal_32);
            var _lhs_33 = c.V0; c.V0 = (((uint)c.V0 < 6) ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)((uint)(6)), c.V0, _lhs_33);
            if (c.V0 != 0)
            {
                var _oldVal_34 = c.S0; c.S1 = c.S0 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 16, unchecked((ushort)(255)), c.S1, _oldVal_34);
                goto L_001410E8;
            }
            // S1 is updated on exit as well, although it is restored from the stack right after.
            var _oldVal_35 = c.S0; c.S1 = c.S0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 16, unchecked((ushort)(255)), c.S1, _oldVal_35);
        // Shared epilogue for both paths: restores RA and S0–S3 from the frame and releases the 40
        // bytes.
        L_00141168:
            c.RA = m.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 32), c.RA);
            c.S3 = m.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 28), c.S3);
            c.S2 = m.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 24), c.S2);
            c.S1 = m.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 20), c.S1);
            c.S0 = m.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 16), c.S0);
            var _oldSp = c.SP; c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(40)), c.SP, _oldSp);
        }
        /// <summary>
        /// Hook slot 534 lets a registered delegate replace the unhooked body; with no delegate,
        /// the body below runs with the same c and m.
        /// </summary>
        [HookSlot(534)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTrackFinishMoney__18tTournamentManager(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[534];
            if (slot != null) slot(c, m);
            else UpdateTrackFinishMoney__18tTournamentManager_Orig(c, m);
        }
        /// <summary>
        /// Unhooked body: credits a track prize to the object in A0 only when a global word equals
        /// 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTrackFinishMoney__18tTournamentManager_Orig(CpuContext c, IMemory mem)
        {
            PSMemory m = (PSMemory)mem;
            var oldSp = c.SP; c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, oldSp);
            m.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16), c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            // A0 is set to a fixed global address plus 3592; its word at +128 is tested against 2,
            // and its halfword at +132 supplies the position.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var _oldVal_0 = c.V0; c.A0 = c.V0 + 3592;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(3592)), c.A0, _oldVal_0);
            m.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 20), c.RA);
            c.V1 = m.ReadU32(c.A0 + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.A0 + 128), c.V1);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                // The halfword is read zero-extended; after subtracting 1, a left shift then an
                // arithmetic right shift by 16 sign-extend the low 16 bits, so 3 becomes 2 and 0
                // becomes -1.
                c.A1 = m.ReadU16(c.A0 + 132);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (c.A0 + 132), c.A1);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                var _oldVal_1 = c.A1; c.A1 = c.A1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-1)), c.A1, _oldVal_1);
                var _oldVal_2 = c.A1; c.A1 = c.A1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, _oldVal_2);
                var _oldVal_3 = c.A1; c.A1 = unchecked((uint)((int)c.A1 >> 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, _oldVal_3);
                c.RA = 2147691932;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GetTrackFinishPrize__18tTournamentManagers(c, m);
                // The prize in V0 is added to the 32-bit total at offset 576, wrapping on
                // overflow.
                c.V1 = m.ReadU32(c.S0 + 576);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 576), c.V1);
                var _lhs_4 = c.V1; var _rhs_5 = c.V0; c.V1 = _lhs_4 + _rhs_5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _lhs_4, _rhs_5);
                m.WriteU32(c.S0 + 576, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.S0 + 576), c.V1);
            }
            // Restores RA and S0 and pops the 24-byte frame on both paths.
            c.RA = m.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 20), c.RA);
            c.S0 = m.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 16), c.S0);
            var _oldSp = c.SP; c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, _oldSp);
        }
        /// <summary>
        /// Hook slot 535: a registered delegate runs instead of the _Orig body, which otherwise
        /// receives the same context and memory.
        /// </summary>
        [HookSlot(535)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalcTrackFinishDamageBill__18tTournamentManagerbRlT2(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[535];
            if (slot != null) slot(c, m);
            else CalcTrackFinishDamageBill__18tTournamentManagerbRlT2_Orig(c, m);
        }
    }
}
