/*
 * Handles one input event for the track-info screen, and acts only when the word that A2 points to
 * equals 16. In that case it first switches off, at once, the video wall at offset 0x26C. Then, if
 * the word at 0x80115D9C is zero, it adds a value looked up through a two-level table to the word
 * at 0x80115DA4. For any other input, memory is left untouched apart from the 24-byte frame that
 * holds RA.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
file static class RegisterId { public const int V0 = 2, V1 = 3, A0 = 4, A1 = 5, Sp = 29, Ra = 31; }

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(728)]
    public static void ProcessInput__16tScreenTrackInfo7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m)
    {
        // When slot 728 in the shared hook table is set, its handler overrides the routine.
        Action<CpuContext, IMemory>? h = __HookSlots[728];
        if (h != null) { h(c, m); return; }
        ProcessInput__16tScreenTrackInfo7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ProcessInput__16tScreenTrackInfo7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        { uint __t_sp_adj = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterId.Sp, RegisterId.Sp, (short)(-24), c.SP, __t_sp_adj); }
        // RA is spilled because the call to TurnOffInstant__10tVideoWall overwrites it.
        mem.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterId.Ra, c.SP + 16u, c.RA); // sw $ra, 0x10($sp)
        c.V1 = mem.ReadU32(c.A2); if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterId.V1, c.A2, c.V1); // lw $v1, 0x0($a2)
        c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterId.V0, c.V0); // li $v0, 0x10
        // The comparison is exact, so any other value, including zero, goes straight to the
        // epilogue.
        if (c.V1 == c.V0)
        {
            { uint t_rhs = c.A0; c.A0 = c.A0 + 620u; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterId.A0, RegisterId.A0, unchecked((short)(ushort)620), c.A0, t_rhs); }
            c.RA = 2147756428u; if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterId.Ra, c.RA);
            // A0 now points to the video-wall member rather than to the screen object itself.
            TurnOffInstant__10tVideoWall(c, m);
            // lui $v0, 0x8011
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterId.V0, c.V0);
            // addiu $a1, $v0, 0x5d90
            c.A1 = unchecked(c.V0 + 23952u); if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterId.A1, RegisterId.V0, unchecked((short)(ushort)23952), c.A1, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterId.V0, c.A1 + 12u, c.V0); // lw $v0, 0xc($a1)
            // A nonzero word at +12 skips the update entirely.
            if (c.V0 == 0u)
            {
                c.V1 = mem.ReadU32(c.A1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterId.V1, c.A1 + 4u, c.V1); // lw $v1, 0x4($a1)
                c.A0 = mem.ReadU32(c.A1 + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterId.A0, c.A1 + 24u, c.A0); // lw $a0, 0x18($a1)
                { uint t_rhs = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(RegisterId.V0, RegisterId.V1, 1, c.V0, t_rhs); } // sll $v0, $v1, 0x1
                { uint t_a = c.V0; uint t_b = c.V1; c.V0 = unchecked(t_a + t_b); if (Pgxp.CpuTracking) PgxpCpu.Add(RegisterId.V0, RegisterId.V0, RegisterId.V1, c.V0, t_a, t_b); } // addu $v0, $v0, $v1
                { uint t_rhs = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(RegisterId.V0, RegisterId.V0, 2, c.V0, t_rhs); } // sll $v0, $v0, 0x2
                { uint t_a = c.A0; uint t_b = c.V0; c.V0 = unchecked(t_a + t_b); if (Pgxp.CpuTracking) PgxpCpu.Add(RegisterId.V0, RegisterId.A0, RegisterId.V0, c.V0, t_a, t_b); } // addu $v0, $a0, $v0
                // A byte load has no tracked PGXP value, so the record for V1 is invalidated
                // instead of mirrored.
                c.V1 = mem.ReadU8(c.V0 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(RegisterId.V1); // lbu $v1, 0x2($v0)
                c.V0 = mem.ReadU32(c.A1 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterId.V0, c.A1 + 8u, c.V0); // lw $v0, 0x8($a1)
                { uint t_a = c.V1; uint t_b = c.V0; c.V1 = unchecked(t_a + t_b); if (Pgxp.CpuTracking) PgxpCpu.Add(RegisterId.V1, RegisterId.V1, RegisterId.V0, c.V1, t_a, t_b); } // addu $v1, $v1, $v0
                { uint t_rhs = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(RegisterId.V0, RegisterId.V1, 2, c.V0, t_rhs); } // sll $v0, $v1, 0x2
                { uint t_a = c.V0; uint t_b = c.V1; c.V0 = unchecked(t_a + t_b); if (Pgxp.CpuTracking) PgxpCpu.Add(RegisterId.V0, RegisterId.V0, RegisterId.V1, c.V0, t_a, t_b); } // addu $v0, $v0, $v1
                { uint t_rhs = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(RegisterId.V0, RegisterId.V0, 2, c.V0, t_rhs); } // sll $v0, $v0, 0x2
                { uint t_a = c.V0; uint t_b = c.V1; c.V0 = unchecked(t_a + t_b); if (Pgxp.CpuTracking) PgxpCpu.Add(RegisterId.V0, RegisterId.V0, RegisterId.V1, c.V0, t_a, t_b); } // addu $v0, $v0, $v1
                { uint t_rhs = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(RegisterId.V0, RegisterId.V0, 2, c.V0, t_rhs); } // sll $v0, $v0, 0x2
                { uint t_a = c.V0; uint t_b = c.A0; c.V0 = unchecked(t_a + t_b); if (Pgxp.CpuTracking) PgxpCpu.Add(RegisterId.V0, RegisterId.V0, RegisterId.A0, c.V0, t_a, t_b); } // addu $v0, $v0, $a0
                // The word is read 84 bytes past the scaled entry, at base + 84·(n+1). For a byte
                // of 3 and a +8 word of 1, n = 4 and the read is at base + 420.
                c.V1 = mem.ReadU32(c.V0 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterId.V1, c.V0 + 84u, c.V1); // lw $v1, 0x54($v0)
                c.V0 = mem.ReadU32(c.A1 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterId.V0, c.A1 + 20u, c.V0); // lw $v0, 0x14($a1)
                { uint t_a = c.V0; uint t_b = c.V1; c.V0 = unchecked(t_a + t_b); if (Pgxp.CpuTracking) PgxpCpu.Add(RegisterId.V0, RegisterId.V0, RegisterId.V1, c.V0, t_a, t_b); } // addu $v0, $v0, $v1
                // The 32-bit sum wraps on overflow, because the addition is unchecked.
                mem.WriteU32(c.A1 + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterId.V0, c.A1 + 20u, c.V0); // sw $v0, 0x14($a1)
            }
        }
        c.RA = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterId.Ra, c.SP + 16u, c.RA); // lw $ra, 0x10($sp)
        { uint __t_sp_adj = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterId.Sp, RegisterId.Sp, (short)24, c.SP, __t_sp_adj); }
    }
}
