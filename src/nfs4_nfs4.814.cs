/*
 * Fills a record in emulated memory, whose address arrives in A0, with default values. Most fields
 * get fixed constants, and two halfwords are copied from a fixed global address. Three loops build
 * small tables: a 16-byte index table, five pairs of byte triples with a zeroed block, and a word
 * table of multiples of 4096. Each register or memory step is followed, when CpuTracking is set,
 * by a matching Pgxp call that uses MIPS register numbers (4 = A0, 5 = A1, 0 = the zero register).
 * Every loop pass calls Interrupts.Poll first.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TrackSpec_SetDefault__FP10CTrackSpec_Orig(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory b = (PSMemory)m;
            c.A1 = c.A0; if (CpuTracking) Move(5, 4, c.A1);
            c.A2 = 0; if (CpuTracking) Move(6, 0, c.A2);
            // Lui and Addi build the address in two steps: 0x80110000 + 17572 = 0x801144A4. origV0
            // keeps the value before the add so the Pgxp Addi call gets its source operand.
            c.V0 = 2148597760u; if (CpuTracking) Lui(2, c.V0);
            uint origV0_0001B0 = c.V0;
            c.V0 = c.V0 + 17572; if (CpuTracking) Addi(2, 2, 17572, c.V0, origV0_0001B0);
            c.V1 = 1u; if (CpuTracking) Const(3, c.V1);
            b.WriteU16(c.A1, (ushort)0); if (CpuTracking) Sh(0, c.A1, 0u);
            c.A0 = b.ReadU16(c.V0 + 72u); if (CpuTracking) Lh(4, c.V0 + 72u, c.A0);
            // A3 = 23 feeds the second half of the first loop, which writes 23 minus the counter.
            c.A3 = 23; if (CpuTracking) Const(7, c.A3);
            b.WriteU16(c.A1 + 4u, (ushort)c.V1); if (CpuTracking) Sh(3, c.A1 + 4u, c.V1);
            b.WriteU16(c.A1 + 6u, (ushort)c.V1); if (CpuTracking) Sh(3, c.A1 + 6u, c.V1);
            b.WriteU16(c.A1 + 2u, (ushort)c.A0); if (CpuTracking) Sh(4, c.A1 + 2u, c.A0);
            c.A0 = b.ReadU16(c.V0 + 84u); if (CpuTracking) Lh(4, c.V0 + 84u, c.A0);
            c.V0 = 65536u; if (CpuTracking) Lui(2, c.V0);
            b.WriteU32(c.A1 + 16u, c.V0); if (CpuTracking) Sw(2, c.A1 + 16u, c.V0);
            c.V0 = 128u; if (CpuTracking) Const(2, c.V0);
            b.WriteU16(c.A1 + 10u, (ushort)c.V1); if (CpuTracking) Sh(3, c.A1 + 10u, c.V1);
            c.V1 = 200u; if (CpuTracking) Const(3, c.V1);
            b.WriteU32(c.A1 + 24u, c.V1); if (CpuTracking) Sw(3, c.A1 + 24u, c.V1);
            c.V1 = 8u; if (CpuTracking) Const(3, c.V1);
            b.WriteU32(c.A1 + 28u, c.V1); if (CpuTracking) Sw(3, c.A1 + 28u, c.V1);
            c.V1 = 2u; if (CpuTracking) Const(3, c.V1);
            b.WriteU32(c.A1 + 36u, c.V1); if (CpuTracking) Sw(3, c.A1 + 36u, c.V1);
            c.V1 = 1u; if (CpuTracking) Const(3, c.V1);
            b.WriteU32(c.A1 + 40u, c.V1); if (CpuTracking) Sw(3, c.A1 + 40u, c.V1);
            // Read as a signed 32-bit value, 4294963072 is -4224.
            c.V1 = 4294963072u; if (CpuTracking) Const(3, c.V1);
            b.WriteU32(c.A1 + 48u, c.V1); if (CpuTracking) Sw(3, c.A1 + 48u, c.V1);
            c.V1 = 19200u; if (CpuTracking) Const(3, c.V1);
            // Byte stores are mirrored with InvalidateMem instead of a store-tracking call like Sh
            // or Sw.
            b.WriteU8(c.A1 + 20u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 20u, c.V0);
            b.WriteU8(c.A1 + 21u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 21u, c.V0);
            b.WriteU8(c.A1 + 22u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 22u, c.V0);
            // Stores of constant zero come from the zero register, so the tracking call names
            // register 0.
            b.WriteU32(c.A1 + 32u, 0u); if (CpuTracking) Sw(0, c.A1 + 32u, 0u);
            b.WriteU32(c.A1 + 44u, 0u); if (CpuTracking) Sw(0, c.A1 + 44u, 0u);
            b.WriteU32(c.A1 + 52u, c.V1); if (CpuTracking) Sw(3, c.A1 + 52u, c.V1);
            b.WriteU8(c.A1 + 56u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 56u, c.V0);
            b.WriteU8(c.A1 + 57u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 57u, c.V0);
            b.WriteU8(c.A1 + 58u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 58u, c.V0);
            b.WriteU8(c.A1 + 60u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 60u, c.V0);
            b.WriteU8(c.A1 + 61u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 61u, c.V0);
            b.WriteU8(c.A1 + 62u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 62u, c.V0);
            b.WriteU8(c.A1 + 64u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 64u, c.V0);
            b.WriteU8(c.A1 + 65u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 65u, c.V0);
            b.WriteU8(c.A1 + 66u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 66u, c.V0);
            b.WriteU8(c.A1 + 68u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 68u, c.V0);
            b.WriteU8(c.A1 + 69u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 69u, c.V0);
            b.WriteU8(c.A1 + 70u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 70u, c.V0);
            b.WriteU16(c.A1 + 8u, (ushort)c.A0); if (CpuTracking) Sh(4, c.A1 + 8u, c.A0);
            // A2 counts from 0 to 15. V0 holds the test A2 < 8 before the loop so the first pass
            // can pick its branch, and it is recomputed at the end of each pass.
            c.V0 = (uint)((int)c.A2 < 8 ? 1 : 0); if (CpuTracking) Slti(2, 6, 8, c.V0, c.A2);
            while (true) {
                Interrupts.Poll(c, m);
                // For i < 8 the byte written is i, otherwise 23 - i. Bytes +72..+87 therefore
                // become 0..7 followed by 15, 14, …, 8; for example, i = 9 gives 14.
                if (c.V0 != 0) {
                    uint origA1_000204 = c.A1; uint origA2_000204 = c.A2; c.V1 = origA1_000204 + origA2_000204; if (CpuTracking) Add(3, 5, 6, c.V1, origA1_000204, origA2_000204);
                    b.WriteU8(c.V1 + 72u, (byte)c.A2); if (CpuTracking) InvalidateMem(c.V1 + 72u, c.A2);
                } else {
                    uint origA1_000208 = c.A1; uint origA2_000208 = c.A2; c.V1 = origA1_000208 + origA2_000208; if (CpuTracking) Add(3, 5, 6, c.V1, origA1_000208, origA2_000208);
                    uint origA3_000210 = c.A3; uint origA2_000210 = c.A2; c.V0 = origA3_000210 - origA2_000210; if (CpuTracking) Sub(2, 7, 6, c.V0, origA3_000210, origA2_000210);
                    b.WriteU8(c.V1 + 72u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.V1 + 72u, c.V0);
                }
                uint origA2_00024C = c.A2; c.A2 = c.A2 + 1; if (CpuTracking) Addi(6, 6, 1, c.A2, origA2_00024C);
                c.V0 = (uint)((int)c.A2 < 16 ? 1 : 0); if (CpuTracking) Slti(2, 6, 16, c.V0, c.A2);
                // The loop exits once A2 reaches 16, after exactly 16 passes.
                if (c.V0 == 0) break;
                c.V0 = (uint)((int)c.A2 < 8 ? 1 : 0); if (CpuTracking) Slti(2, 6, 8, c.V0, c.A2);
            }
            c.V0 = (uint)((int)c.A2 < 8 ? 1 : 0); if (CpuTracking) Slti(2, 6, 8, c.V0, c.A2);
            c.A2 = 0; if (CpuTracking) Move(6, 0, c.A2);
            // T0 = 50 and T1 = 70 form the (50, 50, 70) byte triples written in the next loop.
            c.T0 = 50; if (CpuTracking) Const(8, c.T0);
            c.T1 = 70; if (CpuTracking) Const(9, c.T1);
            // In the outer loop, A2 counts passes 0..4, and A0 walks the record in steps of 4, one
            // step per pass. A3 is the offset of the current 4-byte group in the zeroed block at
            // +196.
            c.A0 = c.A1; if (CpuTracking) Move(4, 5, c.A0);
            c.A3 = c.A2; if (CpuTracking) Move(7, 6, c.A3);
            c.V0 = 4; if (CpuTracking) Const(2, c.V0);
            // +88 is set to 0 and +92 to 4.
            b.WriteU32(c.A1 + 88u, 0u); if (CpuTracking) Sw(0, c.A1 + 88u, 0u);
            b.WriteU32(c.A1 + 92u, c.V0); if (CpuTracking) Sw(2, c.A1 + 92u, c.V0);
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = 0; if (CpuTracking) Move(3, 0, c.V1);
                // On pass i, the triples at +96+4i and +116+4i each get (50, 50, 70). This covers
                // +96..+115 and +116..+135, leaving the fourth byte of each group unwritten.
                b.WriteU8(c.A0 + 96u, (byte)c.T0); if (CpuTracking) InvalidateMem(c.A0 + 96u, c.T0);
                b.WriteU8(c.A0 + 97u, (byte)c.T0); if (CpuTracking) InvalidateMem(c.A0 + 97u, c.T0);
                b.WriteU8(c.A0 + 98u, (byte)c.T1); if (CpuTracking) InvalidateMem(c.A0 + 98u, c.T1);
                b.WriteU8(c.A0 + 116u, (byte)c.T0); if (CpuTracking) InvalidateMem(c.A0 + 116u, c.T0);
                b.WriteU8(c.A0 + 117u, (byte)c.T0); if (CpuTracking) InvalidateMem(c.A0 + 117u, c.T0);
                b.WriteU8(c.A0 + 118u, (byte)c.T1); if (CpuTracking) InvalidateMem(c.A0 + 118u, c.T1);
                uint origV1_00029C = c.V1; uint origA3_00029C = c.A3; c.V0 = origV1_00029C + origA3_00029C; if (CpuTracking) Add(2, 3, 7, c.V0, origV1_00029C, origA3_00029C);
                // The inner loop runs V1 from 0 to 3 and zeroes A1 + 196 + A3 + V1. With A3 taking
                // 0, 4, 8, 12 and 16 over the five outer passes, bytes +196..+215 all become 0.
                while (true) {
                    Interrupts.Poll(c, m);
                    uint origA1_0002C4 = c.A1; uint origV0_0002C4 = c.V0; c.V0 = origA1_0002C4 + origV0_0002C4; if (CpuTracking) Add(2, 5, 2, c.V0, origA1_0002C4, origV0_0002C4);
                    b.WriteU8(c.V0 + 196u, (byte)0); if (CpuTracking) InvalidateMem(c.V0 + 196u, 0u);
                    uint origV1_0002C8 = c.V1; c.V1 = c.V1 + 1; if (CpuTracking) Addi(3, 3, 1, c.V1, origV1_0002C8);
                    c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0); if (CpuTracking) Slti(2, 3, 4, c.V0, c.V1);
                    if (c.V0 == 0) break;
                    uint origV1_0002D4 = c.V1; uint origA3_0002D4 = c.A3; c.V0 = origV1_0002D4 + origA3_0002D4; if (CpuTracking) Add(2, 3, 7, c.V0, origV1_0002D4, origA3_0002D4);
                }
                uint origV1_0002DC = c.V1; uint origA3_0002DC = c.A3; c.V0 = origV1_0002DC + origA3_0002DC; if (CpuTracking) Add(2, 3, 7, c.V0, origV1_0002DC, origA3_0002DC);
                // The word at +216+4i is i shifted left by 12; for example, i = 3 gives 12288. The
                // table at +216..+235 ends up as 0, 4096, 8192, 12288, 16384.
                uint origA2_0002E0 = c.A2; c.V0 = c.A2 << 12; if (CpuTracking) Sll(2, 6, 12, c.V0, origA2_0002E0);
                b.WriteU32(c.A0 + 216u, c.V0); if (CpuTracking) Sw(2, c.A0 + 216u, c.V0);
                uint origA0_0002E8 = c.A0; c.A0 = c.A0 + 4; if (CpuTracking) Addi(4, 4, 4, c.A0, origA0_0002E8);
                uint origA2_0002EC = c.A2; c.A2 = c.A2 + 1; if (CpuTracking) Addi(6, 6, 1, c.A2, origA2_0002EC);
                c.V0 = (uint)((int)c.A2 < 5 ? 1 : 0); if (CpuTracking) Slti(2, 6, 5, c.V0, c.A2);
                // The break comes before the A3 step, so A3 advances only when another pass
                // follows. This keeps A3 equal to 4 × A2 at the start of each pass.
                if (c.V0 == 0) break;
                uint origA3_0002F4 = c.A3; c.A3 = c.A3 + 4; if (CpuTracking) Addi(7, 7, 4, c.A3, origA3_0002F4);
            }
            uint origA3_000300 = c.A3; c.A3 = c.A3 + 4; if (CpuTracking) Addi(7, 7, 4, c.A3, origA3_000300);
            // From here A0 = 8 and V1 = 16 are held as byte values. A0 no longer points into the
            // record, so all later stores use A1.
            c.A0 = 8; if (CpuTracking) Const(4, c.A0);
            c.V1 = 16; if (CpuTracking) Const(3, c.V1);
            // Read as a signed 32-bit value, 4294961080 is -6216.
            c.V0 = 4294961080u; if (CpuTracking) Const(2, c.V0);
            b.WriteU32(c.A1 + 140u, c.V0); if (CpuTracking) Sw(2, c.A1 + 140u, c.V0);
            // The value 238 is written to both +144 and +152.
            c.V0 = 238u; if (CpuTracking) Const(2, c.V0);
            b.WriteU32(c.A1 + 144u, c.V0); if (CpuTracking) Sw(2, c.A1 + 144u, c.V0);
            b.WriteU32(c.A1 + 152u, c.V0); if (CpuTracking) Sw(2, c.A1 + 152u, c.V0);
            c.V0 = 60u; if (CpuTracking) Const(2, c.V0);
            b.WriteU32(c.A1 + 156u, c.V0); if (CpuTracking) Sw(2, c.A1 + 156u, c.V0);
            c.V0 = 4000u; if (CpuTracking) Const(2, c.V0);
            b.WriteU32(c.A1 + 160u, c.V0); if (CpuTracking) Sw(2, c.A1 + 160u, c.V0);
            c.V0 = 10000u; if (CpuTracking) Const(2, c.V0);
            b.WriteU32(c.A1 + 164u, c.V0); if (CpuTracking) Sw(2, c.A1 + 164u, c.V0);
            c.V0 = 64u; if (CpuTracking) Const(2, c.V0);
            b.WriteU32(c.A1 + 168u, c.V0); if (CpuTracking) Sw(2, c.A1 + 168u, c.V0);
            c.V0 = 200u; if (CpuTracking) Const(2, c.V0);
            b.WriteU32(c.A1 + 172u, c.V0); if (CpuTracking) Sw(2, c.A1 + 172u, c.V0);
            c.V0 = 255u; if (CpuTracking) Const(2, c.V0);
            // Bytes +176..+178 are set to 255.
            b.WriteU8(c.A1 + 176u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 176u, c.V0);
            b.WriteU8(c.A1 + 177u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 177u, c.V0);
            b.WriteU8(c.A1 + 178u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 178u, c.V0);
            c.V0 = 12345u; if (CpuTracking) Const(2, c.V0);
            b.WriteU32(c.A1 + 180u, c.V0); if (CpuTracking) Sw(2, c.A1 + 180u, c.V0);
            c.V0 = 33u; if (CpuTracking) Const(2, c.V0);
            b.WriteU8(c.A1 + 184u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 184u, c.V0);
            b.WriteU8(c.A1 + 185u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 185u, c.V0);
            c.V0 = 25u; if (CpuTracking) Const(2, c.V0);
            b.WriteU8(c.A1 + 188u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 188u, c.V0);
            c.V0 = 10u; if (CpuTracking) Const(2, c.V0);
            b.WriteU8(c.A1 + 137u, (byte)c.V1); if (CpuTracking) InvalidateMem(c.A1 + 137u, c.V1);
            b.WriteU8(c.A1 + 186u, (byte)c.V1); if (CpuTracking) InvalidateMem(c.A1 + 186u, c.V1);
            b.WriteU8(c.A1 + 237u, (byte)c.V1); if (CpuTracking) InvalidateMem(c.A1 + 237u, c.V1);
            b.WriteU8(c.A1 + 238u, (byte)c.V1); if (CpuTracking) InvalidateMem(c.A1 + 238u, c.V1);
            c.V1 = 128u; if (CpuTracking) Const(3, c.V1);
            b.WriteU8(c.A1 + 189u, (byte)c.V0); if (CpuTracking) InvalidateMem(c.A1 + 189u, c.V0);
            c.V0 = 68u; if (CpuTracking) Const(2, c.V0);
            b.WriteU32(c.A1 + 244u, c.V0); if (CpuTracking) Sw(2, c.A1 + 244u, c.V0);
            c.V0 = 19660; if (CpuTracking) Const(2, c.V0);
            // A0 = 8 goes to bytes +136, +138 and +236.
            b.WriteU8(c.A1 + 136u, (byte)c.A0); if (CpuTracking) InvalidateMem(c.A1 + 136u, c.A0);
            b.WriteU8(c.A1 + 138u, (byte)c.A0); if (CpuTracking) InvalidateMem(c.A1 + 138u, c.A0);
            b.WriteU32(c.A1 + 148u, 0u); if (CpuTracking) Sw(0, c.A1 + 148u, 0u);
            b.WriteU8(c.A1 + 190u, (byte)0); if (CpuTracking) InvalidateMem(c.A1 + 190u, 0u);
            b.WriteU32(c.A1 + 192u, 0u); if (CpuTracking) Sw(0, c.A1 + 192u, 0u);
            b.WriteU8(c.A1 + 236u, (byte)c.A0); if (CpuTracking) InvalidateMem(c.A1 + 236u, c.A0);
            // V1 = 128 fills the triples at +240..+242 and, further down, +252..+254.
            b.WriteU8(c.A1 + 240u, (byte)c.V1); if (CpuTracking) InvalidateMem(c.A1 + 240u, c.V1);
            b.WriteU8(c.A1 + 241u, (byte)c.V1); if (CpuTracking) InvalidateMem(c.A1 + 241u, c.V1);
            b.WriteU8(c.A1 + 242u, (byte)c.V1); if (CpuTracking) InvalidateMem(c.A1 + 242u, c.V1);
            // Halfwords +256..+262 are cleared, so the highest byte this method writes is +263.
            b.WriteU16(c.A1 + 256u, (ushort)0); if (CpuTracking) Sh(0, c.A1 + 256u, 0u);
            b.WriteU16(c.A1 + 258u, (ushort)0); if (CpuTracking) Sh(0, c.A1 + 258u, 0u);
            b.WriteU16(c.A1 + 260u, (ushort)0); if (CpuTracking) Sh(0, c.A1 + 260u, 0u);
            b.WriteU16(c.A1 + 262u, (ushort)0); if (CpuTracking) Sh(0, c.A1 + 262u, 0u);
            b.WriteU32(c.A1 + 248u, c.V0); if (CpuTracking) Sw(2, c.A1 + 248u, c.V0);
            b.WriteU8(c.A1 + 252u, (byte)c.V1); if (CpuTracking) InvalidateMem(c.A1 + 252u, c.V1);
            b.WriteU8(c.A1 + 253u, (byte)c.V1); if (CpuTracking) InvalidateMem(c.A1 + 253u, c.V1);
            b.WriteU8(c.A1 + 254u, (byte)c.V1); if (CpuTracking) InvalidateMem(c.A1 + 254u, c.V1);
        }
    }
}
