/*
 * Provides a night-lighting color step, a bump allocator over a fixed memory range, and hook
 * dispatchers, all working on the registers in CpuContext and the memory behind PSMemory. The
 * lighting routine maps a position to a cell of a 64-column byte grid, uses that cell's byte to
 * pick a 4-byte color word from a fixed table, and adds that word's channels to an RGB byte triple
 * with saturation. The memory-init routine writes start, end, current-pointer and size words at GP
 * offsets 5460 to 5472, which the reserve routine later reads and advances, so init has to run
 * before any reservation. Arguments arrive in A0/A1 and results leave in V0, and when
 * Pgxp.CpuTracking is set every register step is also mirrored into PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Adds a grid-looked-up color to the three channel bytes at A1 (offsets 0..2), using the
        /// word at A0+8 as depth and the word at A0+0 as the lateral position; positions outside
        /// the grid window leave the bytes untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Night_AdditiveNightCalc__FP6VECTORP7CVECTOR_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // T2 = 1 is the base for both power-of-two extents computed from the shift words
            // below.
            c.T2 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            // T1 is the depth cell shift, and A3 (from GP+5332) is the depth origin of the grid
            // window.
            c.T1 = mem.ReadU32(c.GP + 5344);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.GP + 5344, c.T1);
            c.V1 = mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8, c.V1);
            c.A3 = mem.ReadU32(c.GP + 5332);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.GP + 5332, c.A3);
            {
                var _v = c.T1;
                c.V0 = c.T1 + 6;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 9, (short)6, c.V0, _v);
            }
            {
                var _d = c.V0;
                var _v = c.T2;
                // Depth extent is 1 << (T1+6), i.e. 64 rows of 2^T1 units; e.g. T1 = 4 gives 1024,
                // so A2 = origin + 1024. C# masks a uint shift count to 5 bits, matching the
                // tracker's & 31.
                c.V0 = _v << (int)_d;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 10, (int)_d & 31, c.V0, _v);
            }
            {
                var _s = c.A3;
                var _t = c.V0;
                c.A2 = _s + _t;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 7, 2, c.A2, _s, _t);
            }
            {
                var _s = c.A3;
                var _t = c.V1;
                // Signed compare: V0 = 1 only when the origin is strictly below the depth value.
                c.V0 = (int)_s < (int)_t ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 3, c.V0, _s, _t);
            }
            // Depth at or before the origin: only this compare runs, so nothing is written and the
            // color stays as it was.
            if (c.V0 == 0)
            {
                {
                    var _s = c.V1;
                    var _t = c.A2;
                    c.V0 = (int)_s < (int)_t ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, _s, _t);
                }
            }
            else
            {
                {
                    var _s = c.V1;
                    var _t = c.A2;
                    c.V0 = (int)_s < (int)_t ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, _s, _t);
                }
                // Work continues only if depth < origin + extent, so the accepted range is origin
                // < z < origin + extent.
                if (c.V0 != 0)
                {
                    // T0 is the lateral cell shift; the lateral half-width computed next is 1 <<
                    // (T0+5), i.e. 32 columns of 2^T0 units on each side of zero.
                    c.T0 = mem.ReadU32(c.GP + 5340);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.GP + 5340, c.T0);
                    c.A0 = mem.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                    {
                        var _v = c.T0;
                        c.V0 = c.T0 + 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, (short)5, c.V0, _v);
                    }
                    {
                        var _d = c.V0;
                        var _v = c.T2;
                        c.A2 = _v << (int)_d;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 10, (int)_d & 31, c.A2, _v);
                    }
                    {
                        var _s = 0U;
                        var _t = c.A2;
                        // V0 = -halfWidth (wrapping unsigned subtraction, read back as signed in
                        // the compare).
                        c.V0 = _s - _t;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 6, c.V0, _s, _t);
                    }
                    {
                        var _s = c.V0;
                        var _t = c.A0;
                        c.V0 = (int)_s < (int)_t ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, _s, _t);
                    }
                    // The lateral value must be strictly greater than -halfWidth; otherwise the
                    // routine returns with the color unchanged.
                    if (c.V0 == 0)
                    {
                        {
                            var _s = c.A0;
                            var _t = c.A2;
                            c.V0 = (int)_s < (int)_t ? 1U : 0U;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, _s, _t);
                        }
                        return;
                    }
                    {
                        var _s = c.A0;
                        var _t = c.A2;
                        c.V0 = (int)_s < (int)_t ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, _s, _t);
                    }
                    // The lateral value must also be strictly below halfWidth; otherwise it
                    // returns here without writing.
                    if (c.V0 == 0)
                    {
                        {
                            var _s = c.V1;
                            var _t = c.A3;
                            c.V1 = _s - _t;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 7, c.V1, _s, _t);
                        }
                        return;
                    }
                    {
                        var _s = c.V1;
                        var _t = c.A3;
                        c.V1 = _s - _t;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 7, c.V1, _s, _t);
                    }
                    {
                        var _d = c.T1;
                        var _v = c.V1;
                        // Row = (z - origin) >> T1 with an arithmetic shift; the range check keeps
                        // it in 0..63. Example: T1 = 4, z = origin + 100 gives 100 >> 4 = 6.
                        c.V1 = (uint)((int)_v >> (int)_d);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, (int)_d & 31, c.V1, _v);
                    }
                    {
                        var _s = c.A0;
                        var _t = c.A2;
                        c.A0 = _s + _t;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, _s, _t);
                    }
                    {
                        var _d = c.T0;
                        var _v = c.A0;
                        // Column = (x + halfWidth) >> T0; with T0 = 3 the half-width is 256, so x
                        // = -255 gives 1 >> 3 = 0 and x = 255 gives 511 >> 3 = 63.
                        c.A0 = (uint)((int)_v >> (int)_d);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, (int)_d & 31, c.A0, _v);
                    }
                    {
                        var _v = c.V1;
                        c.V0 = c.V1 << 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 6, c.V0, _v);
                    }
                    {
                        var _s = c.V0;
                        var _t = c.A0;
                        // Grid index = row * 64 + column; e.g. row 6, column 63 gives 447.
                        c.V0 = _s + _t;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _s, _t);
                    }
                    // A0 becomes 0x80120000 + 8364, the base of a fixed table of 4-byte color
                    // words.
                    c.A0 = 0x80120000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    {
                        var _v = c.A0;
                        c.A0 = c.A0 + 8364;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)8364, c.A0, _v);
                    }
                    // The word at GP+5348 is the grid's base address; each cell is one byte, so
                    // the index is added unscaled.
                    c.V1 = mem.ReadU32(c.GP + 5348);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5348, c.V1);
                    // The byte loads of the channel values clear the tracker's entry for their
                    // register instead of recording a value.
                    c.A3 = mem.ReadU8(c.A1 + 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                    {
                        var _s = c.V1;
                        var _t = c.V0;
                        c.V1 = _s + _t;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _s, _t);
                    }
                    // The cell byte selects a table entry, and the shift by 2 turns it into a word
                    // offset.
                    c.V0 = mem.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.T0 = mem.ReadU8(c.A1 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    {
                        var _v = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _v);
                    }
                    {
                        var _s = c.V0;
                        var _t = c.A0;
                        c.V0 = _s + _t;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _s, _t);
                    }
                    c.V1 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                    c.A2 = mem.ReadU8(c.A1 + 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    {
                        var _s = c.V1;
                        // The color word's bits 0-7 are added to channel 0.
                        c.A0 = c.V1 & 0xFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 3, (ushort)0xFF, c.A0, _s);
                    }
                    {
                        var _s = c.A3;
                        var _t = c.A0;
                        c.A0 = _s + _t;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 7, 4, c.A0, _s, _t);
                    }
                    c.A3 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
                    {
                        var _s = c.V1;
                        // Bits 8-15 are added to channel 1. Masking before the shift keeps the
                        // arithmetic shift from pulling in sign bits.
                        c.V0 = c.V1 & 0xFF00;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFF00, c.V0, _s);
                    }
                    {
                        var _s = c.V0;
                        c.V0 = (uint)((int)(c.V0) >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _s);
                    }
                    {
                        var _s = c.T0;
                        var _t = c.V0;
                        c.V0 = _s + _t;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, _s, _t);
                    }
                    c.T0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
                    {
                        var _s = c.V1;
                        // Bits 16-23 are added to channel 2; the top byte of the color word is
                        // ignored.
                        c.V1 = c.V1 >> 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 16, c.V1, _s);
                    }
                    {
                        var _s = c.V1;
                        c.V1 = c.V1 & 0xFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)0xFF, c.V1, _s);
                    }
                    {
                        var _s = c.A2;
                        var _t = c.V1;
                        c.V1 = _s + _t;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 3, c.V1, _s, _t);
                    }
                    {
                        var _s = c.A0;
                        // Each sum is at most 255 + 255 = 510. Sums of 256 or more are clamped to
                        // 255, e.g. 200 + 100 = 300 becomes 255.
                        c.A0 = (int)(_s) < 0x100 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(4, 4, (short)0x100, c.A0, _s);
                    }
                    // A2 takes the channel-2 sum on both paths; only the channel-0 clamp differs
                    // between them.
                    if (c.A0 != 0)
                    {
                        c.A2 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
                    }
                    else
                    {
                        c.A2 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
                        c.A3 = 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    }
                    {
                        var _s = c.V0;
                        c.V0 = (int)(_s) < 0x100 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)0x100, c.V0, _s);
                    }
                    // Channel 1 is clamped through T0 in the same way, and channel 2's compare is
                    // computed on both paths.
                    if (c.V0 != 0)
                    {
                        {
                            var _s = c.V1;
                            c.V0 = (int)(_s) < 0x100 ? 1U : 0U;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)0x100, c.V0, _s);
                        }
                    }
                    else
                    {
                        {
                            var _s = c.V1;
                            c.V0 = (int)(_s) < 0x100 ? 1U : 0U;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)0x100, c.V0, _s);
                        }
                        c.T0 = 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                    }
                    // Channel 2 clamp: A2 already holds the sum and is replaced only when it
                    // reached 256.
                    if (c.V0 == 0)
                    {
                        c.A2 = 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    }
                    // All three clamped channels are written back in place over the input bytes.
                    mem.WriteU8(c.A1 + 0, (byte)c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0, c.A3);
                    mem.WriteU8(c.A1 + 1, (byte)c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 1, c.T0);
                    mem.WriteU8(c.A1 + 2, (byte)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 2, c.A2);
                }
            }
        }
        /// <summary>
        /// If hook slot 1574 is filled, the hook replaces the original entirely; otherwise the
        /// _Orig body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1574)]
        public static void func_800DCEA4(CpuContext c, IMemory m)
        {
            var _hook = __HookSlots[1574];
            if (_hook != null) { _hook(c, m); return; }
            func_800DCEA4_Orig(c, m);
        }
        /// <summary>
        /// The body is empty, so registers and memory are left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800DCEA4_Orig(CpuContext c, IMemory m)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1575)]
        public static void func_800DCEAC(CpuContext c, IMemory m)
        {
            var _hook = __HookSlots[1575];
            if (_hook != null) { _hook(c, m); return; }
            func_800DCEAC_Orig(c, m);
        }
        /// <summary>
        /// Its only effect is returning 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800DCEAC_Orig(CpuContext c, IMemory m)
        {
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        /// <summary>
        /// Dispatches through hook slot 1576, falling back to the original body when the slot is
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1576)]
        public static void Platform_InitMemory__Fv(CpuContext c, IMemory m)
        {
            var _hook = __HookSlots[1576];
            if (_hook != null) { _hook(c, m); return; }
            Platform_InitMemory__Fv_Orig(c, m);
        }
        /// <summary>
        /// Sets up the allocator state that Platform_ReserveMemory__FiPc_Orig reads and advances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Platform_InitMemory__Fv_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // V1 = 0x80010080, the start of the managed range.
            c.V1 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            {
                var _a = c.V1;
                c.V1 = c.V1 | 0x80;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0x80, c.V1, _a);
            }
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var _v = c.V0;
                c.V0 = c.V0 + 21728;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)21728, c.V0, _v);
            }
            {
                var _s = c.V0;
                var _t = c.V1;
                // The end is 0x80050000 + 21728 = 0x800554E0, so the size is 0x800554E0 -
                // 0x80010080 = 0x45460 (283744) bytes.
                c.V0 = _s - _t;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _s, _t);
            }
            // The size word at GP+5472 is the limit that each reservation is checked against.
            mem.WriteU32(c.GP + 5472, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5472, c.V0);
            {
                var _s = c.V0;
                var _t = c.V1;
                c.V0 = _s + _t;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _s, _t);
            }
            // Start goes to 5460, end (size + start) to 5464, and the current pointer at 5468
            // begins equal to the start.
            mem.WriteU32(c.GP + 5460, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5460, c.V1);
            mem.WriteU32(c.GP + 5464, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5464, c.V0);
            mem.WriteU32(c.GP + 5468, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5468, c.V1);
        }
        /// <summary>
        /// Dispatches through hook slot 1577, falling back to the original body when the slot is
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1577)]
        public static void Platform_ReserveMemory__FiPc(CpuContext c, IMemory m)
        {
            var _hook = __HookSlots[1577];
            if (_hook != null) { _hook(c, m); return; }
            Platform_ReserveMemory__FiPc_Orig(c, m);
        }
        /// <summary>
        /// Bump-allocates the byte count in A0, returning the old current pointer in V0 on success
        /// or 0 when the range would overflow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Platform_ReserveMemory__FiPc_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            {
                var _v = c.A0;
                // Rounds the request up to a multiple of 4 by adding 3 and then shifting right and
                // left by 2; e.g. 10 → 13 → 3 → 12.
                c.V0 = c.A0 + 3;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)3, c.V0, _v);
            }
            // For a negative sum, 3 more is added first, so the arithmetic shift rounds toward
            // zero the way signed division by 4 does.
            if ((int)c.V0 >= 0)
            {
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            }
            else
            {
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                {
                    var _v = c.V0;
                    c.V1 = c.V0 + 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)3, c.V1, _v);
                }
            }
            {
                var _v = c.V1;
                c.V0 = (uint)((int)(_v) >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, _v);
            }
            // A1 receives the current pointer, which is the value handed back when the request
            // fits.
            c.A1 = mem.ReadU32(c.GP + 5468);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 5468, c.A1);
            {
                var _v = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _v);
            }
            {
                var _s = c.A1;
                var _t = c.V0;
                // A0 is the candidate new current pointer after this reservation.
                c.A0 = _s + _t;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 5, 2, c.A0, _s, _t);
            }
            c.V0 = mem.ReadU32(c.GP + 5460);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5460, c.V0);
            c.V1 = mem.ReadU32(c.GP + 5472);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5472, c.V1);
            {
                var _s = c.A0;
                var _t = c.V0;
                // V0 = bytes in use after the reservation (new pointer minus start), compared
                // against the total size.
                c.V0 = _s - _t;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, _s, _t);
            }
            {
                var _s = c.V1;
                var _t = c.V0;
                c.V1 = (int)_s < (int)_t ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, _s, _t);
            }
            // Fails only if size < used, so a request that exactly fills the range still succeeds;
            // on failure the pointer is not moved.
            if (c.V1 != 0)
            {
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            }
            else
            {
                // Success: the old pointer is returned and the rounded-up pointer is stored. E.g.
                // with the current pointer at start + 100, a request of 10 returns start + 100 and
                // leaves the pointer at start + 112.
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                mem.WriteU32(c.GP + 5468, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 5468, c.A0);
                return;
            }
            // Failure result: V0 = 0.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        /// <summary>
        /// Dispatches through hook slot 1578, falling back to the original body when the slot is
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1578)]
        public static void Platform_TempReserveMemory__FiPc(CpuContext c, IMemory m)
        {
            var _hook = __HookSlots[1578];
            if (_hook != null) { _hook(c, m); return; }
            Platform_TempReserveMemory__FiPc_Orig(c, m);
        }
    }
}
