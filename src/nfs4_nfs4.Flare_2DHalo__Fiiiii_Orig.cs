/*
 * Draws a halo made of eight triangles and eight spikes around a screen point. It works on a
 * MIPS-style register context and emulated memory. It saves the S registers it uses and keeps the
 * center point (A0, A1) on its frame. It draws only when the word at a fixed base +4 is more than
 * 4096 below the word at base +8. It scales an eight-entry table of 16-bit offsets by A2 and A3,
 * and it calls SetDrawMode_nfs4 before and after the drawing. Each of those two calls gets a
 * 12-byte record that this method links into a list itself, and the drawing alternates
 * Flare_Tri__FPlN20i and Flare_2DSpike__FPlT0i across neighbouring points.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Flare_2DHalo__Fiiiii_Orig(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        // The cast assumes the IMemory passed in is a PSMemory. Any other implementation throws
        // InvalidCastException here.
        var memory = (PSMemory)m;
        var sp = c.SP;
        // Reserves a 112-byte frame. SP+16 is the outgoing fifth-argument slot and SP+24 holds the
        // center point. SP+32, SP+36 and SP+40 are vertex buffers, SP+48 to SP+79 hold the eight
        // scaled offsets, and SP+80 to SP+111 hold the saved registers.
        c.SP -= 112u;
        // Each state change is followed by a PgxpCpu call that mirrors it, but only when
        // Pgxp.CpuTracking is on. The register numbers used are 29 for SP, 31 for RA, 16 to 22 for
        // S0 to S6 and 4 to 7 for A0 to A3. Leaving one out would desync that tracking from the
        // real values.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -112, c.SP, sp);
        // S5, S6, S0 and S1 are saved before they are overwritten with the four arguments. This
        // keeps the arguments alive across the calls below, which by convention preserve S
        // registers.
        memory.WriteU32(c.SP + 100u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 100u, c.S5);
        c.S5 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
        memory.WriteU32(c.SP + 104u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 104u, c.S6);
        c.S6 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 5, c.S6);
        memory.WriteU32(c.SP + 80u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80u, c.S0);
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
        memory.WriteU32(c.SP + 84u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 84u, c.S1);
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
        memory.WriteU32(c.SP + 92u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 92u, c.S3);
        // T0 holds a fixed base address. The word at +0 is read as the list head address. The word
        // at +4 is a pointer that is advanced by 12 for each record taken. The word at +8 is the
        // bound that the +4 pointer is checked against.
        c.T0 = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        memory.WriteU32(c.SP + 108u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 108u, c.RA);
        memory.WriteU32(c.SP + 96u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 96u, c.S4);
        memory.WriteU32(c.SP + 88u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 88u, c.S2);
        // The center is packed as two 16-bit halves at SP+24 and SP+26, so only the low 16 bits of
        // A0 and A1 are kept. The address SP+24 is the first argument of every Tri and Spike call.
        memory.WriteU16(c.SP + 24u, (ushort)c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.SP + 24u, c.S5);
        memory.WriteU16(c.SP + 26u, (ushort)c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.SP + 26u, c.S6);
        c.V0 = memory.ReadU32(c.T0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 8u, c.V0);
        c.V1 = memory.ReadU32(c.T0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 4u, c.V1);
        // Room check: drawing goes ahead only when word(+4) < word(+8) - 4096, compared as
        // unsigned values. Example: +4 = 0x8000 and +8 = 0xA000 gives 0x8000 < 0x9000, so the halo
        // is drawn. With +4 = 0x9800 the check fails and the method only restores registers. If
        // word(+8) is below 4096, the subtraction wraps to a large value and the check passes.
        var pgxpT131 = c.V0;
        c.V0 = c.V0 - 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4096, c.V0, pgxpT131);
        var pgxpT132 = c.V1;
        var pgxpT133 = c.V0;
        c.V1 = pgxpT132 < pgxpT133 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 3, 2, c.V1, pgxpT132, pgxpT133);
        // V1 is 0 when there is not enough room. The else branch holds all of the drawing.
        if (c.V1 == 0u)
        {
            // S3 is set on both paths, but only the drawing branch reads it.
            var pgxpT134 = c.SP;
            c.S3 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, 24, c.S3, pgxpT134);
        }
        else
        {
            var pgxpT135 = c.SP;
            c.S3 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, 24, c.S3, pgxpT135);
            // S4 stays 0 for the whole drawing branch. It is passed as the zero argument to the
            // calls and used as an index below.
            c.S4 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            // T3 becomes base+4, the address of the record pointer. T1 and T2 are built as the
            // masks 0x00FFFFFF and 0xFF000000, which splice 24-bit links while keeping each word's
            // top byte.
            c.T3 = c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(11, 8, c.T3);
            var pgxpT136 = c.T3;
            c.T3 = c.T3 | 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, 4, c.T3, pgxpT136);
            c.T1 = 16711680u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            var pgxpT137 = c.T1;
            c.T1 = c.T1 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 65535, c.T1, pgxpT137);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The fifth argument is read from the caller's frame, 16 + 112 bytes above the new SP.
            // Only its low byte is used, shifted left by 4, so it picks one of 256 entries spaced
            // 16 bytes apart in the table at 2148663296 + 4696. Example: a value of 3 gives byte
            // offset 48, and a value of 259 also gives 48.
            c.V0 = memory.ReadU32(c.SP + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 128u, c.V0);
            var pgxpT138 = c.V1;
            c.V1 = c.V1 + 4696u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4696, c.V1, pgxpT138);
            var pgxpT139 = c.V0;
            c.V0 = c.V0 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, pgxpT139);
            var pgxpT140 = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, pgxpT140);
            var pgxpT141 = c.V0;
            var pgxpT142 = c.V1;
            c.V0 = pgxpT141 + pgxpT142;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgxpT141, pgxpT142);
            c.V1 = memory.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
            // A3 = 288 is set up for SetDrawMode_nfs4, together with A1 = A2 = 0 and the zero
            // stored at SP+16.
            c.A3 = 288u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            // The first two words of the chosen entry are copied to the globals at GP+4888 and
            // GP+4892. This method does not read them back.
            memory.WriteU32(c.GP + 4888u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 4888u, c.V1);
            // A0 is the 12-byte record found at the pointer held in base+4. It stays in A0 as the
            // first argument of SetDrawMode_nfs4.
            c.A0 = memory.ReadU32(c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3, c.A0);
            c.V0 = memory.ReadU32(c.V0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
            c.T2 = 4278190080u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            memory.WriteU32(c.GP + 4892u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4892u, c.V0);
            // T0 now holds the list head address read from base+0.
            c.T0 = memory.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0, c.T0);
            c.V1 = memory.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            c.V0 = memory.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
            var pgxpT143 = c.V1;
            var pgxpT144 = c.T2;
            // The record's first word keeps its own top byte and takes the low 24 bits of the head
            // word. After this step the record links to whatever the head pointed to before.
            c.V1 = pgxpT143 & pgxpT144;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 10, c.V1, pgxpT143, pgxpT144);
            var pgxpT145 = c.V0;
            var pgxpT146 = c.T1;
            c.V0 = pgxpT145 & pgxpT146;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, pgxpT145, pgxpT146);
            var pgxpT147 = c.V1;
            var pgxpT148 = c.V0;
            c.V1 = pgxpT147 | pgxpT148;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, pgxpT147, pgxpT148);
            memory.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
            // The head word is read again after the record write. Then the pointer at base+4 moves
            // 12 bytes past the record, so the next caller gets fresh space.
            c.V0 = memory.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
            var pgxpT149 = c.A0;
            c.V1 = c.A0 + 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, 12, c.V1, pgxpT149);
            memory.WriteU32(c.T3, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
            var pgxpT150 = c.A0;
            var pgxpT151 = c.T1;
            // The head keeps its top byte and receives the low 24 bits of the record address,
            // which puts the record at the front of the list. Example: head word 0x04123456 and
            // record at 0x80150000. The record's word ends in 0x123456, and the head becomes
            // 0x04150000.
            c.V1 = pgxpT150 & pgxpT151;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 9, c.V1, pgxpT150, pgxpT151);
            var pgxpT152 = c.V0;
            var pgxpT153 = c.T2;
            c.V0 = pgxpT152 & pgxpT153;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, pgxpT152, pgxpT153);
            var pgxpT154 = c.V0;
            var pgxpT155 = c.V1;
            c.V0 = pgxpT154 | pgxpT155;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, pgxpT154, pgxpT155);
            memory.WriteU32(c.T0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
            // The fifth argument of SetDrawMode_nfs4 is zero.
            memory.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            c.RA = 2148330936u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // SetDrawMode_nfs4 is called with A0 = record, A1 = 0, A2 = 0, A3 = 288 and the zero
            // at SP+16.
            SetDrawMode_nfs4(c, m);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            var pgxpT156 = 0u;
            // A2 = 65535 is the bias added to negative products, so that the arithmetic shift by
            // 16 rounds toward zero instead of toward minus infinity.
            c.A2 = 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 0, 65535, c.A2, pgxpT156);
            var pgxpT157 = c.SP;
            // A0 walks the output array at SP+48, four bytes per point. A1 counts points from 0 to
            // 7. V1 walks the source table at 2148663296 + 4440 with an 8-byte stride, of which
            // only the first two halfwords are read.
            c.A0 = c.SP + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 48, c.A0, pgxpT157);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var pgxpT158 = c.V0;
            c.V1 = c.V0 + 4440u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 4440, c.V1, pgxpT158);
            // Runs exactly eight times. The counter test after the second store breaks out when A1
            // reaches 8, so V1 is advanced only when another pass follows.
            while (true)
            {
                // Interrupts.Poll is called on every pass, before the table loads.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The x offset is sign-extended from 16 bits and multiplied by the x scale in S0,
                // using a 64-bit signed product. Only the low 32 bits in LO are used, so products
                // beyond 32 bits lose their top bits.
                c.V0 = (uint)(short)memory.ReadU16(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
                var pgxpT159 = c.V0;
                var pgxpT160 = c.S0;
                var pgxpT161 = (long)(int)pgxpT159 * (long)(int)pgxpT160;
                c.LO = (uint)pgxpT161;
                c.HI = (uint)(pgxpT161 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, pgxpT159, pgxpT160, true);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                // Worked example: an offset of -1 with scale 32768 gives -32768. Adding 65535
                // makes 32767, which shifts to 0; without the bias the shift would give -1. A
                // positive case: 3 × 98304 = 294912, which shifts to 4.
                if ((int)c.V0 < 0)
                {
                    var pgxpT162 = c.V0;
                    var pgxpT163 = c.A2;
                    c.V0 = pgxpT162 + pgxpT163;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, pgxpT162, pgxpT163);
                }
                var pgxpT164 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, pgxpT164);
                // Only the low 16 bits of the scaled x are stored, at SP+48+4i.
                memory.WriteU16(c.A0, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
                // The same computation is done for y, using the second halfword of the entry and
                // the y scale in S1, and the result goes to SP+50+4i.
                c.V0 = (uint)(short)memory.ReadU16(c.V1 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 2u, c.V0);
                var pgxpT165 = c.V0;
                var pgxpT166 = c.S1;
                var pgxpT167 = (long)(int)pgxpT165 * (long)(int)pgxpT166;
                c.LO = (uint)pgxpT167;
                c.HI = (uint)(pgxpT167 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, pgxpT165, pgxpT166, true);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                if ((int)c.V0 < 0)
                {
                    var pgxpT168 = c.V0;
                    var pgxpT169 = c.A2;
                    c.V0 = pgxpT168 + pgxpT169;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, pgxpT168, pgxpT169);
                }
                var pgxpT170 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, pgxpT170);
                memory.WriteU16(c.A0 + 2u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 2u, c.V0);
                var pgxpT171 = c.A0;
                c.A0 = c.A0 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, pgxpT171);
                var pgxpT172 = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, pgxpT172);
                var pgxpT173 = c.A1;
                // A signed compare against 8. It ends the loop after the eighth point has been
                // written.
                c.V0 = (uint)((int)c.A1 < 8 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 8, c.V0, pgxpT173);
                if (c.V0 == 0u) break;
                var pgxpT174 = c.V1;
                c.V1 = c.V1 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 8, c.V1, pgxpT174);
            }
            var pgxpT175 = c.V1;
            c.V1 = c.V1 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 8, c.V1, pgxpT175);
            // From here S3 (the center at SP+24) is the first argument of every call, and S2 =
            // SP+40 keeps point 0. S1 and S0 are reused as the SP+36 and SP+32 vertex buffers,
            // because the scale factors are no longer needed.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            var pgxpT176 = c.SP;
            c.S2 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 40, c.S2, pgxpT176);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            var pgxpT177 = c.SP;
            c.S1 = c.SP + 36u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 36, c.S1, pgxpT177);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.A3 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
            // Point 0 is scaled offset 0 (SP+48 and SP+50) plus the center, stored at SP+40. The
            // halfwords are read zero-extended, but only the low 16 bits of each sum are stored,
            // so the result matches a signed add.
            c.V0 = memory.ReadU16(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 48u, c.V0);
            c.V1 = memory.ReadU16(c.SP + 50u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 50u, c.V1);
            var pgxpT178 = c.V0;
            var pgxpT179 = c.S5;
            c.V0 = pgxpT178 + pgxpT179;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, pgxpT178, pgxpT179);
            memory.WriteU16(c.SP + 40u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);
            // Point 1 (SP+52 and SP+54) plus the center is stored at SP+36.
            c.V0 = memory.ReadU16(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 52u, c.V0);
            var pgxpT180 = c.V1;
            var pgxpT181 = c.S6;
            c.V1 = pgxpT180 + pgxpT181;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 22, c.V1, pgxpT180, pgxpT181);
            memory.WriteU16(c.SP + 42u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 42u, c.V1);
            c.V1 = memory.ReadU16(c.SP + 54u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 54u, c.V1);
            var pgxpT182 = c.V0;
            var pgxpT183 = c.S5;
            c.V0 = pgxpT182 + pgxpT183;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, pgxpT182, pgxpT183);
            var pgxpT184 = c.V1;
            var pgxpT185 = c.S6;
            c.V1 = pgxpT184 + pgxpT185;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 22, c.V1, pgxpT184, pgxpT185);
            memory.WriteU16(c.SP + 36u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36u, c.V0);
            memory.WriteU16(c.SP + 38u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 38u, c.V1);
            c.RA = 2148331124u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Triangle from the center, point 0 and point 1, with A3 = 0. The spike call that
            // follows gets the center and point 1.
            Flare_Tri__FPlN20i(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            c.RA = 2148331140u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Spike at point 1 with A2 = 0. The callees must preserve S0 to S4, because the buffer
            // addresses are reloaded from them on every call.
            Flare_2DSpike__FPlT0i(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            var pgxpT186 = c.SP;
            // Point 2 is built in SP+32 while point 1 stays in SP+36, so the next triangle shares
            // the edge at point 1. The two buffers alternate from here: odd points go to SP+36 and
            // even points to SP+32.
            c.S0 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 32, c.S0, pgxpT186);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.A3 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
            c.V0 = memory.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
            c.V1 = memory.ReadU16(c.SP + 58u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 58u, c.V1);
            var pgxpT187 = c.V0;
            var pgxpT188 = c.S5;
            c.V0 = pgxpT187 + pgxpT188;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, pgxpT187, pgxpT188);
            var pgxpT189 = c.V1;
            var pgxpT190 = c.S6;
            c.V1 = pgxpT189 + pgxpT190;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 22, c.V1, pgxpT189, pgxpT190);
            memory.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            memory.WriteU16(c.SP + 34u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 34u, c.V1);
            c.RA = 2148331188u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Triangle from the center, point 1 and point 2, followed by a spike at point 2.
            Flare_Tri__FPlN20i(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            c.RA = 2148331204u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Flare_2DSpike__FPlT0i(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.A3 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
            // Point 3 overwrites SP+36. Point 1, which was there before, has already been used by
            // both of its triangles.
            c.V0 = memory.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60u, c.V0);
            c.V1 = memory.ReadU16(c.SP + 62u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 62u, c.V1);
            var pgxpT191 = c.V0;
            var pgxpT192 = c.S5;
            c.V0 = pgxpT191 + pgxpT192;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, pgxpT191, pgxpT192);
            var pgxpT193 = c.V1;
            var pgxpT194 = c.S6;
            c.V1 = pgxpT193 + pgxpT194;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 22, c.V1, pgxpT193, pgxpT194);
            memory.WriteU16(c.SP + 36u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36u, c.V0);
            memory.WriteU16(c.SP + 38u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 38u, c.V1);
            c.RA = 2148331248u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Triangle from the center, point 2 and point 3, followed by a spike at point 3.
            Flare_Tri__FPlN20i(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            c.RA = 2148331264u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Flare_2DSpike__FPlT0i(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.A3 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
            // Point 4, from SP+64, goes into SP+32, replacing point 2.
            c.V0 = memory.ReadU16(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64u, c.V0);
            c.V1 = memory.ReadU16(c.SP + 66u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 66u, c.V1);
            var pgxpT195 = c.V0;
            var pgxpT196 = c.S5;
            c.V0 = pgxpT195 + pgxpT196;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, pgxpT195, pgxpT196);
            var pgxpT197 = c.V1;
            var pgxpT198 = c.S6;
            c.V1 = pgxpT197 + pgxpT198;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 22, c.V1, pgxpT197, pgxpT198);
            memory.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            memory.WriteU16(c.SP + 34u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 34u, c.V1);
            c.RA = 2148331308u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Triangle from the center, point 3 and point 4, followed by a spike at point 4.
            Flare_Tri__FPlN20i(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            c.RA = 2148331324u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Flare_2DSpike__FPlT0i(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.A3 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
            // Point 5, from SP+68, goes into SP+36.
            c.V0 = memory.ReadU16(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 68u, c.V0);
            c.V1 = memory.ReadU16(c.SP + 70u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 70u, c.V1);
            var pgxpT199 = c.V0;
            var pgxpT200 = c.S5;
            c.V0 = pgxpT199 + pgxpT200;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, pgxpT199, pgxpT200);
            var pgxpT201 = c.V1;
            var pgxpT202 = c.S6;
            c.V1 = pgxpT201 + pgxpT202;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 22, c.V1, pgxpT201, pgxpT202);
            memory.WriteU16(c.SP + 36u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36u, c.V0);
            memory.WriteU16(c.SP + 38u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 38u, c.V1);
            c.RA = 2148331368u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Flare_Tri__FPlN20i(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            c.RA = 2148331384u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Flare_2DSpike__FPlT0i(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.A3 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
            // Point 6, from SP+72, goes into SP+32.
            c.V0 = memory.ReadU16(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
            c.V1 = memory.ReadU16(c.SP + 74u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 74u, c.V1);
            var pgxpT203 = c.V0;
            var pgxpT204 = c.S5;
            c.V0 = pgxpT203 + pgxpT204;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, pgxpT203, pgxpT204);
            var pgxpT205 = c.V1;
            var pgxpT206 = c.S6;
            c.V1 = pgxpT205 + pgxpT206;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 22, c.V1, pgxpT205, pgxpT206);
            memory.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            memory.WriteU16(c.SP + 34u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 34u, c.V1);
            c.RA = 2148331428u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Flare_Tri__FPlN20i(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            c.RA = 2148331444u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Flare_2DSpike__FPlT0i(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.A3 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
            // Point 7, from SP+76, goes into SP+36.
            c.V0 = memory.ReadU16(c.SP + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 76u, c.V0);
            c.V1 = memory.ReadU16(c.SP + 78u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 78u, c.V1);
            var pgxpT207 = c.V0;
            var pgxpT208 = c.S5;
            c.V0 = pgxpT207 + pgxpT208;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, pgxpT207, pgxpT208);
            var pgxpT209 = c.V1;
            var pgxpT210 = c.S6;
            c.V1 = pgxpT209 + pgxpT210;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 22, c.V1, pgxpT209, pgxpT210);
            memory.WriteU16(c.SP + 36u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36u, c.V0);
            memory.WriteU16(c.SP + 38u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 38u, c.V1);
            c.RA = 2148331488u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Flare_Tri__FPlN20i(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            c.RA = 2148331504u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Flare_2DSpike__FPlT0i(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            // Closing triangle from the center, point 7 and point 0 (kept at SP+40), so the eight
            // triangles cover the full ring.
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            c.A3 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
            c.RA = 2148331524u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Flare_Tri__FPlN20i(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            c.RA = 2148331540u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The last spike is at point 0. That gives eight spikes in all, one for each point.
            Flare_2DSpike__FPlT0i(c, m);
            // The base address and masks are rebuilt because T registers are caller-saved and may
            // have changed during the calls. The second record is taken and linked exactly like
            // the first one.
            c.T3 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            var pgxpT211 = c.T3;
            c.T3 = c.T3 | 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, 4, c.T3, pgxpT211);
            c.T1 = 16711680u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            var pgxpT212 = c.T1;
            c.T1 = c.T1 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 65535, c.T1, pgxpT212);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // This call differs from the first only by A2 = 1. A1 = 0, A3 = 288 and the zero at
            // SP+16 are the same.
            c.A2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 288u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            var pgxpT213 = c.S4;
            // T0 = S4 × 4 + the head address read from base+0. Since S4 is 0, this is just the
            // head address.
            c.T0 = c.S4 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 20, 2, c.T0, pgxpT213);
            c.T2 = 4278190080u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            c.V0 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.A0 = memory.ReadU32(c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3, c.A0);
            var pgxpT214 = c.T0;
            var pgxpT215 = c.V0;
            c.T0 = pgxpT214 + pgxpT215;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, pgxpT214, pgxpT215);
            c.V1 = memory.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            // Same splice as before: the record links to the head's old target, base+4 advances by
            // 12, and the head points at the new record.
            c.V0 = memory.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
            var pgxpT216 = c.V1;
            var pgxpT217 = c.T2;
            c.V1 = pgxpT216 & pgxpT217;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 10, c.V1, pgxpT216, pgxpT217);
            var pgxpT218 = c.V0;
            var pgxpT219 = c.T1;
            c.V0 = pgxpT218 & pgxpT219;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, pgxpT218, pgxpT219);
            var pgxpT220 = c.V1;
            var pgxpT221 = c.V0;
            c.V1 = pgxpT220 | pgxpT221;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, pgxpT220, pgxpT221);
            memory.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
            c.V0 = memory.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
            var pgxpT222 = c.A0;
            c.V1 = c.A0 + 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, 12, c.V1, pgxpT222);
            memory.WriteU32(c.T3, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
            var pgxpT223 = c.A0;
            var pgxpT224 = c.T1;
            c.V1 = pgxpT223 & pgxpT224;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 9, c.V1, pgxpT223, pgxpT224);
            var pgxpT225 = c.V0;
            var pgxpT226 = c.T2;
            c.V0 = pgxpT225 & pgxpT226;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, pgxpT225, pgxpT226);
            var pgxpT227 = c.V0;
            var pgxpT228 = c.V1;
            c.V0 = pgxpT227 | pgxpT228;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, pgxpT227, pgxpT228);
            memory.WriteU32(c.T0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
            memory.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            c.RA = 2148331652u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetDrawMode_nfs4(c, m);
        }
        // The epilogue runs on both paths. It restores RA and S0 to S6 from the frame and pops the
        // 112 bytes, so callers see their S registers unchanged.
        c.RA = memory.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 108u, c.RA);
        c.S6 = memory.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 104u, c.S6);
        c.S5 = memory.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 100u, c.S5);
        c.S4 = memory.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 96u, c.S4);
        c.S3 = memory.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 92u, c.S3);
        c.S2 = memory.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88u, c.S2);
        c.S1 = memory.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84u, c.S1);
        c.S0 = memory.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80u, c.S0);
        var pgxpT229 = c.SP;
        c.SP = c.SP + 112u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 112, c.SP, pgxpT229);
    }
}
