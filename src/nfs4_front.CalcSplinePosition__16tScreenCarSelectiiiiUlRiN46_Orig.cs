/*
 * Evaluates a curve position from four records picked by index out of a global table of 20-byte
 * records, working directly on the emulated CPU registers and memory. A parameter from the sixth
 * argument goes through rdiv and then fixedmult twice, and the three results plus 65536 form a
 * four-word vector at SP+16. The first four words of each chosen record fill a 4x4 block at SP+32,
 * and two TransformVector calls feed the vector through a global table at 0x800523A8 and then
 * through that block. Four results are halved or scaled down and stored through the seventh to
 * tenth pointer arguments. The block's first column is then rebuilt from each record's fifth word
 * plus a second global table, the same two calls run again, and one more result goes through the
 * eleventh pointer.
 */
namespace Recompiled
{
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    using System.Runtime.CompilerServices;

    using static RecompOne.Runtime.Interrupts;
    using static RecompOne.Runtime.Pgxp.Pgxp;
    
    public static partial class nfs4_front
    {
        /// <summary>
        /// Inputs come in as MIPS o32 arguments: A1, A2 and A3 plus the word at SP+184 after the
        /// frame is made are record indices, SP+188 holds the parameter, and SP+192 to SP+208 hold
        /// output addresses. A0 is overwritten before it is read, so the first argument goes
        /// unused. Nothing is returned in V0; all results leave through memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalcSplinePosition__16tScreenCarSelectiiiiUlRiN46_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Word reads and writes below use the PSMemory view, so this method expects the memory
            // passed in to be that type.
            var b = (RecompOne.Runtime.Memory.PSMemory)m;
            // Start keeps the incoming stack pointer so that PGXP tracking can record the frame
            // adjustment against it.
            uint Start = c.SP;
            // A 168-byte frame: SP+16 to SP+127 hold local vectors and the 4x4 block, and SP+128
            // to SP+163 hold saved S0 to S7 and RA. The caller's stack arguments therefore begin
            // at SP+184.
            c.SP = c.SP - 168u;
            
            // Every CpuTracking line mirrors the operation just above it, using register numbers
            // and operand values, for the runtime's PGXP tracking. None of them changes the
            // emulated result.
            if (CpuTracking) PgxpCpu.Addi(29, 29, (short)-168, c.SP, Start);
            
