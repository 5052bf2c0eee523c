/*
 * Appends one 20-byte record to a table reached through the pointer word at GP+3436, unless the
 * first word of the element passed in A0 is nonzero, and returns in V0 the table count minus one.
 * The table starts with a count word, and record n lies 4 + n*20 bytes past it. While adding, it
 * copies the element's words at +16, +20 and +24 into the record and calls
 * BWorldSm_SetSlice__FiP12BWorldSm_Pos. It then calls
 * SetCautionSurface__FP8coorddefP12BWorldSm_Pos five times on a copy of those words, shifted to a
 * centre point and four neighbours, before filling the remaining fields from A1, A2 and the
 * element. The count is raised only after every field is written.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Object_AddCustomSimObject__FP9SceneElemii_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint procFrame = c.SP;
        // Reserves a 200-byte frame: the saved registers sit at SP+168..196, the three-word copy
        // at SP+152..160, and SP+16 is the buffer passed as the second argument to each call.
        c.SP = c.SP - 200;
        // Each Pgxp line runs only when Pgxp.CpuTracking is set and repeats the register numbers
        // and values of the operation just above it; keep each one in step with its operation when
        // editing.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -200, c.SP, procFrame);
        // A0 and A1 move into callee-saved S4 and S5 so that the element pointer and second
        // argument outlive the calls below, which reuse the argument registers.
        mem.WriteU32(c.SP + 184, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 184, c.S4);
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        mem.WriteU32(c.SP + 188, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 188, c.S5);
        c.S5 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
        mem.WriteU32(c.SP + 196, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 196, c.RA);
        mem.WriteU32(c.SP + 192, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 192, c.S6);
        mem.WriteU32(c.SP + 180, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 180, c.S3);
        mem.WriteU32(c.SP + 176, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 176, c.S2);
        mem.WriteU32(c.SP + 172, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 172, c.S1);
        mem.WriteU32(c.SP + 168, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 168, c.S0);
        // A nonzero first word of the element skips the whole insertion, and only the shared
        // epilogue runs, so the result is then the unchanged count minus one.
        c.V0 = mem.ReadU32(c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4, c.V0);
        if (c.V0 != 0)
        {
            c.S6 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6);
        }
        else
        {
            // A2 is parked in S6 for the byte written at record offset 18 after the calls.
            c.S6 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6);
            // Locates the next free record. With count 3 at the table start, V0 = (3*4 + 3)*4 = 60
            // and S3 = table + 4 + 60, the fourth record.
            c.V1 = mem.ReadU32(c.GP + 3436);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 3436, c.V1);
            c.A0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
            uint procV1 = c.V1;
            c.V1 = c.V1 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, procV1);
            uint procA0 = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, procA0);
            uint procV0 = c.V0;
            uint procA02 = c.A0;
            c.V0 = procV0 + procA02;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, procV0, procA02);
            uint procV02 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, procV02);
            c.A0 = mem.ReadU32(c.S4 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 16, c.A0);
            uint procV12 = c.V1;
            uint procV03 = c.V0;
            c.S3 = procV12 + procV03;
            if (Pgxp.CpuTracking) PgxpCpu.Add(19, 3, 2, c.S3, procV12, procV03);
            // The element's words at +16, +20 and +24 go to record offsets 0, 4 and 8, interleaved
            // with setting up the call arguments.
            mem.WriteU32(c.S3, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S3, c.A0);
            c.V0 = mem.ReadU32(c.S4 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 20, c.V0);
            uint procSP = c.SP;
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, procSP);
            mem.WriteU32(c.S3 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 4, c.V0);
            c.V0 = mem.ReadU32(c.S4 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 24, c.V0);
            // SetSlice is called with 1 and the buffer at SP+16, which then serves as the second
            // argument of every SetCautionSurface call.
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            mem.WriteU32(c.S3 + 8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 8, c.V0);
            // RA receives the address to continue at after the call, as at each call site below.
            c.RA = 0x800A63A8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            BWorldSm_SetSlice__FiP12BWorldSm_Pos(c, m);
            uint procSP2 = c.SP;
            // S1 keeps the address of the three-word copy at SP+152 so that it can be passed again
            // after each call; the copy is edited in place between calls, never the element
            // itself.
            c.S1 = c.SP + 152;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 152, c.S1, procSP2);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A3 = mem.ReadU32(c.S4 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S4 + 16, c.A3);
            c.T0 = mem.ReadU32(c.S4 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S4 + 20, c.T0);
            c.T1 = mem.ReadU32(c.S4 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S4 + 24, c.T1);
            mem.WriteU32(c.SP + 152, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 152, c.A3);
            mem.WriteU32(c.SP + 156, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 156, c.T0);
            mem.WriteU32(c.SP + 160, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 160, c.T1);
            uint procSP3 = c.SP;
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, procSP3);
            c.RA = 0x800A63D0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // First call uses the unshifted copy.
            SetCautionSurface__FP8coorddefP12BWorldSm_Pos(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            uint procSP4 = c.SP;
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, procSP4);
            c.V0 = mem.ReadU32(c.SP + 152);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 152, c.V0);
            // Adding 0xFFFC0000 to a 32-bit word wraps to subtracting 0x40000 from the first word;
            // S0 keeps this step for reuse.
            c.S0 = 0xFFFC0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint procV04 = c.V0;
            uint procS0 = c.S0;
            c.V0 = procV04 + procS0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, procV04, procS0);
            mem.WriteU32(c.SP + 152, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 152, c.V0);
            c.RA = 0x800A63EC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetCautionSurface__FP8coorddefP12BWorldSm_Pos(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            uint procSP5 = c.SP;
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, procSP5);
            c.V0 = mem.ReadU32(c.SP + 152);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 152, c.V0);
            // Adding 0x80000 moves the first word from −0x40000 to +0x40000 relative to the
            // element.
            c.S2 = 0x00080000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            uint procV05 = c.V0;
            uint procS2 = c.S2;
            c.V0 = procV05 + procS2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, procV05, procS2);
            mem.WriteU32(c.SP + 152, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 152, c.V0);
            c.RA = 0x800A6408;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetCautionSurface__FP8coorddefP12BWorldSm_Pos(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            uint procSP6 = c.SP;
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, procSP6);
            c.V0 = mem.ReadU32(c.SP + 152);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 152, c.V0);
            c.V1 = mem.ReadU32(c.SP + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 160, c.V1);
            // The first word returns to its element value (+0x40000 − 0x40000) while the third
            // word drops by 0x40000, so the five calls cover the centre and four points offset by
            // 0x40000 along the first and third words.
            uint procV06 = c.V0;
            uint procS02 = c.S0;
            c.V0 = procV06 + procS02;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, procV06, procS02);
            uint procV13 = c.V1;
            uint procS03 = c.S0;
            c.V1 = procV13 + procS03;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, procV13, procS03);
            mem.WriteU32(c.SP + 152, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 152, c.V0);
            mem.WriteU32(c.SP + 160, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 160, c.V1);
            c.RA = 0x800A642C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetCautionSurface__FP8coorddefP12BWorldSm_Pos(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.V0 = mem.ReadU32(c.SP + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 160, c.V0);
            uint procSP7 = c.SP;
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, procSP7);
            // Last point: third word at +0x40000.
            uint procV07 = c.V0;
            uint procS22 = c.S2;
            c.V0 = procV07 + procS22;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, procV07, procS22);
            mem.WriteU32(c.SP + 160, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 160, c.V0);
            c.RA = 0x800A6444;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetCautionSurface__FP8coorddefP12BWorldSm_Pos(c, m);
            // The sign-extended halfword at the start of the SP+16 buffer, as it stands after the
            // calls, is stored to the global word at GP+3444.
            c.A0 = mem.ReadU16(c.SP + 16); c.A0 = unchecked((uint)(short)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 16, c.A0);
            c.V1 = mem.ReadU32(c.S4 + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 80, c.V1);
            uint procS5 = c.S5;
            // Record offset 14 gets the low 16 bits of A1 + 400; for example, A1 = 100 stores 500.
            c.V0 = c.S5 + 400;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, 400, c.V0, procS5);
            mem.WriteU16(c.S3 + 14, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 14, c.V0);
            uint procS6 = c.S6;
            // Record offset 18 gets the low byte of A2 − 128, so A2 = 200 stores 72 and A2 = 0
            // stores 0x80 after truncation.
            c.V0 = c.S6 - 128;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, -128, c.V0, procS6);
            uint procV14 = c.V1;
            // The element's word at +80 is shifted right arithmetically by 9, keeping its sign,
            // before it goes into the halfword at record offset 12; 0x1400 becomes 10.
            c.V1 = unchecked((uint)((int)c.V1 >> 9));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 9, c.V1, procV14);
            mem.WriteU32(c.GP + 3444, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 3444, c.A0);
            mem.WriteU16(c.S3 + 12, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 12, c.V1);
            mem.WriteU8(c.S3 + 18, (byte)c.V0);
            // Byte stores report InvalidateMem to Pgxp rather than a store record.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 18, c.V0);
            c.V0 = mem.ReadU32(c.S4 + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 76, c.V0);
            uint procV08 = c.V0;
            // Record byte 19 is 2 when the element's word at +76 is below 9 as a signed value,
            // negatives included, and 1 otherwise; the else branch overwrites the 2 it loads
            // first.
            c.V0 = (int)c.V0 < 9 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 9, c.V0, procV08);
            if (c.V0 != 0)
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU8(c.S3 + 19, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 19, c.V0);
            // The count is reread through GP+3436 and incremented only once the record is
            // complete, so it now includes the new entry.
            c.V1 = mem.ReadU32(c.GP + 3436);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 3436, c.V1);
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            uint procV09 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, procV09);
            mem.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        }
        // Shared epilogue: V0 becomes the table count minus one, which is the index of the record
        // just added; if the count is 0 on the skip path, the result wraps to 0xFFFFFFFF.
        c.V0 = mem.ReadU32(c.GP + 3436);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3436, c.V0);
        // Restores RA and S0..S6 from the frame before releasing it, so callers see their
        // callee-saved registers unchanged.
        c.RA = mem.ReadU32(c.SP + 196);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 196, c.RA);
        c.S6 = mem.ReadU32(c.SP + 192);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 192, c.S6);
        c.S5 = mem.ReadU32(c.SP + 188);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 188, c.S5);
        c.S4 = mem.ReadU32(c.SP + 184);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 184, c.S4);
        c.S3 = mem.ReadU32(c.SP + 180);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 180, c.S3);
        c.S2 = mem.ReadU32(c.SP + 176);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 176, c.S2);
        c.S1 = mem.ReadU32(c.SP + 172);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 172, c.S1);
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        c.S0 = mem.ReadU32(c.SP + 168);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 168, c.S0);
        uint procV010 = c.V0;
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, procV010);
        uint procSP8 = c.SP;
        c.SP = c.SP + 200;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 200, c.SP, procSP8);
    }
}
