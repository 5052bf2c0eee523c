/*
 * Emulates game routines on a shared register context and emulated memory, passing arguments in
 * A0–A3 and in stack words as MIPS code does. The splash routine limits how often each slot can
 * spawn an effect. It compares a global counter word with a per-slot timestamp in a table. When
 * enough time has passed, it records the counter and calls Souffle_Add with a halved copy of a
 * position. The crash routine reads the same counter, limits itself with a timestamp at GP+4000,
 * and spawns one or two effects whose word at offset 28 it then increases. The public entry points
 * run an installed hook delegate instead of the built-in body, and every register operation is
 * mirrored into PgxpCpu when Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {

        /// <summary>
        /// Inputs are a slot in A0 (only the low 3 bits are used), a column in A1, and pass-through
        /// values in A2 and A3. Three more arguments sit in the caller's stack words, which this
        /// frame sees at SP+64, SP+68 and SP+72.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TrgSfx_AddCarSplash__FiiP8coorddefiT2ii_Orig(CpuContext c, IMemory m) {
            var b = (PSMemory)m;
            { uint tempSP = c.SP;
            // Reserves a 48-byte frame, and the same amount is released on both exit paths. This
            // is why the caller's stack arguments are read at 64 and above.
            c.SP = c.SP - 48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, tempSP); } }
            { uint tempA0 = c.A0;
            // Wraps the slot into 0–7; for example, a slot of 9 becomes 1.
            c.A0 = c.A0 & 7u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 7, c.A0, tempA0); } }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            { uint tempV0 = c.V0;
            // The word at T0+4 is the global counter. The crash routine reads the same word
            // through its -3224 offset.
            c.T0 = c.V0 - 3228u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 2, -3228, c.T0, tempV0); } }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            { uint tempV0 = c.V0;
            // V0 is now the base of the per-slot timestamp table.
            c.V0 = c.V0 - 2848u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -2848, c.V0, tempV0); } }
            { uint tempA10 = c.A1;
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 2, c.A1, tempA10); } }
            { uint tempA0 = c.A0;
            c.A0 = c.A0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 4, c.A0, tempA0); } }
            { uint tempA10 = c.A1;
            uint tempA0 = c.A0;
            c.A1 = tempA10 + tempA0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 4, c.A1, tempA10, tempA0); } }
            { uint tempA10 = c.A1;
            uint tempV0 = c.V0;
            // The entry address is table base + slot*16 + column*4, so each slot row holds four
            // words. For example, slot 1 and column 2 give base+24.
            c.A1 = tempA10 + tempV0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, tempA10, tempV0); } }
            // RA is saved because the Souffle_Add call path overwrites it.
            b.WriteU32(c.SP + 40u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40u, c.RA); }
            c.V1 = b.ReadU32(c.T0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0 + 4u, c.V1); }
            c.A0 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1, c.A0); }
            c.V0 = b.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 68u, c.V0); }
            { uint tempV1 = c.V1;
            uint tempA0 = c.A0;
            // Elapsed time is the counter minus the slot's stored timestamp. The subtraction wraps
            // as unsigned, but the next comparison treats the result as signed.
            c.V1 = tempV1 - tempA0;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, c.V1, tempV1, tempA0); } }
            { uint tempV0 = c.V0;
            uint tempV1 = c.V1;
            // An effect spawns only when the threshold from the stack word at SP+68 is strictly
            // less than the elapsed time. For example, a threshold of 10 with 10 elapsed does
            // nothing, while 11 elapsed spawns.
            c.V0 = ((int)tempV0 < (int)tempV1) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, tempV0, tempV1); } }
            // On this not-ready path the A0 copy has no further use, and the routine just unwinds.
            if (c.V0 == 0u) {
                c.A0 = c.A2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 6, c.A0); }
            } else {
                c.A0 = c.A2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 6, c.A0); }
                c.V0 = b.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 64u, c.V0); }
                // Copies the three words of the position pointed to by the SP+64 argument into a
                // local at SP+24. The halving below therefore changes only the copy.
                c.T1 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V0, c.T1); }
                c.T2 = b.ReadU32(c.V0 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V0 + 4u, c.T2); }
                c.T3 = b.ReadU32(c.V0 + 8u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V0 + 8u, c.T3); }
                b.WriteU32(c.SP + 24u, c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 24u, c.T1); }
                b.WriteU32(c.SP + 28u, c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 28u, c.T2); }
                b.WriteU32(c.SP + 32u, c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.SP + 32u, c.T3); }
                c.V0 = b.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 24u, c.V0); }
                { uint tempV0 = c.V0;
                // The arithmetic shift halves the value, rounding toward negative infinity; for
                // example, -5 becomes -3. The middle word at SP+28 keeps its value.
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, tempV0); } }
                b.WriteU32(c.SP + 24u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24u, c.V0); }
                c.V0 = b.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 32u, c.V0); }
                c.V1 = b.ReadU32(c.T0 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0 + 4u, c.V1); }
                { uint tempV0 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, tempV0); } }
                b.WriteU32(c.SP + 32u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 32u, c.V0); }
                // Stores the current counter into the slot entry before spawning, so the next call
                // measures elapsed time from now.
                b.WriteU32(c.A1, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1, c.V1); }
                c.A1 = c.A3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 7, c.A1); }
                c.A3 = b.ReadU32(c.SP + 72u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 72u, c.A3); }
                { uint tempSP = c.SP;
                // Souffle_Add receives the third argument in A0, the fourth in A1, the halved
                // local copy in A2, and the SP+72 argument in A3. Two zero words at SP+16 and
                // SP+20 serve as its stack arguments.
                c.A2 = c.SP + 24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 24, c.A2, tempSP); } }
                b.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
                b.WriteU32(c.SP + 20u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
                // RA is given a fixed return-address value for any called code that reads it.
                c.RA = 2148254004u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Souffle_Add__FP8coorddefiT0iii(c, m);
            }
            c.RA = b.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40u, c.RA); }
            { uint tempSP = c.SP;
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, tempSP); } }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1296)]
        public static void TrgSfx_CrashCar__FP8coorddef(CpuContext c, IMemory m) {
            // Hook slot 1296: when a delegate is installed there, it fully replaces the built-in
            // body.
            Action<CpuContext, IMemory> __hook = __HookSlots[1296];
            if (__hook != null) { __hook(c, m); return; }
            TrgSfx_CrashCar__FP8coorddef_Orig(c, m);
        }
        /// <summary>
        /// Takes a position pointer in A0. Effects are spawned only when at least 5 counter ticks
        /// have passed since the timestamp stored at GP+4000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TrgSfx_CrashCar__FP8coorddef_Orig(CpuContext c, IMemory m) {
            var b = (PSMemory)m;
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // Reads the same global counter that the splash routine uses.
            c.V1 = b.ReadU32(c.V0 - 3224u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 3224u, c.V1); }
            c.V0 = b.ReadU32(c.GP + 4000u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 4000u, c.V0); }
            { uint tempSP = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, tempSP); } }
            // S0 is saved because it keeps the position pointer across the calls below.
            b.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            { uint tempV1 = c.V1;
            uint tempV0 = c.V0;
            c.V0 = tempV1 - tempV0;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, tempV1, tempV0); } }
            { uint tempV0 = c.V0;
            // If less than 5 has elapsed, the routine returns early. For example, with a counter
            // of 100 and a stored 97, the difference is 3 and nothing spawns; with a counter of
            // 105 it proceeds.
            c.V0 = (((int)c.V0 < 5) ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 5, c.V0, tempV0); } }
            if (c.V0 != 0u) {
                b.WriteU32(c.SP + 28u, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
            } else {
                b.WriteU32(c.SP + 28u, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
                // Records the counter as the new timestamp before any effect is spawned.
                b.WriteU32(c.GP + 4000u, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.GP + 4000u, c.V1); }
                c.RA = 2148254072u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                random(c, m);
                { uint tempV0 = c.V0;
                // Keeps 4 bits of the random result. A value of 0 skips the first effect, so it
                // spawns for 15 of the 16 masked values.
                c.V0 = c.V0 & 15u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 15, c.V0, tempV0); } }
                if (c.V0 == 0u) {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                } else {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    // The first effect passes 1 in A1 and zero for A2, A3 and both stack
                    // arguments.
                    c.A1 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                    c.A3 = c.A2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 6, c.A3); }
                    b.WriteU32(c.SP + 16u, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
                    b.WriteU32(c.SP + 20u, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
                    c.RA = 2148254108u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Souffle_Add__FP8coorddefiT0iii(c, m);
                    // Souffle_Add returns a pointer in V0. The word at offset 28 of that result is
                    // increased by 3932.
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                    c.V0 = b.ReadU32(c.V1 + 28u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 28u, c.V0); }
                    { uint tempV0 = c.V0;
                    c.V0 = c.V0 + 3932u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 3932, c.V0, tempV0); } }
                    b.WriteU32(c.V1 + 28u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 28u, c.V0); }
                }
                // The second effect, with 3 in A1, spawns whenever the time check passed, whatever
                // the random result was.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.A1 = 3u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A2 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                c.A3 = c.A2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 6, c.A3); }
                b.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
                b.WriteU32(c.SP + 20u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
                c.RA = 2148254156u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // As with the first effect, the returned object's word at offset 28 is increased
                // by 3932.
                Souffle_Add__FP8coorddefiT0iii(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                c.V0 = b.ReadU32(c.V1 + 28u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 28u, c.V0); }
                { uint tempV0 = c.V0;
                c.V0 = c.V0 + 3932u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 3932, c.V0, tempV0); } }
                b.WriteU32(c.V1 + 28u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 28u, c.V0); }
            }
            // Both paths saved RA at SP+28, and S0 was saved before the branch, so both restores
            // read valid words.
            c.RA = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA); }
            c.S0 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0); }
            { uint tempSP = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, tempSP); } }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1297)]
        public static void TrgSfx_AddSkidmark__FiiP8coorddefiiP8Car_tObji(CpuContext c, IMemory m) {
            // Hook slot 1297 follows the same pattern. Without a hook, the registers and memory
            // pass unchanged to the built-in body.
            Action<CpuContext, IMemory> __hook = __HookSlots[1297];
            if (__hook != null) { __hook(c, m); return; }
            TrgSfx_AddSkidmark__FiiP8coorddefiiP8Car_tObji_Orig(c, m);
        }
    }
}
