// Function iSPCH_SetCycleBits (Recomp’d)
using RecompOne.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Bios;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Sets a run of bits in the buffer returned by iSPCH_GetBankBits for the record in A0. Byte 0
    /// of that buffer is a count N, and the bitmap starts at base+1. With r = global word mod N and
    /// B = the record's byte at offset 3, it sets bits r*B/N up to but not including (r+1)*B/N.
    /// Example: N=4, word=10, B=16 gives r=2 and bits 8..11, which are bits 0..3 of the byte at
    /// base+2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_SetCycleBits_Orig(CpuContext c, IMemory m)
    {
        // The frame is 24 bytes. S0 and RA are spilled at offsets 16 and 20 and restored from the
        // same slots before returning, so the caller sees both unchanged.
        var psm = (PSMemory)m;
        uint __sp_old = c.SP;
        c.SP = c.SP - 24u;
        // Each Pgxp line mirrors the operation just before it into the precision tracker when
        // tracking is on; it never changes guest registers or memory.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __sp_old);
        psm.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        psm.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        // S0 keeps the record pointer across the call because A0 is a caller-saved argument
        // register.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // RA is loaded with the guest return address before the call, so anything that reads RA
        // inside the callee sees the expected value.
        c.RA = 0x800EBD38u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        iSPCH_GetBankBits(c, m);
        // T1 holds the buffer base for the rest of the function; its first byte is the divisor N.
        c.T1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(9, 2, c.T1);
        c.A1 = psm.ReadU8((uint)(c.T1));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        // N is a byte (0..255), so this branch runs only for N of 1 or more; with N zero no bit is
        // written.
        if (((int)(c.A1)) > 0)
        {
            c.V0 = 0x80150000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = psm.ReadU32((uint)(c.V0 - 26780));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 26780), c.V0);
            {
                // Emulates MIPS signed div. A zero divisor leaves LO and HI untouched, and INT_MIN
                // / -1 gives LO=INT_MIN, HI=0 instead of raising a .NET OverflowException.
                uint __num = c.V0; uint __den = c.A1;
                if (__den == 0u) { }
                else if (__num == 0x80000000u && __den == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; }
                else { c.LO = (uint)((int)__num / (int)__den); c.HI = (uint)((int)__num % (int)__den); }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(2, 5, c.HI, c.LO, c.V0, c.A1, true);
            // The Break calls reproduce the guest divide traps for a zero divisor and for INT_MIN
            // divided by -1; each of the three divisions is followed by the same check.
            if (c.A1 == 0u) { Bios.Break(c, m); }
            c.At = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.A1 != c.At)
            {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.V0 == c.At) { Bios.Break(c, m); }
            }
            // V1 = word mod N, the slice index r.
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            // V0 = the byte at record+3, the total B that is split into N equal slices.
            c.V0 = psm.ReadU8((uint)(c.S0 + 3u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint __i2 = c.V1; uint __i3 = c.V0;
            long __r2 = (long)((int)__i2) * (long)((int)__i3);
            c.LO = (uint)__r2; c.HI = (uint)(__r2 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, __i2, __i3, true);
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            {
                uint __num = c.A2; uint __den = c.A1;
                if (__den == 0u) { }
                else if (__num == 0x80000000u && __den == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; }
                else { c.LO = (uint)((int)__num / (int)__den); c.HI = (uint)((int)__num % (int)__den); }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(6, 5, c.HI, c.LO, c.A2, c.A1, true);
            if (c.A1 == 0u) { Bios.Break(c, m); }
            c.At = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.A1 != c.At)
            {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.A2 == c.At) { Bios.Break(c, m); }
            }
            // A2 = r*B/N, truncated: the first bit to set.
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            {
                uint __old = c.V1;
                // V1 becomes r+1, so the next multiply and divide give the exclusive end
                // (r+1)*B/N.
                c.V1 = unchecked(c.V1 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, __old);
            }
            uint __i4 = c.V1; uint __i5 = c.V0;
            long __r3 = (long)((int)__i4) * (long)((int)__i5);
            c.LO = (uint)__r3; c.HI = (uint)(__r3 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, __i4, __i5, true);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            {
                uint __num = c.V1; uint __den = c.A1;
                if (__den == 0u) { }
                else if (__num == 0x80000000u && __den == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; }
                else { c.LO = (uint)((int)__num / (int)__den); c.HI = (uint)((int)__num % (int)__den); }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(3, 5, c.HI, c.LO, c.V1, c.A1, true);
            if (c.A1 == 0u) { Bios.Break(c, m); }
            c.At = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.A1 != c.At)
            {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.V1 == c.At) { Bios.Break(c, m); }
            }
            // V0 = the end bit index.
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            c.V1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
            // T0 = end - start is the number of bits to set. The negative branch also adds 7 so
            // that the arithmetic shift by 3 rounds toward zero, like signed division by 8.
            if (((int)(c.A2)) >= 0)
            {
                {
                    uint __l = c.V0; uint __r = c.A2;
                    c.T0 = unchecked(__l - __r);
                }
                if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 2, 6, c.T0, c.V0, c.A2);
            }
            else
            {
                {
                    uint __l = c.V0; uint __r = c.A2;
                    c.T0 = unchecked(__l - __r);
                }
                if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 2, 6, c.T0, c.V0, c.A2);
                {
                    uint __old = c.A2;
                    c.V1 = unchecked(c.A2 + 7u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, unchecked((short)7), c.V1, __old);
                }
            }
            // V0 = start/8 is the byte index. A3 adds 1 because bitmap bytes begin after the count
            // byte at base+0.
            c.V0 = unchecked((uint)((int)c.V1 >> 3));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 3, c.V0, c.V1);
            {
                uint __old = c.V0;
                c.A3 = unchecked(c.V0 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, unchecked((short)1), c.A3, __old);
            }
            {
                uint __old = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, __old);
            }
            {
                // A1 = start - 8*(start/8), the bit position within that byte (0..7 when start is
                // not negative).
                uint __l = c.A2; uint __r = c.V0;
                c.A1 = unchecked(__l - __r);
            }
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 6, 2, c.A1, c.A2, c.V0);
            // When T0 is zero or negative the range is empty and no byte is touched.
            if (((int)(c.T0)) > 0)
            {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.T3 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
                c.T2 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                // A0 is the mask 1 << A1; it is recomputed at the bottom of the loop after A1
                // advances.
                c.A0 = c.T3 << (((int)c.A1) & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 11, (int)((int)c.A1) & 31, c.T3 << (((int)c.A1) & 31), c.T3);
                while (true)
                {
                    // Lets pending guest interrupts be serviced once per bit written.
                    Interrupts.Poll(c, m);
                    {
                        uint __l = c.T1; uint __r = c.A3;
                        c.V1 = unchecked(__l + __r);
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 7, c.V1, c.T1, c.A3);
                    // Read-modify-write of one bitmap byte at base + A3.
                    c.V0 = psm.ReadU8((uint)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    {
                        uint __old = c.A1;
                        c.A1 = unchecked(c.A1 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, __old);
                    }
                    {
                        uint __old = c.V0;
                        c.V0 = c.V0 | c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, __old, c.A0);
                    }
                    // When the bit position reaches 8 it wraps to 0 and A3 moves to the next byte.
                    // The store comes first, so the current byte still gets its bit. Example:
                    // start bit 6 with count 3 sets bits 6 and 7 of one byte and bit 0 of the
                    // next.
                    if (c.A1 != c.T2)
                    {
                        psm.WriteU8((uint)(c.V1), (byte)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                    }
                    else
                    {
                        psm.WriteU8((uint)(c.V1), (byte)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        {
                            uint __old = c.A3;
                            c.A3 = unchecked(c.A3 + 1u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)1), c.A3, __old);
                        }
                    }
                    {
                        uint __old = c.A2;
                        c.A2 = unchecked(c.A2 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)1), c.A2, __old);
                    }
                    // The loop stops after exactly T0 bits, since A2 counts up from 0.
                    c.V0 = ((int)(c.A2)) < ((int)(c.T0)) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 8, c.V0, c.A2, c.T0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A0 = c.T3 << (((int)c.A1) & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 11, (int)((int)c.A1) & 31, c.T3 << (((int)c.A1) & 31), c.T3);
                }
                c.A0 = c.T3 << (((int)c.A1) & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 11, (int)((int)c.A1) & 31, c.T3 << (((int)c.A1) & 31), c.T3);
            }
        }
        else
        {
            c.V0 = 0x80150000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        // Restores RA and S0 from the frame and pops the 24 bytes.
        c.RA = psm.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = psm.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint __sp_save = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __sp_save);
        return;
    }
}
