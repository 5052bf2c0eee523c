/*
 * Recompiled MIPS routines that take a fixed-point angle in A0 and produce values from the csincos
 * and intsincos helpers. Each routine runs on the CpuContext registers and on emulated memory, and
 * uses the stack frame the way the original program did. When Pgxp.CpuTracking is on, every
 * register change is mirrored to PgxpCpu, using MIPS register numbers (29 is SP, 31 is RA, 2 and 3
 * are V0 and V1, 4 to 7 are A0 to A3, 16 to 18 are S0 to S2). The public ccos and csin entry
 * points first check a hook slot, so a registered delegate can replace the body. ccos_Orig folds
 * the angle into one quarter turn before calling csincos. fixedsincos_Orig calls intsincos for a
 * coarse result, then adds a linear correction for the low six bits.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Entry point for slot 2076: a delegate registered there fully replaces ccos_Orig, and the
        /// body is not run afterward.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2076)]
        public static void ccos(CpuContext c, IMemory m)
        {
            var dispatch = __HookSlots[2076];
            if (dispatch != null)
            {
                dispatch(c, m);
                return;
            }

            // Default: run the original body.
            ccos_Orig(c, m);
        }

        /// <summary>
        /// Reduces A0 to a quarter-turn argument, calls csincos with output slots at SP+16 and
        /// SP+20, and returns the SP+20 word in V0. It negates that word in the second and third
        /// quarters, so the sign pattern over the four quarters is +, -, -, +.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ccos_Orig(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            uint prev = c.SP;
            // The 32-byte frame holds the two csincos output words at SP+16 and SP+20, and the
            // caller's RA at SP+24.
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -32, c.SP, prev);
            }
            c.V1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 4, c.V1);
            }
            // Negative inputs are replaced by their negation, so x and -x give the same result.
            if ((int)(c.V1) >= 0)
            {
                // RA is saved on both branches because the csincos calls below overwrite RA. It is
                // reloaded from SP+24 before the frame is freed.
                mm.WriteU32(c.SP + 24, c.RA);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, c.SP + 24, c.RA);
                }
            }
            else
            {
                mm.WriteU32(c.SP + 24, c.RA);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, c.SP + 24, c.RA);
                }
                prev = c.V1;
                c.V1 = 0 - c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 0, 3, c.V1, 0u, prev);
                }
            }
            // After the negation, V1 can only still be negative for 0x80000000, whose negation
            // wraps. For that value the +4095 bias makes the arithmetic shift round toward zero,
            // so the remainder works out to 0.
            if ((int)(c.V1) >= 0)
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 3, c.V0);
                }
            }
            else
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 3, c.V0);
                }
                c.V0 = c.V1 + 4095;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 3, 4095, c.V0, c.V1);
                }
            }
            // Clearing the low 12 bits and subtracting leaves V1 in 0..4095. For example, 5000
            // minus 4096 gives 904, and an input of -5000 gives the same 904.
            prev = c.V0;
            c.V0 = (uint)((int)(c.V0) >> 12);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 12, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = c.V0 << 12;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 12, c.V0, prev);
            }
            prev = c.V1;
            c.V1 = c.V1 - c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
            }
            // First quarter (0..1023): the remainder goes to csincos unchanged, and the result is
            // not negated.
            c.V0 = (c.V1 < 1024) ? (1U) : (0U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 3, 1024, c.V0, c.V1);
            }
            if (c.V0 != 0)
            {
                c.A0 = c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 3, c.A0);
                }
                c.A1 = c.SP + 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
                }
                c.A2 = c.SP + 20;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, 20, c.A2, c.SP);
                }
                // RA is set to the return address in the original program, matching what the MIPS
                // jal would have stored there.
                c.RA = 0x800F40C8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                csincos(c, m);
                // Only the word csincos wrote through A2 (SP+20) becomes the result. The SP+16
                // word is ignored here.
                c.V0 = mm.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.SP + 20, c.V0);
                }
            }
            else
            {
                c.A0 = c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 3, c.A0);
                }
                // This unsigned test is true only for 1024..2047. Because values below 1024 have
                // already branched off, the subtraction cannot wrap into a small number.
                c.V0 = c.V1 - 1024;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 3, -1024, c.V0, c.V1);
                }
                prev = c.V0;
                c.V0 = (c.V0 < 1024) ? (1U) : (0U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, 1024, c.V0, prev);
                }
                bool negate;
                if (c.V0 != 0)
                {
                    // Second quarter: the angle is mirrored as 2047 - V1. For example, 1500
                    // becomes 547.
                    c.A0 = 2047;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                    prev = c.A0;
                    c.A0 = c.A0 - c.V1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(4, 4, 3, c.A0, prev, c.V1);
                    }
                    negate = true;
                }
                else
                {
                    c.A0 = 2047;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                    // Third quarter: the angle is shifted down by 2048 without mirroring. For
                    // example, 2500 becomes 452, and the test below confirms it is under 1024.
                    c.A0 = c.V1 - 2048;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 3, -2048, c.A0, c.V1);
                    }
                    c.V0 = (c.A0 < 1024) ? (1U) : (0U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltiu(2, 4, 1024, c.V0, c.A0);
                    }
                    negate = c.V0 != 0;
                }
                // Reached for both the second and the third quarter. Both call csincos and negate
                // the SP+20 word.
                if (negate)
                {
                    c.A1 = c.SP + 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
                    }
                    c.A2 = c.SP + 20;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(6, 29, 20, c.A2, c.SP);
                    }
                    c.RA = 0x800F4108;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    csincos(c, m);
                    c.V0 = mm.ReadU32(c.SP + 20);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.SP + 20, c.V0);
                    }
                    prev = c.V0;
                    // Two's-complement negation of the loaded word.
                    c.V0 = 0 - c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev);
                    }
                }
                else
                {
                    // Fourth quarter: V1 - 3072 is under 1024 for 3072..4095. For example, 3500
                    // gives 428.
                    c.V0 = c.V1 - 3072;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 3, -3072, c.V0, c.V1);
                    }
                    prev = c.V0;
                    c.V0 = (c.V0 < 1024) ? (1U) : (0U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltiu(2, 2, 1024, c.V0, prev);
                    }
                    if (c.V0 == 0)
                    {
                        // When the range check fails, csincos is not called, and V0 keeps the 0
                        // left by the comparison.
                        c.A0 = 4095;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(4, c.A0);
                        }
                    }
                    else
                    {
                        c.A0 = 4095;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(4, c.A0);
                        }
                        prev = c.A0;
                        // Mirrored as 4095 - V1 with no negation. For example, 3500 becomes 595.
                        c.A0 = c.A0 - c.V1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(4, 4, 3, c.A0, prev, c.V1);
                        }
                        c.A1 = c.SP + 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
                        }
                        c.A2 = c.SP + 20;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(6, 29, 20, c.A2, c.SP);
                        }
                        c.RA = 0x800F4134;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        csincos(c, m);
                        c.V0 = mm.ReadU32(c.SP + 20);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.SP + 20, c.V0);
                        }
                    }
                }
            }
            // Restores the caller's RA and frees the frame, so SP is back to its value on entry.
            c.RA = mm.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 24, c.RA);
            }
            prev = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 32, c.SP, prev);
            }
        }

        /// <summary>
        /// Entry point for slot 2077: a registered delegate replaces csin_Orig, and otherwise the
        /// body runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2077)]
        public static void csin(CpuContext c, IMemory m)
        {
            var dispatch = __HookSlots[2077];
            if (dispatch != null)
            {
                dispatch(c, m);
                return;
            }

            // Default: run the original body.
            csin_Orig(c, m);
        }
        /// <summary>
        /// Splits the angle in A0 into A0 &gt;&gt; 6 and A0 &amp; 63, and calls intsincos on the
        /// coarse part with outputs a = [SP+16] and b = [SP+20]. It then writes a +
        /// (((b&gt;&gt;2)*d)&gt;&gt;21) to the address in A1, and b - (((a&gt;&gt;2)*d)&gt;&gt;21)
        /// to the address in A2. Here d is the fine part scaled by 411774 &gt;&gt; 9.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void fixedsincos_Orig(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            uint prev = c.SP;
            c.SP = c.SP - 40;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -40, c.SP, prev);
            }
            // S0 to S2 hold the angle and both output pointers across the intsincos call. Their
            // old values are saved at SP+24..32 and restored at the end, so the caller sees them
            // unchanged.
            mm.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 24, c.S0);
            }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }
            mm.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 28, c.S1);
            }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 5, c.S1);
            }
            mm.WriteU32(c.SP + 32, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 32, c.S2);
            }
            c.S2 = c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 6, c.S2);
            }
            // The arithmetic shift rounds toward minus infinity, so coarse*64 + (angle & 63)
            // always equals the angle. For example, -1 gives -1 and 63, and 1000 gives 15 and 40.
            c.A0 = (uint)((int)(c.S0) >> 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 16, 6, c.A0, c.S0);
            }
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
            }
            mm.WriteU32(c.SP + 36, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 36, c.RA);
            }
            c.A2 = c.SP + 20;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 29, 20, c.A2, c.SP);
            }
            c.RA = 0x800F3FFC;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // intsincos writes its two results into the frame words at SP+16 and SP+20, which are
            // read back below.
            intsincos(c, m);
            prev = c.S0;
            c.S0 = c.S0 & 63U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(16, 16, 63, c.S0, prev);
            }
            // This shift-and-add chain computes frac*411774. The steps are 3, 195, 6240, 6239,
            // 205887 and 411774 times frac.
            c.V0 = c.S0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 16, 1, c.V0, c.S0);
            }
            prev = c.V0;
            c.V0 = c.V0 + c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 16, c.V0, prev, c.S0);
            }
            c.V1 = c.V0 << 6;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 2, 6, c.V1, c.V0);
            }
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            }
            prev = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 5, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = c.V0 - c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 16, c.V0, prev, c.S0);
            }
            c.V1 = c.V0 << 5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 2, 5, c.V1, c.V0);
            }
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            }
            prev = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 1, c.V0, prev);
            }
            c.V1 = mm.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.SP + 20, c.V1);
            }
            prev = c.V0;
            // The arithmetic shift by 9 gives d. For frac 40, 16470960 >> 9 = 32169. For frac 63,
            // d = 50667.
            c.V0 = (uint)((int)(c.V0) >> 9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 9, c.V0, prev);
            }
            prev = c.V1;
            // b is pre-shifted right by 2 before the multiply, which keeps its magnitude smaller.
            c.V1 = (uint)((int)(c.V1) >> 2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 2, c.V1, prev);
            }
            {
                // The full signed 64-bit product is split into LO and HI, as MIPS mult does. Only
                // LO is used below, so just the low 32 bits of the product matter.
                long _q15_16 = (long)(int)((int)(c.V1)) * (long)(int)((int)(c.V0));
                c.LO = (uint)_q15_16;
                c.HI = (uint)(_q15_16 >> 32);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
            }
            c.V1 = mm.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.SP + 16, c.V1);
            }
            c.A3 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(7, c.A3, c.LO);
            }
            // The arithmetic shift right by 21 scales the correction term down before it is added
            // to a.
            c.A0 = (uint)((int)(c.A3) >> 21);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 7, 21, c.A0, c.A3);
            }
            prev = c.V1;
            c.V1 = c.V1 + c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 4, c.V1, prev, c.A0);
            }
            // The first result goes to the pointer the caller passed in A1.
            mm.WriteU32(c.S1, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S1, c.V1);
            }
            c.V1 = mm.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.SP + 16, c.V1);
            }
            prev = c.V1;
            c.V1 = (uint)((int)(c.V1) >> 2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 2, c.V1, prev);
            }
            {
                // V0 still holds d from the first multiply, because it is not reloaded until after
                // this product. The second correction therefore uses the same scale factor.
                long _q15_16 = (long)(int)((int)(c.V1)) * (long)(int)((int)(c.V0));
                c.LO = (uint)_q15_16;
                c.HI = (uint)(_q15_16 >> 32);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
            }
            c.V0 = mm.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.SP + 20, c.V0);
            }
            c.A3 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(7, c.A3, c.LO);
            }
            c.A0 = (uint)((int)(c.A3) >> 21);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 7, 21, c.A0, c.A3);
            }
            prev = c.V0;
            c.V0 = c.V0 - c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 4, c.V0, prev, c.A0);
            }
            // The second result, b minus the correction built from a, goes to the pointer passed
            // in A2.
            mm.WriteU32(c.S2, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S2, c.V0);
            }
            // Restores RA and S2..S0 from the frame, then releases the 40 bytes.
            c.RA = mm.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 36, c.RA);
            }
            c.S2 = mm.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 32, c.S2);
            }
            c.S1 = mm.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 28, c.S1);
            }
            c.S0 = mm.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 24, c.S0);
            }
            prev = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 40, c.SP, prev);
            }
        }
    }
}
