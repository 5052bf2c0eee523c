/*
 * Carries out guest MIPS routines against a CpuContext register file and PSMemory, and mirrors
 * each instruction to PgxpCpu when CPU tracking is on. Each public entry point with a HookSlot
 * number first looks up __HookSlots at that index and runs a non-null delegate in place of the
 * _Orig body. Each body builds a 24-byte stack frame, saves the registers it will clobber, and
 * sets RA to the return address before every call. It reloads the saved values before releasing
 * the frame. The screen cleanup routines keep the object pointer from A0 in S0 across their nested
 * calls and then hand it on to Cleanup__7tScreen.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;
using static Recompiled.GprIndex;
namespace Recompiled;
/// <summary>
/// Register numbers in the MIPS encoding, passed to PgxpCpu so its tracking keys on the same slots
/// as the emulated registers.
/// </summary>
file static class GprIndex { public const int gprIndexZero = 0, gprIndexV0 = 2, gprIndexV1 = 3, gprIndexA0 = 4, gprIndexA1 = 5, gprIndexA2 = 6, gprIndexS0 = 16, gprIndexSp = 29, gprIndexRa = 31; }
public static unsafe partial class nfs4_front
{
    // @ 0x80048230
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048230_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
        var memory = (PSMemory)m;
        // Read once, so every tracking call in this body follows the setting as it was on entry.
        var pgxpCpu = Pgxp.CpuTracking;
        // addiu $sp, $sp, -0x18
        uint old_sp_4 = c.SP;
        // Reserves 24 bytes: S0 goes at SP+16 and RA at SP+20, and the same offsets are read back
        // before the frame is released.
        c.SP = c.SP - 24u;
        if (pgxpCpu) PgxpCpu.Addi(gprIndexSp, gprIndexSp, unchecked((short)-24), c.SP, old_sp_4);
        // sw $s0, 0x10($sp)
        memory.WriteU32(c.SP + 16u, c.S0);
        if (pgxpCpu) PgxpCpu.Sw(gprIndexS0, c.SP + 16u, c.S0);
        // sw $ra, 0x14($sp)
        memory.WriteU32(c.SP + 20u, c.RA);
        if (pgxpCpu) PgxpCpu.Sw(gprIndexRa, c.SP + 20u, c.RA);
        // la $s0, $a0
        c.S0 = c.A0; if (pgxpCpu) PgxpCpu.Move(gprIndexS0, gprIndexA0, c.S0);
        // la $31, 0x80048244
        c.RA = 2147779140u; if (pgxpCpu) PgxpCpu.Const(gprIndexRa, c.RA);
        // S0 now holds the incoming A0, so the pointer survives this call and the next, which may
        // overwrite A0.
        ReleaseIcons__14tScreenMemcard(c, m);
        // la $31, 0x8004824C
        c.RA = 2147779148u; if (pgxpCpu) PgxpCpu.Const(gprIndexRa, c.RA);
        func_80034938(c, m);
        // lui $v0, 0x8005
        c.V0 = 2147811328u; if (pgxpCpu) PgxpCpu.Lui(gprIndexV0, c.V0);
        // 0x80050000 + 11720 gives 0x80052DC8, and the word there becomes the argument for
        // purgememadr further down.
        c.A0 = memory.ReadU32(c.V0 + 11720u); if (pgxpCpu) PgxpCpu.Lw(gprIndexA0, c.V0 + 11720u, c.A0);
        // lui $v0, 0x8005
        c.V0 = 2147811328u; if (pgxpCpu) PgxpCpu.Lui(gprIndexV0, c.V0);
        // 0x80050000 + 7904 gives 0x80051EE0, which holds a base pointer. The fields at
        // base+0x3054 and base+0x3080 then get bit 0 cleared with every other bit kept, for
        // example 0x00000007 & 0xFFFFFFFE = 0x00000006.
        c.A1 = memory.ReadU32(c.V0 + 7904u); if (pgxpCpu) PgxpCpu.Lw(gprIndexA1, c.V0 + 7904u, c.A1);
        // la $a2, 0xFFFFFFFE
        c.A2 = 4294967294u; if (pgxpCpu) PgxpCpu.Const(gprIndexA2, c.A2);
        // lw $v0, 0x3054($a1)
        c.V0 = memory.ReadU32(c.A1 + 12372u); if (pgxpCpu) PgxpCpu.Lw(gprIndexV0, c.A1 + 12372u, c.V0);
        // lw $v1, 0x3080($a1)
        c.V1 = memory.ReadU32(c.A1 + 12416u); if (pgxpCpu) PgxpCpu.Lw(gprIndexV1, c.A1 + 12416u, c.V1);
        // and $v0, $v0, $a2
        uint _vsav48; uint _vsav32; _vsav48 = c.V0; _vsav32 = c.A2; c.V0 = _vsav48 & _vsav32; if (pgxpCpu) PgxpCpu.Bitwise(gprIndexV0, gprIndexV0, gprIndexA2, c.V0, _vsav48, _vsav32);
        // and $v1, $v1, $a2
        uint _vsav64; uint _vsav80; _vsav64 = c.V1; _vsav80 = c.A2; c.V1 = _vsav64 & _vsav80; if (pgxpCpu) PgxpCpu.Bitwise(gprIndexV1, gprIndexV1, gprIndexA2, c.V1, _vsav64, _vsav80);
        // sw $v0, 0x3054($a1)
        memory.WriteU32(c.A1 + 12372u, c.V0); if (pgxpCpu) PgxpCpu.Sw(gprIndexV0, c.A1 + 12372u, c.V0);
        // sw $v1, 0x3080($a1)
        memory.WriteU32(c.A1 + 12416u, c.V1); if (pgxpCpu) PgxpCpu.Sw(gprIndexV1, c.A1 + 12416u, c.V1);
        // la $31, 0x8004827C
        c.RA = 2147779196u; if (pgxpCpu) PgxpCpu.Const(gprIndexRa, c.RA);
        // A0 still holds the word loaded from 0x80052DC8, since nothing in between writes A0.
        purgememadr(c, m);
        // la $a0, $s0
        c.A0 = c.S0; if (pgxpCpu) PgxpCpu.Move(gprIndexA0, gprIndexS0, c.A0);
        // la $31, 0x80048284
        c.RA = 2147779204u; if (pgxpCpu) PgxpCpu.Const(gprIndexRa, c.RA);
        // The object pointer kept in S0 is passed back as A0 here, after which S0 is free for the
        // loop.
        Cleanup__7tScreen(c, m);
        // Waits on the music stream. Each pass polls interrupts, compares the buffered amount
        // against the threshold with a signed test, and runs the audio task with argument 0 while
        // the buffer is below the threshold. With buffered 100 and threshold 200 the test gives 1
        // and the task runs; at 200 or more it gives 0 and the loop ends. If the buffered value
        // never rises, the loop does not end.
        while (true)
        {
            // Polling at the top of each pass lets pending interrupt work run while this loop
            // spins.
            Interrupts.Poll(c, m);
            // la $31, 0x8004828C
            c.RA = 2147779212u; if (pgxpCpu) PgxpCpu.Const(gprIndexRa, c.RA);
            AudioMus_Buffered__Fv(c, m);
            // la $s0, $v0
            c.S0 = c.V0; if (pgxpCpu) PgxpCpu.Move(gprIndexS0, gprIndexV0, c.S0);
            // la $31, 0x80048294
            c.RA = 2147779220u; if (pgxpCpu) PgxpCpu.Const(gprIndexRa, c.RA);
            AudioMus_Threshold__Fv(c, m);
            // slt $s0, $s0, $v0
            { uint _vsav16; uint _vsav2; _vsav16 = c.S0; _vsav2 = c.V0; c.S0 = unchecked((uint)(((int)_vsav16 < (int)_vsav2) ? 1 : 0)); if (pgxpCpu) PgxpCpu.Slt(gprIndexS0, gprIndexS0, gprIndexV0, c.S0, _vsav16, _vsav2); }
            // beq $s0, $zero
            if (c.S0 == 0u)
            {
                break;
            }
            // la $a0, $zero
            c.A0 = 0u; if (pgxpCpu) PgxpCpu.Move(gprIndexA0, gprIndexZero, c.A0);
            // la $31, 0x800482A8
            c.RA = 2147779240u; if (pgxpCpu) PgxpCpu.Const(gprIndexRa, c.RA);
            FeAudio_systemtask__Fi(c, m);
            continue;
        }
        // lw $s0, 0x10($sp)
        c.S0 = memory.ReadU32(c.SP + 16u); if (pgxpCpu) PgxpCpu.Lw(gprIndexS0, c.SP + 16u, c.S0);
        // lw $ra, 0x14($sp)
        c.RA = memory.ReadU32(c.SP + 20u); if (pgxpCpu) PgxpCpu.Lw(gprIndexRa, c.SP + 20u, c.RA);
        // addiu $sp, $sp, 0x18
        uint old_sp_916 = c.SP;
        // Both saved registers have been reloaded, so the caller gets back its own S0 and RA even
        // though the loop reused S0.
        c.SP = c.SP + 24u;
        if (pgxpCpu) PgxpCpu.Addi(gprIndexSp, gprIndexSp, unchecked((short)24), c.SP, old_sp_916);
        return;
    }

    // @ 0x800482C0
    // slot-based thunking
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(784)]
    public static void func_800482C0(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 784 fully replaces the body below: it receives the same
        // context and memory, and the body is skipped.
        var _s = __HookSlots[784];
        if (_s != null) { _s(c, m); return; }
        func_800482C0_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800482C0_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        var pgxpCpu = Pgxp.CpuTracking;
        // addiu $sp, $sp, -0x18
        uint old_sp_0 = c.SP;
        // Only RA is saved in this frame, because no callee-saved register is used here.
        c.SP = c.SP - 24u;
        if (pgxpCpu) PgxpCpu.Addi(gprIndexSp, gprIndexSp, unchecked((short)-24), c.SP, old_sp_0);
        // sw $ra, 0x10($sp)
        memory.WriteU32(c.SP + 16u, c.RA);
        if (pgxpCpu) PgxpCpu.Sw(gprIndexRa, c.SP + 16u, c.RA);
        // la $31, 0x800482D0
        c.RA = 2147779280u; if (pgxpCpu) PgxpCpu.Const(gprIndexRa, c.RA);
        // A0 is passed through untouched, so ___7tScreen receives whatever object pointer the
        // caller supplied.
        ___7tScreen(c, m);
        // lw $ra, 0x10($sp)
        c.RA = memory.ReadU32(c.SP + 16u); if (pgxpCpu) PgxpCpu.Lw(gprIndexRa, c.SP + 16u, c.RA);
        // addiu $sp, $sp, 0x18
        uint old_sp_660 = c.SP;
        c.SP = c.SP + 24u;
        if (pgxpCpu) PgxpCpu.Addi(gprIndexSp, gprIndexSp, unchecked((short)24), c.SP, old_sp_660);
        return;
    }

    // tScreenCongrats::Cleanup__Fv
    // slot-based thunking
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(785)]
    public static void Cleanup__15tScreenCongrats(CpuContext c, IMemory m)
    {
        var _s = __HookSlots[785];
        if (_s != null) { _s(c, m); return; }
        Cleanup__15tScreenCongrats_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Cleanup__15tScreenCongrats_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        var pgxpCpu = Pgxp.CpuTracking;
        // addiu $sp, $sp, -0x18
        uint old_sp_136 = c.SP;
        c.SP = c.SP - 24u;
        if (pgxpCpu) PgxpCpu.Addi(gprIndexSp, gprIndexSp, unchecked((short)-24), c.SP, old_sp_136);
        // sw $s0, 0x10($sp)
        memory.WriteU32(c.SP + 16u, c.S0);
        if (pgxpCpu) PgxpCpu.Sw(gprIndexS0, c.SP + 16u, c.S0);
        // sw $ra, 0x14($sp)
        memory.WriteU32(c.SP + 20u, c.RA);
        if (pgxpCpu) PgxpCpu.Sw(gprIndexRa, c.SP + 20u, c.RA);
        // la $s0, $a0
        c.S0 = c.A0; if (pgxpCpu) PgxpCpu.Move(gprIndexS0, gprIndexA0, c.S0);
        // la $31, 0x800482F4
        c.RA = 2147779316u; if (pgxpCpu) PgxpCpu.Const(gprIndexRa, c.RA);
        // S0 holds the incoming A0, so the object pointer is still available after
        // CleanupSpinningCarsMenu__Fv, which is called without A0 being set.
        CleanupSpinningCarsMenu__Fv(c, m);
        // la $a0, $s0
        c.A0 = c.S0; if (pgxpCpu) PgxpCpu.Move(gprIndexA0, gprIndexS0, c.A0);
        // la $31, 0x800482FC
        c.RA = 2147779324u; if (pgxpCpu) PgxpCpu.Const(gprIndexRa, c.RA);
        Cleanup__7tScreen(c, m);
        // lw $ra, 0x14($sp)
        c.RA = memory.ReadU32(c.SP + 20u); if (pgxpCpu) PgxpCpu.Lw(gprIndexRa, c.SP + 20u, c.RA);
        // lw $s0, 0x10($sp)
        c.S0 = memory.ReadU32(c.SP + 16u); if (pgxpCpu) PgxpCpu.Lw(gprIndexS0, c.SP + 16u, c.S0);
        // addiu $sp, $sp, 0x18
        uint old_sp_544 = c.SP;
        c.SP = c.SP + 24u;
        if (pgxpCpu) PgxpCpu.Addi(gprIndexSp, gprIndexSp, unchecked((short)24), c.SP, old_sp_544);
        return;
    }

    // @ 0x8004830C
    // slot-based thunking
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(786)]
    public static void func_8004830C(CpuContext c, IMemory m)
    {
        // Same dispatch as the other hooked entries, using slot 786 before falling back to
        // func_8004830C_Orig.
        var _s = __HookSlots[786];
        if (_s != null) { _s(c, m); return; }
        func_8004830C_Orig(c, m);
    }
}
