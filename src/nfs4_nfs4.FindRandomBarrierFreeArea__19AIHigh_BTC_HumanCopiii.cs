/*
 * Picks an index near a starting position: it draws a pseudo-random offset from a state word kept
 * in RAM, then probes up to 30 candidates until AIWorld_IsDriveableLaneInSliceRange__Fiiii accepts
 * a candidate for both lane arguments 6 and 7. Candidates step by a fixed stride and wrap around a
 * count read from memory. Inputs arrive in CpuContext registers A1, A2 and A3, and the chosen
 * index is returned in V0. When Pgxp.CpuTracking is set, every register step is also reported to
 * PgxpCpu. The public entry first consults hook slot 119 so a mod can replace the body; otherwise
 * the _Orig method runs, builds a 48-byte stack frame in emulated RAM, saves S0-S5 and RA, and
 * restores them before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    // Hook slot wiring - a mod injects into a lifted function by setting
    // __HookSlots[idx] = delegate.  When the slot is unset the wrapper calls the _Orig variant.
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Public entry for slot 119. A non-null delegate runs instead of the body and receives the
        /// same context and memory, so it must leave its results in c itself. With no delegate the
        /// call falls through to the _Orig method.
        /// </summary>
        [HookSlot(119)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FindRandomBarrierFreeArea__19AIHigh_BTC_HumanCopiii(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so setting or clearing it takes effect on the next
            // call.
            var hook = __HookSlots[119];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            FindRandomBarrierFreeArea__19AIHigh_BTC_HumanCopiii_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FindRandomBarrierFreeArea__19AIHigh_BTC_HumanCopiii_Orig(CpuContext c, IMemory m)
        {
            // The cast requires every IMemory passed here to be a PSMemory; any other
            // implementation throws InvalidCastException.
            PSMemory ram = (PSMemory)m;

            // Reads two words at fixed offsets from one base address: the word at base-7212 is the
            // state rewritten below, and the word at base-7204 multiplies it. The signed 64-bit
            // multiply fills LO and HI the way the CPU's mult does.
            c.V1 = 2148794368u;
            // Each PgxpCpu call passes the register numbers involved (3 is V1, 2 is V0, 29 is SP,
            // 31 is RA) and the values just computed, so tracking follows every register write.
            if(Pgxp.CpuTracking){PgxpCpu.Lui(3, c.V1);}
            c.V1 = ram.ReadU32(c.V1 - 7212u);
            if(Pgxp.CpuTracking){PgxpCpu.Lw(3, c.V1 - 7212u, c.V1);}
            c.V0 = 2148794368u;
            if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            c.V0 = ram.ReadU32(c.V0 - 7204u);
            if(Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V0 - 7204u, c.V0);}

            uint target__mult = c.V1;
            uint target__mult_0 = c.V0;
            long result__mult  = (long)(int) target__mult *  (long)(int) target__mult_0;
            c.LO = (uint) result__mult;
            c.HI = (uint) (result__mult >> 32);
            if(Pgxp.CpuTracking){PgxpCpu.Mult(3, 2, c.HI, c.LO, target__mult, target__mult_0, true);}
            // The frame is reserved between the two multiplies; its slots at SP+16 to SP+40 hold
            // the saved registers written below.
            uint OFFSET_ADDR = c.SP;
            c.SP = c.SP - 48u;
            if(Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, (short)-48, c.SP, OFFSET_ADDR);}
            c.V1 = c.LO;
            if(Pgxp.CpuTracking){PgxpCpu.Mflo(3, c.V1, c.LO);}

            uint target__shift = c.V1;
            // The draw is bits 8-23 of LO, doubled, so it lies in 0..131070 and is always even.
            uint result__shift = c.V0 = c.V1 >> 8;
            if(Pgxp.CpuTracking){PgxpCpu.Srl(2, 3, 8, c.V0, target__shift);}
            uint target__shift2 = c.V0;
            uint result__shift2 = c.V0 = c.V0 & 65535;
            if(Pgxp.CpuTracking){PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, target__shift2);}
            uint target__shift3 = c.V0;
            uint result__shift3 = c.V0 = c.V0 << 1;
            if(Pgxp.CpuTracking){PgxpCpu.Sll(2, 2, 1, c.V0, target__shift3);}

            // Scales the draw by A3. The product stays in LO until T1 reads it after the stores
            // below.
            uint target__mult2 = c.A3;
            uint target__mult2_0 = c.V0;
            long result__mult2  = (long)(int) target__mult2 *  (long)(int) target__mult2_0;
            c.LO = (uint) result__mult2;
            c.HI = (uint) (result__mult2 >> 32);
            if(Pgxp.CpuTracking){PgxpCpu.Mult(7, 2, c.HI, c.LO, target__mult2, target__mult2_0, true);}
            // S0-S5 and RA are saved because the loop reuses those registers and calls out; they
            // are reloaded from the same offsets at the end.
            ram.WriteU32(c.SP + 36, c.S5);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(21, c.SP + 36, c.S5);}
            ram.WriteU32(c.SP + 40, c.RA);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(31, c.SP + 40, c.RA);}
            ram.WriteU32(c.SP + 32, c.S4);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(20, c.SP + 32, c.S4);}
            ram.WriteU32(c.SP + 28, c.S3);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(19, c.SP + 28, c.S3);}
            ram.WriteU32(c.SP + 24, c.S2);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(18, c.SP + 24, c.S2);}
            ram.WriteU32(c.SP + 20, c.S1);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(17, c.SP + 20, c.S1);}
            ram.WriteU32(c.SP + 16, c.S0);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(16, c.SP + 16, c.S0);}

            c.At = 2148794368u;
            if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);}
            // The full 32-bit product is stored at base-7208, but only its low 16 bits replace the
            // state at base-7212. The next call therefore multiplies a value below 65536.
            ram.WriteU32(c.At - 7208u, c.V1);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(3, c.At - 7208u, c.V1);}
            uint target__andi = c.V1;
            uint result__andi = c.V1 = c.V1 & 65535;
            if(Pgxp.CpuTracking){PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, target__andi);}
            c.At = 2148794368u;
            if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);}
            ram.WriteU32(c.At - 7212u, c.V1);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(3, c.At - 7212u, c.V1);}
            c.T1 = c.LO;
            if(Pgxp.CpuTracking){PgxpCpu.Mflo(9, c.T1, c.LO);}
            uint target__shift4 = c.T1;
            // The offset is ((A3 * draw) >> 16) - A3, which lies in -A3..A3-1 for non-negative A3.
            // For example, A3 = 10 with draw = 65536 gives 655360 >> 16 = 10, and 10 - 10 = 0;
            // draw = 0 gives -10.
            uint result__shift4 = c.V0 = c.T1 >> 16;
            if(Pgxp.CpuTracking){PgxpCpu.Srl(2, 9, 16, c.V0, target__shift4);}

            uint target__sub = c.V0;
            uint target__sub_0 = c.A3;
            uint result__sub = c.V0 = target__sub - target__sub_0;
            if(Pgxp.CpuTracking){PgxpCpu.Sub(2, 2, 7, c.V0, target__sub, target__sub_0);}
            // Adds the offset to A1 and folds the sum once into 0..count-1, where count is the
            // word at base-9540. A negative offset can only go below zero, so only that arm adds
            // count; a non-negative offset can only reach count or more, so only that arm
            // subtracts it. Example with count 100: A1 = 5 and offset -8 give -3, which becomes
            // 97.
            if ((int) c.V0 < 0) {
                c.S5 = c.A2;
                if(Pgxp.CpuTracking){PgxpCpu.Move(21, 6, c.S5);}
                uint target__addu = c.A1;
                uint target__addu_0 = c.V0;
                uint result__addu = c.S1 = target__addu + target__addu_0;
                if(Pgxp.CpuTracking){PgxpCpu.Add(17, 5, 2, c.S1, target__addu, target__addu_0);}
                if ((int) c.S1 >= 0) {
                    // Both arms load the upper half of the stride multiplier; the Ori after the
                    // branches completes it.
                    c.V0 = 1717960704u;
                    if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
                }
                else {
                    c.V0 = 1717960704u;
                    if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
                    c.V0 = 2148794368u;
                    if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
                    // count is re-read at each fold rather than held in a register, so every fold
                    // uses the value in memory at that moment.
                    c.V0 = ram.ReadU32(c.V0 - 9540u);
                    if(Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);}
                    uint target__wrapup = c.S1;
                    uint target__wrapup_0 = c.V0;
                    uint result__wrapup = c.S1 = target__wrapup + target__wrapup_0;
                    if(Pgxp.CpuTracking){PgxpCpu.Add(17, 17, 2, c.S1, target__wrapup, target__wrapup_0);}
                    c.V0 = 1717960704u;
                    if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
                }
            }
            else {
                c.S5 = c.A2;
                if(Pgxp.CpuTracking){PgxpCpu.Move(21, 6, c.S5);}
                c.V1 = 2148794368u;
                if(Pgxp.CpuTracking){PgxpCpu.Lui(3, c.V1);}
                c.V1 = ram.ReadU32(c.V1 - 9540u);
                if(Pgxp.CpuTracking){PgxpCpu.Lw(3, c.V1 - 9540u, c.V1);}
                uint target__addu2 = c.A1;
                uint target__addu2_0 = c.V0;
                uint result__addu2 = c.S1 = target__addu2 + target__addu2_0;
                if(Pgxp.CpuTracking){PgxpCpu.Add(17, 5, 2, c.S1, target__addu2, target__addu2_0);}
                uint target__slt = c.S1;
                uint target__slt_0 = c.V1;
                uint result__slt = c.V0 = (uint) ((int) target__slt < (int) target__slt_0 ? 1 : 0);
                if(Pgxp.CpuTracking){PgxpCpu.Slt(2, 17, 3, c.V0, target__slt, target__slt_0);}
                if (c.V0 != 0) {
                    c.V0 = 1717960704u;
                    if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
                }
                else {
                    c.V0 = 1717960704u;
                    if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
                    uint target__wrapdown = c.S1;
                    uint target__wrapdown_0 = c.V1;
                    uint result__wrapdown = c.S1 = target__wrapdown - target__wrapdown_0;
                    if(Pgxp.CpuTracking){PgxpCpu.Sub(17, 17, 3, c.S1, target__wrapdown, target__wrapdown_0);}
                }
            }

            // V0 holds the upper half loaded on every path above; OR-ing in the low half forms the
            // full multiplier applied to S5.
            uint target__ori = c.V0;
            uint result__ori = c.V0 = c.V0 | 26215;
            if(Pgxp.CpuTracking){PgxpCpu.Ori(2, 2, (ushort)26215, c.V0, target__ori);}

            // The stride S2 is (HI of S5 times the multiplier) >> 1, minus S5 >> 31 as an
            // arithmetic shift. That term is -1 for negative S5 and 0 otherwise, so it adds 1 only
            // when S5 is negative.
            uint target__mult3 = c.S5;
            uint target__mult3_0 = c.V0;
            long result__mult3  = (long)(int) target__mult3 *  (long)(int) target__mult3_0;
            c.LO = (uint) result__mult3;
            c.HI = (uint) (result__mult3 >> 32);
            if(Pgxp.CpuTracking){PgxpCpu.Mult(21, 2, c.HI, c.LO, target__mult3, target__mult3_0, true);}
            // S3 counts failed attempts, and S4 = 2 * S5 is the second argument to every lane
            // check.
            c.S3 = 0;
            if(Pgxp.CpuTracking){PgxpCpu.Move(19, 0, c.S3);}
            uint target__shift5 = c.S5;
            uint result__shift5 = c.S4 = c.S5 << 1;
            if(Pgxp.CpuTracking){PgxpCpu.Sll(20, 21, 1, c.S4, target__shift5);}
            uint target__sra = c.S5;
            uint result__sra = c.V0 = (uint)((int)c.S5 >> 31);
            if(Pgxp.CpuTracking){PgxpCpu.Sra(2, 21, 31, c.V0, target__sra);}
            c.T0 = c.HI;
            if(Pgxp.CpuTracking){PgxpCpu.Mfhi(8, c.T0, c.HI);}
            uint target__sra_0 = c.T0;
            uint result__sra_0 = c.V1 = (uint)((int)c.T0 >> 1);
            if(Pgxp.CpuTracking){PgxpCpu.Sra(3, 8, 1, c.V1, target__sra_0);}

            uint target__sub_1 = c.V1;
            uint target__sub_1_0 = c.V0;
            uint result__sub_1 = c.S2 = target__sub_1 - target__sub_1_0;
            if(Pgxp.CpuTracking){PgxpCpu.Sub(18, 3, 2, c.S2, target__sub_1, target__sub_1_0);}

            // Both loop exits leave through break; found tells the code after the loop which one
            // was taken.
            bool found = false;
            while(true) {
                // Interrupts are polled at the top of every attempt, including the pass that ends
                // the loop.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint target__slti = c.S3;
                uint result__slti = c.V0 = (uint) ((int) target__slti < 30 ? 1 : 0);
                if(Pgxp.CpuTracking){PgxpCpu.Slti(2, 19, (short)30, c.V0, target__slti);}
                // After 30 failed attempts the loop stops, and the code after the loop returns S1.
                if (c.V0 == 0) {
                    uint target__subu = 0;
                    uint target__subu_0 = c.S5;
                    uint result__subu = c.V0 = target__subu - target__subu_0;
                    if(Pgxp.CpuTracking){PgxpCpu.Sub(2, 0, 21, c.V0, target__subu, target__subu_0);}
                    break;
                }

                // The probe position is S1 - S5, folded the same single-step way. The sign of -S5
                // picks the bound: positive S5 can only go below zero, and zero or negative S5 can
                // only reach count or more. A0 receives the folded value as the first argument.
                uint target__neg = 0;
                uint target__neg_0 = c.S5;
                uint result__neg = c.V0 = target__neg - target__neg_0;
                if(Pgxp.CpuTracking){PgxpCpu.Sub(2, 0, 21, c.V0, target__neg, target__neg_0);}
                if ((int) c.V0 < 0) {
                    uint target__back = c.S1;
                    uint target__back_0 = c.S5;
                    uint result__back = c.S0 = target__back - target__back_0;
                    if(Pgxp.CpuTracking){PgxpCpu.Sub(16, 17, 21, c.S0, target__back, target__back_0);}
                    if ((int) c.S0 >= 0) {
                        c.A0 = c.S0;
                        if(Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
                    }
                    else {
                        c.A0 = c.S0;
                        if(Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
                        c.V0 = 2148794368u;
                        if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
                        c.V0 = ram.ReadU32(c.V0 - 9540u);
                        if(Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);}
                        uint target__addu_3 = c.S0;
                        uint target__addu_3_0 = c.V0;
                        uint result__addu_3 = c.S0 = target__addu_3 + target__addu_3_0;
                        if(Pgxp.CpuTracking){PgxpCpu.Add(16, 16, 2, c.S0, target__addu_3, target__addu_3_0);}
                        c.A0 = c.S0;
                        if(Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
                    }
                }
                else {
                    uint target__back2 = c.S1;
                    uint target__back2_0 = c.S5;
                    uint result__back2 = c.S0 = target__back2 - target__back2_0;
                    if(Pgxp.CpuTracking){PgxpCpu.Sub(16, 17, 21, c.S0, target__back2, target__back2_0);}
                    c.V1 = 2148794368u;
                    if(Pgxp.CpuTracking){PgxpCpu.Lui(3, c.V1);}
                    c.V1 = ram.ReadU32(c.V1 - 9540u);
                    if(Pgxp.CpuTracking){PgxpCpu.Lw(3, c.V1 - 9540u, c.V1);}
                    uint target__slt2 = c.S0;
                    uint target__slt2_0 = c.V1;
                    uint result__slt2 = c.V0 = (uint) ((int) target__slt2 < (int) target__slt2_0 ? 1 : 0);
                    if(Pgxp.CpuTracking){PgxpCpu.Slt(2, 16, 3, c.V0, target__slt2, target__slt2_0);}
                    if (c.V0 != 0) {
                        c.A0 = c.S0;
                        if(Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
                    }
                    else {
                        c.A0 = c.S0;
                        if(Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
                        uint target__wrap3 = c.S0;
                        uint target__wrap3_0 = c.V1;
                        uint result__wrap3 = c.S0 = target__wrap3 - target__wrap3_0;
                        if(Pgxp.CpuTracking){PgxpCpu.Sub(16, 16, 3, c.S0, target__wrap3, target__wrap3_0);}
                        c.A0 = c.S0;
                        if(Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
                    }
                }

                // The first check passes A1 = S4, A2 = 1 and A3 = 6. RA is set to the address the
                // call returns to, and the callee's answer comes back in V0.
                c.A1 = c.S4;
                if(Pgxp.CpuTracking){PgxpCpu.Move(5, 20, c.A1);}
                c.A2 = 1;
                if(Pgxp.CpuTracking){PgxpCpu.Const(6, c.A2);}
                c.A3 = 6;
                if(Pgxp.CpuTracking){PgxpCpu.Const(7, c.A3);}
                c.RA = 2147867252u;
                if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                AIWorld_IsDriveableLaneInSliceRange__Fiiii(c, m);
                // A0 is rebuilt from S0 before S0 takes the first result, because argument
                // registers are not preserved across the call. The second check differs only in A3
                // = 7.
                c.A0 = c.S0;
                if(Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
                c.A1 = c.S4;
                if(Pgxp.CpuTracking){PgxpCpu.Move(5, 20, c.A1);}
                c.A2 = 1;
                if(Pgxp.CpuTracking){PgxpCpu.Const(6, c.A2);}
                c.A3 = 7;
                if(Pgxp.CpuTracking){PgxpCpu.Const(7, c.A3);}
                c.S0 = c.V0;
                if(Pgxp.CpuTracking){PgxpCpu.Move(16, 2, c.S0);}
                c.RA = 2147867276u;
                if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                AIWorld_IsDriveableLaneInSliceRange__Fiiii(c, m);

                // A candidate is accepted only when both checks return non-zero. In that case S1
                // is returned in V0, and the restore code still runs.
                if (c.S0 != 0)
                {
                    if (c.V0 != 0) {
                        c.V0 = c.S1;
                        if(Pgxp.CpuTracking){PgxpCpu.Move(2, 17, c.V0);}
                        found = true;
                        break;
                    }
                    c.V0 = c.S1;
                    if(Pgxp.CpuTracking){PgxpCpu.Move(2, 17, c.V0);}
                }

                // Otherwise S1 advances by the stride S2 and is folded into 0..count-1, with the
                // sign of S2 choosing which bound is tested. Example with count 100: S1 = 95 and
                // S2 = 20 give 115, which becomes 15.
                if ((int) c.S2 < 0) {
                    uint target__addu_4 = c.S1;
                    uint target__addu_4_0 = c.S2;
                    uint result__addu_4 = c.A1 = target__addu_4 + target__addu_4_0;
                    if(Pgxp.CpuTracking){PgxpCpu.Add(5, 17, 18, c.A1, target__addu_4, target__addu_4_0);}
                    if ((int) c.A1 >= 0) {
                        c.S1 = c.A1;
                        if(Pgxp.CpuTracking){PgxpCpu.Move(17, 5, c.S1);}
                    }
                    else {
                        c.S1 = c.A1;
                        if(Pgxp.CpuTracking){PgxpCpu.Move(17, 5, c.S1);}
                        c.V0 = 2148794368u;
                        if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
                        c.V0 = ram.ReadU32(c.V0 - 9540u);
                        if(Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);}
                        uint target__addu_6 = c.A1;
                        uint target__addu_6_0 = c.V0;
                        uint result__addu_6 = c.A1 = target__addu_6 + target__addu_6_0;
                        if(Pgxp.CpuTracking){PgxpCpu.Add(5, 5, 2, c.A1, target__addu_6, target__addu_6_0);}
                        c.S1 = c.A1;
                        if(Pgxp.CpuTracking){PgxpCpu.Move(17, 5, c.S1);}
                    }
                }
                else {
                    uint target__addu_5 = c.S1;
                    uint target__addu_5_0 = c.S2;
                    uint result__addu_5 = c.A1 = target__addu_5 + target__addu_5_0;
                    if(Pgxp.CpuTracking){PgxpCpu.Add(5, 17, 18, c.A1, target__addu_5, target__addu_5_0);}
                    c.V1 = 2148794368u;
                    if(Pgxp.CpuTracking){PgxpCpu.Lui(3, c.V1);}
                    c.V1 = ram.ReadU32(c.V1 - 9540u);
                    if(Pgxp.CpuTracking){PgxpCpu.Lw(3, c.V1 - 9540u, c.V1);}
                    uint target__slt3 = c.A1;
                    uint target__slt3_0 = c.V1;
                    uint result__slt3 = c.V0 = (uint) ((int) target__slt3 < (int) target__slt3_0 ? 1 : 0);
                    if(Pgxp.CpuTracking){PgxpCpu.Slt(2, 5, 3, c.V0, target__slt3, target__slt3_0);}
                    if (c.V0 != 0) {
                        c.S1 = c.A1;
                        if(Pgxp.CpuTracking){PgxpCpu.Move(17, 5, c.S1);}
                    }
                    else {
                        c.S1 = c.A1;
                        if(Pgxp.CpuTracking){PgxpCpu.Move(17, 5, c.S1);}
                        uint target__wrap4 = c.A1;
                        uint target__wrap4_0 = c.V1;
                        uint result__wrap4 = c.A1 = target__wrap4 - target__wrap4_0;
                        if(Pgxp.CpuTracking){PgxpCpu.Sub(5, 5, 3, c.A1, target__wrap4, target__wrap4_0);}
                        c.S1 = c.A1;
                        if(Pgxp.CpuTracking){PgxpCpu.Move(17, 5, c.S1);}
                    }
                }

                // The counter rises only after a rejected candidate, so at most 30 candidates are
                // checked.
                uint OFFSET_ADDR_0 = c.S3;
                uint result__addiu = c.S3 = c.S3 + 1;
                if(Pgxp.CpuTracking){PgxpCpu.Addi(19, 19, (short)1, c.S3, OFFSET_ADDR_0);}
            }
            // On the give-up path the result is S1 as advanced after the thirtieth rejection, a
            // candidate that was never checked. Callers still get an index in range even when no
            // check passed.
            if (!found) {
                c.V0 = c.S1;
                if(Pgxp.CpuTracking){PgxpCpu.Move(2, 17, c.V0);}
            }

            // Reloads RA and S0-S5 from the frame and pops the 48 bytes, so the caller gets back
            // its saved registers and SP. V0 is not touched by this sequence and carries the
            // result out.
            c.RA = ram.ReadU32(c.SP + 40);
            if(Pgxp.CpuTracking){PgxpCpu.Lw(31, c.SP + 40, c.RA);}
            c.S5 = ram.ReadU32(c.SP + 36);
            if(Pgxp.CpuTracking){PgxpCpu.Lw(21, c.SP + 36, c.S5);}
            c.S4 = ram.ReadU32(c.SP + 32);
            if(Pgxp.CpuTracking){PgxpCpu.Lw(20, c.SP + 32, c.S4);}
            c.S3 = ram.ReadU32(c.SP + 28);
            if(Pgxp.CpuTracking){PgxpCpu.Lw(19, c.SP + 28, c.S3);}
            c.S2 = ram.ReadU32(c.SP + 24);
            if(Pgxp.CpuTracking){PgxpCpu.Lw(18, c.SP + 24, c.S2);}
            c.S1 = ram.ReadU32(c.SP + 20);
            if(Pgxp.CpuTracking){PgxpCpu.Lw(17, c.SP + 20, c.S1);}
            c.S0 = ram.ReadU32(c.SP + 16);
            if(Pgxp.CpuTracking){PgxpCpu.Lw(16, c.SP + 16, c.S0);}
            uint OFFSET_ADDR_1 = c.SP;
            c.SP = c.SP + 48;
            if(Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, (short)48, c.SP, OFFSET_ADDR_1);}
        }

        /// <summary>
        /// Slot 120 wrapper with the same dispatch: a set hook replaces the call; otherwise
        /// ReleaseAndStartChase__19AIHigh_BTC_HumanCopP15AIHigh_BTC_Perp_Orig runs with the same
        /// context and memory.
        /// </summary>
        [HookSlot(120)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReleaseAndStartChase__19AIHigh_BTC_HumanCopP15AIHigh_BTC_Perp(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[120];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            ReleaseAndStartChase__19AIHigh_BTC_HumanCopP15AIHigh_BTC_Perp_Orig(c, m);
        }
    }
}
