/*
 * Initializes a record whose address arrives in A0, using CpuContext registers and byte offsets
 * into IMemory. The caller's values come from A1, A2 and three stack words. The method stores
 * those values and clears many fields. It rescales the value at offset 184 according to a global
 * flag word, two flag bits at offset 608 and, in one case, two chained global lookups. It then
 * derives offsets 188, 288 and 292 from that value, with two rdiv calls supplying 188 and 292. Two
 * fixedsqrt calls turn the three stack values, each divided by 256 and squared, into the result
 * kept at 320. Each step is mirrored to PgxpCpu only while Pgxp.CpuTracking is on, and the saved
 * registers are restored from a 40-byte frame before returning.
 */
namespace Recompiled;

using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


public static partial class nfs4_nfs4 {
    /// <summary>
    /// A0 must address a record readable at least through offset 611, since the flag word at 608 is
    /// read. SP needs room for a 40-byte frame below it. The caller's stack words at SP+16, SP+20
    /// and SP+24 supply three more values, and A3 is overwritten before it is read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Newton_InitBaseNewtonObj__FP13BO_tNewtonObjiiiiii_Orig(CpuContext c, IMemory m)
    {
        // _t0 keeps the old SP so the tracker can relate the new SP to it.
        uint _t0 = c.SP;
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, _t0);
        m.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // After the 40-byte drop, SP+56, SP+60 and SP+64 are the caller's SP+16, SP+20 and SP+24.
        // Each S register is saved into the frame before it is loaded, so the method can hand back
        // the caller's values on exit.
        c.S1 = m.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 56u, c.S1);
        m.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        c.S2 = m.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 60u, c.S2);
        m.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // S0 holds the record address for the whole method, which frees A0 for the call arguments
        // set up later.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        m.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        c.S3 = m.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 64u, c.S3);
        // V0 becomes a global base address. The words at base+17628 and base+17584 and the
        // pointers at base+3340 and base+3344 are all read relative to it.
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        m.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        m.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        m.WriteU32(c.S0, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0, c.A1);
        m.WriteU32(c.S0 + 136u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 136u, 0u);
        // Byte stores are reported to the tracker through InvalidateMem rather than a store
        // record.
        m.WriteU8(c.S0 + 144u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 144u, 0u);
        m.WriteU32(c.S0 + 160u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 160u, 0u);
        m.WriteU32(c.S0 + 164u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 164u, 0u);
        m.WriteU32(c.S0 + 168u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 168u, 0u);
        m.WriteU32(c.S0 + 172u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 172u, 0u);
        m.WriteU32(c.S0 + 176u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 176u, 0u);
        m.WriteU32(c.S0 + 180u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 180u, 0u);
        // Offset 184 starts as A2. The branches below may rescale it in place before rdiv reads it
        // back.
        m.WriteU32(c.S0 + 184u, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S0 + 184u, c.A2);
        // Only when bit value 2 of the global word is set does bit value 4 of the record's flags
        // at 608 get tested.
        c.V0 = m.ReadU32(c.V0 + 17628u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17628u, c.V0);
        uint _t1 = c.V0;
        c.V0 = c.V0 & 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2, c.V0, _t1);
        if (c.V0 != 0u) {
            c.V0 = m.ReadU32(c.S0 + 608u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 608u, c.V0);
            uint _t3 = c.V0;
            c.V0 = c.V0 & 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4, c.V0, _t3);
            if (c.V0 == 0u) {
                uint _t5 = c.A2;
                c.V0 = c.A2 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, _t5);
            } else {
                // With bit 4 set, offset 184 becomes A2*5 by shift-and-add, so A2=10 gives
                // 40+10=50.
                uint _t6 = c.A2;
                c.V0 = c.A2 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, _t6);
                uint _t8 = c.V0;
                uint _t9 = c.A2;
                c.V0 = _t8 + _t9;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, _t8, _t9);
                m.WriteU32(c.S0 + 184u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 184u, c.V0);
            }
        }
        // Bit value 32 of the flags at 608 decides whether 184 is left alone or scaled by either 2
        // or 1.5.
        c.V0 = m.ReadU32(c.S0 + 608u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 608u, c.V0);
        uint _t2 = c.V0;
        c.V0 = c.V0 & 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)32, c.V0, _t2);
        if (c.V0 == 0u) {
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The doubling test runs only when the global word at base+17584 equals 1; any other
            // value goes straight to the 1.5 scaling.
            c.V1 = m.ReadU32(c.V0 + 17584u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17584u, c.V1);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // doubled records whether 184 was already doubled, so that exactly one of the two
            // scalings runs once bit 32 is set.
            bool doubled = false;
            if (c.V1 != c.V0) {
                c.V1 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            } else {
                c.V1 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // This follows the pointer at base+3340 to its pointer at offset 648 and reads the
                // word there. A signed value below 22 chooses doubling.
                c.V0 = m.ReadU32(c.V1 + 3340u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 3340u, c.V0);
                c.V0 = m.ReadU32(c.V0 + 648u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 648u, c.V0);
                c.V0 = m.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                uint _t4 = c.V0;
                c.V0 = (uint)((long)(int)c.V0 < 22 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)22, c.V0, _t4);
                if (c.V0 != 0u) {
                    uint _t7 = c.V1;
                    c.V1 = c.V1 + 3340u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)3340, c.V1, _t7);
                } else {
                    // If the first chain yields 22 or more, the same chain is followed from the
                    // next pointer at base+3344. Doubling happens if either value is below 22.
                    uint _t11 = c.V1;
                    c.V1 = c.V1 + 3340u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)3340, c.V1, _t11);
                    c.V0 = m.ReadU32(c.V1 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                    c.V0 = m.ReadU32(c.V0 + 648u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 648u, c.V0);
                    c.V0 = m.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    uint _t12 = c.V0;
                    c.V0 = (uint)((long)(int)c.V0 < 22 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)22, c.V0, _t12);
                }
                if (c.V0 != 0u) {
                    // Doubling, so 50 becomes 100.
                    c.V0 = m.ReadU32(c.S0 + 184u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 184u, c.V0);
                    uint _t10 = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _t10);
                    m.WriteU32(c.S0 + 184u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 184u, c.V0);
                    doubled = true;
                }
            }
            if (!doubled) {
                // This multiplies by 3 and halves, truncating toward zero. Adding the sign bit
                // before the arithmetic shift stops negative odd products from rounding down: 50
                // gives 150>>1 = 75, and -5 gives (-15+1)>>1 = -7 rather than -8. Values whose
                // triple leaves the int range wrap.
                c.V0 = m.ReadU32(c.S0 + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 184u, c.V0);
                uint _t14 = c.V0;
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, _t14);
                uint _t15 = c.V1;
                uint _t16 = c.V0;
                c.V1 = _t15 + _t16;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t15, _t16);
                uint _t17 = c.V1;
                c.V0 = c.V1 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, _t17);
                uint _t18 = c.V1;
                uint _t19 = c.V0;
                c.V1 = _t18 + _t19;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t18, _t19);
                uint _t20 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, _t20);
                m.WriteU32(c.S0 + 184u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 184u, c.V1);
            }
        }
        // rdiv receives A0=65536 and A1 set to the final value at 184. Its result comes back in V0
        // and is stored at 188.
        c.A1 = m.ReadU32(c.S0 + 184u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 184u, c.A1);
        c.A0 = 65536u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // RA is loaded with a return address before each call, matching what a jump-and-link would
        // leave.
        c.RA = 2148149288u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        rdiv(c, m);
        // 184 is read again because A1 is an argument register the call may change. That value
        // times 8 is stored at 288 and passed as A1 to the second rdiv, so 75 gives 600.
        c.A1 = m.ReadU32(c.S0 + 184u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 184u, c.A1);
        c.A0 = 65536u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        m.WriteU32(c.S0 + 188u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 188u, c.V0);
        uint _t21 = c.A1;
        c.A1 = c.A1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, _t21);
        m.WriteU32(c.S0 + 288u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 288u, c.A1);
        c.RA = 2148149312u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        rdiv(c, m);
        // V1 starts as S1 so the non-negative path needs no extra copy. S4 keeps 65536 for the
        // stores at 300 and 148.
        c.V1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 17, c.V1);
        c.S4 = 65536u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
        m.WriteU32(c.S0 + 292u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 292u, c.V0);
        m.WriteU32(c.S0 + 276u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 276u, 0u);
        m.WriteU32(c.S0 + 280u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 280u, 0u);
        m.WriteU32(c.S0 + 284u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 284u, 0u);
        m.WriteU32(c.S0 + 296u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 296u, 0u);
        m.WriteU32(c.S0 + 300u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S0 + 300u, c.S4);
        m.WriteU32(c.S0 + 304u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 304u, 0u);
        m.WriteU32(c.S0 + 308u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 308u, c.S1);
        m.WriteU32(c.S0 + 312u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0 + 312u, c.S2);
        // This divides S1 by 256, rounding toward zero. A negative value gets 255 added before the
        // arithmetic shift, so -300 gives -45>>8 = -1 instead of -2.
        if ((int)c.S1 >= 0) {
            m.WriteU32(c.S0 + 316u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0 + 316u, c.S3);
        } else {
            m.WriteU32(c.S0 + 316u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0 + 316u, c.S3);
            uint _t28 = c.S1;
            c.V1 = c.S1 + 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, (short)255, c.V1, _t28);
        }
        uint _t42 = c.V1;
        c.A0 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, _t42);
        {
            // The quotient is squared as a 64-bit signed product, but only the low 32 bits in LO
            // are kept, so squares beyond the int range wrap.
            uint _ma = c.A0;
            uint _mb = c.A0;
            long _mr = (long)(int)_ma * (long)(int)_mb;
            c.LO = (uint)_mr;
            c.HI = (uint)(_mr >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 4, c.HI, c.LO, _ma, _mb, true);
        }
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        // S2 is divided by 256 in the same way, so a mixed-sign pair is truncated symmetrically.
        if ((int)c.S2 >= 0) {
            c.V0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
        } else {
            c.V0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            uint _t50 = c.S2;
            c.V0 = c.S2 + 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, (short)255, c.V0, _t50);
        }
        uint _t52 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _t52);
        {
            uint _ma = c.V0;
            uint _mb = c.V0;
            long _mr = (long)(int)_ma * (long)(int)_mb;
            c.LO = (uint)_mr;
            c.HI = (uint)(_mr >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, _ma, _mb, true);
        }
        c.A3 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
        // fixedsqrt takes the sum of the two squares in A0; for example, S1=512 and S2=768 give
        // 2*2+3*3=13.
        uint _t64 = c.V1;
        uint _t65 = c.A3;
        c.A0 = _t64 + _t65;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 7, c.A0, _t64, _t65);
        c.RA = 2148149412u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedsqrt(c, m);
        // Offset 320 holds this first result only until the second fixedsqrt overwrites it.
        m.WriteU32(c.S0 + 320u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 320u, c.V0);
        // The first result goes through the same divide-by-256-toward-zero and squaring, so it can
        // be combined with the square of S3.
        if ((int)c.V0 >= 0) {
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        } else {
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            uint _t82 = c.V0;
            c.V1 = c.V0 + 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)255, c.V1, _t82);
        }
        uint _t84 = c.V1;
        c.A0 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, _t84);
        {
            uint _ma = c.A0;
            uint _mb = c.A0;
            long _mr = (long)(int)_ma * (long)(int)_mb;
            c.LO = (uint)_mr;
            c.HI = (uint)(_mr >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 4, c.HI, c.LO, _ma, _mb, true);
        }
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        // S3 is truncated toward zero exactly like S1 and S2 before squaring.
        if ((int)c.S3 >= 0) {
            c.V0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
        } else {
            c.V0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
            uint _t94 = c.S3;
            c.V0 = c.S3 + 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)255, c.V0, _t94);
        }
        uint _t96 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _t96);
        {
            uint _ma = c.V0;
            uint _mb = c.V0;
            long _mr = (long)(int)_ma * (long)(int)_mb;
            c.LO = (uint)_mr;
            c.HI = (uint)(_mr >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, _ma, _mb, true);
        }
        c.A3 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
        uint _t114 = c.V1;
        uint _t115 = c.A3;
        c.A0 = _t114 + _t115;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 7, c.A0, _t114, _t115);
        c.RA = 2148149472u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The second fixedsqrt result replaces the value at 320, giving a value built from all
        // three stack arguments.
        fixedsqrt(c, m);
        // A0=9 and V1=S0+36 set up the loop below, so its first store lands at S0+36+536 = S0+572.
        c.A0 = 9u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        uint _t120 = c.S0;
        c.V1 = c.S0 + 36u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)36, c.V1, _t120);
        m.WriteU32(c.S0 + 320u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 320u, c.V0);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The bulk of these stores clear fields. The exceptions are 444 and 448, which get 1, and
        // 148, which gets 65536.
        m.WriteU16(c.S0 + 380u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 380u, 0u);
        m.WriteU32(c.S0 + 444u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 444u, c.V0);
        m.WriteU32(c.S0 + 448u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 448u, c.V0);
        m.WriteU32(c.S0 + 388u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 388u, 0u);
        m.WriteU32(c.S0 + 392u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 392u, 0u);
        m.WriteU32(c.S0 + 148u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S0 + 148u, c.S4);
        m.WriteU32(c.S0 + 196u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 196u, 0u);
        m.WriteU32(c.S0 + 372u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 372u, 0u);
        m.WriteU32(c.S0 + 396u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 396u, 0u);
        m.WriteU32(c.S0 + 400u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 400u, 0u);
        m.WriteU32(c.S0 + 404u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 404u, 0u);
        m.WriteU32(c.S0 + 408u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 408u, 0u);
        m.WriteU32(c.S0 + 412u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 412u, 0u);
        m.WriteU32(c.S0 + 432u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 432u, 0u);
        m.WriteU32(c.S0 + 436u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 436u, 0u);
        m.WriteU32(c.S0 + 440u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 440u, 0u);
        // Each pass stores zero and then decrements A0, leaving only after A0 goes negative. Ten
        // words are cleared downward, from S0+572 to S0+536, and Interrupts.Poll is called once
        // per pass.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            m.WriteU32(c.V1 + 536u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 536u, 0u);
            uint _t159 = c.A0;
            c.A0 = c.A0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-1, c.A0, _t159);
            if ((int)c.A0 < 0) {
                break;
            }
            uint _t161 = c.V1;
            c.V1 = c.V1 - 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-4, c.V1, _t161);
        }
        uint _t175 = c.V1;
        c.V1 = c.V1 - 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-4, c.V1, _t175);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Offset 145 is set to 1, while 146, the halfword at 382 and the word at 152 are cleared.
        m.WriteU8(c.S0 + 146u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 146u, 0u);
        m.WriteU16(c.S0 + 382u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 382u, 0u);
        m.WriteU8(c.S0 + 145u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 145u, c.V0);
        m.WriteU32(c.S0 + 152u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 152u, 0u);
        // This restores RA and S0-S4 from the frame and releases the 40 bytes, so the caller gets
        // its saved registers back. V0 is left at 1.
        c.RA = m.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S4 = m.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = m.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = m.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = m.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = m.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint _t180 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, _t180);
        return;
    }
}
