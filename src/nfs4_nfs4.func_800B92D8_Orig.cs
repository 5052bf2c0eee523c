/*
 * Computes per-object values for two tables of object pointers in memory, then ranks the entries
 * of a third table. It works on the register context c and memory m. The S registers hold table
 * cursors, loop indices and constants across the calls made here, so they are saved to the stack
 * on entry and reloaded before return. The first pass walks the table at 0x80110D0C, the second
 * walks the one at 0x80110D30, and the last writes a 1-based rank into each object of the table at
 * 0x80110CC4. Register and memory steps are echoed to PgxpCpu when Pgxp.CpuTracking is on, and
 * Interrupts.Poll runs at the top of every loop iteration.
 */
namespace Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static partial class nfs4_nfs4 {
/// <summary>
/// Takes its only argument in A0 and returns nothing in a register; all results are word writes
/// into the objects the tables point to, at offsets 868 through 1000. Reaching the end also relies
/// on the count words read at 0x8013DAF4, 0x8013DAF8 and 0x8013DAEC, and on the per-object array
/// length read from 0x801144A8.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800B92D8_Orig(CpuContext c, IMemory m)
{
    // The explicit cast throws InvalidCastException unless m is a PSMemory, so every caller must
    // pass that memory type.
    var b = (PSMemory)m;
    // lhs and rhs keep a step's operands from before the destination register is overwritten, so
    // the PgxpCpu calls receive the input values. product holds the full 64-bit signed result of
    // each multiply before it is split into LO and HI.
    uint lhs, rhs;
    long product;
    // Set just before each Bios.Break check to record whether the divisor equals -1.
    bool minusOne;
    // Opens a 56-byte frame. The slots at offsets 16 through 48 hold S0–S7 and RA, which are read
    // back at the end of the method.
    lhs = c.SP;
    c.SP = c.SP - 56;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-56), c.SP, lhs);
    b.WriteU32(c.SP + 40, c.S6);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40, c.S6);
    // S6 keeps the incoming argument for the whole method. It is later compared with 1 and written
    // as a status value.
    c.S6 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
    b.WriteU32(c.SP + 36, c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
    // S5 starts at zero. Several branches below test it, and the zero arms are the ones commented.
    c.S5 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
    b.WriteU32(c.SP + 24, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
    // S2 is the entry index of whichever pass is running. It starts at 0 and is compared against
    // each pass's count word.
    c.S2 = c.S5;
    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 21, c.S2);
    b.WriteU32(c.SP + 28, c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
    // S3 = 2 is the status value that the first pass compares against offset 912 of each object
    // and against the word at 0x801144A4.
    c.S3 = 0x2;
    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
    b.WriteU32(c.SP + 44, c.S7);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 44, c.S7);
    // S7 keeps the 0x80110000 base, so S7 + 0x44A4 reads the same word as S4 + 0.
    c.S7 = 0x80110000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
    b.WriteU32(c.SP + 32, c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
    lhs = c.S7;
    // S4 points at a block at 0x801144A4. S4 + 0 is compared with 2, S4 + 4 is both a multiplier
    // and the length of each object's arrays, and S4 + 28 holds an index compared with S2.
    c.S4 = c.S7 + 0x44A4;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 23, (short)0x44A4, c.S4, lhs);
    c.V0 = 0x80110000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    b.WriteU32(c.SP + 20, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
    lhs = c.V0;
    // S1 walks the pointer table at 0x80110D0C, moving 4 bytes per entry. Each *S1 is the current
    // object.
    c.S1 = c.V0 + 0xD0C;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)0xD0C, c.S1, lhs);
    b.WriteU32(c.SP + 48, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48, c.RA);
    b.WriteU32(c.SP + 16, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
    while (true)
    {
        Interrupts.Poll(c, m);
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The entry count is reread on every iteration instead of being cached, so the pass
        // follows any change to that word made by the calls inside the loop.
        c.V0 = b.ReadU32(c.V0 - 0x250C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x250C, c.V0);
        lhs = c.S2;
        rhs = c.V0;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, lhs, rhs);
        // On exit V0 is set to 0x80110000 because the setup of the second pass adds 0x44A4 to it
        // to form S3.
        if (c.V0 == 0)
        {
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            break;
        }
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // A1 is the current object. The code below reads it at offsets 844, 848, 852 and 912.
        c.A1 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
        c.V0 = b.ReadU32(c.A1 + 912);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 912, c.V0);
        // An object whose status at offset 912 already equals 2 skips the calculation and keeps
        // its stored value at 868. V0 is still set to 1.
        if (c.V0 == c.S3)
        {
            c.V0 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = b.ReadU32(c.A1 + 848);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 848, c.A0);
            // The divisor taken from offset 848 is clamped to at least 1. Because of this, the
            // division below never sees 0 or -1 and neither Bios.Break fires.
            if ((int)c.A0 <= 0)
            {
                c.A0 = 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            c.V0 = b.ReadU32(c.A1 + 852);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 852, c.V0);
            lhs = c.V0;
            // Default multiplier: offset 852 minus 512. It is kept only when the divisor is 100 or
            // more.
            c.A2 = c.V0 - 0x200;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)(-0x200), c.A2, lhs);
            lhs = c.A0;
            c.V0 = (uint)((int)c.A0 < 0x64 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)0x64, c.V0, lhs);
            // Below 100 the multiplier becomes 13 × A0, built as (A0·2 + A0)·4 + A0. For example,
            // A0 = 10 gives 130.
            if (c.V0 == 0)
            {
                lhs = c.A0;
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, lhs);
            }
            else
            {
                lhs = c.A0;
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, lhs);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                lhs = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
                lhs = c.V0;
                rhs = c.A0;
                c.A2 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 4, c.A2, lhs, rhs);
            }
            // Forms the word at 0x8013DABC times the array length at S4 + 4, plus offset 844. Only
            // the low 32 bits (LO) are kept.
            c.V1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = b.ReadU32(c.V1 - 0x2544);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x2544, c.V1);
            c.V0 = b.ReadU32(c.S4 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 4, c.V0);
            lhs = c.V1;
            rhs = c.V0;
            product = (long)(int)lhs * (int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
            c.V0 = b.ReadU32(c.A1 + 844);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 844, c.V0);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
            // S0 = multiplier × sum / divisor, with the product truncated to 32 bits. Example: A0
            // = 10, multiplier 130, global 3, length 4, offset 844 = 8 gives 130 × 20 = 2600, and
            // 2600 / 10 = 260.
            lhs = c.A2;
            rhs = c.V0;
            product = (long)(int)lhs * (int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, lhs, rhs, true);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            lhs = c.V1;
            rhs = c.A0;
            // Mirrors the signed divide. A zero divisor leaves LO and HI unchanged. int.MinValue /
            // -1 yields int.MinValue with remainder 0 instead of raising the OverflowException
            // that C# would throw.
            if (rhs != 0)
            {
                if (lhs == 0x80000000u && rhs == uint.MaxValue)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)lhs / (int)rhs);
                    c.HI = (uint)((int)lhs % (int)rhs);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(3, 4, c.HI, c.LO, lhs, rhs, true);
            // Bios.Break is raised for a zero divisor, or for -1 with a 0x80000000 dividend, after
            // the quotient has been handled.
            if (c.A0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            minusOne = c.A0 == c.At;
            c.At = 0x80000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            if (minusOne && c.V1 == c.At)
            {
                Bios.Break(c, m);
            }
            c.S0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
            // With S5 zero, the stored value is twice the quotient: 260 becomes 520 at offset 868.
            if (c.S5 == 0)
            {
                lhs = c.S0;
                c.V0 = c.S0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, lhs);
                b.WriteU32(c.A1 + 868, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 868, c.V0);
            }
            else
            {
                lhs = c.S0;
                c.V0 = c.S0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, lhs);
                b.WriteU32(c.A1 + 868, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.A1 + 868, c.S0);
            }
            // When the block word equals 2, only the entry whose index matches the word at S4 + 28
            // has its status updated. Otherwise every computed entry is updated.
            c.V0 = b.ReadU32(c.S7 + 0x44A4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 0x44A4, c.V0);
            bool updateStatus = true;
            if (c.V0 == c.S3)
            {
                c.V0 = b.ReadU32(c.S4 + 28);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 28, c.V0);
                updateStatus = c.V0 == c.S2;
                c.V0 = 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            if (updateStatus)
            {
                // With S5 zero, the status becomes 1. The object pointer is reloaded from *S1,
                // which is the same entry as A1.
                if (c.S5 != 0)
                {
                    c.V0 = b.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    b.WriteU32(c.V0 + 912, c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.V0 + 912, c.S3);
                }
                else
                {
                    c.V1 = b.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                    c.V0 = 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.V1 + 912, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 912, c.V0);
                }
                c.V0 = 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        // V0 is 1 on every path that reaches here, so this block runs only when the argument kept
        // in S6 equals 1.
        if (c.S6 == c.V0)
        {
            c.A0 = b.ReadU32(c.S7 + 0x44A4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S7 + 0x44A4, c.A0);
            // When the block word is not 2, any object whose status is not already 2 takes the
            // argument value 1 as its status.
            if (c.A0 != c.S3)
            {
                if (c.S5 != 0)
                {
                    c.V0 = b.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    b.WriteU32(c.V0 + 912, c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.V0 + 912, c.S3);
                }
                else
                {
                    c.V1 = b.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                    c.V0 = b.ReadU32(c.V1 + 912);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 912, c.V0);
                    if (c.V0 != c.S3)
                    {
                        b.WriteU32(c.V1 + 912, c.S6);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.V1 + 912, c.S6);
                    }
                }
            }
            else
            {
                // When the block word is 2, the status is changed only for the entry at the S4 +
                // 28 index, and only if that status is not already 2.
                c.V1 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                c.V0 = b.ReadU32(c.V1 + 912);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 912, c.V0);
                if (c.V0 != c.A0)
                {
                    c.V0 = b.ReadU32(c.S4 + 28);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 28, c.V0);
                    if (c.V0 == c.S2)
                    {
                        if (c.S5 != 0)
                        {
                            b.WriteU32(c.V1 + 912, c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 912, c.A0);
                        }
                        else
                        {
                            b.WriteU32(c.V1 + 912, c.S6);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.V1 + 912, c.S6);
                        }
                    }
                }
            }
            // The current object is passed in A0. Whatever Stats_GetPosition__FP8Car_tObj leaves
            // in V0 is stored at offset 976.
            c.A0 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            c.RA = 0x800B94E4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Stats_GetPosition__FP8Car_tObj(c, m);
            c.V1 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
            b.WriteU32(c.V1 + 976, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 976, c.V0);
            c.V1 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
            c.V0 = b.ReadU32(c.V1 + 868);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 868, c.V0);
            // Copies the value at offset 868 into offset 980.
            b.WriteU32(c.V1 + 980, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 980, c.V0);
            // The count is checked once before the do-while, because its body would otherwise run
            // once even for a count of 0 or less. Each pass through the loop rereads the count at
            // S4 + 4.
            c.V0 = b.ReadU32(c.S4 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 4, c.V0);
            c.A1 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            if ((int)c.V0 > 0)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                lhs = c.V0;
                c.A2 = c.V0 + 0x44A4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)0x44A4, c.A2, lhs);
                do
                {
                    Interrupts.Poll(c, m);
                    // Copies element i of the array at offset 872 into the array at offset 984,
                    // word by word.
                    c.V1 = b.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                    lhs = c.A1;
                    c.V0 = c.A1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, lhs);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    c.V0 = b.ReadU32(c.V1 + 872);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 872, c.V0);
                    b.WriteU32(c.V1 + 984, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 984, c.V0);
                    c.V0 = b.ReadU32(c.A2 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4, c.V0);
                    lhs = c.A1;
                    c.A1 = c.A1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, lhs);
                    lhs = c.A1;
                    rhs = c.V0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, lhs, rhs);
                } while (c.V0 != 0);
            }
        }
        // The call and store at 976 run twice in a row for every entry, so the second call's
        // result is the one left in place.
        c.A0 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
        c.RA = 0x800B9558u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Stats_GetPosition__FP8Car_tObj(c, m);
        c.V1 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
        b.WriteU32(c.V1 + 976, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 976, c.V0);
        c.A0 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
        c.RA = 0x800B9570u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Stats_GetPosition__FP8Car_tObj(c, m);
        c.V1 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
        b.WriteU32(c.V1 + 976, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 976, c.V0);
        // Copies fields from the object into itself: 868 to 980, 912 to 972, 872 to 1000, 928 to
        // 960, 932 to 964 and 936 to 968. Offset 956 is then cleared to start a sum.
        c.V1 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
        c.V0 = b.ReadU32(c.V1 + 868);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 868, c.V0);
        b.WriteU32(c.V1 + 980, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 980, c.V0);
        c.V1 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
        c.V0 = b.ReadU32(c.V1 + 912);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 912, c.V0);
        b.WriteU32(c.V1 + 972, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 972, c.V0);
        c.V1 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
        c.V0 = b.ReadU32(c.V1 + 872);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 872, c.V0);
        b.WriteU32(c.V1 + 1000, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 1000, c.V0);
        c.V1 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
        c.V0 = b.ReadU32(c.V1 + 928);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 928, c.V0);
        b.WriteU32(c.V1 + 960, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 960, c.V0);
        c.V1 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
        c.V0 = b.ReadU32(c.V1 + 932);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 932, c.V0);
        b.WriteU32(c.V1 + 964, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 964, c.V0);
        c.V0 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        c.V1 = b.ReadU32(c.V0 + 936);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 936, c.V1);
        c.A1 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        b.WriteU32(c.V0 + 968, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 968, c.V1);
        c.V0 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        b.WriteU32(c.V0 + 956, 0x0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 956, 0);
        // Adds the ten words at offsets 536 to 572 into offset 956. Each partial sum is stored
        // inside the loop, but the tenth is stored only after the break. For example, ten words of
        // 5 leave 50.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A0 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2, c.A0);
            lhs = c.A1;
            c.V0 = c.A1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, lhs);
            lhs = c.A0;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
            c.V1 = b.ReadU32(c.A0 + 956);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 956, c.V1);
            c.V0 = b.ReadU32(c.V0 + 536);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 536, c.V0);
            lhs = c.A1;
            c.A1 = c.A1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, lhs);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            lhs = c.A1;
            c.V0 = (uint)((int)c.A1 < 10 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)10, c.V0, lhs);
            if (c.V0 == 0)
            {
                break;
            }
            b.WriteU32(c.A0 + 956, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 956, c.V1);
        }
        // This store writes the final sum that the loop's break skipped.
        b.WriteU32(c.A0 + 956, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 956, c.V1);
        // Copies the array at 872 into 984 again, then lowers offset 1000 to the smallest nonzero
        // element. For example, with elements 5, 0 and 3, the field starts at 5 (copied from 872
        // earlier), the 0 is ignored, and 3 wins.
        c.V0 = b.ReadU32(c.S4 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 4, c.V0);
        c.A1 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        if ((int)c.V0 > 0)
        {
            c.A3 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            lhs = c.V0;
            c.T0 = c.V0 + 0x44A4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, (short)0x44A4, c.T0, lhs);
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = b.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
                lhs = c.A1;
                c.A0 = c.A1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 2, c.A0, lhs);
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                c.V0 = b.ReadU32(c.V1 + 872);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 872, c.V0);
                b.WriteU32(c.V1 + 984, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 984, c.V0);
                c.A2 = b.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A3, c.A2);
                lhs = c.A2;
                rhs = c.A0;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 4, c.A0, lhs, rhs);
                c.V1 = b.ReadU32(c.A0 + 984);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 984, c.V1);
                c.V0 = b.ReadU32(c.A2 + 1000);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 1000, c.V0);
                lhs = c.V1;
                rhs = c.V0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
                // Only a smaller, nonzero element replaces the field. A zero element at index 0
                // already left 1000 at 0, and then only negative values can lower it.
                if (c.V0 != 0 && c.V1 != 0)
                {
                    b.WriteU32(c.A2 + 1000, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 1000, c.V1);
                }
                c.V0 = b.ReadU32(c.T0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 4, c.V0);
                lhs = c.A1;
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, lhs);
                lhs = c.A1;
                rhs = c.V0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, lhs, rhs);
            } while (c.V0 != 0);
        }
        // Moves to the next pointer slot and the next index.
        lhs = c.S1;
        c.S1 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, lhs);
        lhs = c.S2;
        c.S2 = c.S2 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, lhs);
    }
    // The second pass reuses the registers: S2 is reset to 0, S4 now holds the status 2, and S3
    // points at the 0x801144A4 block.
    c.S2 = 0x0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
    c.S4 = 0x2;
    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
    lhs = c.V0;
    c.S3 = c.V0 + 0x44A4;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, (short)0x44A4, c.S3, lhs);
    c.V0 = 0x80110000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    lhs = c.V0;
    // S1 now walks the pointer table at 0x80110D30, which starts 36 bytes (nine slots) past the
    // first table's base.
    c.S1 = c.V0 + 0xD30;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)0xD30, c.S1, lhs);
    while (true)
    {
        Interrupts.Poll(c, m);
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The entry count for this pass is the word at 0x8013DAF8, reread on every iteration.
        c.V0 = b.ReadU32(c.V0 - 0x2508);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2508, c.V0);
        lhs = c.S2;
        rhs = c.V0;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, lhs, rhs);
        if (c.V0 == 0)
        {
            break;
        }
        c.A1 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
        c.V0 = b.ReadU32(c.A1 + 912);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 912, c.V0);
        // Entries whose status is already 2 keep their value at 868 and skip to the field copies.
        if (c.V0 != c.S4)
        {
            // Same divisor clamp, multiplier choice and division as the first pass, giving S0. For
            // example, A0 = 10 again yields 260.
            c.A0 = b.ReadU32(c.A1 + 848);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 848, c.A0);
            if ((int)c.A0 <= 0)
            {
                c.A0 = 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            c.V0 = b.ReadU32(c.A1 + 852);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 852, c.V0);
            lhs = c.V0;
            c.A2 = c.V0 - 0x200;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)(-0x200), c.A2, lhs);
            lhs = c.A0;
            c.V0 = (uint)((int)c.A0 < 0x64 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)0x64, c.V0, lhs);
            if (c.V0 == 0)
            {
                lhs = c.A0;
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, lhs);
            }
            else
            {
                lhs = c.A0;
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, lhs);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                lhs = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
                lhs = c.V0;
                rhs = c.A0;
                c.A2 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 4, c.A2, lhs, rhs);
            }
            c.V1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = b.ReadU32(c.V1 - 0x2544);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x2544, c.V1);
            c.V0 = b.ReadU32(c.S3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4, c.V0);
            lhs = c.V1;
            rhs = c.V0;
            product = (long)(int)lhs * (int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
            c.V0 = b.ReadU32(c.A1 + 844);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 844, c.V0);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
            lhs = c.A2;
            rhs = c.V0;
            product = (long)(int)lhs * (int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, lhs, rhs, true);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            lhs = c.V1;
            rhs = c.A0;
            if (rhs != 0)
            {
                if (lhs == 0x80000000u && rhs == uint.MaxValue)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)lhs / (int)rhs);
                    c.HI = (uint)((int)lhs % (int)rhs);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(3, 4, c.HI, c.LO, lhs, rhs, true);
            if (c.A0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            minusOne = c.A0 == c.At;
            c.At = 0x80000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            if (minusOne && c.V1 == c.At)
            {
                Bios.Break(c, m);
            }
            c.S0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
            // Records whether the adjusted value has already been written at 868. If not, the
            // plain quotient is written below.
            bool scaled = false;
            if (c.S5 != 0)
            {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The adjustment is applied only while entry 0 of the first table does not have
                // status 2.
                c.V0 = b.ReadU32(c.V0 + 0xD0C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xD0C, c.V0);
                c.V0 = b.ReadU32(c.V0 + 912);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 912, c.V0);
                if (c.V0 != c.S4)
                {
                    c.RA = 0x800B97B0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Adds func_800EB430's result × array length / 128 to S0. Adding 127 to a
                    // negative product makes the shift round toward zero. For example, 64 × 4 =
                    // 256 adds 2, and -200 becomes -73, which shifts to -1.
                    func_800EB430(c, m);
                    c.V1 = b.ReadU32(c.S3 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 4, c.V1);
                    lhs = c.V1;
                    rhs = c.V0;
                    product = (long)(int)lhs * (int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                    c.V1 = b.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                    c.V0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                    if ((int)c.V0 < 0)
                    {
                        lhs = c.V0;
                        c.V0 = c.V0 + 0x7F;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x7F, c.V0, lhs);
                    }
                    lhs = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, lhs);
                    lhs = c.S0;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                    b.WriteU32(c.V1 + 868, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 868, c.V0);
                    scaled = true;
                }
            }
            // Without the adjustment the quotient is stored as is. Unlike the first pass, it is
            // not doubled.
            if (!scaled)
            {
                c.V0 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                b.WriteU32(c.V0 + 868, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 868, c.S0);
            }
            // Every entry this pass computes ends with status 2.
            c.V0 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            b.WriteU32(c.V0 + 912, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.V0 + 912, c.S4);
        }
        // Stores the call's result at 976, then copies 868 to 980, 912 to 972 and 936 to 968.
        c.A0 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
        c.RA = 0x800B9804u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Stats_GetPosition__FP8Car_tObj(c, m);
        c.V1 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
        b.WriteU32(c.V1 + 976, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 976, c.V0);
        c.V1 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
        c.V0 = b.ReadU32(c.V1 + 868);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 868, c.V0);
        b.WriteU32(c.V1 + 980, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 980, c.V0);
        c.V1 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
        c.V0 = b.ReadU32(c.V1 + 912);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 912, c.V0);
        b.WriteU32(c.V1 + 972, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 972, c.V0);
        c.V0 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        c.V1 = b.ReadU32(c.V0 + 936);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 936, c.V1);
        // Seeds offset 1000 with 0x1869F (99999). It remains 99999 if no array element is
        // positive.
        c.A0 = 0x10000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        b.WriteU32(c.V0 + 968, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 968, c.V1);
        c.V0 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        lhs = c.A0;
        c.A0 = c.A0 | 0x869F;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x869F, c.A0, lhs);
        b.WriteU32(c.V0 + 1000, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 1000, c.A0);
        c.V0 = b.ReadU32(c.S3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4, c.V0);
        c.A1 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // Lowers offset 1000 to the smallest positive element of the array at 872. For example,
        // elements 0, 40 and 25 leave 25.
        if ((int)c.V0 > 0)
        {
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            lhs = c.V0;
            c.A3 = c.V0 + 0x44A4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, (short)0x44A4, c.A3, lhs);
            do
            {
                Interrupts.Poll(c, m);
                c.A0 = b.ReadU32(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2, c.A0);
                lhs = c.A1;
                c.V0 = c.A1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, lhs);
                lhs = c.A0;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
                c.V1 = b.ReadU32(c.A0 + 1000);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 1000, c.V1);
                c.V0 = b.ReadU32(c.V0 + 872);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 872, c.V0);
                lhs = c.V0;
                rhs = c.V1;
                c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 2, 3, c.V1, lhs, rhs);
                if (c.V1 != 0 && (int)c.V0 > 0)
                {
                    b.WriteU32(c.A0 + 1000, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 1000, c.V0);
                }
                c.V0 = b.ReadU32(c.A3 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 4, c.V0);
                lhs = c.A1;
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, lhs);
                lhs = c.A1;
                rhs = c.V0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, lhs, rhs);
            } while (c.V0 != 0);
        }
        // V0 from func_800EB430 stays untouched through the division and is used afterwards.
        c.RA = 0x800B98C0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800EB430(c, m);
        c.A1 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
        c.V1 = b.ReadU32(c.S3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 4, c.V1);
        // Divides offset 980 by the array length at S3 + 4. A length of 0 leaves LO unchanged and
        // raises Bios.Break.
        c.A0 = b.ReadU32(c.A1 + 980);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 980, c.A0);
        lhs = c.A0;
        rhs = c.V1;
        if (rhs != 0)
        {
            if (lhs == 0x80000000u && rhs == uint.MaxValue)
            {
                c.LO = 0x80000000u;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)lhs / (int)rhs);
                c.HI = (uint)((int)lhs % (int)rhs);
            }
        }
        if (Pgxp.CpuTracking) PgxpCpu.Div(4, 3, c.HI, c.LO, lhs, rhs, true);
        if (c.V1 == 0)
        {
            Bios.Break(c, m);
        }
        c.At = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
        minusOne = c.V1 == c.At;
        c.At = 0x80000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        if (minusOne && c.A0 == c.At)
        {
            Bios.Break(c, m);
        }
        c.A0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
        // Multiplies by 0x2AAAAAAB and takes HI >> 3 minus the sign bit, which is a signed
        // division by 48 rounded toward zero. For example, 96 gives 16 >> 3 = 2, and -96 gives -17
        // >> 3 = -3, minus -1, which is -2.
        c.V1 = 0x2AAA0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        lhs = c.V1;
        c.V1 = c.V1 | 0xAAAB;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0xAAAB, c.V1, lhs);
        lhs = c.V0;
        rhs = c.V1;
        product = (long)(int)lhs * (int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
        lhs = c.V0;
        c.V0 = (uint)((int)c.V0 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, lhs);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        lhs = c.V1;
        c.V1 = (uint)((int)c.V1 >> 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 3, c.V1, lhs);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
        c.V0 = b.ReadU32(c.A1 + 1000);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 1000, c.V0);
        // The candidate is offset 980 / length − V0 / 48. For example, 600 / 3 − 2 = 198.
        lhs = c.A0;
        rhs = c.V1;
        c.A0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, lhs, rhs);
        lhs = c.A0;
        rhs = c.V0;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
        // The candidate only ever lowers offset 1000. It is never raised.
        if (c.V0 != 0)
        {
            b.WriteU32(c.A1 + 1000, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 1000, c.A0);
        }
        // Copies the array at 872 to 984 again, then lowers offset 1000 to the smallest nonzero
        // element, as in the first pass. This can replace the result of the steps above.
        c.V0 = b.ReadU32(c.S3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4, c.V0);
        c.A1 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        if ((int)c.V0 > 0)
        {
            c.A3 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            lhs = c.V0;
            c.T0 = c.V0 + 0x44A4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, (short)0x44A4, c.T0, lhs);
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = b.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
                lhs = c.A1;
                c.A0 = c.A1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 2, c.A0, lhs);
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                c.V0 = b.ReadU32(c.V1 + 872);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 872, c.V0);
                b.WriteU32(c.V1 + 984, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 984, c.V0);
                c.A2 = b.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A3, c.A2);
                lhs = c.A2;
                rhs = c.A0;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 4, c.A0, lhs, rhs);
                c.V1 = b.ReadU32(c.A0 + 984);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 984, c.V1);
                c.V0 = b.ReadU32(c.A2 + 1000);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 1000, c.V0);
                lhs = c.V1;
                rhs = c.V0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
                if (c.V0 != 0 && c.V1 != 0)
                {
                    b.WriteU32(c.A2 + 1000, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 1000, c.V1);
                }
                c.V0 = b.ReadU32(c.T0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 4, c.V0);
                lhs = c.A1;
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, lhs);
                lhs = c.A1;
                rhs = c.V0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, lhs, rhs);
            } while (c.V0 != 0);
        }
        // Moves to the next pointer slot and the next index.
        lhs = c.S1;
        c.S1 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, lhs);
        lhs = c.S2;
        c.S2 = c.S2 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, lhs);
    }
    // T0 is the row index of the ranking over the table at 0x80110CC4. Its size is the word at
    // 0x8013DAEC.
    c.T0 = 0x0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
    if (c.S5 == 0)
    {
        c.T4 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
        c.T4 = b.ReadU32(c.T4 - 0x2514);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T4 - 0x2514, c.T4);
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        lhs = c.V0;
        // T1 walks the table one row at a time, and T5 keeps its start so each column scan can
        // restart from there.
        c.T1 = c.V0 + 0xCC4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, (short)0xCC4, c.T1, lhs);
        c.T5 = c.T1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(13, 9, c.T5);
        while (true)
        {
            Interrupts.Poll(c, m);
            lhs = c.T0;
            rhs = c.T4;
            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 12, c.V0, lhs, rhs);
            // A2 is reset to rank 1 for each row before the exit test.
            c.A2 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            if (c.V0 == 0)
            {
                break;
            }
            c.A1 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            if ((int)c.T4 > 0)
            {
                c.T3 = c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(11, 9, c.T3);
                c.T2 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                // The column scan rereads the count into T2, and A3 starts again at the table's
                // first slot.
                c.T2 = b.ReadU32(c.T2 - 0x2514);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T2 - 0x2514, c.T2);
                c.A3 = c.T5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 13, c.A3);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // An entry is never compared with itself.
                    if (c.T0 != c.A1)
                    {
                        c.V0 = b.ReadU32(c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T3, c.V0);
                        c.V1 = b.ReadU32(c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
                        c.A0 = b.ReadU32(c.V0 + 980);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 980, c.A0);
                        c.V1 = b.ReadU32(c.V1 + 980);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 980, c.V1);
                        lhs = c.V1;
                        rhs = c.A0;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs);
                        // Another entry counts as ahead if its value at 980 is smaller, or if the
                        // values tie and its index is lower. For example, values 50, 30 and 50
                        // give ranks 2, 1 and 3.
                        bool isAhead = c.V0 != 0;
                        if (!isAhead)
                        {
                            bool isTied = c.A0 == c.V1;
                            lhs = c.A1;
                            rhs = c.T0;
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 8, c.V0, lhs, rhs);
                            isAhead = isTied && c.V0 != 0;
                        }
                        if (isAhead)
                        {
                            lhs = c.A2;
                            c.A2 = c.A2 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, lhs);
                        }
                    }
                    lhs = c.A1;
                    c.A1 = c.A1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, lhs);
                    lhs = c.A1;
                    rhs = c.T2;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 10, c.V0, lhs, rhs);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    lhs = c.A3;
                    c.A3 = c.A3 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)4, c.A3, lhs);
                }
                // A3 is reloaded from T5 for the next row, so this last advance does not carry
                // over.
                lhs = c.A3;
                c.A3 = c.A3 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)4, c.A3, lhs);
            }
            // The row's object gets its rank at offset 976, overwriting any value stored there
            // earlier.
            c.V0 = b.ReadU32(c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1, c.V0);
            lhs = c.T1;
            c.T1 = c.T1 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)4, c.T1, lhs);
            lhs = c.T0;
            c.T0 = c.T0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, lhs);
            b.WriteU32(c.V0 + 976, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 + 976, c.A2);
        }
    }
    // Reloads RA and S0–S7 from the frame slots filled on entry, then pops the 56 bytes.
    c.RA = b.ReadU32(c.SP + 48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48, c.RA);
    c.S7 = b.ReadU32(c.SP + 44);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44, c.S7);
    c.S6 = b.ReadU32(c.SP + 40);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40, c.S6);
    c.S5 = b.ReadU32(c.SP + 36);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
    c.S4 = b.ReadU32(c.SP + 32);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
    c.S3 = b.ReadU32(c.SP + 28);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
    c.S2 = b.ReadU32(c.SP + 24);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
    c.S1 = b.ReadU32(c.SP + 20);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
    c.S0 = b.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
    lhs = c.SP;
    c.SP = c.SP + 56;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, lhs);
}
}
