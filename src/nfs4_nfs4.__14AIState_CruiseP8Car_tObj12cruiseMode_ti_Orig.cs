/*
 * Implements a few AI state routines over an emulated MIPS register context. A cruise-state setup
 * routine calls __14AIState_NormalP8Car_tObj and then records a mode and a mode-specific
 * parameter. Execute__14AIState_Cruise picks a speed calculation by that mode and then runs the
 * generic AI begin, cycle and end steps. Two routines with the same steps rewrite word 4 of an
 * object and may call func_80070330, and TestForRelease__21AIState_RovingTraffic does a
 * comparison. State passes only through guest memory: setup writes words 8, 12 and 16 of the state
 * object and Execute reads them back, so setup must run on an object before Execute.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Sets up a cruise state: A0 is the state object, A1 goes through untouched to
    /// __14AIState_NormalP8Car_tObj, A2 is the mode and A3 is a mode-dependent parameter. Returns
    /// the state object in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void __14AIState_CruiseP8Car_tObj12cruiseMode_ti_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        
        // Opens a 32-byte frame and saves S0, S1, S2 and RA at offsets 16 to 28, because the call
        // below would otherwise lose them and the caller expects the S registers to come back
        // unchanged.
        uint _tmp_1 = c.SP;
c.SP = c.SP - 32u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, _tmp_1);// addiu $sp, $sp, -32
        mem.WriteU32(c.SP + 16u, c.S0);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);// sw $s0, 16($sp)
        // A0, A2 and A3 are copied into S registers so they survive the call to
        // __14AIState_NormalP8Car_tObj, which may overwrite the argument registers.
        c.S0 = c.A0;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);// move $s0, $a0
        mem.WriteU32(c.SP + 20u, c.S1);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);// sw $s1, 20($sp)
        c.S1 = c.A2;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 6, c.S1);// move $s1, $a2
        mem.WriteU32(c.SP + 24u, c.S2);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24u, c.S2);// sw $s2, 24($sp)
        mem.WriteU32(c.SP + 28u, c.RA);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 28u, c.RA);// sw $ra, 28($sp)
        c.S2 = c.A3;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 7, c.S2);// move $s2, $a3
        // Sets RA to the address the call returns to, as the jal in the trailing comment would.
        // The copy saved at frame offset 28 is what this routine itself returns with.
        c.RA = 2147954208u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);// la $ra, 0x80072e20
        // The base setup runs first, so the stores below to word 4 and to words 8 to 16 replace
        // anything it put there.
        __14AIState_NormalP8Car_tObj(c, m);
        // Builds the fixed address 0x80050000 + 23760 and stores it into word 4 of the state
        // object.
        c.V0 = 2147811328u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);// lui $v0, 0x8005
        uint _tmp_2 = c.V0;
c.V0 = c.V0 + 23760u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)23760), c.V0, _tmp_2);// addiu $v0, $v0, 23760
        mem.WriteU32(c.S0 + 4u, c.V0);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 4u, c.V0);// sw $v0, 4($s0)
        // The mode decides where A3 goes: mode 0 stores it at word 12, mode 1 at word 16, and any
        // other nonzero mode stores no parameter. Every path writes the mode itself to word 8. For
        // example A2 = 1 and A3 = 0x8000 leave word 8 = 1 and word 16 = 0x8000, which Execute
        // later hands to fixedmult.
        if (c.S1 != 0u) {
            mem.WriteU32(c.S0 + 8u, c.S1);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.S0 + 8u, c.S1);// sw $s1, 8($s0)
            c.V0 = 1u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);// li $v0, 1
            if (c.S1 == c.V0) {
                c.V0 = c.S0;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);// move $v0, $s0
                mem.WriteU32(c.S0 + 16u, c.S2);
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.S0 + 16u, c.S2);// sw $s2, 16($s0)
                c.V0 = c.S0;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);// move $v0, $s0
            } else {
                c.V0 = c.S0;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);// move $v0, $s0
            }
        } else {
            mem.WriteU32(c.S0 + 8u, c.S1);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.S0 + 8u, c.S1);// sw $s1, 8($s0)
            mem.WriteU32(c.S0 + 12u, c.S2);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.S0 + 12u, c.S2);// sw $s2, 12($s0)
            c.V0 = c.S0;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);// move $v0, $s0
        }
        // Restores RA and S0 to S2 so the caller sees its S registers unchanged, while V0 still
        // holds the state pointer, then releases the 32 bytes.
        c.RA = mem.ReadU32(c.SP + 28u);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 28u, c.RA);// lw $ra, 28($sp)
        c.S2 = mem.ReadU32(c.SP + 24u);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24u, c.S2);// lw $s2, 24($sp)
        c.S1 = mem.ReadU32(c.SP + 20u);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1);// lw $s1, 20($sp)
        c.S0 = mem.ReadU32(c.SP + 16u);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);// lw $s0, 16($sp)
        uint _tmp_3 = c.SP;
c.SP = c.SP + 32u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, _tmp_3);// addiu $sp, $sp, 32
        return;
    }

    /// <summary>
    /// Dispatcher for hook slot 407: a registered delegate fully replaces
    /// Execute__14AIState_Cruise_Orig, which then does not run for that call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(407)]
    public static void Execute__14AIState_Cruise(CpuContext c, IMemory m) {
        // The slot is read on each call, so a hook installed or removed between calls takes effect
        // on the next call.
        var hook = __HookSlots[407];
        if (hook != null) {
            hook(c, m);
            return;
        }

        Execute__14AIState_Cruise_Orig(c, m);
    }

    /// <summary>
    /// Per-tick cruise update. A0 is the state object: its word 0 holds the car pointer passed to
    /// every callee, and word 8 holds the mode recorded at setup.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Execute__14AIState_Cruise_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        
        // A 24-byte frame saves S0 and RA, and S0 keeps the state pointer across every call below.
        uint _tmp_1 = c.SP;
c.SP = c.SP - 24u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, _tmp_1);// addiu $sp, $sp, -24
        mem.WriteU32(c.SP + 16u, c.S0);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);// sw $s0, 16($sp)
        c.S0 = c.A0;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);// move $s0, $a0
        mem.WriteU32(c.SP + 20u, c.RA);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20u, c.RA);// sw $ra, 20($sp)
        c.V1 = mem.ReadU32(c.S0 + 8u);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 8u, c.V1);// lw $v1, 8($s0)
        c.V0 = 1u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);// li $v0, 1
        // Mode 1 first calls AISpeeds_CalcDesiredSpeed__FP8Car_tObj. It then replaces the car's
        // word at 1372 with fixedmult of that word (in A0) and the state's word 16 (in A1), taking
        // the result from V0.
        if (c.V1 == c.V0) {
            uint _tmp_2 = c.V1;
c.V0 = ((int)(c.V1) < 2)?1u:0u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)2), c.V0, _tmp_2);// slti $v0, $v1, 2
            c.A0 = mem.ReadU32(c.S0 + 0u);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 0u, c.A0);// lw $a0, 0($s0)
            c.RA = 2147954396u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);// la $ra, 0x80072edc
            AISpeeds_CalcDesiredSpeed__FP8Car_tObj(c, m);
            // The car pointer is read again from the state after each call, because the callee may
            // change V0 and the argument registers.
            c.V0 = mem.ReadU32(c.S0 + 0u);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0u, c.V0);// lw $v0, 0($s0)
            c.A1 = mem.ReadU32(c.S0 + 16u);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 16u, c.A1);// lw $a1, 16($s0)
            c.A0 = mem.ReadU32(c.V0 + 1372u);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0 + 1372u, c.A0);// lw $a0, 1372($v0)
            c.RA = 2147954416u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);// la $ra, 0x80072ef0
            fixedmult(c, m);
            c.V1 = mem.ReadU32(c.S0 + 0u);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 0u, c.V1);// lw $v1, 0($s0)
            mem.WriteU32(c.V1 + 1372u, c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 1372u, c.V0);// sw $v0, 1372($v1)
        } else {
            uint _tmp_2 = c.V1;
c.V0 = ((int)(c.V1) < 2)?1u:0u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)2), c.V0, _tmp_2);// slti $v0, $v1, 2
            // This branch handles modes of 2 or more, compared signed. Only mode 2 does anything
            // here, calling AISpeeds_CalcTrafficTopSpeed__FP8Car_tObj; modes above 2 go straight
            // to the generic cycle.
            if (c.V0 == 0u) {
                c.V0 = 2u;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);// li $v0, 2
                if (c.V1 == c.V0) {
                    c.A0 = mem.ReadU32(c.S0 + 0u);
                    if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 0u, c.A0);// lw $a0, 0($s0)
                    c.RA = 2147954440u;
                    if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);// la $ra, 0x80072f08
                    AISpeeds_CalcTrafficTopSpeed__FP8Car_tObj(c, m);
                }
            } else {
                c.V0 = 2u;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);// li $v0, 2
                // This branch handles modes below 2 other than 1. Only mode 0 acts, and negative
                // modes do nothing here.
                if (c.V1 == 0u) {
                    c.A0 = mem.ReadU32(c.S0 + 0u);
                    if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 0u, c.A0);// lw $a0, 0($s0)
                    c.V1 = mem.ReadU32(c.S0 + 12u);
                    if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 12u, c.V1);// lw $v1, 12($s0)
                    c.V0 = mem.ReadU32(c.A0 + 1364u);
                    if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 1364u, c.V0);// lw $v0, 1364($a0)
                    // Mode 0 sets car word 1372 to the signed 32-by-32 product of the state's word
                    // 12 and car word 1364, keeping only the low 32 bits from LO. For example word
                    // 12 = 3 and word 1364 = 100 store 300; a product past 32 bits wraps.
                    var _tmp_3 = (long)(int)(c.V1) * (long)(int)(c.V0);
                    c.LO = (uint)(_tmp_3);
                    c.HI = (uint)(_tmp_3 >> 32);
                    if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);// mult $v1, $v0
                    c.A2 = c.LO;
                    if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(6, c.A2, c.LO);// mflo $a2
                    mem.WriteU32(c.A0 + 1372u, c.A2);
                    if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.A0 + 1372u, c.A2);// sw $a2, 1372($a0)
                }
            }
        }
        // Every mode, including those with no speed step, ends by running AI_GenericBeginCycle,
        // AI_GenericCycle and AI_GenericEndCycle in that order. Each gets the car pointer read
        // fresh from word 0.
        c.A0 = mem.ReadU32(c.S0 + 0u);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 0u, c.A0);// lw $a0, 0($s0)
        c.RA = 2147954452u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);// la $ra, 0x80072f14
        AI_GenericBeginCycle__FP8Car_tObj(c, m);
        c.A0 = mem.ReadU32(c.S0 + 0u);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 0u, c.A0);// lw $a0, 0($s0)
        c.RA = 2147954464u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);// la $ra, 0x80072f20
        AI_GenericCycle__FP8Car_tObj(c, m);
        c.A0 = mem.ReadU32(c.S0 + 0u);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 0u, c.A0);// lw $a0, 0($s0)
        c.RA = 2147954476u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);// la $ra, 0x80072f2c
        AI_GenericEndCycle__FP8Car_tObj(c, m);
        // Restores RA and S0 from the frame and releases its 24 bytes.
        c.RA = mem.ReadU32(c.SP + 20u);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20u, c.RA);// lw $ra, 20($sp)
        c.S0 = mem.ReadU32(c.SP + 16u);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);// lw $s0, 16($sp)
        uint _tmp_4 = c.SP;
c.SP = c.SP + 24u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, _tmp_4);// addiu $sp, $sp, 24
        return;
    }

    /// <summary>
    /// Dispatcher for hook slot 408: a registered delegate runs in place of func_80072F3C_Orig.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(408)]
    public static void func_80072F3C(CpuContext c, IMemory m) {
        var hook = __HookSlots[408];
        if (hook != null) {
            hook(c, m);
            return;
        }

        func_80072F3C_Orig(c, m);
    }

    /// <summary>
    /// Writes the fixed address 0x80050000 + 24080 into word 4 of the object in A0. If bit 0 of A1
    /// is set, it then calls func_80070330 with the same A0 and with A1 reduced to 1. Only bit 0
    /// matters: A1 = 3 makes the call, A1 = 2 does not.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80072F3C_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        
        uint _tmp_1 = c.SP;
c.SP = c.SP - 24u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, _tmp_1);// addiu $sp, $sp, -24
        c.V0 = 2147811328u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);// lui $v0, 0x8005
        uint _tmp_2 = c.V0;
c.V0 = c.V0 + 24080u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)24080), c.V0, _tmp_2);// addiu $v0, $v0, 24080
        uint _tmp_3 = c.A1;
c.A1 = c.A1 & 1u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, (ushort)1, c.A1, _tmp_3);// andi $a1, $a1, 1
        // RA is saved before the branch because only the path with the bit set calls out; the
        // restore below runs on both paths.
        mem.WriteU32(c.SP + 16u, c.RA);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA);// sw $ra, 16($sp)
        // Both branches make the same store and differ only in whether func_80070330 follows. When
        // it does, it sees word 4 already updated.
        if (c.A1 == 0u) {
            mem.WriteU32(c.A0 + 4u, c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4u, c.V0);// sw $v0, 4($a0)
        } else {
            mem.WriteU32(c.A0 + 4u, c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4u, c.V0);// sw $v0, 4($a0)
            c.RA = 2147954528u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);// la $ra, 0x80072f60
            func_80070330(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 16u);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA);// lw $ra, 16($sp)
        uint _tmp_4 = c.SP;
c.SP = c.SP + 24u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, _tmp_4);// addiu $sp, $sp, 24
        return;
    }

    /// <summary>
    /// Dispatcher for hook slot 409: a registered delegate runs in place of func_80072F70_Orig.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(409)]
    public static void func_80072F70(CpuContext c, IMemory m) {
        var hook = __HookSlots[409];
        if (hook != null) {
            hook(c, m);
            return;
        }

        func_80072F70_Orig(c, m);
    }

    /// <summary>
    /// Takes the same steps as func_80072F3C_Orig: it stores the same address into word 4 and calls
    /// func_80070330 when bit 0 of A1 is set. Only the return addresses placed in RA differ.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80072F70_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        
        uint _tmp_1 = c.SP;
c.SP = c.SP - 24u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, _tmp_1);// addiu $sp, $sp, -24
        c.V0 = 2147811328u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);// lui $v0, 0x8005
        uint _tmp_2 = c.V0;
c.V0 = c.V0 + 24080u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)24080), c.V0, _tmp_2);// addiu $v0, $v0, 24080
        uint _tmp_3 = c.A1;
c.A1 = c.A1 & 1u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, (ushort)1, c.A1, _tmp_3);// andi $a1, $a1, 1
        mem.WriteU32(c.SP + 16u, c.RA);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA);// sw $ra, 16($sp)
        if (c.A1 == 0u) {
            mem.WriteU32(c.A0 + 4u, c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4u, c.V0);// sw $v0, 4($a0)
        } else {
            mem.WriteU32(c.A0 + 4u, c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4u, c.V0);// sw $v0, 4($a0)
            c.RA = 2147954580u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);// la $ra, 0x80072f94
            func_80070330(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 16u);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA);// lw $ra, 16($sp)
        uint _tmp_4 = c.SP;
c.SP = c.SP + 24u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, _tmp_4);// addiu $sp, $sp, 24
        return;
    }

    /// <summary>
    /// Dispatcher for hook slot 410. A delegate also takes over the V0 result that the body would
    /// produce.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(410)]
    public static void TestForRelease__21AIState_RovingTraffic(CpuContext c, IMemory m) {
        var hook = __HookSlots[410];
        if (hook != null) {
            hook(c, m);
            return;
        }

        TestForRelease__21AIState_RovingTraffic_Orig(c, m);
    }

    /// <summary>
    /// Leaf routine that sets up no frame. It returns V0 = 1 when the object's word 16 is at least
    /// its word 12, compared signed, and 0 otherwise.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void TestForRelease__21AIState_RovingTraffic_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        
        c.V0 = mem.ReadU32(c.A0 + 16u);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 16u, c.V0);// lw $v0, 16($a0)
        c.V1 = mem.ReadU32(c.A0 + 12u);
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 12u, c.V1);// lw $v1, 12($a0)
        uint _s = c.V0;
        uint _t = c.V1;
        // slt gives 1 when word 16 is less than word 12, and the xor with 1 flips it. For example
        // 5 against 3 gives 0 then 1, 2 against 3 gives 1 then 0, and equal values give 1.
        c.V0 = ((int)(_s) < (int)(_t))?1u:0u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, _s, _t);// slt $v0, $v0, $v1
        uint _tmp_1 = c.V0;
c.V0 = c.V0 ^ 1u;
        if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)1, c.V0, _tmp_1);// xori $v0, $v0, 1
        return;
    }

    /// <summary>
    /// Dispatcher for hook slot 411: with no delegate registered it runs
    /// ___21AIState_RovingTraffic_Orig.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(411)]
    public static void ___21AIState_RovingTraffic(CpuContext c, IMemory m) {
        var hook = __HookSlots[411];
        if (hook != null) {
            hook(c, m);
            return;
        }

        ___21AIState_RovingTraffic_Orig(c, m);
    }
}
