/*
 * Sets up the object whose address arrives in A0, using the integer in A1, by working on emulated
 * registers in CpuContext and emulated memory through PSMemory. The object pointer is kept in S0
 * and the integer in S1 for the whole body, because both must outlast a chain of helper calls. The
 * calls run in this order: Cars_InitStats, an optional Newton_InitBaseNewtonObj,
 * Cars_CalculateStartingGridOffset, Newton_SetInitialSlicePositionOrientationEtc,
 * Cars_FindTotalSlice, AIInit_RestartAICar and up to two rdiv calls. Between calls it clears or
 * seeds many fields at fixed offsets from S0, choosing some values from globals near 0x80110000
 * and at 0x8013DABC. When Pgxp.CpuTracking is on, most register and memory steps are followed by a
 * matching PgxpCpu call that gets the register numbers and the values involved.
 */
#pragma warning disable CS8111
#pragma warning disable CA2255

#pragma warning disable 0164
#pragma warning disable 0219

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Cars_IniCarObjects__FP8Car_tObji_Orig(CpuContext c, IMemory m)
    {
        // The cast requires the IMemory to be a PSMemory; any other implementation makes it throw
        // InvalidCastException before anything is written.
        var bp = (PSMemory)m;
        // Each temp_ local holds a register value from before the step that overwrites it, so the
        // PgxpCpu call can be given both the source value and the result.
        uint temp_sp;
        uint temp_s1;
        uint temp_v0;
        uint temp_v0_2;
        uint temp_v0_3;
        uint temp_s1_2;
        uint temp_sp_2;
        uint temp_sp_3;
        uint temp_a0;
        uint temp_acc;
        uint temp_add;
        uint temp_v0_4;
        uint temp_v0_5;
        uint temp_v1;
        uint temp_a0_2;
        uint temp_v1_2;
        uint temp_sp_4;
        uint temp_v0_14;
        uint temp_v1_4;
        uint temp_v0_16;
        uint temp_a0_3;
        uint temp_a0_4;
        uint temp_v1_3;
        uint temp_v1_5;
        uint temp_v0_6;
        uint temp_v1_6;
        uint temp_a1;
        uint temp_v1_7;
        uint temp_a1_2;
        uint temp_sp_5;
        int typeIndex;
        bool typeFound;

        // Prologue: a 0x48-byte frame is reserved, and S0, S1 and RA are saved at SP+0x38, 0x3C
        // and 0x40. They are restored from the same slots at the end, so the caller gets those
        // registers back unchanged.
        temp_sp = c.SP;
        c.SP = c.SP - 0x48;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Addi(29, 29, -72, c.SP, temp_sp);
        }
        bp.WriteU32(c.SP + 0x38, c.S0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(16, c.SP + 0x38, c.S0);
        }
        // S0 and S1 take over A0 and A1 because argument registers can be changed by each helper
        // call, while S0 and S1 are the registers this code saves itself and relies on across
        // calls.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Move(16, 4, c.S0);
        }
        bp.WriteU32(c.SP + 0x3C, c.S1);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(17, c.SP + 0x3C, c.S1);
        }
        bp.WriteU32(c.SP + 0x40, c.RA);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(31, c.SP + 0x40, c.RA);
        }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Move(17, 5, c.S1);
        }
        // RA is loaded with the return address before each call, as a jump-and-link would, so a
        // callee that saves and restores RA sees the expected value.
        c.RA = 0x8008A830;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Const(31, c.RA);
        }
        // Cars_InitStats runs first on the object; A0 still holds it from the caller.
        Cars_InitStats__FP8Car_tObj(c, m);
        // V0 is only a base here: the global word read below sits at 0x80110000 + 0x4868 =
        // 0x80114868.
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Lui(2, c.V0);
        }
        // These are cleared before the branch, so they are zero on both paths.
        bp.WriteU32(c.S0 + 0x280, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x280, 0x0);
        }
        bp.WriteU32(c.S0 + 0x284, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x284, 0x0);
        }
        c.V0 = bp.ReadU32(c.V0 + 0x4868);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Lw(2, c.V0 + 0x4868, c.V0);
        }
        // Signed compare: the Newton_InitBaseNewtonObj block runs only when S1 is below the global
        // at 0x80114868. For example, with a global of 6, S1 = 5 or S1 = -1 takes it and S1 = 6
        // skips it.
        temp_s1 = c.S1;
        temp_v0 = c.V0;
        c.V0 = ((int)temp_s1 < (int)temp_v0) ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Slt(2, 17, 2, c.V0, temp_s1, temp_v0);
        }
        if (c.V0 == 0)
        {
            // On the skip path only A0 is reloaded, for the grid-offset call that follows.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Move(4, 16, c.A0);
            }
        }
        else
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Move(4, 16, c.A0);
            }
            // Two dereferences: the word at S0+0x288 is a pointer, and the word it points to is
            // the code matched against carTypes.
            c.V0 = bp.ReadU32(c.S0 + 0x288);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.S0 + 0x288, c.V0);
            }
            c.V1 = bp.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(3, c.V0, c.V1);
            }
            // Linear search of the 12-entry table. Each pass checks the current entry, preloads
            // the next one into V0, and stops at a match or after the last entry. So typeIndex is
            // the match position, or 11 with typeFound false.
            System.ReadOnlySpan<uint> carTypes = new uint[] { 0x21, 0x24, 0x26, 0x27, 0x2F, 0x30, 0x31, 0x22, 0x25, 0x29, 0x2B, 0x2C };
            typeIndex = 0;
            c.V0 = carTypes[0];
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(2, c.V0);
            }
            while (true)
            {
                typeFound = c.V1 == c.V0;
                if (typeIndex + 1 < carTypes.Length)
                {
                    c.V0 = carTypes[typeIndex + 1];
                    if (Pgxp.CpuTracking)
                    {
                    PgxpCpu.Const(2, c.V0);
                    }
                }
                if (typeFound || typeIndex + 1 == carTypes.Length) break;
                typeIndex++;
            }
            // Entries 0 to 6 (0x21, 0x24, 0x26, 0x27, 0x2F, 0x30, 0x31) give 0x190000 and entries
            // 7 to 11 give 0x110000. For example, code 0x2F is index 4 and picks 0x190000, while
            // 0x29 is index 9 and picks 0x110000.
            if (typeFound)
            {
                c.A2 = (typeIndex < 7) ? 0x190000u : 0x110000u;
                if (Pgxp.CpuTracking)
                {
                PgxpCpu.Lui(6, c.A2);
                }
            }
            else
            {
                // With no table match, the value comes from the word reached through the pointer
                // at S0+0x464, divided by 128.
                c.V0 = bp.ReadU32(c.S0 + 0x464);
                if (Pgxp.CpuTracking)
                {
                PgxpCpu.Lw(2, c.S0 + 0x464, c.V0);
                }
                c.V0 = bp.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                PgxpCpu.Lw(2, c.V0, c.V0);
                }
                // Adding 127 to a negative value before the arithmetic shift makes the division
                // round toward zero instead of downward. For example, -200 becomes -73 and shifts
                // to -1, where a bare shift would give -2; a positive 300 simply shifts to 2.
                if ((int)c.V0 < 0)
                {
                    temp_v0_2 = c.V0;
                    c.V0 = c.V0 + 0x7F;
                    if (Pgxp.CpuTracking)
                    {
                    PgxpCpu.Addi(2, 2, 127, c.V0, temp_v0_2);
                    }
                }
                temp_v0_3 = c.V0;
                c.A2 = (uint)((int)c.V0 >> 7);
                if (Pgxp.CpuTracking)
                {
                PgxpCpu.Sra(6, 2, 7, c.A2, temp_v0_3);
                }
            }
            // The words at S0+0x134, 0x138 and 0x13C are copied to SP+0x10, 0x14 and 0x18, the
            // outgoing stack slots that carry the arguments after the four register arguments.
            c.V0 = bp.ReadU32(c.S0 + 0x134);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.S0 + 0x134, c.V0);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Move(4, 16, c.A0);
            }
            bp.WriteU32(c.SP + 0x10, c.V0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            }
            c.V0 = bp.ReadU32(c.S0 + 0x138);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.S0 + 0x138, c.V0);
            }
            temp_s1_2 = c.S1;
            // A1 is S1 with bit 8 set, e.g. 5 becomes 0x105; the value stays the same if bit 8 is
            // already set.
            c.A1 = temp_s1_2 | 0x100;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Ori(5, 17, (ushort)256, c.A1, temp_s1_2);
            }
            bp.WriteU32(c.SP + 0x14, c.V0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
            }
            c.V0 = bp.ReadU32(c.S0 + 0x13C);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.S0 + 0x13C, c.V0);
            }
            // A2 and A3 both carry the value chosen above, so the callee receives it twice.
            c.A3 = c.A2;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Move(7, 6, c.A3);
            }
            bp.WriteU32(c.SP + 0x18, c.V0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
            }
            c.RA = 0x8008A918;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(31, c.RA);
            }
            Newton_InitBaseNewtonObj__FP13BO_tNewtonObjiiiiii(c, m);
            // A0 is reloaded after the call, since the callee may have changed it.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Move(4, 16, c.A0);
            }
        }
        // Both pointers lead into this frame: A1 to the word at SP+0x30 and A2 to the block
        // starting at SP+0x20, which has room for 16 bytes before SP+0x30. The word at SP+0x30 is
        // read back after the call as the offset value v, and the block is passed on to the next
        // Newton call.
        temp_sp_2 = c.SP;
        c.A1 = c.SP + 0x30;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Addi(5, 29, 48, c.A1, temp_sp_2);
        }
        temp_sp_3 = c.SP;
        c.A2 = c.SP + 0x20;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Addi(6, 29, 32, c.A2, temp_sp_3);
        }
        c.RA = 0x8008A928;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Const(31, c.RA);
        }
        Cars_CalculateStartingGridOffset__FP8Car_tObjPiP8coorddef(c, m);
        // The global word N is read from 0x80140000 - 0x2544 = 0x8013DABC.
        c.A0 = 0x80140000;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Lui(4, c.A0);
        }
        c.A0 = bp.ReadU32(c.A0 - 0x2544);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Lw(4, c.A0 - 0x2544, c.A0);
        }
        c.V1 = bp.ReadU32(c.SP + 0x30);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Lw(3, c.SP + 0x30, c.V1);
        }
        // Adding the sign bit before an arithmetic shift right by one halves N, rounding toward
        // zero: 7 gives 3, and -7 gives -6 >> 1 = -3.
        temp_a0 = c.A0;
        c.V0 = temp_a0 >> 0x1F;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Srl(2, 4, 31, c.V0, temp_a0);
        }
        temp_acc = c.A0;
        temp_add = c.V0;
        c.V0 = temp_acc + temp_add;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Add(2, 4, 2, c.V0, temp_acc, temp_add);
        }
        temp_v0_4 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0_4);
        }
        temp_v0_5 = c.V0;
        temp_v1 = c.V1;
        c.V0 = ((int)temp_v0_5 < (int)temp_v1) ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Slt(2, 2, 3, c.V0, temp_v0_5, temp_v1);
        }
        // For N >= 0, the value stored at 0x34C is the smaller of v and N - v. With N = 10, v = 3
        // stores 3 and v = 8 stores 2; with N = 7, v = 4 stores 3. V0 holds N - v on both paths,
        // but only the second path stores it.
        if (c.V0 == 0)
        {
            temp_a0_2 = c.A0;
            temp_v1_2 = c.V1;
            c.V0 = temp_a0_2 - temp_v1_2;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sub(2, 4, 3, c.V0, temp_a0_2, temp_v1_2);
            }
            bp.WriteU32(c.S0 + 0x34C, c.V1);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(3, c.S0 + 0x34C, c.V1);
            }
        }
        else
        {
            temp_a0_2 = c.A0;
            temp_v1_2 = c.V1;
            c.V0 = temp_a0_2 - temp_v1_2;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sub(2, 4, 3, c.V0, temp_a0_2, temp_v1_2);
            }
            bp.WriteU32(c.S0 + 0x34C, c.V0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(2, c.S0 + 0x34C, c.V0);
            }
        }
        // The flag at 0x80110000 + 0x44D4 picks the last argument: 1 when it is zero, -1
        // (0xFFFFFFFF) otherwise. A1 is v, and A2 is the same frame block the grid-offset call
        // received.
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = bp.ReadU32(c.V0 + 0x44D4);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Lw(2, c.V0 + 0x44D4, c.V0);
        }
        if (c.V0 == 0)
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Move(4, 16, c.A0);
            }
            c.A1 = bp.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(5, c.SP + 0x30, c.A1);
            }
            temp_sp_4 = c.SP;
            c.A2 = c.SP + 0x20;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(6, 29, 32, c.A2, temp_sp_4);
            }
            c.A3 = 1;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(7, c.A3);
            }
        }
        else
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Move(4, 16, c.A0);
            }
            c.A1 = bp.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(5, c.SP + 0x30, c.A1);
            }
            temp_sp_4 = c.SP;
            c.A2 = c.SP + 0x20;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(6, 29, 32, c.A2, temp_sp_4);
            }
            c.A3 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(7, c.A3);
            }
        }
        c.RA = 0x8008A990;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Const(31, c.RA);
        }
        Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi(c, m);
        c.V0 = 1;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Const(2, c.V0);
        }
        // These stores come after the Newton call, so they replace anything the callee may have
        // put at 0x264 and 0x268.
        bp.WriteU32(c.S0 + 0x268, c.V0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(2, c.S0 + 0x268, c.V0);
        }
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Lui(2, c.V0);
        }
        bp.WriteU32(c.S0 + 0x264, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x264, 0x0);
        }
        // The flag is read again rather than reused, because V0 was overwritten before and by the
        // call.
        c.V0 = bp.ReadU32(c.V0 + 0x44D4);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Lw(2, c.V0 + 0x44D4, c.V0);
        }
        // With the flag set, the halfword at S0+4 becomes the halfword at 0x8013DABC minus the
        // halfword at S0+8 minus 1, e.g. 100 - 10 - 1 = 89. With the flag clear, it is a copy of
        // the halfword at S0+8. Only the low 16 bits are stored.
        if (c.V0 != 0)
        {
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = bp.ReadU16(c.V0 - 0x2544);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lh(2, c.V0 - 0x2544, c.V0);
            }
            c.V1 = bp.ReadU16(c.S0 + 0x08);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lh(3, c.S0 + 0x08, c.V1);
            }
            temp_v0_14 = c.V0;
            temp_v1_4 = c.V1;
            c.V0 = temp_v0_14 - temp_v1_4;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_14, temp_v1_4);
            }
            temp_v0_16 = c.V0;
            c.V0 = temp_v0_16 - 1;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(2, 2, -1, c.V0, temp_v0_16);
            }
        }
        else
        {
            c.V0 = bp.ReadU16(c.S0 + 8);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lh(2, c.S0 + 8, c.V0);
            }
        }
        bp.WriteU16(c.S0 + 4, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sh(2, c.S0 + 4, c.V0);
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Move(4, 16, c.A0);
        }
        c.RA = 0x8008A9E0;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Const(31, c.RA);
        }
        // Called once the halfword at S0+4 is set, with A0 reloaded to the object.
        Cars_FindTotalSlice__FP8Car_tObj(c, m);
        // Loop setup: A0 counts passes from 0, and A1 = 1 and A2 = 0x10000 are the two non-zero
        // values written into each record. V1 walks the records starting at S0, and V0 copies
        // 0x10000 for the stores at 0x270 and 0x730.
        c.A0 = 0;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Move(4, 0, c.A0);
        }
        c.A2 = 0x10000;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Lui(6, c.A2);
        }
        c.A1 = 1;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Const(5, c.A1);
        }
        c.V1 = c.S0;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Move(3, 16, c.V1);
        }
        c.V0 = c.A2;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Move(2, 6, c.V0);
        }
        bp.WriteU32(c.S0 + 0x460, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x460, 0x0);
        }
        bp.WriteU32(c.S0 + 0x45C, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x45C, 0x0);
        }
        // For byte stores, tracking calls PgxpCpu.InvalidateMem on the address instead of Sw,
        // passing the stored value.
        bp.WriteU8(c.S0 + 0x458, (byte)0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.InvalidateMem(c.S0 + 0x458, 0);
        }
        bp.WriteU8(c.S0 + 0x459, (byte)0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.InvalidateMem(c.S0 + 0x459, 0);
        }
        // In this run only 0x270 and 0x730 get 0x10000; every other field is written with zero.
        bp.WriteU32(c.S0 + 0x270, c.V0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(2, c.S0 + 0x270, c.V0);
        }
        bp.WriteU32(c.S0 + 0x730, c.V0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(2, c.S0 + 0x730, c.V0);
        }
        bp.WriteU32(c.S0 + 0x734, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x734, 0x0);
        }
        bp.WriteU32(c.S0 + 0x3EC, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x3EC, 0x0);
        }
        bp.WriteU32(c.S0 + 0x274, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x274, 0x0);
        }
        bp.WriteU32(c.S0 + 0x278, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x278, 0x0);
        }
        bp.WriteU32(c.S0 + 0x400, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x400, 0x0);
        }
        bp.WriteU32(c.S0 + 0x404, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x404, 0x0);
        }
        bp.WriteU32(c.S0 + 0x408, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x408, 0x0);
        }
        bp.WriteU32(c.S0 + 0x3F4, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x3F4, 0x0);
        }
        bp.WriteU32(c.S0 + 0x3F8, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x3F8, 0x0);
        }
        bp.WriteU32(c.S0 + 0x3FC, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x3FC, 0x0);
        }
        bp.WriteU32(c.S0 + 0x40C, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x40C, 0x0);
        }
        bp.WriteU32(c.S0 + 0x410, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x410, 0x0);
        }
        bp.WriteU32(c.S0 + 0x414, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x414, 0x0);
        }
        bp.WriteU32(c.S0 + 0x430, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x430, 0x0);
        }
        bp.WriteU32(c.S0 + 0x434, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x434, 0x0);
        }
        bp.WriteU32(c.S0 + 0x438, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x438, 0x0);
        }
        bp.WriteU32(c.S0 + 0x418, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x418, 0x0);
        }
        bp.WriteU32(c.S0 + 0x41C, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x41C, 0x0);
        }
        bp.WriteU32(c.S0 + 0x420, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x420, 0x0);
        }
        bp.WriteU32(c.S0 + 0x424, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x424, 0x0);
        }
        bp.WriteU32(c.S0 + 0x428, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x428, 0x0);
        }
        bp.WriteU32(c.S0 + 0x42C, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x42C, 0x0);
        }
        // Four passes write one 48-byte record each, at S0 + 0x28C, 0x2BC, 0x2EC and 0x31C, so the
        // last record ends at S0+0x34C. All twelve words of each record are written: 0x10000 at
        // +0x10, 1 at +0x2C, and zero elsewhere.
        while (true)
        {
            // Interrupts.Poll runs at the top of every pass, before that pass's stores.
            Interrupts.Poll(c, m);
            bp.WriteU32(c.V1 + 0x2A4, 0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.V1 + 0x2A4, 0x0);
            }
            bp.WriteU32(c.V1 + 0x28C, 0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.V1 + 0x28C, 0x0);
            }
            bp.WriteU32(c.V1 + 0x290, 0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.V1 + 0x290, 0x0);
            }
            bp.WriteU32(c.V1 + 0x294, 0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.V1 + 0x294, 0x0);
            }
            bp.WriteU32(c.V1 + 0x298, 0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.V1 + 0x298, 0x0);
            }
            bp.WriteU32(c.V1 + 0x29C, c.A2);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(6, c.V1 + 0x29C, c.A2);
            }
            bp.WriteU32(c.V1 + 0x2A0, 0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.V1 + 0x2A0, 0x0);
            }
            bp.WriteU32(c.V1 + 0x2A8, 0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.V1 + 0x2A8, 0x0);
            }
            bp.WriteU32(c.V1 + 0x2AC, 0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.V1 + 0x2AC, 0x0);
            }
            bp.WriteU32(c.V1 + 0x2B0, 0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.V1 + 0x2B0, 0x0);
            }
            bp.WriteU32(c.V1 + 0x2B4, 0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.V1 + 0x2B4, 0x0);
            }
            bp.WriteU32(c.V1 + 0x2B8, c.A1);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(5, c.V1 + 0x2B8, c.A1);
            }
            // The counter is bumped and tested before V1 advances, so the fourth pass exits with
            // V1 still at S0 + 0x90.
            temp_a0_3 = c.A0;
            c.A0 = c.A0 + 1;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(4, 4, 1, c.A0, temp_a0_3);
            }
            temp_a0_4 = c.A0;
            c.V0 = ((int)c.A0 < 4) ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Slti(2, 4, 4, c.V0, temp_a0_4);
            }
            if (c.V0 == 0) break;
            temp_v1_3 = c.V1;
            c.V1 = c.V1 + 48;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(3, 3, 48, c.V1, temp_v1_3);
            }
        }
        temp_v1_5 = c.V1;
        // This step leaves V1 at S0 + 0xC0, one record past the last one.
        c.V1 = c.V1 + 48;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Addi(3, 3, 48, c.V1, temp_v1_5);
        }
        // The bytes at 0x43E, 0x441 and 0x442 start at 1; neighbouring bytes in 0x43C..0x44B are
        // cleared below.
        c.V0 = 1;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Const(2, c.V0);
        }
        bp.WriteU8(c.S0 + 0x43E, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.InvalidateMem(c.S0 + 0x43E, c.V0);
        }
        bp.WriteU8(c.S0 + 0x442, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.InvalidateMem(c.S0 + 0x442, c.V0);
        }
        bp.WriteU8(c.S0 + 0x441, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.InvalidateMem(c.S0 + 0x441, c.V0);
        }
        // V0 keeps this base through the following stores, which only address through S0, until
        // the global read at 0x80110000 + 0x44F8 = 0x801144F8.
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Lui(2, c.V0);
        }
        bp.WriteU32(c.S0 + 0x468, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x468, 0x0);
        }
        bp.WriteU32(c.S0 + 0x46C, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x46C, 0x0);
        }
        bp.WriteU32(c.S0 + 0x470, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x470, 0x0);
        }
        bp.WriteU32(c.S0 + 0x474, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x474, 0x0);
        }
        bp.WriteU32(c.S0 + 0x478, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x478, 0x0);
        }
        bp.WriteU32(c.S0 + 0x484, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x484, 0x0);
        }
        bp.WriteU32(c.S0 + 0x488, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x488, 0x0);
        }
        bp.WriteU8(c.S0 + 0x43C, (byte)0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.InvalidateMem(c.S0 + 0x43C, 0);
        }
        bp.WriteU8(c.S0 + 0x43D, (byte)0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.InvalidateMem(c.S0 + 0x43D, 0);
        }
        bp.WriteU32(c.S0 + 0x44C, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x44C, 0x0);
        }
        bp.WriteU8(c.S0 + 0x443, (byte)0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.InvalidateMem(c.S0 + 0x443, 0);
        }
        bp.WriteU8(c.S0 + 0x444, (byte)0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.InvalidateMem(c.S0 + 0x444, 0);
        }
        bp.WriteU8(c.S0 + 0x43F, (byte)0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.InvalidateMem(c.S0 + 0x43F, 0);
        }
        bp.WriteU8(c.S0 + 0x440, (byte)0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.InvalidateMem(c.S0 + 0x440, 0);
        }
        bp.WriteU32(c.S0 + 0x450, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x450, 0x0);
        }
        bp.WriteU8(c.S0 + 0x445, (byte)0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.InvalidateMem(c.S0 + 0x445, 0);
        }
        bp.WriteU8(c.S0 + 0x446, (byte)0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.InvalidateMem(c.S0 + 0x446, 0);
        }
        c.V0 = bp.ReadU32(c.V0 + 0x44F8);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Lw(2, c.V0 + 0x44F8, c.V0);
        }
        // The byte at 0x447 is 0 when the global at 0x801144F8 is zero and 3 otherwise; V0 ends as
        // 3 on both paths.
        if (c.V0 == 0)
        {
            c.V0 = 3;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(2, c.V0);
            }
            bp.WriteU8(c.S0 + 0x447, (byte)0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.InvalidateMem(c.S0 + 0x447, 0);
            }
        }
        else
        {
            c.V0 = 3;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(2, c.V0);
            }
            bp.WriteU8(c.S0 + 0x447, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.InvalidateMem(c.S0 + 0x447, c.V0);
            }
        }
        // A0 is set now for AIInit_RestartAICar, which comes after the remaining clears.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Move(4, 16, c.A0);
        }
        bp.WriteU8(c.S0 + 0x449, (byte)0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.InvalidateMem(c.S0 + 0x449, 0);
        }
        bp.WriteU8(c.S0 + 0x448, (byte)0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.InvalidateMem(c.S0 + 0x448, 0);
        }
        bp.WriteU32(c.S0 + 0x454, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x454, 0x0);
        }
        bp.WriteU8(c.S0 + 0x44A, (byte)0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.InvalidateMem(c.S0 + 0x44A, 0);
        }
        bp.WriteU8(c.S0 + 0x44B, (byte)0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.InvalidateMem(c.S0 + 0x44B, 0);
        }
        bp.WriteU32(c.S0 + 0x47C, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x47C, 0x0);
        }
        bp.WriteU32(c.S0 + 0x48C, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x48C, 0x0);
        }
        bp.WriteU32(c.S0 + 0x4C0, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x4C0, 0x0);
        }
        bp.WriteU32(c.S0 + 0x484, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x484, 0x0);
        }
        bp.WriteU32(c.S0 + 0x488, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x488, 0x0);
        }
        c.RA = 0x8008AB48;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Const(31, c.RA);
        }
        AIInit_RestartAICar__FP8Car_tObj(c, m);
        // The pointer at S0+0x288 is fetched now, but the code it leads to is read only after the
        // following stores, none of which touch V0.
        c.V0 = bp.ReadU32(c.S0 + 0x288);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Lw(2, c.S0 + 0x288, c.V0);
        }
        bp.WriteU32(c.S0 + 0x794, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x794, 0x0);
        }
        bp.WriteU32(c.S0 + 0x790, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x790, 0x0);
        }
        bp.WriteU32(c.S0 + 0x788, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x788, 0x0);
        }
        bp.WriteU32(c.S0 + 0x78C, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x78C, 0x0);
        }
        bp.WriteU16(c.S0 + 0x17C, (ushort)0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sh(0, c.S0 + 0x17C, 0x0);
        }
        bp.WriteU32(c.S0 + 0x18C, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x18C, 0x0);
        }
        bp.WriteU32(c.S0 + 0x1AC, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x1AC, 0x0);
        }
        bp.WriteU32(c.S0 + 0x190, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x190, 0x0);
        }
        bp.WriteU32(c.S0 + 0x194, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x194, 0x0);
        }
        bp.WriteU32(c.S0 + 0x19C, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x19C, 0x0);
        }
        bp.WriteU32(c.S0 + 0x184, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x184, 0x0);
        }
        bp.WriteU32(c.S0 + 0x174, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x174, 0x0);
        }
        bp.WriteU32(c.S0 + 0xC0, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0xC0, 0x0);
        }
        bp.WriteU32(c.S0 + 0x848, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x848, 0x0);
        }
        bp.WriteU32(c.S0 + 0x84C, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x84C, 0x0);
        }
        bp.WriteU32(c.S0 + 0x850, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x850, 0x0);
        }
        bp.WriteU32(c.S0 + 0x854, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x854, 0x0);
        }
        bp.WriteU32(c.S0 + 0x858, 0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Sw(0, c.S0 + 0x858, 0x0);
        }
        // This is the same two-step load as the table search: the word the pointer at S0+0x288
        // leads to. Codes below 29 (a signed test, so negatives pass) compute 0x85C and 0x860
        // through rdiv; other codes zero both fields.
        c.V0 = bp.ReadU32(c.V0);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Lw(2, c.V0, c.V0);
        }
        temp_v0_6 = c.V0;
        c.V0 = ((int)temp_v0_6 < 29) ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Slti(2, 2, 29, c.V0, temp_v0_6);
        }
        if (c.V0 != 0)
        {
            // With P the pointer at S0+0x464, A0 takes the word at P+0x148 and A1 three times the
            // word at P+0x138. The tripling is built as a shift by one plus the value, so 5 gives
            // 15. The result of rdiv is taken from V0.
            c.V0 = bp.ReadU32(c.S0 + 0x464);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.S0 + 0x464, c.V0);
            }
            c.V1 = bp.ReadU32(c.V0 + 0x138);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(3, c.V0 + 0x138, c.V1);
            }
            c.A0 = bp.ReadU32(c.V0 + 0x148);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(4, c.V0 + 0x148, c.A0);
            }
            temp_v1_6 = c.V1;
            c.A1 = temp_v1_6 << 1;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sll(5, 3, 1, c.A1, temp_v1_6);
            }
            temp_a1 = c.A1;
            temp_v1_7 = c.V1;
            c.A1 = temp_a1 + temp_v1_7;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Add(5, 5, 3, c.A1, temp_a1, temp_v1_7);
            }
            c.RA = 0x8008ABC4;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(31, c.RA);
            }
            rdiv(c, m);
            // The pointer is re-read from S0+0x464 because V1 is not one of the registers this
            // code relies on across a call.
            c.V1 = bp.ReadU32(c.S0 + 0x464);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(3, c.S0 + 0x464, c.V1);
            }
            bp.WriteU32(c.S0 + 0x85C, c.V0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(2, c.S0 + 0x85C, c.V0);
            }
            // Second pair: A0 is the word at P+0x14C and A1 is twice the word at P+0x138, so 5
            // gives 10. The result in V0 goes to 0x860.
            c.A1 = bp.ReadU32(c.V1 + 0x138);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(5, c.V1 + 0x138, c.A1);
            }
            c.A0 = bp.ReadU32(c.V1 + 0x14C);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(4, c.V1 + 0x14C, c.A0);
            }
            temp_a1_2 = c.A1;
            c.A1 = c.A1 << 1;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sll(5, 5, 1, c.A1, temp_a1_2);
            }
            c.RA = 0x8008ABDC;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(31, c.RA);
            }
            rdiv(c, m);
            bp.WriteU32(c.S0 + 0x860, c.V0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(2, c.S0 + 0x860, c.V0);
            }
        }
        else
        {
            // Codes of 29 or more skip rdiv and leave both fields zero.
            bp.WriteU32(c.S0 + 0x85C, 0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.S0 + 0x85C, 0x0);
            }
            bp.WriteU32(c.S0 + 0x860, 0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.S0 + 0x860, 0x0);
            }
        }
        // Epilogue: RA, S1 and S0 are restored from the slots written at entry and the 0x48-byte
        // frame is released, leaving SP as the caller had it.
        c.RA = bp.ReadU32(c.SP + 0x40);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Lw(31, c.SP + 0x40, c.RA);
        }
        c.S1 = bp.ReadU32(c.SP + 0x3C);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Lw(17, c.SP + 0x3C, c.S1);
        }
        c.S0 = bp.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Lw(16, c.SP + 0x38, c.S0);
        }
        temp_sp_5 = c.SP;
        c.SP = c.SP + 0x48;
        if (Pgxp.CpuTracking)
        {
        PgxpCpu.Addi(29, 29, 72, c.SP, temp_sp_5);
        }
    }
}
