/*
 * Steps a set of 16-bit counters and 32-bit words in one memory record whose base address is in
 * c.A0, moving each counter by a fixed amount and clamping it to a range. The first part resets
 * the word at +56 and, when the halfword at +40 is zero, sets the halfword at +42 to one and a
 * half times the halfword at +38. The second part either shrinks +40 by 4 and sets +56, or moves
 * +44 by 40 within 0..128 and copies word +32 into word +28. The last part runs only while +28 is
 * nonzero: it grows or shrinks +40 according to c.A1 and shrinks +42 by 6 once +40 reaches +38.
 * The Draw method below dispatches through hook slot 200 and otherwise calls its _Orig
 * counterpart.
 */
namespace Recompiled
{
    using System;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;

    public static partial class nfs4_front
    {
        /// <summary>
        /// Results are left only in memory at c.A0; V0, V1 and A2 of c are overwritten as scratch.
        /// c.A1 is read only in the last part, where nonzero means grow +40 and zero means shrink
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdatefOpenHeight__20tMenuItemSlidingMenub_Orig(CpuContext c, IMemory m)
        {
            // An IMemory that is not a PSMemory throws InvalidCastException here, before any read
            // or write.
            var memory = (PSMemory)m;
            // source and addend keep operand values from before a register is overwritten, so the
            // PgxpCpu call after each operation receives its inputs as they were.
            uint source;
            uint addend;

            // A signed halfword read, so for example 0xFFFC becomes -4 and fails a later positive
            // test.
            c.V0 = (uint)(short)memory.ReadU16(c.A0 + 40);
            // Every PgxpCpu call mirrors the operation just done and runs only when
            // Pgxp.CpuTracking is set. Its first argument matches the register written: 2 for V0,
            // 3 for V1, 6 for A2, with 0 used as the source of a zero.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 40, c.V0);
            // Both branches clear +56. Only a zero counter at +40 also recomputes +42.
            if (c.V0 != 0)
            {
                memory.WriteU32(c.A0 + 56, 0x0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 56, 0x0);
            }
            else
            {
                memory.WriteU32(c.A0 + 56, 0x0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 56, 0x0);
                // The read here is unsigned, but the shift pair below sign-extends the value
                // anyway.
                c.V1 = memory.ReadU16(c.A0 + 38);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 38, c.V1);
                // Shifting left 16 and then arithmetically right 17 gives the halfword
                // sign-extended and halved, rounding toward negative infinity: 7 gives 3 and -7
                // gives -4.
                c.V0 = (uint)((uint)(c.V1) << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, c.V1);
                source = c.V0;
                c.V0 = (uint)((int)c.V0 >> 17);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 17, c.V0, source);
                source = c.V1;
                addend = c.V0;
                // Original plus half is stored as the low 16 bits. For example +38 = 100 gives +42
                // = 150, and 7 gives 10.
                c.V1 = (uint)(c.V1 + c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, source, addend);
                memory.WriteU16(c.A0 + 42, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 42, c.V1);
            }

            c.V1 = memory.ReadU32(c.A0 + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 32, c.V1);
            c.V0 = memory.ReadU32(c.A0 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 28, c.V0);

