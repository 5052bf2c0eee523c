/*
 * Builds a 3x3 look-at orientation matrix from a direction vector, stepping an emulated MIPS-style
 * CPU context over emulated memory, and also provides a hook-dispatch entry for a menu rendering
 * draw routine. CameraLookAt negates the input vector into a stack buffer and normalizes it
 * through Math_NormalizeVector. It then forms two cross products against a fixed vector read from
 * global memory and writes the three resulting rows into the caller's matrix. Arguments arrive in
 * A0 and A1, and all scratch data lives in an 80-byte stack frame. Each emulated instruction is
 * mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Expects A0 to point at a matrix of nine 32-bit words and A1 at a vector of three 32-bit
        /// words. It overwrites the whole matrix and returns with SP, RA, S0, S1 and S2 restored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CameraLookAt__FP10matrixtdefP8coorddef_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            // Frame layout: SP+16..24 holds the negated input, SP+32..40 the first cross product,
            // SP+48..56 a copy of the global vector, and SP+64..76 the saved S0, S1, S2 and RA.
            c.SP = c.SP - 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, (c.SP + 80u));
            // V0 becomes 0x80010000, as a lui would set it, and the three words at V0+44 are the
            // fixed vector used in the cross products.
            c.V0 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 76u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76u, c.RA);
            mem.WriteU32(c.SP + 72u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72u, c.S2);
            mem.WriteU32(c.SP + 68u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
            mem.WriteU32(c.SP + 64u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
            var __addr_0x800AE568 = c.V0;
            c.T1 = c.V0 + 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, 44, c.T1, __addr_0x800AE568);
            c.V1 = mem.ReadU32(c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T1, c.V1);
            c.A3 = mem.ReadU32(c.T1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T1 + 4u, c.A3);
            c.T0 = mem.ReadU32(c.T1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T1 + 8u, c.T0);
            // The global vector is copied to the stack so the second cross product can overwrite
            // the copy without touching global memory.
            mem.WriteU32(c.SP + 48u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 48u, c.V1);
            mem.WriteU32(c.SP + 52u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 52u, c.A3);
            mem.WriteU32(c.SP + 56u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 56u, c.T0);
            c.V0 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            // Zero minus x in unsigned arithmetic wraps to the two's-complement negation, so x = 5
            // gives 0xFFFFFFFB, which reads as -5.
            var __item_0x800AE598 = 0u;
            var __item_0x800AE59C = c.V0;
            c.V0 = __item_0x800AE598 - __item_0x800AE59C;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __item_0x800AE598, __item_0x800AE59C);
            mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4u, c.V0);
            // S1 keeps the matrix pointer across the calls, because A0 is reused for call
            // arguments.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            var __item_0x800AE5B8 = 0u;
            var __item_0x800AE5BC = c.V0;
            c.V0 = __item_0x800AE5B8 - __item_0x800AE5BC;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __item_0x800AE5B8, __item_0x800AE5BC);
            mem.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8u, c.V0);
            var __addr_0x800AE5C4 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, __addr_0x800AE5C4);
            var __item_0x800AE5D0 = 0u;
            var __item_0x800AE5D4 = c.V0;
            c.V0 = __item_0x800AE5D0 - __item_0x800AE5D4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __item_0x800AE5D0, __item_0x800AE5D4);
            mem.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            // RA is set to a fixed return address before each call, as the emulated jal would set
            // it. The callee runs as a plain C# call and comes straight back here.
            c.RA = 2147560188u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Normalizes the negated vector in place at SP+16, since A0 was set to SP+16 just
            // above.
            nfs4_nfs4.Math_NormalizeVector__FP8coorddef(c, m);
            var __addr_0x800AE5E0 = c.SP;
            c.S2 = c.SP + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 48, c.S2, __addr_0x800AE5E0);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            var __addr_0x800AE5F0 = c.SP;
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, __addr_0x800AE5F0);
            var __addr_0x800AE5FC = c.SP;
            c.S0 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 32, c.S0, __addr_0x800AE5FC);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.RA = 2147560212u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // First call: A0 is SP+48 (the reference copy), A1 is SP+16 (the normalized
            // direction), and A2 is SP+32, the slot the matrix's first row is later copied from.
            nfs4_nfs4.crossproduct(c, m);
            var __addr_0x800AE618 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, __addr_0x800AE618);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            c.RA = 2147560228u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Second call: the arguments are SP+16 and SP+32, with SP+48 in A2, so the reference
            // copy at SP+48 is the slot later copied into the matrix's second row.
            nfs4_nfs4.crossproduct(c, m);
            // Rows are copied word by word: SP+32 to matrix bytes 0–11, SP+48 to bytes 12–23, and
            // the normalized direction at SP+16 to bytes 24–35.
            c.V0 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32u, c.V0);
            mem.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
            c.V0 = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 36u, c.V0);
            mem.WriteU32(c.S1 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 40u, c.V0);
            mem.WriteU32(c.S1 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48u, c.V0);
            mem.WriteU32(c.S1 + 12u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 12u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 52u, c.V0);
            mem.WriteU32(c.S1 + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 16u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56u, c.V0);
            mem.WriteU32(c.S1 + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 20u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
            mem.WriteU32(c.S1 + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 24u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20u, c.V0);
            mem.WriteU32(c.S1 + 28u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 28u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
            mem.WriteU32(c.S1 + 32u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 32u, c.V0);
            // Restores the callee-saved registers and RA stored on entry, then releases the
            // 80-byte frame.
            c.RA = mem.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76u, c.RA);
            c.S2 = mem.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            var __addr_0x800AE7F8 = c.SP;
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, __addr_0x800AE7F8);
            return;
        }

        /// <summary>
        /// Dispatcher for slot 3: a non-null hook in __HookSlots[3] replaces the original entirely
        /// and receives the same context and memory. Otherwise the _Orig routine runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(3)]
        public static void Draw_MenuRenderingView__FP8Car_tObjP13DRender_tViewiiiUliffii(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? hook = __HookSlots[3];
            if (hook != null) { hook(c, m); return; } Draw_MenuRenderingView__FP8Car_tObjP13DRender_tViewiiiUliffii_Orig(c, m);
        }
    }
}
