/*
 * Runs one routine against an emulated CPU context. It takes an item pointer in A0 and two offsets
 * in A1 and A2, and stores two derived halfwords into the item at offsets 32 and 34. It then looks
 * up two pointers through a flags table and calls DrawLeftFlare__FiiiRi and CalcFadeVal__Fiiii.
 * Unless the halfword at offset 40 equals 0x80, it goes on to draw text, an optional shape and a
 * slider. When CPU tracking is on, each register or memory step is also reported to the PGXP
 * tracker. RA is set to a fixed value before each call, and S0 to S3 and RA are saved in a
 * 104-byte stack frame and restored at the end.
 */
namespace Recompiled;

using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

public static partial class nfs4_front {
/// <summary>
/// Takes all of its inputs from the argument registers A0 to A2 in the context, and leaves the
/// caller's S0 to S3, RA and SP as they were on entry.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void Draw__29tMenuItemLeftRightAudioSlideriib_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
    // The memory parameter is cast to PSMemory, so any other IMemory implementation throws
    // InvalidCastException here.
    RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
    // These locals keep the operand values from before each operation, so the PGXP calls can
    // report both the inputs and the result.
    uint prev;
    uint lhs;
    uint rhs;
    uint tmp;
    
    prev = c.SP;
    // Reserves 104 bytes of stack. Offsets 16 to 48 hold stack arguments for calls, offsets 56
    // onward hold a local block, and offsets 80 to 96 hold the saved registers.
    c.SP = c.SP - 0x68;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-104, c.SP, prev); }
    mem.WriteU32(c.SP + 92, c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 92, c.S3); }
    // The item pointer and both offsets are moved into saved registers because every call below
    // may overwrite A0 to A3.
    c.S3 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
    mem.WriteU32(c.SP + 80, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 80, c.S0); }
    c.S0 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
    mem.WriteU32(c.SP + 96, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 96, c.RA); }
    mem.WriteU32(c.SP + 88, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 88, c.S2); }
    mem.WriteU32(c.SP + 84, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 84, c.S1); }
    c.A0 = mem.ReadU32(c.S3 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S3 + 4, c.A0); }
    c.S1 = c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
    c.RA = (uint)0x8001E6FC;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    nfs4_nfs4.func_800B9F58(c, m);
    // A0 is loaded again from offset 4 because the call that was just made may have changed it.
    c.A0 = mem.ReadU32(c.S3 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S3 + 4, c.A0); }
    prev = c.V0;
    lhs = c.S0;
    // The first call's result plus the caller's A1 is truncated to 16 bits and stored at offset
    // 32. For example, 100 + 20 stores 120.
    c.V0 = prev + lhs;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, prev, lhs); }
    mem.WriteU16(c.S3 + 32, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 32, c.V0); }
    c.RA = (uint)0x8001E70C;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    nfs4_nfs4.func_800B9F78(c, m);
    prev = c.V0;
    lhs = c.S1;
    // The second call's result plus the caller's A2 becomes the halfword at offset 34. The value
    // of A2 is no longer needed after this, so S1 is reused to hold a table base.
    c.V0 = prev + lhs;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 17, c.V0, prev, lhs); }
    c.S1 = 0x80050000;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
    c.A0 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 4))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S3 + 4, c.A0); }
    tmp = c.S1;
    // S1 becomes 0x80051B50, the base of a table of 4-byte words that is indexed further down.
    c.S1 = c.S1 + 0x1B50;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)6992, c.S1, tmp); }
    mem.WriteU16(c.S3 + 34, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 34, c.V0); }
    c.RA = (uint)0x8001E724;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    // The signed halfword at offset 4 of the item goes to TextSys_WordFlags__Fi, and the value it
    // returns serves as a row index.
    nfs4_nfs4.TextSys_WordFlags__Fi(c, m);
    c.S0 = 0x80050000;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
    tmp = c.S0;
    // S0 becomes 0x80051AA0, the base of a table with 6-byte rows.
    c.S0 = c.S0 + 0x1AA0;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)6816, c.S0, tmp); }
    prev = c.V0;
    // These steps compute index*6 with two shifts and an add. For example, an index of 5 gives 10,
    // then 15, then 30, which points to the row at 0x80051ABE.
    c.V1 = c.V0 << 1;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, prev); }
    tmp = c.V1;
    lhs = c.V0;
    c.V1 = tmp + lhs;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, tmp, lhs); }
    prev = c.V1;
    c.V1 = c.V1 << 1;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, prev); }
    lhs = c.V1;
    rhs = c.S0;
    c.V1 = lhs + rhs;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 16, c.V1, lhs, rhs); }
    // The byte at offset 5 of that row, times 4, selects a word in the table at 0x80051B50. For
    // example, a byte of 3 reads 0x80051B5C, and the word found there is kept in S2.
    c.V0 = mem.ReadU8(c.V1 + 5); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
    c.A0 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 4))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S3 + 4, c.A0); }
    prev = c.V0;
    c.V0 = c.V0 << 2;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
    lhs = c.V0;
    rhs = c.S1;
    c.V0 = lhs + rhs;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 17, c.V0, lhs, rhs); }
    c.S2 = mem.ReadU32(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.V0, c.S2); }
    c.RA = (uint)0x8001E758;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    // The flags are looked up again because V0 was overwritten. This time the byte at offset 4 of
    // the same row selects the word that ends up in S0.
    nfs4_nfs4.TextSys_WordFlags__Fi(c, m);
    prev = c.V0;
    c.V1 = c.V0 << 1;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, prev); }
    lhs = c.V1;
    rhs = c.V0;
    c.V1 = lhs + rhs;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
    prev = c.V1;
    c.V1 = c.V1 << 1;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, prev); }
    lhs = c.V1;
    rhs = c.S0;
    c.V1 = lhs + rhs;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 16, c.V1, lhs, rhs); }
    c.A0 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 34))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S3 + 34, c.A0); }
    c.A1 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 8))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S3 + 8, c.A1); }
    c.V0 = mem.ReadU8(c.V1 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
    c.A2 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 40))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S3 + 40, c.A2); }
    prev = c.V0;
    c.V0 = c.V0 << 2;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
    lhs = c.V0;
    rhs = c.S1;
    c.V0 = lhs + rhs;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 17, c.V0, lhs, rhs); }
    c.S0 = mem.ReadU32(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.V0, c.S0); }
    prev = c.S3;
    // The fourth argument is the address of the item field at offset 52, not its value. The first
    // three arguments are the halfwords at offsets 34, 8 and 40.
    c.A3 = c.S3 + 0x34;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 19, (short)52, c.A3, prev); }
    c.RA = (uint)0x8001E78C;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    DrawLeftFlare__FiiiRi(c, m);
    c.A1 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
    c.A2 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 8))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S3 + 8, c.A2); }
    c.A3 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 40))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S3 + 40, c.A3); }
    // The arguments are the word picked by byte 4, the word picked by byte 5, and the halfwords at
    // offsets 8 and 40. The result is kept in S0 as the text colour argument.
    c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
    c.RA = (uint)0x8001E7A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    CalcFadeVal__Fiiii(c, m);
    c.S0 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
    c.V1 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 40))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3 + 40, c.V1); }
    c.V0 = (uint)0x80; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // When the halfword at offset 40 is exactly 0x80, nothing further is drawn after the flare,
    // and control goes straight to the epilogue.
    if (c.V1 != c.V0) {
        c.A0 = mem.ReadU32(c.S3 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S3 + 4, c.A0); }
        c.RA = (uint)0x8001E7C0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The word at offset 4 is passed to TextSys_Word__Fi, and the value it returns is used as
        // the text pointer for FETextRender_FullTextRGB__FPcssics.
        nfs4_nfs4.TextSys_Word__Fi(c, m);
        c.A0 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        c.A3 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 16, c.A3); }
        c.A1 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 32))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S3 + 32, c.A1); }
        c.A2 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 34))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S3 + 34, c.A2); }
        c.V0 = 0x1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Arguments after the fourth go on the stack starting at offset 16, following the MIPS o32
        // convention. Here the fifth argument is 0 and the sixth is 1.
        mem.WriteU32(c.SP + 16, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, (uint)(0)); }
        mem.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20, c.V0); }
        c.RA = (uint)0x8001E7E0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        FETextRender_FullTextRGB__FPcssics(c, m);
        c.A0 = 0x550000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        prev = c.A0;
        c.A0 = c.A0 | 0x1E00;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, (ushort)7680, c.A0, prev); }
        c.A2 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 8))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S3 + 8, c.A2); }
        c.A3 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 40))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S3 + 40, c.A3); }
        prev = 0x0;
        c.A1 = 0xBEBE;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, (ushort)48830, c.A1, prev); }
        c.RA = (uint)0x8001E7F8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CalcFadeVal__Fiiii(c, m);
        // The second fade value is stored at offset 60. That is the second word of the block at
        // SP+56, and the address of that block is passed to the shape call below.
        mem.WriteU32(c.SP + 60, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 60, c.V0); }
        c.V0 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 8))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3 + 8, c.V0); }
        // When the halfword at offset 8 is zero, the shape is skipped. Setting A1 has no lasting
        // effect on this path, because A1 is overwritten before it is read again.
        if (c.V0 == 0) {
            c.A1 = 0x10; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        }
        else {
            c.A1 = 0x10; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 0x0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.A3 = c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 6, c.A3); }
            // The shape call receives the halfword at offset 48 plus 1, then 16, 0 and 0, stack
            // arguments of 0 and 0, and the address of the local block.
            c.A0 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 48))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S3 + 48, c.A0); }
            prev = c.SP;
            c.V0 = c.SP + 0x38;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)56, c.V0, prev); }
            mem.WriteU32(c.SP + 16, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, (uint)(0)); }
            mem.WriteU32(c.SP + 20, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20, (uint)(0)); }
            mem.WriteU32(c.SP + 24, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24, c.V0); }
            prev = c.A0;
            c.A0 = c.A0 + 0x1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)1, c.A0, prev); }
            c.RA = (uint)0x8001E830;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
        }
        // The object pointer at offset 28 is followed to a table. The signed halfword at offset 16
        // of that table is added to the object pointer, and the word at offset 20 is the address
        // that is called, with A1 set to -1.
        c.V1 = mem.ReadU32(c.S3 + 28); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S3 + 28, c.V1); }
        c.V0 = mem.ReadU32(c.V1 + 12); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 12, c.V0); }
        c.A1 = 0xFFFFFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.A0 = (uint)unchecked((int)((short)mem.ReadU16(c.V0 + 16))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 16, c.A0); }
        c.V0 = mem.ReadU32(c.V0 + 20); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 20, c.V0); }
        prev = c.V1;
        lhs = c.A0;
        c.A0 = prev + lhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, prev, lhs); }
        c.RA = (uint)0x8001E854;
        // Dispatcher.Call runs whatever code is found at the address held in V0. Only the low 8
        // bits of its result are kept, and they become the first argument of
        // DrawSlider__FsssssssssbT9ss.
        Dispatcher.Call(c, m, c.V0);
        lhs = c.V0;
        c.A0 = c.V0 & 0xFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 2, (ushort)255, c.A0, lhs); }
        c.V1 = mem.ReadU16(c.S3 + 34); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3 + 34, c.V1); }
        c.V0 = mem.ReadU32(c.S3 + 28); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 28, c.V0); }
        c.A3 = mem.ReadU16(c.S3 + 32); if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S3 + 32, c.A3); }
        prev = c.V1;
        // The halfword at offset 34 plus 1 is made into a signed 16-bit value by a left shift and
        // an arithmetic right shift. For example, 0x7FFF plus 1 becomes -32768.
        c.V1 = c.V1 + 0x1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)1, c.V1, prev); }
        lhs = c.V1;
        c.V1 = c.V1 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, lhs); }
        // Bytes 8 and 9 of the object pointed to from offset 28 become the second and third
        // arguments.
        c.A1 = mem.ReadU8(c.V0 + 8); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
        c.A2 = mem.ReadU8(c.V0 + 9); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        lhs = c.V1;
        c.V1 = (uint)((int)c.V1 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, lhs); }
        mem.WriteU32(c.SP + 16, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16, c.V1); }
        c.V0 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 36))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3 + 36, c.V0); }
        prev = c.A3;
        // The fourth argument is the halfword at offset 32 plus 20, wrapped to a signed 16-bit
        // value in the same way.
        c.A3 = c.A3 + 0x14;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)20, c.A3, prev); }
        mem.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20, c.V0); }
        c.V1 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 38))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3 + 38, c.V1); }
        c.V0 = 0x4; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // The stack arguments, in order, are offset 34 plus 1, the halfwords at offsets 36 and 38,
        // 4, 4, 0, 0, and the halfwords at offsets 8 and 40.
        mem.WriteU32(c.SP + 28, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 28, c.V0); }
        mem.WriteU32(c.SP + 32, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 32, c.V0); }
        mem.WriteU32(c.SP + 36, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 36, (uint)(0)); }
        mem.WriteU32(c.SP + 40, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 40, (uint)(0)); }
        mem.WriteU32(c.SP + 24, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 24, c.V1); }
        c.V0 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 8))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3 + 8, c.V0); }
        prev = c.A3;
        c.A3 = c.A3 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 7, 16, c.A3, prev); }
        mem.WriteU32(c.SP + 44, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 44, c.V0); }
        c.V0 = (uint)unchecked((int)((short)mem.ReadU16(c.S3 + 40))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3 + 40, c.V0); }
        prev = c.A3;
        c.A3 = (uint)((int)c.A3 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 7, 16, c.A3, prev); }
        mem.WriteU32(c.SP + 48, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 48, c.V0); }
        c.RA = (uint)0x8001E8C0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        DrawSlider__FsssssssssbT9ss(c, m);
    }
    // Restores RA and S0 to S3 from the frame, and then releases the same 104 bytes that were
    // reserved on entry.
    c.RA = mem.ReadU32(c.SP + 96); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 96, c.RA); }
    c.S3 = mem.ReadU32(c.SP + 92); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 92, c.S3); }
    c.S2 = mem.ReadU32(c.SP + 88); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 88, c.S2); }
    c.S1 = mem.ReadU32(c.SP + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 84, c.S1); }
    c.S0 = mem.ReadU32(c.SP + 80); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 80, c.S0); }
    prev = c.SP;
    c.SP = c.SP + 0x68;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)104, c.SP, prev); }
}
}
