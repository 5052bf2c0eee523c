/*
 * Runs two translated MIPS menu-command handlers over a shared CPU context and emulated memory,
 * plus hook-slot wrappers that call a registered delegate instead of the translated body when one
 * is set. The first handler finds a track entry from two index bytes. If the entry's word at +48
 * is positive, it compares that word with a stored word, shows a message or asks through a yes/no
 * dialog built on its stack, and subtracts the amount when the player accepts. It then calls
 * StartNewTournament. The second handler fills fields of structures reached through global
 * pointers and makes no calls. On their success paths both handlers write 1 into the command's
 * first word and a pointer into its second; each step is followed by a matching PgxpCpu call when
 * CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Receives the command pointer in A0 and returns through the saved RA. The command is
        /// written only when the tournament is started, so the message path and the declined-dialog
        /// path leave it untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MenuExtended_GoToSpecialEventTrackInfo__FR12tMenuCommand_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
            PSMemory mm = (PSMemory)m;
            {
                /* addiu $sp,$sp,-208 */
                uint spBefore = c.SP;
                // The 208-byte frame holds the saved S0–S3 and RA at 184..200, with the
                // stack-built dialog at SP+16 below them.
                c.SP = c.SP - 208U;
// Each PgxpCpu call repeats the preceding step for precision tracking, with the destination,
// source registers and operand values. It runs only when CpuTracking is set and never changes
// emulated state.
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-208), c.SP, spBefore);
                /* sw $s3,196($sp) */
                mm.WriteU32(c.SP + 196U, c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 196U, c.S3);
                /* move $s3,$a0 */
                c.S3 = c.A0;
// S3 keeps the incoming command pointer across every call below, because A0 is reused for
// arguments.
if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
                /* lui $a0,32785 */
                c.A0 = (uint)(32785U << 16);
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                /* addiu $a0,$a0,22712 */
                uint a0Before = c.A0;
                // A0 becomes the 32785<<16 base plus 22712, and its bytes at +289 and +290 are
                // used next.
                c.A0 = c.A0 + 22712U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(22712U & 65535), c.A0, a0Before);
                /* lui $v0,32785 */
                c.V0 = (uint)(32785U << 16);
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                /* sw $s1,188($sp) */
                mm.WriteU32(c.SP + 188U, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 188U, c.S1);
                /* addiu $s1,$v0,23952 */
                uint v0Before = c.V0;
                // S1 points at the 32785<<16 base plus 23952. Its word at +24 is an entry table
                // pointer, its word at +20 is compared and reduced, and the same address is later
                // passed as the first argument of StartNewTournament.
                c.S1 = c.V0 + 23952U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)(23952U & 65535), c.S1, v0Before);
                /* sw $ra,200($sp) */
                mm.WriteU32(c.SP + 200U, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 200U, c.RA);
                /* sw $s2,192($sp) */
                mm.WriteU32(c.SP + 192U, c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 192U, c.S2);
                /* sw $s0,184($sp) */
                mm.WriteU32(c.SP + 184U, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 184U, c.S0);
                /* lw $a1,24($s1) */
                c.A1 = mm.ReadU32(c.S1 + 24U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 24U, c.A1);
                /* li $v0,1 */
                c.V0 = 1U;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                /* sb $v0,290($a0) */
                mm.WriteU8(c.A0 + 290U, (byte)c.V0);
// Byte +290 is set to 1 on every path, including those that return without starting a tournament.
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 290U, c.V0);
                /* lbu $v0,289($a0) */
                c.V0 = mm.ReadU8(c.A0 + 289U);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                /* lbu $v1,14($a1) */
                c.V1 = mm.ReadU8(c.A1 + 14U);
