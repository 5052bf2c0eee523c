/*
 * Routes two translated MIPS routines through replaceable hook slots, and holds the translated
 * body of one of them, which resets the audio state kept for one index. Each public entry checks
 * its slot in __HookSlots and, when a delegate is installed there, calls that delegate instead of
 * the original body. The _Orig body works directly on the emulated registers in CpuContext and on
 * emulated memory. It takes an index in A0 and a car pointer in A1, and mirrors each register step
 * into PgxpCpu whenever Pgxp.CpuTracking is on. It frees voice channels and may switch a siren
 * off, then passes the index's 56-byte table entry and the car pointer to AudioClc_InitSource.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

#nullable disable
#pragma warning disable 0164 // unreferenced label
#pragma warning disable 0219 // variable assigned but never used
#pragma warning disable 0414 // private field assigned but not used

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Slot 490 ties this entry to its hook. NoInlining stops the JIT from inlining it, so
        /// every call passes through the slot check below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(490)]
        public static void AudioClc_ResetClosest__FiP8Car_tObji(CpuContext c, IMemory m) {
            var hook = __HookSlots[490];
            // A non-null hook fully replaces the original. It receives the same context and memory
            // and the _Orig body is skipped, so a hook that still wants the old behaviour has to
            // call AudioClc_ResetClosest__FiP8Car_tObji_Orig itself.
            if (hook is not null) { hook(c, m); return; }
            AudioClc_ResetClosest__FiP8Car_tObji_Orig(c, m);
        }
        /// <summary>
        /// Takes A0 as the index and A1 as the car pointer and keeps them in S0 and S1 across the
        /// calls. S0, S1 and RA are saved in a 32-byte stack frame at SP+0x10, SP+0x14 and SP+0x18
        /// and restored before return, so callers see S0, S1, RA and SP unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioClc_ResetClosest__FiP8Car_tObji_Orig(CpuContext c, IMemory m) {
            // Throws InvalidCastException if m is not a PSMemory. Next, V1 becomes 0x8001F60C +
            // 56*index, because (index*8 - index)*8 = 56*index; for example, index 2 gives
            // 0x8001F67C. All the freeing and siren work runs only when the first word at that
            // address is nonzero.
            var p = (PSMemory)m;
            // addiu $sp,$sp,-0x20
            c.SP = unchecked(c.SP + (uint)(short)-0x20); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-0x20, c.SP, unchecked(c.SP - (uint)(short)-0x20));
            // sw $s0,0x10($sp)
            p.WriteU32(c.SP + 0x10, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)((int)(c.SP) + (int)(0x10)), c.S0);
            // move $s0,$a0
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // lui $v0,0x8002
            c.V0 = unchecked((uint)((int)0x8002 << 16)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // addiu $v0,$v0,-0x9f4
            var __tmp = c.V0; c.V0 = unchecked(c.V0 + (uint)(short)unchecked((short)-0x9f4)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x9f4), c.V0, __tmp);
            // sll $v1,$s0,3
            c.V1 = unchecked(c.S0 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 3, c.V1, c.S0);
            // subu $v1,$v1,$s0
            var __tmp1 = c.V1; var __tmp2 = c.S0; c.V1 = unchecked(c.V1 - c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, __tmp1, __tmp2);
            // sll $v1,$v1,3
            var __tmp3 = c.V1; c.V1 = unchecked(c.V1 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, __tmp3);
            // addu $v1,$v1,$v0
            var __tmp4 = c.V1; var __tmp5 = c.V0; c.V1 = unchecked(c.V1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __tmp4, __tmp5);
            // sw $ra,0x18($sp)
            p.WriteU32(c.SP + 0x18, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)((int)(c.SP) + (int)(0x18)), c.RA);
            // sw $s1,0x14($sp)
            p.WriteU32(c.SP + 0x14, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)((int)(c.SP) + (int)(0x14)), c.S1);
            // lw $v0,0x0($v1)
            c.V0 = unchecked((uint)(int)p.ReadU32(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // move $s1,$a1
            c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            // beqz $v0
            if (c.V0 != 0) {
                // lui $v0,0x8002
                c.V0 = unchecked((uint)((int)0x8002 << 16)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // bnez $s1
                if (c.S1 == 0) {
                    // addiu $a0,$s0,0x6
                    uint __rs8 = c.S0; c.A0 = unchecked(c.S0 + (uint)(short)0x6); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)0x6, c.A0, __rs8);
                    // jal freeVoiceChannel__Fi
                    c.RA = 0x800766B8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // This path runs only when the entry's first word is nonzero and the car
                    // pointer in A1 is zero. It frees channels index+6, index+10 and index+14,
                    // which are 6, 10 and 14 for index 0. Each RA constant mirrors the return
                    // address the MIPS jal would write.
                    freeVoiceChannel__Fi(c, m);
                    // addiu $a0,$s0,0xa
                    uint __rs17 = c.S0; c.A0 = unchecked(c.S0 + (uint)(short)0xA); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)0xA, c.A0, __rs17);
                    // jal freeVoiceChannel__Fi
                    c.RA = 0x800766C0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    freeVoiceChannel__Fi(c, m);
                    // addiu $a0,$s0,0xe
                    uint __rs20 = c.S0; c.A0 = unchecked(c.S0 + (uint)(short)0xE); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)0xE, c.A0, __rs20);
                    // jal freeVoiceChannel__Fi
                    c.RA = 0x800766C8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Reloading V0 with 0x80020000 after the last call gives this path the same
                    // base that the path skipping the three calls already holds.
                    freeVoiceChannel__Fi(c, m);
                    // lui $v0,0x8002
                    c.V0 = unchecked((uint)((int)0x8002 << 16)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                // addiu $v0,$v0,-0x5ac
                var __tmp6 = c.V0; c.V0 = unchecked(c.V0 + (uint)(short)unchecked((short)-0x5ac)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x5ac), c.V0, __tmp6);
                // sll $v1,$s0,2
                uint __rs27 = c.S0; c.V1 = unchecked(c.S0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 2, c.V1, __rs27);
                // addu $v1,$v1,$v0
                uint __rs28 = c.V1; uint __rt28 = c.V0; c.V1 = unchecked(c.V1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __rs28, __rt28);
                // lw $v0,0x0($v1)
                c.V0 = unchecked((uint)(int)p.ReadU32(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                // beqz $v0
                if (c.V0 != 0) {
                    // move $a0,$s0
                    c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    // jal SirenOff__Fi
                    c.RA = 0x800766F0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The second table holds one word per index at 0x8001FA54 (0x80020000 -
                    // 0x5AC), so index 3 reads 0x8001FA60. A nonzero word there makes SirenOff__Fi
                    // run with the index in A0.
                    SirenOff__Fi(c, m);
                }
                // addiu $a0,$s0,0x20
                uint __rs31 = c.S0; c.A0 = unchecked(c.S0 + (uint)(short)0x20); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)0x20, c.A0, __rs31);
                // jal freeVoiceChannel__Fi
                c.RA = 0x800766F8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Whether or not the siren word was set, channels index+0x20 and index+0x25 are
                // freed, which are 32 and 37 for index 0.
                freeVoiceChannel__Fi(c, m);
                // addiu $a0,$s0,0x25
                uint __rs33 = c.S0; c.A0 = unchecked(c.S0 + (uint)(short)0x25); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)0x25, c.A0, __rs33);
                // jal freeVoiceChannel__Fi
                c.RA = 0x80076700; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                freeVoiceChannel__Fi(c, m);
            }
            // sll $v0,$s0,3
            uint __rs34 = c.S0; c.V0 = unchecked(c.S0 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 3, c.V0, __rs34);
            // subu $v0,$v0,$s0
            var __tmp36 = c.V0; var __tmp37 = c.S0; c.V0 = unchecked(c.V0 - c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, __tmp36, __tmp37);
            // sll $v0,$v0,3
            var __tmp38 = c.V0; c.V0 = unchecked(c.V0 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, __tmp38);
            // lui $a0,0x8002
            c.A0 = unchecked((uint)((int)0x8002 << 16)); if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // addiu $a0,$a0,-0x9f4
            var __tmp39 = c.A0; c.A0 = unchecked(c.A0 + (uint)(short)unchecked((short)-0x9f4)); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-0x9f4), c.A0, __tmp39);
            // addu $a0,$v0,$a0
            var __tmp40 = c.V0; var __tmp41 = c.A0; c.A0 = unchecked(c.V0 + c.A0); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, __tmp40, __tmp41);
            // move $a1,$s1
            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            // jal AudioClc_InitSource__FP16AudioClc_tSourceP8Car_tObj
            c.RA = 0x80076720; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Runs on every path, including when the entry's first word was zero. A0 is recomputed
            // from S0 as the same 0x8001F60C + 56*index entry address rather than reused, and A1
            // passes on the car pointer kept in S1.
            AudioClc_InitSource__FP16AudioClc_tSourceP8Car_tObj(c, m);
            // lw $ra,0x18($sp)
            c.RA = unchecked((uint)(int)p.ReadU32((uint)((int)(c.SP) + (int)(0x18)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)((int)(c.SP) + (int)(0x18)), c.RA);
            // lw $s1,0x14($sp)
            c.S1 = unchecked((uint)(int)p.ReadU32((uint)((int)(c.SP) + (int)(0x14)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)((int)(c.SP) + (int)(0x14)), c.S1);
            // lw $s0,0x10($sp)
            c.S0 = unchecked((uint)(int)p.ReadU32((uint)((int)(c.SP) + (int)(0x10)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)((int)(c.SP) + (int)(0x10)), c.S0);
            // addiu $sp,$sp,0x20
            c.SP = unchecked(c.SP + (uint)(short)0x20); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x20, c.SP, (c.SP - (uint)(short)0x20));
            // jr $ra
            return;
        }
        /// <summary>
        /// Uses the same dispatch with slot 491. An installed hook replaces
        /// AudioClc_GetClosestCars__Fiii_Orig; with no hook, the original runs with the unchanged
        /// context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(491)]
        public static void AudioClc_GetClosestCars__Fiii(CpuContext c, IMemory m) {
            var hook = __HookSlots[491];
            if (hook is not null) { hook(c, m); return; }
            AudioClc_GetClosestCars__Fiii_Orig(c, m);
        }
    }
}
