/*
 * Sets up matrix and translation state for one object by driving an emulated MIPS register file
 * (CpuContext) over PSMemory. The structure passed in A1 receives a set of fields, and a
 * camera-relative vector is built by subtracting reference points from a coordinate triple. That
 * vector is run through transform, TrsProj_TransPt and Math_fasttransmult, and the results go to
 * DrawW_WorldSetUpMatrix and DrawW_WorldSetUpTranslation. Scratch vectors live in the function's
 * own 128-byte frame at SP+16, SP+56 and SP+72, and callees reach them through A0–A2. Fixed global
 * words decide which optional steps run and what lands in flag byte 262.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Inputs: A0 (kept in S3) points at a record whose words at +4, +8, +12 and +16 are read. A1
    /// (kept in S2) is the structure being filled. A2 (kept in FP) is passed to Math_fasttransmult.
    /// A3 (kept in S5) points at a header whose bytes 2 and 3 are read. Three more arguments come
    /// from the caller's stack. On return V0 holds header byte 3, and SP and every saved register
    /// are back to their entry values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawObjectTransform__FP13DRender_tViewP11Draw_DCacheP10matrixtdefP13Trk_ObjectDefP8coorddefis_Orig(CpuContext c, IMemory m)
    {
        // The cast requires the IMemory to be a PSMemory; any other implementation makes the cast
        // throw before anything is written.
        PSMemory b = (PSMemory)m;
        uint esp = c.SP;
        // Frame layout: SP+16 receives the Math_fasttransmult output, SP+56..64 the difference
        // vector, SP+72..80 the transformed vector, and SP+88..124 the saved registers.
        c.SP = c.SP - 128;
        // Each PgxpCpu call repeats the operation just before it for the precision tracker, using
        // MIPS register numbers (29 is SP, 18 is S2, 31 is RA). Byte loads and stores call
        // Invalidate or InvalidateMem instead, so those values carry no tracked precision.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -128, c.SP, esp);
        // S0–S7, FP and RA are stored before any of them is reused and are reloaded from the same
        // slots at the end. Changing the frame size means moving these offsets together with the
        // stack-argument reads at SP+144..152.
        b.WriteU32(c.SP + 96, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 96, c.S2);
        // S2 holds the A1 structure base for the whole function; every field write below is
        // relative to it.
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        b.WriteU32(c.SP + 108, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 108, c.S5);
        c.S5 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 7, c.S5);
        uint t2 = c.S5;
        c.V0 = c.S5 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, 4, c.V0, t2);
        b.WriteU32(c.SP + 124, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 124, c.RA);
        b.WriteU32(c.SP + 120, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 120, c.FP);
        b.WriteU32(c.SP + 116, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 116, c.S7);
        b.WriteU32(c.SP + 112, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 112, c.S6);
        b.WriteU32(c.SP + 104, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 104, c.S4);
        b.WriteU32(c.SP + 100, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 100, c.S3);
        b.WriteU32(c.SP + 92, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 92, c.S1);
        b.WriteU32(c.SP + 88, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 88, c.S0);
        // Field 224 gets A3+4, the address just past the four-byte header.
        b.WriteU32(c.S2 + 224, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 224, c.V0);
        c.V0 = b.ReadU8(c.S5 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // The fifth, sixth and seventh arguments sit 16, 20 and 24 bytes above the entry SP, which
        // is SP+144, +148 and +152 after the 128-byte decrement. S1 points at a three-word
        // coordinate triple. S7 is compared with -1 later. Only the low 16 bits of the seventh
        // argument are read.
        c.S1 = b.ReadU32(c.SP + 144);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 144, c.S1);
        c.S7 = b.ReadU32(c.SP + 148);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 148, c.S7);
        c.S6 = b.ReadU16(c.SP + 152);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(22, c.SP + 152, c.S6);
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        // Byte 231 copies header byte 3, the same byte returned in V0 at the end.
        b.WriteU8(c.S2 + 231, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 231, c.V0);
        c.V0 = b.ReadU8(c.S5 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // Two fixed global words are fetched before the branch. The one at 0x80140000-6220 is
        // stored in field 240 on both paths. The one at 0x80140000-4856 decides whether the
        // optional block runs.
        c.A0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = b.ReadU32(c.A0 - 6220);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 6220, c.A0);
        // Byte 262 is a flag byte: cleared here, then set to 4 or 5 and possibly OR-ed with 2
        // inside the optional block.
        b.WriteU8(c.S2 + 262, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 262, 0);
        c.V1 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = b.ReadU32(c.V1 - 4856);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4856, c.V1);
        c.FP = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 6, c.FP);
        b.WriteU32(c.S2 + 236, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.S2 + 236, c.S7);
        // Field 232 = A3 + header byte 2 * 8 + 4, computed with a shift by 3. Example: byte 2 = 3
        // gives A3+28.
        uint extract7 = c.V0;
        c.V0 = (uint)((int)c.V0 << 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, extract7);
        uint extract8 = c.V0;
        c.V0 += 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, extract8);
        uint extract9 = c.S5;
        uint extracted = c.V0;
        c.V0 = (uint)((int)extract9 + (int)extracted);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 21, 2, c.V0, extract9, extracted);
        b.WriteU32(c.S2 + 232, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 232, c.V0);
        // When the global at 0x80140000-4856 is zero, only field 240 is written. Byte 262 stays 0,
        // and both reference-point transforms and the GTE translation clear in this block are
        // skipped.
        if (c.V1 == (uint)0)
        {
            b.WriteU32(c.S2 + 240, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S2 + 240, c.A0);
        }
        else
        {
            b.WriteU32(c.S2 + 240, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S2 + 240, c.A0);
            // Flag 4 is stored first. It is replaced by 5 below when the looked-up byte has bit 1
            // or bit 2 set; both arms load 5 into V0, but only the non-zero arm stores it.
            c.V0 = (uint)4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            b.WriteU8(c.S2 + 262, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 262, c.V0);
            // The word at A0+4 indexes a pointer table at 0x80110000+3232 in 4-byte steps.
            // Example: index 3 reads the pointer at +3244.
            c.V0 = b.ReadU32(c.S3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4, c.V0);
            uint extract = c.V1;
            c.V1 += 3232;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 3232, c.V1, extract);
            uint extract3 = c.V0;
            c.V0 = (uint)((int)c.V0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, extract3);
            uint extract4 = c.V0;
            uint extract5 = c.V1;
            c.V0 = (uint)((int)extract4 + (int)extract5);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, extract4, extract5);
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            // Masking with 6 tests bits 1 and 2 of byte 1095 of the pointed-to record; either bit
            // set promotes the flag from 4 to 5.
            c.V0 = b.ReadU8(c.V0 + 1095);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint extract6 = c.V0;
            c.V0 = c.V0 & 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 6, c.V0, extract6);
            if (c.V0 == (uint)0)
            {
                c.V0 = (uint)5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = (uint)5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU8(c.S2 + 262, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 262, c.V0);
            }
            // Second table at 0x80110000+1392 with 272-byte entries: (index<<4)+index is index*17,
            // and the next shift by 4 gives index*272. Example: index 2 lands at +1936. Word +4 of
            // the entry points at a record whose words at +160, +164 and +168 form a reference
            // point.
            c.A2 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.V1 = b.ReadU32(c.S3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 4, c.V1);
            uint extract1 = c.A2;
            c.A2 += 1392;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1392, c.A2, extract1);
            uint extract10 = c.V1;
            c.V0 = (uint)((int)c.V1 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, extract10);
            uint extract11 = c.V0;
            uint extracted1 = c.V1;
            c.V0 = (uint)((int)extract11 + (int)extracted1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, extract11, extracted1);
            uint extract12 = c.V0;
            c.V0 = (uint)((int)c.V0 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, extract12);
            uint extract13 = c.V0;
            uint extracted2 = c.A2;
            c.V0 = (uint)((int)extract13 + (int)extracted2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, extract13, extracted2);
            c.V0 = b.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
            c.V1 = b.ReadU32(c.V0 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 160, c.V1);
            // Each component of the S1 triple minus the matching reference component goes to
            // SP+56, +60 and +64. The index is re-read from A0+4 and the entry address rebuilt for
            // each component. The subtraction is 32-bit and wraps on overflow.
            c.V0 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            uint extract14 = c.V0;
            uint extracted3 = c.V1;
            c.V0 = (uint)((int)extract14 - (int)extracted3);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, extract14, extracted3);
            b.WriteU32(c.SP + 56, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
            c.V1 = b.ReadU32(c.S3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 4, c.V1);
            // S4 keeps SP+56 as the input-vector address for both transform calls.
            uint extract2 = c.SP;
            c.S4 = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 29, 56, c.S4, extract2);
            uint extract15 = c.V1;
            c.V0 = (uint)((int)c.V1 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, extract15);
            uint extract16 = c.V0;
            uint extracted4 = c.V1;
            c.V0 = (uint)((int)extract16 + (int)extracted4);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, extract16, extracted4);
            uint extract17 = c.V0;
            c.V0 = (uint)((int)c.V0 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, extract17);
            uint extract18 = c.V0;
            uint extracted5 = c.A2;
            c.V0 = (uint)((int)extract18 + (int)extracted5);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, extract18, extracted5);
            c.V0 = b.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            c.V1 = b.ReadU32(c.V0 + 164);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 164, c.V1);
            c.V0 = b.ReadU32(c.S1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4, c.V0);
            c.A1 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint extract19 = c.V0;
            uint extracted6 = c.V1;
            c.V0 = (uint)((int)extract19 - (int)extracted6);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, extract19, extracted6);
            b.WriteU32(c.SP + 60, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60, c.V0);
            c.V1 = b.ReadU32(c.S3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 4, c.V1);
            uint extract20 = c.A1;
            c.A1 += 296;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 296, c.A1, extract20);
            uint extract21 = c.V1;
            c.V0 = (uint)((int)c.V1 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, extract21);
            uint extract22 = c.V0;
            uint extracted7 = c.V1;
            c.V0 = (uint)((int)extract22 + (int)extracted7);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, extract22, extracted7);
            uint extract23 = c.V0;
            c.V0 = (uint)((int)c.V0 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, extract23);
            uint extract24 = c.V0;
            uint extracted8 = c.A2;
            c.V0 = (uint)((int)extract24 + (int)extracted8);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, extract24, extracted8);
            c.V0 = b.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
            uint extract25 = c.SP;
            c.S0 = c.SP + 72;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 72, c.S0, extract25);
            c.V1 = b.ReadU32(c.V0 + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 168, c.V1);
            c.V0 = b.ReadU32(c.S1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8, c.V0);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            uint extract26 = c.V0;
            uint extracted9 = c.V1;
            c.V0 = (uint)((int)extract26 - (int)extracted9);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, extract26, extracted9);
            b.WriteU32(c.SP + 64, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64, c.V0);
            // transform receives the difference vector at SP+56 in A0, the global block at
            // 0x80110000+296 in A1, and SP+72 in A2, which is then passed on as the translation
            // source. RA is set to a constant link value before each call; the function's own RA
            // is already saved at SP+124.
            c.RA = 0x800C8D88u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            transform(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            uint extract27 = c.S2;
            c.A1 = c.S2 + 52;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, 52, c.A1, extract27);
            c.RA = 0x800C8D94u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The SP+72 vector is passed as the translation source for the block at S2+52.
            DrawW_WorldSetUpTranslation__FP8coorddefP6MATRIX(c, m);
            // A further global at 0x80140000-9560 is used as a pointer. When it is non-zero, bit 2
            // is OR-ed into byte 262 and the same subtract-and-transform runs against its
            // +160/+164/+168 point with the block at 0x80110000+332, targeting S2+84. Example:
            // flag 5 becomes 7.
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 9560);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9560, c.V0);
            if (c.V0 == (uint)0)
            {
                c.A0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            }
            else
            {
                c.A0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                c.V0 = b.ReadU8(c.S2 + 262);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint extract28 = c.V0;
                c.V0 = c.V0 | 2;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2, c.V0, extract28);
                b.WriteU8(c.S2 + 262, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 262, c.V0);
                c.V1 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 - 9560);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9560, c.V1);
                c.V0 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                c.A1 = b.ReadU32(c.V1 + 160);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 160, c.A1);
                uint extract29 = c.V0;
                uint extracted10 = c.A1;
                c.V0 = (uint)((int)extract29 - (int)extracted10);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, extract29, extracted10);
                c.A1 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                b.WriteU32(c.SP + 56, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
                c.A2 = b.ReadU32(c.V1 + 164);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 164, c.A2);
                c.V0 = b.ReadU32(c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4, c.V0);
                uint extract40 = c.A1;
                c.A1 += 332;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 332, c.A1, extract40);
                uint extract35 = c.V0;
                uint extracted19 = c.A2;
                c.V0 = (uint)((int)extract35 - (int)extracted19);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, extract35, extracted19);
                b.WriteU32(c.SP + 60, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60, c.V0);
                c.V1 = b.ReadU32(c.V1 + 168);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 168, c.V1);
                c.V0 = b.ReadU32(c.S1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8, c.V0);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                uint extract30 = c.V0;
                uint extracted11 = c.V1;
                c.V0 = (uint)((int)extract30 - (int)extracted11);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, extract30, extracted11);
                b.WriteU32(c.SP + 64, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64, c.V0);
                c.RA = 0x800C8E04u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                transform(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                uint extract31 = c.S2;
                c.A1 = c.S2 + 84;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, 84, c.A1, extract31);
                c.RA = 0x800C8E10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawW_WorldSetUpTranslation__FP8coorddefP6MATRIX(c, m);
            }
            // Clears the words at S2+40, S2+44 and S2+48 (offsets 20 to 28 of the block at S2+20)
            // and reads them straight back into T4–T6, so zeros are what reach the GTE.
            uint extract32 = c.S2;
            c.V0 = c.S2 + 20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, 20, c.V0, extract32);
            b.WriteU32(c.V0 + 28, (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 28, (uint)0);
            b.WriteU32(c.V0 + 24, (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 24, (uint)0);
            b.WriteU32(c.S2 + 40, (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 40, (uint)0);
            c.T4 = b.ReadU32(c.V0 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 20, c.T4);
            c.T5 = b.ReadU32(c.V0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 24, c.T5);
            // GTE control registers 5 to 7 hold the translation vector, so the GTE is left with a
            // zero offset.
            Gte.WriteControl(5, c.T4);
            c.T6 = b.ReadU32(c.V0 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V0 + 28, c.T6);
            Gte.WriteControl(6, c.T5);
            Gte.WriteControl(7, c.T6);
        }
        // Runs on every path. The record at A0 supplies a point at +8, +12 and +16, and the S1
        // triple minus that point is written to SP+56..64, overwriting any vector the optional
        // block left there.
        c.V1 = b.ReadU32(c.S3 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 8, c.V1);
        c.V0 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        uint extract41 = c.V0;
        uint extract42 = c.V1;
        c.V0 = (uint)((int)extract41 - (int)extract42);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, extract41, extract42);
        b.WriteU32(c.SP + 56, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
        c.V1 = b.ReadU32(c.S3 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 12, c.V1);
        c.V0 = b.ReadU32(c.S1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4, c.V0);
        uint extract43 = c.V0;
        uint extract44 = c.V1;
        c.V0 = (uint)((int)extract43 - (int)extract44);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, extract43, extract44);
        b.WriteU32(c.SP + 60, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60, c.V0);
        c.V1 = b.ReadU32(c.S3 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 16, c.V1);
        c.V0 = b.ReadU32(c.S1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8, c.V0);
        uint extract45 = c.V0;
        uint extract46 = c.V1;
        c.V0 = (uint)((int)extract45 - (int)extract46);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, extract45, extract46);
        b.WriteU32(c.SP + 64, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64, c.V0);
        c.RA = 0x800C8E78u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // TrsProj_SetPsxTransZero is called without setting any argument registers.
        // TrsProj_TransPt then gets SP+56 in A0 and SP+72 in A1. S3 keeps SP+72 for the later
        // translation setup.
        TrsProj_SetPsxTransZero__Fv(c, m);
        uint extract47 = c.SP;
        c.A0 = c.SP + 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 56, c.A0, extract47);
        uint extract36 = c.SP;
        c.S3 = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, 72, c.S3, extract36);
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        c.RA = 0x800C8E88u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        TrsProj_TransPt__FP8coorddefT0(c, m);
        // When the sixth argument is -1 (0xFFFFFFFF), field 236, set from that argument at entry,
        // is overwritten with the global at 0x80140000-5468. Each SP+72 component is also shifted
        // right arithmetically by 2, which rounds toward negative infinity: 100 becomes 25 and -7
        // becomes -2.
        c.V0 = 0xffffffffu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.S7 != c.V0)
        {
            // A0 = FP on both paths, ready as the first argument to Math_fasttransmult.
            c.A0 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
        }
        else
        {
            c.A0 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 5468);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5468, c.V0);
            b.WriteU32(c.S2 + 236, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 236, c.V0);
            c.V0 = b.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 72, c.V0);
            c.V1 = b.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 80, c.V1);
            uint extract48 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, extract48);
            b.WriteU32(c.SP + 72, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 72, c.V0);
            c.V0 = b.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 76, c.V0);
            uint extract49 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, extract49);
            b.WriteU32(c.SP + 80, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 80, c.V1);
            uint extract50 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, extract50);
            b.WriteU32(c.SP + 76, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 76, c.V0);
        }
        // S1 is reused once the caller's triple is no longer read. It now holds the global block
        // at 0x80110000+260, passed here as A1 and again as the matrix source after func_800C7BC8.
        c.S1 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        uint extract37 = c.S1;
        c.S1 = c.S1 + 260;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 260, c.S1, extract37);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        uint extract51 = c.SP;
        c.A2 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, extract51);
        // Word 244 and halfword 248 of the structure are cleared before the matrix calls.
        b.WriteU32(c.S2 + 244, (uint)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 244, (uint)0);
        b.WriteU16(c.S2 + 248, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 248, (uint)0);
        c.RA = 0x800C8EE4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Math_fasttransmult gets the third argument, the global block and SP+16 in A0–A2. The
        // SP+16 block is then passed to DrawW_WorldSetUpMatrix with S2+20 as the second argument.
        Math_fasttransmult__FP10matrixtdefN20(c, m);
        uint extract38 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, extract38);
        uint extract33 = c.S2;
        c.S0 = c.S2 + 20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, 20, c.S0, extract33);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 0x800C8EF4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawW_WorldSetUpMatrix__FP10matrixtdefP6MATRIX(c, m);
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 0x800C8F00u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Next the SP+72 vector, quartered when the sixth argument was -1, goes to
        // DrawW_WorldSetUpTranslation for the same S2+20 block.
        DrawW_WorldSetUpTranslation__FP8coorddefP6MATRIX(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        b.WriteU8(c.S2 + 263, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 263, 0);
        // Byte 263 is cleared and halfword 216 takes the low 16 bits of the seventh argument
        // before func_800C7BC8 runs with the structure base in A0.
        b.WriteU16(c.S2 + 216, (ushort)c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.S2 + 216, c.S6);
        c.RA = 0x800C8F10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800C7BC8(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 0x800C8F1Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // After func_800C7BC8 returns, the S2+20 block is passed to DrawW_WorldSetUpMatrix again,
        // now with the global block at 0x80110000+260 as source. S0 still holds S2+20 because
        // callees preserve S registers.
        DrawW_WorldSetUpMatrix__FP10matrixtdefP6MATRIX(c, m);
        // Same clear-and-load as in the optional block: the words at S2+40..48 are zeroed and
        // those zeros go to GTE control registers 5–7, so the translation is cleared on every
        // path.
        b.WriteU32(c.S0 + 28, (uint)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 28, (uint)0);
        b.WriteU32(c.S0 + 24, (uint)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 24, (uint)0);
        b.WriteU32(c.S2 + 40, (uint)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 40, (uint)0);
        c.T4 = b.ReadU32(c.S0 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S0 + 20, c.T4);
        c.T5 = b.ReadU32(c.S0 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S0 + 24, c.T5);
        Gte.WriteControl(5, c.T4);
        c.T6 = b.ReadU32(c.S0 + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S0 + 28, c.T6);
        Gte.WriteControl(6, c.T5);
        Gte.WriteControl(7, c.T6);
        // V0, the return register, is loaded with header byte 3 while S5 still holds A3, before
        // the restores below.
        c.V0 = b.ReadU8(c.S5 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // Restores every saved register from its slot and pops the 128-byte frame. A0–A2, V1 and
        // T4–T6 are left as the last steps set them.
        c.RA = b.ReadU32(c.SP + 124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 124, c.RA);
        c.FP = b.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 120, c.FP);
        c.S7 = b.ReadU32(c.SP + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 116, c.S7);
        c.S6 = b.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 112, c.S6);
        c.S5 = b.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 108, c.S5);
        c.S4 = b.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 104, c.S4);
        c.S3 = b.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 100, c.S3);
        c.S2 = b.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96, c.S2);
        c.S1 = b.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92, c.S1);
        c.S0 = b.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88, c.S0);
        uint extract34 = c.SP;
        c.SP = c.SP + 128;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 128, c.SP, extract34);
        return;
    }
}
