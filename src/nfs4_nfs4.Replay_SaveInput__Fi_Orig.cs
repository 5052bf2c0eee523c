/*
 * Records one frame of input for the index passed in A0. After Input_Fetch__Fi runs, four input
 * bytes are scaled and written into a 128-byte record for that index, which holds 32 entries in
 * each of four 32-byte columns. The entry position comes from a counter word for the same index.
 * Three flag words, reached through a per-index pointer table, can set bit 7 of the new bytes in
 * the first three columns. When the counter reaches 32, it is reset to zero and the whole record
 * is handed to Replay_StoringControllerData__FG15tControllerData. The first 16 bytes go in A0–A3
 * and the remaining 112 are copied to the stack at SP+16. Every register change is mirrored to
 * PgxpCpu while tracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
// Function: Replay_SaveInput__Fi_Orig
[MethodImpl(MethodImplOptions.NoInlining)]
public static void Replay_SaveInput__Fi_Orig(CpuContext c, IMemory m)
{
    PSMemory p = (PSMemory)m;
uint old;

    // Reserves a 136-byte frame. SP+16..SP+127 receives the copied record tail before the call,
    // and SP+128/SP+132 keep the caller's S0 and RA until the epilogue.
    old = c.SP;
    c.SP = c.SP - 136;
        // PgxpCpu calls take MIPS register numbers: 29 is SP, 16 is S0, 31 is RA, 4–7 are A0–A3
        // and 2–3 are V0–V1.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-136), c.SP, old);
    p.WriteU32(c.SP + 128, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 128, c.S0);
    p.WriteU32(c.SP + 132, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 132, c.RA);
    // S0 keeps the index across the Input_Fetch__Fi call, because A0 is an argument register the
    // callee is free to change.
    c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
    // RA is given the address a real call would leave before Input_Fetch__Fi is invoked as a plain
    // C# method; the caller's RA is already saved at SP+132.
    c.RA = 0x800B550C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    Input_Fetch__Fi(c, m);
    c.V0 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // A3 is the base of the record area. Each index owns 128 bytes starting at A3 + index*128, and
    // that offset is built in S0 below.
    c.A3 = c.V0 - 31964;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, unchecked((short)-31964), c.A3, c.V0);
    // A2 = index*4 is the offset into two word tables: the counters at 0x80140000-6428 and the
    // pointer table at 0x80110000+3340.
    c.A2 = c.S0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 16, 2, c.A2, c.S0);
    c.V0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    old = c.V0;
    c.V0 = c.V0 - 6428;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-6428), c.V0, old);
    // A0 addresses this index's counter word. The counter is reloaded from memory before each
    // column write instead of being kept in a register.
    c.A0 = c.A2 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 2, c.A0, c.A2, c.V0);
    old = c.S0;
    c.S0 = c.S0 << 7;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 7, c.S0, old);
    c.V0 = p.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
    c.V1 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    // Only the first input byte is read sign-extended; the next three are read as unsigned bytes.
    c.V1 = (uint)(sbyte)p.ReadU8(c.V1 - 6908);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    old = c.V0;
    c.V0 = c.V0 + c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, old, c.S0);
    // Both branches compute A1 = counter + index*128 + A3, the entry address in column 0. A
    // negative value gets +3 first so the arithmetic shift rounds toward zero: for -5, (-5+3)>>2 =
    // -1, while -5>>2 would give -2.
    if ((int)(c.V1) >= 0)
    {
    c.A1 = c.V0 + c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 7, c.A1, c.V0, c.A3);
    }
    else
    {
    c.A1 = c.V0 + c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 7, c.A1, c.V0, c.A3);
    old = c.V1;
    c.V1 = c.V1 + 3;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)3), c.V1, old);
    }
    // Dividing by 4 and adding 64 maps -128..127 onto 32..95 (-128 → 32, 0 → 64, 127 → 95), so bit
    // 7 stays clear for the flag added later.
    c.V0 = (uint)((int)(c.V1) >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, c.V1);
    old = c.V0;
    c.V0 = c.V0 + 64;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)64), c.V0, old);
    p.WriteU8(c.A1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V0);
    c.V1 = p.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
    c.V0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // The second byte, shifted right by 3, gives 0..31 (255 → 31) and is stored in column 1 at
    // entry+32.
    c.V0 = p.ReadU8(c.V0 - 6907);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    old = c.V1;
    c.V1 = c.V1 + c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, old, c.S0);
    old = c.V1;
    c.V1 = c.V1 + c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, old, c.A3);
    old = c.V0;
    c.V0 = c.V0 >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, old);
    p.WriteU8(c.V1 + 32, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 32, c.V0);
    c.V1 = p.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
    c.V0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // The third byte is scaled the same way and stored in column 2 at entry+64.
    c.V0 = p.ReadU8(c.V0 - 6906);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    old = c.V1;
    c.V1 = c.V1 + c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, old, c.S0);
    old = c.V1;
    c.V1 = c.V1 + c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, old, c.A3);
    old = c.V0;
    c.V0 = c.V0 >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, old);
    p.WriteU8(c.V1 + 64, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 64, c.V0);
    c.V0 = p.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
    c.V1 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    // The fourth byte is stored unscaled in column 3 at entry+96, and no flag bit is ever added to
    // it.
    c.V1 = p.ReadU8(c.V1 - 6905);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    old = c.V0;
    c.V0 = c.V0 + c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, old, c.S0);
    old = c.V0;
    c.V0 = c.V0 + c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, old, c.A3);
    p.WriteU8(c.V0 + 96, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 96, c.V1);
    // A1 = pointer-table entry for this index. The pointer loaded from it leads to a structure
    // whose word at +648 is another pointer; the words at +24, +28 and +32 of that target are the
    // three flags.
    c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    old = c.V0;
    c.V0 = c.V0 + 3340;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)3340), c.V0, old);
    c.A1 = c.A2 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 6, 2, c.A1, c.A2, c.V0);
    c.V0 = p.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
    c.V0 = p.ReadU32(c.V0 + 648);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 648, c.V0);
    c.V0 = p.ReadU32(c.V0 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 24, c.V0);
    // A nonzero flag at +24 sets bit 7 of the column 0 byte just written, whose value of at most
    // 95 leaves that bit free.
    if (c.V0 != 0)
    {
    c.V1 = p.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
    old = c.V1;
    c.V1 = c.V1 + c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, old, c.S0);
    old = c.V1;
    c.V1 = c.V1 + c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, old, c.A3);
    // Re-reads the entry from memory, since the stored byte is not kept in a register.
    c.V0 = p.ReadU8(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    old = c.V0;
    c.V0 = c.V0 | 0x80;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)128, c.V0, old);
    p.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
    }
    c.V0 = p.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
    c.V0 = p.ReadU32(c.V0 + 648);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 648, c.V0);
    c.V0 = p.ReadU32(c.V0 + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 28, c.V0);
    // A nonzero flag at +28 sets bit 7 of the column 1 byte, whose value of at most 31 leaves that
    // bit free.
    if (c.V0 != 0)
    {
    c.V1 = p.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
    old = c.V1;
    c.V1 = c.V1 + c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, old, c.S0);
    old = c.V1;
    c.V1 = c.V1 + c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, old, c.A3);
    c.V0 = p.ReadU8(c.V1 + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    old = c.V0;
    c.V0 = c.V0 | 0x80;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)128, c.V0, old);
    p.WriteU8(c.V1 + 32, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 32, c.V0);
    }
    c.V0 = p.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
    c.V0 = p.ReadU32(c.V0 + 648);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 648, c.V0);
    c.V0 = p.ReadU32(c.V0 + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 32, c.V0);
    // A nonzero flag at +32 does the same for the column 2 byte.
    if (c.V0 != 0)
    {
    c.V1 = p.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
    old = c.V1;
    c.V1 = c.V1 + c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, old, c.S0);
    old = c.V1;
    c.V1 = c.V1 + c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, old, c.A3);
    c.V0 = p.ReadU8(c.V1 + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    old = c.V0;
    c.V0 = c.V0 | 0x80;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)128, c.V0, old);
    p.WriteU8(c.V1 + 64, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 64, c.V0);
    }
    // Advances the counter. A counter that starts in 0..31 stays there between calls, because
    // hitting 32 takes the flush branch, which resets it: 31 → 32 → flush → 0.
    c.V0 = p.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
    c.V1 = 32;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    old = c.V0;
    c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, old);
    // Below 32, the new count is stored and the function returns without flushing.
    if (c.V0 != c.V1)
    {
    p.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
    }
    else
    {
    p.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
    // A1 = 0xFF00FFFF and A2 = 0x00FFFFFF are masks used while bytes are merged. Each byte lands
    // in bits that are still zero, so the masks leave the assembled words unchanged.
    c.A1 = 4278190080;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
    old = c.A1;
    c.A1 = c.A1 | 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)65535, c.A1, old);
    c.A2 = 16711680;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
    old = c.A2;
    c.A2 = c.A2 | 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)65535, c.A2, old);
    // T4 = SP+16 is the copy destination, and T3 (set just below) = record+16 is the copy source.
    c.T4 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 29, unchecked((short)16), c.T4, c.SP);
    old = c.S0;
    c.S0 = c.S0 + c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 7, c.S0, old, c.A3);
    c.T3 = c.S0 + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 16, unchecked((short)16), c.T3, c.S0);
    // The counter is zeroed before the record is read, so the next call writes entry 0 of each
    // column.
    p.WriteU32(c.A0, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0);
    // Bytes 0..15 are combined in little-endian order: T0 from bytes 0..3, T1 from 4..7, T2 from
    // 8..11 and A3 from 12..15. For example, bytes 0x40,0x01,0x02,0x03 give T0 = 0x03020140. Byte
    // reads work at any alignment of the record.
    c.T0 = p.ReadU8(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T1 = p.ReadU8(c.S0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    c.T2 = p.ReadU8(c.S0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
    c.V0 = p.ReadU8(c.S0 + 1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    c.A3 = p.ReadU8(c.S0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
    c.V1 = p.ReadU8(c.S0 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.A0 = p.ReadU8(c.S0 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
    old = c.V0;
    c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, old);
    old = c.T0;
    c.T0 = c.T0 | c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 2, c.T0, old, c.V0);
    old = c.V1;
    c.V1 = c.V1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, old);
    old = c.T0;
    c.T0 = c.T0 | c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 3, c.T0, old, c.V1);
    old = c.A0;
    c.A0 = c.A0 << 24;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 24, c.A0, old);
    old = c.T0;
    c.T0 = c.T0 | c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 4, c.T0, old, c.A0);
    c.V0 = p.ReadU8(c.S0 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    c.V1 = p.ReadU8(c.S0 + 7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    old = c.V0;
    c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, old);
    old = c.T1;
    c.T1 = c.T1 | c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 9, 2, c.T1, old, c.V0);
    old = c.T1;
    c.T1 = c.T1 & c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 9, 5, c.T1, old, c.A1);
    c.V0 = p.ReadU8(c.S0 + 6);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    old = c.V1;
    c.V1 = c.V1 << 24;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 24, c.V1, old);
    old = c.V0;
    c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, old);
    old = c.T1;
    c.T1 = c.T1 | c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 9, 2, c.T1, old, c.V0);
    old = c.T1;
    c.T1 = c.T1 & c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 9, 6, c.T1, old, c.A2);
    old = c.T1;
    c.T1 = c.T1 | c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 9, 3, c.T1, old, c.V1);
    c.V0 = p.ReadU8(c.S0 + 9);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    c.V1 = p.ReadU8(c.S0 + 11);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    old = c.V0;
    c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, old);
    old = c.T2;
    c.T2 = c.T2 | c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 10, 2, c.T2, old, c.V0);
    old = c.T2;
    c.T2 = c.T2 & c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 10, 5, c.T2, old, c.A1);
    c.V0 = p.ReadU8(c.S0 + 10);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    old = c.V1;
    c.V1 = c.V1 << 24;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 24, c.V1, old);
    old = c.V0;
    c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, old);
    old = c.T2;
    c.T2 = c.T2 | c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 10, 2, c.T2, old, c.V0);
    old = c.T2;
    c.T2 = c.T2 & c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 10, 6, c.T2, old, c.A2);
    c.V0 = p.ReadU8(c.S0 + 13);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    old = c.V0;
    c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, old);
    old = c.A3;
    c.A3 = c.A3 | c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 2, c.A3, old, c.V0);
    c.V0 = p.ReadU8(c.S0 + 14);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    old = c.A3;
    c.A3 = c.A3 & c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 5, c.A3, old, c.A1);
    old = c.V0;
    c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, old);
    old = c.A3;
    c.A3 = c.A3 | c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 2, c.A3, old, c.V0);
    c.V0 = p.ReadU8(c.S0 + 15);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    old = c.A3;
    c.A3 = c.A3 & c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 6, c.A3, old, c.A2);
    old = c.V0;
    c.V0 = c.V0 << 24;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, old);
    old = c.A3;
    c.A3 = c.A3 | c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 2, c.A3, old, c.V0);
    // The alignment of the source picks the copy loop: an address divisible by 4 uses plain word
    // loads, and otherwise left/right word pairs assemble each word.
    c.V0 = c.T3 & 3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 11, (ushort)3, c.V0, c.T3);
    if (c.V0 == 0)
    {
    old = c.T2;
    // Completes T2 with byte 11 in bits 24–31. The same step appears in the unaligned branch.
    c.T2 = c.T2 | c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 10, 3, c.T2, old, c.V1);
    // V0 = record+128 marks the loop end. Each pass copies 16 bytes, so 7 passes move record bytes
    // 16..127 to SP+16..SP+127.
    c.V0 = c.S0 + 128;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)128), c.V0, c.S0);
    do
    {
        // Lets pending interrupts be serviced on every pass of the copy.
        RecompOne.Runtime.Interrupts.Poll(c, m);
    c.T5 = p.ReadU32(c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T3, c.T5);
    c.T6 = p.ReadU32(c.T3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T3 + 4, c.T6);
    c.T7 = p.ReadU32(c.T3 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T3 + 8, c.T7);
    c.T8 = p.ReadU32(c.T3 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.T3 + 12, c.T8);
    p.WriteU32(c.T4, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.T4, c.T5);
    p.WriteU32(c.T4 + 4, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.T4 + 4, c.T6);
    p.WriteU32(c.T4 + 8, c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.T4 + 8, c.T7);
    p.WriteU32(c.T4 + 12, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.T4 + 12, c.T8);
    old = c.T3;
    c.T3 = c.T3 + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)16), c.T3, old);
    // The exit check comes before T4 advances, so the last pass writes at SP+112..SP+127.
    if (c.T3 == c.V0) break;
    old = c.T4;
    c.T4 = c.T4 + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, unchecked((short)16), c.T4, old);
    } while (true);
    old = c.T4;
    c.T4 = c.T4 + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, unchecked((short)16), c.T4, old);
    c.A0 = c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 8, c.A0);
    }
    else
    {
    old = c.T2;
    c.T2 = c.T2 | c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 10, 3, c.T2, old, c.V1);
    // Same loop end and pass count as the aligned copy.
    c.V0 = c.S0 + 128;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)128), c.V0, c.S0);
    do
    {
        RecompOne.Runtime.Interrupts.Poll(c, m);
    // Each left/right pair fills one 32-bit register from the four bytes at T3+n..T3+n+3 whatever
    // their alignment; the store pairs below write each word the same way at T4.
    c.T5 = p.ReadWordLeft(c.T5, c.T3 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(13);
    c.T5 = p.ReadWordRight(c.T5, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(13);
    c.T6 = p.ReadWordLeft(c.T6, c.T3 + 7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
    c.T6 = p.ReadWordRight(c.T6, c.T3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
    c.T7 = p.ReadWordLeft(c.T7, c.T3 + 11);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
    c.T7 = p.ReadWordRight(c.T7, c.T3 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
    c.T8 = p.ReadWordLeft(c.T8, c.T3 + 15);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
    c.T8 = p.ReadWordRight(c.T8, c.T3 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
    p.WriteWordLeft(c.T4 + 3, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T4 + 3, c.T5);
    p.WriteWordRight(c.T4, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T4, c.T5);
    p.WriteWordLeft(c.T4 + 7, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T4 + 7, c.T6);
    p.WriteWordRight(c.T4 + 4, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T4 + 4, c.T6);
    p.WriteWordLeft(c.T4 + 11, c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T4 + 11, c.T7);
    p.WriteWordRight(c.T4 + 8, c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T4 + 8, c.T7);
    p.WriteWordLeft(c.T4 + 15, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T4 + 15, c.T8);
    p.WriteWordRight(c.T4 + 12, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T4 + 12, c.T8);
    old = c.T3;
    c.T3 = c.T3 + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)16), c.T3, old);
    // Stops after the seventh pass, once T3 reaches record+128.
    if (c.T3 == c.V0) break;
    old = c.T4;
    c.T4 = c.T4 + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, unchecked((short)16), c.T4, old);
    } while (true);
    old = c.T4;
    c.T4 = c.T4 + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, unchecked((short)16), c.T4, old);
    c.A0 = c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 8, c.A0);
    }
    // A0–A3 now hold record bytes 0..15 and the stack holds bytes 16..127, the layout the MIPS
    // convention uses to pass a 128-byte value argument.
    c.A1 = c.T1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 9, c.A1);
    c.A2 = c.T2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 10, c.A2);
    // RA is again set to the address a real call would leave before the flush routine runs.
    c.RA = 0x800B57FC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    Replay_StoringControllerData__FG15tControllerData(c, m);
    }
    // Both outcomes of the counter check end here: the caller's RA and S0 are restored and the
    // 136-byte frame is released.
    c.RA = p.ReadU32(c.SP + 132);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 132, c.RA);
    c.S0 = p.ReadU32(c.SP + 128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 128, c.S0);
    old = c.SP;
    c.SP = c.SP + 136;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)136), c.SP, old);
}
}
