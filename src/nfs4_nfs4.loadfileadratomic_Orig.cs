/*
 * Runs guest CPU routines against a register context and guest memory: each body lowers SP to
 * build a stack frame, saves the callee-saved registers it uses, loads arguments into A0–A3 (and
 * the stack), calls other routines, leaves its result in V0, then restores the registers and SP.
 * Each register or memory change is also reported to PgxpCpu when Pgxp.CpuTracking is on, using
 * MIPS register numbers (29 is SP, 31 is RA, 4–7 are A0–A3, 16–19 are S0–S3). Public wrappers look
 * up a delegate in __HookSlots and, if one is set, run it instead of the matching _Orig body. The
 * two small bodies fill a block on their own frame and pass it to FILE_atomic, while
 * loadfileadratomic_Orig chains several calls and returns a buffer address or 0.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes A0 and A1, where A1 points to a record whose words at +0 and +8 are read. V0 ends as 0
    /// when func_800EB204 or reservememadr returns 0, or when the dispatched routine returns 0.
    /// Otherwise it ends as the reservememadr buffer, or the dispatched routine's nonzero result
    /// when that routine is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void loadfileadratomic_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory.
        var ram = (PSMemory)m;

        uint spBefore = c.SP;
        // The 56-byte frame holds S0–S3 and RA at +32 to +48. The word at +24 is filled through
        // the A3 pointer and read back after the call. +16 is the stack slot for a fifth argument.
        c.SP = c.SP - 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, spBefore);

        ram.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        // A0 and A1 are kept in S0 and S2 because A registers do not survive calls. That is why
        // the old S values are saved first.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        ram.WriteU32(c.SP + 40u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        // func_800EB204 receives the word at the record address as A0, the constant 1 as A1, the
        // original A0 as A2, and SP+24 as A3.
        c.A1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
        ram.WriteU32(c.SP + 48u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48u, c.RA);
        ram.WriteU32(c.SP + 44u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
        ram.WriteU32(c.SP + 36u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);

        c.A0 = ram.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
        uint stackBase = c.SP;
        c.A3 = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 24, c.A3, stackBase);
        c.RA = 2148426448u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800EB204(c, m);

        // Only the path that reaches FILE_readsync sets V0 itself. Every other path falls through
        // to the zero result.
        bool loaded = false;
        if (c.V0 == 0u)
        {
            uint count = c.S0;
            // S1 is the original A0 minus one on both branches. With A0 = 0 the uint subtraction
            // wraps to 0xFFFFFFFF.
            c.S1 = c.S0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, -1, c.S1, count);
        }
        else
        {
            uint count = c.S0;
            c.S1 = c.S0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, -1, c.S1, count);

            // func_800EB300 receives the word stored at SP+24 and S1. Its result is kept in S3
            // because it is reused as A1 for reservememadr and as A3 for FILE_readsync.
            c.A0 = ram.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24u, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 2148426468u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800EB300(c, m);

            c.S3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            c.A0 = ram.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
            // reservememadr gets the record's word at +0 as A0, S3 as A1 and the record's word at
            // +8 as A2. Its result in S0 decides the branch.
            c.A2 = ram.ReadU32(c.S2 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2 + 8u, c.A2);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.RA = 2148426488u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            reservememadr(c, m);

            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

            // When reservememadr gives 0, the SP+24 word and S1 still go to func_800EB2AC, and the
            // function then returns 0.
            if (c.S0 == 0u)
            {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);

                c.A0 = ram.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24u, c.A0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.RA = 2148426612u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800EB2AC(c, m);
            }
            else
            {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.A0 = ram.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24u, c.A0);
                c.A3 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
                // FILE_readsync takes a fifth argument from SP+16, here S1. The full call is A0 =
                // SP+24 word, A1 = 0, A2 = buffer, A3 = S3.
                ram.WriteU32(c.SP + 16u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16u, c.S1);
                c.RA = 2148426520u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FILE_readsync(c, m);

                c.A0 = ram.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24u, c.A0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.RA = 2148426532u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_800EB2AC is called with the same two arguments on both branches that follow
                // func_800EB300.
                func_800EB2AC(c, m);

                // Reads the word at address 2148794368 - 3996. If it is zero, the buffer address
                // in S0 is returned unchanged.
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ram.ReadU32(c.V0 - 3996u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3996u, c.V0);

                if (c.V0 != 0u)
                {
                    c.A1 = ram.ReadU32(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2, c.A1);
                    c.A2 = ram.ReadU32(c.S2 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2 + 8u, c.A2);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148426568u;
                    // The routine at the address just read is run through Dispatcher.Call. It
                    // receives the buffer as A0 and the record's words at +0 and +8 as A1 and A2.
                    Dispatcher.Call(c, m, c.V0);

                    c.S1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                    // If the routine returns 0, the buffer is passed to purgememadr and S0 becomes
                    // 0, so V0 is 0. A nonzero result replaces the buffer address as the return
                    // value.
                    if (c.S1 == 0u)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 2148426588u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        purgememadr(c, m);
                    }
                    c.S0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
                }

                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                loaded = true;
            }
        }

        if (!loaded)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        // Registers are reloaded from the same offsets they were saved to. This needs every callee
        // to leave SP as it found it.
        c.RA = ram.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);
        c.S3 = ram.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
        c.S2 = ram.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
        c.S1 = ram.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        c.S0 = ram.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);

        uint spAfter = c.SP;
        c.SP = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, spAfter);
    }

    /// <summary>
    /// A non-null delegate in slot 1730 runs instead of loadfileadrz_Orig, and the body is skipped
    /// entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1730)]
    public static void loadfileadrz(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[1730];
        if (hook != null)
        {
            hook.Invoke(c, m);
            return;
        }
        loadfileadrz_Orig(c, m);
    }

    /// <summary>
    /// Stores A0 at SP+16, A1 at SP+24 and 0 at SP+28, then calls func_800F6A70. It then calls
    /// FILE_atomic with A0 = 2148401152 + 25244, A1 = func_800F6A70's result, A2 = 100 and A3 =
    /// SP+16. Nothing after FILE_atomic writes V0, so its result is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void loadfileadrz_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;

        uint spBefore = c.SP;
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, spBefore);
        ram.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        ram.WriteU32(c.SP + 16u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16u, c.A0);
        ram.WriteU32(c.SP + 24u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 24u, c.A1);
        ram.WriteU32(c.SP + 28u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28u, 0u);
        c.RA = 2148426668u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800F6A70(c, m);

        c.A0 = 2148401152u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint upper = c.A0;
        c.A0 = c.A0 + 25244u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 25244, c.A0, upper);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        c.A2 = 100u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        uint stackBase = c.SP;
        c.A3 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 16, c.A3, stackBase);
        c.RA = 2148426692u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FILE_atomic(c, m);

        c.RA = ram.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        uint spAfter = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, spAfter);
    }

    /// <summary>
    /// A non-null delegate in slot 1731 replaces func_800E63D4_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1731)]
    public static void func_800E63D4(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[1731];
        if (hook != null)
        {
            hook.Invoke(c, m);
            return;
        }
        func_800E63D4_Orig(c, m);
    }

    /// <summary>
    /// Same sequence as loadfileadrz_Orig, except that the word at SP+28 is the value read from
    /// 2148794368 - 4172 rather than 0. That read uses V0 before the frame is built.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800E63D4_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;

        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ram.ReadU32(c.V0 - 4172u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4172u, c.V0);

        uint spBefore = c.SP;
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, spBefore);
        ram.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        ram.WriteU32(c.SP + 16u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16u, c.A0);
        ram.WriteU32(c.SP + 24u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 24u, c.A1);
        ram.WriteU32(c.SP + 28u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
        c.RA = 2148426740u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800F6A70(c, m);

        c.A0 = 2148401152u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint upper = c.A0;
        c.A0 = c.A0 + 25244u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 25244, c.A0, upper);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        c.A2 = 100u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        uint stackBase = c.SP;
        c.A3 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 16, c.A3, stackBase);
        c.RA = 2148426764u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FILE_atomic(c, m);

        c.RA = ram.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        uint spAfter = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, spAfter);
    }

    /// <summary>
    /// A non-null delegate in slot 1732 replaces loadfileatadratomic_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1732)]
    public static void loadfileatadratomic(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[1732];
        if (hook != null)
        {
            hook.Invoke(c, m);
            return;
        }
        loadfileatadratomic_Orig(c, m);
    }
}
