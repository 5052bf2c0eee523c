/*
 * Runs several audio routines as operations on an emulated MIPS register context c and memory ms.
 * When Pgxp.CpuTracking is set, each register or memory step is also recorded through PgxpCpu.
 * Each public entry point checks its slot in __HookSlots and runs an installed hook in place of
 * its _Orig body. The unpause-and-restart routine waits for SNDover, silences and stops sound,
 * clears a 71-entry slot table, steps the master volume through 0..127, turns reverb off when the
 * byte at GP+304 is set, copies two GP words and calls AudioCmn_Init. Both reverb routines clear
 * that GP+304 byte and the byte at GP+305.
 */
using System;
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
        /// Dispatches through hook slot 539: a non-null delegate there fully replaces the _Orig
        /// body, so a hook must do its own register and stack work if callers rely on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(539)]
        public static void AudioCmn_UnPauseAndRestart__Fv(CpuContext c, IMemory m) { var hook = __HookSlots[539]; if (hook != null) { hook(c, m); } else AudioCmn_UnPauseAndRestart__Fv_Orig(c, m); }
        /// <summary>
        /// Uses a 32-byte stack frame holding RA, S2, S1 and S0 at SP+28 down to SP+16, and
        /// restores all four before returning. S0, S1 and S2 carry loop state across the calls
        /// below, which is why they are saved here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_UnPauseAndRestart__Fv_Orig(CpuContext c, IMemory m)
        {RecompOne.Runtime.Memory.PSMemory ms = (RecompOne.Runtime.Memory.PSMemory)m;
            // __prev_sp exists only so the Pgxp Addi record can see the stack pointer before and
            // after the adjustment.
            uint __prev_sp = c.SP;
            c.SP = c.SP - 32u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-32), c.SP, __prev_sp);
            ms.WriteU32(c.SP + 28u, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            ms.WriteU32(c.SP + 24u, c.S2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            ms.WriteU32(c.SP + 20u, c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            ms.WriteU32(c.SP + 16u, c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // Before every call RA is loaded with a fixed constant, because callees and hooks read
            // c.RA as their return address. Control itself comes back through the ordinary C#
            // call.
            c.RA = 2147985424u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            SPCH_ClearEventQueue(c, ms);
            // Waits with no pass limit: A0 gets the word at GP+400 and is passed to SNDover. While
            // V0 comes back 0, systemtask runs with A0 = 0 and the test repeats. The loop exits on
            // the first nonzero V0.
            while (true)
            {
                // Poll runs once per pass, so even a long wait here keeps reaching the runtime's
                // interrupt check.
                RecompOne.Runtime.Interrupts.Poll(c, ms);
                c.A0 = ms.ReadU32(c.GP + 400u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.GP + 400u, c.A0);
                c.RA = 2147985436u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                SNDover(c, ms);
                if (c.V0 != 0u) { /* fallthrough */ }
                else
                {
                    // addiu $a0, $zero, 0
                    c.A0 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 2147985452u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    systemtask(c, ms);
                    continue;
                }
                break;
            }
            // addiu $s1, $zero, 0
            c.S1 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);
            // S1 is zeroed here, before the next three calls, and later serves as the slot
            // counter. That use relies on the callees keeping S1 unchanged.
            c.RA = 2147985468u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8009A5AC(c, ms);
            // addiu $a0, $zero, 0
            c.A0 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147985476u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            SNDmastervol(c, ms);
            // li $s2, -1
            c.S2 = unchecked((uint)(int)-1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
            // S2 = -1 (0xFFFFFFFF) marks an empty slot in the table loop below. It is set before
            // the calls, so the same callee-kept-register rule applies.
            c.RA = 2147985484u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // Async effects are torn down and the song is stopped, with A0 = 0, before the
            // per-slot stops run.
            AudioCmn_DeInitAsyncSfx__Fv(c, ms);
            // addiu $a0, $zero, 0
            c.A0 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147985492u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            AudioMus_StopSong__Fi(c, ms);
            // lui $v0, 0x8011
            c.V0 = 2148597760u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // addiu $s0, $v0, -0x440
            { uint __prev = c.V0; c.S0 = c.V0 + 4294966208u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 2, (short)(-1088), c.S0, __prev); }
            // The slot table starts at 0x80110000 - 0x440 = 0x8010FBC0 and holds 71 entries of 8
            // bytes each. S1 counts 0..70, so the last entry is at 0x8010FBC0 + 70*8 = 0x8010FDF0.
            // S0 advances only when the loop continues.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, ms);
                c.A0 = ms.ReadU32(c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0, c.A0);
                // A slot whose first word equals -1 is skipped. Otherwise that word stays in A0 as
                // the SNDstop argument, and then both words of the entry are set to -1, so a later
                // pass finds nothing to stop. Example: an entry {5, 9} calls SNDstop(5) and
                // becomes {-1, -1}.
                if (c.A0 == c.S2) { /* fallthrough */ }
                else
                {
                    c.RA = 2147985524u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    SNDstop(c, ms);
                    // sw $s2, 0($s0)
                    ms.WriteU32(c.S0, c.S2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.S0, c.S2);
                    // sw $s2, 4($s0)
                    ms.WriteU32(c.S0 + 4u, c.S2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.S0 + 4u, c.S2);
                }
                // addiu $s1, $s1, 1
                { uint __prev = c.S1; c.S1 = c.S1 + 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, (short)1, c.S1, __prev); }
                // slti $v0, $s1, 0x47
                c.V0 = ((int)c.S1 < 71) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 17, (short)71, c.V0, c.S1);
                // The comparison is signed. S1 is incremented before the test, so the exit comes
                // when S1 reaches 71, after entries 0..70 have been handled. On a pass that
                // continues, S0 steps 8 bytes to the next entry.
                if (c.V0 != 0u) { /* fallthrough */ }
                else
                {
                    break;
                }
                // addiu $s0, $s0, 8
                { uint __prev = c.S0; c.S0 = c.S0 + 8u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)8, c.S0, __prev); }
            }
            // addiu $s0, $s0, 8
            { uint __prev = c.S0; c.S0 = c.S0 + 8u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)8, c.S0, __prev); }
            // addiu $s0, $zero, 0
            c.S0 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
            // Ramps the master volume: SNDmastervol is called with A0 = 0, 1, ..., 127, which
            // makes 128 calls ending at 127. S0 is reused as the counter after the table walk.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, ms);
                // addiu $a0, $s0, 0
                c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147985560u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                SNDmastervol(c, ms);
                // addiu $s0, $s0, 1
                { uint __prev = c.S0; c.S0 = c.S0 + 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, __prev); }
                // slti $v0, $s0, 0x80
                c.V0 = ((int)c.S0 < 128) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)128, c.V0, c.S0);
                // The signed slti result stays 1 while S0 < 128. After the call with A0 = 127, S0
                // becomes 128 and the loop ends.
                if (c.V0 != 0u) { continue; }
                break;
            }
            // lbu $v0, 0x130($gp)
            c.V0 = ms.ReadU8(c.GP + 304u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            // A zero byte at GP+304 skips the reverb shutdown. A nonzero byte calls
            // AudioCmn_ReverbOff, which clears that byte and GP+305. Both branches leave V0 =
            // 0x80110000 for the stores that follow.
            if (c.V0 == 0u)
            {
                // lui $v0, 0x8011
                c.V0 = 2148597760u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                // lui $v0, 0x8011
                c.V0 = 2148597760u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                // The return address set here is the one seen by AudioCmn_ReverbOff or by its
                // hook.
                c.RA = 2147985600u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // V0 is loaded with 0x80110000 again after the call, because the call may
                // overwrite V0. The stores below depend on that base.
                AudioCmn_ReverbOff__Fv(c, ms);
                // lui $v0, 0x8011
                c.V0 = 2148597760u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // lw $v1, 0x10c($gp)
            c.V1 = ms.ReadU32(c.GP + 268u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GP + 268u, c.V1);
            // lw $a0, 0x108($gp)
            c.A0 = ms.ReadU32(c.GP + 264u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.GP + 264u, c.A0);
            // addiu $v0, $v0, 0x448c
            { uint __prev = c.V0; c.V0 = c.V0 + 17548u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)17548, c.V0, __prev); }
            // sw $v1, 0xf4($v0)
            ms.WriteU32(c.V0 + 244u, c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0 + 244u, c.V1);
            // sw $a0, 0xf0($v0)
            ms.WriteU32(c.V0 + 240u, c.A0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.V0 + 240u, c.A0);
            // The words from GP+264 and GP+268 have just been copied to 0x8011457C and 0x80114580
            // (0x80110000 + 0x448C + 0xF0 and + 0xF4). Both stores happen before AudioCmn_Init is
            // called.
            c.RA = 2147985628u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // AudioCmn_Init runs last, after all slots have been stopped, the volume ramp has
            // finished and the two GP words have been copied, so it sees the table already reset
            // to -1.
            AudioCmn_Init__Fv(c, ms);
            // lw $ra, 0x1c($sp)
            c.RA = ms.ReadU32(c.SP + 28u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            // lw $s2, 0x18($sp)
            c.S2 = ms.ReadU32(c.SP + 24u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            // lw $s1, 0x14($sp)
            c.S1 = ms.ReadU32(c.SP + 20u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            // lw $s0, 0x10($sp)
            c.S0 = ms.ReadU32(c.SP + 16u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            { uint __prev = c.SP; c.SP = c.SP + 32u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, __prev); }
            // Every saved register has been restored and SP has been raised by the same 32 bytes
            // it was lowered by, so the caller sees its own S0, S1, S2 and RA.
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(540)]
        public static void AudioCmn_InitReverb__Fv(CpuContext c, IMemory m) { var hook = __HookSlots[540]; if (hook != null) { hook(c, m); } else AudioCmn_InitReverb__Fv_Orig(c, m); }
        /// <summary>
        /// Sets up SNDfxinitbus with A0 = 0, A1 = 127, A2 = 10, A3 = -1 and a fifth argument of -1
        /// at SP+16. It then zeroes the byte at GP+305, calls SNDfxmasterlevel with both arguments
        /// 0 and zeroes the byte at GP+304.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_InitReverb__Fv_Orig(CpuContext c, IMemory m)
        {RecompOne.Runtime.Memory.PSMemory ms = (RecompOne.Runtime.Memory.PSMemory)m;
            // As in the other routines, __prev_sp serves only the Pgxp record of the frame
            // adjustment.
            uint __prev_sp = c.SP;
            c.SP = c.SP - 32u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-32), c.SP, __prev_sp);
            // addiu $a0, $zero, 0
            c.A0 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
            // addiu $a1, $zero, 0x7f
            c.A1 = 127u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            // li $v0, -1
            c.V0 = unchecked((uint)(int)-1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // addiu $a2, $zero, 0xa
            c.A2 = 10u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            // addiu $a3, $v0, 0
            c.A3 = c.V0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 2, c.A3);
            ms.WriteU32(c.SP + 24u, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            // SP+16 is the first stack slot past the 16-byte area for A0..A3, so the -1 stored
            // here is read as the fifth argument. The store must come before the call.
            ms.WriteU32(c.SP + 16u, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.RA = 2147985688u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // RA at SP+24 is saved before this call because the call overwrites c.RA.
            SNDfxinitbus(c, ms);
            // addiu $a0, $zero, 0
            c.A0 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
            // sb $zero, 0x131($gp)
            ms.WriteU8(c.GP + 305u, (byte)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.GP + 305u, 0u);
            // addiu $a1, $a0, 0
            c.A1 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1);
            c.RA = 2147985704u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // A1 is copied from A0, so both arguments are 0. The byte at GP+305 was cleared before
            // this call, and GP+304 is cleared only after it returns.
            SNDfxmasterlevel(c, ms);
            // lw $ra, 0x18($sp)
            c.RA = ms.ReadU32(c.SP + 24u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            // sb $zero, 0x130($gp)
            ms.WriteU8(c.GP + 304u, (byte)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.GP + 304u, 0u);
            { uint __prev = c.SP; c.SP = c.SP + 32u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, __prev); }
            // On return both GP+304 and GP+305 are 0, so a later unpause-and-restart skips
            // AudioCmn_ReverbOff.
            return;
        }
        /// <summary>
        /// Dispatches through hook slot 541. This is the entry that the unpause-and-restart routine
        /// calls, so a hook installed here also changes that path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(541)]
        public static void AudioCmn_ReverbOff__Fv(CpuContext c, IMemory m) { var hook = __HookSlots[541]; if (hook != null) { hook(c, m); } else AudioCmn_ReverbOff__Fv_Orig(c, m); }
        /// <summary>
        /// Uses a 24-byte frame with RA at SP+16. It calls SNDfxmasterlevel with A0 = A1 = 0 and
        /// then clears the bytes at GP+305 and GP+304. Unlike the init routine, it does no bus
        /// setup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_ReverbOff__Fv_Orig(CpuContext c, IMemory m)
        {RecompOne.Runtime.Memory.PSMemory ms = (RecompOne.Runtime.Memory.PSMemory)m;
            uint __prev_sp = c.SP;
            c.SP = c.SP - 24u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-24), c.SP, __prev_sp);
            // addiu $a0, $zero, 0
            c.A0 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
            ms.WriteU32(c.SP + 16u, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // addiu $a1, $a0, 0
            c.A1 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1);
            c.RA = 2147985740u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // Both flag bytes are cleared only after this call returns, so the call sees their
            // previous values.
            SNDfxmasterlevel(c, ms);
            // lw $ra, 0x10($sp)
            c.RA = ms.ReadU32(c.SP + 16u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            // sb $zero, 0x131($gp)
            ms.WriteU8(c.GP + 305u, (byte)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.GP + 305u, 0u);
            // sb $zero, 0x130($gp)
            ms.WriteU8(c.GP + 304u, (byte)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.GP + 304u, 0u);
            { uint __prev = c.SP; c.SP = c.SP + 24u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, __prev); }
            // Both flag bytes are zero on exit, so calling this routine twice gives the same end
            // state.
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(542)]
        public static void AudioMus_RefreshStatus__Fv(CpuContext c, IMemory m) { var hook = __HookSlots[542]; if (hook != null) { hook(c, m); } else AudioMus_RefreshStatus__Fv_Orig(c, m); }
        /// <summary>
        /// Reads the structure pointer at GP+472 and the signed word at offset 0x70 of that
        /// structure. A negative word zeroes offset 0x8C and makes no calls. Otherwise
        /// SNDSTRM_status runs with that word and a pointer to offset 0x8C, and
        /// SNDSTRM_requeststatus follows only if offset 0x8C then holds a positive value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioMus_RefreshStatus__Fv_Orig(CpuContext c, IMemory m)
        {RecompOne.Runtime.Memory.PSMemory ms = (RecompOne.Runtime.Memory.PSMemory)m;
            // lw $a1, 0x1d8($gp)
            c.A1 = ms.ReadU32(c.GP + 472u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.GP + 472u, c.A1);
            // A1 is loaded before the frame is built. The order has no effect, since only SP and
            // RA are touched in between.
            uint __prev_sp = c.SP;
            c.SP = c.SP - 24u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-24), c.SP, __prev_sp);
            ms.WriteU32(c.SP + 16u, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // lw $a0, 0x70($a1)
            c.A0 = ms.ReadU32(c.A1 + 112u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A1 + 112u, c.A0);
            // Signed test: a word of 0 takes this branch, and a value such as 0xFFFFFFFF (-1)
            // takes the else branch, which stores 0 at offset 0x8C.
            if ((int)c.A0 >= 0)
            {
                // addiu $a1, $a1, 0x8c
                { uint __prev = c.A1; c.A1 = c.A1 + 140u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)140, c.A1, __prev); }
                c.RA = 2147985796u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // After this call A1 is reloaded from GP+472, because the call may change A1. The
                // offsets below are taken from that fresh pointer.
                SNDSTRM_status(c, ms);
                // lw $a1, 0x1d8($gp)
                c.A1 = ms.ReadU32(c.GP + 472u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.GP + 472u, c.A1);
                // lw $v0, 0x8c($a1)
                c.V0 = ms.ReadU32(c.A1 + 140u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 140u, c.V0);
                // Signed test on the word at offset 0x8C, which the status call may have updated.
                // Example: 3 leads to the request call, while 0 or a negative value leads straight
                // to the return.
                if ((int)c.V0 > 0)
                {
                    // lw $a0, 0x90($a1)
                    c.A0 = ms.ReadU32(c.A1 + 144u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A1 + 144u, c.A0);
                    // addiu $a1, $a1, 0x98
                    { uint __prev = c.A1; c.A1 = c.A1 + 152u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)152, c.A1, __prev); }
                    c.RA = 2147985832u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // The word at offset 0x90 goes in A0, and a pointer to offset 0x98 goes in A1.
                    SNDSTRM_requeststatus(c, ms);
                }
            }
            else
            {
                // sw $zero, 0x8c($a1)
                ms.WriteU32(c.A1 + 140u, 0u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.A1 + 140u, 0u);
            }
            // lw $ra, 0x10($sp)
            c.RA = ms.ReadU32(c.SP + 16u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            { uint __prev = c.SP; c.SP = c.SP + 24u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, __prev); }
            // Only RA is restored and the 24-byte frame is released. No other saved register is
            // used.
            return;
        }
        /// <summary>
        /// Dispatches through hook slot 543. With no hook installed, it runs
        /// AudioMus_Threshold__Fv_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(543)]
        public static void AudioMus_Threshold__Fv(CpuContext c, IMemory m) { var hook = __HookSlots[543]; if (hook != null) { hook(c, m); } else AudioMus_Threshold__Fv_Orig(c, m); }
    }
}
