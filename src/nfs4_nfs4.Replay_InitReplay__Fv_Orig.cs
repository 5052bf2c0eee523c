/*
 * Copies a 2600-byte block at 0x801144A4 to or from a mirror at 0x80118424, and the direction
 * depends on a global that Replay_LoadCameraFile__Fv may change. First it copies the word at block
 * offset 0x24 into GP+0xE9C, calls the camera loader and reads that global again. Any value other
 * than 2 snapshots the block into the mirror. A value of 2 saves block bytes 0xE0..0x1AB on the
 * stack and calls func_800B5CF8. It then restores the whole block from the mirror, writes the
 * saved 204 bytes back over it, clears GP+0xEA4 and copies the word at 0x80118E4C into GP+0xE94.
 * Each step updates CpuContext and PSMemory as one MIPS instruction would, and is mirrored to
 * PgxpCpu when CPU tracking is on.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Runs as a MIPS leaf-style routine on shared state. Its inputs are the registers in c (SP
        /// and GP must be valid) and the memory in m. It returns nothing; all effects are writes to
        /// emulated memory and the GP-relative globals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void Replay_InitReplay__Fv_Orig(CpuContext c, IMemory m)
        {
            // The cast requires that the IMemory passed in really is a PSMemory. Any other
            // implementation throws InvalidCastException here, before the frame is built.
            PSMemory mem = (PSMemory)m;
            // The 232-byte frame holds saved S0 at SP+224, saved RA at SP+228 and, on the value-2
            // path, a 204-byte scratch copy at SP+16..SP+219. The frame cannot shrink without
            // overlapping that copy with the saved registers. The entry SP is kept so the PGXP
            // record below gets the operand value from before the write.
            var __t_pre_sp = c.SP;
            c.SP = c.SP - 232;
            // Each Pgxp.CpuTracking block reports the step just done to PgxpCpu, using MIPS
            // register numbers: 29 sp, 31 ra, 16 s0, 2 v0, 3 v1, 4 a0 to 8 t0. For adds it also
            // passes the source value from before the write, which is why the __t_ locals copy a
            // register first.
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)(-232)), c.SP, __t_pre_sp);
            // lui $v0, 0x8011
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            // sw $s0, 0xe0($sp)
            mem.WriteU32(c.SP + 224u, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 224u, c.S0);
            // S0 becomes 0x80110000 + 0x44A4 = 0x801144A4, the start of the block. It stays in S0
            // for the rest of the method, and its caller's value is kept in the frame.
            var __t__addr_uint_ui32 = c.V0;
            // addiu $s0, $v0, 0x44A4
            c.S0 = unchecked(c.V0 + 17572);
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 2, unchecked((short)17572), c.S0, __t__addr_uint_ui32);
            // sw $ra, 0xe4($sp)
            mem.WriteU32(c.SP + 228u, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 228u, c.RA);
            // lw $v0, 0x24($s0)
            c.V0 = mem.ReadU32(c.S0 + 36u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S0 + 36u, c.V0);
            // sw $v0, 0xe9c($gp)
            mem.WriteU32(c.GP + 3740u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.GP + 3740u, c.V0);
            // GP+0xE9C now holds the word that was at 0x801144C8 (base + 0x24). RA gets the link
            // value a jal would leave, for any callee code that reads RA.
            c.RA = 2148223644;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // The camera loader runs before the branch is decided, so it can change GP+0xE9C and
            // the block contents that are copied next.
            Replay_LoadCameraFile__Fv(c, m);
            // lw $v1, 0xe9c($gp)
            c.V1 = mem.ReadU32(c.GP + 3740u);
            // The global is read again from memory rather than reused, so whatever the call left
            // in GP+0xE9C picks the branch.
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.GP + 3740u, c.V1);
            // addiu $v0, $zero, 0x2
            c.V0 = 2u;
            // Only an exact 2 takes the restore path; every other value, including 0, takes the
            // snapshot path.
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // bne $v1, $v0
            if (c.V1 != c.V0)
            {
                // lui $v0, 0x8012
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                // The destination is 0x80120000 plus sign-extended 0x8424, that is 0x80120000 -
                // 0x7BDC = 0x80118424. The unchecked wrap in uint gives that same result.
                var __t_v0_6 = c.V0;
                // addiu $v1, $v0, 0x8424
                c.V1 = unchecked(c.V0 - 31708);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 2, unchecked((short)-31708), c.V1, __t_v0_6);
                // move $v0, $s0
                c.V0 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(2, 16, c.V0);
                // A0 marks the end of the loop part, base + 2592. The loop copies 2592 / 16 = 162
                // chunks of 16 bytes, from the block into the mirror.
                var __t_v0_7 = c.V0;
                // addiu $a0, $v0, 0xA20
                c.A0 = unchecked(c.V0 + 2592);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 2, unchecked((short)2592), c.A0, __t_v0_7);
                // Each pass loads four words from V0 and stores them at V1. V0 is then advanced
                // and compared with A0. V1 is advanced only when the loop continues, so when it
                // exits V1 still points at the last chunk written.
                while (true)
                {
                    // Poll from the imported Interrupts class is called at the top of every pass,
                    // before any load, so this copy makes 162 calls.
                    Poll(c, m);
                    // lw $a1, 0x0($v0)
                    c.A1 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(5, c.V0, c.A1);
                    // lw $a2, 0x4($v0)
                    c.A2 = mem.ReadU32(c.V0 + 4u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(6, c.V0 + 4u, c.A2);
                    // lw $a3, 0x8($v0)
                    c.A3 = mem.ReadU32(c.V0 + 8u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(7, c.V0 + 8u, c.A3);
                    // lw $t0, 0xc($v0)
                    c.T0 = mem.ReadU32(c.V0 + 12u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(8, c.V0 + 12u, c.T0);
                    // sw $a1, 0x0($v1)
                    mem.WriteU32(c.V1, c.A1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(5, c.V1, c.A1);
                    // sw $a2, 0x4($v1)
                    mem.WriteU32(c.V1 + 4u, c.A2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(6, c.V1 + 4u, c.A2);
                    // sw $a3, 0x8($v1)
                    mem.WriteU32(c.V1 + 8u, c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(7, c.V1 + 8u, c.A3);
                    // sw $t0, 0xc($v1)
                    mem.WriteU32(c.V1 + 12u, c.T0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(8, c.V1 + 12u, c.T0);
                    var __t_v0_8 = c.V0;
                    // addiu $v0, $v0, 0x10
                    c.V0 = unchecked(c.V0 + 16);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, __t_v0_8);
                    // bne $v0, $a0
                    if (c.V0 == c.A0)
                        break;
                    var __t_v1_5 = c.V1;
                    // addiu $v1, $v1, 0x10
                    c.V1 = unchecked(c.V1 + 16);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, __t_v1_5);
                }
                // This extra step brings V1 in line with V0 (mirror + 2592). The tail then copies
                // 8 more bytes, for 2600 bytes in total: mirror 0x80118424..0x80118E4B gets block
                // 0x801144A4..0x80116ACB.
                var __t_v1_6 = c.V1;
                // addiu $v1, $v1, 0x10
                c.V1 = unchecked(c.V1 + 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, __t_v1_6);
                // lw $a1, 0x0($v0)
                c.A1 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(5, c.V0, c.A1);
                // lw $a2, 0x4($v0)
                c.A2 = mem.ReadU32(c.V0 + 4u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(6, c.V0 + 4u, c.A2);
                // sw $a1, 0x0($v1)
                mem.WriteU32(c.V1, c.A1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(5, c.V1, c.A1);
                // sw $a2, 0x4($v1)
                mem.WriteU32(c.V1 + 4u, c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(6, c.V1 + 4u, c.A2);
            }
            else
            {
                // lui $v0, 0x8012
                c.V0 = 2148663296;
                // Value-2 path. It preserves part of the block, lets func_800B5CF8 run, rolls the
                // block back from the mirror, then puts the preserved part back. The V0 load here
                // is overwritten before use.
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                // addiu $a0, $sp, 0x10
                var __t_sp_1 = c.SP;
                // A0 walks the stack scratch area from SP+16, and V1 walks the block from base +
                // 0xE0. The loop stops when V1 reaches base + 0x1A0, which is 192 bytes or 12
                // chunks.
                c.A0 = unchecked(c.SP + 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __t_sp_1);
                // addiu $v1, $s0, 0xe0
                var __t_s0_1 = c.S0;
                c.V1 = unchecked(c.S0 + 224);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 16, unchecked((short)224), c.V1, __t_s0_1);
                // addiu $v0, $s0, 0x1A0
                var __t_s0_2 = c.S0;
                c.V0 = unchecked(c.S0 + 416);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 16, unchecked((short)416), c.V0, __t_s0_2);
                // Same loop shape as the snapshot copy: 16 bytes per pass, the source pointer is
                // tested after advancing, and the destination is advanced only on continue.
                while (true)
                {
                    Poll(c, m);
                    // lw $a1, 0x0($v1)
                    c.A1 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(5, c.V1, c.A1);
                    // lw $a2, 0x4($v1)
                    c.A2 = mem.ReadU32(c.V1 + 4u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(6, c.V1 + 4u, c.A2);
                    // lw $a3, 0x8($v1)
                    c.A3 = mem.ReadU32(c.V1 + 8u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(7, c.V1 + 8u, c.A3);
                    // lw $t0, 0xc($v1)
                    c.T0 = mem.ReadU32(c.V1 + 12u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(8, c.V1 + 12u, c.T0);
                    // sw $a1, 0x0($a0)
                    mem.WriteU32(c.A0, c.A1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(5, c.A0, c.A1);
                    // sw $a2, 0x4($a0)
                    mem.WriteU32(c.A0 + 4u, c.A2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(6, c.A0 + 4u, c.A2);
                    // sw $a3, 0x8($a0)
                    mem.WriteU32(c.A0 + 8u, c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(7, c.A0 + 8u, c.A3);
                    // sw $t0, 0xc($a0)
                    mem.WriteU32(c.A0 + 12u, c.T0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(8, c.A0 + 12u, c.T0);
                    var __t_v1_3 = c.V1;
                    // addiu $v1, $v1, 0x10
                    c.V1 = unchecked(c.V1 + 16);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, __t_v1_3);
                    // bne $v1, $v0
                    if (c.V1 == c.V0)
                        break;
                    var __t_a0_2 = c.A0;
                    // addiu $a0, $a0, 0x10
                    c.A0 = unchecked(c.A0 + 16);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, __t_a0_2);
                }
                // The tail moves A0 to SP+208 and copies 3 more words. The saved range is 192 + 12
                // = 204 bytes, block offsets 0xE0..0x1AB into SP+16..SP+219.
                var __t_a0_3 = c.A0;
                // addiu $a0, $a0, 0x10
                c.A0 = unchecked(c.A0 + 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, __t_a0_3);
                // lw $a1, 0x0($v1)
                c.A1 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(5, c.V1, c.A1);
                // lw $a2, 0x4($v1)
                c.A2 = mem.ReadU32(c.V1 + 4u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(6, c.V1 + 4u, c.A2);
                // lw $a3, 0x8($v1)
                c.A3 = mem.ReadU32(c.V1 + 8u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(7, c.V1 + 8u, c.A3);
                // sw $a1, 0x0($a0)
                mem.WriteU32(c.A0, c.A1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(5, c.A0, c.A1);
                // sw $a2, 0x4($a0)
                mem.WriteU32(c.A0 + 4u, c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(6, c.A0 + 4u, c.A2);
                // sw $a3, 0x8($a0)
                mem.WriteU32(c.A0 + 8u, c.A3);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(7, c.A0 + 8u, c.A3);
                // RA gets the jal link value before the call. The 204 bytes on the stack were
                // captured before this call, so any change func_800B5CF8 makes to that part of the
                // block is undone later.
                c.RA = 2148223744;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // jal 0x800B5CF8
                func_800B5CF8(c, m);
                // lui $v0, 0x8011
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                // The block and mirror addresses are computed again from constants. This copy
                // reverses the snapshot direction: V0 reads the mirror from 0x80118424 and V1
                // writes the block at 0x801144A4.
                var __t__addr_uint_ui32_2 = c.V0;
                // addiu $v1, $v0, 0x44A4
                c.V1 = unchecked(c.V0 + 17572);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 2, unchecked((short)17572), c.V1, __t__addr_uint_ui32_2);
                // lui $v0, 0x8012
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                var __t_v0_1 = c.V0;
                // addiu $v0, $v0, 0x8424
                c.V0 = unchecked(c.V0 - 31708);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)-31708), c.V0, __t_v0_1);
                var __t_v0_2 = c.V0;
                // addiu $a0, $v0, 0xA20
                c.A0 = unchecked(c.V0 + 2592);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 2, unchecked((short)2592), c.A0, __t_v0_2);
                // 162 passes of 16 bytes, ending when V0 reaches mirror + 2592. This overwrites
                // everything func_800B5CF8 and the camera loader wrote into that range.
                while (true)
                {
                    Poll(c, m);
                    // lw $a1, 0x0($v0)
                    c.A1 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(5, c.V0, c.A1);
                    // lw $a2, 0x4($v0)
                    c.A2 = mem.ReadU32(c.V0 + 4u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(6, c.V0 + 4u, c.A2);
                    // lw $a3, 0x8($v0)
                    c.A3 = mem.ReadU32(c.V0 + 8u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(7, c.V0 + 8u, c.A3);
                    // lw $t0, 0xc($v0)
                    c.T0 = mem.ReadU32(c.V0 + 12u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(8, c.V0 + 12u, c.T0);
                    // sw $a1, 0x0($v1)
                    mem.WriteU32(c.V1, c.A1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(5, c.V1, c.A1);
                    // sw $a2, 0x4($v1)
                    mem.WriteU32(c.V1 + 4u, c.A2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(6, c.V1 + 4u, c.A2);
                    // sw $a3, 0x8($v1)
                    mem.WriteU32(c.V1 + 8u, c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(7, c.V1 + 8u, c.A3);
                    // sw $t0, 0xc($v1)
                    mem.WriteU32(c.V1 + 12u, c.T0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(8, c.V1 + 12u, c.T0);
                    var __t_v0_4 = c.V0;
                    // addiu $v0, $v0, 0x10
                    c.V0 = unchecked(c.V0 + 16);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, __t_v0_4);
                    // bne $v0, $a0
                    if (c.V0 == c.A0)
                        break;
                    var __t_v1_1 = c.V1;
                    // addiu $v1, $v1, 0x10
                    c.V1 = unchecked(c.V1 + 16);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, __t_v1_1);
                }
                // The tail finishes the 2600 bytes, so the whole block again matches the mirror
                // contents.
                var __t_v1_2 = c.V1;
                // addiu $v1, $v1, 0x10
                c.V1 = unchecked(c.V1 + 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, __t_v1_2);
                // lw $a1, 0x0($v0)
                c.A1 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(5, c.V0, c.A1);
                // lw $a2, 0x4($v0)
                c.A2 = mem.ReadU32(c.V0 + 4u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(6, c.V0 + 4u, c.A2);
                // sw $a1, 0x0($v1)
                mem.WriteU32(c.V1, c.A1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(5, c.V1, c.A1);
                // sw $a2, 0x4($v1)
                mem.WriteU32(c.V1 + 4u, c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(6, c.V1 + 4u, c.A2);
                // lui $v0, 0x8011
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                // This last copy writes the stack scratch back to block offset 0xE0. The net
                // effect is that bytes 0xE0..0x1AB keep their values from just before
                // func_800B5CF8, while the rest of the block comes from the mirror.
                var __t__addr_uint_ui32_3 = c.V0;
                // addiu $v0, $v0, 0x44A4
                c.V0 = unchecked(c.V0 + 17572);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)17572), c.V0, __t__addr_uint_ui32_3);
                var __t_v0_5 = c.V0;
                // addiu $v0, $v0, 0xe0
                c.V0 = unchecked(c.V0 + 224);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)224), c.V0, __t_v0_5);
                // addiu $v1, $sp, 0x10
                var __t_sp_2 = c.SP;
                c.V1 = unchecked(c.SP + 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 29, unchecked((short)16), c.V1, __t_sp_2);
                // addiu $a0, $sp, 0xd0
                var __t_sp_3 = c.SP;
                c.A0 = unchecked(c.SP + 208);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, unchecked((short)208), c.A0, __t_sp_3);
                // V1 walks SP+16 up to SP+208 (12 passes), and V0 walks the block from base +
                // 0xE0. The order matters: this must follow the mirror restore, or the mirror
                // would overwrite the saved bytes.
                while (true)
                {
                    Poll(c, m);
                    // lw $a1, 0x0($v1)
                    c.A1 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(5, c.V1, c.A1);
                    // lw $a2, 0x4($v1)
                    c.A2 = mem.ReadU32(c.V1 + 4u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(6, c.V1 + 4u, c.A2);
                    // lw $a3, 0x8($v1)
                    c.A3 = mem.ReadU32(c.V1 + 8u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(7, c.V1 + 8u, c.A3);
                    // lw $t0, 0xc($v1)
                    c.T0 = mem.ReadU32(c.V1 + 12u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(8, c.V1 + 12u, c.T0);
                    // sw $a1, 0x0($v0)
                    mem.WriteU32(c.V0, c.A1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(5, c.V0, c.A1);
                    // sw $a2, 0x4($v0)
                    mem.WriteU32(c.V0 + 4u, c.A2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(6, c.V0 + 4u, c.A2);
                    // sw $a3, 0x8($v0)
                    mem.WriteU32(c.V0 + 8u, c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(7, c.V0 + 8u, c.A3);
                    // sw $t0, 0xc($v0)
                    mem.WriteU32(c.V0 + 12u, c.T0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(8, c.V0 + 12u, c.T0);
                    var __t_v1_4 = c.V1;
                    // addiu $v1, $v1, 0x10
                    c.V1 = unchecked(c.V1 + 16);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, __t_v1_4);
                    // bne $v1, $a0
                    if (c.V1 == c.A0)
                        break;
                    var __t_v0_9 = c.V0;
                    // addiu $v0, $v0, 0x10
                    c.V0 = unchecked(c.V0 + 16);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, __t_v0_9);
                }
                // The tail moves V0 to base + 0x1A0 and copies the last 12 bytes from SP+208,
                // which completes the 204 bytes.
                var __t_v0_3 = c.V0;
                // addiu $v0, $v0, 0x10
                c.V0 = unchecked(c.V0 + 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, __t_v0_3);
                // lw $a1, 0x0($v1)
                c.A1 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(5, c.V1, c.A1);
                // lw $a2, 0x4($v1)
                c.A2 = mem.ReadU32(c.V1 + 4u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(6, c.V1 + 4u, c.A2);
                // lw $a3, 0x8($v1)
                c.A3 = mem.ReadU32(c.V1 + 8u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(7, c.V1 + 8u, c.A3);
                // sw $a1, 0x0($v0)
                mem.WriteU32(c.V0, c.A1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(5, c.V0, c.A1);
                // sw $a2, 0x4($v0)
                mem.WriteU32(c.V0 + 4u, c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(6, c.V0 + 4u, c.A2);
                // sw $a3, 0x8($v0)
                mem.WriteU32(c.V0 + 8u, c.A3);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(7, c.V0 + 8u, c.A3);
                // lui $v0, 0x8012
                c.V0 = 2148663296;
                // 0x80120000 - 0x71B4 = 0x80118E4C, the word just past the mirror's 2600 bytes
                // (0x80118424 + 0xA28). That word goes to GP+0xE94, and GP+0xEA4 is cleared. Both
                // writes happen only on the value-2 path.
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                // lw $v0, 0x8e4c($v0)
                c.V0 = mem.ReadU32(c.V0 - 29108u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0 - 29108u, c.V0);
                // sw $zero, 0xea4($gp)
                mem.WriteU32(c.GP + 3748u, 0u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.GP + 3748u, 0u);
                // sw $v0, 0xe94($gp)
                mem.WriteU32(c.GP + 3732u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.GP + 3732u, c.V0);
            }
            // The epilogue is shared by both branches. RA and S0 come back from SP+228 and SP+224,
            // so the caller sees its own S0. The frame is popped by the same 232 bytes it was
            // pushed by.
            c.RA = mem.ReadU32(c.SP + 228u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 228u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 224u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 224u, c.S0);
            var __t_sp_4 = c.SP;
            c.SP = unchecked(c.SP + 232);
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)232), c.SP, __t_sp_4);
        }

        /// <summary>
        /// Dispatch for hook slot 1191. A handler stored in __HookSlots[1191] runs instead of
        /// Replay_ResetReplay__Fv_Orig, with the same context and memory, and never in addition to
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1191)]
        public static void Replay_ResetReplay__Fv(CpuContext c, IMemory m)
        {
            // The slot is read once per call, so installing or clearing a hook takes effect on the
            // next call. A null entry means no hook.
            Action<CpuContext, IMemory> __hook = __HookSlots[1191];
            if (__hook != null)
            {
                __hook(c, m);
            }
            else
            {
                // With no hook installed, control goes straight to the unhooked routine, with the
                // registers and memory left untouched.
                Replay_ResetReplay__Fv_Orig(c, m);
            }
        }
    }
}
