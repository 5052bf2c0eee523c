/*
 * Builds small event records on the emulated stack and passes each one to SPCH_AddEvent, one
 * routine per event code: 397, 398, 399, 414 and 415. Each _Orig body opens a 72-byte frame, saves
 * RA at SP+64 and zeroes the 48 bytes from SP+16 to SP+63. It then writes its code into the first
 * word, copies argument data into the next words and passes SP+16 in A0. Each public wrapper
 * checks a numbered entry in __HookSlots and runs that delegate instead of the body when one is
 * set. Register changes are mirrored to PgxpCpu only while Pgxp.CpuTracking is on, using MIPS
 * register numbers (29 SP, 31 RA, 2 V0, 3 V1, 4 to 6 A0 to A2).
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Event 397 with one payload word: the record's second word is the 32-bit value read from
        /// the address held in A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80094770_Orig(CpuContext c, IMemory m){
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
            // here.
            var pm = (PSMemory)m;
            uint t = c.SP;
            // unchecked lets the 32-bit stack pointer wrap rather than throw if SP is below 72.
            c.SP = unchecked(c.SP - 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-72), c.SP, t);
            // RA is saved because the call to SPCH_AddEvent below overwrites it; it is reloaded
            // from this same slot before returning.
            pm.WriteU32(c.SP + 64u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            // V1 counts the remaining stores: starting at 11, the loop writes 12 zero words.
            c.V1 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint t2 = c.SP;
            c.V0 = c.SP + 60u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)60), c.V0, t2);
            // Trace: the stores go to SP+60, SP+56 and so on down to SP+16. After that last store
            // V1 drops from 0 to -1 and the loop exits before V0 steps again. The whole record
            // area SP+16..SP+63 is therefore cleared.
            while (true) {
                // Polling on each pass lets pending emulated interrupts be serviced while the
                // clearing loop runs.
                Interrupts.Poll(c, m);
            pm.WriteU32(c.V0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            uint t3 = c.V1;
            c.V1 = c.V1 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-1), c.V1, t3);
            // The signed test matters here: the unsigned counter wraps from 0 to 0xFFFFFFFF, which
            // reads as -1 and ends the loop.
            if ((int)c.V1 < 0) break;
            uint t4 = c.V0;
            c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, t4);
            }
            uint t5 = c.V0;
            // This step leaves V0 at SP+12, but V0 is overwritten on the next line, so it has no
            // effect on the record.
            c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, t5);
            c.V0 = 397u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The event code goes in the first word of the record at SP+16.
            pm.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            // A0 is dereferenced here, so it must hold a readable address; this read happens
            // before A0 is replaced by the record pointer two lines down.
            c.V0 = pm.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            uint t6 = c.SP;
            c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t6);
            pm.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            // RA gets a fixed return address before the call, as a MIPS jal would leave it; the C#
            // call itself returns normally.
            c.RA = 2148091816u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);
            // RA and SP are restored in reverse order of setup, so the caller sees SP back at its
            // entry value.
            c.RA = pm.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            uint t7 = c.SP;
            c.SP = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)72), c.SP, t7);
        }
        /// <summary>
        /// A delegate registered in slot 766 fully replaces the body; when the slot is null,
        /// func_800947B8_Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(766)] public static void func_800947B8(CpuContext c, IMemory m){
            Action<CpuContext, IMemory> hookFn = __HookSlots[766];
            if (hookFn != null) { hookFn(c, m); return; }
            func_800947B8_Orig(c, m);
        }
        /// <summary>
        /// This routine has the same layout as func_80094770_Orig, but writes event code 398.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800947B8_Orig(CpuContext c, IMemory m){
            var pm = (PSMemory)m;
            uint t = c.SP;
            c.SP = unchecked(c.SP - 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-72), c.SP, t);
            pm.WriteU32(c.SP + 64u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            c.V1 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint t2 = c.SP;
            // V0 starts at the top word of the record area, SP+60, and walks downward four bytes
            // per pass.
            c.V0 = c.SP + 60u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)60), c.V0, t2);
            while (true) {
                Interrupts.Poll(c, m);
            pm.WriteU32(c.V0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            uint t3 = c.V1;
            c.V1 = c.V1 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-1), c.V1, t3);
            if ((int)c.V1 < 0) break;
            uint t4 = c.V0;
            c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, t4);
            }
            uint t5 = c.V0;
            c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, t5);
            c.V0 = 398u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            pm.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = pm.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            uint t6 = c.SP;
            c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t6);
            pm.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.RA = 2148091888u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);
            c.RA = pm.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            uint t7 = c.SP;
            c.SP = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)72), c.SP, t7);
        }
        /// <summary>
        /// Hook slot 767 gates func_80094800_Orig in the same way as the other wrappers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(767)] public static void func_80094800(CpuContext c, IMemory m){
            Action<CpuContext, IMemory> hookFn = __HookSlots[767];
            if (hookFn != null) { hookFn(c, m); return; }
            func_80094800_Orig(c, m);
        }
        /// <summary>
        /// Event 399 also carries only the word loaded through A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80094800_Orig(CpuContext c, IMemory m){
            var pm = (PSMemory)m;
            uint t = c.SP;
            c.SP = unchecked(c.SP - 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-72), c.SP, t);
            pm.WriteU32(c.SP + 64u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            c.V1 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint t2 = c.SP;
            c.V0 = c.SP + 60u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)60), c.V0, t2);
            while (true) {
                Interrupts.Poll(c, m);
            pm.WriteU32(c.V0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            uint t3 = c.V1;
            c.V1 = c.V1 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-1), c.V1, t3);
            if ((int)c.V1 < 0) break;
            uint t4 = c.V0;
            c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, t4);
            }
            uint t5 = c.V0;
            c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, t5);
            c.V0 = 399u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            pm.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = pm.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            uint t6 = c.SP;
            c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t6);
            pm.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.RA = 2148091960u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);
            c.RA = pm.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            uint t7 = c.SP;
            c.SP = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)72), c.SP, t7);
        }
        [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(768)] public static void func_80094848(CpuContext c, IMemory m){
            Action<CpuContext, IMemory> hookFn = __HookSlots[768];
            if (hookFn != null) { hookFn(c, m); return; }
            func_80094848_Orig(c, m);
        }
        /// <summary>
        /// Event 414 record with four payload words: SP+20 holds the word at A0 and SP+24 the word
        /// at A1. SP+28 holds A2 itself, not dereferenced, and SP+32 the word at A3. The remaining
        /// words stay zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80094848_Orig(CpuContext c, IMemory m){
            var pm = (PSMemory)m;
            uint t = c.SP;
            c.SP = unchecked(c.SP - 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-72), c.SP, t);
            pm.WriteU32(c.SP + 64u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            c.V1 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint t2 = c.SP;
            c.V0 = c.SP + 60u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)60), c.V0, t2);
            while (true) {
                Interrupts.Poll(c, m);
            pm.WriteU32(c.V0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            uint t3 = c.V1;
            c.V1 = c.V1 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-1), c.V1, t3);
            if ((int)c.V1 < 0) break;
            uint t4 = c.V0;
            c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, t4);
            }
            uint t5 = c.V0;
            c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, t5);
            // Event code 414 is placed at SP+16, with its payload following from SP+20 upward.
            c.V0 = 414u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            pm.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = pm.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            pm.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.V0 = pm.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            // A2 is stored as a plain value, unlike A0, A1 and A3, which are treated as pointers.
            pm.WriteU32(c.SP + 28u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 28u, c.A2);
            pm.WriteU32(c.SP + 24u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            // A3 must point to readable memory, since its word is copied into SP+32.
            c.V0 = pm.ReadU32(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
            uint t6 = c.SP;
            // A0 is overwritten only after every argument read has finished, because the record
            // pointer takes the first argument register.
            c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t6);
            pm.WriteU32(c.SP + 32u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
            c.RA = 2148092056u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);
            c.RA = pm.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            uint t7 = c.SP;
            c.SP = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)72), c.SP, t7);
        }
        /// <summary>
        /// Slot 769 is checked first; a registered hook runs instead of the body below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(769)] public static void SPCHNFS_C_D_IN_PURS_NEAR_PERP_REP_SPD(CpuContext c, IMemory m){
            Action<CpuContext, IMemory> hookFn = __HookSlots[769];
            if (hookFn != null) { hookFn(c, m); return; }
            SPCHNFS_C_D_IN_PURS_NEAR_PERP_REP_SPD_Orig(c, m);
        }
        /// <summary>
        /// Event 415 record: SP+20 holds the word at A0, SP+24 holds A1 as a value, and SP+28 holds
        /// the word at A2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void SPCHNFS_C_D_IN_PURS_NEAR_PERP_REP_SPD_Orig(CpuContext c, IMemory m){
            var pm = (PSMemory)m;
            uint t = c.SP;
            c.SP = unchecked(c.SP - 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-72), c.SP, t);
            pm.WriteU32(c.SP + 64u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            c.V1 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint t2 = c.SP;
            c.V0 = c.SP + 60u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)60), c.V0, t2);
            while (true) {
                Interrupts.Poll(c, m);
            pm.WriteU32(c.V0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            uint t3 = c.V1;
            c.V1 = c.V1 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-1), c.V1, t3);
            if ((int)c.V1 < 0) break;
            uint t4 = c.V0;
            c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, t4);
            }
            uint t5 = c.V0;
            c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, t5);
            c.V0 = 415u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            pm.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = pm.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            // A1 is copied by value, while A0 and A2 are read through as addresses.
            pm.WriteU32(c.SP + 24u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 24u, c.A1);
            pm.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.V0 = pm.ReadU32(c.A2); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            uint t6 = c.SP;
            c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t6);
            pm.WriteU32(c.SP + 28u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
            c.RA = 2148092140u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);
            // The saved RA is found at SP+64 only if SPCH_AddEvent leaves SP as it found it.
            c.RA = pm.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            uint t7 = c.SP;
            c.SP = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)72), c.SP, t7);
        }
        /// <summary>
        /// A hook registered in slot 770 runs instead of the _Orig body; when the slot is null, the
        /// body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(770)] public static void SPCHNFS_C_D_IN_PURS_AWAY_PERP_REPLY_LOC(CpuContext c, IMemory m){
            Action<CpuContext, IMemory> hookFn = __HookSlots[770];
            if (hookFn != null) { hookFn(c, m); return; }
            SPCHNFS_C_D_IN_PURS_AWAY_PERP_REPLY_LOC_Orig(c, m);
        }
    }
}
