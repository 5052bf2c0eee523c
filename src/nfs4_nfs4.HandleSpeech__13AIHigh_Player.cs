/*
 * Runs one MIPS routine against an emulated CPU context and memory, mirroring each register or
 * memory write to PgxpCpu whenever Pgxp.CpuTracking is on. The hook-slot wrapper either hands the
 * call to an installed delegate or runs HandleSpeech__13AIHigh_Player_Orig. That body takes an
 * object pointer in A0 and picks the smallest signed value among its fields at 0x20, 0x28 and
 * 0x30, skipping any that hold -1. It then maps the word at 0x18 to a code, calling
 * Hud_Perp_OverlayOn__Fii for values 1 to 3. After rewriting a nonzero global word to 2, it uses
 * the chosen value to index a table, passes the entry to Mobile__6SpeechP8Car_tObj, and makes an
 * indirect call through Dispatcher with the code as its second argument. S0, S1 and RA live in a
 * 32-byte stack frame for the whole call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// NoInlining keeps this a separate call target, and the HookSlot index on the next line
        /// must match the __HookSlots index read in the body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(178)]
        public static void HandleSpeech__13AIHigh_Player(CpuContext c, IMemory m)
        {
            // An installed delegate gets the same context and memory and replaces the body
            // completely, because the return skips the _Orig call. A hook that still wants the
            // default behaviour has to call HandleSpeech__13AIHigh_Player_Orig itself.
            var slot = __HookSlots[178]; if (slot != null) { slot(c, m); return; }
            HandleSpeech__13AIHigh_Player_Orig(c, m);
        }

        /// <summary>
        /// Default body, kept public so a hook can run it; calling it directly skips the slot 178
        /// check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HandleSpeech__13AIHigh_Player_Orig(CpuContext c, IMemory m)
        {
            // The cast needs the memory passed in to be a PSMemory, since any other IMemory
            // implementation throws InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            // Holds each loaded value briefly before it is copied into its target register.
            uint __w;
            // @HandleSpeech__13AIHigh_PlayerP8Car_tObj
            c.SP = (uint)(c.SP - 32u);
            // Prologue: the frame is 32 bytes, and the tracking call gets both the new SP and the
            // old one (SP + 32).
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-32), c.SP, c.SP + 32u); }
            // sw       $s0, 0x10($sp)
            mem.WriteU32((uint)(c.SP + 0x10), c.S0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x10, c.S0); }
            // move     $s0, $a0
            c.S0 = c.A0;
            // S0 keeps the incoming object pointer through the whole body because A0 is reused to
            // pass arguments to every later call; the old S0 was saved just before so the epilogue
            // can restore it.
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            // sw       $ra, 0x18($sp)
            mem.WriteU32((uint)(c.SP + 0x18), c.RA);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x18, c.RA); }
            // sw       $s1, 0x14($sp)
            mem.WriteU32((uint)(c.SP + 0x14), c.S1);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x14, c.S1); }
            // lw       $v1, 0x20($s0)
            __w = mem.ReadU32((uint)(c.S0 + 0x20));
            c.V1 = __w;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 0x20, c.V1); }
            // addiu    $v0, $zero, -1
            c.V0 = unchecked((uint)-1);
            // A value of -1 marks a field as unset; the field at 0x20 is the only one of the three
            // with a fallback.
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // bne      $v1, $v0, L_800614F8
            if (c.V1 != c.V0)
            {
                // nop

                // b        L_800614F8
                // move     $s1, $v1
                c.S1 = c.V1;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(17, 3, c.S1); }
                // The move above sits in the branch delay slot, so S1 takes field 0x20 on both
                // paths; only the -1 path goes on to replace it.
                goto L_800614F8;
            }
            // nop

            // move     $s1, $v1
            c.S1 = c.V1;
            // S1 holds -1 only briefly here. It is replaced by the word at offset 0x254 of the
            // object whose pointer is stored at 0x80110D78.
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(17, 3, c.S1); }
            // lui      $v0, 0x8011
            c.V0 = 0x80110000u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // lw       $v0, 0xd78($v0)
            __w = mem.ReadU32((uint)(c.V0 + 0xd78u));
            c.V0 = __w;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0xd78u, c.V0); }
            // lw       $s1, 0x254($v0)
            __w = mem.ReadU32((uint)(c.V0 + 0x254));
            c.S1 = __w;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.V0 + 0x254, c.S1); }
            // From here S1 is a running signed minimum. The fields at 0x28 and 0x30 each replace
            // it only when they are not -1 and compare lower as signed ints. For example, 0x20 =
            // 5, 0x28 = -1 and 0x30 = 3 give S1 = 3, while if all three are -1 the fallback word
            // stays.
            L_800614F8:
            // lw       $v1, 0x28($s0)
            __w = mem.ReadU32((uint)(c.S0 + 0x28));
            c.V1 = __w;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 0x28, c.V1); }
            // addiu    $v0, $zero, -1
            c.V0 = unchecked((uint)-1);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // beq      $v1, $v0, L_80061514
            if (c.V1 == c.V0)
            {
                // slt      $v0, $v1, $s1
                c.V0 = (uint)((int)(c.V1) < (int)(c.S1) ? 1 : 0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 17, c.V0, c.V1, c.S1); }
                // On the -1 path the delay-slot comparison still runs, but its result is dropped
                // because V0 is overwritten right after L_80061514.
                goto L_80061514;
            }
            // slt      $v0, $v1, $s1
            c.V0 = (uint)((int)(c.V1) < (int)(c.S1) ? 1 : 0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 17, c.V0, c.V1, c.S1); }
            // beqz     $v0, L_80061514
            if (c.V0 != 0u)
            {
                // move     $s1, $v1
                c.S1 = c.V1;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(17, 3, c.S1); }
            }
            // Same test for the field at 0x30, made against the minimum found so far.
            L_80061514:
            // lw       $v1, 0x30($s0)
            __w = mem.ReadU32((uint)(c.S0 + 0x30));
            c.V1 = __w;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 0x30, c.V1); }
            // addiu    $v0, $zero, -1
            c.V0 = unchecked((uint)-1);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // beq      $v1, $v0, L_80061530
            if (c.V1 == c.V0)
            {
                // slt      $v0, $v1, $s1
                c.V0 = (uint)((int)(c.V1) < (int)(c.S1) ? 1 : 0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 17, c.V0, c.V1, c.S1); }
                goto L_80061530;
            }
            // slt      $v0, $v1, $s1
            c.V0 = (uint)((int)(c.V1) < (int)(c.S1) ? 1 : 0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 17, c.V0, c.V1, c.S1); }
            // beqz     $v0, L_80061530
            if (c.V0 != 0u)
            {
                // move     $s1, $v1
                c.S1 = c.V1;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(17, 3, c.S1); }
            }
            // V1 = 1 is the first case value tested against the word at offset 0x18.
            L_80061530:
            // addiu    $v1, $zero, 1
            c.V1 = 1u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            // lw       $v0, 0x0($s0)
            __w = mem.ReadU32((uint)(c.S0 + 0x0));
            c.V0 = __w;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x0, c.V0); }
            // lw       $a1, 0x18($s0)
            __w = mem.ReadU32((uint)(c.S0 + 0x18));
            c.A1 = __w;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 0x18, c.A1); }
            // lw       $a0, 0x254($v0)
            __w = mem.ReadU32((uint)(c.V0 + 0x254));
            c.A0 = __w;
            // Every Hud_Perp_OverlayOn__Fii call below takes as A0 the word at 0x254 of the object
            // pointed to by offset 0x0 of S0. It is loaded once before the switch, so each case
            // only sets A1.
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 0x254, c.A0); }
            // beq      $a1, $v1, L_80061564
            if (c.A1 == c.V1)
            {
                // slti     $v0, $a1, 0x2
                c.V0 = (uint)((int)(c.A1) < (int)((short)2u) ? 1 : 0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, (short)2u, c.V0, c.A1); }
                goto L_80061564;
            }
            // slti     $v0, $a1, 0x2
            c.V0 = (uint)((int)(c.A1) < (int)((short)2u) ? 1 : 0);
            // Signed dispatch on the word at 0x18: 1 goes to L_80061564, 0 or any negative value
            // to L_80061560, 2 to L_80061578, 3 to L_80061584, and anything above 3 falls through
            // to L_80061560.
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, (short)2u, c.V0, c.A1); }
            // bnez     $v0, L_80061560
            if (c.V0 != 0u)
            {
                // addiu    $v0, $zero, 2
                c.V0 = 2u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                goto L_80061560;
            }
            // addiu    $v0, $zero, 2
            c.V0 = 2u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // beq      $a1, $v0, L_80061578
            if (c.A1 == c.V0)
            {
                // addiu    $v0, $zero, 3
                c.V0 = 3u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                goto L_80061578;
            }
            // addiu    $v0, $zero, 3
            c.V0 = 3u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // beq      $a1, $v0, L_80061584
            if (c.A1 == c.V0)
            {
                goto L_80061584;
            }
            // Default case: no overlay call, and the code is 4.
            L_80061560:
            // addiu    $s0, $zero, 4
            c.S0 = 4u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
            goto loc_800615A4;
            // Case 1: overlay with second argument 0. The code 2 is set in the delay slot of the
            // branch after the call returns.
            L_80061564:
            // addiu    $a1, $zero, 0
            c.A1 = 0u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            // jal      Hud_Perp_OverlayOn__Fii
            c.RA = 0x80062D88u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Hud_Perp_OverlayOn__Fii(c, m);
            // b        loc_800615A4
            // addiu    $s0, $zero, 2
            c.S0 = 2u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
            goto loc_800615A4;
            // Case 2: overlay with second argument 1. The code then comes from the signed word at
            // offset 0x80 of S0, giving 8 when that word is below 3 and the word plus 6 otherwise.
            L_80061578:
            // addiu    $a1, $zero, 1
            c.A1 = 1u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            // jal      Hud_Perp_OverlayOn__Fii
            c.RA = 0x80062D98u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Hud_Perp_OverlayOn__Fii(c, m);
            // lw       $a0, 0x80($s0)
            __w = mem.ReadU32((uint)(c.S0 + 0x80));
            c.A0 = __w;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 0x80, c.A0); }
            // slti     $v0, $a0, 0x3
            c.V0 = (uint)((int)(c.A0) < (int)((short)3u) ? 1 : 0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, (short)3u, c.V0, c.A0); }
            // bnez     $v0, loc_800615A4
            if (c.V0 != 0u)
            {
                // addiu    $s0, $zero, 8
                c.S0 = 8u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                goto loc_800615A4;
            }
            // addiu    $s0, $zero, 8
            c.S0 = 8u;
            // Execution reaches this point only when the word is 3 or more, and the 8 just written
            // is replaced. A word of 5 gives code 11, while a word of 2 takes the branch above and
            // keeps 8.
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
            // addiu    $s0, $a0, 6
            c.S0 = c.A0 + 6u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(16, 4, (short)6, c.S0, c.A0); }
            goto loc_800615A4;
            // Case 3: overlay with second argument 2, and the code is 1.
            L_80061584:
            // addiu    $a1, $zero, 2
            c.A1 = 2u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            // jal      Hud_Perp_OverlayOn__Fii
            c.RA = 0x80062DBCu;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Hud_Perp_OverlayOn__Fii(c, m);
            // addiu    $s0, $zero, 1
            c.S0 = 1u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
            // All cases meet here with the code in S0 and the minimum index in S1.
            loc_800615A4:
            // lui      $v0, 0x8014
            c.V0 = 0x80140000u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // lw       $v0, -0x279c($v0)
            __w = mem.ReadU32((uint)(c.V0 + 0xffffd864u));
            c.V0 = __w;
            // Adding 0xFFFFD864 wraps in uint arithmetic, which gives 0x8013D864, the same address
            // as 0x80140000 minus 0x279C.
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0xffffd864u, c.V0); }
            // beqz     $v0, L_800615EC
            if (c.V0 == 0u)
            {
                // nop

                // addiu    $v0, $zero, 2
                c.V0 = 2u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                goto L_800615EC;
            }
            // nop

            // addiu    $v0, $zero, 2
            c.V0 = 2u;
            // The store only happens when the word is nonzero, so any nonzero value becomes 2 and
            // zero stays zero.
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // lui      $at, 0x8014
            c.At = 0x80140000u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // sw       $v0, -0x279c($at)
            mem.WriteU32((uint)(c.At + 0xffffd864u), c.V0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 0xffffd864u, c.V0); }
            // S1 indexes a table of 4-byte words starting at 0x80110CA0; for example, S1 = 3 reads
            // the entry at 0x80110CAC.
            L_800615EC:
            // lui      $v1, 0x8011
            c.V1 = 0x80110000u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // addiu    $v1, $v1, 0xca0
            c.V1 = (uint)(int)((int)c.V1 + 3232);
            // Adding 3232 (0xCA0) to the upper half loaded just above forms the table base
            // 0x80110CA0.
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)3232, c.V1, c.V1 - 3232u); }
            // sll      $v0, $s1, 2
            c.V0 = unchecked(c.S1 << 2);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 2, c.V0, c.S1); }
            // addu     $v0, $v0, $v1
            c.V0 = unchecked(c.V0 + c.V1);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, c.V0 - c.V1, c.V1); }
            // lw       $a0, 0x0($v0)
            __w = mem.ReadU32((uint)(c.V0 + 0x0));
            c.A0 = __w;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 0x0, c.A0); }
            // jal      Mobile__6SpeechP8Car_tObj
            c.RA = 0x80062DF8u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // A0 carries the table entry, and the value left in V0 is then used as an object
            // pointer.
            Mobile__6SpeechP8Car_tObj(c, m);
            // lw       $v1, 0x4c($v0)
            __w = mem.ReadU32((uint)(c.V0 + 0x4c));
            c.V1 = __w;
            // The word at 0x4C of that object points to a table. That table's signed halfword at
            // 0x48 is added to the object pointer to form A0, and its word at 0x4C becomes the
            // call target in V1, while A1 carries the code from S0.
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 0x4c, c.V1); }
            // move     $a1, $s0
            c.A1 = c.S0;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            // lh       $a0, 0x48($v1)
            __w = (uint)(short)mem.ReadU16((uint)(c.V1 + 0x48));
            c.A0 = __w;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V1 + 0x48, c.A0); }
            // lw       $v1, 0x4c($v1)
            __w = mem.ReadU32((uint)(c.V1 + 0x4c));
            c.V1 = __w;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 0x4c, c.V1); }
            // addu     $a0, $v0, $a0
            c.A0 = unchecked(c.V0 + c.A0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, c.V0, c.A0 - c.V0); }
            // jalr     $v1
            c.RA = 0x80062E14u;
            // The indirect call goes through Dispatcher.Call with the target address loaded into
            // V1, after RA is set for the call.
            Dispatcher.Call(c, m, c.V1);
            // lw       $ra, 0x18($sp)
            __w = mem.ReadU32((uint)(c.SP + 0x18));
            c.RA = __w;
            // Epilogue: reloads RA, S1 and S0 from the same frame offsets the prologue used.
            // Skipping this would leave the caller with S0 and S1 overwritten.
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x18, c.RA); }
            // lw       $s1, 0x14($sp)
            __w = mem.ReadU32((uint)(c.SP + 0x14));
            c.S1 = __w;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x14, c.S1); }
            // lw       $s0, 0x10($sp)
            __w = mem.ReadU32((uint)(c.SP + 0x10));
            c.S0 = __w;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x10, c.S0); }
            // addiu    $sp, $sp, 0x20
            c.SP = (uint)(c.SP + 32u);
            // Releases the 32-byte frame, returning SP to the value it had on entry.
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, c.SP - 32u); }
            return;
        }

        /// <summary>
        /// Same hook pattern as above, tied to slot 179.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(179)]
        public static void MaintainAvailableCops__13AIHigh_Player(CpuContext c, IMemory m)
        {
            // A non-null slot 179 delegate runs instead of the _Orig method, never in addition to
            // it.
            var slot = __HookSlots[179]; if (slot != null) { slot(c, m); return; }
            MaintainAvailableCops__13AIHigh_Player_Orig(c, m);
        }
    }
}
