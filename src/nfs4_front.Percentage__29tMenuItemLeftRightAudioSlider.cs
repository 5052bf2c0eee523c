/*
 * Emulated MIPS routines for a menu slider item, run against a CpuContext register file and
 * PSMemory; each routine has a public entry that a hook slot can take over. The percentage routine
 * reaches a structure through offset 28 of the item, makes two indirect calls through a table, and
 * scales a returned byte between a byte minimum and maximum to a 0..100 figure. The transition
 * routines share three fields of the item: a signed 16-bit level at offset 40, a signed 16-bit
 * step at offset 42, and a word flag at offset 44. TransitionOn or TransitionOff seed level and
 * step, UpdateTransition advances and clamps the level once per call, and TransitionIsFinished
 * reports whether the level has reached the end the step points toward. When CPU tracking is on,
 * most register and memory changes are mirrored to PgxpCpu by MIPS register number (29 is SP, 31
 * is RA, 16 is S0).
 */
namespace Recompiled
{
    using System;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;

    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(216)]
        public static void Percentage__29tMenuItemLeftRightAudioSlider(CpuContext c, IMemory m)
        {
            // A delegate installed in slot 216 runs in place of the whole body and the recompiled
            // routine is skipped; only a null slot falls through to the _Orig version with the
            // same registers and memory.
            Action<CpuContext, IMemory> hook = __HookSlots[216];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            Percentage__29tMenuItemLeftRightAudioSlider_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Percentage__29tMenuItemLeftRightAudioSlider_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The 24-byte frame keeps the caller's S0 at SP+16 and RA at SP+20. Both are restored
            // at the end, because S0 is reused to hold the item pointer across the two dispatched
            // calls.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, unchecked(c.SP + 24));
            }
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            // V1 is the structure pointed to by offset 28 of the item. Its word at offset 12
            // points to a table entry holding a signed 16-bit pointer adjustment at +16 and a call
            // target at +20.
            c.V1 = mem.ReadU32(c.S0 + 28);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 28, c.V1);
            }
            c.V0 = mem.ReadU32(c.V1 + 12);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 12, c.V0);
            }
            c.A1 = 4294967295U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            c.A0 = unchecked((uint)((short)mem.ReadU16(c.V0 + 16)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.V0 + 16, c.A0);
            }
            c.V0 = mem.ReadU32(c.V0 + 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 + 20, c.V0);
            }
            // The adjustment is added to the structure pointer to form the A0 argument, with A1
            // set to -1.
            var add1s0 = c.V1;
            var add1s1 = c.A0;
            c.A0 = add1s0 + add1s1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 3, 4, c.A0, add1s0, add1s1);
            }
            // RA gets a return address before the call through the loaded target. The low byte of
            // the value returned in V0 is used as the current value.
            c.RA = 2147608848;
            Dispatcher.Call(c, m, c.V0);
            // The structure pointer is reloaded after the call because only S0 is kept across it.
            // The bytes at +8 and +9 are read as the minimum and maximum.
            c.A2 = mem.ReadU32(c.S0 + 28);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(6, c.S0 + 28, c.A2);
            }
            c.A1 = 4294967295U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            c.A0 = mem.ReadU8(c.A2 + 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(4);
            }
            var andi2v0 = c.V0;
            c.V0 = unchecked(c.V0 & 255);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 255, c.V0, andi2v0);
            }
            // V0 becomes the low byte of the returned value minus the minimum.
            var sub2v0 = c.V0;
            var sub2v1 = c.A0;
            c.V0 = sub2v0 - sub2v1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 4, c.V0, sub2v0, sub2v1);
            }
            // These shifts and adds multiply by 100 without a multiply: x<<1 plus x is 3x, <<3
            // gives 24x, plus x gives 25x, and <<2 gives 100x. For a value of 5 with minimum 0, S0
            // becomes 500.
            var sll3v1 = c.V0;
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 2, 1, c.V1, sll3v1);
            }
            var add3v1 = c.V1;
            var add3v0 = c.V0;
            c.V1 = add3v1 + add3v0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, add3v1, add3v0);
            }
            var acc_v1 = c.V1;
            c.V1 = c.V1 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 3, c.V1, acc_v1);
            }
            var add3v12 = c.V1;
            var add3v02 = c.V0;
            c.V1 = add3v12 + add3v02;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, add3v12, add3v02);
            }
            var sll16v1 = c.V1;
            c.S0 = c.V1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(16, 3, 2, c.S0, sll16v1);
            }
            c.V0 = mem.ReadU8(c.A2 + 9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = mem.ReadU32(c.A2 + 12);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A2 + 12, c.V1);
            }
            // The divisor is maximum minus minimum. With a maximum of 10, 500 / 10 leaves 50 in
            // LO.
            var subu2v0 = c.V0;
            var subu2v1 = c.A0;
            c.V0 = subu2v0 - subu2v1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 4, c.V0, subu2v0, subu2v1);
            }
            var divs16s0 = c.S0;
            var divs16s1 = c.V0;
            // With a zero divisor, LO and HI keep their old values and the break below fires. The
            // int.MinValue by -1 case is handled separately because C# integer division throws on
            // it. Here it instead yields LO equal to the dividend and HI equal to 0.
            if (divs16s1 != 0)
            {
                if (divs16s0 == 2147483648U && divs16s1 == 4294967295U)
                {
                    c.LO = 2147483648U;
                    c.HI = 0;
                }
                else
                {
                    c.LO = unchecked((uint)((int)divs16s0 / (int)divs16s1));
                    c.HI = unchecked((uint)((int)divs16s0 % (int)divs16s1));
                }
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Div(16, 2, c.HI, c.LO, divs16s0, divs16s1, true);
            }
            // These checks mirror the trap sequence around a MIPS divide. The break fires on a
            // zero divisor, and also on a divisor of -1 with dividend int.MinValue.
            if (c.V0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(1, c.At);
            }
            if (c.V0 != c.At)
            {
                c.At = 2147483648U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }
            }
            else
            {
                c.At = 2147483648U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }
                if (c.S0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            // S0 now holds the truncated percentage. For example, a value of 1 in the range 0..3
            // gives 100 / 3 = 33.
            c.S0 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(16, c.S0, c.LO);
            }
            // The second call reads the table pointer from +12 of the reloaded structure and uses
            // the same +16/+20 entry offsets. A0 is the structure plus the adjustment, and A1 is
            // still -1.
            c.A0 = unchecked((uint)((short)mem.ReadU16(c.V1 + 16)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.V1 + 16, c.A0);
            }
            c.V0 = mem.ReadU32(c.V1 + 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 20, c.V0);
            }
            var add6s0 = c.A2;
            var add6s1 = c.A0;
            c.A0 = add6s0 + add6s1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 6, 4, c.A0, add6s0, add6s1);
            }
            c.RA = 2147608964;
            Dispatcher.Call(c, m, c.V0);
            var andi2v02 = c.V0;
            c.V0 = unchecked(c.V0 & 255);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 255, c.V0, andi2v02);
            }
            // If the low byte of this result is zero, the percentage is returned unchanged.
            // Otherwise a percentage below 100 is returned one higher, so 33 becomes 34, while 100
            // or more is returned unchanged.
            if (c.V0 == 0)
            {
                var slti2s0 = c.S0;
                c.V0 = unchecked((uint)((int)c.S0 < 100 ? 1 : 0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 16, unchecked((short)100), c.V0, slti2s0);
                }
                c.V0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 16, c.V0);
                }
            }
            else
            {
                var slti2s02 = c.S0;
                c.V0 = unchecked((uint)((int)c.S0 < 100 ? 1 : 0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 16, unchecked((short)100), c.V0, slti2s02);
                }
                if (c.V0 == 0)
                {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(2, 16, c.V0);
                    }
                }
                else
                {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(2, 16, c.V0);
                    }
                    var addiu16v0 = c.S0;
                    c.S0 = c.S0 + 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, addiu16v0);
                    }
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(2, 16, c.V0);
                    }
                }
            }

            // This restores RA and the caller's S0 and pops the frame. V0 carries the result back
            // to the caller.
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            }
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            var add7v0 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, add7v0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(217)]
        public static void TransitionOff__29tMenuItemLeftRightAudioSlider(CpuContext c, IMemory m)
        {
            // As with every entry here, a set slot, 217 in this case, fully replaces the body.
            Action<CpuContext, IMemory> hook = __HookSlots[217];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            TransitionOff__29tMenuItemLeftRightAudioSlider_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionOff__29tMenuItemLeftRightAudioSlider_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Sets the level to 0 and the step to +60, so successive UpdateTransition calls move
            // the level through 60 and 120 and then clamp it at 128. Nothing is called, so no
            // stack frame is built.
            c.V0 = 60;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.A0 + 40, unchecked((ushort)(0)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.A0 + 40, 0);
            }
            mem.WriteU16(c.A0 + 42, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A0 + 42, c.V0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(218)]
        public static void TransitionOn__29tMenuItemLeftRightAudioSlider(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[218];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            TransitionOn__29tMenuItemLeftRightAudioSlider_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionOn__29tMenuItemLeftRightAudioSlider_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The level starts at 128.
            c.V0 = 128;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.A0 + 40, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A0 + 40, c.V0);
            }
            // This 32-bit constant is stored as its low 16 bits, which read back signed as -60.
            // Starting from 128, updates therefore give 68, then 8, then clamp to 0.
            c.V0 = 4294967236;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.A0 + 42, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A0 + 42, c.V0);
            }
            // The half-word at offset 8 of the item is also cleared; TransitionOff leaves it
            // untouched.
            mem.WriteU16(c.A0 + 8, unchecked((ushort)(0)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.A0 + 8, 0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(219)]
        public static void TransitionIsFinished__29tMenuItemLeftRightAudioSlider(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[219];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            TransitionIsFinished__29tMenuItemLeftRightAudioSlider_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionIsFinished__29tMenuItemLeftRightAudioSlider_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The sign of the step decides which end counts as done. Word 44 ends as 1 (still
            // moving) only when the step is negative and the level is above 0, or the step is
            // positive and the level is below 128.
            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 42));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A0 + 42, c.V0);
            }
            // Both branches clear the flag first. When the level is at or below 0, V0 gets 1 but
            // nothing is stored, so the flag stays 0.
            if (unchecked((int)(c.V0)) >= 0)
            {
                mem.WriteU32(c.A0 + 44, unchecked(0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.A0 + 44, 0);
                }
            }
            else
            {
                mem.WriteU32(c.A0 + 44, unchecked(0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.A0 + 44, 0);
                }
                c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 40));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.A0 + 40, c.V0);
                }
                if (unchecked((int)(c.V0)) <= 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(c.A0 + 44, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.A0 + 44, c.V0);
                    }
                }
            }
            // The step is read again to test the rising case. A zero step passes neither test, so
            // the flag stays 0 and the transition counts as finished.
            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 42));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A0 + 42, c.V0);
            }
            if (unchecked((int)(c.V0)) > 0)
            {
                c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 40));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.A0 + 40, c.V0);
                }
                var slti2s0 = c.V0;
                var slti2s1 = 128;
                c.V0 = unchecked((uint)((int)slti2s0 < (int)((short)slti2s1) ? 1 : 0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 2, unchecked((short)128), c.V0, slti2s0);
                }
                if (c.V0 != 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(c.A0 + 44, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.A0 + 44, c.V0);
                    }
                }
            }
            c.V0 = mem.ReadU32(c.A0 + 44);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 44, c.V0);
            }
            var ori2v0 = c.V0;
            // The result is the flag with its low bit flipped, so 1 means finished. With step -60
            // and level 8 the flag is 1 and 0 is returned; at level 0 the routine returns 1.
            c.V0 = unchecked((uint)(c.V0 ^ 1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(2, 2, unchecked((ushort)1), c.V0, ori2v0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(220)]
        public static void UpdateTransition__29tMenuItemLeftRightAudioSliderb(CpuContext c, IMemory m)
        {
            // A hook in slot 220 replaces the clamp and the base update below.
            Action<CpuContext, IMemory> hook = __HookSlots[220];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            UpdateTransition__29tMenuItemLeftRightAudioSliderb_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTransition__29tMenuItemLeftRightAudioSliderb_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Only RA needs saving, at SP+16, because a nested routine is called at the end.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, unchecked(c.SP + 24));
            }
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }
            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 40));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A0 + 40, c.V0);
            }
            c.V1 = unchecked((uint)(short)mem.ReadU16(c.A0 + 42));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.A0 + 42, c.V1);
            }
            // Level and step are both sign-extended halves, so their sum is a correct signed int.
            var add3v0 = c.V0;
            var add3v1 = c.V1;
            c.V1 = add3v0 + add3v1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 2, 3, c.V1, add3v0, add3v1);
            }
            // A sum of 129 or more clamps to 128, then a negative sum clamps to 0. For example,
            // 120 + 60 = 180 stores 128, and 8 - 60 = -52 stores 0.
            var slti2s0 = c.V1;
            var slti2s1 = 129;
            c.V0 = unchecked((uint)((int)slti2s0 < (int)((short)slti2s1) ? 1 : 0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 3, unchecked((short)129), c.V0, slti2s0);
            }
            if (c.V0 == 0)
            {
                c.V1 = 128;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
            }
            if (unchecked((int)(c.V1)) < 0)
            {
                c.V1 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(3, 0, c.V1);
                }
            }
            // Only the low 16 bits are stored, which the clamp to 0..128 keeps lossless.
            mem.WriteU16(c.A0 + 40, unchecked((ushort)(c.V1)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.A0 + 40, c.V1);
            }
            // A0 still points to the item and A1 is untouched, so UpdateTransition__9tMenuItemb
            // receives the same arguments after the level is written.
            c.RA = 2147609200;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            UpdateTransition__9tMenuItemb(c, m);
            // This restores RA and pops the 24-byte frame on return from the nested update.
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16, c.RA);
            }
            var add10v0 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, add10v0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(221)]
        public static void __18tInsideBoxSongMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vsP9tMenuIteme(CpuContext c, IMemory m)
        {
            // Slot 221 works the same way. When it is set, the hook alone handles the call;
            // otherwise the _Orig routine runs on the same CpuContext and memory.
            Action<CpuContext, IMemory> hook = __HookSlots[221];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            __18tInsideBoxSongMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vsP9tMenuIteme_Orig(c, m);
        }
    }
}
