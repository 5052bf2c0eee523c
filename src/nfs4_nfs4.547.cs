/*
 * Fills and links 40-byte records into a list, guided by a flag word at GP+3696 that
 * func_800B46D4_Orig sets. func_800B46D4_Orig turns a loaded word of 16, 32 or 64 into flag 11, 27
 * or 31, and any other value into 0. StampImage__Fii_Orig reads bits 2 and 4 of that flag: one
 * sets how the selector T5 is computed, the other whether the caller's A0 gives the first x. It
 * then writes five records into the buffer whose next-free pointer is stored at 528482304|4, and
 * links each one into the list slot chosen by A1. The public wrappers let a hook registered in
 * __HookSlots replace the body, and each register or memory step is reported to PgxpCpu when
 * Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
#pragma warning disable CS0219, CS0164
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // Function: StampImage__Fii
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void StampImage__Fii_Orig(CpuContext c, IMemory m)
        {
            // Writes five 40-byte records, one per 64-unit column, and links each at the head of
            // list slot A1. From the caller it takes A1 as the slot index and A0 as the first x,
            // though A0 is used only when flag bit 4 is set. On exit A3 is 320 past the starting
            // x.
            var ps = (PSMemory)m;
            // Flag set by func_800B46D4_Orig: 11 or 27 set bit 2 but not bit 4, 31 sets both bits,
            // and 0 sets neither.
            c.V0 = ps.ReadU32(c.GP + 3696);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3696, c.V0);
            { uint __rhs = c.V0; c.V0 = c.V0 & 2; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, __rhs); }
            // With bit 2 set, T5 is the loaded word; otherwise T5 = 1 - word, so a word of 1 gives
            // 0 and a word of 0 gives 1. The loop uses T5 only as a zero or non-zero test.
            if (c.V0 != 0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.T5 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
                c.T5 = ps.ReadU32(c.T5 - 5476);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T5 - 5476, c.T5);
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ps.ReadU32(c.V1 - 5476);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5476, c.V1);
                { uint __a = c.V0; uint __b = c.V1; c.T5 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(13, 2, 3, c.T5, __a, __b); }
            }
            c.V0 = ps.ReadU32(c.GP + 3696);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3696, c.V0);
            { uint __rhs = c.V0; c.V0 = c.V0 & 4; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, __rhs); }
            // With bit 4 set, the caller's A0 is kept as the first x; with it clear, x starts at
            // 0. Either way T0 counts the columns from 0.
            if (c.V0 != 0)
            {
                c.T0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
            }
            else
            {
                c.T0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            }
            // T3 is the address of the word that holds the next-free record pointer. T2 (low 24
            // bits) and T9 (top byte) split a word for linking.
            c.T3 = 528482304;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            { uint __rhs = c.T3; c.T3 = c.T3 | 4; if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, 4, c.T3, __rhs); }
            c.T2 = 16711680;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            { uint __rhs = c.T2; c.T2 = c.T2 | 65535; if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, 65535, c.T2, __rhs); }
            c.T9 = 4278190080;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
            // T8, T7, T6 and T4 are constants stored into every record. T1 starts at 320 and grows
            // by 64 per column.
            c.T8 = 64;
            if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
            c.T7 = 240;
            if (Pgxp.CpuTracking) PgxpCpu.Const(15, c.T7);
            c.T6 = 240;
            if (Pgxp.CpuTracking) PgxpCpu.Const(14, c.T6);
            c.T4 = 128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(12, c.T4);
            c.T1 = 320;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            c.A3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
            // Runs five times, for T0 = 0..4. A1 never changes, so every record joins the same
            // slot and the last one written ends up first.
            while (true)
            {
                // Interrupts are polled once per record.
                Interrupts.Poll(c, m);
                { uint __rhs = c.A1; c.A0 = c.A1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 2, c.A0, __rhs); }
                // A0 = the table base read from 528482304 plus A1*4, which is the slot word for
                // list A1.
                c.V0 = 528482304;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                // A2 is the record being filled, read from the next-free pointer.
                c.A2 = ps.ReadU32(c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T3, c.A2);
                { uint __a = c.A0; uint __b = c.V0; c.A0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __a, __b); }
                // Link step: the record's low 24 bits take the slot's old link, and the record
                // keeps its own top byte.
                c.V1 = ps.ReadU32(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
                c.V0 = ps.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                { uint __a = c.V1; uint __b = c.T9; c.V1 = __a & __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 25, c.V1, __a, __b); }
                { uint __a = c.V0; uint __b = c.T2; c.V0 = __a & __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, __a, __b); }
                { uint __a = c.V1; uint __b = c.V0; c.V1 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, __a, __b); }
                ps.WriteU32(c.A2, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2, c.V1);
                // The slot is read again after the record is written. Its low 24 bits then get the
                // record's address, and the slot keeps its own top byte.
                c.V1 = ps.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                { uint __src = c.A2; c.V0 = c.A2 + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 40, c.V0, __src); }
                // The next-free pointer moves on by 40 bytes. That is the header word plus the 9
                // words counted in the byte at offset 3.
                ps.WriteU32(c.T3, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T3, c.V0);
                { uint __a = c.A2; uint __b = c.T2; c.V0 = __a & __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 6, 10, c.V0, __a, __b); }
                { uint __a = c.V1; uint __b = c.T9; c.V1 = __a & __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 25, c.V1, __a, __b); }
                { uint __a = c.V1; uint __b = c.V0; c.V1 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, __a, __b); }
                c.V0 = 9;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                ps.WriteU8(c.A2 + 3, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 3, c.V0);
                c.V0 = 46;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU8(c.A2 + 7, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 7, c.V0);
                { uint __src = c.A3; c.V0 = c.A3 + 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 64, c.V0, __src); }
                // Four (x, y) halfword pairs go at offsets 8, 16, 24 and 32: (x,0), (x+64,0),
                // (x,240) and (x+64,240), with x = A3. Together they span 64 wide by 240 high.
                ps.WriteU16(c.A2 + 16, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 16, c.V0);
                ps.WriteU16(c.A2 + 32, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 32, c.V0);
                c.V0 = c.T0 << 6;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 6, c.V0, c.T0);
                // Byte pairs at offsets 12, 20, 28 and 36 are (0,0), (64,0), (0,240) and (64,240),
                // in the same corner order as the coordinate pairs.
                ps.WriteU8(c.A2 + 12, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 12, 0);
                ps.WriteU8(c.A2 + 13, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 13, 0);
                ps.WriteU8(c.A2 + 20, (byte)c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 20, c.T8);
                ps.WriteU8(c.A2 + 21, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 21, 0);
                ps.WriteU8(c.A2 + 28, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 28, 0);
                ps.WriteU8(c.A2 + 29, (byte)c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 29, c.T7);
                ps.WriteU8(c.A2 + 36, (byte)c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 36, c.T8);
                ps.WriteU8(c.A2 + 37, (byte)c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 37, c.T7);
                ps.WriteU16(c.A2 + 8, (ushort)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A2 + 8, c.A3);
                ps.WriteU16(c.A2 + 10, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A2 + 10, 0);
                ps.WriteU16(c.A2 + 18, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A2 + 18, 0);
                ps.WriteU16(c.A2 + 24, (ushort)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A2 + 24, c.A3);
                ps.WriteU16(c.A2 + 26, (ushort)c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.A2 + 26, c.T6);
                ps.WriteU16(c.A2 + 34, (ushort)c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.A2 + 34, c.T6);
                // Offsets 4, 5 and 6 all get 128.
                ps.WriteU8(c.A2 + 4, (byte)c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 4, c.T4);
                ps.WriteU8(c.A2 + 5, (byte)c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 5, c.T4);
                ps.WriteU8(c.A2 + 6, (byte)c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 6, c.T4);
                // The halfword at offset 22 is 272 ORed with a column index. If T5 is non-zero,
                // the index is (T0*64 & 1023) >> 6, which gives 0..4. If T5 is zero, it is (T1 &
                // 1023) >> 6 with T1 = 320 + 64*T0, which gives 5..9. For example, at T0 = 2 the
                // value is 274 in the first case and 279 in the second.
                if (c.T5 != 0)
                {
                    { uint __rhs = c.V0; c.V0 = c.V0 & 1023; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1023, c.V0, __rhs); }
                }
                else
                {
                    { uint __rhs = c.T1; c.V0 = c.T1 & 1023; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 1023, c.V0, __rhs); }
                }
                { uint __rhs = c.V0; c.V0 = (uint)((int)c.V0 >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, __rhs); }
                { uint __rhs = c.V0; c.V0 = c.V0 | 272; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 272, c.V0, __rhs); }
                ps.WriteU16(c.A2 + 22, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 22, c.V0);
                { uint __rhs = c.T1; c.T1 = c.T1 + 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 64, c.T1, __rhs); }
                { uint __rhs = c.T0; c.T0 = c.T0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, __rhs); }
                { uint __rhs = c.T0; c.V0 = (uint)((int)c.T0 < 5 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, 5, c.V0, __rhs); }
                // The loop exits after the fifth record. Outside the loop A3 gets one more +64, so
                // it ends 320 past the starting x.
                if (c.V0 == 0) break;
                { uint __rhs = c.A3; c.A3 = c.A3 + 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 64, c.A3, __rhs); }
            }
            { uint __rhs = c.A3; c.A3 = c.A3 + 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 64, c.A3, __rhs); }
        }

        // Function: func_800B46D4
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1186)]
        public static void func_800B46D4(CpuContext c, IMemory m)
        {
            // A hook registered in slot 1186 replaces the whole body, including the flag update.
            // With no hook, func_800B46D4_Orig runs.
            var __hook = __HookSlots[1186];
            if (__hook != null) { __hook(c, m); return; }
            func_800B46D4_Orig(c, m);
        }

        /// <summary>
        /// Sets the flag at GP+3696 from the word at 2148597760+17628: 16 gives 11, 32 gives 27, 64
        /// gives 31, and any other value leaves the flag at 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800B46D4_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = ps.ReadU32(c.V0 + 17628);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17628, c.V1);
            c.V0 = 32;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The flag is cleared before the value is checked, so the early returns for unmatched
            // values leave it at 0.
            ps.WriteU32(c.GP + 3696, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3696, 0);
            // 32 is tested first. After that, values of 33 or more are compared with 64 and
            // smaller values with 16.
            if (c.V1 == c.V0)
            {
                { uint __rhs = c.V1; c.V0 = (uint)((int)c.V1 < 33 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 33, c.V0, __rhs); }
                c.V0 = 27;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                { uint __rhs = c.V1; c.V0 = (uint)((int)c.V1 < 33 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 33, c.V0, __rhs); }
                if (c.V0 == 0)
                {
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 64;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // A value of 33 or more other than 64 returns with the flag still 0. V0 holds
                    // 31 on exit even though nothing is stored.
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 31;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        return;
                    }
                    c.V0 = 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // A value below 33 other than 16 returns with the flag still 0. V0 holds 11 on
                    // exit.
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 11;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        return;
                    }
                    c.V0 = 11;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            // Only the three matched values reach this store.
            ps.WriteU32(c.GP + 3696, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3696, c.V0);
        }

        // Function: Render_InsertDepthOfField__Fv
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1187)]
        public static void Render_InsertDepthOfField__Fv(CpuContext c, IMemory m)
        {
            // Slot 1187 works the same way: a registered hook replaces
            // Render_InsertDepthOfField__Fv_Orig entirely.
            var __hook = __HookSlots[1187];
            if (__hook != null) { __hook(c, m); return; }
            Render_InsertDepthOfField__Fv_Orig(c, m);
        }
    }
}
