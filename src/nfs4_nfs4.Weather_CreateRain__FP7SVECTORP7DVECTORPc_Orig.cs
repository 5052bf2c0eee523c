/*
 * Projects a rain point to the screen and builds a 20-byte record for it; the second method passes
 * splat creation to a replacement hook when one is set. The rain routine copies the 8-byte vector
 * at A0 into a stack slot and feeds it to the GTE perspective transform. It takes the record from
 * a pointer kept one word past a fixed address and moves that pointer on by 20. The record is
 * linked into a chain through the word at the fixed address. The byte at A2 is a first-call flag,
 * and A1 holds the previous screen position, so a run of calls must share the same A1 and A2.
 */
#nullable enable
#pragma warning disable CS0219, CS0162, CS8981, IDE1006

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Inputs are A0 (vector address, any alignment), A1 (4-byte screen position that is read and
    /// then overwritten) and A2 (flag byte). The routine reserves 8 bytes of stack and frees them
    /// before it returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Weather_CreateRain__FP7SVECTORP7DVECTORPc_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // s keeps the old SP only so the Pgxp tracker can record the addi on register 29.
        uint s = c.SP;
        c.SP -= 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -8, c.SP, s);
        c.T5 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(13, 6, c.T5);
        // Each left/right pair reads one word whatever the alignment of A0: T6 gets bytes 0-3 and
        // T7 gets bytes 4-7.
        c.T6 = mem.ReadWordLeft(c.T6, c.A0 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
        c.T6 = mem.ReadWordRight(c.T6, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
        c.T7 = mem.ReadWordLeft(c.T7, c.A0 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
        c.T7 = mem.ReadWordRight(c.T7, c.A0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
        // The words are copied to the aligned stack slot because the GTE loads further down read
        // whole words from SP.
        mem.WriteWordLeft(c.SP + 3u, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 3u, c.T6);
        mem.WriteWordRight(c.SP, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP, c.T6);
        mem.WriteWordLeft(c.SP + 7u, c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 7u, c.T7);
        mem.WriteWordRight(c.SP + 4u, c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 4u, c.T7);
        // The flag byte decides the path. Zero means there is no previous position, so smoothing
        // is skipped.
        c.V0 = mem.ReadU8(c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        if (c.V0 == 0u)
        {
            c.T4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(12, 5, c.T4);

            // GTE data registers 0 and 1 take the two stack words. Rtps then writes the projected
            // screen XY, which is read back from GTE register 14.
            uint item34 = mem.ReadU32(c.SP); Gte.Write(0, item34); PgxpCpu.Lwc2(0, c.SP, item34);
            uint item35 = mem.ReadU32(c.SP + 4u); Gte.Write(1, item35); PgxpCpu.Lwc2(1, c.SP + 4u, item35);
            Gte.Rtps(12, false);
            // A3 = fixed address + 4, the word holding the address of the next free record.
            c.A3 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            uint item36 = c.A3;
            c.A3 |= 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 4, c.A3, item36);
            // A0 becomes the low-24-bit mask 0x00FFFFFF and A2 the high-byte mask 0xFF000000. Both
            // are used to splice link fields.
            c.A0 = 16711680u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint item37 = c.A0;
            c.A0 |= 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 65535, c.A0, item37);
            c.T0 = 4194304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            uint item38 = c.T0;
            c.T0 |= 8224u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, 8224, c.T0, item38);
            c.A2 = 4278190080u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            // T2 is the record being filled. A1 is loaded from the fixed address itself and is the
            // chain entry the record is linked after.
            c.T2 = mem.ReadU32(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A3, c.T2);
            c.A1 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
            // The record's first word keeps its own top byte and takes the entry's low 24 bits, so
            // the record now points where the entry pointed.
            c.V1 = mem.ReadU32(c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2, c.V1);
            c.V0 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            uint item39 = c.V1;
            uint item40 = c.A2;
            c.V1 = item39 & item40;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, item39, item40);
            uint item41 = c.V0;
            uint item42 = c.A0;
            c.V0 = item41 & item42;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, item41, item42);
            uint item43 = c.V1;
            uint item44 = c.V0;
            c.V1 = item43 | item44;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, item43, item44);
            mem.WriteU32(c.T2, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T2, c.V1);
            // The stored pointer moves on by 20, so the record covers T2 to T2+19 and the next
            // call gets the following record.
            uint item45 = c.T2;
            c.V1 = c.T2 + 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 10, 20, c.V1, item45);
            // The entry is read again after the record was written and keeps its top byte. Its low
            // 24 bits become T2's low 24 bits, which completes the insertion.
            c.V0 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            uint item46 = c.T2;
            uint item47 = c.A0;
            c.A0 = item46 & item47;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 10, 4, c.A0, item46, item47);
            mem.WriteU32(c.A3, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3, c.V1);
            uint item48 = c.V0;
            uint item49 = c.A2;
            c.V0 = item48 & item49;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, item48, item49);
            uint item50 = c.V0;
            uint item51 = c.A0;
            c.V0 = item50 | item51;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, item50, item51);
            mem.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
            // Byte 3 of the record (the top byte of the link word) is set to 4. Fixed words go to
            // offsets 4 and 12.
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.T2 + 3u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T2 + 3u, c.V0);
            c.V0 = 1375731712u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.T2 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T2 + 4u, c.V0);
            uint item52 = c.T2;
            c.V0 = c.T2 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 10, 16, c.V0, item52);
            mem.WriteU32(c.T2 + 12u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T2 + 12u, c.T0);
            // The projected screen XY from GTE register 14 is stored at T2+16.
            uint item53 = Gte.Read(14);
            mem.WriteU32(c.V0, item53);
            PgxpCpu.Swc2(14, c.V0, item53);
            // On a first call the same XY is copied to T2+8, so both points in the record are the
            // same.
            c.V0 = mem.ReadU32(c.T2 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 16u, c.V0);
            mem.WriteU32(c.T2 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T2 + 8u, c.V0);
        }
        else
        {
            c.T4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(12, 5, c.T4);
            // The previous X and Y at A1 are read as signed 16-bit values before A1 is reused as
            // the chain entry.
            c.T1 = unchecked((uint)(short)mem.ReadU16(c.T4));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.T4, c.T1);
            c.T3 = unchecked((uint)(short)mem.ReadU16(c.T4 + 2u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(11, c.T4 + 2u, c.T3);
            // From here to the splicing below, the steps match the zero branch.
            uint item = mem.ReadU32(c.SP); Gte.Write(0, item); PgxpCpu.Lwc2(0, c.SP, item);
            uint item2 = mem.ReadU32(c.SP + 4u); Gte.Write(1, item2); PgxpCpu.Lwc2(1, c.SP + 4u, item2);
            Gte.Rtps(12, false);
            c.A3 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            uint item3 = c.A3;
            c.A3 |= 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 4, c.A3, item3);
            c.A0 = 16711680u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint item4 = c.A0;
            c.A0 |= 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 65535, c.A0, item4);
            c.T0 = 4194304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            uint item5 = c.T0;
            c.T0 |= 8224u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, 8224, c.T0, item5);
            c.A2 = 4278190080u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.T2 = mem.ReadU32(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A3, c.T2);
            c.A1 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
            c.V1 = mem.ReadU32(c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2, c.V1);
            c.V0 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            uint item6 = c.V1;
            uint item7 = c.A2;
            c.V1 = item6 & item7;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, item6, item7);
            uint item8 = c.V0;
            uint item9 = c.A0;
            c.V0 = item8 & item9;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, item8, item9);
            uint item10 = c.V1;
            uint item11 = c.V0;
            c.V1 = item10 | item11;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, item10, item11);
            mem.WriteU32(c.T2, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T2, c.V1);
            uint item12 = c.T2;
            c.V1 = c.T2 + 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 10, 20, c.V1, item12);
            c.V0 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            uint item13 = c.T2;
            uint item14 = c.A0;
            c.A0 = item13 & item14;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 10, 4, c.A0, item13, item14);
            mem.WriteU32(c.A3, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3, c.V1);
            uint item15 = c.V0;
            uint item16 = c.A2;
            c.V0 = item15 & item16;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, item15, item16);
            uint item17 = c.V0;
            uint item18 = c.A0;
            c.V0 = item17 | item18;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, item17, item18);
            mem.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.T2 + 3u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T2 + 3u, c.V0);
            c.V0 = 1375731712u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.T2 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T2 + 4u, c.V0);
            uint item19 = c.T2;
            c.V0 = c.T2 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 10, 16, c.V0, item19);
            mem.WriteU32(c.T2 + 12u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T2 + 12u, c.T0);
            uint item20 = Gte.Read(14);
            mem.WriteU32(c.V0, item20);
            PgxpCpu.Swc2(14, c.V0, item20);
            // New X is read from the record and tripled with a shift and an add, then the previous
            // X is added.
            c.V1 = unchecked((uint)(short)mem.ReadU16(c.T2 + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T2 + 16u, c.V1);
            uint item21 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, item21);
            uint item22 = c.V0;
            uint item23 = c.V1;
            c.V0 = item22 + item23;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, item22, item23);
            uint item24 = c.T1;
            uint item25 = c.V0;
            c.V1 = item24 + item25;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 2, c.V1, item24, item25);

            // Adding 3 when the sum is negative makes the shift by 2 round toward zero. Example:
            // previous -10, new -1 gives -13, then -10, then -3. Positive: previous 10, new 30
            // gives 100, then 25.
            if (unchecked((int)c.V1) < 0)
            {
                uint item26 = c.V1;
                c.V1 += 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 3, c.V1, item26);
            }
            // The new Y is loaded before the X result is stored, and is averaged with the previous
            // Y.
            c.V0 = unchecked((uint)(short)mem.ReadU16(c.T2 + 18u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T2 + 18u, c.V0);
            uint item27 = c.V1;
            c.V1 = unchecked((uint)((int)c.V1 >> 2));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, item27);
            mem.WriteU16(c.T2 + 8u, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.T2 + 8u, c.V1);
            uint item28 = c.T3;
            uint item29 = c.V0;
            c.V0 = item28 + item29;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 11, 2, c.V0, item28, item29);
            uint item30 = c.V0;
            // Adding the sign bit before the shift makes the halving round toward zero. Example:
            // -13 becomes -12, then -6; 13 stays 13, then 6.
            c.V1 = c.V0 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, item30);
            uint item31 = c.V0;
            uint item32 = c.V1;
            c.V0 = item31 + item32;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, item31, item32);
            uint item33 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 1));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, item33);
            // X and Y are written as halves at T2+8 and T2+10, so the first point lies between the
            // previous and new positions.
            mem.WriteU16(c.T2 + 10u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T2 + 10u, c.V0);
        }

        // The flag is set to 1 on both paths, so later calls take the smoothing branch until
        // something clears the byte.
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.T5, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T5, c.V0);
        // The new screen XY replaces the previous position at A1 and becomes the starting point
        // for the next call.
        c.V0 = mem.ReadU32(c.T2 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 16u, c.V0);
        mem.WriteU32(c.T4, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T4, c.V0);
        // Releases the 8-byte stack slot reserved at entry.
        uint item54 = c.SP;
        c.SP = c.SP + 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 8, c.SP, item54);

    }

    /// <summary>
    /// When hook slot 1686 holds a delegate, the hook runs in place of the original and the
    /// original is skipped. Otherwise the original splat routine runs with the same context and
    /// memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1686)]
    public static void Weather_CreateSplat__FP18Weather_tSplatInfo(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1686];
        if (hook is not null) { hook(c, m); return; }
        Weather_CreateSplat__FP18Weather_tSplatInfo_Orig(c, m);
    }
}
