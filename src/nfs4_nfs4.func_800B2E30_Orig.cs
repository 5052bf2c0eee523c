/*
 * Runs a MIPS routine for one object whose base address arrives in A0, executing each instruction
 * against the CpuContext registers and the PSMemory, and mirroring each step to the PGXP tracker
 * when tracking is on. The object pointer stays in S3 throughout, and a 96-byte stack frame holds
 * the saved registers, the outgoing stack arguments and the locals that carry values across calls.
 * BWorldSm_QuadLight, and DrawC_NightHeadlight when a global word is set, leave a 24-bit colour at
 * +0x880, whose three bytes are averaged into a grey level of at least 24 that feeds
 * DrawC_PrimStart and the shadow colour. If DrawC_PrimStart returns a non-negative value, a
 * 57-pass loop sends each part to func_800C22E0, DrawC_Prim or func_800C47B4, choosing by fixed
 * tables, then DrawC_PrimStop runs before an optional shadow call. The order matters, because the
 * loop and the shadow both read the DrawC_PrimStart result kept at sp+0x20 and the 0x1F800000
 * block held in S2.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Expects A0 to hold the object base address and changes the register file c in place. m
        /// must be a PSMemory, or the cast throws InvalidCastException. Before returning it
        /// restores RA, FP and S0–S7 from the frame and puts SP back to its entry value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B2E30_Orig(CpuContext c, IMemory m) { PSMemory b = (PSMemory)m;
      // rs and rt keep a source operand's old value when the destination is the same register, so
      // the PGXP call after each operation still receives the input as it was before the write.
      uint rs, rt;
      // addiu $sp, $sp, -0x60
      c.SP = c.SP - 96u;
      // Every "if (Pgxp.CpuTracking)" line repeats the preceding operation for the tracker, using
      // MIPS register numbers (29 is SP, 19 is S3, 4 is A0). It has no effect on the emulated
      // registers or memory.
      if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, c.SP + 96u);
      // sw $s3, 0x44($sp)
      b.WriteU32(c.SP + 68u, c.S3);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68u, c.S3);
      // or $s3, $a0, $zero
      c.S3 = c.A0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
      // lui $a0, 0x8011
      c.A0 = 2148597760u;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
      // sw $ra, 0x5C($sp)
      b.WriteU32(c.SP + 92u, c.RA);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 92u, c.RA);
      // sw $fp, 0x58($sp)
      b.WriteU32(c.SP + 88u, c.FP);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 88u, c.FP);
      // sw $s7, 0x54($sp)
      b.WriteU32(c.SP + 84u, c.S7);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 84u, c.S7);
      // sw $s6, 0x50($sp)
      b.WriteU32(c.SP + 80u, c.S6);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 80u, c.S6);
      // sw $s5, 0x4C($sp)
      b.WriteU32(c.SP + 76u, c.S5);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 76u, c.S5);
      // sw $s4, 0x48($sp)
      b.WriteU32(c.SP + 72u, c.S4);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 72u, c.S4);
      // sw $s2, 0x40($sp)
      b.WriteU32(c.SP + 64u, c.S2);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64u, c.S2);
      // sw $s1, 0x3C($sp)
      b.WriteU32(c.SP + 60u, c.S1);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60u, c.S1);
      // sw $s0, 0x38($sp)
      b.WriteU32(c.SP + 56u, c.S0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
      // lbu $v0, 0x842($s3)
      c.V0 = (uint)(b.ReadU8(c.S3 + 2114u));
      if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
      // addiu $a0, $a0, 0x7BC0
      c.A0 = c.A0 + 31680u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 31680, c.A0, c.A0 - 31680u);
      // sw $zero, 0x2C($sp)
      b.WriteU32(c.SP + 44u, 0u);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 44u, 0u);
      // lh $s1, 0x8BC($s3)
      c.S1 = (uint)(short)b.ReadU16(c.S3 + 2236u);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.S3 + 2236u, c.S1);
      // lw $t2, 0xE64($gp)
      c.T2 = b.ReadU32(c.GP + 3684u);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.GP + 3684u, c.T2);
      // srl $s7, $v0, 7
      c.S7 = c.V0 >> 7;
      if (Pgxp.CpuTracking) PgxpCpu.Srl(23, 2, 7, c.S7, c.V0);
      // sll $v1, $s1, 2
      c.V1 = c.S1 << 2;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, c.S1);
      // sll $v0, $s7, 1
      c.V0 = c.S7 << 1;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 1, c.V0, c.S7);
      // addu $v0, $v0, $s7
      rs = c.V0;
      c.V0 = rs + c.S7;
      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 23, c.V0, rs, c.S7);
      // sll $v0, $v0, 3
      rs = c.V0;
      c.V0 = rs << 3;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, rs);
      // addu $v0, $v0, $s7
      rs = c.V0;
      c.V0 = rs + c.S7;
      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 23, c.V0, rs, c.S7);
      // sll $v0, $v0, 3
      rs = c.V0;
      c.V0 = rs << 3;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, rs);
      // addu $v1, $v1, $v0
      rs = c.V1;
      c.V1 = rs + c.V0;
      if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, rs, c.V0);
      // addu $v1, $v1, $a0
      rs = c.V1;
      c.V1 = rs + c.A0;
      if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, rs, c.A0);
      // lw $a0, 0x0($v1)
      c.A0 = (uint)(b.ReadU32(c.V1 + 0u));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 0u, c.A0);
      // lw $v0, 0x2AC($s3)
      c.V0 = (uint)(b.ReadU32(c.S3 + 684u));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 684u, c.V0);
      // lw $v1, 0x2DC($s3)
      c.V1 = (uint)(b.ReadU32(c.S3 + 732u));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 732u, c.V1);
      // addiu $a0, $a0, 0xE4
      c.A0 = c.A0 + 228u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 228, c.A0, c.A0 - 228u);
      // or $v0, $v0, $v1
      rs = c.V0;
      c.V0 = rs | c.V1;
      if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, rs, c.V1);
      // sw $a0, 0x28($sp)
      b.WriteU32(c.SP + 40u, c.A0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 40u, c.A0);
      // lw $v1, 0x30C($s3)
      c.V1 = (uint)(b.ReadU32(c.S3 + 780u));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 780u, c.V1);
      // lw $a0, 0x33C($s3)
      c.A0 = (uint)(b.ReadU32(c.S3 + 828u));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 828u, c.A0);
      // or $v0, $v0, $v1
      rs = c.V0;
      c.V0 = rs | c.V1;
      if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, rs, c.V1);
      // or $v0, $v0, $a0
      rs = c.V0;
      c.V0 = rs | c.A0;
      if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, rs, c.A0);
      // Both branches store the GP+0xE64 word at sp+0x24. Only the all-zero branch goes on to
      // choose a nonzero mode value for sp+0x2C.
      if (c.V0 != 0u) {
          // sw $t2, 0x24($sp)
          b.WriteU32(c.SP + 36u, c.T2);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 36u, c.T2);
      } else {
          // sw $t2, 0x24($sp)
          b.WriteU32(c.SP + 36u, c.T2);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 36u, c.T2);
          // lui $v0, 0x8011
          c.V0 = 2148597760u;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
          // addiu $v1, $v0, 0x44A4
          c.V1 = c.V0 + 17572u;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 17572, c.V1, c.V0);
          // lw $v0, 0x54($v1)
          c.V0 = (uint)(b.ReadU32(c.V1 + 84u));
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 84u, c.V0);
          // When base+0x54 is zero, mode = 1 if the word at 0x8013EAF8 (0x80140000-0x1508) is
          // nonzero, else 0. The constant 1 loaded first is overwritten before it is used.
          if (c.V0 == 0u) {
              // li $v0, 0x1
              c.V0 = 1u;
              if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
              // lui $v0, 0x8014
              c.V0 = 2148794368u;
              if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
              // lw $v0, -0x1508($v0)
              c.V0 = b.ReadU32(c.V0 - 5384u);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5384u, c.V0);
              // sltu $v0, $zero, $v0
              rt = c.V0;
              // sltu with $zero as the first operand yields 1 for any nonzero unsigned value and 0
              // only for zero, which turns the word into a 0/1 flag.
              c.V0 = (uint)(0u < rt ? 1 : 0);
              if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, 0u, rt);
              // sw $v0, 0x2C($sp)
              b.WriteU32(c.SP + 44u, c.V0);
              if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44u, c.V0);
          } else {
              // li $v0, 0x1
              c.V0 = 1u;
              if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
              // lw $v1, 0xC($v1)
              c.V1 = (uint)(b.ReadU32(c.V1 + 12u));
              if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 12u, c.V1);
              // When base+0xC holds exactly 1, mode is first set to -1 and then raised to 1 if the
              // 0x8013EAF8 word is nonzero.
              if (c.V1 == c.V0) {
                  // li $t2, -1
                  c.T2 = 4294967295u;
                  if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                  // lui $v0, 0x8014
                  c.V0 = 2148794368u;
                  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                  // lw $v0, -0x1508($v0)
                  c.V0 = b.ReadU32(c.V0 - 5384u);
                  if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5384u, c.V0);
                  // sw $t2, 0x2C($sp)
                  b.WriteU32(c.SP + 44u, c.T2);
                  if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 44u, c.T2);
                  if (c.V0 != 0u) {
                      // li $t2, 0x1
                      c.T2 = 1u;
                      if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                      // sw $t2, 0x2C($sp)
                      b.WriteU32(c.SP + 44u, c.T2);
                      if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 44u, c.T2);
                  }
              } else {
                  // li $t2, -1
                  c.T2 = 4294967295u;
                  if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                  // lui $v0, 0x8014
                  c.V0 = 2148794368u;
                  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                  // lw $v0, -0x1508($v0)
                  c.V0 = b.ReadU32(c.V0 - 5384u);
                  if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5384u, c.V0);
                  // li $t2, -2
                  c.T2 = 4294967294u;
                  if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                  if (c.V0 != 0u) {
                      // sw $t2, 0x2C($sp)
                      b.WriteU32(c.SP + 44u, c.T2);
                      if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 44u, c.T2);
                  }
              }
          }
      }
      // addiu $a0, $s3, 0x8
      c.A0 = c.S3 + 8u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 8, c.A0, c.S3);
      // jal BWorldSm_QuadLight__FP12BWorldSm_Pos
      c.RA = 2148216648u;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      BWorldSm_QuadLight__FP12BWorldSm_Pos(c, m);
      // lui $v1, 0xFF
      c.V1 = 16711680u;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
      // ori $v1, $v1, 0xFFFF
      rs = c.V1;
      c.V1 = rs | 65535u;
      if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, rs);
      // lh $a0, 0x8C2($s3)
      c.A0 = (uint)(short)b.ReadU16(c.S3 + 2242u);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3 + 2242u, c.A0);
      // and $v0, $v0, $v1
      rs = c.V0;
      c.V0 = rs & c.V1;
      if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, rs, c.V1);
      // A negative signed halfword at +0x8C2 ends the drawing work: only the colour at +0x880 is
      // written, and nothing is drawn. The same halfword is compared with 3 inside the loop.
      if ((int)c.A0 < 0) {
          // sw $v0, 0x880($s3)
          b.WriteU32(c.S3 + 2176u, c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 2176u, c.V0);
      } else {
          // sw $v0, 0x880($s3)
          b.WriteU32(c.S3 + 2176u, c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 2176u, c.V0);
          // lui $v0, 0x8014
          c.V0 = 2148794368u;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
          // lw $v0, -0x12F8($v0)
          c.V0 = b.ReadU32(c.V0 - 4856u);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4856u, c.V0);
          if (c.V0 == 0u) {
              // lui $s2, 0x1F80
              c.S2 = 528482304u;
              if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
          } else {
              // lui $s2, 0x1F80
              c.S2 = 528482304u;
              if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
              // or $a0, $s3, $zero
              c.A0 = c.S3;
              if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
              // jal DrawC_NightHeadlight__FP8Car_tObj
              c.RA = 2148216700u;
              if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
              DrawC_NightHeadlight__FP8Car_tObj(c, m);
          }
          // lui $a0, 0x5555
          c.A0 = 1431633920u;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
          // lw $v0, 0x880($s3)
          c.V0 = (uint)(b.ReadU32(c.S3 + 2176u));
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 2176u, c.V0);
          // ori $a0, $a0, 0x5556
          rs = c.A0;
          c.A0 = rs | 21846u;
          if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 21846, c.A0, rs);
          // andi $a2, $v0, 0xFF
          c.A2 = c.V0 & 255u;
          if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 2, 255, c.A2, c.V0);
          // andi $v1, $v0, 0xFF00
          c.V1 = c.V0 & 65280u;
          if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 65280, c.V1, c.V0);
          // sra $a1, $v1, 8
          c.A1 = (uint)((int)c.V1 >> 8);
          if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 8, c.A1, c.V1);
          // srl $v0, $v0, 16
          rs = c.V0;
          c.V0 = rs >> 16;
          if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 16, c.V0, rs);
          // andi $v1, $v0, 0xFF
          c.V1 = c.V0 & 255u;
          if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 255, c.V1, c.V0);
          // addu $v0, $a2, $a1
          c.V0 = c.A2 + c.A1;
          if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 5, c.V0, c.A2, c.A1);
          // addu $v0, $v0, $v1
          rs = c.V0;
          c.V0 = rs + c.V1;
          if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, c.V1);
          // mult $v0, $a0
          c.LO = (uint)((long)(int)c.V0 * (long)(int)c.A0);
          c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.A0) >> 32);
          if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, c.V0, c.A0, true);
          // sra $v0, $v0, 31
          rs = c.V0;
          c.V0 = (uint)((int)rs >> 31);
          if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, rs);
          // mfhi $t2
          c.T2 = c.HI;
          if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
          // subu $s6, $t2, $v0
          c.S6 = c.T2 - c.V0;
          if (Pgxp.CpuTracking) PgxpCpu.Sub(22, 10, 2, c.S6, c.T2, c.V0);
          // slti $v0, $s6, 0x18
          c.V0 = (uint)((int)c.S6 < 24 ? 1 : 0);
          if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 22, 24, c.V0, c.S6);
          if (c.V0 == 0u) {
              // sll $v0, $s6, 16
              c.V0 = c.S6 << 16;
              if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 16, c.V0, c.S6);
          } else {
              // sll $v0, $s6, 16
              c.V0 = c.S6 << 16;
              if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 16, c.V0, c.S6);
              // li $s6, 0x18
              c.S6 = 24u;
              if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
              // sll $v0, $s6, 16
              c.V0 = c.S6 << 16;
              if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 16, c.V0, c.S6);
          }
          // sll $v1, $s6, 8
          c.V1 = c.S6 << 8;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 22, 8, c.V1, c.S6);
          // addu $v0, $v0, $v1
          rs = c.V0;
          c.V0 = rs + c.V1;
          if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, c.V1);
          // addu $v0, $v0, $s6
          rs = c.V0;
          c.V0 = rs + c.S6;
          if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, rs, c.S6);
          // lui $a0, 0x8014
          c.A0 = 2148794368u;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
          // addiu $a0, $a0, -0x198C
          c.A0 = c.A0 - 6540u;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -6540, c.A0, c.A0 + 6540u);
          // or $a1, $s3, $zero
          c.A1 = c.S3;
          if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
          // or $a2, $s6, $zero
          c.A2 = c.S6;
          if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
          // lui $a3, 0x1F80
          c.A3 = 528482304u;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
          // sw $v0, 0x8C($s2)
          b.WriteU32(c.S2 + 140u, c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 140u, c.V0);
          // jal DrawC_PrimStart__FP12Draw_tVertexP8Car_tObjiP13Draw_CarCache
          c.RA = 2148216816u;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          DrawC_PrimStart__FP12Draw_tVertexP8Car_tObjiP13Draw_CarCache(c, m);
          // The result is stored at sp+0x20 on both paths. A negative value skips the part loop,
          // DrawC_PrimStop and the shadow. Otherwise it is compared later with 32 or 64 to pick a
          // draw routine.
          if ((int)c.V0 < 0) {
              // sw $v0, 0x20($sp)
              b.WriteU32(c.SP + 32u, c.V0);
              if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
          } else {
              // sw $v0, 0x20($sp)
              b.WriteU32(c.SP + 32u, c.V0);
              if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
              // move $s0, $zero
              c.S0 = 0u;
              if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
              // sll $t2, $s1, 2
              c.T2 = c.S1 << 2;
              if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 17, 2, c.T2, c.S1);
              // or $s5, $s0, $zero
              c.S5 = c.S0;
              if (Pgxp.CpuTracking) PgxpCpu.Move(21, 16, c.S5);
              // or $s4, $s0, $zero
              c.S4 = c.S0;
              if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, c.S4);
              // sw $t2, 0x30($sp)
              b.WriteU32(c.SP + 48u, c.T2);
              if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 48u, c.T2);
              // sw $zero, 0x34($sp)
              b.WriteU32(c.SP + 52u, 0u);
              if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 52u, 0u);
              while (true) {
                  // Interrupts are polled at the top of every pass, including the pass that only
                  // tests the exit condition, so the 57 parts do not run without a chance to
                  // service them.
                  Interrupts.Poll(c, m);
                  // slti $v0, $s0, 0x39
                  c.V0 = (uint)((int)c.S0 < 57 ? 1 : 0);
                  if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 57, c.V0, c.S0);
                  if (c.V0 == 0u) {
                      // sll $v0, $s7, 1
                      c.V0 = c.S7 << 1;
                      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 1, c.V0, c.S7);
                      break;
                  }
                  // sll $v0, $s7, 1
                  c.V0 = c.S7 << 1;
                  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 1, c.V0, c.S7);
                  // addu $v0, $v0, $s7
                  rs = c.V0;
                  c.V0 = rs + c.S7;
                  if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 23, c.V0, rs, c.S7);
                  // sll $v0, $v0, 3
                  rs = c.V0;
                  c.V0 = rs << 3;
                  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, rs);
                  // addu $v0, $v0, $s7
                  rs = c.V0;
                  c.V0 = rs + c.S7;
                  if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 23, c.V0, rs, c.S7);
                  // lw $t2, 0x30($sp)
                  c.T2 = (uint)(b.ReadU32(c.SP + 48u));
                  if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 48u, c.T2);
                  // sll $v0, $v0, 3
                  rs = c.V0;
                  c.V0 = rs << 3;
                  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, rs);
                  // addu $v0, $t2, $v0
                  rt = c.V0;
                  c.V0 = c.T2 + rt;
                  if (Pgxp.CpuTracking) PgxpCpu.Add(2, 10, 2, c.V0, c.T2, rt);
                  // lui $t2, 0x8011
                  c.T2 = 2148597760u;
                  if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                  // addiu $t2, $t2, 0x7BC0
                  c.T2 = c.T2 + 31680u;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 31680, c.T2, c.T2 - 31680u);
                  // addu $v0, $v0, $t2
                  rs = c.V0;
                  c.V0 = rs + c.T2;
                  if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, rs, c.T2);
                  // lw $v1, 0x0($v0)
                  c.V1 = (uint)(b.ReadU32(c.V0 + 0u));
                  if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0u, c.V1);
                  // sll $v0, $s0, 2
                  c.V0 = c.S0 << 2;
                  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                  // addu $v1, $v1, $v0
                  rs = c.V1;
                  c.V1 = rs + c.V0;
                  if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, rs, c.V0);
                  // lui $v0, 0x8011
                  c.V0 = 2148597760u;
                  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                  // addiu $v0, $v0, 0x7B64
                  c.V0 = c.V0 + 31588u;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31588, c.V0, c.V0 - 31588u);
                  // lw $a2, 0x0($v1)
                  c.A2 = (uint)(b.ReadU32(c.V1 + 0u));
                  if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 0u, c.A2);
                  // addu $v0, $s0, $v0
                  rt = c.V0;
                  c.V0 = c.S0 + rt;
                  if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, rt);
                  // lh $v1, 0x2($a2)
                  c.V1 = (uint)(b.ReadU16(c.A2 + 2u));
                  if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 + 2u, c.V1);
                  // lbu $t1, 0x0($v0)
                  c.T1 = (uint)(b.ReadU8(c.V0 + 0u));
                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                  if (c.V1 != 0u) {
                      if (c.T1 == 0u) {
                          // lui $v0, 0x8011
                          c.V0 = 2148597760u;
                          if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                      } else {
                          // lui $v0, 0x8011
                          c.V0 = 2148597760u;
                          if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                          // lw $t2, 0x34($sp)
                          c.T2 = (uint)(b.ReadU32(c.SP + 52u));
                          if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 52u, c.T2);
                          // addiu $v0, $v0, 0x7898
                          c.V0 = c.V0 + 30872u;
                          if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 30872, c.V0, c.V0 - 30872u);
                          // sll $v1, $t2, 1
                          c.V1 = c.T2 << 1;
                          if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 10, 1, c.V1, c.T2);
                          // addu $v1, $v1, $v0
                          rs = c.V1;
                          c.V1 = rs + c.V0;
                          if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, rs, c.V0);
                          // slti $v0, $s1, 0x1C
                          c.V0 = (uint)((int)c.S1 < 28 ? 1 : 0);
                          if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 28, c.V0, c.S1);
                          // lb $a0, 0x1($v1)
                          c.A0 = (uint)((sbyte)b.ReadU8(c.V1 + 1u));
                          if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                          // lb $t0, 0x0($v1)
                          c.T0 = (uint)((sbyte)b.ReadU8(c.V1 + 0u));
                          if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                          if (c.V0 == 0u) {
                              // move $fp, $zero
                              c.FP = 0u;
                              if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
                          } else {
                              // move $fp, $zero
                              c.FP = 0u;
                              if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
                              // addiu $v0, $s0, -0x1C
                              c.V0 = c.S0 - 28u;
                              if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, -28, c.V0, c.S0);
                              // sltiu $v0, $v0, 0x2
                              rs = c.V0;
                              c.V0 = (uint)(rs < 2u ? 1 : 0);
                              if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, rs);
                              if (c.V0 == 0u) {
                                  // lui $v0, 0x8011
                                  c.V0 = 2148597760u;
                                  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                              } else {
                                  // lui $v0, 0x8011
                                  c.V0 = 2148597760u;
                                  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                  // addiu $v0, $v0, 0x7AE0
                                  c.V0 = c.V0 + 31456u;
                                  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31456, c.V0, c.V0 - 31456u);
                                  // addu $v0, $s1, $v0
                                  rt = c.V0;
                                  c.V0 = c.S1 + rt;
                                  if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, c.S1, rt);
                                  // lbu $v0, 0x0($v0)
                                  c.V0 = (uint)(b.ReadU8(c.V0 + 0u));
                                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                  if (c.V0 != 0u) {
                                      // subu $t0, $zero, $t0
                                      rt = c.T0;
                                      c.T0 = 0u - rt;
                                      if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 8, c.T0, 0u, rt);
                                  }
                              }
                          }
                          // lw $t2, 0x24($sp)
                          c.T2 = (uint)(b.ReadU32(c.SP + 36u));
                          if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 36u, c.T2);
                          if (c.T2 == 0u) {
                              // slti $v0, $s0, 0x23
                              c.V0 = (uint)((int)c.S0 < 35 ? 1 : 0);
                              if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 35, c.V0, c.S0);
                          } else {
                              // slti $v0, $s0, 0x23
                              c.V0 = (uint)((int)c.S0 < 35 ? 1 : 0);
                              if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 35, c.V0, c.S0);
                              if (c.V0 != 0u) {
                                  // slti $v0, $s0, 0x29
                                  c.V0 = (uint)((int)c.S0 < 41 ? 1 : 0);
                                  if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 41, c.V0, c.S0);
                              } else {
                                  // slti $v0, $s0, 0x29
                                  c.V0 = (uint)((int)c.S0 < 41 ? 1 : 0);
                                  if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 41, c.V0, c.S0);
                                  if (c.V0 != 0u) {
                                      // lw $v0, 0xC($s2)
                                      c.V0 = (uint)(b.ReadU32(c.S2 + 12u));
                                      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 12u, c.V0);
                                      // li $fp, 0x1
                                      c.FP = 1u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
                                      // xor $v0, $v0, $fp
                                      rs = c.V0;
                                      c.V0 = rs ^ c.FP;
                                      if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 30, c.V0, rs, c.FP);
                                      // sw $v0, 0xC($s2)
                                      b.WriteU32(c.S2 + 12u, c.V0);
                                      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 12u, c.V0);
                                  }
                              }
                          }
                          // addiu $t1, $t1, -0x11
                          c.T1 = c.T1 - 17u;
                          if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, -17, c.T1, c.T1 + 17u);
                          if ((int)c.T1 < 0) {
                              // or $a3, $t1, $zero
                              c.A3 = c.T1;
                              if (Pgxp.CpuTracking) PgxpCpu.Move(7, 9, c.A3);
                              // slti $v0, $s1, 0x1C
                              c.V0 = (uint)((int)c.S1 < 28 ? 1 : 0);
                              if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 28, c.V0, c.S1);
                              if (c.V0 != 0u) {
                                  // li $a1, 0x20
                                  c.A1 = 32u;
                                  if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                  // lbu $v0, 0xE48($gp)
                                  c.V0 = (uint)(b.ReadU8(c.GP + 3656u));
                                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                  if (c.V0 != 0u) {
                                      // andi $v0, $a0, 0x10
                                      c.V0 = c.A0 & 16u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 16, c.V0, c.A0);
                                  } else {
                                      // andi $v0, $a0, 0x10
                                      c.V0 = c.A0 & 16u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 16, c.V0, c.A0);
                                      // andi $a0, $a0, 0xFE
                                      rs = c.A0;
                                      c.A0 = rs & 254u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 254, c.A0, rs);
                                      // andi $v0, $a0, 0x10
                                      c.V0 = c.A0 & 16u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 16, c.V0, c.A0);
                                  }
                                  // Bit 4 of the resulting A0 flags, together with S1 of 22 or
                                  // more, adds 12 to the T0 offset. With S1 below 22, T0 is left
                                  // as loaded.
                                  if (c.V0 == 0u) {
                                      // slti $v0, $s1, 0x16
                                      c.V0 = (uint)((int)c.S1 < 22 ? 1 : 0);
                                      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 22, c.V0, c.S1);
                                  } else {
                                      // slti $v0, $s1, 0x16
                                      c.V0 = (uint)((int)c.S1 < 22 ? 1 : 0);
                                      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 22, c.V0, c.S1);
                                      if (c.V0 == 0u) {
                                          // addiu $t0, $t0, 0xC
                                          c.T0 = c.T0 + 12u;
                                          if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 12, c.T0, c.T0 - 12u);
                                      }
                                  }
                              } else {
                                  // li $a1, 0x20
                                  c.A1 = 32u;
                                  if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                  // li $a1, 0x40
                                  c.A1 = 64u;
                                  if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                  // li $v0, 0x1C
                                  c.V0 = 28u;
                                  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                  if (c.S1 != c.V0) {
                                      // li $a0, 0x22
                                      c.A0 = 34u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                  } else {
                                      // li $a0, 0x22
                                      c.A0 = 34u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                      // li $v0, 0x23
                                      c.V0 = 35u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                      if (c.S0 == c.V0) {
                                          // li $t0, 0x4
                                          c.T0 = 4u;
                                          if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                                      }
                                  }
                              }
                              // lh $v1, 0x8C2($s3)
                              c.V1 = (uint)(short)b.ReadU16(c.S3 + 2242u);
                              if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 2242u, c.V1);
                              // li $v0, 0x3
                              c.V0 = 3u;
                              if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                              if (c.V1 != c.V0) {
                                  // li $v0, 0x24
                                  c.V0 = 36u;
                                  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                              } else {
                                  // li $v0, 0x24
                                  c.V0 = 36u;
                                  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                  // ori $a0, $a0, 0x4
                                  rs = c.A0;
                                  c.A0 = rs | 4u;
                                  if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 4, c.A0, rs);
                                  if (c.S0 != c.V0) {
                                      // subu $t0, $zero, $t0
                                      rt = c.T0;
                                      c.T0 = 0u - rt;
                                      if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 8, c.T0, 0u, rt);
                                  } else {
                                      // subu $t0, $zero, $t0
                                      rt = c.T0;
                                      c.T0 = 0u - rt;
                                      if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 8, c.T0, 0u, rt);
                                      // addiu $t0, $t0, 0x14
                                      c.T0 = c.T0 + 20u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 20, c.T0, c.T0 - 20u);
                                  }
                                  // li $v0, 0x25
                                  c.V0 = 37u;
                                  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                  if (c.S0 == c.V0) {
                                      // addiu $t0, $t0, 0x8
                                      c.T0 = c.T0 + 8u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 8, c.T0, c.T0 - 8u);
                                  }
                              }
                              // lw $v0, 0x868($s3)
                              c.V0 = (uint)(b.ReadU32(c.S3 + 2152u));
                              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 2152u, c.V0);
                              // addu $v0, $v0, $t0
                              rs = c.V0;
                              c.V0 = rs + c.T0;
                              if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, rs, c.T0);
                              // sw $v0, 0x40($s2)
                              b.WriteU32(c.S2 + 64u, c.V0);
                              if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 64u, c.V0);
                              // lw $t2, 0x20($sp)
                              c.T2 = (uint)(b.ReadU32(c.SP + 32u));
                              if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 32u, c.T2);
                              // slt $v0, $t2, $a1
                              c.V0 = (uint)((int)c.T2 < (int)c.A1 ? 1 : 0);
                              if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 10, 5, c.V0, c.T2, c.A1);
                              if (c.V0 != 0u) {
                                  // lw $a3, 0x28($sp)
                                  c.A3 = (uint)(b.ReadU32(c.SP + 40u));
                                  if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 40u, c.A3);
                                  // sw $a0, 0x10($sp)
                                  b.WriteU32(c.SP + 16u, c.A0);
                                  if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16u, c.A0);
                                  // lw $a0, 0xE30($gp)
                                  c.A0 = (uint)(b.ReadU32(c.GP + 3632u));
                                  if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3632u, c.A0);
                                  // lw $a1, 0xE34($gp)
                                  c.A1 = (uint)(b.ReadU32(c.GP + 3636u));
                                  if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 3636u, c.A1);
                                  // sw $s2, 0x14($sp)
                                  b.WriteU32(c.SP + 20u, c.S2);
                                  if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20u, c.S2);
                                  // addu $a0, $a0, $s4
                                  rs = c.A0;
                                  c.A0 = rs + c.S4;
                                  if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 20, c.A0, rs, c.S4);
                                  // addu $a1, $a1, $s5
                                  rs = c.A1;
                                  c.A1 = rs + c.S5;
                                  if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 21, c.A1, rs, c.S5);
                                  // jal func_800C22E0
                                  c.RA = 2148217596u;
                                  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                  func_800C22E0(c, m);
                              } else {
                                  // lw $a3, 0x28($sp)
                                  c.A3 = (uint)(b.ReadU32(c.SP + 40u));
                                  if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 40u, c.A3);
                                  // sw $a0, 0x10($sp)
                                  b.WriteU32(c.SP + 16u, c.A0);
                                  if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16u, c.A0);
                                  // lw $a0, 0xE30($gp)
                                  c.A0 = (uint)(b.ReadU32(c.GP + 3632u));
                                  if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3632u, c.A0);
                                  // lw $a1, 0xE34($gp)
                                  c.A1 = (uint)(b.ReadU32(c.GP + 3636u));
                                  if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 3636u, c.A1);
                                  // sw $s2, 0x14($sp)
                                  b.WriteU32(c.SP + 20u, c.S2);
                                  if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20u, c.S2);
                                  // addu $a0, $a0, $s4
                                  rs = c.A0;
                                  c.A0 = rs + c.S4;
                                  if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 20, c.A0, rs, c.S4);
                                  // addu $a1, $a1, $s5
                                  rs = c.A1;
                                  c.A1 = rs + c.S5;
                                  if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 21, c.A1, rs, c.S5);
                                  // jal DrawC_Prim__FP10matrixtdefP8coorddefP16Transformer_zObjP20Transformer_zOverlayiP13Draw_CarCache
                                  c.RA = 2148217636u;
                                  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                  DrawC_Prim__FP10matrixtdefP8coorddefP16Transformer_zObjP20Transformer_zOverlayiP13Draw_CarCache(c, m);
                              }
                          } else {
                              // or $a3, $t1, $zero
                              c.A3 = c.T1;
                              if (Pgxp.CpuTracking) PgxpCpu.Move(7, 9, c.A3);
                              // slti $v0, $s1, 0x1C
                              c.V0 = (uint)((int)c.S1 < 28 ? 1 : 0);
                              if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 28, c.V0, c.S1);
                              if (c.V0 == 0u) {
                                  // li $v1, -0x1
                                  c.V1 = 4294967295u;
                                  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                              } else {
                                  // li $v1, -0x1
                                  c.V1 = 4294967295u;
                                  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                  // slti $v0, $s1, 0x16
                                  c.V0 = (uint)((int)c.S1 < 22 ? 1 : 0);
                                  if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 22, c.V0, c.S1);
                                  // For S1 below 22, an A3 of exactly 4 becomes 65 if the byte at
                                  // 0x80117AC4+S1 is nonzero. Any other A3 value is kept.
                                  if (c.V0 != 0u) {
                                      // li $v0, 0x4
                                      c.V0 = 4u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                      if (c.A3 != c.V0) {
                                          // lui $v0, 0x8011
                                          c.V0 = 2148597760u;
                                          if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                      } else {
                                          // lui $v0, 0x8011
                                          c.V0 = 2148597760u;
                                          if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                          // addiu $v0, $v0, 0x7AC4
                                          c.V0 = c.V0 + 31428u;
                                          if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31428, c.V0, c.V0 - 31428u);
                                          // addu $v0, $s1, $v0
                                          rt = c.V0;
                                          c.V0 = c.S1 + rt;
                                          if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, c.S1, rt);
                                          // lbu $v0, 0x0($v0)
                                          c.V0 = (uint)(b.ReadU8(c.V0 + 0u));
                                          if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                          if (c.V0 != 0u) {
                                              // li $a3, 0x41
                                              c.A3 = 65u;
                                              if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                                          }
                                      }
                                  } else {
                                      // li $v0, 0x4
                                      c.V0 = 4u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                      // addiu $a0, $s1, -0x16
                                      c.A0 = c.S1 - 22u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, -22, c.A0, c.S1);
                                      // sll $v0, $a0, 2
                                      c.V0 = c.A0 << 2;
                                      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);
                                      // addu $v0, $v0, $a0
                                      rs = c.V0;
                                      c.V0 = rs + c.A0;
                                      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, rs, c.A0);
                                      // lui $t2, 0x8011
                                      c.T2 = 2148597760u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                                      // addiu $t2, $t2, 0x7B34
                                      c.T2 = c.T2 + 31540u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 31540, c.T2, c.T2 - 31540u);
                                      // lui $a1, 0x8011
                                      c.A1 = 2148597760u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                      // lbu $v1, 0x842($s3)
                                      c.V1 = (uint)(b.ReadU8(c.S3 + 2114u));
                                      if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                      // addiu $a1, $a1, 0x7A10
                                      c.A1 = c.A1 + 31248u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 31248, c.A1, c.A1 - 31248u);
                                      // andi $v1, $v1, 0x7F
                                      rs = c.V1;
                                      c.V1 = rs & 127u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 127, c.V1, rs);
                                      // addu $v1, $v1, $v0
                                      rs = c.V1;
                                      c.V1 = rs + c.V0;
                                      if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, rs, c.V0);
                                      // addu $v1, $v1, $t2
                                      rs = c.V1;
                                      c.V1 = rs + c.T2;
                                      if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 10, c.V1, rs, c.T2);
                                      // lbu $a0, 0x0($v1)
                                      c.A0 = (uint)(b.ReadU8(c.V1 + 0u));
                                      if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                      // sll $v1, $a3, 1
                                      c.V1 = c.A3 << 1;
                                      if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 7, 1, c.V1, c.A3);
                                      // sll $v0, $a0, 1
                                      c.V0 = c.A0 << 1;
                                      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
                                      // addu $v0, $v0, $a0
                                      rs = c.V0;
                                      c.V0 = rs + c.A0;
                                      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, rs, c.A0);
                                      // sll $v0, $v0, 2
                                      rs = c.V0;
                                      c.V0 = rs << 2;
                                      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, rs);
                                      // addu $v1, $v1, $v0
                                      rs = c.V1;
                                      c.V1 = rs + c.V0;
                                      if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, rs, c.V0);
                                      // addu $v1, $v1, $a1
                                      rs = c.V1;
                                      c.V1 = rs + c.A1;
                                      if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, rs, c.A1);
                                      // lh $v0, 0x0($v1)
                                      c.V0 = (uint)(short)b.ReadU16(c.V1 + 0u);
                                      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0u, c.V0);
                                      if (c.V0 != 0u) {
                                          // or $a3, $v0, $zero
                                          c.A3 = c.V0;
                                          if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                                      }
                                  }
                                  // lh $v0, 0x8B6($s3)
                                  c.V0 = (uint)(b.ReadU16(c.S3 + 2230u));
                                  if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 2230u, c.V0);
                                  // andi $v0, $v0, 0x2
                                  rs = c.V0;
                                  c.V0 = rs & 2u;
                                  if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, rs);
                                  if (c.V0 != 0u) {
                                      // andi $v1, $a3, 0xBF
                                      c.V1 = c.A3 & 191u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 7, 191, c.V1, c.A3);
                                      // li $v0, 0x1
                                      c.V0 = 1u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                      if (c.V1 != c.V0) {
                                          // lui $v1, 0x8011
                                          c.V1 = 2148597760u;
                                          if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                      } else {
                                          // lui $v1, 0x8011
                                          c.V1 = 2148597760u;
                                          if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                          // ori $a3, $a3, 0x600
                                          rs = c.A3;
                                          c.A3 = rs | 1536u;
                                          if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 1536, c.A3, rs);
                                          // lui $v1, 0x8011
                                          c.V1 = 2148597760u;
                                          if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                      }
                                  } else {
                                      // andi $v1, $a3, 0xBF
                                      c.V1 = c.A3 & 191u;
                                      if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 7, 191, c.V1, c.A3);
                                      // slti $v0, $s1, 0x16
                                      c.V0 = (uint)((int)c.S1 < 22 ? 1 : 0);
                                      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 22, c.V0, c.S1);
                                      if (c.V0 != 0u) {
                                          // lui $v1, 0x8011
                                          c.V1 = 2148597760u;
                                          if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                      } else {
                                          // lui $v1, 0x8011
                                          c.V1 = 2148597760u;
                                          if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                          // lw $v0, 0x570($s3)
                                          c.V0 = (uint)(b.ReadU32(c.S3 + 1392u));
                                          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 1392u, c.V0);
                                          // andi $v0, $v0, 0x2
                                          rs = c.V0;
                                          c.V0 = rs & 2u;
                                          if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, rs);
                                          if (c.V0 == 0u) {
                                              // andi $v1, $a3, 0xBF
                                              c.V1 = c.A3 & 191u;
                                              if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 7, 191, c.V1, c.A3);
                                              // lui $v1, 0x8011
                                              c.V1 = 2148597760u;
                                              if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                          } else {
                                              // andi $v1, $a3, 0xBF
                                              c.V1 = c.A3 & 191u;
                                              if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 7, 191, c.V1, c.A3);
                                              // li $v0, 0x1
                                              c.V0 = 1u;
                                              if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                              if (c.V1 != c.V0) {
                                                  // lui $v1, 0x8011
                                                  c.V1 = 2148597760u;
                                                  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                              } else {
                                                  // lui $v1, 0x8011
                                                  c.V1 = 2148597760u;
                                                  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                                  // ori $a3, $a3, 0x600
                                                  rs = c.A3;
                                                  c.A3 = rs | 1536u;
                                                  if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 1536, c.A3, rs);
                                                  // lui $v1, 0x8011
                                                  c.V1 = 2148597760u;
                                                  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                              }
                                          }
                                      }
                                  }
                                  // addiu $v1, $v1, 0x7A04
                                  c.V1 = c.V1 + 31236u;
                                  if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 31236, c.V1, c.V1 - 31236u);
                                  // sll $v0, $t1, 1
                                  c.V0 = c.T1 << 1;
                                  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 1, c.V0, c.T1);
                                  // addu $v0, $v0, $v1
                                  rs = c.V0;
                                  c.V0 = rs + c.V1;
                                  if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, c.V1);
                                  // lh $v1, 0x0($v0)
                                  c.V1 = (uint)(short)b.ReadU16(c.V0 + 0u);
                                  if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 0u, c.V1);
                              }
                              // lw $v0, 0x868($s3)
                              c.V0 = (uint)(b.ReadU32(c.S3 + 2152u));
                              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 2152u, c.V0);
                              // lw $t2, 0x2C($sp)
                              c.T2 = (uint)(b.ReadU32(c.SP + 44u));
                              if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 44u, c.T2);
                              // lw $a0, 0xE30($gp)
                              c.A0 = (uint)(b.ReadU32(c.GP + 3632u));
                              if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3632u, c.A0);
                              // lw $a1, 0xE34($gp)
                              c.A1 = (uint)(b.ReadU32(c.GP + 3636u));
                              if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 3636u, c.A1);
                              // sw $v1, 0x10($sp)
                              b.WriteU32(c.SP + 16u, c.V1);
                              if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                              // sw $s2, 0x18($sp)
                              b.WriteU32(c.SP + 24u, c.S2);
                              if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
                              // addu $a0, $a0, $s4
                              rs = c.A0;
                              c.A0 = rs + c.S4;
                              if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 20, c.A0, rs, c.S4);
                              // addu $a1, $a1, $s5
                              rs = c.A1;
                              c.A1 = rs + c.S5;
                              if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 21, c.A1, rs, c.S5);
                              // addu $v0, $v0, $t0
                              rs = c.V0;
                              c.V0 = rs + c.T0;
                              if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, rs, c.T0);
                              // sw $t2, 0x14($sp)
                              b.WriteU32(c.SP + 20u, c.T2);
                              if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 20u, c.T2);
                              // sw $v0, 0x40($s2)
                              b.WriteU32(c.S2 + 64u, c.V0);
                              if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 64u, c.V0);
                              // jal func_800C47B4
                              c.RA = 2148217380u;
                              if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                              func_800C47B4(c, m);
                          }
                          // FP is nonzero only when the 35–40 toggle ran, so applying XOR with 1
                          // again returns bit 0 at offset 0xC of the S2 block to its value from
                          // before this part was drawn.
                          if (c.FP != 0u) {
                              // lw $v0, 0xC($s2)
                              c.V0 = (uint)(b.ReadU32(c.S2 + 12u));
                              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 12u, c.V0);
                              // xori $v0, $v0, 0x1
                              rs = c.V0;
                              c.V0 = rs ^ 1u;
                              if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, rs);
                              // sw $v0, 0xC($s2)
                              b.WriteU32(c.S2 + 12u, c.V0);
                              if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 12u, c.V0);
                          }
                      }
                  }
                  // addiu $s5, $s5, 0xC
                  c.S5 = c.S5 + 12u;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 12, c.S5, c.S5 - 12u);
                  // addiu $s4, $s4, 0x24
                  c.S4 = c.S4 + 36u;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 36, c.S4, c.S4 - 36u);
                  // lw $t2, 0x34($sp)
                  c.T2 = (uint)(b.ReadU32(c.SP + 52u));
                  if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 52u, c.T2);
                  // addiu $s0, $s0, 0x1
                  c.S0 = c.S0 + 1u;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, c.S0 - 1u);
                  // addiu $t2, $t2, 0x3
                  c.T2 = c.T2 + 3u;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 3, c.T2, c.T2 - 3u);
                  // sw $t2, 0x34($sp)
                  b.WriteU32(c.SP + 52u, c.T2);
                  if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 52u, c.T2);
              }
              // or $a0, $s3, $zero
              c.A0 = c.S3;
              if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
              // or $a1, $s2, $zero
              c.A1 = c.S2;
              if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
              // jal DrawC_PrimStop__FP8Car_tObjP13Draw_CarCache
              c.RA = 2148217700u;
              if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
              DrawC_PrimStop__FP8Car_tObjP13Draw_CarCache(c, m);
              // lw $v0, 0xE40($gp)
              c.V0 = (uint)(b.ReadU32(c.GP + 3648u));
              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3648u, c.V0);
              if (c.V0 != 0u) {
                  // lbu $v0, 0xE44($gp)
                  c.V0 = (uint)(b.ReadU8(c.GP + 3652u));
                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                  // mult $s6, $v0
                  c.LO = (uint)((long)(int)c.S6 * (long)(int)c.V0);
                  c.HI = (uint)(((long)(int)c.S6 * (long)(int)c.V0) >> 32);
                  if (Pgxp.CpuTracking) PgxpCpu.Mult(22, 2, c.HI, c.LO, c.S6, c.V0, true);
                  // mflo $a0
                  c.A0 = c.LO;
                  if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                  // lbu $v0, 0xE45($gp)
                  c.V0 = (uint)(b.ReadU8(c.GP + 3653u));
                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                  // mult $s6, $v0
                  c.LO = (uint)((long)(int)c.S6 * (long)(int)c.V0);
                  c.HI = (uint)(((long)(int)c.S6 * (long)(int)c.V0) >> 32);
                  if (Pgxp.CpuTracking) PgxpCpu.Mult(22, 2, c.HI, c.LO, c.S6, c.V0, true);
                  // mflo $v1
                  c.V1 = c.LO;
                  if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                  // lbu $v0, 0xE46($gp)
                  c.V0 = (uint)(b.ReadU8(c.GP + 3654u));
                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                  // mult $s6, $v0
                  c.LO = (uint)((long)(int)c.S6 * (long)(int)c.V0);
                  c.HI = (uint)(((long)(int)c.S6 * (long)(int)c.V0) >> 32);
                  if (Pgxp.CpuTracking) PgxpCpu.Mult(22, 2, c.HI, c.LO, c.S6, c.V0, true);
                  // sra $a2, $a0, 8
                  c.A2 = (uint)((int)c.A0 >> 8);
                  if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 4, 8, c.A2, c.A0);
                  // sra $a1, $v1, 8
                  c.A1 = (uint)((int)c.V1 >> 8);
                  if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 8, c.A1, c.V1);
                  // mflo $t0
                  c.T0 = c.LO;
                  if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                  // sra $v1, $t0, 8
                  c.V1 = (uint)((int)c.T0 >> 8);
                  if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 8, c.V1, c.T0);
                  // sll $v0, $v1, 16
                  c.V0 = c.V1 << 16;
                  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, c.V1);
                  // sll $v1, $a1, 8
                  c.V1 = c.A1 << 8;
                  if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 8, c.V1, c.A1);
                  // addu $v0, $v0, $v1
                  rs = c.V0;
                  c.V0 = rs + c.V1;
                  if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, c.V1);
                  // addu $v0, $v0, $a2
                  rs = c.V0;
                  c.V0 = rs + c.A2;
                  if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, rs, c.A2);
                  // sw $v0, 0x8C($s2)
                  b.WriteU32(c.S2 + 140u, c.V0);
                  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 140u, c.V0);
                  // lw $t2, 0x20($sp)
                  c.T2 = (uint)(b.ReadU32(c.SP + 32u));
                  if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 32u, c.T2);
                  // slti $v0, $t2, 0x20
                  c.V0 = (uint)((int)c.T2 < 32 ? 1 : 0);
                  if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 10, 32, c.V0, c.T2);
                  if (c.V0 == 0u) {
                      // lui $a0, 0x8011
                      c.A0 = 2148597760u;
                      if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                      // addiu $a0, $a0, 0x7BA0
                      c.A0 = c.A0 + 31648u;
                      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 31648, c.A0, c.A0 - 31648u);
                      // or $a1, $s2, $zero
                      c.A1 = c.S2;
                      if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                      // jal DrawC_ShadowPrim__FP12Draw_tVertexP13Draw_CarCache
                      c.RA = 2148217848u;
                      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                      DrawC_ShadowPrim__FP12Draw_tVertexP13Draw_CarCache(c, m);
                  } else {
                      // lui $a0, 0x8011
                      c.A0 = 2148597760u;
                      if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                      // addiu $a0, $a0, 0x7BA0
                      c.A0 = c.A0 + 31648u;
                      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 31648, c.A0, c.A0 - 31648u);
                      // or $a1, $s2, $zero
                      c.A1 = c.S2;
                      if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                      // jal DrawC_ShadowPrimClip__FP12Draw_tVertexP13Draw_CarCache
                      c.RA = 2148217828u;
                      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                      DrawC_ShadowPrimClip__FP12Draw_tVertexP13Draw_CarCache(c, m);
                  }
              }
          }
      }
      // lw $ra, 0x5C($sp)
      c.RA = (uint)(b.ReadU32(c.SP + 92u));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 92u, c.RA);

      // lw $fp, 0x58($sp)
      c.FP = (uint)(b.ReadU32(c.SP + 88u));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 88u, c.FP);

      // lw $s7, 0x54($sp)
      c.S7 = (uint)(b.ReadU32(c.SP + 84u));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 84u, c.S7);

      // lw $s6, 0x50($sp)
      c.S6 = (uint)(b.ReadU32(c.SP + 80u));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 80u, c.S6);

      // lw $s5, 0x4C($sp)
      c.S5 = (uint)(b.ReadU32(c.SP + 76u));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 76u, c.S5);

      // lw $s4, 0x48($sp)
      c.S4 = (uint)(b.ReadU32(c.SP + 72u));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72u, c.S4);

      // lw $s3, 0x44($sp)
      c.S3 = (uint)(b.ReadU32(c.SP + 68u));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68u, c.S3);

      // lw $s2, 0x40($sp)
      c.S2 = (uint)(b.ReadU32(c.SP + 64u));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64u, c.S2);

      // lw $s1, 0x3C($sp)
      c.S1 = (uint)(b.ReadU32(c.SP + 60u));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60u, c.S1);

      // lw $s0, 0x38($sp)
      c.S0 = (uint)(b.ReadU32(c.SP + 56u));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56u, c.S0);

      // addiu $sp, $sp, 0x60
        c.SP = c.SP + 96u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, c.SP - 96u);
    }
    }
}
