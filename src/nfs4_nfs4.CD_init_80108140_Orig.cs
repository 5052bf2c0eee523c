/*
 * Initializes CD handling and leaves the outcome in V0. CD_init_80108140_Orig reserves a 24-byte
 * stack frame, prints through puts and calls func_801053A8. It then zeroes state near 0x80140000,
 * installs reset and interrupt callbacks, and drains pending status bits through pointer-held byte
 * locations. Next it issues CD_cw commands 1, 10 and 12 and a CD_sync, leaving V0 = 0 only when
 * each step succeeds and CD_sync returns 2, and 0xFFFFFFFF otherwise. Every register or memory
 * effect is mirrored into the PGXP tracker when Pgxp.CpuTracking is on. Each hooked wrapper runs a
 * non-null delegate from its __HookSlots entry in place of its _Orig body, and otherwise falls
 * through to that body.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;

public static partial class nfs4_nfs4 {
#pragma warning disable CS9266

    /// <summary>
    /// Register-level routine: arguments and results travel in CpuContext registers and memory goes
    /// through PSMemory. Each global is addressed as the base 2148794368 (0x80140000) minus a small
    /// offset, and callers read the outcome from V0.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CD_init_80108140_Orig(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory makes it throw
        // InvalidCastException.
        var ram = (PSMemory)m;
        uint t;
        // old_sp keeps the pre-adjust value so the PGXP tracker can record the stack add with both
        // its source and its result.
        uint old_sp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, old_sp);
        c.A0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        t = c.A0;
        // The argument address is built as an upper half plus a negative offset: 2147876864 -
        // 32712 = 2147844152, passed to puts in A0.
        c.A0 = c.A0 - 32712;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-32712)), c.A0, t);
        // RA is saved in the frame because every following call overwrites it; it is reloaded at
        // the end, before the frame is popped.
        ram.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // Before each call, RA gets the return address the jump-and-link would have set, so
        // callees that save or compare RA see the expected value.
        c.RA = 2148567812;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        puts(c, m);
        c.A0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        t = c.A0;
        c.A0 = c.A0 - 32700;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-32700)), c.A0, t);
        // func_801053A8 receives two addresses: A0 from the same upper half as the puts argument,
        // and A1 = 0x80140000 - 10984.
        c.A1 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        t = c.A1;
        c.A1 = c.A1 - 10984;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-10984)), c.A1, t);
        c.RA = 2148567832;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801053A8(c, m);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Two bytes and four words in the 0x80140000 area are cleared before the callbacks are
        // installed. The word at -11708 cleared here is later tested against bit 16, so a set bit
        // there must have been written by code that ran in between.
        ram.WriteU8(c.At - 11691, (byte)(0U));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 11691, 0u);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ram.WriteU8(c.At - 11692, (byte)(0U));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 11692, 0u);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ram.WriteU32(c.At - 11716, (uint)(0U));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 11716, 0u);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ram.WriteU32(c.At - 11720, (uint)(0U));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 11720, 0u);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ram.WriteU32(c.At - 11704, (uint)(0U));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 11704, 0u);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ram.WriteU32(c.At - 11708, (uint)(0U));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 11708, 0u);
        c.RA = 2148567884;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ResetCallback_nfs4(c, m);
        // InterruptCallback_nfs4 gets 2 in A0 and the address 2148597760 - 28628 = 2148569132 in
        // A1.
        c.A1 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        t = c.A1;
        c.A1 = c.A1 - 28628;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-28628)), c.A1, t);
        c.A0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2148567900;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        InterruptCallback_nfs4(c, m);
        c.V1 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The words at -11012, -11000 and -11004 hold pointers. The code loads each pointer and
        // then reads or writes the byte it points at, so the bytes touched depend on the pointer
        // values stored there.
        c.V1 = ram.ReadU32(c.V1 - 11012);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 11012, c.V1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU8(c.V1, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ram.ReadU32(c.V0 - 11000);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11000, c.V0);
        c.V0 = ram.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        t = c.V0;
        // Only the low three bits of the byte read through the -11000 pointer count. For example,
        // 0x1F & 7 = 7 enters the loop, while 0x18 & 7 = 0 skips it.
        c.V0 = c.V0 & 7U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(7)), c.V0, t);
        if (c.V0 == 0U) {
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        } else {
            // A0 is 1 on both paths; inside the loop it is the byte written through the -11012
            // pointer on each pass.
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V1 = 7;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // Each pass polls interrupts, writes 1 through the -11012 pointer and 7 through the
            // -11000 and -11004 pointers, then rereads. The loop has no count limit, so it ends
            // only once the low three bits read zero.
            do {
                Interrupts.Poll(c, m);
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ram.ReadU32(c.V0 - 11012);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11012, c.V0);
                ram.WriteU8(c.V0, (byte)(c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.A0);
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ram.ReadU32(c.V0 - 11000);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11000, c.V0);
                ram.WriteU8(c.V0, (byte)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ram.ReadU32(c.V0 - 11004);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11004, c.V0);
                ram.WriteU8(c.V0, (byte)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ram.ReadU32(c.V0 - 11000);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11000, c.V0);
                c.V0 = ram.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                t = c.V0;
                c.V0 = c.V0 & 7U;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(7)), c.V0, t);
            } while (c.V0 != 0U);
        }
        c.A0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.V1 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        t = c.V1;
        // V1 points at three bytes at 0x80140000 - 10988. Offset 2 gets 0, offset 1 copies the
        // byte just written at offset 2 (so also 0), and offset 0 gets 2.
        c.V1 = c.V1 - 10988;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-10988)), c.V1, t);
        ram.WriteU8(c.V1 + 2, (byte)(0U));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 2, 0u);
        c.V0 = ram.ReadU8(c.V1 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        ram.WriteU8(c.V1 + 1, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1, c.V0);
        c.A3 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A3 = ram.ReadU32(c.A3 - 11012);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 - 11012, c.A3);
        c.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU8(c.V1, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        // After the drain, zero is written through the -11012 and -11000 pointers and the word
        // 4901 through the -10996 pointer, all before the first command.
        ram.WriteU8(c.A3, (byte)(0U));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3, 0u);
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ram.ReadU32(c.V0 - 11000);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11000, c.V0);
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        ram.WriteU8(c.V0, (byte)(0U));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
        c.V1 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ram.ReadU32(c.V1 - 10996);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 10996, c.V1);
        c.V0 = 4901;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU32(c.V1, (uint)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        c.RA = 2148568120;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // This first CD_cw call has A0 = 1 and A1, A2, A3 all 0; A2 and A3 were zeroed above,
        // interleaved with the stores.
        CD_cw(c, m);
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ram.ReadU32(c.V0 - 11708);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11708, c.V0);
        t = c.V0;
        // This tests bit 16. For example, 0x12 & 16 = 0x10 triggers a second CD_cw(1, 0, 0, 0),
        // while 0x02 gives 0 and skips it.
        c.V0 = c.V0 & 16U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(16)), c.V0, t);
        if (c.V0 == 0U) {
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        } else {
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2148568160;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CD_cw(c, m);
        }
        c.A0 = 10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 2148568180;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // CD_cw(10, 0, 0, 0) is issued on both paths. A nonzero V0 from it ends the method with V0
        // = 0xFFFFFFFF.
        CD_cw(c, m);
        if (c.V0 != 0U) {
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = 12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2148568208;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // CD_cw(12, 0, 0, 0) is sent only after command 10 returned 0. A nonzero result again
            // yields 0xFFFFFFFF, with A0 left at 0.
            CD_cw(c, m);
            if (c.V0 != 0U) {
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.RA = 2148568224;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The CD_sync(0, 0) result is compared with 2. A result of 2 gives V0 = 0; any
                // other value, such as 5, gives 0xFFFFFFFF.
                CD_sync(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.V1 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                if (c.A0 != c.V1) {
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The all-ones value stored just above is overwritten, so this path alone ends
                    // with V0 = 0.
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
            }
        }
        // RA and SP are restored from the frame so the caller sees them as they were on entry; V0
        // keeps the result.
        c.RA = ram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        t = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, t);
    }

    /// <summary>
    /// Slot 2479 wrapper: a non-null delegate replaces the whole call and returns, and with none
    /// installed the _Orig body runs.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2479)]
    public static void CD_datasync(CpuContext c, IMemory m) {
        var __stub = __HookSlots[2479];
        if (__stub != null) { __stub(c, m); return; }
        CD_datasync_Orig(c, m);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CD_datasync_Orig(CpuContext c, IMemory m) {
        // Hands the register context straight to LibCd.CdDataSync, so arguments and result stay in
        // CpuContext registers.
        LibCd.CdDataSync(c, m);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2480)]
    public static void CD_getsector(CpuContext c, IMemory m) {
        var __stub = __HookSlots[2480];
        if (__stub != null) { __stub(c, m); return; }
        CD_getsector_Orig(c, m);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CD_getsector_Orig(CpuContext c, IMemory m) {
        // CD_getsector_Orig and CD_getsector2_Orig both forward to the same LibCd.CdGetSector;
        // they differ only in their hook slots, 2480 and 2481.
        LibCd.CdGetSector(c, m);
    }

    /// <summary>
    /// The separate slot 2481 lets CD_getsector2 be replaced without affecting CD_getsector.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2481)]
    public static void CD_getsector2(CpuContext c, IMemory m) {
        var __stub = __HookSlots[2481];
        if (__stub != null) { __stub(c, m); return; }
        CD_getsector2_Orig(c, m);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CD_getsector2_Orig(CpuContext c, IMemory m) {
        LibCd.CdGetSector(c, m);
    }

    /// <summary>
    /// Slot 2482 follows the same replace-or-fall-through pattern for func_80109020.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2482)]
    public static void func_80109020(CpuContext c, IMemory m) {
        var __stub = __HookSlots[2482];
        if (__stub != null) { __stub(c, m); return; }
        func_80109020_Orig(c, m);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80109020_Orig(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Stores the full 32-bit A0 into the global word at 0x80140000 - 11040 and leaves V0
        // untouched.
        ram.WriteU32(c.At - 11040, (uint)(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 11040, c.A0);
    }

    /// <summary>
    /// Slot 2483 wrapper for _cd_intr_dispatch: with no delegate installed, the call goes to
    /// _cd_intr_dispatch_Orig.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2483)]
    public static void _cd_intr_dispatch(CpuContext c, IMemory m) {
        var __stub = __HookSlots[2483];
        if (__stub != null) { __stub(c, m); return; }
        _cd_intr_dispatch_Orig(c, m);
    }

}
