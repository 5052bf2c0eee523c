/*
 * Runs a set of MIPS-style routines against a CpuContext register file and PSMemory. Two of them
 * build nine-word blocks at the address in A0 from two values that fixedsincos leaves in their
 * stack frame. One maps a signed input in A0 through a byte table, and another derives its result
 * from that mapping. Each public wrapper first checks its __HookSlots entry and, if it holds an
 * Action<CpuContext, IMemory>, runs that instead of the _Orig body. Arguments travel in A0–A2 and
 * results in V0 or memory, and every register or memory effect is mirrored to PgxpCpu only while
 * Pgxp.CpuTracking is set.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System;
using System.Runtime.CompilerServices;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// fixedxformy_Orig takes a destination address in A0 and passes A1 on to fixedsincos as its
    /// A0. It uses a 32-byte frame: SP+16 and SP+20 are handed to fixedsincos as A1 and A2, SP+24
    /// keeps the caller's S0 and SP+28 keeps RA. With p read back from SP+20 and q from SP+16, the
    /// nine destination words become p, 0, -q, 0, 65536, 0, q, 0, p.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void fixedxformy_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the IMemory passed in is any other
        // implementation.
        PSMemory ram = (PSMemory)m;
        uint spOnEntry = c.SP;
        // The frame is reserved before any stack write below, and it is released by the same 32
        // bytes at exit.
        c.SP = (spOnEntry - 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            // The Pgxp calls use MIPS register numbers (29 SP, 31 RA, 16 S0, 4–7 A0–A3, 2–3 V0–V1,
            // 0 zero) together with the before and after values of each operation.
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, spOnEntry);
        }
        // S0 is about to be repurposed, so its caller value is parked in the frame and reloaded
        // just before SP is released.
        ram.WriteU32(c.SP + 24, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 24, c.S0);
        }
        // S0 carries the destination address across the fixedsincos call, because A0 is reused for
        // the call's own argument.
        c.S0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        }
        c.A0 = c.A1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 5, c.A0);
        }
        uint spForA1 = c.SP;
        // A1 and A2 point at two frame words that are read back after fixedsincos returns; nothing
        // here writes them.
        c.A1 = (spForA1 + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 16, c.A1, spForA1);
        }
        ram.WriteU32(c.SP + 28, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 28, c.RA);
        }
        uint spForA2 = c.SP;
        c.A2 = (spForA2 + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, 20, c.A2, spForA2);
        }
        // RA is loaded with a fixed return-address constant, as a linked call would leave it; the
        // caller's RA is already saved at SP+28.
        c.RA = 2148447628;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        // Everything after this relies on S0 still holding the destination and on SP being
        // unchanged when the call returns.
        fixedsincos(c, m);
        // Offsets 4, 12, 20 and 28 of the destination get zero.
        ram.WriteU32(c.S0 + 4, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 4, 0);
        }
        ram.WriteU32(c.S0 + 12, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 12, 0);
        }
        // A0 takes p from SP+20 and V1 takes q from SP+16.
        c.A0 = ram.ReadU32(c.SP + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.SP + 20, c.A0);
        }
        c.V1 = ram.ReadU32(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 16, c.V1);
        }
        // 65536 is 1 << 16 and is stored at offset 16, the middle of the nine words.
        c.V0 = 65536;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        ram.WriteU32(c.S0 + 16, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 16, c.V0);
        }
        ram.WriteU32(c.S0 + 20, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 20, 0);
        }
        ram.WriteU32(c.S0 + 28, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 28, 0);
        }
        uint negLhs = 0;
        uint negRhs = c.V1;
        // This is negation by uint wraparound: q = 5 gives 4294967291, which is -5 when read as
        // int.
        c.V0 = negLhs - negRhs;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 3, c.V0, negLhs, negRhs);
        }
        // p is written twice, at offsets 0 and 32. q goes to offset 24 and its negation to offset
        // 8.
        ram.WriteU32(c.S0, c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S0, c.A0);
        }
        ram.WriteU32(c.S0 + 8, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 8, c.V0);
        }
        ram.WriteU32(c.S0 + 24, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 24, c.V1);
        }
        ram.WriteU32(c.S0 + 32, c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S0 + 32, c.A0);
        }
        // RA and S0 are restored from the frame before SP is released, so the caller gets its own
        // return address and S0 back.
        c.RA = ram.ReadU32(c.SP + 28);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 28, c.RA);
        }
        c.S0 = ram.ReadU32(c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24, c.S0);
        }
        uint spOnExit = c.SP;
        c.SP = (spOnExit + 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, spOnExit);
        }
    }

    /// <summary>
    /// If slot 1863 holds an Action&lt;CpuContext, IMemory&gt;, that delegate runs in place of
    /// fixedxformz_Orig and nothing else happens. A null slot, or a delegate of another type, falls
    /// through to fixedxformz_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1863)]
    public static void fixedxformz(CpuContext c, IMemory m)
    {
        if (__HookSlots[1863] is Action<CpuContext, IMemory> _hook)
        {
            _hook(c, m);
            return;
        }
        fixedxformz_Orig(c, m);
    }

    /// <summary>
    /// fixedxformz_Orig sets up the same frame and arguments and calls fixedsincos like
    /// fixedxformy_Orig, with a different RA constant. Only the placement of results differs: with
    /// p from SP+20 and q from SP+16, the nine words become p, q, 0, -q, p, 0, 0, 0, 65536.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void fixedxformz_Orig(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        uint spOnEntry = c.SP;
        c.SP = (spOnEntry - 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, spOnEntry);
        }
        ram.WriteU32(c.SP + 24, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 24, c.S0);
        }
        c.S0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        }
        c.A0 = c.A1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 5, c.A0);
        }
        uint spForA1 = c.SP;
        c.A1 = (spForA1 + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 16, c.A1, spForA1);
        }
        ram.WriteU32(c.SP + 28, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 28, c.RA);
        }
        uint spForA2 = c.SP;
        c.A2 = (spForA2 + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, 20, c.A2, spForA2);
        }
        c.RA = 2148447728;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        fixedsincos(c, m);
        // Offsets 8, 20, 24 and 28 of the destination get zero.
        ram.WriteU32(c.S0 + 8, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 8, 0);
        }
        ram.WriteU32(c.S0 + 20, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 20, 0);
        }
        ram.WriteU32(c.S0 + 24, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 24, 0);
        }
        ram.WriteU32(c.S0 + 28, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 28, 0);
        }
        c.A0 = ram.ReadU32(c.SP + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.SP + 20, c.A0);
        }
        c.V1 = ram.ReadU32(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 16, c.V1);
        }
        c.V0 = 65536;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        // 1 << 16 goes to offset 32, the last of the nine words.
        ram.WriteU32(c.S0 + 32, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 32, c.V0);
        }
        // q is stored at offset 4 before V1 is overwritten by its negation. Swapping these two
        // steps would put -q at both offset 4 and offset 12.
        ram.WriteU32(c.S0 + 4, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 4, c.V1);
        }
        uint negLhs = 0;
        uint negRhs = c.V1;
        c.V1 = negLhs - negRhs;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 3, c.V1, negLhs, negRhs);
        }
        ram.WriteU32(c.S0, c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S0, c.A0);
        }
        ram.WriteU32(c.S0 + 12, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 12, c.V1);
        }
        // p lands at both offset 0 and offset 16.
        ram.WriteU32(c.S0 + 16, c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S0 + 16, c.A0);
        }
        c.RA = ram.ReadU32(c.SP + 28);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 28, c.RA);
        }
        c.S0 = ram.ReadU32(c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24, c.S0);
        }
        uint spOnExit = c.SP;
        c.SP = (spOnExit + 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, spOnExit);
        }
    }

    /// <summary>
    /// If slot 1864 holds an Action&lt;CpuContext, IMemory&gt;, it runs instead of intarcsin_Orig;
    /// otherwise intarcsin_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1864)]
    public static void intarcsin(CpuContext c, IMemory m)
    {
        if (__HookSlots[1864] is Action<CpuContext, IMemory> _hook)
        {
            _hook(c, m);
            return;
        }
        intarcsin_Orig(c, m);
    }

    /// <summary>
    /// intarcsin_Orig is a leaf with no frame: the input is in A0 and the result in V0, and it also
    /// overwrites A0–A3, V1, HI and LO. It splits off the sign, maps the magnitude through a byte
    /// table based at 2148794368 - 31408, and reapplies the sign at the end. Magnitudes up to 64000
    /// take one rounded entry, 64001 to 65535 interpolate between two entries, and anything larger
    /// gives 256.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void intarcsin_Orig(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        // A2 is the sign flag: 0 when the input is at least zero, 1 when A0 was negative and has
        // been negated. For example, A0 = -300 leaves A0 = 300 and A2 = 1.
        if ((int)(c.A0) >= 0)
        {
            c.A2 = 0;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            }
        }
        else
        {
            c.A2 = 0;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            }
            uint negLhs = 0;
            uint negRhs = c.A0;
            c.A0 = negLhs - negRhs;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 0, 4, c.A0, negLhs, negRhs);
            }
            c.A2 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            }
        }
        uint zeroReg = 0;
        c.V0 = 64000;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, 64000, c.V0, zeroReg);
        }
        uint limitLhs = c.V0;
        uint limitRhs = c.A0;
        // This is a signed compare, so V0 becomes 1 only when the magnitude exceeds 64000.
        c.V0 = (uint)((int)(limitLhs) < (int)(limitRhs) ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 4, c.V0, limitLhs, limitRhs);
        }
        if (c.V0 != 0)
        {
            c.V0 = 65535;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, 65535, c.V0, zeroReg);
            }
            uint upperLhs = c.V0;
            uint upperRhs = c.A0;
            // Magnitudes above 65535 are clamped to 256 without reading the table.
            c.V0 = (uint)((int)(upperLhs) < (int)(upperRhs) ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 4, c.V0, upperLhs, upperRhs);
            }
            if (c.V0 != 0)
            {
                c.V0 = 256;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 256;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                uint shiftSource = c.A0;
                // A1 is the table index (magnitude >> 7), and the low 7 bits are kept as a
                // fraction out of 128. In this range the index runs from 500 (64001 >> 7) to 511
                // (65535 >> 7).
                c.A1 = (uint)((int)(c.A0) >> 7);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 4, 7, c.A1, shiftSource);
                }
                c.V0 = 511;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                // Index 511 has no following entry read from the table; that branch uses 256 as
                // the upper neighbour instead.
                if (c.A1 != c.V0)
                {
                    uint maskSource = c.A0;
                    c.A0 = c.A0 & 127;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, 127, c.A0, maskSource);
                    }
                    c.V0 = 2148794368;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                    uint tableHigh = c.V0;
                    // V1 gets entry[A1] and V0 gets entry[A1 + 1], both as zero-extended bytes
                    // from this base.
                    c.V0 = (tableHigh - 31408);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -31408, c.V0, tableHigh);
                    }
                    uint indexLhs = c.A1;
                    uint indexRhs = c.V0;
                    c.V1 = indexLhs + indexRhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 5, 2, c.V1, indexLhs, indexRhs);
                    }
                    c.V0 = c.V1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
                    }
                    // Byte loads are not value-tracked, so the Pgxp state for the destination
                    // register is invalidated instead.
                    c.V1 = (uint)(ram.ReadU8(c.V1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                    }
                    c.V0 = (uint)(ram.ReadU8(c.V0 + 1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    }
                }
                else
                {
                    uint maskSource = c.A0;
                    c.A0 = c.A0 & 127;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, 127, c.A0, maskSource);
                    }
                    c.V0 = 2148794368;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                    // Because 31408 - 511 = 30897, this reads entry[511] from the same table base.
                    c.V1 = (uint)(ram.ReadU8(c.V0 - 30897));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                    }
                    c.V0 = 256;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                }
                uint diffLhs = c.V0;
                uint diffRhs = c.V1;
                // This interpolates as entry[i] + ((next - entry[i]) * frac >> 7). For a magnitude
                // of 64100, i = 500 and frac = 100, so the result moves 100/128 of the way from
                // entry[500] toward entry[501].
                c.V0 = diffLhs - diffRhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, diffLhs, diffRhs);
                }
                uint factorLhs = c.V0;
                uint factorRhs = c.A0;
                // The product is signed and 64-bit, so a negative difference from a falling pair
                // of entries multiplies correctly; only LO is used afterwards.
                long product = (long)(int) factorLhs * (long)(int) factorRhs;
                c.LO = (uint) product;
                c.HI = (uint)(product >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 4, c.HI, c.LO, factorLhs, factorRhs, true);
                }
                c.A3 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(7, c.A3, c.LO);
                }
                uint scaledSource = c.A3;
                // The arithmetic shift keeps the sign of the step and rounds it toward negative
                // infinity.
                c.V0 = (uint)((int)(c.A3) >> 7);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 7, 7, c.V0, scaledSource);
                }
                uint sumLhs = c.V1;
                uint sumRhs = c.V0;
                c.V0 = sumLhs + sumRhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, sumLhs, sumRhs);
                }
            }
        }
        else
        {
            c.V0 = 65535;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, 65535, c.V0, zeroReg);
            }
            uint bitSource = c.A0;
            // Bit 6 is the top bit of the 7-bit fraction, and when it is set the index is rounded
            // up. For 200, 200 >> 7 = 1 and 200 & 64 = 64, so entry[2] is read; for 150, 150 & 64
            // = 0, so entry[1] is read.
            c.V0 = c.A0 & 64;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, 64, c.V0, bitSource);
            }
            if (c.V0 == 0)
            {
                uint shiftSource = c.A0;
                c.V0 = (uint)((int)(c.A0) >> 7);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 4, 7, c.V0, shiftSource);
                }
                uint indexSource = c.A0;
                c.A1 = (uint)((int)(c.A0) >> 7);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 4, 7, c.A1, indexSource);
                }
            }
            else
            {
                uint shiftSource = c.A0;
                c.V0 = (uint)((int)(c.A0) >> 7);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 4, 7, c.V0, shiftSource);
                }
                uint roundSource = c.V0;
                c.A1 = (c.V0 + 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 2, 1, c.A1, roundSource);
                }
            }
            c.V0 = 2148794368;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            uint tableHigh = c.V0;
            c.V0 = (tableHigh - 31408);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -31408, c.V0, tableHigh);
            }
            uint indexLhs = c.A1;
            uint indexRhs = c.V0;
            c.V0 = indexLhs + indexRhs;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 5, 2, c.V0, indexLhs, indexRhs);
            }
            // This is a single-byte lookup with no interpolation. A magnitude of 64000 gives index
            // 500 with bit 6 clear, the same entry the interpolating range starts from.
            c.V0 = (uint)(ram.ReadU8(c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
        }
        // The sign is reapplied here: with A2 set, a table value of 40 becomes -40, which is
        // 4294967256 as uint.
        if (c.A2 != 0)
        {
            uint resultLhs = 0;
            uint resultRhs = c.V0;
            c.V0 = resultLhs - resultRhs;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, resultLhs, resultRhs);
            }
        }
    }

    /// <summary>
    /// If slot 1865 holds an Action&lt;CpuContext, IMemory&gt;, it runs instead of intarccos_Orig;
    /// otherwise intarccos_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1865)]
    public static void intarccos(CpuContext c, IMemory m)
    {
        if (__HookSlots[1865] is Action<CpuContext, IMemory> _hook)
        {
            _hook(c, m);
            return;
        }
        intarccos_Orig(c, m);
    }

    /// <summary>
    /// intarccos_Orig calls intarcsin with A0 unchanged and returns 256 minus its result in V0. Its
    /// 24-byte frame exists only to keep RA at SP+16 across the call. For example, an intarcsin
    /// result of 40 gives 216, -40 gives 296, and an input above 65535 gives 256 - 256 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void intarccos_Orig(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        uint spOnEntry = c.SP;
        c.SP = (spOnEntry - 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, spOnEntry);
        }
        ram.WriteU32(c.SP + 16, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        // RA is loaded with a fixed return-address constant before the call, as a linked call
        // would leave it.
        c.RA = 2148448004;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        intarcsin(c, m);
        // V1 is set only after the call, since intarcsin overwrites V1.
        c.V1 = 256;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        }
        // The RA reload and the subtraction are independent of each other; RA is back in place
        // before SP is released.
        c.RA = ram.ReadU32(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
        uint diffLhs = c.V1;
        uint diffRhs = c.V0;
        c.V0 = diffLhs - diffRhs;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 2, c.V0, diffLhs, diffRhs);
        }
        uint spOnExit = c.SP;
        c.SP = (spOnExit + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, spOnExit);
        }
    }

    /// <summary>
    /// If slot 1866 holds an Action&lt;CpuContext, IMemory&gt;, it runs instead of intsincos_Orig;
    /// otherwise intsincos_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1866)]
    public static void intsincos(CpuContext c, IMemory m)
    {
        if (__HookSlots[1866] is Action<CpuContext, IMemory> _hook)
        {
            _hook(c, m);
            return;
        }
        intsincos_Orig(c, m);
    }
}
