/*
 * Reads and updates a block addressed by A0, whose word at offset 8 holds the current entry index,
 * with 7 meaning idle. AIScript_DoReAction__FP10AIScript_t20AIScript_tAIReaction returns in V0 the
 * word at offset 12 when A1 shares a bit with the mask at offset 20, and uint.MaxValue otherwise.
 * AIScript_GetReactionTicksLeft__FP10AIScript_t returns the tick count at offset 24, or 0 when
 * idle. AIScript_ProcessActionsAndReactions__FP10AIScript_ti_Orig writes offsets 12, 20 and 24.
 * func_800701BC zeroes ten consecutive words and then calls func_80072120. Each public method
 * first defers to its hook slot and otherwise runs its _Orig body.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(362)]
        public static void AIScript_DoReAction__FP10AIScript_t20AIScript_tAIReaction(CpuContext c, IMemory m)
        {
            // Slot 362 is read on every call, so a hook installed or cleared at run time takes
            // effect on the next call. A non-null hook replaces the whole body, and the _Orig
            // method is not run.
            var hook = __HookSlots[362];
            if (hook != null) { hook(c, m); return; }
            AIScript_DoReAction__FP10AIScript_t20AIScript_tAIReaction_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AIScript_DoReAction__FP10AIScript_t20AIScript_tAIReaction_Orig(CpuContext c, IMemory m)
        {
            // The explicit cast requires the IMemory passed in to be a PSMemory; any other
            // implementation throws InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            c.V1 = (uint)mem.ReadU32(c.A0 + 8);
            // Each Pgxp call mirrors the register write just made, and its byte argument is that
            // register's number (3 for V1, 2 for V0, 6 for A2). These calls run only while
            // CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)3, (uint)(c.A0 + 8), (uint)c.V1);
            c.V0 = (uint)7u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)7);
            // State 7 short-circuits: the mask is never read, and the result is uint.MaxValue,
            // which is -1 when read as signed.
            if (c.V1 == c.V0) {
                c.A2 = (uint)uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const((byte)6, (uint)uint.MaxValue);
            } else {
                // A2 is preset to uint.MaxValue so that it remains the result when the mask test
                // below fails.
                c.A2 = (uint)uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const((byte)6, (uint)uint.MaxValue);
                c.V0 = (uint)mem.ReadU32(c.A0 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, (uint)(c.A0 + 20), (uint)c.V0);
                {
                    uint _a = (uint)(c.A1);
                    uint _b = (uint)(c.V0);
                    // Example: A1 = 4 and a mask of 6 give 4, so the word at offset 12 is
                    // returned. A1 = 1 with the same mask gives 0, and the result stays
                    // uint.MaxValue.
                    c.V0 = (uint)(_a & _b);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise((byte)2, (byte)5, (byte)2, c.V0, _a, _b);
                }
                if (c.V0 != 0) {
                    c.A2 = (uint)mem.ReadU32(c.A0 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)6, (uint)(c.A0 + 12), (uint)c.A2);
                }
            }
            // Every path ends here, and the result is always passed back in V0, copied from A2.
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)2, (byte)6, c.V0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(363)]
        public static void AIScript_GetReactionTicksLeft__FP10AIScript_t(CpuContext c, IMemory m)
        {
            // Same dispatch as above, on slot 363, falling back to
            // AIScript_GetReactionTicksLeft__FP10AIScript_t_Orig.
            var hook = __HookSlots[363];
            if (hook != null) { hook(c, m); return; }
            AIScript_GetReactionTicksLeft__FP10AIScript_t_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AIScript_GetReactionTicksLeft__FP10AIScript_t_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V1 = (uint)mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)3, (uint)(c.A0 + 8), (uint)c.V1);
            c.V0 = (uint)7u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)7);
            // In state 7 the result is 0, and offset 24 is never read.
            if (c.V1 == c.V0) {
                c.V0 = (uint)0;
                if (Pgxp.CpuTracking) PgxpCpu.Move((byte)2, (byte)0, c.V0);
                return;
            } else {
                c.V0 = (uint)0;
                if (Pgxp.CpuTracking) PgxpCpu.Move((byte)2, (byte)0, c.V0);
                // Otherwise the 0 just written is replaced by the count at offset 24, returned
                // unchanged. It can be negative when read as signed, because the countdown does
                // not clamp at zero.
                c.V0 = (uint)mem.ReadU32(c.A0 + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, (uint)(c.A0 + 24), (uint)c.V0);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(364)]
        public static void func_800701BC(CpuContext c, IMemory m)
        {
            // Same dispatch as above, on slot 364, falling back to func_800701BC_Orig.
            var hook = __HookSlots[364];
            if (hook != null) { hook(c, m); return; }
            func_800701BC_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800701BC_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            {
                // Opens a 24-byte stack frame and saves RA at SP+16 so that it survives the call
                // to func_80072120. Both the frame and RA are restored at the end.
                uint _rhs = (uint)((uint)(24));
                uint _lhs = (uint)(c.SP);
                c.SP = (uint)(_lhs - _rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)29, (byte)29, (short)(-24), c.SP, _lhs);
            }
            mem.WriteU32(c.SP + 16, (uint)c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)31, (uint)(c.SP + 16), (uint)c.RA);
            // V1 counts down from 9. V0 starts at the constant minus 3920 plus 36, which is the
            // highest word to be cleared.
            c.V1 = (uint)9u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)3, (uint)9);
            c.V0 = (uint)2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((byte)2, (uint)(2148597760));
            {
                uint _short = (uint)(c.V0);
                uint _rhs = (uint)((uint)(3920));
                c.V0 = (uint)(_short - _rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)2, (byte)2, (short)(-3920), c.V0, _short);
            }
            {
                uint _rhs = (uint)((uint)(36));
                uint _lhs = (uint)(c.V0);
                c.V0 = (uint)(_lhs + _rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)2, (byte)2, (short)((short)(_rhs ^ 0x8000) - 0x8000), c.V0, _lhs);
            }
            // Each pass zeroes the word at V0 and then steps down 4 bytes. The exit test comes
            // after the write and the decrement, so counts 9 through 0 give ten writes, or 40
            // bytes, with the last write at the start address minus 36.
            while (true) {
                // Interrupts.Poll is called once per pass, before that pass's write.
                Interrupts.Poll(c, m);
                mem.WriteU32(c.V0, (uint)0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)0, (uint)(c.V0), (uint)0);
                {
                    uint _rhs = (uint)((uint)(1));
                    uint _lhs = (uint)(c.V1);
                    c.V1 = (uint)(_lhs - _rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)3, (byte)3, (short)(-1), c.V1, _lhs);
                }
                if ((int)(c.V1) < 0) {
                    break;
                }
                {
                    uint _rhs = (uint)((uint)(4));
                    uint _lhs = (uint)(c.V0);
                    c.V0 = (uint)(_lhs - _rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)2, (byte)2, (short)(-4), c.V0, _lhs);
                }
            }
            {
                // One more 4-byte step after the loop leaves V0 one word below the lowest cleared
                // word when func_80072120 is called.
                uint _rhs = (uint)((uint)(4));
                uint _lhs = (uint)(c.V0);
                c.V0 = (uint)(_lhs - _rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)2, (byte)2, (short)(-4), c.V0, _lhs);
            }
            // RA is set to a fixed return address before the call and reloaded from the stack slot
            // after it returns, so the caller's return address is what remains in RA.
            c.RA = (uint)2147942892;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)31, (uint)(2147942892));
            func_80072120(c, m);
            c.RA = (uint)mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)31, (uint)(c.SP + 16), (uint)c.RA);
            {
                uint _rhs = (uint)((uint)(24));
                uint _lhs = (uint)(c.SP);
                c.SP = (uint)(_lhs + _rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)29, (byte)29, (short)((short)(_rhs ^ 0x8000) - 0x8000), c.SP, _lhs);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(365)]
        public static void func_800701FC(CpuContext c, IMemory m)
        {
            // Same dispatch as above, on slot 365, falling back to func_800701FC_Orig when no hook
            // is set.
            var hook = __HookSlots[365];
            if (hook != null) { hook(c, m); return; }
            func_800701FC_Orig(c, m);
        }
    }
}
