/*
 * Computes a value from the offset between two records of 32-bit words and returns it in V0, on an
 * emulated MIPS register context. When a global word is zero it returns 0 at once. Otherwise it
 * subtracts the first three words of the A0 record from those of the A1 record, scales each
 * difference down by 256, and forms two sums of products against two triples of words in the A0
 * record. It can negate the first sum, then passes both sums to intatan and reduces that result to
 * a 16-bit multiple of 64. A 40-byte stack frame holds RA and the differences. When
 * Pgxp.CpuTracking is set, each step is mirrored to PgxpCpu with MIPS register numbers.
 */
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
        public static partial class nfs4_nfs4 {
    /// <summary>
    /// Takes pointers in A0 and A1 and returns in V0. The RA slot at SP+32 must be written before
    /// intatan replaces c.RA, and it is reloaded on both paths.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800754C8_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) { var b = (RecompOne.Runtime.Memory.PSMemory)m;
        uint prev;
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 - 9880u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9880u, c.V0);
        prev = c.SP;
        c.SP = (uint)(c.SP - 40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, prev);
        b.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        // A zero global word skips the whole computation, but the frame is still popped and RA
        // restored below.
        if (c.V0 == 0)
        {
            c.V0 = (uint)0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            c.V1 = b.ReadU32((uint)(c.A1 + 0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
            c.V0 = b.ReadU32((uint)(c.A0 + 0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            // The differences are stored at SP+16, SP+20 and SP+24 so a value can be read again
            // after its register is reused.
            c.A2 = (uint)((int)c.V1 - (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 3, 2, c.A2, c.V1, c.V0);
            b.WriteU32(c.SP + 16, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 16, c.A2);
            c.V1 = b.ReadU32((uint)((uint)((int)c.A1 + (int)4) /* 4 */));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4, c.V1);
            c.V0 = b.ReadU32((uint)((uint)((int)c.A0 + (int)4) /* 4 */));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
            c.A3 = (uint)((int)c.V1 - (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 3, 2, c.A3, c.V1, c.V0);
            b.WriteU32(c.SP + 20, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 20, c.A3);
            c.V1 = b.ReadU32((uint)((uint)((int)c.A1 + (int)8) /* 8 */));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8, c.V1);
            c.V0 = b.ReadU32((uint)((uint)((int)c.A0 + (int)8) /* 8 */));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8, c.V0);
            // A1 is no longer needed as a pointer after the load at offset 8, so it is reused to
            // hold dx for the rounding step.
            c.A1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 - (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
            b.WriteU32(c.SP + 24, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 24, c.V1);
            // Adding 255 before an arithmetic shift by 8 makes a negative value round toward zero,
            // as signed division by 256 does. For dx = -300 this gives -45 >> 8 = -1, while -300
            // >> 8 alone would give -2. Every later /256 step uses the same pattern.
            if ((int)c.A2 < 0)
            {
                c.A1 = (uint)((int)c.A2 + (int)255);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 6, (short)255, c.A1, c.A2);
            }
            c.V0 = b.ReadU32((uint)((uint)((int)c.A0 + (int)12) /* 12 */));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 12, c.V0);
            c.T2 = (uint)((int)c.A1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(10, 5, 8, c.T2, c.A1);
            if ((int)c.V0 < 0)
            {
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 + (int)255);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
            // Only the low 32 bits (LO) of the 64-bit product are kept, so a product beyond the
            // int range wraps. T0 = (dx/256) * (word12/256).
            var hl = (long)(int)c.T2 * (int)c.V0;
            c.LO = (uint)(hl);
            c.HI = (uint)(hl >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(10, 2, c.HI, c.LO, c.T2, c.V0, true);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            c.A1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 7, c.A1);
            if ((int)c.A3 < 0)
            {
                c.A1 = (uint)((int)c.A3 + (int)255);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 7, (short)255, c.A1, c.A3);
            }
            c.V0 = b.ReadU32((uint)((uint)((int)c.A0 + (int)16) /* 16 */));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16, c.V0);
            c.T1 = (uint)((int)c.A1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 5, 8, c.T1, c.A1);
            if ((int)c.V0 < 0)
            {
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 + (int)255);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
            var lh = (long)(int)c.T1 * (int)c.V0;
            c.LO = (uint)(lh);
            c.HI = (uint)(lh >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(9, 2, c.HI, c.LO, c.T1, c.V0, true);
            c.T3 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(11, c.T3, c.LO);
            // A1 gets the first two terms of the first sum, using the words at offsets 12 and 16.
            c.A1 = (uint)((int)c.T0 + (int)c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 8, 11, c.A1, c.T0, c.T3);
            if ((int)c.V1 < 0)
            {
                prev = c.V1;
                c.V1 = (uint)((int)c.V1 + (int)255);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, prev);
            }
            c.V0 = b.ReadU32((uint)((uint)((int)c.A0 + (int)20) /* 20 */));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20, c.V0);
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);
            if ((int)c.V0 < 0)
            {
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 + (int)255);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
            // This is the third term, (dz/256) * (word20/256). After it is added, V1 holds the
            // first sum.
            var kl = (long)(int)c.V1 * (int)c.V0;
            c.LO = (uint)(kl);
            c.HI = (uint)(kl >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
            c.T3 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(11, c.T3, c.LO);
            c.V0 = b.ReadU32((uint)((uint)((int)c.A0 + (int)36) /* 36 */));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 36, c.V0);
            c.V1 = (uint)((int)c.A1 + (int)c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 11, c.V1, c.A1, c.T3);
            if ((int)c.V0 < 0)
            {
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 + (int)255);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
            // The second sum reuses the scaled dx and dy in T2 and T1 against the words at offsets
            // 36 and 40.
            var ll = (long)(int)c.T2 * (int)c.V0;
            c.LO = (uint)(ll);
            c.HI = (uint)(ll >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(10, 2, c.HI, c.LO, c.T2, c.V0, true);
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            c.V0 = b.ReadU32((uint)((uint)((int)c.A0 + (int)40) /* 40 */));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 40, c.V0);
            if ((int)c.V0 < 0)
            {
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 + (int)255);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
            var al = (long)(int)c.T1 * (int)c.V0;
            c.LO = (uint)(al);
            c.HI = (uint)(al >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(9, 2, c.HI, c.LO, c.T1, c.V0, true);
            // dz is read again from its stack slot because V1, which held the scaled dz, was
            // overwritten by the first sum.
            c.A2 = b.ReadU32((uint)((uint)((int)c.SP + (int)24) /* 24 */));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 24, c.A2);
            c.T3 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(11, c.T3, c.LO);
            prev = c.A1;
            c.A1 = (uint)((int)c.A1 + (int)c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 11, c.A1, prev, c.T3);
            if ((int)c.A2 < 0)
            {
                prev = c.A2;
                c.A2 = (uint)((int)c.A2 + (int)255);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)255, c.A2, prev);
            }
            c.V0 = b.ReadU32((uint)((uint)((int)c.A0 + (int)44) /* 44 */));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 44, c.V0);
            prev = c.A2;
            c.A2 = (uint)((int)c.A2 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 8, c.A2, prev);
            if ((int)c.V0 < 0)
            {
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 + (int)255);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
            var pl = (long)(int)c.A2 * (int)c.V0;
            c.LO = (uint)(pl);
            c.HI = (uint)(pl >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, c.A2, c.V0, true);
            // A second global word decides the sign of the first sum. Any nonzero value negates it
            // before it is passed on.
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 + 17616u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17616u, c.V0);
            c.T3 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(11, c.T3, c.LO);
            prev = c.A1;
            c.A1 = (uint)((int)c.A1 + (int)c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 11, c.A1, prev, c.T3);
            if (c.V0 != 0)
            {
                prev = c.V1;
                c.V1 = (uint)(0 - (int)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0u, prev);
            }
            // Both sums are scaled down by another 256. Unlike the earlier steps, there is no +255
            // adjustment here, so negative values round toward negative infinity. A0 takes the
            // first sum and A1 the second as the arguments for intatan.
            c.A0 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, c.V1);
            prev = c.A1;
            c.A1 = (uint)((int)c.A1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, prev);
            // RA is set to a fixed return address before the call. The saved copy at SP+32 is what
            // the caller gets back.
            c.RA = 2147964456u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            intatan(c,m);
            prev = c.V0;
            // The shift and the 0xFFC0 mask keep bits 0..9 of intatan's result, moved up to bits
            // 6..15. For example, 0x123 becomes 0x48C0, and 0x1400 becomes 0, because its set bits
            // fall outside the mask.
            c.V0 = c.V0 << 6;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, prev);
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 & (int)65472);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65472, c.V0, prev);
        }
        // Both branches end here. This reload undoes the overwrite of RA from the call, and the SP
        // add frees the 40-byte frame.
        c.RA = b.ReadU32((uint)((uint)((int)c.SP + (int)32) /* 32 */));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        prev = c.SP;
        c.SP = (uint)((int)c.SP + (int)40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, prev);
    }

    /// <summary>
    /// Hook slot 483 lets registered code replace this routine. When a hook is set, it runs alone
    /// and the _Orig body is skipped, so the hook must leave the registers and memory in the state
    /// callers expect. With no hook, the call goes straight to
    /// AudioClc_CalcCarDirection__FP17DRender_tCalcViewP8Car_tObj_Orig with the same context and
    /// memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(483)]
        public static void AudioClc_CalcCarDirection__FP17DRender_tCalcViewP8Car_tObj(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var hook = __HookSlots[483];
            if (hook != null) {
                hook(c, m);
                return;
            }
            AudioClc_CalcCarDirection__FP17DRender_tCalcViewP8Car_tObj_Orig(c, m);
    }
    }
}
