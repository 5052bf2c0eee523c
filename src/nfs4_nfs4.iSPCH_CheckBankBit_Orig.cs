using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

#nullable enable

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Tests bit A1 of the bit bytes that iSPCH_GetBankBits returns in V0. The result is the
        /// masked bit itself, not 0 or 1. A0 is never touched here, so it reaches iSPCH_GetBankBits
        /// exactly as the caller set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_CheckBankBit_Orig(CpuContext c, IMemory m) {
            PSMemory ram = (PSMemory) m;
            uint t0;
            uint t1;
            uint t2;
            uint t3;
            uint t4;
            uint t9;
            // addiu	$sp, $sp, -0x20
            t0 = c.SP;
            // The 0x20-byte frame holds S0, S1 and RA at +16, +20 and +24. The restores below must
            // use the same offsets and the same size.
            c.SP = (uint) (t0 + (int) unchecked((short) 0xFFE0));
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (unchecked((short) 0xFFE0)), c.SP, t0); }
            // sw        $s1, 0x14($sp)
            ram.WriteU32(c.SP + 20, c.S1);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x00000014, c.S1); }
            // addu      $s1, $a1, $zero
            c.S1 = c.A1;
            if(Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            // sw        $ra, 0x18($sp)
            ram.WriteU32(c.SP + 24, c.RA);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA); }
            // bltz      $a1
            if((int) c.A1 >= (int) 0) {
                // sw        $s0, 0x10($sp)
                ram.WriteU32(c.SP + 16, c.S0);
                if(Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x00000010, c.S0); }
            } else {
                // sw        $s0, 0x10($sp)
                ram.WriteU32(c.SP + 16, c.S0);
                // This store fills the branch delay slot, so it runs on both paths and has to stay
                // in both.
                if(Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x00000010, c.S0); }
                // A negative index gets 7 added so the shift below rounds toward zero, as signed
                // division by 8 does. For example, -9 gives byte -1 rather than -2.
                t0 = c.A1;
                // addiu     $s1, $a1, 7
                c.S1 = t0 + 7;
                if(Pgxp.CpuTracking) { PgxpCpu.Addi(17, 5, (unchecked((short) 0x7)), c.S1, t0); }
            }
            // sra       $s1, $s1, 3
            t0 = c.S1;
            // Byte index is bit / 8, so bit 13 gives byte 1.
            c.S1 = (uint) (((int) (c.S1)) >> ((unchecked((int) 0x3)) % 64));
            if(Pgxp.CpuTracking) { PgxpCpu.Sra(17, 17, (int) 0x3, c.S1, t0); }
            // sll       $v0, $s1, 3
            t1 = c.S1;
            c.V0 = (uint) (c.S1 << ((int) (0x3) & 31));
            if(Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, (int) 0x3, c.V0, t1); }
            // subu      $v0, $a1, $v0
            t2 = c.A1;
            t3 = c.V0;
            // The remainder picks the bit within the byte. Bit 13 gives 13 - 8 = 5, so the mask
            // below becomes 0x20.
            c.V0 = (uint) (t2 - t3);
            if(Pgxp.CpuTracking) { PgxpCpu.Sub(2, 5, 2, c.V0, t2, t3); }
            // addiu     $s0, $zero, 1
            c.S0 = 1;
            if(Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
            // sllv      $s0, $s0, $v0
            t4 = c.V0;
            t9 = c.S0;
            c.S0 = (uint) (t9 << ((int) (t4) & 31));
            if(Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, (int) (t4) & (31), c.S0, t9); }
            // jal       iSPCH_GetBankBits
            c.RA = 0x801013FC;
            if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // S0 and S1 keep the mask and byte index across this call, which is why they were
            // saved first.
            iSPCH_GetBankBits(c, m);
            // addu      $v0, $v0, $s1
            t0 = c.V0;
            t1 = c.S1;
            c.V0 = (uint) (t0 + t1);
            if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 17, c.V0, t0, t1); }
            // lbu       $v0, 0($v0)
            c.V0 = (uint) ((byte) ram.ReadU8(c.V0));
            if(Pgxp.CpuTracking) { PgxpCpu.Invalidate(2);/* Memory value has unknown(thus should be invalid) meaning through a non-prefixed load */ }
            // lw        $ra, 0x18($sp)
            c.RA = ram.ReadU32(c.SP + 24);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
            // lw        $s1, 0x14($sp)
            c.S1 = ram.ReadU32(c.SP + 20);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            // and       $v0, $v0, $s0
            t0 = c.V0;
            t1 = c.S0;
            // A set bit yields the mask value, for example 0x20, so callers must test for nonzero
            // rather than for 1.
            c.V0 = (uint) (t0 & t1);
            if(Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 16, c.V0, t0, t1); }
            // lw        $s0, 0x10($sp)
            c.S0 = ram.ReadU32(c.SP + 16);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            // jr        $ra
            // addiu     $sp, $sp, 0x20
            t1 = c.SP;
            // This undoes the -0x20 above and stands for the jr delay slot.
            c.SP = (uint) (t1 + (int) (short) 0x20);
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (unchecked((short) 0x20)), c.SP, t1); }
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x90D)]
        public static void iSPCH_CheckTemplateSample(CpuContext c, IMemory m) {
            // Index 2317 is 0x90D, the value in the attribute. A set hook replaces the whole body,
            // so it must leave V0 and SP as the original does.
            Action<CpuContext, IMemory>? hook = __HookSlots[2317];
            if(hook != null) { hook(c, m); return; }
            iSPCH_CheckTemplateSample_Orig(c, m);
        }
        /// <summary>
        /// If the signed 16-bit value at A0+2 is below the 16-bit count at A1+6, this tests bit A2
        /// + value * (byte at A1+3). Otherwise it returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_CheckTemplateSample_Orig(CpuContext c, IMemory m) {
            PSMemory ram = (PSMemory) m;
            uint t1;
            uint t2;
            uint t4;
            uint t9;
            ulong mult;
            // addiu	$sp, $sp, -0x18
            t1 = c.SP;
            c.SP = (uint) (t1 + (int) unchecked((short) 0xFFE8));
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (unchecked((short) 0xFFE8)), c.SP, t1); }
            // sw        $ra, 0x10($sp)
            ram.WriteU32(c.SP + 16, c.RA);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
            // lhu       $v0, 6($a1)
            c.V0 = (uint) (ram.ReadU16(c.A1 + 6));
            if(Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 6, c.V0); }
            // lh        $a0, 2($a0)
            c.A0 = (uint) (short) ram.ReadU16(c.A0 + 2);
            // A0 is overwritten here, so callers cannot expect their A0 back.
            if(Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A0 + 2, c.A0); }
            // slt       $v0, $a0, $v0
            t1 = c.A0;
            t2 = c.V0;
            // The compare is signed and the count is zero-extended (0..65535), so a negative value
            // always passes.
            c.V0 = (uint) ((int) t1 < (int) t2 ? 1 : 0);
            if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, t1, t2); }
            // beqz      $v0
            if(c.V0 == 0) {
                // or        $v1, $zero, $zero
                c.V1 = 0;
                // The V1 clear sits in the delay slot on both paths. It becomes the 0 result when
                // the test fails.
                if(Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
            } else {
                // or        $v1, $zero, $zero
                c.V1 = 0;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                // lbu       $v0, 3($a1)
                c.V0 = (uint) ((byte) ram.ReadU8(c.A1 + 3));
                if(Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); /* Memory value has unknown(thus should be invalid) meaning through a non-prefixed load */ }
                // mult      $a0, $v0
                t2 = c.V0;
                t4 = c.A0;
                mult = (ulong) ((long) ((int) t2) * ((long) (int) t4));
                // Only LO is used. For example, value 3, stride 5 and A2 = 10 give bit 25.
                c.LO = (uint) (mult);
                c.HI = (uint) (mult >> 32);
                if(Pgxp.CpuTracking) { PgxpCpu.Mult(2, 4, c.HI, c.LO, t2, t4, true); }
                // addu      $a0, $a1, $zero
                c.A0 = c.A1;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 5, c.A0); }
                // mflo      $a3
                c.A3 = c.LO;
                if(Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
                // addu      $a1, $a2, $a3
                t4 = c.A2;
                t9 = c.A3;
                c.A1 = (uint) (t4 + t9);
                if(Pgxp.CpuTracking) { PgxpCpu.Add(5, 6, 7, c.A1, t4, t9); }
                // jal       iSPCH_CheckBankBit
                c.RA = 0x80101458;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                iSPCH_CheckBankBit(c, m);
                // addu      $v1, $v0, $zero
                c.V1 = c.V0;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
            }
            // lw        $ra, 0x10($sp)
            c.RA = ram.ReadU32(c.SP + 16);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
            // or        $v0, $v1, $zero
            c.V0 = c.V1;
            if(Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
            // jr        $ra
            // addiu     $sp, $sp, 0x18
            t1 = c.SP;
            c.SP = (uint) (t1 + (int) (short) 0x18);
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (unchecked((short) 0x18)), c.SP, t1); }
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x90E)]
        public static void iSPCH_SampleExists(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? hook = __HookSlots[2318];
            if(hook != null) { hook(c, m); return; }
            iSPCH_SampleExists_Orig(c, m);
        }
        /// <summary>
        /// Returns 0 when index A2 is above the byte at A1+3. Otherwise the template test and then
        /// the bank-bit test decide the result. Nonzero means the sample exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_SampleExists_Orig(CpuContext c, IMemory m) {
            PSMemory ram = (PSMemory) m;
            uint t1;
            uint t2;
            uint t9;
            // addiu	$sp, $sp, -0x20
            t1 = c.SP;
            c.SP = (uint) (t1 + (int) unchecked((short) 0xFFE0));
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (unchecked((short) 0xFFE0)), c.SP, t1); }
            // sw        $s0, 0x10($sp)
            ram.WriteU32(c.SP + 16, c.S0);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x00000010, c.S0); }
            // addu      $s0, $a1, $zero
            c.S0 = c.A1;
            if(Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            // sw        $s1, 0x14($sp)
            ram.WriteU32(c.SP + 20, c.S1);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x00000014, c.S1); }
            // addu      $s1, $a2, $zero
            c.S1 = c.A2;
            if(Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
            // sw        $ra, 0x18($sp)
            ram.WriteU32(c.SP + 24, c.RA);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA); }
            // lbu       $v0, 3($s0)
            c.V0 = (uint) ((byte) ram.ReadU8(c.S0 + 3));
            if(Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); /* Memory value has unknown(thus should be invalid) meaning through a non-prefixed load */ }
            // slt       $v0, $v0, $s1
            t1 = c.V0;
            t2 = c.S1;
            // The compare is signed. An index equal to the byte still passes.
            c.V0 = (uint) ((int) t1 < (int) t2 ? 1 : 0);
            if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 17, c.V0, t1, t2); }
            // beqz      $v0
            if(c.V0 == 0) {
                // addiu     $a1, $zero, 1
                c.A1 = 1;
                // A1 = 1 is the result when the field at A0+2 is -1. A stored 0xFFFF sign-extends
                // and matches -1.
                if(Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                // lh        $v1, 2($a0)
                c.V1 = (uint) (short) ram.ReadU16(c.A0 + 2);
                if(Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0 + 2, c.V1); }
                // addiu     $v0, $zero, -1
                c.V0 = unchecked((uint) -1);
                if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // bne       $v1, $v0
                if(c.V1 != c.V0) {
                    // addu      $a1, $s0, $zero
                    c.A1 = c.S0;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                    // addu      $a2, $s1, $zero
                    c.A2 = c.S1;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
                    // jal       iSPCH_CheckTemplateSample
                    c.RA = 0x801014BC;
                    if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    iSPCH_CheckTemplateSample(c, m);
                    // addu      $a1, $v0, $zero
                    c.A1 = c.V0;
                    // The template result holds only if the high-nibble test below does not
                    // replace it.
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                }
                // lbu       $v0, 2($s0)
                c.V0 = (uint) ((byte) ram.ReadU8(c.S0 + 2));
                if(Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); /* Memory value has unknown(thus should be invalid) meaning through a non-prefixed load */ }
                // andi      $v0, $v0, 0xF0
                t1 = c.V0;
                // A nonzero upper nibble of the byte at +2 makes bank bit index+8 the result,
                // overriding the template result.
                c.V0 = (uint) (t1 & 240);
                if(Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (unchecked((ushort) 0xF0)), c.V0, t1); }
                // beqz      $v0
                if(c.V0 == 0) {
                    // addu      $a0, $s0, $zero
                    c.A0 = c.S0;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                } else {
                    // addu      $a0, $s0, $zero
                    c.A0 = c.S0;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    // addiu     $a1, $s1, 8
                    t9 = c.S1;
                    c.A1 = (uint) (t9 + (int) (short) 0x8);
                    if(Pgxp.CpuTracking) { PgxpCpu.Addi(5, 17, (unchecked((short) 0x8)), c.A1, t9); }
                    // jal       iSPCH_CheckBankBit
                    c.RA = 0x801014DC;
                    if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    iSPCH_CheckBankBit(c, m);
                    // addu      $a1, $v0, $zero
                    c.A1 = c.V0;
                    if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                }
            } else {
                // addiu     $a1, $zero, 1
                c.A1 = 1;
                // This is the delay-slot copy and is overwritten at once. The failed count check
                // always returns 0.
                if(Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                // or        $a1, $zero, $zero
                c.A1 = 0;
                if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            }
            // lw        $ra, 0x18($sp)
            c.RA = ram.ReadU32(c.SP + 24);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
            // lw        $s1, 0x14($sp)
            c.S1 = ram.ReadU32(c.SP + 20);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            // lw        $s0, 0x10($sp)
            c.S0 = ram.ReadU32(c.SP + 16);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            // addu      $v0, $a1, $zero
            c.V0 = c.A1;
            if(Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); }
            // jr        $ra
            // addiu     $sp, $sp, 0x20
            t1 = c.SP;
            c.SP = (uint) (t1 + (int) (short) 0x20);
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (unchecked((short) 0x20)), c.SP, t1); }
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x90F)]
        public static void iSPCH_ChooseSamples(CpuContext c, IMemory m) {
            // Index 2319 is 0x90F, the value in the attribute.
            Action<CpuContext, IMemory>? hook = __HookSlots[2319];
            if(hook != null) { hook(c, m); return; }
            iSPCH_ChooseSamples_Orig(c, m);
        }
    }
}
