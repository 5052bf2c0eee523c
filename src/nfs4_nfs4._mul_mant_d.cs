/*
 * Multiplies two 32-bit guest values into a 64-bit result from four 16-by-16 partial products,
 * running a MIPS routine on a CpuContext register file and guest memory. _mul_mant_d is the entry
 * point: it runs a hook registered in slot 2118 if there is one, and otherwise runs
 * _mul_mant_d_Orig. The original takes a result pointer in A0 and the operands in A1 and A2, and
 * keeps a two-word running sum in its stack frame. It folds the two cross products into that sum
 * through calls to _add_mant_d, adds the high-by-high product to the upper word itself, and stores
 * the pair at the result pointer. Each register or memory step is mirrored into PgxpCpu while
 * Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public unsafe static partial class nfs4_nfs4
    {
        /// <summary>
        /// A non-null hook replaces the original body entirely and returns at once, so the hook
        /// must produce the result itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2118)]
        public static void _mul_mant_d(CpuContext c, IMemory m)
        {
            {var slot = __HookSlots[2118]; if (slot != null) { slot(c, m); return; }}
            _mul_mant_d_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _mul_mant_d_Orig(CpuContext c, IMemory m)
        {
            // Function prologue
            uint oldSp = c.SP;
            // The 64-byte frame holds the fifth call argument at SP+16, the running sum (low word
            // at SP+24, high at SP+28), a split partial product at SP+32/36, saved S0-S3 at
            // SP+40..52 and RA at SP+56.
            c.SP = c.SP-64;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short) (-64)), c.SP, oldSp); }
            PSMemory ps = (PSMemory)m;
            ps.WriteU32(c.SP+44, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP+44, c.S1); }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            ps.WriteU32(c.SP+40, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP+40, c.S0); }
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
            ps.WriteU32(c.SP+48, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP+48, c.S2); }
            uint andi__oldval = c.S1;
            // The operands are split into 16-bit halves so that each product fits in 32 bits, for
            // example A1=0x00010002 and A2=0x00030004 give halves 1,2 and 3,4.
            c.S2 = c.S1 & 0xffff;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(18, 17, 65535, c.S2, andi__oldval); }
            uint andi__oldval2 = c.S0;
            c.V0 = c.S0 & 0xffff;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 65535, c.V0, andi__oldval2); }
            uint srcLo = (uint)(c.S2);
            uint rtLo = (uint)(c.V0);
            // The multiply is signed, but both operands are at most 0xFFFF, so the product is
            // non-negative, stays below 2^32 and leaves HI at zero.
            long product = (long)(int)srcLo * (long)(int)rtLo;
            c.LO = (uint)(product & 0xFFFFFFFF);
            c.HI = (uint)((product >> 32) & 0xFFFFFFFF);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(18, 2, c.HI, c.LO, srcLo, rtLo, true); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            uint srl__oldrd = c.S1;
            // S1 now holds the high half of A1, and the low half is kept in S2.
            c.S1 = (c.S1 >> (int)(16 & 31));
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(17, 17, 16, c.S1, srl__oldrd); }
            uint srcLo1 = (uint)(c.S1);
            uint rtLo1 = (uint)(c.V0);
            long product1 = (long)(int)srcLo1 * (long)(int)rtLo1;
            c.LO = (uint)(product1 & 0xFFFFFFFF);
            c.HI = (uint)((product1 >> 32) & 0xFFFFFFFF);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(17, 2, c.HI, c.LO, srcLo1, rtLo1, true); }
            ps.WriteU32(c.SP+52, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP+52, c.S3); }
            // The result pointer moves into S3 because A0 is reused as the sum pointer for each
            // _add_mant_d call.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
            uint addiu__oldrt = c.SP;
            c.A0 = c.SP+24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short) (24)), c.A0, addiu__oldrt); }
            // The running sum starts as low-by-low with a zero high word, which is 8 in the
            // example.
            ps.WriteU32(c.SP+28, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP+28, 0); }
            ps.WriteU32(c.SP+24, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP+24, c.V1); }
            // LO still holds high(A1)*low(A2) from the second multiply, since nothing has
            // multiplied since then.
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
            uint srl__oldrd1 = c.V0;
            // A cross product weighs 2^16, so its top 16 bits go to the high word and its bottom
            // 16 bits are shifted into the low word: 4 becomes low 0x40000 and high 0.
            c.V1 = (c.V0 >> (int)(16 & 31));
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 16, c.V1, srl__oldrd1); }
            uint sll__oldrd = c.V0;
            c.V0 = (c.V0 << (int)(16 & 31));
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, sll__oldrd); }
            ps.WriteU32(c.SP+36, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP+36, c.V1); }
            ps.WriteU32(c.SP+32, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP+32, c.V0); }
            // The high part of the addend also goes to SP+16, the fifth-argument slot in the MIPS
            // O32 convention.
            ps.WriteU32(c.SP+16, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP+16, c.V1); }
            // The call arguments are the sum pointer in A0, the sum's low and high words in A1 and
            // A2, and the addend's low word in A3.
            c.A3 = ps.ReadU32(c.SP+32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP+32, c.A3); }
            c.A1 = ps.ReadU32(c.SP+24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP+24, c.A1); }
            c.A2 = ps.ReadU32(c.SP+28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP+28, c.A2); }
            ps.WriteU32(c.SP+56, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP+56, c.RA); }
            uint srl__oldrd2 = c.S0;
            // S0 switches to the high half of A2 only after the low half, kept in V0, has been
            // used.
            c.S0 = (c.S0 >> (int)(16 & 31));
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(16, 16, 16, c.S0, srl__oldrd2); }
            // RA is loaded with a fixed guest address before each call and restored from SP+56 in
            // the epilogue.
            c.RA = 2148495308;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            _add_mant_d(c, m);
            // The second cross product is low(A1)*high(A2), which is 6 in the example and is added
            // as 0x60000.
            uint srcLo2 = (uint)(c.S2);
            uint rtLo2 = (uint)(c.S0);
            long product2 = (long)(int)srcLo2 * (long)(int)rtLo2;
            c.LO = (uint)(product2 & 0xFFFFFFFF);
            c.HI = (uint)((product2 >> 32) & 0xFFFFFFFF);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(18, 16, c.HI, c.LO, srcLo2, rtLo2, true); }
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
            uint srl__oldrd3 = c.V0;
            c.V1 = (c.V0 >> (int)(16 & 31));
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 16, c.V1, srl__oldrd3); }
            uint sll__oldrd1 = c.V0;
            c.V0 = (c.V0 << (int)(16 & 31));
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, sll__oldrd1); }
            ps.WriteU32(c.SP+36, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP+36, c.V1); }
            ps.WriteU32(c.SP+32, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP+32, c.V0); }
            ps.WriteU32(c.SP+16, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP+16, c.V1); }
            c.A3 = ps.ReadU32(c.SP+32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP+32, c.A3); }
            c.A1 = ps.ReadU32(c.SP+24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP+24, c.A1); }
            c.A2 = ps.ReadU32(c.SP+28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP+28, c.A2); }
            uint addiu__oldrt1 = c.SP;
            c.A0 = c.SP+24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short) (24)), c.A0, addiu__oldrt1); }
            c.RA = 2148495356;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            _add_mant_d(c, m);
            // High-by-high has weight 2^32, so only its 32-bit value is added directly to the high
            // word with no call; in the example 3 is added.
            uint srcLo3 = (uint)(c.S1);
            uint rtLo3 = (uint)(c.S0);
            long product3 = (long)(int)srcLo3 * (long)(int)rtLo3;
            c.LO = (uint)(product3 & 0xFFFFFFFF);
            c.HI = (uint)((product3 >> 32) & 0xFFFFFFFF);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(17, 16, c.HI, c.LO, srcLo3, rtLo3, true); }
            c.V0 = ps.ReadU32(c.SP+28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP+28, c.V0); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            // Adding two uints wraps on overflow, and here no check follows the sum.
            uint srcA = (uint)(c.V0);
            uint srcB = (uint)(c.V1);
            c.V0 = srcA + srcB;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, srcA, srcB); }
            ps.WriteU32(c.SP+28, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP+28, c.V0); }
            c.V0 = ps.ReadU32(c.SP+24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP+24, c.V0); }
            c.V1 = ps.ReadU32(c.SP+28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP+28, c.V1); }
            // The low word is stored first and the high word at +4, so the example stores 0xA0008
            // and 3, which together form 0x3000A0008.
            ps.WriteU32(c.S3, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S3, c.V0); }
            ps.WriteU32(c.S3+4, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S3+4, c.V1); }
            // The result pointer is returned in V0.
            c.V0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
            // Function epilogue
            {
                // The saved registers are restored from the same offsets they were stored at, and
                // popping 64 bytes balances the prologue.
                c.RA = ps.ReadU32(c.SP+56);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP+56, c.RA); }
                c.S3 = ps.ReadU32(c.SP+52);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP+52, c.S3); }
                c.S2 = ps.ReadU32(c.SP+48);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP+48, c.S2); }
                c.S1 = ps.ReadU32(c.SP+44);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP+44, c.S1); }
                c.S0 = ps.ReadU32(c.SP+40);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP+40, c.S0); }
                uint addiu__oldrt2 = c.SP;
                c.SP = c.SP+64;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short) (64)), c.SP, addiu__oldrt2); }
            }
        }
        /// <summary>
        /// __divsf3 uses the same hook dispatch, with slot 2119.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2119)]
        public static void __divsf3(CpuContext c, IMemory m)
        {
            {var slot = __HookSlots[2119]; if (slot != null) { slot(c, m); return; }}
            __divsf3_Orig(c, m);
        }
    }
}
