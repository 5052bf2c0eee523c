/*
 * Queues three packets for the rectangle whose address arrives in c.A0 and links each one into a
 * list whose head word is stored at 528482304. The public entry runs the hook in slot 843 if one
 * is set, and otherwise runs DrawShape_SubtractNFS4RectEdges__FR4RECT_Orig. That body loops twice,
 * building one 36-byte packet per pass. It then builds a 12-byte packet and passes it to
 * SetDrawMode_nfs4 together with the result of GetTPage_nfs4. Each packet is taken from a bump
 * pointer stored at 528482308 and inserted right after the head, so the last packet built ends up
 * first.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_front {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(843)]
        public static void DrawShape_SubtractNFS4RectEdges__FR4RECT(CpuContext c, IMemory m) {
            // A registered hook replaces the whole body; the _Orig method then does not run.
            var __hook = __HookSlots[843];
            if (__hook != null) { __hook(c, m); return; }
            DrawShape_SubtractNFS4RectEdges__FR4RECT_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawShape_SubtractNFS4RectEdges__FR4RECT_Orig(CpuContext c, IMemory m) {
            // The cast throws if m is not a PSMemory.
            PSMemory b = (PSMemory) m;
            uint temp_sp = c.SP;
            // The 32-byte frame holds a fifth call argument at SP+16, the saved S0 at SP+24 and
            // the saved RA at SP+28.
            c.SP = c.SP - 32;
            // Each Pgxp.CpuTracking line repeats the step before it for the tracker and never
            // changes c or memory; keep them in step when editing the arithmetic.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, temp_sp);
            // T1 keeps the rectangle address for both passes, because A0 is reused as the packet
            // pointer.
            c.T1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
            c.T5 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(13, 0, c.T5);
            c.T6 = 528482304;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(14, c.T6);
            uint temp_at = c.T6;
            // T6 becomes 528482308, the address of the word holding the next free packet address.
            c.T6 = c.T6 | 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(14, 14, 4, c.T6, temp_at);
            b.WriteU32(c.SP + 24U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24U, c.S0);
            // S0 now holds the address of the list head word, which is why S0 had to be saved
            // first.
            c.S0 = 528482304;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.T0 = 16711680;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            temp_at = c.T0;
            // T0 becomes 16777215, a mask for the low 24 bits, and T7 on the next line is the mask
            // for the high 8 bits.
            c.T0 = c.T0 | 65535U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, 65535, c.T0, temp_at);
            c.T7 = 4278190080;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(15, c.T7);
            c.T4 = 8388608;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
            temp_at = c.T4;
            // T4 becomes 8388608 | 32896 = 8421504; each pass writes this word at offsets 4 and 20
            // of the packet.
            c.T4 = c.T4 | 32896U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(12, 12, 32896, c.T4, temp_at);
            b.WriteU32(c.SP + 28U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28U, c.RA);
            // The rectangle is read as four unsigned halfwords at offsets 0, 2, 4 and 6.
            c.V0 = b.ReadU16(c.T1 + 2U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T1 + 2U, c.V0);
            c.V1 = b.ReadU16(c.T1 + 6U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T1 + 6U, c.V1);
            temp_at = c.V0;
            c.V0 = c.V0 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, temp_at);
            // T3 = h2 + 1, and T2 below = h2 + h6; for h2=20 and h6=40 this gives T3=21 and T2=60.
            c.T3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(11, 2, c.T3);
            temp_at = c.V0;
            uint temp_t6 = c.V1;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_at, temp_t6);
            temp_t6 = c.V0;
            c.T2 = c.V0 - 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, -1, c.T2, temp_t6);
            c.V1 = b.ReadU16(c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T1, c.V1);
            c.V0 = b.ReadU16(c.T1 + 4U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T1 + 4U, c.V0);
            temp_t6 = c.V1;
            // A3 = h0 + 2 is the first pass's value for offsets 8 and 24; for h0=10 it is 12.
            c.A3 = c.V1 + 2U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 3, 2, c.A3, temp_t6);
            temp_at = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, temp_at);
            uint temp_v0 = c.V0;
            // The shift left by 16 and arithmetic shift right by 19 sign-extend the low 16 bits of
            // h4 and divide by 8, rounding down; h4=80 gives 10.
            c.V0 = (uint)((int)c.V0 >> 19);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 19, c.V0, temp_v0);
            temp_at = c.V1;
            temp_v0 = c.V0;
            // A2 = h0 + h4/8 is the first pass's value for offsets 16 and 32; 10 + 10 = 20.
            c.A2 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 2, c.A2, temp_at, temp_v0);
            // T5 counts the passes: it becomes 1 after the first packet and 2 after the second,
            // and the break fires at 2, so exactly two packets are built here.
            while (true) {
                uint temp_a0_34;
                Interrupts.Poll(c, m);
                c.A0 = b.ReadU32(c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T6, c.A0);
                c.A1 = b.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
                c.V1 = b.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                c.V0 = b.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                uint temp_v1 = c.V1;
                temp_a0_34 = c.T7;
                // The new packet's first word keeps its own high byte and takes the low 24 bits of
                // the head word, so the packet now points where the head pointed.
                c.V1 = temp_v1 & temp_a0_34;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 15, c.V1, temp_v1, temp_a0_34);
                temp_at = c.V0;
                temp_t6 = c.T0;
                c.V0 = temp_at & temp_t6;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, temp_at, temp_t6);
                temp_a0_34 = c.V1;
                temp_v0 = c.V0;
                c.V1 = temp_a0_34 | temp_v0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_a0_34, temp_v0);
                b.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                c.V1 = b.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                temp_at = c.A0;
                c.V0 = c.A0 + 36U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 36, c.V0, temp_at);
                // The bump pointer advances by 36 bytes, so the next pass gets a fresh packet.
                b.WriteU32(c.T6, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T6, c.V0);
                temp_at = c.A0;
                temp_t6 = c.T0;
                c.V0 = temp_at & temp_t6;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 8, c.V0, temp_at, temp_t6);
                temp_a0_34 = c.V1;
                temp_v0 = c.T7;
                c.V1 = temp_a0_34 & temp_v0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 15, c.V1, temp_a0_34, temp_v0);
                temp_v1 = c.V1;
                temp_v0 = c.V0;
                // The head keeps its high byte and takes the low 24 bits of the packet address,
                // which completes the insert right after the head.
                c.V1 = temp_v1 | temp_v0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_v1, temp_v0);
                c.V0 = 58;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.A1, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                b.WriteU32(c.A0 + 4U, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A0 + 4U, c.T4);
                // Byte 7 lies inside the word written at offset 4, so it must be written after
                // that word or the word would overwrite it.
                b.WriteU8(c.A0 + 7U, (byte) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7U, c.V0);
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Byte 3 lies inside the header word written by the link step and is written after
                // it for the same reason.
                b.WriteU8(c.A0 + 3U, (byte) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3U, c.V0);
                temp_at = c.T3;
                c.V0 = c.T3 + 2U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 11, 2, c.V0, temp_at);
                b.WriteU16(c.A0 + 10U, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 10U, c.V0);
                temp_at = c.T2;
                // Offset 26 gets T2 - 2; with T2=60 this is 58, while offset 10 gets T3 + 2 = 23.
                c.V0 = c.T2 - 2U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 10, -2, c.V0, temp_at);
                temp_at = c.T5;
                c.V1 = c.T5 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 13, 1, c.V1, temp_at);
                c.T5 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(13, 3, c.T5);
                temp_at = c.V1;
                c.V1 = c.V1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, temp_at);
                temp_a0_34 = c.V1;
                // The counter is sign-extended from its low 16 bits before the signed test against
                // 2.
                c.V1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, temp_a0_34);
                b.WriteU32(c.A0 + 20U, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A0 + 20U, c.T4);
                b.WriteU32(c.A0 + 28U, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 28U, 0);
                b.WriteU32(c.A0 + 12U, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 12U, 0);
                // With the example rectangle, the first packet gets 12, 20, 21, 12, 58, 20 and 60
                // at offsets 8, 16, 18, 24, 26, 32 and 34.
                b.WriteU16(c.A0 + 8U, (ushort) c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A0 + 8U, c.A3);
                b.WriteU16(c.A0 + 16U, (ushort) c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 16U, c.A2);
                b.WriteU16(c.A0 + 18U, (ushort) c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(11, c.A0 + 18U, c.T3);
                b.WriteU16(c.A0 + 24U, (ushort) c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A0 + 24U, c.A3);
                b.WriteU16(c.A0 + 26U, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 26U, c.V0);
                b.WriteU16(c.A0 + 32U, (ushort) c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 32U, c.A2);
                b.WriteU16(c.A0 + 34U, (ushort) c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.A0 + 34U, c.T2);
                c.A0 = b.ReadU16(c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T1, c.A0);
                c.V0 = b.ReadU16(c.T1 + 4U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T1 + 4U, c.V0);
                temp_v1 = c.V1;
                c.V1 = ((int)c.V1 < 2) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, 2, c.V1, temp_v1);
                temp_at = c.A0;
                temp_v0 = c.V0;
                // A0 = h0 + h4 - 2 is the second pass's value for offsets 8 and 24; 10 + 80 - 2 =
                // 88.
                c.A0 = temp_at + temp_v0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, temp_at, temp_v0);
                temp_at = c.A0;
                c.A0 = c.A0 - 2U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -2, c.A0, temp_at);
                c.A3 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
                temp_at = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, temp_at);
                temp_v0 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 19);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 19, c.V0, temp_v0);
                // The exit test comes after the second pass's A3 and V0 are set, but the test uses
                // the counter computed earlier in the loop.
                if (c.V1 == 0U) {
                    break;
                }
                temp_at = c.A0;
                temp_v0 = c.V0;
                // A2 = A0 - h4/8 for the second pass; 88 - 10 = 78.
                c.A2 = temp_at - temp_v0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 4, 2, c.A2, temp_at, temp_v0);
            }
            temp_at = c.A0;
            temp_v0 = c.V0;
            c.A2 = temp_at - temp_v0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 4, 2, c.A2, temp_at, temp_v0);
            // T3 and T1 were reused during the loop, so the pointer address and the 24-bit mask
            // are built again here.
            c.T3 = 528482304;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            uint temp_t3 = c.T3;
            c.T3 = c.T3 | 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, 4, c.T3, temp_t3);
            c.T1 = 16711680;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            uint temp_t1 = c.T1;
            c.T1 = c.T1 | 65535U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 65535, c.T1, temp_t1);
            // These arguments for GetTPage_nfs4 (2, 2, 0, 256) are set before the linking steps,
            // which use only other registers, so they reach the call unchanged.
            c.A0 = 2U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.A2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = 256U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.T2 = 4278190080;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            // S0 gets the next free block; it is used as a 12-byte packet and read again as the
            // SetDrawMode_nfs4 target after the GetTPage_nfs4 call.
            c.S0 = b.ReadU32(c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.T3, c.S0);
            c.T0 = 528482304;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            c.T0 = b.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0, c.T0);
            c.V1 = b.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            c.V0 = b.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
            uint temp_v1_2 = c.V1;
            uint temp_t2 = c.T2;
            // This is the same insert-after-head linking as in the loop, applied to the 12-byte
            // packet.
            c.V1 = temp_v1_2 & temp_t2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 10, c.V1, temp_v1_2, temp_t2);
            uint temp_v0_7 = c.V0;
            uint temp_t1_2 = c.T1;
            c.V0 = temp_v0_7 & temp_t1_2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, temp_v0_7, temp_t1_2);
            uint temp_v1_3 = c.V1;
            uint temp_v0_8 = c.V0;
            c.V1 = temp_v1_3 | temp_v0_8;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_v1_3, temp_v0_8);
            b.WriteU32(c.S0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
            uint temp_s0 = c.S0;
            // The bump pointer advances by 12 bytes for this packet.
            c.V1 = c.S0 + 12U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, 12, c.V1, temp_s0);
            c.V0 = b.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
            uint temp_s0_2 = c.S0;
            uint temp_t1_3 = c.T1;
            c.T1 = temp_s0_2 & temp_t1_3;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 16, 9, c.T1, temp_s0_2, temp_t1_3);
            b.WriteU32(c.T3, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
            uint temp_v0_9 = c.V0;
            uint temp_t2_2 = c.T2;
            c.V0 = temp_v0_9 & temp_t2_2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, temp_v0_9, temp_t2_2);
            uint temp_v0_10 = c.V0;
            uint temp_t1_4 = c.T1;
            c.V0 = temp_v0_10 | temp_t1_4;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, temp_v0_10, temp_t1_4);
            b.WriteU32(c.T0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
            // RA is loaded with a fixed value before each call, so c.RA holds what a callee would
            // see as its return address.
            c.RA = 0x8004C468U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.GetTPage_nfs4(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            uint temp_v0_11 = c.V0;
            // SetDrawMode_nfs4 receives S0, 0, 0 and the low 16 bits of the GetTPage_nfs4 result,
            // plus a fifth argument of 0 stored at SP+16.
            c.A3 = c.V0 & 65535U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 2, 65535, c.A3, temp_v0_11);
            b.WriteU32(c.SP + 16U, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0);
            c.RA = 0x8004C480U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.SetDrawMode_nfs4(c, m);
            // RA and S0 are restored and the frame released, so the caller gets back its own S0
            // and SP.
            c.RA = b.ReadU32(c.SP + 28U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28U, c.RA);
            c.S0 = b.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24U, c.S0);
            uint temp_sp_2 = c.SP;
            c.SP = c.SP + 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, temp_sp_2);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(844)]
        public static void DrawShape_NFS4RoundRectangle__FiR4RECTs(CpuContext c, IMemory m) {
            // Slot 844 follows the same rule: a registered hook fully replaces the call.
            var __hook = __HookSlots[844];
            if (__hook != null) { __hook(c, m); return; }
            DrawShape_NFS4RoundRectangle__FiR4RECTs_Orig(c, m);
        }
    }
}
