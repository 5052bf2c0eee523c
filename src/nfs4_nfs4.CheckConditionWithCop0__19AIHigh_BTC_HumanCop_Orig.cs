/*
 * Works on an emulated MIPS register context and memory, taking an object pointer in A0. If the
 * word at offset 0x1C of that object is zero, it only restores registers and returns. Otherwise it
 * loads a second object's pointer from a fixed global word and compares the signed field at 0x64
 * of the two objects. When the first object's value is lower, it computes a wrapped index and
 * calls NewStage__19AIHigh_BTC_HumanCopiii. In either nonzero case it then copies the word at
 * offset 0x55C from the second object's pointee into the first object's pointee. When
 * Pgxp.CpuTracking is set, each register or memory step is also reported to PgxpCpu, using MIPS
 * register numbers such as 29 for SP and 17 for S1.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckConditionWithCop0__19AIHigh_BTC_HumanCop_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            uint temp_a2;
            uint temp_add;
            uint temp_and_2;
            uint temp_and;
            uint temp_sll_2;
            uint temp_sll_3;
            uint temp_sll;
            uint temp_sub_2;
            uint temp_sub;
            uint temp_v1;
            uint temp_v1_2;
            uint temp_v0;
            uint temp_v0_2;
            uint temp_sp;

            // temp_sp holds SP from before the change, so PgxpCpu.Addi receives both the old and
            // the new value.
            temp_sp = c.SP;
            c.SP = c.SP - 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-0x20, (uint)c.SP, temp_sp); temp_sp = c.SP;
            // S1, RA and S0 are saved at offsets 0x14, 0x18 and 0x10 of the new 32-byte frame and
            // are reloaded from the same slots before returning.
            ram.WriteU32(c.SP + 0x14, (uint)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, (uint)c.S1); temp_sp = c.SP;
            // The object pointer is kept in S1 because A0 is overwritten when the call's arguments
            // are set up.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, (uint)c.S1); temp_sp = c.SP;
            ram.WriteU32(c.SP + 0x18, (uint)c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18, (uint)c.RA); temp_sp = c.SP;
            ram.WriteU32(c.SP + 0x10, (uint)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, (uint)c.S0); temp_sp = c.SP;
            c.V0 = ram.ReadU32(c.S1 + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x1C, (uint)c.V0); temp_sp = c.SP;
            // On the zero path, V0 is left at 0x80110000 and no memory is written apart from the
            // saved registers.
            if (c.V0 == 0U) {
                c.V0 = 0x80110000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)c.V0); temp_sp = c.SP;
            } else {
                c.V0 = 0x80110000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)c.V0); temp_sp = c.SP;
                // S0 now points to the object whose fields are compared with and copied into the
                // object in S1.
                c.S0 = ram.ReadU32(c.V0 - 0x266C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0 - 0x266C, (uint)c.S0); temp_sp = c.SP;
                c.V1 = ram.ReadU32(c.S1 + 0x64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x64, (uint)c.V1); temp_sp = c.SP;
                c.V0 = ram.ReadU32(c.S0 + 0x64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x64, (uint)c.V0); temp_sp = c.SP;
                temp_v1 = c.V1; temp_v0 = c.V0;
                // The comparison is signed. If the values are equal or the first is greater, the
                // call is skipped and execution goes straight to the 0x55C copy.
                c.V0 = ((int)temp_v1 < (int)temp_v0) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, (uint)c.V0, temp_v1, temp_v0); temp_sp = c.SP;
                if (c.V0 != 0U) {
                    c.V0 = ram.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, (uint)c.V0); temp_sp = c.SP;
                    // A2 and A3 stay unchanged until the call, so they are passed through as
                    // arguments. A2 also scales the step below.
                    c.A2 = ram.ReadU32(c.S0 + 0x80);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 0x80, (uint)c.A2); temp_sp = c.SP;
                    c.A3 = ram.ReadU32(c.S0 + 0x84);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 0x84, (uint)c.A3); temp_sp = c.SP;
                    // The starting index is a halfword at offset 8 of the structure that the
                    // second object's first word points to, sign-extended to 32 bits.
                    c.A1 = (uint)(short)ram.ReadU16(c.V0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 8, (uint)c.A1); temp_sp = c.SP;
                    temp_a2 = c.V1;
                    // The parity of V1 picks the sign of the step. V1 + 1 is even when V1 is odd,
                    // and that case takes the negated branch.
                    c.V0 = c.V1 + 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)0x1, (uint)c.V0, temp_a2); temp_sp = c.SP;
                    temp_and = c.V0;
                    c.V0 = c.V0 & 0x1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x1, (uint)c.V0, temp_and); temp_sp = c.SP;
                    if (c.V0 == 0U) {
                        temp_and_2 = c.A2;
                        // The shift, the subtraction and the second shift give 14 * A2. For
                        // example, A2 = 3 gives 24 - 3 = 21, then 42, which becomes -42 when V1 is
                        // odd.
                        c.V0 = c.A2 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 3, (uint)c.V0, temp_and_2); temp_sp = c.SP;
                        temp_add = c.V0;
                        temp_and_2 = c.A2;
                        c.V0 = temp_add - temp_and_2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, (uint)c.V0, temp_add, temp_and_2); temp_sp = c.SP;
                        temp_sll_3 = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, (uint)c.V0, temp_sll_3); temp_sp = c.SP;
                        temp_v0 = 0U;
                        temp_sub = c.V0;
                        c.V0 = temp_v0 - temp_sub;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, (uint)c.V0, temp_v0, temp_sub); temp_sp = c.SP;
                    } else {
                        temp_sll = c.A2;
                        c.V0 = c.A2 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 3, (uint)c.V0, temp_sll); temp_sp = c.SP;
                        temp_a2 = c.V0;
                        temp_and = c.A2;
                        c.V0 = temp_a2 - temp_and;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, (uint)c.V0, temp_a2, temp_and); temp_sp = c.SP;
                        temp_sll_2 = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, (uint)c.V0, temp_sll_2); temp_sp = c.SP;
                    }
                    // The step is added to A1 and the sum is wrapped once against the limit word
                    // loaded from the global address.
                    if ((int)c.V0 >= 0) {
                        c.V1 = 0x80140000U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, (uint)c.V1); temp_sp = c.SP;
                        c.V1 = ram.ReadU32(c.V1 - 0x2544);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x2544, (uint)c.V1); temp_sp = c.SP;
                        temp_v1 = c.A1; temp_sub = c.V0;
                        c.A1 = temp_v1 + temp_sub;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, (uint)c.A1, temp_v1, temp_sub); temp_sp = c.SP;
                        temp_v1 = c.A1; temp_v0 = c.V1;
                        c.V0 = ((int)temp_v1 < (int)temp_v0) ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, (uint)c.V0, temp_v1, temp_v0); temp_sp = c.SP;
                        // Only one subtraction is done. For example, A1 = 95, step 14 and limit
                        // 100 give 109 - 100 = 9. A sum of at least twice the limit would stay out
                        // of range.
                        if (c.V0 == 0U) {
                            temp_v1_2 = c.A1; temp_v0_2 = c.V1;
                            c.A1 = temp_v1_2 - temp_v0_2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, (uint)c.A1, temp_v1_2, temp_v0_2); temp_sp = c.SP;
                        }
                    } else {
                        temp_sub_2 = c.A1; temp_sub = c.V0;
                        c.A1 = temp_sub_2 + temp_sub;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, (uint)c.A1, temp_sub_2, temp_sub); temp_sp = c.SP;
                        // For example, A1 = 5 and step -14 give -9, which becomes 91 with limit
                        // 100. Only one addition of the limit is done.
                        if ((int)c.A1 < 0) {
                            c.V0 = 0x80140000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)c.V0); temp_sp = c.SP;
                            c.V0 = ram.ReadU32(c.V0 - 0x2544);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2544, (uint)c.V0); temp_sp = c.SP;
                            temp_v1_2 = c.A1; temp_v0_2 = c.V0;
                            c.A1 = temp_v1_2 + temp_v0_2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, (uint)c.A1, temp_v1_2, temp_v0_2); temp_sp = c.SP;
                        }
                    }
                    // The call receives the object pointer in A0, the wrapped index in A1, and the
                    // two loaded words in A2 and A3.
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, (uint)c.A0); temp_sp = c.SP;
                    // RA is set to the return address the MIPS caller would hold. The value saved
                    // at SP + 0x18 is restored afterwards.
                    c.RA = 0x8005DE18U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA); temp_sp = c.SP;
                    NewStage__19AIHigh_BTC_HumanCopiii(c, m); temp_sp = c.SP;
                }
                // S0 and S1 are read again after the call, relying on the MIPS convention that a
                // callee preserves the saved registers.
                c.V0 = ram.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, (uint)c.V0); temp_sp = c.SP;
                c.V1 = ram.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, (uint)c.V1); temp_sp = c.SP;
                c.V0 = ram.ReadU32(c.V0 + 0x55C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x55C, (uint)c.V0); temp_sp = c.SP;
                ram.WriteU32(c.V1 + 0x55C, (uint)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x55C, (uint)c.V0); temp_sp = c.SP;
            }
            // The epilogue reloads the saved registers in the reverse role of the prologue and
            // releases the 0x20-byte frame.
            c.RA = ram.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18, (uint)c.RA); temp_sp = c.SP;
            c.S1 = ram.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, (uint)c.S1); temp_sp = c.SP;
            c.S0 = ram.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, (uint)c.S0); temp_sp = c.SP;
            temp_sp = c.SP;
            c.SP = c.SP + 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, (uint)c.SP, temp_sp); temp_sp = c.SP;
        }

        /// <summary>
        /// Calls go through hook slot 123: a registered delegate replaces
        /// NewStage__19AIHigh_BTC_HumanCopiii_Orig entirely, and without one the _Orig method runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(123)]
        public static void NewStage__19AIHigh_BTC_HumanCopiii(CpuContext c, IMemory m)
        {
            // The slot is read on each call, so a hook set or cleared at run time takes effect on
            // the next call.
            System.Action<CpuContext, IMemory> hook = __HookSlots[123];
            if (hook != null) { hook(c, m); return; }
            NewStage__19AIHigh_BTC_HumanCopiii_Orig(c, m);
        }
    }
}
