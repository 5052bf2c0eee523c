/*
 * Fills in and clears fields of objects in emulated memory by running register-level routines
 * against a shared CpuContext, with arguments in A0/A1, results in V0, and S0, S1 and RA saved on
 * a stack frame cut from SP and restored before return. The first routine writes fields of the
 * object at A0, gets a second pointer from func_800702E4, passes it to __12AIState_BaseP8Car_tObj,
 * and links it into the first object's word at offset 4. The second routine makes an indirect call
 * through whatever that word points to, clears it, and calls func_800A4910 when bit 0 of A1 is
 * set. Each public entry point checks its slot in __HookSlots and runs a registered hook instead
 * of the _Orig body. When Pgxp.CpuTracking is on, each register and memory step is mirrored to
 * PgxpCpu by register number (29 SP, 31 RA, 16 S0, 17 S1, 4/5 A0/A1, 2/3 V0/V1).
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public unsafe static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __11AIHigh_BaseP8Car_tObj_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m_base)
        {
            // The cast throws InvalidCastException if m_base is any IMemory other than PSMemory.
            var m = (RecompOne.Runtime.Memory.PSMemory)m_base;
            // The old SP is kept so the tracker sees both values; the 32-byte frame holds S0 at
            // +16, S1 at +20 and RA at +24, and all three must be restored before return because
            // callers rely on them.
            uint sp = c.SP;
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, sp);
            m.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 keeps the object pointer across both calls, since A0 is reused as an argument.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // A0 = 8 is the argument for func_800702E4, whose result comes back in V0.
            c.A0 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // Builds 0x800555D4 from the upper half 0x80050000 plus 0x55D4; it is stored at the
            // object's offset 20.
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint value_5570 = c.V0;
            c.V0 = unchecked(c.V0 + 0x55D4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x55D4), c.V0, value_5570);
            m.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            m.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            m.WriteU32(c.S0 + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20, c.V0);
            // A1 is not kept across calls, so the caller's A1 is parked at offset 0 and reloaded
            // before the second call.
            m.WriteU32(c.S0 + 0, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 0, c.A1);
            m.WriteU32(c.S0 + 4, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 4, 0);
            m.WriteU32(c.S0 + 8, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 8, 0);
            // RA is set to the address just after the call site, as a real call would leave it, so
            // a callee that saves and returns through RA stays consistent.
            c.RA = 0x8005BB3C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800702E4(c, m);
            // S1 keeps the pointer returned by func_800702E4 for the rest of the routine.
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.A1 = m.ReadU32(c.S0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0, c.A1);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x8005BB4C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called with A0 = that new pointer and A1 = the value stored at offset 0.
            __12AIState_BaseP8Car_tObj(c, m);
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint value_5570_u2 = c.V0;
            // 0x800555EC is written to the new object's offset 4 after __12AIState_BaseP8Car_tObj
            // returns, so it replaces whatever that call left there.
            c.V0 = unchecked(c.V0 + 0x55EC);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x55EC), c.V0, value_5570_u2);
            m.WriteU32(c.S1 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4, c.V0);
            // Offset 4 was zeroed above, so the indirect call runs only if one of the two calls
            // stored a nonzero word there in the meantime.
            c.V1 = m.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4, c.V1);
            if (c.V1 == 0)
            {
                // A1 = 3 is set in both arms, so it holds after the if either way.
                c.A1 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            else
            {
                c.A1 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // V1 points to an object whose word at +4 points to a table; the sign-extended
                // halfword at +16 is added to V1 to form A0 and the word at +20 is the call
                // target. For example V1 = 0x80100000 with halfword 0xFFF8 gives A0 = 0x800FFFF8.
                c.V0 = m.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
                c.A0 = (uint)(short)m.ReadU16(c.V0 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16, c.A0);
                c.V0 = m.ReadU32(c.V0 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20, c.V0);
                value_5570_u2 = c.V1;
                value_5570 = c.A0;
                c.A0 = unchecked(value_5570_u2 + value_5570);
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, value_5570_u2, value_5570);
                c.RA = 0x8005BB84;
                // Dispatcher.Call looks up the code at the address in V0 at run time and runs it
                // with the current context.
                Dispatcher.Call(c, m, c.V0);
            }
            // The word at offset 0 is used as a pointer; the sign-extended halfword at its +8 is
            // copied into offset 16 further down.
            c.V0 = m.ReadU32(c.S0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0, c.V0);
            // The new object is linked at offset 4 and offsets 8 and 12 are cleared.
            m.WriteU32(c.S0 + 4, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 4, c.S1);
            m.WriteU32(c.S0 + 8, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 8, 0);
            m.WriteU32(c.S0 + 12, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 12, 0);
            c.V1 = (uint)(short)m.ReadU16(c.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 8, c.V1);
            // V0 = S0 hands the caller back the object pointer it passed in.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            m.WriteU32(c.V0 + 16, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 16, c.V1);
            // Saved registers are reloaded and the frame is popped, leaving SP as it was on entry.
            c.RA = m.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = m.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = m.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            sp = c.SP;
            c.SP += 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, sp);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(83)]
        public static void ___11AIHigh_Base(CpuContext c, RecompOne.Runtime.Memory.IMemory m_base)
        {
            // A non-null delegate in slot 83 replaces the body entirely and receives the
            // unconverted IMemory.
            var hook = __HookSlots[83];
            if (hook != null) { hook(c, m_base); return; }
            ___11AIHigh_Base_Orig(c, m_base);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___11AIHigh_Base_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m_base)
        {
            // Takes the object in A0 and a flag word in A1; S0 and S1 hold them across the calls
            // below.
            var m = (RecompOne.Runtime.Memory.PSMemory)m_base;
            uint sp = c.SP;
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, sp);
            m.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            m.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            m.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            // Offset 4 is read before anything changes it; zero means nothing is linked, so only
            // offset 20 is rewritten.
            c.V1 = m.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4, c.V1);
            uint value_5570 = c.V0;
            c.V0 = unchecked(c.V0 + 0x55D4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x55D4), c.V0, value_5570);
            if (c.V1 == 0)
            {
                // The store of 0x800555D4 sits in both arms, so offset 20 always ends up holding
                // it.
                m.WriteU32(c.S0 + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20, c.V0);
            }
            else
            {
                m.WriteU32(c.S0 + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20, c.V0);
                // Same table-driven indirect call as in the first routine, again passing A1 = 3.
                c.V0 = m.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
                c.A1 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A0 = (uint)(short)m.ReadU16(c.V0 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16, c.A0);
                c.V0 = m.ReadU32(c.V0 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20, c.V0);
                value_5570 = c.V1;
                uint value_5571 = c.A0;
                c.A0 = unchecked(value_5570 + value_5571);
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, value_5570, value_5571);
                c.RA = 0x8005BBFC;
                Dispatcher.Call(c, m, c.V0);
                // Offset 4 is cleared only after the indirect call returns, so the callee still
                // sees the link.
                m.WriteU32(c.S0 + 4, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 4, 0);
            }
            value_5570 = c.S1;
            // Only bit 0 of the flags counts: A1 = 1 or 3 calls func_800A4910 with A0 = the
            // object, while A1 = 0 or 2 skips it.
            c.V0 = c.S1 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, (ushort)1, c.V0, value_5570);
            if (c.V0 != 0)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x8005BC14;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800A4910(c, m);
            }
            c.RA = m.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = m.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = m.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            sp = c.SP;
            c.SP += 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, sp);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(84)]
        public static void ___15AIHigh_BTC_Perp(CpuContext c, RecompOne.Runtime.Memory.IMemory m_base)
        {
            // Slot 84; without a hook the _Orig body runs.
            var hook = __HookSlots[84];
            if (hook != null) { hook(c, m_base); return; }
            ___15AIHigh_BTC_Perp_Orig(c, m_base);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___15AIHigh_BTC_Perp_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m_base)
        {
            // Writes 0x8005563C at offset 20 and then passes A0 and A1 unchanged to
            // ___11AIHigh_Base, which writes 0x800555D4 there in either branch unless a hook in
            // slot 83 does otherwise.
            var m = (RecompOne.Runtime.Memory.PSMemory)m_base;
            uint sp = c.SP;
            // The 24-byte frame saves only RA at +16 because no S registers are used.
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sp);
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint value_5570 = c.V0;
            c.V0 = unchecked(c.V0 + 0x563C);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x563C), c.V0, value_5570);
            m.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            m.WriteU32(c.A0 + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 20, c.V0);
            c.RA = 0x8005BC40;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Calling the public name rather than the _Orig body means a hook in slot 83 also
            // applies here.
            ___11AIHigh_Base(c, m);
            c.RA = m.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            sp = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(85)]
        public static void func_8005BC50(CpuContext c, RecompOne.Runtime.Memory.IMemory m_base)
        {
            // Slot 85; its _Orig body returns at once and leaves every register as given.
            var hook = __HookSlots[85];
            if (hook != null) { hook(c, m_base); return; }
            func_8005BC50_Orig(c, m_base);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005BC50_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m_base)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(86)]
        public static void func_8005BC58(CpuContext c, RecompOne.Runtime.Memory.IMemory m_base)
        {
            // Slot 86; without a hook the call is forwarded below.
            var hook = __HookSlots[86];
            if (hook != null) { hook(c, m_base); return; }
            func_8005BC58_Orig(c, m_base);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005BC58_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m_base)
        {
            // Passes A0 and A1 unchanged to ___11AIHigh_Base through its hook slot, saving and
            // restoring only RA.
            var m = (RecompOne.Runtime.Memory.PSMemory)m_base;
            uint sp = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sp);
            m.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.RA = 0x8005BC68;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ___11AIHigh_Base(c, m);
            c.RA = m.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            sp = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(87)]
        public static void func_8005BC78(CpuContext c, RecompOne.Runtime.Memory.IMemory m_base)
        {
            // Slot 87; its _Orig body is empty.
            var hook = __HookSlots[87];
            if (hook != null) { hook(c, m_base); return; }
            func_8005BC78_Orig(c, m_base);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005BC78_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m_base)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(88)]
        public static void func_8005BC80(CpuContext c, RecompOne.Runtime.Memory.IMemory m_base)
        {
            // Slot 88; without a hook the _Orig body below runs.
            var hook = __HookSlots[88];
            if (hook != null) { hook(c, m_base); return; }
            func_8005BC80_Orig(c, m_base);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005BC80_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m_base)
        {
            // Writes 0x8005560C at A0+4 and, when bit 0 of A1 is set, also calls func_80070330
            // with A0 unchanged and A1 masked to 1, so an A1 of 3 arrives as 1.
            var m = (RecompOne.Runtime.Memory.PSMemory)m_base;
            uint sp = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sp);
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint value_5570 = c.V0;
            c.V0 = unchecked(c.V0 + 0x560C);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x560C), c.V0, value_5570);
            value_5570 = c.A1;
            c.A1 = c.A1 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)1, c.A1, value_5570);
            m.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            if (c.A1 == 0)
            {
                // The store is made in both arms, so offset 4 is written whatever the flag.
                m.WriteU32(c.A0 + 4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4, c.V0);
            }
            else
            {
                m.WriteU32(c.A0 + 4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4, c.V0);
                c.RA = 0x8005BCA4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80070330(c, m);
            }
            c.RA = m.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            sp = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(89)]
        public static void func_8005BCB4(CpuContext c, RecompOne.Runtime.Memory.IMemory m_base)
        {
            // Slot 89; without a hook the _Orig body below runs.
            var hook = __HookSlots[89];
            if (hook != null) { hook(c, m_base); return; }
            func_8005BCB4_Orig(c, m_base);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005BCB4_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m_base)
        {
            // Returns 0 in V0 and changes nothing else, not even SP.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(90)]
        public static void func_8005BCBC(CpuContext c, RecompOne.Runtime.Memory.IMemory m_base)
        {
            // Slot 90; without a hook, func_8005BCBC_Orig runs with the same context and memory.
            var hook = __HookSlots[90];
            if (hook != null) { hook(c, m_base); return; }
            func_8005BCBC_Orig(c, m_base);
        }
    }
}
