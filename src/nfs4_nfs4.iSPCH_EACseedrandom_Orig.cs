/*
 * Emulates routines that pass arguments in A0–A3 and return results in V0. The routines fill a
 * six-word table from a seed, draw a bounded random number, record a pointer in a four-slot table,
 * and set up a file system in memory that they size and reserve first. Each public method without
 * the _Orig suffix reads its own entry in __HookSlots. If that entry holds a delegate, the
 * delegate runs and the _Orig body is skipped. Every register or memory step is mirrored to
 * PgxpCpu when Pgxp.CpuTracking is on, so any edit to a step needs the same edit to its tracking
 * line.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Builds six consecutive 32-bit words starting at 2148663296 + 18660. The first word is the
    /// seed in A0 plus a constant. Each later word is the previous word plus the next constant, so
    /// one seed sets the whole run. The additions are on uint values and wrap modulo 2^32 in C#'s
    /// default unchecked context.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_EACseedrandom_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Each LUI/ORI pair forms one 32-bit constant, high half first. The next pair is loaded
        // before the store of the current word, so it is ready for the following addition.
        c.V0 = 4063035392u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var __tmp = c.V0;
        c.V0 = c.V0 | 3670u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 3670, c.V0, __tmp); }
        var __tmp1 = c.A0;
        var __tmp2 = c.V0;
        c.A0 = __tmp1 + __tmp2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, __tmp1, __tmp2); }
        c.V1 = 2516844544u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        var __tmp3 = c.V1;
        c.V1 = c.V1 | 6291u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 6291, c.V1, __tmp3); }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // Word 0 is written through V0 + 18660 because V0 still holds only the upper-half base at
        // this point.
        mem.WriteU32(c.V0 + 18660u, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0 + 18660u, c.A0); }
        var __tmp4 = c.A0;
        var __tmp5 = c.V1;
        c.A0 = __tmp4 + __tmp5;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, __tmp4, __tmp5); }
        c.V1 = 1039335424u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        var __tmp6 = c.V1;
        c.V1 = c.V1 | 46662u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 46662, c.V1, __tmp6); }
        var __tmp7 = c.V0;
        // From here V0 is the table base itself, so the remaining words use offsets 4 to 20.
        // Callers see V0 left pointing at the table.
        c.V0 = c.V0 + 18660u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 18660, c.V0, __tmp7); }
        mem.WriteU32(c.V0 + 4u, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0 + 4u, c.A0); }
        var __tmp8 = c.A0;
        var __tmp9 = c.V1;
        c.A0 = __tmp8 + __tmp9;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, __tmp8, __tmp9); }
        c.V1 = 1088225280u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        var __tmp10 = c.V1;
        c.V1 = c.V1 | 59245u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 59245, c.V1, __tmp10); }
        mem.WriteU32(c.V0 + 8u, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0 + 8u, c.A0); }
        var __tmp11 = c.A0;
        var __tmp12 = c.V1;
        c.A0 = __tmp11 + __tmp12;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, __tmp11, __tmp12); }
        c.V1 = 2536636416u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        var __tmp13 = c.V1;
        c.V1 = c.V1 | 31457u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 31457, c.V1, __tmp13); }
        mem.WriteU32(c.V0 + 12u, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0 + 12u, c.A0); }
        var __tmp14 = c.A0;
        var __tmp15 = c.V1;
        c.A0 = __tmp14 + __tmp15;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, __tmp14, __tmp15); }
        c.V1 = 3517513728u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        var __tmp16 = c.V1;
        c.V1 = c.V1 | 64487u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 64487, c.V1, __tmp16); }
        mem.WriteU32(c.V0 + 16u, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0 + 16u, c.A0); }
        var __tmp17 = c.A0;
        var __tmp18 = c.V1;
        c.A0 = __tmp17 + __tmp18;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, __tmp17, __tmp18); }
        // Word 5 is the seed plus all five constants. A0 also returns holding this running sum.
        mem.WriteU32(c.V0 + 20u, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0 + 20u, c.A0); }
        return;
    }

    [HookSlot(1897)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_Rand(CpuContext c, IMemory m)
    {
        // A registered hook fully replaces the random routine. iSPCH_Rand_Orig does not run
        // afterwards.
        var __hook = __HookSlots[1897];
        if (__hook is not null) { __hook(c, m); return; }
        iSPCH_Rand_Orig(c, m);
    }

    /// <summary>
    /// Returns in V0 a value derived from iSPCH_EACrandom, reduced by the bound in A0. S0 keeps the
    /// bound across the call and is restored with RA from a 24-byte stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_Rand_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        var __tmp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, __tmp); }
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        mem.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        // RA gets a fixed value before the call, in the same way as the other call sites here, so
        // that code reading RA sees a consistent return address.
        c.RA = 2148451488u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        iSPCH_EACrandom(c, m);
        var __tmp1 = c.V0;
        // Only the low 16 bits of the random value are kept, giving V1 in 0..65535. This is never
        // negative, so the 0x80000000 special case in the division cannot apply.
        c.V1 = c.V0 & 0xFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 0xFFFF, c.V1, __tmp1); }
        var __tmp2 = c.V1;
        var __tmp3 = c.S0;
        // This is a signed divide: LO gets the quotient and HI the remainder. For example, random
        // 0x12345 gives V1 = 9029, and a bound of 10 gives HI = 9. For a bound of 0 the registers
        // are left unchanged.
        if (__tmp3 != 0) { if (__tmp2 == 0x80000000u && __tmp3 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)__tmp2 / (int)__tmp3); c.HI = (uint)((int)__tmp2 % (int)__tmp3); } }
        if (Pgxp.CpuTracking) { PgxpCpu.Div(3, 16, c.HI, c.LO, __tmp2, __tmp3, true); }
            // A zero bound reaches Bios.Break, after the division has been skipped.
            if (c.S0 == 0) { Bios.Break(c, m); }
        c.At = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
        // The bound -1 is checked against the 0x80000000 dividend. V1 never exceeds 0xFFFF, so
        // this branch never calls Bios.Break.
        if (c.S0 != c.At)
        {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        }
        else
        {
            c.At = 2147483648u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            if (c.V1 == c.At) { Bios.Break(c, m); }
        }
        // The remainder is the result. With a positive bound n it lies in 0..n-1. With a negative
        // bound it is still non-negative, because the C# remainder takes the sign of the dividend:
        // for example, 9029 % -7 = 6.
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        var __tmp4 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __tmp4); }
        return;
    }

    [HookSlot(1898)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_BindData(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[1898];
        if (__hook is not null) { __hook(c, m); return; }
        iSPCH_BindData_Orig(c, m);
    }

    /// <summary>
    /// Records the pointer A0 in the first empty slot of a four-word table and returns 1 in V0. It
    /// returns 0 when the table is full or when the 16-bit value at A0 is below 286. Pointers
    /// already in the table are not checked, so the same pointer can take two slots.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_BindData_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU16(c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0, c.V0); }
        var __tmp = c.V0;
        // The comparison is unsigned. A header of 285 or less skips the table entirely.
        c.V0 = (c.V0 < 286u) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 286, c.V0, __tmp); }
        if (c.V0 != 0)
        {
            // A2 carries the result, which is 0 unless a slot is filled.
            c.A2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        }
        else
        {
            c.A2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.A1 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 6, c.A1); }
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            var __tmp1 = c.V0;
            // The table starts at 2148859904 - 27772 = 2148832132. V1 walks it four bytes at a
            // time, and A1 counts the slots visited.
            c.V1 = c.V0 - 27772u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -27772, c.V1, __tmp1); }

loop_13:
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
            if (c.V0 != 0)
            {
                var __tmp2 = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, __tmp2); }
            }
            else
            {
                var __tmp3 = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, __tmp3); }
                // A zero word counts as free. For example, table [p, 0, …] gets A0 written at
                // offset 4 and the routine returns 1.
                mem.WriteU32(c.V1, c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1, c.A0); }
                c.A2 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                goto block_29;
            }
            var __tmp4 = c.A1;
            // After the fourth occupied slot A1 is 4, so the loop stops and returns 0 with the
            // table unchanged.
            c.V0 = ((int)c.A1 < (int)4) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 4, c.V0, __tmp4); }
            if (c.V0 != 0)
            {
                var __tmp5 = c.V1;
                c.V1 = c.V1 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 4, c.V1, __tmp5); }
                goto loop_13;
            }
            var __tmp6 = c.V1;
            c.V1 = c.V1 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 4, c.V1, __tmp6); }
            goto block_29;
        }
block_29:
        c.V0 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
        return;
    }

    [HookSlot(1899)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SPCH_ResolveData(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[1899];
        if (__hook is not null) { __hook(c, m); return; }
        SPCH_ResolveData_Orig(c, m);
    }

    /// <summary>
    /// A thin wrapper with a 24-byte frame that saves only RA. A0 passes straight to
    /// iSPCH_BindData, and its 1/0 result in V0 is returned unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SPCH_ResolveData_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        var __tmp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, __tmp); }
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        c.RA = 2148451648u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        iSPCH_BindData(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        var __tmp1 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __tmp1); }
        return;
    }

    [HookSlot(1900)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FILE_init(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[1900];
        if (__hook is not null) { __hook(c, m); return; }
        FILE_init_Orig(c, m);
    }

    /// <summary>
    /// Unless the word at 2148794368 - 572 is nonzero, asks FILE_overhead for a size from the three
    /// arguments. It then passes that size to reservememadr and hands the reserved address to
    /// FILE_initwithmem with the original arguments. When the word is nonzero it returns 0 without
    /// calling anything.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FILE_init_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // The flag is read before the frame is built. Its value alone decides which branch runs.
        c.V0 = mem.ReadU32(c.V0 - 572u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 572u, c.V0); }
        var __tmp = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, __tmp); }
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // The arguments are copied into S0–S2, whose old values are saved in the frame. This lets
        // them be reloaded into A0–A2 after each call, since the callees may change the A
        // registers.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
        if (c.V0 == 0)
        {
            // RA is saved on both paths, so the shared epilogue at block_36 can always reload it.
            mem.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
        }
        else
        {
            mem.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
            // The early-exit result is 0. The S registers are still restored, because they were
            // already saved above.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            goto block_36;
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
        c.A2 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 18, c.A2); }
        c.RA = 2148451732u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // FILE_overhead receives A0–A2 unchanged, and its V0 becomes the size argument A1 for
        // reservememadr.
        FILE_overhead(c, m);
        c.A0 = 2147811328u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        var __tmp1 = c.A0;
        c.A0 = c.A0 + 29640u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 29640, c.A0, __tmp1); }
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
        c.A2 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        c.RA = 2148451752u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The fixed first argument is 2147811328 + 29640, with A2 = 0.
        reservememadr(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
        c.A2 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 18, c.A2); }
        c.A3 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 2, c.A3); }
        c.RA = 2148451772u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The reserved address in V0 becomes A3, the fourth argument. The result of FILE_init is
        // whatever V0 holds when this call returns.
        FILE_initwithmem(c, m);
block_36:
        c.RA = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA); }
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        var __tmp2 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, __tmp2); }
        return;
    }

    [HookSlot(1901)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FILE_initwithmem(CpuContext c, IMemory m)
    {
        // Slot 1901 can replace the whole FILE_initwithmem call made by FILE_init.
        var __hook = __HookSlots[1901];
        if (__hook is not null) { __hook(c, m); return; }
        FILE_initwithmem_Orig(c, m);
        return;
    }
}
