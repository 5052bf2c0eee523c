/*
 * Two sound routines act on the channel resolved from their first argument, but only when the
 * enable byte at 0x80148BD8 is nonzero; otherwise they return -10. Each wraps its work in
 * iSNDenteraudio and iSNDleaveaudio, resolves the argument through iSNDgetchan, and walks the
 * entries iSNDpatchkey yields through a cursor word on the stack. SNDstop_Orig calls iSNDstop on
 * each entry. SNDpitchmult_Orig stores a 16-bit value into a 100-byte record and recomputes pitch.
 * Both run MIPS-style code on a CpuContext and PSMemory, restore callee-saved registers before
 * returning, and report register writes to PGXP when tracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// With the enable byte clear, this returns -10 in V0 and makes no calls. Otherwise it
        /// returns iSNDgetchan's result, and when that result is non-negative it first calls
        /// iSNDstop on every entry iSNDpatchkey yields. The 32-byte frame keeps the cursor at
        /// SP+16, the caller's S0 at SP+24 and RA at SP+28.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDstop_Orig(CpuContext c, IMemory m)
        {
            // The byte and word accessors used below belong to PSMemory, so the IMemory passed in
            // must be one; nested calls still receive the original m.
            PSMemory b = (PSMemory)m;
            // lui       $v0, 0x8015
            c.V0 = 0x8015_0000;
            // Each Pgxp block runs only while CPU tracking is on and records the register write
            // just made, using MIPS register numbers (2 is v0, 4 a0, 5 a1, 16 s0, 29 sp, 31 ra).
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // lb        $v0, -0x7428($v0)
            c.V0 = (uint)(int)((sbyte)b.ReadU8(c.V0 + 0xFFFF8BD8));
            // 0x80150000 plus the offset 0xFFFF8BD8 wraps to 0x80148BD8. The byte is
            // sign-extended, so any nonzero value, 0x80 to 0xFF included, takes the active path.
            if (Pgxp.CpuTracking)
            {
                // A byte loaded from memory carries no tracked value, so v0's tracking is dropped
                // rather than recorded.
                PgxpCpu.Invalidate(2);
            }
            // addiu     $sp, $sp, -0x20
            uint OLD = c.SP;
            // Adding 0xFFFFFFE0 wraps to SP - 32, which opens the frame.
            c.SP = c.SP + 0xFFFFFFE0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -32, c.SP, OLD);
            }
            // sw        $s0, 0x18($sp)
            b.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 24, c.S0);
            }
            // move      $s0, $a0
            c.S0 = c.A0;
            // S0 was saved at SP+24 just above and now holds the argument, because iSNDenteraudio
            // may overwrite A0.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }
            // bnez      $v0
            if (c.V0 != 0)
            {
                // sw        $ra, 0x1C($sp)
                b.WriteU32(c.SP + 28, c.RA);
                // RA is saved at SP+28 before the first call replaces it; the disabled branch
                // saves it too, so the shared epilogue can reload it on either path.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, c.SP + 28, c.RA);
                }
                // jal       iSNDenteraudio
                c.RA = 0x800E8A98;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // RA was set to the return address a jal would leave, so callees that store or
                // compare RA see that value; the C# call itself returns here as usual.
                iSNDenteraudio(c, m);
                // move      $a0, $s0
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                // jal       iSNDgetchan
                c.RA = 0x800E8AA0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // iSNDgetchan gets the original argument in A0; its result is kept in S0, which
                // survives the later calls and becomes the return value.
                iSNDgetchan(c, m);
                // move      $s0, $v0
                c.S0 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 2, c.S0);
                }
                // bgez      $s0
                if ((int)c.S0 < 0)
                {
                    // li        $v0, 0xFFFFFFFF
                    c.V0 = 0xFFFFFFFF;
                    // A negative result skips the loop, but iSNDleaveaudio still runs below, so
                    // enter and leave stay paired, and the negative value is returned.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    // li        $v0, 0xFFFFFFFF
                    c.V0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // sw        $v0, 0x10($sp)
                    b.WriteU32(c.SP + 16, c.V0);
                    // The -1 just stored at SP+16 seeds the cursor; its address is passed in A1 on
                    // every iSNDpatchkey call so that routine can advance it.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    }
                    // move      $a0, $s0
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    // The loop ends only through its break; each pass asks iSNDpatchkey for the
                    // next entry of the channel in A0.
                    while (true)
                    {
                        // Polling at the top of each pass lets pending interrupts be serviced
                        // while the loop runs for however many entries there are.
                        Interrupts.Poll(c, m);
                        // addiu     $a1, $sp, 0x10
                        OLD = c.SP;
                        c.A1 = c.SP + 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 29, 16, c.A1, OLD);
                        }
                        // jal       iSNDpatchkey
                        c.RA = 0x800E8ABC;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        iSNDpatchkey(c, m);
                        // beqz      $v0
                        if (c.V0 == 0)
                        {
                            // A zero result from iSNDpatchkey ends the walk; a nonzero result
                            // means the cursor word now names an entry.
                            break;
                        }
                        // lw        $a0, 0x10($sp)
                        c.A0 = b.ReadU32(c.SP + 16);
                        // The cursor word is read back after iSNDpatchkey, so iSNDstop receives
                        // the entry it produced, not the channel.
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.SP + 16, c.A0);
                        }
                        // jal       iSNDstop
                        c.RA = 0x800E8AD0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        iSNDstop(c, m);
                        // move      $a0, $s0
                        c.A0 = c.S0;
                        // A0 is reloaded from S0 because iSNDstop may overwrite it and
                        // iSNDpatchkey expects the channel again.
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                    }
                }
                // jal       iSNDleaveaudio
                c.RA = 0x800E8AE0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // Reached after both iSNDgetchan outcomes, closing the bracket opened by
                // iSNDenteraudio.
                iSNDleaveaudio(c, m);
                // move      $v0, $s0
                c.V0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 16, c.V0);
                }
            }
            else
            {
                // sw        $ra, 0x1C($sp)
                b.WriteU32(c.SP + 28, c.RA);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, c.SP + 28, c.RA);
                }
                // li        $v0, -0xA
                c.V0 = 0xFFFFFFF6;
                // 0xFFFFFFF6 is -10, the result when the enable byte is zero.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // lw        $ra, 0x1C($sp)
            c.RA = b.ReadU32(c.SP + 28);
            // The shared epilogue reloads RA and S0 from the frame and then releases the 32 bytes,
            // leaving the caller's registers as they were.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 28, c.RA);
            }
            // lw        $s0, 0x18($sp)
            c.S0 = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 24, c.S0);
            }
            // addiu     $sp, $sp, 0x20
            OLD = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 32, c.SP, OLD);
            }
        }

        /// <summary>
        /// A hook stored in slot 1796 runs instead of SNDpitchmult_Orig, not in addition to it;
        /// with an empty slot the original body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1796)]
        public static void SNDpitchmult(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so installing or clearing a hook takes effect on the
            // next call.
            Action<CpuContext, IMemory> hook = __HookSlots[1796];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                SNDpitchmult_Orig(c, m);
            }
        }

        /// <summary>
        /// For each entry iSNDpatchkey yields for the channel resolved from A0, this stores the
        /// 16-bit value from A1 and recomputes pitch. It returns -10 when the enable byte is clear,
        /// otherwise the iSNDgetchan result. The 48-byte frame keeps the cursor at SP+16 and saves
        /// S0, S1, S2, S3 and RA at SP+24 through SP+40.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDpitchmult_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            // addiu     $sp, $sp, -0x30
            uint NEW;
            uint OLD = c.SP;
            // Adding 0xFFFFFFD0 wraps to SP - 48.
            c.SP = c.SP + 0xFFFFFFD0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -48, c.SP, OLD);
            }
            // sw        $s0, 0x18($sp)
            b.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 24, c.S0);
            }
            // move      $s0, $a0
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }
            // lui       $v0, 0x8015
            c.V0 = 0x8015_0000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // sw        $s3, 0x24($sp)
            b.WriteU32(c.SP + 36, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 36, c.S3);
            }
            // addiu     $s3, $v0, -0x7464
            OLD = c.V0;
            // S3 = 0x80150000 - 0x7464 = 0x80148B9C, a base kept across calls. S3+60 is
            // 0x80148BD8, the same enable byte SNDstop_Orig tests, and S3+148 is 0x80148C30.
            c.S3 = c.V0 + 0xFFFF8B9C;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(19, 2, -29796, c.S3, OLD);
            }
            // sw        $ra, 0x28($sp)
            b.WriteU32(c.SP + 40, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 40, c.RA);
            }
            // sw        $s2, 0x20($sp)
            b.WriteU32(c.SP + 32, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 32, c.S2);
            }
            // sw        $s1, 0x1C($sp)
            b.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 28, c.S1);
            }
            // lb        $v0, 0x3C($s3)
            c.V0 = (uint)(int)((sbyte)b.ReadU8(c.S3 + 60));
            // As in SNDstop_Orig, the byte is sign-extended and any nonzero value enables the
            // path.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            // bnez      $v0
            if (c.V0 != 0)
            {
                // move      $s2, $a1
                c.S2 = c.A1;
                // The value argument moves into callee-saved S2 because A1 is reused for the
                // cursor address and the calls may overwrite it.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(18, 5, c.S2);
                }
                // jal       iSNDenteraudio
                c.RA = 0x800E8B38;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                iSNDenteraudio(c, m);
                // move      $a0, $s0
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                // jal       iSNDgetchan
                c.RA = 0x800E8B40;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // The iSNDgetchan result goes to S1, freeing S0 to point at each record inside the
                // loop; S1 is what gets returned.
                iSNDgetchan(c, m);
                // move      $s1, $v0
                c.S1 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(17, 2, c.S1);
                }
                // bgez      $s1
                if ((int)c.S1 < 0)
                {
                    // li        $v0, 0xFFFFFFFF
                    c.V0 = 0xFFFFFFFF;
                    // A negative channel skips the loop, still reaches iSNDleaveaudio, and is
                    // returned unchanged.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    // li        $v0, 0xFFFFFFFF
                    c.V0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // sw        $v0, 0x10($sp)
                    b.WriteU32(c.SP + 16, c.V0);
                    // The cursor at SP+16 is seeded with -1 and its address goes to iSNDpatchkey
                    // in A1 on each pass.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    }
                    // move      $a0, $s1
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 17, c.A0);
                    }
                    // The loop exits only through one of its two breaks: when no entry remains, or
                    // when an entry already holds the value.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // addiu     $a1, $sp, 0x10
                        OLD = c.SP;
                        c.A1 = c.SP + 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 29, 16, c.A1, OLD);
                        }
                        // jal       iSNDpatchkey
                        c.RA = 0x800E8B5C;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        iSNDpatchkey(c, m);
                        // beqz      $v0
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        // lw        $a0, 0x10($sp)
                        c.A0 = b.ReadU32(c.SP + 16);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.SP + 16, c.A0);
                        }
                        // lw        $v1, 0x94($s3)
                        c.V1 = b.ReadU32(c.S3 + 148);
                        // The record table pointer at 0x80148C30 is reloaded on each pass, so any
                        // change the calls below make to it is picked up for the next entry.
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.S3 + 148, c.V1);
                        }
                        // sll       $v0, $a0, 1
                        c.V0 = c.A0 << 1;
                        // These shift-and-add steps compute index * 100. For index 3: 6 + 3 = 9, 9
                        // << 3 = 72, 72 + 3 = 75, 75 << 2 = 300, so entry 3 starts 300 bytes past
                        // the table base.
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
                        }
                        // addu      $v0, $v0, $a0
                        NEW = c.V0;
                        c.V0 = NEW + c.A0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 4, c.V0, NEW, c.A0);
                        }
                        // sll       $v0, $v0, 3
                        NEW = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 3, c.V0, NEW);
                        }
                        // addu      $v0, $v0, $a0
                        NEW = c.V0;
                        c.V0 = NEW + c.A0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 4, c.V0, NEW, c.A0);
                        }
                        // sll       $v0, $v0, 2
                        NEW = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 2, c.V0, NEW);
                        }
                        // addu      $s0, $v1, $v0
                        NEW = c.V1;
                        c.S0 = NEW + c.V0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(16, 3, 2, c.S0, NEW, c.V0);
                        }
                        // lh        $v0, 0x60($s0)
                        c.V0 = b.ReadU16(c.S0 + 96u);
                        // Offset 96 is where this method stores the value; it is read without sign
                        // extension and compared with S2 as passed.
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.S0 + 96, c.V0);
                        }
                        // beq       $v0, $s2
                        if (c.V0 == c.S2)
                        {
                            // When a record already holds the value, the whole loop ends, so later
                            // entries are not visited and no pitch is recomputed.
                            break;
                        }
                        // sh        $s2, 0x60($s0)
                        b.WriteU16(c.S0 + 96, (ushort)(c.S2 & 0xFFFF));
                        // Only the low 16 bits of S2 fit the halfword field; higher bits are
                        // dropped.
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(18, c.S0 + 96, c.S2);
                        }
                        // jal       iSNDcalcpitch
                        c.RA = 0x800E8B9C;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // iSNDcalcpitch is called with A0 still holding the entry index read from
                        // the cursor.
                        iSNDcalcpitch(c, m);
                        // lw        $a0, 0x10($sp)
                        c.A0 = b.ReadU32(c.SP + 16);
                        // A0 is reloaded from the cursor because iSNDcalcpitch may overwrite it.
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.SP + 16, c.A0);
                        }
                        // lh        $a1, 0x62($s0)
                        c.A1 = unchecked((uint)(short)b.ReadU16(c.S0 + 98u));
                        // iSNDplatformpitch then receives the index and the sign-extended halfword
                        // at record offset 98.
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(5, c.S0 + 98, c.A1);
                        }
                        // jal       iSNDplatformpitch
                        c.RA = 0x800E8BAC;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        iSNDplatformpitch(c, m);
                        // move      $a0, $s1
                        c.A0 = c.S1;
                        // The channel goes back into A0 for the next iSNDpatchkey call.
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 17, c.A0);
                        }
                    }
                }
                // jal       iSNDleaveaudio
                c.RA = 0x800E8BBC;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                iSNDleaveaudio(c, m);
                // move      $v0, $s1
                c.V0 = c.S1;
                // The channel from iSNDgetchan, negative or not, is the return value.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 17, c.V0);
                }
            }
            else
            {
                // move      $s2, $a1
                c.S2 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(18, 5, c.S2);
                }
                // li        $v0, -0xA
                c.V0 = 0xFFFFFFF6;
                // 0xFFFFFFF6 is -10, returned when the enable byte is zero.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // lw        $ra, 0x28($sp)
            c.RA = b.ReadU32(c.SP + 40);
            // The epilogue reloads RA, S3, S2, S1 and S0 from the same offsets they were saved to.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 40, c.RA);
            }
            // lw        $s3, 0x24($sp)
            c.S3 = b.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 36, c.S3);
            }
            // lw        $s2, 0x20($sp)
            c.S2 = b.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 32, c.S2);
            }
            // lw        $s1, 0x1C($sp)
            c.S1 = b.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 28, c.S1);
            }
            // lw        $s0, 0x18($sp)
            c.S0 = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 24, c.S0);
            }
            // addiu     $sp, $sp, 0x30
            OLD = c.SP;
            // Adding 48 releases the frame, leaving SP as the caller had it.
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 48, c.SP, OLD);
            }
        }

        /// <summary>
        /// Slot 1797 works like slot 1796: a stored hook replaces SNDmastervol_Orig, and an empty
        /// slot runs it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1797)]
        public static void SNDmastervol(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1797];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                SNDmastervol_Orig(c, m);
            }
        }
    }
}
