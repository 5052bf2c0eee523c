/*
 * Zeroes a set of fields in the record whose address arrives in A0, then passes that same A0 to
 * Physics_ResetCar__FP8Car_tObj, all on an emulated CPU context and memory. Each public entry
 * point first checks its numbered hook slot, and a registered hook replaces the default body
 * entirely. The body builds a 24-byte stack frame holding RA, so the return register survives the
 * nested call. Whenever Pgxp.CpuTracking is on, each register or memory change is mirrored to
 * PgxpCpu right after it happens.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(677)]
    public static void Cars_ResetVariablesAfterACollision__FP8Car_tObj(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // Slot 677 is read on every call; a non-null delegate runs instead of the _Orig body and
        // nothing else follows.
        var slot = __HookSlots[677];
        if (slot != null) { slot(c, m); return; }
        Cars_ResetVariablesAfterACollision__FP8Car_tObj_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Cars_ResetVariablesAfterACollision__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
        // The cast requires the passed memory to be a PSMemory; any other IMemory implementation
        // throws InvalidCastException here.
        var f = (PSMemory)(object)m;
        uint __saved_sp = c.SP;
        // RA is kept at SP+16 inside this 24-byte frame and is read back from there before SP is
        // restored.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __saved_sp); // DAMP addi SP SP -24
        f.WriteU32((c.SP + 16u), c.RA); // DAMP sw RA 16(SP), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // A0 is never written in this method, so every store below and the callee all work from
        // the same base address.
        f.WriteU32((c.A0 + 276u), 0u); // DAMP sw 0 276(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 276u, 0u);
        f.WriteU32((c.A0 + 280u), 0u); // DAMP sw 0 280(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 280u, 0u);
        f.WriteU32((c.A0 + 284u), 0u); // DAMP sw 0 284(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 284u, 0u);
        f.WriteU32((c.A0 + 1060u), 0u); // DAMP sw 0 1060(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 1060u, 0u);
        f.WriteU32((c.A0 + 1064u), 0u); // DAMP sw 0 1064(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 1064u, 0u);
        f.WriteU32((c.A0 + 1068u), 0u); // DAMP sw 0 1068(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 1068u, 0u);
        f.WriteU32((c.A0 + 1036u), 0u); // DAMP sw 0 1036(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 1036u, 0u);
        f.WriteU32((c.A0 + 1040u), 0u); // DAMP sw 0 1040(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 1040u, 0u);
        f.WriteU32((c.A0 + 1044u), 0u); // DAMP sw 0 1044(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 1044u, 0u);
        // Offset 380 is cleared as a 16-bit halfword, unlike the 32-bit words around it.
        f.WriteU16((c.A0 + 380u), (ushort)0); // DAMP sh 0 380(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 380u, 0u);
        f.WriteU32((c.A0 + 396u), 0u); // DAMP sw 0 396(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 396u, 0u);
        f.WriteU32((c.A0 + 428u), 0u); // DAMP sw 0 428(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 428u, 0u);
        f.WriteU32((c.A0 + 400u), 0u); // DAMP sw 0 400(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 400u, 0u);
        f.WriteU32((c.A0 + 404u), 0u); // DAMP sw 0 404(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 404u, 0u);
        f.WriteU32((c.A0 + 412u), 0u); // DAMP sw 0 412(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 412u, 0u);
        f.WriteU32((c.A0 + 388u), 0u); // DAMP sw 0 388(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 388u, 0u);
        f.WriteU32((c.A0 + 192u), 0u); // DAMP sw 0 192(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 192u, 0u);
        f.WriteU32((c.A0 + 1932u), 0u); // DAMP sw 0 1932(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 1932u, 0u);
        f.WriteU32((c.A0 + 372u), 0u); // DAMP sw 0 372(A0), 
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 372u, 0u);
        // RA is set to a fixed constant just before the call, serving as the callee's return
        // target.
        c.RA = (uint)2148036728u; // DAMP lui+addiu RA, 
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Physics_ResetCar__FP8Car_tObj(c, m); // DAMP jal 
        // Reloading RA from the stack undoes whatever the callee left in it, so the caller's
        // return register is intact on exit.
        c.RA = f.ReadU32(c.SP + 16u); // DAMP lw RA 16(SP), 
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint __saved_sp2 = c.SP;
        // Adding 24 matches the earlier subtraction, leaving SP exactly as it was on entry.
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __saved_sp2); // DAMP addi SP SP 24
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(678)]
    public static void Cars_ResetCollidedCars__FP8Car_tObjii(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var slot = __HookSlots[678];
        // Same dispatch as the method above, using slot 678.
        if (slot != null) { slot(c, m); return; }
        Cars_ResetCollidedCars__FP8Car_tObjii_Orig(c, m);
    }
}
