/*
 * Builds one frame's world facets for the view given in A0, as a statically recompiled MIPS
 * routine that works on a CpuContext register file and PSMemory. It calls the setup, trough, line,
 * spike-belt, glare and object builders in a fixed order, and each one reads the same entry table
 * at 0x801102B0 and the work area at 0x1F800000. Several calls run with the stack moved into that
 * area: SetSp is called with 0x1F8003FC, the V0 it leaves is parked at 0x8013EB18 along with a
 * flag word at 0x8013EB04, and both are undone later. The count produced by func_8007E71C is kept
 * at GP+608 and bounds both per-entry loops. When Pgxp.CpuTracking is on, each emulated
 * instruction is also reported to PgxpCpu with its MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Entry point for the routine; it takes no .NET arguments beyond the context and memory, reads
    /// its one MIPS argument from A0 and returns nothing in V0 of its own. It relies on callees
    /// keeping S0–S4, SP and GP per the MIPS calling convention, because S2 and S3 are used across
    /// every call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BWorld_OnyxBuildFacets__FP13DRender_tView_Orig(CpuContext c, IMemory m)
    {
        // The cast assumes the memory passed in is always a PSMemory; any other IMemory throws
        // InvalidCastException here.
        PSMemory b = (PSMemory)m;
        uint tmpSp = c.SP;
        // Opens a 40-byte frame. RA, S4, S3, S2, S1 and S0 go to offsets 36 down to 16, and the
        // epilogue restores them from the same slots.
        c.SP -= 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, tmpSp);
        b.WriteU32(c.SP + 28, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        // S3 keeps the view argument for the whole routine, and every builder below gets it back
        // in A0 from here.
        c.S3 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        b.WriteU32(c.SP + 36, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
        b.WriteU32(c.SP + 32, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        b.WriteU32(c.SP + 24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        b.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        b.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // Each RA constant is the emulated return address of the following call. It is loaded only
        // to mirror a jal and for tracking; control comes back through the C# call either way.
        c.RA = 0x8007EB14; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8008C410(c, m);
        c.A0 = 0x1F800000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // The argument is also kept in the word at GP+624 and reloaded from there before the next
        // two calls.
        b.WriteU32(c.GP + 624, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.GP + 624, c.S3);
        uint tmpOri1 = c.A0;
        // 0x1F800000 | 0x3FC gives 0x1F8003FC, the top word of the 1 KB block at 0x1F800000, used
        // as the new stack top.
        c.A0 |= 0x3FC; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x3FC, c.A0, tmpOri1);
        c.RA = 0x8007EB24; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetSp(c, m);
        c.A0 = b.ReadU32(c.GP + 624); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 624, c.A0);
        c.S4 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        c.At = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Parks the V0 from SetSp at 0x8013EB18 so it can be handed back to SetSp after the call.
        // The flag word at 0x8013EB04 is set to 1 only while the moved stack is in use.
        b.WriteU32(c.At - 0x14E8, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x14E8, c.V0);
        c.At = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 0x14FC, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.At - 0x14FC, c.S4);
        c.A1 = 0x1F800000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.RA = 0x8007EB44; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called with A0 = view and A1 = 0x1F800000 while the stack is in the work area.
        SetupBuildMatrices__FP13DRender_tViewP11Draw_DCache(c, m);
        c.A0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint tmpAdd1 = c.A0;
        // 0x80110000 + 0x104 = 0x80110104 is the matrix source, and A1 = 0x1F800014 is its
        // destination inside the work area. The same pair is set up again before DrawW_DoObjects.
        c.A0 += 0x104; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x104, c.A0, tmpAdd1);
        c.A1 = 0x1F800000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint tmpOri2 = c.A1;
        c.A1 |= 0x14; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)0x14, c.A1, tmpOri2);
        c.RA = 0x8007EB58; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawW_WorldSetUpMatrix__FP10matrixtdefP6MATRIX(c, m);
        c.A0 = b.ReadU32(c.GP + 624); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 624, c.A0);
        // S2 holds the work-area base 0x1F800000 from here to the end and is passed as the cache
        // pointer to the spike-belt and glare builders.
        c.S2 = 0x1F800000; if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        c.RA = 0x8007EB64; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8007E71C(c, m);
        c.A0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = b.ReadU32(c.A0 - 0x14E8); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x14E8, c.A0);
        // The V0 returned by func_8007E71C is stored at GP+608. Both per-entry loops below reread
        // it as their signed entry count.
        b.WriteU32(c.GP + 608, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 608, c.V0);
        c.RA = 0x8007EB78; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Hands the parked value back to SetSp to leave the work-area stack. The V0 it returns
        // overwrites 0x8013EB18, and the flag is cleared below.
        SetSp(c, m);
        c.A0 = 0x80120000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // V1 = 0x8012456C is the record whose byte 0 and halfwords at +0x18 and +0x1C are copied
        // into the work area. S0 = 0x801144A4 is a base whose words at +0x3C, +0x48 and +0x54 gate
        // later steps.
        c.V1 = c.A0 + 0x456C; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, (short)0x456C, c.V1, c.A0);
        c.At = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 0x14E8, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x14E8, c.V0);
        c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.S0 = c.V0 + 0x44A4; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)0x44A4, c.S0, c.V0);
        // ReadU16 zero-extends where the emulated lh would sign-extend, but only the low 16 bits
        // are stored afterwards, so the result is the same.
        c.V0 = b.ReadU16(c.V1 + 0x18); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0x18, c.V0);
        c.V1 = b.ReadU16(c.V1 + 0x1C); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 0x1C, c.V1);
        // Byte loads and byte stores are not tracked by value; they only invalidate the tracked
        // register or memory slot.
        c.A0 = b.ReadU8(c.A0 + 0x456C); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.A1 = b.ReadU32(c.S0 + 0x54); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0x54, c.A1);
        c.At = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 0x14FC, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x14FC, 0);
        b.WriteU16(c.S2 + 0xDC, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 0xDC, c.V0);
        b.WriteU16(c.S2 + 0xDE, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + 0xDE, c.V1);
        // The byte at 0x1F80010E is written on both paths. Only when the word at 0x801144F8 is
        // nonzero are the halfword at 0x8013ED10 and the bytes at 0x8013ED18, 0x8013ED1C,
        // 0x8013ECC0 and 0x8013ED24 copied to 0x1F800108 through 0x1F80010D.
        if (c.A1 == 0)
        {
            b.WriteU8(c.S2 + 0x10E, (byte)c.A0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x10E, c.A0);
        }
        else
        {
            b.WriteU8(c.S2 + 0x10E, (byte)c.A0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x10E, c.A0);
            c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU16(c.V0 - 0x12F0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 0x12F0, c.V0);
            c.V1 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = b.ReadU8(c.V1 - 0x12E8); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = b.ReadU8(c.A0 - 0x12E4); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.A1 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = b.ReadU8(c.A1 - 0x1340); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.A2 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A2 = b.ReadU8(c.A2 - 0x12DC); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            b.WriteU16(c.S2 + 0x108, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 0x108, c.V0);
            b.WriteU8(c.S2 + 0x10A, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x10A, c.V1);
            b.WriteU8(c.S2 + 0x10B, (byte)c.A0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x10B, c.A0);
            b.WriteU8(c.S2 + 0x10C, (byte)c.A1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x10C, c.A1);
            b.WriteU8(c.S2 + 0x10D, (byte)c.A2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x10D, c.A2);
        }
        c.A0 = 0x1F800000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint tmpOri3 = c.A0;
        c.A0 |= 0x3FC; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x3FC, c.A0, tmpOri3);
        c.RA = 0x8007EC00; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Moves the stack into the work area again for DrawW_DoTrough, which gets the view and the
        // entry table 0x801102B0. S1 keeps that table address for DrawW_DoLines.
        SetSp(c, m);
        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.V1 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.S1 = c.V1 + 0x2B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 3, (short)0x2B0, c.S1, c.V1);
        c.At = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 0x14E8, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x14E8, c.V0);
        c.At = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 0x14FC, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.At - 0x14FC, c.S4);
        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.RA = 0x8007EC24; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawW_DoTrough__FP13DRender_tViewP11tBuildEntry(c, m);
        c.A0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = b.ReadU32(c.A0 - 0x14E8); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x14E8, c.A0);
        c.RA = 0x8007EC34; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetSp(c, m);
        // The gate word at 0x801144E0 is read before the flag is cleared, so the value used is the
        // one after DrawW_DoTrough.
        c.V1 = b.ReadU32(c.S0 + 0x3C); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x3C, c.V1);
        c.At = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 0x14E8, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x14E8, c.V0);
        c.At = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 0x14FC, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x14FC, 0);
        // DrawW_DoLines, with its own switch of the stack and back, is skipped only when the word
        // at 0x801144E0 is zero and the word at 0x801144EC equals 1 (S4). Any other combination
        // runs it.
        bool skipLines = false;
        if (c.V1 != 0)
        {
            c.A0 = 0x1F800000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }
        else
        {
            c.A0 = 0x1F800000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = b.ReadU32(c.S0 + 0x48); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x48, c.V0);
            if (c.V0 == c.S4)
            {
                skipLines = true;
            }
        }
        if (!skipLines)
        {
            uint tmpOri4 = c.A0;
            c.A0 |= 0x3FC; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x3FC, c.A0, tmpOri4);
            c.RA = 0x8007EC68; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSp(c, m);
            c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.At = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            b.WriteU32(c.At - 0x14E8, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x14E8, c.V0);
            c.At = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            b.WriteU32(c.At - 0x14FC, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.At - 0x14FC, c.S4);
            c.A2 = 0x1F800000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.RA = 0x8007EC88; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called with A0 = view, A1 = 0x801102B0 and A2 = 0x1F800000.
            DrawW_DoLines__FP13DRender_tViewP11tBuildEntryP11Draw_DCache(c, m);
            c.A0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = b.ReadU32(c.A0 - 0x14E8); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x14E8, c.A0);
            c.RA = 0x8007EC98; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSp(c, m);
            c.At = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            b.WriteU32(c.At - 0x14E8, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x14E8, c.V0);
            c.At = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            b.WriteU32(c.At - 0x14FC, 0x0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x14FC, 0);
        }
        // The spike-belt pass runs only when the word at GP+588 is nonzero and the count at
        // GP+608, taken as signed, is above zero. A zero or negative count skips it.
        c.V0 = b.ReadU32(c.GP + 588); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 588, c.V0);
        if (c.V0 == 0)
        {
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.GP + 608); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 608, c.V0);
            if ((int)c.V0 <= 0)
            {
                c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            else
            {
                c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint tmpA = c.V0;
                c.S1 = c.V0 + 0x2B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)0x2B0, c.S1, tmpA);
                // Bottom-tested loop, so it runs at least once, which is why the count was checked
                // above. S0 counts from 0 and S1 steps through the 4-byte entries of the table at
                // 0x801102B0. Interrupts are polled once on each pass.
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // The first halfword of the entry is sign-extended, then compared with the
                    // whole word at GP+0x254. For example, 0xFFFF becomes 0xFFFFFFFF and matches
                    // only a stored -1.
                    c.V1 = (uint)(short)b.ReadU16(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
                    c.V0 = b.ReadU32(c.GP + 0x254); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x254, c.V0);
                    if (c.V1 != c.V0)
                    {
                        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        // On a match, DrawW_BuildSpikeBelt gets the view, the word at GP+0x264 and
                        // the work-area base.
                        c.A1 = b.ReadU32(c.GP + 0x264); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 0x264, c.A1);
                        c.A2 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                        c.RA = 0x8007ECF0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        DrawW_BuildSpikeBelt__FP13DRender_tViewiP11Draw_DCache(c, m);
                    }
                    // The count is reread from GP+608 after each entry, so a value written there
                    // by the builder takes effect at once.
                    c.V0 = b.ReadU32(c.GP + 608); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 608, c.V0);
                    uint tmp1 = c.S0;
                    c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, tmp1);
                    uint tmp2 = c.S0;
                    uint tmp3 = c.V0;
                    // Signed compare of the incremented index against the count. For example, with
                    // a count of 2 the pass handles indexes 0 and 1, and the loop exits when S0
                    // becomes 2.
                    c.V0 = ((int)tmp2 < (int)tmp3) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, tmp2, tmp3);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    uint tmp4 = c.S1;
                    c.S1 = c.S1 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, tmp4);
                } while (true);
                uint tmp5 = c.S1;
                c.S1 = c.S1 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, tmp5);
            }
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        // The glare pass over the table runs only when the word at 0x801144B0 is zero.
        c.V0 = b.ReadU32(c.V0 + 0x44B0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x44B0, c.V0);
        if (c.V0 != 0)
        {
            c.S1 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        else
        {
            c.S1 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint tmp7 = c.V0;
            c.S0 = c.V0 + 0x2B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)0x2B0, c.S0, tmp7);
            // Top-tested loop: the signed count at GP+608 is checked before each entry, so a zero
            // or negative count runs no passes. S1 is the index and S0 steps 4 bytes through the
            // table.
            do {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = b.ReadU32(c.GP + 608); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 608, c.V0);
                uint tmp8 = c.S1;
                uint tmp9 = c.V0;
                c.V0 = ((int)tmp8 < (int)tmp9) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, tmp8, tmp9);
                if (c.V0 == 0)
                {
                    break;
                }
                c.V0 = (uint)(short)b.ReadU16(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                uint tmp10 = c.V0;
                // The entry's signed halfword is multiplied by 112 ((n*8 - n) << 4), giving a
                // record offset from the base pointer at 0x8013E79C. For example, n = 3 gives 24 -
                // 3 = 21, then 336, so the word read is base + 336 + 0x54.
                c.V1 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, tmp10);
                uint tmp12 = c.V1;
                uint tmp13 = c.V0;
                c.V1 = tmp12 - tmp13; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tmp12, tmp13);
                c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 0x1864); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1864, c.V0);
                uint tmp17 = c.V1;
                c.V1 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, tmp17);
                uint tmp20 = c.V0;
                uint tmp21 = c.V1;
                c.V0 = tmp20 + tmp21; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp20, tmp21);
                c.A2 = b.ReadU32(c.V0 + 0x54); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0x54, c.A2);
                // BWorld_BuildGlareEffects runs only when that record's word at +0x54 is nonzero.
                // It gets A0 = view, A1 = 0x1F800000 and A2 = that word.
                if (c.A2 == 0)
                {
                    c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                }
                else
                {
                    c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.RA = 0x8007ED6C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    BWorld_BuildGlareEffects__FP13DRender_tViewP11Draw_DCacheP5Group(c, m);
                }
                uint tmp28 = c.S0;
                c.S0 = c.S0 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, tmp28);
                uint tmp29 = c.S1;
                c.S1 = c.S1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, tmp29);
            } while (true);
        }
        // One more glare build for a single group: it runs only if the word at 0x8013E5AC is
        // nonzero and BWorld_IsSliceInBuildList, given the word at 0x8013E5B0, returns nonzero.
        c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 - 0x1A54); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1A54, c.V0);
        if (c.V0 == 0)
        {
            c.A0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }
        else
        {
            c.A0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = b.ReadU32(c.A0 - 0x1A50); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x1A50, c.A0);
            c.RA = 0x8007ED9C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            BWorld_IsSliceInBuildList__Fi(c, m);
            if (c.V0 == 0)
            {
                c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            }
            else
            {
                c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A2 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                // The word at 0x8013E5AC is reread after the call and passed as the group pointer
                // in A2.
                c.A2 = b.ReadU32(c.A2 - 0x1A54); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 0x1A54, c.A2);
                c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.RA = 0x8007EDB4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                BWorld_BuildGlareEffects__FP13DRender_tViewP11Draw_DCacheP5Group(c, m);
            }
            c.A0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }
        uint tmpAdd2 = c.A0;
        // A0 is 0x80110000 on every path into this point, so this is again 0x80110104. S2 | 0x14
        // gives 0x1F800014, which repeats the earlier matrix setup before the objects are built.
        c.A0 += 0x104; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x104, c.A0, tmpAdd2);
        c.A1 = c.S2 | 0x14; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 18, (ushort)0x14, c.A1, c.S2);
        c.RA = 0x8007EDC4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawW_WorldSetUpMatrix__FP10matrixtdefP6MATRIX(c, m);
        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.A1 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint tmpAdd3 = c.A1;
        c.A1 += 0x2B0; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x2B0, c.A1, tmpAdd3);
        c.RA = 0x8007EDD4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // DrawW_DoObjects gets the view and the entry table 0x801102B0. It runs on the caller's
        // stack with the flag at 0x8013EB04 left at 0.
        DrawW_DoObjects__FP13DRender_tViewP11tBuildEntry(c, m);
        // The epilogue restores the saved registers from the slots written in the prologue and
        // releases the 40-byte frame.
        c.RA = b.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S4 = b.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = b.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = b.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = b.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = b.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint tmpSp2 = c.SP;
        c.SP += 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, tmpSp2);
    }
}
