/*
 * Stops a CD read and starts it again, or handles an error status. The routine clears the CD sync,
 * ready and data callbacks, then tests bit 0x10 of the value returned by func_800F80DC. If that
 * bit is set, it issues CdControlF with command 1, stores a VSync count and marks the result word
 * -1. Otherwise it may send commands 9 and 2 (only when the argument in A0 is non-zero), flushes,
 * and may send command 0xE. If none of those fail, it reinstalls the callbacks, issues CdControlF
 * with command 6 and records state. State lives in a block at 0x8013D580, and V0 returns that
 * block's word at +0x14. The hook wrappers below call a registered replacement if there is one,
 * and otherwise the _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Sdk;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _read_issue_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless the memory passed in is a PSMemory.
        PSMemory mem = (PSMemory)m;
        // t holds a register's value from before an update, so the Pgxp tracker can get both the
        // old and the new value.
        uint t;
        t = c.SP;
        // Opens a 0x28-byte frame. The saved registers go at 0x18 through 0x24, and 0x10 is a
        // one-byte parameter buffer used later.
        c.SP = c.SP - 0x28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFD8), c.SP, t);
        mem.WriteU32(c.SP + 0x20, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x20, c.S2);
        // The caller's A0 is kept in S2 because A0 is reused for call arguments. S2 then decides
        // whether commands 9 and 2 are sent and forces command 0xE.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        mem.WriteU32(c.SP + 0x24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x24, c.RA);
        mem.WriteU32(c.SP + 0x1C, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x1C, c.S1);
        mem.WriteU32(c.SP + 0x18, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
        // Before each call, RA is loaded with a fixed return address so the callee sees the same
        // link value.
        c.RA = 0x801095C0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Passing 0 removes the sync callback, and the next call removes the ready callback,
        // before any command is issued.
        CdSyncCallback(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x801095C8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdReadyCallback(c, m);
        // 0x80140000 + 0xFFFFD5C4 wraps to 0x8013D5C4. Bit 0 of the flag word there decides
        // whether the data callback is touched.
        c.V0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0xFFFFD5C4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFD5C4, c.V0);
        t = c.V0;
        c.V0 = c.V0 & 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x1, c.V0, t);
        if (c.V0 != 0) {
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x801095E8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CdDataCallback(c, m);
        }
        c.RA = 0x801095F0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Bit 0x10 of the returned value picks the error path. For example, a return of 0x12 takes
        // it and 0x02 does not.
        func_800F80DC(c, m);
        t = c.V0;
        c.V0 = c.V0 & 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x10, c.V0, t);
        if (c.V0 != 0) {
            c.A0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x80109604;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Only the low six bits of the VSync result are tested. puts runs only when they are
            // zero, such as for a count of 128 (128 & 0x3F = 0) but not for 129.
            VSync_nfs4(c, m);
            t = c.V0;
            c.V0 = c.V0 & 0x3F;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x3F, c.V0, t);
            if (c.V0 != 0) {
                c.A0 = 0x00000001;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            } else {
                c.A0 = 0x00000001;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                t = c.A0;
                c.A0 = c.A0 - 0x7F80;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-32640), c.A0, t);
                c.RA = 0x8010961C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                puts(c, m);
                // A0 is set to 1 again after puts because the call may change it. Both branches
                // reach CdControlF with A0 = 1 and A1 = 0.
                c.A0 = 0x00000001;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = 0x80109628;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CdControlF(c, m);
            c.A0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x80109630;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VSync_nfs4(c, m);
            // 0x80140000 - 0x2A80 = 0x8013D580 is the base of the shared state block used by both
            // paths.
            c.V1 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            t = c.V1;
            c.V1 = c.V1 - 0x2A80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-10880), c.V1, t);
            // On the error path the VSync result goes into +0x1C and +0x14 is set to -1. The
            // read-back makes -1 the value returned in V0.
            mem.WriteU32(c.V1 + 0x1C, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x1C, c.V0);
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.V1 + 0x14, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x14, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x14, c.V0);
        } else {
            // issued becomes false when any CdControl call returns 0. That sends control to the
            // failure block, which stores -1.
            bool issued = true;
            // The pair of commands runs only when the caller's argument is non-zero. Command 2's
            // parameter is the V0 value returned by func_800F80FC.
            if (c.S2 != 0) {
                c.A0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                t = c.A0;
                c.A0 = c.A0 - 0x7F68;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-32616), c.A0, t);
                c.RA = 0x80109664;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                puts(c, m);
                c.A0 = 0x00000009;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = 0x80109674;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CdControl(c, m);
                c.RA = 0x8010967C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800F80FC(c, m);
                c.A0 = 0x00000002;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = 0x8010968C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CdControl(c, m);
                // A zero return from command 2 skips the flush and command 0xE and goes straight
                // to the failure block.
                if (c.V0 == 0) issued = false;
            }
            if (issued) {
                c.RA = 0x8010969C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CdFlush(c, m);
                // S1 = 0x8013D58C is the state block's +0xC word.
                c.S1 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                t = c.S1;
                c.S1 = c.S1 - 0x2A74;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(-10868), c.S1, t);
                c.S0 = mem.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1, c.S0);
                // Only the low byte of that word is written to SP+0x10. That byte is the buffer
                // passed as A1 to command 0xE.
                mem.WriteU8(c.SP + 0x10, (byte)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x10, c.S0);
                t = c.S0;
                // S0 keeps the same byte, masked to 0..255, to compare against func_800F80EC's
                // result.
                c.S0 = c.S0 & 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, (ushort)0xFF, c.S0, t);
                c.RA = 0x801096B8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800F80EC(c, m);
                bool seek;
                // Command 0xE is sent when the byte differs from func_800F80EC's result, or when
                // the caller's argument is non-zero. If neither holds, no command is sent and
                // issued stays true.
                if (c.S0 != c.V0) {
                    c.A0 = 0x0000000E;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    seek = true;
                } else {
                    c.A0 = 0x0000000E;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    seek = c.S2 != 0;
                }
                if (seek) {
                    t = c.SP;
                    c.A1 = c.SP + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)(16), c.A1, t);
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.RA = 0x801096D4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CdControl(c, m);
                    // A zero return here marks failure. Any other value continues to the restart.
                    issued = c.V0 != 0;
                }
            }
            if (!issued) {
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                t = c.V0;
                c.V0 = c.V0 - 0x2A80;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-10880), c.V0, t);
                c.V1 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // On failure, +0x14 becomes 0xFFFFFFFF and is read back into V0 as the return
                // value.
                mem.WriteU32(c.V0 + 0x14, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x14, c.V1);
                c.V0 = mem.ReadU32(c.V0 + 0x14);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x14, c.V0);
            } else {
                c.RA = 0x80109700;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_800F80FC is called again here, and its V0 value is passed to CdPosToInt.
                // CdPosToInt's V0 is stored at +0x20.
                func_800F80FC(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.RA = 0x80109708;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CdPosToInt(c, m);
                // 0x80110000 - 0x6DA4 = 0x8010925C. This is set after CdPosToInt so it reaches
                // CdReadyCallback as its argument.
                c.A0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                t = c.A0;
                c.A0 = c.A0 - 0x6DA4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-28068), c.A0, t);
                c.S0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                t = c.S0;
                c.S0 = c.S0 - 0x2A80;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-10880), c.S0, t);
                mem.WriteU32(c.S0 + 0x20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x20, c.V0);
                c.RA = 0x80109720;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CdReadyCallback(c, m);
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 0xFFFFD5C4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFD5C4, c.V0);
                t = c.V0;
                c.V0 = c.V0 & 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x1, c.V0, t);
                // When bit 0 of the flag word is set, the data callback is installed with
                // 0x801094D0 (0x80110000 - 0x6B30). A0 is set back to 6 afterwards because that
                // call may change it.
                if (c.V0 == 0) {
                    c.A0 = 0x6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                } else {
                    c.A0 = 0x6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    t = c.A0;
                    c.A0 = c.A0 - 0x6B30;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-27440), c.A0, t);
                    c.RA = 0x80109744;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CdDataCallback(c, m);
                    c.A0 = 0x6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                // Word +4 is copied to +8 before CdControlF(6, 0) is issued.
                c.V0 = mem.ReadU32(c.S0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                mem.WriteU32(c.S0 + 8, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8, c.V0);
                c.RA = 0x80109758;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CdControlF(c, m);
                // Word +0 is saved in +0x14, which becomes the return value. The VSync result from
                // the next call is stored in +0x18.
                c.V0 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                c.A0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                mem.WriteU32(c.S0 + 0x14, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x14, c.V0);
                c.RA = 0x80109768;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                VSync_nfs4(c, m);
                mem.WriteU32(c.S0 + 0x18, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x18, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 0x14);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x14, c.V0);
            }
        }
        // Every path restores RA and S0–S2 and closes the frame. V0 is not touched, so it still
        // holds the value loaded from +0x14.
        c.RA = mem.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x24, c.RA);
        c.S2 = mem.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x20, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x1C, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18, c.S0);
        t = c.SP;
        c.SP = c.SP + 0x28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x28, c.SP, t);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2493)]
    public static void CdRead(CpuContext c, IMemory m) {
        // A non-null entry in slot 2493 fully replaces the call, and CdRead_Orig is skipped.
        var h = __HookSlots[2493];
        if (h != null) { h(c, m); return; }
        CdRead_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdRead_Orig(CpuContext c, IMemory m) {
        // The work is done by LibCd.CdRead, which reads its arguments from the context registers.
        LibCd.CdRead(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2494)]
    public static void CdReadSync(CpuContext c, IMemory m) {
        // Slot 2494 works the same way: a registered hook runs instead of CdReadSync_Orig.
        var h = __HookSlots[2494];
        if (h != null) { h(c, m); return; }
        CdReadSync_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdReadSync_Orig(CpuContext c, IMemory m) {
        LibCd.CdReadSync(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2495)]
    public static void toupper(CpuContext c, IMemory m) {
        // Slot 2495 lets a hook replace toupper_Orig completely.
        var h = __HookSlots[2495];
        if (h != null) { h(c, m); return; }
        toupper_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void toupper_Orig(CpuContext c, IMemory m) {
        // T2 gives the dispatch target 0xA0, and T1 carries 0x25 for the callee to read. A0 is
        // passed through unchanged.
        c.T2 = 0x000000A0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 0x00000025;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2496)]
    public static void CdDiskReady(CpuContext c, IMemory m) {
        // Slot 2496 is checked first. Without a hook, CdDiskReady_Orig runs.
        var h = __HookSlots[2496];
        if (h != null) { h(c, m); return; }
        CdDiskReady_Orig(c, m);
    }
}
