/*
 * Scans a small record table in guest memory, under a masked status register, and programs the
 * fields of the chosen record through pointers held in a shared block. func_8010B4BC_Orig saves SR
 * and clears two of its bits. If a flag byte of the block is in 1..127, it picks one of ten
 * 20-byte records and keeps that record's index in the block. It may call a stored function
 * pointer, then calls gettick and derives a value stored back in the record. It then writes record
 * fields through pointers kept in the block and restores SR. iSNDdmcallback runs a registered hook
 * in place of iSNDdmcallback_Orig when slot 2553 holds one.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010B4BC_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            // Opens a 32-byte guest stack frame; offsets 16, 20 and 24 hold S0, S1 and RA until
            // the epilogue releases the frame.
            c.SP = c.SP - 32;
            // Each Pgxp call repeats the step just done for the tracker, naming registers by MIPS
            // number (29 is SP, 31 is RA, 2 is V0).
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32);
            
            c.V0 = 2148859904; // lui $v0, 0x8015
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V1 is the shared block's base; the function uses its bytes at +1, +12, +13 and +14,
            // the record table at +16, and pointers at +1276 to +1300 and +1832.
            c.V1 = c.V0 - 29612; // addiu $v1, $v0, -0x73ac
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -29612, c.V1, c.V0);
            // S0 and S1 are overwritten below and RA changes at the gettick and dispatcher calls,
            // so all three are saved first.
            mem.WriteU32(c.SP + 24, c.RA); // sw $ra, 0x18($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 20, c.S1); // sw $s1, 0x14($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0); // sw $s0, 0x10($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // The byte at base+12 decides whether any work is done; it is read before SR is
            // changed.
            c.V0 = mem.ReadU8(c.V1 + 12); // lbu $v0, 0xc($v1)
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // The entry SR is kept in S1 so that both exit paths can restore it unchanged.
            c.S1 = c.SR; // mfc0 $s1, $12
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
            c.At = 4294966270;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            uint _bitand_tmp_0 = c.S1;
            uint _bitand_tmp_1 = c.At;
            // The mask 0xFFFFFBFE clears bits 0 and 10 of SR; bit 0 is the COP0 current
            // interrupt-enable bit, so the work below runs with it off.
            c.T0 = _bitand_tmp_0 & _bitand_tmp_1; // and $t0, $s1, $at
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 17, 1, c.T0, _bitand_tmp_0, _bitand_tmp_1);
            c.SR = c.T0; // mtc0 $t0, $12
            uint _sll_tmp = c.V0;
            c.V0 = c.V0 << 24; // sll $v0, $v0, 24
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, _sll_tmp);
            // Shifting by 24 moves the byte's bit 7 into the sign bit, so only 1..127 takes this
            // branch; 0x05 does, 0x00 and 0x80 go to the else path.
            if ((int)c.V0 > 0) {
                // A2 holds the best +0 word found so far, starting at the maximum, and A1 the best
                // +11 byte, starting at 0.
                c.A2 = 4294967295;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A1 = 0; // move $a1, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.V0 = 1; // addiu $v0, $zero, 0x1
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.V1 + 14, (byte)c.V0); // sb $v0, 0xe($v1)
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 14, c.V0);
                // A0 is the record index 0..9, A3 keeps the base for writing the winner's index to
                // base+13, and V1 walks the records 20 bytes apart from base+16.
                c.A0 = c.A1; // move $a0, $a1
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                c.A3 = c.V1; // move $a3, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
                uint _copy_addi_tmp_2 = c.A3;
                c.V1 = c.A3 + 16; // addiu $v1, $a3, 0x10
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 7, 16, c.V1, _copy_addi_tmp_2);
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.V1); // lw $v0, 0x0($v1)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    // Records whose +0 word is zero are skipped and can never be chosen.
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU8(c.V1 + 11); // lbu $v0, 0xb($v1)
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint _sltu_tmp_3 = c.A1;
                        uint _sltu_tmp_4 = c.V0;
                        // A strictly larger +11 byte wins outright: its index goes to base+13 and
                        // its word and byte become the new bests.
                        c.V0 = _sltu_tmp_3 < _sltu_tmp_4 ? 1U : 0U; // sltu $v0, $a1, $v0
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 5, 2, c.V0, _sltu_tmp_3, _sltu_tmp_4);
                        if (c.V0 != 0) {
                            mem.WriteU8(c.A3 + 13, (byte)c.A0); // sb $a0, 0xd($a3)
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 13, c.A0);
                            c.A2 = mem.ReadU32(c.V1); // lw $a2, 0x0($v1)
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1, c.A2);
                            c.V0 = mem.ReadU8(c.V1 + 11); // lbu $v0, 0xb($v1)
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            uint _andi_tmp_5 = c.V0;
                            c.A1 = c.V0 & 255; // andi $a1, $v0, 0xff
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, _andi_tmp_5);
                        } else {
                            // On an equal +11 byte the smaller +0 word wins. With (word, byte) of
                            // (500,2), (300,2) and (900,1), record 0 wins, record 1 replaces it,
                            // record 2 loses, and base+13 ends at 1. If every word is zero,
                            // base+13 keeps its earlier value.
                            c.V0 = mem.ReadU8(c.V1 + 11); // lbu $v0, 0xb($v1)
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == c.A1) {
                                c.V0 = mem.ReadU32(c.V1); // lw $v0, 0x0($v1)
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                                uint _sltu_tmp_6 = c.V0;
                                uint _sltu_tmp_7 = c.A2;
                                c.V0 = _sltu_tmp_6 < _sltu_tmp_7 ? 1U : 0U; // sltu $v0, $v0, $a2
                                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 6, c.V0, _sltu_tmp_6, _sltu_tmp_7);
                                if (c.V0 != 0) {
                                    mem.WriteU8(c.A3 + 13, (byte)c.A0); // sb $a0, 0xd($a3)
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 13, c.A0);
                                    c.A2 = mem.ReadU32(c.V1); // lw $a2, 0x0($v1)
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1, c.A2);
                                }
                            }
                        }
                    }
                    uint _addiu_tmp_8 = c.A0;
                    c.A0 = c.A0 + 1; // addiu $a0, $a0, 0x1
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, _addiu_tmp_8);
                    uint _copy_addi_tmp_9 = c.A0;
                    // The scan stops after index 9; V1 advances only when another record follows.
                    c.V0 = (int)c.A0 < 10 ? 1U : 0U; // slti $v0, $a0, 0xa
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 10, c.V0, _copy_addi_tmp_9);
                    if (c.V0 == 0) break;
                    uint _addiu_tmp_10 = c.V1;
                    c.V1 = c.V1 + 20; // addiu $v1, $v1, 0x14
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 20, c.V1, _addiu_tmp_10);
                }
                uint _addiu_tmp_11 = c.V1;
                c.V1 = c.V1 + 20; // addiu $v1, $v1, 0x14
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 20, c.V1, _addiu_tmp_11);
                c.V0 = 2148859904; // lui $v0, 0x8015
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = c.V0 - 29612; // addiu $a0, $v0, -0x73ac
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -29612, c.A0, c.V0);
                // The winner index is read back from base+13 and sign-extended by the sll/sra
                // pair, so bytes 0x80 to 0xFF become negative.
                c.V0 = mem.ReadU8(c.A0 + 13); // lbu $v0, 0xd($a0)
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint _sll_tmp_12 = c.V0;
                c.V0 = c.V0 << 24; // sll $v0, $v0, 24
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, _sll_tmp_12);
                uint _sra_tmp_13 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 24); // sra $v0, $v0, 24
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, _sra_tmp_13);
                uint _sll_tmp_14 = c.V0;
                // Shifting by 2 and adding the index gives index*5, and shifting by 2 again gives
                // index*20; adding base+16 makes S0 the record address, so index 3 gives base+76.
                c.V1 = c.V0 << 2; // sll $v1, $v0, 2
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, _sll_tmp_14);
                uint _addu_tmp_15 = c.V1;
                uint _addu_tmp_16 = c.V0;
                c.V1 = _addu_tmp_15 + _addu_tmp_16; // addu $v1, $v1, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _addu_tmp_15, _addu_tmp_16);
                uint _sll_tmp_17 = c.V1;
                c.V1 = c.V1 << 2; // sll $v1, $v1, 2
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _sll_tmp_17);
                uint _copy_addi_tmp_18 = c.A0;
                c.V0 = c.A0 + 16; // addiu $v0, $a0, 0x10
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 16, c.V0, _copy_addi_tmp_18);
                uint _addu_tmp_19 = c.V1;
                uint _addu_tmp_20 = c.V0;
                c.S0 = _addu_tmp_19 + _addu_tmp_20; // addu $s0, $v1, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, _addu_tmp_19, _addu_tmp_20);
                c.V0 = mem.ReadU8(c.S0 + 12); // lbu $v0, 0xc($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Byte +12 of the chosen record decides whether base+1 is set to 1 and the
                // function pointer at base+1832 is considered.
                if (c.V0 == 0) {
                    c.V0 = 1; // addiu $v0, $zero, 0x1
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 1; // addiu $v0, $zero, 0x1
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = mem.ReadU32(c.A0 + 1832); // lw $v1, 0x728($a0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 1832, c.V1);
                    mem.WriteU8(c.A0 + 1, (byte)c.V0); // sb $v0, 0x1($a0)
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 1, c.V0);
                    // The pointer is called only when it is nonzero, through the dispatcher, with
                    // RA set to the guest return address.
                    if (c.V1 != 0) {
                        c.RA = 2148578800;
                        Dispatcher.Call(c, m, c.V1);
                    }
                }
                // RA is set to the return address for gettick.
                c.RA = 2148578808;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                gettick(c, m);
                c.A1 = 1717960704; // lui $a1, 0x6666
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.V1 = 2148794368; // lui $v1, 0x8014
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Multiplying by 0x66666667, taking HI shifted right by 2 and subtracting the sign
                // word performs a signed division by 10 that truncates toward zero. For 57, HI is
                // 22, giving 5. For -57, HI is -23, the shift gives -6, and subtracting -1 gives
                // -5.
                c.A0 = mem.ReadU32(c.V1 - 4188); // lw $a0, -0x105c($v1)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 - 4188, c.A0);
                uint _ori_tmp_21 = c.A1;
                c.A1 = c.A1 | 26215; // ori $a1, $a1, 0x6667
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 26215, c.A1, _ori_tmp_21);
                uint _mult_tmp_a = c.A0;
                uint _mult_tmp_b = c.A1;
                long _mult_product = (long)(int)_mult_tmp_a * (long)(int)_mult_tmp_b; // mult $a0, $a1
                c.LO = (uint)_mult_product;
                c.HI = (uint)(_mult_product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 5, c.HI, c.LO, _mult_tmp_a, _mult_tmp_b, true);
                uint _sra_tmp_22 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 31); // sra $a0, $a0, 31
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, _sra_tmp_22);
                c.T1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                uint _sra_tmp_23 = c.T1;
                c.V1 = (uint)((int)c.T1 >> 2); // sra $v1, $t1, 2
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 9, 2, c.V1, _sra_tmp_23);
                uint _subu_tmp_24 = c.V1;
                uint _subu_tmp_25 = c.A0;
                c.V1 = _subu_tmp_24 - _subu_tmp_25; // subu $v1, $v1, $a0
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, _subu_tmp_24, _subu_tmp_25);
                uint _addu_tmp_26 = c.V0;
                uint _addu_tmp_27 = c.V1;
                // The quotient is added to V0 as it stands after gettick, and the sum is stored at
                // record+16.
                c.V0 = _addu_tmp_26 + _addu_tmp_27; // addu $v0, $v0, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _addu_tmp_26, _addu_tmp_27);
                c.A0 = 2148859904; // lui $a0, 0x8015
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint _copy_addi_tmp_28 = c.A0;
                c.A0 = c.A0 - 29612; // addiu $a0, $a0, -0x73ac
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -29612, c.A0, _copy_addi_tmp_28);
                mem.WriteU32(c.S0 + 16, c.V0); // sw $v0, 0x10($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16, c.V0);
                // The record's halfword at +8 is copied to offset 422 of the target held at
                // base+1300.
                c.V1 = mem.ReadU32(c.A0 + 1300); // lw $v1, 0x514($a0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 1300, c.V1);
                c.V0 = mem.ReadU16(c.S0 + 8); // lhu $v0, 0x8($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8, c.V0);
                mem.WriteU16(c.V1 + 422, (ushort)c.V0); // sh $v0, 0x1a6($v1)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 422, c.V0);
                c.V1 = mem.ReadU32(c.A0 + 1300); // lw $v1, 0x514($a0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 1300, c.V1);
                c.V0 = mem.ReadU16(c.V1 + 426); // lhu $v0, 0x1aa($v1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 426, c.V0);
                uint cast_andi_tmp_29 = c.V0;
                // This read-modify-write clears bits 4 and 5 of the halfword at +426 and then sets
                // bit 5, keeping the other bits; 0x0013 becomes 0x0023.
                c.V0 = c.V0 & 65487; // andi $v0, $v0, 0xffcf
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65487, c.V0, cast_andi_tmp_29);
                uint _ori_tmp_30 = c.V0;
                c.V0 = c.V0 | 32; // ori $v0, $v0, 0x20
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 32, c.V0, _ori_tmp_30);
                mem.WriteU16(c.V1 + 426, (ushort)c.V0); // sh $v0, 0x1aa($v1)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 426, c.V0);
                // The word behind the pointer at base+1276 has bits 24 to 27 cleared and bit 29
                // set; 0x0F000001 becomes 0x20000001.
                c.A1 = mem.ReadU32(c.A0 + 1276); // lw $a1, 0x4fc($a0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 1276, c.A1);
                c.V1 = 4043243520; // lui $v1, 0xf0ff
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = mem.ReadU32(c.A1); // lw $v0, 0x0($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                uint _ori_tmp_31 = c.V1;
                c.V1 = c.V1 | 65535; // ori $v1, $v1, 0xffff
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, _ori_tmp_31);
                uint _and_tmp_32 = c.V0;
                uint _and_tmp_33 = c.V1;
                c.V0 = _and_tmp_32 & _and_tmp_33; // and $v0, $v0, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _and_tmp_32, _and_tmp_33);
                c.V1 = 536870912; // lui $v1, 0x2000
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint _or_tmp_34 = c.V0;
                uint _or_tmp_35 = c.V1;
                c.V0 = _or_tmp_34 | _or_tmp_35; // or $v0, $v0, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _or_tmp_34, _or_tmp_35);
                mem.WriteU32(c.A1, c.V0); // sw $v0, 0x0($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                // The record's word at +4 is stored through the pointer at base+1280.
                c.V1 = mem.ReadU32(c.A0 + 1280); // lw $v1, 0x500($a0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 1280, c.V1);
                c.V0 = mem.ReadU32(c.S0 + 4); // lw $v0, 0x4($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                c.A1 = 16777216; // lui $a1, 0x100
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                mem.WriteU32(c.V1, c.V0); // sw $v0, 0x0($v1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                // Through the pointer at base+1284 goes the record's +10 byte shifted to bits 16
                // to 23, ORed with 0x10; a byte of 4 gives 0x00040010.
                c.V0 = mem.ReadU8(c.S0 + 10); // lbu $v0, 0xa($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = mem.ReadU32(c.A0 + 1284); // lw $v1, 0x504($a0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 1284, c.V1);
                uint _sll_tmp_36 = c.V0;
                c.V0 = c.V0 << 16; // sll $v0, $v0, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _sll_tmp_36);
                uint _ori_tmp_37 = c.V0;
                c.V0 = c.V0 | 16; // ori $v0, $v0, 0x10
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 16, c.V0, _ori_tmp_37);
                mem.WriteU32(c.V1, c.V0); // sw $v0, 0x0($v1)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                // The constant 0x01000201, built from the lui 0x100 earlier and this ori, is
                // stored through the pointer at base+1288, after the other pointer stores.
                c.V0 = mem.ReadU32(c.A0 + 1288); // lw $v0, 0x508($a0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 1288, c.V0);
                uint _ori_tmp_38 = c.A1;
                c.A1 = c.A1 | 513; // ori $a1, $a1, 0x201
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 513, c.A1, _ori_tmp_38);
                mem.WriteU32(c.V0, c.A1); // sw $a1, 0x0($v0)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0, c.A1);
                // SR is restored only after all the stores above, so they run with the cleared
                // bits still off.
                c.SR = c.S1; // mtc0 $s1, $12
            } else {
                // On this path A2 is set to -1 as on the other, and SR is restored without
                // touching the table or any pointer.
                c.A2 = 4294967295;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.SR = c.S1; // mtc0 $s1, $12
            }
            // Both paths reach this epilogue, which restores the saved registers and releases the
            // frame.
            c.RA = mem.ReadU32(c.SP + 24); // lw $ra, 0x18($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20); // lw $s1, 0x14($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16); // lw $s0, 0x10($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint _copy_addi_tmp_39 = c.SP;
            c.SP = c.SP + 32; // addiu $sp, $sp, 0x20
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _copy_addi_tmp_39);
        }

        /// <summary>
        /// The wrapper reads slot 2553 of __HookSlots once. A registered delegate fully replaces
        /// the routine, and iSNDdmcallback_Orig runs only when the slot is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2553)]
        public static void iSNDdmcallback(CpuContext c, IMemory m) { var s = __HookSlots[2553]; if (s != null) { s(c, m); return; } iSNDdmcallback_Orig(c, m); }
    }
}
