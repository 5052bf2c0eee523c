/*
 * These methods pass eight consecutive words at 0x80149D28 through 0x80149D44 (base 0x80150000
 * minus 25304 through minus 25276) to helper routines. Each register and memory step is mirrored
 * to PgxpCpu while Pgxp.CpuTracking is on. _card_stop_Orig enters a critical section, hands each
 * word in A0 to func_8010D4C0, and leaves the section only when S0 equals 1. _clr_card_event runs
 * a registered hook or _clr_card_event_Orig, which hands the same words to func_8010D4D0 and then
 * zeroes two runs of four words that follow them. All state moves through CpuContext registers and
 * emulated memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Builds a 24-byte frame with RA at SP+20 and S0 at SP+16, and restores both in reverse at the
    /// end, so the caller gets its RA, S0 and SP back unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _card_stop_Orig(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory at run time; any other IMemory implementation
        // throws InvalidCastException here.
        PSMemory mem = (PSMemory)m;
        {
            // t keeps the old SP so the tracker receives both the source and the result of the
            // adjustment.
            uint t = c.SP;
            c.SP = (c.SP - 24);
            // The integers passed to PgxpCpu are register indices that match the fields touched:
            // 29 is SP, 31 RA, 16 S0, 4 A0, 2 V0 and 1 At.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t);
        }
        // RA must be stored before the next line, because every call below first overwrites RA
        // with a fixed constant for that call site.
        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.RA = 0x8010a468;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The S0 = V0 copy below takes whatever this call leaves in V0.
        EnterCriticalSection_nfs4(c, mem);
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // Worked address: 0x80150000 - 25304 = 0x80149D28, the first of the eight words. Each
        // later block reads 4 bytes higher, ending at 0x80149D44.
        c.A0 = mem.ReadU32(unchecked(c.A0 - 25304));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 - 25304), c.A0);
        // The A0 load above does not touch V0, so S0 holds the value EnterCriticalSection_nfs4
        // left in V0, and S0 keeps it across the eight calls.
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.RA = 0x8010a478;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D4C0(c, mem);
        // This block and the six after it repeat the same pattern: they load the next word into A0
        // and call func_8010D4C0.
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(unchecked(c.A0 - 25300));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 - 25300), c.A0);
        c.RA = 0x8010a488;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D4C0(c, mem);
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(unchecked(c.A0 - 25296));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 - 25296), c.A0);
        c.RA = 0x8010a498;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D4C0(c, mem);
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(unchecked(c.A0 - 25292));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 - 25292), c.A0);
        c.RA = 0x8010a4a8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D4C0(c, mem);
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(unchecked(c.A0 - 25288));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 - 25288), c.A0);
        c.RA = 0x8010a4b8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D4C0(c, mem);
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(unchecked(c.A0 - 25284));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 - 25284), c.A0);
        c.RA = 0x8010a4c8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D4C0(c, mem);
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(unchecked(c.A0 - 25280));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 - 25280), c.A0);
        c.RA = 0x8010a4d8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D4C0(c, mem);
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(unchecked(c.A0 - 25276));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 - 25276), c.A0);
        c.RA = 0x8010a4e8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D4C0(c, mem);
        // Only the value 1 in S0 runs ExitCriticalSection_nfs4. Zero or any other value skips it
        // and returns with the section still entered.
        c.V0 = 0x00000001;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.S0 == c.V0) {
            c.RA = 0x8010a4fc;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ExitCriticalSection_nfs4(c, mem);
        }
        // S0 is reloaded after the comparison, so the check above sees S0 as it stands after the
        // eight calls.
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        {
            uint t = c.SP;
            c.SP = (c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2519)]
    public static void _clr_card_event(CpuContext c, IMemory m)
    {
        // Slot 2519 is read on each call, so a hook installed or cleared at run time takes effect
        // on the next call.
        System.Action<CpuContext, IMemory> hook = __HookSlots[2519];
        if (hook != null)
        {
            // A registered hook fully replaces the default body and receives the uncast m. The
            // return keeps _clr_card_event_Orig from also running.
            hook(c, m); return;
        }
        _clr_card_event_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _clr_card_event_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // The first word is read before the frame is built. The address is absolute rather than
        // SP-relative, so moving SP afterwards does not change it.
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(unchecked(c.A0 - 25304));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 - 25304), c.A0);
        {
            uint t = c.SP;
            c.SP = (c.SP - 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t);
        }
        // Only RA is saved, at SP+16, because this body never writes S0.
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // Same walk as in _card_stop_Orig, here over 0x80149D28 through 0x80149D44 with
        // func_8010D4D0, and with no critical section around it.
        c.RA = 0x8010a524;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D4D0(c, mem);
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(unchecked(c.A0 - 25300));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 - 25300), c.A0);
        c.RA = 0x8010a534;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D4D0(c, mem);
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(unchecked(c.A0 - 25296));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 - 25296), c.A0);
        c.RA = 0x8010a544;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D4D0(c, mem);
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(unchecked(c.A0 - 25292));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 - 25292), c.A0);
        c.RA = 0x8010a554;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D4D0(c, mem);
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(unchecked(c.A0 - 25288));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 - 25288), c.A0);
        c.RA = 0x8010a564;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D4D0(c, mem);
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(unchecked(c.A0 - 25284));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 - 25284), c.A0);
        c.RA = 0x8010a574;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D4D0(c, mem);
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(unchecked(c.A0 - 25280));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 - 25280), c.A0);
        c.RA = 0x8010a584;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D4D0(c, mem);
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(unchecked(c.A0 - 25276));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 - 25276), c.A0);
        c.RA = 0x8010a594;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D4D0(c, mem);
        c.At = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Starts a chain of four words: zero goes to 0x80149D54, and each following word
        // (0x80149D50, 0x80149D4C, 0x80149D48) is set to the value read back from the one before
        // it.
        mem.WriteU32(unchecked(c.At - 25260), 0x00000000);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.At - 25260), 0x00000000);
        c.V0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // V0 is read back from memory instead of reusing the constant. With plain memory all four
        // words of the chain end at zero.
        c.V0 = mem.ReadU32(unchecked(c.V0 - 25260));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 - 25260), c.V0);
        c.At = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(unchecked(c.At - 25264), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.At - 25264), c.V0);
        c.V0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(unchecked(c.V0 - 25264));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 - 25264), c.V0);
        c.At = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(unchecked(c.At - 25268), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.At - 25268), c.V0);
        c.V0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(unchecked(c.V0 - 25268));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 - 25268), c.V0);
        c.At = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(unchecked(c.At - 25272), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.At - 25272), c.V0);
        c.At = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // A second chain of the same kind runs over 0x80149D64, 0x80149D60, 0x80149D5C and
        // 0x80149D58.
        mem.WriteU32(unchecked(c.At - 25244), 0x00000000);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.At - 25244), 0x00000000);
        c.V0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(unchecked(c.V0 - 25244));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 - 25244), c.V0);
        c.At = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(unchecked(c.At - 25248), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.At - 25248), c.V0);
        c.V0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(unchecked(c.V0 - 25248));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 - 25248), c.V0);
        c.At = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(unchecked(c.At - 25252), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.At - 25252), c.V0);
        c.V0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(unchecked(c.V0 - 25252));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 - 25252), c.V0);
        c.At = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(unchecked(c.At - 25256), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.At - 25256), c.V0);
        // Restores RA from SP+16 and releases the 24-byte frame, returning SP to its value at
        // entry.
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        {
            uint t = c.SP;
            c.SP = (c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2520)]
    public static void _get_card_event(CpuContext c, IMemory m)
    {
        // Same dispatch as _clr_card_event, using slot 2520: a registered hook replaces the body
        // entirely, and otherwise _get_card_event_Orig runs.
        System.Action<CpuContext, IMemory> hook = __HookSlots[2520];
        if (hook != null)
        {
            hook(c, m); return;
        }
        _get_card_event_Orig(c, m);
    }
}
