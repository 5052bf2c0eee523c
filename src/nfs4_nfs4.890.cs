/*
 * Sound-system bookkeeping routines that run emulated MIPS code against a CpuContext and PS
 * memory, all sharing one data block at 0x80148B9C (0x80150000 minus 0x7464). iSNDenteraudio and
 * iSNDleaveaudio raise and lower a nesting byte at offset 0x3F around calls to func_80100BA8 and
 * func_80100BB0. When that nesting reaches zero, the leave path drains a 16-bit counter at offset
 * 0xB2 by calling iSNDserver once per count. The add and remove client routines keep a packed
 * array of 32-bit entries at offset 0x4C, whose length is the signed byte at 0x40. Each public
 * method first checks its numbered hook slot, and when CpuTracking is set every register and
 * memory step is also reported to the Pgxp tracker.
 */
#pragma warning disable CS8625
#pragma warning disable CS8604
#pragma warning disable CS8602
#pragma warning disable CS8600

using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1845)]
    public static void iSNDenteraudio(CpuContext c, IMemory m) {
        // A registered hook replaces the original body completely; iSNDenteraudio_Orig runs only
        // when slot 1845 is empty.
        Action<CpuContext, IMemory> hook = __HookSlots[1845];
        if (hook != null) { hook(c, m); return; }
        iSNDenteraudio_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDenteraudio_Orig(CpuContext c, IMemory m) {
        // Reinterprets m as PSMemory with no runtime type check, so the object passed in must
        // really be of that type for the reads and writes below to be valid.
        ref var mem = ref Unsafe.As<RecompOne.Runtime.Memory.IMemory, RecompOne.Runtime.Memory.PSMemory>(ref m);
        uint t0 = c.SP;
        // Opens a 24-byte frame on the emulated stack; RA is saved at SP+16 because the nested
        // call below overwrites it.
        c.SP = c.SP - 24;
        if (CpuTracking) { Addi(29, 29, -24, c.SP, t0); }
        mem.WriteU32(c.SP + 16, c.RA);
        if (CpuTracking) { Sw(31, c.SP + 16, c.RA); }
        // Sets RA to the address the nested call returns to, as a jump-and-link would.
        c.RA = 0x800EAEA0;
        if (CpuTracking) { Const(31, c.RA); }
        func_80100BA8(c, m);
        c.V1 = 0x80150000;
        if (CpuTracking) { Lui(3, c.V1); }
        uint t1 = c.V1;
        c.V1 = c.V1 - 0x7464;
        if (CpuTracking) { Addi(3, 3, -0x7464, c.V1, t1); }
        // Increments the nesting byte at 0x80148BDB after func_80100BA8 returns; it is stored as a
        // byte, so 255 plus one wraps to 0.
        c.V0 = mem.ReadU8(c.V1 + 0x3F);
        if (CpuTracking) { Invalidate(2); }
        uint t2 = c.V0;
        c.V0 = c.V0 + 1;
        if (CpuTracking) { Addi(2, 2, unchecked((short)0x1), c.V0, t2); }
        mem.WriteU8(c.V1 + 0x3F, (byte)(c.V0 >> 0));
        if (CpuTracking) { InvalidateMem(c.V1 + 0x3F, c.V0); }
        // Restores RA and pops the frame, leaving SP as it was on entry.
        c.RA = mem.ReadU32(c.SP + 16);
        if (CpuTracking) { Lw(31, c.SP + 16, c.RA); }
        uint t3 = c.SP;
        c.SP = c.SP + 24;
        if (CpuTracking) { Addi(29, 29, 24, c.SP, t3); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1846)]
    public static void iSNDleaveaudio(CpuContext c, IMemory m) {
        // A hook in slot 1846, when set, runs instead of iSNDleaveaudio_Orig.
        Action<CpuContext, IMemory> hook = __HookSlots[1846];
        if (hook != null) { hook(c, m); return; }
        iSNDleaveaudio_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDleaveaudio_Orig(CpuContext c, IMemory m) {
        ref var mem = ref Unsafe.As<RecompOne.Runtime.Memory.IMemory, RecompOne.Runtime.Memory.PSMemory>(ref m);
        uint t0 = c.SP;
        c.SP = c.SP - 24;
        if (CpuTracking) { Addi(29, 29, -24, c.SP, t0); }
        c.V0 = 0x80150000;
        if (CpuTracking) { Lui(2, c.V0); }
        // S0 is callee-saved, so the caller's value is stored before S0 is reused as the
        // data-block pointer that has to survive the calls below.
        mem.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) { Sw(16, c.SP + 16, c.S0); }
        uint t1 = c.V0;
        c.S0 = c.V0 - 0x7464;
        if (CpuTracking) { Addi(16, 2, -0x7464, c.S0, t1); }
        mem.WriteU32(c.SP + 20, c.RA);
        if (CpuTracking) { Sw(31, c.SP + 20, c.RA); }
        // Decrements the nesting byte before func_80100BB0 runs, the reverse of the order in
        // iSNDenteraudio; a byte of 0 wraps to 255.
        c.V0 = mem.ReadU8(c.S0 + 0x3F);
        if (CpuTracking) { Invalidate(2); }
        uint t2 = c.V0;
        c.V0 = c.V0 - 0x1;
        if (CpuTracking) { Addi(2, 2, -0x1, c.V0, t2); }
        mem.WriteU8(c.S0 + 0x3F, (byte)(c.V0 >> 0));
        if (CpuTracking) { InvalidateMem(c.S0 + 0x3F, c.V0); }
        c.RA = 0x800EAEF4;
        if (CpuTracking) { Const(31, c.RA); }
        func_80100BB0(c, m);
        // Rereads the byte after the call, so any change made during func_80100BB0 is seen; only a
        // nesting of exactly zero leads to draining.
        c.V0 = mem.ReadU8(c.S0 + 0x3F);
        if (CpuTracking) { Invalidate(2); }
        if (c.V0 == 0) {
            c.V0 = mem.ReadU16(c.S0 + 0xB2);
            if (CpuTracking) { Lh(2, c.S0 + 0xB2, c.V0); }
            if (c.V0 != 0) {
                // Each pass decrements the counter at 0xB2 and then calls iSNDserver. The counter
                // is reread afterwards, so anything iSNDserver adds extends the loop; with a
                // counter of 3 and nothing added, iSNDserver runs three times. Interrupts are
                // polled on every pass.
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU16(c.S0 + 0xB2);
                    if (CpuTracking) { Lh(2, c.S0 + 0xB2, c.V0); }
                    uint t3 = c.V0;
                    c.V0 = c.V0 - 0x1;
                    if (CpuTracking) { Addi(2, 2, -0x1, c.V0, t3); }
                    mem.WriteU16(c.S0 + 0xB2, (ushort)(c.V0 >> 0));
                    if (CpuTracking) { Sh(2, c.S0 + 0xB2, c.V0); }
                    c.RA = 0x800EAF2C;
                    if (CpuTracking) { Const(31, c.RA); }
                    iSNDserver(c, m);
                    c.V0 = mem.ReadU16(c.S0 + 0xB2);
                    if (CpuTracking) { Lh(2, c.S0 + 0xB2, c.V0); }
                } while (c.V0 != 0);
            }
        }
        // Restores RA and S0 from their frame slots and releases the frame.
        c.RA = mem.ReadU32(c.SP + 20);
        if (CpuTracking) { Lw(31, c.SP + 20, c.RA); }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (CpuTracking) { Lw(16, c.SP + 16, c.S0); }
        uint t4 = c.SP;
        c.SP = c.SP + 24;
        if (CpuTracking) { Addi(29, 29, 24, c.SP, t4); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1847)]
    public static void iSNDserveradd100hzclient(CpuContext c, IMemory m) {
        // A hook in slot 1847, when set, runs instead of the original.
        Action<CpuContext, IMemory> hook = __HookSlots[1847];
        if (hook != null) { hook(c, m); return; }
        iSNDserveradd100hzclient_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDserveradd100hzclient_Orig(CpuContext c, IMemory m) {
        ref var mem = ref Unsafe.As<RecompOne.Runtime.Memory.IMemory, RecompOne.Runtime.Memory.PSMemory>(ref m);
        c.V0 = 0x80150000;
        if (CpuTracking) { Lui(2, c.V0); }
        uint t0 = c.V0;
        c.V0 = c.V0 - 0x7464;
        if (CpuTracking) { Addi(2, 2, -0x7464, c.V0, t0); }
        // Sign-extends the count byte at 0x40 and scales it by 4 to address the next free slot;
        // with a count of 2, A0 is stored at 0x80148B9C + 8 + 0x4C.
        c.V1 = unchecked((uint)(sbyte)mem.ReadU8(c.V0 + 0x40));
        if (CpuTracking) { Invalidate(3); }
        uint t1 = c.V1;
        c.V1 = c.V1 << 2;
        if (CpuTracking) { Sll(3, 3, 2, c.V1, t1); }
        uint t2 = c.V1;
        uint t3 = c.V0;
        c.V1 = t2 + t3;
        if (CpuTracking) { Add(3, 3, 2, c.V1, t2, t3); }
        mem.WriteU32(c.V1 + 0x4C, c.A0);
        if (CpuTracking) { Sw(4, c.V1 + 0x4C, c.A0); }
        // Increments the count after the store, reading it unsigned this time; the byte write
        // keeps only the low 8 bits.
        c.V1 = mem.ReadU8(c.V0 + 0x40);
        if (CpuTracking) { Invalidate(3); }
        uint t4 = c.V1;
        c.V1 = c.V1 + 0x1;
        if (CpuTracking) { Addi(3, 3, unchecked((short)0x1), c.V1, t4); }
        mem.WriteU8(c.V0 + 0x40, (byte)(c.V1 >> 0));
        if (CpuTracking) { InvalidateMem(c.V0 + 0x40, c.V1); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1848)]
    public static void iSNDserverremove100hzclient(CpuContext c, IMemory m) {
        // A hook in slot 1848, when set, runs instead of the original.
        Action<CpuContext, IMemory> hook = __HookSlots[1848];
        if (hook != null) { hook(c, m); return; }
        iSNDserverremove100hzclient_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDserverremove100hzclient_Orig(CpuContext c, IMemory m) {
        ref var mem = ref Unsafe.As<RecompOne.Runtime.Memory.IMemory, RecompOne.Runtime.Memory.PSMemory>(ref m);
        // Keeps the value to remove in A2, since A0 becomes the search index.
        c.A2 = c.A0;
        if (CpuTracking) { Move(6, 4, c.A2); }
        c.V0 = 0x80150000;
        if (CpuTracking) { Lui(2, c.V0); }
        uint t0 = c.V0;
        c.V1 = c.V0 - 0x7464;
        if (CpuTracking) { Addi(3, 2, -0x7464, c.V1, t0); }
        c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.V1 + 0x40));
        if (CpuTracking) { Invalidate(2); }
        // A zero or negative count ends the call at once, with A0 zero and the array unchanged.
        if ((int)c.V0 <= 0) {
            c.A0 = 0;
            if (CpuTracking) { Move(4, 0, c.A0); }
            return;
        }
        c.A0 = 0;
        if (CpuTracking) { Move(4, 0, c.A0); }
        c.A1 = c.V1;
        if (CpuTracking) { Move(5, 3, c.A1); }
        uint t1 = c.A0;
        c.V0 = c.A0 << 2;
        if (CpuTracking) { Sll(2, 4, 2, c.V0, t1); }
        // Linear search from index 0, comparing each 32-bit entry with A2; the first match breaks
        // out, so only one copy of a duplicated value is removed per call.
        while (true) {
            Interrupts.Poll(c, m);
            uint t2 = c.V0;
            uint t3 = c.A1;
            c.V0 = t2 + t3;
            if (CpuTracking) { Add(2, 2, 5, c.V0, t2, t3); }
            c.V0 = mem.ReadU32(c.V0 + 0x4C);
            if (CpuTracking) { Lw(2, c.V0 + 0x4C, c.V0); }
            if (c.V0 == c.A2) break;
            // The count is reread on each pass. When the index reaches it without a match, the
            // method returns with the array and count untouched and V0 holding the index times 4.
            c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.A1 + 0x40));
            if (CpuTracking) { Invalidate(2); }
            uint t21 = c.A0;
            c.A0 = c.A0 + 0x1;
            if (CpuTracking) { Addi(4, 4, unchecked((short)0x1), c.A0, t21); }
            uint t22 = c.A0;
            uint t23 = c.V0;
            c.V0 = unchecked((uint)((int)t22 < (int)t23 ? 1 : 0));
            if (CpuTracking) { Slt(2, 4, 2, c.V0, t22, t23); }
            if (c.V0 == 0) {
                uint t24 = c.A0;
                c.V0 = c.A0 << 2;
                if (CpuTracking) { Sll(2, 4, 2, c.V0, t24); }
                return;
            }
            uint t25 = c.A0;
            c.V0 = c.A0 << 2;
            if (CpuTracking) { Sll(2, 4, 2, c.V0, t25); }
        }
        // Match found at index A0. The count is decremented, then shifted left and arithmetically
        // right by 24 to sign-extend the new byte for the signed comparison.
        c.V0 = mem.ReadU8(c.A1 + 0x40);
        if (CpuTracking) { Invalidate(2); }
        uint t4 = c.V0;
        c.V0 = c.V0 - 0x1;
        if (CpuTracking) { Addi(2, 2, -0x1, c.V0, t4); }
        mem.WriteU8(c.A1 + 0x40, (byte)(c.V0 >> 0));
        if (CpuTracking) { InvalidateMem(c.A1 + 0x40, c.V0); }
        uint t5 = c.V0;
        c.V0 = c.V0 << 24;
        if (CpuTracking) { Sll(2, 2, 24, c.V0, t5); }
        uint t6 = c.V0;
        c.V0 = unchecked((uint)((int)c.V0 >> 24));
        if (CpuTracking) { Sra(2, 2, 24, c.V0, t6); }
        uint t7 = c.A0;
        uint t8 = c.V0;
        c.V0 = unchecked((uint)((int)t7 < (int)t8 ? 1 : 0));
        if (CpuTracking) { Slt(2, 4, 2, c.V0, t7, t8); }
        // If the match was the last entry, there are no later entries to move, so only the count
        // shrinks.
        if (c.V0 == 0) {
            uint t9 = c.A0;
            c.V1 = c.A0 << 2;
            if (CpuTracking) { Sll(3, 4, 2, c.V1, t9); }
            return;
        }
        uint t10 = c.A0;
        c.V1 = c.A0 << 2;
        if (CpuTracking) { Sll(3, 4, 2, c.V1, t10); }
        // Shifts each later entry down one slot, copying entry A0+1 over entry A0 until A0 reaches
        // the new count. Removing Y from X, Y, Z: the match is at 1, the count becomes 2, Z is
        // copied into slot 1, A0 becomes 2 and the loop ends with X, Z.
        do {
            Interrupts.Poll(c, m);
            uint t11 = c.A0;
            c.A0 = c.A0 + 0x1;
            if (CpuTracking) { Addi(4, 4, unchecked((short)0x1), c.A0, t11); }
            uint t12 = c.A0;
            c.V0 = c.A0 << 2;
            if (CpuTracking) { Sll(2, 4, 2, c.V0, t12); }
            uint t13 = c.V0;
            uint t14 = c.A1;
            c.V0 = t13 + t14;
            if (CpuTracking) { Add(2, 2, 5, c.V0, t13, t14); }
            c.V0 = mem.ReadU32(c.V0 + 0x4C);
            if (CpuTracking) { Lw(2, c.V0 + 0x4C, c.V0); }
            uint t15 = c.V1;
            uint t16 = c.A1;
            c.V1 = t15 + t16;
            if (CpuTracking) { Add(3, 3, 5, c.V1, t15, t16); }
            mem.WriteU32(c.V1 + 0x4C, c.V0);
            if (CpuTracking) { Sw(2, c.V1 + 0x4C, c.V0); }
            c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.A1 + 0x40));
            if (CpuTracking) { Invalidate(2); }
            uint t17 = c.A0;
            uint t18 = c.V0;
            c.V0 = unchecked((uint)((int)t17 < (int)t18 ? 1 : 0));
            if (CpuTracking) { Slt(2, 4, 2, c.V0, t17, t18); }
            if (c.V0 == 0) break;
            uint t19 = c.A0;
            c.V1 = c.A0 << 2;
            if (CpuTracking) { Sll(3, 4, 2, c.V1, t19); }
        } while (true);
        // On exit V1 holds the final index times 4, matching the early-return paths.
        uint t20 = c.A0;
        c.V1 = c.A0 << 2;
        if (CpuTracking) { Sll(3, 4, 2, c.V1, t20); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1849)]
    public static void synccallback(CpuContext c, IMemory m) {
        // A hook in slot 1849, when registered, runs in place of synccallback_Orig.
        Action<CpuContext, IMemory> hook = __HookSlots[1849];
        if (hook != null) { hook(c, m); return; }
        synccallback_Orig(c, m);
    }
}
