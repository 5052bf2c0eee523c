/*
 * Computes a value for the object in A0 on a CpuContext with emulated memory, and exposes it
 * through a hookable entry point. The slot 965 wrapper runs a registered hook in place of the
 * _Orig body when one exists. The body subtracts the three-word point at A2 from the three words
 * at offset 160 of the object in A0, passes each difference with the matching word of the vector
 * in A1 to fixedmult, and sums the three results. It then subtracts one of two object words,
 * chosen by the magnitude of the word at offset 300, and leaves the result in V0. S0, S1, S2 and
 * RA are saved in a 48-byte stack frame on entry and restored before return.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Numerics;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// When slot 965 holds a hook, the early return skips the body, so the hook alone must
        /// produce the result in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(965)]
        public static void Newton_CalcPerpenHeightOfCenterPointFromGround__FP13BO_tNewtonObjP8coorddefT1(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hookSlot = __HookSlots[965];
            if (hookSlot != null) { hookSlot(c, m); return; }
            Newton_CalcPerpenHeightOfCenterPointFromGround__FP13BO_tNewtonObjP8coorddefT1_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Newton_CalcPerpenHeightOfCenterPointFromGround__FP13BO_tNewtonObjP8coorddefT1_Orig(CpuContext c, IMemory m) {
            PSMemory MEM = (PSMemory)m;
            uint temp_sp = c.SP;
            c.SP = c.SP - 48;
            // Each Pgxp.CpuTracking block repeats the preceding operation by MIPS register number
            // (29 is SP, 31 is RA) for tracking and does not alter any computed register or memory
            // value.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, (temp_sp)); }
            // S0 and S1 are overwritten below, and RA is overwritten before each fixedmult call,
            // so all of them plus S2 are saved at offsets 32 to 44, while offsets 16 to 24 hold
            // the three differences.
            MEM.WriteU32(c.SP + 40, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (c.SP + 40), (c.S2)); }
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
            MEM.WriteU32(c.SP + 36, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (c.SP + 36), (c.S1)); }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            MEM.WriteU32(c.SP + 44, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 44), (c.RA)); }
            MEM.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.SP + 32), (c.S0)); }
            // First difference: an object word of 1000 at offset 160 minus a point word of 400
            // stores 600 at SP+16. The uint subtraction wraps, which gives the same bits as signed
            // two's-complement subtraction.
            c.A1 = MEM.ReadU32(c.S2 + 160);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.S2 + 160), c.A1); }
            c.V0 = MEM.ReadU32(c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.A2), c.V0); }
            uint temp_a1 = c.A1;
            uint temp_v0 = c.V0;
            c.A1 = temp_a1 - temp_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 5, 2, c.A1, temp_a1, temp_v0); }
            MEM.WriteU32(c.SP + 16, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, (c.SP + 16), (c.A1)); }
            c.V0 = MEM.ReadU32(c.S2 + 164);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 164), c.V0); }
            c.V1 = MEM.ReadU32(c.A2 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.A2 + 4), c.V1); }
            uint temp_v0_2 = c.V0;
            uint temp_v1 = c.V1;
            c.V0 = temp_v0_2 - temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_2, temp_v1); }
            MEM.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 20), (c.V0)); }
            c.V0 = MEM.ReadU32(c.S2 + 168);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 168), c.V0); }
            c.V1 = MEM.ReadU32(c.A2 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.A2 + 8), c.V1); }
            uint temp_v0_3 = c.V0;
            uint temp_v1_2 = c.V1;
            c.V0 = temp_v0_3 - temp_v1_2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_3, temp_v1_2); }
            MEM.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 24), (c.V0)); }
            // A1 still holds the first difference, so this call pairs the vector's first word with
            // it without reloading SP+16.
            c.A0 = MEM.ReadU32(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S1), c.A0); }
            c.RA = 2148146396;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            c.A0 = MEM.ReadU32(c.S1 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S1 + 4), c.A0); }
            c.A1 = MEM.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.SP + 20), c.A1); }
            // The first result is moved from V0 into S0 because the next fixedmult call overwrites
            // V0.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            c.RA = 2148146412;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            c.A0 = MEM.ReadU32(c.S1 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S1 + 8), c.A0); }
            c.A1 = MEM.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.SP + 24), c.A1); }
            // S1 can now hold the second result, because the vector pointer it held is not needed
            // after the third vector word has been loaded.
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
            c.RA = 2148146428;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            // The three results are summed with no overflow check, so the additions wrap modulo
            // 2^32.
            uint temp_s0 = c.S0;
            uint temp_s1 = c.S1;
            c.S0 = temp_s0 + temp_s1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 17, c.S0, temp_s0, temp_s1); }
            uint temp_s0_2 = c.S0;
            uint temp_v0_4 = c.V0;
            c.S0 = temp_s0_2 + temp_v0_4;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, temp_s0_2, temp_v0_4); }
            // Only the magnitude of the word at offset 300 chooses the offset to subtract. The
            // negation runs only for negative values, and int.MinValue stays negative after it, so
            // it takes the offset 308 path.
            c.V1 = MEM.ReadU32(c.S2 + 300);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S2 + 300), c.V1); }
            uint temp_v0_5 = 0;
            c.V0 = 45875;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 45875, c.V0, temp_v0_5); }
            uint temp_0;
            uint temp_v1_3, temp_v1_4;
            if ((int)c.V1 < 0) {
                temp_0 = 0;
                temp_v1_3 = c.V1;
                c.V1 = temp_0 - temp_v1_3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, temp_0, temp_v1_3); }
            }
            uint temp_v0_6 = c.V0;
            uint temp_v1_5 = c.V1;
            // This is a signed compare. For a word of -50000 the magnitude is 50000, 45875 < 50000
            // gives 1, and the word at offset 312 is subtracted. A magnitude of 45875 or less
            // gives 0 and selects the word at offset 308.
            c.V0 = ((int)temp_v0_6 < (int)temp_v1_5) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, temp_v0_6, temp_v1_5); }
            if (c.V0 == 0) {
                c.V0 = MEM.ReadU32(c.S2 + 308);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 308), c.V0); }
                temp_v1_3 = c.S0;
                temp_v1_4 = c.V0;
                c.V0 = temp_v1_3 - temp_v1_4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 16, 2, c.V0, temp_v1_3, temp_v1_4); }
            } else {
                c.V0 = MEM.ReadU32(c.S2 + 312);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 312), c.V0); }
                uint temp_v1_6 = c.S0;
                uint temp_v0_7 = c.V0;
                c.V0 = temp_v1_6 - temp_v0_7;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 16, 2, c.V0, temp_v1_6, temp_v0_7); }
            }
            // V0 carries the result out, and the restores touch only RA, S0 to S2 and SP. The
            // caller therefore gets back its own registers, including the S1 that was overwritten
            // above.
            c.RA = MEM.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (c.SP + 44), c.RA); }
            c.S2 = MEM.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (c.SP + 40), c.S2); }
            c.S1 = MEM.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (c.SP + 36), c.S1); }
            c.S0 = MEM.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.SP + 32), c.S0); }
            uint temp_v1_7 = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, temp_v1_7); }
        }

        /// <summary>
        /// Slot 966 uses the same dispatch: a registered hook fully replaces the _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(966)]
        public static void Newton_CalcDistToClosestPlayerCar__FP13BO_tNewtonObj(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hookSlot = __HookSlots[966];
            if (hookSlot != null) { hookSlot(c, m); return; }
            Newton_CalcDistToClosestPlayerCar__FP13BO_tNewtonObj_Orig(c, m);
        }
    }
}
