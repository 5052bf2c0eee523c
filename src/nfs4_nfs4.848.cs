/*
 * Recompiled MIPS routines run against an emulated CPU context and memory. Each function moves
 * values through CpuContext registers and keeps saved registers and its return address in a stack
 * frame in PSMemory. When Pgxp.CpuTracking is on, every register step is mirrored to PgxpCpu using
 * MIPS register numbers: 29 SP, 31 RA, 16 to 20 S0 to S4, 4 to 6 A0 to A2, 2 V0. Public entry
 * points check __HookSlots and run a set delegate instead of the _Orig body. loadpackadr forwards
 * to loadpackadrz, which chains func_800E63D4, func_800E4C10, reservememadr, blockmove, unpackz
 * and purgememadr and returns its result in V0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void loadpackadrz_Orig(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here.
        PSMemory aM = (PSMemory) m;
        uint t10 = c.SP;
        // The 40-byte frame keeps S0, S1, S2, S3, S4 and RA at offsets 16 to 36, and it is popped
        // at the end after they are reloaded.
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short) -40), c.SP, t10);
        aM.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        // The incoming A0 and A1 are kept in S3 and S4 because every call reuses the A registers,
        // and both reservememadr calls need them again.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        aM.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        c.S4 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
        aM.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // S0 starts at zero and is the result whenever func_800E63D4 returns zero.
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        aM.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        aM.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        aM.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // Each RA constant is the return address the MIPS call site would store; the actual return
        // happens through the C# call, so the value only serves callees that read RA and the
        // tracking layer.
        c.RA = 0x800E687C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800E63D4(c, m);

        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        // A zero from func_800E63D4 ends early with V0 = 0, and nothing is called after it.
        if (c.S1 == 0) {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        } else {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x800E6890;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800E4C10(c, m);
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            // When func_800E4C10 returns zero, the result is func_800E63D4's nonzero value rather
            // than zero, and neither reservememadr nor purgememadr runs.
            if (c.S2 == 0) {
                c.S0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            } else {
                c.S0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x800E68A4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_800E5EC0 is called twice with S1 in A0; its first result goes to
                // reservememadr as A1 and its second goes to blockmove as A2.
                func_800E5EC0(c, m);
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                uint t12 = c.S4;
                c.A2 = c.S4 | 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 20, unchecked((ushort) 16), c.A2, t12);
                c.RA = 0x800E68B4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // This reservation receives S4 with flag 0x10 set, unlike the later reservation,
                // which passes S4 unchanged.
                reservememadr(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x800E68C0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800E5EC0(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                c.RA = 0x800E68D0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // blockmove receives S1 in A0 and the first reservememadr result in A1, and
                // purgememadr is then called on S1.
                blockmove(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x800E68D8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
                // From here S1 holds the first reservememadr result, which is handed to
                // purgememadr on every path before returning.
                c.S1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.A2 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                c.RA = 0x800E68EC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The second reservememadr uses the original A0, func_800E4C10's result in S2 and
                // the unmodified S4.
                reservememadr(c, m);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                // A zero from the second reservememadr skips unpackz, so the result is zero.
                if (c.S0 == 0) {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                } else {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 0x800E6900;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    unpackz(c, m);
                    // If unpackz returns zero, the second reservation is passed to purgememadr and
                    // the result becomes 0; otherwise the second reservation is the result.
                    if (c.V0 == 0) {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x800E6910;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        purgememadr(c, m);
                        c.S0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    }
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x800E691C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
        }
        // Only the saved registers are reloaded, so V0 keeps the result chosen on each path.
        c.RA = aM.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S4 = aM.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = aM.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = aM.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = aM.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = aM.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint t11 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short) 40), c.SP, t11);
        return;
    }

    /// <summary>Override this to apply custom behavior.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1741)]
    public static void loadpackadr(CpuContext c, IMemory m) {
        // A delegate set in slot 1741 replaces loadpackadr_Orig entirely; otherwise the original
        // body runs.
        Action<CpuContext, IMemory> d = __HookSlots[1741];
        if (d != null) { d(c, m); return; }
        loadpackadr_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void loadpackadr_Orig(CpuContext c, IMemory m) {
        // Only RA is saved, in a 24-byte frame, because the call to loadpackadrz overwrites it; A0
        // and A1 pass through untouched, and V0 is left as loadpackadrz set it.
        PSMemory aM = (PSMemory) m;
        uint t10 = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short) -24), c.SP, t10);
        aM.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        c.RA = 0x800E6958;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        loadpackadrz(c, m);
        c.RA = aM.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint t11 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short) 24), c.SP, t11);
        return;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1742)]
    public static void func_800E6968(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> d = __HookSlots[1742];
        if (d != null) { d(c, m); return; }
        func_800E6968_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800E6968_Orig(CpuContext c, IMemory m) {
        // The dispatch targets address 160 with T1 set to 23 just before it, and RA is not
        // changed, so the target sees this function's caller's RA and leaves its V0 for that
        // caller.
        c.T2 = 160u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 23u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    /// <summary>Override this to apply custom behavior.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1743)]
    public static void qsort(CpuContext c, IMemory m) {
        // Slot 1743 follows the same pattern: a set delegate runs instead of qsort_Orig and
        // returns at once.
        Action<CpuContext, IMemory> d = __HookSlots[1743];
        if (d != null) { d(c, m); return; }
        qsort_Orig(c, m);
    }

}
}
