/*
 * Appends a box packet and a draw-mode packet to a linked list in memory, using the eight int
 * arguments as corner positions and per-corner words. It takes a write cursor stored at 0x1F800004
 * and a list-head pointer stored at 0x1F800000. It builds a 36-byte packet with four corners from
 * the register arguments and four 32-bit words from the stack, then reserves a 12-byte packet that
 * SetDrawMode_nfs4 fills using the value GetTPage_nfs4 returns. Each packet is spliced in at the
 * head, and the cursor advances past it. Registers S0–S5 and RA are saved in a 0x38-byte frame and
 * restored before returning. When Pgxp.CpuTracking is on, every register or memory step is
 * mirrored to PgxpCpu using MIPS register numbers.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Subtractive Box Front-End Setup
        /// </summary>
        /// <param name="c">CPU context</param>
        /// <param name="m">Memory</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SubtractiveBox__Fiiiiiiii_Orig(CpuContext c, IMemory m)
        {
            // Throws InvalidCastException unless m is a PSMemory.
            var mem = (PSMemory)m;
            unchecked
            {
                // Keeps the old SP for the PGXP Addi record. Later, temp_sp and temp_rt hold the
                // pre-operation source values for each tracked instruction.
                uint temp_sp = c.SP;
                // Opens a 56-byte frame. The caller's stack arguments at its SP+0x10..0x1C now sit
                // at SP+0x48..0x54 (0x38+0x10 = 0x48).
                c.SP -= 0x38;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)unchecked((ushort)-56), c.SP, temp_sp);
                mem.WriteU32((c.SP + 0x1C), c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 0x1C), c.S1);
                // S1 holds the first argument and T4 the second; both are used as the base x and y
                // of the corners.
                c.S1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                c.T4 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(12, 5, c.T4);
                mem.WriteU32((c.SP + 0x20), c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 0x20), c.S2);
                // S2 ends up as 0x1F800004, the address of the packet write cursor. S4, set below,
                // is 0x1F800000, the address of the list-head pointer.
                c.S2 = 0x1F800000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                temp_sp = c.S2;
                c.S2 = (c.S2 | 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, 0x4, c.S2, temp_sp);
                // T2 becomes 0x00FFFFFF and T3 becomes 0xFF000000. These masks split a word into
                // its high byte and its 24-bit link.
                c.T2 = 0xFF0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                temp_sp = c.T2;
                c.T2 = (c.T2 | 0xFFFF);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, 0xFFFF, c.T2, temp_sp);
                // A0 and A1 are both 2 and are the first two GetTPage_nfs4 arguments. Nothing
                // writes them again before that call.
                c.A0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                mem.WriteU32((c.SP + 0x2C), c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (c.SP + 0x2C), c.S5);
                temp_sp = c.S1;
                uint temp_rt = c.A2;
                // S5 is the first argument plus the third. A2 must be read here, before the next
                // line clears it to serve as a GetTPage_nfs4 argument. Example: 10 + 50 = 60.
                c.S5 = (c.S1 + c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Add(21, 17, 6, c.S5, temp_sp, temp_rt);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                mem.WriteU32((c.SP + 0x24), c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 0x24), c.S3);
                temp_sp = c.T4;
                temp_rt = c.A3;
                // S3 is the second argument plus the fourth, read before A3 is reused for 0x100.
                // Example: 20 + 30 = 50.
                c.S3 = (c.T4 + c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Add(19, 12, 7, c.S3, temp_sp, temp_rt);
                c.A3 = 0x100;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                mem.WriteU32((c.SP + 0x28), c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 0x28), c.S4);
                c.S4 = 0x1F800000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
                c.T3 = 0xFF000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                mem.WriteU32((c.SP + 0x30), c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 0x30), c.RA);
                mem.WriteU32((c.SP + 0x18), c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 0x18), c.S0);
                // T0 is the new packet's address, taken from the cursor. T1 is the list head,
                // whose low 24 bits link to the current first packet.
                c.T0 = mem.ReadU32(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S2, c.T0);
                c.T1 = mem.ReadU32(c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S4, c.T1);
                c.V1 = mem.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0, c.V1);
                c.V0 = mem.ReadU32(c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1, c.V0);
                temp_sp = c.V1;
                temp_rt = c.T3;
                // Splice step one: keep the packet word's high byte and take the head's 24-bit
                // link, so the new packet points to the old first packet.
                c.V1 = (c.V1 & c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 11, c.V1, temp_sp, temp_rt);
                temp_sp = c.V0;
                temp_rt = c.T2;
                c.V0 = (c.V0 & c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, temp_sp, temp_rt);
                temp_sp = c.V1;
                temp_rt = c.V0;
                c.V1 = (c.V1 | c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_sp, temp_rt);
                mem.WriteU32(c.T0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0, c.V1);
                // Loads stack arguments five to eight, one 32-bit word per corner.
                c.T5 = mem.ReadU32((c.SP + 0x48));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (c.SP + 0x48), c.T5);
                c.T6 = mem.ReadU32((c.SP + 0x4C));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, (c.SP + 0x4C), c.T6);
                c.T7 = mem.ReadU32((c.SP + 0x50));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (c.SP + 0x50), c.T7);
                c.S0 = mem.ReadU32((c.SP + 0x54));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 0x54), c.S0);
                c.V0 = mem.ReadU32(c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1, c.V0);
                temp_sp = c.T0;
                // Moves the cursor 0x24 bytes on: a 4-byte link word plus eight data words (4 +
                // 8×4 = 36).
                c.V1 = (c.T0 + 0x24);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 8, (short)unchecked((ushort)36), c.V1, temp_sp);
                mem.WriteU32(c.S2, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2, c.V1);
                temp_sp = c.T0;
                temp_rt = c.T2;
                // Splice step two: the head keeps its high byte and its low 24 bits now hold the
                // new packet's address.
                c.V1 = (c.T0 & c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 8, 10, c.V1, temp_sp, temp_rt);
                temp_sp = c.V0;
                temp_rt = c.T3;
                c.V0 = (c.V0 & c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 11, c.V0, temp_sp, temp_rt);
                temp_sp = c.V0;
                temp_rt = c.V1;
                c.V0 = (c.V0 | c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_sp, temp_rt);
                mem.WriteU32(c.T1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T1, c.V0);
                c.V0 = 0x8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Writes the word count 8 into the top byte of the link word stored at +0. It must
                // come after that store or it would be overwritten.
                mem.WriteU8((c.T0 + 0x3), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.T0 + 0x3), c.V0);
                c.V0 = 0x3A;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The four corner words go to +4, +0xC, +0x14 and +0x1C, each just before its x/y
                // pair.
                mem.WriteU32((c.T0 + 0x4), c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(13, (c.T0 + 0x4), c.T5);
                mem.WriteU32((c.T0 + 0xC), c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(14, (c.T0 + 0xC), c.T6);
                mem.WriteU32((c.T0 + 0x14), c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(15, (c.T0 + 0x14), c.T7);
                mem.WriteU32((c.T0 + 0x1C), c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.T0 + 0x1C), c.S0);
                // The 0x3A byte lands at +7, the top byte of the word written at +4. It must
                // follow that store to survive.
                mem.WriteU8((c.T0 + 0x7), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.T0 + 0x7), c.V0);
                // Corner order is (x,y), (x+w,y), (x,y+h), (x+w,y+h), with each coordinate cut to
                // 16 bits. Example with arguments 10, 20, 50, 30: (10,20), (60,20), (10,50),
                // (60,50).
                mem.WriteU16((c.T0 + 0x8), (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (c.T0 + 0x8), c.S1);
                mem.WriteU16((c.T0 + 0xA), (ushort)c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(12, (c.T0 + 0xA), c.T4);
                mem.WriteU16((c.T0 + 0x10), (ushort)c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(21, (c.T0 + 0x10), c.S5);
                mem.WriteU16((c.T0 + 0x12), (ushort)c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(12, (c.T0 + 0x12), c.T4);
                mem.WriteU16((c.T0 + 0x18), (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (c.T0 + 0x18), c.S1);
                mem.WriteU16((c.T0 + 0x1A), (ushort)c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(19, (c.T0 + 0x1A), c.S3);
                mem.WriteU16((c.T0 + 0x20), (ushort)c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(21, (c.T0 + 0x20), c.S5);
                mem.WriteU16((c.T0 + 0x22), (ushort)c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(19, (c.T0 + 0x22), c.S3);
                // Reads the cursor again, now past the box packet, and splices a second packet in
                // the same way. Walking from the head, this packet comes before the box packet.
                c.S0 = mem.ReadU32(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S2, c.S0);
                c.T0 = mem.ReadU32(c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S4, c.T0);
                c.V1 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                c.V0 = mem.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                temp_sp = c.V1;
                temp_rt = c.T3;
                c.V1 = (c.V1 & c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 11, c.V1, temp_sp, temp_rt);
                temp_sp = c.V0;
                temp_rt = c.T2;
                c.V0 = (c.V0 & c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, temp_sp, temp_rt);
                temp_sp = c.V1;
                temp_rt = c.V0;
                c.V1 = (c.V1 | c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_sp, temp_rt);
                mem.WriteU32(c.S0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                temp_sp = c.S0;
                // This packet takes 12 bytes.
                c.V1 = (c.S0 + 0xC);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)unchecked((ushort)12), c.V1, temp_sp);
                c.V0 = mem.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                temp_sp = c.S0;
                temp_rt = c.T2;
                // T2 is overwritten here with the packet's 24-bit address; the mask is not needed
                // after this.
                c.T2 = (c.S0 & c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 16, 10, c.T2, temp_sp, temp_rt);
                mem.WriteU32(c.S2, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2, c.V1);
                temp_sp = c.V0;
                temp_rt = c.T3;
                c.V0 = (c.V0 & c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 11, c.V0, temp_sp, temp_rt);
                temp_sp = c.V0;
                temp_rt = c.T2;
                c.V0 = (c.V0 | c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, temp_sp, temp_rt);
                mem.WriteU32(c.T0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
                // RA is set to the MIPS return address for the call. GetTPage_nfs4 runs with
                // arguments (2, 2, 0, 0x100) and returns its value in V0.
                c.RA = 0x8001C380;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.GetTPage_nfs4(c, m);
                // SetDrawMode_nfs4 receives the 12-byte packet address, 0, 0, the low 16 bits of
                // the GetTPage_nfs4 result, and a fifth argument of 0 at SP+0x10.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                c.A3 = (c.V0 & 0xFFFF);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 2, (ushort)0xFFFF, c.A3, c.V0);
                mem.WriteU32((c.SP + 0x10), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 0x10), 0x0);
                c.RA = 0x8001C398;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.SetDrawMode_nfs4(c, m);
                // Restores RA and S0–S5 from the frame in reverse order of saving, then releases
                // the 0x38 bytes.
                c.RA = mem.ReadU32((c.SP + 0x30));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 0x30), c.RA);
                c.S5 = mem.ReadU32((c.SP + 0x2C));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (c.SP + 0x2C), c.S5);
                c.S4 = mem.ReadU32((c.SP + 0x28));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 0x28), c.S4);
                c.S3 = mem.ReadU32((c.SP + 0x24));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 0x24), c.S3);
                c.S2 = mem.ReadU32((c.SP + 0x20));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 0x20), c.S2);
                c.S1 = mem.ReadU32((c.SP + 0x1C));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 0x1C), c.S1);
                c.S0 = mem.ReadU32((c.SP + 0x18));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 0x18), c.S0);
                temp_sp = c.SP;
                c.SP = (c.SP + 0x38);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)unchecked((ushort)56), c.SP, temp_sp);
            }
        }
    }
}
