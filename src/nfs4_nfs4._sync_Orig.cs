/*
 * Waits on, or reports on, pending work tracked in a data block at 0x80120000, working on a
 * CpuContext and memory the way a MIPS routine would. With A0 zero, _sync_Orig sets a deadline
 * through _gpu_arm_timeout. It then polls interrupts and calls _gpu_que_drain until the words at
 * offsets 19124 and 19128 match, and next waits for two status bits, calling _gpu_check_timeout on
 * each pass. It returns 0 in V0 on success and 0xFFFFFFFF on timeout. With A0 nonzero it drains
 * once and returns a count instead. The hooked wrappers run a registered replacement from
 * __HookSlots in place of the _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {

// ============================================================================
// _sync
// ============================================================================
// Stack frame: 24 bytes
[MethodImpl(MethodImplOptions.NoInlining)]
public static void _sync_Orig(CpuContext c, IMemory m)
{
    var ps = (PSMemory)m;

    // Reserves a 24-byte frame with RA at SP+20 and S0 at SP+16. The shared epilogue reads both
    // back, so each branch must store S0 first.
    uint t6 = c.SP;
    c.SP = (c.SP - 24);
    // Each Pgxp.CpuTracking line passes the step before it to PgxpCpu, using MIPS register numbers
    // (29 SP, 31 RA, 2 V0, 3 V1, 16 S0, 1 At, 4 A0).
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(short)-24), c.SP, t6);
    ps.WriteU32(c.SP + 20u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
    if (c.A0 == 0)
    {
        ps.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // RA gets a fixed return address before each call, as a jump-and-link would set it.
        c.RA = 2148467504;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _gpu_arm_timeout(c, m);

        // timedOut spans both loops: a timeout in the first loop skips the second one and leaves
        // V0 at 0xFFFFFFFF.
        bool timedOut = false;
        while (true)
        {
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32(c.V1 + 19124u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19124u, c.V1);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 + 19128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19128u, c.V0);
            // The first wait ends once the words at base+19124 and base+19128 are equal. Otherwise
            // it polls, drains and checks the deadline.
            if (c.V1 == c.V0) break;

            Interrupts.Poll(c, m);
            c.RA = 2148467520;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _gpu_que_drain(c, m);
            c.RA = 2148467528;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _gpu_check_timeout(c, m);
            timedOut = c.V0 != 0;
            // V0 is set to 0xFFFFFFFF after each check, so a timeout exits with -1. Any later pass
            // overwrites it.
            c.V0 = 0xffffffff;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (timedOut) break;
        }

        // The second wait ends when bit 0x01000000 of the word that base+19104 points to is clear
        // and bit 0x04000000 of the word that base+19092 points to is set. It then returns 0.
        while (!timedOut)
        {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 + 19104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19104u, c.V0);
            c.V0 = ps.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.V1 = 16777216u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            { uint _a = c.V0, _b = c.V1; c.V0 = _a & _b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _a, _b); }
            if (c.V0 == 0)
            {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32(c.V0 + 19092u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19092u, c.V0);
                c.V0 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                c.V1 = 67108864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                { uint _a = c.V0, _b = c.V1; c.V0 = _a & _b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _a, _b); }
                bool ready = c.V0 != 0;
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                if (ready) break;
            }

            // While not ready it polls interrupts and rechecks the deadline, with no drain on this
            // loop.
            Interrupts.Poll(c, m);
            c.RA = 2148467580;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _gpu_check_timeout(c, m);
            timedOut = c.V0 != 0;
            c.V0 = 0xffffffff;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
    }
    else
    {
        // With A0 nonzero the path does not block. S0 is saved here too, because the shared
        // epilogue restores it.
        ps.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 19124u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19124u, c.V0);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ps.ReadU32(c.V1 + 19128u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19128u, c.V1);
        { uint _a = c.V0, _b = c.V1; c.V0 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _a, _b); }
        // The difference is unsigned and masked to 0..63. For example, words 5 and 2 give 3, while
        // 2 and 5 give 0xFFFFFFFD & 63 = 61.
        uint t7 = c.V0;
        c.S0 = c.V0 & 63u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 2, (ushort)63, c.S0, t7);
        // It drains once, only when the masked difference is nonzero.
        if (c.S0 != 0)
        {
            c.RA = 2148467704;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _gpu_que_drain(c, m);
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 19104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19104u, c.V0);
        c.V0 = ps.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        c.V1 = 16777216u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        { uint _a = c.V0, _b = c.V1; c.V0 = _a & _b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _a, _b); }
        bool done = false;
        if (c.V0 == 0)
        {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 + 19092u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19092u, c.V0);
            c.V0 = ps.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.V1 = 67108864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            { uint _a = c.V0, _b = c.V1; c.V0 = _a & _b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _a, _b); }
            // When the ready condition holds, the result is S0, the difference read before the
            // drain.
            done = c.V0 != 0;
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        }
        if (!done)
        {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            // Not ready with nothing pending returns 1. So this path returns 0 only when the
            // device is ready and the difference was 0.
            if (c.S0 == 0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
    }

    // Restores RA and S0 and frees the frame; the result stays in V0.
    c.RA = ps.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
    c.S0 = ps.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
    c.SP = (c.SP + 24);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(short)24), c.SP, c.SP - 24);
}

// ============================================================================
// _gpu_arm_timeout
// ============================================================================
// Stack frame: 24 bytes
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(1970)]
public static void _gpu_arm_timeout(CpuContext c, IMemory m)
{
    // Hook slot check
    var _hook = __HookSlots[1970];
    // A non-null hook replaces the body entirely, and _gpu_arm_timeout_Orig does not run.
    if (_hook != null) { _hook(c, m); return; }
    _gpu_arm_timeout_Orig(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void _gpu_arm_timeout_Orig(CpuContext c, IMemory m)
{
    var ps = (PSMemory)m;

    uint v0 = c.SP;
    c.SP = (c.SP - 24);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(short)-24), c.SP, v0);
    ps.WriteU32(c.SP + 16u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
    // Calls VSync_nfs4 with A0 = 0xFFFFFFFF (-1) and uses its V0 result.
    c.A0 = 0xffffffff;
    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    c.RA = 2148467812;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    VSync_nfs4(c, m);
    uint a6 = c.V0;
    // The deadline is that result plus 240, so 1000 gives 1240. It is stored at base+19144 and
    // also left in V0, and the word at base+19148 is then cleared.
    c.V0 = (c.V0 + 240u);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(short)240), c.V0, a6);
    c.At = 2148663296u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    ps.WriteU32(c.At + 19144u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19144u, c.V0);
    c.At = 2148663296u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    ps.WriteU32(c.At + 19148u, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 19148u, 0);
    // Restores RA and frees the 24-byte frame.
    c.RA = ps.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
    c.SP = (c.SP + 24);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(short)24), c.SP, c.SP - 24);
}

// ============================================================================
// _gpu_check_timeout
// ============================================================================
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(1971)]
public static void _gpu_check_timeout(CpuContext c, IMemory m)
{
    // Hook slot check
    var _hook = __HookSlots[1971];
    // A non-null slot 1971 runs instead of _gpu_check_timeout_Orig. _sync_Orig treats a nonzero V0
    // afterwards as timed out.
    if (_hook != null) { _hook(c, m); return; }
    _gpu_check_timeout_Orig(c, m);
}

    }
}
