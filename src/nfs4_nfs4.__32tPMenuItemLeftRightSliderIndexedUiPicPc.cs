/*
 * Implements menu-item routines as functions over an emulated MIPS register file (CpuContext) and
 * memory (IMemory cast to PSMemory). Arguments arrive in A0–A3 and on the stack, results leave in
 * V0, and saved registers are spilled to a frame carved below SP. Every hooked entry first checks
 * its slot in __HookSlots and, when a hook is installed, runs it instead of the matching _Orig
 * body. The methods named with a leading __ call a base routine, then store a fixed word at object
 * offset 8 and their extra arguments at later offsets; func_800A8970 and func_800A89BC read those
 * fields back, temporarily offset the word at +12 by an indexed byte, and call ProcessInput or
 * Draw. Each register and memory step is mirrored to PgxpCpu while CpuTracking is on.
 */
using System;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1083)]
        public static void __32tPMenuItemLeftRightSliderIndexedUiPicPc(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // A non-null entry in slot 1083 fully replaces the body: the hook gets the same
            // context and memory and _Orig is not run, so the hook alone decides what registers
            // and memory look like on return.
            var hook = __HookSlots[1083]; if (hook != null) { hook(c, m); return; }
            __32tPMenuItemLeftRightSliderIndexedUiPicPc_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void __32tPMenuItemLeftRightSliderIndexedUiPicPc_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast throws InvalidCastException if the memory passed in is some other IMemory
            // implementation, so every _Orig body requires a PSMemory.
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint old0;
            // Opens a 32-byte frame; S0, S1 and RA are saved at SP+16, SP+20 and SP+24 and read
            // back from the same slots before SP is raised again.
            c.SP = c.SP - 32u;
            // Register 29 is SP in the tracking calls; old0 recomputes the value SP had before the
            // subtraction so the tracker sees both the old and the new value.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, c.SP, old0 = ((uint)(c.SP + 32u)));
            mem.WriteU32(c.SP + 16u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // The object pointer is kept in S0 because the base call below may change A0, and S0
            // was spilled first so the caller's value survives.
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // SP+48 is 16 bytes above the caller's SP, which under the MIPS calling convention (16
            // bytes reserved for A0–A3) is where a fifth argument is passed.
            c.S1 = mem.ReadU32(c.SP + 48u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 48u, c.S1);
            mem.WriteU32(c.SP + 24u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            uint old1 = c.A3;
            // Only the low byte of the fourth argument is passed on; for example 300 becomes 300 &
            // 255 = 44.
            c.A3 = c.A3 & 255;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(7, 7, 255, c.A3, old1);
            // RA is given a fixed constant before the call; the caller's real RA is already in the
            // frame at SP+24 and is restored before return.
            c.RA = 2148174112u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            __25tPMenuItemLeftRightSliderUiPic(c, m);
            // Returns the object pointer in V0, taken from S0 because V0 may have been overwritten
            // by the base call.
            c.V0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
            c.V1 = 2147811328u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            uint old2;
            // The word is built as an upper half plus 26984 and stored at object+8 only after the
            // base call, so it replaces whatever the base call left there.
            c.V1 = c.V1 + 26984u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 26984, c.V1, old2 = ((uint)(c.V1 - 26984u)));
            mem.WriteU32(c.V0 + 8u, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0 + 8u, c.V1);
            // The fifth argument is kept at object+20; func_800A8970 and func_800A89BC later read
            // it as the address of a byte index.
            mem.WriteU32(c.V0 + 20u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.V0 + 20u, c.S1);
            // Restores RA, S1 and S0 from the frame before SP is raised, since the reads are
            // addressed relative to the lowered SP.
            c.RA = mem.ReadU32(c.SP + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint old3;
            c.SP = c.SP + 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, old3 = ((uint)(c.SP - 32u)));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1084)]
        public static void func_800A8948(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1084]; if (hook != null) { hook(c, m); return; }
            func_800A8948_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A8948_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint old0;
            // A 24-byte frame is enough here because only RA needs saving, at SP+16.
            c.SP = c.SP - 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, old0 = ((uint)(c.SP + 24u)));
            c.V0 = 2147811328u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint old1;
            c.V0 = c.V0 + 26984u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 26984, c.V0, old1 = ((uint)(c.V0 - 26984u)));
            mem.WriteU32(c.SP + 16u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // Writes the same word as the routine above stores at +8, then hands A0–A3 unchanged
            // to func_800A8510.
            mem.WriteU32(c.A0 + 8u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
            c.RA = 2148174176u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_800A8510(c, m);
            // RA is reloaded from the frame so return goes to the caller and not to the constant
            // set before the call.
            c.RA = mem.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint old2;
            c.SP = c.SP + 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, old2 = ((uint)(c.SP - 24u)));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1085)]
        public static void func_800A8970(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1085]; if (hook != null) { hook(c, m); return; }
            func_800A8970_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A8970_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint old0;
            c.SP = c.SP - 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, c.SP, old0 = ((uint)(c.SP + 32u)));
            mem.WriteU32(c.SP + 16u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 24u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // Follows the pointer stored at +20 and reads one unsigned byte from that address,
            // giving an index from 0 to 255.
            c.V0 = mem.ReadU32(c.S0 + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
            c.V0 = (uint)mem.ReadU8(c.V0);
            // A byte load has no tracked value, so register 2's tracking is cleared rather than
            // recorded.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            // The current word at +12 is kept in S1 so it can be put back after the call.
            c.S1 = mem.ReadU32(c.S0 + 12u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.S0 + 12u, c.S1);
            uint old1;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, old1 = ((uint)(c.V0 >> 2)));
            uint old2;
            c.V0 = c.S1 + c.V0;
            // The index is scaled by 4 and added to the +12 word, stepping over 4-byte entries;
            // for example an index of 3 with +12 holding 4096 gives 4096 + 12 = 4108. The addition
            // wraps as uint on overflow.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 17, 2, c.V0, old2 = c.S1, (uint)(c.V0 - c.S1));
            // The adjusted value is written into the object so ProcessInput sees it at +12 while
            // it runs; A0 still holds the object pointer and A1–A3 are passed through.
            mem.WriteU32(c.S0 + 12u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
            c.RA = 2148174244u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            ProcessInput__25tPMenuItemLeftRightSliderR13tInputKeyTypeR13tPMenuCommand(c, m);
            // Puts the saved value back at +12, so the offset lasts only for the call and any
            // value ProcessInput wrote to +12 is discarded.
            mem.WriteU32(c.S0 + 12u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.S0 + 12u, c.S1);
            c.RA = mem.ReadU32(c.SP + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint old3;
            c.SP = c.SP + 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, old3 = ((uint)(c.SP - 32u)));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1086)]
        public static void func_800A89BC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1086]; if (hook != null) { hook(c, m); return; }
            func_800A89BC_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A89BC_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint old0;
            c.SP = c.SP - 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, c.SP, old0 = ((uint)(c.SP + 32u)));
            mem.WriteU32(c.SP + 16u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 24u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // Same adjust, call and restore sequence as func_800A8970: the byte at the +20
            // pointer, times 4, is added to the +12 word for the duration of the call.
            c.V0 = mem.ReadU32(c.S0 + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
            c.V0 = (uint)mem.ReadU8(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            c.S1 = mem.ReadU32(c.S0 + 12u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.S0 + 12u, c.S1);
            uint old1;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, old1 = ((uint)(c.V0 >> 2)));
            uint old2;
            c.V0 = c.S1 + c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 17, 2, c.V0, old2 = c.S1, (uint)(c.V0 - c.S1));
            mem.WriteU32(c.S0 + 12u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
            // Fixed return-address constant for the Draw call; the caller's RA is safe at SP+24.
            c.RA = 2148174320u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            Draw__25tPMenuItemLeftRightSliderb(c, m);
            // Restores the original +12 word after Draw, so the object ends unchanged at that
            // offset whatever Draw stored there.
            mem.WriteU32(c.S0 + 12u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.S0 + 12u, c.S1);
            c.RA = mem.ReadU32(c.SP + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint old3;
            c.SP = c.SP + 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, old3 = ((uint)(c.SP - 32u)));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1087)]
        public static void __24tPMenuItemGoToMenuButtonUiP6tPMenuPFR13tPMenuCommand_v(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1087]; if (hook != null) { hook(c, m); return; }
            __24tPMenuItemGoToMenuButtonUiP6tPMenuPFR13tPMenuCommand_v_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void __24tPMenuItemGoToMenuButtonUiP6tPMenuPFR13tPMenuCommand_v_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint old0;
            // Opens a 32-byte frame saving S0, S1, S2 and RA at SP+16, SP+20, SP+24 and SP+28, one
            // more slot than the slider routine because three arguments must outlive the call.
            c.SP = c.SP - 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, c.SP, old0 = ((uint)(c.SP + 32u)));
            mem.WriteU32(c.SP + 16u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // The third and fourth arguments are copied into callee-saved S1 and S2 because the
            // base call may overwrite A2 and A3.
            c.S1 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 6, c.S1);
            mem.WriteU32(c.SP + 24u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 28u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            c.S2 = c.A3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 7, c.S2);
            c.RA = 2148174380u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // The base routine receives A0–A3 exactly as this method received them.
            func_800A8168(c, m);
            c.V0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
            c.V1 = 2147811328u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            uint old1;
            // Forms the word stored at +8 as an upper half plus 26928, and writes it after the
            // base call so it replaces anything the base call stored at that offset.
            c.V1 = c.V1 + 26928u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 26928, c.V1, old1 = ((uint)(c.V1 - 26928u)));
            mem.WriteU32(c.V0 + 8u, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0 + 8u, c.V1);
            // The third argument is stored at +12, which is the field func_800A8A84 returns; the
            // fourth goes to +16.
            mem.WriteU32(c.V0 + 12u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.V0 + 12u, c.S1);
            mem.WriteU32(c.V0 + 16u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.V0 + 16u, c.S2);
            // Registers are restored in reverse order of saving; V0 still holds the object pointer
            // for the caller.
            c.RA = mem.ReadU32(c.SP + 28u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint old2;
            c.SP = c.SP + 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, old2 = ((uint)(c.SP - 32u)));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1088)]
        public static void func_800A8A5C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1088]; if (hook != null) { hook(c, m); return; }
            func_800A8A5C_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A8A5C_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint old0;
            c.SP = c.SP - 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, old0 = ((uint)(c.SP + 24u)));
            c.V0 = 2147811328u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint old1;
            c.V0 = c.V0 + 26928u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 26928, c.V0, old1 = ((uint)(c.V0 - 26928u)));
            mem.WriteU32(c.SP + 16u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // Stores the same +8 word as the routine above, then passes A0–A3 unchanged to
            // func_800A819C.
            mem.WriteU32(c.A0 + 8u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
            c.RA = 2148174452u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_800A819C(c, m);
            // Recovers the caller's RA, which the constant set before the call had replaced.
            c.RA = mem.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint old2;
            c.SP = c.SP + 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, old2 = ((uint)(c.SP - 24u)));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1089)]
        public static void func_800A8A84(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1089]; if (hook != null) { hook(c, m); return; }
            func_800A8A84_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A8A84_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            // Leaf routine with no frame: returns in V0 the word at object+12, the slot where the
            // constructor above stored its third argument.
            c.V0 = mem.ReadU32(c.A0 + 12u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 12u, c.V0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1090)]
        public static void ProcessInput__24tPMenuItemGoToMenuButtonR13tInputKeyTypeR13tPMenuCommand(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Slot 1090 works like the other hook slots: an installed hook runs in place of the
            // _Orig body and receives the same context and memory.
            var hook = __HookSlots[1090]; if (hook != null) { hook(c, m); return; }
            ProcessInput__24tPMenuItemGoToMenuButtonR13tInputKeyTypeR13tPMenuCommand_Orig(c, m);
        }
    }
}
