/*
 * Fills an array of 20-byte HUD shape slots that starts at 2148597760 + 8028 by calling
 * HudPmx_LoadShape once per slot. The name pointers come from a 132-entry table that is built on
 * the stack and then moved into place. Before any shape loads, the method formats and loads a font
 * file, stores glyph data for the ten digit characters, and opens a second named resource. It also
 * picks two table entries from one of two 29-word lists, using three values read from a fixed
 * block. Slots 72 to 101 and 103 are loaded a second time later in the run, so the last call for a
 * slot decides its contents.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes no arguments beyond the register file. It reads SP and GP from c, keeps its own
        /// loop state in S0–S3 across calls, and on return leaves SP, RA and S0–S3 as they were on
        /// entry. Other registers hold whatever the last step or call left in them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void HudPmx_InitTextures__Fv_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the IMemory passed in is some other
            // implementation. Every read and write below goes through mem.
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint old_sp = c.SP;
            // Reserves a 1632-byte frame. SP+16 and SP+20 hold arguments five and six for
            // Font_GetUVWH. SP+24 to SP+279 hold a formatted file name. SP+280 and SP+400 hold two
            // 29-word lists, and SP+520 is a small sprintf buffer. SP+528 to SP+1055 is the
            // 132-entry name-pointer table, and SP+1056 to SP+1583 is its staging area. SP+1584 to
            // SP+1603 receive Font_GetUVWH outputs, and SP+1608 to SP+1627 hold the saved S0–S3
            // and RA.
            c.SP = c.SP - 1632;
            // Each line guarded by Pgxp.CpuTracking passes the step just above it to PgxpCpu, with
            // the register numbers involved and the values before and after. The numbers are 29
            // for SP, 31 for RA, 2 for V0, 3 for V1, 4–7 for A0–A3, 8–11 for T0–T3 and 16–19 for
            // S0–S3. Keep each call next to the operation it mirrors and in the same order.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -1632, c.SP, old_sp); }
            // V1 is the write cursor into the first list at SP+280. It moves 16 bytes per pass, in
            // step with the read cursor V0.
            c.V1 = c.SP + 280;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 280, c.V1, c.SP); }
            // Every fixed address in this method is built the same way: load a high constant, then
            // add or subtract an offset. Here the source of the first list is 2147811328 + 25092.
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint old_v0 = c.V0;
            c.V0 = c.V0 + 25092;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 25092, c.V0, old_v0); }
            old_v0 = c.V0;
            // A0 = V0 + 112 is the stop address for the block copy: the loop ends when the read
            // cursor reaches it exactly.
            c.A0 = c.V0 + 112;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, 112, c.A0, old_v0); }
            // RA and S0–S3 are saved because the calls below overwrite RA and this method keeps
            // its counters and cursors in S0–S3. The same offsets are read back just before SP is
            // restored.
            mem.WriteU32(c.SP + 1624, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 1624, c.RA); }
            mem.WriteU32(c.SP + 1620, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 1620, c.S3); }
            mem.WriteU32(c.SP + 1616, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 1616, c.S2); }
            mem.WriteU32(c.SP + 1612, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 1612, c.S1); }
            mem.WriteU32(c.SP + 1608, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 1608, c.S0); }
            // Copies four words (16 bytes) per pass from V0 to V1. Trace: V0 starts 112 bytes
            // below A0, so after the seventh pass V0 equals A0 and the loop breaks with 112 bytes
            // copied. The break comes before the V1 advance, which is why V1 is advanced once more
            // after the loop.
            while (true)
            {
                // Interrupts are polled at the top of every pass, here and in every later loop, so
                // polling continues during the long copy and load loops.
                Interrupts.Poll(c, mem);
                c.T0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V0, c.T0); }
                c.T1 = mem.ReadU32(c.V0 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V0 + 4, c.T1); }
                c.T2 = mem.ReadU32(c.V0 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V0 + 8, c.T2); }
                c.T3 = mem.ReadU32(c.V0 + 12);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V0 + 12, c.T3); }
                mem.WriteU32(c.V1, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V1, c.T0); }
                mem.WriteU32(c.V1 + 4, c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.V1 + 4, c.T1); }
                mem.WriteU32(c.V1 + 8, c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.V1 + 8, c.T2); }
                mem.WriteU32(c.V1 + 12, c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.V1 + 12, c.T3); }
                old_v0 = c.V0;
                c.V0 = c.V0 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 16, c.V0, old_v0); }
                // The exit test is equality, not less-than, so the distance from V0 to A0 must be
                // a whole number of 16-byte blocks. 112 is, giving exactly seven passes.
                if (c.V0 == c.A0) { break; }
                uint old_v1 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, old_v1); }
            }
            // Finishes the first list with one trailing word: 112 + 4 = 116 bytes, so SP+280 holds
            // 29 words, indices 0 to 28.
            uint old_v1_1 = c.V1;
            c.V1 = c.V1 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, old_v1_1); }
            c.T0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V0, c.T0); }
            mem.WriteU32(c.V1, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V1, c.T0); }
            // The second list has the same shape. Its source starts at 2147811328 + 25208, and
            // 25208 = 25092 + 116, right where the first source ended. It lands at SP+400 as
            // another 116 bytes (29 words), with the tail word again copied after the loop.
            c.V1 = c.SP + 400;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 400, c.V1, c.SP); }
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 + 25208;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 25208, c.V0, old_v0); }
            old_v0 = c.V0;
            c.A0 = c.V0 + 112;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, 112, c.A0, old_v0); }
            while (true)
            {
                Interrupts.Poll(c, mem);
                c.T0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V0, c.T0); }
                c.T1 = mem.ReadU32(c.V0 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V0 + 4, c.T1); }
                c.T2 = mem.ReadU32(c.V0 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V0 + 8, c.T2); }
                c.T3 = mem.ReadU32(c.V0 + 12);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V0 + 12, c.T3); }
                mem.WriteU32(c.V1, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V1, c.T0); }
                mem.WriteU32(c.V1 + 4, c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.V1 + 4, c.T1); }
                mem.WriteU32(c.V1 + 8, c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.V1 + 8, c.T2); }
                mem.WriteU32(c.V1 + 12, c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.V1 + 12, c.T3); }
                old_v0 = c.V0;
                c.V0 = c.V0 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 16, c.V0, old_v0); }
                // Same equality exit as the first copy: the 112-byte span gives seven passes.
                if (c.V0 == c.A0) { break; }
                uint old_v1 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, old_v1); }
            }
            uint old_v1_2 = c.V1;
            c.V1 = c.V1 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, old_v1_2); }
            // S0 = SP+520 is the sprintf output buffer, and A0 takes the same address as the
            // destination argument. S0 keeps this address until it is stored as name-table entry
            // 120.
            c.S0 = c.SP + 520;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, 520, c.S0, c.SP); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // V0 still points at the last word of the second source, because the loop exited right
            // after its final advance. This tail copy is therefore unaffected by A0 having been
            // repointed just above.
            c.T0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V0, c.T0); }
            mem.WriteU32(c.V1, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V1, c.T0); }
            // sprintf is called with A0 = SP+520, a format at 2148794368 − 9136 in A1, and in A2
            // the word read from 2148597760 + 17632.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.A1 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.A2 = mem.ReadU32(c.V0 + 17632);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 17632, c.A2); }
            uint old_a1 = c.A1;
            c.A1 = c.A1 - 9136;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -9136, c.A1, old_a1); }
            // Before each call, RA is given the return address that a jump-and-link would record.
            // Callees that read or save RA see that value.
            c.RA = 2148085904;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            sprintf(c, mem);
            // Loads the three pointers for the block copy further down: destination SP+528 (A1),
            // source SP+1056 (A0) and end SP+1584 (A2). The many stores in between use only V0 and
            // V1, so A0, A1 and A2 still hold these values when that loop starts.
            c.A1 = c.SP + 528;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 528, c.A1, c.SP); }
            c.A0 = c.SP + 1056;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 1056, c.A0, c.SP); }
            c.A2 = c.SP + 1584;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 1584, c.A2, c.SP); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 9128;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9128, c.V0, old_v0); }
            // Builds the staging table, where entry k sits at SP+1056 + 4k. Entry 0 gets
            // 2148794368 − 9128. Each following entry that owns a string takes the next address 8
            // bytes higher: entry 1 −9120, entry 2 −9112, and so on.
            mem.WriteU32(c.SP + 1056, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1056, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 9120;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9120, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1060, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1060, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 9112;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9112, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1064, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1064, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 9104;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9104, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1068, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1068, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 9096;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9096, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1072, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1072, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 9088;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9088, c.V0, old_v0); }
            // Entry 5 (SP+1076) = −9088 = −9128 + 8·5. Up to entry 76 every value follows −9128 +
            // 8k.
            mem.WriteU32(c.SP + 1076, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1076, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 9080;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9080, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1080, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1080, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 9072;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9072, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1084, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1084, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 9064;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9064, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1088, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1088, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 9056;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9056, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1092, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1092, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 9048;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9048, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1096, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1096, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 9040;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9040, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1100, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1100, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 9032;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9032, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1104, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1104, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 9024;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9024, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1108, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1108, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 9016;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9016, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1112, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1112, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 9008;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9008, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1116, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1116, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 9000;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9000, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1120, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1120, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8992;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8992, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1124, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1124, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8984;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8984, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1128, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1128, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8976;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8976, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1132, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1132, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8968;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8968, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1136, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1136, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8960;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8960, c.V0, old_v0); }
            // Entry 21 (SP+1140) = −8960 = −9128 + 168, still on the −9128 + 8k line.
            mem.WriteU32(c.SP + 1140, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1140, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8952;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8952, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1144, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1144, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8944;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8944, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1148, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1148, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8936;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8936, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1152, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1152, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8928;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8928, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1156, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1156, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8920;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8920, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1160, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1160, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8912;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8912, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1164, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1164, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8904;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8904, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1168, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1168, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8896;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8896, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1172, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1172, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8888;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8888, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1176, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1176, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8880;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8880, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1180, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1180, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8872;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8872, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1184, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1184, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8864;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8864, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1188, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1188, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8856;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8856, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1192, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1192, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8848;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8848, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1196, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1196, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8840;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8840, c.V0, old_v0); }
            // Entry 36 (SP+1200) = −8840 = −9128 + 288.
            mem.WriteU32(c.SP + 1200, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1200, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8832;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8832, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1204, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1204, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8824;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8824, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1208, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1208, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8816;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8816, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1212, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1212, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8808;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8808, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1216, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1216, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8800;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8800, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1220, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1220, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8792;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8792, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1224, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1224, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8784;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8784, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1228, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1228, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8776;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8776, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1232, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1232, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8768;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8768, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1236, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1236, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8760;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8760, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1240, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1240, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8752;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8752, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1244, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1244, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8744;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8744, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1248, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1248, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8736;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8736, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1252, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1252, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8728;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8728, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1256, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1256, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8720;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8720, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1260, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1260, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8712;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8712, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1264, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1264, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8704;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8704, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1268, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1268, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8696;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8696, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1272, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1272, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8688;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8688, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1276, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1276, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8680;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8680, c.V0, old_v0); }
            // Entry 56 (SP+1280) = −8680 = −9128 + 448.
            mem.WriteU32(c.SP + 1280, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1280, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8672;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8672, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1284, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1284, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8664;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8664, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1288, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1288, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8656;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8656, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1292, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1292, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8648;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8648, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1296, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1296, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8640;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8640, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1300, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1300, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8632;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8632, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1304, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1304, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8624;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8624, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1308, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1308, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8616;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8616, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1312, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1312, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8608;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8608, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1316, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1316, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8600;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8600, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1320, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1320, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8592;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8592, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1324, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1324, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8584;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8584, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1328, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1328, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8576;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8576, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1332, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1332, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8568;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8568, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1336, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1336, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8560;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8560, c.V0, old_v0); }
            // Entry 71 (SP+1340) = −8560.
            mem.WriteU32(c.SP + 1340, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1340, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8552;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8552, c.V0, old_v0); }
            // Entry 72 (SP+1344) = −8552. Near the end, shape slot 72 is loaded a second time with
            // this same pointer.
            mem.WriteU32(c.SP + 1344, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1344, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8544;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8544, c.V0, old_v0); }
            // Entry 73 (SP+1348) = −8544, also reused for a second load of slot 73 near the end.
            mem.WriteU32(c.SP + 1348, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1348, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8536;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8536, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1352, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1352, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8528;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8528, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1356, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1356, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8520;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8520, c.V0, old_v0); }
            // V1 = 2148794368 − 8512, the value entry 77 would get in sequence. Entries 77, 80,
            // 84, 90, 95, 97, 98 and 104 are all given this V1, so those eight entries point at
            // one string.
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            old_v0 = c.V1;
            c.V1 = c.V1 - 8512;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -8512, c.V1, old_v0); }
            // Entry 76 (SP+1360) = −8520 = −9128 + 8·76, the last entry where the value is −9128 +
            // 8k. After it, the shared entries are skipped, and the addresses step by 8 only
            // across entries that own a string.
            mem.WriteU32(c.SP + 1360, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1360, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8504;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8504, c.V0, old_v0); }
            // Entry 78 (SP+1368) takes −8504, the address after the shared one at −8512. Entry 77
            // at SP+1364 is filled with V1 further down.
            mem.WriteU32(c.SP + 1368, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1368, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8496;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8496, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1372, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1372, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8488;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8488, c.V0, old_v0); }
            // Entry 81 (SP+1380) takes −8488, skipping entry 80, which is shared.
            mem.WriteU32(c.SP + 1380, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1380, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8480;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8480, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1384, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1384, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8472;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8472, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1388, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1388, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8464;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8464, c.V0, old_v0); }
            // Entry 85 (SP+1396) = −8464; entry 84 before it is shared.
            mem.WriteU32(c.SP + 1396, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1396, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8456;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8456, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1400, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1400, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8448;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8448, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1404, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1404, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8440;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8440, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1408, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1408, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8432;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8432, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1412, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1412, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8424;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8424, c.V0, old_v0); }
            // Entry 91 (SP+1420) = −8424; entry 90 is shared.
            mem.WriteU32(c.SP + 1420, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1420, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8416;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8416, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1424, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1424, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8408;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8408, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1428, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1428, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8400;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8400, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1432, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1432, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8392;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8392, c.V0, old_v0); }
            // Entry 96 (SP+1440) = −8392.
            mem.WriteU32(c.SP + 1440, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1440, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8384;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8384, c.V0, old_v0); }
            // Entry 99 (SP+1452) = −8384. Entries 97 and 98 between them are shared.
            mem.WriteU32(c.SP + 1452, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1452, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8376;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8376, c.V0, old_v0); }
            // Writes the shared pointer into entries 77, 80, 84, 90, 95, 97 and 98 (offsets 1364
            // to 1448); entry 104 gets it further down. The position of these stores among the
            // others does not matter, because each offset from 1056 to 1580 is written exactly
            // once.
            mem.WriteU32(c.SP + 1364, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 1364, c.V1); }
            mem.WriteU32(c.SP + 1376, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 1376, c.V1); }
            mem.WriteU32(c.SP + 1392, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 1392, c.V1); }
            mem.WriteU32(c.SP + 1416, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 1416, c.V1); }
            mem.WriteU32(c.SP + 1436, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 1436, c.V1); }
            mem.WriteU32(c.SP + 1444, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 1444, c.V1); }
            mem.WriteU32(c.SP + 1448, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 1448, c.V1); }
            // Entry 100 (SP+1456) gets −8376, which V0 has held across the shared stores above.
            mem.WriteU32(c.SP + 1456, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1456, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8368;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8368, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1460, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1460, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8360;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8360, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1464, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1464, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8352;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8352, c.V0, old_v0); }
            // Entry 103 (SP+1468) = −8352. Slot 103 is loaded from it in the first shape pass and
            // loaded again near the end with a different name.
            mem.WriteU32(c.SP + 1468, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1468, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8344;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8344, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1476, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1476, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8336;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8336, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1480, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1480, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8328;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8328, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1484, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1484, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8320;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8320, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1488, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1488, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8312;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8312, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1492, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1492, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8304;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8304, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1496, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1496, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8296;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8296, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1500, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1500, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8288;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8288, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1504, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1504, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8280;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8280, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1508, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1508, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8272;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8272, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1512, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1512, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8264;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8264, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1516, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1516, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8256;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8256, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1520, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1520, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8248;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8248, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1524, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1524, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8240;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8240, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1528, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1528, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8232;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8232, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1532, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1532, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8224;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8224, c.V0, old_v0); }
            // Entry 121 (SP+1540) = −8224. Entry 120 at SP+1536 is set to the sprintf buffer
            // further down.
            mem.WriteU32(c.SP + 1540, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1540, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8216;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8216, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1544, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1544, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8208;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8208, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1548, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1548, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8200;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8200, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1552, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1552, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8192;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8192, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1556, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1556, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8184;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8184, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1560, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1560, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8176;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8176, c.V0, old_v0); }
            mem.WriteU32(c.SP + 1564, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1564, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8168;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8168, c.V0, old_v0); }
            // Entry 128 (SP+1568) = −8168, the last entry of the run; entry 130 continues at
            // −8160.
            mem.WriteU32(c.SP + 1568, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1568, c.V0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // Entry 104 (SP+1472) is the last store of the shared pointer. It must stay before the
            // next line, which reloads V1.
            mem.WriteU32(c.SP + 1472, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 1472, c.V1); }
            // V1 now takes word 0 of the first list at SP+280, the starting value for entries 129
            // and 131.
            c.V1 = mem.ReadU32(c.SP + 280);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 280, c.V1); }
            old_v0 = c.V0;
            c.V0 = c.V0 - 8160;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8160, c.V0, old_v0); }
            // Entry 120 (SP+1536) points at the string sprintf wrote into SP+520, so slot 120 is
            // loaded under that formatted name.
            mem.WriteU32(c.SP + 1536, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 1536, c.S0); }
            // Entry 130 (SP+1576) = −8160, the address right after entry 128's −8168.
            mem.WriteU32(c.SP + 1576, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1576, c.V0); }
            // Entries 129 (SP+1572) and 131 (SP+1580) start as word 0 of the first list. After the
            // copy they sit at SP+1044 and SP+1052, where every branch of the later selection
            // replaces both.
            mem.WriteU32(c.SP + 1572, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 1572, c.V1); }
            mem.WriteU32(c.SP + 1580, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 1580, c.V1); }
            // Moves the finished staging table down to SP+528 in 16-byte blocks: (1584 − 1056) /
            // 16 = 33 passes, 528 bytes, all 132 entries. Entry k then lives at SP+528 + 4k. The
            // shape loops and the selection offsets SP+1044 (entry 129) and SP+1052 (entry 131)
            // depend on that.
            while (true)
            {
                Interrupts.Poll(c, mem);
                // Here A0 and A1 are the source and destination cursors, not call arguments.
                c.T0 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.A0, c.T0); }
                c.T1 = mem.ReadU32(c.A0 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.A0 + 4, c.T1); }
                c.T2 = mem.ReadU32(c.A0 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.A0 + 8, c.T2); }
                c.T3 = mem.ReadU32(c.A0 + 12);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.A0 + 12, c.T3); }
                mem.WriteU32(c.A1, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.A1, c.T0); }
                mem.WriteU32(c.A1 + 4, c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.A1 + 4, c.T1); }
                mem.WriteU32(c.A1 + 8, c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.A1 + 8, c.T2); }
                mem.WriteU32(c.A1 + 12, c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.A1 + 12, c.T3); }
                old_v0 = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 16, c.A0, old_v0); }
                // Equality exit again: 528 is a multiple of 16, so A0 lands exactly on A2 =
                // SP+1584.
                if (c.A0 == c.A2) { break; }
                old_a1 = c.A1;
                c.A1 = c.A1 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 16, c.A1, old_a1); }
            }
            uint old_a1_1 = c.A1;
            c.A1 = c.A1 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 16, c.A1, old_a1_1); }
            // Formats a file name into SP+24. The format is at 2147811328 + 25324, and the
            // argument is the word at 2148597760 + 30600.
            c.A0 = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 24, c.A0, c.SP); }
            c.A1 = 2147811328;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            old_a1 = c.A1;
            c.A1 = c.A1 + 25324;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 25324, c.A1, old_a1); }
            // S1 is zeroed here because it serves both as the second argument to loadfileadrz and
            // as the counter of the digit loop that follows.
            c.S1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.A2 = mem.ReadU32(c.V0 + 30600);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 30600, c.A2); }
            // The byte at GP+6264 is cleared to 0. It becomes 22 near the end only when the word
            // at 2148597760 + 14824 is nonzero.
            mem.WriteU8(c.GP + 6264, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.GP + 6264, 0); }
            // S2 = SP+1596 sits in a callee-saved register, so this fifth Font_GetUVWH argument
            // survives every call in the digit loop.
            c.S2 = c.SP + 1596;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 29, 1596, c.S2, c.SP); }
            c.RA = 2148087504;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            sprintf(c, mem);
            c.A0 = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 24, c.A0, c.SP); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            c.RA = 2148087516;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // loadfileadrz receives the name at SP+24 and 0 (S1). Its V0 result is the address
            // used for the font.
            loadfileadrz(c, mem);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            // Font_LoadFont is called with that address in A0 and 128, 128 and 1 in A1–A3. The
            // same address is also stored at GP+6256.
            c.A1 = 128;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
            mem.WriteU32(c.GP + 6256, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.GP + 6256, c.A0); }
            c.A3 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            c.RA = 2148087540;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Font_LoadFont__FPciic(c, mem);
            // S0 walks a 10-record array at 2148597760 + 7988, 4 bytes per record. 10 × 4 = 40
            // bytes, so the array ends exactly at +8028, where shape slot 0 begins.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.S0 = c.V0 + 7988;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, 7988, c.S0, old_v0); }
            // Runs S1 from 0 through 9, using a signed test, and leaves once S1 reaches 10. That
            // gives ten Font_GetUVWH calls and ten records.
            while (true)
            {
                Interrupts.Poll(c, mem);
                c.V0 = (int)c.S1 < 10 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 10, c.V0, c.S1); }
                if (c.V0 == 0)
                {
                    c.A0 = c.S1 + 48;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 48, c.A0, c.S1); }
                    break;
                }
                // A0 is the character code S1 + 48, masked to one byte: S1 = 0 gives 48, the ASCII
                // '0', and S1 = 9 gives 57, '9'.
                c.A0 = c.S1 + 48;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 48, c.A0, c.S1); }
                uint old_a0_0 = c.A0;
                c.A0 = c.A0 & 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 255, c.A0, old_a0_0); }
                // Output pointers for Font_GetUVWH: A1–A3 point at SP+1584, SP+1588 and SP+1592.
                // The fifth and sixth go in the stack argument slots SP+16 (S2, i.e. SP+1596) and
                // SP+20 (SP+1600), where the calling convention places arguments past the fourth.
                c.A1 = c.SP + 1584;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 1584, c.A1, c.SP); }
                c.A2 = c.SP + 1588;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 1588, c.A2, c.SP); }
                c.A3 = c.SP + 1592;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 1592, c.A3, c.SP); }
                c.V0 = c.SP + 1600;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 1600, c.V0, c.SP); }
                mem.WriteU32(c.SP + 16, c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 16, c.S2); }
                mem.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20, c.V0); }
                c.RA = 2148087592;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Font_GetUVWH gets the character and five output addresses. Only the first two
                // outputs are kept below.
                Font_GetUVWH__FcPiN41(c, mem);
                // Each record takes the first byte of the output at SP+1584 as byte 0 and the
                // first byte of SP+1588 as byte 1. The outputs at SP+1592, SP+1596 and SP+1600 are
                // not copied into the record.
                c.V0 = mem.ReadU8(c.SP + 1584);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                mem.WriteU8(c.S0, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0, c.V0); }
                c.V0 = mem.ReadU8(c.SP + 1588);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                mem.WriteU8(c.S0 + 1, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 1, c.V0); }
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // Bytes 2–3 of each record get the halfword at 2148794368 − 5300. It is the same
                // value in all ten records, since nothing in the loop changes that address.
                c.V0 = mem.ReadU16(c.V0 - 5300);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 - 5300, c.V0); }
                uint old_s1 = c.S1;
                c.S1 = c.S1 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, old_s1); }
                mem.WriteU16(c.S0 + 2, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 2, c.V0); }
                uint old_s0_0 = c.S0;
                // S0 steps to the next record, so record k is at 2148597760 + 7988 + 4k; for
                // example, record 9 is at +8024.
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 4, c.S0, old_s0_0); }
            }
            // Formats a second name into the same SP+24 buffer, reusing the word at 2148597760 +
            // 30600 with a different format at 2147811328 + 25336. The first name is no longer
            // read after loadfileadrz.
            c.A0 = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 24, c.A0, c.SP); }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.A1 = 2147811328;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.A2 = mem.ReadU32(c.V0 + 30600);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 30600, c.A2); }
            old_a1 = c.A1;
            c.A1 = c.A1 + 25336;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 25336, c.A1, old_a1); }
            c.RA = 2148087664;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            sprintf(c, mem);
            c.A0 = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 24, c.A0, c.SP); }
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.RA = 2148087676;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // func_800E63D4 receives the new name and 0. Its V0 result is stored at GP+6260 and
            // read back only at the end, where it goes to purgememadr, so GP+6260 must keep this
            // value until then.
            func_800E63D4(c, mem);
            mem.WriteU32(c.GP + 6260, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 6260, c.V0); }
            c.RA = 2148087688;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Texture_ResetPaletteSharing is called here, before any HudPmx_LoadShape call.
            Texture_ResetPaletteSharing__Fv(c, mem);
            // Reads three words from the block at 2148597760 + 17572. Offset 84 goes to V1 and
            // chooses the list, offset 980 goes to A0 and indexes entry 129, and offset 1160 goes
            // to A1 and indexes entry 131.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 + 17572;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 17572, c.V0, old_v0); }
            c.A0 = mem.ReadU32(c.V0 + 980);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 980, c.A0); }
            c.V1 = mem.ReadU32(c.V0 + 84);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 84, c.V1); }
            c.A1 = mem.ReadU32(c.V0 + 1160);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 1160, c.A1); }
            // When V1 is zero, the first list (SP+280) is used, with 2148794368 − 9280 as the
            // out-of-range pointer. When V1 is nonzero, the second list (SP+400) is used, with
            // −9152. On every path both SP+1044 (entry 129) and SP+1052 (entry 131) are written.
            if (c.V1 == 0)
            {
                uint old_a0_1 = c.A0;
                // The compare is signed: any index below 30, negatives included, reads the list,
                // and 30 or more takes the fixed pointer.
                c.V0 = (int)c.A0 < 30 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 30, c.V0, old_a0_1); }
                if (c.V0 == 0)
                {
                    uint old_a0_5 = c.A0;
                    c.V0 = c.A0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, old_a0_5); }
                    // Index 30 or more: entry 129 becomes the fixed pointer 2148794368 − 9280.
                    c.V0 = 2148794368;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    old_v0 = c.V0;
                    c.V0 = c.V0 - 9280;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9280, c.V0, old_v0); }
                    mem.WriteU32(c.SP + 1044, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1044, c.V0); }
                }
                else
                {
                    uint old_a0_6 = c.A0;
                    c.V0 = c.A0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, old_a0_6); }
                    // The address is SP + 4·A0 + 280. Example: A0 = 7 reads SP+308, word 7 of the
                    // first list, which was copied from 2147811328 + 25092 + 28.
                    uint sp_base = c.SP;
                    uint scaled = c.V0;
                    c.V0 = sp_base + scaled;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, sp_base, scaled); }
                    c.V0 = mem.ReadU32(c.V0 + 280);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 280, c.V0); }
                    mem.WriteU32(c.SP + 1044, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1044, c.V0); }
                }
                uint old_a1_4 = c.A1;
                // Makes the same choice for entry 131 from A1, with the same list and the same
                // fixed pointer as entry 129.
                c.V0 = (int)c.A1 < 30 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 30, c.V0, old_a1_4); }
                if (c.V0 == 0)
                {
                    uint old_a1_5 = c.A1;
                    c.V0 = c.A1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 2, c.V0, old_a1_5); }
                    // A1 of 30 or more: entry 131 becomes 2148794368 − 9280.
                    c.V0 = 2148794368;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    old_v0 = c.V0;
                    c.V0 = c.V0 - 9280;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9280, c.V0, old_v0); }
                    mem.WriteU32(c.SP + 1052, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1052, c.V0); }
                }
                else
                {
                    uint old_a1_6 = c.A1;
                    c.V0 = c.A1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 2, c.V0, old_a1_6); }
                    // SP + 4·A1 + 280; for example, A1 = 2 reads SP+288, word 2 of the first list.
                    uint sp_base = c.SP;
                    uint scaled = c.V0;
                    c.V0 = sp_base + scaled;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, sp_base, scaled); }
                    c.V0 = mem.ReadU32(c.V0 + 280);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 280, c.V0); }
                    mem.WriteU32(c.SP + 1052, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1052, c.V0); }
                }
            }
            else
            {
                // Nonzero selector: the same index rules, but reading the second list and using
                // −9152 for out-of-range values.
                uint old_a0_2 = c.A0;
                c.V0 = (int)c.A0 < 30 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 30, c.V0, old_a0_2); }
                if (c.V0 == 0)
                {
                    uint old_a0_3 = c.A0;
                    c.V0 = c.A0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, old_a0_3); }
                    // A0 of 30 or more: entry 129 becomes 2148794368 − 9152.
                    c.V0 = 2148794368;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    old_v0 = c.V0;
                    c.V0 = c.V0 - 9152;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9152, c.V0, old_v0); }
                    mem.WriteU32(c.SP + 1044, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1044, c.V0); }
                }
                else
                {
                    uint old_a0_4 = c.A0;
                    c.V0 = c.A0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, old_a0_4); }
                    // SP + 4·A0 + 400; for example, A0 = 3 reads SP+412, word 3 of the second
                    // list.
                    uint sp_base = c.SP;
                    uint scaled = c.V0;
                    c.V0 = sp_base + scaled;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, sp_base, scaled); }
                    c.V0 = mem.ReadU32(c.V0 + 400);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 400, c.V0); }
                    mem.WriteU32(c.SP + 1044, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1044, c.V0); }
                }
                uint old_a1_2 = c.A1;
                c.V0 = (int)c.A1 < 30 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 30, c.V0, old_a1_2); }
                if (c.V0 == 0)
                {
                    // A1 of 30 or more: entry 131 becomes 2148794368 − 9152.
                    c.V0 = 2148794368;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    old_v0 = c.V0;
                    c.V0 = c.V0 - 9152;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9152, c.V0, old_v0); }
                    mem.WriteU32(c.SP + 1052, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1052, c.V0); }
                }
                else
                {
                    c.V0 = 2148794368;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint old_a1_3 = c.A1;
                    c.V0 = c.A1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 2, c.V0, old_a1_3); }
                    // SP + 4·A1 + 400, the second list again, stored into entry 131.
                    uint sp_base = c.SP;
                    uint scaled = c.V0;
                    c.V0 = sp_base + scaled;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, sp_base, scaled); }
                    c.V0 = mem.ReadU32(c.V0 + 400);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 400, c.V0); }
                    mem.WriteU32(c.SP + 1052, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 1052, c.V0); }
                }
            }
            // First shape pass: S2 walks the name table at SP+528, S0 walks the 20-byte slots from
            // 2148597760 + 8028, and S1 counts the calls.
            c.S1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            c.S2 = c.SP + 528;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 29, 528, c.S2, c.SP); }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.S0 = c.V0 + 8028;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, 8028, c.S0, old_v0); }
            while (true)
            {
                Interrupts.Poll(c, mem);
                // The name and slot go into A0 and A1 before the three cursors advance, so the
                // call still receives entry n and slot n. The cursors are in callee-saved
                // registers, so their advanced values survive the call.
                c.A0 = mem.ReadU32(c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2, c.A0); }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                uint old_s2_0 = c.S2;
                c.S2 = c.S2 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 4, c.S2, old_s2_0); }
                uint old_s0_0 = c.S0;
                c.S0 = c.S0 + 20;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 20, c.S0, old_s0_0); }
                uint old_s1 = c.S1;
                c.S1 = c.S1 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, old_s1); }
                c.RA = 2148087908;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                HudPmx_LoadShape__FPcP13HudPmx_tShape(c, mem);
                // Breaks once S1 reaches 131, after 131 calls covering entries and slots 0 to 130.
                // Entry and slot 131 are left for the flag check at the end.
                c.V0 = (int)c.S1 < 131 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 131, c.V0, c.S1); }
                if (c.V0 == 0) { break; }
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            // The second pass targets slots 132 to 157: S0 = +8028 + 2640, and 2640 / 20 = 132. S2
            // = 2148794368 − 8149.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.S1 = 132;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
            c.S2 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(18, c.S2); }
            uint old_s2 = c.S2;
            c.S2 = c.S2 - 8149;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, -8149, c.S2, old_s2); }
            old_v0 = c.V0;
            c.V0 = c.V0 + 8028;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 8028, c.V0, old_v0); }
            old_v0 = c.V0;
            c.S0 = c.V0 + 2640;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, 2640, c.S0, old_v0); }
            // Runs while S1 < 158: 26 passes, S1 = 132 through 157.
            while (true)
            {
                Interrupts.Poll(c, mem);
                uint old_s1 = c.S1;
                c.V0 = (int)c.S1 < 158 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 158, c.V0, old_s1); }
                if (c.V0 == 0)
                {
                    uint old_s1_1 = c.S1;
                    c.V0 = c.S1 - 67;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, -67, c.V0, old_s1_1); }
                    break;
                }
                uint old_s1_2 = c.S1;
                c.V0 = c.S1 - 67;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, -67, c.V0, old_s1_2); }
                // Before each call, the byte at GP+2031 is set to S1 − 67: 65 at S1 = 132 up to 90
                // at S1 = 157, the ASCII codes for 'A' through 'Z'. Because the write precedes the
                // call, each call sees the byte for its own pass.
                mem.WriteU8(c.GP + 2031, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.GP + 2031, c.V0); }
                uint old_s2_1 = c.S2;
                // A0 = S2 − 3 = 2148794368 − 8152. S2 does not change in this loop, so every pass
                // gets the same name address, while the GP+2031 byte and the slot differ.
                c.A0 = c.S2 - 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 18, -3, c.A0, old_s2_1); }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                c.RA = 2148087968;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                HudPmx_LoadShape__FPcP13HudPmx_tShape(c, mem);
                uint old_s0_1 = c.S0;
                // The slot cursor moves 20 bytes after each call: slot 132 is at +10668 and slot
                // 157 at +10668 + 25·20 = +11168.
                c.S0 = c.S0 + 20;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 20, c.S0, old_s0_1); }
                uint old_s1_3 = c.S1;
                c.S1 = c.S1 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, old_s1_3); }
            }
            // Third pass: slots 158 to 167 (3160 / 20 = 158), with the name address 2148794368 −
            // 8144 (S2 − 3) on every pass.
            c.S1 = 158;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
            c.S2 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(18, c.S2); }
            old_s2 = c.S2;
            c.S2 = c.S2 - 8141;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, -8141, c.S2, old_s2); }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.V0 = c.V0 + 8028;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 8028, c.V0, old_v0); }
            old_v0 = c.V0;
            c.S0 = c.V0 + 3160;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, 3160, c.S0, old_v0); }
            while (true)
            {
                Interrupts.Poll(c, mem);
                uint old_s1 = c.S1;
                c.V0 = (int)c.S1 < 168 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 168, c.V0, old_s1); }
                if (c.V0 == 0)
                {
                    uint old_s1_1 = c.S1;
                    c.V0 = c.S1 - 110;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, -110, c.V0, old_s1_1); }
                    break;
                }
                uint old_s1_2 = c.S1;
                c.V0 = c.S1 - 110;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, -110, c.V0, old_s1_2); }
                // As in the previous loop, a byte is written before each call, here at GP+2039,
                // with the value S1 − 110. That runs from 48 to 57, the codes for '0' to '9', over
                // the ten passes.
                mem.WriteU8(c.GP + 2039, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.GP + 2039, c.V0); }
                uint old_s2_1 = c.S2;
                c.A0 = c.S2 - 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 18, -3, c.A0, old_s2_1); }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                c.RA = 2148088032;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                HudPmx_LoadShape__FPcP13HudPmx_tShape(c, mem);
                uint old_s0_1 = c.S0;
                // Slot 167 is at +11368, so the next slot, 168, begins at +11388, where the fixed
                // loads start.
                c.S0 = c.S0 + 20;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 20, c.S0, old_s0_1); }
                uint old_s1_3 = c.S1;
                c.S1 = c.S1 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, old_s1_3); }
            }
            // Seven fixed loads fill slots 168 to 174. S0 = 2148597760 + 11388 is slot 168 (8028 +
            // 168·20), and the names run from 2148794368 − 8136 to −8088 in steps of 8.
            c.A0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint old_a0 = c.A0;
            c.A0 = c.A0 - 8136;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -8136, c.A0, old_a0); }
            c.S0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            uint old_s0 = c.S0;
            c.S0 = c.S0 + 11388;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 11388, c.S0, old_s0); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            c.RA = 2148088068;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            HudPmx_LoadShape__FPcP13HudPmx_tShape(c, mem);
            c.A0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            old_a0 = c.A0;
            c.A0 = c.A0 - 8128;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -8128, c.A0, old_a0); }
            // A1 is formed as S0 plus a multiple of 20 without moving S0, so these seven calls
            // fill consecutive slots and S0 is still slot 168 afterwards.
            old_s0 = c.S0;
            c.A1 = c.S0 + 20;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, 20, c.A1, old_s0); }
            c.RA = 2148088084;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            HudPmx_LoadShape__FPcP13HudPmx_tShape(c, mem);
            c.A0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            old_a0 = c.A0;
            c.A0 = c.A0 - 8120;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -8120, c.A0, old_a0); }
            old_s0 = c.S0;
            c.A1 = c.S0 + 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, 40, c.A1, old_s0); }
            c.RA = 2148088100;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            HudPmx_LoadShape__FPcP13HudPmx_tShape(c, mem);
            c.A0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            old_a0 = c.A0;
            c.A0 = c.A0 - 8112;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -8112, c.A0, old_a0); }
            old_s0 = c.S0;
            c.A1 = c.S0 + 60;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, 60, c.A1, old_s0); }
            c.RA = 2148088116;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            HudPmx_LoadShape__FPcP13HudPmx_tShape(c, mem);
            c.A0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            old_a0 = c.A0;
            c.A0 = c.A0 - 8104;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -8104, c.A0, old_a0); }
            old_s0 = c.S0;
            c.A1 = c.S0 + 80;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, 80, c.A1, old_s0); }
            c.RA = 2148088132;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            HudPmx_LoadShape__FPcP13HudPmx_tShape(c, mem);
            c.A0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            old_a0 = c.A0;
            c.A0 = c.A0 - 8096;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -8096, c.A0, old_a0); }
            old_s0 = c.S0;
            c.A1 = c.S0 + 100;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, 100, c.A1, old_s0); }
            c.RA = 2148088148;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            HudPmx_LoadShape__FPcP13HudPmx_tShape(c, mem);
            c.A0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            old_a0 = c.A0;
            c.A0 = c.A0 - 8088;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -8088, c.A0, old_a0); }
            old_s0 = c.S0;
            c.A1 = c.S0 + 120;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, 120, c.A1, old_s0); }
            c.RA = 2148088164;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            HudPmx_LoadShape__FPcP13HudPmx_tShape(c, mem);
            // Reload pass: S2 = 11388 − 1880 = 9508, which is slot 74 ((9508 − 8028) / 20). S0 =
            // 296 is the byte offset of entry 74 in the table at S3 = SP+528. The 28 passes load
            // slots 74 to 101 again, using entries 74 to 101, the same name pointers the first
            // pass used.
            c.S1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            c.S3 = c.SP + 528;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 29, 528, c.S3, c.SP); }
            old_s0 = c.S0;
            c.S2 = c.S0 - 1880;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 16, -1880, c.S2, old_s0); }
            c.S0 = 296;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
            uint old_s3 = c.S3;
            uint old_s0_2 = c.S0;
            c.V0 = old_s3 + old_s0_2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 16, c.V0, old_s3, old_s0_2); }
            while (true)
            {
                Interrupts.Poll(c, mem);
                // V0 = SP+528 + S0 is formed before each pass; the next address is formed only
                // when the loop continues.
                c.A0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0, c.A0); }
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                uint old_s2_2 = c.S2;
                c.S2 = c.S2 + 20;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 20, c.S2, old_s2_2); }
                uint old_s0_3 = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 4, c.S0, old_s0_3); }
                uint old_s1 = c.S1;
                c.S1 = c.S1 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, old_s1); }
                c.RA = 2148088208;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // S2, S0 and S1 were advanced before this call, and A0 and A1 already hold the
                // current entry and slot.
                HudPmx_LoadShape__FPcP13HudPmx_tShape(c, mem);
                // Stops after 28 calls, when S1 reaches 28.
                c.V0 = (int)c.S1 < 28 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 28, c.V0, c.S1); }
                if (c.V0 == 0) { break; }
                uint old_s3_1 = c.S3;
                uint old_s0_4 = c.S0;
                c.V0 = old_s3_1 + old_s0_4;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 16, c.V0, old_s3_1, old_s0_4); }
            }
            uint old_s3_2 = c.S3;
            uint old_s0_5 = c.S0;
            c.V0 = old_s3_2 + old_s0_5;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 16, c.V0, old_s3_2, old_s0_5); }
            // Slot 103 (10088 = 8028 + 103·20) is loaded again, this time with the name at
            // 2148794368 − 8080 instead of entry 103's −8352. After this call the slot reflects
            // the new name.
            c.A0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            old_a0 = c.A0;
            c.A0 = c.A0 - 8080;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -8080, c.A0, old_a0); }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            old_v0 = c.V0;
            c.S0 = c.V0 + 10088;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, 10088, c.S0, old_v0); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            c.RA = 2148088244;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            HudPmx_LoadShape__FPcP13HudPmx_tShape(c, mem);
            // Slots 72 (10088 − 620 = 9468) and 73 (10088 − 600) are loaded again with −8552 and
            // −8544, the same pointers that entries 72 and 73 hold.
            c.A0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            old_a0 = c.A0;
            c.A0 = c.A0 - 8552;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -8552, c.A0, old_a0); }
            old_s0 = c.S0;
            c.A1 = c.S0 - 620;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, -620, c.A1, old_s0); }
            c.RA = 2148088260;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            HudPmx_LoadShape__FPcP13HudPmx_tShape(c, mem);
            c.A0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            old_a0 = c.A0;
            c.A0 = c.A0 - 8544;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -8544, c.A0, old_a0); }
            old_s0 = c.S0;
            c.A1 = c.S0 - 600;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, -600, c.A1, old_s0); }
            c.RA = 2148088276;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            HudPmx_LoadShape__FPcP13HudPmx_tShape(c, mem);
            // Checks the word at 2148597760 + 14824. If it is nonzero, GP+6264 is set to 22 and
            // slot 131 is loaded from entry 131 at SP+1052, the pointer picked by the selection
            // earlier. If it is zero, slot 131 is not loaded here and GP+6264 keeps the 0 written
            // before the font load.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 + 14824);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 14824, c.V0); }
            if (c.V0 == 0)
            {
                c.V0 = 22;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                // Both branches set V0 = 22, but only this branch stores it, into GP+6264.
                c.V0 = 22;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.A0 = mem.ReadU32(c.SP + 1052);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 1052, c.A0); }
                mem.WriteU8(c.GP + 6264, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.GP + 6264, c.V0); }
                uint old_s0_6 = c.S0;
                // S0 is still 2148597760 + 10088 from the slot-103 load, so +560 gives 10648 =
                // 8028 + 131·20, slot 131.
                c.A1 = c.S0 + 560;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, 560, c.A1, old_s0_6); }
                c.RA = 2148088312;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                HudPmx_LoadShape__FPcP13HudPmx_tShape(c, mem);
            }
            // purgememadr receives the value func_800E63D4 returned, read back from GP+6260. It
            // runs after every shape load.
            c.A0 = mem.ReadU32(c.GP + 6260);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 6260, c.A0); }
            c.RA = 2148088324;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            purgememadr(c, mem);
            // Restores RA and S0–S3 from the offsets used at entry. These loads must come before
            // the SP restore, because they address memory relative to the current SP.
            c.RA = mem.ReadU32(c.SP + 1624);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 1624, c.RA); }
            c.S3 = mem.ReadU32(c.SP + 1620);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 1620, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 1616);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 1616, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 1612);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 1612, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 1608);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 1608, c.S0); }
            // Releases the 1632-byte frame, so SP returns to its value on entry.
            uint old_sp_1 = c.SP;
            c.SP = c.SP + 1632;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 1632, c.SP, old_sp_1); }
        }
    }
}
