/*
 * Routines that operate on a MIPS-style register file (CpuContext) and PSMemory. Arguments arrive
 * in A0–A3, and results are returned in V0. ___6Speech_Orig releases resources referenced from the
 * object at A0, then releases five more, one of them optionally. SubmitRequest reads a global
 * object pointer, classifies its first argument with BankPatch, and looks up a table entry. It
 * then calls one of two routines and returns the entry plus its second argument. Each hook-slot
 * entry point checks __HookSlots first, so an installed hook runs instead of the _Orig body.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
[MethodImpl(MethodImplOptions.NoInlining)]
                public static unsafe void ___6Speech_Orig(CpuContext c, IMemory m) {
            // Reserves a 40-byte frame. S0–S3 and RA are saved at SP+16..32 and restored at the
            // end, so callers see them unchanged.
            PSMemory memory = (PSMemory)m;  uint at = c.SP;
            c.SP = c.SP - 40u;
// Every PgxpCpu call mirrors the line above it, using MIPS register numbers (29 is SP, 31 is RA).
// It runs only while Pgxp.CpuTracking is set and never changes c or memory.
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, at);
            memory.WriteU32(c.SP + 24u,  c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            // The object pointer moves to S2 and the A1 flags to S3. This lets both survive the
            // calls below, which are free to overwrite A0–A3.
            c.S2 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            memory.WriteU32(c.SP + 32u,  c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            memory.WriteU32(c.SP + 28u,  c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            memory.WriteU32(c.SP + 20u,  c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            memory.WriteU32(c.SP + 16u,  c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.V0 = memory.ReadU32(c.S2 + 876u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 876u, c.V0);
            c.S3 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
            // A nonzero word at +876 triggers SPCH_Deinit and then purgememadr. A zero word skips
            // both.
            if (c.V0 != 0u) {
            c.RA = 0x80096654u; // Pointer to function/label
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_Deinit(c, m);
            // The word is read again after SPCH_Deinit, so purgememadr receives whatever value
            // +876 holds once that call returns.
            c.A0 = memory.ReadU32(c.S2 + 876u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 876u, c.A0);
            c.RA = 0x80096660u; // Pointer to function/label
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
            }
            c.V0 = memory.ReadU32(c.S2 + 868u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 868u, c.V0);
            // The word at +868 acts only as a guard. The value passed to func_800EB2AC is the word
            // at +872, with 100 as the second argument.
            if (c.V0 != 0u) {
            c.A0 = memory.ReadU32(c.S2 + 872u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 872u, c.A0);
            c.A1 = 100u;
if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8009667Cu; // Pointer to function/label
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800EB2AC(c, m);
            }
            // S1 is the loop counter and starts at 0. Before the loop, the word at +928 gets its
            // own func_800A4910 call.
            c.A0 = memory.ReadU32(c.S2 + 928u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 928u, c.A0);
            c.S1 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.RA = 0x80096688u; // Pointer to function/label
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A4910(c, m);
            c.S0 = c.S2;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
            uint t;
            // Makes four passes, with S0 walking from the object base in 4-byte steps. The words
            // at +912, +916, +920 and +924 each go to func_800A4910.
            while (true) {
            // Interrupts are polled once per pass, so any pending ones get serviced while the loop
            // runs.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // The word is loaded before S0 advances. Because of this, the first pass uses +912 and
            // not +916.
            c.A0 = memory.ReadU32(c.S0 + 912u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 912u, c.A0);
            at = c.S0;
            c.S0 = c.S0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(4)), c.S0, at);
            at = c.S1;
            c.S1 = c.S1 + 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(1)), c.S1, at);
            c.RA = 0x8009669Cu; // Pointer to function/label
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A4910(c, m);
            t = c.S1;
            c.V0 = unchecked((uint)((int)c.S1 < 4 ? 1 : 0  ));
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)(4)), c.V0, t);
            // After the fourth call S1 is 4, the signed test 4 < 4 yields 0, and the loop ends.
            if (c.V0 == 0u) break;
            t = c.S3;
            c.V0 = c.S3 & 1u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(1)), c.V0, t);
            }
            t = c.S3;
            c.V0 = c.S3 & 1u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(1)), c.V0, t);
            // When bit 0 of the A1 flags is set, func_800A4910 receives the object pointer itself
            // rather than a word read from it. For example, flags 3 triggers this call and flags 2
            // skips it.
            if (c.V0 != 0u) {
            c.A0 = c.S2;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = 0x800966B8u; // Pointer to function/label
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A4910(c, m);
            }
            // Restores the saved registers in reverse of the prologue and releases the 40-byte
            // frame.
            c.RA = memory.ReadU32(c.SP + 32u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S3 = memory.ReadU32(c.SP + 28u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = memory.ReadU32(c.SP + 24u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = memory.ReadU32(c.SP + 20u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = memory.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            at = c.SP;
            c.SP = c.SP + 40u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(40)), c.SP, at);
}

[MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(802)]
                public static unsafe void BankPatch__6SpeechlP8Car_tObj(CpuContext c, IMemory m) {
            // A non-null hook fully replaces the original body, and the _Orig method is not called
            // at all.
            Action<CpuContext, IMemory>? hook = __HookSlots[802];
            if (hook != null) { hook(c, m); return; }
            BankPatch__6SpeechlP8Car_tObj_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
                public static unsafe void BankPatch__6SpeechlP8Car_tObj_Orig(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // Classifies A1 against two words of the object at A0 and leaves the code in V0. A
            // match with +888 is checked first. If +884 and +888 hold the same value, the result
            // is 21.
            c.V0 = memory.ReadU32(c.A0 + 888u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 888u, c.V0);
            if (c.A1 == c.V0) {
            c.V0 = 21u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
            }
            c.V1 = memory.ReadU32(c.A0 + 884u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 884u, c.V1);
            // V0 is preset to 0xFFFFFFFF (-1 as signed), which is returned when A1 matches neither
            // word.
            c.V0 = 0xFFFFFFFFu;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A1 != c.V1) return;
            c.V0 = 19u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // When A1 matches +884, the result is 19 if A2 is 0 and 20 otherwise. For example, A2
            // = 5 gives 20.
            if (c.A2 != 0u) {
            c.V0 = 20u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
}

[MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(803)]
                public static unsafe void SubmitRequest__6Speechlll(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? hook = __HookSlots[803];
            if (hook != null) { hook(c, m); return; }
            SubmitRequest__6Speechlll_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
                public static unsafe void SubmitRequest__6Speechlll_Orig(CpuContext c, IMemory m) {
            // Reserves a 48-byte frame. SP+16 is kept free as the stack slot for a fifth argument.
            PSMemory memory = (PSMemory)m;  uint at = c.SP;
            c.SP = c.SP - 48u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, at);
            memory.WriteU32(c.SP + 24u,  c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            c.S0 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // The object used throughout is the global pointer stored at GP+2108, not A0. A0 is
            // the request index and is kept in S0.
            c.A0 = memory.ReadU32(c.GP + 2108u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 2108u, c.A0);
            memory.WriteU32(c.SP + 32u,  c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            c.S2 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            memory.WriteU32(c.SP + 36u,  c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
            c.S3 = c.A2;
if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            memory.WriteU32(c.SP + 40u,  c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
            // With a zero global pointer, no memory is touched and no call is made. The method
            // simply returns 0 in V0.
            if (c.A0 == 0u) {
            memory.WriteU32(c.SP + 28u,  c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            c.V0 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            } else {
            memory.WriteU32(c.SP + 28u,  c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            c.V0 = memory.ReadU32(c.A0 + 928u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 928u, c.V0);
            // Before the request is classified, the structure pointed to by +928 is set up: +84
            // gets 0 and +80 gets 512.
            memory.WriteU32(c.V0 + 84u,  0u);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 84u, 0u);
            c.V1 = memory.ReadU32(c.A0 + 928u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 928u, c.V1);
            c.V0 = 512u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU32(c.V1 + 80u,  c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 80u, c.V0);
            // S1 keeps the word at +908. It serves as BankPatch's A2 and as an argument to
            // whichever routine is called below.
            c.S1 = memory.ReadU32(c.A0 + 908u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.A0 + 908u, c.S1);
            c.A1 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.RA = 0x80096764u; // Pointer to function/label
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // BankPatch sees the global object in A0 and the request index in A1. Its code (19,
            // 20, 21 or -1) comes back in V0 and is moved to A0.
            BankPatch__6SpeechlP8Car_tObj(c, m);
            // The global pointer is reloaded from GP+2108 rather than taken from a register,
            // because BankPatch may change registers that callers do not save.
            c.V1 = memory.ReadU32(c.GP + 2108u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 2108u, c.V1);
            bool hasEntry = false;
            uint t;
            // A negative index skips the table entirely, so S0 becomes 0.
            if ((int)c.S0 < 0) {
            c.A0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            } else {
            c.A0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.V0 = memory.ReadU32(c.V1 + 880u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 880u, c.V0);
            at = c.S0;
            t = c.V0;
            // Signed bounds check against the count at +880. An index equal to or above the count
            // also leaves S0 at 0.
            c.V0 = unchecked((uint)((int)at < (int)t ? 1 : 0  ));
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, at, t);
            if (c.V0 == 0u) {
            c.V0 = c.S0 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
            } else {
            c.V0 = c.S0 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
            // Loads the entry at (word at +876) + index*4. For example, index 2 with table base
            // 0x80100000 reads the word at 0x80100008.
            c.V1 = memory.ReadU32(c.V1 + 876u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 876u, c.V1);
            t = c.V0;
            c.V0 = t + c.V1;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
            c.V0 = memory.ReadU32(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.S0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            hasEntry = true;
            }
            }
            if (!hasEntry) {
            c.V0 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.S0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            }
            // A non-negative BankPatch code sends the request to func_8009A854 with A0 = code and
            // A1 = the +908 word.
            if ((int)c.A0 >= 0) {
            c.A1 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 0x800967B4u; // Pointer to function/label
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8009A854(c, m);
            c.V0 = c.S0 + c.S2;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 18, c.V0, c.S0, c.S2);
            } else {
            // With code -1 and an entry of 0, no call is made. A1 is still set, but only the
            // return value depends on it.
            if (c.S0 == 0u) {
            c.A1 = c.S0 + c.S2;
if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 18, c.A1, c.S0, c.S2);
            } else {
            c.A1 = c.S0 + c.S2;
if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 18, c.A1, c.S0, c.S2);
            c.V0 = memory.ReadU32(c.GP + 2108u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2108u, c.V0);
            c.A2 = c.S3;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
            c.A0 = memory.ReadU32(c.V0 + 872u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 872u, c.A0);
            c.A3 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
            // Calls func_8009A790 with A0 = the word at global+872, A1 = entry + second argument,
            // A2 = third argument, A3 = the +908 word, and a zero fifth argument at SP+16.
            memory.WriteU32(c.SP + 16u,  0u);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            c.RA = 0x800967DCu; // Pointer to function/label
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8009A790(c, m);
            }
            // Both branches return entry + second argument. For example, entry 0x100 and A1 = 8
            // return 0x108. A rejected index yields just A1.
            c.V0 = c.S0 + c.S2;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 18, c.V0, c.S0, c.S2);
            }
            }
            // Restores S0–S3 and RA from the frame and releases the 48 bytes. V0 keeps the value
            // computed above.
            c.RA = memory.ReadU32(c.SP + 40u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
            c.S3 = memory.ReadU32(c.SP + 36u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
            c.S2 = memory.ReadU32(c.SP + 32u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            c.S1 = memory.ReadU32(c.SP + 28u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = memory.ReadU32(c.SP + 24u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            at = c.SP;
            c.SP = c.SP + 48u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(48)), c.SP, at);
}

[MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(804)]
                public static unsafe void func_80096804(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? hook = __HookSlots[804];
            if (hook != null) { hook(c, m); return; }
            func_80096804_Orig(c, m);
        }
        /// <summary>
        /// The body is empty. Unless a hook is installed, calling this leaves c and memory
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
                public static unsafe void func_80096804_Orig(CpuContext c, IMemory m) {
}

[MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(805)]
                public static unsafe void func_8009680C(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? hook = __HookSlots[805];
            if (hook != null) { hook(c, m); return; }
            func_8009680C_Orig(c, m);
        }
        /// <summary>
        /// Empty body, so without a hook the call has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
                public static unsafe void func_8009680C_Orig(CpuContext c, IMemory m) {
}

[MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(806)]
                public static unsafe void func_80096814(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? hook = __HookSlots[806];
            if (hook != null) { hook(c, m); return; }
            func_80096814_Orig(c, m);
        }
        /// <summary>
        /// Empty body, so without a hook the call has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
                public static unsafe void func_80096814_Orig(CpuContext c, IMemory m) {
}

[MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(807)]
                public static unsafe void func_8009681C(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? hook = __HookSlots[807];
            if (hook != null) { hook(c, m); return; }
            func_8009681C_Orig(c, m);
        }
        /// <summary>
        /// Empty body, so without a hook the call has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
                public static unsafe void func_8009681C_Orig(CpuContext c, IMemory m) {
}
}
}
