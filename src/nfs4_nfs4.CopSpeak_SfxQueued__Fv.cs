/*
 * Recompiled routines that run on a shared CpuContext register file and emulated memory, with
 * results left in registers such as V0. Each public entry point checks its numbered hook slot and
 * either runs the installed hook or falls through to the matching _Orig body.
 * CopSpeak_SfxQueued__Fv counts qualifying entries in a 64-slot ring of 32-byte records.
 * DashHUD_InitHUD__Fv fills HUD state fields and then calls four other routines in a fixed order.
 * CopSpeak_Debug__Fv only calls Hud_Kill__Fv. Every register write is also mirrored to PgxpCpu
 * when Pgxp.CpuTracking is on, using MIPS register numbers.
 */
using System.Linq;
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// A per-function call hook, routed through the recompiled call site.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(909)]
    public static void CopSpeak_SfxQueued__Fv(CpuContext c, IMemory m)
    {
        // A non-null slot replaces the original body entirely, so a hook that wants the original
        // behaviour must call the _Orig method itself.
        var s = __HookSlots[909];
        if (s != null) s.Invoke(c, m); else CopSpeak_SfxQueued__Fv_Orig(c, m);
    }

    /// <summary>
    /// The original recompiled body, for calling through from a hook slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CopSpeak_SfxQueued__Fv_Orig(CpuContext c, IMemory m_)
    {
        // The cast throws if the caller passes an IMemory that is not a PSMemory.
        var m = (PSMemory)m_;

        // Function Entry
        c.A0 = m.ReadU32((uint)(c.GP + 2916));
        // When tracking is on, each load is mirrored to PGXP with its register number (4 is A0)
        // and address.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.GP + 2916), c.A0);
        // A0 is the start index and V1 the stop index. When they are equal the ring is treated as
        // empty and the result is 0.
        c.V1 = m.ReadU32((uint)(c.GP + 2912));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.GP + 2912), c.V1);
        if (c.A0 != c.V1)
        {
            // A1 is the running count and becomes the return value in V0.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // The upper half of a base address. The record array starts at this value plus 12776.
            c.V0 = (2148597760u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint _ = c.V0; c.A3 = (c.V0 + 12776u); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, 12776, c.A3, _); }
            // A2 keeps the stop index, because V1 is reused as the record pointer inside the loop.
            c.A2 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
            { uint _ = c.A0; c.V0 = (c.A0 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 5, c.V0, _); }
            // Walks the indices from start up to, but not including, stop, wrapping after 63. For
            // example, start 62 and stop 2 visits 62, 63, 0 and 1. Each record sits at base +
            // index*32.
            while(true)
            {
                // Polls for pending interrupts on every pass so the emulated machine keeps
                // servicing them while this loop runs.
                Interrupts.Poll(c, m);
            { uint _0 = c.V0, _1 = c.A3; c.V1 = (_0 + _1); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 7, c.V1, _0, _1); }
            // The byte at +30 is sign-extended, so values 0x80 to 0xFF are negative and the record
            // is skipped without being counted.
            c.V0 = (uint)(sbyte)m.ReadU8((uint)(c.V1 + 30));
            // The byte load is not tracked as a PGXP value, so tracking for register 2 is cleared
            // instead.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if ((int)c.V0 < 0)
                {
            { uint _ = c.A0; c.V0 = ((int)c.A0 < 63 ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 63, c.V0, _); }
                }
                else
                {
            { uint _ = c.A0; c.V0 = ((int)c.A0 < 63 ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 63, c.V0, _); }
                    // For a record whose +30 byte is non-negative, a nonzero byte at +29 adds one
                    // to the count.
                    c.V0 = m.ReadU8((uint)(c.V1 + 29));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // Every branch computes V0 = (A0 < 63) before the count test, so the wrap
                    // check below sees the same flag on every path.
                    if (c.V0 == 0u)
                    {
            { uint _ = c.A0; c.V0 = ((int)c.A0 < 63 ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 63, c.V0, _); }
                    }
                    else
                    {
            { uint _ = c.A0; c.V0 = ((int)c.A0 < 63 ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 63, c.V0, _); }
                        { uint _ = c.A1; c.A1 = (c.A1 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, _); }
                    }
                }
                // A flag of 0 means the index has reached 63, so the next index wraps to 0.
                // Otherwise it is A0 + 1.
                if (c.V0 == 0u)
                {
                    c.V1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                }
                else
                {
                    c.V1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                    { uint _ = c.A0; c.V1 = (c.A0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, 1, c.V1, _); }
                }
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                // The loop stops once the advanced index equals the stop index, so the stop slot
                // itself is never examined.
                if (c.A0 == c.A2) break;
            { uint _ = c.A0; c.V0 = (c.A0 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 5, c.V0, _); }
            }
            { uint _ = c.A0; c.V0 = (c.A0 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 5, c.V0, _); }
        }
        else
        {
            // Equal start and stop indices give a count of zero.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        }
        // Returns the count in V0.
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
    }

    /// <summary>
    /// A per-function call hook, routed through the recompiled call site.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(910)]
    public static void DashHUD_InitHUD__Fv(CpuContext c, IMemory m)
    {
        var s = __HookSlots[910];
        if (s != null) s.Invoke(c, m); else DashHUD_InitHUD__Fv_Orig(c, m);
    }

    /// <summary>
    /// The original recompiled body, for calling through from a hook slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DashHUD_InitHUD__Fv_Orig(CpuContext c, IMemory m_)
    {
        // Uses a 24-byte stack frame. RA is saved at SP+16 because the nested calls below
        // overwrite it.
        var m = (PSMemory)m_;

        // Function Entry
        { uint _ = c.SP; c.SP = (c.SP - 24u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _); }
        // A0 is the loop index and starts at 0.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.V0 = (2148597760u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { uint _ = c.V0; c.T0 = (c.V0 + 17572u); if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, 17572, c.T0, _); }
        m.WriteU32((uint)(c.SP + 16), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
        // T0 points at base+17572. The word at T0+12 is turned into a 0/1 flag in the next two
        // steps: 1 exactly when that word equals 1.
        c.V0 = m.ReadU32((uint)(c.T0 + 12));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.T0 + 12), c.V0);
        c.V1 = (2148597760u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        { uint _ = c.V0; c.V0 = (c.V0 ^ 1u); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, _); }
        { uint _ = c.V0; c.V0 = (c.V0 < 1u ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, _); }
        // Stores the flag at base+14824. This stored value also serves as the inclusive upper
        // bound of the loop below.
        m.WriteU32((uint)(c.V1 + 14824), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.V1 + 14824), c.V0);
        { uint _0 = c.V0, _1 = c.A0; c.V0 = ((int)_0 < (int)_1 ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, _0, _1); }
        // The loop is skipped only when the stored value is negative as a signed int. A value of 0
        // or 1 runs it.
        if (c.V0 != 0u)
        {
            c.V0 = (2148597760u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = (2148597760u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A2 and A1 are built by lui/ori into the two fixed words the loop can write into each
            // record.
            c.A2 = (131072u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            { uint _ = c.A2; c.A2 = (c.A2 | 15525u); if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 15525, c.A2, _); }
            c.T1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            c.A1 = (196608u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            { uint _ = c.A1; c.A1 = (c.A1 | 39321u); if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 39321, c.A1, _); }
            c.A3 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
            c.V1 = c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 8, c.V1);
            // Steps through records of 180 bytes starting at T0 for indices 0 to the stored value
            // inclusive. A value of 1 visits T0 and T0+180. A value of 0 visits only T0.
            while(true)
            {
                Interrupts.Poll(c, m);
                c.V0 = m.ReadU32((uint)(c.V1 + 1092));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 1092), c.V0);
                // The selector word at +1092 decides what goes into +1096: 0 picks A2, 1 picks A1,
                // and any other selector leaves +1096 unchanged.
                if (c.V0 == 0u) 
                {
                    m.WriteU32((uint)(c.V1 + 1096), c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (uint)(c.V1 + 1096), c.A2);
                }
                else if (c.V0 == c.T1) 
                {
                    m.WriteU32((uint)(c.V1 + 1096), c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)(c.V1 + 1096), c.A1);
                }
                // The bound is re-read from memory on every pass rather than kept in a register.
                c.V0 = m.ReadU32((uint)(c.A3 + 14824));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A3 + 14824), c.V0);
                { uint _ = c.A0; c.A0 = (c.A0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, _); }
                { uint _0 = c.V0, _1 = c.A0; c.V0 = ((int)_0 < (int)_1 ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, _0, _1); }
                if (c.V0 != 0u) break;
                { uint _ = c.V1; c.V1 = (c.V1 + 180u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 180, c.V1, _); }
            }
            { uint _ = c.V1; c.V1 = (c.V1 + 180u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 180, c.V1, _); }
            c.V0 = (2148597760u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        { uint _ = c.V0; c.A0 = (c.V0 + 14824u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 14824, c.A0, _); }
        // A0 now points at the state block at base+14824. V0 rereads the 0/1 flag at its offset 0.
        c.V0 = m.ReadU32((uint)(c.V0 + 14824));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 14824), c.V0);
        c.V1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // Offset +28 is always set to 1, whatever the flag.
        m.WriteU32((uint)(c.A0 + 28), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A0 + 28), c.V1);
        // A flag of 0 sets +32 and +36 to 1. A flag of 1 sets +32 to 1 and clears +36 and +40.
        if (c.V0 == 0u)
        {
            m.WriteU32((uint)(c.A0 + 32), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A0 + 32), c.V1);
            m.WriteU32((uint)(c.A0 + 36), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A0 + 36), c.V1);
        }
        else
        {
            m.WriteU32((uint)(c.A0 + 32), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A0 + 32), c.V1);
            m.WriteU32((uint)(c.A0 + 36), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.A0 + 36), 0u);
            m.WriteU32((uint)(c.A0 + 40), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.A0 + 40), 0u);
        }
        c.V1 = (2148597760u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // A second upper-half base. The word read from 6440 below it is compared against 2 as a
        // signed int.
        c.V0 = (2148794368u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = m.ReadU32((uint)(c.V0 - 6440));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 6440), c.V0);
        { uint _ = c.V1; c.V1 = (c.V1 + 14824u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 14824, c.V1, _); }
        m.WriteU32((uint)(c.V1 + 44), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V1 + 44), 0u);
        { uint _ = c.V0; c.V0 = ((int)c.V0 < 2 ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, _); }
        // For a value of 2 or more, +92 is cleared. Below 2, +92 copies the word at base+17804.
        // Both paths clear +48.
        if (c.V0 == 0u)
        {
            m.WriteU32((uint)(c.V1 + 48), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V1 + 48), 0u);
            m.WriteU32((uint)(c.V1 + 92), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V1 + 92), 0u);
        }
        else
        {
            m.WriteU32((uint)(c.V1 + 48), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V1 + 48), 0u);
            c.V0 = (2148597760u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = m.ReadU32((uint)(c.V0 + 17804));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 17804), c.V0);
            m.WriteU32((uint)(c.V1 + 92), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.V1 + 92), c.V0);
        }
        c.V0 = (2148597760u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = (2148597760u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Reads the word at base+17576, which is T0+4, and stores it at +60 after clearing +96,
        // +100 and +104.
        c.V1 = m.ReadU32((uint)(c.V1 + 17576));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 + 17576), c.V1);
        { uint _ = c.V0; c.V0 = (c.V0 + 14824u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 14824, c.V0, _); }
        m.WriteU32((uint)(c.V0 + 96), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V0 + 96), 0u);
        m.WriteU32((uint)(c.V0 + 100), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V0 + 100), 0u);
        m.WriteU32((uint)(c.V0 + 104), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V0 + 104), 0u);
        m.WriteU32((uint)(c.V0 + 60), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.V0 + 60), c.V1);
        // Before each call, RA is set to a fixed return address so each callee sees a caller
        // address. The four calls run in this order after all the fields above are written.
        c.RA = (2148121076u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        HudPmx_InitTextures__Fv(c, m);
        c.RA = (2148121084u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hud_Init0__Fv(c, m);
        c.RA = (2148121092u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hud_Init__Fv(c, m);
        c.RA = (2148121100u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hud_PositionMap__Fv(c, m);
        // Restores the saved RA and releases the 24-byte frame.
        c.RA = m.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 16), c.RA);
        { uint _ = c.SP; c.SP = (c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _); }
    }

    /// <summary>
    /// A per-function call hook, routed through the recompiled call site.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(911)]
    public static void CopSpeak_Debug__Fv(CpuContext c, IMemory m)
    {
        var s = __HookSlots[911];
        if (s != null) s.Invoke(c, m); else CopSpeak_Debug__Fv_Orig(c, m);
    }

    /// <summary>
    /// The original recompiled body, for calling through from a hook slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CopSpeak_Debug__Fv_Orig(CpuContext c, IMemory m_)
    {
        var m = (PSMemory)m_;

        // Function Entry
        { uint _ = c.SP; c.SP = (c.SP - 24u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _); }
        // Saves RA in a 24-byte frame because the call below overwrites it.
        m.WriteU32((uint)(c.SP + 16), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
        c.RA = (2148121132u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The routine's only work is this call. RA is restored afterwards.
        Hud_Kill__Fv(c, m);
        c.RA = m.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 16), c.RA);
        { uint _ = c.SP; c.SP = (c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _); }
    }

    /// <summary>
    /// A per-function call hook, routed through the recompiled call site.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(912)]
    public static void DashHUD_ResetHUD__Fv(CpuContext c, IMemory m)
    {
        // Same slot dispatch as above: a hook in slot 912 replaces DashHUD_ResetHUD__Fv_Orig,
        // otherwise that body runs.
        var s = __HookSlots[912];
        if (s != null) s.Invoke(c, m); else DashHUD_ResetHUD__Fv_Orig(c, m);
    }
}
