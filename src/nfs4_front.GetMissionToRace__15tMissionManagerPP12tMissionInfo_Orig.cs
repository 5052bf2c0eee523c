using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled 
{
    public static partial class nfs4_front
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetMissionToRace__15tMissionManagerPP12tMissionInfo_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A2 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            // A2 is both source and destination here, so its old value is kept for the tracker,
            // which needs the operand as it was before the add.
            var __t477 = c.A2;
            // A2 becomes 0x801158B8, so the two index bytes come from 0x801159E3 and 0x801159E4.
            c.A2 = c.A2 + 0x58B8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)0x58B8), c.A2, __t477);
            // lbu $v0, 0x12B($a2)
            c.V0 = mem.ReadU8(c.A2 + 0x12Bu);
            // A byte load has no tracked precision value to record, so the register's tracked
            // state is dropped instead.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // lw $a0, 4($a0)
            c.A0 = mem.ReadU32(c.A0 + 0x4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x4u, c.A0);
            // sll $v0, $v0, 2
            var __t479 = c.V0;
            // The 0x12B byte indexes 4-byte entries in the table whose base is the word at offset
            // 4 of the object A0 pointed to. Only byte 2 of the chosen entry is read.
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __t479);
            var __t480 = c.A0;
            var __t481 = c.V0;
            // addu $v0, $a0, $v0
            c.V0 = __t480 + __t481;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __t480, __t481);
            // lbu $v1, 2($v0)
            c.V1 = mem.ReadU8(c.V0 + 0x2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // lbu $v0, 0x12C($a2)
            c.V0 = mem.ReadU8(c.A2 + 0x12Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var __t482 = c.V1;
            var __t483 = c.V0;
            // addu $v1, $v1, $v0
            c.V1 = __t482 + __t483;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __t482, __t483);
            var __t484 = c.V1;
            // sll $v0, $v1, 2
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, __t484);
            var __t485 = c.V0;
            var __t486 = c.V1;
            // addu $v0, $v0, $v1
            c.V0 = __t485 + __t486;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __t485, __t486);
            var __t487 = c.V0;
            // sll $v0, $v0, 2
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __t487);
            var __t488 = c.V0;
            // addiu $v0, $v0, 0x20
            c.V0 = c.V0 + 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x20), c.V0, __t488);
            var __t489 = c.A0;
            var __t490 = c.V0;
            // The result is base + 0x20 + 20 * (entry byte + byte at 0x12C). For example, an entry
            // byte of 3 and a 0x12C byte of 1 give 4 * 20 + 0x20 = 0x70 bytes past the base.
            c.A0 = __t489 + __t490;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __t489, __t490);
            // sw $a0, 0($a1)
            mem.WriteU32(c.A1, c.A0);
            // jr $ra
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1, c.A0);
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(564)]
        public static void ChecksumData__FP12tMemCardData(CpuContext c, IMemory m)
        {
            // Mod hook (RecompOne.Modding.Json): call user replacement if registered;
            // otherwise fall through to the original recompiled body.
            var __hook = __HookSlots[564];
            // A registered replacement runs instead of the original body, never alongside it. It
            // gets the same context and memory, so it must leave SP, the saved registers and V0 as
            // the original would. The slot index must match the HookSlotAttribute number.
            if (__hook != null) { __hook(c, m); return; }
            ChecksumData__FP12tMemCardData_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ChecksumData__FP12tMemCardData_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory implementation.
            var mem = (PSMemory)m;
            var __t344 = c.SP;
            // addiu $sp, $sp, -0x18
            c.SP = c.SP - 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, __t344);
            // sw $s0, 0x10($sp)
            mem.WriteU32(c.SP + 0x10u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
            // move $s0, $a0
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            var __t347 = c.S0;
            // addiu $a0, $s0, 8
            c.A0 = c.S0 + 0x8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)8), c.A0, __t347);
            // ori $a1, $zero, 0x450
            c.A1 = 0x450u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // ori $v0, $zero, 0x14AC
            c.V0 = 0x14ACu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sw $ra, 0x14($sp)
            mem.WriteU32(c.SP + 0x14u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14u, c.RA);
            // sw $v0, 0($s0)
            mem.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            // Each call gets the guest return address in RA, so the callee sees the RA a guest
            // call would have left.
            c.RA = 0x800343F4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.crc16(c, m);

            var __t348 = c.S0;
            // addiu $a0, $s0, 0x458
            c.A0 = c.S0 + 0x458u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)0x458), c.A0, __t348);
            // ori $a1, $zero, 0xE0
            c.A1 = 0xE0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // sw $v0, 0x1498($s0)
            mem.WriteU32(c.S0 + 0x1498u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x1498u, c.V0);
            c.RA = 0x80034404u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.crc16(c, m);

            var __t349 = c.S0;
            // addiu $a0, $s0, 0x538
            c.A0 = c.S0 + 0x538u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)0x538), c.A0, __t349);
            // ori $a1, $zero, 0x10
            c.A1 = 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // sw $v0, 0x149C($s0)
            mem.WriteU32(c.S0 + 0x149Cu, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x149Cu, c.V0);
            c.RA = 0x80034414u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.crc16(c, m);

            var __t350 = c.S0;
            // addiu $a0, $s0, 0x548
            c.A0 = c.S0 + 0x548u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)0x548), c.A0, __t350);
            // ori $a1, $zero, 0xB0
            c.A1 = 0xB0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // sw $v0, 0x14A0($s0)
            mem.WriteU32(c.S0 + 0x14A0u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x14A0u, c.V0);
            c.RA = 0x80034424u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.crc16(c, m);

            var __t351 = c.S0;
            // addiu $a0, $s0, 0x5F8
            c.A0 = c.S0 + 0x5F8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)0x5F8), c.A0, __t351);
            // ori $a1, $zero, 0xE9C
            c.A1 = 0xE9Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // sw $v0, 0x14A4($s0)
            mem.WriteU32(c.S0 + 0x14A4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x14A4u, c.V0);
            c.RA = 0x80034434u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.crc16(c, m);

            // sw $v0, 0x14A8($s0)
            mem.WriteU32(c.S0 + 0x14A8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x14A8u, c.V0);
            // lw $ra, 0x14($sp)
            c.RA = mem.ReadU32(c.SP + 0x14u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14u, c.RA);
            // lw $s0, 0x10($sp)
            c.S0 = mem.ReadU32(c.SP + 0x10u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
            var __t352 = c.SP;
            // addiu $sp, $sp, 0x18
            c.SP = c.SP + 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x18), c.SP, __t352);
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(565)]
        public static void VerifySuccessfulRead__FP12tMemCardData(CpuContext c, IMemory m)
        {
            // Mod hook (RecompOne.Modding.Json): call user replacement if registered;
            // otherwise fall through to the original recompiled body.
            var __hook = __HookSlots[565];
            // The same slot rule applies here. A replacement must return the 0/1 result in V0
            // itself.
            if (__hook != null) { __hook(c, m); return; }
            VerifySuccessfulRead__FP12tMemCardData_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void VerifySuccessfulRead__FP12tMemCardData_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            var __t366 = c.SP;
            // addiu $sp, $sp, -0x20
            c.SP = c.SP - 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE0), c.SP, __t366);
            // sw $s1, 0x14($sp)
            mem.WriteU32(c.SP + 0x14u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14u, c.S1);
            // move $s1, $a0
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            var __t369 = c.S1;
            // addiu $a0, $s1, 8
            c.A0 = c.S1 + 0x8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, unchecked((short)8), c.A0, __t369);
            // ori $a1, $zero, 0x450
            c.A1 = 0x450u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // sw $ra, 0x18($sp)
            mem.WriteU32(c.SP + 0x18u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18u, c.RA);
            // sw $s0, 0x10($sp)
            mem.WriteU32(c.SP + 0x10u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
            c.RA = 0x80034468u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.crc16(c, m);

            var __t370 = c.S1;
            // addiu $a0, $s1, 0x458
            c.A0 = c.S1 + 0x458u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, unchecked((short)0x458), c.A0, __t370);
            // lw $v1, 0x1498($s1)
            c.V1 = mem.ReadU32(c.S1 + 0x1498u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x1498u, c.V1);
            // ori $a1, $zero, 0xE0
            c.A1 = 0xE0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            var __t372 = c.V1;
            var __t373 = c.V0;
            // xor $v1, $v1, $v0
            c.V1 = __t372 ^ __t373;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, __t372, __t373);
            var __t374 = c.V1;
            // sltiu $s0, $v1, 1
            c.S0 = (uint)(c.V1 < 1u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(16, 3, 1, c.S0, __t374);
            c.RA = 0x80034480u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.crc16(c, m);

            // lw $v1, 0x149C($s1)
            c.V1 = mem.ReadU32(c.S1 + 0x149Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x149Cu, c.V1);
            // A mismatch clears S0, and once cleared no later match sets it back. The mask runs on
            // both paths and leaves a 0 or 1 unchanged.
            if (c.V1 == c.V0)
            {
                // andi $s0, $s0, 1
                var __t376 = c.S0;
                c.S0 = c.S0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 1, c.S0, __t376);
            }
            else
            {
                var __t377 = c.S0;
                // andi $s0, $s0, 1
                c.S0 = c.S0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 1, c.S0, __t377);
                // move $s0, $zero
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            var __t378 = c.S1;
            // addiu $a0, $s1, 0x538
            c.A0 = c.S1 + 0x538u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, unchecked((short)0x538), c.A0, __t378);
            // ori $a1, $zero, 0x10
            c.A1 = 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x800344A0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.crc16(c, m);

            // lw $v1, 0x14A0($s1)
            c.V1 = mem.ReadU32(c.S1 + 0x14A0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x14A0u, c.V1);
            if (c.V1 == c.V0)
            {
                // andi $s0, $s0, 1
                var __t380 = c.S0;
                c.S0 = c.S0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 1, c.S0, __t380);
            }
            else
            {
                var __t381 = c.S0;
                // andi $s0, $s0, 1
                c.S0 = c.S0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 1, c.S0, __t381);
                // move $s0, $zero
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            var __t382 = c.S1;
            // addiu $a0, $s1, 0x548
            c.A0 = c.S1 + 0x548u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, unchecked((short)0x548), c.A0, __t382);
            // ori $a1, $zero, 0xB0
            c.A1 = 0xB0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x800344C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.crc16(c, m);

            // lw $v1, 0x14A4($s1)
            c.V1 = mem.ReadU32(c.S1 + 0x14A4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x14A4u, c.V1);
            if (c.V1 == c.V0)
            {
                // andi $s0, $s0, 1
                var __t384 = c.S0;
                c.S0 = c.S0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 1, c.S0, __t384);
            }
            else
            {
                var __t385 = c.S0;
                // andi $s0, $s0, 1
                c.S0 = c.S0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 1, c.S0, __t385);
                // move $s0, $zero
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            var __t386 = c.S1;
            // addiu $a0, $s1, 0x5F8
            c.A0 = c.S1 + 0x5F8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, unchecked((short)0x5F8), c.A0, __t386);
            // ori $a1, $zero, 0xE9C
            c.A1 = 0xE9Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x800344E0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.crc16(c, m);

            // lw $v1, 0x14A8($s1)
            c.V1 = mem.ReadU32(c.S1 + 0x14A8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x14A8u, c.V1);
            if (c.V1 == c.V0)
            {
                // andi $s0, $s0, 1
                var __t388 = c.S0;
                c.S0 = c.S0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 1, c.S0, __t388);
            }
            else
            {
                var __t389 = c.S0;
                // andi $s0, $s0, 1
                c.S0 = c.S0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 1, c.S0, __t389);
                // move $s0, $zero
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            // lw $v1, 0x0($s1)
            c.V1 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
            // ori $v0, $zero, 0x14AC
            c.V0 = 0x14ACu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                // andi $s0, $s0, 1
                var __t390 = c.S0;
                c.S0 = c.S0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 1, c.S0, __t390);
            }
            else
            {
                var __t391 = c.S0;
                // andi $s0, $s0, 1
                c.S0 = c.S0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 1, c.S0, __t391);
                // move $s0, $zero
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            // move $v0, $s0
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            // lw $ra, 0x18($sp)
            c.RA = mem.ReadU32(c.SP + 0x18u);
            // RA, S1 and S0 are restored after V0 is set, so the result survives the restore of
            // S0.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18u, c.RA);
            // lw $s1, 0x14($sp)
            c.S1 = mem.ReadU32(c.SP + 0x14u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
            // lw $s0, 0x10($sp)
            c.S0 = mem.ReadU32(c.SP + 0x10u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
            var __t392 = c.SP;
            // addiu $sp, $sp, 0x20
            c.SP = c.SP + 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x20), c.SP, __t392);
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(566)]
        public static void func_80034520(CpuContext c, IMemory m)
        {
            // Mod hook (RecompOne.Modding.Json): call user replacement if registered;
            // otherwise fall through to the original recompiled body.
            var __hook = __HookSlots[566];
            // A replacement here skips the deltimer call entirely unless it makes that call
            // itself.
            if (__hook != null) { __hook(c, m); return; }
            func_80034520_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80034520_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            var __t135 = c.SP;
            // addiu $sp, $sp, -0x18
            c.SP = c.SP - 0x18u;
            // The frame exists only to keep RA across the deltimer call.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, __t135);
            // lui $a0, 0x8009
            c.A0 = 0x80090000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // sw $ra, 0x10($sp)
            mem.WriteU32(c.SP + 0x10u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10u, c.RA);
            var __t136 = c.A0;
            // addiu $a0, $a0, -0x3BD8
            c.A0 = c.A0 - 0x3BD8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xC428), c.A0, __t136);
            c.RA = 0x80034534u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.deltimer(c, m);

            // lw $ra, 0x10($sp)
            c.RA = mem.ReadU32(c.SP + 0x10u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10u, c.RA);
            var __t137 = c.SP;
            // addiu $sp, $sp, 0x18
            c.SP = c.SP + 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x18), c.SP, __t137);
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(567)]
        public static void func_80034544(CpuContext c, IMemory m)
        {
            // Mod hook (RecompOne.Modding.Json): call user replacement if registered;
            // otherwise fall through to the original recompiled body.
            var __hook = __HookSlots[567];
            // The slot index read must match the HookSlotAttribute number, 567.
            if (__hook != null) { __hook(c, m); return; }
            func_80034544_Orig(c, m);
        }
    }
}
