/*
 * Fills the record at A0 (kept in S2) from serialized groups reached through A1 (kept in S5),
 * passing A2 (kept in S4) unchanged as the third argument of every LocateCreateGroupType call. It
 * first copies header fields from group 0x1C. Then, based on the flag word at 0x801144B0, it
 * either builds trimmed copies of groups 0xB and 3 with CreateLiteGroupDataSize and remaps
 * out-of-range indices to 0x7F, or looks up or creates both groups directly. A counting pass then
 * bumps a global word once per type-5 record in the S2+0x40 block. Finally it stores pointers for
 * more than a dozen further group types into S2, three of them derived from counts in group 0x1B.
 * All arguments, results and callee-saved values travel through the shared CpuContext registers
 * and a 0x30-byte emulated stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4 {
    /// <summary>
    /// Arguments arrive in c.A0–c.A2 and no result is left on purpose; callers rely only on S0–S5,
    /// RA and SP being as they were on entry, which the epilogue restores from the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008BE88_Orig(CpuContext c, IMemory m) {
        // The cast requires the IMemory passed in to be a PSMemory; any other implementation
        // throws InvalidCastException before anything is written.
        PSMemory b = (PSMemory)m;
        // t and the temp_ locals keep the value a register had before an update, so each Pgxp hook
        // receives both the old and the new value of the same step.
        uint t;
        uint temp_a0;
        uint temp_a1;
        uint temp_a1_2;
        uint temp_a2;
        uint temp_a2_2;
        uint temp_a3;
        uint temp_a3_2;
        uint temp_a3_3;
        uint temp_s0;
        uint temp_s3;
        uint temp_t0;
        uint temp_t0_2;
        uint temp_v0;
        uint temp_v0_2;
        uint temp_v0_3;
        uint temp_v0_4;
        uint temp_v1;
        uint temp_v1_2;
        uint temp_v1_3;
        uint temp_v1_4;
        uint temp_v1_5;
        uint temp_v1_6;

        // Reserves a 0x30-byte frame; S0–S5 and RA are saved in slots 0x10–0x28 and reloaded at
        // the end, so any new exit path must run that same restore sequence.
        t = c.SP;
        c.SP = c.SP - 0x30u;
        // Every memory or register step is followed by a PgxpCpu call behind Pgxp.CpuTracking that
        // uses MIPS register numbers (2–3 V0–V1, 4–7 A0–A3, 16–21 S0–S5, 29 SP, 31 RA); when
        // tracking is off each costs only the flag check.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-0x30, c.SP, t);
        b.WriteU32(c.SP + 0x18u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18u, c.S2);
        // The arguments are copied into callee-saved registers because every called locator
        // overwrites A0–A3 and V0.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        b.WriteU32(c.SP + 0x24u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x24u, c.S5);
        c.S5 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
        b.WriteU32(c.SP + 0x20u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x20u, c.S4);
        c.S4 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
        // First lookup: LocateGroupType(S5, 0x1C, 0); the pointer it returns in V0 is read from
        // directly below.
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        c.A1 = 0x1Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        b.WriteU32(c.SP + 0x28u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x28u, c.RA);
        b.WriteU32(c.SP + 0x1Cu, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1Cu, c.S3);
        b.WriteU32(c.SP + 0x14u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14u, c.S1);
        b.WriteU32(c.SP + 0x10u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
        // RA gets the address just after the call, as a MIPS jal would set it, so the callee sees
        // the same return address; each later call repeats this.
        c.RA = 0x8008BEC4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        LocateGroupType__15SerializedGroupii(c, m);
        temp_v0 = c.V0;
        // A0 points 0x10 bytes into the returned group, so A0+0xA is group offset 0x1A; that
        // halfword goes to S2+0x68.
        c.A0 = c.V0 + 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)0x10, c.A0, temp_v0);
        c.V1 = b.ReadU16(c.A0 + 0xAu);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 0xAu, c.V1);
        b.WriteU16(c.S2 + 0x68u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + 0x68u, c.V1);
        // Each ReadWordLeft/ReadWordRight pair at addr+3 and addr builds one 32-bit word from an
        // address that need not be 4-aligned, and the WriteWordLeft/WriteWordRight pair stores it
        // the same way; the eight pairs copy group bytes 0x20–0x3F to S2+0x00–0x1F, and Pgxp only
        // invalidates T3 and the target memory because partial loads carry no tracked value.
        c.T3 = b.ReadWordLeft(c.T3, c.V0 + 0x23u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = b.ReadWordRight(c.T3, c.V0 + 0x20u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        b.WriteWordLeft(c.S2 + 0x3u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x3u, c.T3);
        b.WriteWordRight(c.S2, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2, c.T3);
        c.T3 = b.ReadWordLeft(c.T3, c.V0 + 0x27u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = b.ReadWordRight(c.T3, c.V0 + 0x24u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        b.WriteWordLeft(c.S2 + 0x7u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x7u, c.T3);
        b.WriteWordRight(c.S2 + 0x4u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x4u, c.T3);
        c.T3 = b.ReadWordLeft(c.T3, c.V0 + 0x2Bu);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = b.ReadWordRight(c.T3, c.V0 + 0x28u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        b.WriteWordLeft(c.S2 + 0xBu, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0xBu, c.T3);
        b.WriteWordRight(c.S2 + 0x8u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x8u, c.T3);
        c.T3 = b.ReadWordLeft(c.T3, c.V0 + 0x2Fu);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = b.ReadWordRight(c.T3, c.V0 + 0x2Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        b.WriteWordLeft(c.S2 + 0xFu, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0xFu, c.T3);
        b.WriteWordRight(c.S2 + 0xCu, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0xCu, c.T3);
        c.T3 = b.ReadWordLeft(c.T3, c.V0 + 0x33u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = b.ReadWordRight(c.T3, c.V0 + 0x30u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        b.WriteWordLeft(c.S2 + 0x13u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x13u, c.T3);
        b.WriteWordRight(c.S2 + 0x10u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x10u, c.T3);
        c.T3 = b.ReadWordLeft(c.T3, c.V0 + 0x37u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = b.ReadWordRight(c.T3, c.V0 + 0x34u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        b.WriteWordLeft(c.S2 + 0x17u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x17u, c.T3);
        b.WriteWordRight(c.S2 + 0x14u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x14u, c.T3);
        c.T3 = b.ReadWordLeft(c.T3, c.V0 + 0x3Bu);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = b.ReadWordRight(c.T3, c.V0 + 0x38u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        b.WriteWordLeft(c.S2 + 0x1Bu, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x1Bu, c.T3);
        b.WriteWordRight(c.S2 + 0x18u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x18u, c.T3);
        c.T3 = b.ReadWordLeft(c.T3, c.V0 + 0x3Fu);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = b.ReadWordRight(c.T3, c.V0 + 0x3Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        b.WriteWordLeft(c.S2 + 0x1Fu, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x1Fu, c.T3);
        b.WriteWordRight(c.S2 + 0x1Cu, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x1Cu, c.T3);
        // A0 is still group+0x10, so this copies the halfword at group offset 0x1C to S2+0x6A.
        c.V0 = b.ReadU16(c.A0 + 0xCu);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0xCu, c.V0);
        b.WriteU16(c.S2 + 0x6Au, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 0x6Au, c.V0);
        // Only a flag word of exactly 1 takes the trimming branch; every other value takes the
        // else branch that looks up or creates groups 3 and 0xB directly.
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = b.ReadU32(c.V0 + 0x44B0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x44B0u, c.V1);
        c.V0 = 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // skipCount is set only when the S2+0x50 block exists but S2+0x40 is zero, which skips the
        // record-counting pass that follows both branches.
        bool skipCount = false;
        if (c.V1 == c.V0) {
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            c.A1 = 0xBu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // Looks up group 0xB into S3 and group 3 into S1 with third argument 0; either may
            // come back zero, and each is tested before its block is built.
            c.RA = 0x8008BFD0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            LocateGroupType__15SerializedGroupii(c, m);
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            c.A1 = 0x3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            c.RA = 0x8008BFE4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            LocateGroupType__15SerializedGroupii(c, m);
            bool firstCreated = false;
            // With no group 0xB there are no entries to scan; firstCreated stays false, so S2+0x50
            // is set to zero below.
            if (c.S3 == 0u) {
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            } else {
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                // S0 is the entry count read from S3+0xC; A1 walks 20-byte entries starting at
                // S3+0x10 with A2 as the index. T2 = 0x7F is the skip marker, T1 = -1 ends the
                // record walk and T0 = 5 is the required record type.
                c.S0 = b.ReadU32(c.S3 + 0xCu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S3 + 0xCu, c.S0);
                c.T2 = 0x7Fu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                c.T1 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                c.T0 = 0x5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                temp_s3 = c.S3;
                c.A1 = c.S3 + 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, (short)0x10, c.A1, temp_s3);
                // Counts the leading entries that pass; the first failing entry breaks out before
                // A2 is incremented, so it is not counted. The comparison is signed, so a zero or
                // negative count ends the loop at once.
                while (true) {
                    Interrupts.Poll(c, m);
                    temp_a2 = c.A2;
                    temp_s0 = c.S0;
                    c.V0 = ((int)temp_a2 < (int)temp_s0) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 16, c.V0, temp_a2, temp_s0);
                    if (c.V0 == 0u) break;
                    // The byte at entry+0x12 indexes a record of group 3; an entry holding 0x7F
                    // passes with no further check.
                    c.V0 = b.ReadU8(c.A1 + 0x12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != c.T2) {
                        c.V1 = b.ReadU8(c.A1 + 0x12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        // An index that is not below group 3's record count (the word at S1+0xC,
                        // signed compare) stops the scan.
                        c.V0 = b.ReadU32(c.S1 + 0xCu);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0xCu, c.V0);
                        temp_v1 = c.V1;
                        temp_v0_2 = c.V0;
                        c.V0 = ((int)temp_v1 < (int)temp_v0_2) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, temp_v1, temp_v0_2);
                        if (c.V0 == 0u) {
                            t = c.S1;
                            c.A0 = c.S1 + 0x10u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)0x10, c.A0, t);
                            break;
                        }
                        // Records start at S1+0x10 and each begins with a signed halfword holding
                        // its own length, so record k is reached by adding k lengths. V1 is
                        // pre-decremented, so k = 0 skips the walk; for k = 2, V1 = 1, the first
                        // pass adds len0 and leaves V1 = 0, the second pass reads len1 and exits
                        // at -1, and the add after the loop lands on record 2.
                        t = c.S1;
                        c.A0 = c.S1 + 0x10u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)0x10, c.A0, t);
                        temp_v1 = c.V1;
                        c.V1 = c.V1 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-1, c.V1, temp_v1);
                        if (c.V1 != c.T1) {
                            c.A3 = 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.V0 = (uint)(short)b.ReadU16(c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                                temp_v1 = c.V1;
                                c.V1 = c.V1 - 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-1, c.V1, temp_v1);
                                if (c.V1 == c.A3) break;
                                temp_a0 = c.A0;
                                temp_v0_2 = c.V0;
                                c.A0 = temp_a0 + temp_v0_2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, temp_a0, temp_v0_2);
                            }
                            temp_a0 = c.A0;
                            temp_v0_2 = c.V0;
                            c.A0 = temp_a0 + temp_v0_2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, temp_a0, temp_v0_2);
                        }
                        // The addressed record passes only if its address is nonzero, its type
                        // byte at +2 is 5 and its byte at +0x23 is zero; otherwise the scan stops.
                        if (c.A0 == 0u) break;
                        c.V0 = b.ReadU8(c.A0 + 0x2u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != c.T0) break;
                        c.V0 = b.ReadU8(c.A0 + 0x23u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != 0u) break;
                    }
                    // Moves to the next 20-byte entry and counts the one just accepted.
                    temp_a1 = c.A1;
                    c.A1 = c.A1 + 0x14u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x14, c.A1, temp_a1);
                    temp_a2 = c.A2;
                    c.A2 = c.A2 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, temp_a2);
                }
                // S0 holds the number of accepted leading entries; when it is zero no copy is
                // created and S2+0x50 is set to zero.
                c.S0 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
                if (c.S0 == 0u) {
                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                } else {
                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.A2 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                    temp_s0 = c.S0;
                    // The size argument is S0 * 20, built as ((S0 << 2) + S0) << 2; for S0 = 3:
                    // 12, then 15, then 60 bytes, exactly the accepted entries.
                    c.A3 = c.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 16, 2, c.A3, temp_s0);
                    temp_a3 = c.A3;
                    temp_a3_2 = c.S0;
                    c.A3 = temp_a3 + temp_a3_2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 16, c.A3, temp_a3, temp_a3_2);
                    temp_a3_3 = c.A3;
                    c.A3 = c.A3 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, temp_a3_3);
                    c.RA = 0x8008C0B0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Called as CreateLiteGroupDataSize(S5, S3, S4, size).
                    CreateLiteGroupDataSize__15SerializedGroupP15SerializedGroupP9SimpleMemi(c, m);
                    // The returned block is stored at S2+0x50 and its first word is set to the
                    // accepted count, which the remapping step below reads back as its entry
                    // count.
                    b.WriteU32(c.S2 + 0x50u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x50u, c.V0);
                    b.WriteU32(c.V0, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0, c.S0);
                    firstCreated = true;
                }
            }
            // Reached when group 0xB is missing or has no accepted entries; either way S2+0x50
            // ends as zero.
            if (!firstCreated) {
                b.WriteU32(c.S2 + 0x50u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 0x50u, 0u);
            }
            bool secondCreated = false;
            // Second scan, over group 3's records directly: S0 counts accepted records, A3 sums
            // their lengths and V1 walks them from S1+0x10. A2 = 5 and A1 = 1 are the two accepted
            // type bytes.
            if (c.S1 == 0u) {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            } else {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.A0 = b.ReadU32(c.S1 + 0xCu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0xCu, c.A0);
                c.A3 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                t = c.S1;
                c.V1 = c.S1 + 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, (short)0x10, c.V1, t);
                c.A2 = 0x5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A1 = 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // A record passes if its type byte is 1, or 5 with a zero byte at +0x23; any other
                // record stops the count. With types [1, 5, 1, 7] and zero +0x23 bytes, S0 = 3 and
                // A3 = len0 + len1 + len2.
                while (true) {
                    Interrupts.Poll(c, m);
                    temp_s0 = c.S0;
                    temp_a0 = c.A0;
                    c.V0 = ((int)temp_s0 < (int)temp_a0) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 4, c.V0, temp_s0, temp_a0);
                    if (c.V0 == 0u) break;
                    c.V0 = b.ReadU8(c.V1 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == c.A2) {
                        c.V0 = b.ReadU8(c.V1 + 0x23u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != 0u) break;
                    } else if (c.V0 != c.A1) {
                        break;
                    }
                    c.V0 = (uint)(short)b.ReadU16(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
                    temp_s0 = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, temp_s0);
                    temp_a3 = c.A3;
                    temp_v0 = c.V0;
                    c.A3 = temp_a3 + temp_v0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, temp_a3, temp_v0);
                    temp_v1_3 = c.V1;
                    temp_v0_2 = c.V0;
                    c.V1 = temp_v1_3 + temp_v0_2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_3, temp_v0_2);
                }
                // Unlike the first scan, the create call happens even when S0 is zero, and its
                // size in A3 is the summed byte length, not a count times 20.
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.A2 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                c.RA = 0x8008C13Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CreateLiteGroupDataSize__15SerializedGroupP15SerializedGroupP9SimpleMemi(c, m);
                // The block lands at S2+0x40 with the accepted record count in its first word;
                // both the remap limit and the counting pass read it from there.
                b.WriteU32(c.S2 + 0x40u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x40u, c.V0);
                b.WriteU32(c.V0, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0, c.S0);
                secondCreated = true;
            }
            // Without group 3 the S2+0x40 field is zero.
            if (!secondCreated) {
                b.WriteU32(c.S2 + 0x40u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 0x40u, 0u);
            }
            // Remapping runs only when both blocks exist; a nonzero S2+0x50 with a zero S2+0x40
            // sets skipCount instead.
            c.V1 = b.ReadU32(c.S2 + 0x50u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x50u, c.V1);
            if (c.V1 != 0u) {
                c.V0 = b.ReadU32(c.S2 + 0x40u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x40u, c.V0);
                if (c.V0 == 0u) {
                    c.A3 = 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    skipCount = true;
                } else {
                    c.A3 = 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    // A1 is the accepted entry count from the first word of the S2+0x50 block, and
                    // A0 is S3+0x10 + A1 * 20, just past the last accepted entry of group 0xB
                    // itself; for a count of 3: 12, 15, 60, so A0 = S3+0x4C.
                    c.A1 = b.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1, c.A1);
                    c.A2 = 0x7Fu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    temp_s3 = c.S3;
                    c.V1 = c.S3 + 0x10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 19, (short)0x10, c.V1, temp_s3);
                    temp_a1 = c.A1;
                    c.V0 = c.A1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, temp_a1);
                    temp_v0 = c.V0;
                    temp_a1_2 = c.A1;
                    c.V0 = temp_v0 + temp_a1_2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, temp_v0, temp_a1_2);
                    temp_v0_2 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_2);
                    temp_v0_3 = c.V0;
                    temp_v1 = c.V1;
                    c.A0 = temp_v0_3 + temp_v1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 3, c.A0, temp_v0_3, temp_v1);
                    bool reachedEnd = false;
                    // Walks the accepted entries backward from index A1-1 down to 0, with A0
                    // dropping 20 bytes each time A1 drops by one; A1 reaching -1 sets reachedEnd
                    // and ends both loops.
                    while (true) {
                        Interrupts.Poll(c, m);
                        temp_a1_2 = c.A1;
                        c.A1 = c.A1 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-1, c.A1, temp_a1_2);
                        while (true) {
                            Interrupts.Poll(c, m);
                            if (c.A1 == c.A3) {
                                temp_a0 = c.A0;
                                c.A0 = c.A0 - 0x14u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-0x14, c.A0, temp_a0);
                                reachedEnd = true;
                                break;
                            }
                            temp_a0 = c.A0;
                            c.A0 = c.A0 - 0x14u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-0x14, c.A0, temp_a0);
                            // The limit is reread from the first word of the S2+0x40 block on each
                            // pass. Entries whose index byte is below it are left as they are; the
                            // others break out and are rewritten to 0x7F.
                            c.V0 = b.ReadU32(c.S2 + 0x40u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x40u, c.V0);
                            c.V1 = b.ReadU8(c.A0 + 0x12u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.V0 = b.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                            temp_v1_2 = c.V1;
                            temp_v0_4 = c.V0;
                            c.V1 = ((int)temp_v1_2 < (int)temp_v0_4) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, temp_v1_2, temp_v0_4);
                            // For limit 2 and index bytes [0, 5, 1], entries 2 and 0 are kept and
                            // entry 1 becomes 0x7F; an entry already holding 0x7F is rewritten
                            // with the same value whenever the limit is at most 0x7F.
                            if (c.V1 == 0u) break;
                            temp_a1_2 = c.A1;
                            c.A1 = c.A1 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-1, c.A1, temp_a1_2);
                        }
                        if (reachedEnd) break;
                        // The decrement and increment cancel out, leaving A1 on the entry just
                        // examined; the outer loop's own decrement moves to the next one.
                        temp_a1_2 = c.A1;
                        c.A1 = c.A1 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-1, c.A1, temp_a1_2);
                        temp_a1 = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, temp_a1);
                        // The write changes the entry inside group 0xB in place.
                        b.WriteU8(c.A0 + 0x12u, (byte)c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x12u, c.A2);
                    }
                }
            }
        } else {
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            c.A1 = 0x3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 0x8008BFA4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            LocateCreateGroupType__15SerializedGroupiP9SimpleMemi(c, m);
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            c.A1 = 0xBu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            b.WriteU32(c.S2 + 0x40u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x40u, c.V0);
            c.RA = 0x8008BFBCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            LocateCreateGroupType__15SerializedGroupiP9SimpleMemi(c, m);
            b.WriteU32(c.S2 + 0x50u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x50u, c.V0);
        }
        // The counting pass runs after both branches unless skipCount was set.
        if (!skipCount) {
            c.V0 = b.ReadU32(c.S2 + 0x40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x40u, c.V0);
            // With no S2+0x40 block, A0 is set but nothing is read.
            if (c.V0 == 0u) {
                temp_v0_2 = c.V0;
                c.A0 = c.V0 + 0x4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)0x4, c.A0, temp_v0_2);
            } else {
                temp_v0_4 = c.V0;
                c.A0 = c.V0 + 0x4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)0x4, c.A0, temp_v0_4);
                // A1 is the record count from the block's first word; records start at V0+4 and
                // are walked by their halfword lengths. A non-positive count skips the loop, and
                // since A1 > 0 otherwise, the do-while body runs at least once.
                c.A1 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
                if ((int)c.A1 <= 0) {
                    c.V1 = 0x0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                } else {
                    c.V1 = 0x0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                    c.A2 = 0x5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    do {
                        Interrupts.Poll(c, m);
                        c.V0 = b.ReadU8(c.A0 + 0x2u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // Each record whose type byte at +2 is 5 increments the global word at
                        // 0x80140000 - 0x1848; nothing here resets that word, so repeated calls
                        // keep adding to it.
                        if (c.V0 == c.A2) {
                            c.V0 = 0x80140000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = b.ReadU32(c.V0 - 0x1848u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1848u, c.V0);
                            temp_v0 = c.V0;
                            c.V0 = c.V0 + 0x1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x1, c.V0, temp_v0);
                            c.At = 0x80140000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            b.WriteU32(c.At - 0x1848u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x1848u, c.V0);
                        }
                        // Moves to the next record by its signed length halfword and counts it,
                        // stopping when V1 reaches A1.
                        c.V0 = (uint)(short)b.ReadU16(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                        temp_v1_3 = c.V1;
                        c.V1 = c.V1 + 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x1, c.V1, temp_v1_3);
                        temp_a0 = c.A0;
                        temp_v0_2 = c.V0;
                        c.A0 = temp_a0 + temp_v0_2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, temp_a0, temp_v0_2);
                        temp_v1_4 = c.V1;
                        temp_a1 = c.A1;
                        c.V0 = ((int)temp_v1_4 < (int)temp_a1) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, temp_v1_4, temp_a1);
                    } while (c.V0 != 0u);
                }
            }
        }
        // Each of these calls is LocateCreateGroupType(S5, id, S4, 0). Group 0x15 goes to S2+0x44,
        // 0xA to S2+0x54, 5 to S2+0x4C, 6 to S2+0x48 and 9 to S2+0x58.
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        c.A1 = 0x15u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 0x8008C234u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        LocateCreateGroupType__15SerializedGroupiP9SimpleMemi(c, m);
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        c.A1 = 0xAu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        // Each result is stored after the next call's arguments are loaded but before that call,
        // while V0 still holds the previous result; moving a store past the following call would
        // save the wrong pointer.
        b.WriteU32(c.S2 + 0x44u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x44u, c.V0);
        c.RA = 0x8008C24Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        LocateCreateGroupType__15SerializedGroupiP9SimpleMemi(c, m);
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        c.A1 = 0x5u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        b.WriteU32(c.S2 + 0x54u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x54u, c.V0);
        c.RA = 0x8008C264u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        LocateCreateGroupType__15SerializedGroupiP9SimpleMemi(c, m);
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        c.A1 = 0x6u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        b.WriteU32(c.S2 + 0x4Cu, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x4Cu, c.V0);
        c.RA = 0x8008C27Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        LocateCreateGroupType__15SerializedGroupiP9SimpleMemi(c, m);
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        c.A1 = 0x9u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        b.WriteU32(c.S2 + 0x48u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x48u, c.V0);
        c.RA = 0x8008C294u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        LocateCreateGroupType__15SerializedGroupiP9SimpleMemi(c, m);
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        c.A1 = 0x17u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        b.WriteU32(c.S2 + 0x58u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x58u, c.V0);
        c.RA = 0x8008C2A8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Group 0x17 is only looked up (third argument 0) into S1, which becomes the first
        // argument of every remaining call.
        LocateGroupType__15SerializedGroupii(c, m);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 0x1Bu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x8008C2BCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Group 0x1B is located inside S1, and S0 points 0x10 bytes into it.
        LocateGroupType__15SerializedGroupii(c, m);
        temp_v0 = c.V0;
        c.S0 = c.V0 + 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)0x10, c.S0, temp_v0);
        // The first byte (the low byte, little-endian) of each of the six halfwords at S0+0xC
        // through S0+0x16 goes to S2+0x20 through S2+0x25. Arguments for the next call are loaded
        // between these copies.
        c.V0 = b.ReadU8(c.S0 + 0xCu);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        b.WriteU8(c.S2 + 0x20u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x20u, c.V0);
        c.V0 = b.ReadU8(c.S0 + 0xEu);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        b.WriteU8(c.S2 + 0x21u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x21u, c.V0);
        c.V0 = b.ReadU8(c.S0 + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        b.WriteU8(c.S2 + 0x22u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x22u, c.V0);
        c.V0 = b.ReadU8(c.S0 + 0x12u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A1 = 0x19u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        b.WriteU8(c.S2 + 0x23u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x23u, c.V0);
        c.V0 = b.ReadU8(c.S0 + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A2 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        b.WriteU8(c.S2 + 0x24u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x24u, c.V0);
        c.V0 = b.ReadU8(c.S0 + 0x16u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        b.WriteU8(c.S2 + 0x25u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x25u, c.V0);
        c.RA = 0x8008C30Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // LocateCreateGroupType(S1, 0x19, S4, 0); its result plus 4 is the base pointer P stored
        // at S2+0x28.
        LocateCreateGroupType__15SerializedGroupiP9SimpleMemi(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        temp_v0_2 = c.V0;
        c.V0 = c.V0 + 0x4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x4, c.V0, temp_v0_2);
        b.WriteU32(c.S2 + 0x28u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x28u, c.V0);
        // Three pointers follow P, each advanced by a signed halfword count times 6, computed as
        // ((n << 1) + n) << 1; with a count of 10 at S0+0xC, S2+0x2C = P+60. A negative count
        // moves the pointer backward.
        c.A2 = (uint)(short)b.ReadU16(c.S0 + 0xCu);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 0xCu, c.A2);
        c.A1 = 0x1Au;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        temp_a2 = c.A2;
        c.V1 = c.A2 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 1, c.V1, temp_a2);
        temp_v1 = c.V1;
        temp_a2_2 = c.A2;
        c.V1 = temp_v1 + temp_a2_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, temp_v1, temp_a2_2);
        temp_v1_2 = c.V1;
        c.V1 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, temp_v1_2);
        temp_v0_3 = c.V0;
        temp_v1_3 = c.V1;
        c.V0 = temp_v0_3 + temp_v1_3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_3, temp_v1_3);
        b.WriteU32(c.S2 + 0x2Cu, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x2Cu, c.V0);
        // This offset is cumulative: with 4 at S0+0xE, S2+0x30 = P+60+24 = P+84.
        c.A3 = (uint)(short)b.ReadU16(c.S0 + 0xEu);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 0xEu, c.A3);
        c.A2 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        temp_a3 = c.A3;
        c.V1 = c.A3 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 7, 1, c.V1, temp_a3);
        temp_v1_4 = c.V1;
        temp_a3_2 = c.A3;
        c.V1 = temp_v1_4 + temp_a3_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, temp_v1_4, temp_a3_2);
        temp_v1_5 = c.V1;
        c.V1 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, temp_v1_5);
        temp_v0_4 = c.V0;
        temp_v1_6 = c.V1;
        c.V0 = temp_v0_4 + temp_v1_6;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_4, temp_v1_6);
        b.WriteU32(c.S2 + 0x30u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x30u, c.V0);
        // The third count comes from S0+0x14; the halfwords at S0+0x10 and S0+0x12 only feed the
        // byte copies above.
        c.T0 = (uint)(short)b.ReadU16(c.S0 + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S0 + 0x14u, c.T0);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        temp_t0 = c.T0;
        c.V1 = c.T0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 1, c.V1, temp_t0);
        temp_v1_2 = c.V1;
        temp_t0_2 = c.T0;
        c.V1 = temp_v1_2 + temp_t0_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, temp_v1_2, temp_t0_2);
        temp_v1_3 = c.V1;
        c.V1 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, temp_v1_3);
        temp_v0_2 = c.V0;
        temp_v1 = c.V1;
        c.V0 = temp_v0_2 + temp_v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_2, temp_v1);
        b.WriteU32(c.S2 + 0x34u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x34u, c.V0);
        c.RA = 0x8008C370u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A1 = 0x1A, A2 and A3 were loaded during the pointer arithmetic; this result goes to
        // S2+0x38.
        LocateCreateGroupType__15SerializedGroupiP9SimpleMemi(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 0x25u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        b.WriteU32(c.S2 + 0x38u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x38u, c.V0);
        c.RA = 0x8008C388u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The remaining groups of S1 follow the same pattern: 0x25 goes to S2+0x3C, 0x18 to
        // S2+0x6C, 0x27 to S2+0x5C, 0x28 to S2+0x60 and 0x29 to S2+0x64.
        LocateCreateGroupType__15SerializedGroupiP9SimpleMemi(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 0x18u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        b.WriteU32(c.S2 + 0x3Cu, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x3Cu, c.V0);
        c.RA = 0x8008C3A0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        LocateCreateGroupType__15SerializedGroupiP9SimpleMemi(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 0x27u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        b.WriteU32(c.S2 + 0x6Cu, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x6Cu, c.V0);
        c.RA = 0x8008C3B8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        LocateCreateGroupType__15SerializedGroupiP9SimpleMemi(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 0x28u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        b.WriteU32(c.S2 + 0x5Cu, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x5Cu, c.V0);
        c.RA = 0x8008C3D0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        LocateCreateGroupType__15SerializedGroupiP9SimpleMemi(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 0x29u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        b.WriteU32(c.S2 + 0x60u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x60u, c.V0);
        c.RA = 0x8008C3E8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        LocateCreateGroupType__15SerializedGroupiP9SimpleMemi(c, m);
        b.WriteU32(c.S2 + 0x64u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x64u, c.V0);
        // Reloads RA and S0–S5 from the frame and releases the 0x30 bytes; A0–A3, T0–T3, V0 and V1
        // are left as the last steps set them.
        c.RA = b.ReadU32(c.SP + 0x28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x28u, c.RA);
        c.S5 = b.ReadU32(c.SP + 0x24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x24u, c.S5);
        c.S4 = b.ReadU32(c.SP + 0x20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x20u, c.S4);
        c.S3 = b.ReadU32(c.SP + 0x1Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1Cu, c.S3);
        c.S2 = b.ReadU32(c.SP + 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18u, c.S2);
        c.S1 = b.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
        c.S0 = b.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        t = c.SP;
        c.SP = c.SP + 0x30u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x30, c.SP, t);
    }
}
}
