/*
 * Clamps three consecutive signed 32-bit words to the range -98304..98304, writing each back in
 * place. The words sit at offsets 276, 280 and 284 from the guest address in A0. Each entry point
 * first checks a numbered hook slot, and runs that delegate instead of the translated body when
 * one is installed. The body works only through CpuContext registers and IMemory, and mirrors
 * every register operation to the Pgxp tracker while tracking is on. The same clamp is written out
 * three times, once per offset, and the third copy is split by an early return.
 */
using System.Collections.Concurrent;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using Pgxp = RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Dispatcher for slot 714. A non-null delegate in __HookSlots[714] fully replaces the
        /// body, so a hook that still wants the clamp must call the _Orig method itself. Otherwise
        /// control passes to _Orig with the same context and memory.
        /// </summary>
        [HookSlot(714)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Collide_LimitAngularVel__FP13BO_tNewtonObj(CpuContext c, IMemory m) {
            var hook = __HookSlots[714];
            if (hook is not null) { hook(c, m); return; }
            Collide_LimitAngularVel__FP13BO_tNewtonObj_Orig(c, m);
        }
        /// <summary>
        /// Precondition: A0 holds the object's guest address and m is a PSMemory, since any other
        /// IMemory type makes the cast below throw. All comparisons cast to int, so each word is
        /// treated as signed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Collide_LimitAngularVel__FP13BO_tNewtonObj_Orig(CpuContext c, IMemory m) {
            PSMemory? _PS2_RDRAM = (PSMemory?)m;
            // First component, at offset 276. Its sign bit picks which bound gets tested:
            // non-negative values are checked only against the upper limit, and negative ones only
            // against the lower.
            c.V1 = _PS2_RDRAM.ReadU32(c.A0 + 276u);
            // When CpuTracking is set, each operation is repeated to PgxpCpu using MIPS register
            // numbers (2 = V0, 3 = V1, 5 = A1) and the values involved. This keeps the tracker in
            // step with the context, and the trace calls never change results.
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.A0 + 276u, c.V1);
            if ((int)c.V1 >= 0) {
                // Builds 98304 from 0x10000 | 0x8000 in two steps, as a lui/ori pair would.
                c.V0 = 65536u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
                {
                    uint _at = c.V0;
                    c.V0 = c.V0 | 32768;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(2, 2, 32768, c.V0, _at);
                }
                // A1 starts at 0x10000 and gains 0x8000 on both paths, so it holds 98304 unless
                // the original value replaces it.
                c.A1 = 65536u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(5, c.A1);
                {
                    // V0 becomes 1 only when 98304 < value, and because the test is strict, 98304
                    // itself passes unchanged. Example: 200000 gives 1, so 98304 is stored; 50000
                    // gives 0, so 50000 is stored back.
                    uint __rhs = c.V1; uint __lhs = c.V0; c.V0 = (uint)(((int)__lhs < (int)__rhs) ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
                }
                if (c.V0 != 0) {
                    {
                        uint _at = c.A1;
                        c.A1 = c.A1 | 32768;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(5, 5, 32768, c.A1, _at);
                    }
                } else {
                    {
                        uint _at = c.A1;
                        c.A1 = c.A1 | 32768;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(5, 5, 32768, c.A1, _at);
                    }
                    // Within bound, so the value just read is the one stored.
                    c.A1 = c.V1;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 3, c.A1);
                }
                // The word is rewritten whether or not it was clamped.
                _PS2_RDRAM.WriteU32(c.A0 + 276u, c.A1);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(5, c.A0 + 276u, c.A1);
            } else {
                c.V0 = 65536u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
                // 0xFFFE0000 | 0x8000 gives 0xFFFE8000, which is -98304 as a signed int.
                c.V0 = 4294836224u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
                {
                    uint _at = c.V0;
                    c.V0 = c.V0 | 32768;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(2, 2, 32768, c.V0, _at);
                }
                {
                    // Tests for a value below -98304. Example: -150000 yields 1 and V1 becomes
                    // -98304; -50000 yields 0 and is written back as it was. -98304 itself is
                    // kept.
                    uint __rhs = c.V0; uint __lhs = c.V1; c.V0 = (uint)(((int)__lhs < (int)__rhs) ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 3, 2, c.V0, __lhs, __rhs);
                }
                if (c.V0 != 0) {
                    c.V1 = 4294836224u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
                    {
                        uint _at = c.V1;
                        c.V1 = c.V1 | 32768;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(3, 3, 32768, c.V1, _at);
                    }
                }
                // At this point V1 is either the original value or the lower bound.
                _PS2_RDRAM.WriteU32(c.A0 + 276u, c.V1);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.A0 + 276u, c.V1);
            }
            // Second component, at offset 280, with the same clamp and the same bounds.
            c.V1 = _PS2_RDRAM.ReadU32(c.A0 + 280u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.A0 + 280u, c.V1);
            if ((int)c.V1 >= 0) {
                c.V0 = 65536u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
                {
                    uint _at = c.V0;
                    c.V0 = c.V0 | 32768;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(2, 2, 32768, c.V0, _at);
                }
                c.A1 = 65536u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(5, c.A1);
                {
                    uint __rhs = c.V1; uint __lhs = c.V0; c.V0 = (uint)(((int)__lhs < (int)__rhs) ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
                }
                if (c.V0 != 0) {
                    {
                        uint _at = c.A1;
                        c.A1 = c.A1 | 32768;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(5, 5, 32768, c.A1, _at);
                    }
                } else {
                    {
                        uint _at = c.A1;
                        c.A1 = c.A1 | 32768;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(5, 5, 32768, c.A1, _at);
                    }
                    c.A1 = c.V1;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 3, c.A1);
                }
                _PS2_RDRAM.WriteU32(c.A0 + 280u, c.A1);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(5, c.A0 + 280u, c.A1);
            } else {
                c.V0 = 65536u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
                c.V0 = 4294836224u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
                {
                    uint _at = c.V0;
                    c.V0 = c.V0 | 32768;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(2, 2, 32768, c.V0, _at);
                }
                {
                    uint __rhs = c.V0; uint __lhs = c.V1; c.V0 = (uint)(((int)__lhs < (int)__rhs) ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 3, 2, c.V0, __lhs, __rhs);
                }
                if (c.V0 != 0) {
                    c.V1 = 4294836224u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
                    {
                        uint _at = c.V1;
                        c.V1 = c.V1 | 32768;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(3, 3, 32768, c.V1, _at);
                    }
                }
                _PS2_RDRAM.WriteU32(c.A0 + 280u, c.V1);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.A0 + 280u, c.V1);
            }
            // Third component, at offset 284. The non-negative path only loads 0x10000 here and
            // leaves the if, finishing the upper-bound clamp in the shared tail below. The
            // negative path completes its clamp and returns before reaching that tail.
            c.V1 = _PS2_RDRAM.ReadU32(c.A0 + 284u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.A0 + 284u, c.V1);
            if ((int)c.V1 >= 0) {
                c.V0 = 65536u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 65536u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
                c.V0 = 4294836224u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
                {
                    uint _at = c.V0;
                    c.V0 = c.V0 | 32768;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(2, 2, 32768, c.V0, _at);
                }
                {
                    uint __rhs = c.V0; uint __lhs = c.V1; c.V0 = (uint)(((int)__lhs < (int)__rhs) ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 3, 2, c.V0, __lhs, __rhs);
                }
                if (c.V0 != 0) {
                    c.V1 = 4294836224u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
                    {
                        uint _at = c.V1;
                        c.V1 = c.V1 | 32768;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(3, 3, 32768, c.V1, _at);
                    }
                }
                _PS2_RDRAM.WriteU32(c.A0 + 284u, c.V1);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.A0 + 284u, c.V1);
                return;
            }
            {
                // Reached only for a non-negative third component. It completes 98304 in V0 and
                // runs the same strict upper-bound test used for the first two offsets.
                uint _at = c.V0;
                c.V0 = c.V0 | 32768;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(2, 2, 32768, c.V0, _at);
            }
            c.A1 = 65536u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(5, c.A1);
            {
                uint __rhs = c.V1; uint __lhs = c.V0; c.V0 = (uint)(((int)__lhs < (int)__rhs) ? 1 : 0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
            }
            if (c.V0 != 0) {
                {
                    uint _at = c.A1;
                    c.A1 = c.A1 | 32768;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(5, 5, 32768, c.A1, _at);
                }
            } else {
                {
                    uint _at = c.A1;
                    c.A1 = c.A1 | 32768;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(5, 5, 32768, c.A1, _at);
                }
                c.A1 = c.V1;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 3, c.A1);
            }
            // Final store. On return, V0, V1 and A1 hold scratch values from this comparison
            // rather than a result.
            _PS2_RDRAM.WriteU32(c.A0 + 284u, c.A1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(5, c.A0 + 284u, c.A1);
        }
        /// <summary>
        /// Dispatcher for slot 715, using the same pattern. An installed hook replaces the call
        /// entirely; otherwise the _Orig routine runs with the caller's context and memory.
        /// </summary>
        [HookSlot(715)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Collide_TestWithPlane__FP13BO_tNewtonObjP8coorddefT1(CpuContext c, IMemory m) {
            var hook = __HookSlots[715];
            if (hook is not null) { hook(c, m); return; }
            Collide_TestWithPlane__FP13BO_tNewtonObjP8coorddefT1_Orig(c, m);
        }
    }
}
