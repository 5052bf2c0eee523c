/*
 * Sets up and draws pause-menu item records through a CpuContext register set and a PSMemory view
 * of memory. Each public method with a HookSlot attribute checks its entry in __HookSlots and runs
 * the installed handler instead of the matching _Orig body. The _Orig bodies pass arguments in
 * A0–A2 and results in V0, keep RA and S0 in a 24-byte stack frame around nested calls, and stamp
 * one of three constant words at offset 8 of the record at A0. After each register or memory
 * change a PgxpCpu call repeats it, using the register numbers (2 for V0, 4 for A0, 29 for SP, 31
 * for RA), but only while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Fills a three-word record at A0 without a stack frame: offset 0 gets zero, offset 4 gets
        /// A1 and offset 8 gets a constant word. V0 gets the record pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __10tPMenuItemUi_Orig(CpuContext c, IMemory m)
        {
            var s = (PSMemory)m;
            // Copied first so that V0 still holds the record address after the writes, and the
            // callers below read it as the result.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var __p0 = c.V1;
            // 2147811328 + 27264 gives 2147838592, the constant stored at offset 8.
            // func_800A8098_Orig stores the same value.
            c.V1 = c.V1 + 27264u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)27264), c.V1, __p0);
            s.WriteU32(c.V0 + 8u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 8u, c.V1);
            // Offset 4 takes A1 unchanged. Zero is then written to offset 0 last, whatever the
            // word held before.
            s.WriteU32(c.V0 + 4u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 4u, c.A1);
            s.WriteU32(c.V0, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1064)]
        public static void func_800A8098(CpuContext c, IMemory m)
        {
            // A non-null handler in slot 1064 replaces the whole _Orig body and returns straight
            // away, so none of that body's writes happen unless the handler does them.
            var __h = __HookSlots[1064];
            if (__h != null) { __h(c, m); return; }
            func_800A8098_Orig(c, m);
        }

        /// <summary>
        /// Always stamps 2147838592 at offset 8 of the record at A0. Bit 0 of A1 then decides
        /// whether func_800A4910 is also called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A8098_Orig(CpuContext c, IMemory m)
        {
            var s = (PSMemory)m;
            var __p0 = c.SP;
            // The 24-byte frame is needed only to keep RA across the nested call. The same pair of
            // steps ends every non-leaf method here.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __p0);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var __p1 = c.V0;
            c.V0 = c.V0 + 27264u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)27264), c.V0, __p1);
            var __p2 = c.A1;
            // Only the low bit counts. A1 = 3 becomes 1 and takes the call branch, and A1 = 2
            // becomes 0 and skips it. The masked value stays in A1, so func_800A4910 gets 1, never
            // the caller's full argument.
            c.A1 = c.A1 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, unchecked((ushort)1), c.A1, __p2);
            s.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // Both branches write offset 8 the same way. They differ only in the call that
            // follows.
            if (c.A1 == 0u)
            {
                s.WriteU32(c.A0 + 8u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
            }
            else
            {
                s.WriteU32(c.A0 + 8u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
                // This link value is loaded into RA before the call and is overwritten when RA is
                // restored from the frame below.
                c.RA = 2148171964u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800A4910(c, m);
            }
            // RA is reloaded from the frame because the nested call replaced it, and SP goes back
            // up by the same 24 bytes.
            c.RA = s.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            var __p3 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __p3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1065)]
        public static void func_800A80CC(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1065];
            if (__h != null) { __h(c, m); return; }
            func_800A80CC_Orig(c, m);
        }

        /// <summary>
        /// Leaf that returns 0 in V0 and changes nothing else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A80CC_Orig(CpuContext c, IMemory m)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1066)]
        public static void func_800A80D4(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1066];
            if (__h != null) { __h(c, m); return; }
            func_800A80D4_Orig(c, m);
        }

        /// <summary>
        /// Leaf that returns 1 in V0 and changes nothing else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A80D4_Orig(CpuContext c, IMemory m)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1067)]
        public static void func_800A80DC(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1067];
            if (__h != null) { __h(c, m); return; }
            func_800A80DC_Orig(c, m);
        }

        /// <summary>
        /// Empty body: registers and memory are left exactly as the caller had them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A80DC_Orig(CpuContext c, IMemory m)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1068)]
        public static void func_800A80E4(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1068];
            if (__h != null) { __h(c, m); return; }
            func_800A80E4_Orig(c, m);
        }

        /// <summary>
        /// Builds a record by calling __10tPMenuItemUi with the caller's A0 and A1, then overwrites
        /// offset 8 with a different constant and returns the record pointer in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A80E4_Orig(CpuContext c, IMemory m)
        {
            var s = (PSMemory)m;
            var __p0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __p0);
            // S0 is saved to the frame before it is used, and restored before returning, so the
            // caller sees its own value again.
            s.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            s.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // The record pointer is kept in S0 because the call below may change A0 and V0.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.RA = 2148172024u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A1 goes through unchanged as the value for offset 4.
            __10tPMenuItemUi(c, m);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var __p1 = c.V0;
            // 2147811328 + 27208 gives 2147838536.
            c.V0 = c.V0 + 27208u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)27208), c.V0, __p1);
            // This write comes after the call, so 2147838536 is what ends up at offset 8, whatever
            // the call stored there.
            s.WriteU32(c.S0 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
            // The result is the pointer kept in S0, not whatever V0 held after the call.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.RA = s.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = s.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            var __p2 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __p2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1069)]
        public static void func_800A8118(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1069];
            if (__h != null) { __h(c, m); return; }
            func_800A8118_Orig(c, m);
        }

        /// <summary>
        /// Stores 2147838536 at offset 8 and then calls func_800A8098 with A0 and A1 unchanged.
        /// Because of that order, the hook-free path ends with 2147838592 at offset 8, and it calls
        /// func_800A4910 when A1 is odd.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A8118_Orig(CpuContext c, IMemory m)
        {
            var s = (PSMemory)m;
            var __p0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __p0);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var __p1 = c.V0;
            c.V0 = c.V0 + 27208u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)27208), c.V0, __p1);
            s.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            s.WriteU32(c.A0 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
            c.RA = 2148172080u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Goes through the hook wrapper, so a handler in slot 1064 takes over this step too.
            func_800A8098(c, m);
            c.RA = s.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            var __p2 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __p2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1070)]
        public static void Draw__28tPMenuItemNonInteractiveTextb(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1070];
            if (__h != null) { __h(c, m); return; }
            Draw__28tPMenuItemNonInteractiveTextb_Orig(c, m);
        }

        /// <summary>
        /// Draws the item with PauseMenu_MenuText__FsbT1, passing the halfword at offset 4 and zero
        /// for both other arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw__28tPMenuItemNonInteractiveTextb_Orig(CpuContext c, IMemory m)
        {
            var s = (PSMemory)m;
            var __p0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __p0);
            // A1 is cleared first so that A2 below can copy the zero.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            s.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // The load replaces the record pointer in A0 with a sign-extended 16-bit value, so a
            // halfword of 0xFFFE arrives as 0xFFFFFFFE (-2).
            c.A0 = (uint)(short)s.ReadU16(c.A0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 4u, c.A0);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.RA = 2148172120u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PauseMenu_MenuText__FsbT1(c, m);
            c.RA = s.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            var __p1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __p1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1071)]
        public static void func_800A8168(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1071];
            if (__h != null) { __h(c, m); return; }
            func_800A8168_Orig(c, m);
        }

        /// <summary>
        /// Same steps as func_800A80E4_Orig, but with the constant 2147838480 at offset 8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A8168_Orig(CpuContext c, IMemory m)
        {
            var s = (PSMemory)m;
            var __p0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __p0);
            s.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            s.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.RA = 2148172156u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __10tPMenuItemUi(c, m);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var __p1 = c.V0;
            // 2147811328 + 27152 gives 2147838480.
            c.V0 = c.V0 + 27152u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)27152), c.V0, __p1);
            // Written after __10tPMenuItemUi returns, so this value is what stays at offset 8.
            s.WriteU32(c.S0 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.RA = s.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = s.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            var __p2 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __p2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1072)]
        public static void func_800A819C(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1072];
            if (__h != null) { __h(c, m); return; }
            func_800A819C_Orig(c, m);
        }

        /// <summary>
        /// Same pattern as func_800A8118_Orig, but the value written first is 2147838480.
        /// func_800A8098 runs afterwards and sets offset 8 again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A819C_Orig(CpuContext c, IMemory m)
        {
            var s = (PSMemory)m;
            var __p0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __p0);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var __p1 = c.V0;
            c.V0 = c.V0 + 27152u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)27152), c.V0, __p1);
            s.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            s.WriteU32(c.A0 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
            c.RA = 2148172212u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A8098(c, m);
            c.RA = s.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            var __p2 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __p2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1073)]
        public static void Draw__21tPMenuItemInteractiveb(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1073];
            if (__h != null) { __h(c, m); return; }
            Draw__21tPMenuItemInteractiveb_Orig(c, m);
        }

        /// <summary>
        /// Draws the item with PauseMenu_MenuText__FsbT1, passing the halfword at offset 4 and bit
        /// 0 of the word at offset 0 as A2. A1 reaches the callee exactly as the caller set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw__21tPMenuItemInteractiveb_Orig(CpuContext c, IMemory m)
        {
            var s = (PSMemory)m;
            var __p0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __p0);
            s.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // Offset 0 has to be read while A0 still holds the record pointer, because the next
            // load overwrites A0.
            c.A2 = s.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0, c.A2);
            c.A0 = (uint)(short)s.ReadU16(c.A0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 4u, c.A0);
            var __p1 = c.A2;
            // Only the low bit is passed. A word of 5 gives A2 = 1 and a word of 4 gives A2 = 0.
            c.A2 = c.A2 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, unchecked((ushort)1), c.A2, __p1);
            c.RA = 2148172252u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PauseMenu_MenuText__FsbT1(c, m);
            c.RA = s.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            var __p2 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __p2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1074)]
        public static void __25tPMenuItemLeftRightChoiceUiP14tPListIterator(CpuContext c, IMemory m)
        {
            // Slot 1074 works like the other wrappers: an installed handler runs in place of the
            // _Orig method and the method returns right after it.
            var __h = __HookSlots[1074];
            if (__h != null) { __h(c, m); return; }
            __25tPMenuItemLeftRightChoiceUiP14tPListIterator_Orig(c, m);
        }
    }
}
