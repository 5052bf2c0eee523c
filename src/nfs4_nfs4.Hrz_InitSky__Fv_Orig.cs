/*
 * Builds sky data from fields of the structure whose address is stored at GP+0x1338. It first
 * stores scaled cosines and sines of two angle words, plus two sums of halfword pairs, into
 * halfwords near GP+0x18BC. It then sets the view colour once or twice through
 * Draw_SetViewColor__Fiiii and fills a 5-by-17 table of 8-byte entries using fixedsin, fixedcos
 * and fixedmult. When the structure's first word is 1, it also fills a 4-by-16 byte table. It ends
 * with Hrz_InitSkyColor__Fv, which a flag test can skip, and then always calls
 * Flare_InitLensFlare__Fv, while every register write is mirrored to PgxpCpu when Pgxp.CpuTracking
 * is set.
 */
namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Runs as one MIPS routine over the shared register file c. Each helper call takes its inputs
    /// in A0–A3 and leaves its result in V0, so any value needed across a call is kept in an S
    /// register or reloaded from memory afterwards.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Hrz_InitSky__Fv_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The explicit cast requires m to be a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        // V0 gets the structure pointer stored at GP+0x1338. The code reloads this pointer after
        // most calls, because the calls reuse V0, V1 and the A registers.
        c.V0 = mem.ReadU32(c.GP + 0x1338);
        // Each tracking call repeats the operation just performed, using MIPS register numbers (2
        // for V0, 29 for SP, 31 for RA, 16 to 23 for S0 to S7). The tracker sees nothing while the
        // flag is off.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GP + 0x1338, c.V0); }
        // Prologue: reserves 0x38 bytes of stack, with RA at +0x30 and S7 down to S0 at +0x2C
        // through +0x10. The epilogue reads back exactly these slots, so the saves and restores
        // must stay paired.
        var _prev_0x000CE50C = c.SP;
        c.SP -= 0x38;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -56, c.SP, _prev_0x000CE50C); }
        mem.WriteU32(c.SP + 0x30, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 48, c.RA); }
        mem.WriteU32(c.SP + 0x2C, c.S7);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.SP + 44, c.S7); }
        mem.WriteU32(c.SP + 0x28, c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 40, c.S6); }
        mem.WriteU32(c.SP + 0x24, c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 36, c.S5); }
        mem.WriteU32(c.SP + 0x20, c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 32, c.S4); }
        mem.WriteU32(c.SP + 0x1C, c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 28, c.S3); }
        mem.WriteU32(c.SP + 0x18, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24, c.S2); }
        mem.WriteU32(c.SP + 0x14, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        mem.WriteU32(c.SP + 0x10, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        // First angle pair: the word at structure+0x34 goes through fixedcos, and that result
        // times 1000 through fixedmult is stored as a halfword at GP+0x18BC.
        c.A0 = mem.ReadU32(c.V0 + 0x34);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0 + 52, c.A0); }
        // S0 gets its base now and its 0x456C offset after the next calls. As a saved register it
        // keeps its value across those calls.
        c.S0 = 0x80120000;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0); }
        // RA is loaded with the return address a call instruction would leave. Its caller value
        // was already saved on the stack, so overwriting it here is harmless.
        c.RA = 0x800D07D4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        fixedcos(c, m);
        c.A0 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0); }
        c.A1 = 1000;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
        c.RA = 0x800D07E0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        // The structure pointer is reloaded because fixedcos and fixedmult have reused V0.
        c.V1 = mem.ReadU32(c.GP + 0x1338);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GP + 0x1338, c.V1); }
        // Only the low 16 bits of the fixedmult result are stored, so a product outside the
        // halfword range wraps.
        mem.WriteU16(c.GP + 0x18BC, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GP + 6332, c.V0); }
        // The sine of the same +0x34 angle, times 1000, goes to GP+0x18C0.
        c.A0 = mem.ReadU32(c.V1 + 0x34);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V1 + 52, c.A0); }
        var _prev_0x000CE6B0 = c.S0;
        c.S0 = c.S0 + 0x456C;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 17772, c.S0, _prev_0x000CE6B0); }
        c.RA = 0x800D07F4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        fixedsin(c, m);
        c.A0 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0); }
        c.A1 = 1000;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
        c.RA = 0x800D0800;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        mem.WriteU16(c.GP + 0x18C0, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GP + 6336, c.V0); }
        // Adds the halfwords at S0+0x90 and S0+0xC0. ReadU16 zero-extends even though the tracker
        // records a signed load, but only 16 bits of the sum are stored, so the stored value is
        // the same either way. Example: 0xFFFF + 0x0002 stores 0x0001.
        c.V0 = mem.ReadU16(c.S0 + 0x90);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 144, c.V0); }
        c.V1 = mem.ReadU16(c.S0 + 0xC0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S0 + 192, c.V1); }
        c.A0 = mem.ReadU32(c.GP + 0x1338);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.GP + 0x1338, c.A0); }
        {
            var _a = c.V0; var _b = c.V1; c.V0 = (uint)((int)_a + (int)_b);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, _a, _b); }
        }
        mem.WriteU16(c.GP + 0x18BE, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GP + 6334, c.V0); }
        // Second angle pair, following the same pattern: the pointer in A0 is replaced by the word
        // at structure+0x3C. Its scaled cosine is stored at GP+0x18C4 and its scaled sine at
        // GP+0x18C8.
        c.A0 = mem.ReadU32(c.A0 + 0x3C);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 + 60, c.A0); }
        c.RA = 0x800D0824;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        fixedcos(c, m);
        c.A0 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0); }
        c.A1 = 1000;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
        c.RA = 0x800D0830;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        c.V1 = mem.ReadU32(c.GP + 0x1338);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GP + 0x1338, c.V1); }
        mem.WriteU16(c.GP + 0x18C4, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GP + 6340, c.V0); }
        c.A0 = mem.ReadU32(c.V1 + 0x3C);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V1 + 60, c.A0); }
        c.RA = 0x800D0844;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        fixedsin(c, m);
        c.A0 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0); }
        c.A1 = 1000;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
        c.RA = 0x800D0850;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        // The second sum uses S0+0x98 together with the same S0+0xC0 halfword. It is stored at
        // GP+0x18C6, between the second cosine and sine results.
        c.V1 = mem.ReadU16(c.S0 + 0x98);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S0 + 152, c.V1); }
        c.A0 = mem.ReadU16(c.S0 + 0xC0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S0 + 192, c.A0); }
        mem.WriteU16(c.GP + 0x18C8, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GP + 6344, c.V0); }
        // The word at V0+0x44B0 decides whether the view colour is set twice.
        c.V0 = 0x80110000;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        {
            var _a = c.V1; var _b = c.A0; c.V1 = (uint)((int)_a + (int)_b);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 4, c.V1, _a, _b); }
        }
        mem.WriteU16(c.GP + 0x18C6, (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.GP + 6342, c.V1); }
        c.V1 = mem.ReadU32(c.V0 + 0x44B0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 + 17584, c.V1); }
        c.V0 = 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        // When that word equals 1, Draw_SetViewColor__Fiiii is called first with the word at
        // 0x80140000-0x1950, and then in the shared call below with the word at -0x194C. Otherwise
        // the shared call alone uses the -0x1950 word. Both calls take the same three bytes at
        // structure+0x30 through +0x32.
        if (c.V1 == c.V0)
        {
            c.V0 = mem.ReadU32(c.GP + 0x1338);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GP + 4920, c.V0); }
            c.A0 = 0x80140000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
            c.A0 = mem.ReadU32(c.A0 - 0x1950);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 - 6480, c.A0); }
            // A1, A2 and A3 receive the three bytes zero-extended.
            c.A1 = mem.ReadU8(c.V0 + 0x30);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5); }
            c.A2 = mem.ReadU8(c.V0 + 0x31);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(6); }
            c.A3 = mem.ReadU8(c.V0 + 0x32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(7); }
            c.RA = 0x800D0898;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            Draw_SetViewColor__Fiiii(c, m);
            // The pointer and the three bytes are read again after the call, because the call may
            // leave V0 and A1–A3 changed.
            c.V0 = mem.ReadU32(c.GP + 0x1338);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GP + 4920, c.V0); }
            c.A0 = 0x80140000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
            c.A0 = mem.ReadU32(c.A0 - 0x194C);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 - 6476, c.A0); }
        }
        else
        {
            c.V0 = mem.ReadU32(c.GP + 0x1338);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GP + 4920, c.V0); }
            c.A0 = 0x80140000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
            c.A0 = mem.ReadU32(c.A0 - 0x1950);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 - 6480, c.A0); }
        }
        c.A1 = mem.ReadU8(c.V0 + 0x30);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5); }
        c.A2 = mem.ReadU8(c.V0 + 0x31);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(6); }
        c.A3 = mem.ReadU8(c.V0 + 0x32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(7); }
        // S3 is the row counter of the first table and runs from 0 to 4. S6, cleared next, counts
        // the entries written across all rows.
        c.S3 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3); }
        c.RA = 0x800D08CC;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        Draw_SetViewColor__Fiiii(c, m);
        c.S6 = c.S3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 19, c.S6); }
        c.V0 = 0x80120000;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        var _prev_0x000CEA6C = c.V0;
        // S7 is the table base, and entry number n lives at S7 + n*8.
        c.S7 = c.V0 + 0x1668;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(23, 2, 5736, c.S7, _prev_0x000CEA6C); }
        // Outer loop over five rows; it ends once S3 reaches 5.
        do
        {
            // Gives the runtime's interrupt handling a chance to run on each pass of this loop, as
            // the other loops below do.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = mem.ReadU32(c.GP + 0x1338);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.GP + 4920, c.A0); }
            // The flags word at structure+4 decides how each row's angle is obtained. With bit
            // 0x80 clear the angle is computed from S3; with it set, the angle is read from a word
            // table at structure+0x80.
            c.V1 = mem.ReadU32(c.A0 + 0x4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 4, c.V1); }
            var _prev_0x000CE75C = c.V1;
            c.V0 = c.V1 & 0x80;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, 128, c.V0, _prev_0x000CE75C); }
            if (c.V0 == 0)
            {
                var _prev_0x000CE76C = c.S3;
                c.S0 = c.S3 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 19, 2, c.S0, _prev_0x000CE76C); }
                var _prev_0x000CE80C = c.V1;
                c.V0 = c.V1 & 0x2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, 2, c.V0, _prev_0x000CE80C); }
                // With bit 0x2 clear, the angle is S3<<12. With it set, the angle is S3<<11 for
                // rows 0 to 3 and S3<<12 for row 4. Example: S3=3 yields 12288 with the bit clear
                // and 6144 with it set.
                if (c.V0 == 0)
                {
                    var _prev_0x000CE810 = c.S3;
                    c.V0 = ((int)c.S3 < 0x4) ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 19, 4, c.V0, _prev_0x000CE810); }
                    var _prev_0x000CE838 = c.S3;
                    c.S0 = c.S3 << 12;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 19, 12, c.S0, _prev_0x000CE838); }
                }
                else
                {
                    var _prev_0x000CE814 = c.S3;
                    c.V0 = ((int)c.S3 < 0x4) ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 19, 4, c.V0, _prev_0x000CE814); }
                    if (c.V0 != 0)
                    {
                        var _prev_0x000CE81C = c.S3;
                        c.S0 = c.S3 << 11;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 19, 11, c.S0, _prev_0x000CE81C); }
                    }
                    else
                    {
                        var _prev_0x000CE834 = c.S3;
                        c.S0 = c.S3 << 11;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 19, 11, c.S0, _prev_0x000CE834); }
                        var _prev_0x000CE83C = c.S3;
                        c.S0 = c.S3 << 12;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 19, 12, c.S0, _prev_0x000CE83C); }
                    }
                }
                // S5 = fixedmult(fixedcos(angle), 1000) scales the first and third values of every
                // entry in the row. A0 is reloaded with the angle for the fixedsin call after the
                // branch.
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 0x800D0944;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                fixedcos(c, m);
                c.A0 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0); }
                c.A1 = 1000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
                c.RA = 0x800D0950;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.S5 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 2, c.S5); }
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
            }
            else
            {
                // The row angle is the word at structure+0x80+S3*4. A0 still holds the structure
                // pointer loaded at the top of the loop.
                var _prev_0x000CE78C = c.S3;
                c.S0 = c.S3 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 19, 2, c.S0, _prev_0x000CE78C); }
                {
                    var _a = c.A0; var _b = c.S0; c.V0 = (uint)((int)_a + (int)_b);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 16, c.V0, _a, _b); }
                }
                c.A0 = mem.ReadU32(c.V0 + 0x80);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0 + 128, c.A0); }
                c.RA = 0x800D0904;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                fixedcos(c, m);
                c.A0 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0); }
                c.A1 = 1000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
                c.RA = 0x800D0910;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                // The pointer is reloaded because the calls overwrote A0, and the same table word
                // is fetched again for fixedsin.
                c.V1 = mem.ReadU32(c.GP + 0x1338);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GP + 0x1338, c.V1); }
                {
                    var _a = c.V1; var _b = c.S0; c.V1 = (uint)((int)_a + (int)_b);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 16, c.V1, _a, _b); }
                }
                c.A0 = mem.ReadU32(c.V1 + 0x80);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V1 + 128, c.A0); }
                c.S5 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 2, c.S5); }
            }
            // S1 is the column counter, reset for each row. After the next two calls, S4 holds
            // fixedsin(row angle)*1000, which is added into every entry's middle value.
            c.S1 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1); }
            c.RA = 0x800D0960;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            fixedsin(c, m);
            c.A0 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0); }
            c.A1 = 1000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
            c.RA = 0x800D096C;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            c.S4 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 2, c.S4); }
            // S2 starts at S7 + S6*8. Because S6 grows by 17 per row, row r begins at S7 + r*136
            // bytes; for example, row 2 begins at +272.
            var _prev_0x000CE910 = c.S6;
            c.V0 = c.S6 << 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 22, 3, c.V0, _prev_0x000CE910); }
            {
                var _a = c.V0; var _b = c.S7; c.S2 = (uint)((int)_a + (int)_b);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(18, 2, 23, c.S2, _a, _b); }
            }
            // The inner loop writes 17 entries. S1 is incremented before the compare, so the
            // angles use S1 from 0 to 16, and the loop stops once S1 reaches 17.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.GP + 0x1338);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GP + 4920, c.V0); }
                var _prev_0x000CE918 = c.S1;
                // Column angle = (S1<<12) minus the word at structure+0x34, plus 0x4000. It is
                // kept in S0 so it can be passed again to fixedcos after the fixedsin and
                // fixedmult calls. Example: S1=1 with a +0x34 word of 0x1000 gives 0x4000.
                c.S0 = c.S1 << 12;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 17, 12, c.S0, _prev_0x000CE918); }
                c.V0 = mem.ReadU32(c.V0 + 0x34);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 52, c.V0); }
                var _prev_0x000CE930 = c.S1;
                c.S1 = c.S1 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 1, c.S1, _prev_0x000CE930); }
                {
                    var _a = c.S0; var _b = c.V0; c.S0 = (uint)((int)_a - (int)_b);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 16, 2, c.S0, _a, _b); }
                }
                var _prev_0x000CE948 = c.S0;
                c.S0 = c.S0 + 0x4000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 16384, c.S0, _prev_0x000CE948); }
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 0x800D0998;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                fixedsin(c, m);
                c.A0 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0); }
                c.A1 = c.S5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1); }
                c.RA = 0x800D09A4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.V1 = mem.ReadU32(c.GP + 0x1338);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GP + 0x1338, c.V1); }
                var _prev_0x000CE97C = c.S6;
                c.S6 = c.S6 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(22, 22, 1, c.S6, _prev_0x000CE97C); }
                // Entry layout: the halfword at +0 is fixedsin(column)*S5; +2 is the structure's
                // halfword at +0x68 plus S4; +4 is fixedcos(column)*S5. The halfword at +6 is not
                // written here.
                mem.WriteU16(c.S2, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S2, c.V0); }
                c.V0 = mem.ReadU16(c.V1 + 0x68);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1 + 104, c.V0); }
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
                {
                    var _a = c.V0; var _b = c.S4; c.V0 = (uint)((int)_a + (int)_b);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 20, c.V0, _a, _b); }
                }
                mem.WriteU16(c.S2 + 2, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S2 + 2, c.V0); }
                c.RA = 0x800D09C4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                fixedcos(c, m);
                c.A0 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0); }
                c.A1 = c.S5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1); }
                c.RA = 0x800D09D0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                mem.WriteU16(c.S2 + 4, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S2 + 4, c.V0); }
                c.V0 = ((int)c.S1 < 0x11) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 17, 17, c.V0, c.S1); }
                // S2 advances only when another column follows. The step after the loop adds the
                // last 8 bytes, and the next row recomputes S2 from S6.
                if (c.V0 == 0) break;
                var _prev_0x000CE9B0 = c.S2;
                c.S2 = c.S2 + 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 8, c.S2, _prev_0x000CE9B0); }
            }
            var _prev_0x000CE9EC = c.S2;
            c.S2 = c.S2 + 8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 8, c.S2, _prev_0x000CE9EC); }
            // The row counter advances, and the outer loop repeats while S3 is below 5.
            var _prev_0x000CE9F4 = c.S3;
            c.S3 = c.S3 + 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, 1, c.S3, _prev_0x000CE9F4); }
            var _prev_0x000CE9FC = c.S3;
            c.V0 = ((int)c.S3 < 0x5) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 19, 5, c.V0, _prev_0x000CE9FC); }
        } while (c.V0 != 0);
        // The second part depends on the structure's first word. If it is not 1, only S3 is
        // cleared, and Hrz_InitSkyColor__Fv runs.
        c.V0 = mem.ReadU32(c.GP + 0x1338);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GP + 4920, c.V0); }
        c.V1 = mem.ReadU32(c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0, c.V1); }
        c.V0 = 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        // initSkyColor stays true on every path except one: after the byte table is filled, the
        // first word reads 1 and bit 0x20 of the +4 flags word is clear.
        var initSkyColor = true;
        if (c.V1 != c.V0)
        {
            c.S3 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3); }
        }
        else
        {
            c.S3 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3); }
            // S6 is the write offset into the byte table at A2. It advances 16 bytes per row over
            // four rows, 64 bytes in all.
            c.S6 = c.S3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 19, c.S6); }
            c.V0 = 0x80120000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            var _prev_0x000CEA9C = c.V0;
            c.A2 = c.V0 + 0x1A64;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 2, 6756, c.A2, _prev_0x000CEA9C); }
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The column counter S1 runs from 0 to 15 in each row. A1 = S3*4 is the row's
                // starting index into the source bytes.
                c.S1 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1); }
                var _prev_0x000CEAA4 = c.S3;
                c.A1 = c.S3 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 19, 2, c.A1, _prev_0x000CEAA4); }
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 17, c.V0); }
                    c.V1 = mem.ReadU32(c.GP + 0x1338);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GP + 0x1338, c.V1); }
                    // These steps compute S1 modulo 4 using signed division. The +3 adjustment
                    // applies only to a negative S1, making the >>2 round toward zero before the
                    // <<2 and the subtraction. Example: S1=6 gives 6-4=2.
                    if ((int)c.S1 >= 0)
                    {
                        var _a = c.S6; var _b = c.A2; c.A0 = (uint)((int)_a + (int)_b);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 22, 6, c.A0, _a, _b); }
                    }
                    else
                    {
                        {
                            var _a = c.S6; var _b = c.A2; c.A0 = (uint)((int)_a + (int)_b);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 22, 6, c.A0, _a, _b); }
                        }
                        var _prev_0x000CEAE8 = c.S1;
                        c.V0 = c.S1 + 0x3;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 17, 3, c.V0, _prev_0x000CEAE8); }
                    }
                    var _prev_0x000CEAEC = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 2, c.V0, _prev_0x000CEAEC); }
                    var _prev_0x000CEAFC = c.V0;
                    c.V0 = c.V0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, _prev_0x000CEAFC); }
                    {
                        var _a = c.S1; var _b = c.V0; c.V0 = (uint)((int)_a - (int)_b);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 17, 2, c.V0, _a, _b); }
                    }
                    var _prev_0x000CEB0C = c.S1;
                    c.S1 = c.S1 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 1, c.S1, _prev_0x000CEB0C); }
                    {
                        // Source index = S3*4 + S1%4, so each row repeats the same four bytes from
                        // structure+0x6C across its 16 columns. Each byte plus 8 is written,
                        // wrapping for values above 247. Example: S3=2, S1=5 reads byte 9 and
                        // writes at A2+37.
                        var _a = c.V0; var _b = c.A1; c.V0 = (uint)((int)_a + (int)_b);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, _a, _b); }
                    }
                    {
                        var _a = c.V1; var _b = c.V0; c.V0 = (uint)((int)_a + (int)_b);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, _a, _b); }
                    }
                    c.V0 = mem.ReadU8(c.V0 + 0x6C);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                    var _prev_0x000CEB28 = c.V0;
                    c.V0 = c.V0 + 0x8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 8, c.V0, _prev_0x000CEB28); }
                    mem.WriteU8(c.A0, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0, c.V0); }
                    c.V0 = ((int)c.S1 < 0x10) ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 17, 16, c.V0, c.S1); }
                    // S6 moves inside the loop only when another column follows. The increment
                    // after the loop covers the last column, so rows stay 16 bytes apart.
                    if (c.V0 == 0) break;
                    var _prev_0x000CEB44 = c.S6;
                    c.S6 = c.S6 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(22, 22, 1, c.S6, _prev_0x000CEB44); }
                }
                var _prev_0x000CEB4C = c.S6;
                c.S6 = c.S6 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(22, 22, 1, c.S6, _prev_0x000CEB4C); }
                var _prev_0x000CEB54 = c.S3;
                c.S3 = c.S3 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, 1, c.S3, _prev_0x000CEB54); }
                var _prev_0x000CEB5C = c.S3;
                c.V0 = ((int)c.S3 < 0x4) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 19, 4, c.V0, _prev_0x000CEB5C); }
                // The byte table has four rows, with S3 running from 0 to 3.
                if (c.V0 == 0) break;
                c.V0 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            }
            c.V0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            // Rechecks the first word and, when it is 1, tests bit 0x20 of the +4 flags word. If
            // that bit is clear, Hrz_InitSkyColor__Fv is skipped.
            c.A0 = mem.ReadU32(c.GP + 0x1338);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.GP + 4920, c.A0); }
            c.V1 = mem.ReadU32(c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0, c.V1); }
            if (c.V1 == c.V0)
            {
                c.V0 = mem.ReadU32(c.A0 + 0x4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 4, c.V0); }
                var _prev_0x000CEB84 = c.V0;
                c.V0 = c.V0 & 0x20;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 32, c.V0, _prev_0x000CEB84); }
                if (c.V0 == 0) initSkyColor = false;
            }
        }
        if (initSkyColor)
        {
            c.RA = 0x800D0A9C;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            Hrz_InitSkyColor__Fv(c, m);
        }
        // Flare_InitLensFlare__Fv runs on every path, after the sky colour step.
        c.RA = 0x800D0AA4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        Flare_InitLensFlare__Fv(c, m);
        // Epilogue: restores RA and S0–S7 from the slots written in the prologue, then releases
        // the 0x38 bytes. Callers therefore get their S registers and RA back, while V and A
        // registers keep whatever the body left.
        c.RA = mem.ReadU32(c.SP + 0x30);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 48, c.RA); }
        c.S7 = mem.ReadU32(c.SP + 0x2C);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.SP + 44, c.S7); }
        c.S6 = mem.ReadU32(c.SP + 0x28);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 40, c.S6); }
        c.S5 = mem.ReadU32(c.SP + 0x24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 36, c.S5); }
        c.S4 = mem.ReadU32(c.SP + 0x20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32, c.S4); }
        c.S3 = mem.ReadU32(c.SP + 0x1C);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 0x18);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 0x14);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        var _prev_0x000CEC98 = c.SP;
        c.SP += 0x38;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 56, c.SP, _prev_0x000CEC98); }
    }
}
