/*
 * Recompiled MIPS routines that act on an object passed in register A0, reading and writing
 * emulated memory through `PSMemory` and mirroring each register operation to `PgxpCpu` whenever
 * `Pgxp.CpuTracking` is on. Most public entry points first check a `__HookSlots` entry and run it
 * in place of the `_Orig` body when one is set. `UpdateWingmanRole` writes the state word at
 * offset 120 of that object, and `CheckForBlockaderRequest` consumes values 2 and 3 from it and
 * moves it to 5. The two purgatory routines walk one shared pointer list and set or clear a flag
 * word on each entry. `SetDesiredSpeed` calls `AISpeeds_CalcHumanTopSpeed` and stores the smaller
 * of its result and a cap field.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Returns 1 in V0 when the state word at A0+120 is 2 or 3, and 0 otherwise. The word that A1
    /// points at is always zeroed first and is set to 1 only for state 3. State 2 gives result 1
    /// with the flag 0, state 3 gives result 1 with the flag 1, and state 1 gives result 0 with the
    /// flag 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForBlockaderRequest__19AIHigh_BTC_HumanCopPi_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The output flag is cleared before the state is read, so every path leaves it as either 0
        // or 1.
        mem.WriteU32(c.A1, 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.A1, 0);
        c.V1 = mem.ReadU32(c.A0 + 120);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.A0 + 120, c.V1);
        var __v1 = c.V1;
        // Together with the unsigned compare below, this tests whether the state is 2 or 3. For
        // state 1, the subtraction 1 - 2 wraps to 0xFFFFFFFF, which fails the `< 2` test.
        c.V0 = c.V1 - 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 3, -2, c.V0, __v1);
        var __v0 = c.V0;
        c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sltiu(2, 2, 2, c.V0, __v0);
        if (c.V0 != 0)
        {
            c.V0 = 3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // V1 still holds the unsigned state value that was loaded, so only state 3 raises the
            // caller's flag.
            if (c.V1 == c.V0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.A1, c.V0);
            }
            // After a request has been consumed, the state is moved to 5, so a second call returns
            // 0 until something writes 2 or 3 again.
            c.V0 = 5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.A0 + 120, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.A0 + 120, c.V0);
            // V0 carries the return value back to the caller.
            c.V0 = 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            return;
        }
        c.V0 = 3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // This is the return value for the no-request path. It overwrites the 3 loaded just above.
        c.V0 = 0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(2, 0, c.V0);
    }

    /// <summary>
    /// Original: AIHigh::BTC_HumanCop::UpdateWingmanRole(Wingman_Role)
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(130)]
    public static void UpdateWingmanRole__19AIHigh_BTC_HumanCop12Wingman_Role(CpuContext c, IMemory m)
    {
        // When a handler is installed in slot 130, it replaces the whole routine and the `_Orig`
        // body does not run.
        var _h = __HookSlots[130];
        if (_h != null) { _h(c, m); return; }
        UpdateWingmanRole__19AIHigh_BTC_HumanCop12Wingman_Role_Orig(c, m);
    }

    /// <summary>
    /// Maps the role in A1 to the state word at A0+120. Role 0 gives 0, role 1 gives 4, and roles 2
    /// and 3 give 5. Negative roles and roles of 4 or more leave the word unchanged and only poll
    /// interrupts.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateWingmanRole__19AIHigh_BTC_HumanCop12Wingman_Role_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // Role 1 is handled by the write of 4 at the end of the method. The compare inside this
        // branch only sets V0 and writes no memory.
        if (c.A1 == c.V0)
        {
            var __a1 = c.A1;
            c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 5, 2, c.V0, __a1);
        }
        else
        {
            var __a12 = c.A1;
            c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 5, 2, c.V0, __a12);
            // A1 is compared as signed, so negative roles also enter this branch. Only role 0
            // stores anything here; the others drop through to the interrupt poll.
            if (c.V0 != 0)
            {
                if (c.A1 == 0)
                {
                    mem.WriteU32(c.A0 + 120, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, c.A0 + 120, 0);
                    return;
                }
            }
            else
            {
                var __a13 = c.A1;
                // The signed test after `A1 < 2` failed selects roles 2 and 3, which share state
                // 5.
                c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 5, 4, c.V0, __a13);
                if (c.V0 != 0)
                {
                    c.V0 = 5;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.A0 + 120, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.A0 + 120, c.V0);
                    return;
                }
                c.V0 = 5;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            // Reached for roles below 0 or of 4 and above. The state word is left as it was.
            Interrupts.Poll(c, m);
            return;
        }
        // Only role 1 reaches this point.
        c.V0 = 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.A0 + 120, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.A0 + 120, c.V0);
    }

    /// <summary>
    /// Original: AIHigh::BTC_HumanCop::ClearTrafficToPurgatory()
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(131)]
    public static void ClearTrafficToPurgatory__19AIHigh_BTC_HumanCop(CpuContext c, IMemory m)
    {
        // When a handler is installed in slot 131, it replaces the routine entirely.
        var _h = __HookSlots[131];
        if (_h != null) { _h(c, m); return; }
        ClearTrafficToPurgatory__19AIHigh_BTC_HumanCop_Orig(c, m);
    }

    /// <summary>
    /// Sets the word at offset 28 to 1 on the object reached from each entry in a pointer list. The
    /// mirror routine below writes 0 over the same words.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ClearTrafficToPurgatory__19AIHigh_BTC_HumanCop_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = 0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 0, c.A0);
        c.A1 = 0x80140000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(5, c.A1);
        // Reads the entry count from 0x8013DAFC once, before the loop starts, so changes to it
        // during the loop have no effect. A count of 0 or a negative count writes nothing.
        c.A1 = mem.ReadU32(c.A1 - 0x2504);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(5, c.A1 - 9476, c.A1);
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        var __v0 = c.V0;
        // A3 = 0x8010D994, the base of a table of object pointers indexed by a word read from each
        // list entry.
        c.A3 = c.V0 - 9836;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(7, 2, -9836, c.A3, __v0);
        c.A2 = 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        var __v02 = c.V0;
        // V1 = 0x80110D54 is the cursor into the list of entry pointers and advances by 4 each
        // pass.
        c.V1 = c.V0 + 3412;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(3, 2, 3412, c.V1, __v02);
        // A0 is the signed loop index compared against the count in A1. Interrupts are polled once
        // per pass and once more before exit.
        while (true)
        {
            Interrupts.Poll(c, m);
            var __a0 = c.A0;
            var __a1 = c.A1;
            c.V0 = (uint)((int)__a0 < (int)__a1 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(2, 4, 5, c.V0, __a0, __a1);
            if (c.V0 == 0)
            {
                // The exit path also increments A0, so with a count of 2 the routine returns with
                // A0 equal to 3.
                var __a0Last = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 1, c.A0, __a0Last);
                return;
            }
            var __a02 = c.A0;
            c.A0 = c.A0 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, 1, c.A0, __a02);
            // Loads the entry pointer, then reads its word at +596 as an index into the A3 table.
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V1, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 596);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V0 + 596, c.V0);
            var __v1 = c.V1;
            c.V1 = c.V1 + 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, 4, c.V1, __v1);
            var __v03 = c.V0;
            // For an index of 5, the address is 0x8010D994 + 20 = 0x8010D9A8, and the object
            // pointer stored there is loaded next.
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, __v03);
            var __v04 = c.V0;
            var __a3 = c.A3;
            c.V0 = __v04 + __a3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 7, c.V0, __v04, __a3);
            c.V0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V0, c.V0);
            // A2 was set to 1 before the loop and is not changed by the loop, so every visited
            // object gets the same value.
            mem.WriteU32(c.V0 + 28, c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(6, c.V0 + 28, c.A2);
        }
    }

    /// <summary>
    /// Original: AIHigh::BTC_HumanCop::ResetClearTrafficToPurgatory()
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(132)]
    public static void ResetClearTrafficToPurgatory__19AIHigh_BTC_HumanCop(CpuContext c, IMemory m)
    {
        // When a handler is installed in slot 132, it replaces the routine entirely.
        var _h = __HookSlots[132];
        if (_h != null) { _h(c, m); return; }
        ResetClearTrafficToPurgatory__19AIHigh_BTC_HumanCop_Orig(c, m);
    }

    /// <summary>
    /// Same traversal as `ClearTrafficToPurgatory`, with the table base held in A2 instead of A3.
    /// It stores 0 rather than 1 at offset 28 of each object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ResetClearTrafficToPurgatory__19AIHigh_BTC_HumanCop_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = 0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 0, c.A0);
        c.A1 = 0x80140000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(5, c.A1);
        c.A1 = mem.ReadU32(c.A1 - 0x2504);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(5, c.A1 - 9476, c.A1);
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        var __v0 = c.V0;
        c.A2 = c.V0 - 9836;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(6, 2, -9836, c.A2, __v0);
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        var __v02 = c.V0;
        c.V1 = c.V0 + 3412;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(3, 2, 3412, c.V1, __v02);
        while (true)
        {
            Interrupts.Poll(c, m);
            var __a0 = c.A0;
            var __a1 = c.A1;
            c.V0 = (uint)((int)__a0 < (int)__a1 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(2, 4, 5, c.V0, __a0, __a1);
            if (c.V0 == 0)
            {
                var __a0Last = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 1, c.A0, __a0Last);
                return;
            }
            var __a02 = c.A0;
            c.A0 = c.A0 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, 1, c.A0, __a02);
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V1, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 596);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V0 + 596, c.V0);
            var __v1 = c.V1;
            c.V1 = c.V1 + 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, 4, c.V1, __v1);
            var __v03 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, __v03);
            var __v04 = c.V0;
            var __a2 = c.A2;
            c.V0 = __v04 + __a2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 6, c.V0, __v04, __a2);
            c.V0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V0, c.V0);
            // Register 0 is passed to PGXP as the source, because the stored value is the MIPS
            // zero register.
            mem.WriteU32(c.V0 + 28, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.V0 + 28, 0);
        }
    }

    /// <summary>
    /// Original: AIHigh::BTC_HumanCop::SetDesiredSpeed()
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(133)]
    public static void SetDesiredSpeed__19AIHigh_BTC_HumanCop(CpuContext c, IMemory m)
    {
        // When a handler is installed in slot 133, it replaces the routine entirely.
        var _h = __HookSlots[133];
        if (_h != null) { _h(c, m); return; }
        SetDesiredSpeed__19AIHigh_BTC_HumanCop_Orig(c, m);
    }

    /// <summary>
    /// When the word at offset 1120 of the object pointed to by `*A0` is nonzero, stores the
    /// smaller of the computed top speed and the cap at A0+136 at offset 1372 of that object.
    /// Otherwise it writes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDesiredSpeed__19AIHigh_BTC_HumanCop_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        var __sp = c.SP;
        // The 24-byte frame holds S0 and RA, which must survive the call below. They are restored
        // in reverse before returning.
        c.SP = c.SP - 0x18;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -0x18, c.SP, __sp);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 keeps the `this` pointer across the call, because A0 is reused as the argument.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.A0 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.S0, c.A0);
        c.V0 = mem.ReadU32(c.A0 + 1120);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.A0 + 1120, c.V0);
        if (c.V0 != 0)
        {
            // RA is set to the address that the original jump-and-link would have left, so the
            // callee sees the expected return address.
            c.RA = 0x8005E86C;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            AISpeeds_CalcHumanTopSpeed__FP8Car_tObj(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(3, 2, c.V1);
            c.A1 = mem.ReadU32(c.S0 + 136);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S0 + 136, c.A1);
            // Reloads the object pointer after the call, because the callee may have changed A0.
            c.A0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.S0, c.A0);
            var __a1 = c.A1;
            var __v1 = c.V1;
            // Signed minimum: if the top speed is 300 and the cap is 250, 250 is stored; if the
            // cap is 400, 300 is stored.
            c.V0 = (uint)((int)__a1 < (int)__v1 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(2, 5, 3, c.V0, __a1, __v1);
            if (c.V0 != 0)
            {
                c.V1 = c.A1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(3, 5, c.V1);
            }
            mem.WriteU32(c.A0 + 1372, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.A0 + 1372, c.V1);
        }
        // The epilogue runs on both paths, so a zero flag at offset 1120 still restores S0, RA and
        // SP.
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var __sp2 = c.SP;
        c.SP = c.SP + 0x18;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 0x18, c.SP, __sp2);
    }

    /// <summary>
    /// Original: AIHigh::BTC_HumanCop::HighExecute()
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(134)]
    public static void HighExecute__19AIHigh_BTC_HumanCop(CpuContext c, IMemory m)
    {
        // When a handler is installed in slot 134, it replaces the routine; otherwise
        // `HighExecute__19AIHigh_BTC_HumanCop_Orig` runs.
        var _h = __HookSlots[134];
        if (_h != null) { _h(c, m); return; }
        HighExecute__19AIHigh_BTC_HumanCop_Orig(c, m);
    }
}
}
