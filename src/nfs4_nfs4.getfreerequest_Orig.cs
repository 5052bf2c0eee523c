/*
 * Manages a pool of request records owned by a structure passed in A0, plus a chunk filter, on
 * emulated CPU state: arguments arrive in A0/A1, results leave in V0, and register and memory
 * operations are mirrored to Pgxp tracking when it is enabled. getfreerequest pops a record from
 * the free list at owner+88 and stamps it with a rolling counter kept at GP+6568. queuerequest
 * appends a record to a doubly-linked active list with its head at +76 and tail at +84, and a
 * third pointer at +80. freerequest unlinks a record and pushes it back onto the free list.
 * func_800FC4E4 turns a stamped id back into a table entry. Each public wrapper runs a registered
 * hook in place of its _Orig body when one is set.
 */
namespace Recompiled;

using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4
{
/// <summary>
/// Takes the owner in A0 and returns a stamped free record in V0, or 0 when the free list is empty.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void getfreerequest_Orig(CpuContext c, IMemory m) {
    // prologue
    PSMemory mem = (PSMemory)m;
    // SR is saved in A2 and ANDed with a mask that clears two bits. It is restored at the end, so
    // the pop and the counter update run with those bits clear.
    c.A2 = c.SR;
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
    c.At = 4294966270;
    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
    {
        uint s_ = c.A2;
        uint t_ = c.At;
        c.T0 = s_ & t_;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 6, 1, c.T0, s_, t_);
    }
    c.SR = c.T0;
    // Reads the free-list head; zero means no record is free.
    c.V0 = mem.ReadU32(c.A0 + 88);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 88, c.V0);
    if ((uint)c.V0 == (uint)0)
    {
        c.A1 = (uint)0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    }
    else
    {
        c.A1 = (uint)0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        c.V0 = mem.ReadU32(c.GP + 6568);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6568, c.V0);
        // Word +12 is the record's link. Storing it as the new head pops the record.
        c.V1 = mem.ReadU32(c.A1 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 12, c.V1);
        uint u4_ = (uint)c.V0;
        // Steps the counter by 256 so its low 8 bits stay zero and can carry the record's own
        // byte.
        c.V0 = (uint)c.V0 + (uint)256;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)256, c.V0, u4_);
        mem.WriteU32(c.A0 + 88, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 88, c.V1);
        mem.WriteU32(c.GP + 6568, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6568, c.V0);
        // On wraparound, 0xFFFFFF00 + 256 gives 0. The counter is reset to 256 so a stamp never
        // has zero upper bits.
        if ((uint)c.V0 == (uint)0)
        {
            c.V0 = (uint)256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.GP + 6568, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6568, c.V0);
        }
        // Keeps the record's first byte and ORs in the counter. For example, byte 5 with counter
        // 0x300 writes 0x305. func_800FC4E4 uses the low 8 bits as a table index and compares the
        // whole word.
        c.V0 = mem.ReadU8(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = mem.ReadU32(c.GP + 6568);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 6568, c.V1);
        {
            uint l5_ = (uint)c.V0;
            uint l6_ = (uint)c.V1;
            c.V0 = l5_ | l6_;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, l5_, l6_);
        }
        mem.WriteU32(c.A1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
    }
    c.SR = c.A2;
    // Returns the popped record, or 0 from the empty branch.
    c.V0 = c.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
    return;
}

/// <summary>
/// A hook registered in slot 2225 replaces queuerequest_Orig entirely; the original is then not
/// called.
/// </summary>
[HookSlot(2225)]
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void queuerequest(CpuContext c, IMemory m) {
    Action<CpuContext, IMemory>? hook = __HookSlots[2225];
    if (hook is { } h) { h(c, m); return; }
    queuerequest_Orig(c, m);
}
/// <summary>
/// Appends the record in A1 to the tail of the owner's active list (owner in A0).
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void queuerequest_Orig(CpuContext c, IMemory m) {
    // prologue
    PSMemory mem = (PSMemory)m;
    c.V0 = (uint)1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // Sets +4 to 1, the flag func_800FC4E4 requires and freerequest clears. The next link (+12) is
    // zeroed because the record becomes the tail.
    mem.WriteU32(c.A1 + 4, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4, c.V0);
    mem.WriteU32(c.A1 + 12, (uint)0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 12, (uint)0);
    // SR is saved in V1 and masked the same way as in getfreerequest, then restored after the tail
    // update.
    c.V1 = c.SR;
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.At = 4294966270;
    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
    {
        uint s_ = c.V1;
        uint t_ = c.At;
        c.T0 = s_ & t_;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 1, c.T0, s_, t_);
    }
    c.SR = c.T0;
    c.V0 = mem.ReadU32(c.A0 + 84);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 84, c.V0);
    // Empty list: prev (+8) is 0, and both the head (+76) and the pointer at +80 become this
    // record.
    if ((uint)c.V0 == (uint)0)
    {
        mem.WriteU32(c.A1 + 8, (uint)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 8, (uint)0);
        mem.WriteU32(c.A0 + 76, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 76, c.A1);
        mem.WriteU32(c.A0 + 80, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 80, c.A1);
    }
    else
    {
        // Non-empty list: the record's prev is the old tail, and the old tail's next (+12) now
        // points to it.
        mem.WriteU32(c.A1 + 8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 8, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 84, c.V0);
        mem.WriteU32(c.V0 + 12, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 12, c.A1);
    }
    // In both branches the record becomes the new tail.
    mem.WriteU32(c.A0 + 84, c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 84, c.A1);
    c.SR = c.V1;
    return;
}

