/*
 * Two routines run on the CPU state c and memory m, taking arguments in A0–A3 and results in V0 as
 * MIPS code does, and mirror every register change to PgxpCpu when Pgxp.CpuTracking is on.
 * Font_GetUVWH__FcPiN41_Orig looks up a character record with Font_Getcharacter__Fi and writes
 * five values from it through five out-pointers. Flare_Tri__FPlN20i_Orig builds a 28-byte record
 * at a cursor held in fixed memory and links it into a table of list heads. The hook-slot methods
 * run the delegate stored in __HookSlots at their index, or the _Orig body when that slot is null.
 */
namespace Recompiled;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Hookable wrapper for Font_GetUVWH__FcPiN41_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Font_GetUVWH__FcPiN41_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint prev;
        uint lhs;
        uint rhs;

        // Opens a 48-byte frame that holds the saved S0–S5 and RA, which are restored in reverse
        // at the end.
        prev = c.SP;
        c.SP = c.SP - 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-48), c.SP, prev);
        mem.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        // The fifth argument sits on the caller's stack at old SP+16, which is SP+64 once the
        // 48-byte frame is taken off SP; the sixth, at SP+68, is loaded the same way further down.
        c.S4 = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 64u, c.S4);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // A1–A3 are copied into the callee-saved S1–S3 because the calls below overwrite the
        // argument registers.
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
        mem.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        c.S5 = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 68u, c.S5);

        prev = c.A0;
        // Only the low byte of the character code is passed on, so 0x141 becomes 0x41.
        c.A0 = c.A0 & 0x000000FFu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)255, c.A0, prev);

        mem.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // RA is set to a fixed return value before each call.
        c.RA = 2148321668u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        Font_Getcharacter__Fi(c, m);

        // The record pointer returned in V0 is kept in S0 so it survives the two later calls.
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        prev = c.S0;
        c.A0 = c.S0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)4, c.A0, prev);
        c.A1 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2148321684u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        geti(c, m);

        prev = c.S0;
        c.A0 = c.S0 + 6u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)6, c.A0, prev);
        c.A1 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // Stores the first geti result while V0 still holds it; this store must stay before the
        // second call, which replaces V0.
        mem.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
        c.RA = 2148321700u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        geti(c, m);

        // Follows a pointer kept at a fixed address and reads the word at offset 12 of what it
        // points to.
        c.V1 = 2148728832u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 28440u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 28440u, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 12u, c.V1);

        // Sign-extending the low 12 bits of V1.
        prev = c.V1;
        // Only the low 12 bits are kept and bit 11 acts as the sign: 0x7FF gives 2047 and 0x800
        // gives −2048.
        c.V1 = c.V1 << 20;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 20, c.V1, prev);
        prev = c.V1;
        c.V1 = (uint)((int)c.V1 >> 20);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 20, c.V1, prev);

        lhs = c.V1;
        rhs = c.V0;
        // The second geti result plus that offset is written through the A2 pointer.
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        mem.WriteU32(c.S2, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2, c.V1);

        // Bytes +2 and +3 are zero-extended to full words, but byte +10 is sign-extended, so 0xF0
        // is stored as 0xFFFFFFF0 (−16).
        c.V0 = mem.ReadU8(c.S0 + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        mem.WriteU32(c.S3, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
        c.V0 = mem.ReadU8(c.S0 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        mem.WriteU32(c.S4, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4, c.V0);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 10u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        mem.WriteU32(c.S5, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5, c.V0);

        c.RA = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
        c.S5 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        prev = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, prev);
    }

    /// <summary>
    /// Hook slot Flare_Tri__FPlN20i
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1436)]
    public static void Flare_Tri__FPlN20i(CpuContext c, IMemory m) {
        // The slot is read on every call, so a hook set or cleared at runtime takes effect on the
        // next call.
        Action<CpuContext, IMemory>? hook = __HookSlots[1436];
        if (hook is not null) {
            hook(c, m);
        } else {
            // No extended hook for this function, call the original.
            Flare_Tri__FPlN20i_Orig(c, m);
        }
    }

    /// <summary>
    /// Hookable wrapper for Flare_Tri__FPlN20i_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Flare_Tri__FPlN20i_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint prev;
        uint lhs;
        uint rhs;

        // T3 is the address of the cursor word, four bytes past the word that holds the table base
        // read just below.
        c.T3 = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
        prev = c.T3;
        c.T3 = c.T3 | 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, (ushort)4, c.T3, prev);

        // T1 = 0x00FFFFFF and T2 = 0xFF000000 split words into a top byte and a 24-bit low part
        // for the linking below.
        c.T1 = 16711680u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        prev = c.T1;
        c.T1 = c.T1 | 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, (ushort)65535, c.T1, prev);

        // Shifting A3 by 2.
        prev = c.A3;
        // Turns the table index into a byte offset: A3 = 5 selects the entry 20 bytes past the
        // table base.
        c.A3 = c.A3 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, prev);

        c.T2 = 4278190080u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);

        c.V0 = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);

        c.T0 = mem.ReadU32(c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3, c.T0);

        lhs = c.A3;
        rhs = c.V0;
        c.A3 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, lhs, rhs);
        // The new record's first word keeps its own top byte and takes the low 24 bits of the
        // table entry, so it now points where the entry pointed.
        c.V1 = mem.ReadU32(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0, c.V1);
        c.V0 = mem.ReadU32(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
        lhs = c.V1;
        rhs = c.T2;
        c.V1 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 10, c.V1, lhs, rhs);
        lhs = c.V0;
        rhs = c.T1;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, lhs, rhs);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
        mem.WriteU32(c.T0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0, c.V1);

        // The cursor moves 28 bytes, past the seven words written at offsets 0–24, and is stored
        // back before the record is filled.
        prev = c.T0;
        c.V1 = c.T0 + 28u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 8, (short)28, c.V1, prev);
        // The entry keeps its top byte and takes the low 24 bits of the record address, so the
        // record becomes the new head and the old head follows it.
        c.V0 = mem.ReadU32(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
        lhs = c.T0;
        rhs = c.T1;
        c.T1 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 8, 9, c.T1, lhs, rhs);
        mem.WriteU32(c.T3, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
        lhs = c.V0;
        rhs = c.T2;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, lhs, rhs);
        lhs = c.V0;
        rhs = c.T1;
        c.V0 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, lhs, rhs);
        mem.WriteU32(c.A3, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);

        c.V0 = 838860800u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.T0 + 4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 4u, c.V0);
        c.V1 = mem.ReadU32(c.GP + 4888u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 4888u, c.V1);
        c.V0 = 6u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.T0 + 20u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.T0 + 20u, 0u);
        // Offset 3 lies inside the first word stored above, so this byte write must come after
        // that store or it would be overwritten.
        mem.WriteU8(c.T0 + 3u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0 + 3u, c.V0);
        mem.WriteU32(c.T0 + 12u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0 + 12u, c.V1);

        // The words that A2, A0 and A1 point to are copied into offsets 8, 16 and 24, in that
        // order.
        c.V0 = mem.ReadU32(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
        mem.WriteU32(c.T0 + 8u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 8u, c.V0);
        c.V0 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        mem.WriteU32(c.T0 + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 16u, c.V0);
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        mem.WriteU32(c.T0 + 24u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 24u, c.V0);
    }

    /// <summary>
    /// Hook slot Flare_SetMatrix__FP10matrixtdef
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1437)]
    public static void Flare_SetMatrix__FP10matrixtdef(CpuContext c, IMemory m) {
        // Same dispatch as the other slot, using index 1437.
        Action<CpuContext, IMemory>? hook = __HookSlots[1437];
        if (hook is not null) {
            hook(c, m);
        } else {
            // No extended hook for this function, call the original.
            Flare_SetMatrix__FP10matrixtdef_Orig(c, m);
        }
    }
}
