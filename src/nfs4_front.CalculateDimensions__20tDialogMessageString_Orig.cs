/*
 * Lays out the structure whose address arrives in A0 and stays in S0. It stores a level clamped to
 * 0..128 at +140, a width and height at +106 and +108, and at +102 and +104 a position that
 * centres that size. Elapsed is the word at 0x80140000-4212 minus the word at +116. While elapsed
 * is under 50, the size is interpolated from doubled halfwords of the structure the word at
 * 0x80050000+12020 points to, and +132 is cleared; from 50 on, +132 is 1. Every register operation
 * runs on CpuContext and PSMemory and, when Pgxp.CpuTracking is set, is mirrored to PgxpCpu with
 * its MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CalculateDimensions__20tDialogMessageString_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // m must be a PSMemory; any other IMemory makes this cast throw before any register or
        // memory changes.
        PSMemory ps = (PSMemory)m;
        // Opens a 24-byte frame whose words at +16 and +20 hold S0 and RA until they are restored
        // and the frame popped at the end.
        uint sp = c.SP; c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp);
        ps.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // A0 is reused below as a multiplier and as a call argument, so the structure pointer is
        // kept in S0 for the whole routine.
        c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.A0 = 0x51EB0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.T0 = ps.ReadU32(c.V0 - 4212); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 - 4212, c.T0);
        // Completes A0 as 0x51EB0000 | 0x851F = 0x51EB851F, the multiplier used at 26.
        uint acc = c.A0; c.A0 = c.A0 | 34079; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 34079, c.A0, acc);
        ps.WriteU32(c.SP + 20, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.V1 = ps.ReadU32(c.S0 + 116); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116, c.V1);
        uint t0Prev = c.T0; c.V0 = c.T0 - 50; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, -50, c.V0, t0Prev);
        // V0 = T0 - 50 - [+116], which is elapsed minus 50.
        uint subL1 = c.V0; uint subR1 = c.V1; c.V0 = subL1 - subR1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, subL1, subR1);
        uint shl1 = c.V0; c.V0 = c.V0 << 7; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 7, c.V0, shl1);
        // Scaled by 128 and multiplied as signed 64-bit; only HI is used. Example: elapsed 100
        // gives 50<<7 = 6400, HI = 2048.
        uint mulL1 = c.V0; uint mulR1 = c.A0; long prod1 = (long)(int)mulL1 * (long)(int)mulR1; c.LO = (uint)prod1; c.HI = (uint)(prod1 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, mulL1, mulR1, true);
        uint acc0 = c.V0; c.V0 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, acc0);
        c.T1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
        uint sra1 = c.T1; c.V1 = (uint)((int)c.T1 >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 9, 5, c.V1, sra1);
        // HI>>5 minus the sign word: 2048 gives 64. For a negative product, subtracting -1 adds 1,
        // so elapsed 40 gives -1280, HI -410, >>5 -13, result -12.
        uint subL2 = c.V1; uint subR2 = c.V0; c.V1 = subL2 - subR2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, subL2, subR2);
        c.V0 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 128 minus the scaled value: elapsed 50 gives 128, 100 gives 64, 150 gives 0, and 40
        // gives 140.
        uint subL3 = c.V0; uint subR3 = c.V1; c.V0 = subL3 - subR3; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, subL3, subR3);
        c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        uint cmp1 = c.V1; c.V0 = (uint)((int)c.V1 < (int)129 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 129, c.V0, cmp1);
        // Both branches store the unclamped value at +140, but it is overwritten at 46 or 49; only
        // the else branch caps V1 at 128, so 140 becomes 128.
        if ((int)c.V0 != 0) {
            ps.WriteU32(c.S0 + 140, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 140, c.V1);
        } else {
            ps.WriteU32(c.S0 + 140, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 140, c.V1);
            c.V1 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        }
        c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        // Elapsed beyond 150 gives a negative value here, which is raised to 0, so +140 ends in
        // 0..128.
        if ((int)c.V0 < 0) {
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        // +140 gets the clamped value either way; +132 is zeroed only when that value is non-zero.
        if (c.V0 == 0) {
            ps.WriteU32(c.S0 + 140, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 140, c.V0);
        }
        else {
            ps.WriteU32(c.S0 + 140, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 140, c.V0);
            ps.WriteU32(c.S0 + 132, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 132, 0);
        }
        // +128 is read zero-extended and +130 sign-extended; a zero at +130 selects a computed
        // height instead of a fixed one.
        c.V0 = ps.ReadU16(c.S0 + 128); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 128, c.V0);
        c.V1 = (uint)(short)ps.ReadU16(c.S0 + 130); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 130, c.V1);
        if (c.V1 != 0) {
            // Fixed size: width from +128 here, height from +130 stored at 81, and +148 cleared.
            ps.WriteU16(c.S0 + 106, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 106, c.V0);
            c.V0 = ps.ReadU16(c.S0 + 130); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 130, c.V0);
            ps.WriteU32(c.S0 + 148, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 148, 0);
        } else {
            // Width still comes from +128, but the height comes from
            // FETextRender_WordWrapHeight__FsPc.
            ps.WriteU16(c.S0 + 106, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 106, c.V0);
            c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            uint addi1 = c.A0; c.A0 = c.A0 - 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -40, c.A0, addi1);
            uint shl2 = c.A0; c.A0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, shl2);
            c.A1 = ps.ReadU32(c.S0 + 144); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 144, c.A1);
            // First argument is width minus 40 sign-extended to 16 bits (200 gives 160); second is
            // the word at +144 loaded at 63.
            uint sra2 = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, sra2);
            // RA receives the guest return address before the call; the result comes back in V0.
            c.RA = 0x80019600; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_WordWrapHeight__FsPc(c, m);
            // The raw result is stored at +108 first, then its sign-extended low 16 bits are
            // compared with 8.
            ps.WriteU16(c.S0 + 108, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 108, c.V0);
            uint shl3 = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, shl3);
            uint sra3 = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, sra3);
            c.V1 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // +148 becomes 1 only when that result is exactly 8, otherwise 0.
            if (c.V0 == c.V1) {
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU32(c.S0 + 148, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
            }
            else {
                ps.WriteU32(c.S0 + 148, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 148, 0);
            }
            c.V0 = ps.ReadU16(c.S0 + 108); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 108, c.V0);
            // Height is the stored result plus 16 and is written at 81: a result of 8 gives 24.
            uint addi2 = c.V0; c.V0 = c.V0 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, addi2);
        }
        ps.WriteU16(c.S0 + 108, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 108, c.V0);
        c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Reloads the counter and +116 after the call instead of reusing T0, since T0 is a
        // temporary register a callee may change; A0 becomes elapsed.
        c.T0 = ps.ReadU32(c.V0 - 4212); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 - 4212, c.T0);
        c.V0 = ps.ReadU32(c.S0 + 116); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
        uint subL4 = c.T0; uint subR4 = c.V0; c.A0 = subL4 - subR4; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 8, 2, c.A0, subL4, subR4);
        uint cmp2 = c.A0; c.V0 = (uint)((int)c.A0 < 50 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 50, c.V0, cmp2);
        // Elapsed of 50 or more leaves the size as it is and sets +132 to 1.
        if (c.V0 == 0) {
            c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.S0 + 132, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 132, c.V0);
        } else {
            c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = ps.ReadU32(c.V0 + 12020); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 12020, c.V1);
            c.A2 = (uint)(short)ps.ReadU16(c.V1 + 1360); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V1 + 1360, c.A2);
            c.A1 = (uint)(short)ps.ReadU16(c.S0 + 106); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 106, c.A1);
            uint shl4 = c.A2; c.V0 = c.A2 << 17; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 17, c.V0, shl4);
            // X is the halfword at p+1360; shifting left 17 and arithmetic right 16 yields 2X
            // sign-extended from 16 bits.
            uint sra4 = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, sra4);
            uint subL5 = c.A1; uint subR5 = c.V0; c.A1 = subL5 - subR5; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, subL5, subR5);
            // (width - 2X) * elapsed; only LO is kept, at 105.
            uint mulL2 = c.A1; uint mulR2 = c.A0; long prod2 = (long)(int)mulL2 * (long)(int)mulR2; c.LO = (uint)prod2; c.HI = (uint)(prod2 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 4, c.HI, c.LO, mulL2, mulR2, true);
            c.A3 = (uint)(short)ps.ReadU16(c.V1 + 1362); if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V1 + 1362, c.A3);
            uint shl5 = c.A3; c.V1 = c.A3 << 17; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 7, 17, c.V1, shl5);
            uint sra5 = c.V1; c.V1 = (uint)((int)c.V1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, sra5);
            c.A0 = (uint)(short)ps.ReadU16(c.S0 + 108); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 108, c.A0);
            c.V0 = ps.ReadU32(c.S0 + 116); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
            c.A1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            // Same for the height, using Y from p+1362: (height - 2Y) * elapsed, kept from LO at
            // 109.
            uint subL6 = c.A0; uint subR6 = c.V1; c.A0 = subL6 - subR6; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, subL6, subR6);
            uint subL7 = c.T0; uint subR7 = c.V0; c.V0 = subL7 - subR7; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 8, 2, c.V0, subL7, subR7);
            uint mulL3 = c.A0; uint mulR3 = c.V0; long prod3 = (long)(int)mulL3 * (long)(int)mulR3; c.LO = (uint)prod3; c.HI = (uint)(prod3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, mulL3, mulR3, true);
            c.A0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
            c.V0 = 0x51EB0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint ori1 = c.V0; c.V0 = c.V0 | 34079; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 34079, c.V0, ori1);
            // Both products are multiplied by 0x51EB851F; HI>>4 minus the sign word turns 2500
            // into HI 800 and then 50.
            uint mulL4 = c.A1; uint mulR4 = c.V0; long prod4 = (long)(int)mulL4 * (long)(int)mulR4; c.LO = (uint)prod4; c.HI = (uint)(prod4 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, mulL4, mulR4, true);
            c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            uint mulL5 = c.A0; uint mulR5 = c.V0; long prod5 = (long)(int)mulL5 * (long)(int)mulR5; c.LO = (uint)prod5; c.HI = (uint)(prod5 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, mulL5, mulR5, true);
            ps.WriteU32(c.S0 + 132, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 132, 0);
            // 2X and 2Y are rebuilt without the 16-bit truncation of 97 and 102 before the scaled
            // differences are added.
            uint shl6 = c.A2; c.A2 = c.A2 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 1, c.A2, shl6);
            uint shl7 = c.A3; c.A3 = c.A3 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 1, c.A3, shl7);
            uint sra6 = c.A1; c.A1 = (uint)((int)c.A1 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 31, c.A1, sra6);
            uint sra7 = c.T0; c.V0 = (uint)((int)c.T0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 4, c.V0, sra7);
            uint subL8 = c.V0; uint subR8 = c.A1; c.V0 = subL8 - subR8; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, subL8, subR8);
            uint addL1 = c.A2; uint addR1 = c.V0; c.A2 = addL1 + addR1; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, addL1, addR1);
            uint sra8 = c.A0; c.A0 = (uint)((int)c.A0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, sra8);
            // Width = 2X + (width - 2X) * elapsed scaled. Example: X 10, width 200, elapsed 25:
            // 180*25 = 4500 gives 90, so 110; elapsed 0 gives 20.
            ps.WriteU16(c.S0 + 106, (ushort)c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.S0 + 106, c.A2);
            c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            uint sra9 = c.V1; c.V0 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 4, c.V0, sra9);
            uint subL9 = c.V0; uint subR9 = c.A0; c.V0 = subL9 - subR9; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, subL9, subR9);
            uint addL2 = c.A3; uint addR2 = c.V0; c.A3 = addL2 + addR2; if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, addL2, addR2);
            // Height is interpolated the same way from 2Y toward the full height.
            ps.WriteU16(c.S0 + 108, (ushort)c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.S0 + 108, c.A3);
        }
        c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = (uint)(short)ps.ReadU16(c.S0 + 106); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 106, c.V1);
        c.V0 = ps.ReadU32(c.V0 - 4248); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4248, c.V0);
        // G - width, where G is the word at 0x80140000-4248.
        uint subL10 = c.V0; uint subR10 = c.V1; c.V0 = subL10 - subR10; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, subL10, subR10);
        uint srl1 = c.V0; c.V1 = c.V0 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, srl1);
        // Adding the sign bit before the arithmetic shift halves toward zero: 100 gives 50, -1
        // gives 0 instead of -1.
        uint addL3 = c.V0; uint addR3 = c.V1; c.V0 = addL3 + addR3; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, addL3, addR3);
        c.V1 = ps.ReadU16(c.S0 + 124); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 124, c.V1);
        uint sra10 = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, sra10);
        uint addL4 = c.V1; uint addR4 = c.V0; c.V1 = addL4 + addR4; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, addL4, addR4);
        // +102 = halfword at +124 plus half the leftover: G 300, width 200, +124 of 0 gives 50.
        ps.WriteU16(c.S0 + 102, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 102, c.V1);
        c.V1 = (uint)(short)ps.ReadU16(c.S0 + 108); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 108, c.V1);
        c.V0 = 240; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Same centring vertically against the fixed 240: height 40 leaves 200, half is 100, added
        // to +126 and stored at +104.
        uint subL11 = c.V0; uint subR11 = c.V1; c.V0 = subL11 - subR11; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, subL11, subR11);
        uint srl2 = c.V0; c.V1 = c.V0 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, srl2);
        uint addL5 = c.V0; uint addR5 = c.V1; c.V0 = addL5 + addR5; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, addL5, addR5);
        c.V1 = ps.ReadU16(c.S0 + 126); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 126, c.V1);
        uint sra11 = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, sra11);
        uint addL6 = c.V1; uint addR6 = c.V0; c.V1 = addL6 + addR6; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, addL6, addR6);
        ps.WriteU16(c.S0 + 104, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 104, c.V1);
        // Restores RA and S0 from the frame and pops 24 bytes, undoing 13–21.
        c.RA = ps.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = ps.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint spPrev = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, spPrev);
    }
}

}
