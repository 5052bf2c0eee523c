/*
 * Fills nine 84-byte records starting at 0x80110000 - 7228 (0x8010E3C4), working on the CpuContext
 * registers and PSMemory the way a MIPS routine would. Each pass of the loop calls Udff_GetInt
 * fourteen times, each time with A0 reloaded from the saved argument. Most of the returned
 * integers are used as indices into word tables just below 0x80110000, and the words found there
 * are stored into the current record, along with the last returned integer itself. RA, FP and
 * S0–S7 are saved in an 80-byte stack frame on entry and restored on exit, so the loop can use
 * them freely. Each step is also passed to PgxpCpu when CpuTracking is set, with register numbers
 * and the before and after values.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;
public static partial class nfs4_nfs4
{
    /// <summary>
    /// NoInlining stops the JIT from folding this large body into its callers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AIPerson_LoadPersonalityData__FP10Udff_tInfo_Orig(CpuContext c, IMemory m)
    {
        // The IMemory must really be a PSMemory; any other implementation throws
        // InvalidCastException at this cast.
        PSMemory b = (PSMemory)m;
        // Reserves an 80-byte frame. SP+40 through SP+76 hold saved registers and SP+16 holds the
        // loop counter. SP+20, +24, +32 and +36 hold results that must survive later calls in the
        // same pass.
        uint spBefore = c.SP; c.SP = c.SP - 80u; if (CpuTracking) PgxpCpu.Addi(29, 29, (short)-80, c.SP, spBefore);
        // RA, FP and S0–S7 are saved because the body overwrites all of them; the epilogue reads
        // them back from these same offsets.
        b.WriteU32(c.SP + 76u, c.RA); if (CpuTracking) PgxpCpu.Sw(31, c.SP + 76u, c.RA);
        b.WriteU32(c.SP + 72u, c.FP); if (CpuTracking) PgxpCpu.Sw(30, c.SP + 72u, c.FP);
        b.WriteU32(c.SP + 68u, c.S7); if (CpuTracking) PgxpCpu.Sw(23, c.SP + 68u, c.S7);
        b.WriteU32(c.SP + 64u, c.S6); if (CpuTracking) PgxpCpu.Sw(22, c.SP + 64u, c.S6);
        b.WriteU32(c.SP + 60u, c.S5); if (CpuTracking) PgxpCpu.Sw(21, c.SP + 60u, c.S5);
        b.WriteU32(c.SP + 56u, c.S4); if (CpuTracking) PgxpCpu.Sw(20, c.SP + 56u, c.S4);
        b.WriteU32(c.SP + 52u, c.S3); if (CpuTracking) PgxpCpu.Sw(19, c.SP + 52u, c.S3);
        b.WriteU32(c.SP + 48u, c.S2); if (CpuTracking) PgxpCpu.Sw(18, c.SP + 48u, c.S2);
        b.WriteU32(c.SP + 44u, c.S1); if (CpuTracking) PgxpCpu.Sw(17, c.SP + 44u, c.S1);
        b.WriteU32(c.SP + 40u, c.S0); if (CpuTracking) PgxpCpu.Sw(16, c.SP + 40u, c.S0);
        // The incoming A0 is parked at SP+80, the argument slot in the caller's frame, because a
        // call may change A0; every call below reloads it from here first.
        b.WriteU32(c.SP + 80u, c.A0); if (CpuTracking) PgxpCpu.Sw(4, c.SP + 80u, c.A0);
        // Before each call, RA is loaded with a fixed return address, as a jump-and-link would do;
        // the same pattern repeats before every Udff_GetInt call below.
        c.RA = 0x80069394u; if (CpuTracking) PgxpCpu.Const(31, 0x80069394u);
        Udff_GetInt__FP10Udff_tInfo(c, m);
        c.V0 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(2, 0x80110000u);
        // FP becomes the write cursor for the records: 0x80110000 - 7228 = 0x8010E3C4. It advances
        // by 84 at the end of each pass.
        uint fpBase = c.V0; c.FP = c.V0 - 7228u; if (CpuTracking) PgxpCpu.Addi(30, 2, (short)-7228, c.FP, fpBase);
        // The loop counter lives on the stack at SP+16 rather than in a register, because the
        // saved registers are all taken by values read during a pass; it starts at 0.
        b.WriteU32(c.SP + 16u, 0u); if (CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
        uint loopIndex, s0Raw, hi0, s0Offset, table0, s2Raw, hi1, s2Offset, table1, s3Raw, hi2, s3Offset, table2, s4Raw, hi3, a0Offset, table3, s4Index, hi4, s4Offset, table4, s7Raw, hi5, s7Offset, table5, s6Raw, hi6, s6Offset, table6, hi7, s6Offset2, table7, hi8, a3Raw, a0Offset2, table8, hi9, hi10, s1Value, baseValue, sumRaw, sumOffset, table9, hi11, hi12, s1Value2, baseValue2, s1Raw, s1Offset, table10, s5Raw, hi13, s5Offset, table11, hi14, s5Offset2, table12, hi15, s5Offset3, table13, hi16, a3Raw2, a0Offset3, table14, hi17, a1Raw, a1Offset, table15, hi18, a2Raw, a2Offset, table16, counterBefore, fpBefore;
        while (true)
        {
            // Interrupts are polled once at the top of each pass, before any work, so they are
            // serviced while the loop runs.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A3 = b.ReadU32(c.SP + 16u); if (CpuTracking) PgxpCpu.Lw(7, c.SP + 16u, c.A3);
            // Signed compare against 9: passes run with the counter at 0 through 8, so exactly
            // nine records are written.
            loopIndex = c.A3; c.V0 = (uint)((int)c.A3 < 9 ? 1 : 0); if (CpuTracking) PgxpCpu.Slti(2, 7, (short)9, c.V0, loopIndex);
            if (c.V0 == 0u) break;
            // A0 is reloaded from SP+80 before every call, so each call gets the same argument
            // this function received.
            c.A0 = b.ReadU32(c.SP + 80u); if (CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
            c.RA = 0x800693C0u; if (CpuTracking) PgxpCpu.Const(31, 0x800693C0u);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = b.ReadU32(c.SP + 80u); if (CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
            // Results go into callee-saved registers (S0, S2, S3, S4, S7, S6, later S1 and S5),
            // which keep their values across the later calls in the pass.
            c.S0 = c.V0; if (CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x800693CCu; if (CpuTracking) PgxpCpu.Const(31, 0x800693CCu);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = b.ReadU32(c.SP + 80u); if (CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
            c.S2 = c.V0; if (CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            c.RA = 0x800693D8u; if (CpuTracking) PgxpCpu.Const(31, 0x800693D8u);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = b.ReadU32(c.SP + 80u); if (CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
            c.S3 = c.V0; if (CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            c.RA = 0x800693E4u; if (CpuTracking) PgxpCpu.Const(31, 0x800693E4u);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = b.ReadU32(c.SP + 80u); if (CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
            c.S4 = c.V0; if (CpuTracking) PgxpCpu.Move(20, 2, c.S4);
            c.RA = 0x800693F0u; if (CpuTracking) PgxpCpu.Const(31, 0x800693F0u);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = b.ReadU32(c.SP + 80u); if (CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
            c.S7 = c.V0; if (CpuTracking) PgxpCpu.Move(23, 2, c.S7);
            c.RA = 0x800693FCu; if (CpuTracking) PgxpCpu.Const(31, 0x800693FCu);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = b.ReadU32(c.SP + 80u); if (CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
            c.S6 = c.V0; if (CpuTracking) PgxpCpu.Move(22, 2, c.S6);
            c.RA = 0x80069408u; if (CpuTracking) PgxpCpu.Const(31, 0x80069408u);
            // The seventh result has no saved register left, so it is stored at SP+20 right after
            // the call.
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = b.ReadU32(c.SP + 80u); if (CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
            b.WriteU32(c.SP + 20u, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.RA = 0x80069414u; if (CpuTracking) PgxpCpu.Const(31, 0x80069414u);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = b.ReadU32(c.SP + 80u); if (CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
            // Between calls, S0 is turned into a byte offset (index × 4), since only the offset is
            // used later.
            s0Raw = c.S0; c.S0 = c.S0 << 2; if (CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, s0Raw);
            c.RA = 0x80069420u; if (CpuTracking) PgxpCpu.Const(31, 0x80069420u);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = b.ReadU32(c.SP + 80u); if (CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
            // S1 takes the ninth result. It is later added to a word from memory before being used
            // as an index.
            c.S1 = c.V0; if (CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = 0x8006942Cu; if (CpuTracking) PgxpCpu.Const(31, 0x8006942Cu);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = b.ReadU32(c.SP + 80u); if (CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
            c.S5 = c.V0; if (CpuTracking) PgxpCpu.Move(21, 2, c.S5);
            c.RA = 0x80069438u; if (CpuTracking) PgxpCpu.Const(31, 0x80069438u);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = b.ReadU32(c.SP + 80u); if (CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
            // The eleventh result is parked at SP+24 for the lookup that fills FP+68.
            b.WriteU32(c.SP + 24u, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            c.RA = 0x80069444u; if (CpuTracking) PgxpCpu.Const(31, 0x80069444u);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = b.ReadU32(c.SP + 80u); if (CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
            c.A1 = c.V0; if (CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            // A1 and A2 are argument registers that the next call may change, so their values are
            // also written to SP+32 and SP+36 and read back near the end of the pass.
            b.WriteU32(c.SP + 32u, c.A1); if (CpuTracking) PgxpCpu.Sw(5, c.SP + 32u, c.A1);
            c.RA = 0x80069454u; if (CpuTracking) PgxpCpu.Const(31, 0x80069454u);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = b.ReadU32(c.SP + 80u); if (CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
            c.A2 = c.V0; if (CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            b.WriteU32(c.SP + 36u, c.A2); if (CpuTracking) PgxpCpu.Sw(6, c.SP + 36u, c.A2);
            c.RA = 0x80069464u; if (CpuTracking) PgxpCpu.Const(31, 0x80069464u);
            // The fourteenth result stays in V0 until it is stored as-is at FP+80; no later step
            // in the pass writes V0.
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(3, 0x80110000u);
            // From here the pass fills the record at FP. Each field is a word read at base + index
            // × 4, where base is 0x80110000 plus a negative offset. Example: S0 = 3 gives 12 +
            // 0x8010E228 = 0x8010E234, and the word there goes to FP+0.
            hi0 = c.V1; c.V1 = c.V1 - 7640u; if (CpuTracking) PgxpCpu.Addi(3, 3, (short)-7640, c.V1, hi0);
            s0Offset = c.S0; table0 = c.V1; c.S0 = s0Offset + table0; if (CpuTracking) PgxpCpu.Add(16, 16, 3, c.S0, s0Offset, table0);
            // No range check is made. Each index returned earlier must fall inside its table for
            // the loaded word to come from that table.
            c.V1 = b.ReadU32(c.S0); if (CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            s2Raw = c.S2; c.S2 = c.S2 << 2; if (CpuTracking) PgxpCpu.Sll(18, 18, 2, c.S2, s2Raw);
            b.WriteU32(c.FP, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP, c.V1);
            c.V1 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(3, 0x80110000u);
            hi1 = c.V1; c.V1 = c.V1 - 7624u; if (CpuTracking) PgxpCpu.Addi(3, 3, (short)-7624, c.V1, hi1);
            s2Offset = c.S2; table1 = c.V1; c.S2 = s2Offset + table1; if (CpuTracking) PgxpCpu.Add(18, 18, 3, c.S2, s2Offset, table1);
            c.V1 = b.ReadU32(c.S2); if (CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
            s3Raw = c.S3; c.S3 = c.S3 << 2; if (CpuTracking) PgxpCpu.Sll(19, 19, 2, c.S3, s3Raw);
            b.WriteU32(c.FP + 4u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 4u, c.V1);
            c.V1 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(3, 0x80110000u);
            hi2 = c.V1; c.V1 = c.V1 - 7608u; if (CpuTracking) PgxpCpu.Addi(3, 3, (short)-7608, c.V1, hi2);
            s3Offset = c.S3; table2 = c.V1; c.S3 = s3Offset + table2; if (CpuTracking) PgxpCpu.Add(19, 19, 3, c.S3, s3Offset, table2);
            c.V1 = b.ReadU32(c.S3); if (CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
            // The S4 result indexes two tables. Here it is shifted by 4 for 16-byte entries, and
            // the four words of that entry are copied to FP+12 through FP+24. Example: S4 = 2
            // gives 32 + 0x8010E258 = 0x8010E278.
            s4Raw = c.S4; c.A0 = c.S4 << 4; if (CpuTracking) PgxpCpu.Sll(4, 20, 4, c.A0, s4Raw);
            b.WriteU32(c.FP + 8u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 8u, c.V1);
            c.V1 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(3, 0x80110000u);
            hi3 = c.V1; c.V1 = c.V1 - 7592u; if (CpuTracking) PgxpCpu.Addi(3, 3, (short)-7592, c.V1, hi3);
            a0Offset = c.A0; table3 = c.V1; c.A0 = a0Offset + table3; if (CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, a0Offset, table3);
            c.V1 = b.ReadU32(c.A0); if (CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            b.WriteU32(c.FP + 12u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 12u, c.V1);
            c.V1 = b.ReadU32(c.A0 + 4u); if (CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
            b.WriteU32(c.FP + 16u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 16u, c.V1);
            c.V1 = b.ReadU32(c.A0 + 8u); if (CpuTracking) PgxpCpu.Lw(3, c.A0 + 8u, c.V1);
            b.WriteU32(c.FP + 20u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 20u, c.V1);
            c.V1 = b.ReadU32(c.A0 + 12u); if (CpuTracking) PgxpCpu.Lw(3, c.A0 + 12u, c.V1);
            // The same S4 value, now shifted by 2, picks a word from the table at 0x80110000 -
            // 7528 for FP+28.
            s4Index = c.S4; c.S4 = c.S4 << 2; if (CpuTracking) PgxpCpu.Sll(20, 20, 2, c.S4, s4Index);
            b.WriteU32(c.FP + 24u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 24u, c.V1);
            c.V1 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(3, 0x80110000u);
            hi4 = c.V1; c.V1 = c.V1 - 7528u; if (CpuTracking) PgxpCpu.Addi(3, 3, (short)-7528, c.V1, hi4);
            s4Offset = c.S4; table4 = c.V1; c.S4 = s4Offset + table4; if (CpuTracking) PgxpCpu.Add(20, 20, 3, c.S4, s4Offset, table4);
            c.V1 = b.ReadU32(c.S4); if (CpuTracking) PgxpCpu.Lw(3, c.S4, c.V1);
            s7Raw = c.S7; c.S7 = c.S7 << 2; if (CpuTracking) PgxpCpu.Sll(23, 23, 2, c.S7, s7Raw);
            b.WriteU32(c.FP + 28u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 28u, c.V1);
            c.V1 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(3, 0x80110000u);
            hi5 = c.V1; c.V1 = c.V1 - 7512u; if (CpuTracking) PgxpCpu.Addi(3, 3, (short)-7512, c.V1, hi5);
            s7Offset = c.S7; table5 = c.V1; c.S7 = s7Offset + table5; if (CpuTracking) PgxpCpu.Add(23, 23, 3, c.S7, s7Offset, table5);
            c.V1 = b.ReadU32(c.S7); if (CpuTracking) PgxpCpu.Lw(3, c.S7, c.V1);
            s6Raw = c.S6; c.S6 = c.S6 << 2; if (CpuTracking) PgxpCpu.Sll(22, 22, 2, c.S6, s6Raw);
            b.WriteU32(c.FP + 32u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 32u, c.V1);
            c.V1 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(3, 0x80110000u);
            hi6 = c.V1; c.V1 = c.V1 - 7496u; if (CpuTracking) PgxpCpu.Addi(3, 3, (short)-7496, c.V1, hi6);
            // The S6 index is used for two neighbouring tables (-7496 and -7480). The first sum
            // goes into V1 so the shifted S6 is still there for the second lookup.
            s6Offset = c.S6; table6 = c.V1; c.V1 = s6Offset + table6; if (CpuTracking) PgxpCpu.Add(3, 22, 3, c.V1, s6Offset, table6);
            c.V1 = b.ReadU32(c.V1); if (CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
            b.WriteU32(c.FP + 36u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 36u, c.V1);
            c.V1 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(3, 0x80110000u);
            hi7 = c.V1; c.V1 = c.V1 - 7480u; if (CpuTracking) PgxpCpu.Addi(3, 3, (short)-7480, c.V1, hi7);
            s6Offset2 = c.S6; table7 = c.V1; c.S6 = s6Offset2 + table7; if (CpuTracking) PgxpCpu.Add(22, 22, 3, c.S6, s6Offset2, table7);
            c.V1 = b.ReadU32(c.S6); if (CpuTracking) PgxpCpu.Lw(3, c.S6, c.V1);
            b.WriteU32(c.FP + 40u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 40u, c.V1);
            c.V1 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(3, 0x80110000u);
            // The seventh result, parked at SP+20, is read back here to index the table at -7464
            // for FP+44.
            c.A3 = b.ReadU32(c.SP + 20u); if (CpuTracking) PgxpCpu.Lw(7, c.SP + 20u, c.A3);
            hi8 = c.V1; c.V1 = c.V1 - 7464u; if (CpuTracking) PgxpCpu.Addi(3, 3, (short)-7464, c.V1, hi8);
            a3Raw = c.A3; c.A0 = c.A3 << 2; if (CpuTracking) PgxpCpu.Sll(4, 7, 2, c.A0, a3Raw);
            a0Offset2 = c.A0; table8 = c.V1; c.V1 = a0Offset2 + table8; if (CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, a0Offset2, table8);
            c.A3 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(7, 0x80110000u);
            c.V1 = b.ReadU32(c.V1); if (CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
            // A3 serves as scratch: 0x80110000 + 17572 = 0x801144A4, so the word read next comes
            // from 0x801144EC.
            hi9 = c.A3; c.A3 = c.A3 + 17572u; if (CpuTracking) PgxpCpu.Addi(7, 7, (short)17572, c.A3, hi9);
            b.WriteU32(c.FP + 44u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 44u, c.V1);
            c.V1 = b.ReadU32(c.A3 + 72u); if (CpuTracking) PgxpCpu.Lw(3, c.A3 + 72u, c.V1);
            c.A3 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(7, 0x80110000u);
            hi10 = c.A3; c.A3 = c.A3 - 7400u; if (CpuTracking) PgxpCpu.Addi(7, 7, (short)-7400, c.A3, hi10);
            // FP+48 uses S1 plus that memory word as its index. Example: S1 = 1 and the word = 5
            // give (1 + 5) × 4 = 24 bytes past 0x8010E318.
            s1Value = c.S1; baseValue = c.V1; c.V1 = s1Value + baseValue; if (CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, s1Value, baseValue);
            sumRaw = c.V1; c.V1 = c.V1 << 2; if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, sumRaw);
            sumOffset = c.V1; table9 = c.A3; c.V1 = sumOffset + table9; if (CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, sumOffset, table9);
            c.A3 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(7, 0x80110000u);
            c.V1 = b.ReadU32(c.V1); if (CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
            hi11 = c.A3; c.A3 = c.A3 + 17572u; if (CpuTracking) PgxpCpu.Addi(7, 7, (short)17572, c.A3, hi11);
            b.WriteU32(c.FP + 48u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 48u, c.V1);
            c.V1 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(3, 0x80110000u);
            // The same word is read again and added to S1 in the same way, this time to index the
            // table at -7380 for FP+52.
            c.A0 = b.ReadU32(c.A3 + 72u); if (CpuTracking) PgxpCpu.Lw(4, c.A3 + 72u, c.A0);
            hi12 = c.V1; c.V1 = c.V1 - 7380u; if (CpuTracking) PgxpCpu.Addi(3, 3, (short)-7380, c.V1, hi12);
            s1Value2 = c.S1; baseValue2 = c.A0; c.S1 = s1Value2 + baseValue2; if (CpuTracking) PgxpCpu.Add(17, 17, 4, c.S1, s1Value2, baseValue2);
            s1Raw = c.S1; c.S1 = c.S1 << 2; if (CpuTracking) PgxpCpu.Sll(17, 17, 2, c.S1, s1Raw);
            s1Offset = c.S1; table10 = c.V1; c.S1 = s1Offset + table10; if (CpuTracking) PgxpCpu.Add(17, 17, 3, c.S1, s1Offset, table10);
            c.V1 = b.ReadU32(c.S1); if (CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
            // S5 indexes three tables in a row (-7448, -7432, -7416) for FP+56, +60 and +64. The
            // first two sums go into V1 so S5 keeps the shifted index until the third lookup.
            s5Raw = c.S5; c.S5 = c.S5 << 2; if (CpuTracking) PgxpCpu.Sll(21, 21, 2, c.S5, s5Raw);
            b.WriteU32(c.FP + 52u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 52u, c.V1);
            c.V1 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(3, 0x80110000u);
            hi13 = c.V1; c.V1 = c.V1 - 7448u; if (CpuTracking) PgxpCpu.Addi(3, 3, (short)-7448, c.V1, hi13);
            s5Offset = c.S5; table11 = c.V1; c.V1 = s5Offset + table11; if (CpuTracking) PgxpCpu.Add(3, 21, 3, c.V1, s5Offset, table11);
            c.V1 = b.ReadU32(c.V1); if (CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
            b.WriteU32(c.FP + 56u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 56u, c.V1);
            c.V1 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(3, 0x80110000u);
            hi14 = c.V1; c.V1 = c.V1 - 7432u; if (CpuTracking) PgxpCpu.Addi(3, 3, (short)-7432, c.V1, hi14);
            s5Offset2 = c.S5; table12 = c.V1; c.V1 = s5Offset2 + table12; if (CpuTracking) PgxpCpu.Add(3, 21, 3, c.V1, s5Offset2, table12);
            c.V1 = b.ReadU32(c.V1); if (CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
            b.WriteU32(c.FP + 60u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 60u, c.V1);
            c.V1 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(3, 0x80110000u);
            hi15 = c.V1; c.V1 = c.V1 - 7416u; if (CpuTracking) PgxpCpu.Addi(3, 3, (short)-7416, c.V1, hi15);
            s5Offset3 = c.S5; table13 = c.V1; c.S5 = s5Offset3 + table13; if (CpuTracking) PgxpCpu.Add(21, 21, 3, c.S5, s5Offset3, table13);
            c.V1 = b.ReadU32(c.S5); if (CpuTracking) PgxpCpu.Lw(3, c.S5, c.V1);
            b.WriteU32(c.FP + 64u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 64u, c.V1);
            c.V1 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(3, 0x80110000u);
            // The results parked at SP+24, SP+32 and SP+36 are read back to index the tables at
            // -7328, -7360 and -7344, filling FP+68, +72 and +76.
            c.A3 = b.ReadU32(c.SP + 24u); if (CpuTracking) PgxpCpu.Lw(7, c.SP + 24u, c.A3);
            hi16 = c.V1; c.V1 = c.V1 - 7328u; if (CpuTracking) PgxpCpu.Addi(3, 3, (short)-7328, c.V1, hi16);
            a3Raw2 = c.A3; c.A0 = c.A3 << 2; if (CpuTracking) PgxpCpu.Sll(4, 7, 2, c.A0, a3Raw2);
            a0Offset3 = c.A0; table14 = c.V1; c.V1 = a0Offset3 + table14; if (CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, a0Offset3, table14);
            c.V1 = b.ReadU32(c.V1); if (CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
            b.WriteU32(c.FP + 68u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 68u, c.V1);
            c.V1 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(3, 0x80110000u);
            c.A1 = b.ReadU32(c.SP + 32u); if (CpuTracking) PgxpCpu.Lw(5, c.SP + 32u, c.A1);
            hi17 = c.V1; c.V1 = c.V1 - 7360u; if (CpuTracking) PgxpCpu.Addi(3, 3, (short)-7360, c.V1, hi17);
            a1Raw = c.A1; c.A1 = c.A1 << 2; if (CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, a1Raw);
            a1Offset = c.A1; table15 = c.V1; c.A1 = a1Offset + table15; if (CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, a1Offset, table15);
            c.V1 = b.ReadU32(c.A1); if (CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
            b.WriteU32(c.FP + 72u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 72u, c.V1);
            c.V1 = 0x80110000u; if (CpuTracking) PgxpCpu.Lui(3, 0x80110000u);
            hi18 = c.V1; c.V1 = c.V1 - 7344u; if (CpuTracking) PgxpCpu.Addi(3, 3, (short)-7344, c.V1, hi18);
            c.A2 = b.ReadU32(c.SP + 36u); if (CpuTracking) PgxpCpu.Lw(6, c.SP + 36u, c.A2);
            // The counter is read back from SP+16, incremented and stored before the last two
            // record stores, so the next loop test sees the new count.
            c.A3 = b.ReadU32(c.SP + 16u); if (CpuTracking) PgxpCpu.Lw(7, c.SP + 16u, c.A3);
            a2Raw = c.A2; c.A2 = c.A2 << 2; if (CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, a2Raw);
            a2Offset = c.A2; table16 = c.V1; c.A2 = a2Offset + table16; if (CpuTracking) PgxpCpu.Add(6, 6, 3, c.A2, a2Offset, table16);
            c.V1 = b.ReadU32(c.A2); if (CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
            counterBefore = c.A3; c.A3 = c.A3 + 1u; if (CpuTracking) PgxpCpu.Addi(7, 7, (short)1, c.A3, counterBefore);
            b.WriteU32(c.SP + 16u, c.A3); if (CpuTracking) PgxpCpu.Sw(7, c.SP + 16u, c.A3);
            // FP+80 gets the raw fourteenth result, not a table entry.
            b.WriteU32(c.FP + 80u, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.FP + 80u, c.V0);
            b.WriteU32(c.FP + 76u, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.FP + 76u, c.V1);
            // Moving FP by 84 points it at the next record. After nine passes the records cover
            // 756 bytes, starting at 0x8010E3C4.
            fpBefore = c.FP; c.FP = c.FP + 84u; if (CpuTracking) PgxpCpu.Addi(30, 30, (short)84, c.FP, fpBefore);
        }
        // The epilogue reloads RA, FP and S7–S0 from the offsets where the prologue saved them. It
        // then releases the 80-byte frame, leaving SP where it was on entry.
        c.RA = b.ReadU32(c.SP + 76u); if (CpuTracking) PgxpCpu.Lw(31, c.SP + 76u, c.RA);
        c.FP = b.ReadU32(c.SP + 72u); if (CpuTracking) PgxpCpu.Lw(30, c.SP + 72u, c.FP);
        c.S7 = b.ReadU32(c.SP + 68u); if (CpuTracking) PgxpCpu.Lw(23, c.SP + 68u, c.S7);
        c.S6 = b.ReadU32(c.SP + 64u); if (CpuTracking) PgxpCpu.Lw(22, c.SP + 64u, c.S6);
        c.S5 = b.ReadU32(c.SP + 60u); if (CpuTracking) PgxpCpu.Lw(21, c.SP + 60u, c.S5);
        c.S4 = b.ReadU32(c.SP + 56u); if (CpuTracking) PgxpCpu.Lw(20, c.SP + 56u, c.S4);
        c.S3 = b.ReadU32(c.SP + 52u); if (CpuTracking) PgxpCpu.Lw(19, c.SP + 52u, c.S3);
        c.S2 = b.ReadU32(c.SP + 48u); if (CpuTracking) PgxpCpu.Lw(18, c.SP + 48u, c.S2);
        c.S1 = b.ReadU32(c.SP + 44u); if (CpuTracking) PgxpCpu.Lw(17, c.SP + 44u, c.S1);
        c.S0 = b.ReadU32(c.SP + 40u); if (CpuTracking) PgxpCpu.Lw(16, c.SP + 40u, c.S0);
        uint spAfter = c.SP; c.SP = c.SP + 80u; if (CpuTracking) PgxpCpu.Addi(29, 29, (short)80, c.SP, spAfter);
    }
}
