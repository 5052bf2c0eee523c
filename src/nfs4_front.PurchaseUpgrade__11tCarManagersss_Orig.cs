/*
 * Sums table words for the bits of a level mask that are not yet marked in a record, marks those
 * bits as done, and returns the sum. It also sends a second entry point through a replaceable
 * hook. PurchaseUpgrade__11tCarManagersss_Orig takes a structure pointer in A0, a 16-bit index in
 * A1, a mask in A2 and a 16-bit group in A3. It finds a record from these and gets a table pointer
 * from func_80016374. Then, for bits 0 to 2, it adds a table word to the total in S3 and sets the
 * bit in the record's flag byte. Each Pgxp call repeats the step beside it, and runs only when
 * tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PurchaseUpgrade__11tCarManagersss_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        { uint old = c.SP; c.SP = c.SP - 40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, old); }
        ps.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        ps.WriteU32(c.SP + 28u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        // S3 is the running total and starts at zero, so an empty mask returns 0.
        c.S3 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        ps.WriteU32(c.SP + 32u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        // The shift pair below keeps only the low 16 bits of A1 as a signed value in S0.
        ps.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        { uint old = c.A1; c.S0 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 5, 16, c.S0, old); }
        { uint old = c.S0; c.S0 = (uint)((int)c.S0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, old); }
        // S1 becomes A3 sign-extended times 128 (shift left 16, arithmetic right 9); A3 = 2 gives
        // 256.
        ps.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        { uint old = c.A3; c.S1 = c.A3 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 7, 16, c.S1, old); }
        ps.WriteU32(c.SP + 36u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        // Record address is S2 + (S0 - first word at S2) * 4 + S1. With S0 = 5, first word 2 and
        // A3 = 1, that is S2 + 12 + 128 = S2 + 140.
        c.V0 = ps.ReadU32(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
        { uint old = c.S1; c.S1 = (uint)((int)c.S1 >> 9); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 9, c.S1, old); }
        { uint _a = c.S0; uint _b = c.V0; c.V0 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, _a, _b); }
        { uint old = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old); }
        { uint _a = c.V0; uint _b = c.S1; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, _a, _b); }
        { uint _a = c.S2; uint _b = c.V0; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, _a, _b); }
        // The signed byte at record+8 goes in A1, and A0 still holds the structure pointer for the
        // call.
        c.A1 = (uint)(sbyte)ps.ReadU8(c.V0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.S4 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
        // RA gets the address after the call, as a jal would set it.
        c.RA = 2147575880u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016374(c, m);
        // T0 keeps the returned pointer for the table reads in the loop.
        c.T0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
        // A3 is the bit counter from 0; T1 = 1 is shifted by it to make each bit.
        c.A3 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
        c.T1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        { uint old = c.A3; c.V0 = c.A3 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 16, c.V0, old); }
        // Runs for counters 0, 1 and 2; the exit test further down compares the sign-extended low
        // 16 bits of the counter with 3.
        while (true)
        {
            // Interrupts are polled once per pass.
            Interrupts.Poll(c, m);
            { uint old = c.V0; c.A1 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, old); }
            { uint _t = c.T1; uint _a = c.A1; c.V1 = _t << ((int)_a & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 9, (int)_a & 31, c.V1, _t); }
            { uint _a = c.S4; uint _b = c.V1; c.V0 = _a & _b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 20, 3, c.V0, _a, _b); }
            { uint old = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, old); }
            // Only the low 16 bits of mask AND bit are tested; if the bit is not requested, the
            // counter just advances.
            if (c.V0 == 0u)
            {
                c.A2 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
                { uint old = c.A3; c.V0 = c.A3 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)1, c.V0, old); }
            }
            else
            {
                c.A2 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
                // Rebuilds the same record address as before the call, because A0 and V0 were
                // overwritten since then.
                c.V0 = ps.ReadU32(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                { uint _a = c.S0; uint _b = c.V0; c.V0 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, _a, _b); }
                { uint old = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old); }
                { uint _a = c.V0; uint _b = c.S1; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, _a, _b); }
                { uint _a = c.S2; uint _b = c.V0; c.A0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 2, c.A0, _a, _b); }
                { uint old = c.V1; c.V0 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, old); }
                // The byte at record+9 holds flags; a bit already set there adds nothing to the
                // total.
                c.V1 = ps.ReadU8(c.A0 + 9u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                { uint old = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, old); }
                { uint _a = c.V1; uint _b = c.V0; c.V0 = _a & _b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, _a, _b); }
                if (c.V0 != 0u)
                {
                    { uint old = c.A3; c.V0 = c.A3 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)1, c.V0, old); }
                }
                else
                {
                    { uint old = c.A3; c.V0 = c.A3 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)1, c.V0, old); }
                    { uint _a = c.A2; uint _b = c.V1; c.V0 = _a | _b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 6, 3, c.V0, _a, _b); }
                    // Sets the bit in the flag byte before adding the word, so the same bit adds
                    // nothing on a later call.
                    ps.WriteU8(c.A0 + 9u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 9u, c.V0);
                    { uint old = c.A1; c.V0 = c.A1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)1, c.V0, old); }
                    { uint old = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old); }
                    { uint _a = c.T0; uint _b = c.V0; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, _a, _b); }
                    // Reads the word at T0 + 36 + 4 * counter; counter 2 reads T0 + 44.
                    c.V0 = ps.ReadU32(c.V0 + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 32u, c.V0);
                    { uint _a = c.S3; uint _b = c.V0; c.S3 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, _a, _b); }
                    { uint old = c.A3; c.V0 = c.A3 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)1, c.V0, old); }
                }
            }
            // Every path sets V0 to counter + 1 before this point.
            c.A3 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
            { uint old = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, old); }
            { uint old = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, old); }
            { uint _a = c.V0; c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)3, c.V0, _a); }
            if (c.V0 == 0u) break;
            { uint old = c.A3; c.V0 = c.A3 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 16, c.V0, old); }
        }
        { uint old = c.A3; c.V0 = c.A3 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 16, c.V0, old); }
        // The total is returned in V0.
        c.V0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
        c.RA = ps.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S4 = ps.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = ps.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = ps.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = ps.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ps.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        { uint old = c.SP; c.SP = c.SP + 40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, old); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(39)]
    public static void RemoveFromPinkSlipsList__11tCarManagerss(CpuContext c, IMemory m)
    {
        // If slot 39 holds a hook, only the hook runs; otherwise the original body runs.
        var __hook = __HookSlots[39];
        if (__hook != null) { __hook(c, m); return; }
        RemoveFromPinkSlipsList__11tCarManagerss_Orig(c, m);
    }

}
