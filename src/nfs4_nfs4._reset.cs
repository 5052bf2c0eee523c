/*
 * Implements _reset over a CpuContext and PSMemory: each public entry runs a delegate from its
 * hook slot when one is installed, and otherwise runs the _Orig body. The body keeps S0 and RA in
 * a 24-byte stack frame and calls SetIntrMask_nfs4 with A0 = 0. It then zeroes two globals and
 * stores the V0 that call left behind. The low three bits of the caller's A0 pick one of two
 * pointer-write sequences, or neither. The stored V0 then goes back to SetIntrMask_nfs4, and
 * _gpu_init_videomode runs only when those bits are zero. Every register and memory step is
 * mirrored into PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1968)]
    public static void _reset(CpuContext c, IMemory m) {
        // A non-null delegate in slot 1968 fully replaces the body: it gets the same context and
        // memory, and _reset_Orig is not called.
        var f = __HookSlots[1968];
        if (f != null) { f(c, m); return; }
        _reset_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _reset_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // The frame is 24 bytes: S0 goes at SP+16 and RA at SP+20. Both are reloaded before SP is
        // raised again at the end, so the caller sees them unchanged.
        var tOld = c.SP;
        c.SP -= 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, tOld);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // The argument moves into S0 because A0 is overwritten for the calls that follow. S0 is
        // the register read back for both mode tests.
        c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // RA is set before each call to the address a jump-and-link would leave, so a callee that
        // reads or saves RA sees that value.
        c.RA = 2148467168; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetIntrMask_nfs4(c, m);
        c.At = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The word at +19128 is zeroed and then read back, so +19124 also receives 0.
        mem.WriteU32(c.At + 19128, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 19128, 0);
        c.V1 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 19128); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19128, c.V1);
        c.At = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // V0 here is whatever SetIntrMask_nfs4 returned. It is parked at +19140 and handed back to
        // SetIntrMask_nfs4 after the writes below.
        mem.WriteU32(c.At + 19140, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19140, c.V0);
        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 19124, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 19124, c.V1);
        uint s0 = c.S0;
        // Mode = A0 & 7. Traced through the branches, 0 and 5 set clearBuffers, 1 and 3 set
        // resetControl, and 2, 4, 6 and 7 set neither flag. In that last case both blocks are
        // skipped.
        c.V1 = c.S0 & 7; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 16, 7, c.V1, s0);
        uint t0, t1, t2, t3, t4;
        bool clearBuffers = false;
        bool resetControl = false;
        if (c.V1 == c.V0) {
            t0 = c.V1;
            bool fbb0 = (int)c.V1 < 2;
            c.V0 = fbb0 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, t0);
            resetControl = true;
        } else {
            t1 = c.V1;
            bool fbb1 = (int)c.V1 < 2;
            c.V0 = fbb1 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, t1);
            // A V0 of 0 means the mode is 2 or more. A value of 1 can only mean mode 0, because
            // mode 1 was taken by the branch above.
            if (c.V0 == 0) {
                c.V0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.V0 = 5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    resetControl = true;
                } else {
                    c.V0 = 5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    clearBuffers = c.V1 == c.V0;
                }
            } else {
                c.V0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                clearBuffers = c.V1 == 0;
            }
        }
        if (clearBuffers) {
            c.V1 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Each target address is read from a pointer global at the shared base (+19104,
            // +19120, +19092) rather than used directly.
            c.V1 = mem.ReadU32(c.V1 + 19104); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19104, c.V1);
            c.V0 = 1025; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V1 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 19120); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19120, c.V1);
            c.A0 = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            t2 = c.A0;
            c.A0 = c.A0 - 460; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -460, c.A0, t2);
            c.V0 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            t3 = c.V0;
            // Bit 2048 is ORed into the current word, so the other bits it holds are kept.
            c.V0 = c.V0 | 2048; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2048, c.V0, t3);
            mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V0 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 19092); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19092, c.V0);
            c.A2 = 256; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            mem.WriteU32(c.V0, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
            c.RA = 2148467324; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The two _memset calls get A1 = 0 with (base − 460, 256) and then (base − 196, 6144)
            // in A0 and A2.
            _memset(c, m);
            c.A0 = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            t4 = c.A0;
            c.A0 = c.A0 - 196; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -196, c.A0, t4);
            c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 6144; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2148467344; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _memset(c, m);
        } else if (resetControl) {
            c.V1 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 19104); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19104, c.V1);
            c.V0 = 1025; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V1 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 19120); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19120, c.V1);
            c.V0 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            t0 = c.V0;
            c.V0 = c.V0 | 2048; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2048, c.V0, t0);
            mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V1 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 19092); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19092, c.V1);
            // Two words, 33554432 and then 16777216, are written in that order through the same
            // pointer. The pointer is reloaded before the second write.
            c.V0 = 33554432; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V1 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 19092); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19092, c.V1);
            c.V0 = 16777216; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        }
        c.A0 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(c.A0 + 19140); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 19140, c.A0);
        c.RA = 2148467444; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetIntrMask_nfs4(c, m);
        uint s1 = c.S0;
        c.V0 = c.S0 & 7; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 7, c.V0, s1);
        // V0 is zeroed on both paths, but on the zero-mode path _gpu_init_videomode runs
        // afterwards with the untouched A0 and may change V0.
        if (c.V0 != 0) {
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        } else {
        c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148467464; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _gpu_init_videomode(c, m);
        }
        // RA and S0 are restored from the frame before SP is released.
        c.RA = mem.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var tOld2 = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, tOld2);
    }

    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1969)]
    public static void _sync(CpuContext c, IMemory m) {
        // Uses the same dispatch as _reset, with slot 1969: an installed delegate replaces
        // _sync_Orig.
        var f = __HookSlots[1969];
        if (f != null) { f(c, m); return; }
        _sync_Orig(c, m);
    }
}