// The index is the sum of two zero-extended bytes: the one at A0+289 and the one at table+14.
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                /* addu $v1,$v1,$v0 */
                uint eventLhs = c.V1;
                uint eventRhs = c.V0;
                c.V1 = eventLhs + eventRhs;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, eventLhs, eventRhs);
                /* sll $v0,$v1,2 */
                uint shiftSrc1 = c.V1;
                // The shift-and-add chain computes ((i*4+i)*4+i)*4 = 84*i, and 36 is added after
                // it. For i = 2 that is 168 + 36 = 204 bytes past the table pointer.
                c.V0 = (uint)(c.V1 << 2);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, shiftSrc1);
                /* addu $v0,$v0,$v1 */
                uint mulLhs1 = c.V0;
                uint mulRhs1 = c.V1;
                c.V0 = mulLhs1 + mulRhs1;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, mulLhs1, mulRhs1);
                /* sll $v0,$v0,2 */
                uint shiftSrc2 = c.V0;
                c.V0 = (uint)(c.V0 << 2);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, shiftSrc2);
                /* addu $v0,$v0,$v1 */
                uint mulLhs2 = c.V0;
                uint mulRhs2 = c.V1;
                c.V0 = mulLhs2 + mulRhs2;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, mulLhs2, mulRhs2);
                /* sll $v0,$v0,2 */
                uint shiftSrc3 = c.V0;
                c.V0 = (uint)(c.V0 << 2);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, shiftSrc3);
                /* addiu $v0,$v0,36 */
                uint offsetBase = c.V0;
                c.V0 = c.V0 + 36U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(36U & 65535), c.V0, offsetBase);
                /* addu $a1,$a1,$v0 */
                uint entryLhs = c.A1;
                uint entryRhs = c.V0;
                // A1 now addresses the chosen entry, and S2 keeps it across calls so that +48 can
                // be read again after the dialog.
                c.A1 = entryLhs + entryRhs;
