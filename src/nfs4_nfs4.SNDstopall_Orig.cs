/*
 * Runs MIPS routines on an emulated CPU: each method reads and writes registers in CpuContext and
 * words in PSMemory, and mirrors every instruction to PgxpCpu when Pgxp.CpuTracking is set. The
 * public entry points first check __HookSlots and run the installed delegate instead of the _Orig
 * body when one is present. The tick routines share the word at 0x8013EF8C, which gettick_Orig
 * reads and resettick_Orig zeroes, and the GP-relative words at +0x17A8 and +0x17A4. elapsedticks
 * and timedwait read the tick only through the hookable gettick, so a hook on slot 1801 changes
 * what both of them see.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Calls SNDstop once per entry of a table. The count byte is at offset 17 of the block at
        /// 0x80148B9C, the entries pointer is at offset 148, and entries are 100 bytes apart. The
        /// first word of each entry goes to SNDstop in A0. RA, S0, S1 and S2 are saved in a 32-byte
        /// frame and restored at the end, so their loop values never reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDstopall_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint tmp;
            tmp = c.SP;
            c.SP = c.SP - 32;
            // The first numbers in the PgxpCpu calls are MIPS register indices: 29 is sp, 31 ra, 2
            // v0, 3 v1, 4 a0, and 16 to 18 are s0 to s2.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, tmp); }

            /* lui $v0,0x8015 */
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            /* addiu $v1,$v0,-0x7464 */
            tmp = c.V0;
            // 0x80150000 minus 0x7464 gives the block base 0x80148B9C; V1 keeps it for the count
            // read and later hands it to S2 for the loop.
            c.V1 = c.V0 - 29796u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(-29796)), c.V1, tmp); }

            /* sw $ra,0x1C($sp) */
            mem.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }

            /* sw $s2,0x18($sp) */
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }

            /* sw $s1,0x14($sp) */
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }

            /* sw $s0,0x10($sp) */
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }

            /* lbu $v0,0x11($v1) */
            c.V0 = (uint)mem.ReadU8(c.V1 + 17u);
            // A zero count skips the loop entirely. S0 is cleared on both paths because that move
            // sits in the beqz delay slot, which runs whether or not the branch is taken.
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            /* beqz $v0 */
            if (c.V0 == 0u)
            {
                /* move $s0,$zero */
                c.S0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            }
            else
            {
                /* move $s0,$zero */
                c.S0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                /* move $s2,$v1 */
                c.S2 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 3, c.S2); }
                /* move $s1,$zero */
                c.S1 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 16, c.S1); }
                // S1 is the byte offset into the entries, starting at 0, and S0 counts the calls
                // made. With a count of 3, SNDstop gets the words at entries+0, +100 and +200;
                // then 3<3 fails and the loop exits.
                while (true)
                {
                    // Each pass calls Interrupts.Poll before doing any work.
                    Interrupts.Poll(c, m);
                    /* lw $v0,0x94($s2) */
                    c.V0 = mem.ReadU32(c.S2 + 148u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 148u, c.V0); }
                    /* addu $v0,$s1,$v0 */
                    tmp = c.S1;
                    uint addu_tmp_0 = tmp;
                    {
                        uint __rhs0 = (uint)c.V0;
                        // The offset is added to the entries pointer, which is re-read from offset
                        // 148 on every pass, so a callee that changes that pointer moves where the
                        // later entries are read from.
                        c.V0 = unchecked(tmp + __rhs0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, addu_tmp_0, __rhs0); }
                    }
                    /* lw $a0,0x0($v0) */
                    c.A0 = mem.ReadU32(c.V0 + 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 0u, c.A0); }
                    /* addiu $s0,$s0,0x1 */
                    tmp = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, tmp); }
                    /* jal SNDstop */
                    c.RA = 2148437472;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // RA is set to the constant return address before the call, as jal would do,
                    // so a callee that saves or inspects RA sees that value.
                    SNDstop(c, m);
                    /* lbu $v0,0x11($s2) */
                    c.V0 = (uint)mem.ReadU8(c.S2 + 17u);
                    // The count is re-read after every SNDstop call, so a callee that lowers it
                    // ends the loop early.
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }

                    /* slt $v0,$s0,$v0 */
                    {
                        uint __at0 = c.S0;
                        uint __rhs0 = c.V0;
                        // The comparison is signed, but both sides are non-negative here: the
                        // count is a byte from 0 to 255 and S0 starts at 1. Signed and unsigned
                        // comparison therefore agree.
                        c.V0 = ((int)__at0 < (int)__rhs0) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, __at0, __rhs0); }
                    }
                    /* bnez $v0 */
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    /* addiu $s1,$s1,0x64 */
                    tmp = c.S1;
                    c.S1 = c.S1 + 100u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)100), c.S1, tmp); }
                }
                /* addiu $s1,$s1,0x64 */
                tmp = c.S1;
                // This extra 100 comes from the delay slot of the loop branch. S1 is restored from
                // the stack just after it, so the value is discarded.
                c.S1 = c.S1 + 100u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)100), c.S1, tmp); }
            }
            /* lw $ra,0x1C($sp) */
            c.RA = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA); }
            /* lw $s2,0x18($sp) */
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
            /* lw $s1,0x14($sp) */
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            /* lw $s0,0x10($sp) */
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            /* jr $ra */
            /* addiu $sp,$sp,0x20 */
            tmp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, tmp); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1801)]
        public static void gettick(CpuContext c, IMemory m)
        {
            // When slot 1801 holds a delegate, it runs instead of gettick_Orig and must leave the
            // tick in V0 itself. A null slot falls through to the original body.
            var slot = __HookSlots[1801];
            if (slot != null)
            {
                slot(c, m);
                return;
            }
            gettick_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gettick_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            /* lui $v0,0x8014 */
            c.V0 = 2148794368u;
            // This is a leaf routine with no frame. V0 gets the word at 0x80140000 minus 0x1074,
            // which is 0x8013EF8C, the same word resettick_Orig zeroes.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            /* lw $v0,-0x1074($v0) */
            c.V0 = (uint)mem.ReadU32(c.V0 - 4212u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4212u, c.V0); }
            /* jr $ra */
            /* nop */
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1802)]
        public static void elapsedticks(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1802];
            if (slot != null)
            {
                slot(c, m);
                return;
            }
            elapsedticks_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void elapsedticks_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint tmp;
            tmp = c.SP;
            c.SP = c.SP - 24;
            // Uses a 24-byte frame, with S0 saved at +16 and RA at +20.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, tmp); }

            /* sw $s0,0x10($sp) */
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }

            /* lw $s0,0x17A8($gp) */
            c.S0 = mem.ReadU32(c.GP + 5864u);
            // The previous reading at GP+0x17A8 is loaded into S0 before the call. S0 is
            // callee-saved, so it still holds that reading after gettick returns.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.GP + 5864u, c.S0); }

            /* sw $ra,0x14($sp) */
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }

            /* jal gettick */
            c.RA = 2148437556;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            gettick(c, m);
            /* nop */

            /* lw $ra,0x14($sp) */
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
            /* sw $v0,0x17A8($gp) */
            mem.WriteU32(c.GP + 5864u, c.V0);
            // The new reading replaces the stored one before the subtraction, so each call
            // measures from the previous call. Example: a stored 100 and a gettick result of 130
            // store 130 and return 30. Unsigned wrapping keeps the difference right across a
            // rollover: a stored 0xFFFFFFFB and a new reading of 5 give 10.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 5864u, c.V0); }
            /* subu $v0,$v0,$s0 */
            {
                uint __lhs0 = c.V0;
                uint __rhs0 = c.S0;
                c.V0 = unchecked(__lhs0 - __rhs0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 16, c.V0, __lhs0, __rhs0); }
            }
            /* lw $s0,0x10($sp) */
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            /* jr $ra */
            /* addiu $sp,$sp,0x18 */
            tmp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, tmp); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1803)]
        public static void resettick(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1803];
            if (slot != null)
            {
                slot(c, m);
                return;
            }
            resettick_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void resettick_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            /* lui $at,0x8014 */
            c.At = 2148794368u;
            // Zeroes the tick word, reads it back, and copies the value read into both GP+0x17A8
            // and GP+0x17A4. The next elapsedticks call then measures from this reset.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }

            /* sw $zero,-0x1074($at) */
            mem.WriteU32(c.At - 4212u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 4212u, 0u); }

            /* lui $v0,0x8014 */
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            /* lw $v0,-0x1074($v0) */
            c.V0 = (uint)mem.ReadU32(c.V0 - 4212u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4212u, c.V0); }
            /* sw $v0,0x17A8($gp) */
            mem.WriteU32(c.GP + 5864u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 5864u, c.V0); }
            /* jr $ra */
            /* sw $v0,0x17A4($gp) */
            mem.WriteU32(c.GP + 5860u, c.V0);
            // This store is in the jr delay slot, so it still runs before the routine returns.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 5860u, c.V0); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1804)]
        public static void timedwait(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1804];
            if (slot != null)
            {
                slot(c, m);
                return;
            }
            timedwait_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void timedwait_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint tmp;
            tmp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, tmp); }

            /* sw $s0,0x10($sp) */
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }

            /* sw $ra,0x14($sp) */
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }

            /* jal gettick */
            /* move $s0,$a0 */
            c.S0 = c.A0;
            // A0 holds the wait length in ticks. Because it is copied to S0 in the jal delay slot,
            // the copy happens before gettick runs and the value survives the call.
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            c.RA = 2148437636;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            gettick(c, m);
            /* nop */

            /* addu $s0,$v0,$s0 */
            {
                uint __lhs0 = c.V0;
                uint __rhs0 = c.S0;
                // Deadline is now plus length, with wrapping. Example: a length of 10 and a
                // gettick result of 500 give a deadline of 510.
                c.S0 = unchecked(__lhs0 + __rhs0);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 16, c.S0, __lhs0, __rhs0); }
            }
            while (true)
            {
                Interrupts.Poll(c, m);
                /* jal gettick */
                /* nop */
                c.RA = 2148437648;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                gettick(c, m);
                /* nop */

                /* subu $v0,$v0,$s0 */
                {
                    uint __lhs0 = c.V0;
                    uint __rhs0 = c.S0;
                    c.V0 = unchecked(__lhs0 - __rhs0);
                    // The difference now minus deadline is tested as signed, so the loop ends once
                    // the tick reaches the deadline, even across a 32-bit wrap. This holds as long
                    // as the two values are less than 2^31 ticks apart. A length of 0 passes on
                    // the first check unless gettick returns a smaller value than it did a moment
                    // earlier.
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 16, c.V0, __lhs0, __rhs0); }
                }
                /* bgez $v0 */
                if ((int)c.V0 >= 0) break;

                /* move $a0,$zero */
                c.A0 = 0u;
                // While waiting, the loop calls systemtask with A0 set to 0. Nothing in this
                // method writes the tick word, so the loop ends only when code run through
                // Interrupts.Poll, systemtask or a gettick hook changes what gettick returns.
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }

                /* jal systemtask */
                c.RA = 2148437668;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                systemtask(c, m);
            }
            /* lw $ra,0x14($sp) */
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
            /* lw $s0,0x10($sp) */
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            /* jr $ra */
            /* addiu $sp,$sp,0x18 */
            tmp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, tmp); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1805)]
        public static void SNDautovol(CpuContext c, IMemory m)
        {
            // Same dispatch as the other wrappers, using slot 1805: a present hook replaces
            // SNDautovol_Orig completely and nothing after it runs.
            var slot = __HookSlots[1805];
            if (slot != null)
            {
                slot(c, m);
                return;
            }
            SNDautovol_Orig(c, m);
        }
    }


}
