/*
 * Decides a 0/1 result for a set of 160-byte records, and on success writes one record index
 * through a caller-supplied pointer. A0 is the record base, A1 the record count and A2 the output
 * pointer, all passed through CpuContext registers, with PSMemory as the memory. It returns early
 * with 0 unless Stattool_CheckForHumanCar__FP10Car_tStats reports 1. Otherwise it reserves three
 * buffers with reservememadr and fills a per-record value table, which func_8004AD40 takes along
 * with an index table. It then scans the index table for a qualifying record and compares that
 * record's value with one taken from Stattool_GetRecords__FsP13tRecordBuffer output. Every path
 * that reserved the buffers releases all three with purgememadr before the shared epilogue
 * restores the saved registers. When Pgxp.CpuTracking is on, each register or memory step is
 * mirrored to PgxpCpu with the register numbers involved.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

//Function: func_80049CC8

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Returns in V0 either 0 or the halfword flag kept at SP+48. The index is written through the
    /// A2 pointer only on the path that reaches the record comparison.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80049CC8_Orig(CpuContext c, IMemory m)
    {
        // Reads and writes go through PSMemory, so the IMemory passed in must be that type or the
        // cast throws.
        var b = (PSMemory)m;
        var sp = c.SP;
        // Builds a 104-byte frame. The saved registers sit at SP+64..SP+100 and are reloaded from
        // the same slots at the end.
        c.SP = (uint)(c.SP - 104); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -104, c.SP, sp); }
        b.WriteU32((uint)(c.SP + 92), c.S7); if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, (uint)(c.SP + 92), c.S7); }
        c.S7 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 4, c.S7); }
        b.WriteU32((uint)(c.SP + 64), c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 64), c.S0); }
        c.S0 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
        b.WriteU32((uint)(c.SP + 100), c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + 100), c.RA); }
        b.WriteU32((uint)(c.SP + 96), c.FP); if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, (uint)(c.SP + 96), c.FP); }
        b.WriteU32((uint)(c.SP + 88), c.S6); if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, (uint)(c.SP + 88), c.S6); }
        b.WriteU32((uint)(c.SP + 84), c.S5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, (uint)(c.SP + 84), c.S5); }
        b.WriteU32((uint)(c.SP + 80), c.S4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, (uint)(c.SP + 80), c.S4); }
        b.WriteU32((uint)(c.SP + 76), c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, (uint)(c.SP + 76), c.S3); }
        b.WriteU32((uint)(c.SP + 72), c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (uint)(c.SP + 72), c.S2); }
        b.WriteU32((uint)(c.SP + 68), c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (uint)(c.SP + 68), c.S1); }
        // The output pointer goes to SP+112, which is the old SP plus 8, outside this frame. It is
        // read back there just before the final write.
        b.WriteU32((uint)(c.SP + 112), c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, (uint)(c.SP + 112), c.A2); }
        // The result flag starts at 0. Only the positive-value test further down changes it, to 1.
        b.WriteU16((uint)(c.SP + 48), 0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.SP + 48), 0); }
        c.RA = 0x80049d08; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // A0 still holds the record base, so the check receives the same pointer that S7 keeps for
        // the rest of the method.
        Stattool_CheckForHumanCar__FP10Car_tStats(c, b);
        c.S6 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 2, c.S6); }
        var v0_1 = c.S6;
        // Only the low 16 bits of the check result count, sign-extended. For example, 0x00020001
        // compares as 1 and passes.
        c.V0 = c.S6 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 22, 16, c.V0, v0_1); }
        var v0_2 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, v0_2); }
        c.V1 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        if (c.V0 == c.V1)
        {
            b.WriteU16((uint)(c.SP + 40), (ushort)c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 40), c.S0); }
        }
        else
        {
            // The count is saved in both branches, but this branch returns 0 straight away with
            // nothing reserved.
            b.WriteU16((uint)(c.SP + 40), (ushort)c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 40), c.S0); }
            c.V0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            goto label_6;
        }
        // The first buffer is (short)count*4 bytes, the second count*2 and the third 360, each
        // with 16 as the third argument. Their addresses end up in S5, S4 and FP. A0 is a fixed
        // address for each call.
        c.A0 = 0x80010000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        var at_1 = c.A0;
        c.A0 = c.A0 + 9324; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 9324, c.A0, at_1); }
        var v0_6 = c.S0;
        c.V0 = c.S0 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 16, c.V0, v0_6); }
        var v0_7 = c.V0;
        // S0 becomes the sign-extended count. For a count of 6 the first two requests are 24 and
        // 12 bytes. A count whose low half is 0x8000 or more turns negative and both loops are
        // skipped.
        c.S0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 2, 16, c.S0, v0_7); }
        var v0_8 = c.S0;
        c.A1 = c.S0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 16, 2, c.A1, v0_8); }
        c.A2 = 16; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.RA = 0x80049d44; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.reservememadr(c, b);
        c.A0 = 0x80010000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        var at_2 = c.A0;
        c.A0 = c.A0 + 9332; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 9332, c.A0, at_2); }
        var v0_11 = c.S0;
        c.A1 = c.S0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 16, 1, c.A1, v0_11); }
        c.A2 = 16; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.S5 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 2, c.S5); }
        c.RA = 0x80049d5c; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.reservememadr(c, b);
        c.A0 = 0x80010000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        var at_3 = c.A0;
        c.A0 = c.A0 + 9340; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 9340, c.A0, at_3); }
        c.A1 = 360; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.A2 = 16; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.S4 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 2, c.S4); }
        c.RA = 0x80049d74; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.reservememadr(c, b);
        c.S3 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
        // With a count of zero or less the table-filling loop does not run, and S5 stays
        // unwritten.
        if ((int)c.S0 <= 0)
        {
            c.FP = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 2, c.FP); }
        }
        else
        {
            c.FP = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 2, c.FP); }
            // The count is kept at SP+56 because S0 is reused as the record pointer inside the
            // loop.
            b.WriteU32((uint)(c.SP + 56), c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 56), c.S0); }
            var v0_50 = c.S3;
            c.V0 = c.S3 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 16, c.V0, v0_50); }
            while (true)
            {
                // Interrupts.Poll runs at the top of every pass of this loop.
                Interrupts.Poll(c, b);
                var v0_51 = c.V0;
                c.S1 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 2, 16, c.S1, v0_51); }
                var v0_52 = c.S1;
                c.S2 = c.S1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(18, 17, 2, c.S2, v0_52); }
                var v0_53 = c.S2;
                var v1_26 = c.S1;
                // i*4 + i = 5i, and shifting left by 5 gives 160i. The record address is therefore
                // S7 + 160i; for example, i=3 gives S7+480.
                c.V0 = v0_53 + v1_26; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 17, c.V0, v0_53, v1_26); }
                var v0_20 = c.V0;
                c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, v0_20); }
                var v0_21 = c.V0;
                var v1_29 = c.S7;
                c.S0 = v0_21 + v1_29; if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 23, c.S0, v0_21, v1_29); }
                c.A0 = 0x80110000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                // The record's signed halfword at offset 96 is passed with a fixed address in A0.
                // The returned V0 is used below as an address.
                c.A1 = (uint)(short)b.ReadU16((uint)(c.S0 + 96)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, (uint)(c.S0 + 96), c.A1); }
                var at_5 = c.A0;
                c.A0 = c.A0 + 21804; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 21804, c.A0, at_5); }
                c.RA = 0x80049dac; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                GetCarFromSimID__11tCarManagers(c, b);
                c.V1 = b.ReadU32((uint)(c.S0 + 108)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.S0 + 108), c.V1); }
                var v1_34 = c.V1;
                // If bit 512 of the record's word at offset 108 is set, the loop stops and control
                // goes to label_3. That path releases the buffers and returns 0.
                c.V1 = c.V1 & 512; if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 512, c.V1, v1_34); }
                if (c.V1 != 0)
                {
                    goto label_3;
                }
                // Reads the byte at offset 2 of the address returned by
                // GetCarFromSimID__11tCarManagers. Subtracting 7 and doing an unsigned compare
                // below 2 accepts only 7 or 8, because smaller bytes wrap to large values.
                c.V0 = b.ReadU8((uint)(c.V0 + 2)); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                var v0_25 = c.V0;
                c.V0 = c.V0 - 7; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -7, c.V0, v0_25); }
                var v0_26 = c.V0;
                c.V0 = (uint)(c.V0 < 2 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 2, c.V0, v0_26); }
                if (c.V0 != 0)
                {
                    var v0_28 = c.S2;
                    var a1_5 = c.S5;
                    c.A0 = v0_28 + a1_5; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 18, 21, c.A0, v0_28, a1_5); }
                }
                else
                {
                    var v0_31 = c.S2;
                    var a1_6 = c.S5;
                    c.A0 = v0_31 + a1_6; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 18, 21, c.A0, v0_31, a1_6); }
                    // For any other byte, S5[i] is copied from the record's word at offset 156.
                    c.V1 = b.ReadU32((uint)(c.S0 + 156)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.S0 + 156), c.V1); }
                    var v0_32 = c.S2;
                    var v1_38 = c.S5;
                    c.V0 = v0_32 + v1_38; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 21, c.V0, v0_32, v1_38); }
                    b.WriteU32(c.V0, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0, c.V1); }
                    goto label_0;
                }
                var v1_39 = c.S1;
                // For bytes 7 and 8, S5[i] = (i+1) multiplied by 5, then 15, then 15, then shifted
                // left by 7, which is (i+1)*144000. For example, i=0 gives 144000 and i=2 gives
                // 432000.
                c.V1 = c.S1 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 17, 1, c.V1, v1_39); }
                var v0_39 = c.V1;
                c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, v0_39); }
                var v0_40 = c.V0;
                var v1_43 = c.V1;
                c.V0 = v0_40 + v1_43; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, v0_40, v1_43); }
                var v0_41 = c.V0;
                c.V1 = c.V0 << 4; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, v0_41); }
                var v1_45 = c.V1;
                var v0_42 = c.V0;
                c.V1 = v1_45 - v0_42; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, v1_45, v0_42); }
                var v1_46 = c.V1;
                c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, v1_46); }
                var v0_43 = c.V0;
                var v1_48 = c.V1;
                c.V0 = v0_43 - v1_48; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, v0_43, v1_48); }
                var v0_44 = c.V0;
                c.V0 = c.V0 << 7; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 7, c.V0, v0_44); }
                b.WriteU32(c.A0, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0, c.V0); }
                label_0: ;
                var v0_45 = c.S3;
                // The counter is compared after a 16-bit sign extension against the count saved at
                // SP+56, so both sides are treated as signed shorts.
                c.V0 = c.S3 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 1, c.V0, v0_45); }
                c.S3 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }
                var v0_46 = c.V0;
                c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, v0_46); }
                c.A3 = b.ReadU32((uint)(c.SP + 56)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, (uint)(c.SP + 56), c.A3); }
                var v0_47 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, v0_47); }
                var v0_48 = c.V0;
                var a3_1 = c.A3;
                c.V0 = (uint)((int)v0_48 < (int)a3_1 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 7, c.V0, v0_48, a3_1); }
                if (c.V0 == 0)
                {
                    break;
                }
                var v0_49 = c.S3;
                c.V0 = c.S3 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 16, c.V0, v0_49); }
            }
            var v0_1b = c.S3;
            c.V0 = c.S3 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 16, c.V0, v0_1b); }
        }
        // The count is reloaded from SP+40 with ReadU16 and then sign-extended by the shift pair.
        c.A3 = b.ReadU16((uint)(c.SP + 40)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, (uint)(c.SP + 40), c.A3); }
        var v0_1c = c.A3;
        c.V0 = c.A3 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 7, 16, c.V0, v0_1c); }
        var v0_1d = c.V0;
        c.A0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 16, c.A0, v0_1d); }
        var a0_2 = c.A0;
        // With fewer than two records, only the first halfword of the S4 buffer is set to 0.
        // Otherwise func_8004AD40 receives the count in A0, S5 in A1 and S4 in A2.
        c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 2, c.V0, a0_2); }
        if (c.V0 != 0)
        {
            c.A1 = c.S5; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
        }
        else
        {
            c.A1 = c.S5; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
            c.A2 = c.S4; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 20, c.A2); }
            c.RA = 0x80049e50; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8004AD40(c, b);
            goto label_1;
        }
        b.WriteU16(c.S4, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S4, 0); }
        label_1: ;
        c.A3 = b.ReadU16((uint)(c.SP + 40)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, (uint)(c.SP + 40), c.A3); }
        var v0_1e = c.A3;
        c.V0 = c.A3 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 7, 16, c.V0, v0_1e); }
        var v0_1f = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, v0_1f); }
        // When the count is zero or less, S6 still holds the check result, whose low 16 bits are
        // 1. Control therefore reaches label_4 with A0 = 0 and reads S4[0].
        if ((int)c.V0 <= 0)
        {
            c.A0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        }
        else
        {
            c.A0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            // The search uses A0 as the index j and A1 as the count limit.
            c.A1 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
            while (true)
            {
                Interrupts.Poll(c, b);
                var v0_20 = c.A0;
                // Shifting left 16 and arithmetic-right 15 turns j into a sign-extended byte
                // offset of 2j. V1 becomes the signed halfword S4[j].
                c.V0 = c.A0 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, v0_20); }
                var v0_21 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 15); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 15, c.V0, v0_21); }
                var v0_22 = c.V0;
                var v1_2 = c.S4;
                c.V0 = v0_22 + v1_2; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 20, c.V0, v0_22, v1_2); }
                c.V1 = (uint)(short)b.ReadU16((uint)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)c.V0, c.V1); }
                var v1_3 = c.V1;
                c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, v1_3); }
                var v0_23 = c.V0;
                var v1_4 = c.V1;
                c.V0 = v0_23 + v1_4; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, v0_23, v1_4); }
                var v0_24 = c.V0;
                c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, v0_24); }
                var v0_25 = c.V0;
                var v1_7 = c.S7;
                c.V0 = v0_25 + v1_7; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 23, c.V0, v0_25, v1_7); }
                // Records whose word at offset 108 has bit 4 clear are passed over.
                c.V0 = b.ReadU32((uint)(c.V0 + 108)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.V0 + 108), c.V0); }
                var v0_27 = c.V0;
                c.V0 = c.V0 & 4; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 4, c.V0, v0_27); }
                if (c.V0 == 0)
                {
                    var v0_29 = c.V1;
                    c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, v0_29); }
                }
                else
                {
                    var v0_30 = c.V1;
                    c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, v0_30); }
                    var v0_31 = c.V0;
                    var v1_10 = c.S4;
                    c.V0 = v0_31 + v1_10; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 20, c.V0, v0_31, v1_10); }
                    // This reads S4 at position V1, the value just loaded, rather than at j. The
                    // record named by that second entry must have a positive word at offset 156 to
                    // end the search.
                    c.V1 = (uint)(short)b.ReadU16((uint)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)c.V0, c.V1); }
                    var v1_11 = c.V1;
                    c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, v1_11); }
                    var v0_32 = c.V0;
                    var v1_12 = c.V1;
                    c.V0 = v0_32 + v1_12; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, v0_32, v1_12); }
                    var v0_33 = c.V0;
                    c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, v0_33); }
                    var v0_34 = c.V0;
                    var v1_15 = c.S7;
                    c.V0 = v0_34 + v1_15; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 23, c.V0, v0_34, v1_15); }
                    c.V0 = b.ReadU32((uint)(c.V0 + 156)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.V0 + 156), c.V0); }
                    if ((int)c.V0 > 0)
                    {
                        c.S6 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(22, c.S6); }
                        goto label_2;
                    }
                    // This S6 = 1 is replaced by 0 below before S6 is tested. Only the jump above
                    // reaches label_2 with S6 still 1.
                    c.S6 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(22, c.S6); }
                }
                var v0_36 = c.A0;
                c.V0 = c.A0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, 1, c.V0, v0_36); }
                c.A0 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                var v0_37 = c.V0;
                c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, v0_37); }
                var v0_38 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, v0_38); }
                var v0_39 = c.V0;
                var a1_1b = c.A1;
                c.V0 = (uint)((int)v0_39 < (int)a1_1b ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, v0_39, a1_1b); }
                if (c.V0 == 0)
                {
                    break;
                }
                // S6 is cleared on every pass and after the last one, so running out of entries
                // leaves S6 at 0.
                c.S6 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 0, c.S6); }
            }
            c.S6 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 0, c.S6); }
        }
        // A nonzero low half of S6 sends control to label_4 with j in A0. A zero low half releases
        // the buffers and returns the flag at SP+48, which is still 0 at that point.
        label_2: ;
        var v0_3b = c.S6;
        c.V0 = c.S6 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 22, 16, c.V0, v0_3b); }
        if (c.V0 != 0)
        {
            var a0_15 = c.A0;
            c.V0 = c.A0 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, a0_15); }
            goto label_4;
        }
        var a0_17 = c.A0;
        c.V0 = c.A0 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, a0_17); }
        c.A0 = c.S5; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
        goto label_5;
        // Only the bit-512 test reaches this point. It releases S5, S4 and FP in that order and
        // returns 0 without touching the output pointer.
        label_3: ;
        c.A0 = c.S5; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
        c.RA = 0x80049f14; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.purgememadr(c, b);
        c.A0 = c.S4; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
        c.RA = 0x80049f1c; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.purgememadr(c, b);
        c.A0 = c.FP; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 30, c.A0); }
        c.RA = 0x80049f24; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.purgememadr(c, b);
        c.V0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        goto label_6;
        label_4: ;
        var v0_15 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 15); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 15, c.V0, v0_15); }
        var v0_16 = c.V0;
        var s4_1 = c.S4;
        c.V0 = v0_16 + s4_1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 20, c.V0, v0_16, s4_1); }
        // S0 becomes the zero-extended halfword S4[j]. It is sign-extended again before it is used
        // as a record index.
        c.S0 = b.ReadU16((uint)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Lh(16, (uint)c.V0, c.S0); }
        c.RA = 0x80049f40; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The value from Front_GetTrackRaced__Fv is sign-extended into A0, and FP, the 360-byte
        // buffer, is passed with it.
        Front_GetTrackRaced__Fv(c, b);
        var v0_16b = c.V0;
        c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, v0_16b); }
        var v0_16c = c.V0;
        c.A0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 16, c.A0, v0_16c); }
        c.A1 = c.FP; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 30, c.A1); }
        c.RA = 0x80049f50; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Stattool_GetRecords__FsP13tRecordBuffer(c, b);
        var sp_2 = c.SP;
        // func_800EB420 gets the stack area at SP+16, the FP buffer and 20. The word read from
        // SP+32 below falls inside those 20 bytes.
        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, sp_2); }
        c.A1 = c.FP; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 30, c.A1); }
        c.A2 = 20; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.RA = 0x80049f60; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.func_800EB420(c, b);
        var v0_17 = c.S0;
        c.V1 = c.S0 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 16, c.V1, v0_17); }
        var v1_18 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 16); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, v1_18); }
        var v1_19 = c.V1;
        c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, v1_19); }
        var v0_18 = c.V0;
        var v1_20 = c.V1;
        c.V0 = v0_18 + v1_20; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, v0_18, v1_20); }
        var v0_19 = c.V0;
        c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, v0_19); }
        var v0_1a = c.V0;
        var v1_23 = c.S7;
        c.V0 = v0_1a + v1_23; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 23, c.V0, v0_1a, v1_23); }
        // A0 is the word at offset 156 of record S0, and V1 is the word at SP+32. The compare is
        // signed.
        c.A0 = b.ReadU32((uint)(c.V0 + 156)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.V0 + 156), c.A0); }
        c.V1 = b.ReadU32((uint)(c.SP + 32)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.SP + 32), c.V1); }
        var v1_1e = c.V1;
        var a0_6 = c.A0;
        c.V0 = (uint)((int)v1_1e < (int)a0_6 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, v1_1e, a0_6); }
        // The flag becomes 1 when the record value is positive and the stack value is either 0 or
        // not less than it. For example, 0 vs 5000 sets it, 6000 vs 5000 sets it, and 3000 vs 5000
        // leaves it 0.
        if (c.V0 == 0 || c.V1 == 0)
        {
            if ((int)c.A0 <= 0)
            {
                c.A3 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            }
            else
            {
                c.A3 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                b.WriteU16((uint)(c.SP + 48), (ushort)c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, (uint)(c.SP + 48), c.A3); }
            }
        }
        // The found index S0 is stored as a halfword at the pointer saved from A2, whichever way
        // the flag went.
        c.A3 = b.ReadU32((uint)(c.SP + 112)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, (uint)(c.SP + 112), c.A3); }
        c.A0 = c.S5; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
        b.WriteU16(c.A3, (ushort)c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, c.A3, c.S0); }
        // Both entries arrive here with A0 = S5, so all three buffers are released before the flag
        // is read.
        label_5: ;
        c.RA = 0x80049fb8; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.purgememadr(c, b);
        c.A0 = c.S4; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
        c.RA = 0x80049fc0; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.purgememadr(c, b);
        c.A0 = c.FP; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 30, c.A0); }
        c.RA = 0x80049fc8; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.purgememadr(c, b);
        // The flag at SP+48 is read zero-extended and returned in V0, so the result is 0 or 1.
        c.A3 = b.ReadU16((uint)(c.SP + 48)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, (uint)(c.SP + 48), c.A3); }
        c.V0 = c.A3; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
        // label_6 is shared by every exit. It restores RA, FP and S7..S0 from their frame slots
        // and then drops the 104-byte frame.
        label_6: ;
        c.RA = b.ReadU32((uint)(c.SP + 100)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 100), c.RA); }
        c.FP = b.ReadU32((uint)(c.SP + 96)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, (uint)(c.SP + 96), c.FP); }
        c.S7 = b.ReadU32((uint)(c.SP + 92)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, (uint)(c.SP + 92), c.S7); }
        c.S6 = b.ReadU32((uint)(c.SP + 88)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, (uint)(c.SP + 88), c.S6); }
        c.S5 = b.ReadU32((uint)(c.SP + 84)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, (uint)(c.SP + 84), c.S5); }
        c.S4 = b.ReadU32((uint)(c.SP + 80)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, (uint)(c.SP + 80), c.S4); }
        c.S3 = b.ReadU32((uint)(c.SP + 76)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, (uint)(c.SP + 76), c.S3); }
        c.S2 = b.ReadU32((uint)(c.SP + 72)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (uint)(c.SP + 72), c.S2); }
        c.S1 = b.ReadU32((uint)(c.SP + 68)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)(c.SP + 68), c.S1); }
        c.S0 = b.ReadU32((uint)(c.SP + 64)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 64), c.S0); }
        var sp_3 = c.SP;
        c.SP = (uint)(c.SP + 104); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 104, c.SP, sp_3); }
    }
}