if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, entryLhs, entryRhs);
                /* lw $v1,48($a1) */
                c.V1 = mm.ReadU32(c.A1 + 48U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 48U, c.V1);
                // Cleared on the paths that must skip the tournament start; it stands in for the
                // branches that jump past it.
                bool startTournament = true;
                /* blez $v1 */
                if ((int)c.V1 <= 0)
                {
                    // A signed value of zero or less at entry+48 skips the comparison, the dialog
                    // and the subtraction.
                    c.S2 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
                }
                else
                {
                    /* move $s2,$a1 */
                    c.S2 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
                    /* lw $v0,20($s1) */
                    c.V0 = mm.ReadU32(c.S1 + 20U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 20U, c.V0);
                    /* slt $v0,$v0,$v1 */
                    uint sltLhs = c.V0;
                    uint sltRhs = c.V1;
                    // Signed compare: V0 is 1 when the word at S1+20 is less than the entry value.
                    // For example 100 against 150 gives 1 and takes the message path, while 200
                    // against 150 gives 0 and goes to the dialog.
                    c.V0 = (uint)((int)sltLhs < (int)sltRhs ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, sltLhs, sltRhs);
                    /* beq $v0,$zero */
                    if (c.V0 == 0U)
                    {
                        /* lui $v0,32774 */
                        c.V0 = (uint)(32774U << 16);
// V0 is loaded here only to match the other arm; this path replaces it before using it.
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        /* lui $v0,32774 */
                        c.V0 = (uint)(32774U << 16);
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* lw $s0,6568($v0) */
                        c.S0 = mm.ReadU32(c.V0 + 6568U);
// S0 is the pointer read from the 32774<<16 base plus 6568, offset by 44, and is used as the
// dialog object for Display.
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0 + 6568U, c.S0);
                        /* li $a0,247 */
                        c.A0 = 247U;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        /* addiu $s0,$s0,44 */
                        uint dialogBase = c.S0;
                        c.S0 = c.S0 + 44U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(44U & 65535), c.S0, dialogBase);
                        /* jal TextSys_Word__Fi */
                        c.RA = 0x8002D1C0U;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // TextSys_Word returns in V0 the text for word 247. That text is stored at
                        // dialog+144 before Display, and the handler then returns without
                        // starting.
                        nfs4_nfs4.TextSys_Word__Fi(c, m);
                        /* move $a0,$s0 */
                        c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        /* sw $v0,144($a0) */
                        mm.WriteU32(c.A0 + 144U, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 144U, c.V0);
                        /* jal Display__11tDialogBase */
                        c.RA = 0x8002D1CCU;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Display__11tDialogBase(c, m);
                        startTournament = false;
                    }
                    if (startTournament)
                    {
                        /* addiu $a0,$sp,16 */
                        uint spForDialog = c.SP;
                        // The yes/no dialog is built in this frame at SP+16. Its highest field
                        // written, at +164, ends at SP+184, exactly where the register save area
                        // starts.
                        c.A0 = c.SP + 16U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(16U & 65535), c.A0, spForDialog);
                        /* jal __12tDialogYesNo */
                        c.RA = 0x8002D1DCU;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        __12tDialogYesNo(c, m);
                        /* li $a0,248 */
                        c.A0 = 248U;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        /* jal TextSys_Word__Fi */
                        c.RA = 0x8002D1E4U;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The text for word 248 goes to +144, the constants 802 and 803 to +160
                        // and +164, and the halfword at +136 is cleared before Run.
                        nfs4_nfs4.TextSys_Word__Fi(c, m);
                        /* addiu $s0,$sp,16 */
                        uint spForRun = c.SP;
                        c.S0 = c.SP + 16U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)(16U & 65535), c.S0, spForRun);
                        /* move $a0,$s0 */
                        c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        /* sw $v0,144($s0) */
                        mm.WriteU32(c.S0 + 144U, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144U, c.V0);
                        /* li $v0,802 */
                        c.V0 = 802U;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        /* sw $v0,160($s0) */
                        mm.WriteU32(c.S0 + 160U, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160U, c.V0);
                        /* li $v0,803 */
                        c.V0 = 803U;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        /* sw $v0,164($s0) */
                        mm.WriteU32(c.S0 + 164U, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 164U, c.V0);
                        /* sh $zero,136($s0) */
                        mm.WriteU16(c.S0 + 136U, 0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 136U, 0U);
                        /* jal Run__18tDialogInteractive */
                        c.RA = 0x8002D208U;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Run__18tDialogInteractive(c, m);
                        /* sll $v0,$v0,16 */
                        uint runResult = c.V0;
                        // Only the low 16 bits of Run's result are tested. For example 0x10000
                        // shifts to 0 and counts as declined, while 1 counts as accepted.
                        c.V0 = (uint)(c.V0 << 16);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, runResult);
                        /* beq $v0,$zero */
                        if (c.V0 != 0U)
                        {
                            /* move $a0,$s0 */
                            c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        }
                        else
                        {
                            /* move $a0,$s0 */
                            c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            /* li $a1,2 */
                            c.A1 = 2U;
if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            /* jal ___7tScreen */
                            c.RA = 0x8002D21CU;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // The declined path tears down the stack dialog through ___7tScreen
                            // with A1 = 2 before returning without a tournament.
                            ___7tScreen(c, m);
                            startTournament = false;
                        }
                        if (startTournament)
                        {
                            /* li $a0,26 */
                            c.A0 = 26U;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            /* jal AudioCmn_PlayFESFX__Fi */
                            c.RA = 0x8002D22CU;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // The accepted path plays front-end sound 26.
                            nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
                            /* move $a0,$s0 */
                            c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            /* lw $v1,48($s2) */
                            c.V1 = mm.ReadU32(c.S2 + 48U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 48U, c.V1);
                            /* lw $v0,20($s1) */
                            c.V0 = mm.ReadU32(c.S1 + 20U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 20U, c.V0);
                            /* li $a1,2 */
                            c.A1 = 2U;
if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            /* subu $v0,$v0,$v1 */
                            uint subLhs = c.V0;
                            uint subRhs = c.V1;
                            // The word at S1+20 is reduced by the entry value re-read through S2,
                            // with unsigned wraparound; for example 500 − 150 leaves 350. A0 was
                            // set to S0 earlier, so the ___7tScreen call that follows receives the
                            // dialog.
                            c.V0 = subLhs - subRhs;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, subLhs, subRhs);
                            /* sw $v0,20($s1) */
                            mm.WriteU32(c.S1 + 20U, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 20U, c.V0);
                            /* jal ___7tScreen */
                            c.RA = 0x8002D248U;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            ___7tScreen(c, m);
                        }
                    }
                }
                // Reached when the entry value is zero or less, or when the dialog was accepted.
                if (startTournament)
                {
                    /* lui $a0,32785 */
                    c.A0 = (uint)(32785U << 16);
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    /* addiu $a0,$a0,23952 */
                    uint tournamentBase = c.A0;
                    c.A0 = c.A0 + 23952U;
// A0 gets the same address S1 holds. A1 is set to 1 and A2 to the byte at the 32785<<16 base plus
// 23001 as the remaining arguments.
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(23952U & 65535), c.A0, tournamentBase);
                    /* lui $v0,32785 */
                    c.V0 = (uint)(32785U << 16);
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    /* lbu $a2,23001($v0) */
                    c.A2 = mm.ReadU8(c.V0 + 23001U);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    /* li $a1,1 */
                    c.A1 = 1U;
