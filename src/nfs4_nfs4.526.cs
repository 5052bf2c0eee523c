/*
 * Three hooked entry points on the shared nfs4_nfs4 class; each runs a delegate from __HookSlots
 * when one is installed and otherwise runs its _Orig body. Both full bodies work on the MIPS
 * register state in CpuContext in the same way. They reserve a stack frame and save registers,
 * fill a 256-byte stack buffer through sprintf, and pass that buffer with 16 to func_800E63D4.
 * They keep the returned value as a cursor in a stack slot, call Risk_ReadNextValue__FPPc on that
 * slot repeatedly and store each result, then pass the returned value to purgememadr and unwind.
 * When Pgxp.CpuTracking is on, each register or memory step is mirrored into PgxpCpu using MIPS
 * register numbers.
 */
#pragma warning disable CS0105
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1140)]
        public static void R3DCcar_ReadeMapData__Fv(CpuContext c, IMemory m) {
            // Slot 1140 is read on every call, so a hook installed or removed at run time takes
            // effect on the next call.
            Action<CpuContext, IMemory> hook = __HookSlots[1140];
            // An installed hook replaces the body completely: the _Orig method runs only if the
            // hook calls it itself.
            if (hook != null) { hook(c, m); return; }
            R3DCcar_ReadeMapData__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] // Orig() fallback path: never inline
        public static void R3DCcar_ReadeMapData__Fv_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory, so
            // this body needs the PS memory implementation.
            var mem = (PSMemory)m;
            uint tmp_0x004011A8 = c.SP;
            // The 304-byte frame holds a buffer from SP+16 up to SP+272, a cursor slot at SP+272
            // and saved registers at SP+280 to SP+296.
            c.SP = c.SP - 304;
            // The tmp_ copies keep the value a register had before the step, because the tracker
            // needs both the old and the new value.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-304), c.SP, tmp_0x004011A8); }
            uint tmp_0x004011B4 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, tmp_0x004011B4); }
            c.A1 = 2147811328;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // A0, A1 and A2 become the first three call arguments under the MIPS convention: the
            // stack buffer, a fixed address and a word loaded from memory.
            c.A2 = mem.ReadU32(c.V0 + 30596);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 30596, c.A2); }
            uint tmp_0x004011CC = c.A1;
            c.A1 = c.A1 + 27568;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)27568, c.A1, tmp_0x004011CC); }
            // S0 to S3 and RA are saved before this body reuses them and are reloaded in the same
            // slots before returning, so the caller sees its registers unchanged.
            mem.WriteU32(c.SP + 288, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 288, c.S2); }
            c.S2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            mem.WriteU32(c.SP + 284, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 284, c.S1); }
            uint tmp_0x004011E8 = c.SP;
            c.S1 = c.SP + 272;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 29, (short)272, c.S1, tmp_0x004011E8); }
            mem.WriteU32(c.SP + 296, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 296, c.RA); }
            mem.WriteU32(c.SP + 292, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 292, c.S3); }
            mem.WriteU32(c.SP + 280, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 280, c.S0); }
            // RA is set to the address after each call site before the direct C# call, so a callee
            // that saves or reads RA sees the value the MIPS call would have left.
            c.RA = 2148201088;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            sprintf(c, m);
            uint tmp_0x00401204 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, tmp_0x00401204); }
            // The buffer filled by sprintf is passed again together with the constant 16.
            c.A1 = 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = 2148201100;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800E63D4(c, m);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint tmp_0x00401224 = c.V1;
            // S0 points at the first 16-byte record of the destination table: 2148663296 - 32652 =
            // 2148630644.
            c.S0 = c.V1 - 32652;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 3, (short)(-32652), c.S0, tmp_0x00401224); }
            // The value returned by func_800E63D4 is kept twice: S3 holds it unchanged for
            // purgememadr, while the slot at SP+272 (S1 points there) serves as the cursor that
            // the reads may advance.
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }
            mem.WriteU32(c.SP + 272, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 272, c.S3); }

            while (true) {
                // Interrupts.Poll is invoked once at the top of each pass, before any read.
                Interrupts.Poll(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.RA = 2148201124;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // The address of the slot, not the cursor itself, is passed, so the callee can
                // move the cursor forward between the four reads; each result comes back in V0.
                Risk_ReadNextValue__FPPc(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                // Each pass stores four words at S0, S0+4, S0+8 and S0+12, filling one 16-byte
                // record.
                mem.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
                c.RA = 2148201136;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Risk_ReadNextValue__FPPc(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                mem.WriteU32(c.S0 + 4, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
                c.RA = 2148201148;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Risk_ReadNextValue__FPPc(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                mem.WriteU32(c.S0 + 8, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 8, c.V0); }
                c.RA = 2148201160;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Risk_ReadNextValue__FPPc(c, m);
                mem.WriteU32(c.S0 + 12, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 12, c.V0); }
                uint tmp_0x00401268 = c.S2;
                c.S2 = c.S2 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)1, c.S2, tmp_0x00401268); }
                uint tmp_0x0040126C = c.S2;
                // S2 counts passes from 0; the test runs after the increment, so passes run with
                // S2 = 0..27, which gives 28 records or 448 bytes.
                c.V0 = ((int)c.S2 < 28) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, (short)28, c.V0, tmp_0x0040126C); }
                if (c.V0 == 0) { break; }
                uint tmp_0x00401270 = c.S0;
                // S0 moves to the next record only when another pass follows.
                c.S0 = c.S0 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)16, c.S0, tmp_0x00401270); }
            }
            uint tmp_0x00401278 = c.S0;
            c.S0 = c.S0 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)16, c.S0, tmp_0x00401278); }
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            c.RA = 2148201188;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // purgememadr receives the value func_800E63D4 returned, taken from S3 and not from
            // the cursor slot, which may have moved.
            purgememadr(c, m);
            // Registers are reloaded from the frame before SP is restored, because the slots are
            // addressed relative to the current SP.
            c.RA = mem.ReadU32(c.SP + 296);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 296, c.RA); }
            c.S3 = mem.ReadU32(c.SP + 292);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 292, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 288);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 288, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 284);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 284, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 280);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 280, c.S0); }
            uint tmp_0x004012BC = c.SP;
            c.SP = c.SP + 304;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)304, c.SP, tmp_0x004012BC); }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1141)]
        public static void R3DCcar_ReadTrackShadow__Fv(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[1141];
            if (hook != null) { hook(c, m); return; }
            R3DCcar_ReadTrackShadow__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] // Orig() fallback path: never inline
        public static void R3DCcar_ReadTrackShadow__Fv_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            uint tmp_0x0040179C = c.SP;
            // This frame is 296 bytes, with the same buffer and cursor layout as the map reader
            // and saved registers at SP+280 to SP+292.
            c.SP = c.SP - 296;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-296), c.SP, tmp_0x0040179C); }
            uint tmp_0x004017A8 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, tmp_0x004017A8); }
            c.A1 = 2147811328;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.A2 = mem.ReadU32(c.V0 + 30596);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 30596, c.A2); }
            uint tmp_0x004017C0 = c.A1;
            // The fixed address here is 16 bytes past the one used by the map reader; A2 is loaded
            // from the same word.
            c.A1 = c.A1 + 27584;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)27584, c.A1, tmp_0x004017C0); }
            mem.WriteU32(c.SP + 292, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 292, c.RA); }
            mem.WriteU32(c.SP + 288, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 288, c.S2); }
            mem.WriteU32(c.SP + 284, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 284, c.S1); }
            mem.WriteU32(c.SP + 280, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 280, c.S0); }
            c.RA = 2148201260;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            sprintf(c, m);
            uint tmp_0x004017FC = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, tmp_0x004017FC); }
            c.A1 = 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = 2148201272;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800E63D4(c, m);
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint tmp_0x0040181C = c.V1;
            // V1 is set to a base address, and the record count is built from the words at V1+60,
            // V1+72 and V1+84.
            c.V1 = c.V1 + 17572;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)17572, c.V1, tmp_0x0040181C); }
            c.A0 = mem.ReadU32(c.V1 + 60);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 + 60, c.A0); }
            // The returned value must be copied to S2 before V0 is reloaded from V1+84 below, or
            // the value for purgememadr would be lost.
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
            mem.WriteU32(c.SP + 272, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 272, c.S2); }
            c.A1 = mem.ReadU32(c.V1 + 72);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1 + 72, c.A1); }
            c.V0 = mem.ReadU32(c.V1 + 84);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 84, c.V0); }
            uint tmp_0x00401840 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, tmp_0x00401840); }
            uint tmp_0x00401848 = c.A0;
            uint tmp_0x0040184C = c.A1;
            c.A0 = tmp_0x00401848 + tmp_0x0040184C;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 5, c.A0, tmp_0x00401848, tmp_0x0040184C); }
            uint tmp_0x00401854 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, tmp_0x00401854); }
            uint tmp_0x0040185C = c.A0;
            uint tmp_0x00401860 = c.V0;
            // S1 = 4*[V1+60] + [V1+72] + 2*[V1+84]. For example, words 2, 3 and 1 give 8 + 3 + 2 =
            // 13.
            c.S1 = tmp_0x0040185C + tmp_0x00401860;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 4, 2, c.S1, tmp_0x0040185C, tmp_0x00401860); }
            c.V0 = 4294967295;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // A computed count equal to -1 (0xFFFFFFFF) skips the reads entirely; both branches
            // still set S0 to the cursor slot.
            if (c.S1 == c.V0) {
                uint tmp_0x0040186C = c.SP;
                c.S0 = c.SP + 272;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, (short)272, c.S0, tmp_0x0040186C); }
            } else {
                uint tmp_0x0040186C = c.SP;
                c.S0 = c.SP + 272;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, (short)272, c.S0, tmp_0x0040186C); }

                // The loop decrements S1 after each pass and stops once S1 reaches -1, so it runs
                // S1+1 times: a count of 13 gives 14 passes, and a count of 0 gives one pass.
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.RA = 2148201336;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Risk_ReadNextValue__FPPc(c, m);
                    // Each result is truncated to its low byte, and InvalidateMem tells the
                    // tracker the byte at that address no longer carries tracked data.
                    mem.WriteU8(c.GP + 3652, (byte)c.V0);  // sb
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.GP + 3652, c.V0); }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.RA = 2148201348;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Risk_ReadNextValue__FPPc(c, m);
                    mem.WriteU8(c.GP + 3653, (byte)c.V0);  // sb
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.GP + 3653, c.V0); }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.RA = 2148201360;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Risk_ReadNextValue__FPPc(c, m);
                    mem.WriteU8(c.GP + 3654, (byte)c.V0);  // sb
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.GP + 3654, c.V0); }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.RA = 2148201372;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Risk_ReadNextValue__FPPc(c, m);
                    // Offset GP+3655 is not written; the six results go to GP+3652..3654 and
                    // GP+3656..3658.
                    mem.WriteU8(c.GP + 3656, (byte)c.V0);  // sb
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.GP + 3656, c.V0); }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.RA = 2148201384;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Risk_ReadNextValue__FPPc(c, m);
                    mem.WriteU8(c.GP + 3657, (byte)c.V0);  // sb
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.GP + 3657, c.V0); }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.RA = 2148201396;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Risk_ReadNextValue__FPPc(c, m);
                    // The decrement sits between the sixth read and its store; it does not touch
                    // V0, so the byte stored is still the read result.
                    uint tmp_0x0040192C = c.S1;
                    c.S1 = c.S1 - 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)(-1), c.S1, tmp_0x0040192C); }
                    // Every pass writes the same six addresses, so within this body only the
                    // values from the last pass remain there.
                    mem.WriteU8(c.GP + 3658, (byte)c.V0);  // sb
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.GP + 3658, c.V0); }
                    c.V0 = 4294967295;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                } while (c.S1 != c.V0);
            }

            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            c.RA = 2148201424;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // As in the map reader, purgememadr gets the saved return value in S2 rather than the
            // advanced cursor.
            purgememadr(c, m);
            c.RA = mem.ReadU32(c.SP + 292);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 292, c.RA); }
            c.S2 = mem.ReadU32(c.SP + 288);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 288, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 284);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 284, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 280);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 280, c.S0); }
            uint tmp_0x0040194C = c.SP;
            c.SP = c.SP + 296;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)296, c.SP, tmp_0x0040194C); }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1142)]
        public static void R3DCar_CalcCarDimensions__FP8Car_tObjP18Transformer_zScenei(CpuContext c, IMemory m) {
            // Slot 1142 follows the same rule as the other wrappers: an installed hook runs
            // instead of the _Orig body.
            Action<CpuContext, IMemory> hook = __HookSlots[1142];
            if (hook != null) { hook(c, m); return; }
            R3DCar_CalcCarDimensions__FP8Car_tObjP18Transformer_zScenei_Orig(c, m);
        }
    }
}
