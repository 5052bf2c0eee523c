/*
 * Runs the audio update for one car slot, chosen by the index in A0, as MIPS-style steps on the
 * CpuContext registers and PSMemory. When CpuTracking is on, each step is also reported to
 * PgxpCpu. It loads the car pointer from an 80-byte slot, forms a signed sum that drives a
 * wrong-way counter and its sound, then gathers the AudioClc Doppler, distance and direction
 * results, a squared coarse distance and a scaled quotient, and passes them with
 * AudioTrk_SoundTrack's result to func_800792E4. When the word at 0x80140000 - 9912 is nonzero, it
 * also walks the car's 24-byte voice entries and updates horn and siren state. Values needed
 * across calls live in S0–S7 and FP, which the 80-byte frame saves and restores.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Bios;
using static RecompOne.Runtime.Bios.Bios;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {

        /// <summary>
        /// Input is the car slot index in A0; effects go to memory and to the called audio
        /// routines. The index is saved at SP+80, in the caller's area, and reread there whenever
        /// it is needed after calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80075F28_Orig(CpuContext c, IMemory m) {
            // Direct reads and writes go through PSMemory, and the cast throws
            // InvalidCastException for any other IMemory. Called routines still receive m.
            PSMemory b = (PSMemory)m;
            // _t1 and _t2 keep each step's operand values from before the step, so PgxpCpu gets
            // both the inputs and the result even when the destination register is also a source.
            uint _t2;
    // 0x80075F28: addiu $sp, $sp, -0x50
    uint _t1 = c.SP; c.SP = c.SP - 80; if (Pgxp.CpuTracking){ PgxpCpu.Addi(29,29,-80,c.SP,_t1);}
    // 0x80075F2C: sw $a0, 0x50($sp)
    b.WriteU32(c.SP + 80, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP+80, c.A0);
    // 0x80075F30: lui $a0, 0x8011
    c.A0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4,c.A0);
    // 0x80075F34: lui $v0, 0x8011
    c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
    // 0x80075F38: lw $t0, 0x50($sp)
    c.T0 = b.ReadU32(c.SP + 80); if (Pgxp.CpuTracking) PgxpCpu.Lw(8,c.SP+80,c.T0);
    // 0x80075F3C: addiu $v0, $v0, -0xa7c
    _t1 = c.V0; c.V0 = c.V0-2684; if (Pgxp.CpuTracking){ PgxpCpu.Addi(2,2,-2684,c.V0,_t1);}
    // 0x80075F40: sw $ra, 0x4c($sp)
    b.WriteU32(c.SP + 76, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+76, c.RA);
    // 0x80075F44: sw $fp, 0x48($sp)
    b.WriteU32(c.SP + 72, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP+72, c.FP);
    // 0x80075F48: sw $s7, 0x44($sp)
    b.WriteU32(c.SP + 68, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP+68, c.S7);
    // 0x80075F4C: sw $s6, 0x40($sp)
    b.WriteU32(c.SP + 64, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP+64, c.S6);
    // 0x80075F50: sw $s5, 0x3c($sp)
    b.WriteU32(c.SP + 60, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP+60, c.S5);
    // 0x80075F54: sw $s4, 0x38($sp)
    b.WriteU32(c.SP + 56, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP+56, c.S4);
    // 0x80075F58: sw $s3, 0x34($sp)
    b.WriteU32(c.SP + 52, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP+52, c.S3);
    // 0x80075F5C: sw $s2, 0x30($sp)
    b.WriteU32(c.SP + 48, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP+48, c.S2);
    // 0x80075F60: sw $s1, 0x2c($sp)
    b.WriteU32(c.SP + 44, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP+44, c.S1);
    // 0x80075F64: sw $s0, 0x28($sp)
    b.WriteU32(c.SP + 40, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+40, c.S0);
    // 0x80075F68: sll $v1, $t0, 2
    _t1 = c.T0; c.V1 = c.T0 << 2;if (Pgxp.CpuTracking){ PgxpCpu.Sll(3,8,2,c.V1,_t1);}
    // 0x80075F6C: addu $v1, $v1, $t0
    _t1 = c.V1; _t2 = c.T0; c.V1 = _t1 + _t2;if (Pgxp.CpuTracking){ PgxpCpu.Add(3,3,8,c.V1,_t1,_t2);}
    // 0x80075F70: sll $v1, $v1, 4
    _t1 = c.V1; c.V1 = c.V1 << 4;if (Pgxp.CpuTracking){ PgxpCpu.Sll(3,3,4,c.V1,_t1);}
    // 0x80075F74: addu $s7, $v1, $v0
    _t1 = c.V1; _t2 = c.V0; c.S7 = _t1 + _t2;if (Pgxp.CpuTracking){ PgxpCpu.Add(23,3,2,c.S7,_t1,_t2);}
    // 0x80075F78: lw $s2, 0x0($s7)
    c.S2 = b.ReadU32(c.S7 + 0); if (Pgxp.CpuTracking) PgxpCpu.Lw(18,c.S7+0,c.S2);
    // S7 is 0x80110000 - 2684 plus index*80 (index*4+index, then *16; index 3 gives 240 bytes),
    // and S2 is the car pointer read from the slot's first word. A zero pointer skips all the
    // work: only FP is set, and then the epilogue restores the saved registers.
    if (c.S2 == 0) {
        // FP is the same value on both paths. It is the first argument to the distance, direction
        // and channel helpers below.
        _t1 = c.A0; c.FP = c.A0 - 2324; if (Pgxp.CpuTracking){ PgxpCpu.Addi(30,4,-2324,c.FP,_t1);}
    } else {
        _t1 = c.A0; c.FP = c.A0 - 2324; if (Pgxp.CpuTracking){ PgxpCpu.Addi(30,4,-2324,c.FP,_t1);}
        // Bit 0x200 of the flag word at S2+608 picks how the signed sum in S1 is formed. Only the
        // sign of S1 is tested later, in the wrong-way check.
        c.V0 = b.ReadU32(c.S2 + 608); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+608,c.V0);
        _t1 = c.V0; c.V0 = c.V0 & 0x200; if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,512,c.V0,_t1);
        if (c.V0 == 0) {
            c.S1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(17,0,c.S1);
        } else {
            // With the bit set, S1 is 0 when the words at S2+1360 and S2+1364 match, and -1 when
            // they differ. The fixedmult sum is then skipped.
            c.S1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(17,0,c.S1);
            c.V1 = b.ReadU32(c.S2 + 1360); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S2+1360,c.V1);
            c.V0 = b.ReadU32(c.S2 + 1364); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+1364,c.V0);
            if (c.V1 != c.V0) {
                c.S1 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(17,c.S1);
            }
            goto state_check;
        }
        // With the bit clear, S1 is the sum of three fixedmult results. The words at S2+264, +268
        // and +272 are each paired with the signed byte at offset 15, 16 or 17 of a 32-byte
        // record. The signed halfword at S2+8 chooses the record, in the table whose pointer is at
        // 0x80140000 - 9548; a halfword of 2 gives the record 64 bytes in.
        c.A0 = b.ReadU32(c.S2 + 264); if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.S2+264,c.A0);
        c.V0 = (uint)(int)((short)b.ReadU16(c.S2 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2,c.S2+8,c.V0);
        c.V1 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
        // A0–A3 and V0–V1 are not preserved across calls, so the table pointer and the record
        // address are rebuilt before each product.
        c.V1 = b.ReadU32(c.V1 - 9548); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.V1-9548,c.V1);
        _t1 = c.V0; c.V0 = c.V0 << 5;if (Pgxp.CpuTracking){ PgxpCpu.Sll(2,2,5,c.V0,_t1);}
        _t1 = c.V0; _t2 = c.V1; c.V0 = _t1 + _t2;if (Pgxp.CpuTracking){ PgxpCpu.Add(2,2,3,c.V0,_t1,_t2);}
        c.A1 = (uint)(int)((sbyte)b.ReadU8(c.V0 + 15)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.RA = 0x80075FDC; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        fixedmult(c, m);
        c.A0 = b.ReadU32(c.S2 + 268); if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.S2+268,c.A0);
        c.V1 = (uint)(int)((short)b.ReadU16(c.S2 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Lh(3,c.S2+8,c.V1);
        c.A1 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5,c.A1);
        c.A1 = b.ReadU32(c.A1 - 9548); if (Pgxp.CpuTracking) PgxpCpu.Lw(5,c.A1-9548,c.A1);
        _t1 = c.V1; c.V1 = c.V1 << 5;if (Pgxp.CpuTracking){ PgxpCpu.Sll(3,3,5,c.V1,_t1);}
        _t1 = c.V1; _t2 = c.A1; c.V1 = _t1 + _t2;if (Pgxp.CpuTracking){ PgxpCpu.Add(3,3,5,c.V1,_t1,_t2);}
        c.A1 = (uint)(int)((sbyte)b.ReadU8(c.V1 + 16)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        // The first product moves into S1 and the second into S0. These are callee-saved, so they
        // survive the following fixedmult call.
        c.S1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(17,2,c.S1);
        c.RA = 0x80076000; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        fixedmult(c, m);
        c.A0 = b.ReadU32(c.S2 + 272); if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.S2+272,c.A0);
        c.V1 = (uint)(int)((short)b.ReadU16(c.S2 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Lh(3,c.S2+8,c.V1);
        c.A1 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5,c.A1);
        c.A1 = b.ReadU32(c.A1 - 9548); if (Pgxp.CpuTracking) PgxpCpu.Lw(5,c.A1-9548,c.A1);
        _t1 = c.V1; c.V1 = c.V1 << 5;if (Pgxp.CpuTracking){ PgxpCpu.Sll(3,3,5,c.V1,_t1);}
        _t1 = c.V1; _t2 = c.A1; c.V1 = _t1 + _t2;if (Pgxp.CpuTracking){ PgxpCpu.Add(3,3,5,c.V1,_t1,_t2);}
        c.A1 = (uint)(int)((sbyte)b.ReadU8(c.V1 + 17)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16,2,c.S0);
        c.RA = 0x80076024; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        fixedmult(c, m);
        // S1 becomes first + second + third, with V0 holding the third product.
        _t1 = c.S1; _t2 = c.S0; c.S1 = _t1 + _t2;if (Pgxp.CpuTracking){ PgxpCpu.Add(17,17,16,c.S1,_t1,_t2);}
        c.V1 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
        c.V1 = b.ReadU32(c.V1 + 17620); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.V1+17620,c.V1);
        _t1 = c.S1; _t2 = c.V0; c.S1 = _t1 + _t2;if (Pgxp.CpuTracking){ PgxpCpu.Add(17,17,2,c.S1,_t1,_t2);}
        // A nonzero word at 0x80110000 + 17620 negates the sum, so the wrong-way test reacts to
        // the opposite sign.
        if (c.V1 != 0) {
            _t1 = c.S1; c.S1 = 0u - c.S1; if (Pgxp.CpuTracking){ PgxpCpu.Sub(17,0,17,c.S1,0,_t1);}
        }
    // Both ways of forming S1 meet here. A state word of 2 at S2+912 goes straight to the counter
    // reset.
    state_check:
        c.V0 = b.ReadU32(c.S2 + 912); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+912,c.V0);
        c.A0 = 0x00000002; if (Pgxp.CpuTracking) PgxpCpu.Const(4,c.A0);
        if (c.V0 == c.A0) {
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
        } else {
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
            // Otherwise the word at 0x80110000 + 17572 must be 1 or 5 to run the extra checks. Any
            // other value goes straight to the wrong-way check.
            c.V1 = b.ReadU32(c.V0 + 17572); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.V0+17572,c.V1);
            c.V0 = 0x00000001; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
            if (c.V1 == c.V0) {
                c.V0 = 0x00000005; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
            } else {
                c.V0 = 0x00000005; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                if (c.V1 != c.V0) goto wrong_way_check;
            }
            c.V1 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
            // If the car pointed to from 0x80110000 + 3340 has bit 0x200 set, the car's own flags
            // are tested next. If not, the word at 0x80140000 - 9484 must equal 2 (A0 still holds
            // 2), and the car pointed to from 0x80110000 + 3344 must have bit 0x200 set. If either
            // fails, control goes to the wrong-way check.
            c.V0 = b.ReadU32(c.V1 + 3340); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V1+3340,c.V0);
            c.V0 = b.ReadU32(c.V0 + 608); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0+608,c.V0);
            _t1 = c.V0; c.V0 = c.V0 & 0x200; if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,512,c.V0,_t1);
            if (c.V0 != 0) {
                _t1 = c.V1; c.V1 = c.V1 + 3340; if (Pgxp.CpuTracking){ PgxpCpu.Addi(3,3,3340,c.V1,_t1);}
            } else {
                _t1 = c.V1; c.V1 = c.V1 + 3340; if (Pgxp.CpuTracking){ PgxpCpu.Addi(3,3,3340,c.V1,_t1);}
                c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
                c.V0 = b.ReadU32(c.V0 - 9484); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0-9484,c.V0);
                if (c.V0 != c.A0) goto wrong_way_check;
                c.V0 = b.ReadU32(c.V1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V1+4,c.V0);
                c.V0 = b.ReadU32(c.V0 + 608); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0+608,c.V0);
                _t1 = c.V0; c.V0 = c.V0 & 0x200; if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,512,c.V0,_t1);
                if (c.V0 == 0) goto wrong_way_check;
            }
            // Masking with 516 (0x204) and comparing with 4 means bit 4 is set and bit 0x200 is
            // clear. That case resets the counter instead of testing wrong-way.
            c.V0 = b.ReadU32(c.S2 + 608); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+608,c.V0);
            c.V1 = 0x00000004; if (Pgxp.CpuTracking) PgxpCpu.Const(3,c.V1);
            _t1 = c.V0; c.V0 = c.V0 & 516; if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,516,c.V0,_t1);
            if (c.V0 == c.V1) goto reset_wrong_way;
        // The counter at S2+1008 is reset whenever this block is left without a jump. That happens
        // when the word at S2+1120 is nonzero, when the word at S2+632 is nonzero, or when S1 is
        // not negative as a signed value.
        wrong_way_check:
            c.V0 = b.ReadU32(c.S2 + 1120); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+1120,c.V0);
            if (c.V0 == 0) {
                c.V0 = b.ReadU32(c.S2 + 632); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+632,c.V0);
                if (c.V0 == 0 && (int)c.S1 < 0) {
                    // The halfword at S2+380 is read unsigned. If it is nonzero, the counter keeps
                    // its value and control goes on toward the Doppler call.
                    c.V0 = b.ReadU16(c.S2 + 380); if (Pgxp.CpuTracking) PgxpCpu.Lh(2,c.S2+380,c.V0);
                    if (c.V0 != 0) {
                        _t1 = c.S2; c.S0 = c.S2 + 160; if (Pgxp.CpuTracking){ PgxpCpu.Addi(16,18,160,c.S0,_t1);}
                        goto set_a0_from_s0;
                    }
                    _t1 = c.S2; c.S0 = c.S2 + 160; if (Pgxp.CpuTracking){ PgxpCpu.Addi(16,18,160,c.S0,_t1);}
                    // A nonzero word at S2+1932 also leaves the counter untouched.
                    c.V0 = b.ReadU32(c.S2 + 1932); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+1932,c.V0);
                    if (c.V0 != 0) {
                        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
                        goto calc_doppler;
                    }
                    c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
                    // The counter is incremented and stored back on every path from here. While
                    // the new value is below 64, nothing plays.
                    c.V0 = b.ReadU32(c.S2 + 1008); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+1008,c.V0);
                    _t1 = c.V0; c.V1 = c.V0 + 1u; if (Pgxp.CpuTracking){ PgxpCpu.Addi(3,2,1,c.V1,_t1);}
                    _t1 = c.V1; c.V0 = (uint)((int)c.V1 < 64 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2,3,64,c.V0,_t1);
                    if (c.V0 != 0) {
                        b.WriteU32(c.S2 + 1008, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3,c.S2+1008,c.V1);
                        goto calc_doppler;
                    }
                    b.WriteU32(c.S2 + 1008, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3,c.S2+1008,c.V1);
                    // From 64 on, the sound plays only when the new count is a multiple of 32.
                    // Counts 64, 96 and 128 always play. Counts of 148 and above, such as 160 and
                    // 192, play only when the word at 0x80140000 - 9092 is nonzero. A count of 65
                    // skips.
                    _t1 = c.V1; c.V0 = c.V1 & 31; if (Pgxp.CpuTracking) PgxpCpu.Andi(2,3,31,c.V0,_t1);
                    if (c.V0 != 0) {
                        _t1 = c.V1; c.V0 = (uint)((int)c.V1 < 148 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2,3,148,c.V0,_t1);
                        goto calc_doppler;
                    }
                    _t1 = c.V1; c.V0 = (uint)((int)c.V1 < 148 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2,3,148,c.V0,_t1);
                    if (c.V0 == 0) {
                        c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
                        c.V0 = b.ReadU32(c.V0 - 9092); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0-9092,c.V0);
                        if (c.V0 == 0) goto calc_doppler;
                    }
                    // S0 is set before the call because it is callee-saved. A0 is refilled from it
                    // afterwards because the call may change A0.
                    _t1 = c.S2; c.S0 = c.S2 + 160; if (Pgxp.CpuTracking){ PgxpCpu.Addi(16,18,160,c.S0,_t1);}
                    c.RA = 0x8007615C; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                    AudioCmn_PlayWrongWaySFX__Fv(c, m);
                    c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
                    goto calc_doppler;
                }
            }
        }
    // The counter is zeroed, so a later wrong-way run starts again from 1.
    reset_wrong_way:
        b.WriteU32(c.S2 + 1008, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2+1008, 0u);
        _t1 = c.S2; c.S0 = c.S2 + 160; if (Pgxp.CpuTracking){ PgxpCpu.Addi(16,18,160,c.S0,_t1);}
    // On every path that reaches here, S0 is S2+160. It also becomes A1 for func_800754C8 below.
    set_a0_from_s0:
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
    // AudioClc_CalcDopplerShiftRatio gets S2+160 and S2+172. Its V0 result is kept at SP+32
    // because it is used after several calls: as A3 to func_800792E4, as the horn's stack argument
    // and as A2 to UpdateSiren.
    calc_doppler:
        _t1 = c.S2; c.A1 = c.S2 + 172; if (Pgxp.CpuTracking){ PgxpCpu.Addi(5,18,172,c.A1,_t1);}
        c.RA = 0x80076178; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        AudioClc_CalcDopplerShiftRatio__FP8coorddefT0(c, m);
        // S5 is 0 when the word at 0x80140000 - 9880 is zero.
        c.V1 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
        c.V1 = b.ReadU32(c.V1 - 9880); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.V1-9880,c.V1);
        b.WriteU32(c.SP + 32, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP+32, c.V0);
        if (c.V1 != 0) {
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
            c.V1 = b.ReadU32(c.V0 + 17584); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.V0+17584,c.V1);
            c.V0 = 0x00000001; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
            // If the word at 0x80110000 + 17584 is 1, S5 is 0xC000 for index 0 and 0x3FFF for any
            // other index.
            if (c.V1 == c.V0) {
                c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
                c.T0 = b.ReadU32(c.SP + 80); if (Pgxp.CpuTracking) PgxpCpu.Lw(8,c.SP+80,c.T0);
                c.S5 = 0 | 0xC000; if (Pgxp.CpuTracking) PgxpCpu.Ori(21,0,49152,c.S5,0);
                if (c.T0 != 0) {
                    c.S5 = 0x00003FFF; if (Pgxp.CpuTracking) PgxpCpu.Const(21,c.S5);
                }
                goto calc_distance;
            }
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
            // Otherwise, the signed halfword 112 bytes into the 272-byte record for this index at
            // 0x80110000 + 1392 decides S5. The record offset is index*272 (index 1 gives 1776
            // past 0x80110000). Zero gives S5 = 0; nonzero gives S5 = func_800754C8(FP, S2+160).
            c.T0 = b.ReadU32(c.SP + 80); if (Pgxp.CpuTracking) PgxpCpu.Lw(8,c.SP+80,c.T0);
            _t1 = c.V0; c.V0 = c.V0 + 1392u; if (Pgxp.CpuTracking){ PgxpCpu.Addi(2,2,1392,c.V0,_t1);}
            // (index*16 + index)*16 is index*272.
            _t1 = c.T0; c.V1 = c.T0 << 4;if (Pgxp.CpuTracking){ PgxpCpu.Sll(3,8,4,c.V1,_t1);}
            _t1 = c.V1; _t2 = c.T0; c.V1 = _t1 + _t2;if (Pgxp.CpuTracking){ PgxpCpu.Add(3,3,8,c.V1,_t1,_t2);}
            _t1 = c.V1; c.V1 = c.V1 << 4;if (Pgxp.CpuTracking){ PgxpCpu.Sll(3,3,4,c.V1,_t1);}
            _t1 = c.V1; _t2 = c.V0; c.V1 = _t1 + _t2;if (Pgxp.CpuTracking){ PgxpCpu.Add(3,3,2,c.V1,_t1,_t2);}
            c.V0 = (uint)(int)((short)b.ReadU16(c.V1 + 112)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2,c.V1+112,c.V0);
            c.A0 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(4,30,c.A0);
            if (c.V0 != 0) goto pick_channel;
        }
        c.S5 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(21,0,c.S5);
        goto calc_distance;
    pick_channel:
        c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5,16,c.A1);
        c.RA = 0x800761F0; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        func_800754C8(c, m);
        c.S5 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(21,2,c.S5);
    // S1 takes the distance from AudioClc_CalcDistance(FP, S2+160). It serves as rdiv's divisor,
    // as the source of S4, and as A1 to func_800792E4.
    calc_distance:
        c.A0 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(4,30,c.A0);
        _t1 = c.S2; c.A1 = c.S2 + 160; if (Pgxp.CpuTracking){ PgxpCpu.Addi(5,18,160,c.A1,_t1);}
        c.RA = 0x80076200; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        AudioClc_CalcDistance__FP17DRender_tCalcViewP8coorddef(c, m);
        c.A0 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(4,30,c.A0);
        c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5,18,c.A1);
        c.S1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(17,2,c.S1);
        c.RA = 0x80076210; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        // rdiv divides the direction result by the distance. S3 receives that quotient clamped to
        // the range -0x10000 to 0x10000. Each comparison calls the direction helper and rdiv again
        // rather than keeping the quotient in a register.
        AudioClc_CalcCarDirection__FP17DRender_tCalcViewP8Car_tObj(c, m);
        c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4,2,c.A0);
        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5,17,c.A1);
        c.RA = 0x8007621C; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        rdiv(c, m);
        c.S0 = 0x00010000; if (Pgxp.CpuTracking) PgxpCpu.Lui(16,c.S0);
        // A quotient above 0x10000 skips the lower test. The upper test then runs, and S3 ends up
        // as 0x10000.
        _t1 = c.S0; _t2 = c.V0; c.V0 = (uint)((int)_t1 < (int)_t2 ? 1 : 0); if (Pgxp.CpuTracking){ PgxpCpu.Slt(2,16,2,c.V0,_t1,_t2);}
        c.A0 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(4,30,c.A0);
        if (c.V0 == 0) {
            c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5,18,c.A1);
            c.RA = 0x80076234; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
            AudioClc_CalcCarDirection__FP17DRender_tCalcViewP8Car_tObj(c, m);
            c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4,2,c.A0);
            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5,17,c.A1);
            c.RA = 0x80076240; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
            rdiv(c, m);
            c.V1 = 0xffff0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
            // A quotient below -0x10000 (0xFFFF0000 as signed) leaves S3 at -0x10000 and skips the
            // upper test.
            _t1 = c.V0; _t2 = c.V1; c.V0 = (uint)((int)_t1 < (int)_t2 ? 1 : 0); if (Pgxp.CpuTracking){ PgxpCpu.Slt(2,2,3,c.V0,_t1,_t2);}
            c.S3 = 0xffff0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(19,c.S3);
            if (c.V0 != 0) goto clamp_done;
            c.A0 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(4,30,c.A0);
        }
        c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5,18,c.A1);
        c.RA = 0x8007625C; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        AudioClc_CalcCarDirection__FP17DRender_tCalcViewP8Car_tObj(c, m);
        c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4,2,c.A0);
        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5,17,c.A1);
        c.RA = 0x80076268; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        rdiv(c, m);
        // Above 0x10000, S3 keeps 0x10000. Otherwise it takes the quotient itself, so 0x8000 gives
        // S3 = 0x8000.
        _t1 = c.S0; _t2 = c.V0; c.V0 = (uint)((int)_t1 < (int)_t2 ? 1 : 0); if (Pgxp.CpuTracking){ PgxpCpu.Slt(2,16,2,c.V0,_t1,_t2);}
        c.S3 = 0x00010000; if (Pgxp.CpuTracking) PgxpCpu.Lui(19,c.S3);
        if (c.V0 == 0) {
            c.A0 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(4,30,c.A0);
            c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5,18,c.A1);
            c.RA = 0x80076280; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
            AudioClc_CalcCarDirection__FP17DRender_tCalcViewP8Car_tObj(c, m);
            c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4,2,c.A0);
            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5,17,c.A1);
            c.RA = 0x8007628C; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
            rdiv(c, m);
            c.S3 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(19,2,c.S3);
        }
    clamp_done:
        c.V0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(2,17,c.V0);
        // Adding 0xFFFF to a negative distance makes the arithmetic shift round toward zero. For
        // example, -0x18000 becomes -0x8001 and shifts to -1, whereas shifting -0x18000 directly
        // gives -2.
        if ((int)c.S1 < 0) {
            c.V0 = 0 | 0xffff; if (Pgxp.CpuTracking) PgxpCpu.Ori(2,0,65535,c.V0,0);
            _t1 = c.S1; _t2 = c.V0; c.V0 = _t1 + _t2;if (Pgxp.CpuTracking){ PgxpCpu.Add(2,17,2,c.V0,_t1,_t2);}
        }
        // S4 is (distance >> 16) squared, kept as the low 32 bits of the signed product; 0x30000
        // gives 3 and then 9. S4 feeds the SFX calls and the horn, and it is compared with 4900
        // for the siren.
        _t1 = c.V0; c.S4 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(20,2,16,c.S4,_t1);
        _t1 = c.S4; _t2 = c.S4;
        { long _prod = (long)(int)_t1 * (long)(int)_t2;
          c.LO = (uint)_prod; c.HI = (uint)(_prod>>32); } if (Pgxp.CpuTracking) PgxpCpu.Mult(20,20,c.HI,c.LO,_t1,_t2,true);
        // The divisor A2 is the word at offset 240 of the structure pointed to from S2+1124. It
        // gets +1000 when the word at offset 8 of the structure at S2+648 is 1, and +2000
        // otherwise.
        c.V0 = b.ReadU32(c.S2 + 648); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+648,c.V0);
        c.V1 = b.ReadU32(c.V0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.V0+8,c.V1);
        c.V0 = 0x00000001; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        c.S4 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(20,c.S4,c.LO);
        if (c.V1 == c.V0) {
            c.V0 = b.ReadU32(c.S2 + 1124); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+1124,c.V0);
            c.V0 = b.ReadU32(c.V0 + 240); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0+240,c.V0);
            _t1 = c.V0; c.A2 = c.V0 + 1000; if (Pgxp.CpuTracking){ PgxpCpu.Addi(6,2,1000,c.A2,_t1);}
        } else {
            c.V0 = b.ReadU32(c.S2 + 1124); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+1124,c.V0);
            c.V0 = b.ReadU32(c.V0 + 240); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0+240,c.V0);
            _t1 = c.V0; c.A2 = c.V0 + 2000; if (Pgxp.CpuTracking){ PgxpCpu.Addi(6,2,2000,c.A2,_t1);}
        }
        // The halfword at S2+380 is compared unsigned. At 6 or more, the divisor loses 500.
        c.V0 = b.ReadU16(c.S2 + 380); if (Pgxp.CpuTracking) PgxpCpu.Lh(2,c.S2+380,c.V0);
        _t1 = c.V0; c.V0 = (uint)(_t1 < 6 ? 1 : 0); if (Pgxp.CpuTracking){ PgxpCpu.Sltiu(2,2,6,c.V0,_t1);}
        if (c.V0 == 0) {
            _t1 = c.A2; c.A2 = c.A2 - 500; if (Pgxp.CpuTracking){ PgxpCpu.Addi(6,6,-500,c.A2,_t1);}
        }
        // The dividend is the word at S2+1128 times 127, computed as x<<7 minus x. For example,
        // 100 gives 12700; divided by 4000, that gives S6 = 3 with signed truncation.
        c.V1 = b.ReadU32(c.S2 + 1128); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S2+1128,c.V1);
        _t1 = c.V1; c.V0 = c.V1 << 7;if (Pgxp.CpuTracking){ PgxpCpu.Sll(2,3,7,c.V0,_t1);}
        _t1 = c.V0; _t2 = c.V1; c.V0 = _t1 - _t2;if (Pgxp.CpuTracking){ PgxpCpu.Sub(2,2,3,c.V0,_t1,_t2);}
        // The word at GP+192 is loaded here and tested only after the division.
        c.V1 = b.ReadU32(c.GP + 192); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.GP+192,c.V1);
        _t1 = c.V0; _t2 = c.A2;
        // A zero divisor leaves LO and HI unchanged and then calls Bios.Break. A divisor of -1
        // with 0x80000000 sets LO to 0x80000000 without a .NET overflow, then also calls
        // Bios.Break.
        if (_t2 != 0) {
            if (_t1 == 0x80000000 && _t2 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0u; }
            else { c.LO = (uint)((int)_t1 / (int)_t2); c.HI = (uint)((int)_t1 % (int)_t2); }
        }
        if (Pgxp.CpuTracking) PgxpCpu.Div(2,6,c.HI,c.LO,_t1,_t2,true);
        if (c.A2 == 0) {
            Bios.Break(c, m);
        }
        c.At = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(1,c.At);
        if (c.A2 != c.At) {
            c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1,c.At);
        } else {
            c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1,c.At);
            if (c.V0 == c.At) {
                Bios.Break(c, m);
            }
        }
        c.S6 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(22,c.S6,c.LO);
        // The slot word at S7+12 becomes 0 when the GP+192 word is nonzero. Otherwise it becomes
        // the absolute value of the word at S2+1380, and it is read back as a stack argument.
        if (c.V1 != 0) {
            b.WriteU32(c.S7 + 12, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S7+12, 0u);
        } else {
            c.V0 = b.ReadU32(c.S2 + 1380); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+1380,c.V0);
            if ((int)c.V0 < 0) {
                _t1 = c.V0; c.V0 = 0u - c.V0; if (Pgxp.CpuTracking){ PgxpCpu.Sub(2,0,2,c.V0,0,_t1);}
            }
            b.WriteU32(c.S7 + 12, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S7+12, c.V0);
        }
        // func_8007571C(FP, S2) gives S0. S0 is passed to AudioTrk_SoundTrack together with S2,
        // and later as a stack argument.
        c.A0 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(4,30,c.A0);
        c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5,18,c.A1);
        c.RA = 0x80076378; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        func_8007571C(c, m);
        c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4,18,c.A0);
        c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16,2,c.S0);
        c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5,16,c.A1);
        c.RA = 0x80076388; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        AudioTrk_SoundTrack__FP8Car_tObji(c, m);
        c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4,18,c.A0);
        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5,17,c.A1);
        // func_800792E4 gets S2, the distance, the quotient S6 and the Doppler value in A0–A3. The
        // values at SP+16, +20, +24 and +28 are S5, S0, the slot word at S7+12 and the clamped S3.
        b.WriteU32(c.SP + 16, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP+16, c.S5);
        b.WriteU32(c.SP + 20, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+20, c.S0);
        c.V0 = b.ReadU32(c.S7 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S7+12,c.V0);
        c.A3 = b.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(7,c.SP+32,c.A3);
        c.A2 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(6,22,c.A2);
        b.WriteU32(c.SP + 28, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP+28, c.S3);
        b.WriteU32(c.SP + 24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP+24, c.V0);
        c.RA = 0x800763B0; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        func_800792E4(c, m);
        // All of the voice, horn and siren work depends on a nonzero word at 0x80140000 - 9912.
        c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
        c.V0 = b.ReadU32(c.V0 - 9912); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0-9912,c.V0);
        if (c.V0 != 0) {
            c.V0 = b.ReadU32(c.S2 + 1940); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+1940,c.V0);
            // The entry count is the word at S2+1940. Entries are 24 bytes each, starting at
            // S2+1944, and are walked from last to first. A count of 3 starts S1 at S2+48; a count
            // of 0 or less skips the loop.
            _t1 = c.V0; c.S3 = c.V0 - 1u; if (Pgxp.CpuTracking){ PgxpCpu.Addi(19,2,-1,c.S3,_t1);}
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
            if ((int)c.S3 >= 0) {
                // S6 is reused here. S6+12 reads the same word at 0x80110000 + 17584 that chose S5
                // earlier.
                _t1 = c.V0; c.S6 = c.V0 + 17572u; if (Pgxp.CpuTracking){ PgxpCpu.Addi(22,2,17572,c.S6,_t1);}
                _t1 = c.S3; c.V0 = c.S3 << 1;if (Pgxp.CpuTracking){ PgxpCpu.Sll(2,19,1,c.V0,_t1);}
                _t1 = c.V0; _t2 = c.S3; c.V0 = _t1 + _t2;if (Pgxp.CpuTracking){ PgxpCpu.Add(2,2,19,c.V0,_t1,_t2);}
                _t1 = c.V0; c.V0 = c.V0 << 3;if (Pgxp.CpuTracking){ PgxpCpu.Sll(2,2,3,c.V0,_t1);}
                _t1 = c.V0; _t2 = c.S2; c.S1 = _t1 + _t2;if (Pgxp.CpuTracking){ PgxpCpu.Add(17,2,18,c.S1,_t1,_t2);}
                do {
                    // Interrupts are polled once per entry.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // Channel 18 becomes 19, and channel 20 becomes 21, when the index at SP+80 is
                    // nonzero. Other channels are used as stored.
                    c.A0 = b.ReadU32(c.S1 + 1948); if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.S1+1948,c.A0);
                    c.V0 = 0x00000012; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                    if (c.A0 == c.V0) {
                        c.T0 = b.ReadU32(c.SP + 80); if (Pgxp.CpuTracking) PgxpCpu.Lw(8,c.SP+80,c.T0);
                        c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16,2,c.S0);
                        if (c.T0 != 0) {
                            c.S0 = 0x00000013; if (Pgxp.CpuTracking) PgxpCpu.Const(16,c.S0);
                        }
                    } else {
                        c.V0 = 0x00000014; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                        c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16,4,c.S0);
                        if (c.A0 == c.V0) {
                            c.T0 = b.ReadU32(c.SP + 80); if (Pgxp.CpuTracking) PgxpCpu.Lw(8,c.SP+80,c.T0);
                            c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16,2,c.S0);
                            if (c.T0 != 0) {
                                c.S0 = 0x00000015; if (Pgxp.CpuTracking) PgxpCpu.Const(16,c.S0);
                            }
                        }
                    }
                    // Entries of type 3 or 5 with a non-negative channel free that channel and
                    // play nothing. With a negative channel, they fall through to the sound path.
                    c.V1 = b.ReadU32(c.S1 + 1944); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S1+1944,c.V1);
                    c.V0 = 0x00000005; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                    if (c.V1 == c.V0) {
                        c.V0 = 0x00000003; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                    } else {
                        c.V0 = 0x00000003; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                        if (c.V1 != c.V0) goto voice_sfx;
                    }
                    if ((int)c.S0 >= 0) {
                        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
                        c.RA = 0x8007645C; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                        freeVoiceChannel__Fi(c, m);
                        // The unsigned test S0-18 < 2 is true only for channels 18 and 19. Those
                        // also free 22 or 23; channels 20 and 21 free just one channel.
                        _t1 = c.S0; c.V0 = c.S0 - 18u; if (Pgxp.CpuTracking){ PgxpCpu.Addi(2,16,-18,c.V0,_t1);}
                        _t1 = c.V0; c.V0 = (uint)(_t1 < 2 ? 1 : 0); if (Pgxp.CpuTracking){ PgxpCpu.Sltiu(2,2,2,c.V0,_t1);}
                        if (c.V0 == 0) goto next_voice;
                        _t1 = c.S0; c.A0 = c.S0 + 4u; if (Pgxp.CpuTracking){ PgxpCpu.Addi(4,16,4,c.A0,_t1);}
                        c.RA = 0x80076474; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                        freeVoiceChannel__Fi(c, m);
                        // S1 steps back here because this path skips the step at next_voice.
                        _t1 = c.S1; c.S1 = c.S1 - 24u; if (Pgxp.CpuTracking){ PgxpCpu.Addi(17,17,-24,c.S1,_t1);}
                        goto next_index;
                    }
                // Stack arguments default to S4 and S5. A negative channel with the 17584 word not
                // equal to 1, and a parameter at +1952 that is neither 10 nor 8, uses
                // func_800754C8(FP, S2+416) in place of S5.
                voice_sfx:
                    c.V0 = 0x00000001; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                    if ((int)c.S0 < 0) {
                        c.V1 = b.ReadU32(c.S6 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S6+12,c.V1);
                        if (c.V1 == c.V0) {
                            c.V0 = 0x0000000A; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                        } else {
                            c.V0 = 0x0000000A; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                            c.V1 = b.ReadU32(c.S1 + 1952); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S1+1952,c.V1);
                            if (c.V1 == c.V0) {
                                c.V0 = 0x00000008; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                            } else {
                                c.V0 = 0x00000008; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                                c.A0 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(4,30,c.A0);
                                if (c.V1 != c.V0) {
                                    _t1 = c.S2; c.A1 = c.S2 + 416; if (Pgxp.CpuTracking){ PgxpCpu.Addi(5,18,416,c.A1,_t1);}
                                    c.RA = 0x800764B4; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                                    func_800754C8(c, m);
                                    b.WriteU32(c.SP + 16, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP+16, c.S4);
                                    b.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP+20, c.V0);
                                    goto play_sfx;
                                }
                            }
                        }
                    }
                    b.WriteU32(c.SP + 16, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP+16, c.S4);
                    b.WriteU32(c.SP + 20, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP+20, c.S5);
                play_sfx:
                    c.A1 = b.ReadU32(c.S1 + 1952); if (Pgxp.CpuTracking) PgxpCpu.Lw(5,c.S1+1952,c.A1);
                    c.A2 = b.ReadU32(c.S1 + 1956); if (Pgxp.CpuTracking) PgxpCpu.Lw(6,c.S1+1956,c.A2);
                    c.A3 = b.ReadU32(c.S1 + 1960); if (Pgxp.CpuTracking) PgxpCpu.Lw(7,c.S1+1960,c.A3);
                    c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
                    c.RA = 0x800764DC; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                    AudioCmn_SFX__Fi6s_typeT1iii(c, m);
                next_voice:
                    _t1 = c.S1; c.S1 = c.S1 - 24u; if (Pgxp.CpuTracking){ PgxpCpu.Addi(17,17,-24,c.S1,_t1);}
                next_index:
                    _t1 = c.S3; c.S3 = c.S3 - 1u; if (Pgxp.CpuTracking){ PgxpCpu.Addi(19,19,-1,c.S3,_t1);}
                } while ((int)c.S3 >= 0);
            }
            // A nonzero byte at S2+1094 turns the horn on. AudioCmn_PlayerHornOn gets the word at
            // S2+596, S4, 64 and S5, with the Doppler value at SP+16; the slot word at S7+32 then
            // becomes 1.
            c.V0 = b.ReadU8(c.S2 + 1094); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5,20,c.A1);
            if (c.V0 != 0) {
                c.T0 = b.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(8,c.SP+32,c.T0);
                c.A2 = 0x00000040; if (Pgxp.CpuTracking) PgxpCpu.Const(6,c.A2);
                b.WriteU32(c.SP + 16, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP+16, c.T0);
                c.A0 = b.ReadU32(c.S2 + 596); if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.S2+596,c.A0);
                c.A3 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(7,21,c.A3);
                c.RA = 0x80076514; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                AudioCmn_PlayerHornOn__Fiiiii(c, m);
                c.V0 = 0x00000001; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                goto store_horn;
            }
            // The slot word at S7+32 records horn state. When it is nonzero and the horn byte is
            // clear, AudioCmn_PlayerHornOff runs, and the word takes whatever V0 holds after that
            // call.
            c.V0 = b.ReadU32(c.S7 + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S7+32,c.V0);
            if (c.V0 == 0) goto siren_check;
            c.A0 = b.ReadU32(c.S2 + 596); if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.S2+596,c.A0);
            c.RA = 0x80076538; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
            AudioCmn_PlayerHornOff__Fi(c, m);
        store_horn:
            b.WriteU32(c.S7 + 32, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S7+32, c.V0);
        siren_check:
            c.V0 = b.ReadU32(c.S2 + 648); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+648,c.V0);
            c.V0 = b.ReadU32(c.V0 + 0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0+0,c.V0);
            _t1 = c.V0; c.V0 = c.V0 - 22; if (Pgxp.CpuTracking){ PgxpCpu.Addi(2,2,-22,c.V0,_t1);}
            _t1 = c.V0; c.V0 = (uint)(_t1 < 6 ? 1 : 0); if (Pgxp.CpuTracking){ PgxpCpu.Sltiu(2,2,6,c.V0,_t1);}
            if (c.V0 != 0) {
                c.V0 = b.ReadU32(c.S2 + 1392); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+1392,c.V0);
                _t1 = c.V0; c.V0 = c.V0 & 2; if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,2,c.V0,_t1);
                // When bit 2 of the word at S2+1392 is clear, the siren calls are skipped for this
                // car.
                if (c.V0 == 0) {
                    _t1 = c.S4; c.V0 = (uint)((int)c.S4 < 4900 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2,20,4900,c.V0,_t1);
                } else {
                    _t1 = c.S4; c.V0 = (uint)((int)c.S4 < 4900 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2,20,4900,c.V0,_t1);
                    c.A0 = 0x6aff0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4,c.A0);
                    if (c.V0 != 0) {
                        // For S4 below 4900, the value is (4900 - S4)*127 times the constant. A1
                        // takes the high word of that product shifted right 11, minus V1's sign
                        // word; that sign word is -1 for a negative scaled value, so subtracting
                        // it adds one.
                        _t1 = c.A0; c.A0 = c.A0 | 24449; if (Pgxp.CpuTracking) PgxpCpu.Ori(4,4,24449,c.A0,_t1);
                        c.V0 = 0x00001324; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                        _t1 = c.V0; _t2 = c.S4; c.V0 = _t1 - _t2;if (Pgxp.CpuTracking){ PgxpCpu.Sub(2,2,20,c.V0,_t1,_t2);}
                        _t1 = c.V0; c.V1 = c.V0 << 7;if (Pgxp.CpuTracking){ PgxpCpu.Sll(3,2,7,c.V1,_t1);}
                        _t1 = c.V1; _t2 = c.V0; c.V1 = _t1 - _t2;if (Pgxp.CpuTracking){ PgxpCpu.Sub(3,3,2,c.V1,_t1,_t2);}
                        _t1 = c.V1; _t2 = c.A0;
                        { long _prod = (long)(int)_t1 * (long)(int)_t2;
                          c.LO = (uint)_prod; c.HI = (uint)(_prod>>32); } if (Pgxp.CpuTracking) PgxpCpu.Mult(3,4,c.HI,c.LO,_t1,_t2,true);
                        _t1 = c.V1; c.V1 = (uint)((int)c.V1 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(3,3,31,c.V1,_t1);
                        c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8,c.T0,c.HI);
                        _t1 = c.T0; c.V0 = (uint)((int)c.T0 >> 11); if (Pgxp.CpuTracking){ PgxpCpu.Sra(2,8,11,c.V0,_t1);}
                        _t1 = c.V0; _t2 = c.V1; c.A1 = _t1 - _t2;if (Pgxp.CpuTracking){ PgxpCpu.Sub(5,2,3,c.A1,_t1,_t2);}
                    } else {
                        // At S4 of 4900 or more, A1 is 0.
                        c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5,0,c.A1);
                    }
                    // A0 is the word at S2+596 plus 4, and it indexes a table of 4-byte words at
                    // 0x80110000 - 1452. A word of 2 gives index 6, which is 24 bytes in.
                    c.V1 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
                    c.V0 = b.ReadU32(c.S2 + 596); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+596,c.V0);
                    _t1 = c.V1; c.V1 = c.V1 - 1452; if (Pgxp.CpuTracking){ PgxpCpu.Addi(3,3,-1452,c.V1,_t1);}
                    _t1 = c.V0; c.A0 = c.V0 + 4u; if (Pgxp.CpuTracking){ PgxpCpu.Addi(4,2,4,c.A0,_t1);}
                    _t1 = c.A0; c.V0 = c.A0 << 2;if (Pgxp.CpuTracking){ PgxpCpu.Sll(2,4,2,c.V0,_t1);}
                    _t1 = c.V0; _t2 = c.V1; c.V0 = _t1 + _t2;if (Pgxp.CpuTracking){ PgxpCpu.Add(2,2,3,c.V0,_t1,_t2);}
                    c.V0 = b.ReadU32(c.V0 + 0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0+0,c.V0);
                    c.A3 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(7,21,c.A3);
                    // A zero table word calls SirenOn with that index, A1 replaced by bit 64 of
                    // S2+608, and S5 in A3.
                    if (c.V0 == 0) {
                        c.A1 = b.ReadU32(c.S2 + 608); if (Pgxp.CpuTracking) PgxpCpu.Lw(5,c.S2+608,c.A1);
                        _t1 = c.A1; c.A1 = c.A1 & 64; if (Pgxp.CpuTracking) PgxpCpu.Andi(5,5,64,c.A1,_t1);
                        c.RA = 0x800765DC; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                        SirenOn__Fii(c, m);
                        goto epilogue;
                    }
                    // A nonzero table word calls UpdateSiren with the index, the computed A1, the
                    // Doppler value and S5, plus bit 64 of S2+608 at SP+16.
                    c.V0 = b.ReadU32(c.S2 + 608); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+608,c.V0);
                    c.A2 = b.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(6,c.SP+32,c.A2);
                    _t1 = c.V0; c.V0 = c.V0 & 64; if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,64,c.V0,_t1);
                    b.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP+16, c.V0);
                    c.RA = 0x800765F8; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                    UpdateSiren__Fiiiii(c, m);
                    goto epilogue;
                }
                // For any other car type, a nonzero table word calls SirenOff on the same index.
                // It then frees channel (word at S2+596) + 47.
                c.V1 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
                c.V0 = b.ReadU32(c.S2 + 596); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S2+596,c.V0);
                _t1 = c.V1; c.V1 = c.V1 - 1452; if (Pgxp.CpuTracking){ PgxpCpu.Addi(3,3,-1452,c.V1,_t1);}
                _t1 = c.V0; c.A0 = c.V0 + 4u; if (Pgxp.CpuTracking){ PgxpCpu.Addi(4,2,4,c.A0,_t1);}
                _t1 = c.A0; c.V0 = c.A0 << 2;if (Pgxp.CpuTracking){ PgxpCpu.Sll(2,4,2,c.V0,_t1);}
                _t1 = c.V0; _t2 = c.V1; c.V0 = _t1 + _t2;if (Pgxp.CpuTracking){ PgxpCpu.Add(2,2,3,c.V0,_t1,_t2);}
                c.V0 = b.ReadU32(c.V0 + 0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0+0,c.V0);
                if (c.V0 != 0) {
                    c.RA = 0x80076630; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                    SirenOff__Fi(c, m);
                    c.A0 = b.ReadU32(c.S2 + 596); if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.S2+596,c.A0);
                    _t1 = c.A0; c.A0 = c.A0 + 47u; if (Pgxp.CpuTracking){ PgxpCpu.Addi(4,4,47,c.A0,_t1);}
                    c.RA = 0x8007663C; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                    freeVoiceChannel__Fi(c, m);
                }
            }
        }
    }
// Every path ends here, including the null-car path. RA, FP and S0–S7 are reloaded from the frame,
// and the 80 bytes are released.
epilogue:
    c.RA = b.ReadU32(c.SP + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(31,c.SP+76,c.RA);
    c.FP = b.ReadU32(c.SP + 72); if (Pgxp.CpuTracking) PgxpCpu.Lw(30,c.SP+72,c.FP);
    c.S7 = b.ReadU32(c.SP + 68); if (Pgxp.CpuTracking) PgxpCpu.Lw(23,c.SP+68,c.S7);
    c.S6 = b.ReadU32(c.SP + 64); if (Pgxp.CpuTracking) PgxpCpu.Lw(22,c.SP+64,c.S6);
    c.S5 = b.ReadU32(c.SP + 60); if (Pgxp.CpuTracking) PgxpCpu.Lw(21,c.SP+60,c.S5);
    c.S4 = b.ReadU32(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(20,c.SP+56,c.S4);
    c.S3 = b.ReadU32(c.SP + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(19,c.SP+52,c.S3);
    c.S2 = b.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(18,c.SP+48,c.S2);
    c.S1 = b.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(17,c.SP+44,c.S1);
    c.S0 = b.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(16,c.SP+40,c.S0);
    _t1 = c.SP; c.SP = c.SP + 80; if (Pgxp.CpuTracking){ PgxpCpu.Addi(29,29,80,c.SP,_t1);}
}
    }
}
