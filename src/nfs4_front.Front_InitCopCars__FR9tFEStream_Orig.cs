/*
 * Fills a pair of halfword counters and two parallel lists inside the structure passed in A0,
 * working on the emulated MIPS registers in CpuContext and on PSMemory. A first scan over the
 * structure's 204-byte entries takes running maxima of two byte fields. If the words at +0x258 and
 * +0x25C are both non-zero, a search over 44-byte records appends at most one item and returns.
 * Otherwise a byte at a fixed address gates a path that chooses the counters, reads one word per
 * item from one of two fixed tables, and calls IsCarAnAddedModel (and possibly AddCarToIngameList)
 * for each item. S2 holds the structure pointer throughout, stack slots SP+0x10 and SP+0x14 serve
 * as by-pointer call arguments, and every exit goes through LeaveFrame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
public static partial class nfs4_front
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Front_InitCopCars__FR9tFEStream_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory implementation; every
        // read and write below goes through pm.
        var pm = (PSMemory)m;
        // Reserves a 64-byte frame laid out as: scratch word at 0x10, scratch byte at 0x14, S0 to
        // S7 at 0x18 to 0x34, RA at 0x38. LeaveFrame undoes exactly this layout. addr_664 keeps
        // the old SP only for the PGXP record.
        uint addr_664 = c.SP;
        c.SP = c.SP - 0x40;
        // Each Pgxp line mirrors the preceding operation using MIPS register numbers: 2 and 3 are
        // V0 and V1, 4 to 7 are A0 to A3, 16 to 23 are S0 to S7, 29 is SP and 31 is RA.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -64, c.SP, addr_664); }
        
        // Callee-saved registers are stored before they are reused. S2 and S3 are saved first
        // because they are reassigned right after.
        pm.WriteU32(c.SP + 0x20, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x20, c.S2); }

        // S2 keeps the structure pointer for the whole routine, because A0 is later reused both as
        // an address register and as a call argument.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
        // A1 and A2 start at 0 and become running maxima in the first scan. Starting at zero means
        // a negative byte at entry+8 can never pull A1 below 0.
        c.A1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        
        pm.WriteU32(c.SP + 0x24, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x24, c.S3); }
        
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 5, c.S3); }
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
        
        // RA must be preserved because the last loop loads RA before each of its two calls.
        pm.WriteU32(c.SP + 0x38, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x38, c.RA); }
        
        pm.WriteU32(c.SP + 0x34, c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 0x34, c.S7); }
        
        pm.WriteU32(c.SP + 0x30, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 0x30, c.S6); }
        
        pm.WriteU32(c.SP + 0x2C, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 0x2C, c.S5); }
        
        pm.WriteU32(c.SP + 0x28, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 0x28, c.S4); }
        
        pm.WriteU32(c.SP + 0x1C, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x1C, c.S1); }
        
        pm.WriteU32(c.SP + 0x18, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x18, c.S0); }

        // The signed halfword at +6 is the entry count that both scans over 204-byte entries use
        // as their bound. A count of zero or less skips the first scan.
        c.V1 = (uint)(short)pm.ReadU16(c.S2 + 0x6);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 0x6, c.V1); }
        c.V0 = 22;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        
        // SP+0x10 starts at the value in V0 and SP+0x14 as a zero byte. The last loop overwrites
        // SP+0x10 before passing its address as A1, and passes the address of SP+0x14 as A2.
        pm.WriteU32(c.SP + 0x10, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x10, c.V0); }
        
        pm.WriteU8(c.SP + 0x14, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x14, 0); }
        
        // The counter at +0x21C is cleared on entry. Nothing else writes it before the record
        // search, so that search always appends at index 0.
        pm.WriteU16(c.S2 + 0x21C, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S2 + 0x21C, 0); }
        
        // Both branches clear +0x21E; only a positive count also runs the maximum scan.
        if ((int)c.V1 <= 0)
        {
            pm.WriteU16(c.S2 + 0x21E, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S2 + 0x21E, 0); }
        }
        else
        {
            pm.WriteU16(c.S2 + 0x21E, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S2 + 0x21E, 0); }
            // A3 caches the count so the loop bound is not reloaded on each iteration.
            c.A3 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 3, c.A3); }
            uint tmp131 = c.S3;
            // The index is kept shifted left 16 and shifted back arithmetically at the top of each
            // iteration, so it behaves as a signed 16-bit value like the halfword count.
            c.V1 = c.S3 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 19, 16, c.V1, tmp131); }
            while (true)
            {
                // Gives the runtime's interrupt handling a chance to run on each iteration.
                Interrupts.Poll(c, m);
                uint tmp138 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, tmp138); }
                uint tmp141 = c.V1;
                // Entry offset equals idx*204: 3*idx, then 3*idx + 48*idx = 51*idx, then times 4.
                // For idx 2: 6, then 6+96=102, then 408.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, tmp141); }
                uint tmp145 = c.V0;
                uint tmp146 = c.V1;
                c.V0 = tmp145 + tmp146;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp145, tmp146); }
                uint tmp149 = c.V0;
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, tmp149); }
                uint tmp153 = c.V0;
                uint tmp154 = c.V1;
                c.V0 = tmp153 + tmp154;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp153, tmp154); }
                uint tmp157 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tmp157); }
                uint tmp159 = c.S2;
                uint tmp160 = c.V0;
                c.A0 = tmp159 + tmp160;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 18, 2, c.A0, tmp159, tmp160); }
                // The signed byte at entry+8 feeds the running maximum in A1. For example, bytes
                // 3, -1 and 5 leave A1 = 5.
                c.V1 = (uint)(sbyte)pm.ReadU8(c.A0 + 0x8);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                uint tmp165 = c.A1;
                uint tmp166 = c.V1;
                c.V0 = unchecked((int)tmp165 < (int)tmp166) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 3, c.V0, tmp165, tmp166); }
                if (c.V0 != 0)
                {
                    c.A1 = c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
                }
                // The unsigned byte at entry+0xA feeds the running maximum in A2, which later
                // selects the row in the 20-byte-row tables.
                c.V1 = pm.ReadU8(c.A0 + 0xA);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                uint tmp174 = c.A2;
                uint tmp175 = c.V1;
                c.V0 = unchecked((int)tmp174 < (int)tmp175) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 6, 3, c.V0, tmp174, tmp175); }
                // Both arms compute the same idx+1; they differ only in whether A2 is raised.
                if (c.V0 == 0)
                {
                    uint tmp178 = c.S3;
                    c.V0 = c.S3 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 1, c.V0, tmp178); }
                }
                else
                {
                    uint tmp179 = c.S3;
                    c.V0 = c.S3 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 1, c.V0, tmp179); }
                    c.A2 = c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 3, c.A2); }
                }
                c.S3 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }
                uint tmp183 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, tmp183); }
                uint tmp185 = c.V0;
                // The new index is compared as a signed 16-bit value against the count in A3. The
                // loop continues while it is smaller; with a count of 3, indices 0, 1 and 2 are
                // scanned.
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, tmp185); }
                uint tmp188 = c.V0;
                uint tmp189 = c.A3;
                c.V0 = unchecked((int)tmp188 < (int)tmp189) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 7, c.V0, tmp188, tmp189); }
                if (c.V0 == 0) break;
                uint tmp191 = c.S3;
                c.V1 = c.S3 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 19, 16, c.V1, tmp191); }
            }
            uint tmp193 = c.S3;
            c.V1 = c.S3 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 19, 16, c.V1, tmp193); }
        }
        // The word at +0x258 is used as a pointer. If it or the word at +0x25C is zero, control
        // falls to the fixed-table path with V0 holding the 0x80110000 base for that path's byte
        // read.
        c.A0 = pm.ReadU32(c.S2 + 0x258);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 0x258, c.A0); }
        
        if (c.A0 == 0)
        {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = pm.ReadU32(c.S2 + 0x25C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x25C, c.V0); }
            if (c.V0 == 0)
            {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // A byte at 0x801158BB equal to 1 makes this path return with no further writes;
                // any other value runs the record search.
                c.V1 = pm.ReadU8(c.V0 + 0x58BB);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 != c.V0)
                {
                    // Byte +0xA of the record that +0x258 points to bounds the search. Zero means
                    // nothing is searched and the routine returns.
                    c.V0 = pm.ReadU8(c.A0 + 0xA);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if (c.V0 == 0)
                    {
                        c.S3 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
                    }
                    else
                    {
                        c.S3 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
                        uint tmp204 = c.S3;
                        c.V1 = c.S3 << 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 19, 16, c.V1, tmp204); }
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            uint tmp209 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, tmp209); }
                            uint tmp212 = c.V1;
                            // Record address = word at +0x25C + idx*44, built as 3*idx, times 4
                            // (12*idx), minus idx (11*idx), times 4. For idx 3: 9, 36, 33, 132.
                            // The base word is reloaded on every iteration.
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, tmp212); }
                            uint tmp216 = c.V0;
                            uint tmp217 = c.V1;
                            c.V0 = tmp216 + tmp217;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp216, tmp217); }
                            uint tmp220 = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tmp220); }
                            uint tmp222 = c.V0;
                            uint tmp223 = c.V1;
                            c.V0 = tmp222 - tmp223;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, tmp222, tmp223); }
                            c.V1 = pm.ReadU32(c.S2 + 0x25C);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x25C, c.V1); }
                            uint tmp225 = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tmp225); }
                            uint tmp226 = c.V0;
                            uint tmp227 = c.V1;
                            c.V1 = tmp226 + tmp227;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 3, c.V1, tmp226, tmp227); }
                            // A record qualifies if its signed halfword at +6 is not negative.
                            // Failing that, it still qualifies if the halfword at +0xA is not
                            // negative. Only when both are negative does the search move to the
                            // next record.
                            c.V0 = (uint)(short)pm.ReadU16(c.V1 + 0x6);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 0x6, c.V0); }
                            bool entryFound = true;
                            if ((int)c.V0 < 0)
                            {
                                c.V0 = (uint)(short)pm.ReadU16(c.V1 + 0xA);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 0xA, c.V0); }
                                if ((int)c.V0 < 0)
                                {
                                    uint tmp239 = c.S3;
                                    c.V0 = c.S3 + 1;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 1, c.V0, tmp239); }
                                    entryFound = false;
                                }
                                else
                                {
                                    uint tmp241 = c.S3;
                                    c.V0 = c.S3 + 1;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 1, c.V0, tmp241); }
                                }
                            }
                            if (entryFound)
                            {
                                // Appends one item at index n read from +0x21C (0 here): the A1
                                // maximum from the first scan goes into the word list at
                                // +0x220+4n, and byte +0xCF goes into the halfword list at
                                // +0x238+2n.
                                c.V0 = (uint)(short)pm.ReadU16(c.S2 + 0x21C);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x21C, c.V0); }
                                uint tmp250 = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tmp250); }
                                uint tmp253 = c.S2;
                                uint tmp254 = c.V0;
                                c.V0 = tmp253 + tmp254;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, tmp253, tmp254); }
                                pm.WriteU32(c.V0 + 0x220, c.A1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.V0 + 0x220, c.A1); }
                                c.V0 = (uint)(short)pm.ReadU16(c.S2 + 0x21C);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x21C, c.V0); }
                                c.V1 = pm.ReadU8(c.S2 + 0xCF);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                                uint tmp269 = c.V0;
                                c.V0 = c.V0 << 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, tmp269); }
                                uint tmp272 = c.S2;
                                uint tmp273 = c.V0;
                                c.V0 = tmp272 + tmp273;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, tmp272, tmp273); }
                                pm.WriteU16(c.V0 + 0x238, (ushort)c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 + 0x238, c.V1); }
                                // The counter at +0x21C rises by 1 and the halfword at +0 by 2.
                                // Both are loaded unsigned and truncated on store, so 0xFFFF at +0
                                // becomes 0x0001.
                                c.V0 = pm.ReadU16(c.S2 + 0x21C);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x21C, c.V0); }
                                c.V1 = pm.ReadU16(c.S2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2, c.V1); }
                                uint tmp287 = c.V0;
                                c.V0 = c.V0 + 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, tmp287); }
                                uint tmp289 = c.V1;
                                c.V1 = c.V1 + 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 2, c.V1, tmp289); }
                                pm.WriteU16(c.S2 + 0x21C, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 0x21C, c.V0); }
                                pm.WriteU16(c.S2, (ushort)c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S2, c.V1); }
                                // The first qualifying record ends the routine, so this path adds
                                // at most one item.
                                LeaveFrame();
                                return;
                            }
                            // When no qualifying record has been found yet, the next index is
                            // tested against byte +0xA, re-read through the pointer at +0x258 each
                            // time. If no record qualifies, nothing is appended.
                            c.S3 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }
                            c.V1 = pm.ReadU32(c.S2 + 0x258);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x258, c.V1); }
                            uint tmp297 = c.V0;
                            c.V0 = c.V0 << 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, tmp297); }
                            c.V1 = pm.ReadU8(c.V1 + 0xA);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                            uint tmp302 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, tmp302); }
                            uint tmp305 = c.V0;
                            uint tmp308 = c.V1;
                            c.V0 = unchecked((int)tmp305 < (int)tmp308) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, tmp305, tmp308); }
                            if (c.V0 == 0) break;
                            uint tmp311 = c.S3;
                            c.V1 = c.S3 << 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 19, 16, c.V1, tmp311); }
                        }
                        uint tmp313 = c.S3;
                        c.V1 = c.S3 << 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 19, 16, c.V1, tmp313); }
                    }
                }
                // This return covers three cases: the byte equal to 1, a zero bound, and a search
                // that ran out of records.
                LeaveFrame();
                return;
            }
        }
        // V0 still holds 0x80110000 from both fall-through branches, so this reads the byte at
        // 0x801158BC. Only the value 1 enables the rest; any other value goes straight to the
        // final exit, leaving +0x21C and +0x21E at 0.
        c.V1 = pm.ReadU8(c.V0 + 0x58BC);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 == c.V0)
        {
            c.V0 = (uint)(short)pm.ReadU16(c.S2 + 0x6);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x6, c.V0); }
            if ((int)c.V0 <= 0)
            {
                c.S3 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
            }
            else
            {
                c.S3 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
                // A1 holds the value 7 compared below and A0 holds the count. Both stay fixed
                // during this rescan of the 204-byte entries.
                c.A1 = 7;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                uint tmp323 = c.S3;
                c.V1 = c.S3 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 19, 16, c.V1, tmp323); }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    uint tmp328 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, tmp328); }
                    uint tmp331 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, tmp331); }
                    uint tmp335 = c.V0;
                    uint tmp336 = c.V1;
                    c.V0 = tmp335 + tmp336;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp335, tmp336); }
                    uint tmp339 = c.V0;
                    c.V1 = c.V0 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, tmp339); }
                    uint tmp343 = c.V0;
                    uint tmp344 = c.V1;
                    c.V0 = tmp343 + tmp344;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp343, tmp344); }
                    uint tmp347 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tmp347); }
                    uint tmp349 = c.S2;
                    uint tmp350 = c.V0;
                    c.V0 = tmp349 + tmp350;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, tmp349, tmp350); }
                    c.V0 = pm.ReadU8(c.V0 + 0xA);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    // If any entry's byte +0xA equals 7, the routine returns at once without
                    // setting the counters. V0 is left holding that entry's index plus 1.
                    if (c.V0 == c.A1)
                    {
                        uint tmp354 = c.S3;
                        c.V0 = c.S3 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 1, c.V0, tmp354); }
                        LeaveFrame();
                        return;
                    }
                    uint tmp356 = c.S3;
                    c.V0 = c.S3 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 1, c.V0, tmp356); }
                    c.S3 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }
                    uint tmp360 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, tmp360); }
                    uint tmp362 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, tmp362); }
                    uint tmp365 = c.V0;
                    uint tmp366 = c.A0;
                    c.V0 = unchecked((int)tmp365 < (int)tmp366) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, tmp365, tmp366); }
                    if (c.V0 == 0) break;
                    uint tmp368 = c.S3;
                    c.V1 = c.S3 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 19, 16, c.V1, tmp368); }
                }
                uint tmp370 = c.S3;
                c.V1 = c.S3 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 19, 16, c.V1, tmp370); }
            }
            // Chooses the counters as the pair (+0x21C, +0x21E). A count of 2 gives (0, 2). A
            // count of 1 with the halfword at +0x1A0 equal to zero gives (2, 1). Any other case
            // gives (4, 0).
            c.V1 = (uint)(short)pm.ReadU16(c.S2 + 0x6);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 0x6, c.V1); }
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            bool countsStored = false;
            if (c.V1 != c.V0)
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V0 = (uint)(short)pm.ReadU16(c.S2 + 0x1A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x1A0, c.V0); }
                if (c.V0 != 0)
                {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    pm.WriteU16(c.S2 + 0x21C, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 0x21C, c.V0); }
                    pm.WriteU16(c.S2 + 0x21E, (ushort)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S2 + 0x21E, c.V1); }
                    countsStored = true;
                }
            }
            // Every branch that reaches this test leaves V0 = 2, so it compares the count with 2.
            // A count of 1 with a non-zero +0x1A0 therefore falls to (4, 0).
            if (!countsStored)
            {
                if (c.V1 != c.V0)
                {
                    c.V0 = 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    pm.WriteU16(c.S2 + 0x21C, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 0x21C, c.V0); }
                    pm.WriteU16(c.S2 + 0x21E, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S2 + 0x21E, 0); }
                }
                else
                {
                    c.V0 = 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    pm.WriteU16(c.S2 + 0x21C, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S2 + 0x21C, 0); }
                    pm.WriteU16(c.S2 + 0x21E, (ushort)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S2 + 0x21E, c.V1); }
                }
            }
            // The total is +0x21C plus +0x21E as signed halfwords. A1 keeps +0x21E, loaded
            // unsigned, as the number of leading items taken from the first table.
            c.V0 = (uint)(short)pm.ReadU16(c.S2 + 0x21C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x21C, c.V0); }
            c.V1 = (uint)(short)pm.ReadU16(c.S2 + 0x21E);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 0x21E, c.V1); }
            c.A1 = pm.ReadU16(c.S2 + 0x21E);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S2 + 0x21E, c.A1); }
            uint tmp466 = c.V0;
            uint tmp467 = c.V1;
            c.V0 = tmp466 + tmp467;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp466, tmp467); }
            if ((int)c.V0 <= 0)
            {
                c.S3 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
            }
            else
            {
                c.S3 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint tmp475 = c.V0;
                // S7 and S6 are the bases of two word tables with 20-byte rows. S4 = A2*20, built
                // as A2*4 + A2 and then times 4; for A2 = 3 this gives 60. A2 is the first scan's
                // maximum of byte +0xA, or 0 if that scan did not run.
                c.S7 = c.V0 + 0x1D04;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 2, 0x1D04, c.S7, tmp475); }
                uint tmp477 = c.A2;
                c.V0 = c.A2 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 2, c.V0, tmp477); }
                uint tmp479 = c.V0;
                uint tmp480 = c.A2;
                c.V0 = tmp479 + tmp480;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, tmp479, tmp480); }
                uint tmp483 = c.V0;
                c.S4 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(20, 2, 2, c.S4, tmp483); }
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint tmp486 = c.V0;
                c.S6 = c.V0 + 0x1C78;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 2, 0x1C78, c.S6, tmp486); }
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint tmp489 = c.V0;
                // S5 holds a fixed address passed as A0 to both calls on every iteration.
                c.S5 = c.V0 + 0x552C;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 2, 0x552C, c.S5, tmp489); }
                uint tmp491 = c.S3;
                c.V0 = c.S3 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 16, c.V0, tmp491); }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    uint tmp494 = c.A1;
                    // The index and A1 are both shifted left 16 before the signed compare, which
                    // compares them as signed 16-bit values. Indices below +0x21E read the S7
                    // table and the rest read S6. With (2, 1), index 0 uses S7 and indices 1 and 2
                    // use S6.
                    c.V1 = c.A1 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 16, c.V1, tmp494); }
                    uint tmp496 = c.V0;
                    uint tmp497 = c.V1;
                    c.V0 = unchecked((int)tmp496 < (int)tmp497) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, tmp496, tmp497); }
                    if (c.V0 != 0)
                    {
                        // The column offset is byte +0x2A8 times 4, so the word read is at row A2
                        // and column byte +0x2A8 of the chosen table.
                        c.V0 = pm.ReadU8(c.S2 + 0x2A8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        uint tmp500 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tmp500); }
                        uint tmp502 = c.V0;
                        uint tmp503 = c.S4;
                        c.V0 = tmp502 + tmp503;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 20, c.V0, tmp502, tmp503); }
                        uint tmp505 = c.V0;
                        uint tmp506 = c.S7;
                        c.V0 = tmp505 + tmp506;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 23, c.V0, tmp505, tmp506); }
                    }
                    else
                    {
                        c.V0 = pm.ReadU8(c.S2 + 0x2A8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        uint tmp509 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tmp509); }
                        uint tmp511 = c.V0;
                        uint tmp512 = c.S4;
                        c.V0 = tmp511 + tmp512;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 20, c.V0, tmp511, tmp512); }
                        uint tmp514 = c.V0;
                        uint tmp515 = c.S6;
                        c.V0 = tmp514 + tmp515;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 22, c.V0, tmp514, tmp515); }
                    }
                    c.V0 = pm.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                    // The table word goes into SP+0x10, whose address is passed as A1, while A2
                    // points at the byte slot SP+0x14. S0 and S1 keep both addresses across the
                    // calls.
                    pm.WriteU32(c.SP + 0x10, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x10, c.V0); }
                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                    uint addr_1185 = c.SP;
                    c.S0 = c.SP + 0x10;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, 16, c.S0, addr_1185); }
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                    uint addr_1189 = c.SP;
                    c.S1 = c.SP + 0x14;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 29, 20, c.S1, addr_1189); }
                    c.A2 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
                    // RA is loaded with the address the emulated call returns to before control
                    // enters the callee.
                    c.RA = 0x8002900C;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    IsCarAnAddedModel__11tCarManagerR10tCarModelsRc(c, m);
                    uint tmp523 = c.V0;
                    c.V0 = c.V0 ^ 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 1, c.V0, tmp523); }
                    // A result of 1 from IsCarAnAddedModel skips the add. Any other result adds 3
                    // to the halfword at +2 and calls AddCarToIngameList with the same three
                    // arguments.
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                    }
                    else
                    {
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                        c.V0 = pm.ReadU16(c.S2 + 0x2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x2, c.V0); }
                        c.A2 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
                        uint tmp530 = c.V0;
                        c.V0 = c.V0 + 3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 3, c.V0, tmp530); }
                        pm.WriteU16(c.S2 + 0x2, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 0x2, c.V0); }
                        c.RA = 0x80029030;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        AddCarToIngameList__11tCarManagerR10tCarModelsRc(c, m);
                    }
                    uint tmp533 = c.S3;
                    c.V1 = c.S3 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 19, 16, c.V1, tmp533); }
                    uint tmp535 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, tmp535); }
                    uint tmp538 = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, tmp538); }
                    uint tmp540 = c.S2;
                    uint tmp541 = c.V0;
                    c.V0 = tmp540 + tmp541;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, tmp540, tmp541); }
                    uint tmp544 = c.V1;
                    c.V1 = c.V1 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, tmp544); }
                    // The word stored in the list is reloaded from SP+0x10 after the calls, so it
                    // is whatever that slot holds when they return. It lands at +0x220+4*idx,
                    // computed from the index before it is advanced.
                    c.A0 = pm.ReadU32(c.SP + 0x10);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 0x10, c.A0); }
                    uint tmp547 = c.S2;
                    uint tmp548 = c.V1;
                    c.V1 = tmp547 + tmp548;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 18, 3, c.V1, tmp547, tmp548); }
                    uint tmp551 = c.A0;
                    uint tmp552 = c.V0;
                    pm.WriteU32(tmp552 + 0x220, tmp551);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, tmp552 + 0x220, tmp551); }
                    uint tmp553 = c.S3;
                    c.A0 = c.S3 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 19, 1, c.A0, tmp553); }
                    c.S3 = c.A0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
                    // Each item adds 2 to the halfword at +0. The halfword list at +0x238+2*idx
                    // receives byte +0x2A8, the same column byte used for the table lookup.
                    c.V0 = pm.ReadU16(c.S2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2, c.V0); }
                    uint tmp557 = c.A0;
                    c.A0 = c.A0 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 16, c.A0, tmp557); }
                    uint tmp559 = c.V0;
                    c.V0 = c.V0 + 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 2, c.V0, tmp559); }
                    pm.WriteU16(c.S2, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2, c.V0); }
                    c.V0 = pm.ReadU8(c.S2 + 0x2A8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint tmp562 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, tmp562); }
                    pm.WriteU16(c.V1 + 0x238, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 0x238, c.V0); }
                    // The loop bound is recomputed from the two counters on every pass instead of
                    // reusing the earlier total. The loop ends once the advanced index reaches
                    // their sum, e.g. after 4 items for (4, 0).
                    c.V0 = (uint)(short)pm.ReadU16(c.S2 + 0x21C);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x21C, c.V0); }
                    c.V1 = (uint)(short)pm.ReadU16(c.S2 + 0x21E);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 0x21E, c.V1); }
                    c.A1 = pm.ReadU16(c.S2 + 0x21E);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S2 + 0x21E, c.A1); }
                    uint tmp569 = c.V0;
                    uint tmp570 = c.V1;
                    c.V0 = tmp569 + tmp570;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp569, tmp570); }
                    uint tmp572 = c.A0;
                    uint tmp573 = c.V0;
                    c.A0 = unchecked((int)tmp572 < (int)tmp573) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(4, 4, 2, c.A0, tmp572, tmp573); }
                    if (c.A0 == 0) break;
                    uint tmp575 = c.S3;
                    c.V0 = c.S3 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 16, c.V0, tmp575); }
                }
                uint tmp578 = c.S3;
                c.V0 = c.S3 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 16, c.V0, tmp578); }
            }
        }
        // The normal exit of every path that does not return earlier.
        LeaveFrame();

        // Restores RA and S0 to S7 from the slots written on entry and pops the frame. Every
        // return path calls this, so the caller sees its callee-saved registers and SP as they
        // were on entry.
        void LeaveFrame()
        {
            c.RA = pm.ReadU32(c.SP + 0x38);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x38, c.RA); }
            c.S7 = pm.ReadU32(c.SP + 0x34);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 0x34, c.S7); }
            c.S6 = pm.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 0x30, c.S6); }
            c.S5 = pm.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 0x2C, c.S5); }
            c.S4 = pm.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 0x28, c.S4); }
            c.S3 = pm.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x24, c.S3); }
            c.S2 = pm.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x20, c.S2); }
            c.S1 = pm.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x1C, c.S1); }
            c.S0 = pm.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x18, c.S0); }
            uint addr_1546 = c.SP;
            // Adding 64 matches the 0x40 subtracted on entry; a mismatch would shift every later
            // stack access of the caller.
            c.SP = c.SP + 64;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 64, c.SP, addr_1546); }
        }
    }
}
}
