/*
 * Register-level translations of MIPS routines that read and update words reached through pointers
 * stored at 0x801D6B68, 0x801D6B78, 0x801D6B7C and 0x801D6B90. The file also holds a counted delay
 * loop, a jump to address 176 and a forwarder to DMACallback_main. Each routine takes arguments
 * from A0/A1 of the shared CpuContext, leaves results in V0 and goes through PSMemory for loads
 * and stores. When CpuTracking is on, each step is followed by a matching Pgxp call. These calls
 * use MIPS register numbers (2=V0, 3=V1, 4=A0, 5=A1, 29=SP, 31=RA) so the tracked state stays in
 * step with the registers. Each public wrapper shown checks its slot in __HookSlots; a non-null
 * delegate runs instead of the _Orig body, which then does not run at all.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;
public static partial class nfs4_main
{
    /// <summary>
    /// Reads entry A0 of a table of 16-bit values and returns it in V0. When A1 is anything other
    /// than 0xFFFFFFFF, the entry is shifted left first.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_FgetRXXa_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.V0 = 0x801D0000u;
        if (CpuTracking) Lui(2, c.V0);
        // V0 now holds the table base. The entry address is base + A0*2, so A0 = 3 reads base+6.
        c.V0 = memory.ReadU32(c.V0 + 0x6B68);
        if (CpuTracking) Lw(2, c.V0 + 0x6B68, c.V0);
        var s_1 = c.A0;
        c.A0 = c.A0 << 1;
        if (CpuTracking) Sll(4, 4, 1, c.A0, s_1);
        var s_2 = c.A0;
        var t_0 = c.V0;
        c.A0 = s_2 + t_0;
        if (CpuTracking) Add(4, 4, 2, c.A0, s_2, t_0);
        c.V0 = 0xFFFFFFFFu;
        if (CpuTracking) Const(2, c.V0);
        // ReadU16 zero-extends the entry into the 32-bit register.
        c.A0 = memory.ReadU16(c.A0);
        if (CpuTracking) Lh(4, c.A0, c.A0);
        // A1 = 0xFFFFFFFF (-1) returns the raw entry. Any other A1 shifts it by the count stored
        // at 0x801D6B90, masked to 0..31. For example, entry 0x0100 with count 3 gives 0x0800.
        if (c.A1 != c.V0)
        {
            c.V0 = 0x801D0000u;
            if (CpuTracking) Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 + 0x6B90);
            if (CpuTracking) Lw(2, c.V0 + 0x6B90, c.V0);
            var sa_0 = c.V0;
            var v0_0 = c.A0;
            c.V0 = v0_0 << ((int)(sa_0) & 0x1F);
            if (CpuTracking) Sll(2, 4, (int)(sa_0) & 0x1F, c.V0, v0_0);
            return;
        }
        c.V0 = c.A0;
        if (CpuTracking) Move(2, 4, c.V0);
        return;
    }
    /// <summary>
    /// Slot 130; the same hook-or-original pattern repeats for slots 131 to 136 below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(130)]
    public static void _spu_FsetPCR(CpuContext c, IMemory m) { var fn = __HookSlots[130]; if (fn != null) { fn(c, m); return; } _spu_FsetPCR_Orig(c, m); }
    /// <summary>
    /// Clears bits 16–18 of the word pointed to by 0x801D6B78, then sets 0x50000 into it when A0 is
    /// zero and 0x30000 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_FsetPCR_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.A1 = 0x801D0000u;
        if (CpuTracking) Lui(5, c.A1);
        c.A1 = memory.ReadU32(c.A1 + 0x6B78);
        if (CpuTracking) Lw(5, c.A1 + 0x6B78, c.A1);
        c.V1 = 0xFFF80000u;
        if (CpuTracking) Lui(3, c.V1);
        c.V0 = memory.ReadU32(c.A1);
        if (CpuTracking) Lw(2, c.A1, c.V0);
        var s_0 = c.V1;
        c.V1 = c.V1 | 0xFFFF;
        if (CpuTracking) Ori(3, 3, 0xFFFF, c.V1, s_0);
        var s_1 = c.V0;
        var s_2 = c.V1;
        c.V0 = s_1 & s_2;
        if (CpuTracking) Bitwise(2, 2, 3, c.V0, s_1, s_2);
        // Both branches first store the cleared word, then reload the pointer and the word before
        // ORing. The target therefore receives two writes, the cleared value and then the set
        // value. With word 0x12345678, the first store writes 0x12305678 and the second writes
        // 0x12355678 (A0 = 0) or 0x12335678 (A0 ≠ 0).
        if (c.A0 == 0)
        {
            memory.WriteU32(c.A1, c.V0);
            if (CpuTracking) Sw(2, c.A1, c.V0);
            c.V0 = 0x801D0000u;
            if (CpuTracking) Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 + 0x6B78);
            if (CpuTracking) Lw(2, c.V0 + 0x6B78, c.V0);
            c.V1 = memory.ReadU32(c.V0);
            if (CpuTracking) Lw(3, c.V0, c.V1);
            c.A0 = 0x50000u;
            if (CpuTracking) Lui(4, c.A0);
        }
        else
        {
            memory.WriteU32(c.A1, c.V0);
            if (CpuTracking) Sw(2, c.A1, c.V0);
            c.V0 = 0x801D0000u;
            if (CpuTracking) Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 + 0x6B78);
            if (CpuTracking) Lw(2, c.V0 + 0x6B78, c.V0);
            c.V1 = memory.ReadU32(c.V0);
            if (CpuTracking) Lw(3, c.V0, c.V1);
            c.A0 = 0x30000u;
            if (CpuTracking) Lui(4, c.A0);
        }
        var s_4 = c.V1;
        var s_5 = c.A0;
        c.V1 = s_4 | s_5;
        if (CpuTracking) Bitwise(3, 3, 4, c.V1, s_4, s_5);
        // V0 holds the reloaded pointer here, so the final store goes wherever 0x801D6B78 points
        // at that moment.
        memory.WriteU32(c.V0, c.V1);
        if (CpuTracking) Sw(3, c.V0, c.V1);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(131)]
    public static void func_801D51E8(CpuContext c, IMemory m) { var fn = __HookSlots[131]; if (fn != null) { fn(c, m); return; } func_801D51E8_Orig(c, m); }
    /// <summary>
    /// Clears bits 24–27 of the word pointed to by 0x801D7B7C's neighbour at 0x801D6B7C and sets
    /// bit 29 with a single store. For example, 0x0A000000 becomes 0x20000000.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D51E8_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.A0 = 0x801D0000u;
        if (CpuTracking) Lui(4, c.A0);
        c.A0 = memory.ReadU32(c.A0 + 0x6B7C);
        if (CpuTracking) Lw(4, c.A0 + 0x6B7C, c.A0);
        c.V1 = 0xF0FF0000u;
        if (CpuTracking) Lui(3, c.V1);
        c.V0 = memory.ReadU32(c.A0);
        if (CpuTracking) Lw(2, c.A0, c.V0);
        var s_0 = c.V1;
        c.V1 = c.V1 | 0xFFFF;
        if (CpuTracking) Ori(3, 3, 0xFFFF, c.V1, s_0);
        var s_1 = c.V0;
        var s_2 = c.V1;
        c.V0 = s_1 & s_2;
        if (CpuTracking) Bitwise(2, 2, 3, c.V0, s_1, s_2);
        c.V1 = 0x20000000u;
        if (CpuTracking) Lui(3, c.V1);
        var s_3 = c.V0;
        var s_4 = c.V1;
        c.V0 = s_3 | s_4;
        if (CpuTracking) Bitwise(2, 2, 3, c.V0, s_3, s_4);
        memory.WriteU32(c.A0, c.V0);
        if (CpuTracking) Sw(2, c.A0, c.V0);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(132)]
    public static void func_801D5210(CpuContext c, IMemory m) { var fn = __HookSlots[132]; if (fn != null) { fn(c, m); return; } func_801D5210_Orig(c, m); }
    /// <summary>
    /// Same as func_801D51E8_Orig, but it ORs 0x22000000, which sets bit 25 inside the cleared
    /// field as well as bit 29. For example, 0x0A000000 becomes 0x22000000.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D5210_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.A0 = 0x801D0000u;
        if (CpuTracking) Lui(4, c.A0);
        c.A0 = memory.ReadU32(c.A0 + 0x6B7C);
        if (CpuTracking) Lw(4, c.A0 + 0x6B7C, c.A0);
        c.V1 = 0xF0FF0000u;
        if (CpuTracking) Lui(3, c.V1);
        c.V0 = memory.ReadU32(c.A0);
        if (CpuTracking) Lw(2, c.A0, c.V0);
        var s_0 = c.V1;
        c.V1 = c.V1 | 0xFFFF;
        if (CpuTracking) Ori(3, 3, 0xFFFF, c.V1, s_0);
        var s_1 = c.V0;
        var s_2 = c.V1;
        c.V0 = s_1 & s_2;
        if (CpuTracking) Bitwise(2, 2, 3, c.V0, s_1, s_2);
        c.V1 = 0x22000000u;
        if (CpuTracking) Lui(3, c.V1);
        var s_3 = c.V0;
        var s_4 = c.V1;
        c.V0 = s_3 | s_4;
        if (CpuTracking) Bitwise(2, 2, 3, c.V0, s_3, s_4);
        memory.WriteU32(c.A0, c.V0);
        if (CpuTracking) Sw(2, c.A0, c.V0);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(133)]
    public static void _spu_Fw1ts(CpuContext c, IMemory m) { var fn = __HookSlots[133]; if (fn != null) { fn(c, m); return; } _spu_Fw1ts_Orig(c, m); }
    /// <summary>
    /// Busy-wait delay that returns nothing and changes no register except V0 and V1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_Fw1ts_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        var s_0 = c.SP;
        c.SP = c.SP - 8u;
        if (CpuTracking) Addi(29, 29, -8, c.SP, s_0);
        c.V0 = 13u;
        if (CpuTracking) Const(2, c.V0);
        // The multiplier (SP+4, starting at 13) and the counter (SP+0) live in stack memory rather
        // than registers, so every pass does real loads and stores.
        memory.WriteU32(c.SP + 0x4, c.V0);
        if (CpuTracking) Sw(2, c.SP + 0x4, c.V0);
        memory.WriteU32(c.SP, 0);
        if (CpuTracking) Sw(0, c.SP, 0);
        // Runs exactly 60 passes: the counter starts at 0 and exits once the signed comparison
        // with 60 fails.
        while (true)
        {
            c.V0 = memory.ReadU32(c.SP);
            if (CpuTracking) Lw(2, c.SP, c.V0);
            var s_10 = c.V0;
            c.V0 = ((int)c.V0 < 60 ? 1u : 0u);
            if (CpuTracking) Slti(2, 2, 60, c.V0, s_10);
            if (c.V0 == 0)
            {
                break;
            }
            // Polling on every pass lets pending interrupts be serviced while the loop waits.
            Interrupts.Poll(c, m);
            c.V1 = memory.ReadU32(c.SP + 0x4);
            if (CpuTracking) Lw(3, c.SP + 0x4, c.V1);
            var s_1 = c.V1;
            // Multiplies by 13 without a multiply: ((v*2 + v) << 2) + v. For example, 13 → 39 →
            // 156 → 169. The product wraps modulo 2^32 and is never read after the loop.
            c.V0 = c.V1 << 1;
            if (CpuTracking) Sll(2, 3, 1, c.V0, s_1);
            var s_2 = c.V0;
            var s_3 = c.V1;
            c.V0 = s_2 + s_3;
            if (CpuTracking) Add(2, 2, 3, c.V0, s_2, s_3);
            var s_4 = c.V0;
            c.V0 = c.V0 << 2;
            if (CpuTracking) Sll(2, 2, 2, c.V0, s_4);
            var s_5 = c.V0;
            var s_6 = c.V1;
            c.V0 = s_5 + s_6;
            if (CpuTracking) Add(2, 2, 3, c.V0, s_5, s_6);
            memory.WriteU32(c.SP + 0x4, c.V0);
            if (CpuTracking) Sw(2, c.SP + 0x4, c.V0);
            c.V0 = memory.ReadU32(c.SP);
            if (CpuTracking) Lw(2, c.SP, c.V0);
            var s_9 = c.V0;
            c.V0 = c.V0 + 1;
            if (CpuTracking) Addi(2, 2, 1, c.V0, s_9);
            memory.WriteU32(c.SP, c.V0);
            if (CpuTracking) Sw(2, c.SP, c.V0);
        }
        // Releases the 8-byte frame so the caller's SP is restored.
        var s_11 = c.SP;
        c.SP = c.SP + 8u;
        if (CpuTracking) Addi(29, 29, 8, c.SP, s_11);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(134)]
    public static void func_801D52A0(CpuContext c, IMemory m) { var fn = __HookSlots[134]; if (fn != null) { fn(c, m); return; } func_801D52A0_Orig(c, m); }
    /// <summary>
    /// Transfers control through the dispatcher to address 176 (0xB0), with T1 = 7 left in place
    /// for the callee. A0–A3 pass through unchanged, and whatever the target leaves in V0 is
    /// returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D52A0_Orig(CpuContext c, IMemory m)
    {
        c.T2 = 176u;
        if (CpuTracking) Const(10, c.T2);
        c.T1 = 7u;
        if (CpuTracking) Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(135)]
    public static void _SpuDataCallback(CpuContext c, IMemory m) { var fn = __HookSlots[135]; if (fn != null) { fn(c, m); return; } _SpuDataCallback_Orig(c, m); }
    /// <summary>
    /// Calls DMACallback_main with A0 = 4 and the incoming A0 moved to A1, inside a 24-byte stack
    /// frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SpuDataCallback_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        var s_0 = c.SP;
        c.SP = c.SP - 24u;
        if (CpuTracking) Addi(29, 29, -24, c.SP, s_0);
        // RA must be saved because the call below overwrites it; restoring it afterwards returns
        // control to this routine's caller.
        memory.WriteU32(c.SP + 0x10, c.RA);
        if (CpuTracking) Sw(31, c.SP + 0x10, c.RA);
        c.A1 = c.A0;
        if (CpuTracking) Move(5, 4, c.A1);
        c.A0 = 4u;
        if (CpuTracking) Const(4, c.A0);
        // RA is set to the call site's return address, as a jal would, so code that inspects RA
        // sees the expected value.
        c.RA = 0x801D52C4u;
        if (CpuTracking) Const(31, c.RA);
        DMACallback_main(c, m);
        c.RA = memory.ReadU32(c.SP + 0x10);
        if (CpuTracking) Lw(31, c.SP + 0x10, c.RA);
        var s_4 = c.SP;
        c.SP = c.SP + 24u;
        if (CpuTracking) Addi(29, 29, 24, c.SP, s_4);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(136)]
    public static void func_801D6B68(CpuContext c, IMemory m) { var fn = __HookSlots[136]; if (fn != null) { fn(c, m); return; } func_801D6B68_Orig(c, m); }
    /// <summary>
    /// Picks a dispatch target from GP read as a signed value. A positive GP goes to 0x801DDB6C;
    /// zero or a negative GP reaches the final Dispatcher.Call with address 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D6B68_Orig(CpuContext c, IMemory m)
    {
        if ((int)c.GP > 0)
        {
            Dispatcher.Call(c, m, 0x801DDB6Cu);
            return;
        }
        if ((int)c.GP > 0)
        {
            Dispatcher.Call(c, m, 0x801DAE70u);
            return;
        }
        if ((int)c.GP > 0)
        {
            Dispatcher.Call(c, m, 0x801DAE84u);
            return;
        }
        if ((int)c.GP > 0)
        {
            Dispatcher.Call(c, m, 0x801DAE98u);
            return;
        }
        if ((int)c.GP > 0)
        {
            Dispatcher.Call(c, m, 0x801DAF3Cu);
            return;
        }
        if ((int)c.GP > 0)
        {
            Dispatcher.Call(c, m, 0x801DABD0u);
            return;
        }
        Dispatcher.Call(c, m, 0u);
        return;
    }
    /// <summary>
    /// Has 137 entries indexed by HookSlot numbers. A null entry means the _Orig body runs. The
    /// wrappers read their slot on every call, so a delegate stored at runtime takes effect on the
    /// next call.
    /// </summary>
    public static readonly Action<CpuContext, IMemory>[] __HookSlots = new Action<CpuContext, IMemory>[137];
}
