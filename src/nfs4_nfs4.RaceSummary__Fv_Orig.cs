/*
 * Draws a centred summary panel. The word at offset 4 of a global block picks the layout. A row
 * count sets the panel height. The panel gets a heading, column headers and Hud_FBuildF4 shapes,
 * then one row of cells per entry of a pointer table, and finally OptionsBarThing and
 * Hud_RenderPauseBox calls with the panel's left, top, length and height. Values computed early
 * (column x positions, top, height, length) are parked in a 184-byte stack frame and reloaded
 * after calls that reuse temporary registers. S0–S7, FP and RA are spilled at entry and restored
 * at exit. When the layout word is 1, the fourth header, its shape and every row's fourth cell are
 * skipped.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RaceSummary__Fv_Orig(CpuContext c, IMemory m)
    {
        // The IMemory is cast to PSMemory for its typed reads and writes; any other implementation
        // passed in makes this cast throw InvalidCastException.
        PSMemory ps = (PSMemory)m;
        // prev, lhs and rhs keep operand values from before each operation so the tracking calls
        // receive both the old inputs and the new result.
        uint prev, lhs, rhs;
        prev = c.SP;
        // Frame layout: SP+16..28 carry the fifth to eighth arguments of Hud_FBuildF4, SP+32 is
        // the scratch text buffer for sprintf, SP+72..136 hold layout values, and SP+144..180 hold
        // the saved registers.
        c.SP -= 184;
        // Each Pgxp.CpuTracking line repeats the preceding register operation for PgxpCpu using
        // MIPS register numbers (29 is SP, 30 FP, 31 RA, 16–23 S0–S7, 8 T0, 2 V0, 4–7 A0–A3). It
        // only runs when tracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-184), c.SP, prev);
        // Callee-saved registers are spilled before any of them is reused; the epilogue reads each
        // back from the same slot, so the offsets here and at the end must stay paired.
        ps.WriteU32(c.SP + 168, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 168, c.S6);
        // T0 becomes the address of a global block: the upper half is loaded, then 17572 is added.
        // Offset 4 of that block is the layout word tested in several places below; the loop later
        // reaches the same block through S7+17572.
        c.T0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        prev = c.T0;
        c.T0 += 17572;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)17572, c.T0, prev);
        ps.WriteU32(c.SP + 180, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 180, c.RA);
        ps.WriteU32(c.SP + 176, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 176, c.FP);
        ps.WriteU32(c.SP + 172, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 172, c.S7);
        ps.WriteU32(c.SP + 164, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 164, c.S5);
        ps.WriteU32(c.SP + 160, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 160, c.S4);
        ps.WriteU32(c.SP + 156, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 156, c.S3);
        ps.WriteU32(c.SP + 152, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 152, c.S2);
        ps.WriteU32(c.SP + 148, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 148, c.S1);
        ps.WriteU32(c.SP + 144, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 144, c.S0);
        // V0 holds the layout word; FP is set to the constant 1 it is compared with, and FP is
        // also stored as the fifth argument of the first Hud_FBuildF4 call.
        c.V0 = ps.ReadU32(c.T0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 4, c.V0);
        c.FP = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
        // S6 is the panel's left x: 8 by default, 40 when the layout word equals 1. Every column x
        // below is an offset from S6, so changing it moves the whole table.
        c.S6 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        if (c.V0 == c.FP)
        {
            c.S6 = 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        }
        // The halfword at SP+72 is a length used by the first Hud_FBuildF4 call and by both
        // closing calls: 304 by default, 239 when the layout word is 1.
        c.T0 = 304;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        ps.WriteU16(c.SP + 72, (ushort)c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.SP + 72, c.T0);
        if (c.V0 == c.FP)
        {
            c.T0 = 239;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            ps.WriteU16(c.SP + 72, (ushort)c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.SP + 72, c.T0);
        }
        // N is read from a fixed global word (an upper-half constant minus 9492). The loop below
        // re-reads the same word as its bound, so panel size and printed row count both come from
        // it.
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 - 9492);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9492, c.V0);
        // A0 = 56 is the argument of the TextSys_Word__Fi call below; it is set ahead of the
        // height arithmetic, which does not touch A0.
        c.A0 = 56;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        prev = c.V0;
        // Panel height H = 12*(N+1) + 30, built as ((N+1)*2 + (N+1)) << 2, then +30. Example: N =
        // 3 gives 4*2+4 = 12, 12*4 = 48, 48+30 = 78.
        c.V0 += 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
        prev = c.V0;
        c.S0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 1, c.S0, prev);
        lhs = c.S0;
        rhs = c.V0;
        c.S0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
        prev = c.S0;
        c.S0 <<= 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, prev);
        prev = c.S0;
        c.S0 += 30;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)30, c.S0, prev);
        // H is saved as a halfword at SP+80 for the OptionsBarThing and Hud_RenderPauseBox calls
        // after the loop.
        ps.WriteU16(c.SP + 80, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 80, c.S0);
        prev = c.S0;
        // Shifting left 16 then arithmetic right 16 sign-extends H's low 16 bits into T0. Shifting
        // right 17 instead gives that value halved, so for H = 78, T0 = 78 and S0 = 39.
        c.S0 <<= 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, c.S0, prev);
        prev = c.S0;
        c.T0 = (uint)((int)c.S0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 16, 16, c.T0, prev);
        prev = c.S0;
        c.S0 = (uint)((int)c.S0 >> 17);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 17, c.S0, prev);
        // Panel top = 120 - H/2, which centres the panel vertically on y = 120; for H = 78 the top
        // is 81.
        c.V0 = 120;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        lhs = c.V0;
        rhs = c.S0;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, lhs, rhs);
        // H and the top are stored as full words at SP+96 and SP+100 because T0 and V0 are
        // overwritten by the calls that follow; the separator calls reload them from here.
        ps.WriteU32(c.SP + 96, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 96, c.T0);
        ps.WriteU32(c.SP + 100, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 100, c.V0);
        // RA is set to the call-site return address before every call, so a callee that saves or
        // reads RA sees a consistent value.
        c.RA = 2148378324u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The V0 result of TextSys_Word__Fi(56) is passed as A0 to textpixels, whose V0 result is
        // then used as a width.
        TextSys_Word__Fi(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.RA = 2148378332u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        textpixels(c, m);
        // A0 = 6 becomes the color argument of Font_TextColor__Fi; assigning it before the shift
        // leaves V0 untouched.
        c.A0 = 6;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        prev = c.V0;
        // Heading x = 160 - width/2 (arithmetic shift), centring the heading on x = 160; a width
        // of 100 gives x = 110.
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prev);
        c.S1 = 160;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        lhs = c.S1;
        rhs = c.V0;
        c.S1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 17, 2, c.S1, lhs, rhs);
        // S5 = 118 - H/2, two above the panel top; for H = 78 it is 79. Header and row y values
        // are all built from S5.
        c.V0 = 118;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        lhs = c.V0;
        rhs = c.S0;
        c.S5 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(21, 2, 16, c.S5, lhs, rhs);
        c.RA = 2148378360u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Font_TextColor__Fi(c, m);
        c.A0 = 56;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2148378368u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // TextSys_Word__Fi(56) is called again because V0 from the first call was replaced by
        // textpixels' width.
        TextSys_Word__Fi(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        prev = c.S1;
        // The heading x is sign-extended from its low 16 bits before being passed in A1; A2 is the
        // heading y from S5.
        c.S1 <<= 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 16, c.S1, prev);
        prev = c.S1;
        c.A1 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 17, 16, c.A1, prev);
        c.A2 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
        c.RA = 2148378388u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Font_TextXY__FPcii(c, m);
        // Column headers are drawn in color 3.
        c.A0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2148378396u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Font_TextColor__Fi(c, m);
        c.A0 = 46;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2148378404u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        TextSys_Word__Fi(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        prev = c.S6;
        // Header x positions are fixed offsets from the left x: S1 = left+17, S4 = left+95, S2 =
        // left+167, and later S3 = left+225. With left 8 these are 25, 103, 175 and 233.
        c.V0 = c.S6 + 17;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, (short)17, c.V0, prev);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        prev = c.S5;
        // Header y = sign-extended low 16 bits of S5+15, kept in S0 for all four headers; with S5
        // = 79 it is 94.
        c.V0 = c.S5 + 15;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, (short)15, c.V0, prev);
        prev = c.V0;
        c.V0 <<= 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
        prev = c.V0;
        c.S0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 16, c.S0, prev);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
        c.RA = 2148378440u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Font_TextXY__FPcii(c, m);
        c.A0 = 58;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2148378448u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        TextSys_Word__Fi(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        prev = c.S6;
        c.V0 = c.S6 + 95;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, (short)95, c.V0, prev);
        c.S4 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
        c.A1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
        c.RA = 2148378472u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Font_TextXY__FPcii(c, m);
        c.A0 = 59;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2148378480u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        TextSys_Word__Fi(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        prev = c.S6;
        c.V0 = c.S6 + 167;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, (short)167, c.V0, prev);
        c.S2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
        c.RA = 2148378504u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Font_TextXY__FPcii(c, m);
        // The low halfword of the saved top (SP+100) is read unsigned and stored at SP+88; it is
        // sign-extended when reloaded after the loop.
        c.T0 = ps.ReadU16(c.SP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 100, c.T0);
        // Each column x is written to its own stack halfword (SP+104, 112, 120, 128, 136) because
        // S1, S2 and S4 are reused in the row loop, which reads cell x positions only from these
        // slots. The first slot holds the left x itself.
        ps.WriteU16(c.SP + 104, (ushort)c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.SP + 104, c.S6);
        ps.WriteU16(c.SP + 112, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 112, c.S1);
        ps.WriteU16(c.SP + 120, (ushort)c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 120, c.S4);
        ps.WriteU16(c.SP + 128, (ushort)c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 128, c.S2);
        ps.WriteU16(c.SP + 88, (ushort)c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.SP + 88, c.T0);
        // The block address is rebuilt because T0 was overwritten, and the layout word is read
        // again instead of reusing the earlier value.
        c.T0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        prev = c.T0;
        c.T0 += 17572;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)17572, c.T0, prev);
        c.V0 = ps.ReadU32(c.T0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 4, c.V0);
        prev = c.S6;
        c.S3 = c.S6 + 225;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 22, (short)225, c.S3, prev);
        ps.WriteU16(c.SP + 136, (ushort)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 136, c.S3);
        // The fourth header (word 60 at left+225) is drawn only when the layout word is not 1. Its
        // x is still saved at SP+136 either way, and later uses are guarded by the same test.
        if (c.V0 != c.FP)
        {
            c.A0 = 60;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148378560u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.RA = 2148378576u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Font_TextXY__FPcii(c, m);
        }
        // First Hud_FBuildF4__FiiiiiUlcc call: A0 = 0, A1 = left x, A2 = S7+12, A3 = the length
        // from SP+72, and stack arguments 1, 0, 0, 0. S7 is computed here and kept, since it later
        // becomes the row baseline.
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        prev = c.S5;
        // S7 = sign-extended low 16 bits of S5+17; for S5 = 79 it is 96, so A2 is 108.
        c.V0 = c.S5 + 17;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, (short)17, c.V0, prev);
        prev = c.V0;
        c.V0 <<= 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
        prev = c.V0;
        c.S7 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(23, 2, 16, c.S7, prev);
        c.T0 = ps.ReadU16(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 72, c.T0);
        prev = c.S7;
        c.A2 = c.S7 + 12;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 23, (short)12, c.A2, prev);
        // The stack-argument slots are rewritten before every Hud_FBuildF4 call rather than
        // assumed to survive the previous one.
        ps.WriteU32(c.SP + 16, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 16, c.FP);
        ps.WriteU32(c.SP + 20, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0u);
        ps.WriteU32(c.SP + 24, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0u);
        ps.WriteU32(c.SP + 28, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28, 0u);
        c.A3 = c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 8, c.A3);
        c.RA = 2148378628u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hud_FBuildF4__FiiiiiUlcc(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // The following calls share one pattern: A0 = 0, A1 = a column x minus 2, A2 = panel top,
        // A3 = 1, fifth argument H-8. The columns go in order S1, S4, S2, then S3 outside layout
        // 1.
        prev = c.S1;
        c.A1 = c.S1 - 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, (short)(-2), c.A1, prev);
        // S1 is repurposed to hold the panel top; the column x it held is already saved at SP+112.
        c.S1 = ps.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 100, c.S1);
        c.T0 = ps.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 96, c.T0);
        c.A3 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        ps.WriteU32(c.SP + 20, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0u);
        ps.WriteU32(c.SP + 24, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0u);
        ps.WriteU32(c.SP + 28, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28, 0u);
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        prev = c.T0;
        // S0 = H - 8 is computed once and reused as the fifth argument of each of these calls; for
        // H = 78 it is 70.
        c.S0 = c.T0 - 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 8, (short)(-8), c.S0, prev);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.RA = 2148378676u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hud_FBuildF4__FiiiiiUlcc(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        prev = c.S4;
        c.A1 = c.S4 - 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 20, (short)(-2), c.A1, prev);
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        c.A3 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0u);
        ps.WriteU32(c.SP + 24, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0u);
        ps.WriteU32(c.SP + 28, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28, 0u);
        c.RA = 2148378712u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hud_FBuildF4__FiiiiiUlcc(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        prev = c.S2;
        c.A1 = c.S2 - 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, (short)(-2), c.A1, prev);
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        c.A3 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0u);
        ps.WriteU32(c.SP + 24, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0u);
        ps.WriteU32(c.SP + 28, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28, 0u);
        c.RA = 2148378748u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hud_FBuildF4__FiiiiiUlcc(c, m);
        // The layout word is read once more so the fourth-column call is skipped in layout 1,
        // matching the skipped header.
        c.T0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        prev = c.T0;
        c.T0 += 17572;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)17572, c.T0, prev);
        c.V0 = ps.ReadU32(c.T0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 4, c.V0);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        if (c.V0 != c.FP)
        {
            prev = c.S3;
            c.A1 = c.S3 - 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, (short)(-2), c.A1, prev);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.A3 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            ps.WriteU32(c.SP + 20, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0u);
            ps.WriteU32(c.SP + 24, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0u);
            ps.WriteU32(c.SP + 28, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28, 0u);
            c.RA = 2148378804u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hud_FBuildF4__FiiiiiUlcc(c, m);
        }
        // Loop setup: S3 is the row index i, starting at 0. S5 points to a table of 32-bit entry
        // pointers (upper constant + 3268). S4 takes the row baseline from S7. S7 is reloaded with
        // the block's upper half so S7+17572 reaches the global block.
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.S5 = c.V0 + 3268u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, (short)3268, c.S5, prev);
        c.S4 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 23, c.S4);
        c.S7 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
        while (true)
        {
            // Interrupts.Poll runs at the top of every iteration, before the bound check, so it
            // also runs on the pass that exits.
            Interrupts.Poll(c, m);
            prev = c.S3;
            // i is sign-extended from 16 bits and compared signed against N, re-read from memory
            // each pass; when N is 0 or negative the loop exits at once and no rows are printed.
            c.V1 = c.S3 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 16, c.V1, prev);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 - 9492);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9492, c.V0);
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
            if (c.V0 == 0u)
            {
                prev = c.V1;
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                break;
            }
            prev = c.V1;
            // A0 = table[i], the entry pointer P. S2 = P's word at offset 976, which sets the
            // row's vertical slot instead of i.
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.S5;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, lhs, rhs);
            c.A0 = ps.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
            c.S2 = ps.ReadU32(c.A0 + 976);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.A0 + 976, c.S2);
            // The row is printed only when 2*S2 + 4 is below the word at GP+5180 (signed compare);
            // otherwise only i advances. Example: S2 = 3 needs that word to exceed 10.
            c.V1 = ps.ReadU32(c.GP + 5180);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5180, c.V1);
            prev = c.S2;
            c.V0 = c.S2 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 1, c.V0, prev);
            prev = c.V0;
            c.V0 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
            if (c.V0 != 0u)
            {
                // The first cell's color is 3 when bit value 4 of P's word at offset 608 is set,
                // and 4 otherwise.
                c.V0 = ps.ReadU32(c.A0 + 608);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 608, c.V0);
                prev = c.V0;
                c.V0 &= 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4, c.V0, prev);
                c.A0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                if (c.V0 != 0u)
                {
                    c.A0 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                prev = c.S2;
                // S0 = 2*S2 is kept across the color and sprintf calls and later extended into the
                // row y offset.
                c.S0 = c.S2 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 18, 1, c.S0, prev);
                c.RA = 2148378924u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Font_TextColor__Fi(c, m);
                prev = c.SP;
                // sprintf writes into the buffer at SP+32 using the format at a fixed global
                // address (upper constant minus 5012), with S2 as its single argument.
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, prev);
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                prev = c.A1;
                c.A1 -= 5012;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-5012), c.A1, prev);
                c.A2 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                c.RA = 2148378944u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                sprintf(c, m);
                prev = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, prev);
                // Row y = S4 + 12*S2, built as (2*S2 + S2) << 2. With baseline 96 and S2 = 2 it is
                // 120. The 12-unit step matches the 12 per row in H.
                lhs = c.S0;
                rhs = c.S2;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 18, c.S0, lhs, rhs);
                prev = c.S0;
                c.S0 <<= 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, prev);
                lhs = c.S4;
                rhs = c.S0;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 20, 16, c.S0, lhs, rhs);
                // The first cell's x is the left x from SP+104 with bit 0 set, so 8 becomes 9 and
                // 40 becomes 41.
                c.T0 = ps.ReadU16(c.SP + 104);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 104, c.T0);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                prev = c.T0;
                c.A1 = c.T0 | 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 8, (ushort)1, c.A1, prev);
                c.RA = 2148378976u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Font_TextXY__FPcii(c, m);
                // The second cell is always drawn in color 3.
                c.A0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2148378984u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Font_TextColor__Fi(c, m);
                prev = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, prev);
                prev = c.S3;
                // S1 = &table[i], computed as (i << 16) >> 14, which sign-extends i and multiplies
                // by 4 in one step. The pointer is re-read through S1 because A0 was replaced by
                // the earlier calls.
                c.S1 = c.S3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 19, 16, c.S1, prev);
                prev = c.S1;
                c.S1 = (uint)((int)c.S1 >> 14);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 14, c.S1, prev);
                lhs = c.S1;
                rhs = c.S5;
                c.S1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 21, c.S1, lhs, rhs);
                c.V0 = ps.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                // The second cell formats P's word at offset 648 plus 92 with the format at upper
                // constant minus 5008, and is drawn at the x from SP+112 with the same row y.
                c.A2 = ps.ReadU32(c.V0 + 648);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 648, c.A2);
                prev = c.A1;
                c.A1 -= 5008;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-5008), c.A1, prev);
                prev = c.A2;
                c.A2 += 92;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)92, c.A2, prev);
                c.RA = 2148379024u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                sprintf(c, m);
                prev = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, prev);
                c.T0 = ps.ReadU16(c.SP + 112);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 112, c.T0);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.A1 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 8, c.A1);
                c.RA = 2148379044u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Font_TextXY__FPcii(c, m);
                // The third cell's color is recomputed from the same bit of P's word at 608,
                // because the second cell forced color 3.
                c.V0 = ps.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                c.V0 = ps.ReadU32(c.V0 + 608);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608, c.V0);
                prev = c.V0;
                c.V0 &= 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4, c.V0, prev);
                c.A0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                if (c.V0 != 0u)
                {
                    c.A0 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                prev = c.S3;
                // S0 becomes the sign-extended i here, replacing the row y, and S1 is recomputed
                // as &table[i]. Later cells rebuild y from S2 each time.
                c.S0 = c.S3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 19, 16, c.S0, prev);
                c.RA = 2148379084u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Font_TextColor__Fi(c, m);
                prev = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, prev);
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                prev = c.S0;
                c.S0 = (uint)((int)c.S0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, prev);
                prev = c.S0;
                c.V0 = c.S0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, prev);
                lhs = c.V0;
                rhs = c.S5;
                c.S1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 21, c.S1, lhs, rhs);
                // The third cell's argument is the entry pointer itself plus 585, not a value
                // loaded from the entry. It uses the same format as the second cell.
                c.A2 = ps.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1, c.A2);
                prev = c.A1;
                c.A1 -= 5008;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-5008), c.A1, prev);
                prev = c.A2;
                c.A2 += 585;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)585, c.A2, prev);
                c.RA = 2148379120u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                sprintf(c, m);
                prev = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, prev);
                prev = c.S2;
                // y is rebuilt as S4 + 12*S2 and x comes from SP+120; the fourth and fifth cells
                // repeat this same computation.
                c.A2 = c.S2 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 18, 1, c.A2, prev);
                lhs = c.A2;
                rhs = c.S2;
                c.A2 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 18, c.A2, lhs, rhs);
                prev = c.A2;
                c.A2 <<= 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, prev);
                c.T0 = ps.ReadU16(c.SP + 120);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 120, c.T0);
                lhs = c.S4;
                rhs = c.A2;
                c.A2 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 20, 6, c.A2, lhs, rhs);
                c.A1 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 8, c.A1);
                c.RA = 2148379152u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Font_TextXY__FPcii(c, m);
                prev = c.S7;
                // The cell at SP+128 is chosen in order. Word 54 is used when the block's word at
                // offset 184 equals i. Failing that, word 61 is used when the block's first word
                // is 1 and P's word at 968 is nonzero. Failing that, func_800D9938 fills the
                // buffer when P's word at 972 is 2. Otherwise word 53 is used.
                c.V0 = c.S7 + 17572;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 23, (short)17572, c.V0, prev);
                c.V0 = ps.ReadU32(c.V0 + 184);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 184, c.V0);
                bool matchesRow = c.V0 == c.S0;
                // V0 = 1 is the value the block's first word (offset 0, not the layout word at
                // offset 4) is compared with in the else-branch.
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                bool wordOnly;
                if (matchesRow)
                {
                    c.A0 = 54;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    wordOnly = true;
                }
                else
                {
                    c.V1 = ps.ReadU32(c.S7 + 17572);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S7 + 17572, c.V1);
                    bool sameMode = c.V1 == c.V0;
                    prev = c.S3;
                    // V0 = i << 16 is prepared for the table lookup in the !wordOnly branch, which
                    // finishes the sign-extended multiply by 4 with >> 14.
                    c.V0 = c.S3 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, prev);
                    wordOnly = false;
                    if (sameMode)
                    {
                        c.V0 = ps.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                        c.V0 = ps.ReadU32(c.V0 + 968);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 968, c.V0);
                        wordOnly = c.V0 != 0u;
                        c.A0 = 61;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        if (!wordOnly)
                        {
                            prev = c.S3;
                            c.V0 = c.S3 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, prev);
                        }
                    }
                }
                // formatted records that func_800D9938 already filled the buffer, so the word-copy
                // step below is skipped for that case.
                bool formatted = false;
                if (!wordOnly)
                {
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 14);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.S5;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, lhs, rhs);
                    c.A0 = ps.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                    c.V1 = ps.ReadU32(c.A0 + 972);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 972, c.V1);
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        // func_800D9938 receives P's word at offset 980 in A0 and the buffer
                        // address in A1; what it leaves in the buffer is drawn as the cell text.
                        c.A0 = ps.ReadU32(c.A0 + 980);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 980, c.A0);
                        prev = c.SP;
                        c.A1 = c.SP + 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, prev);
                        c.RA = 2148379268u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800D9938(c, m);
                        prev = c.SP;
                        c.A0 = c.SP + 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, prev);
                        formatted = true;
                    }
                    else
                    {
                        c.A0 = 53;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                }
                // The chosen word's V0 result is passed to sprintf as the format string, which
                // copies it into SP+32 so every branch draws from the same buffer.
                if (!formatted)
                {
                    c.RA = 2148379288u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    TextSys_Word__Fi(c, m);
                    prev = c.SP;
                    c.A0 = c.SP + 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, prev);
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    c.RA = 2148379300u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    sprintf(c, m);
                    prev = c.SP;
                    c.A0 = c.SP + 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, prev);
                }
                // This cell is drawn at the x from SP+128 on the current row's y.
                prev = c.S2;
                c.A2 = c.S2 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 18, 1, c.A2, prev);
                lhs = c.A2;
                rhs = c.S2;
                c.A2 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 18, c.A2, lhs, rhs);
                prev = c.A2;
                c.A2 <<= 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, prev);
                c.T0 = ps.ReadU16(c.SP + 128);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 128, c.T0);
                lhs = c.S4;
                rhs = c.A2;
                c.A2 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 20, 6, c.A2, lhs, rhs);
                c.A1 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 8, c.A1);
                c.RA = 2148379332u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Font_TextXY__FPcii(c, m);
                prev = c.S7;
                // The last cell is drawn only when the layout word at offset 4 is not 1, matching
                // the header and separator rules above.
                c.V0 = c.S7 + 17572;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 23, (short)17572, c.V0, prev);
                c.V1 = ps.ReadU32(c.V0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 4, c.V1);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                bool singleMode = c.V1 == c.V0;
                prev = c.S3;
                c.V0 = c.S3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, prev);
                if (!singleMode)
                {
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 14);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.S5;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, lhs, rhs);
                    // func_800D9938 gets P's word at offset 1000 and the buffer, and the result is
                    // drawn at the x from SP+136 on the same row y.
                    c.V0 = ps.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    c.A0 = ps.ReadU32(c.V0 + 1000);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 1000, c.A0);
                    if (c.A0 == 0u)
                    {
                        c.A0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    }
                    prev = c.SP;
                    c.A1 = c.SP + 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, prev);
                    c.RA = 2148379396u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800D9938(c, m);
                    prev = c.SP;
                    c.A0 = c.SP + 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, prev);
                    c.T0 = ps.ReadU16(c.SP + 136);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 136, c.T0);
                    prev = c.S2;
                    c.A2 = c.S2 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 18, 1, c.A2, prev);
                    lhs = c.A2;
                    rhs = c.S2;
                    c.A2 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 18, c.A2, lhs, rhs);
                    prev = c.A2;
                    c.A2 <<= 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, prev);
                    lhs = c.S4;
                    rhs = c.A2;
                    c.A2 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 20, 6, c.A2, lhs, rhs);
                    c.A1 = c.T0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 8, c.A1);
                    c.RA = 2148379428u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Font_TextXY__FPcii(c, m);
                }
            }
            prev = c.S3;
            // i advances whether or not the row was printed. Rows are positioned by S2, not by i,
            // so a skipped entry moves no other row.
            c.S3 += 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, prev);
        }
        // The panel rectangle is reloaded: left x, top sign-extended from SP+88, length from
        // SP+72, and H sign-extended from SP+80. The values are held in S registers so the second
        // call gets the same four arguments after the first returns.
        c.S3 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 22, c.S3);
        c.T0 = ps.ReadU16(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 88, c.T0);
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        prev = c.T0;
        c.S1 = c.T0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 8, 16, c.S1, prev);
        prev = c.S1;
        c.S1 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 16, c.S1, prev);
        c.T0 = ps.ReadU16(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 72, c.T0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.S2 = c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 8, c.S2);
        c.T0 = ps.ReadU16(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 80, c.T0);
        c.A2 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
        prev = c.T0;
        c.S0 = c.T0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 8, 16, c.S0, prev);
        prev = c.S0;
        c.S0 = (uint)((int)c.S0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, prev);
        c.A3 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
        c.RA = 2148379492u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // OptionsBarThing__Fiiii runs before Hud_RenderPauseBox__Fiiii, and both run only after
        // all text and separator calls.
        OptionsBarThing__Fiiii(c, m);
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A2 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
        c.A3 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
        c.RA = 2148379512u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hud_RenderPauseBox__Fiiii(c, m);
        // The epilogue restores RA, FP and S7–S0 from the slots written at entry, then releases
        // the 184-byte frame.
        c.RA = ps.ReadU32(c.SP + 180);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 180, c.RA);
        c.FP = ps.ReadU32(c.SP + 176);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 176, c.FP);
        c.S7 = ps.ReadU32(c.SP + 172);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 172, c.S7);
        c.S6 = ps.ReadU32(c.SP + 168);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 168, c.S6);
        c.S5 = ps.ReadU32(c.SP + 164);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 164, c.S5);
        c.S4 = ps.ReadU32(c.SP + 160);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 160, c.S4);
        c.S3 = ps.ReadU32(c.SP + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 156, c.S3);
        c.S2 = ps.ReadU32(c.SP + 152);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 152, c.S2);
        c.S1 = ps.ReadU32(c.SP + 148);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 148, c.S1);
        c.S0 = ps.ReadU32(c.SP + 144);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 144, c.S0);
        prev = c.SP;
        c.SP += 184;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)184, c.SP, prev);
    }
}
