/*
 * Recompiled MIPS routines that run against a shared CpuContext register file and PSMemory, each
 * returning its result in V0. The three stream accessors and func_800FE5B0_Orig/func_800FE68C_Orig
 * share one shape: open a 32-byte frame, save RA, pass the addresses of stack slots SP+16 and
 * SP+20 in A1/A2 to validatehandle, and only when it returns zero read a field through the word
 * left at SP+16 (or SP+20). Each hooked entry point checks __HookSlots at its own index and
 * otherwise runs the matching _Orig body. When Pgxp.CpuTracking is on, every register or memory
 * step is mirrored to PgxpCpu using MIPS register numbers (2 V0, 3 V1, 5 A1, 6 A2, 29 SP, 31 RA).
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800FE5B0_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory, so
            // these bodies only run against that implementation.
            PSMemory b = (PSMemory)m;
            var oldsp = c.SP;
            // Frame layout used by every accessor here: SP+16 and SP+20 are the two slots handed
            // to validatehandle, SP+24 holds the saved RA.
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, oldsp);
            b.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            var oldsp2 = c.SP;
            // A1 and A2 carry the addresses of the SP+16 and SP+20 slots, not values; the code
            // below reads those slots back after the call.
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, oldsp2);
            var oldsp3 = c.SP;
            c.A2 = c.SP + 20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 20, c.A2, oldsp3);
            // RA is overwritten with the guest address following the call site, which is why the
            // caller's RA had to be stored at SP+24 first.
            c.RA = 0x800FE5C4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            validatehandle(c, m);
            // A nonzero V0 from validatehandle makes the result 0; only V0 == 0 leads to reading
            // the structure.
            if (c.V0 != 0) {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            } else {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V0 = b.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
                // The result is the word at offset 40 of the structure whose address was left in
                // the SP+16 slot.
                c.V0 = b.ReadU32(c.V0 + 40);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 40, c.V0);
            }
            // Restoring RA and adding back 32 must mirror the prologue exactly, or the caller
            // resumes with a wrong return address and stack.
            c.RA = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            var oldsp4 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, oldsp4);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2250)]
        public static void STREAM_isendofstream(CpuContext c, IMemory m) {
            // An installed hook replaces the body entirely; the _Orig routine is not called
            // afterwards unless the hook calls it itself.
            Action<CpuContext, IMemory> __hook2250 = __HookSlots[2250];
            if (__hook2250 != null) { __hook2250(c, m); return; }
            STREAM_isendofstream_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void STREAM_isendofstream_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            var oldsp = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, oldsp);
            b.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            var oldsp2 = c.SP;
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, oldsp2);
            var oldsp3 = c.SP;
            c.A2 = c.SP + 20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 20, c.A2, oldsp3);
            c.RA = 0x800FE5FCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            validatehandle(c, m);
            uint tmp;
            // Result is 0 when validatehandle fails, 0 when the word at offset 40 is nonzero, and
            // otherwise depends on the second slot's structure.
            if (c.V0 != 0) {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            } else {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V0 = b.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
                c.V0 = b.ReadU32(c.V0 + 40);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 40, c.V0);
                if (c.V0 != 0) {
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                } else {
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                    // This branch reads through the SP+20 slot rather than SP+16, so it looks at
                    // the second object reported by validatehandle.
                    c.V0 = b.ReadU32(c.SP + 20);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8, c.V0);
                    tmp = c.V0;
                    // Unsigned compare against 1 is true only for zero: a word of 0 at offset 8
                    // gives 1, a word of 5 gives 0.
                    c.V1 = (c.V0 < 1) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(3, 2, 1, c.V1, tmp);
                }
                // Both inner branches leave the answer in V1, so it is copied into V0 in either
                // case.
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            }
            c.RA = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            var oldsp4 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, oldsp4);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2251)]
        public static void STREAM_buffersize(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook2251 = __HookSlots[2251];
            if (__hook2251 != null) { __hook2251(c, m); return; }
            STREAM_buffersize_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void STREAM_buffersize_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            var oldsp = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, oldsp);
            b.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            var oldsp2 = c.SP;
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, oldsp2);
            var oldsp3 = c.SP;
            c.A2 = c.SP + 20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 20, c.A2, oldsp3);
            c.RA = 0x800FE658u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            validatehandle(c, m);
            uint tmp, tmp2;
            // The branch test is the reverse of the sibling accessors, but the meaning is the
            // same: V0 == 0 means validatehandle succeeded.
            if (c.V0 == 0) {
                c.V0 = b.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
                c.V1 = b.ReadU32(c.V0 + 36);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 36, c.V1);
                c.V0 = b.ReadU32(c.V0 + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 32, c.V0);
                tmp = c.V1;
                tmp2 = c.V0;
                // Unsigned subtraction of the word at offset 32 from the word at offset 36: 0x1000
                // - 0x400 gives 0xC00, while 0x400 - 0x1000 wraps to 0xFFFFF400 instead of going
                // negative.
                c.V0 = tmp - tmp2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, tmp, tmp2);
            } else {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            c.RA = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            var oldsp4 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, oldsp4);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2252)]
        public static void func_800FE68C(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook2252 = __HookSlots[2252];
            if (__hook2252 != null) { __hook2252(c, m); return; }
            func_800FE68C_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800FE68C_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            var oldsp = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, oldsp);
            b.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            var oldsp2 = c.SP;
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, oldsp2);
            var oldsp3 = c.SP;
            c.A2 = c.SP + 20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 20, c.A2, oldsp3);
            c.RA = 0x800FE6A0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            validatehandle(c, m);
            if (c.V0 != 0) {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            } else {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V0 = b.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
                // Same pattern as func_800FE5B0_Orig, but the result is the word at offset 60 of
                // the SP+16 structure.
                c.V0 = b.ReadU32(c.V0 + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 60, c.V0);
            }
            c.RA = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            var oldsp4 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, oldsp4);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2253)]
        public static void InitHeap(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook2253 = __HookSlots[2253];
            if (__hook2253 != null) { __hook2253(c, m); return; }
            InitHeap_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitHeap_Orig(CpuContext c, IMemory m) {
            // No frame is built and A0-A3 are left untouched, so the caller's arguments reach the
            // dispatched target unchanged; T1 is set before the call so that target can read it.
            c.T2 = 0xA0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 0x39;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2254)]
        public static void PadInitDirect(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook2254 = __HookSlots[2254];
            if (__hook2254 != null) { __hook2254(c, m); return; }
            PadInitDirect_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PadInitDirect_Orig(CpuContext c, IMemory m) {
            // The whole body forwards the same context and memory to the runtime's LibPad
            // implementation.
            global::RecompOne.Runtime.Sdk.LibPad.PadInitDirect(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2255)]
        public static void _pad_reset_state(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook2255 = __HookSlots[2255];
            if (__hook2255 != null) { __hook2255(c, m); return; }
            _pad_reset_state_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _pad_reset_state_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            // The byte at A0+73 gates the reset; when it is zero nothing is written and the
            // routine returns with V0 holding that zero.
            c.V0 = b.ReadU8(c.A0 + 73);
            // V0 came from a byte load, so tracking drops any precision data it held for register
            // 2.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0) {
                var baseA0 = c.A0;
                // Loop setup: V1 walks from A0+93, A1 is the fill byte 255, and V0 counts down
                // from 5.
                c.V1 = c.A0 + 93;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, 93, c.V1, baseA0);
                c.A1 = 255;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.V0 = 5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Clears bytes at offsets 73, 70, 227, 228, 233, 234, the halfword at 230 (written
                // twice), and words at 0, 4, 8, 20 and 24 of the block at A0.
                b.WriteU8(c.A0 + 73, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 73, 0u);
                b.WriteU8(c.A0 + 70, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 70, 0u);
                b.WriteU16(c.A0 + 230, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 230, 0u);
                b.WriteU32(c.A0 + 20, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 20, 0u);
                b.WriteU32(c.A0 + 24, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 24, 0u);
                b.WriteU8(c.A0 + 227, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 227, 0u);
                b.WriteU8(c.A0 + 228, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 228, 0u);
                b.WriteU16(c.A0 + 230, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 230, 0u);
                b.WriteU8(c.A0 + 233, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 233, 0u);
                b.WriteU8(c.A0 + 234, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 234, 0u);
                b.WriteU32(c.A0, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0u);
                b.WriteU32(c.A0 + 4, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 4, 0u);
                b.WriteU32(c.A0 + 8, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 8, 0u);
                // Writes 0xFF for V0 = 5 down to 0, six bytes in all, covering A0+93 through
                // A0+98.
                while (true) {
                    // Polling on each pass lets pending interrupts be serviced while the loop
                    // runs.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    b.WriteU8(c.V1, (byte)(c.A1));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.A1);
                    var oldV0 = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, oldV0);
                    // The signed test stops the loop once the counter drops below zero; the break
                    // comes before V1 advances, so V1 still holds A0+98 here.
                    if ((int)c.V0 < 0) break;
                    var baseV1 = c.V1;
                    c.V1 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, baseV1);
                }
                var baseV1_2 = c.V1;
                // This final increment leaves V1 at A0+99, one past the last byte written.
                c.V1 = c.V1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, baseV1_2);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2256)]
        public static void _pad_failall(CpuContext c, IMemory m) {
            // As with the other entry points, a hook registered in slot 2256 runs instead of
            // _pad_failall_Orig.
            Action<CpuContext, IMemory> __hook2256 = __HookSlots[2256];
            if (__hook2256 != null) { __hook2256(c, m); return; }
            _pad_failall_Orig(c, m);
        }
    }
}