if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    /* jal StartNewTournament__18tTournamentManagerUcUc */
                    c.RA = 0x8002D260U;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    StartNewTournament__18tTournamentManagerUcUc(c, m);
                    /* lui $v0,32774 */
                    c.V0 = (uint)(32774U << 16);
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    /* lw $v0,7904($v0) */
                    c.V0 = mm.ReadU32(c.V0 + 7904U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904U, c.V0);
                    /* li $v1,1 */
                    c.V1 = 1U;
if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    /* sw $v1,0($s3) */
                    mm.WriteU32(c.S3 + 0U, c.V1);
// The command result is word 1 at +0 and, at +4, the global pointer read from the 32774<<16 base
// plus 7904, offset by 4336.
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 0U, c.V1);
                    /* addiu $v0,$v0,4336 */
                    uint commandBase = c.V0;
                    c.V0 = c.V0 + 4336U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(4336U & 65535), c.V0, commandBase);
                    /* sw $v0,4($s3) */
                    mm.WriteU32(c.S3 + 4U, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 4U, c.V0);
                }
                /* lw $ra,200($sp) */
                c.RA = mm.ReadU32(c.SP + 200U);
// The saved registers are reloaded from the same offsets they were stored at, so the caller's
// S0–S3 and RA are unchanged on return.
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 200U, c.RA);
                /* lw $s3,196($sp) */
                c.S3 = mm.ReadU32(c.SP + 196U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 196U, c.S3);
                /* lw $s2,192($sp) */
                c.S2 = mm.ReadU32(c.SP + 192U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 192U, c.S2);
                /* lw $s1,188($sp) */
                c.S1 = mm.ReadU32(c.SP + 188U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 188U, c.S1);
                /* lw $s0,184($sp) */
                c.S0 = mm.ReadU32(c.SP + 184U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 184U, c.S0);
                /* addiu $sp,$sp,208 */
                uint spRestore = c.SP;
                c.SP = c.SP + 208U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(208U & 65535), c.SP, spRestore);
            }
        }
        /// <summary>
        /// Dispatch for slot 484: a non-null delegate in __HookSlots replaces the translated body
        /// entirely, otherwise the _Orig version runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(484)]
        public static void MenuExtended_EnterUserName__FR12tMenuCommand(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) { var hook = __HookSlots[484]; if (hook != null) { hook(c, m); return; } MenuExtended_EnterUserName__FR12tMenuCommand_Orig(c, m); }
        /// <summary>
        /// Leaf routine with no frame and no calls, so A0 (the command pointer) stays valid until
        /// the final stores.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MenuExtended_EnterUserName__FR12tMenuCommand_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            {
                /* lui $v1,32774 */
                c.V1 = (uint)(32774U << 16);
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                /* lui $v0,32774 */
                c.V0 = (uint)(32774U << 16);
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                /* lw $a2,7904($v0) */
                c.A2 = mm.ReadU32(c.V0 + 7904U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 7904U, c.A2);
                /* lw $v0,6568($v1) */
                c.V0 = mm.ReadU32(c.V1 + 6568U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 6568U, c.V0);
                /* addiu $a1,$a2,12588 */
                uint a2Base = c.A2;
                // A2 is the global pointer read from the 32774<<16 base plus 7904; the structure
                // at A2+12588 is the one filled below.
                c.A1 = c.A2 + 12588U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 6, (short)(12588U & 65535), c.A1, a2Base);
                /* lbu $a3,557($v0) */
                c.A3 = mm.ReadU8(c.V0 + 557U);
