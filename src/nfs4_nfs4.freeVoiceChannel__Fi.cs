/*
 * Frees one voice channel in a table of eight-byte entries. If the word at GP+0xfc is nonzero and
 * the index in A0 is not -1, it reads the entry's first word. When that word is not -1, it passes
 * it to SNDautovol with A1=5 and A2=-1, sets both entry words to -1 and decrements the counter at
 * GP+0x128. The public entry point first checks hook slot 518, so an installed handler can replace
 * the body. The body keeps RA, S1 and S0 in a 0x20-byte stack frame, restoring them on every path,
 * and mirrors each step to PGXP when tracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(518)]
        public static void freeVoiceChannel__Fi(CpuContext c, IMemory m) { 
            // The slot array is read once into a local; a non-null handler fully replaces the
            // body, which then does not run.
            Action<CpuContext, IMemory>[] s = __HookSlots; Action<CpuContext, IMemory> b = s[518]; 
            if (b != null) { b(c, m); return; } 
            freeVoiceChannel__Fi_Orig(c, m); 
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void freeVoiceChannel__Fi_Orig(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory makes it throw.
            var memory = (PSMemory)m;
            // lw $v0, 0xfc($gp)
            c.V0 = memory.ReadU32(c.GP + 0xfc);
            if (Pgxp.Pgxp.CpuTracking) { Lw(2, c.GP + 0xfcu, c.V0); }
            // addiu $sp, $sp, -0x20
            uint _vt1 = c.SP;
            c.SP = c.SP - 0x20;
            if (Pgxp.Pgxp.CpuTracking) { Addi(29, 29, -0x20, c.SP, _vt1); }
            // sw $ra, 0x18($sp)
            memory.WriteU32(c.SP + 0x18, c.RA);
            if (Pgxp.Pgxp.CpuTracking) { Sw(31, c.SP + 0x18u, c.RA); }
            // sw $s1, 0x14($sp)
            memory.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.Pgxp.CpuTracking) { Sw(17, c.SP + 0x14u, c.S1); }
            // beq $v0, $zero (to epilogue)
            // sw $s0, 0x10($sp)
            memory.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.Pgxp.CpuTracking) { Sw(16, c.SP + 0x10u, c.S0); }
            // The S0 save above runs before this test because it sits in the branch delay slot; a
            // zero word at GP+0xfc skips straight to the register restore.
            if (c.V0 != 0)
            {
                // addiu $s1, $zero, -1
                c.S1 = unchecked((uint)((0x0u + unchecked((uint)(short)(-1)))));
                if (Pgxp.Pgxp.CpuTracking) { Const(17, c.S1); }
                // beq $a0, $s1 (to epilogue)
                // lui $v0, 0x8011
                c.V0 = unchecked(((uint)(0x8011) << 16));
                if (Pgxp.Pgxp.CpuTracking) { Lui(2, c.V0); }
                // S1 now holds 0xFFFFFFFF (-1), used both as the empty-channel sentinel and as the
                // fill value. The lui above is a delay-slot step that runs even when A0 is -1.
                if (c.A0 != c.S1)
                {
                    // addiu $v0, $v0, -0x440
                    uint _va1 = c.V0; c.V0 = unchecked(c.V0 + (uint)(short)(-0x440));
                    // The base works out to 0x80110000 - 0x440 = 0x8010FBC0. After the shift by 3,
                    // index 2 gives the entry address 0x8010FBC0 + 0x10 = 0x8010FBD0.
                    if (Pgxp.Pgxp.CpuTracking) { Addi(2, 2, -0x440, c.V0, _va1); }
                    // sll $v1, $a0, 3
                    uint _vb1 = c.A0; c.V1 = (uint)(c.A0 << (int)((0x3u & 0x1F)));
                    if (Pgxp.Pgxp.CpuTracking) { Sll(3, 4, (int)(0x3u), c.V1, _vb1); }
                    // addu $s0, $v1, $v0
                    uint _v1 = c.V1; uint _v0 = c.V0; c.S0 = unchecked(_v1 + _v0);
                    if (Pgxp.Pgxp.CpuTracking) { Add(16, 3, 2, c.S0, _v1, _v0); }
                    // lw $a0, 0x0($s0)
                    c.A0 = memory.ReadU32(c.S0 + 0x0);
                    if (Pgxp.Pgxp.CpuTracking) { Lw(4, c.S0 + 0x0u, c.A0); }
                    // beq $a0, $s1 (to epilogue)
                    // addiu $a1, $zero, 0x5
                    c.A1 = unchecked((uint)((0x0u + unchecked((uint)(short)(0x5)))));
                    if (Pgxp.Pgxp.CpuTracking) { Const(5, c.A1); }
                    // The entry's first word, now in A0, becomes SNDautovol's first argument. A1=5
                    // is loaded in the delay slot even when the entry is already -1; in that case
                    // nothing is cleared or counted.
                    if (c.A0 != c.S1)
                    {
                        // addu $a2, $zero, $s1
                        c.A2 = c.S1;
                        if (Pgxp.Pgxp.CpuTracking) { Move(6, 17, c.A2); }
                        // jal SNDautovol
                        c.RA = 0x80078AD0u;
                        if (Pgxp.Pgxp.CpuTracking) { Const(31, c.RA); }
                        // S0 and S1 are reused after this call for the entry address and the -1
                        // fill value, so the code relies on them surviving it.
                        SNDautovol(c, m);
                        // lw $v0, 0x128($gp)
                        c.V0 = memory.ReadU32(c.GP + 0x128);
                        if (Pgxp.Pgxp.CpuTracking) { Lw(2, c.GP + 0x128u, c.V0); }
                        // sw $s1, 0x0($s0)
                        memory.WriteU32(c.S0 + 0x0, c.S1);
                        if (Pgxp.Pgxp.CpuTracking) { Sw(17, c.S0 + 0x0u, c.S1); }
                        // sw $s1, 0x4($s0)
                        memory.WriteU32(c.S0 + 0x4, c.S1);
                        if (Pgxp.Pgxp.CpuTracking) { Sw(17, c.S0 + 0x4u, c.S1); }
                        // addu $v0, $v0, $s1
                        uint _left1 = c.V0; uint _right1 = c.S1; c.V0 = unchecked(_left1 + _right1);
                        // Adding S1 (-1) decrements the counter, for example 3 becomes 2. A zero
                        // counter wraps to 0xFFFFFFFF because the add is unchecked.
                        if (Pgxp.Pgxp.CpuTracking) { Add(2, 2, 17, c.V0, _left1, _right1); }
                        // sw $v0, 0x128($gp)
                        memory.WriteU32(c.GP + 0x128, c.V0);
                        if (Pgxp.Pgxp.CpuTracking) { Sw(2, c.GP + 0x128u, c.V0); }
                    }
                }
            }
            // lw $ra, 0x18($sp)
            c.RA = memory.ReadU32(c.SP + 0x18);
            // All three exit paths converge here to reload the saved registers before the frame is
            // released.
            if (Pgxp.Pgxp.CpuTracking) { Lw(31, c.SP + 0x18u, c.RA); }
            // lw $s1, 0x14($sp)
            c.S1 = memory.ReadU32(c.SP + 0x14);
            if (Pgxp.Pgxp.CpuTracking) { Lw(17, c.SP + 0x14u, c.S1); }
            // lw $s0, 0x10($sp)
            c.S0 = memory.ReadU32(c.SP + 0x10);
            if (Pgxp.Pgxp.CpuTracking) { Lw(16, c.SP + 0x10u, c.S0); }
            // addiu $sp, $sp, 0x20
            uint _vt2 = c.SP;
            c.SP = c.SP + 0x20;
            if (Pgxp.Pgxp.CpuTracking) { Addi(29, 29, 0x20, c.SP, _vt2); }
            // jr $ra
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(519)]
        public static void func_80078AF8(CpuContext c, IMemory m) { 
            // This uses the same dispatch as slot 518: a handler in slot 519 replaces
            // func_80078AF8_Orig, otherwise that routine runs.
            Action<CpuContext, IMemory>[] s = __HookSlots; Action<CpuContext, IMemory> b = s[519]; 
            if (b != null) { b(c, m); return; } 
            func_80078AF8_Orig(c, m); 
        }
    }
}
