/*
 * Walks an array of 8-byte splat records and, for each one, leaves it alone, passes it to
 * Weather_CreateSplat, or reseeds it with random values. The requested count a0 can raise the
 * active count stored at GP+5700 on entry. The loop can lower that count by one when the last
 * record has fallen behind and a0 is smaller. Each record's word at offset 4 is compared with the
 * word at 0x8011F364+4, and that comparison picks the action. Weather_DoWeather runs a registered
 * hook if one is present, otherwise Weather_DoWeather__FP13DRender_tView_Orig.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// <code>
    /// void Weather_DoSplats__FiP18Weather_tSplatInfo(int a0, Weather_tSplatInfo* a1);
    /// </code>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Weather_DoSplats__FiP18Weather_tSplatInfo_Orig(CpuContext c, IMemory m)
    {
        // The direct ReadU32/WriteU32 calls below need the concrete PSMemory, so passing any other
        // IMemory throws InvalidCastException here.
        PSMemory __mem = (PSMemory)m;
        uint __sp_in = c.SP;
        // The 48-byte frame holds S0 to S5 at offsets 16 to 36 and RA at 40. The epilogue reloads
        // the same slots, so the two layouts must change together.
        c.SP = c.SP - 48;
        // Each PgxpCpu call repeats the operation just before it for PGXP tracking, using MIPS
        // register numbers (29 is SP, 20 is S4, 2 is V0, 16 is S0). It runs only when CpuTracking
        // is on and must stay paired with the step it mirrors.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-48), c.SP, __sp_in);
        __mem.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        // S4 holds the requested count through the loop, because random and Weather_CreateSplat
        // receive their arguments in A0 and may overwrite the argument registers.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20,4, c.S4);
        // V0 is the active record count currently stored at GP+5700.
        c.V0 = __mem.ReadU32(c.GP + 5700);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.GP + 5700, c.V0);
        // The record array pointer a1 moves into A0 and is later copied into S0 as the loop
        // cursor.
        c.A0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4,5, c.A0);
        __mem.WriteU32(c.SP + 40, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
        __mem.WriteU32(c.SP + 36, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
        __mem.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        __mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        __mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        {
            uint __t0 = c.V0;
            uint __t1 = c.S4;
            // This is a signed compare of stored count < requested count.
            c.V0 = (int)__t0 < (int)__t1 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2,2,20, c.V0, __t0, __t1);
        }
        // The count only grows here. For example, stored 5 and a0 8 sets the stored count to 8,
        // while stored 10 and a0 8 leaves it at 10. S0 is saved on both paths before the join.
        if (c.V0 != 0) goto Weather_DoSplats__FiP18Weather_tSplatInfo_L0;
        __mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        goto Weather_DoSplats__FiP18Weather_tSplatInfo_L1;
Weather_DoSplats__FiP18Weather_tSplatInfo_L0:
        __mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        __mem.WriteU32(c.GP + 5700, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20,c.GP + 5700, c.S4);
Weather_DoSplats__FiP18Weather_tSplatInfo_L1:
        c.A2 = __mem.ReadU32(c.GP + 5700);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6,c.GP + 5700, c.A2);
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17,0, c.S1);
        {
            uint __t0 = c.A2;
            // A zero or negative active count skips the loop and goes straight to the epilogue.
            if ((int)__t0 <= 0) goto Weather_DoSplats__FiP18Weather_tSplatInfo_L12;
        }
        c.V0 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        {
            uint __hi = c.V0;
            // S3 = 0x80120000 - 0xC9C = 0x8011F364. The word at S3+4 is the reference value every
            // record is compared with.
            c.S3 = c.V0 - 0xC9C;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19,2, (short)(-0xC9C), c.S3, __hi);
        }
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        {
            uint __hi = c.V0;
            // S5 = 0x80110000 + 0x44A4 = 0x801144A4. The word at S5+12 selects the range used for
            // the second halfword.
            c.S5 = c.V0 + 0x44A4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21,2, (short)0x44A4, c.S5, __hi);
        }
        // S0 points at the current record and advances by 8 per iteration, in step with S1.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16,4, c.S0);
Weather_DoSplats__FiP18Weather_tSplatInfo_L3:
        Interrupts.Poll(c, m);
        // A0 is the reference value and V1 is the record's offset-4 word. Both are compared as
        // signed ints.
        c.A0 = __mem.ReadU32(c.S3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.S3 + 4, c.A0);
        c.V1 = __mem.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S0 + 4, c.V1);
        {
            uint __t0 = c.A0;
            uint __t1 = c.V1;
            c.V0 = (int)__t0 < (int)__t1 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2,4,3, c.V0, __t0, __t1);
        }
        // If the reference is below the record's value, the record is ahead and is skipped
        // unchanged. V0 = V1+32 is computed on both paths but only used on the fall-through path.
        if (c.V0 == 0) goto Weather_DoSplats__FiP18Weather_tSplatInfo_L7;
        {
            uint __hi = c.V1;
            c.V0 = c.V1 + 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2,3, (short)0x20, c.V0, __hi);
        }
        goto Weather_DoSplats__FiP18Weather_tSplatInfo_L8;
Weather_DoSplats__FiP18Weather_tSplatInfo_L7:
        {
            uint __hi = c.V1;
            c.V0 = c.V1 + 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2,3, (short)0x20, c.V0, __hi);
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.A0;
            c.V0 = (int)__t0 < (int)__t1 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2,2,4, c.V0, __t0, __t1);
        }
        // This chooses between creation and reseeding. With a record value of 100, a reference of
        // 120 fails 132 < 120 and goes to Weather_CreateSplat. A reference of 140 passes and goes
        // to the reseed-or-drop path.
        if (c.V0 != 0) goto Weather_DoSplats__FiP18Weather_tSplatInfo_L13;
        {
            uint __t0 = c.S4;
            uint __t1 = c.A2;
            c.V0 = (int)__t0 < (int)__t1 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2,20,6, c.V0, __t0, __t1);
        }
        goto Weather_DoSplats__FiP18Weather_tSplatInfo_L9;
Weather_DoSplats__FiP18Weather_tSplatInfo_L13:
        {
            uint __t0 = c.S4;
            uint __t1 = c.A2;
            c.V0 = (int)__t0 < (int)__t1 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2,20,6, c.V0, __t0, __t1);
        }
        // If the requested count is not below the active count, the record is reseeded.
        if (c.V0 != 0) goto Weather_DoSplats__FiP18Weather_tSplatInfo_L16;
        c.V0 = unchecked(c.A2 - 1);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2,6, (short)(-1), c.V0, c.A2);
        goto Weather_DoSplats__FiP18Weather_tSplatInfo_L10;
Weather_DoSplats__FiP18Weather_tSplatInfo_L16:
        c.V0 = unchecked(c.A2 - 1);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2,6, (short)(-1), c.V0, c.A2);
        // Only the final record (index A2-1) can be dropped. Earlier records that fell behind are
        // reseeded even while the count is shrinking.
        if (c.S1 != c.V0) goto Weather_DoSplats__FiP18Weather_tSplatInfo_L10;
        // The active count becomes S1 = A2-1. For example, A2 6 and a0 4 at index 5 stores 5. L0_1
        // then rereads 5, S1 becomes 6 and the loop ends, so one call shrinks the count by at most
        // one.
        __mem.WriteU32(c.GP + 5700, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17,c.GP + 5700, c.S1);
        {
            uint __t0 = c.S0;
            c.S0 = c.S0 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16,16, (short)8, c.S0, __t0);
        }
        goto Weather_DoSplats__FiP18Weather_tSplatInfo_L0_1;
Weather_DoSplats__FiP18Weather_tSplatInfo_L10:
        c.S2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18,16, c.S2);
        // RA is set to the return address a MIPS jal would leave, so the callee sees the same link
        // value.
        c.RA = ((uint)0x800E4508);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        random(c, m);
        // 0xCCCCCCCD is a reciprocal: the high word of x*0xCCCCCCCD shifted right by 8 equals
        // floor(x/320) for unsigned x. For example, x=1000 gives 800, then 3.
        c.V1 = ((uint)0xCCCC0000);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        {
            uint __hi = c.V1;
            c.V1 = c.V1 | 0xCCCD;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3,3, (ushort)0xCCCD, c.V1, __hi);
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.V1;
            ulong __m = (ulong)__t0 * (ulong)__t1;
            c.LO = (uint)__m; c.HI = (uint)(__m >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2,3,c.HI,c.LO, __t0, __t1,false);
        }
        c.A3 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7,c.A3, c.HI);
        {
            uint __t0 = c.A3;
            c.A0 = c.A3 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4,7, 8, c.A0, __t0);
        }
        {
            uint __t0 = c.A0;
            // V1 = (4q+q)<<6 = 320q, so V0 becomes x mod 320. For x=1000 that is 1000-960=40.
            c.V1 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3,4, 2, c.V1, __t0);
        }
        {
            uint __t0 = c.V1;
            uint __t1 = c.A0;
            c.V1 = __t0 + __t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3,3,4, c.V1, __t0, __t1);
        }
        {
            uint __t0 = c.V1;
            c.V1 = c.V1 << 6;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3,3, 6, c.V1, __t0);
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.V1;
            c.V0 = __t0 - __t1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2,2,3, c.V0, __t0, __t1);
        }
        // The halfword at record offset 0 receives a value from 0 to 319.
        __mem.WriteU16(c.S0, (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.S0, c.V0);
        // A value of exactly 1 at S5+12 takes the halved range. Any other value takes the full
        // range.
        c.V1 = __mem.ReadU32(c.S5 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S5 + 12, c.V1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) goto Weather_DoSplats__FiP18Weather_tSplatInfo_L17;
        c.RA = ((uint)0x800E4548);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        random(c, m);
        // The high word of x*0x88888889 shifted right by 7 is floor(x/240). ((16q-q)<<4) = 240q,
        // so the remainder is 0 to 239, and the shift right by 1 makes it 0 to 119. For example,
        // x=500 gives q=2, remainder 20, result 10.
        c.V1 = 0x88880000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        {
            uint __hi = c.V1;
            c.V1 = c.V1 | 0x8889;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3,3, (ushort)0x8889, c.V1, __hi);
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.V1;
            ulong __m = (ulong)__t0 * (ulong)__t1;
            c.LO = (uint)__m; c.HI = (uint)(__m >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2,3,c.HI,c.LO, __t0, __t1,false);
        }
        c.A3 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7,c.A3, c.HI);
        {
            uint __t0 = c.A3;
            c.A0 = c.A3 >> 7;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4,7, 7, c.A0, __t0);
        }
        {
            uint __t0 = c.A0;
            c.V1 = c.A0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3,4, 4, c.V1, __t0);
        }
        {
            uint __t0 = c.V1;
            uint __t1 = c.A0;
            c.V1 = __t0 - __t1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3,3,4, c.V1, __t0, __t1);
        }
        {
            uint __t0 = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3,3, 4, c.V1, __t0);
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.V1;
            c.V0 = __t0 - __t1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2,2,3, c.V0, __t0, __t1);
        }
        {
            uint __t0 = c.V0;
            c.V0 = c.V0 >> 1;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2,2, 1, c.V0, __t0);
        }
        goto Weather_DoSplats__FiP18Weather_tSplatInfo_L18;
Weather_DoSplats__FiP18Weather_tSplatInfo_L17:
        c.RA = ((uint)0x800E457C);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // This is the same x mod 240 computation without halving, giving 0 to 239.
        random(c, m);
        c.V1 = 0x88880000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        {
            uint __hi = c.V1;
            c.V1 = c.V1 | 0x8889;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3,3, (ushort)0x8889, c.V1, __hi);
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.V1;
            ulong __m = (ulong)__t0 * (ulong)__t1;
            c.LO = (uint)__m; c.HI = (uint)(__m >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2,3,c.HI,c.LO, __t0, __t1,false);
        }
        c.A3 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7,c.A3, c.HI);
        {
            uint __t0 = c.A3;
            c.A0 = c.A3 >> 7;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4,7, 7, c.A0, __t0);
        }
        {
            uint __t0 = c.A0;
            c.V1 = c.A0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3,4, 4, c.V1, __t0);
        }
        {
            uint __t0 = c.V1;
            uint __t1 = c.A0;
            c.V1 = __t0 - __t1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3,3,4, c.V1, __t0, __t1);
        }
        {
            uint __t0 = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3,3, 4, c.V1, __t0);
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.V1;
            c.V0 = __t0 - __t1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2,2,3, c.V0, __t0, __t1);
        }
        goto Weather_DoSplats__FiP18Weather_tSplatInfo_L18;
Weather_DoSplats__FiP18Weather_tSplatInfo_L18:
        __mem.WriteU16(c.S2 + 2, (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.S2 + 2, c.V0);
        c.RA = ((uint)0x800E45A8);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        random(c, m);
        // The high word of x*0x51EB851F shifted right by 5 is floor(x/100). ((2q+q)<<3 + q)<<2 =
        // 100q. For example, x=1234 gives q=12 and remainder 34.
        c.V1 = ((uint)0x51EB0000);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        {
            uint __hi = c.V1;
            c.V1 = c.V1 | 0x851F;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3,3, (ushort)0x851F, c.V1, __hi);
        }
        {
            uint __t0 = c.V0;
            uint __t1 = c.V1;
            ulong __m = (ulong)__t0 * (ulong)__t1;
            c.LO = (uint)__m; c.HI = (uint)(__m >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2,3,c.HI,c.LO, __t0, __t1,false);
        }
        c.A3 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7,c.A3, c.HI);
        {
            uint __t0 = c.A3;
            c.A0 = c.A3 >> 5;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4,7, 5, c.A0, __t0);
        }
        {
            uint __t0 = c.A0;
            c.V1 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3,4, 1, c.V1, __t0);
        }
        {
            uint __t0 = c.V1;
            uint __t1 = c.A0;
            c.V1 = __t0 + __t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3,3,4, c.V1, __t0, __t1);
        }
        {
            uint __t0 = c.V1;
            c.V1 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3,3, 3, c.V1, __t0);
        }
        {
            uint __t0 = c.V1;
            uint __t1 = c.A0;
            c.V1 = __t0 + __t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3,3,4, c.V1, __t0, __t1);
        }
        {
            uint __t0 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3,3, 2, c.V1, __t0);
        }
        // The reference is reread because A0 was overwritten by the division steps.
        c.A0 = __mem.ReadU32(c.S3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.S3 + 4, c.A0);
        {
            uint __t0 = c.V0;
            uint __t1 = c.V1;
            c.V0 = __t0 - __t1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2,2,3, c.V0, __t0, __t1);
        }
        {
            uint __t0 = c.A0;
            uint __t1 = c.V0;
            c.A0 = __t0 + __t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4,4,2, c.A0, __t0, __t1);
        }
        // The record's offset-4 word becomes reference + 0..99. On the next pass the record is
        // within 32 of the reference (created), or ahead of it (skipped) whenever the added amount
        // is above 0.
        __mem.WriteU32(c.S0 + 4, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4,c.S0 + 4, c.A0);
        goto Weather_DoSplats__FiP18Weather_tSplatInfo_L8;
Weather_DoSplats__FiP18Weather_tSplatInfo_L9:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4,16, c.A0);
        c.RA = ((uint)0x800E45EC);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Weather_CreateSplat__FP18Weather_tSplatInfo(c, m);
        goto Weather_DoSplats__FiP18Weather_tSplatInfo_L8;
Weather_DoSplats__FiP18Weather_tSplatInfo_L8:
        {
            uint __t0 = c.S0;
            c.S0 = c.S0 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16,16, (short)8, c.S0, __t0);
        }
Weather_DoSplats__FiP18Weather_tSplatInfo_L0_1:
        c.A2 = __mem.ReadU32(c.GP + 5700);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6,c.GP + 5700, c.A2);
        {
            uint __t0 = c.S1;
            c.S1 = c.S1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17,17, (short)1, c.S1, __t0);
        }
        {
            uint __t0 = c.S1;
            uint __t1 = c.A2;
            c.V0 = (int)__t0 < (int)__t1 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2,17,6, c.V0, __t0, __t1);
        }
        if (c.V0 != 0) goto Weather_DoSplats__FiP18Weather_tSplatInfo_L3;
Weather_DoSplats__FiP18Weather_tSplatInfo_L12:
        c.RA = __mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31,c.SP + 40, c.RA);
        c.S5 = __mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21,c.SP + 36, c.S5);
        c.S4 = __mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20,c.SP + 32, c.S4);
        c.S3 = __mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19,c.SP + 28, c.S3);
        c.S2 = __mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18,c.SP + 24, c.S2);
        c.S1 = __mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17,c.SP + 20, c.S1);
        c.S0 = __mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16,c.SP + 16, c.S0);
        {
            uint __sp_pre = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, __sp_pre);
        }
    }

    /// <summary>
    /// <code>
    /// void Weather_DoWeather__FP13DRender_tView(DRender_tView* a0);
    /// </code>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1688)]
    public static void Weather_DoWeather__FP13DRender_tView(CpuContext c, IMemory m)
    {
        // A non-null delegate in hook slot 1688 replaces the whole routine and returns without
        // running the _Orig body.
        var __hook = __HookSlots[1688];
        if (__hook != null) { __hook(c, m); return; }
        Weather_DoWeather__FP13DRender_tView_Orig(c, m);
    }
}
