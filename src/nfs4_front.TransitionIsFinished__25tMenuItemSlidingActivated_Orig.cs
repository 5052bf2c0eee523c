/*
 * Drives a sliding menu item's transition through fields of the object addressed by A0: a signed
 * halfword position at +44, a signed halfword step at +46 and a word flag at +48. UpdateTransition
 * adds the step to the position, clamps it to 0..128 and stores it. It then calls a function found
 * through a table reached from the word at +24, and finally calls the base
 * UpdateTransition__9tMenuItemb. TransitionIsFinished reads the same fields, writes 1 or 0 to +48
 * and returns that flag inverted in V0. The two public entry points check a hook slot first and
 * otherwise run the _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Returns V0 = 1 when the slide is over and 0 while it continues. It needs nonzero words
        /// at +28 and +32 and a nonzero step. A positive step keeps moving while the position is
        /// below 128. For example, step 4 and position 100 stores 1 at +48 and returns 0, while
        /// position 128 stores 0 and returns 1. A negative step keeps moving while the position is
        /// above 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionIsFinished__25tMenuItemSlidingActivated_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            bool moving = false;

            c.V0 = mem.ReadU32(c.A0 + 28u);
            // Each Pgxp.CpuTracking line reports the preceding load, store, constant or arithmetic
            // to the tracker, with the MIPS register numbers involved.
            if (Pgxp.CpuTracking) { Lw(2, c.A0 + 28u, c.V0); }
            // The word at +32 is read only when +28 is nonzero, so V0 is zero if either word is
            // zero.
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.A0 + 32u);
                if (Pgxp.CpuTracking) { Lw(2, c.A0 + 32u, c.V0); }
            }
            if (c.V0 == 0)
            {
                // With either word at zero, the step is cleared and the transition counts as
                // finished.
                mem.WriteU16(c.A0 + 46u, (ushort)0);
                if (Pgxp.CpuTracking) { Sh(0, c.A0 + 46u, 0); }
            }
            else
            {
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 46u);
                if (Pgxp.CpuTracking) { Lh(2, c.A0 + 46u, c.V0); }
                // A zero step leaves moving false, which finishes the transition.
                if (c.V0 != 0)
                {
                    moving = true;
                    if ((int)c.V0 < 0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 44u);
                        if (Pgxp.CpuTracking) { Lh(2, c.A0 + 44u, c.V0); }
                        // A negative step stops once the position has reached 0 or below.
                        // Otherwise V0 is reloaded with the negative step, which takes the else
                        // branch further down.
                        if ((int)c.V0 <= 0)
                        {
                            moving = false;
                        }
                        else
                        {
                            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 46u);
                            if (Pgxp.CpuTracking) { Lh(2, c.A0 + 46u, c.V0); }
                        }
                    }
                }
            }
            if (moving)
            {
                if ((int)c.V0 > 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) { Const(2, c.V0); }
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 44u);
                    if (Pgxp.CpuTracking) { Lh(2, c.A0 + 44u, c.V0); }
                    uint s_v0_1 = c.V0;
                    // For a positive step, a position of 128 or more ends the slide.
                    c.V0 = ((int)c.V0 < 128) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { Slti(2, 2, (short)128, c.V0, s_v0_1); }
                    if (c.V0 == 0)
                    {
                        moving = false;
                    }
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) { Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) { Const(2, c.V0); }
                }
            }

            if (moving)
            {
                // V0 holds 1 on this path, so the flag at +48 becomes 1.
                mem.WriteU32(c.A0 + 48u, c.V0);
                if (Pgxp.CpuTracking) { Sw(2, c.A0 + 48u, c.V0); }
            }
            else
            {
                // Interrupts are polled only on the finished path, before the flag is cleared.
                Interrupts.Poll(c, m);
                mem.WriteU32(c.A0 + 48u, 0);
                if (Pgxp.CpuTracking) { Sw(0, c.A0 + 48u, 0); }
            }
            c.V0 = mem.ReadU32(c.A0 + 48u);
            if (Pgxp.CpuTracking) { Lw(2, c.A0 + 48u, c.V0); }
            uint s_v0_2 = c.V0;
            // Flipping bit 0 of the stored flag (0 or 1) turns "still moving" into the returned
            // "finished" value.
            c.V0 = c.V0 ^ 0x1;
            if (Pgxp.CpuTracking) { Ori(2, 2, (ushort)1, c.V0, s_v0_2); }
        }

        /// <summary>
        /// If a handler is registered in slot 207, it replaces the _Orig body entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(207)]
        public static void UpdateTransition__25tMenuItemSlidingActivatedb(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[207]; if (__h != null) { __h(c, m); return; }
            UpdateTransition__25tMenuItemSlidingActivatedb_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTransition__25tMenuItemSlidingActivatedb_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // Opens a 32-byte stack frame that saves S0, S1 and RA. A0 is kept in S0 and A1 in S1
            // so that both survive the two calls below.
            uint s_sp_0 = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) { Addi(29, 29, (short)-32, c.SP, s_sp_0); }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { Sw(16, c.SP + 16u, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { Move(16, 4, c.S0); }
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) { Sw(31, c.SP + 24u, c.RA); }
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) { Sw(17, c.SP + 20u, c.S1); }
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 44u);
            if (Pgxp.CpuTracking) { Lh(2, c.S0 + 44u, c.V0); }
            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 46u);
            if (Pgxp.CpuTracking) { Lh(3, c.S0 + 46u, c.V1); }
            uint s_v0_1 = c.V0;
            uint s_v1_0 = c.V1;
            // New position = position + step. For example, 120 + 16 = 136 is clamped to 128, and
            // 10 + (-16) = -6 is clamped to 0.
            c.V1 = s_v0_1 + s_v1_0; if (Pgxp.CpuTracking) { Add(3, 2, 3, c.V1, s_v0_1, s_v1_0); }
            uint s_a1_0 = c.V1;
            c.V0 = ((int)c.V1 < 129) ? 1u : 0u;
            if (Pgxp.CpuTracking) { Slti(2, 3, (short)129, c.V0, s_a1_0); }
            if (c.V0 != 0)
            {
                c.S1 = c.A1;
                if (Pgxp.CpuTracking) { Move(17, 5, c.S1); }
            }
            else
            {
                c.S1 = c.A1;
                if (Pgxp.CpuTracking) { Move(17, 5, c.S1); }
                c.V1 = 128;
                if (Pgxp.CpuTracking) { Const(3, c.V1); }
            }
            if ((int)c.V1 < 0)
            {
                c.V1 = 0;
                if (Pgxp.CpuTracking) { Move(3, 0, c.V1); }
            }
            // The word at +24 points to a table. Its halfword at +72 is an offset added to this
            // object for A0, and its word at +76 is the address of the function to call.
            c.V0 = mem.ReadU32(c.S0 + 24u);
            if (Pgxp.CpuTracking) { Lw(2, c.S0 + 24u, c.V0); }
            mem.WriteU16(c.S0 + 44u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { Sh(3, c.S0 + 44u, c.V1); }
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 72u);
            if (Pgxp.CpuTracking) { Lh(4, c.V0 + 72u, c.A0); }
            c.V0 = mem.ReadU32(c.V0 + 76u);
            if (Pgxp.CpuTracking) { Lw(2, c.V0 + 76u, c.V0); }
            uint s_a0_0 = c.S0;
            uint s_a0_1 = c.A0;
            c.A0 = s_a0_0 + s_a0_1; if (Pgxp.CpuTracking) { Add(4, 16, 4, c.A0, s_a0_0, s_a0_1); }
            // RA is set to the return address before the indirect call, as a MIPS jalr would set
            // it.
            c.RA = 0x8001E084u;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { Move(4, 16, c.A0); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { Move(5, 17, c.A1); }
            c.RA = 0x8001E090u;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            // The base transition update runs with the same object and the A1 that was received on
            // entry.
            UpdateTransition__9tMenuItemb(c, m);
            // Restores RA, S1 and S0 from the frame and releases the 32 bytes.
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { Lw(31, c.SP + 24u, c.RA); }
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { Lw(17, c.SP + 20u, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { Lw(16, c.SP + 16u, c.S0); }
            uint s_sp_1 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) { Addi(29, 29, (short)32, c.SP, s_sp_1); }
        }

        /// <summary>
        /// If a handler is registered in slot 208, it replaces the input processing body entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(208)]
        public static void ProcessInput__25tMenuItemSlidingActivated7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[208]; if (__h != null) { __h(c, m); return; }
            ProcessInput__25tMenuItemSlidingActivated7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
        }
    }
}
