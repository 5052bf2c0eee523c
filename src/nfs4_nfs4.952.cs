using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled{
public static partial class nfs4_nfs4{

    /// <summary>
    /// A registered hook replaces the routine entirely, and SetFarColor_Orig then runs only if the
    /// hook calls it. The HookSlot number must match the index read from __HookSlots below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2046)]
    public static void SetFarColor(CpuContext c, IMemory m) {
        var __hook = __HookSlots[2046];
        if (__hook != null) { __hook(c, m); return; }
        SetFarColor_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetFarColor_Orig(CpuContext c, IMemory m) {
        // Each argument is shifted left by 4 before it goes to GTE control registers 21 to 23, so
        // 255 becomes 4080. Bits shifted past bit 31 are lost. The old value is kept in t0 because
        // the tracking call needs both the source and the result.
        uint t0 = c.A0; c.A0 = ((uint)((uint)(c.A0) << (int)((ushort)4) & 4294967295)); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 4, c.A0, t0);
        uint t1 = c.A1; c.A1 = ((uint)((uint)(c.A1) << (int)((ushort)4) & 4294967295)); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 4, c.A1, t1);
        uint t2 = c.A2; c.A2 = ((uint)((uint)(c.A2) << (int)((ushort)4) & 4294967295)); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 4, c.A2, t2);
        // A0, A1 and A2 go to control registers 21, 22 and 23 in that order, one argument per
        // register.
        Gte.WriteControl(21, c.A0);
        Gte.WriteControl(22, c.A1);
        Gte.WriteControl(23, c.A2);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2047)]
    public static void SetFogNear(CpuContext c, IMemory m) {
        var __hook = __HookSlots[2047];
        if (__hook != null) { __hook(c, m); return; }
        SetFogNear_Orig(c, m);
    }
    /// <summary>
    /// Passes -320 * A0 / A1 (signed, truncated toward zero) to SetDQA, then 0x01400000 to SetDQB.
    /// For A0 10 and A1 20: 10 * 5 = 50, 50 &lt;&lt; 6 = 3200, negated to -3200, divided by 20
    /// gives -160. The product wraps at 32 bits, so its magnitude must stay below 2^31, which means
    /// A0 must stay under about 6.7 million. An A1 of zero, or an A1 of -1 with a product of
    /// 0x80000000, calls Bios.Break.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetFogNear_Orig(CpuContext c, IMemory m) {
        // Cast to ReadWrite for 'Int' typed writes.
        var md = (PSMemory)m;
        // sll         $v0, $a0, 2
        uint t3 = c.A0; c.V0 = ((uint)((uint)(c.A0) << (int)((ushort)2) & 4294967295)); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 2, c.V0, t3);
        // addu        $v0, $v0, $a0
        uint t4 = c.V0; uint t5 = c.A0; c.V0 = (uint)(t4 + t5); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, t4, t5);
        // sll         $v0, $v0, 6
        uint t6 = c.V0; c.V0 = ((uint)((uint)(c.V0) << (int)((ushort)6) & 4294967295)); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 6, c.V0, t6);
        // subu        $v0, $zero, $v0
        uint t7 = 0u; uint t8 = c.V0; c.V0 = (uint)(t7 - t8); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, t7, t8);
        // div         $zero, $v0, $a1
        uint t9 = c.V0; uint t10 = c.A1;
        // C# throws on a zero divisor and on int.MinValue divided by -1, so both cases are handled
        // here. A zero divisor leaves LO and HI unchanged, and the overflow case gives LO
        // 0x80000000 and HI 0, the MIPS result.
        if (t10 != 0) { if (t9 == 0x80000000 && t10 == 0xFFFFFFFFu) { c.LO = 0x80000000; c.HI=0u;} else { c.LO = (uint)((int)t9 / (int)t10);                  c.HI = (uint)((int)t9 % (int)t10);}}
        // Tracking is told about the division even when the divisor was zero and nothing was
        // computed.
        if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Div(2, 5, c.HI, c.LO, t9, t10, true);
        // teq         $a1, $zero, 7
        if(c.A1 == 0) { Bios.Break(c, m);}
        // addiu       $at, $zero, 0xffff
        c.At = 4294967295u; if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(1, c.At);
        // bne         $a1, $at
        if(c.A1 != c.At) {
            // lui         $at, 0x8000
            c.At = 2147483648u; if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        } else {
            // lui         $at, 0x8000
            c.At = 2147483648u; if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            // teq         $v0, $at, 7
            if(c.V0 == c.At) { Bios.Break(c, m);}
        }
        // mflo        $a0
        c.A0 = c.LO; if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
        // addiu       $sp, $sp, -0x18
        uint t11 = c.SP; c.SP = (uint)(c.SP - 24); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, t11);
        // sw          $ra, 0x10($sp)
        md.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // jal         SetDQA
        c.RA = 2148479364; if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        // RA was saved at SP+16 before the return-address constant overwrote it. It is reloaded
        // only after SetDQB returns, so that stack word must survive both calls.
        SetDQA(c, m);
        // lui         $a0, 0x140
        c.A0 = 20971520u; if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
        // jal         SetDQB
        c.RA = 2148479372; if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        SetDQB(c, m);
        // lw          $ra, 0x10($sp)
        c.RA = md.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);
        // jr          $ra
        // nop

        // addiu       $sp, $sp, 0x18
        uint t12 = c.SP; c.SP = (uint)(c.SP + 24); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, t12);
        // The stack adjustment sat in the jr delay slot, so it runs before returning and SP leaves
        // equal to its value on entry.
        return;
    }
    /// <summary>
    /// Same hook rule as the other wrappers: a non-null slot 2048 bypasses the body below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2048)]
    public static void ResetCallback_nfs4(CpuContext c, IMemory m) {
        var __hook = __HookSlots[2048];
        if (__hook != null) { __hook(c, m); return; }
        ResetCallback_nfs4_Orig(c, m);
    }
    /// <summary>
    /// Reads the table pointer stored at 0x80136E70 and calls the entry at offset 0xC of that
    /// table, leaving A0 to A3 as the caller set them. The interrupt, DMA and VSync forwarders have
    /// the same shape and differ only in the offset.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ResetCallback_nfs4_Orig(CpuContext c, IMemory m) {
        // Cast to ReadWrite for 'Int' typed writes.
        var md = (PSMemory)m;
        // lui         $v0, 0x8013
        c.V0 = 2148728832u; if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // lw          $v0, 0x6e70($v0)
        c.V0 = md.ReadU32(c.V0 + 28272u); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 28272, c.V0);
        // addiu       $sp, $sp, -0x18
        uint t13 = c.SP; c.SP = (uint)(c.SP - 24); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, t13);
        // sw          $ra, 0x10($sp)
        md.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // lw          $v0, 0xc($v0)
        c.V0 = md.ReadU32(c.V0 + 12u); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 12, c.V0);
        // jalr        $v0
        c.RA = 2148479432; Dispatcher.Call(c, m, c.V0);
        // lw          $ra, 0x10($sp)
        c.RA = md.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);
        // jr          $ra
        // nop

        // addiu       $sp, $sp, 0x18
        uint t14 = c.SP; c.SP = (uint)(c.SP + 24); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, t14);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2049)]
    public static void InterruptCallback_nfs4(CpuContext c, IMemory m) {
        var __hook = __HookSlots[2049];
        if (__hook != null) { __hook(c, m); return; }
        InterruptCallback_nfs4_Orig(c, m);
    }
    /// <summary>
    /// Same forwarding as ResetCallback_nfs4_Orig, using the table entry at offset 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InterruptCallback_nfs4_Orig(CpuContext c, IMemory m) {
        // Cast to ReadWrite for 'Int' typed writes.
        var md = (PSMemory)m;
        // lui         $v0, 0x8013
        c.V0 = 2148728832u; if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // lw          $v0, 0x6e70($v0)
        c.V0 = md.ReadU32(c.V0 + 28272u); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 28272, c.V0);
        // addiu       $sp, $sp, -0x18
        uint t15 = c.SP; c.SP = (uint)(c.SP - 24); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, t15);
        // sw          $ra, 0x10($sp)
        md.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // lw          $v0, 8($v0)
        c.V0 = md.ReadU32(c.V0 + 8u); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 8, c.V0);
        // jalr        $v0
        c.RA = 2148479480; Dispatcher.Call(c, m, c.V0);
        // lw          $ra, 0x10($sp)
        c.RA = md.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);
        // jr          $ra
        // nop

        // addiu       $sp, $sp, 0x18
        uint t16 = c.SP; c.SP = (uint)(c.SP + 24); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, t16);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2050)]
    public static void DMACallback_nfs4(CpuContext c, IMemory m) {
        var __hook = __HookSlots[2050];
        if (__hook != null) { __hook(c, m); return; }
        DMACallback_nfs4_Orig(c, m);
    }
    /// <summary>
    /// Same forwarding as ResetCallback_nfs4_Orig, using the table entry at offset 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DMACallback_nfs4_Orig(CpuContext c, IMemory m) {
        // Cast to ReadWrite for 'Int' typed writes.
        var md = (PSMemory)m;
        // lui         $v0, 0x8013
        c.V0 = 2148728832u; if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // lw          $v0, 0x6e70($v0)
        c.V0 = md.ReadU32(c.V0 + 28272u); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 28272, c.V0);
        // addiu       $sp, $sp, -0x18
        uint t17 = c.SP; c.SP = (uint)(c.SP - 24); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, t17);
        // sw          $ra, 0x10($sp)
        md.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // lw          $v0, 4($v0)
        c.V0 = md.ReadU32(c.V0 + 4u); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 4, c.V0);
        // jalr        $v0
        c.RA = 2148479528; Dispatcher.Call(c, m, c.V0);
        // lw          $ra, 0x10($sp)
        c.RA = md.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);
        // jr          $ra
        // nop

        // addiu       $sp, $sp, 0x18
        uint t18 = c.SP; c.SP = (uint)(c.SP + 24); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, t18);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2051)]
    public static void VSyncCallback_nfs4(CpuContext c, IMemory m) {
        var __hook = __HookSlots[2051];
        if (__hook != null) { __hook(c, m); return; }
        VSyncCallback_nfs4_Orig(c, m);
    }
    /// <summary>
    /// Calls the table entry at offset 0x14 with A0 set to 4 and the caller's A0 moved into A1. The
    /// move must happen before A0 is overwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSyncCallback_nfs4_Orig(CpuContext c, IMemory m) {
        // Cast to ReadWrite for 'Int' typed writes.
        var md = (PSMemory)m;
        // addiu       $sp, $sp, -0x18
        uint t19 = c.SP; c.SP = (uint)(c.SP - 24); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, t19);
        // lui         $v0, 0x8013
        c.V0 = 2148728832u; if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // lw          $v0, 0x6e70($v0)
        c.V0 = md.ReadU32(c.V0 + 28272u); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 28272, c.V0);
        // move        $a1, $a0
        c.A1 = c.A0; if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1);
        // sw          $ra, 0x10($sp)
        md.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // lw          $v0, 0x14($v0)
        c.V0 = md.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 20, c.V0);
        // addiu       $a0, $zero, 4
        c.A0 = 4u; if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
        // jalr        $v0
        c.RA = 2148479580; Dispatcher.Call(c, m, c.V0);
        // lw          $ra, 0x10($sp)
        c.RA = md.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);
        // jr          $ra
        // nop

        // addiu       $sp, $sp, 0x18
        uint t20 = c.SP; c.SP = (uint)(c.SP + 24); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, t20);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2052)]
    public static void VSyncCallbacks_nfs4(CpuContext c, IMemory m) {
        var __hook = __HookSlots[2052];
        if (__hook != null) { __hook(c, m); return; }
        VSyncCallbacks_nfs4_Orig(c, m);
    }
    /// <summary>
    /// Uses the same offset 0x14 entry as VSyncCallback_nfs4_Orig, but passes the caller's
    /// registers through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSyncCallbacks_nfs4_Orig(CpuContext c, IMemory m) {
        // Cast to ReadWrite for 'Int' typed writes.
        var md = (PSMemory)m;
        // lui         $v0, 0x8013
        c.V0 = 2148728832u; if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // lw          $v0, 0x6e70($v0)
        c.V0 = md.ReadU32(c.V0 + 28272u); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 28272, c.V0);
        // addiu       $sp, $sp, -0x18
        uint t21 = c.SP; c.SP = (uint)(c.SP - 24); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, t21);
        // sw          $ra, 0x10($sp)
        md.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // lw          $v0, 0x14($v0)
        c.V0 = md.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 20, c.V0);
        // jalr        $v0
        c.RA = 2148479628; Dispatcher.Call(c, m, c.V0);
        // lw          $ra, 0x10($sp)
        c.RA = md.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);
        // jr          $ra
        // nop

        // addiu       $sp, $sp, 0x18
        uint t22 = c.SP; c.SP = (uint)(c.SP + 24); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, t22);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2053)]
    public static void CheckCallback_nfs4(CpuContext c, IMemory m) {
        var __hook = __HookSlots[2053];
        if (__hook != null) { __hook(c, m); return; }
        CheckCallback_nfs4_Orig(c, m);
    }
    /// <summary>
    /// Leaves in V0 the halfword at 0x80135DEA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckCallback_nfs4_Orig(CpuContext c, IMemory m) {
        // Cast to ReadWrite for 'Int' typed writes.
        var md = (PSMemory)m;
        // lui         $v0, 0x8013
        c.V0 = 2148728832u; if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // lh          $v0, 0x5dea($v0)
        c.V0 = md.ReadU16(c.V0 + 24042u); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V0 + 24042, c.V0);
    }
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2054)]
    public static void SetIntrMask_nfs4(CpuContext c, IMemory m) {
        var __hook = __HookSlots[2054];
        if (__hook != null) { __hook(c, m); return; }
        SetIntrMask_nfs4_Orig(c, m);
    }
    /// <summary>
    /// Returns in V0 the halfword currently at the address stored in 0x80136E78, then writes the
    /// low 16 bits of A0 there. The read comes first so the previous mask is returned, and the
    /// upper 16 bits of A0 are dropped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetIntrMask_nfs4_Orig(CpuContext c, IMemory m) {
        // Cast to ReadWrite for 'Int' typed writes.
        var md = (PSMemory)m;
        // lui         $v1, 0x8013
        c.V1 = 2148728832u; if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        // lw          $v1, 0x6e78($v1)
        c.V1 = md.ReadU32(c.V1 + 28280u); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 28280, c.V1);
        // lh          $v0, ($v1)
        c.V0 = md.ReadU16(c.V1); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1, c.V0);
        // sh          $a0, ($v1)
        md.WriteU16(c.V1, (ushort)(c.A0)); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.V1, c.A0);
        // jr          $ra
        // nop

        return;
    }
    /// <summary>
    /// Slot 2055. A registered hook replaces _initIntr_Orig entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2055)]
    public static void _initIntr(CpuContext c, IMemory m) {
        var __hook = __HookSlots[2055];
        if (__hook != null) { __hook(c, m); return; }
        _initIntr_Orig(c, m);
    }
}
}
