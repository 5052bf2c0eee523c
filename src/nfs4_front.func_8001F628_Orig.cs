/*
 * Handles two menu-slider routines on emulated CPU state: each method reads and writes registers
 * in the CpuContext and guest memory through PSMemory. Each one reserves a stack frame by lowering
 * SP, saves RA and any S registers it uses, and restores them before returning. When
 * Pgxp.CpuTracking is on, each register or memory step is also reported to PgxpCpu using MIPS
 * register numbers (29 = SP, 31 = RA). The two public entry points first check a hook slot, and a
 * non-null delegate there runs instead of the _Orig body.
 */
using System;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Stores a value built from two constants into the word at A0+24, then calls func_80024B74
        /// with A0 unchanged. It saves and restores RA around that call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001F628_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
            var b = (RecompOne.Runtime.Memory.PSMemory)m;
            var v_sp = c.SP;
            // Reserves a 24-byte frame. Only the word at SP+16 is used, to hold RA across the
            // call.
            c.SP = c.SP - 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-24, c.SP, v_sp);
            c.V0 = (uint)(2147549184u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            var a_d0 = c.V0;
            // The value 2920 is below 32768, so sign-extending it adds exactly 2920 to the upper
            // half loaded into V0.
            c.V0 = c.V0 + (uint)((int)(short)(2920u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)2920, c.V0, a_d0);
            b.WriteU32(c.SP + (uint)((int)(short)(16u)),(uint) c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + (uint)((int)(short)(16u)), c.RA);
            // The store comes before the call, so func_80024B74 finds A0+24 already set.
            b.WriteU32(c.A0 + (uint)((int)(short)(24u)),(uint) c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + (uint)((int)(short)(24u)), c.V0);
            // RA gets a fixed value before the call, the way a jal would set it.
            c.RA = (uint)(2147612224u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_80024B74(c, m);
            // RA is reloaded from the frame because the callee may have overwritten it.
            c.RA = b.ReadU32(c.SP + (uint)((int)(short)(16u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + (uint)((int)(short)(16u)), c.RA);
            var v_sp_g_v2 = c.SP;
            c.SP = c.SP + 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, v_sp_g_v2);
        }


        /// <summary>
        /// If __HookSlots[234]... correction: if __HookSlots[233] holds a delegate, that delegate
        /// handles the call and the _Orig body is skipped entirely.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(233)]
        public static void ProcessInput__22tInsideBoxTwoWaySlider7tPlayerR13tInputKeyTypeR12tMenuCommand(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var slot = __HookSlots[233];
            if (slot != null) { slot(c, m); return; }
            nfs4_front.ProcessInput__22tInsideBoxTwoWaySlider7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
        }

        /// <summary>
        /// Uses A0 as the slider object and A2 as a pointer to a command word, and may rewrite that
        /// word. The word at A0+44 is a flag. While the flag is set, the command becomes 1. Command
        /// 2 sets the flag and command 128 clears it, each also playing a sound. With the flag
        /// clear, commands 2048 and 4096 become 1 and any other value is left as it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ProcessInput__22tInsideBoxTwoWaySlider7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var b = (RecompOne.Runtime.Memory.PSMemory)m;
            var v_sp = c.SP;
            // A 32-byte frame holds S0 at 16, S1 at 20 and RA at 24. S0 and S1 are saved because
            // they carry values across the sound calls.
            c.SP = c.SP - 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-32, c.SP, v_sp);
            b.WriteU32(c.SP + (uint)((int)(short)(20u)),(uint) c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + (uint)((int)(short)(20u)), c.S1);
            b.WriteU32(c.SP + (uint)((int)(short)(16u)),(uint) c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + (uint)((int)(short)(16u)), c.S0);
            // S0 holds the command-word pointer for the rest of the method. A1 is never read.
            c.S0 = (uint)((uint)(c.A2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 6, c.S0);
            b.WriteU32(c.SP + (uint)((int)(short)(24u)),(uint) c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + (uint)((int)(short)(24u)), c.RA);
            // V1 carries the command value into the comparisons that follow.
            c.V1 = b.ReadU32(c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0, c.V1);
            c.V0 = (uint)(2u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.S1 = (uint)((uint)(c.A0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
            } else {
                // A0 is copied to S1 before being overwritten with the sound argument 0.
                c.S1 = (uint)((uint)(c.A0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
                c.A0 = (uint)(0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                c.RA = (uint)(2147612284u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
                c.V0 = (uint)(1u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // Sets the flag, writes 1 as the command, and reloads V1 so the 128 test below
                // sees 1 rather than 2.
                b.WriteU32(c.S1 + (uint)((int)(short)(44u)),(uint) c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + (uint)((int)(short)(44u)), c.V0);
                b.WriteU32(c.S0,(uint) c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0, c.V0);
                c.V1 = b.ReadU32(c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0, c.V1);
            }
            var compareKeys = false;
            c.V0 = (uint)(128u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // The 128 case is handled only here, before the general flag test below.
            if (c.V1 == c.V0) {
                c.V0 = b.ReadU32(c.S1 + (uint)((int)(short)(44u)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + (uint)((int)(short)(44u)), c.V0);
                // With the flag clear, V1 is still 128. It then matches neither 2048 nor 4096, so
                // nothing is stored and the command stays 128.
                if (c.V0 == 0) {
                    c.V0 = (uint)(2048u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    compareKeys = true;
                } else {
                    c.V0 = (uint)(2048u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // With the flag set, this path plays sound 1, clears the flag and writes 1.
                    // The next block then reads the cleared flag and re-reads the command as 1.
                    // Since 1 matches neither key, nothing is stored again.
                    c.A0 = (uint)(1u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    c.RA = (uint)(2147612336u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
                    c.V0 = (uint)(1u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.S1 + (uint)((int)(short)(44u)),(uint) 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + (uint)((int)(short)(44u)), 0);
                    b.WriteU32(c.S0,(uint) c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0, c.V0);
                }
            }
            // Runs when the command was not 128. A nonzero flag leaves V0 at 1 and storeCommand
            // true, so any command becomes 1.
            if (!compareKeys) {
                c.V0 = b.ReadU32(c.S1 + (uint)((int)(short)(44u)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + (uint)((int)(short)(44u)), c.V0);
                if (c.V0 != 0) {
                    c.V0 = (uint)(1u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = (uint)(1u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // Re-reads the command from memory so the comparison uses the current word.
                    c.V1 = b.ReadU32(c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0, c.V1);
                    c.V0 = (uint)(2048u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    compareKeys = true;
                }
            }
            var storeCommand = true;
            // Matching either 2048 or 4096 keeps storeCommand true and writes 1. For example, 4096
            // with the flag clear becomes 1, while 8 stays 8.
            if (compareKeys) {
                if (c.V1 == c.V0) {
                    c.V0 = (uint)(4096u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = (uint)(4096u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0) {
                        storeCommand = false;
                    }
                }
                if (storeCommand) {
                    c.V0 = (uint)(1u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
            }
            if (storeCommand) {
                b.WriteU32(c.S0,(uint) c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0, c.V0);
            }
            // Restores RA, S1 and S0 from the same slots they were saved in, then frees the frame.
            c.RA = b.ReadU32(c.SP + (uint)((int)(short)(24u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + (uint)((int)(short)(24u)), c.RA);
            c.S1 = b.ReadU32(c.SP + (uint)((int)(short)(20u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + (uint)((int)(short)(20u)), c.S1);
            c.S0 = b.ReadU32(c.SP + (uint)((int)(short)(16u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + (uint)((int)(short)(16u)), c.S0);
            var v_sp_g_v3 = c.SP;
            c.SP = c.SP + 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, v_sp_g_v3);
        }

        /// <summary>
        /// If __HookSlots[234] holds a delegate, it runs in place of
        /// Draw__22tInsideBoxTwoWaySlideriiib_Orig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(234)]
        public static void Draw__22tInsideBoxTwoWaySlideriiib(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var slot = __HookSlots[234];
            if (slot != null) { slot(c, m); return; }
            nfs4_front.Draw__22tInsideBoxTwoWaySlideriiib_Orig(c, m);
        }
    }
}
