/*
 * Initializes the object whose address arrives in A0 and returns that same address in V0. It works
 * on the register values in c and the memory in m. The object gets a constant first word, a copy
 * of the coordinate at A1, the stack-passed argument pointers and two values shifted left by 8. It
 * then creates an animation script whose second argument depends on the size of the coordinate.
 * Next it builds three vectors in the block given as the ninth argument, passes them to
 * reorthogonalize and multiplies them by three matrices built on the stack.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

#nullable enable

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Arguments arrive in A0–A3, plus five more words that the caller placed at its
        /// SP+16..SP+32. After the 216-byte frame below is reserved, this method sees those words
        /// at SP+232..SP+248.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void __14ObjectSignAnimP8coorddefiP7AnimDefP19Trk_CollideBoomInstP13Trk_ObjectDefP13Trk_SimObjectT1P22ObjectFinishedSignAnim_Orig(CpuContext c, IMemory m)
        {
            // b is m cast to PSMemory so that words can be read and written; the cast throws if m
            // is any other IMemory.
            var b = (PSMemory)m;
            uint __temp;
            // __prevSP keeps the entry SP only so the PGXP record of the subtraction can receive
            // both the old and the new value.
            uint __prevSP = c.SP;
            uint base_0 = (uint)(c.SP);
            // Reserves 216 bytes: four 40-byte scratch buffers at SP+16, SP+56, SP+96 and SP+136,
            // and the save slots at SP+176..SP+208.
            c.SP = (uint)(c.SP - 216u);
            // When Pgxp.CpuTracking is set, each step is repeated to PgxpCpu with the MIPS
            // register numbers (29 SP, 31 RA, 16–23 S0–S7, 2 V0, 4–7 A0–A3) and the values
            // involved. These calls receive values rather than c.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-216), (uint)(c.SP), __prevSP);
            // S0–S7 and RA are stored before any of them is overwritten. The epilogue reloads them
            // from the same slots, so the caller gets its values back.
            b.WriteU32((uint)(c.SP + 196u), (uint)(c.S5));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 196u, c.S5);
            // S5 keeps the object address for the whole method, because A0 is reused for every
            // call argument below.
            c.S5 = (uint)(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
            // Together with the add below, this forms the constant that is stored as the object's
            // first word.
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            __temp = (uint)(c.V0);
            c.V0 = (uint)(c.V0 + 26684u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)26684), (uint)(c.V0), __temp);
            b.WriteU32((uint)(c.SP + 208u), (uint)(c.RA));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 208u, c.RA);
            b.WriteU32((uint)(c.SP + 204u), (uint)(c.S7));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 204u, c.S7);
            b.WriteU32((uint)(c.SP + 200u), (uint)(c.S6));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 200u, c.S6);
            b.WriteU32((uint)(c.SP + 192u), (uint)(c.S4));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 192u, c.S4);
            b.WriteU32((uint)(c.SP + 188u), (uint)(c.S3));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 188u, c.S3);
            b.WriteU32((uint)(c.SP + 184u), (uint)(c.S2));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 184u, c.S2);
            b.WriteU32((uint)(c.SP + 180u), (uint)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 180u, c.S1);
            b.WriteU32((uint)(c.SP + 176u), (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 176u, c.S0);
            b.WriteU32((uint)(c.S5), (uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5, c.V0);
            // S0 and V0 take the first and third words of the coordinate at A1 for the size test
            // below. T0–T2 reread all three words to copy them.
            c.S0 = (uint)(b.ReadU32(c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A1, c.S0);
            c.V0 = (uint)(b.ReadU32((uint)(c.A1 + 8u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8u, c.V0);
            // The third argument is shifted left by 8 (for example 64 becomes 16384) and stored at
            // object+36. It is later fed to the second fixedxformy call.
            __temp = (uint)(c.A2);
            c.A2 = (uint)(c.A2 << 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 8, (uint)(c.A2), __temp);
            c.T0 = (uint)(b.ReadU32(c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1, c.T0);
            c.T1 = (uint)(b.ReadU32((uint)(c.A1 + 4u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A1 + 4u, c.T1);
            c.T2 = (uint)(b.ReadU32((uint)(c.A1 + 8u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A1 + 8u, c.T2);
            // Object+4..+12 receive the coordinate's three words, in order.
            b.WriteU32((uint)(c.S5 + 4u), (uint)(c.T0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S5 + 4u, c.T0);
            b.WriteU32((uint)(c.S5 + 8u), (uint)(c.T1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S5 + 8u, c.T1);
            b.WriteU32((uint)(c.S5 + 12u), (uint)(c.T2));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S5 + 12u, c.T2);
            b.WriteU32((uint)(c.S5 + 36u), (uint)(c.A2));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S5 + 36u, c.A2);
            // The fourth argument goes to object+28. It is read back after func_800A48C0 to get
            // the script arguments, so it must be stored before that call.
            b.WriteU32((uint)(c.S5 + 28u), (uint)(c.A3));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S5 + 28u, c.A3);
            // SP+232 holds the fifth argument, SP+236 the sixth and SP+240 the seventh. The eighth
            // (SP+244) and the ninth (SP+248) are read later.
            c.S7 = (uint)(b.ReadU32((uint)(c.SP + 232u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 232u, c.S7);
            c.S6 = (uint)(b.ReadU32((uint)(c.SP + 236u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 236u, c.S6);
            c.V1 = (uint)(b.ReadU32((uint)(c.SP + 240u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 240u, c.V1);
            base_0 = (uint)(c.S6);
            // A0 is set to the sixth argument plus 4, which is the pointer handed to
            // CalcObjYawAngle.
            c.A0 = (uint)(c.S6 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 22, unchecked((short)4), (uint)(c.A0), base_0);
            // Takes the absolute value of each coordinate word. Negating 0x80000000 wraps back to
            // itself, so that one input stays negative.
            if ((int)(c.S0) < 0)
            {
                __temp = (uint)(c.S0);
                c.S0 = (uint)(-c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, (uint)(c.S0), 0, __temp);
            }
            if ((int)(c.V0) < 0)
            {
                __temp = (uint)(c.V0);
                c.V0 = (uint)(-c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, (uint)(c.V0), 0, __temp);
            }
            // Adds the two absolute values, then the arithmetic shift drops the low 16 bits.
            // Example: 0x00030000 and -0x00050000 give 0x00080000, which becomes 8.
            base_0 = (uint)(c.S0);
            __temp = (uint)(c.V0);
            c.S0 = (uint)(c.S0 + c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, (uint)(c.S0), base_0, __temp);
            // Stores the fifth argument at object+20, the sixth at +24 and the seventh at +16. The
            // fifth and sixth are also written into the ninth argument's block at the end, in
            // swapped order.
            b.WriteU32((uint)(c.S5 + 20u), (uint)(c.S7));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.S5 + 20u, c.S7);
            b.WriteU32((uint)(c.S5 + 24u), (uint)(c.S6));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.S5 + 24u, c.S6);
            b.WriteU32((uint)(c.S5 + 16u), (uint)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S5 + 16u, c.V1);
            // S4 holds the ninth argument, the block whose vectors are built and transformed
            // below.
            c.S4 = (uint)(b.ReadU32((uint)(c.SP + 248u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 248u, c.S4);
            base_0 = (uint)(c.S0);
            c.S0 = (uint)((int)c.S0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, (uint)(c.S0), base_0);
            // RA is set to a fixed value before each call, so each callee sees the return address
            // it would get at that call site.
            c.RA = 2148168580u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcObjYawAngle__FP8CCOORD16(c, m);
            // The yaw result shifted left by 8 is stored at object+32 in both branches. It is
            // negated later for the first fixedxformy call.
            base_0 = (uint)(c.V0);
            c.V0 = (uint)(c.V0 << 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, (uint)(c.V0), base_0);
            base_0 = (uint)(c.S0);
            // Compares the shifted sum with 10. A sum of 8 takes the first branch, while 10 or 12
            // takes the second.
            c.S0 = (((int)c.S0 < 10) ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(16, 16, unchecked((short)10), (uint)(c.S0), base_0);
            if (c.S0 != 0)
            {
                b.WriteU32((uint)(c.S5 + 32u), (uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5 + 32u, c.V0);
                // Both branches call func_800A48C0 with 20 in A0 and pass its V0 result as A0 to
                // __10AnimScriptii. A1 and A2 come from words +12 and +4 of the block stored at
                // object+28.
                c.A0 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2148168604u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800A48C0(c, m);
                // V1 is reloaded from object+28 because func_800A48C0 may change V1.
                c.V1 = (uint)(b.ReadU32((uint)(c.S5 + 28u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 28u, c.V1);
                c.A1 = (uint)(b.ReadU32((uint)(c.V1 + 12u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 12u, c.A1);
                c.A2 = (uint)(b.ReadU32((uint)(c.V1 + 4u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 4u, c.A2);
                c.A0 = (uint)(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            }
            else
            {
                b.WriteU32((uint)(c.S5 + 32u), (uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5 + 32u, c.V0);
                c.A0 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2148168636u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800A48C0(c, m);
                c.V1 = (uint)(b.ReadU32((uint)(c.S5 + 28u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 28u, c.V1);
                c.A0 = (uint)(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.A1 = (uint)(b.ReadU32((uint)(c.V1 + 12u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 12u, c.A1);
                c.A2 = (uint)(b.ReadU32((uint)(c.V1 + 4u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 4u, c.A2);
                // This is the only difference between the branches: A1 is one more when the sum is
                // 10 or more, so a word of 3 at +12 becomes 4.
                base_0 = (uint)(c.A1);
                c.A1 = (uint)(c.A1 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)1), (uint)(c.A1), base_0);
            }
            // S2 points at block+28, the vector called U below. It is set before __10AnimScriptii
            // and used only after that call returns.
            base_0 = (uint)(c.S4);
            c.S2 = (uint)(c.S4 + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 20, unchecked((short)28), (uint)(c.S2), base_0);
            c.RA = 2148168664u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __10AnimScriptii(c, m);
            // The return value of __10AnimScriptii is stored at object+40 and then reloaded as A0
            // for func_80074E14, with 2 in A1.
            b.WriteU32((uint)(c.S5 + 40u), (uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5 + 40u, c.V0);
            c.A0 = (uint)(b.ReadU32((uint)(c.S5 + 40u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 40u, c.A0);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148168680u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80074E14(c, m);
            // A1 = 65536 is stored as U's third word and is also, unchanged, the second operand of
            // the first fixedmult.
            c.A1 = 65536u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // Object+44 keeps the ninth argument.
            b.WriteU32((uint)(c.S5 + 44u), (uint)(c.S4));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S5 + 44u, c.S4);
            // The eighth argument points at three words that are copied to block+16..+24, the
            // vector called F below.
            c.V0 = (uint)(b.ReadU32((uint)(c.SP + 244u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 244u, c.V0);
            base_0 = (uint)(c.S4);
            c.S1 = (uint)(c.S4 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 20, unchecked((short)16), (uint)(c.S1), base_0);
            c.T0 = (uint)(b.ReadU32(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
            c.T1 = (uint)(b.ReadU32((uint)(c.V0 + 4u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 4u, c.T1);
            c.T2 = (uint)(b.ReadU32((uint)(c.V0 + 8u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 8u, c.T2);
            b.WriteU32((uint)(c.S4 + 16u), (uint)(c.T0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S4 + 16u, c.T0);
            b.WriteU32((uint)(c.S4 + 20u), (uint)(c.T1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S4 + 20u, c.T1);
            b.WriteU32((uint)(c.S4 + 24u), (uint)(c.T2));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S4 + 24u, c.T2);
            c.V0 = (uint)(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            // U at block+28..+36 starts as (0, 0, 65536), so only its third word is nonzero before
            // the products.
            b.WriteU32((uint)(c.S4 + 28u), (uint)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S4 + 28u, 0u);
            b.WriteU32((uint)(c.S2 + 4u), (uint)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 4u, 0u);
            b.WriteU32((uint)(c.S2 + 8u), (uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 8u, c.V0);
            // Writing fixedmult(a, b) as a*b, the next six calls fill R at block+4..+12. They give
            // r0 = f1*u2 − f2*u1, r1 = f2*u0 − f0*u2 and r2 = f0*u1 − f1*u0.
            c.A0 = (uint)(b.ReadU32((uint)(c.S1 + 4u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4u, c.A0);
            base_0 = (uint)(c.S4);
            // S3 = block+4 is the base of R; R's second and third words are addressed as S3+4 and
            // S3+8.
            c.S3 = (uint)(c.S4 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 20, unchecked((short)4), (uint)(c.S3), base_0);
            c.RA = 2148168748u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = (uint)(b.ReadU32((uint)(c.S1 + 8u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 8u, c.A0);
            c.A1 = (uint)(b.ReadU32((uint)(c.S2 + 4u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 4u, c.A1);
            c.S0 = (uint)(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2148168764u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            base_0 = (uint)(c.S0);
            __temp = (uint)(c.V0);
            // Each pair follows the same pattern: the first product is parked in S0 across the
            // second call, then the second product is subtracted from it.
            c.S0 = (uint)(base_0 - __temp);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, (uint)(c.S0), base_0, __temp);
            // r0 is stored right away. No product for R reads R itself, so the three R words can
            // be written in any order.
            b.WriteU32((uint)(c.S4 + 4u), (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S4 + 4u, c.S0);
            c.A0 = (uint)(b.ReadU32((uint)(c.S1 + 8u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 8u, c.A0);
            c.A1 = (uint)(b.ReadU32((uint)(c.S4 + 28u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 28u, c.A1);
            c.RA = 2148168788u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = (uint)(b.ReadU32((uint)(c.S4 + 16u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 16u, c.A0);
            c.A1 = (uint)(b.ReadU32((uint)(c.S2 + 8u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 8u, c.A1);
            c.S0 = (uint)(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2148168804u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            base_0 = (uint)(c.S0);
            __temp = (uint)(c.V0);
            c.S0 = (uint)(base_0 - __temp);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, (uint)(c.S0), base_0, __temp);
            b.WriteU32((uint)(c.S3 + 4u), (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S3 + 4u, c.S0);
            c.A0 = (uint)(b.ReadU32((uint)(c.S4 + 16u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 16u, c.A0);
            c.A1 = (uint)(b.ReadU32((uint)(c.S2 + 4u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 4u, c.A1);
            c.RA = 2148168828u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = (uint)(b.ReadU32((uint)(c.S1 + 4u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4u, c.A0);
            c.A1 = (uint)(b.ReadU32((uint)(c.S4 + 28u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 28u, c.A1);
            c.S0 = (uint)(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2148168844u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // r1 is loaded into A0 for the U step before r2 is stored, because the two steps
            // overlap here.
            c.A0 = (uint)(b.ReadU32((uint)(c.S3 + 4u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 4u, c.A0);
            base_0 = (uint)(c.S0);
            __temp = (uint)(c.V0);
            c.S0 = (uint)(base_0 - __temp);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, (uint)(c.S0), base_0, __temp);
            b.WriteU32((uint)(c.S3 + 8u), (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S3 + 8u, c.S0);
            // The next six calls overwrite U with u0 = r1*f2 − r2*f1, u1 = r2*f0 − r0*f2 and u2 =
            // r0*f1 − r1*f0. Each of these reads the finished R, so R must be complete first.
            c.A1 = (uint)(b.ReadU32((uint)(c.S1 + 8u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 8u, c.A1);
            c.RA = 2148168868u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = (uint)(b.ReadU32((uint)(c.S3 + 8u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 8u, c.A0);
            c.A1 = (uint)(b.ReadU32((uint)(c.S1 + 4u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 4u, c.A1);
            c.S0 = (uint)(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2148168884u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            base_0 = (uint)(c.S0);
            __temp = (uint)(c.V0);
            c.S0 = (uint)(base_0 - __temp);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, (uint)(c.S0), base_0, __temp);
            // U's first word replaces the initial 0. The later U products read only R and F, so
            // overwriting U word by word does not affect them.
            b.WriteU32((uint)(c.S4 + 28u), (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S4 + 28u, c.S0);
            c.A0 = (uint)(b.ReadU32((uint)(c.S3 + 8u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 8u, c.A0);
            c.A1 = (uint)(b.ReadU32((uint)(c.S4 + 16u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 16u, c.A1);
            c.RA = 2148168908u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = (uint)(b.ReadU32((uint)(c.S4 + 4u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 4u, c.A0);
            c.A1 = (uint)(b.ReadU32((uint)(c.S1 + 8u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 8u, c.A1);
            c.S0 = (uint)(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2148168924u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            base_0 = (uint)(c.S0);
            __temp = (uint)(c.V0);
            c.S0 = (uint)(base_0 - __temp);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, (uint)(c.S0), base_0, __temp);
            b.WriteU32((uint)(c.S2 + 4u), (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 4u, c.S0);
            c.A0 = (uint)(b.ReadU32((uint)(c.S4 + 4u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 4u, c.A0);
            c.A1 = (uint)(b.ReadU32((uint)(c.S1 + 4u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 4u, c.A1);
            c.RA = 2148168948u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = (uint)(b.ReadU32((uint)(c.S3 + 4u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 4u, c.A0);
            c.A1 = (uint)(b.ReadU32((uint)(c.S4 + 16u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 16u, c.A1);
            c.S0 = (uint)(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2148168964u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            base_0 = (uint)(c.S0);
            __temp = (uint)(c.V0);
            c.S0 = (uint)(base_0 - __temp);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, (uint)(c.S0), base_0, __temp);
            // reorthogonalize gets block+4, the start of the nine words R, F and U.
            c.A0 = (uint)(c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            b.WriteU32((uint)(c.S2 + 8u), (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 8u, c.S0);
            c.RA = 2148168980u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            reorthogonalize(c, m);
            base_0 = (uint)(c.SP);
            // SP+136 is filled by fixedxformx from 16384 and becomes the second input of the first
            // Math_fasttransmult call.
            c.S1 = (uint)(c.SP + 136u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)136), (uint)(c.S1), base_0);
            c.A0 = (uint)(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = 16384u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148168996u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedxformx(c, m);
            base_0 = (uint)(c.SP);
            c.S0 = (uint)(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)56), (uint)(c.S0), base_0);
            // The value at object+32 is negated (0 − x) before fixedxformy fills SP+56 from it.
            // For example, 0x4000 becomes 0xFFFFC000.
            c.A1 = (uint)(b.ReadU32((uint)(c.S5 + 32u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S5 + 32u, c.A1);
            c.A0 = (uint)(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            __temp = (uint)(c.A1);
            c.A1 = (uint)(0u - c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, (uint)(c.A1), 0, __temp);
            c.RA = 2148169016u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedxformy(c, m);
            // The shifted third argument at object+36 fills SP+16 through fixedxformy.
            c.A1 = (uint)(b.ReadU32((uint)(c.S5 + 36u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S5 + 36u, c.A1);
            base_0 = (uint)(c.SP);
            c.A0 = (uint)(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), (uint)(c.A0), base_0);
            c.RA = 2148169028u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedxformy(c, m);
            c.A0 = (uint)(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = (uint)(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            base_0 = (uint)(c.SP);
            c.S0 = (uint)(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)96), (uint)(c.S0), base_0);
            c.A2 = (uint)(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.RA = 2148169048u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Math_fasttransmult gets (SP+56, SP+136, SP+96), then (SP+96, SP+16, SP+96), then
            // (SP+96, block+4, block+4). The buffer passed third is passed first in the next call,
            // so this order must be kept.
            Math_fasttransmult__FP10matrixtdefN20(c, m);
            c.A0 = (uint)(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            base_0 = (uint)(c.SP);
            c.A1 = (uint)(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)16), (uint)(c.A1), base_0);
            c.A2 = (uint)(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.RA = 2148169064u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Math_fasttransmult__FP10matrixtdefN20(c, m);
            c.A0 = (uint)(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = (uint)(c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = (uint)(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.RA = 2148169080u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The last call passes block+4 as both its second and its third argument.
            Math_fasttransmult__FP10matrixtdefN20(c, m);
            // V0 returns the object address that arrived in A0.
            c.V0 = (uint)(c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 21, c.V0);
            // Block+40 gets the sixth argument and block+44 the fifth, the reverse of the object's
            // +20/+24 order.
            b.WriteU32((uint)(c.S4 + 40u), (uint)(c.S6));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.S4 + 40u, c.S6);
            b.WriteU32((uint)(c.S4 + 44u), (uint)(c.S7));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.S4 + 44u, c.S7);
            // Reloads RA and S0–S7 from their entry slots. SP is restored last because these loads
            // are addressed relative to it.
            c.RA = (uint)(b.ReadU32((uint)(c.SP + 208u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 208u, c.RA);
            c.S7 = (uint)(b.ReadU32((uint)(c.SP + 204u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 204u, c.S7);
            c.S6 = (uint)(b.ReadU32((uint)(c.SP + 200u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 200u, c.S6);
            c.S5 = (uint)(b.ReadU32((uint)(c.SP + 196u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 196u, c.S5);
            c.S4 = (uint)(b.ReadU32((uint)(c.SP + 192u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 192u, c.S4);
            c.S3 = (uint)(b.ReadU32((uint)(c.SP + 188u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 188u, c.S3);
            c.S2 = (uint)(b.ReadU32((uint)(c.SP + 184u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 184u, c.S2);
            c.S1 = (uint)(b.ReadU32((uint)(c.SP + 180u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 180u, c.S1);
            c.S0 = (uint)(b.ReadU32((uint)(c.SP + 176u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 176u, c.S0);
            base_0 = (uint)(c.SP);
            // Releases the 216-byte frame, so SP again equals its value on entry.
            c.SP = (uint)(c.SP + 216u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)216), (uint)(c.SP), base_0);
            return;
        }
    }
}
