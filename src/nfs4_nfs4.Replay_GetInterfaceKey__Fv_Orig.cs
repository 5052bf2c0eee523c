using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Reads the replay screen keys once per call and acts on the block at 0x801182E4. In that
        /// block, +0x10 is the highlighted option (0..4), +0x14 a countdown that blocks key reads,
        /// and +0x1C picks between two key maps. Arguments and results travel in the CpuContext
        /// registers, not in C# parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Replay_GetInterfaceKey__Fv_Orig(CpuContext c, IMemory m)
        {
            // The memory passed in must be a PSMemory; any other IMemory makes this cast throw
            // InvalidCastException.
            var mem = (PSMemory)m;
            /* lui $v0, 0x8011 */ c.V0 = 2148597760U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            /* lw $v0, 0x44B0($v0) */ c.V0 = mem.ReadU32(c.V0 + 17584U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17584U, c.V0);
            /* nop */ ;
            /* addiu $sp, $sp, -0x30 */ { var o = c.SP; c.SP = c.SP + unchecked((uint)(sbyte)-48); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, o); }
            /* sw $s4, 0x20($sp) */ mem.WriteU32(c.SP + 32U, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32U, c.S4);
            /* li $s4, 0x1 */ c.S4 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            /* sw $s1, 0x14($sp) */ mem.WriteU32(c.SP + 20U, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
            /* move $s1, $s4 */ c.S1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 20, c.S1);
            /* sw $ra, 0x2C($sp) */ mem.WriteU32(c.SP + 44U, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44U, c.RA);
            /* sw $s6, 0x28($sp) */ mem.WriteU32(c.SP + 40U, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40U, c.S6);
            /* sw $s5, 0x24($sp) */ mem.WriteU32(c.SP + 36U, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36U, c.S5);
            /* sw $s3, 0x1C($sp) */ mem.WriteU32(c.SP + 28U, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28U, c.S3);
            /* sw $s2, 0x18($sp) */ mem.WriteU32(c.SP + 24U, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24U, c.S2);
            // S4 is the number of passes in the per-player camera loops below. It is 2 when the
            // word at 0x801144B0 is exactly 1, and 1 otherwise. S1 keeps the constant 1, which is
            // later stored into +0x8 and +0x1C.
            if (c.V0 != c.S1) {
                /* sw $s0, 0x10($sp) */ mem.WriteU32(c.SP + 16U, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
            } else {
                /* sw $s0, 0x10($sp) */ mem.WriteU32(c.SP + 16U, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
                /* li $s4, 0x2 */ c.S4 = 2U; if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            }
            /* lui $v0, 0x8012 */ c.V0 = 2148663296U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            /* addiu $s0, $v0, -0x7d1c */ { var o = c.V0; c.S0 = c.V0 + unchecked((uint)(short)(short)-32028); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -32028, c.S0, o); }
            /* lw $v0, 0x14($s0) */ c.V0 = mem.ReadU32(c.S0 + 20U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20U, c.V0);
            /* nop */ ;
            // +0x14 counts calls. While it is positive, no key is read and it drops by one per
            // call. A value of 8 makes the next 8 calls skip input, and keys are read again on the
            // 9th. The compare is signed, so a negative count also lets keys through.
            if ((int)c.V0 <= 0) {
                /* sw $zero, 0x18($s0) */ mem.WriteU32(c.S0 + 24U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 24U, 0U);
                /* lw $v0, 0x1C($s0) */ c.V0 = mem.ReadU32(c.S0 + 28U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28U, c.V0);
                /* nop */ ;
                // +0x1C selects between two key maps. While it is 0, keys 3 and 4 cycle the
                // option, 5 applies it, and 6 and 25 follow. Once key 25 sets it, only keys 5, 6
                // and 25 are read, and 25 clears it again. Keys are tried in a fixed order, and
                // only the first one reported pressed is handled in a call.
                if (c.V0 == 0U) {
                    /* li $a0, 0x5 */ c.A0 = 5U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    /* li $a0, 0x3 */ c.A0 = 3U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    /* li $a1, 0x1 */ c.A1 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    /* li $ra, 0x800b5e30 */ c.RA = 2148228656U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    /* jal Input_Interface__FUli */
                    Input_Interface__FUli(c, m);
                    /* nop */ ;
                    if (c.V0 != 0U) {
                        /* li $a0, 0x4 */ c.A0 = 4U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        /* li $a0, 0x3 */ c.A0 = 3U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        /* li $ra, 0x800b5e40 */ c.RA = 2148228672U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        /* jal AudioCmn_PlayPauseSound__Fi */
                        AudioCmn_PlayPauseSound__Fi(c, m);
                        /* lw $v0, 0x10($s0) */ c.V0 = mem.ReadU32(c.S0 + 16U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16U, c.V0);
                        /* nop */ ;
                        // Stepping down from 0 wraps to 4. Together with key 4's mod-5 step, this
                        // keeps +0x10 in 0..4, matching the five-entry bound checked before the
                        // jump table.
                        if (c.V0 != 0U) {
                            /* addiu $v0, $v0, -0x1 */ { var o = c.V0; c.V0 = c.V0 + unchecked((uint)(short)-1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, o); }
                        } else {
                            /* addiu $v0, $v0, -0x1 */ { var o = c.V0; c.V0 = c.V0 + unchecked((uint)(short)-1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, o); }
                            /* li $v0, 0x4 */ c.V0 = 4U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        /* sw $v0, 0x10($s0) */ mem.WriteU32(c.S0 + 16U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16U, c.V0);
                    } else {
                        /* li $a0, 0x4 */ c.A0 = 4U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        /* li $a1, 0x1 */ c.A1 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        /* li $ra, 0x800b5e6c */ c.RA = 2148228716U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        /* jal Input_Interface__FUli */
                        Input_Interface__FUli(c, m);
                        /* nop */ ;
                        if (c.V0 != 0U) {
                            /* li $a0, 0x5 */ c.A0 = 5U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            /* li $a0, 0x3 */ c.A0 = 3U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            /* li $ra, 0x800b5e7c */ c.RA = 2148228732U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            /* jal AudioCmn_PlayPauseSound__Fi */
                            AudioCmn_PlayPauseSound__Fi(c, m);
                            /* lui $v0, 0x6666 */ c.V0 = 1717960704U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            /* lw $a0, 0x10($s0) */ c.A0 = mem.ReadU32(c.S0 + 16U); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 16U, c.A0);
                            /* ori $v0, $v0, 0x6667 */ { var tmp = c.V0; c.V0 = c.V0 | 26215U; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 26215, c.V0, tmp); }
                            /* addiu $a0, $a0, 0x1 */ { var o = c.A0; c.A0 = c.A0 + unchecked((uint)(short)1); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, o); }
                            /* mult $a0, $v0 */
                            {
                                // This is a signed 32×32→64 multiply, as MIPS mult does it: LO
                                // gets the low word and HI the high word. 0x66666667 is about 2^33
                                // / 5, so HI >> 1 is the sum divided by 5, and the steps below
                                // give (+0x10 + 1) mod 5 without a divide. Example: 4 + 1 = 5; 5 ×
                                // 0x66666667 = 0x2_00000003, so HI = 2 and 2 >> 1 = 1. Then 5 −
                                // 1×5 = 0, so the option wraps from 4 back to 0.
                                long r = (long)(int)c.A0 * (long)(int)c.V0;
                                c.LO = (uint)r; c.HI = unchecked((uint)(r >> 32));
                                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, c.A0, c.V0, true);
                            }
                            /* sra $v0, $a0, 0x1F */ c.V0 = unchecked((uint)((int)c.A0 >> 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, c.A0);
                            /* mfhi $a3 */ c.A3 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                            /* sra $v1, $a3, 0x1 */ c.V1 = unchecked((uint)((int)c.A3 >> 1)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 1, c.V1, c.A3);
                            /* subu $v1, $v1, $v0 */ { var o = c.V0; c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, c.V1 + o, o); }
                            /* sll $v0, $v1, 2 */ c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, c.V1);
                            /* addu $v0, $v0, $v1 */ c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, c.V0 - c.V1, c.V1);
                            /* subu $a0, $a0, $v0 */ { var o = c.A0; c.A0 = c.A0 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, o, c.V0); }
                            /* sw $a0, 0x10($s0) */ mem.WriteU32(c.S0 + 16U, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 16U, c.A0);
                        } else {
                            /* li $a0, 0x5 */ c.A0 = 5U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            /* li $a1, 0x1 */ c.A1 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            /* li $ra, 0x800b5ebc */ c.RA = 2148228796U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            /* jal Input_Interface__FUli */
                            Input_Interface__FUli(c, m);
                            /* nop */ ;
                            // Key 5 applies the selected option. It plays sound 4, arms an 8-call
                            // key delay, then jumps through the table at 0x80056D2C indexed by
                            // +0x10.
                            if (c.V0 != 0U) {
                                /* li $a0, 0x6 */ c.A0 = 6U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                /* li $a0, 0x4 */ c.A0 = 4U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                /* li $ra, 0x800b5ecc */ c.RA = 2148228812U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                /* jal AudioCmn_PlayPauseSound__Fi */
                                AudioCmn_PlayPauseSound__Fi(c, m);
                                /* lw $v1, 0x10($s0) */ c.V1 = mem.ReadU32(c.S0 + 16U); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 16U, c.V1);
                                /* li $v0, 0x8 */ c.V0 = 8U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                /* sw $v0, 0x14($s0) */ mem.WriteU32(c.S0 + 20U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20U, c.V0);
                                /* sltiu $v0, $v1, 0x5 */ c.V0 = unchecked((uint)(c.V1 < 5U ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 5, c.V0, c.V1);
                                // The compare is unsigned, so any +0x10 of 5 or more, including
                                // values that are negative as signed, skips the table. On that
                                // path nothing else happens before the camera update.
                                if (c.V0 == 0U) {
                                    /* lui $v0, 0x8005 */ c.V0 = 2147811328U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                } else {
                                    /* lui $v0, 0x8005 */ c.V0 = 2147811328U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    /* addiu $v0, $v0, 0x6D2C */ { var o = c.V0; c.V0 = c.V0 + 27948U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 27948, c.V0, o); }
                                    /* sll $v1, $v1, 2 */ { var o = c.V1; c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, o); }
                                    /* addu $v1, $v1, $v0 */ c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, c.V1 - c.V0, c.V0);
                                    /* lw $v0, 0x0($v1) */ c.V0 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                                    /* nop */ ;
                                    /* jr $v0 */
                                    switch (c.V0) {
                                        // The cases differ only in what they write. Which table
                                        // slot reaches which case is decided by the words in the
                                        // table at 0x80056D2C, not by this code.
                                        case 0x800B5F00U:
                                            /* lui $v0, 0x8012 */ c.V0 = 2148663296U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            /* li $v1, 0x1 */ c.V1 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                            /* sw $v1, -0x7d14($v0) */ mem.WriteU32(c.V0 - 32020U, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 32020U, c.V1);
                                            /* lui $v0, 0x8011 */ c.V0 = 2148597760U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            /* sw $v1, 0x44CC($v0) */ mem.WriteU32(c.V0 + 17612U, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 17612U, c.V1);
                                            break;
                                        case 0x800B5F18U:
                                            /* lui $v1, 0x8012 */ c.V1 = 2148663296U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                            /* li $v0, 0x1 */ c.V0 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            /* sw $v0, -0x7d14($v1) */ mem.WriteU32(c.V1 - 32020U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 32020U, c.V0);
                                            break;
                                        // Only bit 0 of the word at +0x0 changes; the other bits
                                        // pass through.
                                        case 0x800B5F28U:
                                            /* lui $v1, 0x8012 */ c.V1 = 2148663296U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                            /* lw $v0, -0x7d1c($v1) */ c.V0 = mem.ReadU32(c.V1 - 32028U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 32028U, c.V0);
                                            /* nop */ ;
                                            /* xori $v0, $v0, 0x1 */ { var tmp = c.V0; c.V0 = c.V0 ^ 1U; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, tmp); }
                                            /* sw $v0, -0x7d1c($v1) */ mem.WriteU32(c.V1 - 32028U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 32028U, c.V0);
                                            break;
                                        case 0x800B5F40U:
                                            /* lui $v0, 0x8011 */ c.V0 = 2148597760U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            /* lw $v1, 0x44B0($v0) */ c.V1 = mem.ReadU32(c.V0 + 17584U); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17584U, c.V1);
                                            /* nop */ ;
                                            /* li $v0, 0x1 */ c.V0 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            // +0x4 steps through four values when the word at
                                            // 0x801144B0 is not 1, and through three when it is 1.
                                            // This is the same word that set the player count S4
                                            // at the top.
                                            if (c.V1 != c.V0) {
                                                /* lui $v0, 0x8012 */ c.V0 = 2148663296U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                                /* addiu $a1, $v0, -0x7d1c */ { var o = c.V0; c.A1 = c.V0 + unchecked((uint)(short)-32028); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -32028, c.A1, o); }
                                                /* lw $a0, 0x4($a1) */ c.A0 = mem.ReadU32(c.A1 + 4U); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 4U, c.A0);
                                                /* addiu $v1, $a0, 0x1 */ { var o = c.A0; c.V1 = c.A0 + 1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, 1, c.V1, o); }
                                                // This is a signed remainder by 4 that rounds toward
                                                // zero, like C's %. For a negative sum, 3 is added
                                                // before the shift pair. Example: 3 + 1 = 4 gives 4
                                                // − 4 = 0. For −6 + 1 = −5, (−2 >> 2) << 2 = −4, and
                                                // −5 − (−4) = −1.
                                                if ((int)c.V1 >= 0) {
                                                    /* move $v0, $v1 */ c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                                                } else {
                                                    /* move $v0, $v1 */ c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                                                    /* addiu $v0, $a0, 0x4 */ { var o = c.A0; c.V0 = c.A0 + 4U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 4, c.V0, o); }
                                                }
                                                /* sra $v0, $v0, 2 */ { var o = c.V0; c.V0 = unchecked((uint)((int)c.V0 >> 2)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, o); }
                                                /* sll $v0, $v0, 2 */ { var o = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, o); }
                                                /* subu $v0, $v1, $v0 */ { var o = c.V0; c.V0 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, c.V1, o); }
                                                /* sw $v0, 0x4($a1) */ mem.WriteU32(c.A1 + 4U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4U, c.V0);
                                            } else {
                                                /* lui $v0, 0x8012 */ c.V0 = 2148663296U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                                /* lui $v0, 0x5555 */ c.V0 = 1431633920U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                                /* lui $a1, 0x8012 */ c.A1 = 2148663296U; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                                /* addiu $a1, $a1, -0x7d1c */ { var o = c.A1; c.A1 = c.A1 + unchecked((uint)(short)(short)-32028); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -32028, c.A1, o); }
                                                /* lw $a0, 0x4($a1) */ c.A0 = mem.ReadU32(c.A1 + 4U); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 4U, c.A0);
                                                /* ori $v0, $v0, 0x5556 */ { var tmp = c.V0; c.V0 = c.V0 | 21846U; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 21846, c.V0, tmp); }
                                                /* addiu $a0, $a0, 0x1 */ { var o = c.A0; c.A0 = c.A0 + unchecked((uint)(short)1); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, o); }
                                                /* mult $a0, $v0 */
                                                {
                                                    // 0x55555556 is about 2^32 / 3, so HI is the
                                                    // quotient by 3. Subtracting the sign word adds 1
                                                    // for negative sums, which rounds toward zero.
                                                    // Example: 2 + 1 = 3; 3 × 0x55555556 = 0x1_00000002,
                                                    // so HI = 1. Then 3 − 1×3 = 0, so the value cycles
                                                    // 0, 1, 2.
                                                    long r = (long)(int)c.A0 * (long)(int)c.V0;
                                                    c.LO = (uint)r; c.HI = unchecked((uint)(r >> 32));
                                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, c.A0, c.V0, true);
                                                }
                                                /* sra $v1, $a0, 0x1F */ c.V1 = unchecked((uint)((int)c.A0 >> 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 31, c.V1, c.A0);
                                                /* mfhi $a3 */ c.A3 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                                                /* subu $v1, $a3, $v1 */ { var o = c.V1; c.V1 = c.A3 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 7, 3, c.V1, c.A3, o); }
                                                /* sll $v0, $v1, 1 */ c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                                                /* addu $v0, $v0, $v1 */ c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, c.V0 - c.V1, c.V1);
                                                /* subu $a0, $a0, $v0 */ { var o = c.A0; c.A0 = c.A0 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, o, c.V0); }
                                                /* sw $a0, 0x4($a1) */ mem.WriteU32(c.A1 + 4U, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 4U, c.A0);
                                            }
                                            break;
                                        // This case advances +0xC, then reads the camera mode for
                                        // every player from the nine-word table at 0x801182C0.
                                        // +0x18 is cleared on every call, in both arms of the
                                        // countdown check, so the 1 stored here lasts only until
                                        // the next call.
                                        case 0x800B5FC0U:
                                            /* lui $v1, 0x38e3 */ c.V1 = 954400768U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                            /* lui $v0, 0x8012 */ c.V0 = 2148663296U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            /* addiu $a1, $v0, -0x7d1c */ c.A1 = unchecked((uint)(c.V0 + unchecked((uint)(short)(short)-32028))); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -32028, c.A1, c.V0);
                                            /* lw $a0, 0xC($a1) */ c.A0 = mem.ReadU32(c.A1 + 12U); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 12U, c.A0);
                                            /* ori $v1, $v1, 0x8e39 */ { var tmp = c.V1; c.V1 = c.V1 | 36409U; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 36409, c.V1, tmp); }
                                            /* addiu $a0, $a0, 0x1 */ { var o = c.A0; c.A0 = c.A0 + unchecked((uint)(short)1); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, o); }
                                            /* mult $a0, $v1 */
                                            {
                                                // 0x38E38E39 is about 2^33 / 9, and the shift by V0
                                                // below turns HI into the quotient by 9. The shift
                                                // count is the 1 just stored to +0x18, so changing
                                                // that constant changes the division. Example: 8 + 1
                                                // = 9; 9 × 0x38E38E39 = 0x2_00000001, so HI = 2 and
                                                // 2 >> 1 = 1. Then 9 − 1×9 = 0, so +0xC cycles
                                                // through 0..8 and indexes a nine-word table at
                                                // 0x801182C0.
                                                long r = (long)(int)c.A0 * (long)(int)c.V1;
                                                c.LO = (uint)r; c.HI = unchecked((uint)(r >> 32));
                                                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, c.A0, c.V1, true);
                                            }
                                            /* li $v0, 0x1 */ c.V0 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            /* sw $v0, 0x18($a1) */ mem.WriteU32(c.A1 + 24U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 24U, c.V0);
                                            /* mfhi $a3 */ c.A3 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                                            /* srav $v1, $a3, $v0 */ c.V1 = unchecked((uint)((int)c.A3 >> ((int)c.V0 & 31))); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, (int)c.V0 & 31, c.V1, c.A3);
                                            /* sra $v0, $a0, 0x1F */ c.V0 = unchecked((uint)((int)c.A0 >> 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, c.A0);
                                            /* subu $v1, $v1, $v0 */ c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, c.V1 + c.V0, c.V0);
                                            /* sll $v0, $v1, 3 */ c.V0 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                                            /* addu $v0, $v0, $v1 */ c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, c.V0 - c.V1, c.V1);
                                            /* subu $a0, $a0, $v0 */ { var o = c.A0; c.A0 = c.A0 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, o, c.V0); }
                                            /* lui $v0, 0x8012 */ c.V0 = 2148663296U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            /* addiu $a2, $v0, -0x7d40 */ c.A2 = unchecked((uint)(c.V0 + unchecked((uint)(short)(short)-32064))); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -32064, c.A2, c.V0);
                                            /* sw $a0, 0xC($a1) */ mem.WriteU32(c.A1 + 12U, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 12U, c.A0);
                                            /* sll $a0, $a0, 2 */ { var o = c.A0; c.A0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, o); }
                                            /* addu $a0, $a0, $a2 */ c.A0 = c.A0 + c.A2; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, c.A0 - c.A2, c.A2);
                                            /* lw $v1, 0x0($a0) */ c.V1 = mem.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                                            /* li $v0, 0x13 */ c.V0 = 19U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            /* nop */ ;
                                            // A table entry of 19 takes a per-player path that
                                            // copies a pointer and searches for the nearest
                                            // camera. Any other entry goes straight to
                                            // Camera_SetMode. Both paths write the entry into +0x8
                                            // of each player's 16-byte record from 0x80118304. The
                                            // first path writes it only when the word at gp+0xE98
                                            // is nonzero.
                                            if (c.V1 == c.V0) {
                                                if (c.S4 == 0U) {
                                                    /* li $s0, 0x0 */ c.S0 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                                } else {
                                                    /* li $s0, 0x0 */ c.S0 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                                    /* lui $v0, 0x8012 */ c.V0 = 2148663296U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                                    /* addiu $s3, $v0, -0x7cfc */ { var o = c.V0; c.S3 = c.V0 + unchecked((uint)(short)(short)-31996); if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, -31996, c.S3, o); }
                                                    /* lui $v0, 0x8011 */ c.V0 = 2148597760U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                                    /* addiu $s1, $v0, 0xD0C */ { var o = c.V0; c.S1 = c.V0 + unchecked((uint)(short)(short)3340); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 3340, c.S1, o); }
                                                    /* lui $v0, 0x8011 */ c.V0 = 2148597760U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                                    /* addiu $s2, $v0, 0x570 */ { var o = c.V0; c.S2 = c.V0 + unchecked((uint)(short)(short)1392); if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, 1392, c.S2, o); }
                                                    // The loop runs once per player, S4 times (1 or 2),
                                                    // with the player index in S0. S1 walks a word array
                                                    // from 0x80110D0C, S2 walks 272-byte records from
                                                    // 0x80110570, and S3 walks 16-byte records from
                                                    // 0x80118304.
                                                    while (true) {
                                                        RecompOne.Runtime.Interrupts.Poll(c, m);
                                                        /* lw $v0, 0xE98($gp) */ c.V0 = mem.ReadU32(c.GP + 3736U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3736U, c.V0);
                                                        // When the gp-relative word at +0xE98 is nonzero,
                                                        // the array word is copied into +0x0 and +0x4 of the
                                                        // player's 272-byte record. The sign-extended
                                                        // halfword at offset 8 of what that word points to
                                                        // then goes to Replay_ReplayFindClosestCamera with
                                                        // the player index. Otherwise the player gets camera
                                                        // mode 10.
                                                        if (c.V0 != 0U) {
                                                            /* move $a0, $s0 */ c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                                            /* lw $v0, 0x0($s1) */ c.V0 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                                                            /* nop */ ;
                                                            /* sw $v0, 0x0($s2) */ mem.WriteU32(c.S2, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
                                                            /* lw $v0, 0x0($s1) */ c.V0 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                                                            /* nop */ ;
                                                            /* sw $v0, 0x4($s2) */ mem.WriteU32(c.S2 + 4U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 4U, c.V0);
                                                            /* lw $v0, 0x0($s1) */ c.V0 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                                                            /* nop */ ;
                                                            /* lh $a1, 0x8($v0) */ c.A1 = (uint)(short)mem.ReadU16(c.V0 + 8U); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 8U, c.A1);
                                                            /* move $a0, $s0 */ c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                                            /* li $ra, 0x800b6080 */ c.RA = 2148229248U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                            /* jal Replay_ReplayFindClosestCamera__Fii */
                                                            Replay_ReplayFindClosestCamera__Fii(c, m);
                                                            /* li $v0, 0x13 */ c.V0 = 19U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                                            /* sw $v0, 0x8($s3) */ mem.WriteU32(c.S3 + 8U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 8U, c.V0);
                                                        } else {
                                                            /* move $a0, $s0 */ c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                                            /* li $a1, 0xa */ c.A1 = 10U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                                            /* li $ra, 0x800b6094 */ c.RA = 2148229268U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                            /* jal Camera_SetMode__Fii */
                                                            Camera_SetMode__Fii(c, m);
                                                        }
                                                        /* addiu $s3, $s3, 0x10 */ { var o = c.S3; c.S3 = c.S3 + unchecked((uint)(short)16); if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 16, c.S3, o); }
                                                        /* addiu $s1, $s1, 0x4 */ { var o = c.S1; c.S1 = c.S1 + unchecked((uint)(short)4); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, o); }
                                                        /* addiu $s0, $s0, 0x1 */ { var o = c.S0; c.S0 = c.S0 + unchecked((uint)(short)1); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, o); }
                                                        /* slt $v0, $s0, $s4 */ c.V0 = unchecked((uint)((int)c.S0 < (int)c.S4 ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 20, c.V0, c.S0, c.S4);
                                                        if (c.V0 == 0U) { break; }
                                                        /* addiu $s2, $s2, 0x110 */ { var o = c.S2; c.S2 = c.S2 + unchecked((uint)(short)272); if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 272, c.S2, o); }
                                                    }
                                                    /* addiu $s2, $s2, 0x110 */ { var o = c.S2; c.S2 = c.S2 + unchecked((uint)(short)272); if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 272, c.S2, o); }
                                                }
                                            } else {
                                                if (c.S4 == 0U) {
                                                    /* li $s0, 0x0 */ c.S0 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                                } else {
                                                    /* li $s0, 0x0 */ c.S0 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                                    /* move $s6, $a2 */ c.S6 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6);
                                                    /* move $s5, $a1 */ c.S5 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
                                                    /* lui $v0, 0x8011 */ c.V0 = 2148597760U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                                    /* addiu $s3, $v0, 0xD0C */ { var o = c.V0; c.S3 = c.V0 + unchecked((uint)(short)(short)3340); if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 3340, c.S3, o); }
                                                    /* lui $v0, 0x8011 */ c.V0 = 2148597760U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                                    /* addiu $s1, $v0, 0x570 */ { var o = c.V0; c.S1 = c.V0 + unchecked((uint)(short)(short)1392); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 1392, c.S1, o); }
                                                    /* lui $v0, 0x8012 */ c.V0 = 2148663296U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                                    /* addiu $s2, $v0, -0x7cfc */ { var o = c.V0; c.S2 = c.V0 + unchecked((uint)(short)(short)-31996); if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, -31996, c.S2, o); }
                                                    // This is the same per-player walk as above, with S1
                                                    // and S3 swapped: S3 runs over the word array, S1
                                                    // over the 272-byte records and S2 over the 16-byte
                                                    // records. S0 is bumped before Camera_SetMode, but
                                                    // A0 was copied first, so the call gets the index
                                                    // the pass started with. The table entry is read
                                                    // again after the call because V0 does not survive
                                                    // it. S5 and S6 keep the block and table addresses
                                                    // across the call.
                                                    while (true) {
                                                        RecompOne.Runtime.Interrupts.Poll(c, m);
                                                        /* sw $zero, 0x0($s2) */ mem.WriteU32(c.S2, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2, 0U);
                                                        /* sw $zero, 0x54($s1) */ mem.WriteU32(c.S1 + 84U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 84U, 0U);
                                                        /* lw $v0, 0x0($s3) */ c.V0 = mem.ReadU32(c.S3); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
                                                        /* nop */ ;
                                                        /* sw $v0, 0x0($s1) */ mem.WriteU32(c.S1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                                                        /* lw $v0, 0x0($s3) */ c.V0 = mem.ReadU32(c.S3); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
                                                        /* nop */ ;
                                                        /* sw $v0, 0x4($s1) */ mem.WriteU32(c.S1 + 4U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4U, c.V0);
                                                        /* lw $v0, 0xC($s5) */ c.V0 = mem.ReadU32(c.S5 + 12U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 12U, c.V0);
                                                        /* move $a0, $s0 */ c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                                        /* sll $v0, $v0, 2 */ { var o = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, o); }
                                                        /* addu $v0, $v0, $s6 */ c.V0 = c.V0 + c.S6; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, c.V0 - c.S6, c.S6);
                                                        /* lw $a1, 0x0($v0) */ c.A1 = mem.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
                                                        /* addiu $s0, $s0, 0x1 */ { var o = c.S0; c.S0 = c.S0 + unchecked((uint)(short)1); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, o); }
                                                        /* li $ra, 0x800b6118 */ c.RA = 2148229400U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                        /* jal Camera_SetMode__Fii */
                                                        Camera_SetMode__Fii(c, m);
                                                        /* lw $v0, 0xC($s5) */ c.V0 = mem.ReadU32(c.S5 + 12U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 12U, c.V0);
                                                        /* addiu $s3, $s3, 0x4 */ { var o = c.S3; c.S3 = c.S3 + unchecked((uint)(short)4); if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 4, c.S3, o); }
                                                        /* sll $v0, $v0, 2 */ { var o = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, o); }
                                                        /* addu $v0, $v0, $s6 */ c.V0 = c.V0 + c.S6; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, c.V0 - c.S6, c.S6);
                                                        /* lw $v0, 0x0($v0) */ c.V0 = mem.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                                                        /* addiu $s1, $s1, 0x110 */ { var o = c.S1; c.S1 = c.S1 + unchecked((uint)(short)272); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 272, c.S1, o); }
                                                        /* sw $v0, 0x8($s2) */ mem.WriteU32(c.S2 + 8U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 8U, c.V0);
                                                        /* slt $v0, $s0, $s4 */ c.V0 = unchecked((uint)((int)c.S0 < (int)c.S4 ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 20, c.V0, c.S0, c.S4);
                                                        if (c.V0 == 0U) { break; }
                                                        /* addiu $s2, $s2, 0x10 */ { var o = c.S2; c.S2 = c.S2 + unchecked((uint)(short)16); if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 16, c.S2, o); }
                                                    }
                                                    /* addiu $s2, $s2, 0x10 */ { var o = c.S2; c.S2 = c.S2 + unchecked((uint)(short)16); if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 16, c.S2, o); }
                                                }
                                            }
                                            // Every handled case continues to the camera update
                                            // below.
                                            break;
                                        default:
                                            // A table entry that matches none of the cases is
                                            // handed to the dispatcher as a call target. This
                                            // method returns straight after it, so nothing below
                                            // the switch runs on this path.
                                            Dispatcher.Call(c, m, c.V0);
                                            return;
                                    }
                                }
                            } else {
                                /* li $a0, 0x6 */ c.A0 = 6U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                /* li $a1, 0x1 */ c.A1 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                /* li $ra, 0x800b6150 */ c.RA = 2148229456U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                /* jal Input_Interface__FUli */
                                Input_Interface__FUli(c, m);
                                /* nop */ ;
                                // Key 6 arms the 8-call delay and sets +0x8 to 1, with no sound.
                                if (c.V0 != 0U) {
                                    /* li $v0, 0x8 */ c.V0 = 8U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    /* sw $v0, 0x14($s0) */ mem.WriteU32(c.S0 + 20U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20U, c.V0);
                                    /* sw $s1, 0x8($s0) */ mem.WriteU32(c.S0 + 8U, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 8U, c.S1);
                                } else {
                                    /* li $v0, 0x8 */ c.V0 = 8U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    /* li $a0, 0x19 */ c.A0 = 25U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    /* li $a1, 0x1 */ c.A1 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    /* li $ra, 0x800b6170 */ c.RA = 2148229488U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    /* jal Input_Interface__FUli */
                                    Input_Interface__FUli(c, m);
                                    /* nop */ ;
                                    // Key 25 sets +0x1C, so the other key map is used from the
                                    // next call on. It also zeroes the words at 0x8013EC78 and
                                    // 0x8013EC7C and plays sound 4.
                                    if (c.V0 != 0U) {
                                        /* li $a0, 0x4 */ c.A0 = 4U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                        /* lui $at, 0x8014 */ c.At = 2148794368U; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                        /* sw $zero, -0x1388($at) */ mem.WriteU32(c.At - 5000U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 5000U, 0U);
                                        /* lui $at, 0x8014 */ c.At = 2148794368U; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                        /* sw $zero, -0x1384($at) */ mem.WriteU32(c.At - 4996U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 4996U, 0U);
                                        /* sw $s1, 0x1C($s0) */ mem.WriteU32(c.S0 + 28U, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 28U, c.S1);
                                        /* li $ra, 0x800b6190 */ c.RA = 2148229520U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        /* jal AudioCmn_PlayPauseSound__Fi */
                                        AudioCmn_PlayPauseSound__Fi(c, m);
                                    } else {
                                        /* li $a0, 0x4 */ c.A0 = 4U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    }
                                }
                            }
                        }
                    }
                } else {
                    /* li $a0, 0x5 */ c.A0 = 5U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    /* li $s0, 0x0 */ c.S0 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    /* li $a1, 0x1 */ c.A1 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    /* li $ra, 0x800b5dc0 */ c.RA = 2148228544U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    /* jal Input_Interface__FUli */
                    Input_Interface__FUli(c, m);
                    /* nop */ ;
                    /* li $a0, 0x6 */ c.A0 = 6U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    // Key 6 is read only when key 5 was not reported. Either key sets S0.
                    if (c.V0 == 0U) {
                        /* li $a1, 0x1 */ c.A1 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        /* li $ra, 0x800b5dd0 */ c.RA = 2148228560U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        /* jal Input_Interface__FUli */
                        Input_Interface__FUli(c, m);
                        /* nop */ ;
                    }
                    if (c.V0 != 0U) {
                        /* li $s0, 0x1 */ c.S0 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    }
                    /* lui $v0, 0x8012 */ c.V0 = 2148663296U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Key 5 or 6 in this key map arms a 24-call delay, three times the 8 used in
                    // the option map, and sets +0x8 to 1.
                    if (c.S0 != 0U) {
                        /* addiu $v0, $v0, -0x7d1c */ { var o = c.V0; c.V0 = c.V0 + unchecked((uint)(short)(short)-32028); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -32028, c.V0, o); }
                        /* li $v1, 0x18 */ c.V1 = 24U; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        /* sw $v1, 0x14($v0) */ mem.WriteU32(c.V0 + 20U, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 20U, c.V1);
                        /* li $v1, 0x1 */ c.V1 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        /* sw $v1, 0x8($v0) */ mem.WriteU32(c.V0 + 8U, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 8U, c.V1);
                    } else {
                        /* li $a0, 0x19 */ c.A0 = 25U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        /* li $a1, 0x1 */ c.A1 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        /* li $ra, 0x800b5e08 */ c.RA = 2148228616U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        /* jal Input_Interface__FUli */
                        Input_Interface__FUli(c, m);
                        /* nop */ ;
                        // Key 25 clears +0x1C, which sits at 0x80118300, the block base plus 0x1C.
                        // This returns to the option key map and plays sound 4.
                        if (c.V0 != 0U) {
                            /* lui $v0, 0x8012 */ c.V0 = 2148663296U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            /* li $a0, 0x4 */ c.A0 = 4U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            /* li $ra, 0x800b5e18 */ c.RA = 2148228632U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            /* jal AudioCmn_PlayPauseSound__Fi */
                            AudioCmn_PlayPauseSound__Fi(c, m);
                            /* lui $v0, 0x8012 */ c.V0 = 2148663296U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            /* sw $zero, -0x7d00($v0) */ mem.WriteU32(c.V0 - 32000U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 32000U, 0U);
                        }
                    }
                }
            } else {
                /* sw $zero, 0x18($s0) */ mem.WriteU32(c.S0 + 24U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 24U, 0U);
                /* addiu $v0, $v0, -0x1 */ { var o = c.V0; c.V0 = c.V0 + unchecked((uint)(short)-1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, o); }
                /* sw $v0, 0x14($s0) */ mem.WriteU32(c.S0 + 20U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20U, c.V0);
            }
            /* lui $v0, 0x8012 */ c.V0 = 2148663296U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            /* lw $v0, -0xC74($v0) */ c.V0 = mem.ReadU32(c.V0 - 3188U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3188U, c.V0);
            /* nop */ ;
            // Camera_Update runs at the end of every call while the word at 0x8011F38C is nonzero.
            // It runs whether or not a key was handled or the countdown was still running; only
            // the dispatcher path above skips it.
            if (c.V0 != 0U) {
                /* li $ra, 0x800b61ac */ c.RA = 2148229548U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                /* jal Camera_Update__Fv */
                Camera_Update__Fv(c, m);
            }
            /* lw $ra, 0x2C($sp) */ c.RA = mem.ReadU32(c.SP + 44U); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44U, c.RA);
            /* lw $s6, 0x28($sp) */ c.S6 = mem.ReadU32(c.SP + 40U); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40U, c.S6);
            /* lw $s5, 0x24($sp) */ c.S5 = mem.ReadU32(c.SP + 36U); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36U, c.S5);
            /* lw $s4, 0x20($sp) */ c.S4 = mem.ReadU32(c.SP + 32U); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32U, c.S4);
            /* lw $s3, 0x1C($sp) */ c.S3 = mem.ReadU32(c.SP + 28U); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28U, c.S3);
            /* lw $s2, 0x18($sp) */ c.S2 = mem.ReadU32(c.SP + 24U); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24U, c.S2);
            /* lw $s1, 0x14($sp) */ c.S1 = mem.ReadU32(c.SP + 20U); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
            /* lw $s0, 0x10($sp) */ c.S0 = mem.ReadU32(c.SP + 16U); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            /* addiu $sp, $sp, 0x30 */ { var o = c.SP; c.SP = c.SP + unchecked((uint)(short)48); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, o); }
            // RA and S0–S6 are restored from the 48-byte frame, as the MIPS convention requires of
            // a callee that uses them.
            return;
        }
    }
}
