/*
 * Draws a standings screen for the object passed in A0: one two-line text row per entry in a table
 * at a fixed base address plus 22712, two rows for player indexes 0 and 1, and a heading with a
 * filled square behind it. It then draws two shapes set apart by a folded division remainder, a
 * third shape, and a background image. The work runs on a MIPS-style register file in CpuContext
 * and memory in IMemory. Arguments go in A0–A3 and the stack slots at SP+16, +20 and +24, and
 * results come back in V0. FP holds the object pointer throughout. S0–S7, FP and RA are saved in a
 * 208-byte frame and restored before returning.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        // Function: DrawBackground__24tScreenPinkSlipStandings_Orig
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawBackground__24tScreenPinkSlipStandings_Orig(CpuContext c, IMemory m)
        {
            // Every load and store below goes through PSMemory, so the cast throws
            // InvalidCastException if m is some other IMemory implementation.
            var mem = (PSMemory)m;

                // v0 and v1 hold the two operands of the loop-head comparison so the tracker
                // receives the values that were compared.
                uint v0 = 0;
                uint v1 = 0;
                // The caller's SP is kept for the tracking call. The 208-byte frame holds outgoing
                // arguments at 16–27, a text buffer at 32, a scratch block at 88, a second text
                // buffer at 136, and the callee-saved registers at 168–207.
                uint sp = c.SP;
                c.SP = c.SP - 208u;
                // Each CpuTracking-guarded call mirrors the register operation just before it,
                // using MIPS register numbers (2–3 are v0–v1, 4–7 a0–a3, 16–23 s0–s7, 29 sp, 30
                // fp, 31 ra). Keep every pair together when editing so the tracker's view of each
                // register stays in step with the real value.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-208), c.SP, sp);
                // FP is stored before it is overwritten. Each register saved in this prologue is
                // reloaded from the same offset in the epilogue, so the offsets must stay matched.
                mem.WriteU32(c.SP + 200u, c.FP);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(30, c.SP + 200u, c.FP);
                // FP takes the object pointer from A0. Being callee-saved, it survives every call
                // below and serves the reads at FP+92 and the final DrawBackgroundImage call.
                c.FP = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(30, 4, c.FP);
                mem.WriteU32(c.SP + 192u, c.S6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 192u, c.S6);
                // S6 stays 11 for the whole method and is written into one of the stack argument
                // slots before most text calls.
                c.S6 = 11u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(22, c.S6);
                mem.WriteU32(c.SP + 176u, c.S2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 176u, c.S2);
                // S2 is the row index for the first loop and starts at 0.
                c.S2 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2);
                // V0 gets the upper half of the table address. The next addition builds the full
                // base in S3, a callee-saved register, so it survives the calls inside the loop.
                c.V0 = 2148597760u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                mem.WriteU32(c.SP + 180u, c.S3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 180u, c.S3);
                uint after_1 = c.V0;
                // From this base the loop reads a byte count at +71, a marker index at +70, a byte
                // per row at +35+i, and a signed halfword per row at +12+2i.
                c.S3 = c.V0 + 22712u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 2, (short)22712, c.S3, after_1);
                mem.WriteU32(c.SP + 172u, c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 172u, c.S1);
                // S1 is the value passed to func_800B9F78 for row 0. It rises by one per row, so
                // row i passes 767+i.
                c.S1 = 767u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
                // RA is saved because each call below loads a new value into c.RA.
                mem.WriteU32(c.SP + 204u, c.RA);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 204u, c.RA);
                mem.WriteU32(c.SP + 196u, c.S7);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.SP + 196u, c.S7);
                mem.WriteU32(c.SP + 188u, c.S5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 188u, c.S5);
                mem.WriteU32(c.SP + 184u, c.S4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 184u, c.S4);
                mem.WriteU32(c.SP + 168u, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 168u, c.S0);
                // S5 caches the signed halfword at FP+92. It becomes the first argument of every
                // FullTextFade call. The other draw calls reread the same field from memory
                // instead.
                c.S5 = (uint)(short)mem.ReadU16(c.FP + 92u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(21, c.FP + 92u, c.S5);
                // The first loop draws one row per table entry while S2 < byte at S3+71, using a
                // signed compare. With a count of 0 the body never runs.
                while (true)
                {
                    // Pending interrupts are serviced once per iteration, before any state for the
                    // row is read.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU8(c.S3 + 71u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    v0 = c.S2;
                    v1 = c.V0;
                    // Set-less-than yields 1 while rows remain. A 0 result takes the exit branch.
                    c.V0 = ((int)v0 < (int)v1 ? 1u : 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 18, 2, c.V0, v0, v1);
                    if (c.V0 == 0)
                    {
                        // S4 is set to 2 on exit too, so the second loop and the heading see 2 in
                        // the [SP+20] slot even when no rows were drawn.
                        c.S4 = 2u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(20, c.S4);
                        break;
                    }
                    // S4 is a per-row state: 2 for the row whose index equals the byte at S3+70, 1
                    // for rows before it, and 0 for rows after it. For example, with marker 2,
                    // rows 0 and 1 get 1, row 2 gets 2, and row 3 gets 0.
                    c.S4 = 2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(20, c.S4);
                    c.V0 = mem.ReadU8(c.S3 + 70u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    if (c.S2 != c.V0)
                    {
                        uint after_2 = c.S2;
                        uint after_3 = c.V0;
                        c.S4 = ((int)after_2 < (int)after_3 ? 1u : 0u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(20, 18, 2, c.S4, after_2, after_3);
                    }
                    // GetTrack receives A0 = the fixed base plus 23816, A1 = the byte at S3+35+S2,
                    // and A2 = SP+88, a frame block it fills. The first byte of that block is read
                    // back after the call.
                    c.A0 = 2148597760u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                    uint after_4 = c.A0;
                    c.A0 = c.A0 + 23816u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)23816, c.A0, after_4);
                    uint after_5 = c.S2;
                    uint after_6 = c.S3;
                    c.V0 = after_5 + after_6;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 18, 19, c.V0, after_5, after_6);
                    c.A1 = mem.ReadU8(c.V0 + 35u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
                    uint after_7 = c.SP;
                    c.A2 = c.SP + 88u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)88, c.A2, after_7);
                    // RA is loaded with a fixed value before each call, so the callee and the
                    // tracker see a defined return register.
                    c.RA = 2147723104u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    GetTrack__13tTrackManagersR17tTrackInformation(c, m);
                    // func_800B9F58 is called with 760. Its result's low 16 bits are sign-extended
                    // into S0 (for example 0x0001FFF0 becomes -16), and S0 keeps the value across
                    // the next call.
                    c.A0 = 760u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    c.RA = 2147723112u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.func_800B9F58(c, m);
                    // A0 is set to S1 before the call, so func_800B9F78 gets 767+row. Its result
                    // is sign-extended to 16 bits into A3 in the same way.
                    c.A0 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                    uint after_8 = c.V0;
                    c.S0 = c.V0 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 2, 16, c.S0, after_8);
                    uint after_9 = c.S0;
                    c.S0 = (uint)((int)c.S0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 16, 16, c.S0, after_9);
                    c.RA = 2147723128u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.func_800B9F78(c, m);
                    c.A2 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 16, c.A2);
                    uint after_10 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, after_10);
                    // MenuTextPositionedJustifyFade gets A0 = the halfword at FP+92 and A1 = the
                    // signed first byte of the GetTrack block plus 214, clipped to 16 bits (byte
                    // 0xF6 gives -10, so 204). A2 is the value from func_800B9F58 and A3 the value
                    // from func_800B9F78.
                    c.A0 = (uint)(short)mem.ReadU16(c.FP + 92u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.FP + 92u, c.A0);
                    c.A1 = mem.ReadU8(c.SP + 88u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
                    uint after_11 = c.V0;
                    c.A3 = (uint)((int)c.V0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 2, 16, c.A3, after_11);
                    // Per the MIPS O32 convention, the slots at SP+16, +20 and +24 carry the fifth
                    // to seventh arguments. Here they are 0, the row state S4, and 11.
                    mem.WriteU32(c.SP + 16u, 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16u, 0u);
                    mem.WriteU32(c.SP + 20u, c.S4);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 20u, c.S4);
                    mem.WriteU32(c.SP + 24u, c.S6);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 24u, c.S6);
                    uint after_12 = c.A1;
                    c.A1 = c.A1 << 24;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 24, c.A1, after_12);
                    uint after_13 = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 24);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 24, c.A1, after_13);
                    uint after_14 = c.A1;
                    c.A1 = c.A1 + 214u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)214, c.A1, after_14);
                    uint after_15 = c.A1;
                    c.A1 = c.A1 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 16, c.A1, after_15);
                    uint after_16 = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, after_16);
                    c.RA = 2147723184u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    FETextRender_MenuTextPositionedJustifyFade__Fissss14tMenuTextState13tMenuTextType(c, m);
                    // The row's signed halfword sits at S3+12+2*S2, two bytes per row. A value of
                    // -1 selects TextSys_Word(782). Any other value is passed in A0 to PlayerName.
                    uint after_17 = c.S2;
                    c.V0 = c.S2 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 1, c.V0, after_17);
                    uint after_18 = c.V0;
                    uint after_19 = c.S3;
                    c.V0 = after_18 + after_19;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 19, c.V0, after_18, after_19);
                    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 12u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.V0 + 12u, c.A0);
                    c.V0 = 4294967295u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    if (c.A0 == c.V0)
                    {
                        c.A0 = 782u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                        c.RA = 2147723216u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        nfs4_nfs4.TextSys_Word__Fi(c, m);
                        uint after_20 = c.SP;
                        // A0 points at the buffer at SP+136 ahead of sprintf. The string just
                        // fetched in V0 becomes the format argument.
                        c.A0 = c.SP + 136u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)136, c.A0, after_20);
                    }
                    else
                    {
                        c.RA = 2147723232u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        PlayerName__Fi(c, m);
                        uint after_21 = c.SP;
                        c.A0 = c.SP + 136u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)136, c.A0, after_21);
                    }
                    // Both branches leave their string pointer in V0, so sprintf formats whichever
                    // one was chosen into SP+136.
                    c.A1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
                    c.RA = 2147723244u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.sprintf(c, m);
                    // The second line of the row takes its first value from func_800B9F58(764) and
                    // reuses S1 for func_800B9F78. It is drawn by FullTextFade with S5, the SP+136
                    // buffer and stack slots 11, S4 and 1.
                    c.A0 = 764u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    c.RA = 2147723252u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.func_800B9F58(c, m);
                    c.A0 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                    uint after_22 = c.V0;
                    c.S0 = c.V0 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 2, 16, c.S0, after_22);
                    uint after_23 = c.S0;
                    c.S0 = (uint)((int)c.S0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 16, 16, c.S0, after_23);
                    c.RA = 2147723268u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.func_800B9F78(c, m);
                    c.A0 = c.S5;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0);
                    uint after_24 = c.SP;
                    c.A1 = c.SP + 136u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, (short)136, c.A1, after_24);
                    c.A2 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 16, c.A2);
                    uint after_25 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, after_25);
                    uint after_26 = c.V0;
                    c.A3 = (uint)((int)c.V0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 2, 16, c.A3, after_26);
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.SP + 16u, c.S6);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 16u, c.S6);
                    mem.WriteU32(c.SP + 20u, c.S4);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 20u, c.S4);
                    mem.WriteU32(c.SP + 24u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                    c.RA = 2147723308u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    FETextRender_FullTextFade__FiPcss13tMenuTextType14tMenuTextStates(c, m);
                    // S1 and S2 step together, which keeps S1 equal to 767 plus the row index.
                    uint after_27 = c.S1;
                    c.S1 = c.S1 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, (short)1, c.S1, after_27);
                    uint after_28 = c.S2;
                    c.S2 = c.S2 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)1, c.S2, after_28);
                }
                // For the second loop, S2 becomes the player index starting at 0, S7 holds 1 (used
                // both as a compare value and a stack argument), and S3 is reused as the
                // func_800B9F78 argument, 788 for player 0 and 789 for player 1.
                c.S2 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2);
                c.S7 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(23, c.S7);
                c.S3 = 788u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(19, c.S3);
                // This loop tests at the bottom, so it runs exactly twice, for S2 = 0 and 1.
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A0 = c.S2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
                    c.RA = 2147723340u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // PlayerName(S2) returns a string pointer, kept in S1 so it survives the two
                    // position calls before the draw.
                    PlayerName__Fi(c, m);
                    c.A0 = 761u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    c.S1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 2, c.S1);
                    c.RA = 2147723352u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.func_800B9F58(c, m);
                    c.A0 = c.S3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
                    uint after_29 = c.V0;
                    c.S0 = c.V0 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 2, 16, c.S0, after_29);
                    uint after_30 = c.S0;
                    c.S0 = (uint)((int)c.S0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 16, 16, c.S0, after_30);
                    c.RA = 2147723368u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.func_800B9F78(c, m);
                    c.A0 = c.S5;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0);
                    c.A1 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 17, c.A1);
                    c.A2 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 16, c.A2);
                    uint after_31 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, after_31);
                    uint after_32 = c.V0;
                    c.A3 = (uint)((int)c.V0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 2, 16, c.A3, after_32);
                    // The player name is drawn with stack slots 11, S4 (2 after the first loop),
                    // and 0.
                    mem.WriteU32(c.SP + 16u, c.S6);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 16u, c.S6);
                    mem.WriteU32(c.SP + 20u, c.S4);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 20u, c.S4);
                    mem.WriteU32(c.SP + 24u, 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 24u, 0u);
                    c.RA = 2147723404u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    FETextRender_FullTextFade__FiPcss13tMenuTextType14tMenuTextStates(c, m);
                    // The table base is rebuilt in T0 because S3 now holds the row's position
                    // argument. S0 = base plus player index addresses that player's byte at +72.
                    c.T0 = 2148597760u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0);
                    uint after_33 = c.T0;
                    c.T0 = c.T0 + 22712u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 8, (short)22712, c.T0, after_33);
                    uint after_34 = c.S2;
                    uint after_35 = c.T0;
                    c.S0 = after_34 + after_35;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 18, 8, c.S0, after_34, after_35);
                    c.V0 = mem.ReadU8(c.S0 + 72u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    // When the byte is 1, TextSys_Word(800) is used as the format with no extra
                    // value. Otherwise TextSys_Word(799) is used, and the byte is passed in A2 as
                    // sprintf's first value argument, so a byte of 3 is formatted into the text.
                    if (c.V0 == c.S7)
                    {
                        c.A0 = 800u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                        c.RA = 2147723440u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        nfs4_nfs4.TextSys_Word__Fi(c, m);
                        uint after_37 = c.SP;
                        c.A0 = c.SP + 32u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)32, c.A0, after_37);
                        c.A1 = c.V0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
                        c.RA = 2147723452u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        nfs4_nfs4.sprintf(c, m);
                    }
                    else
                    {
                        c.A0 = 799u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                        c.RA = 2147723468u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        nfs4_nfs4.TextSys_Word__Fi(c, m);
                        uint after_36 = c.SP;
                        c.A0 = c.SP + 32u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)32, c.A0, after_36);
                        // The byte is read again from S0+72. S0 still holds the base-plus-index
                        // address because no call has run since it was set.
                        c.A2 = mem.ReadU8(c.S0 + 72u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(6);
                        c.A1 = c.V0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
                        c.RA = 2147723484u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        nfs4_nfs4.sprintf(c, m);
                    }
                    // The formatted text in SP+32 is drawn under the name, with
                    // func_800B9F58(764), the same S3 position argument, and stack slots 11, 2 and
                    // 1.
                    c.A0 = 764u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    c.RA = 2147723492u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.func_800B9F58(c, m);
                    c.A0 = c.S3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
                    uint after_38 = c.V0;
                    c.S0 = c.V0 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 2, 16, c.S0, after_38);
                    uint after_39 = c.S0;
                    c.S0 = (uint)((int)c.S0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 16, 16, c.S0, after_39);
                    c.RA = 2147723508u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.func_800B9F78(c, m);
                    c.A0 = c.S5;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0);
                    uint after_40 = c.SP;
                    c.A1 = c.SP + 32u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, (short)32, c.A1, after_40);
                    c.A2 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 16, c.A2);
                    uint after_41 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, after_41);
                    uint after_42 = c.V0;
                    c.A3 = (uint)((int)c.V0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 2, 16, c.A3, after_42);
                    mem.WriteU32(c.SP + 16u, c.S6);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 16u, c.S6);
                    mem.WriteU32(c.SP + 20u, c.S4);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 20u, c.S4);
                    mem.WriteU32(c.SP + 24u, c.S7);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.SP + 24u, c.S7);
                    c.RA = 2147723544u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    FETextRender_FullTextFade__FiPcss13tMenuTextType14tMenuTextStates(c, m);
                    uint after_43 = c.S2;
                    c.S2 = c.S2 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)1, c.S2, after_43);
                    uint after_44 = c.S2;
                    // The loop leaves once S2 reaches 2, and S3 only advances while it continues,
                    // so the rows use 788 and 789.
                    c.V0 = ((int)after_44 < 2 ? 1u : 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 18, (short)2, c.V0, after_44);
                    if (c.V0 == 0) break;
                    uint after_45 = c.S3;
                    c.S3 = c.S3 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)1, c.S3, after_45);
                }
                uint after_46 = c.S3;
                c.S3 = c.S3 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)1, c.S3, after_46);
                // The heading takes its first value from func_800B9F58(759) and A3 from
                // func_800B9F78(765). It is drawn with A1 = 706 and stack slots 2, 2 and 11.
                c.A0 = 759u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.RA = 2147723568u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F58(c, m);
                c.A0 = 765u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                uint after_47 = c.V0;
                c.S0 = c.V0 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 2, 16, c.S0, after_47);
                uint after_48 = c.S0;
                c.S0 = (uint)((int)c.S0 >> 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 16, 16, c.S0, after_48);
                c.RA = 2147723584u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F78(c, m);
                c.A0 = c.S5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0);
                c.A1 = 706u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                c.A2 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 16, c.A2);
                uint after_49 = c.V0;
                c.V0 = c.V0 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, after_49);
                uint after_50 = c.V0;
                c.A3 = (uint)((int)c.V0 >> 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 2, 16, c.A3, after_50);
                c.V0 = 2u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.SP + 16u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                mem.WriteU32(c.SP + 20u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                mem.WriteU32(c.SP + 24u, c.S6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 24u, c.S6);
                c.RA = 2147723624u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                FETextRender_MenuTextPositionedJustifyFade__Fissss14tMenuTextState13tMenuTextType(c, m);
                // TextSys_Word(706) is measured with textpixels, and the width is kept in S1 for
                // the square behind the heading.
                c.A0 = 706u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.RA = 2147723632u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                c.A0 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
                c.RA = 2147723640u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.textpixels(c, m);
                c.A0 = 759u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.S1 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 2, c.S1);
                c.RA = 2147723652u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F58(c, m);
                c.A0 = 765u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                uint after_51 = c.S1;
                // S0 = the func_800B9F58(759) value minus half the width, using an arithmetic
                // shift, so a span of S1 is centred on it. For example, 160 and width 64 give a
                // start of 128, covering 128 through 191.
                c.V1 = (uint)((int)c.S1 >> 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 17, 1, c.V1, after_51);
                uint after_52 = c.V0;
                uint after_53 = c.V1;
                c.S0 = after_52 - after_53;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 2, 3, c.S0, after_52, after_53);
                c.RA = 2147723668u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F78(c, m);
                // PSXDrawSquare gets 0, the centred start, the func_800B9F78(765) value minus 1,
                // the width, and 9 in the first stack slot.
                c.A0 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                c.A1 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                uint after_54 = c.V0;
                c.A2 = c.V0 - 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 2, (short)(-1), c.A2, after_54);
                c.A3 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 17, c.A3);
                c.V0 = 9u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.SP + 16u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                c.RA = 2147723696u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                PSXDrawSquare__Fiiiii(c, m);
                // S3 becomes a fixed address whose word at +7252 is a pointer. It is reread before
                // DrawBackgroundImage rather than cached.
                c.S3 = 2147811328u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(19, c.S3);
                c.A0 = mem.ReadU32(c.S3 + 7252u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S3 + 7252u, c.A0);
                c.V0 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                uint after_55 = c.A0;
                c.A0 = c.A0 + 1248u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)1248, c.A0, after_55);
                // The divisor is the halfword at that pointer +1248+16, sign-extended into A1. V1
                // keeps the value shifted left by 16 so it can be halved below without another
                // load.
                c.V1 = mem.ReadU16(c.A0 + 16u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0 + 16u, c.V1);
                // The dividend is the word at a second fixed address minus 4212.
                c.V0 = mem.ReadU32(c.V0 + 4294963084u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 4294963084u, c.V0);
                uint after_56 = c.V1;
                c.V1 = c.V1 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 16, c.V1, after_56);
                uint after_57 = c.V1;
                c.A1 = (uint)((int)c.V1 >> 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 3, 16, c.A1, after_57);
                uint after_58 = c.V0;
                uint after_59 = c.A1;
                // A divisor of 0 leaves LO and HI unchanged. The int.MinValue / -1 case gets LO =
                // int.MinValue and HI = 0 directly, because C# would throw OverflowException for
                // that division.
                if (after_59 != 0) {
                    if (after_58 == 2147483648u && after_59 == 4294967295u) {
                        c.LO = 2147483648u;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)after_58 / (int)after_59);
                        c.HI = (uint)((int)after_58 % (int)after_59);
                    }
                }
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Div(2, 5, c.HI, c.LO, after_58, after_59, true);
                // Bios.Break runs when the divisor is 0, and again below when the divisor is -1
                // and the dividend is int.MinValue. These are the same two cases the division step
                // handled specially.
                if (c.A1 == 0) Bios.Break(c, m);
                c.At = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(1, c.At);
                if (c.A1 != c.At)
                {
                    c.At = 2147483648u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    c.At = 2147483648u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                    if (c.V0 == c.At) Bios.Break(c, m);
                }
                // S1 takes the remainder from HI, whose sign follows the dividend as in C#'s %
                // operator. A dividend of 180 with divisor 100 gives 80.
                c.S1 = c.HI;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(17, c.S1, c.HI);
                // A0 gets the signed halfword at pointer+1248+20, which is subtracted to form S2
                // below.
                c.A0 = (uint)(short)mem.ReadU16(c.A0 + 20u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.A0 + 20u, c.A0);
                uint after_60 = c.V1;
                // Shifting the stored value<<16 right by 17 gives floor(divisor/2), and 2 is then
                // subtracted. A divisor of 100 gives 48, and -7 gives -6.
                c.V0 = (uint)((int)c.V1 >> 17);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 17, c.V0, after_60);
                uint after_61 = c.V0;
                c.V0 = c.V0 + 4294967294u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-2), c.V0, after_61);
                uint after_62 = c.V1;
                // Adding the sign bit before the shift halves the divisor toward zero. 100 gives
                // 50, and -7 gives (-7+1)>>1 = -3.
                c.V1 = c.V1 >> 31;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 3, 31, c.V1, after_62);
                uint after_63 = c.A1;
                uint after_64 = c.V1;
                c.V1 = after_63 + after_64;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 5, 3, c.V1, after_63, after_64);
                uint after_65 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 1, c.V1, after_65);
                uint after_66 = c.V1;
                uint after_67 = c.S1;
                c.V1 = ((int)after_66 < (int)after_67 ? 1u : 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(3, 3, 17, c.V1, after_66, after_67);
                // The remainder is folded about half the divisor. With divisor 100, a remainder of
                // 30 stays 30, and a remainder of 80 becomes 100-80 = 20. For a positive divisor
                // and a growing dividend, S1 climbs from 0 to 50 and back. S2 is the halved
                // divisor minus 2, minus the +20 halfword, in both branches.
                if (c.V1 == 0)
                {
                    uint after_68 = c.V0;
                    uint after_69 = c.A0;
                    c.S2 = after_68 - after_69;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(18, 2, 4, c.S2, after_68, after_69);
                }
                else
                {
                    uint after_70 = c.V0;
                    uint after_71 = c.A0;
                    c.S2 = after_70 - after_71;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(18, 2, 4, c.S2, after_70, after_71);
                    uint after_72 = c.A1;
                    uint after_73 = c.S1;
                    c.S1 = after_72 - after_73;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(17, 5, 17, c.S1, after_72, after_73);
                }
                // This constant word is stored at SP+92, inside the block at SP+88 that is passed
                // to the third DrawShapeExtended call.
                c.V0 = 2621440u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                uint after_74 = c.V0;
                c.V0 = c.V0 | 10280u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)10280, c.V0, after_74);
                c.A0 = 765u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                mem.WriteU32(c.SP + 92u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 92u, c.V0);
                c.RA = 2147723832u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F78(c, m);
                // The first shape gets 40, 0, S2+S1 and the func_800B9F78(765) value plus 1, with
                // stack slots: the halfword at FP+92, 1 and 0.
                c.A0 = 40u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.A1 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                uint after_75 = c.S2;
                uint after_76 = c.S1;
                c.A2 = after_75 + after_76;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 18, 17, c.A2, after_75, after_76);
                uint after_77 = c.V0;
                c.A3 = c.V0 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 2, (short)1, c.A3, after_77);
                c.V0 = (uint)(short)mem.ReadU16(c.FP + 92u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.FP + 92u, c.V0);
                // S0 = 1 is used both as the [SP+20] argument and as the offset added to the
                // second func_800B9F78 result.
                c.S0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                mem.WriteU32(c.SP + 20u, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 20u, c.S0);
                mem.WriteU32(c.SP + 24u, 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 24u, 0u);
                mem.WriteU32(c.SP + 16u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                c.RA = 2147723872u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                c.A0 = 765u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.RA = 2147723880u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F78(c, m);
                // The second shape mirrors the first at S2-S1, so the two sit S1 on either side of
                // S2. For example, S2 = 40 and S1 = 20 place them at 60 and 20.
                c.A0 = 40u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.A1 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                uint after_78 = c.S2;
                uint after_79 = c.S1;
                c.A2 = after_78 - after_79;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 18, 17, c.A2, after_78, after_79);
                c.V1 = (uint)(short)mem.ReadU16(c.FP + 92u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.FP + 92u, c.V1);
                uint after_80 = c.V0;
                uint after_81 = c.S0;
                c.A3 = after_80 + after_81;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 2, 16, c.A3, after_80, after_81);
                mem.WriteU32(c.SP + 20u, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 20u, c.S0);
                mem.WriteU32(c.SP + 24u, 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 24u, 0u);
                mem.WriteU32(c.SP + 16u, c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                c.RA = 2147723916u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                // The third shape gets 39, 1024, 0, -1, the halfword at FP+92, 0, and a pointer to
                // the SP+88 block.
                c.A0 = 39u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.A1 = 1024u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                c.A2 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
                c.A3 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                c.V1 = (uint)(short)mem.ReadU16(c.FP + 92u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.FP + 92u, c.V1);
                uint after_82 = c.SP;
                c.V0 = c.SP + 88u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, (short)88, c.V0, after_82);
                mem.WriteU32(c.SP + 20u, 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 20u, 0u);
                mem.WriteU32(c.SP + 24u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                mem.WriteU32(c.SP + 16u, c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                c.RA = 2147723956u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                // DrawBackgroundImage gets the object pointer, 10, 29, the pointer word at S3+7252
                // (without the +1248 offset used above), and 0 in the first stack slot.
                c.A0 = c.FP;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 30, c.A0);
                c.A1 = 10u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                c.A3 = mem.ReadU32(c.S3 + 7252u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.S3 + 7252u, c.A3);
                c.A2 = 29u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                mem.WriteU32(c.SP + 16u, 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16u, 0u);
                c.RA = 2147723980u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                DrawBackgroundImage__7tScreeniiP18tTexture_ShapeInfoi(c, m);
                // The epilogue reloads every saved register from the offsets used in the prologue
                // and then releases the 208-byte frame, so the caller gets back its S0–S7, FP, RA
                // and SP.
                c.RA = mem.ReadU32(c.SP + 204u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 204u, c.RA);
                c.FP = mem.ReadU32(c.SP + 200u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, c.SP + 200u, c.FP);
                c.S7 = mem.ReadU32(c.SP + 196u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.SP + 196u, c.S7);
                c.S6 = mem.ReadU32(c.SP + 192u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 192u, c.S6);
                c.S5 = mem.ReadU32(c.SP + 188u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 188u, c.S5);
                c.S4 = mem.ReadU32(c.SP + 184u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 184u, c.S4);
                c.S3 = mem.ReadU32(c.SP + 180u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 180u, c.S3);
                c.S2 = mem.ReadU32(c.SP + 176u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 176u, c.S2);
                c.S1 = mem.ReadU32(c.SP + 172u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 172u, c.S1);
                c.S0 = mem.ReadU32(c.SP + 168u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 168u, c.S0);
                uint before_0 = c.SP;
                c.SP = c.SP + 208u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)208, c.SP, before_0);
        }

    }
}
