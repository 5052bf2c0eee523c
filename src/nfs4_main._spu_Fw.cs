/*
 * Routines that work through shared globals at offsets from 2149384192 (written "base" below).
 * _spu_Fw and _spu_Fr keep A0 and A1, shift a halfword left by a count word, and call _spu_t three
 * times with modes 2, then 1 or 0, then 3. Both return the caller's A1 in V0. _spu_FsetRXX and
 * _spu_FsetRXXa store a 16-bit entry in a halfword table whose base pointer is the word at
 * base+27496; _spu_FsetRXXa can first round the value up. Each public entry runs its _Orig body
 * only when no hook is installed in its slot, and every register change is also reported to
 * PgxpCpu while CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_main
{
    /// <summary>
    /// Dispatch entry for slot 125. An installed delegate runs in place of the body, so
    /// _spu_Fw_Orig is skipped entirely; with no delegate, the body runs on the same context and
    /// memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(125)]
    public static void _spu_Fw(CpuContext c, IMemory m)
    {
        var h = __HookSlots[125];
        if (h != null) { h(c, m); return; }
        _spu_Fw_Orig(c, m);
    }

    /// <summary>
    /// Body of _spu_Fw: A0 and A1 are its arguments and V0 returns A1 on both paths. S0, S1 and RA
    /// are preserved in a 32-byte stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_Fw_Orig(CpuContext c, IMemory m)
    {
        // The cast requires the memory to be a PSMemory; any other IMemory throws
        // InvalidCastException here.
        PSMemory psm = (PSMemory)m;
        {
            c.V0 = 2149384192; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The word at base+27524 chooses the path: if it is nonzero, both arguments go to
            // func_801D49E0; if it is zero, the body makes three _spu_t calls.
            c.V0 = psm.ReadU32((uint)((c.V0) + 27524)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)((c.V0) + 27524), c.V0); }
            uint old_sp = c.SP;
            c.SP = c.SP - 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, old_sp); }
            // Frame layout is S0 at SP+16, S1 at SP+20 and RA at SP+24. The epilogue reads these
            // same slots, so the offsets must stay matched.
            psm.WriteU32(c.SP + (uint)(20), c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + (uint)(20), c.S1); }
            // A0 and A1 are parked in S1 and S0 because the calls below can overwrite the argument
            // registers.
            c.S1 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            psm.WriteU32(c.SP + (uint)(16), c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + (uint)(16), c.S0); }
            c.S0 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            if ((uint)(c.V0) != 0)
            {
                // RA is stored before the call, since loading the call's return address into RA
                // overwrites the caller's value.
                psm.WriteU32(c.SP + (uint)(24), c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + (uint)(24), c.RA); }
                c.A0 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.A1 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                // RA is set to the return address the callee sees for this call site.
                c.RA = 2149404656; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_801D49E0(c, m);
                c.V0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
            }
            else
            {
                psm.WriteU32(c.SP + (uint)(24), c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + (uint)(24), c.RA); }
                c.V0 = 2149384192; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // The halfword at base+27520 is shifted left by the count at base+27536, masked to
                // 0..31, and passed as A1 with mode 2. For example, 0x0040 with count 3 gives
                // 0x0200.
                c.V0 = psm.ReadU16((uint)((c.V0) + 27520)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)((c.V0) + 27520), c.V0); }
                c.A1 = 2149384192; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                c.A1 = psm.ReadU32((uint)((c.A1) + 27536)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)((c.A1) + 27536), c.A1); }
                c.A0 = 2; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                {
                    uint _s = c.A1; uint _t = c.V0;
                    c.A1 = _t << ((int)_s & 31);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 2, (int)_s & 31, c.A1, _t); }
                }
                c.RA = 2149404612; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                _spu_t(c, m);
                // The second call passes mode 1. A1 is not reloaded, so it carries whatever the
                // first _spu_t call left there.
                c.A0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 2149404620; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                _spu_t(c, m);
                // The third call passes mode 3, with the saved A0 and A1 as its second and third
                // arguments.
                c.A0 = 3; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.A1 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
                c.A2 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
                c.RA = 2149404636; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                _spu_t(c, m);
                // V0 returns the caller's original A1, whatever _spu_t left in V0.
                c.V0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
            }
            // Both branches reach this epilogue, which restores RA, S1 and S0 from the frame and
            // releases the 32 bytes.
            c.RA = psm.ReadU32((uint)((c.SP) + 24)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)((c.SP) + 24), c.RA); }
            c.S1 = psm.ReadU32((uint)((c.SP) + 20)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)((c.SP) + 20), c.S1); }
            c.S0 = psm.ReadU32((uint)((c.SP) + 16)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)((c.SP) + 16), c.S0); }
            {
                old_sp = c.SP;
                c.SP = c.SP + 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(32), c.SP, old_sp); }
            }
        }
    }

    /// <summary>
    /// Dispatch entry for slot 126, with the same hook-or-body pattern as slot 125.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(126)]
    public static void _spu_Fr(CpuContext c, IMemory m)
    {
        var h = __HookSlots[126];
        if (h != null) { h(c, m); return; }
        _spu_Fr_Orig(c, m);
    }

    /// <summary>
    /// Runs the same sequence as the zero-flag path of _spu_Fw, with no flag check, and the second
    /// _spu_t call passes 0 instead of 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_Fr_Orig(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        {
            uint old_sp = c.SP;
            c.SP = c.SP - 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, old_sp); }
            psm.WriteU32(c.SP + (uint)(20), c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + (uint)(20), c.S1); }
            c.S1 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            psm.WriteU32(c.SP + (uint)(16), c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + (uint)(16), c.S0); }
            c.S0 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            c.V0 = 2149384192; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = psm.ReadU16((uint)((c.V0) + 27520)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)((c.V0) + 27520), c.V0); }
            c.A1 = 2149384192; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.A1 = psm.ReadU32((uint)((c.A1) + 27536)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)((c.A1) + 27536), c.A1); }
            c.A0 = 2; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            {
                // RA is saved here, just before the first call replaces it.
                psm.WriteU32(c.SP + (uint)(24), c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + (uint)(24), c.RA); }
                uint _s = c.A1; uint _t = c.V0;
                c.A1 = _t << ((int)_s & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 2, (int)_s & 31, c.A1, _t); }
            }
            c.RA = 2149404732; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            _spu_t(c, m);
            // Mode 0 is the only difference from _spu_Fw. A1 again holds whatever the previous
            // call left.
            c.A0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.RA = 2149404740; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            _spu_t(c, m);
            c.A0 = 3; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.A1 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            c.A2 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
            c.RA = 2149404756; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            _spu_t(c, m);
            // V0 returns the caller's A1, restored from S0.
            c.V0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
            c.RA = psm.ReadU32((uint)((c.SP) + 24)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)((c.SP) + 24), c.RA); }
            c.S1 = psm.ReadU32((uint)((c.SP) + 20)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)((c.SP) + 20), c.S1); }
            c.S0 = psm.ReadU32((uint)((c.SP) + 16)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)((c.SP) + 16), c.S0); }
            {
                old_sp = c.SP;
                c.SP = c.SP + 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(32), c.SP, old_sp); }
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(127)]
    public static void _spu_FsetRXX(CpuContext c, IMemory m)
    {
        var h = __HookSlots[127];
        if (h != null) { h(c, m); return; }
        _spu_FsetRXX_Orig(c, m);
    }

    /// <summary>
    /// Writes one 16-bit table entry. A0 is the index, A1 the value, and A2 chooses between raw and
    /// shifted storage; the entry address is the pointer at base+27496 plus A0*2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_FsetRXX_Orig(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        // A nonzero A2 stores A1 shifted right by the count at base+27536, while a zero A2 stores
        // A1's low 16 bits unchanged.
        if ((uint)(c.A2) != 0)
        {
            {
                uint _s = 1; uint _t = c.A0;
                // The index is doubled into a byte offset for halfword entries, so index 5 becomes
                // offset 10.
                c.V0 = _t << ((int)_s);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, (int)_s, c.V0, _t); }
            }
        }
        else
        {
            {
                uint _s = 1; uint _t = c.A0;
                c.V0 = _t << ((int)_s);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, (int)_s, c.V0, _t); }
            }
            c.V1 = 2149384192; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = psm.ReadU32((uint)((c.V1) + 27496)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)((c.V1) + 27496), c.V1); }
            {
                uint _s = c.V0; uint _t = c.V1;
                c.V0 = _s + _t;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _s, _t); }
            }
            // The ushort cast drops A1's bits above 16, so only the low 16 bits are written.
            psm.WriteU16(c.V0, (ushort)(c.A1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.V0, c.A1); }
            return;
        }
        c.A0 = 2149384192; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        c.A0 = psm.ReadU32((uint)((c.A0) + 27496)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)((c.A0) + 27496), c.A0); }
        c.V1 = 2149384192; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = psm.ReadU32((uint)((c.V1) + 27536)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)((c.V1) + 27536), c.V1); }
        {
            uint _s = c.V0; uint _t = c.A0;
            c.V0 = _s + _t;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _s, _t); }
        }
        {
            uint _s = c.V1; uint _t = c.A1;
            // For example, A1 = 0x1000 with count 3 stores 0x0200; the shift count is masked to
            // 0..31.
            c.V1 = _t >> ((int)_s & 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 5, (int)_s & 31, c.V1, _t); }
        }
        // On both paths V0 is left holding the entry address.
        psm.WriteU16(c.V0, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0, c.V1); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(128)]
    public static void _spu_FsetRXXa(CpuContext c, IMemory m)
    {
        var h = __HookSlots[128];
        if (h != null) { h(c, m); return; }
        _spu_FsetRXXa_Orig(c, m);
    }

    /// <summary>
    /// Takes a selector in A0 and a value in A1. It can round A1 up to a multiple and then shifts
    /// it right by the count at base+27536; the selector decides whether the result is written to
    /// the halfword table or only returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_FsetRXXa_Orig(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.V0 = 2149384192; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = psm.ReadU32((uint)((c.V0) + 27532)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)((c.V0) + 27532), c.V0); }
        // Rounding happens only when the word at base+27532 is nonzero; otherwise A1 passes
        // through unchanged.
        if ((uint)(c.V0) == 0)
        {
            // The selector moves to A2 because A0 is reused for the divisor below.
            c.A2 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
        }
        else
        {
            c.A2 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
            c.A0 = 2149384192; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.A0 = psm.ReadU32((uint)((c.A0) + 27540)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)((c.A0) + 27540), c.A0); }
            {
                uint _s = c.A1; uint _t = c.A0;
                // A zero divisor leaves LO and HI untouched and then triggers Bios.Break, so the
                // following read of HI sees its earlier contents.
                if (_t != 0) { c.LO = _s / _t; c.HI = _s % _t; }
                if (Pgxp.CpuTracking) { PgxpCpu.Div(5, 4, c.HI, c.LO, _s, _t, false); }
            }
            if ((uint)(c.A0) == 0) { Bios.Break(c, m); }
            c.V0 = c.HI; if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
            // When the remainder is zero, the value is already a multiple and the adjustment is
            // skipped.
            if ((uint)(c.V0) != 0)
            {
                c.V0 = 2149384192; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = psm.ReadU32((uint)((c.V0) + 27544)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)((c.V0) + 27544), c.V0); }
                {
                    uint _s = c.A1; uint _t = c.A0;
                    // Adds the divisor, then clears the bits set in the word at base+27544. For
                    // example, A1 = 100 with divisor 64 and mask 63 gives 164 & ~63 = 128.
                    c.A1 = _s + _t;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 4, c.A1, _s, _t); }
                }
                {
                    uint _s = 0; uint _t = c.V0;
                    // NOR with zero gives the bitwise NOT of the mask word.
                    c.V0 = ~(_s | _t);
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 0, 2, c.V0, _s, _t); }
                }
                {
                    uint _s = c.A1; uint _t = c.V0;
                    c.A1 = _s & _t;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(5, 5, 2, c.A1, _s, _t); }
                }
            }
        }
        c.V0 = 2149384192; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = psm.ReadU32((uint)((c.V0) + 27536)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)((c.V0) + 27536), c.V0); }
        {
            uint _s = c.V0; uint _t = c.A1;
            // A3 is the possibly rounded value scaled down by the shift count, and every branch
            // below uses it.
            c.A3 = _t >> ((int)_s & 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(7, 5, (int)_s & 31, c.A3, _t); }
        }
        c.V0 = 4294967294; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Selector 0xFFFFFFFE (-2) writes nothing and returns A1 in V0 and A3 in V1.
        if ((uint)(c.A2) == (uint)(c.V0))
        {
            c.V1 = c.A3; if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 7, c.V1); }
            c.V0 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); }
        }
        else
        {
            c.V1 = c.A3; if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 7, c.V1); }
            c.V0 = 4294967295; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Any selector other than -1 and -2 is treated as a table index. The low 16 bits of A3
            // go to the entry at A2*2 past the table pointer, and V0 returns A1.
            if ((uint)(c.A2) != (uint)(c.V0))
            {
                c.V0 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); }
                c.A0 = 2149384192; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.A0 = psm.ReadU32((uint)((c.A0) + 27496)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)((c.A0) + 27496), c.A0); }
                {
                    uint _s = c.A2; uint _t = 1;
                    c.V1 = _s << ((int)_t);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 6, (int)_t, c.V1, _s); }
                }
                {
                    uint _s = c.V1; uint _t = c.A0;
                    c.V1 = _s + _t;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, _s, _t); }
                }
                psm.WriteU16(c.V1, (ushort)(c.A3));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, c.V1, c.A3); }
            }
            else
            {
                // Selector -1 writes nothing and returns A3 truncated to 16 bits in V0. old_v1
                // keeps the source value for the tracking call.
                uint old_v1 = c.V1;
                c.V0 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); }
                c.V0 = c.V1 & 65535; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)65535, c.V0, old_v1); }
            }
        }
    }

    /// <summary>
    /// Dispatch entry for slot 129: it runs the installed hook, or _spu_FgetRXXa_Orig when none is
    /// installed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(129)]
    public static void _spu_FgetRXXa(CpuContext c, IMemory m)
    {
        var h = __HookSlots[129];
        if (h != null) { h(c, m); return; }
        _spu_FgetRXXa_Orig(c, m);
    }
}
