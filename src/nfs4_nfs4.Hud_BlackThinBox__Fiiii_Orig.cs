/*
 * Draws a thin rectangular frame around a box whose x, y, width and height arrive in A0–A3. It
 * reads two signed halfwords from a fixed global block at offsets 356 and 358, and uses them to
 * inset the edge strips. Four calls to Hud_FBuildF4__FiiiiiUlcc build the top, left, right and
 * bottom strips, each with the constant 2 as one of its two extents. Four calls to
 * Hud_FBuildGT4__FP13HudPmx_tShapeiiUl then place the shape records at block offsets 280, 300, 320
 * and 340 at the four corners. The routine follows the emulated MIPS calling convention
 * throughout, and it restores every saved register before returning.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {

        /// <summary>
        /// NoInlining keeps this routine a separate call frame. Every emulated register it uses
        /// lives in the CpuContext, so it has no local state beyond the 80-byte frame it carves
        /// from the emulated stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void
        Hud_BlackThinBox__Fiiii_Orig(CpuContext c, IMemory m)
        {
            // The IMemory is used as PSMemory for all the reads and writes below. Any other
            // implementation would fail this cast at entry.
            var memory = (PSMemory)m;

            // The caller's SP is kept only so that the Pgxp tracker can record the adjustment.
            // When Pgxp.CpuTracking is set, every PgxpCpu call mirrors the step before it, with
            // MIPS register numbers such as 29 for SP, 31 for RA and 4–7 for A0–A3.
            var prevSp_0018 = c.SP;
            c.SP = c.SP - 80u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-80)), c.SP, prevSp_0018); }
            // Each callee-saved register is spilled before it is overwritten. S4 and S5 then hold
            // x and y across the calls, since A0–A3 do not survive them.
            memory.WriteU32(c.SP + 56u, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 56u, c.S4); }
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 4, c.S4); }
            memory.WriteU32(c.SP + 60u, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 60u, c.S5); }
            c.S5 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 5, c.S5); }

            // The value y-2 is the top edge's vertical position and the top corners' vertical
            // position.
            var prevV0_0038 = c.S5;
            c.V0 = c.S5 - 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 21, unchecked((short)(-2)), c.V0, prevV0_0038); }
            // Width and height are stored at SP+88 and SP+92, which are the caller's home slots
            // for A2 and A3 (old SP+8 and +12). They are reloaded from there before each call that
            // needs them, because the calls overwrite the argument registers.
            memory.WriteU32(c.SP + 88u, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 88u, c.A2); }
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
            // The value y-2 is kept at SP+32 so that it can be reloaded as A2 for the two top
            // corner calls, after S registers have been reused.
            memory.WriteU32(c.SP + 32u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 32u, c.V0); }


            // li v0, 2148597760
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            // Adding 8028 to the upper-half constant forms the base address of the global block.
            // The same base is rebuilt before every later access, because V0 does not survive
            // calls or reuse.
            var prevV0_0068 = c.V0;
            c.V0 = c.V0 + 8028u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(8028)), c.V0, prevV0_0068); }
            // RA must be saved, because each call below reloads RA with its own return constant.
            memory.WriteU32(c.SP + 76u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 76u, c.RA); }
            memory.WriteU32(c.SP + 72u, c.FP);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 72u, c.FP); }
            memory.WriteU32(c.SP + 68u, c.S7);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 68u, c.S7); }
            memory.WriteU32(c.SP + 64u, c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 64u, c.S6); }
            memory.WriteU32(c.SP + 52u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 52u, c.S3); }
            memory.WriteU32(c.SP + 48u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 48u, c.S2); }
            memory.WriteU32(c.SP + 44u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 44u, c.S1); }
            memory.WriteU32(c.SP + 40u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40u, c.S0); }
            memory.WriteU32(c.SP + 92u, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 92u, c.A3); }
            // The read is sign-extended, so S6 is a signed 16-bit horizontal corner size. It stays
            // live for the top and bottom strip lengths and for the right-hand corner x.
            c.S6 = unchecked((uint)(short)memory.ReadU16(c.V0 + 356u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(22, c.V0 + 356u, c.S6); }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Stack arguments start at SP+16, past the 16-byte home area. This call receives 2 as
            // its fifth argument and zeros as its sixth to eighth.
            memory.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
            c.V0 = memory.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 88u, c.V0); }
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            // The stack argument slots are rewritten before every call rather than assumed to
            // survive the previous one.
            memory.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
            memory.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }
            memory.WriteU32(c.SP + 28u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }

            // S7 = x + S6 - 2 is the left end of the top strip. It is kept for the bottom strip,
            // which starts at the same x.
            var prevS7_00e8 = c.S4;
            var value_00ec = c.S6;
            c.S7 = prevS7_00e8 + value_00ec;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(23, 20, 22, c.S7, prevS7_00e8, value_00ec); }

            var prevS7_00f0 = c.S7;
            c.S7 = c.S7 - 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, unchecked((short)(-2)), c.S7, prevS7_00f0); }
            c.A1 = c.S7;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }

            // S3 = width - 2*S6 + 2 is the top strip's horizontal extent. For example, width 60
            // with S6 = 8 gives 60 - 16 + 2 = 46. The bottom strip reuses it.
            var prevValue_00f8 = c.S6;
            var prevS3_00fc = c.S6;
            c.S3 = prevS3_00fc << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(19, 22, 1, c.S3, prevValue_00f8); }

            var prevS3_0100 = c.V0;
            var value_0104 = c.S3;
            c.S3 = prevS3_0100 - value_0104;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(19, 2, 19, c.S3, prevS3_0100, value_0104); }

            var prevS3_0108 = c.S3;
            c.S3 = c.S3 + 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, unchecked((short)(2)), c.S3, prevS3_0108); }


            // li v0, 2148597760
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            var prevV0_0110 = c.V0;
            c.V0 = c.V0 + 8028u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(8028)), c.V0, prevV0_0110); }
            c.S2 = memory.ReadU16(c.V0 + 358u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(18, c.V0 + 358u, c.S2); }
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 19, c.A3); }
            // RA holds a fixed return constant for this call site. Each call below sets its own
            // value.
            c.RA = 2148370220u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Top strip: the arguments are 0, x+S6-2, y-2, width-2*S6+2, with 2 on the stack. For
            // x=100, y=50, width=60, S6=8, this passes 106, 48, 46 and 2.
            Hud_FBuildF4__FiiiiiUlcc(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }

            // FP = x-2 is the left strip's x and both left corners' x, so it is computed once and
            // kept.
            var prevFP_0148 = c.S4;
            c.FP = prevFP_0148 - 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(30, 20, unchecked((short)(-2)), c.FP, prevFP_0148); }
            c.A1 = c.FP;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 30, c.A1); }
            c.V0 = memory.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 92u, c.V0); }
            c.A3 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            memory.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
            memory.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }
            memory.WriteU32(c.SP + 28u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }

            var prevS2_018c = c.S2;
            // Shifting left 16 and then arithmetic-right 16 sign-extends the low halfword. For
            // example, 0xFFFA becomes -6, while 6 stays 6.
            c.S2 = c.S2 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(18, 18, 16, c.S2, prevS2_018c); }

            var prevS2_0190 = c.S2;
            c.S2 = unchecked((uint)((int)c.S2 >> 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(18, 18, 16, c.S2, prevS2_0190); }

            // S1 = y + S2 - 2 is the top of both side strips.
            var prevS1_0194 = c.S5;
            var value_0198 = c.S2;
            c.S1 = prevS1_0194 + value_0198;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 21, 18, c.S1, prevS1_0194, value_0198); }

            var prevS1_019c = c.S1;
            c.S1 = c.S1 - 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(-2)), c.S1, prevS1_019c); }
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }

            // S0 = height - 2*S2 + 4 is the side strips' vertical extent. Height 40 with S2 = 6
            // gives 40 - 12 + 4 = 32. It goes in the fifth-argument slot.
            var prevValue_01a4 = c.S2;
            var prevS0_01a8 = c.S2;
            c.S0 = prevS0_01a8 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 18, 1, c.S0, prevValue_01a4); }

            var prevS0_01ac = c.V0;
            var value_01b0 = c.S0;
            c.S0 = prevS0_01ac - value_01b0;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 2, 16, c.S0, prevS0_01ac, value_01b0); }

            var prevS0_01b4 = c.S0;
            c.S0 = c.S0 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(4)), c.S0, prevS0_01b4); }
            memory.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            c.RA = 2148370292u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Left strip: the arguments are 0, x-2, y+S2-2, 2, with S0 on the stack. The example
            // gives 98, 54, 2 and 32.
            Hud_FBuildF4__FiiiiiUlcc(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            // The right strip reuses the left strip's y and vertical extent, so only x changes.
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
            c.V0 = memory.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 88u, c.V0); }
            c.A3 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            memory.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            memory.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
            memory.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }
            memory.WriteU32(c.SP + 28u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }

            // S4 becomes x + width. The right strip's x is that minus 2, and the right corners
            // later use it minus S6.
            var prevS4_0220 = c.S4;
            var value_0224 = c.V0;
            c.S4 = prevS4_0220 + value_0224;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(20, 20, 2, c.S4, prevS4_0220, value_0224); }

            var prevS4_0228 = c.S4;
            c.A1 = c.S4 - 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 20, unchecked((short)(-2)), c.A1, prevS4_0228); }
            c.RA = 2148370336u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Right strip: with the example numbers, x is 100+60-2 = 158, and y and the extents
            // match the left strip.
            Hud_FBuildF4__FiiiiiUlcc(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            // The bottom strip reuses the top strip's x (S7) and horizontal extent (S3).
            c.A1 = c.S7;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }
            c.V0 = memory.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 92u, c.V0); }
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 19, c.A3); }
            memory.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
            memory.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }
            memory.WriteU32(c.SP + 28u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }

            // S5 = y + height is the bottom strip's y. The example gives 90, with 2 as the fifth
            // argument.
            var prevS5_0258 = c.S5;
            var value_025c = c.V0;
            c.S5 = prevS5_0258 + value_025c;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(21, 21, 2, c.S5, prevS5_0258, value_025c); }
            c.A2 = c.S5;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 21, c.A2); }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
            c.RA = 2148370384u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Bottom strip call. After it returns, the corner calls follow, each passing a
            // shape-record pointer in A0 and 0 in A3.
            Hud_FBuildF4__FiiiiiUlcc(c, m);


            // li v0, 2148597760
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            var prevV0_0278 = c.V0;
            c.V0 = c.V0 + 8028u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(8028)), c.V0, prevV0_0278); }

            var prevA0_027c = c.V0;
            // A0 points at the shape record at block offset 280, used for the top-left corner at
            // (x-2, y-2).
            c.A0 = c.V0 + 280u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, unchecked((short)(280)), c.A0, prevA0_027c); }
            c.A1 = c.FP;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 30, c.A1); }
            c.A2 = memory.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 32u, c.A2); }
            c.A3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            c.RA = 2148370412u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Top-left corner call. The example places it at 98, 48.
            Hud_FBuildGT4__FP13HudPmx_tShapeiiUl(c, m);


            // li v0, 2148597760
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            var prevV0_0298 = c.V0;
            c.V0 = c.V0 + 8028u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(8028)), c.V0, prevV0_0298); }

            var prevA0_029c = c.V0;
            c.A0 = c.V0 + 300u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, unchecked((short)(300)), c.A0, prevA0_029c); }

            var prevS4_02a0 = c.S4;
            var value_02a4 = c.S6;
            // S4 = x + width - S6 is the right corners' x. The example gives 160 - 8 = 152.
            c.S4 = prevS4_02a0 - value_02a4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(20, 20, 22, c.S4, prevS4_02a0, value_02a4); }
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
            c.A2 = memory.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 32u, c.A2); }
            c.A3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            c.RA = 2148370444u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Top-right corner call, using the record at offset 300 and y-2 reloaded from SP+32.
            Hud_FBuildGT4__FP13HudPmx_tShapeiiUl(c, m);


            // li v0, 2148597760
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            var prevV0_02ec = c.V0;
            c.V0 = c.V0 + 8028u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(8028)), c.V0, prevV0_02ec); }

            var prevA0_02f0 = c.V0;
            c.A0 = c.V0 + 320u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, unchecked((short)(320)), c.A0, prevA0_02f0); }
            c.A1 = c.FP;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 30, c.A1); }

            var prevS2_02f4 = c.S2;
            // S2 - 2 is subtracted from y+height, so the bottom corners sit at y + height - S2 +
            // 2. The example gives 90 - 6 + 2 = 86.
            c.S2 = c.S2 - 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)(-2)), c.S2, prevS2_02f4); }

            var prevS5_02f8 = c.S5;
            var value_02fc = c.S2;
            c.S5 = prevS5_02f8 - value_02fc;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(21, 21, 18, c.S5, prevS5_02f8, value_02fc); }
            c.A2 = c.S5;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 21, c.A2); }
            c.A3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            c.RA = 2148370480u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Bottom-left corner call, using the record at offset 320 at x-2 and the bottom-corner
            // y.
            Hud_FBuildGT4__FP13HudPmx_tShapeiiUl(c, m);


            // li v0, 2148597760
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            var prevV0_0328 = c.V0;
            c.V0 = c.V0 + 8028u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(8028)), c.V0, prevV0_0328); }

            var prevA0_032c = c.V0;
            c.A0 = c.V0 + 340u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, unchecked((short)(340)), c.A0, prevA0_032c); }
            // The bottom-right corner combines the right-corner x (S4) and the bottom-corner y
            // (S5) computed for the earlier corner calls.
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
            c.A2 = c.S5;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 21, c.A2); }
            c.A3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            c.RA = 2148370508u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Last corner call, using the record at offset 340. No value is computed for the
            // caller after it.
            Hud_FBuildGT4__FP13HudPmx_tShapeiiUl(c, m);
            // The restores read the same slots the prologue wrote. The caller's S0–S7, FP and RA
            // are therefore back in place after the nested calls overwrote them.
            c.RA = memory.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 76u, c.RA); }
            c.FP = memory.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 72u, c.FP); }
            c.S7 = memory.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 68u, c.S7); }
            c.S6 = memory.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 64u, c.S6); }
            c.S5 = memory.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 60u, c.S5); }
            c.S4 = memory.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 56u, c.S4); }
            c.S3 = memory.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 52u, c.S3); }
            c.S2 = memory.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 48u, c.S2); }
            c.S1 = memory.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 44u, c.S1); }
            c.S0 = memory.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); }

            var prevSp_0344 = c.SP;
            // Releasing the 80-byte frame returns SP to its value at entry, which the caller
            // relies on for its own stack slots.
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(80)), c.SP, prevSp_0344); }
            return;
        }
    }
}
