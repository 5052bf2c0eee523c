using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Address: 0x8007DC38
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Texture_MenuReleaseClutId__Fs_Orig(CpuContext c, IMemory m)
        {
            // Returns a palette id to one of two free lists. Bits 6 to 15 of the 16-bit id, read
            // as signed, pick the list. Below 488 the id goes to the list at gp+0x15D8, with its
            // count at gp+0x15DC. Otherwise it goes to the list at gp+0x15D0, with its count at
            // gp+0x15D4. For example, id 0x79C0 gives 487 and the first list, and id 0x7A00 gives
            // 488 and the second. An id with bit 15 set reads as negative and always takes the
            // first list.
            PSMemory _mem = (PSMemory) m;
            // prev keeps a register's old value so the Pgxp tracker can be told the source of an
            // in-place update. It plays no part in the result.
            uint prev;
        /* addiu     $a1, $a0, 0x0 */  c.A1 = (uint) c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        /* sll       $v0, $a1, 16 */  c.V0 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, c.A1);
        /* sra       $v0, $v0, 22 */  prev = c.V0; c.V0 = (uint)((int)c.V0 >> 22); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 22, c.V0, prev);
        /* slti      $v0, $v0, 0x1e8 */  prev = c.V0; c.V0 = ((int) c.V0 < 488 ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short) (488), c.V0, prev);
        /* beqz      $v0, L_8007DCD0 */
        if (c.V0 != 0)
        {
            //  L_8007DC68:
                    /* lw        $v0, 0x15dc($gp) */  c.V0 = (uint)(_mem.ReadU32(c.GP + 5596)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5596, c.V0);
                    /* lw        $a0, 0x15d8($gp) */  c.A0 = (uint)(_mem.ReadU32(c.GP + 5592)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 5592, c.A0);
                    /* sll       $v1, $v0, 1 */  c.V1 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
                    /* addiu     $v0, $v0, 0x1 */  prev = c.V0; c.V0 = (uint)((int)c.V0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) (1), c.V0, prev);
                    /* addu      $v1, $v1, $a0 */  prev = c.V1; c.V1 = c.V1 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, prev, c.A0);
                    /* sh        $a1, 0x0($v1) */  _mem.WriteU16((c.V1), ((ushort) c.A1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V1, c.A1);
                    /* sw        $v0, 0x15dc($gp) */  _mem.WriteU32((c.GP + 5596), (c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5596, c.V0);
					// Each push stores the id as a halfword at base + count * 2 and only then
					// bumps the count, so the count equals the number of ids held. Releasing the
					// same id twice stores it twice.
					return;
        }
        else
        {
            //  L_8007DCD0:
                    /* lw        $v0, 0x15d4($gp) */  c.V0 = (uint)(_mem.ReadU32(c.GP + 5588)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5588, c.V0);
                    /* lw        $a0, 0x15d0($gp) */  c.A0 = (uint)(_mem.ReadU32(c.GP + 5584)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 5584, c.A0);
                    /* sll       $v1, $v0, 1 */  c.V1 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
                    /* addiu     $v0, $v0, 0x1 */  prev = c.V0; c.V0 = (uint)((int)c.V0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) (1), c.V0, prev);
                    /* addu      $v1, $v1, $a0 */  prev = c.V1; c.V1 = c.V1 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, prev, c.A0);
                    /* sh        $a1, 0x0($v1) */  _mem.WriteU16((c.V1), ((ushort) c.A1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V1, c.A1);
                    /* sw        $v0, 0x15d4($gp) */  _mem.WriteU32((c.GP + 5588), (c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5588, c.V0);

        }
			return;
        }

        /// <summary>
        /// Address: 0x8007E2C8
        /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [HookSlot(1617)]
        public static void Texture_ColorCarPalette__FPcT0i(CpuContext c, IMemory m)
            {
                // A mod hook in slot 1617 replaces the original body outright; the original runs
                // only when the slot is empty. The hook gets the same CPU context and memory, so
                // it reads its arguments from the registers and must leave results there.
                var hook = __HookSlots[1617];
                if (hook != null) { hook(c, m); return; }
                Texture_ColorCarPalette__FPcT0i_Orig(c, m);
            }

                    /// <summary>Original implementation of 0x8007E2C8.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Texture_ColorCarPalette__FPcT0i_Orig(CpuContext c, IMemory m)
        {
            // Copies a2 halfword colours from a0 to a1. The source start is a0 plus the word at
            // gp+0x15AC times 32 bytes, so each selector step skips 16 colours. With a selector of
            // 3 and a count of 16, the copy reads bytes 96 to 127 past a0.
            PSMemory _mem = (PSMemory) m;
            uint prev;
        /* lw        $v0, 0x15ac($gp) */  c.V0 = (uint)(_mem.ReadU32(c.GP + 5548)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5548, c.V0);
        /* addiu     $v1, $a2, -0x1 */  c.V1 = (uint)((int)c.A2 + -1); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, (short) (-1), c.V1, c.A2);
        /* sll       $v0, $v0, 5 */  prev = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
        /* beqz      $a2, L_8007E320 */
        if (c.A2 == 0)
        {
            //  L_8007E30C:
                /* addu      $a0, $a0, $v0 */  prev = c.A0; c.A0 = c.A0 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, prev, c.V0);
				// With a count of zero nothing is written, but a0 is still moved to the selected
				// block.
				return;
        }
        else
        {
            //  L_8007E320:
                    /* addu      $a0, $a0, $v0 */  prev = c.A0; c.A0 = c.A0 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, prev, c.V0);
                    /* addiu     $a2, $zero, -0x1 */  c.A2 = unchecked((uint)((int)0 + -1)); if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    //  L_8007E344:
                    while (true)
                    {
                        // v1 counts down from a2 - 1 and the loop stops after the copy that brings
                        // it to -1, so exactly a2 colours are copied when a2 is positive. a0
                        // advances before each store; a1 advances only when another pass follows.
                        Interrupts.Poll(c, m);
                        /* lh        $v0, 0x0($a0) */  c.V0 = (uint)(_mem.ReadU16(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                        /* addiu     $a0, $a0, 0x2 */  prev = c.A0; c.A0 = (uint)((int)c.A0 + 2); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) (2), c.A0, prev);
                        /* addiu     $v1, $v1, -0x1 */  prev = c.V1; c.V1 = (uint)((int)c.V1 + -1); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short) (-1), c.V1, prev);
                        /* sh        $v0, 0x0($a1) */  _mem.WriteU16((c.A1), ((ushort) c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1, c.V0);
                        /* beq       $v1, $a2, L_8007E370 */
                        if (c.V1 == c.A2)
                        {
                            break;
                        }
                        /* addiu     $a1, $a1, 0x2 */  prev = c.A1; c.A1 = (uint)((int)c.A1 + 2); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short) (2), c.A1, prev);
                    }
                //  L_8007E370:
                    /* addiu     $a1, $a1, 0x2 */  prev = c.A1; c.A1 = (uint)((int)c.A1 + 2); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short) (2), c.A1, prev);
        }
			// On exit a0 and a1 point just past the copied colours, and a2 holds -1.
			return;
        }

        /// <summary>
        /// Address: 0x8007E390
        /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [HookSlot(1618)]
        public static void Texture_CopyPalette__FPciii(CpuContext c, IMemory m)
            {
                // Same hook pattern as above, on slot 1618.
                var hook = __HookSlots[1618];
                if (hook != null) { hook(c, m); return; }
                Texture_CopyPalette__FPciii_Orig(c, m);
            }

                    /// <summary>Original implementation of 0x8007E390.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Texture_CopyPalette__FPciii_Orig(CpuContext c, IMemory m)
        {
            // Appends one entry to the palette queue whose base is the word at gp+0x15B0, using
            // the count at gp+0x15B4 as the index. Each entry is 520 bytes (count * 65 * 8). It
            // holds a word from a2 at +0, a word from a3 at +4, then a1 halfword colours from a0
            // starting at +8, so 256 colours fill it. For a count of 2 the entry starts 1040 bytes
            // past the base.
            PSMemory _mem = (PSMemory) m;
            uint prev;
        /* lw        $v0, 0x15b4($gp) */  c.V0 = (uint)(_mem.ReadU32(c.GP + 5556)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5556, c.V0);
        /* addiu     $t0, $zero, 0x0 */  c.T0 = (uint)((int)0 + 0); if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
        /* sll       $v1, $v0, 6 */  c.V1 = c.V0 << 6; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 6, c.V1, c.V0);
        /* addu      $v1, $v1, $v0 */  prev = c.V1; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
        /* lw        $v0, 0x15b0($gp) */  c.V0 = (uint)(_mem.ReadU32(c.GP + 5552)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5552, c.V0);
        /* sll       $v1, $v1, 3 */  prev = c.V1; c.V1 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, prev);
        /* addu      $v1, $v1, $v0 */  prev = c.V1; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
        /* addiu     $t1, $v1, 0x8 */  c.T1 = (uint)((int)c.V1 + 8); if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 3, (short) (8), c.T1, c.V1);
        /* sw        $a2, 0x0($v1) */  _mem.WriteU32((c.V1), (c.A2)); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1, c.A2);
        /* blez      $a1, L_8007E450 */
        if ((int) c.A1 <= 0)
        {
            //  L_8007E444:
                /* sw        $a3, 0x4($v1) */  _mem.WriteU32((c.V1 + 4), (c.A3)); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 + 4, c.A3);
        }
        else
        {
            //  L_8007E450:
                    /* sw        $a3, 0x4($v1) */  _mem.WriteU32((c.V1 + 4), (c.A3)); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 + 4, c.A3);
                    //  L_8007E458:
                    while (true)
                    {
                        // The a1 > 0 check above guarantees at least one pass. The loop stops once
                        // t0 reaches a1.
                        Interrupts.Poll(c, m);
                        /* lh        $v0, 0x0($a0) */  c.V0 = (uint)(_mem.ReadU16(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                        /* addiu     $a0, $a0, 0x2 */  prev = c.A0; c.A0 = (uint)((int)c.A0 + 2); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) (2), c.A0, prev);
                        /* addiu     $t0, $t0, 0x1 */  prev = c.T0; c.T0 = (uint)((int)c.T0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short) (1), c.T0, prev);
                        /* sh        $v0, 0x0($t1) */  _mem.WriteU16((c.T1), ((ushort) c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T1, c.V0);
                        /* slt       $v0, $t0, $a1 */  c.V0 = ((int)(c.T0) < (int)(c.A1) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 5, c.V0, c.T0, c.A1);
                        /* beqz      $v0, L_8007E488 */
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        /* addiu     $t1, $t1, 0x2 */  prev = c.T1; c.T1 = (uint)((int)c.T1 + 2); if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short) (2), c.T1, prev);
                    }
                //  L_8007E488:
                    /* addiu     $t1, $t1, 0x2 */  prev = c.T1; c.T1 = (uint)((int)c.T1 + 2); if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short) (2), c.T1, prev);
        }
                //  loc_8007E498:
                /* lw        $v0, 0x15b4($gp) */  c.V0 = (uint)(_mem.ReadU32(c.GP + 5556)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5556, c.V0);
                /* addiu     $v0, $v0, 0x1 */  prev = c.V0; c.V0 = (uint)((int)c.V0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) (1), c.V0, prev);
                /* sw        $v0, 0x15b4($gp) */  _mem.WriteU32((c.GP + 5556), (c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5556, c.V0);
			// The count is reread and incremented even when a1 is zero or negative, so a
			// header-only entry is still queued.
			return;
        }

        /// <summary>
        /// Address: 0x8007E4BC
        /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [HookSlot(1619)]
        public static void Texture_ProcessPaletteCopy__FP15Texture_pal8bitii(CpuContext c, IMemory m)
            {
                // Same hook pattern as above, on slot 1619.
                var hook = __HookSlots[1619];
                if (hook != null) { hook(c, m); return; }
                Texture_ProcessPaletteCopy__FP15Texture_pal8bitii_Orig(c, m);
            }

                    /// <summary>Original implementation of 0x8007E4BC.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Texture_ProcessPaletteCopy__FP15Texture_pal8bitii_Orig(CpuContext c, IMemory m)
        {
            // Uploads queued entries a1 up to, but not including, a2 from the queue at a0, one 16
            // by 1 pixel upload per entry. A null a0, or a1 >= a2, does nothing but save and
            // restore registers. The 80-byte frame holds s0 to s3 and ra from +56 upward, a RECT
            // at +16, and a 32-byte colour buffer at +24 that ends exactly where s0 is saved.
            PSMemory _mem = (PSMemory) m;
            uint prev;
        /* addiu     $sp, $sp, -0x50 */  prev = c.SP; c.SP = (uint)((int)c.SP + -80); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) (-80), c.SP, prev);
        /* sw        $s3, 0x44($sp) */  _mem.WriteU32((c.SP + 68), (c.S3)); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68, c.S3);
        /* addiu     $s3, $a2, 0x0 */  c.S3 = (uint)c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        /* sw        $ra, 0x48($sp) */  _mem.WriteU32((c.SP + 72), (c.RA)); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72, c.RA);
        /* sw        $s2, 0x40($sp) */  _mem.WriteU32((c.SP + 64), (c.S2)); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64, c.S2);
        /* sw        $s1, 0x3c($sp) */  _mem.WriteU32((c.SP + 60), (c.S1)); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60, c.S1);
        /* beqz      $a0, L_8007EA28 */
        if (c.A0 == 0)
        {
            //  L_8007EA24:
                /* sw        $s0, 0x38($sp) */  _mem.WriteU32((c.SP + 56), (c.S0)); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56, c.S0);
        }
        else
        {
            //  L_8007EA28:
                    /* sw        $s0, 0x38($sp) */  _mem.WriteU32((c.SP + 56), (c.S0)); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56, c.S0);
                    /* addiu     $s1, $a1, 0x0 */  c.S1 = (uint)c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
                    /* addiu     $v0, $zero, 0x10 */  c.V0 = (uint)((int)0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    /* sh        $v0, 0x14($sp) */  _mem.WriteU16((c.SP + 20), ((ushort) c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    /* addiu     $v0, $zero, 0x1 */  c.V0 = (uint)((int)0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    /* sh        $v0, 0x16($sp) */  _mem.WriteU16((c.SP + 22), ((ushort) c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    /* slt       $v0, $s1, $s3 */  c.V0 = ((int)(c.S1) < (int)(c.S3) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 19, c.V0, c.S1, c.S3);
                    /* beqz      $v0, L_8007E668 */
                    if (c.V0 == 0)
                    {
                        //  L_8007E5FC:
                            /* addiu     $s2, $sp, 0x18 */  c.S2 = (uint)((int)c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, (short) (24), c.S2, c.SP);
                    }
                    else
                    {
                        //  L_8007E668:
                            /* addiu     $s2, $sp, 0x18 */  c.S2 = (uint)((int)c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, (short) (24), c.S2, c.SP);
                            /* sll       $v0, $s1, 6 */  c.V0 = c.S1 << 6; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 6, c.V0, c.S1);
                            /* addu      $v0, $v0, $s1 */  prev = c.V0; c.V0 = c.V0 + c.S1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, prev, c.S1);
                            /* sll       $v0, $v0, 3 */  prev = c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                            /* addu      $s0, $v0, $a0 */  c.S0 = c.V0 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 4, c.S0, c.V0, c.A0);
                            /* addiu     $a0, $s0, 0x8 */  c.A0 = (uint)((int)c.S0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short) (8), c.A0, c.S0);
                            //  L_8007E6C8:
                            while (true)
                            {
                                // For each entry, 16 colours from the entry's colour area at +8
                                // are copied into the buffer, offset by the block selector that
                                // ColorCarPalette reads. The RECT then takes x from the halfword
                                // at +0 and y from the halfword at +4, where CopyPalette stored a2
                                // and a3. Width 16 and height 1 were set before the loop.
                                Interrupts.Poll(c, m);
                                /* addiu     $a1, $s2, 0x0 */  c.A1 = (uint)c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                                /* addiu     $a2, $zero, 0x10 */  c.A2 = (uint)((int)0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                /* jal       Texture_ColorCarPalette__FPcT0i */
                                /* li        $ra, 0x800e0708 */  c.RA = 2148402952u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // This goes through the hook wrapper, so a hook in slot 1617
                                    // changes what is uploaded here.
                                    Texture_ColorCarPalette__FPcT0i(c, m);

                                /* addiu     $a0, $sp, 0x10 */  c.A0 = (uint)((int)c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short) (16), c.A0, c.SP);
                                /* addiu     $a1, $s2, 0x0 */  c.A1 = (uint)c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                                /* lh        $v0, 0x0($s0) */  c.V0 = (uint)(_mem.ReadU16(c.S0)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                                /* addiu     $s1, $s1, 0x1 */  prev = c.S1; c.S1 = (uint)((int)c.S1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short) (1), c.S1, prev);
                                /* sh        $v0, 0x10($sp) */  _mem.WriteU16((c.SP + 16), ((ushort) c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16, c.V0);
                                /* lh        $v0, 0x4($s0) */  c.V0 = (uint)(_mem.ReadU16(c.S0 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
                                /* sh        $v0, 0x12($sp) */  _mem.WriteU16((c.SP + 18), ((ushort) c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18, c.V0);
                                /* jal       LoadImage__FP4RECTPUl */
                                /* li        $ra, 0x800e072c */  c.RA = 2148402988u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                /* addiu     $s0, $s0, 0x208 */  prev = c.S0; c.S0 = (uint)((int)c.S0 + 520); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short) (520), c.S0, prev);
                                    // s0 has already moved on to the next entry, 520 bytes
                                    // further. a0 and a1 were set before that move and still point
                                    // at the RECT and the buffer.
                                    LoadImage_nfs4(c, m);

                                /* slt       $v0, $s1, $s3 */  c.V0 = ((int)(c.S1) < (int)(c.S3) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 19, c.V0, c.S1, c.S3);
                                /* beqz      $v0, L_8007E870 */
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                /* addiu     $a0, $s0, 0x8 */  c.A0 = (uint)((int)c.S0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short) (8), c.A0, c.S0);
                            }
                        //  L_8007E870:
                            /* addiu     $a0, $s0, 0x8 */  c.A0 = (uint)((int)c.S0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short) (8), c.A0, c.S0);
                    }
        }
                //  loc_8007E87C:
                /* lw        $ra, 0x48($sp) */  c.RA = (uint)(_mem.ReadU32(c.SP + 72)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72, c.RA);
                /* lw        $s3, 0x44($sp) */  c.S3 = (uint)(_mem.ReadU32(c.SP + 68)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68, c.S3);
                /* lw        $s2, 0x40($sp) */  c.S2 = (uint)(_mem.ReadU32(c.SP + 64)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64, c.S2);
                /* lw        $s1, 0x3c($sp) */  c.S1 = (uint)(_mem.ReadU32(c.SP + 60)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60, c.S1);
                /* lw        $s0, 0x38($sp) */  c.S0 = (uint)(_mem.ReadU32(c.SP + 56)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56, c.S0);
                /* addiu     $sp, $sp, 0x50 */  prev = c.SP; c.SP = (uint)((int)c.SP + 80); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) (80), c.SP, prev);
        }

        /// <summary>
        /// Address: 0x8007EA40
        /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [HookSlot(1620)]
        public static void Texture_LoadImage__FP4RECTPUl(CpuContext c, IMemory m)
            {
                // Same hook pattern as above, on slot 1620.
                var hook = __HookSlots[1620];
                if (hook != null) { hook(c, m); return; }
                Texture_LoadImage__FP4RECTPUl_Orig(c, m);
            }
    }
}
