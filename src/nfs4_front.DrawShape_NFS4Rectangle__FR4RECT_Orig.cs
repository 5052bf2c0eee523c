/*
 * Draws a framed, filled rectangle from a record whose address arrives in A0 and holds four signed
 * halfwords at offsets 0, 2, 4 and 6. It first places four corner shapes with DrawShapeExtended,
 * passing 42 to 45 as the first argument. It then draws the edge strips and interior fills between
 * the corners with PSXDrawTransSquare and PSXDrawTransGouraudSquare, and finishes with
 * FeDraw_SetABRMode(0). Each strip is shifted or shortened by the halfwords at +16 and +18 of four
 * table entries, spaced 32 bytes apart, that are reached through a global pointer. Arguments
 * follow the MIPS convention on CpuContext: A0 to A3 first, then SP+16 upward; callee-saved
 * registers are spilled to a 96-byte frame and restored before return.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

#pragma warning disable CS0162
#pragma warning disable CS0164
#pragma warning disable CS0219

namespace Recompiled
{
    public static partial class nfs4_front
    {
        // Name: DrawShape_NFS4Rectangle__FR4RECT_Orig
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawShape_NFS4Rectangle__FR4RECT_Orig(CpuContext c, IMemory m)
        {
            // The cast assumes the caller always passes a PSMemory; any other IMemory makes this
            // line throw InvalidCastException before anything is drawn.
            PSMemory psMemory = (PSMemory)m;
            // The old SP is kept only so the PGXP tracker can be told the source value of the
            // frame allocation.
            var s_temp_c = c.SP;
            // The 96-byte frame holds three areas: outgoing stack arguments at SP+16..SP+32, a
            // local block at SP+40..SP+56 and the saved RA and S0..S5 at SP+64..SP+88.
            c.SP = c.SP - 96;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, s_temp_c);
            // S0 is callee-saved, so its caller value must be stored before S0 is reused to hold
            // the rectangle pointer for the whole method.
            psMemory.WriteU32(c.SP + 64, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
            // S0 keeps the record address across every call below, because A0 is overwritten by
            // each call's first argument.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // Each of the four 32-bit constants is built like a MIPS lui/ori pair: an upper half
            // loaded first, then the low 16 bits ORed in. They are parked in the frame at SP+44,
            // SP+48, SP+52 and SP+56 and read back later as drawing arguments.
            c.A2 = 8060928;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            var s_temp_1 = c.A2;
            c.A2 = c.A2 | 10504;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 10504, c.A2, s_temp_1);
            c.A1 = 1376256;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            var s_temp_2 = c.A1;
            c.A1 = c.A1 | 2048;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 2048, c.A1, s_temp_2);
            c.V1 = 2686976;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var s_temp_3 = c.V1;
            c.V1 = c.V1 | 4096;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 4096, c.V1, s_temp_3);
            c.V0 = 4849664;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var s_temp_4 = c.V0;
            c.V0 = c.V0 | 6400;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 6400, c.V0, s_temp_4);
            // A0 = 42 is the first argument of the first DrawShapeExtended call; A1 is set to 9
            // just after, once its constant has been saved.
            c.A0 = 42;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // A1 must be written to SP+48 before the next line reuses A1 for the value 9; swapping
            // the two steps would lose the constant.
            psMemory.WriteU32(c.SP + 48, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 48, c.A1);
            c.A1 = 9;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            psMemory.WriteU32(c.SP + 56, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
            // V0 now holds only an upper-half base address; the table pointer is read from
            // base+12020 a few lines below.
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // RA and S1..S5 are saved because this method sets all of them and the callers expect
            // them unchanged; they are restored in reverse at the end.
            psMemory.WriteU32(c.SP + 88, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 88, c.RA);
            psMemory.WriteU32(c.SP + 84, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 84, c.S5);
            psMemory.WriteU32(c.SP + 80, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80, c.S4);
            psMemory.WriteU32(c.SP + 76, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76, c.S3);
            psMemory.WriteU32(c.SP + 72, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72, c.S2);
            psMemory.WriteU32(c.SP + 68, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
            psMemory.WriteU32(c.SP + 44, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 44, c.A2);
            psMemory.WriteU32(c.SP + 52, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 52, c.V1);
            // The (uint)(short) cast mirrors a MIPS lh, so the halfword is sign-extended. A stored
            // -5 becomes 0xFFFFFFFB, and later uint adds and subtracts wrap exactly like 32-bit
            // signed arithmetic.
            c.A2 = (uint)(short)psMemory.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0, c.A2);
            c.A3 = (uint)(short)psMemory.ReadU16(c.S0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 2, c.A3);
            // S2 receives the table base pointer. Entries at base+1344, +1376, +1408 and +1440 are
            // derived from it before S2 itself is overwritten with the last of them.
            c.S2 = psMemory.ReadU32(c.V0 + 12020);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.V0 + 12020, c.S2);
            var a_temp_5 = c.SP;
            // S1 points at the local block at SP+40, which contains the constants stored at
            // SP+44..SP+56. It is passed to each DrawShapeExtended call as the seventh argument.
            c.S1 = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 40, c.S1, a_temp_5);
            // The fifth and sixth DrawShapeExtended arguments (SP+16 and SP+20) are 0, and the
            // seventh (SP+24) is the SP+40 pointer. The same three slots are rewritten before
            // every corner call, because a callee may change its stack argument area.
            psMemory.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            psMemory.WriteU32(c.SP + 20, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
            psMemory.WriteU32(c.SP + 24, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 24, c.S1);
            var a_temp_6 = c.S2;
            // S5, S3 and S4 must be computed from S2 before the next step replaces S2 with
            // base+1440; reordering these would offset every entry from the wrong base.
            c.S5 = c.S2 + 1344;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 18, 1344, c.S5, a_temp_6);
            var a_temp_7 = c.S2;
            c.S3 = c.S2 + 1376;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 18, 1376, c.S3, a_temp_7);
            var a_temp_8 = c.S2;
            c.S4 = c.S2 + 1408;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 18, 1408, c.S4, a_temp_8);
            var a_temp_9 = c.S2;
            c.S2 = c.S2 + 1440;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1440, c.S2, a_temp_9);
            // RA receives the return address a jal would have left, so callees that read RA see
            // the same value they would on hardware.
            c.RA = 2147796780;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // First corner: drawn at the record's own halfwords at 0 and 2, with no adjustment.
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            // Second corner: halfwords are reloaded from S0 because the call may have changed
            // every argument and temporary register.
            c.A0 = 43;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A2 = (uint)(short)psMemory.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0, c.A2);
            c.V0 = (uint)(short)psMemory.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            // The halfword at +16 of the S3 entry is subtracted so the shape ends exactly at
            // r[0]+r[4]. For example, r[0]=10, r[4]=100 and an inset of 8 give A2 = 10+100-8 =
            // 102.
            c.V1 = (uint)(short)psMemory.ReadU16(16 + c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 16, c.V1);
            c.A3 = (uint)(short)psMemory.ReadU16(c.S0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 2, c.A3);
            c.A1 = 9;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            psMemory.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            psMemory.WriteU32(c.SP + 20, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
            psMemory.WriteU32(c.SP + 24, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 24, c.S1);
            {
                // A2 = r[0] + r[4] is formed before the inset is subtracted; with the uint wrap
                // this is the same as the signed sum.
                var sa = c.A2;
                var sb = c.V0;
                var sr = sa + sb;
                c.A2 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 6, 2, c.A2, sa, sb);
            }
            {
                var sa = c.A2;
                var sb = c.V1;
                var sr = sa - sb;
                c.A2 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(6, 6, 3, c.A2, sa, sb);
            }
            c.RA = 2147796828;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            // Third corner: x stays at r[0], and y is moved down by r[6] minus the halfword at +18
            // of the S4 entry.
            c.A0 = 44;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A2 = (uint)(short)psMemory.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0, c.A2);
            c.A3 = (uint)(short)psMemory.ReadU16(c.S0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 2, c.A3);
            // Offset 6 holds the vertical extent that is added to the y at offset 2, mirroring how
            // offset 4 is added to the x at offset 0.
            c.V0 = (uint)(short)psMemory.ReadU16(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
            c.V1 = (uint)(short)psMemory.ReadU16(18 + c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S4 + 18, c.V1);
            c.A1 = 9;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            psMemory.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            psMemory.WriteU32(c.SP + 20, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
            psMemory.WriteU32(c.SP + 24, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 24, c.S1);
            {
                var sa = c.A3;
                var sb = c.V0;
                var sr = sa + sb;
                c.A3 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(7, 7, 2, c.A3, sa, sb);
            }
            {
                var sa = c.A3;
                var sb = c.V1;
                var sr = sa - sb;
                c.A3 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(7, 7, 3, c.A3, sa, sb);
            }
            c.RA = 2147796876;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            // Fourth corner: both coordinates are pulled in by the S2 entry's +16 and +18
            // halfwords, so it sits flush with the far x and the far y of the rectangle.
            c.A0 = 45;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A2 = (uint)(short)psMemory.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0, c.A2);
            c.T0 = (uint)(short)psMemory.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S0 + 4, c.T0);
            // T0 and T1 carry the extra values because A2, A3, V0 and V1 are all needed at once
            // for the two-axis adjustment.
            c.T1 = (uint)(short)psMemory.ReadU16(16 + c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.S2 + 16, c.T1);
            c.A3 = (uint)(short)psMemory.ReadU16(c.S0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 2, c.A3);
            c.V0 = (uint)(short)psMemory.ReadU16(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
            c.V1 = (uint)(short)psMemory.ReadU16(18 + c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 18, c.V1);
            c.A1 = 9;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            psMemory.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            psMemory.WriteU32(c.SP + 20, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
            psMemory.WriteU32(c.SP + 24, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 24, c.S1);
            {
                var sa = c.A2;
                var sb = c.T0;
                var sr = sa + sb;
                c.A2 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 6, 8, c.A2, sa, sb);
            }
            {
                var sa = c.A2;
                var sb = c.T1;
                var sr = sa - sb;
                c.A2 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(6, 6, 9, c.A2, sa, sb);
            }
            {
                // y is r[2] + r[6] - S2 entry's +18 halfword; for example, r[2]=20, r[6]=60 and an
                // inset of 8 give 72.
                var sa = c.A3;
                var sb = c.V0;
                var sr = sa + sb;
                c.A3 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(7, 7, 2, c.A3, sa, sb);
            }
            {
                var sa = c.A3;
                var sb = c.V1;
                var sr = sa - sb;
                c.A3 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(7, 7, 3, c.A3, sa, sb);
            }
            c.RA = 2147796940;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            // Top strip: x starts after the first corner's +16 inset, and the width drops by both
            // top corner insets.
            c.A1 = (uint)(short)psMemory.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0, c.A1);
            c.V0 = (uint)(short)psMemory.ReadU16(16 + c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S5 + 16, c.V0);
            c.A2 = (uint)(short)psMemory.ReadU16(2 + 0 * 4 + c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 2, c.A2);
            c.A3 = (uint)(short)psMemory.ReadU16(1 * 4 + c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 4, c.A3);
            c.V1 = (uint)(short)psMemory.ReadU16(16 + c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 16, c.V1);
            // S1 is no longer needed as the frame pointer, so it now holds the constant 1 used for
            // several later stack arguments.
            c.S1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            psMemory.WriteU32(c.SP + 16, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
            psMemory.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // The constant saved at SP+48 becomes the first argument of the top strip.
            c.A0 = psMemory.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 48, c.A0);
            {
                var sa = c.A1;
                var sb = c.V0;
                var sr = sa + sb;
                c.A1 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(5, 5, 2, c.A1, sa, sb);
            }
            {
                // Width = r[4] - S5 entry's +16 - S3 entry's +16; with r[4]=100 and insets of 8
                // each this gives 84, filling exactly the gap between the two top corners.
                var sa = c.A3;
                var sb = c.V0;
                var sr = sa - sb;
                c.A3 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(7, 7, 2, c.A3, sa, sb);
            }
            {
                var sa = c.A3;
                var sb = c.V1;
                var sr = sa - sb;
                c.A3 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(7, 7, 3, c.A3, sa, sb);
            }
            c.RA = 2147796992;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // PSXDrawTransSquare takes six arguments: A0..A3 plus SP+16 and SP+20, both 1 here.
            PSXDrawTransSquare__Fiiiiis(c, m);
            // Bottom strip: same span as the top strip but using the S4 and S2 entries, the two
            // bottom corners.
            c.A1 = (uint)(short)psMemory.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0, c.A1);
            c.V1 = (uint)(short)psMemory.ReadU16(16 + c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S4 + 16, c.V1);
            c.A2 = (uint)(short)psMemory.ReadU16(2 + 0 * 4 + c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 2, c.A2);
            c.V0 = (uint)(short)psMemory.ReadU16(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
            c.A3 = (uint)(short)psMemory.ReadU16(1 * 4 + c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 4, c.A3);
            c.T0 = (uint)(short)psMemory.ReadU16(16 + c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S2 + 16, c.T0);
            psMemory.WriteU32(c.SP + 16, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
            psMemory.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // The constant from SP+44 is used here instead of the one from SP+48 used for the top
            // strip.
            c.A0 = psMemory.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 44, c.A0);
            {
                var sa = c.A1;
                var sb = c.V1;
                var sr = sa + sb;
                c.A1 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(5, 5, 3, c.A1, sa, sb);
            }
            {
                var sa = c.A2;
                var sb = c.V0;
                var sr = sa + sb;
                c.A2 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 6, 2, c.A2, sa, sb);
            }
            // y = r[2] + r[6] - 1 places the strip on the last row inside the rectangle; with
            // r[2]=20 and r[6]=60 it is 79.
            var s_temp_10 = c.A2;
            c.A2 = c.A2 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, s_temp_10);
            {
                var sa = c.A3;
                var sb = c.V1;
                var sr = sa - sb;
                c.A3 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(7, 7, 3, c.A3, sa, sb);
            }
            {
                var sa = c.A3;
                var sb = c.T0;
                var sr = sa - sb;
                c.A3 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(7, 7, 8, c.A3, sa, sb);
            }
            c.RA = 2147797052;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PSXDrawTransSquare__Fiiiiis(c, m);
            // Left edge strip: x = r[0], y starts below the top-left corner's +18 inset, and the
            // height excludes both left corner insets.
            c.A0 = (uint)(short)psMemory.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0, c.A0);
            c.A1 = (uint)(short)psMemory.ReadU16(c.S0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 2, c.A1);
            c.V1 = (uint)(short)psMemory.ReadU16(18 + c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S5 + 18, c.V1);
            c.A3 = (uint)(short)psMemory.ReadU16(2 * 3 + c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 6, c.A3);
            c.T0 = (uint)(short)psMemory.ReadU16(18 + c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S4 + 18, c.T0);
            // The left strip has a fixed value of 2 as its third argument.
            c.A2 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            psMemory.WriteU32(c.SP + 16, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
            // The constant from SP+52 fills both SP+20 and SP+24, and the one from SP+56 fills
            // both SP+28 and SP+32. Each value is therefore passed as a pair to the nine-argument
            // Gouraud call.
            c.V0 = psMemory.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 52, c.V0);
            {
                var sa = c.A1;
                var sb = c.V1;
                var sr = sa + sb;
                c.A1 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(5, 5, 3, c.A1, sa, sb);
            }
            {
                var sa = c.A3;
                var sb = c.V1;
                var sr = sa - sb;
                c.A3 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(7, 7, 3, c.A3, sa, sb);
            }
            // V0 is stored before being reloaded from SP+56, since the same register carries both
            // constants in turn.
            psMemory.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            psMemory.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
            c.V0 = psMemory.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56, c.V0);
            {
                var sa = c.A3;
                var sb = c.T0;
                var sr = sa - sb;
                c.A3 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(7, 7, 8, c.A3, sa, sb);
            }
            // SP+16 was set to 1 above; together with SP+20..SP+32 this completes the five stack
            // arguments after A0..A3.
            psMemory.WriteU32(c.SP + 28, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
            psMemory.WriteU32(c.SP + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
            c.RA = 2147797120;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PSXDrawTransGouraudSquare__Fiiiiiiiii(c, m);
            // Right edge strip: same shape as the left strip but at x = r[0] + r[4] - 2, using the
            // right corners' +18 insets from the S3 and S2 entries.
            c.A0 = (uint)(short)psMemory.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0, c.A0);
            c.V1 = (uint)(short)psMemory.ReadU16(2 * 2 + c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 4, c.V1);
            c.A1 = (uint)(short)psMemory.ReadU16(c.S0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 2, c.A1);
            c.T0 = (uint)(short)psMemory.ReadU16(18 + c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S3 + 18, c.T0);
            c.A3 = (uint)(short)psMemory.ReadU16(2 * 3 + c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 6, c.A3);
            c.T1 = (uint)(short)psMemory.ReadU16(18 + c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.S2 + 18, c.T1);
            c.A2 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            psMemory.WriteU32(c.SP + 16, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
            c.V0 = psMemory.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 52, c.V0);
            {
                var sa = c.A0;
                var sb = c.V1;
                var sr = sa + sb;
                c.A0 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(4, 4, 3, c.A0, sa, sb);
            }
            // Subtracting 2, the strip's fixed value, puts it inside the far x edge: r[0]=10 and
            // r[4]=100 give 108.
            var s_temp_11 = c.A0;
            c.A0 = c.A0 - 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -2, c.A0, s_temp_11);
            {
                var sa = c.A1;
                var sb = c.T0;
                var sr = sa + sb;
                c.A1 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(5, 5, 8, c.A1, sa, sb);
            }
            {
                var sa = c.A3;
                var sb = c.T0;
                var sr = sa - sb;
                c.A3 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(7, 7, 8, c.A3, sa, sb);
            }
            psMemory.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            psMemory.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
            c.V0 = psMemory.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56, c.V0);
            {
                var sa = c.A3;
                var sb = c.T1;
                var sr = sa - sb;
                c.A3 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(7, 7, 9, c.A3, sa, sb);
            }
            psMemory.WriteU32(c.SP + 28, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
            psMemory.WriteU32(c.SP + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
            c.RA = 2147797200;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PSXDrawTransGouraudSquare__Fiiiiiiiii(c, m);
            // Interior fill beside the left edge: A0 = 0 and SP+20 = 1, with the height passed in
            // SP+16 rather than the constant 1.
            c.A1 = (uint)(short)psMemory.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0, c.A1);
            c.A2 = (uint)(short)psMemory.ReadU16(c.S0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 2, c.A2);
            c.V1 = (uint)(short)psMemory.ReadU16(18 + c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S5 + 18, c.V1);
            c.A3 = (uint)(short)psMemory.ReadU16(16 + c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S5 + 16, c.A3);
            c.V0 = (uint)(short)psMemory.ReadU16(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
            c.T0 = (uint)(short)psMemory.ReadU16(18 + c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S4 + 18, c.T0);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            psMemory.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // x = r[0] + 2 starts just past the two-wide left edge strip.
            var s_temp_12 = c.A1;
            c.A1 = c.A1 + 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2, c.A1, s_temp_12);
            {
                var sa = c.A2;
                var sb = c.V1;
                var sr = sa + sb;
                c.A2 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 6, 3, c.A2, sa, sb);
            }
            // Width = S5 entry's +16 halfword - 2; an inset of 8 gives 6, covering the rest of the
            // top-left corner's horizontal extent.
            var s_temp_13 = c.A3;
            c.A3 = c.A3 - 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -2, c.A3, s_temp_13);
            {
                // Height = r[6] - S5 +18 - S4 +18; for r[6]=60 and insets of 8 this is 44, the
                // same span as the left edge strip.
                var sa = c.V0;
                var sb = c.V1;
                var sr = sa - sb;
                c.V0 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 3, c.V0, sa, sb);
            }
            {
                var sa = c.V0;
                var sb = c.T0;
                var sr = sa - sb;
                c.V0 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 8, c.V0, sa, sb);
            }
            // SP+16 is written only after the height is complete, because V0 serves as scratch for
            // the subtraction chain.
            psMemory.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.RA = 2147797260;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PSXDrawTransSquare__Fiiiiis(c, m);
            // Interior fill beside the right edge, using the S3 and S2 entries for the right-hand
            // corners.
            c.A1 = (uint)(short)psMemory.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0, c.A1);
            c.T0 = (uint)(short)psMemory.ReadU16(2 * 2 + c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S0 + 4, c.T0);
            c.A2 = (uint)(short)psMemory.ReadU16(2 + 0 * 4 + c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 2, c.A2);
            c.V1 = (uint)(short)psMemory.ReadU16(18 + c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 18, c.V1);
            c.A3 = (uint)(short)psMemory.ReadU16(16 + c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S3 + 16, c.A3);
            c.V0 = (uint)(short)psMemory.ReadU16(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
            c.T1 = (uint)(short)psMemory.ReadU16(18 + c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.S2 + 18, c.T1);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            psMemory.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            {
                var sa = c.A1;
                var sb = c.T0;
                var sr = sa + sb;
                c.A1 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(5, 5, 8, c.A1, sa, sb);
            }
            // x = r[0] + r[4] - 2; with r[0]=10 and r[4]=100 this is 108, the left column of the
            // right edge strip.
            var s_temp_14 = c.A1;
            c.A1 = c.A1 - 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -2, c.A1, s_temp_14);
            {
                var sa = c.A2;
                var sb = c.V1;
                var sr = sa + sb;
                c.A2 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 6, 3, c.A2, sa, sb);
            }
            {
                // A3 = 0 - (S3 entry's +16), then +2, so A3 = 2 - inset. An inset of 8 gives -6,
                // and the sign carries through as a wrapped uint.
                var sa = 0u;
                var sb = c.A3;
                var sr = sa - sb;
                c.A3 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(7, 0, 7, c.A3, sa, sb);
            }
            var s_temp_15 = c.A3;
            c.A3 = c.A3 + 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 2, c.A3, s_temp_15);
            {
                var sa = c.V0;
                var sb = c.V1;
                var sr = sa - sb;
                c.V0 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 3, c.V0, sa, sb);
            }
            {
                var sa = c.V0;
                var sb = c.T1;
                var sr = sa - sb;
                c.V0 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 9, c.V0, sa, sb);
            }
            psMemory.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.RA = 2147797332;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PSXDrawTransSquare__Fiiiiis(c, m);
            // Central fill: spans horizontally between the two top corners and vertically from one
            // row below the top to one row above the bottom.
            c.A1 = (uint)(short)psMemory.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0, c.A1);
            c.V1 = (uint)(short)psMemory.ReadU16(16 + c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S5 + 16, c.V1);
            c.A2 = (uint)(short)psMemory.ReadU16(2 + 0 * 4 + c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 2, c.A2);
            c.A3 = (uint)(short)psMemory.ReadU16(1 * 4 + c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 4, c.A3);
            c.T0 = (uint)(short)psMemory.ReadU16(16 + c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S3 + 16, c.T0);
            c.V0 = (uint)(short)psMemory.ReadU16(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            psMemory.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            {
                var sa = c.A1;
                var sb = c.V1;
                var sr = sa + sb;
                c.A1 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(5, 5, 3, c.A1, sa, sb);
            }
            {
                // S1 still holds 1, so y = r[2] + 1 starts just under the top strip drawn on row
                // r[2].
                var sa = c.A2;
                var sb = c.S1;
                var sr = sa + sb;
                c.A2 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 6, 17, c.A2, sa, sb);
            }
            {
                var sa = c.A3;
                var sb = c.V1;
                var sr = sa - sb;
                c.A3 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(7, 7, 3, c.A3, sa, sb);
            }
            {
                var sa = c.A3;
                var sb = c.T0;
                var sr = sa - sb;
                c.A3 = sr;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(7, 7, 8, c.A3, sa, sb);
            }
            // Height = r[6] - 2 leaves out the top row and the bottom row already covered by the
            // strips; r[6]=60 gives 58.
            var s_temp_16 = c.V0;
            c.V0 = c.V0 - 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, s_temp_16);
            psMemory.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.RA = 2147797392;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PSXDrawTransSquare__Fiiiiis(c, m);
            // After all strips are drawn, FeDraw_SetABRMode is called with 0 as its only argument.
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147797400;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FeDraw_SetABRMode__Fi(c, m);
            // Registers are restored from the same slots they were saved to; S0..S5 and RA get
            // their caller values back before the frame is released.
            c.RA = psMemory.ReadU32(c.SP + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88, c.RA);
            c.S5 = psMemory.ReadU32(c.SP + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84, c.S5);
            c.S4 = psMemory.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80, c.S4);
            c.S3 = psMemory.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
            c.S2 = psMemory.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
            c.S1 = psMemory.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
            c.S0 = psMemory.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            // Releasing exactly 96 bytes matches the allocation at entry; any mismatch would leave
            // the caller with a shifted stack pointer.
            var a_temp_17 = c.SP;
            c.SP = c.SP + 96;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, a_temp_17);
        }
    }
}
