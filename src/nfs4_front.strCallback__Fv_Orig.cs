/*
 * Runs a MIPS routine on the CpuContext registers and PSMemory, and mirrors each register change
 * to PgxpCpu whenever Pgxp.CpuTracking is on. It saves RA and S0 in a 0x20-byte stack frame and
 * may call StCdInterrupt or LoadImage_nfs4, depending on flags at 0x80053194, 0x80147fbc and
 * 0x80052ec0. It then advances a halfword position at 0x800531dc by a step built from the
 * halfwords at 0x8005318c and 0x8005318e. While that position stays below the current slot's start
 * plus length, it calls DecDCTout with a size derived from the halfwords at 0x800531e0 and
 * 0x800531e2. Otherwise it switches the slot index and resets the position from the new slot.
 * DivideSigned and MultiplySigned fill LO and HI the way DIV and MULT do.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>
    /// Only SP, RA and S0 are restored on return. V0, V1, A0 to A3, T0, At, LO and HI keep whatever
    /// the last step or callee left in them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void strCallback__Fv_Orig(CpuContext c, IMemory m) {
        {
            // Memory is read and written through the PSMemory cast, so m must be a PSMemory or the
            // cast throws. The callees still receive the plain m.
            PSMemory b = (PSMemory)m;

            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 + 0x3194);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x3194, c.V0);
            // The prologue reserves 0x20 bytes and saves RA at SP+0x1c and S0 at SP+0x18. This
            // matters because both registers are overwritten below, RA before each call and S0 as
            // the 0x80140000 base.
            uint oldSp = c.SP;
            c.SP -= 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x20), c.SP, oldSp);
            b.WriteU32(c.SP + 0x1c, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x1c, c.RA);
            b.WriteU32(c.SP + 0x18, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18, c.S0);

            bool loadBase = true;
            if (c.V0 != 0) {
                c.S0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                c.V0 = b.ReadU32(c.S0 + 0x7fbc);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x7fbc, c.V0);
                bool interruptPending = c.V0 != 0;
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The test result is captured before V0 is overwritten, so the branch depends on
                // the word at 0x80147fbc and not on the base just loaded.
                if (interruptPending) {
                    c.RA = 0x8004D554;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                    // The word at 0x80147fbc is cleared only after StCdInterrupt returns. The
                    // reload through S0 depends on S0 still holding 0x80140000 after the call.
                    nfs4_nfs4.StCdInterrupt(c, m);
                    b.WriteU32(c.S0 + 0x7fbc, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x7fbc, 0);
                } else {
                    loadBase = false;
                }
            }
            if (loadBase) {
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }

            // The halfword is sign-extended, so any nonzero value, including a negative one,
            // triggers LoadImage_nfs4. That call receives 0x800531dc in A0 and the word at
            // 0x800531c4 in A1.
            c.V0 = (uint)(short)b.ReadU16(c.V0 + 0x2ec0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0x2ec0, c.V0);
            c.A0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            if (c.V0 != 0) {
                uint oldA0 = c.A0;
                c.A0 += 0x31dc;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(0x31dc), c.A0, oldA0);
                c.A1 = b.ReadU32(c.A0 - 0x18);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 - 0x18, c.A1);
                c.RA = 0x8004D57C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                nfs4_nfs4.LoadImage_nfs4(c, m);
            }

            c.A3 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            c.V0 = b.ReadU32(c.A3 + 0x31b0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 0x31b0, c.V0);
            // The flag word at 0x800531b0 selects between a partial step and a full step. The
            // adjusting path clears it, and the slot switch near the end sets it back to 1.
            bool frameReady = c.V0 != 0;
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            bool adjusted = false;
            if (frameReady) {
                c.V1 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.A2 = (uint)(short)b.ReadU16(c.V0 + 0x318c);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 + 0x318c, c.A2);
                c.A0 = (uint)(short)b.ReadU16(c.V1 + 0x318e);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 0x318e, c.A0);
                uint oldA2 = c.A2;
                // The step is (h318c * 16) / h318e. For example, 10 and 4 give 160 / 4 = 40. It is
                // truncated toward zero, and DivideSigned breaks if h318e is 0.
                c.V1 = c.A2 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 4, c.V1, oldA2);
                DivideSigned(c, m, 3, 4, c.V1, c.A0);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint baseV0 = c.V0;
                c.A1 = c.V0 + 0x31b8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(0x31b8), c.A1, baseV0);
                c.V0 = b.ReadU32(c.A1 + 0x20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x20, c.V0);
                // Each slot entry is 8 bytes, starting at 0x800531b8 + 0x10. The word at +0x20 is
                // the slot index, so the slot's length halfword is at 0x800531b8 + index*8 + 0x14.
                uint index = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, index);
                uint offset = c.V0;
                c.V0 = offset + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, offset, c.A1);
                c.V0 = (uint)(short)b.ReadU16(c.V0 + 0x14);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0x14, c.V0);
                // Only the remainder of length divided by step is kept. For example, a length of
                // 100 with a step of 40 leaves 20.
                DivideSigned(c, m, 2, 3, c.V0, c.V1);
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                MultiplySigned(c, 3, 6, c.V1, c.A2);
                // A zero remainder leaves adjusted false, so the full-step path runs and the
                // product just computed is discarded.
                if (c.V1 != 0) {
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    // The partial step is remainder * h318c / h318e. With 20, 10 and 4 this is 200
                    // / 4 = 50. It is added to the position instead of the full step of 40.
                    DivideSigned(c, m, 3, 4, c.V1, c.A0);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    c.V0 = b.ReadU16(c.A1 + 0x24);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 0x24, c.V0);
                    b.WriteU32(c.A3 + 0x31b0, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3 + 0x31b0, 0);
                    uint position = c.V0;
                    c.V0 = position + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, position, c.V1);
                    // The sum is stored as a 16-bit halfword, so any carry past 0xFFFF is dropped.
                    b.WriteU16(c.A1 + 0x24, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 0x24, c.V0);
                    adjusted = true;
                }
            }

            // The full step is recomputed here from the same two halfwords and added to the
            // position at 0x800531dc.
            if (!adjusted) {
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.A0 = (uint)(short)b.ReadU16(c.V0 + 0x318c);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0x318c, c.A0);
                c.V0 = (uint)(short)b.ReadU16(c.V1 + 0x318e);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0x318e, c.V0);
                uint oldA0 = c.A0;
                c.A0 = c.A0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, oldA0);
                DivideSigned(c, m, 4, 2, c.A0, c.V0);
                c.A0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                c.V1 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint baseV1 = c.V1;
                c.V1 = c.V1 + 0x31b8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(0x31b8), c.V1, baseV1);
                c.V0 = b.ReadU16(c.V1 + 0x24);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0x24, c.V0);
                uint position = c.V0;
                c.V0 = position + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, position, c.A0);
                b.WriteU16(c.V1 + 0x24, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x24, c.V0);
            }

            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint baseAddr = c.V0;
            c.A2 = c.V0 + 0x31b8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)(0x31b8), c.A2, baseAddr);
            c.A3 = b.ReadU32(c.A2 + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A2 + 0x20, c.A3);
            uint slot = c.A3;
            c.V0 = c.A3 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 3, c.V0, slot);
            uint slotOffset = c.V0;
            c.V0 = slotOffset + c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, slotOffset, c.A2);
            c.V1 = (uint)(short)b.ReadU16(c.V0 + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 0x10, c.V1);
            c.A0 = (uint)(short)b.ReadU16(c.V0 + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0x14, c.A0);
            c.V0 = (uint)(short)b.ReadU16(c.A2 + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 0x24, c.V0);
            uint start = c.V1;
            c.V1 = start + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, start, c.A0);
            uint current = c.V0;
            // The comparison is signed. The position is sign-extended on reload, so a value of
            // 0x8000 or above reads as negative and keeps decoding going.
            c.V0 = (int)current < (int)c.V1 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, current, c.V1);
            bool decoding = c.V0 != 0;
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            if (decoding) {
                c.A0 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V1 = (uint)(short)b.ReadU16(c.V0 + 0x318c);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 0x318c, c.V1);
                c.V0 = (uint)(short)b.ReadU16(c.A0 + 0x318e);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0x318e, c.V0);
                uint oldV1 = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, oldV1);
                DivideSigned(c, m, 3, 2, c.V1, c.V0);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                c.V0 = (uint)(short)b.ReadU16(c.A2 + 0x28);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 0x28, c.V0);
                uint width = c.V0;
                // This computes (w - 1) / step + 1, which rounds the width in A2+0x28 up to a
                // whole number of steps. With a width of 100 and a step of 40: 99 / 40 = 2, plus 1
                // is 3, times 40 is 120. A1 then becomes 120 << 4 = 1920.
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, width);
                DivideSigned(c, m, 2, 3, c.V0, c.V1);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                uint quotient = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(1), c.V0, quotient);
                MultiplySigned(c, 2, 3, c.V0, c.V1);
                c.V1 = (uint)(short)b.ReadU16(c.A2 + 0x2a);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 + 0x2a, c.V1);
                uint height = c.V1;
                c.V0 = c.V1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-1), c.V0, height);
                c.A3 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                uint oldA3 = c.A3;
                c.A1 = c.A3 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 7, 4, c.A1, oldA3);
                // For a negative h - 1 the code adds 15 before the arithmetic shift, so the
                // division by 16 rounds toward zero. For example, h = 0 gives 14 >> 4 = 0, plus 1
                // is 1 block. A positive h = 50 gives 49 >> 4 = 3, plus 1 is 4.
                if ((int)c.V0 < 0) {
                    uint rounded = c.V1;
                    c.V0 = c.V1 + 14;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(14), c.V0, rounded);
                }
                uint shifted = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, shifted);
                uint blocks = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(1), c.V0, blocks);
                MultiplySigned(c, 5, 2, c.A1, c.V0);
                c.A0 = b.ReadU32(c.A2 + 0xc);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 0xc, c.A0);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                uint size = c.T0;
                // DecDCTout receives the word at 0x800531c4 in A0 and half the product in A1. With
                // 1920 * 4 = 7680, A1 is 3840.
                c.A1 = (uint)((int)c.T0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 8, 1, c.A1, size);
                c.RA = 0x8004D7B4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                nfs4_nfs4.DecDCTout(c, m);
            } else {
                // A sltu against 1 turns index 0 into 1 and any nonzero index into 0, so the slot
                // index only ever flips between 0 and 1.
                c.A1 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                uint previous = c.A3;
                c.A0 = previous < c.A1 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(4, 7, 5, c.A0, previous, c.A1);
                b.WriteU32(c.A2 + 0x20, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A2 + 0x20, c.A0);
                uint next = c.A0;
                c.A0 = c.A0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, next);
                uint nextOffset = c.A0;
                c.A0 = nextOffset + c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, nextOffset, c.A2);
                // A1 still holds 1 here, and it is stored both at 0x800531e4 and in the flag at
                // 0x800531b0. Setting the flag makes the next call take the partial-step path
                // again.
                b.WriteU32(c.A2 + 0x2c, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A2 + 0x2c, c.A1);
                c.V1 = b.ReadU16(c.A0 + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 0x10, c.V1);
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                b.WriteU32(c.V0 + 0x31b0, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 0x31b0, c.A1);
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The position restarts at the new slot's start halfword. That halfword is read
                // with a zero-extending ReadU16, not sign-extended.
                b.WriteU16(c.A2 + 0x24, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A2 + 0x24, c.V1);
                c.V1 = b.ReadU32(c.V0 + 0x2eb8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x2eb8, c.V1);
                c.V0 = 0xf0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                uint screenHeight = c.V0;
                // The value is (240 - word at 0x80052eb8) / 2, truncated toward zero by adding the
                // sign bit before the arithmetic shift by A1 = 1. For example, 200 gives 20, and
                // 243 gives -3 + 1 = -2, shifted to -1.
                c.V0 = screenHeight - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, screenHeight, c.V1);
                uint difference = c.V0;
                c.V1 = c.V0 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, difference);
                uint unrounded = c.V0;
                c.V0 = unrounded + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, unrounded, c.V1);
                c.V1 = b.ReadU16(c.A0 + 0x12);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 0x12, c.V1);
                uint margin = c.V0;
                c.V0 = (uint)((int)margin >> ((int)c.A1 & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)c.A1 & 31, c.V0, margin);
                uint top = c.V1;
                c.V1 = top + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, top, c.V0);
                // The halfword at 0x800531de becomes the new slot's +0x12 halfword plus that
                // offset. For example, 8 + 20 = 28.
                b.WriteU16(c.A2 + 0x26, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A2 + 0x26, c.V1);
            }

            // The epilogue reloads RA and S0 from the same frame offsets used at entry before
            // releasing the 0x20 bytes.
            c.RA = b.ReadU32(c.SP + 0x1c);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x1c, c.RA);
            c.S0 = b.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18, c.S0);
            uint frameSp = c.SP;
            c.SP += 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(0x20), c.SP, frameSp);
        }
    }

    /// <summary>
    /// Divides as signed 32-bit values, putting the quotient in LO and the remainder in HI, with
    /// the remainder carrying the dividend's sign. For example, -7 / 2 gives LO = -3 and HI = -1.
    /// </summary>
    private static void DivideSigned(CpuContext c, IMemory m, int rs, int rt, uint dividend, uint divisor) {
        if (divisor != 0) {
            // C# int division throws on int.MinValue / -1, so this case is set directly: LO is
            // 0x80000000 and HI is 0.
            if (dividend == 0x80000000 && divisor == uint.MaxValue) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)dividend / (int)divisor);
                c.HI = (uint)((int)dividend % (int)divisor);
            }
        }
        // With a zero divisor, LO and HI keep their previous values and are reported to PgxpCpu as
        // they are before Bios.Break runs.
        if (Pgxp.CpuTracking) PgxpCpu.Div(rs, rt, c.HI, c.LO, dividend, divisor, true);
        if (divisor == 0) Bios.Break(c, m);
        // Register 1 (At) is overwritten and ends as 0x80000000. Callers must not expect At to
        // survive a division. A second Bios.Break fires for the int.MinValue / -1 case, after LO
        // and HI have already been set.
        c.At = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
        c.At = 0x80000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        if (divisor == uint.MaxValue && dividend == c.At) Bios.Break(c, m);
    }

    /// <summary>
    /// Widens both operands as signed values before multiplying, so HI receives the upper 32 bits
    /// of the full product. For example, -2 * 3 = -6 gives LO = 0xFFFFFFFA and HI = 0xFFFFFFFF.
    /// </summary>
    private static void MultiplySigned(CpuContext c, int rs, int rt, uint left, uint right) {
        long product = (long)(int)left * (long)(int)right;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(rs, rt, c.HI, c.LO, left, right, true);
    }
}