            // The caller's sixth argument, read from its outgoing-argument area, is the raw
            // parameter passed to rdiv below.
            c.A0 = b.ReadU32(c.SP + 188u);
            if (CpuTracking) PgxpCpu.Lw(4, c.SP + 188u, c.A0); // A0
            // Callee-saved registers go to the frame before they are reused. S1, S3, S5 and S6
            // take the four record indices because those indices are needed again after the
            // function calls.
            b.WriteU32(c.SP + 132u, c.S1);
            if (CpuTracking) PgxpCpu.Sw(17, c.SP + 132u, c.S1);
            c.S1 = c.A1;
            if (CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            b.WriteU32(c.SP + 140u, c.S3);
            if (CpuTracking) PgxpCpu.Sw(19, c.SP + 140u, c.S3);
            c.S3 = c.A2;
            if (CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            b.WriteU32(c.SP + 148u, c.S5);
            if (CpuTracking) PgxpCpu.Sw(21, c.SP + 148u, c.S5);
            c.S5 = c.A3;
            if (CpuTracking) PgxpCpu.Move(21, 7, c.S5);
            b.WriteU32(c.SP + 152u, c.S6);
            if (CpuTracking) PgxpCpu.Sw(22, c.SP + 152u, c.S6);
            // The fifth argument, which was passed on the stack, is the fourth record index.
            c.S6 = b.ReadU32(c.SP + 184u);
            if (CpuTracking) PgxpCpu.Lw(22, c.SP + 184u, c.S6); // S6
            // This constant is the second operand handed to rdiv together with the shifted
            // parameter.
            c.A1 = 39321600u;
            if (CpuTracking) PgxpCpu.Lui(5, c.A1);
            b.WriteU32(c.SP + 160u, c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 160u, c.RA);
            b.WriteU32(c.SP + 156u, c.S7);
            if (CpuTracking) PgxpCpu.Sw(23, c.SP + 156u, c.S7);
            b.WriteU32(c.SP + 144u, c.S4);
            if (CpuTracking) PgxpCpu.Sw(20, c.SP + 144u, c.S4);
            b.WriteU32(c.SP + 136u, c.S2);
            if (CpuTracking) PgxpCpu.Sw(18, c.SP + 136u, c.S2);
            b.WriteU32(c.SP + 128u, c.S0);
            if (CpuTracking) PgxpCpu.Sw(16, c.SP + 128u, c.S0);
            uint __rt_0 = c.A0;
            // Shifting left by 16 puts the parameter into the upper half of the word before the
            // division.
            c.A0 = c.A0 << 16;
            if (CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, __rt_0);
            c.RA = 0x8003bb40u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // rdiv leaves its result, referred to below as t, in V0.
            nfs4_nfs4.rdiv(c, m);
            c.A0 = c.V0;
            if (CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = c.A0;
            if (CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            // t is kept at SP+24 because fixedmult may clobber A1, and it is reloaded as the
            // second operand of the next call. It is also the third word of the vector at SP+16.
            b.WriteU32(c.SP + 24u, c.A0);
            if (CpuTracking) PgxpCpu.Sw(4, c.SP + 24u, c.A0);
            c.RA = 0x8003bb50u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // First product: fixedmult with t as both operands. The result is stored at SP+20, the
            // second vector word.
            nfs4_nfs4.fixedmult(c, m);
            c.A1 = b.ReadU32(c.SP + 24u);
            if (CpuTracking) PgxpCpu.Lw(5, c.SP + 24u, c.A1); // A1
            c.A0 = c.V0;
            if (CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            b.WriteU32(c.SP + 20u, c.A0);
            if (CpuTracking) PgxpCpu.Sw(4, c.SP + 20u, c.A0);
            c.RA = 0x8003bb60u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.fixedmult(c, m);
            // A2 serves as the loop counter i and starts at 0.
            c.A2 = 0u;
            if (CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            uint __rt_1 = c.SP;
            // T3 points to the 4x4 block at SP+32, which holds four 16-byte rows.
            c.T3 = c.SP + 32u;
            if (CpuTracking) PgxpCpu.Addi(11, 29, (short)32, c.T3, __rt_1);
            c.V1 = 0x80050000u;
            if (CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint __lui_tmp_2 = c.V1;
            // A1 is the base of the record table at 0x80052308.
            c.A1 = c.V1 + 8968u;
            if (CpuTracking) PgxpCpu.Addi(5, 3, (short)8968, c.A1, __lui_tmp_2);
            // Each index times 20 is computed as (index*4 + index)*4. For example, index 3 gives
            // (12+3)*4 = 60, the byte offset of record 3.
            uint __rt_3 = c.S1;
            c.V1 = c.S1 << 2;
            if (CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, __rt_3);
            uint acc_4 = c.V1;
            uint add_5 = c.S1;
            c.V1 = acc_4 + add_5;
            if (CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, acc_4, add_5);
            uint __rt_6 = c.V1;
            c.T2 = c.V1 << 2;
            if (CpuTracking) PgxpCpu.Sll(10, 3, 2, c.T2, __rt_6);
            uint __rt_7 = c.S3;
            c.V1 = c.S3 << 2;
            if (CpuTracking) PgxpCpu.Sll(3, 19, 2, c.V1, __rt_7);
            uint acc_8 = c.V1;
            uint add_9 = c.S3;
            c.V1 = acc_8 + add_9;
            if (CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, acc_8, add_9);
            uint __rt_10 = c.V1;
            c.T1 = c.V1 << 2;
            if (CpuTracking) PgxpCpu.Sll(9, 3, 2, c.T1, __rt_10);
            uint __rt_11 = c.S5;
            c.V1 = c.S5 << 2;
            if (CpuTracking) PgxpCpu.Sll(3, 21, 2, c.V1, __rt_11);
            uint acc_12 = c.V1;
            uint add_13 = c.S5;
            c.V1 = acc_12 + add_13;
            if (CpuTracking) PgxpCpu.Add(3, 3, 21, c.V1, acc_12, add_13);
            uint __rt_14 = c.V1;
            c.T0 = c.V1 << 2;
            if (CpuTracking) PgxpCpu.Sll(8, 3, 2, c.T0, __rt_14);
            uint __rt_15 = c.S6;
            c.V1 = c.S6 << 2;
            if (CpuTracking) PgxpCpu.Sll(3, 22, 2, c.V1, __rt_15);
            uint acc_16 = c.V1;
            uint add_17 = c.S6;
            c.V1 = acc_16 + add_17;
            if (CpuTracking) PgxpCpu.Add(3, 3, 22, c.V1, acc_16, add_17);
            uint __rt_18 = c.V1;
            // A3 holds the byte offset of the fourth record, S6*20.
            c.A3 = c.V1 << 2;
            if (CpuTracking) PgxpCpu.Sll(7, 3, 2, c.A3, __rt_18);
            b.WriteU32(c.SP + 16u, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = 65536u;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The fourth vector word is the constant 65536, so the vector is {second product,
            // first product, t, 65536}.
            b.WriteU32(c.SP + 28u, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);

            
            // Temporaries for the loop body, declared once outside the loop.
            uint __rt_19; uint __rt_20; uint acc_21; uint add_22; uint acc_23; uint add_24; uint acc_25; uint add_26; uint acc_27; uint add_28; uint acc_29; uint add_30; uint acc_31; uint add_32; uint acc_33; uint add_34; uint acc_35; uint add_36; uint acc_37; uint add_38; uint __rt_39; uint __rt_40; uint __rt_41; uint __rt_42; 
            // Runs four times, for i = 0 to 3. Pass i copies word i of each of the four records
            // into column i of the block, one record per row.
            while (true){
                // Gives the runtime's interrupt handling a chance to run on every pass, since the
                // loop never calls out.
                Poll(c, m);
                __rt_19 = c.A2;
                // Shifting left 16 and then arithmetic right 14 sign-extends the low 16 bits of i
                // and multiplies by 4. For example, i = 2 gives byte offset 8.
                c.V1 = c.A2 << 16;
                if (CpuTracking) PgxpCpu.Sll(3, 6, 16, c.V1, __rt_19);
                __rt_20 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 14);
                if (CpuTracking) PgxpCpu.Sra(3, 3, 14, c.V1, __rt_20);
                acc_21 = c.V1;
                add_22 = c.T2;
                c.V0 = acc_21 + add_22;
                if (CpuTracking) PgxpCpu.Add(2, 3, 10, c.V0, acc_21, add_22);
                acc_23 = c.V0;
                add_24 = c.A1;
                c.V0 = acc_23 + add_24;
                if (CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, acc_23, add_24);
                // This reads word i of the first record. The store on the next line lands at
                // SP+32+i*4, in row 0.
                c.V0 = b.ReadU32(c.V0);
                if (CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                acc_25 = c.T3;
                add_26 = c.V1;
                c.A0 = acc_25 + add_26;
                if (CpuTracking) PgxpCpu.Add(4, 11, 3, c.A0, acc_25, add_26);
                b.WriteU32(c.A0, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                acc_27 = c.V1;
                add_28 = c.T1;
                c.V0 = acc_27 + add_28;
                if (CpuTracking) PgxpCpu.Add(2, 3, 9, c.V0, acc_27, add_28);
                acc_29 = c.V0;
                add_30 = c.A1;
                c.V0 = acc_29 + add_30;
                if (CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, acc_29, add_30);
                c.V0 = b.ReadU32(c.V0);
                if (CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                // Row 1 at SP+48 receives word i of the second record.
                b.WriteU32(c.A0 + 16u, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.A0 + 16u, c.V0);
                acc_31 = c.V1;
                add_32 = c.T0;
                c.V0 = acc_31 + add_32;
                if (CpuTracking) PgxpCpu.Add(2, 3, 8, c.V0, acc_31, add_32);
                acc_33 = c.V0;
                add_34 = c.A1;
                c.V0 = acc_33 + add_34;
                if (CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, acc_33, add_34);
                acc_35 = c.V1;
                add_36 = c.A3;
                c.V1 = acc_35 + add_36;
                if (CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, acc_35, add_36);
                c.V0 = b.ReadU32(c.V0);
                if (CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                acc_37 = c.V1;
                add_38 = c.A1;
                c.V1 = acc_37 + add_38;
                if (CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, acc_37, add_38);
                // Row 2 at SP+64 receives word i of the third record.
                b.WriteU32(c.A0 + 32u, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.A0 + 32u, c.V0);
                __rt_39 = c.A2;
                // i is incremented and sign-extended to 16 bits before the test against 4. Word i
                // of the fourth record has already been loaded into V1.
                c.V0 = c.A2 + 1u;
                if (CpuTracking) PgxpCpu.Addi(2, 6, (short)1, c.V0, __rt_39);
                c.A2 = c.V0;
                if (CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                __rt_40 = c.V0;
                c.V0 = c.V0 << 16;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __rt_40);
                __rt_41 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, __rt_41);
                c.V1 = b.ReadU32(c.V1);
                if (CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
                __rt_42 = c.V0;
                c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0);
                if (CpuTracking) PgxpCpu.Slti(2, 2, (short)4, c.V0, __rt_42);
                // On the last pass the loop breaks before storing row 3. The store after the loop
                // completes that pass, so every pass writes all four rows.
                if (c.V0 == 0u) break;
                b.WriteU32(c.A0 + 48u, c.V1);
                if (CpuTracking) PgxpCpu.Sw(3, c.A0 + 48u, c.V1);
            }
            // Row 3 at SP+80 receives word i of the fourth record for i = 3, the final pass.
            b.WriteU32(c.A0 + 48u, c.V1);
            if (CpuTracking) PgxpCpu.Sw(3, c.A0 + 48u, c.V1);
            uint __rt_81 = c.SP;
            // First call: source is the vector at SP+16, table is at 0x800523A8 (kept in S7 for
            // reuse later), and the output buffer is SP+96.
            c.A0 = c.SP + 16u;
            if (CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, __rt_81);
            c.V0 = 0x80050000u;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __lui_tmp_82 = c.V0;
            c.S7 = c.V0 + 9128u;
            if (CpuTracking) PgxpCpu.Addi(23, 2, (short)9128, c.S7, __lui_tmp_82);
            c.A1 = c.S7;
            if (CpuTracking) PgxpCpu.Move(5, 23, c.A1);
            uint __rt_83 = c.SP;
            c.S0 = c.SP + 96u;
            if (CpuTracking) PgxpCpu.Addi(16, 29, (short)96, c.S0, __rt_83);
            c.A2 = c.S0;
            if (CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.RA = 0x8003bc30u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            TransformVector(c, m);
            // Second call: the SP+96 output is the source and the record block at SP+32 is the
            // table. The four result words are read back from SP+112.
            c.A0 = c.S0;
            if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            uint __rt_84 = c.SP;
            c.S4 = c.SP + 32u;
            if (CpuTracking) PgxpCpu.Addi(20, 29, (short)32, c.S4, __rt_84);
            c.A1 = c.S4;
            if (CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            uint __rt_85 = c.SP;
            c.S2 = c.SP + 112u;
            if (CpuTracking) PgxpCpu.Addi(18, 29, (short)112, c.S2, __rt_85);
            c.A2 = c.S2;
            if (CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            c.RA = 0x8003bc48u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            TransformVector(c, m);
            // Result word 0, halved by an arithmetic shift, is stored through the seventh
            // argument.
            c.V0 = b.ReadU32(c.SP + 112u);
            if (CpuTracking) PgxpCpu.Lw(2, c.SP + 112u, c.V0); // V0
            c.V1 = b.ReadU32(c.SP + 192u);
            if (CpuTracking) PgxpCpu.Lw(3, c.SP + 192u, c.V1); // V1
            uint __rt_86 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, __rt_86);
            b.WriteU32(c.V1, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            // Result word 1, halved the same way, is stored through the eighth argument.
            c.V0 = b.ReadU32(c.SP + 116u);
            if (CpuTracking) PgxpCpu.Lw(2, c.SP + 116u, c.V0); // V0
            c.V1 = b.ReadU32(c.SP + 196u);
            if (CpuTracking) PgxpCpu.Lw(3, c.SP + 196u, c.V1); // V1
            uint __rt_87 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, __rt_87);
            b.WriteU32(c.V1, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            // Result word 2 is halved and then divided by 65536 with rounding toward zero. A
            // negative value gets 65535 added before the shift. For example, -196608 halves to
            // -98304, becomes -32769, and shifts to -1, where a plain shift would give -2.
            c.V0 = b.ReadU32(c.SP + 120u);
            if (CpuTracking) PgxpCpu.Lw(2, c.SP + 120u, c.V0); // V0
            uint __rt_88 = c.V0;
            c.V1 = (uint)((int)c.V0 >> 1);
            if (CpuTracking) PgxpCpu.Sra(3, 2, 1, c.V1, __rt_88);
            if ((int)c.V1 >= 0){
                uint __rt_89 = c.V1;
                c.V0 = (uint)((int)c.V1 >> 16);
                if (CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, __rt_89);
            } else {
                uint __rt_90 = c.V1;
                c.V0 = (uint)((int)c.V1 >> 16);
                if (CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, __rt_90);
                uint __rt_91 = 0u;
                c.V0 = 65535u;
                if (CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, __rt_91);
                uint acc_92 = c.V1;
                uint add_93 = c.V0;
                c.V1 = acc_92 + add_93;
                if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, acc_92, add_93);
                uint __rt_94 = c.V1;
                c.V0 = (uint)((int)c.V1 >> 16);
                if (CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, __rt_94);
            }
            // The scaled word 2 is stored through the ninth argument.
            c.V1 = b.ReadU32(c.SP + 200u);
            if (CpuTracking) PgxpCpu.Lw(3, c.SP + 200u, c.V1); // V1
            b.WriteU32(c.V1, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            // Result word 3 gets the same halving and divide-by-65536 toward zero. Only the
            // negative branch adds 65535 to V1; for a non-negative value V1 is shifted unchanged.
            c.V0 = b.ReadU32(c.SP + 124u);
            if (CpuTracking) PgxpCpu.Lw(2, c.SP + 124u, c.V0); // V0
            uint __rt_95 = c.V0;
            c.V1 = (uint)((int)c.V0 >> 1);
            if (CpuTracking) PgxpCpu.Sra(3, 2, 1, c.V1, __rt_95);
            if ((int)c.V1 >= 0){
                uint __rt_96 = 0u;
                c.V0 = 65535u;
                if (CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, __rt_96);
            } else {
                uint __rt_97 = 0u;
                c.V0 = 65535u;
                if (CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, __rt_97);
                uint acc_98 = c.V1;
                uint add_99 = c.V0;
                c.V1 = acc_98 + add_99;
                if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, acc_98, add_99);
            }
            uint __rt_108 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16);
            if (CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, __rt_108);
            // A3 is set back to the record table base, and A2 is set to the upper half of the
            // second table's address, 0x800530A8.
            c.A3 = 0x80050000u;
            if (CpuTracking) PgxpCpu.Lui(7, c.A3);
            uint __lui_tmp_109 = c.A3;
            c.A3 = c.A3 + 8968u;
            if (CpuTracking) PgxpCpu.Addi(7, 7, (short)8968, c.A3, __lui_tmp_109);
            c.V0 = b.ReadU32(c.SP + 204u);
            if (CpuTracking) PgxpCpu.Lw(2, c.SP + 204u, c.V0); // V0
            c.A2 = 0x80050000u;
            if (CpuTracking) PgxpCpu.Lui(6, c.A2);
            // The scaled word 3 is stored through the tenth argument.
            b.WriteU32(c.V0, c.V1);
            if (CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
            // The block's first column is rebuilt: word 4 of the first record, read at record
            // offset 16, plus word 0 of the second table replaces element 0 of row 0. The loop
            // above never copied this fifth record word.
            uint __rt_110 = c.S1;
            c.V0 = c.S1 << 2;
            if (CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, __rt_110);
            uint acc_111 = c.V0;
            uint add_112 = c.S1;
            c.V0 = acc_111 + add_112;
            if (CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, acc_111, add_112);
            uint __rt_113 = c.V0;
            c.V0 = c.V0 << 2;
            if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __rt_113);
            uint acc_114 = c.V0;
            uint add_115 = c.A3;
            c.V0 = acc_114 + add_115;
            if (CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, acc_114, add_115);
            c.V0 = b.ReadU32(c.V0 + 16u);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
            // V1 is read using the base before A2 has its low part added, so this is table word 0.
            // A2 then points at the table for the +4, +8 and +12 reads that follow.
            c.V1 = b.ReadU32(c.A2 + 12456u);
            if (CpuTracking) PgxpCpu.Lw(3, c.A2 + 12456u, c.V1); // V1
            uint acc_117 = c.A2;
            c.A2 = acc_117 + 12456u;
            if (CpuTracking) PgxpCpu.Addi(6, 6, (short)12456, c.A2, acc_117);
            uint acc_119 = c.V0;
            uint add_120 = c.V1;
            c.V0 = acc_119 + add_120;
            if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, acc_119, add_120);
            b.WriteU32(c.SP + 32u, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
            // Row 1 at SP+48: word 4 of the second record plus word 1 of the second table. A0 is
            // set back to SP+16 for the next call.
            uint __rt_121 = c.S3;
            c.V0 = c.S3 << 2;
            if (CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, __rt_121);
            uint acc_122 = c.V0;
            uint add_123 = c.S3;
            c.V0 = acc_122 + add_123;
            if (CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, acc_122, add_123);
            uint __rt_124 = c.V0;
            c.V0 = c.V0 << 2;
            if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __rt_124);
            uint acc_125 = c.V0;
            uint add_126 = c.A3;
            c.V0 = acc_125 + add_126;
            if (CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, acc_125, add_126);
            c.V0 = b.ReadU32(c.V0 + 16u);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
            c.V1 = b.ReadU32(c.A2 + 4u);
            if (CpuTracking) PgxpCpu.Lw(3, c.A2 + 4u, c.V1); // V1
            uint __rt_128 = c.SP;
            c.A0 = c.SP + 16u;
            if (CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, __rt_128);
            uint acc_129 = c.V0;
            uint add_130 = c.V1;
            c.V0 = acc_129 + add_130;
            if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, acc_129, add_130);
            b.WriteU32(c.SP + 48u, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.SP + 48u, c.V0);
            // Row 2 at SP+64: word 4 of the third record plus word 2 of the second table. A1 is
            // set back to the S7 table.
            uint __rt_131 = c.S5;
            c.V0 = c.S5 << 2;
            if (CpuTracking) PgxpCpu.Sll(2, 21, 2, c.V0, __rt_131);
            uint acc_132 = c.V0;
            uint add_133 = c.S5;
            c.V0 = acc_132 + add_133;
            if (CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, acc_132, add_133);
            uint __rt_134 = c.V0;
            c.V0 = c.V0 << 2;
            if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __rt_134);
            uint acc_135 = c.V0;
            uint add_136 = c.A3;
            c.V0 = acc_135 + add_136;
            if (CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, acc_135, add_136);
            c.V0 = b.ReadU32(c.V0 + 16u);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
            c.V1 = b.ReadU32(c.A2 + 8u);
            if (CpuTracking) PgxpCpu.Lw(3, c.A2 + 8u, c.V1); // V1
            c.A1 = c.S7;
            if (CpuTracking) PgxpCpu.Move(5, 23, c.A1);
            uint acc_138 = c.V0;
            uint add_139 = c.V1;
            c.V0 = acc_138 + add_139;
            if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, acc_138, add_139);
            b.WriteU32(c.SP + 64u, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.SP + 64u, c.V0);
            // Row 3 at SP+80: word 4 of the fourth record plus word 3 of the second table. A2 is
            // set back to the SP+96 buffer. Columns 1 to 3 keep their values from the loop.
            uint __rt_140 = c.S6;
            c.V0 = c.S6 << 2;
            if (CpuTracking) PgxpCpu.Sll(2, 22, 2, c.V0, __rt_140);
            uint acc_141 = c.V0;
            uint add_142 = c.S6;
            c.V0 = acc_141 + add_142;
            if (CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, acc_141, add_142);
            uint __rt_143 = c.V0;
            c.V0 = c.V0 << 2;
            if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __rt_143);
            uint acc_144 = c.V0;
            uint add_145 = c.A3;
            c.V0 = acc_144 + add_145;
            if (CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, acc_144, add_145);
            c.V0 = b.ReadU32(c.V0 + 16u);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
            c.V1 = b.ReadU32(c.A2 + 12u);
            if (CpuTracking) PgxpCpu.Lw(3, c.A2 + 12u, c.V1); // V1
            c.A2 = c.S0;
            if (CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            uint acc_147 = c.V0;
            uint add_148 = c.V1;
            c.V0 = acc_147 + add_148;
            if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, acc_147, add_148);
            b.WriteU32(c.SP + 80u, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.SP + 80u, c.V0);
            c.RA = 0x8003bd58u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // The same two-call sequence runs as before. The vector at SP+16 is unchanged, so only
            // the rebuilt first column changes the outcome.
            TransformVector(c, m);
            c.A0 = c.S0;
            if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S4;
            if (CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = c.S2;
            if (CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            c.RA = 0x8003bd68u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            TransformVector(c, m);
            // Only result word 0 is used from this pass. It is halved and divided by 65536 toward
            // zero, in the same way as word 3 above.
            c.V0 = b.ReadU32(c.SP + 112u);
            if (CpuTracking) PgxpCpu.Lw(2, c.SP + 112u, c.V0); // V0
            uint __rt_149 = c.V0;
            c.V1 = (uint)((int)c.V0 >> 1);
            if (CpuTracking) PgxpCpu.Sra(3, 2, 1, c.V1, __rt_149);
            if ((int)c.V1 >= 0){
                uint __rt_150 = 0u;
                c.V0 = 65535u;
                if (CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, __rt_150);
            } else {
                uint __rt_153 = 0u;
                c.V0 = 65535u;
                if (CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, __rt_153);
                uint add_156 = c.V1;
                uint add_157 = c.V0;
                c.V1 = add_156 + add_157;
                if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, add_156, add_157);
            }
            c.V0 = b.ReadU32(c.SP + 208u);
            if (CpuTracking) PgxpCpu.Lw(2, c.SP + 208u, c.V0); // V0
            uint __rt_158 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16);
            if (CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, __rt_158);
            // This stores through the eleventh argument, read from SP+208.
            b.WriteU32(c.V0, c.V1);
            if (CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
            // Epilogue: restores RA and S0 to S7 from the frame, then releases the 168 bytes, so
            // the caller sees its registers and stack unchanged.
            c.RA = b.ReadU32(c.SP + 160u);
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 160u, c.RA); // RA
            c.S7 = b.ReadU32(c.SP + 156u);
            if (CpuTracking) PgxpCpu.Lw(23, c.SP + 156u, c.S7); // S7
            c.S6 = b.ReadU32(c.SP + 152u);
            if (CpuTracking) PgxpCpu.Lw(22, c.SP + 152u, c.S6); // S6
            c.S5 = b.ReadU32(c.SP + 148u);
            if (CpuTracking) PgxpCpu.Lw(21, c.SP + 148u, c.S5); // S5
            c.S4 = b.ReadU32(c.SP + 144u);
            if (CpuTracking) PgxpCpu.Lw(20, c.SP + 144u, c.S4); // S4
            c.S3 = b.ReadU32(c.SP + 140u);
            if (CpuTracking) PgxpCpu.Lw(19, c.SP + 140u, c.S3); // S3
            c.S2 = b.ReadU32(c.SP + 136u);
            if (CpuTracking) PgxpCpu.Lw(18, c.SP + 136u, c.S2); // S2
            c.S1 = b.ReadU32(c.SP + 132u);
            if (CpuTracking) PgxpCpu.Lw(17, c.SP + 132u, c.S1); // S1
            c.S0 = b.ReadU32(c.SP + 128u);
            if (CpuTracking) PgxpCpu.Lw(16, c.SP + 128u, c.S0); // S0
            uint __rt_159 = c.SP;
            c.SP = c.SP + 168u;
            if (CpuTracking) PgxpCpu.Addi(29, 29, (short)168, c.SP, __rt_159);
        }
    }
}
