/*
 * Emulates a MIPS routine on the register state in CpuContext and the memory in PSMemory. From an
 * index in A0 and a row number in A1, it picks one of three variants and fetches words from a
 * table of 13 entries per row. Each word goes to InGame_GetPSXPadValue__Fii together with the
 * index, or with 0 in a few cases. Each returned V0 is stored into a word array. Most results land
 * at a fixed key minus a per-index word w, so the whole block of outputs slides with w. Eight
 * saved registers and RA are spilled to a 48-byte frame on entry and reloaded on exit, and when
 * CpuTracking is set every register step is also reported to the Pgxp tracker with the MIPS
 * register numbers it reads and writes.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;
using MethodImplAttribute = System.Runtime.CompilerServices.MethodImplAttribute;
using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
namespace Recompiled;
public static partial class nfs4_nfs4
{
    /// <summary>
    /// NoInlining keeps this routine a separate frame; callers pass the index in A0 and the row in
    /// A1, and it leaves S0–S6, RA and SP as it found them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InGame_ResetPSXController__Fii_Orig(CpuContext c, IMemory m)
    {
        // A plain C# cast, so an IMemory that is not a PSMemory throws InvalidCastException before
        // any register is touched.
        var mem = (PSMemory)m;
        // The old SP is kept so the tracker gets both the new and previous value; the frame spans
        // SP+0..47 and only offsets 16 to 44 are written here.
        var temp_sp = c.SP;
        c.SP -= 48;
        if (CpuTracking) Addi(29, 29, -48, c.SP, temp_sp);
        mem.WriteU32(c.SP + 24, c.S2);
        if (CpuTracking) Sw(18, c.SP + 24, c.S2);
        // The index lives in S2 for the whole routine because A0 is overwritten before every call.
        c.S2 = c.A0;
        if (CpuTracking) Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 40, c.S6);
        if (CpuTracking) Sw(22, c.SP + 40, c.S6);
        // V1 becomes 0x80140000 − 1116 = 0x8013FBA4, the base of 32-byte records addressed by the
        // index.
        c.V1 = 0x80140000;
        if (CpuTracking) Lui(3, c.V1);
        var temp_v1 = c.V1;
        c.V1 -= 1116;
        if (CpuTracking) Addi(3, 3, -1116, c.V1, temp_v1);
        var temp_s2 = c.S2;
        // Record address is index*32 + base, e.g. index 2 gives 0x8013FBA4 + 64 = 0x8013FBE4.
        c.V0 = c.S2 << 5;
        if (CpuTracking) Sll(2, 18, 5, c.V0, temp_s2);
        var temp_v0 = c.V0;
        var temp_v1_2 = c.V1;
        c.V0 = temp_v0 + temp_v1_2;
        if (CpuTracking) Add(2, 2, 3, c.V0, temp_v0, temp_v1_2);
        mem.WriteU32(c.SP + 44, c.RA);
        if (CpuTracking) Sw(31, c.SP + 44, c.RA);
        mem.WriteU32(c.SP + 36, c.S5);
        if (CpuTracking) Sw(21, c.SP + 36, c.S5);
        mem.WriteU32(c.SP + 32, c.S4);
        if (CpuTracking) Sw(20, c.SP + 32, c.S4);
        mem.WriteU32(c.SP + 28, c.S3);
        if (CpuTracking) Sw(19, c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 20, c.S1);
        if (CpuTracking) Sw(17, c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) Sw(16, c.SP + 16, c.S0);
        // The byte at offset 5 of that record decides the variant chosen below.
        c.S3 = mem.ReadU8(c.V0 + 5);
        if (CpuTracking) Invalidate(19);
        c.V0 = 0x80110000;
        if (CpuTracking) Lui(2, c.V0);
        var temp_v0_2 = c.V0;
        // S4 is the base of the output word array that every result store below is relative to.
        c.S4 = c.V0 + 20172;
        if (CpuTracking) Addi(20, 2, 20172, c.S4, temp_v0_2);
        c.V0 = 0x23;
        if (CpuTracking) Const(2, c.V0);
        // Byte 0x23 gives variant 0, 0x53 or 0x73 give variant 1, and any other byte gives variant
        // 2; S6 takes the row argument on every path.
        if (c.S3 == c.V0)
        {
            c.S6 = c.A1;
            if (CpuTracking) Move(22, 5, c.S6);
            c.V0 = 0x0;
            if (CpuTracking) Move(2, 0, c.V0);
        }
        else
        {
            c.S6 = c.A1;
            if (CpuTracking) Move(22, 5, c.S6);
            c.V0 = 0x53;
            if (CpuTracking) Const(2, c.V0);
            if (c.S3 == c.V0)
            {
                // 0x73 is loaded and at once replaced by 1, so only the 1 reaches S3.
                c.V0 = 0x73;
                if (CpuTracking) Const(2, c.V0);
                c.V0 = 0x1;
                if (CpuTracking) Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x73;
                if (CpuTracking) Const(2, c.V0);
                if (c.S3 != c.V0)
                {
                    c.V0 = 0x2;
                    if (CpuTracking) Const(2, c.V0);
                }
                else
                {
                    // Same pattern: the 2 is overwritten, so byte 0x73 also yields variant 1.
                    c.V0 = 0x2;
                    if (CpuTracking) Const(2, c.V0);
                    c.V0 = 0x1;
                    if (CpuTracking) Const(2, c.V0);
                }
            }
        }
        // From here S3 holds the variant 0, 1 or 2 rather than the raw byte.
        c.S3 = c.V0;
        if (CpuTracking) Move(19, 2, c.S3);
        c.V0 = 0x80110000;
        if (CpuTracking) Lui(2, c.V0);
        var temp_v0_3 = c.V0;
        // A1 = index*2 + (0x80110000 + 22712), a halfword array indexed by the index.
        c.V0 = c.V0 + 22712;
        if (CpuTracking) Addi(2, 2, 22712, c.V0, temp_v0_3);
        var temp_s2_2 = c.S2;
        c.V1 = c.S2 << 1;
        if (CpuTracking) Sll(3, 18, 1, c.V1, temp_s2_2);
        var temp_v1_4 = c.V1;
        var temp_v0_4 = c.V0;
        c.A1 = temp_v1_4 + temp_v0_4;
        if (CpuTracking) Add(5, 3, 2, c.A1, temp_v1_4, temp_v0_4);
        c.V0 = 0x80140000;
        if (CpuTracking) Lui(2, c.V0);
        var temp_v0_5 = c.V0;
        c.V0 = c.V0 - 1116;
        if (CpuTracking) Addi(2, 2, -1116, c.V0, temp_v0_5);
        var temp_s2_3 = c.S2;
        c.V1 = c.S2 << 5;
        if (CpuTracking) Sll(3, 18, 5, c.V1, temp_s2_3);
        var temp_v1_5 = c.V1;
        var temp_v0_6 = c.V0;
        // A0 recomputes the same 32-byte record address used at the top.
        c.A0 = temp_v1_5 + temp_v0_6;
        if (CpuTracking) Add(4, 3, 2, c.A0, temp_v1_5, temp_v0_6);
        // The halfword is sign-extended and the byte zero-extended, so a negative halfword never
        // matches and is always rewritten.
        c.V1 = (uint)(short)mem.ReadU16(c.A1 + 862);
        if (CpuTracking) Lh(3, c.A1 + 862, c.V1);
        c.V0 = mem.ReadU8(c.A0 + 5);
        if (CpuTracking) Invalidate(2);
        // The halfword at A1+862 is refreshed from the record byte only when they differ; S5 =
        // index*4 is set on both paths for the word arrays indexed by the index.
        if (c.V1 == c.V0)
        {
            var temp_s2_4 = c.S2;
            c.S5 = c.S2 << 2;
            if (CpuTracking) Sll(21, 18, 2, c.S5, temp_s2_4);
        }
        else
        {
            var temp_s2_5 = c.S2;
            c.S5 = c.S2 << 2;
            if (CpuTracking) Sll(21, 18, 2, c.S5, temp_s2_5);
            c.V0 = mem.ReadU8(c.A0 + 5);
            if (CpuTracking) Invalidate(2);
            mem.WriteU16(c.A1 + 862, (ushort)c.V0);
            if (CpuTracking) Sh(2, c.A1 + 862, c.V0);
        }
        c.V0 = 0x80110000;
        if (CpuTracking) Lui(2, c.V0);
        var temp_v0_7 = c.V0;
        c.V0 = c.V0 + 17572;
        if (CpuTracking) Addi(2, 2, 17572, c.V0, temp_v0_7);
        var temp_s5 = c.S5;
        var temp_v0_8 = c.V0;
        c.V0 = temp_s5 + temp_v0_8;
        if (CpuTracking) Add(2, 21, 2, c.V0, temp_s5, temp_v0_8);
        c.V1 = 0x80120000;
        if (CpuTracking) Lui(3, c.V1);
        var temp_v1_6 = c.V1;
        c.V1 = c.V1 + 8428;
        if (CpuTracking) Addi(3, 3, 8428, c.V1, temp_v1_6);
        // The row argument is stored in a word array at 0x80110000 + 17572 + 96, one word per
        // index.
        mem.WriteU32(c.V0 + 96, c.S6);
        if (CpuTracking) Sw(22, c.V0 + 96, c.S6);
        var temp_s6 = c.S6;
        // These steps form 39*row: row*4 + row = 5*row, times 8 = 40*row, minus row.
        c.V0 = c.S6 << 2;
        if (CpuTracking) Sll(2, 22, 2, c.V0, temp_s6);
        var temp_v0_9 = c.V0;
        var temp_s6_2 = c.S6;
        c.V0 = temp_v0_9 + temp_s6_2;
        if (CpuTracking) Add(2, 2, 22, c.V0, temp_v0_9, temp_s6_2);
        var temp_v0_10 = c.V0;
        c.V0 = c.V0 << 3;
        if (CpuTracking) Sll(2, 2, 3, c.V0, temp_v0_10);
        var temp_v0_11 = c.V0;
        var temp_s6_3 = c.S6;
        c.V0 = temp_v0_11 - temp_s6_3;
        if (CpuTracking) Sub(2, 2, 22, c.V0, temp_v0_11, temp_s6_3);
        var temp_v0_12 = c.V0;
        var temp_s3 = c.S3;
        // Adding the variant and scaling by 4 gives S0 = table + 4*(39*row + variant); row 2,
        // variant 1 gives table + 316. Each row holds 13 entries 12 bytes apart, each with three
        // variant words.
        c.V0 = temp_v0_12 + temp_s3;
        if (CpuTracking) Add(2, 2, 19, c.V0, temp_v0_12, temp_s3);
        var temp_v0_13 = c.V0;
        c.V0 = c.V0 << 2;
        if (CpuTracking) Sll(2, 2, 2, c.V0, temp_v0_13);
        var temp_v0_14 = c.V0;
        var temp_v1_7 = c.V1;
        c.S0 = temp_v0_14 + temp_v1_7;
        if (CpuTracking) Add(16, 2, 3, c.S0, temp_v0_14, temp_v1_7);
        // Entry 0 for this row and variant goes to the callee as A0, with the index as A1.
        c.A0 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(4, c.S0, c.A0);
        c.A1 = c.S2;
        if (CpuTracking) Move(5, 18, c.A1);
        // RA is set to the address after the call site, as a MIPS jal would, before each call.
        c.RA = 0x800DD1CC;
        if (CpuTracking) Const(31, c.RA);
        InGame_GetPSXPadValue__Fii(c, m);
        c.V1 = 0x80140000;
        if (CpuTracking) Lui(3, c.V1);
        var temp_v1_8 = c.V1;
        c.V1 = c.V1 - 4704;
        if (CpuTracking) Addi(3, 3, -4704, c.V1, temp_v1_8);
        var temp_s5_2 = c.S5;
        var temp_v1_9 = c.V1;
        // S1 = 0x80140000 − 4704 + index*4 addresses the per-index word w that offsets every keyed
        // store.
        c.S1 = temp_s5_2 + temp_v1_9;
        if (CpuTracking) Add(17, 21, 3, c.S1, temp_s5_2, temp_v1_9);
        c.A0 = mem.ReadU32(c.S1);
        if (CpuTracking) Lw(4, c.S1, c.A0);
        // The result goes to S4 + 4*(0x4F − w): with w = 0 that is S4 + 316, with w = 3 it is S4 +
        // 304.
        c.V1 = 0x4F;
        if (CpuTracking) Const(3, c.V1);
        var temp_v1_10 = c.V1;
        var temp_a0 = c.A0;
        c.V1 = temp_v1_10 - temp_a0;
        if (CpuTracking) Sub(3, 3, 4, c.V1, temp_v1_10, temp_a0);
        var temp_v1_11 = c.V1;
        c.V1 = c.V1 << 2;
        if (CpuTracking) Sll(3, 3, 2, c.V1, temp_v1_11);
        var temp_v1_12 = c.V1;
        var temp_s4 = c.S4;
        c.V1 = temp_v1_12 + temp_s4;
        if (CpuTracking) Add(3, 3, 20, c.V1, temp_v1_12, temp_s4);
        mem.WriteU32(c.V1, c.V0);
        if (CpuTracking) Sw(2, c.V1, c.V0);
        c.A0 = mem.ReadU32(c.S0 + 12);
        if (CpuTracking) Lw(4, c.S0 + 12, c.A0);
        c.A1 = c.S2;
        if (CpuTracking) Move(5, 18, c.A1);
        c.RA = 0x800DD1FC;
        if (CpuTracking) Const(31, c.RA);
        InGame_GetPSXPadValue__Fii(c, m);
        // w is read again after each call rather than kept in a register, so a change made to it
        // during the call shifts the next store.
        c.A0 = mem.ReadU32(c.S1);
        if (CpuTracking) Lw(4, c.S1, c.A0);
        c.V1 = 0x50;
        if (CpuTracking) Const(3, c.V1);
        var temp_v1_13 = c.V1;
        var temp_a0_2 = c.A0;
        c.V1 = temp_v1_13 - temp_a0_2;
        if (CpuTracking) Sub(3, 3, 4, c.V1, temp_v1_13, temp_a0_2);
        var temp_v1_14 = c.V1;
        c.V1 = c.V1 << 2;
        if (CpuTracking) Sll(3, 3, 2, c.V1, temp_v1_14);
        var temp_v1_15 = c.V1;
        var temp_s4_2 = c.S4;
        c.V1 = temp_v1_15 + temp_s4_2;
        if (CpuTracking) Add(3, 3, 20, c.V1, temp_v1_15, temp_s4_2);
        mem.WriteU32(c.V1, c.V0);
        if (CpuTracking) Sw(2, c.V1, c.V0);
        // Entry 2 (offset 24) is stored under key 0x51, after entry 1 under 0x50.
        c.A0 = mem.ReadU32(c.S0 + 24);
        if (CpuTracking) Lw(4, c.S0 + 24, c.A0);
        c.A1 = c.S2;
        if (CpuTracking) Move(5, 18, c.A1);
        c.RA = 0x800DD220;
        if (CpuTracking) Const(31, c.RA);
        InGame_GetPSXPadValue__Fii(c, m);
        c.A0 = mem.ReadU32(c.S1);
        if (CpuTracking) Lw(4, c.S1, c.A0);
        c.V1 = 0x51;
        if (CpuTracking) Const(3, c.V1);
        var temp_v1_16 = c.V1;
        var temp_a0_3 = c.A0;
        c.V1 = temp_v1_16 - temp_a0_3;
        if (CpuTracking) Sub(3, 3, 4, c.V1, temp_v1_16, temp_a0_3);
        var temp_v1_17 = c.V1;
        c.V1 = c.V1 << 2;
        if (CpuTracking) Sll(3, 3, 2, c.V1, temp_v1_17);
        var temp_v1_18 = c.V1;
        var temp_s4_3 = c.S4;
        c.V1 = temp_v1_18 + temp_s4_3;
        if (CpuTracking) Add(3, 3, 20, c.V1, temp_v1_18, temp_s4_3);
        mem.WriteU32(c.V1, c.V0);
        if (CpuTracking) Sw(2, c.V1, c.V0);
        // Entry 3 (offset 36) goes under key 0x52.
        c.A0 = mem.ReadU32(c.S0 + 36);
        if (CpuTracking) Lw(4, c.S0 + 36, c.A0);
        c.A1 = c.S2;
        if (CpuTracking) Move(5, 18, c.A1);
        c.RA = 0x800DD244;
        if (CpuTracking) Const(31, c.RA);
        InGame_GetPSXPadValue__Fii(c, m);
        c.A0 = mem.ReadU32(c.S1);
        if (CpuTracking) Lw(4, c.S1, c.A0);
        c.V1 = 0x52;
        if (CpuTracking) Const(3, c.V1);
        var temp_v1_19 = c.V1;
        var temp_a0_4 = c.A0;
        c.V1 = temp_v1_19 - temp_a0_4;
        if (CpuTracking) Sub(3, 3, 4, c.V1, temp_v1_19, temp_a0_4);
        var temp_v1_20 = c.V1;
        c.V1 = c.V1 << 2;
        if (CpuTracking) Sll(3, 3, 2, c.V1, temp_v1_20);
        var temp_v1_21 = c.V1;
        var temp_s4_4 = c.S4;
        c.V1 = temp_v1_21 + temp_s4_4;
        if (CpuTracking) Add(3, 3, 20, c.V1, temp_v1_21, temp_s4_4);
        mem.WriteU32(c.V1, c.V0);
        if (CpuTracking) Sw(2, c.V1, c.V0);
        // Entry 8 (offset 96) is stored at S4 + index*4 + 696, indexed by the index and not
        // shifted by w.
        c.A0 = mem.ReadU32(c.S0 + 96);
        if (CpuTracking) Lw(4, c.S0 + 96, c.A0);
        c.A1 = c.S2;
        if (CpuTracking) Move(5, 18, c.A1);
        c.RA = 0x800DD268;
        if (CpuTracking) Const(31, c.RA);
        InGame_GetPSXPadValue__Fii(c, m);
        var temp_s5_3 = c.S5;
        var temp_s4_5 = c.S4;
        c.V1 = temp_s5_3 + temp_s4_5;
        if (CpuTracking) Add(3, 21, 20, c.V1, temp_s5_3, temp_s4_5);
        mem.WriteU32(c.V1 + 696, c.V0);
        if (CpuTracking) Sw(2, c.V1 + 696, c.V0);
        // Entry 7 (offset 84) is requested twice, its results stored under keys 0x75 and then
        // 0x65.
        c.A0 = mem.ReadU32(c.S0 + 84);
        if (CpuTracking) Lw(4, c.S0 + 84, c.A0);
        c.A1 = c.S2;
        if (CpuTracking) Move(5, 18, c.A1);
        c.RA = 0x800DD27C;
        if (CpuTracking) Const(31, c.RA);
        InGame_GetPSXPadValue__Fii(c, m);
        c.A0 = mem.ReadU32(c.S1);
        if (CpuTracking) Lw(4, c.S1, c.A0);
        c.V1 = 0x75;
        if (CpuTracking) Const(3, c.V1);
        var temp_v1_22 = c.V1;
        var temp_a0_5 = c.A0;
        c.V1 = temp_v1_22 - temp_a0_5;
        if (CpuTracking) Sub(3, 3, 4, c.V1, temp_v1_22, temp_a0_5);
        var temp_v1_23 = c.V1;
        c.V1 = c.V1 << 2;
        if (CpuTracking) Sll(3, 3, 2, c.V1, temp_v1_23);
        var temp_v1_24 = c.V1;
        var temp_s4_6 = c.S4;
        c.V1 = temp_v1_24 + temp_s4_6;
        if (CpuTracking) Add(3, 3, 20, c.V1, temp_v1_24, temp_s4_6);
        mem.WriteU32(c.V1, c.V0);
        if (CpuTracking) Sw(2, c.V1, c.V0);
        c.A0 = mem.ReadU32(c.S0 + 84);
        if (CpuTracking) Lw(4, c.S0 + 84, c.A0);
        c.A1 = c.S2;
        if (CpuTracking) Move(5, 18, c.A1);
        c.RA = 0x800DD2A0;
        if (CpuTracking) Const(31, c.RA);
        InGame_GetPSXPadValue__Fii(c, m);
        c.A0 = mem.ReadU32(c.S1);
        if (CpuTracking) Lw(4, c.S1, c.A0);
        c.V1 = 0x65;
        if (CpuTracking) Const(3, c.V1);
        var temp_v1_25 = c.V1;
        var temp_a0_6 = c.A0;
        c.V1 = temp_v1_25 - temp_a0_6;
        if (CpuTracking) Sub(3, 3, 4, c.V1, temp_v1_25, temp_a0_6);
        var temp_v1_26 = c.V1;
        c.V1 = c.V1 << 2;
        if (CpuTracking) Sll(3, 3, 2, c.V1, temp_v1_26);
        var temp_v1_27 = c.V1;
        var temp_s4_7 = c.S4;
        c.V1 = temp_v1_27 + temp_s4_7;
        if (CpuTracking) Add(3, 3, 20, c.V1, temp_v1_27, temp_s4_7);
        mem.WriteU32(c.V1, c.V0);
        if (CpuTracking) Sw(2, c.V1, c.V0);
        // Entry 4 (offset 48) goes under key 0x53.
        c.A0 = mem.ReadU32(c.S0 + 48);
        if (CpuTracking) Lw(4, c.S0 + 48, c.A0);
        c.A1 = c.S2;
        if (CpuTracking) Move(5, 18, c.A1);
        c.RA = 0x800DD2C4;
        if (CpuTracking) Const(31, c.RA);
        InGame_GetPSXPadValue__Fii(c, m);
        c.A0 = mem.ReadU32(c.S1);
        if (CpuTracking) Lw(4, c.S1, c.A0);
        c.V1 = 0x53;
        if (CpuTracking) Const(3, c.V1);
        var temp_v1_28 = c.V1;
        var temp_a0_7 = c.A0;
        c.V1 = temp_v1_28 - temp_a0_7;
        if (CpuTracking) Sub(3, 3, 4, c.V1, temp_v1_28, temp_a0_7);
        var temp_v1_29 = c.V1;
        c.V1 = c.V1 << 2;
        if (CpuTracking) Sll(3, 3, 2, c.V1, temp_v1_29);
        var temp_v1_30 = c.V1;
        var temp_s4_8 = c.S4;
        c.V1 = temp_v1_30 + temp_s4_8;
        if (CpuTracking) Add(3, 3, 20, c.V1, temp_v1_30, temp_s4_8);
        mem.WriteU32(c.V1, c.V0);
        if (CpuTracking) Sw(2, c.V1, c.V0);
        c.V0 = 0x80110000;
        if (CpuTracking) Lui(2, c.V0);
        var temp_v0_15 = c.V0;
        c.V0 = c.V0 + 3340;
        if (CpuTracking) Addi(2, 2, 3340, c.V0, temp_v0_15);
        var temp_s5_4 = c.S5;
        var temp_v0_16 = c.V0;
        c.V0 = temp_s5_4 + temp_v0_16;
        if (CpuTracking) Add(2, 21, 2, c.V0, temp_s5_4, temp_v0_16);
        // Two loads: a pointer from a word array at 0x80110000 + 3340 indexed by the index, then
        // the word at that pointer + 608.
        c.V0 = mem.ReadU32(c.V0);
        if (CpuTracking) Lw(2, c.V0, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 608);
        if (CpuTracking) Lw(2, c.V0 + 608, c.V0);
        var temp_v0_17 = c.V0;
        c.V0 = c.V0 & 0x200;
        if (CpuTracking) Andi(2, 2, 0x200, c.V0, temp_v0_17);
        // Bit 0x200 of that word chooses the path; when clear, entries 0 and 1 are requested again
        // before entry 10.
        if (c.V0 == 0)
        {
            c.V0 = 0x1;
            if (CpuTracking) Const(2, c.V0);
            c.A0 = mem.ReadU32(c.S0);
            if (CpuTracking) Lw(4, c.S0, c.A0);
            // With the bit clear, entries 0 and 1 are passed with 0 as the second argument instead
            // of the index, and stored under keys 0x7D and 0x7E.
            c.A1 = 0x0;
            if (CpuTracking) Move(5, 0, c.A1);
            c.RA = 0x800DD334;
            if (CpuTracking) Const(31, c.RA);
            InGame_GetPSXPadValue__Fii(c, m);
            c.A0 = mem.ReadU32(c.S1);
            if (CpuTracking) Lw(4, c.S1, c.A0);
            c.V1 = 0x7D;
            if (CpuTracking) Const(3, c.V1);
            var temp_v1_31 = c.V1;
            var temp_a0_9 = c.A0;
            c.V1 = temp_v1_31 - temp_a0_9;
            if (CpuTracking) Sub(3, 3, 4, c.V1, temp_v1_31, temp_a0_9);
            var temp_v1_32 = c.V1;
            c.V1 = c.V1 << 2;
            if (CpuTracking) Sll(3, 3, 2, c.V1, temp_v1_32);
            var temp_v1_33 = c.V1;
            var temp_s4_9 = c.S4;
            c.V1 = temp_v1_33 + temp_s4_9;
            if (CpuTracking) Add(3, 3, 20, c.V1, temp_v1_33, temp_s4_9);
            mem.WriteU32(c.V1, c.V0);
            if (CpuTracking) Sw(2, c.V1, c.V0);
            c.A0 = mem.ReadU32(c.S0 + 12);
            if (CpuTracking) Lw(4, c.S0 + 12, c.A0);
            c.A1 = 0x0;
            if (CpuTracking) Move(5, 0, c.A1);
            c.RA = 0x800DD358;
            if (CpuTracking) Const(31, c.RA);
            InGame_GetPSXPadValue__Fii(c, m);
            c.A0 = mem.ReadU32(c.S1);
            if (CpuTracking) Lw(4, c.S1, c.A0);
            c.V1 = 0x7E;
            if (CpuTracking) Const(3, c.V1);
            var temp_v1_34 = c.V1;
            var temp_a0_10 = c.A0;
            c.V1 = temp_v1_34 - temp_a0_10;
            if (CpuTracking) Sub(3, 3, 4, c.V1, temp_v1_34, temp_a0_10);
            var temp_v1_35 = c.V1;
            c.V1 = c.V1 << 2;
            if (CpuTracking) Sll(3, 3, 2, c.V1, temp_v1_35);
            var temp_v1_36 = c.V1;
            var temp_s4_10 = c.S4;
            c.V1 = temp_v1_36 + temp_s4_10;
            if (CpuTracking) Add(3, 3, 20, c.V1, temp_v1_36, temp_s4_10);
            mem.WriteU32(c.V1, c.V0);
            if (CpuTracking) Sw(2, c.V1, c.V0);
            c.V0 = 0x1;
            if (CpuTracking) Const(2, c.V0);
            // Entry 10 (offset 120) is read here; for variant 1 it gets bits 0x6 ORed in before
            // the call.
            c.A0 = mem.ReadU32(c.S0 + 120);
            if (CpuTracking) Lw(4, c.S0 + 120, c.A0);
            if (c.S3 == c.V0)
            {
                var temp_a0_11 = c.A0;
                c.A0 = c.A0 | 0x6;
                if (CpuTracking) Ori(4, 4, 0x6, c.A0, temp_a0_11);
            }
            c.A1 = c.S2;
            if (CpuTracking) Move(5, 18, c.A1);
            c.RA = 0x800DD38C;
            if (CpuTracking) Const(31, c.RA);
            InGame_GetPSXPadValue__Fii(c, m);
            c.A0 = mem.ReadU32(c.S1);
            if (CpuTracking) Lw(4, c.S1, c.A0);
            // With the bit clear, entry 10's result goes under key 0x82; only V1 and A0 are set
            // here, and the store itself is shared below.
            c.V1 = 0x82;
            if (CpuTracking) Const(3, c.V1);
        }
        else
        {
            c.V0 = 0x1;
            if (CpuTracking) Const(2, c.V0);
            c.A0 = mem.ReadU32(c.S0 + 120);
            if (CpuTracking) Lw(4, c.S0 + 120, c.A0);
            if (c.S3 == c.V0)
            {
                var temp_a0_8 = c.A0;
                c.A0 = c.A0 | 0x6;
                if (CpuTracking) Ori(4, 4, 0x6, c.A0, temp_a0_8);
            }
            c.A1 = c.S2;
            if (CpuTracking) Move(5, 18, c.A1);
            c.RA = 0x800DD31C;
            if (CpuTracking) Const(31, c.RA);
            InGame_GetPSXPadValue__Fii(c, m);
            c.A0 = mem.ReadU32(c.S1);
            if (CpuTracking) Lw(4, c.S1, c.A0);
            // With the bit set, entry 10's result goes under key 0x81 instead.
            c.V1 = 0x81;
            if (CpuTracking) Const(3, c.V1);
        }
        // Shared store for entry 10, using the key in V1 and the w in A0 left by whichever path
        // ran.
        var temp_v1_37 = c.V1;
        var temp_a0_12 = c.A0;
        c.V1 = temp_v1_37 - temp_a0_12;
        if (CpuTracking) Sub(3, 3, 4, c.V1, temp_v1_37, temp_a0_12);
        var temp_v1_38 = c.V1;
        c.V1 = c.V1 << 2;
        if (CpuTracking) Sll(3, 3, 2, c.V1, temp_v1_38);
        var temp_v1_39 = c.V1;
        var temp_s4_11 = c.S4;
        c.V1 = temp_v1_39 + temp_s4_11;
        if (CpuTracking) Add(3, 3, 20, c.V1, temp_v1_39, temp_s4_11);
        mem.WriteU32(c.V1, c.V0);
        if (CpuTracking) Sw(2, c.V1, c.V0);
        c.V0 = 0x80110000;
        if (CpuTracking) Lui(2, c.V0);
        // The word at 0x80110000 + 17656 decides which of keys 0x73 and 0x54 receives entry 9.
        c.V0 = mem.ReadU32(c.V0 + 17656);
        if (CpuTracking) Lw(2, c.V0 + 17656, c.V0);
        if (c.V0 == 0)
        {
            // When that word is zero, key 0x73 gets the result for A0 = 0, and entry 9 is passed
            // to the shared call at 669.
            c.V1 = 0x80120000;
            if (CpuTracking) Lui(3, c.V1);
            c.A0 = 0x0;
            if (CpuTracking) Move(4, 0, c.A0);
            c.A1 = c.S2;
            if (CpuTracking) Move(5, 18, c.A1);
            c.RA = 0x800DD430;
            if (CpuTracking) Const(31, c.RA);
            InGame_GetPSXPadValue__Fii(c, m);
            var temp_s2_7 = c.S2;
            c.A0 = c.S2 << 2;
            if (CpuTracking) Sll(4, 18, 2, c.A0, temp_s2_7);
            c.V1 = 0x80140000;
            if (CpuTracking) Lui(3, c.V1);
            var temp_v1_47 = c.V1;
            c.V1 = c.V1 - 4704;
            if (CpuTracking) Addi(3, 3, -4704, c.V1, temp_v1_47);
            var temp_a0_15 = c.A0;
            var temp_v1_48 = c.V1;
            // S0 is reused as the per-index w address, so the read at 670 fetches w through S0.
            c.S0 = temp_a0_15 + temp_v1_48;
            if (CpuTracking) Add(16, 4, 3, c.S0, temp_a0_15, temp_v1_48);
            c.A0 = mem.ReadU32(c.S0);
            if (CpuTracking) Lw(4, c.S0, c.A0);
            c.V1 = 0x73;
            if (CpuTracking) Const(3, c.V1);
            var temp_v1_49 = c.V1;
            var temp_a0_16 = c.A0;
            c.V1 = temp_v1_49 - temp_a0_16;
            if (CpuTracking) Sub(3, 3, 4, c.V1, temp_v1_49, temp_a0_16);
            var temp_v1_50 = c.V1;
            c.V1 = c.V1 << 2;
            if (CpuTracking) Sll(3, 3, 2, c.V1, temp_v1_50);
            var temp_v1_51 = c.V1;
            var temp_s4_13 = c.S4;
            c.V1 = temp_v1_51 + temp_s4_13;
            if (CpuTracking) Add(3, 3, 20, c.V1, temp_v1_51, temp_s4_13);
            mem.WriteU32(c.V1, c.V0);
            if (CpuTracking) Sw(2, c.V1, c.V0);
            c.V1 = 0x80120000;
            if (CpuTracking) Lui(3, c.V1);
            var temp_v1_52 = c.V1;
            c.V1 = c.V1 + 8428;
            if (CpuTracking) Addi(3, 3, 8428, c.V1, temp_v1_52);
            var temp_s6_6 = c.S6;
            c.V0 = c.S6 << 2;
            if (CpuTracking) Sll(2, 22, 2, c.V0, temp_s6_6);
            var temp_v0_24 = c.V0;
            var temp_s6_7 = c.S6;
            c.V0 = temp_v0_24 + temp_s6_7;
            if (CpuTracking) Add(2, 2, 22, c.V0, temp_v0_24, temp_s6_7);
            var temp_v0_25 = c.V0;
            c.V0 = c.V0 << 3;
            if (CpuTracking) Sll(2, 2, 3, c.V0, temp_v0_25);
            var temp_v0_26 = c.V0;
            var temp_s6_8 = c.S6;
            c.V0 = temp_v0_26 - temp_s6_8;
            if (CpuTracking) Sub(2, 2, 22, c.V0, temp_v0_26, temp_s6_8);
            var temp_v0_27 = c.V0;
            var temp_s3_3 = c.S3;
            c.V0 = temp_v0_27 + temp_s3_3;
            if (CpuTracking) Add(2, 2, 19, c.V0, temp_v0_27, temp_s3_3);
            var temp_v0_28 = c.V0;
            c.V0 = c.V0 << 2;
            if (CpuTracking) Sll(2, 2, 2, c.V0, temp_v0_28);
            var temp_v0_29 = c.V0;
            var temp_v1_53 = c.V1;
            c.V0 = temp_v0_29 + temp_v1_53;
            if (CpuTracking) Add(2, 2, 3, c.V0, temp_v0_29, temp_v1_53);
            // Entry 9 (offset 108) gets 0x6 ORed in for variant 1 and is left in A0 for the call
            // at 669, whose result goes under key 0x54.
            c.A0 = mem.ReadU32(c.V0 + 108);
            if (CpuTracking) Lw(4, c.V0 + 108, c.A0);
            c.V0 = 0x1;
            if (CpuTracking) Const(2, c.V0);
            if (c.S3 == c.V0)
            {
                var temp_a0_17 = c.A0;
                c.A0 = c.A0 | 0x6;
                if (CpuTracking) Ori(4, 4, 0x6, c.A0, temp_a0_17);
            }
        }
        else
        {
            // When the word is nonzero, entry 9 is passed without any OR, and its result is stored
            // under key 0x73.
            c.V1 = 0x80120000;
            if (CpuTracking) Lui(3, c.V1);
            var temp_v1_40 = c.V1;
            c.V1 = c.V1 + 8428;
            if (CpuTracking) Addi(3, 3, 8428, c.V1, temp_v1_40);
            var temp_s6_12 = c.S6;
            c.V0 = c.S6 << 2;
            if (CpuTracking) Sll(2, 22, 2, c.V0, temp_s6_12);
            var temp_v0_18 = c.V0;
            var temp_s6_4 = c.S6;
            c.V0 = temp_v0_18 + temp_s6_4;
            if (CpuTracking) Add(2, 2, 22, c.V0, temp_v0_18, temp_s6_4);
            var temp_v0_19 = c.V0;
            c.V0 = c.V0 << 3;
            if (CpuTracking) Sll(2, 2, 3, c.V0, temp_v0_19);
            var temp_v0_20 = c.V0;
            var temp_s6_5 = c.S6;
            c.V0 = temp_v0_20 - temp_s6_5;
            if (CpuTracking) Sub(2, 2, 22, c.V0, temp_v0_20, temp_s6_5);
            var temp_v0_21 = c.V0;
            var temp_s3_2 = c.S3;
            c.V0 = temp_v0_21 + temp_s3_2;
            if (CpuTracking) Add(2, 2, 19, c.V0, temp_v0_21, temp_s3_2);
            var temp_v0_22 = c.V0;
            c.V0 = c.V0 << 2;
            if (CpuTracking) Sll(2, 2, 2, c.V0, temp_v0_22);
            var temp_v0_23 = c.V0;
            var temp_v1_41 = c.V1;
            c.V0 = temp_v0_23 + temp_v1_41;
            if (CpuTracking) Add(2, 2, 3, c.V0, temp_v0_23, temp_v1_41);
            c.A0 = mem.ReadU32(c.V0 + 108);
            if (CpuTracking) Lw(4, c.V0 + 108, c.A0);
            c.A1 = c.S2;
            if (CpuTracking) Move(5, 18, c.A1);
            c.RA = 0x800DD3E4;
            if (CpuTracking) Const(31, c.RA);
            InGame_GetPSXPadValue__Fii(c, m);
            var temp_s2_6 = c.S2;
            c.A0 = c.S2 << 2;
            if (CpuTracking) Sll(4, 18, 2, c.A0, temp_s2_6);
            c.V1 = 0x80140000;
            if (CpuTracking) Lui(3, c.V1);
            var temp_v1_42 = c.V1;
            c.V1 = c.V1 - 4704;
            if (CpuTracking) Addi(3, 3, -4704, c.V1, temp_v1_42);
            var temp_a0_13 = c.A0;
            var temp_v1_43 = c.V1;
            c.S0 = temp_a0_13 + temp_v1_43;
            if (CpuTracking) Add(16, 4, 3, c.S0, temp_a0_13, temp_v1_43);
            c.A0 = mem.ReadU32(c.S0);
            if (CpuTracking) Lw(4, c.S0, c.A0);
            c.V1 = 0x73;
            if (CpuTracking) Const(3, c.V1);
            var temp_v1_44 = c.V1;
            var temp_a0_14 = c.A0;
            c.V1 = temp_v1_44 - temp_a0_14;
            if (CpuTracking) Sub(3, 3, 4, c.V1, temp_v1_44, temp_a0_14);
            var temp_v1_45 = c.V1;
            c.V1 = c.V1 << 2;
            if (CpuTracking) Sll(3, 3, 2, c.V1, temp_v1_45);
            var temp_v1_46 = c.V1;
            var temp_s4_12 = c.S4;
            c.V1 = temp_v1_46 + temp_s4_12;
            if (CpuTracking) Add(3, 3, 20, c.V1, temp_v1_46, temp_s4_12);
            mem.WriteU32(c.V1, c.V0);
            if (CpuTracking) Sw(2, c.V1, c.V0);
            c.V0 = 0x1;
            if (CpuTracking) Const(2, c.V0);
            // For the later call, A0 becomes 6 for variant 1 and 0 otherwise; that result goes
            // under key 0x54.
            if (c.S3 != c.V0)
            {
                c.A1 = 0x0;
                if (CpuTracking) Move(5, 0, c.A1);
            }
            else
            {
                c.A1 = 0x0;
                if (CpuTracking) Move(5, 0, c.A1);
                c.A1 = 0x6;
                if (CpuTracking) Const(5, c.A1);
            }
            c.A0 = c.A1;
            if (CpuTracking) Move(4, 5, c.A0);
        }
        // Common call for key 0x54, taking A0 from whichever branch ran.
        c.A1 = c.S2;
        if (CpuTracking) Move(5, 18, c.A1);
        c.RA = 0x800DD498;
        if (CpuTracking) Const(31, c.RA);
        InGame_GetPSXPadValue__Fii(c, m);
        c.A0 = mem.ReadU32(c.S0);
        if (CpuTracking) Lw(4, c.S0, c.A0);
        c.V1 = 0x54;
        if (CpuTracking) Const(3, c.V1);
        var temp_v1_54 = c.V1;
        var temp_a0_18 = c.A0;
        c.V1 = temp_v1_54 - temp_a0_18;
        if (CpuTracking) Sub(3, 3, 4, c.V1, temp_v1_54, temp_a0_18);
        var temp_v1_55 = c.V1;
        c.V1 = c.V1 << 2;
        if (CpuTracking) Sll(3, 3, 2, c.V1, temp_v1_55);
        var temp_v1_56 = c.V1;
        var temp_s4_14 = c.S4;
        c.V1 = temp_v1_56 + temp_s4_14;
        if (CpuTracking) Add(3, 3, 20, c.V1, temp_v1_56, temp_s4_14);
        mem.WriteU32(c.V1, c.V0);
        if (CpuTracking) Sw(2, c.V1, c.V0);
        // S0 is rebuilt as the row/variant entry address because both branches left it pointing at
        // w.
        c.V0 = 0x80120000;
        if (CpuTracking) Lui(2, c.V0);
        var temp_v0_30 = c.V0;
        c.V0 = c.V0 + 8428;
        if (CpuTracking) Addi(2, 2, 8428, c.V0, temp_v0_30);
        var temp_s6_9 = c.S6;
        c.S0 = c.S6 << 2;
        if (CpuTracking) Sll(16, 22, 2, c.S0, temp_s6_9);
        var temp_s0 = c.S0;
        var temp_s6_10 = c.S6;
        c.S0 = temp_s0 + temp_s6_10;
        if (CpuTracking) Add(16, 16, 22, c.S0, temp_s0, temp_s6_10);
        var temp_s0_2 = c.S0;
        c.S0 = c.S0 << 3;
        if (CpuTracking) Sll(16, 16, 3, c.S0, temp_s0_2);
        var temp_s0_3 = c.S0;
        var temp_s6_11 = c.S6;
        c.S0 = temp_s0_3 - temp_s6_11;
        if (CpuTracking) Sub(16, 16, 22, c.S0, temp_s0_3, temp_s6_11);
        var temp_s0_4 = c.S0;
        var temp_s3_4 = c.S3;
        c.S0 = temp_s0_4 + temp_s3_4;
        if (CpuTracking) Add(16, 16, 19, c.S0, temp_s0_4, temp_s3_4);
        var temp_s0_5 = c.S0;
        c.S0 = c.S0 << 2;
        if (CpuTracking) Sll(16, 16, 2, c.S0, temp_s0_5);
        var temp_s0_6 = c.S0;
        var temp_v0_31 = c.V0;
        c.S0 = temp_s0_6 + temp_v0_31;
        if (CpuTracking) Add(16, 16, 2, c.S0, temp_s0_6, temp_v0_31);
        // Entry 5 (offset 60) goes under key 0x66.
        c.A0 = mem.ReadU32(c.S0 + 60);
        if (CpuTracking) Lw(4, c.S0 + 60, c.A0);
        c.A1 = c.S2;
        if (CpuTracking) Move(5, 18, c.A1);
        c.RA = 0x800DD4E0;
        if (CpuTracking) Const(31, c.RA);
        InGame_GetPSXPadValue__Fii(c, m);
        // S1 is rebuilt as the w address, since it was not recomputed on the branch paths.
        var temp_s2_8 = c.S2;
        c.S1 = c.S2 << 2;
        if (CpuTracking) Sll(17, 18, 2, c.S1, temp_s2_8);
        c.V1 = 0x80140000;
        if (CpuTracking) Lui(3, c.V1);
        var temp_v1_57 = c.V1;
        c.V1 = c.V1 - 4704;
        if (CpuTracking) Addi(3, 3, -4704, c.V1, temp_v1_57);
        var temp_s1 = c.S1;
        var temp_v1_58 = c.V1;
        c.S1 = temp_s1 + temp_v1_58;
        if (CpuTracking) Add(17, 17, 3, c.S1, temp_s1, temp_v1_58);
        c.A0 = mem.ReadU32(c.S1);
        if (CpuTracking) Lw(4, c.S1, c.A0);
        c.V1 = 0x66;
        if (CpuTracking) Const(3, c.V1);
        var temp_v1_59 = c.V1;
        var temp_a0_19 = c.A0;
        c.V1 = temp_v1_59 - temp_a0_19;
        if (CpuTracking) Sub(3, 3, 4, c.V1, temp_v1_59, temp_a0_19);
        var temp_v1_60 = c.V1;
        c.V1 = c.V1 << 2;
        if (CpuTracking) Sll(3, 3, 2, c.V1, temp_v1_60);
        var temp_v1_61 = c.V1;
        var temp_s4_15 = c.S4;
        c.V1 = temp_v1_61 + temp_s4_15;
        if (CpuTracking) Add(3, 3, 20, c.V1, temp_v1_61, temp_s4_15);
        mem.WriteU32(c.V1, c.V0);
        if (CpuTracking) Sw(2, c.V1, c.V0);
        // Entry 6 (offset 72) goes under key 0x67.
        c.A0 = mem.ReadU32(c.S0 + 72);
        if (CpuTracking) Lw(4, c.S0 + 72, c.A0);
        c.A1 = c.S2;
        if (CpuTracking) Move(5, 18, c.A1);
        c.RA = 0x800DD514;
        if (CpuTracking) Const(31, c.RA);
        InGame_GetPSXPadValue__Fii(c, m);
        c.A0 = mem.ReadU32(c.S1);
        if (CpuTracking) Lw(4, c.S1, c.A0);
        c.V1 = 0x67;
        if (CpuTracking) Const(3, c.V1);
        var temp_v1_62 = c.V1;
        var temp_a0_20 = c.A0;
        c.V1 = temp_v1_62 - temp_a0_20;
        if (CpuTracking) Sub(3, 3, 4, c.V1, temp_v1_62, temp_a0_20);
        var temp_v1_63 = c.V1;
        c.V1 = c.V1 << 2;
        if (CpuTracking) Sll(3, 3, 2, c.V1, temp_v1_63);
        var temp_v1_64 = c.V1;
        var temp_s4_16 = c.S4;
        c.V1 = temp_v1_64 + temp_s4_16;
        if (CpuTracking) Add(3, 3, 20, c.V1, temp_v1_64, temp_s4_16);
        mem.WriteU32(c.V1, c.V0);
        if (CpuTracking) Sw(2, c.V1, c.V0);
        // Entry 12 (offset 144) goes under key 0x68.
        c.A0 = mem.ReadU32(c.S0 + 144);
        if (CpuTracking) Lw(4, c.S0 + 144, c.A0);
        c.A1 = c.S2;
        if (CpuTracking) Move(5, 18, c.A1);
        c.RA = 0x800DD538;
        if (CpuTracking) Const(31, c.RA);
        InGame_GetPSXPadValue__Fii(c, m);
        c.A0 = mem.ReadU32(c.S1);
        if (CpuTracking) Lw(4, c.S1, c.A0);
        c.V1 = 0x68;
        if (CpuTracking) Const(3, c.V1);
        var temp_v1_65 = c.V1;
        var temp_a0_21 = c.A0;
        c.V1 = temp_v1_65 - temp_a0_21;
        if (CpuTracking) Sub(3, 3, 4, c.V1, temp_v1_65, temp_a0_21);
        var temp_v1_66 = c.V1;
        c.V1 = c.V1 << 2;
        if (CpuTracking) Sll(3, 3, 2, c.V1, temp_v1_66);
        var temp_v1_67 = c.V1;
        var temp_s4_17 = c.S4;
        c.V1 = temp_v1_67 + temp_s4_17;
        if (CpuTracking) Add(3, 3, 20, c.V1, temp_v1_67, temp_s4_17);
        mem.WriteU32(c.V1, c.V0);
        if (CpuTracking) Sw(2, c.V1, c.V0);
        // Entry 11 (offset 132) goes under key 0x4D, the last result written.
        c.A0 = mem.ReadU32(c.S0 + 132);
        if (CpuTracking) Lw(4, c.S0 + 132, c.A0);
        c.A1 = c.S2;
        if (CpuTracking) Move(5, 18, c.A1);
        c.RA = 0x800DD55C;
        if (CpuTracking) Const(31, c.RA);
        InGame_GetPSXPadValue__Fii(c, m);
        c.A0 = mem.ReadU32(c.S1);
        if (CpuTracking) Lw(4, c.S1, c.A0);
        c.V1 = 0x4D;
        if (CpuTracking) Const(3, c.V1);
        var temp_v1_68 = c.V1;
        var temp_a0_22 = c.A0;
        c.V1 = temp_v1_68 - temp_a0_22;
        if (CpuTracking) Sub(3, 3, 4, c.V1, temp_v1_68, temp_a0_22);
        var temp_v1_69 = c.V1;
        c.V1 = c.V1 << 2;
        if (CpuTracking) Sll(3, 3, 2, c.V1, temp_v1_69);
        var temp_v1_70 = c.V1;
        var temp_s4_18 = c.S4;
        c.V1 = temp_v1_70 + temp_s4_18;
        if (CpuTracking) Add(3, 3, 20, c.V1, temp_v1_70, temp_s4_18);
        mem.WriteU32(c.V1, c.V0);
        if (CpuTracking) Sw(2, c.V1, c.V0);
        // Restores RA and S0–S6 from the frame slots they were saved to, then releases the 48
        // bytes so SP matches its value on entry.
        c.RA = mem.ReadU32(c.SP + 44);
        if (CpuTracking) Lw(31, c.SP + 44, c.RA);
        c.S6 = mem.ReadU32(c.SP + 40);
        if (CpuTracking) Lw(22, c.SP + 40, c.S6);
        c.S5 = mem.ReadU32(c.SP + 36);
        if (CpuTracking) Lw(21, c.SP + 36, c.S5);
        c.S4 = mem.ReadU32(c.SP + 32);
        if (CpuTracking) Lw(20, c.SP + 32, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28);
        if (CpuTracking) Lw(19, c.SP + 28, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24);
        if (CpuTracking) Lw(18, c.SP + 24, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (CpuTracking) Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (CpuTracking) Lw(16, c.SP + 16, c.S0);
        var temp_sp_2 = c.SP;
        c.SP += 48;
        if (CpuTracking) Addi(29, 29, 48, c.SP, temp_sp_2);
    }
}