            bool openHeightUpdated = false;
            // When +32 and +28 differ and +40 is positive, +40 drops by 4 and the middle part is
            // skipped. When +40 is zero or negative, the subtraction result is dropped and the
            // middle part still runs.
            if (c.V1 != c.V0)
            {
                c.V0 = (uint)(short)memory.ReadU16(c.A0 + 40);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 40, c.V0);
                source = c.V0;
                if ((int)c.V0 <= 0)
                {
                    c.V0 = c.V0 - 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-4, c.V0, source);
                }
                else
                {
                    c.V0 = c.V0 - 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-4, c.V0, source);
                    // Floors the step at zero: 6 becomes 2, and 3 becomes -1 and then 0.
                    if ((int)c.V0 < 0)
                    {
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    }
                    memory.WriteU16(c.A0 + 40, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 40, c.V0);
                    c.V0 = (uint)(1);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // With +56 set to 1, the growth of +40 in the last part is skipped during this
                    // call.
                    memory.WriteU32(c.A0 + 56, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 56, c.V0);
                    openHeightUpdated = true;
                }
            }

            // Runs when +32 equals +28, or when they differ but +40 was not positive.
            if (!openHeightUpdated)
            {
                c.V0 = memory.ReadU32(c.A0 + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 32, c.V0);

                // clampOffset means V1 holds a candidate for +44 and V0 holds whether that
                // candidate is below 129. offsetPending says the block at the next check must
                // still run.
                bool clampOffset = false;
                bool offsetPending = true;
                if (c.V0 == 0)
                {
                    c.V1 = (uint)(short)memory.ReadU16(c.A0 + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 44, c.V1);
                    c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)128, c.V0, c.V1);
                    // With +32 zero and +44 below 128, the pending block is skipped entirely and
                    // only the grow-by-40 path is considered.
                    if (c.V0 != 0)
                    {
                        offsetPending = false;
                        c.V0 = memory.ReadU32(c.A0 + 48);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 48, c.V0);
                        source = c.V1;
                        if (c.V0 != 0)
                        {
                            c.V1 = (uint)(c.V1 + 40);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)40, c.V1, source);
                        }
                        else
                        {
                            c.V1 = (uint)(c.V1 + 40);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)40, c.V1, source);
                            c.V0 = (uint)((int)c.V1 < 129 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)129, c.V0, c.V1);
                            // The shared store below caps the candidate at 128: 100 becomes 140
                            // and then 128, while 50 becomes 90 and is stored as is.
                            clampOffset = true;
                        }
                    }
                }
                else
                {
                    // With +32 nonzero, +44 is only loaded here, and the pending block decides
                    // what happens to it.
                    c.V1 = (uint)(short)memory.ReadU16(c.A0 + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 44, c.V1);
                }

                if (offsetPending)
                {
                    bool offsetHandled = false;
                    // This path needs +44 positive, +28 zero and +32 nonzero. Any other
                    // combination falls through to the general path at the next flag check.
                    if ((int)c.V1 > 0)
                    {
                        c.V0 = memory.ReadU32(c.A0 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 28, c.V0);
                        if (c.V0 == 0)
                        {
                            c.V0 = memory.ReadU32(c.A0 + 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 32, c.V0);
                            if (c.V0 != 0)
                            {
                                c.V0 = memory.ReadU32(c.A0 + 48);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 48, c.V0);
                                if (c.V0 != 0)
                                {
                                    c.V0 = c.V1 - 40;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-40, c.V0, c.V1);
                                }
                                else
                                {
                                    // Shrinks +44 by 40 and floors it at zero: 100 becomes 60, and
                                    // 30 becomes -10 and then 0.
                                    c.V0 = c.V1 - 40;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-40, c.V0, c.V1);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = 0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                    }
                                    memory.WriteU16(c.A0 + 44, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 44, c.V0);
                                }
                                // +32 is copied into +28 only when +52 is zero. If +32 is nonzero,
                                // +28 becomes nonzero, so the last part runs in this same call.
                                c.V0 = memory.ReadU32(c.A0 + 52);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 52, c.V0);
                                if (c.V0 == 0)
                                {
                                    c.V0 = memory.ReadU32(c.A0 + 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 32, c.V0);
                                    memory.WriteU32(c.A0 + 28, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 28, c.V0);
                                }
                                offsetHandled = true;
                            }
                        }
                    }

                    // Unlike the path above, this one copies +32 into +28 whatever +52 holds.
                    if (!offsetHandled)
                    {
                        c.V1 = memory.ReadU32(c.A0 + 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 32, c.V1);
                        c.V0 = memory.ReadU32(c.A0 + 52);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 52, c.V0);
                        if (c.V0 != 0)
                        {
                            memory.WriteU32(c.A0 + 28, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 28, c.V1);
                        }
                        else
                        {
                            memory.WriteU32(c.A0 + 28, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 28, c.V1);
                            c.V0 = memory.ReadU32(c.A0 + 48);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 48, c.V0);
                            // With +52 and +48 both zero, +44 moves toward 0 when +32 is nonzero
                            // and toward 128 when +32 is zero, 40 per call either way.
                            if (c.V0 == 0)
                            {
                                if (c.V1 != 0)
                                {
                                    c.V0 = (uint)(short)memory.ReadU16(c.A0 + 44);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 44, c.V0);
                                    source = c.V0;
                                    c.V0 = c.V0 - 40;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-40, c.V0, source);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = 0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                    }
                                    memory.WriteU16(c.A0 + 44, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 44, c.V0);
                                }
                                else
                                {
                                    c.V0 = (uint)(short)memory.ReadU16(c.A0 + 44);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 44, c.V0);
                                    source = c.V0;
                                    // Same grow-by-40 candidate as the earlier branch, and it is
                                    // capped by the shared store below.
                                    c.V1 = c.V0 + 40;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)40, c.V1, source);
                                    c.V0 = (uint)((int)c.V1 < 129 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)129, c.V0, c.V1);
                                    clampOffset = true;
                                }
                            }
                        }
                    }
                }

                // V0 of zero means the candidate reached 129 or more, so 128 is stored in its
                // place. Otherwise the candidate is stored unchanged.
                if (clampOffset)
                {
                    if (c.V0 == 0)
                    {
                        c.V1 = 128;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    }
                    memory.WriteU16(c.A0 + 44, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 44, c.V1);
                }
            }

            // The last part does nothing while +28 is zero.
            c.V0 = memory.ReadU32(c.A0 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 28, c.V0);
            if (c.V0 != 0)
            {
                if (c.A1 != 0)
                {
                    c.V0 = memory.ReadU32(c.A0 + 56);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 56, c.V0);
                    // Growth is skipped whenever +56 was set to 1 earlier in this call.
                    if (c.V0 == 0)
                    {
                        c.A2 = (uint)(short)memory.ReadU16(c.A0 + 40);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A0 + 40, c.A2);
                        c.V1 = (uint)(short)memory.ReadU16(c.A0 + 38);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 38, c.V1);
                        // Unlike the first part, +38 is read signed here, and the comparison is
                        // signed.
                        c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 3, c.V0, c.A2, c.V1);
                        source = c.A2;
                        // Once +40 has reached +38, +40 stays put and +42 shrinks by 6, floored at
                        // zero: 10 becomes 4, and 4 becomes -2 and then 0.
                        if (c.V0 == 0)
                        {
                            c.A2 = (uint)(c.A2 + 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)4, c.A2, source);
                            c.V0 = (uint)(short)memory.ReadU16(c.A0 + 42);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 42, c.V0);
                            source = c.V0;
                            c.V0 = c.V0 - 6;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-6, c.V0, source);
                            if ((int)c.V0 < 0)
                            {
                                c.V0 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                            }
                            memory.WriteU16(c.A0 + 42, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 42, c.V0);
                        }
                        else
                        {
                            c.A2 = (uint)(c.A2 + 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)4, c.A2, source);
                            // +40 grows by 4, capped at +38. With +38 = 12, a value of 5 becomes
                            // 9, and 10 becomes 14 and is stored as 12.
                            c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 3, c.V0, c.A2, c.V1);
                            if (c.V0 != 0)
                            {
                                c.V1 = c.A2;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
                            }
                            memory.WriteU16(c.A0 + 40, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 40, c.V1);
                        }
                    }
                }
                else
                {
                    // With c.A1 zero, +40 shrinks by 4 floored at zero. It is written back only
                    // when it was positive, so zero or negative values are left as they are.
                    c.V0 = (uint)(short)memory.ReadU16(c.A0 + 40);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 40, c.V0);
                    source = c.V0;
                    if ((int)c.V0 <= 0)
                    {
                        c.V0 = c.V0 - 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-4, c.V0, source);
                    }
                    else
                    {
                        c.V0 = c.V0 - 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-4, c.V0, source);
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        }
                        memory.WriteU16(c.A0 + 40, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 40, c.V0);
                    }
                }
            }
        }

        /// <summary>
        /// Slot 200 of __HookSlots selects the implementation. A registered handler runs in place
        /// of Draw__20tMenuItemSlidingMenuiib_Orig, never alongside it, and receives the same c and
        /// m.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(200)]
        public static void Draw__20tMenuItemSlidingMenuiib(CpuContext c, IMemory m)
        {
            // The slot is read once into a local, so the null check and the call use the same
            // handler even if the slot changes in between.
            Action<CpuContext, IMemory> hook = __HookSlots[200];
            if (hook != null)
            {
                hook.Invoke(c, m);
                return;
            }
            Draw__20tMenuItemSlidingMenuiib_Orig(c, m);
        }
    }
}
