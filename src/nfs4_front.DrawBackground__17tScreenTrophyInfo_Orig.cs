/*
 * Draws one frame of a trophy-information screen from a recompiled MIPS routine that works
 * directly on the CPU register context and emulated RAM. Every step mirrors one machine
 * instruction and may also report it to the Pgxp tracker. A signed halfword in the screen object
 * sets two fade levels, S4 and S3. A signed byte taken from a global record table then picks a
 * heading and up to three optional text blocks, each shown only when its looked-up string is
 * non-empty. After those come a justified paragraph, a scaled shape whose first argument cycles
 * with a global counter, and two runs of shape draws that skip every third step.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Takes the screen object in A0, keeps it in S6, and returns nothing in V0. Callees get
        /// arguments in A0–A3, with any further ones stored at SP+16, SP+20 and SP+24 in the
        /// caller's frame. They return in V0 and may overwrite A0–A3, V0, V1, T0, HI and LO. Only
        /// S0–S6, SP and RA are treated as preserved across calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawBackground__17tScreenTrophyInfo_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Emulated RAM is reached through the PSMemory view for the 8-, 16- and 32-bit reads
            // and writes below.
            var ram = (PSMemory)m;
            // Opens a 120-byte frame. SP+16..SP+27 hold outgoing stack arguments, SP+32..SP+39 a
            // four-halfword rectangle, and SP+40 and SP+64 two blocks passed by address to the
            // shape routines. SP+88..SP+119 save S0–S6 and RA for the epilogue.
            c.SP = c.SP - 120;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-120), c.SP, c.SP + 120);
            ram.WriteU32(c.SP + 112, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 112, c.S6);
            // S6 holds the screen object for the rest of the routine, because A0 is reused for
            // every call's first argument.
            c.S6 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
            ram.WriteU32(c.SP + 116, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 116, c.RA);
            ram.WriteU32(c.SP + 108, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 108, c.S5);
            ram.WriteU32(c.SP + 104, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 104, c.S4);
            ram.WriteU32(c.SP + 100, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 100, c.S3);
            ram.WriteU32(c.SP + 96, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 96, c.S2);
            ram.WriteU32(c.SP + 92, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 92, c.S1);
            ram.WriteU32(c.SP + 88, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 88, c.S0);
            // Sign-extends the halfword at object+92 and derives two levels from it. S4 becomes
            // twice the value, clamped to 0..128. S3 becomes twice the amount above 64, or 0 when
            // the value is at most 64. For example, 40 gives A0 = -24, clamped to 0, so S4 = 80
            // and S3 = 0. A value of 100 gives S3 = 72 and S4 = 200, clamped to 128.
            c.V0 = (uint)(short)ram.ReadU16(c.S6 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 92, c.V0);
            c.A0 = (uint)(c.V0) - 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)-64), c.A0, (uint)(c.V0));
            // Both branches set S4; only the negative case also zeroes A0, so S3 below is never
            // negative from this path.
            if (unchecked((int)(c.A0)) >= 0)
            {
                c.S4 = ((uint)(c.V0)) << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 2, 1, c.S4, (uint)(c.V0));
            }
            else
            {
                c.S4 = ((uint)(c.V0)) << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 2, 1, c.S4, (uint)(c.V0));
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            }
            // S3 is shifted from the already clamped A0 in both branches. Only S4 is reset to 0
            // when the doubled halfword came out negative.
            if (unchecked((int)(c.S4)) >= 0)
            {
                c.S3 = ((uint)(c.A0)) << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 4, 1, c.S3, (uint)(c.A0));
            }
            else
            {
                c.S3 = ((uint)(c.A0)) << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 4, 1, c.S3, (uint)(c.A0));
                c.S4 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            }
            // Values of S4 from 129 upward are capped at 128. V0 gets the same fixed high-half
            // base in both branches for the load that follows.
            c.V0 = unchecked((int)(c.S4)) < 129 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, unchecked((short)129), c.V0, (uint)(c.S4));
            if (c.V0 != 0)
            {
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.S4 = 128;
                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            }
            // V1 and A0 get one fixed high-half base and V0 another. The low offsets added below
            // pick individual globals within them.
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // S0 is loaded as the base pointer of a record array; it is later advanced into one
            // record of that array.
            c.S0 = ram.ReadU32(c.A0 + 23976);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A0 + 23976, c.S0);
            c.A0 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // A3 is a pointer read from a global; the word at A3+208 becomes an index scaled by 2
            // into that structure.
            c.A3 = ram.ReadU32(c.V0 + 9456);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 9456, c.A3);
            uint t3 = (uint)c.A0;
            c.A0 = c.A0 + 6992;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)6992), c.A0, t3);
            c.V0 = ram.ReadU32(c.A3 + 208);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 208, c.V0);
            // A byte load carries no tracked precision, so the Pgxp state for the destination
            // register is invalidated rather than updated.
            c.V1 = ram.ReadU8(c.V1 + 23002);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint t4 = (uint)(c.V0);
            c.V0 = ((uint)(c.V0)) << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t4);
            uint t5 = (uint)(c.A3);
            uint t6 = (uint)(c.V0);
            c.A3 = (uint)t5 + (uint)t6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, (uint)t5, (uint)t6);
            // Computes V0 = S0 + 12 * byte. The byte is tripled as (b<<1)+b and then shifted left
            // by 2, so b = 5 gives 15, then 60.
            uint t7 = (uint)(c.V1);
            c.V0 = ((uint)(c.V1)) << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t7);
            uint t8 = (uint)(c.V0);
            uint t9 = (uint)(c.V1);
            c.V0 = (uint)t8 + (uint)t9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, (uint)t8, (uint)t9);
            uint t10 = (uint)(c.V0);
            c.V0 = ((uint)(c.V0)) << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t10);
            uint t11 = (uint)(c.S0);
            uint t12 = (uint)(c.V0);
            c.V0 = (uint)t11 + (uint)t12;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, (uint)t11, (uint)t12);
            c.V1 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Another global byte indexes a table of words at base+6992. Shifting left by 2 turns
            // the index into a byte offset, so index 3 becomes offset 12.
            c.V1 = ram.ReadU8(c.V1 + 6845);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // A2 takes byte 2 of the chosen 12-byte entry, and V0 takes the byte at A3 + 2*index +
            // 212. Their sum selects a record below.
            c.A2 = ram.ReadU8(c.V0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.V0 = ram.ReadU8(c.A3 + 212);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint t13 = (uint)(c.V1);
            c.V1 = ((uint)(c.V1)) << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t13);
            uint t14 = (uint)(c.V1);
            uint t15 = (uint)(c.A0);
            c.V1 = (uint)t14 + (uint)t15;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, (uint)t14, (uint)t15);
            // Multiplies A2 by 84 through shifts and adds: 4a+a = 5a, <<2 = 20a, +a = 21a, <<2 =
            // 84a. It then adds 36, so S0 ends at field 36 of record A2 in 84-byte records. For
            // example, A2 = 3 gives offset 252 + 36 = 288.
            uint t16 = (uint)(c.A2);
            uint t17 = (uint)(c.V0);
            c.A2 = (uint)t16 + (uint)t17;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, (uint)t16, (uint)t17);
            uint t18 = (uint)(c.A2);
            c.V0 = ((uint)(c.A2)) << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, t18);
            uint t19 = (uint)(c.V0);
            uint t20 = (uint)(c.A2);
            c.V0 = (uint)t19 + (uint)t20;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, (uint)t19, (uint)t20);
            uint t21 = (uint)(c.V0);
            c.V0 = ((uint)(c.V0)) << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t21);
            uint t22 = (uint)(c.V0);
            uint t23 = (uint)(c.A2);
            c.V0 = (uint)t22 + (uint)t23;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, (uint)t22, (uint)t23);
            uint t24 = (uint)(c.V0);
            c.V0 = ((uint)(c.V0)) << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t24);
            uint t25 = (uint)(c.V0);
            c.V0 = (uint)(c.V0) + 36;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)36), c.V0, t25);
            uint t26 = (uint)(c.S0);
            uint t27 = (uint)(c.V0);
            c.S0 = (uint)t26 + (uint)t27;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, (uint)t26, (uint)t27);
            // A0 becomes the word from the indexed table, the first argument to the fade
            // calculation.
            c.A0 = ram.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
            // S5 keeps the record's signed byte. Every text id below is this value plus a fixed
            // offset, so it must stay unchanged until the last text block.
            c.S5 = (uint)(sbyte)ram.ReadU8(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(21);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            // Each call is preceded by loading RA with a fixed return address, as a MIPS jal would
            // set it. Callees see it in the context.
            c.RA = 2147751412;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The fade value from (table word, S3) is taken from V0 and kept in S0 for the heading
            // draw. S3 is the second argument to every CalcFadeVal call in this routine.
            CalcFadeVal__Fii(c, m);
            // S1 is the running vertical position for the optional blocks and starts at 175.
            c.S1 = 175;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            // The record byte is read again here, before S0 is replaced by the fade value on the
            // next step. Swapping those two steps would read from the fade value as an address.
            c.A0 = (uint)(sbyte)ram.ReadU8(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            uint t28 = (uint)c.A0;
            // The heading's text id is the record byte plus 834. TextSys_Word returns a string
            // pointer in V0, which becomes the text argument.
            c.A0 = (uint)(c.A0) + 834;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)834), c.A0, t28);
            c.RA = 2147751432;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            // The heading is drawn at fixed 30, 25 with the fade value in A3. Both stack arguments
            // at SP+16 and SP+20 are 3.
            c.A1 = 30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 25;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            ram.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            c.RA = 2147751464;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_FullTextRGB__FPcssics(c, m);
            uint t29 = (uint)(c.S5);
            // S0 holds the first optional block's id (record byte + 891) so the string can be
            // fetched again after later calls clobber V0.
            c.S0 = (uint)(c.S5) + 891;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 21, unchecked((short)891), c.S0, t29);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147751476;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.RA = 2147751484;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A zero string length skips the whole block. A0 = S3 is set on both paths, and S1
            // stays at 175 when the block is skipped.
            nfs4_nfs4.strlen(c, m);
            if (c.V0 == 0)
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            }
            else
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                // Draws the block's caption through the menu-text routine. It takes S3, text id
                // 988, x 140, y S1, and stack arguments 1, 2 and 4.
                c.A1 = 988;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 140;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU32(c.SP + 24, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                c.RA = 2147751532;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_MenuTextPositionedJustifyFade__Fissss14tMenuTextState13tMenuTextType(c, m);
                // The string is fetched again because the previous call may have overwritten V0.
                // The pointer is parked in S0 while a second fade value is computed.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147751540;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                // This fade value comes from a fixed constant and S3, unlike the heading's, which
                // used the table word.
                c.A0 = 5242880;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint t30 = (uint)c.A0;
                c.A0 = c.A0 | 20560;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)20560), c.A0, t30);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 2147751560;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CalcFadeVal__Fii(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // Draws the block's text at 145, S1 with that fade and zero stack arguments.
                c.A1 = 145;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                c.A3 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                ram.WriteU32(c.SP + 16, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
                ram.WriteU32(c.SP + 20, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
                c.RA = 2147751588;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_FullTextRGB__FPcssics(c, m);
                // Moves the next block down by 8, from 175 to 183, but only when this first block
                // was drawn.
                c.S1 = 183;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            }
            uint t31 = (uint)(c.S5);
            // S2 holds the second optional block's id, record byte + 929, for the fetches that
            // follow.
            c.S2 = (uint)(c.S5) + 929;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 21, unchecked((short)929), c.S2, t31);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = 2147751604;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.RA = 2147751612;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.strlen(c, m);
            if (c.V0 == 0)
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            }
            else
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                // The caption uses text id 990 at x 140. Its y is S1 truncated to a signed 16-bit
                // value for a short parameter.
                c.A1 = 990;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 140;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                uint t32 = (uint)(c.S1);
                // Shifting left then arithmetically right by 16 keeps the low halfword with its
                // sign. 183 stays 183, and 0x18000 would become -32768.
                c.A3 = ((uint)(c.S1)) << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 17, 16, c.A3, t32);
                uint t33 = (uint)(c.A3);
                c.A3 = (uint)(unchecked((int)(c.A3)) >> (int)(16));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, t33);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU32(c.SP + 24, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                c.RA = 2147751664;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_MenuTextPositionedJustifyFade__Fissss14tMenuTextState13tMenuTextType(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                // Builds the wrap rectangle as halfwords: SP+32 = 145, SP+34 = S1, SP+36 = 347,
                // SP+38 = 100. V0 is loaded with 100 before S1 is stored, which does not affect
                // S1's value.
                c.V0 = 145;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU16(c.SP + 32, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                c.V0 = 347;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU16(c.SP + 36, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36, c.V0);
                c.V0 = 100;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU16(c.SP + 34, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 34, c.S1);
                ram.WriteU16(c.SP + 38, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 38, c.V0);
                c.RA = 2147751700;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                c.A0 = 5242880;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint t34 = (uint)c.A0;
                c.A0 = c.A0 | 20560;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)20560), c.A0, t34);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 2147751720;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A fresh fade value from the same constant and S3 is passed with the text and the
                // rectangle's address to the word-wrapping draw.
                CalcFadeVal__Fii(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                uint t35 = (uint)(c.SP);
                c.A1 = c.SP + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)32), c.A1, t35);
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                c.RA = 2147751736;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_WordWrapTextRGB__FPcR4RECTi(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.RA = 2147751744;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                // Measures the wrapped height of the same string at width 347. The string is
                // fetched a third time because the draw call may have changed V0.
                c.A0 = 347;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.RA = 2147751756;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_WordWrapHeight__FsPc(c, m);
                // Adds the wrapped height to S1 so the third block starts below the second. For
                // example, a height of 24 moves y from 183 to 207.
                uint t36 = (uint)c.S1;
                uint t37 = (uint)c.V0;
                c.S1 = (uint)t36 + (uint)t37;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, (uint)t36, (uint)t37);
            }
            uint t38 = (uint)c.S5;
            // S2 now holds the third optional block's id, record byte + 910. It is drawn the same
            // way as the second, with caption id 989.
            c.S2 = (uint)(c.S5) + 910;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 21, unchecked((short)910), c.S2, t38);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = 2147751772;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.RA = 2147751780;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.strlen(c, m);
            if (c.V0 == 0)
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            }
            else
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A1 = 989;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 140;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                uint t39 = (uint)(c.S1);
                c.A3 = ((uint)(c.S1)) << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 17, 16, c.A3, t39);
                uint t40 = (uint)(c.A3);
                c.A3 = (uint)(unchecked((int)(c.A3)) >> (int)(16));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, t40);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU32(c.SP + 24, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                c.RA = 2147751832;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_MenuTextPositionedJustifyFade__Fissss14tMenuTextState13tMenuTextType(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.V0 = 145;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU16(c.SP + 32, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                c.V0 = 347;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU16(c.SP + 36, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36, c.V0);
                c.V0 = 100;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU16(c.SP + 34, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 34, c.S1);
                ram.WriteU16(c.SP + 38, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 38, c.V0);
                c.RA = 2147751868;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                c.A0 = 5242880;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint t41 = (uint)c.A0;
                c.A0 = c.A0 | 20560;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)20560), c.A0, t41);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 2147751888;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CalcFadeVal__Fii(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                uint t42 = (uint)(c.SP);
                c.A1 = c.SP + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)32), c.A1, t42);
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                c.RA = 2147751904;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_WordWrapTextRGB__FPcR4RECTi(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.RA = 2147751912;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                // The height measured here is left in V0 and is not added to S1; no later draw
                // uses S1 as a position.
                c.A0 = 347;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.RA = 2147751924;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_WordWrapHeight__FsPc(c, m);
            }
            // Passes the object and the address object+40 to the shape-file check. The word then
            // read at object+44, four bytes into that area, decides whether UploadSwapShapes runs
            // with argument 32.
            c.A0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
            uint t43 = (uint)(c.S6);
            c.A1 = c.S6 + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 22, unchecked((short)40), c.A1, t43);
            c.RA = 2147751936;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            IsShapeFileLoaded__7tScreenR17tShapeInformation(c, m);
            c.V0 = ram.ReadU32(c.S6 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 44, c.V0);
            if (c.V0 != 0)
            {
                c.A0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                c.A1 = 32;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2147751964;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                UploadSwapShapes__7tScreeni(c, m);
            }
            uint t44 = (uint)(c.S5);
            // The last paragraph's id is record byte + 872. It is wrapped in the fixed rectangle
            // 35, 45, 452, 100 written into the same SP+32 slots.
            c.A0 = c.S5 + 872;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, unchecked((short)872), c.A0, t44);
            c.V0 = 35;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 45;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = 452;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU16(c.SP + 36, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36, c.V0);
            c.V0 = 100;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU16(c.SP + 38, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 38, c.V0);
            c.RA = 2147752004;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = 5242880;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint t45 = (uint)c.A0;
            c.A0 = c.A0 | 20560;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)20560), c.A0, t45);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2147752024;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcFadeVal__Fii(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            uint t46 = (uint)(c.SP);
            c.A1 = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)32), c.A1, t46);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            // The justified wrap also gets 3 in A3 and zeros at SP+16 and SP+20, after the text,
            // rectangle address and fade value.
            c.A3 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            ram.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            ram.WriteU32(c.SP + 20, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
            c.RA = 2147752052;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_WordWrapTextRGBJustify__FPcR4RECTiiib(c, m);
            // Divides the global word at base-4212 by 12, rounding toward zero. The high word of
            // the signed product with the constant is shifted right once, then the sign bit is
            // subtracted. For 300 the high word is 50, giving 25.
            c.A0 = 715784192;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = ram.ReadU32(c.V0 - 4212);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 4212, c.V1);
            uint t47 = (uint)c.A0;
            c.A0 = c.A0 | 43691;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)43691), c.A0, t47);
            uint t48 = (uint)(c.V1);
            uint t49 = (uint)(c.A0);
            long t50 = (long)(int)t48 * (long)(int)t49;
            c.LO = (uint)t50;
            c.HI = (uint)(t50 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, t48, t49, true);
            // The word at object+40 is copied to SP+60, which lies 20 bytes into the block at
            // SP+40 handed to ScaleShapeExtended.
            c.V0 = ram.ReadU32(c.S6 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 40, c.V0);
            uint t51 = (uint)(c.V1);
            c.V1 = (uint)(unchecked((int)(c.V1)) >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, t51);
            ram.WriteU32(c.SP + 60, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60, c.V0);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            uint t52 = (uint)(c.T0);
            c.V0 = (uint)(unchecked((int)(c.T0)) >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 1, c.V0, t52);
            uint t53 = (uint)(c.V0);
            uint t54 = (uint)(c.V1);
            c.V0 = (uint)t53 - (uint)t54;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, (uint)t53, (uint)t54);
            // Takes the quotient modulo 32 with the sign of the dividend. Negative values get 31
            // added before the shift pair rounds them to a multiple of 32. For example, 70 gives
            // 6, 25 gives 25 and -5 gives -5.
            if (unchecked((int)(c.V0)) >= 0)
            {
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            }
            else
            {
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                uint t55 = (uint)(c.V0);
                c.A0 = (uint)(c.V0) + 31;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)31), c.A0, t55);
            }
            uint t56 = (uint)(c.A0);
            c.A0 = (uint)(unchecked((int)(c.A0)) >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 5, c.A0, t56);
            uint t57 = (uint)(c.A0);
            c.A0 = ((uint)(c.A0)) << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, t57);
            uint t58 = (uint)(c.V0);
            uint t59 = (uint)(c.A0);
            c.A0 = (uint)t58 - (uint)t59;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, (uint)t58, (uint)t59);
            // Scales the shape with that cycling value and fixed 1536, 70 and -5. A3 is -5 in
            // two's complement. S3, 0 and the address SP+40 go on the stack.
            c.A1 = 1536;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 70;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 4294967291;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            uint t60 = (uint)(c.SP);
            c.V0 = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)40), c.V0, t60);
            ram.WriteU32(c.SP + 16, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16, c.S3);
            ram.WriteU32(c.SP + 20, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
            ram.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
            c.RA = 2147752152;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ScaleShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            // S2 is loaded with a signed multiplier whose product's high word, minus the sign, is
            // the counter divided by 3. For example, 4 gives a high word of 1 and 6 gives 2.
            c.S0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            c.S2 = 1431633920;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            uint t61 = (uint)(c.S2);
            c.S2 = c.S2 | 21846;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, unchecked((ushort)21846), c.S2, t61);
            // The word at object+100 goes to SP+68, four bytes into the block at SP+64 passed to
            // every DrawShapeExtended call. S1 keeps that block's address across the calls.
            c.V0 = ram.ReadU32(c.S6 + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 100, c.V0);
            uint t62 = (uint)(c.SP);
            c.S1 = c.SP + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)64), c.S1, t62);
            ram.WriteU32(c.SP + 68, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 68, c.V0);
            // The multiply for the first counter value is done before the loop. Each iteration
            // reads HI from the previous multiply, so the order must hold.
            uint t63 = (uint)(c.S0);
            uint t64 = (uint)(c.S2);
            long t65 = (long)(int)t63 * (long)(int)t64;
            c.LO = (uint)t65;
            c.HI = (uint)(t65 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 18, c.HI, c.LO, t63, t64, true);
            // Runs the counter S0 from 1 to 29. It calls the runtime's interrupt poll once per
            // pass, so the emulator can respond while the loop runs.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint t66 = (uint)(c.S0);
                c.V1 = (uint)(unchecked((int)(c.S0)) >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 16, 31, c.V1, t66);
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                uint t67 = (uint)(c.T0);
                uint t68 = (uint)(c.V1);
                c.V1 = (uint)t67 - (uint)t68;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 3, c.V1, (uint)t67, (uint)t68);
                uint t69 = (uint)(c.V1);
                // V0 = 3 * (S0 / 3). It equals S0 only for multiples of 3, so 3, 6, … 27 are
                // skipped and 20 of the 29 values draw.
                c.V0 = ((uint)(c.V1)) << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t69);
                uint t70 = (uint)(c.V0);
                uint t71 = (uint)(c.V1);
                c.V0 = (uint)t70 + (uint)t71;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, (uint)t70, (uint)t71);
                if ((uint)(c.S0) == (uint)(c.V0))
                {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                }
                else
                {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    // Each drawn step uses 0, 1040, 2*S0 and 0, then S4, 0 and the SP+64 block on
                    // the stack. The third argument ranges from 2 to 58 here.
                    c.A1 = 1040;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    uint t72 = (uint)(c.S0);
                    c.A2 = ((uint)(c.S0)) << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 16, 1, c.A2, t72);
                    c.A3 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
                    ram.WriteU32(c.SP + 16, c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16, c.S4);
                    ram.WriteU32(c.SP + 20, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
                    ram.WriteU32(c.SP + 24, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 24, c.S1);
                    c.RA = 2147752236;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                }
                uint t73 = (uint)(c.S0);
                c.S0 = (uint)(c.S0) + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, t73);
                uint t74 = (uint)(c.S0);
                // The loop ends once the incremented counter reaches 30. Otherwise the next
                // multiply is issued so HI is ready at the loop head.
                c.V0 = unchecked((int)(c.S0)) < 30 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)30), c.V0, t74);
                if (c.V0 == 0)
                {
                    break;
                }
                uint t75 = (uint)(c.S0);
                uint t76 = (uint)(c.S2);
                long t77 = (long)(int)t75 * (long)(int)t76;
                c.LO = (uint)t77;
                c.HI = (uint)(t77 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 18, c.HI, c.LO, t75, t76, true);
            }
            // Repeats the multiply for the exit counter, so HI and LO hold that product when the
            // second loop is set up.
            uint t78 = (uint)(c.S0);
            uint t79 = (uint)(c.S2);
            long t80 = (long)(int)t78 * (long)(int)t79;
            c.LO = (uint)t80;
            c.HI = (uint)(t80 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 18, c.HI, c.LO, t78, t79, true);
            // The second run uses the same divide-by-3 test with S0 from 34 to 62. It skips 36
            // through 60, draws 20 times, and passes 68 to 124 as the third argument.
            c.S0 = 34;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            c.S2 = 1431633920;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            uint t81 = (uint)(c.S2);
            c.S2 = c.S2 | 21846;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, unchecked((ushort)21846), c.S2, t81);
            uint t82 = (uint)(c.SP);
            c.S1 = c.SP + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)64), c.S1, t82);
            uint t83 = (uint)(c.S0);
            uint t84 = (uint)(c.S2);
            long t85 = (long)(int)t83 * (long)(int)t84;
            c.LO = (uint)t85;
            c.HI = (uint)(t85 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 18, c.HI, c.LO, t83, t84, true);
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint t86 = (uint)(c.S0);
                c.V1 = (uint)(unchecked((int)(c.S0)) >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 16, 31, c.V1, t86);
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                uint t87 = (uint)(c.T0);
                uint t88 = (uint)(c.V1);
                c.V1 = (uint)t87 - (uint)t88;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 3, c.V1, (uint)t87, (uint)t88);
                uint t89 = (uint)(c.V1);
                c.V0 = ((uint)(c.V1)) << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t89);
                uint t90 = (uint)(c.V0);
                uint t91 = (uint)(c.V1);
                c.V0 = (uint)t90 + (uint)t91;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, (uint)t90, (uint)t91);
                // Same multiple-of-3 check as the first loop: 34 and 35 draw, 36 is skipped.
                if ((uint)(c.S0) == (uint)(c.V0))
                {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                }
                else
                {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.A1 = 1040;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    uint t92 = (uint)(c.S0);
                    c.A2 = ((uint)(c.S0)) << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 16, 1, c.A2, t92);
                    c.A3 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
                    ram.WriteU32(c.SP + 16, c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16, c.S4);
                    ram.WriteU32(c.SP + 20, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
                    ram.WriteU32(c.SP + 24, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 24, c.S1);
                    c.RA = 2147752328;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                }
                uint t93 = (uint)(c.S0);
                c.S0 = (uint)(c.S0) + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, t93);
                uint t94 = (uint)(c.S0);
                // The bound 63 ends the second run after counter 62. S4 and the SP+64 block are
                // the same as in the first run.
                c.V0 = unchecked((int)(c.S0)) < 63 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)63), c.V0, t94);
                if (c.V0 == 0)
                {
                    break;
                }
                uint t95 = (uint)(c.S0);
                uint t96 = (uint)(c.S2);
                long t97 = (long)(int)t95 * (long)(int)t96;
                c.LO = (uint)t97;
                c.HI = (uint)(t97 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 18, c.HI, c.LO, t95, t96, true);
            }
            uint t98 = (uint)(c.S0);
            uint t99 = (uint)(c.S2);
            long t100 = (long)(int)t98 * (long)(int)t99;
            c.LO = (uint)t100;
            c.HI = (uint)(t100 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 18, c.HI, c.LO, t98, t99, true);
            // Restores RA and S0–S6 from the frame and releases the 120 bytes. This undoes the
            // prologue, so callers see their saved registers and stack pointer unchanged.
            c.RA = ram.ReadU32(c.SP + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 116, c.RA);
            c.S6 = ram.ReadU32(c.SP + 112);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 112, c.S6);
            c.S5 = ram.ReadU32(c.SP + 108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 108, c.S5);
            c.S4 = ram.ReadU32(c.SP + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 104, c.S4);
            c.S3 = ram.ReadU32(c.SP + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 100, c.S3);
            c.S2 = ram.ReadU32(c.SP + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96, c.S2);
            c.S1 = ram.ReadU32(c.SP + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92, c.S1);
            c.S0 = ram.ReadU32(c.SP + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88, c.S0);
            uint t101 = (uint)(c.SP);
            c.SP = c.SP + 120;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)120), c.SP, t101);
        }
    }
}
