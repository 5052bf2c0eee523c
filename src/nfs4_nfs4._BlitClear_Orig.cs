/*
 * Clears a rectangle by building a chain of command words in a fixed buffer at 0x8013FDEC and
 * passing that buffer to _gpu_dma_chain. A0 points to four halfwords (offsets 0, 2, 4 and 6), and
 * A1 holds a 24-bit colour plus a top flag bit. The halfwords at offsets 4 and 6 are clamped in
 * place against limits stored at 0x80124990 and 0x80124992. If the halfword at offset 0 and the
 * clamped offset-4 value are both multiples of 64, one six-word block is written. Otherwise a
 * nine-word block and a four-word block are written, and the second block is filled from three
 * _get_gpuinfo calls.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

#nullable disable

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Emulates a routine that receives its arguments in A0 and A1 and always returns 0 in V0.
        /// RA, S0, S1 and S2 are saved in a 32-byte stack frame and restored before returning. The
        /// caller's rectangle is modified in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _BlitClear_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the memory object to be a PSMemory; any other IMemory type throws
            // here.
            RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)m;
            // When Pgxp.CpuTracking is set, each emulated instruction is mirrored into PgxpCpu,
            // using the register numbers and the values before and after the step.
            uint _36180 = c.SP; c.SP = c.SP + unchecked((uint)-32); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _36180);
            // The rectangle pointer moves to T0 because A0 is reused as scratch and as the
            // argument register for later calls.
            c.T0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
            b.WriteU32(c.SP + 28, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA); b.WriteU32(c.SP + 24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2); b.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1); b.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // The same halfword is loaded twice: sign-extended into V1 for the signed comparisons,
            // and zero-extended into A0 as the value to keep when no clamping is needed.
            c.V1 = (uint)(short)(ushort)b.ReadU16(c.T0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + 4, c.V1);
            c.A0 = (ushort)b.ReadU16(c.T0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T0 + 4, c.A0);
            // The colour is copied into T1 so that it survives A1 being reused as the buffer
            // pointer.
            c.T1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, c.T1);
            // A negative offset-4 value is clamped to 0.
            if ((int)c.V1 < 0)
            {
                c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.V0 = 0x80120000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = (uint)(short)(ushort)b.ReadU16(c.V0 + 18832); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 18832, c.V0);
                uint _36194 = c.V0; c.V0 = c.V0 + unchecked((uint)-1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _36194);
                // V0 becomes 1 when limit-1 is signed-less than the value, which means the value
                // is too large.
                uint _36201 = c.V0; uint _36202 = c.V1; c.V0 = (uint)((int)_36201 < (int)_36202 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _36201, _36202);
                c.V1 = 0x80120000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = (ushort)b.ReadU16(c.V1 + 18832); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 18832, c.V1);
                // Both branches compute limit-1. Only the in-range branch then replaces it with
                // the original value. For example, with a limit of 1024, a value of 2000 becomes
                // 1023 and a value of 300 stays 300.
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 + unchecked((uint)-1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -1, c.V0, c.V1);
                }
                else
                {
                    c.V0 = c.V1 + unchecked((uint)-1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -1, c.V0, c.V1);
                    c.V0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                }
            }
            c.V1 = (uint)(short)(ushort)b.ReadU16(c.T0 + 6); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + 6, c.V1);
            c.A0 = (ushort)b.ReadU16(c.T0 + 6); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T0 + 6, c.A0);
            // The clamped value is written back before the offset-6 clamp starts. The check at
            // offset 4 below reads this stored value, not the original one.
            b.WriteU16(c.T0 + 4, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + 4, c.V0);
            // This block repeats the same clamp for offset 6, using the limit at 0x80124992 and
            // leaving the result in V1.
            if ((int)c.V1 < 0)
            {
                c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            }
            else
            {
                c.V0 = 0x80120000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = (uint)(short)(ushort)b.ReadU16(c.V0 + 18834); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 18834, c.V0);
                uint _36246 = c.V0; c.V0 = c.V0 + unchecked((uint)-1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _36246);
                uint _36253 = c.V0; uint _36254 = c.V1; c.V0 = (uint)((int)_36253 < (int)_36254 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _36253, _36254);
                c.V1 = 0x80120000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = (ushort)b.ReadU16(c.V1 + 18834); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 18834, c.V1);
                if (c.V0 != 0)
                {
                    uint _36270 = c.V1; c.V1 = c.V1 + unchecked((uint)-1); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, _36270);
                }
                else
                {
                    uint _36276 = c.V1; c.V1 = c.V1 + unchecked((uint)-1); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, _36276);
                    c.V1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                }
            }
            // Only the low six bits of the offset-0 halfword matter. A nonzero result forces the
            // nine-word path.
            c.V0 = (ushort)b.ReadU16(c.T0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0, c.V0);
            uint _36294 = c.V0; c.V0 = c.V0 & 63; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, _36294);
            bool aligned = false;
            // The clamped offset-6 value is stored on both branches. Only the zero branch goes on
            // to test offset 4.
            if (c.V0 != 0)
            {
                b.WriteU16(c.T0 + 6, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.T0 + 6, c.V1);
            }
            else
            {
                b.WriteU16(c.T0 + 6, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.T0 + 6, c.V1);
                // This rereads the clamped offset-4 value written earlier. The six-word path is
                // chosen only when this value is also a multiple of 64.
                c.V0 = b.ReadU16(c.T0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 4, c.V0);
                uint _36305 = c.V0; c.V0 = c.V0 & 63; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, _36305);
                if (c.V0 == 0)
                {
                    // Both branches load 0x05FF0000 into V0, but only the six-word path uses it.
                    c.V0 = 0x05FF0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    aligned = true;
                }
                else
                {
                    c.V0 = 0x05FF0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            // Nine-word path: the first block starts at A1 = 0x8013FDEC, and the second block
            // starts 40 bytes later at S0 = 0x8013FE14.
            if (!aligned)
            {
                c.A2 = 0x00FF0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                uint _36382 = c.A2; c.A2 = c.A2 | 65535; if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 65535, c.A2, _36382);
                c.A0 = 0xE4FF0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint _36398 = c.A0; c.A0 = c.A0 | 65535; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 65535, c.A0, _36398);
                c.A3 = 0x03FF0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                c.A1 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint _36421 = c.A1; c.A1 = c.A1 + unchecked((uint)-532); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -532, c.A1, _36421);
                c.S0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                uint _36433 = c.S0; c.S0 = c.S0 + unchecked((uint)-492); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -492, c.S0, _36433);
                // The first word combines a count and an address. The low 24 bits of S0 give
                // 0x13FE14, and 0x08 in the top byte gives 0x0813FE14. The count 8 matches the
                // eight words written at A1+4 to A1+32.
                uint _36447 = c.S0; uint _36454 = c.A2; c.V0 = _36447 & _36454; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 16, 6, c.V0, _36447, _36454);
                c.V1 = 0x08000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint _36472 = c.V0; uint _36480 = c.V1; c.V0 = _36472 | _36480; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _36472, _36480);
                c.S1 = 0xE3000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                c.S2 = 0xE5000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                b.WriteU32(c.A1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                c.V0 = 0xE6000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // This keeps the colour's low 24 bits and puts 0x60 in the top byte. The result is
                // stored at A1+24.
                uint _36509 = c.T1; uint _36516 = c.A2; c.A2 = _36509 & _36516; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 9, 6, c.A2, _36509, _36516);
                c.V1 = 0x60000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint _36484 = c.A2; uint _36499 = c.V1; c.A2 = _36484 | _36499; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 3, c.A2, _36484, _36499);
                b.WriteU32(c.A1 + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 16, c.V0);
                c.V0 = 0x80120000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 + 19092); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19092, c.V0);
                c.V1 = 0xE1000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                b.WriteU32(c.A1 + 4, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.A1 + 4, c.S1);
                b.WriteU32(c.A1 + 8, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 8, c.A0);
                b.WriteU32(c.A1 + 12, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.A1 + 12, c.S2);
                c.A0 = b.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                // This moves the colour's bit 31 to bit 10. For example, an A1 of 0x80000000 gives
                // 0x400.
                uint _36598 = c.T1; c.V0 = c.T1 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 9, 31, c.V0, _36598);
                uint _36607 = c.V0; c.V0 = c.V0 << 10; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, _36607);
                uint _36616 = c.V0; uint _36623 = c.V1; c.V0 = _36616 | _36623; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _36616, _36623);
                b.WriteU32(c.A1 + 24, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A1 + 24, c.A2);
                // The loaded word keeps only its low 11 bits. The flag bit and 0xE1 in the top
                // byte are then ORed in, and the result is stored at A1+20.
                uint _36655 = c.A0; c.A0 = c.A0 & 2047; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 2047, c.A0, _36655);
                uint _36668 = c.A0; uint _36675 = c.V0; c.A0 = _36668 | _36675; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, _36668, _36675);
                b.WriteU32(c.A1 + 20, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 20, c.A0);
                // The halfwords at offsets 0 and 2 are copied as one word into A1+28. The clamped
                // pair at offsets 4 and 6 goes into A1+32.
                c.V0 = b.ReadU32(c.T0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                uint _36708 = c.A3; c.A3 = c.A3 | 65535; if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 65535, c.A3, _36708);
                b.WriteU32(c.A1 + 28, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 28, c.V0);
                c.V0 = b.ReadU32(c.T0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 4, c.V0);
                c.A0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // This is the second block's first word: count 3 in the top byte and all ones in
                // the low 24 bits. The count matches the three words written at S0+4, S0+8 and
                // S0+12.
                b.WriteU32(c.S0, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0, c.A3);
                b.WriteU32(c.A1 + 32, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 32, c.V0);
                // RA is set to the emulated return address before each call, so the callee sees
                // the same link value. The caller's RA is restored from the stack at the end.
                c.RA = 0x8008F620; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The call is made with A0 = 3. Its V0 result is ORed with 0xE3000000 (held in S1)
                // and stored at S0+4. In the same way, call 4 gets 0xE4 and call 5 gets 0xE5 (held
                // in S2).
                _get_gpuinfo(c, m);
                // A0 is set for the next call before the current result is combined. This works
                // because the OR only reads V0 and S1.
                c.A0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // The first block writes 0xE3000000, 0xE4FFFFFF and 0xE5000000 at A1+4 to A1+12.
                // The second block writes words with the same top bytes, filled from _get_gpuinfo.
                uint _36759 = c.V0; uint _36767 = c.S1; c.V0 = _36759 | _36767; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, _36759, _36767);
                b.WriteU32(c.S0 + 4, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4, c.V0);
                c.RA = 0x8008F630; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _get_gpuinfo(c, m);
                c.A0 = 5; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V1 = 0xE4000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint _36800 = c.V0; uint _36808 = c.V1; c.V0 = _36800 | _36808; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _36800, _36808);
                b.WriteU32(c.S0 + 8, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8, c.V0);
                c.RA = 0x8008F644; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _get_gpuinfo(c, m);
                uint _36834 = c.V0; uint _36842 = c.S2; c.V0 = _36834 | _36842; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, _36834, _36842);
                b.WriteU32(c.S0 + 12, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12, c.V0);
            }
            else
            {
                // Six-word path: the first word becomes 0x05FFFFFF, meaning count 5 with all ones
                // in the low 24 bits. The five words follow at A2+4 to A2+20.
                uint _36862 = c.V0; c.V0 = c.V0 | 65535; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, _36862);
                c.V1 = 0x00FF0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint _36868 = c.V1; c.V1 = c.V1 | 65535; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, _36868);
                c.A2 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                uint _36872 = c.A2; c.A2 = c.A2 + unchecked((uint)-532); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -532, c.A2, _36872);
                b.WriteU32(c.A2, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                c.V0 = 0xE6000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // This keeps the colour's low 24 bits and puts 0x02 in the top byte, instead of
                // the 0x60 used on the nine-word path. The result is stored at A2+12.
                uint _36900 = c.T1; uint _36907 = c.V1; c.V1 = _36900 & _36907; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 9, 3, c.V1, _36900, _36907);
                c.A1 = 0x02000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                b.WriteU32(c.A2 + 4, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 4, c.V0);
                c.V0 = 0x80120000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 + 19092); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19092, c.V0);
                uint _36888 = c.V1; uint _36893 = c.A1; c.V1 = _36888 | _36893; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 5, c.V1, _36888, _36893);
                // This uses the same double indirection through 0x80124A94 and the same
                // bit-31-to-bit-10 move as the nine-word path. It builds the 0xE1 word stored at
                // A2+8.
                c.A0 = b.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                uint _36945 = c.T1; c.V0 = c.T1 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 9, 31, c.V0, _36945);
                uint _36954 = c.V0; c.V0 = c.V0 << 10; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, _36954);
                b.WriteU32(c.A2 + 12, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 12, c.V1);
                c.V1 = 0xE1000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint _36963 = c.V0; uint _36970 = c.V1; c.V0 = _36963 | _36970; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _36963, _36970);
                uint _36984 = c.A0; c.A0 = c.A0 & 2047; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 2047, c.A0, _36984);
                uint _36997 = c.A0; uint _37004 = c.V0; c.A0 = _36997 | _37004; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, _36997, _37004);
                b.WriteU32(c.A2 + 8, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A2 + 8, c.A0);
                // The two rectangle words, position and clamped size, go last at A2+16 and A2+20.
                c.V0 = b.ReadU32(c.T0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                b.WriteU32(c.A2 + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 16, c.V0);
                c.V0 = b.ReadU32(c.T0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 4, c.V0);
                b.WriteU32(c.A2 + 20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 20, c.V0);
            }
            // Both paths start their chain at 0x8013FDEC, so _gpu_dma_chain always receives the
            // same buffer address.
            c.A0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint _37040 = c.A0; c.A0 = c.A0 + unchecked((uint)-532); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -532, c.A0, _37040);
            c.RA = 0x8008F6CC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _gpu_dma_chain(c, m);
            // V0 is set to 0 after the call, so any value returned by _gpu_dma_chain is discarded.
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // The saved registers are reloaded from the same frame offsets used at entry. The
            // frame is released last so that SP is back to its entry value.
            c.RA = b.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = b.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = b.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = b.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint _37100 = c.SP; c.SP = c.SP + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _37100);
        }
    }
}
#nullable restore
