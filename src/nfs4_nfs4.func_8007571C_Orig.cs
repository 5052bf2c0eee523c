/*
 * Reads three signed words at offsets 348, 352 and 356 of the structure in A1 and forms two dot
 * products with the words at offsets 12–20 and 36–44 of the structure in A0, dividing every
 * operand by 256 first. The two sums are each shifted down 8 more bits, with the first one negated
 * when a global flag is set, and passed in A0 and A1 to intatan. intatan's V0 result is shifted
 * left 6 and masked to 16 bits. A separate global word gates the whole computation: when it is
 * zero, V0 is returned as 0. Every register step is mirrored to PgxpCpu when Pgxp.CpuTracking is
 * on, and the second method is a hook point that lets a registered slot replace
 * AudioClc_SoundOpponentHorn__Fiiii_Orig.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007571C_Orig(CpuContext c, IMemory m) {
            // b provides the reads and writes used below, and the cast requires m to be a
            // PSMemory.
            var b = (PSMemory)m;
            uint tmp;
            // product holds each full 64-bit signed multiply, but only its low half (LO) is used
            // afterwards, so the sums wrap at 32 bits.
            long product;

            tmp = c.SP;
            // Reserves a 24-byte stack frame; RA is stored at SP+16 and restored from there before
            // SP is given back at the end.
            c.SP -= 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, tmp);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Gate word read from a fixed global address; a zero value skips all of the math
            // below.
            c.V0 = b.ReadU32(c.V0 - 9880u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9880u, c.V0);
            // T1 keeps the A0 pointer because A0 is overwritten with the first sum later in the
            // else branch.
            c.T1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);

            if (c.V0 == 0u) {
                // RA is saved in both branches because the shared epilogue reloads it.
                b.WriteU32(c.SP + 16u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
                // The result is 0 when the gate word is zero, and intatan is not called.
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            } else {
                b.WriteU32(c.SP + 16u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);

                // First component: (a[348] / 256) * (v[12] / 256)
                c.A3 = b.ReadU32(c.A1 + 348u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A1 + 348u, c.A3);
                c.V1 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 7, c.V1);
                // Adding 255 to negative values before the arithmetic shift by 8 makes it truncate
                // toward zero, like signed division by 256: -300 becomes -45 and then -1, whereas
                // -300 >> 8 alone gives -2.
                if ((int)c.A3 < 0) {
                    tmp = c.A3;
                    c.V1 = c.A3 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 7, (short)255, c.V1, tmp);
                }
                c.V0 = b.ReadU32(c.T1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 12u, c.V0);
                tmp = c.V1;
                // T3, T2 and T0 hold the scaled A1-side values, and the second dot product reuses
                // them, so they must stay intact until then.
                c.T3 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(11, 3, 8, c.T3, tmp);
                if ((int)c.V0 < 0) {
                    tmp = c.V0;
                    c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, tmp);
                }
                tmp = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp);
                // Only LO is read after this, so a product outside the 32-bit range wraps.
                product = (long)(int)c.T3 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(11, 2, c.HI, c.LO, c.T3, c.V0, true);

                // Second component: (a[352] / 256) * (v[16] / 256)
                c.A2 = b.ReadU32(c.A1 + 352u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1 + 352u, c.A2);
                // LO must be copied out before the next multiply, because that multiply overwrites
                // LO.
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                c.V1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
                if ((int)c.A2 < 0) {
                    tmp = c.A2;
                    c.V1 = c.A2 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, (short)255, c.V1, tmp);
                }
                c.V0 = b.ReadU32(c.T1 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 16u, c.V0);
                tmp = c.V1;
                c.T2 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(10, 3, 8, c.T2, tmp);
                if ((int)c.V0 < 0) {
                    tmp = c.V0;
                    c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, tmp);
                }
                tmp = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp);
                product = (long)(int)c.T2 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(10, 2, c.HI, c.LO, c.T2, c.V0, true);

                // Third component: (a[356] / 256) * (v[20] / 256)
                c.A1 = b.ReadU32(c.A1 + 356u);
                // A1 is overwritten with the loaded word here, so the base pointer is gone; the
                // reads at offsets 348 and 352 had to come first.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 356u, c.A1);
                c.V1 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                c.T4 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
                // A0 starts accumulating the first sum from the first two products.
                c.A0 = c.T0 + c.T4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 8, 12, c.A0, c.T0, c.T4);
                if ((int)c.A1 < 0) {
                    tmp = c.A1;
                    c.V1 = c.A1 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, (short)255, c.V1, tmp);
                }
                c.V0 = b.ReadU32(c.T1 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 20u, c.V0);
                tmp = c.V1;
                // T0 is reused for the third scaled value, since its earlier contents were already
                // added into A0.
                c.T0 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 3, 8, c.T0, tmp);
                if ((int)c.V0 < 0) {
                    tmp = c.V0;
                    c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, tmp);
                }
                tmp = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp);
                product = (long)(int)c.T0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 2, c.HI, c.LO, c.T0, c.V0, true);
                c.T4 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);

                // Second dot product against v[36], v[40], v[44]
                c.V0 = b.ReadU32(c.T1 + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 36u, c.V0);
                tmp = c.A0;
                // A0 now holds the complete first dot product.
                c.A0 = tmp + c.T4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 12, c.A0, tmp, c.T4);
                if ((int)c.V0 < 0) {
                    tmp = c.V0;
                    c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, tmp);
                }
                tmp = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp);
                // The second dot product multiplies the same T3, T2 and T0 factors by the scaled
                // words at T1+36, +40 and +44.
                product = (long)(int)c.T3 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(11, 2, c.HI, c.LO, c.T3, c.V0, true);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);

                c.V0 = b.ReadU32(c.T1 + 40u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 40u, c.V0);
                if ((int)c.V0 < 0) {
                    tmp = c.V0;
                    c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, tmp);
                }
                tmp = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp);
                product = (long)(int)c.T2 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(10, 2, c.HI, c.LO, c.T2, c.V0, true);
                c.T4 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);

                c.V0 = b.ReadU32(c.T1 + 44u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 44u, c.V0);
                tmp = c.V1;
                c.V1 = tmp + c.T4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 12, c.V1, tmp, c.T4);
                if ((int)c.V0 < 0) {
                    tmp = c.V0;
                    c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, tmp);
                }
                tmp = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp);
                product = (long)(int)c.T0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 2, c.HI, c.LO, c.T0, c.V0, true);

                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Second global flag: when it is nonzero, the first sum is negated before scaling.
                c.V0 = b.ReadU32(c.V0 + 17616u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17616u, c.V0);
                c.T4 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
                c.A1 = c.V1 + c.T4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 12, c.A1, c.V1, c.T4);
                if (c.V0 != 0u) {
                    tmp = c.A0;
                    c.A0 = 0u - tmp;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0u, tmp);
                }
                tmp = c.A0;
                // These shifts have no 255 bias, so negative sums round toward negative infinity:
                // -1 stays -1 instead of becoming 0.
                c.A0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, tmp);
                tmp = c.A1;
                c.A1 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, tmp);

                c.RA = 0x800775F0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // intatan receives the two scaled sums in A0 and A1, with RA set to a fixed
                // constant, and its result is read back from V0.
                intatan(c, m);
                tmp = c.V0;
                // Shifting by 6 and then masking with 0xFFC0 keeps the low 10 bits of the result
                // in bits 6–15: 0x3FF becomes 0xFFC0, and 0x400 wraps to 0.
                c.V0 = c.V0 << 6;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, tmp);
                tmp = c.V0;
                c.V0 = c.V0 & 0xFFC0u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xFFC0, c.V0, tmp);
            }

            // Epilogue shared by both branches: it restores the RA saved at SP+16 and releases the
            // 24-byte frame, leaving the result in V0.
            c.RA = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            tmp = c.SP;
            c.SP += 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, tmp);
        }

        /// <summary>
        /// Dispatches to hook slot 485 when a delegate is registered there, and that delegate then
        /// fully replaces the call; otherwise it runs AudioClc_SoundOpponentHorn__Fiiii_Orig with
        /// the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(485)]
        public static void AudioClc_SoundOpponentHorn__Fiiii(CpuContext c, IMemory m) {
            var slot = __HookSlots[485];
            // The return keeps the default implementation from also running after a registered
            // hook.
            if (slot != null) { slot(c, m); return; }
            AudioClc_SoundOpponentHorn__Fiiii_Orig(c, m);
        }
    }
}
