using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;

namespace Recompiled {
public static partial class nfs4_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawOTagEnv_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is not a PSMemory, because every read and
        // write below goes through PSMemory directly.
        PSMemory ps = (PSMemory)m;
        // This reserves a 40-byte frame. S0, S1, S2, S3 and RA go to offsets 16, 20, 24, 28 and
        // 32, and the epilogue reads them back from the same slots, so these offsets must stay in
        // step with the restores.
        uint t0 = c.SP;
        c.SP = (uint)(int)c.SP + unchecked((uint)(int)-40);
        // Each PgxpCpu call repeats the register or memory operation just done, for the tracker,
        // and runs only while Pgxp.CpuTracking is set. The values this method computes do not
        // depend on these calls.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, t0);
        ps.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        // S2 keeps the first argument because A0 is reused as an outgoing argument for each call.
        // Its low 24 bits are still needed after the first two calls.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        ps.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        // S3 becomes 0x801D0000 + 27026 = 0x801D6992, the address of the flag byte read below. S3
        // + 14 = 0x801D69A0 is reused for the last call.
        c.S3 = unchecked((uint)(int)0x801D0000);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
        { uint _pgxp_t = c.S3; c.S3 = (uint)((int)c.S3 + (int)(short)27026); if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)27026), c.S3, _pgxp_t); }
        ps.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        ps.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.V0 = ps.ReadU8(c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        { uint _pgxp_rs = c.V0; c.V0 = (c.V0 < 2u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)2), c.V0, _pgxp_rs); }
        // Both branches copy A1 into S1, so S1 holds the second argument whichever path runs.
        if (c.V0 != 0) {
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        }
        else {
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        // The indirect call gets A0 = 0x801D0000 + 604 = 0x801D025C, A1 = the first argument and
        // A2 = the second argument.
        c.A0 = unchecked((uint)(int)0x801D0000);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        { uint _pgxp_t = c.A0; c.A0 = (uint)((int)c.A0 + (int)(short)604); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)604), c.A0, _pgxp_t); }
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        c.V0 = unchecked((uint)(int)0x801D0000);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The call target is the word at 0x801D0000 + 27020 = 0x801D698C, resolved at run time by
        // Dispatcher.Call.
        c.V0 = ps.ReadU32(c.V0 + 27020);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27020, c.V0);
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        // RA holds the guest return address before the call, as a jump-and-link would leave it.
        c.RA = 0x801D2028;
        Dispatcher.Call(c, m, c.V0);
        }
        { uint _pgxp_t = c.S1; c.S0 = (uint)((int)c.S1 + (int)(short)28); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, unchecked((short)28), c.S0, _pgxp_t); }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.RA = 0x801D2038;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801D29CC(c, m);
        // LUI 0x00FF followed by ORI 0xFFFF builds the mask 0x00FFFFFF.
        c.A0 = unchecked((uint)(int)0x00FF0000);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        { uint _pgxp_t = c.A0; c.A0 = c.A0 | (uint)0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)0xFFFF), c.A0, _pgxp_t); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.A2 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.V1 = unchecked((uint)(int)0xFF000000);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The word at A1+28 is read after func_801D29CC returns, so any value that call stores
        // there is the one merged here.
        c.V0 = ps.ReadU32(c.S1 + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 28, c.V0);
        { uint _pgxp_rs = c.S2; uint _pgxp_rt = c.A0; c.A0 = _pgxp_rs & _pgxp_rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 18, 4, c.A0, _pgxp_rs, _pgxp_rt); }
        { uint _pgxp_rs = c.V0; uint _pgxp_rt = c.V1; c.V0 = _pgxp_rs & _pgxp_rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _pgxp_rs, _pgxp_rt); }
        c.V1 = unchecked((uint)(int)0x801D0000);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // V1 is the pointer stored at 0x801D0000 + 27016 = 0x801D6988. GetODE_Orig loads the same
        // pointer and calls through its offset 56.
        c.V1 = ps.ReadU32(c.V1 + 27016);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27016, c.V1);
        { uint _pgxp_rs = c.V0; uint _pgxp_rt = c.A0; c.V0 = _pgxp_rs | _pgxp_rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, _pgxp_rs, _pgxp_rt); }
        ps.WriteU32(c.S1 + 28, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 28, c.V0);
        // The word at V1+24 becomes A0 and the word at V1+8 is the target. The call receives (that
        // word, A1+28, 64, 0) in A0 to A3.
        c.A0 = ps.ReadU32(c.V1 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 24, c.A0);
        c.V0 = ps.ReadU32(c.V1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 0x801D207C;
        Dispatcher.Call(c, m, c.V0);
        { uint _pgxp_t = c.S3; c.A0 = (uint)((int)c.S3 + (int)(short)14); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, unchecked((short)14), c.A0, _pgxp_t); }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A2 = 92u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x801D208C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801D4550(c, m);
        // The restores read the slots the prologue wrote. SP is raised by 40 last so these reads
        // still address this frame.
        c.RA = ps.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = ps.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = ps.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        { uint _pgxp_t = c.SP; c.SP = (uint)((int)c.SP + (int)40); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, _pgxp_t); }
        return;
    }
    /// <summary>
    /// GetDrawEnv_Orig calls func_801D4550 with A0 = the caller's pointer, A1 = 0x801D0000 + 27040
    /// = 0x801D69A0 and A2 = 92, then returns that pointer in V0. S0 carries the pointer across the
    /// call because the callee may change A0. S0 and RA sit in a 24-byte frame and are restored
    /// before return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetDrawEnv_Orig(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        uint t0 = c.SP;
        c.SP = (uint)(int)c.SP + unchecked((uint)(int)-24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, t0);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.A1 = unchecked((uint)(int)0x801D0000);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        { uint _pgxp_t = c.A1; c.A1 = (uint)((int)c.A1 + (int)(short)27040); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)27040), c.A1, _pgxp_t); }
        ps.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.A2 = 92u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x801D20C8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801D4550(c, m);
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        c.RA = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        { uint _pgxp_t = c.SP; c.SP = (uint)((int)c.SP + (int)24); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, _pgxp_t); }
        return;
    }
    /// <summary>
    /// This is the hook entry for slot 70. A non-null delegate in __HookSlots[70] runs instead of
    /// GetDrawEnv_Orig with the same context and memory, so callers then see whatever registers the
    /// hook leaves.
    /// </summary>
    [HookSlot(70)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetDrawEnv(CpuContext c, IMemory m) {
        // The slot is read on every call, so setting or clearing a hook takes effect on the next
        // call.
        Action<CpuContext, IMemory> hook = __HookSlots[70];
        if (hook != null) { hook(c, m); return; }
        GetDrawEnv_Orig(c, m);
    }
    /// <summary>
    /// The context and memory go unchanged to LibGpu.PutDispEnv, with no frame or register setup
    /// here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PutDispEnv_main_Orig(CpuContext c, IMemory m) {
        LibGpu.PutDispEnv(c, m);
        return;
    }
    /// <summary>
    /// This is the slot 71 hook entry. A registered hook fully replaces PutDispEnv_main_Orig for
    /// that call.
    /// </summary>
    [HookSlot(71)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PutDispEnv_main(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[71];
        if (hook != null) { hook(c, m); return; }
        PutDispEnv_main_Orig(c, m);
    }
    /// <summary>
    /// GetDispEnv_Orig has the same shape as GetDrawEnv_Orig, but A1 = 0x801D0000 + 27132 =
    /// 0x801D69FC and the length is 20. V0 returns the caller's A0 kept in S0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetDispEnv_Orig(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        uint t0 = c.SP;
        c.SP = (uint)(int)c.SP + unchecked((uint)(int)-24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, t0);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.A1 = unchecked((uint)(int)0x801D0000);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        { uint _pgxp_t = c.A1; c.A1 = (uint)((int)c.A1 + (int)(short)27132); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)27132), c.A1, _pgxp_t); }
        ps.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.A2 = 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x801D25F4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801D4550(c, m);
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        c.RA = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        { uint _pgxp_t = c.SP; c.SP = (uint)((int)c.SP + (int)24); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, _pgxp_t); }
        return;
    }
    /// <summary>
    /// This is the slot 72 hook entry. A null slot falls through to GetDispEnv_Orig.
    /// </summary>
    [HookSlot(72)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetDispEnv(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[72];
        if (hook != null) { hook(c, m); return; }
        GetDispEnv_Orig(c, m);
    }
    /// <summary>
    /// GetODE_Orig loads the pointer at 0x801D6988 and calls the function stored at offset 56 of
    /// the memory it points to. It returns only bit 31 of that call's V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetODE_Orig(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        // These loads come before the frame is built. They do not use SP, so this order does not
        // affect the RA slot.
        c.V0 = unchecked((uint)(int)0x801D0000);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 27016);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27016, c.V0);
        uint t0 = c.SP;
        c.SP = (uint)(int)c.SP + unchecked((uint)(int)-24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, t0);
        ps.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = ps.ReadU32(c.V0 + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 56, c.V0);
        c.RA = 0x801D2628;
        Dispatcher.Call(c, m, c.V0);
        c.RA = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        { uint _pgxp_rt = c.V0; c.V0 = _pgxp_rt >> (int)31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, _pgxp_rt); }
        { uint _pgxp_t = c.SP; c.SP = (uint)((int)c.SP + (int)24); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, _pgxp_t); }
        return;
    }
    /// <summary>
    /// This is the slot 73 hook entry for GetODE_Orig.
    /// </summary>
    [HookSlot(73)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetODE(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[73];
        if (hook != null) { hook(c, m); return; }
        GetODE_Orig(c, m);
    }
    /// <summary>
    /// The record at A0 gets byte 2 at offset 3, func_801D2DA8's V0 at offset 4 and a zero word at
    /// offset 8. A1 is moved to A0 as the callee's only argument, and S0 keeps the record address
    /// across the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTexWindow_main_Orig(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        uint t0 = c.SP;
        c.SP = (uint)(int)c.SP + unchecked((uint)(int)-24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, t0);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
        ps.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // The byte 2 is stored before the call. V0 is then overwritten by the callee's result,
        // which is what lands at offset 4.
        ps.WriteU8(c.S0 + 3, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
        c.RA = 0x801D2658;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801D2DA8(c, m);
        ps.WriteU32(c.S0 + 4, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4, c.V0);
        // The zero comes from register 0, as the Sw(0, ...) tracking call shows.
        ps.WriteU32(c.S0 + 8, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 8, 0u);
        c.RA = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        { uint _pgxp_t = c.SP; c.SP = (uint)((int)c.SP + (int)24); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, _pgxp_t); }
        return;
    }
    /// <summary>
    /// This is the slot 74 hook entry for SetTexWindow_main_Orig.
    /// </summary>
    [HookSlot(74)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTexWindow_main(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[74];
        if (hook != null) { hook(c, m); return; }
        SetTexWindow_main_Orig(c, m);
    }
    /// <summary>
    /// This is the slot 75 hook entry. With no hook registered it runs SetDrawArea_main_Orig with
    /// the same context and memory.
    /// </summary>
    [HookSlot(75)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDrawArea_main(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[75];
        if (hook != null) { hook(c, m); return; }
        SetDrawArea_main_Orig(c, m);
    }
}
}
