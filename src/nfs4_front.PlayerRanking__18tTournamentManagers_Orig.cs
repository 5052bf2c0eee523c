/*
 * Translated routines for a tournament manager object, run against an emulated CPU context and
 * memory. Arguments and results travel in the context's MIPS-style registers. Each routine that
 * needs a stack frame lowers SP, saves the callee-saved registers it uses, and restores them
 * before returning. The public entry points first check a numbered hook slot, and run the _Orig
 * body only when that slot is empty. Every register write is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is on, so that the tracking state stays in step with the plain values.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled {
public static partial class nfs4_front {
    /// <summary>
    /// Searches the competitor records for one whose byte at offset 294 equals the low 16 bits of
    /// A1, and returns the loop index in V0. A0 is the manager base address, and the records are 16
    /// bytes apart. S0 and S1 keep A1 and A0 across the GetNumCompetitors call, so both must be
    /// saved in the 32-byte frame first.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PlayerRanking__18tTournamentManagers_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint t, u;
        t = c.SP;
        c.SP = c.SP-32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-32), c.SP, t); }
        mem.WriteU32(c.SP+20,c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP+20, c.S1); }
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        mem.WriteU32(c.SP+16,c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP+16, c.S0); }
        mem.WriteU32(c.SP+24,c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP+24, c.RA); }
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
        // RA is set to a fixed return address before the direct call, as the call instruction
        // would set it.
        c.RA = 2147695616u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        GetNumCompetitors__18tTournamentManager(c,m);
        t = c.V0;
        // The shift pair sign-extends the low 16 bits of the competitor count. If that value is
        // zero or negative, the loop is skipped and V0 is 0.
        c.V0 = c.V0<<16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, t); }
        t = c.V0;
        c.V1 = (uint)(((int)(c.V0)) >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 16, c.V1, t); }
        c.A0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        if (((int)c.V1) <= 0) { goto L1; }
        t = c.S0;
        // A2 is the sign-extended 16-bit key. It is compared against a zero-extended byte, so only
        // keys from 0 to 255 can ever match.
        c.V0 = (c.S0)<<16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 16, c.V0, t); }
        t = c.V0;
        c.A2 = (uint)(((int)(c.V0)) >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 2, 16, c.A2, t); }
        c.A1 = c.V1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
    LOOP_F_14E0:;
        t = c.A0;
        c.V0 = (c.A0)<<16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, t); }
        // The emulated interrupts are polled on every pass, so a long scan still lets pending
        // interrupts run.
        RecompOne.Runtime.Interrupts.Poll(c,m);
        t = c.V0;
        c.V1 = (uint)(((int)(c.V0)) >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 16, c.V1, t); }
        t = c.V1;
        // Shifting left by 4 gives the record stride: index 3 reads the byte at A0 + 48 + 294 = A0
        // + 342.
        c.V0 = (c.V1)<<4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, t); }
        t = c.S1;
        u = c.V0;
        c.V0 = (t)+(u);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, t, u); }
        c.V0 = mem.ReadU8(c.V0+294u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 != c.A2) { goto L3; }
        t = c.A0;
        // This value is overwritten on the next line. On a match, V0 is the sign-extended index i
        // itself.
        c.V0 = (c.A0)+(1u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, (short)1, c.V0, t); }
        c.V0 = (c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
        goto L2;
    L3:;
        t = c.A0;
        c.V0 = (c.A0)+(1u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, (short)1, c.V0, t); }
        c.A0 = (c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        t = c.V0;
        // The index is incremented, then sign-extended to 16 bits before the signed comparison
        // with the count. The loop continues while (short)i < count.
        c.V0 = (c.V0)<<16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, t); }
        t = c.V0;
        c.V0 = (uint)(((int)(c.V0)) >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, t); }
        t = c.V0;
        u = c.A1;
        c.V0 = ((int)(t) < (int)(u)) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, t, u); }
        if (c.V0 != 0) { goto LOOP_F_14E0; }
        t = c.A0;
        // This value is discarded at L1, where the not-found result is set to 0.
        c.V0 = (c.A0)<<16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, t); }
    L1:;
        c.V0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
    L2:;
        c.RA = mem.ReadU32(c.SP+24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP+24, c.RA); }
        c.S1 = mem.ReadU32(c.SP+20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP+20, c.S1); }
        c.S0 = mem.ReadU32(c.SP+16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP+16, c.S0); }
        t = c.SP;
        c.SP = c.SP+32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, t); }
    }
    
    /// <summary>
    /// Dispatches to hook slot 549 when one is installed; the hook then replaces the body entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlotAttribute(549)]
    public static void CalcTierFinishPrize__18tTournamentManager(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> __hook = __HookSlots[549];
        if (__hook != null) { __hook(c, m); return; }
        CalcTierFinishPrize__18tTournamentManager_Orig(c, m);
    }
    
    /// <summary>
    /// Leaf routine with no stack frame. It reads a word k from A0+4 and uses it as a halfword
    /// index. It writes 7 to A0 + 36 + 2k and 0 to A0 + 44 + 2k. For example, k = 2 writes 7 at
    /// offset 40 and 0 at offset 48.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CalcTierFinishPrize__18tTournamentManager_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint t, u;
        c.V0 = mem.ReadU32(c.A0+4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0+4u, c.V0); }
        c.V1 = 7u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        t = c.V0;
        c.V0 = (c.V0)<<1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, t); }
        t = c.A0;
        u = c.V0;
        c.V0 = (t)+(u);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, t, u); }
        mem.WriteU16(c.V0+36u,(ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0+36u, c.V1); }
        // The index is read again from A0+4 rather than reused, because V0 was changed by the
        // address arithmetic.
        c.V0 = mem.ReadU32(c.A0+4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0+4u, c.V0); }
        t = c.V0;
        c.V0 = (c.V0)<<1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, t); }
        t = c.A0;
        u = c.V0;
        c.A0 = (t)+(u);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, t, u); }
        mem.WriteU16(c.A0+44u,(ushort)(0u));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0+44u, 0u); }
    }
    
    /// <summary>
    /// Dispatches to hook slot 550 when one is installed; otherwise runs the body below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlotAttribute(550)]
    public static void GetTrophyName__18tTournamentManagerP12tTourneyInfo11tTrophySizePci(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> __hook = __HookSlots[550];
        if (__hook != null) { __hook(c, m); return; }
        GetTrophyName__18tTournamentManagerP12tTourneyInfo11tTrophySizePci_Orig(c, m);
    }
    
    /// <summary>
    /// Formats a trophy name into the buffer passed in A3 by calling sprintf. The fifth argument
    /// sits at the caller's SP+16, which is SP+64 after this 48-byte frame. Three bytes from a
    /// fixed address are copied to SP+24..26, and four bytes to SP+32..35. Each format argument is
    /// one byte picked from one of these local copies.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetTrophyName__18tTournamentManagerP12tTourneyInfo11tTrophySizePci_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint t, u;
        t = c.SP;
        c.SP = c.SP-48;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-48), c.SP, t); }
        // The output buffer moves into A0, the first sprintf argument.
        c.A0 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 7, c.A0); }
        c.V0 = 2147549184u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        mem.WriteU32(c.SP+40,c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP+40, c.RA); }
        t = c.V0;
        c.T3 = c.V0+5632u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, (short)5632, c.T3, t); }
        c.T0 = (uint)(int)(sbyte)(mem.ReadU8(c.T3));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T1 = (uint)(int)(sbyte)(mem.ReadU8(c.T3+1u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T2 = (uint)(int)(sbyte)(mem.ReadU8(c.T3+2u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        mem.WriteU8(c.SP+24,(byte)(c.T0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP+24, c.T0); }
        mem.WriteU8(c.SP+25,(byte)(c.T1));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP+25, c.T1); }
        mem.WriteU8(c.SP+26,(byte)(c.T2));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP+26, c.T2); }
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // The first byte of the record at A1 is sign-extended and used to index a signed-byte
        // table at base + 496. The value read is kept in A3.
        c.V1 = (uint)(int)(sbyte)(mem.ReadU8(c.A1));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        t = c.V0;
        c.V0 = c.V0+23952u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)23952, c.V0, t); }
        t = c.V1;
        u = c.V0;
        c.V1 = t+(u);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, t, u); }
        c.A3 = (uint)(int)(sbyte)(mem.ReadU8(c.V1+496u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        c.V0 = 2147549184u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        t = c.V0;
        c.T3 = c.V0+5636u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, (short)5636, c.T3, t); }
        // The left/right word pair is an unaligned 4-byte load. The matching store pair writes
        // those bytes to SP+32..35 whatever their alignment.
        c.T0 = mem.ReadWordLeft(c.T0,c.T3+3u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T0 = mem.ReadWordRight(c.T0,c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        mem.WriteWordLeft(c.SP+35,c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP+35, c.T0); }
        mem.WriteWordRight(c.SP+32,c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP+32, c.T0); }
        c.V1 = mem.ReadU32(c.SP+64);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP+64, c.V1); }
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // A fifth argument of -1 means "derive the index from the table byte". Any other value is
        // used as the index directly. The sum on the next lines is overwritten, so it does not
        // affect that path.
        if (c.V1 == c.V0) { goto L3; }
        t = c.A3;
        u = c.V0;
        c.V0 = t+(u);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 2, c.V0, t, u); }
        c.V0 = (c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
        goto L4;
    L3:;
        t = c.A3;
        u = c.V0;
        c.V0 = t+(u);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 2, c.V0, t, u); }
        t = c.V0;
        // The unsigned test (A3 - 1) < 3 accepts table bytes 1 to 3 only. A byte of 2 selects
        // SP+34. A byte of 0 wraps to 0xFFFFFFFF and, like 5, falls back to index 0.
        c.V0 = (c.V0 < 3u) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)3, c.V0, t); }
        c.V1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
        if (c.V0 == 0) { goto L5; }
        c.V1 = (c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 7, c.V1); }
    L5:;
        t = c.V1;
        c.V0 = (c.V1)<<16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 16, c.V0, t); }
        t = c.V0;
        c.V0 = (uint)(((int)(c.V0)) >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, t); }
    L4:;
        t = c.SP;
        u = c.A2;
        // The trophy size in A2 is added to SP to select one of the bytes at SP+24.
        c.V1 = (t)+(u);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 29, 6, c.V1, t, u); }
        t = c.SP;
        u = c.V0;
        c.V0 = (t)+(u);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, t, u); }
        // The format arguments end up as follows: A1 is the format string at base + 5640, A2 is
        // the size byte, A3 is the record byte at offset 22, and the stack slot at SP+16 holds the
        // indexed byte.
        c.A3 = mem.ReadU8(c.A1+22u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        c.A1 = 2147549184u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        c.V0 = mem.ReadU8(c.V0+32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.A2 = mem.ReadU8(c.V1+24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        t = c.A1;
        c.A1 = c.A1+5640u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)5640, c.A1, t); }
        mem.WriteU32(c.SP+16,c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP+16, c.V0); }
        c.RA = 2147695952u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.sprintf(c,m);
        c.RA = mem.ReadU32(c.SP+40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP+40, c.RA); }
        t = c.SP;
        c.SP = c.SP+48;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)48, c.SP, t); }
    }
    
    /// <summary>
    /// Dispatches to hook slot 551 when one is installed; otherwise runs
    /// ValidCar__18tTournamentManagerR8tCarInfo_Orig with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlotAttribute(551)]
    public static void ValidCar__18tTournamentManagerR8tCarInfo(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> __hook = __HookSlots[551];
        if (__hook != null) { __hook(c, m); return; }
        ValidCar__18tTournamentManagerR8tCarInfo_Orig(c, m);
    }
}
}
