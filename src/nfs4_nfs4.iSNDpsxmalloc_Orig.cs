namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Reserves sound memory for the byte count in A0 and returns start&lt;&lt;6 in V0, or zero if
    /// the table is full or no gap is large enough. It takes the first gap that fits, scanning in
    /// table order: the gap before entry 0, the gaps between entries, then the gap after the last
    /// entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDpsxmalloc_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory)m;
        var sp_0 = c.SP;
        // 48-byte frame. RA and S0–S4 are saved at SP+24..44. SP+16 holds the candidate gap start
        // and SP+20 its size.
        c.SP = c.SP - 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, sp_0); // addiu $sp, $sp, -0x30
        b.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2); // sw $s2, 0x20($sp)
        // S2 keeps the request across the calls below. It is turned into 64-byte units before any
        // gap is compared with it.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2); // move $s2, $a0
        c.V0 = 2148859904;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8015
        var v0_1 = c.V0;
        // V1 is the pool header base. Offsets from it: +0x518 entry count, +0x51a pool start,
        // +0x51c pool end, +0x520 table of 4-byte entries. Each entry is a halfword start and a
        // halfword size, both in 64-byte units.
        c.V1 = c.V0 - 29612;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -29612, c.V1, v0_1); // addiu $v1, $v0, -0x73ac
        b.WriteU32(c.SP + 44, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA); // sw $ra, 0x2c($sp)
        b.WriteU32(c.SP + 40, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4); // sw $s4, 0x28($sp)
        b.WriteU32(c.SP + 36, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3); // sw $s3, 0x24($sp)
        b.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1); // sw $s1, 0x1c($sp)
        b.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0); // sw $s0, 0x18($sp)
        c.A0 = b.ReadU16(c.V1 + 1304);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 1304, c.A0); // lh $a0, 0x518($v1)
        var a0_1 = c.A0;
        // A count of 128 or more means the table is full. S0 stays zero, fits stays false, and the
        // method returns zero without scanning.
        c.V0 = c.A0 < (ushort)128 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, (ushort)128, c.V0, a0_1); // sltiu $v0, $a0, 0x80
        var fits = false;
        if (c.V0 == 0) {
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0); // move $s0, $zero
        } else {
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0); // move $s0, $zero
            var s2_1 = c.S2;
            // Adding 63 before the shift rounds up. 100 bytes gives 163>>6 = 2 units, 64 gives 1,
            // and 0 gives 0.
            c.S2 = c.S2 + 63;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)0x3f, c.S2, s2_1); // addiu $s2, $s2, 0x3f
            if (c.A0 != 0) {
                var s2_2 = c.S2;
                // An arithmetic shift, so a value that is negative after the +63 stays negative.
                c.S2 = (uint)((int)c.S2 >> 6);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 6, c.S2, s2_2); // sra $s2, $s2, 6
                c.V0 = b.ReadU16(c.V1 + 1304);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 1304, c.V0); // lh $v0, 0x518($v1)
                var s0_1 = c.S0;
                var v0_2 = c.V0;
                c.V0 = (int)s0_1 < (int)v0_2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, s0_1, v0_2); // slt $v0, $s0, $v0
                if (c.V0 == 0) {
                    var v1_1 = c.V1;
                    c.S4 = c.V1 + 1312;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 3, (short)1312, c.S4, v1_1); // addiu $s4, $v1, 0x520
                } else {
                    var v1_2 = c.V1;
                    c.S4 = c.V1 + 1312;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 3, (short)1312, c.S4, v1_2); // addiu $s4, $v1, 0x520
                    c.S1 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 3, c.S1); // move $s1, $v1
                    var s1_1 = c.S1;
                    // S3 is base+0x51c, so S3+4*i addresses the entry just before slot i. Slot 0
                    // never uses it, because it takes the pool-start branch instead.
                    c.S3 = c.S1 + 1308;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 17, (short)1308, c.S3, s1_1); // addiu $s3, $s1, 0x51c
                    var s0_2 = c.S0;
                    c.V0 = c.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, s0_2); // sll $v0, $s0, 2
                    // S0 is the slot under test and V0 is 4*S0. Each pass builds the gap that ends
                    // at entry S0.
                    while (true) {
                        Interrupts.Poll(c, m);
                        // Gap between entries: it starts where entry S0-1 ends (start+size) and
                        // runs to the start of entry S0. For example, entry 3 at 10 with size 2
                        // and entry 4 at 20 give start 12 and size 8.
                        if (c.S0 != 0) {
                            var v0_3 = c.V0;
                            var s4_1 = c.S4;
                            c.A1 = v0_3 + s4_1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 20, c.A1, v0_3, s4_1); // addu $a1, $v0, $s4
                            var v0_4 = c.V0;
                            var s3_1 = c.S3;
                            c.A2 = v0_4 + s3_1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 19, c.A2, v0_4, s3_1); // addu $a2, $v0, $s3
                            c.V0 = b.ReadU16(c.A2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0); // lh $v0, 0x0($a2)
                            c.A0 = b.ReadU16(c.A2 + 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A2 + 2, c.A0); // lh $a0, 0x2($a2)
                            c.V1 = b.ReadU16(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1, c.V1); // lh $v1, 0x0($a1)
                            var v0_5 = c.V0;
                            var a0_2 = c.A0;
                            c.V0 = v0_5 + a0_2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0_5, a0_2); // addu $v0, $v0, $a0
                            var v1_3 = c.V1;
                            var v0_6 = c.V0;
                            c.V1 = v1_3 - v0_6;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1_3, v0_6); // subu $v1, $v1, $v0
                            b.WriteU32(c.SP + 16, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0); // sw $v0, 0x10($sp)
                            b.WriteU32(c.SP + 20, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20, c.V1); // sw $v1, 0x14($sp)
                        } else {
                            // First gap: from the pool start at +0x51a to the start of entry 0.
                            var v0_7 = c.V0;
                            var s4_2 = c.S4;
                            c.A1 = v0_7 + s4_2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 20, c.A1, v0_7, s4_2); // addu $a1, $v0, $s4
                            c.V1 = b.ReadU16(c.S1 + 1306);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 1306, c.V1); // lh $v1, 0x51a($s1)
                            c.V0 = b.ReadU16(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1, c.V0); // lh $v0, 0x0($a1)
                            var v0_8 = c.V0;
                            var v1_4 = c.V1;
                            c.V0 = v0_8 - v1_4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0_8, v1_4); // subu $v0, $v0, $v1
                            b.WriteU32(c.SP + 16, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1); // sw $v1, 0x10($sp)
                            b.WriteU32(c.SP + 20, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0); // sw $v0, 0x14($sp)
                        }
                        var sp_1 = c.SP;
                        // The gap is passed by address, so iSNDpsxmemconstrain may change the
                        // start and size. Both are read back from the stack afterwards, never from
                        // the registers.
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, sp_1); // addiu $a0, $sp, 0x10
                        var sp_2 = c.SP;
                        c.A1 = c.SP + 20;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)20, c.A1, sp_2); // addiu $a1, $sp, 0x14
                        // RA is set to the return point the callee expects.
                        c.RA = 2148578052;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // li $ra, 0x8010b304
                        iSNDpsxmemconstrain(c, m);
                        c.V0 = b.ReadU32(c.SP + 20);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20, c.V0); // lw $v0, 0x14($sp)
                        var v0_9 = c.V0;
                        var s2_3 = c.S2;
                        // A signed compare. A zero or negative gap size never satisfies a positive
                        // request.
                        c.V0 = (int)v0_9 < (int)s2_3 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 18, c.V0, v0_9, s2_3); // slt $v0, $v0, $s2
                        if (c.V0 == 0) {
                            c.A0 = b.ReadU16(c.S1 + 1304);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 1304, c.A0); // lh $a0, 0x518($s1)
                            var s0_3 = c.S0;
                            var a0_3 = c.A0;
                            c.V0 = (int)s0_3 < (int)a0_3 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 4, c.V0, s0_3, a0_3); // slt $v0, $s0, $a0
                            // When S0 has reached the count, nothing sits above the slot and no
                            // entries are moved.
                            if (c.V0 == 0) {
                                var s0_4 = c.S0;
                                c.V1 = c.S0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 2, c.V1, s0_4); // sll $v1, $s0, 2
                                fits = true;
                                break;
                            }
                            var s0_5 = c.S0;
                            c.V1 = c.S0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 2, c.V1, s0_5); // sll $v1, $s0, 2
                            var a0_4 = c.A0;
                            c.V1 = c.A0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, a0_4); // sll $v1, $a0, 2
                            // Moves 4-byte entries one slot higher, with A0 walking down from the
                            // count toward S0. Going from the top down keeps each copy from
                            // overwriting a word that has not been moved yet.
                            while (true) {
                                Interrupts.Poll(c, m);
                                var v1_5 = c.V1;
                                var s1_2 = c.S1;
                                c.V1 = v1_5 + s1_2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, v1_5, s1_2); // addu $v1, $v1, $s1
                                var a0_5 = c.A0;
                                c.A0 = c.A0 - 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-1, c.A0, a0_5); // addiu $a0, $a0, -1
                                var a0_6 = c.A0;
                                c.V0 = c.A0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, a0_6); // sll $v0, $a0, 2
                                var v0_10 = c.V0;
                                var s1_3 = c.S1;
                                c.V0 = v0_10 + s1_3;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, v0_10, s1_3); // addu $v0, $v0, $s1
                                // The lwl/lwr pair reads a full 4-byte entry (start and size
                                // together) whatever the address alignment. swl/swr write it the
                                // same way.
                                c.A3 = b.ReadWordLeft(c.A3, c.V0 + 1315);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7); // lwl $a3, 0x51f($v0)
                                c.A3 = b.ReadWordRight(c.A3, c.V0 + 1312);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7); // lwr $a3, 0x51c($v0)
                                b.WriteWordLeft(c.V1 + 1315, c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1315, c.A3); // swl $a3, 0x51f($v1)
                                b.WriteWordRight(c.V1 + 1312, c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1312, c.A3); // swr $a3, 0x51c($v1)
                                var s0_6 = c.S0;
                                var a0_7 = c.A0;
                                c.V0 = (int)s0_6 < (int)a0_7 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 4, c.V0, s0_6, a0_7); // slt $v0, $s0, $a0
                                if (c.V0 == 0) break;
                                var a0_8 = c.A0;
                                c.V1 = c.A0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, a0_8); // sll $v1, $a0, 2
                            }
                            var a0_9 = c.A0;
                            c.V1 = c.A0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, a0_9); // sll $v1, $a0, 2
                            var s0_7 = c.S0;
                            c.V1 = c.S0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 2, c.V1, s0_7); // sll $v1, $s0, 2
                            // S0 is the slot the new entry goes into. V1 = 4*S0 is used as its
                            // table offset below.
                            fits = true;
                            break;
                        }
                        // The count is re-read each pass. The loop ends once S0 reaches it,
                        // leaving S0 equal to the count.
                        c.V0 = b.ReadU16(c.S1 + 1304);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 1304, c.V0); // lh $v0, 0x518($s1)
                        var s0_8 = c.S0;
                        c.S0 = c.S0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, s0_8); // addiu $s0, $s0, 1
                        var s0_9 = c.S0;
                        var v0_11 = c.V0;
                        c.V0 = (int)s0_9 < (int)v0_11 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, s0_9, v0_11); // slt $v0, $s0, $v0
                        if (c.V0 == 0) break;
                        var s0_10 = c.S0;
                        c.V0 = c.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, s0_10); // sll $v0, $s0, 2
                    }
                    if (!fits) {
                        var s0_11 = c.S0;
                        c.V0 = c.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, s0_11); // sll $v0, $s0, 2
                    }
                }
                // No gap between entries fits, so this tries the space after the last entry. A2 =
                // base+0x51c+4*count is the last entry. For example, last entry 10+2 and pool end
                // 40 give start 12 and size 28.
                if (!fits) {
                    var s0_12 = c.S0;
                    c.V0 = c.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, s0_12); // sll $v0, $s0, 2
                    c.V1 = 2148859904;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // lui $v1, 0x8015
                    var v1_6 = c.V1;
                    c.V1 = c.V1 - 28304;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-28304, c.V1, v1_6); // addiu $v1, $v1, -0x6e90
                    var v0_12 = c.V0;
                    var v1_7 = c.V1;
                    c.A2 = v0_12 + v1_7;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 3, c.A2, v0_12, v1_7); // addu $a2, $v0, $v1
                    var sp_3 = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, sp_3); // addiu $a0, $sp, 0x10
                    var sp_4 = c.SP;
                    c.A1 = c.SP + 20;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)20, c.A1, sp_4); // addiu $a1, $sp, 0x14
                    c.V0 = b.ReadU16(c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0); // lh $v0, 0x0($a2)
                    c.A2 = b.ReadU16(c.A2 + 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A2 + 2, c.A2); // lh $a2, 0x2($a2)
                    c.V1 = b.ReadU16(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1, c.V1); // lh $v1, 0x0($v1)
                    var v0_13 = c.V0;
                    var a2_1 = c.A2;
                    c.V0 = v0_13 + a2_1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, v0_13, a2_1); // addu $v0, $v0, $a2
                    var v1_8 = c.V1;
                    var v0_14 = c.V0;
                    c.V1 = v1_8 - v0_14;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1_8, v0_14); // subu $v1, $v1, $v0
                    b.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0); // sw $v0, 0x10($sp)
                    b.WriteU32(c.SP + 20, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20, c.V1); // sw $v1, 0x14($sp)
                }
            } else {
                // Empty table: the whole pool from +0x51a to +0x51c is the only gap. A start of 8
                // and an end of 40 give a size of 32.
                var s2_4 = c.S2;
                c.S2 = (uint)((int)c.S2 >> 6);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 6, c.S2, s2_4); // sra $s2, $s2, 6
                var sp_5 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, sp_5); // addiu $a0, $sp, 0x10
                var sp_6 = c.SP;
                c.A1 = c.SP + 20;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)20, c.A1, sp_6); // addiu $a1, $sp, 0x14
                c.A2 = b.ReadU16(c.V1 + 1306);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V1 + 1306, c.A2); // lh $a2, 0x51a($v1)
                c.V0 = b.ReadU16(c.V1 + 1308);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 1308, c.V0); // lh $v0, 0x51c($v1)
                c.V1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1); // move $v1, $a2
                var v0_15 = c.V0;
                var v1_9 = c.V1;
                c.V0 = v0_15 - v1_9;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0_15, v1_9); // subu $v0, $v0, $v1
                b.WriteU32(c.SP + 16, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 16, c.A2); // sw $a2, 0x10($sp)
                b.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0); // sw $v0, 0x14($sp)
            }
            // The trailing (or only) gap goes through the same constrain and compare as the inner
            // gaps. On a fit, S0 equals the count, so the entry is appended and no entries are
            // moved.
            if (!fits) {
                Interrupts.Poll(c, m);
                c.RA = 2148577912;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // li $ra, 0x8010b278
                iSNDpsxmemconstrain(c, m);
                c.V0 = b.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20, c.V0); // lw $v0, 0x14($sp)
                var v0_16 = c.V0;
                var s2_5 = c.S2;
                c.V0 = (int)v0_16 < (int)s2_5 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 18, c.V0, v0_16, s2_5); // slt $v0, $v0, $s2
                if (c.V0 == 0) {
                    var s0_13 = c.S0;
                    c.V1 = c.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 2, c.V1, s0_13); // sll $v1, $s0, 2
                    fits = true;
                } else {
                    var s0_14 = c.S0;
                    c.V1 = c.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 2, c.V1, s0_14); // sll $v1, $s0, 2
                }
            }
        }
        // Writes the new entry at base+0x520+4*S0 and bumps the count. Each entry holds the gap
        // start and the requested size.
        if (fits) {
            c.A0 = 2148859904;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // lui $a0, 0x8015
            var a0_10 = c.A0;
            c.A0 = c.A0 - 28300;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-28300, c.A0, a0_10); // addiu $a0, $a0, -0x6e8c
            var v1_10 = c.V1;
            var a0_11 = c.A0;
            c.A1 = v1_10 + a0_11;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 4, c.A1, v1_10, a0_11); // addu $a1, $v1, $a0
            c.V0 = b.ReadU16(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 16, c.V0); // lh $v0, 0x10($sp)
            var a0_12 = c.A0;
            c.A0 = c.A0 - 1312;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-1312, c.A0, a0_12); // addiu $a0, $a0, -0x520
            // The stored size is the rounded request in units, not the gap size. The rest of the
            // gap stays free for later requests.
            b.WriteU16(c.A1 + 2, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.A1 + 2, c.S2); // sh $s2, 0x2($a1)
            b.WriteU16(c.A1, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1, c.V0); // sh $v0, 0x0($a1)
            c.V0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0); // lw $v0, 0x10($sp)
            c.V1 = b.ReadU16(c.A0 + 1304);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 1304, c.V1); // lh $v1, 0x518($a0)
            var v0_17 = c.V0;
            // The return value is the gap start times 64. A start of 12 units returns 768.
            c.V0 = c.V0 << 6;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, v0_17); // sll $v0, $v0, 6
            var v1_11 = c.V1;
            // The count was checked to be below 128 at entry, so after this increment it never
            // exceeds 128.
            c.V1 = c.V1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, v1_11); // addiu $v1, $v1, 1
            b.WriteU16(c.A0 + 1304, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 1304, c.V1); // sh $v1, 0x518($a0)
        } else {
            // Failure returns zero, and the table and count are left unchanged.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // move $v0, $zero
        }
        // Restores the callee-saved registers and RA from the frame. V0 is kept as the result.
        c.RA = b.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA); // lw $ra, 0x2c($sp)
        c.S4 = b.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4); // lw $s4, 0x28($sp)
        c.S3 = b.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3); // lw $s3, 0x24($sp)
        c.S2 = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2); // lw $s2, 0x20($sp)
        c.S1 = b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1); // lw $s1, 0x1c($sp)
        c.S0 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0); // lw $s0, 0x18($sp)
        var sp_7 = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, sp_7); // addiu $sp, $sp, 0x30
    }
}
