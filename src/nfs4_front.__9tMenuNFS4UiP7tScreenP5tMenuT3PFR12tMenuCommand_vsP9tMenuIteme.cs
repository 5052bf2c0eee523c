/*
 * Implements the tMenuNFS4 menu routines as operations on an emulated CPU context and memory. Each
 * public entry first checks its numbered hook slot, and if a delegate is installed there it runs
 * in place of the _Orig body. The bodies follow register conventions: A0 carries the object, stack
 * frames are carved from SP, and saved registers are restored before return. Each register or
 * memory step is mirrored into PgxpCpu when Pgxp.CpuTracking is on. The two longest-named methods
 * call the tMenu base first and then store 0x80010798 at object offset 104, while ___9tMenuNFS4
 * stores that value before calling ___5tMenu.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Dispatches through hook slot 128. An installed delegate fully replaces the _Orig body, which
    /// then does not run at all.
    /// </summary>
    [HookSlot(128), MethodImpl(MethodImplOptions.NoInlining)]
    public static void __9tMenuNFS4UiP7tScreenP5tMenuT3PFR12tMenuCommand_vsP9tMenuIteme(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> __hook = __HookSlots[128];
        if (__hook is not null) { __hook(c, m); return; }
        __9tMenuNFS4UiP7tScreenP5tMenuT3PFR12tMenuCommand_vsP9tMenuIteme_Orig(c, m);
    }

    /// <summary>
    /// Builds the object through the tMenu base call, then runs
    /// tMenuConstructor__5tMenuP9tMenuItemPv with the fourth stack argument and the address of the
    /// stack words that follow it. Returns this in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __9tMenuNFS4UiP7tScreenP5tMenuT3PFR12tMenuCommand_vsP9tMenuIteme_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint __tmp;
        // Opens a 40-byte frame, so the caller's stack arguments, which began at the caller's
        // SP+16, are now at SP+56 onwards.
        c.SP = (__tmp = c.SP) - 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, __tmp); }
        // S0 and RA are saved here because S0 is reused to hold this and each call overwrites RA.
        mem.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32u, c.S0); }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        // Loads the caller's first three stack arguments from SP+56, +60 and +64, and the fourth
        // from SP+68.
        c.T0 = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 56u, c.T0); }
        c.T1 = mem.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 60u, c.T1); }
        c.V0 = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 64u, c.V0); }
        c.V1 = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 68u, c.V1); }
        mem.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36u, c.RA); }
        uint __tmp2;
        // Shifting left 16 and then arithmetic right 16 sign-extends the low half of the third
        // stack argument. For example, 0x0001FFFF becomes 0xFFFFFFFF (-1), while 0x00000005 stays
        // 5.
        c.V0 = (__tmp2 = c.V0) << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, __tmp2); }
        uint __tmp3;
        c.V0 = (uint)((int)(__tmp3 = c.V0) >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, __tmp3); }
        // Places the two words and the sign-extended value in this frame's outgoing stack argument
        // slots at SP+16..24 for the base call. A0 to A3 pass through unchanged.
        mem.WriteU32(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 16u, c.T0); }
        mem.WriteU32(c.SP + 20u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 20u, c.T1); }
        mem.WriteU32(c.SP + 24u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24u, c.V0); }
        c.RA = 0x8001B230u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Callees are not required to keep A0 under this register convention, which is why this
        // was copied to S0 before the call.
        __5tMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vs(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        uint __tmp4 = c.SP;
        // A2 points just past the fourth stack argument, at the caller's SP+32, handing the callee
        // the start of any further stack arguments.
        c.A2 = c.SP + 72u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 72, c.A2, __tmp4); }
        c.V0 = 0x80010000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.A1 = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 68u, c.A1); }
        uint __tmp5;
        // 0x80010000 + 1944 = 0x80010798. It is written to this+104 after the base call, so any
        // value the base call left at that offset is overwritten.
        c.V0 = (__tmp5 = c.V0) + 1944u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1944, c.V0, __tmp5); }
        mem.WriteU32(c.S0 + 104u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 104u, c.V0); }
        c.RA = 0x8001B24Cu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        tMenuConstructor__5tMenuP9tMenuItemPv(c, m);
        // Returns this in V0. RA and S0 are restored from the frame before SP is released.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
        c.RA = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36u, c.RA); }
        c.S0 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32u, c.S0); }
        uint __tmp6;
        c.SP = (__tmp6 = c.SP) + 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, __tmp6); }
    }

    /// <summary>
    /// Dispatches through hook slot 129 in the same way as slot 128.
    /// </summary>
    [HookSlot(129), MethodImpl(MethodImplOptions.NoInlining)]
    public static void __9tMenuNFS4UiP7tScreenP5tMenuT3PFR12tMenuCommand_vs(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> __hook = __HookSlots[129];
        if (__hook is not null) { __hook(c, m); return; }
        __9tMenuNFS4UiP7tScreenP5tMenuT3PFR12tMenuCommand_vs_Orig(c, m);
    }

    /// <summary>
    /// Does the same work as the previous body minus the tMenuConstructor step. It sign-extends the
    /// third stack argument, calls the tMenu base, writes 0x80010798 at offset 104 and returns this
    /// in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __9tMenuNFS4UiP7tScreenP5tMenuT3PFR12tMenuCommand_vs_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint __tmp;
        c.SP = (__tmp = c.SP) - 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, __tmp); }
        mem.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32u, c.S0); }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        c.V1 = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 56u, c.V1); }
        // A0 is borrowed to carry the second stack argument, so this is copied back into A0 from
        // S0 before the call.
        c.A0 = mem.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 60u, c.A0); }
        c.V0 = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 64u, c.V0); }
        mem.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36u, c.RA); }
        uint __tmp2;
        c.V0 = (__tmp2 = c.V0) << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, __tmp2); }
        uint __tmp3;
        c.V0 = (uint)((int)(__tmp3 = c.V0) >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, __tmp3); }
        mem.WriteU32(c.SP + 20u, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 20u, c.A0); }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        mem.WriteU32(c.SP + 16u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16u, c.V1); }
        mem.WriteU32(c.SP + 24u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24u, c.V0); }
        c.RA = 0x8001B298u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        __5tMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vs(c, m);
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
        c.V1 = 0x80010000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        uint __tmp4;
        c.V1 = (__tmp4 = c.V1) + 1944u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1944, c.V1, __tmp4); }
        // V0 already equals this here, so the store goes to this+104.
        mem.WriteU32(c.V0 + 104u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 104u, c.V1); }
        c.RA = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36u, c.RA); }
        c.S0 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32u, c.S0); }
        uint __tmp5;
        c.SP = (__tmp5 = c.SP) + 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, __tmp5); }
    }

    /// <summary>
    /// Dispatches through hook slot 130.
    /// </summary>
    [HookSlot(130), MethodImpl(MethodImplOptions.NoInlining)]
    public static void ___9tMenuNFS4(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> __hook = __HookSlots[130];
        if (__hook is not null) { __hook(c, m); return; }
        ___9tMenuNFS4_Orig(c, m);
    }

    /// <summary>
    /// Writes 0x80010798 at A0+104 before calling ___5tMenu, the reverse of the order used by the
    /// two constructors. A0 and the other argument registers reach ___5tMenu unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ___9tMenuNFS4_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint __tmp;
        c.SP = (__tmp = c.SP) - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __tmp); }
        c.V0 = 0x80010000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint __tmp2;
        c.V0 = (__tmp2 = c.V0) + 1944u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1944, c.V0, __tmp2); }
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        mem.WriteU32(c.A0 + 104u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 104u, c.V0); }
        c.RA = 0x8001B2D0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        ___5tMenu(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        uint __tmp3;
        c.SP = (__tmp3 = c.SP) + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __tmp3); }
    }

    /// <summary>
    /// Dispatches through hook slot 131.
    /// </summary>
    [HookSlot(131), MethodImpl(MethodImplOptions.NoInlining)]
    public static void Initialize__9tMenuNFS4(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> __hook = __HookSlots[131];
        if (__hook is not null) { __hook(c, m); return; }
        Initialize__9tMenuNFS4_Orig(c, m);
    }

    /// <summary>
    /// After the tMenu Initialize, clears offsets 108, 112 and 120 and copies the byte at offset 8
    /// into offset 119. It then counts the item pointers starting at offset 16 into the byte at
    /// 120. When bit 0x200 of the word at offset 0 is set, it sets that bit on every listed item.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Initialize__9tMenuNFS4_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint __tmp;
        c.SP = (__tmp = c.SP) - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __tmp); }
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        mem.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        c.RA = 0x8001B2F4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // S0 keeps this because the base call may change A0.
        Initialize__5tMenu(c, m);
        // Both values are read after the base call, so they reflect what Initialize__5tMenu left
        // in the object.
        c.V0 = mem.ReadU8(c.S0 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.V1 = mem.ReadU32(c.S0 + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 16u, c.V1); }
        mem.WriteU32(c.S0 + 108u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 108u, 0u); }
        mem.WriteU32(c.S0 + 112u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 112u, 0u); }
        mem.WriteU8(c.S0 + 120u, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 120u, 0u); }
        // Both branches store the byte at 119. Only a nonzero first pointer enters the counting
        // loop; otherwise the count stays at 0.
        if (c.V1 == 0)
        {
            mem.WriteU8(c.S0 + 119u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 119u, c.V0); }
        }
        else
        {
            mem.WriteU8(c.S0 + 119u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 119u, c.V0); }
            // Counts consecutive nonzero words at this+16+4*n. Each pass increments the count
            // byte, then tests the word at the new index. With nonzero words at +16 and +20 and a
            // zero at +24, the count goes to 1 (reads +20), then 2 (reads +24, which is zero) and
            // stops at 2. The count is a byte masked with 255, so the index wraps after 255.
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU8(c.S0 + 120u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint __tmp2;
                c.V0 = (__tmp2 = c.V0) + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, __tmp2); }
                mem.WriteU8(c.S0 + 120u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 120u, c.V0); }
                uint __tmp3;
                c.V0 = (__tmp3 = c.V0) & 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 255, c.V0, __tmp3); }
                uint __tmp4;
                c.V0 = (__tmp4 = c.V0) << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __tmp4); }
                uint __tmp5 = c.S0;
                uint __tmp6 = c.V0;
                c.V0 = __tmp5 + __tmp6;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, __tmp5, __tmp6); }
                c.V0 = mem.ReadU32(c.V0 + 16u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 16u, c.V0); }
            }
            while (c.V0 != 0);
        }
        // Bit 0x200 of the object's first word decides whether the flag is passed down to the
        // items. When it is clear, A0 is only zeroed.
        c.V0 = mem.ReadU32(c.S0 + 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
        uint __tmp7 = c.V0;
        c.V0 = c.V0 & 512u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 512, c.V0, __tmp7); }
        if (c.V0 == 0)
        {
            c.A0 = 0x00000000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        }
        else
        {
            c.A0 = 0x00000000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            // Walks the same pointer list from index 0, ORing 0x200 into the first word of each
            // pointed-to item. It stops at the first null entry, with A0 ending one past that
            // index.
            while (true)
            {
                Interrupts.Poll(c, m);
                uint __tmp8 = c.A0;
                // Shifting left 16 and then arithmetic right 14 sign-extends the low 16 bits of
                // the index and multiplies by 4. For example, index 3 gives byte offset 12, so the
                // entry is read at this+28.
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, __tmp8); }
                uint __tmp9 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 14);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 14, c.V0, __tmp9); }
                uint __tmp10 = c.S0;
                uint __tmp11 = c.V0;
                c.V0 = __tmp10 + __tmp11;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, __tmp10, __tmp11); }
                c.V1 = mem.ReadU32(c.V0 + 16u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 16u, c.V1); }
                if (c.V1 == 0)
                {
                    uint __tmp12 = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 1, c.A0, __tmp12); }
                    break;
                }
                uint __tmp13 = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 1, c.A0, __tmp13); }
                c.V0 = mem.ReadU32(c.V1 + 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                uint __tmp14 = c.V0;
                c.V0 = c.V0 | 512u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 512, c.V0, __tmp14); }
                mem.WriteU32(c.V1 + 0u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
            }
        }
        // Restores RA and S0 and releases the 24-byte frame; V0 carries no defined result.
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        uint __tmp15;
        c.SP = (__tmp15 = c.SP) + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __tmp15); }
    }

    /// <summary>
    /// Dispatches through hook slot 132.
    /// </summary>
    [HookSlot(132), MethodImpl(MethodImplOptions.NoInlining)]
    public static void ProcessInput__9tMenuNFS47tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> __hook = __HookSlots[132];
        if (__hook is not null) { __hook(c, m); return; }
        ProcessInput__9tMenuNFS47tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
    }

    /// <summary>
    /// Forwards straight to the tMenu ProcessInput with every argument register as received. The
    /// 24-byte frame only preserves RA across the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ProcessInput__9tMenuNFS47tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint __tmp;
        c.SP = (__tmp = c.SP) - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __tmp); }
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        c.RA = 0x8001B3A0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        ProcessInput__5tMenu7tPlayerR13tInputKeyTypeR12tMenuCommand(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        uint __tmp2;
        c.SP = (__tmp2 = c.SP) + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __tmp2); }
    }
}
