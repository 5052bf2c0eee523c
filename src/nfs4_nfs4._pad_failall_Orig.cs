using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _pad_failall_Orig(CpuContext c, IMemory m)
    {
        // Sets up a 40-byte stack frame. It saves RA and S0 to S3 at SP+16 to SP+32 so the
        // callee-saved registers can hold values across the calls inside the loop. Everything is
        // restored in reverse at the end.
        PSMemory ps = (PSMemory)m; // PSMemory
        uint oldSp = c.SP;
        c.SP = (uint)(c.SP - 40L);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, oldSp);
        // The caller's argument is moved to A1 because A0 is reused as the record pointer passed
        // to callees. A1 picks the branch on the first pass only, since later passes overwrite it.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        ps.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // S1 and S2 are each built from a LUI/ADDI pair. S1 is the base of an array of 240-byte
        // records and S2 the base of a word array. Both sit in callee-saved registers so they
        // survive the calls.
        c.S1 = 2148859904u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        {
            uint prev = c.S1;
            c.S1 = (uint)(c.S1 - 30404L);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)-30404), c.S1, prev);
        }
        ps.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        // S3 holds the value that A1 is compared against. A match only computes the record pointer
        // and skips both the calls and the word clear.
        c.S3 = 4294967287u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        ps.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        c.S2 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        {
            uint prev = c.S2;
            c.S2 = (uint)(c.S2 - 28736L);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)-28736), c.S2, prev);
        }
        ps.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // Each pass handles the record picked by the global index word at base-28760 and then
        // advances that index. The loop exits when the index passes the limit or when
        // _padInitSioMode leaves a nonzero V0.
        do
        {
            Interrupts.Poll(c, m);
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The current index is reloaded from memory on every pass, because the tail of the
            // previous pass stored the incremented value there.
            c.V1 = ps.ReadU32(unchecked(c.V1 - 28760u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 - 28760u), c.V1);
            {
                uint src = c.V1;
                // This and the next two steps compute index*240 as ((index<<4)-index)<<4. For
                // example, index 2 gives 32-2=30, then 480.
                c.V0 = (uint)(c.V1 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, src);
            }
            {
                uint lhs = c.V0;
                uint rhs = c.V1;
                c.V0 = (uint)(c.V0 - c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            }
            {
                uint src = c.V0;
                c.V0 = (uint)(c.V0 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, src);
            }
            // S0 becomes S1+index*240 on every branch. Only the branches other than the S3 match
            // act on that record.
            if (c.A1 == c.S3)
            {
                uint lhs = c.V0;
                uint rhs = c.S1;
                c.S0 = (uint)(c.V0 + c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 17, c.S0, lhs, rhs);
            }
            else
            {
                {
                    uint lhs = c.V0;
                    uint rhs = c.S1;
                    c.S0 = (uint)(c.V0 + c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 17, c.S0, lhs, rhs);
                }
                // For a nonzero A1, the record is passed to _dirFailAuto and then to _pad_shift.
                // A1 is 65535 on every pass after the first, so later passes always take this
                // path.
                if (c.A1 != 0u)
                {
                    uint src = c.V1;
                    c.V0 = (uint)(c.V1 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, src);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148526344u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    _dirFailAuto(c, m);
                    // A0 is set again from S0 after the first call because the callee may have
                    // changed A0. S0 is callee-saved and still holds the record address.
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148526352u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    _pad_shift(c, m);
                }
                else
                {
                    // When A1 is zero, the word at S2+index*4 is cleared instead of calling
                    // anything. For example, index 3 clears S2+12.
                    uint src = c.V1;
                    c.V0 = (uint)(c.V1 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, src);
                    uint lhs = c.V0;
                    uint rhs = c.S2;
                    c.V0 = (uint)(c.V0 + c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, lhs, rhs);
                    ps.WriteU32(c.V0, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
                }
            }
            c.V0 = 2148728832u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Loads a pointer from a global. After the word at base-28756 is cleared, the halfword
            // at offset 10 of the pointed-to structure is cleared as well.
            c.V0 = ps.ReadU32(unchecked(c.V0 + 32712u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 32712u), c.V0);
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32(unchecked(c.V1 - 28760u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 - 28760u), c.V1);
            c.At = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(unchecked(c.At - 28756u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.At - 28756u), 0u);
            ps.WriteU16(c.V0 + 10u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 10u, 0u);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reads the limit that the incremented index is checked against.
            c.V0 = ps.ReadU32(unchecked(c.V0 - 28740u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 - 28740u), c.V0);
            {
                uint prev = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
            }
            c.At = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The incremented index is written back before the comparison, so it has advanced even
            // on the pass that ends the loop.
            ps.WriteU32(unchecked(c.At - 28760u), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.At - 28760u), c.V1);
            {
                uint lhs = c.V0;
                uint rhs = c.V1;
                // This is a signed comparison. V0 is 1 when limit < index+1. For example, limit 1
                // and new index 2 gives 1 and ends the loop.
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
            }
            if (c.V0 != 0u)
            {
                // V0=1 is what stops the do-while on this path. A1=65535 is left set but not used
                // after the loop.
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                uint zero = 0u;
                c.A1 = 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)65535, c.A1, zero);
            }
            else
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                {
                    uint src = c.V1;
                    // Builds the next record address S1+(index+1)*240 with the same
                    // shift-and-subtract sequence and passes it to _padInitSioMode.
                    c.A0 = (uint)(c.V1 << 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 4, c.A0, src);
                }
                {
                    uint lhs = c.A0;
                    uint rhs = c.V1;
                    c.A0 = (uint)(c.A0 - c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, lhs, rhs);
                }
                {
                    uint src = c.A0;
                    c.A0 = (uint)(c.A0 << 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, src);
                }
                {
                    uint lhs = c.A0;
                    uint rhs = c.S1;
                    c.A0 = (uint)(c.A0 + c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 17, c.A0, lhs, rhs);
                }
                c.RA = 2148526432u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _padInitSioMode(c, m);
                uint zero = 0u;
                // A1 is set after the call so the next pass takes the _dirFailAuto/_pad_shift
                // branch whatever the callee left in A1.
                c.A1 = 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)65535, c.A1, zero);
            }
        } while (c.V0 == 0u);
        // Restores RA and S0 to S3 from the frame, then releases the 40 bytes.
        c.RA = ps.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = ps.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = ps.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint frameSp = c.SP;
        c.SP = (uint)(c.SP + 40L);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, frameSp);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2257)]
    public static void _pad_shift(CpuContext c, IMemory m)
    {
        // A hook installed in slot 2257 replaces the original body completely. The _Orig method
        // runs only when the slot is empty.
        Action<CpuContext, IMemory> hook = __HookSlots[2257];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        _pad_shift_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _pad_shift_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        // Moves the byte at record offset 54 into offset 55 and clears offset 54. This makes
        // _pad_getbyte take its zero-mode branch for this record afterwards. PGXP values are
        // invalidated because byte values are not tracked.
        c.V0 = ps.ReadU8(c.A0 + 54u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        ps.WriteU8(c.A0 + 54u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 54u, 0u);
        ps.WriteU8(c.A0 + 55u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 55u, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2258)]
    public static void _pad_getbyte(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[2258];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        _pad_getbyte_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _pad_getbyte_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        // The byte at offset 69 is a position and the byte at offset 54 picks the mode. Every mode
        // uses position-3 as the index into the data. The result is returned in V0.
        c.V0 = ps.ReadU8(c.A0 + 69u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A1 = ps.ReadU8(c.A0 + 54u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        // In zero mode, indices below 6 are first gated by a flag byte at A0+87+index. A zero flag
        // returns 0 at once.
        if (c.A1 == 0u)
        {
            {
                uint prev = c.V0;
                c.V1 = c.V0 - 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)-3), c.V1, prev);
            }
            {
                uint src = c.V1;
                // This is a signed compare, so a position below 3 gives a negative index that also
                // counts as below 6.
                c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)6, c.V0, src);
            }
            if (c.V0 == 0u)
            {
                uint lhs = c.A0;
                uint rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 3, c.V0, lhs, rhs);
            }
            else
            {
                uint lhs = c.A0;
                uint rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 3, c.V0, lhs, rhs);
                // Example: position 5 gives index 2, so this checks the flag byte at A0+89.
                c.V0 = ps.ReadU8(c.V0 + 87u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0u)
                {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            // When the index is not below the signed count byte at offset 52, the method returns
            // 0. Otherwise it reads the byte at the pointer in word 40 plus the index.
            c.V0 = ps.ReadU8(c.A0 + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                uint lhs = c.V1;
                uint rhs = c.V0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
            }
            if (c.V0 == 0u)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.V0 = ps.ReadU32(c.A0 + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 40u, c.V0);
            {
                uint lhs = c.V0;
                uint rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            }
        }
        else
        {
            {
                uint prev = c.V0;
                c.V1 = c.V0 - 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)-3), c.V1, prev);
            }
            // Non-zero modes bound the index by the byte at offset 53 and read from the pointer in
            // word 44. An out-of-range index returns 0 in modes other than 77.
            c.V0 = 77u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A1 != c.V0)
            {
                c.V0 = ps.ReadU8(c.A0 + 53u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                {
                    uint lhs = c.V1;
                    uint rhs = c.V0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
                }
                if (c.V0 == 0u)
                {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
                else
                {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    c.V0 = ps.ReadU32(c.A0 + 44u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 44u, c.V0);
                    uint lhs = c.V0;
                    uint rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    c.V0 = ps.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                }
                // This path returns without the interrupt poll that the other successful reads do
                // first.
                return;
            }
            c.V0 = ps.ReadU8(c.A0 + 53u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                uint lhs = c.V1;
                uint rhs = c.V0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
            }
            if (c.V0 == 0u)
            {
                // In mode 77, an out-of-range index returns 255 instead of 0.
                c.V0 = 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            c.V0 = 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = ps.ReadU32(c.A0 + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 44u, c.V0);
            {
                uint lhs = c.V0;
                uint rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            }
        }
        // Interrupts are polled just before the final byte load, which gives the result for the
        // in-range zero-mode and mode-77 paths.
        Interrupts.Poll(c, m);
        c.V0 = ps.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2259)]
    public static void _pad_filter(CpuContext c, IMemory m)
    {
        // The same hook dispatch as _pad_shift, using slot 2259.
        Action<CpuContext, IMemory> hook = __HookSlots[2259];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        _pad_filter_Orig(c, m);
    }
}
}
