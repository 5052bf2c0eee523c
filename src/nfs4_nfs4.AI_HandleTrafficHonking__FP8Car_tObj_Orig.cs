/*
 * Decides, for the car whose pointer arrives in A0, whether it sounds its horn, working on the
 * emulated CPU registers and memory in MIPS calling style: arguments and results travel in
 * registers, and S0 and RA are saved in a 24-byte stack frame and restored on every exit path. The
 * car is first passed to AILife_IsCarInAnyVisibleArea. A chain of car-field and global-word checks
 * then gates a pseudo-random roll, and a hit calls AudioClc_HonkHorn. Each register or memory step
 * is mirrored to PgxpCpu while Pgxp.CpuTracking is on. AI_CheckForCarsOnSide__FP8Car_tObj sends
 * its call to the hook in slot 62 when one is registered.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AI_HandleTrafficHonking__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is any IMemory other than PSMemory, so callers
        // must pass the PlayStation memory object.
        PSMemory b = (PSMemory)m;
        // Allocate stack frame.
        uint originalSp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, originalSp);
        {
            // Function prologue - saves and initializations.
            // Save the registers this function will use.
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            b.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        }
        // Move the function argument into place.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);

        // Set the return address to let the function return.
        c.RA = 0x8005A38Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Call `AILife_IsCarInAnyVisibleArea__FP8Car_tObj`.
        AILife_IsCarInAnyVisibleArea__FP8Car_tObj(c, m);

        // V0 now holds the visibility result. Bit 0x10 of the car word at offset 608 gates
        // everything that follows.
        c.V1 = b.ReadU32(c.S0 + 608);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 608, c.V1);
        uint originalValue = c.V1;
        c.V1 = c.V1 & 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0x10, c.V1, originalValue);
        // With the bit clear, the visibility result is only copied to A0 and the function goes
        // straight to the epilogue.
        if (c.V1 == 0) {
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        } else {
            // A0 keeps the visibility result because V0 is reused for the global word read next.
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 + 17620);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17620, c.V0);
            c.V1 = b.ReadU32(c.S0 + 1364);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1364, c.V1);

            // Builds a value that is nonzero when the function should continue. With the global at
            // 0x80110000+17620 set, ~V1 is zero only when the car word at 1364 is 0xFFFFFFFF. With
            // it clear, V1 ^ 1 overwrites that and is zero only when the word equals 1.
            if (c.V0 != 0) {
                c.V0 = ~(0 | c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 3, c.V0, 0, c.V1);
            } else {
                c.V0 = ~(0 | c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 3, c.V0, 0, c.V1);
                c.V0 = c.V1 ^ 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 0x1, c.V0, c.V1);
            }
            uint temp_v0_sltu = c.V0;
            // An unsigned compare of zero against V0 yields 1 for any nonzero V0, turning the
            // value above into a 0/1 flag.
            c.V0 = (uint)((uint)0 < temp_v0_sltu ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, 0, temp_v0_sltu);
            if (c.V0 != 0) {
                // A car that is not in any visible area stops here; only the address load runs
                // before the epilogue.
                if (c.A0 == 0) {
                    c.V0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = b.ReadU32(c.V0 - 9880);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 9880, c.V1);
                    c.V0 = 0xFFFD0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint temp_v0_slt = c.V0;
                    uint temp_v1_slt = c.V1;
                    // This is a signed compare. It continues only when the word at 0x80110000-9880
                    // is greater than 0xFFFD0000 read as -196608.
                    c.V0 = (uint)((int)temp_v0_slt < (int)temp_v1_slt ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, temp_v0_slt, temp_v1_slt);
                    if (c.V0 != 0) {
                        c.V1 = 0x80140000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // Pseudo-random step: the words at 0x80140000-7212 and -7204 are
                        // multiplied as signed 32-bit values, and the low 32 bits of the product
                        // are kept.
                        c.V1 = b.ReadU32(c.V1 - 7212);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7212, c.V1);
                        c.V0 = 0x80140000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = b.ReadU32(c.V0 - 7204);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7204, c.V0);

                        uint temp_v1_mult = c.V1;
                        uint temp_v0_mult = c.V0;
                        long product = (long)(int)temp_v1_mult * (int)temp_v0_mult;
                        (c.LO, c.HI) = ((uint)product, (uint)(product >> 32));
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, temp_v1_mult, temp_v0_mult, true);
                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);

                        uint temp_a0_339 = c.V1;
                        c.V0 = c.V1 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0xFFFF, c.V0, temp_a0_339);
                        c.At = 0x80140000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // The full low word is stored at -7208, and its low 16 bits go back to
                        // -7212, so the next call's multiply starts from the new state.
                        b.WriteU32(c.At - 7208, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7208, c.V1);
                        uint temp_v1_107 = c.V1;
                        // Takes bits 8 to 23 of the product as a 16-bit value from 0 to 65535.
                        c.V1 = c.V1 >> 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 8, c.V1, temp_v1_107);
                        uint temp_v1_343 = c.V1;
                        c.V1 = c.V1 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, temp_v1_343);
                        c.At = 0x80140000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        b.WriteU32(c.At - 7212, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7212, c.V0);
                        uint temp_v1_112 = c.V1;
                        // These shifts and adds compute V1 * 1000 without a multiply: ((V1*32 -
                        // V1)*4 + V1)*8 = 125*V1*8.
                        c.V0 = c.V1 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, temp_v1_112);
                        uint temp_v0_159 = c.V0;
                        uint temp_v1_115 = c.V1;
                        c.V0 = temp_v0_159 - temp_v1_115;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_159, temp_v1_115);
                        uint temp_v0_161 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_161);
                        uint temp_v0_165 = c.V0;
                        uint temp_v1_119 = c.V1;
                        c.V0 = temp_v0_165 + temp_v1_119;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_165, temp_v1_119);
                        uint temp_v0_167 = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, temp_v0_167);
                        uint temp_v0_169 = c.V0;
                        // Shifting right by 16 scales the roll into 0..999. For example, a product
                        // of 0x00123456 gives V1 = 0x1234 = 4660, then 4,660,000 >> 16 = 71, which
                        // is too high to honk.
                        c.A0 = c.V0 >> 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 2, 16, c.A0, temp_v0_169);
                        c.V0 = 0x80110000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = b.ReadU32(c.V0 + 17584);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17584, c.V1);
                        c.V0 = 0 + 0x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // When the global at 0x80110000+17584 equals 1, the slti result is
                        // computed but no call follows.
                        if (c.V1 == c.V0) {
                            uint temp_a0_242 = c.A0;
                            c.V0 = (uint)((int)c.A0 < 0x5 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 0x5, c.V0, temp_a0_242);
                        } else {
                            uint temp_a0_243 = c.A0;
                            c.V0 = (uint)((int)c.A0 < 0x5 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 0x5, c.V0, temp_a0_243);
                            // Only rolls of 0 to 4 continue.
                            if (c.V0 != 0) {
                                c.V0 = b.ReadU32(c.S0 + 1380);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1380, c.V0);
                                // The car word at 1380 must also be nonzero before the horn is
                                // sounded.
                                if (c.V0 == 0) {
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                } else {
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    // AudioClc_HonkHorn receives the car in A0 and the constants
                                    // 2, 0x20 and 8 in A1 to A3.
                                    c.A1 = 0 | (uint)0x2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    c.A2 = 0 | (uint)0x20;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                    c.A3 = 0 | (uint)0x8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                                    c.RA = 0x8005A46Cu;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // Call `AudioClc_HonkHorn__FP8Car_tObjiii`.
                                    AudioClc_HonkHorn__FP8Car_tObjiii(c, m);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Reverses the prologue, reloading RA and S0 from the frame before SP is moved back by 24,
        // so the caller's registers and stack are as they were.
        c.RA = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint oldSp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, oldSp);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(62)]
    public static void AI_CheckForCarsOnSide__FP8Car_tObj(CpuContext c, IMemory m) {
        // The index matches the HookSlot(62) attribute. A non-null hook replaces the body
        // completely, and the _Orig method is then not called.
        var hook = __HookSlots[62];
        if (hook != null) { hook(c, m); return; }
        AI_CheckForCarsOnSide__FP8Car_tObj_Orig(c, m);
    }
}
