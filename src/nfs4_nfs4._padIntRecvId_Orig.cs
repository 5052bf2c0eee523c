/*
 * Two receive steps each take a structure pointer in A0, call _padSioRW2 with it and a selector in
 * A1, and turn that call's result into a status in V0. Each _Orig body saves S0 and RA in a
 * 24-byte stack frame, keeps the pointer in S0 across calls, and restores S0, RA and SP before it
 * returns. Both steps read the byte at offset 54 of the structure to pick what goes in A1. When
 * Pgxp.CpuTracking is set, each register or memory step is also reported to PgxpCpu, using the
 * MIPS register numbers (2 is V0, 3 is V1, 4 is A0, 5 is A1, 16 is S0, 29 is SP, 31 is RA). The
 * hook wrappers run a hook from __HookSlots in place of the _Orig body when one is installed.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

#pragma warning disable CS8981
public static partial class nfs4_nfs4 {
    /// <summary>
    /// Returns the negative result of _padSioRW2 as is, 0 when its high nibble is nonzero, and the
    /// unsigned value 4294967287 (-9 as a signed word) otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padIntRecvId_Orig(CpuContext c, IMemory m) {
        // The cast throws if m is not a PSMemory; b supplies the ReadU32, ReadU8 and WriteU32
        // calls used below.
        var b = (PSMemory)m;
            // V0 first holds the base constant and is then replaced by the word at base-10752,
            // which decides whether the two indirect calls run.
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Lui(2, c.V0); }
            c.V0 = b.ReadU32(c.V0 - 10752);
            if (Pgxp.CpuTracking)
            { PgxpCpu.Lw(2, c.V0 - 10752, c.V0); }
            var var_sp = c.SP;
            // Frame layout: S0 is saved at SP+16 and RA at SP+20, matching the restores and the
            // +24 at the end.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Addi(29, 29, -24, c.SP, var_sp); }
            var var_s0 = c.S0;
            b.WriteU32(c.SP + 16, var_s0);
            if (Pgxp.CpuTracking)
            { PgxpCpu.Sw(16, c.SP + 16, var_s0); }
            // S0 keeps the structure pointer because A0 is rewritten for every call below.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Move(16, 4, c.S0); }
            // RA is saved on both paths; only a nonzero word at base-10752 leads to the two
            // indirect calls.
            if (c.V0 == 0) {
                var var_ra = c.RA;
                b.WriteU32(c.SP + 20, var_ra);
                if (Pgxp.CpuTracking)
                { PgxpCpu.Sw(31, c.SP + 20, var_ra); }
            } else {
                var var_ra = c.RA;
                b.WriteU32(c.SP + 20, var_ra);
                if (Pgxp.CpuTracking)
                { PgxpCpu.Sw(31, c.SP + 20, var_ra); }
                // The first call gets the word at S0+12 plus 480 in A0 and jumps, via
                // Dispatcher.Call, to the address read from base-28800, with RA set to a fixed
                // return address first.
                c.A0 = b.ReadU32(c.S0 + 12);
                if (Pgxp.CpuTracking)
                { PgxpCpu.Lw(4, c.S0 + 12, c.A0); }
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking)
                { PgxpCpu.Lui(2, c.V0); }
                c.V0 = b.ReadU32(c.V0 - 28800);
                if (Pgxp.CpuTracking)
                { PgxpCpu.Lw(2, c.V0 - 28800, c.V0); }
                var var_a0_first = c.A0;
                c.A0 = c.A0 + 480;
                if (Pgxp.CpuTracking)
                { PgxpCpu.Addi(4, 4, 480, c.A0, var_a0_first); }
                c.RA = 2148585048;
                Dispatcher.Call(c, m, c.V0);
                // The word at S0+12 and the target address are loaded again because the first call
                // may change A0 and V0; the second call passes that word plus 720.
                c.A0 = b.ReadU32(c.S0 + 12);
                if (Pgxp.CpuTracking)
                { PgxpCpu.Lw(4, c.S0 + 12, c.A0); }
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking)
                { PgxpCpu.Lui(2, c.V0); }
                c.V0 = b.ReadU32(c.V0 - 28800);
                if (Pgxp.CpuTracking)
                { PgxpCpu.Lw(2, c.V0 - 28800, c.V0); }
                var var_a0_second = c.A0;
                c.A0 = c.A0 + 720;
                if (Pgxp.CpuTracking)
                { PgxpCpu.Addi(4, 4, 720, c.A0, var_a0_second); }
                c.RA = 2148585072;
                Dispatcher.Call(c, m, c.V0);
            }
            // A nonzero byte at S0+54 gives A1 = 0; a zero byte gives A1 = the word at base-28748,
            // and the A1 = 0 before that load is overwritten.
            c.V0 = b.ReadU8(c.S0 + 54);
            if (Pgxp.CpuTracking)
            { PgxpCpu.Invalidate(2); }
            if (c.V0 != 0) {
                c.A1 = 0;
                if (Pgxp.CpuTracking)
                { PgxpCpu.Move(5, 0, c.A1); }
            } else {
                c.A1 = 0;
                if (Pgxp.CpuTracking)
                { PgxpCpu.Move(5, 0, c.A1); }
                c.A1 = 2148794368;
                if (Pgxp.CpuTracking)
                { PgxpCpu.Lui(5, c.A1); }
                c.A1 = b.ReadU32(c.A1 - 28748);
                if (Pgxp.CpuTracking)
                { PgxpCpu.Lw(5, c.A1 - 28748, c.A1); }
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2148585104;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Const(31, c.RA); }
            _padSioRW2(c, m);
            // V1 keeps the result, and on a negative result V0 still holds it, so the method
            // returns it unchanged.
            c.V1 = c.V0;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Move(3, 2, c.V1); }
            if ((int)c.V1 >= 0) {
                var var_v1 = c.V1;
                c.V0 = c.V1 & 240;
                if (Pgxp.CpuTracking)
                { PgxpCpu.Andi(2, 3, 240, c.V0, var_v1); }
                // Example: a result of 0x43 has high nibble 4, so (3 & 15) << 1 = 6 is stored at
                // base-10760 and V0 becomes 0.
                if (c.V0 != 0) {
                    var var_v1_lo = c.V1;
                    c.V0 = c.V1 & 15;
                    if (Pgxp.CpuTracking)
                    { PgxpCpu.Andi(2, 3, 15, c.V0, var_v1_lo); }
                    var var_v0 = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking)
                    { PgxpCpu.Sll(2, 2, 1, c.V0, var_v0); }
                    c.At = 2148794368;
                    if (Pgxp.CpuTracking)
                    { PgxpCpu.Lui(1, c.At); }
                    b.WriteU32(c.At - 10760, c.V0);
                    if (Pgxp.CpuTracking)
                    { PgxpCpu.Sw(2, c.At - 10760, c.V0); }
                    // When the shifted low nibble is 0, as for 0x40, 32 is written to base-10760
                    // in its place and the return value is still 0.
                    if (c.V0 != 0) {
                        c.V0 = 0;
                        if (Pgxp.CpuTracking)
                        { PgxpCpu.Move(2, 0, c.V0); }
                    } else {
                        c.V0 = 0;
                        if (Pgxp.CpuTracking)
                        { PgxpCpu.Move(2, 0, c.V0); }
                        c.V0 = 32;
                        if (Pgxp.CpuTracking)
                        { PgxpCpu.Const(2, c.V0); }
                        c.At = 2148794368;
                        if (Pgxp.CpuTracking)
                        { PgxpCpu.Lui(1, c.At); }
                        b.WriteU32(c.At - 10760, c.V0);
                        if (Pgxp.CpuTracking)
                        { PgxpCpu.Sw(2, c.At - 10760, c.V0); }
                        c.V0 = 0;
                        if (Pgxp.CpuTracking)
                        { PgxpCpu.Move(2, 0, c.V0); }
                    }
                } else {
                    var var_v1_lo = c.V1;
                    c.V0 = c.V1 & 15;
                    if (Pgxp.CpuTracking)
                    { PgxpCpu.Andi(2, 3, 15, c.V0, var_v1_lo); }
                    // Reached when the high nibble is 0, as for 0x05; the masked value in V0 is
                    // discarded.
                    c.V0 = 4294967287;
                    if (Pgxp.CpuTracking)
                    { PgxpCpu.Const(2, c.V0); }
                }
            }
            // Restores RA and S0 from the frame and releases the 24 bytes, leaving the status in
            // V0.
            var var_ret_addr = b.ReadU32(c.SP + 20);
            c.RA = var_ret_addr;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            var var_sp_end = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Addi(29, 29, 24, c.SP, var_sp_end); }
    }

    /// <summary>
    /// Runs the hook in slot 2587 when one is installed and returns without the _Orig body;
    /// otherwise runs _padIntRecvHdr_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2587)]
    public static void _padIntRecvHdr(CpuContext c, IMemory m) {
        var hook = __HookSlots[2587];
        if (hook != null) { hook(c, m); return; }
        _padIntRecvHdr_Orig(c, m);
    }

    /// <summary>
    /// Computes a flag, runs an indirect call on the structure, passes the low byte of that call's
    /// result to _padSioRW2, and maps its result to a status in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padIntRecvHdr_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory)m;
            var var_sp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Addi(29, 29, -24, c.SP, var_sp); }
            var var_s0 = c.S0;
            b.WriteU32(c.SP + 16, var_s0);
            if (Pgxp.CpuTracking)
            { PgxpCpu.Sw(16, c.SP + 16, var_s0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Move(16, 4, c.S0); }
            var var_ra = c.RA;
            b.WriteU32(c.SP + 20, var_ra);
            if (Pgxp.CpuTracking)
            { PgxpCpu.Sw(31, c.SP + 20, var_ra); }
            // The word at S0+60 is used as an address, and the high nibble of the byte it points
            // to is compared with 8.
            c.V0 = b.ReadU32(c.S0 + 60);
            if (Pgxp.CpuTracking)
            { PgxpCpu.Lw(2, c.S0 + 60, c.V0); }
            c.V0 = b.ReadU8(c.V0);
            if (Pgxp.CpuTracking)
            { PgxpCpu.Invalidate(2); }
            c.V1 = 8;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Const(3, c.V1); }
            var var_v0 = c.V0;
            c.V0 = c.V0 >> 4;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Srl(2, 2, 4, c.V0, var_v0); }
            // A1 becomes 1 only when that nibble is 8 and the byte at S0+54 is zero; for example
            // 0x83 with a zero byte gives 1, while 0x73 gives 0.
            if (c.V0 != c.V1) {
                c.A1 = 0;
                if (Pgxp.CpuTracking)
                { PgxpCpu.Move(5, 0, c.A1); }
            } else {
                c.A1 = 0;
                if (Pgxp.CpuTracking)
                { PgxpCpu.Move(5, 0, c.A1); }
                c.V0 = b.ReadU8(c.S0 + 54);
                if (Pgxp.CpuTracking)
                { PgxpCpu.Invalidate(2); }
                var var_v0_flag = c.V0;
                // Unsigned V0 < 1 holds only for V0 == 0, so this sets A1 to 1 exactly when the
                // byte is zero.
                c.A1 = c.V0 < 1 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                { PgxpCpu.Sltiu(5, 2, 1, c.A1, var_v0_flag); }
            }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Lui(2, c.V0); }
            // The target address comes from base-28816; the call receives S0 in A0 and the flag in
            // A1.
            c.V0 = b.ReadU32(c.V0 - 28816);
            if (Pgxp.CpuTracking)
            { PgxpCpu.Lw(2, c.V0 - 28816, c.V0); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2148585264;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Move(4, 16, c.A0); }
            var var_v0_res = c.V0;
            // Only the low 8 bits of the call's V0 go to _padSioRW2 as A1; for example 0x1FF
            // becomes 0xFF.
            c.A1 = c.V0 & 255;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Andi(5, 2, 255, c.A1, var_v0_res); }
            c.RA = 2148585276;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Const(31, c.RA); }
            _padSioRW2(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Move(3, 2, c.V1); }
            // A result of 90 or 0 is returned as is, any other positive result becomes 4294967287
            // (-9 signed), and a negative result is returned unchanged.
            c.V0 = 90;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0) {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking)
                { PgxpCpu.Move(2, 3, c.V0); }
            } else {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking)
                { PgxpCpu.Move(2, 3, c.V0); }
                if (c.V1 != 0) {
                    if ((int)c.V1 >= 0) {
                        c.V0 = 4294967287;
                        if (Pgxp.CpuTracking)
                        { PgxpCpu.Const(2, c.V0); }
                    } else {
                        // On the negative path the -9 constant is overwritten at once by the
                        // result.
                        c.V0 = 4294967287;
                        if (Pgxp.CpuTracking)
                        { PgxpCpu.Const(2, c.V0); }
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking)
                        { PgxpCpu.Move(2, 3, c.V0); }
                    }
                }
            }
            // Restores RA and S0 and frees the frame; V0 holds the mapped status.
            var var_ret_addr = b.ReadU32(c.SP + 20);
            c.RA = var_ret_addr;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            var var_sp_end = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
            { PgxpCpu.Addi(29, 29, 24, c.SP, var_sp_end); }
    }

    /// <summary>
    /// Runs the hook in slot 2588 when one is installed; otherwise falls through to
    /// _padIntRecvData_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2588)]
    public static void _padIntRecvData(CpuContext c, IMemory m) {
        var hook = __HookSlots[2588];
        if (hook != null) { hook(c, m); return; }
        _padIntRecvData_Orig(c, m);
    }
}
