/*
 * Builds a per-record byte table of curve speeds and provides hookable entry points for several
 * small routines that work on CPU registers and memory. Each routine takes a CpuContext holding
 * register values and an IMemory cast to PSMemory. It receives arguments in A0 to A3, returns its
 * result in V0, and keeps a stack frame by moving SP and saving RA and any S registers it uses.
 * Each public method marked with HookSlotAttribute runs the Action stored in __HookSlots at its
 * slot number in place of its _Orig body, and falls back to that body when the slot is null. When
 * Pgxp.CpuTracking is set, each register and memory step is also reported to PgxpCpu with its
 * register numbers and values.
 */
namespace Recompiled
{
    using System;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;

    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Builds the table. For each index S0 from 0 while S0 is below the signed count in the
        /// word at A0, it takes Get__30AIDataRecord_CurveSpeedTable_ti(A0, S0) and scales it with
        /// fixedmult by A1. It divides the product by 65536, truncating toward zero, and stores the
        /// low byte at the address held at A0+72 plus S0. A count of zero or below writes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Upgrade__30AIDataRecord_CurveSpeedTable_ti_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint num1 = c.SP;
            // A 40-byte frame: S0 to S3 and RA are saved at SP+16 through SP+32 and restored from
            // the same slots before returning, so the caller sees them unchanged.
            c.SP = c.SP - 40U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-40, c.SP, num1);
            }

            memory.WriteU32(c.SP + 20U, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20U, c.S1);
            }

            // S1 keeps the record pointer from A0 and S3 keeps the multiplier from A1 for the
            // whole loop, because A0 and A1 are overwritten before each call.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 4, c.S1);
            }

            memory.WriteU32(c.SP + 28U, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 28U, c.S3);
            }

            c.S3 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(19, 5, c.S3);
            }

            memory.WriteU32(c.SP + 16U, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16U, c.S0);
            }

            // S0 is the loop index and starts at 0.
            c.S0 = 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 0, c.S0);
            }

            memory.WriteU32(c.SP + 24U, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 24U, c.S2);
            }

            // num2 is only the zero-register operand reported to PgxpCpu.Ori. S2 gets 65535, the
            // bias added to negative products before the shift at the end of each pass.
            uint num2 = (uint)0 & (uint)ushort.MaxValue;
            c.S2 = (uint)ushort.MaxValue;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(18, 0, (ushort)65535, c.S2, num2);
            }

            memory.WriteU32(c.SP + 32U, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 32U, c.RA);
            }

            while (true)
            {
                // Interrupts are polled once per pass, including the pass whose check ends the
                // loop.
                Interrupts.Poll(c, m);
                // The count is reloaded from the record on every pass rather than kept, and is
                // compared as signed. With a count of 3 the loop runs for S0 = 0, 1, 2 and stops
                // when 3 < 3 fails.
                c.V0 = memory.ReadU32(c.S1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S1, c.V0);
                }

                uint num3 = c.S0;
                uint num4 = c.V0;
                c.V0 = (int)num3 < (int)num4 ? 1U : 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 16, 2, c.V0, num3, num4);
                }

                // On exit A0 is left holding the record pointer.
                if (c.V0 == 0U)
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 17, c.A0);
                    }

                    break;
                }

                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, c.A0);
                }

                c.A1 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 16, c.A1);
                }

                // RA is loaded with a fixed value before each call, standing for the point the
                // call returns to.
                c.RA = 2147933380U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                // Get receives the record in A0 and the index in A1 and returns the entry in V0.
                // That entry becomes fixedmult's first argument, with the multiplier from S3 as
                // the second.
                nfs4_nfs4.Get__30AIDataRecord_CurveSpeedTable_ti(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 2, c.A0);
                }

                c.A1 = c.S3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 19, c.A1);
                }

                c.RA = 2147933392U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                nfs4_nfs4.fixedmult(c, m);
                // The byte table's base address is read from offset 72 of the record after both
                // calls. S0 is added to it in either branch below.
                c.V1 = memory.ReadU32(c.S1 + 72U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S1 + 72U, c.V1);
                }

                // An arithmetic shift right alone rounds negative values toward minus infinity, so
                // negative products get 65535 added first to make the division truncate toward
                // zero. For example, -1 becomes 65534, which shifts to 0 instead of -1. A product
                // of -65536 becomes -1, which still shifts to -1.
                if ((int)c.V0 >= 0)
                {
                    uint num13 = c.V1;
                    uint num14 = c.S0;
                    c.V1 = num13 + num14;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(3, 3, 16, c.V1, num13, num14);
                    }
                }
                else
                {
                    uint num15 = c.V1;
                    uint num16 = c.S0;
                    c.V1 = num15 + num16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(3, 3, 16, c.V1, num15, num16);
                    }

                    uint num17 = c.V0;
                    uint s2 = c.S2;
                    c.V0 = num17 + s2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 18, c.V0, num17, s2);
                    }
                }

                // Shifting right by 16 keeps the integer part of the scaled value: 98304 shifts to
                // 1.
                uint num18 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 16, c.V0, num18);
                }

                // Only the low 8 bits are stored, so a result outside -128 to 255 wraps: 300
                // stores 44.
                memory.WriteU8(c.V1, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1, c.V0);
                }

                // The index advances by one, and the loop re-checks it against the count at the
                // top.
                uint s0 = c.S0;
                c.S0 = c.S0 + 1U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, (short)1, c.S0, s0);
                }
            }

            // Registers are restored from the slots they were saved to on entry, so every exit
            // path leaves S0 to S3 and RA as the caller had them.
            c.RA = memory.ReadU32(c.SP + 32U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 32U, c.RA);
            }

            c.S3 = memory.ReadU32(c.SP + 28U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 28U, c.S3);
            }

            c.S2 = memory.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 24U, c.S2);
            }

            c.S1 = memory.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20U, c.S1);
            }

            c.S0 = memory.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            }

            uint num19 = c.SP;
            // The frame is released last. When tracking is off, the method returns before
            // reporting it.
            c.SP = c.SP + 40U;
            if (!Pgxp.CpuTracking)
            {
                return;
            }

            PgxpCpu.Addi(29, 29, (short)40, c.SP, num19);
        }

        /// <summary>
        /// Hook dispatch for slot 321. A non-null Action replaces func_8006DD0C_Orig entirely
        /// rather than running beside it, and receives the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(321)]
        public static void func_8006DD0C(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> fn = __HookSlots[321];
            if (fn != null)
            {
                fn.Invoke(c, m);
            }
            else
            {
                func_8006DD0C_Orig(c, m);
            }
        }

        /// <summary>
        /// Sets the return register V0 to 0 and touches nothing else, not even the stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006DD0C_Orig(CpuContext c, IMemory m)
        {
            c.V0 = 0U;
            if (!Pgxp.CpuTracking)
            {
                return;
            }

            PgxpCpu.Move(2, 0, c.V0);
        }

        /// <summary>
        /// Slot 322 dispatch. With no handler, the forwarding body below runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(322)]
        public static void func_8006DD14(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> fn = __HookSlots[322];
            if (fn != null)
            {
                fn.Invoke(c, m);
            }
            else
            {
                func_8006DD14_Orig(c, m);
            }
        }

        /// <summary>
        /// Forwards to ___14AIDataRecord_t with A0 to A3 as received and returns whatever that call
        /// leaves in V0. The 24-byte frame exists only to keep RA at SP+16 across the call.
        /// func_8006DD34_Orig, func_8006DD54_Orig, func_8006DD74_Orig and func_8006DD94_Orig have
        /// the same body and differ only in the RA value set before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006DD14_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint num1 = c.SP;
            c.SP = c.SP - 24U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-24, c.SP, num1);
            }

            memory.WriteU32(c.SP + 16U, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            }

            // Overwriting RA here is why the incoming RA is saved first; it is read back right
            // after the call.
            c.RA = 2147933476U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.___14AIDataRecord_t(c, m);
            c.RA = memory.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            }

            uint num2 = c.SP;
            c.SP = c.SP + 24U;
            if (!Pgxp.CpuTracking)
            {
                return;
            }

            PgxpCpu.Addi(29, 29, (short)24, c.SP, num2);
        }

        /// <summary>
        /// Slot 323 dispatch, same pattern as the other wrappers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(323)]
        public static void func_8006DD34(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> fn = __HookSlots[323];
            if (fn != null)
            {
                fn.Invoke(c, m);
            }
            else
            {
                func_8006DD34_Orig(c, m);
            }
        }

        /// <summary>
        /// Same forwarding body as func_8006DD14_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006DD34_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint num1 = c.SP;
            c.SP = c.SP - 24U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-24, c.SP, num1);
            }

            memory.WriteU32(c.SP + 16U, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            }

            c.RA = 2147933508U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.___14AIDataRecord_t(c, m);
            c.RA = memory.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            }

            uint num2 = c.SP;
            c.SP = c.SP + 24U;
            if (!Pgxp.CpuTracking)
            {
                return;
            }

            PgxpCpu.Addi(29, 29, (short)24, c.SP, num2);
        }

        /// <summary>
        /// Slot 324 dispatch, same pattern as the other wrappers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(324)]
        public static void func_8006DD54(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> fn = __HookSlots[324];
            if (fn != null)
            {
                fn.Invoke(c, m);
            }
            else
            {
                func_8006DD54_Orig(c, m);
            }
        }

        /// <summary>
        /// Same forwarding body as func_8006DD14_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006DD54_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint num1 = c.SP;
            c.SP = c.SP - 24U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-24, c.SP, num1);
            }

            memory.WriteU32(c.SP + 16U, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            }

            c.RA = 2147933540U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.___14AIDataRecord_t(c, m);
            c.RA = memory.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            }

            uint num2 = c.SP;
            c.SP = c.SP + 24U;
            if (!Pgxp.CpuTracking)
            {
                return;
            }

            PgxpCpu.Addi(29, 29, (short)24, c.SP, num2);
        }

        /// <summary>
        /// Slot 325 dispatch, same pattern as the other wrappers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(325)]
        public static void func_8006DD74(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> fn = __HookSlots[325];
            if (fn != null)
            {
                fn.Invoke(c, m);
            }
            else
            {
                func_8006DD74_Orig(c, m);
            }
        }

        /// <summary>
        /// Same forwarding body as func_8006DD14_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006DD74_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint num1 = c.SP;
            c.SP = c.SP - 24U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-24, c.SP, num1);
            }

            memory.WriteU32(c.SP + 16U, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            }

            c.RA = 2147933572U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.___14AIDataRecord_t(c, m);
            c.RA = memory.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            }

            uint num2 = c.SP;
            c.SP = c.SP + 24U;
            if (!Pgxp.CpuTracking)
            {
                return;
            }

            PgxpCpu.Addi(29, 29, (short)24, c.SP, num2);
        }

        /// <summary>
        /// Slot 326 dispatch, same pattern as the other wrappers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(326)]
        public static void func_8006DD94(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> fn = __HookSlots[326];
            if (fn != null)
            {
                fn.Invoke(c, m);
            }
            else
            {
                func_8006DD94_Orig(c, m);
            }
        }

        /// <summary>
        /// Same forwarding body as func_8006DD14_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006DD94_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint num1 = c.SP;
            c.SP = c.SP - 24U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-24, c.SP, num1);
            }

            memory.WriteU32(c.SP + 16U, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            }

            c.RA = 2147933604U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.___14AIDataRecord_t(c, m);
            c.RA = memory.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            }

            uint num2 = c.SP;
            c.SP = c.SP + 24U;
            if (!Pgxp.CpuTracking)
            {
                return;
            }

            PgxpCpu.Addi(29, 29, (short)24, c.SP, num2);
        }

        /// <summary>
        /// Slot 327 dispatch for the startup routine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(327)]
        public static void AISpeeds_StartUp__Fv(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> fn = __HookSlots[327];
            if (fn != null)
            {
                fn.Invoke(c, m);
            }
            else
            {
                AISpeeds_StartUp__Fv_Orig(c, m);
            }
        }

        /// <summary>
        /// Calls reservememadr with A0 set from a fixed address minus 10048, A1 = 260 and A2 = 0.
        /// It saves the returned V0 in the word at GP+100, then runs AISpeeds_ReadTuningInfo__Fv.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AISpeeds_StartUp__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint num1 = c.SP;
            c.SP = c.SP - 24U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-24, c.SP, num1);
            }

            // Lui and Addi build the 32-bit address in two steps. The subtraction is done in
            // unsigned arithmetic, so it equals adding the signed immediate -10048.
            c.A0 = 2148794368U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            uint a0 = c.A0;
            c.A0 = c.A0 - 10048U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, (short)-10048, c.A0, a0);
            }

            c.A1 = 260U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }

            // RA is saved after part of the argument setup. The order does not matter, because
            // none of those steps reads RA.
            memory.WriteU32(c.SP + 16U, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            }

            c.A2 = 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 0, c.A2);
            }

            c.RA = 2147933648U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.reservememadr(c, m);
            // The result is stored before AISpeeds_ReadTuningInfo__Fv is called, so the value is
            // already at GP+100 when that routine runs.
            memory.WriteU32(c.GP + 100U, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.GP + 100U, c.V0);
            }

            c.RA = 2147933660U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // This call goes through the hookable wrapper, so a handler in slot 328 replaces the
            // tuning read here too.
            nfs4_nfs4.AISpeeds_ReadTuningInfo__Fv(c, m);
            c.RA = memory.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            }

            uint num2 = c.SP;
            c.SP = c.SP + 24U;
            if (!Pgxp.CpuTracking)
            {
                return;
            }

            PgxpCpu.Addi(29, 29, (short)24, c.SP, num2);
        }

        /// <summary>
        /// Slot 328 dispatch. With no handler, AISpeeds_ReadTuningInfo__Fv_Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(328)]
        public static void AISpeeds_ReadTuningInfo__Fv(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> fn = __HookSlots[328];
            if (fn != null)
            {
                fn.Invoke(c, m);
            }
            else
            {
                AISpeeds_ReadTuningInfo__Fv_Orig(c, m);
            }
        }
    }
}
