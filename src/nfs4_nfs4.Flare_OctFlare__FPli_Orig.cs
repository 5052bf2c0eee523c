/*
 * Projects eight 3D points through the GTE and builds eight linked 28-byte packets from them, plus
 * a hook-slot dispatcher. The first method works on a CpuContext register file and PSMemory. It
 * reserves a 56-byte stack frame and runs each of eight table vertices through Rtps, keeping each
 * screen result in an eight-word stack array. It then loops eight times: it takes a packet address
 * from a cursor word, links the packet into a list head chosen by its second argument, and fills
 * it from two halfword index tables, the stack array, a GP-relative word and the word its first
 * argument points to. Each register or memory step is mirrored to PgxpCpu while tracking is on.
 * The dispatcher runs a registered hook instead of the stored routine when one is present.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Inputs are A0, a pointer whose word is copied into every packet, and A1, an index into
        /// the list-head table. GP must address the block holding the word at GP+4888. SP is
        /// lowered by 56 on entry and restored on exit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Flare_OctFlare__FPli_Orig(CpuContext c, IMemory m)
        {
            // The cast needs the concrete PSMemory; any other IMemory implementation makes it
            // throw InvalidCastException.
            PSMemory b = (PSMemory)m;
            uint t = c.SP;
            // Frame layout: SP+16 through SP+44 hold the eight projected words, and the lower 16
            // bytes are not used by this routine.
            c.SP = c.SP - 56u;
            // PgxpCpu calls take MIPS register numbers (29 is SP, 4 is A0, and so on) together
            // with the new and old values, so tracking follows each operation.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-56, c.SP, t); }
            // The arguments are copied to T6 and T7 because A0 and A1 are reused as scratch inside
            // the loop.
            c.T6 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(14, 4, c.T6); }
            c.T7 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(15, 5, c.T7); }
            // Loaded once and stored unchanged into every packet at offset 12.
            c.T4 = b.ReadU32(c.GP + 4888);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.GP + 4888u, c.T4); }
            // Eight projection steps follow that differ only in source and destination. Sources
            // are this base plus 4440, 4448 and so on up to 4496, eight bytes per vertex.
            // Destinations are SP+16, SP+20 and so on up to SP+44.
            c.T8 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
            uint u = c.T8;
            c.T8 = c.T8 + 4440u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)4440, c.T8, u); }
            // The two words go into GTE data registers 0 and 1, the vertex input that Rtps
            // transforms. Afterwards, register 14 holds the projected screen X/Y packed in one
            // word.
            uint v = b.ReadU32(c.T8);
            Gte.Write(0, v);
            // The Lwc2 and Swc2 mirrors run whether or not CpuTracking is set.
            PgxpCpu.Lwc2(0, c.T8, v);
            uint w = b.ReadU32(c.T8 + 4);
            Gte.Write(1, w);
            PgxpCpu.Lwc2(1, c.T8 + 4u, w);
            Gte.Rtps(12, false);
            uint x = c.SP;
            c.V0 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)16, c.V0, x); }
            uint y = Gte.Read(14);
            b.WriteU32(c.V0, y);
            PgxpCpu.Swc2(14, c.V0, y);
            // Second vertex (base+4448) goes to SP+20.
            c.T8 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
            uint z = c.T8;
            c.T8 = c.T8 + 4448u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)4448, c.T8, z); }
            uint aa = b.ReadU32(c.T8);
            Gte.Write(0, aa);
            PgxpCpu.Lwc2(0, c.T8, aa);
            uint ab = b.ReadU32(c.T8 + 4);
            Gte.Write(1, ab);
            PgxpCpu.Lwc2(1, c.T8 + 4u, ab);
            Gte.Rtps(12, false);
            uint ac = c.SP;
            c.V0 = c.SP + 20;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)20, c.V0, ac); }
            uint ad = Gte.Read(14);
            b.WriteU32(c.V0, ad);
            PgxpCpu.Swc2(14, c.V0, ad);
            // Third vertex (base+4456) goes to SP+24.
            c.T8 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
            uint ae = c.T8;
            c.T8 = c.T8 + 4456u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)4456, c.T8, ae); }
            uint af = b.ReadU32(c.T8);
            Gte.Write(0, af);
            PgxpCpu.Lwc2(0, c.T8, af);
            uint ag = b.ReadU32(c.T8 + 4);
            Gte.Write(1, ag);
            PgxpCpu.Lwc2(1, c.T8 + 4u, ag);
            Gte.Rtps(12, false);
            uint ah = c.SP;
            c.V0 = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)24, c.V0, ah); }
            uint ai = Gte.Read(14);
            b.WriteU32(c.V0, ai);
            PgxpCpu.Swc2(14, c.V0, ai);
            // Fourth vertex (base+4464) goes to SP+28.
            c.T8 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
            uint aj = c.T8;
            c.T8 = c.T8 + 4464u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)4464, c.T8, aj); }
            uint ak = b.ReadU32(c.T8);
            Gte.Write(0, ak);
            PgxpCpu.Lwc2(0, c.T8, ak);
            uint al = b.ReadU32(c.T8 + 4);
            Gte.Write(1, al);
            PgxpCpu.Lwc2(1, c.T8 + 4u, al);
            Gte.Rtps(12, false);
            uint am = c.SP;
            c.V0 = c.SP + 28;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)28, c.V0, am); }
            uint an = Gte.Read(14);
            b.WriteU32(c.V0, an);
            PgxpCpu.Swc2(14, c.V0, an);
            // Fifth vertex (base+4472) goes to SP+32.
            c.T8 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
            uint ao = c.T8;
            c.T8 = c.T8 + 4472u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)4472, c.T8, ao); }
            uint ap = b.ReadU32(c.T8);
            Gte.Write(0, ap);
            PgxpCpu.Lwc2(0, c.T8, ap);
            uint aq = b.ReadU32(c.T8 + 4);
            Gte.Write(1, aq);
            PgxpCpu.Lwc2(1, c.T8 + 4u, aq);
            Gte.Rtps(12, false);
            uint ar = c.SP;
            c.V0 = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)32, c.V0, ar); }
            uint a = Gte.Read(14);
            b.WriteU32(c.V0, a);
            PgxpCpu.Swc2(14, c.V0, a);
            // Sixth vertex (base+4480) goes to SP+36.
            c.T8 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
            uint b0 = c.T8;
            c.T8 = c.T8 + 4480u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)4480, c.T8, b0); }
            uint c0 = b.ReadU32(c.T8);
            Gte.Write(0, c0);
            PgxpCpu.Lwc2(0, c.T8, c0);
            uint d = b.ReadU32(c.T8 + 4);
            Gte.Write(1, d);
            PgxpCpu.Lwc2(1, c.T8 + 4u, d);
            Gte.Rtps(12, false);
            uint e0 = c.SP;
            c.V0 = c.SP + 36;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)36, c.V0, e0); }
            uint f0 = Gte.Read(14);
            b.WriteU32(c.V0, f0);
            PgxpCpu.Swc2(14, c.V0, f0);
            // Seventh vertex (base+4488) goes to SP+40.
            c.T8 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
            uint g = c.T8;
            c.T8 = c.T8 + 4488u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)4488, c.T8, g); }
            uint h = b.ReadU32(c.T8);
            Gte.Write(0, h);
            PgxpCpu.Lwc2(0, c.T8, h);
            uint i0 = b.ReadU32(c.T8 + 4);
            Gte.Write(1, i0);
            PgxpCpu.Lwc2(1, c.T8 + 4u, i0);
            Gte.Rtps(12, false);
            uint j0 = c.SP;
            c.V0 = c.SP + 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)40, c.V0, j0); }
            uint k0 = Gte.Read(14);
            b.WriteU32(c.V0, k0);
            PgxpCpu.Swc2(14, c.V0, k0);
            // Eighth vertex (base+4496) goes to SP+44, the last slot of the stack array.
            c.T8 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
            uint l0 = c.T8;
            c.T8 = c.T8 + 4496u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)4496, c.T8, l0); }
            uint m0 = b.ReadU32(c.T8);
            Gte.Write(0, m0);
            PgxpCpu.Lwc2(0, c.T8, m0);
            uint n0 = b.ReadU32(c.T8 + 4);
            Gte.Write(1, n0);
            PgxpCpu.Lwc2(1, c.T8 + 4u, n0);
            Gte.Rtps(12, false);
            uint o0 = c.SP;
            c.V0 = c.SP + 44;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)44, c.V0, o0); }
            uint p0 = Gte.Read(14);
            b.WriteU32(c.V0, p0);
            PgxpCpu.Swc2(14, c.V0, p0);
            // T1 counts the packets still to build. T5 holds 0xFFFFFFFF, the value the decremented
            // old counter is compared against.
            c.T1 = 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
            c.T5 = 4294967295u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(13, c.T5); }
            // T2 is the address of a word holding the next free packet address. Each pass reads it
            // and writes it back advanced by 28. The word four bytes below T2 holds the list-head
            // table base.
            c.T2 = 528482304u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
            uint q0 = c.T2;
            c.T2 = c.T2 | 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(10, 10, (ushort)4, c.T2, q0); }
            // T0 (0x00FFFFFF) and T3 (0xFF000000) split a link word into its 24-bit address part
            // and its top byte.
            c.T0 = 16711680u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
            uint r0 = c.T0;
            c.T0 = c.T0 | 65535;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(8, 8, (ushort)65535, c.T0, r0); }
            c.T3 = 4278190080u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(11, c.T3); }
            // A3 and A2 start 16 bytes past base+4352 and base+4368, one past the end of two
            // eight-entry halfword tables. Each pass steps them back 2 before reading, so A3 reads
            // base+4366 down to base+4352 and A2 reads base+4382 down to base+4368.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint s0 = c.V0;
            c.V0 = c.V0 + 4352u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4352, c.V0, s0); }
            uint t0 = c.V0;
            c.A3 = c.V0 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 2, (short)16, c.A3, t0); }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint u0 = c.V0;
            c.V0 = c.V0 + 4368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4368, c.V0, u0); }
            uint v0 = c.V0;
            c.A2 = c.V0 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, (short)16, c.A2, v0); }
            while (true)
            {
                // Polled once per pass so pending interrupts are serviced while the packets are
                // built.
                Interrupts.Poll(c, m);
                // The pointers and counter move before the exit test, so the exiting pass steps
                // them once more without reading.
                uint w0 = c.A3;
                c.A3 = c.A3 - 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)-2, c.A3, w0); }
                uint x0 = c.T1;
                c.T1 = c.T1 - 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)-1, c.T1, x0); }
                uint y0 = c.A2;
                c.A2 = c.A2 - 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)-2, c.A2, y0); }
                // The test uses the old counter. Old values 8 down to 1 run the body, and old
                // value 0 gives 0xFFFFFFFF and leaves, so exactly eight packets are built.
                if (x0 - 1 == c.T5)
                {
                    break;
                }
                uint z0 = c.T7;
                // A1 becomes the table base (word at 528482304) plus the second argument times 4;
                // for example, argument 3 with base B gives B+12. The argument does not change, so
                // all eight packets go to the same head.
                c.A1 = c.T7 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 15, 2, c.A1, z0); }
                c.V0 = 528482304u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                // A0 is the packet address taken from the cursor word.
                c.A0 = b.ReadU32(c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T2, c.A0); }
                uint a1 = c.A1;
                uint b1 = c.V0;
                c.A1 = a1 + b1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, a1, b1); }
                c.V1 = b.ReadU32(c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
                c.V0 = b.ReadU32(c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
                // The packet's first word keeps its top byte and takes the head's 24-bit link, so
                // the packet points to whatever the head pointed to.
                uint c1 = c.V1;
                uint d0 = c.T3;
                c.V1 = c1 & d0;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 11, c.V1, c1, d0); }
                uint e1 = c.V0;
                uint f1 = c.T0;
                c.V0 = e1 & f1;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 8, c.V0, e1, f1); }
                uint g0 = c.V1;
                uint h0 = c.V0;
                c.V1 = g0 | h0;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, g0, h0); }
                b.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0, c.V1); }
                c.V1 = b.ReadU32(c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
                // The cursor moves past this packet by 28 bytes (seven words), so the next pass
                // gets fresh memory.
                uint i1 = c.A0;
                c.V0 = c.A0 + 28;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, (short)28, c.V0, i1); }
                b.WriteU32(c.T2, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T2, c.V0); }
                // The head keeps its top byte and takes the packet's low 24 address bits. Each new
                // packet is therefore placed in front of the earlier ones, and the last one built
                // comes first in the chain.
                uint j1 = c.A0;
                uint k1 = c.T0;
                c.V0 = j1 & k1;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 4, 8, c.V0, j1, k1); }
                uint l1 = c.V1;
                uint m1 = c.T3;
                c.V1 = l1 & m1;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 11, c.V1, l1, m1); }
                uint n1 = c.V1;
                uint o1 = c.V0;
                c.V1 = n1 | o1;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, n1, o1); }
                c.V0 = 838860800u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                b.WriteU32(c.A1, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1, c.V1); }
                b.WriteU32(c.A0 + 4, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 4u, c.V0); }
                // Byte 3 is the top byte of the first word. It is written after the link store, so
                // the 6 overwrites the preserved byte. Six is the count of words after the first
                // in a 28-byte packet.
                c.V0 = 6u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                b.WriteU32(c.A0 + 12, c.T4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.A0 + 12u, c.T4); }
                // Word 5 is cleared for every packet.
                b.WriteU32(c.A0 + 20, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 20u, 0u); }
                b.WriteU8(c.A0 + 3, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3u, c.V0); }
                // The A2 table entry selects a stack word at SP + 4 * index. Index 4 reads SP+16,
                // the first projected point, and index 11 reads SP+44, the last.
                c.V0 = (uint)(short)b.ReadU16(c.A2);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2, c.V0); }
                uint q1 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, q1); }
                uint r1 = c.SP;
                uint s1 = c.V0;
                c.V0 = r1 + s1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, r1, s1); }
                c.V0 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                b.WriteU32(c.A0 + 8, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 8u, c.V0); }
                // The word at the first argument fills word 4 and is the same for all eight
                // packets.
                c.V0 = b.ReadU32(c.T6);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T6, c.V0); }
                b.WriteU32(c.A0 + 16, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 16u, c.V0); }
                // The matching A3 table entry picks the second projected point, in the same way,
                // for word 6. Each packet therefore carries two points chosen by the same position
                // in both tables.
                c.V0 = (uint)(short)b.ReadU16(c.A3);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3, c.V0); }
                uint u1 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, u1); }
                uint v1 = c.SP;
                uint w1 = c.V0;
                c.V0 = v1 + w1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, v1, w1); }
                c.V0 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                b.WriteU32(c.A0 + 24, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 24u, c.V0); }
            }
            // Releases the 56-byte frame; the projected points left on the stack are not used
            // afterwards.
            uint x1 = c.SP;
            c.SP = c.SP + 56;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)56, c.SP, x1); }
        }
        /// <summary>
        /// A handler registered in slot 1440 fully replaces the stored routine. With no handler,
        /// Flare_OctFlareSpikes__FPli_Orig runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1440)]
        public static void Flare_OctFlareSpikes__FPli(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1440];
            // When a hook is present, the method returns right after it without also running the
            // stored routine, so the hook must do all of that routine's work itself.
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Flare_OctFlareSpikes__FPli_Orig(c, m);
        }
    }
}
