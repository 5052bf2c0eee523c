/*
 * Emulates one routine over the CpuContext registers and PSMemory. A0 carries an object address,
 * and the routine first advances a shared product state in three words near 0x8013E3D4. It then
 * uses the record whose address sits at object+0x464 to derive a cap S0 and a value S6. Flag bytes
 * at object+0x43C..0x444 and words at GP+0xDA8 and GP+0xDC8 then decide how the word at
 * object+0x468 is moved toward those limits. One path also builds S4 through fixedmult,
 * Physics_AutoShift and Physics_GetTorque. The result, S4 minus S6, stays in V0 after the saved
 * registers come back.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Expects c.A0 to hold the object address and m to be a PSMemory, because every access
        /// casts m to that class and any other IMemory fails the cast. S0–S7, FP and RA are saved
        /// in a 120-byte frame and reloaded before return, so callers see only V0, the scratch
        /// registers, LO/HI and the memory writes. NoInlining keeps this routine out of its
        /// callers' bodies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Physics_CalculateCarAcceleration__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            // prev, lhs and rhs hold an operand from before its register is overwritten, so the
            // tracker call after a step gets both the new value and the old input. For example, in
            // A1 = A1 + 7, prev keeps A1 as it was before the add.
            uint prev, lhs, rhs;
            // Holds the full signed 64-bit product of a mult. LO takes the low 32 bits and HI the
            // high 32, and this method only ever reads LO back.
            long product;
            // SP as it was on entry, kept only so the tracker call after the frame is allocated
            // can be given the stack pointer from before the subtraction.
            var sp = c.SP;
            // addiu $sp, $sp, -0x78
            c.SP = c.SP - 120;
            // Each guarded PgxpCpu call reports the step just above it. It passes MIPS register
            // numbers (29 is SP, 31 is RA, 17 is S1, 2 is V0, 0 is the zero register) followed by
            // the resulting and source values. It runs only while Pgxp.CpuTracking is on, and it
            // must stay after its step so it sees the updated register.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -120, c.SP, sp); }
            // sw $s1, $+0x54($sp)
            ((PSMemory)m).WriteU32((c.SP + 84), c.S1);
            // The saved registers occupy SP+80..SP+119, above the two tables later built at
            // SP+16..SP+79. S1 is stored before the move below replaces it, and the epilogue reads
            // every register back from the same offset it was stored at.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (c.SP + 84), c.S1); }
            // move $s1, $a0
            c.S1 = c.A0;
            // From here on S1 is the object address. Keeping it in a callee-saved register lets it
            // serve across the calls below, and every object field is reached as S1 plus an
            // offset.
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            // lui $v0, 0x8005
            c.V0 = 2147811328;
            // 0x80050000 is the upper half; adding 0x6B24 gives 0x80056B24, the source of the
            // first stack table.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // sw $ra, $+0x74($sp)
            ((PSMemory)m).WriteU32((c.SP + 116), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 116), c.RA); }
            // sw $fp, $+0x70($sp)
            ((PSMemory)m).WriteU32((c.SP + 112), c.FP);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, (c.SP + 112), c.FP); }
            // sw $s7, $+0x6C($sp)
            ((PSMemory)m).WriteU32((c.SP + 108), c.S7);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, (c.SP + 108), c.S7); }
            // sw $s6, $+0x68($sp)
            ((PSMemory)m).WriteU32((c.SP + 104), c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, (c.SP + 104), c.S6); }
            // sw $s5, $+0x64($sp)
            ((PSMemory)m).WriteU32((c.SP + 100), c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, (c.SP + 100), c.S5); }
            // sw $s4, $+0x60($sp)
            ((PSMemory)m).WriteU32((c.SP + 96), c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, (c.SP + 96), c.S4); }
            // sw $s3, $+0x5C($sp)
            ((PSMemory)m).WriteU32((c.SP + 92), c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, (c.SP + 92), c.S3); }
            // sw $s2, $+0x58($sp)
            ((PSMemory)m).WriteU32((c.SP + 88), c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (c.SP + 88), c.S2); }
            // sw $s0, $+0x50($sp)
            ((PSMemory)m).WriteU32((c.SP + 80), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.SP + 80), c.S0); }
            // addiu $t1, $v0, 0x6B24
            c.T1 = c.V0 + 27428;
            // Copies eight words from 0x80056B24 into SP+16..SP+47, three at a time through A2, A3
            // and T0. Later lookups read this stack copy rather than the source, at SP + 4×index +
            // 0x10.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 2, 27428, c.T1, c.V0); }
            // lw $a2, $+0x0($t1)
            c.A2 = ((PSMemory)m).ReadU32((c.T1 + 0));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, (c.T1 + 0), c.A2); }
            // lw $a3, $+0x4($t1)
            c.A3 = ((PSMemory)m).ReadU32((c.T1 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, (c.T1 + 4), c.A3); }
            // lw $t0, $+0x8($t1)
            c.T0 = ((PSMemory)m).ReadU32((c.T1 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, (c.T1 + 8), c.T0); }
            // sw $a2, $+0x10($sp)
            ((PSMemory)m).WriteU32((c.SP + 16), c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, (c.SP + 16), c.A2); }
            // sw $a3, $+0x14($sp)
            ((PSMemory)m).WriteU32((c.SP + 20), c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, (c.SP + 20), c.A3); }
            // sw $t0, $+0x18($sp)
            ((PSMemory)m).WriteU32((c.SP + 24), c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, (c.SP + 24), c.T0); }
            // lw $a2, $+0xC($t1)
            c.A2 = ((PSMemory)m).ReadU32((c.T1 + 12));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, (c.T1 + 12), c.A2); }
            // lw $a3, $+0x10($t1)
            c.A3 = ((PSMemory)m).ReadU32((c.T1 + 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, (c.T1 + 16), c.A3); }
            // lw $t0, $+0x14($t1)
            c.T0 = ((PSMemory)m).ReadU32((c.T1 + 20));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, (c.T1 + 20), c.T0); }
            // sw $a2, $+0x1C($sp)
            ((PSMemory)m).WriteU32((c.SP + 28), c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, (c.SP + 28), c.A2); }
            // sw $a3, $+0x20($sp)
            ((PSMemory)m).WriteU32((c.SP + 32), c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, (c.SP + 32), c.A3); }
            // sw $t0, $+0x24($sp)
            ((PSMemory)m).WriteU32((c.SP + 36), c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, (c.SP + 36), c.T0); }
            // lw $a2, $+0x18($t1)
            c.A2 = ((PSMemory)m).ReadU32((c.T1 + 24));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, (c.T1 + 24), c.A2); }
            // lw $a3, $+0x1C($t1)
            c.A3 = ((PSMemory)m).ReadU32((c.T1 + 28));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, (c.T1 + 28), c.A3); }
            // sw $a2, $+0x28($sp)
            ((PSMemory)m).WriteU32((c.SP + 40), c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, (c.SP + 40), c.A2); }
            // sw $a3, $+0x2C($sp)
            ((PSMemory)m).WriteU32((c.SP + 44), c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, (c.SP + 44), c.A3); }
            // lui $v0, 0x8005
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // addiu $t1, $v0, 0x6B44
            c.T1 = c.V0 + 27460;
            // The second source, 0x80056B44, begins right where the first ends (0x6B24 + 32). Its
            // eight words land at SP+48..SP+79 and are read later at SP + 4×index + 0x30.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 2, 27460, c.T1, c.V0); }
            // lw $a2, $+0x0($t1)
            c.A2 = ((PSMemory)m).ReadU32((c.T1 + 0));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, (c.T1 + 0), c.A2); }
            // lw $a3, $+0x4($t1)
            c.A3 = ((PSMemory)m).ReadU32((c.T1 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, (c.T1 + 4), c.A3); }
            // lw $t0, $+0x8($t1)
            c.T0 = ((PSMemory)m).ReadU32((c.T1 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, (c.T1 + 8), c.T0); }
            // sw $a2, $+0x30($sp)
            ((PSMemory)m).WriteU32((c.SP + 48), c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, (c.SP + 48), c.A2); }
            // sw $a3, $+0x34($sp)
            ((PSMemory)m).WriteU32((c.SP + 52), c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, (c.SP + 52), c.A3); }
            // sw $t0, $+0x38($sp)
            ((PSMemory)m).WriteU32((c.SP + 56), c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, (c.SP + 56), c.T0); }
            // lw $a2, $+0xC($t1)
            c.A2 = ((PSMemory)m).ReadU32((c.T1 + 12));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, (c.T1 + 12), c.A2); }
            // lw $a3, $+0x10($t1)
            c.A3 = ((PSMemory)m).ReadU32((c.T1 + 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, (c.T1 + 16), c.A3); }
            // lw $t0, $+0x14($t1)
            c.T0 = ((PSMemory)m).ReadU32((c.T1 + 20));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, (c.T1 + 20), c.T0); }
            // sw $a2, $+0x3C($sp)
            ((PSMemory)m).WriteU32((c.SP + 60), c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, (c.SP + 60), c.A2); }
            // sw $a3, $+0x40($sp)
            ((PSMemory)m).WriteU32((c.SP + 64), c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, (c.SP + 64), c.A3); }
            // sw $t0, $+0x44($sp)
            ((PSMemory)m).WriteU32((c.SP + 68), c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, (c.SP + 68), c.T0); }
            // lw $a2, $+0x18($t1)
            c.A2 = ((PSMemory)m).ReadU32((c.T1 + 24));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, (c.T1 + 24), c.A2); }
            // lw $a3, $+0x1C($t1)
            c.A3 = ((PSMemory)m).ReadU32((c.T1 + 28));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, (c.T1 + 28), c.A3); }
            // sw $a2, $+0x48($sp)
            ((PSMemory)m).WriteU32((c.SP + 72), c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, (c.SP + 72), c.A2); }
            // sw $a3, $+0x4C($sp)
            ((PSMemory)m).WriteU32((c.SP + 76), c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, (c.SP + 76), c.A3); }
            // lw $v0, $+0x464($s1)
            c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1124));
            // A1 gets word 0xF0 of the record at object+0x464, called F0 from here on. F0 is the
            // base for the cap S0, for the F0+50 and F0+500 checks and for table indexes later,
            // and is re-read through S2 each time.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1124), c.V0); }
            // lw $a1, $+0xF0($v0)
            c.A1 = ((PSMemory)m).ReadU32((c.V0 + 240));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.V0 + 240), c.A1); }
            // A negative F0 gets 7 added first, so the shift by 3 further down rounds toward zero
            // like C division by 8. F0 = -20 becomes -13 >> 3 = -2, and 20 >> 3 = 2.
            if ((int)c.A1 >= 0)
            {
                // move $s4, $zero
                c.S4 = 0;
                // The same step sits on both sides of many tests in this method because it runs
                // whichever way the test goes; keep both copies identical when editing one. S4
                // starts at 0, and the non-shift path never changes it, so on that path the method
                // returns -S6.
                if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 0, c.S4); }
            }
            else
            {
                // move $s4, $zero
                c.S4 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 0, c.S4); }
                // addiu $a1, $+0x7
                prev = c.A1;
                c.A1 = c.A1 + 7;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 7, c.A1, prev); }
            }
            // lui $v0, 0x8014
            c.V0 = 2148794368;
            // 0x80140000 minus 0x1C2C is 0x8013E3D4, and minus 0x1C24 is 0x8013E3DC. These are the
            // two factors of the shared product.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // lw $v0, -0x1C2C($v0)
            c.V0 = ((PSMemory)m).ReadU32((c.V0 - 7212));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 - 7212), c.V0); }
            // lui $v1, 0x8014
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // lw $v1, -0x1C24($v1)
            c.V1 = ((PSMemory)m).ReadU32((c.V1 - 7204));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V1 - 7204), c.V1); }
            // mult $v0, $v1
            lhs = c.V0;
            rhs = c.V1;
            // Both words are treated as signed 32-bit values. Their 64-bit product is split into
            // LO and HI, and only LO is used below.
            product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            // S7 is a flag. It becomes 1 only when the product check below succeeds and is not
            // cleared again in this method. It then lowers the word at object+0x468 by 100 per
            // call and changes several later branches.
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true); }
            // move $s7, $zero
            c.S7 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 0, c.S7); }
            // lw $a0, $+0x21C($s1)
            c.A0 = ((PSMemory)m).ReadU32((c.S1 + 540));
            // A0 becomes the sum of the words at object+0x21C and object+0x22C. The sum is divided
            // by 256 below and compared with part of the product.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S1 + 540), c.A0); }
            // lw $v1, $+0x22C($s1)
            c.V1 = ((PSMemory)m).ReadU32((c.S1 + 556));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 556), c.V1); }
            // sra $fp, $a1, 3
            c.FP = (uint)((int)c.A1 >> 3);
            // FP = F0 / 8 rounded toward zero, thanks to the +7 above. It is next read only when a
            // limit is hit, where it is compared with S3 to decide whether object+0x46C becomes 2.
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(30, 5, 3, c.FP, c.A1); }
            // addu $a0, $a0, $v1
            lhs = c.A0;
            c.A0 = lhs + c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, lhs, c.V1); }
            // mflo $v0
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
            // andi $v1, $v0, 0xFFFF
            c.V1 = (c.V0 & 65535);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 65535, c.V1, c.V0); }
            // lui $at, 0x8014
            c.At = 2148794368;
            // The full 32-bit product goes to 0x8013E3D8, and its low 16 bits replace the word at
            // 0x8013E3D4, the first factor for the next call. Example: 1000 × 300 = 300000 stores
            // 300000 and 37856 (0x93E0). The logical shift by 8 then masked to 16 bits keeps bits
            // 8..23, here 1171, for the comparison.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // sw $v0, -0x1C28($at)
            ((PSMemory)m).WriteU32((c.At - 7208), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.At - 7208), c.V0); }
            // srl $v0, $v0, 8
            prev = c.V0;
            c.V0 = c.V0 >> 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 8, c.V0, prev); }
            // lui $at, 0x8014
            c.At = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // sw $v1, -0x1C2C($at)
            ((PSMemory)m).WriteU32((c.At - 7212), c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, (c.At - 7212), c.V1); }
            // A negative sum gets 255 added so the arithmetic shift by 8 rounds toward zero.
            if ((int)c.A0 >= 0)
            {
                // andi $v1, $v0, 0xFFFF
                c.V1 = (c.V0 & 65535);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 65535, c.V1, c.V0); }
            }
            else
            {
                // andi $v1, $v0, 0xFFFF
                c.V1 = (c.V0 & 65535);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 65535, c.V1, c.V0); }
                // addiu $a0, $a0, 0xFF
                prev = c.A0;
                c.A0 = c.A0 + 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 255, c.A0, prev); }
            }
            // sra $v0, $a0, 8
            c.V0 = (uint)((int)c.A0 >> 8);
            // This is an unsigned compare of bits 8..23 of the product (0..65535) with sum/256. A
            // sum of 51200 gives a bound of 200, so S7 is set when those bits are 0..199. A sum of
            // -256 or less makes the bound negative, which reads as a huge unsigned number, so S7
            // is then always set. A sum between -255 and 255 gives 0, which never sets it.
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 8, c.V0, c.A0); }
            // sltu $v0, $v1, $v0
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = (uint)((lhs < rhs) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 3, 2, c.V0, lhs, rhs); }
            // After this point S7 is only read, never written, so its value holds for the whole
            // call.
            if (c.V0 != 0)
            {
                // li $s7, 1
                c.S7 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(23, c.S7); }
            }
            // lw $s2, $+0x464($s1)
            c.S2 = ((PSMemory)m).ReadU32((c.S1 + 1124));
            // S2 keeps the record address from object+0x464 for the rest of the method. Later
            // reads of F0 and of the per-index tables at S2+0xC, S2+0x4C, S2+0x180 and S2+0x1A0
            // all go through it.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (c.S1 + 1124), c.S2); }
            // lw $v1, $+0x468($s1)
            c.V1 = ((PSMemory)m).ReadU32((c.S1 + 1128));
            // V1 now holds the word at object+0x468, called W from here on. Most of the method
            // steps W toward, or clamps it against, S0, S5 and limits built from F0.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 1128), c.V1); }
            // lw $v0, $+0xF0($s2)
            c.V0 = ((PSMemory)m).ReadU32((c.S2 + 240));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 240), c.V0); }
            // sw $zero, $+0xDA8($gp)
            ((PSMemory)m).WriteU32((c.GP + 3496), 0);
            // The GP+0xDA8 flag is cleared on every call and set to 1 only when W exceeds F0+500.
            // With F0 6000, W 6600 gives 6500 < 6600 and sets the flag, while W 6500 leaves it 0.
            // The flag is read twice on the shift path, so it must be written before that path
            // runs.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.GP + 3496), 0); }
            // addiu $v0, $+0x1F4
            prev = c.V0;
            c.V0 = c.V0 + 500;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 500, c.V0, prev); }
            // slt $v0, $v0, $v1
            lhs = c.V0;
            c.V0 = (uint)(((int)lhs < (int)c.V1) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, c.V1); }
            // This test is signed, so a negative W never sets the flag.
            if (c.V0 == 0)
            {
                // li $v0, 1
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                // li $v0, 1
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // sw $v0, $+0xDA8($gp)
                ((PSMemory)m).WriteU32((c.GP + 3496), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.GP + 3496), c.V0); }
            }
            // lw $v0, $+0x288($s1)
            c.V0 = ((PSMemory)m).ReadU32((c.S1 + 648));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 648), c.V0); }
            // lw $v0, $+0x44($v0)
            c.V0 = ((PSMemory)m).ReadU32((c.V0 + 68));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 68), c.V0); }
            // S6 starts as 0x10000. When word 0x44 of the record at object+0x288 is nonzero, it
            // instead becomes 0x10000 plus the average of words 0x118 and 0x11C of the
            // object+0x464 record. Example: 3000 and 1001 sum to 4001, halve to 2000, giving
            // 67536.
            if (c.V0 == 0)
            {
                // lui $s6, 1
                c.S6 = 65536;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(22, c.S6); }
            }
            else
            {
                // lui $s6, 1
                c.S6 = 65536;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(22, c.S6); }
                // lw $v1, $+0x464($s1)
                c.V1 = ((PSMemory)m).ReadU32((c.S1 + 1124));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 1124), c.V1); }
                // lw $v0, $+0x118($v1)
                c.V0 = ((PSMemory)m).ReadU32((c.V1 + 280));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V1 + 280), c.V0); }
                // lw $v1, $+0x11C($v1)
                c.V1 = ((PSMemory)m).ReadU32((c.V1 + 284));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V1 + 284), c.V1); }
                // addu $v0, $v0, $v1
                lhs = c.V0;
                c.V0 = lhs + c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, c.V1); }
                // srl $v1, $v0, 31
                c.V1 = c.V0 >> 31;
                // Adding the sign bit before the shift by 1 rounds the halving toward zero: -3
                // becomes -2 >> 1 = -1 rather than -2.
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, c.V0); }
                // addu $v0, $v0, $v1
                lhs = c.V0;
                c.V0 = lhs + c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, c.V1); }
                // sra $v0, 1
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, prev); }
                // lui $v1, 1
                c.V1 = 65536;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                // addu $s6, $v0, $v1
                c.S6 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(22, 2, 3, c.S6, c.V0, c.V1); }
            }
            // lw $a0, $+0x420($s1)
            c.A0 = ((PSMemory)m).ReadU32((c.S1 + 1056));
            // fixedmult is called with A0 = the word at object+0x420 and A1 = S6, and its V0
            // replaces S6. The same A0/A1-in, V0-out pattern holds for every fixedmult call in
            // this method.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S1 + 1056), c.A0); }
            // move $a1, $s6
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 22, c.A1); }
            // li $ra, 0x800AB7D0
            c.RA = 2148186064;
            // Before each call RA is loaded with the address a jal at that point would have
            // written, so c.RA matches what the callee would find. It is restored from the frame
            // at the end.
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // jal fixedmult
            fixedmult(c, m);
            // move $s6, $v0
            c.S6 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 2, c.S6); }
            // A negative value gets 0xFFFF added so the arithmetic shift by 16 divides by 65536
            // rounding toward zero. -65537 becomes -2 >> 16 = -1, whereas a bare shift would give
            // -2.
            if ((int)c.S6 >= 0)
            {
                // move $a1, $s6
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 22, c.A1); }
            }
            else
            {
                // move $a1, $s6
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 22, c.A1); }
                // li $v0, 0xFFFF
                c.V0 = 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 65535, c.V0, 0u); }
                // addu $a1, $s6, $v0
                c.A1 = c.S6 + c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 22, 2, c.A1, c.S6, c.V0); }
            }
            // sra $a1, 16
            prev = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            // Two signed mults cube this quotient, each keeping only LO, so cubes beyond the
            // 32-bit range wrap: 20 gives 400, then 8000. The cube then goes as A1, with the word
            // at S2+0x1C0 as A0, to fixedmult.
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, prev); }
            // mult $a1, $a1
            lhs = c.A1;
            rhs = c.A1;
            product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 5, c.HI, c.LO, lhs, rhs, true); }
            // mflo $v1
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            // mult $v1, $a1
            lhs = c.V1;
            rhs = c.A1;
            product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 5, c.HI, c.LO, lhs, rhs, true); }
            // lw $a0, $+0x1C0($s2)
            c.A0 = ((PSMemory)m).ReadU32((c.S2 + 448));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S2 + 448), c.A0); }
            // mflo $a1
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(5, c.A1, c.LO); }
            // li $ra, 0x800AB80C
            c.RA = 2148186124;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // jal fixedmult
            fixedmult(c, m);
            // move $s6, $v0
            c.S6 = c.V0;
            // This S6 is final. It is read only in the zero-difference torque branch, where S4
            // copies it, and in the closing subtraction that forms the result.
            if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 2, c.S6); }
            // lbu $v1, $+0x442($s1)
            c.V1 = ((PSMemory)m).ReadU8((c.S1 + 1090));
            // Byte loads are not reported as loads; the tracker is told to Invalidate the
            // destination register instead.
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            // li $v0, 1
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // wideMargin is true when byte 0x442 of the object is 1 or the word at GP+0xDC8 is 0.
            // The same condition reappears as wideLimit and picks 250 rather than 100 here, and
            // 800 rather than 400 later.
            bool wideMargin = true;
            if (c.V1 != c.V0)
            {
                // lw $v0, $+0xDC8($gp)
                c.V0 = ((PSMemory)m).ReadU32((c.GP + 3528));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.GP + 3528), c.V0); }
                wideMargin = c.V0 == 0;
            }
            // S0 starts as F0+250 and is passed with the word at GP+0xD9C to fixedmult. If the
            // result is below F0+250, fixedmult is called again with the same two values and S0
            // takes that second result; otherwise S0 stays F0+250. Example with F0 6000: a result
            // of 5800 makes S0 the second call's value, while 6400 leaves S0 at 6250.
            if (wideMargin)
            {
                // lw $s0, $+0xF0($s2)
                c.S0 = ((PSMemory)m).ReadU32((c.S2 + 240));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.S2 + 240), c.S0); }
                // lw $a1, $+0xD9C($gp)
                c.A1 = ((PSMemory)m).ReadU32((c.GP + 3484));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.GP + 3484), c.A1); }
                // addiu $s0, $+0xFA
                prev = c.S0;
                c.S0 = c.S0 + 250;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 250, c.S0, prev); }
                // move $a0, $s0
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                // li $ra, 0x800AB844
                c.RA = 2148186180;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // jal fixedmult
                fixedmult(c, m);
                // slt $v0, $v0, $s0
                lhs = c.V0;
                c.V0 = (uint)(((int)lhs < (int)c.S0) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 16, c.V0, lhs, c.S0); }
                // Both sides rebuild F0+250 from memory rather than reusing S0. Both paths
                // reaching the second call set the same return address because they rejoin at one
                // point.
                if (c.V0 == 0)
                {
                    // lw $v0, $+0xF0($s2)
                    c.V0 = ((PSMemory)m).ReadU32((c.S2 + 240));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 240), c.V0); }
                    // addiu $s0, $v0, 0xFA
                    c.S0 = c.V0 + 250;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, 250, c.S0, c.V0); }
                }
                else
                {
                    // lw $a0, $+0xF0($s2)
                    c.A0 = ((PSMemory)m).ReadU32((c.S2 + 240));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S2 + 240), c.A0); }
                    // lw $a1, $+0xD9C($gp)
                    c.A1 = ((PSMemory)m).ReadU32((c.GP + 3484));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.GP + 3484), c.A1); }
                    // addiu $a0, $+0xFA
                    prev = c.A0;
                    c.A0 = c.A0 + 250;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 250, c.A0, prev); }
                    // li $ra, 0x800AB8AC
                    c.RA = 2148186284;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // jal fixedmult
                    fixedmult(c, m);
                    // move $s0, $v0
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                }
            }
            else
            {
                // lw $s0, $+0xF0($s2)
                c.S0 = ((PSMemory)m).ReadU32((c.S2 + 240));
                // This branch mirrors the one above with a margin of 100: S0 ends as F0+100, or as
                // the second fixedmult result when the first is below F0+100.
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.S2 + 240), c.S0); }
                // lw $a1, $+0xD9C($gp)
                c.A1 = ((PSMemory)m).ReadU32((c.GP + 3484));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.GP + 3484), c.A1); }
                // addiu $s0, $+0x64
                prev = c.S0;
                c.S0 = c.S0 + 100;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 100, c.S0, prev); }
                // move $a0, $s0
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                // li $ra, 0x800AB880
                c.RA = 2148186240;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // jal fixedmult
                fixedmult(c, m);
                // slt $v0, $v0, $s0
                lhs = c.V0;
                c.V0 = (uint)(((int)lhs < (int)c.S0) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 16, c.V0, lhs, c.S0); }
                if (c.V0 == 0)
                {
                    // lw $v0, $+0xF0($s2)
                    c.V0 = ((PSMemory)m).ReadU32((c.S2 + 240));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 240), c.V0); }
                    // addiu $s0, $v0, 0x64
                    c.S0 = c.V0 + 100;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, 100, c.S0, c.V0); }
                }
                else
                {
                    // lw $a0, $+0xF0($s2)
                    c.A0 = ((PSMemory)m).ReadU32((c.S2 + 240));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S2 + 240), c.A0); }
                    // lw $a1, $+0xD9C($gp)
                    c.A1 = ((PSMemory)m).ReadU32((c.GP + 3484));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.GP + 3484), c.A1); }
                    // addiu $a0, $+0x64
                    prev = c.A0;
                    c.A0 = c.A0 + 100;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 100, c.A0, prev); }
                    // li $ra, 0x800AB8AC
                    c.RA = 2148186284;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // jal fixedmult
                    fixedmult(c, m);
                    // move $s0, $v0
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                }
            }
            // lw $v0, $+0x468($s1)
            c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1128));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1128), c.V0); }
            // lw $v1, $+0xF0($s2)
            c.V1 = ((PSMemory)m).ReadU32((c.S2 + 240));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S2 + 240), c.V1); }
            // slt $v0, $v0, $v1
            lhs = c.V0;
            c.V0 = (uint)(((int)lhs < (int)c.V1) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, c.V1); }
            // Once W has reached F0 (W >= F0), W is reset to exactly F0+50, which can raise it or
            // lower it, and a countdown is written to object+0x27C. While W is below F0, the F0+50
            // computed on the taken side is discarded and nothing is stored.
            if (c.V0 != 0)
            {
                // addiu $v0, $v1, 0x32
                c.V0 = c.V1 + 50;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 50, c.V0, c.V1); }
            }
            else
            {
                // addiu $v0, $v1, 0x32
                c.V0 = c.V1 + 50;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 50, c.V0, c.V1); }
                // lbu $v1, $+0x442($s1)
                c.V1 = ((PSMemory)m).ReadU8((c.S1 + 1090));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                // sw $v0, $+0x468($s1)
                ((PSMemory)m).WriteU32((c.S1 + 1128), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.S1 + 1128), c.V0); }
                // li $v0, 1
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // The countdown is 3 when byte 0x442 is 1. Otherwise it is 4 if the word at
                // GP+0xDC8 is nonzero and 3 if it is zero.
                if (c.V1 == c.V0)
                {
                    // li $v0, 3
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    // li $v0, 3
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // lw $v0, $+0xDC8($gp)
                    c.V0 = ((PSMemory)m).ReadU32((c.GP + 3528));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.GP + 3528), c.V0); }
                    if (c.V0 != 0)
                    {
                        // li $v0, 4
                        c.V0 = 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        // li $v0, 4
                        c.V0 = 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // li $v0, 3
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                }
                // sw $v0, $+0x27C($s1)
                ((PSMemory)m).WriteU32((c.S1 + 636), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.S1 + 636), c.V0); }
            }
            // lw $v0, $+0x27C($s1)
            c.V0 = ((PSMemory)m).ReadU32((c.S1 + 636));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 636), c.V0); }
            // While the countdown at object+0x27C is positive, S0 is lowered to at most F0-800
            // (when wideLimit holds) or F0-400, and the countdown drops by one. Example: F0 6000
            // and S0 6250 give S0 5200. A call that has just set the countdown to 3 also
            // decrements it, so without another reset that call and the next two are capped.
            if ((int)c.V0 <= 0)
            {
                // li $v0, 1
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                // li $v0, 1
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // lbu $v1, $+0x442($s1)
                c.V1 = ((PSMemory)m).ReadU8((c.S1 + 1090));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                // wideLimit uses the same test as wideMargin: byte 0x442 equal to 1, or a zero
                // word at GP+0xDC8.
                bool wideLimit = true;
                if (c.V1 != c.V0)
                {
                    // lw $v0, $+0xDC8($gp)
                    c.V0 = ((PSMemory)m).ReadU32((c.GP + 3528));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.GP + 3528), c.V0); }
                    wideLimit = c.V0 == 0;
                }
                if (wideLimit)
                {
                    // lw $v0, $+0xF0($s2)
                    c.V0 = ((PSMemory)m).ReadU32((c.S2 + 240));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 240), c.V0); }
                    // addiu $v0, -0x320
                    prev = c.V0;
                    c.V0 = c.V0 - 800;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -800, c.V0, prev); }
                }
                else
                {
                    // lw $v0, $+0xF0($s2)
                    c.V0 = ((PSMemory)m).ReadU32((c.S2 + 240));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 240), c.V0); }
                    // addiu $v0, -0x190
                    prev = c.V0;
                    c.V0 = c.V0 - 400;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -400, c.V0, prev); }
                }
                // move $v1, $v0
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                // slt $v0, $v1, $s0
                c.V0 = (uint)(((int)c.V1 < (int)c.S0) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 16, c.V0, c.V1, c.S0); }
                // V1 keeps the smaller of the lowered limit and S0. When they are equal, S0 is
                // kept, which is the same value.
                if (c.V0 == 0)
                {
                    // move $v1, $s0
                    c.V1 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 16, c.V1); }
                }
                // move $s0, $v1
                c.S0 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 3, c.S0); }
                // lw $v0, $+0x27C($s1)
                c.V0 = ((PSMemory)m).ReadU32((c.S1 + 636));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 636), c.V0); }
                // addiu $v0, -0x1
                prev = c.V0;
                c.V0 = c.V0 - 1;
                // The decrement happens on every call where the countdown is still positive, so it
                // only ever counts down from the value stored above.
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, prev); }
                // sw $v0, $+0x27C($s1)
                ((PSMemory)m).WriteU32((c.S1 + 636), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.S1 + 636), c.V0); }
            }
            // lbu $v0, $+0x442($s1)
            c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1090));
            // A1 = 1 set next is both the comparison value for byte 0x442 here and, on the shift
            // path, the value the 180-byte record field is compared with. Nothing between here and
            // that comparison writes A1.
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // li $a1, 1
            c.A1 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            // shiftPath is true only when byte 0x442 is not 1, byte 0x444 is 0 and the word at
            // GP+0xDC8 is nonzero. It selects the long path that builds S4. Otherwise W is stepped
            // toward S0 and S4 stays 0.
            bool shiftPath = false;
            if (c.V0 != c.A1)
            {
                // lbu $v0, $+0x444($s1)
                c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1092));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                if (c.V0 == 0)
                {
                    // lw $v0, $+0xDC8($gp)
                    c.V0 = ((PSMemory)m).ReadU32((c.GP + 3528));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.GP + 3528), c.V0); }
                    // A0 = 0x80110000 is set only here. Since shiftPath can become true only
                    // inside this block, the shift path always finds A0 loaded when it adds
                    // 0x44A4.
                    shiftPath = c.V0 != 0;
                    // lui $a0, 0x8011
                    c.A0 = 2148597760;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                }
            }
            if (!shiftPath)
            {
                // These flags stand in for shared tail blocks. clampStore writes V0 floored at 0
                // into W, approach steps W down toward S0, and storeV1 writes V1 into W. approach
                // can end by setting storeV1; each branch below sets the flag whose tail it needs.
                bool clampStore = false;
                bool approach = false;
                bool storeV1 = false;
                // With S7 set, W drops by 100 on every call and is then floored at 0: W 60 becomes
                // 0, and W 500 becomes 400.
                if (c.S7 != 0)
                {
                    // lw $v0, $+0x468($s1)
                    c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1128), c.V0); }
                    // addiu $v0, -0x64
                    prev = c.V0;
                    c.V0 = c.V0 - 100;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -100, c.V0, prev); }
                    // sw $v0, $+0x468($s1)
                    ((PSMemory)m).WriteU32((c.S1 + 1128), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.S1 + 1128), c.V0); }
                    clampStore = true;
                }
                else
                {
                    // lw $v1, $+0x468($s1)
                    c.V1 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 1128), c.V1); }
                    // slt $v0, $v1, $s0
                    c.V0 = (uint)(((int)c.V1 < (int)c.S0) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 16, c.V0, c.V1, c.S0); }
                    bool rampUp = false;
                    // W below S0: if byte 0x444 is zero, W rises by 250 but not past S0; if it is
                    // nonzero, the rampUp block decides. A0 = W+250 is formed on both sides.
                    if (c.V0 != 0)
                    {
                        // lbu $v0, $+0x444($s1)
                        c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1092));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        // addiu $a0, $v1, 0xFA
                        c.A0 = c.V1 + 250;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, 250, c.A0, c.V1); }
                        if (c.V0 != 0)
                        {
                            rampUp = true;
                        }
                        else
                        {
                            // move $v1, $s0
                            c.V1 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 16, c.V1); }
                            // slt $v0, $v1, $a0
                            c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, c.V1, c.A0); }
                            // sw $a0, $+0x468($s1)
                            ((PSMemory)m).WriteU32((c.S1 + 1128), c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, (c.S1 + 1128), c.A0); }
                            // The raised value is written first, then overwritten through storeV1
                            // with the smaller of S0 and W+250. Example: W 5000, S0 5100 writes
                            // 5250 and then 5100, while S0 5400 leaves 5250.
                            if (c.V0 == 0)
                            {
                                // move $v1, $a0
                                c.V1 = c.A0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                            }
                            storeV1 = true;
                        }
                    }
                    else
                    {
                        // lbu $v0, $+0x444($s1)
                        c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1092));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        // W at or above S0: a nonzero byte 0x444 goes to rampUp, and a zero one
                        // goes to approach.
                        if (c.V0 != 0)
                        {
                            rampUp = true;
                        }
                        else
                        {
                            approach = true;
                        }
                    }
                    // In rampUp, byte 0x441 equal to 1 falls through to approach. Otherwise a
                    // nonzero byte 0x443 adds a stack-table entry to W and caps it at F0. A zero
                    // byte 0x443 instead subtracts 200 (byte 0x442 of 4 or more) or 100, then
                    // floors W at 0.
                    if (rampUp)
                    {
                        // lbu $v1, $+0x441($s1)
                        c.V1 = ((PSMemory)m).ReadU8((c.S1 + 1089));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        // li $v0, 1
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (c.V1 == c.V0)
                        {
                            approach = true;
                        }
                        else
                        {
                            // lbu $v0, $+0x443($s1)
                            c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1091));
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            if (c.V0 != 0)
                            {
                                // lbu $v0, $+0x440($s1)
                                c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1088));
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                // sltiu $v0, 0x41
                                prev = c.V0;
                                c.V0 = (uint)((prev < 65u) ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 65, c.V0, prev); }
                                // Byte 0x440 of 65 or more selects the second stack table (offset
                                // 0x30), and lower values the first (offset 0x10). Byte 0x43E
                                // times 4 picks the entry, so index 2 reads SP+56 or SP+24.
                                if (c.V0 == 0)
                                {
                                    // lbu $v0, $+0x43E($s1)
                                    c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1086));
                                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                    // sll $v0, 2
                                    prev = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                                    // addu $v1, $sp, $v0
                                    c.V1 = c.SP + c.V0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 29, 2, c.V1, c.SP, c.V0); }
                                    // lw $v0, $+0x468($s1)
                                    c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1128), c.V0); }
                                    // lw $v1, $+0x30($v1)
                                    c.V1 = ((PSMemory)m).ReadU32((c.V1 + 48));
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V1 + 48), c.V1); }
                                    // addu $v0, $v0, $v1
                                    lhs = c.V0;
                                    c.V0 = lhs + c.V1;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, c.V1); }
                                }
                                else
                                {
                                    // lbu $v0, $+0x43E($s1)
                                    c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1086));
                                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                    // sll $v0, 2
                                    prev = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                                    // addu $v1, $sp, $v0
                                    c.V1 = c.SP + c.V0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 29, 2, c.V1, c.SP, c.V0); }
                                    // lw $v0, $+0x468($s1)
                                    c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1128), c.V0); }
                                    // lw $v1, $+0x10($v1)
                                    c.V1 = ((PSMemory)m).ReadU32((c.V1 + 16));
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V1 + 16), c.V1); }
                                    // addu $v0, $v0, $v1
                                    lhs = c.V0;
                                    c.V0 = lhs + c.V1;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, c.V1); }
                                }
                                // sw $v0, $+0x468($s1)
                                ((PSMemory)m).WriteU32((c.S1 + 1128), c.V0);
                                // W is stored with the table entry added, then re-read and
                                // replaced by the smaller of it and F0. Example: W 5990 plus 40
                                // gives 6030, and with F0 6000 the stored value is 6000.
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.S1 + 1128), c.V0); }
                                // lw $v0, $+0xF0($s2)
                                c.V0 = ((PSMemory)m).ReadU32((c.S2 + 240));
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 240), c.V0); }
                                // lw $a0, $+0x468($s1)
                                c.A0 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S1 + 1128), c.A0); }
                                // move $v1, $v0
                                c.V1 = c.V0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                                // slt $v0, $v1, $a0
                                c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, c.V1, c.A0); }
                                if (c.V0 == 0)
                                {
                                    // move $v1, $a0
                                    c.V1 = c.A0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                                }
                                storeV1 = true;
                            }
                            else
                            {
                                // lbu $v0, $+0x442($s1)
                                c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1090));
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                // sltiu $v0, 0x4
                                prev = c.V0;
                                c.V0 = (uint)((prev < 4u) ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 4, c.V0, prev); }
                                // Byte 0x442 of 4 or more removes 200 from W, and 0..3 removes
                                // 100. W is then re-read into V0 so the clampStore tail can write
                                // it floored at 0.
                                if (c.V0 == 0)
                                {
                                    // lw $v0, $+0x468($s1)
                                    c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1128), c.V0); }
                                    // addiu $v0, -0xC8
                                    prev = c.V0;
                                    c.V0 = c.V0 - 200;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -200, c.V0, prev); }
                                }
                                else
                                {
                                    // lw $v0, $+0x468($s1)
                                    c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1128), c.V0); }
                                    // addiu $v0, -0x64
                                    prev = c.V0;
                                    c.V0 = c.V0 - 100;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -100, c.V0, prev); }
                                }
                                // sw $v0, $+0x468($s1)
                                ((PSMemory)m).WriteU32((c.S1 + 1128), c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.S1 + 1128), c.V0); }
                                // lw $v0, $+0x468($s1)
                                c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1128), c.V0); }
                                clampStore = true;
                            }
                        }
                    }
                }
                if (clampStore)
                {
                    // Only the S7 decrement and the byte-0x443-zero decrement reach this floor,
                    // and a negative result is stored as 0.
                    if ((int)c.V0 < 0)
                    {
                        // move $v0, $zero
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    }
                    // sw $v0, $+0x468($s1)
                    ((PSMemory)m).WriteU32((c.S1 + 1128), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.S1 + 1128), c.V0); }
                }
                // approach lowers W by 200 per call, but not below S0. Example: W 6000 with S0
                // 5900 writes 5800 then 5900, and W 6500 ends at 6300. When W is already below S0,
                // nothing is written.
                if (approach)
                {
                    // lw $v1, $+0x468($s1)
                    c.V1 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 1128), c.V1); }
                    // slt $v0, $v1, $s0
                    c.V0 = (uint)(((int)c.V1 < (int)c.S0) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 16, c.V0, c.V1, c.S0); }
                    // The W-200 on the taken side is computed but unused, since no store follows
                    // there.
                    if (c.V0 != 0)
                    {
                        // addiu $a0, $v1, -0xC8
                        c.A0 = c.V1 - 200;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, -200, c.A0, c.V1); }
                    }
                    else
                    {
                        // addiu $a0, $v1, -0xC8
                        c.A0 = c.V1 - 200;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, -200, c.A0, c.V1); }
                        // move $v1, $s0
                        c.V1 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 16, c.V1); }
                        // slt $v0, $v1, $a0
                        c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, c.V1, c.A0); }
                        // sw $a0, $+0x468($s1)
                        ((PSMemory)m).WriteU32((c.S1 + 1128), c.A0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, (c.S1 + 1128), c.A0); }
                        // V1 stays S0 unless W-200 is still above it, giving the larger of the two
                        // for storeV1.
                        if (c.V0 != 0)
                        {
                            // move $v1, $a0
                            c.V1 = c.A0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                        }
                        storeV1 = true;
                    }
                }
                // storeV1 is the single write of V1 into W shared by the min and max cases above.
                if (storeV1)
                {
                    // sw $v1, $+0x468($s1)
                    ((PSMemory)m).WriteU32((c.S1 + 1128), c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, (c.S1 + 1128), c.V1); }
                }
                // sw $zero, $+0x470($s1)
                ((PSMemory)m).WriteU32((c.S1 + 1136), 0);
                // The words at object+0x470 and object+0x46C are cleared whenever this non-shift
                // path runs. The shift path treats 0x46C equal to 1 as a limit and may set it to
                // 2.
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.S1 + 1136), 0); }
                // sw $zero, $+0x46C($s1)
                ((PSMemory)m).WriteU32((c.S1 + 1132), 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.S1 + 1132), 0); }
            }
            else
            {
                // lw $v0, $+0x254($s1)
                c.V0 = ((PSMemory)m).ReadU32((c.S1 + 596));
                // On the shift path, the word at object+0x254 selects one 180-byte record in the
                // array at 0x801144A4 (3x, 48x minus 3x is 45x, then ×4), and the field at offset
                // 0x3DC is read. Index 2 reads 0x801144A4 + 360 + 0x3DC.
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 596), c.V0); }
                // addiu $a0, 0x44A4
                prev = c.A0;
                c.A0 = c.A0 + 17572;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 17572, c.A0, prev); }
                // sll $v1, $v0, 1
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
                // addu $v1, $v1, $v0
                lhs = c.V1;
                c.V1 = lhs + c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, c.V0); }
                // sll $v0, $v1, 4
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                // subu $v0, $v1
                lhs = c.V0;
                c.V0 = lhs - c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lhs, c.V1); }
                // sll $v0, 2
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                // addu $v0, $v0, $a0
                lhs = c.V0;
                c.V0 = lhs + c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, lhs, c.A0); }
                // lw $v0, $+0x3DC($v0)
                c.V0 = ((PSMemory)m).ReadU32((c.V0 + 988));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 988), c.V0); }
                // Physics_AutoShift is called with the object in A0 when that field equals A1,
                // still 1 from before the path split, or when the word at object+0x460 is nonzero.
                bool autoShift = true;
                if (c.V0 != c.A1)
                {
                    // lw $v0, $+0x460($s1)
                    c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1120));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1120), c.V0); }
                    autoShift = c.V0 != 0;
                }
                // The call comes before any byte flag is read on this path, so the reads below see
                // whatever it left in the object.
                if (autoShift)
                {
                    // move $a0, $s1
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    // li $ra, 0x800ABB60
                    c.RA = 2148186976;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // jal Physics_AutoShift__FP8Car_tObj
                    Physics_AutoShift__FP8Car_tObj(c, m);
                }
                // lbu $v0, $+0x444($s1)
                c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1092));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // The lookup index is byte 0x441 when byte 0x444 is nonzero and byte 0x443 is
                // zero; in every other case it is byte 0x442.
                bool readGear = true;
                if (c.V0 != 0)
                {
                    // lbu $v0, $+0x443($s1)
                    c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1091));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if (c.V0 == 0)
                    {
                        // lbu $v0, $+0x441($s1)
                        c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1089));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        readGear = false;
                    }
                }
                if (readGear)
                {
                    // lbu $v0, $+0x442($s1)
                    c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1090));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                }
                // lw $a0, $+0x420($s1)
                c.A0 = ((PSMemory)m).ReadU32((c.S1 + 1056));
                // fixedmult gets the word at object+0x420 and the word at S2 + 0xC + 4×index. Its
                // result, divided by 65536 toward zero, becomes S5, the target W is compared with
                // and moved toward below.
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S1 + 1056), c.A0); }
                // sll $v0, 2
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                // addu $v0, $s2, $v0
                rhs = c.V0;
                c.V0 = c.S2 + rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, c.S2, rhs); }
                // lw $a1, $+0xC($v0)
                c.A1 = ((PSMemory)m).ReadU32((c.V0 + 12));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.V0 + 12), c.A1); }
                // li $ra, 0x800ABBA8
                c.RA = 2148187048;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // jal fixedmult
                fixedmult(c, m);
                // move $v1, $v0
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                // The +0xFFFF adjustment for negative values makes the shift by 16 round toward
                // zero, as in the S6 step earlier.
                if ((int)c.V1 >= 0)
                {
                    // li $v0, 0xFFFF
                    c.V0 = 65535;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 65535, c.V0, 0u); }
                }
                else
                {
                    // li $v0, 0xFFFF
                    c.V0 = 65535;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 65535, c.V0, 0u); }
                    // addu $v1, $v1, $v0
                    lhs = c.V1;
                    c.V1 = lhs + c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, c.V0); }
                }
                // lw $v0, $+0xDA8($gp)
                c.V0 = ((PSMemory)m).ReadU32((c.GP + 3496));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.GP + 3496), c.V0); }
                // useTorque is set only when the GP+0xDA8 flag from earlier is 0 and the countdown
                // at object+0x27C is 0 or below. S5 is taken from V1 on both sides before the
                // test.
                bool useTorque = false;
                if (c.V0 != 0)
                {
                    // sra $s5, $v1, 16
                    c.S5 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(21, 3, 16, c.S5, c.V1); }
                }
                else
                {
                    // sra $s5, $v1, 16
                    c.S5 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(21, 3, 16, c.S5, c.V1); }
                    // lw $v0, $+0x27C($s1)
                    c.V0 = ((PSMemory)m).ReadU32((c.S1 + 636));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 636), c.V0); }
                    useTorque = (int)c.V0 <= 0;
                }
                // Without the torque call, F0/256 rounded toward zero indexes a word table at
                // S2+0x4C, and byte 0x442 indexes one at S2+0x1A0. fixedmult combines them, and S4
                // is the result doubled. F0 6000 gives index 23, so S2+0x4C+92 is read.
                if (!useTorque)
                {
                    // lw $v0, $+0xF0($s2)
                    c.V0 = ((PSMemory)m).ReadU32((c.S2 + 240));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 240), c.V0); }
                    // A negative F0 gets 255 added so the shift by 8 rounds toward zero, keeping
                    // the index nearer zero.
                    if ((int)c.V0 < 0)
                    {
                        // addiu $v0, 0xFF
                        prev = c.V0;
                        c.V0 = c.V0 + 255;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, prev); }
                    }
                    // sra $v0, 8
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, prev); }
                    // sll $v0, 2
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                    // addu $v0, $s2, $v0
                    rhs = c.V0;
                    c.V0 = c.S2 + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, c.S2, rhs); }
                    // lbu $v1, $+0x442($s1)
                    c.V1 = ((PSMemory)m).ReadU8((c.S1 + 1090));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    // lw $a0, $+0x4C($v0)
                    c.A0 = ((PSMemory)m).ReadU32((c.V0 + 76));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.V0 + 76), c.A0); }
                    // sll $v1, 2
                    prev = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
                    // addu $v1, $s2, $v1
                    rhs = c.V1;
                    c.V1 = c.S2 + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 18, 3, c.V1, c.S2, rhs); }
                    // lw $a1, $+0x1A0($v1)
                    c.A1 = ((PSMemory)m).ReadU32((c.V1 + 416));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.V1 + 416), c.A1); }
                    // li $ra, 0x800ABC14
                    c.RA = 2148187156;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // jal fixedmult
                    fixedmult(c, m);
                    // sll $s4, $v0, 1
                    c.S4 = c.V0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(20, 2, 1, c.S4, c.V0); }
                }
                else
                {
                    // lw $a1, $+0x468($s1)
                    c.A1 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.S1 + 1128), c.A1); }
                    // A negative W gets 255 added so the shift by 8 rounds toward zero before W is
                    // passed as the second argument.
                    if ((int)c.A1 < 0)
                    {
                        // addiu $a1, 0xFF
                        prev = c.A1;
                        c.A1 = c.A1 + 255;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 255, c.A1, prev); }
                    }
                    // move $a0, $s1
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    // sra $a1, 8
                    prev = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 8, c.A1, prev); }
                    // li $ra, 0x800ABC3C
                    c.RA = 2148187196;
                    // Physics_GetTorque receives the object and W/256 rounded toward zero (W 5000
                    // gives 19). Its V0 then goes to fixedmult with the same S2+0x1A0 entry, and
                    // S4 takes that result without doubling.
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // jal Physics_GetTorque__FP8Car_tObji
                    Physics_GetTorque__FP8Car_tObji(c, m);
                    // lbu $v1, $+0x442($s1)
                    c.V1 = ((PSMemory)m).ReadU8((c.S1 + 1090));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    // sll $v1, 2
                    prev = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
                    // addu $v1, $s2, $v1
                    rhs = c.V1;
                    c.V1 = c.S2 + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 18, 3, c.V1, c.S2, rhs); }
                    // lw $a1, $+0x1A0($v1)
                    c.A1 = ((PSMemory)m).ReadU32((c.V1 + 416));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.V1 + 416), c.A1); }
                    // move $a0, $v0
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                    // li $ra, 0x800ABC58
                    c.RA = 2148187224;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // jal fixedmult
                    fixedmult(c, m);
                    // move $s4, $v0
                    c.S4 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 2, c.S4); }
                }
                // subu $a0, $s0, $s5
                c.A0 = c.S0 - c.S5;
                // A0 = S0 - S5 decides which way the torque block moves W: negative means S5 is
                // above the cap, zero means on it, positive means below it. The absolute value is
                // tested next.
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 16, 21, c.A0, c.S0, c.S5); }
                if ((int)c.A0 >= 0)
                {
                    // move $v0, $a0
                    c.V0 = c.A0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
                }
                else
                {
                    // move $v0, $a0
                    c.V0 = c.A0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
                    // subu $v0, $zero, $v0
                    rhs = c.V0;
                    c.V0 = 0u - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, 0u, rhs); }
                }
                // slti $v0, 0x7D
                prev = c.V0;
                c.V0 = (uint)(((int)prev < 125) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 125, c.V0, prev); }
                // A difference under 125 either way becomes 0 when S0 is below F0-300. Example: S0
                // 5000, S5 5100, F0 6000 gives -100, and 5000 < 5700, so A0 is 0 and W will be set
                // to S5.
                if (c.V0 != 0)
                {
                    // lw $v0, $+0xF0($s2)
                    c.V0 = ((PSMemory)m).ReadU32((c.S2 + 240));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 240), c.V0); }
                    // addiu $v0, -0x12C
                    prev = c.V0;
                    c.V0 = c.V0 - 300;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -300, c.V0, prev); }
                    // slt $v0, $s0, $v0
                    rhs = c.V0;
                    c.V0 = (uint)(((int)c.S0 < (int)rhs) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, c.S0, rhs); }
                    if (c.V0 != 0)
                    {
                        // move $a0, $zero
                        c.A0 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    }
                }
                // lw $v0, $+0x468($s1)
                c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1128), c.V0); }
                // subu $s3, $v0, $s5
                c.S3 = c.V0 - c.S5;
                // S3 = W - S5 is how far W sits above S5. It drives the limit checks, the FP
                // comparison and the step sizes below.
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(19, 2, 21, c.S3, c.V0, c.S5); }
                // slti $v0, $s3, 0xFB
                c.V0 = (uint)(((int)c.S3 < 251) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, 251, c.V0, c.S3); }
                // limitHit collects four tests, each tried only while none has fired: S3 of 251 or
                // more with byte 0x444 zero and byte 0x442 below 5; byte 0x442 of 2 or more with
                // the word at object+0x420 below -6553 and the word at GP+0xD9C above 0x8000; byte
                // 0x442 zero with that word at 6554 or more and the same D9C test; or object+0x46C
                // equal to 1.
                bool limitHit = false;
                if (c.V0 == 0)
                {
                    // lbu $v0, $+0x444($s1)
                    c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1092));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if (c.V0 == 0)
                    {
                        // lbu $v0, $+0x442($s1)
                        c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1090));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        // sltiu $v0, 0x5
                        prev = c.V0;
                        c.V0 = (uint)((prev < 5u) ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 5, c.V0, prev); }
                        limitHit = c.V0 != 0;
                    }
                }
                // Example for the second test: byte 0x442 = 3, object+0x420 = -7000, GP+0xD9C =
                // 40000. Since -7000 < -6553 and 32768 < 40000, the limit fires.
                if (!limitHit)
                {
                    // lbu $v0, $+0x442($s1)
                    c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1090));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    // sltiu $v0, 0x2
                    prev = c.V0;
                    c.V0 = (uint)((prev < 2u) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 2, c.V0, prev); }
                    if (c.V0 == 0)
                    {
                        // lw $v0, $+0x420($s1)
                        c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1056));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1056), c.V0); }
                        // slti $v0, -0x1999
                        prev = c.V0;
                        c.V0 = (uint)(((int)prev < -6553) ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, -6553, c.V0, prev); }
                        // A value of -6553 or above loads 0x8000 and stops, leaving limitHit
                        // clear.
                        if (c.V0 == 0)
                        {
                            // li $v0, 0x8000
                            c.V0 = 32768;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 32768, c.V0, 0u); }
                        }
                        else
                        {
                            // li $v0, 0x8000
                            c.V0 = 32768;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 32768, c.V0, 0u); }
                            // lw $v1, $+0xD9C($gp)
                            c.V1 = ((PSMemory)m).ReadU32((c.GP + 3484));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.GP + 3484), c.V1); }
                            // slt $v0, $v0, $v1
                            lhs = c.V0;
                            c.V0 = (uint)(((int)lhs < (int)c.V1) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, c.V1); }
                            limitHit = c.V0 != 0;
                        }
                    }
                }
                // Only byte 0x442 = 0 reaches this positive threshold: 6554 counts, while 6553
                // does not.
                if (!limitHit)
                {
                    // lbu $v0, $+0x442($s1)
                    c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1090));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if (c.V0 == 0)
                    {
                        // lw $v0, $+0x420($s1)
                        c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1056));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1056), c.V0); }
                        // slti $v0, 0x199A
                        prev = c.V0;
                        c.V0 = (uint)(((int)prev < 6554) ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 6554, c.V0, prev); }
                        if (c.V0 != 0)
                        {
                            // li $v0, 0x8000
                            c.V0 = 32768;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 32768, c.V0, 0u); }
                        }
                        else
                        {
                            // li $v0, 0x8000
                            c.V0 = 32768;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 32768, c.V0, 0u); }
                            // lw $v1, $+0xD9C($gp)
                            c.V1 = ((PSMemory)m).ReadU32((c.GP + 3484));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.GP + 3484), c.V1); }
                            // slt $v0, $v0, $v1
                            lhs = c.V0;
                            c.V0 = (uint)(((int)lhs < (int)c.V1) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, c.V1); }
                            limitHit = c.V0 != 0;
                        }
                    }
                }
                // Only the exact value 1 at object+0x46C counts here; 0, and the 2 written below,
                // do not.
                if (!limitHit)
                {
                    // lw $v1, $+0x46C($s1)
                    c.V1 = ((PSMemory)m).ReadU32((c.S1 + 1132));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 1132), c.V1); }
                    // li $v0, 1
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    limitHit = c.V1 == c.V0;
                }
                // With no limit, the torque block runs. With a limit, it runs only when the
                // countdown at object+0x27C is nonzero, keeping A0 from S0 - S5. Otherwise W is
                // lowered directly below and S4 keeps its value.
                bool applyTorque = !limitHit;
                if (limitHit)
                {
                    // lw $v0, $+0x27C($s1)
                    c.V0 = ((PSMemory)m).ReadU32((c.S1 + 636));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 636), c.V0); }
                    // The S0 < 2000 test appears on both sides; only the countdown-zero side uses
                    // its result.
                    if (c.V0 != 0)
                    {
                        // slti $v0, $s0, 0x7D0
                        c.V0 = (uint)(((int)c.S0 < 2000) ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 2000, c.V0, c.S0); }
                        applyTorque = true;
                    }
                    else
                    {
                        // slti $v0, $s0, 0x7D0
                        c.V0 = (uint)(((int)c.S0 < 2000) ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 2000, c.V0, c.S0); }
                        // From here, A0 is the step W will drop by. useTable is set only when S0
                        // is 2000 or more, byte 0x43C is 64 or more and S7 is clear, and either
                        // the first word of the object+0x288 record is not 19 or byte 0x442 is
                        // below 3.
                        bool useTable = false;
                        if (c.V0 != 0)
                        {
                            // move $a0, $zero
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                        }
                        else
                        {
                            // move $a0, $zero
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                            // lbu $v0, $+0x43C($s1)
                            c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1084));
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            // sltiu $v0, 0x40
                            prev = c.V0;
                            c.V0 = (uint)((prev < 64u) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 64, c.V0, prev); }
                            if (c.V0 == 0 && c.S7 == 0)
                            {
                                // lw $v0, $+0x288($s1)
                                c.V0 = ((PSMemory)m).ReadU32((c.S1 + 648));
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 648), c.V0); }
                                // lw $v1, $+0x0($v0)
                                c.V1 = ((PSMemory)m).ReadU32((c.V0 + 0));
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V0 + 0), c.V1); }
                                // li $v0, 0x13
                                c.V0 = 19;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                // A first word other than 19 enables the table at once; 19 enables
                                // it only for byte 0x442 of 0, 1 or 2.
                                if (c.V1 != c.V0)
                                {
                                    useTable = true;
                                }
                                else
                                {
                                    // lbu $v0, $+0x442($s1)
                                    c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1090));
                                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                    // sltiu $v0, 0x3
                                    prev = c.V0;
                                    c.V0 = (uint)((prev < 3u) ? 1 : 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 3, c.V0, prev); }
                                    useTable = c.V0 != 0;
                                }
                            }
                        }
                        // Step sizes: 200 without useTable. With useTable, byte 0x442 of 0 or 2
                        // gives 10, 1 gives 0 (A0 keeps the zero set above), and 3 or more gives
                        // 50. compared marks the branch that already made the FP < S3 test, so it
                        // is not repeated.
                        bool compared = false;
                        if (!useTable)
                        {
                            // li $a0, 0xC8
                            c.A0 = 200;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        }
                        else
                        {
                            // lbu $v1, $+0x442($s1)
                            c.V1 = ((PSMemory)m).ReadU8((c.S1 + 1090));
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                            // li $v0, 2
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            bool lowGear = false;
                            // lowGear is false for byte 0x442 equal to 0 or 2, which both take the
                            // step of 10.
                            if (c.V1 != c.V0)
                            {
                                // sltiu $v0, $v1, 0x3
                                c.V0 = (uint)((c.V1 < 3u) ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 3, c.V0, c.V1); }
                                lowGear = c.V1 != 0;
                            }
                            if (!lowGear)
                            {
                                // li $a0, 0xA
                                c.A0 = 10;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                            }
                            else if (c.V0 != 0)
                            {
                                // slt $v0, $fp, $s3
                                c.V0 = (uint)(((int)c.FP < (int)c.S3) ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 30, 19, c.V0, c.FP, c.S3); }
                                compared = true;
                            }
                            else
                            {
                                // slt $v0, $fp, $s3
                                c.V0 = (uint)(((int)c.FP < (int)c.S3) ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 30, 19, c.V0, c.FP, c.S3); }
                                // li $a0, 0x32
                                c.A0 = 50;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                            }
                        }
                        if (!compared)
                        {
                            // slt $v0, $fp, $s3
                            c.V0 = (uint)(((int)c.FP < (int)c.S3) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 30, 19, c.V0, c.FP, c.S3); }
                        }
                        // When S3 exceeds FP (F0/8), object+0x46C is set to 2. With F0 6000, FP is
                        // 750, so S3 800 stores 2 and S3 700 leaves the word alone.
                        if (c.V0 == 0)
                        {
                            // li $v0, 2
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                        else
                        {
                            // li $v0, 2
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            // sw $v0, $+0x46C($s1)
                            ((PSMemory)m).WriteU32((c.S1 + 1132), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.S1 + 1132), c.V0); }
                        }
                        // lw $v1, $+0x468($s1)
                        c.V1 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 1128), c.V1); }
                        // slt $v0, $a0, $s3
                        c.V0 = (uint)(((int)c.A0 < (int)c.S3) ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 19, c.V0, c.A0, c.S3); }
                        // W drops by the step A0, but when S3 is not above A0 it becomes W - S3,
                        // which equals S5. Example: W 5300, S5 5000 and A0 200 give 5100, while S5
                        // 5150 gives 5150. A negative S3 raises W to S5.
                        if (c.V0 != 0)
                        {
                            // subu $v0, $v1, $a0
                            c.V0 = c.V1 - c.A0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 4, c.V0, c.V1, c.A0); }
                        }
                        else
                        {
                            // subu $v0, $v1, $a0
                            c.V0 = c.V1 - c.A0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 4, c.V0, c.V1, c.A0); }
                            // subu $v0, $v1, $s3
                            c.V0 = c.V1 - c.S3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 19, c.V0, c.V1, c.S3); }
                        }
                        // sw $v0, $+0x468($s1)
                        ((PSMemory)m).WriteU32((c.S1 + 1128), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.S1 + 1128), c.V0); }
                    }
                }
                // The torque block splits on the sign of A0. Negative: S4 is negated, possibly
                // halved, and W is pulled toward S5. Zero: W becomes S5 and S4 becomes S6.
                // Positive: W steps by up to 200 toward S5, and S4 is scaled.
                if (applyTorque)
                {
                    // This is the branch where S5 is above the cap S0, or more precisely where S0
                    // - S5 stayed negative after the 125 test.
                    if ((int)c.A0 < 0)
                    {
                        // lw $a1, $+0x120($s2)
                        c.A1 = ((PSMemory)m).ReadU32((c.S2 + 288));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.S2 + 288), c.A1); }
                        // move $a0, $s4
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                        // li $ra, 0x800ABE28
                        c.RA = 2148187688;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // jal fixedmult
                        fixedmult(c, m);
                        // lui $v1, 0x8011
                        c.V1 = 2148597760;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        // lw $v1, $+0x7894($v1)
                        c.V1 = ((PSMemory)m).ReadU32((c.V1 + 30868));
                        // S4 becomes the negated fixedmult result of S4 and the word at S2+0x120.
                        // The word at 0x80117894 then decides halving: S4 is halved when that word
                        // is positive, byte 0x442 is 2 and S4 is negative, or when it is negative,
                        // byte 0x442 is 0 and S4 is positive.
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V1 + 30868), c.V1); }
                        // These flags skip steps a branch has already done. setBase false means V0
                        // already holds 0x80110000, readScale false means the scale word has
                        // already been handled, and indexReady means V0 already holds byte 0x442 ×
                        // 4.
                        bool setBase = true;
                        bool readScale = true;
                        bool halve = false;
                        if ((int)c.V1 <= 0)
                        {
                            // subu $s4, $zero, $v0
                            c.S4 = 0u - c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(20, 0, 2, c.S4, 0u, c.V0); }
                        }
                        else
                        {
                            // subu $s4, $zero, $v0
                            c.S4 = 0u - c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(20, 0, 2, c.S4, 0u, c.V0); }
                            // lbu $v1, $+0x442($s1)
                            c.V1 = ((PSMemory)m).ReadU8((c.S1 + 1090));
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                            // sltiu $v0, $v1, 0x2
                            c.V0 = (uint)((c.V1 < 2u) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 2, c.V0, c.V1); }
                            // Byte 0x442 of 0 or 1 with a positive scale word changes nothing; the
                            // word is re-read below, found non-negative, and left alone.
                            if (c.V0 != 0)
                            {
                                // lui $v0, 0x8011
                                c.V0 = 2148597760;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                setBase = false;
                            }
                            else
                            {
                                // lui $v0, 0x8011
                                c.V0 = 2148597760;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                // A non-negative S4 never qualifies for halving under a positive
                                // scale word.
                                if ((int)c.S4 >= 0)
                                {
                                    setBase = false;
                                }
                                else
                                {
                                    // sltiu $v0, $v1, 0x3
                                    c.V0 = (uint)((c.V1 < 3u) ? 1 : 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 3, c.V0, c.V1); }
                                    // Byte 0x442 equal to 2 is the halving case here. For 3 or
                                    // more, the scale word is re-read, found positive, and S4 is
                                    // kept.
                                    if (c.V0 != 0)
                                    {
                                        // srl $v0, $s4, 31
                                        c.V0 = c.S4 >> 31;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 20, 31, c.V0, c.S4); }
                                        setBase = false;
                                        readScale = false;
                                        halve = true;
                                    }
                                    else
                                    {
                                        // srl $v0, $s4, 31
                                        c.V0 = c.S4 >> 31;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 20, 31, c.V0, c.S4); }
                                    }
                                }
                            }
                        }
                        // 0x80110000 is reloaded only on paths that did not set it, before the
                        // scale word is read again from the same address.
                        if (setBase)
                        {
                            // lui $v0, 0x8011
                            c.V0 = 2148597760;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        }
                        bool indexReady = false;
                        if (readScale)
                        {
                            // lw $v0, $+0x7894($v0)
                            c.V0 = ((PSMemory)m).ReadU32((c.V0 + 30868));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 30868), c.V0); }
                            // A negative scale word halves S4 only for byte 0x442 of 0 with
                            // positive S4. Other values keep S4 and reuse the index already
                            // computed here.
                            if ((int)c.V0 < 0)
                            {
                                // lbu $v0, $+0x442($s1)
                                c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1090));
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                if (c.V0 != 0)
                                {
                                    // sll $v0, 2
                                    prev = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                                    indexReady = true;
                                }
                                else
                                {
                                    // sll $v0, 2
                                    prev = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                                    // Only a positive S4 takes the halving step; zero and negative
                                    // values keep S4.
                                    if ((int)c.S4 <= 0)
                                    {
                                        // srl $v0, $s4, 31
                                        c.V0 = c.S4 >> 31;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 20, 31, c.V0, c.S4); }
                                    }
                                    else
                                    {
                                        // srl $v0, $s4, 31
                                        c.V0 = c.S4 >> 31;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 20, 31, c.V0, c.S4); }
                                        halve = true;
                                    }
                                }
                            }
                        }
                        // Adding the sign bit makes the shift by 1 halve toward zero: S4 -301
                        // becomes -300 >> 1 = -150, and 301 becomes 150.
                        if (halve)
                        {
                            // addu $v0, $s4, $v0
                            rhs = c.V0;
                            c.V0 = c.S4 + rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 20, 2, c.V0, c.S4, rhs); }
                            // sra $s4, $v0, 1
                            c.S4 = (uint)((int)c.V0 >> 1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(20, 2, 1, c.S4, c.V0); }
                        }
                        // When no branch prepared it, the table index is rebuilt from byte 0x442 ×
                        // 4.
                        if (!indexReady)
                        {
                            // lbu $v0, $+0x442($s1)
                            c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1090));
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            // sll $v0, 2
                            prev = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                        }
                        // addu $v0, $s2, $v0
                        rhs = c.V0;
                        c.V0 = c.S2 + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, c.S2, rhs); }
                        // lw $a0, $+0x180($v0)
                        c.A0 = ((PSMemory)m).ReadU32((c.V0 + 384));
                        // fixedmult gets the word at S2 + 0x180 + 4×byte 0x442 shifted left by 3,
                        // together with 0x28000000. Its result, divided by 65536 toward zero, is
                        // the change V1 applied to W.
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.V0 + 384), c.A0); }
                        // lui $a1, 0x2800
                        c.A1 = 671088640;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                        // sll $a0, 3
                        prev = c.A0;
                        c.A0 = c.A0 << 3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 3, c.A0, prev); }
                        // li $ra, 0x800ABEB8
                        c.RA = 2148187832;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // jal fixedmult
                        fixedmult(c, m);
                        // move $v1, $v0
                        c.V1 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                        // The same +0xFFFF trick makes the shift by 16 round toward zero for
                        // negative results.
                        if ((int)c.V1 >= 0)
                        {
                            // li $v0, 0xFFFF
                            c.V0 = 65535;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 65535, c.V0, 0u); }
                        }
                        else
                        {
                            // li $v0, 0xFFFF
                            c.V0 = 65535;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 65535, c.V0, 0u); }
                            // addu $v1, $v1, $v0
                            lhs = c.V1;
                            c.V1 = lhs + c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, c.V0); }
                        }
                        // lbu $v0, $+0x442($s1)
                        c.V0 = ((PSMemory)m).ReadU8((c.S1 + 1090));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        // Byte 0x442 nonzero: W becomes the smaller of W + V1 and S5 (W - S3).
                        // Example: W 5300 and S5 5000 with V1 -100 give 5000, and with V1 -400
                        // give 4900.
                        if (c.V0 != 0)
                        {
                            // sra $v1, 16
                            prev = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, prev); }
                            // lw $a0, $+0x468($s1)
                            c.A0 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S1 + 1128), c.A0); }
                            // subu $v0, $zero, $s3
                            c.V0 = 0u - c.S3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 19, c.V0, 0u, c.S3); }
                            // slt $v0, $v1, $v0
                            rhs = c.V0;
                            c.V0 = (uint)(((int)c.V1 < (int)rhs) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, c.V1, rhs); }
                            if (c.V0 != 0)
                            {
                                // addu $v0, $a0, $v1
                                c.V0 = c.A0 + c.V1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 3, c.V0, c.A0, c.V1); }
                            }
                            else
                            {
                                // addu $v0, $a0, $v1
                                c.V0 = c.A0 + c.V1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 3, c.V0, c.A0, c.V1); }
                                // subu $v0, $a0, $s3
                                c.V0 = c.A0 - c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 19, c.V0, c.A0, c.S3); }
                            }
                        }
                        else
                        {
                            // sra $v1, 16
                            prev = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 16);
                            // Byte 0x442 zero: V1 is raised to at least -S3, so W becomes the
                            // larger of W + V1 and S5. With the same numbers, V1 -100 gives 5200
                            // and V1 -400 gives 5000.
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, prev); }
                            // subu $a0, $zero, $s3
                            c.A0 = 0u - c.S3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 0, 19, c.A0, 0u, c.S3); }
                            // slt $v0, $v1, $a0
                            c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, c.V1, c.A0); }
                            if (c.V0 != 0)
                            {
                                // move $v1, $a0
                                c.V1 = c.A0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                            }
                            // lw $v0, $+0x468($s1)
                            c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1128), c.V0); }
                            // addu $v0, $v0, $v1
                            lhs = c.V0;
                            c.V0 = lhs + c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, c.V1); }
                        }
                        // sw $v0, $+0x468($s1)
                        ((PSMemory)m).WriteU32((c.S1 + 1128), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.S1 + 1128), c.V0); }
                        // lw $v0, $+0xDA8($gp)
                        c.V0 = ((PSMemory)m).ReadU32((c.GP + 3496));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.GP + 3496), c.V0); }
                        // With the GP+0xDA8 flag clear, W is then raised to S0 if it is below it:
                        // S0 5100 lifts W 5000 to 5100. With the flag set, W stays as written
                        // above.
                        if (c.V0 != 0)
                        {
                            // move $v1, $s0
                            c.V1 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 16, c.V1); }
                        }
                        else
                        {
                            // move $v1, $s0
                            c.V1 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 16, c.V1); }
                            // lw $a0, $+0x468($s1)
                            c.A0 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S1 + 1128), c.A0); }
                            // slt $v0, $v1, $a0
                            c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, c.V1, c.A0); }
                            // V1 becomes the larger of S0 and W before the store.
                            if (c.V0 != 0)
                            {
                                // move $v1, $a0
                                c.V1 = c.A0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                            }
                            // sw $v1, $+0x468($s1)
                            ((PSMemory)m).WriteU32((c.S1 + 1128), c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, (c.S1 + 1128), c.V1); }
                        }
                    }
                    else if (c.A0 == 0)
                    {
                        // sw $s5, $+0x468($s1)
                        ((PSMemory)m).WriteU32((c.S1 + 1128), c.S5);
                        // W has just been set to S5, and S4 now copies S6. The closing S4 - S6 is
                        // therefore 0 unless the last block scales S4.
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, (c.S1 + 1128), c.S5); }
                        // move $s4, $s6
                        c.S4 = c.S6;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 22, c.S4); }
                    }
                    else
                    {
                        // With S7 clear, S3 above 200 lowers W by 200, S3 below -200 raises it by
                        // 200, and anything in between sets W to S5. S4 then becomes fixedmult of
                        // S4 and the word at GP+0xD9C.
                        if (c.S7 == 0)
                        {
                            // slti $v0, $s3, 0xC9
                            c.V0 = (uint)(((int)c.S3 < 201) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, 201, c.V0, c.S3); }
                            if (c.V0 != 0)
                            {
                                // slti $v0, $s3, -0xC8
                                c.V0 = (uint)(((int)c.S3 < -200) ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, -200, c.V0, c.S3); }
                                // S3 from -200 to 200 inclusive sets W to S5 exactly; only the
                                // tail beyond -200 adds 200.
                                if (c.V0 != 0)
                                {
                                    // lw $v0, $+0x468($s1)
                                    c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1128), c.V0); }
                                    // addiu $v0, 0xC8
                                    prev = c.V0;
                                    c.V0 = c.V0 + 200;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 200, c.V0, prev); }
                                    // sw $v0, $+0x468($s1)
                                    ((PSMemory)m).WriteU32((c.S1 + 1128), c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.S1 + 1128), c.V0); }
                                }
                                else
                                {
                                    // sw $s5, $+0x468($s1)
                                    ((PSMemory)m).WriteU32((c.S1 + 1128), c.S5);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, (c.S1 + 1128), c.S5); }
                                }
                            }
                            else
                            {
                                // slti $v0, $s3, -0xC8
                                c.V0 = (uint)(((int)c.S3 < -200) ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, -200, c.V0, c.S3); }
                                // lw $v0, $+0x468($s1)
                                c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1128), c.V0); }
                                // addiu $v0, -0xC8
                                prev = c.V0;
                                c.V0 = c.V0 - 200;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -200, c.V0, prev); }
                                // sw $v0, $+0x468($s1)
                                ((PSMemory)m).WriteU32((c.S1 + 1128), c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.S1 + 1128), c.V0); }
                            }
                            // lw $a1, $+0xD9C($gp)
                            c.A1 = ((PSMemory)m).ReadU32((c.GP + 3484));
                            // S4 is passed with the word at GP+0xD9C and replaced by the call's
                            // result, which is then scaled again after the cap below.
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.GP + 3484), c.A1); }
                            // move $a0, $s4
                            c.A0 = c.S4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                            // li $ra, 0x800ABFBC
                            c.RA = 2148188092;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            // jal fixedmult
                            fixedmult(c, m);
                            // move $s4, $v0
                            c.S4 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 2, c.S4); }
                        }
                        else
                        {
                            // slti $v0, $s3, 0xC9
                            c.V0 = (uint)(((int)c.S3 < 201) ? 1 : 0);
                            // With S7 set, S4 is zeroed and W drops by 100, whatever S3 is; the S3
                            // test here is unused.
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, 201, c.V0, c.S3); }
                            // lw $v0, $+0x468($s1)
                            c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1128), c.V0); }
                            // move $s4, $zero
                            c.S4 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 0, c.S4); }
                            // addiu $v0, -0x64
                            prev = c.V0;
                            c.V0 = c.V0 - 100;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -100, c.V0, prev); }
                            // sw $v0, $+0x468($s1)
                            ((PSMemory)m).WriteU32((c.S1 + 1128), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.S1 + 1128), c.V0); }
                        }
                        // lw $v1, $+0x468($s1)
                        c.V1 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 1128), c.V1); }
                        // move $a0, $s0
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        // slt $v0, $a0, $v1
                        c.V0 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, c.A0, c.V1); }
                        // W is then capped at S0: W 6400 with S0 6250 is stored as 6250, while W
                        // 6000 stays.
                        if (c.V0 == 0)
                        {
                            // move $a0, $v1
                            c.A0 = c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
                        }
                        // sw $a0, $+0x468($s1)
                        ((PSMemory)m).WriteU32((c.S1 + 1128), c.A0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, (c.S1 + 1128), c.A0); }
                        // lui $a0, 1
                        c.A0 = 65536;
                        // The scale factor starts at |word at object+0x478| + 0x10000. It is
                        // capped at 0x20000, or at 0x30000 when bit 3 of the word at 0x801144DC is
                        // set. Example: -20000 gives 85536, and 100000 gives 165536, which becomes
                        // 131072 unless bit 3 is set.
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        // lui $v0, 0x8011
                        c.V0 = 2148597760;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        // lw $v1, $+0x478($s1)
                        c.V1 = ((PSMemory)m).ReadU32((c.S1 + 1144));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 1144), c.V1); }
                        // lw $v0, $+0x44DC($v0)
                        c.V0 = ((PSMemory)m).ReadU32((c.V0 + 17628));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 17628), c.V0); }
                        // Negating makes the magnitude the same for either sign of the word at
                        // object+0x478.
                        if ((int)c.V1 < 0)
                        {
                            // subu $v1, $zero, $v1
                            rhs = c.V1;
                            c.V1 = 0u - rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, 0u, rhs); }
                        }
                        // andi $v0, $+0x8
                        prev = c.V0;
                        c.V0 = (c.V0 & 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 8, c.V0, prev); }
                        if (c.V0 == 0)
                        {
                            // addu $v1, $v1, $a0
                            lhs = c.V1;
                            c.V1 = lhs + c.A0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, lhs, c.A0); }
                            // lui $v0, 2
                            c.V0 = 131072;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            // slt $v0, $v0, $v1
                            lhs = c.V0;
                            c.V0 = (uint)(((int)lhs < (int)c.V1) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, c.V1); }
                            if (c.V0 != 0)
                            {
                                // lui $v1, 2
                                c.V1 = 131072;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            }
                        }
                        else
                        {
                            // addu $v1, $v1, $a0
                            lhs = c.V1;
                            c.V1 = lhs + c.A0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, lhs, c.A0); }
                            // lui $v0, 3
                            c.V0 = 196608;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            // slt $v0, $v0, $v1
                            lhs = c.V0;
                            c.V0 = (uint)(((int)lhs < (int)c.V1) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, c.V1); }
                            if (c.V0 != 0)
                            {
                                // lui $v1, 3
                                c.V1 = 196608;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            }
                        }
                        // S4 becomes (S4 / 256) × (factor / 256), each rounded toward zero,
                        // keeping the low 32 bits of the product. Example: 51200 and 85536 give
                        // 200 × 334 = 66800.
                        if ((int)c.S4 >= 0)
                        {
                            // move $a0, $s4
                            c.A0 = c.S4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                        }
                        else
                        {
                            // move $a0, $s4
                            c.A0 = c.S4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                            // addiu $a0, $s4, 0xFF
                            c.A0 = c.S4 + 255;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 20, 255, c.A0, c.S4); }
                        }
                        // move $v0, $v1
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                        // The factor's +255 adjustment runs only for a negative value, so the
                        // shift matches the rounding applied to S4.
                        if ((int)c.V0 >= 0)
                        {
                            // sra $a0, 8
                            prev = c.A0;
                            c.A0 = (uint)((int)c.A0 >> 8);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, prev); }
                        }
                        else
                        {
                            // sra $a0, 8
                            prev = c.A0;
                            c.A0 = (uint)((int)c.A0 >> 8);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, prev); }
                            // addiu $v0, 0xFF
                            prev = c.V0;
                            c.V0 = c.V0 + 255;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, prev); }
                        }
                        // sra $v0, 8
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, prev); }
                        // mult $a0, $v0
                        lhs = c.A0;
                        rhs = c.V0;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 2, c.HI, c.LO, lhs, rhs, true); }
                        // mflo $s4
                        c.S4 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(20, c.S4, c.LO); }
                    }
                }
                // lw $v0, $+0x468($s1)
                c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1128));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1128), c.V0); }
                // If W ended negative, V1 = -(word at object+0x420 × 32). S4 is replaced by V1 and
                // W set to 0, unless S4 and V1 share a sign and S4 is larger in size. Example: a
                // word of -100 gives V1 3200. S4 5000 keeps its value and W stays negative, S4
                // 3000 becomes 3200 with W 0, and S4 0 is always replaced.
                if ((int)c.V0 < 0)
                {
                    // lw $v0, $+0x420($s1)
                    c.V0 = ((PSMemory)m).ReadU32((c.S1 + 1056));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1056), c.V0); }
                    // sll $v0, 5
                    prev = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, prev); }
                    // resetSpeed starts true and is cleared only in the two same-sign cases, S4 >
                    // V1 > 0 and S4 < V1 < 0. A zero V1 therefore always triggers the reset.
                    bool resetSpeed = true;
                    if ((int)c.S4 <= 0)
                    {
                        // subu $v1, $zero, $v0
                        c.V1 = 0u - c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 2, c.V1, 0u, c.V0); }
                    }
                    else
                    {
                        // subu $v1, $zero, $v0
                        c.V1 = 0u - c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 2, c.V1, 0u, c.V0); }
                        if ((int)c.V1 <= 0)
                        {
                            // subu $v0, $s4, $v1
                            c.V0 = c.S4 - c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 20, 3, c.V0, c.S4, c.V1); }
                        }
                        else
                        {
                            // subu $v0, $s4, $v1
                            c.V0 = c.S4 - c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 20, 3, c.V0, c.S4, c.V1); }
                            resetSpeed = (int)c.V0 <= 0;
                        }
                    }
                    // For negative S4, the reset is skipped only when V1 is also negative and S4 -
                    // V1 is below zero.
                    if (resetSpeed && (int)c.S4 < 0)
                    {
                        if ((int)c.V1 >= 0)
                        {
                            // subu $v0, $s4, $v1
                            c.V0 = c.S4 - c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 20, 3, c.V0, c.S4, c.V1); }
                        }
                        else
                        {
                            // subu $v0, $s4, $v1
                            c.V0 = c.S4 - c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 20, 3, c.V0, c.S4, c.V1); }
                            resetSpeed = (int)c.V0 >= 0;
                        }
                    }
                    if (resetSpeed)
                    {
                        // move $s4, $v1
                        c.S4 = c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 3, c.S4); }
                        // sw $zero, $+0x468($s1)
                        ((PSMemory)m).WriteU32((c.S1 + 1128), 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.S1 + 1128), 0); }
                    }
                }
            }
            // lw $v0, $+0x288($s1)
            c.V0 = ((PSMemory)m).ReadU32((c.S1 + 648));
            // The first word of the object+0x288 record minus 12 is tested as unsigned below 4, so
            // only 12..15 pass. Smaller values wrap to large unsigned numbers and fail.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 648), c.V0); }
            // lw $v0, $+0x0($v0)
            c.V0 = ((PSMemory)m).ReadU32((c.V0 + 0));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 0), c.V0); }
            // addiu $v0, -0xC
            prev = c.V0;
            c.V0 = c.V0 - 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -12, c.V0, prev); }
            // sltiu $v0, 0x4
            prev = c.V0;
            c.V0 = (uint)((prev < 4u) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 4, c.V0, prev); }
            if (c.V0 == 0)
            {
                // subu $v0, $s4, $s6
                c.V0 = c.S4 - c.S6;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 20, 22, c.V0, c.S4, c.S6); }
            }
            else
            {
                // subu $v0, $s4, $s6
                c.V0 = c.S4 - c.S6;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 20, 22, c.V0, c.S4, c.S6); }
                // lw $v0, $+0xDC0($gp)
                c.V0 = ((PSMemory)m).ReadU32((c.GP + 3520));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.GP + 3520), c.V0); }
                // For those values, when the word at GP+0xDC0 is nonzero and byte 0x442 is 2, a
                // positive S4 is scaled to three quarters, rounding toward zero: 1000 becomes 3000
                // >> 2 = 750.
                if (c.V0 == 0)
                {
                    // li $v0, 2
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // subu $v0, $s4, $s6
                    c.V0 = c.S4 - c.S6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 20, 22, c.V0, c.S4, c.S6); }
                }
                else
                {
                    // li $v0, 2
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // lbu $v1, $+0x442($s1)
                    c.V1 = ((PSMemory)m).ReadU8((c.S1 + 1090));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    if (c.V1 != c.V0)
                    {
                        // subu $v0, $s4, $s6
                        c.V0 = c.S4 - c.S6;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 20, 22, c.V0, c.S4, c.S6); }
                    }
                    else
                    {
                        // subu $v0, $s4, $s6
                        c.V0 = c.S4 - c.S6;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 20, 22, c.V0, c.S4, c.S6); }
                        // Zero and negative S4 keep their value; the doubled value is discarded.
                        if ((int)c.S4 <= 0)
                        {
                            // sll $v0, $s4, 1
                            c.V0 = c.S4 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 20, 1, c.V0, c.S4); }
                        }
                        else
                        {
                            // sll $v0, $s4, 1
                            c.V0 = c.S4 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 20, 1, c.V0, c.S4); }
                            // addu $v0, $s4
                            lhs = c.V0;
                            c.V0 = lhs + c.S4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 20, c.V0, lhs, c.S4); }
                            // sra $s4, $v0, 2
                            c.S4 = (uint)((int)c.V0 >> 2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(20, 2, 2, c.S4, c.V0); }
                        }
                        // subu $v0, $s4, $s6
                        c.V0 = c.S4 - c.S6;
                        // Every branch ends with V0 = S4 - S6, the method's result. The epilogue
                        // reloads only the saved registers and SP, so V0 reaches the caller
                        // intact.
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 20, 22, c.V0, c.S4, c.S6); }
                    }
                }
            }
            // lw $ra, $+0x74($sp)
            c.RA = ((PSMemory)m).ReadU32((c.SP + 116));
            // Registers are reloaded from the same offsets they were stored at, so the frame
            // layout and its 120-byte size must match the prologue exactly.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (c.SP + 116), c.RA); }
            // lw $fp, $+0x70($sp)
            c.FP = ((PSMemory)m).ReadU32((c.SP + 112));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, (c.SP + 112), c.FP); }
            // lw $s7, $+0x6C($sp)
            c.S7 = ((PSMemory)m).ReadU32((c.SP + 108));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, (c.SP + 108), c.S7); }
            // lw $s6, $+0x68($sp)
            c.S6 = ((PSMemory)m).ReadU32((c.SP + 104));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, (c.SP + 104), c.S6); }
            // lw $s5, $+0x64($sp)
            c.S5 = ((PSMemory)m).ReadU32((c.SP + 100));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, (c.SP + 100), c.S5); }
            // lw $s4, $+0x60($sp)
            c.S4 = ((PSMemory)m).ReadU32((c.SP + 96));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, (c.SP + 96), c.S4); }
            // lw $s3, $+0x5C($sp)
            c.S3 = ((PSMemory)m).ReadU32((c.SP + 92));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, (c.SP + 92), c.S3); }
            // lw $s2, $+0x58($sp)
            c.S2 = ((PSMemory)m).ReadU32((c.SP + 88));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (c.SP + 88), c.S2); }
            // lw $s1, $+0x54($sp)
            c.S1 = ((PSMemory)m).ReadU32((c.SP + 84));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (c.SP + 84), c.S1); }
            // lw $s0, $+0x50($sp)
            c.S0 = ((PSMemory)m).ReadU32((c.SP + 80));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.SP + 80), c.S0); }
            // addiu $sp, $+0x78
            prev = c.SP;
            c.SP = c.SP + 120;
            // SP returns to its entry value, and the two tables at SP+16..SP+79 are abandoned with
            // the frame.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 120, c.SP, prev); }
            // The C# return stands for the jump back to the caller; RA was restored above but does
            // not steer control here.
            return;
        }
    }
}
