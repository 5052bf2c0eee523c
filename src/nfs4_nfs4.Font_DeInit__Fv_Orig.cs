/*
 * Releases and resets two words in the GP-relative data area, at GP+4864 and GP+4868, where the
 * all-ones value 0xFFFFFFFF marks them empty. Font_DeInit__Fv_Orig checks the first word, and when
 * it is set it packs both words into one signed 16-bit argument for Texture_MenuReleaseClutId__Fs
 * and then writes -1 to both. Font_ExitFromGame__Fv_Orig writes -1 to both without releasing
 * anything. The public wrappers run the delegate in their __HookSlots entry instead of the _Orig
 * body when one is set, and every register or memory step is mirrored to PgxpCpu while
 * Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

#pragma warning disable CS0109


public static partial class nfs4_nfs4 {
    /// <summary>
    /// Works on the guest stack: it reserves 24 bytes, keeps S0 at SP+16 and RA at SP+20, and
    /// restores both, and then SP, before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Font_DeInit__Fv_Orig(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        unchecked {
            {
                uint TEMP_V0 = memory.ReadU32(c.GP + 4864u);
                c.V0 = TEMP_V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 4864u, TEMP_V0); }
            }
        }
        unchecked {
            {
                uint TEMP_SP = c.SP;
                c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, TEMP_SP); }
            }
        }
        memory.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        unchecked {
            {
                // S0 holds -1 both as the empty marker for the comparison and as the value written
                // back to both words at the end, so it must survive the call, as S0 does under the
                // MIPS calling convention.
                uint TEMP_S0 = 4294967295u;
                c.S0 = TEMP_S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(16, TEMP_S0); }
            }
        }
        // Both branches store RA at SP+20 so that the reload after them reads a saved value, but
        // only the non-empty case makes the release call.
        if (c.V0 == c.S0) {
            memory.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
        } else {
        unchecked {
            memory.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
            {
                // Only the low 10 bits of this halfword survive the later shift by 6 and the cut
                // to 16 bits.
                uint TEMP_A0 = memory.ReadU16(c.GP + 4868u);
                c.A0 = TEMP_A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.GP + 4868u, TEMP_A0); }
            }
            {
                uint TEMP_V0_1 = c.V0;
                // V0 becomes (word >> 4) & 63, which is bits 4 to 9 of the first word; for
                // example, 0x3F0 gives 63.
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, TEMP_V0_1); }
            }
            {
                uint TEMP_V0_2 = c.V0;
                c.V0 = c.V0 & 63u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 63, c.V0, TEMP_V0_2); }
            }
            {
                uint TEMP_A0_1 = c.A0;
                c.A0 = c.A0 << 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 6, c.A0, TEMP_A0_1); }
            }
            unchecked {
                {
                    uint TEMP_A0_2 = c.A0;
                    uint TEMP_V0_3 = c.V0;
                    // A0 becomes (halfword << 6) | V0; for example, halfword 480 with V0 63 gives
                    // 30720 | 63 = 30783 (0x783F).
                    c.A0 = TEMP_A0_2 | TEMP_V0_3;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 2, c.A0, TEMP_A0_2, TEMP_V0_3); }
                }
            }
            {
                uint TEMP_A0_3 = c.A0;
                c.A0 = c.A0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 16, c.A0, TEMP_A0_3); }
            }
            {
                uint TEMP_A0_4 = c.A0;
                // Shifting left by 16 and then arithmetically right by 16 keeps the low 16 bits
                // and sign-extends them, so 0x783F stays 30783 while 0x8000 would become -32768.
                c.A0 = (uint)((int)c.A0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, TEMP_A0_4); }
            }
            {
                // RA gets the guest return address before the call, as a MIPS jal would set it.
                uint TEMP_RA = 2148320752u;
                c.RA = TEMP_RA;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, TEMP_RA); }
            }
            Texture_MenuReleaseClutId__Fs(c, m);
        }
        }
        c.RA = memory.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
        // Both words are reset to -1 on either path, so a second call finds the first word empty
        // and skips the release.
        memory.WriteU32(c.GP + 4864u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.GP + 4864u, c.S0); }
        memory.WriteU32(c.GP + 4868u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.GP + 4868u, c.S0); }
        c.S0 = memory.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        unchecked {
            {
                uint TEMP_SP_1 = c.SP;
                c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, TEMP_SP_1); }
            }
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1432)]
    public static void Font_ExitFromGame__Fv(CpuContext c, IMemory m) {
        // A registered hook replaces the original body entirely, and the original then runs only
        // if the hook calls Font_ExitFromGame__Fv_Orig itself.
        Action<CpuContext, IMemory> hook = __HookSlots[1432];
        if (hook != null) {
            hook(c, m);
        } else {
            Font_ExitFromGame__Fv_Orig(c, m);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Font_ExitFromGame__Fv_Orig(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        unchecked {
            {
                // Unlike Font_DeInit__Fv_Orig, this sets both words to -1 without passing their
                // old values to Texture_MenuReleaseClutId__Fs, and it uses no stack frame.
                uint TEMP_V0 = 4294967295u;
                c.V0 = TEMP_V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, TEMP_V0); }
            }
        }
        memory.WriteU32(c.GP + 4864u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 4864u, c.V0); }
        memory.WriteU32(c.GP + 4868u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 4868u, c.V0); }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1433)]
    public static void Font_LoadFont__FPciic(CpuContext c, IMemory m) {
        // This uses the same dispatch as Font_ExitFromGame__Fv, but on slot 1433, and falls back
        // to Font_LoadFont__FPciic_Orig.
        Action<CpuContext, IMemory> hook = __HookSlots[1433];
        if (hook != null) {
            hook(c, m);
        } else {
            Font_LoadFont__FPciic_Orig(c, m);
        }
    }

}
