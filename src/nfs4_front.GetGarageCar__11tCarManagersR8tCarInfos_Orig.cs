/*
 * Fills a 204-byte record at the address in A2 from one of two tables that sit inside the block at
 * A0, working on an emulated MIPS register file (CpuContext) and PSMemory. Both routines find an
 * entry at A0 + (signed low half of A1 − first word at A0) × 4 + signed low half of A3 × 128. They
 * pass a signed byte from that entry, with A0, to func_80016374, then call blockmove with that
 * call's V0, the record and 204. They then set record bytes 7 and 198 to 1, copy the entry's next
 * two bytes to 196 and 197, clear 199 and store A1's low byte at 200. The garage routine zeroes
 * the A3 term when A3 is 1 and func_8001747C's low halfword is not positive. Each register step is
 * mirrored to PgxpCpu while Pgxp.CpuTracking is on, and the pink-slip entry can be replaced
 * through hook slot 52.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;

namespace Recompiled;

public static partial class nfs4_front
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void GetGarageCar__11tCarManagersR8tCarInfos_Orig(CpuContext c, IMemory m)
    {
        // The 40-byte frame holds S0–S4 at offsets 16–32 and RA at 36, and the same offsets are
        // read back at the end. Calling code sees no change to these registers.
        var p = (PSMemory)m;
        uint __savedSP = c.SP;
        c.SP = unchecked(c.SP - 40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, __savedSP);
        // Arguments move into callee-saved registers so they survive both calls: S2 = A0 base, S4
        // = A1, S3 = A2 record, S1 = A3 as passed. Each register's old value is stored just before
        // it is overwritten.
        p.WriteU32(unchecked(c.SP + 24), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked(c.SP + 24), c.S2);
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        p.WriteU32(unchecked(c.SP + 20), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked(c.SP + 20), c.S1);
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
        p.WriteU32(unchecked(c.SP + 28), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.SP + 28), c.S3);
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        p.WriteU32(unchecked(c.SP + 32), c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.SP + 32), c.S4);
        c.S4 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
        {
            // Shifting left then arithmetic right by 16 sign-extends A3's low halfword. So
            // 0x00010001 compares equal to 1, and 0x0000FFFF becomes −1.
            uint _before = c.A3;
            c.A3 = unchecked(c.A3 << (int)((uint)16 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, _before);
        }
        {
            uint _before = c.A3;
            c.A3 = unchecked((uint)((int)c.A3 >> (int)((uint)16 & 31)));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, _before);
        }
        // The 1 in V0 is both the compare value and, on the equal path, the A1 argument to
        // func_8001747C.
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // RA must be saved because the calls below overwrite it.
        p.WriteU32(unchecked(c.SP + 36), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 36), c.RA);
        // On this path S1 keeps the unshifted A3, and its low halfword later gives the row term.
        if (!(c.A3 == c.V0))
        {
            p.WriteU32(unchecked(c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 16), c.S0);
            {
                uint _before = c.S4;
                c.S0 = unchecked(c.S4 << (int)((uint)16 & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 20, 16, c.S0, _before);
            }
        }
        else
        {
            p.WriteU32(unchecked(c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 16), c.S0);
            // A0 still holds the caller's base pointer, since nothing has changed it, so
            // func_8001747C receives (base, 1).
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            // RA is loaded with a fixed return value before each call, as the emulated
            // jump-and-link would set it, so callees that read RA see it.
            c.RA = 0x800170D8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001747C(c, m);
            {
                uint _before = c.V0;
                // Only the low halfword of the result matters here. Moved to the top and tested as
                // signed, 0x0001 passes, while 0x0000 or 0x8000 and above go to the else branch.
                c.V0 = unchecked(c.V0 << (int)((uint)16 & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _before);
            }
            if ((int)c.V0 > (int)c.Zero)
            {
                {
                    uint _before = c.S4;
                    c.S0 = unchecked(c.S4 << (int)((uint)16 & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 20, 16, c.S0, _before);
                }
            }
            else
            {
                {
                    uint _before = c.S4;
                    c.S0 = unchecked(c.S4 << (int)((uint)16 & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 20, 16, c.S0, _before);
                }
                // When the check fails, S1 is cleared, so the A3 term below becomes 0 and the
                // entry comes from A3 = 0.
                c.S1 = c.Zero;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                {
                    uint _before = c.S4;
                    c.S0 = unchecked(c.S4 << (int)((uint)16 & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 20, 16, c.S0, _before);
                }
            }
        }
        {
            // S0 becomes A1's signed low halfword, for example 0x0000FFFE → −2.
            uint _before = c.S0;
            c.S0 = unchecked((uint)((int)c.S0 >> (int)((uint)16 & 31)));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, _before);
        }
        {
            // Together with the shift by 9 below, this turns S1 into its signed low halfword ×
            // 128. For example, 2 → 256 and 0xFFFF → −128.
            uint _before = c.S1;
            c.S1 = unchecked(c.S1 << (int)((uint)16 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 16, c.S1, _before);
        }
        // The first word at the base is subtracted from the A1 index, so it acts as the index that
        // maps to the table's first column.
        c.V0 = p.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
        {
            uint _before = c.S1;
            c.S1 = unchecked((uint)((int)c.S1 >> (int)((uint)9 & 31)));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 9, c.S1, _before);
        }
        uint _v = c.V0;
        // Entry address = (S0 − first word) × 4 + S1 + base. Example: A1 = 5, word = 3, A3 = 2
        // gives 8 + 256 + base, so the byte comes from base + 272.
        c.V0 = unchecked(c.S0 - _v);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, c.S0, _v);
        {
            uint _before = c.V0;
            c.V0 = unchecked(c.V0 << (int)((uint)2 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _before);
        }
        _v = c.V0;
        c.V0 = unchecked(c.V0 + c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, _v, c.S1);
        _v = c.V0;
        c.V0 = unchecked(c.V0 + c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, c.S2, _v);
        // This byte is sign-extended. The tracker invalidates A1 because a byte load carries no
        // tracked value.
        c.A1 = (uint)(sbyte)p.ReadU8(unchecked(c.V0 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 0x80017118u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80016374 is called with (base, signed entry byte), and its V0 becomes the first
        // argument to blockmove.
        func_80016374(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        // blockmove gets A0 = that result, A1 = the A2 record and A2 = 204, the size of the record
        // area the writes below fall in.
        c.A2 = 204;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x80017128u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        blockmove(c, m);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // These stores run after blockmove, so they take effect over whatever it left at offsets 7
        // and 198.
        p.WriteU8(unchecked(c.S3 + 7), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S3 + 7), c.V0);
        p.WriteU8(unchecked(c.S3 + 198), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S3 + 198), c.V0);
        // V0 was lost to the calls, so the entry address is rebuilt from the saved S0, S1 and S2.
        // The first word is re-read, so a change by the calls would shift the entry.
        c.V0 = p.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
        _v = c.V0;
        c.V0 = unchecked(c.S0 - _v);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, c.S0, _v);
        {
            uint _before = c.V0;
            c.V0 = unchecked(c.V0 << (int)((uint)2 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _before);
        }
        _v = c.V0;
        c.V0 = unchecked(c.V0 + c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, _v, c.S1);
        _v = c.V0;
        c.V0 = unchecked(c.V0 + c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, c.S2, _v);
        // Entry byte 9 is zero-extended, unlike byte 8, and copied to record offset 196.
        c.V0 = p.ReadU8(unchecked(c.V0 + 9));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        p.WriteU8(unchecked(c.S3 + 196), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S3 + 196), c.V0);
        // The last rebuild is done in S0 itself, because the index is not needed afterwards.
        c.V0 = p.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
        _v = c.S0;
        c.S0 = unchecked(c.S0 - c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, _v, c.V0);
        {
            uint _before = c.S0;
            c.S0 = unchecked(c.S0 << (int)((uint)2 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, _before);
        }
        _v = c.S0;
        c.S0 = unchecked(c.S0 + c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, _v, c.S1);
        _v = c.S0;
        c.S0 = unchecked(c.S0 + c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 18, 16, c.S0, c.S2, _v);
        c.V0 = p.ReadU8(unchecked(c.S0 + 10));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // Offset 199 is cleared, and 200 gets only the low byte of the original A1, not the
        // sign-extended index.
        p.WriteU8(unchecked(c.S3 + 199), (byte)c.Zero);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S3 + 199), c.Zero);
        p.WriteU8(unchecked(c.S3 + 200), (byte)c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S3 + 200), c.S4);
        p.WriteU8(unchecked(c.S3 + 197), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S3 + 197), c.V0);
        // Registers are restored from the same frame slots, and SP is raised by 40 last so the
        // caller's stack is as it was.
        c.RA = p.ReadU32(unchecked(c.SP + 36));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 36), c.RA);
        c.S4 = p.ReadU32(unchecked(c.SP + 32));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.SP + 32), c.S4);
        c.S3 = p.ReadU32(unchecked(c.SP + 28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 28), c.S3);
        c.S2 = p.ReadU32(unchecked(c.SP + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked(c.SP + 24), c.S2);
        c.S1 = p.ReadU32(unchecked(c.SP + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked(c.SP + 20), c.S1);
        c.S0 = p.ReadU32(unchecked(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 16), c.S0);
        uint __endSP = c.SP;
        c.SP = unchecked(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, __endSP);
    }

    /// <summary>
    /// Dispatches through hook slot 52. A non-null delegate receives the same context and memory
    /// and fully replaces the routine. Otherwise the _Orig body runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(52)]
    public static void GetPinkSlipsCar__11tCarManagersR8tCarInfos(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[52];
        if (__hook != null)
        {
            __hook(c, m);
            return;
        }
        GetPinkSlipsCar__11tCarManagersR8tCarInfos_Orig(c, m);
    }

    /// <summary>
    /// Same record fill as the garage routine, but the entry bytes come from offsets 264–266 and
    /// there is no A3 check, so A3's low halfword always forms the row term.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void GetPinkSlipsCar__11tCarManagersR8tCarInfos_Orig(CpuContext c, IMemory m)
    {
        // The frame layout matches the garage routine: S0–S4 at 16–32 and RA at 36. Here S1 = A0
        // base, S4 = A1, S2 = A2 record and S3 = the A3 term.
        var p = (PSMemory)m;
        uint __savedSP = c.SP;
        c.SP = unchecked(c.SP - 40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, __savedSP);
        p.WriteU32(unchecked(c.SP + 20), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked(c.SP + 20), c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        p.WriteU32(unchecked(c.SP + 32), c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.SP + 32), c.S4);
        c.S4 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
        p.WriteU32(unchecked(c.SP + 24), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked(c.SP + 24), c.S2);
        p.WriteU32(unchecked(c.SP + 16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 16), c.S0);
        {
            // S0 is the signed low halfword of A1, computed before any call.
            uint _before = c.S4;
            c.S0 = unchecked(c.S4 << (int)((uint)16 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 20, 16, c.S0, _before);
        }
        {
            uint _before = c.S0;
            c.S0 = unchecked((uint)((int)c.S0 >> (int)((uint)16 & 31)));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, _before);
        }
        p.WriteU32(unchecked(c.SP + 28), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.SP + 28), c.S3);
        {
            // A3 << 16 and then an arithmetic >> 9 give A3's signed low halfword × 128. For
            // example, 1 → 128.
            uint _before = c.A3;
            c.S3 = unchecked(c.A3 << (int)((uint)16 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 7, 16, c.S3, _before);
        }
        p.WriteU32(unchecked(c.SP + 36), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 36), c.RA);
        // The first word at the base is subtracted from the A1 index, as in the garage table.
        c.V0 = p.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        {
            uint _before = c.S3;
            c.S3 = unchecked((uint)((int)c.S3 >> (int)((uint)9 & 31)));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 19, 9, c.S3, _before);
        }
        uint _v = c.V0;
        c.V0 = unchecked(c.S0 - _v);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, c.S0, _v);
        {
            uint _before = c.V0;
            c.V0 = unchecked(c.V0 << (int)((uint)2 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _before);
        }
        _v = c.V0;
        c.V0 = unchecked(c.V0 + c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, _v, c.S3);
        _v = c.V0;
        c.V0 = unchecked(c.V0 + c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, c.S1, _v);
        // Example: A1 = 5, word = 3, A3 = 0 gives (5 − 3) × 4 + 0 = 8, so the signed byte comes
        // from base + 272. A0 still holds the base for func_80016374.
        c.A1 = (uint)(sbyte)p.ReadU8(unchecked(c.V0 + 264));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        // A2 is moved to S2 only now, and this still happens before the call, which could
        // otherwise change A2.
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
        c.RA = 0x800171F4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016374(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        c.A2 = 204;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x80017204u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        blockmove(c, m);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // These stores come after blockmove, as in the garage routine.
        p.WriteU8(unchecked(c.S2 + 7), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S2 + 7), c.V0);
        p.WriteU8(unchecked(c.S2 + 198), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S2 + 198), c.V0);
        c.V0 = p.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        _v = c.V0;
        c.V0 = unchecked(c.S0 - _v);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, c.S0, _v);
        {
            uint _before = c.V0;
            c.V0 = unchecked(c.V0 << (int)((uint)2 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _before);
        }
        _v = c.V0;
        c.V0 = unchecked(c.V0 + c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, _v, c.S3);
        _v = c.V0;
        c.V0 = unchecked(c.V0 + c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, c.S1, _v);
        // Entry byte 265 is zero-extended and written to record offset 196.
        c.V0 = p.ReadU8(unchecked(c.V0 + 265));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        p.WriteU8(unchecked(c.S2 + 196), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S2 + 196), c.V0);
        // The final rebuild overwrites S1 with the entry address. The base is not needed after
        // this, and S1 is restored from the stack.
        c.V0 = p.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        _v = c.S0;
        c.S0 = unchecked(c.S0 - c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, _v, c.V0);
        {
            uint _before = c.S0;
            c.S0 = unchecked(c.S0 << (int)((uint)2 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, _before);
        }
        _v = c.S0;
        c.S0 = unchecked(c.S0 + c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 19, c.S0, _v, c.S3);
        _v = c.S1;
        c.S1 = unchecked(c.S1 + c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 16, c.S1, _v, c.S0);
        c.V0 = p.ReadU8(unchecked(c.S1 + 266));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        p.WriteU8(unchecked(c.S2 + 199), (byte)c.Zero);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S2 + 199), c.Zero);
        // Record offset 200 receives the low byte of the original A1, and offset 199 was cleared
        // just before.
        p.WriteU8(unchecked(c.S2 + 200), (byte)c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S2 + 200), c.S4);
        p.WriteU8(unchecked(c.S2 + 197), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S2 + 197), c.V0);
        // The epilogue restores registers and SP in the same way as the garage routine.
        c.RA = p.ReadU32(unchecked(c.SP + 36));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 36), c.RA);
        c.S4 = p.ReadU32(unchecked(c.SP + 32));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.SP + 32), c.S4);
        c.S3 = p.ReadU32(unchecked(c.SP + 28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 28), c.S3);
        c.S2 = p.ReadU32(unchecked(c.SP + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked(c.SP + 24), c.S2);
        c.S1 = p.ReadU32(unchecked(c.SP + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked(c.SP + 20), c.S1);
        c.S0 = p.ReadU32(unchecked(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 16), c.S0);
        uint __endSP = c.SP;
        c.SP = unchecked(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, __endSP);
    }
}
