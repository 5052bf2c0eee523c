/*
 * Translated guest routines run against a CpuContext register file and PSMemory, keeping the guest
 * stack frame and calling convention: arguments go in A0–A3, a fifth goes at SP+16, and
 * callee-saved registers are spilled and restored around each body. func_801D1914_Orig tests a
 * record of four signed halfwords against limits in a global block and, depending on a mode byte
 * in that block, reports the record through a function pointer read from memory. ClearImage2_Orig
 * runs that test on its record argument, packs three byte arguments into one word and hands both
 * to a function pointer taken from another global structure. The other methods are hook-slot entry
 * points: a non-null entry in __HookSlots replaces the body, otherwise the _Orig method runs, and
 * the short _Orig bodies forward to LibGpu. Register updates are mirrored into PgxpCpu when
 * Pgxp.CpuTracking is set, each call naming the register numbers of the operation it follows.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Sdk;

namespace Recompiled {
    public static partial class nfs4_main {
        /// <summary>
        /// Takes a value in A0 that is passed on to the first report call and a record pointer in
        /// A1. Mode byte 1 reports the record only when it fails the range test, mode 2 reports it
        /// without testing, and any other mode returns without reading the record.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801D1914_Orig(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;


            // The old SP is kept only so the Pgxp record of the frame adjustment gets both values.
            uint sp24 = c.SP;

            // 32-byte frame: S0 is spilled at +24, RA at +28, and +16 is the stack slot for the
            // second report call's fifth argument.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, sp24); }
            // A0 is reused below for the global address and report arguments, so its value is
            // parked in T0 until it becomes A1 of the first report call.
            c.T0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 4, c.T0); }
            memory.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
            c.A0 = 2149384192;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint sp12 = c.A0;
            // A0 becomes base + 27026: byte 0 there is the mode, and the halfwords at +2 and +4
            // are the limits used below.
            c.A0 = c.A0 + 27026u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)27026), c.A0, sp12); }
            memory.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
            c.V1 = memory.ReadU8(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            bool report;
            if (c.V1 == c.V0) {
                // S0 is callee-saved, which is why it was spilled, so the record pointer survives
                // both report calls.
                c.S0 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
                // The (short) cast sign-extends each halfword, so negative fields stay negative in
                // the signed comparisons.
                c.A1 = unchecked((uint)(short)memory.ReadU16(c.S0 + 4u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0 + 4u, c.A1); }
                c.V1 = unchecked((uint)(short)memory.ReadU16(c.A0 + 2u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0 + 2u, c.V1); }
                // (SLT - Arith)
                uint v1a1g = c.V1;
                uint a1v1g = c.A1;
                // First test fails when the limit at +2 is below the record's +4 field.
                c.V0 = (int)v1a1g < (int)a1v1g ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 5, c.V0, v1a1g, a1v1g); }
                bool inBounds = false;
                if (c.V0 == 0u) {
                    c.A3 = unchecked((uint)(short)memory.ReadU16(c.S0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S0, c.A3); }
                    // (ADDU - Arith)
                    uint a1a3g = c.A1;
                    uint a3a1g = c.A3;
                    // Second test fails when the limit at +2 is below field +0 plus field +4; with
                    // limit 320, +0 = 300 and +4 = 32 the sum is 332, 320 < 332 gives 1 and
                    // inBounds stays false.
                    c.V0 = a1a3g + a3a1g;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 7, c.V0, a1a3g, a3a1g); }
                    // (SLT - Arith)
                    uint v1v0g = c.V1;
                    uint v0v1g = c.V0;
                    c.V0 = (int)v1v0g < (int)v0v1g ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, v1v0g, v0v1g); }
                    if (c.V0 == 0u) {
                        c.V1 = unchecked((uint)(short)memory.ReadU16(c.S0 + 2u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 2u, c.V1); }
                        // A0 is overwritten with the limit at +4; the report path reloads every
                        // address it needs, so the base pointer is not needed again.
                        c.A0 = unchecked((uint)(short)memory.ReadU16(c.A0 + 4u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A0 + 4u, c.A0); }
                        // (SLT - Arith)
                        uint a0v1g = c.A0;
                        uint v1a0g = c.V1;
                        // Third test fails when the limit at +4 is below the record's +2 field.
                        c.V0 = (int)a0v1g < (int)v1a0g ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, a0v1g, v1a0g); }
                        if (c.V0 == 0u) {
                            c.A2 = unchecked((uint)(short)memory.ReadU16(c.S0 + 6u));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S0 + 6u, c.A2); }
                            // (ADDU - Arith)
                            uint v1a2g = c.V1;
                            uint a2v1g = c.A2;
                            c.V0 = v1a2g + a2v1g;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 6, c.V0, v1a2g, a2v1g); }
                            // (SLT - Arith)
                            uint a0v0g = c.A0;
                            uint v0a0g = c.V0;
                            // Fourth test fails when the limit at +4 is below field +2 plus field
                            // +6; equality passes, so a record of 0, 0, 320, 240 against limits
                            // 320 and 240 is in bounds.
                            c.V0 = (int)a0v0g < (int)v0a0g ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, a0v0g, v0a0g); }
                            // Besides the four comparisons, fields +4 and +6 must be positive and
                            // fields +0 and +2 non-negative; a zero in +4 or +6 counts as out of
                            // bounds.
                            inBounds = c.V0 == 0u && (int)c.A1 > 0 && (int)c.A3 >= 0 && (int)c.V1 >= 0 && (int)c.A2 > 0;
                        }
                    }
                }
                // Any failed test selects base + 416 as the report's first argument.
                report = !inBounds;
                if (report) {
                    c.A0 = 2149384192;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    uint sp13 = c.A0;
                    c.A0 = c.A0 + 416u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)416), c.A0, sp13); }
                }
            } else {
                // S0 is set in both branches so the shared report block reads the same record.
                c.S0 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
                c.V0 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Mode 2 reports with base + 448 as first argument and no range test.
                report = c.V1 == c.V0;
                if (report) {
                    c.A0 = 2149384192;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    uint sp14 = c.A0;
                    c.A0 = c.A0 + 448u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)448), c.A0, sp14); }
                }
            }
            // The reporter is a function pointer at base + 27020, read again before each of its
            // two calls.
            if (report) {
                c.V0 = 2149384192;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = memory.ReadU32(c.V0 + 27020u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27020u, c.V0); }
                // First call: A0 is the selected 416 or 448 address and A1 the caller's original
                // A0.
                c.A1 = c.T0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 8, c.A1); }
                // RA is set to the guest return address before Dispatcher.Call resolves V0 to the
                // routine at that address.
                c.RA = 2149390840;
                Dispatcher.Call(c, m, c.V0);
                // The four fields are reloaded after the call because A-registers are not
                // preserved across calls.
                c.A1 = unchecked((uint)(short)memory.ReadU16(c.S0));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0, c.A1); }
                c.A2 = unchecked((uint)(short)memory.ReadU16(c.S0 + 2u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S0 + 2u, c.A2); }
                c.A3 = unchecked((uint)(short)memory.ReadU16(c.S0 + 4u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S0 + 4u, c.A3); }
                c.V1 = unchecked((uint)(short)memory.ReadU16(c.S0 + 6u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 6u, c.V1); }
                c.V0 = 2149384192;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // V0 was replaced by the call, so the reporter pointer is read again.
                c.V0 = memory.ReadU32(c.V0 + 27020u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27020u, c.V0); }
                c.A0 = 2149384192;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                uint sp15 = c.A0;
                c.A0 = c.A0 + 428u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)428), c.A0, sp15); }
                // Second call: A0 is base + 428, A1–A3 carry fields +0, +2 and +4, and field +6
                // goes in the stack slot at SP+16.
                memory.WriteU32(c.SP + 16u, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16u, c.V1); }
                c.RA = 2149390880;
                Dispatcher.Call(c, m, c.V0);
            }
            // RA and S0 are restored from their frame slots before the frame is released.
            c.RA = memory.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA); }
            c.S0 = memory.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0); }
            uint sp16 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, sp16); }
            return;
        }

        /// <summary>
        /// Slot 59: a hook in __HookSlots[59] runs instead of ClearImage_main_Orig, which is then
        /// skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(59)]
        public static void ClearImage_main(CpuContext c, IMemory m) {
            var hook = __HookSlots[59];
            if (hook != null) { hook(c, m); return; }
            ClearImage_main_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ClearImage_main_Orig(CpuContext c, IMemory m) {
            // Forwards the same context and memory to LibGpu.ClearImage.
            LibGpu.ClearImage(c, m);
        }

        /// <summary>
        /// Slot 60: a hook in __HookSlots[60] replaces ClearImage2_Orig completely.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(60)]
        public static void ClearImage2(CpuContext c, IMemory m) {
            var hook = __HookSlots[60];
            if (hook != null) { hook(c, m); return; }
            ClearImage2_Orig(c, m);
        }

        /// <summary>
        /// Takes a record pointer in A0 and three values in A1–A3, of which only the low byte of
        /// each is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ClearImage2_Orig(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;


            uint sp24 = c.SP;

            // 40-byte frame: S0–S3 are spilled at +16 to +28 and RA at +32, because all four hold
            // arguments across two calls.
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, sp24); }
            memory.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
            c.A0 = 2149384192;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint sp12 = c.A0;
            // A0 = base + 464 is what func_801D1914 passes on as A1 of its first report call, and
            // A1 is set to the record pointer for the check.
            c.A0 = c.A0 + 464u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)464), c.A0, sp12); }
            memory.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
            memory.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
            memory.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            memory.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); }
            c.S1 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 7, c.S1); }
            c.RA = 2149391096u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The check only reports; whatever its outcome, execution continues and the record is
            // still submitted below.
            func_801D1914(c, m);
            // A1 is restored from S3 since the check may have changed it.
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
            // (ANDI - Bitwise) Multiple Instr Tracking
            uint s1a0g = c.S1;
            // Packing builds 0x80000000 | (A3 & 255) << 16 | (A2 & 255) << 8 | (A1 & 255); with
            // bytes 0x12, 0x34 and 0x56 in A1, A2 and A3 the result is 0x80563412.
            c.S1 = c.S1 & 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(17, 17, unchecked((ushort)255), c.S1, s1a0g); }
            // (SLL - Arith) Multiple Instr Tracking
            uint s1a0a0g = c.S1;
            c.S1 = c.S1 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 17, 16, c.S1, s1a0a0g); }
            // (ANDI - Bitwise) Multiple Instr Tracking
            uint s0a0g = c.S0;
            c.S0 = c.S0 & 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(16, 16, unchecked((ushort)255), c.S0, s0a0g); }
            // (SLL - Arith) Multiple Instr Tracking
            uint s0a0a0g = c.S0;
            c.S0 = c.S0 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 8, c.S0, s0a0a0g); }
            // This constant sets only bit 31 of the packed word.
            c.V0 = 2147483648u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // (OR - Bitwise) Multiple Instr Tracking
            uint s0a0a0v0g = c.S0;
            uint v0v0g = c.V0;
            c.S0 = s0a0a0v0g | v0v0g;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(16, 16, 2, c.S0, s0a0a0v0g, v0v0g); }
            // (OR - Bitwise) Multiple Instr Tracking
            uint s1a0a0a0v0g = c.S1;
            uint s0v1v0g = c.S0;
            c.S1 = s1a0a0a0v0g | s0v1v0g;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(17, 17, 16, c.S1, s1a0a0a0v0g, s0v1v0g); }
            // (ANDI - Bitwise) Multiple Instr Tracking
            uint s2v1v0v0g = c.S2;
            c.S2 = c.S2 & 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(18, 18, unchecked((ushort)255), c.S2, s2v1v0v0g); }
            // (Bitwise - Bitwise) Multiple Instr Tracking
            uint s1a0s2v1v0v0g = c.S1;
            uint s2v1v0v1g = c.S2;
            c.A3 = s1a0s2v1v0v0g | s2v1v0v1g;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(7, 17, 18, c.A3, s1a0s2v1v0v0g, s2v1v0v1g); }
            c.V1 = 2149384192;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // V1 holds a pointer read from base + 27016; the word at +8 of that structure is the
            // function called and the word at +12 its first argument.
            c.V1 = memory.ReadU32(c.V1 + 27016u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 27016u, c.V1); }
            // A2 is the constant 8, passed unchanged.
            c.A2 = 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A0 = memory.ReadU32(c.V1 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 + 12u, c.A0); }
            c.V0 = memory.ReadU32(c.V1 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 8u, c.V0); }
            c.RA = 2149391164u;
            // Final call receives the structure's +12 word, the record pointer, 8 and the packed
            // word.
            Dispatcher.Call(c, m, c.V0);
            // Callee-saved registers and RA come back from the same slots they were spilled to,
            // then SP returns to its entry value.
            c.RA = memory.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32u, c.RA); }
            c.S3 = memory.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
            c.S2 = memory.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
            c.S1 = memory.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = memory.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            uint sp13 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, sp13); }
            return;
        }

        /// <summary>
        /// Slot 61: a hook in __HookSlots[61] runs in place of LoadImage_main_Orig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(61)]
        public static void LoadImage_main(CpuContext c, IMemory m) {
            var hook = __HookSlots[61];
            if (hook != null) { hook(c, m); return; }
            LoadImage_main_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void LoadImage_main_Orig(CpuContext c, IMemory m) {
            // Forwards the same context and memory to LibGpu.LoadImage.
            LibGpu.LoadImage(c, m);
        }

        /// <summary>
        /// Slot 62: a hook in __HookSlots[62] runs in place of StoreImage_main_Orig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(62)]
        public static void StoreImage_main(CpuContext c, IMemory m) {
            var hook = __HookSlots[62];
            if (hook != null) { hook(c, m); return; }
            StoreImage_main_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void StoreImage_main_Orig(CpuContext c, IMemory m) {
            // Forwards the same context and memory to LibGpu.StoreImage.
            LibGpu.StoreImage(c, m);
        }

        /// <summary>
        /// Slot 63: a hook in __HookSlots[63] runs in place of MoveImage_main_Orig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(63)]
        public static void MoveImage_main(CpuContext c, IMemory m) {
            var hook = __HookSlots[63];
            if (hook != null) { hook(c, m); return; }
            MoveImage_main_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void MoveImage_main_Orig(CpuContext c, IMemory m) {
            // Forwards the same context and memory to LibGpu.MoveImage.
            LibGpu.MoveImage(c, m);
        }

        /// <summary>
        /// Slot 64: a hook in __HookSlots[64] runs instead of ClearOTag_Orig, which is called only
        /// when the slot is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(64)]
        public static void ClearOTag(CpuContext c, IMemory m) {
            var hook = __HookSlots[64];
            if (hook != null) { hook(c, m); return; }
            ClearOTag_Orig(c, m);
        }
    }
}
