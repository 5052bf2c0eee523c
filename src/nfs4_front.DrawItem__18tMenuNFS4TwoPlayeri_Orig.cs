/*
 * Runs translated MIPS menu code for a front-end screen. A per-item routine computes a value from
 * the item's index and a global flag byte, then calls the item's table-dispatched entry. A
 * constructor-style routine forwards stack arguments to __9tMenuNFS4Ui..., stores a fixed address
 * in the object, then passes the item list to tMenuConstructor__5tMenuP9tMenuItemPv. A short
 * routine writes that same address before calling ___9tMenuNFS4. A draw routine sets a help
 * rectangle and walks a zero-terminated item array. Each routine takes arguments in CpuContext
 * A0–A3 and the emulated stack, saves RA and any saved registers in its own frame, and restores
 * them before popping SP. Every Pgxp call mirrors the preceding register or memory operation into
 * the PGXP tracker, and only when CPU tracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_front {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawItem__18tMenuNFS4TwoPlayeri_Orig(CpuContext c, IMemory m) {
            // The cast assumes the caller passes a PSMemory; any other IMemory implementation
            // throws InvalidCastException.
            PSMemory mem = (PSMemory)m;
            uint src, rhs;
            // Opens a 24-byte frame in which only RA is saved, at SP+16.
            src = c.SP; c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, src);
            // Loads the pointer stored at 0x80050000+6568 and reads the byte at offset 556 of the
            // object it points to; that byte alone chooses the base value added below.
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 6568);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 6568, c.V0);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.V1 = mem.ReadU8(c.V0 + 556);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // T0 ends as 148 when the byte equals 1 and as 43 otherwise; the else branch writes 43
            // first and then overwrites it.
            if (c.V1 != c.V0) {
                c.T0 = 43;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            } else {
                c.T0 = 43;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                c.T0 = 148;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            }
            // Builds A2 = A1*18 + T0 as (((A1<<3)+A1)<<1)+T0. Example: index 2 with the byte equal
            // to 1 gives 2*18+148 = 184; with any other byte it gives 2*18+43 = 79.
            src = c.A1; c.V0 = c.A1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, src);
            src = c.A0; rhs = c.V0; c.V0 = src + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, src, rhs);
            src = c.A1; c.A2 = c.A1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 5, 3, c.A2, src);
            src = c.A2; rhs = c.A1; c.A2 = src + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 5, c.A2, src, rhs);
            src = c.A2; c.A2 = c.A2 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 1, c.A2, src);
            src = c.T0; rhs = c.A2; c.A2 = src + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 8, 6, c.A2, src, rhs);
            // The item pointer is read from the array of 32-bit words at A0+16, indexed by A1.
            // Draw__15tMenuNFS4Bottom_Orig walks the same layout.
            c.V0 = mem.ReadU32(c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16, c.V0);
            c.A3 = mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A0 + 8, c.A3);
            c.V1 = mem.ReadU32(c.V0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 24, c.V1);
            // Through xor followed by an unsigned compare against 1, A3 becomes 1 only when the
            // index equals the word at offset 8 of the menu object, and 0 otherwise.
            src = c.A1; rhs = c.A3; c.A3 = src ^ rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 5, 7, c.A3, src, rhs);
            // Adds the signed halfword at table+40 to the item pointer to form A0. The table
            // pointer comes from item+24, and the function address is taken from table+44. A1 is
            // fixed at 10.
            c.A0 = (uint)(short)mem.ReadU16(c.V1 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 40, c.A0);
            c.A1 = 10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            src = c.V0; rhs = c.A0; c.A0 = src + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, src, rhs);
            c.V0 = mem.ReadU32(c.V1 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 44, c.V0);
            src = c.A3; c.A3 = (uint)(c.A3 < 1 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(7, 7, (ushort)1, c.A3, src);
            // Dispatcher.Call runs the routine mapped to that address with A0 = adjusted item, A1
            // = 10, A2 = computed value and A3 = flag. RA holds the return address that routine
            // sees.
            c.RA = 2147596440;
            Dispatcher.Call(c, m, c.V0);
            // Restores RA and pops the frame; nothing is returned in V0.
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            src = c.SP; c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, src);
        }

        /// <summary>
        /// Hook slot 142: an installed delegate runs instead of the original routine, which is then
        /// not called. With no hook, control goes straight to the _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(142)]
        public static void __15tMenuNFS4BottomUiP7tScreenP5tMenuT3PFR12tMenuCommand_vsP9tMenuIteme(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook_fn = __HookSlots[142];
            if (__hook_fn != null) { __hook_fn(c, m); return; }
            __15tMenuNFS4BottomUiP7tScreenP5tMenuT3PFR12tMenuCommand_vsP9tMenuIteme_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __15tMenuNFS4BottomUiP7tScreenP5tMenuT3PFR12tMenuCommand_vsP9tMenuIteme_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint src;
            // With a 40-byte frame, the caller's stack arguments sit at SP+56 onward, which is the
            // caller's SP+16.
            src = c.SP; c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, src);
            mem.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            // S0 keeps the object pointer across both calls because A0 is not preserved by
            // callees. It is also the value returned in V0.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // Copies three caller stack words into this frame's outgoing area at SP+16..24 for the
            // base call. The third is cut to its low 16 bits and sign-extended, so 0x0001FFFF
            // becomes -1. The word at SP+68 is read here and read again after the call as A1.
            c.T0 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 56, c.T0);
            c.T1 = mem.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 60, c.T1);
            c.V0 = mem.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64, c.V0);
            c.V1 = mem.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 68, c.V1);
            mem.WriteU32(c.SP + 36, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
            src = c.V0; c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, src);
            src = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, src);
            mem.WriteU32(c.SP + 16, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16, c.T0);
            mem.WriteU32(c.SP + 20, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 20, c.T1);
            mem.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
            // A0 to A3 are passed unchanged, so __9tMenuNFS4Ui... receives the same four register
            // arguments this routine received.
            c.RA = 2147596512;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __9tMenuNFS4UiP7tScreenP5tMenuT3PFR12tMenuCommand_vs(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // After the base call, A1 becomes the caller's fourth stack word (SP+68) and A2 the
            // address just past it (SP+72). tMenuConstructor__5tMenuP9tMenuItemPv thus gets the
            // first item pointer and a pointer to any further stack arguments.
            src = c.SP; c.A2 = c.SP + 72;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)72, c.A2, src);
            c.V0 = 2147549184;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = mem.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 68, c.A1);
            // Stores 0x80010000+1752 at offset 104 only after the base call returns, so any value
            // that call wrote there is replaced before the menu is built.
            src = c.V0; c.V0 = c.V0 + 1752;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1752, c.V0, src);
            mem.WriteU32(c.S0 + 104, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 104, c.V0);
            c.RA = 2147596540;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            tMenuConstructor__5tMenuP9tMenuItemPv(c, m);
            // Returns the object pointer in V0, then restores RA and S0 from the frame before SP
            // is popped.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.RA = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S0 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            src = c.SP; c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, src);
        }

        /// <summary>
        /// Hook slot 143 works the same way: when a hook is set, func_8001B910_Orig is replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(143)]
        public static void func_8001B910(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook_fn = __HookSlots[143];
            if (__hook_fn != null) { __hook_fn(c, m); return; }
            func_8001B910_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001B910_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint src;
            src = c.SP; c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, src);
            // Writes the same address the constructor uses, 0x80010000+1752, to offset 104 of the
            // object in A0. It then calls ___9tMenuNFS4 with all argument registers unchanged.
            c.V0 = 2147549184;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            src = c.V0; c.V0 = c.V0 + 1752;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1752, c.V0, src);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            mem.WriteU32(c.A0 + 104, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 104, c.V0);
            c.RA = 2147596584;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ___9tMenuNFS4(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            src = c.SP; c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, src);
        }

        /// <summary>
        /// Hook slot 144 works the same way: when a hook is set, Draw__15tMenuNFS4Bottom_Orig is
        /// replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(144)]
        public static void Draw__15tMenuNFS4Bottom(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook_fn = __HookSlots[144];
            if (__hook_fn != null) { __hook_fn(c, m); return; }
            Draw__15tMenuNFS4Bottom_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw__15tMenuNFS4Bottom_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint src, rhs;
            // The 40-byte frame holds S0, S1, RA and a block of four halfwords at SP+16 that is
            // passed by address.
            src = c.SP; c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, src);
            mem.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            // Fills SP+16..22 with the halfwords 57, 198, 114 and 11 in that order. Their address
            // goes in A0 to MenuNFS4_SetHelpPos__FR4RECT; RA and S0 are saved between the stores.
            src = c.SP; c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, src);
            c.V0 = 57;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 16, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16, c.V0);
            c.V0 = 198;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 18, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18, c.V0);
            c.V0 = 114;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            c.V0 = 11;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
            mem.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            mem.WriteU16(c.SP + 22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            c.RA = 2147596660;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            MenuNFS4_SetHelpPos__FR4RECT(c, m);
            // If the first item slot at this+16 is zero, the loop is skipped and no item is drawn;
            // otherwise S0 counts items from 0.
            c.V0 = mem.ReadU32(c.S1 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 16, c.V0);
            if (c.V0 == 0) {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            } else {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                while (true) {
                    // Interrupts.Poll runs once per item, so pending emulated interrupts are
                    // serviced while the list is walked.
                    Interrupts.Poll(c, m);
                    // The index is sign-extended from 16 bits before scaling by 4, so item i is
                    // read from this+16+4*i.
                    src = c.S0; c.A3 = c.S0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 16, 16, c.A3, src);
                    src = c.A3; c.A3 = (uint)((int)c.A3 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, src);
                    src = c.A3; c.V0 = c.A3 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 2, c.V0, src);
                    src = c.S1; rhs = c.V0; c.V0 = src + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, src, rhs);
                    // Unlike DrawItem__18tMenuNFS4TwoPlayeri_Orig, A1 and A2 are both 0 here. A3
                    // is the same flag: 1 only when the index equals the word at this+8.
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.V1 = mem.ReadU32(c.V0 + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 16, c.V1);
                    c.V0 = mem.ReadU32(c.S1 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8, c.V0);
                    c.A2 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                    src = c.A3; rhs = c.V0; c.A3 = src ^ rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 2, c.A3, src, rhs);
                    // Uses the same call shape: table pointer at item+24, signed halfword
                    // adjustment at table+40, function address at table+44.
                    c.T0 = mem.ReadU32(c.V1 + 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 24, c.T0);
                    src = c.A3; c.A3 = (uint)(c.A3 < 1 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(7, 7, (ushort)1, c.A3, src);
                    c.A0 = (uint)(short)mem.ReadU16(c.T0 + 40);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T0 + 40, c.A0);
                    c.V0 = mem.ReadU32(c.T0 + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 44, c.V0);
                    src = c.V1; rhs = c.A0; c.A0 = src + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, src, rhs);
                    c.RA = 2147596740;
                    Dispatcher.Call(c, m, c.V0);
                    // Looks ahead at the next slot. (i+1)<<16 followed by an arithmetic >>14 gives
                    // the sign-extended 16-bit index times 4; for example, i=2 reads this+16+12. A
                    // zero word ends the loop, so the array must be zero-terminated.
                    src = c.S0; c.V1 = c.S0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)1, c.V1, src);
                    src = c.V1; c.V0 = c.V1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, src);
                    src = c.V0; c.V0 = (uint)((int)c.V0 >> 14);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, src);
                    src = c.S1; rhs = c.V0; c.V0 = src + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, src, rhs);
                    c.V0 = mem.ReadU32(c.V0 + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16, c.V0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                }
                c.S0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
            }
            // Restores RA, S1 and S0 from the frame and pops 40 bytes; the S0 count left by the
            // loop is discarded.
            c.RA = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S1 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            src = c.SP; c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, src);
        }
    }
}
