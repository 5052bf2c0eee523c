/*
 * Runs the options menu's transition-off and transition-on routines as translated MIPS code,
 * working on the CPU registers in CpuContext and guest memory in PSMemory. Each routine takes the
 * menu object in A0, sets a byte at +112 and words at +108 and +116, then walks the
 * zero-terminated list of item pointers that starts at +16. For each item it calls a function
 * found through the item's table at +24, so each item handles its own transition. The public entry
 * points first check a hook slot, which lets a registered hook replace the original routine. When
 * Pgxp.CpuTracking is on, every register and memory step is also reported to PgxpCpu so the
 * tracker stays in step with the emulated state.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_front {
/// <summary>
/// Turns the menu off: stores 0x28 in the byte at +112 and 0 at +116, calls each item's off handler
/// from table offsets 56 and 60, then sets +108 to 1 once all the calls have returned.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionOff__12tOptionsMenu_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
            PSMemory mem = (PSMemory)m;
            {
                // Opens a 32-byte stack frame, with S0 at SP+16, S1 at SP+20 and RA at SP+24; the
                // epilogue reads them back from the same slots.
                c.SP = (uint)(c.SP - 32u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, (uint)(c.SP + 32u));
                mem.WriteU32(c.SP + 20u, c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 20u), c.S1);
                // The menu pointer and the loop index go in S1 and S0 because, under the MIPS
                // calling convention, they survive the dispatched calls, while A0, V0 and V1 do
                // not.
                c.S1 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                mem.WriteU32(c.SP + 16u, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16u), c.S0);
                c.S0 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                mem.WriteU32(c.SP + 24u, c.RA);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 24u), c.RA);
                // The first list slot at +16 is read before anything else; if it is zero the menu
                // has no items and the loop is skipped.
                c.V1 = mem.ReadU32(c.S1 + 16u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S1 + 16u), c.V1);
                c.V0 = 0x28u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Only the low byte of V0 is stored, so +112 receives 0x28.
                mem.WriteU8(c.S1 + 112u, (byte)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S1 + 112u), 0x28u);
                // Both branches store 0 at +116; the test on the first slot only decides whether
                // the item loop runs.
                if (c.V1 == 0u) {
                    mem.WriteU32(c.S1 + 116u, 0x0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S1 + 116u), 0x0u);
                } else {
                    mem.WriteU32(c.S1 + 116u, 0x0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S1 + 116u), 0x0u);
                    while (true) {
                        // Interrupts are polled once per item, so pending interrupts are serviced
                        // during long lists.
                        Interrupts.Poll(c, m);
                        uint index = c.S0;
                        // Shifting left by 16 and then arithmetically right by 14 sign-extends the
                        // low 16 bits of the index and multiplies it by 4. For example, index 3
                        // gives 0x30000 and then 12, so the slot is at menu+28, while 0x8000 gives
                        // -131072.
                        c.V0 = (c.S0 << 16);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, index);
                        uint shifted = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 14);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, shifted);
                        uint menu = c.S1;
                        uint offset = c.V0;
                        c.V0 = (uint)(menu + c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, menu, offset);
                        // Loads the item pointer, then the item's table pointer at +24, the signed
                        // halfword adjustment at table+56 and the function address at table+60.
                        c.V1 = mem.ReadU32(c.V0 + 16u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V0 + 16u), c.V1);
                        c.V0 = mem.ReadU32(c.V1 + 24u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 24u), c.V0);
                        c.A0 = (uint)(short)(mem.ReadU16(c.V0 + 56u));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(c.V0 + 56u), c.A0);
                        c.V0 = mem.ReadU32(c.V0 + 60u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 60u), c.V0);
                        uint item = c.V1;
                        uint adjust = c.A0;
                        // The first argument is the item pointer plus the signed adjustment, so a
                        // negative halfword moves it backwards.
                        c.A0 = (uint)(item + adjust);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, item, adjust);
                        // RA is set to the return address the guest code expects before
                        // Dispatcher.Call runs the function whose address is in V0.
                        c.RA = 0x8001c794u;
                        Dispatcher.Call(c, m, c.V0);
                        uint current = c.S0;
                        // The next slot is read only after the call returns, so the loop sees any
                        // change the handler made to the list.
                        c.V1 = c.S0 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, 1, c.V1, current);
                        uint next = c.V1;
                        c.V0 = (c.V1 << 16);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, next);
                        uint nextShifted = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 14);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, nextShifted);
                        uint menuBase = c.S1;
                        uint nextOffset = c.V0;
                        c.V0 = (uint)(menuBase + c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, menuBase, nextOffset);
                        c.V0 = mem.ReadU32(c.V0 + 16u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 16u), c.V0);
                        // The loop stops at the first zero slot; it has no count limit, so the
                        // list must end with a zero word.
                        if (c.V0 == 0u) break;
                        c.S0 = c.V1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                    }
                    c.S0 = c.V1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                }
                // In this routine +108 is set to 1 only after every item has been called.
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S1 + 108u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S1 + 108u), c.V0);
                // Restores RA, S1 and S0 from their frame slots and releases the 32 bytes, giving
                // the caller its callee-saved registers back unchanged.
                c.RA = mem.ReadU32(c.SP + 24u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 24u), c.RA);
                c.S1 = mem.ReadU32(c.SP + 20u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20u), c.S1);
                c.S0 = mem.ReadU32(c.SP + 16u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16u), c.S0);
                c.SP = (uint)(c.SP + 32u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, (uint)(c.SP - 32u));
            }
        }
/// <summary>
/// Runs the hook registered in slot 182 in place of the original routine, if there is one;
/// otherwise it falls through to TransitionOn__12tOptionsMenu_Orig.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(182)]
public static void TransitionOn__12tOptionsMenu(CpuContext c, IMemory m) {
    var hook = __HookSlots[182];
    if (hook != null) { hook(c, m); return; }
                    TransitionOn__12tOptionsMenu_Orig(c, m);
}
        /// <summary>
        /// Turns the menu on: stores byte 0xD8 at +112, sets +108 to 1, stores 0x228 at +116, and
        /// then calls each item's on handler from table offsets 64 and 68.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionOn__12tOptionsMenu_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            {
                c.SP = (uint)(c.SP - 32u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, (uint)(c.SP + 32u));
                mem.WriteU32(c.SP + 20u, c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 20u), c.S1);
                c.S1 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                mem.WriteU32(c.SP + 16u, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16u), c.S0);
                c.S0 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                mem.WriteU32(c.SP + 24u, c.RA);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 24u), c.RA);
                c.V1 = mem.ReadU32(c.S1 + 16u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S1 + 16u), c.V1);
                // Only the low byte 0xD8 reaches +112. Read as a signed byte this is -40, the
                // negation of the 0x28 that TransitionOff stores.
                c.V0 = 0xffffffd8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.S1 + 112u, (byte)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S1 + 112u), 0xffffffd8u);
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Unlike TransitionOff, +108 is set to 1 before the loop, so the item handlers
                // already see it set.
                mem.WriteU32(c.S1 + 108u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S1 + 108u), c.V0);
                // The constant 0x228 is loaded before the branch, and both paths store it at +116.
                c.V0 = 0x228u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == 0u) {
                    mem.WriteU32(c.S1 + 116u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S1 + 116u), c.V0);
                } else {
                    mem.WriteU32(c.S1 + 116u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S1 + 116u), c.V0);
                    while (true) {
                        // Polls interrupts once per item, as in TransitionOff.
                        Interrupts.Poll(c, m);
                        uint index = c.S0;
                        // Uses the same sign-extending scaling of the index by 4 as TransitionOff.
                        c.V0 = (c.S0 << 16);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, index);
                        uint shifted = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 14);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, shifted);
                        uint menu = c.S1;
                        uint offset = c.V0;
                        c.V0 = (uint)(menu + c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, menu, offset);
                        c.V1 = mem.ReadU32(c.V0 + 16u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V0 + 16u), c.V1);
                        // This routine reads the adjustment from table+64 and the function address
                        // from table+68, where TransitionOff uses +56 and +60.
                        c.V0 = mem.ReadU32(c.V1 + 24u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 24u), c.V0);
                        c.A0 = (uint)(short)(mem.ReadU16(c.V0 + 64u));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(c.V0 + 64u), c.A0);
                        c.V0 = mem.ReadU32(c.V0 + 68u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 68u), c.V0);
                        uint item = c.V1;
                        uint adjust = c.A0;
                        c.A0 = (uint)(item + adjust);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, item, adjust);
                        // Sets the return address in RA and dispatches to the item's on handler
                        // with the adjusted item pointer in A0.
                        c.RA = 0x8001c838u;
                        Dispatcher.Call(c, m, c.V0);
                        uint current = c.S0;
                        c.V1 = c.S0 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, 1, c.V1, current);
                        uint next = c.V1;
                        c.V0 = (c.V1 << 16);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, next);
                        uint nextShifted = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 14);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, nextShifted);
                        uint menuBase = c.S1;
                        uint nextOffset = c.V0;
                        c.V0 = (uint)(menuBase + c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, menuBase, nextOffset);
                        // Like the off loop, this one ends at the first zero slot, which is read
                        // after the call returns.
                        c.V0 = mem.ReadU32(c.V0 + 16u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 16u), c.V0);
                        if (c.V0 == 0u) break;
                        c.S0 = c.V1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                    }
                    c.S0 = c.V1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                }
                // The epilogue restores RA, S1 and S0 and releases the frame.
                c.RA = mem.ReadU32(c.SP + 24u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 24u), c.RA);
                c.S1 = mem.ReadU32(c.SP + 20u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20u), c.S1);
                c.S0 = mem.ReadU32(c.SP + 16u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16u), c.S0);
                c.SP = (uint)(c.SP + 32u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, (uint)(c.SP - 32u));
            }
        }
/// <summary>
/// Runs the hook in slot 183 if one is registered; otherwise it calls
/// TransitionIsFinished__12tOptionsMenu_Orig with the same context and memory.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(183)]
public static void TransitionIsFinished__12tOptionsMenu(CpuContext c, IMemory m) {
    var hook = __HookSlots[183];
    if (hook != null) { hook(c, m); return; }
                    TransitionIsFinished__12tOptionsMenu_Orig(c, m);
}
}
}
