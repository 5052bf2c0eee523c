/*
 * Picks the next mode for one 272-byte record, chosen by the index in A0, and works directly on
 * emulated MIPS registers and memory. The record lies at 0x80110570 + index*272. Its halfword at
 * +0x70 holds the mode, the halfword at +0x72 a step counter, and the word at +0x74 a set of
 * flags. Nothing changes when the mode is 14 or flag bit 0 is set. Otherwise the code calls
 * helpers tied to the old mode, takes the new mode from one of two tables using the incremented
 * counter, replaces modes of 20 or more, and copies bits from a per-mode descriptor into the
 * flags. S0, S1 and RA are saved in a 32-byte frame and restored on every exit, and each register
 * step is mirrored into PGXP tracking when that is enabled.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

public static unsafe partial class nfs4_nfs4
{
    /// <summary>
    /// Takes the record index in A0 and reads and writes through CpuContext registers and IMemory.
    /// The outcome is stored into the record, not returned. S1 keeps the index and S0 the record
    /// address across the helper calls, so the caller's S0 and S1 are saved first.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Camera_NextMode__Fi_Orig(CpuContext c, IMemory m)
    {
        // The byte, halfword and word accessors used below belong to PSMemory, so m must be that
        // concrete type or this cast throws.
        var b = (PSMemory) m;
        // x_0, y_0 and z_0 capture operand values before a register is overwritten. Each PGXP call
        // can then receive both the inputs and the result of the step it mirrors.
        uint x_0;
        uint y_0;
        uint z_0;
        uint sp_0;

        // Opens a 32-byte frame. sp_0 keeps the old SP only for the tracking call. Slots 16, 20
        // and 24 receive S0, S1 and RA, and the epilogue reads them back from the same offsets.
        sp_0 = c.SP;
        c.SP = c.SP - 32;
        // Each "if (Pgxp.CpuTracking)" call repeats the step above it for PGXP, using MIPS
        // register numbers: 29 is SP, 17 is S1, 16 is S0, 31 is RA, 2-7 are V0-A3 and 8 is T0.
        // Byte loads call Invalidate instead of passing a value.
        if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short) 0xFFE0), c.SP, sp_0);
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) Sw(17, c.SP + 20, c.S1);
        // S1 holds the index for the whole routine, because A0 is reused below for call arguments
        // and temporaries.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) Move(17, 4, c.S1);
        c.V1 = 0x80110000;
        if (Pgxp.CpuTracking) Lui(3, c.V1);
        z_0 = c.V1;
        c.V1 = c.V1 + 0x570;
        if (Pgxp.CpuTracking) Addi(3, 3, unchecked((short) 0x570), c.V1, z_0);
        x_0 = c.S1;
        // index*16 + index gives index*17, and the next shift by 4 gives index*272, the record
        // stride. For index 2 that is 544, so S0 becomes 0x80110570 + 0x220 = 0x80110790.
        c.V0 = c.S1 << 0x4;
        if (Pgxp.CpuTracking) Sll(2, 17, 4, c.V0, x_0);
        y_0 = c.V0;
        x_0 = c.S1;
        c.V0 = y_0 + x_0;
        if (Pgxp.CpuTracking) Add(2, 2, 17, c.V0, y_0, x_0);
        y_0 = c.V0;
        c.V0 = c.V0 << 0x4;
        if (Pgxp.CpuTracking) Sll(2, 2, 4, c.V0, y_0);
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) Sw(16, c.SP + 16, c.S0);
        x_0 = c.V0;
        z_0 = c.V1;
        c.S0 = x_0 + z_0;
        if (Pgxp.CpuTracking) Add(16, 2, 3, c.S0, x_0, z_0);
        c.V1 = 0xE;
        if (Pgxp.CpuTracking) Const(3, c.V1);
        b.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) Sw(31, c.SP + 24, c.RA);
        // The mode halfword is loaded twice. V0 gets it sign-extended for the compare against 14
        // in V1, and A0 gets the plain 16-bit value for the range test below.
        c.V0 = (uint) unchecked((short) b.ReadU16(c.S0 + 0x70));
        if (Pgxp.CpuTracking) Lh(2, c.S0 + 0x70, c.V0);
        c.A0 = b.ReadU16(c.S0 + 0x70);
        if (Pgxp.CpuTracking) Lh(4, c.S0 + 0x70, c.A0);
        // Mode 14 leaves the record untouched and jumps straight to the epilogue.
        if (c.V0 != c.V1)
        {
            // Bit 0 of the first byte of the flags at +0x74 also blocks any change. When it is
            // set, the only step is the subtraction in the first branch, and nothing is written.
            c.V0 = b.ReadU8(c.S0 + 0x74);
            if (Pgxp.CpuTracking) Invalidate(2);
            x_0 = c.V0;
            c.V0 = c.V0 & 0x1;
            if (Pgxp.CpuTracking) Andi(2, 2, 1, c.V0, x_0);
            if (c.V0 != 0)
            {
                x_0 = c.A0;
                c.V0 = c.A0 - 0xB;
                if (Pgxp.CpuTracking) Addi(2, 4, unchecked((short) 0xFFF5), c.V0, x_0);
            }
            else
            {
                z_0 = c.A0;
                // Subtracting 11 and comparing unsigned against 2 tests for mode 11 or 12 in one
                // compare. Mode 11 gives 0 and mode 12 gives 1, while mode 10 wraps to 0xFFFFFFFF
                // and fails.
                c.V0 = c.A0 - 0xB;
                if (Pgxp.CpuTracking) Addi(2, 4, unchecked((short) 0xFFF5), c.V0, z_0);
                y_0 = c.V0;
                c.V0 = (c.V0 < 0x2) ? 1u : 0u;
                if (Pgxp.CpuTracking) Sltiu(2, 2, 2, c.V0, y_0);
                if (c.V0 == 0) {
                    c.V0 = (uint) (Nfs4Port.Enhancements.Widescreen ? 170 : 190);
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                } else {
                    c.V0 = (uint) (Nfs4Port.Enhancements.Widescreen ? 170 : 190);
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                    // Only for an old mode of 11 or 12: stores 170 at GP+0x294 when the widescreen
                    // enhancement is on, or 190 otherwise. It then calls
                    // TrsProj_SetProjection__Fiiii with 0, 0, 320 and 240 in A0-A3.
                    b.WriteU32(c.GP + 0x294, c.V0);
                    if (Pgxp.CpuTracking) Sw(2, c.GP + 0x294, c.V0);
                    c.A0 = 0x0;
                    if (Pgxp.CpuTracking) Move(4, 0, c.A0);
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) Move(5, 4, c.A1);
                    c.A2 = 0x140;
                    if (Pgxp.CpuTracking) Const(6, c.A2);
                    c.A3 = 0xF0;
                    if (Pgxp.CpuTracking) Const(7, c.A3);
                    // RA gets the address a native jal at this point would leave. The caller's own
                    // RA is already saved at SP+24 and is restored in the epilogue.
                    c.RA = 0x800862B8;
                    if (Pgxp.CpuTracking) Const(31, c.RA);
                    TrsProj_SetProjection__Fiiii(c, m);
                }
                // Re-reads the old mode, since +0x70 has not been written yet. Subtracting 2 and
                // comparing unsigned against 6 accepts only modes 2 to 7. Any other old mode,
                // including 11 and 12, leads to a call to Camera_ResetRelPos__Fi with index+1 in
                // A0.
                c.V0 = b.ReadU16(c.S0 + 0x70);
                if (Pgxp.CpuTracking) Lh(2, c.S0 + 0x70, c.V0);
                y_0 = c.V0;
                c.V0 = c.V0 - 0x2;
                if (Pgxp.CpuTracking) Addi(2, 2, unchecked((short) 0xFFFE), c.V0, y_0);
                z_0 = c.V0;
                c.V0 = (c.V0 < 0x6) ? 1u : 0u;
                if (Pgxp.CpuTracking) Sltiu(2, 2, 6, c.V0, z_0);
                if (c.V0 == 0)
                {
                    x_0 = c.S1;
                    c.A0 = c.S1 + 0x1;
                    if (Pgxp.CpuTracking) Addi(4, 17, 1, c.A0, x_0);
                    c.RA = 0x800862D8;
                    if (Pgxp.CpuTracking) Const(31, c.RA);
                    Camera_ResetRelPos__Fi(c, m);
                }
                // The signed byte at +0x7D holds a handle, and a negative value means none is
                // held. A handle of 0 or more is passed in A0 to Anim_FreeHandle__Fi. The byte is
                // then set to 0xFF (-1), so a later call sees a negative value and skips the free.
                c.A0 = (uint) unchecked((sbyte) b.ReadU8(c.S0 + 0x7D));
                if (Pgxp.CpuTracking) Invalidate(4);
                if ((int) c.A0 >= 0)
                {
                    c.RA = 0x800862F0;
                    if (Pgxp.CpuTracking) Const(31, c.RA);
                    Anim_FreeHandle__Fi(c, m);
                    c.V0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                    b.WriteU8(c.S0 + 0x7D, (byte) c.V0);
                    if (Pgxp.CpuTracking) InvalidateMem(c.S0 + 0x7D, c.V0);
                }
                // Bit 7 of the flag byte chooses where the new mode comes from. When set, it comes
                // from the three-entry list at 0x801107C4. When clear, the code goes on to the
                // tests that choose between paths into the table at 0x8011491C.
                c.V0 = b.ReadU8(c.S0 + 0x74);
                if (Pgxp.CpuTracking) Invalidate(2);
                x_0 = c.V0;
                c.V0 = c.V0 >> 7;
                if (Pgxp.CpuTracking) Srl(2, 2, 7, c.V0, x_0);
                if (c.V0 == 0)
                {
                    c.A1 = 0x55550000;
                    if (Pgxp.CpuTracking) Lui(5, c.A1);
                }
                else
                {
                    // A1 becomes 0x55555556. The high word of its signed product with n, minus the
                    // sign of n, gives n/3 rounded toward zero.
                    c.A1 = 0x55550000;
                    if (Pgxp.CpuTracking) Lui(5, c.A1);
                    // The counter at +0x72 is incremented and taken as a signed 16-bit n through
                    // the shift left 16 and arithmetic shift right 16. The incremented value is
                    // written back to +0x72 further down.
                    c.V0 = b.ReadU16(c.S0 + 0x72);
                    if (Pgxp.CpuTracking) Lh(2, c.S0 + 0x72, c.V0);
                    x_0 = c.A1;
                    c.A1 = c.A1 | 0x5556;
                    if (Pgxp.CpuTracking) Ori(5, 5, 0x5556, c.A1, x_0);
                    y_0 = c.V0;
                    c.V0 = c.V0 + 0x1;
                    if (Pgxp.CpuTracking) Addi(2, 2, 1, c.V0, y_0);
                    z_0 = c.V0;
                    c.V1 = c.V0 << 16;
                    if (Pgxp.CpuTracking) Sll(3, 2, 16, c.V1, z_0);
                    x_0 = c.V1;
                    c.A0 = (uint) ((int) c.V1 >> 16);
                    if (Pgxp.CpuTracking) Sra(4, 3, 16, c.A0, x_0);
                    y_0 = c.A0;
                    z_0 = c.A1;
                    // Signed 32x32 multiply into HI:LO, as MIPS mult does. Only HI is read
                    // afterwards.
                    long mult_0 = ((long)((int)y_0) * (long)((int)(z_0)));
                    c.LO = (uint)(mult_0);
                    c.HI = (uint)(mult_0 >> 32);
                    if (Pgxp.CpuTracking) Mult(4, 5, c.HI, c.LO, y_0, z_0, true);
                    c.A1 = 0x80110000;
                    if (Pgxp.CpuTracking) Lui(5, c.A1);
                    x_0 = c.A1;
                    c.A1 = c.A1 + 0x7C4;
                    if (Pgxp.CpuTracking) Addi(5, 5, unchecked((short) 0x7C4), c.A1, x_0);
                    y_0 = c.V1;
                    // V1 becomes 0 for n >= 0 and -1 for negative n, so HI - V1 below is the
                    // quotient q rounded toward zero.
                    c.V1 = (uint) ((int) c.V1 >> 31);
                    if (Pgxp.CpuTracking) Sra(3, 3, 31, c.V1, y_0);
                    b.WriteU16(c.S0 + 0x72, (ushort) c.V0);
                    if (Pgxp.CpuTracking) Sh(2, c.S0 + 0x72, c.V0);
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking) Mfhi(8, c.T0, c.HI);
                    z_0 = c.T0;
                    x_0 = c.V1;
                    c.V1 = z_0 - x_0;
                    if (Pgxp.CpuTracking) Sub(3, 8, 3, c.V1, z_0, x_0);
                    x_0 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) Sll(2, 3, 1, c.V0, x_0);
                    z_0 = c.V0;
                    y_0 = c.V1;
                    c.V0 = z_0 + y_0;
                    if (Pgxp.CpuTracking) Add(2, 2, 3, c.V0, z_0, y_0);
                    x_0 = c.A0;
                    z_0 = c.V0;
                    // A0 = n - 3q is the remainder, 0 to 2 for non-negative n. Shifting left 16
                    // and arithmetically right 14 keeps it as signed 16-bit and multiplies it by
                    // 4, the entry stride. Example: counter 4 becomes n=5, q=1, remainder 2, so
                    // the new mode is the halfword at 0x801107C4+8.
                    c.A0 = x_0 - z_0;
                    if (Pgxp.CpuTracking) Sub(4, 4, 2, c.A0, x_0, z_0);
                    z_0 = c.A0;
                    c.A0 = c.A0 << 0x10;
                    if (Pgxp.CpuTracking) Sll(4, 4, 16, c.A0, z_0);
                    x_0 = c.A0;
                    c.A0 = (uint) ((int) c.A0 >> 14);
                    if (Pgxp.CpuTracking) Sra(4, 4, 14, c.A0, x_0);
                    z_0 = c.A0;
                    y_0 = c.A1;
                    c.A0 = z_0 + y_0;
                    if (Pgxp.CpuTracking) Add(4, 4, 5, c.A0, z_0, y_0);
                    c.V0 = b.ReadU16(c.A0);
                    if (Pgxp.CpuTracking) Lh(2, c.A0, c.V0);
                    // The chosen halfword becomes the new mode, and control skips the table paths
                    // and goes to L_Apply.
                    b.WriteU16(c.S0 + 0x70, (ushort) c.V0);
                    if (Pgxp.CpuTracking) Sh(2, c.S0 + 0x70, c.V0);
                    goto L_Apply;
                }
                // A1 keeps 0x801144A4 as the table base for the four-entry path. The word stored
                // there must be 1 or 5 to reach the pointer tests. Any other value goes to
                // L_Fallback.
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) Lui(2, c.V0);
                z_0 = c.V0;
                c.A1 = c.V0 + 0x44A4;
                if (Pgxp.CpuTracking) Addi(5, 2, unchecked((short) 0x44A4), c.A1, z_0);
                c.V1 = b.ReadU32(c.V0 + 0x44A4);
                if (Pgxp.CpuTracking) Lw(3, c.V0 + 0x44A4, c.V1);
                c.V0 = 0x1;
                if (Pgxp.CpuTracking) Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = 0x5;
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                }
                else
                {
                    c.V0 = 0x5;
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        // A2 gets the upper half of 0x55555556 before every jump to L_Fallback,
                        // which ORs in the lower half. The path through the equal-to-1 branch
                        // skips this load, but it can reach the fallback only after the loads at
                        // 259 or 263.
                        c.A2 = 0x55550000;
                        if (Pgxp.CpuTracking) Lui(6, c.A2);
                        goto L_Fallback;
                    }
                    c.A2 = 0x55550000;
                    if (Pgxp.CpuTracking) Lui(6, c.A2);
                }
                // Loads the pointer stored at 0x80110D0C and tests bit 0x200 of the word at +0x260
                // in the object it points to. If the bit is set, the four-entry path runs at once.
                c.V1 = 0x80110000;
                if (Pgxp.CpuTracking) Lui(3, c.V1);
                c.V0 = b.ReadU32(c.V1 + 0xD0C);
                if (Pgxp.CpuTracking) Lw(2, c.V1 + 0xD0C, c.V0);
                c.V0 = b.ReadU32(c.V0 + 0x260);
                if (Pgxp.CpuTracking) Lw(2, c.V0 + 0x260, c.V0);
                z_0 = c.V0;
                c.V0 = c.V0 & 0x200;
                if (Pgxp.CpuTracking) Andi(2, 2, 0x200, c.V0, z_0);
                if (c.V0 != 0)
                {
                    z_0 = c.V1;
                    c.A0 = c.V1 + 0xD0C;
                    if (Pgxp.CpuTracking) Addi(4, 3, unchecked((short) 0xD0C), c.A0, z_0);
                }
                else
                {
                    z_0 = c.V1;
                    c.A0 = c.V1 + 0xD0C;
                    if (Pgxp.CpuTracking) Addi(4, 3, unchecked((short) 0xD0C), c.A0, z_0);
                    // With that bit clear, two more tests must pass. The word at
                    // 0x80140000-0x250C, which is 0x8013DAF4, must equal 2. The object pointed to
                    // by the next word, 0x80110D10, must also have bit 0x200 set at +0x260. If
                    // either test fails, the three-entry fallback runs.
                    c.V1 = 0x80140000;
                    if (Pgxp.CpuTracking) Lui(3, c.V1);
                    c.V1 = b.ReadU32(c.V1 - 0x250C);
                    if (Pgxp.CpuTracking) Lw(3, c.V1 - 0x250C, c.V1);
                    c.V0 = 0x2;
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        c.A2 = 0x55550000;
                        if (Pgxp.CpuTracking) Lui(6, c.A2);
                        goto L_Fallback;
                    }
                    c.A2 = 0x55550000;
                    if (Pgxp.CpuTracking) Lui(6, c.A2);
                    c.V0 = b.ReadU32(c.A0 + 0x4);
                    if (Pgxp.CpuTracking) Lw(2, c.A0 + 0x4, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 0x260);
                    if (Pgxp.CpuTracking) Lw(2, c.V0 + 0x260, c.V0);
                    z_0 = c.V0;
                    c.V0 = c.V0 & 0x200;
                    if (Pgxp.CpuTracking) Andi(2, 2, 0x200, c.V0, z_0);
                    // When the second object's bit is clear, V0 already holds 0x80110000, so the
                    // jump enters at L_FallbackBase rather than L_Fallback.
                    if (c.V0 != 0)
                    {
                        c.V0 = 0x80110000;
                        if (Pgxp.CpuTracking) Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x80110000;
                        if (Pgxp.CpuTracking) Lui(2, c.V0);
                        goto L_FallbackBase;
                    }
                }
                // Four-entry path. V0 is built as index*45 (index*48 - index*3). The counter at
                // +0x72 is incremented and stored, and its low two bits k select the entry.
                // (index*45 + k)*4 is added to the table base, and the halfword is read at +0x478
                // from that sum. Example: index 1, counter 6 becomes 7, k=3, so the read is 192
                // bytes past 0x8011491C.
                x_0 = c.S1;
                c.V1 = c.S1 << 1;
                if (Pgxp.CpuTracking) Sll(3, 17, 1, c.V1, x_0);
                y_0 = c.V1;
                z_0 = c.S1;
                c.V1 = y_0 + z_0;
                if (Pgxp.CpuTracking) Add(3, 3, 17, c.V1, y_0, z_0);
                x_0 = c.V1;
                c.V0 = c.V1 << 0x4;
                if (Pgxp.CpuTracking) Sll(2, 3, 4, c.V0, x_0);
                c.A0 = b.ReadU16(c.S0 + 0x72);
                if (Pgxp.CpuTracking) Lh(4, c.S0 + 0x72, c.A0);
                y_0 = c.V0;
                z_0 = c.V1;
                c.V0 = y_0 - z_0;
                if (Pgxp.CpuTracking) Sub(2, 2, 3, c.V0, y_0, z_0);
                z_0 = c.A0;
                c.A0 = c.A0 + 0x1;
                if (Pgxp.CpuTracking) Addi(4, 4, 1, c.A0, z_0);
                b.WriteU16(c.S0 + 0x72, (ushort) c.A0);
                if (Pgxp.CpuTracking) Sh(4, c.S0 + 0x72, c.A0);
                x_0 = c.A0;
                // The stored counter keeps all its bits. The mask applies only to the copy used as
                // the entry number, so the four entries repeat every four calls.
                c.A0 = c.A0 & 0x3;
                if (Pgxp.CpuTracking) Andi(4, 4, 0x3, c.A0, x_0);
                y_0 = c.V0;
                z_0 = c.A0;
                c.V0 = y_0 + z_0;
                if (Pgxp.CpuTracking) Add(2, 2, 4, c.V0, y_0, z_0);
                z_0 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, z_0);
                y_0 = c.V0;
                z_0 = c.A1;
                c.V0 = y_0 + z_0;
                if (Pgxp.CpuTracking) Add(2, 2, 5, c.V0, y_0, z_0);
                c.V0 = b.ReadU16(c.V0 + 0x478);
                if (Pgxp.CpuTracking) Lh(2, c.V0 + 0x478, c.V0);
                b.WriteU16(c.S0 + 0x70, (ushort) c.V0);
                if (Pgxp.CpuTracking) Sh(2, c.S0 + 0x70, c.V0);
                goto L_Apply;
                // Three-entry fallback. A1 is rebuilt as the record address (0x80110570 +
                // index*272) and the counter at +0x72 is incremented and stored. Its remainder mod
                // 3 then selects one of the first three entries of the index's row in the table at
                // 0x8011491C.
                L_Fallback:
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) Lui(2, c.V0);
                // Entry point for the case where V0 already holds 0x80110000. Jumping here skips
                // only that upper-half load.
                L_FallbackBase:
                z_0 = c.V0;
                c.V0 = c.V0 + 0x570;
                if (Pgxp.CpuTracking) Addi(2, 2, unchecked((short) 0x570), c.V0, z_0);
                x_0 = c.S1;
                c.A1 = c.S1 << 0x4;
                if (Pgxp.CpuTracking) Sll(5, 17, 4, c.A1, x_0);
                y_0 = c.A1;
                z_0 = c.S1;
                c.A1 = y_0 + z_0;
                if (Pgxp.CpuTracking) Add(5, 5, 17, c.A1, y_0, z_0);
                z_0 = c.A1;
                c.A1 = c.A1 << 0x4;
                if (Pgxp.CpuTracking) Sll(5, 5, 4, c.A1, z_0);
                y_0 = c.A1;
                z_0 = c.V0;
                c.A1 = y_0 + z_0;
                if (Pgxp.CpuTracking) Add(5, 5, 2, c.A1, y_0, z_0);
                c.V0 = b.ReadU16(c.A1 + 0x72);
                if (Pgxp.CpuTracking) Lh(2, c.A1 + 0x72, c.V0);
                z_0 = c.A2;
                c.A2 = c.A2 | 0x5556;
                if (Pgxp.CpuTracking) Ori(6, 6, 0x5556, c.A2, z_0);
                y_0 = c.V0;
                c.V0 = c.V0 + 0x1;
                if (Pgxp.CpuTracking) Addi(2, 2, 1, c.V0, y_0);
                z_0 = c.V0;
                c.V1 = c.V0 << 16;
                if (Pgxp.CpuTracking) Sll(3, 2, 16, c.V1, z_0);
                x_0 = c.V1;
                c.A0 = (uint) ((int) c.V1 >> 16);
                if (Pgxp.CpuTracking) Sra(4, 3, 16, c.A0, x_0);
                y_0 = c.A0;
                z_0 = c.A2;
                // Same divide-by-3 sequence as the bit-7 path: the high word minus the sign of n
                // gives q, and n - 3q gives the remainder.
                long mult_1 = ((long)((int)y_0) * (long)((int)(z_0)));
                c.LO = (uint)(mult_1);
                c.HI = (uint)(mult_1 >> 32);
                if (Pgxp.CpuTracking) Mult(4, 6, c.HI, c.LO, y_0, z_0, true);
                c.A2 = 0x80110000;
                if (Pgxp.CpuTracking) Lui(6, c.A2);
                x_0 = c.A2;
                c.A2 = c.A2 + 0x44A4;
                if (Pgxp.CpuTracking) Addi(6, 6, unchecked((short) 0x44A4), c.A2, x_0);
                y_0 = c.V1;
                c.V1 = (uint) ((int) c.V1 >> 31);
                if (Pgxp.CpuTracking) Sra(3, 3, 31, c.V1, y_0);
                b.WriteU16(c.A1 + 0x72, (ushort) c.V0);
                if (Pgxp.CpuTracking) Sh(2, c.A1 + 0x72, c.V0);
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) Mfhi(8, c.T0, c.HI);
                z_0 = c.T0;
                x_0 = c.V1;
                c.V1 = z_0 - x_0;
                if (Pgxp.CpuTracking) Sub(3, 8, 3, c.V1, z_0, x_0);
                x_0 = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) Sll(2, 3, 1, c.V0, x_0);
                z_0 = c.V0;
                y_0 = c.V1;
                c.V0 = z_0 + y_0;
                if (Pgxp.CpuTracking) Add(2, 2, 3, c.V0, z_0, y_0);
                x_0 = c.A0;
                z_0 = c.V0;
                c.A0 = x_0 - z_0;
                if (Pgxp.CpuTracking) Sub(4, 4, 2, c.A0, x_0, z_0);
                z_0 = c.A0;
                c.A0 = c.A0 << 0x10;
                if (Pgxp.CpuTracking) Sll(4, 4, 16, c.A0, z_0);
                x_0 = c.A0;
                c.A0 = (uint) ((int) c.A0 >> 14);
                if (Pgxp.CpuTracking) Sra(4, 4, 14, c.A0, x_0);
                // V0 becomes index*180, the row offset, and is added to remainder*4 and the base
                // in A2. Example: index 0, counter 2 becomes n=3, remainder 0, so the new mode is
                // the first halfword of row 0 at 0x8011491C.
                x_0 = c.S1;
                c.V1 = c.S1 << 1;
                if (Pgxp.CpuTracking) Sll(3, 17, 1, c.V1, x_0);
                y_0 = c.V1;
                z_0 = c.S1;
                c.V1 = y_0 + z_0;
                if (Pgxp.CpuTracking) Add(3, 3, 17, c.V1, y_0, z_0);
                x_0 = c.V1;
                c.V0 = c.V1 << 0x4;
                if (Pgxp.CpuTracking) Sll(2, 3, 4, c.V0, x_0);
                z_0 = c.V0;
                y_0 = c.V1;
                c.V0 = z_0 - y_0;
                if (Pgxp.CpuTracking) Sub(2, 2, 3, c.V0, z_0, y_0);
                x_0 = c.V0;
                c.V0 = c.V0 << 0x2;
                if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, x_0);
                z_0 = c.A0;
                y_0 = c.V0;
                c.A0 = z_0 + y_0;
                if (Pgxp.CpuTracking) Add(4, 4, 2, c.A0, z_0, y_0);
                x_0 = c.A0;
                z_0 = c.A2;
                c.A0 = x_0 + z_0;
                if (Pgxp.CpuTracking) Add(4, 4, 6, c.A0, x_0, z_0);
                c.V0 = b.ReadU16(c.A0 + 0x478);
                if (Pgxp.CpuTracking) Lh(2, c.A0 + 0x478, c.V0);
                // The new mode is written through A1, which holds the same record address as S0.
                // Control then falls into L_Apply.
                b.WriteU16(c.A1 + 0x70, (ushort) c.V0);
                if (Pgxp.CpuTracking) Sh(2, c.A1 + 0x70, c.V0);
                // All mode choices join here. S0 is recomputed from S1 as 0x80110570 + index*272
                // for the steps that follow.
                L_Apply:
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) Lui(2, c.V0);
                x_0 = c.V0;
                c.V0 = c.V0 + 0x570;
                if (Pgxp.CpuTracking) Addi(2, 2, unchecked((short) 0x570), c.V0, x_0);
                z_0 = c.S1;
                c.V1 = c.S1 << 0x4;
                if (Pgxp.CpuTracking) Sll(3, 17, 4, c.V1, z_0);
                y_0 = c.V1;
                z_0 = c.S1;
                c.V1 = y_0 + z_0;
                if (Pgxp.CpuTracking) Add(3, 3, 17, c.V1, y_0, z_0);
                z_0 = c.V1;
                c.V1 = c.V1 << 0x4;
                if (Pgxp.CpuTracking) Sll(3, 3, 4, c.V1, z_0);
                y_0 = c.V1;
                x_0 = c.V0;
                c.S0 = y_0 + x_0;
                if (Pgxp.CpuTracking) Add(16, 3, 2, c.S0, y_0, x_0);
                c.V0 = (uint) unchecked((short) b.ReadU16(c.S0 + 0x70));
                if (Pgxp.CpuTracking) Lh(2, c.S0 + 0x70, c.V0);
                y_0 = c.V0;
                // Signed compare against 20. A new mode of 20 or more is replaced by entry 0 of
                // the index's row at 0x8011491C + index*180. Modes below 20, negatives included,
                // are kept.
                c.V0 = ((int) c.V0 < 0x14) ? 1u : 0u;
                if (Pgxp.CpuTracking) Slti(2, 2, 20, c.V0, y_0);
                if (c.V0 != 0) {
                    c.A0 = 0x80110000;
                    if (Pgxp.CpuTracking) Lui(4, c.A0);
                } else {
                    c.A0 = 0x80110000;
                    if (Pgxp.CpuTracking) Lui(4, c.A0);
                    z_0 = c.A0;
                    c.A0 = c.A0 + 0x44A4;
                    if (Pgxp.CpuTracking) Addi(4, 4, unchecked((short) 0x44A4), c.A0, z_0);
                    x_0 = c.S1;
                    c.V1 = c.S1 << 1;
                    if (Pgxp.CpuTracking) Sll(3, 17, 1, c.V1, x_0);
                    y_0 = c.V1;
                    z_0 = c.S1;
                    c.V1 = y_0 + z_0;
                    if (Pgxp.CpuTracking) Add(3, 3, 17, c.V1, y_0, z_0);
                    x_0 = c.V1;
                    c.V0 = c.V1 << 0x4;
                    if (Pgxp.CpuTracking) Sll(2, 3, 4, c.V0, x_0);
                    y_0 = c.V0;
                    z_0 = c.V1;
                    c.V0 = y_0 - z_0;
                    if (Pgxp.CpuTracking) Sub(2, 2, 3, c.V0, y_0, z_0);
                    x_0 = c.V0;
                    c.V0 = c.V0 << 0x2;
                    if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, x_0);
                    y_0 = c.V0;
                    z_0 = c.A0;
                    c.V0 = y_0 + z_0;
                    if (Pgxp.CpuTracking) Add(2, 2, 4, c.V0, y_0, z_0);
                    c.V0 = b.ReadU16(c.V0 + 0x478);
                    if (Pgxp.CpuTracking) Lh(2, c.V0 + 0x478, c.V0);
                    b.WriteU16(c.S0 + 0x70, (ushort) c.V0);
                    if (Pgxp.CpuTracking) Sh(2, c.S0 + 0x70, c.V0);
                }
                c.V1 = (uint) unchecked((short) b.ReadU16(c.S0 + 0x70));
                if (Pgxp.CpuTracking) Lh(3, c.S0 + 0x70, c.V1);
                c.V0 = 0xB;
                if (Pgxp.CpuTracking) Const(2, c.V0);
                // A new mode of 11 calls Camera_SetSplineCam__Fi with the index in A0. A2 is
                // loaded again after the call because A2 is not preserved across calls under the
                // MIPS convention.
                if (c.V1 != c.V0)
                {
                    c.A2 = 0xF7FF0000;
                    if (Pgxp.CpuTracking) Lui(6, c.A2);
                }
                else
                {
                    c.A2 = 0xF7FF0000;
                    if (Pgxp.CpuTracking) Lui(6, c.A2);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) Move(4, 17, c.A0);
                    c.RA = 0x800864F8;
                    if (Pgxp.CpuTracking) Const(31, c.RA);
                    Camera_SetSplineCam__Fi(c, m);
                    c.A2 = 0xF7FF0000;
                    if (Pgxp.CpuTracking) Lui(6, c.A2);
                }
                z_0 = c.A2;
                // A2 becomes 0xF7FFFFFF, the mask used at the end to clear flag bit 27.
                c.A2 = c.A2 | 0xFFFF;
                if (Pgxp.CpuTracking) Ori(6, 6, 0xFFFF, c.A2, z_0);
                // Every mode change that reaches this point sets the byte at +0x75 to 50.
                c.V0 = 0x32;
                if (Pgxp.CpuTracking) Const(2, c.V0);
                b.WriteU8(c.S0 + 0x75, (byte) c.V0);
                if (Pgxp.CpuTracking) InvalidateMem(c.S0 + 0x75, c.V0);
                // A1 points at the new mode's 16-byte descriptor, 0x80110814 + mode*16. The word
                // at +0xC of that descriptor supplies six flag bits. Example: mode 3 uses
                // 0x80110844.
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) Lui(2, c.V0);
                z_0 = c.V0;
                c.V0 = c.V0 + 0x814;
                if (Pgxp.CpuTracking) Addi(2, 2, unchecked((short) 0x814), c.V0, z_0);
                c.A1 = (uint) unchecked((short) b.ReadU16(c.S0 + 0x70));
                if (Pgxp.CpuTracking) Lh(5, c.S0 + 0x70, c.A1);
                c.A0 = 0xFFFFFFFD;
                if (Pgxp.CpuTracking) Const(4, c.A0);
                z_0 = c.A1;
                c.A1 = c.A1 << 0x4;
                if (Pgxp.CpuTracking) Sll(5, 5, 4, c.A1, z_0);
                y_0 = c.A1;
                x_0 = c.V0;
                c.A1 = y_0 + x_0;
                if (Pgxp.CpuTracking) Add(5, 5, 2, c.A1, y_0, x_0);
                // Flag bit 1 takes descriptor bit 0. The flag word is ANDed with 0xFFFFFFFD and
                // ORed with (desc & 1) << 1.
                c.V0 = b.ReadU32(c.S0 + 0x74);
                if (Pgxp.CpuTracking) Lw(2, c.S0 + 0x74, c.V0);
                c.V1 = b.ReadU32(c.A1 + 0xC);
                if (Pgxp.CpuTracking) Lw(3, c.A1 + 0xC, c.V1);
                z_0 = c.V0;
                y_0 = c.A0;
                c.V0 = z_0 & y_0;
                if (Pgxp.CpuTracking) Bitwise(2, 2, 4, c.V0, z_0, y_0);
                z_0 = c.V1;
                c.V1 = c.V1 & 0x1;
                if (Pgxp.CpuTracking) Andi(3, 3, 1, c.V1, z_0);
                x_0 = c.V1;
                c.V1 = c.V1 << 0x1;
                if (Pgxp.CpuTracking) Sll(3, 3, 1, c.V1, x_0);
                y_0 = c.V0;
                z_0 = c.V1;
                c.V0 = y_0 | z_0;
                if (Pgxp.CpuTracking) Bitwise(2, 2, 3, c.V0, y_0, z_0);
                // The next rounds repeat this pattern for flag bits 2 to 6. Each round clears one
                // bit with the inverted mask in A0 and ORs in (desc << 1) & bit, so descriptor
                // bits 1-5 land one place higher. The descriptor is read again and the flags are
                // stored after each round.
                c.A0 = 0xFFFFFFFB;
                if (Pgxp.CpuTracking) Const(4, c.A0);
                b.WriteU32(c.S0 + 0x74, c.V0);
                if (Pgxp.CpuTracking) Sw(2, c.S0 + 0x74, c.V0);
                z_0 = c.V0;
                x_0 = c.A0;
                c.V0 = z_0 & x_0;
                if (Pgxp.CpuTracking) Bitwise(2, 2, 4, c.V0, z_0, x_0);
                c.V1 = b.ReadU32(c.A1 + 0xC);
                if (Pgxp.CpuTracking) Lw(3, c.A1 + 0xC, c.V1);
                c.A0 = 0xFFFFFFF7;
                if (Pgxp.CpuTracking) Const(4, c.A0);
                x_0 = c.V1;
                c.V1 = c.V1 << 0x1;
                if (Pgxp.CpuTracking) Sll(3, 3, 1, c.V1, x_0);
                y_0 = c.V1;
                c.V1 = c.V1 & 0x4;
                if (Pgxp.CpuTracking) Andi(3, 3, 4, c.V1, y_0);
                z_0 = c.V0;
                x_0 = c.V1;
                c.V0 = z_0 | x_0;
                if (Pgxp.CpuTracking) Bitwise(2, 2, 3, c.V0, z_0, x_0);
                b.WriteU32(c.S0 + 0x74, c.V0);
                if (Pgxp.CpuTracking) Sw(2, c.S0 + 0x74, c.V0);
                z_0 = c.V0;
                y_0 = c.A0;
                c.V0 = z_0 & y_0;
                if (Pgxp.CpuTracking) Bitwise(2, 2, 4, c.V0, z_0, y_0);
                c.V1 = b.ReadU32(c.A1 + 0xC);
                if (Pgxp.CpuTracking) Lw(3, c.A1 + 0xC, c.V1);
                c.A0 = 0xFFFFFFEF;
                if (Pgxp.CpuTracking) Const(4, c.A0);
                x_0 = c.V1;
                c.V1 = c.V1 << 0x1;
                if (Pgxp.CpuTracking) Sll(3, 3, 1, c.V1, x_0);
                y_0 = c.V1;
                c.V1 = c.V1 & 0x8;
                if (Pgxp.CpuTracking) Andi(3, 3, 8, c.V1, y_0);
                z_0 = c.V0;
                x_0 = c.V1;
                c.V0 = z_0 | x_0;
                if (Pgxp.CpuTracking) Bitwise(2, 2, 3, c.V0, z_0, x_0);
                b.WriteU32(c.S0 + 0x74, c.V0);
                if (Pgxp.CpuTracking) Sw(2, c.S0 + 0x74, c.V0);
                z_0 = c.V0;
                y_0 = c.A0;
                c.V0 = z_0 & y_0;
                if (Pgxp.CpuTracking) Bitwise(2, 2, 4, c.V0, z_0, y_0);
                c.V1 = b.ReadU32(c.A1 + 0xC);
                if (Pgxp.CpuTracking) Lw(3, c.A1 + 0xC, c.V1);
                c.A0 = 0xFFFFFFDF;
                if (Pgxp.CpuTracking) Const(4, c.A0);
                x_0 = c.V1;
                c.V1 = c.V1 << 0x1;
                if (Pgxp.CpuTracking) Sll(3, 3, 1, c.V1, x_0);
                y_0 = c.V1;
                c.V1 = c.V1 & 0x10;
                if (Pgxp.CpuTracking) Andi(3, 3, 16, c.V1, y_0);
                z_0 = c.V0;
                x_0 = c.V1;
                c.V0 = z_0 | x_0;
                if (Pgxp.CpuTracking) Bitwise(2, 2, 3, c.V0, z_0, x_0);
                b.WriteU32(c.S0 + 0x74, c.V0);
                if (Pgxp.CpuTracking) Sw(2, c.S0 + 0x74, c.V0);
                z_0 = c.V0;
                y_0 = c.A0;
                c.V0 = z_0 & y_0;
                if (Pgxp.CpuTracking) Bitwise(2, 2, 4, c.V0, z_0, y_0);
                c.V1 = b.ReadU32(c.A1 + 0xC);
                if (Pgxp.CpuTracking) Lw(3, c.A1 + 0xC, c.V1);
                c.A0 = 0xFFFFFFBF;
                if (Pgxp.CpuTracking) Const(4, c.A0);
                x_0 = c.V1;
                c.V1 = c.V1 << 0x1;
                if (Pgxp.CpuTracking) Sll(3, 3, 1, c.V1, x_0);
                y_0 = c.V1;
                c.V1 = c.V1 & 0x20;
                if (Pgxp.CpuTracking) Andi(3, 3, 32, c.V1, y_0);
                z_0 = c.V0;
                x_0 = c.V1;
                c.V0 = z_0 | x_0;
                if (Pgxp.CpuTracking) Bitwise(2, 2, 3, c.V0, z_0, x_0);
                b.WriteU32(c.S0 + 0x74, c.V0);
                if (Pgxp.CpuTracking) Sw(2, c.S0 + 0x74, c.V0);
                // In this last round the descriptor word is loaded before the mask is applied. The
                // order does not change the result, because the two registers are independent.
                c.V1 = b.ReadU32(c.A1 + 0xC);
                if (Pgxp.CpuTracking) Lw(3, c.A1 + 0xC, c.V1);
                z_0 = c.V0;
                y_0 = c.A0;
                c.V0 = z_0 & y_0;
                if (Pgxp.CpuTracking) Bitwise(2, 2, 4, c.V0, z_0, y_0);
                x_0 = c.V1;
                c.V1 = c.V1 << 0x1;
                if (Pgxp.CpuTracking) Sll(3, 3, 1, c.V1, x_0);
                y_0 = c.V1;
                c.V1 = c.V1 & 0x40;
                if (Pgxp.CpuTracking) Andi(3, 3, 64, c.V1, y_0);
                z_0 = c.V0;
                x_0 = c.V1;
                c.V0 = z_0 | x_0;
                if (Pgxp.CpuTracking) Bitwise(2, 2, 3, c.V0, z_0, x_0);
                // Bit 27 is set when the new mode is below 2 (signed compare) and cleared
                // otherwise. V0 is stored first without this change, and then A2, which includes
                // it, overwrites the same word.
                c.V1 = (uint) unchecked((short) b.ReadU16(c.S0 + 0x70));
                if (Pgxp.CpuTracking) Lh(3, c.S0 + 0x70, c.V1);
                z_0 = c.V0;
                x_0 = c.A2;
                c.A2 = z_0 & x_0;
                if (Pgxp.CpuTracking) Bitwise(6, 2, 6, c.A2, z_0, x_0);
                b.WriteU32(c.S0 + 0x74, c.V0);
                if (Pgxp.CpuTracking) Sw(2, c.S0 + 0x74, c.V0);
                y_0 = c.V1;
                // Example: mode 1 gives 1 << 27 = 0x08000000 ORed into the flags, while mode 5
                // gives 0 and leaves bit 27 cleared.
                c.V1 = ((int) c.V1 < 0x2) ? 1u : 0u;
                if (Pgxp.CpuTracking) Slti(3, 3, 2, c.V1, y_0);
                x_0 = c.V1;
                c.V1 = c.V1 << 0x1B;
                if (Pgxp.CpuTracking) Sll(3, 3, 27, c.V1, x_0);
                z_0 = c.A2;
                y_0 = c.V1;
                c.A2 = z_0 | y_0;
                if (Pgxp.CpuTracking) Bitwise(6, 6, 3, c.A2, z_0, y_0);
                b.WriteU32(c.S0 + 0x74, c.A2);
                if (Pgxp.CpuTracking) Sw(6, c.S0 + 0x74, c.A2);
            }
        }
        // The epilogue runs on every path, including the early exits for mode 14 and flag bit 0.
        // RA, S1 and S0 are read back from SP+24, +20 and +16, and SP is raised by 32 to close the
        // frame.
        c.RA = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) Lw(31, c.SP + 24, c.RA);
        c.S1 = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) Lw(17, c.SP + 20, c.S1);
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) Lw(16, c.SP + 16, c.S0);
        x_0 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) Addi(29, 29, 32, c.SP, x_0);
    }
}
