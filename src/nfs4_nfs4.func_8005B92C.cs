/*
 * Emulated MIPS routines that work over one table of object pointers at 0x8010D994, whose entry
 * count is a word at 0x8013DAE8. The count is re-read on every pass of each loop. Each public
 * method first checks its numbered entry in __HookSlots and, if a hook is set, runs the hook
 * instead of the _Orig body. Cleanup calls a handler on each non-null entry and then clears the
 * slot. Execute pairs each entry with a record from a parallel table at 0x80110CA0 and calls a
 * second handler when a flag or Sched_ExecuteCheck__FiiiiPiN24i allows it. All state is held in
 * CpuContext registers and emulated memory, and with CpuTracking on each register step is mirrored
 * to the Pgxp tracker using MIPS register numbers.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(78)]
        public static void func_8005B92C(CpuContext c, IMemory m) {
            // The slot is read on every call, so installing or clearing hook 78 at run time takes
            // effect on the next call.
            var h = __HookSlots[78];
            if (h != null) { h(c, m); return; }
            func_8005B92C_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005B92C_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is some other IMemory implementation; the
            // body needs PSMemory's word reads and writes.
            var mem = (PSMemory)m;
            { var __t = c.SP; c.SP = c.SP - 24;
            if (CpuTracking) Addi(29, 29, -24, c.SP, __t); }
            mem.WriteU32(c.SP + 16, c.RA);
            if (CpuTracking) Sw(31, c.SP + 16, c.RA);
            // RA is set to the emulated return address just past the call, so the callee sees the
            // same RA the emulated program would give it.
            c.RA = 0x8005B93Cu;
            if (CpuTracking) Const(31, c.RA);
            AIHigh_CleanUp__Fv(c, m);
            // Restoring RA and then releasing the frame leaves SP and RA as they were on entry.
            c.RA = mem.ReadU32(c.SP + 16);
            if (CpuTracking) Lw(31, c.SP + 16, c.RA);
            { var __t = c.SP; c.SP = c.SP + 24;
            if (CpuTracking) Addi(29, 29, 24, c.SP, __t); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(79)]
        public static void AIHigh_Restart2__Fv(CpuContext c, IMemory m) {
            var h = __HookSlots[79];
            if (h != null) { h(c, m); return; }
            AIHigh_Restart2__Fv_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AIHigh_Restart2__Fv_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            { var __t = c.SP; c.SP = c.SP - 24;
            if (CpuTracking) Addi(29, 29, -24, c.SP, __t); }
            mem.WriteU32(c.SP + 16, c.RA);
            if (CpuTracking) Sw(31, c.SP + 16, c.RA);
            // func_800701FC runs first and AIHigh_StartUp__Fv second. Each call gets its own
            // emulated return address.
            c.RA = 0x8005B95Cu;
            if (CpuTracking) Const(31, c.RA);
            func_800701FC(c, m);
            c.RA = 0x8005B964u;
            if (CpuTracking) Const(31, c.RA);
            AIHigh_StartUp__Fv(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            if (CpuTracking) Lw(31, c.SP + 16, c.RA);
            { var __t = c.SP; c.SP = c.SP + 24;
            if (CpuTracking) Addi(29, 29, 24, c.SP, __t); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(80)]
        public static void AIHigh_CleanUp__Fv(CpuContext c, IMemory m) {
            var h = __HookSlots[80];
            if (h != null) { h(c, m); return; }
            AIHigh_CleanUp__Fv_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AIHigh_CleanUp__Fv_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // The entry count at 0x8013DAE8 is loaded before the frame is built, and it decides
            // whether the loop runs at all.
            c.V0 = 0x80140000u;
            if (CpuTracking) Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 9496);
            if (CpuTracking) Lw(2, c.V0 - 9496, c.V0);
            { var __t = c.SP; c.SP = c.SP - 32;
            if (CpuTracking) Addi(29, 29, -32, c.SP, __t); }
            mem.WriteU32(c.SP + 20, c.S1);
            if (CpuTracking) Sw(17, c.SP + 20, c.S1);
            c.S1 = 0;
            if (CpuTracking) Move(17, 0, c.S1);
            mem.WriteU32(c.SP + 24, c.RA);
            if (CpuTracking) Sw(31, c.SP + 24, c.RA);
            // The test is signed, so a count of zero or a negative count skips every slot and goes
            // straight to func_8007023C. S0 is saved in both branches because both later restore
            // it.
            if ((int)c.V0 <= 0) {
                mem.WriteU32(c.SP + 16, c.S0);
                if (CpuTracking) Sw(16, c.SP + 16, c.S0);
            } else {
                mem.WriteU32(c.SP + 16, c.S0);
                if (CpuTracking) Sw(16, c.SP + 16, c.S0);
                c.V0 = 0x80110000u;
                if (CpuTracking) Lui(2, c.V0);
                { var __t = c.V0; c.S0 = c.V0 - 9836;
                if (CpuTracking) Addi(16, 2, -9836, c.S0, __t); }
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU32(c.S0);
                    if (CpuTracking) Lw(3, c.S0, c.V1);
                    // Empty slots are passed over without a call. A1 is set to 3 on both paths but
                    // is only read by the call.
                    if (c.V1 == 0) {
                        c.A1 = 3;
                        if (CpuTracking) Const(5, c.A1);
                    } else {
                        c.A1 = 3;
                        if (CpuTracking) Const(5, c.A1);
                        // The entry's word at +20 points to a table. There, the halfword at +16 is
                        // an offset added to the entry address, and the word at +20 is the code
                        // address to call.
                        c.V0 = mem.ReadU32(c.V1 + 20);
                        if (CpuTracking) Lw(2, c.V1 + 20, c.V0);
                        // The halfword is sign-extended, so negative offsets move A0 below the
                        // entry. For example, entry 0x80120000 with offset 8 gives A0 =
                        // 0x80120008.
                        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 16);
                        if (CpuTracking) Lh(4, c.V0 + 16, c.A0);
                        c.V0 = mem.ReadU32(c.V0 + 20);
                        if (CpuTracking) Lw(2, c.V0 + 20, c.V0);
                        { var __t = c.V1; var __u = c.A0; c.A0 = __t + __u;
                        if (CpuTracking) Add(4, 3, 4, c.A0, __t, __u); }
                        c.RA = 0x8005B9C8u;
                        // The call is to whatever emulated address was loaded into V0, with A0 as
                        // the adjusted entry and A1 = 3.
                        Dispatcher.Call(c, m, c.V0);
                        // The slot is zeroed after its handler returns, so a later cleanup or
                        // execute pass treats it as empty.
                        mem.WriteU32(c.S0, 0);
                        if (CpuTracking) Sw(0, c.S0, 0);
                    }
                    c.V0 = 0x80140000u;
                    if (CpuTracking) Lui(2, c.V0);
                    // The count is re-read after each call, so a handler that changes the count
                    // changes how many slots are visited. With a count of 3, slots 0, 1 and 2 are
                    // visited.
                    c.V0 = mem.ReadU32(c.V0 - 9496);
                    if (CpuTracking) Lw(2, c.V0 - 9496, c.V0);
                    { var __t = c.S1; c.S1 = c.S1 + 1;
                    if (CpuTracking) Addi(17, 17, 1, c.S1, __t); }
                    { var __t = c.S1; var __u = c.V0;
                    c.V0 = (int)__t < (int)__u ? 1u : 0u;
                    if (CpuTracking) Slt(2, 17, 2, c.V0, __t, __u); }
                    if (c.V0 == 0) break;
                    { var __t = c.S0; c.S0 = c.S0 + 4;
                    if (CpuTracking) Addi(16, 16, 4, c.S0, __t); }
                }
                { var __t = c.S0; c.S0 = c.S0 + 4;
                if (CpuTracking) Addi(16, 16, 4, c.S0, __t); }
            }
            c.RA = 0x8005B9ECu;
            if (CpuTracking) Const(31, c.RA);
            // func_8007023C runs whether or not any slot was visited.
            func_8007023C(c, m);
            // Saved registers are reloaded from the same frame offsets used on entry, and then the
            // 32-byte frame is released.
            c.RA = mem.ReadU32(c.SP + 24);
            if (CpuTracking) Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (CpuTracking) Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (CpuTracking) Lw(16, c.SP + 16, c.S0);
            { var __t = c.SP; c.SP = c.SP + 32;
            if (CpuTracking) Addi(29, 29, 32, c.SP, __t); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(81)]
        public static void AIHigh_Execute__Fv(CpuContext c, IMemory m) {
            var h = __HookSlots[81];
            if (h != null) { h(c, m); return; }
            AIHigh_Execute__Fv_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AIHigh_Execute__Fv_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            { var __t = c.SP; c.SP = c.SP - 56;
            if (CpuTracking) Addi(29, 29, -56, c.SP, __t); }
            mem.WriteU32(c.SP + 44, c.S3);
            if (CpuTracking) Sw(19, c.SP + 44, c.S3);
            c.S3 = 0;
            if (CpuTracking) Move(19, 0, c.S3);
            c.V0 = 0x80110000u;
            if (CpuTracking) Lui(2, c.V0);
            mem.WriteU32(c.SP + 32, c.S0);
            if (CpuTracking) Sw(16, c.SP + 32, c.S0);
            { var __t = c.V0; c.S0 = c.V0 - 9836;
            if (CpuTracking) Addi(16, 2, -9836, c.S0, __t); }
            c.V0 = 0x80110000u;
            if (CpuTracking) Lui(2, c.V0);
            mem.WriteU32(c.SP + 40, c.S2);
            if (CpuTracking) Sw(18, c.SP + 40, c.S2);
            { var __t = c.V0; c.S2 = c.V0 + 3232;
            if (CpuTracking) Addi(18, 2, 3232, c.S2, __t); }
            mem.WriteU32(c.SP + 48, c.RA);
            if (CpuTracking) Sw(31, c.SP + 48, c.RA);
            mem.WriteU32(c.SP + 36, c.S1);
            if (CpuTracking) Sw(17, c.SP + 36, c.S1);
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = 0x80140000u;
                if (CpuTracking) Lui(2, c.V0);
                // The count is checked before each pass, so a count of zero or a negative count
                // makes no calls.
                c.V0 = mem.ReadU32(c.V0 - 9496);
                if (CpuTracking) Lw(2, c.V0 - 9496, c.V0);
                { var __t = c.S3; var __u = c.V0;
                c.V0 = (int)__t < (int)__u ? 1u : 0u;
                if (CpuTracking) Slt(2, 19, 2, c.V0, __t, __u); }
                if (c.V0 == 0) break;
                c.V0 = mem.ReadU32(c.S0);
                if (CpuTracking) Lw(2, c.S0, c.V0);
                // The record pointer is read even when the object slot is empty; it is only used
                // when the object is present.
                c.A3 = mem.ReadU32(c.S2);
                if (CpuTracking) Lw(7, c.S2, c.A3);
                if (c.V0 != 0) {
                    // A nonzero word at the object's +12 lets the handler run without asking the
                    // scheduler.
                    c.V0 = mem.ReadU32(c.V0 + 12);
                    if (CpuTracking) Lw(2, c.V0 + 12, c.V0);
                    if (c.V0 != 0) {
                        c.S1 = 0;
                        if (CpuTracking) Move(17, 0, c.S1);
                        c.S1 = 1;
                        if (CpuTracking) Const(17, c.S1);
                    } else {
                        // S1 is cleared here as the default and is also passed as A1 to the check.
                        c.S1 = 0;
                        if (CpuTracking) Move(17, 0, c.S1);
                        c.V0 = 0x80140000u;
                        if (CpuTracking) Lui(2, c.V0);
                        { var __t = c.V0; c.V0 = c.V0 - 10176;
                        if (CpuTracking) Addi(2, 2, -10176, c.V0, __t); }
                        mem.WriteU32(c.SP + 16, c.V0);
                        if (CpuTracking) Sw(2, c.SP + 16, c.V0);
                        c.V0 = 0x80140000u;
                        if (CpuTracking) Lui(2, c.V0);
                        { var __t = c.V0; c.V0 = c.V0 - 10172;
                        if (CpuTracking) Addi(2, 2, -10172, c.V0, __t); }
                        mem.WriteU32(c.SP + 20, c.V0);
                        if (CpuTracking) Sw(2, c.SP + 20, c.V0);
                        c.V0 = 0x80140000u;
                        if (CpuTracking) Lui(2, c.V0);
                        { var __t = c.V0; c.V0 = c.V0 - 10168;
                        if (CpuTracking) Addi(2, 2, -10168, c.V0, __t); }
                        mem.WriteU32(c.SP + 24, c.V0);
                        if (CpuTracking) Sw(2, c.SP + 24, c.V0);
                        c.V0 = mem.ReadU32(c.A3 + 1884);
                        if (CpuTracking) Lw(2, c.A3 + 1884, c.V0);
                        // The call receives A0 = 1, A1 = 0, A2 = the record's word at +140 and A3
                        // = the record's first word. A3 is overwritten last because it still holds
                        // the record's base address.
                        c.A0 = 1;
                        if (CpuTracking) Const(4, c.A0);
                        mem.WriteU32(c.SP + 28, c.V0);
                        if (CpuTracking) Sw(2, c.SP + 28, c.V0);
                        c.A2 = mem.ReadU32(c.A3 + 140);
                        if (CpuTracking) Lw(6, c.A3 + 140, c.A2);
                        c.A3 = mem.ReadU32(c.A3);
                        if (CpuTracking) Lw(7, c.A3, c.A3);
                        c.A1 = c.S1;
                        if (CpuTracking) Move(5, 17, c.A1);
                        c.RA = 0x8005BAA4u;
                        if (CpuTracking) Const(31, c.RA);
                        Sched_ExecuteCheck__FiiiiPiN24i(c, m);
                        // Only a nonzero return from the check allows the handler to run for this
                        // object.
                        if (c.V0 != 0) {
                            c.S1 = 1;
                            if (CpuTracking) Const(17, c.S1);
                        }
                    }
                    // This call reads the halfword offset at +8 and the code address at +12 of the
                    // object's table, unlike cleanup's +16 and +20. The entry is not cleared
                    // afterwards.
                    if (c.S1 != 0) {
                        c.V1 = mem.ReadU32(c.S0);
                        if (CpuTracking) Lw(3, c.S0, c.V1);
                        c.V0 = mem.ReadU32(c.V1 + 20);
                        if (CpuTracking) Lw(2, c.V1 + 20, c.V0);
                        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 8);
                        if (CpuTracking) Lh(4, c.V0 + 8, c.A0);
                        c.V0 = mem.ReadU32(c.V0 + 12);
                        if (CpuTracking) Lw(2, c.V0 + 12, c.V0);
                        { var __t = c.V1; var __u = c.A0; c.A0 = __t + __u;
                        if (CpuTracking) Add(4, 3, 4, c.A0, __t, __u); }
                        c.RA = 0x8005BADCu;
                        Dispatcher.Call(c, m, c.V0);
                    }
                }
                { var __t = c.S0; c.S0 = c.S0 + 4;
                if (CpuTracking) Addi(16, 16, 4, c.S0, __t); }
                { var __t = c.S2; c.S2 = c.S2 + 4;
                if (CpuTracking) Addi(18, 18, 4, c.S2, __t); }
                { var __t = c.S3; c.S3 = c.S3 + 1;
                if (CpuTracking) Addi(19, 19, 1, c.S3, __t); }
            }
            // Registers are restored from their frame slots before the frame is released, so S0 to
            // S3 and RA are back to their values on entry.
            c.RA = mem.ReadU32(c.SP + 48);
            if (CpuTracking) Lw(31, c.SP + 48, c.RA);
            c.S3 = mem.ReadU32(c.SP + 44);
            if (CpuTracking) Lw(19, c.SP + 44, c.S3);
            c.S2 = mem.ReadU32(c.SP + 40);
            if (CpuTracking) Lw(18, c.SP + 40, c.S2);
            c.S1 = mem.ReadU32(c.SP + 36);
            if (CpuTracking) Lw(17, c.SP + 36, c.S1);
            c.S0 = mem.ReadU32(c.SP + 32);
            if (CpuTracking) Lw(16, c.SP + 32, c.S0);
            { var __t = c.SP; c.SP = c.SP + 56;
            if (CpuTracking) Addi(29, 29, 56, c.SP, __t); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(82)]
        public static void __11AIHigh_BaseP8Car_tObj(CpuContext c, IMemory m) {
            // Slot 82 is checked the same way as the other entry points, and an installed hook
            // replaces the whole call.
            var h = __HookSlots[82];
            if (h != null) { h(c, m); return; }
            __11AIHigh_BaseP8Car_tObj_Orig(c, m);
        }
    }
}
