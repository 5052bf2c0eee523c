/*
 * Fills a caller-supplied three-word record and an int for a collision check loop. It reads an
 * object's byte at offset 117 and signed halfword at offset 0, and uses them to index two global
 * tables. The first table gives the record's first word, and the next entry of the second table,
 * wrapping at the end, gives the output int. MIPS registers live in the CpuContext; every
 * Pgxp.CpuTracking block mirrors the preceding register or memory step for precision tracking and
 * changes no game state.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Object_InitCollisionCheckLoop__FP12BWorldSm_PosP18Object_tSimObjListPi_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint prev;
        uint oldSp = c.SP;
        // Opens a 24-byte frame; only offsets 16 and 20 are used, to save S0 and RA, and both are
        // restored before the frame is released.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
        }
        // A3 keeps the object pointer because A0 is reused below for the next-slot index and the
        // byte read from the table.
        c.A3 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(7, 4, c.A3);
        }
        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 20, c.RA);
        }
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        // The object's byte at offset 117 indexes the first table, whose entries are 112 bytes
        // apart.
        c.V0 = mem.ReadU8(c.A3 + 117);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // Shifting by 3, subtracting the original and shifting by 4 gives index times 112, e.g.
        // index 2 gives 16, then 14, then 224.
        c.V1 = c.V0 << 3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 2, 3, c.V1, c.V0);
        }
        prev = c.V1;
        c.V1 = prev - c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
        }
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // Loads the first table's base pointer from a global word.
        c.V0 = mem.ReadU32(c.V0 - 6244);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 - 6244, c.V0);
        }
        prev = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 3, 4, c.V1, prev);
        }
        prev = c.V1;
        c.V1 = prev + c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
        }
        // Word at offset 80 of the chosen entry is a pointer that may be zero.
        c.V0 = mem.ReadU32(c.V1 + 80);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V1 + 80, c.V0);
        }
        // S0 keeps the third argument, the int pointer, because A2 is reused for the halfword read
        // from the object.
        c.S0 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 6, c.S0);
        }
        if (c.V0 == 0)
        {
            // With no pointer, the record's first word is set to zero instead of being read
            // through it.
            mem.WriteU32(c.A1, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.A1, 0);
            }
        }
        else
        {
            // Otherwise the first word is copied from the pointed-to location.
            c.V0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0, c.V0);
            }
            mem.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A1, c.V0);
            }
        }
        c.V0 = mem.ReadU8(c.A3 + 117);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // Record layout: offset 8 is cleared, and offset 4 gets the object's byte at offset 117.
        mem.WriteU32(c.A1 + 8, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.A1 + 8, 0);
        }
        mem.WriteU32(c.A1 + 4, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A1 + 4, c.V0);
        }
        // The object's first halfword is sign-extended, so negative values stay negative.
        c.A2 = (uint)(short)mem.ReadU16(c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(6, c.A3, c.A2);
        }
        c.V1 = 2148794368;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // Loads the second table's entry count from a global word.
        c.V1 = mem.ReadU32(c.V1 - 9540);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1 - 9540, c.V1);
        }
        c.A0 = c.A2 + 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 6, 1, c.A0, c.A2);
        }
        // Signed compare decides whether the next slot, halfword plus 1, is still inside the
        // table.
        c.V0 = (int)c.A0 < (int)c.V1 ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 4, 3, c.V0, c.A0, c.V1);
        }
        if (c.V0 == 0)
        {
            c.V0 = c.A0 << 5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 4, 5, c.V0, c.A0);
            }
            // Out of range, the index wraps to halfword minus (count minus 1); e.g. count 10 and
            // halfword 9 gives slot 0.
            c.V0 = c.V1 - 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 3, -1, c.V0, c.V1);
            }
            prev = c.V0;
            c.V0 = c.A2 - prev;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 6, 2, c.V0, c.A2, prev);
            }
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // Loads the second table's base; its entries are 32 bytes each, hence the shift by 5.
            c.V1 = mem.ReadU32(c.V1 - 9548);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
            }
            prev = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 5, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = c.V1 + prev;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 3, 2, c.V0, c.V1, prev);
            }
        }
        else
        {
            // In range, the entry is simply at base plus (halfword plus 1) times 32.
            c.V0 = c.A0 << 5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 4, 5, c.V0, c.A0);
            }
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = mem.ReadU32(c.V1 - 9548);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
            }
            prev = c.V0;
            c.V0 = c.V1 + prev;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 3, 2, c.V0, c.V1, prev);
            }
        }
        // Byte at offset 28 of the chosen entry is read from either path.
        c.A0 = mem.ReadU8(c.V0 + 28);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(4);
        }
        c.V0 = mem.ReadU8(c.A3 + 117);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        bool resolved = false;
        // Byte times 8 is the value stored through the int pointer, e.g. 5 gives 40.
        c.V0 = c.A0 << 3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 4, 3, c.V0, c.A0);
        }
        if (c.A0 != mem.ReadU8(c.A3 + 117) || false)
        {
        }
        if (resolved)
        {
        }
        mem.WriteU32(c.S0, c.V0);
        // Restores RA and S0 from the frame before releasing the 24 bytes.
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        oldSp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 24, c.SP, oldSp);
        }
    }
}