[HookSlot(2226)]
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800FC4E4(CpuContext c, IMemory m) {
    Action<CpuContext, IMemory>? hook = __HookSlots[2226];
    if (hook is { } h) { h(c, m); return; }
    func_800FC4E4_Orig(c, m);
}
/// <summary>
/// Resolves an id in A1 against the owner in A0 and returns the entry address in V0, or 0.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800FC4E4_Orig(CpuContext c, IMemory m) {
    // prologue
    PSMemory mem = (PSMemory)m;
    // The entry count is at +12. The index is the id's low 8 bits.
    c.V0 = mem.ReadU32(c.A0 + 12);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 12, c.V0);
    {
        uint l_s0 = c.A1;
        c.V1 = c.A1 & (uint)255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 5, (ushort)255, c.V1, l_s0);
    }
    {
        uint l8_ = (uint)c.V1;
        uint l9_ = (uint)c.V0;
        // Signed compare; an index at or past the count returns 0 without reading the table.
        c.V0 = (int)l8_ < (int)l9_ ? (uint)1 : (uint)0;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, l8_, l9_);
    }
    if ((uint)c.V0 != (uint)0)
    {
        {
            uint s0_ = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, s0_);
        }
    }
    else
    {
        {
            uint l10_ = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, l10_);
        }
        c.V0 = (uint)0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        return;
    }
    {
        // With index i, these steps build 3i, then 24i, then 25i, and the shift below gives 100i.
        // Entries are 100 bytes apart in the table whose base is at +8; index 5 lands at base+500.
        uint l19_ = (uint)c.V0;
        uint l20_ = (uint)c.V1;
        c.V0 = l19_ + l20_;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, l19_, l20_);
    }
    {
        uint l15_ = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, l15_);
    }
    {
        uint l13_ = (uint)c.V0;
        uint l11_ = c.V1;
        c.V0 = l13_ + l11_;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, l13_, l11_);
    }
    c.V1 = mem.ReadU32(c.A0 + 8);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8, c.V1);
    {
        uint l14_ = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, l14_);
    }
    {
        uint l12_ = (uint)c.V1;
        uint l21_ = (uint)c.V0;
        c.A0 = l12_ + l21_;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, l12_, l21_);
    }
    c.V0 = mem.ReadU32(c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
    // The stored stamp must equal the whole id, so an id carrying an older counter value returns
    // 0.
    if ((uint)c.A1 != (uint)c.V0)
    {
        c.V0 = (uint)0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        return;
    }
    c.V0 = (uint)0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    c.V1 = mem.ReadU32(c.A0 + 4);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
    // Returns the entry only if its +4 flag is nonzero.
    if ((uint)c.V1 != (uint)0)
    {
        c.V0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
    }
    return;
}

