/*
 * Wraps calls to Device_ReadPad__FiUl and Device_VerifyType__Fi in three guest routines translated
 * from MIPS. Each public entry first hands the call to any hook registered in __HookSlots, and
 * otherwise runs its _Orig body, which works directly on CpuContext registers and guest memory.
 * Device_PSXPadMulti__FUl takes a mask in A0 and returns 255 or 0 in V0 after calling
 * Device_ReadPad__FiUl with selector 0, selector 4, or the selector stored at GP+0x1228, and it
 * may rewrite that word and the byte at GP+0x1240. Device_Analog__FUl decodes a packed A0,
 * validates an index, reads one table byte and scales it into 0..255 between two bounds, while
 * func_800BE8A0 returns 0. Every register and memory step is mirrored into PGXP tracking when
 * Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        //slot[0x531]
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(0x531)]
        public static void Device_PSXPadMulti__FUl(CpuContext c, IMemory m)
        {
            // A registered hook replaces the original body entirely, so the _Orig method runs only
            // when slot 0x531 is empty.
            var hook = __HookSlots[0x531];
            if (hook != null) { hook(c, m); return; }
            Device_PSXPadMulti__FUl_Orig(c, m);
        }
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Device_PSXPadMulti__FUl_Orig(CpuContext c, IMemory m)
        {
            // Each register step below is followed by a PgxpCpu call that uses MIPS register
            // numbers (1 = AT, 2 = V0, 3 = V1, 4 = A0, 5 = A1, 16 = S0, 17 = S1, 29 = SP, 31 =
            // RA), so PGXP tracking follows the same data flow.
            var memory = (PSMemory)m;
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V0 becomes the word at guest address 0x8011F384. A nonzero value selects the path
            // that queries only the selector stored at GP+0x1228.
            c.V0 = memory.ReadU32(c.V0 - 0xC7Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0xC7Cu, c.V0);
            uint previous = c.SP;
            // Opens a 24-byte frame holding S0 at +0x10 and RA at +0x14. The shared epilogue
            // restores both from these same offsets.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, previous);
            memory.WriteU32(c.SP + 0x10, (uint)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            // S0 keeps the caller's mask across the calls, because A0 is reused as the first
            // argument to each Device_ReadPad__FiUl call.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            memory.WriteU32(c.SP + 0x14, (uint)c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
            if (c.V0 != 0u)
            {
                // Passes the selector last stored at GP+0x1228 as the first argument and the mask
                // as the second. When this method writes that word, it stores 0 or 4.
                c.A0 = memory.ReadU32(c.GP + 0x1228u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x1228u, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                // RA is loaded with the guest return address, as a MIPS jal would do, before the
                // translated callee runs.
                c.RA = 0x800BE6ECu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Device_ReadPad__FiUl(c, m);
                // The callee's result collapses to a flag: any nonzero value becomes 255, and zero
                // stays 0.
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                c.V0 = 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == 0u)
                {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
            }
            else
            {
                // With the word at 0x8011F384 zero, selector 0 is tried first, and selector 4 is
                // tried only if selector 0 returns 0.
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x800BE70Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Device_ReadPad__FiUl(c, m);
                // Only the low 16 bits of the mask are compared against 8, so a mask of 0x10008
                // also counts as 8.
                c.V1 = c.S0 & 0xFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 16, (ushort)0xFFFF, c.V1, c.S0);
                if (c.V0 != 0u)
                {
                    c.V0 = 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // When the mask is 8 and selector 0 answered, GP+0x1228 is reset to 0 and the
                    // byte at GP+0x1240 is cleared, so later calls on the stored-selector path use
                    // selector 0.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 255u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU32(c.GP + 0x1228u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 0x1228u, 0u);
                        memory.WriteU8(c.GP + 0x1240u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 0x1240u, 0u);
                    }
                    else
                    {
                        c.V0 = 255u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The word at 0x8013E6D8 is compared as signed. A value of 2 or more goes
                    // straight to selector 4, while smaller values, including negatives, try
                    // selector 4 only if the word at 0x801144B0 equals 1.
                    c.V0 = memory.ReadU32(c.V0 - 0x1928u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1928u, c.V0);
                    previous = c.V0;
                    c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, previous);
                    bool readSecondPort = true;
                    if (c.V0 == 0u)
                    {
                        // This V0 value does not survive, because readSecondPort stays true and
                        // the Device_ReadPad__FiUl call below overwrites V0.
                        c.V0 = 0x80110000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x80110000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = memory.ReadU32(c.V0 + 0x44B0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x44B0u, c.V1);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        readSecondPort = c.V1 == c.V0;
                        // V0 is set to 0 here, so the method returns 0 when the word at 0x801144B0
                        // is not 1 and selector 4 is skipped.
                        c.V0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    }
                    if (readSecondPort)
                    {
                        c.A0 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        c.RA = 0x800BE764u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Device_ReadPad__FiUl(c, m);
                        c.V1 = c.S0 & 0xFFFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 16, (ushort)0xFFFF, c.V1, c.S0);
                        // Selector 4 answered. A mask of 8 records this by setting the byte at
                        // GP+0x1240 to 1 and storing 4 at GP+0x1228, and in every case the result
                        // is 255.
                        if (c.V0 != 0u)
                        {
                            c.V0 = 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0)
                            {
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                memory.WriteU8(c.GP + 0x1240u, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 0x1240u, c.V0);
                                c.V0 = 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                memory.WriteU32(c.GP + 0x1228u, (uint)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x1228u, c.V0);
                            }
                            else
                            {
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            c.V0 = 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            // Neither selector reported anything, so V0 returns 0.
                            c.V0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        }
                    }
                }
            }
            // Restores RA and S0 and pops the frame, leaving the 255 or 0 result in V0.
            c.RA = memory.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
            c.S0 = memory.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            previous = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, previous);
            return;
        }
        // slot[0x532]
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(0x532)]
        public static void Device_Analog__FUl(CpuContext c, IMemory m)
        {
            // Same dispatch as slot 0x531: a hook registered in slot 0x532 replaces the body.
            var hook = __HookSlots[0x532];
            if (hook != null) { hook(c, m); return; }
            Device_Analog__FUl_Orig(c, m);
        }
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Device_Analog__FUl_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint previous = c.SP;
            // A 32-byte frame saves S0 at +0x10, S1 at +0x14 and RA at +0x18, and the epilogue
            // reads them back from the same offsets.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, previous);
            memory.WriteU32(c.SP + 0x10, (uint)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            memory.WriteU32(c.SP + 0x14, (uint)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            // A0 is unpacked as follows: bits 20 and up form an index (S1), bits 16-17 a column,
            // bits 8-15 one bound, and bits 0-7 the other bound.
            c.S1 = c.S0 >> 20;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(17, 16, 20, c.S1, c.S0);
            memory.WriteU32(c.SP + 0x18, (uint)c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18, c.RA);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x800BE7C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Device_VerifyType__Fi receives the index. A zero result makes the method return 0
            // without reading the table.
            Device_VerifyType__Fi(c, m);
            // The shifted word is recomputed from S0 because A0 held the index for the call.
            c.A0 = c.S0 >> 16;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 16, 16, c.A0, c.S0);
            if (c.V0 != 0u)
            {
                previous = c.A0;
                c.A0 = c.A0 & 0x3u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)0x3, c.A0, previous);
                c.V1 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                previous = c.V1;
                c.V1 = c.V1 - 0x454u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-1108, c.V1, previous);
                // The table entry address is 0x8013FBAC + index*8 + column, so each index owns 8
                // bytes and columns 0..3 are reachable. For example, index 2 and column 1 give
                // 0x8013FBBD.
                c.V0 = c.S1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 3, c.V0, c.S1);
                previous = c.V0;
                c.V0 = c.V0 + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, previous, c.A0);
                previous = c.V0;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, previous, c.V1);
                // The raw byte is read unsigned as 0..255, and both bounds are also 0..255, so the
                // signed comparisons below act as plain unsigned ones.
                c.V1 = memory.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = c.S0 >> 8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 16, 8, c.V0, c.S0);
                // A1 takes bits 8-15 and A0 takes bits 0-7. Which of them acts as the low end
                // depends on their order.
                c.A1 = c.V0 & 0xFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, (ushort)0xFF, c.A1, c.V0);
                c.A0 = c.S0 & 0xFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 16, (ushort)0xFF, c.A0, c.S0);
                // When A1 < A0 the scale rises: a raw value below A1 gives 0, one above A0 gives
                // 255, and anything in between gives (raw - A1) * 255 / (A0 - A1).
                c.V0 = ((int)c.A1 < (int)c.A0) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, c.A1, c.A0);
                bool saturate = false;
                bool divide = false;
                if (c.V0 != 0u)
                {
                    // If raw is below A1, neither flag is set and the result is 0. The comparison
                    // computed next is never used on that path.
                    c.V0 = ((int)c.V1 < (int)c.A1) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, c.V1, c.A1);
                    if (c.V0 != 0u)
                    {
                        c.V0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, c.A0, c.V1);
                    }
                    else
                    {
                        c.V0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, c.A0, c.V1);
                        previous = c.V1;
                        c.V1 = c.V1 - c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, previous, c.A1);
                        if (c.V0 == 0u)
                        {
                            // Shifting left by 8 and subtracting the value once multiplies by 255.
                            // For example, A1 = 50, A0 = 200 and raw 125 give 75 * 255 = 19125,
                            // which divided by 150 yields 127.
                            c.V0 = c.V1 << 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 8, c.V0, c.V1);
                            previous = c.V0;
                            c.V0 = c.V0 - c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, previous, c.V1);
                            c.V1 = c.A0 - c.A1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 5, c.V1, c.A0, c.A1);
                            divide = true;
                        }
                        else
                        {
                            saturate = true;
                        }
                    }
                }
                else
                {
                    // Otherwise the scale falls: equal bounds always give 0, raw below A0 gives
                    // 255, raw above A1 gives 0, and anything between gives (A1 - raw) * 255 / (A1
                    // - A0).
                    c.V0 = ((int)c.V1 < (int)c.A1) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, c.V1, c.A1);
                    if (c.A1 == c.A0)
                    {
                        c.V0 = ((int)c.V1 < (int)c.A0) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, c.V1, c.A0);
                    }
                    else
                    {
                        c.V0 = ((int)c.V1 < (int)c.A0) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, c.V1, c.A0);
                        if (c.V0 != 0u)
                        {
                            c.V0 = ((int)c.A1 < (int)c.V1) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, c.A1, c.V1);
                            saturate = true;
                        }
                        else
                        {
                            c.V0 = ((int)c.A1 < (int)c.V1) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, c.A1, c.V1);
                            previous = c.V1;
                            c.V1 = c.A1 - c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 3, c.V1, c.A1, previous);
                            if (c.V0 == 0u)
                            {
                                // For example, A0 = 50, A1 = 200 and raw 125 give (200 - 125) *
                                // 255 = 19125, which divided by 150 yields 127, so a falling scale
                                // mirrors the rising one.
                                c.V0 = c.V1 << 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 8, c.V0, c.V1);
                                previous = c.V0;
                                c.V0 = c.V0 - c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, previous, c.V1);
                                c.V1 = c.A1 - c.A0;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 4, c.V1, c.A1, c.A0);
                                divide = true;
                            }
                        }
                    }
                }
                // At most one of saturate or divide is set. When neither is set, the result is 0.
                if (saturate)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                }
                else if (divide)
                {
                    // Emulates the MIPS signed div: LO receives the quotient and HI the remainder,
                    // the 0x80000000 / -1 case is pinned, and a zero divisor leaves both registers
                    // unchanged.
                    uint dividend = c.V0;
                    uint divisor = c.V1;
                    if (divisor != 0u)
                    {
                        if (dividend == 0x80000000u && divisor == uint.MaxValue)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)dividend / (int)divisor);
                            c.HI = (uint)((int)dividend % (int)divisor);
                        }
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, dividend, divisor, true);
                    // These break checks mirror the guest's divide guards. Here the divisor is A0
                    // - A1 or A1 - A0 with the bounds strictly apart, so it lies in 1..255 and the
                    // dividend is at most 65025, and neither break fires.
                    if (c.V1 == 0u) Bios.Break(c, m);
                    c.At = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    bool divisorIsMinusOne = c.V1 == c.At;
                    c.At = 0x80000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (divisorIsMinusOne && c.V0 == c.At) Bios.Break(c, m);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                }
                else
                {
                    c.V1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                }
                // The result returned in V0 is 0, 255 or the scaled quotient.
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            }
            else
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            // Restores RA, S1 and S0 from the frame, then pops the 32 bytes pushed by the
            // prologue.
            c.RA = memory.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18, c.RA);
            c.S1 = memory.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            c.S0 = memory.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            previous = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, previous);
            return;
        }
        // slot[0x533]
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(0x533)]
        public static void func_800BE8A0(CpuContext c, IMemory m)
        {
            // Hook dispatch for slot 0x533, handled the same way as the other entries.
            var hook = __HookSlots[0x533];
            if (hook != null) { hook(c, m); return; }
            func_800BE8A0_Orig(c, m);
        }
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800BE8A0_Orig(CpuContext c, IMemory m)
        {
            // Always returns 0 in V0 and touches neither memory nor the stack.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
    }
}
