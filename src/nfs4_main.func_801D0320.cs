/*
 * Brings up the sound and display hardware state, then passes control to an address stored in
 * memory. func_801D0404 zeroes the words from 0x801D6C18 up to 0x801D8588 and builds new SP, FP
 * and GP values from constants and two memory words. It saves RA at 0x801D6C18, makes a dispatch
 * call through func_801D04C0, and then calls func_801D0320. func_801D0320 runs a fixed chain of
 * sound, callback and graphics setup calls, then calls func_801D04D0 with the address 0x801D5774.
 * It then reads the word at that address to decide where to continue. Every public entry first
 * checks its entry in __HookSlots, and register writes are mirrored to PgxpCpu while
 * Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
public static partial class nfs4_main
{
    /// <summary>
    /// Hook entry for slot 0: when the slot holds a delegate, that delegate runs instead and
    /// returns, so nothing in func_801D0320_Orig runs unless the hook calls it itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0)] public static void func_801D0320(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[0];
        if (__hook != null) { __hook(c, m); return; }
        func_801D0320_Orig(c, m);
    }

    /// <summary>
    /// Each label is the address loaded into RA just before a call, so the jump ladder at the end
    /// can re-enter the sequence right after any call. The while(true) only gives those gotos a
    /// loop to land in, and the break leaves it when no label matches.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D0320_Orig(CpuContext c, IMemory m)
    {
        // The cast is unchecked, so the IMemory passed in must be a PSMemory or an
        // InvalidCastException is thrown before any register changes.
        PSMemory ps = (PSMemory)m;
    /* prologue */
    L_801D0320:
        while (true)
        {
            // Reserves a 32-byte frame: RA is stored at SP+28, S0 at SP+24, and SP+16 later
            // carries the fifth argument for SetDefDispEnv_main. Re-entering at L_801D0320 runs
            // this again and lowers SP by another 32, since this method never restores SP.
            uint ____orig_SP = c.SP; c.SP = unchecked(c.SP - 32u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, ____orig_SP);
            ps.WriteU32(unchecked(c.SP + 28u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 28u), c.RA);
            ps.WriteU32(unchecked(c.SP + 24u), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 24u), c.S0);
            // Before every call, RA is loaded with the address of the label that follows that
            // call.
            c.RA = 0x801D0330u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801D03FC(c, m);
        L_801D0330:
            /* s7_0 = SEXT16(0) */
            c.S7 = 0; if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
            // S0 is 0x801D0000 here and becomes 0x801D5760 after the add below; that value is the
            // A0 buffer for both SetDefDispEnv_main and PutDispEnv_main.
            c.S0 = 0x801D0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.RA = 0x801D033Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SpuInit(c, m);
        L_801D033C:
            /* s0_0 = s0_0 + 0x5760 */
            { uint __pre_s0 = c.S0; c.S0 = unchecked(c.S0 + 0x5760u); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x5760u), c.S0, __pre_s0); }
            c.RA = 0x801D0344u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ResetCallback_main(c, m);
        L_801D0344:
            c.RA = 0x801D034Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801D04E0(c, m);
        L_801D034C:
            /* a0_0 = SEXT16(0) */
            c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x801D0354u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The mask is set with A0 = 0 before ResetGraph_main, and set again with A0 = 1 only
            // after PutDispEnv_main.
            SetDispMask_main(c, m);
        L_801D0354:
            /* a0_0 = SEXT16(0) */
            c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x801D035Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ResetGraph_main(c, m);
        L_801D035C:
            c.A0 = 0x801D0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            /* a0_0 = a0_0 + 0x6c08 */
            { uint __pre_a0 = c.A0; c.A0 = unchecked(c.A0 + 0x6c08u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x6c08u), c.A0, __pre_a0); }
            /* a1_0 = SEXT16(0) */
            c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // A1 is zero, so ClearImage_main gets A0 = 0x801D0000 + 0x6C08 = 0x801D6C08 with A1,
            // A2 and A3 all zero.
            c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.A3 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            c.RA = 0x801D0374u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ClearImage_main(c, m);
        L_801D0374:
            /* a0_0 = SEXT16(0) */
            c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x801D037Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawSync_main(c, m);
        L_801D037C:
            /* a0_0 = s0_0 */
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            /* a1_0 = SEXT16(0) */
            c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            /* a3_0 = SEXT16(0x200) */
            c.A3 = 0x200u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            /* v0_1 = SEXT16(0xf0) */
            c.V0 = 0xF0u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // SetDefDispEnv_main takes more arguments than fit in A0 to A3: A0 = 0x801D5760, A1 =
            // A2 = 0, A3 = 0x200 (512), and 0xF0 (240) is stored at SP+16 as the fifth.
            ps.WriteU32(unchecked(c.SP + 16u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP + 16u), c.V0);
            c.RA = 0x801D0398u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetDefDispEnv_main(c, m);
        L_801D0398:
            /* a0_0 = s0_0 */
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x801D03A0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PutDispEnv_main(c, m);
        L_801D03A0:
            /* a0_0 = SEXT16(1) */
            c.A0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x801D03A8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetDispMask_main(c, m);
        L_801D03A8:
            /* a0_0 = SEXT16(0xa) */
            c.A0 = 0xAu; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x801D03B0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // VSync_main is called with A0 = 10 after the display mask is set to 1.
            VSync_main(c, m);
        L_801D03B0:
            c.A0 = 0x801D0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            /* a0_0 = a0_0 + 0x6c10 */
            { uint __pre_a0 = c.A0; c.A0 = unchecked(c.A0 + 0x6c10u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x6c10u), c.A0, __pre_a0); }
            c.A1 = 0x801D0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            /* a1_0 = a1_0 + 0x52f0 */
            { uint __pre_a1 = c.A1; c.A1 = unchecked(c.A1 + 0x52F0u); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x52F0u), c.A1, __pre_a1); }
            c.RA = 0x801D03C4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // LoadImage_main gets A0 = 0x801D6C10 and A1 = 0x801D52F0, and is followed by
            // DrawSync_main with A0 = 0.
            LoadImage_main(c, m);
        L_801D03C4:
            /* a0_0 = SEXT16(0) */
            c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x801D03CCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawSync_main(c, m);
        L_801D03CC:
            c.S0 = 0x801D0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // S0 was just reset to 0x801D0000, so S0 + 0x5774 names the same word, 0x801D5774,
            // both as func_801D04D0's A1 and for the read after it.
            c.RA = 0x801D03D4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801D0508(c, m);
        L_801D03D4:
            c.RA = 0x801D03DCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801D04F0(c, m);
        L_801D03DC:
            c.A0 = 0x801D0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            /* a0_0 = a0_0 + 0x52e0 */
            { uint __pre_a0 = c.A0; c.A0 = unchecked(c.A0 + 0x52E0u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x52E0u), c.A0, __pre_a0); }
            /* a1_0 = s0_0 + 0x5774 */
            c.A1 = unchecked(c.S0 + 0x5774u); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)0x5774u), c.A1, c.S0);
            c.RA = 0x801D03ECu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_801D04D0 receives A0 = 0x801D52E0 and A1 = 0x801D5774. The word at 0x801D5774
            // is read only after this call returns, so whatever the call leaves there decides the
            // next step.
            func_801D04D0(c, m);
        L_801D03EC:
            c.V0 = ps.ReadU32(unchecked(c.S0 + 0x5774u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 0x5774u), c.V0);
            // Binary-search ladder over the eighteen labels in this method. A value equal to one
            // of them jumps back into the sequence at that point, with 0x801D0320 restarting from
            // the frame setup. Any other value falls through to the break.
            uint __targetVar = (c.V0);
            if (__targetVar <= 0x801D037Cu) {
                if (__targetVar <= 0x801D0344u) {
                    if (__targetVar == 0x801D0320u) goto L_801D0320;
                    else if (__targetVar == 0x801D0330u) goto L_801D0330;
                    else if (__targetVar == 0x801D033Cu) goto L_801D033C;
                    else if (__targetVar == 0x801D0344u) goto L_801D0344;
                }
                else if (__targetVar <= 0x801D0354u) {
                    if (__targetVar == 0x801D034Cu) goto L_801D034C;
                    else if (__targetVar == 0x801D0354u) goto L_801D0354;
                }
                else if (__targetVar == 0x801D035Cu) goto L_801D035C;
                else if (__targetVar == 0x801D0374u) goto L_801D0374;
                else if (__targetVar == 0x801D037Cu) goto L_801D037C;
            }
            else if (__targetVar <= 0x801D03B0u) {
                if (__targetVar == 0x801D0398u) goto L_801D0398;
                else if (__targetVar == 0x801D03A0u) goto L_801D03A0;
                else if (__targetVar == 0x801D03A8u) goto L_801D03A8;
                else if (__targetVar == 0x801D03B0u) goto L_801D03B0;
            }
            else if (__targetVar <= 0x801D03CCu) {
                if (__targetVar == 0x801D03C4u) goto L_801D03C4;
                else if (__targetVar == 0x801D03CCu) goto L_801D03CC;
            }
            else if (__targetVar == 0x801D03D4u) goto L_801D03D4;
            else if (__targetVar == 0x801D03DCu) goto L_801D03DC;
            else if (__targetVar == 0x801D03ECu) goto L_801D03EC;
        /* epilogue */
            break;
        }
        // Reached only when V0 matched no label; control goes to that address through
        // Dispatcher.Call with the registers and SP as they stand.
        Dispatcher.Call(c, m, c.V0);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1)] public static void func_801D03FC(CpuContext c, IMemory m)
    {
        // Same hook check as slot 0, using slot 1.
        var __hook = __HookSlots[1];
        if (__hook != null) { __hook(c, m); return; }
        func_801D03FC_Orig(c, m);
    }

    /// <summary>
    /// Returns at once, so func_801D03FC has no effect unless slot 1 holds a hook.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D03FC_Orig(CpuContext c, IMemory m)
    {
    /* epilogue */
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2)] public static void func_801D0404(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[2];
        if (__hook != null) { __hook(c, m); return; }
        func_801D0404_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D0404_Orig(CpuContext c, IMemory m)
    {
        // The caller's SP is replaced below, so after that point RA survives only through the copy
        // saved at 0x801D6C18.
        PSMemory ps = (PSMemory)m;
    /* prologue */
        c.V0 = 0x801D0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        /* v0_1 = v0_1 + 0x6c18 */
        { uint __pre_v0 = c.V0; c.V0 = unchecked(c.V0 + 0x6C18u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x6C18u), c.V0, __pre_v0); }
        // V0 starts at 0x801D6C18 and V1 is 0x801E0000 - 0x7A78 = 0x801D8588, so the loop clears
        // 0x1970 bytes, or 1628 words. Because it is a do-while, it writes at least one word
        // before the first comparison.
        c.V1 = 0x801E0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        /* v1_0 = v1_0 + -0x7a78 */
        { uint __pre_v1 = c.V1; c.V1 = unchecked(c.V1 - 0x7A78u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-0x7a78), c.V1, __pre_v1); }
        do
        {
            // Interrupts.Poll is called once for each word stored.
            Interrupts.Poll(c, m);
            ps.WriteU32(c.V0, 0x00000000u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0x00000000u);
            /* v0_1 = v0_1 + 4 */
            { uint __pre_v0 = c.V0; c.V0 = unchecked(c.V0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, __pre_v0); }
            /* ASM: sltu at,v0,v1 (v0_1, v1_0 -> at_2) */
            { uint ___v0 = c.V0; uint ___v1 = c.V1; c.At = (___v0 < ___v1) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(1, 2, 3, c.At, ___v0, ___v1); }
        } while (c.At != 0);
        /* v0_1 = SEXT16(4) */
        c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // A0 = 0x801D04B0 + 4 = 0x801D04B4. The word read there, with bit 31 forced on by the OR
        // with T0, becomes the new SP, and FP is later copied from it.
        c.A0 = 0x801D0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        /* a0_0 = a0_0 + 0x4b0 */
        { uint __pre_a0 = c.A0; c.A0 = unchecked(c.A0 + 0x4B0u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x4B0u), c.A0, __pre_a0); }
        /* a0_0 = a0_0 + v0_1 */
        { uint ___a0 = c.A0; uint ___v0 = c.V0; c.A0 = unchecked(___a0 + ___v0); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, ___a0, ___v0); }
        /* v0_1 = LW(a0_0 + 0) */
        c.V0 = ps.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        c.T0 = 0x80000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        /* ASM: or sp,v0,t0 (v0_1, t0_0 -> sp_2) */
        { uint ___v0 = c.V0; uint ___t0 = c.T0; c.SP = unchecked(___v0 | ___t0); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(29, 2, 8, c.SP, ___v0, ___t0); }
        // A0 = 0x801D8588, the end of the cleared range; shifting left and then right by 3 clears
        // the top three bits, giving 0x001D8588.
        c.A0 = 0x801E0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        /* a0_0 = a0_0 + -0x7a78 */
        { uint __pre_a0 = c.A0; c.A0 = unchecked(c.A0 - 0x7A78u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-0x7a78), c.A0, __pre_a0); }
        /* ASM: sll a0,a0,3 (a0_0 -> a0_1) */
        { uint ___a0 = c.A0; c.A0 = unchecked(___a0 << (int)(3u & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, ___a0); }
        /* ASM: srl a0,a0,3 (a0_1 -> a0_2) */
        { uint ___a0 = c.A0; c.A0 = unchecked(___a0 >> (int)(3u & 31)); if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 3, c.A0, ___a0); }
        // A1 = (word at 0x801D04B4) - (word at 0x801D6AE0) - 0x001D8588, wrapping on underflow
        // because both subtractions are unchecked. A0 then gets bit 31 back (0x801D8588) and,
        // after the +4 below, is 0x801D858C when func_801D04C0 runs.
        c.V1 = 0x801D0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        /* v1_0 = LW(v1_0 + 0x6ae0) */
        c.V1 = ps.ReadU32(unchecked(c.V1 + 0x6AE0u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 + 0x6AE0u), c.V1);
        /* a1_0 = v0_1 - v1_0 */
        { uint ___v0 = c.V0; uint ___v1 = c.V1; c.A1 = unchecked(___v0 - ___v1); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 3, c.A1, ___v0, ___v1); }
        /* a1_0 = a1_0 - a0_2 */
        { uint ___a1 = c.A1; uint ___a0 = c.A0; c.A1 = unchecked(___a1 - ___a0); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 4, c.A1, ___a1, ___a0); }
        /* ASM: or a0,a0,t0 (a0_2, t0_0 -> a0_3) */
        { uint ___a0 = c.A0; uint ___t0 = c.T0; c.A0 = unchecked(___a0 | ___t0); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 8, c.A0, ___a0, ___t0); }
        // RA goes to 0x801D6C18, the first word the loop cleared, so this store has to come after
        // the loop or it would be zeroed.
        c.At = 0x801D0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        /* SW(RA, at + 0x6c18) */
        ps.WriteU32(unchecked(c.At + 0x6C18u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.At + 0x6C18u), c.RA);
        // GP = 0x801D0000 + 0x6C08 = 0x801D6C08, the same address func_801D0320 passes to
        // ClearImage_main.
        c.GP = 0x801D0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(28, c.GP);
        /* gp = gp + 0x6c08 */
        { uint __pre_gp = c.GP; c.GP = unchecked(c.GP + 0x6C08u); if (Pgxp.CpuTracking) PgxpCpu.Addi(28, 28, unchecked((short)0x6C08u), c.GP, __pre_gp); }
        c.FP = c.SP; if (Pgxp.CpuTracking) PgxpCpu.Move(30, 29, c.FP);
        /* a0_0 = a0_0 + 4 */
        { uint __pre_a0 = c.A0; c.A0 = unchecked(c.A0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, __pre_a0); }
        c.RA = 0x801D0498u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801D04C0(c, m);
    /* epilogue */
        c.RA = 0x801D0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(31, c.RA);
        /* RA = LW(ra + 0x6c18) */
        c.RA = ps.ReadU32(unchecked(c.RA + 0x6C18u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.RA + 0x6C18u), c.RA);
        // func_801D0320 runs on the SP, FP and GP set above, with RA = 0x801D04AC.
        c.RA = 0x801D04ACu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801D0320(c, m);
        // If func_801D0320 returns, Bios.Break is called, then func_801D04C0 is called again with
        // whatever registers remain.
        Bios.Break(c, m);
        func_801D04C0(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(3)] public static void func_801D04C0(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[3];
        if (__hook != null) { __hook(c, m); return; }
        func_801D04C0_Orig(c, m);
    }

    /// <summary>
    /// Sets T2 = 0xA0 and T1 = 0x39, then transfers to address 0xA0 through Dispatcher.Call. The A0
    /// and A1 set by func_801D0404 are not touched here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D04C0_Orig(CpuContext c, IMemory m)
    {
        /* t2_0 = SEXT16(0xa0) */
        c.T2 = 0xA0; if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        /* t1_0 = SEXT16(0x39) */
        c.T1 = 0x39; if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(4)] public static void func_801D04D0(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[4];
        if (__hook != null) { __hook(c, m); return; }
        func_801D04D0_Orig(c, m);
    }

    /// <summary>
    /// Works like func_801D04C0_Orig but with T1 = 0x42; the A0 = 0x801D52E0 and A1 = 0x801D5774
    /// set by func_801D0320 are passed on unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D04D0_Orig(CpuContext c, IMemory m)
    {
        /* t2_0 = SEXT16(0xa0) */
        c.T2 = 0xA0; if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        /* t1_0 = SEXT16(0x42) */
        c.T1 = 0x42; if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }
}
}
