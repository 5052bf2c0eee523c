/*
 * Emulated routines work on a CpuContext register set and a PSMemory view. Each saves RA and S0 on
 * an emulated stack frame and returns its result in V0. Both async-read queries look up a request
 * through locaterequest and test several words of the record it returns. On one path they rewrite
 * the record's first word to its low byte and pass the record to queueadd before returning the
 * value kept in S0. The other public entry points check __HookSlots first, so a registered hook
 * fully replaces the _Orig body; the video-mode bodies forward to LibGpu, and func_800F24D4 zeroes
 * A2 before entering blockfill.
 */
using System;
using System.Collections.Frozen;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Returns 0 in V0 unless locaterequest finds a record whose words at offsets 12 and 24 are
    /// both zero. In that case the word at offset 16 is the result, except that 1 is reported as 0:
    /// a stored 5 gives 5, and a stored 1 gives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void getasyncreadadr_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        uint temp_r1 = c.SP;
        // Allocates a 24-byte frame, storing RA at offset 20 and S0 at offset 16. Both are
        // restored at the end, which lets S0 hold the result across the queueadd call.
        c.SP = c.SP - 24u;
        if (CpuTracking) { Addi(29, 29, -24, c.SP, temp_r1); }
        b.WriteU32(c.SP + 20u, c.RA);
        if (CpuTracking) { Sw(31, c.SP + 20u, c.RA); }
        b.WriteU32(c.SP + 16u, c.S0);
        if (CpuTracking) { Sw(16, c.SP + 16u, c.S0); }
        // RA is loaded with a fixed value before the call so the emulated return register matches
        // the call site; locaterequest leaves its result in V0.
        c.RA = 2148475780u;
        if (CpuTracking) { Const(31, c.RA); }
        locaterequest(c, m);
        // A zero result means no request was found, and every branch then returns 0.
        c.A1 = c.V0;
        if (CpuTracking) { Move(5, 2, c.A1); }
        uint temp_r2_2;
        if (c.A1 == 0u) {
            c.V0 = 0u;
            if (CpuTracking) { Move(2, 0, c.V0); }
        } else {
            c.V0 = 0u;
            if (CpuTracking) { Move(2, 0, c.V0); }
            c.V0 = b.ReadU32(c.A1 + 12u);
            if (CpuTracking) { Lw(2, c.A1 + 12u, c.V0); }
            if (c.V0 != 0u) {
                c.V0 = 0u;
                if (CpuTracking) { Move(2, 0, c.V0); }
            } else {
                c.V0 = 0u;
                if (CpuTracking) { Move(2, 0, c.V0); }
                c.V0 = b.ReadU32(c.A1 + 24u);
                if (CpuTracking) { Lw(2, c.A1 + 24u, c.V0); }
                if (c.V0 != 0u) {
                    c.V0 = 0u;
                    if (CpuTracking) { Move(2, 0, c.V0); }
                } else {
                    c.V0 = 0u;
                    if (CpuTracking) { Move(2, 0, c.V0); }
                    // S0 holds the candidate result, and a stored 1 is mapped to 0.
                    c.S0 = b.ReadU32(c.A1 + 16u);
                    if (CpuTracking) { Lw(16, c.A1 + 16u, c.S0); }
                    c.V0 = 1u;
                    if (CpuTracking) { Const(2, c.V0); }
                    if (c.S0 == c.V0) {
                        c.S0 = 0u;
                        if (CpuTracking) { Move(16, 0, c.S0); }
                    }
                    // The word is read again instead of reusing S0. A stored 1 therefore still
                    // counts as nonzero here and can reach the requeue path even though 0 is
                    // returned.
                    c.V0 = b.ReadU32(c.A1 + 16u);
                    if (CpuTracking) { Lw(2, c.A1 + 16u, c.V0); }
                    if (c.V0 == 0u) {
                        c.V0 = c.S0;
                        if (CpuTracking) { Move(2, 16, c.V0); }
                    } else {
                        c.V0 = c.S0;
                        if (CpuTracking) { Move(2, 16, c.V0); }
                        c.V0 = b.ReadU32(c.A1 + 20u);
                        if (CpuTracking) { Lw(2, c.A1 + 20u, c.V0); }
                        if (c.V0 != 0u) {
                            c.V0 = c.S0;
                            if (CpuTracking) { Move(2, 16, c.V0); }
                        } else {
                            c.V0 = c.S0;
                            if (CpuTracking) { Move(2, 16, c.V0); }
                            // Stores the zero-extended byte from the record's lowest address back
                            // as a full word, clearing the other three bytes of that word before
                            // queueadd sees the record.
                            c.V0 = b.ReadU8(c.A1 + 0u);
                            // A byte load carries no tracked value, so the register's tracked
                            // value is dropped instead of copied.
                            if (CpuTracking) { Invalidate(2); }
                            // A0 is the upper constant minus 3672. With A1 still pointing at the
                            // record, it forms queueadd's two arguments.
                            c.A0 = 2148794368u;
                            if (CpuTracking) { Lui(4, c.A0); }
                            temp_r2_2 = c.A0;
                            c.A0 = c.A0 - 3672u;
                            if (CpuTracking) { Addi(4, 4, -3672, c.A0, temp_r2_2); }
                            b.WriteU32(c.A1 + 0u, c.V0);
                            if (CpuTracking) { Sw(2, c.A1, c.V0); }
                            c.RA = 2148475896u;
                            if (CpuTracking) { Const(31, c.RA); }
                            queueadd(c, m);
                            // V0 is reloaded from S0 because queueadd may leave its own value in
                            // V0; this relies on the callee preserving S0.
                            c.V0 = c.S0;
                            if (CpuTracking) { Move(2, 16, c.V0); }
                        }
                    }
                }
            }
        }
        // Restores RA and S0 and pops the frame in reverse order of the prologue; every branch
        // ends here.
        c.RA = b.ReadU32(c.SP + 20u);
        if (CpuTracking) { Lw(31, c.SP + 20u, c.RA); }
        c.S0 = b.ReadU32(c.SP + 16u);
        if (CpuTracking) { Lw(16, c.SP + 16u, c.S0); }
        uint temp_r1_4 = c.SP;
        c.SP = c.SP + 24u;
        if (CpuTracking) { Addi(29, 29, 24, c.SP, temp_r1_4); }
        return;
    }

    /// <summary>
    /// Runs the hook in slot 2022 in place of the body when one is registered, otherwise
    /// getasyncreadstatus_Orig. Each hooked entry point below follows the same pattern with its own
    /// slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2022)]
    public static void getasyncreadstatus(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[2022];
        if (hook != null) {
            hook.Invoke(c, m);
            return;
        }
        getasyncreadstatus_Orig(c, m);
        return;
    }

    /// <summary>
    /// Returns -2 (4294967294 as unsigned) when no record is found or the word at offset 12 is
    /// nonzero. Returns 0 when the word at offset 24 is nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void getasyncreadstatus_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        uint temp_r1 = c.SP;
        c.SP = c.SP - 24u;
        if (CpuTracking) { Addi(29, 29, -24, c.SP, temp_r1); }
        b.WriteU32(c.SP + 20u, c.RA);
        if (CpuTracking) { Sw(31, c.SP + 20u, c.RA); }
        b.WriteU32(c.SP + 16u, c.S0);
        if (CpuTracking) { Sw(16, c.SP + 16u, c.S0); }
        c.RA = 2148475932u;
        if (CpuTracking) { Const(31, c.RA); }
        locaterequest(c, m);
        c.A1 = c.V0;
        if (CpuTracking) { Move(5, 2, c.A1); }
        uint temp_r2_2;
        if (c.A1 == 0u) {
            c.V0 = 4294967294u;
            if (CpuTracking) { Const(2, c.V0); }
        } else {
            c.V0 = 4294967294u;
            if (CpuTracking) { Const(2, c.V0); }
            c.V0 = b.ReadU32(c.A1 + 12u);
            if (CpuTracking) { Lw(2, c.A1 + 12u, c.V0); }
            if (c.V0 != 0u) {
                c.V0 = 4294967294u;
                if (CpuTracking) { Const(2, c.V0); }
            } else {
                c.V0 = 4294967294u;
                if (CpuTracking) { Const(2, c.V0); }
                c.V0 = b.ReadU32(c.A1 + 24u);
                if (CpuTracking) { Lw(2, c.A1 + 24u, c.V0); }
                if (c.V0 != 0u) {
                    c.V0 = 0u;
                    if (CpuTracking) { Move(2, 0, c.V0); }
                } else {
                    c.V0 = 0u;
                    if (CpuTracking) { Move(2, 0, c.V0); }
                    // Otherwise the word at offset 8 is the result, with 0 replaced by -1: a
                    // stored 300 returns 300, and a stored 0 returns -1.
                    c.S0 = b.ReadU32(c.A1 + 8u);
                    if (CpuTracking) { Lw(16, c.A1 + 8u, c.S0); }
                    if (c.S0 == 0u) {
                        c.S0 = 4294967295u;
                        if (CpuTracking) { Const(16, c.S0); }
                    }
                    c.V0 = b.ReadU32(c.A1 + 16u);
                    if (CpuTracking) { Lw(2, c.A1 + 16u, c.V0); }
                    // Unlike getasyncreadadr_Orig, the requeue here happens only when the words at
                    // offsets 16 and 20 are both zero. If either is nonzero, S0 is returned
                    // directly.
                    if (c.V0 != 0u) {
                        c.V0 = c.S0;
                        if (CpuTracking) { Move(2, 16, c.V0); }
                    } else {
                        c.V0 = c.S0;
                        if (CpuTracking) { Move(2, 16, c.V0); }
                        c.V0 = b.ReadU32(c.A1 + 20u);
                        if (CpuTracking) { Lw(2, c.A1 + 20u, c.V0); }
                        if (c.V0 != 0u) {
                            c.V0 = c.S0;
                            if (CpuTracking) { Move(2, 16, c.V0); }
                        } else {
                            c.V0 = c.S0;
                            if (CpuTracking) { Move(2, 16, c.V0); }
                            c.V0 = b.ReadU8(c.A1 + 0u);
                            if (CpuTracking) { Invalidate(2); }
                            c.A0 = 2148794368u;
                            if (CpuTracking) { Lui(4, c.A0); }
                            temp_r2_2 = c.A0;
                            c.A0 = c.A0 - 3672u;
                            if (CpuTracking) { Addi(4, 4, -3672, c.A0, temp_r2_2); }
                            // Same low-byte rewrite of the first word and the same queueadd
                            // arguments as in getasyncreadadr_Orig, with its own RA value.
                            b.WriteU32(c.A1 + 0u, c.V0);
                            if (CpuTracking) { Sw(2, c.A1, c.V0); }
                            c.RA = 2148476048u;
                            if (CpuTracking) { Const(31, c.RA); }
                            queueadd(c, m);
                            // S0 carries the result across queueadd into V0.
                            c.V0 = c.S0;
                            if (CpuTracking) { Move(2, 16, c.V0); }
                        }
                    }
                }
            }
        }
        c.RA = b.ReadU32(c.SP + 20u);
        if (CpuTracking) { Lw(31, c.SP + 20u, c.RA); }
        c.S0 = b.ReadU32(c.SP + 16u);
        if (CpuTracking) { Lw(16, c.SP + 16u, c.S0); }
        uint temp_r1_4 = c.SP;
        c.SP = c.SP + 24u;
        if (CpuTracking) { Addi(29, 29, 24, c.SP, temp_r1_4); }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2023)]
    public static void SetVideoMode(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[2023];
        if (hook != null) {
            hook.Invoke(c, m);
            return;
        }
        SetVideoMode_Orig(c, m);
        return;
    }

    /// <summary>
    /// Passes the current registers and memory straight to LibGpu, which reads its arguments from
    /// them and writes its result back into them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetVideoMode_Orig(CpuContext c, IMemory m) {
        LibGpu.SetVideoMode(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2024)]
    public static void GetVideoMode(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[2024];
        if (hook != null) {
            hook.Invoke(c, m);
            return;
        }
        GetVideoMode_Orig(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetVideoMode_Orig(CpuContext c, IMemory m) {
        LibGpu.GetVideoMode(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2025)]
    public static void func_800F24D4(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[2025];
        if (hook != null) {
            hook.Invoke(c, m);
            return;
        }
        func_800F24D4_Orig(c, m);
        return;
    }

    /// <summary>
    /// Sets A2 to 0 and leaves A0 and A1 as the caller set them, so blockfill runs with its third
    /// argument fixed at zero. No frame or RA change is made here, so V0 holds whatever blockfill
    /// leaves in it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800F24D4_Orig(CpuContext c, IMemory m) {
        c.A2 = 0u;
        if (CpuTracking) { Const(6, c.A2); }
        blockfill(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2026)]
    public static void blockfill(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[2026];
        if (hook != null) {
            hook.Invoke(c, m);
            return;
        }
        blockfill_Orig(c, m);
        return;
    }
}
