/*
 * Runs one update step for a car in the Donuts AI mode. The state block's address arrives in A0,
 * and the block's first word points to the car object. The step first stores the sign of a dot
 * product between the car vectors at +264 and +348 as 1 or -1. It then branches on the mode word
 * at state+12. Modes 1 and 3 take a 32-byte table record three slices ahead of or behind the car.
 * Other modes count down the word at state+8, build a point and locate it with
 * Newton_CalculateRoadPositionFromSliceAndPosition. Every path then runs the three AI_Generic
 * cycle calls and writes the results onto the car.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Execute__14AIState_Donuts_Orig(CpuContext c, IMemory m)
    {
        // All values pass between steps in the emulated CPU registers held by c. SP+16..56 of the
        // 80-byte frame hold three 3-word vectors: two scaled car vectors at 16 and 32, and the
        // target point at 48.
        var mem = (PSMemory)m;
        uint t;
        uint s;
        s = c.SP;
        // The frame saves S0, S1, S2 and RA at offsets 64..76, because these registers hold values
        // that must survive the fixedmult, Newton and AI_Generic calls below.
        c.SP -= 80;
        // Each guarded CpuTracking call reports the operation just performed to the Pgxp tracking
        // layer, with the same register numbers and values. The register or memory result itself
        // is produced by the plain line before it.
        if (CpuTracking) Addi(29, 29, unchecked((short)(-80)), c.SP, s);
        mem.WriteU32(c.SP + 64, c.S0);
        if (CpuTracking) Sw(16, (c.SP + 64), c.S0);
        // S0 keeps the state block address for the whole method. The car pointer is reloaded from
        // its first word after calls, because A0 and V0 get overwritten.
        c.S0 = c.A0;
        if (CpuTracking) Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 76, c.RA);
        if (CpuTracking) Sw(31, (c.SP + 76), c.RA);
        mem.WriteU32(c.SP + 72, c.S2);
        if (CpuTracking) Sw(18, (c.SP + 72), c.S2);
        mem.WriteU32(c.SP + 68, c.S1);
        if (CpuTracking) Sw(17, (c.SP + 68), c.S1);
        c.A0 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(4, c.S0, c.A0);
        c.V1 = mem.ReadU32(c.A0 + 264);
        if (CpuTracking) Lw(3, (c.A0 + 264), c.V1);
        // S1 is the sign-extended halfword at car+8. It is used below as the current slice index
        // into the 32-byte record table.
        c.S1 = (uint)(short)mem.ReadU16(c.A0 + 8);
        if (CpuTracking) Lh(17, (c.A0 + 8), c.S1);
        // Adding 255 to a negative value before the arithmetic shift by 8 makes the division by
        // 256 round toward zero. For example, -300 becomes -45, which shifts to -1 rather than the
        // -2 a bare shift gives.
        if ((int)(c.V1) < 0) { t = c.V1; c.V1 = c.V1 + 255; if (CpuTracking) Addi(3, 3, unchecked((short)255), c.V1, t); }
        c.V0 = mem.ReadU32(c.A0 + 348);
        if (CpuTracking) Lw(2, (c.A0 + 348), c.V0);
        // Both arms shift the +264 component. Only the else arm, taken when the +348 component is
        // negative, also adds 255 to that component, so it too rounds toward zero before its shift
        // on the next line.
        if ((int)(c.V0) >= 0) { t = c.V1; c.A1 = (uint)((int)c.V1 >> 8); if (CpuTracking) Sra(5, 3, 8, c.A1, t); }
        else { t = c.V1; c.A1 = (uint)((int)c.V1 >> 8); if (CpuTracking) Sra(5, 3, 8, c.A1, t); t = c.V0; c.V0 = c.V0 + 255; if (CpuTracking) Addi(2, 2, unchecked((short)255), c.V0, t); }
        t = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (CpuTracking) Sra(2, 2, 8, c.V0, t);
        {
            // A signed 32x32 multiply widened to 64 bits. LO receives the low word, which is the
            // only part read afterwards, and HI receives the high word.
            uint aSrc = c.A1, bSrc = c.V0;
            long prod = ((long)(int)(aSrc)) * ((long)(int)(bSrc));
            c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
            if (CpuTracking) Mult(5, 2, c.HI, c.LO, aSrc, bSrc, true);
        }
        c.V1 = mem.ReadU32(c.A0 + 268);
        if (CpuTracking) Lw(3, (c.A0 + 268), c.V1);
        c.A1 = c.LO;
        if (CpuTracking) Mflo(5, c.A1, c.LO);
        if ((int)(c.V1) < 0) { t = c.V1; c.V1 = c.V1 + 255; if (CpuTracking) Addi(3, 3, unchecked((short)255), c.V1, t); }
        c.V0 = mem.ReadU32(c.A0 + 352);
        if (CpuTracking) Lw(2, (c.A0 + 352), c.V0);
        if ((int)(c.V0) >= 0) { t = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (CpuTracking) Sra(3, 3, 8, c.V1, t); }
        else { t = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (CpuTracking) Sra(3, 3, 8, c.V1, t); t = c.V0; c.V0 = c.V0 + 255; if (CpuTracking) Addi(2, 2, unchecked((short)255), c.V0, t); }
        t = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (CpuTracking) Sra(2, 2, 8, c.V0, t);
        {
            uint aSrc = c.V1, bSrc = c.V0;
            long prod = ((long)(int)(aSrc)) * ((long)(int)(bSrc));
            c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
            if (CpuTracking) Mult(3, 2, c.HI, c.LO, aSrc, bSrc, true);
        }
        c.V1 = mem.ReadU32(c.A0 + 272);
        if (CpuTracking) Lw(3, (c.A0 + 272), c.V1);
        c.A3 = c.LO;
        if (CpuTracking) Mflo(7, c.A3, c.LO);
        // A1 now accumulates the x and y products. The +255 correction for a negative +272
        // component happens in the else arm, alongside the same addition.
        if ((int)(c.V1) >= 0) { t = c.A1; s = c.A3; c.A1 = t + s; if (CpuTracking) Add(5, 5, 7, c.A1, t, s); }
        else { t = c.A1; s = c.A3; c.A1 = t + s; if (CpuTracking) Add(5, 5, 7, c.A1, t, s); t = c.V1; c.V1 = c.V1 + 255; if (CpuTracking) Addi(3, 3, unchecked((short)255), c.V1, t); }
        c.V0 = mem.ReadU32(c.A0 + 356);
        if (CpuTracking) Lw(2, (c.A0 + 356), c.V0);
        if ((int)(c.V0) >= 0) { t = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (CpuTracking) Sra(3, 3, 8, c.V1, t); }
        else { t = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (CpuTracking) Sra(3, 3, 8, c.V1, t); t = c.V0; c.V0 = c.V0 + 255; if (CpuTracking) Addi(2, 2, unchecked((short)255), c.V0, t); }
        t = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (CpuTracking) Sra(2, 2, 8, c.V0, t);
        {
            uint aSrc = c.V1, bSrc = c.V0;
            long prod = ((long)(int)(aSrc)) * ((long)(int)(bSrc));
            c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
            if (CpuTracking) Mult(3, 2, c.HI, c.LO, aSrc, bSrc, true);
        }
        c.A3 = c.LO;
        if (CpuTracking) Mflo(7, c.A3, c.LO);
        // V0 is the full dot product of the two vectors after each component is divided by 256.
        t = c.A1; s = c.A3; c.V0 = t + s; if (CpuTracking) Add(2, 5, 7, c.V0, t, s);
        // Both arms first set V0 to 1, and the else arm then overwrites it with -1. The net result
        // is 1 when the dot product is positive, and -1 when it is zero or negative.
        if ((int)(c.V0) > 0) { c.V0 = 1; if (CpuTracking) Const(2, c.V0); }
        else { c.V0 = 1; if (CpuTracking) Const(2, c.V0); c.V0 = unchecked((uint)(-1)); if (CpuTracking) Const(2, c.V0); }
        // The same 1 or -1 value is written to both car+1364 and car+1360.
        mem.WriteU32(c.A0 + 1364, c.V0);
        if (CpuTracking) Sw(2, c.A0 + 1364, c.V0);
        mem.WriteU32(c.A0 + 1360, c.V0);
        if (CpuTracking) Sw(2, c.A0 + 1360, c.V0);
        // Mode dispatch on state+12. Values 1 and 3 fall through to the slice-record path at the
        // next block. Any other value jumps to L1 with V1 = -0x10000.
        c.V1 = mem.ReadU32(c.S0 + 12);
        if (CpuTracking) Lw(3, (c.S0 + 12), c.V1);
        c.V0 = 1;
        if (CpuTracking) Const(2, c.V0);
        if ((c.V1 == c.V0)) { c.V0 = 3; if (CpuTracking) Const(2, c.V0); }
        else {
            c.V0 = 3;
            if (CpuTracking) Const(2, c.V0);
            if ((c.V1 != c.V0)) { 
                // The -0x10000 placed in V1 is the amount that L1 adds to the word at state+8.
                c.V1 = unchecked((uint)(-65536));
                if (CpuTracking) Lui(3, c.V1);
                goto L1; 
            }
            c.V1 = unchecked((uint)(-65536));
            if (CpuTracking) Lui(3, c.V1);
        }
        // The dot product is computed again from scratch because the registers used the first time
        // were overwritten. The inputs are the same car words, and only the sign of the sum is
        // used here.
        c.A0 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(4, c.S0, c.A0);
        c.V1 = mem.ReadU32(c.A0 + 264);
        if (CpuTracking) Lw(3, (c.A0 + 264), c.V1);
        if ((int)(c.V1) < 0) { t = c.V1; c.V1 = c.V1 + 255; if (CpuTracking) Addi(3, 3, unchecked((short)255), c.V1, t); }
        c.V0 = mem.ReadU32(c.A0 + 348);
        if (CpuTracking) Lw(2, (c.A0 + 348), c.V0);
        if ((int)(c.V0) >= 0) { t = c.V1; c.A1 = (uint)((int)c.V1 >> 8); if (CpuTracking) Sra(5, 3, 8, c.A1, t); }
        else { t = c.V1; c.A1 = (uint)((int)c.V1 >> 8); if (CpuTracking) Sra(5, 3, 8, c.A1, t); t = c.V0; c.V0 = c.V0 + 255; if (CpuTracking) Addi(2, 2, unchecked((short)255), c.V0, t); }
        t = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (CpuTracking) Sra(2, 2, 8, c.V0, t);
        {
            uint aSrc = c.A1, bSrc = c.V0;
            long prod = ((long)(int)(aSrc)) * ((long)(int)(bSrc));
            c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
            if (CpuTracking) Mult(5, 2, c.HI, c.LO, aSrc, bSrc, true);
        }
        c.V1 = mem.ReadU32(c.A0 + 268);
        if (CpuTracking) Lw(3, (c.A0 + 268), c.V1);
        c.A1 = c.LO;
        if (CpuTracking) Mflo(5, c.A1, c.LO);
        if ((int)(c.V1) < 0) { t = c.V1; c.V1 = c.V1 + 255; if (CpuTracking) Addi(3, 3, unchecked((short)255), c.V1, t); }
        c.V0 = mem.ReadU32(c.A0 + 352);
        if (CpuTracking) Lw(2, (c.A0 + 352), c.V0);
        if ((int)(c.V0) >= 0) { t = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (CpuTracking) Sra(3, 3, 8, c.V1, t); }
        else { t = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (CpuTracking) Sra(3, 3, 8, c.V1, t); t = c.V0; c.V0 = c.V0 + 255; if (CpuTracking) Addi(2, 2, unchecked((short)255), c.V0, t); }
        t = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (CpuTracking) Sra(2, 2, 8, c.V0, t);
        {
            uint aSrc = c.V1, bSrc = c.V0;
            long prod = ((long)(int)(aSrc)) * ((long)(int)(bSrc));
            c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
            if (CpuTracking) Mult(3, 2, c.HI, c.LO, aSrc, bSrc, true);
        }
        c.V1 = mem.ReadU32(c.A0 + 272);
        if (CpuTracking) Lw(3, (c.A0 + 272), c.V1);
        c.A3 = c.LO;
        if (CpuTracking) Mflo(7, c.A3, c.LO);
        if ((int)(c.V1) >= 0) { t = c.A1; s = c.A3; c.A1 = t + s; if (CpuTracking) Add(5, 5, 7, c.A1, t, s); }
        else { t = c.A1; s = c.A3; c.A1 = t + s; if (CpuTracking) Add(5, 5, 7, c.A1, t, s); t = c.V1; c.V1 = c.V1 + 255; if (CpuTracking) Addi(3, 3, unchecked((short)255), c.V1, t); }
        c.V0 = mem.ReadU32(c.A0 + 356);
        if (CpuTracking) Lw(2, (c.A0 + 356), c.V0);
        if ((int)(c.V0) >= 0) { t = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (CpuTracking) Sra(3, 3, 8, c.V1, t); }
        else { t = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (CpuTracking) Sra(3, 3, 8, c.V1, t); t = c.V0; c.V0 = c.V0 + 255; if (CpuTracking) Addi(2, 2, unchecked((short)255), c.V0, t); }
        t = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (CpuTracking) Sra(2, 2, 8, c.V0, t);
        {
            uint aSrc = c.V1, bSrc = c.V0;
            long prod = ((long)(int)(aSrc)) * ((long)(int)(bSrc));
            c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
            if (CpuTracking) Mult(3, 2, c.HI, c.LO, aSrc, bSrc, true);
        }
        c.A3 = c.LO;
        if (CpuTracking) Mflo(7, c.A3, c.LO);
        t = c.A1; s = c.A3; c.V0 = t + s; if (CpuTracking) Add(2, 5, 7, c.V0, t, s);
        // Picks a record index three slices from S1 and wraps it once by the count N read at
        // 0x80130000-9540. A sum of zero or more steps forward to S1+3, and N is subtracted if
        // that reaches N. With N=100 and S1=98, the index becomes 1.
        if ((int)(c.V0) < 0) { t = c.S1; c.V1 = c.S1 + 3; if (CpuTracking) Addi(3, 17, unchecked((short)3), c.V1, t); }
        else { t = c.S1; c.V1 = c.S1 + 3; if (CpuTracking) Addi(3, 17, unchecked((short)3), c.V1, t);
        c.A0 = unchecked((uint)((int)(32787) << 16));
        if (CpuTracking) Lui(4, c.A0);
        c.A0 = mem.ReadU32(c.A0 - 9540);
        if (CpuTracking) Lw(4, c.A0 - 9540, c.A0);
        // V0 is 1 when S1+3 is still below N. In that case the index is S1+3 unchanged; otherwise
        // it becomes S1-(N-3), which equals S1+3-N.
        s = c.V1; t = c.A0; c.V0 = ((int)(s) < (int)(t)) ? 1u : 0u;
        if (CpuTracking) Slt(2, 3, 4, c.V0, s, t);
        if ((c.V0 == 0)) { t = c.A0; c.V0 = c.A0 - 3; if (CpuTracking) Addi(2, 4, unchecked((short)(-3)), c.V0, t); }
        else { t = c.A0; c.V0 = c.A0 - 3; if (CpuTracking) Addi(2, 4, unchecked((short)(-3)), c.V0, t); c.V0 = c.V1; if (CpuTracking) Move(2, 3, c.V0); goto L0; }
        t = c.S1; s = c.V0; c.V0 = t - s; if (CpuTracking) Sub(2, 17, 2, c.V0, t, s); goto L0; }
        // A negative sum steps back to S1-3, and N is added when that goes below zero. With N=100
        // and S1=1, the index becomes 98. Only one correction is applied, so the result is in
        // range only when S1 starts within 0..N-1.
        t = c.S1; c.V0 = c.S1 - 3; if (CpuTracking) Addi(2, 17, unchecked((short)(-3)), c.V0, t);
        if ((int)(c.V0) < 0) { c.V0 = unchecked((uint)((int)(32787) << 16)); if (CpuTracking) Lui(2, c.V0); c.V0 = mem.ReadU32(c.V0 - 9540); if (CpuTracking) Lw(2, c.V0 - 9540, c.V0); t = c.V0; c.V0 = c.V0 - 3; if (CpuTracking) Addi(2, 2, unchecked((short)(-3)), c.V0, t); t = c.S1; s = c.V0; c.V0 = t + s; if (CpuTracking) Add(2, 17, 2, c.V0, t, s); }
    L0: 
        c.V1 = unchecked((uint)((int)(32787) << 16));
        if (CpuTracking) Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 9548);
        if (CpuTracking) Lw(3, c.V1 - 9548, c.V1);
        t = c.V0; c.V0 = c.V0 << 5; if (CpuTracking) Sll(2, 2, 5, c.V0, t);
        t = c.V0; s = c.V1; c.V0 = t + s; if (CpuTracking) Add(2, 2, 3, c.V0, t, s);
        c.T0 = mem.ReadU32(c.V0);
        if (CpuTracking) Lw(8, (c.V0), c.T0);
        c.T1 = mem.ReadU32(c.V0 + 4);
        if (CpuTracking) Lw(9, (c.V0 + 4), c.T1);
        c.T2 = mem.ReadU32(c.V0 + 8);
        if (CpuTracking) Lw(10, (c.V0 + 8), c.T2);
        mem.WriteU32(c.SP + 48, c.T0);
        if (CpuTracking) Sw(8, (c.SP + 48), c.T0);
        mem.WriteU32(c.SP + 52, c.T1);
        if (CpuTracking) Sw(9, (c.SP + 52), c.T1);
        mem.WriteU32(c.SP + 56, c.T2);
        if (CpuTracking) Sw(10, (c.SP + 56), c.T2);
        c.V0 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(2, c.S0, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 1396);
        if (CpuTracking) Lw(2, c.V0 + 1396, c.V0);
        c.V1 = mem.ReadU32(c.S0 + 12);
        if (CpuTracking) Lw(3, (c.S0 + 12), c.V1);
        // A0 becomes the absolute value of car+1396. The else arm negates it when it is negative.
        if ((int)(c.V0) >= 0) { c.A0 = c.V0; if (CpuTracking) Move(4, 2, c.A0); }
        else { c.A0 = c.V0; if (CpuTracking) Move(4, 2, c.A0); uint zero = 0; s = c.A0; c.A0 = zero - s; if (CpuTracking) Sub(4, 0, 4, c.A0, zero, s); }
        c.V0 = 1;
        if (CpuTracking) Const(2, c.V0);
        // Only mode 1 continues past this point. Mode 3 goes straight to L3, and S2, the value
        // later stored at car+1812, is 0 on this path.
        if ((c.V1 != c.V0)) { c.S2 = 0; if (CpuTracking) Move(18, 0, c.S2); goto L3; }
        c.S2 = 0;
        if (CpuTracking) Move(18, 0, c.S2);
        c.V0 = unchecked((uint)((int)(2) << 16));
        if (CpuTracking) Lui(2, c.V0);
        // The threshold is 0x27FFF (163839). In mode 1 the mode switches to 2 when |car+1396| is
        // at or below this value. Otherwise mode 1 is kept.
        t = c.V0; c.V0 = c.V0 | 32767;
        if (CpuTracking) Ori(2, 2, unchecked((ushort)32767), c.V0, t);
        s = c.V0; t = c.A0; c.V0 = ((int)(s) < (int)(t)) ? 1u : 0u;
        if (CpuTracking) Slt(2, 2, 4, c.V0, s, t);
        if ((c.V0 != 0)) { c.V0 = 2; if (CpuTracking) Const(2, c.V0); goto L3; }
        c.V0 = 2;
        if (CpuTracking) Const(2, c.V0);
        mem.WriteU32(c.S0 + 12, c.V0);
        if (CpuTracking) Sw(2, c.S0 + 12, c.V0);
        goto L3;
    L1: 
        c.V0 = mem.ReadU32(c.S0 + 8);
        if (CpuTracking) Lw(2, c.S0 + 8, c.V0);
        t = c.V0; s = c.V1; c.V0 = t + s; if (CpuTracking) Add(2, 2, 3, c.V0, t, s);
        c.V1 = 32767;
        if (CpuTracking) Const(3, c.V1);
        s = c.V1; t = c.V0; c.V1 = ((int)(s) < (int)(t)) ? 1u : 0u;
        if (CpuTracking) Slt(3, 3, 2, c.V1, s, t);
        if ((c.V1 != 0)) { mem.WriteU32(c.S0 + 8, c.V0);
        if (CpuTracking) Sw(2, c.S0 + 8, c.V0); }
        else { mem.WriteU32(c.S0 + 8, c.V0);
        if (CpuTracking) Sw(2, c.S0 + 8, c.V0);
        c.V1 = unchecked((uint)((int)(32787) << 16));
        if (CpuTracking) Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 7212);
        if (CpuTracking) Lw(3, c.V1 - 7212, c.V1);
        c.V0 = unchecked((uint)((int)(32787) << 16));
        if (CpuTracking) Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 7204);
        if (CpuTracking) Lw(2, c.V0 - 7204, c.V0);
        {
            uint aSrc = c.V1, bSrc = c.V0;
            long prod = ((long)(int)(aSrc)) * ((long)(int)(bSrc));
            c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
            if (CpuTracking) Mult(3, 2, c.HI, c.LO, aSrc, bSrc, true);
        }
        c.V1 = c.LO;
        if (CpuTracking) Mflo(3, c.V1, c.LO);
        t = c.V1; c.V0 = c.V1 & 65535; if (CpuTracking) Andi(2, 3, unchecked((ushort)65535), c.V0, t);
        c.At = unchecked((uint)((int)(32787) << 16));
        if (CpuTracking) Lui(1, c.At);
        mem.WriteU32(c.At - 7208, c.V1);
        if (CpuTracking) Sw(3, c.At - 7208, c.V1);
        // Bits 8..23 of the product are taken, multiplied by 5 (shift by 2 plus the value itself),
        // shifted right by 14, moved up 16 bits, and 20<<16 is added. Since 0xFFFF*5>>14 is at
        // most 19, the new counter value lies from 20<<16 to 39<<16.
        t = c.V1; c.V1 = c.V1 >> 8; if (CpuTracking) Srl(3, 3, 8, c.V1, t);
        t = c.V1; c.V1 = c.V1 & 65535; if (CpuTracking) Andi(3, 3, unchecked((ushort)65535), c.V1, t);
        c.At = unchecked((uint)((int)(32787) << 16));
        if (CpuTracking) Lui(1, c.At);
        mem.WriteU32(c.At - 7212, c.V0);
        if (CpuTracking) Sw(2, c.At - 7212, c.V0);
        // Worked example: with a product of 0x12345678, the middle bits are 0x3456 (13398). Times
        // 5 gives 66990, and shifting right by 14 gives 4. The counter then becomes (4+20)<<16.
        t = c.V1; c.V0 = c.V1 << 2; if (CpuTracking) Sll(2, 3, 2, c.V0, t);
        t = c.V0; s = c.V1; c.V0 = t + s; if (CpuTracking) Add(2, 2, 3, c.V0, t, s);
        t = c.V0; c.V0 = c.V0 >> 14; if (CpuTracking) Srl(2, 2, 14, c.V0, t);
        t = c.V0; c.V0 = c.V0 << 16; if (CpuTracking) Sll(2, 2, 16, c.V0, t);
        c.V1 = unchecked((uint)((int)(20) << 16));
        if (CpuTracking) Lui(3, c.V1);
        t = c.V0; s = c.V1; c.V0 = t + s; if (CpuTracking) Add(2, 2, 3, c.V0, t, s);
        mem.WriteU32(c.S0 + 8, c.V0);
        if (CpuTracking) Sw(2, c.S0 + 8, c.V0); }
        // The car vectors at +240 and +264 are copied into SP+16..24 and SP+32..40, so fixedmult
        // can scale each component in place.
        c.V0 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(2, c.S0, c.V0);
        c.A3 = mem.ReadU32(c.V0 + 240);
        if (CpuTracking) Lw(7, (c.V0 + 240), c.A3);
        c.T0 = mem.ReadU32(c.V0 + 244);
        if (CpuTracking) Lw(8, (c.V0 + 244), c.T0);
        c.T1 = mem.ReadU32(c.V0 + 248);
        if (CpuTracking) Lw(9, (c.V0 + 248), c.T1);
        mem.WriteU32(c.SP + 16, c.A3);
        if (CpuTracking) Sw(7, (c.SP + 16), c.A3);
        mem.WriteU32(c.SP + 20, c.T0);
        if (CpuTracking) Sw(8, (c.SP + 20), c.T0);
        mem.WriteU32(c.SP + 24, c.T1);
        if (CpuTracking) Sw(9, (c.SP + 24), c.T1);
        c.V0 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(2, c.S0, c.V0);
        c.A3 = mem.ReadU32(c.V0 + 264);
        if (CpuTracking) Lw(7, (c.V0 + 264), c.A3);
        c.T0 = mem.ReadU32(c.V0 + 268);
        if (CpuTracking) Lw(8, (c.V0 + 268), c.T0);
        c.T1 = mem.ReadU32(c.V0 + 272);
        if (CpuTracking) Lw(9, (c.V0 + 272), c.T1);
        mem.WriteU32(c.SP + 32, c.A3);
        if (CpuTracking) Sw(7, (c.SP + 32), c.A3);
        mem.WriteU32(c.SP + 36, c.T0);
        if (CpuTracking) Sw(8, (c.SP + 36), c.T0);
        mem.WriteU32(c.SP + 40, c.T1);
        if (CpuTracking) Sw(9, (c.SP + 40), c.T1);
        c.A1 = mem.ReadU32(c.SP + 16);
        if (CpuTracking) Lw(5, (c.SP + 16), c.A1);
        // Each component of the +240 vector is passed to fixedmult with the constant 6<<16 in A0.
        // Each V0 result is stored back over the component it came from, after the next argument
        // has been loaded from that slot.
        c.A0 = unchecked((uint)((int)(6) << 16));
        if (CpuTracking) Lui(4, c.A0);
        c.RA = unchecked((uint)(-2147014068));
        if (CpuTracking) Const(31, c.RA);
        fixedmult(c, m);
        c.A1 = mem.ReadU32(c.SP + 20);
        if (CpuTracking) Lw(5, (c.SP + 20), c.A1);
        c.A0 = unchecked((uint)((int)(6) << 16));
        if (CpuTracking) Lui(4, c.A0);
        mem.WriteU32(c.SP + 16, c.V0);
        if (CpuTracking) Sw(2, c.SP + 16, c.V0);
        c.RA = unchecked((uint)(-2147014052));
        if (CpuTracking) Const(31, c.RA);
        fixedmult(c, m);
        c.A1 = mem.ReadU32(c.SP + 24);
        if (CpuTracking) Lw(5, (c.SP + 24), c.A1);
        c.A0 = unchecked((uint)((int)(6) << 16));
        if (CpuTracking) Lui(4, c.A0);
        mem.WriteU32(c.SP + 20, c.V0);
        if (CpuTracking) Sw(2, c.SP + 20, c.V0);
        c.RA = unchecked((uint)(-2147014036));
        if (CpuTracking) Const(31, c.RA);
        fixedmult(c, m);
        mem.WriteU32(c.SP + 24, c.V0);
        if (CpuTracking) Sw(2, c.SP + 24, c.V0);
        // Each component of the +264 vector is passed to fixedmult together with the counter at
        // state+8. A larger counter therefore gives a larger contribution.
        c.A0 = mem.ReadU32(c.S0 + 8);
        if (CpuTracking) Lw(4, c.S0 + 8, c.A0);
        c.A1 = mem.ReadU32(c.SP + 32);
        if (CpuTracking) Lw(5, (c.SP + 32), c.A1);
        c.RA = unchecked((uint)(-2147014016));
        if (CpuTracking) Const(31, c.RA);
        fixedmult(c, m);
        mem.WriteU32(c.SP + 32, c.V0);
        if (CpuTracking) Sw(2, c.SP + 32, c.V0);
        c.A0 = mem.ReadU32(c.S0 + 8);
        if (CpuTracking) Lw(4, c.S0 + 8, c.A0);
        c.A1 = mem.ReadU32(c.SP + 36);
        if (CpuTracking) Lw(5, (c.SP + 36), c.A1);
        c.RA = unchecked((uint)(-2147013996));
        if (CpuTracking) Const(31, c.RA);
        fixedmult(c, m);
        mem.WriteU32(c.SP + 36, c.V0);
        if (CpuTracking) Sw(2, c.SP + 36, c.V0);
        c.A0 = mem.ReadU32(c.S0 + 8);
        if (CpuTracking) Lw(4, c.S0 + 8, c.A0);
        c.A1 = mem.ReadU32(c.SP + 40);
        if (CpuTracking) Lw(5, (c.SP + 40), c.A1);
        c.RA = unchecked((uint)(-2147013976));
        if (CpuTracking) Const(31, c.RA);
        fixedmult(c, m);
        mem.WriteU32(c.SP + 40, c.V0);
        if (CpuTracking) Sw(2, c.SP + 40, c.V0);
        // The target point is built component by component: the car words at +160..168, plus the
        // scaled +240 vector, plus the scaled +264 vector. It is written to SP+48..56.
        c.V1 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(3, c.S0, c.V1);
        c.A1 = mem.ReadU32(c.V1 + 160);
        if (CpuTracking) Lw(5, (c.V1 + 160), c.A1);
        c.V1 = mem.ReadU32(c.SP + 16);
        if (CpuTracking) Lw(3, (c.SP + 16), c.V1);
        t = c.A1; s = c.V1; c.A1 = t + s; if (CpuTracking) Add(5, 5, 3, c.A1, t, s);
        mem.WriteU32(c.SP + 48, c.A1);
        if (CpuTracking) Sw(5, c.SP + 48, c.A1);
        c.V1 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(3, c.S0, c.V1);
        c.A0 = mem.ReadU32(c.V1 + 164);
        if (CpuTracking) Lw(4, (c.V1 + 164), c.A0);
        c.V1 = mem.ReadU32(c.SP + 20);
        if (CpuTracking) Lw(3, (c.SP + 20), c.V1);
        t = c.A0; s = c.V1; c.A0 = t + s; if (CpuTracking) Add(4, 4, 3, c.A0, t, s);
        mem.WriteU32(c.SP + 52, c.A0);
        if (CpuTracking) Sw(4, c.SP + 52, c.A0);
        c.V1 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(3, c.S0, c.V1);
        c.A2 = mem.ReadU32(c.SP + 32);
        if (CpuTracking) Lw(6, (c.SP + 32), c.A2);
        c.V1 = mem.ReadU32(c.V1 + 168);
        if (CpuTracking) Lw(3, (c.V1 + 168), c.V1);
        t = c.A1; s = c.A2; c.A1 = t + s; if (CpuTracking) Add(5, 5, 6, c.A1, t, s);
        mem.WriteU32(c.SP + 48, c.A1);
        if (CpuTracking) Sw(5, c.SP + 48, c.A1);
        c.A1 = mem.ReadU32(c.SP + 36);
        if (CpuTracking) Lw(5, (c.SP + 36), c.A1);
        c.A2 = mem.ReadU32(c.SP + 24);
        if (CpuTracking) Lw(6, (c.SP + 24), c.A2);
        t = c.A0; s = c.A1; c.A0 = t + s; if (CpuTracking) Add(4, 4, 5, c.A0, t, s);
        t = c.V1; s = c.A2; c.V1 = t + s; if (CpuTracking) Add(3, 3, 6, c.V1, t, s);
        mem.WriteU32(c.SP + 56, c.V1);
        if (CpuTracking) Sw(3, c.SP + 56, c.V1);
        // V0 still holds the last fixedmult result, the scaled +264 z component also saved at
        // SP+40, because none of the steps since that call changed V0.
        t = c.V1; s = c.V0; c.V1 = t + s; if (CpuTracking) Add(3, 3, 2, c.V1, t, s);
        mem.WriteU32(c.SP + 52, c.A0);
        if (CpuTracking) Sw(4, c.SP + 52, c.A0);
        mem.WriteU32(c.SP + 56, c.V1);
        if (CpuTracking) Sw(3, c.SP + 56, c.V1);
        // Arguments for the call below: A0 is the car's slice halfword at +8, A1 is the target
        // point at SP+48, and A2 is car+324. Its V0 result becomes S2.
        c.A2 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(6, c.S0, c.A2);
        s = c.SP; c.A1 = c.SP + 48; if (CpuTracking) Addi(5, 29, unchecked((short)48), c.A1, s);
        c.A0 = (uint)(short)mem.ReadU16(c.A2 + 8);
        if (CpuTracking) Lh(4, (c.A2 + 8), c.A0);
        t = c.A2; c.A2 = c.A2 + 324; if (CpuTracking) Addi(6, 6, unchecked((short)324), c.A2, t);
        c.RA = unchecked((uint)(-2147013844));
        if (CpuTracking) Const(31, c.RA);
        Newton_CalculateRoadPositionFromSliceAndPosition__FiP8coorddefP10matrixtdef(c, m);
        c.V1 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(3, c.S0, c.V1);
        c.A0 = mem.ReadU32(c.V1 + 1396);
        if (CpuTracking) Lw(4, c.V1 + 1396, c.A0);
        // The sign of car+1396 selects which limit from the current slice record it is checked
        // against. Passing the check sets the mode to 1 at L2; failing it leaves the mode
        // unchanged.
        if ((int)(c.A0) >= 0) { c.S2 = c.V0; if (CpuTracking) Move(18, 2, c.S2); }
        else { c.S2 = c.V0; if (CpuTracking) Move(18, 2, c.S2); c.V1 = unchecked((uint)((int)(32787) << 16));
        if (CpuTracking) Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 9548);
        if (CpuTracking) Lw(3, c.V1 - 9548, c.V1);
        // This reads bytes 29 and 30 of the car's current slice record (index S1). The limit is
        // byte 30 shifted left by 15, times the high nibble of byte 29.
        t = c.S1; c.V0 = c.S1 << 5; if (CpuTracking) Sll(2, 17, 5, c.V0, t);
        t = c.V0; s = c.V1; c.V0 = t + s; if (CpuTracking) Add(2, 2, 3, c.V0, t, s);
        c.V1 = mem.ReadU8(c.V0 + 30);
        if (CpuTracking) Invalidate(3);
        c.V0 = mem.ReadU8(c.V0 + 29);
        if (CpuTracking) Invalidate(2);
        t = c.V1; c.V1 = c.V1 << 15; if (CpuTracking) Sll(3, 3, 15, c.V1, t);
        t = c.V0; c.V0 = c.V0 >> 4; if (CpuTracking) Srl(2, 2, 4, c.V0, t);
        {
            uint aSrc = c.V1, bSrc = c.V0;
            long prod = ((long)(int)(aSrc)) * ((long)(int)(bSrc));
            c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
            if (CpuTracking) Mult(3, 2, c.HI, c.LO, aSrc, bSrc, true);
        }
        c.V0 = unchecked((uint)((int)(65534) << 16));
        if (CpuTracking) Lui(2, c.V0);
        // The negative-side test is (car+1396 - 0x20000) < -limit. If it holds, the mode is set to
        // 1.
        t = c.A0; s = c.V0; c.V0 = t + s; if (CpuTracking) Add(2, 4, 2, c.V0, t, s);
        c.A3 = c.LO;
        if (CpuTracking) Mflo(7, c.A3, c.LO);
        uint zero = 0; s = c.A3; c.V1 = zero - s; if (CpuTracking) Sub(3, 0, 7, c.V1, zero, s);
        s = c.V0; t = c.V1; c.V0 = ((int)(s) < (int)(t)) ? 1u : 0u;
        if (CpuTracking) Slt(2, 2, 3, c.V0, s, t);
        if ((c.V0 != 0)) { c.V0 = 1; if (CpuTracking) Const(2, c.V0); goto L2; }
        c.V0 = 1; if (CpuTracking) Const(2, c.V0); goto L3; }
        c.V1 = unchecked((uint)((int)(32787) << 16));
        if (CpuTracking) Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 9548);
        if (CpuTracking) Lw(3, c.V1 - 9548, c.V1);
        // The positive side uses byte 31 and the low nibble of byte 29. For example, byte 31 = 4
        // and nibble 2 give a limit of 0x40000. A value of 0x30000 plus 0x20000 exceeds that
        // limit, so the mode becomes 1.
        t = c.S1; c.V0 = c.S1 << 5; if (CpuTracking) Sll(2, 17, 5, c.V0, t);
        t = c.V0; s = c.V1; c.V0 = t + s; if (CpuTracking) Add(2, 2, 3, c.V0, t, s);
        c.V1 = mem.ReadU8(c.V0 + 31);
        if (CpuTracking) Invalidate(3);
        c.V0 = mem.ReadU8(c.V0 + 29);
        if (CpuTracking) Invalidate(2);
        t = c.V1; c.V1 = c.V1 << 15; if (CpuTracking) Sll(3, 3, 15, c.V1, t);
        t = c.V0; c.V0 = c.V0 & 15; if (CpuTracking) Andi(2, 2, unchecked((ushort)15), c.V0, t);
        {
            uint aSrc = c.V1, bSrc = c.V0;
            long prod = ((long)(int)(aSrc)) * ((long)(int)(bSrc));
            c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
            if (CpuTracking) Mult(3, 2, c.HI, c.LO, aSrc, bSrc, true);
        }
        c.V0 = unchecked((uint)((int)(2) << 16));
        if (CpuTracking) Lui(2, c.V0);
        t = c.A0; s = c.V0; c.V0 = t + s; if (CpuTracking) Add(2, 4, 2, c.V0, t, s);
        c.A3 = c.LO;
        if (CpuTracking) Mflo(7, c.A3, c.LO);
        // The mode is left unchanged when the limit is at least car+1396 + 0x20000.
        s = c.A3; t = c.V0; c.V0 = ((int)(s) < (int)(t)) ? 1u : 0u;
        if (CpuTracking) Slt(2, 7, 2, c.V0, s, t);
        if ((c.V0 == 0)) { c.V0 = 1; if (CpuTracking) Const(2, c.V0); goto L3; }
        c.V0 = 1;
        if (CpuTracking) Const(2, c.V0);
    L2: 
        mem.WriteU32(c.S0 + 12, c.V0);
        if (CpuTracking) Sw(2, c.S0 + 12, c.V0);
    // L3 copies the current mode word to car+1872. The three AI_Generic calls then run on the car
    // in the order begin, cycle, end.
    L3: 
        c.V1 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(3, c.S0, c.V1);
        c.V0 = mem.ReadU32(c.S0 + 12);
        if (CpuTracking) Lw(2, c.S0 + 12, c.V0);
        mem.WriteU32(c.V1 + 1872, c.V0);
        if (CpuTracking) Sw(2, c.V1 + 1872, c.V0);
        c.A0 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(4, c.S0, c.A0);
        c.RA = unchecked((uint)(-2147013656));
        if (CpuTracking) Const(31, c.RA);
        AI_GenericBeginCycle__FP8Car_tObj(c, m);
        c.A0 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(4, c.S0, c.A0);
        c.RA = unchecked((uint)(-2147013644));
        if (CpuTracking) Const(31, c.RA);
        AI_GenericCycle__FP8Car_tObj(c, m);
        c.A0 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(4, c.S0, c.A0);
        c.RA = unchecked((uint)(-2147013632));
        if (CpuTracking) Const(31, c.RA);
        AI_GenericEndCycle__FP8Car_tObj(c, m);
        c.V0 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(2, c.S0, c.V0);
        // The target point from SP+48..56 is stored to car+1800..1808. This happens after the
        // AI_Generic calls, because S0 and the frame slots are preserved across those calls.
        c.T0 = mem.ReadU32(c.SP + 48);
        if (CpuTracking) Lw(8, (c.SP + 48), c.T0);
        c.T1 = mem.ReadU32(c.SP + 52);
        if (CpuTracking) Lw(9, (c.SP + 52), c.T1);
        c.T2 = mem.ReadU32(c.SP + 56);
        if (CpuTracking) Lw(10, (c.SP + 56), c.T2);
        mem.WriteU32(c.V0 + 1800, c.T0);
        if (CpuTracking) Sw(8, c.V0 + 1800, c.T0);
        mem.WriteU32(c.V0 + 1804, c.T1);
        if (CpuTracking) Sw(9, c.V0 + 1804, c.T1);
        mem.WriteU32(c.V0 + 1808, c.T2);
        if (CpuTracking) Sw(10, c.V0 + 1808, c.T2);
        c.V0 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(2, c.S0, c.V0);
        c.V1 = unchecked((uint)((int)(4) << 16));
        if (CpuTracking) Lui(3, c.V1);
        // S2 goes to car+1812. It is 0 on the mode 1 and 3 path, and the Newton result on the
        // counter path.
        mem.WriteU32(c.V0 + 1812, c.S2);
        if (CpuTracking) Sw(18, c.V0 + 1812, c.S2);
        c.V0 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(2, c.S0, c.V0);
        // The constant (4<<16)|29127, which is 0x471C7, is written to car+1372 on every path.
        t = c.V1; c.V1 = c.V1 | 29127; if (CpuTracking) Ori(3, 3, unchecked((ushort)29127), c.V1, t);
        mem.WriteU32(c.V0 + 1372, c.V1);
        if (CpuTracking) Sw(3, c.V0 + 1372, c.V1);
        // The epilogue restores RA and S0..S2 from the frame and releases the 80 bytes, in reverse
        // order of the prologue.
        c.RA = mem.ReadU32(c.SP + 76);
        if (CpuTracking) Lw(31, (c.SP + 76), c.RA);
        c.S2 = mem.ReadU32(c.SP + 72);
        if (CpuTracking) Lw(18, (c.SP + 72), c.S2);
        c.S1 = mem.ReadU32(c.SP + 68);
        if (CpuTracking) Lw(17, (c.SP + 68), c.S1);
        c.S0 = mem.ReadU32(c.SP + 64);
        if (CpuTracking) Lw(16, (c.SP + 64), c.S0);
        t = c.SP; c.SP = c.SP + 80; if (CpuTracking) Addi(29, 29, unchecked((short)80), c.SP, t);
    }
}
