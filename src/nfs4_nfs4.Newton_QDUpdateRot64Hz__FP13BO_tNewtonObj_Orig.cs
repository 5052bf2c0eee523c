/*
 * Two routines advance an object's rotation. Each scales the three signed rates at offsets 276,
 * 280 and 284 of the object passed in A0, then has Newton_OptzRotxform build an incremental
 * transform in a stack buffer. When that call returns nonzero, each multiplies the transform into
 * the matrix at offset 240 of the object. A byte counter at offset 146 and an out flag written by
 * Newton_OptzRotxform decide when reorthogonalize runs on that matrix, after which the counter is
 * reloaded and the word at offset 152 is cleared. The 64 Hz routine divides rates by 64 and passes
 * 4096, while the 32 Hz routine divides by 16, passes 8192 and also needs the byte at offset 144
 * to be zero. The two public wrappers check __HookSlots and run a registered hook instead of the
 * original body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Runs only when the byte at offset 145 of the object is nonzero, and otherwise just unwinds
    /// its frame. S0, S1 and RA are saved at SP+96, SP+100 and SP+104 and restored on every path,
    /// so callers see them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Newton_QDUpdateRot64Hz__FP13BO_tNewtonObj_Orig(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        var tsp = c.SP;
        // Reserves a 112-byte frame. SP+16..SP+24 hold the three stack arguments for the call
        // below, SP+32 is the transform buffer, SP+72..SP+80 hold the scaled rates, and SP+88 is
        // the out flag.
        c.SP -= 112;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-112), c.SP, tsp);
        p.WriteU32(c.SP + 100, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 100, c.S1);
        // S1 keeps the object pointer across both calls, because A0 is reused for arguments.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        p.WriteU32(c.SP + 104, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 104, c.RA);
        p.WriteU32(c.SP + 96, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96, c.S0);
        // The byte read zero-extends, so any nonzero value enables the update.
        c.V0 = p.ReadU8(c.S1 + 145);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0)
        {
        c.V0 = p.ReadU32(c.S1 + 276);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 276, c.V0);
        // Adding 63 before the arithmetic shift makes the result round toward zero: -100 gives
        // (-100+63)>>6 = -1, where a plain shift would give -2, and 100>>6 gives 1.
        if ((int)c.V0 < 0)
        {
            uint tl2 = c.V0;
            c.V0 = c.V0 + 63;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)63, c.V0, tl2);
        }
        uint tl3 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 6);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, tl3);
        // Each scaled rate is spilled to the frame and then reloaded into A1..A3 right before the
        // call.
        p.WriteU32(c.SP + 72, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 72, c.V0);
        c.V0 = p.ReadU32(c.S1 + 280);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 280, c.V0);
        if ((int)c.V0 < 0)
        {
            uint tl4 = c.V0;
            c.V0 = c.V0 + 63;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)63, c.V0, tl4);
        }
        uint tl5 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 6);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, tl5);
        p.WriteU32(c.SP + 76, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 76, c.V0);
        c.V0 = p.ReadU32(c.S1 + 284);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 284, c.V0);
        if ((int)c.V0 < 0)
        {
            uint tl6 = c.V0;
            c.V0 = c.V0 + 63;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)63, c.V0, tl6);
        }
        uint tl7 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 6);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, tl7);
        p.WriteU32(c.SP + 80, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 80, c.V0);
        uint tl8 = c.SP;
        c.V0 = c.SP + 88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)88, c.V0, tl8);
        // The fifth to seventh arguments go on the stack past the 16-byte argument area: the
        // out-flag address SP+88, the constant 4096, and the address of the word at offset 152.
        p.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = 4096;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        uint tl9 = c.S1;
        c.V0 = c.S1 + 152;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)152, c.V0, tl9);
        p.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        c.A1 = p.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 72, c.A1);
        c.A2 = p.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 76, c.A2);
        c.A3 = p.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 80, c.A3);
        uint tl10 = c.SP;
        c.A0 = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, tl10);
        // RA is loaded with a return address before each call, as a jump-and-link would do, and
        // PgxpCpu records it as a constant.
        c.RA = 2148150424U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Newton_OptzRotxform__FP10matrixtdefiiiPiiT4(c, m);
        // A zero result means no transform was produced, so the matrix, counter and offset-152
        // word stay untouched. S0 is still set to the matrix address on both paths.
        if (c.V0 == 0)
        {
        uint tl11 = c.S1;
        c.S0 = c.S1 + 240;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)240, c.S0, tl11);
        }
        else
        {
        uint tl12 = c.S1;
        c.S0 = c.S1 + 240;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)240, c.S0, tl12);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        uint tl13 = c.SP;
        c.A1 = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, tl13);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
        c.RA = 2148150448U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called with A0 and A2 both set to the matrix at offset 240 and A1 set to the stack
        // transform, so the product is written back into the object's matrix.
        Math_fasttransmult__FP10matrixtdefN20(c, m);
        c.V0 = p.ReadU8(c.S1 + 146);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint tl14 = c.V0;
        // The counter at offset 146 is decremented on every applied update. A stored 0 wraps to
        // 255 after the mask, so it only reaches zero again from 1.
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, tl14);
        p.WriteU8(c.S1 + 146, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 146, c.V0);
        uint tl15 = c.V0;
        c.V0 = c.V0 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, tl15);
        // Reorthogonalization runs when the counter reaches zero or when Newton_OptzRotxform set
        // the out flag at SP+88. The flag is read only when the counter is still nonzero.
        bool needsReorthogonalize = c.V0 == 0;
        if (!needsReorthogonalize)
        {
        c.V0 = p.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 88, c.V0);
        needsReorthogonalize = c.V0 != 0;
        }
        if (needsReorthogonalize)
        {
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148150500U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        reorthogonalize(c, m);
        // Reloads the counter with 32 so the next periodic pass comes after 32 more applied
        // updates, and clears the word at offset 152 that was passed by address to
        // Newton_OptzRotxform.
        c.V0 = 32;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU8(c.S1 + 146, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 146, c.V0);
        p.WriteU32(c.S1 + 152, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 152, 0);
        }
        }
        }
        // Restores the callee-saved registers and pops the frame. This is the shared exit for the
        // disabled, no-transform and updated paths.
        c.RA = p.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 104, c.RA);
        c.S1 = p.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 100, c.S1);
        c.S0 = p.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 96, c.S0);
        uint tl16 = c.SP;
        c.SP = c.SP + 112;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)112, c.SP, tl16);
        return;
    }

    /// <summary>
    /// Hook slot 975 lets a registered handler replace the 32 Hz update entirely. The handler then
    /// gets the same CpuContext and memory and the original is not called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(975)]
    public static void Newton_QDUpdateRot32Hz__FP13BO_tNewtonObj(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[975];
        if (hook != null) { hook(c, m); return; }
        Newton_QDUpdateRot32Hz__FP13BO_tNewtonObj_Orig(c, m);
    }

    /// <summary>
    /// Same frame layout and call sequence as the 64 Hz routine, with three differences: an extra
    /// gate on offset 144, a divisor of 16 with argument 8192, and a different order for the
    /// reorthogonalize check.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Newton_QDUpdateRot32Hz__FP13BO_tNewtonObj_Orig(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        var tsp = c.SP;
        c.SP -= 112;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-112), c.SP, tsp);
        p.WriteU32(c.SP + 100, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 100, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        p.WriteU32(c.SP + 104, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 104, c.RA);
        p.WriteU32(c.SP + 96, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96, c.S0);
        c.V0 = p.ReadU8(c.S1 + 145);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0)
        {
        // The byte at offset 144 must be zero as well as offset 145 being nonzero, or the routine
        // exits without touching the object.
        c.V0 = p.ReadU8(c.S1 + 144);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0)
        {
            c.V0 = p.ReadU32(c.S1 + 276);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 276, c.V0);
            // Adding 15 and shifting right by 4 divides by 16, rounding toward zero: -20 gives
            // (-20+15)>>4 = -1, and 20 gives 1.
            if ((int)c.V0 < 0)
            {
                uint tl2 = c.V0;
                c.V0 = c.V0 + 15;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)15, c.V0, tl2);
            }
            uint tl3 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, tl3);
            p.WriteU32(c.SP + 72, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 72, c.V0);
            c.V0 = p.ReadU32(c.S1 + 280);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 280, c.V0);
            if ((int)c.V0 < 0)
            {
                uint tl4 = c.V0;
                c.V0 = c.V0 + 15;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)15, c.V0, tl4);
            }
            uint tl5 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, tl5);
            p.WriteU32(c.SP + 76, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 76, c.V0);
            c.V0 = p.ReadU32(c.S1 + 284);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 284, c.V0);
            if ((int)c.V0 < 0)
            {
                uint tl6 = c.V0;
                c.V0 = c.V0 + 15;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)15, c.V0, tl6);
            }
            uint tl7 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, tl7);
            p.WriteU32(c.SP + 80, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 80, c.V0);
            uint tl8 = c.SP;
            c.V0 = c.SP + 88;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)88, c.V0, tl8);
            p.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            // The fifth stack argument here is 8192, double the 4096 used at the 64 Hz rate.
            c.V0 = 8192;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            uint tl9 = c.S1;
            c.V0 = c.S1 + 152;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)152, c.V0, tl9);
            p.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
            c.A1 = p.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 72, c.A1);
            c.A2 = p.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 76, c.A2);
            c.A3 = p.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 80, c.A3);
            uint tl10 = c.SP;
            c.A0 = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, tl10);
            c.RA = 2148150712U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Newton_OptzRotxform__FP10matrixtdefiiiPiiT4(c, m);
            if (c.V0 == 0)
            {
            uint tl11 = c.S1;
            c.S0 = c.S1 + 240;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)240, c.S0, tl11);
            }
            else
            {
            uint tl12 = c.S1;
            c.S0 = c.S1 + 240;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)240, c.S0, tl12);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            uint tl13 = c.SP;
            c.A1 = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, tl13);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.RA = 2148150736U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Multiplies the stack transform into the matrix at offset 240 in place, as in the 64
            // Hz routine.
            Math_fasttransmult__FP10matrixtdefN20(c, m);
            c.V0 = p.ReadU32(c.SP + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 88, c.V0);
            // Unlike the 64 Hz routine, a set out flag forces reorthogonalization without
            // decrementing the counter at offset 146. The counter only counts down when the flag
            // is zero.
            bool needsReorthogonalize = true;
            if (c.V0 == 0)
            {
                c.V0 = p.ReadU8(c.S1 + 146);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint tl14 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, tl14);
                p.WriteU8(c.S1 + 146, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 146, c.V0);
                uint tl15 = c.V0;
                c.V0 = c.V0 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, tl15);
                needsReorthogonalize = c.V0 == 0;
            }
            if (needsReorthogonalize)
            {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148150788U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            reorthogonalize(c, m);
            // The counter is reset to 64 rather than 32, and the word at offset 152 is cleared as
            // in the 64 Hz routine.
            c.V0 = 64;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.S1 + 146, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 146, c.V0);
            p.WriteU32(c.S1 + 152, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 152, 0);
            }
            }
        }
        }
        c.RA = p.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 104, c.RA);
        c.S1 = p.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 100, c.S1);
        c.S0 = p.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 96, c.S0);
        uint tl16 = c.SP;
        c.SP = c.SP + 112;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)112, c.SP, tl16);
        return;
    }

    /// <summary>
    /// Hook slot 976 works the same way for the ground shadow matrix calculation: a non-null entry
    /// in __HookSlots runs instead of the _Orig body and returns directly.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(976)]
    public static void Newton_CalculateGroundShadowMatrix__FP13BO_tNewtonObjP8coorddefi(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[976];
        if (hook != null) { hook(c, m); return; }
        Newton_CalculateGroundShadowMatrix__FP13BO_tNewtonObjP8coorddefi_Orig(c, m);
    }
}
