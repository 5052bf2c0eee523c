/*
 * Three audio routines share a 71-entry table of 8-byte records and a pair of words at GP+264 and
 * GP+268. AudioCmn_Pause__Fv sends volume 0 through SNDvol for every table entry whose first word
 * is not -1 and sets the music volume to 0. It then stops all sound and copies the words at
 * offsets 240 and 244 of a fixed block into GP+264 and GP+268. func_8007A6A0 and
 * AudioCmn_UnPauseAndQuit__Fv both write those saved words back into the block, so they depend on
 * a pause having filled them first. Each public method is a hook dispatcher in front of an _Orig
 * body that follows the MIPS calling convention on CpuContext and PSMemory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class nfs4_nfs4
{
    /// <summary>
    /// If hook slot 536 holds a delegate, that delegate runs instead of the body and
    /// AudioCmn_Pause__Fv_Orig is skipped entirely. Otherwise the call falls through to the _Orig
    /// body with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(536)]
    public static void AudioCmn_Pause__Fv(CpuContext c, IMemory m)
    {
        var h = __HookSlots[536];
        if (h is not null) { h(c, m); return; }
        AudioCmn_Pause__Fv_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioCmn_Pause__Fv_Orig(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
        // The pre-decrement SP is kept only so the tracker can record the frame adjustment. The
        // 32-byte frame holds RA at +28 and S2, S1 and S0 at +24, +20 and +16, and all four are
        // reloaded before return.
        uint sp188 = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, sp188);
        // A0 and A1 are both zeroed as the arguments to CopSpeak_SilenceCop__FP8Car_tObji.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        ms.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        ms.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        ms.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        ms.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // Before each call RA is loaded with the call-site constant, as a jal would do. Every
        // register write is paired with a PgxpCpu record when Pgxp.CpuTracking is on, so the
        // shadow state stays in step with the registers.
        c.RA = 2147984904u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CopSpeak_SilenceCop__FP8Car_tObji(c, m);
        // The loop state lives in callee-saved S registers so it survives the calls. S1 counts
        // entries, S2 holds the -1 that marks an empty slot, and S0 walks the table from V0-1088
        // in 8-byte steps.
        c.S1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.S2 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint a3v0200 = c.V0;
        c.S0 = c.V0 - 1088u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)-1088), c.S0, a3v0200);
        do
        {
            // Interrupts are polled once per iteration, before the entry is read.
            Interrupts.Poll(c, m);
            c.A0 = ms.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
            // Only the first word of each record is checked. Entries holding -1 are skipped, and
            // every other entry gets SNDvol with that word in A0 and 0 in A1.
            if (c.A0 != c.S2)
            {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.RA = 2147984944u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SNDvol(c, m);
            }
            uint s1used = c.S1;
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, s1used);
            uint s1slt = c.S1;
            // The signed test exits once S1 reaches 71, so indices 0 through 70 are visited. S0 is
            // advanced only when another iteration follows.
            c.V0 = ((int)c.S1 < 71) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)71), c.V0, s1slt);
            if (c.V0 == 0)
                break;
            uint s0step = c.S0;
            c.S0 = c.S0 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)8), c.S0, s0step);
        } while (true);
        uint s0final = c.S0;
        c.S0 = c.S0 + 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)8), c.S0, s0final);
        // AudioMus_Volume__Fi receives 0 here.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2147984968u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioMus_Volume__Fi(c, m);
        // The byte at GP+304 decides whether AudioCmn_ReverbOff__Fv runs. The tracker marks V0
        // invalid after this byte load rather than recording the value.
        c.V0 = ms.ReadU8(c.GP + 304u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0u)
        {
            c.RA = 2147984992u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AudioCmn_ReverbOff__Fv(c, m);
        }
        c.RA = 2147985000u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioEng_Pause__Fv(c, m);
        c.RA = 2147985008u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SNDstopall(c, m);
        // The block at this base plus 17572 has its words at +244 and +240 copied into GP+268 and
        // GP+264 after all sound is stopped. func_8007A6A0 and AudioCmn_UnPauseAndQuit__Fv later
        // write these words back.
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint rv0lui = c.V0;
        c.V0 = c.V0 + 17572u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)17572), c.V0, rv0lui);
        c.V1 = ms.ReadU32(c.V0 + 244u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 244u, c.V1);
        c.V0 = ms.ReadU32(c.V0 + 240u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 240u, c.V0);
        c.RA = ms.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = ms.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = ms.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ms.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        // These GP stores come after the saved registers are reloaded. That order has no effect on
        // the result, because only V0 and V1 carry the copied values.
        ms.WriteU32(c.GP + 268u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 268u, c.V1);
        ms.WriteU32(c.GP + 264u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 264u, c.V0);
        uint sp188f = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, sp188f);
    }

    /// <summary>
    /// Hook slot 537 dispatches the same way as slot 536: a registered delegate replaces the body.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(537)]
    public static void func_8007A6A0(CpuContext c, IMemory m)
    {
        var h = __HookSlots[537];
        if (h is not null) { h(c, m); return; }
        func_8007A6A0_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007A6A0_Orig(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
        uint sp156 = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, sp156);
        // This frame is 24 bytes and saves only RA, at +16. SNDmastervol is called with 127 first.
        ms.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        c.A0 = 127u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147985072u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SNDmastervol(c, m);
        // The saved word x from GP+264 is mapped to a music volume in two linear pieces. Below 85
        // (signed) the result is (3x*32)>>7, which is 0.75x; at 85 and above it is
        // ((6x-252)*32)>>7, which is 1.5x-63.
        c.V1 = ms.ReadU32(c.GP + 264u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 264u, c.V1);
        uint v1slt = c.V1;
        c.V0 = ((int)c.V1 < 85) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)85), c.V0, v1slt);
        if (c.V0 != 0)
        {
            // In this branch V0 is 2x and V1 stays x, so the sum is 3x. For x=80: 3*80=240, times
            // 32 is 7680, and >>7 gives 60.
            uint v1shl = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, v1shl);
        }
        else
        {
            // Here V1 becomes 2x-84 and V0 is recomputed as 4x-168, so the sum is 6x-252; the V0
            // from the first shift is overwritten. For x=127: 762-252=510, times 32 is 16320, and
            // >>7 gives 127. For x=85 the result is 64.
            uint v1shl2 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, v1shl2);
            uint v1shl3 = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, v1shl3);
            uint v1sub = c.V1;
            c.V1 = c.V1 - 84u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-84), c.V1, v1sub);
            uint v1shl4 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, v1shl4);
        }
        uint v0add = c.V0;
        uint v1add = c.V1;
        c.V0 = v0add + v1add;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0add, v1add);
        uint v0shl = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, v0shl);
        uint v0sra = c.V0;
        // The shift right is arithmetic, so a negative sum would stay negative.
        c.A0 = (uint)(((int)c.V0) >> 7);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 7, c.A0, v0sra);
        c.RA = 2147985120u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioMus_Volume__Fi(c, m);
        c.RA = 2147985128u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // After func_8007CED4 returns, the words saved at GP+268 and GP+264 are stored back at
        // +244 and +240 of the block at base plus 17572.
        func_8007CED4(c, m);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = ms.ReadU32(c.GP + 268u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 268u, c.V1);
        c.A0 = ms.ReadU32(c.GP + 264u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 264u, c.A0);
        uint v0add2 = c.V0;
        c.V0 = c.V0 + 17572u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)17572), c.V0, v0add2);
        ms.WriteU32(c.V0 + 244u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 244u, c.V1);
        ms.WriteU32(c.V0 + 240u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 240u, c.A0);
        c.RA = ms.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint sp156f = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, sp156f);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(538)]
    public static void AudioCmn_UnPauseAndQuit__Fv(CpuContext c, IMemory m)
    {
        // Hook slot 538 dispatches the same way: a registered delegate replaces the body.
        var h = __HookSlots[538];
        if (h is not null) { h(c, m); return; }
        AudioCmn_UnPauseAndQuit__Fv_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioCmn_UnPauseAndQuit__Fv_Orig(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
        uint sp172 = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, sp172);
        ms.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        ms.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        ms.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        ms.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // This loop waits until SNDover returns nonzero for the word at GP+400, calling systemtask
        // with 0 between checks. There is no iteration limit.
        do
        {
            Interrupts.Poll(c, m);
            c.A0 = ms.ReadU32(c.GP + 400u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 400u, c.A0);
            c.RA = 2147985200u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SNDover(c, m);
            if (c.V0 != 0)
                break;
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147985216u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            systemtask(c, m);
        } while (true);
        // S1 is zeroed before the calls and depends on them preserving it as a callee-saved
        // register.
        c.S1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.RA = 2147985232u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CopSpeak_Stop__Fv(c, m);
        // Master volume is set to 0 and AudioMus_StopSong__Fi is called with 0 before the table
        // walk.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2147985240u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SNDmastervol(c, m);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2147985248u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioMus_StopSong__Fi(c, m);
        c.S2 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint a3v0212 = c.V0;
        c.S0 = c.V0 - 1088u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)-1088), c.S0, a3v0212);
        // This is the same 71-entry walk as the pause path. Here each live entry is passed to
        // SNDstop and both of its words are then set to -1, so a later walk sees every slot as
        // empty.
        do
        {
            Interrupts.Poll(c, m);
            c.A0 = ms.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
            if (c.A0 != c.S2)
            {
                c.RA = 2147985284u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SNDstop(c, m);
                ms.WriteU32(c.S0, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0, c.S2);
                ms.WriteU32(c.S0 + 4u, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0 + 4u, c.S2);
            }
            uint s1used = c.S1;
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, s1used);
            uint s1slt = c.S1;
            c.V0 = ((int)c.S1 < 71) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)71), c.V0, s1slt);
            if (c.V0 == 0)
                break;
            uint s0step = c.S0;
            c.S0 = c.S0 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)8), c.S0, s0step);
        } while (true);
        uint s0final = c.S0;
        c.S0 = c.S0 + 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)8), c.S0, s0final);
        // The GP+304 byte is read into A1 before the stores. Both branches write the saved words
        // back the same way, and AudioCmn_ReverbOff__Fv runs only when the byte is nonzero.
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = ms.ReadU32(c.GP + 268u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 268u, c.V1);
        c.A0 = ms.ReadU32(c.GP + 264u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 264u, c.A0);
        c.A1 = ms.ReadU8(c.GP + 304u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        uint rv0lui = c.V0;
        c.V0 = c.V0 + 17572u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)17572), c.V0, rv0lui);
        ms.WriteU32(c.V0 + 244u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 244u, c.V1);
        if (c.A1 == 0)
        {
            ms.WriteU32(c.V0 + 240u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 240u, c.A0);
        }
        else
        {
            ms.WriteU32(c.V0 + 240u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 240u, c.A0);
            c.RA = 2147985348u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AudioCmn_ReverbOff__Fv(c, m);
        }
        // Master volume ramps from 0 up to 127 in 128 calls, one per iteration. It ends at the
        // same 127 that func_8007A6A0 sets.
        c.S0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        do
        {
            Interrupts.Poll(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147985360u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SNDmastervol(c, m);
            uint s0used = c.S0;
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, s0used);
            uint s0slt = c.S0;
            c.V0 = ((int)c.S0 < 128) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)128), c.V0, s0slt);
        } while (c.V0 != 0);
        // The registers saved at entry are reloaded and the 32-byte frame is released.
        c.RA = ms.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = ms.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = ms.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ms.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint sp172f = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, sp172f);
    }
}