// The byte at +557 of the object pointed to from the 32774<<16 base plus 6568 is read twice. A3 is
// stored as a halfword at +128, and V1 becomes a table index.
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                /* lbu $v1,557($v0) */
                c.V1 = mm.ReadU8(c.V0 + 557U);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                /* li $v0,7 */
                c.V0 = 7U;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                /* sh $v0,32($a1) */
                mm.WriteU16(c.A1 + 32U, (ushort)c.V0);
// Halfword +32 of the structure is set to 7.
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 32U, c.V0);
                /* lui $v0,32785 */
                c.V0 = (uint)(32785U << 16);
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                /* addiu $v0,$v0,23580 */
                uint v0Base = c.V0;
                c.V0 = c.V0 + 23580U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(23580U & 65535), c.V0, v0Base);
                /* sll $v1,$v1,3 */
                uint shiftSrc = c.V1;
                // V1 = byte*8 plus the 32785<<16 base plus 23580, which selects an 8-byte item;
                // for example a byte of 3 points 24 bytes in. The result is stored at
                // structure+28.
                c.V1 = (uint)(c.V1 << 3);
if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, shiftSrc);
                /* addu $v1,$v1,$v0 */
                uint sumLhs = c.V1;
                uint sumRhs = c.V0;
                c.V1 = sumLhs + sumRhs;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, sumLhs, sumRhs);
                /* lui $v0,32774 */
                c.V0 = (uint)(32774U << 16);
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                /* lw $v0,11844($v0) */
                c.V0 = mm.ReadU32(c.V0 + 11844U);
// V0 is the pointer read from the 32774<<16 base plus 11844; its word at +100 receives A2.
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 11844U, c.V0);
                /* addiu $a2,$a2,13008 */
                uint a2Before = c.A2;
                // A2 becomes the 7904 pointer plus 13008. That same address is written both to the
                // other object's +100 and to the command's +4.
                c.A2 = c.A2 + 13008U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(13008U & 65535), c.A2, a2Before);
                /* sh $zero,36($a1) */
                mm.WriteU16(c.A1 + 36U, 0);
// Halfwords +34 and +36 of the structure are cleared.
if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 36U, 0U);
                /* sh $zero,34($a1) */
                mm.WriteU16(c.A1 + 34U, 0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 34U, 0U);
                /* sh $a3,128($a1) */
                mm.WriteU16(c.A1 + 128U, (ushort)c.A3);
if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A1 + 128U, c.A3);
                /* sw $v1,28($a1) */
                mm.WriteU32(c.A1 + 28U, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 28U, c.V1);
                /* sw $a2,100($v0) */
                mm.WriteU32(c.V0 + 100U, c.A2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 + 100U, c.A2);
                /* li $v0,1 */
                c.V0 = 1U;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                /* sw $v0,0($a0) */
                mm.WriteU32(c.A0 + 0U, c.V0);
// The command result is word 1 at +0 followed by the A2 address at +4.
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0U, c.V0);
                /* sw $a2,4($a0) */
                mm.WriteU32(c.A0 + 4U, c.A2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 4U, c.A2);
            }
        }
        /// <summary>
        /// Dispatch for slot 485: a non-null delegate in __HookSlots runs instead of
        /// func_8002D2F8_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(485)]
        public static void func_8002D2F8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) { var hook = __HookSlots[485]; if (hook != null) { hook(c, m); return; } func_8002D2F8_Orig(c, m); }
    }
}
