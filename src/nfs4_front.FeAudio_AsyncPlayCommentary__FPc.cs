using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// Hook dispatch. When slot 24 holds a delegate, that delegate runs in place of the routine
        /// and the _Orig body is skipped entirely. A mod that still wants the stock behaviour must
        /// call FeAudio_AsyncPlayCommentary__FPc_Orig itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(24)]
        public static void FeAudio_AsyncPlayCommentary__FPc(CpuContext c, IMemory m) {
            var __h = __HookSlots[24];
            if (__h != null) { __h(c, m); return; } FeAudio_AsyncPlayCommentary__FPc_Orig(c, m);
        }

        /// <summary>
        /// Starts a commentary clip whose name pointer arrives in A0. The playback level written to
        /// 0x80051A20 is floor(setting * 110 / 128) of the word at 0x8013D950, capped at 90.
        /// Setting 64 gives 55 and 100 gives 85. Setting 127 gives 109, which is stored as 90. The
        /// multiply is done as ((v*8-v)*8-v)*2 with an arithmetic shift, so a negative setting
        /// stays negative and passes the signed cap unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FeAudio_AsyncPlayCommentary__FPc_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
            PSMemory p = (PSMemory)m;
            // 0x80015CF4: addiu $sp, $sp, -0x20
            { uint __t0=c.SP; c.SP = unchecked((uint)(c.SP + -32)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, __t0); } }
            // 0x80015CF8: sw $s1, 0x14($sp)
            p.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (c.SP + 20), c.S1); }
            // 0x80015CFC: addu $s1, $a0, $zero
            c.S1 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            // 0x80015D00: lui $v0, 0x8014
            c.V0 = 2148794368; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // 0x80015D04: lw $v1, -0x26b0($v0)
            c.V1 = p.ReadU32((c.V0 - 9904)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V0 - 9904), c.V1); }
            // 0x80015D08: lui $a0, 0x8005
            c.A0 = 2147811328; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // 0x80015D0C: sw $ra, 0x18($sp)
            p.WriteU32(c.SP + 24, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 24), c.RA); }
            // 0x80015D10: sw $s0, 0x10($sp)
            p.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.SP + 16), c.S0); }
            // 0x80015D14: sll $v0, $v1, 3
            { uint __t0=c.V1; c.V0 = unchecked(c.V1 << 3); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, __t0); } }
            // 0x80015D18: subu $v0, $v0, $v1
            { uint __t0=c.V0; uint __t1=c.V1; c.V0 = unchecked(__t0 - __t1); if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __t0, __t1); } }
            // 0x80015D1C: sll $v0, $v0, 3
            { uint __t0=c.V0; c.V0 = unchecked(c.V0 << 3); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, __t0); } }
            // 0x80015D20: subu $v0, $v0, $v1
            { uint __t0=c.V0; uint __t1=c.V1; c.V0 = unchecked(__t0 - __t1); if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __t0, __t1); } }
            // 0x80015D24: sll $v0, $v0, 1
            { uint __t0=c.V0; c.V0 = unchecked(c.V0 << 1); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, __t0); } }
            // 0x80015D28: sra $v0, $v0, 7
            { uint __t0=c.V0; c.V0 = unchecked((uint)((int)c.V0 >> 7)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 7, c.V0, __t0); } }
            // 0x80015D2C: sw $v0, 0x1a20($a0)
            p.WriteU32((c.A0 + 6688), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.A0 + 6688), c.V0); }
            // 0x80015D30: slti $v0, $v0, 0x5b
            { uint __t0=c.V0; c.V0 = unchecked(((int)c.V0 < 91) ? 1u : 0u); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)91, c.V0, __t0); } }
            // 0x80015D34: bne $v0, $zero, L_80015D44
            if (c.V0 != 0) {
                // 0x80015D38: lui $s0, 0x8005
                c.S0 = 2147811328; if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            } else {
                // 0x80015D38: lui $s0, 0x8005
                c.S0 = 2147811328; if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                // 0x80015D3C: addiu $v0, $zero, 0x5a
                c.V0 = unchecked((uint)(0 + 90)); if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // 0x80015D40: sw $v0, 0x1a20($a0)
                p.WriteU32((c.A0 + 6688), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.A0 + 6688), c.V0); }
            }
            // 0x80015D44: addiu $s0, $s0, 0x19d0
            { uint __t0=c.S0; c.S0 = unchecked(c.S0 + 6608); if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 6608, c.S0, __t0); } }
            // 0x80015D48: addu $a0, $s0, $zero
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // 0x80015D4C: addu $a1, $s1, $zero
            c.A1 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            // 0x80015D54: addiu $a2, $zero, 4
            c.A2 = unchecked((uint)(0 + 4)); if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            // 0x80015D50: jal func_800F6A60
            c.RA = 2147573080; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Called with the block at 0x800519D0, the caller's name pointer and 4. A2 is loaded
            // before the call because that load sits in the jal delay slot. The block's fields at
            // +8 through +32 are cleared only after this call returns, so their reset happens
            // after it, not before it.
            nfs4_nfs4.func_800F6A60(c, m);
            // 0x80015D58: addu $a0, $s0, $zero
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // 0x80015D5C: lui $v1, 0x8005
            c.V1 = 2147811328; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // 0x80015D60: sw $zero, 8($s0)
            p.WriteU32(c.S0 + 8, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.S0 + 8), 0); }
            // 0x80015D64: sw $zero, 0xc($s0)
            p.WriteU32(c.S0 + 12, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.S0 + 12), 0); }
            // 0x80015D68: lbu $a1, 0($s1)
            c.A1 = p.ReadU8(c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
            // 0x80015D6C: addiu $v0, $zero, -1
            c.V0 = unchecked((uint)(0 + -1)); if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // 0x80015D70: sb $zero, 0x10($a0)
            p.WriteU8(c.A0 + 16, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 16), 0); }
            // 0x80015D74: sb $zero, 0x11($a0)
            p.WriteU8(c.A0 + 17, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 17), 0); }
            // 0x80015D78: sb $zero, 0x12($a0)
            p.WriteU8(c.A0 + 18, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 18), 0); }
            // 0x80015D7C: sw $zero, 0x14($a0)
            p.WriteU32(c.A0 + 20, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.A0 + 20), 0); }
            // 0x80015D80: sw $zero, 0x18($a0)
            p.WriteU32(c.A0 + 24, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.A0 + 24), 0); }
            // 0x80015D84: sw $zero, 0x1c($a0)
            p.WriteU32(c.A0 + 28, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.A0 + 28), 0); }
            // 0x80015D88: sw $zero, 0x20($a0)
            p.WriteU32(c.A0 + 32, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.A0 + 32), 0); }
            // 0x80015D8C: sb $v0, 0x19b4($v1)
            p.WriteU8(c.V1 + 6580, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.V1 + 6580), c.V0); }
            // 0x80015D90: xori $a1, $a1, 0x63
            { uint __t0=c.A1; c.A1 = unchecked(c.A1 ^ 99); if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, (ushort)99, c.A1, __t0); } }
            // 0x80015D94: sltu $a1, $zero, $a1
            { uint __t0=0; uint __t1=c.A1; c.A1 = (__t0 < __t1) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltu(5, 0, 5, c.A1, __t0, __t1); } }
            // 0x80015D9C: sw $a1, 4($a0)
            p.WriteU32(c.A0 + 4, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, (c.A0 + 4), c.A1); }
            // 0x80015D98: jal FEAudio_StartLoadPatch__FP10SPEECHINFO
            c.RA = 2147573152; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // By this point the block's +4 word is 0 when the name's first byte equals 0x63 and 1
            // for any other byte. The byte at 0x800519B4 holds 0xFF. The +4 store has to run
            // before this call because it occupies the jal delay slot.
            FEAudio_StartLoadPatch__FP10SPEECHINFO(c, m);
            // 0x80015DA0: beq $v0, $zero, L_80015DC8
            if (c.V0 == 0) {
                // 0x80015DA4: lui $v0, 0x8014
                c.V0 = 2148794368; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            } else {
                // 0x80015DA4: lui $v0, 0x8014
                c.V0 = 2148794368; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // 0x80015DA8: lw $v0, -0x26bc($v0)
                c.V0 = p.ReadU32((c.V0 - 9916)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 - 9916), c.V0); }
                // 0x80015DAC: sll $a0, $v0, 3
                { uint __t0=c.V0; c.A0 = unchecked(c.V0 << 3); if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 3, c.A0, __t0); } }
                // 0x80015DB0: addu $a0, $a0, $v0
                { uint __t0=c.A0; uint __t1=c.V0; c.A0 = unchecked(__t0 + __t1); if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, __t0, __t1); } }
                // 0x80015DB4: sll $a0, $a0, 2
                { uint __t0=c.A0; c.A0 = unchecked(c.A0 << 2); if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, __t0); } }
                // 0x80015DB8: subu $a0, $a0, $v0
                { uint __t0=c.A0; uint __t1=c.V0; c.A0 = unchecked(__t0 - __t1); if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, __t0, __t1); } }
                // 0x80015DBC: sra $a0, $a0, 7
                { uint __t0=c.A0; c.A0 = unchecked((uint)((int)c.A0 >> 7)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 7, c.A0, __t0); } }
                // 0x80015DC0: jal AudioMus_Volume__Fi
                c.RA = 2147573192; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Music is turned down only when the load call returned nonzero. The volume is
                // floor(setting * 35 / 128) of the word at 0x8013D944, computed as (v*8+v)*4-v and
                // then shifted right by 7. Setting 128 gives 35 and 100 gives 27.
                nfs4_nfs4.AudioMus_Volume__Fi(c, m);
            }
            // 0x80015DC8: lw $ra, 0x18($sp)
            c.RA = p.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (c.SP + 24), c.RA); }
            // 0x80015DCC: lw $s1, 0x14($sp)
            c.S1 = p.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (c.SP + 20), c.S1); }
            // 0x80015DD0: lw $s0, 0x10($sp)
            c.S0 = p.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.SP + 16), c.S0); }
            // 0x80015DD4: addiu $v0, $zero, 1
            c.V0 = unchecked((uint)(0 + 1)); if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // 0x80015DDC: addiu $sp, $sp, 0x20
            { uint __t0=c.SP; c.SP = unchecked(c.SP + 32); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, __t0); } }
            // V0 is always 1 on this path, whether or not the load started. SP is back at its
            // entry value, and callers read only V0.
            return;
        }

        /// <summary>
        /// Same dispatch as slot 24: a hook registered in slot 25 fully replaces the speech
        /// routine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(25)]
        public static void FeAudio_AsyncPlaySpeech__Fii(CpuContext c, IMemory m) {
            var __h = __HookSlots[25];
            if (__h != null) { __h(c, m); return; } FeAudio_AsyncPlaySpeech__Fii_Orig(c, m);
        }

        /// <summary>
        /// Builds a clip name from the kind in A0 and the number in A1 into a stack buffer at
        /// SP+16, then plays it as commentary. Kind 2 formats with the string at 0x80010108 and
        /// 0x63. Kind 0 uses the string at 0x80010110 with 0x61 and number+0x61. Any other kind
        /// uses 0x80010110 with kind+0x61 and number+0x30, so kind 1 with number 3 passes 0x62 and
        /// 0x33. The kind is not range-checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FeAudio_AsyncPlaySpeech__Fii_Orig(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            // 0x80015DE0: addiu $sp, $sp, -0x20
            { uint __t0=c.SP; c.SP = unchecked((uint)(c.SP + -32)); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, __t0); } }
            // 0x80015DE4: sw $ra, 0x18($sp)
            p.WriteU32(c.SP + 24, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 24), c.RA); }
            // 0x80015DE8: addu $a2, $a0, $zero
            c.A2 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
            // 0x80015DEC: addiu $v0, $zero, 2
            c.V0 = unchecked((uint)(0 + 2)); if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // 0x80015DF0: bne $a2, $v0, L_80015E0C
            if (c.A2 != c.V0) {
                // 0x80015DF4: addu $a3, $a1, $zero
                c.A3 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 5, c.A3); }
                // 0x80015E0C: bne $a2, $zero, L_80015E28
                if (c.A2 != 0) {
                    // 0x80015E10: lui $a1, 0x8001
                    c.A1 = 2147549184; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                    // 0x80015E28: addiu $a0, $sp, 0x10
                    { uint __t0=c.SP; c.A0 = unchecked(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, __t0); } }
                    // 0x80015E2C: addiu $a1, $a1, 0x110
                    { uint __t0=c.A1; c.A1 = unchecked(c.A1 + 272); if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 272, c.A1, __t0); } }
                    // 0x80015E30: addiu $a2, $a2, 0x61
                    { uint __t0=c.A2; c.A2 = unchecked(c.A2 + 97); if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 97, c.A2, __t0); } }
                    // 0x80015E34: addiu $a3, $a3, 0x30
                    { uint __t0=c.A3; c.A3 = unchecked(c.A3 + 48); if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 48, c.A3, __t0); } }
                } else {
                    // 0x80015E10: lui $a1, 0x8001
                    c.A1 = 2147549184; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                    // 0x80015E14: addiu $a0, $sp, 0x10
                    { uint __t0=c.SP; c.A0 = unchecked(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, __t0); } }
                    // 0x80015E18: addiu $a1, $a1, 0x110
                    { uint __t0=c.A1; c.A1 = unchecked(c.A1 + 272); if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 272, c.A1, __t0); } }
                    // 0x80015E1C: addiu $a2, $zero, 0x61
                    c.A2 = unchecked((uint)(0 + 97)); if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    // 0x80015E24: addu $a3, $a3, $a2
                    { uint __t0=c.A3; uint __t1=c.A2; c.A3 = unchecked(__t0 + __t1); if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 6, c.A3, __t0, __t1); } }
                }
            } else {
                // 0x80015DF4: addu $a3, $a1, $zero
                c.A3 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 5, c.A3); }
                // 0x80015DF8: addiu $a0, $sp, 0x10
                { uint __t0=c.SP; c.A0 = unchecked(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, __t0); } }
                // 0x80015DFC: lui $a1, 0x8001
                c.A1 = 2147549184; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                // 0x80015E00: addiu $a1, $a1, 0x108
                { uint __t0=c.A1; c.A1 = unchecked(c.A1 + 264); if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 264, c.A1, __t0); } }
                // 0x80015E08: addiu $a2, $zero, 0x63
                c.A2 = unchecked((uint)(0 + 99)); if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            }
            // 0x80015E38: jal sprintf
            c.RA = 2147573312; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The formatted name, terminator included, must fit in SP+16..SP+23. The return
            // address is saved at SP+24 and reloaded after both calls.
            nfs4_nfs4.sprintf(c, m);
            // 0x80015E44: addiu $a0, $sp, 0x10
            { uint __t0=c.SP; c.A0 = unchecked(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, __t0); } }
            // 0x80015E40: jal FeAudio_AsyncPlayCommentary__FPc
            c.RA = 2147573320; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Goes through the hooked wrapper rather than _Orig, so a mod on slot 24 also changes
            // speech playback. The result is then sign-extended from its low 16 bits; with the
            // stock routine it is always 1.
            FeAudio_AsyncPlayCommentary__FPc(c, m);
            // 0x80015E48: sll $v0, $v0, 16
            { uint __t0=c.V0; c.V0 = unchecked(c.V0 << 16); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, __t0); } }
            // 0x80015E4C: lw $ra, 0x18($sp)
            c.RA = p.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (c.SP + 24), c.RA); }
            // 0x80015E50: sra $v0, $v0, 16
            { uint __t0=c.V0; c.V0 = unchecked((uint)((int)c.V0 >> 16)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, __t0); } }
            // 0x80015E58: addiu $sp, $sp, 0x20
            { uint __t0=c.SP; c.SP = unchecked(c.SP + 32); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, __t0); } }
        }

        /// <summary>
        /// Slot 26 dispatch, same rule as slots 24 and 25: a registered hook runs instead of the
        /// _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(26)]
        public static void FeAudio_StartBigfileRead__FPciiPi(CpuContext c, IMemory m) {
            var __h = __HookSlots[26];
            if (__h != null) { __h(c, m); return; } FeAudio_StartBigfileRead__FPciiPi_Orig(c, m);
        }
    }
}
