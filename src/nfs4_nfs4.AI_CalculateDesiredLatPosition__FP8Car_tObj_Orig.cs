/*
 * Computes a car's target lateral offset and stores it in the word at car+1368. It runs on a
 * register context c and a memory m that follow MIPS register conventions, and it reports each
 * step to PgxpCpu when CpuTracking is on. The car pointer arrives in A0 and is kept in S0. A
 * second object pointer S1 is taken from a global word table. AI_CheckPreferredLateralPosition and
 * AI_TryToShareLanes can end the work early by returning 1, which leaves car+1368 unchanged;
 * AIWorld_ApxSplineDistance and AI_IsMellowZone only decide whether lane sharing is tried.
 * Otherwise the target is derived from a global lane index and a 32-byte record chosen by the
 * car's halfword at +8, then clamped between two bounds from that record, while S0-S3 and RA are
 * saved in a 40-byte stack frame and restored on every exit.
 */
#pragma warning disable CS0219
#pragma warning disable CS8981

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// All inputs come through c: A0 must hold the car's address. The result is written to
        /// memory, not returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AI_CalculateDesiredLatPosition__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
            // here, before any register is changed.
            PSMemory memory = (PSMemory)m;
            // t0 keeps the old SP only so PGXP can be given the source value of the frame
            // adjustment.
            uint t0 = c.SP;
            // Reserves 40 bytes. Offsets 16, 20, 24, 28 and 32 receive S0, S1, S2, S3 and RA
            // below.
            c.SP = c.SP - 40;
        
            // Each PgxpCpu call mirrors the operation just performed, passing MIPS register
            // numbers and the new and old values. The numbers are 29 for SP, 16-19 for S0-S3, 31
            // for RA and 2-7 for V0-A3. These calls run only when Pgxp.CpuTracking is set, and the
            // computed values never depend on them.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, t0);
        
            // S0 is saved before it is overwritten with the car pointer, because the epilogue
            // reloads it from SP+16.
            memory.WriteU32(c.SP + 16, c.S0);
        
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        
            // The car pointer is copied to S0 because A0 and V0 are overwritten by the calls
            // below. All later car field accesses go through S0.
            c.S0 = c.A0;
        
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        
            
            // Fixed upper-half constant. After the -9908 adjustment, V0 is the base of a global
            // block: a word index is read at +64, and the block itself is indexed as a word table.
            c.V0 = 2148597760;
        
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        
        
            // The cpu_temp locals hold an operand's value from before it is overwritten, so PGXP
            // receives both old and new values.
            uint cpu_temp_m6 = c.V0;
            c.V0 = c.V0 - 9908; // -9908
        
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-9908, c.V0, cpu_temp_m6);
        
        
            // sw          $ra, 32($sp)
            memory.WriteU32(c.SP + 32, c.RA);
        
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        
        
            // sw          $s3, 28($sp)
            memory.WriteU32(c.SP + 28, c.S3);
        
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        
        
            // sw          $s2, 24($sp)
            memory.WriteU32(c.SP + 24, c.S2);
        
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        
        
            // sw          $s1, 20($sp)
            memory.WriteU32(c.SP + 20, c.S1);
        
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        
        
            // lw          $v1, $40($v0)
            c.V1 = memory.ReadU32((uint)(c.V0 + 64)); // 64
        
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 64, c.V1);
        
        
            // lh          $s3, 8($s0)
            c.S3 = (uint)(int)(short)memory.ReadU16((uint)(c.S0 + 8)); // 8
        
            // S3 is the signed halfword at car+8, read just above. It survives all the calls and
            // later selects a 32-byte record (S3*32) for the lane computation and both clamps.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(19, c.S0 + 8, c.S3);
        
        
            // sll         $v1, $v1, 2
            uint cpu_temp_m8 = c.V1;
            // The index read from base+64 is shifted by 2 to make a byte offset. Example: index 3
            // selects the word at base+12, which becomes S1.
            c.V1 = c.V1 << 2;
        
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, cpu_temp_m8);
        
        
            // addu        $v1, $v1, $v0
            uint cpu_temp_m9 = c.V1;
            uint cpu_temp_m10 = c.V0;
            c.V1 = cpu_temp_m9 + cpu_temp_m10;
        
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, cpu_temp_m9, cpu_temp_m10);
        
        
            // lw          $v0, $720($s0)
            c.V0 = memory.ReadU32((uint)(c.S0 + 1824)); // 1824
        
            // V0 now holds the signed word at car+1824. Only a positive value leads to the
            // preferred-position check.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1824, c.V0);
        
        
            // lw          $s1, 0($v1)
            c.S1 = memory.ReadU32((uint)(c.V1)); // 0
        
            // S1 is the table entry, used below as an object pointer. Zero skips both distance
            // checks and lane sharing.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V1, c.S1);
        
        
            // Signed test: zero or a negative value at car+1824 skips the check. A0 still holds
            // the car pointer from entry, so the helper receives it.
            if ((int)c.V0 > 0) {
                // RA gets a fixed value before each call. The caller's own RA is already saved at
                // SP+32 and is restored in the epilogue, so these overwrites do not leak out.
                c.RA = 2147854744; // 2147854744
        
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        
        
                AI_CheckPreferredLateralPosition__FP8Car_tObj(c, m);

                // addiu       $v1, $zero, $0001
                c.V1 = 1; // 1
        
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        
                // A result of exactly 1 ends the method without writing car+1368. Any other value
                // continues.
                if (c.V0 == c.V1) { goto L_Epilogue; }
            }
            
        
            // S2 enables AI_TryToShareLanes later. It starts at 0 on both branches and is set to 1
            // only after a zero result from the mellow-zone check.
            if (c.S1 == 0) {
                // addiu       $s2, $zero, $0000
                c.S2 = 0; // 0
        
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            }
            else
            {
                // addiu       $s2, $zero, $0000
                c.S2 = 0; // 0
        
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        
        
                // addu        $a0, $s1, $zero
                c.A0 = c.S1;
        
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        
        
                // addu        $a1, $s0, $zero
                c.A1 = c.S0;
        
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        
        
                c.RA = 2147854776; // 2147854776
        
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        
        
                // Distance from S1 to the car. Its sign picks which branch tests the magnitude.
                // Each branch repeats the call, and only the repeated result is compared.
                AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
        
        
                // A zero or negative distance takes the path that negates the second result before
                // comparing.
                if ((int)c.V0 <= 0) {
                    // addu        $a0, $s1, $zero
                    c.A0 = c.S1;
        
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                }
                else
                {
                    // addu        $a0, $s1, $zero
                    c.A0 = c.S1;
        
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        
        
                    // addu        $a1, $s0, $zero
                    c.A1 = c.S0;
        
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        
        
                    c.RA = 2147854792; // 2147854792
        
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        
        
                    // Second call with the same arguments. Its result is compared directly against
                    // the threshold.
                    AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
        
        
                    // Builds the threshold 1310719 (1245184 with its low 16 bits set).
                    c.V1 = 1245184; // 1245184
        
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        
        
                    // ori         $v1, $v1, $FFFF
                    uint cpu_temp_m11a = c.V1;
                    c.V1 = c.V1 | 65535; // 65535
        
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, cpu_temp_m11a);
        
        
                    // slt         $v1, $v1, $v0
                    uint cpu_temp_m11 = c.V1;
                    uint cpu_temp_m12 = c.V0;
                    // V1 is 1 when the distance exceeds 1310719. Example: 1310720 gives 1, which
                    // skips the mellow-zone check and leaves S2 at 0.
                    c.V1 = ((int)cpu_temp_m11 < (int)cpu_temp_m12) ? 1u : 0u;
        
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, cpu_temp_m11, cpu_temp_m12);
        
        
                    // Within range, including exactly 1310719, goes on to the mellow-zone check
                    // with the car in A0. Otherwise control goes straight to the lane computation.
                    if (c.V1 == 0) {
                        // addu        $a0, $s0, $zero
                        c.A0 = c.S0;
        
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        
                        goto L_CheckMellowZone;
                    }
        
        
                    // addu        $a0, $s0, $zero
                    c.A0 = c.S0;
        
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        
                    goto L_AfterZoneChecks;
                }
        
        
                // addu        $a1, $s0, $zero
                c.A1 = c.S0;
        
                // Reached only when the first distance was zero or negative. A0 was set to S1 just
                // above, so this repeats the distance call with the same arguments.
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        
        
                c.RA = 2147854828; // 2147854828
        
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        
        
                AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
        
        
                c.V1 = 1245184; // 1245184
        
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        
        
                // ori         $v1, $v1, $FFFF
                uint cpu_temp_m12a = c.V1;
                c.V1 = c.V1 | 65535; // 65535
        
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, cpu_temp_m12a);
        
        
                // subu        $v0, $zero, $v0
                uint cpu_temp_m13 = 0; // 0
                uint cpu_temp_m14 = c.V0;
                // Negating lets the same threshold test handle negative distances: -1400000
                // becomes 1400000, which exceeds 1310719. A distance of 0 stays 0 and proceeds to
                // the mellow check.
                c.V0 = cpu_temp_m13 - cpu_temp_m14;
        
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, cpu_temp_m13, cpu_temp_m14);
        
        
                // slt         $v1, $v1, $v0
                uint cpu_temp_m15 = c.V1;
                uint cpu_temp_m16 = c.V0;
                c.V1 = ((int)cpu_temp_m15 < (int)cpu_temp_m16) ? 1u : 0u;
        
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, cpu_temp_m15, cpu_temp_m16);
        
        
                // Beyond the threshold in the negative direction, so lane sharing is skipped.
                if (c.V1 != 0) {
                    // addu        $a0, $s0, $zero
                    c.A0 = c.S0;
        
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        
                    goto L_AfterZoneChecks;
                }
        
        
                // addu        $a0, $s0, $zero
                c.A0 = c.S0;
        
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        
        
                // lui         $a1, $03E8
                L_CheckMellowZone:
                c.A1 = 65536000; // 65536000
        
                // A1 holds 65536000, the lui operand $03E8 placed in the upper 16 bits. It is the
                // second argument to AI_IsMellowZone, with the car in A0.
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        
        
                c.RA = 2147854860; // 2147854860
        
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        
        
                AI_IsMellowZone__FP8Car_tObji(c, m);
        
                // Only a zero result enables lane sharing. Any nonzero return leaves S2 at 0.
                if (c.V0 == 0) {
                    // addiu       $s2, $zero, $0001
                    c.S2 = 1; // 1
        
                    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                }
            }
        
            // All distance outcomes meet here, and S2 alone decides whether lane sharing is tried.
            L_AfterZoneChecks:
            if (c.S2 == 0) {
                // addu        $a0, $s0, $zero
                c.A0 = c.S0;
        
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            }
            else
            {
                // addu        $a0, $s0, $zero
                c.A0 = c.S0;
        
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        
        
                // addu        $a1, $s1, $zero
                c.A1 = c.S1;
        
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        
        
                c.RA = 2147854888; // 2147854888
        
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        
        
                // The car is passed in A0 and S1 in A1, the reverse of the argument order used for
                // the distance calls.
                AI_TryToShareLanes__FP8Car_tObjT0(c, m);

                // addiu       $v1, $zero, $0001
                c.V1 = 1; // 1
        
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        
                // As with the preferred-position check, a return of 1 ends the method with
                // car+1368 untouched.
                if (c.V0 == c.V1) { goto L_Epilogue; }
            }
        
        
            // The word at this global (after -9548) is the base of an array of 32-byte records. S3
            // picks one: S3 = 2 selects base+64. A1 keeps that record address for the byte reads
            // at +29, +30 and +31.
            c.V1 = 2148794368; // 2148794368
        
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        
        
            c.V1 = memory.ReadU32((uint)(c.V1 - 9548));
        
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
        
        
            // sll         $v0, $s3, 5
            c.V0 = c.S3 << 5;
        
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 5, c.V0, c.S3);
        
        
            // addu        $a1, $v0, $v1
            uint cpu_temp_m17 = c.V0;
            uint cpu_temp_m18 = c.V1;
            c.A1 = cpu_temp_m17 + cpu_temp_m18;
        
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 3, c.A1, cpu_temp_m17, cpu_temp_m18);
        
        
            c.V1 = 2148597760;
        
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        
        
            // addiu       $v0, $zero, $0006
            c.V0 = 6; // 6
        
            // 6 is the value from which the high nibble of the record byte at +29 is subtracted.
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        
        
            // lbu         $a2, 29($a1)
            c.A2 = memory.ReadU8((uint)(c.A1 + 29)); // 29
        
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        
        
            // V1 becomes a global lane index. It is compared with two values packed into the byte
            // at +29, and later with 7 to choose which width byte to use.
            c.V1 = memory.ReadU32((uint)(c.V1 - 9848));
        
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9848, c.V1);
        
        
            // srl         $a0, $a2, 4
            uint cpu_temp_m19 = c.A2;
            // Byte +29 is split into nibbles: the high nibble gives 6 - hi, and the low nibble
            // gives lo + 7. Example: byte 36 (hi 2, lo 4) gives 4 and 11.
            c.A0 = c.A2 >> 4;
        
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 6, 4, c.A0, cpu_temp_m19);
        
        
            // subu        $v0, $v0, $a0
            uint cpu_temp_m20 = c.V0;
            uint cpu_temp_m21 = c.A0;
            c.V0 = cpu_temp_m20 - cpu_temp_m21;
        
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, cpu_temp_m20, cpu_temp_m21);
        
        
            // If the index equals 6 - hi, or failing that lo + 7, the offset uses car[308]. If
            // neither matches, control goes to L_SecondLaneTable, which offsets by half a width
            // instead. The AND result in this branch is overwritten before it is used.
            if (c.V1 == c.V0) {
                // andi        $v0, $a2, $000F
                uint cpu_temp_m22 = c.A2;
                c.V0 = c.A2 & 15; // 15
        
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, (ushort)15, c.V0, cpu_temp_m22);
            }
            else
            {
                // andi        $v0, $a2, $000F
                uint cpu_temp_m23 = c.A2;
                c.V0 = c.A2 & 15; // 15
        
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, (ushort)15, c.V0, cpu_temp_m23);
        
        
                // addiu       $v0, $v0, $0007
                uint cpu_temp_m24 = c.V0;
                c.V0 = c.V0 + 7; // 7
        
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)7, c.V0, cpu_temp_m24);
        
        
                // Neither packed value matches, so the half-width path is taken with V0 set to
                // (index < 7).
                if (c.V1 != c.V0) {
                    // slti        $v0, $v1, $0007
                    uint cpu_temp_m25 = c.V1;
                    c.V0 = (((int)c.V1) < 7) ? 1u : 0u;
        
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)7, c.V0, cpu_temp_m25);
        
                    goto L_SecondLaneTable;
                }
        
        
                // slti        $v0, $v1, $0007
                uint cpu_temp_m26 = c.V1;
                c.V0 = (((int)c.V1) < 7) ? 1u : 0u;
        
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)7, c.V0, cpu_temp_m26);
            }
        
        
            // slti        $v0, $v1, $0007
            uint cpu_temp_m27 = c.V1;
            // An index below 7 uses the width byte at +30 with base 6. An index of 7 or above uses
            // the byte at +31 with base 7.
            c.V0 = (((int)c.V1) < 7) ? 1u : 0u;
        
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)7, c.V0, cpu_temp_m27);
        
        
            // Target = (index - 6) * (byte30 << 15) - car[308]. Example: index 4, byte30 = 2 and
            // car[308] = 1000 give -2 * 65536 - 1000 = -132072.
            if (c.V0 != 0) {
                // lbu         $v0, 30($a1)
                c.V0 = memory.ReadU8((uint)(c.A1 + 30)); // 30
        
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        
        
                // addiu       $v1, $v1, $FFFA
                uint cpu_temp_m28 = c.V1;
                c.V1 = c.V1 - 6; // -6
        
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-6, c.V1, cpu_temp_m28);
        
        
                // sll         $v0, $v0, 15
                uint cpu_temp_m29 = c.V0;
                c.V0 = c.V0 << 15;
        
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 15, c.V0, cpu_temp_m29);
        
        
                // mult        $v1, $v0
                uint cpu_temp_m30 = c.V1;
                uint cpu_temp_m31 = c.V0;
                {
                    // The signed 64-bit product is split into LO and HI like a MIPS mult. Only LO
                    // is used later, so products beyond 32 bits wrap.
                    long prod = (long)(int)cpu_temp_m30 * (long)(int)cpu_temp_m31;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                }
        
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, cpu_temp_m30, cpu_temp_m31, true);
        
                // lw          $v0, $134($s0)
                c.V0 = memory.ReadU32((uint)(c.S0 + 308)); // 308
        
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 308, c.V0);
        
        
                // mflo        $a3
                c.A3 = c.LO;
        
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
        
        
                // subu        $v0, $a3, $v0
                uint cpu_temp_m32 = c.A3;
                uint cpu_temp_m33 = c.V0;
                c.V0 = cpu_temp_m32 - cpu_temp_m33;
        
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 2, c.V0, cpu_temp_m32, cpu_temp_m33);
        
        
                // This path subtracts, so it skips the shared addition and stores directly.
                goto L_StoreTarget;
            }
        
        
            // lbu         $v0, 31($a1)
            c.V0 = memory.ReadU8((uint)(c.A1 + 31)); // 31
        
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        
        
            // addiu       $v1, $v1, $FFF9
            uint cpu_temp_m34 = c.V1;
            // Index 7 or above: target = (index - 7) * (byte31 << 15) + car[308], completed at
            // L_AddOffset. Example: index 9, byte31 = 1 and car[308] = 1000 give 2 * 32768 + 1000
            // = 66536.
            c.V1 = c.V1 - 7; // -7
        
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-7, c.V1, cpu_temp_m34);
        
        
            // sll         $v0, $v0, 15
            uint cpu_temp_m35 = c.V0;
            c.V0 = c.V0 << 15;
        
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 15, c.V0, cpu_temp_m35);
        
        
            // mult        $v1, $v0
            uint cpu_temp_m36 = c.V1;
            uint cpu_temp_m37 = c.V0;
            {
                long prod = (long)(int)cpu_temp_m36 * (long)(int)cpu_temp_m37;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
            }
        
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, cpu_temp_m36, cpu_temp_m37, true);
        
            // lw          $v0, $134($s0)
            c.V0 = memory.ReadU32((uint)(c.S0 + 308)); // 308
        
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 308, c.V0);
        
            goto L_AddOffset;
        
            // Reached with V0 = (index < 7). The products are the same as above, but the offset is
            // half the shifted width instead of car[308].
            L_SecondLaneTable:
            if (c.V0 != 0) {
                // lbu         $v0, 30($a1)
                c.V0 = memory.ReadU8((uint)(c.A1 + 30)); // 30
        
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        
        
                // addiu       $v1, $v1, $FFFA
                uint cpu_temp_m44 = c.V1;
                c.V1 = c.V1 - 6; // -6
        
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-6, c.V1, cpu_temp_m44);
        
        
                // sll         $v0, $v0, 15
                uint cpu_temp_m45 = c.V0;
                c.V0 = c.V0 << 15;
        
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 15, c.V0, cpu_temp_m45);
        
        
                // mult        $v1, $v0
                uint cpu_temp_m46 = c.V1;
                uint cpu_temp_m47 = c.V0;
                {
                    long prod = (long)(int)cpu_temp_m46 * (long)(int)cpu_temp_m47;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                }
        
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, cpu_temp_m46, cpu_temp_m47, true);
        
                // srl         $v0, $v0, 1
                uint cpu_temp_m48 = c.V0;
                // Halves the shifted width. Example: byte30 = 2 gives 65536 >> 1 = 32768, so index
                // 4 yields -131072 - 32768 = -163840.
                c.V0 = c.V0 >> 1;
        
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, cpu_temp_m48);
        
        
                // mflo        $a3
                c.A3 = c.LO;
        
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
        
        
                // subu        $v0, $a3, $v0
                uint cpu_temp_m38 = c.A3;
                uint cpu_temp_m39 = c.V0;
                c.V0 = cpu_temp_m38 - cpu_temp_m39;
        
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 2, c.V0, cpu_temp_m38, cpu_temp_m39);
        
                goto L_StoreTarget;
            }
        
        
            // lbu         $v0, 31($a1)
            c.V0 = memory.ReadU8((uint)(c.A1 + 31)); // 31
        
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        
        
            // addiu       $v1, $v1, $FFF9
            uint cpu_temp_m40 = c.V1;
            // Index 7 or above with no match: half of byte31 << 15 is added at L_AddOffset.
            c.V1 = c.V1 - 7; // -7
        
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-7, c.V1, cpu_temp_m40);
        
        
            // sll         $v0, $v0, 15
            uint cpu_temp_m41 = c.V0;
            c.V0 = c.V0 << 15;
        
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 15, c.V0, cpu_temp_m41);
        
        
            // mult        $v1, $v0
            uint cpu_temp_m42 = c.V1;
            uint cpu_temp_m43 = c.V0;
            {
                long prod = (long)(int)cpu_temp_m42 * (long)(int)cpu_temp_m43;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
            }
        
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, cpu_temp_m42, cpu_temp_m43, true);
        
            // srl         $v0, $v0, 1
            uint cpu_temp_m48b = c.V0;
            c.V0 = c.V0 >> 1;
        
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, cpu_temp_m48b);
        
            // Shared by the matched index-7+ path, where V0 is car[308], and the unmatched one,
            // where V0 is the half width. Both add V0 to the product in LO.
            L_AddOffset:
            // mflo        $a3
            c.A3 = c.LO;
        
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
        
        
            // addu        $v0, $a3, $v0
            uint cpu_temp_m49 = c.A3;
            uint cpu_temp_m50 = c.V0;
            c.V0 = cpu_temp_m49 + cpu_temp_m50;
        
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, cpu_temp_m49, cpu_temp_m50);
        
            // Every path that does not exit early writes the unclamped target here. The two checks
            // below may overwrite it.
            L_StoreTarget:
            // sw          $v0, $558($s0)
            memory.WriteU32((uint)(c.S0 + 1368), c.V0);
        
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 1368, c.V0);
        
        
            // sll         $a1, $s3, 5
            c.A1 = c.S3 << 5;
        
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 19, 5, c.A1, c.S3);
        
        
            // The record address is rebuilt because V0 and V1 were reused. A1 keeps S3*32 for both
            // bound checks.
            c.V0 = 2148794368; // 2148794368
        
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        
        
            c.V0 = memory.ReadU32((uint)(c.V0 - 9548));
        
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9548, c.V0);
        
        
            // lw          $a0, $134($s0)
            c.A0 = memory.ReadU32((uint)(c.S0 + 308)); // 308
        
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 308, c.A0);
        
        
            // addu        $v0, $a1, $v0
            uint cpu_temp_m51 = c.A1;
            uint cpu_temp_m52 = c.V0;
            c.V0 = cpu_temp_m51 + cpu_temp_m52;
        
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, cpu_temp_m51, cpu_temp_m52);
        
        
            // lh          $v1, 26($v0)
            c.V1 = (uint)(int)(short)memory.ReadU16((uint)(c.V0 + 26)); // 26
        
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 26, c.V1);
        
        
            // lw          $v0, $558($s0)
            c.V0 = memory.ReadU32((uint)(c.S0 + 1368)); // 1368
        
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1368, c.V0);
        
        
            // sll         $v1, $v1, 8
            uint cpu_temp_m53 = c.V1;
            // Upper bound = signed halfword at record+26 times 256, minus car[308]. Example: 100 *
            // 256 - 1000 = 24600, so a target of 30000 becomes 24600.
            c.V1 = c.V1 << 8;
        
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, cpu_temp_m53);
        
        
            // subu        $v1, $v1, $a0
            uint cpu_temp_m54 = c.V1;
            uint cpu_temp_m55 = c.A0;
            c.V1 = cpu_temp_m54 - cpu_temp_m55;
        
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, cpu_temp_m54, cpu_temp_m55);
        
        
            // slt         $v0, $v1, $v0
            uint cpu_temp_m56 = c.V1;
            uint cpu_temp_m57 = c.V0;
            c.V0 = ((int)cpu_temp_m56 < (int)cpu_temp_m57) ? 1u : 0u;
        
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, cpu_temp_m56, cpu_temp_m57);
        
        
            // Only a target strictly above the bound is replaced; an equal target is kept.
            if (c.V0 != 0) {
                // sw          $v1, $558($s0)
                memory.WriteU32((uint)(c.S0 + 1368), c.V1);
        
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 1368, c.V1);
            }
        
        
            c.V0 = 2148794368; // 2148794368
        
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        
        
            // The record base and car[308] are read again because V0 and A0 were reused by the
            // upper check.
            c.V0 = memory.ReadU32((uint)(c.V0 - 9548));
        
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9548, c.V0);
        
        
            // lw          $a0, $134($s0)
            c.A0 = memory.ReadU32((uint)(c.S0 + 308)); // 308
        
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 308, c.A0);
        
        
            // addu        $v0, $a1, $v0
            uint cpu_temp_m58 = c.A1;
            uint cpu_temp_m59 = c.V0;
            c.V0 = cpu_temp_m58 + cpu_temp_m59;
        
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, cpu_temp_m58, cpu_temp_m59);
        
        
            // lh          $v1, 24($v0)
            c.V1 = (uint)(int)(short)memory.ReadU16((uint)(c.V0 + 24)); // 24
        
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 24, c.V1);
        
        
            // lw          $v0, $558($s0)
            c.V0 = memory.ReadU32((uint)(c.S0 + 1368)); // 1368
        
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1368, c.V0);
        
        
            // sll         $v1, $v1, 8
            uint cpu_temp_m60 = c.V1;
            c.V1 = c.V1 << 8;
        
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, cpu_temp_m60);
        
        
            // subu        $a0, $a0, $v1
            uint cpu_temp_m61 = c.A0;
            uint cpu_temp_m62 = c.V1;
            // Lower bound = car[308] minus the halfword at record+24 times 256. A stored target
            // below it is raised to it. Because this check runs second, it wins if the two bounds
            // cross.
            c.A0 = cpu_temp_m61 - cpu_temp_m62;
        
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, cpu_temp_m61, cpu_temp_m62);
        
        
            // slt         $v0, $v0, $a0
            uint cpu_temp_m63 = c.V0;
            uint cpu_temp_m64 = c.A0;
            c.V0 = ((int)cpu_temp_m63 < (int)cpu_temp_m64) ? 1u : 0u;
        
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, cpu_temp_m63, cpu_temp_m64);
        
        
            if (c.V0 != 0) {
                // sw          $a0, $558($s0)
                memory.WriteU32((uint)(c.S0 + 1368), c.A0);
        
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 1368, c.A0);
            }
        
            // Both early exits also arrive here, so the saved registers are restored on every
            // path. After an early exit, V0 still holds the helper's result of 1.
            L_Epilogue:
            // lw          $ra, 32($sp)
            c.RA = memory.ReadU32((uint)(c.SP + 32)); // 32
        
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        
        
            // lw          $s3, 28($sp)
            c.S3 = memory.ReadU32((uint)(c.SP + 28)); // 28
        
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        
        
            // lw          $s2, 24($sp)
            c.S2 = memory.ReadU32((uint)(c.SP + 24)); // 24
        
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        
        
            // lw          $s1, 20($sp)
            c.S1 = memory.ReadU32((uint)(c.SP + 20)); // 20
        
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        
        
            // lw          $s0, 16($sp)
            c.S0 = memory.ReadU32((uint)(c.SP + 16)); // 16
        
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        
        
            // addiu       $sp, $sp, $0028
            uint cpu_temp_m65 = c.SP;
            // Releases the 40-byte frame. The restore loads above must come first because they
            // address through SP.
            c.SP = c.SP + 40; // 40
        
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, cpu_temp_m65);
        
        
        }
    }
}
