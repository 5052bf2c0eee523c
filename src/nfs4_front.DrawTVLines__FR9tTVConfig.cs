/*
 * Advances two wrapping counters in a configuration block passed in A0 and draws from that block:
 * an 8-unit band at the first counter, a one-unit line at the second, and optionally a row of thin
 * columns, all limited by a window stored in the same block. DrawTVLines__FR9tTVConfig is the
 * entry point. It runs a hook registered in slot 290 when one is present, and otherwise runs the
 * _Orig body. The body works on guest registers in CpuContext and guest memory through PSMemory.
 * It builds the band and line packets itself, linking 24-byte packets through the pointers kept at
 * 0x1F800000 and 0x1F800004, and calls FeDraw_SetABRMode__Fi and PSXDrawTransSquare__Fiiiiis for
 * the rest. Each register or memory step is followed by a matching PgxpCpu call that runs only
 * while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
public static partial class nfs4_front
{
/// <summary>
/// Dispatcher for slot 290. When a hook is set, it fully replaces the body, and this method does
/// not call _Orig.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[RecompOne.Runtime.Modding.HookSlot(290)]
public static void DrawTVLines__FR9tTVConfig(CpuContext c, IMemory m)
{
    var __hook = __HookSlots[290];
    if (__hook != null) { __hook(c, m); return; }
    DrawTVLines__FR9tTVConfig_Orig(c, m);
}

/// <summary>
/// In the comments below, +N means the 16-bit value at byte offset N from the block pointer held in
/// S0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void DrawTVLines__FR9tTVConfig_Orig(CpuContext c, IMemory m)
{
    // The body needs PSMemory's typed reads and writes, so m must be a PSMemory or this cast
    // throws InvalidCastException.
    PSMemory b = (PSMemory)m;
    uint sp_prev = c.SP;
    c.SP = c.SP - 40u;
    // The 40-byte frame holds S0, S1, S2 and RA at SP+24..36. SP+16 and SP+20 are the outgoing
    // argument slots filled before each PSXDrawTransSquare__Fiiiiis call.
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, sp_prev); }
    b.WriteU32(c.SP+24u, c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP+24u, c.S0); }
    // The block pointer moves into S0 because S0 is saved and restored here and survives the calls
    // below, while A0 is reused for arguments.
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
    b.WriteU32(c.SP+36u, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP+36u, c.RA); }
    b.WriteU32(c.SP+32u, c.S2);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP+32u, c.S2); }
    b.WriteU32(c.SP+28u, c.S1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP+28u, c.S1); }
    // +10 and +26 are read sign-extended, so the comparisons and the division that follow treat
    // them as signed.
    c.V1 = (uint)(short)b.ReadU16(c.S0+10u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0+10u, c.V1); }
    c.A0 = (uint)(short)b.ReadU16(c.S0+26u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0+26u, c.A0); }
    uint a76 = c.V1;
    c.V1 = c.V1 + 1u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, a76); }
    uint a77 = c.A0;
    // The divisor is built by shift and add: (A0 << 1) + A0 is 3 * A0, and << 4 then gives 48 *
    // A0. For example, +26 = 2 gives 96.
    c.V0 = c.A0 << 1;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, a77); }
    uint a78 = c.V0;
    uint a79 = c.A0;
    c.V0 = a78 + a79;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, a78, a79); }
    uint a80 = c.V0;
    c.V0 = c.V0 << 4;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, a80); }
    uint a81 = c.V1;
    uint a82 = c.V0;
    // The C# division reproduces the guest divide. A zero divisor leaves LO and HI untouched. The
    // case 0x80000000 / -1 gives LO = 0x80000000 and HI = 0 rather than letting C# throw
    // OverflowException.
    if (a82 != 0) { unchecked { if (a81 == 0x80000000u && a82 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)a81 / (int)a82); c.HI = (uint)((int)a81 % (int)a82); } } }
    if (Pgxp.CpuTracking) { PgxpCpu.Div(3, 2, c.HI, c.LO, a81, a82, true); }
    // After the divide, Bios.Break is raised for a zero divisor, and in the else branch below for
    // a divisor of -1 with a dividend of 0x80000000. At ends as 0x80000000 on both paths.
    if (c.V0 == 0) { Bios.Break(c, m); }
    c.At = 0xFFFFFFFF;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
    if (c.V0 != c.At)
    {
        c.At = 0x80000000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    }
    else
    {
        c.At = 0x80000000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        if (c.V1 == c.At) { Bios.Break(c, m); }
    }
    // A1 = (+10 + 1) mod (48 * +26), so the first counter wraps. Example: +10 = 95 and +26 = 2
    // give 96 % 96 = 0. The C# remainder takes the dividend's sign, so a negative dividend gives a
    // result of zero or below.
    c.A1 = c.HI;
    if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(5, c.A1, c.HI); }
    uint a83 = c.A0;
    c.V0 = c.A0 << 1;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, a83); }
    uint a84 = c.V0;
    uint a85 = c.A0;
    c.V0 = a84 + a85;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, a84, a85); }
    // The second counter +12 advances by 2 with the same modulus. Example: +12 = 94 and +26 = 2
    // give 96 % 96 = 0.
    c.V1 = (uint)(short)b.ReadU16(c.S0+12u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0+12u, c.V1); }
    uint a86 = c.V0;
    c.V0 = c.V0 << 4;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, a86); }
    uint a87 = c.V1;
    c.V1 = c.V1 + 2u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)2), c.V1, a87); }
    uint a88 = c.V1;
    uint a89 = c.V0;
    if (a89 != 0) { unchecked { if (a88 == 0x80000000u && a89 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)a88 / (int)a89); c.HI = (uint)((int)a88 % (int)a89); } } }
    if (Pgxp.CpuTracking) { PgxpCpu.Div(3, 2, c.HI, c.LO, a88, a89, true); }
    if (c.V0 == 0) { Bios.Break(c, m); }
    c.At = 0xFFFFFFFF;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
    if (c.V0 != c.At)
    {
        c.At = 0x80000000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    }
    else
    {
        c.At = 0x80000000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        if (c.V1 == c.At) { Bios.Break(c, m); }
    }
    c.V0 = c.HI;
    if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
    // +22 is read here without sign extension. Only its low 16 bits reach the results, through a
    // subtraction that is later shifted left by 16 and through 16-bit stores.
    c.A0 = b.ReadU16(c.S0+22u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0+22u, c.A0); }
    // The new first counter is stored, then read back sign-extended into V1 for the comparison. T1
    // keeps it as the band's starting value.
    b.WriteU16(c.S0+10u, (ushort)c.A1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.S0+10u, c.A1); }
    c.T1 = c.A1;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 5, c.T1); }
    c.V1 = (uint)(short)b.ReadU16(c.S0+10u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0+10u, c.V1); }
    c.A1 = (uint)(short)b.ReadU16(c.S0+22u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0+22u, c.A1); }
    // The new second counter is written back. The line section after the band reads it again from
    // memory.
    b.WriteU16(c.S0+12u, (ushort)c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0+12u, c.V0); }
    uint a90 = c.V1;
    uint a91 = c.A1;
    // Chooses how the band is limited, by comparing the new +10 against the window start +22.
    c.V0 = (uint)((int)a90 < (int)a91 ? 1 : 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 5, c.V0, a90, a91); }
    // shiftT2 records whether V0 still has to be rebuilt from T2 after the branches. Only the path
    // that keeps T2 = 8 already leaves 8 << 16 in V0.
    bool shiftT2 = true;
    if (c.V0 == 0)
    {
        // +10 >= +22 case. The band keeps height 8 when +22 + +26 >= +10 + 8. Example: +22 = 10,
        // +26 = 100, +10 = 20 gives 110 >= 28, so 8 units are drawn starting at 20.
        c.T2 = 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
        c.V0 = (uint)(short)b.ReadU16(c.S0+26u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0+26u, c.V0); }
        uint a96 = c.V1;
        c.V1 = c.V1 + 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)8), c.V1, a96); }
        uint a97 = c.A1;
        uint a98 = c.V0;
        c.V0 = a97 + a98;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 2, c.V0, a97, a98); }
        uint a99 = c.V0;
        uint a100 = c.V1;
        c.V0 = (uint)((int)a99 < (int)a100 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, a99, a100); }
        if (c.V0 == 0)
        {
            uint a101 = c.T2;
            c.V0 = c.T2 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 16, c.V0, a101); }
            shiftT2 = false;
        }
        else
        {
            // Otherwise T2 becomes +22 minus the new +10. With +10 >= +22 that is zero or
            // negative, so the sign test below skips the band unless the low 16 bits wrap.
            uint a102 = c.T2;
            c.V0 = c.T2 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 16, c.V0, a102); }
            uint a103 = c.A0;
            uint a104 = c.T1;
            c.T2 = a103 - a104;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(10, 4, 9, c.T2, a103, a104); }
        }
    }
    else
    {
        // +10 < +22 case. The start moves up to +22 and the height shrinks by the gap: T2 = 8 -
        // (+22 - +10). Example: +10 = 5 and +22 = 8 give height 5 starting at 8. A gap of 8 or
        // more gives a height of 0 or less.
        c.T2 = 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
        uint a92 = c.A0;
        uint a93 = c.T1;
        c.V0 = a92 - a93;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 9, c.V0, a92, a93); }
        uint a94 = c.T2;
        uint a95 = c.V0;
        c.T2 = a94 - a95;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(10, 10, 2, c.T2, a94, a95); }
        c.T1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 4, c.T1); }
    }
    if (shiftT2)
    {
        uint a105 = c.T2;
        c.V0 = c.T2 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 16, c.V0, a105); }
    }
    // (T2 << 16) read as int is zero or negative exactly when T2's low 16 bits are, as a signed
    // value. In that case no band packet is built.
    if ((int)c.V0 <= 0)
    {
        c.A3 = 0x1F800000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
    }
    else
    {
        // T0 is the next free packet, read from 0x1F800004, and A1 is the list head address, read
        // from 0x1F800000. The packet's first word keeps its own top byte and takes the head
        // word's low 24 bits. The free pointer then advances by 24. Finally the head's low 24 bits
        // are replaced by T0's low 24 bits, so the head now links to this packet, which links to
        // whatever the head linked to before.
        c.A3 = 0x1F800000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
        uint a106 = c.A3;
        c.A3 = c.A3 | 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(7, 7, unchecked((ushort)4), c.A3, a106); }
        c.A0 = 0x00FF0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint a107 = c.A0;
        c.A0 = c.A0 | 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, unchecked((ushort)65535), c.A0, a107); }
        c.A2 = 0xFF000000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        c.T0 = b.ReadU32(c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.A3, c.T0); }
        c.A1 = 0x1F800000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        c.A1 = b.ReadU32(c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1, c.A1); }
        c.V1 = b.ReadU32(c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0, c.V1); }
        c.V0 = b.ReadU32(c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
        uint a108 = c.V1;
        uint a109 = c.A2;
        c.V1 = a108 & a109;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 6, c.V1, a108, a109); }
        uint a110 = c.V0;
        uint a111 = c.A0;
        c.V0 = a110 & a111;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, a110, a111); }
        uint a112 = c.V1;
        uint a113 = c.V0;
        c.V1 = a112 | a113;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, a112, a113); }
        b.WriteU32(c.T0, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.T0, c.V1); }
        uint a114 = c.T0;
        c.V1 = c.T0 + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 8, unchecked((short)24), c.V1, a114); }
        // The head word is read again after the packet's first word has been stored, and only its
        // top byte is kept before T0's low 24 bits are merged in.
        c.V0 = b.ReadU32(c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
        uint a115 = c.T0;
        uint a116 = c.A0;
        c.A0 = a115 & a116;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 8, 4, c.A0, a115, a116); }
        b.WriteU32(c.A3, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A3, c.V1); }
        uint a117 = c.V0;
        uint a118 = c.A2;
        c.V0 = a117 & a118;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 6, c.V0, a117, a118); }
        uint a119 = c.V0;
        uint a120 = c.A0;
        c.V0 = a119 | a120;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, a119, a120); }
        b.WriteU32(c.A1, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }
        c.V0 = 42u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Byte 7 of the packet gets 42 and byte 3 gets 5. Byte 3 is the top byte of the first
        // word, so this overwrites the byte the mask kept above.
        b.WriteU8(c.T0+7u, unchecked((byte)c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T0+7u, c.V0); }
        c.V0 = 5u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        b.WriteU8(c.T0+3u, unchecked((byte)c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T0+3u, c.V0); }
        // Offsets 8 to 22 receive four 16-bit pairs, built from +20 or +20 + +24 with T1 or T1 +
        // T2: (+20, T1), (+20 + +24, T1), (+20, T1 + T2) and (+20 + +24, T1 + T2).
        c.V0 = b.ReadU16(c.S0+20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0+20u, c.V0); }
        b.WriteU16(c.T0+10u, (ushort)c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(9, c.T0+10u, c.T1); }
        b.WriteU16(c.T0+8u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T0+8u, c.V0); }
        c.V0 = b.ReadU16(c.S0+20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0+20u, c.V0); }
        c.V1 = b.ReadU16(c.S0+24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0+24u, c.V1); }
        b.WriteU16(c.T0+14u, (ushort)c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(9, c.T0+14u, c.T1); }
        uint a121 = c.V0;
        uint a122 = c.V1;
        c.V0 = a121 + a122;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, a121, a122); }
        b.WriteU16(c.T0+12u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T0+12u, c.V0); }
        c.V0 = b.ReadU16(c.S0+20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0+20u, c.V0); }
        uint a123 = c.T1;
        uint a124 = c.T2;
        c.A0 = a123 + a124;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 9, 10, c.A0, a123, a124); }
        b.WriteU16(c.T0+18u, (ushort)c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.T0+18u, c.A0); }
        b.WriteU16(c.T0+16u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T0+16u, c.V0); }
        c.V1 = b.ReadU16(c.S0+20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0+20u, c.V1); }
        c.A1 = b.ReadU16(c.S0+24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0+24u, c.A1); }
        c.V0 = 10u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        b.WriteU16(c.T0+22u, (ushort)c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.T0+22u, c.A0); }
        // Bytes 4, 5 and 6 all get 10. V0 was loaded with 10 once, ahead of these three stores.
        b.WriteU8(c.T0+6u, unchecked((byte)c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T0+6u, c.V0); }
        b.WriteU8(c.T0+5u, unchecked((byte)c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T0+5u, c.V0); }
        b.WriteU8(c.T0+4u, unchecked((byte)c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T0+4u, c.V0); }
        uint a125 = c.V1;
        uint a126 = c.A1;
        c.V1 = a125 + a126;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, a125, a126); }
        b.WriteU16(c.T0+20u, (ushort)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.T0+20u, c.V1); }
    }
    // Line section. A0 holds +12 sign-extended for the comparisons, and T1 holds it raw, used only
    // as a 16-bit store value.
    c.A0 = (uint)(short)b.ReadU16(c.S0+12u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0+12u, c.A0); }
    c.V1 = (uint)(short)b.ReadU16(c.S0+22u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0+22u, c.V1); }
    c.T1 = b.ReadU16(c.S0+12u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, c.S0+12u, c.T1); }
    uint a127 = c.V1;
    uint a128 = c.A0;
    c.V0 = (uint)((int)a127 < (int)a128 ? 1 : 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, a127, a128); }
    // The line is drawn only when +22 < +12 < +22 + +26. Example: with +22 = 10 and +26 = 100, +12
    // = 10 is skipped, 11 and 109 are drawn, and 110 is skipped.
    if (c.V0 != 0)
    {
        c.V0 = (uint)(short)b.ReadU16(c.S0+26u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0+26u, c.V0); }
        uint a129 = c.V1;
        uint a130 = c.V0;
        c.V0 = a129 + a130;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, a129, a130); }
        uint a131 = c.A0;
        uint a132 = c.V0;
        c.V0 = (uint)((int)a131 < (int)a132 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, a131, a132); }
        if (c.V0 == 0)
        {
            c.A3 = 0x1F800000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
        }
        else
        {
            // This packet is linked into the list and filled exactly like the band packet. The
            // only difference is that the second value of each pair is T1 or T1 + 1, so the height
            // is fixed at 1.
            c.A3 = 0x1F800000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
            uint a133 = c.A3;
            c.A3 = c.A3 | 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(7, 7, unchecked((ushort)4), c.A3, a133); }
            c.A0 = 0x00FF0000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint a134 = c.A0;
            c.A0 = c.A0 | 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, unchecked((ushort)65535), c.A0, a134); }
            c.A2 = 0xFF000000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
            c.T0 = b.ReadU32(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.A3, c.T0); }
            c.A1 = 0x1F800000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.A1 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1, c.A1); }
            c.V1 = b.ReadU32(c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0, c.V1); }
            c.V0 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
            uint a135 = c.V1;
            uint a136 = c.A2;
            c.V1 = a135 & a136;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 6, c.V1, a135, a136); }
            uint a137 = c.V0;
            uint a138 = c.A0;
            c.V0 = a137 & a138;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, a137, a138); }
            uint a139 = c.V1;
            uint a140 = c.V0;
            c.V1 = a139 | a140;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, a139, a140); }
            b.WriteU32(c.T0, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.T0, c.V1); }
            uint a141 = c.T0;
            c.V1 = c.T0 + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 8, unchecked((short)24), c.V1, a141); }
            c.V0 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
            uint a142 = c.T0;
            uint a143 = c.A0;
            c.A0 = a142 & a143;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 8, 4, c.A0, a142, a143); }
            b.WriteU32(c.A3, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A3, c.V1); }
            uint a144 = c.V0;
            uint a145 = c.A2;
            c.V0 = a144 & a145;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 6, c.V0, a144, a145); }
            uint a146 = c.V0;
            uint a147 = c.A0;
            c.V0 = a146 | a147;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, a146, a147); }
            b.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }
            c.V0 = 42u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            b.WriteU8(c.T0+7u, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T0+7u, c.V0); }
            c.V0 = 5u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            b.WriteU8(c.T0+3u, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T0+3u, c.V0); }
            c.V0 = b.ReadU16(c.S0+20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0+20u, c.V0); }
            b.WriteU16(c.T0+10u, (ushort)c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(9, c.T0+10u, c.T1); }
            b.WriteU16(c.T0+8u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T0+8u, c.V0); }
            c.V0 = b.ReadU16(c.S0+20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0+20u, c.V0); }
            c.V1 = b.ReadU16(c.S0+24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0+24u, c.V1); }
            b.WriteU16(c.T0+14u, (ushort)c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(9, c.T0+14u, c.T1); }
            uint a148 = c.V0;
            uint a149 = c.V1;
            c.V0 = a148 + a149;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, a148, a149); }
            b.WriteU16(c.T0+12u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T0+12u, c.V0); }
            c.V0 = b.ReadU16(c.S0+20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0+20u, c.V0); }
            uint a150 = c.T1;
            c.A0 = c.T1 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 9, unchecked((short)1), c.A0, a150); }
            b.WriteU16(c.T0+18u, (ushort)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.T0+18u, c.A0); }
            b.WriteU16(c.T0+16u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T0+16u, c.V0); }
            c.V1 = b.ReadU16(c.S0+20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0+20u, c.V1); }
            c.A1 = b.ReadU16(c.S0+24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0+24u, c.A1); }
            c.V0 = 10u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            b.WriteU16(c.T0+22u, (ushort)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.T0+22u, c.A0); }
            b.WriteU8(c.T0+6u, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T0+6u, c.V0); }
            b.WriteU8(c.T0+5u, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T0+5u, c.V0); }
            b.WriteU8(c.T0+4u, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T0+4u, c.V0); }
            uint a151 = c.V1;
            uint a152 = c.A1;
            c.V1 = a151 + a152;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, a151, a152); }
            b.WriteU16(c.T0+20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.T0+20u, c.V1); }
        }
    }
    // The mode-1 call happens whether or not any packet was built. RA gets the guest return
    // address that the call site would leave before each call.
    c.A0 = 1u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
    c.RA = 0x800223F0u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    FeDraw_SetABRMode__Fi(c, m);
    // Bit 0x20 of +8 enables the column row and the mode-2 call after it. Without the bit, the
    // last FeDraw_SetABRMode__Fi call made here uses 1.
    c.V0 = b.ReadU16(c.S0+8u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0+8u, c.V0); }
    uint a153 = c.V0;
    c.V0 = c.V0 & 32u;
    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)32), c.V0, a153); }
    if (c.V0 != 0)
    {
        c.V1 = b.ReadU16(c.S0+20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0+20u, c.V1); }
        // S1 = (+20 + 4) & 0xFFFFFFFC, the first multiple of 4 strictly above +20. Examples: +20 =
        // 5 gives 8, and +20 = 8 gives 12.
        c.A0 = 4294967292u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        uint a154 = c.V1;
        c.V0 = c.V1 + 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)4), c.V0, a154); }
        uint a155 = c.V0;
        uint a156 = c.A0;
        c.V0 = a155 & a156;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, a155, a156); }
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
        // The start S1 and +20 are both cut to signed 16 bits before they are compared with the
        // end +20 + +24. The loop runs only if the first column lies before that end.
        uint a157 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, a157); }
        uint a158 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, a158); }
        uint a159 = c.V1;
        c.V1 = c.V1 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, a159); }
        c.A0 = (uint)(short)b.ReadU16(c.S0+24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0+24u, c.A0); }
        uint a160 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, a160); }
        uint a161 = c.V1;
        uint a162 = c.A0;
        c.V1 = a161 + a162;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, a161, a162); }
        uint a163 = c.V0;
        uint a164 = c.V1;
        c.V0 = (uint)((int)a163 < (int)a164 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, a163, a164); }
        if (c.V0 == 0)
        {
            c.S2 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
        }
        else
        {
            c.S2 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            c.A0 = 655360u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // Each pass calls PSXDrawTransSquare__Fiiiiis with A0 = 0x000A0A0A, A1 = the column as
            // signed 16 bits, A2 = +22, A3 = 1, SP+16 = +26 and SP+20 = 1. It then steps S1 by 4
            // while S1 < +20 + +24. Example: +20 = 5 and +24 = 10 draw at 8 and 12, then stop at
            // 16 >= 15.
            while (true)
            {
                // Interrupts.Poll lets the runtime check for interrupts on every pass, so the loop
                // does not run without that check.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint a165 = c.A0;
                // A0 is rebuilt on every pass because the read of +24 near the end of the previous
                // pass reuses A0. The upper half is reloaded just before the loop repeats.
                c.A0 = c.A0 | 2570u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, unchecked((ushort)2570), c.A0, a165); }
                uint a166 = c.S1;
                c.A1 = c.S1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 17, 16, c.A1, a166); }
                uint a167 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, a167); }
                c.A2 = (uint)(short)b.ReadU16(c.S0+22u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S0+22u, c.A2); }
                c.V0 = (uint)(short)b.ReadU16(c.S0+26u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0+26u, c.V0); }
                c.A3 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                // S2 carries the constant 1 across calls, since it is saved in this frame and
                // restored before returning. +26 is read again and both argument slots are
                // rewritten on every pass.
                b.WriteU32(c.SP+20u, c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP+20u, c.S2); }
                b.WriteU32(c.SP+16u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP+16u, c.V0); }
                c.RA = 0x80022464u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                PSXDrawTransSquare__Fiiiiis(c, m);
                uint a168 = c.S1;
                c.V0 = c.S1 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, unchecked((short)4), c.V0, a168); }
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                uint a169 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, a169); }
                // The end bound +20 + +24 is read again from the block on each pass, not cached
                // before the loop.
                c.V1 = (uint)(short)b.ReadU16(c.S0+20u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0+20u, c.V1); }
                c.A0 = (uint)(short)b.ReadU16(c.S0+24u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0+24u, c.A0); }
                uint a170 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, a170); }
                uint a171 = c.V1;
                uint a172 = c.A0;
                c.V1 = a171 + a172;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, a171, a172); }
                uint a173 = c.V0;
                uint a174 = c.V1;
                c.V0 = (uint)((int)a173 < (int)a174 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, a173, a174); }
                if (c.V0 == 0) { break; }
                c.A0 = 655360u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            }
            c.A0 = 655360u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        }
        c.A0 = 2u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = 0x80022494u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Mode 2 is set only when the 0x20 bit was set, after any columns have been drawn.
        FeDraw_SetABRMode__Fi(c, m);
    }
    // The epilogue reloads RA, S2, S1 and S0 from the frame and releases the 40 bytes, so the
    // caller sees those registers as they were at entry.
    c.RA = b.ReadU32(c.SP+36u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP+36u, c.RA); }
    c.S2 = b.ReadU32(c.SP+32u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP+32u, c.S2); }
    c.S1 = b.ReadU32(c.SP+28u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP+28u, c.S1); }
    c.S0 = b.ReadU32(c.SP+24u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP+24u, c.S0); }
    uint a175 = c.SP;
    c.SP = c.SP + 40u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, a175); }
}
}
}
