/*
 * Runs a routine over an emulated register file (CpuContext) and memory (PSMemory). _SpuInit_Orig
 * saves S0 and RA in a 24-byte stack frame, calls ResetCallback_main and _spu_init, and may fill
 * 24 halfwords with 49152. It then runs SpuStart, clears words at fixed offsets from one base
 * address and calls _spu_FsetRXX. SpuStart_Orig checks a flag word and runs its setup only while
 * that flag is zero. Each public entry first checks a numbered __HookSlots entry, and a non-null
 * delegate there replaces the whole _Orig body; every register or memory change is echoed to
 * PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Dispatch.Dispatcher;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class nfs4_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _SpuInit_Orig(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
            // here.
            var psm = (PSMemory)m;
    // __t keeps a register's value from before an update so the tracker calls receive both the old
    // and the new value.
    uint __t;
    __t = c.SP;
    c.SP = c.SP-24;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,-24, c.SP, __t); }
    // S0 and RA go to SP+16 and SP+20 and are reloaded at the end, so the caller gets them back
    // unchanged after the nested calls.
    psm.WriteU32(c.SP+16, c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16,c.SP+16, c.S0); }
    psm.WriteU32(c.SP+20, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31,c.SP+20, c.RA); }
    // The argument in A0 is kept in S0 because the calls below may overwrite A0; it is passed
    // again to _spu_init and then tested to choose the branch.
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(16,4, c.S0); }
    // RA gets a fixed value before every call, so any callee that saves or reads RA sees the same
    // value on each run.
    c.RA = 2149402100u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    ResetCallback_main(c, m);
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4,16, c.A0); }
    c.RA = 2149402108u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    _spu_init(c, m);
    // A nonzero argument skips the fill loop; both paths leave A0 = 49152.
    if (c.S0 != 0) {
        __t=0;
        c.A0 = 49152u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(4,0,49152, c.A0, __t); }
    } else {
        __t=0;
        c.A0 = 49152u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(4,0,49152, c.A0, __t); }
        // V1 counts down from 23 while V0 starts at base+27474, where base is 2149384192, and
        // steps down by 2.
        c.V1 = 23u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        c.V0 = 2149384192u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        __t=c.V0;
        c.V0 = c.V0+27474;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,27474, c.V0, __t); }
        // Each pass writes the low 16 bits of A0 (49152) at V0, decrements V1 and stops once V1
        // goes negative. Passes run for V1 = 23 down to 0, so 24 halfwords are written, from
        // base+27474 down to base+27428, with Interrupts.Poll called on every pass.
        while (true) {
            Interrupts.Poll(c, m);
            psm.WriteU16(c.V0, (ushort)c.A0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(4,c.V0, c.A0); }
            __t = c.V1;
            c.V1 = c.V1-1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,3,-1, c.V1, __t); }
            if ((int)(c.V1) < 0) {
                break;
            }
            __t = c.V0;
            c.V0 = c.V0-2;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,-2, c.V0, __t); }
        }
        __t = c.V0;
        c.V0 = c.V0-2;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,-2, c.V0, __t); }
    }
    c.RA = 2149402152u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    // SpuStart runs after the fill, or straight after _spu_init when the fill was skipped.
    SpuStart(c, m);
    c.A0 = 209u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
    c.V0 = 2149384192u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    __t=c.V0;
    c.V0 = c.V0+27404;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,27404, c.V0, __t); }
    // A1 reads the word at base+27608 before the clears; that value is copied to base+27396 and
    // passed on to _spu_FsetRXX.
    c.A1 = 2149384192u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
    c.A1 = psm.ReadU32(c.A1+27608);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,c.A1+27608, c.A1); }
    c.At = 2149384192u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    psm.WriteU32(c.At+27388, 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.At+27388, 0); }
    c.At = 2149384192u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    psm.WriteU32(c.At+27392, 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.At+27392, 0); }
    // V0 points at base+27404; these five stores zero the 16 bytes from there through base+27419.
    psm.WriteU32(c.V0, 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.V0, 0); }
    psm.WriteU16(c.V0+4, (ushort)0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0,c.V0+4, 0); }
    psm.WriteU16(c.V0+6, (ushort)0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0,c.V0+6, 0); }
    psm.WriteU32(c.V0+8, 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.V0+8, 0); }
    psm.WriteU32(c.V0+12, 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.V0+12, 0); }
    c.At = 2149384192u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    psm.WriteU32(c.At+27396, c.A1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(5,c.At+27396, c.A1); }
    // _spu_FsetRXX receives A0 = 209, A1 = the word read from base+27608 and A2 = 0.
    c.A2 = 0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(6,0, c.A2); }
    c.RA = 2149402224u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    _spu_FsetRXX(c, m);
    // After _spu_FsetRXX returns, nine more words at scattered offsets from the same base are set
    // to zero.
    c.At = 2149384192u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    psm.WriteU32(c.At+27592, 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.At+27592, 0); }
    c.At = 2149384192u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    psm.WriteU32(c.At+27596, 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.At+27596, 0); }
    c.At = 2149384192u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    psm.WriteU32(c.At+27600, 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.At+27600, 0); }
    c.At = 2149384192u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    psm.WriteU32(c.At+27384, 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.At+27384, 0); }
    c.At = 2149384192u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    psm.WriteU32(c.At+27524, 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.At+27524, 0); }
    c.At = 2149384192u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    psm.WriteU32(c.At+27380, 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.At+27380, 0); }
    c.At = 2149384192u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    psm.WriteU32(c.At+27424, 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.At+27424, 0); }
    c.At = 2149384192u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    psm.WriteU32(c.At+27420, 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.At+27420, 0); }
    c.At = 2149384192u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    psm.WriteU32(c.At+27476, 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.At+27476, 0); }
    // Restores RA and S0 from the frame and pops its 24 bytes.
    c.RA = psm.ReadU32(c.SP+20);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31,c.SP+20, c.RA); }
    c.S0 = psm.ReadU32(c.SP+16);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16,c.SP+16, c.S0); }
    __t = c.SP;
    c.SP = c.SP+24;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,24, c.SP, __t); }
}

/// <summary>
/// Runs the delegate in slot 117 if one is registered and skips SpuStart_Orig entirely; otherwise
/// runs SpuStart_Orig.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(117)]
public static void SpuStart(CpuContext c, IMemory m)
{
    var __h = __HookSlots[117];
    if (__h != null) { __h(c, m); return; }
    SpuStart_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void SpuStart_Orig(CpuContext c, IMemory m)
{
    var psm = (PSMemory)m;
    uint __t;
    c.V0 = 2149384192u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    // The word at base+27480 is a flag: when it is nonzero, only the stack frame is pushed and
    // popped.
    c.V0 = psm.ReadU32(c.V0+27480);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0+27480, c.V0); }
    __t = c.SP;
    c.SP = c.SP-24;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,-24, c.SP, __t); }
    if (c.V0 != 0) {
        psm.WriteU32(c.SP+16, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31,c.SP+16, c.RA); }
    } else {
        psm.WriteU32(c.SP+16, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31,c.SP+16, c.RA); }
        // The flag is set to 1 before any other setup, so every later call takes the empty path.
        c.V0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.At = 2149384192u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        psm.WriteU32(c.At+27480, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.At+27480, c.V0); }
        c.RA = 2149402348u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The two calls below run between EnterCriticalSection_main and ExitCriticalSection_main,
        // which closes this branch.
        EnterCriticalSection_main(c, m);
        // _SpuDataCallback receives base+19360 in A0.
        c.A0 = 2149384192u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        __t=c.A0;
        c.A0 = c.A0+19360;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,4,19360, c.A0, __t); }
        c.RA = 2149402360u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        _SpuDataCallback(c, m);
        // func_801D4740 gets A0 = 4026531840 | 9, A1 = 32, A2 = 8192 and A3 = 0. Its V0 result is
        // stored at base+27376 and, still in A0, becomes the argument of func_801D4750.
        c.A0 = 4026531840u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        __t=c.A0;
        c.A0 = c.A0|9;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(4,4,9, c.A0, __t); }
        c.A1 = 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.A2 = 8192u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.A3 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7,0, c.A3); }
        c.RA = 2149402384u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_801D4740(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4,2, c.A0); }
        c.At = 2149384192u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        psm.WriteU32(c.At+27376, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4,c.At+27376, c.A0); }
        c.RA = 2149402400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_801D4750(c, m);
        c.RA = 2149402408u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        ExitCriticalSection_main(c, m);
    }
    c.RA = psm.ReadU32(c.SP+16);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31,c.SP+16, c.RA); }
    __t = c.SP;
    c.SP = c.SP+24;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,24, c.SP, __t); }
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(118)]
public static void func_801D4740(CpuContext c, IMemory m)
{
    var __h = __HookSlots[118];
    if (__h != null) { __h(c, m); return; }
    func_801D4740_Orig(c, m);
}
/// <summary>
/// Sets T2 = 176 and T1 = 8, then hands control to Call with target 176. A0 to A3 pass through
/// unchanged, and the caller reads the result from V0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801D4740_Orig(CpuContext c, IMemory m)
{
    c.T2 = 176u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
    c.T1 = 8u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(119)]
public static void func_801D4750(CpuContext c, IMemory m)
{
    var __h = __HookSlots[119];
    if (__h != null) { __h(c, m); return; }
    func_801D4750_Orig(c, m);
}
/// <summary>
/// Same dispatch as func_801D4740_Orig except that T1 = 12, so the target at 176 sees a different
/// T1 value.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801D4750_Orig(CpuContext c, IMemory m)
{
    c.T2 = 176u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
    c.T1 = 12u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
    Call(c, m, c.T2);
}

/// <summary>
/// Runs the delegate in slot 120 if one is registered; _spu_init_Orig runs only when that slot is
/// empty.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(120)]
public static void _spu_init(CpuContext c, IMemory m)
{
    var __h = __HookSlots[120];
    if (__h != null) { __h(c, m); return; }
    _spu_init_Orig(c, m);
}

    }
}
