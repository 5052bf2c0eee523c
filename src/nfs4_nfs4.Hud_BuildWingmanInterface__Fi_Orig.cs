/*
 * Lays out text and rectangles for one entry selected by the index passed in A0. It reads that
 * entry's 32-bit word from a table and subtracts a reference word to get a difference. It takes
 * two signed halfwords from a record reached through the pointer at GP+0x18d0, and every position
 * argument below is derived from them. Five strings are built through TextSys_Word__Fi and
 * Hud_BuildString__FPciiiib. Rectangles go through Hud_BuildF4__FP7POLY_F4iiiiiUl, each into a
 * 24-byte record that is first linked into a chain reached through the words at 0x1f800000 and
 * 0x1f800004. When Pgxp.CpuTracking is set, each register operation is also reported to PgxpCpu.
 */
namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static partial class nfs4_nfs4
{

/// <summary>
/// Uses the emulated register convention. The index arrives in A0, and arguments beyond the fourth
/// go to SP+0x10, 0x14 and 0x18 before each call. S0–S7 and RA are saved in a 0x48-byte frame and
/// reloaded before returning, so the caller's saved registers come back unchanged.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void Hud_BuildWingmanInterface__Fi_Orig(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    var oldSp = c.SP;
    // The frame keeps outgoing stack arguments at 0x10–0x18 and saved registers at 0x20–0x40; the
    // restores at the end read exactly these slots.
    c.SP -= 0x48;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFB8), c.SP, oldSp);
    mem.WriteU32(c.SP + 0x28, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x28, c.S2);
    // The index is held in S2 because callees preserve S registers, so it is still valid after the
    // string calls that pass it as their fifth argument.
    c.S2 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
    // T0 becomes an adjustment added into S4 below: 0 when the index is 0, otherwise -15
    // (0xFFFFFFF1 as unsigned).
    c.T0 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
    mem.WriteU32(c.SP + 0x40, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x40, c.RA);
    mem.WriteU32(c.SP + 0x3C, c.S7);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x3C, c.S7);
    mem.WriteU32(c.SP + 0x38, c.S6);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x38, c.S6);
    mem.WriteU32(c.SP + 0x34, c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x34, c.S5);
    mem.WriteU32(c.SP + 0x30, c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x30, c.S4);
    mem.WriteU32(c.SP + 0x2C, c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x2C, c.S3);
    mem.WriteU32(c.SP + 0x24, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x24, c.S1);
    if (c.S2 == 0) {
        mem.WriteU32(c.SP + 0x20, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x20, c.S0);
    } else {
        mem.WriteU32(c.SP + 0x20, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x20, c.S0);
        // Example: with index 0, S4 = half + word + 2; with index 3, S4 = half + word - 13.
        c.T0 = unchecked((uint)0xFFFFFFF1);
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
    }
    // A0 = 41 is the id for the first TextSys_Word__Fi call. The lines between this and that call
    // compute S3, S1 and S4 so that they sit in callee-saved registers before any call is made.
    c.A0 = 41u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    {
        uint tmp = c.S2;
        // index*4 plus (0x80140000 - 0x1460) addresses this index's entry in a table of 32-bit
        // words; for example, index 2 reads base+8.
        c.V1 = (uint)((c.S2) << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 2, c.V1, tmp);
    }
    c.V0 = 0x80140000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    {
        uint tmp = c.V0;
        c.V0 -= 0x1460;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xEBA0), c.V0, tmp);
    }
    {
        uint tmp1 = c.V1;
        uint tmp2 = c.V0;
        c.V1 = tmp1 + tmp2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp1, tmp2);
    }
    c.A2 = 0x80140000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
    // The reference word that is subtracted from the table entry; the lui plus negative offset
    // forms the address 0x80140000 - 0x1074.
    c.A2 = mem.ReadU32(c.A2 + unchecked((uint)-0x1074));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + unchecked((uint)-0x1074), c.A2);
    // A3 receives a pointer; its signed halfwords at +0x3a and +0x38 become the bases S4 and S1
    // used for every position argument.
    c.A3 = mem.ReadU32(c.GP + 0x18d0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.GP + 0x18d0, c.A3);
    c.A1 = mem.ReadU32(c.V1 + 0x0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 0x0, c.A1);
    c.V0 = mem.ReadU32(c.GP + 0x1410);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x1410, c.V0);
    {
        uint tmp1 = c.A1;
        uint tmp2 = c.A2;
        // S3 = table entry minus reference word. Its sign decides whether the extra rectangle is
        // built, and its remainder by 20 feeds that rectangle's seventh argument.
        c.S3 = tmp1 - tmp2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 5, 6, c.S3, tmp1, tmp2);
    }
    // Halfword loads are sign-extended, so 0xFFFF reads as -1 and the bases can be negative.
    c.V1 = (uint)(short)mem.ReadU16(c.A3 + 0x3a);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A3 + 0x3a, c.V1);
    c.S1 = (uint)(short)mem.ReadU16(c.A3 + 0x38);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.A3 + 0x38, c.S1);
    {
        uint tmp1 = c.V1;
        uint tmp2 = c.V0;
        c.V1 = tmp1 + tmp2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp1, tmp2);
    }
    {
        uint tmp = c.T0;
        c.V0 = (uint)((c.T0) + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, unchecked((short)0x0002), c.V0, tmp);
    }
    {
        uint tmp1 = c.V1;
        uint tmp2 = c.V0;
        // S4 = half(+0x3a) + word(GP+0x1410) + T0 + 2. For example, half 100, word 20 and index 0
        // give S4 = 122.
        c.S4 = tmp1 + tmp2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(20, 3, 2, c.S4, tmp1, tmp2);
    }
    c.RA = 0x800d6cbc;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // TextSys_Word__Fi takes an id in A0 and returns in V0 the value that is passed straight on as
    // Hud_BuildString's first argument.
    TextSys_Word__Fi(c, m);
    c.A0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
    {
        uint tmp = c.S1;
        // S0 = S1 - 27 is the second argument for all five strings; it stays in S0 so it survives
        // each call.
        c.S0 = (uint)((c.S1) - 27);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, unchecked((short)0xFFE5), c.S0, tmp);
    }
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
    {
        uint tmp = c.S4;
        c.A2 = tmp + 3;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 20, unchecked((short)0x0003), c.A2, tmp);
    }
    // A3 = 0x00808080 is the fourth argument, identical for all five strings.
    c.A3 = 0x800000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
    {
        uint tmp = c.A3;
        c.A3 |= 32896;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, unchecked((ushort)0x8080), c.A3, tmp);
    }
    // Both stack arguments are zero for the first string only; the next four pass the index as the
    // fifth argument.
    mem.WriteU32(c.SP + 0x10, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0u);
    mem.WriteU32(c.SP + 0x14, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0u);
    c.RA = 0x800d6ce0;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    Hud_BuildString__FPciiiib(c, m);
    // Ids 42–45 repeat the same pattern, each with A2 nine higher: S4+12, S4+21, S4+30 and S4+39.
    c.A0 = 42u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    c.RA = 0x800d6ce8;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    TextSys_Word__Fi(c, m);
    c.A0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
    {
        uint tmp = c.S4;
        c.A2 = tmp + 12;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 20, unchecked((short)0x000C), c.A2, tmp);
    }
    c.A3 = 0x800000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
    {
        uint tmp = c.A3;
        c.A3 |= 32896;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, unchecked((ushort)0x8080), c.A3, tmp);
    }
    // From here on the fifth argument is the index held in S2.
    mem.WriteU32(c.SP + 0x10, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x10, c.S2);
    mem.WriteU32(c.SP + 0x14, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0u);
    c.RA = 0x800d6d08;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    Hud_BuildString__FPciiiib(c, m);
    c.A0 = 43u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    c.RA = 0x800d6d10;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    TextSys_Word__Fi(c, m);
    c.A0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
    {
        uint tmp = c.S4;
        c.A2 = tmp + 21;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 20, unchecked((short)0x0015), c.A2, tmp);
    }
    c.A3 = 0x800000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
    {
        uint tmp = c.A3;
        c.A3 |= 32896;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, unchecked((ushort)0x8080), c.A3, tmp);
    }
    mem.WriteU32(c.SP + 0x10, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x10, c.S2);
    mem.WriteU32(c.SP + 0x14, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0u);
    c.RA = 0x800d6d30;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    Hud_BuildString__FPciiiib(c, m);
    c.A0 = 44u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    c.RA = 0x800d6d38;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    TextSys_Word__Fi(c, m);
    c.A0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
    {
        uint tmp = c.S4;
        c.A2 = tmp + 30;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 20, unchecked((short)0x001E), c.A2, tmp);
    }
    c.A3 = 0x800000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
    {
        uint tmp = c.A3;
        c.A3 |= 32896;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, unchecked((ushort)0x8080), c.A3, tmp);
    }
    mem.WriteU32(c.SP + 0x10, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x10, c.S2);
    mem.WriteU32(c.SP + 0x14, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0u);
    c.RA = 0x800d6d58;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    Hud_BuildString__FPciiiib(c, m);
    c.A0 = 45u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    c.RA = 0x800d6d60;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    TextSys_Word__Fi(c, m);
    c.A0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
    {
        uint tmp = c.S4;
        c.A2 = tmp + 39;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 20, unchecked((short)0x0027), c.A2, tmp);
    }
    c.A3 = 0x800000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
    {
        uint tmp = c.A3;
        c.A3 |= 32896;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, unchecked((ushort)0x8080), c.A3, tmp);
    }
    {
        uint tmp = c.S1;
        // S7 = S1 - 28 is set before the last string call so that it survives in a callee-saved
        // register; it is the third argument of every later rectangle call.
        c.S7 = (uint)((c.S1) - 28);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 17, unchecked((short)0xFFE4), c.S7, tmp);
    }
    mem.WriteU32(c.SP + 0x10, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x10, c.S2);
    mem.WriteU32(c.SP + 0x14, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0u);
    c.RA = 0x800d6d84;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    Hud_BuildString__FPciiiib(c, m);
    // This is a signed test, so a difference of zero or less, including a table entry below the
    // reference word, skips the extra rectangle. T3 is loaded in both arms but used only in this
    // else arm.
    if ((int)c.S3 <= 0) {
        c.T3 = 0x66660000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
    } else {
        c.T3 = 0x66660000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
        {
            uint tmp = c.T3;
            // T3 = 0x66666667. The signed 64-bit product with S3 has a high word of about S3*0.4,
            // and shifting that right by 3 yields S3/20 below.
            c.T3 |= 26215;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, unchecked((ushort)0x6667), c.T3, tmp);
        }
        // T2 = 0x1f800004 is the word holding the address of the next free 24-byte record. The
        // word at 0x1f800000 holds the address of the node after which new records are linked.
        c.T2 = 0x1f800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        {
            uint tmp = c.T2;
            c.T2 |= 4;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, unchecked((ushort)0x0004), c.T2, tmp);
        }
        c.T0 = 0xff0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        {
            uint tmp = c.T0;
            c.T0 |= 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, unchecked((ushort)0xFFFF), c.T0, tmp);
        }
        // A1 = 0 and A2 = S1 - 16 are this rectangle's second and third arguments.
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        {
            uint tmp = c.S1;
            c.A2 = (uint)((c.S1) - 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, unchecked((short)0xFFF0), c.A2, tmp);
        }
        c.T1 = 0xff000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        {
            uint tmp1 = c.S3;
            uint tmp2 = c.T3;
            long product = (long)(int)tmp1 * (long)(int)tmp2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(19, 11, c.HI, c.LO, c.S3, c.T3, true);
        // Splicing step: A0 is the free record and A3 is the current node. The record keeps its
        // top byte and takes the node's low 24 bits; the node keeps its top byte and takes A0's
        // low 24 bits. This inserts the record directly after the node.
        c.A0 = mem.ReadU32(c.T2 + 0x0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 0x0, c.A0);
        c.A3 = 0x1f800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A3 = mem.ReadU32(c.A3 + 0x0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 0x0, c.A3);
        c.V1 = mem.ReadU32(c.A0 + 0x0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x0, c.V1);
        c.V0 = mem.ReadU32(c.A3 + 0x0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 0x0, c.V0);
        {
            uint tmp1 = c.V1;
            uint tmp2 = c.T1;
            c.V1 = tmp1 & tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 9, c.V1, tmp1, tmp2);
        }
        {
            uint tmp1 = c.V0;
            uint tmp2 = c.T0;
            c.V0 = tmp1 & tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, tmp1, tmp2);
        }
        {
            uint tmp1 = c.V1;
            uint tmp2 = c.V0;
            c.V1 = tmp1 | tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, tmp1, tmp2);
        }
        // The record's top byte is preserved through the 0xff000000 mask, and only its 24-bit link
        // is replaced.
        mem.WriteU32(c.A0 + 0x0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x0, c.V1);
        c.V0 = mem.ReadU32(c.A3 + 0x0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 0x0, c.V0);
        {
            uint tmp = c.A0;
            c.V1 = (uint)((c.A0) + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)0x0018), c.V1, tmp);
        }
        // The cursor advances by 24, so the next record starts right after this one; each splice
        // uses exactly 24 bytes.
        mem.WriteU32(c.T2 + 0x0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T2 + 0x0, c.V1);
        {
            uint tmp1 = c.A0;
            uint tmp2 = c.T0;
            c.V1 = tmp1 & tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 8, c.V1, tmp1, tmp2);
        }
        {
            uint tmp1 = c.V0;
            uint tmp2 = c.T1;
            c.V0 = tmp1 & tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, tmp1, tmp2);
        }
        {
            uint tmp1 = c.V0;
            uint tmp2 = c.V1;
            c.V0 = tmp1 | tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp1, tmp2);
        }
        // The node's link now points at the new record, which was already given the node's old
        // link, so no part of the chain is lost.
        mem.WriteU32(c.A3 + 0x0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 0x0, c.V0);
        // This is a byte table at 0x80140000 - 0x1464, one unsigned byte per index, that sets this
        // rectangle's fourth argument.
        c.V0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        {
            uint tmp = c.V0;
            c.V0 -= 0x1464;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xEB9C), c.V0, tmp);
        }
        {
            uint tmp1 = c.S2;
            uint tmp2 = c.V0;
            c.V0 = tmp1 + tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, tmp1, tmp2);
        }
        c.V1 = mem.ReadU8(c.V0 + 0x0);
        // Byte loads are not reported as loads; the tracked value for V1 is invalidated instead.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 63u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The fifth and sixth arguments are the constants 63 and 8.
        mem.WriteU32(c.SP + 0x10, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
        c.V0 = 8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 0x14, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
        // V0 is the sign of S3 (0 or -1), and subtracting it rounds the quotient toward zero.
        // Because S3 > 0 in this arm, it is 0 here.
        c.V0 = (uint)((int)(int)c.S3 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 19, 31, c.V0, c.S3);
        {
            uint tmp = c.V1;
            // A3 = (byte + 1) * 9 + 2 + S4; for example, byte 3 gives 4*9 + 2 = 38, so A3 = S4 +
            // 38.
            c.V1 = (uint)((c.V1) + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x0001), c.V1, tmp);
        }
        {
            uint tmp = c.V1;
            c.A3 = (uint)((c.V1) << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 3, 3, c.A3, tmp);
        }
        {
            uint tmp1 = c.A3;
            uint tmp2 = c.V1;
            c.A3 = tmp1 + tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 3, c.A3, tmp1, tmp2);
        }
        {
            uint tmp = c.A3;
            c.A3 = (uint)((c.A3) + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)0x0002), c.A3, tmp);
        }
        {
            uint tmp1 = c.S4;
            uint tmp2 = c.A3;
            c.A3 = tmp1 + tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 20, 7, c.A3, tmp1, tmp2);
        }
        // q = (HI >> 3) - sign = S3 / 20. Then q*5*4 = q*20, and S3 - q*20 is the remainder r in
        // 0..19.
        c.T4 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
        {
            uint tmp = c.T4;
            c.V1 = (uint)((int)(int)c.T4 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 12, 3, c.V1, tmp);
        }
        {
            uint tmp1 = c.V1;
            uint tmp2 = c.V0;
            c.V1 = tmp1 - tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tmp1, tmp2);
        }
        {
            uint tmp = c.V1;
            c.V0 = (uint)((c.V1) << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, tmp);
        }
        {
            uint tmp1 = c.V0;
            uint tmp2 = c.V1;
            c.V0 = tmp1 + tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp1, tmp2);
        }
        {
            uint tmp = c.V0;
            c.V0 = (uint)((c.V0) << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp);
        }
        {
            // The remainder becomes r*5*2 = r*10, passed as the seventh argument. For example, S3
            // = 47 gives HI = 18, q = 2, r = 7 and an argument of 70; S3 = 20 gives q = 1, r = 0
            // and an argument of 0.
            uint tmp1 = c.S3;
            uint tmp2 = c.V0;
            c.V0 = tmp1 - tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 19, 2, c.V0, tmp1, tmp2);
        }
        {
            uint tmp = c.V0;
            c.V1 = (uint)((c.V0) << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, tmp);
        }
        {
            uint tmp1 = c.V1;
            uint tmp2 = c.V0;
            c.V1 = tmp1 + tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp1, tmp2);
        }
        {
            uint tmp = c.V1;
            c.V1 = (uint)((c.V1) << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, tmp);
        }
        mem.WriteU32(c.SP + 0x18, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x18, c.V1);
        c.RA = 0x800d6e58;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hud_BuildF4__FP7POLY_F4iiiiiUl(c, m);
    }
    // S2 is reused as a loop counter because the index is no longer needed. S3 holds the cursor
    // address, S1 and S5 hold the two masks, and S0 holds the offset starting at 2, all
    // callee-saved so they survive Hud_BuildF4.
    c.S2 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
    c.S3 = 0x1f800000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
    {
        uint tmp = c.S3;
        c.S3 |= 4;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, unchecked((ushort)0x0004), c.S3, tmp);
    }
    c.S1 = 0xff0000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
    {
        uint tmp = c.S1;
        c.S1 |= 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, unchecked((ushort)0xFFFF), c.S1, tmp);
    }
    c.S5 = 0xff000000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
    c.S0 = 2;
    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
    c.A1 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    // Exactly five passes run. A3 is S4+2, +11, +20, +29 and +38, A2 is S7, A1 is 0, and the stack
    // arguments are 75, 7 and 0. The S2 < 5 test after the call ends the loop after the fifth
    // pass.
    while (true) {
        // Polled once per pass so the runtime can service pending interrupts while the loop runs.
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.A2 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 23, c.A2);
        {
            uint tmp1 = c.S4;
            uint tmp2 = c.S0;
            // A3 is taken before S0 is advanced by 9, so the first pass uses offset 2.
            c.A3 = tmp1 + tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 20, 16, c.A3, tmp1, tmp2);
        }
        {
            uint tmp = c.S0;
            c.S0 = (uint)((c.S0) + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x0009), c.S0, tmp);
        }
        {
            uint tmp = c.S2;
            c.S2 = (uint)((c.S2) + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x0001), c.S2, tmp);
        }
        c.S6 = 75u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        // This is the same splice as above, using S3 and the S registers for the cursor address
        // and masks.
        c.A0 = mem.ReadU32(c.S3 + 0x0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 0x0, c.A0);
        c.T0 = 0x1f800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        c.T0 = mem.ReadU32(c.T0 + 0x0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 + 0x0, c.T0);
        c.V1 = mem.ReadU32(c.A0 + 0x0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x0, c.V1);
        c.V0 = mem.ReadU32(c.T0 + 0x0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 0x0, c.V0);
        {
            uint tmp1 = c.V1;
            uint tmp2 = c.S5;
            c.V1 = tmp1 & tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 21, c.V1, tmp1, tmp2);
        }
        {
            uint tmp1 = c.V0;
            uint tmp2 = c.S1;
            c.V0 = tmp1 & tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, tmp1, tmp2);
        }
        {
            uint tmp1 = c.V1;
            uint tmp2 = c.V0;
            c.V1 = tmp1 | tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, tmp1, tmp2);
        }
        mem.WriteU32(c.A0 + 0x0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x0, c.V1);
        c.V1 = mem.ReadU32(c.T0 + 0x0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 0x0, c.V1);
        {
            uint tmp = c.A0;
            c.V0 = (uint)((c.A0) + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)0x0018), c.V0, tmp);
        }
        mem.WriteU32(c.S3 + 0x0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x0, c.V0);
        {
            uint tmp1 = c.A0;
            uint tmp2 = c.S1;
            c.V0 = tmp1 & tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 17, c.V0, tmp1, tmp2);
        }
        {
            uint tmp1 = c.V1;
            uint tmp2 = c.S5;
            c.V1 = tmp1 & tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 21, c.V1, tmp1, tmp2);
        }
        {
            uint tmp1 = c.V1;
            uint tmp2 = c.V0;
            c.V1 = tmp1 | tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, tmp1, tmp2);
        }
        c.V0 = 7u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.T0 + 0x0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0 + 0x0, c.V1);
        mem.WriteU32(c.SP + 0x10, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x10, c.S6);
        mem.WriteU32(c.SP + 0x14, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
        // The seventh argument is 0 in the loop, unlike the remainder-based value passed for the
        // extra rectangle.
        mem.WriteU32(c.SP + 0x18, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18, 0u);
        c.RA = 0x800d6ee0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hud_BuildF4__FP7POLY_F4iiiiiUl(c, m);
        {
            uint tmp = c.S2;
            c.V0 = (uint)(((int)c.S2 < 5) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)0x0005), c.V0, tmp);
        }
        if (c.V0 == 0) { break; }
        // A1 is reset to 0 before the next pass; the first pass gets its 0 from the line before
        // the loop.
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    }
    // This zero is overwritten by the A1 = 1 below.
    c.A1 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    c.T3 = 0x1f800000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
    {
        uint tmp = c.T3;
        c.T3 |= 4;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, unchecked((ushort)0x0004), c.T3, tmp);
    }
    c.T1 = 0xff0000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
    {
        uint tmp = c.T1;
        c.T1 |= 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, unchecked((ushort)0xFFFF), c.T1, tmp);
    }
    // The final rectangle uses A1 = 1, A2 = S7 and A3 = S4 with no offset. Its stack arguments are
    // S6 (75, left from the loop), 48 and 0.
    c.A1 = 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.A2 = c.S7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 23, c.A2);
    c.A3 = c.S4;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
    c.T2 = 0xff000000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
    // This is the same splice again, into the next free record, using T-registers for the address
    // and masks.
    c.A0 = mem.ReadU32(c.T3 + 0x0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3 + 0x0, c.A0);
    c.T0 = 0x1f800000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
    c.T0 = mem.ReadU32(c.T0 + 0x0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 + 0x0, c.T0);
    c.V1 = mem.ReadU32(c.A0 + 0x0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x0, c.V1);
    c.V0 = mem.ReadU32(c.T0 + 0x0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 0x0, c.V0);
    {
        uint tmp1 = c.V1;
        uint tmp2 = c.T2;
        c.V1 = tmp1 & tmp2;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 10, c.V1, tmp1, tmp2);
    }
    {
        uint tmp1 = c.V0;
        uint tmp2 = c.T1;
        c.V0 = tmp1 & tmp2;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, tmp1, tmp2);
    }
    {
        uint tmp1 = c.V1;
        uint tmp2 = c.V0;
        c.V1 = tmp1 | tmp2;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, tmp1, tmp2);
    }
    mem.WriteU32(c.A0 + 0x0, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x0, c.V1);
    c.V0 = mem.ReadU32(c.T0 + 0x0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 0x0, c.V0);
    {
        uint tmp = c.A0;
        c.V1 = (uint)((c.A0) + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)0x0018), c.V1, tmp);
    }
    mem.WriteU32(c.T3 + 0x0, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3 + 0x0, c.V1);
    {
        uint tmp1 = c.A0;
        uint tmp2 = c.T1;
        c.V1 = tmp1 & tmp2;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 9, c.V1, tmp1, tmp2);
    }
    {
        uint tmp1 = c.V0;
        uint tmp2 = c.T2;
        c.V0 = tmp1 & tmp2;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, tmp1, tmp2);
    }
    {
        uint tmp1 = c.V0;
        uint tmp2 = c.V1;
        c.V0 = tmp1 | tmp2;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp1, tmp2);
    }
    mem.WriteU32(c.T0 + 0x0, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 0x0, c.V0);
    c.V0 = 48u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU32(c.SP + 0x10, c.S6);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x10, c.S6);
    mem.WriteU32(c.SP + 0x14, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
    mem.WriteU32(c.SP + 0x18, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18, 0u);
    c.RA = 0x800d6f60;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    Hud_BuildF4__FP7POLY_F4iiiiiUl(c, m);
    // Saved registers are reloaded from the same frame slots, and the stack pointer is released
    // last.
    c.RA = mem.ReadU32(c.SP + 0x40);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x40, c.RA);
    c.S7 = mem.ReadU32(c.SP + 0x3C);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x3C, c.S7);
    c.S6 = mem.ReadU32(c.SP + 0x38);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x38, c.S6);
    c.S5 = mem.ReadU32(c.SP + 0x34);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x34, c.S5);
    c.S4 = mem.ReadU32(c.SP + 0x30);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x30, c.S4);
    c.S3 = mem.ReadU32(c.SP + 0x2C);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x2C, c.S3);
    c.S2 = mem.ReadU32(c.SP + 0x28);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x28, c.S2);
    c.S1 = mem.ReadU32(c.SP + 0x24);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x24, c.S1);
    c.S0 = mem.ReadU32(c.SP + 0x20);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x20, c.S0);
    {
        uint tmp = c.SP;
        c.SP += 0x48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x0048), c.SP, tmp);
    }
    return;
}

}
