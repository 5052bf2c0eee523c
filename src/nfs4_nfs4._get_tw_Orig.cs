/*
 * Implements four routines that work on a shared CPU context and memory image. One packs fields
 * from a caller's record into one word, one reads a status word through a fixed pointer slot, and
 * one programs several pointer-addressed words and then waits on a status bit. The fourth
 * dispatches _BlitClear. Arguments arrive in A0 and A1 and results leave in V0, and every stack
 * frame is released before return. Whenever Pgxp.CpuTracking is on, each register or memory step
 * is mirrored to PgxpCpu using register indices such as 29 for SP, 2 for V0 and 4 for A0.
 */
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Packs four 5-bit fields read from the record at A0 into V0. Offset 0 goes to bits 10-14,
    /// offset 2 to bits 15-19, the negated halfword at offset 6 to bits 5-9, and the negated
    /// halfword at offset 4 to bits 0-4. A fixed constant supplies the high bits. A null A0 returns
    /// 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _get_tw_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast throws InvalidCastException if the memory object is not a PSMemory.
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        uint tmp = 0;
        // A zero record address skips every read and yields V0 = 0 in the else branch.
        if (c.A0 != 0)
        {
            tmp = c.SP;
            c.SP = c.SP - 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0xFFF0), c.SP, tmp); }
            // Shifting the unsigned byte right by 3 keeps its top five bits, giving 0..31. For
            // example, 72 becomes 9.
            c.A1 = (uint)(byte)mem.ReadU8(c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5); }
            tmp = c.A1;
            c.A1 = c.A1 >> 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(5, 5, 3, c.A1, tmp); }
            // Each 5-bit field is also written into the 16-byte frame at SP, SP+4, SP+8 and SP+12.
            mem.WriteU32(c.SP, c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.SP, c.A1); }
            // The halfword at offset 4 is sign-extended, negated, masked to a byte and shifted.
            // For example, 16 becomes 0xFFFFFFF0, then 0xF0, then 30. Because the mask leaves
            // 0..255, the arithmetic shift acts like a logical one.
            c.A2 = (uint)(short)mem.ReadU16((uint)(c.A0 + 4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, (uint)(c.A0 + 4), c.A2); }
            tmp = c.A2;
            c.A2 = 0u - c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 0, 6, c.A2, unchecked(0u), tmp); }
            tmp = c.A2;
            c.A2 = c.A2 & 0xFFu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(6, 6, unchecked((ushort)0xFF), c.A2, tmp); }
            tmp = c.A2;
            c.A2 = unchecked((uint)((int)c.A2 >> 3));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 6, 3, c.A2, tmp); }
            mem.WriteU32(c.SP + 8u, c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.SP + 8u, c.A2); }
            c.V0 = (uint)(byte)mem.ReadU8((uint)(c.A0 + 2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            tmp = c.A1;
            // This moves the offset-0 field into bits 10-14, so 9 becomes 0x2400.
            c.A1 = c.A1 << 10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 10, c.A1, tmp); }
            tmp = c.V0;
            c.V0 = c.V0 >> 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 3, c.V0, tmp); }
            mem.WriteU32(c.SP + 4u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 4u, c.V0); }
            tmp = c.V0;
            // This moves the offset-2 field into bits 15-19.
            c.V0 = c.V0 << 15;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 15, c.V0, tmp); }
            c.V1 = (uint)(short)mem.ReadU16((uint)(c.A0 + 6));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (uint)(c.A0 + 6), c.V1); }
            // The constant's low 24 bits are zero, so ORing it in cannot disturb the packed fields
            // below.
            c.A0 = 3791650816u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
            tmp = c.A1;
            c.A1 = c.A1 | c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(5, 5, 4, c.A1, tmp, c.A0); }
            tmp = c.V0;
            c.V0 = c.V0 | c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 5, c.V0, tmp, c.A1); }
            tmp = c.V1;
            // The halfword at offset 6 gets the same negate, mask and shift as offset 4. It is
            // then placed in bits 5-9.
            c.V1 = 0u - c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 3, c.V1, unchecked(0u), tmp); }
            tmp = c.V1;
            c.V1 = c.V1 & 0xFFu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, unchecked((ushort)0xFF), c.V1, tmp); }
            tmp = c.V1;
            c.V1 = unchecked((uint)((int)c.V1 >> 3));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 3, c.V1, tmp); }
            tmp = c.V1;
            c.A0 = c.V1 << 5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 3, 5, c.A0, tmp); }
            tmp = c.V0;
            c.V0 = c.V0 | c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 4, c.V0, tmp, c.A0); }
            tmp = c.V0;
            // The offset-4 field fills bits 0-4, which completes the word returned in V0.
            c.V0 = c.V0 | c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 6, c.V0, tmp, c.A2); }
            mem.WriteU32(c.SP + 12u, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.SP + 12u, c.V1); }
        }
        else
        {
            // This branch also lowers SP by 16, so that the shared epilogue's +16 balances both
            // paths.
            tmp = c.SP;
            c.SP = c.SP - 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0xFFF0), c.SP, tmp); }
            c.V0 = unchecked(0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0); }
        }
        tmp = c.SP;
        c.SP = c.SP + 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 16, c.SP, tmp); }
        return;
    }

    /// <summary>
    /// Entry point for hook slot 1955. An installed delegate fully replaces the body, and
    /// _get_status_Orig runs only when the slot is null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlotAttribute(1955)]
    public static void _get_status(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // __HookSlots is indexed by the same number as the HookSlotAttribute, so the two must
        // match.
        var __hook = __HookSlots[1955];
        if (__hook != null) { __hook(c, m); return; }
        _get_status_Orig(c, m);
    }

    /// <summary>
    /// Returns in V0 the word found by two loads: first the pointer stored at base+19092, then the
    /// word that pointer addresses.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _get_status_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32((uint)(c.V0 + 19092u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V0 + 19092u), c.V0); }
        c.V0 = mem.ReadU32(c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0, c.V0); }
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlotAttribute(1956)]
    public static void _clearOTagR_dma(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var __hook = __HookSlots[1956];
        if (__hook != null) { __hook(c, m); return; }
        _clearOTagR_dma_Orig(c, m);
    }

    /// <summary>
    /// Takes a start address in A0 and an entry count in A1. It updates words reached through
    /// pointers at base+19120, +19116, +19108 and +19112, then arms a timeout and waits while bit
    /// 24 of the word at the +19116 target stays set. It returns the count, or uint.MaxValue if the
    /// timeout reports expiry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _clearOTagR_dma_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        uint tmp = 0;
        tmp = c.SP;
        // A 32-byte frame holds S0, S1 and RA at SP+16, +20 and +24. They are restored in reverse
        // before return, so the caller sees them unchanged.
        c.SP = c.SP - 32;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0xFFE0), c.SP, tmp); }
        mem.WriteU32(c.SP + 16u, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // The count is kept in S0 because A1 is reused for pointers and because it is both stored
        // and returned later.
        c.S0 = c.A1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 5, c.S0); }
        c.A1 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1); }
        c.A1 = mem.ReadU32((uint)(c.A1 + 19120u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)(c.A1 + 19120u), c.A1); }
        mem.WriteU32(c.SP + 24u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
        mem.WriteU32(c.SP + 20u, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        c.V0 = mem.ReadU32(c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1, c.V0); }
        // This read-modify-write ORs bit 27 (0x08000000) into the word at the +19120 target and
        // keeps its other bits.
        c.V1 = 134217728u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
        tmp = c.V0;
        c.V0 = c.V0 | c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp, c.V1); }
        mem.WriteU32(c.A1, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1, c.V0); }
        c.V0 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32((uint)(c.V0 + 19116u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V0 + 19116u), c.V0); }
        // The +19116 target is cleared here before the address and count are written. Only after
        // those does it receive its final value at 190.
        mem.WriteU32(c.V0, unchecked(0u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0, unchecked(0u)); }
        tmp = c.S0;
        // The last entry's address is A0 + count*4 - 4. For example, A0 = 0x80100000 with count
        // 256 gives 0x801003FC. A count of 0 wraps to A0 - 4.
        c.V0 = c.S0 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, tmp); }
        tmp = c.V0;
        c.V0 = c.V0 - 4u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xFFFC), c.V0, tmp); }
        c.V1 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
        c.V1 = mem.ReadU32((uint)(c.V1 + 19108u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)(c.V1 + 19108u), c.V1); }
        tmp = c.A0;
        c.A0 = c.A0 + c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, tmp, c.V0); }
        mem.WriteU32(c.V1, c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.V1, c.A0); }
        c.V0 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32((uint)(c.V0 + 19112u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V0 + 19112u), c.V0); }
        c.V1 = 285212672u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
        // The count, not the byte length, goes to the +19112 target.
        mem.WriteU32(c.V0, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.V0, c.S0); }
        c.V0 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32((uint)(c.V0 + 19116u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V0 + 19116u), c.V0); }
        tmp = c.V1;
        // 0x11000000 ORed with 2 is written to the +19116 target last, just before the timeout is
        // armed.
        c.V1 = c.V1 | 2u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, unchecked((ushort)0x2), c.V1, tmp); }
        mem.WriteU32(c.V0, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0, c.V1); }
        // RA is loaded with a fixed return address before each call. The method's own RA is
        // reloaded from SP+24 on exit.
        c.RA = 2148463696u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        _gpu_arm_timeout(c, m);
        c.V0 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32((uint)(c.V0 + 19116u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V0 + 19116u), c.V0); }
        // This is a first check of bit 24 (0x01000000) at the +19116 target. If it is already
        // clear, the method returns the count without entering the wait loop.
        c.V0 = mem.ReadU32(c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0, c.V0); }
        c.V1 = 16777216u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
        tmp = c.V0;
        c.V0 = c.V0 & c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp, c.V1); }
        if (c.V0 == 0)
        {
            c.V0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0); }
        }
        else
        {
            // S1 holds the bit-24 mask across calls, since S registers are saved and restored by
            // this method.
            c.V0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0); }
            c.S1 = 16777216u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(17, c.S1); }
            while (true)
            {
                // Each pass lets the runtime service pending interrupts, so the wait can end on
                // state those handlers change.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.RA = 2148463740u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                // A nonzero V0 from _gpu_check_timeout ends the wait and makes the method return
                // uint.MaxValue instead of the count.
                _gpu_check_timeout(c, m);
                if (c.V0 != 0)
                {
                    c.V0 = uint.MaxValue;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    break;
                }
                c.V0 = uint.MaxValue;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                c.V0 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                c.V0 = mem.ReadU32((uint)(c.V0 + 19116u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V0 + 19116u), c.V0); }
                c.V0 = mem.ReadU32(c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0, c.V0); }
                tmp = c.V0;
                c.V0 = c.V0 & c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 17, c.V0, tmp, c.S1); }
                // Once bit 24 reads clear, the loop exits with V0 set to the count.
                if (c.V0 == 0)
                {
                    c.V0 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0); }
                    break;
                }
                c.V0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0); }
            }
        }
        // These loads undo the prologue's saves, with the same offsets, before SP is raised by 32.
        c.RA = mem.ReadU32(c.SP + 24u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        tmp = c.SP;
        c.SP = c.SP + 32;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, tmp); }
        return;
    }

    /// <summary>
    /// Entry point for hook slot 1957. It runs the installed delegate if one is present and
    /// otherwise calls _BlitClear_Orig with the same context and memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlotAttribute(1957)]
    public static void _BlitClear(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var __hook = __HookSlots[1957];
        if (__hook != null) { __hook(c, m); return; }
        _BlitClear_Orig(c, m);
    }
}
