/*
 * Guest machine routines, each reached through a hook-slot wrapper that runs a registered
 * replacement instead of the translated body when one is present. The translated bodies work on
 * registers in CpuContext and on guest memory through IMemory. Every register change is mirrored
 * to PgxpCpu when Pgxp.CpuTracking is on, so tracked values stay in step. intatan folds two signed
 * inputs into one octant, forms a rounded ratio of the smaller magnitude to the larger, reads a
 * byte from a fixed table, and adds it to or subtracts it from an octant base.
 */
# nullable disable
#pragma warning disable CS0649
#pragma warning disable CS0169
#pragma warning disable CS1591

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1738)]
        public static void func_800E6714(CpuContext c, IMemory m)
        {
            // A non-null entry in __HookSlots replaces the whole routine and the _Orig body is not
            // run, so the hook alone is responsible for the registers and memory the caller relies
            // on.
            var hook = __HookSlots[1738];
            if (hook != null) { hook(c, m); return; }
            func_800E6714_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800E6714_Orig(CpuContext c, IMemory m)
        {
            // T2 holds the call target 160 and T1 the value 25; Dispatcher.Call transfers control
            // to the guest routine at that address with these registers as set.
            c.T2 = 160u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 25u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1739)]
        public static void intatan(CpuContext c, IMemory m)
        {
            // Same hook rule as the other wrappers: a registered hook in slot 1739 runs instead of
            // intatan_Orig, never in addition to it.
            var hook = __HookSlots[1739];
            if (hook != null) { hook(c, m); return; }
            intatan_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void intatan_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless the memory is a PSMemory. The 40-byte
            // frame saves S0, S1, S2 and RA at offsets 24 to 36, and leaves offsets 16 and 20 for
            // the two words used by the wide path.
            var _pm = (RecompOne.Runtime.Memory.PSMemory)m;
            { var _old = c.SP; c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, _old); }
            // V1 takes the first argument and S0 the second. S2 is a flag that decides whether the
            // table byte is added to or subtracted from S1, the base; both start at zero.
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
            _pm.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            _pm.WriteU32(c.SP + 32u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            _pm.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            c.S1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
            _pm.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            // A negative second argument is made positive, the base becomes 512 and the flag is
            // set.
            if ((int)(c.S0) < 0)
            {
                { var _l = 0u; var _r = c.S0; c.S0 = _l - _r;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, _l, _r); }
                c.S2 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                c.S1 = 512u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            }
            { var _l = c.S0; var _r = c.V1; c.V0 = (uint)((int)(_l) < (int)(_r) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, _l, _r); }
            // A negative first argument is also made positive. Flipping the flag and negating the
            // base (0 or -512) keeps the final sum consistent, and the comparison is redone on the
            // new magnitude.
            if ((int)(c.V1) < 0)
            {
                { var _l = 0u; var _r = c.V1; c.V1 = _l - _r;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, _l, _r); }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                { var _l = c.V0; var _r = c.S2; c.S2 = _l - _r;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 2, 18, c.S2, _l, _r); }
                { var _l = 0u; var _r = c.S1; c.S1 = _l - _r;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 0, 17, c.S1, _l, _r); }
                { var _l = c.S0; var _r = c.V1; c.V0 = (uint)((int)(_l) < (int)(_r) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, _l, _r); }
            }
            // V0 is nonzero when the second magnitude is below the first. In that case the two are
            // swapped so that V1 ends up the smaller and S0 the larger, the base moves by 256 in
            // the direction the flag gives, and the flag is flipped.
            if (c.V0 == 0u)
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            }
            else
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                c.V1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                if (c.S2 == 0u)
                {
                    { var _old = c.S1; c.S1 = c.S1 + 256u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 256, c.S1, _old); }
                }
                else
                {
                    { var _old = c.S1; c.S1 = c.S1 - 256u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -256, c.S1, _old); }
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                { var _l = c.V0; var _r = c.S2; c.S2 = _l - _r;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 2, 18, c.S2, _l, _r); }
            }
            // Equal magnitudes skip the division and use 128 directly. This also covers both
            // inputs being zero, so that case never divides by zero.
            if (c.V1 == c.S0)
            {
                c.V0 = 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                { c.V0 = 128u;
                // 0xFF800000 masks bits 23 to 31. If any of them is set, V1 shifted left by 8 plus
                // S0/2 could pass 32 bits, so the wide path divides in 64 bits instead.
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); c.V0 = 4286578688u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); { var _l = c.V1; var _r = c.V0; c.V0 = _l & _r;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, _l, _r); } }
                bool _wide = c.V0 != 0u;
                { var _old = c.SP; c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _old); }
                if (!_wide)
                {
                    { var _old = c.V1; c.V1 = c.V1 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, _old); }
                    { var _old = c.S0; c.V0 = (uint)((int)(c.S0) >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 16, 1, c.V0, _old); }
                    { var _l = c.V1; var _r = c.V0; c.V1 = _l + _r;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _l, _r); }
                    { var _l = c.V1; var _r = c.S0;
                    // LO and HI are written only for a nonzero divisor; a zero divisor reaches
                    // Bios.Break on the next line instead.
                    if (_r != 0u) { c.LO = _l / _r; c.HI = _l % _r; }
                    if (Pgxp.CpuTracking) PgxpCpu.Div(3, 16, c.HI, c.LO, _l, _r, false); }
                    if (c.S0 == 0u) Bios.Break(c, m);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                }
                else
                {
                    // Wide path: make64 gets A0 pointing at the frame slot SP+16, A1 = V1 and A2 =
                    // 32. The two words left there then feed divu64 with S0 as divisor. RA is set
                    // to a guest return address before each call.
                    c.A1 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                    c.A2 = 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.RA = 2148427712u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    make64(c, m);
                    c.A0 = _pm.ReadU32(c.SP + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                    c.A1 = _pm.ReadU32(c.SP + 20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
                    c.A2 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                    c.RA = 2148427728u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    divu64(c, m);
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    // Bit 23 of the quotient decides rounding. The quotient shifted right by 24 is
                    // incremented when that bit is set, so the index is rounded to nearest rather
                    // than truncated.
                    c.V0 = 8388608u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    { var _l = c.V1; var _r = c.V0; c.V0 = _l & _r;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, _l, _r); }
                    if (c.V0 == 0u)
                    {
                        { var _old = c.V1; c.V0 = c.V1 >> 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 24, c.V0, _old); }
                        { var _old = c.V1; c.V1 = c.V1 >> 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 24, c.V1, _old); }
                    }
                    else
                    {
                        { var _old = c.V1; c.V0 = c.V1 >> 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 24, c.V0, _old); }
                        { var _old = c.V0; c.V1 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 1, c.V1, _old); }
                    }
                }
                // V0 becomes 0x80137FD8 (0x80130000 + 32728), the base of a byte table. The index
                // added to it is the scaled ratio from whichever path ran, or 128 for equal
                // magnitudes.
                c.V0 = 2148728832u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); { var _old = c.V0; c.V0 = c.V0 + 32728u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 32728, c.V0, _old); }
                { var _l = c.V1; var _r = c.V0; c.V0 = _l + _r;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, _l, _r); }
                c.V0 = _pm.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            }
            // The angle is the base plus the table byte when the flag is clear and the base minus
            // it when the flag is set; it is returned in V0.
            if (c.S2 == 0u)
            {
                { var _l = c.S1; var _r = c.V0; c.V0 = _l + _r;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, _l, _r); }
            }
            else
            {
                { var _l = c.S1; var _r = c.V0; c.V0 = _l - _r;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 17, 2, c.V0, _l, _r); }
            }
            // Reloads S0 to S2 and RA from the frame and releases the 40 bytes, so the caller sees
            // them and SP unchanged.
            c.RA = _pm.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S2 = _pm.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            c.S1 = _pm.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = _pm.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            { var _old = c.SP; c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, _old); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1740)]
        public static void loadpackadrz(CpuContext c, IMemory m)
        {
            // Slot 1740 follows the same rule: a registered hook fully replaces loadpackadrz_Orig.
            var hook = __HookSlots[1740];
            if (hook != null) { hook(c, m); return; }
            loadpackadrz_Orig(c, m);
        }
    }
}
