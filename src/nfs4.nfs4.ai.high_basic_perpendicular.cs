/*
 * Emulated MIPS routines that work on an object passed in A0, which holds a list of 8-byte pairs
 * starting at offset 28 and a table of 4-byte positions at offset 76. Each pair stores an index at
 * +28 and a table slot at +32. Clear sets six pairs to -1 and writes a few header words.
 * CheckChaserPosition takes an index and a table slot and moves that pair toward position 0. It
 * swaps the pair with the entry before it while that entry is empty or fails a spline-distance
 * test, then returns the final position in V0. Every register or memory step is mirrored to
 * PgxpCpu when CpuTracking is on. The hooked entry points run a registered slot in place of the
 * original body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Arguments are A0 (object base), A1 (index) and A2 (table slot); V0 returns the list position
    /// where the pair ends up. RA, FP and S0–S7 are saved in a 56-byte frame and restored before
    /// returning, so callers see them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckChaserPosition__16AIHigh_BasicPerpii_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint ___tmp = c.SP;
        // The frame keeps the saved registers at SP+16 through SP+52; SP+0 to SP+15 are left free.
        c.SP = c.SP - 56;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(RegId.Sp, RegId.Sp, -56, c.SP, (uint)(___tmp)); }
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.S2, c.SP + 24, c.S2); }
        // The three arguments are moved into the saved registers S2, S4 and S5 because the call to
        // AIWorld_ApxSplineDistance inside the loop reloads A0 and A1.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(RegId.S2, RegId.A0, c.S2); }
        mem.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.S4, c.SP + 32, c.S4); }
        c.S4 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(RegId.S4, RegId.A1, c.S4); }
        mem.WriteU32(c.SP + 36, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.S5, c.SP + 36, c.S5); }
        c.S5 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(RegId.S5, RegId.A2, c.S5); }
        ___tmp = c.S4;
        c.V1 = c.S4 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(RegId.V1, RegId.S4, 2, c.V1, (uint)(___tmp)); }
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(RegId.V0, c.V0); }
        ___tmp = c.V0;
        // A0 becomes the base of a global table of 4-byte pointers indexed by table slot; FP keeps
        // it for the loop.
        c.A0 = c.V0 - 9836;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(RegId.A0, RegId.V0, -9836, c.A0, (uint)(___tmp)); }
        ___tmp = c.S5;
        c.V0 = c.S5 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(RegId.V0, RegId.S5, 2, c.V0, (uint)(___tmp)); }
        uint __addend_hi = (uint)(c.V0);
        uint __addend_lo = (uint)(c.A0);
        c.V0 = __addend_hi + __addend_lo;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(RegId.V0, RegId.V0, RegId.A0, c.V0, (uint)(__addend_hi), (uint)(__addend_lo)); }
        mem.WriteU32(c.SP + 52, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.RA, c.SP + 52, c.RA); }
        mem.WriteU32(c.SP + 48, c.FP);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.Fp, c.SP + 48, c.FP); }
        mem.WriteU32(c.SP + 44, c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.S7, c.SP + 44, c.S7); }
        mem.WriteU32(c.SP + 40, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.S6, c.SP + 40, c.S6); }
        mem.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.S3, c.SP + 28, c.S3); }
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.S1, c.SP + 20, c.S1); }
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.S0, c.SP + 16, c.S0); }
        // Two loads follow: the table entry for slot S5 gives a pointer, and the word it points to
        // is an object whose signed halfword at +8 becomes S7. S7 is the second argument of every
        // distance call.
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.V0, c.V0, c.V0); }
        uint __add_lhs = (uint)(c.S2);
        uint __add_rhs = (uint)(c.V1);
        c.V1 = __add_lhs + __add_rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(RegId.V1, RegId.S2, RegId.V1, c.V1, (uint)(__add_lhs), (uint)(__add_rhs)); }
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.V0, c.V0, c.V0); }
        // S0 is the stored position of index S4, read from the position table; for example S4 = 2
        // reads object+84.
        c.S0 = mem.ReadU32(c.V1 + 76);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.S0, c.V1 + 76, c.S0); }
        c.S7 = (uint)(short)(mem.ReadU16(c.V0 + 8));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(RegId.S7, c.V0 + 8, c.S7); }
        // S3 holds -1, the empty marker that Clear writes into both fields of each pair.
        c.S3 = 4294967295;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(RegId.S3, c.S3); }
        // A position of 0 or less skips the loop, so V0 returns that position unchanged.
        if ((int)(c.S0) > 0)
        {
            c.FP = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(RegId.Fp, RegId.A0, c.FP); }
            // S6 is object + S4*4, so S6+76 is the position slot that each swap updates for index
            // S4.
            c.S6 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(RegId.S6, RegId.V1, c.S6); }
            ___tmp = c.S0;
            uint __add_rhs_0 = (uint)(c.S3);
            // V0 = S0 - 1, the position of the entry before the pair, which this pass examines.
            c.V0 = ___tmp + __add_rhs_0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(RegId.V0, RegId.S0, RegId.S3, c.V0, (uint)(___tmp), (uint)(__add_rhs_0)); }
            while (true)
            {
                // Pending interrupts are serviced once per pass.
                Interrupts.Poll(c, m);
                uint sll_0_input_0 = c.V0;
                // Pairs are 8 bytes apart, so entry S0-1 sits at object+28+(S0-1)*8. For example,
                // S0 = 3 reads the index at +44 and the slot at +48.
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(RegId.V0, RegId.V0, 3, c.V0, sll_0_input_0); }
                uint __add_lhs_1 = (uint)(c.S2);
                uint __add_rhs_1 = (uint)(c.V0);
                c.V0 = __add_lhs_1 + __add_rhs_1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegId.V0, RegId.S2, RegId.V0, c.V0, (uint)(__add_lhs_1), (uint)(__add_rhs_1)); }
                c.S1 = mem.ReadU32(c.V0 + 28);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.S1, c.V0 + 28, c.S1); }
                c.V0 = mem.ReadU32(c.V0 + 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.V0, c.V0 + 32, c.V0); }
                if ((int)(c.S0) <= 0)
                {
                    break;
                }
                // An empty entry before the pair (index -1) is swapped past without any test. Its
                // position-table slot is not written, since -1 cannot index that table.
                if (c.S1 == c.S3)
                {
                    ___tmp = c.S0;
                    c.A1 = c.S0 - 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(RegId.A1, RegId.S0, -1, c.A1, (uint)(___tmp)); }
                }
                else
                {
                    ___tmp = c.S0;
                    c.A1 = c.S0 - 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(RegId.A1, RegId.S0, -1, c.A1, (uint)(___tmp)); }
                    // An entry that has an index but a slot of -1 is also swapped without a
                    // distance test. The shifted V0 here is replaced before it is used.
                    if (c.V0 == c.S3)
                    {
                        uint sll_0_input_0_1 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(RegId.V0, RegId.V0, 2, c.V0, sll_0_input_0_1); }
                    }
                    else
                    {
                        uint sll_0_input_0_2 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(RegId.V0, RegId.V0, 2, c.V0, sll_0_input_0_2); }
                        uint __add_lhs_5 = (uint)(c.V0);
                        uint __add_rhs_5 = (uint)(c.FP);
                        c.V0 = __add_lhs_5 + __add_rhs_5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(RegId.V0, RegId.V0, RegId.Fp, c.V0, (uint)(__add_lhs_5), (uint)(__add_rhs_5)); }
                        // This uses the same double dereference as S7: the table entry for the
                        // entry's slot, then the first word it points to. That word goes in A0 as
                        // the first argument.
                        c.V0 = mem.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.V0, c.V0, c.V0); }
                        c.A0 = mem.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.A0, c.V0, c.A0); }
                        c.A1 = c.S7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(RegId.A1, RegId.S7, c.A1); }
                        // RA is loaded with the emulated return address, as the emulated call
                        // sequence sets it before the jump.
                        c.RA = 2147862528;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(RegId.RA, c.RA); }
                        AIWorld_ApxSplineDistance__FP8Car_tObji(c, m);
                        // The distance in V0 is multiplied by the word at offset 1364 of the
                        // object that the first word of S2 points to.
                        c.V1 = mem.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.V1, c.S2, c.V1); }
                        c.V1 = mem.ReadU32(c.V1 + 1364);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.V1, c.V1 + 1364, c.V1); }
                        uint mult_0_input_0 = c.V0;
                        uint mult_0_input_1 = c.V1;
                        // The product is a signed 64-bit value, but only its low 32 bits in LO are
                        // compared. A product outside the 32-bit range therefore wraps before the
                        // test.
                        long mult_0_temp_0 = (long)(int)(mult_0_input_0) * (long)(int)(mult_0_input_1);
                        c.LO = (uint)mult_0_temp_0;
                        c.HI = (uint)(mult_0_temp_0 >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(RegId.V0, RegId.V1, c.HI, c.LO, mult_0_input_0, mult_0_input_1, true); }
                        c.V0 = 4294180864;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(RegId.V0, c.V0); }
                        c.A3 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(RegId.A3, c.A3, c.LO); }
                        uint slt_0_input_0 = c.A3;
                        uint slt_0_input_1 = c.V0;
                        // This is a signed compare against a negative constant. A product at or
                        // above it ends the loop with the pair left at S0; only a product below it
                        // lets the swap go ahead.
                        c.V0 = ((int)slt_0_input_0 < (int)slt_0_input_1) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(RegId.V0, RegId.A3, RegId.V0, c.V0, slt_0_input_0, slt_0_input_1); }
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.V0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(RegId.V0, RegId.S0, c.V0); }
                    }
                    uint sll_0_input_0_3 = c.S1;
                    c.V0 = c.S1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(RegId.V0, RegId.S1, 2, c.V0, sll_0_input_0_3); }
                    uint __add_lhs_2 = (uint)(c.S2);
                    uint __add_rhs_2 = (uint)(c.V0);
                    c.V0 = __add_lhs_2 + __add_rhs_2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(RegId.V0, RegId.S2, RegId.V0, c.V0, (uint)(__add_lhs_2), (uint)(__add_rhs_2)); }
                    // The entry before the pair moves up one place, so its index's position slot
                    // is set to S0.
                    mem.WriteU32(c.V0 + 76, c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.S0, c.V0 + 76, c.S0); }
                    ___tmp = c.S0;
                    c.A1 = c.S0 - 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(RegId.A1, RegId.S0, -1, c.A1, (uint)(___tmp)); }
                }
                ___tmp = c.S0;
                // The swap copies entry S0-1 to S0, writes (S4, S5) into S0-1 and records S0-1 as
                // S4's position. For example, with S0 = 3 the pair at +44/+48 moves to +52/+56 and
                // (S4, S5) goes to +44/+48.
                c.A0 = c.S0 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(RegId.A0, RegId.S0, 3, c.A0, (uint)(___tmp)); }
                ___tmp = c.A1;
                c.V0 = c.A1 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(RegId.V0, RegId.A1, 3, c.V0, (uint)(___tmp)); }
                uint __add_lhs_3 = (uint)(c.S2);
                uint __add_rhs_3 = (uint)(c.V0);
                c.V0 = __add_lhs_3 + __add_rhs_3;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegId.V0, RegId.S2, RegId.V0, c.V0, (uint)(__add_lhs_3), (uint)(__add_rhs_3)); }
                mem.WriteU32(c.S6 + 76, c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.A1, c.S6 + 76, c.A1); }
                c.V1 = mem.ReadU32(c.V0 + 28);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.V1, c.V0 + 28, c.V1); }
                uint __add_lhs_4 = (uint)(c.S2);
                uint __add_rhs_4 = (uint)(c.A0);
                c.A0 = __add_lhs_4 + __add_rhs_4;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegId.A0, RegId.S2, RegId.A0, c.A0, (uint)(__add_lhs_4), (uint)(__add_rhs_4)); }
                mem.WriteU32(c.A0 + 28, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.V1, c.A0 + 28, c.V1); }
                c.V1 = mem.ReadU32(c.V0 + 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.V1, c.V0 + 32, c.V1); }
                c.S0 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(RegId.S0, RegId.A1, c.S0); }
                mem.WriteU32(c.A0 + 32, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.V1, c.A0 + 32, c.V1); }
                mem.WriteU32(c.V0 + 28, c.S4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.S4, c.V0 + 28, c.S4); }
                mem.WriteU32(c.V0 + 32, c.S5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.S5, c.V0 + 32, c.S5); }
                // The loop stops once the pair reaches position 0; otherwise the next pass
                // examines the new S0-1.
                if ((int)(c.S0) <= 0)
                {
                    break;
                }
                ___tmp = c.S0;
                c.V0 = c.S0 - 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(RegId.V0, RegId.S0, -1, c.V0, (uint)(___tmp)); }
            }
        }
        // V0 returns the final position: 0, the position where the distance test stopped the loop,
        // or the unchanged input position.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(RegId.V0, RegId.S0, c.V0); }
        // The saved registers are reloaded from the same frame offsets they were stored at, and SP
        // is popped last.
        c.RA = mem.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.RA, c.SP + 52, c.RA); }
        c.FP = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.Fp, c.SP + 48, c.FP); }
        c.S7 = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.S7, c.SP + 44, c.S7); }
        c.S6 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.S6, c.SP + 40, c.S6); }
        c.S5 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.S5, c.SP + 36, c.S5); }
        c.S4 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.S4, c.SP + 32, c.S4); }
        c.S3 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.S3, c.SP + 28, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.S2, c.SP + 24, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.S1, c.SP + 20, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(RegId.S0, c.SP + 16, c.S0); }
        ___tmp = c.SP;
        c.SP = c.SP + 56;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(RegId.Sp, RegId.Sp, 56, c.SP, (uint)(___tmp)); }
    }

    /// <summary>
    /// This is the hook dispatcher. A registered slot replaces the body entirely and returns at
    /// once; the original runs only when the slot is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot((int)HookSlots.FuncE4E90)]
    public static void Clear__16AIHigh_BasicPerp(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[(int)HookSlots.FuncE4E90];
        if (slot is not null)
        {
            slot(c, m);
            return;
        }
        Clear__16AIHigh_BasicPerp_Orig(c, m);
    }
    /// <summary>
    /// A0 is the object; the body makes no call, keeps no frame and does not return a value through
    /// V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Clear__16AIHigh_BasicPerp_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint ___tmp;
        c.A1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(RegId.A1, RegId.Zero, c.A1); }
        c.A2 = 4294967295;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(RegId.A2, c.A2); }
        c.V1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(RegId.V1, RegId.A0, c.V1); }
        while (true)
        {
            // Interrupts are polled once per pair written.
            Interrupts.Poll(c, m);
            // Both fields of the current pair are set to -1, the empty marker that
            // CheckChaserPosition tests for.
            mem.WriteU32(c.V1 + 28, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.A2, c.V1 + 28, c.A2); }
            mem.WriteU32(c.V1 + 32, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.A2, c.V1 + 32, c.A2); }
            ___tmp = c.A1;
            c.A1 = c.A1 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(RegId.A1, RegId.A1, 1, c.A1, (uint)(___tmp)); }
            // A1 counts pairs written, and the loop exits after the sixth, when A1 reaches 6.
            // Pairs 0–5 at offsets +28 through +75 are therefore cleared.
            c.V0 = ((int)c.A1 < 6) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(RegId.V0, RegId.A1, 6, c.V0, c.A1); }
            if (c.V0 == 0)
            {
                break;
            }
            ___tmp = c.V1;
            c.V1 = c.V1 + 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(RegId.V1, RegId.V1, 8, c.V1, (uint)(___tmp)); }
        }
        ___tmp = c.V1;
        c.V1 = c.V1 + 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(RegId.V1, RegId.V1, 8, c.V1, (uint)(___tmp)); }
        // V0 holds the constant stored at +104; the header words at +24, +100 and +108 are set to
        // zero.
        c.V0 = 4294966656;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(RegId.V0, c.V0); }
        mem.WriteU32(c.A0 + 24, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.Zero, c.A0 + 24, 0u); }
        mem.WriteU32(c.A0 + 100, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.Zero, c.A0 + 100, 0u); }
        mem.WriteU32(c.A0 + 104, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.V0, c.A0 + 104, c.V0); }
        mem.WriteU32(c.A0 + 108, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(RegId.Zero, c.A0 + 108, 0u); }
    }

    /// <summary>
    /// This is the hook dispatcher for the constructor that takes a Car_tObj pointer. A registered
    /// slot runs instead of the original body.
    /// </summary>
    [HookSlot((int)HookSlots.FuncE4EF8)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __16AIHigh_BasicPerpP8Car_tObj(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[(int)HookSlots.FuncE4EF8];
        if (slot is not null)
        {
            slot(c, m);
            return;
        }
        __16AIHigh_BasicPerpP8Car_tObj_Orig(c, m);
    }
}
/// <summary>
/// These are register numbers passed to PgxpCpu, following MIPS numbering (V0 = 2, SP = 29, RA =
/// 31), so each tracking call names the register the code just read or wrote.
/// </summary>
file static class RegId { public const int Zero = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7, S0 = 16, S1 = 17, S2 = 18, S3 = 19, S4 = 20, S5 = 21, S6 = 22, S7 = 23, Sp = 29, Fp = 30, RA = 31; }