[HookSlot(2227)]
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void freerequest(CpuContext c, IMemory m) {
    Action<CpuContext, IMemory>? hook = __HookSlots[2227];
    if (hook is { } h) { h(c, m); return; }
    freerequest_Orig(c, m);
}
/// <summary>
/// Removes record A1 from the owner's active list and puts it on the free list.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void freerequest_Orig(CpuContext c, IMemory m) {
    // prologue
    PSMemory mem = (PSMemory)m;
    // If the record is the head, its next becomes the head. Otherwise its prev's next is bridged
    // past it.
    c.V0 = mem.ReadU32(c.A0 + 76);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 76, c.V0);
    if ((uint)c.A1 == (uint)c.V0)
    {
        c.V0 = mem.ReadU32(c.A1 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 12, c.V0);
        mem.WriteU32(c.A0 + 76, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 76, c.V0);
    }
    else
    {
        c.V1 = mem.ReadU32(c.A1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8, c.V1);
        c.V0 = mem.ReadU32(c.A1 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 12, c.V0);
        mem.WriteU32(c.V1 + 12, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12, c.V0);
    }
    // Mirrors the head case on the tail side, using the prev link at +8.
    c.V0 = mem.ReadU32(c.A0 + 84);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 84, c.V0);
    if ((uint)c.A1 == (uint)c.V0)
    {
        c.V0 = mem.ReadU32(c.A1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8, c.V0);
        mem.WriteU32(c.A0 + 84, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 84, c.V0);
    }
    else
    {
        c.V1 = mem.ReadU32(c.A1 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 12, c.V1);
        c.V0 = mem.ReadU32(c.A1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8, c.V0);
        mem.WriteU32(c.V1 + 8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8, c.V0);
    }
    // If the pointer at +80 is on this record, it moves to the next record, or to the previous one
    // when the record was last.
    c.V0 = mem.ReadU32(c.A0 + 80);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 80, c.V0);
    if ((uint)c.A1 == (uint)c.V0)
    {
        c.V0 = mem.ReadU32(c.A1 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 12, c.V0);
        if ((uint)c.V0 == (uint)0)
        {
            c.V0 = mem.ReadU32(c.A1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8, c.V0);
        }
        mem.WriteU32(c.A0 + 80, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 80, c.V0);
    }
    // Clears the flag func_800FC4E4 checks. The record is then pushed on the free-list head, so
    // getfreerequest returns it next.
    mem.WriteU32(c.A1 + 4, (uint)0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 4, (uint)0);
    c.V0 = mem.ReadU32(c.A0 + 88);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 88, c.V0);
    mem.WriteU32(c.A1 + 12, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 12, c.V0);
    mem.WriteU32(c.A0 + 88, c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 88, c.A1);
    return;
}

/// <summary>
/// A hook in slot 2228 replaces filterchunk_Orig when set.
/// </summary>
[HookSlot(2228)]
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void filterchunk(CpuContext c, IMemory m) {
    Action<CpuContext, IMemory>? hook = __HookSlots[2228];
    if (hook is { } h) { h(c, m); return; }
    filterchunk_Orig(c, m);
}
/// <summary>
/// Matches one word against the owner's filter table and returns the matching entry's result, or
/// 0xFFFFFFFE.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void filterchunk_Orig(CpuContext c, IMemory m) {
    // prologue
    PSMemory mem = (PSMemory)m;
    // The entry count is at +20. A1 is dereferenced, so the word tested is the one A1 points to.
    c.V1 = mem.ReadU32(c.A0 + 20);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 20, c.V1);
    c.A1 = mem.ReadU32(c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
    // A count of zero or less skips the table and returns 0xFFFFFFFE.
    if ((int)c.V1 <= 0)
    {
        c.A2 = (uint)0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
    }
    else
    {
        c.A2 = (uint)0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.A3 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
        // Loads the table pointer from +16. Entries are 12 bytes: mask, expected value, result.
        c.A0 = mem.ReadU32(c.A0 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 16, c.A0);
        while (true)
        {
            // Polls interrupts once per entry, so pending interrupts can be delivered during a
            // long scan.
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            c.V1 = mem.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
            {
                uint u0_ = (uint)c.A1;
                uint u1_ = (uint)c.V0;
                c.V0 = u0_ & u1_;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 5, 2, c.V0, u0_, u1_);
            }
            // The first entry where the word ANDed with the mask equals the expected value wins;
            // its third word is returned, so table order matters.
            if ((uint)c.V0 != (uint)c.V1)
            {
                {
                    uint u14_ = c.A2;
                    c.A2 = c.A2 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, u14_);
                }
            }
            else
            {
                {
                    uint u15_ = c.A2;
                    c.A2 = c.A2 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, u15_);
                }
                c.V0 = mem.ReadU32(c.A0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8, c.V0);
                return;
            }
            {
                uint t1_ = (uint)c.A2;
                uint t3_ = (uint)c.A3;
                c.V0 = (int)t1_ < (int)t3_ ? (uint)1 : (uint)0;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 7, c.V0, t1_, t3_);
            }
            // Stops after count entries without a match.
            if ((uint)c.V0 == (uint)0)
            {
                break;
            }
            {
                uint t4_ = c.A0;
                c.A0 = c.A0 + 12;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)12, c.A0, t4_);
            }
        }
        {
            uint t5_ = c.A0;
            c.A0 = c.A0 + 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)12, c.A0, t5_);
        }
    }
    // No entry matched; the value is -2 when read as signed.
    c.V0 = 4294967294;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    return;
}

[HookSlot(2229)]
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void parsechunks(CpuContext c, IMemory m) {
    Action<CpuContext, IMemory>? hook = __HookSlots[2229];
    if (hook is { } h) { h(c, m); return; }
    parsechunks_Orig(c, m);
}

}
