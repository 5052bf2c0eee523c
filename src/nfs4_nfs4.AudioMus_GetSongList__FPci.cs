/*
 * Builds a newly reserved list of the table entries that wildcard accepts against the caller's A0
 * value. The table is reached through the pointer stored at GP+472. A first pass counts the
 * matches, reservememadr then reserves a block sized for that count, and a second pass fills one
 * 64-byte record per match. The block's address is returned in V0. The public entry point goes
 * through a hook slot before falling back to the _Orig body, and every register or memory step is
 * mirrored to PgxpCpu while Pgxp.CpuTracking is on.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    

    public static partial class nfs4_nfs4
    {
        // BEGIN RecompOne: Forwarder Func
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(552)]
        public static void AudioMus_GetSongList__FPci(CpuContext c, IMemory m) { Action<CpuContext, IMemory> hook = __HookSlots[552]; if (hook != null) { hook(c, m); return; } AudioMus_GetSongList__FPci_Orig(c, m); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AudioMus_GetSongList__FPci_Orig(CpuContext c, IMemory m) { PSMemory raw = (PSMemory)(object)m; _ = raw;
        // END RecompOne



        c.V1 = raw.ReadU32(c.GP + 472U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 472U, c.V1);
        // Opens a 64-byte frame. RA and S0–S5 are saved at offsets 32–56 and reloaded at the
        // shared exit, and the words at SP+16 and SP+24 are used as call scratch.
        uint sp_before = c.SP;
        c.SP -= 64U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-64), c.SP, sp_before);
        raw.WriteU32(c.SP + 52U, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52U, c.S5);
        c.S5 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
        raw.WriteU32(c.SP + 40U, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40U, c.S2);
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        raw.WriteU32(c.SP + 36U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36U, c.S1);
        c.S1 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        raw.WriteU32(c.SP + 56U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56U, c.RA);
        raw.WriteU32(c.SP + 48U, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48U, c.S4);
        raw.WriteU32(c.SP + 44U, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44U, c.S3);
        raw.WriteU32(c.SP + 32U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32U, c.S0);
        // A null table pointer skips both passes and goes to the branch that reserves only an
        // 8-byte empty header.
        if (c.V1 == 0U) goto L_004E6D98;
        c.V0 = raw.ReadU32(c.V1 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4U, c.V0);
        {
            // The count at table+4 is compared as signed, so a zero or negative count skips the
            // counting loop and leaves S1 at 0.
            uint lhs = c.S1; uint rhs = c.V0; c.V0 = (int)lhs < (int)rhs ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
        }
        c.S0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
        if (c.V0 == 0U) goto L_004E6C40;
        c.A1 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    // Counting pass: S0 walks from 0 up to the count, and S1 counts the entries for which wildcard
    // returns nonzero.
    L_004E6B94:
        Interrupts.Poll(c, m);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
        // SP+16 is the fifth-argument stack slot; this pass passes 0 there.
        raw.WriteU32(c.SP + 16U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
        // locatebigentry receives the word at table+136, the current index in A2, and 0 in A3, and
        // its V0 result goes straight to wildcard.
        c.A0 = raw.ReadU32(c.V1 + 136U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 136U, c.A0);
        c.A3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
        c.RA = 2147988084U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        locatebigentry(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
        c.RA = 2147988096U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        wildcard(c, m);
        if (c.V0 == 0U) goto L_004E6BE4;
        {
            uint old = c.S1; c.S1 += 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, old);
        }
    L_004E6BE4:
        c.V1 = raw.ReadU32(c.GP + 472U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 472U, c.V1);
        c.V0 = raw.ReadU32(c.V1 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4U, c.V0);
        {
            uint old = c.S0; c.S0 += 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, old);
        }
        {
            uint lhs = c.S0; uint rhs = c.V0; c.V0 = (int)lhs < (int)rhs ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs);
        }
        if (c.V0 == 0U) goto L_004E6C04;
        c.A1 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        goto L_004E6B94;
    L_004E6C04:
        c.A1 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    L_004E6C40:
        c.A0 = 2147811328U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        {
            uint old = c.A0; c.A0 += 24404U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)24404, c.A0, old);
        }
        // Size is (matches << 6) | 8, an 8-byte header plus 64 bytes per match; the low six bits
        // are zero, so the OR adds 8 (3 matches give 200 bytes, none gives 8).
        c.A1 = c.S1 << 6;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 6, c.A1, c.S1);
        {
            uint old = c.A1; c.A1 |= 8U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)8, c.A1, old);
        }
        c.A2 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
        c.RA = 2147988160U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        reservememadr(c, m);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        // S4 points at the first word of the current record (block+8) and S3 at that record's
        // offset 28 (block+36); both move 64 bytes only when a record is written.
        c.S4 = c.S1 + 8U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 17, (short)8, c.S4, c.S1);
        c.S2 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        c.S3 = c.S1 + 36U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 17, (short)36, c.S3, c.S1);
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Header word 0 is the record count, starting at 0, and word 4 stays -1 unless a matching
        // entry equals the word at table+40.
        raw.WriteU32(c.S1, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0U);
        raw.WriteU32(c.S1 + 4U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4U, c.V0);
    // Fill pass: S2 walks every table index again. Only matching entries are written, and leaving
    // the loop jumps straight to the exit with the block still in S1.
    L_004E6CF8:
        Interrupts.Poll(c, m);
        c.V1 = raw.ReadU32(c.GP + 472U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 472U, c.V1);
        c.V0 = raw.ReadU32(c.V1 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4U, c.V0);
        {
            uint lhs = c.S2; uint rhs = c.V0; c.V0 = (int)lhs < (int)rhs ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, lhs, rhs);
        }
        c.A1 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        if (c.V0 == 0U) goto L_004E6DF0;
        c.A2 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
        uint sp_local = c.SP;
        // This time the fifth argument points at the local word SP+24, which is read back after
        // the record is set up.
        c.V0 = c.SP + 24U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)24, c.V0, sp_local);
        raw.WriteU32(c.SP + 16U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
        c.A0 = raw.ReadU32(c.V1 + 136U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 136U, c.A0);
        c.A3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
        c.RA = 2147988240U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        locatebigentry(c, m);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
        c.RA = 2147988256U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        wildcard(c, m);
        // A0 is loaded before the branch so that, on a match, AudioMus_SetEntry gets the current
        // record's address.
        c.A0 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
        if (c.V0 == 0U) goto L_004E6D90;
        // Record word 0 holds the pointer returned by locatebigentry.
        raw.WriteU32(c.S4, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S4, c.S0);
        c.RA = 2147988272U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioMus_SetEntry__FP19AudioMus_tSongEntry(c, m);
        c.A0 = 2181562368U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V1 = raw.ReadU32(c.SP + 24U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 24U, c.V1);
        {
            uint old = c.A0; c.A0 |= 8323U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)8323, c.A0, old);
        }
        // Computes (SP+24 word × 10) / 252 truncated toward zero. The multiply by 0x82082083,
        // adding the dividend to HI, shifting right 7 and subtracting the sign bit form a signed
        // divide. Example: 100 × 10 = 1000, HI = -492, and (-492 + 1000) >> 7 = 3.
        uint v1_old = c.V1; c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v1_old);
        {
            uint lhs = c.V0; uint rhs = c.V1; c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        }
        uint v0_shift_old = c.V0; c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, v0_shift_old);
        {
            uint lhs = c.V0; uint rhs = c.A0; long product = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)(product); c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, lhs, rhs, true);
        }
        // Record offset 28 gets the table index, which may differ from the record's position in
        // the list, and offset 24 gets the quotient.
        raw.WriteU32(c.S3, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S3, c.S2);
        c.A0 = raw.ReadU32(c.GP + 472U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 472U, c.A0);
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        {
            uint lhs = c.T0; uint rhs = c.V0; c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 8, 2, c.V1, lhs, rhs);
        }
        uint v1_shift_old = c.V1; c.V1 = (uint)((int)c.V1 >> 7);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 7, c.V1, v1_shift_old);
        uint v0_sign_old = c.V0; c.V0 = (uint)((int)c.V0 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, v0_sign_old);
        {
            uint lhs = c.V1; uint rhs = c.V0; c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
        }
        raw.WriteU32(c.S3 - 4U, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 - 4U, c.V1);
        // When the located entry equals the word at table+40, header word 4 is set to this table
        // index. If several match, the last one's index stays.
        c.V0 = raw.ReadU32(c.A0 + 40U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 40U, c.V0);
        if (c.S0 != c.V0) goto L_004E6D60;
        raw.WriteU32(c.S1 + 4U, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1 + 4U, c.S2);
    L_004E6D60:
        {
            // Both record cursors move to the next 64-byte slot and header word 0 is incremented,
            // so the count equals the records written.
            uint old = c.S3; c.S3 += 64U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)64, c.S3, old);
        }
        c.V0 = raw.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        {
            uint old = c.S4; c.S4 += 64U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)64, c.S4, old);
        }
        {
            uint old = c.V0; c.V0 += 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, old);
        }
        raw.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
    // The table index advances for every entry, matched or not.
    L_004E6D90:
        {
            uint old = c.S2; c.S2 += 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, old);
        }
        goto L_004E6CF8;
    L_004E6D98:
        c.A0 = 2147811328U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        {
            uint old = c.A0; c.A0 += 24404U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)24404, c.A0, old);
        }
        c.A1 = 8U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
        c.RA = 2147988400U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        reservememadr(c, m);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        raw.WriteU32(c.S1, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0U);
        raw.WriteU32(c.S1 + 4U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4U, c.V0);
    L_004E6DF0:
        c.V0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        c.RA = raw.ReadU32(c.SP + 56U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56U, c.RA);
        c.S5 = raw.ReadU32(c.SP + 52U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52U, c.S5);
        c.S4 = raw.ReadU32(c.SP + 48U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48U, c.S4);
        c.S3 = raw.ReadU32(c.SP + 44U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44U, c.S3);
        c.S2 = raw.ReadU32(c.SP + 40U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40U, c.S2);
        c.S1 = raw.ReadU32(c.SP + 36U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36U, c.S1);
        c.S0 = raw.ReadU32(c.SP + 32U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32U, c.S0);
        uint sp_frame = c.SP;
        c.SP += 64U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, sp_frame);
        return;
        }

        /// <summary>
        /// Same forwarding through slot 553: a hook installed there runs in place of the default
        /// path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(553)]
        public static void AudioMus_InitGlobals__Fv(CpuContext c, IMemory m) { Action<CpuContext, IMemory> hook = __HookSlots[553]; if (hook != null) { hook(c, m); return; } AudioMus_InitGlobals__Fv_Orig(c, m); }
    }
}
