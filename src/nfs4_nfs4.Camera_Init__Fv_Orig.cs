/*
 * Initializes one or two 0x110-byte records, the first at 0x80110570, each from a source block
 * found through the pointer table at 0x80110D0C, working on emulated MIPS registers and guest
 * memory. The record count is two when the word at 0x801144B0 equals 1 and one otherwise. Each
 * record gets a pointer, several copied field groups, a rebuilt flag word, a byte taken from a
 * lookup table and a 0x84-byte tail copied from a stack buffer that memset has zero-filled.
 * Afterwards it calls Camera_ResetRelPos__Fi with 3 and stores 170 or 190 at GP+0x294, depending
 * on the widescreen setting. If that setting's condition holds, it also copies a 12-byte entry
 * chosen by an index from the source block. S0–S4, RA and SP are saved on entry and restored
 * before return, and the Compat helpers supply the shift and bitwise steps.
 */
#pragma warning disable CS0164, CS0219
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Its only effects are guest-memory writes and the calls it makes. On return, the emulated
    /// S0–S4, RA and SP hold their entry values, while the argument and temporary registers are
    /// left changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Camera_Init__Fv_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless m is a PSMemory, so callers must pass that
        // implementation.
        PSMemory p = (PSMemory)m;
        uint __old_sp;
        uint __old_val;
        // Opens a 0xB0-byte frame: SP+0x10..SP+0x93 is the scratch buffer, and SP+0x98..SP+0xAC
        // holds the saved registers.
        __old_sp = c.SP;
        c.SP = unchecked(c.SP - 0xB0);
        // Each Pgxp.CpuTracking line repeats the preceding register or memory operation into the
        // PGXP tracker, passing register numbers and values, so tracked precision follows the real
        // data flow; none of them change the emulated state.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0xB0, c.SP, __old_sp);
        p.WriteU32(unchecked(c.SP + 0xA0), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked(c.SP + 0xA0), c.S2);
        // S2 stays 0x80110000 until the epilogue, and S1 becomes 0x801144A4, the base of the state
        // block read at +0xC, +0x1C, +0x38, +0x3C and +0x478.
        c.S2 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        p.WriteU32(unchecked(c.SP + 0x9C), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked(c.SP + 0x9C), c.S1);
        c.S1 = unchecked(c.S2 + 0x44A4);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, 0x44A4, c.S1, c.S2);
        // Sets up the memset arguments: A0 points to the buffer at SP+0x10, A1 is the fill value
        // 0, and A2 (set a few lines below) is the length 0x84.
        c.A0 = unchecked(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, c.SP);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // RA must be stored before the call below, because setting up the call overwrites it.
        p.WriteU32(unchecked(c.SP + 0xAC), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 0xAC), c.RA);
        p.WriteU32(unchecked(c.SP + 0xA8), c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.SP + 0xA8), c.S4);
        p.WriteU32(unchecked(c.SP + 0xA4), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.SP + 0xA4), c.S3);
        p.WriteU32(unchecked(c.SP + 0x98), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 0x98), c.S0);
        // Together, the XOR with 1 and the unsigned compare with 1 make S0 equal 1 exactly when
        // the word at 0x801144B0 is 1. For example, 1^1=0 gives S0=1, while 3^1=2 gives S0=0.
        c.V0 = p.ReadU32(unchecked(c.S1 + 0xC));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S1 + 0xC), c.V0);
        c.A2 = 0x84;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        __old_val = c.V0;
        c.V0 = unchecked(c.V0 ^ 1);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, __old_val);
        c.S0 = unchecked((c.V0 < 1) ? 1u : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(16, 2, 1, c.S0, c.V0);
        // Loads RA with the address a jump-and-link would leave, which keeps the emulated link
        // register consistent for the callee.
        c.RA = 0x800842BC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Zeroes SP+0x10..SP+0x93. This method never writes that buffer again before copying it
        // into each record's tail.
        memset(c, m);
        // T0 is the record counter. The loop below runs for T0 = 0 through S0, giving one pass
        // when S0 is 0 and two when it is 1.
        c.T0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
        c.V0 = unchecked(((int)c.S0 < (int)c.T0) ? 1u : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 8, c.V0, c.S0, c.T0);
        if (c.V0 != 0)
        {
            c.T4 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(12, 17, c.T4);
        }
        else
        {
            // These registers stay fixed across the loop. T3 points to the 4-byte pointer table at
            // 0x80110D0C, T6 is S0<<7 (0 or 0x80), T7 is the byte table at 0x801107E0, T2 is 1, T1
            // is all ones, and A3 walks the records from 0x80110570.
            c.T4 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(12, 17, c.T4);
            c.T5 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
            c.T3 = unchecked(c.T5 + 0xD0C);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 13, 0xD0C, c.T3, c.T5);
            c.T6 = Compat.Sll(c.S0, 7);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(14, 16, 7, c.T6, c.S0);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.T7 = unchecked(c.V0 + 0x7E0);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 2, 0x7E0, c.T7, c.V0);
            c.T2 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = unchecked((uint)-1);
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A3 = unchecked(c.V0 + 0x570);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, 0x570, c.A3, c.V0);
            do
            {
                // Services pending emulated interrupts once per record pass.
                Interrupts.Poll(c, m);
                // With two records, the table index is the pass number. With one record, it is the
                // word at 0x801144C0 (T4+0x1C).
                if (c.S0 != 0)
                {
                    c.V1 = c.T0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 8, c.V1);
                }
                else
                {
                    c.V1 = c.T0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 8, c.V1);
                    c.V1 = p.ReadU32(unchecked(c.T4 + 0x1C));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.T4 + 0x1C), c.V1);
                }
                __old_val = c.V1;
                // Turns the index into an address: index*4 + 0x80110D0C. For example, index 1
                // gives 0x80110D10.
                c.V1 = Compat.Sll(c.V1, 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __old_val);
                __old_val = c.V1;
                c.V1 = unchecked(c.V1 + c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 11, c.V1, __old_val, c.T3);
                c.V0 = p.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                // The same table entry is read twice and stored at record+0 and record+4, so both
                // fields start out holding the source pointer.
                p.WriteU32(c.A3, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                c.V0 = p.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                c.V1 = p.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
                p.WriteU32(unchecked(c.A3 + 0x4), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.A3 + 0x4), c.V0);
                // Copies the 12 bytes at source+0xA0..source+0xAB into record+0x08..+0x13. The
                // same 12 bytes are copied again to +0x20, +0x58 and +0x64, each time re-reading
                // the pointer from record+0.
                c.S3 = p.ReadU32(unchecked(c.V1 + 0xA0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.V1 + 0xA0), c.S3);
                c.S4 = p.ReadU32(unchecked(c.V1 + 0xA4));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.V1 + 0xA4), c.S4);
                c.T8 = p.ReadU32(unchecked(c.V1 + 0xA8));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, unchecked(c.V1 + 0xA8), c.T8);
                p.WriteU32(unchecked(c.A3 + 0x8), c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.A3 + 0x8), c.S3);
                p.WriteU32(unchecked(c.A3 + 0xC), c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.A3 + 0xC), c.S4);
                p.WriteU32(unchecked(c.A3 + 0x10), c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, unchecked(c.A3 + 0x10), c.T8);
                c.V0 = p.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                c.S3 = p.ReadU32(unchecked(c.V0 + 0xA0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.V0 + 0xA0), c.S3);
                c.S4 = p.ReadU32(unchecked(c.V0 + 0xA4));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.V0 + 0xA4), c.S4);
                c.T8 = p.ReadU32(unchecked(c.V0 + 0xA8));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, unchecked(c.V0 + 0xA8), c.T8);
                p.WriteU32(unchecked(c.A3 + 0x20), c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.A3 + 0x20), c.S3);
                p.WriteU32(unchecked(c.A3 + 0x24), c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.A3 + 0x24), c.S4);
                p.WriteU32(unchecked(c.A3 + 0x28), c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, unchecked(c.A3 + 0x28), c.T8);
                c.V0 = p.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                c.A0 = unchecked(c.A3 + 0x30);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 7, 0x30, c.A0, c.A3);
                // Clears record+0x2C, which lies between the second field copy and the block
                // copied next.
                p.WriteU32(unchecked(c.A3 + 0x2C), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.A3 + 0x2C), 0);
                // Sets the bounds of the block copy: V1 starts at source+0xF0, and the loop stops
                // when it reaches V0 = source+0x110.
                c.V1 = unchecked(c.V0 + 0xF0);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 0xF0, c.V1, c.V0);
                __old_val = c.V0;
                c.V0 = unchecked(c.V0 + 0x110);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x110, c.V0, __old_val);
                // Copies 16 bytes per pass. With the bounds 0x20 apart, it runs twice: source+0xF0
                // goes to record+0x30, then source+0x100 goes to record+0x40. A0 only advances
                // when the loop continues, so on exit it still points at the last written 16-byte
                // chunk.
                do
                {
                    Interrupts.Poll(c, m);
                    c.S3 = p.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V1, c.S3);
                    c.S4 = p.ReadU32(unchecked(c.V1 + 0x4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.V1 + 0x4), c.S4);
                    c.T8 = p.ReadU32(unchecked(c.V1 + 0x8));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, unchecked(c.V1 + 0x8), c.T8);
                    c.T9 = p.ReadU32(unchecked(c.V1 + 0xC));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(25, unchecked(c.V1 + 0xC), c.T9);
                    p.WriteU32(c.A0, c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.A0, c.S3);
                    p.WriteU32(unchecked(c.A0 + 0x4), c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.A0 + 0x4), c.S4);
                    p.WriteU32(unchecked(c.A0 + 0x8), c.T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(24, unchecked(c.A0 + 0x8), c.T8);
                    p.WriteU32(unchecked(c.A0 + 0xC), c.T9);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(25, unchecked(c.A0 + 0xC), c.T9);
                    __old_val = c.V1;
                    c.V1 = unchecked(c.V1 + 0x10);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x10, c.V1, __old_val);
                    if (c.V1 == c.V0) break;
                    __old_val = c.A0;
                    c.A0 = unchecked(c.A0 + 0x10);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x10, c.A0, __old_val);
                } while (true);
                __old_val = c.A0;
                // Steps past the last chunk and copies one more word (source+0x110 to
                // record+0x50). In total, 0x24 bytes move, from source+0xF0..+0x113 to
                // record+0x30..+0x53.
                c.A0 = unchecked(c.A0 + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x10, c.A0, __old_val);
                // Prepares three masks for the flag word at +0x74: 0xFEFFFFFF clears bit 24,
                // 0xF9FFFFFF clears bits 25 and 26, and A0 becomes 0xF7FFFFFF (clearing bit 27)
                // after its OR below.
                c.A2 = 0xFEFF0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                __old_val = c.A2;
                c.A2 = unchecked(c.A2 | 0xFFFF);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 0xFFFF, c.A2, __old_val);
                c.A1 = 0xF9FF0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                __old_val = c.A1;
                c.A1 = unchecked(c.A1 | 0xFFFF);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0xFFFF, c.A1, __old_val);
                c.S3 = p.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V1, c.S3);
                p.WriteU32(c.A0, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.A0, c.S3);
                c.V0 = p.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                c.A0 = 0xF7FF0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // Clears record+0x54, between the 0x24-byte block and the third field copy.
                p.WriteU32(unchecked(c.A3 + 0x54), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.A3 + 0x54), 0);
                c.S3 = p.ReadU32(unchecked(c.V0 + 0xA0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.V0 + 0xA0), c.S3);
                c.S4 = p.ReadU32(unchecked(c.V0 + 0xA4));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.V0 + 0xA4), c.S4);
                c.T8 = p.ReadU32(unchecked(c.V0 + 0xA8));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, unchecked(c.V0 + 0xA8), c.T8);
                p.WriteU32(unchecked(c.A3 + 0x58), c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.A3 + 0x58), c.S3);
                p.WriteU32(unchecked(c.A3 + 0x5C), c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.A3 + 0x5C), c.S4);
                p.WriteU32(unchecked(c.A3 + 0x60), c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, unchecked(c.A3 + 0x60), c.T8);
                c.V0 = p.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                __old_val = c.A0;
                c.A0 = unchecked(c.A0 | 0xFFFF);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0xFFFF, c.A0, __old_val);
                c.S3 = p.ReadU32(unchecked(c.V0 + 0xA0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.V0 + 0xA0), c.S3);
                c.S4 = p.ReadU32(unchecked(c.V0 + 0xA4));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.V0 + 0xA4), c.S4);
                c.T8 = p.ReadU32(unchecked(c.V0 + 0xA8));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, unchecked(c.V0 + 0xA8), c.T8);
                p.WriteU32(unchecked(c.A3 + 0x64), c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.A3 + 0x64), c.S3);
                p.WriteU32(unchecked(c.A3 + 0x68), c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.A3 + 0x68), c.S4);
                p.WriteU32(unchecked(c.A3 + 0x6C), c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, unchecked(c.A3 + 0x6C), c.T8);
                // Reads the old flag word at +0x74 so its upper bits can be kept, and zeroes the
                // halfwords at +0x72, +0x78 and +0x7A.
                c.V0 = p.ReadU32(unchecked(c.A3 + 0x74));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A3 + 0x74), c.V0);
                c.V1 = unchecked((uint)-2);
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                p.WriteU16(unchecked(c.A3 + 0x72), (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, unchecked(c.A3 + 0x72), 0);
                p.WriteU16(unchecked(c.A3 + 0x78), (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, unchecked(c.A3 + 0x78), 0);
                p.WriteU16(unchecked(c.A3 + 0x7A), (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, unchecked(c.A3 + 0x7A), 0);
                __old_val = c.V0;
                // These AND/OR steps rebuild bits 0–7 of the flag word: bits 0–4 are cleared, bit
                // 5 (0x20) is set, bits 6–7 are cleared, and then T6 is ORed in. The low byte
                // therefore ends up as 0x20 with one record or 0xA0 with two. For example, an old
                // value ending in 0xFF becomes one ending in 0x20 when S0=0.
                c.V0 = Compat.And(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __old_val, c.V1);
                c.V1 = unchecked((uint)-3);
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                __old_val = c.V0;
                c.V0 = Compat.And(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __old_val, c.V1);
                c.V1 = unchecked((uint)-5);
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                __old_val = c.V0;
                c.V0 = Compat.And(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __old_val, c.V1);
                c.V1 = unchecked((uint)-9);
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                __old_val = c.V0;
                c.V0 = Compat.And(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __old_val, c.V1);
                c.V1 = unchecked((uint)-0x11);
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                __old_val = c.V0;
                c.V0 = Compat.And(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __old_val, c.V1);
                __old_val = c.V0;
                c.V0 = Compat.Or(c.V0, 0x0020);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x20, c.V0, __old_val);
                c.V1 = unchecked((uint)-0x41);
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                __old_val = c.V0;
                c.V0 = Compat.And(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __old_val, c.V1);
                c.V1 = unchecked((uint)-0x81);
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                __old_val = c.V0;
                c.V0 = Compat.And(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __old_val, c.V1);
                __old_val = c.V0;
                c.V0 = unchecked(c.V0 | c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 14, c.V0, __old_val, c.T6);
                p.WriteU32(unchecked(c.A3 + 0x74), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.A3 + 0x74), c.V0);
                // The bytes at +0x75 and +0x76 are zeroed in memory after the word store, and the
                // word is then reloaded, so the masks that follow act on a value that already
                // contains those zeros.
                p.WriteU8(unchecked(c.A3 + 0x75), (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.A3 + 0x75), 0);
                p.WriteU8(unchecked(c.A3 + 0x76), (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.A3 + 0x76), 0);
                c.V1 = p.ReadU32(unchecked(c.A3 + 0x74));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.A3 + 0x74), c.V1);
                c.V0 = 14;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Sets the halfword at +0x70 to 14.
                p.WriteU16(unchecked(c.A3 + 0x70), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, unchecked(c.A3 + 0x70), c.V0);
                __old_val = c.V1;
                // Clears bits 24–27 of the reloaded word and keeps bits 28–31 before writing it
                // back to +0x74.
                c.V1 = Compat.And(c.V1, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, __old_val, c.A2);
                __old_val = c.V1;
                c.V1 = Compat.And(c.V1, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 5, c.V1, __old_val, c.A1);
                __old_val = c.V1;
                c.V1 = Compat.And(c.V1, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, __old_val, c.A0);
                p.WriteU32(unchecked(c.A3 + 0x74), c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.A3 + 0x74), c.V1);
                // Picks the byte at 0x801107E0 + 4*(word at 0x801144E0) and stores it at
                // record+0x7C. For example, a word value of 3 reads from 0x801107EC.
                c.V0 = p.ReadU32(unchecked(c.T4 + 0x3C));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.T4 + 0x3C), c.V0);
                __old_val = c.V0;
                c.V0 = Compat.Sll(c.V0, 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __old_val);
                __old_val = c.V0;
                c.V0 = unchecked(c.V0 + c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 15, c.V0, __old_val, c.T7);
                c.V0 = p.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                p.WriteU8(unchecked(c.A3 + 0x7C), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.A3 + 0x7C), c.V0);
                // Reads the word at 0x801144A4, the same address as T4+0. The overrides below only
                // run when it is 1 or 5.
                c.V1 = p.ReadU32(unchecked(c.S2 + 0x44A4));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.S2 + 0x44A4), c.V1);
                if (c.V1 == c.T2)
                {
                    c.V0 = 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = unchecked(c.A3 + 0x8C);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 7, 0x8C, c.A0, c.A3);
                }
                // On every path out of this decision, A0 ends as record+0x8C and V1 as SP+0x10,
                // ready for the tail copy.
                if (c.V1 != c.T2 && c.V1 != c.V0)
                {
                    c.V1 = unchecked(c.SP + 0x10);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 0x10, c.V1, c.SP);
                }
                else
                {
                    // Follows table entry 0 and tests bit 0x200 of the word at its +0x260. If the
                    // bit is set, record+0x7C is overwritten with 1 (the low byte of T2) for every
                    // record.
                    c.V0 = p.ReadU32(unchecked(c.T5 + 0xD0C));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.T5 + 0xD0C), c.V0);
                    c.V0 = p.ReadU32(unchecked(c.V0 + 0x260));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 0x260), c.V0);
                    __old_val = c.V0;
                    c.V0 = unchecked(c.V0 & 0x200);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x200, c.V0, __old_val);
                    if (c.V0 != 0)
                    {
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU8(unchecked(c.A3 + 0x7C), (byte)c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.A3 + 0x7C), c.T2);
                        c.A0 = unchecked(c.A3 + 0x8C);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 7, 0x8C, c.A0, c.A3);
                        c.V1 = unchecked(c.SP + 0x10);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 0x10, c.V1, c.SP);
                    }
                    else
                    {
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // When entry 0's bit is clear, a second check runs: only if the word at
                        // 0x8013DAF4 (0x80140000 - 0x250C) equals 2 is entry 1's +0x260 bit 0x200
                        // tested, with the same override of +0x7C.
                        c.V1 = 0x80140000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = p.ReadU32(unchecked(c.V1 - 0x250C));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 - 0x250C), c.V1);
                        c.A0 = unchecked(c.A3 + 0x8C);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 7, 0x8C, c.A0, c.A3);
                        if (c.V1 != c.V0)
                        {
                            c.V1 = unchecked(c.SP + 0x10);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 0x10, c.V1, c.SP);
                        }
                        else
                        {
                            c.V0 = p.ReadU32(unchecked(c.T3 + 0x4));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.T3 + 0x4), c.V0);
                            c.V0 = p.ReadU32(unchecked(c.V0 + 0x260));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 0x260), c.V0);
                            __old_val = c.V0;
                            c.V0 = unchecked(c.V0 & 0x200);
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x200, c.V0, __old_val);
                            c.V1 = unchecked(c.SP + 0x10);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 0x10, c.V1, c.SP);
                            if (c.V0 != 0)
                            {
                                p.WriteU8(unchecked(c.A3 + 0x7C), (byte)c.T2);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.A3 + 0x7C), c.T2);
                                c.A0 = unchecked(c.A3 + 0x8C);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 7, 0x8C, c.A0, c.A3);
                                c.V1 = unchecked(c.SP + 0x10);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 0x10, c.V1, c.SP);
                            }
                        }
                    }
                }
                // A1 marks the end of the tail copy at SP+0x90, and V0 holds 0x40 for the word at
                // +0x88.
                c.A1 = unchecked(c.SP + 0x90);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 0x90, c.A1, c.SP);
                c.V0 = 0x40;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Writes 0xFF (the low byte of T1) to +0x7D and +0x84, zero to +0x7E and to the
                // word at +0x80, and 0x40 to the word at +0x88.
                p.WriteU8(unchecked(c.A3 + 0x7D), (byte)c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.A3 + 0x7D), c.T1);
                p.WriteU8(unchecked(c.A3 + 0x7E), (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.A3 + 0x7E), 0);
                p.WriteU32(unchecked(c.A3 + 0x80), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.A3 + 0x80), 0);
                p.WriteU8(unchecked(c.A3 + 0x84), (byte)c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.A3 + 0x84), c.T1);
                p.WriteU32(unchecked(c.A3 + 0x88), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.A3 + 0x88), c.V0);
                // Copies SP+0x10..SP+0x8F in eight 16-byte passes to record+0x8C..+0x10B. The word
                // after the loop adds SP+0x90, making 0x84 bytes, the memset length. Together they
                // fill record+0x8C..+0x10F, which ends exactly at the 0x110 record stride.
                do
                {
                    Interrupts.Poll(c, m);
                    c.S3 = p.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V1, c.S3);
                    c.S4 = p.ReadU32(unchecked(c.V1 + 0x4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.V1 + 0x4), c.S4);
                    c.T8 = p.ReadU32(unchecked(c.V1 + 0x8));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, unchecked(c.V1 + 0x8), c.T8);
                    c.T9 = p.ReadU32(unchecked(c.V1 + 0xC));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(25, unchecked(c.V1 + 0xC), c.T9);
                    p.WriteU32(c.A0, c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.A0, c.S3);
                    p.WriteU32(unchecked(c.A0 + 0x4), c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.A0 + 0x4), c.S4);
                    p.WriteU32(unchecked(c.A0 + 0x8), c.T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(24, unchecked(c.A0 + 0x8), c.T8);
                    p.WriteU32(unchecked(c.A0 + 0xC), c.T9);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(25, unchecked(c.A0 + 0xC), c.T9);
                    __old_val = c.V1;
                    c.V1 = unchecked(c.V1 + 0x10);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x10, c.V1, __old_val);
                    if (c.V1 == c.A1) break;
                    __old_val = c.A0;
                    c.A0 = unchecked(c.A0 + 0x10);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x10, c.A0, __old_val);
                } while (true);
                __old_val = c.A0;
                c.A0 = unchecked(c.A0 + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x10, c.A0, __old_val);
                c.S3 = p.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V1, c.S3);
                p.WriteU32(c.A0, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.A0, c.S3);
                // Advances the counter and stops once T0 exceeds S0. With S0=0, the first pass
                // gives T0=1 and 0<1 exits. With S0=1, a second pass runs for the next record.
                __old_val = c.T0;
                c.T0 = unchecked(c.T0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, __old_val);
                c.V0 = unchecked(((int)c.S0 < (int)c.T0) ? 1u : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 8, c.V0, c.S0, c.T0);
                if (c.V0 != 0)
                    break;
                // Moves A3 to the next record only when another pass follows. The advance after
                // the loop leaves A3 past the last record, and this method does not read it again.
                __old_val = c.A3;
                c.A3 = unchecked(c.A3 + 0x110);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 0x110, c.A3, __old_val);
            } while (true);
            __old_val = c.A3;
            c.A3 = unchecked(c.A3 + 0x110);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 0x110, c.A3, __old_val);
        }
        // Passes 3 in A0 as the argument to Camera_ResetRelPos__Fi.
        c.A0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x80084568;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Camera_ResetRelPos__Fi(c, m);
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Follows table entry 0 to the pointer at its +0x288 and loads the word there into A1,
        // which then serves as both the range test and the index below.
        c.V0 = p.ReadU32(unchecked(c.V0 + 0xD0C));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 0xD0C), c.V0);
        c.V0 = p.ReadU32(unchecked(c.V0 + 0x288));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 0x288), c.V0);
        c.A1 = p.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
        // Stores 170 when the widescreen enhancement is on and 190 otherwise. It is written to
        // GP+0x294 whatever the outcome of the test that follows.
        c.V0 = Nfs4Port.Enhancements.Widescreen ? 170u : 190u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU32(unchecked(c.GP + 0x294), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.GP + 0x294), c.V0);
        // Uses a signed compare, so negative A1 values also count as below 28.
        c.V0 = unchecked(((int)c.A1 < 28) ? 1u : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 28, c.V0, c.A1);
        if (c.V0 == 0)
        {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = unchecked(c.V0 + 0x44A4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 0x44A4, c.V1, c.V0);
            // Tests bit 0x100 of the word at 0x801144DC (0x801144A4+0x38). When it is clear,
            // nothing more is written.
            c.V0 = p.ReadU32(unchecked(c.V1 + 0x38));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V1 + 0x38), c.V0);
            __old_val = c.V0;
            c.V0 = unchecked(c.V0 & 0x100);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x100, c.V0, __old_val);
            if (c.V0 != 0)
            {
                // The copy runs only when a single record was built (S0 is 0).
                if (c.S0 != 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    __old_val = c.A0;
                    c.A0 = unchecked(c.A0 + 0x814);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x814, c.A0, __old_val);
                    // Writes 1 to the word at 0x8011491C (0x801144A4+0x478).
                    p.WriteU32(unchecked(c.V1 + 0x478), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.V1 + 0x478), c.V0);
                    c.V1 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    __old_val = c.V1;
                    c.V1 = unchecked(c.V1 + 0x944);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x944, c.V1, __old_val);
                    __old_val = c.V0;
                    // V0 is 1, so the variable shift gives A1*2. Adding A1 makes A1*3, and
                    // shifting by 2 makes A1*12, a 12-byte entry stride from 0x80110944. For
                    // example, A1=2 selects 0x8011095C.
                    c.V0 = Compat.Sllv(c.A1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, (int)__old_val & 31, c.V0, c.A1);
                    __old_val = c.V0;
                    c.V0 = unchecked(c.V0 + c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, __old_val, c.A1);
                    __old_val = c.V0;
                    c.V0 = Compat.Sll(c.V0, 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __old_val);
                    __old_val = c.V0;
                    c.V0 = unchecked(c.V0 + c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __old_val, c.V1);
                    // Copies the selected 12-byte entry to 0x80110824..0x8011082F (A0+0x10).
                    c.S3 = p.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V0, c.S3);
                    c.S4 = p.ReadU32(unchecked(c.V0 + 0x4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.V0 + 0x4), c.S4);
                    c.T8 = p.ReadU32(unchecked(c.V0 + 0x8));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, unchecked(c.V0 + 0x8), c.T8);
                    p.WriteU32(unchecked(c.A0 + 0x10), c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.A0 + 0x10), c.S3);
                    p.WriteU32(unchecked(c.A0 + 0x14), c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.A0 + 0x14), c.S4);
                    p.WriteU32(unchecked(c.A0 + 0x18), c.T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(24, unchecked(c.A0 + 0x18), c.T8);
                }
            }
        }
        // Restores RA and S0–S4 from the frame, then releases the 0xB0 bytes, so the caller sees
        // its saved registers unchanged.
        c.RA = p.ReadU32(unchecked(c.SP + 0xAC));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 0xAC), c.RA);
        c.S4 = p.ReadU32(unchecked(c.SP + 0xA8));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.SP + 0xA8), c.S4);
        c.S3 = p.ReadU32(unchecked(c.SP + 0xA4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 0xA4), c.S3);
        c.S2 = p.ReadU32(unchecked(c.SP + 0xA0));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked(c.SP + 0xA0), c.S2);
        c.S1 = p.ReadU32(unchecked(c.SP + 0x9C));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked(c.SP + 0x9C), c.S1);
        c.S0 = p.ReadU32(unchecked(c.SP + 0x98));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 0x98), c.S0);
        __old_sp = c.SP;
        c.SP = unchecked(c.SP + 0xB0);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0xB0, c.SP, __old_sp);
        return;
    }
}
// The MIPS operations this file spells as calls: SLL and SLLV (shift amount in the low 5 bits), AND, OR.
file static class Compat
{
    /// <summary>
    /// C# masks a uint shift count to its low 5 bits, so sa=33 shifts by 1 and sa=-1 shifts by 31.
    /// </summary>
    public static uint Sll(uint value, int sa) => value << sa;
    /// <summary>
    /// The explicit mask with 31 matches the shift that C# would apply anyway.
    /// </summary>
    public static uint Sllv(uint value, uint shift) => value << (int)(shift & 31);
    public static uint And(uint a, uint b) => a & b;
    public static uint Or(uint a, uint b) => a | b;
}
