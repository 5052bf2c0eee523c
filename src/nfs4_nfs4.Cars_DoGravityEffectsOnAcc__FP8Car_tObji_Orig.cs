/*
 * Four car routines run as translated MIPS code over a shared CpuContext and PSMemory, each taking
 * the car record's address in A0 and reading or updating words at fixed offsets within it.
 * DoGravityEffectsOnAcc checks a flag bit and a fixedmult product, then either adds three scaled
 * terms to the words at 1036, 1040 and 1044 or nudges only the word at 1044 by a half or an eighth
 * of a product. GetDashData copies three car fields out through the pointers in A1 to A3, and
 * QDUpdateVelGlue adds shifted terms and products into the words at 160, 164 and 168. The public
 * entry points check __HookSlots first, so a registered hook replaces the whole routine, and each
 * PgxpCpu call mirrors the preceding register or memory step only while Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        // DoGravityEffectsOnAcc(Car_tObj *, int)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_DoGravityEffectsOnAcc__FP8Car_tObji_Orig(CpuContext c, IMemory m)
        {

    var b = (PSMemory)m;
    uint prev = c.SP;
    // The 40-byte frame holds S0 at SP+32 and RA at SP+36, and its slots SP+16 to SP+24 hold
    // fixedmult results. S0 is saved because it is reused for the car pointer, and RA because each
    // call below overwrites it.
    c.SP -= 40u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, prev);
    b.WriteU32(c.SP + 32u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
    // The car pointer is kept in S0 across the fixedmult calls, since A0 is reloaded with an
    // operand before each call and the result is read back from V0.
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
    b.WriteU32(c.SP + 36u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
    // Only bit 4 (mask 16) of the word at offset 608 matters here. When it is set the whole body
    // is skipped and the routine only unwinds its frame.
    c.V0 = b.ReadU32(c.S0 + 608u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 608u, c.V0);
    prev = c.V0;
    c.V0 = c.V0 & 16u;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, prev);
    if (c.V0 == 0u)
    {
        c.A1 = b.ReadU32(c.S0 + 256u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 256u, c.A1);
        // fixedmult is given 65536 and the word at offset 256, and its result decides which of the
        // two branches below runs.
        c.A0 = 65536u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.RA = 2148034520u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        // V1 becomes 1 only when the product exceeds 46529 as a signed value, so a product of
        // exactly 46529 still takes the first branch.
        c.V1 = 46529u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, 46529, c.V1, 0u);
        prev = c.V1;
        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, prev, c.V0);
        if (c.V1 == 0u)
        {
            // In the low-product branch the same constant 4294311936 (negative as a signed word)
            // multiplies the words at 244, 256 and 268 in turn. The results are parked at SP+16,
            // SP+20 and SP+24 because each call overwrites V0.
            c.A1 = b.ReadU32(c.S0 + 244u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 244u, c.A1);
            c.A0 = 4294311936u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.RA = 2148034548u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            b.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.A1 = b.ReadU32(c.S0 + 256u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 256u, c.A1);
            c.A0 = 4294311936u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.RA = 2148034564u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            b.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.A1 = b.ReadU32(c.S0 + 268u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 268u, c.A1);
            c.A0 = 4294311936u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.RA = 2148034580u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            b.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            // Each parked product is added, with 32-bit wraparound, to the matching word at 1036,
            // 1040 or 1044. The three sums are independent of each other, so their order does not
            // change the result.
            c.V0 = b.ReadU32(c.S0 + 1036u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1036u, c.V0);
            c.V1 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16u, c.V1);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            b.WriteU32(c.S0 + 1036u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 1036u, c.V0);
            c.V0 = b.ReadU32(c.S0 + 1040u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1040u, c.V0);
            c.V1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 20u, c.V1);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            b.WriteU32(c.S0 + 1040u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 1040u, c.V0);
            c.V0 = b.ReadU32(c.S0 + 1044u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1044u, c.V0);
            c.V1 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 24u, c.V1);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            b.WriteU32(c.S0 + 1044u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 1044u, c.V0);
        }
        else
        {
            // In the high-product branch, anything changes only when the byte at 1088 is below 64
            // (unsigned, so 0 to 63), and then only the word at 1044 changes.
            c.V0 = b.ReadU8(c.S0 + 1088u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.V0;
            c.V0 = (uint)(c.V0 < 64u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 64, c.V0, prev);
            if (c.V0 != 0u)
            {
                // The constant times the word at 268 is then multiplied by the word at 148, giving
                // the signed term V1 that may be added to offset 1044.
                c.A1 = b.ReadU32(c.S0 + 268u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 268u, c.A1);
                c.A0 = 4294311936u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.RA = 2148034672u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                b.WriteU32(c.SP + 24u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                c.A1 = b.ReadU32(c.S0 + 148u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 148u, c.A1);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.RA = 2148034688u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                // V0 takes the absolute value of V1 so the 3277 threshold applies to both signs,
                // and a term whose magnitude is under 3277 leaves offset 1044 untouched.
                // 0x80000000 negates to itself and stays negative, so it is skipped too.
                if (!((int)c.V1 >= 0))
                {
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    prev = c.V0;
                    c.V0 = 0u - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev);
                }
                else
                {
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                }
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 < 3277 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 3277, c.V0, prev);
                b.WriteU32(c.SP + 24u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 24u, c.V1);
                if (c.V0 == 0u)
                {
                    // The step depends on whether the term and the current word at 1044 agree in
                    // sign. A positive term with a positive word, or a negative term with a word
                    // of zero or less, adds half the term; any other pairing adds an eighth. In
                    // the arms that compute two shifts, only the last shift is kept. Example: term
                    // 8000 with word 1000 adds 4000, giving 5000; term 8000 with word -200 adds
                    // 1000, giving 800.
                    if ((int)c.V1 > 0)
                    {
                        c.A0 = b.ReadU32(c.S0 + 1044u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 1044u, c.A0);
                        if (((int)c.A0 > 0))
                        {
                            c.V0 = (uint)((int)c.V1 >> 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 1, c.V0, c.V1);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.V1 >> 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 1, c.V0, c.V1);
                            c.V0 = (uint)((int)c.V1 >> 3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 3, c.V0, c.V1);
                        }
                    }
                    else
                    {
                        c.A0 = b.ReadU32(c.S0 + 1044u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 1044u, c.A0);
                        if (((int)c.A0 > 0))
                        {
                            c.V0 = (uint)((int)c.V1 >> 3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 3, c.V0, c.V1);
                        }
                        else
                        {
                            // Arithmetic shifts round toward negative infinity, so a term of -3283
                            // shifted by 3 gives -411, not -410.
                            c.V0 = (uint)((int)c.V1 >> 3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 3, c.V0, c.V1);
                            c.V0 = (uint)((int)c.V1 >> 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 1, c.V0, c.V1);
                        }
                    }
                    // A0 still holds the word read from 1044, so this sum is the new value written
                    // back.
                    prev = c.V0;
                    c.V0 = c.A0 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, c.A0, prev);
                    b.WriteU32(c.S0 + 1044u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 1044u, c.V0);
                }
            }
        }
    }
    // RA and S0 are restored before the frame is popped, so the caller gets its registers back on
    // every path, including the early exit when bit 4 is set.
    c.RA = b.ReadU32(c.SP + 36u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
    c.S0 = b.ReadU32(c.SP + 32u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
    prev = c.SP;
    c.SP += 40u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, prev);

        }

        // GetDashData(Car_tObj *, int *, int *, int *)
        [HookSlot(670)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_GetDashData__FP8Car_tObjPiN21(CpuContext c, IMemory m)
        {
            // A non-null entry in slot 670 runs in place of the translated body, which is then not
            // called at all. With no hook, the original runs with the same context and memory.
            Action<CpuContext, IMemory> __hook = __HookSlots[670];
            if (__hook != null) { __hook(c, m); return; }
            Cars_GetDashData__FP8Car_tObjPiN21_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_GetDashData__FP8Car_tObjPiN21_Orig(CpuContext c, IMemory m)
        {

    var b = (PSMemory)m;
    // A0 is the car record and A1, A2 and A3 are output addresses. The word at 1128 goes to A1,
    // the byte at 1090 (widened to a full word) goes to A2, and the word at 1056 goes to A3. No
    // frame is built, and V0 is left holding the last copied value.
    c.V0 = b.ReadU32(c.A0 + 1128u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 1128u, c.V0);
    b.WriteU32(c.A1, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
    c.V0 = b.ReadU8(c.A0 + 1090u);
    // After the byte load, V0's tracked state is invalidated rather than recorded as a word load.
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    b.WriteU32(c.A2, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
    c.V0 = b.ReadU32(c.A0 + 1056u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 1056u, c.V0);
    b.WriteU32(c.A3, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);

        }

        // QDUpdateVelGlue(Car_tObj *)
        [HookSlot(671)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_QDUpdateVelGlue__FP8Car_tObj(CpuContext c, IMemory m)
        {
            // Slot 671 follows the same rule: a registered hook fully replaces the velocity update
            // below.
            Action<CpuContext, IMemory> __hook = __HookSlots[671];
            if (__hook != null) { __hook(c, m); return; }
            Cars_QDUpdateVelGlue__FP8Car_tObj_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_QDUpdateVelGlue__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {

    var b = (PSMemory)m;
    uint prev;
    // The paired sign tests turn the words at 172 and 624 into signed divisions by 256 that round
    // toward zero, by adding 255 to a negative value before the shift. For -300, -300+255 = -45
    // and -45>>8 = -1, whereas -300>>8 alone would give -2.
    c.V0 = b.ReadU32(c.A0 + 172u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 172u, c.V0);
    c.A2 = b.ReadU32(c.A0 + 624u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 624u, c.A2);
    if (!((int)c.V0 >= 0))
    {
        c.A1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
        prev = c.V0;
        c.V0 = c.V0 + 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, prev);
    }
    else
    {
        c.A1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
    }
    if (!((int)c.A2 >= 0))
    {
        c.V1 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 8, c.V1, c.V0);
        c.A1 = c.A2 + 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 6, 255, c.A1, c.A2);
    }
    else
    {
        c.V1 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 8, c.V1, c.V0);
    }
    // A3 keeps the quotient of the word at 624 and is reused as the second factor in both
    // multiplications.
    c.A3 = (uint)((int)c.A1 >> 8);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 5, 8, c.A3, c.A1);
    {
        // Only LO, the low 32 bits of the 64-bit signed product, is used later. HI is set as MULT
        // would set it, but nothing here reads it.
        long c_m = (long)(int)c.V1 * (int)c.A3;
        c.LO = (uint)c_m;
        c.HI = (uint)(c_m >> 32);
    }
    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 7, c.HI, c.LO, c.V1, c.A3, true);
    c.A1 = b.ReadU32(c.A0 + 180u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 180u, c.A1);
    c.V0 = b.ReadU32(c.A0 + 176u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 176u, c.V0);
    // Offset 164 gains the word at 176 shifted right by 6 (the floor of a division by 64),
    // independent of either product.
    c.V1 = b.ReadU32(c.A0 + 164u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 164u, c.V1);
    prev = c.V0;
    c.V0 = (uint)((int)c.V0 >> 6);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, prev);
    prev = c.V1;
    c.V1 = c.V1 + c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
    c.V0 = b.ReadU32(c.A0 + 160u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 160u, c.V0);
    b.WriteU32(c.A0 + 164u, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 164u, c.V1);
    // Offset 160 gains the first product divided by 64 with floor rounding. For example, quotients
    // -1 and 2 give LO = -2, and -2>>6 = -1, so the word drops by 1.
    c.T0 = c.LO;
    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
    c.V1 = (uint)((int)c.T0 >> 6);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 6, c.V1, c.T0);
    prev = c.V0;
    c.V0 = c.V0 + c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
    // The word at 180 gets the same round-toward-zero division by 256 before it is multiplied by
    // the 624 quotient. The store to 160 happens in both arms, so this sign test does not affect
    // it.
    if (!((int)c.A1 >= 0))
    {
        b.WriteU32(c.A0 + 160u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 160u, c.V0);
        prev = c.A1;
        c.A1 = c.A1 + 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 255, c.A1, prev);
    }
    else
    {
        b.WriteU32(c.A0 + 160u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 160u, c.V0);
    }
    c.V1 = (uint)((int)c.A1 >> 8);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 5, 8, c.V1, c.A1);
    {
        long c_m = (long)(int)c.V1 * (int)c.A3;
        c.LO = (uint)c_m;
        c.HI = (uint)(c_m >> 32);
    }
    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 7, c.HI, c.LO, c.V1, c.A3, true);
    // Offset 168 gains this second product shifted right by 6, which completes the three updates
    // to 160, 164 and 168.
    c.V0 = b.ReadU32(c.A0 + 168u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 168u, c.V0);
    c.T0 = c.LO;
    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
    c.V1 = (uint)((int)c.T0 >> 6);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 6, c.V1, c.T0);
    prev = c.V0;
    c.V0 = c.V0 + c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
    b.WriteU32(c.A0 + 168u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 168u, c.V0);

        }

        // InitDashData(Car_tObj *, int *, int *)
        [HookSlot(672)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_InitDashData__FP8Car_tObjPiT1(CpuContext c, IMemory m)
        {
            // Slot 672 works like the other hook slots: a registered hook replaces the translated
            // body, and otherwise the original runs with the same arguments.
            Action<CpuContext, IMemory> __hook = __HookSlots[672];
            if (__hook != null) { __hook(c, m); return; }
            Cars_InitDashData__FP8Car_tObjPiT1_Orig(c, m);
        }
    }
}
