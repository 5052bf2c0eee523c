/*
 * Resets an audio state block: two 80-byte records, then four 56-byte records, each passed to
 * AudioClc_InitSource with A1 zero. Registers are fields of c, and memory is reached through m
 * cast to PSMemory. The entry method builds a 48-byte frame and saves S0–S6 and RA. It then sets a
 * run of globals just above GP to zero or -1 and loops over the records. Each of the two larger
 * records may also get a word copied from a table, chosen by a count read from another block.
 * Every register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is on, and
 * Interrupts.Poll runs at the top of each loop pass.
 */
using System;
using System.Diagnostics.CodeAnalysis;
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
    /// Gives its results only through memory writes; S0–S6, RA and SP are restored before it
    /// returns, while V0, V1, A0 and A1 are left changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void AudioClc_StartUp__Fv_Orig(CpuContext c, IMemory m)
    {
        // The explicit cast means any IMemory that is not a PSMemory throws InvalidCastException
        // here.
        PSMemory ram = (PSMemory)m;
        
        uint _sp = c.SP;
        // The saves land at SP+16 through SP+44 and are read back before SP is raised by 48 at the
        // end, so both adjustments must stay equal.
        c.SP = c.SP - 48u;
        // Each Pgxp call repeats the step just done, with register numbers (29 is SP) and the new
        // and old values, so the tracker stays in step with c.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, _sp); }
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        ram.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        uint _v0 = c.V0;
        // S2 = 0x80140000 - 2708 = 0x8013F56C, the first 80-byte record.
        c.S2 = c.V0 - 2708u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, unchecked((short)(-2708)), c.S2, _v0); }
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        ram.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32u, c.S4); }
        uint _v0_1 = c.V0;
        // S4 = 0x80140000 - 2548 = 0x8013F60C, which is S2 + 160, so the 56-byte records start
        // right after the two 80-byte ones.
        c.S4 = c.V0 - 2548u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 2, unchecked((short)(-2548)), c.S4, _v0_1); }
        ram.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        c.S0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        ram.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 36u, c.S5); }
        uint _v0_2 = c.V0;
        // S5 = 0x801444A4, the block whose words at +12 and +28 steer the seeding below.
        c.S5 = c.V0 + 17572u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 2, unchecked((short)17572), c.S5, _v0_2); }
        ram.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        uint _s2 = c.S2;
        c.S1 = c.S2 + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 18, 24, c.S1, _s2); }
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        ram.WriteU32(c.SP + 40u, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 40u, c.S6); }
        uint _v0_3 = c.V0;
        // S6 = 0x80140D0C, a table of words; S3 starts at it and walks it 4 bytes per pass.
        c.S6 = c.V0 + 3340u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 2, 3340, c.S6, _v0_3); }
        ram.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
        c.S3 = c.S6;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 22, c.S3); }
        c.V0 = unchecked((uint)(-1));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        ram.WriteU32(c.SP + 44u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 44u, c.RA); }
        // GP+196, +200 and +204 are cleared and GP+208 through GP+220 are set to -1 (0xFFFFFFFF)
        // before any record is initialised.
        ram.WriteU32(c.GP + 196u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 196u, 0u); }
        ram.WriteU32(c.GP + 200u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 200u, 0u); }
        ram.WriteU32(c.GP + 204u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 204u, 0u); }
        ram.WriteU32(c.GP + 208u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 208u, c.V0); }
        ram.WriteU32(c.GP + 212u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 212u, c.V0); }
        ram.WriteU32(c.GP + 216u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 216u, c.V0); }
        ram.WriteU32(c.GP + 220u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 220u, c.V0); }
        // Runs twice (S0 = 0, 1); S1 points 24 bytes into the record at S2 and is what InitSource
        // receives in A0.
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.V0 = unchecked((uint)(-1));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Before the call, record offset 0 is set to -1 and offsets 4 and 8 (S1-20, S1-16) are
            // cleared.
            ram.WriteU32(c.S2 + 0u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0u, c.V0); }
            ram.WriteU32(c.S1 - 20u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 - 20u, 0u); }
            ram.WriteU32(c.S1 - 16u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 - 16u, 0u); }
            // RA holds the return address a real call from this point would carry, so the callee
            // sees the expected value.
            c.RA = 0x8010a964u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AudioClc_InitSource__FP16AudioClc_tSourceP8Car_tObj(c, m);
            c.V0 = ram.ReadU32(c.S5 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S5 + 12u, c.V0); }
            uint _v0_4 = c.V0;
            // The signed word at S5+12 picks the rule: 2 or more takes the first branch, below 2
            // (negatives included) the else branch.
            c.V0 = (uint)(((int)c.V0 < (int)2) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)2), c.V0, _v0_4); }
            if (c.V0 == 0u) {
                // With a count of 2 or more only record 0 is seeded, using V1 = word at S5+28 as
                // an index checked signed against the limit at 0x80150000 - 9484 = 0x8014DAF4.
                if (c.S0 == 0u) {
                    c.V1 = ram.ReadU32(c.S5 + 28u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S5 + 28u, c.V1); }
                    c.V0 = 0x80150000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = ram.ReadU32(c.V0 - 9484u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9484u, c.V0); }
                    uint _v1 = c.V1;
                    uint _v0_5 = c.V0;
                    c.V0 = (uint)(((int)_v1 < (int)_v0_5) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, _v1, _v0_5); }
                    // When the index is not below the limit, V0 is shifted but nothing is written
                    // to the record.
                    if (c.V0 == 0u) {
                        uint _v1_1 = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, _v1_1); }
                    } else {
                        uint _v1_2 = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, _v1_2); }
                        uint _v0_6 = c.V0;
                        uint _s6 = c.S6;
                        // Example: index 3 gives V0 = 12, so the word at S6+12 is stored at offset
                        // 24 of record 0.
                        c.V0 = _v0_6 + _s6;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 22, c.V0, _v0_6, _s6); }
                        c.V0 = ram.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                        ram.WriteU32(c.S1 + 0u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
                    }
                }
            } else {
                // With a count below 2, record i takes table entry i (S3 = S6 + 4*i) only while i
                // is signed-less than the limit, so a limit of 1 seeds record 0 only.
                c.V0 = 0x80150000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = ram.ReadU32(c.V0 - 9484u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9484u, c.V0); }
                uint _s0 = c.S0;
                uint _v0_7 = c.V0;
                c.V0 = (uint)(((int)_s0 < (int)_v0_7) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, _s0, _v0_7); }
                if (c.V0 != 0u) {
                    c.V0 = ram.ReadU32(c.S3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3, c.V0); }
                    ram.WriteU32(c.S1 + 0u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
                }
            }
            uint _s3 = c.S3;
            // The cursors move together: S3 by one table word, S0 by one, S1 by 80 to the next
            // record.
            c.S3 = c.S3 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 4, c.S3, _s3); }
            uint _s0_1 = c.S0;
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, _s0_1); }
            uint _s1 = c.S1;
            c.S1 = c.S1 + 80u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 80, c.S1, _s1); }
            uint _s0_2 = c.S0;
            c.V0 = (uint)(((int)c.S0 < (int)2) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, unchecked((short)2), c.V0, _s0_2); }
            if (c.V0 == 0u) {
                break;
            }
            uint _s2_1 = c.S2;
            // S2 steps only when another pass follows; the step after the loop still leaves it 160
            // past its start, in line with S1.
            c.S2 = c.S2 + 80u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 80, c.S2, _s2_1); }
        }
        uint _s2_2 = c.S2;
        c.S2 = c.S2 + 80u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 80, c.S2, _s2_2); }
        c.S0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
        // Runs four times; each 56-byte record at S4 goes to InitSource with A1 zero and gets no
        // further writes here.
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.RA = 0x8010a988u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AudioClc_InitSource__FP16AudioClc_tSourceP8Car_tObj(c, m);
            uint _s0_4 = c.S0;
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, _s0_4); }
            uint _s0_5 = c.S0;
            c.V0 = (uint)(((int)c.S0 < (int)4) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, unchecked((short)4), c.V0, _s0_5); }
            if (c.V0 == 0u) {
                break;
            }
            uint _s4 = c.S4;
            // S4 steps by the 56-byte record size only when another pass follows.
            c.S4 = c.S4 + 56u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 56, c.S4, _s4); }
        }
        uint _s4_1 = c.S4;
        // Leaves S4 four records past its start, though it is reloaded from the stack just after.
        c.S4 = c.S4 + 56u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 56, c.S4, _s4_1); }
        // Each saved register is read back from the offset it was stored at, restoring the
        // caller's values.
        c.RA = ram.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 44u, c.RA); }
        c.S6 = ram.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 40u, c.S6); }
        c.S5 = ram.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36u, c.S5); }
        c.S4 = ram.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
        c.S3 = ram.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
        c.S2 = ram.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        c.S1 = ram.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = ram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        // GP+192 is cleared only after every record has been initialised.
        ram.WriteU32(c.GP + 192u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 192u, 0u); }
        uint _sp_1 = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)48, c.SP, _sp_1); }
    }
    
    /// <summary>
    /// When __HookSlots[480] holds a delegate, that delegate runs and the method returns without
    /// calling AudioClc_CalcDopplerShiftRatio__FP8coorddefT0_Orig; with an empty slot the _Orig
    /// routine runs instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(480)] public static void AudioClc_CalcDopplerShiftRatio__FP8coorddefT0(CpuContext c, IMemory m) { Action<CpuContext, IMemory>? hook = __HookSlots[480]; if (hook != null) { hook(c, m); return; } AudioClc_CalcDopplerShiftRatio__FP8coorddefT0_Orig(c, m); }
}
