/*
 * Builds one four-corner textured polygon packet from a shape record and links it into a display
 * list, using MIPS-style registers held in CpuContext. The packet is taken from a bump pointer
 * stored in the word at 528482304 + 4, which is then advanced by 52 bytes. The packet is spliced
 * in front of whatever the head (pointed to by the word at 528482304) linked to before, and the
 * head is pointed at it. Four words from a caller array, a value from GetClut_nfs4, a packed page
 * halfword, four screen corners scaled through fixedmult, and byte texture coordinates are written
 * into it. Flag bit 0 selects semi-transparency, and bits 2 and 1 move the origin and negate the
 * width or height. Each step is also reported to the Pgxp tracker when CpuTracking is on.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Recompiled;
using static Recompiled.nfs4_nfs4;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Inputs: A0 points to the shape record and A1 holds the flag bits. A2 and A3 are the
        /// screen x and y. The caller's stack holds four more arguments at its SP+16..28, which
        /// appear at SP+80..92 once the 64-byte frame is pushed: a horizontal factor, a vertical
        /// factor, a pointer to four words, and a value whose low two bits go into the page
        /// halfword.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ScaleGouraudShape__FP18tTexture_ShapeInfoiiiiiPii_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the memory object is not a PSMemory, so this
            // method only runs against that implementation.
            PSMemory b = (PSMemory)m;
            // Adding the unsigned form of -64 to SP pushes a 64-byte frame. Offsets 24..60 hold
            // the saved registers, and offset 16 is used as a scratch halfword that must survive
            // the calls below.
            uint stackSize = unchecked((uint)(-64));
            c.SP = (uint)((int)c.SP + stackSize);
            // Every Pgxp call mirrors the operation just done, naming registers by their MIPS
            // index (29 is SP, 31 is RA, 16..23 are S0..S7, 30 is FP). It is passed the new and
            // old values so the tracker can follow them.
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)stackSize, c.SP, (uint)((int)c.SP - stackSize));
            // Each saved register is stored before it is overwritten with an argument. The saves
            // are interleaved with the argument moves, but no register is changed before its old
            // value is in the frame.
            b.WriteU32((uint)((int)(c.SP + 40)), c.S4);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, (uint)((int)(c.SP + 40)), c.S4);
            // S4 keeps the shape record pointer across the calls. All later reads at S4+4 through
            // S4+26 depend on it.
            c.S4 = c.A0;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 4, c.S4);
            b.WriteU32((uint)((int)(c.SP + 52)), c.S7);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, (uint)((int)(c.SP + 52)), c.S7);
            // S7 keeps the flag bits. Only values 1, 2 and 4 are tested: bit 0 goes to
            // SetSemiTrans, and bits 2 and 1 drive the two mirror branches.
            c.S7 = c.A1;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(23, 5, c.S7);
            b.WriteU32((uint)((int)(c.SP + 48)), c.S6);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, (uint)((int)(c.SP + 48)), c.S6);
            // S6 and S5 carry the screen x and y. The mirror branches may add a scaled extent to
            // them before any corner is written.
            c.S6 = c.A2;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 6, c.S6);
            b.WriteU32((uint)((int)(c.SP + 44)), c.S5);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, (uint)((int)(c.SP + 44)), c.S5);
            c.S5 = c.A3;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 7, c.S5);
            // T0 becomes the address of the word holding the next free packet pointer. It is read
            // into S3 and written back later.
            c.T0 = 528482304;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0);
            uint oldT0 = c.T0;
            c.T0 = oldT0 | 4;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(8, 8, (ushort)4, c.T0, oldT0);
            // A1 becomes the 24-bit mask 0x00FFFFFF. It is used to keep only the link part of a
            // word when splicing the packet into the list.
            c.A1 = 16711680;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
            uint oldA1_0 = c.A1;
            c.A1 = oldA1_0 | 65535;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(5, 5, (ushort)65535, c.A1, oldA1_0);
            // RA and FP must be saved because this method makes several calls and uses FP as a
            // flag register.
            b.WriteU32((uint)((int)(c.SP + 60)), c.RA);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (uint)((int)(c.SP + 60)), c.RA);
            b.WriteU32((uint)((int)(c.SP + 56)), c.FP);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(30, (uint)((int)(c.SP + 56)), c.FP);
            b.WriteU32((uint)((int)(c.SP + 36)), c.S3);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, (uint)((int)(c.SP + 36)), c.S3);
            b.WriteU32((uint)((int)(c.SP + 32)), c.S2);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, (uint)((int)(c.SP + 32)), c.S2);
            b.WriteU32((uint)((int)(c.SP + 28)), c.S1);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (uint)((int)(c.SP + 28)), c.S1);
            b.WriteU32((uint)((int)(c.SP + 24)), c.S0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)((int)(c.SP + 24)), c.S0);
            // S2 and S1 hold the record's halfwords at +16 and +18, used as width and height.
            // ReadU16 zero-extends, so these values are sign-extended later before each fixedmult.
            c.S2 = b.ReadU16((uint)((int)(c.S4 + 16)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(18, (uint)((int)(c.S4 + 16)), c.S2);
            c.S1 = b.ReadU16((uint)((int)(c.S4 + 18)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(17, (uint)((int)(c.S4 + 18)), c.S1);
            // S3 is the address of the new packet. Every field write below is relative to it, so
            // it must not change until the epilogue.
            c.S3 = b.ReadU32(c.T0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.T0, c.S3);
            // A2 is the address stored in the word at 528482304. Its low 24 bits are both read and
            // replaced when linking.
            c.A2 = 528482304;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
            c.A2 = b.ReadU32(c.A2);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.A2, c.A2);
            // The byte at S4+8 is parked at SP+16 because T1 is not kept across calls. It comes
            // back as the divisor for the u coordinate, so its range is 0..255.
            c.T1 = b.ReadU8((uint)((int)(c.S4 + 8)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
            c.V0 = b.ReadU32(c.S3);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S3, c.V0);
            c.V1 = b.ReadU32(c.A2);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A2, c.V1);
            // A3 is the top-byte mask 0xFF000000, the complement of the 24-bit mask in A1.
            c.A3 = 4278190080;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3);
            b.WriteU16((uint)((int)(c.SP + 16)), (ushort)c.T1);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(9, (uint)((int)(c.SP + 16)), c.T1);
            // The packet's first word keeps its own top byte and takes the low 24 bits of the
            // head's current word. The new packet therefore links to whatever the head linked to
            // before.
            uint oldV0 = c.V0;
            uint oldA3 = c.A3;
            c.V0 = oldV0 & oldA3;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 7, c.V0, oldV0, oldA3);
            uint oldV1 = c.V1;
            uint oldA1 = c.A1;
            c.V1 = oldV1 & oldA1;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 5, c.V1, oldV1, oldA1);
            uint oldV0_1 = c.V0;
            uint oldV1_1 = c.V1;
            c.V0 = oldV0_1 | oldV1_1;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, oldV0_1, oldV1_1);
            uint oldS3 = c.S3;
            c.V1 = (uint)((int)c.S3 + 52);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 19, (short)52, c.V1, oldS3);
            b.WriteU32(c.S3, c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S3, c.V0);
            // A0 is the pointer to the four words and S0 is the last argument. Both must be loaded
            // before any call, since A0 is reused as an argument register.
            c.A0 = b.ReadU32((uint)((int)(c.SP + 88)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)(c.SP + 88)), c.A0);
            c.S0 = b.ReadU32((uint)((int)(c.SP + 92)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (uint)((int)(c.SP + 92)), c.S0);
            // The head word is reread after the packet's own word was written. The two addresses
            // could be the same, so the order of these accesses matters.
            c.V0 = b.ReadU32(c.A2);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A2, c.V0);
            uint oldS3_1 = c.S3;
            uint oldA1_1 = c.A1;
            // A1 holds the low 24 bits of the packet address. Combined with the head's top byte,
            // it makes the head's link point at the new packet.
            c.A1 = oldS3_1 & oldA1_1;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(5, 19, 5, c.A1, oldS3_1, oldA1_1);
            b.WriteU32(c.T0, c.V1);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.T0, c.V1);
            uint oldV0_2 = c.V0;
            uint oldA3_1 = c.A3;
            c.V0 = oldV0_2 & oldA3_1;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 7, c.V0, oldV0_2, oldA3_1);
            uint oldV0_3 = c.V0;
            uint oldA1_2 = c.A1;
            c.V0 = oldV0_3 | oldA1_2;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 5, c.V0, oldV0_3, oldA1_2);
            b.WriteU32(c.A2, c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A2, c.V0);
            // The four words are copied to packet offsets 4, 16, 28 and 40, one per corner at a
            // stride of 12. They are written before SetPolyGT4 runs on the same packet.
            c.V0 = b.ReadU32(c.A0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0, c.V0);
            b.WriteU32((uint)((int)(c.S3 + 4)), c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)((int)(c.S3 + 4)), c.V0);
            c.V0 = b.ReadU32((uint)((int)(c.A0 + 4)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)((int)(c.A0 + 4)), c.V0);
            b.WriteU32((uint)((int)(c.S3 + 16)), c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)((int)(c.S3 + 16)), c.V0);
            c.V0 = b.ReadU32((uint)((int)(c.A0 + 8)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)((int)(c.A0 + 8)), c.V0);
            b.WriteU32((uint)((int)(c.S3 + 28)), c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)((int)(c.S3 + 28)), c.V0);
            c.V0 = b.ReadU32((uint)((int)(c.A0 + 12)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)((int)(c.A0 + 12)), c.V0);
            // A0 is set to the packet for SetPolyGT4, and the fourth word is stored at +40 after
            // that move.
            c.A0 = c.S3;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
            b.WriteU32((uint)((int)(c.S3 + 40)), c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)((int)(c.S3 + 40)), c.V0);
            c.RA = 2147806528;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            Recompiled.nfs4_nfs4.SetPolyGT4(c, m);
            // SetSemiTrans receives the packet and only bit 0 of the flags. A flag value of 5, for
            // example, passes 1.
            c.A0 = c.S3;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
            uint oldS7 = c.S7;
            c.A1 = c.S7 & 1;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 23, (ushort)1, c.A1, oldS7);
            c.RA = 2147806540;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            Recompiled.nfs4_nfs4.SetSemiTrans(c, m);
            // The record word at +4 is split for GetClut_nfs4. Its low six bits times 16 go in A0,
            // and the rest, shifted arithmetically by 6, go in A1. For 453, A0 is 5 × 16 = 80 and
            // A1 is 7.
            c.A1 = b.ReadU32((uint)((int)(c.S4 + 4)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)(c.S4 + 4)), c.A1);
            uint oldA1_3 = c.A1;
            c.A0 = c.A1 & 63;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 5, (ushort)63, c.A0, oldA1_3);
            uint oldA0 = c.A0;
            c.A0 = c.A0 << 4;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 4, c.A0, oldA0);
            uint oldA1_4 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 6);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 6, c.A1, oldA1_4);
            c.RA = 2147806564;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            Recompiled.nfs4_nfs4.GetClut_nfs4(c, m);
            // S0 becomes (last argument & 3) << 5, placing those two bits at bit positions 5..6 of
            // the page halfword. A value of 2 gives 64.
            uint oldS0 = c.S0;
            c.S0 = c.S0 & 3;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 16, (ushort)3, c.S0, oldS0);
            uint oldS0_1 = c.S0;
            c.S0 = c.S0 << 5;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 16, 5, c.S0, oldS0_1);
            uint oldS7_1 = c.S7;
            c.FP = c.S7 & 4;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(30, 23, (ushort)4, c.FP, oldS7_1);
            // The value returned by GetClut_nfs4 in V0 is stored as the halfword at packet +14.
            b.WriteU16((uint)((int)(c.S3 + 14)), (ushort)c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)((int)(c.S3 + 14)), c.V0);
            // These reads start building the packet's page halfword from the record byte at +9 and
            // the halfwords at +26 and +24.
            c.A0 = b.ReadU8((uint)((int)(c.S4 + 9)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
            c.A1 = b.ReadU16((uint)((int)(c.S4 + 26)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, (uint)((int)(c.S4 + 26)), c.A1);
            c.V1 = b.ReadU16((uint)((int)(c.S4 + 24)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (uint)((int)(c.S4 + 24)), c.V1);
            uint oldA0_1 = c.A0;
            c.A0 = c.A0 & 3;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, (ushort)3, c.A0, oldA0_1);
            uint oldA0_2 = c.A0;
            // The byte at +9, masked to two bits, goes to bits 7..8.
            c.A0 = c.A0 << 7;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 7, c.A0, oldA0_2);
            uint oldA0_3 = c.A0;
            uint oldS0_2 = c.S0;
            c.A0 = oldA0_3 | oldS0_2;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(4, 4, 16, c.A0, oldA0_3, oldS0_2);
            uint oldA1_5 = c.A1;
            c.V0 = c.A1 & 256;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 5, (ushort)256, c.V0, oldA1_5);
            uint oldV0_4 = c.V0;
            // Shifting left 16 and arithmetically right 20 moves bit 8 of the +26 halfword down to
            // bit 4 (256 becomes 16). The sign never triggers because bit 24 is the only bit that
            // can be set.
            c.V0 = c.V0 << 16;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, oldV0_4);
            uint oldV0_5 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 20);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 20, c.V0, oldV0_5);
            uint oldA0_4 = c.A0;
            uint oldV0_6 = c.V0;
            c.A0 = oldA0_4 | oldV0_6;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(4, 4, 2, c.A0, oldA0_4, oldV0_6);
            uint oldV1_2 = c.V1;
            // Bits 6..9 of the +24 halfword become bits 0..3, and bit 9 of the +26 halfword
            // becomes bit 11. For a +9 byte of 1, a last argument of 2, +26 = 0x300 and +24 =
            // 0x140, the result is 128 | 64 | 16 | 5 | 2048 = 2261.
            c.V1 = c.V1 & 960;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, (ushort)960, c.V1, oldV1_2);
            uint oldV1_3 = c.V1;
            c.V1 = c.V1 >> 6;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 3, 6, c.V1, oldV1_3);
            uint oldA0_5 = c.A0;
            uint oldV1_4 = c.V1;
            c.A0 = oldA0_5 | oldV1_4;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(4, 4, 3, c.A0, oldA0_5, oldV1_4);
            uint oldA1_6 = c.A1;
            c.A1 = c.A1 & 512;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, (ushort)512, c.A1, oldA1_6);
            uint oldA1_7 = c.A1;
            c.A1 = c.A1 << 2;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 2, c.A1, oldA1_7);
            uint oldA0_6 = c.A0;
            uint oldA1_8 = c.A1;
            c.A0 = oldA0_6 | oldA1_8;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(4, 4, 5, c.A0, oldA0_6, oldA1_8);
            // Only the low 16 bits of the packed value are written, to packet +26.
            b.WriteU16((uint)((int)(c.S3 + 26)), (ushort)c.A0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, (uint)((int)(c.S3 + 26)), c.A0);
            // Flag value 4: the x origin moves right by fixedmult(horizontal factor, width), and
            // the width is negated. The corners below then extend back from the moved origin.
            if(c.FP != 0u)
            {
                c.A0 = b.ReadU32((uint)((int)(c.SP + 80)));
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)(c.SP + 80)), c.A0);
                uint oldS2 = c.S2;
                // The width is sign-extended from 16 bits before it is passed as the second
                // fixedmult argument. A stored 0xFFF0 becomes -16.
                c.A1 = c.S2 << 16;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 18, 16, c.A1, oldS2);
                uint oldA1_9 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 16);
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, oldA1_9);
                c.RA = 2147806668;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                Recompiled.nfs4_nfs4.fixedmult(c, m);
                uint oldS6 = c.S6;
                uint oldV0_7 = c.V0;
                c.S6 = oldS6 + oldV0_7;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(22, 22, 2, c.S6, oldS6, oldV0_7);
                uint old0 = 0u;
                uint oldS2_1 = c.S2;
                c.S2 = old0 - oldS2_1;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(18, 0, 18, c.S2, old0, oldS2_1);
            }
            uint oldS7_2 = c.S7;
            c.S7 = c.S7 & 2;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(23, 23, (ushort)2, c.S7, oldS7_2);
            if(c.S7 != 0u)
            {
                // Flag value 2: the same step as the horizontal branch, using the vertical factor
                // and the height on y.
                c.A0 = b.ReadU32((uint)((int)(c.SP + 84)));
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)(c.SP + 84)), c.A0);
                uint oldS1 = c.S1;
                c.A1 = c.S1 << 16;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 17, 16, c.A1, oldS1);
                uint oldA1_10 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 16);
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, oldA1_10);
                c.RA = 2147806704;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                Recompiled.nfs4_nfs4.fixedmult(c, m);
                uint oldS5 = c.S5;
                uint oldV0_8 = c.V0;
                c.S5 = oldS5 + oldV0_8;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(21, 21, 2, c.S5, oldS5, oldV0_8);
                uint old0_1 = 0u;
                uint oldS1_1 = c.S1;
                c.S1 = old0_1 - oldS1_1;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(17, 0, 17, c.S1, old0_1, oldS1_1);
            }
            uint oldS2_2 = c.S2;
            // Sign-extending keeps the possibly negated width within 16 bits for fixedmult. For
            // example, a negated 32 stays -32, and a raw 0x8000 becomes -32768.
            c.S2 = c.S2 << 16;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(18, 18, 16, c.S2, oldS2_2);
            uint oldS2_3 = c.S2;
            c.S2 = (uint)((int)c.S2 >> 16);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(18, 18, 16, c.S2, oldS2_3);
            c.A0 = b.ReadU32((uint)((int)(c.SP + 80)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)(c.SP + 80)), c.A0);
            c.A1 = c.S2;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1);
            // Corner 0 is (x, y) at packet +8/+10, after any mirror shift. Only the low 16 bits
            // are stored.
            b.WriteU16((uint)((int)(c.S3 + 8)), (ushort)c.S6);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(22, (uint)((int)(c.S3 + 8)), c.S6);
            b.WriteU16((uint)((int)(c.S3 + 10)), (ushort)c.S5);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(21, (uint)((int)(c.S3 + 10)), c.S5);
            c.RA = 2147806740;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // fixedmult(horizontal factor, width) gives the x extent in V0. A0 and A1 were set
            // just above, as the callee expects.
            Recompiled.nfs4_nfs4.fixedmult(c, m);
            uint oldS1_2 = c.S1;
            c.S1 = c.S1 << 16;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(17, 17, 16, c.S1, oldS1_2);
            uint oldS1_3 = c.S1;
            c.S1 = (uint)((int)c.S1 >> 16);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(17, 17, 16, c.S1, oldS1_3);
            c.A1 = c.S1;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 17, c.A1);
            uint oldS6_1 = c.S6;
            // S0 is x - 1, so the right edge is x - 1 + extent. For x = 100 and an extent of 64,
            // corner 1 is at x = 163.
            c.S0 = c.S6 - 1;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 22, (short)(-1), c.S0, oldS6_1);
            c.A0 = b.ReadU32((uint)((int)(c.SP + 84)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)(c.SP + 84)), c.A0);
            uint oldS0_3 = c.S0;
            uint oldV0_9 = c.V0;
            c.V0 = oldS0_3 + oldV0_9;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, c.V0, oldS0_3, oldV0_9);
            // Corner 1 at +20/+22 is the right edge at the same y. Corner 2 at +32 starts back at
            // the left x.
            b.WriteU16((uint)((int)(c.S3 + 20)), (ushort)c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)((int)(c.S3 + 20)), c.V0);
            b.WriteU16((uint)((int)(c.S3 + 22)), (ushort)c.S5);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(21, (uint)((int)(c.S3 + 22)), c.S5);
            b.WriteU16((uint)((int)(c.S3 + 32)), (ushort)c.S6);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(22, (uint)((int)(c.S3 + 32)), c.S6);
            c.RA = 2147806780;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // fixedmult(vertical factor, height) gives the y extent. Adding it to y gives the
            // lower corners' y, stored at +34 for corner 2.
            Recompiled.nfs4_nfs4.fixedmult(c, m);
            c.A1 = c.S2;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1);
            c.A0 = b.ReadU32((uint)((int)(c.SP + 80)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)(c.SP + 80)), c.A0);
            uint oldS5_1 = c.S5;
            uint oldV0_10 = c.V0;
            c.V0 = oldS5_1 + oldV0_10;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 21, 2, c.V0, oldS5_1, oldV0_10);
            b.WriteU16((uint)((int)(c.S3 + 34)), (ushort)c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)((int)(c.S3 + 34)), c.V0);
            c.RA = 2147806800;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // The x extent is computed again with the same arguments, because V0 was overwritten.
            // S0 then becomes the right x for corner 3 at +44.
            Recompiled.nfs4_nfs4.fixedmult(c, m);
            c.A1 = c.S1;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 17, c.A1);
            c.A0 = b.ReadU32((uint)((int)(c.SP + 84)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)(c.SP + 84)), c.A0);
            uint oldS0_4 = c.S0;
            uint oldV0_11 = c.V0;
            c.S0 = oldS0_4 + oldV0_11;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 16, 2, c.S0, oldS0_4, oldV0_11);
            b.WriteU16((uint)((int)(c.S3 + 44)), (ushort)c.S0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, (uint)((int)(c.S3 + 44)), c.S0);
            c.RA = 2147806820;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // The y extent is also recomputed with the same arguments, and corner 3's y goes to
            // +46. Both lower corners assume fixedmult returns the same value for the same inputs.
            Recompiled.nfs4_nfs4.fixedmult(c, m);
            uint oldS5_2 = c.S5;
            uint oldV0_12 = c.V0;
            c.V0 = oldS5_2 + oldV0_12;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 21, 2, c.V0, oldS5_2, oldV0_12);
            b.WriteU16((uint)((int)(c.S3 + 46)), (ushort)c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)((int)(c.S3 + 46)), c.V0);
            // The u origin is ((halfword at +24) & 63) × 16, divided by the byte parked at SP+16.
            // For 5 and a divisor of 4, that is 80 / 4 = 20.
            c.V0 = b.ReadU16((uint)((int)(c.S4 + 24)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)((int)(c.S4 + 24)), c.V0);
            c.T1 = b.ReadU16((uint)((int)(c.SP + 16)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(9, (uint)((int)(c.SP + 16)), c.T1);
            uint oldV0_13 = c.V0;
            c.V0 = c.V0 & 63;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)63, c.V0, oldV0_13);
            uint oldV0_14 = c.V0;
            c.V0 = c.V0 << 4;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 4, c.V0, oldV0_14);
            // This emulates a signed MIPS divide. LO and HI are set only for a nonzero divisor,
            // and the 0x80000000 / -1 case is given its fixed result instead of a .NET overflow.
            // For a zero divisor both keep their old values.
            uint div_n = c.V0;
            uint div_d = c.T1;
            if(div_d != 0) {
                if(div_n == 0x80000000u && div_d == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                else { c.LO = (uint)((int)div_n / (int)div_d); c.HI = (uint)((int)div_n % (int)div_d); }
            }
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Div(2, 9, c.HI, c.LO, div_n, div_d, true);
            // A zero divisor calls Bios.Break after the tracker sees the divide. The same applies
            // to the 0x80000000 / -1 pair. The divisor came from a byte, so only the zero case can
            // occur here.
            if(c.T1 == 0u) Bios.Break(c, m);
            c.At = uint.MaxValue;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(1, c.At);
            bool divisorIsMinusOne = c.T1 == c.At;
            c.At = 2147483648;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            if(divisorIsMinusOne && c.V0 == c.At) Bios.Break(c, m);
            // V1 takes the quotient as the left u coordinate. The remainder in HI is not used.
            c.V1 = c.LO;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
            // The low bytes of width and height at +16 and +18 are the texture span in u and v,
            // and the byte at +26 is the top v coordinate.
            c.A2 = b.ReadU8((uint)((int)(c.S4 + 16)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(6);
            c.A0 = b.ReadU8((uint)((int)(c.S4 + 18)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
            c.V0 = b.ReadU8((uint)((int)(c.S4 + 26)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            c.A1 = c.V1;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 3, c.A1);
            // When the horizontal mirror is on, the left u is reduced by one. For a quotient of 20
            // and a width byte of 32, u becomes 19 and 51 instead of 20 and 52.
            if(c.FP != 0u)
            {
                uint oldV1_5 = c.V1;
                c.A1 = c.V1 - 1;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 3, (short)(-1), c.A1, oldV1_5);
            }
            uint oldA1_11 = c.A1;
            uint oldA2 = c.A2;
            // V1 is the right u, equal to the left u plus the width byte. It is computed after the
            // mirror adjustment.
            c.V1 = oldA1_11 + oldA2;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 5, 6, c.V1, oldA1_11, oldA2);
            // When the vertical mirror is on, the top v is reduced by one before it is stored and
            // before the height is added.
            if(c.S7 != 0u)
            {
                uint oldV0_15 = c.V0;
                c.V0 = c.V0 - 1;
                if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-1), c.V0, oldV0_15);
            }
            // The top v goes to corners 0 and 1 at +13/+25. It is then advanced by the height byte
            // for corners 2 and 3 at +37/+49.
            b.WriteU8((uint)((int)(c.S3 + 13)), (byte)c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 13, c.V0);
            b.WriteU8((uint)((int)(c.S3 + 25)), (byte)c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 25, c.V0);
            uint oldV0_16 = c.V0;
            uint oldA0_7 = c.A0;
            c.V0 = oldV0_16 + oldA0_7;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, oldV0_16, oldA0_7);
            // The u bytes go to +12 and +36 (left) and to +24 and +48 (right). Only the low byte
            // is stored, so a right u of 300 is written as 44.
            b.WriteU8((uint)((int)(c.S3 + 12)), (byte)c.A1);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 12, c.A1);
            b.WriteU8((uint)((int)(c.S3 + 24)), (byte)c.V1);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 24, c.V1);
            b.WriteU8((uint)((int)(c.S3 + 36)), (byte)c.A1);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 36, c.A1);
            b.WriteU8((uint)((int)(c.S3 + 37)), (byte)c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 37, c.V0);
            b.WriteU8((uint)((int)(c.S3 + 48)), (byte)c.V1);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 48, c.V1);
            b.WriteU8((uint)((int)(c.S3 + 49)), (byte)c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 49, c.V0);
            // The epilogue restores every register saved at entry, from the same frame offsets,
            // before the frame is popped.
            c.RA = b.ReadU32((uint)((int)(c.SP + 60)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (uint)((int)(c.SP + 60)), c.RA);
            c.FP = b.ReadU32((uint)((int)(c.SP + 56)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, (uint)((int)(c.SP + 56)), c.FP);
            c.S7 = b.ReadU32((uint)((int)(c.SP + 52)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, (uint)((int)(c.SP + 52)), c.S7);
            c.S6 = b.ReadU32((uint)((int)(c.SP + 48)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, (uint)((int)(c.SP + 48)), c.S6);
            c.S5 = b.ReadU32((uint)((int)(c.SP + 44)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, (uint)((int)(c.SP + 44)), c.S5);
            c.S4 = b.ReadU32((uint)((int)(c.SP + 40)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, (uint)((int)(c.SP + 40)), c.S4);
            c.S3 = b.ReadU32((uint)((int)(c.SP + 36)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, (uint)((int)(c.SP + 36)), c.S3);
            c.S2 = b.ReadU32((uint)((int)(c.SP + 32)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, (uint)((int)(c.SP + 32)), c.S2);
            c.S1 = b.ReadU32((uint)((int)(c.SP + 28)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (uint)((int)(c.SP + 28)), c.S1);
            c.S0 = b.ReadU32((uint)((int)(c.SP + 24)));
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (uint)((int)(c.SP + 24)), c.S0);
            // Adding 64 back to SP releases the frame pushed at entry. The tracker is told the old
            // and new SP.
            uint oldSP = c.SP;
            c.SP = (uint)((int)c.SP + 64);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)64, c.SP, oldSP);
        }
    }
}
