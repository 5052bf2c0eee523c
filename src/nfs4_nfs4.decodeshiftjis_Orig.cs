/*
 * Decodes one character code from a byte stream, records an error code and argument and reports
 * two specific codes through func_8010D354, and computes a fixed-point rotation by shift-and-add
 * steps. Each method with a HookSlot attribute runs the hook in __HookSlots if one is installed,
 * and otherwise runs its _Orig body. The _Orig bodies act on the CpuContext register file and
 * PSMemory. They take arguments in A0–A3, return in V0, save the registers they change in a stack
 * frame and restore them before returning. When Pgxp.CpuTracking is on, each register step is also
 * reported to PgxpCpu using standard MIPS register numbers, such as 29 for SP and 31 for RA.
 * _err_math writes two words at fixed addresses just below the table that csincos reads.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Takes in A0 the address of a word that holds a byte-stream pointer, returns a 16-bit code in
    /// V0 and writes the advanced pointer back through A0. A byte below 128 advances the pointer by
    /// one and is passed to remapshiftjiscode. A byte of 128 or more is joined with the byte after
    /// it and advances the pointer by two.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void decodeshiftjis_Orig(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        uint local_u32_c;
        uint local_0_u32;
        // Opens a 32-byte frame and saves S0 at SP+16, S1 at SP+20 and RA at SP+24, since S0 and
        // S1 are overwritten below and RA changes on the call.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32);
        memory.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // S1 keeps the pointer-to-pointer so the advanced position can be stored back at the end,
        // after A0 has been reused for the byte.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        memory.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        memory.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = memory.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1, c.S0);
        // A0 now holds the first byte, zero-extended, and stays in A0 as the argument when
        // remapshiftjiscode is called.
        c.A0 = memory.ReadU8(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        local_u32_c = c.A0;
        c.V0 = c.A0 & 128;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 128, c.V0, local_u32_c);
        // A clear top bit means a single-byte code.
        if (c.V0 == 0)
        {
            local_0_u32 = c.S0;
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, local_0_u32);
            // The value put in RA is only the link value for the call. The code after the if/else
            // then stores S0, so the callee must leave S0 intact.
            c.RA = 2148561892;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            remapshiftjiscode(c, m);
        }
        else
        {
            local_0_u32 = c.S0;
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, local_0_u32);
            c.V1 = memory.ReadU8(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            local_0_u32 = c.S0;
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, local_0_u32);
            local_u32_c = c.A0;
            // Forms a big-endian 16-bit code. For example, bytes 0x82 then 0xA0 give (0x82 << 8) |
            // 0xA0 = 0x82A0, and the pointer moves on by 2.
            c.V0 = c.A0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 8, c.V0, local_u32_c);
            local_u32_c = c.V1;
            local_0_u32 = c.V0;
            c.V0 = local_u32_c | local_0_u32;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, local_u32_c, local_0_u32);
        }
        // Stores the advanced pointer back through the saved pointer-to-pointer before the saved
        // registers are reloaded. S1 must still hold the caller's A0 at this point.
        memory.WriteU32(c.S1, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1, c.S0);
        c.RA = memory.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = memory.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = memory.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        local_0_u32 = c.V0;
        // Masking to 16 bits makes V0 zero-extended whichever branch ran. In the single-byte case
        // it keeps the low half of whatever remapshiftjiscode left in V0.
        c.V0 = c.V0 & 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, local_0_u32);
        local_0_u32 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, local_0_u32);
        return;
    }

    /// <summary>
    /// Hook entry for slot 2453. An installed hook fully replaces _err_math_Orig, so any stores or
    /// reporting the hook skips do not happen.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2453)]
    public static void _err_math(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[2453];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        _err_math_Orig(c, m);
    }

    /// <summary>
    /// Records A0 and A1 in two adjacent words at 2148794368 − 11768 and − 11764, then reports only
    /// A0 values 33 and 34 through func_8010D354, with A1 set to 769 or 770. Always returns 0 in
    /// V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _err_math_Orig(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        uint local_u32_c;
        // Opens a 24-byte frame only to keep RA at SP+16 across the possible call.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24);
        c.V0 = 33;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        memory.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // A0 is stored before the comparison, so every value is recorded, including ones that are
        // not reported.
        memory.WriteU32(c.At - 11768, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 11768, c.A0);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        if (c.A0 == c.V0)
        {
            // Both branches store A1 into the second word, so the pair is always written together.
            memory.WriteU32(c.At - 11764, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At - 11764, c.A1);
            // The first argument to func_8010D354 is 4093640704 | 2 in both reporting branches.
            // Only A1 tells the two cases apart: 33 gives 769 and 34 gives 770.
            c.A0 = 4093640704;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            local_u32_c = c.A0;
            c.A0 = c.A0 | 2;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 2, c.A0, local_u32_c);
            c.A1 = 769;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148562004;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010D354(c, m);
        }
        else
        {
            memory.WriteU32(c.At - 11764, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At - 11764, c.A1);
            c.V0 = 34;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A0 == c.V0)
            {
                c.A0 = 4093640704;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                local_u32_c = c.A0;
                c.A0 = c.A0 | 2;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 2, c.A0, local_u32_c);
                c.A1 = 770;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2148562004;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8010D354(c, m);
            }
            else
            {
                // For any other code, A0 is loaded with the same upper value but no call is made,
                // so only the two recorded words change.
                c.A0 = 4093640704;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
        }
        c.RA = memory.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        // V0 is cleared after the call, so any value func_8010D354 returned is discarded.
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        local_u32_c = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, local_u32_c);
        return;
    }

    /// <summary>
    /// Hook entry for slot 2454. A hook replaces csincos_Orig and must itself write the two results
    /// through A1 and A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2454)]
    public static void csincos(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[2454];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        csincos_Orig(c, m);
    }

    /// <summary>
    /// Rotates a start vector (2487, 0) through angle A0 in six shift-and-add steps, then applies a
    /// first-order fixed-point correction for the leftover angle. It writes the second component
    /// through A1 and the first through A2, and returns nothing in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void csincos_Orig(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        uint local_u32_c;
        uint local_u32_d;
        uint local_u32_e;
        uint local_u32_g;
        uint local_u32_h;
        uint local_u32_i;
        uint local_u32_j;
        uint local_u32_k;
        uint local_u32_l;
        uint local_u32_m;
        uint local_u32_n;
        uint local_u32_o;
        uint local_u32_p;
        uint local_u32_q;
        uint local_u32_r;
        // The 96-byte frame holds three arrays of 7 words each: x at SP+0, y at SP+32 and the
        // remaining angle z at SP+64. Each entry i+1 is derived from entry i.
        c.SP = c.SP - 96;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, c.SP + 96);
        c.T0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
        // T3, T1 and A3 walk the z, y and x arrays together, and T0 is the step index i, which is
        // also the shift amount.
        c.T3 = c.SP + 68;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 29, 68, c.T3, c.SP);
        c.T2 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        // T2 walks a table of per-step angle words at 2148794368 − 11760. That is the word just
        // above the two words _err_math writes. Six entries are read.
        c.T2 = c.T2 - 11760;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, -11760, c.T2, c.T2 + 11760);
        c.T1 = c.SP + 36;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 29, 36, c.T1, c.SP);
        c.A3 = c.SP;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 29, c.A3);
        c.V0 = 2487;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        memory.WriteU32(c.SP, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP, c.V0);
        memory.WriteU32(c.SP + 32, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32, 0);
        memory.WriteU32(c.SP + 64, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 64, c.A0);
        // Each pass computes entry i+1 from entry i. Interrupts.Poll runs once per step.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.A3 + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 64, c.V0);
            // When z_i ≥ 0, the step gives x − (y >> i), y + (x >> i) and z − table[i]. When z_i <
            // 0, every sign flips, which drives z toward zero. Shifts are arithmetic, so negative
            // values round toward minus infinity.
            if ((int)c.V0 >= 0)
            {
                c.V0 = memory.ReadU32(c.A3 + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 32, c.V0);
                c.V1 = memory.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
                local_u32_e = c.T0;
                local_u32_c = c.V0;
                // Example with A0 = 0 at i = 0: z0 = 0 takes this branch, giving x1 = 2487 − 0 =
                // 2487 and y1 = 0 + 2487 = 2487.
                c.V0 = (uint)((int)local_u32_c >> ((int)local_u32_e & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)local_u32_e & 31, c.V0, local_u32_c);
                local_u32_d = c.V1;
                local_u32_r = c.V0;
                c.V1 = local_u32_d - local_u32_r;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, local_u32_d, local_u32_r);
                c.V0 = memory.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                // x_{i+1} is written before y_i is reread, but y uses the x_i value already loaded
                // into V0, so both updates use the old pair.
                memory.WriteU32(c.A3 + 4, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3 + 4, c.V1);
                c.V1 = memory.ReadU32(c.A3 + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 32, c.V1);
                local_u32_e = c.T0;
                local_u32_c = c.V0;
                c.V0 = (uint)((int)local_u32_c >> ((int)local_u32_e & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)local_u32_e & 31, c.V0, local_u32_c);
                local_u32_d = c.V1;
                local_u32_r = c.V0;
                c.V1 = local_u32_d + local_u32_r;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, local_u32_d, local_u32_r);
                memory.WriteU32(c.T1, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T1, c.V1);
                c.V0 = memory.ReadU32(c.A3 + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 64, c.V0);
                c.V1 = memory.ReadU32(c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2, c.V1);
                local_u32_c = c.V0;
                local_u32_d = c.V1;
                c.V0 = local_u32_c - local_u32_d;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, local_u32_c, local_u32_d);
            }
            else
            {
                c.V0 = memory.ReadU32(c.A3 + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 32, c.V0);
                c.V1 = memory.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
                local_u32_e = c.T0;
                local_u32_c = c.V0;
                c.V0 = (uint)((int)local_u32_c >> ((int)local_u32_e & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)local_u32_e & 31, c.V0, local_u32_c);
                local_u32_d = c.V1;
                local_u32_r = c.V0;
                c.V1 = local_u32_d + local_u32_r;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, local_u32_d, local_u32_r);
                c.V0 = memory.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                memory.WriteU32(c.A3 + 4, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3 + 4, c.V1);
                c.V1 = memory.ReadU32(c.A3 + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 32, c.V1);
                local_u32_e = c.T0;
                local_u32_c = c.V0;
                c.V0 = (uint)((int)local_u32_c >> ((int)local_u32_e & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)local_u32_e & 31, c.V0, local_u32_c);
                local_u32_d = c.V1;
                local_u32_r = c.V0;
                c.V1 = local_u32_d - local_u32_r;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, local_u32_d, local_u32_r);
                memory.WriteU32(c.T1, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T1, c.V1);
                c.V0 = memory.ReadU32(c.A3 + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 64, c.V0);
                c.V1 = memory.ReadU32(c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2, c.V1);
                local_u32_c = c.V0;
                local_u32_d = c.V1;
                c.V0 = local_u32_c + local_u32_d;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, local_u32_c, local_u32_d);
            }
            // z_{i+1} is stored, then all three array cursors and the table cursor advance by one
            // word.
            memory.WriteU32(c.T3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T3, c.V0);
            local_u32_g = c.T3;
            c.T3 = c.T3 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 4, c.T3, local_u32_g);
            local_u32_h = c.T2;
            c.T2 = c.T2 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 4, c.T2, local_u32_h);
            local_u32_i = c.T1;
            c.T1 = c.T1 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 4, c.T1, local_u32_i);
            local_u32_j = c.T0;
            c.T0 = c.T0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, local_u32_j);
            local_u32_k = c.T0;
            // Stops after T0 reaches 6, so x, y and z end at index 6: SP+24, SP+56 and SP+88.
            c.V0 = (uint)((int)c.T0 < 6 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, 6, c.V0, local_u32_k);
            if (c.V0 == 0)
            {
                break;
            }
            // A3 advances only when the loop continues. The extra step after the loop has no
            // effect on the results.
            local_u32_l = c.A3;
            c.A3 = c.A3 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, local_u32_l);
        }
        local_u32_m = c.A3;
        c.A3 = c.A3 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, local_u32_m);
        c.V1 = memory.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 88, c.V1);
        c.V0 = memory.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56, c.V0);
        local_u32_n = c.V1;
        local_u32_o = c.V0;
        // The first result is x6 − ((z6 · y6) >> 12). Only the low 32 bits (LO) of the signed
        // 64-bit product are shifted, so large products wrap before the shift.
        long product = (long)(int)local_u32_n * (long)(int)local_u32_o;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, local_u32_n, local_u32_o, true);
        c.V0 = memory.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24, c.V0);
        c.T4 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
        local_u32_p = c.T4;
        c.V1 = (uint)((int)c.T4 >> 12);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 12, 12, c.V1, local_u32_p);
        local_u32_q = c.V0;
        local_u32_r = c.V1;
        c.V0 = local_u32_q - local_u32_r;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, local_u32_q, local_u32_r);
        // The first result is stored through the caller's A2 pointer.
        memory.WriteU32(c.A2, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
        c.V1 = memory.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 88, c.V1);
        c.V0 = memory.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24, c.V0);
        local_u32_n = c.V1;
        local_u32_o = c.V0;
        // The second result is y6 + ((z6 · x6) >> 12), the same correction with the opposite sign.
        long product2 = (long)(int)local_u32_n * (long)(int)local_u32_o;
        c.LO = (uint)product2;
        c.HI = (uint)(product2 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, local_u32_n, local_u32_o, true);
        c.V0 = memory.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56, c.V0);
        c.T4 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
        local_u32_p = c.T4;
        c.V1 = (uint)((int)c.T4 >> 12);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 12, 12, c.V1, local_u32_p);
        local_u32_q = c.V0;
        local_u32_r = c.V1;
        c.V0 = local_u32_q + local_u32_r;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, local_u32_q, local_u32_r);
        // The second result is stored through the caller's A1 pointer. A1 and A2 must be valid
        // word addresses.
        memory.WriteU32(c.A1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
        c.SP = c.SP + 96;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, c.SP - 96);
        return;
    }

    /// <summary>
    /// Hook entry for slot 2455. It runs the installed hook instead of func_80107590_Orig, and
    /// returns right after the hook.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2455)]
    public static void func_80107590(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[2455];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        func_80107590_Orig(c, m);
    }
}
